/*
 * Builds the DET report of ISR withholdings for a date range and a type. The constructor first
 * lays out the controls, then writes the header boxes straight from its arguments, with the period
 * shown as MM/yyyy and the range as "Del dd/MM/yyyy al dd/MM/yyyy". It defers the query to
 * ReportStart, which calls public.v2_rpt_detalle_retenciones_isr and binds the result. Two
 * helpers, Etiqueta and Caja, build labels and text boxes with a fixed height of 0.2, so every
 * header and detail row has the same height.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.CuentasxCobrar.RetencionISR
{
    /// <summary>
    /// Reporte DET de retenciones de ISR de un periodo y tipo (cuenta): encabezado con RTN, empresa, declaracion y
    /// periodo; cada comprobante de public.v2_rpt_detalle_retenciones_isr con su base e impuesto retenido, y totales.
    /// </summary>
    public class rptReporteDETRetencionISR : GrapeCity.ActiveReports.SectionReport
    {
        private PgSqlConnection psConnection;
        private DateTime dDesde, dHasta;
        private string sTipo;
        private ReportHeader reportHeader;
        private PageHeader pageHeader;
        private Detail detail;
        private ReportFooter reportFooter;
        private TextBox txtRTN, txtNombreEmpresa, txtNumeroDeclaracion, txtPeriodo, txtRango;

        public rptReporteDETRetencionISR(PgSqlConnection pConnection, DateTime pDesde, DateTime pHasta, string pRTN,
            string pNombreEmpresa, string pNumeroDeclaracion, DateTime pPeriodo, string pTipo)
        {
            // InitializeComponent must run first because it creates the header text boxes that the
            // following lines write into; without it those boxes would be null.
            InitializeComponent();
            psConnection = pConnection;
            dDesde = pDesde;
            dHasta = pHasta;
            // A null type becomes an empty string, so the p_tipo parameter always gets a value.
            sTipo = pTipo ?? "";
            txtRTN.Text = pRTN;
            txtNombreEmpresa.Text = pNombreEmpresa;
            txtNumeroDeclaracion.Text = pNumeroDeclaracion;
            txtPeriodo.Text = pPeriodo.ToString("MM/yyyy");
            txtRango.Text = "Del " + pDesde.ToString("dd/MM/yyyy") + " al " + pHasta.ToString("dd/MM/yyyy");
            ReportStart += rptReporteDETRetencionISR_ReportStart;
        }

        private void rptReporteDETRetencionISR_ReportStart(object sender, EventArgs e)
        {
            PgSqlDataAdapter da = new PgSqlDataAdapter("select * from public.v2_rpt_detalle_retenciones_isr(:desde, :hasta, :p_tipo)", psConnection);
            // .Date drops the time of day, so the range is passed as whole days.
            da.SelectCommand.Parameters.Add("desde", PgSqlType.Date).Value = dDesde.Date;
            da.SelectCommand.Parameters.Add("hasta", PgSqlType.Date).Value = dHasta.Date;
            da.SelectCommand.Parameters.Add("p_tipo", PgSqlType.VarChar).Value = sTipo;
            DataTable dt = new DataTable("reporte_de_retencion");
            da.Fill(dt);
            DataSource = dt;
        }

        /// <summary>
        /// The control name is "lbl" plus the text with its spaces removed; for example, "No.
        /// Declaracion" becomes "lblNo.Declaracion".
        /// </summary>
        private static Label Etiqueta(string texto, float izquierda, float arriba, float ancho)
        {
            return new Label { Name = "lbl" + texto.Replace(" ", ""), Text = texto, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f };
        }

        /// <summary>
        /// When campo is null the box is unbound and its Text is set in code, as in the header;
        /// when formato is null the value prints without a format.
        /// </summary>
        private static TextBox Caja(string nombre, float izquierda, float arriba, float ancho, string campo = null, string formato = null)
        {
            return new TextBox { Name = nombre, DataField = campo, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f, OutputFormat = formato };
        }

        /// <summary>
        /// The footer totals reuse the Left and Width of the Base and Retenido columns so they line
        /// up, and they are marked GrandTotal so they cover every detail row.
        /// </summary>
        private void InitializeComponent()
        {
            reportHeader = new ReportHeader { Name = "reportHeader", Height = 1.3f };
            pageHeader = new PageHeader { Name = "pageHeader", Height = 0.25f };
            detail = new Detail { Name = "detail", Height = 0.2f };
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.25f };

            txtRTN = Caja("txtRTN", 1.8f, 0.25f, 2f);
            txtNombreEmpresa = Caja("txtNombreEmpresa", 1.8f, 0.45f, 4f);
            txtNumeroDeclaracion = Caja("txtNumeroDeclaracion", 1.8f, 0.65f, 2f);
            txtPeriodo = Caja("txtPeriodo", 5f, 0.65f, 1.5f);
            txtRango = Caja("txtRango", 1.8f, 0.85f, 4f);
            reportHeader.Controls.AddRange(new ARControl[] {
                Etiqueta("DETALLE DE RETENCIONES ISR (DET)", 2f, 0f, 4f),
                Etiqueta("RTN", 0f, 0.25f, 1.8f), txtRTN, Etiqueta("Empresa", 0f, 0.45f, 1.8f), txtNombreEmpresa,
                Etiqueta("No. Declaracion", 0f, 0.65f, 1.8f), txtNumeroDeclaracion, Etiqueta("Periodo", 4f, 0.65f, 1f), txtPeriodo,
                Etiqueta("Rango", 0f, 0.85f, 1.8f), txtRango });
            pageHeader.Controls.AddRange(new ARControl[] {
                Etiqueta("Tipo", 0f, 0f, 0.9f), Etiqueta("RTN", 0.9f, 0f, 1.3f), Etiqueta("Proveedor", 2.2f, 0f, 2f),
                Etiqueta("Documento", 4.2f, 0f, 1f), Etiqueta("Fecha", 5.2f, 0f, 0.8f), Etiqueta("Base", 6f, 0f, 1f),
                Etiqueta("Retenido", 7f, 0f, 1f), Etiqueta("Comprobante", 8f, 0f, 0.5f) });
            detail.Controls.AddRange(new ARControl[] {
                Caja("txtTipoDocumento", 0f, 0f, 0.9f, "tipodocumento"), Caja("txtRTNProveedor", 0.9f, 0f, 1.3f, "rtn"),
                Caja("txtNombreProveedor", 2.2f, 0f, 2f, "nombreempresa"), Caja("txtNumeroDocumento", 4.2f, 0f, 1f, "numerodocumento"),
                Caja("txtFecha", 5.2f, 0f, 0.8f, "fecha", "dd/MM/yyyy"), Caja("txtBase", 6f, 0f, 1f, "baseretencion", "#,##0.00"),
                Caja("txtRetenido", 7f, 0f, 1f, "impuestoretenido", "#,##0.00"), Caja("txtComprobante", 8f, 0f, 0.5f, "comprobanteid") });
            TextBox txtTotalBase = Caja("txtTotalBase", 6f, 0f, 1f, "baseretencion", "#,##0.00");
            txtTotalBase.SummaryType = SummaryType.GrandTotal;
            TextBox txtTotalRetenido = Caja("txtTotalRetenido", 7f, 0f, 1f, "impuestoretenido", "#,##0.00");
            txtTotalRetenido.SummaryType = SummaryType.GrandTotal;
            reportFooter.Controls.AddRange(new ARControl[] { Etiqueta("Totales", 4.2f, 0f, 1.8f), txtTotalBase, txtTotalRetenido });

            Sections.Add(reportHeader);
            Sections.Add(pageHeader);
            Sections.Add(detail);
            Sections.Add(reportFooter);
        }
    }
}
