namespace Galnelin.CuentasxCobrar
{
    partial class rptVales
    {
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTransaccion;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTipoVale;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMonto;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtFecha;
        private GrapeCity.ActiveReports.SectionReportModel.Label label6;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCuenta;
        private GrapeCity.ActiveReports.SectionReportModel.Label label7;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtBanco;
        private GrapeCity.ActiveReports.SectionReportModel.Label label8;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        private GrapeCity.ActiveReports.SectionReportModel.Label label10;
        private GrapeCity.ActiveReports.SectionReportModel.Line line3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox6;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMontoLempiras;
        private GrapeCity.ActiveReports.SectionReportModel.Label label14;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtEntregadopor;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAutorizadopor;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtCaja;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTasaCambio;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.Label label11;
        private GrapeCity.ActiveReports.SectionReportModel.Line line4;
        private GrapeCity.ActiveReports.SectionReportModel.Label null3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMontoLempiras;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label12;
        private GrapeCity.ActiveReports.SectionReportModel.Label label13;
        private GrapeCity.ActiveReports.SectionReportModel.Label label15;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtNumeroCorrelativo;
        private GrapeCity.ActiveReports.SectionReportModel.Label label16;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox1;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtTipoVale;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMonedaID;

        #region ActiveReport Designer generated code

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptVales));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.null3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtTransaccion = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblTipoVale = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtMonto = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtFecha = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtCuenta = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtBanco = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox6 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMontoLempiras = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtMontoLempiras = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label14 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtEntregadopor = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtAutorizadopor = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtCaja = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtTasaCambio = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line4 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label12 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label13 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label15 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtNumeroCorrelativo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label16 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtTipoVale = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtMonedaID = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.null3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransaccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTipoVale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMontoLempiras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoLempiras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntregadopor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutorizadopor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTasaCambio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCorrelativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoVale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonedaID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Height = 0F;
            this.pageHeader.Name = "pageHeader";
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.null3,
            this.label2,
            this.txtTransaccion,
            this.lblTipoVale,
            this.txtMonto,
            this.label5,
            this.txtFecha,
            this.label6,
            this.txtCuenta,
            this.label7,
            this.txtBanco,
            this.label8,
            this.textBox6,
            this.label9,
            this.label10,
            this.lblMontoLempiras,
            this.txtMontoLempiras,
            this.label14,
            this.txtEntregadopor,
            this.txtAutorizadopor,
            this.label4,
            this.txtCaja,
            this.txtTasaCambio,
            this.label3,
            this.label1,
            this.label11,
            this.line4,
            this.line3,
            this.label12,
            this.label13,
            this.label15,
            this.txtNumeroCorrelativo,
            this.label16,
            this.textBox1,
            this.txtTipoVale,
            this.txtMonedaID});
            this.detail.Height = 4.458333F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // null3
            // 
            this.null3.Height = 0.8125F;
            this.null3.HyperLink = null;
            this.null3.Left = 0.0625F;
            this.null3.Name = "null3";
            this.null3.Style = "color: scrollbar; font-family: Arial Rounded MT Bold; font-size: 48pt; text-align: center; ddo-char-set: 0";
            this.null3.Text = "NULO";
            this.null3.Top = 1.656F;
            this.null3.Visible = false;
            this.null3.Width = 2.6875F;
            // 
            // label2
            // 
            this.label2.Height = 0.125F;
            this.label2.HyperLink = null;
            this.label2.Left = 0F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.label2.Text = "No.";
            this.label2.Top = 0.562F;
            this.label2.Visible = false;
            this.label2.Width = 0.3125F;
            // 
            // txtTransaccion
            // 
            this.txtTransaccion.DataField = "numerotransaccion";
            this.txtTransaccion.Height = 0.125F;
            this.txtTransaccion.Left = 0.25F;
            this.txtTransaccion.Name = "txtTransaccion";
            this.txtTransaccion.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.txtTransaccion.Text = null;
            this.txtTransaccion.Top = 0.562F;
            this.txtTransaccion.Visible = false;
            this.txtTransaccion.Width = 0.9375F;
            // 
            // lblTipoVale
            // 
            this.lblTipoVale.DataField = "tipo";
            this.lblTipoVale.Height = 0.1875F;
            this.lblTipoVale.HyperLink = null;
            this.lblTipoVale.Left = 0F;
            this.lblTipoVale.Name = "lblTipoVale";
            this.lblTipoVale.Style = "font-family: Arial Rounded MT Bold; font-size: 9.75pt; ddo-char-set: 0";
            this.lblTipoVale.Text = "Vale";
            this.lblTipoVale.Top = 1.323F;
            this.lblTipoVale.Width = 1.5F;
            // 
            // txtMonto
            // 
            this.txtMonto.DataField = "monto";
            this.txtMonto.Height = 0.25F;
            this.txtMonto.Left = 1.5F;
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.OutputFormat = resources.GetString("txtMonto.OutputFormat");
            this.txtMonto.Style = "font-family: Arial Rounded MT Bold; font-size: 12pt; text-align: right; ddo-char-set: 0";
            this.txtMonto.Text = null;
            this.txtMonto.Top = 1.281F;
            this.txtMonto.Width = 1.25F;
            // 
            // label5
            // 
            this.label5.Height = 0.125F;
            this.label5.HyperLink = null;
            this.label5.Left = 1.4375F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.label5.Text = "Fecha:";
            this.label5.Top = 0.75F;
            this.label5.Width = 0.5F;
            // 
            // txtFecha
            // 
            this.txtFecha.DataField = "fecha";
            this.txtFecha.Height = 0.125F;
            this.txtFecha.Left = 1.75F;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
            this.txtFecha.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; text-align: right; ddo-char-set: 0";
            this.txtFecha.Text = null;
            this.txtFecha.Top = 0.75F;
            this.txtFecha.Width = 1F;
            // 
            // label6
            // 
            this.label6.Height = 0.125F;
            this.label6.HyperLink = null;
            this.label6.Left = 0F;
            this.label6.Name = "label6";
            this.label6.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.label6.Text = "No. Cuenta:";
            this.label6.Top = 1.781F;
            this.label6.Width = 0.75F;
            // 
            // txtCuenta
            // 
            this.txtCuenta.DataField = "numerocuenta";
            this.txtCuenta.Height = 0.125F;
            this.txtCuenta.Left = 0.875F;
            this.txtCuenta.Name = "txtCuenta";
            this.txtCuenta.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.txtCuenta.Text = null;
            this.txtCuenta.Top = 1.781F;
            this.txtCuenta.Width = 1.875F;
            // 
            // label7
            // 
            this.label7.Height = 0.125F;
            this.label7.HyperLink = null;
            this.label7.Left = 0F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.label7.Text = "Banco:";
            this.label7.Top = 1.9685F;
            this.label7.Width = 0.75F;
            // 
            // txtBanco
            // 
            this.txtBanco.DataField = "banco";
            this.txtBanco.Height = 0.125F;
            this.txtBanco.Left = 0.875F;
            this.txtBanco.Name = "txtBanco";
            this.txtBanco.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.txtBanco.Text = null;
            this.txtBanco.Top = 1.9685F;
            this.txtBanco.Width = 1.875F;
            // 
            // label8
            // 
            this.label8.Height = 0.125F;
            this.label8.HyperLink = null;
            this.label8.Left = 0F;
            this.label8.Name = "label8";
            this.label8.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.label8.Text = "Concepto:";
            this.label8.Top = 2.156F;
            this.label8.Width = 0.75F;
            // 
            // textBox6
            // 
            this.textBox6.Height = 0.125F;
            this.textBox6.Left = 0.875F;
            this.textBox6.Name = "textBox6";
            this.textBox6.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.textBox6.Text = "Retiro de caja.";
            this.textBox6.Top = 2.156F;
            this.textBox6.Width = 1.875F;
            // 
            // label9
            // 
            this.label9.Height = 0.15F;
            this.label9.HyperLink = null;
            this.label9.Left = 0F;
            this.label9.Name = "label9";
            this.label9.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.label9.Text = "Recibido por:";
            this.label9.Top = 2.8435F;
            this.label9.Width = 0.875F;
            // 
            // label10
            // 
            this.label10.Height = 0.125F;
            this.label10.HyperLink = null;
            this.label10.Left = 1.375F;
            this.label10.Name = "label10";
            this.label10.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; text-align: center; ddo-char-set: 0";
            this.label10.Text = "Nombre";
            this.label10.Top = 2.9685F;
            this.label10.Width = 0.875F;
            // 
            // lblMontoLempiras
            // 
            this.lblMontoLempiras.Height = 0.1875F;
            this.lblMontoLempiras.HyperLink = null;
            this.lblMontoLempiras.Left = 0F;
            this.lblMontoLempiras.Name = "lblMontoLempiras";
            this.lblMontoLempiras.Style = "font-family: Arial Rounded MT Bold; font-size: 9.75pt; ddo-char-set: 0";
            this.lblMontoLempiras.Text = "Monto en Lempiras:";
            this.lblMontoLempiras.Top = 1.529F;
            this.lblMontoLempiras.Visible = false;
            this.lblMontoLempiras.Width = 1.5F;
            // 
            // txtMontoLempiras
            // 
            this.txtMontoLempiras.Height = 0.1875F;
            this.txtMontoLempiras.Left = 1.5F;
            this.txtMontoLempiras.Name = "txtMontoLempiras";
            this.txtMontoLempiras.OutputFormat = resources.GetString("txtMontoLempiras.OutputFormat");
            this.txtMontoLempiras.Style = "font-family: Arial Rounded MT Bold; font-size: 9.75pt; text-align: right; ddo-char-set: 0";
            this.txtMontoLempiras.Text = null;
            this.txtMontoLempiras.Top = 1.531F;
            this.txtMontoLempiras.Visible = false;
            this.txtMontoLempiras.Width = 1.25F;
            // 
            // label14
            // 
            this.label14.Height = 0.15F;
            this.label14.HyperLink = null;
            this.label14.Left = 0F;
            this.label14.Name = "label14";
            this.label14.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.label14.Text = "Entregado por:";
            this.label14.Top = 2.656F;
            this.label14.Width = 0.88F;
            // 
            // txtEntregadopor
            // 
            this.txtEntregadopor.DataField = "entregado";
            this.txtEntregadopor.Height = 0.125F;
            this.txtEntregadopor.Left = 0.9375F;
            this.txtEntregadopor.Name = "txtEntregadopor";
            this.txtEntregadopor.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.txtEntregadopor.Text = null;
            this.txtEntregadopor.Top = 2.656F;
            this.txtEntregadopor.Width = 1.8125F;
            // 
            // txtAutorizadopor
            // 
            this.txtAutorizadopor.DataField = "autorizado";
            this.txtAutorizadopor.Height = 0.125F;
            this.txtAutorizadopor.Left = 0.9375F;
            this.txtAutorizadopor.Name = "txtAutorizadopor";
            this.txtAutorizadopor.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.txtAutorizadopor.Text = null;
            this.txtAutorizadopor.Top = 2.8435F;
            this.txtAutorizadopor.Width = 1.8125F;
            // 
            // label4
            // 
            this.label4.Height = 0.125F;
            this.label4.HyperLink = null;
            this.label4.Left = 0F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.label4.Text = "Caja:";
            this.label4.Top = 2.4685F;
            this.label4.Width = 0.875F;
            // 
            // txtCaja
            // 
            this.txtCaja.DataField = "caja";
            this.txtCaja.Height = 0.125F;
            this.txtCaja.Left = 0.9375F;
            this.txtCaja.Name = "txtCaja";
            this.txtCaja.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.txtCaja.Text = null;
            this.txtCaja.Top = 2.4685F;
            this.txtCaja.Width = 1.8125F;
            // 
            // txtTasaCambio
            // 
            this.txtTasaCambio.DataField = "tasacambio";
            this.txtTasaCambio.Height = 0.1875F;
            this.txtTasaCambio.Left = 0.0625F;
            this.txtTasaCambio.Name = "txtTasaCambio";
            this.txtTasaCambio.Text = null;
            this.txtTasaCambio.Top = 3.156F;
            this.txtTasaCambio.Visible = false;
            this.txtTasaCambio.Width = 0.6875F;
            // 
            // label3
            // 
            this.label3.Height = 0.1875F;
            this.label3.HyperLink = null;
            this.label3.Left = 0F;
            this.label3.Name = "label3";
            this.label3.Style = "background-color: Black; color: White; font-family: Arial Rounded MT Bold; font-size: 9.75pt; text-align: center; ddo-char-set: 0";
            this.label3.Text = "Emisión de Vale";
            this.label3.Top = 0.375F;
            this.label3.Width = 2.75F;
            // 
            // label1
            // 
            this.label1.Height = 0.25F;
            this.label1.HyperLink = null;
            this.label1.Left = 0F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Arial Rounded MT Bold; font-size: 15.75pt; text-align: center; ddo-char-set: 0";
            this.label1.Text = "GALNELIN";
            this.label1.Top = 0F;
            this.label1.Width = 2.75F;
            // 
            // label11
            // 
            this.label11.Height = 0.125F;
            this.label11.HyperLink = null;
            this.label11.Left = 1.375F;
            this.label11.Name = "label11";
            this.label11.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; text-align: center; ddo-char-set: 0";
            this.label11.Text = "Firma";
            this.label11.Top = 3.614333F;
            this.label11.Width = 0.875F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 0.8125F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 3.614333F;
            this.line4.Width = 1.9375F;
            this.line4.X1 = 0.8125F;
            this.line4.X2 = 2.75F;
            this.line4.Y1 = 3.614333F;
            this.line4.Y2 = 3.614333F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 0.8125F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 2.9685F;
            this.line3.Width = 1.9375F;
            this.line3.X1 = 0.8125F;
            this.line3.X2 = 2.75F;
            this.line3.Y1 = 2.9685F;
            this.line3.Y2 = 2.9685F;
            // 
            // label12
            // 
            this.label12.Height = 0.3125F;
            this.label12.HyperLink = null;
            this.label12.Left = 0.0625F;
            this.label12.Name = "label12";
            this.label12.Style = "font-size: 8.25pt; font-style: italic; ddo-char-set: 0";
            this.label12.Text = "Nota: Este dinero debe ser depositado inmediatamente en la caja de seguridad";
            this.label12.Top = 3.781F;
            this.label12.Width = 2.625F;
            // 
            // label13
            // 
            this.label13.Height = 0.3125F;
            this.label13.HyperLink = null;
            this.label13.Left = 0.0625F;
            this.label13.Name = "label13";
            this.label13.Style = "font-size: 8.25pt; font-style: italic; ddo-char-set: 0";
            this.label13.Text = "Nota: ¡Este documento no puede ser reemplazado por uno manual!";
            this.label13.Top = 4.145583F;
            this.label13.Width = 2.625F;
            // 
            // label15
            // 
            this.label15.Height = 0.125F;
            this.label15.HyperLink = null;
            this.label15.Left = 0F;
            this.label15.Name = "label15";
            this.label15.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.label15.Text = "No.";
            this.label15.Top = 0.7500001F;
            this.label15.Width = 0.3125F;
            // 
            // txtNumeroCorrelativo
            // 
            this.txtNumeroCorrelativo.DataField = "correlativo";
            this.txtNumeroCorrelativo.Height = 0.125F;
            this.txtNumeroCorrelativo.Left = 0.25F;
            this.txtNumeroCorrelativo.Name = "txtNumeroCorrelativo";
            this.txtNumeroCorrelativo.Style = "font-family: Arial Rounded MT Bold; font-size: 8.25pt; ddo-char-set: 0";
            this.txtNumeroCorrelativo.Text = null;
            this.txtNumeroCorrelativo.Top = 0.7500001F;
            this.txtNumeroCorrelativo.Width = 1.125F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            // 
            // textBox1
            // 
            this.textBox1.DataField = "descripcion";
            this.textBox1.Height = 0.2F;
            this.textBox1.Left = 0.353F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 10pt; font-style: normal";
            this.textBox1.Top = 0.989F;
            this.textBox1.Width = 2.397F;
            // 
            // label16
            // 
            this.label16.Height = 0.1875F;
            this.label16.HyperLink = null;
            this.label16.Left = 0F;
            this.label16.Name = "label16";
            this.label16.Style = "font-family: Arial; font-size: 10pt; font-weight: normal; ddo-char-set: 1";
            this.label16.Text = "Tipo:";
            this.label16.Top = 1.002F;
            this.label16.Width = 0.375F;
            // 
            // txtTipoVale
            // 
            this.txtTipoVale.DataField = "tipo_vale";
            this.txtTipoVale.Height = 0.137F;
            this.txtTipoVale.Left = 2.24F;
            this.txtTipoVale.Name = "txtTipoVale";
            this.txtTipoVale.Style = "font-size: 8.25pt; ddo-char-set: 0";
            this.txtTipoVale.Top = 0.58F;
            this.txtTipoVale.Visible = false;
            this.txtTipoVale.Width = 0.4370003F;
            // 
            // txtMonedaID
            // 
            this.txtMonedaID.DataField = "moneda";
            this.txtMonedaID.Height = 0.1370001F;
            this.txtMonedaID.Left = 1.5F;
            this.txtMonedaID.Name = "txtMonedaID";
            this.txtMonedaID.Style = "font-size: 8.25pt; ddo-char-set: 0";
            this.txtMonedaID.Top = 0.58F;
            this.txtMonedaID.Visible = false;
            this.txtMonedaID.Width = 0.4370003F;
            // 
            // rptVales
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.1F;
            this.PageSettings.Margins.Left = 0.16F;
            this.PageSettings.Margins.Right = 0.1F;
            this.PageSettings.Margins.Top = 0.1F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 2.75F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptVales_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.null3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransaccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTipoVale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMontoLempiras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoLempiras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntregadopor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAutorizadopor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCaja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTasaCambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCorrelativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipoVale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonedaID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
