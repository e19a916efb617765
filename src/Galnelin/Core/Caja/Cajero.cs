/*
 * Looks up an enabled cashier by cashier code or by employee code and keeps the code and name
 * found. Both public lookups share one private query that differs only in the filter column. Every
 * lookup first clears both properties, so after a false return they hold empty strings.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Caja
{
    /// <summary>Cajero de la sucursal (public.cajeros); vacio cuando el empleado no es cajero.</summary>
    public class Cajero
    {
        private PgSqlConnection psConnection;

        public Cajero(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            CodigoCajero = NombreCajero = "";
        }

        public string CodigoCajero { get; private set; }
        public string NombreCajero { get; private set; }

        public bool RecuperarRegistroPorCodigoCajero(string codigoCajero)
        {
            return Recuperar("codigocajero", codigoCajero);
        }

        public bool RecuperarRegistroPorCodigoEmpleado(string codigoEmpleado)
        {
            return Recuperar("codigoempleado", codigoEmpleado);
        }

        private bool Recuperar(string columna, string valor)
        {
            CodigoCajero = NombreCajero = "";
            if (string.IsNullOrEmpty(valor)) return false;
            // The column name comes only from the two public wrappers' fixed literals. The value
            // is trimmed and bound as a parameter, and a row whose inhabilitado is NULL counts as
            // enabled.
            PgSqlCommand cmd = new PgSqlCommand("select codigocajero, nombrecajero from public.cajeros where " + columna +
                                                " = :valor and not coalesce(inhabilitado, false)", psConnection);
            cmd.Parameters.Add("valor", PgSqlType.VarChar).Value = valor.Trim();
            DataTable dt = new DataTable();
            new PgSqlDataAdapter(cmd).Fill(dt);
            if (dt.Rows.Count == 0) return false;
            CodigoCajero = Convert.ToString(dt.Rows[0]["codigocajero"]);
            NombreCajero = Convert.ToString(dt.Rows[0]["nombrecajero"]);
            return true;
        }
    }
}
