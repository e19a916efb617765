/*
 * Prints the voucher for one transaction. ReportStart fills a DataTable from a PostgreSQL function
 * and binds it as the data source. detail_Format then reformats each printed row: it prefixes the
 * currency and, for non-"LEMPIRAS" types, shows a converted amount. It also shows the "NULO"
 * overlay when the vales table marks the transaction void. Both handlers use the number and
 * connection given to the constructor.
 */
using System;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Devart.Data.PostgreSql;
using System.Data;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Summary description for rptVales.
    /// </summary>
    public partial class rptVales : GrapeCity.ActiveReports.SectionReport
    {
        #region Declaraciones

        int numtransaccion;        
        PgSqlConnection psConnection;

        #endregion

        #region Constructors

        public rptVales(int numero, PgSqlConnection pscConnection)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //linea para constructor de la clase
            numtransaccion = numero;
            psConnection = pscConnection;
        }

        #endregion

        private void rptVales_ReportStart(object sender, EventArgs e) {
            // The bound controls' DataField names must match the columns this function returns.
            PgSqlCommand psCommand = new PgSqlCommand("select * from contabilidad.v2_ft_datos_reporte_vale (:p_transaccion_id);", psConnection);
            psCommand.Parameters.Add("p_transaccion_id", PgSqlType.Int).Value = numtransaccion;
            PgSqlDataAdapter psAdaptador = new PgSqlDataAdapter(psCommand);
            DataTable dtbtabla = new DataTable("dt1");
            psAdaptador.Fill(dtbtabla);
            
            this.DataSource = dtbtabla;
        }

        private void detail_Format(object sender, EventArgs e)
        {
            // lblTipoVale is bound to the "tipo" column, so this compares the current row's value,
            // and the match is case-sensitive.
            if(lblTipoVale.Text == "LEMPIRAS") {
                txtMontoLempiras.Visible = false;
                lblMontoLempiras.Visible = false;

                txtMonto.Text = "Lps. " + txtMonto.Text;
            } else {
                txtMontoLempiras.Visible = true;
                lblMontoLempiras.Visible = true;

                // Must run before txtMonto gets its "$ " prefix, or Convert.ToDecimal would fail
                // on the text. Example: monto 100 and tasacambio 24.5 give "2,450.00", shown as
                // "Lps. 2,450.00".
                txtMontoLempiras.Text = string.Format("{0:#,##0.00}", Math.Round(Convert.ToDecimal(txtMonto.Text) * Convert.ToDecimal(txtTasaCambio.Text), 2));
                txtMonto.Text = "$ " + txtMonto.Text;
                txtMontoLempiras.Text = "Lps. " + txtMontoLempiras.Text;
            }

            PgSqlCommand cmDatos;

            //Verificando si el vale esta anulado
            cmDatos = new PgSqlCommand("select nulo from contabilidad.vales where numerotransaccion = :p_num_trans", psConnection);
            cmDatos.Parameters.Add("p_num_trans", PgSqlType.Int).Value = numtransaccion;
            object objObj = cmDatos.ExecuteScalar();

            // A NULL column leaves null3 as it was. If no row matches, ExecuteScalar returns null,
            // Convert.ToBoolean gives false, and the overlay stays hidden.
            if (objObj != DBNull.Value)
            {
                // Runs the same query a second time instead of reusing objObj.
                if (Convert.ToBoolean(cmDatos.ExecuteScalar()))
                {
                    null3.Visible = true;
                }
                else
                {
                    null3.Visible = false;
                }
            }
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            
            base.Dispose(disposing);
        }
    }
}
