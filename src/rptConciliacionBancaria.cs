/*
 * Prints one bank reconciliation: a page header with bank, account, number, date and user, then
 * its documents grouped by their numeric type, each group captioned and closed by a subtotal of
 * its amounts. The constructor only stores the three keys. ReportStart runs a single query with
 * all three as parameters and binds the resulting DataTable as DataSource.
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
    /// Reporte de una conciliacion bancaria: encabezado (banco, cuenta, numero, fecha y usuario) y sus documentos
    /// agrupados por tipo de conciliacion (0-3, los grupos de frmVisualizarDocumentoParaConciliar) con el total
    /// de cada grupo.
    /// </summary>
    public class rptConciliacionBancaria : SectionReport
    {
        private PgSqlConnection psConnection;
        private int iNumeroConciliacion;
        private string sNumeroCuenta;
        private int iCodigoBanco;

        private PageHeader PageHeader;
        private GroupHeader ghTipo;
        private Detail Detail;
        private GroupFooter gfTipo;
        private TextBox txtBanco, txtCuenta, txtNumero, txtFecha, txtUsuario, txtGrupo;
        private TextBox txtNumeroDocumento, txtFechaDocumento, txtTipoDocumento, txtDescripcion, txtMonto, txtTotalGrupo;

        public rptConciliacionBancaria(PgSqlConnection pConnection, int pNumeroConciliacion, string pNumeroCuenta, int pCodigoBanco)
        {
            psConnection = pConnection;
            iNumeroConciliacion = pNumeroConciliacion;
            sNumeroCuenta = pNumeroCuenta;
            iCodigoBanco = pCodigoBanco;
            InitializeComponent();
        }

        /// <summary>
        /// txtTotalGrupo sums monto over the rows of the current ghTipo group and restarts at the
        /// next tipo; documents of 100 and 50 in one group show 150.
        /// </summary>
        private void InitializeComponent()
        {
            PageHeader = new PageHeader { Name = "PageHeader", Height = 0.9f };
            ghTipo = new GroupHeader { Name = "ghTipo", DataField = "tipo", Height = 0.25f };
            Detail = new Detail { Name = "Detail", Height = 0.2f };
            gfTipo = new GroupFooter { Name = "gfTipo", Height = 0.25f };

            PageHeader.Controls.Add(new Label { Name = "lblTitulo", Text = "CONCILIACION BANCARIA", Width = 6f, Height = 0.25f });
            txtBanco = Caja("txtBanco", "bancodescripcion", 0f, 0.3f, 3f);
            txtCuenta = Caja("txtCuenta", "numerocuenta", 3f, 0.3f, 2f);
            txtNumero = Caja("txtNumero", "numeroconciliacion", 0f, 0.55f, 1.5f);
            txtFecha = Caja("txtFecha", "fecha", 1.5f, 0.55f, 1.5f);
            txtFecha.OutputFormat = "dd/MM/yyyy";
            txtUsuario = Caja("txtUsuario", "usuario", 3f, 0.55f, 2f);
            PageHeader.Controls.AddRange(new ARControl[] { txtBanco, txtCuenta, txtNumero, txtFecha, txtUsuario });

            txtGrupo = Caja("txtGrupo", "grupo", 0f, 0f, 6f);
            ghTipo.Controls.Add(txtGrupo);

            txtNumeroDocumento = Caja("txtNumeroDocumento", "numerodocumento", 0f, 0f, 1f);
            txtFechaDocumento = Caja("txtFechaDocumento", "fechadocumento", 1f, 0f, 0.9f);
            txtFechaDocumento.OutputFormat = "dd/MM/yyyy";
            txtTipoDocumento = Caja("txtTipoDocumento", "abreviatura", 1.9f, 0f, 0.4f);
            txtDescripcion = Caja("txtDescripcion", "descripcion", 2.3f, 0f, 2.7f);
            txtMonto = Caja("txtMonto", "monto", 5f, 0f, 1.2f);
            txtMonto.OutputFormat = "#,##0.00";
            Detail.Controls.AddRange(new ARControl[] { txtNumeroDocumento, txtFechaDocumento, txtTipoDocumento, txtDescripcion, txtMonto });

            txtTotalGrupo = Caja("txtTotalGrupo", "monto", 5f, 0f, 1.2f);
            txtTotalGrupo.OutputFormat = "#,##0.00";
            txtTotalGrupo.SummaryType = SummaryType.SubTotal;
            txtTotalGrupo.SummaryRunning = SummaryRunning.Group;
            txtTotalGrupo.SummaryGroup = "ghTipo";
            gfTipo.Controls.Add(txtTotalGrupo);

            Sections.Add(PageHeader);
            Sections.Add(ghTipo);
            Sections.Add(Detail);
            Sections.Add(gfTipo);
            ReportStart += new EventHandler(rptConciliacionBancaria_ReportStart);
        }

        private void rptConciliacionBancaria_ReportStart(object sender, EventArgs e)
        {
            // The case turns tipo into the group caption: 0 to 2 get their own text and any other
            // value, null included, gets the last one. The inner join drops a reconciliation with
            // no detail rows, leaving the report empty, while a missing document type only blanks
            // abreviatura. Sorting by tipo first keeps each group contiguous, since ghTipo breaks
            // whenever tipo changes.
            PgSqlCommand cmd = new PgSqlCommand("select c.numeroconciliacion, c.fecha, c.usuario, c.numerocuenta, b.bancodescripcion, d.tipo, " +
                "case d.tipo when 0 then 'Documentos Conciliados y No Contabilizados' when 1 then 'Documentos Conciliados y Contabilizados' " +
                "when 2 then 'Documentos No Conciliados y Contabilizados' else 'Documentos No Conciliados y No Contabilizados' end as grupo, " +
                "d.numerodocumento, d.fechadocumento, t.abreviatura, d.descripcion, d.monto " +
                "from public.b_conciliacion c join public.b_banco b on b.codigobanco = c.codigobanco " +
                "join public.b_conciliacion_detalle d on d.numeroconciliacion = c.numeroconciliacion " +
                "left join public.b_tipo_documento t on t.codigotipodocumento = d.codigotipodocumento " +
                "where c.numeroconciliacion = :numeroconciliacion and c.numerocuenta = :numerocuenta and c.codigobanco = :codigobanco " +
                "order by d.tipo, d.fechadocumento, d.numerotransaccion", psConnection);
            // Number, account and bank must all match; the header columns then repeat on every
            // row.
            cmd.Parameters.Add("numeroconciliacion", PgSqlType.Int).Value = iNumeroConciliacion;
            cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = sNumeroCuenta;
            cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = iCodigoBanco;
            DataTable dt = new DataTable("conciliacion");
            new PgSqlDataAdapter(cmd).Fill(dt);
            DataSource = dt;
        }

        private static TextBox Caja(string nombre, string campo, float izquierda, float arriba, float ancho)
        {
            return new TextBox { Name = nombre, DataField = campo, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f,
                Font = new Font("Arial", 8) };
        }
    }
}
