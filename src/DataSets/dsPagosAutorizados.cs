/*
 * Defines a three-level DataSet of authorized supplier payments. Its tables come from
 * dsConsultaEgresos.Tabla in property initializers, which run before the constructor body adds the
 * tables and wires the relations.
 */
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>Pagos autorizados a proveedores: proveedor > cuenta bancaria con el total del cheque > documentos a pagar.</summary>
    public class dsPagosAutorizados : DataSet
    {
        public DataTable proveedor { get; } = dsConsultaEgresos.Tabla("proveedor", "codigoproveedor", "nombre");
        public DataTable bancos { get; } = dsConsultaEgresos.Tabla("bancos", "codigoproveedor", "numerocuenta", "codigobanco:i", "bancodescripcion", "totalcheque:d");
        public DataTable detallepago { get; } = dsConsultaEgresos.Tabla("detallepago", "numerocuenta", "codigobanco:i", "monto:d", "descuento:d",
            "devoluciones:d", "numerodocumento", "codigoproveedor", "impuestodescuento:d", "impuestodevolucioens:d", "cargodocumento:d");

        public dsPagosAutorizados()
        {
            DataSetName = "dsPagosAutorizados";
            Tables.Add(proveedor);
            Tables.Add(bancos);
            Tables.Add(detallepago);
            Relations.Add("proveedorbancos", proveedor.Columns["codigoproveedor"], bancos.Columns["codigoproveedor"], false);
            // Bank rows are keyed by supplier, account and bank together, so a detail row appears
            // under a bank only when all three of its columns match. Passing false creates no
            // unique or foreign-key constraint.
            Relations.Add(new DataRelation("bancosdetallepago",
                new[] { bancos.Columns["codigoproveedor"], bancos.Columns["numerocuenta"], bancos.Columns["codigobanco"] },
                new[] { detallepago.Columns["codigoproveedor"], detallepago.Columns["numerocuenta"], detallepago.Columns["codigobanco"] }, false));
        }
    }
}
