/*
 * Three-level DataSet for adjustments by ledger account: account totals in cuentas, the entries
 * that touch each account in detalle, and the lines of each entry in partidadetalle. Two relations
 * chain them, on codigocuenta from cuentas to detalle and on numeropartida from detalle to
 * partidadetalle. A view can therefore drill from an account to its entries and from an entry to
 * its lines.
 */
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// Ajustes por cuenta contable en tres niveles: cuentas -> detalle (asientos) -> partidadetalle (lineas).
    /// </summary>
    public class dsConsultaIngresos : DataSet
    {
        public dsConsultaIngresos()
        {
            DataSetName = "dsConsultaIngresos";
            cuentas = new DataTable("cuentas");
            cuentas.Columns.Add("codigocuenta", typeof(string));
            cuentas.Columns.Add("descripcion", typeof(string));
            cuentas.Columns.Add("debe", typeof(decimal));
            cuentas.Columns.Add("haber", typeof(decimal));
            Tables.Add(cuentas);

            // Each detalle row pairs the entry number and amounts with cheque, bank and supplier
            // columns, all of which accept DBNull because no column is marked required.
            detalle = new DataTable("detalle");
            detalle.Columns.Add("codigocuenta", typeof(string));
            detalle.Columns.Add("fecha", typeof(System.DateTime));
            detalle.Columns.Add("numerocheque", typeof(string));
            detalle.Columns.Add("beneficiario", typeof(string));
            detalle.Columns.Add("numeropartida", typeof(int));
            detalle.Columns.Add("debe", typeof(decimal));
            detalle.Columns.Add("haber", typeof(decimal));
            detalle.Columns.Add("codigobanco", typeof(int));
            detalle.Columns.Add("banco", typeof(string));
            detalle.Columns.Add("numeropartida1", typeof(int));
            detalle.Columns.Add("numerodocumento", typeof(string));
            detalle.Columns.Add("codigoproveedor", typeof(string));
            detalle.Columns.Add("nombreproveedor", typeof(string));
            Tables.Add(detalle);

            partidadetalle = new DataTable("partidadetalle");
            partidadetalle.Columns.Add("numeropartida", typeof(int));
            partidadetalle.Columns.Add("codigocuenta", typeof(string));
            partidadetalle.Columns.Add("descripcion", typeof(string));
            partidadetalle.Columns.Add("debe", typeof(decimal));
            partidadetalle.Columns.Add("haber", typeof(decimal));
            partidadetalle.Columns.Add("excenta", typeof(bool));
            partidadetalle.Columns.Add("sucursal", typeof(string));
            partidadetalle.Columns.Add("depto", typeof(short));
            Tables.Add(partidadetalle);

            // Built without constraints, so an account code may repeat in cuentas and a detalle
            // row may name an account that is not loaded.
            Relations.Add(new DataRelation("cuentasdetalle", cuentas.Columns["codigocuenta"], detalle.Columns["codigocuenta"], false));
            // Also built without constraints: the same numeropartida can appear in several detalle
            // rows, for example one entry touching two accounts, and each of those rows then
            // reaches the same lines.
            Relations.Add(new DataRelation("detallepartidadetalle", detalle.Columns["numeropartida"], partidadetalle.Columns["numeropartida"], false));
        }

        public DataTable cuentas { get; private set; }

        public DataTable detalle { get; private set; }

        public DataTable partidadetalle { get; private set; }
    }
}
