/*
 * Reads the header of an accounting entry from contabilidad.partida and asks the database for the
 * span of sales documents that fall under that entry. RecuperarRegistro has to succeed first,
 * because ObtenerRangoDocumentosContabilizados sends the branch, date and entry number it loaded;
 * without that step they go out as empty text, DateTime.MinValue and 0.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Contabilidad
{
    /// <summary>
    /// Encabezado de una partida contable (contabilidad.partida) con el rango de documentos que contabilizo una partida
    /// de ventas.
    /// </summary>
    public class AsientoContable
    {
        private PgSqlConnection psConnection;
        private int iNumeroPartida;
        private DateTime dtFecha;
        private string sSucursal = "";

        public string Rango_Documentos_Contabilizados = "";

        public AsientoContable(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public bool RecuperarRegistro(int pNumeroPartida)
        {
            PgSqlCommand cmd = new PgSqlCommand("select numeropartida, fecha, coalesce(sucursal, ''), coalesce(rango_documentos_contabilizados, '') "
                + "from contabilidad.partida where numeropartida = :numeropartida", psConnection);
            cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = pNumeroPartida;
            using (PgSqlDataReader dr = cmd.ExecuteReader())
            {
                // A false result leaves every field as it was, including a range kept from an
                // earlier read.
                if (!dr.Read()) return false;
                iNumeroPartida = dr.GetInt32(0);
                dtFecha = dr.GetDateTime(1);
                sSucursal = dr.GetString(2);
                Rango_Documentos_Contabilizados = dr.GetString(3);
                return true;
            }
        }

        /// <summary>Primer y ultimo documento que entran a la partida de ventas de su fecha y sucursal.</summary>
        public string ObtenerRangoDocumentosContabilizados()
        {
            // When the function returns no documents, min and max are null, so the concatenation
            // is null and coalesce yields an empty string; documents 0005 through 0010 give "0005
            // - 0010".
            PgSqlCommand cmd = new PgSqlCommand("select coalesce(min(numerodocumento) || ' - ' || max(numerodocumento), '') "
                + "from contabilidad.sp_devuelve_documento_contabilizar(:sucursal, :fecha, :numeropartida)", psConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = dtFecha;
            cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = iNumeroPartida;
            return Convert.ToString(cmd.ExecuteScalar());
        }
    }
}
