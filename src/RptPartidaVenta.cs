/*
 * Prints one accounting entry as an ActiveReports section report, using the detail rows returned
 * by a PostgreSQL function for a given entry number and currency. Each constructor builds the
 * layout first, then stores the connection, loads the rows into a DataTable that becomes the
 * report's data source, and sets the currency sign. The four-argument constructor also shows a
 * document range in the group footer. The stored connection is reused later by the sign lookup,
 * the range lookup and a department lookup that runs for every detail row while printing, so it
 * must stay usable until rendering ends.
 */
namespace Galnelin.CuentasxCobrar
{
	/// <summary>
	/// Summary description for RptPartidaVenta.
	/// </summary>
	public class RptPartidaVenta : GrapeCity.ActiveReports.SectionReport
	{
        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        private GrapeCity.ActiveReports.SectionReportModel.Label label7;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label8;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        private GrapeCity.ActiveReports.SectionReportModel.Label label10;
        private GrapeCity.ActiveReports.SectionReportModel.Label label11;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox4;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox5;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox6;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox7;
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader groupHeader1;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter groupFooter1;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox8;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox9;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox10;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox11;
        private GrapeCity.ActiveReports.SectionReportModel.Label label12;
        private GrapeCity.ActiveReports.SectionReportModel.Label label13;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtFecha;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtFechaHora;
        private GrapeCity.ActiveReports.SectionReportModel.Label label14;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label17;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox3;
        private GrapeCity.ActiveReports.SectionReportModel.Label label18;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtdepto;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label LBLSIGNO;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblpv1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label6;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox excenta;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtRangoDocumentos;
        /// <summary>
        /// Assigned by both constructors; CargarSigno, CargarRangoFacturas and detail_BeforePrint
        /// query through this field rather than through a parameter.
        /// </summary>
        private Devart.Data.PostgreSql.PgSqlConnection psConnection;
        public RptPartidaVenta(Devart.Data.PostgreSql.PgSqlConnection pConnection, int NumeroPartida, int CodigoMoneda)
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Must come before CargarSigno, which reads the field and not pConnection.
            psConnection = pConnection;
			CargarDatos(pConnection, NumeroPartida,CodigoMoneda);
			CargarSigno(CodigoMoneda);
        }

