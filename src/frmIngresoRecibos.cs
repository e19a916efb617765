/*
 * Cashier screen that records payment receipts in a PostgreSQL database. The option set picks the
 * receipt type. Type 1 settles customer credit documents held in mccSaldos and shown in grdSaldos.
 * Type 2 settles employee deductions held in the shared table dt and shown in grDetallePendientes.
 * Types 3 and 4 save only a receipt header, and type 5 switches to an embedded control on a second
 * navigation page. For types 1 and 2 the user picks an account or employee, enters a total, and
 * spreads it across the rows until the remaining amount is zero. Registrar then writes everything
 * in one transaction on pscConnection, then offers to print an original and a copy. The connection
 * comes either from a pool or from the caller, and Dispose returns only a pooled one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Galnelin.Bodega;
using Galnelin.Core;
using Galnelin.Reportes;
using Galnelin.CuentasxCobrar.Clases;

using Devart.Data.PostgreSql;
using System.Data;

using System.Configuration;

namespace Galnelin.CuentasXCobrar
{
	/// <summary>
	/// The form starts in type 1, which is the option set's default index. Each constructor binds
	/// the grids and combos before the user can act, so every handler assumes those data sources
	/// already exist.
	/// </summary>
	public class frmIngresoRecibos : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private System.Windows.Forms.GroupBox groupBox3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private System.Windows.Forms.ImageList ilImagenes;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxCuentaCredito;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombre;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtSaldoActual;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNumeroRecibo;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtMontoTotal;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtMontoRestante;
		private Infragistics.Win.Misc.UltraButton cmdRegistrar;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.Misc.UltraButton cmdCerrar;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdSaldos;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtCodigoCliente;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtFechaEmision;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// User name handed to frmValidacionUsuario when a post-dated emission date must be
		/// authorised.
		/// </summary>
		private string sUsuario;
		/// <summary>
		/// True only when the first constructor took the connection from cpPool. Dispose reads it
		/// to decide whether the connection goes back to the pool.
		/// </summary>
		private bool usandoPool = false;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbEmisorRecibo;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkReciboManual;
		private System.Windows.Forms.Panel PSuperios;
		private System.Windows.Forms.Panel pInferior;
		private System.Windows.Forms.Panel PCentral;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroReciboProvisional;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkReciboProvisional;
		
		private Infragistics.Win.Misc.UltraLabel lblCliente;
		private Infragistics.Win.Misc.UltraLabel lblCuentaCredito;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbCodigoEmpleado;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionRecibo;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.Misc.UltraLabel lblEmpleado;
		private Infragistics.Win.Misc.UltraLabel lblBuscar;
		private GrapeCity.ActiveReports.Export.Xml.Section.TextExport textExport1;
		private Infragistics.Win.UltraWinGrid.UltraGrid grDetallePendientes;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtConcepto;
		/// <summary>
		/// Deductions table bound to grDetallePendientes. CargarDeduccionesPendientes fills it with
		/// the columns iddeduccion, fechaotorgado, tipodeduccion, saldo and abono, and the reset
		/// methods clear it.
		/// </summary>
		private System.Data.DataTable dt = new System.Data.DataTable("dt2");
		private GroupBox Agrupacion4;

		/// <summary>
		/// Set only by the pooled constructor and null otherwise. It is only touched while
		/// usandoPool is true.
		/// </summary>
		private Galnelin.Core.ConnectionPool cpPool;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private DevExpress.XtraBars.Navigation.NavigationFrame navigationFrame1;
		private DevExpress.XtraBars.Navigation.NavigationPage navigationPage1;
		private DevExpress.XtraBars.Navigation.NavigationPage navigationPage2;
		/// <summary>
		/// Embedded control shown on navigationPage2 for type 5. Only the constructor that receives
		/// an open connection gives it a connection and builds it.
		/// </summary>
		private Galnelin.Core.Credito_Corto_Plazo.ctl_ingreso_recibos_ccp ctl_ingreso_recibos_ccp1;
		private Galnelin.Core.Users_Login.UsersLogin ulUserLogin;

        /// <summary>
        /// Credit account loaded when the account combo loses focus. Cancel and LimpiarPantalla
        /// replace it with a fresh empty instance, so a later receipt never carries the previous
        /// account.
        /// </summary>
        private ClienteCredito ccCuentaCredito;
		/// <summary>
		/// Pending documents of the current account. grdSaldos is bound to its GetTable result, and
		/// the credit handler finds a row's object by grid row index, so grid order must match
		/// collection order.
		/// </summary>
		private MovimientoClienteCollection mccSaldos;
		private PgSqlConnection pscConnection;
		private Sucursal sSucursal;
		/// <summary>
		/// Size right after InitializeComponent. Types 1 and 2 restore it after types 3 and 4
		/// shrink the form to 548 by 332.
		/// </summary>
		private System.Drawing.Size szTamanio_Inicial_Pantalla;

		/// <summary>
		/// Constructor that opens its own connection from the pool for the given connection string.
		/// The form then owns that connection until Dispose.
		/// </summary>
		public frmIngresoRecibos(string psConnectionString, string psSucursal, string psUsuario,Galnelin.Core.Users_Login.UsersLogin pUserLogin)
		{
			//
			// Required designer variables.
			//
			InitializeComponent();

			this.ulUserLogin = pUserLogin;
			// InstanceOf returns the pool for this connection string, and Open hands out a
			// connection that Dispose later returns through Close.
			cpPool = ConnectionPool.InstanceOf(psConnectionString);
			this.pscConnection = this.cpPool.Open();
            usandoPool = true;
			
			// The branch record must load before CargarCajeros, which filters cashiers by
			// NumSucursal.
			sSucursal = new Sucursal(pscConnection);
			sSucursal.RecuperarRegistro(psSucursal);

			ccCuentaCredito = new ClienteCredito(pscConnection);
			
			// Preparamos el combo con las cuentas de credito
			mccSaldos = new MovimientoClienteCollection(this.pscConnection);

			// Creamos el dataset se usara con el combo
			this.cbxCuentaCredito.DataSource = new System.Data.DataSet("DatosCuentas");
			// The account combo gets a DataSet with a single table "Cuentas". LlenarComboBox later
			// looks up that table and its "Cuenta" and "Nombre" columns by these exact names.
			System.Data.DataTable dtComboCuentas = ((System.Data.DataSet)this.cbxCuentaCredito.DataSource).Tables.Add("Cuentas");
			dtComboCuentas.Columns.Add("Cuenta", typeof (String));
			dtComboCuentas.Columns.Add("Nombre", typeof (String));
			this.cbxCuentaCredito.DataMember = "Cuentas";

			// Binds an empty pending-documents table so grdSaldos_InitializeLayout finds its
			// columns before any account is chosen.
			this.grdSaldos.DataSource = this.mccSaldos.GetTable();
			this.grDetallePendientes.DataSource = this.dt;

			// Preparamos el combo de cajeros
			this.CargarCajeros();

			// The emission date comes from Tools.Now on the connection, not from the local clock.
			this.txtFechaEmision.Value = Tools.Now(this.pscConnection);
			this.sUsuario = psUsuario;
			this.LlenarEmpleados();

			// Captured after all setup so later type switches can restore this size.
			szTamanio_Inicial_Pantalla = this.Size;
		}
		// Constructor para recepciones
		public frmIngresoRecibos(PgSqlConnection pConnection, string psSucursal, string psUsuario, Galnelin.Core.Users_Login.UsersLogin pUserLogin)
		{
			//
			// Required designer variables.
			//
			InitializeComponent();

			this.ulUserLogin = pUserLogin;
			this.pscConnection = pConnection;
			// The caller owns this connection, so Dispose leaves it open.
			usandoPool = false;
			
			sSucursal = new Sucursal(pscConnection);
			sSucursal.RecuperarRegistro(psSucursal);

			ccCuentaCredito = new ClienteCredito(pscConnection);
			
			// Preparamos el combo con las cuentas de credito
			mccSaldos = new MovimientoClienteCollection(this.pscConnection);

			// Creamos el dataset se usara con el combo
			this.cbxCuentaCredito.DataSource = new System.Data.DataSet("DatosCuentas");
			System.Data.DataTable dtComboCuentas = ((System.Data.DataSet)this.cbxCuentaCredito.DataSource).Tables.Add("Cuentas");
			dtComboCuentas.Columns.Add("Cuenta", typeof (String));
			dtComboCuentas.Columns.Add("Nombre", typeof (String));
			this.cbxCuentaCredito.DataMember = "Cuentas";

			// Preparamos el combo de cajeros
			this.CargarCajeros();

			this.grdSaldos.DataSource = this.mccSaldos.GetTable();
			this.grDetallePendientes.DataSource = this.dt;

			this.txtFechaEmision.Value = Tools.Now(this.pscConnection);
			this.sUsuario = psUsuario;
			this.LlenarEmpleados();

			szTamanio_Inicial_Pantalla = this.Size;

			// On this path the date is locked to the branch billing date from CapturarFechaRecibo.
			// This replaces the Tools.Now value set a few steps earlier.
			this.txtFechaEmision.Enabled =false;
			this.txtFechaEmision.Value = CapturarFechaRecibo();

			// The embedded control needs the connection and its screen mode before
			// ConstruirControl runs below.
			this.ctl_ingreso_recibos_ccp1.Pro_Conexion = this.pscConnection;
			this.ctl_ingreso_recibos_ccp1.Pro_Modo_Pantalla = Galnelin.Core.Credito_Corto_Plazo.ctl_ingreso_recibos_ccp.ModoPantalla.modo_salide_caja;
			
			// Capturar la caja y el cajero, para ponerlo en el encabezado del recibo
			Galnelin.Core.Caja.Cajero cja = new Galnelin.Core.Caja.Cajero(pscConnection);
			// The embedded control is built only when the logged-in user's trimmed employee code
			// matches a cashier record. Otherwise the type 5 page stays unbuilt.
			if(cja.RecuperarRegistroPorCodigoEmpleado(ulUserLogin.CodigoEmpleado.Trim()) )
			{
				// The cash register name comes from the "nombre_caja" app setting, and a missing
				// key is sent as an empty string.
				string nombre_caja = System.Configuration.ConfigurationManager.AppSettings["nombre_caja"];
				// Finds this register's id within the current branch, so the same name in another
				// branch does not match.
				PgSqlCommand pco = new PgSqlCommand("select public.caja.cajaid from public.caja where public.caja.nombrecaja = :nomcaja and public.caja.sucursal = :sucursal",pscConnection);
                pco.Parameters.Add("nomcaja", PgSqlType.VarChar).Value = nombre_caja ?? "";
                pco.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal.NumSucursal ?? "";
                // Convert.ToString turns a null or DBNull result into an empty string, which
                // selects the unauthorised branch below.
                var cajaid = Convert.ToString(pco.ExecuteScalar());
				if(string.IsNullOrEmpty(cajaid))
				{
					MessageBox.Show("¡Esta caja no está autorizada para hacer cobros en ésta sucursal!","Error",MessageBoxButtons.OK, MessageBoxIcon.Error );
					// After the error message, the control is still built, but with this text in
					// place of a real id.
					cajaid = "No habilitada sucursal: "+sSucursal.NumSucursal;
				}
				else
				{
					// Keeps the first six characters of the id. An id shorter than six characters
					// would make Substring throw.
					cajaid = cajaid.Substring(0,6);
				}
				this.ctl_ingreso_recibos_ccp1.ConstruirControl(pscConnection,this.ulUserLogin.EmpleadoObj.CodigoEmpleado,sSucursal.NumSucursal,this.ulUserLogin,cajaid);
			}
		}
		/// <summary>
		/// A pooled connection is handed back even when disposing is false, and the field is nulled
		/// so nothing uses it afterwards.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (usandoPool)
			{
				this.cpPool.Close(this.pscConnection);
				this.pscConnection = null;
			}

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIngresoRecibos));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("iddeduccion", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaotorgado", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodeduccion", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldo", 3);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("abono", 4);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("iddeduccion", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocajero", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecajero", 1);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtCodigoCliente = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.cmbCodigoEmpleado = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblEmpleado = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.txtSaldoActual = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.lblCliente = new Infragistics.Win.Misc.UltraLabel();
            this.cbxCuentaCredito = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCuentaCredito = new Infragistics.Win.Misc.UltraLabel();
            this.lblBuscar = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.OpcionRecibo = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.Agrupacion4 = new System.Windows.Forms.GroupBox();
            this.grDetallePendientes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grdSaldos = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtConcepto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtFechaEmision = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.chkReciboProvisional = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtNumeroReciboProvisional = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMontoRestante = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.txtMontoTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.txtNumeroRecibo = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.chkReciboManual = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbEmisorRecibo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmdRegistrar = new Infragistics.Win.Misc.UltraButton();
            this.ilImagenes = new System.Windows.Forms.ImageList();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
            this.PSuperios = new System.Windows.Forms.Panel();
            this.pInferior = new System.Windows.Forms.Panel();
            this.PCentral = new System.Windows.Forms.Panel();
            this.textExport1 = new GrapeCity.ActiveReports.Export.Xml.Section.TextExport();
            this.navigationFrame1 = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.navigationPage1 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.navigationPage2 = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.ctl_ingreso_recibos_ccp1 = new Galnelin.Core.Credito_Corto_Plazo.ctl_ingreso_recibos_ccp();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoEmpleado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCuentaCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionRecibo)).BeginInit();
            this.Agrupacion4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDetallePendientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSaldos)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReciboProvisional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroReciboProvisional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoRestante)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReciboManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmisorRecibo)).BeginInit();
            this.PSuperios.SuspendLayout();
            this.pInferior.SuspendLayout();
            this.PCentral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrame1)).BeginInit();
            this.navigationFrame1.SuspendLayout();
            this.navigationPage1.SuspendLayout();
            this.navigationPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.txtCodigoCliente);
            this.groupBox1.Controls.Add(this.cmbCodigoEmpleado);
            this.groupBox1.Controls.Add(this.lblEmpleado);
            this.groupBox1.Controls.Add(this.ultraPictureBox1);
            this.groupBox1.Controls.Add(this.txtSaldoActual);
            this.groupBox1.Controls.Add(this.lblCliente);
            this.groupBox1.Controls.Add(this.cbxCuentaCredito);
            this.groupBox1.Controls.Add(this.txtNombre);
            this.groupBox1.Controls.Add(this.ultraLabel6);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.lblCuentaCredito);
            this.groupBox1.Controls.Add(this.lblBuscar);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(899, 105);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos del Cliente";
            // 
            // txtCodigoCliente
            // 
            this.txtCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.txtCodigoCliente.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.DecimalNumeric;
            this.txtCodigoCliente.Enabled = false;
            this.txtCodigoCliente.Location = new System.Drawing.Point(337, 22);
            this.txtCodigoCliente.Name = "txtCodigoCliente";
            this.txtCodigoCliente.Size = new System.Drawing.Size(104, 21);
            this.txtCodigoCliente.TabIndex = 1;
            // 
            // cmbCodigoEmpleado
            // 
            this.cmbCodigoEmpleado.CheckedListSettings.CheckStateMember = "";
            this.cmbCodigoEmpleado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.cmbCodigoEmpleado.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbCodigoEmpleado.Location = new System.Drawing.Point(129, 24);
            this.cmbCodigoEmpleado.Name = "cmbCodigoEmpleado";
            this.cmbCodigoEmpleado.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbCodigoEmpleado.Size = new System.Drawing.Size(104, 23);
            this.cmbCodigoEmpleado.TabIndex = 32;
            this.cmbCodigoEmpleado.Visible = false;
            this.cmbCodigoEmpleado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCodigoEmpleado_KeyDown);
            this.cmbCodigoEmpleado.Leave += new System.EventHandler(this.cmbCodigoEmpleado_Leave);
            // 
            // lblEmpleado
            // 
            appearance1.TextHAlignAsString = "Right";
            this.lblEmpleado.Appearance = appearance1;
            this.lblEmpleado.Location = new System.Drawing.Point(10, 28);
            this.lblEmpleado.Name = "lblEmpleado";
            this.lblEmpleado.Size = new System.Drawing.Size(113, 14);
            this.lblEmpleado.TabIndex = 34;
            this.lblEmpleado.Text = "Codigo de Empleado:";
            this.lblEmpleado.Visible = false;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(777, 17);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(119, 85);
            this.ultraPictureBox1.TabIndex = 31;
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.txtSaldoActual.Enabled = false;
            this.txtSaldoActual.Location = new System.Drawing.Point(129, 72);
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.Size = new System.Drawing.Size(104, 22);
            this.txtSaldoActual.TabIndex = 3;
            // 
            // lblCliente
            // 
            this.lblCliente.Location = new System.Drawing.Point(249, 28);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(82, 14);
            this.lblCliente.TabIndex = 23;
            this.lblCliente.Text = "Código Cliente:";
            // 
            // cbxCuentaCredito
            // 
            this.cbxCuentaCredito.CheckedListSettings.CheckStateMember = "";
            this.cbxCuentaCredito.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.cbxCuentaCredito.Location = new System.Drawing.Point(129, 24);
            this.cbxCuentaCredito.Name = "cbxCuentaCredito";
            this.cbxCuentaCredito.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxCuentaCredito.Size = new System.Drawing.Size(104, 23);
            this.cbxCuentaCredito.TabIndex = 0;
            this.cbxCuentaCredito.TextChanged += new System.EventHandler(this.cbxCuentaCredito_TextChanged);
            this.cbxCuentaCredito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCuentaCredito_KeyDown);
            this.cbxCuentaCredito.Leave += new System.EventHandler(this.cbxCuentaCredito_Leave);
            // 
            // txtNombre
            // 
            this.txtNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.txtNombre.Enabled = false;
            this.txtNombre.Location = new System.Drawing.Point(129, 48);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(312, 22);
            this.txtNombre.TabIndex = 2;
            this.txtNombre.ValueChanged += new System.EventHandler(this.txtNombre_ValueChanged);
            this.txtNombre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombre_KeyDown);
            // 
            // ultraLabel6
            // 
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance2;
            this.ultraLabel6.Location = new System.Drawing.Point(52, 76);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel6.TabIndex = 20;
            this.ultraLabel6.Text = "Saldo Actual:";
            // 
            // ultraLabel2
            // 
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Location = new System.Drawing.Point(74, 52);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel2.TabIndex = 10;
            this.ultraLabel2.Text = "Nombre:";
            // 
            // lblCuentaCredito
            // 
            appearance4.TextHAlignAsString = "Right";
            this.lblCuentaCredito.Appearance = appearance4;
            this.lblCuentaCredito.Location = new System.Drawing.Point(40, 28);
            this.lblCuentaCredito.Name = "lblCuentaCredito";
            this.lblCuentaCredito.Size = new System.Drawing.Size(83, 14);
            this.lblCuentaCredito.TabIndex = 8;
            this.lblCuentaCredito.Text = "Cuenta Crédito:";
            // 
            // lblBuscar
            // 
            appearance5.ForeColor = System.Drawing.Color.Red;
            appearance5.TextHAlignAsString = "Right";
            this.lblBuscar.Appearance = appearance5;
            this.lblBuscar.Location = new System.Drawing.Point(237, 28);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Size = new System.Drawing.Size(135, 14);
            this.lblBuscar.TabIndex = 37;
            this.lblBuscar.Text = "F2 para Buscar Empleado";
            this.lblBuscar.Visible = false;
            // 
            // ultraLabel11
            // 
            appearance6.TextHAlignAsString = "Right";
            this.ultraLabel11.Appearance = appearance6;
            this.ultraLabel11.Location = new System.Drawing.Point(23, 28);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel11.TabIndex = 36;
            this.ultraLabel11.Text = "Tipo de Recibo:";
            this.ultraLabel11.TextChanged += new System.EventHandler(this.OpcionRecibo_TextChanged);
            // 
            // OpcionRecibo
            // 
            this.OpcionRecibo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OpcionRecibo.CheckedIndex = 0;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "Cuentas x Cobrar Clientes";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "Cuentas x Cobrar Empleados";
            valueListItem3.DataValue = ((short)(3));
            valueListItem3.DisplayText = "Otros Conceptos";
            valueListItem4.DataValue = ((short)(4));
            valueListItem4.DisplayText = "Cheques Devueltos";
            valueListItem5.DataValue = 5;
            valueListItem5.DisplayText = "Nuevo Recibo CXC Clientes";
            this.OpcionRecibo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.OpcionRecibo.Location = new System.Drawing.Point(112, 12);
            this.OpcionRecibo.Name = "OpcionRecibo";
            this.OpcionRecibo.Size = new System.Drawing.Size(593, 32);
            this.OpcionRecibo.TabIndex = 35;
            this.OpcionRecibo.Text = "Cuentas x Cobrar Clientes";
            this.OpcionRecibo.ValueChanged += new System.EventHandler(this.OpcionRecibo_ValueChanged);
            this.OpcionRecibo.TextChanged += new System.EventHandler(this.OpcionRecibo_TextChanged);
            // 
            // Agrupacion4
            // 
            this.Agrupacion4.Controls.Add(this.grDetallePendientes);
            this.Agrupacion4.Controls.Add(this.grdSaldos);
            this.Agrupacion4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Agrupacion4.ForeColor = System.Drawing.Color.Black;
            this.Agrupacion4.Location = new System.Drawing.Point(0, 0);
            this.Agrupacion4.Name = "Agrupacion4";
            this.Agrupacion4.Size = new System.Drawing.Size(611, 217);
            this.Agrupacion4.TabIndex = 3;
            this.Agrupacion4.TabStop = false;
            this.Agrupacion4.Text = "Documentos que Cancela";
            // 
            // grDetallePendientes
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.grDetallePendientes.DisplayLayout.Appearance = appearance7;
            this.grDetallePendientes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.DataType = typeof(int);
            ultraGridColumn1.DefaultCellValue = 0;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 65;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2.DataType = typeof(System.DateTime);
            ultraGridColumn2.DefaultCellValue = new System.DateTime(((long)(0)));
            ultraGridColumn2.Header.Caption = "Fecha de Otorgado";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 115;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn3.DataType = typeof(int);
            ultraGridColumn3.DefaultCellValue = 0;
            ultraGridColumn3.Header.Caption = "Tipo de Deduccion";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 159;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance8.TextHAlignAsString = "Right";
            ultraGridColumn4.CellAppearance = appearance8;
            ultraGridColumn4.DataType = typeof(decimal);
            ultraGridColumn4.DefaultCellValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            ultraGridColumn4.Format = "#,##0.00";
            ultraGridColumn4.Header.Caption = "Saldo";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 163;
            appearance9.TextHAlignAsString = "Right";
            ultraGridColumn5.CellAppearance = appearance9;
            ultraGridColumn5.DataType = typeof(decimal);
            ultraGridColumn5.DefaultCellValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            ultraGridColumn5.Format = "#,##0.00";
            ultraGridColumn5.Header.Caption = "Abono";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 147;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.grDetallePendientes.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDetallePendientes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDetallePendientes.Location = new System.Drawing.Point(3, 17);
            this.grDetallePendientes.Name = "grDetallePendientes";
            this.grDetallePendientes.Size = new System.Drawing.Size(605, 197);
            this.grDetallePendientes.TabIndex = 9;
            this.grDetallePendientes.Text = "Detalle de Deducciones Pendientes de Cancelar";
            this.grDetallePendientes.Visible = false;
            this.grDetallePendientes.AfterCellActivate += new System.EventHandler(this.grDetallePendientes_AfterCellActivate);
            this.grDetallePendientes.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDetallePendientes_AfterCellUpdate);
            this.grDetallePendientes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetallePendientes_KeyDown);
            // 
            // grdSaldos
            // 
            this.grdSaldos.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6});
            this.grdSaldos.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdSaldos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSaldos.Location = new System.Drawing.Point(3, 17);
            this.grdSaldos.Name = "grdSaldos";
            this.grdSaldos.Size = new System.Drawing.Size(605, 197);
            this.grdSaldos.TabIndex = 8;
            this.grdSaldos.Text = "Documentos Pendientes";
            this.grdSaldos.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdSaldos_AfterCellUpdate);
            this.grdSaldos.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdSaldos_InitializeLayout);
            this.grdSaldos.BeforeRowCancelUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdSaldos_BeforeRowCancelUpdate);
            this.grdSaldos.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdSaldos_BeforeRowsDeleted);
            this.grdSaldos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdSaldos_KeyDown);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.txtConcepto);
            this.groupBox3.Controls.Add(this.ultraLabel1);
            this.groupBox3.Controls.Add(this.txtFechaEmision);
            this.groupBox3.Controls.Add(this.chkReciboProvisional);
            this.groupBox3.Controls.Add(this.txtNumeroReciboProvisional);
            this.groupBox3.Controls.Add(this.ultraLabel10);
            this.groupBox3.Controls.Add(this.ultraLabel3);
            this.groupBox3.Controls.Add(this.txtMontoRestante);
            this.groupBox3.Controls.Add(this.txtMontoTotal);
            this.groupBox3.Controls.Add(this.txtNumeroRecibo);
            this.groupBox3.Controls.Add(this.ultraLabel7);
            this.groupBox3.Controls.Add(this.ultraLabel5);
            this.groupBox3.Controls.Add(this.ultraLabel4);
            this.groupBox3.Controls.Add(this.chkReciboManual);
            this.groupBox3.Controls.Add(this.ultraLabel9);
            this.groupBox3.Controls.Add(this.cmbEmisorRecibo);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Location = new System.Drawing.Point(0, 105);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(899, 123);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Datos del Recibo";
            // 
            // txtConcepto
            // 
            this.txtConcepto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtConcepto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.txtConcepto.Location = new System.Drawing.Point(140, 16);
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Size = new System.Drawing.Size(368, 22);
            this.txtConcepto.TabIndex = 28;
            this.txtConcepto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConcepto_KeyDown);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(24, 20);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(112, 14);
            this.ultraLabel1.TabIndex = 27;
            this.ultraLabel1.Text = "Concepto del Recibo:";
            // 
            // txtFechaEmision
            // 
            this.txtFechaEmision.DateTime = new System.DateTime(2019, 12, 11, 0, 0, 0, 0);
            this.txtFechaEmision.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.txtFechaEmision.Enabled = false;
            this.txtFechaEmision.FormatProvider = new System.Globalization.CultureInfo("es-HN");
            this.txtFechaEmision.FormatString = "dd/MM/yyyy";
            this.txtFechaEmision.Location = new System.Drawing.Point(140, 65);
            this.txtFechaEmision.MaskInput = "dd/mm/yyyy";
            this.txtFechaEmision.Name = "txtFechaEmision";
            this.txtFechaEmision.Size = new System.Drawing.Size(104, 22);
            this.txtFechaEmision.TabIndex = 5;
            this.txtFechaEmision.Value = new System.DateTime(2019, 12, 11, 0, 0, 0, 0);
            this.txtFechaEmision.Visible = false;
            this.txtFechaEmision.Enter += new System.EventHandler(this.txtFechaEmision_Enter);
            this.txtFechaEmision.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaEmision_KeyDown);
            this.txtFechaEmision.Validated += new System.EventHandler(this.txtFechaEmision_Validated);
            // 
            // chkReciboProvisional
            // 
            this.chkReciboProvisional.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkReciboProvisional.Location = new System.Drawing.Point(34, 88);
            this.chkReciboProvisional.Name = "chkReciboProvisional";
            this.chkReciboProvisional.Size = new System.Drawing.Size(119, 20);
            this.chkReciboProvisional.TabIndex = 26;
            this.chkReciboProvisional.Text = "Recibo Provisional:";
            this.chkReciboProvisional.CheckedValueChanged += new System.EventHandler(this.ultraCheckEditor1_CheckedValueChanged);
            // 
            // txtNumeroReciboProvisional
            // 
            this.txtNumeroReciboProvisional.Enabled = false;
            this.txtNumeroReciboProvisional.Location = new System.Drawing.Point(403, 87);
            this.txtNumeroReciboProvisional.Name = "txtNumeroReciboProvisional";
            this.txtNumeroReciboProvisional.Size = new System.Drawing.Size(105, 22);
            this.txtNumeroReciboProvisional.TabIndex = 25;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(251, 91);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(145, 14);
            this.ultraLabel10.TabIndex = 24;
            this.ultraLabel10.Text = "Numero Recibo Provisional:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(520, 16);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(8, 14);
            this.ultraLabel3.TabIndex = 23;
            this.ultraLabel3.Text = "Número Recibo:";
            this.ultraLabel3.Visible = false;
            // 
            // txtMontoRestante
            // 
            this.txtMontoRestante.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.txtMontoRestante.Location = new System.Drawing.Point(404, 64);
            this.txtMontoRestante.Name = "txtMontoRestante";
            this.txtMontoRestante.ReadOnly = true;
            this.txtMontoRestante.Size = new System.Drawing.Size(104, 22);
            this.txtMontoRestante.TabIndex = 7;
            this.txtMontoRestante.TabStop = false;
            // 
            // txtMontoTotal
            // 
            this.txtMontoTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.txtMontoTotal.Location = new System.Drawing.Point(404, 40);
            this.txtMontoTotal.Name = "txtMontoTotal";
            this.txtMontoTotal.Size = new System.Drawing.Size(104, 22);
            this.txtMontoTotal.TabIndex = 6;
            this.txtMontoTotal.ValueChanged += new System.EventHandler(this.txtMontoTotal_ValueChanged);
            this.txtMontoTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMontoTotal_KeyDown);
            // 
            // txtNumeroRecibo
            // 
            this.txtNumeroRecibo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.txtNumeroRecibo.Location = new System.Drawing.Point(528, 16);
            this.txtNumeroRecibo.Name = "txtNumeroRecibo";
            this.txtNumeroRecibo.Size = new System.Drawing.Size(8, 21);
            this.txtNumeroRecibo.TabIndex = 4;
            this.txtNumeroRecibo.Visible = false;
            this.txtNumeroRecibo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroRecibo_KeyDown);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(300, 64);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel7.TabIndex = 22;
            this.ultraLabel7.Text = "Monto Restante:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(319, 40);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(67, 14);
            this.ultraLabel5.TabIndex = 16;
            this.ultraLabel5.Text = "Monto Total:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(38, 69);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel4.TabIndex = 14;
            this.ultraLabel4.Text = "Fecha de Emisión:";
            this.ultraLabel4.Visible = false;
            // 
            // chkReciboManual
            // 
            this.chkReciboManual.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkReciboManual.Location = new System.Drawing.Point(504, 16);
            this.chkReciboManual.Name = "chkReciboManual";
            this.chkReciboManual.Size = new System.Drawing.Size(16, 20);
            this.chkReciboManual.TabIndex = 17;
            this.chkReciboManual.Text = "Recibo Manual:";
            this.chkReciboManual.Visible = false;
            this.chkReciboManual.CheckedValueChanged += new System.EventHandler(this.chkReciboManual_CheckedValueChanged);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(36, 43);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(99, 14);
            this.ultraLabel9.TabIndex = 15;
            this.ultraLabel9.Text = "Emisor del Recibo:";
            // 
            // cmbEmisorRecibo
            // 
            this.cmbEmisorRecibo.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Width = 350;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn8});
            this.cmbEmisorRecibo.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cmbEmisorRecibo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.cmbEmisorRecibo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbEmisorRecibo.Location = new System.Drawing.Point(140, 40);
            this.cmbEmisorRecibo.Name = "cmbEmisorRecibo";
            this.cmbEmisorRecibo.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbEmisorRecibo.Size = new System.Drawing.Size(104, 23);
            this.cmbEmisorRecibo.TabIndex = 16;
            this.cmbEmisorRecibo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEmisorRecibo_KeyDown);
            // 
            // cmdRegistrar
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdRegistrar.Appearance = appearance10;
            this.cmdRegistrar.ImageList = this.ilImagenes;
            this.cmdRegistrar.Location = new System.Drawing.Point(102, 6);
            this.cmdRegistrar.Name = "cmdRegistrar";
            this.cmdRegistrar.Size = new System.Drawing.Size(112, 40);
            this.cmdRegistrar.TabIndex = 9;
            this.cmdRegistrar.Text = "Registrar (F9)";
            this.cmdRegistrar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdRegistrar.Click += new System.EventHandler(this.cmdRegistrar_Click);
            // 
            // ilImagenes
            // 
            this.ilImagenes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilImagenes.ImageStream")));
            this.ilImagenes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilImagenes.Images.SetKeyName(0, "");
            this.ilImagenes.Images.SetKeyName(1, "");
            this.ilImagenes.Images.SetKeyName(2, "");
            this.ilImagenes.Images.SetKeyName(3, "");
            // 
            // cmdCancelar
            // 
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCancelar.Appearance = appearance11;
            this.cmdCancelar.ImageList = this.ilImagenes;
            this.cmdCancelar.Location = new System.Drawing.Point(220, 6);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(112, 40);
            this.cmdCancelar.TabIndex = 10;
            this.cmdCancelar.Text = "Cancelar (F8)";
            this.cmdCancelar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdCerrar
            // 
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCerrar.Appearance = appearance12;
            this.cmdCerrar.ImageList = this.ilImagenes;
            this.cmdCerrar.Location = new System.Drawing.Point(337, 6);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(112, 40);
            this.cmdCerrar.TabIndex = 11;
            this.cmdCerrar.Text = "Cerrar (F12)";
            this.cmdCerrar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // PSuperios
            // 
            this.PSuperios.Controls.Add(this.groupBox1);
            this.PSuperios.Controls.Add(this.groupBox3);
            this.PSuperios.Dock = System.Windows.Forms.DockStyle.Top;
            this.PSuperios.Location = new System.Drawing.Point(0, 0);
            this.PSuperios.Name = "PSuperios";
            this.PSuperios.Size = new System.Drawing.Size(899, 228);
            this.PSuperios.TabIndex = 18;
            // 
            // pInferior
            // 
            this.pInferior.BackColor = System.Drawing.Color.White;
            this.pInferior.Controls.Add(this.cmdCerrar);
            this.pInferior.Controls.Add(this.cmdRegistrar);
            this.pInferior.Controls.Add(this.cmdCancelar);
            this.pInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pInferior.Location = new System.Drawing.Point(0, 457);
            this.pInferior.Name = "pInferior";
            this.pInferior.Size = new System.Drawing.Size(899, 52);
            this.pInferior.TabIndex = 20;
            // 
            // PCentral
            // 
            this.PCentral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PCentral.Controls.Add(this.Agrupacion4);
            this.PCentral.Location = new System.Drawing.Point(11, 234);
            this.PCentral.Name = "PCentral";
            this.PCentral.Size = new System.Drawing.Size(611, 217);
            this.PCentral.TabIndex = 21;
            // 
            // textExport1
            // 
            this.textExport1.Encoding = ((System.Text.Encoding)(resources.GetObject("textExport1.Encoding")));
            this.textExport1.Pagination = true;
            // 
            // navigationFrame1
            // 
            this.navigationFrame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.navigationFrame1.Controls.Add(this.navigationPage1);
            this.navigationFrame1.Controls.Add(this.navigationPage2);
            this.navigationFrame1.Location = new System.Drawing.Point(12, 50);
            this.navigationFrame1.Name = "navigationFrame1";
            this.navigationFrame1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.navigationPage1,
            this.navigationPage2});
            this.navigationFrame1.SelectedPage = this.navigationPage1;
            this.navigationFrame1.Size = new System.Drawing.Size(899, 509);
            this.navigationFrame1.TabIndex = 37;
            this.navigationFrame1.Text = "navigationFrame1";
            // 
            // navigationPage1
            // 
            this.navigationPage1.Caption = "navigationPage1";
            this.navigationPage1.Controls.Add(this.PSuperios);
            this.navigationPage1.Controls.Add(this.PCentral);
            this.navigationPage1.Controls.Add(this.pInferior);
            this.navigationPage1.Name = "navigationPage1";
            this.navigationPage1.Size = new System.Drawing.Size(899, 509);
            // 
            // navigationPage2
            // 
            this.navigationPage2.Controls.Add(this.ctl_ingreso_recibos_ccp1);
            this.navigationPage2.Name = "navigationPage2";
            this.navigationPage2.Size = new System.Drawing.Size(899, 509);
            // 
            // ctl_ingreso_recibos_ccp1
            // 
            this.ctl_ingreso_recibos_ccp1.BackColor = System.Drawing.Color.White;
            this.ctl_ingreso_recibos_ccp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_ingreso_recibos_ccp1.Location = new System.Drawing.Point(0, 0);
            this.ctl_ingreso_recibos_ccp1.Name = "ctl_ingreso_recibos_ccp1";
            this.ctl_ingreso_recibos_ccp1.Pro_CajaID = null;
            this.ctl_ingreso_recibos_ccp1.Pro_CodigoEmpleado = null;
            this.ctl_ingreso_recibos_ccp1.Pro_Conexion = null;
            this.ctl_ingreso_recibos_ccp1.Pro_ReciboGenerado = null;
            this.ctl_ingreso_recibos_ccp1.Pro_Sucursal = null;
            this.ctl_ingreso_recibos_ccp1.Pro_TotalMonto = 0;
            this.ctl_ingreso_recibos_ccp1.Pro_Usuario = null;
            this.ctl_ingreso_recibos_ccp1.Size = new System.Drawing.Size(899, 509);
            this.ctl_ingreso_recibos_ccp1.TabIndex = 0;
            // 
            // frmIngresoRecibos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(922, 571);
            this.Controls.Add(this.navigationFrame1);
            this.Controls.Add(this.OpcionRecibo);
            this.Controls.Add(this.ultraLabel11);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "frmIngresoRecibos";
            this.Text = "Ingreso de Recibos";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmIngresoRecibos_Closing);
            this.Load += new System.EventHandler(this.frmIngresoRecibos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIngresoRecibos_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoEmpleado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCuentaCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionRecibo)).EndInit();
            this.Agrupacion4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDetallePendientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSaldos)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReciboProvisional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroReciboProvisional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoRestante)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReciboManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmisorRecibo)).EndInit();
            this.PSuperios.ResumeLayout(false);
            this.pInferior.ResumeLayout(false);
            this.PCentral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navigationFrame1)).EndInit();
            this.navigationFrame1.ResumeLayout(false);
            this.navigationPage1.ResumeLayout(false);
            this.navigationPage2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Propiedades

		/// <summary>
		/// Read-only access to the connection the form works on, whether pooled or supplied by the
		/// caller.
		/// </summary>
		public PgSqlConnection Connection
		{
			get
			{
				return this.pscConnection;
			}
		}

		#endregion

		#region Métodos

		/// <summary>
		/// Fills the receipt issuer combo with the active cashiers of this branch. Type 1 saves the
		/// combo's Text as the issuer, while types 2, 3 and 4 save its Value, the codigocajero
		/// column.
		/// </summary>
		private void CargarCajeros()
		{
			PgSqlCommand psCommand = new PgSqlCommand("select codigocajero,nombrecajero  from public.cajeros where sucursal = :sucursal and inhabilitado = false", this.pscConnection);
			psCommand.Parameters.Add ("sucursal", PgSqlType.VarChar).Value = this.sSucursal.NumSucursal;
			PgSqlDataAdapter psAdapter = new PgSqlDataAdapter(psCommand);
			// This local table named dt hides the field of the same name, so the deductions table
			// is untouched.
			DataTable dt = new DataTable("dt1");
			psAdapter.Fill(dt);
			this.cmbEmisorRecibo.DataSource = dt;
		}

		/// <summary>
		/// Loads every employee into the employee combo. PostgreSQL sorts false before true, so
		/// enabled employees come first. A null part of the name makes the whole joined nombre
		/// null.
		/// </summary>
		private void LlenarEmpleados()
		{
			PgSqlDataAdapter psAdapter = new PgSqlDataAdapter(new PgSqlCommand(" select codigoempleado,  primernombre   || ' ' ||\t segundonombre  || ' ' ||  primerapellido || ' ' ||  segundoapellido as nombre,  inhabilitado  from planilla.empleados  order by inhabilitado,primernombre,segundonombre,primerapellido,segundoapellido",this.pscConnection));					
			DataTable dt = new DataTable("dt1");
			psAdapter.Fill(dt);
			this.cmbCodigoEmpleado.DataSource = dt;
		}
		
		// Se llena el combo del buscador con los codigos y sus nombres
		private void LlenarComboBox()
		{
			// Refills the account combo from ft_get_clientecredito_nombre. The table is cleared
			// first so repeated calls do not duplicate rows.
			string sQuery = "SELECT * FROM ft_get_clientecredito_nombre();";

			System.Data.DataTable dataTable1 = ((System.Data.DataSet) this.cbxCuentaCredito.DataSource).Tables["Cuentas"];
			PgSqlCommand command = new PgSqlCommand(sQuery, this.pscConnection) ;
			dataTable1.Clear();

			try
			{
				using (PgSqlDataReader psDataReader = command.ExecuteReader())
				{
					while(psDataReader.Read()) 
					{
						System.Data.DataRow dataRow;
						dataRow = dataTable1.NewRow();
						// Account codes are trimmed so they match what users type and what
						// RecuperarRegistro receives.
						dataRow["Cuenta"] = psDataReader.GetString(0).Trim();
						dataRow["Nombre"] = psDataReader.GetString(1);
						dataTable1.Rows.Add(dataRow);
					}
					psDataReader.Close();
				}
			}
			catch(Exception e)
			{
				// Any read error is shown, and the rows added before it stay in the combo.
				MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// The account list is loaded here rather than in the constructors, and both buttons start
		/// disabled until an amount is entered.
		/// </summary>
		private void frmIngresoRecibos_Load(object sender, System.EventArgs e)
		{
			this.LlenarComboBox();
			// Branch number "80" gets a yellow background.
			if(this.sSucursal.NumSucursal == "80")
			{
				this.BackColor = Color.Yellow;
			}
			this.cmdRegistrar.Enabled = false;
			this.cmdCancelar.Enabled = false;
		}

		private void frmIngresoRecibos_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		// Manejamos algunas teclas rápidas
		private void frmIngresoRecibos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is true, so these shortcuts reach the form before the focused control. F9
			// and F8 act only when their button is enabled, while F12 always closes.
			switch(e.KeyCode)
			{
				case Keys.F9:
					if( this.cmdRegistrar.Enabled ) 
					{
						this.cmdRegistrar.Focus();
						this.cmdRegistrar_Click(sender, e);
					}
					break;
				case Keys.F8:
					if( this.cmdCancelar.Enabled )
					{
						this.cmdCancelar.Focus();
						this.cmdCancelar_Click(sender, e);
					}
					break;
				case Keys.F12:
					this.cmdCerrar.Focus();
					this.cmdCerrar_Click(sender, e);
					break;
			}
		}

		// Se recuperan los datos y saldos de la cuenta de crédito
		private void cbxCuentaCredito_Leave(object sender, System.EventArgs e)
		{
			// Reloads the account whose code the combo holds. On success the combo is locked, and
			// it stays locked until cancel or a type change re-enables it.
			if( this.grdSaldos.DataSource == null ) { return; }
			this.grdSaldos.DataSource = this.mccSaldos.GetTable();
			if( this.cbxCuentaCredito.Text != "" ) {			
				
				// An empty combo does nothing, and an unknown code shows an error and leaves the
				// combo editable.
				if(ccCuentaCredito.RecuperarRegistro(this.cbxCuentaCredito.Text)) 
				{
					this.txtCodigoCliente.Text = ccCuentaCredito.CodigoCliente.Trim();
					this.txtNombre.Text = ccCuentaCredito.Nombre;
					// RecuperarSaldos fills mccSaldos for the account, and the grid is rebound to
					// a fresh table from it.
					this.mccSaldos.RecuperarSaldos(ccCuentaCredito.CuentaCredito, false);
					// The shown balance is the sum of the charges across the loaded documents.
					this.txtSaldoActual.Value = this.mccSaldos.CalcularTotalCargos();
					this.grdSaldos.DataSource = this.mccSaldos.GetTable();
					this.cbxCuentaCredito.Enabled = false;
					this.cmdCancelar.Enabled = true;
				}
				else
				{
					MessageBox.Show("Error: La cuenta de crédito ingresada no existe dentro de la base de datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void cbxCuentaCredito_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Every change to the total recomputes the remaining amount as total minus credits already
		/// placed. For example, a total of 1000 with 600 placed leaves 400. A zero or negative
		/// total disables both buttons and leaves the remaining amount as it was.
		/// </summary>
		private void txtMontoTotal_ValueChanged(object sender, System.EventArgs e)
		{
			// Se ingreso el monto total del recibo
			if( this.txtMontoTotal.Value > 0 ) 
			{
				this.txtMontoRestante.Value = this.txtMontoTotal.Value - this.mccSaldos.CalcularTotalCreditos();
				this.cmdRegistrar.Enabled = true;
				this.cmdCancelar.Enabled = true;
			}
			else 
			{
				this.cmdRegistrar.Enabled = false;
				this.cmdCancelar.Enabled = false;
			}
		}

		// Configuramos la grid de saldos para esconder ciertas columnas
		private void grdSaldos_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// These column keys must exist in the table from GetTable, or the indexer throws. Only
			// the document number, document type, due date, balance and payment columns stay
			// visible.
			e.Layout.Bands[0].Columns["numerotransaccion"].Header.Caption = "numerotransaccion";
			e.Layout.Bands[0].Columns["numerotransaccion"].Header.VisiblePosition = 0;
			e.Layout.Bands[0].Columns["numerotransaccion"].Hidden=true;
			e.Layout.Bands[0].Columns["numerotransaccion"].TabStop = false;

			e.Layout.Bands[0].Columns["cuentacredito"].Header.Caption = "cuentacredito";
			e.Layout.Bands[0].Columns["cuentacredito"].Header.VisiblePosition = 1;
			e.Layout.Bands[0].Columns["cuentacredito"].Hidden=true;
			e.Layout.Bands[0].Columns["cuentacredito"].TabStop = false;

			e.Layout.Bands[0].Columns["sucursal"].Header.Caption = "sucursal";
			e.Layout.Bands[0].Columns["sucursal"].Header.VisiblePosition = 2;
			e.Layout.Bands[0].Columns["sucursal"].Hidden=true;
			e.Layout.Bands[0].Columns["sucursal"].TabStop = false;

			e.Layout.Bands[0].Columns["numerodocumento"].Header.Caption = "No. Documento";
			e.Layout.Bands[0].Columns["numerodocumento"].Header.VisiblePosition = 3;
			e.Layout.Bands[0].Columns["numerodocumento"].TabStop = false;

			e.Layout.Bands[0].Columns["tipodocumento"].Header.Caption = "Tipo Doc.";
			e.Layout.Bands[0].Columns["tipodocumento"].Header.VisiblePosition = 4;
			e.Layout.Bands[0].Columns["tipodocumento"].TabStop = false;

			e.Layout.Bands[0].Columns["numerodocumentoref"].Header.Caption = "numerodocumentoref";
			e.Layout.Bands[0].Columns["numerodocumentoref"].Header.VisiblePosition = 5;
			e.Layout.Bands[0].Columns["numerodocumentoref"].Hidden=true;
			e.Layout.Bands[0].Columns["numerodocumentoref"].TabStop = false;

			e.Layout.Bands[0].Columns["tipodocumentoref"].Header.Caption = "tipodocumentoref";
			e.Layout.Bands[0].Columns["tipodocumentoref"].Header.VisiblePosition = 6;
			e.Layout.Bands[0].Columns["tipodocumentoref"].Hidden=true;
			e.Layout.Bands[0].Columns["tipodocumentoref"].TabStop = false;

			e.Layout.Bands[0].Columns["fechaemision"].Header.Caption = "fechaemision";
			e.Layout.Bands[0].Columns["fechaemision"].Header.VisiblePosition = 7;
			e.Layout.Bands[0].Columns["fechaemision"].Hidden=true;
			e.Layout.Bands[0].Columns["fechaemision"].TabStop = false;
            
			e.Layout.Bands[0].Columns["fechavencimiento"].Header.Caption = "Fecha Venc.";
			e.Layout.Bands[0].Columns["fechavencimiento"].Header.VisiblePosition = 8;
			e.Layout.Bands[0].Columns["fechavencimiento"].TabStop = false;

			e.Layout.Bands[0].Columns["fechaultimopago"].Header.Caption = "fechaultimopago";
			e.Layout.Bands[0].Columns["fechaultimopago"].Header.VisiblePosition = 9;
			e.Layout.Bands[0].Columns["fechaultimopago"].Hidden=true;
			e.Layout.Bands[0].Columns["fechaultimopago"].TabStop = false;

			e.Layout.Bands[0].Columns["cargo"].Header.Caption = "Saldo";
			e.Layout.Bands[0].Columns["cargo"].Header.VisiblePosition = 10;
			e.Layout.Bands[0].Columns["cargo"].TabStop = false;
			e.Layout.Bands[0].Columns["cargo"].Format = "#,##0.00";

			// credito is the only column left as a tab stop, so Enter-as-Tab walks between payment
			// cells.
			e.Layout.Bands[0].Columns["credito"].Header.Caption = "Abono";
			e.Layout.Bands[0].Columns["credito"].Header.VisiblePosition = 11;
			e.Layout.Bands[0].Columns["credito"].Format = "#,##0.00";

			e.Layout.Bands[0].Columns["numeroorden"].Header.Caption = "numeroorden";
			e.Layout.Bands[0].Columns["numeroorden"].Header.VisiblePosition = 12;
			e.Layout.Bands[0].Columns["numeroorden"].Hidden=true;
			e.Layout.Bands[0].Columns["numeroorden"].TabStop = false;

			// Columns are resized to fill the grid width.
			e.Layout.AutoFitColumns = true;
		}

		// Se actualiza el valor de la columna de créditos, que sera el pago
		private void grdSaldos_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// A negative credit goes back to zero. Otherwise a credit is accepted only when it is at
			// most what fits in the row (the remaining amount plus the row's own credit) and at most
			// the document balance, else the cell is reset to the smaller of the two.
			if( e.Cell.Column.Key == "credito" ) {
				// The document object is found by row index, so the grid must not be sorted or
				// filtered apart from the collection.
				Galnelin.Core.MovimientoCliente pcMovimiento = (Galnelin.Core.MovimientoCliente) this.mccSaldos[e.Cell.Row.Index];
				bool bRevertir = false;
				// What fits in this row: the remaining amount as shown plus the credit the row already
				// held, never less than zero.
				decimal dDisponible = Math.Max(this.txtMontoRestante.Value + pcMovimiento.Credito, 0);
				if( e.Cell.Value != System.DBNull.Value && (decimal) e.Cell.Value < 0 ) 
				{
					// Only rows above zero are saved, so a negative credit would only raise the
					// remaining amount. The cell goes back to zero, which fires this handler again.
					MessageBox.Show("Error: No puede asignar un monto negativo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cell.Value = (decimal) 0;
				}
				else if( e.Cell.Value != System.DBNull.Value && (decimal) e.Cell.Value <= dDisponible ) 
				{
					// A value within the available amount must also not exceed the document
					// balance, cargo. Entering 450 against a cargo of 300 fails here.
					if(	(decimal) e.Cell.Value <= pcMovimiento.Cargo ) 
					{
						// The credit is stored on the collection object, which CrearCreditos and
						// CrearDocumentosSaldados later read when saving.
						pcMovimiento.Credito = (decimal) e.Cell.Value;									
						this.txtMontoRestante.Value = this.txtMontoTotal.Value - this.mccSaldos.CalcularTotalCreditos();				
					}
					else 
					{
						MessageBox.Show("Error: No puede asignar un monto mayor al saldo pendiente del documento.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						bRevertir = true;
					}
				}
				else 
				{
					// An emptied cell also ends up here, because both tests above require a
					// non-null value.
					MessageBox.Show("Error: No puede asignar un monto mayor al monto restante por asignar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					bRevertir = true;
				}

				// The rejected value is replaced by the smaller of the available amount and the
				// balance. With 500 available and a cargo of 300 the cell becomes 300, and that
				// assignment passes through this handler again and is accepted.
				if( bRevertir ) 
				{
					if(dDisponible < pcMovimiento.Cargo) 
					{
						e.Cell.Value = dDisponible;
					}
					else 
					{
						e.Cell.Value = pcMovimiento.Cargo;
					}
				}
			}
		}

		/// <summary>
		/// Sums the payment column over every deduction row, including the row just edited, because
		/// the grid has already stored the new value.
		/// </summary>
		private decimal sumaCreditos() {
			decimal lMontoCredito = 0;
			foreach (UltraGridRow ugrRow in this.grDetallePendientes.Rows)
			{
				lMontoCredito += Convert.ToDecimal(ugrRow.Cells["abono"].Value);
			}
			return lMontoCredito;

		}

		// Se saltan las columnas de solo lectura así como el control + enter
		private void grdSaldos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+Enter only moves focus to Registrar, and only when it is enabled. A plain Enter
			// behaves like Tab.
			if( ( Control.ModifierKeys & Keys.Control ) == Keys.Control ) {
				if( e.KeyCode == Keys.Return && this.cmdRegistrar.Enabled) {
					this.cmdRegistrar.Focus();
				}
			} 
			else if( e.KeyCode == Keys.Return ) {
				this.grdSaldos.PerformAction(UltraGridAction.NextCellByTab, false, false);
			}
		}

		private void grdSaldos_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			// No se permite borrar líneas
			e.Cancel = true;
		}

		/// <summary>
		/// Cancelling the row cancel keeps typed payments in place when the user presses Escape.
		/// </summary>
		private void grdSaldos_BeforeRowCancelUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			e.Cancel = true;
		}

		// Registramos el recibo y obtenemos los datos mas importantes a guardar de la fila en proceso
		private void cmdRegistrar_Click(object sender, System.EventArgs e)
		{		
			// The total is checked before the confirmation question, so a zero amount never asks.
			if( Convert.ToDecimal(this.txtMontoTotal.Value) <= 0 ) 
			{			
				global::Core.Clases.CajaDialogo.CajaDialogo.Error("Debe ingresar un monto total del recibo.");
				return;
			}

			if(global::Core.Clases.CajaDialogo.CajaDialogo.Question("¿Desea registrar el recibo?") != DialogResult.Yes ) 
			{
				return;
			}

			// A closed connection is reopened before any transaction starts.
			if( this.pscConnection.State != System.Data.ConnectionState.Open ) 
			{
				this.pscConnection.Open();
			}
			  
			// The switch runs only while Registrar is enabled, which needs a positive total. Type
			// 5 has no case, so nothing is saved for it here.
			if(this.cmdRegistrar.Enabled)
			{
				switch(Convert.ToInt32(this.OpcionRecibo.Value))
				{
					case 1:
						// Type 1 needs an account, the client code it filled, an issuer and a
						// concept. The whole total must also be placed, so the remaining amount
						// has to be exactly zero.
						if(	this.cbxCuentaCredito.Text.Trim() != ""	
							&& this.txtCodigoCliente.Text.Trim() != ""
							&& this.cmbEmisorRecibo.Text != ""
							&& this.txtConcepto.Text.Trim() != "")
						{						
							if(this.txtMontoRestante.Value == 0) 
							{
								PgSqlTransaction pscCommand;
								// The transaction belongs to the connection, so the commands below
								// on the same connection, including the commission, detail and
								// points calls, run inside it and commit or roll back together.
								pscCommand = this.pscConnection.BeginTransaction();
								bool confirmada = false;

								try
								{
									// Guardamos los datos del recibo, asi como sus detalles	
									this.txtNumeroRecibo.Text = this.ObtenerNumeroReciboAutomatico();

									// The emission date goes through ToString and DateTime.Parse,
									// so it depends on the current culture reading back its own
									// format. The credit movements are built first, and concepts
									// of type "REC" are derived from them.
									ConceptoCollection pcCollection = this.mccSaldos.CrearCreditos(this.txtNumeroRecibo.Text, "REC", System.DateTime.Parse(this.txtFechaEmision.Value.ToString())).CrearConceptos("REC");			

									Galnelin.Core.Recibo pRecibo = new Galnelin.Core.Recibo(this.pscConnection);
									// Type 1 stores the issuer combo's display text, not its
									// value.
									pRecibo.AgregarRegistro(this.txtNumeroRecibo.Text.Trim(), this.sSucursal.NumSucursal, this.ccCuentaCredito, System.DateTime.Parse(this.txtFechaEmision.Value.ToString()),this.txtMontoTotal.Value, pcCollection, this.cmbEmisorRecibo.Text.Trim(), this.txtConcepto.Text.Trim());
									MovimientoClienteCollection pcSaldos = this.mccSaldos.CrearDocumentosSaldados(System.DateTime.Parse(this.txtFechaEmision.Value.ToString()));

									// Only the receipt save receives the transaction object
									// explicitly. Each failed save rolls back both the database
									// and the in-memory objects.
									if(pRecibo.SalvarBaseDatos(pscCommand)) 
									{
										if(pcSaldos.SalvarBaseDatos()) 
										{
											System.Collections.ArrayList alComisiones = new System.Collections.ArrayList();

											// For each settled document, the mechanic and seller
											// commissions tied to that document number are dated
											// with the connection clock and marked no longer
											// pending.
											Iterator pIterador = new Iterator((AbstractCollection) pcSaldos);
											bool bTodoBien = true;
									
											MovimientoCliente pcMovimiento = (MovimientoCliente) pIterador.First();
											while(pcMovimiento != null) 
											{
												// Recuperar las comisiones de los mecánicos
												ComisionMecanico pcManecanico = new ComisionMecanico(ref this.pscConnection);
												if(pcManecanico.RecuperarRegistro(pcMovimiento.NumeroDocumento)) 
												{
													alComisiones.Add(pcManecanico);
													pcManecanico.Fecha = Tools.Now(this.pscConnection);
													pcManecanico.Pendiente = false;
													pcManecanico.ModificarRegistro();
													if(!pcManecanico.SalvarBaseDatos())
													{
														bTodoBien = false;
													}
												}

												// Recuperar las comisiones de los vendedores
												ComisionVendedor pcVendedor = new ComisionVendedor(ref this.pscConnection);
												if(pcVendedor.RecuperarRegistro(pcMovimiento.NumeroDocumento))
												{
													pcVendedor.Fecha = Tools.Now(this.pscConnection);
													pcVendedor.Pendiente = false;
													pcVendedor.ModificarRegistro();
													if(!pcVendedor.SalvarBaseDatos())
													{
														bTodoBien = false;
													}
												}
												pcMovimiento = (MovimientoCliente)pIterador.Next();
											}
								
											// Guardar el detalle del recibo
											if(!this.GuardarReciboDetalle()) 
											{
												bTodoBien = false;
											}

											// Points are checked before the commit and the result
											// is not tested. An exception here reaches the catch
											// and undoes everything.
											this.RevisarAcreditacionesPuntos(pRecibo.NumeroRecibo, "REC");
								       
											if(bTodoBien) 
											{												   
												// confirmada is set right after the commit, so a
												// later error while printing does not try to roll
												// back a committed transaction.
												pscCommand.Commit();
												confirmada = true;
												pRecibo.Commit();
												pcCollection.Commit();
												pcSaldos.Commit();
											   
						
												if(MessageBox.Show("Se ha creado el Recibo No. " + this.txtNumeroRecibo.Text.Trim() + "\nDesea Imprimirlo?", "GALNELIN", MessageBoxButtons.YesNo ,MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes ) 
												{
                                                // Printing happens only when the print counter can
                                                // be incremented for this receipt. The original is
                                                // printed first, then the copy.
                                                if(new Galnelin.Core.Facturacion.Base.Documento_Contables(pscConnection,this.txtNumeroRecibo.Text.Trim(),this.sSucursal.NumSucursal,Galnelin.Core.Facturacion.Base.Documento_Contables.Enumerador_Documentos_Contables.Recibo).IncrementarCantidadImpresiones(false,ulUserLogin))
                                                {													
                                                rptRecibos rptDocumento = new Galnelin.Reportes.rptRecibos(this.txtNumeroRecibo.Text.Trim(), this.sSucursal.NumSucursal, this.cbxCuentaCredito.Text.Trim(), this.pscConnection,Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Original);
                                                ImprimirRecibo(rptDocumento);

                                                rptDocumento = new Galnelin.Reportes.rptRecibos(this.txtNumeroRecibo.Text.Trim(), this.sSucursal.NumSucursal, this.cbxCuentaCredito.Text.Trim(), this.pscConnection,Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Copia);
                                                ImprimirRecibo(rptDocumento);
                                                }
												}
								
												// The form is reset for the next receipt after both
												// success and printing.
												this.cmdCancelar_Click(sender, e);
											}
											else 
											{
												pscCommand.Rollback();
												pRecibo.Rollback();
												pcCollection.Rollback();
												pcSaldos.Rollback();								
												MessageBox.Show("Error: No se pudo registrar los datos de las comisiones.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
											}
										}
										else 
										{
											pscCommand.Rollback();
											pRecibo.Rollback();
											pcCollection.Rollback();
											pcSaldos.Rollback();
											MessageBox.Show("Error: No se pudo registrar los datos en los movimientos del cliente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									}
									else 
									{
										pscCommand.Rollback();
										pRecibo.Rollback();
										pcCollection.Rollback();
										pcSaldos.Rollback();
										MessageBox.Show("Error: No se pudo registrar los datos del recibo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								} 
								catch (Exception ex) 
								{
									// An exception before the commit undoes the whole transaction, and
									// the message is shown to the cashier.
									if (!confirmada) pscCommand.Rollback();
									MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}
							else
							{
								MessageBox.Show("Error: No se ha asignado todo el monto del recibo como abono.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						else 
						{
							MessageBox.Show("Error: Falta ingresar algunos datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						break;
					case 2: //Recepciones de Empleados
						// Type 2 needs a concept and a fully placed total, but it does not check
						// the issuer.
						if(this.txtConcepto.Text.Trim()!="")
						{
							if(this.txtMontoRestante.Value == 0)
							{
								PgSqlTransaction pscCommand; 
								pscCommand = this.pscConnection.BeginTransaction();
								bool confirmada = false;
								try
								{
									Galnelin.CuentasxCobrar.Clases.ReciboDeducciones rd = new Galnelin.CuentasxCobrar.Clases.ReciboDeducciones(pscConnection);
									// The receipt number is generated by the deductions class, not
									// by sp_obtener_numerorecibo.
									rd.GenerarNumeroRecibo(this.sSucursal.NumSucursal);
									// Receipt type 2 is fixed here. The date is cast directly from
									// the editor, which type 2 leaves enabled.
									rd.LlenarEncabezadoRecibo((DateTime)this.txtFechaEmision.Value,this.sSucursal.NumSucursal,this.txtMontoTotal.Value,this.cmbEmisorRecibo.Value.ToString(),2,this.txtConcepto.Text.Trim());
									rd.LlenarDetalleRecibo(this.grDetallePendientes);
									// The save result is not tested, so only an exception stops
									// the commit.
									rd.SalvarBaseDatos();	
									// Payment rows are written against the number the deductions
									// class generated.
									this.GuardarTransaccionesPago(rd.sNumeroRecibo);
									
									pscCommand.Commit();
									confirmada = true;
									
									System.Windows.Forms.MessageBox.Show("Guardado Satisfactoriamente!!!");
									 
									if(MessageBox.Show("Se ha creado el Recibo No. " + rd.sNumeroRecibo + "\nDesea Imprimirlo?", "GALNELIN", MessageBoxButtons.YesNo ,MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes ) 
									{
                                    if(new Galnelin.Core.Facturacion.Base.Documento_Contables(pscConnection,rd.sNumeroRecibo,this.sSucursal.NumSucursal,Galnelin.Core.Facturacion.Base.Documento_Contables.Enumerador_Documentos_Contables.Recibo).IncrementarCantidadImpresiones(false,ulUserLogin))
                                    {
                                        // The account argument is empty because employee receipts
                                        // have no credit account.
                                        rptRecibos rptDocumento = new Galnelin.Reportes.rptRecibos(rd.sNumeroRecibo, this.sSucursal.NumSucursal, "", this.pscConnection,Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Original);
                                        ImprimirRecibo(rptDocumento);

                                        rptDocumento = new Galnelin.Reportes.rptRecibos(rd.sNumeroRecibo, this.sSucursal.NumSucursal, "", this.pscConnection,Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Copia);
                                        ImprimirRecibo(rptDocumento);
                                    }
									}
								
									this.cmdCancelar_Click(sender,e);//limpiar y colocar el cusor en el tipo de recibo.
								}
								catch(Exception ex)
								{
									if (!confirmada) pscCommand.Rollback();
									System.Windows.Forms.MessageBox.Show("Error ocurrio al postear las transaccion de pago " + ex.Message + ex.Source + ex.StackTrace);
								}
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("Todavia queda monto restante!!!");
							}
						}
						else
						{
							//Falta ingresar el concepto
							System.Windows.Forms.MessageBox.Show("Ingrese un concepto para el recibo!!!!!");
						}
						break;
					case 3:
					case 4:
						// Types 3 and 4 place no payments, so they need a name, an issuer, a
						// concept and a positive total, but no zero remaining amount.
						if(this.txtNombre.Text.Trim() != "") 
						{
							if(this.cmbEmisorRecibo.Text.Trim() != "") 
							{
								if(this.txtConcepto.Text.Trim() != "")
								{
									if(this.txtMontoTotal.Value > 0) {
										PgSqlTransaction pcCommand;
									
										pcCommand = this.pscConnection.BeginTransaction();
										bool confirmada = false;

										try
										{
											// Writes only the header, inside the transaction
											// started above.
											this.GuardarRecibo();
											pcCommand.Commit();             
											confirmada = true;

											if(MessageBox.Show("Se ha creado el Recibo No. " + this.txtNumeroRecibo.Text.Trim() + "\nDesea Imprimirlo?", "GALNELIN", MessageBoxButtons.YesNo ,MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes ) 
											{
                                            if(new Galnelin.Core.Facturacion.Base.Documento_Contables(pscConnection,this.txtNumeroRecibo.Text.Trim(),this.sSucursal.NumSucursal,Galnelin.Core.Facturacion.Base.Documento_Contables.Enumerador_Documentos_Contables.Recibo).IncrementarCantidadImpresiones(false,ulUserLogin))
                                            {
                                            // The account text passed here was emptied when the
                                            // type was chosen.
                                            rptRecibos rptDocumento = new Galnelin.Reportes.rptRecibos(this.txtNumeroRecibo.Text.Trim(), this.sSucursal.NumSucursal, this.cbxCuentaCredito.Text.Trim(), this.pscConnection,Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Original);
                                            ImprimirRecibo(rptDocumento);

                                            rptDocumento = new Galnelin.Reportes.rptRecibos(this.txtNumeroRecibo.Text.Trim(), this.sSucursal.NumSucursal, this.cbxCuentaCredito.Text.Trim(), this.pscConnection,Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Copia);
                                            ImprimirRecibo(rptDocumento);
                                            }
											}
								
											this.cmdCancelar_Click(sender, e);
										}
										catch(Exception ex)
										{
											if (!confirmada) pcCommand.Rollback();
											MessageBox.Show("Error al guardar el recibo " + ex.Message + ex.Source + ex.StackTrace);
										}
									}
									else 
									{
										// Each failed check selects or focuses the field to fix.
										MessageBox.Show("El monto del recibo debe ser mayor a cero!!!!!");
										this.txtMontoTotal.SelectAll();
										this.txtMontoTotal.Focus();
									}
								}
								else
								{
									MessageBox.Show("Ingrese un concepto para el recibo!!!!!");
									this.txtConcepto.Focus();
								}
							}
							else 
							{
								MessageBox.Show("Ingrese el emisor del recibo!!!!!");
								this.cmbEmisorRecibo.Focus();
							}
						}
						else 
						{
							MessageBox.Show("Debe ingresar el nombre de la persona!!! ");
							this.txtNombre.SelectAll();
							this.txtNombre.Focus();
						}
						break;
				}
			}
		}

		// Por cada documento abonado, revisar y acreditar los puntos ganados por el cliente
		private void RevisarAcreditacionesPuntos(string pNumeroDocumento, string pTipoDocumento)
		{
			// Runs for each document row with a payment above zero, sending its referenced invoice
			// number and type, the branch, the account, and the receipt number and type.
			foreach (UltraGridRow ugrRow in this.grdSaldos.Rows)
			{
				if(Convert.ToDecimal(ugrRow.Cells["credito"].Value) > 0)
				{
					string numfac = ugrRow.Cells["numerodocumentoref"].Text.Trim();
					string tipofac = ugrRow.Cells["tipodocumentoref"].Text.Trim();
					
					PgSqlCommand psCommand = new PgSqlCommand(@"select * from public.revisar_y_acreditar_puntos_facturas_creditos (
                              :numerodocumentoref, 
                              :tipodocumentoref, 
                              :sucursal ,
                              :cuentacredito ,
                              :numerodocumento,
                              :tipodocumento
                            ) ", this.pscConnection);
					psCommand.Parameters.Add ("numerodocumentoref", PgSqlType.VarChar).Value = numfac;
					psCommand.Parameters.Add ("tipodocumentoref", PgSqlType.VarChar).Value = tipofac;
					psCommand.Parameters.Add ("sucursal", PgSqlType.VarChar).Value = this.sSucursal.NumSucursal;
					psCommand.Parameters.Add ("cuentacredito", PgSqlType.VarChar).Value = this.ccCuentaCredito.CuentaCredito.Trim();
					psCommand.Parameters.Add ("numerodocumento", PgSqlType.VarChar).Value = pNumeroDocumento;
					psCommand.Parameters.Add ("tipodocumento", PgSqlType.VarChar).Value = pTipoDocumento;
					
					psCommand.ExecuteNonQuery();
				}
			}
		}
		
		/// <summary>
		/// Método para imprimir reporte especial de recibos
		/// </summary>
		/// <param name="rptDocumento"></param>
		private void ImprimirRecibo(Galnelin.Reportes.rptRecibos rptDocumento) 
		{
			// Renders on letter paper and prints straight to the printer with no dialog.
			rptDocumento.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
			try
			{
			rptDocumento.Run();
			try
			{
				// The printer name comes from the "impresora_inyeccion_caja" app setting. If
				// setting it throws, a warning is shown and printing still goes ahead.
				rptDocumento.Document.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["impresora_inyeccion_caja"];
			}
			catch
			{
				global::Core.Clases.CajaDialogo.CajaDialogo.Warning ("Falta la Clave [impresora_inyeccion_caja]");
			}
			GrapeCity.ActiveReports.PrintExtension.Print(rptDocumento.Document,false,false);//INYECCION
			}
			catch(Exception ex)
			{
				// Any failure in rendering or printing opens the report in a preview window that
				// is a child of this form's MDI parent.
				global::Core.Clases.CajaDialogo.CajaDialogo.Warning("No se pudo enviar orden de impresión directa..."+ex.Message);
				global::Galnelin.Reportes.frmReporteador rptFrmDocumento = new Galnelin.Reportes.frmReporteador(rptDocumento);
				rptFrmDocumento.MdiParent = this.MdiParent;
				rptFrmDocumento.Show();
			}
		}

		/// <summary>
		/// Writes the header for types 3 and 4 through sp_insert_encabezado_recibo.
		/// </summary>
		private void GuardarRecibo() 
		{
			// Recuperamos el consecutivo
			this.txtNumeroRecibo.Text = this.ObtenerNumeroReciboAutomatico();
			// The header date is the branch billing date, not the value in the date editor.
			DateTime fechaFactuacion = Tools.FacturacionDate(ref this.pscConnection,this.sSucursal.NumSucursal);

			// Guardamos el encabezado del recibo
			PgSqlCommand psCommand = new PgSqlCommand("select * from planilla.sp_insert_encabezado_recibo (:numerorecibo, :sucursal, :fechaemision, :monto, :codigoemisor, :tiporecibo, :concepto,:recibimosde) ", this.pscConnection);
			psCommand.Parameters.Add ("numerorecibo", PgSqlType.VarChar).Value = this.txtNumeroRecibo.Text.Trim();
			psCommand.Parameters.Add ("sucursal", PgSqlType.VarChar).Value = this.sSucursal.NumSucursal;
			psCommand.Parameters.Add ("fechaemision", PgSqlType.Date).Value = fechaFactuacion;
			psCommand.Parameters.Add ("monto", PgSqlType.Numeric).Value = this.txtMontoTotal.Value;
			// The issuer is the cashier code from the combo value, and the receipt type is the
			// option set value, 3 or 4.
			psCommand.Parameters.Add ("codigoemisor", PgSqlType.VarChar).Value = this.cmbEmisorRecibo.Value;
			psCommand.Parameters.Add ("tiporecibo", PgSqlType.Int4).Value = this.OpcionRecibo.Value;
			psCommand.Parameters.Add ("concepto", PgSqlType.VarChar).Value = this.txtConcepto.Text.Trim();
			// The person the money came from is saved from the name box, which only these types
			// make editable.
			psCommand.Parameters.Add ("recibimosde", PgSqlType.VarChar).Value = this.txtNombre.Text.Trim();

			psCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Writes one payment transaction for each deduction row with a payment above zero, dated
		/// from the emission editor.
		/// </summary>
		private void GuardarTransaccionesPago(string pNumeroRecibo) 
		{
			// Guardamos el detalle del recibo
			foreach (UltraGridRow ugrRow in this.grDetallePendientes.Rows)
			{
			
				if(Convert.ToDecimal(ugrRow.Cells["abono"].Value) > 0)
				{
					int lNumDeduccion = Convert.ToInt32(ugrRow.Cells["iddeduccion"].Value);
					decimal dAbono = Convert.ToDecimal(ugrRow.Cells["abono"].Value);

					PgSqlCommand psCommand = new PgSqlCommand("select * from planilla.insertar_transacciondepago (:iddeduccion, :monto, :fecha, :numerorecibo)", this.pscConnection);
					psCommand.Parameters.Add ("iddeduccion", PgSqlType.Int4).Value = lNumDeduccion;
					psCommand.Parameters.Add ("monto", PgSqlType.Numeric).Value = dAbono;
					psCommand.Parameters.Add ("fecha", PgSqlType.Date).Value = this.txtFechaEmision.Value;
					psCommand.Parameters.Add ("numerorecibo", PgSqlType.VarChar).Value = pNumeroRecibo;
					psCommand.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Inserts one detail row for each document with a credit above zero. The first failure
		/// shows the error and returns false, and the caller then rolls back the rows already
		/// inserted.
		/// </summary>
		private bool GuardarReciboDetalle() 
		{
			foreach (UltraGridRow ugrRow in this.grdSaldos.Rows)
			{
				try
				{
				if(Convert.ToDecimal(ugrRow.Cells["credito"].Value) > 0)
				{
						// Guardamos el detalle del recibo
					PgSqlCommand psCommand = new PgSqlCommand("select * from public.sp_insert_recibodetalle(:recibo,:numerodocumento,:monto,:sucursal,:cuentacredito, :tipodocumentoref)", this.pscConnection);
					psCommand.Parameters.Add ("recibo", PgSqlType.VarChar).Value = this.txtNumeroRecibo.Text.Trim();
					psCommand.Parameters.Add ("numerodocumento", PgSqlType.VarChar).Value = ugrRow.Cells["numerodocumento"].Value;
					psCommand.Parameters.Add ("monto", PgSqlType.Numeric).Value = ugrRow.Cells["credito"].Value;
					psCommand.Parameters.Add ("sucursal",  PgSqlType.Char).Value = this.sSucursal.NumSucursal;
					psCommand.Parameters.Add ("cuentacredito",  PgSqlType.Char).Value = ugrRow.Cells["cuentacredito"].Value;
					psCommand.Parameters.Add ("tipodocumentoref", PgSqlType.VarChar).Value = ugrRow.Cells["tipodocumentoref"].Value;
					psCommand.ExecuteNonQuery();
				}
				}
				catch(Exception er)
				{
					System.Windows.Forms.MessageBox.Show(er.Message+er.Source+er.StackTrace);
					return false;
				}
			}
			return true; 
		}
		
		// Se obtiene el número del recibo
		private string ObtenerNumeroReciboAutomatico()
		{
			// Asks the database for the next receipt number of this branch. A null result would
			// make ToString throw, and both callers run it inside their try blocks.
			PgSqlCommand psCommand = new PgSqlCommand("select * from public.sp_obtener_numerorecibo(:sucursal)", this.pscConnection);
			psCommand.Parameters.Add ("sucursal",  PgSqlType.VarChar).Value = this.sSucursal.NumSucursal;
			return psCommand.ExecuteScalar().ToString(); ;
		}

		/// <summary>
		/// Resets the form for a new receipt and builds fresh account and document objects so old
		/// balances cannot leak in. The date goes back to Tools.Now, and only choosing type 1 sets
		/// the billing date again.
		/// </summary>
		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			this.cbxCuentaCredito.Value = "";
			this.txtCodigoCliente.Text = "";
			this.txtNombre.Text = "";
			this.txtSaldoActual.Value = 0;
			this.txtNumeroRecibo.Text = "";
			this.txtFechaEmision.Value = Tools.Now(this.pscConnection);
			this.txtMontoTotal.Value = 0;
			this.cmbEmisorRecibo.Text = "";
			this.txtConcepto.Text = "";
			this.cmbEmisorRecibo.Value = DBNull.Value;
			this.dt.Clear();
			this.cmbCodigoEmpleado.Value = DBNull.Value;

			// Limpieza de controles adicionales
			this.txtMontoRestante.Value = 0;
			this.ccCuentaCredito = new ClienteCredito(this.pscConnection);
			this.mccSaldos = new MovimientoClienteCollection(this.pscConnection);
			this.grdSaldos.DataSource = this.mccSaldos.GetTable();
				
			// Desbloqueo de controles
			this.txtMontoTotal.Enabled = true;
			this.cmdRegistrar.Enabled = false;
			this.cmdCancelar.Enabled = false;
			this.cbxCuentaCredito.Enabled = true;
			// Focus returns to the receipt type so the next receipt starts there.
			this.OpcionRecibo.Focus();
		}

		private void cmdCerrar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		// Si se presiona enter, el foco se mueve al siguiente control
		private void cbxCuentaCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter moves to the concept, which fires Leave and loads the account. F2 opens an
			// account lookup whose choice is loaded when focus later leaves the combo.
			if( e.KeyCode == Keys.Return ) {
				this.txtConcepto.SelectAll();
				this.txtConcepto.Focus();
			}
			else if(e.KeyCode == Keys.F2) {
				Galnelin.Reportes.frmConsultaCuentasCredito frmConsulta = new Galnelin.Reportes.frmConsultaCuentasCredito(this.pscConnection);
				if(frmConsulta.ShowDialog()==DialogResult.OK) 
				{
					this.cbxCuentaCredito.Value = frmConsulta.CodigoSeleccionado;
				}
			}
		}

		/// <summary>
		/// Enter moves focus onward along the form's entry order.
		/// </summary>
		private void txtNumeroRecibo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return ) {
				this.txtFechaEmision.Focus();
			}
		}

		private void txtFechaEmision_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return ) {
				this.txtMontoTotal.Focus();
			}
		}

		/// <summary>
		/// Enter locks the total and opens the first payment cell, but only when the total is
		/// positive and rows exist. Locking the total keeps it fixed while payments are spread, and
		/// cancel or a type change unlocks it.
		/// </summary>
		private void txtMontoTotal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return ) {
				if(Convert.ToInt32(this.OpcionRecibo.Value) == 1)
				{
					if(this.txtMontoTotal.Value > 0 && this.grdSaldos.Rows.Count > 0) 
					{
						this.grdSaldos.Focus();
						this.grdSaldos.Focus();
						this.grdSaldos.ActiveCell = this.grdSaldos.Rows[0].Cells["credito"];
						this.grdSaldos.PerformAction(UltraGridAction.EnterEditMode, false, false);
						this.txtMontoTotal.Enabled = false;
					}
				}
				else if (Convert.ToInt32(this.OpcionRecibo.Value) == 2)
				{
					if(this.txtMontoTotal.Value > 0 && this.grDetallePendientes.Rows.Count > 0) 
					{
						this.grDetallePendientes.Focus();
						this.grDetallePendientes.ActiveCell = this.grDetallePendientes.Rows[0].Cells["abono"];
						this.grDetallePendientes.PerformAction(UltraGridAction.EnterEditMode, false, false);
						this.txtMontoTotal.Enabled = false;
					}

				}
				else 
				{
					this.cmdRegistrar.Focus();
				}
			}
		}

		/// <summary>
		/// Selecting the whole date on entry lets the user type over it.
		/// </summary>
		private void txtFechaEmision_Enter(object sender, System.EventArgs e)
		{
			this.txtFechaEmision.SelectAll();
		}

		/// <summary>
		/// Skipped for type 1, whose date is locked. A future date needs authorisation, and a
		/// refusal or a failed check puts the date back to the connection's current time.
		/// </summary>
		private void txtFechaEmision_Validated(object sender, System.EventArgs e)
		{
			if(Convert.ToInt32(this.OpcionRecibo.Value) != 1) 
			{
				DateTime pcHoy = Tools.Now(this.pscConnection);
				if((DateTime)this.txtFechaEmision.Value > pcHoy) 
				{
					if(AlertasSistema.Question("La fecha ingresada es mayor a la actual. Si desea postfechar el documento necesita autorizacion.\nDesea ingresar clave?") == DialogResult.Yes) 
					{
						frmValidacionUsuario frmValidar = new frmValidacionUsuario(this.pscConnection);
						try
						{
							frmValidar.ValidarUsuario(this.sUsuario);
						}
						catch (GalnelinException ae) 
						{
							AlertasSistema.Error(ae.Message);
							this.txtFechaEmision.Value = pcHoy;
							this.txtFechaEmision.SelectAll();
							this.txtFechaEmision.Focus();
						}
					}
					else 
					{
						this.txtFechaEmision.Value = pcHoy;
						this.txtFechaEmision.SelectAll();
						this.txtFechaEmision.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Both states clear the manual number, and only the checked state lets it be typed.
		/// </summary>
		private void chkReciboManual_CheckedValueChanged(object sender, System.EventArgs e)
		{
			if(this.chkReciboManual.Checked) {
				this.txtNumeroRecibo.Value = "";
				this.txtNumeroRecibo.Enabled = true;
			}
			else {
				this.txtNumeroRecibo.Value = "";
				this.txtNumeroRecibo.Enabled = false;
			}
		}

		private void cmbEmisorRecibo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return ) {
				this.txtMontoTotal.SelectAll();
				this.txtMontoTotal.Focus();
			}
		}

		/// <summary>
		/// Toggles editing of the provisional number box, clearing the main receipt number either
		/// way.
		/// </summary>
		private void ultraCheckEditor1_CheckedValueChanged(object sender, System.EventArgs e)
		{
			if(this.chkReciboProvisional.Checked) 
			{
				this.txtNumeroRecibo.Text = "";
				this.txtNumeroReciboProvisional.Enabled = true;
			}
			else 
			{
				this.txtNumeroRecibo.Text = "";
				this.txtNumeroReciboProvisional.Enabled = false;
			}
		}

		#endregion

		/// <summary>
		/// Every type change clears the form first, then picks the navigation page and shows the
		/// controls for that type. Type 5 has no case below, so the first page keeps its previous
		/// layout.
		/// </summary>
		private void OpcionRecibo_ValueChanged(object sender, System.EventArgs e)
		{
			this.LimpiarPantalla();
			this.txtFechaEmision.Value =  System.DateTime.Now;
			this.txtFechaEmision.Enabled =true;
			// Si el usuario selecciona Nuevo Recibo de Cxc dejamos habilitada el TAB primero para visualizar el nuevo control
			if(Convert.ToInt16(this.OpcionRecibo.Value) == 5)
			{
				this.navigationFrame1.SelectedPage = this.navigationPage2;
			}
			else
			{
				this.navigationFrame1.SelectedPage = this.navigationPage1;
			}
			switch (Convert.ToInt16(this.OpcionRecibo.Value))
			{
				case 1:
					this.cmbCodigoEmpleado.Visible = false;
					this.lblEmpleado.Visible = false;
					this.lblBuscar.Visible = false;
					this.grDetallePendientes.Visible = false;
					// Type 1 locks the date to the branch billing date, while type 2 keeps the
					// editable current time set above.
					this.txtFechaEmision.Enabled =false;
					this.txtFechaEmision.Value = this.CapturarFechaRecibo();
					this.grdSaldos.Visible = true;
					this.lblCliente.Visible = true;
					this.txtNombre.Enabled = false;
					this.txtNombre.ReadOnly = true;
					this.lblCuentaCredito.Visible = true;
					this.txtCodigoCliente.Visible = true;
					this.cbxCuentaCredito.Visible = true;
					this.Agrupacion4.Visible = true;
					this.Size = this.szTamanio_Inicial_Pantalla;
					this.cbxCuentaCredito.Focus();
					break;
				case 2:
					this.lblEmpleado.Visible = true;
					this.cmbCodigoEmpleado.Visible = true;
					this.lblBuscar.Visible = true;
					this.grDetallePendientes.Visible = true;
					this.grdSaldos.Visible = false;
					this.txtNombre.Enabled = false;
					this.lblCliente.Visible = false;
					this.txtNombre.ReadOnly = true;
					this.lblCuentaCredito.Visible = false;
					this.txtCodigoCliente.Visible = false;
					this.cbxCuentaCredito.Visible = false;
					this.Agrupacion4.Visible = true;
					this.Size = this.szTamanio_Inicial_Pantalla;
					this.cmbCodigoEmpleado.Focus();
					break;
				case 3:
				case 4:
					this.cmbCodigoEmpleado.Visible = false;
					this.lblEmpleado.Visible = false;
					this.lblBuscar.Visible = false;
					this.txtNombre.ReadOnly = false;
					this.grDetallePendientes.Visible = false;
					this.grdSaldos.Visible = false;
					this.txtNombre.Enabled = true;
					this.lblEmpleado.Visible = false;
					this.Agrupacion4.Visible = false;
					this.cbxCuentaCredito.Visible = false;
					this.txtCodigoCliente.Visible = false;
					this.lblCuentaCredito.Visible = false;
					this.lblCliente.Visible = false;
					this.Size = new System.Drawing.Size(548,332);
					this.txtNombre.SelectAll();
					this.txtNombre.Focus();
					break;
			}
		}

		/// <summary>
		/// Branch billing date from the database, returned as object so it can go straight into the
		/// editor value.
		/// </summary>
		private object CapturarFechaRecibo()
		{
			return Galnelin.Core.Tools.FacturacionDate(ref this.pscConnection,this.sSucursal.NumSucursal);
		}

		// Limpiamos la pantalla
		private void LimpiarPantalla()
		{
			this.cbxCuentaCredito.Value = "";
			this.txtCodigoCliente.Text = "";
			this.txtNombre.Text = "";
			this.txtSaldoActual.Value = 0;
			this.txtNumeroRecibo.Text = "";
			this.txtFechaEmision.Value = Tools.Now(this.pscConnection);
			this.txtMontoTotal.Value = 0;
			this.cmbEmisorRecibo.Value = DBNull.Value;
			this.txtConcepto.Text = "";
			this.dt.Clear();
			this.cmbCodigoEmpleado.Value = DBNull.Value;

			// Limpieza de controles adicionales
			this.txtMontoRestante.Value = 0;
			this.ccCuentaCredito = new ClienteCredito(this.pscConnection);
			this.mccSaldos = new MovimientoClienteCollection(this.pscConnection);
			this.grdSaldos.DataSource = this.mccSaldos.GetTable();
				
			// Desbloqueo de controles
			this.txtMontoTotal.Enabled = true;
			this.cmdRegistrar.Enabled = false;
			this.cmdCancelar.Enabled = false;
			this.cbxCuentaCredito.Enabled = true;
		}

		/// <summary>
		/// F2 opens the employee lookup with this form as owner. The chosen code is loaded when
		/// focus leaves the combo.
		/// </summary>
		private void cmbCodigoEmpleado_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return ) {
				this.txtConcepto.SelectAll();
				this.txtConcepto.Focus();
			}
			else if(e.KeyCode == Keys.F2) {
				Galnelin.CuentasxCobrar.frmConsulta_Empleado frmConsult = new Galnelin.CuentasxCobrar.frmConsulta_Empleado(this.pscConnection);
				if(frmConsult.ShowDialog(this)==DialogResult.OK) {
					this.cmbCodigoEmpleado.Value = frmConsult.sCodigoEmpleado;
				}
			}
		}

		private void OpcionRecibo_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The employee's deductions are loaded only when CargarDatosEmpleado reports a record for
		/// the code and branch. The shown balance is then the sum of their balances.
		/// </summary>
		private void cmbCodigoEmpleado_Leave(object sender, System.EventArgs e)
		{
			if(this.cmbCodigoEmpleado.Text.Trim() != "") 
			{
				Galnelin.CuentasxCobrar.Clases.Empleado pcEmpleado = new Galnelin.CuentasxCobrar.Clases.Empleado(this.pscConnection);
				pcEmpleado.CargarDatosEmpleado(this.cmbCodigoEmpleado.Text.Trim(),this.sSucursal.NumSucursal);
				if(pcEmpleado.Recuperado) 
				{
					this.txtNombre.Value = pcEmpleado.Primernombre + " " + pcEmpleado.Segundonombre + " " + pcEmpleado.Primerapellido + " " + pcEmpleado.Segundoapellido;
					this.CargarDeduccionesPendientes(this.cmbCodigoEmpleado.Value.ToString());
					this.txtSaldoActual.Value = SumaCargos();
				}
				else
				{
					MessageBox.Show("No se pudo recuperar el empleado");
				}
			}
		}

		/// <summary>
		/// Sums the balance column of the loaded deductions.
		/// </summary>
		private decimal SumaCargos()
		{
			decimal retorno = 0;
			foreach (UltraGridRow ugrRow in this.grDetallePendientes.Rows)
			{
				retorno += Convert.ToDecimal(ugrRow.Cells["saldo"].Value);
			}
			return retorno;
		}

		private void CargarDeduccionesPendientes(string sCodigoEmpleado)
		{
			// Only deductions with a balance above zero are loaded, oldest first. Each row starts
			// with a payment of 0.00, so the payment sums work on fresh rows.
			PgSqlCommand psCommand = new PgSqlCommand("select iddeduccion, fechaotorgado ,tipodeduccion,saldo , 0.00 as abono from planilla.sp_deduccionxempleado(:codigoempleado, :sucursal)  where saldo > 0  order by fechaotorgado", this.pscConnection);
			psCommand.Parameters.Add ("codigoempleado", PgSqlType.VarChar).Value = sCodigoEmpleado;
			psCommand.Parameters.Add ("sucursal", PgSqlType.VarChar).Value = this.sSucursal.NumSucursal;
			PgSqlDataAdapter psAdapter = new PgSqlDataAdapter(psCommand);
			// The table is cleared first because Fill would otherwise add this employee's rows to
			// the previous ones.
			this.dt.Clear();
			psAdapter.Fill(dt);
		}

		private void grDetallePendientes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Both checks run, so Ctrl+Enter first tabs to the next cell and then focuses
			// Registrar.
			if( e.KeyCode == Keys.Return) {
				this.grDetallePendientes.PerformAction(UltraGridAction.NextCellByTab, false, false);
			}
			if( e.Control && e.KeyCode == Keys.Return) 
			{
				this.cmdRegistrar.Focus();
			}
		}

		private void grDetallePendientes_AfterCellActivate(object sender, System.EventArgs e)
		{
		}
		
		// Se actualiza el valor de la columna de abonos, que sera el pago
		private void grDetallePendientes_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			bool bRevertir = false;

			if(e.Cell.Column.Key == "abono" ) {
				UltraGridRow ugrRow;
				// The balance is read from the active row, which is the row being edited.
				ugrRow = this.grDetallePendientes.ActiveRow;
				// What fits in this row: the remaining amount plus the payment the row already held, that
				// is the total less the other rows' payments, never less than zero.
				decimal dDisponible = Math.Max(Convert.ToDecimal(this.txtMontoTotal.Value) - (this.sumaCreditos() - Convert.ToDecimal(e.Cell.Value)), 0);
				// Same rule as the customer grid: a negative payment goes back to zero, and the
				// payment may not exceed the remaining amount or the deduction balance.
				if(Convert.ToDecimal(e.Cell.Value) < 0) 
				{
					// Only rows above zero are saved, so a negative payment would only raise the
					// remaining amount.
					MessageBox.Show("Error: No puede asignar un monto negativo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Grid events are off while the value is reset, so this handler does not run
					// again. The remaining amount is therefore recomputed by hand.
					this.grDetallePendientes.EventManager.AllEventsEnabled = false;
					e.Cell.Value = (decimal) 0;
					this.grDetallePendientes.EventManager.AllEventsEnabled = true;
					this.txtMontoRestante.Value = Convert.ToDecimal(this.txtMontoTotal.Value) - this.sumaCreditos();
				}
				else if(Convert.ToDecimal(e.Cell.Value) <= dDisponible) 
				{
					if(Convert.ToDecimal(e.Cell.Value) <= Convert.ToDecimal(ugrRow.Cells["saldo"].Value) ) 
					{
						this.txtMontoRestante.Value = Convert.ToDecimal(this.txtMontoTotal.Value) - this.sumaCreditos();		
					}
					else 
					{
						MessageBox.Show("Error: No puede asignar un monto mayor al saldo pendiente del documento.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						bRevertir = true;
					}
				}
				else 
				{
					MessageBox.Show("Error: No puede asignar un monto mayor al monto restante por asignar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					bRevertir = true;
				}

				if( bRevertir ) 
				{
					// The rejected value becomes the smaller of what is available and the balance.
					// In the example, 400 available against a balance of 800 sets the cell to 400
					// and leaves 0 remaining.
					if(dDisponible < Convert.ToDecimal(ugrRow.Cells["saldo"].Value)) 
					{
						this.grDetallePendientes.EventManager.AllEventsEnabled = false;
						e.Cell.Value = dDisponible;
						this.grDetallePendientes.EventManager.AllEventsEnabled = true;
						// After capping to what fits in the row, the whole total is assigned, so
						// nothing remains, unless the other rows already exceed a lowered total.
						this.txtMontoRestante.Value = Convert.ToDecimal(this.txtMontoTotal.Value) - this.sumaCreditos();
					}
					else 
					{
						this.grDetallePendientes.EventManager.AllEventsEnabled = false;
						e.Cell.Value = ugrRow.Cells["saldo"].Value;
						this.grDetallePendientes.EventManager.AllEventsEnabled = true;
						this.txtMontoRestante.Value = Convert.ToDecimal(this.txtMontoTotal.Value) - this.sumaCreditos();
					}
				}
			}
		}

		/// <summary>
		/// Enter moves from the concept to the issuer, then the issuer's Enter moves on to the
		/// total.
		/// </summary>
		private void txtConcepto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return ) {				
				this.cmbEmisorRecibo.Focus();
			}
		}

		/// <summary>
		/// For types 3 and 4, Enter after the name moves on to the concept.
		/// </summary>
		private void txtNombre_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return ) {
				this.txtConcepto.SelectAll();
				this.txtConcepto.Focus();
			}
		}

		private void txtNombre_ValueChanged(object sender, System.EventArgs e)
		{
		}
	}
}
