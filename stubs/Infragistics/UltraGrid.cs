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
        readonly DataGridView vista;
        readonly Label pie;
        List<UltraGridRow> visibles = new List<UltraGridRow>();
        List<UltraGridColumn> columnasVista = new List<UltraGridColumn>();
        string firmaColumnas;
        bool sincronizando, programado;
        UltraGridCell celdaActiva;

        public UltraGrid()
        {
            vista = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = true,
                AllowUserToResizeRows = false, RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.CellSelect,
                MultiSelect = true, BackgroundColor = SystemColors.Window, AutoGenerateColumns = false,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
            };
            pie = new Label { Dock = DockStyle.Bottom, Height = 18, Visible = false, TextAlign = ContentAlignment.MiddleRight };
            Controls.Add(vista);
            Controls.Add(pie);
            EventManager = new GridEventManager();
            vista.CellValueNeeded += Vista_CellValueNeeded;
            vista.CellValuePushed += Vista_CellValuePushed;
            vista.CellFormatting += Vista_CellFormatting;
            vista.CurrentCellChanged += Vista_CurrentCellChanged;
            vista.CellBeginEdit += Vista_CellBeginEdit;
            vista.CellEndEdit += Vista_CellEndEdit;
            vista.EditingControlShowing += Vista_EditingControlShowing;
            vista.CurrentCellDirtyStateChanged += Vista_CurrentCellDirtyStateChanged;
            vista.CellContentClick += Vista_CellContentClick;
            vista.CellDoubleClick += Vista_CellDoubleClick;
            vista.CellClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) Evento(GridEventIds.ClickCell, new ClickCellEventArgs(Celda(e.RowIndex, e.ColumnIndex))); };
            vista.SelectionChanged += Vista_SelectionChanged;
            vista.UserDeletingRow += Vista_UserDeletingRow;
            vista.DataError += (s, e) => { e.ThrowException = false; };
            vista.CellMouseEnter += Vista_CellMouseEnter;
            vista.ColumnWidthChanged += (s, e) => { var c = e.Column.Tag as UltraGridColumn; if (c != null && !sincronizando) c.Width = e.Column.Width; };
            vista.KeyDown += (s, e) => OnKeyDown(e);
            vista.KeyUp += (s, e) => OnKeyUp(e);
            vista.KeyPress += (s, e) => OnKeyPress(e);
            vista.Click += (s, e) => OnClick(e);
            vista.DoubleClick += (s, e) => OnDoubleClick(e);
            vista.MouseUp += (s, e) => OnMouseUp(e);
            vista.MouseDown += (s, e) => OnMouseDown(e);
            vista.MouseMove += (s, e) => OnMouseMove(e);
            vista.Enter += (s, e) => OnEnter(e);
            vista.Leave += (s, e) => OnLeave(e);
        }

        public GridEventManager EventManager { get; private set; }
        public Selected Selected { get { return Seleccion; } }
        public UpdateMode UpdateMode { get; set; } = UpdateMode.OnRowChangeOrLostFocus;
        public UIElementBorderStyle BorderStyle2 { get; set; }
        public string Caption { get { return Text; } set { Text = value; } }
        public Infragistics.Win.UltraWinGrid.RowScrollRegion ActiveRowScrollRegion { get; } = new RowScrollRegion(0);
        public Infragistics.Win.UltraWinGrid.ColScrollRegion ActiveColScrollRegion { get; } = new ColScrollRegion(0);
        public DataGridView VistaInterna { get { return vista; } }
        public new bool Focus() { return vista.Focus(); }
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
        public event EventHandler AfterSortChange, AfterColPosChanged, AfterRowFilterChanged;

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
                }
            }
            finally { EventManager.Salir(id); }
        }

        // ---- active row / cell ----
        public UltraGridRow ActiveRow { get { return FilaActivaInterna; } set { ActiveRowBase = value; } }
        internal override UltraGridRow ActiveRowBase
        {
            get { return FilaActivaInterna; }
            set
            {
                if (value == FilaActivaInterna) return;
                if (value != null && value.EsPlantilla) { AgregarFila(value.Band); return; }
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

        public UltraGridCell ActiveCell
        {
            get { return celdaActiva; }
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

        internal override int IndiceVisible(UltraGridRow r) { return visibles.IndexOf(r); }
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
            if (vista.IsHandleCreated && vista.CurrentCell != null && !vista.IsCurrentCellInEditMode)
            {
                sincronizando = true;
                try { vista.BeginEdit(true); } finally { sincronizando = false; }
            }
            Evento(GridEventIds.AfterEnterEditMode, EventArgs.Empty);
            return true;
        }

        /// <summary>Leaves edit mode; with commit the edited text becomes the cell's value.</summary>
        bool SalirEdicion(bool commit)
        {
            if (CeldaEnEdicion == null) return true;
            var be = new BeforeExitEditModeEventArgs(!commit, false);
            Evento(GridEventIds.BeforeExitEditMode, be);
            if (be.Cancel) return false;
            var c = CeldaEnEdicion;
            var texto = TextoEnEdicion;
            if (vista.IsCurrentCellInEditMode)
            {
                if (commit) { vista.EndEdit(); }
                else vista.CancelEdit();
                if (vista.IsCurrentCellInEditMode) vista.EndEdit(DataGridViewDataErrorContexts.Commit);
            }
            else if (commit && texto != null) EscribirDesdeUsuario(c, texto);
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
                case UltraGridAction.ToggleDropdown: return false;
            }
            // navigation
            var filasBanda = r != null ? r.ParentCollection : Rows;
            var lista = Navegables(filasBanda);
            int i = r == null ? -1 : lista.IndexOf(r);
            switch (action)
            {
                case UltraGridAction.NextRow:
                case UltraGridAction.NextRowInBand:
                case UltraGridAction.BelowRow:
                case UltraGridAction.BelowCell:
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

        /// <summary>Brings the DataGridView in line with the model (columns, visible rows, current cell, summaries).</summary>
        public void Reconstruir()
        {
            programado = false;
            if (IsDisposed) return;
            if (vista.IsCurrentCellInEditMode) { programado = true; BeginInvoke((MethodInvoker)Reconstruir); return; }
            sincronizando = true;
            try
            {
                var band = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null;
                var cols = new List<UltraGridColumn>();
                if (band != null && !band.Hidden) foreach (UltraGridColumn c in band.Columns) if (!c.Hidden) cols.Add(c);
                cols.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
                var firma = string.Join("|", cols.ConvertAll(c => c.Key + ":" + c.Header.Caption + ":" + c.Width + ":" + c.Style + ":" + (c.DataType == typeof(bool))));
                firma += DisplayLayout.AutoFitStyle + ":" + (band != null && band.ColHeadersVisible);
                vista.RowCount = 0;
                if (firma != firmaColumnas)
                {
                    firmaColumnas = firma;
                    vista.Columns.Clear();
                    foreach (var c in cols)
                    {
                        DataGridViewColumn dc;
                        if (c.Style == ColumnStyle.Button) dc = new DataGridViewButtonColumn();
                        else if (c.DataType == typeof(bool) || c.DataType == typeof(bool?) || c.Style == ColumnStyle.CheckBox) dc = new DataGridViewCheckBoxColumn();
                        else dc = new DataGridViewTextBoxColumn();
                        dc.Name = c.Key; dc.HeaderText = c.Header.Caption ?? c.Key; dc.Width = Math.Max(c.Width, 5); dc.Tag = c;
                        dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                        if (DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns) dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        vista.Columns.Add(dc);
                    }
                    vista.ColumnHeadersVisible = band == null || band.ColHeadersVisible;
                }
                columnasVista = cols;
                visibles = new List<UltraGridRow>();
                foreach (UltraGridRow r in Rows) if (!r.Hidden && !r.IsFilteredOut) visibles.Add(r);
                vista.RowCount = visibles.Count;
                vista.ClearSelection();
                foreach (var r in Seleccion.Rows.lista) { int i = visibles.IndexOf(r); if (i >= 0) vista.Rows[i].Selected = true; }
                SincronizarActual();
                var textos = new List<string>();
                if (band != null) foreach (SummaryValue s in Rows.SummaryValues) if (!s.SummarySettings.Hidden) textos.Add(s.SummaryText);
                pie.Text = string.Join("    ", textos);
                pie.Visible = textos.Count > 0;
                vista.Invalidate();
            }
            finally { sincronizando = false; }
        }

        void SincronizarActual()
        {
            if (!vista.IsHandleCreated || vista.RowCount != visibles.Count) return;
            var r = FilaActivaInterna;
            int fi = r == null ? -1 : visibles.IndexOf(r);
            if (fi < 0 || vista.Columns.Count == 0) return;
            int ci = celdaActiva != null ? columnasVista.IndexOf(celdaActiva.Column) : -1;
            if (ci < 0) ci = vista.CurrentCell != null ? vista.CurrentCell.ColumnIndex : 0;
            if (ci >= vista.Columns.Count) ci = 0;
            if (vista.CurrentCell != null && vista.CurrentCell.RowIndex == fi && vista.CurrentCell.ColumnIndex == ci) return;
            bool antes = sincronizando;
            sincronizando = true;
            try { vista.CurrentCell = vista.Rows[fi].Cells[ci]; } catch (InvalidOperationException) { } finally { sincronizando = antes; }
        }

        UltraGridCell Celda(int fila, int col)
        {
            if (fila < 0 || fila >= visibles.Count || col < 0 || col >= columnasVista.Count) return null;
            return visibles[fila].Cells[columnasVista[col]];
        }

        void Vista_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var c = Celda(e.RowIndex, e.ColumnIndex);
            if (c == null || c.Row.Eliminada) return;
            try
            {
                if (vista.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    var v = c.Value;
                    e.Value = v is bool ? v : (v == null || v is DBNull ? (object)false : Convert.ToBoolean(v));
                }
                else if (vista.Columns[e.ColumnIndex] is DataGridViewButtonColumn) e.Value = c.Text.Length > 0 ? c.Text : "...";
                else e.Value = c.Text;
            }
            catch (Exception) { e.Value = null; }
        }

        void Vista_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var c = Celda(e.RowIndex, e.ColumnIndex);
            if (c == null) return;
            EscribirDesdeUsuario(c, e.Value);
        }

        void Vista_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var c = Celda(e.RowIndex, e.ColumnIndex);
            if (c == null) return;
            Color fondo = !c.Appearance.BackColor.IsEmpty ? c.Appearance.BackColor
                        : !c.Row.CellAppearance.BackColor.IsEmpty ? c.Row.CellAppearance.BackColor
                        : !c.Row.Appearance.BackColor.IsEmpty ? c.Row.Appearance.BackColor
                        : c.Column.CellAppearance.BackColor;
            Color letra = !c.Appearance.ForeColor.IsEmpty ? c.Appearance.ForeColor
                        : !c.Row.CellAppearance.ForeColor.IsEmpty ? c.Row.CellAppearance.ForeColor
                        : !c.Row.Appearance.ForeColor.IsEmpty ? c.Row.Appearance.ForeColor
                        : c.Column.CellAppearance.ForeColor;
            if (!fondo.IsEmpty) e.CellStyle.BackColor = fondo;
            if (!letra.IsEmpty) e.CellStyle.ForeColor = letra;
            var h = c.Column.CellAppearance.TextHAlign;
            if (h == HAlign.Right) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            else if (h == HAlign.Center) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        void Vista_CurrentCellChanged(object sender, EventArgs e)
        {
            if (sincronizando || vista.CurrentCell == null) return;
            var c = Celda(vista.CurrentCell.RowIndex, vista.CurrentCell.ColumnIndex);
            if (c == null) return;
            ActiveCell = c;
            if (celdaActiva != c) BeginInvoke((MethodInvoker)SincronizarActual);
        }

        void Vista_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var c = Celda(e.RowIndex, e.ColumnIndex);
            if (c == null) { e.Cancel = true; return; }
            if (sincronizando) return;
            if (celdaActiva != c) ActiveCell = c;
            if (celdaActiva != c || !EntrarEdicion()) e.Cancel = true;
        }

        void Vista_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (CeldaEnEdicion == null) return;
            CeldaEnEdicion = null; TextoEnEdicion = null;
            Evento(GridEventIds.AfterExitEditMode, EventArgs.Empty);
        }

        Control editorActual;
        void Vista_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (editorActual != null) editorActual.TextChanged -= Editor_TextChanged;
            editorActual = e.Control;
            editorActual.TextChanged += Editor_TextChanged;
            var tb = e.Control as TextBox;
            if (tb != null && CeldaEnEdicion != null)
            {
                tb.CharacterCasing = CeldaEnEdicion.Column.CharacterCasing;
                tb.MaxLength = CeldaEnEdicion.Column.MaxLength > 0 ? CeldaEnEdicion.Column.MaxLength : 32767;
            }
        }
        void Editor_TextChanged(object sender, EventArgs e)
        {
            if (CeldaEnEdicion == null || sincronizando) return;
            TextoEnEdicion = ((Control)sender).Text;
            Evento(GridEventIds.CellChange, new CellEventArgs(CeldaEnEdicion));
        }

        void Vista_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (sincronizando || !(vista.CurrentCell is DataGridViewCheckBoxCell) || !vista.IsCurrentCellDirty) return;
            var c = CeldaEnEdicion ?? celdaActiva;
            if (c == null) return;
            var nuevo = vista.CurrentCell.EditedFormattedValue;
            TextoEnEdicion = Convert.ToString(nuevo);
            CeldaEnEdicion = c;
            Evento(GridEventIds.CellChange, new CellEventArgs(c));
            vista.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        void Vista_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var c = Celda(e.RowIndex, e.ColumnIndex);
            if (c == null) return;
            if (c.Column.Style == ColumnStyle.Button || c.Column.Style == ColumnStyle.EditButton)
                Evento(GridEventIds.ClickCellButton, new CellEventArgs(c));
        }

        void Vista_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var c = Celda(e.RowIndex, Math.Max(e.ColumnIndex, 0));
            if (c == null) return;
            if (e.ColumnIndex >= 0) Evento(GridEventIds.DoubleClickCell, new DoubleClickCellEventArgs(c));
            Evento(GridEventIds.DoubleClickRow, new DoubleClickRowEventArgs(c.Row));
        }

        void Vista_SelectionChanged(object sender, EventArgs e)
        {
            if (sincronizando) return;
            var l = Seleccion.Rows.lista;
            var antes = new List<UltraGridRow>(l);
            l.Clear();
            foreach (DataGridViewRow r in vista.SelectedRows) if (r.Index >= 0 && r.Index < visibles.Count) l.Add(visibles[r.Index]);
            l.Sort((a, b) => a.Index.CompareTo(b.Index));
            Seleccion.Cells.Clear();
            foreach (DataGridViewCell dc in vista.SelectedCells) { var c = Celda(dc.RowIndex, dc.ColumnIndex); if (c != null) Seleccion.Cells.Add(c); }
            Evento(GridEventIds.AfterSelectChange, new AfterSelectChangeEventArgs(antes.Count != l.Count ? typeof(UltraGridRow) : typeof(UltraGridCell)));
        }

        void Vista_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = true;
            var permitido = DisplayLayout.Override.AllowDelete == DefaultableBoolean.True || DisplayLayout.Bands[0].Override.AllowDelete == DefaultableBoolean.True;
            if (!permitido) return;
            BeginInvoke((MethodInvoker)(() => DeleteSelectedRows(true)));
        }

        void Vista_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            var c = Celda(e.RowIndex, e.ColumnIndex);
            if (c == null) return;
            Evento(GridEventIds.MouseEnterElement, new UIElementEventArgs(Elemento(c)));
        }
        UIElement Elemento(UltraGridCell c)
        {
            var fila = new UIElement(c.Row, Rectangle.Empty) { Parent = ElementoRaiz() };
            return new UIElement(c, Rectangle.Empty) { Parent = fila };
        }
        internal override UIElement ElementoRaiz()
        {
            var raiz = new UIElement(this, ClientRectangle);
            raiz.Hit = p =>
            {
                var pv = vista.PointToClient(PointToScreen(p));
                var h = vista.HitTest(pv.X, pv.Y);
                var c = Celda(h.RowIndex, h.ColumnIndex);
                if (c == null && h.RowIndex >= 0 && h.RowIndex < visibles.Count) return new UIElement(visibles[h.RowIndex], Rectangle.Empty) { Parent = raiz };
                return c == null ? null : Elemento(c);
            };
            return raiz;
        }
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
