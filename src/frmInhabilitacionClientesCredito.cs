/*
 * Windows Forms screen for disabling a client's credit account in PostgreSQL. The user picks an
 * active client in cbxCodigoCliente, and its TextChanged and Leave handlers load the client's
 * names and fill cbxCuentaCredito with that client's accounts. Picking an account loads the
 * ClienteCredito fields, city and contacts, and enables the Inhabilitar and Cancelar buttons.
 * Inhabilitar marks the account disabled, saves it inside a transaction, then resets the screen
 * through cmdCancelar_Click. Every query and business object shares pscConnection, which either
 * comes from a ConnectionPool and is returned in Dispose, or is supplied by the caller and left
 * open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.Misc;
using System.Data;
using Galnelin.Core;
using Devart.Data.PostgreSql;
using Galnelin.Reportes;

namespace Galnelin.CuentasXCobrar
{
	/// <summary>
	/// Every detail field is disabled, so the only inputs are the two code combos, the F2 search
	/// dialogs and the buttons; what the screen shows and saves lives in cCliente, ccCuentaCredito
	/// and cccContactos.
	/// </summary>
	public class frmInhabilitacionClientesCredito : System.Windows.Forms.Form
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
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxCuentaCredito;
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
		private Infragistics.Win.Misc.UltraButton cmdInhabilitar;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxCiudad;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtFechaIngreso;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set only by the connection-string constructor; stays null when a connection is passed
		/// in.
		/// </summary>
		private ConnectionPool cpPool;
		/// <summary>
		/// Tells Dispose whether this form owns pscConnection and must return it to cpPool.
		/// </summary>
		private bool usandoPool;
		/// <summary>
		/// Reloaded through RecuperarRegistro whenever the client code changes, and replaced by a
		/// fresh instance on Cancelar.
		/// </summary>
		private Cliente cCliente;
		/// <summary>
		/// The account that Inhabilitar marks disabled and saves; it holds whatever record the last
		/// successful RecuperarRegistro loaded.
		/// </summary>
		private ClienteCredito ccCuentaCredito;
		/// <summary>
		/// Data source of grdContactos; once an account loads it becomes the same object as
		/// ccCuentaCredito.Contactos, so the grid shows the collection that gets committed or
		/// rolled back.
		/// </summary>
		private ContactoClienteCollection cccContactos;
		/// <summary>
		/// Single connection used by every command, business object and Tools.Now call on this
		/// form.
		/// </summary>
		private PgSqlConnection pscConnection;
		private Sucursal sSucursal;
		/// <summary>
		/// Opens a connection from the pool for the given connection string; the form keeps it
		/// until Dispose gives it back.
		/// </summary>
		public frmInhabilitacionClientesCredito(string psConnectionString, string psSucursal)
		{
			InitializeComponent();
			
			this.cpPool = ConnectionPool.InstanceOf(psConnectionString);
			this.pscConnection = this.cpPool.Open();
			this.usandoPool = true;
			
			this.sSucursal = new Sucursal(pscConnection);
			sSucursal.RecuperarRegistro(psSucursal);
			
			this.cCliente = new Galnelin.Core.Cliente(pscConnection);
			this.ccCuentaCredito = new Galnelin.Core.ClienteCredito(pscConnection);
			this.cccContactos = new Galnelin.Core.ContactoClienteCollection(pscConnection);
			
			// The combos are bound to empty in-memory tables named "Clientes" and "Cuentas" with
			// columns "Código"/"Cuenta" and "Nombre"; LlenarComboBox and the F2 search look these
			// tables and columns up by name, so the names here must stay in step.
			this.cbxCodigoCliente.DataSource = new DataSet("DatosClientes");
			DataTable dtClientes = ((DataSet)this.cbxCodigoCliente.DataSource).Tables.Add("Clientes");
			dtClientes.Columns.Add("Código", typeof (string));
			dtClientes.Columns.Add("Nombre", typeof (string));
			this.cbxCodigoCliente.DataMember = "Clientes";
			
			this.cbxCuentaCredito.DataSource = new DataSet("DatosCuentas");
			DataTable dtCuentas = ((DataSet)this.cbxCuentaCredito.DataSource).Tables.Add("Cuentas");
			dtCuentas.Columns.Add("Cuenta", typeof (string));
			dtCuentas.Columns.Add("Nombre", typeof (string));
			this.cbxCuentaCredito.DataMember = "Cuentas";
			
			// Builds the "Tipos" value list before the grid is bound below, because
			// grdContactos_InitializeLayout attaches that list to the tipocontacto column.
			this.LlenarDropDown();
			this.txtFechaIngreso.Value = Tools.Now(pscConnection);
			
			// The city combo must be bound before an account loads, since cbxCuentaCredito_Leave
			// sets its Value by city code.
			this.CargarCiudades();
			
			// Binding an empty contact table gives the grid its columns before any account is
			// chosen.
			this.grdContactos.DataSource = cccContactos.GetTable();
		}
		/// <summary>
		/// Same setup as the pooled constructor, but the caller owns the connection: usandoPool is
		/// false, so Dispose leaves it open.
		/// </summary>
		public frmInhabilitacionClientesCredito(PgSqlConnection pConnection,string psSucursal)
		{
			InitializeComponent();
			
			this.pscConnection = pConnection;
			this.usandoPool = false;
			
			this.sSucursal = new Sucursal(pscConnection);
			sSucursal.RecuperarRegistro(psSucursal);
			
			this.cCliente = new Galnelin.Core.Cliente(pscConnection);
			this.ccCuentaCredito = new Galnelin.Core.ClienteCredito(pscConnection);
			this.cccContactos = new Galnelin.Core.ContactoClienteCollection(pscConnection);
			
			this.cbxCodigoCliente.DataSource = new DataSet("DatosClientes");
			DataTable dtClientes = ((DataSet)this.cbxCodigoCliente.DataSource).Tables.Add("Clientes");
			dtClientes.Columns.Add("Código", typeof (string));
			dtClientes.Columns.Add("Nombre", typeof (string));
			this.cbxCodigoCliente.DataMember = "Clientes";
			
			this.cbxCuentaCredito.DataSource = new DataSet("DatosCuentas");
			DataTable dtCuentas = ((DataSet)this.cbxCuentaCredito.DataSource).Tables.Add("Cuentas");
			dtCuentas.Columns.Add("Cuenta", typeof (string));
			dtCuentas.Columns.Add("Nombre", typeof (string));
			this.cbxCuentaCredito.DataMember = "Cuentas";
			
			this.LlenarDropDown();
			this.txtFechaIngreso.Value = Tools.Now(pscConnection);
			
			this.CargarCiudades();
			
			this.grdContactos.DataSource = cccContactos.GetTable();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// A pooled connection goes back to cpPool and the field is cleared; a caller-supplied
			// connection is not touched here.
			if(usandoPool)
			{
				cpPool.Close(pscConnection);
				pscConnection = null;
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmInhabilitacionClientesCredito));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.ilImagenes = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtFechaIngreso = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.cbxCodigoCliente = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.txtApellidoCliente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNombreCliente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbxCiudad = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.cbxCuentaCredito = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.txtApartadoPostal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNombreCuenta = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
			this.cmdInhabilitar = new Infragistics.Win.Misc.UltraButton();
			this.txtInteresCobrar = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtLimiteCredito = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.txtFax = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtTelefono2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtTelefono3 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtTelefono1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.grdContactos = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.txtRtn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.txtDireccion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaIngreso)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxCodigoCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApellidoCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbxCiudad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxCuentaCredito)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApartadoPostal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLimiteCredito)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdContactos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
			this.SuspendLayout();
			// 
			// ilImagenes
			// 
			this.ilImagenes.ImageSize = new System.Drawing.Size(16, 16);
			this.ilImagenes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilImagenes.ImageStream")));
			this.ilImagenes.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtFechaIngreso);
			this.groupBox1.Controls.Add(this.cbxCodigoCliente);
			this.groupBox1.Controls.Add(this.ultraPictureBox1);
			this.groupBox1.Controls.Add(this.txtApellidoCliente);
			this.groupBox1.Controls.Add(this.ultraLabel6);
			this.groupBox1.Controls.Add(this.ultraLabel10);
			this.groupBox1.Controls.Add(this.txtNombreCliente);
			this.groupBox1.Controls.Add(this.ultraLabel2);
			this.groupBox1.Controls.Add(this.ultraLabel1);
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(744, 88);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Datos del Cliente";
			// 
			// txtFechaIngreso
			// 
			appearance1.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtFechaIngreso.Appearance = appearance1;
			this.txtFechaIngreso.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtFechaIngreso.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.txtFechaIngreso.Enabled = false;
			this.txtFechaIngreso.FormatProvider = new System.Globalization.CultureInfo("es-HN");
			this.txtFechaIngreso.FormatString = "dd/MM/yyyy hh:mm:ss tt";
			this.txtFechaIngreso.Location = new System.Drawing.Point(392, 24);
			this.txtFechaIngreso.MaskInput = "dd/mm/yyyy";
			this.txtFechaIngreso.Name = "txtFechaIngreso";
			this.txtFechaIngreso.Size = new System.Drawing.Size(144, 22);
			this.txtFechaIngreso.TabIndex = 40;
			// 
			// cbxCodigoCliente
			// 
			this.cbxCodigoCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cbxCodigoCliente.DisplayMember = "";
			this.cbxCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.cbxCodigoCliente.Location = new System.Drawing.Point(112, 24);
			this.cbxCodigoCliente.Name = "cbxCodigoCliente";
			this.cbxCodigoCliente.Size = new System.Drawing.Size(112, 22);
			this.cbxCodigoCliente.TabIndex = 0;
			this.cbxCodigoCliente.ValueMember = "";
			this.cbxCodigoCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCodigoCliente_KeyDown);
			this.cbxCodigoCliente.Leave += new System.EventHandler(this.cbxCodigoCliente_Leave);
			this.cbxCodigoCliente.TextChanged += new System.EventHandler(this.cbxCodigoCliente_TextChanged);
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Location = new System.Drawing.Point(632, 16);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(88, 40);
			this.ultraPictureBox1.TabIndex = 39;
			// 
			// txtApellidoCliente
			// 
			this.txtApellidoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtApellidoCliente.Enabled = false;
			this.txtApellidoCliente.Location = new System.Drawing.Point(360, 56);
			this.txtApellidoCliente.Name = "txtApellidoCliente";
			this.txtApellidoCliente.Size = new System.Drawing.Size(208, 22);
			this.txtApellidoCliente.TabIndex = 3;
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Location = new System.Drawing.Point(304, 56);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(53, 15);
			this.ultraLabel6.TabIndex = 37;
			this.ultraLabel6.Text = "Apellido:";
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.Location = new System.Drawing.Point(304, 28);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(85, 15);
			this.ultraLabel10.TabIndex = 18;
			this.ultraLabel10.Text = "Fecha Ingreso:";
			// 
			// txtNombreCliente
			// 
			this.txtNombreCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtNombreCliente.Enabled = false;
			this.txtNombreCliente.Location = new System.Drawing.Point(72, 56);
			this.txtNombreCliente.Name = "txtNombreCliente";
			this.txtNombreCliente.Size = new System.Drawing.Size(208, 22);
			this.txtNombreCliente.TabIndex = 2;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(16, 56);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(51, 15);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Nombre:";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(16, 24);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(88, 15);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Código Cliente:";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbxCiudad);
			this.groupBox2.Controls.Add(this.ultraLabel14);
			this.groupBox2.Controls.Add(this.cbxCuentaCredito);
			this.groupBox2.Controls.Add(this.txtApartadoPostal);
			this.groupBox2.Controls.Add(this.ultraLabel13);
			this.groupBox2.Controls.Add(this.txtNombreCuenta);
			this.groupBox2.Controls.Add(this.ultraLabel7);
			this.groupBox2.Controls.Add(this.ultraLabel9);
			this.groupBox2.Controls.Add(this.cmdCerrar);
			this.groupBox2.Controls.Add(this.cmdCancelar);
			this.groupBox2.Controls.Add(this.cmdInhabilitar);
			this.groupBox2.Controls.Add(this.txtInteresCobrar);
			this.groupBox2.Controls.Add(this.txtLimiteCredito);
			this.groupBox2.Controls.Add(this.txtFax);
			this.groupBox2.Controls.Add(this.txtTelefono2);
			this.groupBox2.Controls.Add(this.txtTelefono3);
			this.groupBox2.Controls.Add(this.txtTelefono1);
			this.groupBox2.Controls.Add(this.ultraLabel5);
			this.groupBox2.Controls.Add(this.ultraLabel4);
			this.groupBox2.Controls.Add(this.grdContactos);
			this.groupBox2.Controls.Add(this.ultraLabel12);
			this.groupBox2.Controls.Add(this.ultraLabel11);
			this.groupBox2.Controls.Add(this.txtRtn);
			this.groupBox2.Controls.Add(this.ultraLabel8);
			this.groupBox2.Controls.Add(this.txtDireccion);
			this.groupBox2.Controls.Add(this.ultraLabel3);
			this.groupBox2.ForeColor = System.Drawing.Color.Black;
			this.groupBox2.Location = new System.Drawing.Point(8, 104);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(744, 360);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Datos de la Cuenta de Crédito";
			// 
			// cbxCiudad
			// 
			this.cbxCiudad.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cbxCiudad.DisplayMember = "";
			this.cbxCiudad.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.cbxCiudad.Enabled = false;
			this.cbxCiudad.Location = new System.Drawing.Point(376, 24);
			this.cbxCiudad.Name = "cbxCiudad";
			this.cbxCiudad.Size = new System.Drawing.Size(104, 22);
			this.cbxCiudad.TabIndex = 60;
			this.cbxCiudad.ValueMember = "";
			this.cbxCiudad.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbxCiudad_InitializeLayout);
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.Location = new System.Drawing.Point(312, 24);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(46, 15);
			this.ultraLabel14.TabIndex = 61;
			this.ultraLabel14.Text = "Ciudad:";
			// 
			// cbxCuentaCredito
			// 
			this.cbxCuentaCredito.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cbxCuentaCredito.DisplayMember = "";
			this.cbxCuentaCredito.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.cbxCuentaCredito.Location = new System.Drawing.Point(112, 24);
			this.cbxCuentaCredito.Name = "cbxCuentaCredito";
			this.cbxCuentaCredito.Size = new System.Drawing.Size(112, 22);
			this.cbxCuentaCredito.TabIndex = 4;
			this.cbxCuentaCredito.ValueMember = "";
			this.cbxCuentaCredito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCuentaCredito_KeyDown);
			this.cbxCuentaCredito.Leave += new System.EventHandler(this.cbxCuentaCredito_Leave);
			this.cbxCuentaCredito.TextChanged += new System.EventHandler(this.cbxCuentaCredito_TextChanged);
			// 
			// txtApartadoPostal
			// 
			this.txtApartadoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtApartadoPostal.Enabled = false;
			this.txtApartadoPostal.Location = new System.Drawing.Point(632, 88);
			this.txtApartadoPostal.Name = "txtApartadoPostal";
			this.txtApartadoPostal.Size = new System.Drawing.Size(104, 22);
			this.txtApartadoPostal.TabIndex = 12;
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Location = new System.Drawing.Point(512, 88);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(77, 15);
			this.ultraLabel13.TabIndex = 58;
			this.ultraLabel13.Text = "Apdo. Postal:";
			// 
			// txtNombreCuenta
			// 
			this.txtNombreCuenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtNombreCuenta.Enabled = false;
			this.txtNombreCuenta.Location = new System.Drawing.Point(96, 56);
			this.txtNombreCuenta.Name = "txtNombreCuenta";
			this.txtNombreCuenta.Size = new System.Drawing.Size(184, 22);
			this.txtNombreCuenta.TabIndex = 5;
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(16, 56);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(51, 15);
			this.ultraLabel7.TabIndex = 55;
			this.ultraLabel7.Text = "Nombre:";
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Location = new System.Drawing.Point(16, 24);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(89, 15);
			this.ultraLabel9.TabIndex = 53;
			this.ultraLabel9.Text = "Cuenta Crédito:";
			// 
			// cmdCerrar
			// 
			appearance4.Image = 1;
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.cmdCerrar.Appearance = appearance4;
			this.cmdCerrar.ImageList = this.ilImagenes;
			this.cmdCerrar.Location = new System.Drawing.Point(432, 312);
			this.cmdCerrar.Name = "cmdCerrar";
			this.cmdCerrar.Size = new System.Drawing.Size(96, 40);
			this.cmdCerrar.TabIndex = 18;
			this.cmdCerrar.Text = "Cerrar (F12)";
			this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
			// 
			// cmdCancelar
			// 
			appearance2.Image = 2;
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.cmdCancelar.Appearance = appearance2;
			this.cmdCancelar.Enabled = false;
			this.cmdCancelar.ImageList = this.ilImagenes;
			this.cmdCancelar.Location = new System.Drawing.Point(328, 312);
			this.cmdCancelar.Name = "cmdCancelar";
			this.cmdCancelar.Size = new System.Drawing.Size(96, 40);
			this.cmdCancelar.TabIndex = 17;
			this.cmdCancelar.Text = "Cancelar (F8)";
			this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
			// 
			// cmdInhabilitar
			// 
			appearance18.Image = 0;
			appearance18.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance18.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.cmdInhabilitar.Appearance = appearance18;
			this.cmdInhabilitar.Enabled = false;
			this.cmdInhabilitar.ImageList = this.ilImagenes;
			this.cmdInhabilitar.Location = new System.Drawing.Point(224, 312);
			this.cmdInhabilitar.Name = "cmdInhabilitar";
			this.cmdInhabilitar.Size = new System.Drawing.Size(96, 40);
			this.cmdInhabilitar.TabIndex = 16;
			this.cmdInhabilitar.Text = "Inhabilitar (F9)";
			this.cmdInhabilitar.Click += new System.EventHandler(this.cmdInhabilitar_Click);
			// 
			// txtInteresCobrar
			// 
			appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			this.txtInteresCobrar.Appearance = appearance3;
			this.txtInteresCobrar.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtInteresCobrar.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
			this.txtInteresCobrar.Enabled = false;
			this.txtInteresCobrar.Location = new System.Drawing.Point(632, 120);
			this.txtInteresCobrar.Name = "txtInteresCobrar";
			this.txtInteresCobrar.Size = new System.Drawing.Size(104, 21);
			this.txtInteresCobrar.TabIndex = 14;
			this.txtInteresCobrar.Text = "0.00";
			// 
			// txtLimiteCredito
			// 
			this.txtLimiteCredito.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtLimiteCredito.Enabled = false;
			this.txtLimiteCredito.Location = new System.Drawing.Point(392, 120);
			this.txtLimiteCredito.Name = "txtLimiteCredito";
			this.txtLimiteCredito.Size = new System.Drawing.Size(104, 22);
			this.txtLimiteCredito.TabIndex = 13;
			// 
			// txtFax
			// 
			this.txtFax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtFax.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Numeric;
			this.txtFax.Enabled = false;
			this.txtFax.InputMask = "(504) 999-9999";
			this.txtFax.Location = new System.Drawing.Point(376, 88);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(104, 21);
			this.txtFax.TabIndex = 11;
			this.txtFax.Text = "(504) -";
			// 
			// txtTelefono2
			// 
			this.txtTelefono2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtTelefono2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Numeric;
			this.txtTelefono2.Enabled = false;
			this.txtTelefono2.InputMask = "(504) 999-9999";
			this.txtTelefono2.Location = new System.Drawing.Point(504, 56);
			this.txtTelefono2.Name = "txtTelefono2";
			this.txtTelefono2.Size = new System.Drawing.Size(104, 21);
			this.txtTelefono2.TabIndex = 9;
			this.txtTelefono2.Text = "(504) -";
			// 
			// txtTelefono3
			// 
			this.txtTelefono3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtTelefono3.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Numeric;
			this.txtTelefono3.Enabled = false;
			this.txtTelefono3.InputMask = "(504) 999-9999";
			this.txtTelefono3.Location = new System.Drawing.Point(632, 56);
			this.txtTelefono3.Name = "txtTelefono3";
			this.txtTelefono3.Size = new System.Drawing.Size(104, 21);
			this.txtTelefono3.TabIndex = 10;
			this.txtTelefono3.Text = "(504) -";
			// 
			// txtTelefono1
			// 
			this.txtTelefono1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtTelefono1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Numeric;
			this.txtTelefono1.Enabled = false;
			this.txtTelefono1.InputMask = "(504) 999-9999";
			this.txtTelefono1.Location = new System.Drawing.Point(376, 56);
			this.txtTelefono1.Name = "txtTelefono1";
			this.txtTelefono1.Size = new System.Drawing.Size(104, 21);
			this.txtTelefono1.TabIndex = 8;
			this.txtTelefono1.Text = "(504) -";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(304, 88);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(27, 15);
			this.ultraLabel5.TabIndex = 52;
			this.ultraLabel5.Text = "Fax:";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(304, 56);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(61, 15);
			this.ultraLabel4.TabIndex = 51;
			this.ultraLabel4.Text = "Teléfonos:";
			// 
			// grdContactos
			// 
			this.grdContactos.Enabled = false;
			this.grdContactos.Location = new System.Drawing.Point(8, 152);
			this.grdContactos.Name = "grdContactos";
			this.grdContactos.Size = new System.Drawing.Size(728, 144);
			this.grdContactos.TabIndex = 15;
			this.grdContactos.Text = "Libreta de Contactos";
			this.grdContactos.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdContactos_InitializeLayout);
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.AutoSize = true;
			this.ultraLabel12.Location = new System.Drawing.Point(512, 120);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(119, 15);
			this.ultraLabel12.TabIndex = 50;
			this.ultraLabel12.Text = "Intereses por Cobrar:";
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.AutoSize = true;
			this.ultraLabel11.Location = new System.Drawing.Point(304, 120);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(84, 15);
			this.ultraLabel11.TabIndex = 49;
			this.ultraLabel11.Text = "Límite Crédito:";
			// 
			// txtRtn
			// 
			this.txtRtn.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtRtn.Enabled = false;
			this.txtRtn.Location = new System.Drawing.Point(592, 24);
			this.txtRtn.Name = "txtRtn";
			this.txtRtn.Size = new System.Drawing.Size(144, 22);
			this.txtRtn.TabIndex = 7;
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.AutoSize = true;
			this.ultraLabel8.Location = new System.Drawing.Point(520, 24);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(41, 15);
			this.ultraLabel8.TabIndex = 46;
			this.ultraLabel8.Text = "R.T.N.:";
			// 
			// txtDireccion
			// 
			this.txtDireccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007Flat;
			this.txtDireccion.Enabled = false;
			this.txtDireccion.Location = new System.Drawing.Point(96, 88);
			this.txtDireccion.Multiline = true;
			this.txtDireccion.Name = "txtDireccion";
			this.txtDireccion.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDireccion.Size = new System.Drawing.Size(184, 56);
			this.txtDireccion.TabIndex = 6;
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(16, 88);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(60, 15);
			this.ultraLabel3.TabIndex = 36;
			this.ultraLabel3.Text = "Dirección:";
			// 
			// frmInhabilitacionClientesCredito
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(760, 470);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmInhabilitacionClientesCredito";
			this.Text = "Inhabilitación de Cuentas de Crédito";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInhabilitacionClientesCredito_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmInhabilitacionClientesCredito_Closing);
			this.Load += new System.EventHandler(this.frmInhabilitacionClientesCredito_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFechaIngreso)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxCodigoCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApellidoCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbxCiudad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxCuentaCredito)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApartadoPostal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLimiteCredito)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdContactos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Exposes the shared connection, whether it came from the pool or from the caller.
		/// </summary>
		public PgSqlConnection Connection
		{
			get
			{
				return this.pscConnection;
			}
		}
		
		/// <summary>
		/// Evento Load del formulario.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmInhabilitacionClientesCredito_Load(object sender, System.EventArgs e)
		{
			// Loads the active clients into the code combo; nothing else is loaded until a client
			// is chosen.
			this.LlenarComboBox("Clientes");
			
			// Until a valid client and account are loaded, only the client combo and Cerrar are
			// usable.
			this.cbxCuentaCredito.Enabled = false;
			this.txtNombreCuenta.Enabled = false;
			this.txtDireccion.Enabled = false;
			this.txtRtn.Enabled = false;
			this.txtTelefono1.Enabled = false;
			this.txtTelefono2.Enabled = false;
			this.txtTelefono3.Enabled = false;
			this.txtFax.Enabled = false;
			this.txtApartadoPostal.Enabled = false;
			this.txtLimiteCredito.Enabled = false;
			this.txtInteresCobrar.Enabled = false;
			this.grdContactos.Enabled = false;
			this.cmdInhabilitar.Enabled = false;
			this.cmdCancelar.Enabled = false;
		}
		/// <summary>
		/// Evento closing del Formulario
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmInhabilitacionClientesCredito_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}
		/// <summary>
		/// Evento keyDown del formulario
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmInhabilitacionClientesCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The designer sets KeyPreview, so the form sees these keys before the focused
			// control; F9 and F8 act only while their buttons are enabled, so the shortcuts follow
			// the same rules as the buttons, while F12 always closes.
			if(e.KeyCode == Keys.F9)
			{
				if(this.cmdInhabilitar.Enabled)
				{
					this.cmdInhabilitar_Click(sender, e);
				}
			}
			else if(e.KeyCode == Keys.F8)
			{
				if(this.cmdCancelar.Enabled)
				{
					this.cmdCancelar_Click(sender, e);
				}
			}
			else if(e.KeyCode == Keys.F12)
			{
				this.cmdCerrar_Click(sender, e);
			}
		}
		/// <summary>
		/// Evento Click del botón "Inhabilitar".
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdInhabilitar_Click(object sender, System.EventArgs e)
		{
			//Llenando información incompleta,vacía o errónea.
			if(this.cbxCodigoCliente.Text.Trim() != "" && this.cbxCuentaCredito.Text.Trim() != "")
			{
				// Nothing changes unless the user answers Yes.
				if(MessageBox.Show("¿Está seguro que desea inhabilitar el registro?", "Inhabilitación de Registro", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Marks the loaded account disabled in memory first; SalvarBaseDatos below is
					// what writes that state.
					this.ccCuentaCredito.InhabilitarRegistro();
					
					try
					{
						// The transaction runs on the shared connection, so the account and its
						// contacts are saved as one unit.
						PgSqlTransaction transaccion = this.pscConnection.BeginTransaction();
						
						// On success the database transaction commits first, then the in-memory
						// objects commit; on failure each rolls back in the same order.
						if(ccCuentaCredito.SalvarBaseDatos(transaccion))
						{
							transaccion.Commit();

							ccCuentaCredito.Commit();
							ccCuentaCredito.Contactos.Commit();

							// The client list is re-queried after the save so it reflects the
							// change, and the screen is then reset.
							this.LlenarComboBox("Clientes");
							
							this.cmdCancelar_Click(sender, e);
						}
						else
						{
							// A false result from SalvarBaseDatos undoes both the database work
							// and the objects' pending changes before the error is shown.
							transaccion.Rollback();

							ccCuentaCredito.Rollback();
							ccCuentaCredito.Contactos.Rollback();
							
							MessageBox.Show("No se pudo inhabilitar el registro en la base de datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
						}
					}
					catch(Exception exc)
					{
						// Any exception from the transaction or save is shown to the user.
						MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
						pscConnection.Rollback();
					}
				}
			}
			else
			{
				// Reached when either code combo is blank after trimming.
				MessageBox.Show("Error: Falta ingresar algunos datos requeridos por el sistema.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}
		/// <summary>
		/// Evento Click del botón "Cancelar"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			// Resets every field to its blank state, with phone and fax back to the mask text
			// "(504) -" that the designer also starts them with.
			this.txtFechaIngreso.Value = Galnelin.Core.Tools.Now(pscConnection);
			this.cbxCodigoCliente.Value = "";
			this.txtNombreCliente.Text = "";
			this.txtApellidoCliente.Text = "";
			this.cbxCuentaCredito.Text = "";
			this.txtNombreCuenta.Text = "";
			this.txtDireccion.Text = "";
			this.txtRtn.Text = "";
			this.txtTelefono1.Text = "(504) -";
			this.txtTelefono2.Text = "(504) -";
			this.txtTelefono3.Text = "(504) -";
			this.txtFax.Text = "(504) -";
			this.txtApartadoPostal.Text = "";
			this.txtLimiteCredito.Value = (System.Decimal)0;
			this.txtInteresCobrar.Value = 0;
			
			this.cbxCuentaCredito.Enabled = false;
			
			// Fresh business objects drop the client, account and contacts loaded before, so
			// nothing carries into the next selection.
			this.cCliente = new Cliente(pscConnection);
			this.ccCuentaCredito = new ClienteCredito(pscConnection);
			this.cccContactos = new ContactoClienteCollection(pscConnection);
			
			this.grdContactos.DataSource = cccContactos.GetTable();
			
			// Both buttons stay off until a new account is loaded by cbxCuentaCredito_Leave.
			this.cmdInhabilitar.Enabled = false;
			this.cmdCancelar.Enabled = false;

			cbxCodigoCliente.Focus();
		}
		/// <summary>
		/// Evento Click del botón "Cerrar".
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmdCerrar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Llena el Dropdown con los tipos de contactos.
		/// </summary>
		private void LlenarDropDown()
		{
			// Contact types are read ordered by code and turned into the "Tipos" value list,
			// pairing the integer type code (column 0) with its description (column 1).
			PgSqlCommand scTipos = new PgSqlCommand("SELECT tipocontacto, descripcion FROM tipocontacto ORDER BY tipocontacto", pscConnection);
			
			try
			{
				PgSqlDataReader dr = scTipos.ExecuteReader();
				
				// The list is added by name; the constructors are the only callers shown, so it is
				// built once per form.
				grdContactos.DisplayLayout.ValueLists.Add("Tipos");
				
				while(dr.Read())
				{
					grdContactos.DisplayLayout.ValueLists["Tipos"].ValueListItems.Add(dr.GetInt32(0), dr.GetString(1));
				}
				
				dr.Close();
				
				// The grid cell then shows the description instead of the stored integer.
				grdContactos.DisplayLayout.ValueLists["Tipos"].DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayText;
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}
		/// <summary>
		/// Permite cargar información dentro del DropDown de la pantalla.
		/// </summary>
		/// <param name="psTabla">Tabla usada para visualizar información dentro de la pantalla.</param>
		private void LlenarComboBox(string psTabla)
		{
			// psTabla picks both the query and the target table; only "Clientes" and "Cuentas" are
			// handled, and these are the only values the callers here pass.
			string strQuery = "";
			DataTable dtTabla = null;
			
			switch(psTabla)
			{
				case "Clientes":
					strQuery = "SELECT * FROM public.ft_get_nombres_clientes_activos();";
					dtTabla = ((DataSet)this.cbxCodigoCliente.DataSource).Tables["Clientes"];
					break;
				case "Cuentas":
					// The accounts query takes the client code as the named parameter
					// codigocliente, filled from the trimmed combo text below.
					strQuery = "SELECT * from public.ft_get_cuentacredito_by_codigocliente( :codigocliente )";
					dtTabla = ((DataSet)this.cbxCuentaCredito.DataSource).Tables["Cuentas"];
					break;
			}
			
			PgSqlCommand scComando = new PgSqlCommand(strQuery, pscConnection);
			if(psTabla == "Cuentas")
			{
				scComando.Parameters.AddWithValue("codigocliente", this.cbxCodigoCliente.Text.Trim());
			}
			// Rows are cleared before reading, so each call replaces the list instead of
			// appending; if the query then fails, the table stays empty.
			dtTabla.Clear();
			
			try
			{
				PgSqlDataReader dr = scComando.ExecuteReader();

				while(dr.Read())
				{
					DataRow drFila = dtTabla.NewRow();
					
					if(psTabla == "Clientes")
					{
						// Column 0 is the code and is trimmed, so a value "0001   " is stored as
						// "0001"; column 1 is the name and is kept as read.
						drFila["Código"]	= dr.GetString(0).Trim();
					}
					else
					{
						drFila["Cuenta"]	= dr.GetString(0).Trim();
					}

					drFila["Nombre"]	= dr.GetString(1);
					
					dtTabla.Rows.Add(drFila);
				}
				
				dr.Close();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}
		/// <summary>
		/// Evento Leave del CbxCodigoCliente.
		/// Se encarga de cargar la información del Cliente.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbxCodigoCliente_Leave(object sender, System.EventArgs e)
		{
			// A blank code does nothing; the fields were already cleared by TextChanged.
			if(this.cbxCodigoCliente.Text.Trim() != "")
			{
				try
				{
					// Each name part is trimmed and then joined with one space, so a first name
					// "A" with an empty second name shows as "A " with a trailing space.
					if(this.cCliente.RecuperarRegistro(this.cbxCodigoCliente.Text))
					{
						txtNombreCliente.Text = this.cCliente.PrimerNombre.Trim()+' '+this.cCliente.SegundoNombre.Trim();
						txtApellidoCliente.Text = this.cCliente.PrimerApellido.Trim()+' '+this.cCliente.SegundoApellido.Trim();
						
						// A found client unlocks the account combo and fills it with that client's
						// accounts.
						this.cbxCuentaCredito.Enabled = true;
						this.LlenarComboBox("Cuentas");
						
						// The buttons stay off until an account is chosen; if the client is not
						// found, nothing here changes.
						this.cmdInhabilitar.Enabled = false;
						this.cmdCancelar.Enabled = false;
					}
				}
				catch(Exception exc)
				{
					MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
		}
		/// <summary>
		/// Evento TextChanged del CbxCodigoCliente.
		/// Se encarga de limpiar la información del cliente cuando ocurre un cambio en la información del cbxCodigoCliente.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbxCodigoCliente_TextChanged(object sender, System.EventArgs e)
		{
			// Any edit to the client code first wipes the account section and the contact grid, so
			// no data from the previous client stays visible.
			this.cbxCuentaCredito.Text = "";
			this.txtNombreCuenta.Text = "";
			this.txtDireccion.Text = "";
			this.txtRtn.Text = "";
			this.txtTelefono1.Text = "(504) -";
			this.txtTelefono2.Text = "(504) -";
			this.txtTelefono3.Text = "(504) -";
			this.txtFax.Text = "(504) -";
			this.txtApartadoPostal.Text = "";
			this.txtLimiteCredito.Value = (System.Decimal)0;
			this.txtInteresCobrar.Value = 0;
			// Reloads the contact collection with an empty account code and rebinds the grid.
			this.cccContactos.RecuperarContactos("");
			this.grdContactos.DataSource = this.cccContactos.GetTable();
			
			// An empty code skips the database lookup; otherwise the trimmed code is looked up,
			// and a hit hands over to the Leave handler so a valid code loads at once without
			// leaving the combo.
			if(this.cbxCodigoCliente.Text == "" || !this.cCliente.RecuperarRegistro(this.cbxCodigoCliente.Text.Trim()))
			{
				// With no valid client, the date returns to the server time from Tools.Now, the
				// names clear and the account section is locked again.
				this.txtFechaIngreso.Value = Galnelin.Core.Tools.Now(pscConnection);
				this.txtNombreCliente.Text = "";
				this.txtApellidoCliente.Text = "";
				
				this.cbxCuentaCredito.Enabled = false;
				
				this.cmdInhabilitar.Enabled = false;
				this.cmdCancelar.Enabled = false;
			}
			else
			{
				this.cbxCodigoCliente_Leave(sender, e);
			}
		}
		/// <summary>
		/// Evento Leave del CbxCuentaCredito.
		/// Se encarga de cargar la información de la Cuenta de Crédito.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbxCuentaCredito_Leave(object sender, System.EventArgs e)
		{
			// Loads the typed or picked account; a blank code or a lookup that returns false
			// leaves the screen as TextChanged left it.
			if(this.cbxCuentaCredito.Text.Trim() != "")
			{
				try
				{
					if(this.ccCuentaCredito.RecuperarRegistro(this.cbxCuentaCredito.Text))
					{
						// The account's own entry date replaces the server time shown while
						// nothing is loaded.
						this.txtFechaIngreso.Value	= this.ccCuentaCredito.FechaIngreso;
						this.txtNombreCuenta.Text	= this.ccCuentaCredito.Nombre;
						this.txtDireccion.Text		= this.ccCuentaCredito.Direccion;
						this.txtRtn.Text			= this.ccCuentaCredito.Rtn;
						this.txtTelefono1.Text		= this.ccCuentaCredito.Telefono1;
						this.txtTelefono2.Text		= this.ccCuentaCredito.Telefono2;
						this.txtTelefono3.Text		= this.ccCuentaCredito.Telefono3;
						this.txtFax.Text			= this.ccCuentaCredito.Fax;
						this.txtApartadoPostal.Text	= this.ccCuentaCredito.ApartadoPostal;
						this.txtLimiteCredito.Value	= this.ccCuentaCredito.LimiteCredito;
						this.txtInteresCobrar.Value	= this.ccCuentaCredito.InteresCobrar;
						
						// The combo's ValueMember is codigociudad, so assigning the code displays
						// the matching city name.
						this.cbxCiudad.Value		= this.ccCuentaCredito.CodigoCiudad;
						
						// The grid now shows the account's own contact collection, which
						// Inhabilitar commits or rolls back together with the account.
						this.cccContactos			= this.ccCuentaCredito.Contactos;
						this.grdContactos.DataSource= this.cccContactos.GetTable();
						
						// This is the only place both buttons are enabled, so Inhabilitar always
						// acts on an account loaded here.
						this.cmdInhabilitar.Enabled = true;
						this.cmdCancelar.Enabled = true;
					}
				}
				catch(Exception exc)
				{
					MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
		}
		/// <summary>
		/// Evento TextChanged para CbxCuentaCredito.
		/// Se encarga de limpiar la información de la cuenta de crédito cuando ocurra un cambio en el cbxCuentaCredito.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbxCuentaCredito_TextChanged(object sender, System.EventArgs e)
		{
			// Same pattern as the client combo: an empty or unknown account resets the account
			// fields and disables both buttons, while a known account hands over to the Leave
			// handler.
			if(this.cbxCuentaCredito.Text == "" || !this.ccCuentaCredito.RecuperarRegistro(this.cbxCuentaCredito.Text.Trim()))
			{
				this.txtFechaIngreso.Value	= Galnelin.Core.Tools.Now(pscConnection);
				this.txtNombreCuenta.Text	= "";
				this.txtDireccion.Text		= "";
				this.txtRtn.Text			= "";
				this.txtTelefono1.Text		= "(504) -";
				this.txtTelefono2.Text		= "(504) -";
				this.txtTelefono3.Text		= "(504) -";
				this.txtFax.Text			= "(504) -";
				this.txtApartadoPostal.Text	= "";
				this.txtLimiteCredito.Value	= (System.Decimal)0;
				this.txtInteresCobrar.Value	= 0;
				this.cccContactos.RecuperarContactos("");
				this.grdContactos.DataSource= this.cccContactos.GetTable();
				this.grdContactos.DataSource= this.cccContactos.GetTable();
				this.cmdInhabilitar.Enabled = false;
				this.cmdCancelar.Enabled = false;
			}
			else
			{
				this.cbxCuentaCredito_Leave(sender, e);
			}
		}
		/// <summary>
		/// EventoInitializeLayout del grdContactos.
		/// Se encarga de establecer el formato del grid para visualizar la libreta de contactos.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void grdContactos_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// The column keys refer to the columns of the table from
			// ContactoClienteCollection.GetTable; the two key columns are hidden, and
			// VisiblePosition 0 to 9 fixes the order.
			e.Layout.Bands[0].Columns["cuentacredito"].Header.Caption = "No. Cuenta";
			e.Layout.Bands[0].Columns["cuentacredito"].Header.VisiblePosition = 0;
			e.Layout.Bands[0].Columns["cuentacredito"].Hidden = true;
			e.Layout.Bands[0].Columns["cuentacredito"].TabStop = false;
			
			e.Layout.Bands[0].Columns["codigocontacto"].Header.Caption = "Código";
			e.Layout.Bands[0].Columns["codigocontacto"].Header.VisiblePosition = 1;
			e.Layout.Bands[0].Columns["codigocontacto"].Hidden = true;
			e.Layout.Bands[0].Columns["codigocontacto"].TabStop = false;
			
			e.Layout.Bands[0].Columns["nombre"].Header.Caption = "Nombre";
			e.Layout.Bands[0].Columns["nombre"].Header.VisiblePosition = 2;
			e.Layout.Bands[0].Columns["nombre"].Width = 125;
			
			e.Layout.Bands[0].Columns["apellido"].Header.Caption = "Apellido";
			e.Layout.Bands[0].Columns["apellido"].Header.VisiblePosition = 3;
			e.Layout.Bands[0].Columns["apellido"].Width = 125;
			
			e.Layout.Bands[0].Columns["telefono"].Header.Caption = "Teléfono";
			e.Layout.Bands[0].Columns["telefono"].Header.VisiblePosition = 4;
			e.Layout.Bands[0].Columns["telefono"].Width = 65;
			
			e.Layout.Bands[0].Columns["extension"].Header.Caption = "Extensión";
			e.Layout.Bands[0].Columns["extension"].Header.VisiblePosition = 5;
			e.Layout.Bands[0].Columns["extension"].Width = 65;
			
			e.Layout.Bands[0].Columns["celular"].Header.Caption = "Celular";
			e.Layout.Bands[0].Columns["celular"].Header.VisiblePosition = 6;
			e.Layout.Bands[0].Columns["celular"].Width = 65;
			
			e.Layout.Bands[0].Columns["email"].Header.Caption = "E-mail";
			e.Layout.Bands[0].Columns["email"].Header.VisiblePosition = 7;
			e.Layout.Bands[0].Columns["email"].Width = 125;
			
			e.Layout.Bands[0].Columns["tipocontacto"].Header.Caption = "Tipo";
			e.Layout.Bands[0].Columns["tipocontacto"].Header.VisiblePosition = 8;
			// The type column shows descriptions from "Tipos", and DropDownValidate keeps values
			// within that list.
			e.Layout.Bands[0].Columns["tipocontacto"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
			e.Layout.Bands[0].Columns["tipocontacto"].ValueList = this.grdContactos.DisplayLayout.ValueLists["Tipos"];
			e.Layout.Bands[0].Columns["tipocontacto"].Width = 80;
			
			e.Layout.Bands[0].Columns["borrar"].Header.Caption = "Borrar";
			e.Layout.Bands[0].Columns["borrar"].Header.VisiblePosition = 9;
			// The borrar column is drawn as a checkbox.
			e.Layout.Bands[0].Columns["borrar"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			e.Layout.Bands[0].Columns["borrar"].Width  = 50;
			
			e.Layout.AutoFitColumns = true;
		}
		/// <summary>
		/// Evento KeyDown para cbxCodigoCliente.
		/// Si se presiona F2 abrira la ventana de búsqueda. El return te lleva al combo de la Cuenta de Crédito.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbxCodigoCliente_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F2 opens a search dialog over the same "Clientes" table the combo shows; setting
			// Value to the chosen code changes the combo text, which drives the usual TextChanged
			// loading.
			if(e.KeyCode == Keys.F2)
			{
				frmBusquedaCadena fb = new frmBusquedaCadena();
				
				fb.Tabla = ((DataSet)this.cbxCodigoCliente.DataSource).Tables["Clientes"];
				fb.ShowDialog();
				
				this.cbxCodigoCliente.Value = fb.CodigoSeleccionado;
			}
			else if(e.KeyCode == Keys.Return)
			{
				if(this.cbxCuentaCredito.Enabled == true)
				{
					this.cbxCuentaCredito.Focus();
				}
			}
		}
		/// <summary>
		/// Evento KeyDown para cbxCuentaCredito.
		/// Si se presiona F2 abrira la ventana de búsqueda. El return te lleva al botón inhabilitar.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbxCuentaCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F2 searches only the accounts already loaded for the current client, and the choice
			// is loaded the same way as typed text.
			if(e.KeyCode == Keys.F2)
			{
				frmBusquedaCadena fb = new frmBusquedaCadena();
				
				fb.Tabla = ((DataSet)this.cbxCuentaCredito.DataSource).Tables["Cuentas"];
				fb.ShowDialog();
				
				this.cbxCuentaCredito.Value = fb.CodigoSeleccionado;
			}
			else if(e.KeyCode == Keys.Return)
			{
				if(this.cmdInhabilitar.Enabled == true)
				{
					this.cmdInhabilitar.Focus();
				}
			}
		}

		/// <summary>
		/// Loads every city and binds it so the stored code codigociudad is the value and nombre is
		/// the text shown.
		/// </summary>
		private void CargarCiudades()
		{
			CiudadCollection coleccion = new CiudadCollection(pscConnection);
			coleccion.RecuperarRegistros();
			cbxCiudad.DataSource = coleccion.GetTable();
			cbxCiudad.ValueMember = "codigociudad";
			cbxCiudad.DisplayMember = "nombre";
		}

		/// <summary>
		/// Hides the impuesto and code columns and the header row, so the drop-down lists only city
		/// names.
		/// </summary>
		private void cbxCiudad_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["impuesto"].Hidden = true;
			e.Layout.AutoFitColumns = true;
			e.Layout.Bands[0].ColHeadersVisible = false;
            e.Layout.Bands[0].Columns["codigociudad"].Hidden = true;
		}
	}
}
