// Stand-in for Infragistics.Win.UltraWinTabControl: a tab control drawn by hand (one row of tab headers) whose pages
// are UltraTabPageControls; Tabs by index or key, SelectedTab/ActiveTab and the tab events. Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>
    /// Imitates the Infragistics tab control with a single hand-painted row of tab headers. Each
    /// tab's page is a hidden panel. Reorganizar sizes every page to the client area, shows only
    /// the selected tab's page, and moves the shared controls onto it.
    /// </summary>
    public enum UltraTabControlAction { NextTab, PrevTab, SelectFirstTab, SelectLastTab, ActivateNextTab, ActivatePrevTab }
    public enum UltraTabControlStyle { Default, Flat, Office2003, Office2007, PropertyPage, PropertyPage2003, StateButtons, VisualStudio, VisualStudio2005, WindowsXPCommandButtons, Wizard, Excel, OneNote, Office2007Ribbon }

    public class UltraTab
    {
        public UltraTab() { }
        public UltraTab(string key, string text) { Key = key; Text = text; }
        internal UltraTabControl Control;
        public string Key { get; set; }
        string text;
        public string Text { get { return text; } set { text = value; Control?.Invalidate(); } }
        UltraTabPageControl page;
        public UltraTabPageControl TabPage { get { return page; } set { page = value; if (value != null) value.Tab = this; } }
        bool visible = true;
        public bool Visible { get { return visible; } set { visible = value; Control?.Reorganizar(); } }
        public bool Enabled { get; set; } = true;
        public string ToolTipText { get; set; }
        public object Tag { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ActiveAppearance { get; set; } = new Appearance();
        public Appearance SelectedAppearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance ClientAreaAppearance { get; set; } = new Appearance();
        public int Index { get { return Control == null ? -1 : Control.Tabs.IndexOf(this); } }
        /// <summary>
        /// VisibleIndex here is the same as Index and still counts hidden tabs. In the library it
        /// is the tab's position among visible tabs only.
        /// </summary>
        public int VisibleIndex { get { return Index; } }
        public bool Active { get { return Control != null && Control.ActiveTab == this; } set { if (value && Control != null) Control.ActiveTab = this; } }
        public bool Selected { get { return Control != null && Control.SelectedTab == this; } set { if (value && Control != null) Control.SelectedTab = this; } }
        public int FixedWidth { get; set; }
        public bool AllowClosing { get; set; }
        public void Close() { Visible = false; }
        public override string ToString() { return Text ?? Key; }
    }

    public class UltraTabsCollection : IEnumerable
    {
        readonly UltraTabControl owner;
        readonly List<UltraTab> lista = new List<UltraTab>();
        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }
        public int Count { get { return lista.Count; } }
        public UltraTab this[int i] { get { return lista[i]; } }
        public UltraTab this[string key]
        {
            get
            {
                var t = lista.Find(x => x.Key == key) ?? lista.Find(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase))
                        ?? lista.Find(x => string.Equals(x.Text, key, StringComparison.OrdinalIgnoreCase));
                if (t == null) throw new ArgumentException("Key not found: '" + key + "'");
                return t;
            }
        }
        public bool Exists(string key) { return lista.Exists(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase)); }
        public int IndexOf(UltraTab t) { return lista.IndexOf(t); }
        public UltraTab Add() { return Add(null, null); }
        public UltraTab Add(string key) { return Add(key, key); }
        public UltraTab Add(string key, string text)
        {
            var t = new UltraTab(key, text);
            var p = new UltraTabPageControl();
            t.TabPage = p;
            owner.Controls.Add(p);
            Agregar(t);
            return t;
        }
        public void AddRange(UltraTab[] tabs) { foreach (var t in tabs) Agregar(t); }
        void Agregar(UltraTab t)
        {
            t.Control = owner; lista.Add(t);
            owner.Reorganizar();
        }
        public void Remove(UltraTab t) { lista.Remove(t); if (t.TabPage != null) owner.Controls.Remove(t.TabPage); owner.Quitada(t); }
        public void RemoveAt(int i) { Remove(lista[i]); }
        public void Clear() { foreach (var t in lista.ToArray()) Remove(t); }
        public IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
    }

    public class UltraTabPageControl : Panel
    {
        public UltraTabPageControl() { Visible = false; }
        public UltraTab Tab { get; internal set; }
    }
    public class UltraTabSharedControlsPage : Panel
    {
        public UltraTabSharedControlsPage() { Visible = false; }
    }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab previous, UltraTab tab) { PreviousSelectedTab = previous; Tab = tab; }
        public UltraTab PreviousSelectedTab { get; private set; }
        public UltraTab Tab { get; private set; }
    }
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
    public class SelectedTabChangingEventArgs : CancelEventArgs
    {
        public SelectedTabChangingEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; private set; }
    }
    public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);
    public class ActiveTabChangedEventArgs : EventArgs
    {
        public ActiveTabChangedEventArgs(UltraTab previous, UltraTab tab) { PreviousActiveTab = previous; Tab = tab; }
        public UltraTab PreviousActiveTab { get; private set; }
        public UltraTab Tab { get; private set; }
    }
    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);

    public class UltraTabControl : Control, ISupportInitialize
    {
        UltraTab seleccionada;
        readonly List<Rectangle> cabeceras = new List<Rectangle>();
        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Size = new Size(200, 100);
        }
        public UltraTabsCollection Tabs { get; private set; }
        public List<Control> SharedControls { get; } = new List<Control>();
        UltraTabSharedControlsPage shared;
        public UltraTabSharedControlsPage SharedControlsPage { get { return shared; } set { shared = value; } }
        /// <summary>
        /// All Appearance objects in this stub, on the control and on each tab, are stored but
        /// never read when painting. The library uses them to colour and style headers and client
        /// area.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ActiveTabAppearance { get; set; } = new Appearance();
        public Appearance SelectedTabAppearance { get; set; } = new Appearance();
        public Appearance ClientAreaAppearance { get; set; } = new Appearance();
        public Appearance TabHeaderAreaAppearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        UltraTabControlStyle style;
        public UltraTabControlStyle Style { get { return style; } set { style = value; Reorganizar(); } }
        /// <summary>
        /// TabLayoutStyle, TabOrientation, TabsPerRow, TabSize and the other layout settings below
        /// are kept but ignored here. Headers are always one left-to-right row along the top,
        /// unlike the library, which lays tabs out by these settings.
        /// </summary>
        public TabLayoutStyle TabLayoutStyle { get; set; }
        public TabOrientation TabOrientation { get; set; }
        public int TabsPerRow { get; set; }
        public Size MinTabWidth2 { get; set; }
        public bool ShowTabListButton { get; set; }
        public DefaultableBoolean ShowButtonSeparators { get; set; }
        public bool UseAppStyling { get; set; }
        public bool UseHotTracking { get; set; }
        public UIElementButtonStyle TabButtonStyle { get; set; }
        public Size TabSize { get; set; }
        public int TabPadding2 { get; set; }
        public bool InterTabSpacing { get; set; }
        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event SelectedTabChangingEventHandler SelectedTabChanging;
        public event ActiveTabChangedEventHandler ActiveTabChanged;
        public void BeginInit() { }
        public void EndInit() { Reorganizar(); }
        public void SharedControlsAddRange(Control[] c) { SharedControls.AddRange(c); }

        /// <summary>
        /// Every style except Wizard gets the same 22-pixel header row. Wizard hides the headers,
        /// which also stops mouse selection, since OnPaint then records only empty rectangles.
        /// </summary>
        int AltoCabecera { get { return style == UltraTabControlStyle.Wizard ? 0 : 22; } }
        public Rectangle ClientAreaRectangle { get { return new Rectangle(1, AltoCabecera + 1, Math.Max(0, Width - 2), Math.Max(0, Height - AltoCabecera - 2)); } }

        public UltraTab SelectedTab
        {
            get { return seleccionada; }
            set
            {
                if (value == seleccionada) return;
                if (value != null)
                {
                    var ce = new SelectedTabChangingEventArgs(value);
                    SelectedTabChanging?.Invoke(this, ce);
                    if (ce.Cancel) return;
                }
                var anterior = seleccionada;
                seleccionada = value;
                Reorganizar();
                SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(anterior, value));
                ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(anterior, value));
            }
        }
        /// <summary>
        /// In this stub ActiveTab is just another name for SelectedTab, and ActiveTabChanged fires
        /// on every selection change. In the library the active tab, the one with focus, can differ
        /// from the selected tab, whose page is shown.
        /// </summary>
        public UltraTab ActiveTab { get { return seleccionada; } set { SelectedTab = value; } }
        internal void Quitada(UltraTab t) { if (seleccionada == t) { seleccionada = null; foreach (UltraTab x in Tabs) if (x.Visible) { SelectedTab = x; break; } } Reorganizar(); }

        public bool PerformAction(UltraTabControlAction action)
        {
            var vis = new List<UltraTab>();
            foreach (UltraTab t in Tabs) if (t.Visible && t.Enabled) vis.Add(t);
            if (vis.Count == 0) return false;
            int i = vis.IndexOf(seleccionada);
            switch (action)
            {
                case UltraTabControlAction.NextTab: case UltraTabControlAction.ActivateNextTab: if (i + 1 < vis.Count) SelectedTab = vis[i + 1]; return true;
                case UltraTabControlAction.PrevTab: case UltraTabControlAction.ActivatePrevTab: if (i > 0) SelectedTab = vis[i - 1]; return true;
                case UltraTabControlAction.SelectFirstTab: SelectedTab = vis[0]; return true;
                case UltraTabControlAction.SelectLastTab: SelectedTab = vis[vis.Count - 1]; return true;
            }
            return false;
        }

        /// <summary>Shows the selected tab's page (with the shared controls on it) and hides the others.</summary>
        internal void Reorganizar()
        {
            if (seleccionada == null || !seleccionada.Visible)
            {
                UltraTab primera = null;
                foreach (UltraTab t in Tabs) if (t.Visible) { primera = t; break; }
                seleccionada = primera;
            }
            var r = ClientAreaRectangle;
            foreach (UltraTab t in Tabs)
            {
                if (t.TabPage == null) continue;
                if (t.TabPage.Parent != this) Controls.Add(t.TabPage);
                t.TabPage.Bounds = r;
                t.TabPage.Visible = t == seleccionada;
            }
            if (seleccionada != null && seleccionada.TabPage != null)
            {
                foreach (var c in SharedControls) if (c.Parent != seleccionada.TabPage) seleccionada.TabPage.Controls.Add(c);
                if (shared != null) foreach (Control c in new ArrayList(shared.Controls)) seleccionada.TabPage.Controls.Add(c);
                seleccionada.TabPage.BringToFront();
            }
            Invalidate();
        }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control is UltraTabSharedControlsPage) e.Control.Visible = false; }
        protected override void OnLayout(LayoutEventArgs levent) { base.OnLayout(levent); var r = ClientAreaRectangle; foreach (UltraTab t in Tabs) if (t.TabPage != null) t.TabPage.Bounds = r; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.Clear(BackColor);
            cabeceras.Clear();
            int x = 2, h = AltoCabecera;
            foreach (UltraTab t in Tabs)
            {
                if (!t.Visible || h == 0) { cabeceras.Add(Rectangle.Empty); continue; }
                var w = TextRenderer.MeasureText(t.Text ?? "", Font).Width + 16;
                var rc = new Rectangle(x, t == seleccionada ? 0 : 2, w, h - (t == seleccionada ? 0 : 2));
                cabeceras.Add(rc);
                using (var b = new SolidBrush(t == seleccionada ? SystemColors.Window : SystemColors.Control)) g.FillRectangle(b, rc);
                g.DrawRectangle(SystemPens.ControlDark, rc);
                TextRenderer.DrawText(g, t.Text ?? "", Font, rc, t.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                x += w + 1;
            }
            g.DrawRectangle(SystemPens.ControlDark, 0, h, Width - 1, Height - h - 1);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < cabeceras.Count && i < Tabs.Count; i++)
                if (cabeceras[i].Contains(e.Location) && Tabs[i].Enabled) { SelectedTab = Tabs[i]; Focus(); return; }
        }
        protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Right) PerformAction(UltraTabControlAction.NextTab);
            else if (e.KeyCode == Keys.Left) PerformAction(UltraTabControlAction.PrevTab);
        }
    }
}
