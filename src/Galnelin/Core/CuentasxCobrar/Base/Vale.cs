/*
 * Reads and raises the print counter of a cash voucher row in contabilidad.vales and logs each
 * reprint in contabilidad.reimpresiones_vales, all over the connection given to the constructor.
 * RecuperarRegistro loads CantidadImpresiones, and IncrementarCantidadImpresionesVale updates the
 * row and the cached count together. Calling the read first therefore keeps the property in step
 * with the table.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.CuentasxCobrar.Base
{
    /// <summary>Vale de caja (contabilidad.vales): contador de impresiones y bitacora de reimpresiones.</summary>
    public class Vale
    {
        private PgSqlConnection psConnection;

        public Vale(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public int CantidadImpresiones { get; private set; }

        public bool RecuperarRegistro(int numeroTransaccion)
        {
            PgSqlCommand cmd = new PgSqlCommand("select coalesce(cantidadimpresiones, 0) from contabilidad.vales where numerotransaccion = :numero", psConnection);
            cmd.Parameters.Add("numero", PgSqlType.Int).Value = numeroTransaccion;
            object o = cmd.ExecuteScalar();
            // ExecuteScalar gives null when no voucher matches. Coalesce turns a null counter into
            // 0, so a voucher that is found always yields a number.
            if (o == null || o == DBNull.Value) return false;
            CantidadImpresiones = Convert.ToInt32(o);
            return true;
        }

        public void IncrementarCantidadImpresionesVale(int numeroTransaccion)
        {
            PgSqlCommand cmd = new PgSqlCommand("update contabilidad.vales set cantidadimpresiones = coalesce(cantidadimpresiones, 0) + 1 where numerotransaccion = :numero", psConnection);
            cmd.Parameters.Add("numero", PgSqlType.Int).Value = numeroTransaccion;
            cmd.ExecuteNonQuery();
            // Keeps CantidadImpresiones one above its value before the call, matching the coalesce
            // + 1 in the table; a voucher with a null count goes from 0 to 1.
            CantidadImpresiones++;
        }

        public void GuardarRegistroReimpresionVale(int numeroTransaccion, string sucursal, string codigoEmpleado)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"insert into contabilidad.reimpresiones_vales(numerotransaccion, sucursal, codigoempleado)
                values (:numero, :sucursal, :empleado)", psConnection);
            cmd.Parameters.Add("numero", PgSqlType.Int).Value = numeroTransaccion;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            cmd.Parameters.Add("empleado", PgSqlType.VarChar).Value = codigoEmpleado;
            cmd.ExecuteNonQuery();
        }
    }
}
