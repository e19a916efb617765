/*
 * Builds in code a DataSet of six tables for the reimbursement screens: three typed tables whose
 * rows expose typed properties, plus three plain tables for deduction types, earlier reimbursement
 * lines and document types. The typed tables override row creation so that NewRow hands back their
 * own row class. Every typed getter goes through Valor, so an empty cell reads as the type's
 * default, and string and object setters go through Asignar, so null is stored as DBNull. No
 * relations or constraints join the tables; matching rows across them, such as tipo_deduccion
 * against tipodeduccion, is left to the callers.
 */
using System;
using System.Data;

namespace Galnelin.Core.CuentasxCobrar.ReembolsoModulo
{
    /// <summary>
    /// DataSet tipado escrito a mano: filas detras de las rejillas del reembolso (compras, detalle del
    /// cheque, deducciones) y sus listas (tipos de deduccion, tipos de documento). Las columnas
    /// "object" guardan el objeto de la compra, su minipartida y el formulario que la capturo.
    /// </summary>
    public class dsDatosReembolso : DataSet
    {
        /// <summary>
        /// Each table is created once in the constructor and exposed through a read-only property,
        /// so callers always get the same instance that sits in Tables.
        /// </summary>
        private DetalleReembolsoDataTable tableDetalleReembolso;
        private DetalleReembolsoChequeDataTable tableDetalleReembolsoCheque;
        private DetalleDeduccionesDataTable tableDetalleDeducciones;
        private DataTable tableTipoDeducciones;
        private DataTable tableDetalleReembolsoAnterior;
        private DataTable tableTiposDocumentos;

        /// <summary>
        /// DataSetName is set first. The order of Tables follows the Add calls at the end, so any
        /// index-based access depends on that order.
        /// </summary>
        public dsDatosReembolso()
        {
            DataSetName = "dsDatosReembolso";
            tableDetalleReembolso = new DetalleReembolsoDataTable();
            tableDetalleReembolsoCheque = new DetalleReembolsoChequeDataTable();
            tableDetalleDeducciones = new DetalleDeduccionesDataTable();

            // Lookup list for deduction types; tipodeduccion is an int, the same type as
            // DetalleDeducciones.tipo_deduccion.
            tableTipoDeducciones = new DataTable("tipo_deducciones");
            tableTipoDeducciones.Columns.Add("tipodeduccion", typeof(int));
            tableTipoDeducciones.Columns.Add("descripcion", typeof(string));

            // Plain table with no typed row class, so callers read its cells by column name.
            tableDetalleReembolsoAnterior = new DataTable("DetalleReembolso_Anterior");
            tableDetalleReembolsoAnterior.Columns.Add("detalleid", typeof(int));
            tableDetalleReembolsoAnterior.Columns.Add("codigoproveedor", typeof(string));
            tableDetalleReembolsoAnterior.Columns.Add("nombreproveedor", typeof(string));
            tableDetalleReembolsoAnterior.Columns.Add("numerodocumento", typeof(string));
            tableDetalleReembolsoAnterior.Columns.Add("fecha", typeof(DateTime));
            tableDetalleReembolsoAnterior.Columns.Add("tipodocumento", typeof(string));
            tableDetalleReembolsoAnterior.Columns.Add("montototalcompra", typeof(decimal));
            tableDetalleReembolsoAnterior.Columns.Add("montototalisv", typeof(decimal));
            // Expression column computed by the DataTable and read-only. ISNULL makes an empty
            // side count as zero: montototalcompra 200 with montototalisv empty gives 200, and 200
            // with 30 gives 230.
            tableDetalleReembolsoAnterior.Columns.Add("montograntotal", typeof(decimal), "ISNULL(montototalcompra,0) + ISNULL(montototalisv,0)");

            tableTiposDocumentos = new DataTable("tiposdocumentos");
            // Single-column list of document-type codes, stored as strings like the tipodocumento
            // columns of the detail tables.
            tableTiposDocumentos.Columns.Add("tipodocumento", typeof(string));

            // Adding to Tables needs distinct table names, and each name given above is also the
            // key for Tables[name] lookups.
            Tables.Add(tableDetalleReembolso);
            Tables.Add(tableDetalleReembolsoCheque);
            Tables.Add(tableDetalleDeducciones);
            Tables.Add(tableTipoDeducciones);
            Tables.Add(tableDetalleReembolsoAnterior);
            Tables.Add(tableTiposDocumentos);
        }

