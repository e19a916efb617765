/*
 * Loads every credit account and its contacts once into two private source tables, then filters
 * them by the words typed in the search box and copies the matches into a DataSet bound to the
 * grid, where a relation nests each account's contacts under it. Both constructors get a
 * connection, build the grid and source schemas, add the relation and load the branch record.
 * CrearDataSet has to run before CrearRelacion, because the relation looks up the tables in the
 * grid's DataSet. F2 opens a document-recovery dialog, and the account it returns is written into
 * the search box, which reruns the filter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Galnelin.Core;
using Galnelin.Bodega;

namespace Galnelin.CuentasXCobrar
{
    public partial class frmConsultaClientesCredito : Form
    {
        #region Variables privadas

        /// <summary>
        /// True only when the constructor took the connection from the pool. Dispose then hands it
        /// back to the pool, while a connection passed in by the caller is left open for the
        /// caller.
        /// </summary>
        private bool usandoPool;
        private ConnectionPool cpPool;

        /// <summary>
        /// Full copies filled once by RecuperarDatos. The grid's tables hold only the filtered
        /// subset and are rebuilt from these on every search change.
        /// </summary>
        private DataTable dtCuentas, dtContactos;

        PgSqlConnection pscConnection;
        Sucursal sSucursal;

        #endregion

        #region Constructores / Finalizador

        /// <summary>
        /// Takes a connection from the pool instance for this connection string, and Dispose later
        /// returns it.
        /// </summary>
        public frmConsultaClientesCredito(string psConnectionString, string psSucursal)
        {
            InitializeComponent();

            cpPool = ConnectionPool.InstanceOf(psConnectionString);
            pscConnection = cpPool.Open();
            usandoPool = true;

            // The order matters: CrearRelacion reads the tables that CrearDataSet puts into the
            // grid's DataSet.
            this.CrearDataSet();
            this.CrearRelacion();

            // The branch record is loaded here so that its NumSucursal can be passed to the
            // recovery dialog.
            sSucursal = new Sucursal(pscConnection);
            sSucursal.RecuperarRegistro(psSucursal);
        }

        /// <summary>
        /// Uses the caller's connection, and usandoPool false keeps Dispose from closing it.
        /// </summary>
        public frmConsultaClientesCredito(PgSqlConnection pConnection, string psSucursal)
        {
            InitializeComponent();

            pscConnection = pConnection;
            usandoPool = false;

            this.CrearDataSet();
            this.CrearRelacion();

            sSucursal = new Sucursal(pscConnection);
            sSucursal.RecuperarRegistro(psSucursal);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This runs whatever the value of disposing, so a pooled connection is released on
            // either path.
            if (usandoPool)
            {
                cpPool.Close(pscConnection);
                pscConnection = null;
            }

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Rutinas y Funciones

        /// <summary>
        /// Builds two identical schemas: the grid tables inside the DataSet "DatosCuentas", and the
        /// full source tables. Every column is a string, so the LIKE filter can match dates and
        /// amounts as text. Rows are copied from source to grid by ItemArray, which is positional,
        /// so both pairs must keep the same column order.
        /// </summary>
        private void CrearDataSet()
        {
            grdCuentas.DataSource = new DataSet("DatosCuentas");
            DataTable dtCuentasGrid = ((DataSet)grdCuentas.DataSource).Tables.Add("Cuentas");
            DataTable dtContactosGrid = ((DataSet)grdCuentas.DataSource).Tables.Add("Contactos");

            // COLUMNAS PARA DT CUENTAS

            dtCuentasGrid.Columns.Add("Cuenta", typeof(string));
            dtCuentasGrid.Columns.Add("Cliente", typeof(string));
            dtCuentasGrid.Columns.Add("Nombre", typeof(string));
            dtCuentasGrid.Columns.Add("Dirección", typeof(string));
            dtCuentasGrid.Columns.Add("Ciudad", typeof(string));
            dtCuentasGrid.Columns.Add("Teléfono1", typeof(string));
            dtCuentasGrid.Columns.Add("Teléfono2", typeof(string));
            dtCuentasGrid.Columns.Add("Teléfono3", typeof(string));
            dtCuentasGrid.Columns.Add("Fax", typeof(string));
            dtCuentasGrid.Columns.Add("ApdoPostal", typeof(string));
            dtCuentasGrid.Columns.Add("Rtn", typeof(string));
            dtCuentasGrid.Columns.Add("FechaIngreso", typeof(string));
            dtCuentasGrid.Columns.Add("LímiteCrédito", typeof(string));
            dtCuentasGrid.Columns.Add("InterésCobrar", typeof(string));

            // COLUMNAS PARA DT CONTACTOS

            dtContactosGrid.Columns.Add("Cuenta", typeof(string));
            dtContactosGrid.Columns.Add("Código", typeof(string));
            dtContactosGrid.Columns.Add("Nombre", typeof(string));
            dtContactosGrid.Columns.Add("Apellido", typeof(string));
            dtContactosGrid.Columns.Add("Teléfono", typeof(string));
            dtContactosGrid.Columns.Add("Extensión", typeof(string));
            dtContactosGrid.Columns.Add("Celular", typeof(string));
            dtContactosGrid.Columns.Add("Email", typeof(string));
            dtContactosGrid.Columns.Add("Tipo", typeof(string));

            // TABLAS FUENTE -- DATOS COMPLETOS

            dtCuentas = new DataTable("Cuentas");
            dtContactos = new DataTable("Contactos");

            // COLUMNAS PARA DT CUENTAS

            dtCuentas.Columns.Add("Cuenta", typeof(string));
            dtCuentas.Columns.Add("Cliente", typeof(string));
            dtCuentas.Columns.Add("Nombre", typeof(string));
            dtCuentas.Columns.Add("Dirección", typeof(string));
            dtCuentas.Columns.Add("Ciudad", typeof(string));
            dtCuentas.Columns.Add("Teléfono1", typeof(string));
            dtCuentas.Columns.Add("Teléfono2", typeof(string));
            dtCuentas.Columns.Add("Teléfono3", typeof(string));
            dtCuentas.Columns.Add("Fax", typeof(string));
            dtCuentas.Columns.Add("ApdoPostal", typeof(string));
            dtCuentas.Columns.Add("Rtn", typeof(string));
            dtCuentas.Columns.Add("FechaIngreso", typeof(string));
            dtCuentas.Columns.Add("LímiteCrédito", typeof(string));
            dtCuentas.Columns.Add("InterésCobrar", typeof(string));

            // COLUMNAS PARA DT CONTACTOS

            dtContactos.Columns.Add("Cuenta", typeof(string));
            dtContactos.Columns.Add("Código", typeof(string));
            dtContactos.Columns.Add("Nombre", typeof(string));
            dtContactos.Columns.Add("Apellido", typeof(string));
            dtContactos.Columns.Add("Teléfono", typeof(string));
            dtContactos.Columns.Add("Extensión", typeof(string));
            dtContactos.Columns.Add("Celular", typeof(string));
            dtContactos.Columns.Add("Email", typeof(string));
            dtContactos.Columns.Add("Tipo", typeof(string));
        }

        /// <summary>
        /// Fills the source tables from two queries run one after the other on the shared
        /// connection. The first reader is closed before the second command executes. Nothing
        /// clears the tables first, so a second call would append duplicates.
        /// </summary>
        private void RecuperarDatos()
        {
            string lsSQLClientes, lsSQLContactos;

            lsSQLClientes = "select * from public.ft_get_clientescredito_ciudad()";
            lsSQLContactos = "SELECT cuentacredito, codigocontacto, nombre, apellido, telefono, extension, celular, email, tipocontacto.descripcion FROM contactosclientes, tipocontacto WHERE contactosclientes.tipocontacto = tipocontacto.tipocontacto ORDER BY cuentacredito, codigocontacto;";

            PgSqlCommand pCta;
            PgSqlCommand pCnt;

            pCta = new PgSqlCommand(lsSQLClientes, pscConnection);
            pCnt = new PgSqlCommand(lsSQLContactos, pscConnection);

            PgSqlDataReader pDr = null;

            try
            {
                // Fields are read by ordinal, so the function's result columns must come in
                // exactly this order, 0 through 13.
                pDr = pCta.ExecuteReader();

                while (pDr.Read())
                {
                    DataRow drNuevo = dtCuentas.NewRow();

                    drNuevo["Cuenta"] = pDr.GetString(0);
                    drNuevo["Cliente"] = pDr.GetString(1);
                    drNuevo["Nombre"] = pDr.GetString(2);
                    drNuevo["Dirección"] = pDr.GetString(3);
                    drNuevo["Ciudad"] = pDr.GetString(4);
                    drNuevo["Teléfono1"] = pDr.GetString(5);
                    drNuevo["Teléfono2"] = pDr.GetString(6);
                    drNuevo["Teléfono3"] = pDr.GetString(7);
                    drNuevo["Fax"] = pDr.GetString(8);
                    drNuevo["ApdoPostal"] = pDr.GetString(9);
                    drNuevo["Rtn"] = pDr.GetString(10);
                    // The date and the two decimals are turned to text with the current culture,
                    // and the search box matches against that formatted text.
                    drNuevo["FechaIngreso"] = pDr.GetDateTime(11).ToString();
                    drNuevo["LímiteCrédito"] = pDr.GetDecimal(12).ToString();
                    drNuevo["InterésCobrar"] = pDr.GetDecimal(13).ToString();

                    dtCuentas.Rows.Add(drNuevo);
                }

                pDr.Close();
                // Contacts arrive ordered by account and contact code, so the child rows keep that
                // order in the grid.
                pDr = pCnt.ExecuteReader();

                while (pDr.Read())
                {
                    DataRow drNuevo = dtContactos.NewRow();

                    drNuevo["Cuenta"] = pDr.GetString(0);
                    drNuevo["Código"] = pDr.GetString(1);
                    drNuevo["Nombre"] = pDr.GetString(2);
                    drNuevo["Apellido"] = pDr.GetString(3);
                    drNuevo["Teléfono"] = pDr.GetString(4);
                    drNuevo["Extensión"] = pDr.GetString(5);
                    drNuevo["Celular"] = pDr.GetString(6);
                    drNuevo["Email"] = pDr.GetString(7);
                    drNuevo["Tipo"] = pDr.GetString(8);

                    dtContactos.Rows.Add(drNuevo);
                }

            }
            catch (Exception ex)
            {
                // Any failure is only reported; rows added before the error stay in the source
                // tables, and the form still opens.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes whichever reader is still open, the accounts one or the contacts one.
                if (pDr != null)
                    pDr.Close();
            }
        }

        /// <summary>
        /// Links Cuentas.Cuenta to Contactos.Cuenta. This DataRelation constructor also creates
        /// constraints: the account column must be unique in the grid's Cuentas table, and every
        /// contact needs a matching account row there.
        /// </summary>
        private void CrearRelacion()
        {
            DataColumn drCuenta, drCuentaContacto;

            drCuenta = ((DataSet)grdCuentas.DataSource).Tables["Cuentas"].Columns["Cuenta"];
            drCuentaContacto = ((DataSet)grdCuentas.DataSource).Tables["Contactos"].Columns["Cuenta"];

            DataRelation drRelacion = new DataRelation("RelacionCuentasContactos", drCuenta, drCuentaContacto);

            ((DataSet)grdCuentas.DataSource).Relations.Add(drRelacion);
        }

        /// <summary>
        /// Prepares a word for use inside a quoted DataColumn expression LIKE pattern. [, ], * and
        /// % are wrapped in brackets so they match literally, and a single quote is doubled so it
        /// cannot close the literal. For example, 50% becomes 50[%] and O'Neil becomes O''Neil.
        /// </summary>
        private string EscaparLike(string psValor)
        {
            System.Text.StringBuilder sbValor = new System.Text.StringBuilder();

            foreach (char lcCaracter in psValor)
            {
                if (lcCaracter == '[' || lcCaracter == ']' || lcCaracter == '*' || lcCaracter == '%')
                    sbValor.Append('[').Append(lcCaracter).Append(']');
                else if (lcCaracter == '\'')
                    sbValor.Append("''");
                else
                    sbValor.Append(lcCaracter);
            }

            return sbValor.ToString();
        }
        #endregion


        /// <summary>
        /// Loads the source tables, then applies the filter with the empty search text. That gives
        /// an empty expression, which selects every row, so all accounts show at first.
        /// </summary>
        private void frmConsultaClientesCredito_Load(object sender, EventArgs e)
        {
            this.RecuperarDatos();
            this.txtCadena_ValueChanged(sender, e);
        }

        private void frmConsultaClientesCredito_Closing(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// These shortcuts reach the form even while a child control has focus, because KeyPreview
        /// is set.
        /// </summary>
        private void frmConsultaClientesCredito_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                this.cmdRecuperarFactura_Click(sender, e);
                return;
            }

            if (e.KeyCode == Keys.F12)
            {
                this.cmdCerrar_Click(sender, e);
                return;
            }
        }

        /// <summary>
        /// Contacts are cleared before accounts; with the foreign-key constraint in force, clearing
        /// the parent table while child rows still exist would throw.
        /// </summary>
        private void txtCadena_ValueChanged(object sender, EventArgs e)
        {
            ((DataSet)grdCuentas.DataSource).Tables["Contactos"].Rows.Clear();
            ((DataSet)grdCuentas.DataSource).Tables["Cuentas"].Rows.Clear();

            // The trimmed text is split on single spaces. Each word becomes a group of LIKE tests
            // joined by OR across all 14 columns, and the groups are joined by AND. For example,
            // "juan 504" keeps only accounts where both "juan" and "504" appear somewhere,
            // possibly in different columns.
            string lsBuscado = this.txtCadena.Text.Trim();
            string lsSelect = "", lsPalabra = "";
            int liContador = 0;

            for (int liCnt = 0; liCnt < lsBuscado.Length; liCnt++)
            {
                if (lsBuscado[liCnt] != ' ')
                    lsPalabra += lsBuscado[liCnt].ToString();
                else
                {
                    // The counter tells whether a group has already been written and so needs an
                    // AND before the next one.
                    if (liContador > 0)
                        lsSelect += " AND ";

                    lsPalabra = this.EscaparLike(lsPalabra);

                    lsSelect += "( Cuenta LIKE '%" + lsPalabra + "%' " + 
                                "OR Cliente LIKE '%" + lsPalabra + "%' " + 
                                "OR Nombre LIKE '%" + lsPalabra + "%' " + 
                                "OR Dirección LIKE '%" + lsPalabra + "%' " + 
                                "OR Ciudad LIKE '%" + lsPalabra + "%' " + 
                                "OR Teléfono1 LIKE '%" + lsPalabra + "%' " + 
                                "OR Teléfono2 LIKE '%" + lsPalabra + "%' " + 
                                "OR Teléfono3 LIKE '%" + lsPalabra + "%' " + 
                                "OR Fax LIKE '%" + lsPalabra + "%' " + 
                                "OR ApdoPostal LIKE '%" + lsPalabra + "%' " + 
                                "OR Rtn LIKE '%" + lsPalabra + "%' " + 
                                "OR FechaIngreso LIKE '%" + lsPalabra + "%' " + 
                                "OR LímiteCrédito LIKE '%" + lsPalabra + "%' " + 
                                "OR InterésCobrar LIKE '%" + lsPalabra + "%' )";

                    lsPalabra = "";
                    liContador++;
                }
            }

            // The last word has no trailing space, so the loop never closes it; it is added here.
            if (lsPalabra != "")
            {
                if (liContador > 0)
                    lsSelect += " AND ";

                lsPalabra = this.EscaparLike(lsPalabra);

                lsSelect += "( Cuenta LIKE '%" + lsPalabra + "%' " + 
                            "OR Cliente LIKE '%" + lsPalabra + "%' " + 
                            "OR Nombre LIKE '%" + lsPalabra + "%' " + 
                            "OR Dirección LIKE '%" + lsPalabra + "%' " + 
                            "OR Ciudad LIKE '%" + lsPalabra + "%' " + 
                            "OR Teléfono1 LIKE '%" + lsPalabra + "%' " + 
                            "OR Teléfono2 LIKE '%" + lsPalabra + "%' " + 
                            "OR Teléfono3 LIKE '%" + lsPalabra + "%' " + 
                            "OR Fax LIKE '%" + lsPalabra + "%' " + 
                            "OR ApdoPostal LIKE '%" + lsPalabra + "%' " + 
                            "OR Rtn LIKE '%" + lsPalabra + "%' " + 
                            "OR FechaIngreso LIKE '%" + lsPalabra + "%' " + 
                            "OR LímiteCrédito LIKE '%" + lsPalabra + "%' " + 
                            "OR InterésCobrar LIKE '%" + lsPalabra + "%' )";
            }

            // An empty expression, from a blank search box, selects every source account.
            foreach (DataRow drCuentaL in dtCuentas.Select(lsSelect))
            {
                // Finds this account's contacts by exact match, with single quotes doubled so the
                // account text stays inside the literal.
                DataRow[] drContactos = dtContactos.Select("Cuenta = '" + drCuentaL["Cuenta"].ToString().Replace("'", "''") + "'");

                ((DataSet)grdCuentas.DataSource).Tables["Cuentas"].Rows.Add(drCuentaL.ItemArray);

                foreach (DataRow drContactoL in drContactos)
                {
                    ((DataSet)grdCuentas.DataSource).Tables["Contactos"].Rows.Add(drContactoL.ItemArray);
                }
            }
        }

        /// <summary>
        /// Opens the recovery dialog modally with the shared connection and the branch number. Once
        /// it closes, its CuentaCredito is written into the search box, which raises ValueChanged
        /// and filters the grid down to that account.
        /// </summary>
        private void cmdRecuperarFactura_Click(object sender, EventArgs e)
        {
            frmRecuperacionDocumento frmRecuperarDocumento = new frmRecuperacionDocumento(
                pscConnection, sSucursal.NumSucursal, true);

            frmRecuperarDocumento.ShowDialog();

            this.txtCadena.Text = frmRecuperarDocumento.CuentaCredito;
        }

        private void cmdCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter does not search, since filtering already happens on every change; it only moves
        /// focus to the recovery button.
        /// </summary>
        private void txtCadena_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.cmdRecuperarFactura.Focus();
        }

        /// <summary>
        /// Ctrl+Enter inside the grid moves focus to the close button; plain Enter is left to the
        /// grid.
        /// </summary>
        private void grdCuentas_KeyDown(object sender, KeyEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) == Keys.Control && e.KeyCode == Keys.Return)
                this.cmdCerrar.Focus();
        }

        private void grdCuentas_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }



    }
}
