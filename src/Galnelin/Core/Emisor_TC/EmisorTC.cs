/*
 * Loads one card issuer's code and description from public.emisores by code, over the connection
 * supplied at construction. RecuperarRegistro returns false and leaves the properties untouched
 * when no row matches.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Emisor_TC
{
    /// <summary>Emisor de tarjeta / extra financiamiento (public.emisores).</summary>
    public class EmisorTC
    {
        private PgSqlConnection psConnection;

        public EmisorTC(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            // Starts empty rather than null, so a caller reading Descripcion after a failed lookup
            // gets an empty string.
            Descripcion = "";
        }

        public int CodigoEmisor { get; private set; }
        public string Descripcion { get; private set; }

        public bool RecuperarRegistro(int codigoEmisor)
        {
            PgSqlCommand cmd = new PgSqlCommand("select codigoemisor, descripcion from public.emisores where codigoemisor = :codigo", psConnection);
            cmd.Parameters.Add("codigo", PgSqlType.Int).Value = codigoEmisor;
            DataTable dt = new DataTable();
            new PgSqlDataAdapter(cmd).Fill(dt);
            if (dt.Rows.Count == 0) return false;
            CodigoEmisor = Convert.ToInt32(dt.Rows[0]["codigoemisor"]);
            Descripcion = Convert.ToString(dt.Rows[0]["descripcion"]);
            return true;
        }
    }
}
