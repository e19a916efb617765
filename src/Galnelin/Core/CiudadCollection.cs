/*
 * Loads all cities into a DataTable, with their code, name and impuesto value and sorted by name.
 * GetTable returns that table for binding.
 */
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>Lista de ciudades (public.ciudades) para los combos.</summary>
    public class CiudadCollection
    {
        private PgSqlConnection pscConnection;
        private DataTable dtCiudades = new DataTable("ciudades");

        public CiudadCollection(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
        }

        public void RecuperarRegistros()
        {
            // Clearing first lets repeated calls refresh the list instead of appending duplicate
            // rows.
            dtCiudades.Clear();
            new PgSqlDataAdapter("select codigociudad, nombre, impuesto from public.ciudades order by nombre", pscConnection).Fill(dtCiudades);
        }

        public DataTable GetTable() { return dtCiudades; }
    }
}
