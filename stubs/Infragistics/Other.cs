// Stand-ins for the layout-only Infragistics pieces the designer code of src/ builds: toolbars manager, dock manager,
// explorer bar, data source, status bar. Plain Windows Forms containers and components; written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Only the dock manager, the explorer bar and the data source do more than store their
    /// settings. Docking panes form a tree of areas, groups and control panes. The manager gives
    /// every pane its Manager and Area while walking that tree for ControlPanes. Unpinned panes
    /// show as tabs in each UnpinnedTabArea, and clicking a tab slides that pane's window out
    /// inside the AutoHideControl. The explorer bar rebuilds labels and links from its groups, and
    /// the data source gives an empty DataTable built from its band's columns.
    /// </summary>
    public enum DockedPosition { Top, Bottom, Left, Right, Floating }
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        public UltraToolbarsManager() { }
        public UltraToolbarsManager(IContainer container) { container?.Add(this); }
        public object DesignerFlags { get; set; }
        public ContainerControl DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public object Style { get; set; }
        public ImageList ImageListSmall { get; set; }
        public ImageList ImageListLarge { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class UltraToolbarsDockArea : Panel
    {
        public UltraToolbarsManager ToolbarsManager { get; set; }
        DockedPosition pos;
        public DockedPosition DockedPosition
        {
            get { return pos; }
            // Floating maps to DockStyle.None, and the area never shows toolbars, unlike
            // Infragistics, where the dock area draws the manager's toolbars.
            set { pos = value; Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : DockStyle.None; }
        }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedBottom, DockedLeft, DockedRight, DockedTop, Floating }
    public enum ChildPaneStyle { TabGroup, VerticalSplit, HorizontalSplit, SlidingGroup }
    public enum WindowStyle { Default }
    public enum DockStyle2 { Default }

    public class PaneSettings
    {
        public DefaultableBoolean AllowClose { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowPin { get; set; }
        public DefaultableBoolean AllowMaximize { get; set; }
        public DefaultableBoolean AllowMinimize { get; set; }
        public DefaultableBoolean AllowDragging { get; set; }
        public Appearance ActiveCaptionAppearance { get; set; } = new Appearance();
        public Appearance CaptionAppearance { get; set; } = new Appearance();
        public Appearance ActiveTabAppearance { get; set; } = new Appearance();
        public Appearance TabAppearance { get; set; } = new Appearance();
    }

    public abstract class DockablePaneBase
    {
        public Guid Key2 { get; set; }
        public string Key { get; set; }
        public string Text { get; set; }
        public string TextTab { get; set; }
        public string ToolTipCaption { get; set; }
        public string ToolTipTab { get; set; }
        public Size Size { get; set; }
        public bool Pinned { get; set; } = true;
        public bool Closed { get; set; }
        public PaneSettings Settings { get; } = new PaneSettings();
        public UltraDockManager Manager { get; internal set; }
        internal DockAreaPane Area;
        /// <summary>
        /// Closing also pulls the pane back in if it is flown out and redraws every tab area, but
        /// it leaves the pane's control and window in place. Manager stays null until ControlPanes
        /// has been walked, so before that only the flag changes.
        /// </summary>
        public void Close() { Closed = true; if (Manager != null && Manager.Desplegado == this) Manager.Recoger(); Manager?.Pestanas.ForEach(a => a.Refrescar()); }
        public void Close(bool animate) { Close(); }
        public void Show() { Closed = false; Manager?.Pestanas.ForEach(a => a.Refrescar()); }
        /// <summary>
        /// Activate does nothing, and Pin and Unpin only flip Pinned, without moving the pane or
        /// rebuilding its tabs, unlike Infragistics, which docks the pane or slides it away.
        /// </summary>
        public void Activate() { }
        public void Pin() { Pinned = true; }
        public void Unpin() { Pinned = false; }
    }
    public class DockablePanesCollection : List<DockablePaneBase>
    {
        public void AddRange(DockablePaneBase[] p) { base.AddRange(p); }
    }
    public class DockableControlPane : DockablePaneBase
    {
        public DockableControlPane() { }
        public DockableControlPane(Guid id, Guid parentId, Control control, Guid floatingParentId, int floatingIndex) { Control = control; }
        public DockableControlPane(string key, string text, Control control) { Key = key; Text = text; Control = control; }
        public DockableControlPane(Guid id, Guid parentId, int controlIndex, Guid floatingParentId, int floatingIndex) { }
        public Control Control { get; set; }
        public Size FlyoutSize { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        /// <summary>An unpinned pane slides out of its tab, in the manager's AutoHideControl.</summary>
        public void Flyout() { if (Manager != null && !Pinned) Manager.Desplegar(this); }
        public void Flyout(bool animate) { Flyout(); }
        public void Flyout(bool animate, bool activate) { Flyout(); }
    }
    public class DockableGroupPane : DockablePaneBase
    {
        public DockableGroupPane() { }
        public DockableGroupPane(Guid id, Guid parentId, int index) { }
        public DockablePanesCollection Panes { get; } = new DockablePanesCollection();
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public Point FloatingLocation { get; set; }
    }
    public class DockAreaPane : DockableGroupPane
    {
        public DockAreaPane() { }
        public DockAreaPane(DockedLocation location) { DockedLocation = location; }
        public DockAreaPane(DockedLocation location, Guid id) { DockedLocation = location; }
        public DockedLocation DockedLocation { get; set; }
        public Guid DockedBefore { get; set; }
    }
    public class DockAreasCollection : List<DockAreaPane>
    {
        public void AddRange(DockAreaPane[] p) { base.AddRange(p); }
    }
    public class ControlPanesCollection : IEnumerable
    {
        readonly UltraDockManager m;
        internal ControlPanesCollection(UltraDockManager m) { this.m = m; }
        /// <summary>
        /// The list is rebuilt from DockAreas on every Count, index or enumeration, and this walk
        /// is the only place where panes get their Manager and Area.
        /// </summary>
        List<DockableControlPane> Lista()
        {
            var l = new List<DockableControlPane>();
            foreach (var a in m.DockAreas) Recorrer(a, a, l);
            return l;
        }
        void Recorrer(DockablePaneBase p, DockAreaPane area, List<DockableControlPane> l)
        {
            p.Manager = m; p.Area = area;
            if (p is DockableControlPane) l.Add((DockableControlPane)p);
            else if (p is DockableGroupPane) foreach (var h in ((DockableGroupPane)p).Panes) Recorrer(h, area, l);
        }
        public int Count { get { return Lista().Count; } }
        public DockableControlPane this[int i] { get { return Lista()[i]; } }
        /// <summary>
        /// Matches a pane's Text as well as its Key, and the first match wins, unlike Infragistics,
        /// where the string is only the Key.
        /// </summary>
        public DockableControlPane this[string key] { get { return Lista().Find(p => p.Key == key || p.Text == key); } }
        public DockableControlPane this[Control c] { get { return Lista().Find(p => p.Control == c); } }
        public IEnumerator GetEnumerator() { return Lista().GetEnumerator(); }
    }
    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager() { ControlPanes = new ControlPanesCollection(this); }
        public UltraDockManager(IContainer container) : this() { container?.Add(this); }
        public DockAreasCollection DockAreas { get; } = new DockAreasCollection();
        public ControlPanesCollection ControlPanes { get; private set; }
        public Control HostControl { get; set; }
        public object WindowStyle { get; set; }
        public bool AnimationEnabled { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowPinButton { get; set; }
        public bool ShowMaximizeButton { get; set; }
        public bool ShowDisabledButtons { get; set; }
        public bool DragWindowStyle { get; set; }
        public DefaultableBoolean UseDefaultContextMenus { get; set; }
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public Appearance CompressUnpinnedTabs { get; set; }
        public Appearance UnpinnedTabAreaAppearance { get; set; } = new Appearance();
        public Appearance SplitterBarAppearance { get; set; } = new Appearance();
        public int SplitterBarWidth { get; set; }
        public void BeginInit() { }
        public void EndInit() { Pestanas.ForEach(a => a.Refrescar()); }
        public void ShowAll() { foreach (DockableControlPane p in ControlPanes) p.Show(); }

        // ---- unpinned panes: their tabs (UnpinnedTabArea) and the one flown out (AutoHideControl) ----
        internal readonly List<UnpinnedTabArea> Pestanas = new List<UnpinnedTabArea>();
        internal AutoHideControl Oculto;
        internal DockableControlPane Desplegado { get; private set; }
        internal static DockStyle Lado(DockableControlPane p)
        {
            switch (p.Area == null ? DockedLocation.Floating : p.Area.DockedLocation)
            {
                case DockedLocation.DockedBottom: return DockStyle.Bottom;
                case DockedLocation.DockedLeft: return DockStyle.Left;
                case DockedLocation.DockedRight: return DockStyle.Right;
                case DockedLocation.DockedTop: return DockStyle.Top;
                default: return DockStyle.None;
            }
        }
        internal void Alternar(DockableControlPane p) { if (Desplegado == p) Recoger(); else Desplegar(p); }
        internal void Recoger() { Desplegado = null; if (Oculto != null) Oculto.Visible = false; foreach (var a in Pestanas) a.Invalidate(true); }
        internal void Desplegar(DockableControlPane p)
        {
            var ventana = p.Control == null ? null : p.Control.Parent as DockableWindow;
            if (Oculto == null || ventana == null || ventana.Parent != Oculto) return;
            Desplegado = p;
            foreach (Control v in Oculto.Controls) v.Visible = v == ventana;
            ventana.Dock = DockStyle.Fill;
            ventana.Padding = new Padding(0, 18, 0, 0);
            ventana.Text = p.Text;
            p.Control.Dock = DockStyle.Fill;
            p.Control.Visible = true;
            Colocar();
            Oculto.Visible = true;
            Oculto.BringToFront();
            foreach (var a in Pestanas) a.Invalidate(true);
        }
        /// <summary>Puts the AutoHideControl next to the flown pane's tab area, sized by the pane's FlyoutSize.</summary>
        internal void Colocar()
        {
            var lado = Desplegado == null ? DockStyle.None : Lado(Desplegado);
            var area = Pestanas.Find(a => a.Dock == lado);
            if (Oculto == null || area == null) return;
            Rectangle t = area.Bounds;
            // A negative FlyoutSize dimension takes the tab area's own extent; otherwise 5 is
            // added for the padding strip on the side away from the tabs. For example, a left tab
            // area at (0, 30) sized 21x400, with FlyoutSize 200x-1, gives Bounds (21, 30, 205,
            // 400).
            int ancho = Desplegado.FlyoutSize.Width < 0 ? t.Width : Desplegado.FlyoutSize.Width + 5;
            int alto = Desplegado.FlyoutSize.Height < 0 ? t.Height : Desplegado.FlyoutSize.Height + 5;
            switch (lado)
            {
                case DockStyle.Bottom: Oculto.Bounds = new Rectangle(t.Left, t.Top - alto, ancho, alto); Oculto.Padding = new Padding(0, 5, 0, 0); break;
                case DockStyle.Top: Oculto.Bounds = new Rectangle(t.Left, t.Bottom, ancho, alto); Oculto.Padding = new Padding(0, 0, 0, 5); break;
                case DockStyle.Left: Oculto.Bounds = new Rectangle(t.Right, t.Top, ancho, alto); Oculto.Padding = new Padding(0, 0, 5, 0); break;
                case DockStyle.Right: Oculto.Bounds = new Rectangle(t.Left - ancho, t.Top, ancho, alto); Oculto.Padding = new Padding(5, 0, 0, 0); break;
            }
        }
    }
    /// <summary>The window of a pane: its caption (the pane's text) above the pane's control.</summary>
    public class DockableWindow : Panel
    {
        public UltraDockManager Owner { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Padding.Top <= 0) return;
            var barra = new Rectangle(0, 0, Width, Padding.Top);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, barra);
            TextRenderer.DrawText(e.Graphics, Text, Font, barra, SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
    public class WindowDockingArea : Panel { public UltraDockManager Owner { get; set; } }
    /// <summary>A tab for each unpinned pane docked on this side of the form; a click flies the pane out or back in.</summary>
    public class UnpinnedTabArea : Panel
    {
        UltraDockManager owner;
        public UltraDockManager Owner
        {
            get { return owner; }
            set { owner?.Pestanas.Remove(this); owner = value; owner?.Pestanas.Add(this); Refrescar(); }
        }
        internal void Refrescar()
        {
            Controls.Clear();
            if (owner == null || Dock == DockStyle.None || Dock == DockStyle.Fill) return;
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int pos = 0;
            foreach (DockableControlPane p in owner.ControlPanes)
            {
                if (p.Pinned || p.Closed || UltraDockManager.Lado(p) != Dock) continue;
                var tab = new Pestana(p, vertical) { Font = Font };
                int largo = TextRenderer.MeasureText(tab.Text, Font).Width + 16;
                tab.Bounds = vertical ? new Rectangle(0, pos, 21, largo) : new Rectangle(pos, 0, largo, 21);
                tab.Click += (s, e) => owner.Alternar(((Pestana)s).Pane);
                Controls.Add(tab);
                pos += largo;
            }
            if (vertical) Width = pos > 0 ? 21 : 0; else Height = pos > 0 ? 21 : 0;
        }
        protected override void OnLocationChanged(EventArgs e) { base.OnLocationChanged(e); owner?.Colocar(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); owner?.Colocar(); }

        internal class Pestana : Button
        {
            readonly bool vertical;
            public Pestana(DockableControlPane p, bool vertical) { Pane = p; this.vertical = vertical; Text = string.IsNullOrEmpty(p.TextTab) ? p.Text : p.TextTab; }
            public DockableControlPane Pane { get; private set; }
            protected override void OnPaint(PaintEventArgs e)
            {
                bool activa = Pane.Manager != null && Pane.Manager.Desplegado == Pane;
                e.Graphics.FillRectangle(activa ? SystemBrushes.ControlLightLight : SystemBrushes.Control, ClientRectangle);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
                using (var formato = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    if (vertical) formato.FormatFlags = StringFormatFlags.DirectionVertical;
                    e.Graphics.DrawString(Text, Font, SystemBrushes.ControlText, ClientRectangle, formato);
                }
            }
        }
    }
    /// <summary>Holds the windows of the unpinned panes; hidden until one of them flies out.</summary>
    public class AutoHideControl : Panel
    {
        public AutoHideControl() { Visible = false; }
        UltraDockManager owner;
        public UltraDockManager Owner { get { return owner; } set { owner = value; if (owner != null) owner.Oculto = this; } }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle { ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }
    public enum UltraExplorerBarViewStyle { Default, Office2000, Office2003, Office2007, Standard, XP, VisualStudio2005 }
    public enum ItemDragStyle { None, Default }

    public class ExplorerBarAppearances { public Appearance Appearance { get; set; } = new Appearance(); public Appearance HotTrackAppearance { get; set; } = new Appearance(); public Appearance ActiveAppearance { get; set; } = new Appearance(); }
    public class ItemSettings
    {
        public DefaultableBoolean AllowDragCopy2 { get; set; }
        public ItemDragStyle AllowDragCopy { get; set; }
        public ItemDragStyle AllowDragMove { get; set; }
        public DefaultableBoolean AllowEdit { get; set; }
        public DefaultableBoolean ShowToolTips { get; set; }
        public ExplorerBarAppearances AppearancesSmall { get; } = new ExplorerBarAppearances();
        public ExplorerBarAppearances AppearancesLarge { get; } = new ExplorerBarAppearances();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public int Height { get; set; }
    }
    public class GroupSettings : ItemSettings { public int ContainerHeight { get; set; } }

    public class UltraExplorerBarItem
    {
        public UltraExplorerBarItem() { }
        public UltraExplorerBarItem(string key) { Key = key; }
        public string Key { get; set; }
        public string Text { get; set; }
        public string ToolTipText { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public ItemSettings Settings { get; } = new ItemSettings();
        public UltraExplorerBarGroup Group { get; internal set; }
        public int Index { get { return Group == null ? -1 : Group.Items.IndexOf(this); } }
    }
    public class ItemsCollection : List<UltraExplorerBarItem>
    {
        internal UltraExplorerBarGroup Group;
        public void AddRange(UltraExplorerBarItem[] items) { foreach (var i in items) { i.Group = Group; base.Add(i); } Group?.Bar?.Generar(); }
        public UltraExplorerBarItem Add(string key, string text) { var i = new UltraExplorerBarItem(key) { Text = text, Group = Group }; base.Add(i); Group?.Bar?.Generar(); return i; }
        public UltraExplorerBarItem this[string key] { get { return Find(x => x.Key == key); } }
    }
    public class UltraExplorerBarGroup
    {
        public UltraExplorerBarGroup() { Items = new ItemsCollection { Group = this }; }
        public UltraExplorerBarGroup(string key) : this() { Key = key; }
        public string Key { get; set; }
        public string Text { get; set; }
        public string ToolTipText { get; set; }
        public bool Visible { get; set; } = true;
        public bool Expanded { get; set; } = true;
        public ItemsCollection Items { get; private set; }
        public GroupSettings Settings { get; } = new GroupSettings();
        internal UltraExplorerBar Bar;
        public int Index { get { return Bar == null ? -1 : Bar.Groups.IndexOf(this); } }
    }
    public class GroupsCollection : List<UltraExplorerBarGroup>
    {
        internal UltraExplorerBar Bar;
        public void AddRange(UltraExplorerBarGroup[] g) { foreach (var x in g) { x.Bar = Bar; base.Add(x); } Bar?.Generar(); }
        public UltraExplorerBarGroup Add(string key, string text) { var g = new UltraExplorerBarGroup(key) { Text = text, Bar = Bar }; base.Add(g); Bar?.Generar(); return g; }
        public UltraExplorerBarGroup this[string key] { get { return Find(x => x.Key == key); } }
    }
    public class ItemEventArgs : EventArgs { public ItemEventArgs(UltraExplorerBarItem item) { Item = item; } public UltraExplorerBarItem Item { get; private set; } }
    public delegate void ItemClickEventHandler(object sender, ItemEventArgs e);

    /// <summary>Groups shown as captions with their items as link buttons below; ItemClick on a click.</summary>
    public class UltraExplorerBar : Panel, ISupportInitialize
    {
        public UltraExplorerBar() { Groups = new GroupsCollection { Bar = this }; AutoScroll = true; }
        public GroupsCollection Groups { get; private set; }
        public UltraExplorerBarStyle Style { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public Size ImageSizeLarge { get; set; }
        public Size ImageSizeSmall { get; set; }
        public ItemSettings ItemSettings { get; } = new ItemSettings();
        public GroupSettings GroupSettings { get; } = new GroupSettings();
        public bool ShowDefaultContextMenu { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void BeginInit() { }
        public void EndInit() { Generar(); }
        /// <summary>
        /// The bar is rebuilt only by EndInit and the collections' Add and AddRange, so later
        /// changes to Text, Visible or Enabled show only at the next rebuild. Expanded is ignored,
        /// so a visible group always lists its items, unlike Infragistics, which collapses groups.
        /// </summary>
        internal void Generar()
        {
            SuspendLayout();
            Controls.Clear();
            int y = 2;
            foreach (var g in Groups)
            {
                if (!g.Visible) continue;
                var cap = new Label { Text = g.Text, Font = new Font(Font, FontStyle.Bold), Location = new Point(2, y), Width = Math.Max(20, Width - 6), Height = 20 };
                Controls.Add(cap); y += 22;
                foreach (var it in g.Items)
                {
                    if (!it.Visible) continue;
                    var l = new LinkLabel { Text = it.Text, Location = new Point(10, y), Width = Math.Max(20, Width - 14), Height = 18, Enabled = it.Enabled, Tag = it };
                    l.Click += (s, e) => ItemClick?.Invoke(this, new ItemEventArgs((UltraExplorerBarItem)((Control)s).Tag));
                    Controls.Add(l); y += 20;
                }
            }
            ResumeLayout();
        }
    }
}

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        public UltraDataColumn() { }
        public UltraDataColumn(string key) { Key = key; }
        public string Key { get; set; }
        public Type DataType { get; set; } = typeof(string);
        public object DefaultValue { get; set; }
        public bool ReadOnly2 { get; set; }
        public DefaultableBoolean ReadOnly { get; set; }
        public DefaultableBoolean AllowDBNull { get; set; }
    }
    public class UltraDataColumnsCollection : List<UltraDataColumn>
    {
        public void AddRange(UltraDataColumn[] c) { base.AddRange(c); }
        public void AddRange(object[] c) { foreach (var x in c) base.Add((UltraDataColumn)x); }
        public UltraDataColumn Add(string key) { var c = new UltraDataColumn(key); base.Add(c); return c; }
        public UltraDataColumn Add(string key, Type type) { var c = new UltraDataColumn(key) { DataType = type }; base.Add(c); return c; }
        public UltraDataColumn this[string key] { get { return Find(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase)); } }
    }
    public class UltraDataBand
    {
        public string Key { get; set; } = "Band 0";
        public UltraDataColumnsCollection Columns { get; } = new UltraDataColumnsCollection();
    }
    /// <summary>An empty list with the designed columns (an IListSource giving an empty DataTable).</summary>
    public class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        public UltraDataSource() { }
        public UltraDataSource(IContainer container) { container?.Add(this); }
        public UltraDataBand Band { get; } = new UltraDataBand();
        public void BeginInit() { }
        public void EndInit() { }
        DataTable tabla;
        public bool ContainsListCollection { get { return false; } }
        public IList GetList()
        {
            // The table is built once, on the first call, so columns added to the band afterwards
            // never appear.
            if (tabla == null)
            {
                tabla = new DataTable(Band.Key);
                foreach (var c in Band.Columns) tabla.Columns.Add(c.Key, c.DataType ?? typeof(string)).DefaultValue = c.DefaultValue ?? DBNull.Value;
            }
            return tabla.DefaultView;
        }
        /// <summary>
        /// Each read gives a new empty list and SetCount does nothing, unlike Infragistics, where
        /// SetCount sets the number of rows.
        /// </summary>
        public UltraDataRowsCollection Rows { get { return new UltraDataRowsCollection(); } }
    }
    public class UltraDataRowsCollection : List<object> { public void SetCount(int n) { } }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public class UltraStatusPanel { public string Key { get; set; } public string Text { get; set; } public int Width { get; set; } }
    public class StatusPanelsCollection : List<UltraStatusPanel>
    {
        public void AddRange(UltraStatusPanel[] p) { base.AddRange(p); }
        public UltraStatusPanel this[string key] { get { return Find(x => x.Key == key); } }
    }
    /// <summary>
    /// The panels are only kept in Panels and never shown on the strip, unlike Infragistics, which
    /// draws each panel.
    /// </summary>
    public class UltraStatusBar : StatusStrip
    {
        public StatusPanelsCollection Panels { get; } = new StatusPanelsCollection();
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
