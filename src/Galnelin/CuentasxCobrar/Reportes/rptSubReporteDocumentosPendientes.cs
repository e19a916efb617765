/*
 * Builds a sub-report that lists payments still waiting to be deposited at a branch, each with its
 * settlement date, payment type and amount. The constructor stores the connection, branch and
 * register id and hooks ReportStart, so the query runs only when the engine starts the report. The
 * handler calls contabilidad.sp_devuelve_pendientes_liquidacion, fills a table and makes it the
 * DataSource. InitializeComponent lays out a caption row, a detail row bound to fechaliquidacion,
 * pago and monto, and a footer that sums monto.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.CuentasxCobrar.Reportes
{
    /// <summary>
    /// Subreporte de la liquidacion: los pagos que quedaron pendientes de depositar en la sucursal (de esta y de
    /// liquidaciones anteriores), con su fecha de liquidacion, forma de pago y monto.
    /// </summary>
    public class rptSubReporteDocumentosPendientes : GrapeCity.ActiveReports.SectionReport
    {
        private PgSqlConnection psConnection;
        private string sSucursal;
        private string sCajaId;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;

        public rptSubReporteDocumentosPendientes(PgSqlConnection pConnection, int pIdLiquidacion, string pCajaId, string pSucursal, DateTime pFechaLiquidacion)
        {
            InitializeComponent();
            psConnection = pConnection;
            sSucursal = pSucursal;
            sCajaId = pCajaId;
            ReportStart += rptSubReporteDocumentosPendientes_ReportStart;
        }

        private void rptSubReporteDocumentosPendientes_ReportStart(object sender, EventArgs e)
        {
            PgSqlDataAdapter da;
            // A null or empty register id uses the one-argument call for the whole branch; any
            // other value uses the two-argument form, which also passes the register.
            if (string.IsNullOrEmpty(sCajaId))
                da = new PgSqlDataAdapter("select * from contabilidad.sp_devuelve_pendientes_liquidacion(:sucursal)", psConnection);
            else
            {
                da = new PgSqlDataAdapter("select * from contabilidad.sp_devuelve_pendientes_liquidacion(:sucursal, :cajaid)", psConnection);
                da.SelectCommand.Parameters.Add("cajaid", PgSqlType.VarChar).Value = sCajaId;
            }
            da.SelectCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            DataTable dt = new DataTable("pendientes");
            da.Fill(dt);
            // DataSource is set before any section is printed, so the detail boxes bind to the
            // columns the function returns.
            DataSource = dt;
        }

        /// <summary>
        /// Header, detail and footer boxes share the same Left and Width values, so the footer
        /// total sits under the Monto column; that total is a grand-total sum of monto over every
        /// row.
        /// </summary>
        private void InitializeComponent()
        {
            groupHeader1 = new GroupHeader { Name = "groupHeader1", Height = 0.2f };
            detail = new Detail { Name = "detail", Height = 0.2f };
            groupFooter1 = new GroupFooter { Name = "groupFooter1", Height = 0.2f };
            groupHeader1.Controls.AddRange(new ARControl[] {
                new Label { Name = "lblFecha", Text = "Fecha", Left = 0f, Width = 1.2f, Height = 0.2f },
                new Label { Name = "lblPago", Text = "Pago", Left = 1.2f, Width = 3f, Height = 0.2f },
                new Label { Name = "lblMonto", Text = "Monto", Left = 4.2f, Width = 1.3f, Height = 0.2f } });
            detail.Controls.AddRange(new ARControl[] {
                new TextBox { Name = "txtFecha", DataField = "fechaliquidacion", Left = 0f, Width = 1.2f, Height = 0.2f, OutputFormat = "dd/MM/yyyy" },
                new TextBox { Name = "txtPago", DataField = "pago", Left = 1.2f, Width = 3f, Height = 0.2f },
                new TextBox { Name = "txtMonto", DataField = "monto", Left = 4.2f, Width = 1.3f, Height = 0.2f, OutputFormat = "#,##0.00" } });
            groupFooter1.Controls.Add(new TextBox { Name = "txtTotal", DataField = "monto", Left = 4.2f, Width = 1.3f, Height = 0.2f, OutputFormat = "#,##0.00",
                SummaryType = SummaryType.GrandTotal, SummaryFunc = SummaryFunc.Sum });
            MasterReport = false;
            Sections.Add(groupHeader1);
            Sections.Add(detail);
            Sections.Add(groupFooter1);
        }
    }
}
