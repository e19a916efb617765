/*
 * Modal dialog that asks for a credit note number and checks it against the database before
 * handing it back. The lookup in ultraButton1_Click runs from the Imprimir button, from Enter or
 * F9 in the text box, or from F9 at form level. On success it stores the loaded note and the typed
 * number in the public fields and closes with OK, so a caller should read those fields only after
 * ShowDialog returns OK. Escape or Cerrar closes with Cancel, and this form then sets neither
 * field.
 */
namespace Galnelin.CuentasxCobrar
{
    using global::Core.Clases.CajaDialogo;
    using Devart.Data.PostgreSql;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmReimprimirComision : Form
    {
        private PgSqlConnection psConnection;
        /// <summary>
        /// Set together with NotaCreditoDigitada, and only on a successful lookup. It holds the
        /// text exactly as typed.
        /// </summary>
        public string NumeroNotaCreditoDigitada;
        public Galnelin.Core.NotaCredito NotaCreditoDigitada;
        private IContainer components;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtnumero;
        private UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.Misc.UltraButton ultraButton1;

        public frmReimprimirComision(PgSqlConnection pscConnection)
        {
            this.InitializeComponent();
            this.psConnection = pscConnection;
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            Galnelin.Core.NotaCredito nota = new Galnelin.Core.NotaCredito(this.psConnection);
            // The raw text, possibly empty, goes straight to RecuperarRegistro, and a false result
            // keeps the dialog open for another try.
            if (nota.RecuperarRegistro(this.txtnumero.Text))
            {
                this.NotaCreditoDigitada = nota;
                this.NumeroNotaCreditoDigitada = this.txtnumero.Text;
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            else
            {
                CajaDialogo.Error("Parece que el numero de Nota de Crédito ingresado no es Correcto!\nRevise el numero de Nota de Crédito nuevamente.");
                this.txtnumero.Focus();
                // Selecting all lets the cashier overwrite the rejected number simply by typing.
                this.txtnumero.SelectAll();
            }
        }

        private void ultraButton2_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void ultraTextEditor1_ValueChanged(object sender, EventArgs e)
        {
        }

        private void ImprimirVoucher()
        {
            frmIngresoCaja.Factura_Numero = this.txtnumero.Text;
            base.Close();
        }

        private void txtnumero_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            switch (keyCode)
            {
                case Keys.F9:
                case Keys.Return:
                    // The return ends the handler, so Enter and F9 never reach the Escape branch.
                    // A fresh EventArgs is passed because the click handler reads neither
                    // argument.
                    this.ultraButton1_Click(sender, new EventArgs());
                    return;

                case Keys.Escape:
                    base.DialogResult = DialogResult.Cancel;
                    base.Close();
                    break;
            }
        }

        /// <summary>
        /// Mirrors the text box keys except Enter, which only the text box handler acts on.
        /// </summary>
        private void frmReimprimirComision_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;
            if (keyCode != Keys.Escape)
            {
                if (keyCode == Keys.F9)
                {
                    this.ultraButton1_Click(sender, new EventArgs());
                }
            }
            else
            {
                base.DialogResult = DialogResult.Cancel;
                base.Close();
            }
        }

        /// <summary>
        /// Clicking a bare part of the form sends focus back to the number box.
        /// </summary>
        private void frmReimprimirComision_Click(object sender, EventArgs e)
        {
            this.txtnumero.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReimprimirComision));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.txtnumero = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.txtnumero.BeginInit();
            this.ultraGroupBox1.BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            base.SuspendLayout();
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ultraLabel1.Location = new Point(0x3f, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(0x11a, 0x18);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Reimpresión Voucher Comisión";
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ultraLabel2.Location = new Point(6, 0x12);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(0x7e, 0x11);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "No. de Nota Crédito:";
            this.txtnumero.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtnumero.Location = new Point(0x7e, 14);
            this.txtnumero.Name = "txtnumero";
            this.txtnumero.Size = new Size(0x114, 0x18);
            this.txtnumero.TabIndex = 2;
            this.txtnumero.ValueChanged += new EventHandler(this.ultraTextEditor1_ValueChanged);
            this.txtnumero.KeyDown += new KeyEventHandler(this.txtnumero_KeyDown);
            this.ultraGroupBox1.Controls.Add(this.ultraButton2);
            this.ultraGroupBox1.Controls.Add(this.ultraButton1);
            this.ultraGroupBox1.Controls.Add(this.txtnumero);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Location = new Point(3, 0x2a);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new Size(0x19d, 0x61);
            this.ultraGroupBox1.TabIndex = 3;
            appearance.Image = resources.GetObject("appearance2.Image");
            this.ultraButton2.Appearance = appearance;
            this.ultraButton2.Location = new Point(0xc5, 0x31);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new Size(0x70, 0x2a);
            this.ultraButton2.TabIndex = 4;
            this.ultraButton2.Text = "Cerrar (Esc)";
            this.ultraButton2.Click += new EventHandler(this.ultraButton2_Click);
            appearance2.Image = resources.GetObject("appearance1.Image");
            this.ultraButton1.Appearance = appearance2;
            this.ultraButton1.Location = new Point(0x4f, 0x31);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new Size(0x70, 0x2a);
            this.ultraButton1.TabIndex = 3;
            this.ultraButton1.Text = "Imprimir (F9)";
            this.ultraButton1.Click += new EventHandler(this.ultraButton1_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1a1, 140);
            base.ControlBox = false;
            base.Controls.Add(this.ultraGroupBox1);
            base.Controls.Add(this.ultraLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            this.MaximumSize = new Size(0x1b1, 0xb2);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(0x1b1, 0xb2);
            base.Name = "frmReimprimirComision";
            this.Text = "Reimprimir Comision";
            this.Click += new EventHandler(this.frmReimprimirComision_Click);
            base.KeyDown += new KeyEventHandler(this.frmReimprimirComision_KeyDown);
            this.txtnumero.EndInit();
            this.ultraGroupBox1.EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
