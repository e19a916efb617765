/*
 * A small fixed dialog that asks for a working date: the caller shows it modally, checks for
 * DialogResult.OK and then reads the public cmbFecha.Value, which starts from a value stored in
 * the form's resources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Summary description for frmInputBox.
    /// </summary>
    public class frmInputBox : System.Windows.Forms.Form
    {
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFecha;
        private Infragistics.Win.Misc.UltraButton cmdAceptar;
        private Infragistics.Win.Misc.UltraButton ultraButton1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmInputBox()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmInputBox));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFecha = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(37, 14);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Elija una Fecha:";
            // 
            // cmbFecha
            // 
            dateButton1.Caption = "Today";
            this.cmbFecha.DateButtons.Add(dateButton1);
            this.cmbFecha.Location = new System.Drawing.Point(126, 11);
            this.cmbFecha.Name = "cmbFecha";
            this.cmbFecha.NonAutoSizeHeight = 23;
            this.cmbFecha.Size = new System.Drawing.Size(88, 21);
            this.cmbFecha.TabIndex = 1;
            this.cmbFecha.Value = resources.GetObject("cmbFecha.Value");
            // 
            // cmdAceptar
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.cmdAceptar.Appearance = appearance1;
            this.cmdAceptar.Location = new System.Drawing.Point(40, 40);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(88, 24);
            this.cmdAceptar.TabIndex = 2;
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // ultraButton1
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.ultraButton1.Appearance = appearance2;
            this.ultraButton1.Location = new System.Drawing.Point(133, 40);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(88, 24);
            this.ultraButton1.TabIndex = 3;
            this.ultraButton1.Text = "Cancelar";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // frmInputBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(258, 72);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.cmbFecha);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleccione la Fecha en la que va a trabajar";
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void cmdAceptar_Click(object sender, System.EventArgs e)
        {
            // A cleared calendar combo holds DBNull, so Aceptar keeps the dialog open and
            // refocuses the combo until a date is picked; setting DialogResult on a modally shown
            // form closes it.
            if (this.cmbFecha.Value == System.DBNull.Value)
            {
                MessageBox.Show("Debe elegir una fecha!!!");
                this.cmbFecha.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void ultraButton1_Click(object sender, System.EventArgs e)
        {
            // Cancel leaves cmbFecha as it is, so callers must check DialogResult before reading
            // the date.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
