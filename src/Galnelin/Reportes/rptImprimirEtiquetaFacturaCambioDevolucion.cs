/*
 * Builds a small printable label for a sales or exchange/return document. The label has a Code 93
 * barcode with a type prefix and the document number, plus the store name, number, date and time.
 * Both constructors fill controls created by InitializeComponent, so that call must come first.
 * The longer constructor also loads the loyalty client and asks the branch's points proxy for the
 * current points.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports.Export.Pdf;
using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
	public class rptImprimirEtiquetaFacturaCambioDevolucion : GrapeCity.ActiveReports.SectionReport
	{
        /// <summary>
        /// Passed to every lookup (client, branch, points proxy); nothing shown here opens or
        /// closes it.
        /// </summary>
        private PgSqlConnection psConnection;
        private string sNumeroDocumento;
        private Galnelin.CuentasxCobrar.frmIngresoCaja.TiposDocumentos tTipoDocumento;
        private int iPuntosEnTransito;
        private int iPuntosAnteriores;
        private int iPuntosActuales;
        private int iClienteID;
        private string sSucursal;

        private global::Core.Lealtad.Clases.ClienteLealtad cliente;

        

        /// <summary>
        /// Constructor for registered customers; the client ID drives both the loyalty record load
        /// and the points query, whose result is stored in iPuntosActuales.
        /// </summary>
        public rptImprimirEtiquetaFacturaCambioDevolucion(PgSqlConnection pConnection, string NumeroDocumento, Galnelin.CuentasxCobrar.frmIngresoCaja.TiposDocumentos pTipoDocumento, string pSucursal, int pPuntosEntransito, int pClienteID)
        {
            InitializeComponent();

            // DEBITO and CREDITO share "FA$$" and CambioDevolucion gets "CD$$", so exchange
            // "00-103" encodes as "CD$$00-103"; any other type keeps the barcode text set in
            // InitializeComponent.
            switch (pTipoDocumento)
            {
                case Galnelin.CuentasxCobrar.frmIngresoCaja.TiposDocumentos.DEBITO:
                case Galnelin.CuentasxCobrar.frmIngresoCaja.TiposDocumentos.CREDITO:
                    barcode1.Text = "FA$$" + NumeroDocumento;
                    break;
                case Galnelin.CuentasxCobrar.frmIngresoCaja.TiposDocumentos.CambioDevolucion:
                    barcode1.Text = "CD$$" + NumeroDocumento;
                    break;
            }

            psConnection = pConnection;

            // Replaces the 8.5 by 11 paper size from InitializeComponent with the printer's
            // default size.
            this.PageSettings.DefaultPaperSize = true;

            
            tTipoDocumento = pTipoDocumento;
            iPuntosEnTransito  = pPuntosEntransito;
            iClienteID = pClienteID;
            sSucursal = pSucursal;
                     

            // iClienteID must be assigned above before this load, or the lookup would use zero.
            cliente = new global::Core.Lealtad.Clases.ClienteLealtad(psConnection);
            cliente.RecuperarRegistro(iClienteID);

            Galnelin.Core.Sucursal clsSucursal = new Core.Sucursal(psConnection);
            clsSucursal.RecuperarRegistro(pSucursal);

            lblTienda.Text = "GALNELIN - " + clsSucursal.Descripcion;
            
            this.txtNumeroFactura.Value = NumeroDocumento;
            // Date and time are taken when the report is constructed, not when it prints.
            this.txtFecha.Value = DateTime.Now.Date;
            this.txtHora.Value = DateTime.Now.TimeOfDay.ToString();
            global::Core.Lealtad.Clases.MisPuntosProxy proxy = new global::Core.Lealtad.Clases.MisPuntosProxy(psConnection, sSucursal);
            iPuntosActuales = proxy.ConsultaPuntos(iClienteID.ToString());
            
        }

        /// <summary>
        /// Constructor para Imprimir solo el número de factura los no registrados
        /// </summary>
        public rptImprimirEtiquetaFacturaCambioDevolucion(PgSqlConnection pConnection, string NumeroDocumento, Galnelin.CuentasxCobrar.frmIngresoCaja.TiposDocumentos pTipoDocumento, string pSucursal)
        {
            // Same steps as the loyalty constructor but without the client load or points query,
            // so the client and points fields keep their defaults.
            InitializeComponent();

            switch (pTipoDocumento)
            {
                case Galnelin.CuentasxCobrar.frmIngresoCaja.TiposDocumentos.DEBITO:
                case Galnelin.CuentasxCobrar.frmIngresoCaja.TiposDocumentos.CREDITO:
                    this.barcode1.Text = "FA$$" + NumeroDocumento;
                    break;
                case Galnelin.CuentasxCobrar.frmIngresoCaja.TiposDocumentos.CambioDevolucion:
                    this.barcode1.Text = "CD$$" + NumeroDocumento;
                    break;
            }

            psConnection = pConnection;

            this.PageSettings.DefaultPaperSize = true;


            tTipoDocumento = pTipoDocumento;
            sSucursal = pSucursal;

            Galnelin.Core.Sucursal clsSucursal = new Core.Sucursal(psConnection);
            clsSucursal.RecuperarRegistro(pSucursal);

            lblTienda.Text = "GALNELIN - " + clsSucursal.Descripcion;

            this.txtNumeroFactura.Value = NumeroDocumento;
            this.txtFecha.Value = DateTime.Now.Date;
            this.txtHora.Value = DateTime.Now.TimeOfDay.ToString();
        }

		#region ActiveReports Designer generated code
		private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
		private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
		private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
		private GrapeCity.ActiveReports.SectionReportModel.Barcode barcode1;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblTienda;
		private GrapeCity.ActiveReports.SectionReportModel.Label label2;
		private GrapeCity.ActiveReports.SectionReportModel.Line line1;
		private GrapeCity.ActiveReports.SectionReportModel.Line line2;
		private GrapeCity.ActiveReports.SectionReportModel.Label label20;
		private GrapeCity.ActiveReports.SectionReportModel.Label label23;
		private GrapeCity.ActiveReports.SectionReportModel.Label label26;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtNumeroFactura;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtFecha;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtHora;

        /// <summary>
        /// Only forwards to the base report; the shared connection is left untouched.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		/// <summary>
		/// Places every visible control in the page header, with zero-height detail and footer,
		/// zero margins and a print width of about 2.8 inches, so the output is one narrow label;
		/// date and time formats come from the class resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptImprimirEtiquetaFacturaCambioDevolucion));
			this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
			this.barcode1 = new GrapeCity.ActiveReports.SectionReportModel.Barcode();
			this.lblTienda = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.label20 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label23 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label26 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.txtNumeroFactura = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtFecha = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.txtHora = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
			((System.ComponentModel.ISupportInitialize)(this.lblTienda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroFactura)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.barcode1,
            this.lblTienda,
            this.label2,
            this.line1,
            this.line2,
            this.label20,
            this.label23,
            this.label26,
            this.txtNumeroFactura,
            this.txtFecha,
            this.txtHora});
			this.pageHeader.Height = 1.802083F;
			this.pageHeader.Name = "pageHeader";
			// 
			// barcode1
			// 
			this.barcode1.Font = new System.Drawing.Font("Courier New", 13F, System.Drawing.FontStyle.Bold);
			this.barcode1.Height = 0.5625F;
			this.barcode1.Left = 0.437F;
			this.barcode1.Name = "barcode1";
			this.barcode1.QuietZoneBottom = 0F;
			this.barcode1.QuietZoneLeft = 0F;
			this.barcode1.QuietZoneRight = 0F;
			this.barcode1.QuietZoneTop = 0F;
			this.barcode1.Style = GrapeCity.ActiveReports.SectionReportModel.BarCodeStyle.Code_93;
			this.barcode1.Text = "FA$$00-103";
			this.barcode1.Top = 0.487F;
			this.barcode1.Width = 2.125F;
			this.barcode1.QRCode.Encoding = System.Text.Encoding.GetEncoding(65001);
			// 
			// lblTienda
			// 
			this.lblTienda.Height = 0.1875F;
			this.lblTienda.HyperLink = null;
			this.lblTienda.Left = 0.0625F;
			this.lblTienda.Name = "lblTienda";
			this.lblTienda.Style = "text-align: center";
			this.lblTienda.Text = "GALNELIN";
			this.lblTienda.Top = 0.0625F;
			this.lblTienda.Width = 2.6F;
			// 
			// label2
			// 
			this.label2.Height = 0.1875F;
			this.label2.HyperLink = null;
			this.label2.Left = 0.1354167F;
			this.label2.Name = "label2";
			this.label2.Style = "font-size: 8pt; text-align: center";
			this.label2.Text = "Distribuidora Modelo S.A.";
			this.label2.Top = 0.25F;
			this.label2.Width = 2.53F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 0.125F;
			this.line1.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Dot;
			this.line1.LineWeight = 3F;
			this.line1.Name = "line1";
			this.line1.Top = 0.437F;
			this.line1.Width = 2.575F;
			this.line1.X1 = 0.125F;
			this.line1.X2 = 2.7F;
			this.line1.Y1 = 0.437F;
			this.line1.Y2 = 0.437F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 0.125F;
			this.line2.LineStyle = GrapeCity.ActiveReports.SectionReportModel.LineStyle.Dot;
			this.line2.LineWeight = 3F;
			this.line2.Name = "line2";
			this.line2.Top = 1.109F;
			this.line2.Width = 2.575F;
			this.line2.X1 = 0.125F;
			this.line2.X2 = 2.7F;
			this.line2.Y1 = 1.109F;
			this.line2.Y2 = 1.109F;
			// 
			// label20
			// 
			this.label20.Height = 0.1979167F;
			this.label20.HyperLink = null;
			this.label20.Left = 0.062F;
			this.label20.Name = "label20";
			this.label20.Style = "font-size: 7pt";
			this.label20.Text = "Factura No.";
			this.label20.Top = 1.169F;
			this.label20.Width = 1F;
			// 
			// label23
			// 
			this.label23.Height = 0.1979167F;
			this.label23.HyperLink = null;
			this.label23.Left = 0.062F;
			this.label23.Name = "label23";
			this.label23.Style = "font-size: 7pt";
			this.label23.Text = "Fecha:";
			this.label23.Top = 1.3565F;
			this.label23.Width = 1F;
			// 
			// label26
			// 
			this.label26.Height = 0.1979167F;
			this.label26.HyperLink = null;
			this.label26.Left = 0.062F;
			this.label26.Name = "label26";
			this.label26.Style = "font-size: 7pt";
			this.label26.Text = "Hora:";
			this.label26.Top = 1.544F;
			this.label26.Width = 1F;
			// 
			// txtNumeroFactura
			// 
			this.txtNumeroFactura.Height = 0.1875F;
			this.txtNumeroFactura.Left = 0.6245F;
			this.txtNumeroFactura.Name = "txtNumeroFactura";
			this.txtNumeroFactura.Style = "font-size: 7pt";
			this.txtNumeroFactura.Text = null;
			this.txtNumeroFactura.Top = 1.169F;
			this.txtNumeroFactura.Width = 2F;
			// 
			// txtFecha
			// 
			this.txtFecha.Height = 0.1875F;
			this.txtFecha.Left = 0.6245F;
			this.txtFecha.Name = "txtFecha";
			this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
			this.txtFecha.Style = "font-size: 7pt";
			this.txtFecha.Text = null;
			this.txtFecha.Top = 1.3565F;
			this.txtFecha.Width = 2F;
			// 
			// txtHora
			// 
			this.txtHora.Height = 0.1875F;
			this.txtHora.Left = 0.6245F;
			this.txtHora.Name = "txtHora";
			this.txtHora.OutputFormat = resources.GetString("txtHora.OutputFormat");
			this.txtHora.Style = "font-size: 7pt";
			this.txtHora.Text = null;
			this.txtHora.Top = 1.544F;
			this.txtHora.Width = 2F;
			// 
			// detail
			// 
			this.detail.Height = 0F;
			this.detail.Name = "detail";
			// 
			// pageFooter
			// 
			this.pageFooter.Height = 0F;
			this.pageFooter.Name = "pageFooter";
			// 
			// rptImprimirEtiquetaFacturaCambioDevolucion
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Bottom = 0F;
			this.PageSettings.Margins.Left = 0F;
			this.PageSettings.Margins.Right = 0F;
			this.PageSettings.Margins.Top = 0F;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 2.805856F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: norma" +
                        "l; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: it" +
                        "alic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.lblTienda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroFactura)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
