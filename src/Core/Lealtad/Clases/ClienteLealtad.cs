/*
 * Loads the profile fields of one loyalty client by id from lealtad.clientes into read-only
 * properties, using the connection given at construction. The constructor starts every field as an
 * empty string, and the query turns database nulls into empty strings, so the properties are never
 * null. RecuperarRegistro returns false when the id has no row.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;

namespace Core.Lealtad.Clases
{
    /// <summary>Cliente del programa de lealtad (lealtad.clientes), recuperado por su id.</summary>
    public class ClienteLealtad
    {
        public enum TipoCliente_Lealtad { Cliente = 0, Distribuidor = 1, CuentasPorCobrar = 2 }

        /// <summary>
        /// Kept as given; this class never opens or closes it.
        /// </summary>
        private PgSqlConnection psConnection;

        public ClienteLealtad(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            Nombres = Apellido1 = Apellido2 = Cedula = Empresa_Taller = Ocupacion = Celular = Correo_Electronico = "";
        }

        public string Nombres { get; private set; }
        public string Apellido1 { get; private set; }
        public string Apellido2 { get; private set; }
        public string Cedula { get; private set; }
        public string Empresa_Taller { get; private set; }
        public string Ocupacion { get; private set; }
        public string Celular { get; private set; }
        public string Correo_Electronico { get; private set; }

        public bool RecuperarRegistro(int clienteId)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select coalesce(nombres,'') as nombres, coalesce(apellido1,'') as apellido1,
                    coalesce(apellido2,'') as apellido2, coalesce(cedula,'') as cedula, coalesce(empresa_taller,'') as empresa_taller,
                    coalesce(ocupacion,'') as ocupacion, coalesce(celular,'') as celular, coalesce(correo_electronico,'') as correo_electronico
                from lealtad.clientes where clienteid = :cliente", psConnection);
            // The id is sent as a bound parameter, not placed into the SQL text.
            cmd.Parameters.Add("cliente", PgSqlType.Int).Value = clienteId;
            DataTable dt = new DataTable();
            new PgSqlDataAdapter(cmd).Fill(dt);
            // On no match it returns false without touching the properties, so a failed lookup
            // after a successful one leaves the earlier client's data in place.
            if (dt.Rows.Count == 0) return false;
            // Only the first row is read; if several rows share the id, the rest are ignored.
            DataRow r = dt.Rows[0];
            Nombres = Convert.ToString(r["nombres"]);
            Apellido1 = Convert.ToString(r["apellido1"]);
            Apellido2 = Convert.ToString(r["apellido2"]);
            Cedula = Convert.ToString(r["cedula"]);
            Empresa_Taller = Convert.ToString(r["empresa_taller"]);
            Ocupacion = Convert.ToString(r["ocupacion"]);
            Celular = Convert.ToString(r["celular"]);
            Correo_Electronico = Convert.ToString(r["correo_electronico"]);
            return true;
        }
    }
}
