// Stand-in for Infragistics.Win.UltraWinGrid.UltraGrid: the grid object model (GridBase/GridRows/GridLayout) shown in a
// DataGridView in virtual mode (band 0 rows; child rows are reached through the model). Raises the grid events the
// forms in src/ handle when the user or the code does what raises them. Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : UltraGridBase
    {
        readonly VistaBanda vista, detalle;
        readonly SplitContainer division;
        readonly Label pie;
        bool programado;
        UltraGridCell celdaActiva;

        public UltraGrid()
        {
            EventManager = new GridEventManager();
            division = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Panel2Collapsed = true, Panel1MinSize = 0, Panel2MinSize = 0 };
            vista = new VistaBanda(this);
            detalle = new VistaBanda(this);
            division.Panel1.Controls.Add(vista.Dgv);
            division.Panel2.Controls.Add(detalle.Dgv);
            pie = new Label { Dock = DockStyle.Bottom, Height = 18, Visible = false, TextAlign = ContentAlignment.MiddleRight };
            Controls.Add(division);
            Controls.Add(pie);
            Appearance.CualquierCambio += AparienciaCambio;
        }
        bool repintar;
        void AparienciaCambio(object sender, EventArgs e)
        {
            if (repintar || !IsHandleCreated || IsDisposed) return;
            repintar = true;
            try { BeginInvoke((MethodInvoker)(() => { repintar = false; vista.Dgv.Invalidate(); detalle.Dgv.Invalidate(); })); } catch (InvalidOperationException) { repintar = false; }
        }
        protected override void Dispose(bool disposing) { Appearance.CualquierCambio -= AparienciaCambio; base.Dispose(disposing); }

        public GridEventManager EventManager { get; private set; }
        public Selected Selected { get { return Seleccion; } }
        public UpdateMode UpdateMode { get; set; } = UpdateMode.OnRowChangeOrLostFocus;
        public UIElementBorderStyle BorderStyle2 { get; set; }
        public string Caption { get { return Text; } set { Text = value; } }
        public Infragistics.Win.UltraWinGrid.RowScrollRegion ActiveRowScrollRegion { get; } = new RowScrollRegion(0);
        public Infragistics.Win.UltraWinGrid.ColScrollRegion ActiveColScrollRegion { get; } = new ColScrollRegion(0);
        public DataGridView VistaInterna { get { return vista.Dgv; } }
        public DataGridView VistaDetalle { get { return detalle.Dgv; } }
        public new bool Focus() { return vista.Dgv.Focus(); }
        public bool IsInEditMode { get { return CeldaEnEdicion != null; } }

        // ---- events ----
        public event CellEventHandler AfterCellUpdate, CellChange, ClickCellButton, AfterCellCancelUpdate, AfterCellListCloseUp, CellListSelect;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event CancelableRowEventHandler BeforeRowUpdate, BeforeRowExpanded, BeforeRowCollapsed, BeforeRowCancelUpdate;
        public event RowEventHandler AfterRowInsert, AfterRowUpdate, AfterRowCancelUpdate, AfterRowExpanded, AfterRowCollapsed, BeforeRowActivate, RowUpdated;
        public event EventHandler AfterRowActivate, AfterCellActivate, AfterRowsDeleted, AfterEnterEditMode, AfterExitEditMode;
        public event CancelableCellEventHandler BeforeCellActivate, BeforeCellListDropDown;
        public event CancelEventHandler BeforeCellDeactivate, BeforeRowDeactivate, BeforeEnterEditMode;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event BeforeRowInsertEventHandler BeforeRowInsert;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event ClickCellEventHandler ClickCell;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event BeforeSelectChangeEventHandler BeforeSelectChange;
        public event AfterHeaderCheckStateChangedEventHandler AfterHeaderCheckStateChanged;
        public event UIElementEventHandler MouseEnterElement, MouseLeaveElement;
        public event CellDataErrorEventHandler CellDataError;
        public event ErrorEventHandler Error;
        /// <summary>
        /// AfterColPosChanged is never raised by this stub (it has no case in Evento), unlike
        /// UltraGrid, which raises it after the user moves columns.
        /// </summary>
        public event EventHandler AfterColPosChanged, AfterRowFilterChanged;

        internal override bool Activo(GridEventIds id) { return EventManager.IsEnabled(id); }
        internal override void Evento(GridEventIds id, EventArgs e)
        {
            if (!EventManager.IsEnabled(id)) return;
            if (!EventManager.Entrar(id)) { }
            try
            {
                switch (id)
                {
                    case GridEventIds.AfterCellUpdate: AfterCellUpdate?.Invoke(this, (CellEventArgs)e); break;
                    case GridEventIds.CellChange: CellChange?.Invoke(this, (CellEventArgs)e); break;
                    case GridEventIds.ClickCellButton: ClickCellButton?.Invoke(this, (CellEventArgs)e); break;
                    case GridEventIds.BeforeCellUpdate: BeforeCellUpdate?.Invoke(this, (BeforeCellUpdateEventArgs)e); break;
                    case GridEventIds.BeforeRowUpdate: BeforeRowUpdate?.Invoke(this, (CancelableRowEventArgs)e); break;
                    case GridEventIds.BeforeRowExpanded: BeforeRowExpanded?.Invoke(this, (CancelableRowEventArgs)e); break;
                    case GridEventIds.BeforeRowCollapsed: BeforeRowCollapsed?.Invoke(this, (CancelableRowEventArgs)e); break;
                    case GridEventIds.BeforeRowCancelUpdate: BeforeRowCancelUpdate?.Invoke(this, (CancelableRowEventArgs)e); break;
                    case GridEventIds.AfterRowInsert: AfterRowInsert?.Invoke(this, (RowEventArgs)e); break;
                    case GridEventIds.AfterRowUpdate: AfterRowUpdate?.Invoke(this, (RowEventArgs)e); break;
                    case GridEventIds.RowUpdated: RowUpdated?.Invoke(this, (RowEventArgs)e); break;
                    case GridEventIds.AfterRowCancelUpdate: AfterRowCancelUpdate?.Invoke(this, (RowEventArgs)e); break;
                    case GridEventIds.AfterRowExpanded: AfterRowExpanded?.Invoke(this, (RowEventArgs)e); break;
                    case GridEventIds.AfterRowCollapsed: AfterRowCollapsed?.Invoke(this, (RowEventArgs)e); break;
                    case GridEventIds.BeforeRowActivate: BeforeRowActivate?.Invoke(this, (RowEventArgs)e); break;
                    case GridEventIds.AfterRowActivate: AfterRowActivate?.Invoke(this, e); break;
                    case GridEventIds.AfterCellActivate: AfterCellActivate?.Invoke(this, e); break;
                    case GridEventIds.AfterRowsDeleted: AfterRowsDeleted?.Invoke(this, e); break;
                    case GridEventIds.AfterEnterEditMode: AfterEnterEditMode?.Invoke(this, e); break;
                    case GridEventIds.AfterExitEditMode: AfterExitEditMode?.Invoke(this, e); break;
                    case GridEventIds.BeforeCellActivate: BeforeCellActivate?.Invoke(this, (CancelableCellEventArgs)e); break;
                    case GridEventIds.BeforeCellListDropDown: BeforeCellListDropDown?.Invoke(this, (CancelableCellEventArgs)e); break;
                    case GridEventIds.BeforeCellDeactivate: BeforeCellDeactivate?.Invoke(this, (CancelEventArgs)e); break;
                    case GridEventIds.BeforeRowDeactivate: BeforeRowDeactivate?.Invoke(this, (CancelEventArgs)e); break;
                    case GridEventIds.BeforeEnterEditMode: BeforeEnterEditMode?.Invoke(this, (CancelEventArgs)e); break;
                    case GridEventIds.BeforeExitEditMode: BeforeExitEditMode?.Invoke(this, (BeforeExitEditModeEventArgs)e); break;
                    case GridEventIds.BeforeRowsDeleted: BeforeRowsDeleted?.Invoke(this, (BeforeRowsDeletedEventArgs)e); break;
                    case GridEventIds.BeforeRowInsert: BeforeRowInsert?.Invoke(this, (BeforeRowInsertEventArgs)e); break;
                    case GridEventIds.DoubleClickCell: DoubleClickCell?.Invoke(this, (DoubleClickCellEventArgs)e); break;
                    case GridEventIds.DoubleClickRow: DoubleClickRow?.Invoke(this, (DoubleClickRowEventArgs)e); break;
                    case GridEventIds.ClickCell: ClickCell?.Invoke(this, (ClickCellEventArgs)e); break;
                    case GridEventIds.AfterSelectChange: AfterSelectChange?.Invoke(this, (AfterSelectChangeEventArgs)e); break;
                    case GridEventIds.BeforeSelectChange: BeforeSelectChange?.Invoke(this, (BeforeSelectChangeEventArgs)e); break;
                    case GridEventIds.AfterHeaderCheckStateChanged: AfterHeaderCheckStateChanged?.Invoke(this, (AfterHeaderCheckStateChangedEventArgs)e); break;
                    case GridEventIds.MouseEnterElement: MouseEnterElement?.Invoke(this, (UIElementEventArgs)e); break;
                    case GridEventIds.MouseLeaveElement: MouseLeaveElement?.Invoke(this, (UIElementEventArgs)e); break;
                    case GridEventIds.CellDataError: CellDataError?.Invoke(this, (CellDataErrorEventArgs)e); break;
                    case GridEventIds.Error: Error?.Invoke(this, (ErrorEventArgs)e); break;
                    case GridEventIds.AfterRowFilterChanged: AfterRowFilterChanged?.Invoke(this, e); break;
                    case GridEventIds.AfterSortChange: AfterSortChange?.Invoke(this, e); break;
                }
            }
            finally { EventManager.Salir(id); }
        }

        // ---- active row / cell ----
        public UltraGridRow ActiveRow { get { RowsRaiz?.Asegurar(); return FilaActivaInterna; } set { ActiveRowBase = value; } }
        internal override UltraGridRow ActiveRowBase
        {
            get { return FilaActivaInterna; }
            set
            {
                if (value == FilaActivaInterna) return;
                if (FilaActivaInterna != null)
                {
                    var ce = new CancelEventArgs();
                    Evento(GridEventIds.BeforeRowDeactivate, ce);
                    if (ce.Cancel) return;
                    SalirEdicion(true);
                    if (!FilaActivaInterna.Eliminada && !ConfirmarFila(FilaActivaInterna)) return;
                }
                if (value != null) Evento(GridEventIds.BeforeRowActivate, new RowEventArgs(value));
                FilaActivaInterna = value;
                if (celdaActiva != null && celdaActiva.Row != value) celdaActiva = null;
                Evento(GridEventIds.AfterRowActivate, EventArgs.Empty);
                SincronizarActual();
            }
        }
        internal override void FilaQuitada() { FilaActivaInterna = null; celdaActiva = null; }
        /// <summary>Like the list's current position, the active row falls back to the first row when it has gone.</summary>
        internal override void RaizReconstruida(RowsCollection rows)
        {
            if (!SyncWithCurrencyManager || FilaActivaInterna != null || rows != RowsRaiz) return;
            foreach (UltraGridRow r in rows) if (!r.Hidden && !r.IsFilteredOut) { FilaActivaInterna = r; break; }
        }
        internal override void CeldaReemplazada(UltraGridCell vieja, UltraGridCell nueva)
        {
            if (celdaActiva == vieja) celdaActiva = nueva;
            if (CeldaEnEdicion == vieja) CeldaEnEdicion = nueva;
        }
        /// <summary>The grid follows the list's current position: after binding the first row is the active row.</summary>
        internal override void DespuesDeEnlazar()
        {
            celdaActiva = null; CeldaEnEdicion = null;
            if (!SyncWithCurrencyManager) return;
            foreach (UltraGridRow r in Rows) if (!r.Hidden && !r.IsFilteredOut) { FilaActivaInterna = r; break; }
        }
        bool ConPlantilla(UltraGridBand b)
        {
            var a = b != null && b.Override.AllowAddNew != AllowAddNew.Default ? b.Override.AllowAddNew : DisplayLayout.Override.AllowAddNew;
            return a == AllowAddNew.TemplateOnBottom || a == AllowAddNew.TemplateOnTop || a == AllowAddNew.TemplateOnTopWithTabRepeat
                || a == AllowAddNew.FixedAddRowOnTop || a == AllowAddNew.FixedAddRowOnBottom;
        }

        public UltraGridCell ActiveCell
        {
            get { RowsRaiz?.Asegurar(); return celdaActiva; }
            set
            {
                if (value == celdaActiva) return;
                if (celdaActiva != null)
                {
                    var ce = new CancelEventArgs();
                    Evento(GridEventIds.BeforeCellDeactivate, ce);
                    if (ce.Cancel) return;
                    SalirEdicion(true);
                }
                if (value != null)
                {
                    var ca = new CancelableCellEventArgs(value);
                    Evento(GridEventIds.BeforeCellActivate, ca);
                    if (ca.Cancel) return;
                    if (value.Row != FilaActivaInterna) { ActiveRowBase = value.Row; if (FilaActivaInterna != value.Row) return; }
                }
                celdaActiva = value;
                Evento(GridEventIds.AfterCellActivate, EventArgs.Empty);
                SincronizarActual();
            }
        }

        internal override void CambioSeleccion()
        {
            Evento(GridEventIds.AfterSelectChange, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
            RefrescarVista();
        }
        internal void SeleccionarCelda(UltraGridCell c, bool sel)
        {
            if (sel) Seleccion.Cells.Add(c); else Seleccion.Cells.Remove(c);
            Evento(GridEventIds.AfterSelectChange, new AfterSelectChangeEventArgs(typeof(UltraGridCell)));
        }
        internal override void FiltrosCambiaron(UltraGridBand band)
        {
            Evento(GridEventIds.AfterRowFilterChanged, EventArgs.Empty);
            RefrescarVista();
        }

        public void DeleteSelectedRows() { DeleteSelectedRows(true); }
        public void DeleteSelectedRows(bool displayPrompt)
        {
            var l = new List<UltraGridRow>(Seleccion.Rows.lista);
            if (l.Count == 0 && FilaActivaInterna != null) l.Add(FilaActivaInterna);
            BorrarFilas(l.ToArray(), displayPrompt);
        }

        public override void UpdateData()
        {
            SalirEdicion(true);
            base.UpdateData();
        }
        /// <summary>Leaving the grid ends the edit and, with UpdateMode ...OrLostFocus, commits the active row when it has changes
        /// (Mono also raises Leave when an MDI child is activated: a row just added and left untouched stays pending).</summary>
        protected override void OnLeave(EventArgs e)
        {
            SalirEdicion(true);
            var r = FilaActivaInterna;
            if (r != null && !r.Eliminada && r.DataChanged && (UpdateMode == UpdateMode.OnRowChangeOrLostFocus || UpdateMode == UpdateMode.OnCellChangeOrLostFocus)) ConfirmarFila(r);
            base.OnLeave(e);
        }

        // ---- edit mode ----
        internal UltraGridCell CeldaEnEdicion;
        internal string TextoEnEdicion;

        bool Editable(UltraGridCell c)
        {
            if (c == null) return false;
            var band = c.Row.Band;
            if (DisplayLayout.Override.AllowUpdate == DefaultableBoolean.False || band.Override.AllowUpdate == DefaultableBoolean.False) return false;
            foreach (var a in new[] { c.Column.CellActivation, c.Row.Activation, c.Activation, band.Override.CellActivation, DisplayLayout.Override.CellActivation })
                if (a != Activation.AllowEdit) return false;
            if (c.Column.Style == ColumnStyle.Button) return false;
            var cca = c.Column.CellClickAction != CellClickAction.Default ? c.Column.CellClickAction
                    : band.Override.CellClickAction != CellClickAction.Default ? band.Override.CellClickAction : DisplayLayout.Override.CellClickAction;
            if (cca == CellClickAction.RowSelect) return false;
            return true;
        }

        bool EntrarEdicion()
        {
            var c = celdaActiva;
            if (c == null || !Editable(c)) return false;
            if (CeldaEnEdicion == c) return true;
            var ce = new CancelEventArgs();
            Evento(GridEventIds.BeforeEnterEditMode, ce);
            if (ce.Cancel) return false;
            CeldaEnEdicion = c;
            TextoEnEdicion = null;
            (c.Row.Band.Padre != null ? detalle : vista).EmpezarEdicion();
            Evento(GridEventIds.AfterEnterEditMode, EventArgs.Empty);
            return true;
        }

        /// <summary>Leaves edit mode; with commit the edited text becomes the cell's value.</summary>
        bool saliendo;
        bool SalirEdicion(bool commit)
        {
            if (CeldaEnEdicion == null || saliendo) return true;
            var be = new BeforeExitEditModeEventArgs(!commit, false);
            Evento(GridEventIds.BeforeExitEditMode, be);
            if (be.Cancel) return false;
            var c = CeldaEnEdicion;
            var texto = TextoEnEdicion;
            saliendo = true;
            try
            {
                var dgv = DgvDe(c);
                if (dgv.IsCurrentCellInEditMode)
                {
                    if (commit) dgv.EndEdit();
                    else dgv.CancelEdit();
                    if (dgv.IsCurrentCellInEditMode) dgv.EndEdit(DataGridViewDataErrorContexts.Commit);
                }
                else if (commit && texto != null) { CeldaEnEdicion = null; TextoEnEdicion = null; EscribirDesdeUsuario(c, texto); }
            }
            finally { saliendo = false; }
            CeldaEnEdicion = null; TextoEnEdicion = null;
            Evento(GridEventIds.AfterExitEditMode, EventArgs.Empty);
            return true;
        }

        void EscribirDesdeUsuario(UltraGridCell c, object valor)
        {
            if (c.Row.Eliminada) return;
            var vl = c.ValueListResolved;
            if (vl != null && valor is string)
            {
                bool found;
                var v = vl.GetValue((string)valor, out found);
                if (found) valor = v;
            }
            if (Valores.Iguales(valor, c.Value) && !(valor is string && c.Value is string && (string)valor != (string)c.Value)) return;
            try { CambiarValor(c, valor, true); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                var de = new CellDataErrorEventArgs(false);
                Evento(GridEventIds.CellDataError, de);
                if (de.RaiseErrorEvent)
                {
                    var ee = new ErrorEventArgs("No se puede actualizar el valor de la celda: " + ex.Message);
                    Evento(GridEventIds.Error, ee);
                    if (!ee.Cancel) MessageBox.Show(ee.ErrorText, "Error de datos", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // ---- actions ----
        public bool PerformAction(UltraGridAction action) { return PerformAction(action, false, false); }
        public bool PerformAction(UltraGridAction action, bool shift, bool control)
        {
            var r = FilaActivaInterna;
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                case UltraGridAction.EnterEditModeAndDropdown:
                    return EntrarEdicion();
                case UltraGridAction.ToggleEditMode:
                    return CeldaEnEdicion != null ? SalirEdicion(true) : EntrarEdicion();
                case UltraGridAction.ExitEditMode:
                case UltraGridAction.CommitAndExitEditMode:
                    return SalirEdicion(true);
                case UltraGridAction.UndoCell:
                    if (celdaActiva != null) { SalirEdicion(false); celdaActiva.CancelUpdate(); }
                    return true;
                case UltraGridAction.UndoRow:
                    SalirEdicion(false); if (r != null) r.CancelUpdate(); return true;
                case UltraGridAction.CommitRow:
                    SalirEdicion(true); return r == null || ConfirmarFila(r);
                case UltraGridAction.DeleteRows:
                    DeleteSelectedRows(true); return true;
                case UltraGridAction.ToggleCheckbox:
                    if (celdaActiva != null && Editable(celdaActiva))
                    {
                        bool v = false;
                        try { v = Convert.ToBoolean(celdaActiva.Value is DBNull ? false : celdaActiva.Value ?? false); } catch { }
                        Evento(GridEventIds.CellChange, new CellEventArgs(celdaActiva));
                        CambiarValor(celdaActiva, !v, true);
                        return true;
                    }
                    return false;
                case UltraGridAction.AppendRowEx:
                    {
                        var band = r != null ? r.Band : DisplayLayout.Bands[0];
                        return AgregarFila(band) != null;
                    }
                case UltraGridAction.ExpandRow: if (r != null) r.Expanded = true; return r != null;
                case UltraGridAction.CollapseRow: if (r != null) r.Expanded = false; return r != null;
                case UltraGridAction.ToggleRowSel: if (r != null) r.Selected = !r.Selected; return r != null;
                case UltraGridAction.ToggleCellSel: if (celdaActiva != null) celdaActiva.Selected = !celdaActiva.Selected; return celdaActiva != null;
                case UltraGridAction.ActivateCell: return celdaActiva != null;
                // ToggleDropdown opens no value list here and always returns false, unlike
                // UltraGrid, which drops down the active cell's list. ActivateCell activates
                // nothing; it only reports whether a cell is already active.
                case UltraGridAction.ToggleDropdown: return false;
            }
            // navigation
            var filasBanda = r != null ? r.ParentCollection : Rows;
            var lista = Navegables(filasBanda);
            int i = r == null ? -1 : lista.IndexOf(r);
            switch (action)
            {
                // NextRow acts like NextRowInBand here and stays among the active row's siblings;
                // in UltraGrid it can also step into child rows or back to parent rows.
                case UltraGridAction.NextRow:
                case UltraGridAction.NextRowInBand:
                case UltraGridAction.BelowRow:
                case UltraGridAction.BelowCell:
                // PageDownRow moves one row here, not a page of visible rows as in UltraGrid;
                // PageUpRow below does the same in the other direction.
                case UltraGridAction.PageDownRow:
                    return MoverFila(lista, i + 1);
                case UltraGridAction.PrevRow:
                case UltraGridAction.PrevRowInBand:
                case UltraGridAction.AboveRow:
                case UltraGridAction.AboveCell:
                case UltraGridAction.PageUpRow:
                    return i > 0 && MoverFila(lista, i - 1);
                case UltraGridAction.FirstRowInBand:
                case UltraGridAction.FirstRowInGrid:
                    return MoverFila(Navegables(action == UltraGridAction.FirstRowInGrid ? Rows : filasBanda), 0);
                case UltraGridAction.LastRowInBand:
                case UltraGridAction.LastRowInGrid:
                    {
                        var l = Navegables(action == UltraGridAction.LastRowInGrid ? Rows : filasBanda);
                        return MoverFila(l, l.Count - 1);
                    }
                case UltraGridAction.FirstCellInRow:
                case UltraGridAction.FirstCellInBand:
                // When a row is active, the Band and Grid forms act like FirstCellInRow and
                // LastCellInRow and stay in that row; UltraGrid moves to the first or last row of
                // the band or grid.
                case UltraGridAction.FirstCellInGrid:
                case UltraGridAction.LastCellInRow:
                case UltraGridAction.LastCellInBand:
                case UltraGridAction.LastCellInGrid:
                    {
                        if (r == null) { if (!MoverFila(lista, 0)) return false; r = FilaActivaInterna; }
                        var cols = ColumnasNavegables(r.Band);
                        if (cols.Count == 0) return false;
                        bool primera = action == UltraGridAction.FirstCellInRow || action == UltraGridAction.FirstCellInBand || action == UltraGridAction.FirstCellInGrid;
                        ActiveCell = r.Cells[primera ? cols[0] : cols[cols.Count - 1]];
                        return true;
                    }
                case UltraGridAction.NextCell:
                case UltraGridAction.NextCellByTab:
                case UltraGridAction.NextCellInBand:
                case UltraGridAction.PrevCell:
                case UltraGridAction.PrevCellByTab:
                case UltraGridAction.PrevCellInBand:
                    {
                        bool sig = action == UltraGridAction.NextCell || action == UltraGridAction.NextCellByTab || action == UltraGridAction.NextCellInBand;
                        if (r == null) return MoverFila(lista, 0);
                        var cols = ColumnasNavegables(r.Band);
                        if (cols.Count == 0) return false;
                        int ci = celdaActiva == null ? (sig ? -1 : cols.Count) : cols.IndexOf(celdaActiva.Column);
                        ci += sig ? 1 : -1;
                        if (ci >= cols.Count) { if (i + 1 >= lista.Count) return false; ActiveCell = lista[i + 1].Cells[cols[0]]; return true; }
                        if (ci < 0) { if (i <= 0) return false; ActiveCell = lista[i - 1].Cells[cols[cols.Count - 1]]; return true; }
                        ActiveCell = r.Cells[cols[ci]];
                        return true;
                    }
            }
            return false;
        }
        static List<UltraGridRow> Navegables(RowsCollection rows)
        {
            var l = new List<UltraGridRow>();
            foreach (UltraGridRow x in rows) if (!x.Hidden && !x.IsFilteredOut) l.Add(x);
            return l;
        }
        static List<UltraGridColumn> ColumnasNavegables(UltraGridBand band)
        {
            var l = new List<UltraGridColumn>();
            foreach (UltraGridColumn c in band.Columns) if (!c.Hidden && c.TabStop) l.Add(c);
            l.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
            return l;
        }
        bool MoverFila(List<UltraGridRow> lista, int i)
        {
            if (i < 0 || i >= lista.Count) return false;
            var col = celdaActiva != null ? celdaActiva.Column : null;
            if (col != null && col.Band == lista[i].Band) ActiveCell = lista[i].Cells[col];
            else ActiveRow = lista[i];
            return FilaActivaInterna == lista[i];
        }

        // ---- display ----
        internal override void RefrescarVista()
        {
            if (!IsHandleCreated || programado) return;
            programado = true;
            try { BeginInvoke((MethodInvoker)Reconstruir); } catch (InvalidOperationException) { programado = false; }
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); programado = false; RefrescarVista(); }
        public override void Refresh() { if (IsHandleCreated) Reconstruir(); base.Refresh(); }

        /// <summary>The band-0 row whose child rows the detail view shows.</summary>
        internal UltraGridRow FilaMaestra
        {
            get
            {
                var r = FilaActivaInterna;
                while (r != null && r.ParentRow != null) r = r.ParentRow;
                if (r != null && !r.EsPlantilla) maestra = r;
                if (maestra != null && maestra.Eliminada) maestra = null;
                return maestra;
            }
        }
        UltraGridRow maestra;

        /// <summary>Brings the views in line with the model (band 0 above, the master row's first child band below).</summary>
        public void Reconstruir()
        {
            programado = false;
            if (IsDisposed) return;
            if (vista.EnEdicion || detalle.EnEdicion) { programado = true; return; }   // la reconstruye el fin de la edicion (DesdeVistaFinEdicion)
            var band = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null;
            vista.Reconstruir(band, band == null ? null : Rows, band != null && ConPlantilla(band) && ListaRaiz != null);
            UltraGridBand hija = null;
            // Only the first visible child band of band 0 is shown, and any other child bands get
            // no view at all, unlike UltraGrid, which shows every visible child band under its
            // parent rows.
            if (band != null && DisplayLayout.ViewStyle != ViewStyle.SingleBand)
                foreach (var h in band.Hijas) if (!h.Hidden) { hija = h; break; }
            var m = hija == null ? null : FilaMaestra;
            bool conDetalle = hija != null;
            if (division.Panel2Collapsed == conDetalle)
            {
                division.Panel2Collapsed = !conDetalle;
                if (conDetalle) try { division.SplitterDistance = Math.Max(0, division.Height * 3 / 5); } catch (Exception) { }
            }
            if (conDetalle) detalle.Reconstruir(hija, m == null ? null : m.ChildBands[hija].Rows, m != null && ConPlantilla(hija));
            var textos = new List<string>();
            // Band 0's visible summaries are joined into one right-aligned label below the grid,
            // and child bands show none, unlike UltraGrid, which draws summaries in summary rows
            // aligned with their columns for each band.
            if (band != null && ListaRaiz != null) foreach (SummaryValue s in Rows.SummaryValues) if (!s.SummarySettings.Hidden) textos.Add(s.SummaryText);
            pie.Text = string.Join("    ", textos);
            pie.Visible = textos.Count > 0;
        }
        void SincronizarActual()
        {
            vista.Sincronizar();
            if (!division.Panel2Collapsed)
            {
                if (detalle.Filas != null && FilaMaestra != null && FilaActivaInterna != null && FilaActivaInterna.ParentRow == null && detalle.Filas.ParentRow != FilaActivaInterna) RefrescarVista();
                else detalle.Sincronizar();
            }
        }
        internal DataGridView DgvDe(UltraGridCell c) { return c != null && c.Row.Band != null && c.Row.Band.Padre != null ? detalle.Dgv : vista.Dgv; }
        internal override int IndiceVisible(UltraGridRow r) { return vista.Visibles.IndexOf(r); }
        internal UIElement Elemento(UltraGridCell c)
        {
            var fila = new UIElement(c.Row, Rectangle.Empty) { Parent = ElementoRaiz() };
            return new UIElement(c, Rectangle.Empty) { Parent = fila };
        }
        internal override UIElement ElementoRaiz()
        {
            var raiz = new UIElement(this, ClientRectangle);
            raiz.Hit = p => vista.Elemento(PointToScreen(p), raiz) ?? detalle.Elemento(PointToScreen(p), raiz);
            return raiz;
        }

        // called by the views
        internal void DesdeVistaCeldaActual(UltraGridCell c, VistaBanda v)
        {
            if (c.Row.EsPlantilla && c.Row != FilaActivaInterna && c.Row.Band.Padre != null) { }
            ActiveCell = c;
            if (celdaActiva != c) BeginInvoke((MethodInvoker)SincronizarActual);
            else if (v == vista && !division.Panel2Collapsed && c.Row.ParentRow == null) RefrescarVista();
        }
        internal bool DesdeVistaInicioEdicion(UltraGridCell c)
        {
            if (celdaActiva != c) ActiveCell = c;
            return celdaActiva == c && EntrarEdicion();
        }
        internal void DesdeVistaFinEdicion()
        {
            if (programado) { programado = false; RefrescarVista(); }
            if (CeldaEnEdicion == null) return;
            CeldaEnEdicion = null; TextoEnEdicion = null;
            Evento(GridEventIds.AfterExitEditMode, EventArgs.Empty);
        }
        internal void DesdeVistaTextoEditado(string texto)
        {
            if (CeldaEnEdicion == null) return;
            TextoEnEdicion = texto;
            Evento(GridEventIds.CellChange, new CellEventArgs(CeldaEnEdicion));
        }
        /// <summary>CellChange of a toggled check box; false when a handler wrote the cell's own value, which then stands.</summary>
        internal bool DesdeVistaCasilla(UltraGridCell c, string texto)
        {
            TextoEnEdicion = texto;
            CeldaEnEdicion = c;
            casillaEnCambio = c;
            Evento(GridEventIds.CellChange, new CellEventArgs(c));
            bool escrita = casillaEnCambio != c;
            casillaEnCambio = null;
            if (escrita) TextoEnEdicion = null;
            return !escrita;
        }
        UltraGridCell casillaEnCambio;
        internal override bool CambiarValor(UltraGridCell cell, object value, bool delUsuario)
        {
            if (cell == casillaEnCambio) casillaEnCambio = null;
            return base.CambiarValor(cell, value, delUsuario);
        }
        internal void DesdeVistaValor(UltraGridCell c, object valor)
        {
            bool antes = saliendo;
            saliendo = true;
            try { EscribirDesdeUsuario(c, valor); } finally { saliendo = antes; }
        }
        internal void DesdeVistaSeleccion(List<UltraGridRow> filas, List<UltraGridCell> celdas)
        {
            var l = Seleccion.Rows.lista;
            bool cambioFilas = l.Count != filas.Count;
            l.Clear(); l.AddRange(filas);
            Seleccion.Cells.Clear();
            foreach (var c in celdas) Seleccion.Cells.Add(c);
            Evento(GridEventIds.AfterSelectChange, new AfterSelectChangeEventArgs(cambioFilas ? typeof(UltraGridRow) : typeof(UltraGridCell)));
        }
        internal void DesdeVistaBorrar(UltraGridBand band)
        {
            var permitido = DisplayLayout.Override.AllowDelete == DefaultableBoolean.True || band.Override.AllowDelete == DefaultableBoolean.True;
            if (!permitido) return;
            BeginInvoke((MethodInvoker)(() => DeleteSelectedRows(true)));
        }
        internal void DesdeVistaOrden(UltraGridBand band, UltraGridColumn col)
        {
            var hca = band.Override.HeaderClickAction != HeaderClickAction.Default ? band.Override.HeaderClickAction : DisplayLayout.Override.HeaderClickAction;
            if (hca == HeaderClickAction.Select || hca == HeaderClickAction.Default) return;
            var nuevo = col.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
            foreach (UltraGridColumn c in band.Columns) if (c != col && c.SortIndicator != SortIndicator.Disabled) c.SortIndicator = SortIndicator.None;
            col.SortIndicator = nuevo;
            band.SortedColumns.Clear(); band.SortedColumns.Add(col);
            Evento(GridEventIds.AfterSortChange, EventArgs.Empty);
            Reconstruir();
        }
        internal void DesdeVistaEvento(GridEventIds id, EventArgs e) { Evento(id, e); }
        internal void Teclado(KeyEventArgs e, int tipo) { if (tipo == 0) OnKeyDown(e); else OnKeyUp(e); }
        internal void TecladoPress(KeyPressEventArgs e) { OnKeyPress(e); }
        internal void Raton(MouseEventArgs e, Control origen, int tipo)
        {
            var p = PointToClient(origen.PointToScreen(e.Location));
            var m = new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
            if (tipo == 0) OnMouseDown(m); else if (tipo == 1) OnMouseUp(m); else OnMouseMove(m);
        }
        internal void Otro(int tipo)
        {
            switch (tipo)
            {
                case 0: OnClick(EventArgs.Empty); break;
                case 1: OnDoubleClick(EventArgs.Empty); break;
            }
        }
        public event EventHandler AfterSortChange;
    }

    public class ClickCellEventArgs : EventArgs
    {
        public ClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public delegate void ClickCellEventHandler(object sender, ClickCellEventArgs e);

    public class BeforeExitEditModeEventArgs : CancelEventArgs
    {
        public BeforeExitEditModeEventArgs(bool cancellingEditOperation, bool forceExit) { CancellingEditOperation = cancellingEditOperation; ForceExit = forceExit; }
        public bool CancellingEditOperation { get; private set; }
        public bool ForceExit { get; private set; }
    }
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
}
