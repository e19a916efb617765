/*
 * Same letter layout as the plain credit note, titled for commissions, with the invoice number in
 * place of the account.
 */
using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
    /// <summary>Nota de credito en papel carta del concepto fiscal 2 (comisiones), para la impresora de inyeccion.</summary>
    public class rptNotaCreditoCartav2 : ReporteCaja
    {
        public enum TipoImpresion { ORIGINAL, COPIA, Inyeccion }

        public rptNotaCreditoCartav2(PgSqlConnection pConnection, string pNumero, TipoImpresion pTipo)
            : base("NOTA DE CREDITO POR COMISION", 7.5f)
        {
            // Any type but COPIA, Inyeccion included, prints "ORIGINAL".
            AgregarTexto("lblTipoImpresion", pTipo == TipoImpresion.COPIA ? "COPIA" : "ORIGINAL");
            AgregarCampo("Numero:", "numeronota");
            AgregarCampo("Fecha:", "fechaemision", "dd/MM/yyyy");
            AgregarCampo("Cliente:", "nombrecliente");
            AgregarCampo("Factura:", "numerofactura");
            AgregarCampo("Concepto:", "concepto");
            AgregarCampo("Monto:", "monto", "#,##0.00");
            // Selects the notascredito row by number. Its columns match the data fields above,
            // numerofactura included.
            DataSource = Consultar(pConnection, @"select numeronota, fechaemision, nombrecliente, numerofactura, concepto, monto
                from public.notascredito where numeronota = :p0", pNumero);
        }
    }
}
