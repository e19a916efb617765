/*
 * Lays out, in code, a section report of the deductions granted in one branch between two dates.
 * The constructor keeps its arguments and builds the sections. At ReportStart the query fills a
 * DataTable that becomes the DataSource, and each detail box takes its column by DataField. The
 * footer sums montototal over all rows, and the page header is written from the kept fields each
 * time it is formatted.
 */
using System;
using System.Data;
using System.Drawing;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Detalle de las deducciones a empleados otorgadas en un rango de fechas en una sucursal (planilla.deducciones):
    /// empleado, concepto, monto total, cuota por periodo y primer pago, con el total del reporte.
    /// </summary>
    public class rptDetalleDeducciones : SectionReport
    {
        private PgSqlConnection psConnection;
        private DateTime dDesde;
        private DateTime dHasta;
        private string sSucursal;

        private PageHeader PageHeader;
        private Detail Detail;
        private ReportFooter ReportFooter;
        private TextBox txtRango, txtSucursal;
        private TextBox txtIdDeduccion, txtCodigoEmpleado, txtNombre, txtConcepto, txtMontoTotal, txtMontoPeriodo, txtPrimerPago, txtTotal;

        public rptDetalleDeducciones(PgSqlConnection pConnection, DateTime pDesde, DateTime pHasta, string pSucursal)
        {
            psConnection = pConnection;
            // Only the date part is kept, so the header shows plain dates and the inclusive
            // between in the query compares whole days.
            dDesde = pDesde.Date;
            dHasta = pHasta.Date;
            sSucursal = pSucursal;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            PageHeader = new PageHeader { Name = "PageHeader", Height = 0.6f };
            Detail = new Detail { Name = "Detail", Height = 0.2f };
            ReportFooter = new ReportFooter { Name = "ReportFooter", Height = 0.3f };

            PageHeader.Controls.Add(new Label { Name = "lblTitulo", Text = "DETALLE DE DEDUCCIONES POR EMPLEADO", Width = 6f, Height = 0.25f });
            txtRango = Caja("txtRango", null, 0f, 0.3f, 3f);
            txtSucursal = Caja("txtSucursal", null, 3f, 0.3f, 2f);
            PageHeader.Controls.AddRange(new ARControl[] { txtRango, txtSucursal });

            txtIdDeduccion = Caja("txtIdDeduccion", "iddeduccion", 0f, 0f, 0.5f);
            txtCodigoEmpleado = Caja("txtCodigoEmpleado", "codigoempleado", 0.5f, 0f, 0.7f);
            txtNombre = Caja("txtNombre", "nombre", 1.2f, 0f, 2f);
            txtConcepto = Caja("txtConcepto", "concepto", 3.2f, 0f, 1.5f);
            txtMontoTotal = Caja("txtMontoTotal", "montototal", 4.7f, 0f, 0.9f);
            txtMontoTotal.OutputFormat = "#,##0.00";
            txtMontoPeriodo = Caja("txtMontoPeriodo", "montoperiodo", 5.6f, 0f, 0.9f);
            txtMontoPeriodo.OutputFormat = "#,##0.00";
            txtPrimerPago = Caja("txtPrimerPago", "primerpago", 6.5f, 0f, 0.9f);
            txtPrimerPago.OutputFormat = "dd/MM/yyyy";
            Detail.Controls.AddRange(new ARControl[] { txtIdDeduccion, txtCodigoEmpleado, txtNombre, txtConcepto, txtMontoTotal, txtMontoPeriodo, txtPrimerPago });

            txtTotal = Caja("txtTotal", "montototal", 4.7f, 0.05f, 0.9f);
            txtTotal.OutputFormat = "#,##0.00";
            txtTotal.SummaryType = SummaryType.GrandTotal;
            ReportFooter.Controls.Add(txtTotal);

            Sections.Add(PageHeader);
            Sections.Add(Detail);
            Sections.Add(ReportFooter);
            ReportStart += new EventHandler(rptDetalleDeducciones_ReportStart);
            PageHeader.Format += new EventHandler(PageHeader_Format);
        }

        private void rptDetalleDeducciones_ReportStart(object sender, EventArgs e)
        {
            // The column aliases must match the DataField names set in InitializeComponent. The
            // left join keeps deductions with no matching employee. When a name part is null, trim
            // removes the leftover space: a surname alone prints without a leading blank, and two
            // nulls give an empty name.
            PgSqlCommand cmd = new PgSqlCommand("select d.iddeduccion, d.codigoempleado, trim(coalesce(e.primernombre, '') || ' ' || coalesce(e.primerapellido, '')) as nombre, " +
                "coalesce(d.concepto, '') as concepto, d.montototal, d.montoxperiodo as montoperiodo, d.primerpago " +
                "from planilla.deducciones d left join planilla.empleados e on e.codigoempleado = d.codigoempleado " +
                "where d.fechaotorgado between :desde and :hasta and d.sucursal = :sucursal order by d.codigoempleado, d.iddeduccion", psConnection);
            cmd.Parameters.Add("desde", PgSqlType.Date).Value = dDesde;
            cmd.Parameters.Add("hasta", PgSqlType.Date).Value = dHasta;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            DataTable dt = new DataTable("deducciones");
            // Fill reads every matching row at once, and each run of the report queries again.
            new PgSqlDataAdapter(cmd).Fill(dt);
            DataSource = dt;
        }

        private void PageHeader_Format(object sender, EventArgs e)
        {
            txtRango.Text = dDesde.ToString("dd/MM/yyyy") + " - " + dHasta.ToString("dd/MM/yyyy");
            txtSucursal.Text = "Sucursal " + sSucursal;
        }

        /// <summary>
        /// A null campo leaves the box unbound, as with txtRango and txtSucursal, whose Text is set
        /// in PageHeader_Format.
        /// </summary>
        private static TextBox Caja(string nombre, string campo, float izquierda, float arriba, float ancho)
        {
            return new TextBox { Name = nombre, DataField = campo, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f,
                Font = new Font("Arial", 8) };
        }
    }
}
