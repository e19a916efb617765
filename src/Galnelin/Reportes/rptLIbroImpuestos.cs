/*
 * Prints the purchase ISV book for a period from contabilidad.ft_compras_periodo. The constructor
 * picks the title and SQL by type. Type 1 gives one line per document; any other value gives one
 * line per RTN and supplier name, ordered by name and showing a document count. Both queries shape
 * the same eight columns, so one layout serves either. Detail and footer boxes are built in pairs,
 * with the footer ones as grand totals.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Libro de ISV de compras del período (auxiliar de compras): tipo 1 detallado, una línea por
    /// documento; tipo 2 agrupado, una línea por proveedor. Con totales de subtotales e impuesto.
    /// </summary>
    public class rptLIbroImpuestos : SectionReport
    {
        private PageHeader pageHeader;
        private Detail detail;
        private ReportFooter reportFooter;
        private Label lblTitulo;
        private Label lblPeriodo;
        private Label lblColumnas;

        public rptLIbroImpuestos(PgSqlConnection pConnection, DateTime pDesde, DateTime pHasta, int pTipo)
        {
            InitializeComponent();
            lblTitulo.Text = pTipo == 1 ? "LIBRO DE ISV DE COMPRAS - DETALLADO" : "LIBRO DE ISV DE COMPRAS - AGRUPADO POR PROVEEDOR";
            lblPeriodo.Text = "Del " + pDesde.ToString("dd/MM/yyyy") + " al " + pHasta.ToString("dd/MM/yyyy");
            // Gravado and isv combine the 15 and 18 rates. Exento 100, subtotal_15 200 and isv_15
            // 30, with both 18 values zero, give gravado 200, isv 30 and total 330.
            string sql = pTipo == 1
                ? "select to_char(c.fecha, 'dd/MM/yyyy') as fecha, c.rtn, c.nombreproveedor, c.correlativo as documento, c.subtotal_exento as exento, "
                  + "c.subtotal_15 + c.subtotal_18 as gravado, c.isv_15 + c.isv_18 as isv, c.subtotal_exento + c.subtotal_15 + c.subtotal_18 + c.isv_15 + c.isv_18 as total "
                  + "from contabilidad.ft_compras_periodo(:desde, :hasta) c"
                : "select '' as fecha, c.rtn, c.nombreproveedor, count(*)::varchar || ' documentos' as documento, sum(c.subtotal_exento) as exento, "
                  + "sum(c.subtotal_15 + c.subtotal_18) as gravado, sum(c.isv_15 + c.isv_18) as isv, sum(c.subtotal_exento + c.subtotal_15 + c.subtotal_18 + c.isv_15 + c.isv_18) as total "
                  + "from contabilidad.ft_compras_periodo(:desde, :hasta) c group by c.rtn, c.nombreproveedor order by c.nombreproveedor";
            PgSqlCommand cmd = new PgSqlCommand(sql, pConnection);
            cmd.Parameters.Add("desde", PgSqlType.Date).Value = pDesde;
            cmd.Parameters.Add("hasta", PgSqlType.Date).Value = pHasta;
            DataTable dt = new DataTable("compras");
            new PgSqlDataAdapter(cmd).Fill(dt);
            DataSource = dt;
        }

        private static TextBox Campo(Section pSeccion, string pDataField, float pLeft, float pWidth, bool pMonto, bool pTotal)
        {
            TextBox t = new TextBox();
            t.Name = (pTotal ? "txtTotal_" : "txt_") + pDataField;
            t.DataField = pDataField;
            t.Left = pLeft;
            t.Width = pWidth;
            t.Height = 0.2F;
            // Amount boxes use N2, and text boxes keep the value as bound.
            if (pMonto) t.OutputFormat = "N2";
            if (pTotal)
            {
                t.SummaryType = SummaryType.GrandTotal;
                t.SummaryFunc = SummaryFunc.Sum;
            }
            pSeccion.Controls.Add(t);
            return t;
        }

        /// <summary>
        /// The amount columns come from a loop that starts at 6.1 and steps 0.95. They sit at 6.1,
        /// 7.05, 8.0 and 8.95 and end at 9.9, inside the 10-inch print width.
        /// </summary>
        private void InitializeComponent()
        {
            pageHeader = new PageHeader { Name = "pageHeader", Height = 0.8F };
            detail = new Detail { Name = "detail", Height = 0.2F };
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.25F };
            lblTitulo = new Label { Name = "lblTitulo", Left = 0F, Top = 0F, Width = 7F, Height = 0.3F, Style = "font-size: 12pt; font-weight: bold" };
            lblPeriodo = new Label { Name = "lblPeriodo", Left = 0F, Top = 0.3F, Width = 7F, Height = 0.2F };
            lblColumnas = new Label { Name = "lblColumnas", Left = 0F, Top = 0.55F, Width = 10F, Height = 0.2F,
                Text = "Fecha       RTN              Proveedor                      Documento              Exento      Gravado     ISV         Total" };
            pageHeader.Controls.AddRange(new ARControl[] { lblTitulo, lblPeriodo, lblColumnas });
            Campo(detail, "fecha", 0F, 0.8F, false, false);
            Campo(detail, "rtn", 0.8F, 1.2F, false, false);
            Campo(detail, "nombreproveedor", 2F, 2.3F, false, false);
            Campo(detail, "documento", 4.3F, 1.8F, false, false);
            float left = 6.1F;
            foreach (string monto in new[] { "exento", "gravado", "isv", "total" })
            {
                Campo(detail, monto, left, 0.95F, true, false);
                Campo(reportFooter, monto, left, 0.95F, true, true);
                left += 0.95F;
            }
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            PrintWidth = 10F;
            Sections.Add(pageHeader);
            Sections.Add(detail);
            Sections.Add(reportFooter);
        }
    }
}
