/*
 * Prints one ISR retention voucher, picked by its ID, as an ActiveReports section report whose
 * detail band is zero high, so all content sits in the page header and footer. The constructor
 * stores the connection and ID and stamps the print date. At report start, the rows of a stored
 * database function become the data source and the void flag decides whether the red banner shows.
 * Before the header prints, the bound withheld amount is spelled out in words, and the remarks and
 * taxable base come from a ComprobanteISR record loaded over the same connection.
 */
using Galnelin.Core.CuentasxCobrar.Base;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.CuentasxCobrar.RetencionISR
{
    public class rptComprobanteRetencionISR : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Shared by the constructor and both event handlers; the report never opens, closes or
        /// disposes it, so the caller must keep it usable until rendering ends.
        /// </summary>
        private Devart.Data.PostgreSql.PgSqlConnection psConnection;
        private int iComprobanteID;

        private Detail detail;
        private PageHeader pageHeader;
        private TextBox textBox3;
        private Label Label37;
        private Label Label1;
        private Picture Picture1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label6;
        private Label label7;
        private Line line1;
        private Label label8;
        private TextBox textBox4;
        private Line line2;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private TextBox txtValorRetenido;
        private Line line3;
        private Label label13;
        private TextBox textBox6;
        private Label label15;
        private TextBox txtMontoEnLetras;
        private PageFooter pageFooter;
        private Label label17;
        private Line line4;
        private Shape shape2;
        private Label label16;
        private TextBox textBox5;
        private Line line5;
        private Label label14;
        private Label lblComprobante;
        private Label label18;
        private Line line6;
        private TextBox textBox7;
        private TextBox textBox8;
        private Label label19;
        private Line line7;
        private TextBox textBox9;
        private Label label20;
        private Line line8;
        private Shape shape3;
        private TextBox lblDoc;
        private TextBox txtNumeroDocumento;
        private TextBox textBox10;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox11;
        private TextBox textBox16;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox textBox19;
        private Label Label31;
        private Label Label32;
        private TextBox textBox20;
        private TextBox textBox21;
        private TextBox textBox22;
        private Label label5;
        private TextBox txtFechaHoraImpresion;
        private TextBox textBox23;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private Label label21;
        private TextBox txtBaseImponible;
        private Label label22;
        private Label label23;
        private TextBox txtObservaciones;

        public rptComprobanteRetencionISR(Devart.Data.PostgreSql.PgSqlConnection pConnection, int pComprobanteID)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            psConnection = pConnection;
            iComprobanteID = pComprobanteID;

            // ToShortDateString drops the time of day, so the footer shows only the date despite
            // the control's name.
            txtFechaHoraImpresion.Text = Core.Tools.Now(pConnection).ToShortDateString();
        }

        private void pageHeader_BeforePrint(object sender, System.EventArgs e)
        {
            decimal montoDecimal;

            montoDecimal = 0;

            // Takes the fractional part of the withheld amount; a null Value converts to 0, giving
            // zero cents.
            montoDecimal = System.Convert.ToDecimal(txtValorRetenido.Value) - decimal.Truncate(System.Convert.ToDecimal(txtValorRetenido.Value));

            // Turns the fraction into cents as a positive number, so 1234.56 gives 0.56 and then
            // 56, and -12.34 gives -0.34 and then 34.
            if (montoDecimal < 0) { montoDecimal *= -100; } else { montoDecimal *= 100; }

            // The integer part is spelled out by Num2Text and the cents are printed as digits, for
            // example "... LEMPIRAS con 56/100 CTVS."; Convert.ToInt32 rounds, so a third decimal
            // such as 0.567 prints as 57.
            this.txtMontoEnLetras.Text = NumerosEnLetras.Num2Text(System.Convert.ToInt64(decimal.Truncate(System.Convert.ToDecimal(this.txtValorRetenido.Value)))) + " LEMPIRAS con " + System.Convert.ToInt32(montoDecimal) + "/100 CTVS.";

            // The record is loaded again here, separately from the load in ReportStart; if
            // RecuperarRegistro returns false, remarks and taxable base stay blank.
            ComprobanteISR comprobanteISR = new ComprobanteISR(this.psConnection);

            if (comprobanteISR.RecuperarRegistro(this.iComprobanteID))
            {
                // Empty stored remarks get text built from the retention percentage. Otherwise the
                // stored Observaciones are printed.
                if (string.IsNullOrEmpty(comprobanteISR.Observaciones))
                {
                    
                    this.txtObservaciones.Value = comprobanteISR.ObtenerTextoObservaciones(comprobanteISR.Porcentaje);
                    
                }
                else
                {
                    this.txtObservaciones.Value = comprobanteISR.Observaciones;
                }

                // Taxable base is the only amount taken from the record instead of the data
                // source, and it is formatted by the control's OutputFormat.
                this.txtBaseImponible.Value = comprobanteISR.MontoBaseRetencion;
            }
        }

        /// <summary>
        /// Runs before any section is formatted, so the data source and banner visibility are set
        /// before the header binds its fields.
        /// </summary>
        private void rptComprobanteRetencionISR_ReportStart(object sender, System.EventArgs e)
        {
            Devart.Data.PostgreSql.PgSqlCommand psCommand = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.v3_sp_rpt_comprobante_retencion_isr(:comprobanteid);", this.psConnection);

            // The ID is passed as a typed parameter, not spliced into the SQL text; if the
            // function returns no rows, the bound fields print empty.
            psCommand.Parameters.Add("comprobanteid", Devart.Data.PostgreSql.PgSqlType.Int).Value = this.iComprobanteID;

            System.Data.DataTable source = new System.Data.DataTable("dt1");

            Devart.Data.PostgreSql.PgSqlDataAdapter adapter = new Devart.Data.PostgreSql.PgSqlDataAdapter(psCommand);

            adapter.Fill(source);

            this.DataSource = source;

            ComprobanteISR comprobanteISR = new ComprobanteISR(this.psConnection);

            if (comprobanteISR.RecuperarRegistro(this.iComprobanteID))
            {
                // Only a successfully loaded record with Nulo true shows the voided banner;
                // otherwise it stays hidden, matching its designer default.
                if (comprobanteISR.Nulo)
                {
                    this.lblComprobante.Visible = true;
                }
                else
                {
                    this.lblComprobante.Visible = false;
                }
            }
        }

        /// <summary>
        /// Empty, but subscribed to pageHeader.Format in InitializeComponent, so deleting it also
        /// needs that subscription removed.
        /// </summary>
        private void pageHeader_Format(object sender, System.EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions are in inches on a letter page. Every DataField must match a column name
        /// returned by the stored function. The amount-in-words, taxable base and remarks boxes
        /// have no DataField and are filled only by pageHeader_BeforePrint.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptComprobanteRetencionISR));
            this.detail = new Detail();
            this.pageHeader = new PageHeader();
            this.shape3 = new Shape();
            this.textBox7 = new TextBox();
            this.shape2 = new Shape();
            this.textBox3 = new TextBox();
            this.Label37 = new Label();
            this.Label1 = new Label();
            this.Picture1 = new Picture();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.line1 = new Line();
            this.label8 = new Label();
            this.textBox4 = new TextBox();
            this.line2 = new Line();
            this.label11 = new Label();
            this.label12 = new Label();
            this.txtValorRetenido = new TextBox();
            this.line3 = new Line();
            this.label13 = new Label();
            this.textBox6 = new TextBox();
            this.label14 = new Label();
            this.txtMontoEnLetras = new TextBox();
            this.label17 = new Label();
            this.line4 = new Line();
            this.label15 = new Label();
            this.label16 = new Label();
            this.textBox5 = new TextBox();
            this.line5 = new Line();
            this.lblComprobante = new Label();
            this.label18 = new Label();
            this.line6 = new Line();
            this.label9 = new Label();
            this.label10 = new Label();
            this.textBox8 = new TextBox();
            this.label19 = new Label();
            this.line7 = new Line();
            this.textBox9 = new TextBox();
            this.label20 = new Label();
            this.line8 = new Line();
            this.lblDoc = new TextBox();
            this.txtNumeroDocumento = new TextBox();
            this.textBox10 = new TextBox();
            this.textBox12 = new TextBox();
            this.textBox13 = new TextBox();
            this.textBox14 = new TextBox();
            this.textBox15 = new TextBox();
            this.textBox11 = new TextBox();
            this.textBox16 = new TextBox();
            this.textBox17 = new TextBox();
            this.textBox18 = new TextBox();
            this.textBox23 = new TextBox();
            this.textBox24 = new TextBox();
            this.textBox25 = new TextBox();
            this.textBox26 = new TextBox();
            this.label21 = new Label();
            this.txtBaseImponible = new TextBox();
            this.label22 = new Label();
            this.pageFooter = new PageFooter();
            this.textBox19 = new TextBox();
            this.Label31 = new Label();
            this.Label32 = new Label();
            this.textBox20 = new TextBox();
            this.textBox21 = new TextBox();
            this.textBox22 = new TextBox();
            this.label5 = new Label();
            this.txtFechaHoraImpresion = new TextBox();
            this.label23 = new Label();
            this.txtObservaciones = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorRetenido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoEnLetras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComprobante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseImponible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaHoraImpresion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new ARControl[] {
            this.shape3,
            this.textBox7,
            this.shape2,
            this.textBox3,
            this.Label37,
            this.Label1,
            this.Picture1,
            this.label2,
            this.label3,
            this.label4,
            this.textBox1,
            this.textBox2,
            this.label6,
            this.label7,
            this.line1,
            this.label8,
            this.textBox4,
            this.line2,
            this.label11,
            this.label12,
            this.txtValorRetenido,
            this.line3,
            this.label13,
            this.textBox6,
            this.label14,
            this.txtMontoEnLetras,
            this.label17,
            this.line4,
            this.label15,
            this.label16,
            this.textBox5,
            this.line5,
            this.lblComprobante,
            this.label18,
            this.line6,
            this.label9,
            this.label10,
            this.textBox8,
            this.label19,
            this.line7,
            this.textBox9,
            this.label20,
            this.line8,
            this.lblDoc,
            this.txtNumeroDocumento,
            this.textBox10,
            this.textBox12,
            this.textBox13,
            this.textBox14,
            this.textBox15,
            this.textBox11,
            this.textBox16,
            this.textBox17,
            this.textBox18,
            this.textBox23,
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.label21,
            this.txtBaseImponible,
            this.label22,
            this.label23,
            this.txtObservaciones});
            this.pageHeader.Height = 4.871167F;
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
            this.pageHeader.BeforePrint += new System.EventHandler(this.pageHeader_BeforePrint);
            // 
            // shape3
            // 
            this.shape3.Height = 0.823F;
            this.shape3.Left = 4.724F;
            this.shape3.LineColor = System.Drawing.Color.FromArgb(169, 169, 169);
            this.shape3.Name = "shape3";
            this.shape3.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(40F, null, null, null, null);
            this.shape3.Style = ShapeType.RoundRect;
            this.shape3.Top = 0.17F;
            this.shape3.Width = 2.656F;
            // 
            // textBox7
            // 
            this.textBox7.DataField = "numerodocumento";
            this.textBox7.Height = 0.1875F;
            this.textBox7.Left = 4.51F;
            this.textBox7.Name = "textBox7";
            this.textBox7.Style = "font-weight: bold";
            this.textBox7.Text = null;
            this.textBox7.Top = 2F;
            this.textBox7.Width = 2.6775F;
            // 
            // shape2
            // 
            this.shape2.Height = 0.6875F;
            this.shape2.Left = 0.25F;
            this.shape2.LineColor = System.Drawing.Color.DarkGray;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(40F, null, null, null, null);
            this.shape2.Style = ShapeType.RoundRect;
            this.shape2.Top = 3.341F;
            this.shape2.Width = 6.9375F;
            // 
            // textBox3
            // 
            this.textBox3.DataField = "nombreproveedor";
            this.textBox3.Height = 0.1875F;
            this.textBox3.Left = 3.75F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "font-weight: bold";
            this.textBox3.Text = null;
            this.textBox3.Top = 1.75F;
            this.textBox3.Width = 3.4375F;
            // 
            // Label37
            // 
            this.Label37.Height = 0.1875F;
            this.Label37.HyperLink = "";
            this.Label37.Left = 0.1770833F;
            this.Label37.Name = "Label37";
            this.Label37.Style = "color: #404040; font-family: Arial; font-size: 4.3pt; font-weight: bold; text-align: center";
            this.Label37.Text = "¡Tu más completo autocentro!";
            this.Label37.Top = 0.6875F;
            this.Label37.Width = 1.125F;
            // 
            // Label1
            // 
            this.Label1.Height = 0.375F;
            this.Label1.HyperLink = "";
            this.Label1.Left = 0.08333334F;
            this.Label1.Name = "Label1";
            this.Label1.Style = "color: #404040; font-family: Arial Black; font-size: 17pt; font-weight: bold; text-align: center";
            this.Label1.Text = "GALNELIN";
            this.Label1.Top = 0.4375F;
            this.Label1.Width = 1.3125F;
            // 
            // Picture1
            // 
            this.Picture1.Height = 0.5F;
            this.Picture1.ImageData = ((System.IO.Stream)(resources.GetObject("Picture1.ImageData")));
            this.Picture1.Left = 0.3125F;
            this.Picture1.LineColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.Picture1.Name = "Picture1";
            this.Picture1.SizeMode = SizeModes.Zoom;
            this.Picture1.Top = 0.0625F;
            this.Picture1.Width = 0.875F;
            // 
            // label2
            // 
            this.label2.Height = 0.1875F;
            this.label2.HyperLink = null;
            this.label2.Left = 1.3125F;
            this.label2.Name = "label2";
            this.label2.Style = "font-weight: bold";
            this.label2.Text = "Autopartes ,Llantas y Servicios GALNELIN";
            this.label2.Top = 0.1875F;
            this.label2.Width = 3.4375F;
            // 
            // label3
            // 
            this.label3.Height = 0.1875F;
            this.label3.HyperLink = null;
            this.label3.Left = 1.3125F;
            this.label3.Name = "label3";
            this.label3.Style = "font-weight: bold";
            this.label3.Text = "Comercial Ejemplo, S. de R.L.";
            this.label3.Top = 0.375F;
            this.label3.Width = 3.4375F;
            // 
            // label4
            // 
            this.label4.Height = 0.1875F;
            this.label4.HyperLink = null;
            this.label4.Left = 1.3125F;
            this.label4.Name = "label4";
            this.label4.Style = "font-weight: bold";
            this.label4.Text = "RTN:";
            this.label4.Top = 0.5625F;
            this.label4.Width = 0.4375F;
            // 
            // textBox1
            // 
            this.textBox1.DataField = "comprobanteid";
            this.textBox1.Height = 0.124F;
            this.textBox1.Left = 5.442F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 6.75pt; font-weight: bold; ddo-char-set: 0";
            this.textBox1.Text = null;
            this.textBox1.Top = 0.472F;
            this.textBox1.Width = 1.344F;
            // 
            // textBox2
            // 
            this.textBox2.DataField = "rtnallas";
            this.textBox2.Height = 0.1875F;
            this.textBox2.Left = 1.75F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Text = null;
            this.textBox2.Top = 0.5625F;
            this.textBox2.Width = 3F;
            // 
            // label6
            // 
            this.label6.Height = 0.1875F;
            this.label6.HyperLink = null;
            this.label6.Left = 1.729F;
            this.label6.Name = "label6";
            this.label6.Style = "font-size: 12pt; font-weight: bold; text-align: center";
            this.label6.Text = "COMPROBANTE DE RETENCIÓN DE ISR";
            this.label6.Top = 1.283F;
            this.label6.Width = 3.9375F;
            // 
            // label7
            // 
            this.label7.Height = 0.1875F;
            this.label7.HyperLink = null;
            this.label7.Left = 0.25F;
            this.label7.Name = "label7";
            this.label7.Style = "vertical-align: top";
            this.label7.Text = "Hacemos constar que le estamos reteniendo al Sr(es):";
            this.label7.Top = 1.75F;
            this.label7.Width = 3.5F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 3.625F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 1.9375F;
            this.line1.Width = 3.5625F;
            this.line1.X1 = 3.625F;
            this.line1.X2 = 7.1875F;
            this.line1.Y1 = 1.9375F;
            this.line1.Y2 = 1.9375F;
            // 
            // label8
            // 
            this.label8.Height = 0.1875F;
            this.label8.HyperLink = null;
            this.label8.Left = 0.25F;
            this.label8.Name = "label8";
            this.label8.Style = "vertical-align: top";
            this.label8.Tag = "";
            this.label8.Text = "con RTN No.";
            this.label8.Top = 2F;
            this.label8.Width = 1.4375F;
            // 
            // textBox4
            // 
            this.textBox4.DataField = "rtnproveedor";
            this.textBox4.Height = 0.1875F;
            this.textBox4.Left = 1.125F;
            this.textBox4.Name = "textBox4";
            this.textBox4.Style = "font-weight: bold";
            this.textBox4.Text = null;
            this.textBox4.Top = 2F;
            this.textBox4.Width = 2.0625F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 1.0625F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 2.1875F;
            this.line2.Width = 2.0625F;
            this.line2.X1 = 1.0625F;
            this.line2.X2 = 3.125F;
            this.line2.Y1 = 2.1875F;
            this.line2.Y2 = 2.1875F;
            // 
            // label11
            // 
            this.label11.Height = 0.1875F;
            this.label11.HyperLink = null;
            this.label11.Left = 1.535F;
            this.label11.Name = "label11";
            this.label11.Style = "vertical-align: top";
            this.label11.Tag = "";
            this.label11.Text = "% del Impuesto sobre la Renta por el";
            this.label11.Top = 2.68F;
            this.label11.Width = 2.6875F;
            // 
            // label12
            // 
            this.label12.Height = 0.1875F;
            this.label12.HyperLink = null;
            this.label12.Left = 3.88F;
            this.label12.Name = "label12";
            this.label12.Style = "vertical-align: top";
            this.label12.Tag = "";
            this.label12.Text = "valor de Lps. ";
            this.label12.Top = 2.68F;
            this.label12.Width = 0.875F;
            // 
            // txtValorRetenido
            // 
            this.txtValorRetenido.DataField = "valor_retenido";
            this.txtValorRetenido.Height = 0.1875F;
            this.txtValorRetenido.Left = 4.765F;
            this.txtValorRetenido.Name = "txtValorRetenido";
            this.txtValorRetenido.OutputFormat = resources.GetString("txtValorRetenido.OutputFormat");
            this.txtValorRetenido.Style = "font-weight: bold";
            this.txtValorRetenido.Text = null;
            this.txtValorRetenido.Top = 2.68F;
            this.txtValorRetenido.Width = 0.8125F;
            // 
            // line3
            // 
            this.line3.Height = 0F;
            this.line3.Left = 4.765F;
            this.line3.LineWeight = 1F;
            this.line3.Name = "line3";
            this.line3.Top = 2.8675F;
            this.line3.Width = 0.8125F;
            this.line3.X1 = 4.765F;
            this.line3.X2 = 5.5775F;
            this.line3.Y1 = 2.8675F;
            this.line3.Y2 = 2.8675F;
            // 
            // label13
            // 
            this.label13.Height = 0.135F;
            this.label13.HyperLink = null;
            this.label13.Left = 4.792F;
            this.label13.Name = "label13";
            this.label13.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.label13.Text = "Fecha Emision:";
            this.label13.Top = 0.346F;
            this.label13.Width = 0.6875F;
            // 
            // textBox6
            // 
            this.textBox6.DataField = "fecha";
            this.textBox6.Height = 0.135F;
            this.textBox6.Left = 5.472F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "font-size: 6.75pt; font-weight: bold; ddo-char-set: 0";
            this.textBox6.Text = null;
            this.textBox6.Top = 0.346F;
            this.textBox6.Width = 1.3125F;
            // 
            // label14
            // 
            this.label14.Height = 0.1875F;
            this.label14.HyperLink = null;
            this.label14.Left = 5.576F;
            this.label14.Name = "label14";
            this.label14.Style = "vertical-align: top";
            this.label14.Tag = "";
            this.label14.Text = ".";
            this.label14.Top = 2.67F;
            this.label14.Width = 0.25F;
            // 
            // txtMontoEnLetras
            // 
            this.txtMontoEnLetras.Height = 0.375F;
            this.txtMontoEnLetras.Left = 0.375F;
            this.txtMontoEnLetras.Name = "txtMontoEnLetras";
            this.txtMontoEnLetras.Text = null;
            this.txtMontoEnLetras.Top = 3.5285F;
            this.txtMontoEnLetras.Width = 6.6875F;
            // 
            // label17
            // 
            this.label17.Height = 0.1875F;
            this.label17.HyperLink = null;
            this.label17.Left = 0.312F;
            this.label17.Name = "label17";
            this.label17.Style = "text-align: center; vertical-align: top";
            this.label17.Text = "Firma Gerente de Tienda";
            this.label17.Top = 4.673F;
            this.label17.Width = 2.302F;
            // 
            // line4
            // 
            this.line4.Height = 0F;
            this.line4.Left = 0.312F;
            this.line4.LineWeight = 1F;
            this.line4.Name = "line4";
            this.line4.Top = 4.6605F;
            this.line4.Width = 2.3125F;
            this.line4.X1 = 0.312F;
            this.line4.X2 = 2.6245F;
            this.line4.Y1 = 4.6605F;
            this.line4.Y2 = 4.6605F;
            // 
            // label15
            // 
            this.label15.Height = 0.1875F;
            this.label15.HyperLink = null;
            this.label15.Left = 0.375F;
            this.label15.Name = "label15";
            this.label15.Style = "background-color: White; vertical-align: top";
            this.label15.Tag = "";
            this.label15.Text = "Valor del Comprobante en Letras:";
            this.label15.Top = 3.216F;
            this.label15.Width = 2.146F;
            // 
            // label16
            // 
            this.label16.Height = 0.1875F;
            this.label16.HyperLink = null;
            this.label16.Left = 0.25F;
            this.label16.Name = "label16";
            this.label16.Style = "vertical-align: top";
            this.label16.Tag = "";
            this.label16.Text = "Domicilio:";
            this.label16.Top = 2.42F;
            this.label16.Width = 0.875F;
            // 
            // textBox5
            // 
            this.textBox5.DataField = "valor_retenido_en_letras";
            this.textBox5.Height = 0.1875F;
            this.textBox5.Left = 1.125F;
            this.textBox5.Name = "textBox5";
            this.textBox5.Style = "font-size: 9pt; font-weight: bold";
            this.textBox5.Text = null;
            this.textBox5.Top = 2.42F;
            this.textBox5.Width = 6.0625F;
            // 
            // line5
            // 
            this.line5.Height = 0F;
            this.line5.Left = 1.0625F;
            this.line5.LineWeight = 1F;
            this.line5.Name = "line5";
            this.line5.Top = 2.6075F;
            this.line5.Width = 6.125F;
            this.line5.X1 = 1.0625F;
            this.line5.X2 = 7.1875F;
            this.line5.Y1 = 2.6075F;
            this.line5.Y2 = 2.6075F;
            // 
            // lblComprobante
            // 
            this.lblComprobante.Height = 0.2079999F;
            this.lblComprobante.HyperLink = null;
            this.lblComprobante.Left = 4.963F;
            this.lblComprobante.Name = "lblComprobante";
            this.lblComprobante.Style = "background-color: Red; color: White; font-size: 10pt; font-weight: bold; text-align: center; vertical-align: middle";
            this.lblComprobante.Text = "¡COMPROBANTE ANULADO!";
            this.lblComprobante.Top = 1.012F;
            this.lblComprobante.Visible = false;
            this.lblComprobante.Width = 2.25F;
            // 
            // label18
            // 
            this.label18.Height = 0.1875F;
            this.label18.HyperLink = null;
            this.label18.Left = 3.3125F;
            this.label18.Name = "label18";
            this.label18.Style = "vertical-align: top";
            this.label18.Tag = "";
            this.label18.Text = "en la Factura No.";
            this.label18.Top = 2F;
            this.label18.Width = 1.1975F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 4.375F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 2.1875F;
            this.line6.Width = 2.8125F;
            this.line6.X1 = 4.375F;
            this.line6.X2 = 7.1875F;
            this.line6.Y1 = 2.1875F;
            this.line6.Y2 = 2.1875F;
            // 
            // label9
            // 
            this.label9.Height = 0.1875F;
            this.label9.HyperLink = null;
            this.label9.Left = 0.2500001F;
            this.label9.Name = "label9";
            this.label9.Style = "vertical-align: top";
            this.label9.Tag = "";
            this.label9.Text = "la retención del ";
            this.label9.Top = 2.68F;
            this.label9.Width = 1.0625F;
            // 
            // label10
            // 
            this.label10.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label10.DataField = "porcentaje_retencion";
            this.label10.Height = 0.1875F;
            this.label10.HyperLink = null;
            this.label10.Left = 1.28F;
            this.label10.Name = "label10";
            this.label10.Style = "font-weight: bold; text-align: center";
            this.label10.Text = "";
            this.label10.Top = 2.68F;
            this.label10.Width = 0.239F;
            // 
            // textBox8
            // 
            this.textBox8.DataField = "dei_cai";
            this.textBox8.Height = 0.1875F;
            this.textBox8.Left = 1.054F;
            this.textBox8.Name = "textBox8";
            this.textBox8.Style = "font-weight: bold";
            this.textBox8.Text = null;
            this.textBox8.Top = 2.22F;
            this.textBox8.Width = 3.166F;
            // 
            // label19
            // 
            this.label19.Height = 0.1875F;
            this.label19.HyperLink = null;
            this.label19.Left = 0.2515001F;
            this.label19.Name = "label19";
            this.label19.Style = "vertical-align: top";
            this.label19.Tag = "";
            this.label19.Text = "con CAI No.";
            this.label19.Top = 2.21F;
            this.label19.Width = 0.8124999F;
            // 
            // line7
            // 
            this.line7.Height = 0.0009999275F;
            this.line7.Left = 1.046F;
            this.line7.LineWeight = 1F;
            this.line7.Name = "line7";
            this.line7.Top = 2.397F;
            this.line7.Width = 3.187F;
            this.line7.X1 = 1.046F;
            this.line7.X2 = 4.233F;
            this.line7.Y1 = 2.397F;
            this.line7.Y2 = 2.398F;
            // 
            // textBox9
            // 
            this.textBox9.DataField = "dei_fecha_emision";
            this.textBox9.Height = 0.1875F;
            this.textBox9.Left = 5.956F;
            this.textBox9.Name = "textBox9";
            this.textBox9.OutputFormat = resources.GetString("textBox9.OutputFormat");
            this.textBox9.Style = "font-weight: bold";
            this.textBox9.Text = null;
            this.textBox9.Top = 2.212F;
            this.textBox9.Width = 1.135001F;
            // 
            // label20
            // 
            this.label20.Height = 0.1875F;
            this.label20.HyperLink = null;
            this.label20.Left = 4.261F;
            this.label20.Name = "label20";
            this.label20.Style = "vertical-align: top";
            this.label20.Tag = "";
            this.label20.Text = "con Fecha de Emisión ";
            this.label20.Top = 2.212F;
            this.label20.Width = 1.6975F;
            // 
            // line8
            // 
            this.line8.Height = 0.0009989738F;
            this.line8.Left = 5.85F;
            this.line8.LineWeight = 1F;
            this.line8.Name = "line8";
            this.line8.Top = 2.409001F;
            this.line8.Width = 1.3335F;
            this.line8.X1 = 5.85F;
            this.line8.X2 = 7.1835F;
            this.line8.Y1 = 2.41F;
            this.line8.Y2 = 2.409001F;
            // 
            // lblDoc
            // 
            this.lblDoc.Height = 0.127F;
            this.lblDoc.Left = 4.787F;
            this.lblDoc.Name = "lblDoc";
            this.lblDoc.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.lblDoc.Text = "# Doc:";
            this.lblDoc.Top = 0.216F;
            this.lblDoc.Width = 0.3130002F;
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.DataField = "dei_numero_documento";
            this.txtNumeroDocumento.Height = 0.127F;
            this.txtNumeroDocumento.Left = 5.099F;
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.txtNumeroDocumento.Text = null;
            this.txtNumeroDocumento.Top = 0.22F;
            this.txtNumeroDocumento.Width = 2.271F;
            // 
            // textBox10
            // 
            this.textBox10.Height = 0.127F;
            this.textBox10.Left = 4.787F;
            this.textBox10.Name = "textBox10";
            this.textBox10.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.textBox10.Text = "# Doc Interno:";
            this.textBox10.Top = 0.4680001F;
            this.textBox10.Width = 0.6470003F;
            // 
            // textBox12
            // 
            this.textBox12.Height = 0.127F;
            this.textBox12.Left = 4.787F;
            this.textBox12.Name = "textBox12";
            this.textBox12.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.textBox12.Text = "# CAI:";
            this.textBox12.Top = 0.583F;
            this.textBox12.Width = 0.3130002F;
            // 
            // textBox13
            // 
            this.textBox13.DataField = "dei_cai_comprobante";
            this.textBox13.Height = 0.1270001F;
            this.textBox13.Left = 5.099F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.textBox13.Text = null;
            this.textBox13.Top = 0.587F;
            this.textBox13.Width = 2.271F;
            // 
            // textBox14
            // 
            this.textBox14.Height = 0.127F;
            this.textBox14.Left = 4.787F;
            this.textBox14.Name = "textBox14";
            this.textBox14.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.textBox14.Text = "Fecha Limite Autorización:";
            this.textBox14.Top = 0.699F;
            this.textBox14.Width = 1.156F;
            // 
            // textBox15
            // 
            this.textBox15.DataField = "dei_fecha_limite_autorizacion";
            this.textBox15.Height = 0.127F;
            this.textBox15.Left = 5.926F;
            this.textBox15.Name = "textBox15";
            this.textBox15.OutputFormat = resources.GetString("textBox15.OutputFormat");
            this.textBox15.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.textBox15.Text = null;
            this.textBox15.Top = 0.693F;
            this.textBox15.Width = 1.354F;
            // 
            // textBox11
            // 
            this.textBox11.Height = 0.127F;
            this.textBox11.Left = 4.791F;
            this.textBox11.Name = "textBox11";
            this.textBox11.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.textBox11.Text = "Rango Autorizado:";
            this.textBox11.Top = 0.811F;
            this.textBox11.Width = 0.8120002F;
            // 
            // textBox16
            // 
            this.textBox16.DataField = "dei_rango_autorizado_inicio";
            this.textBox16.Height = 0.127F;
            this.textBox16.Left = 5.567F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Style = "font-size: 6.75pt; text-align: right; ddo-char-set: 0";
            this.textBox16.Text = null;
            this.textBox16.Top = 0.811F;
            this.textBox16.Width = 0.4680004F;
            // 
            // textBox17
            // 
            this.textBox17.Height = 0.127F;
            this.textBox17.Left = 6.016F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Style = "font-size: 6.75pt; text-align: center; ddo-char-set: 0";
            this.textBox17.Text = "de";
            this.textBox17.Top = 0.811F;
            this.textBox17.Width = 0.1969998F;
            // 
            // textBox18
            // 
            this.textBox18.DataField = "dei_rango_autorizado_fin";
            this.textBox18.Height = 0.127F;
            this.textBox18.Left = 6.219F;
            this.textBox18.Name = "textBox18";
            this.textBox18.Style = "font-size: 6.75pt; text-align: left; ddo-char-set: 0";
            this.textBox18.Text = null;
            this.textBox18.Top = 0.811F;
            this.textBox18.Width = 0.4680004F;
            // 
            // textBox23
            // 
            this.textBox23.Height = 0.127F;
            this.textBox23.Left = 4.786F;
            this.textBox23.Name = "textBox23";
            this.textBox23.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.textBox23.Text = "# Doc:";
            this.textBox23.Top = 4.55F;
            this.textBox23.Width = 0.3130002F;
            // 
            // textBox24
            // 
            this.textBox24.DataField = "dei_numero_documento";
            this.textBox24.Height = 0.127F;
            this.textBox24.Left = 5.098F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.textBox24.Text = null;
            this.textBox24.Top = 4.55F;
            this.textBox24.Width = 2.271F;
            // 
            // textBox25
            // 
            this.textBox25.Height = 0.127F;
            this.textBox25.Left = 4.786F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.textBox25.Text = "# CAI:";
            this.textBox25.Top = 4.712F;
            this.textBox25.Width = 0.3130002F;
            // 
            // textBox26
            // 
            this.textBox26.DataField = "dei_cai_comprobante";
            this.textBox26.Height = 0.1270001F;
            this.textBox26.Left = 5.098F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.textBox26.Text = null;
            this.textBox26.Top = 4.712F;
            this.textBox26.Width = 2.271F;
            // 
            // label21
            // 
            this.label21.Height = 0.1875F;
            this.label21.HyperLink = null;
            this.label21.Left = 0.2389998F;
            this.label21.Name = "label21";
            this.label21.Style = "vertical-align: top";
            this.label21.Tag = "";
            this.label21.Text = "Sobre una Base imponible de:   Lps.\r\n ";
            this.label21.Top = 2.874F;
            this.label21.Width = 2.334F;
            // 
            // txtBaseImponible
            // 
            this.txtBaseImponible.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.txtBaseImponible.Height = 0.1875F;
            this.txtBaseImponible.Left = 2.578F;
            this.txtBaseImponible.Name = "txtBaseImponible";
            this.txtBaseImponible.OutputFormat = resources.GetString("txtBaseImponible.OutputFormat");
            this.txtBaseImponible.Style = "font-weight: bold";
            this.txtBaseImponible.Text = null;
            this.txtBaseImponible.Top = 2.873F;
            this.txtBaseImponible.Width = 0.8125F;
            // 
            // label22
            // 
            this.label22.Height = 0.1875F;
            this.label22.HyperLink = null;
            this.label22.Left = 3.39F;
            this.label22.Name = "label22";
            this.label22.Style = "vertical-align: top";
            this.label22.Tag = "";
            this.label22.Text = ".";
            this.label22.Top = 2.872F;
            this.label22.Width = 0.25F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new ARControl[] {
            this.textBox19,
            this.Label31,
            this.Label32,
            this.textBox20,
            this.textBox21,
            this.textBox22,
            this.label5,
            this.txtFechaHoraImpresion});
            this.pageFooter.Height = 0.148F;
            this.pageFooter.Name = "pageFooter";
            // 
            // textBox19
            // 
            this.textBox19.Height = 0.136F;
            this.textBox19.Left = 0.7140002F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Style = "font-family: Arial; font-size: 6.75pt; text-align: right; ddo-char-set: 0";
            this.textBox19.SummaryRunning = SummaryRunning.All;
            this.textBox19.SummaryType = SummaryType.PageCount;
            this.textBox19.Text = "Tex";
            this.textBox19.Top = -7.450581E-09F;
            this.textBox19.Width = 0.25F;
            // 
            // Label31
            // 
            this.Label31.Height = 0.135F;
            this.Label31.HyperLink = "";
            this.Label31.Left = 0.2140002F;
            this.Label31.Name = "Label31";
            this.Label31.Style = "font-family: Arial; font-size: 6.75pt; ddo-char-set: 0";
            this.Label31.Text = "PAGINA ";
            this.Label31.Top = -7.450581E-09F;
            this.Label31.Width = 0.5F;
            // 
            // Label32
            // 
            this.Label32.Height = 0.136F;
            this.Label32.HyperLink = "";
            this.Label32.Left = 0.9640002F;
            this.Label32.Name = "Label32";
            this.Label32.Style = "font-family: Arial; font-size: 6.75pt; ddo-char-set: 0";
            this.Label32.Text = "DE ";
            this.Label32.Top = -7.450581E-09F;
            this.Label32.Width = 0.25F;
            // 
            // textBox20
            // 
            this.textBox20.Height = 0.135F;
            this.textBox20.Left = 1.214F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Style = "font-family: Arial; font-size: 6.75pt; text-align: left; ddo-char-set: 0";
            this.textBox20.SummaryType = SummaryType.PageCount;
            this.textBox20.Text = "TextB";
            this.textBox20.Top = -7.450581E-09F;
            this.textBox20.Width = 0.4375F;
            // 
            // textBox21
            // 
            this.textBox21.Height = 0.127F;
            this.textBox21.Left = 5.411F;
            this.textBox21.Name = "textBox21";
            this.textBox21.Style = "font-size: 6.75pt; ddo-char-set: 0";
            this.textBox21.Text = "# Doc:";
            this.textBox21.Top = 0F;
            this.textBox21.Width = 0.3130002F;
            // 
            // textBox22
            // 
            this.textBox22.DataField = "dei_numero_documento";
            this.textBox22.Height = 0.127F;
            this.textBox22.Left = 5.71F;
            this.textBox22.Name = "textBox22";
            this.textBox22.Style = "font-size: 6.75pt; text-align: right; ddo-char-set: 0";
            this.textBox22.Text = null;
            this.textBox22.Top = 0.004F;
            this.textBox22.Width = 1.615F;
            // 
            // label5
            // 
            this.label5.Height = 0.14F;
            this.label5.HyperLink = null;
            this.label5.Left = 2.219F;
            this.label5.Name = "label5";
            this.label5.Style = "font-family: Lucida Console; font-size: 6.75pt";
            this.label5.Text = "Fecha Impresión:";
            this.label5.Top = 0.001000017F;
            this.label5.Width = 0.957F;
            // 
            // txtFechaHoraImpresion
            // 
            this.txtFechaHoraImpresion.Height = 0.148F;
            this.txtFechaHoraImpresion.Left = 3.177F;
            this.txtFechaHoraImpresion.Name = "txtFechaHoraImpresion";
            this.txtFechaHoraImpresion.Style = "font-family: Lucida Console; font-size: 6.75pt; ddo-char-set: 0";
            this.txtFechaHoraImpresion.Text = null;
            this.txtFechaHoraImpresion.Top = 0F;
            this.txtFechaHoraImpresion.Width = 1.73F;
            // 
            // label23
            // 
            this.label23.Height = 0.1875F;
            this.label23.HyperLink = null;
            this.label23.Left = 2.761F;
            this.label23.Name = "label23";
            this.label23.Style = "background-color: White; vertical-align: top";
            this.label23.Tag = "";
            this.label23.Text = "Observaciones:\r\n";
            this.label23.Top = 4.081F;
            this.label23.Width = 1.063F;
            // 
            // txtObservaciones
            // 
            this.txtObservaciones.Height = 0.3650002F;
            this.txtObservaciones.Left = 3.824F;
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Style = "font-weight: bold";
            this.txtObservaciones.Top = 4.081F;
            this.txtObservaciones.Width = 3.363F;
            // 
            // rptComprobanteRetencionISR
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.2F;
            this.PageSettings.Margins.Left = 0.3F;
            this.PageSettings.Margins.Right = 0.2F;
            this.PageSettings.Margins.Top = 0.2F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.40625F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.rptComprobanteRetencionISR_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorRetenido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoEnLetras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblComprobante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseImponible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaHoraImpresion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
