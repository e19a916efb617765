/*
 * Builds a letter-width exchange/return voucher. The base gets the title and a 7.5 width, labels
 * and bound fields are added in print order, and the data source is the matching row of
 * public.cambiosdevoluciones.
 */
using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
    /// <summary>Comprobante de cambio/devolucion en papel tamaño carta.</summary>
    public class rptCambioDevolucion : ReporteCaja
    {
        public rptCambioDevolucion(PgSqlConnection pConnection, string pNumero, string pSucursal)
            : base("CAMBIO / DEVOLUCION", 7.5f)
        {
            AgregarTexto("lblSucursal", "Sucursal " + pSucursal);
            AgregarCampo("Numero:", "numerodocumento");
            AgregarCampo("Fecha:", "fechaemision", "dd/MM/yyyy");
            AgregarCampo("Factura:", "numerofactura");
            AgregarCampo("Cliente:", "nombrecliente");
            AgregarCampo("Subtotal:", "subtotal", "#,##0.00");
            AgregarCampo("Descuento:", "descuento", "#,##0.00");
            AgregarCampo("Total:", "total", "#,##0.00");
            // The arguments after the SQL fill :p0 and :p1 in order, so the document number is
            // matched only within the given branch.
            DataSource = Consultar(pConnection, @"select numerodocumento, fechaemision, numerofactura, nombrecliente, subtotal, descuento, total
                from public.cambiosdevoluciones where numerodocumento = :p0 and sucursal = :p1", pNumero, pSucursal);
        }
    }
}
