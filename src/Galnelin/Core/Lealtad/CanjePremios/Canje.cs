using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Lealtad.CanjePremios
{
    /// <summary>
    /// Canje de premios del programa de lealtad (lealtad_premios.canjes): el cliente que canjeo y el premio.
    /// </summary>
    public class Canje
    {
        private PgSqlConnection psConnection;

        public Canje(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public int CanjeId { get; private set; }
        public int ClienteId { get; private set; }

        /// <summary>Carga el canje con ese numero; false si no existe.</summary>
        public bool RecuperarRegistro(int pCanjeId)
        {
            PgSqlCommand cmd = new PgSqlCommand("select canjeid, coalesce(clienteid, 0) from lealtad_premios.canjes where canjeid = :canjeid", psConnection);
            cmd.Parameters.Add("canjeid", PgSqlType.Int).Value = pCanjeId;
            using (PgSqlDataReader drd = cmd.ExecuteReader())
            {
                if (!drd.Read())
                    return false;
                CanjeId = drd.GetInt32(0);
                ClienteId = drd.GetInt32(1);
            }
            return true;
        }
    }
}
