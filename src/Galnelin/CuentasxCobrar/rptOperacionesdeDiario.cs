/*
 * Prints the journal book for a date range. The constructor stores the range and shows it in the
 * header. At ReportStart the dates, stripped of time, go to the stored function, and its rows
 * become the data source. groupHeader1 breaks on numeropartida, so the lines of one entry must
 * arrive consecutively to print under a single number, date and concept. The group and report
 * footers add up debit and credit per entry and overall.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Libro de operaciones de diario: cada partida no nula del rango de fechas con sus lineas (cuenta, debe, haber),
    /// agrupadas por partida con subtotales y total general.
    /// </summary>
    public class rptOperacionesdeDiario : GrapeCity.ActiveReports.SectionReport
    {
        private PgSqlConnection psConnection;
        private DateTime dDesde, dHasta;
        private ReportHeader reportHeader;
        private PageHeader pageHeader;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private ReportFooter reportFooter;
        private TextBox txtRango;

        public rptOperacionesdeDiario(PgSqlConnection pConnection, DateTime pDesde, DateTime pHasta)
        {
            InitializeComponent();
            psConnection = pConnection;
            dDesde = pDesde;
            dHasta = pHasta;
            txtRango.Text = "Del " + pDesde.ToString("dd/MM/yyyy") + " al " + pHasta.ToString("dd/MM/yyyy");
            ReportStart += rptOperacionesdeDiario_ReportStart;
        }

        private void rptOperacionesdeDiario_ReportStart(object sender, EventArgs e)
        {
            PgSqlDataAdapter da = new PgSqlDataAdapter("select * from contabilidad.sp_libro_operaciones_diario(:desde, :hasta)", psConnection);
            // Only the date part is sent, so a time of day on either bound has no effect.
            da.SelectCommand.Parameters.Add("desde", PgSqlType.Date).Value = dDesde.Date;
            da.SelectCommand.Parameters.Add("hasta", PgSqlType.Date).Value = dHasta.Date;
            DataTable dt = new DataTable("diario");
            da.Fill(dt);
            DataSource = dt;
        }

        private static Label Etiqueta(string texto, float izquierda, float arriba, float ancho)
        {
            return new Label { Name = "lbl" + texto.Replace(" ", ""), Text = texto, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f };
        }

        private static TextBox Caja(string nombre, float izquierda, float arriba, float ancho, string campo = null, string formato = null)
        {
            return new TextBox { Name = nombre, DataField = campo, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f, OutputFormat = formato };
        }

        private static TextBox Suma(string nombre, float izquierda, string campo, SummaryType tipo)
        {
            TextBox t = Caja(nombre, izquierda, 0f, 1.2f, campo, "#,##0.00");
            t.SummaryType = tipo;
            t.SummaryFunc = SummaryFunc.Sum;
            // A subtotal belongs to groupHeader1 and restarts with each entry instead of running
            // on. Lines with debe 100 and 50 in one entry give 150, and the next entry starts
            // again from zero. Grand totals skip this and sum every row.
            if (tipo == SummaryType.SubTotal) { t.SummaryGroup = "groupHeader1"; t.SummaryRunning = SummaryRunning.None; }
            return t;
        }

        private void InitializeComponent()
        {
            reportHeader = new ReportHeader { Name = "reportHeader", Height = 0.5f };
            pageHeader = new PageHeader { Name = "pageHeader", Height = 0.25f };
            groupHeader1 = new GroupHeader { Name = "groupHeader1", Height = 0.2f, DataField = "numeropartida" };
            detail = new Detail { Name = "detail", Height = 0.2f };
            groupFooter1 = new GroupFooter { Name = "groupFooter1", Height = 0.25f };
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.25f };

            txtRango = Caja("txtRango", 2f, 0.25f, 3f);
            reportHeader.Controls.AddRange(new ARControl[] { Etiqueta("LIBRO DE OPERACIONES DE DIARIO", 2f, 0f, 3.5f), txtRango });
            pageHeader.Controls.AddRange(new ARControl[] {
                Etiqueta("Cuenta", 0f, 0f, 1.3f), Etiqueta("Descripcion", 1.3f, 0f, 3f), Etiqueta("Debe", 4.3f, 0f, 1.2f), Etiqueta("Haber", 5.5f, 0f, 1.2f) });
            groupHeader1.Controls.AddRange(new ARControl[] {
                Caja("txtNumeroPartida", 0f, 0f, 0.8f, "numeropartida"), Caja("txtFecha", 0.8f, 0f, 1f, "fecha", "dd/MM/yyyy"),
                Caja("txtConcepto", 1.8f, 0f, 4.9f, "concepto") });
            detail.Controls.AddRange(new ARControl[] {
                Caja("txtCodigoCuenta", 0f, 0f, 1.3f, "codigocuenta"), Caja("txtDescripcion", 1.3f, 0f, 3f, "descripcion"),
                Caja("txtDebe", 4.3f, 0f, 1.2f, "debe", "#,##0.00"), Caja("txtHaber", 5.5f, 0f, 1.2f, "haber", "#,##0.00") });
            groupFooter1.Controls.AddRange(new ARControl[] {
                Etiqueta("Total partida", 2.5f, 0f, 1.8f), Suma("txtSubDebe", 4.3f, "debe", SummaryType.SubTotal), Suma("txtSubHaber", 5.5f, "haber", SummaryType.SubTotal) });
            reportFooter.Controls.AddRange(new ARControl[] {
                Etiqueta("Total general", 2.5f, 0f, 1.8f), Suma("txtTotalDebe", 4.3f, "debe", SummaryType.GrandTotal), Suma("txtTotalHaber", 5.5f, "haber", SummaryType.GrandTotal) });

            Sections.Add(reportHeader);
            Sections.Add(pageHeader);
            Sections.Add(groupHeader1);
            Sections.Add(detail);
            Sections.Add(groupFooter1);
            Sections.Add(reportFooter);
        }
    }
}
