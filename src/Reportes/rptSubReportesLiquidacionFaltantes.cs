/*
 * A section subreport that, once it starts, runs a PostgreSQL set-returning function filtered by
 * the branch, settlement date, report type, settlement id and cash register id given to the
 * constructor, and binds the resulting table as its data source. Each detail row prints two
 * description columns and two amounts, with a dotted rule under the descriptions. Before each row
 * prints, the total amount is blanked when it is null or zero and otherwise reformatted.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq; 
using System.Printing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar.Reportes
{
    public class rptSubReportesLiquidacionFaltantes : GrapeCity.ActiveReports.SectionReport
    {
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        private TextBox textBox1;
        private Line line1;
        private TextBox txtMontoDetallado;
        private Detail detail;
        private PgSqlConnection psConnection;
        private string sSucursal;
        private DateTime fFechaLiquidacion;
        private int iTipoReporte;
        private TextBox textBox2;
        private TextBox txtMontoTotal;
        private Line line2;
        private Line line3;
        private int iIdLiquidacion;
        public string cajaid;

        /// <summary>
        /// The constructor only stores its arguments and queries nothing, so the public cajaid can
        /// still be changed before the report runs and the query will use the new value.
        /// </summary>
        public rptSubReportesLiquidacionFaltantes(PgSqlConnection pConnection, string pSucursal, DateTime pFechaLiquidacion, int pTipoReporte, int pidLiquidacion, string cajaid)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            psConnection = pConnection;
            sSucursal = pSucursal;
            fFechaLiquidacion = pFechaLiquidacion;
            iTipoReporte = pTipoReporte;
            this.iIdLiquidacion = pidLiquidacion;
            this.cajaid = cajaid;
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSubReportesLiquidacionFaltantes));
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtMontoTotal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtMontoDetallado = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.reportHeader1 = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.reportFooter1 = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoDetallado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox1,
            this.textBox2,
            this.line1,
            this.txtMontoTotal,
            this.txtMontoDetallado});
            this.detail.Height = 0.1875F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // textBox1
            // 
            this.textBox1.DataField = "descripcion1";
            this.textBox1.Height = 0.1875F;
            this.textBox1.Left = 0.125F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "background-color: White; font-weight: normal";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 2.6875F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "descripcion2";
            this.textBox2.Height = 0.1875F;
            this.textBox2.Left = 2.875F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "background-color: White; font-weight: normal";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 1.625F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.125F;
            this.line1.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Dot;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.1875F;
            this.line1.Width = 4.885417F;
            this.line1.X1 = 0.125F;
            this.line1.X2 = 5.010417F;
            this.line1.Y1 = 0.1875F;
            this.line1.Y2 = 0.1875F;
            // 
            // txtMontoTotal
            // 
            this.txtMontoTotal.DataField = "montototal";
            this.txtMontoTotal.Height = 0.1875F;
            this.txtMontoTotal.Left = 5.489583F;
            this.txtMontoTotal.Name = "txtMontoTotal";
            this.txtMontoTotal.OutputFormat = resources.GetString("txtMontoTotal.OutputFormat");
            this.txtMontoTotal.Style = "background-color: White; font-weight: normal; text-align: right";
            this.txtMontoTotal.Top = 0F;
            this.txtMontoTotal.Width = 1F;
            // 
            // txtMontoDetallado
            // 
            this.txtMontoDetallado.DataField = "montodetallado";
            this.txtMontoDetallado.Height = 0.1875F;
            this.txtMontoDetallado.Left = 4.489583F;
            this.txtMontoDetallado.Name = "txtMontoDetallado";
            this.txtMontoDetallado.OutputFormat = resources.GetString("txtMontoDetallado.OutputFormat");
            this.txtMontoDetallado.Style = "background-color: White; font-weight: normal; text-align: right";
            this.txtMontoDetallado.Top = 0F;
            this.txtMontoDetallado.Width = 1F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0.2083333F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.line2,
            this.line3});
            this.reportFooter1.Height = 0.01041667F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 4.46875F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 1F;
            this.line2.X1 = 4.46875F;
            this.line2.X2 = 5.46875F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 5.489583F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0F;
            this.line3.Width = 1F;
            this.line3.X1 = 5.489583F;
            this.line3.X2 = 6.489583F;
            this.line3.Y1 = 0F;
            this.line3.Y2 = 0F;
            // 
            // rptSubReportesLiquidacionFaltantes
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 6.510417F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.reportFooter1);
            this.ReportStart += new System.EventHandler(this.rptSubReportesLiquidacionFaltantes_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoDetallado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void detail_Format(object sender, EventArgs e)
        {
            
        }

        private void rptSubReportesLiquidacionFaltantes_ReportStart(object sender, EventArgs e)
        {
            // The five named placeholders match the parameters added below by name.
            PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.v2_sp_subreportesliquidacion_v2_x_caja(:sucursal,:fechaliquidacion,:tiporeporte,:idliquidacion, :cajaid )", this.psConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            cmd.Parameters.Add("fechaliquidacion", PgSqlType.Date).Value = fFechaLiquidacion;
            cmd.Parameters.Add("tiporeporte", PgSqlType.Int).Value = iTipoReporte;
            cmd.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
            cmd.Parameters.Add("cajaid", PgSqlType.VarChar).Value = cajaid;

            PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
            System.Data.DataTable dt1 = new System.Data.DataTable("dt1");
            // The data adapter opens the connection for the fill if it is closed and returns it to
            // its prior state afterwards.
            da.Fill(dt1);
            this.DataSource = dt1;
        }

        private void detail_BeforePrint(object sender, EventArgs e)
        {
            // The row is already bound here, so Value holds this row's montototal.
            if (Convert.IsDBNull(this.txtMontoTotal.Value) == false)
            {
                if (Convert.ToDecimal(this.txtMontoTotal.Value) == 0)
                {
                    // Clearing both the format and the text leaves an empty cell instead of
                    // printing a zero.
                    this.txtMontoTotal.OutputFormat = "";
                    this.txtMontoTotal.Text = "";
                }
                else
                {
                    // The format is set again on every non-zero row because a blank row clears it;
                    // for example 1234.5 prints as "1,234.50" and -20 prints as "< 20.00 >".
                    this.txtMontoTotal.OutputFormat = "#,##0.00;< #,##0.00 >";
                }
            }
            else
            {
                this.txtMontoTotal.OutputFormat = "";
                this.txtMontoTotal.Text = "";
            }
        }
    }
}
