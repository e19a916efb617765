/*
 * Builds an untyped DataSet in code: suppliers joined by codigoproveedor to their account debit
 * and credit lines, plus a standalone clasificacion list that has no relation to the other two
 * tables.
 */
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// Proveedores de un cheque con su reparto contable (Proveedores, detallegrid) y las clasificaciones
    /// de proveedores de los reportes DET (clasificacion).
    /// </summary>
    public class dsProveedores : DataSet
    {
        public dsProveedores()
        {
            DataSetName = "dsProveedores";
            Proveedores = new DataTable("Proveedores");
            Proveedores.Columns.Add("codigoproveedor", typeof(string));
            Proveedores.Columns.Add("nombre", typeof(string));
            Tables.Add(Proveedores);

            detallegrid = new DataTable("detallegrid");
            detallegrid.Columns.Add("codigoproveedor", typeof(string));
            detallegrid.Columns.Add("codigocuenta", typeof(string));
            detallegrid.Columns.Add("descripcion", typeof(string));
            detallegrid.Columns.Add("debe", typeof(decimal));
            detallegrid.Columns.Add("haber", typeof(decimal));
            Tables.Add(detallegrid);

            clasificacion = new DataTable("clasificacion");
            clasificacion.Columns.Add("id", typeof(int));
            clasificacion.Columns.Add("descripcion", typeof(string));
            Tables.Add(clasificacion);

            // Passing false skips constraints. The same codigoproveedor may repeat in Proveedores,
            // and a detallegrid row may have no supplier row; the relation only groups lines under
            // their supplier.
            Relations.Add(new DataRelation("Proveedoresdetallegrid", Proveedores.Columns["codigoproveedor"], detallegrid.Columns["codigoproveedor"], false));
        }

        /// <summary>
        /// Set once in the constructor; the private setter keeps callers from swapping in a table
        /// that is not part of Tables.
        /// </summary>
        public DataTable Proveedores { get; private set; }

        public DataTable detallegrid { get; private set; }

        public DataTable clasificacion { get; private set; }
    }
}
