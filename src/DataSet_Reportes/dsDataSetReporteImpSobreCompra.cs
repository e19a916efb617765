/*
 * Defines four purchase tables for a tax export. The classic detail has a document number and an
 * authorization key. Three tables follow a newer layout: the first carries resolution data, the
 * second has rtn but no resolution, and the third has no rtn. Tabla creates each table with its
 * leading text columns and adds it to the DataSet, the constructor appends the dated and specific
 * columns, and Montos closes the three newer tables with the same five amount columns.
 */
using System;
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSet_Reportes
{
    /// <summary>
    /// Compras para la exportación al DET: el detalle clásico (imp_sobre_compra) y el nuevo formato por
    /// tipo de proveedor (imp_sobre_compra_new_1 con régimen, _new_2 nacionales sin régimen,
    /// _new_3 internacionales).
    /// </summary>
    public class dsDataSetReporteImpSobreCompra : DataSet
    {
        public dsDataSetReporteImpSobreCompra()
        {
            DataSetName = "dsDataSetReporteImpSobreCompra";
            // After its five text columns, the classic table ends with fechacompra, valorcompra,
            // valorisv and cai, in that order.
            imp_sobre_compra = Tabla("imp_sobre_compra", "tipodocumento", "rtn", "nombreproveedor", "numerodocumento", "claveautorizacion");
            imp_sobre_compra.Columns.Add("fechacompra", typeof(DateTime));
            imp_sobre_compra.Columns.Add("valorcompra", typeof(decimal));
            imp_sobre_compra.Columns.Add("valorisv", typeof(decimal));
            imp_sobre_compra.Columns.Add("cai", typeof(string));

            imp_sobre_compra_new_1 = Tabla("imp_sobre_compra_new_1", "rtn", "nombreproveedor");
            imp_sobre_compra_new_1.Columns.Add("fechacompra", typeof(DateTime));
            // The document data of the first new table is all string, establecimiento and
            // punto_emision included.
            foreach (string c in new[] { "cai", "establecimiento", "punto_emision", "tipodocumento", "correlativo_2", "oce", "num_resolucion" })
                imp_sobre_compra_new_1.Columns.Add(c, typeof(string));
            // The resolution date sits after the text columns and before the amounts that Montos
            // appends.
            imp_sobre_compra_new_1.Columns.Add("fecha_resolucion", typeof(DateTime));
            Montos(imp_sobre_compra_new_1);

            imp_sobre_compra_new_2 = Tabla("imp_sobre_compra_new_2", "rtn", "nombreproveedor");
            imp_sobre_compra_new_2.Columns.Add("fechacompra", typeof(DateTime));
            imp_sobre_compra_new_2.Columns.Add("tipodocumento", typeof(string));
            imp_sobre_compra_new_2.Columns.Add("numerodocumento", typeof(string));
            Montos(imp_sobre_compra_new_2);

            // The third table starts with the supplier name alone, with no rtn column.
            imp_sobre_compra_new_3 = Tabla("imp_sobre_compra_new_3", "nombreproveedor");
            imp_sobre_compra_new_3.Columns.Add("fechacompra", typeof(DateTime));
            imp_sobre_compra_new_3.Columns.Add("tipodocumento", typeof(string));
            imp_sobre_compra_new_3.Columns.Add("numerodocumento", typeof(string));
            Montos(imp_sobre_compra_new_3);
        }

        /// <summary>
        /// Registers the table in this DataSet's Tables before returning it; a second table with
        /// the same name would make Tables.Add throw.
        /// </summary>
        private DataTable Tabla(string nombre, params string[] columnasTexto)
        {
            DataTable t = new DataTable(nombre);
            foreach (string c in columnasTexto) t.Columns.Add(c, typeof(string));
            Tables.Add(t);
            return t;
        }

        /// <summary>
        /// Every table it receives ends with total_excento, sub_15, sub_18, isv_15 and isv_18 in
        /// that order, all decimal.
        /// </summary>
        private static void Montos(DataTable t)
        {
            foreach (string c in new[] { "total_excento", "sub_15", "sub_18", "isv_15", "isv_18" })
                t.Columns.Add(c, typeof(decimal));
        }

        /// <summary>
        /// Only the constructor assigns these, so each property points at the table registered
        /// under the same name.
        /// </summary>
        public DataTable imp_sobre_compra { get; private set; }

        public DataTable imp_sobre_compra_new_1 { get; private set; }

        public DataTable imp_sobre_compra_new_2 { get; private set; }

        public DataTable imp_sobre_compra_new_3 { get; private set; }
    }
}
