// Display part of the UltraGrid stand-in: one DataGridView in virtual mode showing the rows of one band (band 0, or the
// child rows of the master row), with the user's actions handed back to the grid, which raises the grid events.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>DataGridView whose Enter/Tab/Escape go to the grid's KeyDown first; Enter does not move down.</summary>
    internal class RejillaDgv : DataGridView
    {
        public Func<Keys, bool> Tecla;
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Tecla != null && Tecla(keyData)) return true;
            return base.ProcessDialogKey(keyData);
        }
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && Tecla != null && Tecla(e.KeyData)) return true;
            return base.ProcessDataGridViewKey(e);
        }
    }

    internal class VistaBanda
    {
        readonly UltraGrid g;
        public readonly DataGridView Dgv;
        public List<UltraGridRow> Visibles = new List<UltraGridRow>();
        List<UltraGridColumn> cols = new List<UltraGridColumn>();
        string firma;
        bool sincronizando, plantilla;
        UltraGridBand banda;
        public RowsCollection Filas;
        Control editor;

        public VistaBanda(UltraGrid grid)
        {
            g = grid;
            Dgv = new RejillaDgv
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = true,
                AllowUserToResizeRows = false, RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.RowHeaderSelect,
                MultiSelect = true, BackgroundColor = SystemColors.Window, AutoGenerateColumns = false,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
            };
            ((RejillaDgv)Dgv).Tecla = TeclaDialogo;
            Dgv.CellValueNeeded += CellValueNeeded;
            Dgv.CellValuePushed += (s, e) => { var c = Celda(e.RowIndex, e.ColumnIndex); if (c != null) g.DesdeVistaValor(c, e.Value); };
            Dgv.CellFormatting += CellFormatting;
            Dgv.CurrentCellChanged += (s, e) =>
            {
                if (sincronizando || Dgv.CurrentCell == null) return;
                var c = Celda(Dgv.CurrentCell.RowIndex, Dgv.CurrentCell.ColumnIndex);
                if (c != null) g.DesdeVistaCeldaActual(c, this);
            };
            Dgv.CellBeginEdit += (s, e) =>
            {
                var c = Celda(e.RowIndex, e.ColumnIndex);
                if (c == null) { e.Cancel = true; return; }
                if (sincronizando) return;
                if (!g.DesdeVistaInicioEdicion(c)) e.Cancel = true;
            };
            Dgv.CellEndEdit += (s, e) => g.DesdeVistaFinEdicion();
            Dgv.EditingControlShowing += (s, e) =>
            {
                if (editor != null) { editor.TextChanged -= Editor_TextChanged; editor.KeyDown -= Editor_KeyDown; editor.KeyUp -= Editor_KeyUp; editor.KeyPress -= Editor_KeyPress; }
                editor = e.Control;
                editor.TextChanged += Editor_TextChanged;
                editor.KeyDown += Editor_KeyDown; editor.KeyUp += Editor_KeyUp; editor.KeyPress += Editor_KeyPress;
                var tb = e.Control as TextBox;
                var c = g.CeldaEnEdicion;
                // como el combo de la cuadricula real, la celda con lista de valores deja teclear el valor
                if (e.Control is ComboBox) { ((ComboBox)e.Control).DropDownStyle = ComboBoxStyle.DropDown; ((ComboBox)e.Control).SelectAll(); }
                if (tb != null && c != null)
                {
                    tb.CharacterCasing = c.Column.CharacterCasing;
                    tb.MaxLength = c.Column.MaxLength > 0 ? c.Column.MaxLength : 32767;
                }
            };
            Dgv.CurrentCellDirtyStateChanged += (s, e) => { if (Dgv.IsCurrentCellDirty) Casilla(); };
            Dgv.CellContentClick += (s, e) =>
            {
                var c = Celda(e.RowIndex, e.ColumnIndex);
                if (c != null && (c.Column.Style == ColumnStyle.Button || c.Column.Style == ColumnStyle.EditButton))
                    g.DesdeVistaEvento(GridEventIds.ClickCellButton, new CellEventArgs(c));
                Casilla();
            };
            Dgv.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                var c = Celda(e.RowIndex, Math.Max(e.ColumnIndex, 0));
                if (c == null || c.Row.EsPlantilla) return;
                if (e.ColumnIndex >= 0) g.DesdeVistaEvento(GridEventIds.DoubleClickCell, new DoubleClickCellEventArgs(c));
                g.DesdeVistaEvento(GridEventIds.DoubleClickRow, new DoubleClickRowEventArgs(c.Row));
            };
            Dgv.CellClick += (s, e) =>
            {
                var c = Celda(e.RowIndex, e.ColumnIndex);
                if (c == null) return;
                // Un clic en la fila que ya es la actual de esta vista (la primera fila hija) la activa en la rejilla.
                if (g.ActiveRow != c.Row) g.DesdeVistaCeldaActual(c, this);
                g.DesdeVistaEvento(GridEventIds.ClickCell, new ClickCellEventArgs(c));
            };
            Dgv.SelectionChanged += (s, e) =>
            {
                if (sincronizando) return;
                var filas = new List<UltraGridRow>();
                foreach (DataGridViewRow r in Dgv.SelectedRows) if (r.Index >= 0 && r.Index < Visibles.Count) filas.Add(Visibles[r.Index]);
                filas.Sort((a, b) => a.Index.CompareTo(b.Index));
                var celdas = new List<UltraGridCell>();
                foreach (DataGridViewCell dc in Dgv.SelectedCells) { var c = Celda(dc.RowIndex, dc.ColumnIndex); if (c != null) celdas.Add(c); }
                g.DesdeVistaSeleccion(filas, celdas);
            };
            Dgv.UserDeletingRow += (s, e) => { e.Cancel = true; if (banda != null) g.DesdeVistaBorrar(banda); };
            Dgv.DataError += (s, e) => { e.ThrowException = false; };
            Dgv.CellMouseEnter += (s, e) =>
            {
                var c = Celda(e.RowIndex, e.ColumnIndex);
                if (c != null) g.DesdeVistaEvento(GridEventIds.MouseEnterElement, new UIElementEventArgs(g.Elemento(c)));
            };
            // Un clic en el encabezado de una fila con banda hija la expande o la contrae, como su indicador en la rejilla real.
            Dgv.MouseClick += (s, e) =>
            {
                var h = Dgv.HitTest(e.X, e.Y);
                if (banda == null || banda.Hijas.Count == 0 || h.Type != DataGridViewHitTestType.RowHeader || h.RowIndex < 0 || h.RowIndex >= Visibles.Count || Visibles[h.RowIndex].EsPlantilla) return;
                Visibles[h.RowIndex].Expanded = !Visibles[h.RowIndex].Expanded;
            };
            Dgv.ColumnHeaderMouseClick += (s, e) => { if (banda != null && e.ColumnIndex >= 0 && e.ColumnIndex < cols.Count) g.DesdeVistaOrden(banda, cols[e.ColumnIndex]); };
            Dgv.KeyDown += (s, e) => g.Teclado(e, 0);
            Dgv.KeyUp += (s, e) => g.Teclado(e, 1);
            Dgv.KeyPress += (s, e) => g.TecladoPress(e);
            Dgv.Click += (s, e) => g.Otro(0);
            Dgv.DoubleClick += (s, e) => g.Otro(1);
            Dgv.MouseDown += (s, e) => g.Raton(e, Dgv, 0);
            Dgv.MouseUp += (s, e) => g.Raton(e, Dgv, 1);
            Dgv.MouseMove += (s, e) => g.Raton(e, Dgv, 2);
        }

        public bool EnEdicion { get { return Dgv.IsCurrentCellInEditMode; } }

        // keys typed in a cell editor reach the grid's key events, as they do in the grid
        static readonly System.Reflection.MethodInfo teclaDelFormulario = typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            // Con KeyPreview el formulario ve primero la tecla del editor de la celda (F9, F8, ...), como con la rejilla real.
            Form f = g.FindForm();
            if (f != null && f.KeyPreview) { teclaDelFormulario.Invoke(f, new object[] { e }); if (e.Handled) return; }
            g.Teclado(e, 0);
        }
        void Editor_KeyUp(object sender, KeyEventArgs e) { g.Teclado(e, 1); }
        void Editor_KeyPress(object sender, KeyPressEventArgs e) { g.TecladoPress(e); }
        bool enTecla;
        bool TeclaDialogo(Keys k)
        {
            var codigo = k & Keys.KeyCode;
            if (enTecla || (codigo != Keys.Enter && codigo != Keys.Tab && codigo != Keys.Escape)) return false;
            if (codigo != Keys.Enter && !Dgv.IsCurrentCellInEditMode) return false;   // then the key reaches KeyDown normally
            enTecla = true;
            try
            {
                var e = new KeyEventArgs(k);
                g.Teclado(e, 0);
                if (e.Handled || e.SuppressKeyPress) return true;
                if (codigo == Keys.Enter)
                {
                    if (Dgv.IsCurrentCellInEditMode) Dgv.EndEdit();
                    return true;
                }
                return false;
            }
            finally { enTecla = false; }
        }

        /// <summary>Hands a toggled check box cell to the grid (CellChange, then the value). Mono's DataGridView raises no
        /// CurrentCellDirtyStateChanged for it: a click or Space only gives CellContentClick, with the new state in
        /// EditedFormattedValue. Whichever comes first delivers it; the commit makes the other find nothing new.</summary>
        void Casilla()
        {
            if (sincronizando || !(Dgv.CurrentCell is DataGridViewCheckBoxCell) || !Dgv.IsCurrentCellInEditMode) return;
            var c = Celda(Dgv.CurrentCell.RowIndex, Dgv.CurrentCell.ColumnIndex);
            var texto = Convert.ToString(Dgv.CurrentCell.EditedFormattedValue);
            if (c == null || texto == Convert.ToString(Dgv.CurrentCell.FormattedValue)) return;
            // a handler that wrote the cell's own value keeps it: the edit takes that value
            if (!g.DesdeVistaCasilla(c, texto)) ((DataGridViewCheckBoxCell)Dgv.CurrentCell).EditingCellFormattedValue = Dgv.CurrentCell.FormattedValue;
            Dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        void Editor_TextChanged(object sender, EventArgs e)
        {
            if (sincronizando) return;
            g.DesdeVistaTextoEditado(((Control)sender).Text);
        }

        public void EmpezarEdicion()
        {
            if (Dgv.IsHandleCreated && Dgv.CurrentCell != null && !Dgv.IsCurrentCellInEditMode)
            {
                sincronizando = true;
                try { Dgv.BeginEdit(true); } finally { sincronizando = false; }
            }
        }

        public UltraGridCell Celda(int fila, int col)
        {
            if (col < 0 || col >= cols.Count || Filas == null) return null;
            if (plantilla && fila == Visibles.Count) return Filas.TemplateAddRow.Cells[cols[col]];
            if (fila < 0 || fila >= Visibles.Count) return null;
            return Visibles[fila].Cells[cols[col]];
        }

        /// <summary>Brings the DataGridView in line with the rows of a band.</summary>
        public void Reconstruir(UltraGridBand band, RowsCollection filas, bool conPlantilla)
        {
            sincronizando = true;
            try
            {
                var L = g.DisplayLayout;
                banda = band; Filas = filas;
                var nuevas = new List<UltraGridColumn>();
                if (band != null && !band.Hidden) foreach (UltraGridColumn c in band.Columns) if (!c.Hidden) nuevas.Add(c);
                nuevas.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
                var f = string.Join("|", nuevas.ConvertAll(c => c.Key + ":" + c.Header.Caption + ":" + c.Width + ":" + c.Style + ":" + (c.DataType == typeof(bool)) + ":" + (c.ValueList != null)));
                f += L.AutoFitStyle + ":" + (band != null && band.ColHeadersVisible);
                var cca = band != null && band.Override.CellClickAction != CellClickAction.Default ? band.Override.CellClickAction : L.Override.CellClickAction;
                Dgv.SelectionMode = cca == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
                var sel = band != null && band.Override.RowSelectors != DefaultableBoolean.Default ? band.Override.RowSelectors : L.Override.RowSelectors;
                Dgv.RowHeadersVisible = sel != DefaultableBoolean.False;
                var upd = band != null && band.Override.AllowUpdate != DefaultableBoolean.Default ? band.Override.AllowUpdate : L.Override.AllowUpdate;
                Dgv.ReadOnly = upd == DefaultableBoolean.False;
                // Any MaxSelectedRows other than 1 turns on unlimited multiple selection here;
                // UltraGrid instead caps the number of selected rows at that limit.
                var max = band != null && band.Override.MaxSelectedRows > 0 ? band.Override.MaxSelectedRows : L.Override.MaxSelectedRows;
                Dgv.MultiSelect = max != 1;
                if (f != firma)
                {
                    firma = f;
                    Dgv.RowCount = 0;
                    Dgv.Columns.Clear();
                    foreach (var c in nuevas)
                    {
                        DataGridViewColumn dc;
                        if (c.Style == ColumnStyle.Button) dc = new DataGridViewButtonColumn();
                        else if (c.ValueList != null && c.Style != ColumnStyle.CheckBox) dc = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton, FlatStyle = FlatStyle.Flat };
                        else if (c.DataType == typeof(bool) || c.DataType == typeof(bool?) || c.Style == ColumnStyle.CheckBox) dc = new DataGridViewCheckBoxColumn();
                        else dc = new DataGridViewTextBoxColumn();
                        dc.Name = c.Key; dc.HeaderText = c.Header.Caption ?? c.Key; dc.Width = Math.Max(c.Width, 5); dc.Tag = c;
                        dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                        if (L.AutoFitStyle == AutoFitStyle.ResizeAllColumns) { dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; dc.FillWeight = Math.Max(c.Width, 10); }
                        Dgv.Columns.Add(dc);
                    }
                    Dgv.ColumnHeadersVisible = band == null || band.ColHeadersVisible;
                }
                cols = nuevas;
                for (int i = 0; i < cols.Count && i < Dgv.Columns.Count; i++)
                {
                    var cb = Dgv.Columns[i] as DataGridViewComboBoxColumn;
                    if (cb != null && cols[i].ValueList != null)
                    {
                        cb.Items.Clear();
                        foreach (var kv in cols[i].ValueList.GetItems()) if (kv.Value != null && !cb.Items.Contains(kv.Value)) cb.Items.Add(kv.Value);
                    }
                    Dgv.Columns[i].ReadOnly = cols[i].CellActivation != Activation.AllowEdit;
                }
                Visibles = new List<UltraGridRow>();
                if (filas != null) foreach (UltraGridRow r in filas) if (!r.Hidden && !r.IsFilteredOut) Visibles.Add(r);
                Ordenar();
                plantilla = conPlantilla && filas != null;
                Dgv.RowCount = Visibles.Count + (plantilla ? 1 : 0);
                Dgv.ClearSelection();
                foreach (UltraGridRow r in g.Selected.Rows) { int i = Visibles.IndexOf(r); if (i >= 0) Dgv.Rows[i].Selected = true; }
                Sincronizar();
                Dgv.Invalidate();
            }
            finally { sincronizando = false; }
        }

        void Ordenar()
        {
            // Only the first entry of SortedColumns orders the rows in this stub, while UltraGrid
            // sorts by every column in SortedColumns in turn. Ties keep their original order,
            // because each row carries its old index as the second key.
            if (banda == null || banda.SortedColumns.Count == 0) return;
            var col = banda.SortedColumns[0];
            if (col.Band != banda || (col.SortIndicator != SortIndicator.Ascending && col.SortIndicator != SortIndicator.Descending)) return;
            int signo = col.SortIndicator == SortIndicator.Descending ? -1 : 1;
            var orden = new List<KeyValuePair<UltraGridRow, int>>();
            for (int i = 0; i < Visibles.Count; i++) orden.Add(new KeyValuePair<UltraGridRow, int>(Visibles[i], i));
            orden.Sort((a, b) =>
            {
                int r = Comparar(a.Key.Cells[col].Value, b.Key.Cells[col].Value);
                return r != 0 ? signo * r : a.Value.CompareTo(b.Value);
            });
            Visibles = orden.ConvertAll(x => x.Key);
            for (int i = 0; i < Dgv.Columns.Count && i < cols.Count; i++)
                Dgv.Columns[i].HeaderCell.SortGlyphDirection = cols[i] == col ? (signo > 0 ? SortOrder.Ascending : SortOrder.Descending) : SortOrder.None;
        }
        static int Comparar(object a, object b)
        {
            bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
            if (na || nb) return na == nb ? 0 : (na ? -1 : 1);
            var ca = a as IComparable;
            if (ca != null && a.GetType() == b.GetType()) return ca.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>Puts the DataGridView's current cell on the grid's active cell/row when they are in this view.</summary>
        public void Sincronizar()
        {
            if (!Dgv.IsHandleCreated || Dgv.RowCount != Visibles.Count + (plantilla ? 1 : 0)) return;
            var r = g.ActiveRow;
            while (r != null && r.Band != banda) r = r.ParentRow;
            if (r == null) return;
            int fi = r.EsPlantilla && plantilla ? Visibles.Count : Visibles.IndexOf(r);
            if (fi < 0 || Dgv.Columns.Count == 0) return;
            var ac = g.ActiveCell;
            int ci = ac != null ? cols.IndexOf(ac.Column) : -1;
            if (ci < 0) ci = Dgv.CurrentCell != null ? Dgv.CurrentCell.ColumnIndex : 0;
            if (ci >= Dgv.Columns.Count) ci = 0;
            if (Dgv.CurrentCell != null && Dgv.CurrentCell.RowIndex == fi && Dgv.CurrentCell.ColumnIndex == ci) return;
            bool antes = sincronizando;
            sincronizando = true;
            try { Dgv.CurrentCell = Dgv.Rows[fi].Cells[ci]; } catch (InvalidOperationException) { } finally { sincronizando = antes; }
        }

        void CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var c = Celda(e.RowIndex, e.ColumnIndex);
            if (c == null || c.Row.Eliminada) return;
            try
            {
                if (Dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    var v = c.Value;
                    e.Value = v is bool ? v : (v == null || v is DBNull ? (object)false : Convert.ToBoolean(v));
                }
                else if (Dgv.Columns[e.ColumnIndex] is DataGridViewButtonColumn) e.Value = c.Text.Length > 0 ? c.Text : "...";
                else e.Value = c.Row.EsPlantilla && c.Value == null ? "" : c.Text;
            }
            catch (Exception) { e.Value = null; }
        }

        void CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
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
            // The text alignment comes only from the column's CellAppearance. The colours above
            // fall back from the cell to the row to the column, but alignment does not. In
            // UltraGrid, a TextHAlign set on the cell's or the row's own appearance also applies.
            var h = c.Column.CellAppearance.TextHAlign;
            if (h == HAlign.Right) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            else if (h == HAlign.Center) e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        public UIElement Elemento(Point pantalla, UIElement raiz)
        {
            if (!Dgv.Visible) return null;
            var pv = Dgv.PointToClient(pantalla);
            if (!Dgv.ClientRectangle.Contains(pv)) return null;
            var h = Dgv.HitTest(pv.X, pv.Y);
            var c = Celda(h.RowIndex, h.ColumnIndex);
            if (c == null && h.RowIndex >= 0 && h.RowIndex < Visibles.Count) return new UIElement(Visibles[h.RowIndex], Rectangle.Empty) { Parent = raiz };
            return c == null ? null : g.Elemento(c);
        }
    }
}
