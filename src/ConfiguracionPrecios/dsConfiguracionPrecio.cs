/*
 * Holds, for each credit account, the price type and discount set at four levels of the product
 * hierarchy (family, category, class, subclass) and for single products, along with the list of
 * price types. Every level table is built by the generic NivelDataTable from a list of key
 * columns. Those keys become string columns and a composite primary key, followed by tipoprecio,
 * descuento and descripcion. Each level supplies a factory so that new rows come back as its own
 * row class, and its Find method passes the key values in key order to Rows.Find. The constructor
 * adds the price type list first and then links each level to it by tipoprecio.
 */
using System;
using System.Data;

namespace Galnelin.CuentasxCobrar.ConfiguracionPrecios
{
    /// <summary>
    /// DataSet tipado de la configuracion de precios por cuenta de credito: tipo de precio y descuento por familia,
    /// categoria, clase, subclase y producto, con la lista de tipos de precio.
    /// </summary>
    public class dsConfiguracionPrecio : DataSet
    {
        /// <summary>Fila de un nivel: tipo de precio y descuento.</summary>
        public class NivelRow : DataRow
        {
            /// <summary>
            /// Rows are produced by the level tables through their factory; code outside the
            /// assembly cannot create one with new.
            /// </summary>
            internal NivelRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Typed accessors read and write through the column name and convert the stored
            /// object, so they only work on rows whose table has tipoprecio and descuento columns,
            /// which every NivelDataTable adds.
            /// </summary>
            public int tipoprecio { get { return Convert.ToInt32(this["tipoprecio"]); } set { this["tipoprecio"] = value; } }
            public decimal descuento { get { return Convert.ToDecimal(this["descuento"]); } set { this["descuento"] = value; } }
        }
        /// <summary>
        /// The five row classes add nothing to NivelRow; they exist so that each table hands back
        /// its own row type.
        /// </summary>
        public class familiaRow : NivelRow { internal familiaRow(DataRowBuilder rb) : base(rb) { } }
        public class categoriaRow : NivelRow { internal categoriaRow(DataRowBuilder rb) : base(rb) { } }
        public class claseRow : NivelRow { internal claseRow(DataRowBuilder rb) : base(rb) { } }
        public class subclaseRow : NivelRow { internal subclaseRow(DataRowBuilder rb) : base(rb) { } }
        public class itemRow : NivelRow { internal itemRow(DataRowBuilder rb) : base(rb) { } }

        /// <summary>Tabla de un nivel, con llave primaria cuenta + codigos del nivel.</summary>
        public class NivelDataTable<TRow> : DataTable where TRow : NivelRow
        {
            /// <summary>
            /// Factory given by each subclass, because a generic class cannot call TRow's
            /// constructor with a DataRowBuilder argument; NewRowFromBuilder delegates to it.
            /// </summary>
            private readonly Func<DataRowBuilder, TRow> crear;

            internal NivelDataTable(string nombre, Func<DataRowBuilder, TRow> pCrear, params string[] llave) : base(nombre)
            {
                crear = pCrear;
                // Key columns come first, in the order passed, and are all strings; that same
                // order is the order Buscar and the Find methods expect their values in.
                foreach (string columna in llave) Columns.Add(columna, typeof(string));
                Columns.Add("tipoprecio", typeof(int));
                Columns.Add("descuento", typeof(decimal));
                Columns.Add("descripcion", typeof(string));
                // The primary key spans all key columns, so a duplicate key raises on add and
                // Rows.Find can look rows up; for example, categoria's key is cuentacredito,
                // codigofamilia, codigocategoria.
                PrimaryKey = Array.ConvertAll(llave, c => Columns[c]);
            }

            /// <summary>
            /// GetRowType and NewRowFromBuilder together make NewRow and loaded rows TRow
            /// instances, which the cast in Buscar relies on.
            /// </summary>
            protected override Type GetRowType() { return typeof(TRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return crear(builder); }
            /// <summary>
            /// Rows.Find takes the values in primary key order and returns null when nothing
            /// matches, so every Find method below may return null.
            /// </summary>
            internal TRow Buscar(params string[] llave) { return (TRow)Rows.Find(llave); }
        }

