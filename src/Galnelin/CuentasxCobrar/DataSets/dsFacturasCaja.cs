/*
 * Defines in code a DataSet of six tables joined in three parent-child pairs. All relations are
 * created without constraints, so either side can be filled first and child rows without a parent
 * are allowed. Only the detalle table has a typed row class. It overrides its row type so every
 * row it creates is a detalleRow, and it can be enumerated as detalleRow values. The typed getters
 * go through Valor, which turns DBNull into the type's default, and the image setters store DBNull
 * for null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// DataSet tipado escrito a mano: documentos de caja por tipo (tipos -> detalle), bancos con sus
    /// cuentas (banco -> cuentasbancarias) y documentos de la partida de ventas
    /// (tiposdocumentos -> detalletiposdocumentos).
    /// </summary>
    public class dsFacturasCaja : DataSet
    {
        private tiposDataTable tableTipos;
        private detalleDataTable tableDetalle;
        private bancoDataTable tableBanco;
        private cuentasbancariasDataTable tableCuentasBancarias;
        private tiposdocumentosDataTable tableTiposDocumentos;
        private detalletiposdocumentosDataTable tableDetalleTiposDocumentos;

        public dsFacturasCaja()
        {
            DataSetName = "dsFacturasCaja";
            tableTipos = new tiposDataTable();
            tableDetalle = new detalleDataTable();
            tableBanco = new bancoDataTable();
            tableCuentasBancarias = new cuentasbancariasDataTable();
            tableTiposDocumentos = new tiposdocumentosDataTable();
            tableDetalleTiposDocumentos = new detalletiposdocumentosDataTable();
            Tables.Add(tableTipos);
            Tables.Add(tableDetalle);
            Tables.Add(tableBanco);
            Tables.Add(tableCuentasBancarias);
            Tables.Add(tableTiposDocumentos);
            Tables.Add(tableDetalleTiposDocumentos);
            // All three relations pass false. No unique key is placed on the parent columns, so
            // duplicate parent values and orphan child rows are both accepted.
            Relations.Add(new DataRelation("tiposdetalle", tableTipos.Columns["tipo"], tableDetalle.Columns["tipo"], false));
            Relations.Add(new DataRelation("bancocuentasbancarias", tableBanco.Columns["codigobanco"], tableCuentasBancarias.Columns["codigobanco"], false));
            Relations.Add(new DataRelation("tiposdocumentosdetalletiposdocumentos", tableTiposDocumentos.Columns["tipodocumento"], tableDetalleTiposDocumentos.Columns["tipodocumento"], false));
        }

        public tiposDataTable tipos { get { return tableTipos; } }
        public detalleDataTable detalle { get { return tableDetalle; } }
        public bancoDataTable banco { get { return tableBanco; } }
        public cuentasbancariasDataTable cuentasbancarias { get { return tableCuentasBancarias; } }
        public tiposdocumentosDataTable tiposdocumentos { get { return tableTiposDocumentos; } }
        public detalletiposdocumentosDataTable detalletiposdocumentos { get { return tableDetalleTiposDocumentos; } }

        /// <summary>Valor de la celda, o el valor por omision del tipo si esta vacia.</summary>
        internal static T Valor<T>(DataRow row, string columna)
        {
            // The cell is read by column name, so a misspelled name throws ArgumentException
            // instead of returning a default.
            object v = row[columna];
            // For example, an empty id_forma_pago cell gives 0 and an empty forma_pago cell gives
            // null. A non-empty value is cast directly, so T must match the column type exactly: a
            // boxed int cannot be read as long.
            return (v == null || v == DBNull.Value) ? default(T) : (T)v;
        }

        public class tiposDataTable : DataTable
        {
            public tiposDataTable() : base("tipos")
            {
                Columns.Add("tipo", typeof(int));
                Columns.Add("descripcion", typeof(string));
            }
        }

        public class detalleDataTable : DataTable, IEnumerable<detalleRow>
        {
            public detalleDataTable() : base("detalle")
            {
                Columns.Add("numerofactura", typeof(string));
                Columns.Add("tipo", typeof(int));
                Columns.Add("valor_1", typeof(decimal));
                Columns.Add("valor_2", typeof(DateTime));
                Columns.Add("cliente", typeof(string));
                Columns.Add("listaparaanular", typeof(bool));
                Columns.Add("es_ccp", typeof(bool));
                Columns.Add("id_forma_entrega", typeof(int));
                Columns.Add("id_forma_pago", typeof(int));
                Columns.Add("forma_entrega", typeof(Image));
                Columns.Add("forma_pago", typeof(Image));
                Columns.Add("permite_cobrar_pago", typeof(bool));
                Columns.Add("concatenacion", typeof(string));
            }
            /// <summary>
            /// DataTable calls these two overrides whenever it creates a row. That is why NewRow,
            /// Rows.Add with values, and loading all produce detalleRow instances.
            /// </summary>
            protected override Type GetRowType() { return typeof(detalleRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new detalleRow(builder); }
            /// <summary>
            /// The cast holds because every row of this table is created through NewRowFromBuilder.
            /// </summary>
            public IEnumerator<detalleRow> GetEnumerator() { foreach (DataRow r in Rows) yield return (detalleRow)r; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        public class detalleRow : DataRow
        {
            /// <summary>
            /// Internal, so only code in this assembly, in practice the table, builds these rows.
            /// </summary>
            internal detalleRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// A cell that is unset or DBNull reads as 0.
            /// </summary>
            public int id_forma_entrega { get { return Valor<int>(this, "id_forma_entrega"); } set { this["id_forma_entrega"] = value; } }
            public int id_forma_pago { get { return Valor<int>(this, "id_forma_pago"); } set { this["id_forma_pago"] = value; } }
            /// <summary>
            /// The cast to object lets ?? substitute DBNull.Value. Assigning null therefore stores
            /// DBNull, which Valor reads back as null.
            /// </summary>
            public Image forma_entrega { get { return Valor<Image>(this, "forma_entrega"); } set { this["forma_entrega"] = (object)value ?? DBNull.Value; } }
            public Image forma_pago { get { return Valor<Image>(this, "forma_pago"); } set { this["forma_pago"] = (object)value ?? DBNull.Value; } }
        }

        public class bancoDataTable : DataTable
        {
            public bancoDataTable() : base("banco")
            {
                Columns.Add("codigobanco", typeof(int));
                Columns.Add("bancodescripcion", typeof(string));
            }
        }

        public class cuentasbancariasDataTable : DataTable
        {
            public cuentasbancariasDataTable() : base("cuentasbancarias")
            {
                Columns.Add("numerocuenta", typeof(string));
                Columns.Add("codigobanco", typeof(int));
                Columns.Add("nombrebanco", typeof(string));
                Columns.Add("codigotipocuenta", typeof(int));
                Columns.Add("tipocuenta", typeof(string));
                Columns.Add("valor1", typeof(string));
                Columns.Add("valor2", typeof(string));
            }
        }

        public class tiposdocumentosDataTable : DataTable
        {
            public tiposdocumentosDataTable() : base("tiposdocumentos")
            {
                Columns.Add("tipodocumento", typeof(int));
                Columns.Add("descripcion", typeof(string));
            }
        }

        public class detalletiposdocumentosDataTable : DataTable
        {
            public detalletiposdocumentosDataTable() : base("detalletiposdocumentos")
            {
                Columns.Add("tipodocumento", typeof(int));
                Columns.Add("numerodocumento", typeof(string));
                Columns.Add("monto", typeof(decimal));
                Columns.Add("contabilizar", typeof(bool));
            }
        }
    }
}
