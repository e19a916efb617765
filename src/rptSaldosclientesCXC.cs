/*
 * Builds a printable report of client charges, credits and balances up to a cutoff date, grouped
 * by the codigociudad column. The constructor stores the connection and date, and at ReportStart a
 * database function fills a DataTable that becomes the report's data source. Group footers show
 * per-group subtotals, and the report footer shows grand totals.
 */
using Galnelin.Properties;
using System;
using System.Data;
using System.Drawing;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
	public class rptSaldosclientesCXC : GrapeCity.ActiveReports.SectionReport
    {
        PgSqlConnection psConnection;
        System.Data.DataTable dt;
        private Label label4;
        private Label label5;
        private TextBox textBox1;
        private TextBox textBox2;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private TextBox textBox3;
        private Label label6;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private Label label7;
        private TextBox textBox7;
        private TextBox textBox10;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        /// <summary>
        /// Read only at ReportStart, so changing it after construction but before the report runs
        /// changes the data shown.
        /// </summary>
        public DateTime pFecha;
        private ReportHeader ReportHeader;
        private PageHeader PageHeader;
        private Label Label1;
        private Label Label2;
        private Label Label3;
        private Label Label18;
        private TextBox txtfecha;
        private Label Label19;
        private Label Label20;
        private Label Label25;
        private Label Label27;
        private Detail Detail;
        private TextBox TextBox11;
        private TextBox TextBox12;
        private TextBox d_911;
        private PageFooter PageFooter;
        private TextBox TextBox8;
        private Label Label16;
        private Label Label17;
        private TextBox TextBox9;
        private TextBox txtFechaImpresion;
        private ReportFooter ReportFooter;
        private TextBox total1;
        private Label Label26;

        public rptSaldosclientesCXC(PgSqlConnection pConnection, DateTime pfecha)
		{
			InitializeComponent();

            psConnection = pConnection;
            pFecha = pfecha;
		}

		private void ActiveReport1_ReportStart(object sender, System.EventArgs eArgs)
        {
            PgSqlDataAdapter da1 = new PgSqlDataAdapter("select * from funciones.a_saldo_cliente_cxc_(:fecha)", psConnection);
            // Only the date part is sent, so a pFecha of 15:30 on some day is queried as midnight
            // of that day.
            da1.SelectCommand.Parameters.Add("fecha", PgSqlType.TimeStamp).Value = (object)pFecha.Date;
            
            dt = new System.Data.DataTable("dt1");

            da1.Fill(dt);

            txtfecha.Text = pFecha.Date.ToString();

            txtFechaImpresion.Text = DateTime.Now.ToString();

            // Grouping on codigociudad breaks on each change of value, so subtotals are per group
            // only if the function returns rows ordered by that column.
            this.DataSource = dt;

		}

		private void PageHeader_Format(object sender, System.EventArgs eArgs)
		{
           
		}

        /// <summary>
        /// Also attaches the ReportStart handler, so the constructor must call this before the
        /// report runs, or no data is loaded.
        /// </summary>
        public void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptSaldosclientesCXC));
            this.Detail = new Detail();
            this.TextBox11 = new TextBox();
            this.TextBox12 = new TextBox();
            this.d_911 = new TextBox();
            this.ReportHeader = new ReportHeader();
            this.ReportFooter = new ReportFooter();
            this.total1 = new TextBox();
            this.Label26 = new Label();
            this.PageHeader = new PageHeader();
            this.Label1 = new Label();
            this.Label2 = new Label();
            this.Label3 = new Label();
            this.Label18 = new Label();
            this.txtfecha = new TextBox();
            this.Label19 = new Label();
            this.Label20 = new Label();
            this.Label25 = new Label();
            this.Label27 = new Label();
            this.PageFooter = new PageFooter();
            this.TextBox8 = new TextBox();
            this.Label16 = new Label();
            this.Label17 = new Label();
            this.TextBox9 = new TextBox();
            this.txtFechaImpresion = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.groupHeader1 = new GroupHeader();
            this.groupFooter1 = new GroupFooter();
            this.textBox3 = new TextBox();
            this.label6 = new Label();
            this.textBox4 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.label7 = new Label();
            this.textBox7 = new TextBox();
            this.textBox10 = new TextBox();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_911)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.total1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaImpresion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.ColumnSpacing = 0F;
            this.Detail.Controls.AddRange(new ARControl[] {
            this.TextBox11,
            this.TextBox12,
            this.d_911,
            this.textBox1,
            this.textBox2});
            this.Detail.Height = 0.1875F;
            this.Detail.Name = "Detail";
            // 
            // TextBox11
            // 
            this.TextBox11.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.TextBox11.Border.BottomStyle = BorderLineStyle.Solid;
            this.TextBox11.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.TextBox11.Border.LeftStyle = BorderLineStyle.Solid;
            this.TextBox11.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.TextBox11.Border.RightStyle = BorderLineStyle.Solid;
            this.TextBox11.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.TextBox11.Border.TopStyle = BorderLineStyle.Solid;
            this.TextBox11.DataField = "cuenta";
            this.TextBox11.Height = 0.1875F;
            this.TextBox11.Left = 0.1875F;
            this.TextBox11.Name = "TextBox11";
            this.TextBox11.Style = "ddo-char-set: 0; font-size: 9pt; font-family: Times New Roman; vertical-align: middle; ";
            this.TextBox11.Text = "TextBox11";
            this.TextBox11.Top = 0F;
            this.TextBox11.Width = 0.875F;
            // 
            // TextBox12
            // 
            this.TextBox12.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.TextBox12.Border.BottomStyle = BorderLineStyle.Solid;
            this.TextBox12.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.TextBox12.Border.LeftStyle = BorderLineStyle.Solid;
            this.TextBox12.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.TextBox12.Border.RightStyle = BorderLineStyle.Solid;
            this.TextBox12.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.TextBox12.Border.TopStyle = BorderLineStyle.Solid;
            this.TextBox12.DataField = "nombrecliente";
            this.TextBox12.Height = 0.1875F;
            this.TextBox12.Left = 1.0625F;
            this.TextBox12.Name = "TextBox12";
            this.TextBox12.Style = "ddo-char-set: 0; font-size: 9pt; font-family: Times New Roman; vertical-align: middle; ";
            this.TextBox12.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            this.TextBox12.Top = 0F;
            this.TextBox12.Width = 3.5625F;
            // 
            // d_911
            // 
            this.d_911.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.d_911.Border.BottomStyle = BorderLineStyle.Solid;
            this.d_911.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.d_911.Border.LeftStyle = BorderLineStyle.Solid;
            this.d_911.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.d_911.Border.RightStyle = BorderLineStyle.Solid;
            this.d_911.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.d_911.Border.TopStyle = BorderLineStyle.Solid;
            this.d_911.DataField = "saldo";
            this.d_911.Height = 0.1875F;
            this.d_911.Left = 6.75F;
            this.d_911.Name = "d_911";
            this.d_911.OutputFormat = resources.GetString("d_911.OutputFormat");
            this.d_911.Style = "ddo-char-set: 0; text-align: right; font-size: 8.25pt; font-family: Times New Roman; vertical-align: middle; ";
            this.d_911.Text = "99,999,999.99";
            this.d_911.Top = 0F;
            this.d_911.Width = 1.0625F;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Height = 0F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new ARControl[] {
            this.total1,
            this.Label26,
            this.textBox7,
            this.textBox10});
            this.ReportFooter.Height = 0.4479167F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // total1
            // 
            this.total1.Border.BottomColor = System.Drawing.Color.Black;
            this.total1.Border.BottomStyle = BorderLineStyle.None;
            this.total1.Border.LeftColor = System.Drawing.Color.Black;
            this.total1.Border.LeftStyle = BorderLineStyle.None;
            this.total1.Border.RightColor = System.Drawing.Color.Black;
            this.total1.Border.RightStyle = BorderLineStyle.None;
            this.total1.Border.TopColor = System.Drawing.Color.Black;
            this.total1.Border.TopStyle = BorderLineStyle.None;
            this.total1.DataField = "saldo";
            this.total1.Height = 0.3125F;
            this.total1.Left = 6.6875F;
            this.total1.Name = "total1";
            this.total1.OutputFormat = resources.GetString("total1.OutputFormat");
            this.total1.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 10pt; font-family: Times New Roman; vertical-align: middle; ";
            this.total1.SummaryRunning = SummaryRunning.All;
            this.total1.SummaryType = SummaryType.GrandTotal;
            this.total1.Text = "99,999,999.99";
            this.total1.Top = 0.0625F;
            this.total1.Width = 1.125F;
            // 
            // Label26
            // 
            this.Label26.Border.BottomColor = System.Drawing.Color.Black;
            this.Label26.Border.BottomStyle = BorderLineStyle.None;
            this.Label26.Border.LeftColor = System.Drawing.Color.Black;
            this.Label26.Border.LeftStyle = BorderLineStyle.None;
            this.Label26.Border.RightColor = System.Drawing.Color.Black;
            this.Label26.Border.RightStyle = BorderLineStyle.None;
            this.Label26.Border.TopColor = System.Drawing.Color.Black;
            this.Label26.Border.TopStyle = BorderLineStyle.None;
            this.Label26.Height = 0.3125F;
            this.Label26.HyperLink = "";
            this.Label26.Left = 3.25F;
            this.Label26.Name = "Label26";
            this.Label26.Style = "font-weight: bold; font-size: 9.75pt; font-family: Times New Roman; vertical-align: middle; ";
            this.Label26.Text = "GRAN TOTAL:";
            this.Label26.Top = 0.0625F;
            this.Label26.Width = 1.03125F;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new ARControl[] {
            this.shape1,
            this.Label1,
            this.Label2,
            this.Label3,
            this.Label18,
            this.txtfecha,
            this.Label19,
            this.Label20,
            this.Label25,
            this.Label27,
            this.label4,
            this.label5});
            this.PageHeader.Height = 1.0625F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Format += new System.EventHandler(this.PageHeader_Format);
            // 
            // Label1
            // 
            this.Label1.Border.BottomColor = System.Drawing.Color.Black;
            this.Label1.Border.BottomStyle = BorderLineStyle.None;
            this.Label1.Border.LeftColor = System.Drawing.Color.Black;
            this.Label1.Border.LeftStyle = BorderLineStyle.None;
            this.Label1.Border.RightColor = System.Drawing.Color.Black;
            this.Label1.Border.RightStyle = BorderLineStyle.None;
            this.Label1.Border.TopColor = System.Drawing.Color.Black;
            this.Label1.Border.TopStyle = BorderLineStyle.None;
            this.Label1.Height = 0.1875F;
            this.Label1.HyperLink = "";
            this.Label1.Left = 0.125F;
            this.Label1.Name = "Label1";
            this.Label1.Style = "ddo-char-set: 0; text-align: justify; font-size: 8.25pt; font-family: Book Antiqua; ";
            this.Label1.Text = "GALNELIN";
            this.Label1.Top = 0.5F;
            this.Label1.Width = 4.3125F;
            // 
            // Label2
            // 
            this.Label2.Border.BottomColor = System.Drawing.Color.Black;
            this.Label2.Border.BottomStyle = BorderLineStyle.None;
            this.Label2.Border.LeftColor = System.Drawing.Color.Black;
            this.Label2.Border.LeftStyle = BorderLineStyle.None;
            this.Label2.Border.RightColor = System.Drawing.Color.Black;
            this.Label2.Border.RightStyle = BorderLineStyle.None;
            this.Label2.Border.TopColor = System.Drawing.Color.Black;
            this.Label2.Border.TopStyle = BorderLineStyle.None;
            this.Label2.Height = 0.1875F;
            this.Label2.HyperLink = "";
            this.Label2.Left = 0.125F;
            this.Label2.Name = "Label2";
            this.Label2.Style = "ddo-char-set: 0; text-align: justify; font-size: 8.25pt; font-family: Book Antiqua; ";
            this.Label2.Text = "AUTOPARTES, LLANTAS Y SERVICIOS";
            this.Label2.Top = 0.375F;
            this.Label2.Width = 4.3125F;
            // 
            // Label3
            // 
            this.Label3.Border.BottomColor = System.Drawing.Color.Black;
            this.Label3.Border.BottomStyle = BorderLineStyle.None;
            this.Label3.Border.LeftColor = System.Drawing.Color.Black;
            this.Label3.Border.LeftStyle = BorderLineStyle.None;
            this.Label3.Border.RightColor = System.Drawing.Color.Black;
            this.Label3.Border.RightStyle = BorderLineStyle.None;
            this.Label3.Border.TopColor = System.Drawing.Color.Black;
            this.Label3.Border.TopStyle = BorderLineStyle.None;
            this.Label3.Height = 0.1875F;
            this.Label3.HyperLink = "";
            this.Label3.Left = 0.125F;
            this.Label3.Name = "Label3";
            this.Label3.Style = "ddo-char-set: 0; text-align: justify; font-size: 8.25pt; font-family: Book Antiqua; ";
            this.Label3.Text = "COMERCIAL EJEMPLO, S. DE R.L.";
            this.Label3.Top = 0.25F;
            this.Label3.Width = 4.3125F;
            // 
            // Label18
            // 
            this.Label18.Border.BottomColor = System.Drawing.Color.Black;
            this.Label18.Border.BottomStyle = BorderLineStyle.None;
            this.Label18.Border.LeftColor = System.Drawing.Color.Black;
            this.Label18.Border.LeftStyle = BorderLineStyle.None;
            this.Label18.Border.RightColor = System.Drawing.Color.Black;
            this.Label18.Border.RightStyle = BorderLineStyle.None;
            this.Label18.Border.TopColor = System.Drawing.Color.Black;
            this.Label18.Border.TopStyle = BorderLineStyle.None;
            this.Label18.Height = 0.1875F;
            this.Label18.HyperLink = "";
            this.Label18.Left = 5.5625F;
            this.Label18.Name = "Label18";
            this.Label18.Style = "ddo-char-set: 0; text-align: center; font-weight: bold; font-size: 10pt; font-family: Times New Roman; ";
            this.Label18.Text = "HASTA LA FECHA:";
            this.Label18.Top = 0.1875F;
            this.Label18.Width = 1.8125F;
            // 
            // txtfecha
            // 
            this.txtfecha.Border.BottomColor = System.Drawing.Color.Black;
            this.txtfecha.Border.BottomStyle = BorderLineStyle.None;
            this.txtfecha.Border.LeftColor = System.Drawing.Color.Black;
            this.txtfecha.Border.LeftStyle = BorderLineStyle.None;
            this.txtfecha.Border.RightColor = System.Drawing.Color.Black;
            this.txtfecha.Border.RightStyle = BorderLineStyle.None;
            this.txtfecha.Border.TopColor = System.Drawing.Color.Black;
            this.txtfecha.Border.TopStyle = BorderLineStyle.None;
            this.txtfecha.Height = 0.1875F;
            this.txtfecha.Left = 5.5625F;
            this.txtfecha.Name = "txtfecha";
            this.txtfecha.OutputFormat = resources.GetString("txtfecha.OutputFormat");
            this.txtfecha.Style = "text-align: center; font-weight: bold; font-size: 10pt; font-family: Times New Roman; ";
            this.txtfecha.Text = "99/99/9999";
            this.txtfecha.Top = 0.4375F;
            this.txtfecha.Width = 1.6875F;
            // 
            // Label19
            // 
            this.Label19.Border.BottomColor = System.Drawing.Color.DarkGray;
            this.Label19.Border.BottomStyle = BorderLineStyle.Solid;
            this.Label19.Border.LeftColor = System.Drawing.Color.DarkGray;
            this.Label19.Border.LeftStyle = BorderLineStyle.Solid;
            this.Label19.Border.RightColor = System.Drawing.Color.DarkGray;
            this.Label19.Border.RightStyle = BorderLineStyle.Solid;
            this.Label19.Border.TopColor = System.Drawing.Color.DarkGray;
            this.Label19.Border.TopStyle = BorderLineStyle.Solid;
            this.Label19.Height = 0.1875F;
            this.Label19.HyperLink = "";
            this.Label19.Left = 0.1354167F;
            this.Label19.Name = "Label19";
            this.Label19.Style = "ddo-char-set: 0; text-align: center; background-color: WhiteSmoke; font-size: 8.25pt; font-family: Times New Roman; ";
            this.Label19.Text = "NO. CUENTA";
            this.Label19.Top = 0.875F;
            this.Label19.Width = 0.875F;
            // 
            // Label20
            // 
            this.Label20.Border.BottomColor = System.Drawing.Color.DarkGray;
            this.Label20.Border.BottomStyle = BorderLineStyle.Solid;
            this.Label20.Border.LeftColor = System.Drawing.Color.DarkGray;
            this.Label20.Border.LeftStyle = BorderLineStyle.Solid;
            this.Label20.Border.RightColor = System.Drawing.Color.DarkGray;
            this.Label20.Border.RightStyle = BorderLineStyle.Solid;
            this.Label20.Border.TopColor = System.Drawing.Color.DarkGray;
            this.Label20.Border.TopStyle = BorderLineStyle.Solid;
            this.Label20.Height = 0.1875F;
            this.Label20.HyperLink = "";
            this.Label20.Left = 1.010417F;
            this.Label20.Name = "Label20";
            this.Label20.Style = "ddo-char-set: 0; text-align: center; background-color: WhiteSmoke; font-size: 8.25pt; font-family: Times New Roman; ";
            this.Label20.Text = "CLIENTE";
            this.Label20.Top = 0.875F;
            this.Label20.Width = 3.614583F;
            // 
            // Label25
            // 
            this.Label25.Border.BottomColor = System.Drawing.Color.DarkGray;
            this.Label25.Border.BottomStyle = BorderLineStyle.Solid;
            this.Label25.Border.LeftColor = System.Drawing.Color.DarkGray;
            this.Label25.Border.LeftStyle = BorderLineStyle.Solid;
            this.Label25.Border.RightColor = System.Drawing.Color.DarkGray;
            this.Label25.Border.RightStyle = BorderLineStyle.Solid;
            this.Label25.Border.TopColor = System.Drawing.Color.DarkGray;
            this.Label25.Border.TopStyle = BorderLineStyle.Solid;
            this.Label25.Height = 0.1875F;
            this.Label25.HyperLink = "";
            this.Label25.Left = 6.75F;
            this.Label25.Name = "Label25";
            this.Label25.Style = "ddo-char-set: 0; text-align: center; background-color: WhiteSmoke; font-size: 8.25pt; font-family: Times New Roman; ";
            this.Label25.Text = "TOTAL";
            this.Label25.Top = 0.875F;
            this.Label25.Width = 1.0625F;
            // 
            // Label27
            // 
            this.Label27.Border.BottomColor = System.Drawing.Color.Black;
            this.Label27.Border.BottomStyle = BorderLineStyle.None;
            this.Label27.Border.LeftColor = System.Drawing.Color.Black;
            this.Label27.Border.LeftStyle = BorderLineStyle.None;
            this.Label27.Border.RightColor = System.Drawing.Color.Black;
            this.Label27.Border.RightStyle = BorderLineStyle.None;
            this.Label27.Border.TopColor = System.Drawing.Color.Black;
            this.Label27.Border.TopStyle = BorderLineStyle.None;
            this.Label27.Height = 0.1875F;
            this.Label27.HyperLink = "";
            this.Label27.Left = 0.125F;
            this.Label27.Name = "Label27";
            this.Label27.Style = "ddo-char-set: 1; text-align: justify; font-weight: bold; font-size: 12pt; font-family: Book Antiqua; ";
            this.Label27.Text = "REPORTE DE SALDO TOTAL DE CLIENTES";
            this.Label27.Top = 0.0625F;
            this.Label27.Width = 4.3125F;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new ARControl[] {
            this.TextBox8,
            this.Label16,
            this.Label17,
            this.TextBox9,
            this.txtFechaImpresion});
            this.PageFooter.Height = 0.3333333F;
            this.PageFooter.Name = "PageFooter";
            // 
            // TextBox8
            // 
            this.TextBox8.Border.BottomColor = System.Drawing.Color.Black;
            this.TextBox8.Border.BottomStyle = BorderLineStyle.None;
            this.TextBox8.Border.LeftColor = System.Drawing.Color.Black;
            this.TextBox8.Border.LeftStyle = BorderLineStyle.None;
            this.TextBox8.Border.RightColor = System.Drawing.Color.Black;
            this.TextBox8.Border.RightStyle = BorderLineStyle.None;
            this.TextBox8.Border.TopColor = System.Drawing.Color.Black;
            this.TextBox8.Border.TopStyle = BorderLineStyle.None;
            this.TextBox8.Height = 0.1875F;
            this.TextBox8.Left = 7.125F;
            this.TextBox8.Name = "TextBox8";
            this.TextBox8.Style = "ddo-char-set: 1; text-align: left; font-size: 8pt; font-family: Book Antiqua; ";
            this.TextBox8.SummaryRunning = SummaryRunning.All;
            this.TextBox8.SummaryType = SummaryType.PageCount;
            this.TextBox8.Text = "XX";
            this.TextBox8.Top = 0.0625F;
            this.TextBox8.Width = 0.1875F;
            // 
            // Label16
            // 
            this.Label16.Border.BottomColor = System.Drawing.Color.Black;
            this.Label16.Border.BottomStyle = BorderLineStyle.None;
            this.Label16.Border.LeftColor = System.Drawing.Color.Black;
            this.Label16.Border.LeftStyle = BorderLineStyle.None;
            this.Label16.Border.RightColor = System.Drawing.Color.Black;
            this.Label16.Border.RightStyle = BorderLineStyle.None;
            this.Label16.Border.TopColor = System.Drawing.Color.Black;
            this.Label16.Border.TopStyle = BorderLineStyle.None;
            this.Label16.Height = 0.1875F;
            this.Label16.HyperLink = "";
            this.Label16.Left = 6.625F;
            this.Label16.Name = "Label16";
            this.Label16.Style = "ddo-char-set: 1; font-size: 8pt; font-family: Book Antiqua; ";
            this.Label16.Text = "PAGINA ";
            this.Label16.Top = 0.0625F;
            this.Label16.Width = 0.5F;
            // 
            // Label17
            // 
            this.Label17.Border.BottomColor = System.Drawing.Color.Black;
            this.Label17.Border.BottomStyle = BorderLineStyle.None;
            this.Label17.Border.LeftColor = System.Drawing.Color.Black;
            this.Label17.Border.LeftStyle = BorderLineStyle.None;
            this.Label17.Border.RightColor = System.Drawing.Color.Black;
            this.Label17.Border.RightStyle = BorderLineStyle.None;
            this.Label17.Border.TopColor = System.Drawing.Color.Black;
            this.Label17.Border.TopStyle = BorderLineStyle.None;
            this.Label17.Height = 0.1875F;
            this.Label17.HyperLink = "";
            this.Label17.Left = 7.3125F;
            this.Label17.Name = "Label17";
            this.Label17.Style = "ddo-char-set: 1; font-size: 8pt; font-family: Book Antiqua; ";
            this.Label17.Text = "DE ";
            this.Label17.Top = 0.0625F;
            this.Label17.Width = 0.25F;
            // 
            // TextBox9
            // 
            this.TextBox9.Border.BottomColor = System.Drawing.Color.Black;
            this.TextBox9.Border.BottomStyle = BorderLineStyle.None;
            this.TextBox9.Border.LeftColor = System.Drawing.Color.Black;
            this.TextBox9.Border.LeftStyle = BorderLineStyle.None;
            this.TextBox9.Border.RightColor = System.Drawing.Color.Black;
            this.TextBox9.Border.RightStyle = BorderLineStyle.None;
            this.TextBox9.Border.TopColor = System.Drawing.Color.Black;
            this.TextBox9.Border.TopStyle = BorderLineStyle.None;
            this.TextBox9.Height = 0.1875F;
            this.TextBox9.Left = 7.5625F;
            this.TextBox9.Name = "TextBox9";
            this.TextBox9.Style = "ddo-char-set: 1; text-align: left; font-size: 8pt; font-family: Book Antiqua; ";
            this.TextBox9.SummaryType = SummaryType.PageCount;
            this.TextBox9.Text = "XX";
            this.TextBox9.Top = 0.0625F;
            this.TextBox9.Width = 0.25F;
            // 
            // txtFechaImpresion
            // 
            this.txtFechaImpresion.Border.BottomColor = System.Drawing.Color.Black;
            this.txtFechaImpresion.Border.BottomStyle = BorderLineStyle.None;
            this.txtFechaImpresion.Border.LeftColor = System.Drawing.Color.Black;
            this.txtFechaImpresion.Border.LeftStyle = BorderLineStyle.None;
            this.txtFechaImpresion.Border.RightColor = System.Drawing.Color.Black;
            this.txtFechaImpresion.Border.RightStyle = BorderLineStyle.None;
            this.txtFechaImpresion.Border.TopColor = System.Drawing.Color.Black;
            this.txtFechaImpresion.Border.TopStyle = BorderLineStyle.None;
            this.txtFechaImpresion.Height = 0.1875F;
            this.txtFechaImpresion.Left = 0.1875F;
            this.txtFechaImpresion.Name = "txtFechaImpresion";
            this.txtFechaImpresion.OutputFormat = resources.GetString("txtFechaImpresion.OutputFormat");
            this.txtFechaImpresion.Style = "ddo-char-set: 1; font-size: 8pt; font-family: Book Antiqua; ";
            this.txtFechaImpresion.Text = null;
            this.txtFechaImpresion.Top = 0.0625F;
            this.txtFechaImpresion.Width = 4.25F;
            // 
            // label4
            // 
            this.label4.Border.BottomColor = System.Drawing.Color.DarkGray;
            this.label4.Border.BottomStyle = BorderLineStyle.Solid;
            this.label4.Border.LeftColor = System.Drawing.Color.DarkGray;
            this.label4.Border.LeftStyle = BorderLineStyle.Solid;
            this.label4.Border.RightColor = System.Drawing.Color.DarkGray;
            this.label4.Border.RightStyle = BorderLineStyle.Solid;
            this.label4.Border.TopColor = System.Drawing.Color.DarkGray;
            this.label4.Border.TopStyle = BorderLineStyle.Solid;
            this.label4.Height = 0.1875F;
            this.label4.HyperLink = "";
            this.label4.Left = 4.625F;
            this.label4.Name = "label4";
            this.label4.Style = "ddo-char-set: 0; text-align: center; background-color: WhiteSmoke; font-size: 8.25pt; font-family: Times New Roman; ";
            this.label4.Text = "CARGOS";
            this.label4.Top = 0.875F;
            this.label4.Width = 1.0625F;
            // 
            // label5
            // 
            this.label5.Border.BottomColor = System.Drawing.Color.DarkGray;
            this.label5.Border.BottomStyle = BorderLineStyle.Solid;
            this.label5.Border.LeftColor = System.Drawing.Color.DarkGray;
            this.label5.Border.LeftStyle = BorderLineStyle.Solid;
            this.label5.Border.RightColor = System.Drawing.Color.DarkGray;
            this.label5.Border.RightStyle = BorderLineStyle.Solid;
            this.label5.Border.TopColor = System.Drawing.Color.DarkGray;
            this.label5.Border.TopStyle = BorderLineStyle.Solid;
            this.label5.Height = 0.1875F;
            this.label5.HyperLink = "";
            this.label5.Left = 5.6875F;
            this.label5.Name = "label5";
            this.label5.Style = "ddo-char-set: 0; text-align: center; background-color: WhiteSmoke; font-size: 8.25pt; font-family: Times New Roman; ";
            this.label5.Text = "CREDITOS";
            this.label5.Top = 0.875F;
            this.label5.Width = 1.0625F;
            // 
            // textBox1
            // 
            this.textBox1.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox1.Border.BottomStyle = BorderLineStyle.Solid;
            this.textBox1.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox1.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox1.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox1.Border.RightStyle = BorderLineStyle.Solid;
            this.textBox1.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox1.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox1.DataField = "creditos";
            this.textBox1.Height = 0.1875F;
            this.textBox1.Left = 5.6875F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "ddo-char-set: 0; text-align: right; font-size: 8.25pt; font-family: Times New Roman; vertical-align: middle; ";
            this.textBox1.Text = "99,999,999.99";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 1.0625F;
            // 
            // textBox2
            // 
            this.textBox2.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox2.Border.BottomStyle = BorderLineStyle.Solid;
            this.textBox2.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox2.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox2.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox2.Border.RightStyle = BorderLineStyle.Solid;
            this.textBox2.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox2.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox2.DataField = "cargos";
            this.textBox2.Height = 0.1875F;
            this.textBox2.Left = 4.625F;
            this.textBox2.Name = "textBox2";
            this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
            this.textBox2.Style = "ddo-char-set: 0; text-align: right; font-size: 8.25pt; font-family: Times New Roman; vertical-align: middle; ";
            this.textBox2.Text = "99,999,999.99";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 1.0625F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new ARControl[] {
            this.textBox3,
            this.label6});
            this.groupHeader1.DataField = "codigociudad";
            this.groupHeader1.Height = 0.21875F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // groupFooter1
            // 
            this.groupFooter1.Controls.AddRange(new ARControl[] {
            this.textBox4,
            this.textBox5,
            this.textBox6,
            this.label7});
            this.groupFooter1.Height = 0.25F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // textBox3
            // 
            this.textBox3.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox3.Border.BottomStyle = BorderLineStyle.Solid;
            this.textBox3.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox3.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox3.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox3.Border.RightStyle = BorderLineStyle.Solid;
            this.textBox3.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox3.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox3.CharacterSpacing = 3F;
            this.textBox3.DataField = "codigociudad";
            this.textBox3.Height = 0.1875F;
            this.textBox3.Left = 1F;
            this.textBox3.Name = "textBox3";
            this.textBox3.Style = "ddo-char-set: 0; font-weight: normal; font-size: 9pt; font-family: Times New Roman; vertical-align: middle; ";
            this.textBox3.Text = "SAN PEDRO SULA";
            this.textBox3.Top = 0F;
            this.textBox3.Width = 5F;
            // 
            // label6
            // 
            this.label6.Border.BottomColor = System.Drawing.Color.Black;
            this.label6.Border.BottomStyle = BorderLineStyle.None;
            this.label6.Border.LeftColor = System.Drawing.Color.Black;
            this.label6.Border.LeftStyle = BorderLineStyle.None;
            this.label6.Border.RightColor = System.Drawing.Color.Black;
            this.label6.Border.RightStyle = BorderLineStyle.None;
            this.label6.Border.TopColor = System.Drawing.Color.Black;
            this.label6.Border.TopStyle = BorderLineStyle.None;
            this.label6.Height = 0.1875F;
            this.label6.HyperLink = "";
            this.label6.Left = 0.125F;
            this.label6.Name = "label6";
            this.label6.Style = "ddo-char-set: 0; text-align: center; font-size: 9pt; font-family: Times New Roman; vertical-align: middle; ";
            this.label6.Text = "SUCURSAL";
            this.label6.Top = 0F;
            this.label6.Width = 0.875F;
            // 
            // textBox4
            // 
            this.textBox4.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox4.Border.BottomStyle = BorderLineStyle.Solid;
            this.textBox4.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox4.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox4.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox4.Border.RightStyle = BorderLineStyle.Solid;
            this.textBox4.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox4.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox4.DataField = "saldo";
            this.textBox4.Height = 0.1875F;
            this.textBox4.Left = 6.75F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString("textBox4.OutputFormat");
            this.textBox4.Style = "ddo-char-set: 0; text-align: right; font-size: 8.25pt; font-family: Times New Roman; vertical-align: middle; ";
            this.textBox4.SummaryGroup = "groupHeader1";
            this.textBox4.SummaryRunning = SummaryRunning.Group;
            this.textBox4.SummaryType = SummaryType.SubTotal;
            this.textBox4.Text = "99,999,999.99";
            this.textBox4.Top = 0F;
            this.textBox4.Width = 1.0625F;
            // 
            // textBox5
            // 
            this.textBox5.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox5.Border.BottomStyle = BorderLineStyle.Solid;
            this.textBox5.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox5.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox5.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox5.Border.RightStyle = BorderLineStyle.Solid;
            this.textBox5.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox5.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox5.DataField = "creditos";
            this.textBox5.Height = 0.1875F;
            this.textBox5.Left = 5.6875F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString("textBox5.OutputFormat");
            this.textBox5.Style = "ddo-char-set: 0; text-align: right; font-size: 8.25pt; font-family: Times New Roman; vertical-align: middle; ";
            this.textBox5.SummaryGroup = "groupHeader1";
            this.textBox5.SummaryRunning = SummaryRunning.Group;
            this.textBox5.SummaryType = SummaryType.SubTotal;
            this.textBox5.Text = "99,999,999.99";
            this.textBox5.Top = 0F;
            this.textBox5.Width = 1.0625F;
            // 
            // textBox6
            // 
            this.textBox6.Border.BottomColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox6.Border.BottomStyle = BorderLineStyle.Solid;
            this.textBox6.Border.LeftColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox6.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox6.Border.RightColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox6.Border.RightStyle = BorderLineStyle.Solid;
            this.textBox6.Border.TopColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.textBox6.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox6.DataField = "cargos";
            this.textBox6.Height = 0.1875F;
            this.textBox6.Left = 4.625F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString("textBox6.OutputFormat");
            this.textBox6.Style = "ddo-char-set: 0; text-align: right; font-size: 8.25pt; font-family: Times New Roman; vertical-align: middle; ";
            this.textBox6.SummaryGroup = "groupHeader1";
            this.textBox6.SummaryRunning = SummaryRunning.Group;
            this.textBox6.SummaryType = SummaryType.SubTotal;
            this.textBox6.Text = "99,999,999.99";
            this.textBox6.Top = 0F;
            this.textBox6.Width = 1.0625F;
            // 
            // label7
            // 
            this.label7.Border.BottomColor = System.Drawing.Color.Black;
            this.label7.Border.BottomStyle = BorderLineStyle.None;
            this.label7.Border.LeftColor = System.Drawing.Color.Black;
            this.label7.Border.LeftStyle = BorderLineStyle.None;
            this.label7.Border.RightColor = System.Drawing.Color.Black;
            this.label7.Border.RightStyle = BorderLineStyle.None;
            this.label7.Border.TopColor = System.Drawing.Color.Black;
            this.label7.Border.TopStyle = BorderLineStyle.None;
            this.label7.Height = 0.1875F;
            this.label7.HyperLink = "";
            this.label7.Left = 3.6875F;
            this.label7.Name = "label7";
            this.label7.Style = "ddo-char-set: 0; text-align: center; font-size: 9pt; font-family: Times New Roman; vertical-align: middle; ";
            this.label7.Text = "TOTALES";
            this.label7.Top = 0F;
            this.label7.Width = 0.875F;
            // 
            // textBox7
            // 
            this.textBox7.Border.BottomColor = System.Drawing.Color.Black;
            this.textBox7.Border.BottomStyle = BorderLineStyle.None;
            this.textBox7.Border.LeftColor = System.Drawing.Color.Black;
            this.textBox7.Border.LeftStyle = BorderLineStyle.None;
            this.textBox7.Border.RightColor = System.Drawing.Color.Black;
            this.textBox7.Border.RightStyle = BorderLineStyle.None;
            this.textBox7.Border.TopColor = System.Drawing.Color.Black;
            this.textBox7.Border.TopStyle = BorderLineStyle.None;
            this.textBox7.DataField = "creditos";
            this.textBox7.Height = 0.3125F;
            this.textBox7.Left = 5.5625F;
            this.textBox7.Name = "textBox7";
            this.textBox7.OutputFormat = resources.GetString("textBox7.OutputFormat");
            this.textBox7.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 10pt; font-family: Times New Roman; vertical-align: middle; ";
            this.textBox7.SummaryRunning = SummaryRunning.All;
            this.textBox7.SummaryType = SummaryType.GrandTotal;
            this.textBox7.Text = "99,999,999.99";
            this.textBox7.Top = 0.0625F;
            this.textBox7.Width = 1.125F;
            // 
            // textBox10
            // 
            this.textBox10.Border.BottomColor = System.Drawing.Color.Black;
            this.textBox10.Border.BottomStyle = BorderLineStyle.None;
            this.textBox10.Border.LeftColor = System.Drawing.Color.Black;
            this.textBox10.Border.LeftStyle = BorderLineStyle.None;
            this.textBox10.Border.RightColor = System.Drawing.Color.Black;
            this.textBox10.Border.RightStyle = BorderLineStyle.None;
            this.textBox10.Border.TopColor = System.Drawing.Color.Black;
            this.textBox10.Border.TopStyle = BorderLineStyle.None;
            this.textBox10.DataField = "cargos";
            this.textBox10.Height = 0.3125F;
            this.textBox10.Left = 4.4375F;
            this.textBox10.Name = "textBox10";
            this.textBox10.OutputFormat = resources.GetString("textBox10.OutputFormat");
            this.textBox10.Style = "ddo-char-set: 0; text-align: right; font-weight: bold; font-size: 10pt; font-family: Times New Roman; vertical-align: middle; ";
            this.textBox10.SummaryRunning = SummaryRunning.All;
            this.textBox10.SummaryType = SummaryType.GrandTotal;
            this.textBox10.Text = "99,999,999.99";
            this.textBox10.Top = 0.0625F;
            this.textBox10.Width = 1.125F;
            // 
            // shape1
            // 
            this.shape1.Border.BottomColor = System.Drawing.Color.Black;
            this.shape1.Border.BottomStyle = BorderLineStyle.None;
            this.shape1.Border.LeftColor = System.Drawing.Color.Black;
            this.shape1.Border.LeftStyle = BorderLineStyle.None;
            this.shape1.Border.RightColor = System.Drawing.Color.Black;
            this.shape1.Border.RightStyle = BorderLineStyle.None;
            this.shape1.Border.TopColor = System.Drawing.Color.Black;
            this.shape1.Border.TopStyle = BorderLineStyle.None;
            this.shape1.Height = 0.5625F;
            this.shape1.Left = 5.375F;
            this.shape1.LineColor = System.Drawing.Color.DarkGray;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(50F);
            this.shape1.Style = ShapeType.RoundRect;
            this.shape1.Top = 0.125F;
            this.shape1.Width = 2.1875F;
            // 
            // rptSaldosclientesCXC
            // 
            this.PageSettings.Margins.Bottom = 0.1F;
            this.PageSettings.Margins.Left = 0.1F;
            this.PageSettings.Margins.Right = 0.1F;
            this.PageSettings.Margins.Top = 0.5F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.979167F;
            this.Sections.Add(this.ReportHeader);
            this.Sections.Add(this.PageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.PageFooter);
            this.Sections.Add(this.ReportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; font-variant: inherit; font-weight: normal; font-size: 10pt; font-size-adjust: inherit; font-stretch: inherit; color: rgb(0,0,0); background-repeat: inherit; background-attachment: inherit; opacity: inherit; word-spacing: inherit; letter-spacing: inherit; text-decoration: none; vertical-align: inherit; text-transform: inherit; text-align: inherit; text-indent: inherit; unicode-bidi: inherit; line-height: inherit; white-space: inherit; ddo-char-set: 0; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bold; font-size: 16pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-style: italic; font-variant: inherit; font-weight: bold; font-size: 14pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bold; font-size: 13pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.ActiveReport1_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.TextBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d_911)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.total1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtfecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaImpresion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
	}
}
