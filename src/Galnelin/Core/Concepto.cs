/*
 * Holds the reason and amount of one customer movement and writes it as a row of public.conceptos.
 * At insert time the row's transaction number, document number, branch and reference document are
 * taken from the linked MovimientoCliente, so that object must be assigned first.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// El concepto (motivo y monto) de un movimiento de cliente, tabla public.conceptos, ligado al
    /// movimiento por su número de transacción.
    /// </summary>
    public class Concepto
    {
        /// <summary>
        /// Must be set before Insertar, which reads four of its fields; if it is null, Insertar
        /// throws before anything is written.
        /// </summary>
        public MovimientoCliente Movimiento;
        public string Motivo = "";
        public decimal Monto;
        public string TipoTransaccion = "";

        /// <summary>
        /// Runs on the caller's connection and transaction, so the row is committed or rolled back
        /// together with everything else that transaction writes.
        /// </summary>
        internal void Insertar(PgSqlConnection pConnection, PgSqlTransaction pTransaccion)
        {
            PgSqlCommand cmd = new PgSqlCommand("insert into public.conceptos (numerotransaccion, numerodocumento, sucursal, numerodocumentoref, motivo, monto, tipotransaccion) "
                + "values (:numerotransaccion, :numerodocumento, :sucursal, :numerodocumentoref, :motivo, :monto, :tipotransaccion)", pConnection, pTransaccion);
            cmd.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = Movimiento.NumeroTransaccion;
            cmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = Movimiento.NumeroDocumento;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Movimiento.Sucursal;
            cmd.Parameters.Add("numerodocumentoref", PgSqlType.VarChar).Value = Movimiento.NumeroDocumentoRef;
            cmd.Parameters.Add("motivo", PgSqlType.VarChar).Value = Motivo;
            cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = Monto;
            cmd.Parameters.Add("tipotransaccion", PgSqlType.VarChar).Value = TipoTransaccion;
            cmd.ExecuteNonQuery();
        }
    }
}
