/*
 * Asks for a date range and opens the rptOperacionesdeDiario report for it inside frmReporteador.
 * The constructor keeps the caller's connection and presets both date combos; the print button
 * passes the two dates and that connection to the report, and Cancelar closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Devart.Data.PostgreSql;


namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Summary description for frmLibroOperaciondeDiario.
    /// </summary>
    public class frmLibroOperaciondeDiario : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton cmdImprimir;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbDesde;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbHasta;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Supplied by the caller and only passed on to the report; this form neither opens nor
        /// disposes it.
        /// </summary>
        private Devart.Data.PostgreSql.PgSqlConnection psConnection;

        public frmLibroOperaciondeDiario(Devart.Data.PostgreSql.PgSqlConnection pConnection)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            psConnection = pConnection;

            // Both combos start from the same DateTime.Now value, so printing right away passes
            // equal Desde and Hasta.
            cmbDesde.Value = cmbHasta.Value = DateTime.Now;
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLibroOperaciondeDiario));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmdImprimir = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdCancelar);
            this.groupBox1.Controls.Add(this.cmdImprimir);
            this.groupBox1.Controls.Add(this.cmbHasta);
            this.groupBox1.Controls.Add(this.cmbDesde);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 134);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Detalle";
            // 
            // ultraLabel1
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(68, 27);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Desde:";
            // 
            // ultraLabel2
            // 
            appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance4;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(71, 51);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(37, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Hasta:";
            // 
            // cmbDesde
            // 
            dateButton1.Caption = "Today";
            this.cmbDesde.DateButtons.Add(dateButton1);
            this.cmbDesde.Location = new System.Drawing.Point(124, 24);
            this.cmbDesde.Name = "cmbDesde";
            this.cmbDesde.NonAutoSizeHeight = 23;
            this.cmbDesde.Size = new System.Drawing.Size(104, 21);
            this.cmbDesde.TabIndex = 2;
            // 
            // cmbHasta
            // 
            dateButton2.Caption = "Today";
            this.cmbHasta.DateButtons.Add(dateButton2);
            this.cmbHasta.Location = new System.Drawing.Point(124, 48);
            this.cmbHasta.Name = "cmbHasta";
            this.cmbHasta.NonAutoSizeHeight = 23;
            this.cmbHasta.Size = new System.Drawing.Size(104, 21);
            this.cmbHasta.TabIndex = 3;
            // 
            // cmdImprimir
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.cmdImprimir.Appearance = appearance5;
            this.cmdImprimir.Location = new System.Drawing.Point(40, 88);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(104, 32);
            this.cmdImprimir.TabIndex = 4;
            this.cmdImprimir.Text = "Imprimir";
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // cmdCancelar
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.cmdCancelar.Appearance = appearance6;
            this.cmdCancelar.Location = new System.Drawing.Point(152, 88);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(104, 32);
            this.cmdCancelar.TabIndex = 5;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // frmLibroOperaciondeDiario
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(296, 134);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmLibroOperaciondeDiario";
            this.Text = "Libro de Operaciones de Diario";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void cmdCancelar_Click(object sender, System.EventArgs e)
        {
            // Only this form closes; reports opened from it are MDI children of the parent window
            // and stay open.
            this.Close();
        }

        private void cmdImprimir_Click(object sender, System.EventArgs e)
        {
            // An emptied date combo opens no report; otherwise both values are cast to DateTime.
            // The report opens as a non-modal MDI child, so this form stays open for another range.
            if (!(cmbDesde.Value is DateTime) || !(cmbHasta.Value is DateTime))
                return;
            new Galnelin.Reportes.frmReporteador(new rptOperacionesdeDiario(psConnection, (DateTime)cmbDesde.Value, (DateTime)cmbHasta.Value)) { MdiParent = this.MdiParent }.Show();
        }
    }
}
