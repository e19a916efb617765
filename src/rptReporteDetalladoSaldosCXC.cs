/*
 * Builds a section report of credit-client balances for one city and runs its query in the
 * constructor, so the rows are fixed once the object is made. Detail boxes bind by DataField to
 * the columns the function returns. Two footer boxes sum saldoanterior and saldoactual over the
 * whole report.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Reporte detallado de saldos de las cuentas de credito de una ciudad entre dos fechas: saldo anterior, saldo
    /// actual e incobrables, con totales (el mismo resumen que muestra frmrptSaldoClientes).
    /// </summary>
    public class rptReporteDetalladoSaldosCXC : SectionReport
    {
        private PageHeader pageHeader;
        private Detail detail;
        private ReportFooter reportFooter;
        private Label lblTitulo;

        public rptReporteDetalladoSaldosCXC(PgSqlConnection pConnection, DateTime pDesde, DateTime pHasta, int pTipo, int pCodigoCiudad)
        {
            // This must run first, because lblTitulo is created there and the next line uses it.
            InitializeComponent();
            lblTitulo.Text = "SALDOS DE CLIENTES DEL " + pDesde.ToString("dd/MM/yyyy") + " AL " + pHasta.ToString("dd/MM/yyyy");
            PgSqlDataAdapter adapter = new PgSqlDataAdapter(
                "select * from public.sp_devuelve_resumen_estado_cuenta_clientes_credito(:desde, :hasta, :codigociudad)", pConnection);
            adapter.SelectCommand.Parameters.Add("desde", PgSqlType.Date).Value = pDesde.Date;
            adapter.SelectCommand.Parameters.Add("hasta", PgSqlType.Date).Value = pHasta.Date;
            adapter.SelectCommand.Parameters.Add("codigociudad", PgSqlType.Int).Value = pCodigoCiudad;
            DataTable dtSaldos = new DataTable("saldos");
            adapter.Fill(dtSaldos);
            DataSource = dtSaldos;
        }

        /// <summary>
        /// Box names are txt plus the field name, so the footer totals, built from the same fields,
        /// get Total appended to keep the names apart.
        /// </summary>
        private static TextBox Campo(string pDataField, float pLeft, float pWidth, string pFormato = null)
        {
            return new TextBox { Name = "txt" + pDataField, DataField = pDataField, Left = pLeft, Width = pWidth, Height = 0.2F, OutputFormat = pFormato };
        }

        private void InitializeComponent()
        {
            pageHeader = new PageHeader { Name = "pageHeader", Height = 0.35F };
            detail = new Detail { Name = "detail", Height = 0.2F };
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.25F };
            lblTitulo = new Label { Name = "lblTitulo", Width = 7.5F, Height = 0.3F };
            pageHeader.Controls.Add(lblTitulo);
            detail.Controls.AddRange(new ARControl[] { Campo("codigocuenta", 0F, 1F), Campo("nombrecliente", 1F, 3F),
                Campo("saldoanterior", 4F, 1.5F, "#,##0.00"), Campo("saldoactual", 5.5F, 1.5F, "#,##0.00"), Campo("incobrable", 7F, 0.5F) });
            foreach (TextBox total in new[] { Campo("saldoanterior", 4F, 1.5F, "#,##0.00"), Campo("saldoactual", 5.5F, 1.5F, "#,##0.00") })
            {
                total.Name += "Total";
                total.SummaryType = SummaryType.GrandTotal;
                total.SummaryFunc = SummaryFunc.Sum;
                reportFooter.Controls.Add(total);
            }
            PrintWidth = 7.5F;
            Sections.Add(pageHeader);
            Sections.Add(detail);
            Sections.Add(reportFooter);
        }
    }
}
