/*
 * Represents one line of a customer's credit-account ledger and writes it to
 * public.movimientosclientes. Callers fill the public fields, then call Insertar inside their own
 * transaction. Insertar first draws a fresh transaction number from a database function, stores it
 * in NumeroTransaccion and uses it for the new row. ActualizarUltimoPago later rewrites only the
 * last-payment date of the row whose number NumeroTransaccion holds. That field is the only link
 * between the two calls.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Un movimiento de la cuenta de crédito de un cliente (tabla public.movimientosclientes): un
    /// cargo (factura, nota de débito) o un crédito (recibo, nota de crédito) que abona a un documento.
    /// </summary>
    public class MovimientoCliente
    {
        private PgSqlConnection pscConnection;

        /// <summary>
        /// Zero until GenerarNumeroTransaccion sets it or a caller assigns it.
        /// </summary>
        public int NumeroTransaccion;
        public string CuentaCredito = "";
        public string Sucursal = "";
        public string NumeroDocumento = "";
        public string TipoDocumento = "";
        public string NumeroDocumentoRef = "";
        public string TipoDocumentoRef = "";
        public DateTime FechaEmision;
        public DateTime FechaVencimiento;
        public DateTime FechaUltimoPago;
        public decimal Cargo;
        public decimal Credito;
        /// <summary>
        /// The only text field with no empty default; when left null it is stored as SQL NULL.
        /// </summary>
        public string NumeroOrden;

        public MovimientoCliente(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
        }

        /// <summary>Siguiente número de transacción de los movimientos, dentro de la transacción dada.</summary>
        public int GenerarNumeroTransaccion(PgSqlTransaction pTransaccion)
        {
            // The number is drawn on the caller's transaction, so it belongs to the same unit of
            // work as the insert that uses it.
            PgSqlCommand cmd = new PgSqlCommand("select public.sp_generar_numerotransaccion()", pscConnection, pTransaccion);
            NumeroTransaccion = Convert.ToInt32(cmd.ExecuteScalar());
            return NumeroTransaccion;
        }

        /// <summary>Inserta este movimiento con un número de transacción nuevo.</summary>
        internal void Insertar(PgSqlTransaction pTransaccion)
        {
            // Each call draws a new number. Calling Insertar twice on one object writes two rows
            // with different numbers, and NumeroTransaccion ends as the second one.
            GenerarNumeroTransaccion(pTransaccion);
            PgSqlCommand cmd = new PgSqlCommand("insert into public.movimientosclientes (numerotransaccion, cuentacredito, sucursal, numerodocumento, numerodocumentoref, "
                + "fechaemision, fechavencimiento, fechaultimopago, cargo, credito, numeroorden, tipodocumento, tipodocumentoref) values (:numerotransaccion, :cuentacredito, "
                + ":sucursal, :numerodocumento, :numerodocumentoref, :fechaemision, :fechavencimiento, :fechaultimopago, :cargo, :credito, :numeroorden, :tipodocumento, :tipodocumentoref)",
                pscConnection, pTransaccion);
            cmd.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = NumeroTransaccion;
            cmd.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = CuentaCredito;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            cmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = NumeroDocumento;
            cmd.Parameters.Add("numerodocumentoref", PgSqlType.VarChar).Value = NumeroDocumentoRef;
            // The three dates are sent as they stand, so a date field that was never set is stored
            // as DateTime.MinValue.
            cmd.Parameters.Add("fechaemision", PgSqlType.TimeStamp).Value = FechaEmision;
            cmd.Parameters.Add("fechavencimiento", PgSqlType.TimeStamp).Value = FechaVencimiento;
            cmd.Parameters.Add("fechaultimopago", PgSqlType.TimeStamp).Value = FechaUltimoPago;
            cmd.Parameters.Add("cargo", PgSqlType.Numeric).Value = Cargo;
            cmd.Parameters.Add("credito", PgSqlType.Numeric).Value = Credito;
            cmd.Parameters.Add("numeroorden", PgSqlType.VarChar).Value = (object)NumeroOrden ?? DBNull.Value;
            cmd.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = TipoDocumento;
            cmd.Parameters.Add("tipodocumentoref", PgSqlType.VarChar).Value = TipoDocumentoRef;
            cmd.ExecuteNonQuery();
        }

        /// <summary>Marca el documento con la fecha de su último pago.</summary>
        internal void ActualizarUltimoPago()
        {
            // No transaction is given, so the update runs on the connection alone. When no row has
            // that number nothing changes and no error is raised, because the affected-row count
            // is not checked.
            PgSqlCommand cmd = new PgSqlCommand("update public.movimientosclientes set fechaultimopago = :fecha where numerotransaccion = :numerotransaccion", pscConnection);
            cmd.Parameters.Add("fecha", PgSqlType.TimeStamp).Value = FechaUltimoPago;
            cmd.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = NumeroTransaccion;
            cmd.ExecuteNonQuery();
        }
    }
}
