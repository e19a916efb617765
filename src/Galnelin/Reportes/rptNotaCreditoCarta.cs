/*
 * Prints one credit note on letter-width paper through the ReporteCaja base: a copy marker, six
 * labelled fields and a data source read by note number.
 */
using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
    /// <summary>Nota de credito en papel carta (ORIGINAL o COPIA) para la impresora de inyeccion.</summary>
    public class rptNotaCreditoCarta : ReporteCaja
    {
        public enum TipoImpresion { ORIGINAL, COPIA, Inyeccion }

        public rptNotaCreditoCarta(PgSqlConnection pConnection, string pNumero, TipoImpresion pTipo)
            : base("NOTA DE CREDITO", 7.5f)
        {
            // Only COPIA prints "COPIA"; ORIGINAL and Inyeccion both print "ORIGINAL".
            AgregarTexto("lblTipoImpresion", pTipo == TipoImpresion.COPIA ? "COPIA" : "ORIGINAL");
            AgregarCampo("Numero:", "numeronota");
            AgregarCampo("Fecha:", "fechaemision", "dd/MM/yyyy");
            AgregarCampo("Cuenta:", "cuentacredito");
            AgregarCampo("Cliente:", "nombrecliente");
            AgregarCampo("Concepto:", "concepto");
            AgregarCampo("Monto:", "monto", "#,##0.00");
            // The note number is passed as the :p0 value, and the selected column names match the
            // data fields added above.
            DataSource = Consultar(pConnection, @"select numeronota, fechaemision, cuentacredito, nombrecliente, concepto, monto
                from public.notascredito where numeronota = :p0", pNumero);
        }
    }
}
