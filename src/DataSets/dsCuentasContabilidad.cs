/*
 * Two-table DataSet for the chart of accounts. cuentas holds each account with its flags, totals
 * and classification codes. localizacion lists the entries where an account appears, with their
 * debit and credit. The relation on codigocuenta lets each account row reach its entries through
 * GetChildRows.
 */
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// Catalogo de cuentas contables (cuentas) y los asientos donde se usa cada cuenta (localizacion).
    /// </summary>
    public class dsCuentasContabilidad : DataSet
    {
        public dsCuentasContabilidad()
        {
            DataSetName = "dsCuentasContabilidad";
            cuentas = new DataTable("cuentas");
            cuentas.Columns.Add("codigocuenta", typeof(string));
            cuentas.Columns.Add("nombre", typeof(string));
            // habilitada and departamentalizable get no default, so they stay DBNull until a value
            // is set.
            cuentas.Columns.Add("habilitada", typeof(bool));
            cuentas.Columns.Add("departamentalizable", typeof(bool));
            cuentas.Columns.Add("totaldebe", typeof(decimal));
            cuentas.Columns.Add("totalhaber", typeof(decimal));
            cuentas.Columns.Add("flag", typeof(string));
            cuentas.Columns.Add("fechacreada", typeof(System.DateTime));
            cuentas.Columns.Add("clasificacionid", typeof(string));
            cuentas.Columns.Add("subclasificacionid", typeof(string));
            cuentas.Columns.Add("cuentaid", typeof(string));
            cuentas.Columns.Add("subcuenta", typeof(string));
            cuentas.Columns.Add("divisionid", typeof(string));
            Tables.Add(cuentas);

            localizacion = new DataTable("localizacion");
            localizacion.Columns.Add("codigocuenta", typeof(string));
            localizacion.Columns.Add("numeropartida", typeof(int));
            localizacion.Columns.Add("debe", typeof(decimal));
            localizacion.Columns.Add("haber", typeof(decimal));
            Tables.Add(localizacion);

            // No constraints are created, so localizacion rows may refer to accounts missing from
            // cuentas, and codigocuenta is not forced to be unique.
            Relations.Add(new DataRelation("cuentaslocalizacion", cuentas.Columns["codigocuenta"], localizacion.Columns["codigocuenta"], false));
        }

        public DataTable cuentas { get; private set; }

        public DataTable localizacion { get; private set; }
    }
}
