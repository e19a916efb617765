using System.Collections;
using Devart.Data.PostgreSql;
using Galnelin.Core.Utilidades.Caja;

namespace Galnelin.CuentasxCobrar.Reporte
{
    /// <summary>
    /// Factura de caja (formato dinamico de 3 pulgadas): encabezado con el tipo de ejemplar (original, copia o
    /// copia para el rutero), datos de la factura y los banners que se aplican al cliente.
    /// </summary>
    public class rptFacturacionDinamico3plg2 : Galnelin.Reportes.ReporteCaja
    {
        public rptFacturacionDinamico3plg2(string pSucursal, PgSqlConnection pConnection, string pNumeroFactura, Original_Copia_Documento_Caja pEjemplar)
            : base("FACTURA", 2.9f)
        {
            ListaBannerAplicar = new ArrayList();
            AgregarTexto("lblEjemplar", pEjemplar == Original_Copia_Documento_Caja.COPIA_RUTERO ? "COPIA RUTERO"
                                     : pEjemplar == Original_Copia_Documento_Caja.Copia ? "COPIA" : "ORIGINAL");
            AgregarCampo("Factura:", "numerofactura");
            AgregarCampo("Fecha:", "fechaemision", "dd/MM/yyyy");
            AgregarCampo("Cliente:", "nombrecliente");
            AgregarCampo("Subtotal:", "subtotal", "#,##0.00");
            AgregarCampo("Descuento:", "descuento", "#,##0.00");
            AgregarCampo("Impuesto:", "impuesto", "#,##0.00");
            AgregarCampo("Total:", "total", "#,##0.00");
            AgregarCampo("Caja:", "cajaid");
            DataSource = Consultar(pConnection, @"select numerofactura, fechaemision, nombrecliente, subtotal, descuento, impuesto, total, cajaid
                from public.facturas where numerofactura = :p0 and sucursal = :p1", pNumeroFactura, pSucursal);
        }

        /// <summary>Banners (BannerClientes) que aplican al cliente de la factura.</summary>
        public ArrayList ListaBannerAplicar { get; set; }
    }
}
