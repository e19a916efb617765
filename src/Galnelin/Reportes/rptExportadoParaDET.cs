/*
 * Lists the period's purchases as returned by the DET detail function, one detail row per
 * document: type, supplier RTN and name, number, CAI, date, purchase value and ISV. The
 * constructor runs the query itself and binds the filled table. The column captions are one spaced
 * label in the page header, and the report footer repeats the two amount fields as grand totals.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Compras del período tal como se exportan al DET (contabilidad.sp_devuelve_detalle_reporte_det):
    /// tipo de documento, RTN y nombre del proveedor, número, CAI, fecha, valor de la compra e ISV.
    /// </summary>
    public class rptExportadoParaDET : SectionReport
    {
        private PageHeader pageHeader;
        private Detail detail;
        private ReportFooter reportFooter;
        private Label lblTitulo;
        private Label lblPeriodo;
        private Label lblColumnas;

        public rptExportadoParaDET(PgSqlConnection pConnection, DateTime pDesde, DateTime pHasta)
        {
            InitializeComponent();
            lblPeriodo.Text = "Del " + pDesde.ToString("dd/MM/yyyy") + " al " + pHasta.ToString("dd/MM/yyyy");
            PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.sp_devuelve_detalle_reporte_det(:desde, :hasta)", pConnection);
            cmd.Parameters.Add("desde", PgSqlType.Date).Value = pDesde;
            cmd.Parameters.Add("hasta", PgSqlType.Date).Value = pHasta;
            DataTable dt = new DataTable("det");
            new PgSqlDataAdapter(cmd).Fill(dt);
            DataSource = dt;
        }

        private static void Campo(Section pSeccion, string pDataField, float pLeft, float pWidth, string pFormato, bool pTotal)
        {
            TextBox t = new TextBox();
            // The prefix gives the detail box and the footer total bound to the same field
            // different names, such as txt_valorcompra and txtTotal_valorcompra.
            t.Name = (pTotal ? "txtTotal_" : "txt_") + pDataField;
            t.DataField = pDataField;
            t.Left = pLeft;
            t.Width = pWidth;
            t.Height = 0.2F;
            t.OutputFormat = pFormato;
            if (pTotal)
            {
                t.SummaryType = SummaryType.GrandTotal;
                t.SummaryFunc = SummaryFunc.Sum;
            }
            pSeccion.Controls.Add(t);
        }

        private void InitializeComponent()
        {
            pageHeader = new PageHeader { Name = "pageHeader", Height = 0.8F };
            detail = new Detail { Name = "detail", Height = 0.2F };
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.25F };
            lblTitulo = new Label { Name = "lblTitulo", Text = "DETALLE DE COMPRAS PARA EL DET", Left = 0F, Top = 0F, Width = 7F, Height = 0.3F, Style = "font-size: 12pt; font-weight: bold" };
            lblPeriodo = new Label { Name = "lblPeriodo", Left = 0F, Top = 0.3F, Width = 7F, Height = 0.2F };
            lblColumnas = new Label { Name = "lblColumnas", Left = 0F, Top = 0.55F, Width = 10F, Height = 0.2F,
                Text = "Tipo   RTN              Proveedor                 Documento            CAI                    Fecha       Valor       ISV" };
            pageHeader.Controls.AddRange(new ARControl[] { lblTitulo, lblPeriodo, lblColumnas });
            Campo(detail, "tipodocumento", 0F, 0.5F, null, false);
            Campo(detail, "rtn", 0.5F, 1.1F, null, false);
            Campo(detail, "nombreproveedor", 1.6F, 2F, null, false);
            Campo(detail, "numerodocumento", 3.6F, 1.5F, null, false);
            Campo(detail, "cai", 5.1F, 1.8F, null, false);
            Campo(detail, "fechacompra", 6.9F, 0.9F, "dd/MM/yyyy", false);
            Campo(detail, "valorcompra", 7.8F, 1F, "N2", false);
            Campo(detail, "valorisv", 8.8F, 1F, "N2", false);
            Campo(reportFooter, "valorcompra", 7.8F, 1F, "N2", true);
            Campo(reportFooter, "valorisv", 8.8F, 1F, "N2", true);
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            PrintWidth = 10F;
            Sections.Add(pageHeader);
            Sections.Add(detail);
            Sections.Add(reportFooter);
        }
    }
}
