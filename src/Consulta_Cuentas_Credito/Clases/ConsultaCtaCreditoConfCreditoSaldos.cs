/*
 * Loads a credit account's credit settings and its purchase and payment averages from one database
 * function, then rebuilds its aging balances from the pending rows of a second function.
 * RecuperarRegistro fills the public fields from the first row. Only when that row exists does it
 * store the account code and call CargarSaldosActuales, which reads that stored code. Both queries
 * run on the connection passed to the constructor.
 */
using Devart.Data.PostgreSql;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar.Consulta_Cuentas_Credito.Clases
{
    public class ConsultaCtaCreditoConfCreditoSaldos
    {
        private PgSqlConnection psConnection;
        public string CodigoCuentaCredito;
        #region DatosCreditoPropiedades
        public int dias_credito;
        public decimal limite_credito_solicitado;
        public decimal limite_credito_aprobado;
        public int promedio_dias_pago_anual;
        public int promedio_dias_pago_bimestral;
        #endregion

        #region PropiedadesSaldos
        public decimal saldo_actual;
        public decimal saldo_disponible;
        public decimal saldo_corriente;
        public decimal saldo_31_60_dias;
        public decimal saldo_61_90_dias;
        public decimal saldo_91_120_dias;
        public decimal saldo_mayor_a_120_dias;
        public decimal total_saldo_vencido;
        public decimal total_saldo_a_la_fecha;
        #endregion

        public double frecuencia_compra;
        public string cliente_desde;

        public bool ObjetoRecuperado;
        public decimal Valor_Promedio_Compra;
        public decimal Valor_Promedio_Pago;
        //Días Promedio en la que se realiza compras
        public int Dias_Promedio_Compra;
        public int Dias_Promedio_Pago;
        public int Dias_Cancelacion_Factura;
        public ConsultaCtaCreditoConfCreditoSaldos(PgSqlConnection pscConnection)
        {
            psConnection = pscConnection;
        }
        /// <summary>
        /// Returns true only when the function yields a row and the balance query also succeeds.
        /// With no row it returns false without a message, leaving the fields and ObjetoRecuperado
        /// as they were. On an exception it shows a message box and returns false, and any fields
        /// assigned before the failure keep their new values.
        /// </summary>
        public bool RecuperarRegistro(string pCodigoCuentaCredito)
        {
            bool recuperado = false;
            try
            {
                PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_cargar_ficha_configuracion_y_saldo_consulta_cta_credito (:p_cuenta_credito);", psConnection);
                cmd.Parameters.Add("p_cuenta_credito", PgSqlType.VarChar).Value = pCodigoCuentaCredito;

                using (PgSqlDataReader dr = cmd.ExecuteReader())
                {
                if (dr.Read())
                {
                    // Columns are read by position, so the function's column order must match.
                    // Columns 5 to 13 are not read here; the balance fields are computed by
                    // CargarSaldosActuales instead.
                    this.dias_credito = dr.GetInt32(0);
                    this.limite_credito_solicitado = dr.GetDecimal(1);
                    this.limite_credito_aprobado = dr.GetDecimal(2);
                    this.promedio_dias_pago_anual = dr.GetInt32(3);
                    this.promedio_dias_pago_bimestral = dr.GetInt32(4);
                    this.frecuencia_compra = dr.GetDouble(14);
                    this.cliente_desde = dr.GetString(15);
                    this.Valor_Promedio_Compra = dr.GetDecimal(16);
                    this.Valor_Promedio_Pago = dr.GetDecimal(17);
                    this.Dias_Promedio_Pago = dr.GetInt32(18);
                    this.Dias_Promedio_Compra = dr.GetInt32(19);
                    this.Dias_Cancelacion_Factura = dr.GetInt32(20);
                    recuperado = ObjetoRecuperado = true;
                    // Must be set before CargarSaldosActuales runs, because that method takes the
                    // account code from this field rather than from a parameter.
                    this.CodigoCuentaCredito = pCodigoCuentaCredito;
                    dr.Close();
                    // Runs after the reader above is closed; an exception here is reported by
                    // the catch below as a general load failure.
                    CargarSaldosActuales();
                }
                }
            }
            catch(Exception e)
            {
                MessageBox.Show("¡No se pudo recuperar la información de la Configuración de Crédito y Saldos de la Cuenta!" + e.Message, "Error al cargar los datos de la Cuenta Crédito, Conf. Cuenta Crédito y  Saldos.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                recuperado = ObjetoRecuperado = false;
            }
            return recuperado;
        }

        /// <summary>
        /// Adds each pending row's monto to one age bucket chosen by its dias value. It also adds
        /// monto to the overdue total when dias exceeds that row's diascredito. An empty result
        /// sets all these balances to zero.
        /// </summary>
        private void CargarSaldosActuales()
        {
            DataTable dt = new DataTable("Saldos");
            PgSqlCommand cmdSaldos = new PgSqlCommand("SELECT * FROM saldos_pendientes_function(:p_cuenta_credito);", psConnection);
            cmdSaldos.Parameters.Add("p_cuenta_credito", PgSqlType.VarChar).Value = CodigoCuentaCredito;
            PgSqlDataAdapter da = new PgSqlDataAdapter(cmdSaldos);
            da.Fill(dt);


            decimal corriente = 0.00M;
            decimal treinta_sesENta = 0.00M;
            decimal sesenta_noventa = 0.00M;
            decimal noventa_ciento_veinte = 0.00M;
            decimal ciento_veinte_mas = 0.00M;
            decimal vencido = 0.00M;

            foreach (DataRow dr in dt.Rows)
            {
                // The else-if chain gives the buckets 0 to 30, 31 to 60, 61 to 90, 91 to 120 and
                // over 120, so dias 60 falls in the 31 to 60 bucket. The casts unbox, so dias must
                // arrive as an integer and monto as a numeric value, and a null in either throws.
                if ((int)dr["dias"] <= 30)
                {
                    corriente += (decimal)dr["monto"];
                }
                else if ((int)dr["dias"] <= 60)
                {
                    treinta_sesENta += (decimal)dr["monto"];
                }
                else if ((int)dr["dias"] <= 90)
                {
                    sesenta_noventa += (decimal)dr["monto"];
                }
                else if ((int)dr["dias"] <= 120)
                {
                    noventa_ciento_veinte += (decimal)dr["monto"];
                }
                else
                {
                    ciento_veinte_mas += (decimal)dr["monto"];
                }

                // This check is independent of the buckets: a row with dias 45, diascredito 30 and
                // monto 100 adds 100 to the 31 to 60 bucket and also 100 to vencido.
                if ((int)dr["dias"] > (int)dr["diascredito"])
                {
                    vencido += (decimal)dr["monto"];
                }

            }

            this.saldo_corriente = corriente;
            this.saldo_31_60_dias = treinta_sesENta;
            this.saldo_61_90_dias = sesenta_noventa;
            this.saldo_91_120_dias = noventa_ciento_veinte;
            this.saldo_mayor_a_120_dias = ciento_veinte_mas;
            this.total_saldo_vencido = vencido;
            // Vencido overlaps the buckets, so it is left out of this sum. The buckets alone add
            // up to the full pending balance, which is also copied to saldo_actual.
            this.total_saldo_a_la_fecha = corriente + treinta_sesENta + sesenta_noventa + noventa_ciento_veinte + ciento_veinte_mas;
            this.saldo_actual = this.total_saldo_a_la_fecha;
        }

    }
}
