using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// DataSet tipado escrito a mano: las cajas activas de una sucursal (cajas_activas: codigo, nombre) para el
    /// combo de cajas del arqueo.
    /// </summary>
    public class dsCajas : DataSet
    {
        private cajas_activasDataTable tableCajasActivas;

        public dsCajas()
        {
            DataSetName = "dsCajas";
            tableCajasActivas = new cajas_activasDataTable();
            Tables.Add(tableCajasActivas);
        }

        public cajas_activasDataTable cajas_activas { get { return tableCajasActivas; } }

        public class cajas_activasDataTable : DataTable
        {
            public cajas_activasDataTable() : base("cajas_activas")
            {
                Columns.Add("codigo", typeof(string));
                Columns.Add("nombre", typeof(string));
            }
        }
    }
}
