/*
 * Obtains the next authorised fiscal number for a branch and booklet type by calling the database
 * function ft_generar_correlativo_fiscal, and stores the number with its CAI, authorisation
 * deadline and authorised range. The constructor fixes the connection, branch, booklet and
 * optional transaction. GenerarCorrelativo then runs the call, and Correlativo_Generado returns
 * the result, which is an empty CorrelativoFiscal until a call succeeds.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.CambiosFiscales
{
    /// <summary>
    /// Correlativos fiscales autorizados (CAI): toma el siguiente numero del talonario vigente de la sucursal
    /// (public.talonarios_fiscales) dentro de la transaccion abierta de quien llama.
    /// </summary>
    public class CambiosFiscales
    {
        /// <summary>
        /// The member names themselves are sent to the database as the booklet identifier, so
        /// renaming a member changes the value the function receives.
        /// </summary>
        public enum Talonarios
        {
            NOTAS_DE_CREDITO_CAJAS_CLIENTES,
            PolizaContable_ComprobanteRetencion,
            TALONARIO_NOTA_AUDITORIA_GASTO
        }

        /// <summary>Numero fiscal generado con los datos de su autorizacion.</summary>
        public class CorrelativoFiscal
        {
            public string Correlativo { get; internal set; } = "";
            public string CAI { get; internal set; } = "";
            public DateTime Fecha_Limite_Autorizacion { get; internal set; }
            public string Rango_Autorizado_Inicio { get; internal set; } = "";
            public string Rango_Autorizado_Fin { get; internal set; } = "";
        }

        private PgSqlConnection psConnection;
        private PgSqlTransaction psTransaction;
        private string sSucursal;
        private Talonarios tTalonario;
        private CorrelativoFiscal cfGenerado = new CorrelativoFiscal();

        public CambiosFiscales(PgSqlConnection pConnection, string pSucursal, Talonarios pTalonario, PgSqlTransaction pTransaction)
        {
            psConnection = pConnection;
            sSucursal = pSucursal;
            tTalonario = pTalonario;
            psTransaction = pTransaction;
        }

        public CorrelativoFiscal Correlativo_Generado
        {
            get { return cfGenerado; }
        }

        /// <summary>Toma el siguiente numero; falla si no hay talonario vigente o se agoto su rango.</summary>
        public void GenerarCorrelativo()
        {
            PgSqlCommand psComando = new PgSqlCommand(
                "select correlativo, cai, fecha_limite, rango_inicio, rango_fin from public.ft_generar_correlativo_fiscal(:sucursal, :talonario)",
                psConnection);
            // When a transaction is given, the function runs inside it, so its effects commit or
            // roll back with the caller's work; without one, the command runs on its own.
            if (psTransaction != null) psComando.Transaction = psTransaction;
            // A null branch is sent as an empty string, and surrounding spaces are removed.
            psComando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = (sSucursal ?? "").Trim();
            psComando.Parameters.Add("talonario", PgSqlType.VarChar).Value = tTalonario.ToString();

            using (PgSqlDataReader psDatos = psComando.ExecuteReader())
            {
                // If no row comes back, no number was produced: an exception is thrown and the
                // previous Correlativo_Generado is kept.
                if (!psDatos.Read())
                    throw new GalnelinException("No se pudo generar el correlativo fiscal " + tTalonario + " para la sucursal " + sSucursal + ".");
                // A new object replaces the old one, so references taken from an earlier call keep
                // their own values.
                cfGenerado = new CorrelativoFiscal
                {
                    Correlativo = psDatos.GetString(0),
                    CAI = psDatos.GetString(1),
                    Fecha_Limite_Autorizacion = psDatos.GetDateTime(2),
                    Rango_Autorizado_Inicio = psDatos.GetString(3),
                    Rango_Autorizado_Fin = psDatos.GetString(4)
                };
            }
        }
    }
}
