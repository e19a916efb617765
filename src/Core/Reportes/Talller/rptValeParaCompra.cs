/*
 * Builds a printable voucher for a workshop purchase entirely in code from the values passed in.
 * The top margin holds a title. The detail band holds the store, date, work order, supplier,
 * amount, tax, total and extra text. The bottom margin holds the names of the requester, the
 * approver and the signer. No data source is bound, and every text is fixed when the report is
 * constructed.
 */
using DevExpress.XtraReports.UI;
using Devart.Data.PostgreSql;

namespace Core.Reportes.Talller
{
    /// <summary>Vale para compra del taller (una orden de trabajo), para la impresora termica de la caja.</summary>
    public class rptValeParaCompra : XtraReport
    {
        public rptValeParaCompra(PgSqlConnection pConnection, string empleadoAutorizoFirma, string empleadoAutoriza, string fecha,
            string informacionAdicional, decimal montoVale, string proveedor, string tienda, string empleadoSolicito,
            int idOrdenTrabajo, decimal impuesto, decimal total)
        {
            // The display name carries the work order id, so order 152 gives "Vale para Compra
            // 152".
            DisplayName = "Vale para Compra " + idOrdenTrabajo;
            TopMarginBand margen = new TopMarginBand();
            margen.Controls.Add(new XRLabel { Name = "lblTitulo", Text = "VALE PARA COMPRA - TALLER" });
            DetailBand detalle = new DetailBand();
            detalle.Controls.Add(new XRLabel { Name = "lblTienda", Text = "Tienda: " + tienda });
            detalle.Controls.Add(new XRLabel { Name = "lblFecha", Text = "Fecha: " + fecha });
            detalle.Controls.Add(new XRLabel { Name = "lblOrden", Text = "Orden de trabajo: " + idOrdenTrabajo });
            detalle.Controls.Add(new XRLabel { Name = "lblProveedor", Text = "Proveedor: " + proveedor });
            // Amounts get grouping and two decimals in the current culture; 1234.5 shows as
            // 1,234.50 where a comma groups digits and a dot marks decimals.
            detalle.Controls.Add(new XRLabel { Name = "lblMonto", Text = "Monto: " + montoVale.ToString("#,##0.00") });
            detalle.Controls.Add(new XRLabel { Name = "lblImpuesto", Text = "Impuesto: " + impuesto.ToString("#,##0.00") });
            detalle.Controls.Add(new XRLabel { Name = "lblTotal", Text = "Total: " + total.ToString("#,##0.00") });
            // The extra information is shown with no caption in front of it.
            detalle.Controls.Add(new XRLabel { Name = "lblInformacion", Text = informacionAdicional });
            BottomMarginBand firmas = new BottomMarginBand();
            firmas.Controls.Add(new XRLabel { Name = "lblSolicito", Text = "Solicito: " + empleadoSolicito });
            firmas.Controls.Add(new XRLabel { Name = "lblAutoriza", Text = "Autoriza: " + empleadoAutoriza });
            firmas.Controls.Add(new XRLabel { Name = "lblFirma", Text = "Firma: " + empleadoAutorizoFirma });
            // Only bands added to Bands are printed, so the three built above must all be
            // registered here.
            Bands.AddRange(new Band[] { margen, detalle, firmas });
        }
    }
}
