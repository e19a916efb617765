/*
 * Builds a printed cash liquidation report for one branch, date and liquidation id, from
 * PostgreSQL queries and a set of subreports. The constructor fills the header, the signature
 * names and the credit invoice totals right away. When the detail section formats, detail_Format
 * attaches one subreport per block and fills the running totals through SacarValores. The public
 * cajaid field is read only at that point, so a caller must set it after construction and before
 * the report runs. Query failures are shown through CajaDialogo.Error and are not rethrown, so the
 * report still renders without those values.
 */
using Galnelin.Core;
using Core.Clases.CajaDialogo;
using Core.Clases.Forms;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using System;


namespace Galnelin.CuentasxCobrar.Reportes
{
	/// <summary>
	/// Summary description for rptPrincipalLiquidacionCaja.
	/// </summary>
	public class rptPrincipalLiquidacionCaja : SectionReport
	{
        private PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private TextBox txtSucursal;
        private TextBox txtFechas;
        private Detail detail;
        private SubReport subRptIngresos;
        private SubReport subRptEgresos;
        private SubReport subRptTotalesIngresosNetos;
        private SubReport subRptTarjetasCredito;
        private SubReport subRptValesBanco;
        private SubReport subRptDepositosCuenta;
        private SubReport subRptCheques;
        private SubReport subRptEfectivo;
        private PageFooter pageFooter;
        /// <summary>
        /// This connection is shared by every query in this class and handed to each subreport;
        /// nothing here opens or closes it.
        /// </summary>
        private PgSqlConnection psConnection;
        private string sSucursal;
        private DateTime fFechaLiquidacion;
        private Picture picture1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        private SubReport subRptGranTotal;
        private TextBox txtHoraFechaReporte;
        private TextBox textBox5;
        private TextBox textBox3;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        private GrapeCity.ActiveReports.SectionReportModel.Label label6;
        private GrapeCity.ActiveReports.SectionReportModel.Label label7;
        private TextBox txtTotalIngresoNeto;
        private TextBox txtTotalIngresosNetos;
        private TextBox txtDiferencia;
        private SubReport sbRptDiferencia;
        private GrapeCity.ActiveReports.SectionReportModel.Label label8;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        private GrapeCity.ActiveReports.SectionReportModel.Label label10;
        private GrapeCity.ActiveReports.SectionReportModel.Label label11;
        private GrapeCity.ActiveReports.SectionReportModel.Label label12;
        private GrapeCity.ActiveReports.SectionReportModel.Label label13;
        private GrapeCity.ActiveReports.SectionReportModel.Label label14;
        private GrapeCity.ActiveReports.SectionReportModel.Label label15;
        private GrapeCity.ActiveReports.SectionReportModel.Label label16;
        private GrapeCity.ActiveReports.SectionReportModel.Label label17;
        private SubReport subRptPendientes;
        /// <summary>
        /// This is set by the caller after construction; null or empty means the report is not
        /// limited to one caja, which also turns on the pending-documents block and the condensed
        /// title.
        /// </summary>
        public string cajaid;
        private GrapeCity.ActiveReports.SectionReportModel.Label label18;
        private Label lblReporteDescripcion;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private Label label19;
        private TextBox txtElaboradoPor;
        private Line line1;
        private Label label20;
        private TextBox txtAuditadoPor;
        private Line line2;
        private Label label21;
        private Line line3;
        private int iIdLiquidacion;
        private Label label22;
        private Label label23;
        private TextBox txtFacturasAlCredito;
        private Label label24;
        private Label label25;
        private Label label26;
        private TextBox txtNotasCreditoTotal;
        private TextBox txtNotasDebitoTotal;
        private TextBox txtTotalFacturasAlCredito;
        private Line line4;



        /// <summary>
        /// InitializeComponent has to run first, because every later step writes into controls it
        /// creates. The signature lookup uses the parameter directly, so it does not depend on
        /// iIdLiquidacion being assigned yet.
        /// </summary>
        public rptPrincipalLiquidacionCaja(PgSqlConnection pConnection, string pSucursal, DateTime pFechaLiquidacion, int pIdLiquidacion)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            psConnection = pConnection;
            sSucursal = pSucursal;
            fFechaLiquidacion = pFechaLiquidacion;
            CargarElaboradoPorAuditadoPor(pIdLiquidacion);
            iIdLiquidacion = pIdLiquidacion;

            // This assigns a DateTime to Value, so the OutputFormat loaded from resources decides
            // how the date prints, replacing the designer text.
            txtFechas.Value = fFechaLiquidacion;
            Sucursal lSucursal = new Sucursal(psConnection);
            lSucursal.RecuperarRegistro(sSucursal);
            txtSucursal.Text = lSucursal.Descripcion.ToUpper();

            CargarValoresFactCredito(pFechaLiquidacion, pSucursal);
        }

        /// <summary>
        /// Reads only the first row returned: column 0 is the preparer and column 1 the auditor.
        /// With no row, both boxes keep their designer value of null.
        /// </summary>
        public void CargarElaboradoPorAuditadoPor(int pLiqID)
        {
            try
            {
                PgSqlCommand Comando = new PgSqlCommand("select * from contabilidad.ft_cargar_elaborado_por_auditado_por_en_liquidacion (:p_liquidacion_id );", psConnection);
                Comando.Parameters.Add("p_liquidacion_id", PgSqlType.Int).Value = pLiqID;

                using (PgSqlDataReader ldr = Comando.ExecuteReader())
                if (ldr.Read())
                {
                    txtElaboradoPor.Text = ldr.GetString(0);
                    txtAuditadoPor.Text = ldr.GetString(1);
                }
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("¡No se pudo cargar quien Elaboró/Auditó! la Liquidación", ex);
            }
        }




        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

