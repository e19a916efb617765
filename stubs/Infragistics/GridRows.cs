// Stand-in for the rows and cells of Infragistics.Win.UltraWinGrid: each row stands for one item of the bound list
// (a DataRowView for DataTables/DataSets) and its cells read and write through to that item; written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Imitates the grid's rows, cells and selections over a bound list. A RowsCollection rebuilds
    /// its rows lazily after its IBindingList reports a change. Each row is keyed by its item, or
    /// by the DataRow behind a DataRowView, so the same row object survives a rebuild. A rebuild
    /// raises InitializeRow for new rows and marks vanished ones deleted. Cells read and write
    /// through the column's property descriptor or DataRow column, keep unbound values themselves,
    /// and roll back to originals stored on the row. Selection setters forward to the grid.
    /// </summary>
    public enum RefreshRow { FireInitializeRow, RefreshDisplay, ReloadData }

    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        internal readonly UltraGridBase grid;
        internal IList Lista;
        readonly List<UltraGridRow> filas = new List<UltraGridRow>();
        readonly Dictionary<object, UltraGridRow> cache = new Dictionary<object, UltraGridRow>();
        bool sucio = true;

        internal RowsCollection(UltraGridBase grid, UltraGridBand band, UltraGridRow parentRow, IList lista)
        {
            this.grid = grid; Band = band; ParentRow = parentRow; Lista = lista;
            var bl = lista as IBindingList;
            if (bl != null) bl.ListChanged += ListaCambio;
        }
        internal void Soltar()
        {
            var bl = Lista as IBindingList;
            if (bl != null) bl.ListChanged -= ListaCambio;
        }
        void ListaCambio(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && !sucio)
            {
                if (e.NewIndex >= 0 && e.NewIndex < Lista.Count && e.NewIndex < filas.Count && ReferenceEquals(Clave(Lista[e.NewIndex]), Clave(filas[e.NewIndex].ListObject)))
                {
                    grid.RefrescarVista();
                    return;
                }
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged) { if (ParentRow == null) grid.Enlazar(); return; }
            sucio = true;
            grid.RefrescarVista();
        }
        static object Clave(object item)
        {
            var drv = item as DataRowView;
            return drv != null ? (object)drv.Row : item;
        }
        internal void Asegurar()
        {
            if (!sucio || Lista == null) return;
            sucio = false;
            var nuevos = new List<UltraGridRow>();
            var vistos = new HashSet<object>();
            filas.Clear();
            for (int i = 0; i < Lista.Count; i++)
            {
                var item = Lista[i];
                var k = Clave(item);
                if (k == null || !vistos.Add(k)) continue;
                UltraGridRow r;
                if (!cache.TryGetValue(k, out r))
                {
                    r = new UltraGridRow(Band, this, item);
                    cache[k] = r;
                    nuevos.Add(r);
                }
                else r.ListObject = item;
                filas.Add(r);
            }
            if (cache.Count != filas.Count)
            {
                var quitar = new List<object>();
                foreach (var kv in cache) if (!vistos.Contains(kv.Key)) quitar.Add(kv.Key);
                foreach (var k in quitar) { cache[k].Eliminada = true; cache.Remove(k); }
            }
            foreach (var r in nuevos) grid.DispararInitializeRow(r, false);
            if (quitadasActiva()) grid.FilaQuitada();
            if (ParentRow == null) grid.RaizReconstruida(this);
        }
        bool quitadasActiva()
        {
            var a = grid.FilaActivaInterna;
            return a != null && a.Eliminada;
        }
        internal void Marcar() { sucio = true; }

        public UltraGridBand Band { get; private set; }
        public UltraGridRow ParentRow { get; private set; }
        public int Count { get { Asegurar(); return filas.Count; } }
        public UltraGridRow this[int index] { get { Asegurar(); return filas[index]; } }
        public int IndexOf(UltraGridRow row) { Asegurar(); return filas.IndexOf(row); }
        public bool Contains(UltraGridRow row) { Asegurar(); return filas.Contains(row); }
        public UltraGridRow[] All { get { Asegurar(); return filas.ToArray(); } }
        public IEnumerator<UltraGridRow> GetEnumerator() { Asegurar(); return ((IEnumerable<UltraGridRow>)filas.ToArray()).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public int FilteredInRowCount { get { int n = 0; foreach (UltraGridRow r in this) if (!r.IsFilteredOut) n++; return n; } }
        public int FilteredInNonGroupByRowCount { get { return FilteredInRowCount; } }
        public int VisibleRowCount { get { int n = 0; foreach (UltraGridRow r in this) if (!r.IsFilteredOut && !r.Hidden) n++; return n; } }
        public UltraGridRow[] GetFilteredInNonGroupByRows()
        {
            var l = new List<UltraGridRow>();
            foreach (UltraGridRow r in this) if (!r.IsFilteredOut) l.Add(r);
            return l.ToArray();
        }
        public UltraGridRow[] GetAllNonGroupByRows() { return All; }
        public UltraGridRow GetRowWithListIndex(int listIndex)
        {
            if (Lista == null || listIndex < 0 || listIndex >= Lista.Count) return null;
            var k = Clave(Lista[listIndex]);
            Asegurar();
            UltraGridRow r;
            return cache.TryGetValue(k, out r) ? r : null;
        }
        internal UltraGridRow FilaDe(object item)
        {
            Asegurar();
            UltraGridRow r;
            return item != null && cache.TryGetValue(Clave(item), out r) ? r : null;
        }
        public void ExpandAll(bool recursive) { foreach (UltraGridRow r in this) { r.Expanded = true; if (recursive) r.ExpandAll(); } }
        public void CollapseAll(bool recursive) { foreach (UltraGridRow r in this) { r.Expanded = false; if (recursive) r.CollapseAll(); } }
        public SummaryValuesCollection SummaryValues { get { return new SummaryValuesCollection(this); } }
        /// <summary>The add-row: activating it adds a new row to the list.</summary>
        public UltraGridRow TemplateAddRow
        {
            get
            {
                if (plantilla == null) plantilla = new UltraGridRow(Band, this, null) { EsPlantilla = true };
                return plantilla;
            }
        }
        UltraGridRow plantilla;
        public void Refresh(RefreshRow action)
        {
            if (action == RefreshRow.ReloadData) sucio = true;
            if (action == RefreshRow.FireInitializeRow) foreach (UltraGridRow r in this) grid.DispararInitializeRow(r, true);
            grid.RefrescarVista();
        }
        /// <summary>
        /// The recursive flag is ignored in this stub. In Infragistics, a true value also refreshes
        /// the descendant rows.
        /// </summary>
        public void Refresh(RefreshRow action, bool recursive) { Refresh(action); }
        public UltraGridRow GetItem(int index) { return this[index]; }
        /// <summary>
        /// Always false in this stub. In Infragistics it is true for a collection that holds
        /// group-by rows.
        /// </summary>
        public bool IsGroupByRows { get { return false; } }
    }

    public class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridRow parent, UltraGridBand band) { ParentRow = parent; Band = band; }
        public UltraGridRow ParentRow { get; private set; }
        public UltraGridBand Band { get; private set; }
        public string Key { get { return Band.Key; } }
        public int Index { get { return ParentRow.ChildBands.IndexOf(this); } }
        RowsCollection rows;
        public RowsCollection Rows
        {
            get
            {
                if (rows == null)
                {
                    IList l = null;
                    if (Band.Relacion != null && ParentRow.ListObject != null)
                    {
                        var v = Band.Relacion.GetValue(ParentRow.ListObject);
                        l = v as IList ?? (v is IListSource ? ((IListSource)v).GetList() : null);
                    }
                    rows = new RowsCollection(ParentRow.Band.Grid, Band, ParentRow, l ?? new ArrayList());
                }
                return rows;
            }
        }
    }

    public class ChildBandsCollection : IEnumerable
    {
        readonly List<UltraGridChildBand> lista = new List<UltraGridChildBand>();
        internal ChildBandsCollection(UltraGridRow row)
        {
            foreach (var b in row.Band.Hijas) lista.Add(new UltraGridChildBand(row, b));
        }
        public int Count { get { return lista.Count; } }
        public UltraGridChildBand this[int i] { get { return lista[i]; } }
        public UltraGridChildBand this[string key]
        {
            get { var c = Claves.Buscar(lista, key, x => x.Key); if (c == null) throw new ArgumentException("No existe la banda " + key); return c; }
        }
        public UltraGridChildBand this[UltraGridBand band] { get { return lista.Find(x => x.Band == band); } }
        public bool Exists(string key) { return Claves.Buscar(lista, key, x => x.Key) != null; }
        public int IndexOf(UltraGridChildBand c) { return lista.IndexOf(c); }
        public UltraGridChildBand FirstRow { get { return lista.Count > 0 ? lista[0] : null; } }
        public IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
    }

    public class UltraGridRow
    {
        internal UltraGridRow(UltraGridBand band, RowsCollection parent, object listObject)
        {
            Band = band; ParentCollection = parent; ListObject = listObject;
        }
        internal bool EsPlantilla;
        internal bool Eliminada;
        internal Dictionary<UltraGridColumn, object> Originales;

        public UltraGridBand Band { get; private set; }
        public RowsCollection ParentCollection { get; private set; }
        public object ListObject { get; internal set; }
        public UltraGridRow ParentRow { get { return ParentCollection == null ? null : ParentCollection.ParentRow; } }
        internal UltraGridBase Grid { get { return ParentCollection == null ? null : ParentCollection.grid; } }
        public int Index { get { return ParentCollection == null || EsPlantilla ? -1 : ParentCollection.IndexOf(this); } }
        public int ListIndex { get { return ParentCollection == null || ParentCollection.Lista == null || ListObject == null ? -1 : ParentCollection.Lista.IndexOf(ListObject); } }
        public int VisibleIndex { get { return Grid == null ? Index : Grid.IndiceVisible(this); } }
        CellsCollection cells;
        public CellsCollection Cells { get { if (cells == null) cells = new CellsCollection(this); return cells; } }
        ChildBandsCollection childBands;
        public ChildBandsCollection ChildBands { get { if (childBands == null) childBands = new ChildBandsCollection(this); return childBands; } }
        public bool HasChild() { return HasChild(false); }
        /// <summary>
        /// includeHidden is ignored here, so hidden child rows always count. In Infragistics,
        /// hidden rows count only when true is passed.
        /// </summary>
        public bool HasChild(bool includeHidden) { foreach (UltraGridChildBand c in ChildBands) if (c.Rows.Count > 0) return true; return false; }
        public bool HasChild(UltraGridBand band) { var c = ChildBands[band]; return c != null && c.Rows.Count > 0; }
        public UltraGridRow GetChild(ChildRow which) { foreach (UltraGridChildBand c in ChildBands) if (c.Rows.Count > 0) return which == ChildRow.First ? c.Rows[0] : c.Rows[c.Rows.Count - 1]; return null; }
        public bool HasParent() { return ParentRow != null; }
        public bool HasNextSibling() { return Index >= 0 && Index < ParentCollection.Count - 1; }
        public bool HasPrevSibling() { return Index > 0; }
        public UltraGridRow GetSibling(SiblingRow which)
        {
            int i = Index;
            switch (which)
            {
                case SiblingRow.First: return ParentCollection.Count > 0 ? ParentCollection[0] : null;
                case SiblingRow.Last: return ParentCollection.Count > 0 ? ParentCollection[ParentCollection.Count - 1] : null;
                case SiblingRow.Next: return i >= 0 && i + 1 < ParentCollection.Count ? ParentCollection[i + 1] : null;
                default: return i > 0 ? ParentCollection[i - 1] : null;
            }
        }
        public bool IsAddRow { get { var drv = ListObject as DataRowView; return EsPlantilla || (drv != null && drv.IsNew); } }
        public bool IsTemplateAddRow { get { return EsPlantilla; } }
        public bool IsDataRow { get { return !EsPlantilla; } }
        public bool IsGroupByRow { get { return false; } }
        /// <summary>
        /// True for any template add-row in this stub, even after edits. Infragistics reports true
        /// only while the template row is still unmodified.
        /// </summary>
        public bool IsUnmodifiedTemplateAddRow { get { return EsPlantilla; } }
        public bool IsFilteredOut { get { return !EsPlantilla && !Band.ColumnFilters.Cumple(this); } }
        public bool IsActiveRow { get { return Grid != null && Grid.FilaActivaInterna == this; } }
        public bool IsDeleted { get { return Eliminada; } }
        public bool DataChanged { get { return Originales != null && Originales.Count > 0; } }
        bool hidden;
        public bool Hidden { get { return hidden; } set { hidden = value; Grid?.RefrescarVista(); } }
        bool expanded;
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded) return;
                if (value && Grid != null && !Grid.DispararCancelableRow(GridEventIds.BeforeRowExpanded, this)) return;
                if (!value && Grid != null && !Grid.DispararCancelableRow(GridEventIds.BeforeRowCollapsed, this)) return;
                expanded = value;
                Grid?.DispararRow(value ? GridEventIds.AfterRowExpanded : GridEventIds.AfterRowCollapsed, this);
            }
        }
        public bool IsExpanded { get { return expanded; } }
        public void ExpandAll() { Expanded = true; foreach (UltraGridChildBand c in ChildBands) c.Rows.ExpandAll(true); }
        public void CollapseAll() { Expanded = false; foreach (UltraGridChildBand c in ChildBands) c.Rows.CollapseAll(true); }
        public Activation Activation { get; set; }
        public bool Selected
        {
            get { return Grid != null && Grid.SeleccionInterna.Contains(this); }
            set { Grid?.Seleccionar(this, value); }
        }
        public int Height { get; set; } = 20;
        public object Tag { get; set; }
        public string Description { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public Appearance PreviewAppearance { get; set; } = new Appearance();
        public Appearance SelectedAppearance { get; set; } = new Appearance();
        public bool Fixed { get; set; }
        public int RowSpacingAfter { get; set; }
        public int RowSpacingBefore { get; set; }
        public object GetCellValue(UltraGridColumn column) { return Cells[column].Value; }
        public object GetCellValue(string key) { return Cells[key].Value; }
        public string GetCellText(UltraGridColumn column) { return Cells[column].Text; }
        public bool Activate() { if (Grid == null) return false; Grid.ActiveRowBase = this; return Grid.FilaActivaInterna == this; }
        public void Refresh() { Grid?.RefrescarVista(); }
        public void Refresh(RefreshRow action)
        {
            if (action == RefreshRow.FireInitializeRow) Grid?.DispararInitializeRow(this, true);
            Grid?.RefrescarVista();
        }
        /// <summary>
        /// The recursive flag is ignored in this stub. In Infragistics, a true value also refreshes
        /// the row's descendants.
        /// </summary>
        public void Refresh(RefreshRow action, bool recursive) { Refresh(action); }
        public bool Delete() { return Delete(true); }
        public bool Delete(bool displayPrompt)
        {
            if (Grid == null) return false;
            return Grid.BorrarFilas(new[] { this }, displayPrompt);
        }
        /// <summary>Commits the row's pending changes (raising BeforeRowUpdate / AfterRowUpdate).</summary>
        public bool Update() { return Grid == null || Grid.ConfirmarFila(this); }
        public void CancelUpdate()
        {
            if (Grid != null && !Grid.DispararCancelableRow(GridEventIds.BeforeRowCancelUpdate, this)) return;
            var eo = ListObject as IEditableObject;
            var drv = ListObject as DataRowView;
            if (drv != null && drv.IsNew) { drv.CancelEdit(); }
            else if (Originales != null)
            {
                foreach (var kv in Originales) Cells[kv.Key].Escribir(kv.Value);
                if (eo != null && drv == null) eo.CancelEdit();
            }
            Originales = null;
            Grid?.DispararRow(GridEventIds.AfterRowCancelUpdate, this);
            Grid?.RefrescarVista();
        }
        public override string ToString() { return "UltraGridRow " + Index; }
    }

    /// <summary>Only type-tested by the code (a grid with no group-by never holds one).</summary>
    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(UltraGridBand band, RowsCollection parent) : base(band, parent, null) { }
        public object Value { get; set; }
        public UltraGridColumn Column { get; set; }
        /// <summary>
        /// Always null in this stub. An Infragistics group-by row returns the rows in its group.
        /// </summary>
        public RowsCollection Rows { get { return null; } }
    }

    public class CellsCollection : IEnumerable
    {
        readonly UltraGridRow row;
        readonly Dictionary<UltraGridColumn, UltraGridCell> celdas = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                if (column == null) throw new ArgumentNullException("column");
                UltraGridCell c;
                if (!celdas.TryGetValue(column, out c)) { c = new UltraGridCell(row, column); celdas[column] = c; }
                return c;
            }
        }
        public UltraGridCell this[string key] { get { return this[row.Band.Columns[key]]; } }
        public UltraGridCell this[int index] { get { return this[row.Band.Columns[index]]; } }
        public int Count { get { return row.Band.Columns.Count; } }
        public bool Exists(string key) { return row.Band.Columns.Exists(key); }
        public IEnumerator GetEnumerator()
        {
            var l = new List<UltraGridCell>();
            foreach (UltraGridColumn c in row.Band.Columns) l.Add(this[c]);
            return l.GetEnumerator();
        }
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            Row = row; Column = column;
            libre = column.DefaultCellValue ?? ((column.DataType == typeof(bool) && !column.IsBound) ? (object)false : null);
        }
        object libre;   // value of an unbound cell
        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        public UltraGridBand Band { get { return Row.Band; } }
        public Activation Activation { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ButtonAppearance { get; set; } = new Appearance();
        public Appearance SelectedAppearance { get; set; } = new Appearance();
        public object Tag { get; set; }
        public bool Hidden { get; set; }
        public bool IgnoreRowColActivation { get; set; }
        public string ToolTipText { get; set; }
        public IValueList ValueList { get; set; }
        public IValueList ValueListResolved { get { return ValueList ?? Column.ValueList; } }
        public object OriginalValue
        {
            get
            {
                object v;
                return Row.Originales != null && Row.Originales.TryGetValue(Column, out v) ? v : Value;
            }
        }
        public bool DataChanged { get { return Row.Originales != null && Row.Originales.ContainsKey(Column); } }
        public bool IsInEditMode { get { var g = Row.Grid as UltraGrid; return g != null && g.CeldaEnEdicion == this; } }
        public bool Selected
        {
            get { var g = Row.Grid as UltraGrid; return g != null && g.Selected.Cells.Contains(this); }
            set { var g = Row.Grid as UltraGrid; if (g != null) g.SeleccionarCelda(this, value); }
        }
        public bool IsActiveCell { get { var g = Row.Grid as UltraGrid; return g != null && g.ActiveCell == this; } }
        public bool Activate() { var g = Row.Grid as UltraGrid; if (g == null) return false; g.ActiveCell = this; return g.ActiveCell == this; }
        public void Refresh() { Row.Grid?.RefrescarVista(); }
        public int SelStart { get; set; }
        public int SelLength { get; set; }
        public string SelText { get; set; }
        /// <summary>
        /// Empty in this stub. In Infragistics it selects all of the cell's text while the cell is
        /// in edit mode.
        /// </summary>
        public void SelectAll() { }
        public void CancelUpdate() { object v; if (Row.Originales != null && Row.Originales.TryGetValue(Column, out v)) Escribir(v); }

        /// <summary>The value from the bound item (or the cell itself for an unbound column).</summary>
        public object Value
        {
            get
            {
                if (Row.EsPlantilla) return libre;
                if (Column.Descriptor != null && Row.ListObject != null)
                {
                    var drv = Row.ListObject as DataRowView;
                    if (drv != null)
                    {
                        var r = drv.Row;
                        if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached && !drv.IsNew)
                            return r.HasVersion(DataRowVersion.Original) ? r[Column.Descriptor.Name, DataRowVersion.Original] : DBNull.Value;
                        if (!r.Table.Columns.Contains(Column.Descriptor.Name)) return libre;
                        return drv[Column.Descriptor.Name];
                    }
                    return Column.Descriptor.GetValue(Row.ListObject);
                }
                return libre;
            }
            set { Row.Grid?.CambiarValor(this, value, false); if (Row.Grid == null) Escribir(value); }
        }
        /// <summary>
        /// storeInUndo is ignored and the value simply goes through the Value setter. Infragistics
        /// can also record the change in its undo history.
        /// </summary>
        public void SetValue(object value, bool storeInUndo) { Value = value; }

        /// <summary>Writes the value to the data without raising events.</summary>
        internal void Escribir(object value)
        {
            var conv = Column.Convertir(value);
            if (Column.Descriptor != null && Row.ListObject != null && !Row.EsPlantilla)
            {
                var drv = Row.ListObject as DataRowView;
                if (drv != null && drv.Row.Table.Columns.Contains(Column.Descriptor.Name))
                {
                    var col = drv.Row.Table.Columns[Column.Descriptor.Name];
                    if (conv == null) conv = DBNull.Value;
                    if (col.DataType != typeof(object) && !(conv is DBNull) && !col.DataType.IsInstanceOfType(conv))
                        conv = Convert.ChangeType(conv, col.DataType, CultureInfo.CurrentCulture);
                    drv.Row[col] = conv;
                }
                else Column.Descriptor.SetValue(Row.ListObject, conv is DBNull && !Column.DataType.IsAssignableFrom(typeof(DBNull)) ? null : conv);
            }
            else libre = conv is DBNull ? null : conv;
        }

        /// <summary>The text shown: the value list's text, the column's format, the null text.</summary>
        public string Text
        {
            get
            {
                var g = Row.Grid as UltraGrid;
                if (g != null && g.CeldaEnEdicion == this && g.TextoEnEdicion != null) return g.TextoEnEdicion;
                return Formatear(Value);
            }
        }
        internal string Formatear(object v)
        {
            var vl = ValueListResolved;
            if (vl != null && !(v == null || v is DBNull))
            {
                var t = vl.GetText(v);
                if (t != null) return t;
            }
            if (v == null || v is DBNull) return Column.NullText ?? Row.Band.Override.NullText ?? "";
            if (!string.IsNullOrEmpty(Column.Format) && v is IFormattable)
            {
                try { return ((IFormattable)v).ToString(Column.Format, Column.FormatInfo ?? CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            if (v is DateTime)
            {
                var d = (DateTime)v;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d", CultureInfo.CurrentCulture) : d.ToString(CultureInfo.CurrentCulture);
            }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }
        /// <summary>
        /// The mode argument is ignored, so every mask mode gets the displayed text. Infragistics
        /// builds the text according to the mask mode given.
        /// </summary>
        public string GetText(Infragistics.Win.UltraWinMaskedEdit.MaskMode mode) { return Text; }
        public override string ToString() { return Text; }
    }

    public class SelectedRowsCollection : IEnumerable
    {
        internal readonly List<UltraGridRow> lista = new List<UltraGridRow>();
        internal UltraGridBase grid;
        public int Count { get { return lista.Count; } }
        public UltraGridRow this[int i] { get { return lista[i]; } }
        public bool Contains(UltraGridRow r) { return lista.Contains(r); }
        public void Add(UltraGridRow r) { grid?.Seleccionar(r, true); }
        public void AddRange(UltraGridRow[] rows) { foreach (var r in rows) Add(r); }
        public void Remove(UltraGridRow r) { grid?.Seleccionar(r, false); }
        public void Clear() { grid?.LimpiarSeleccion(); }
        public UltraGridRow[] All { get { return lista.ToArray(); } }
        public IEnumerator GetEnumerator() { return lista.ToArray().GetEnumerator(); }
        public void Sort() { lista.Sort((a, b) => a.Index.CompareTo(b.Index)); }
    }
    public class SelectedCellsCollection : IEnumerable
    {
        internal readonly List<UltraGridCell> lista = new List<UltraGridCell>();
        public int Count { get { return lista.Count; } }
        public UltraGridCell this[int i] { get { return lista[i]; } }
        public bool Contains(UltraGridCell c) { return lista.Contains(c); }
        public void Add(UltraGridCell c) { if (!lista.Contains(c)) lista.Add(c); }
        public void Remove(UltraGridCell c) { lista.Remove(c); }
        public void Clear() { lista.Clear(); }
        public IEnumerator GetEnumerator() { return lista.ToArray().GetEnumerator(); }
    }
    public class SelectedColsCollection : IEnumerable
    {
        internal readonly List<ColumnHeader> lista = new List<ColumnHeader>();
        public int Count { get { return lista.Count; } }
        public ColumnHeader this[int i] { get { return lista[i]; } }
        public void Clear() { lista.Clear(); }
        public IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
    }
    public class Selected
    {
        internal Selected(UltraGridBase grid) { Rows = new SelectedRowsCollection { grid = grid }; }
        public SelectedRowsCollection Rows { get; private set; }
        public SelectedCellsCollection Cells { get; } = new SelectedCellsCollection();
        public SelectedColsCollection Columns { get; } = new SelectedColsCollection();
    }
}
