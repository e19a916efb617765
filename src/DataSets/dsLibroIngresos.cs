/*
 * Builds an untyped DataSet in code with two tables: libroingresos holds the heading and column
 * totals of each entry, and partida holds its account lines. The two are linked through
 * numeropartida. The constructor creates every column before adding each table, so both tables are
 * fully shaped as soon as the object exists. Callers fill them and move from an entry to its lines
 * through the relation.
 */
using System;
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// Libro de ingresos: una fila por partida (libroingresos) y sus líneas (partida), relacionadas
    /// por numeropartida (libroingresospartida).
    /// </summary>
    public class dsLibroIngresos : DataSet
    {
        public dsLibroIngresos()
        {
            DataSetName = "dsLibroIngresos";
            libroingresos = new DataTable("libroingresos");
            libroingresos.Columns.Add("numeropartida", typeof(int));
            libroingresos.Columns.Add("fechapartida", typeof(DateTime));
            libroingresos.Columns.Add("descripcion", typeof(string));
            libroingresos.Columns.Add("sucursal", typeof(string));
            // All seventeen amount columns share the decimal type, so they are added in a loop,
            // and their order here becomes their column order in the table.
            foreach (string columna in new[] { "cajadebe", "cajahaber", "bancodebe", "ventas_contado_excentas", "ventas_contado_gravadas",
                "isv_contado", "ventas_contado", "cxcdebe", "cxchaber", "ventas_credito_excenta", "ventas_credito_gravadas", "isv_credito",
                "ventas_credito", "isv_retenido_tc", "isv_retenido_estado", "variosdebe", "varioshaber" })
            {
                libroingresos.Columns.Add(columna, typeof(decimal));
            }
            libroingresos.Columns.Add("partidaauditada", typeof(bool));
            libroingresos.Columns.Add("grupo", typeof(int));
            libroingresos.Columns.Add("descuento_sobre_ventas", typeof(decimal));
            libroingresos.Columns.Add("devolucion_contado_con_perdida_isv", typeof(decimal));
            libroingresos.Columns.Add("devolucion_credito_con_perdida_isv", typeof(decimal));
            Tables.Add(libroingresos);

            partida = new DataTable("partida");
            partida.Columns.Add("codigocuenta", typeof(string));
            partida.Columns.Add("descripcion", typeof(string));
            partida.Columns.Add("sucursal", typeof(string));
            partida.Columns.Add("depto", typeof(int));
            partida.Columns.Add("excenta", typeof(bool));
            partida.Columns.Add("debe", typeof(decimal));
            partida.Columns.Add("haber", typeof(decimal));
            partida.Columns.Add("numeropartida", typeof(int));
            Tables.Add(partida);

            // The final false creates no constraints. numeropartida need not be unique in
            // libroingresos, and partida rows may point to an entry that is not loaded, yet
            // GetChildRows still finds lines by matching value.
            Relations.Add(new DataRelation("libroingresospartida", libroingresos.Columns["numeropartida"], partida.Columns["numeropartida"], false));
        }

        public DataTable libroingresos { get; private set; }

        public DataTable partida { get; private set; }
    }
}
