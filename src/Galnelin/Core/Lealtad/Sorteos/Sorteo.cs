/*
 * Reads one loyalty raffle by id into read-only properties: the text of its draw dates, its start
 * and end dates, the two tiers it applies to and the amount needed to take part. The query fills a
 * DataTable, and only the first row is copied, field by field.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Lealtad.Sorteos
{
    /// <summary>Sorteo de lealtad (lealtad.sorteos): fechas y reglas de participacion.</summary>
    public class Sorteo
    {
        private PgSqlConnection psConnection;

        public Sorteo(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            // Fechas_Sorteo starts as empty text, so it is not null before a record is loaded.
            Fechas_Sorteo = "";
        }

        public int SorteoID { get; private set; }
        public string Fechas_Sorteo { get; private set; }
        public DateTime FechaInicio { get; private set; }
        public DateTime FechaFin { get; private set; }
        public bool AplicaAExclusivo { get; private set; }
        public bool AplicaAExperto { get; private set; }
        public decimal MontoParaParticipar { get; private set; }

        /// <summary>
        /// Returns false and leaves every property unchanged when no row has that id.
        /// </summary>
        public bool RecuperarRegistro(int sorteoId)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select sorteoid, coalesce(fechas_sorteo, '') as fechas_sorteo, fechainicio, fechafin,
                    coalesce(aplica_exclusivo, false) as aplica_exclusivo, coalesce(aplica_experto, false) as aplica_experto,
                    coalesce(monto_participar, 0) as monto_participar
                from lealtad.sorteos where sorteoid = :sorteo", psConnection);
            cmd.Parameters.Add("sorteo", PgSqlType.Int).Value = sorteoId;
            DataTable dt = new DataTable();
            new PgSqlDataAdapter(cmd).Fill(dt);
            // The null tier flags become false and a null amount becomes 0 in SQL, so the
            // conversions below get no DBNull for those columns.
            if (dt.Rows.Count == 0) return false;
            DataRow r = dt.Rows[0];
            SorteoID = Convert.ToInt32(r["sorteoid"]);
            Fechas_Sorteo = Convert.ToString(r["fechas_sorteo"]);
            // Null dates are not converted. They become DateTime.MinValue, which is how an empty
            // date reaches callers.
            FechaInicio = r["fechainicio"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["fechainicio"]);
            FechaFin = r["fechafin"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["fechafin"]);
            AplicaAExclusivo = Convert.ToBoolean(r["aplica_exclusivo"]);
            AplicaAExperto = Convert.ToBoolean(r["aplica_experto"]);
            MontoParaParticipar = Convert.ToDecimal(r["monto_participar"]);
            return true;
        }
    }
}
