/*
 * Renders a liquidation subreport of description rows, each with a detailed amount and a total
 * amount. The constructor stores the branch, date, report type, liquidation id and cash-box id.
 * When the report starts, all five values are passed to a PostgreSQL function, and its rows fill a
 * DataTable used as the data source. A per-row handler blanks the total for null or zero values,
 * and the report footer draws two rules under the two amount columns.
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
	/// Summary description for rptSubReportesLiquidacion.
	/// </summary>
	public partial class rptSubReportesLiquidacion : GrapeCity.ActiveReports.SectionReport
	{
		private GrapeCity.ActiveReports.SectionReportModel.ReportHeader reportHeader1;
		private GrapeCity.ActiveReports.SectionReportModel.ReportFooter reportFooter1;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtDescripcion;
		private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
		/// <summary>
		/// The caller owns this connection, and this class never opens, closes or disposes it.
		/// </summary>
		private PgSqlConnection psConnection;
		private string sSucursal;
		private DateTime fFechaLiquidacion;
		private int iTipoReporte;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMontototal;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMontoDetallado;
		private Line line1;
		private Line line2;
		private Line line3;
		private int iIdLiquidacion;
        /// <summary>
        /// This value is passed unchanged as the fifth query argument. An empty value does not
        /// alter the liquidation id here.
        /// </summary>
        private string cajaid;
		/// <summary>
		/// InitializeComponent runs before the fields are stored. The order does not matter,
		/// because the fields are read only once ReportStart fires.
		/// </summary>
		public rptSubReportesLiquidacion(PgSqlConnection pConnection,string pSucursal,DateTime pFechaLiquidacion,int pTipoReporte, int pidLiquidacion, string cajaid)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.psConnection=pConnection;
			this.sSucursal=pSucursal;
			this.fFechaLiquidacion=pFechaLiquidacion;
			this.iTipoReporte=pTipoReporte;
			iIdLiquidacion=pidLiquidacion;
            this.cajaid = cajaid;

			
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region ActiveReport Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSubReportesLiquidacion));
            this.detail = new global::GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.txtDescripcion = new global::GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line1 = new global::GrapeCity.ActiveReports.SectionReportModel.Line();
            this.txtMontototal = new global::GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtMontoDetallado = new global::GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.reportHeader1 = new global::GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.reportFooter1 = new global::GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.line2 = new global::GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new global::GrapeCity.ActiveReports.SectionReportModel.Line();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontototal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoDetallado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new global::GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.txtDescripcion,
            this.line1,
            this.txtMontototal,
            this.txtMontoDetallado});
            this.detail.Height = 0.1979167F;
            this.detail.Name = "detail";
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.DataField = "descripcion1";
            this.txtDescripcion.Height = 0.1875F;
            this.txtDescripcion.Left = 0.1875F;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Style = "background-color: White; font-weight: normal";
            this.txtDescripcion.Text = "Total Ingresos";
            this.txtDescripcion.Top = 0F;
            this.txtDescripcion.Width = 4.25F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0.15625F;
            this.line1.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Double;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.1875F;
            this.line1.Width = 6.28125F;
            this.line1.X1 = 0.15625F;
            this.line1.X2 = 6.4375F;
            this.line1.Y1 = 0.1875F;
            this.line1.Y2 = 0.1875F;
            // 
            // txtMontototal
            // 
            this.txtMontototal.DataField = "montototal";
            this.txtMontototal.Height = 0.1875F;
            this.txtMontototal.Left = 5.479167F;
            this.txtMontototal.Name = "txtMontototal";
            this.txtMontototal.OutputFormat = resources.GetString("txtMontototal.OutputFormat");
            this.txtMontototal.Style = "background-color: White; font-weight: normal; text-align: right";
            this.txtMontototal.Top = 0F;
            this.txtMontototal.Width = 1F;
            // 
            // txtMontoDetallado
            // 
            this.txtMontoDetallado.DataField = "montodetallado";
            this.txtMontoDetallado.Height = 0.1875F;
            this.txtMontoDetallado.Left = 4.479167F;
            this.txtMontoDetallado.Name = "txtMontoDetallado";
            this.txtMontoDetallado.OutputFormat = resources.GetString("txtMontoDetallado.OutputFormat");
            this.txtMontoDetallado.Style = "background-color: White; font-weight: normal; text-align: right";
            this.txtMontoDetallado.Top = 0F;
            this.txtMontoDetallado.Width = 1F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Height = 0F;
            this.reportHeader1.Name = "reportHeader1";
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new global::GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.line2,
            this.line3});
            this.reportFooter1.Height = 0.02083333F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 4.479167F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 1F;
            this.line2.X1 = 4.479167F;
            this.line2.X2 = 5.479167F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 5.5F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0F;
            this.line3.Width = 1F;
            this.line3.X1 = 5.5F;
            this.line3.X2 = 6.5F;
            this.line3.Y1 = 0F;
            this.line3.Y2 = 0F;
            // 
            // rptSubReportesLiquidacion
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.Sections.Add(this.reportHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.reportFooter1);
            this.ReportStart += new System.EventHandler(this.rptSubReportesLiquidacion_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontototal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoDetallado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion

		/// <summary>
		/// There is no exception handling here. A query or connection failure propagates to whoever
		/// runs the report, and DataSource is left unset.
		/// </summary>
		private void rptSubReportesLiquidacion_ReportStart(object sender, EventArgs e)
		{
			/*Cargando Informacion*/
			
				PgSqlCommand comReporte=new PgSqlCommand("select * from contabilidad.v2_sp_subreportesliquidacion_v2_x_caja(:sucursal,:fechaliquidacion,:tiporeporte,:idliquidacion, :cajaid )",psConnection);
				comReporte.Parameters.Add(new PgSqlParameter("sucursal",PgSqlType.VarChar)).Value = sSucursal;
				comReporte.Parameters.Add(new PgSqlParameter("fechaliquidacion",PgSqlType.Date)).Value = fFechaLiquidacion;
				comReporte.Parameters.Add(new PgSqlParameter("tiporeporte",PgSqlType.Int)).Value = iTipoReporte;
				comReporte.Parameters.Add(new PgSqlParameter("idliquidacion",PgSqlType.Int)).Value = iIdLiquidacion;
                comReporte.Parameters.Add(new PgSqlParameter("cajaid", PgSqlType.VarChar)).Value = this.cajaid;

                PgSqlDataAdapter daReporte = new PgSqlDataAdapter(comReporte);
				DataTable dtReporte=new DataTable("dt1");
				// Fill opens a closed connection for the call and then returns it to its previous
				// state.
				daReporte.Fill(dtReporte);

				this.DataSource=dtReporte;
		}

		private void detail_BeforePrint(object sender, EventArgs e)
		{
			// The text box persists across rows, so every branch resets OutputFormat. A null or
			// zero total prints blank, while 1234.5 shows as 1,234.50 and -7.25 as < 7.25 >.
			if(!Convert.IsDBNull(this.txtMontototal.Value))
			{
				if(Convert.ToDecimal(this.txtMontototal.Value)==0)
				{
					this.txtMontototal.OutputFormat="";
					this.txtMontototal.Text="";
				}
				else
				{
					this.txtMontototal.OutputFormat="#,##0.00;< #,##0.00 >";
				}
			}
			else
			{
				this.txtMontototal.OutputFormat="";
				this.txtMontototal.Text="";
			}
		}
	}
}
