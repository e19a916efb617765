/*
 * Lets a cashier type a numeric redemption id and opens a preview of its printed receipt. The
 * constructor stores the connection and the branch, cash-box and cashier ids, and Previsualizar
 * passes them all through to the report. Previsualizar runs from the Visualizar button or the
 * Enter key. It parses the id, loads the redemption record to learn its client, builds the report
 * for the thermal printer named in configuration and shows it in a viewer. Salir closes the form
 * with OK.
 */
namespace Galnelin.CuentasxCobrar
{
    using Galnelin.Core.Lealtad.CanjePremios;
    using Galnelin.Core.Lealtad.CanjePremios.Reporte;
    using Galnelin.Reportes;
    using global::Core;
    using Devart.Data.PostgreSql;
    using GrapeCity.ActiveReports;
    using Infragistics.Win.Misc;
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmReimprimirCanje : Form
    {
        private PgSqlConnection psConnection;
        private string sSucursal;
        private string Cajaid;
        private string CajeroId;
        /// <summary>
        /// Only a successful lookup in Previsualizar sets this. A failed lookup leaves the value
        /// from the previous one, or 0 before any.
        /// </summary>
        private int ClienteId;
        private int CanjeId;
        private IContainer components;
        private UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCanjeId;
        private Button cmdReimprimirCanje;
        private Button button1;

        public frmReimprimirCanje(PgSqlConnection pscConnection, string sucursal, string cajaid, string cajeroid)
        {
            this.InitializeComponent();
            this.psConnection = pscConnection;
            this.sSucursal = sucursal;
            this.Cajaid = cajaid;
            this.CajeroId = cajeroid;
        }

        /// <summary>
        /// Drops any key that isn't a digit or backspace so typed input stays numeric. Pasted text
        /// never passes through KeyPress, which is why Previsualizar still parses with TryParse.
        /// </summary>
        private void ultraTextEditor1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && (e.KeyChar != '\b'))
            {
                e.Handled = true;
            }
        }

        private void Previsualizar()
        {
            int canjeId;
            // Empty or non-numeric text, or a number beyond int range, returns focus to the box
            // and shows nothing.
            if (!int.TryParse(this.txtCanjeId.Text, out canjeId))
            {
                this.txtCanjeId.Focus();
                return;
            }
            this.CanjeId = canjeId;
            Canje canje = new Canje(this.psConnection);
            if (canje.RecuperarRegistro(this.CanjeId))
            {
                this.ClienteId = canje.ClienteId;
            }
            frmReporteCanjePremio report = new frmReporteCanjePremio(this.psConnection, this.sSucursal, this.Cajaid, this.CajeroId, this.ClienteId, this.CanjeId);
            // Output goes to the printer named by the impresora_termica_caja app setting rather
            // than the default printer.
            report.Document.Printer.PrinterName = ConfigurationSettings.AppSettings["impresora_termica_caja"];
            frmReporteador visor = new frmReporteador(report);
            // Show is modeless, so this form stays open and each further lookup opens another
            // viewer.
            visor.Show();
        }

        private void cmdReimprimirCanje_Click(object sender, EventArgs e)
        {
            this.Previsualizar();
        }

        private void ultraTextEditor1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.Previsualizar();
            }
        }

        /// <summary>
        /// Puts the cursor back in the id box whenever the form regains focus, such as after a
        /// viewer is closed.
        /// </summary>
        private void frmReimprimirCanje_Activated(object sender, EventArgs e)
        {
            this.txtCanjeId.Focus();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReimprimirCanje));
            this.ultraLabel1 = new UltraLabel();
            this.txtCanjeId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdReimprimirCanje = new Button();
            this.button1 = new Button();
            this.txtCanjeId.BeginInit();
            base.SuspendLayout();
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ultraLabel1.Location = new Point(12, 0x1f);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(180, 0x15);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "# Promoción Mercadeo:";
            this.txtCanjeId.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCanjeId.Location = new Point(0xc0, 0x1b);
            this.txtCanjeId.Name = "txtCanjeId";
            this.txtCanjeId.Size = new Size(0x81, 0x1c);
            this.txtCanjeId.TabIndex = 1;
            this.txtCanjeId.KeyDown += new KeyEventHandler(this.ultraTextEditor1_KeyDown);
            this.txtCanjeId.KeyPress += new KeyPressEventHandler(this.ultraTextEditor1_KeyPress);
            this.cmdReimprimirCanje.BackColor = Color.LightSkyBlue;
            this.cmdReimprimirCanje.FlatStyle = FlatStyle.Flat;
            this.cmdReimprimirCanje.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cmdReimprimirCanje.Image = (Image)resources.GetObject("cmdReimprimirCanje.Image");
            this.cmdReimprimirCanje.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdReimprimirCanje.Location = new Point(0x2d, 70);
            this.cmdReimprimirCanje.Name = "cmdReimprimirCanje";
            this.cmdReimprimirCanje.Size = new Size(0x77, 0x20);
            this.cmdReimprimirCanje.TabIndex = 0x18;
            this.cmdReimprimirCanje.Text = "Visualizar";
            this.cmdReimprimirCanje.TextAlign = ContentAlignment.MiddleRight;
            this.cmdReimprimirCanje.UseVisualStyleBackColor = false;
            this.cmdReimprimirCanje.Click += new EventHandler(this.cmdReimprimirCanje_Click);
            this.button1.BackColor = Color.Bisque;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button1.Image = (Image)resources.GetObject("button1.Image");
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(170, 70);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x77, 0x20);
            this.button1.TabIndex = 0x19;
            this.button1.Text = "Salir";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x14d, 110);
            base.ControlBox = false;
            base.Controls.Add(this.button1);
            base.Controls.Add(this.cmdReimprimirCanje);
            base.Controls.Add(this.txtCanjeId);
            base.Controls.Add(this.ultraLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "frmReimprimirCanje";
            this.Text = "Reimprimir Promoción";
            base.Activated += new EventHandler(this.frmReimprimirCanje_Activated);
            this.txtCanjeId.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
