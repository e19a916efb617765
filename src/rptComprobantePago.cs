/*
 * Prints a payment voucher for one cheque. A group header shows bank, account, number, date,
 * payee, currency sign, amount in words and concept, followed by one detail line per line of its
 * journal entry and debit and credit subtotals. The constructor used sets the mode, since only the
 * first one fills sNumeroCheque. Nothing is queried until the report runs; ReportStart then picks
 * a query by testing that field for null, fills a DataTable through the given connection and binds
 * it as DataSource.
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
    /// Comprobante de pago de un cheque: banco, cuenta, numero, fecha, beneficiario, monto (con el signo de la
    /// moneda) y en letras, concepto de la partida, y las lineas de la partida contable del cheque. Se pide por
    /// cuenta, banco y numero de cheque, o por el reembolso del modulo de reembolsos que se pago con el cheque.
    /// </summary>
    public class rptComprobantePago : SectionReport
    {
        private PgSqlConnection psConnection;
        private string sNumeroCuenta;
        private int iCodigoBanco;
        private string sNumeroCheque;
        private int iCodigoMoneda;
        private int iReembolsoIdModulo;

        private PageHeader PageHeader;
        private GroupHeader ghCheque;
        private Detail Detail;
        private GroupFooter gfCheque;
        private TextBox txtBanco, txtCuenta, txtNumeroCheque, txtFecha, txtBeneficiario, txtSigno, txtMonto, txtMontoEnLetras, txtConcepto, txtPartida;
        private TextBox txtCodigoCuenta, txtNombreCuenta, txtDebe, txtHaber, txtTotalDebe, txtTotalHaber;

        public rptComprobantePago(PgSqlConnection pConnection, string pNumeroCuenta, int pCodigoBanco, string pNumeroCheque, int pCodigoMoneda)
        {
            psConnection = pConnection;
            sNumeroCuenta = pNumeroCuenta;
            iCodigoBanco = pCodigoBanco;
            sNumeroCheque = pNumeroCheque;
            iCodigoMoneda = pCodigoMoneda;
            InitializeComponent();
        }

        /// <summary>
        /// Leaves sNumeroCheque null so ReportStart takes the reimbursement query; the first
        /// constructor given a null cheque number would also end up there, with this id still 0.
        /// </summary>
        public rptComprobantePago(PgSqlConnection pConnection, int pReembolsoIdModulo, int pCodigoMoneda)
        {
            psConnection = pConnection;
            iReembolsoIdModulo = pReembolsoIdModulo;
            iCodigoMoneda = pCodigoMoneda;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            PageHeader = new PageHeader { Name = "PageHeader", Height = 0.3f };
            ghCheque = new GroupHeader { Name = "ghCheque", DataField = "numerodocumento", Height = 1.6f };
            Detail = new Detail { Name = "Detail", Height = 0.2f };
            gfCheque = new GroupFooter { Name = "gfCheque", Height = 0.3f };

            PageHeader.Controls.Add(new Label { Name = "lblTitulo", Text = "COMPROBANTE DE PAGO", Width = 6f, Height = 0.25f });

            txtBanco = Caja("txtBanco", "bancodescripcion", 0f, 0f, 3f);
            txtCuenta = Caja("txtCuenta", "numerocuenta", 3f, 0f, 1.8f);
            txtNumeroCheque = Caja("txtNumeroCheque", "numerodocumento", 4.8f, 0f, 1.2f);
            txtFecha = Caja("txtFecha", "fecha", 0f, 0.25f, 1.5f);
            txtFecha.OutputFormat = "dd/MM/yyyy";
            txtBeneficiario = Caja("txtBeneficiario", "beneficiario", 1.5f, 0.25f, 3f);
            txtSigno = Caja("txtSigno", "signo", 4.5f, 0.25f, 0.3f);
            txtMonto = Caja("txtMonto", "monto", 4.8f, 0.25f, 1.2f);
            txtMonto.OutputFormat = "#,##0.00";
            txtMontoEnLetras = Caja("txtMontoEnLetras", "montoenletras", 0f, 0.5f, 6f);
            txtConcepto = Caja("txtConcepto", "concepto", 0f, 0.75f, 6f);
            txtPartida = Caja("txtPartida", "numeropartida", 0f, 1.2f, 1.5f);
            ghCheque.Controls.AddRange(new ARControl[] { txtBanco, txtCuenta, txtNumeroCheque, txtFecha, txtBeneficiario, txtSigno, txtMonto,
                txtMontoEnLetras, txtConcepto, txtPartida });

            txtCodigoCuenta = Caja("txtCodigoCuenta", "codigocuenta", 0f, 0f, 1.3f);
            txtNombreCuenta = Caja("txtNombreCuenta", "nombre", 1.3f, 0f, 2.5f);
            txtDebe = Caja("txtDebe", "debe", 3.8f, 0f, 1.1f);
            txtDebe.OutputFormat = "#,##0.00";
            txtHaber = Caja("txtHaber", "haber", 4.9f, 0f, 1.1f);
            txtHaber.OutputFormat = "#,##0.00";
            Detail.Controls.AddRange(new ARControl[] { txtCodigoCuenta, txtNombreCuenta, txtDebe, txtHaber });

            txtTotalDebe = Total("txtTotalDebe", "debe", 3.8f);
            txtTotalHaber = Total("txtTotalHaber", "haber", 4.9f);
            gfCheque.Controls.AddRange(new ARControl[] { txtTotalDebe, txtTotalHaber });

            Sections.Add(PageHeader);
            Sections.Add(ghCheque);
            Sections.Add(Detail);
            Sections.Add(gfCheque);
            ReportStart += new EventHandler(rptComprobantePago_ReportStart);
        }

        private void rptComprobantePago_ReportStart(object sender, EventArgs e)
        {
            // Header columns repeat on every row, one row per entry line; the left joins keep a
            // cheque with no entry, or an entry with no lines, as one row whose account, debit and
            // credit are null.
            string sql = "select ch.numerodocumento, btrim(ch.numerocuenta) as numerocuenta, b.bancodescripcion, ch.fecha, ch.beneficiario, " +
                "(select m.signo from contabilidad.monedas m where m.codigomoneda = :codigomoneda::varchar) as signo, ch.monto, ch.montoenletras, " +
                "p.concepto, ch.numeropartida, pd.codigocuenta, cu.nombre, pd.debe, pd.haber " +
                "from public.b_cheques ch join public.b_banco b on b.codigobanco = ch.codigobanco " +
                "left join contabilidad.partida p on p.numeropartida = ch.numeropartida " +
                "left join contabilidad.partidadetalle pd on pd.numeropartida = ch.numeropartida " +
                "left join contabilidad.cuentas cu on cu.codigocuenta = pd.codigocuenta ";
            PgSqlCommand cmd = new PgSqlCommand("", psConnection);
            if (sNumeroCheque != null)
            {
                // The cheque number is cast to text so it compares with the trimmed string
                // parameter; btrim on the account number changes only what is shown, not what is
                // matched here.
                sql += "where ch.numerocuenta = :numerocuenta and ch.codigobanco = :codigobanco and ch.numerodocumento::varchar = :numerocheque ";
                cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = sNumeroCuenta;
                cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = iCodigoBanco;
                cmd.Parameters.Add("numerocheque", PgSqlType.VarChar).Value = sNumeroCheque.Trim();
            }
            else
            {
                // Un reembolso se imprime con sus propios datos; el cheque que lo pago, si ya existe, pone banco y numero.
                sql = "select coalesce(ch.numerodocumento::varchar, r.numerodocumento, '') as numerodocumento, " +
                    "btrim(coalesce(ch.numerocuenta, r.numerocuentabancaria, '')) as numerocuenta, b.bancodescripcion, r.fecha, r.beneficiario, " +
                    "(select m.signo from contabilidad.monedas m where m.codigomoneda = :codigomoneda::varchar) as signo, r.monto, ch.montoenletras, " +
                    "r.concepto, r.numeropartida, pd.codigocuenta, cu.nombre, pd.debe, pd.haber " +
                    "from contabilidad.reembolso_cheque r left join public.b_cheques ch on ch.numerodocumento::varchar = r.numerodocumento " +
                    "and ch.codigobanco = r.codigobanco and ch.numerocuenta = r.numerocuentabancaria " +
                    "left join public.b_banco b on b.codigobanco = r.codigobanco " +
                    "left join contabilidad.partidadetalle pd on pd.numeropartida = r.numeropartida " +
                    "left join contabilidad.cuentas cu on cu.codigocuenta = pd.codigocuenta " +
                    "where r.id_reembolso_modulo = :reembolso ";
                // In this query amount, date, payee and concept come from the reimbursement row,
                // and the coalesce falls back to its own document and account numbers, then to an
                // empty string, when no cheque matches; the amount in words is null in that case.
                cmd.Parameters.Add("reembolso", PgSqlType.Int).Value = iReembolsoIdModulo;
            }
            // Rows of one cheque must be adjacent because ghCheque starts a new group whenever
            // numerodocumento changes; within a cheque, lines go largest debit first, then by
            // account code.
            cmd.CommandText = sql + "order by ch.numerodocumento, pd.debe desc, pd.codigocuenta";
            // Added after the branch because both queries read the currency sign through this
            // parameter, cast to text inside the subquery.
            cmd.Parameters.Add("codigomoneda", PgSqlType.Int).Value = iCodigoMoneda;
            DataTable dt = new DataTable("comprobante");
            new PgSqlDataAdapter(cmd).Fill(dt);
            DataSource = dt;
        }

        private static TextBox Caja(string nombre, string campo, float izquierda, float arriba, float ancho)
        {
            return new TextBox { Name = nombre, DataField = campo, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f,
                Font = new Font("Arial", 8) };
        }

        private static TextBox Total(string nombre, string campo, float izquierda)
        {
            TextBox t = Caja(nombre, campo, izquierda, 0.05f, 1.1f);
            t.OutputFormat = "#,##0.00";
            // The box sums its field over the rows of the current ghCheque group and restarts at
            // the next cheque; entry lines debiting 100 and 50 give a Debe total of 150.
            t.SummaryType = SummaryType.SubTotal;
            t.SummaryRunning = SummaryRunning.Group;
            t.SummaryGroup = "ghCheque";
            return t;
        }
    }
}