		/// <summary>
		/// Sizes and positions are in inches, on an 8.5 by 11 page with a 7.5 inch print width. The
		/// section order added near the end is page header, group header, detail, group footer,
		/// page footer. The detail Format handler wired here is what loads all the subreports.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptPrincipalLiquidacionCaja));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtSucursal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtFechas = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.picture1 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblReporteDescripcion = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.subRptIngresos = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptEgresos = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptTotalesIngresosNetos = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptTarjetasCredito = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptValesBanco = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptDepositosCuenta = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptCheques = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptEfectivo = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.subRptGranTotal = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtTotalIngresoNeto = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalIngresosNetos = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtDiferencia = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.sbRptDiferencia = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label12 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label13 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label14 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label15 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label16 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label17 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.subRptPendientes = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.label18 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label22 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label23 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtFacturasAlCredito = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label24 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label25 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label26 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtNotasCreditoTotal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtNotasDebitoTotal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTotalFacturasAlCredito = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtHoraFechaReporte = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox5 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.groupHeader1 = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.label19 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtElaboradoPor = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label20 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAuditadoPor = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label21 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReporteDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalIngresoNeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalIngresosNetos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacturasAlCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotasCreditoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotasDebitoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalFacturasAlCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoraFechaReporte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElaboradoPor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditadoPor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label1,
            this.label2,
            this.label3,
            this.txtSucursal,
            this.txtFechas,
            this.picture1,
            this.label4,
            this.lblReporteDescripcion});
            this.pageHeader.Height = 0.9479167F;
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
            // 
            // label1
            // 
            this.label1.Height = 0.25F;
            this.label1.HyperLink = null;
            this.label1.Left = 1.835938F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Times New Roman; font-size: 13pt; font-weight: bold; text-align: cen" +
    "ter";
            this.label1.Text = "LIQUIDACION DE CAJA";
            this.label1.Top = 0.0625F;
            this.label1.Width = 4.3125F;
            // 
            // label2
            // 
            this.label2.Height = 0.1875F;
            this.label2.HyperLink = null;
            this.label2.Left = 2.125F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Times New Roman; text-align: left";
            this.label2.Text = "SUCURSAL:";
            this.label2.Top = 0.5833333F;
            this.label2.Width = 1.75F;
            // 
            // label3
            // 
            this.label3.Height = 0.1875F;
            this.label3.HyperLink = "";
            this.label3.Left = 2.127604F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Times New Roman; text-align: left";
            this.label3.Text = "FECHA DE LIQUIDACION:";
            this.label3.Top = 0.7708333F;
            this.label3.Width = 1.75F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.Height = 0.1875F;
            this.txtSucursal.Left = 3.919271F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-family: Times New Roman";
            this.txtSucursal.Text = "TIENDA SAN PEDRO SULA";
            this.txtSucursal.Top = 0.5833333F;
            this.txtSucursal.Width = 1.9375F;
            // 
            // txtFechas
            // 
            this.txtFechas.Height = 0.1875F;
            this.txtFechas.Left = 3.919271F;
            this.txtFechas.Name = "txtFechas";
            this.txtFechas.OutputFormat = resources.GetString("txtFechas.OutputFormat");
            this.txtFechas.Style = "font-family: Times New Roman";
            this.txtFechas.Text = "28/MAYO/2008";
            this.txtFechas.Top = 0.7708333F;
            this.txtFechas.Width = 1.9375F;
            // 
            // picture1
            // 
            this.picture1.Height = 0.375F;
            this.picture1.ImageData = ((System.IO.Stream)(resources.GetObject("picture1.ImageData")));
            this.picture1.Left = 0.156F;
            this.picture1.Name = "picture1";
            this.picture1.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Stretch;
            this.picture1.Top = 0.062F;
            this.picture1.Width = 1.813F;
            // 
            // label4
            // 
            this.label4.Height = 0.25F;
            this.label4.HyperLink = "";
            this.label4.Left = 1.302083F;
            this.label4.Name = "label4";
            this.label4.Style = "font-size: 15pt; font-weight: bold; text-align: center";
            this.label4.Text = "GALNELIN";
            this.label4.Top = 0.5F;
            this.label4.Visible = false;
            this.label4.Width = 0.75F;
            // 
            // lblReporteDescripcion
            // 
            this.lblReporteDescripcion.Height = 0.25F;
            this.lblReporteDescripcion.HyperLink = null;
            this.lblReporteDescripcion.Left = 1.96875F;
            this.lblReporteDescripcion.Name = "lblReporteDescripcion";
            this.lblReporteDescripcion.Style = "font-family: Times New Roman; font-size: 12pt; text-align: center; ddo-char-set: " +
    "0";
            this.lblReporteDescripcion.Text = "Reporte Condensado";
            this.lblReporteDescripcion.Top = 0.3125F;
            this.lblReporteDescripcion.Width = 4.0625F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.subRptIngresos,
            this.subRptEgresos,
            this.subRptTotalesIngresosNetos,
            this.subRptTarjetasCredito,
            this.subRptValesBanco,
            this.subRptDepositosCuenta,
            this.subRptCheques,
            this.subRptEfectivo,
            this.subRptGranTotal,
            this.label7,
            this.txtTotalIngresoNeto,
            this.txtTotalIngresosNetos,
            this.txtDiferencia,
            this.sbRptDiferencia,
            this.label8,
            this.label9,
            this.label10,
            this.label11,
            this.label12,
            this.label13,
            this.label14,
            this.label15,
            this.label16,
            this.label17,
            this.subRptPendientes,
            this.label18,
            this.label22,
            this.label23,
            this.txtFacturasAlCredito,
            this.label24,
            this.label25,
            this.label26,
            this.txtNotasCreditoTotal,
            this.txtNotasDebitoTotal,
            this.txtTotalFacturasAlCredito,
            this.line4});
            this.detail.Height = 8.35425F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // subRptIngresos
            // 
            this.subRptIngresos.CloseBorder = false;
            this.subRptIngresos.Height = 0.4375F;
            this.subRptIngresos.Left = 0.1875F;
            this.subRptIngresos.Name = "subRptIngresos";
            this.subRptIngresos.Report = null;
            this.subRptIngresos.ReportName = "subReport1";
            this.subRptIngresos.Top = 0.125F;
            this.subRptIngresos.Width = 6.5625F;
            // 
            // subRptEgresos
            // 
            this.subRptEgresos.CloseBorder = false;
            this.subRptEgresos.Height = 0.4375F;
            this.subRptEgresos.Left = 0.1875F;
            this.subRptEgresos.Name = "subRptEgresos";
            this.subRptEgresos.Report = null;
            this.subRptEgresos.ReportName = "subReport1";
            this.subRptEgresos.Top = 0.6875F;
            this.subRptEgresos.Width = 6.5625F;
            // 
            // subRptTotalesIngresosNetos
            // 
            this.subRptTotalesIngresosNetos.CloseBorder = false;
            this.subRptTotalesIngresosNetos.Height = 0.4375F;
            this.subRptTotalesIngresosNetos.Left = 0.1875F;
            this.subRptTotalesIngresosNetos.Name = "subRptTotalesIngresosNetos";
            this.subRptTotalesIngresosNetos.Report = null;
            this.subRptTotalesIngresosNetos.ReportName = "subReport1";
            this.subRptTotalesIngresosNetos.Top = 1.25F;
            this.subRptTotalesIngresosNetos.Width = 6.5625F;
            // 
            // subRptTarjetasCredito
            // 
            this.subRptTarjetasCredito.CloseBorder = false;
            this.subRptTarjetasCredito.Height = 0.4375F;
            this.subRptTarjetasCredito.Left = 0.1875F;
            this.subRptTarjetasCredito.Name = "subRptTarjetasCredito";
            this.subRptTarjetasCredito.Report = null;
            this.subRptTarjetasCredito.ReportName = "subReport1";
            this.subRptTarjetasCredito.Top = 2.3125F;
            this.subRptTarjetasCredito.Width = 6.5625F;
            // 
            // subRptValesBanco
            // 
            this.subRptValesBanco.CloseBorder = false;
            this.subRptValesBanco.Height = 0.4375F;
            this.subRptValesBanco.Left = 0.1875F;
            this.subRptValesBanco.Name = "subRptValesBanco";
            this.subRptValesBanco.Report = null;
            this.subRptValesBanco.ReportName = "subReport1";
            this.subRptValesBanco.Top = 2.875F;
            this.subRptValesBanco.Width = 6.5625F;
            // 
            // subRptDepositosCuenta
            // 
            this.subRptDepositosCuenta.CloseBorder = false;
            this.subRptDepositosCuenta.Height = 0.4375F;
            this.subRptDepositosCuenta.Left = 0.1875F;
            this.subRptDepositosCuenta.Name = "subRptDepositosCuenta";
            this.subRptDepositosCuenta.Report = null;
            this.subRptDepositosCuenta.ReportName = "subReport1";
            this.subRptDepositosCuenta.Top = 3.4375F;
            this.subRptDepositosCuenta.Width = 6.5625F;
            // 
            // subRptCheques
            // 
            this.subRptCheques.CloseBorder = false;
            this.subRptCheques.Height = 0.4375F;
            this.subRptCheques.Left = 0.1875F;
            this.subRptCheques.Name = "subRptCheques";
            this.subRptCheques.Report = null;
            this.subRptCheques.ReportName = "subReport1";
            this.subRptCheques.Top = 4F;
            this.subRptCheques.Width = 6.5625F;
            // 
            // subRptEfectivo
            // 
            this.subRptEfectivo.CloseBorder = false;
            this.subRptEfectivo.Height = 0.1875F;
            this.subRptEfectivo.Left = 0.1875F;
            this.subRptEfectivo.Name = "subRptEfectivo";
            this.subRptEfectivo.Report = null;
            this.subRptEfectivo.ReportName = "subReport1";
            this.subRptEfectivo.Top = 4.5625F;
            this.subRptEfectivo.Width = 6.5625F;
            // 
            // subRptGranTotal
            // 
            this.subRptGranTotal.CloseBorder = false;
            this.subRptGranTotal.Height = 0.4375F;
            this.subRptGranTotal.Left = 0.1875F;
            this.subRptGranTotal.Name = "subRptGranTotal";
            this.subRptGranTotal.Report = null;
            this.subRptGranTotal.ReportName = "subReport1";
            this.subRptGranTotal.Top = 4.83F;
            this.subRptGranTotal.Width = 6.5625F;
            // 
            // label7
            // 
            this.label7.Border.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label7.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label7.Border.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label7.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label7.Border.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label7.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label7.Border.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label7.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label7.Height = 0.1875F;
            this.label7.HyperLink = null;
            this.label7.Left = 0.1875F;
            this.label7.Name = "label7";
            this.label7.Style = "background-color: WhiteSmoke; font-size: 10.5pt; font-weight: bold; text-align: c" +
    "enter";
            this.label7.Text = "DETALLE DE INGRESOS NETO";
            this.label7.Top = 2F;
            this.label7.Width = 6.5625F;
            // 
            // txtTotalIngresoNeto
            // 
            this.txtTotalIngresoNeto.Height = 0.1875F;
            this.txtTotalIngresoNeto.Left = 6.1875F;
            this.txtTotalIngresoNeto.Name = "txtTotalIngresoNeto";
            this.txtTotalIngresoNeto.OutputFormat = resources.GetString("txtTotalIngresoNeto.OutputFormat");
            this.txtTotalIngresoNeto.Style = "font-size: 10pt; font-weight: bold; text-align: right";
            this.txtTotalIngresoNeto.Text = "999,999.99";
            this.txtTotalIngresoNeto.Top = 1.75F;
            this.txtTotalIngresoNeto.Width = 1.25F;
            // 
            // txtTotalIngresosNetos
            // 
            this.txtTotalIngresosNetos.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.ThickSolid;
            this.txtTotalIngresosNetos.Height = 0.1875F;
            this.txtTotalIngresosNetos.Left = 6.5F;
            this.txtTotalIngresosNetos.Name = "txtTotalIngresosNetos";
            this.txtTotalIngresosNetos.OutputFormat = resources.GetString("txtTotalIngresosNetos.OutputFormat");
            this.txtTotalIngresosNetos.Style = "font-size: 10pt; font-weight: bold; text-align: right";
            this.txtTotalIngresosNetos.Text = "999,999.99";
            this.txtTotalIngresosNetos.Top = 5.33F;
            this.txtTotalIngresosNetos.Width = 0.9375F;
            // 
            // txtDiferencia
            // 
            this.txtDiferencia.Height = 0.1875F;
            this.txtDiferencia.Left = 6.1875F;
            this.txtDiferencia.Name = "txtDiferencia";
            this.txtDiferencia.OutputFormat = resources.GetString("txtDiferencia.OutputFormat");
            this.txtDiferencia.Style = "font-size: 10pt; font-weight: bold; text-align: right";
            this.txtDiferencia.Text = "999,999.99";
            this.txtDiferencia.Top = 6.08F;
            this.txtDiferencia.Width = 1.25F;
            // 
            // sbRptDiferencia
            // 
            this.sbRptDiferencia.CloseBorder = false;
            this.sbRptDiferencia.Height = 0.4375F;
            this.sbRptDiferencia.Left = 0.1875F;
            this.sbRptDiferencia.Name = "sbRptDiferencia";
            this.sbRptDiferencia.Report = null;
            this.sbRptDiferencia.ReportName = "subReport1";
            this.sbRptDiferencia.Top = 5.58F;
            this.sbRptDiferencia.Width = 6.5625F;
            // 
            // label8
            // 
            this.label8.Height = 0.1875F;
            this.label8.HyperLink = "";
            this.label8.Left = 0F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Times New Roman; text-align: center";
            this.label8.Text = "+";
            this.label8.Top = 0.125F;
            this.label8.Width = 0.1875F;
            // 
            // label9
            // 
            this.label9.Height = 0.1875F;
            this.label9.HyperLink = "";
            this.label9.Left = 0F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Times New Roman; text-align: center";
            this.label9.Text = "-";
            this.label9.Top = 0.6875F;
            this.label9.Width = 0.1875F;
            // 
            // label10
            // 
            this.label10.Height = 0.1875F;
            this.label10.HyperLink = "";
            this.label10.Left = 0F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Times New Roman; text-align: center";
            this.label10.Text = "=";
            this.label10.Top = 1.1875F;
            this.label10.Width = 0.1875F;
            // 
            // label11
            // 
            this.label11.Height = 0.1875F;
            this.label11.HyperLink = "";
            this.label11.Left = 0F;
            this.label11.Name = "label11";
            this.label11.Style = "font-family: Times New Roman; text-align: center; vertical-align: top";
            this.label11.Text = "+";
            this.label11.Top = 2.3125F;
            this.label11.Width = 0.1875F;
            // 
            // label12
            // 
            this.label12.Height = 0.1875F;
            this.label12.HyperLink = "";
            this.label12.Left = 0F;
            this.label12.Name = "label12";
            this.label12.Style = "font-family: Times New Roman; text-align: center";
            this.label12.Text = "+";
            this.label12.Top = 2.875F;
            this.label12.Width = 0.1875F;
            // 
            // label13
            // 
            this.label13.Height = 0.1875F;
            this.label13.HyperLink = "";
            this.label13.Left = 0F;
            this.label13.Name = "label13";
            this.label13.Style = "font-family: Times New Roman; text-align: center";
            this.label13.Text = "+";
            this.label13.Top = 3.4375F;
            this.label13.Width = 0.1875F;
            // 
            // label14
            // 
            this.label14.Height = 0.1875F;
            this.label14.HyperLink = "";
            this.label14.Left = 0F;
            this.label14.Name = "label14";
            this.label14.Style = "font-family: Times New Roman; text-align: center";
            this.label14.Text = "+";
            this.label14.Top = 4F;
            this.label14.Width = 0.1875F;
            // 
            // label15
            // 
            this.label15.Height = 0.1875F;
            this.label15.HyperLink = "";
            this.label15.Left = 0F;
            this.label15.Name = "label15";
            this.label15.Style = "font-family: Times New Roman; text-align: center";
            this.label15.Text = "+";
            this.label15.Top = 4.5625F;
            this.label15.Visible = false;
            this.label15.Width = 0.1875F;
            // 
            // label16
            // 
            this.label16.Height = 0.1875F;
            this.label16.HyperLink = "";
            this.label16.Left = 0F;
            this.label16.Name = "label16";
            this.label16.Style = "font-family: Times New Roman; text-align: center";
            this.label16.Text = "=";
            this.label16.Top = 4.83F;
            this.label16.Width = 0.1875F;
            // 
            // label17
            // 
            this.label17.Height = 0.1875F;
            this.label17.HyperLink = "";
            this.label17.Left = 0F;
            this.label17.Name = "label17";
            this.label17.Style = "font-family: Times New Roman; text-align: center";
            this.label17.Text = "=";
            this.label17.Top = 5.58F;
            this.label17.Width = 0.1875F;
            // 
            // subRptPendientes
            // 
            this.subRptPendientes.CloseBorder = false;
            this.subRptPendientes.Height = 0.4375F;
            this.subRptPendientes.Left = 0.187F;
            this.subRptPendientes.Name = "subRptPendientes";
            this.subRptPendientes.Report = null;
            this.subRptPendientes.ReportName = "subReport1";
            this.subRptPendientes.Top = 7.858F;
            this.subRptPendientes.Width = 6.5625F;
            // 
            // label18
            // 
            this.label18.Border.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label18.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label18.Border.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label18.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label18.Border.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label18.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label18.Border.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label18.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label18.Height = 0.1875F;
            this.label18.HyperLink = "";
            this.label18.Left = 0.187F;
            this.label18.Name = "label18";
            this.label18.Style = "background-color: WhiteSmoke; font-size: 10.5pt; font-weight: bold; text-align: c" +
    "enter";
            this.label18.Text = "DETALLE DE DOCUMENTOS PENDIENTES";
            this.label18.Top = 7.606F;
            this.label18.Width = 6.5625F;
            // 
            // label22
            // 
            this.label22.Border.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label22.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label22.Border.LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label22.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label22.Border.RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label22.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label22.Border.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.label22.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label22.Height = 0.1875F;
            this.label22.HyperLink = "";
            this.label22.Left = 0.188F;
            this.label22.Name = "label22";
            this.label22.Style = "background-color: WhiteSmoke; font-size: 10.5pt; font-weight: bold; text-align: c" +
    "enter";
            this.label22.Text = "DETALLE DE DOCUMENTOS CREDITO";
            this.label22.Top = 6.348F;
            this.label22.Width = 6.5625F;
            // 
            // label23
            // 
            this.label23.Height = 0.2F;
            this.label23.HyperLink = null;
            this.label23.Left = 0.188F;
            this.label23.Name = "label23";
            this.label23.Style = "";
            this.label23.Text = "Facturas al Crédito:";
            this.label23.Top = 6.65F;
            this.label23.Width = 1.479F;
            // 
            // txtFacturasAlCredito
            // 
            this.txtFacturasAlCredito.Height = 0.2F;
            this.txtFacturasAlCredito.Left = 2.598F;
            this.txtFacturasAlCredito.Name = "txtFacturasAlCredito";
            this.txtFacturasAlCredito.OutputFormat = resources.GetString("txtFacturasAlCredito.OutputFormat");
            this.txtFacturasAlCredito.Style = "text-align: right";
            this.txtFacturasAlCredito.Text = null;
            this.txtFacturasAlCredito.Top = 6.65F;
            this.txtFacturasAlCredito.Width = 1.167F;
            // 
            // label24
            // 
            this.label24.Height = 0.2F;
            this.label24.HyperLink = null;
            this.label24.Left = 0.187F;
            this.label24.Name = "label24";
            this.label24.Style = "";
            this.label24.Text = "( - ) Notas Crédito:";
            this.label24.Top = 6.85F;
            this.label24.Width = 1.479F;
            // 
            // label25
            // 
            this.label25.Height = 0.2F;
            this.label25.HyperLink = null;
            this.label25.Left = 0.187F;
            this.label25.Name = "label25";
            this.label25.Style = "";
            this.label25.Text = "( + ) Notas Dédito:";
            this.label25.Top = 7.05F;
            this.label25.Width = 1.479F;
            // 
            // label26
            // 
            this.label26.Height = 0.2F;
            this.label26.HyperLink = null;
            this.label26.Left = 0.187F;
            this.label26.Name = "label26";
            this.label26.Style = "font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
            this.label26.Text = "Total Facturas al Crédito:";
            this.label26.Top = 7.26F;
            this.label26.Width = 1.875F;
            // 
            // txtNotasCreditoTotal
            // 
            this.txtNotasCreditoTotal.Height = 0.2F;
            this.txtNotasCreditoTotal.Left = 2.598F;
            this.txtNotasCreditoTotal.Name = "txtNotasCreditoTotal";
            this.txtNotasCreditoTotal.OutputFormat = resources.GetString("txtNotasCreditoTotal.OutputFormat");
            this.txtNotasCreditoTotal.Style = "text-align: right";
            this.txtNotasCreditoTotal.Text = null;
            this.txtNotasCreditoTotal.Top = 6.85F;
            this.txtNotasCreditoTotal.Width = 1.167F;
            // 
            // txtNotasDebitoTotal
            // 
            this.txtNotasDebitoTotal.Height = 0.2F;
            this.txtNotasDebitoTotal.Left = 2.598F;
            this.txtNotasDebitoTotal.Name = "txtNotasDebitoTotal";
            this.txtNotasDebitoTotal.OutputFormat = resources.GetString("txtNotasDebitoTotal.OutputFormat");
            this.txtNotasDebitoTotal.Style = "text-align: right";
            this.txtNotasDebitoTotal.Text = null;
            this.txtNotasDebitoTotal.Top = 7.05F;
            this.txtNotasDebitoTotal.Width = 1.167F;
            // 
            // txtTotalFacturasAlCredito
            // 
            this.txtTotalFacturasAlCredito.Height = 0.2F;
            this.txtTotalFacturasAlCredito.Left = 2.598F;
            this.txtTotalFacturasAlCredito.Name = "txtTotalFacturasAlCredito";
            this.txtTotalFacturasAlCredito.OutputFormat = resources.GetString("txtTotalFacturasAlCredito.OutputFormat");
            this.txtTotalFacturasAlCredito.Style = "font-size: 9.75pt; font-weight: bold; text-align: right; ddo-char-set: 0";
            this.txtTotalFacturasAlCredito.Text = null;
            this.txtTotalFacturasAlCredito.Top = 7.26F;
            this.txtTotalFacturasAlCredito.Width = 1.167F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 2.598F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 7.25F;
            this.line4.Width = 1.167F;
            this.line4.X1 = 2.598F;
            this.line4.X2 = 3.765F;
            this.line4.Y1 = 7.25F;
            this.line4.Y2 = 7.25F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label5,
            this.label6,
            this.textBox3,
            this.txtHoraFechaReporte,
            this.textBox5});
            this.pageFooter.Height = 0.28125F;
            this.pageFooter.Name = "pageFooter";
            // 
            // label5
            // 
            this.label5.Height = 0.1875F;
            this.label5.HyperLink = "";
            this.label5.Left = 6.8125F;
            this.label5.Name = "label5";
            this.label5.Style = "text-align: center";
            this.label5.Text = "de";
            this.label5.Top = 0.046875F;
            this.label5.Width = 0.3125F;
            // 
            // label6
            // 
            this.label6.Height = 0.1875F;
            this.label6.HyperLink = "";
            this.label6.Left = 6.0625F;
            this.label6.Name = "label6";
            this.label6.Style = "text-align: center";
            this.label6.Text = "Pag.";
            this.label6.Top = 0.046875F;
            this.label6.Width = 0.3125F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.1875F;
            this.textBox3.Left = 6.5F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "text-align: center";
            this.textBox3.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.textBox3.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.textBox3.Text = null;
            this.textBox3.Top = 0.046875F;
            this.textBox3.Width = 0.25F;
            // 
            // txtHoraFechaReporte
            // 
            this.txtHoraFechaReporte.Height = 0.1875F;
            this.txtHoraFechaReporte.Left = 0.0625F;
            this.txtHoraFechaReporte.Name = "txtHoraFechaReporte";
            this.txtHoraFechaReporte.Text = null;
            this.txtHoraFechaReporte.Top = 0.046875F;
            this.txtHoraFechaReporte.Width = 3.5F;
            // 
            // textBox5
            // 
            this.textBox5.Height = 0.1875F;
            this.textBox5.Left = 7.1875F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "text-align: center";
            this.textBox5.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.textBox5.Text = null;
            this.textBox5.Top = 0.046875F;
            this.textBox5.Width = 0.25F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Height = 0F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label19,
            this.txtElaboradoPor,
            this.line1,
            this.label20,
            this.txtAuditadoPor,
            this.line2,
            this.label21,
            this.line3});
            this.groupFooter1.Height = 0.791375F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // label19
            // 
            this.label19.Height = 0.2F;
            this.label19.HyperLink = null;
            this.label19.Left = 0F;
            this.label19.Name = "label19";
            this.label19.Style = "font-size: 9pt; text-align: center; ddo-char-set: 0";
            this.label19.Text = "Elaborado Por";
            this.label19.Top = 0.461F;
            this.label19.Width = 2.188F;
            // 
            // txtElaboradoPor
            // 
            this.txtElaboradoPor.Height = 0.2F;
            this.txtElaboradoPor.Left = 0F;
            this.txtElaboradoPor.Name = "txtElaboradoPor";
            this.txtElaboradoPor.Style = "text-align: center";
            this.txtElaboradoPor.Text = null;
            this.txtElaboradoPor.Top = 0.591F;
            this.txtElaboradoPor.Width = 2.188F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0.461F;
            this.line1.Width = 2.188F;
            this.line1.X1 = 0F;
            this.line1.X2 = 2.188F;
            this.line1.Y1 = 0.461F;
            this.line1.Y2 = 0.461F;
            // 
            // label20
            // 
            this.label20.Height = 0.2F;
            this.label20.HyperLink = null;
            this.label20.Left = 2.598F;
            this.label20.Name = "label20";
            this.label20.Style = "font-size: 9pt; text-align: center; ddo-char-set: 0";
            this.label20.Text = "Auditado Por:";
            this.label20.Top = 0.461F;
            this.label20.Width = 2.188F;
            // 
            // txtAuditadoPor
            // 
            this.txtAuditadoPor.Height = 0.2F;
            this.txtAuditadoPor.Left = 2.598F;
            this.txtAuditadoPor.Name = "txtAuditadoPor";
            this.txtAuditadoPor.Style = "text-align: center";
            this.txtAuditadoPor.Text = null;
            this.txtAuditadoPor.Top = 0.5913751F;
            this.txtAuditadoPor.Width = 2.188F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 2.598F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 0.461F;
            this.line2.Width = 2.188009F;
            this.line2.X1 = 2.598F;
            this.line2.X2 = 4.786009F;
            this.line2.Y1 = 0.461F;
            this.line2.Y2 = 0.461F;
            // 
            // label21
            // 
            this.label21.Height = 0.2F;
            this.label21.HyperLink = null;
            this.label21.Left = 5.249F;
            this.label21.Name = "label21";
            this.label21.Style = "font-size: 9pt; text-align: center; ddo-char-set: 0";
            this.label21.Text = "Autorizado Por:";
            this.label21.Top = 0.461F;
            this.label21.Width = 2.188F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 5.249F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 0.461F;
            this.line3.Width = 2.188009F;
            this.line3.X1 = 5.249F;
            this.line3.X2 = 7.437009F;
            this.line3.Y1 = 0.461F;
            this.line3.Y2 = 0.461F;
            // 
            // rptPrincipalLiquidacionCaja
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.3F;
            this.PageSettings.Margins.Left = 0.25F;
            this.PageSettings.Margins.Right = 0.1F;
            this.PageSettings.Margins.Top = 0.2F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
            "font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptPrincipalLiquidacionCaja_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReporteDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalIngresoNeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalIngresosNetos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFacturasAlCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotasCreditoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotasDebitoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalFacturasAlCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHoraFechaReporte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtElaboradoPor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditadoPor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }


        /// <summary>
        /// Each block gets a fresh subreport built from the same branch, date, liquidation id and
        /// cajaid, plus an integer type code. The same codes go to SacarValores as tiporeporte, so
        /// a total box sums the same rows its subreport lists.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            rptSubReportesLiquidacion lrptIngresos = new rptSubReportesLiquidacion(psConnection, sSucursal, fFechaLiquidacion, 1, iIdLiquidacion, cajaid);
            subRptIngresos.Report = lrptIngresos;

            rptSubReportesLiquidacion lrptEgresos = new rptSubReportesLiquidacion(psConnection, sSucursal, fFechaLiquidacion, 2, iIdLiquidacion, cajaid);
            subRptEgresos.Report = lrptEgresos;

            rptSubReportesLiquidacion lrptTotIngresosNetos = new rptSubReportesLiquidacion(psConnection, sSucursal, fFechaLiquidacion, 3, iIdLiquidacion, cajaid);
            subRptTotalesIngresosNetos.Report = lrptTotIngresosNetos;
            // The total beside the type 3 subreport is the sum of montototal for type 3. For
            // example, rows of 100.00 and 250.50 would show 350.50.
            txtTotalIngresoNeto.Value = SacarValores(3);

            rptSubReportesLiquidacion lrptMenosTarjeteta = new rptSubReportesLiquidacion(psConnection, sSucursal, fFechaLiquidacion, 4, iIdLiquidacion, cajaid);
            subRptTarjetasCredito.Report = lrptMenosTarjeteta;

            // Types 6 and 7 use the Faltantes subreport class, and type 8 below uses the cheques
            // class. The other blocks share rptSubReportesLiquidacion.
            rptSubReportesLiquidacionFaltantes lrptValeBanco = new rptSubReportesLiquidacionFaltantes(psConnection, sSucursal, fFechaLiquidacion, 6, iIdLiquidacion, cajaid);
            subRptValesBanco.Report = lrptValeBanco;

            rptSubReportesLiquidacionFaltantes lrptDepositoCuenta = new rptSubReportesLiquidacionFaltantes(psConnection, sSucursal, fFechaLiquidacion, 7, iIdLiquidacion, cajaid);
            subRptDepositosCuenta.Report = lrptDepositoCuenta;

            rptSubReporteLIquidacionCheques lrptCheques = new rptSubReporteLIquidacionCheques(psConnection, sSucursal, fFechaLiquidacion, 8, iIdLiquidacion, cajaid);
            subRptCheques.Report = lrptCheques;

            // Type 5 is created after type 8, but where it prints comes from its Top value in
            // InitializeComponent, not from the order of creation.
            rptSubReportesLiquidacion lrptEfectivo = new rptSubReportesLiquidacion(psConnection, sSucursal, fFechaLiquidacion, 5, iIdLiquidacion, cajaid);
            subRptEfectivo.Report = lrptEfectivo;

            rptSubReportesLiquidacion lrptGranTotal = new rptSubReportesLiquidacion(psConnection, sSucursal, fFechaLiquidacion, 9, iIdLiquidacion, cajaid);
            subRptGranTotal.Report = lrptGranTotal;
            txtTotalIngresosNetos.Value = SacarValores(9);

            rptSubReportesLiquidacion lrptDiferencia = new rptSubReportesLiquidacion(psConnection, sSucursal, fFechaLiquidacion, 10, iIdLiquidacion, cajaid);
            sbRptDiferencia.Report = lrptDiferencia;
            txtDiferencia.Value = SacarValores(10);

            // The label is hidden first, so when a cajaid is set the header stays hidden and
            // subRptPendientes keeps a null Report.
            label18.Visible = false;
            //Sólo generará documentos pendientes cuando la consulta no sea por cajaid
            if (string.IsNullOrEmpty(cajaid))
            {
                label18.Visible = true;
                // Inside this branch cajaid is always null or empty.
                rptSubReporteDocumentosPendientes lrptPendientes = new rptSubReporteDocumentosPendientes(psConnection, iIdLiquidacion, cajaid, sSucursal, fFechaLiquidacion);
                subRptPendientes.Report = lrptPendientes;
            }

        }

        /// <summary>
        /// Each call also rewrites the report title, so the caja name is looked up once per total,
        /// three times per format. It returns the scalar sum, DBNull.Value when the function yields
        /// no rows (SQL SUM of nothing is NULL), or a bare object when the query throws.
        /// </summary>
        private Object SacarValores(int pTipoReporte)
        {
            // This non-null value is what the caller receives if the sum query fails, since the
            // catch leaves it unchanged.
            Object valor = new Object();

            if (string.IsNullOrEmpty(cajaid))
            {
                lblReporteDescripcion.Text = "Reporte de Liquidación Condensado";
            }
            else
            {
                try
                {
                    PgSqlCommand Comando = new PgSqlCommand("select nombrecaja from caja where cajaid = :cajaid", psConnection);
                    Comando.Parameters.Add("cajaid", PgSqlType.VarChar).Value = cajaid;
                    // Convert.ToString turns a missing row into an empty string, so the title then
                    // ends right after "Caja: ".
                    string lnomcaja = Convert.ToString(Comando.ExecuteScalar());
                    lblReporteDescripcion.Text = "Reporte de Liquidación Caja: " + lnomcaja;
                }
                catch (Exception ex)
                {
                    CajaDialogo.Error("No se pudo recuperar el nombre de la Caja!", ex);
                }
            }

            

            try
            {
                // cajaid is sent even when null or empty, so the database function receives it
                // unchanged on both the branch-wide and the per-caja paths.
                PgSqlCommand Comando = new PgSqlCommand("select sum(montototal) from contabilidad.v2_sp_subreportesliquidacion_v2_x_caja(:sucursal,:fechaliquidacion,:tiporeporte,:idliquidacion, :cajaid )", psConnection);
                Comando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                Comando.Parameters.Add("fechaliquidacion", PgSqlType.Date).Value = fFechaLiquidacion;
                Comando.Parameters.Add("tiporeporte", PgSqlType.Int).Value = pTipoReporte;
                Comando.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
                Comando.Parameters.Add("cajaid", PgSqlType.VarChar).Value = cajaid;
                valor = Comando.ExecuteScalar();
                

            }
            catch(Exception ex)
            {
                CajaDialogo.Error("No se pudo recuperar el subreporte de Liquidación!", ex);
            }

            return valor;
        }


        /// <summary>
        /// This is attached to the header's Format event but has no body, so the header shows only
        /// what the constructor set.
        /// </summary>
        private void pageHeader_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This filters by date and branch only, ignoring both the liquidation id and cajaid. Note
        /// the column order: 1 is debit notes and 2 is credit notes, the reverse of the printed
        /// rows.
        /// </summary>
        private void CargarValoresFactCredito(DateTime pFecha, string pSucursal)
        {
            try
            {
                PgSqlCommand Comando = new PgSqlCommand("select * from public.ft_detalle_liquidacion_cobros_credito (:p_fecha, :p_sucursal);", psConnection);
                Comando.Parameters.Add("p_fecha", PgSqlType.Date).Value = pFecha;
                Comando.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = pSucursal;

                using (PgSqlDataReader ldr = Comando.ExecuteReader())
                if (ldr.Read())
                {
                    // GetDecimal expects a numeric, non-null column; any failure falls to the
                    // catch and leaves all four boxes empty.
                    txtFacturasAlCredito.Text = ldr.GetDecimal(0).ToString();
                    txtNotasDebitoTotal.Text = ldr.GetDecimal(1).ToString();
                    txtNotasCreditoTotal.Text = ldr.GetDecimal(2).ToString();
                    txtTotalFacturasAlCredito.Text = ldr.GetDecimal(3).ToString();
                }
            }
            catch(Exception ex)
            {
                CajaDialogo.Error("No se pudo cargar los datos de Facturación al Crédito!", ex);
            }
        }

        /// <summary>
        /// This is wired to ReportStart in InitializeComponent and has no body; all setup happens
        /// in the constructor and detail_Format.
        /// </summary>
        private void rptPrincipalLiquidacionCaja_ReportStart(object sender, EventArgs e)
        {

        }
    }
}
