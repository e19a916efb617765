// Stand-in for the layout objects of Infragistics.Win.UltraWinGrid (layout, bands, columns, overrides, summaries,
// column filters, row layouts): written from the callers in src/. Settings the display does not use are kept only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Keeps the grid's layout, band, column, summary and filter settings as plain properties.
    /// Bands, columns, summaries and groups are found by key through Claves.Buscar, which takes an
    /// exact match first and then one that ignores case. Setters that change what is shown, such as
    /// a column's Hidden or Width or a band's Hidden, reach the grid's RefrescarVista through
    /// UltraGridBand.Refrescar, while filter changes go to the grid's FiltrosCambiaron. Summary
    /// values are worked out by SummarySettings.Calcular each time a SummaryValue is read, and a
    /// row passes when ColumnFiltersCollection joins each column's conditions with And or Or. Most
    /// appearance, scrolling and sizing settings are only stored.
    /// </summary>
    internal static class Claves
    {
        /// <summary>Exact key first, then the same key in another case.</summary>
        public static T Buscar<T>(IList<T> lista, string key, Func<T, string> clave) where T : class
        {
            if (key == null) return null;
            foreach (var x in lista) if (clave(x) == key) return x;
            foreach (var x in lista) if (string.Equals(clave(x), key, StringComparison.OrdinalIgnoreCase)) return x;
            return null;
        }
    }

    public class GroupByBox
    {
        public bool Hidden { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle BandLabelBorderStyle { get; set; }
        public UIElementBorderStyle ButtonBorderStyle { get; set; }
        public string Prompt { get; set; }
        public ButtonConnectorStyle ButtonConnectorStyle { get; set; }
        public GroupByBoxStyle Style { get; set; }
    }
    public enum ButtonConnectorStyle { Default, None, Solid, Dotted, Dashed }
    public enum GroupByBoxStyle { Full, Compact }

    public class ScrollRegionsCollection<T> : List<T>
    {
        public new T Add(T r) { base.Add(r); return r; }
    }
    public class ColScrollRegion
    {
        public ColScrollRegion(int width) { Width = width; }
        public int Width { get; set; }
        public int Position { get; set; }
        public bool Hidden { get; set; }
        /// <summary>
        /// Scroll does nothing in this stub, unlike UltraWinGrid, where it scrolls the column
        /// region by the given action.
        /// </summary>
        public void Scroll(ColScrollAction a) { }
    }
    public enum ColScrollAction { LineLeft, LineRight, Left, Right }
    public class RowScrollRegion
    {
        public RowScrollRegion(int height) { Height = height; }
        public int Height { get; set; }
        public UltraGridRow FirstRow { get; set; }
        public int ScrollPosition { get; set; }
        public bool Hidden { get; set; }
        /// <summary>
        /// ScrollRowIntoView does nothing in this stub, unlike UltraWinGrid, which scrolls the
        /// region until the row is shown.
        /// </summary>
        public void ScrollRowIntoView(UltraGridRow row) { }
    }

    public class BandsSerializer : List<UltraGridBand>
    {
        public new UltraGridBand Add(UltraGridBand b) { base.Add(b); return b; }
        public void AddRange(UltraGridBand[] bands) { base.AddRange(bands); }
        public void AddRange(object[] bands) { foreach (var b in bands) base.Add((UltraGridBand)b); }
    }

    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGridBase grid)
        {
            Grid = grid;
            Bands = new BandsCollection(this);
            Override = new UltraGridOverride();
        }
        public UltraGridBase Grid { get; private set; }
        public BandsCollection Bands { get; private set; }
        public BandsSerializer BandsSerializer { get; } = new BandsSerializer();
        public UltraGridOverride Override { get; private set; }
        public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance CaptionAppearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle BorderStyleCaption { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public ScrollRegionsCollection<ColScrollRegion> ColScrollRegions { get; } = new ScrollRegionsCollection<ColScrollRegion>();
        public ScrollRegionsCollection<RowScrollRegion> RowScrollRegions { get; } = new ScrollRegionsCollection<RowScrollRegion>();
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public ViewStyle ViewStyle { get; set; } = ViewStyle.MultiBand;
        public ViewStyleBand ViewStyleBand { get; set; }
        AutoFitStyle autoFit;
        public AutoFitStyle AutoFitStyle { get { return autoFit; } set { autoFit = value; Grid?.RefrescarVista(); } }
        public bool AutoFitColumns { get { return autoFit != AutoFitStyle.None; } set { AutoFitStyle = value ? AutoFitStyle.ResizeAllColumns : AutoFitStyle.None; } }
        public TabNavigation TabNavigation { get; set; }
        public int InterBandSpacing { get; set; }
        public int MaxBandDepth { get; set; }
        public DefaultableBoolean UseFixedHeaders { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public string Key { get; set; }
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
        public ScrollbarLook ScrollBarLook { get; } = new ScrollbarLook();
        /// <summary>
        /// PerformAutoResizeColumns leaves every width as it is in this stub, unlike UltraWinGrid,
        /// which sizes the columns to fit their contents.
        /// </summary>
        public void PerformAutoResizeColumns(bool sameSizeForAll, PerformAutoSizeType type) { }
        /// <summary>
        /// Reset keeps every setting in this stub, unlike UltraWinGrid, which puts the layout's
        /// properties back to their defaults; the override's Reset below is empty in the same way.
        /// </summary>
        public void Reset() { }
        public UIElement UIElement { get { return Grid == null ? null : Grid.ElementoRaiz(); } }
    }
    public class EmptyRowSettings { public bool ShowEmptyRows { get; set; } }
    public class ScrollbarLook { public Appearance Appearance { get; set; } = new Appearance(); }
    public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }

    public class UltraGridOverride
    {
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public DefaultableBoolean AllowMultiCellOperations { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public RowSizing RowSizing { get; set; }
        public int MaxSelectedCells { get; set; }
        public int MaxSelectedRows { get; set; }
        public string NullText { get; set; }
        public DefaultableBoolean GroupByColumnsHidden { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public Activation CellActivation { get; set; }
        public ShowExpansionIndicator ExpansionIndicator { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public UIElementBorderStyle BorderStyleHeader { get; set; }
        public UIElementBorderStyle BorderStyleRowSelector { get; set; }
        public UIElementBorderStyle BorderStyleSummaryFooter { get; set; }
        public UIElementBorderStyle BorderStyleSummaryValue { get; set; }
        public int CellPadding { get; set; }
        public int CellSpacing { get; set; }
        public int DefaultRowHeight { get; set; }
        public int DefaultColWidth { get; set; }
        public int MinRowHeight { get; set; }
        public int RowSelectorWidth { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public DefaultableBoolean WrapHeaderText { get; set; }
        public Infragistics.Win.ButtonDisplayStyle ButtonStyle2 { get; set; }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowCellAppearance { get; set; } = new Appearance();
        public Appearance AddRowAppearance { get; set; } = new Appearance();
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance CellButtonAppearance { get; set; } = new Appearance();
        public Appearance EditCellAppearance { get; set; } = new Appearance();
        public Appearance FilterRowAppearance { get; set; } = new Appearance();
        public Appearance FixedHeaderAppearance { get; set; } = new Appearance();
        public Appearance GroupByColumnHeaderAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance HotTrackCellAppearance { get; set; } = new Appearance();
        public Appearance HotTrackRowAppearance { get; set; } = new Appearance();
        public Appearance RowAlternateAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance RowPreviewAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorHeaderAppearance { get; set; } = new Appearance();
        public Appearance SelectedCellAppearance { get; set; } = new Appearance();
        public Appearance SelectedRowAppearance { get; set; } = new Appearance();
        public Appearance SummaryFooterAppearance { get; set; } = new Appearance();
        public Appearance SummaryFooterCaptionAppearance { get; set; } = new Appearance();
        public Appearance SummaryValueAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowPromptAppearance { get; set; } = new Appearance();
        public void Reset() { }
    }

    public class BandsCollection : IEnumerable
    {
        readonly UltraGridLayout layout;
        internal readonly List<UltraGridBand> lista = new List<UltraGridBand>();
        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
        public UltraGridLayout Layout { get { return layout; } }
        public int Count { get { return lista.Count; } }
        public UltraGridBand this[int index]
        {
            get
            {
                // Before binding the designer's bands stand for the bands (their settings are applied at binding).
                if (index >= lista.Count && index < layout.BandsSerializer.Count) return layout.BandsSerializer[index];
                if (index >= lista.Count && index == 0) { var b = new UltraGridBand("Band 0", -1); Agregar(b); return b; }
                return lista[index];
            }
        }
        public UltraGridBand this[string key]
        {
            get
            {
                var b = Claves.Buscar(lista, key, x => x.Key);
                if (b == null) throw new ArgumentException("No existe la banda " + key);
                return b;
            }
        }
        public bool Exists(string key) { return Claves.Buscar(lista, key, x => x.Key) != null; }
        internal void Agregar(UltraGridBand b) { b.Layout = layout; lista.Add(b); }
        internal void Limpiar() { lista.Clear(); }
        public IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
        public UltraGridBand[] All { get { return lista.ToArray(); } }
    }

    public class HeaderBase
    {
        public string Caption { get; set; }
        public int VisiblePosition { get; set; }
        public string ToolTipText { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public bool Fixed { get; set; }
        public TextOrientationInfo TextOrientation { get; set; }
        public DefaultableBoolean FixOnRight { get; set; }
        /// <summary>
        /// UIElement is always null in this stub, unlike UltraWinGrid, which gives the header's
        /// element once the header is drawn.
        /// </summary>
        public UIElement UIElement { get { return null; } }
        public bool Enabled { get; set; } = true;
    }
    public class BandHeader : HeaderBase { }
    public class ColumnHeader : HeaderBase
    {
        internal ColumnHeader(UltraGridColumn column) { Column = column; }
        public UltraGridColumn Column { get; private set; }
        public HeaderCheckBoxAlignment CheckBoxAlignment { get; set; }
        public HeaderCheckBoxSynchronization CheckBoxSynchronization { get; set; }
        public HeaderCheckBoxVisibility CheckBoxVisibility { get; set; }
        public bool Selected { get; set; }
        public Appearance SortIndicatorAppearance2 { get; set; }
    }
    public class UltraGridGroupHeader : HeaderBase { }

    public class CardSettings
    {
        public CardStyle Style { get; set; }
        public int Width { get; set; }
        public int MaxCardAreaCols { get; set; }
        public int MaxCardAreaRows { get; set; }
        public bool ShowCaption { get; set; }
        public string CaptionField { get; set; }
    }

    public class RowLayoutGroupInfo
    {
        public int LabelSpan { get; set; }
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public LabelPosition LabelPosition { get; set; }
        public UltraGridGroup ParentGroup { get; set; }
        public Size PreferredCellSize { get; set; }
        public Size PreferredLabelSize { get; set; }
    }

    public class UltraGridGroup
    {
        public UltraGridGroup() { }
        public UltraGridGroup(string key, int index) { Key = key; }
        public UltraGridGroup(string key, int index, object x) { Key = key; }
        public string Key { get; set; }
        public UltraGridGroupHeader Header { get; } = new UltraGridGroupHeader();
        public RowLayoutGroupInfo RowLayoutGroupInfo { get; } = new RowLayoutGroupInfo();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public bool Hidden { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// Columns is always null in this stub, unlike UltraWinGrid, where it gives the columns
        /// that belong to the group.
        /// </summary>
        public ColumnsCollection Columns { get { return null; } }
    }
    public class GroupsCollection : List<UltraGridGroup>
    {
        public UltraGridGroup Add(string key) { var g = new UltraGridGroup(key, Count); base.Add(g); return g; }
        public UltraGridGroup Add(string key, string caption) { var g = Add(key); g.Header.Caption = caption; return g; }
        public UltraGridGroup this[string key] { get { return Claves.Buscar(this, key, x => x.Key); } }
        public void AddRange(UltraGridGroup[] g) { base.AddRange(g); }
        public void AddRange(object[] g) { foreach (var x in g) base.Add((UltraGridGroup)x); }
    }

    public class RowLayoutColumnInfo
    {
        public RowLayoutColumnInfo() { }
        public RowLayoutColumnInfo(RowLayoutColumnInfoContext context, string key) { Context = context; Key = key; }
        public RowLayoutColumnInfo(RowLayoutColumnInfoContext context, string key, int index, bool b) : this(context, key) { }
        public RowLayoutColumnInfo(RowLayoutColumnInfoContext context, string key, int index, DefaultableBoolean b) : this(context, key) { }
        public RowLayoutColumnInfoContext Context { get; set; }
        public string Key { get; set; }
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public Size PreferredCellSize { get; set; }
        public Size PreferredLabelSize { get; set; }
        public Size MinimumCellSize { get; set; }
        public Size MinimumLabelSize { get; set; }
        public LabelPosition LabelPosition { get; set; }
        public int LabelSpan { get; set; }
        public UltraGridGroup ParentGroup { get; set; }
        public DefaultableBoolean AllowCellSizing { get; set; }
        public DefaultableBoolean AllowLabelSizing { get; set; }
        public void Initialize(int originX, int originY, int spanX, int spanY) { OriginX = originX; OriginY = originY; SpanX = spanX; SpanY = spanY; }
    }
    public class RowLayoutColumnInfosCollection : List<RowLayoutColumnInfo>
    {
        public void AddRange(RowLayoutColumnInfo[] infos) { base.AddRange(infos); }
    }
    public class RowLayout
    {
        public RowLayout() { }
        public RowLayout(string key) { Key = key; }
        public string Key { get; set; }
        public RowLayoutColumnInfosCollection ColumnInfos { get; } = new RowLayoutColumnInfosCollection();
        public RowLayoutStyle RowLayoutStyle { get; set; }
        public bool CardView { get; set; }
    }
    public class RowLayoutsCollection : List<RowLayout>
    {
        public void AddRange(RowLayout[] l) { base.AddRange(l); }
        public RowLayout Add(string key) { var r = new RowLayout(key); base.Add(r); return r; }
    }

    public class UltraGridBand
    {
        public UltraGridBand() : this("", -1) { }
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key; IndiceDePadre = parentIndex;
            Columns = new ColumnsCollection(this);
            Summaries = new SummarySettingsCollection(this);
            ColumnFilters = new ColumnFiltersCollection(this);
        }
        internal int IndiceDePadre;
        internal PropertyDescriptorCollection Propiedades;
        internal PropertyDescriptor Relacion;        // descriptor on the parent's items that gives this band's list
        internal UltraGridBand Padre;
        internal readonly List<UltraGridBand> Hijas = new List<UltraGridBand>();
        internal UltraGridLayout Layout;

        public string Key { get; set; }
        public int Index { get { return Layout == null ? 0 : Layout.Bands.lista.IndexOf(this); } }
        public UltraGridBand ParentBand { get { return Padre; } }
        /// <summary>
        /// ParentColumn is always null in this stub, even for a child band, unlike UltraWinGrid,
        /// where a child band gives the column of its parent band that holds its rows.
        /// </summary>
        public UltraGridColumn ParentColumn { get { return null; } }
        public ColumnsCollection Columns { get; private set; }
        public SummarySettingsCollection Summaries { get; private set; }
        public ColumnFiltersCollection ColumnFilters { get; private set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public BandHeader Header { get; } = new BandHeader();
        public GroupsCollection Groups { get; } = new GroupsCollection();
        public RowLayoutsCollection RowLayouts { get; } = new RowLayoutsCollection();
        public RowLayoutStyle RowLayoutStyle { get; set; }
        public bool UseRowLayout { get { return RowLayoutStyle != RowLayoutStyle.None; } set { RowLayoutStyle = value ? RowLayoutStyle.ColumnLayout : RowLayoutStyle.None; } }
        public CardSettings CardSettings { get; } = new CardSettings();
        public bool CardView { get; set; }
        bool hidden;
        public bool Hidden { get { return hidden; } set { hidden = value; Refrescar(); } }
        bool colHeadersVisible = true;
        public bool ColHeadersVisible { get { return colHeadersVisible; } set { colHeadersVisible = value; Refrescar(); } }
        public string AddButtonCaption { get; set; }
        public string AddButtonToolTipText { get; set; }
        public string SummaryFooterCaption { get; set; }
        public DefaultableBoolean HeaderVisible { get; set; }
        public int Indentation { get; set; }
        public int LevelCount { get; set; }
        public bool Expandable { get; set; } = true;
        public SortedColumnsCollection SortedColumns { get; } = new SortedColumnsCollection();
        public UltraGridLayout LayoutOwner { get { return Layout; } }
        internal UltraGridBase Grid { get { return Layout == null ? null : Layout.Grid; } }

        /// <summary>Adds a new row to the band's list (the root rows for band 0, the active row's children otherwise).</summary>
        public UltraGridRow AddNew()
        {
            var g = Grid;
            if (g == null) throw new InvalidOperationException("La banda no pertenece a un grid enlazado");
            return g.AgregarFila(this);
        }
        public IEnumerable GetRowEnumerator(GridRowType rowTypes) { return GetRowEnumerator(rowTypes, null, null); }
        /// <summary>
        /// rowTypes and both band limits are ignored in this stub: every row that the grid's Filas
        /// gathers for this band is returned. UltraWinGrid instead picks rows by their type and
        /// across the bands given.
        /// </summary>
        public IEnumerable GetRowEnumerator(GridRowType rowTypes, UltraGridBand lowestLevelBand, UltraGridBand highestLevelBand)
        {
            var g = Grid;
            var res = new List<UltraGridRow>();
            if (g != null) g.Filas(this, res);
            return res;
        }
        public UltraGridBand GetRelatedVisibleBand(UltraGridBand b) { return b; }
        /// <summary>
        /// PerformAutoResizeColumns does nothing in this stub, unlike UltraWinGrid, which sizes the
        /// band's columns to their contents.
        /// </summary>
        public void PerformAutoResizeColumns(bool sameSize, PerformAutoSizeType t) { }
        public void SortedColumnsRefresh() { }
        internal void Refrescar() { Grid?.RefrescarVista(); }
        public override string ToString() { return Key; }
    }
    public class SortedColumnsCollection : List<UltraGridColumn>
    {
        public void Add(UltraGridColumn c, bool descending) { c.SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending; base.Add(c); }
        /// <summary>
        /// groupBy is ignored in this stub, so the column is only sorted. In UltraWinGrid, true
        /// also groups the rows by that column.
        /// </summary>
        public void Add(UltraGridColumn c, bool descending, bool groupBy) { Add(c, descending); }
        /// <summary>
        /// RefreshSort does nothing in this stub, unlike UltraWinGrid, which sorts the rows again
        /// by the sorted columns.
        /// </summary>
        public void RefreshSort(bool regroup) { }
    }

    public class ColumnsCollection : IEnumerable
    {
        readonly UltraGridBand band;
        internal readonly List<UltraGridColumn> lista = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }
        public UltraGridBand Band { get { return band; } }
        public int Count { get { return lista.Count; } }
        public UltraGridColumn this[int index] { get { return lista[index]; } }
        public UltraGridColumn this[string key]
        {
            get
            {
                var c = Claves.Buscar(lista, key, x => x.Key);
                if (c == null) throw new ArgumentException("Key not found: '" + key + "'\r\nParameter name: key");
                return c;
            }
        }
        public UltraGridColumn this[UltraGridColumn column] { get { return this[column.Key]; } }
        public bool Exists(string key) { return Claves.Buscar(lista, key, x => x.Key) != null; }
        public int IndexOf(string key) { var c = Claves.Buscar(lista, key, x => x.Key); return c == null ? -1 : lista.IndexOf(c); }
        public int IndexOf(UltraGridColumn c) { return lista.IndexOf(c); }
        /// <summary>Adds an unbound column.</summary>
        public UltraGridColumn Add(string key) { return Add(key, key); }
        public UltraGridColumn Add(string key, string caption)
        {
            var c = Claves.Buscar(lista, key, x => x.Key);
            if (c != null) throw new ArgumentException("Ya existe la columna " + key);
            c = new UltraGridColumn(key);
            c.Header.Caption = caption;
            Agregar(c);
            band.Refrescar();
            return c;
        }
        public UltraGridColumn Add() { return Add("Column" + lista.Count); }
        public UltraGridColumn Add(UltraGridColumn c) { Agregar(c); band.Refrescar(); return c; }
        public void AddRange(object[] columns) { foreach (var o in columns) Agregar((UltraGridColumn)o); }
        public void Remove(UltraGridColumn c) { lista.Remove(c); band.Refrescar(); }
        public void Remove(string key) { var c = Claves.Buscar(lista, key, x => x.Key); if (c != null) Remove(c); }
        public void ClearUnbound() { lista.RemoveAll(c => !c.IsBound); band.Refrescar(); }
        internal void Agregar(UltraGridColumn c)
        {
            c.Band = band;
            if (c.Header.VisiblePosition < 0) c.Header.VisiblePosition = lista.Count;
            lista.Add(c);
        }
        public IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
        public UltraGridColumn[] All { get { return lista.ToArray(); } }
    }

    public class UltraGridColumn
    {
        public UltraGridColumn() : this("") { }
        public UltraGridColumn(string key) { Key = key; Header = new ColumnHeader(this); Header.VisiblePosition = -1; Header.Caption = key; }
        public UltraGridColumn(string key, int index) : this(key) { Header.VisiblePosition = -1; }
        public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key)
        {
            ValueList = valueList as IValueList; SortIndicator = sortIndicator; Hidden = hidden;
        }
        public UltraGridColumn(string key, int index, object valueList, int sortIndex, int sortIndicator, int hidden) : this(key)
        {
            ValueList = valueList as IValueList; SortIndicator = (SortIndicator)sortIndicator; Hidden = hidden != 0;
        }
        public string Key { get; set; }
        public UltraGridBand Band { get; internal set; }
        public int Index { get { return Band == null ? -1 : Band.Columns.IndexOf(this); } }
        internal PropertyDescriptor Descriptor;
        internal bool DeEnlace;     // created by a binding (not by the designer or Columns.Add)
        public bool IsBound { get { return Descriptor != null; } }
        public PropertyDescriptor PropertyDescriptor { get { return Descriptor; } }
        public ColumnHeader Header { get; private set; }
        bool hidden;
        public bool Hidden { get { return hidden; } set { if (hidden != value) { hidden = value; Band?.Refrescar(); } } }
        int width = 100;
        public int Width { get { return width; } set { width = value; Band?.Refrescar(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public int MaxLength { get; set; }
        Activation cellActivation;
        public Activation CellActivation { get { return cellActivation; } set { if (cellActivation != value) { cellActivation = value; Band?.Refrescar(); } } }
        public ColumnStyle Style { get; set; }
        IValueList valueList;
        public IValueList ValueList { get { return valueList; } set { valueList = value; Band?.Refrescar(); } }
        object editorComponent;
        public object EditorComponent { get { return editorComponent; } set { editorComponent = value; if (value is IValueList) ValueList = (IValueList)value; } }
        public Control EditorControl { get { return editorComponent as Control; } set { EditorComponent = value; } }
        Type dataType;
        public Type DataType
        {
            get
            {
                if (dataType != null) return dataType;
                if (Descriptor != null) return Descriptor.PropertyType;
                return (Style == ColumnStyle.CheckBox || Style == ColumnStyle.TriStateCheckBox) ? typeof(bool) : typeof(string);
            }
            set { dataType = value; }
        }
        public object DefaultCellValue { get; set; }
        public string Format { get; set; }
        public IFormatProvider FormatInfo { get; set; }
        public string MaskInput { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDataMode { get; set; }
        public Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskClipMode { get; set; }
        public char PromptChar { get; set; }
        public string NullText { get; set; }
        public bool TabStop { get; set; } = true;
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public DefaultableBoolean AllowRowSummaries2 { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        public bool AutoSizeEdit { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public CharacterCasing Case { get { return CharacterCasing; } set { CharacterCasing = value; } }
        public Infragistics.Win.ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public Nullable Nullable { get; set; }
        public bool AutoEdit { get; set; } = true;
        public SortIndicator SortIndicator { get; set; }
        public int Level { get; set; }
        public UltraGridGroup Group { get; set; }
        public object Tag { get; set; }
        public bool IsReadOnly { get { return CellActivation == Activation.NoEdit || CellActivation == Activation.Disabled || CellActivation == Activation.ActivateOnly; } }
        public bool VertScrollBar { get; set; }
        public DefaultableBoolean Sortable { get; set; }
        public DefaultableBoolean AllowCellSizing { get; set; }
        public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance CellButtonAppearance { get; set; } = new Appearance();
        public Appearance MergedCellAppearance { get; set; } = new Appearance();
        public HAlign CellHAlign { get { return CellAppearance.TextHAlign; } }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        /// <summary>
        /// The PerformAutoResize overloads do nothing in this stub, unlike UltraWinGrid, where they
        /// fit the column's width to its contents.
        /// </summary>
        public void PerformAutoResize() { }
        public void PerformAutoResize(PerformAutoSizeType t) { }
        public void PerformAutoResize(PerformAutoSizeType t, bool includeHeader) { }
        /// <summary>
        /// Gives back the current Width in this stub, without measuring the cells as UltraWinGrid
        /// does.
        /// </summary>
        public int CalculateAutoResizeWidth(PerformAutoSizeType t, bool includeHeader) { return Width; }
        public override string ToString() { return Key; }

        /// <summary>Turns a value given to a cell of this column into the column's type (DBNull when empty).</summary>
        internal object Convertir(object value)
        {
            var t = DataType;
            var nt = System.Nullable.GetUnderlyingType(t) ?? t;
            if (value == null || value is DBNull) return IsBound ? (object)DBNull.Value : null;
            if (nt == typeof(object) || nt.IsInstanceOfType(value)) return value;
            if (value is string && ((string)value).Trim().Length == 0 && nt != typeof(string)) return IsBound ? (object)DBNull.Value : null;
            if (nt == typeof(string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            if (nt == typeof(bool) && value is string)
            {
                var s = ((string)value).Trim();
                if (s == "1") return true;
                if (s == "0") return false;
            }
            if (nt.IsEnum) return Enum.ToObject(nt, Convert.ChangeType(value, Enum.GetUnderlyingType(nt)));
            if (nt == typeof(Guid)) return new Guid(value.ToString());
            if (value is string && (nt == typeof(decimal) || nt == typeof(double) || nt == typeof(float) || nt == typeof(int) || nt == typeof(long) || nt == typeof(short)))
            {
                var s = ((string)value).Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, "").Trim();
                decimal d;
                if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return Convert.ChangeType(d, nt, CultureInfo.CurrentCulture);
            }
            return Convert.ChangeType(value, nt, CultureInfo.CurrentCulture);
        }
    }
    public enum FilterOperatorDefaultValue { Default, Equals, Contains, Like, StartsWith }

    public class SummarySettings
    {
        internal SummarySettings(UltraGridBand band, string key, SummaryType type, UltraGridColumn source)
        {
            Band = band; Key = key; SummaryType = type; SourceColumn = source; SummaryPositionColumn = source;
            DisplayFormat = type == SummaryType.Count ? "Count = {0}" : (type == SummaryType.Sum ? "Sum = {0}" : "{0}");
        }
        public UltraGridBand Band { get; private set; }
        public string Key { get; set; }
        public SummaryType SummaryType { get; set; }
        public UltraGridColumn SourceColumn { get; set; }
        public UltraGridColumn SummaryPositionColumn { get; set; }
        public SummaryPosition SummaryPosition { get; set; }
        public SummaryDisplayAreas SummaryDisplayArea { get; set; }
        public string DisplayFormat { get; set; }
        public bool Hidden { get; set; }
        public int Lines { get; set; }
        public object Tag { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public string ToolTipText { get; set; }
        public void Refresh() { Band?.Refrescar(); }

        /// <summary>The summary over the given rows (rows filtered out and hidden rows left aside).</summary>
        internal object Calcular(IEnumerable filas)
        {
            decimal suma = 0; int n = 0; decimal? min = null, max = null;
            foreach (UltraGridRow r in filas)
            {
                if (r.IsFilteredOut || r.Hidden) continue;
                var v = SourceColumn == null ? null : r.Cells[SourceColumn].Value;
                if (SummaryType == SummaryType.Count) { n++; continue; }
                if (v == null || v is DBNull) continue;
                decimal d;
                try { d = Convert.ToDecimal(v, CultureInfo.CurrentCulture); } catch { continue; }
                suma += d; n++;
                min = min == null || d < min ? d : min; max = max == null || d > max ? d : max;
            }
            switch (SummaryType)
            {
                case SummaryType.Count: return n;
                case SummaryType.Average: return n == 0 ? 0m : suma / n;
                case SummaryType.Minimum: return (object)min ?? DBNull.Value;
                case SummaryType.Maximum: return (object)max ?? DBNull.Value;
                default: return suma;
            }
        }
    }

    public class SummarySettingsCollection : IEnumerable
    {
        readonly UltraGridBand band;
        internal readonly List<SummarySettings> lista = new List<SummarySettings>();
        internal SummarySettingsCollection(UltraGridBand band) { this.band = band; }
        public SummarySettings Add(SummaryType type, UltraGridColumn column) { return Add(null, type, column); }
        public SummarySettings Add(string key, SummaryType type, UltraGridColumn column)
        {
            if (key == null) key = (column == null ? "" : column.Key) + "_" + type + "_" + lista.Count;
            var s = new SummarySettings(band, key, type, column);
            lista.Add(s); band.Refrescar();
            return s;
        }
        public SummarySettings Add(string key, SummaryType type, UltraGridColumn column, SummaryPosition position)
        {
            var s = Add(key, type, column); s.SummaryPosition = position; return s;
        }
        public SummarySettings Add(SummaryType type, UltraGridColumn column, SummaryPosition position) { return Add(null, type, column, position); }
        public void Clear() { lista.Clear(); band.Refrescar(); }
        public void Remove(SummarySettings s) { lista.Remove(s); band.Refrescar(); }
        public void Remove(string key) { var s = Claves.Buscar(lista, key, x => x.Key); if (s != null) Remove(s); }
        public bool Exists(string key) { return Claves.Buscar(lista, key, x => x.Key) != null; }
        public int Count { get { return lista.Count; } }
        public SummarySettings this[int i] { get { return lista[i]; } }
        public SummarySettings this[string key]
        {
            get { var s = Claves.Buscar(lista, key, x => x.Key); if (s == null) throw new ArgumentException("No existe el resumen " + key); return s; }
        }
        public SummarySettings[] All { get { return lista.ToArray(); } }
        public IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
    }

    public class SummaryValue
    {
        internal SummaryValue(SummarySettings s, RowsCollection rows) { SummarySettings = s; filas = rows; }
        readonly RowsCollection filas;
        public SummarySettings SummarySettings { get; private set; }
        public string Key { get { return SummarySettings.Key; } }
        public object Value { get { return SummarySettings.Calcular(filas); } }
        public string SummaryText
        {
            get
            {
                try { return string.Format(CultureInfo.CurrentCulture, SummarySettings.DisplayFormat ?? "{0}", Value); }
                catch (FormatException) { return Convert.ToString(Value); }
            }
        }
        public Appearance Appearance { get; set; } = new Appearance();
        public void Refresh() { }
    }

    public class SummaryValuesCollection : IEnumerable
    {
        readonly RowsCollection filas;
        internal SummaryValuesCollection(RowsCollection rows) { filas = rows; }
        List<SummaryValue> Valores()
        {
            var l = new List<SummaryValue>();
            foreach (SummarySettings s in filas.Band.Summaries) l.Add(new SummaryValue(s, filas));
            return l;
        }
        public int Count { get { return filas.Band.Summaries.Count; } }
        public SummaryValue this[int i] { get { return Valores()[i]; } }
        public SummaryValue this[string key]
        {
            get { var v = Claves.Buscar(Valores(), key, x => x.Key); if (v == null) throw new ArgumentException("No existe el resumen " + key); return v; }
        }
        public SummaryValue this[SummarySettings s] { get { return this[s.Key]; } }
        public IEnumerator GetEnumerator() { return Valores().GetEnumerator(); }
    }

    public class FilterCondition
    {
        public FilterCondition() { }
        public FilterCondition(FilterComparisionOperator op, object value) { ComparisionOperator = op; CompareValue = value; }
        public FilterCondition(UltraGridColumn column, FilterComparisionOperator op, object value) : this(op, value) { Column = column; }
        public FilterComparisionOperator ComparisionOperator { get; set; }
        public object CompareValue { get; set; }
        public UltraGridColumn Column { get; set; }

        public bool Cumple(object valor, string texto)
        {
            var cv = CompareValue;
            string s = texto ?? "";
            string c = cv == null ? "" : Convert.ToString(cv, CultureInfo.CurrentCulture);
            switch (ComparisionOperator)
            {
                case FilterComparisionOperator.Like: return Comodin(c).IsMatch(s) || (valor != null && Comodin(c).IsMatch(Convert.ToString(valor, CultureInfo.CurrentCulture)));
                case FilterComparisionOperator.NotLike: return !Comodin(c).IsMatch(s);
                case FilterComparisionOperator.Match:
                    if (cv is bool || cv == null || Valores.EsNumero(cv) || cv is DateTime) return Valores.Iguales(valor, cv);
                    try { return Regex.IsMatch(s, c, RegexOptions.IgnoreCase); } catch (ArgumentException) { return false; }
                case FilterComparisionOperator.DoesNotMatch:
                    try { return !Regex.IsMatch(s, c, RegexOptions.IgnoreCase); } catch (ArgumentException) { return true; }
                case FilterComparisionOperator.Equals: return Valores.Iguales(valor, cv);
                case FilterComparisionOperator.NotEquals: return !Valores.Iguales(valor, cv);
                case FilterComparisionOperator.StartsWith: return s.StartsWith(c, StringComparison.CurrentCultureIgnoreCase);
                case FilterComparisionOperator.DoesNotStartWith: return !s.StartsWith(c, StringComparison.CurrentCultureIgnoreCase);
                case FilterComparisionOperator.EndsWith: return s.EndsWith(c, StringComparison.CurrentCultureIgnoreCase);
                case FilterComparisionOperator.DoesNotEndWith: return !s.EndsWith(c, StringComparison.CurrentCultureIgnoreCase);
                case FilterComparisionOperator.Contains: return s.IndexOf(c, StringComparison.CurrentCultureIgnoreCase) >= 0;
                case FilterComparisionOperator.DoesNotContain: return s.IndexOf(c, StringComparison.CurrentCultureIgnoreCase) < 0;
                default:
                    int r = Comparar(valor, cv);
                    switch (ComparisionOperator)
                    {
                        case FilterComparisionOperator.LessThan: return r < 0;
                        case FilterComparisionOperator.LessThanOrEqualTo: return r <= 0;
                        case FilterComparisionOperator.GreaterThan: return r > 0;
                        case FilterComparisionOperator.GreaterThanOrEqualTo: return r >= 0;
                    }
                    return true;
            }
        }
        static Regex Comodin(string patron)
        {
            var re = "^" + Regex.Escape(patron).Replace(@"\*", ".*").Replace(@"\?", ".").Replace("#", "[0-9]") + "$";
            return new Regex(re, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
        static int Comparar(object a, object b)
        {
            if (a == null || a is DBNull) return (b == null || b is DBNull) ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            try
            {
                if (Valores.EsNumero(a) || Valores.EsNumero(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
                if (a is DateTime) return ((DateTime)a).CompareTo(Convert.ToDateTime(b));
            }
            catch { }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
    }

    public class FilterConditionsCollection : List<FilterCondition>
    {
        internal ColumnFilter Owner;
        public FilterCondition Add(FilterComparisionOperator op, object value)
        {
            var f = new FilterCondition(Owner?.Column, op, value); base.Add(f); Owner?.Cambio(); return f;
        }
        public new FilterCondition Add(FilterCondition f) { base.Add(f); Owner?.Cambio(); return f; }
        public new void Clear() { base.Clear(); Owner?.Cambio(); }
        public new void Remove(FilterCondition f) { base.Remove(f); Owner?.Cambio(); }
    }

    public class ColumnFilter
    {
        internal ColumnFilter(ColumnFiltersCollection owner, UltraGridColumn column)
        {
            this.owner = owner; Column = column;
            FilterConditions = new FilterConditionsCollection { Owner = this };
        }
        readonly ColumnFiltersCollection owner;
        public UltraGridColumn Column { get; private set; }
        public FilterConditionsCollection FilterConditions { get; private set; }
        FilterLogicalOperator op;
        public FilterLogicalOperator LogicalOperator { get { return op; } set { op = value; Cambio(); } }
        public void ClearFilterConditions() { FilterConditions.Clear(); }
        internal void Cambio() { owner.Cambio(); }
        internal bool Cumple(UltraGridRow row)
        {
            if (FilterConditions.Count == 0) return true;
            var cell = row.Cells[Column];
            object v = cell.Value; string t = cell.Text;
            bool and = op == FilterLogicalOperator.And;
            foreach (var f in FilterConditions)
            {
                bool ok = f.Cumple(v, t);
                if (and && !ok) return false;
                if (!and && ok) return true;
            }
            return and;
        }
    }

    public class ColumnFiltersCollection : IEnumerable
    {
        readonly UltraGridBand band;
        readonly List<ColumnFilter> lista = new List<ColumnFilter>();
        internal ColumnFiltersCollection(UltraGridBand band) { this.band = band; }
        public ColumnFilter this[string key] { get { return this[band.Columns[key]]; } }
        public ColumnFilter this[int index] { get { return this[band.Columns[index]]; } }
        public ColumnFilter this[UltraGridColumn column]
        {
            get
            {
                var f = lista.Find(x => x.Column == column);
                if (f == null) { f = new ColumnFilter(this, column); lista.Add(f); }
                return f;
            }
        }
        public FilterLogicalOperator LogicalOperator { get; set; }
        public int Count { get { return lista.Count; } }
        public void ClearAllFilters() { foreach (var f in lista) f.FilterConditions.Clear(); Cambio(); }
        internal void Cambio() { band.Grid?.FiltrosCambiaron(band); }
        internal bool Cumple(UltraGridRow row)
        {
            bool and = LogicalOperator == FilterLogicalOperator.And;
            bool alguno = false;
            foreach (var f in lista)
            {
                if (f.FilterConditions.Count == 0) continue;
                alguno = true;
                bool ok = f.Cumple(row);
                if (and && !ok) return false;
                if (!and && ok) return true;
            }
            return and || !alguno;
        }
        public IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
    }
}
