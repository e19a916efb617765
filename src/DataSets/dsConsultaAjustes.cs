/*
 * Two-table DataSet: adjustment entries in detalle1 and their lines in partidadetalle1, joined by
 * numeropartida so that GetChildRows on an entry returns its lines.
 */
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// Asientos de ajuste (detalle1) con sus lineas (partidadetalle1).
    /// </summary>
    public class dsConsultaAjustes : DataSet
    {
        public dsConsultaAjustes()
        {
            DataSetName = "dsConsultaAjustes";
            detalle1 = new DataTable("detalle1");
            detalle1.Columns.Add("auditada", typeof(bool));
            // This is the parent side of the relation below; numeropartida1 takes no part in it.
            detalle1.Columns.Add("numeropartida", typeof(int));
            detalle1.Columns.Add("debe", typeof(decimal));
            detalle1.Columns.Add("haber", typeof(decimal));
            detalle1.Columns.Add("numeropartida1", typeof(int));
            detalle1.Columns.Add("fechapartida", typeof(System.DateTime));
            detalle1.Columns.Add("descripcion", typeof(string));
            Tables.Add(detalle1);

            partidadetalle1 = new DataTable("partidadetalle1");
            partidadetalle1.Columns.Add("numeropartida", typeof(int));
            partidadetalle1.Columns.Add("codigocuenta", typeof(string));
            partidadetalle1.Columns.Add("descripcion", typeof(string));
            partidadetalle1.Columns.Add("debe", typeof(decimal));
            partidadetalle1.Columns.Add("haber", typeof(decimal));
            partidadetalle1.Columns.Add("excenta", typeof(bool));
            partidadetalle1.Columns.Add("sucursal", typeof(string));
            partidadetalle1.Columns.Add("depto", typeof(short));
            Tables.Add(partidadetalle1);

            // The final false creates no constraints. Entry numbers need not be unique, lines need
            // not have a matching entry, and deleting an entry leaves its lines; the relation
            // serves only navigation.
            Relations.Add(new DataRelation("detalle1partidadetalle1", detalle1.Columns["numeropartida"], partidadetalle1.Columns["numeropartida"], false));
        }

        public DataTable detalle1 { get; private set; }

        public DataTable partidadetalle1 { get; private set; }
    }
}
