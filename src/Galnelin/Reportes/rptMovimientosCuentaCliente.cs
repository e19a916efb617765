/*
 * Prints one credit account's movements between two dates. The header shows the period, the
 * account's name and the branch. The detail is bound to the rows of the stored function, and the
 * footer sums charges and credits but not the balance. InitializeComponent must run first because
 * the constructor writes into the labels it creates.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Movimientos de una cuenta de credito entre dos fechas (documento, tipo, fecha, cargos, creditos y saldo
    /// acumulado), con el nombre de la cuenta y los totales.
    /// </summary>
    public class rptMovimientosCuentaCliente : SectionReport
    {
        private PageHeader pageHeader;
        private Detail detail;
        private ReportFooter reportFooter;
        /// <summary>
        /// Protected so the derived report can overwrite the title after this constructor sets it.
        /// </summary>
        protected Label lblTitulo;
        private Label lblCuenta;

        public rptMovimientosCuentaCliente(PgSqlConnection pConnection, string pSucursal, string pCuenta, DateTime pDesde, DateTime pHasta)
        {
            InitializeComponent();
            lblTitulo.Text = "MOVIMIENTOS DE LA CUENTA DEL " + pDesde.ToString("dd/MM/yyyy") + " AL " + pHasta.ToString("dd/MM/yyyy");
            PgSqlCommand cmd = new PgSqlCommand("select coalesce(nombre, '') from public.clientescredito where cuentacredito = :cuenta", pConnection);
            cmd.Parameters.Add("cuenta", PgSqlType.VarChar).Value = pCuenta;
            // With no matching account, ExecuteScalar yields null and the concatenation leaves the
            // name blank.
            lblCuenta.Text = "CUENTA: " + pCuenta + "  " + cmd.ExecuteScalar() + "  SUCURSAL: " + pSucursal;
            PgSqlDataAdapter adapter = new PgSqlDataAdapter(
                "select * from public.sp_devuelve_detalle_movimientos_cuenta_clientes_credito(:cuentacredito, :fechadesde, :fechahasta)", pConnection);
            adapter.SelectCommand.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = pCuenta;
            adapter.SelectCommand.Parameters.Add("fechadesde", PgSqlType.Date).Value = pDesde.Date;
            adapter.SelectCommand.Parameters.Add("fechahasta", PgSqlType.Date).Value = pHasta.Date;
            DataTable dtMovimientos = new DataTable("movimientos");
            adapter.Fill(dtMovimientos);
            DataSource = dtMovimientos;
        }

        private static TextBox Campo(string pDataField, float pLeft, float pWidth, string pFormato = null)
        {
            return new TextBox { Name = "txt" + pDataField, DataField = pDataField, Left = pLeft, Width = pWidth, Height = 0.2F, OutputFormat = pFormato };
        }

        /// <summary>
        /// The footer totals reuse the detail's Campo calls for cargos and creditos. They are
        /// renamed with a "Total" suffix (txtcargosTotal) so names stay unique, and keep the same
        /// Left and Width so each sum sits under its column.
        /// </summary>
        private void InitializeComponent()
        {
            pageHeader = new PageHeader { Name = "pageHeader", Height = 0.6F };
            detail = new Detail { Name = "detail", Height = 0.2F };
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.25F };
            lblTitulo = new Label { Name = "lblTitulo", Width = 7.5F, Height = 0.3F };
            lblCuenta = new Label { Name = "lblCuenta", Top = 0.3F, Width = 7.5F, Height = 0.2F };
            pageHeader.Controls.AddRange(new ARControl[] { lblTitulo, lblCuenta });
            detail.Controls.AddRange(new ARControl[] { Campo("numerodocumento", 0F, 1.5F), Campo("tipodocumento", 1.5F, 1F),
                Campo("fechaemision", 2.5F, 1F, "dd/MM/yyyy"), Campo("cargos", 3.5F, 1.3F, "#,##0.00"),
                Campo("creditos", 4.8F, 1.3F, "#,##0.00"), Campo("saldo", 6.1F, 1.4F, "#,##0.00") });
            foreach (TextBox total in new[] { Campo("cargos", 3.5F, 1.3F, "#,##0.00"), Campo("creditos", 4.8F, 1.3F, "#,##0.00") })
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

    /// <summary>Estado de cuenta de una cuenta de credito: todos sus movimientos hasta la fecha, con el saldo.</summary>
    public class rptEstadoCuentaCliente : rptMovimientosCuentaCliente
    {
        /// <summary>
        /// The fixed early start date takes in every movement up to pHasta. The base constructor
        /// runs first, so the title set here replaces the one it wrote.
        /// </summary>
        public rptEstadoCuentaCliente(PgSqlConnection pConnection, string pSucursal, string pCuenta, DateTime pHasta)
            : base(pConnection, pSucursal, pCuenta, new DateTime(1900, 1, 1), pHasta)
        {
            lblTitulo.Text = "ESTADO DE CUENTA AL " + pHasta.ToString("dd/MM/yyyy");
        }
    }
}
