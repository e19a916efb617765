/*
 * Loads one raffle ticket by ticket number and raffle id and copies its columns into public
 * fields. It then loads the ticket's branch through a Sucursal object that shares the same
 * connection. The coalesce calls in the query make null columns come back as empty text or zero.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Lealtad.Sorteos
{
    /// <summary>
    /// Boleto de un sorteo (lealtad.boletos): número, documento que lo generó, cliente de lealtad
    /// y sucursal donde se emitió.
    /// </summary>
    public class BoletoSorteo
    {
        private PgSqlConnection pscConnection;

        public string NumeroBoleto = "";
        public int SorteoID;
        public string NumeroDocumento = "";
        public int ClienteID;
        public Galnelin.Core.Sucursal Sucursal;

        public BoletoSorteo(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
            Sucursal = new Galnelin.Core.Sucursal(pConnection);
        }

        public bool RecuperarRegistro(string pNumeroBoleto, int pSorteoID)
        {
            // The ticket number is cast to varchar before comparing, so the caller's string must
            // equal that text exactly.
            PgSqlCommand cmd = new PgSqlCommand("select numeroboleto::varchar, sorteoid, coalesce(numerodocumento, ''), coalesce(clienteid, 0), coalesce(sucursal, '') "
                + "from lealtad.boletos where numeroboleto::varchar = :numeroboleto and sorteoid = :sorteoid", pscConnection);
            cmd.Parameters.Add("numeroboleto", PgSqlType.VarChar).Value = pNumeroBoleto;
            cmd.Parameters.Add("sorteoid", PgSqlType.Int).Value = pSorteoID;
            PgSqlDataReader dr = cmd.ExecuteReader();
            string sucursal = null;
            // When no row matches, every field keeps its previous value and false is returned.
            bool recuperado = dr.Read();
            if (recuperado)
            {
                NumeroBoleto = dr.GetString(0);
                SorteoID = dr.GetInt32(1);
                NumeroDocumento = dr.GetString(2);
                ClienteID = dr.GetInt32(3);
                sucursal = dr.GetString(4);
            }
            // The reader is closed before the branch lookup, which runs on the same connection,
            // and the branch is loaded only when a ticket was found.
            dr.Close();
            if (recuperado) Sucursal.RecuperarRegistro(sucursal);
            return recuperado;
        }
    }
}
