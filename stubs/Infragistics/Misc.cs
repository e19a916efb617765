// Stand-in for Infragistics.Win.Misc (UltraButton, UltraLabel, UltraGroupBox, UltraPanel): plain Windows Forms
// controls with the members the forms in src/ use; appearance settings are kept and partly drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Each control wraps the matching Windows Forms control and applies only its main Appearance,
    /// both when the control is created and whenever that Appearance raises Cambio. Applying copies
    /// the Appearance's image and its non-empty back and fore colors; the label also turns a centre
    /// or right TextHAlign into the middle row of TextAlign. Every other property is only stored.
    /// </summary>
    public enum GroupBoxViewStyle { Default, Office2000, Office2003, Office2007, OfficeXP, VisualStudio2005, XP }
    public enum GroupBoxHeaderPosition { Default, TopInsideBorder, TopOnBorder, TopOutsideBorder }
    public enum GroupBoxBorderStyle { Default, None, Rectangular, RectangularDouble, RectangularInset, RectangularSolid, Rounded, RoundedDouble, HeaderSolid, HeaderDouble, Header3D }

    public class UltraButton : Button, System.ComponentModel.ISupportInitialize
    { public void BeginInit() { } public void EndInit() { }
        public UltraButton() { appearance = new Appearance(); appearance.Cambio += AlCambiar; }
        Appearance appearance;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance.Cambio -= AlCambiar; appearance = value ?? new Appearance(); appearance.Cambio += AlCambiar; Aplicar(); }
        }
        void AlCambiar(object s, EventArgs e) { Aplicar(); }
        /// <summary>
        /// Hot-track, pressed and focused appearances are stored but never applied, so hovering
        /// over, pressing or focusing the button does not change its look, unlike Infragistics,
        /// which uses them in those states.
        /// </summary>
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance PressedAppearance { get; set; } = new Appearance();
        public Appearance FocusedAppearance { get; set; } = new Appearance();
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public UIElementButtonStyle ButtonStyle { get; set; }
        public bool FlatMode { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseFlatModeDefaultable { get; set; }
        public Size ImageSize { get; set; }
        public Color ImageTransparentColor { get; set; }
        public bool SupportThemes { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseAppStyling { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool ShowOutline { get; set; }
        public bool WrapText { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean UseHotTracking { get; set; }
        public DialogResult DialogResultValue { get { return DialogResult; } set { DialogResult = value; } }
        protected override void OnCreateControl() { base.OnCreateControl(); Aplicar(); }
        void Aplicar()
        {
            if (appearance.Image is Image) Image = (Image)appearance.Image;
            if (!appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
        }
    }

    public class UltraLabel : Label, System.ComponentModel.ISupportInitialize
    { public void BeginInit() { } public void EndInit() { }
        Appearance appearance;
        public UltraLabel() { appearance = new Appearance(); appearance.Cambio += AlCambiar; }
        void AlCambiar(object s, EventArgs e) { Aplicar(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Appearance Appearance { get { return appearance; } set { appearance.Cambio -= AlCambiar; appearance = value ?? new Appearance(); appearance.Cambio += AlCambiar; Aplicar(); } }
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public new UIElementBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle BorderStyleInner { get; set; }
        public UIElementBorderStyle BorderStyleOuter { get; set; }
        public DefaultableBoolean UseAppStyling { get; set; }
        public bool WrapText { get; set; }
        public bool UseMnemonic2 { get; set; }
        public bool ShowFocusRect { get; set; }
        public object ImageList2 { get; set; }
        public Size ImageSize { get; set; }
        public Color ImageTransparentColor { get; set; }
        public bool UseHotTracking { get; set; }
        protected override void OnCreateControl() { base.OnCreateControl(); Aplicar(); }
        /// <summary>A label lower than a line of its font shows the top of its text, clipped (Mono's Label draws none).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Height >= Font.Height || string.IsNullOrEmpty(Text)) { base.OnPaint(e); return; }
            using (var formato = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
            using (var pincel = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                int h = (int)TextAlign;   // TopLeft=1, TopCenter=2, TopRight=4, then x16 for Middle, x256 for Bottom
                formato.Alignment = (h & 0x222) != 0 ? StringAlignment.Center : (h & 0x444) != 0 ? StringAlignment.Far : StringAlignment.Near;
                e.Graphics.DrawString(Text, Font, pincel, ClientRectangle, formato);
            }
        }
        void Aplicar()
        {
            if (!appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            if (appearance.Image is Image) Image = (Image)appearance.Image;
            switch (appearance.TextHAlign)
            {
                case HAlign.Center: TextAlign = ContentAlignment.MiddleCenter; break;
                case HAlign.Right: TextAlign = ContentAlignment.MiddleRight; break;
            }
        }
    }

    public class UltraGroupBox : GroupBox, System.ComponentModel.ISupportInitialize
    { public void BeginInit() { } public void EndInit() { }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ContentAreaAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public GroupBoxViewStyle ViewStyle { get; set; }
        public GroupBoxHeaderPosition HeaderPosition { get; set; }
        public GroupBoxBorderStyle BorderStyle { get; set; }
        public bool SupportThemes { get; set; }
        public DefaultableBoolean UseAppStyling { get; set; }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
    }

    /// <summary>A panel whose children live in ClientArea.</summary>
    public class UltraPanel : Panel, System.ComponentModel.ISupportInitialize
    { public void BeginInit() { } public void EndInit() { }
        public UltraPanel()
        {
            ClientArea = new Panel { Dock = DockStyle.Fill, Name = "ClientArea" };
            Controls.Add(ClientArea);
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel ClientArea { get; private set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public new UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean UseAppStyling { get; set; }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public Panel HorizontalScrollbar { get { return null; } }
        public Panel VerticalScrollbar { get { return null; } }
    }
}