        public DetalleReembolsoDataTable DetalleReembolso { get { return tableDetalleReembolso; } }
        public DetalleReembolsoChequeDataTable DetalleReembolsoCheque { get { return tableDetalleReembolsoCheque; } }
        public DetalleDeduccionesDataTable DetalleDeducciones { get { return tableDetalleDeducciones; } }
        public DataTable tipo_deducciones { get { return tableTipoDeducciones; } }
        public DataTable DetalleReembolso_Anterior { get { return tableDetalleReembolsoAnterior; } }
        public DataTable tiposdocumentos { get { return tableTiposDocumentos; } }

        /// <summary>Valor de la celda, o el valor por omision del tipo si esta vacia.</summary>
        internal static T Valor<T>(DataRow row, string columna)
        {
            // (T)v is an unboxing cast, so T must be exactly the column's stored type:
            // Valor<decimal> on a decimal column works, but Valor<int> on it would throw. Empty
            // cells give null for string, 0 for numbers and DateTime.MinValue for fecha.
            object v = row[columna];
            return (v == null || v == DBNull.Value) ? default(T) : (T)v;
        }

        internal static void Asignar(DataRow row, string columna, object valor)
        {
            // Storing DBNull.Value for null keeps the cell empty, which Valor later reads back as
            // the default.
            row[columna] = valor ?? DBNull.Value;
        }

        /// <summary>
        /// Column order here fixes the table's column order. sub_18, isv_18 and total_ are stored
        /// values, with no expression linking them to montosubtotal or montoisv.
        /// </summary>
        public class DetalleReembolsoDataTable : DataTable
        {
            public DetalleReembolsoDataTable() : base("DetalleReembolso")
            {
                Columns.Add("numerodocumento", typeof(string));
                Columns.Add("nombreproveedor", typeof(string));
                Columns.Add("tipodocumento", typeof(string));
                Columns.Add("fecha", typeof(DateTime));
                Columns.Add("sub_exento", typeof(decimal));
                Columns.Add("montosubtotal", typeof(decimal));
                Columns.Add("montoisv", typeof(decimal));
                Columns.Add("sub_18", typeof(decimal));
                Columns.Add("isv_18", typeof(decimal));
                Columns.Add("total_", typeof(decimal));
                Columns.Add("isr", typeof(decimal));
                Columns.Add("tasa", typeof(decimal));
                Columns.Add("dias_credito", typeof(int));
                Columns.Add("tipo_compra", typeof(string));
                Columns.Add("numero_oc", typeof(string));
                Columns.Add("codigo_proveedor", typeof(string));
                // comprobanteid is a decimal column, so its getter must use Valor<decimal> and any
                // value assigned to it is stored as decimal.
                Columns.Add("comprobanteid", typeof(decimal));
                Columns.Add("object_auxiliar_r", typeof(object));
                Columns.Add("mini_partida", typeof(object));
                Columns.Add("formularioisv", typeof(object));
            }
            /// <summary>
            /// These overrides make NewRow build a DetalleReembolsoRow, and the cast in
            /// NewDetalleReembolsoRow depends on that; the new row stays detached until it is added
            /// to Rows.
            /// </summary>
            protected override Type GetRowType() { return typeof(DetalleReembolsoRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DetalleReembolsoRow(builder); }
            public DetalleReembolsoRow NewDetalleReembolsoRow() { return (DetalleReembolsoRow)NewRow(); }
        }

