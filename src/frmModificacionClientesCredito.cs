/*
 * Windows form for editing a credit customer, where customer, credit account and contact objects
 * all work through one PostgreSQL connection. Two constructors differ only in where that
 * connection comes from. The first takes an open connection from the caller. The second opens one
 * from a pool and records that in usandoPool. Each constructor loads the branch, binds empty
 * customer and account tables to the combos, fills the dropdowns, stamps the entry date, binds the
 * contact grid and loads active vendors, price types and cities. Dispose hands the connection back
 * to the pool only when the form opened it.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Galnelin.Core;
using Devart.Data.PostgreSql;
using Galnelin.Facturacion;
using Galnelin.Reportes;

using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Shared;


namespace Galnelin.CuentasXCobrar
{
	/// <summary>
	/// Descripción breve de frmModificacionClientesCredito.
	/// </summary>
	public partial class frmModificacionClientesCredito : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ImageList ilImagenes;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxCodigoCliente;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtApellidoCliente;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreCliente;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtApartadoPostal;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreCuenta;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraButton cmdCerrar;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtInteresCobrar;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtLimiteCredito;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtFax;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono2;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono3;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdContactos;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRtn;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDireccion;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxCuentaCredito;
		private Infragistics.Win.Misc.UltraButton cmdModificar;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtFechaIngreso;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxCiudad;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private IContainer components;

		private Infragistics.Win.Misc.UltraButton cmdInhabilitar;
		private Infragistics.Win.Misc.UltraButton cmdRegistrar;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCuentaCredito;

		/// <summary>
		/// True only when the second constructor opened pscConnection from cpPool. Dispose reads it
		/// to decide whether the form must return the connection.
		/// </summary>
		bool usandoPool;
		/// <summary>
		/// Set only by the connection-string constructor. It stays null when the caller supplies
		/// the connection, so it is used only behind usandoPool.
		/// </summary>
		private ConnectionPool cpPool;
		/// <summary>
		/// The one connection shared by every domain object, adapter and Tools call on this form.
		/// Whichever constructor runs must set it before anything else is built.
		/// </summary>
		private PgSqlConnection pscConnection;

		/// <summary>
		/// The customer, credit account and contact collection are all created on pscConnection, so
		/// their reads and writes go through the same session.
		/// </summary>
		private Cliente cCliente;
		private Galnelin.Core.ClienteCredito ccCuentaCredito;
		private Galnelin.Core.ContactoClienteCollection cccContactos;

		/// <summary>
		/// Loaded once per form from the branch code passed to the constructor. Its NumSucursal
		/// limits the vendor query to that branch.
		/// </summary>
		private Galnelin.Core.Sucursal sSucursal;

		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbvendedor;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkIncobrable;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtDiasCredito;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabContenedor;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Galnelin.CuentasxCobrar.ConfiguracionPrecios.dsConfiguracionPrecio dsConfiguracionPrecio1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl uTab;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdFamilia;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdCategoria;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdClase;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdSubClase;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdItems;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbTipoPrecio;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtDiasTiempoGraciaSaldoVencidos;
		private Infragistics.Win.Misc.UltraLabel ultraLabel17;

		/// <summary>
		/// Uses a connection the caller owns. usandoPool stays false, so Dispose leaves the
		/// connection open for the caller to close.
		/// </summary>
		public frmModificacionClientesCredito(PgSqlConnection pConnection, string psSucursal)
		{
			InitializeComponent();
            this.pscConnection = pConnection;
			usandoPool = false;

			// The branch record must be loaded before the vendor query below, because that query
			// binds sSucursal.NumSucursal as a parameter.
			sSucursal = new Galnelin.Core.Sucursal(pscConnection);
			sSucursal.RecuperarRegistro(psSucursal);
			cCliente = new Galnelin.Core.Cliente(pscConnection);
			ccCuentaCredito = new Galnelin.Core.ClienteCredito(pscConnection);
			cccContactos = new Galnelin.Core.ContactoClienteCollection(pscConnection);

			// Each combo gets a DataSet with one two-column string table, for example
			// Clientes(Codigo, Nombre). The tables start empty, and DataMember names the table the
			// combo shows.
			cbxCodigoCliente.DataSource = new DataSet("DatosClientes");
			DataTable dtClientes = ((DataSet)cbxCodigoCliente.DataSource).Tables.Add("Clientes");
			dtClientes.Columns.Add("Codigo",typeof(string));
			dtClientes.Columns.Add("Nombre",typeof(string));
			cbxCodigoCliente.DataMember = "Clientes";

			cbxCuentaCredito.DataSource = new DataSet("DatosCuentas");
			DataTable dtCuentas = ((DataSet)cbxCuentaCredito.DataSource).Tables.Add("Cuentas");
			dtCuentas.Columns.Add("Cuenta",typeof(string));
			dtCuentas.Columns.Add("Nombre",typeof(string));

			// Runs only after both combos have their DataSet bound.
			LlenarDropDown();

			// The entry date is taken from Tools.Now on the database connection, not from the
			// local clock.
			txtFechaIngreso.Value = Tools.Now(pscConnection);

			// The contact grid is bound straight to the collection's table, so rows edited in the
			// grid live in that table.
			grdContactos.DataSource = cccContactos.GetTable();

            // Named parameters :sucursal and :activa keep the branch number and the active flag
            // out of the SQL text. Only vendors of this branch with activo true are returned.
            PgSqlDataAdapter da = new PgSqlDataAdapter("select codigovendedor,nombre from public.vendedores where sucursal = :sucursal and activo =:activa", pscConnection);
            da.SelectCommand.Parameters.AddWithValue("sucursal", sSucursal.NumSucursal);
            da.SelectCommand.Parameters.Add("activa", PgSqlType.Boolean).Value = true;
			

			var dt = new DataTable("dt1"); // Create a DataTable object to represent a table.
			da.Fill(dt); // Fill the DataTable

			// The renames go by column position, so they depend on the SELECT listing
			// codigovendedor first and nombre second. With that order, column 0 becomes Codigo and
			// column 1 becomes Nombre Vendedor as headers in cmbvendedor.
			dt.Columns[0].ColumnName = "Codigo";
			dt.Columns[1].ColumnName = "Nombre Vendedor";

			cmbvendedor.DataSource = dt;

			// Price types and cities load last, after the vendor combo is bound. Both use the same
			// connection.
			CargarTipoPrecio();

            CargarCiudades();
        }
				
        /// <summary>
        /// Gets a shared pool for the connection string and opens a connection from it. Setting
        /// usandoPool to true makes this form responsible for returning that connection in Dispose.
        /// </summary>
        public frmModificacionClientesCredito(string sConnectionString, string psSucursal)
		{
			InitializeComponent();
			// InstanceOf is called with the connection string, so forms built with the same string
			// ask the same ConnectionPool call for their pool.
			cpPool = ConnectionPool.InstanceOf(sConnectionString);
            this.pscConnection = cpPool.Open();
			usandoPool = true;

			sSucursal = new Galnelin.Core.Sucursal(pscConnection);
			sSucursal.RecuperarRegistro(psSucursal);
			cCliente = new Galnelin.Core.Cliente(pscConnection);
			ccCuentaCredito = new Galnelin.Core.ClienteCredito(pscConnection);
			cccContactos = new Galnelin.Core.ContactoClienteCollection(pscConnection);

			cbxCodigoCliente.DataSource = new DataSet("DatosClientes");
			DataTable dtClientes = ((DataSet)cbxCodigoCliente.DataSource).Tables.Add("Clientes");
			dtClientes.Columns.Add("Codigo",typeof(string));
			dtClientes.Columns.Add("Nombre",typeof(string));
			cbxCodigoCliente.DataMember = "Clientes";

			cbxCuentaCredito.DataSource = new DataSet("DatosCuentas");
			DataTable dtCuentas = ((DataSet)cbxCuentaCredito.DataSource).Tables.Add("Cuentas");
			dtCuentas.Columns.Add("Cuenta",typeof(string));
			dtCuentas.Columns.Add("Nombre",typeof(string));
			// Tells the account combo to display the Cuentas table from the DataSet built above.
			cbxCuentaCredito.DataMember = "Cuentas";

			LlenarDropDown();

			txtFechaIngreso.Value = Tools.Now(pscConnection);

			grdContactos.DataSource = cccContactos.GetTable();

            PgSqlDataAdapter da = new PgSqlDataAdapter("select codigovendedor,nombre from public.vendedores where sucursal = :sucursal and activo =:activa", pscConnection);
            da.SelectCommand.Parameters.AddWithValue("sucursal", sSucursal.NumSucursal);
            da.SelectCommand.Parameters.Add("activa", PgSqlType.Boolean).Value = true;


            var dt = new DataTable("dt1"); // Create a DataTable object to represent a table.
            da.Fill(dt); // Fill the DataTable

            dt.Columns[0].ColumnName = "Codigo";
            dt.Columns[1].ColumnName = "Nombre Vendedor";

            cmbvendedor.DataSource = dt;

            CargarTipoPrecio();

            CargarCiudades();
        }

        /// <summary>
        /// Five untyped lists, one for each product level shown in the tabs (family, category,
        /// class, subclass and product). As field initializers they are created empty before either
        /// constructor body runs.
        /// </summary>
        System.Collections.ArrayList DatosFamilia = new System.Collections.ArrayList();
        System.Collections.ArrayList DatosCategoria = new System.Collections.ArrayList();
        System.Collections.ArrayList DatosClase = new System.Collections.ArrayList();
        System.Collections.ArrayList DatosSubClase = new System.Collections.ArrayList();
        System.Collections.ArrayList DatosProducto = new System.Collections.ArrayList();

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// The pooled connection is returned whether Dispose is called with disposing true or
			// false. Clearing pscConnection afterwards stops this form from using a connection it
			// no longer owns.
			if (usandoPool)
			{
				cpPool.Close(pscConnection);
				pscConnection = null;
			}

			// Designer components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form cleanup runs last, after the connection and components are handled.
			base.Dispose( disposing );
		}
	}
}
