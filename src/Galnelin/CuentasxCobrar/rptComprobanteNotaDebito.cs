/*
 * Builds a section report in code and fills it from a single database function call for the given
 * transaction number. Text boxes are bound by DataField to the function's result columns. The
 * note's data sits in the report header, and each result row prints one journal line in the
 * detail. Those lines are summed into debit and credit totals in the report footer. The layout is
 * built before the data loads, because loading writes the print time into a footer box.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Comprobante de una nota de debito: datos de la nota (cuenta, banco, fecha, monto, pagado a, concepto) en el
    /// encabezado y las lineas de su asiento contable en el detalle, con los totales de debe y haber al pie.
    /// </summary>
    public class rptComprobanteNotaDebito : GrapeCity.ActiveReports.SectionReport
    {
        private ReportHeader reportHeader;
        private PageHeader pageHeader;
        private Detail detail;
        private ReportFooter reportFooter;
        private PageFooter pageFooter;
        private Label lblTitulo, lblNumero, lblFecha, lblCuenta, lblBanco, lblMonto, lblPagadoA, lblConcepto, lblRazon, lblReferencia, lblPartida;
        private TextBox txtNumero, txtFecha, txtCuenta, txtBanco, txtMonto, txtPagadoA, txtConcepto, txtRazon, txtReferencia, txtPartida;
        private Label lblCodigoCuenta, lblDescripcion, lblDebe, lblHaber, lblTotales;
        private TextBox txtCodigoCuenta, txtDescripcion, txtDebe, txtHaber, txtTotalDebe, txtTotalHaber, txtFechaHora;

        public rptComprobanteNotaDebito(PgSqlConnection pConnection, int numeroTransaccion)
        {
            InitializeComponent();
            CargarDatos(pConnection, numeroTransaccion);
        }

        private void CargarDatos(PgSqlConnection connection, int numeroTransaccion)
        {
            // The time is stamped once, when the report object is built.
            txtFechaHora.Value = DateTime.Now;
            PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_datos_comprobante_nota_debito(:numerotransaccion)", connection);
            cmd.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = numeroTransaccion;
            DataTable dt = new DataTable("dt1");
            new PgSqlDataAdapter(cmd).Fill(dt);
            // An unknown transaction number stops construction with an exception rather than
            // producing an empty report.
            if (dt.Rows.Count == 0)
                throw new Exception("No existe la nota de debito " + numeroTransaccion);
            this.DataSource = dt;
        }

        /// <summary>
        /// Each box is named 'txt' plus its column. The footer totals reuse the debe and haber
        /// columns, so they are renamed afterwards to keep them apart from the detail boxes.
        /// </summary>
        private TextBox Caja(string campo, float izquierda, float arriba, float ancho, string formato = null)
        {
            return new TextBox { Name = "txt" + campo, DataField = campo, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f, OutputFormat = formato };
        }

        private Label Etiqueta(string texto, float izquierda, float arriba, float ancho)
        {
            return new Label { Name = "lbl" + texto.Replace(" ", ""), Text = texto, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f };
        }

        private void InitializeComponent()
        {
            reportHeader = new ReportHeader { Name = "reportHeader", Height = 2.2f };
            pageHeader = new PageHeader { Name = "pageHeader", Height = 0.3f };
            detail = new Detail { Name = "detail", Height = 0.22f };
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.4f };
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0.3f };

            lblTitulo = Etiqueta("COMPROBANTE DE NOTA DE DEBITO", 2f, 0f, 3.5f);
            lblNumero = Etiqueta("Nota No.", 0f, 0.3f, 1.2f); txtNumero = Caja("numerotransaccion", 1.2f, 0.3f, 1.5f);
            lblFecha = Etiqueta("Fecha", 4f, 0.3f, 1f); txtFecha = Caja("fecha", 5f, 0.3f, 1.5f, "dd/MM/yyyy");
            lblCuenta = Etiqueta("Cuenta", 0f, 0.55f, 1.2f); txtCuenta = Caja("numerocuenta", 1.2f, 0.55f, 2f);
            lblBanco = Etiqueta("Banco", 4f, 0.55f, 1f); txtBanco = Caja("bancodescripcion", 5f, 0.55f, 2.5f);
            lblMonto = Etiqueta("Monto", 0f, 0.8f, 1.2f); txtMonto = Caja("monto", 1.2f, 0.8f, 1.5f, "#,##0.00");
            lblPartida = Etiqueta("Partida No.", 4f, 0.8f, 1f); txtPartida = Caja("numeropartida", 5f, 0.8f, 1.5f);
            lblPagadoA = Etiqueta("Pagado a", 0f, 1.05f, 1.2f); txtPagadoA = Caja("pagado_a", 1.2f, 1.05f, 5f);
            lblConcepto = Etiqueta("Concepto", 0f, 1.3f, 1.2f); txtConcepto = Caja("concepto_pago", 1.2f, 1.3f, 5f);
            lblRazon = Etiqueta("Razon", 0f, 1.55f, 1.2f); txtRazon = Caja("razon", 1.2f, 1.55f, 2.5f);
            lblReferencia = Etiqueta("Ref. Banco", 4f, 1.55f, 1f); txtReferencia = Caja("ref_numero", 5f, 1.55f, 1.5f);
            reportHeader.Controls.AddRange(new ARControl[] { lblTitulo, lblNumero, txtNumero, lblFecha, txtFecha, lblCuenta, txtCuenta, lblBanco, txtBanco,
                lblMonto, txtMonto, lblPartida, txtPartida, lblPagadoA, txtPagadoA, lblConcepto, txtConcepto, lblRazon, txtRazon, lblReferencia, txtReferencia });

            lblCodigoCuenta = Etiqueta("Cuenta", 0f, 0f, 1.5f);
            lblDescripcion = Etiqueta("Descripcion", 1.5f, 0f, 3f);
            lblDebe = Etiqueta("Debe", 4.5f, 0f, 1f);
            lblHaber = Etiqueta("Haber", 5.5f, 0f, 1f);
            pageHeader.Controls.AddRange(new ARControl[] { lblCodigoCuenta, lblDescripcion, lblDebe, lblHaber });

            txtCodigoCuenta = Caja("codigocuenta", 0f, 0f, 1.5f);
            txtDescripcion = Caja("descripcion", 1.5f, 0f, 3f);
            txtDebe = Caja("debe", 4.5f, 0f, 1f, "#,##0.00");
            txtHaber = Caja("haber", 5.5f, 0f, 1f, "#,##0.00");
            detail.Controls.AddRange(new ARControl[] { txtCodigoCuenta, txtDescripcion, txtDebe, txtHaber });

            lblTotales = Etiqueta("Totales", 1.5f, 0f, 3f);
            txtTotalDebe = Caja("debe", 4.5f, 0f, 1f, "#,##0.00");
            txtTotalDebe.Name = "txtTotalDebe"; txtTotalDebe.SummaryType = SummaryType.GrandTotal; txtTotalDebe.SummaryFunc = SummaryFunc.Sum;
            txtTotalHaber = Caja("haber", 5.5f, 0f, 1f, "#,##0.00");
            txtTotalHaber.Name = "txtTotalHaber"; txtTotalHaber.SummaryType = SummaryType.GrandTotal; txtTotalHaber.SummaryFunc = SummaryFunc.Sum;
            reportFooter.Controls.AddRange(new ARControl[] { lblTotales, txtTotalDebe, txtTotalHaber });

            txtFechaHora = new TextBox { Name = "txtFechaHora", Left = 0f, Top = 0f, Width = 2f, Height = 0.2f, OutputFormat = "dd/MM/yyyy HH:mm" };
            pageFooter.Controls.Add(txtFechaHora);

            Sections.Add(reportHeader);
            Sections.Add(pageHeader);
            Sections.Add(detail);
            Sections.Add(pageFooter);
            Sections.Add(reportFooter);
        }
    }
}