        public class DetalleReembolsoRow : DataRow
        {
            /// <summary>
            /// Rows are created only by the table through a DataRowBuilder, and the internal
            /// constructor keeps other assemblies from building one directly.
            /// </summary>
            internal DetalleReembolsoRow(DataRowBuilder rb) : base(rb) { }
            public string numerodocumento { get { return Valor<string>(this, "numerodocumento"); } set { Asignar(this, "numerodocumento", value); } }
            public string nombreproveedor { get { return Valor<string>(this, "nombreproveedor"); } set { Asignar(this, "nombreproveedor", value); } }
            public string tipodocumento { get { return Valor<string>(this, "tipodocumento"); } set { Asignar(this, "tipodocumento", value); } }
            /// <summary>
            /// Value-type setters write straight into the cell because the value can never be null;
            /// an unset fecha still reads as DateTime.MinValue.
            /// </summary>
            public DateTime fecha { get { return Valor<DateTime>(this, "fecha"); } set { this["fecha"] = value; } }
            public decimal sub_exento { get { return Valor<decimal>(this, "sub_exento"); } set { this["sub_exento"] = value; } }
            public decimal montosubtotal { get { return Valor<decimal>(this, "montosubtotal"); } set { this["montosubtotal"] = value; } }
            public decimal montoisv { get { return Valor<decimal>(this, "montoisv"); } set { this["montoisv"] = value; } }
            public decimal sub_18 { get { return Valor<decimal>(this, "sub_18"); } set { this["sub_18"] = value; } }
            public decimal isv_18 { get { return Valor<decimal>(this, "isv_18"); } set { this["isv_18"] = value; } }
            public decimal total_ { get { return Valor<decimal>(this, "total_"); } set { this["total_"] = value; } }
            public decimal isr { get { return Valor<decimal>(this, "isr"); } set { this["isr"] = value; } }
            public decimal tasa { get { return Valor<decimal>(this, "tasa"); } set { this["tasa"] = value; } }
            public int dias_credito { get { return Valor<int>(this, "dias_credito"); } set { this["dias_credito"] = value; } }
            public string tipo_compra { get { return Valor<string>(this, "tipo_compra"); } set { Asignar(this, "tipo_compra", value); } }
            public string numero_oc { get { return Valor<string>(this, "numero_oc"); } set { Asignar(this, "numero_oc", value); } }
            public string codigo_proveedor { get { return Valor<string>(this, "codigo_proveedor"); } set { Asignar(this, "codigo_proveedor", value); } }
            public decimal comprobanteid { get { return Valor<decimal>(this, "comprobanteid"); } set { this["comprobanteid"] = value; } }
            /// <summary>
            /// Object columns return the raw cell, so an empty cell comes back as DBNull.Value
            /// rather than null and callers must test for that.
            /// </summary>
            public object object_auxiliar_r { get { return this["object_auxiliar_r"]; } set { Asignar(this, "object_auxiliar_r", value); } }
            public object mini_partida { get { return this["mini_partida"]; } set { Asignar(this, "mini_partida", value); } }
            public object formularioisv { get { return this["formularioisv"]; } set { Asignar(this, "formularioisv", value); } }
        }

        public class DetalleReembolsoChequeDataTable : DataTable
        {
            public DetalleReembolsoChequeDataTable() : base("DetalleReembolsoCheque")
            {
                // detalleid is an int here, matching the int detalleid of
                // DetalleReembolso_Anterior.
                Columns.Add("detalleid", typeof(int));
                Columns.Add("nombreproveedor", typeof(string));
                Columns.Add("numerodocumento", typeof(string));
                Columns.Add("fecha", typeof(DateTime));
                Columns.Add("tipodocumento", typeof(string));
                Columns.Add("montosubtotal", typeof(decimal));
                Columns.Add("montoisv", typeof(decimal));
                Columns.Add("comprobanteid", typeof(decimal));
                Columns.Add("formularioisv", typeof(object));
                // The grand total is computed from montosubtotal plus montoisv with empty values
                // taken as zero; for example, 100 and 15 give 115. It cannot be assigned, and the
                // row class has no property for it.
                Columns.Add("montograntotal", typeof(decimal), "ISNULL(montosubtotal,0) + ISNULL(montoisv,0)");
                // New rows start with cxp at 0, so the cxp getter returns 0 on a fresh row even
                // before it is set.
                Columns.Add("cxp", typeof(decimal)).DefaultValue = 0m;
            }
            protected override Type GetRowType() { return typeof(DetalleReembolsoChequeRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DetalleReembolsoChequeRow(builder); }
            public DetalleReembolsoChequeRow NewDetalleReembolsoChequeRow() { return (DetalleReembolsoChequeRow)NewRow(); }
        }

