// Stand-in for Infragistics.Win.UltraWinGrid.UltraCombo and UltraDropDown: bound lists (the grid binding core) with
// ValueMember/DisplayMember shown in a plain ComboBox; usable as a grid column's value list. Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum CheckStateMember { Default }
    public enum EditorWithComboValueSource { Default, SelectedItem, CheckedItems }
    public enum CheckBoxStyle { None, CheckBox, TriStateCheckBox, RadioButton }
    public enum ItemCheckArea { CheckBox, Item }
    /// <summary>
    /// UltraCombo in this stub never reads these settings, so no check boxes appear in the list and
    /// Value stays a single value; in Infragistics a CheckBoxStyle of CheckBox adds check boxes to
    /// the list, and EditorValueSource CheckedItems makes Value the values of the checked items.
    /// </summary>
    public class CheckedListSettings
    {
        public string CheckStateMember { get; set; }
        public EditorWithComboValueSource EditorValueSource { get; set; }
        public ItemCheckArea ItemCheckArea { get; set; }
        public string ListSeparator { get; set; }
        public CheckBoxStyle CheckBoxStyle { get; set; }
    }
    public enum AutoCompleteMode2 { Default }

    /// <summary>Lookup by ValueMember/DisplayMember over a bound grid's rows.</summary>
    public abstract class UltraDropDownBase : UltraGridBase, IValueList
    {
        string valueMember = "", displayMember = "";
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; Miembros(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; Miembros(); } }
        internal virtual void Miembros() { }
        internal UltraGridColumn ColumnaValor
        {
            get
            {
                var b = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null;
                if (b == null || b.Columns.Count == 0) return null;
                if (valueMember.Length > 0 && b.Columns.Exists(valueMember)) return b.Columns[valueMember];
                return b.Columns[0];
            }
        }
        internal UltraGridColumn ColumnaTexto
        {
            get
            {
                var b = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0] : null;
                if (b == null || b.Columns.Count == 0) return null;
                if (displayMember.Length > 0 && b.Columns.Exists(displayMember)) return b.Columns[displayMember];
                return ColumnaValor;
            }
        }
        internal UltraGridRow FilaPorValor(object v)
        {
            var c = ColumnaValor;
            if (c == null || v == null || v is DBNull) return null;
            foreach (UltraGridRow r in Rows) if (Valores.Iguales(r.Cells[c].Value, v)) return r;
            return null;
        }
        internal UltraGridRow FilaPorTexto(string t)
        {
            var c = ColumnaTexto;
            if (c == null || string.IsNullOrEmpty(t)) return null;
            foreach (UltraGridRow r in Rows) if (string.Equals(r.Cells[c].Text, t, StringComparison.CurrentCulture)) return r;
            foreach (UltraGridRow r in Rows) if (string.Equals(r.Cells[c].Text.Trim(), t.Trim(), StringComparison.CurrentCultureIgnoreCase)) return r;
            return null;
        }
        internal string TextoDe(UltraGridRow r) { var c = ColumnaTexto; return r == null || c == null ? "" : r.Cells[c].Text; }
        internal object ValorDe(UltraGridRow r) { var c = ColumnaValor; return r == null || c == null ? null : r.Cells[c].Value; }

        string IValueList.GetText(object dataValue) { var r = FilaPorValor(dataValue); return r == null ? null : TextoDe(r); }
        object IValueList.GetValue(string text, out bool found) { var r = FilaPorTexto(text); found = r != null; return r == null ? null : ValorDe(r); }
        IList<KeyValuePair<object, string>> IValueList.GetItems()
        {
            var l = new List<KeyValuePair<object, string>>();
            foreach (UltraGridRow r in Rows) if (!r.Hidden && !r.IsFilteredOut) l.Add(new KeyValuePair<object, string>(ValorDe(r), TextoDe(r)));
            return l;
        }
        /// <summary>
        /// PreferredDropDownSize, DropDownWidth and MaxDropDownItems are only stored here, and the
        /// inner ComboBox keeps its own list size, whereas Infragistics sizes the drop-down from
        /// them.
        /// </summary>
        public Size PreferredDropDownSize { get; set; }
        public int DropDownWidth { get; set; }
        public int MaxDropDownItems { get; set; } = 8;
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public class UltraCombo : UltraDropDownBase
    {
        readonly ComboBox caja;
        UltraGridRow seleccionada;
        object valorLibre;
        bool interno;

        public UltraCombo()
        {
            caja = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false };
            Controls.Add(caja);
            Size = new Size(120, 21);
            EventManager = new ComboEventManager();
            caja.SelectedIndexChanged += Caja_SelectedIndexChanged;
            caja.TextChanged += Caja_TextChanged;
            caja.DropDown += (s, e) => { if (EventManager.IsEnabled(ComboEventIds.BeforeDropDown)) BeforeDropDown?.Invoke(this, new CancelEventArgs()); if (EventManager.IsEnabled(ComboEventIds.AfterDropDown)) AfterDropDown?.Invoke(this, EventArgs.Empty); };
            caja.DropDownClosed += (s, e) => { if (EventManager.IsEnabled(ComboEventIds.AfterCloseUp)) AfterCloseUp?.Invoke(this, EventArgs.Empty); };
            caja.KeyDown += (s, e) => OnKeyDown(e);
            caja.KeyUp += (s, e) => OnKeyUp(e);
            caja.KeyPress += (s, e) => OnKeyPress(e);
            caja.Click += (s, e) => OnClick(e);
            caja.Validating += (s, e) => OnValidating(e);
        }
        public ComboEventManager EventManager { get; private set; }
        public ComboBox CajaInterna { get { return caja; } }
        public event EventHandler ValueChanged, AfterCloseUp, AfterDropDown;
        public event CancelEventHandler BeforeDropDown;
        public event RowSelectedEventHandler RowSelected;

        internal override bool Activo(GridEventIds id)
        {
            if (id == GridEventIds.InitializeLayout) return EventManager.IsEnabled(ComboEventIds.InitializeLayout);
            if (id == GridEventIds.InitializeRow) return EventManager.IsEnabled(ComboEventIds.InitializeRow);
            return EventManager.AllEventsEnabled;
        }
        internal override void Evento(GridEventIds id, EventArgs e) { }

        public UltraComboStyle DropDownStyle
        {
            get { return caja.DropDownStyle == ComboBoxStyle.DropDownList ? UltraComboStyle.DropDownList : UltraComboStyle.DropDown; }
            set { caja.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public CheckedListSettings CheckedListSettings { get; } = new CheckedListSettings();
        public bool AutoEdit { get; set; } = true;
        public int MaxLength { get { return caja.MaxLength; } set { caja.MaxLength = value; } }
        /// <summary>
        /// CharacterCasing, NullText, ReadOnly and LimitToList are stored but never passed to the
        /// inner ComboBox. Typed text keeps its case, a null value shows no NullText, the text
        /// stays editable, and text not in the list is kept. In Infragistics these settings change
        /// the case, show the null text, block editing and reject values outside the list.
        /// </summary>
        public CharacterCasing CharacterCasing { get; set; }
        public string NullText { get; set; }
        public bool ReadOnly { get; set; }
        public bool LimitToList { get; set; }
        public bool AlwaysInEditMode { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool FlatMode { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        /// <summary>
        /// Buttons added to this collection are never drawn and cannot be clicked, unlike
        /// Infragistics, which shows them at the right edge of the editor.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.EditorButtonsCollection ButtonsRight { get; } = new Infragistics.Win.UltraWinEditors.EditorButtonsCollection();
        public bool IsDroppedDown { get { return caja.DroppedDown; } }
        public bool DroppedDown { get { return caja.DroppedDown; } set { if (caja.IsHandleCreated) caja.DroppedDown = value; } }
        public void SelectAll() { caja.SelectAll(); }
        public string SelectedText { get { return caja.SelectedText; } set { caja.SelectedText = value; } }
        public int SelectionStart { get { return caja.SelectionStart; } set { caja.SelectionStart = value; } }
        public int SelectionLength { get { return caja.SelectionLength; } set { caja.SelectionLength = value; } }
        public int SelStart { get { return caja.SelectionStart; } set { caja.SelectionStart = value; } }
        public int SelLength { get { return caja.SelectionLength; } set { caja.SelectionLength = value; } }
        public new bool Focus() { return caja.Focus(); }
        public bool IsItemInList() { return seleccionada != null; }
        public bool IsItemInList(string text) { return FilaPorTexto(text) != null; }

        public UltraGridRow SelectedRow { get { return seleccionada; } set { Elegir(value, true); } }
        public UltraGridRow ActiveRow { get { return seleccionada; } set { Elegir(value, true); } }
        internal override UltraGridRow ActiveRowBase { get { return seleccionada; } set { Elegir(value, true); } }

        /// <summary>The ValueMember of the selected row; the typed text when no row matches.</summary>
        public object Value
        {
            get
            {
                if (seleccionada != null && !seleccionada.Eliminada) return ValorDe(seleccionada);
                if (valorLibre != null) return valorLibre;
                return string.IsNullOrEmpty(caja.Text) ? null : caja.Text;
            }
            set
            {
                var anterior = Value;
                var r = FilaPorValor(value);
                interno = true;
                try
                {
                    seleccionada = r;
                    valorLibre = r == null && !(value is DBNull) ? value : null;
                    PonerTexto(r != null ? TextoDe(r) : (value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture)));
                }
                finally { interno = false; }
                if (!Valores.Iguales(anterior, Value) || (anterior == null) != (Value == null)) AlCambiar(r != null);
            }
        }
        public override string Text
        {
            get { return caja == null ? base.Text : caja.Text; }
            set
            {
                if (caja == null) { base.Text = value; return; }
                var r = FilaPorTexto(value);
                if (r != null) { Elegir(r, true); return; }
                var anterior = Value;
                interno = true;
                try { seleccionada = null; valorLibre = null; PonerTexto(value ?? ""); } finally { interno = false; }
                if (!Valores.Iguales(anterior, Value)) AlCambiar(false);
            }
        }

        void PonerTexto(string t)
        {
            int i = seleccionada == null ? -1 : visibles.IndexOf(seleccionada);
            if (i >= 0 && i < caja.Items.Count) caja.SelectedIndex = i;
            else
            {
                if (caja.DropDownStyle == ComboBoxStyle.DropDownList) caja.SelectedIndex = -1;
                else { caja.SelectedIndex = -1; caja.Text = t; }
            }
        }

        /// <summary>Selects the row of a value without raising the combo's events (grid cell editor use).</summary>
        internal void MostrarValor(object valor)
        {
            var r = FilaPorValor(valor);
            if (r == null) return;
            interno = true;
            try { seleccionada = r; valorLibre = null; PonerTexto(TextoDe(r)); } finally { interno = false; }
        }
        void Elegir(UltraGridRow r, bool porCodigo)
        {
            if (r == seleccionada && r != null) return;
            var anterior = Value;
            interno = true;
            try { seleccionada = r; valorLibre = null; PonerTexto(r == null ? "" : TextoDe(r)); } finally { interno = false; }
            if (!Valores.Iguales(anterior, Value) || r != null) AlCambiar(r != null);
        }

        void AlCambiar(bool fila)
        {
            if (fila && EventManager.IsEnabled(ComboEventIds.RowSelected)) RowSelected?.Invoke(this, new RowSelectedEventArgs(seleccionada));
            if (EventManager.IsEnabled(ComboEventIds.ValueChanged)) ValueChanged?.Invoke(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }

        void Caja_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (interno) return;
            int i = caja.SelectedIndex;
            if (i < 0 || i >= visibles.Count) return;
            var anterior = Value;
            seleccionada = visibles[i]; valorLibre = null;
            if (!Valores.Iguales(anterior, Value) || true) AlCambiar(true);
        }
        void Caja_TextChanged(object sender, EventArgs e)
        {
            if (interno) return;
            if (caja.SelectedIndex >= 0 && caja.SelectedIndex < visibles.Count && visibles[caja.SelectedIndex] == seleccionada && caja.Text == TextoDe(seleccionada)) return;
            var anterior = Value;
            var r = FilaPorTexto(caja.Text);
            seleccionada = r; valorLibre = null;
            if (!Valores.Iguales(anterior, Value)) AlCambiar(r != null);
            else OnTextChanged(EventArgs.Empty);
        }

        List<UltraGridRow> visibles = new List<UltraGridRow>();
        internal override void AntesDeEnlazar() { seleccionada = null; }
        internal override void DespuesDeEnlazar()
        {
            Llenar();
        }
        internal override void Miembros() { Llenar(); }
        internal override void RefrescarVista() { Llenar(); }
        void Llenar()
        {
            if (caja == null) return;
            interno = true;
            try
            {
                var texto = caja.Text;
                visibles = new List<UltraGridRow>();
                caja.BeginUpdate();
                caja.Items.Clear();
                if (ListaRaiz != null)
                    foreach (UltraGridRow r in Rows)
                    {
                        if (r.Hidden || r.IsFilteredOut) continue;
                        visibles.Add(r);
                        caja.Items.Add(TextoDe(r));
                    }
                caja.EndUpdate();
                if (seleccionada != null && (seleccionada.Eliminada || !visibles.Contains(seleccionada))) seleccionada = null;
                // a value given before the list was bound (or before ValueMember) selects its row now
                if (seleccionada == null && valorLibre != null) { var r = FilaPorValor(valorLibre); if (r != null) { seleccionada = r; valorLibre = null; } }
                if (seleccionada != null) caja.SelectedIndex = visibles.IndexOf(seleccionada);
                else if (caja.DropDownStyle != ComboBoxStyle.DropDownList) caja.Text = texto;
            }
            finally { interno = false; }
        }

        public bool PerformAction(UltraComboAction action)
        {
            switch (action)
            {
                case UltraComboAction.Dropdown:
                case UltraComboAction.DropDown:
                    if (caja.IsHandleCreated) caja.DroppedDown = true; return true;
                case UltraComboAction.CloseDropdown:
                    if (caja.IsHandleCreated) caja.DroppedDown = false; return true;
                case UltraComboAction.ToggleDropdown:
                    if (caja.IsHandleCreated) caja.DroppedDown = !caja.DroppedDown; return true;
                case UltraComboAction.FirstRow: if (visibles.Count > 0) Elegir(visibles[0], true); return true;
                case UltraComboAction.LastRow: if (visibles.Count > 0) Elegir(visibles[visibles.Count - 1], true); return true;
                case UltraComboAction.NextRow:
                    { int i = seleccionada == null ? -1 : visibles.IndexOf(seleccionada); if (i + 1 < visibles.Count) Elegir(visibles[i + 1], true); return true; }
                case UltraComboAction.PrevRow:
                    { int i = seleccionada == null ? visibles.Count : visibles.IndexOf(seleccionada); if (i > 0) Elegir(visibles[i - 1], true); return true; }
            }
            return false;
        }
    }

    /// <summary>A drop-down list for grid columns (not shown by itself).</summary>
    public class UltraDropDown : UltraDropDownBase
    {
        public UltraDropDown() { Visible = false; EventManager = new ComboEventManager(); }
        public ComboEventManager EventManager { get; private set; }
        public event RowSelectedEventHandler RowSelected;
        public UltraGridRow SelectedRow { get; set; }
        public UltraGridRow ActiveRow { get { return SelectedRow; } set { SelectedRow = value; if (value != null) RowSelected?.Invoke(this, new RowSelectedEventArgs(value)); } }
        internal override void Evento(GridEventIds id, EventArgs e) { }
        public bool PerformAction(UltraComboAction action) { return false; }
    }
}
