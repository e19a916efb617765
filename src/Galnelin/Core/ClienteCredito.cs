using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Cuenta de crédito de un cliente (public.clientescredito).
    /// </summary>
    public class ClienteCredito
    {
        private PgSqlConnection pscConnection;

        public string CuentaCredito = "";
        public string CodigoCliente = "";
        public string Nombre = "";
        public string Rtn = "";

        public ClienteCredito(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
        }

        public bool RecuperarRegistro(string pCuentaCredito)
        {
            PgSqlCommand cmd = new PgSqlCommand("select cuentacredito, codigocliente, nombre, coalesce(rtn,'') from public.clientescredito where trim(cuentacredito) = :cuenta", pscConnection);
            cmd.Parameters.Add("cuenta", PgSqlType.VarChar).Value = (pCuentaCredito ?? "").Trim();
            PgSqlDataReader dr = cmd.ExecuteReader();
            bool recuperado = dr.Read();
            if (recuperado)
            {
                CuentaCredito = dr.GetString(0).Trim();
                CodigoCliente = dr.GetString(1);
                Nombre = dr.GetString(2);
                Rtn = dr.GetString(3);
            }
            dr.Close();
            return recuperado;
        }
    }
}
