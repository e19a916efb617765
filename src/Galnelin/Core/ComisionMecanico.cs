using System;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>Comision del mecanico por una factura (public.comisionmecanicos).</summary>
    public class ComisionMecanico
    {
        private PgSqlConnection psConnection;

        public ComisionMecanico(ref PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public bool Recuperado { get; private set; }
        public decimal Comision { get; private set; }

        public bool RecuperarRegistro(string numeroFactura)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select comision from public.comisionmecanicos
                where numerofactura = :numero and not coalesce(anulada, false)", psConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = numeroFactura;
            object o = cmd.ExecuteScalar();
            Recuperado = o != null && o != DBNull.Value;
            Comision = Recuperado ? Convert.ToDecimal(o) : 0;
            return Recuperado;
        }
    }
}
