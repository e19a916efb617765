/*
 * Defines in code the DataSet used for reconciliation: a table of groups and a table of documents,
 * with each document pointing to its group through tipo. The relation is created without
 * constraints. Documents may therefore reference a group that is not loaded, and
 * tipodocumento.tipo is not required to be unique. The relation serves only to navigate from a
 * group to its documents.
 */
using System;
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// DataSet tipado escrito a mano: los cuatro grupos de la conciliacion (tipodocumento, primera tabla: el grid
    /// no tiene DataMember) y los documentos de cada grupo (detalledocumento, columnas en el orden en que
    /// frmVisualizarDocumentoParaConciliar las copia por posicion).
    /// </summary>
    public class dsDocumentoConciliar : DataSet
    {
        private tipodocumentoDataTable tableTipoDocumento;
        private detalledocumentoDataTable tableDetalleDocumento;

        public dsDocumentoConciliar()
        {
            DataSetName = "dsDocumentoConciliar";
            tableTipoDocumento = new tipodocumentoDataTable();
            tableDetalleDocumento = new detalledocumentoDataTable();
            Tables.Add(tableTipoDocumento);
            Tables.Add(tableDetalleDocumento);
            // Passing false skips the unique and foreign key constraints, so either table can be
            // filled first without errors.
            Relations.Add(new DataRelation("tipodocumentodetalledocumento", tableTipoDocumento.Columns["tipo"], tableDetalleDocumento.Columns["tipo"], false));
        }

        public tipodocumentoDataTable tipodocumento { get { return tableTipoDocumento; } }
        public detalledocumentoDataTable detalledocumento { get { return tableDetalleDocumento; } }

        public class tipodocumentoDataTable : DataTable
        {
            public tipodocumentoDataTable() : base("tipodocumento")
            {
                Columns.Add("tipo", typeof(int));
                Columns.Add("descripcion", typeof(string));
            }
        }

        public class detalledocumentoDataTable : DataTable
        {
            /// <summary>
            /// Rows are copied by position, so adding or reordering a column shifts every position
            /// after the change.
            /// </summary>
            public detalledocumentoDataTable() : base("detalledocumento")
            {
                Columns.Add("tipo", typeof(int));
                Columns.Add("numerocuenta", typeof(string));
                Columns.Add("codigobanco", typeof(int));
                Columns.Add("numerodocumento", typeof(string));
                Columns.Add("monto", typeof(decimal));
                Columns.Add("debe_haber", typeof(int));
                Columns.Add("fecha", typeof(DateTime));
                Columns.Add("numerotransaccion", typeof(int));
                Columns.Add("descripcion", typeof(string));
                // This column is separate from tipo, the grouping key that the relation uses.
                Columns.Add("tipodocumento", typeof(int));
                Columns.Add("credito", typeof(decimal));
                Columns.Add("debito", typeof(decimal));
                Columns.Add("procesadocontablemente", typeof(bool));
                Columns.Add("fechaprocesadocontablemente", typeof(DateTime));
                Columns.Add("conciliar", typeof(bool));
                Columns.Add("conciliado", typeof(bool));
            }
        }
    }
}
