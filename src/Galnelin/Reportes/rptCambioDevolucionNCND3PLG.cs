/*
 * Prints the same exchange/return voucher at a 2.9 width for a 3-inch thermal printer. It uses a
 * shorter number label and shows only the total among the amounts.
 */
using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
    /// <summary>Comprobante de cambio/devolucion para la impresora termica de 3 pulgadas.</summary>
    public class rptCambioDevolucionNCND3PLG : ReporteCaja
    {
        public rptCambioDevolucionNCND3PLG(PgSqlConnection pConnection, string pNumero, string pSucursal)
            : base("CAMBIO / DEVOLUCION", 2.9f)
        {
            AgregarTexto("lblSucursal", "Sucursal " + pSucursal);
            AgregarCampo("No.:", "numerodocumento");
            AgregarCampo("Fecha:", "fechaemision", "dd/MM/yyyy");
            AgregarCampo("Factura:", "numerofactura");
            AgregarCampo("Cliente:", "nombrecliente");
            AgregarCampo("Total:", "total", "#,##0.00");
            // The query selects just the five bound columns. The number and branch fill :p0 and
            // :p1.
            DataSource = Consultar(pConnection, @"select numerodocumento, fechaemision, numerofactura, nombrecliente, total
                from public.cambiosdevoluciones where numerodocumento = :p0 and sucursal = :p1", pNumero, pSucursal);
        }
    }
}
