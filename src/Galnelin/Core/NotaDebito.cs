using System;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>Nota de debito de cliente (public.notasdebito), recuperada por numero y sucursal.</summary>
    public class NotaDebito
    {
        /// <summary>Cuenta de credito del cliente de la nota (vacia si la nota no tiene cuenta).</summary>
        public class CuentaCreditoNota
        {
            public string CuentaCredito { get; set; }
        }

        private PgSqlConnection psConnection;

        public NotaDebito(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            CuentaCredito = new CuentaCreditoNota { CuentaCredito = "" };
        }

        public bool Recuperado { get; private set; }
        public string NumeroNotaDebito { get; private set; }
        public decimal Monto { get; private set; }
        public CuentaCreditoNota CuentaCredito { get; private set; }

        public bool RecuperarRegistro(string numero, string sucursal)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select numeronota, monto, coalesce(cuentacredito, '') as cuentacredito
                from public.notasdebito where numeronota = :numero and sucursal = :sucursal", psConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = numero;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            DataTable dt = new DataTable();
            new PgSqlDataAdapter(cmd).Fill(dt);
            Recuperado = dt.Rows.Count > 0;
            if (Recuperado)
            {
                NumeroNotaDebito = Convert.ToString(dt.Rows[0]["numeronota"]);
                Monto = dt.Rows[0]["monto"] == DBNull.Value ? 0 : Convert.ToDecimal(dt.Rows[0]["monto"]);
                CuentaCredito = new CuentaCreditoNota { CuentaCredito = Convert.ToString(dt.Rows[0]["cuentacredito"]) };
            }
            return Recuperado;
        }
    }
}