        /// <summary>
        /// The fourth argument selects this overload, which additionally reveals and fills the
        /// document range in the group footer.
        /// </summary>
        public RptPartidaVenta(Devart.Data.PostgreSql.PgSqlConnection pConnection, int NumeroPartida, int CodigoMoneda, string cualquiercosa)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            psConnection = pConnection;
            // Runs before CargarRangoFacturas and CargarSigno, matching the order of the other
            // constructor.
            CargarDatos(pConnection, NumeroPartida, CodigoMoneda);
            CargarRangoFacturas(System.Convert.ToDateTime(txtFecha.Value),NumeroPartida);
            CargarSigno(CodigoMoneda);
        }

        private void CargarSigno(int moneda)
        {
            // ExecuteScalar gives the first column of the first row; if no currency row matches it
            // returns null and ToString throws out of the constructor.
            Devart.Data.PostgreSql.PgSqlCommand ps_signo = new Devart.Data.PostgreSql.PgSqlCommand("select signo from contabilidad.monedas where codigomoneda::integer = :codigomoneda", psConnection);
            ps_signo.Parameters.Add("codigomoneda", Devart.Data.PostgreSql.PgSqlType.Int).Value = moneda;
            LBLSIGNO.Text = ps_signo.ExecuteScalar().ToString();
        }

        private void CargarRangoFacturas(System.DateTime Fecha, int numeropartida)
        {
            // Both controls start hidden in InitializeComponent, and only this path makes them
            // visible.
            lblpv1.Visible = true;
            txtRangoDocumentos.Visible = true;
            Galnelin.Core.Contabilidad.AsientoContable datos = new Galnelin.Core.Contabilidad.AsientoContable(psConnection);
            datos.RecuperarRegistro(numeropartida);
            // Clearing DataField unbinds the box from the descripcion column it was given in
            // InitializeComponent, so the value assigned below is what prints.
            txtRangoDocumentos.DataField = "";
            // A range stored on the entry wins; when it is null or empty, the range is computed by
            // ObtenerRangoDocumentosContabilizados instead.
            if (!string.IsNullOrEmpty(datos.Rango_Documentos_Contabilizados))
            {
                txtRangoDocumentos.Value = datos.Rango_Documentos_Contabilizados;
            }
            else
            {
                txtRangoDocumentos.Value = datos.ObtenerRangoDocumentosContabilizados();
            }
        }

		/// <summary>
		/// Each row of the function's result becomes one detail line, and its columns feed the
		/// DataField bindings such as codigocuenta, debe, haber, fecha and concepto.
		/// </summary>
		private void CargarDatos(Devart.Data.PostgreSql.PgSqlConnection connection, int numeropartida, int moneda)
		{
            // The footer shows the time the data was loaded, not the time a page is rendered.
            txtFechaHora.Value = System.DateTime.Now;
            Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand("select * from contabilidad.sp_devuelve_detalle_partida(:numeropartida,:codigomoneda)", connection);
            cmd.Parameters.Add("numeropartida", Devart.Data.PostgreSql.PgSqlType.Int).Value = numeropartida;
            cmd.Parameters.Add("codigomoneda", Devart.Data.PostgreSql.PgSqlType.Int).Value = moneda;

			// Create the DataAdapter & DataTable
            Devart.Data.PostgreSql.PgSqlDataAdapter ad = new Devart.Data.PostgreSql.PgSqlDataAdapter(cmd);

            System.Data.DataTable ds = new System.Data.DataTable("dt1");

            // Fill the DataTable.
            ad.Fill(ds);
            
            this.DataSource = ds;
		}

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the report in inches on a letter page with 0.1 margins: title, date, entry
        /// number and concept in the page header; column titles in a group header keyed on
        /// numeropartida; one line per row in detail; debe and haber subtotals that reset per
        /// group, the currency sign and the hidden range controls in the group footer; print time
        /// and page X of Y in the page footer.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RptPartidaVenta));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtFecha = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label14 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblpv1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.textBox4 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox5 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox6 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox7 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtdepto = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.excenta = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.textBox10 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox11 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label12 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label13 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtFechaHora = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.groupHeader1 = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.label17 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label18 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.textBox8 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox9 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LBLSIGNO = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtRangoDocumentos = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblpv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtdepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaHora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LBLSIGNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRangoDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label1,
            this.label2,
            this.label3,
            this.label4,
            this.label5,
            this.label7,
            this.textBox1,
            this.txtFecha,
            this.label14,
            this.textBox2});
            this.pageHeader.Height = 1.40625F;
            this.pageHeader.Name = "pageHeader";
            // 
            // label1
            // 
            this.label1.Height = 0.1875F;
            this.label1.HyperLink = null;
            this.label1.Left = 2.15625F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Courier New; font-size: 10pt; font-weight: normal; text-align: center; ddo-char-set: 1";
            this.label1.Text = "ASIENTO CONTABLE";
            this.label1.Top = 0.5625F;
            this.label1.Width = 3.5625F;
            // 
            // label2
            // 
            this.label2.Height = 0.1875F;
            this.label2.HyperLink = "";
            this.label2.Left = 2.15625F;
            this.label2.Name = "label2";
            this.label2.Style = "font-family: Courier New; font-size: 12pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            this.label2.Text = "GALNELIN";
            this.label2.Top = 0.0625F;
            this.label2.Width = 3.5625F;
            // 
            // label3
            // 
            this.label3.Height = 0.1875F;
            this.label3.HyperLink = "";
            this.label3.Left = 2.15625F;
            this.label3.Name = "label3";
            this.label3.Style = "font-family: Courier New; font-size: 10pt; text-align: center; ddo-char-set: 1";
            this.label3.Text = "COMERCIAL EJEMPLO";
            this.label3.Top = 0.2083333F;
            this.label3.Width = 3.5625F;
            // 
            // label4
            // 
            this.label4.Height = 0.1875F;
            this.label4.HyperLink = "";
            this.label4.Left = 2.15625F;
            this.label4.Name = "label4";
            this.label4.Style = "font-family: Courier New; font-size: 10pt; text-align: center; ddo-char-set: 1";
            this.label4.Text = "DISTRIBUIDORA MODELO S.A.";
            this.label4.Top = 0.3645833F;
            this.label4.Width = 3.5625F;
            // 
            // label5
            // 
            this.label5.Height = 0.1875F;
            this.label5.HyperLink = "";
            this.label5.Left = 2.630208F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Courier New; font-size: 10pt; text-align: right; ddo-char-set: 1";
            this.label5.Text = "FECHA:";
            this.label5.Top = 0.875F;
            this.label5.Width = 1F;
            // 
            // label7
            // 
            this.label7.Height = 0.1875F;
            this.label7.HyperLink = "";
            this.label7.Left = 5.005208F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Courier New; font-size: 10pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.label7.Text = "NO. PARTIDA";
            this.label7.Top = 0.875F;
            this.label7.Width = 1F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "numeropartida";
            this.textBox1.Height = 0.25F;
            this.textBox1.Left = 6.067708F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-family: Courier New; font-size: 14pt; font-weight: bold; ddo-char-set: 1";
            this.textBox1.Text = "99999";
            this.textBox1.Top = 0.8125F;
            this.textBox1.Width = 1.25F;
            // 
            // txtFecha
            // 
            this.txtFecha.DataField = "fecha";
            this.txtFecha.Height = 0.1875F;
            this.txtFecha.Left = 3.692708F;
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.OutputFormat = resources.GetString("txtFecha.OutputFormat");
            this.txtFecha.Style = "font-family: Courier New; font-size: 10pt; ddo-char-set: 1";
            this.txtFecha.Text = "99/99/9999";
            this.txtFecha.Top = 0.875F;
            this.txtFecha.Width = 1.25F;
            // 
            // label14
            // 
            this.label14.Height = 0.1875F;
            this.label14.HyperLink = "";
            this.label14.Left = 0.5677085F;
            this.label14.Name = "label14";
            this.label14.Style = "font-family: Courier New; font-size: 10pt; text-align: right; ddo-char-set: 1";
            this.label14.Text = "CONCEPTO:";
            this.label14.Top = 1.125F;
            this.label14.Width = 1F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "concepto";
            this.textBox2.Height = 0.1875F;
            this.textBox2.Left = 1.630208F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-family: Courier New; font-size: 10pt; font-weight: normal; ddo-char-set: 1";
            this.textBox2.Text = "99999";
            this.textBox2.Top = 1.125F;
            this.textBox2.Width = 5.9375F;
            // 
            // lblpv1
            // 
            this.lblpv1.Border.BottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.lblpv1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.lblpv1.Border.LeftColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.lblpv1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.lblpv1.Border.RightColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.lblpv1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.lblpv1.Border.TopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.lblpv1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.lblpv1.Height = 0.1875F;
            this.lblpv1.HyperLink = "";
            this.lblpv1.Left = 0.1300001F;
            this.lblpv1.Name = "lblpv1";
            this.lblpv1.Style = "font-family: Courier New; font-size: 10pt; text-align: center; ddo-char-set: 1";
            this.lblpv1.Text = "Rango Facturas y Notas de Credito\r\n";
            this.lblpv1.Top = 0.07300001F;
            this.lblpv1.Visible = false;
            this.lblpv1.Width = 4.729F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.textBox7,
            this.textBox3,
            this.txtdepto,
            this.excenta});
            this.detail.Height = 0.1875F;
            this.detail.Name = "detail";
            this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
            // 
            // textBox4
            // 
            this.textBox4.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox4.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox4.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox4.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox4.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox4.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox4.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox4.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox4.CanGrow = false;
            this.textBox4.DataField = "codigocuenta";
            this.textBox4.Height = 0.1875F;
            this.textBox4.Left = 0.046875F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-family: Courier New; font-size: 9.75pt; vertical-align: top; ddo-char-set: 0";
            this.textBox4.Text = "textBox4";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 1.4375F;
            // 
            // textBox5
            // 
            this.textBox5.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox5.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox5.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox5.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox5.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox5.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox5.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox5.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox5.DataField = "descripcion";
            this.textBox5.Height = 0.1875F;
            this.textBox5.Left = 1.484375F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-family: Courier New; font-size: 9.75pt; vertical-align: top; ddo-char-set: 0";
            this.textBox5.Text = "textBox4";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 2.75F;
            // 
            // textBox6
            // 
            this.textBox6.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox6.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox6.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox6.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox6.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox6.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox6.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox6.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox6.CanGrow = false;
            this.textBox6.DataField = "debe";
            this.textBox6.Height = 0.1875F;
            this.textBox6.Left = 5.734375F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right; vertical-align: top; ddo-char-set: 0";
            this.textBox6.Text = "textBox4";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 1.1875F;
            // 
            // textBox7
            // 
            this.textBox7.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox7.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox7.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox7.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox7.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox7.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox7.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox7.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox7.CanGrow = false;
            this.textBox7.DataField = "haber";
            this.textBox7.Height = 0.1875F;
            this.textBox7.Left = 6.921875F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right; vertical-align: top; ddo-char-set: 0";
            this.textBox7.Text = "textBox4";
            this.textBox7.Top = 0F;
            this.textBox7.Width = 1.125F;
            // 
            // textBox3
            // 
            this.textBox3.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox3.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox3.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox3.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox3.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox3.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox3.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox3.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox3.CanGrow = false;
            this.textBox3.DataField = "sucursal";
            this.textBox3.Height = 0.1875F;
            this.textBox3.Left = 4.546875F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "font-family: Courier New; font-size: 9.75pt; text-align: center; vertical-align: top; ddo-char-set: 0";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.3125F;
            // 
            // txtdepto
            // 
            this.txtdepto.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtdepto.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.txtdepto.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtdepto.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.txtdepto.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtdepto.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.txtdepto.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtdepto.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.txtdepto.CanGrow = false;
            this.txtdepto.DataField = "depto";
            this.txtdepto.Height = 0.1875F;
            this.txtdepto.Left = 4.859375F;
            this.txtdepto.Name = "txtdepto";
            this.txtdepto.OutputFormat = resources.GetString("txtdepto.OutputFormat");
            this.txtdepto.Style = "font-family: Courier New; font-size: 9.75pt; text-align: left; vertical-align: top; ddo-char-set: 0";
            this.txtdepto.Text = null;
            this.txtdepto.Top = 0F;
            this.txtdepto.Width = 0.875F;
            // 
            // excenta
            // 
            this.excenta.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.excenta.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.excenta.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.excenta.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.excenta.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.excenta.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.excenta.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.excenta.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.excenta.CanGrow = false;
            this.excenta.DataField = "excenta";
            this.excenta.Height = 0.1875F;
            this.excenta.Left = 4.234375F;
            this.excenta.Name = "excenta";
            this.excenta.OutputFormat = resources.GetString("excenta.OutputFormat");
            this.excenta.Style = "font-family: Courier New; font-size: 9.75pt; text-align: center; vertical-align: top; ddo-char-set: 0";
            this.excenta.Text = null;
            this.excenta.Top = 0F;
            this.excenta.Width = 0.3125F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox10,
            this.textBox11,
            this.label12,
            this.label13,
            this.txtFechaHora});
            this.pageFooter.Height = 0.2604167F;
            this.pageFooter.Name = "pageFooter";
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.1875F;
            this.textBox10.Left = 6.822917F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-family: Verdana; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox10.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.textBox10.Text = "TextBox4";
            this.textBox10.Top = 0F;
            this.textBox10.Width = 0.4375F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.1875F;
            this.textBox11.Left = 6.135417F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-family: Verdana; font-size: 8pt; text-align: center; ddo-char-set: 1";
            this.textBox11.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.All;
            this.textBox11.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.textBox11.Text = "TextBox3";
            this.textBox11.Top = 0F;
            this.textBox11.Width = 0.4375F;
            // 
            // label12
            // 
            this.label12.Height = 0.1875F;
            this.label12.HyperLink = "";
            this.label12.Left = 5.572917F;
            this.label12.Name = "label12";
            this.label12.Style = "font-family: Verdana; font-size: 8pt; ddo-char-set: 1";
            this.label12.Text = "PAGINA ";
            this.label12.Top = 0F;
            this.label12.Width = 0.5625F;
            // 
            // label13
            // 
            this.label13.Height = 0.1875F;
            this.label13.HyperLink = "";
            this.label13.Left = 6.572917F;
            this.label13.Name = "label13";
            this.label13.Style = "font-family: Verdana; font-size: 8pt; ddo-char-set: 1";
            this.label13.Text = "DE ";
            this.label13.Top = 0F;
            this.label13.Width = 0.25F;
            // 
            // txtFechaHora
            // 
            this.txtFechaHora.Height = 0.1875F;
            this.txtFechaHora.Left = 0.0625F;
            this.txtFechaHora.Name = "txtFechaHora";
            this.txtFechaHora.OutputFormat = resources.GetString("txtFechaHora.OutputFormat");
            this.txtFechaHora.Style = "font-family: Verdana; font-size: 8pt; ddo-char-set: 1";
            this.txtFechaHora.Text = null;
            this.txtFechaHora.Top = 0F;
            this.txtFechaHora.Width = 4.125F;
            // 
            // label8
            // 
            this.label8.Border.BottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label8.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label8.Border.LeftColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label8.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label8.Border.RightColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label8.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label8.Border.TopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label8.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label8.Height = 0.1875F;
            this.label8.HyperLink = null;
            this.label8.Left = 0.046875F;
            this.label8.Name = "label8";
            this.label8.Style = "background-color: WhiteSmoke; font-family: Courier New; font-size: 9.75pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.label8.Text = "CUENTA CONTABLE";
            this.label8.Top = 0F;
            this.label8.Width = 1.4375F;
            // 
            // label9
            // 
            this.label9.Border.BottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label9.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label9.Border.LeftColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label9.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label9.Border.RightColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label9.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label9.Border.TopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label9.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label9.Height = 0.1875F;
            this.label9.HyperLink = "";
            this.label9.Left = 1.484375F;
            this.label9.Name = "label9";
            this.label9.Style = "background-color: WhiteSmoke; font-family: Courier New; font-size: 9.75pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.label9.Text = "DESCRIPCION DE CUENTA";
            this.label9.Top = 0F;
            this.label9.Width = 2.75F;
            // 
            // label10
            // 
            this.label10.Border.BottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label10.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label10.Border.LeftColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label10.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label10.Border.RightColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label10.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label10.Border.TopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label10.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label10.Height = 0.1875F;
            this.label10.HyperLink = "";
            this.label10.Left = 5.734375F;
            this.label10.Name = "label10";
            this.label10.Style = "background-color: WhiteSmoke; font-family: Courier New; font-size: 9.75pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.label10.Text = "DEBE";
            this.label10.Top = 0F;
            this.label10.Width = 1.1875F;
            // 
            // label11
            // 
            this.label11.Border.BottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label11.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label11.Border.LeftColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label11.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label11.Border.RightColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label11.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label11.Border.TopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label11.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label11.Height = 0.1875F;
            this.label11.HyperLink = "";
            this.label11.Left = 6.921875F;
            this.label11.Name = "label11";
            this.label11.Style = "background-color: WhiteSmoke; font-family: Courier New; font-size: 9.75pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.label11.Text = "HABER";
            this.label11.Top = 0F;
            this.label11.Width = 1.125F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label9,
            this.label10,
            this.label8,
            this.label11,
            this.label17,
            this.label18,
            this.label6});
            this.groupHeader1.DataField = "numeropartida";
            this.groupHeader1.Height = 0.1770833F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // label17
            // 
            this.label17.Border.BottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label17.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label17.Border.LeftColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label17.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label17.Border.RightColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label17.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label17.Border.TopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label17.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label17.Height = 0.1875F;
            this.label17.HyperLink = "";
            this.label17.Left = 4.546875F;
            this.label17.Name = "label17";
            this.label17.Style = "background-color: WhiteSmoke; font-family: Courier New; font-size: 9.75pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.label17.Text = "SUC";
            this.label17.Top = 0F;
            this.label17.Width = 0.3125F;
            // 
            // label18
            // 
            this.label18.Border.BottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label18.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label18.Border.LeftColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label18.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label18.Border.RightColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label18.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label18.Border.TopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label18.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label18.Height = 0.1875F;
            this.label18.HyperLink = "";
            this.label18.Left = 4.859375F;
            this.label18.Name = "label18";
            this.label18.Style = "background-color: WhiteSmoke; font-family: Courier New; font-size: 9.75pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.label18.Text = "DEPTO";
            this.label18.Top = 0F;
            this.label18.Width = 0.875F;
            // 
            // label6
            // 
            this.label6.Border.BottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label6.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label6.Border.LeftColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label6.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label6.Border.RightColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label6.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label6.Border.TopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.label6.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label6.Height = 0.1875F;
            this.label6.HyperLink = "";
            this.label6.Left = 4.234375F;
            this.label6.Name = "label6";
            this.label6.Style = "background-color: WhiteSmoke; font-family: Courier New; font-size: 9.75pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.label6.Text = "EXC";
            this.label6.Top = 0F;
            this.label6.Width = 0.3125F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox8,
            this.textBox9,
            this.LBLSIGNO,
            this.lblpv1,
            this.txtRangoDocumentos});
            this.groupFooter1.Height = 0.7291667F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
            // 
            // textBox8
            // 
            this.textBox8.Border.BottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.textBox8.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox8.Border.LeftColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.textBox8.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox8.Border.RightColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.textBox8.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox8.Border.TopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.textBox8.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox8.DataField = "debe";
            this.textBox8.Height = 0.1875F;
            this.textBox8.Left = 5.729167F;
            this.textBox8.Name = "textBox8";
            this.textBox8.OutputFormat = resources.GetString("textBox8.OutputFormat");
            this.textBox8.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right; ddo-char-set: 0";
            this.textBox8.SummaryGroup = "groupHeader1";
            this.textBox8.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.textBox8.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.textBox8.Text = "textBox4";
            this.textBox8.Top = 0F;
            this.textBox8.Width = 1.1875F;
            // 
            // textBox9
            // 
            this.textBox9.Border.BottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.textBox9.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox9.Border.LeftColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.textBox9.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox9.Border.RightColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.textBox9.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox9.Border.TopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            this.textBox9.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox9.DataField = "haber";
            this.textBox9.Height = 0.1875F;
            this.textBox9.Left = 6.916667F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-family: Courier New; font-size: 9.75pt; text-align: right; ddo-char-set: 0";
            this.textBox9.SummaryGroup = "groupHeader1";
            this.textBox9.SummaryRunning = GrapeCity.ActiveReports.SectionReportModel.SummaryRunning.Group;
            this.textBox9.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.textBox9.Text = "textBox4";
            this.textBox9.Top = 0F;
            this.textBox9.Width = 1.125F;
            // 
            // LBLSIGNO
            // 
            this.LBLSIGNO.Height = 0.1875F;
            this.LBLSIGNO.HyperLink = "";
            this.LBLSIGNO.Left = 5.135417F;
            this.LBLSIGNO.Name = "LBLSIGNO";
            this.LBLSIGNO.Style = "font-family: Courier New; font-size: 10pt; font-weight: normal; text-align: right; ddo-char-set: 1";
            this.LBLSIGNO.Text = "";
            this.LBLSIGNO.Top = 0F;
            this.LBLSIGNO.Width = 0.5625F;
            // 
            // txtRangoDocumentos
            // 
            this.txtRangoDocumentos.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtRangoDocumentos.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.txtRangoDocumentos.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtRangoDocumentos.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.txtRangoDocumentos.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtRangoDocumentos.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.txtRangoDocumentos.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.txtRangoDocumentos.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.txtRangoDocumentos.DataField = "descripcion";
            this.txtRangoDocumentos.Height = 0.406F;
            this.txtRangoDocumentos.Left = 0.1300001F;
            this.txtRangoDocumentos.Name = "txtRangoDocumentos";
            this.txtRangoDocumentos.Style = "font-family: Courier New; font-size: 9.75pt; vertical-align: top; white-space: nowrap; ddo-char-set: 0; ddo-wrap-mode: nowrap";
            this.txtRangoDocumentos.Text = "textBox4";
            this.txtRangoDocumentos.Top = 0.261F;
            this.txtRangoDocumentos.Visible = false;
            this.txtRangoDocumentos.Width = 4.729F;
            // 
            // RptPartidaVenta
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.1F;
            this.PageSettings.Margins.Left = 0.1F;
            this.PageSettings.Margins.Right = 0.1F;
            this.PageSettings.Margins.Top = 0.1F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 8.09375F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblpv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtdepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaHora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LBLSIGNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRangoDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

    private void detail_BeforePrint(object sender, System.EventArgs e)
    {
      try
      {
        
          // The bound flag prints blank for DBNull, "S" for true and "N" for false; a value that
          // cannot convert is swallowed by the empty catch and leaves the bound text.
          if (System.Convert.IsDBNull(excenta.Value))
          {
              excenta.Text = "";
          }
          else if (System.Convert.ToBoolean(excenta.Value))
          {
              excenta.Text = "S";
          }
          else
          {
              excenta.Text = "N";
          }
      }
      catch { }
      try
      { 

          // Replaces the department id in txtdepto with its description, one query per detail row;
          // if no department matches, ExecuteScalar returns null, ToString throws, and the empty
          // catch leaves the id printed.
          Devart.Data.PostgreSql.PgSqlCommand ps_depto = new Devart.Data.PostgreSql.PgSqlCommand("select descripcion from contabilidad.departamentos d where d.deptoid = :deptoid", psConnection);
          ps_depto.Parameters.Add("deptoid", Devart.Data.PostgreSql.PgSqlType.Int).Value = txtdepto.Text.Trim();
          txtdepto.Text = ps_depto.ExecuteScalar().ToString();
      }
      catch { }
    }

    /// <summary>
    /// Attached to the group footer's Format event in InitializeComponent; with an empty body the
    /// footer prints exactly as laid out.
    /// </summary>
    private void groupFooter1_Format(object sender, System.EventArgs e)
    {
    }

	}
}
