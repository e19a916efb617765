/*
 * Builds an in-memory DataSet in code with two tables, deductions and their concepts, linked by a
 * relation on their index columns. The relation also adds constraints. Every concept must carry
 * the index of an existing deduction, and changing or deleting a deduction cascades to its
 * concepts.
 */
using System;
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// Deducciones de empleados ingresadas en frmPosteoDeduccion antes de aceptarlas: una fila por deduccion y, cuando
    /// se deduce de salarios adicionales, sus conceptos como filas hijas unidas por "index".
    /// </summary>
    public class dsDeducciones : DataSet
    {
        public deduccionesDataTable deducciones { get; }
        public conceptosDataTable conceptos { get; }

        public dsDeducciones()
        {
            DataSetName = "dsDeducciones";
            deducciones = new deduccionesDataTable();
            conceptos = new conceptosDataTable();
            Tables.Add(deducciones);
            Tables.Add(conceptos);
            // Must run after both tables are in Tables, because a relation can only link tables of
            // the same DataSet.
            Relations.Add("FK_deducciones_conceptos", deducciones.Columns["index"], conceptos.Columns["index"]);
        }

        public class deduccionesDataTable : DataTable
        {
            public deduccionesDataTable() : base("deducciones")
            {
                Columns.Add("codigoempleado", typeof(string));
                Columns.Add("nombreempleado", typeof(string));
                Columns.Add("montototal", typeof(decimal));
                Columns.Add("montoxperiodo", typeof(decimal));
                Columns.Add("fechaotorgado", typeof(DateTime));
                Columns.Add("primerpago", typeof(DateTime));
                Columns.Add("deducirpor", typeof(int));
                Columns.Add("motivodeduccion", typeof(int));
                Columns.Add("sucursal", typeof(string));
                Columns.Add("index", typeof(int));
                // This key makes index unique and non-null, so adding two deductions with the same
                // index throws.
                PrimaryKey = new[] { Columns["index"] };
            }
        }

        public class conceptosDataTable : DataTable
        {
            public conceptosDataTable() : base("conceptos")
            {
                Columns.Add("codigoempleado", typeof(string));
                Columns.Add("montototal", typeof(decimal));
                Columns.Add("montoxperiodo", typeof(decimal));
                Columns.Add("motivodeduccion", typeof(int));
                Columns.Add("concepto", typeof(string));
                // Here index is not a key, so several concepts may share the index of one
                // deduction.
                Columns.Add("index", typeof(int));
            }
        }
    }
}
