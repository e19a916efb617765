/*
 * Declares a DataSet whose two tables are built in code rather than loaded from a schema.
 * retenciones holds withholding amounts per supplier document, and reporte_de_retencion holds one
 * row per voucher with the same column names the DET report binds to.
 */
using System.Data;

namespace Galnelin.CuentasxCobrar.RetencionISR
{
    /// <summary>
    /// Retenciones de ISR por postear (retenciones) y el detalle del reporte DET (reporte_de_retencion).
    /// </summary>
    public class dsRetenciones : DataSet
    {
        public dsRetenciones()
        {
            DataSetName = "dsRetenciones";
            retenciones = new DataTable("retenciones");
            // Amounts are decimal, so sums of these columns keep exact cents.
            retenciones.Columns.Add("monto_retencion", typeof(decimal));
            retenciones.Columns.Add("monto_base_retencion", typeof(decimal));
            retenciones.Columns.Add("codigoproveedor", typeof(string));
            retenciones.Columns.Add("nombre", typeof(string));
            retenciones.Columns.Add("numerodocumento", typeof(string));
            retenciones.Columns.Add("tipodocumento", typeof(string));
            retenciones.Columns.Add("retencionid", typeof(int));
            Tables.Add(retenciones);

            // The names and types here must match the report's DataField values and the columns
            // returned by the database; a renamed column would leave that report box blank.
            reporte_de_retencion = new DataTable("reporte_de_retencion");
            reporte_de_retencion.Columns.Add("tipodocumento", typeof(string));
            reporte_de_retencion.Columns.Add("rtn", typeof(string));
            reporte_de_retencion.Columns.Add("nombreempresa", typeof(string));
            reporte_de_retencion.Columns.Add("numerodocumento", typeof(string));
            reporte_de_retencion.Columns.Add("fecha", typeof(System.DateTime));
            reporte_de_retencion.Columns.Add("baseretencion", typeof(decimal));
            reporte_de_retencion.Columns.Add("impuestoretenido", typeof(decimal));
            reporte_de_retencion.Columns.Add("descripcionimpuesto", typeof(string));
            reporte_de_retencion.Columns.Add("comprobanteid", typeof(int));
            Tables.Add(reporte_de_retencion);
        }

        /// <summary>
        /// Both properties are set only in the constructor, so each always points to the table
        /// already added to Tables.
        /// </summary>
        public DataTable retenciones { get; private set; }

        public DataTable reporte_de_retencion { get; private set; }
    }
}
