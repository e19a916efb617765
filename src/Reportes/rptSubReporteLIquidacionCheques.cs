/*
 * Lists the check rows of a liquidation as a subreport. The constructor stores the branch, date,
 * report type, liquidation id and cash-box id, and no query runs until the report starts. When the
 * report starts, a PostgreSQL function is queried, its rows fill a DataTable, and that table
 * becomes the data source. Each detail row binds six columns to text boxes, and a per-row handler
 * blanks the total column when its value is null or zero.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar.Reportes
{
	/// <summary>
	/// Summary description for rptSubReporteLIquidacionCheques.
	/// </summary>
	public partial class rptSubReporteLIquidacionCheques : GrapeCity.ActiveReports.SectionReport
	{
		/// <summary>
		/// The caller supplies this connection and keeps ownership of it. This class never opens,
		/// closes or disposes it.
		/// </summary>
		private PgSqlConnection psConnection;
		private string sSucursal;
		private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
		private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox1;
		private GrapeCity.ActiveReports.SectionReportModel.Line line1;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox4;
		private GrapeCity.ActiveReports.SectionReportModel.Line line2;
		private GrapeCity.ActiveReports.SectionReportModel.Line line3;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox5;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox6;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMontoTotal;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox sds;
		private DateTime fFecha;
		private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private int iIdiliquidacion;
        private int iiTipoReporte;
        /// <summary>
        /// This value is only tested for null or empty in ReportStart, where it can zero the
        /// liquidation id. It is never sent to the query.
        /// </summary>
        private string cajaid;
		public rptSubReporteLIquidacionCheques(PgSqlConnection pConnection,string pSucursal,DateTime pFecha, int iTipoReporte, int pIdliquidacion, string cajaid)
		{
			this.psConnection=pConnection;
			this.sSucursal=pSucursal;
			this.fFecha=pFecha;
            this.iiTipoReporte = iTipoReporte;
            this.iIdiliquidacion = pIdliquidacion;
            this.cajaid = cajaid;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSubReporteLIquidacionCheques));
            this.pageHeader = new global::GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.detail = new global::GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.line1 = new global::GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtMontoTotal = new global::GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox1 = new global::GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox5 = new global::GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox6 = new global::GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.sds = new global::GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox4 = new global::GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageFooter = new global::GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.line2 = new global::GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new global::GrapeCity.ActiveReports.SectionReportModel.Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new global::GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.line1,
            this.txtMontoTotal,
            this.textBox1,
            this.textBox5,
            this.textBox6,
            this.sds,
            this.textBox4});
            this.detail.Height = 0.1666667F;
            this.detail.Name = "detail";
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0F;
            this.line1.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Double;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.1875F;
            this.line1.Width = 5.34375F;
            this.line1.X1 = 0F;
            this.line1.X2 = 5.34375F;
            this.line1.Y1 = 0.1875F;
            this.line1.Y2 = 0.1875F;
            // 
            // txtMontoTotal
            // 
            this.txtMontoTotal.DataField = "montototal";
            this.txtMontoTotal.Height = 0.1875F;
            this.txtMontoTotal.Left = 5.34375F;
            this.txtMontoTotal.Name = "txtMontoTotal";
            this.txtMontoTotal.OutputFormat = resources.GetString("txtMontoTotal.OutputFormat");
            this.txtMontoTotal.Style = "background-color: White; font-weight: normal; text-align: right";
            this.txtMontoTotal.Top = 0F;
            this.txtMontoTotal.Width = 1F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "banco";
            this.textBox1.Height = 0.1875F;
            this.textBox1.Left = 3.40625F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "background-color: White; font-size: 8pt; font-weight: normal";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.9375F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "descripcion2";
            this.textBox5.Height = 0.1875F;
            this.textBox5.Left = 1.90625F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "background-color: White; font-size: 8pt; font-weight: normal";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.9375F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "fechacobro";
            this.textBox6.Height = 0.1875F;
            this.textBox6.Left = 2.84375F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "background-color: White; font-size: 8pt; font-weight: normal";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.5625F;
            // 
            // sds
            // 
            this.sds.DataField = "montodetallado";
            this.sds.Height = 0.1875F;
            this.sds.Left = 4.34375F;
            this.sds.Name = "sds";
            this.sds.OutputFormat = resources.GetString("sds.OutputFormat");
            this.sds.Style = "background-color: White; font-weight: normal; text-align: right";
            this.sds.Top = 0F;
            this.sds.Width = 1F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "descripcion1";
            this.textBox4.Height = 0.1875F;
            this.textBox4.Left = 0.15625F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "background-color: White; font-size: 8pt; font-weight: normal";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 1.75F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new global::GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.line2,
            this.line3});
            this.pageFooter.Height = 0.01041667F;
            this.pageFooter.Name = "pageFooter";
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 4.4375F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 1F;
            this.line2.X1 = 4.4375F;
            this.line2.X2 = 5.4375F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 5.4375F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0F;
            this.line3.Width = 1F;
            this.line3.X1 = 5.4375F;
            this.line3.X2 = 6.4375F;
            this.line3.Y1 = 0F;
            this.line3.Y2 = 0F;
            // 
            // rptSubReporteLIquidacionCheques
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.ReportStart += new System.EventHandler(this.rptSubReporteLIquidacionRecibos_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

		private void rptSubReporteLIquidacionRecibos_ReportStart(object sender, EventArgs e)
		{
            if ( String.IsNullOrEmpty(this.cajaid) )
            {
                // Without a cash-box id, the function receives liquidation id 0. For example, id
                // 57 with an empty cajaid is queried as 0.
                this.iIdiliquidacion = 0;
            }

			/*Cargando Informacion*/
			try
			{
                
				PgSqlCommand comReporte=new PgSqlCommand("select * from contabilidad.sp_subreportesliquidacion_cheques(:sucursal,:fechaliquidacion,:tiporeporte,:idliquidacion)",psConnection);
				comReporte.Parameters.Add(new PgSqlParameter("sucursal",PgSqlType.VarChar)).Value = sSucursal;
				comReporte.Parameters.Add(new PgSqlParameter("fechaliquidacion",PgSqlType.Date)).Value = fFecha;
				

                comReporte.Parameters.Add(new PgSqlParameter("tiporeporte", PgSqlType.Int)).Value = this.iiTipoReporte;
                comReporte.Parameters.Add(new PgSqlParameter("idliquidacion", PgSqlType.Int)).Value = this.iIdiliquidacion;

                PgSqlDataAdapter daReporte=new PgSqlDataAdapter(comReporte);
				DataTable dtReporte=new DataTable("dt1");
				// Fill opens the connection if it is closed and restores its state afterwards, so
				// the caller may pass a closed connection.
				daReporte.Fill(dtReporte);
				this.DataSource=dtReporte;
			}
			catch(Exception ex)
			{
				// Any failure in building or filling the query shows the error source and message
				// in a dialog. The exception is not rethrown, and DataSource stays unset.
				string a=Convert.ToString(ex.Source)+Convert.ToString(ex.Message);
				MessageBox.Show(a);
			}
		}

		private void detail_BeforePrint(object sender, EventArgs e)
		{
			// This runs before each detail row prints, and the same text box is reused for every
			// row. Each branch must therefore set OutputFormat again, or a blank format from a
			// zero row would carry over. Null and zero totals print empty; otherwise 1234.5 shows
			// as 1,234.50 and -50 as < 50.00 >.
			if(!Convert.IsDBNull(this.txtMontoTotal.Value))
			{
				if(Convert.ToDecimal(this.txtMontoTotal.Value)==0)
				{
					this.txtMontoTotal.OutputFormat="";
					this.txtMontoTotal.Text="";
				}
				else
				{
					this.txtMontoTotal.OutputFormat="#,##0.00;< #,##0.00 >";
				}
			}
			else
			{
				this.txtMontoTotal.OutputFormat="";
				this.txtMontoTotal.Text="";
			}
		}
	}
}
