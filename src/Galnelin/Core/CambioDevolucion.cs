/*
 * Loads one exchange or return document by number and branch into read-only properties, turning
 * NULL amounts and a NULL print count into zero. Recuperado records whether the last lookup
 * matched, and it is also the return value.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>Cambio o devolucion de mercaderia (public.cambiosdevoluciones), recuperado por numero y sucursal.</summary>
    public class CambioDevolucion
    {
        private PgSqlConnection psConnection;

        public CambioDevolucion(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public bool Recuperado { get; private set; }
        public string NumeroDocumento { get; private set; }
        public decimal SubTotal { get; private set; }
        public decimal Descuento { get; private set; }
        public int Cantidad_Impresiones_Con_Exito { get; private set; }

        public bool RecuperarRegistro(string numero, string sucursal)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select numerodocumento, subtotal, descuento, cantidad_impresiones
                from public.cambiosdevoluciones where numerodocumento = :numero and sucursal = :sucursal", psConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = numero;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            DataTable dt = new DataTable();
            new PgSqlDataAdapter(cmd).Fill(dt);
            // When no row matches, only Recuperado changes; the other properties keep the values
            // of any earlier successful lookup.
            Recuperado = dt.Rows.Count > 0;
            if (Recuperado)
            {
                // Only the first row is read if the number and branch match more than one row.
                DataRow r = dt.Rows[0];
                NumeroDocumento = Convert.ToString(r["numerodocumento"]);
                // For example, a NULL descuento gives Descuento 0 instead of a conversion error.
                SubTotal = r["subtotal"] == DBNull.Value ? 0 : Convert.ToDecimal(r["subtotal"]);
                Descuento = r["descuento"] == DBNull.Value ? 0 : Convert.ToDecimal(r["descuento"]);
                Cantidad_Impresiones_Con_Exito = r["cantidad_impresiones"] == DBNull.Value ? 0 : Convert.ToInt32(r["cantidad_impresiones"]);
            }
            return Recuperado;
        }
    }
}