        public class familiaDataTable : NivelDataTable<familiaRow>
        {
            internal familiaDataTable() : base("familia", b => new familiaRow(b), "cuentacredito", "codigofamilia") { }
            public familiaRow FindBycuentacreditocodigofamilia(string cuenta, string familia) { return Buscar(cuenta, familia); }
        }
        public class categoriaDataTable : NivelDataTable<categoriaRow>
        {
            internal categoriaDataTable() : base("categoria", b => new categoriaRow(b), "cuentacredito", "codigofamilia", "codigocategoria") { }
            public categoriaRow FindBycuentacreditocodigofamiliacodigocategoria(string cuenta, string familia, string categoria)
            { return Buscar(cuenta, familia, categoria); }
        }
        public class claseDataTable : NivelDataTable<claseRow>
        {
            internal claseDataTable() : base("clase", b => new claseRow(b), "cuentacredito", "codigofamilia", "codigocategoria", "codigoclase") { }
            public claseRow FindBycuentacreditocodigofamiliacodigocategoriacodigoclase(string cuenta, string familia, string categoria, string clase)
            { return Buscar(cuenta, familia, categoria, clase); }
        }
        public class subclaseDataTable : NivelDataTable<subclaseRow>
        {
            internal subclaseDataTable() : base("subclase", b => new subclaseRow(b), "cuentacredito", "codigofamilia", "codigocategoria", "codigoclase", "codigosubclase") { }
            public subclaseRow FindBycuentacreditocodigofamiliacodigocategoriacodigoclasecodigosubclase(string cuenta, string familia,
                string categoria, string clase, string subclase)
            { return Buscar(cuenta, familia, categoria, clase, subclase); }
        }
        public class itemDataTable : NivelDataTable<itemRow>
        {
            /// <summary>
            /// Products are keyed by account and product code only, not by their place in the
            /// hierarchy; FindBycuentacreditocodigoproducto("C01", "P9") becomes Rows.Find(["C01",
            /// "P9"]).
            /// </summary>
            internal itemDataTable() : base("item", b => new itemRow(b), "cuentacredito", "codigoproducto") { }
            public itemRow FindBycuentacreditocodigoproducto(string cuenta, string producto) { return Buscar(cuenta, producto); }
        }

        /// <summary>
        /// Property initializers run before the constructor body, so the tables already exist when
        /// the constructor adds them to the DataSet.
        /// </summary>
        public familiaDataTable familia { get; } = new familiaDataTable();
        public categoriaDataTable categoria { get; } = new categoriaDataTable();
        public claseDataTable clase { get; } = new claseDataTable();
        public subclaseDataTable subclase { get; } = new subclaseDataTable();
        public itemDataTable item { get; } = new itemDataTable();
        public DataTable tipoprecio { get; } = new DataTable("tipoprecio");

        public dsConfiguracionPrecio()
        {
            DataSetName = "dsConfiguracionPrecio";
            tipoprecio.Columns.Add("tipoprecio", typeof(int));
            tipoprecio.Columns.Add("descripcion", typeof(string));
            // Added before the levels so it is in the DataSet as the parent of every relation
            // created below.
            Tables.Add(tipoprecio);
            foreach (DataTable nivel in new DataTable[] { familia, categoria, clase, subclase, item })
            {
                Tables.Add(nivel);
                // Relation created without constraints: a level row may name a tipoprecio that is
                // missing from the list, and the list may repeat values. The relation only serves
                // navigation, such as GetParentRow from a familia row to its price type.
                Relations.Add("FK_tipoprecio_" + nivel.TableName, tipoprecio.Columns["tipoprecio"], nivel.Columns["tipoprecio"], false);
            }
        }
    }
}