        /// <summary>
        /// Typed view of a cheque detail row; montograntotal is read by column name, since this
        /// class exposes no property for it.
        /// </summary>
        public class DetalleReembolsoChequeRow : DataRow
        {
            internal DetalleReembolsoChequeRow(DataRowBuilder rb) : base(rb) { }
            public int detalleid { get { return Valor<int>(this, "detalleid"); } set { this["detalleid"] = value; } }
            public string nombreproveedor { get { return Valor<string>(this, "nombreproveedor"); } set { Asignar(this, "nombreproveedor", value); } }
            public string numerodocumento { get { return Valor<string>(this, "numerodocumento"); } set { Asignar(this, "numerodocumento", value); } }
            public DateTime fecha { get { return Valor<DateTime>(this, "fecha"); } set { this["fecha"] = value; } }
            public string tipodocumento { get { return Valor<string>(this, "tipodocumento"); } set { Asignar(this, "tipodocumento", value); } }
            public decimal montosubtotal { get { return Valor<decimal>(this, "montosubtotal"); } set { this["montosubtotal"] = value; } }
            public decimal montoisv { get { return Valor<decimal>(this, "montoisv"); } set { this["montoisv"] = value; } }
            public decimal comprobanteid { get { return Valor<decimal>(this, "comprobanteid"); } set { this["comprobanteid"] = value; } }
            public object formularioisv { get { return this["formularioisv"]; } set { Asignar(this, "formularioisv", value); } }
            public decimal cxp { get { return Valor<decimal>(this, "cxp"); } set { this["cxp"] = value; } }
        }

        /// <summary>
        /// Deduction lines per employee; formulariodeducciones holds whatever object the caller
        /// stores there.
        /// </summary>
        public class DetalleDeduccionesDataTable : DataTable
        {
            public DetalleDeduccionesDataTable() : base("DetalleDeducciones")
            {
                Columns.Add("detalleid", typeof(int));
                Columns.Add("codigoempleado", typeof(string));
                Columns.Add("nombreempleado", typeof(string));
                Columns.Add("monto_total_deduccion", typeof(decimal));
                Columns.Add("monto_x_periodo", typeof(decimal));
                // tipo_deduccion is an int column, so Valor<int> unboxes it, and an unset value
                // reads as 0.
                Columns.Add("tipo_deduccion", typeof(int));
                Columns.Add("formulariodeducciones", typeof(object));
            }
            protected override Type GetRowType() { return typeof(DetalleDeduccionesRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DetalleDeduccionesRow(builder); }
            public DetalleDeduccionesRow NewDetalleDeduccionesRow() { return (DetalleDeduccionesRow)NewRow(); }
        }

        /// <summary>
        /// Follows the same pattern as the other typed rows: getters map empty cells to defaults,
        /// and string or object setters map null to DBNull.
        /// </summary>
        public class DetalleDeduccionesRow : DataRow
        {
            internal DetalleDeduccionesRow(DataRowBuilder rb) : base(rb) { }
            public int detalleid { get { return Valor<int>(this, "detalleid"); } set { this["detalleid"] = value; } }
            public string codigoempleado { get { return Valor<string>(this, "codigoempleado"); } set { Asignar(this, "codigoempleado", value); } }
            public string nombreempleado { get { return Valor<string>(this, "nombreempleado"); } set { Asignar(this, "nombreempleado", value); } }
            public decimal monto_total_deduccion { get { return Valor<decimal>(this, "monto_total_deduccion"); } set { this["monto_total_deduccion"] = value; } }
            public decimal monto_x_periodo { get { return Valor<decimal>(this, "monto_x_periodo"); } set { this["monto_x_periodo"] = value; } }
            public int tipo_deduccion { get { return Valor<int>(this, "tipo_deduccion"); } set { this["tipo_deduccion"] = value; } }
            /// <summary>
            /// Returns DBNull.Value, not null, when no form object has been stored.
            /// </summary>
            public object formulariodeducciones { get { return this["formulariodeducciones"]; } set { Asignar(this, "formulariodeducciones", value); } }
        }
    }
}
