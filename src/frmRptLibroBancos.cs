/*
 * Collects a date range and a bank account, then opens the bank-book report for them in a viewer
 * window. The constructor builds the controls and then fills the account combo from PostgreSQL
 * through the caller's connection. That same connection is kept and passed to the report when
 * Imprimir is clicked. Pressing Enter moves focus from Desde to Hasta to the account combo to
 * Imprimir. Each activation of the form puts focus back on Desde.
 */
using Galnelin.Reportes;
using GrapeCity.ActiveReports.Viewer.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Devart.Data.PostgreSql;





using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;


namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Summary description for frmRptLibroBancos.
    /// </summary>
    public class frmRptLibroBancos : System.Windows.Forms.Form
    {
        #region Controles
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdImprimir;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmdDesde;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbHasta;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbNumeroCuenta;

        #endregion

        /// <summary>
        /// The caller supplies this connection. It is used for the account list and handed to the
        /// report, and this form neither opens nor disposes it.
        /// </summary>
        PgSqlConnection psConnection;

        public frmRptLibroBancos(PgSqlConnection pConnection)
        {
            InitializeComponent();

            psConnection=pConnection;
            // This must follow InitializeComponent, because it binds data to cmbNumeroCuenta,
            // which only exists after the designer code runs.
            CargarCuentasBancarias();
            
        }

        /// <summary>
        /// Joins accounts to their bank, uppercases the bank's short name as "banco", and sorts by
        /// that name. The combo shows numerocuenta and yields codigobanco as its Value.
        /// </summary>
        void CargarCuentasBancarias() {

            PgSqlDataAdapter pgDA = new PgSqlDataAdapter("select numerocuenta,upper(b.nombrecorto) as banco,cb.codigobanco from public.b_cuentasbancarias cb, "+
	           "public.b_banco b "+
                "where cb.codigobanco = b.codigobanco order by b.nombrecorto",psConnection);

            DataTable dt=new DataTable("dt1");

            pgDA.Fill(dt);

            cmbNumeroCuenta.DataSource=dt;
            cmbNumeroCuenta.DisplayMember = "numerocuenta";
            // This Value is what cmdImprimir_Click converts with Convert.ToInt32 and passes as the
            // report's integer code.
            cmbNumeroCuenta.ValueMember = "codigobanco";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRptLibroBancos));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 2);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdImprimir = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmdDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdDesde)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdImprimir);
            this.panel2.Controls.Add(this.cmdSalir);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 94);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(344, 32);
            this.panel2.TabIndex = 1;
            // 
            // cmdImprimir
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.cmdImprimir.Appearance = appearance1;
            this.cmdImprimir.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdImprimir.Location = new System.Drawing.Point(168, 0);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(88, 32);
            this.cmdImprimir.TabIndex = 1;
            this.cmdImprimir.Text = "Imprimir";
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // cmdSalir
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.cmdSalir.Appearance = appearance2;
            this.cmdSalir.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSalir.Location = new System.Drawing.Point(256, 0);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(88, 32);
            this.cmdSalir.TabIndex = 0;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbNumeroCuenta);
            this.panel1.Controls.Add(this.ultraLabel3);
            this.panel1.Controls.Add(this.cmbHasta);
            this.panel1.Controls.Add(this.cmdDesde);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(344, 94);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // cmbNumeroCuenta
            // 
            this.cmbNumeroCuenta.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn1.Header.Caption = "Numero de Cuenta";
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.Caption = "Banco";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.cmbNumeroCuenta.DisplayLayout.BandsSerializer.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridBand[] {
            ultraGridBand1});
            this.cmbNumeroCuenta.DisplayMember = "";
            this.cmbNumeroCuenta.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbNumeroCuenta.Location = new System.Drawing.Point(120, 56);
            this.cmbNumeroCuenta.Name = "cmbNumeroCuenta";
            this.cmbNumeroCuenta.Size = new System.Drawing.Size(200, 21);
            this.cmbNumeroCuenta.TabIndex = 5;
            this.cmbNumeroCuenta.ValueMember = "";
            this.cmbNumeroCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNumeroCuenta_KeyDown);
            // 
            // ultraLabel3
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel3.Appearance = appearance7;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(16, 59);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(92, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Cuenta Bancaria:";
            // 
            // cmbHasta
            // 
            dateButton1.Caption = "Today";
            this.cmbHasta.DateButtons.Add(dateButton1);
            this.cmbHasta.Location = new System.Drawing.Point(120, 33);
            this.cmbHasta.Name = "cmbHasta";
            this.cmbHasta.NonAutoSizeHeight = 24;
            this.cmbHasta.Size = new System.Drawing.Size(104, 21);
            this.cmbHasta.TabIndex = 3;
            this.cmbHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbHasta_KeyDown);
            this.cmbHasta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbHasta_KeyPress);
            // 
            // cmdDesde
            // 
            dateButton2.Caption = "Today";
            this.cmdDesde.DateButtons.Add(dateButton2);
            this.cmdDesde.Location = new System.Drawing.Point(120, 10);
            this.cmdDesde.Name = "cmdDesde";
            this.cmdDesde.NonAutoSizeHeight = 24;
            this.cmdDesde.Size = new System.Drawing.Size(104, 21);
            this.cmdDesde.TabIndex = 2;
            this.cmdDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdDesde_KeyDown);
            // 
            // ultraLabel2
            // 
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(71, 36);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(37, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Hasta:";
            // 
            // ultraLabel1
            // 
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance6;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(68, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Desde:";
            // 
            // frmRptLibroBancos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(344, 126);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "frmRptLibroBancos";
            this.Text = "Reporte de Saldo de Cuentas Bancarias";
            this.Activated += new System.EventHandler(this.frmRptLibroBancos_Activated);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdDesde)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Enter in each input moves focus to the next one in the chain, ending on Imprimir, so the
        /// form can be filled without the mouse.
        /// </summary>
        private void cmdDesde_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode== Keys.Return)
            {
                cmbHasta.Focus();
            }
        }

        private void cmbHasta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbNumeroCuenta.Focus();
            }
        }

        private void cmdSalir_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void cmdImprimir_Click(object sender, System.EventArgs e)
        {
            // The combo uses DropDownList style, so its text can only come from a list row. Empty
            // text therefore means no account is selected.
            if (cmbNumeroCuenta.Text!="")
            {
                // The date combos' Value is cast straight to DateTime. The report gets the trimmed
                // display text as the account number and the combo Value as the numeric code.
                new frmReporteador(new rptLibroBancos(psConnection,
                (DateTime)cmdDesde.Value, (DateTime)cmbHasta.Value, cmbNumeroCuenta.Text.Trim(),
                Convert.ToInt32(this.cmbNumeroCuenta.Value)))
                {
                    // The viewer opens as a sibling MDI child of this dialog's parent, not as a
                    // child of this dialog.
                    MdiParent = this.MdiParent
                }.Show();
            }
            else
            {
                MessageBox.Show("Ingrese una cuenta Bancaria!");
                cmbNumeroCuenta.Focus();
            }
            
        }

        private void cmbHasta_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void cmbNumeroCuenta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdImprimir.Focus();
            }
        }

        /// <summary>
        /// Activated fires each time the form regains activation, not only on first show, so focus
        /// returns to Desde every time.
        /// </summary>
        private void frmRptLibroBancos_Activated(object sender, EventArgs e)
        {
            cmdDesde.Focus();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
