// Stand-in for Infragistics.Win.UltraWinEditors, UltraWinMaskedEdit and UltraWinSchedule (calendar combo): editors
// built on the plain Windows Forms controls, with Value/Text/Checked of the types the forms in src/ read and their
// change events. Written from the callers; appearance settings are kept only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Editors built on the standard Windows Forms TextBox, ComboBox, CheckBox, DateTimePicker and
    /// radio-button controls, exposing Value, Text and Checked with the value types the forms read.
    /// Each editor keeps Value and its base control's Text or selection in step. While it writes to
    /// the base control itself, it sets an "interno" flag, so those writes raise ValueChanged once
    /// or not at all. Values set before any items exist are held as pending and applied when the
    /// item list is next rebuilt.
    /// </summary>
    public enum NumericType { Integer, Double, Decimal, Currency }
    public enum SpinButtonDisplayStyle { None, OnRight, OnLeft }
    public enum GlyphStyle { Default }
    public enum EditorButtonsStyle { Default }

    public class EditorButtonBase { public string Key { get; set; } public Appearance Appearance { get; set; } = new Appearance(); public bool Visible { get; set; } = true; public string Text { get; set; } }
    public class EditorButton : EditorButtonBase { public EditorButton() { } public EditorButton(string key) { Key = key; } }
    public class DropDownEditorButton : EditorButtonBase { public DropDownEditorButton() { } public DropDownEditorButton(string key) { Key = key; } public Control Control { get; set; } }
    public class EditorButtonsCollection : List<EditorButtonBase>
    {
        public void AddRange(EditorButtonBase[] b) { base.AddRange(b); }
        public EditorButtonBase Add(string key) { var b = new EditorButton(key); base.Add(b); return b; }
    }
    public class EditorButtonEventArgs : EventArgs { public EditorButtonEventArgs(EditorButtonBase b) { Button = b; } public EditorButtonBase Button { get; private set; } }
    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    /// <summary>Common text-box editor: Value is the text; ValueChanged follows TextChanged.</summary>
    public class UltraTextEditorBase : TextBox, System.ComponentModel.ISupportInitialize
    { public void BeginInit() { } public void EndInit() { }
        protected bool interno;
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance NullTextAppearance { get; set; } = new Appearance();
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool FlatMode { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool UseAppStyling { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public ScrollBars Scrollbars { get { return ScrollBars; } set { ScrollBars = value; } }
        public bool AlwaysInEditMode { get; set; }
        public bool AutoSelect { get; set; }
        public EditorButtonsCollection ButtonsLeft { get; } = new EditorButtonsCollection();
        public EditorButtonsCollection ButtonsRight { get; } = new EditorButtonsCollection();
        /// <summary>
        /// EditorButtonClick is never raised and the buttons in ButtonsLeft and ButtonsRight are
        /// never drawn, unlike Infragistics, which shows editor buttons and raises this event when
        /// one is clicked.
        /// </summary>
        public event EditorButtonEventHandler EditorButtonClick;
        public event EventHandler ValueChanged;
        public int SelStart { get { return SelectionStart; } set { SelectionStart = value; } }
        public int SelLength { get { return SelectionLength; } set { SelectionLength = value; } }
        public string SelText { get { return SelectedText; } set { SelectedText = value; } }
        public object HyperLink { get; set; }
        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (!interno) OnValueChanged(e); }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); if (AutoSelect) SelectAll(); }
        protected void PonerTexto(string t, bool avisar)
        {
            if (t == base.Text) return;
            interno = !avisar;
            try { base.Text = t; } finally { interno = false; }
        }
    }

    public class UltraTextEditor : UltraTextEditorBase
    {
        /// <summary>
        /// NullText is stored but never displayed here, so an empty editor stays blank, unlike
        /// Infragistics, which shows NullText while there is no value.
        /// </summary>
        public string NullText { get; set; }
        /// <summary>The text, or null when there is none (as the real editor gives by default); DBNull/null clear it.</summary>
        public object Value
        {
            get { return Text.Length == 0 ? null : Text; }
            set { Text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }
        }
    }

    /// <summary>Number editor: Value is int (Integer), double (Double) or decimal (Decimal/Currency).</summary>
    public class UltraNumericEditorBase : UltraTextEditorBase
    {
        decimal? valor;
        NumericType tipo;
        string formato;
        public UltraNumericEditorBase() { TextAlign = HorizontalAlignment.Right; Valor(0m, false); }
        protected virtual NumericType TipoPorDefecto { get { return NumericType.Integer; } }
        bool tipoPuesto;
        public NumericType NumericType { get { return tipoPuesto ? tipo : TipoPorDefecto; } set { tipo = value; tipoPuesto = true; Valor(valor, false); } }
        /// <summary>
        /// MinValue and MaxValue are stored but never checked in this stub, so any number is
        /// accepted, unlike Infragistics, which keeps the value inside this range.
        /// </summary>
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        /// <summary>
        /// MaskInput is ignored here; keystrokes are filtered only by the digit and separator test
        /// in OnKeyPress, unlike Infragistics, which limits input to the mask.
        /// </summary>
        public string MaskInput { get; set; }
        public string FormatString { get { return formato; } set { formato = value; if (!Focused) Valor(valor, false); } }
        public IFormatProvider FormatProvider { get; set; }
        public char PromptChar { get; set; }
        public bool Nullable { get; set; }
        public object NullableValue { get; set; }
        /// <summary>
        /// The spin settings are only stored and no spin buttons appear, unlike Infragistics, which
        /// draws spin buttons and steps the value by SpinIncrement.
        /// </summary>
        public Infragistics.Win.ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public int SpinIncrement { get; set; } = 1;
        public bool SpinWrap { get; set; }

        public object Value
        {
            get
            {
                if (valor == null) return Nullable ? (object)DBNull.Value : Convertir(0m);
                return Convertir(valor.Value);
            }
            set
            {
                decimal? n = null;
                if (value != null && !(value is DBNull))
                {
                    if (value is string) { decimal d; if (Leer((string)value, out d)) n = d; }
                    else n = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                }
                if (n == null && !Nullable) n = 0m;
                if (n == valor && Text.Length > 0) return;
                Valor(n, true);
            }
        }
        object Convertir(decimal d)
        {
            switch (NumericType)
            {
                case NumericType.Integer: return (int)Math.Round(d);
                case NumericType.Double: return (double)d;
                default: return d;
            }
        }
        void Valor(decimal? n, bool avisar)
        {
            valor = n;
            var t = n == null ? "" : Formatear(n.Value);
            interno = true;
            try { base.Text = t; } finally { interno = false; }
            if (avisar) OnValueChanged(EventArgs.Empty);
        }
        string Formatear(decimal d)
        {
            var fp = FormatProvider ?? CultureInfo.CurrentCulture;
            if (!string.IsNullOrEmpty(formato) && !Focused)
            {
                try { return NumericType == NumericType.Double ? ((double)d).ToString(formato, fp) : d.ToString(formato, fp); } catch (FormatException) { }
            }
            if (NumericType == NumericType.Integer) return Math.Round(d).ToString(fp);
            if (NumericType == NumericType.Currency) return d.ToString("N2", fp);
            return d.ToString(fp);
        }
        static bool Leer(string s, out decimal d)
        {
            s = (s ?? "").Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, "").Replace("_", "").Trim();
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            if (interno) { base.OnTextChanged(e); return; }
            decimal d;
            var nuevo = Leer(Text, out d) ? d : (decimal?)null;
            interno = true;
            try { base.OnTextChanged(e); } finally { interno = false; }
            if (nuevo != valor) { valor = nuevo; OnValueChanged(e); }
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            var nf = CultureInfo.CurrentCulture.NumberFormat;
            var s = e.KeyChar.ToString();
            if (s == nf.NumberDecimalSeparator || s == nf.NegativeSign || s == nf.NumberGroupSeparator || s == "." || s == "-") return;
            e.Handled = true;
        }
        protected override void OnLeave(EventArgs e)
        {
            if (valor == null && !Nullable) valor = 0m;
            Valor(valor, false);
            base.OnLeave(e);
        }
    }
    public class UltraNumericEditor : UltraNumericEditorBase { }
    public class UltraCurrencyEditor : UltraNumericEditorBase
    {
        protected override NumericType TipoPorDefecto { get { return NumericType.Currency; } }
        public new decimal Value
        {
            get { var v = base.Value; return v is DBNull ? 0m : Convert.ToDecimal(v); }
            set { base.Value = value; }
        }
    }

    public class UltraComboEditor : ComboBox, System.ComponentModel.ISupportInitialize, IValueList
    {
        string IValueList.GetText(object dataValue) { var i = Items.FindByValue(dataValue); return i == null ? null : i.DisplayText; }
        object IValueList.GetValue(string text, out bool found) { var i = Items.FindByText(text); found = i != null; return i == null ? null : i.DataValue; }
        IList<KeyValuePair<object, string>> IValueList.GetItems()
        {
            var l = new List<KeyValuePair<object, string>>();
            foreach (ValueListItem i in Items) l.Add(new KeyValuePair<object, string>(i.DataValue, i.DisplayText));
            return l;
        } public void BeginInit() { } public void EndInit() { }
        bool interno;
        object fuente;
        public UltraComboEditor()
        {
            Items = new ValueListItemsCollection();
            Items.Changed += (s, e) => Sincronizar();
        }
        public new ValueListItemsCollection Items { get; private set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ItemAppearance { get; set; } = new Appearance();
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool FlatMode { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Size PreferredDropDownSize { get; set; }
        public Infragistics.Win.UltraWinGrid.CheckedListSettings CheckedListSettings { get; } = new Infragistics.Win.UltraWinGrid.CheckedListSettings();
        public string NullText { get; set; }
        /// <summary>
        /// ReadOnly, LimitToList and SortStyle are only stored in this stub: the list stays
        /// editable, free text is kept and items keep their added order, unlike Infragistics, which
        /// blocks edits, restricts entry to list items and sorts them respectively.
        /// </summary>
        public bool ReadOnly { get; set; }
        public bool LimitToList { get; set; }
        public bool AutoEdit { get; set; } = true;
        public bool AlwaysInEditMode { get; set; }
        public ValueListSortStyle SortStyle { get; set; }
        public EditorButtonsCollection ButtonsRight { get; } = new EditorButtonsCollection();
        public event EventHandler ValueChanged;
        public new Infragistics.Win.DropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown; }
            set { base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        /// <summary>A bound list becomes the items (ValueMember → DataValue, DisplayMember → DisplayText).</summary>
        public new object DataSource { get { return fuente; } set { fuente = value; Cargar(); } }
        string vm = "", dm = "";
        public new string ValueMember { get { return vm; } set { vm = value ?? ""; Cargar(); } }
        public new string DisplayMember { get { return dm; } set { dm = value ?? ""; Cargar(); } }
        void Cargar()
        {
            if (fuente == null) return;
            IList lista = fuente is DataTable ? ((DataTable)fuente).DefaultView : fuente is DataSet ? ((DataSet)fuente).Tables[0].DefaultView : fuente as IList ?? (fuente is IListSource ? ((IListSource)fuente).GetList() : null);
            if (lista == null) return;
            var props = ListBindingHelper.GetListItemProperties(lista);
            var pv = vm.Length > 0 ? props.Find(vm, true) : null;
            var pd = dm.Length > 0 ? props.Find(dm, true) : null;
            if (pv == null && props.Count > 0) pv = props[0];
            if (pd == null) pd = pv;
            var l = new List<ValueListItem>();
            foreach (var item in lista)
                l.Add(new ValueListItem(pv == null ? item : pv.GetValue(item), pd == null ? Convert.ToString(item) : Convert.ToString(pd.GetValue(item), CultureInfo.CurrentCulture)));
            interno = true;
            try { Items.Clear(); Items.AddRange(l.ToArray()); } finally { interno = false; }
            Sincronizar();
        }
        object valorPendiente;
        void Sincronizar()
        {
            var sel = SelectedItem;
            if (sel == null && valorPendiente != null) { sel = Items.FindByValue(valorPendiente); if (sel != null) valorPendiente = null; }
            bool antes = interno;
            interno = true;
            try
            {
                base.Items.Clear();
                foreach (ValueListItem i in Items) base.Items.Add(i);
                if (sel != null && Items.Contains(sel)) base.SelectedItem = sel;
            }
            finally { interno = antes; }
        }
        public new ValueListItem SelectedItem { get { return base.SelectedItem as ValueListItem; } set { base.SelectedItem = value; } }
        public int CheckedIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }
        /// <summary>The selected item's DataValue; the typed text (DropDown) or null when nothing matches.</summary>
        public object Value
        {
            get
            {
                var i = SelectedItem;
                if (i != null) return i.DataValue;
                var t = base.Text;
                if (base.DropDownStyle != ComboBoxStyle.DropDownList && !string.IsNullOrEmpty(t))
                {
                    var m = Items.FindByText(t);
                    return m != null ? m.DataValue : t;
                }
                return null;
            }
            set
            {
                var i = Items.FindByValue(value);
                if (i != null) { base.SelectedItem = i; return; }
                if (Items.Count == 0) valorPendiente = value is DBNull ? null : value;
                var antes = Value;
                interno = true;
                try
                {
                    SelectedIndex = -1;
                    if (base.DropDownStyle != ComboBoxStyle.DropDownList) base.Text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
                }
                finally { interno = false; }
                if (!Valores.Iguales(antes, Value)) OnValueChanged(EventArgs.Empty);
            }
        }
        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); if (!interno) OnValueChanged(e); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); if (!interno && SelectedIndex < 0 && base.DropDownStyle != ComboBoxStyle.DropDownList) OnValueChanged(e); }
        public bool IsItemInList() { return SelectedItem != null; }
        public bool IsItemInList(string text) { return Items.FindByText(text) != null; }
        public int SelStart { get { return SelectionStart; } set { SelectionStart = value; } }
        public int SelLength { get { return SelectionLength; } set { SelectionLength = value; } }
    }

    /// <summary>Radio buttons made from Items; Value is the checked item's DataValue.</summary>
    public class UltraOptionSet : Control, System.ComponentModel.ISupportInitialize
    { public void BeginInit() { } public void EndInit() { }
        readonly FlowLayoutPanel panel;
        readonly List<RadioButton> botones = new List<RadioButton>();
        int marcado = -1;
        bool interno;
        public UltraOptionSet()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = true, AutoScroll = false };
            Controls.Add(panel);
            Items = new ValueListItemsCollection();
            Items.Changed += (s, e) => Generar();
            Size = new Size(96, 64);
        }
        public ValueListItemsCollection Items { get; private set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ItemAppearance { get; set; } = new Appearance();
        public Appearance CheckedAppearance { get; set; } = new Appearance();
        public Point ItemOrigin { get; set; }
        public int ItemSpacingHorizontal { get; set; }
        public int ItemSpacingVertical { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public bool FlatMode { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public bool UseAppStyling { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public GlyphStyle GlyphStyle { get; set; }
        public bool ReadOnly { get; set; }
        public Infragistics.Win.DropDownStyle DropDownStyle { get; set; }
        public bool HorizontalItems { get { return panel.FlowDirection == FlowDirection.LeftToRight; } set { panel.FlowDirection = value ? FlowDirection.LeftToRight : FlowDirection.TopDown; } }
        public event EventHandler ValueChanged;

        void Generar()
        {
            panel.SuspendLayout();
            panel.Controls.Clear();
            botones.Clear();
            int i = 0;
            foreach (ValueListItem it in Items)
            {
                // one line each, at the height of its text (glyph and text side by side)
                var rb = new RadioButton { Text = it.DisplayText, Tag = i++, Margin = new Padding(2, ItemSpacingVertical / 2 + 1, ItemSpacingHorizontal + 2, 0) };
                rb.Size = new Size(TextRenderer.MeasureText(rb.Text ?? "", Font).Width + 20, Font.Height);
                rb.CheckedChanged += Rb_CheckedChanged;
                botones.Add(rb);
                panel.Controls.Add(rb);
            }
            panel.ResumeLayout();
            if (marcado >= botones.Count) marcado = -1;
            if (pendiente >= 0 && pendiente < botones.Count && marcado < 0) { marcado = pendiente; pendiente = -1; }
            if (valorPendiente != null && marcado < 0) { var it = Items.FindByValue(valorPendiente); if (it != null) marcado = it.Index; valorPendiente = null; }
            Reflejar();
        }
        void Reflejar()
        {
            interno = true;
            try { for (int i = 0; i < botones.Count; i++) botones[i].Checked = i == marcado; } finally { interno = false; }
        }
        void Rb_CheckedChanged(object sender, EventArgs e)
        {
            var rb = (RadioButton)sender;
            if (interno || !rb.Checked) return;
            if (ReadOnly) { Reflejar(); return; }
            CheckedIndex = (int)rb.Tag;
        }
        int pendiente = -1;   // an index set before the items exist (designer order)
        public int CheckedIndex
        {
            get { return marcado; }
            set
            {
                if (value >= Items.Count && Items.Count == 0) { pendiente = value; return; }
                if (value < -1 || value >= Items.Count) value = -1;
                if (value == marcado) return;
                marcado = value;
                Reflejar();
                OnValueChanged(EventArgs.Empty);
                OnTextChanged(EventArgs.Empty);
            }
        }
        public ValueListItem CheckedItem
        {
            get { return marcado >= 0 && marcado < Items.Count ? Items[marcado] : null; }
            set { CheckedIndex = value == null ? -1 : Items.IndexOf(value); }
        }
        public object Value
        {
            get { var i = CheckedItem; return i == null ? null : i.DataValue; }
            set
            {
                if (Items.Count == 0) { valorPendiente = value; return; }
                var i = Items.FindByValue(value); CheckedIndex = i == null ? -1 : i.Index;
            }
        }
        object valorPendiente;
        public override string Text
        {
            get { var i = CheckedItem; return i == null ? "" : i.DisplayText; }
            set { var i = Items.FindByText(value); CheckedIndex = i == null ? -1 : i.Index; }
        }
        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }
        public new bool Focus() { return marcado >= 0 && marcado < botones.Count ? botones[marcado].Focus() : (botones.Count > 0 ? botones[0].Focus() : base.Focus()); }
    }

    public class UltraCheckEditor : CheckBox, System.ComponentModel.ISupportInitialize
    { public void BeginInit() { } public void EndInit() { }
        public new Appearance Appearance { get; set; } = new Appearance();
        public Appearance CheckedAppearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; }
        public GlyphStyle GlyphStyle { get; set; }
        public bool FlatMode { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public EmbeddableElementDisplayStyle Style { get; set; }
        public event EventHandler CheckedValueChanged;
        /// <summary>true/false, or DBNull when indeterminate.</summary>
        public object CheckedValue
        {
            get { return CheckState == CheckState.Indeterminate ? (object)DBNull.Value : Checked; }
            set { if (value == null || value is DBNull) CheckState = CheckState.Indeterminate; else Checked = Convert.ToBoolean(value); }
        }
        protected override void OnCheckStateChanged(EventArgs e) { base.OnCheckStateChanged(e); CheckedValueChanged?.Invoke(this, e); }
    }

    public class UltraColorPicker : Control, System.ComponentModel.ISupportInitialize
    { public void BeginInit() { } public void EndInit() { }
        Color color = Color.Black;
        readonly Button boton;
        public UltraColorPicker()
        {
            boton = new Button { Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat, BackColor = color };
            boton.Click += (s, e) =>
            {
                using (var d = new ColorDialog { Color = color })
                    if (d.ShowDialog(this) == DialogResult.OK) Color = d.Color;
            };
            Controls.Add(boton);
            Size = new Size(120, 21);
        }
        public Color Color
        {
            get { return color; }
            set { if (color == value) return; color = value; boton.BackColor = value; ColorChanged?.Invoke(this, EventArgs.Empty); ValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        public object Value { get { return color; } set { Color = value is Color ? (Color)value : Color.Empty; } }
        public Appearance Appearance { get; set; } = new Appearance();
        public event EventHandler ColorChanged, ValueChanged;
    }

    public class UltraPictureBox : PictureBox, System.ComponentModel.ISupportInitialize
    { public void BeginInit() { } public void EndInit() { }
        public UltraPictureBox() { SizeMode = PictureBoxSizeMode.Zoom; }
        public new object Image { get { return base.Image; } set { base.Image = value as Image; } }
        public Appearance Appearance { get; set; } = new Appearance();
        public Color BorderShadowColor { get; set; }
        public bool DrawBorderShadow { get; set; }
        public ScaleImage ScaleImage { get; set; }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public bool UseAppStyling { get; set; }
        public HAlign ImageHAlign2 { get; set; }
        public Color ImageTransparentColor { get; set; }
        public bool AutoSize2 { get; set; }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum EditAsType { UseSpecifiedMask, AbstractString, Currency, DateTime, DecimalNumeric, Double, EmailAddress, Int32, Integer, Long, Numeric, String, Telephone, UpperCase }
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding }

    /// <summary>Masked edit: Text is what was typed (the mask is not enforced); Value the text or its number.</summary>
    public class UltraMaskedEdit : Infragistics.Win.UltraWinEditors.UltraTextEditorBase
    {
        public string InputMask { get; set; }
        public EditAsType EditAs { get; set; }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public char PromptChar { get; set; } = '_';
        public MaskMode DataMode { get; set; }
        public MaskMode DisplayMode { get; set; }
        public MaskMode ClipMode { get; set; }
        public IFormatProvider FormatProvider { get; set; }
        public string FormatString { get; set; }
        public bool Nullable { get; set; }
        bool Numerico { get { return EditAs == EditAsType.Currency || EditAs == EditAsType.DecimalNumeric || EditAs == EditAsType.Double || EditAs == EditAsType.Int32 || EditAs == EditAsType.Integer || EditAs == EditAsType.Long || EditAs == EditAsType.Numeric; } }
        public object Value
        {
            get
            {
                if (!Numerico) return Text;
                decimal d;
                var s = Text.Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, "").Replace(PromptChar.ToString(), "").Trim();
                if (!decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return Nullable ? (object)DBNull.Value : 0;
                switch (EditAs)
                {
                    case EditAsType.Int32: case EditAsType.Integer: return (int)d;
                    case EditAsType.Long: return (long)d;
                    case EditAsType.Double: return (double)d;
                    default: return d;
                }
            }
            set { Text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }
        }
        /// <summary>
        /// The mode argument is ignored and the full Text is always returned, unlike Infragistics,
        /// which includes or drops literals and prompt characters according to the MaskMode.
        /// </summary>
        public string GetText(MaskMode mode) { return Text; }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && EditAs == EditAsType.UpperCase && char.IsLower(e.KeyChar)) { e.Handled = true; SelectedText = char.ToUpper(e.KeyChar).ToString(); }
        }
    }
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    public enum DateButtonType { Custom, Today, None }
    public class DateButton
    {
        public DateButton() { }
        public string Caption { get; set; }
        public string Key { get; set; }
        public DateButtonType Type { get; set; }
        public DateTime Date { get; set; }
        public string Action { get; set; }
    }
    public class DateButtonsCollection : List<DateButton>
    {
        public new DateButton Add(DateButton b) { base.Add(b); return b; }
        public void AddRange(DateButton[] b) { base.AddRange(b); }
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    using Infragistics.Win.UltraWinSchedule.CalendarCombo;

    public class CalendarComboEventManager
    {
        public bool AllEventsEnabled { get; set; } = true;
        readonly HashSet<object> apagados = new HashSet<object>();
        /// <summary>
        /// The per-id switches are recorded, but UltraCalendarCombo consults only AllEventsEnabled,
        /// so disabling a single event here has no effect, unlike Infragistics, which suppresses
        /// just that event.
        /// </summary>
        public void SetEnabled(object id, bool enabled) { if (enabled) apagados.Remove(id); else apagados.Add(id); }
        public bool IsEnabled(object id) { return AllEventsEnabled && !apagados.Contains(id); }
    }

    /// <summary>Date picker whose Value may be empty (null); DateTime is the date.</summary>
    public class DateEditorBase : DateTimePicker, System.ComponentModel.ISupportInitialize
    { public void BeginInit() { } public void EndInit() { }
        bool nulo;
        bool interno;
        string formato;
        public DateEditorBase() { base.Value = DateTime.Today; Format = DateTimePickerFormat.Short; }
        /// <summary>Whether a Value set from code raises ValueChanged (read at each set).</summary>
        protected virtual bool EventosActivos { get { return true; } }
        public new object Value
        {
            get { return nulo ? null : (object)base.Value; }
            set
            {
                if (value == null || value is DBNull || (value is string && ((string)value).Trim().Length == 0))
                {
                    if (nulo) return;
                    nulo = true;
                    interno = true;
                    try { Format = DateTimePickerFormat.Custom; CustomFormat = " "; } finally { interno = false; }
                    if (EventosActivos) OnValueChanged(EventArgs.Empty);
                    return;
                }
                DateTime d;
                if (value is DateTime) d = (DateTime)value;
                else if (!(value is IConvertible)) return;   // e.g. a designer resource that is not a date
                else d = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                if (d < MinDate) d = MinDate;
                if (d > MaxDate) d = MaxDate;
                bool eraNulo = nulo;
                nulo = false;
                AplicarFormato();
                if (base.Value != d) { interno = !EventosActivos; try { base.Value = d; } finally { interno = false; } }
                else if (eraNulo && EventosActivos) OnValueChanged(EventArgs.Empty);
            }
        }
        public DateTime DateTime { get { return base.Value; } set { Value = value; } }
        public DateTime Date { get { return base.Value.Date; } set { Value = value; } }
        void AplicarFormato()
        {
            interno = true;
            try
            {
                if (!string.IsNullOrEmpty(formato)) { Format = DateTimePickerFormat.Custom; CustomFormat = formato; }
                else Format = DateTimePickerFormat.Short;
            }
            finally { interno = false; }
        }
        public string FormatString { get { return formato; } set { formato = value; if (!nulo) AplicarFormato(); } }
        public string MaskInput { get; set; }
        public IFormatProvider FormatProvider { get; set; }
        /// <summary>
        /// ReadOnly is only stored, so the picker can still be changed by the user, unlike
        /// Infragistics, which prevents editing while it is set.
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// NullText is never displayed; a null Value shows a blank field through the " " custom
        /// format, unlike Infragistics, which shows NullText.
        /// </summary>
        public string NullText { get; set; }
        public bool AllowNull { get; set; } = true;
        public Appearance Appearance { get; set; } = new Appearance();
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public Infragistics.Win.ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        public bool FlatMode { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public bool UseAppStyling { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public int NonAutoSizeHeight { get; set; }
        public bool AutoSize2 { get; set; }
        public void SelectAll() { }
        public override string Text { get { return nulo ? "" : base.Text; } set { Value = value; } }
        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (interno) return;
            if (nulo && Format == DateTimePickerFormat.Custom && CustomFormat == " " && Focused) { nulo = false; AplicarFormato(); }
            base.OnValueChanged(eventargs);
        }
    }

    public class UltraCalendarCombo : DateEditorBase
    {
        public CalendarComboEventManager EventManager { get; } = new CalendarComboEventManager();
        public DateButtonsCollection DateButtons { get; } = new DateButtonsCollection();
        public string Format2 { get; set; }
        public new string Format { get { return FormatString; } set { FormatString = value; } }
        public event CancelEventHandler BeforeDropDown;
        public event EventHandler AfterDropDown, AfterCloseUp;
        /// <summary>
        /// The CancelEventArgs given to BeforeDropDown is never read after the handlers run, so
        /// setting Cancel does not stop the drop-down here, unlike Infragistics, where it does.
        /// </summary>
        protected override void OnDropDown(EventArgs eventargs) { if (EventManager.AllEventsEnabled) BeforeDropDown?.Invoke(this, new CancelEventArgs()); base.OnDropDown(eventargs); if (EventManager.AllEventsEnabled) AfterDropDown?.Invoke(this, eventargs); }
        protected override void OnCloseUp(EventArgs eventargs) { base.OnCloseUp(eventargs); if (EventManager.AllEventsEnabled) AfterCloseUp?.Invoke(this, eventargs); }
        protected override bool EventosActivos { get { return EventManager.AllEventsEnabled; } }
        protected override void OnValueChanged(EventArgs eventargs) { if (!EventManager.AllEventsEnabled) return; base.OnValueChanged(eventargs); }
        public object CalendarInfo { get; set; }
        public object CalendarLook { get; set; }
        public DefaultableBoolean AllowNull2 { get; set; }
    }
    internal static class Fmt { }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraDateTimeEditor : Infragistics.Win.UltraWinSchedule.DateEditorBase
    {
        public EditorButtonsCollection ButtonsRight { get; } = new EditorButtonsCollection();
    }
}
