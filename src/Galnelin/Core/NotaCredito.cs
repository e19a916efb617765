using System;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>Nota de credito de cliente (public.notascredito), recuperada por numero (y sucursal).</summary>
    public class NotaCredito
    {
        private PgSqlConnection psConnection;

        public NotaCredito(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            NumeroNotaCredito = "";
        }

        public bool Recuperado { get; private set; }
        public string NumeroNotaCredito { get; private set; }
        public DateTime FechaEmision { get; private set; }
        public decimal Monto { get; private set; }
        public bool Nula { get; private set; }
        public int DEI_ConceptoID { get; private set; }
        public int Cantidad_Impresiones_Con_Exito { get; private set; }

        public bool RecuperarRegistro(string numero)
        {
            return RecuperarRegistro(numero, null);
        }

        public bool RecuperarRegistro(string numero, string sucursal)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select numeronota, fechaemision, coalesce(monto, 0) as monto, coalesce(nula, false) as nula,
                    coalesce(dei_conceptoid, 1) as dei_conceptoid, coalesce(cantidad_impresiones, 0) as cantidad_impresiones
                from public.notascredito where numeronota = :numero" + (sucursal == null ? "" : " and sucursal = :sucursal"), psConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = (numero ?? "").Trim();
            if (sucursal != null) cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            DataTable dt = new DataTable();
            new PgSqlDataAdapter(cmd).Fill(dt);
            Recuperado = dt.Rows.Count > 0;
            if (Recuperado)
            {
                DataRow r = dt.Rows[0];
                NumeroNotaCredito = Convert.ToString(r["numeronota"]);
                FechaEmision = r["fechaemision"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(r["fechaemision"]);
                Monto = Convert.ToDecimal(r["monto"]);
                Nula = Convert.ToBoolean(r["nula"]);
                DEI_ConceptoID = Convert.ToInt32(r["dei_conceptoid"]);
                Cantidad_Impresiones_Con_Exito = Convert.ToInt32(r["cantidad_impresiones"]);
            }
            return Recuperado;
        }
    }
}
