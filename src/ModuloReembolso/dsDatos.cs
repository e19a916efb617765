/*
 * Holds two DataTables, branches and cashiers, each obtained from DataSets.dsConsultaEgresos.Tabla
 * by table name and two column names.
 */
using System.Data;

namespace Galnelin.CuentasxCobrar.ModuloReembolso
{
    /// <summary>Origen de los combos de frmPosteoReembolso: sucursales y cajeros.</summary>
    public class dsDatos : DataSet
    {
        public DataTable sucursales { get; } = DataSets.dsConsultaEgresos.Tabla("sucursales", "sucursal", "descripcion");
        public DataTable cajeros { get; } = DataSets.dsConsultaEgresos.Tabla("cajeros", "codigocajero", "nombrecajero");

        public dsDatos()
        {
            DataSetName = "dsDatos";
            // The property initializers have already run, so both tables exist before they are
            // added.
            Tables.Add(sucursales);
            Tables.Add(cajeros);
        }
    }
}
