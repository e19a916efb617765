/*
 * Records and sums loyalty point movements in lealtad.transacciones_puntos for the branch held in
 * sSucursal. Crediting and redeeming both go through Registrar and differ only in the sign of the
 * points and in whether a cashier code is stored. The balance is the sum of all of a client's
 * rows. Registrar validates the id and the amount, checks that the client exists and then inserts
 * one row, turning any database error into false instead of an exception.
 */
using System;
using System.Globalization;
using Devart.Data.PostgreSql;
using Galnelin.Core.Posteo_Puntos_Lealtad_Local;

namespace Core.Lealtad.Clases
{
    /// <summary>
    /// Puntos de lealtad de un cliente (lealtad.transacciones_puntos): acredita, redime y consulta el saldo.
    /// Devuelve false cuando la transaccion no se puede registrar (cliente inexistente o monto invalido).
    /// </summary>
    public class MisPuntosProxy
    {
        private PgSqlConnection psConnection;

        public MisPuntosProxy(PgSqlConnection pConnection, string pSucursal)
        {
            psConnection = pConnection;
            sSucursal = pSucursal;
        }

        /// <summary>
        /// Written into the sucursal column of every inserted row; it can be changed after
        /// construction and applies to later inserts.
        /// </summary>
        public string sSucursal { get; set; }

        public bool AcreditarPuntos(string numeroDocumento, string monto, string codigoCajero, string clienteId,
            MisPuntosLocal.TipoDocumento tipo, MisPuntosLocal.ConceptoAcreditacionPuntos concepto)
        {
            // Credits store a fixed description together with the cashier code.
            return Registrar(numeroDocumento, monto, 1, "Acreditacion de puntos", codigoCajero, clienteId, tipo, concepto);
        }

        public bool RedimirPuntos(string numeroDocumento, string monto, string descripcion, string clienteId,
            MisPuntosLocal.TipoDocumento tipo, MisPuntosLocal.ConceptoAcreditacionPuntos concepto)
        {
            // Redemptions pass sign -1, so the stored points are negative and lower the balance;
            // no cashier code is stored.
            return Registrar(numeroDocumento, monto, -1, descripcion, null, clienteId, tipo, concepto);
        }

        public int ConsultaPuntos(string clienteId)
        {
            int id;
            // A non-numeric id yields 0 rather than an error, the same value as a client with no
            // movements.
            if (!int.TryParse(clienteId, out id)) return 0;
            // coalesce makes the sum 0 when the client has no rows.
            PgSqlCommand cmd = new PgSqlCommand("select coalesce(sum(puntos), 0)::int from lealtad.transacciones_puntos where clienteid = :cliente", psConnection);
            cmd.Parameters.Add("cliente", PgSqlType.Int).Value = id;
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        private bool Registrar(string numeroDocumento, string monto, int signo, string descripcion, string codigoCajero, string clienteId,
            MisPuntosLocal.TipoDocumento tipo, MisPuntosLocal.ConceptoAcreditacionPuntos concepto)
        {
            int id;
            decimal valor;
            // Ids that are not numbers, or are zero or negative, are refused before any query
            // runs.
            if (!int.TryParse(clienteId, out id) || id <= 0) return false;
            // The amount is tried first with invariant formatting and then with the current
            // culture. NumberStyles.Number accepts group separators and a sign, so "1,234.50"
            // parses as 1234.50 on the first try.
            if (!decimal.TryParse(monto, NumberStyles.Number, CultureInfo.InvariantCulture, out valor) &&
                !decimal.TryParse(monto, NumberStyles.Number, CultureInfo.CurrentCulture, out valor)) return false;
            try
            {
                PgSqlCommand existe = new PgSqlCommand("select count(*) from lealtad.clientes where clienteid = :cliente", psConnection);
                existe.Parameters.Add("cliente", PgSqlType.Int).Value = id;
                // Unknown clients are refused, so no movement is inserted for an id absent from
                // lealtad.clientes.
                if (Convert.ToInt32(existe.ExecuteScalar()) == 0) return false;

                PgSqlCommand cmd = new PgSqlCommand(@"insert into lealtad.transacciones_puntos(clienteid, numerodocumento, sucursal, tipodocumento,
                        concepto, puntos, monto, descripcion, codigocajero)
                    values (:cliente, :documento, :sucursal, :tipo, :concepto, :puntos, :monto, :descripcion, :cajero)", psConnection);
                cmd.Parameters.Add("cliente", PgSqlType.Int).Value = id;
                cmd.Parameters.Add("documento", PgSqlType.VarChar).Value = numeroDocumento;
                cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                cmd.Parameters.Add("tipo", PgSqlType.Int).Value = (int)tipo;
                cmd.Parameters.Add("concepto", PgSqlType.Int).Value = (int)concepto;
                // Points are the whole part of the amount with the sign applied: an amount of
                // 1234.50 gives 1234 when credited and -1234 when redeemed, while monto keeps the
                // full 1234.50.
                cmd.Parameters.Add("puntos", PgSqlType.Int).Value = signo * (int)Math.Truncate(valor);
                cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = valor;
                // A null description or cashier code is written as database NULL.
                cmd.Parameters.Add("descripcion", PgSqlType.VarChar).Value = (object)descripcion ?? DBNull.Value;
                cmd.Parameters.Add("cajero", PgSqlType.VarChar).Value = (object)codigoCajero ?? DBNull.Value;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                // Any failure in the existence check or the insert is reported as false, with no
                // detail passed to the caller.
                return false;
            }
        }
    }
}
