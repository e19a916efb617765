/*
 * Registers a new credit account for an existing active client in a Windows Forms data-entry
 * screen backed by PostgreSQL. The constructor opens or takes a connection and fills the lookup
 * data: branch, contact types, client list shell, cities and the entry date. Typing or leaving a
 * client code looks the client up and unlocks the account fields. Leaving the account code checks
 * that it is unused, then locks client and account and enables Registrar and Cancelar. The contact
 * grid and the contact collection are kept in step by row index through the grid events, and
 * Registrar saves the account with its contacts in one database transaction.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Data;
using Galnelin.Core;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Galnelin.Reportes;

namespace Galnelin.CuentasXCobrar
{
	public class frmIngresoClientesCredito : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.ImageList ilImagenes;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.Misc.UltraButton cmdCerrar;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.Misc.UltraButton cmdRegistrar;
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
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtApellidoCliente;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreCliente;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreCuenta;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxCodigoCliente;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtApartadoPostal;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtInteresCobrar;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtFechaIngreso;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCuentaCredito;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxCiudad;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// True only when the connection came from the pool, so Dispose returns it there; a
		/// connection handed in by the caller is never closed by this form.
		/// </summary>
		private bool usandoPool;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbvendedor;
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTipoPago;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor cmbFormaPago;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		private Infragistics.Win.Misc.UltraLabel ultraLabel17;
		private ConnectionPool cpPool;
		/// <summary>
		/// Client record reused for every lookup of the typed code; cmdCancelar_Click replaces it
		/// with a fresh instance.
		/// </summary>
		private Cliente cCliente;
		/// <summary>
		/// Contacts for the new account. Item i must always match grid row i, because
		/// AfterCellUpdate, BeforeRowsDeleted and BeforeRowCancelUpdate all address contacts by the
		/// grid row index.
		/// </summary>
		private ContactoClienteCollection cccContactos;
		private PgSqlConnection pscConnection;
		/// <summary>
		/// Loaded here from the branch argument, but cmdRegistrar_Click reloads it from the first
		/// two characters of the account code.
		/// </summary>
		private Sucursal sSucursal;

		/// <summary>
		/// Pooled constructor. The client DataSet must exist before Load runs LlenarComboBox, which
		/// casts DataSource to DataSet. LlenarDropDown must run before the grid is bound, because
		/// binding raises grdContactos_InitializeLayout, which attaches the "Tipos" value list.
		/// </summary>
		public frmIngresoClientesCredito(string psConnectionString, string psSucursal)
		{
			InitializeComponent();

			cpPool = ConnectionPool.InstanceOf(psConnectionString);
			pscConnection = cpPool.Open();
			usandoPool = true;

			sSucursal = new Sucursal(pscConnection);
			sSucursal.RecuperarRegistro(psSucursal);
			
			cCliente = new Cliente(pscConnection);
			cccContactos = new ContactoClienteCollection(pscConnection);

			cbxCodigoCliente.DataSource = new DataSet("DatosClientes");
			DataTable tabla = ((DataSet) cbxCodigoCliente.DataSource).Tables.Add("Clientes");
			tabla.Columns.Add("Código", typeof(string));
			tabla.Columns.Add("Nombre", typeof(string));
			cbxCodigoCliente.DataMember = "Clientes";

			LlenarDropDown();

			// The entry date is read through the connection here, whereas the reset paths use the
			// local clock.
			txtFechaIngreso.Value = Tools.Now(pscConnection);

			CargarCiudades();
            grdContactos.DataSource = cccContactos.GetTable();
		}

		/// <summary>
		/// Same setup as the pooled constructor, but on a connection the caller owns and must
		/// close.
		/// </summary>
		public frmIngresoClientesCredito(PgSqlConnection pConnection, string psSucursal) {
			InitializeComponent();

			pscConnection = pConnection;
			usandoPool = false;

			sSucursal = new Sucursal(pscConnection);
			sSucursal.RecuperarRegistro(psSucursal);

			cCliente = new Cliente(pscConnection);
			cccContactos = new ContactoClienteCollection(pscConnection);

			cbxCodigoCliente.DataSource = new DataSet("DatosClientes");
			DataTable tabla = ((DataSet)cbxCodigoCliente.DataSource).Tables.Add("Clientes");
			tabla.Columns.Add("Código", typeof(string));
			tabla.Columns.Add("Nombre", typeof(string));
			cbxCodigoCliente.DataMember = "Clientes";

			LlenarDropDown();

			txtFechaIngreso.Value = Tools.Now(pscConnection);

			CargarCiudades();
			grdContactos.DataSource = cccContactos.GetTable();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The pooled connection is returned whatever the value of disposing, so it is released
			// even when Dispose runs from a finalizer.
			if (usandoPool)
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
		/// Designer layout. KeyPreview lets the form's KeyDown see F8, F9 and F12 before the
		/// focused control does. The phone and fax masks start with the same text that both reset
		/// paths restore.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Codigo", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nombre Vendedor", 1);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIngresoClientesCredito));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmbvendedor = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.txtFechaIngreso = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.cbxCodigoCliente = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.txtApellidoCliente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNombreCliente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ilImagenes = new System.Windows.Forms.ImageList(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmbTipoPago = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbFormaPago = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this.cbxCiudad = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.txtCuentaCredito = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtApartadoPostal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNombreCuenta = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
			this.cmdRegistrar = new Infragistics.Win.Misc.UltraButton();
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
			((System.ComponentModel.ISupportInitialize)(this.cmbvendedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaIngreso)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxCodigoCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApellidoCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTipoPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormaPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxCiudad)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApartadoPostal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLimiteCredito)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdContactos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmbvendedor);
			this.groupBox1.Controls.Add(this.ultraLabel15);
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
			this.groupBox1.Location = new System.Drawing.Point(4, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(728, 88);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Datos del Cliente";
			// 
			// cmbvendedor
			// 
			appearance6.ForeColorDisabled = System.Drawing.Color.Black;
			this.cmbvendedor.Appearance = appearance6;
			this.cmbvendedor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			ultraGridColumn6.Width = 200;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6});
			this.cmbvendedor.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.cmbvendedor.DisplayMember = "";
			this.cmbvendedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.cmbvendedor.Location = new System.Drawing.Point(608, 60);
			this.cmbvendedor.Name = "cmbvendedor";
			this.cmbvendedor.Size = new System.Drawing.Size(112, 22);
			this.cmbvendedor.TabIndex = 44;
			this.cmbvendedor.ValueMember = "";
			// 
			// ultraLabel15
			// 
			this.ultraLabel15.Location = new System.Drawing.Point(536, 56);
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel15.Size = new System.Drawing.Size(60, 28);
			this.ultraLabel15.TabIndex = 43;
			this.ultraLabel15.Text = "Asignar Vendedor:";
			// 
			// txtFechaIngreso
			// 
			appearance2.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtFechaIngreso.Appearance = appearance2;
			this.txtFechaIngreso.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtFechaIngreso.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.txtFechaIngreso.Enabled = false;
			this.txtFechaIngreso.FormatProvider = new System.Globalization.CultureInfo("es-HN");
			this.txtFechaIngreso.FormatString = "dd/MM/yyyy";
			this.txtFechaIngreso.Location = new System.Drawing.Point(336, 32);
			this.txtFechaIngreso.Name = "txtFechaIngreso";
			this.txtFechaIngreso.Size = new System.Drawing.Size(88, 22);
			this.txtFechaIngreso.TabIndex = 40;
			// 
			// cbxCodigoCliente
			// 
			appearance3.ForeColorDisabled = System.Drawing.Color.Black;
			this.cbxCodigoCliente.Appearance = appearance3;
			this.cbxCodigoCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cbxCodigoCliente.DisplayMember = "";
			this.cbxCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.cbxCodigoCliente.Location = new System.Drawing.Point(72, 32);
			this.cbxCodigoCliente.Name = "cbxCodigoCliente";
			this.cbxCodigoCliente.Size = new System.Drawing.Size(112, 22);
			this.cbxCodigoCliente.TabIndex = 0;
			this.cbxCodigoCliente.ValueMember = "";
			this.cbxCodigoCliente.Leave += new System.EventHandler(this.cbxCodigoCliente_Leave);
			this.cbxCodigoCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCodigoCliente_KeyDown);
			this.cbxCodigoCliente.TextChanged += new System.EventHandler(this.cbxCodigoCliente_TextChanged);
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Location = new System.Drawing.Point(596, 8);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(96, 52);
			this.ultraPictureBox1.TabIndex = 39;
			// 
			// txtApellidoCliente
			// 
			appearance1.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtApellidoCliente.Appearance = appearance1;
			this.txtApellidoCliente.AutoSize = true;
			this.txtApellidoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtApellidoCliente.Enabled = false;
			this.txtApellidoCliente.Location = new System.Drawing.Point(336, 60);
			this.txtApellidoCliente.Name = "txtApellidoCliente";
			this.txtApellidoCliente.Size = new System.Drawing.Size(188, 22);
			this.txtApellidoCliente.TabIndex = 3;
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.Location = new System.Drawing.Point(280, 64);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(48, 14);
			this.ultraLabel6.TabIndex = 37;
			this.ultraLabel6.Text = "Apellido:";
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.Location = new System.Drawing.Point(280, 28);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(56, 28);
			this.ultraLabel10.TabIndex = 18;
			this.ultraLabel10.Text = "Fecha Ingreso:";
			// 
			// txtNombreCliente
			// 
			appearance27.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtNombreCliente.Appearance = appearance27;
			this.txtNombreCliente.AutoSize = true;
			this.txtNombreCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtNombreCliente.Enabled = false;
			this.txtNombreCliente.Location = new System.Drawing.Point(72, 60);
			this.txtNombreCliente.Name = "txtNombreCliente";
			this.txtNombreCliente.Size = new System.Drawing.Size(188, 22);
			this.txtNombreCliente.TabIndex = 2;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(16, 64);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(48, 14);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Nombre:";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(16, 28);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(52, 28);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Código Cliente:";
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
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmbTipoPago);
			this.groupBox2.Controls.Add(this.cmbFormaPago);
			this.groupBox2.Controls.Add(this.ultraLabel16);
			this.groupBox2.Controls.Add(this.ultraLabel17);
			this.groupBox2.Controls.Add(this.cbxCiudad);
			this.groupBox2.Controls.Add(this.ultraLabel14);
			this.groupBox2.Controls.Add(this.txtCuentaCredito);
			this.groupBox2.Controls.Add(this.txtApartadoPostal);
			this.groupBox2.Controls.Add(this.ultraLabel13);
			this.groupBox2.Controls.Add(this.txtNombreCuenta);
			this.groupBox2.Controls.Add(this.ultraLabel7);
			this.groupBox2.Controls.Add(this.ultraLabel9);
			this.groupBox2.Controls.Add(this.cmdCerrar);
			this.groupBox2.Controls.Add(this.cmdCancelar);
			this.groupBox2.Controls.Add(this.cmdRegistrar);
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
			this.groupBox2.Location = new System.Drawing.Point(4, 104);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(728, 328);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Datos de la Cuenta de Crédito";
			// 
			// cmbTipoPago
			// 
			this.cmbTipoPago.AutoSize = true;
			this.cmbTipoPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.cmbTipoPago.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem1.DataValue = 1;
			valueListItem1.DisplayText = "Contado";
			valueListItem2.DataValue = 2;
			valueListItem2.DisplayText = "Crédito";
			this.cmbTipoPago.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.cmbTipoPago.Location = new System.Drawing.Point(590, 129);
			this.cmbTipoPago.Name = "cmbTipoPago";
			this.cmbTipoPago.Size = new System.Drawing.Size(93, 22);
			this.cmbTipoPago.TabIndex = 62;
			this.cmbTipoPago.Text = null;
			// 
			// cmbFormaPago
			// 
			this.cmbFormaPago.AutoSize = true;
			this.cmbFormaPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.cmbFormaPago.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem3.DataValue = 1;
			valueListItem3.DisplayText = "Efectivo";
			valueListItem4.DataValue = 2;
			valueListItem4.DisplayText = "Cheque";
			valueListItem5.DataValue = 3;
			valueListItem5.DisplayText = "Tarjeta Crédito";
			this.cmbFormaPago.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5});
			this.cmbFormaPago.Location = new System.Drawing.Point(387, 129);
			this.cmbFormaPago.Name = "cmbFormaPago";
			this.cmbFormaPago.Size = new System.Drawing.Size(83, 22);
			this.cmbFormaPago.TabIndex = 61;
			this.cmbFormaPago.Text = null;
			// 
			// ultraLabel16
			// 
			this.ultraLabel16.Location = new System.Drawing.Point(502, 133);
			this.ultraLabel16.Name = "ultraLabel16";
			this.ultraLabel16.Size = new System.Drawing.Size(100, 14);
			this.ultraLabel16.TabIndex = 63;
			this.ultraLabel16.Text = "Tipo de Pago:";
			// 
			// ultraLabel17
			// 
			this.ultraLabel17.Location = new System.Drawing.Point(302, 133);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(100, 14);
			this.ultraLabel17.TabIndex = 60;
			this.ultraLabel17.Text = "Forma de Pago";
			// 
			// cbxCiudad
			// 
			this.cbxCiudad.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cbxCiudad.DisplayMember = "";
			this.cbxCiudad.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.cbxCiudad.Location = new System.Drawing.Point(387, 20);
			this.cbxCiudad.Name = "cbxCiudad";
			this.cbxCiudad.Size = new System.Drawing.Size(83, 22);
			this.cbxCiudad.TabIndex = 7;
			this.cbxCiudad.ValueMember = "";
			this.cbxCiudad.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbxCiudad_InitializeLayout);
			this.cbxCiudad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCiudad_KeyDown);
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.Location = new System.Drawing.Point(302, 24);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(43, 14);
			this.ultraLabel14.TabIndex = 59;
			this.ultraLabel14.Text = "Ciudad:";
			// 
			// txtCuentaCredito
			// 
			appearance28.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtCuentaCredito.Appearance = appearance28;
			this.txtCuentaCredito.AutoSize = true;
			this.txtCuentaCredito.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtCuentaCredito.Location = new System.Drawing.Point(102, 20);
			this.txtCuentaCredito.MaxLength = 7;
			this.txtCuentaCredito.Name = "txtCuentaCredito";
			this.txtCuentaCredito.Size = new System.Drawing.Size(184, 22);
			this.txtCuentaCredito.TabIndex = 4;
			this.txtCuentaCredito.ValueChanged += new System.EventHandler(this.txtCuentaCredito_TextChanged);
			this.txtCuentaCredito.Leave += new System.EventHandler(this.txtCuentaCredito_Leave);
			this.txtCuentaCredito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCuentaCredito_KeyDown);
			// 
			// txtApartadoPostal
			// 
			this.txtApartadoPostal.AutoSize = true;
			this.txtApartadoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtApartadoPostal.Location = new System.Drawing.Point(590, 75);
			this.txtApartadoPostal.MaxLength = 15;
			this.txtApartadoPostal.Name = "txtApartadoPostal";
			this.txtApartadoPostal.Size = new System.Drawing.Size(93, 22);
			this.txtApartadoPostal.TabIndex = 13;
			this.txtApartadoPostal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtApartadoPostal_KeyDown);
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.Location = new System.Drawing.Point(502, 79);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(71, 14);
			this.ultraLabel13.TabIndex = 58;
			this.ultraLabel13.Text = "Apdo. Postal:";
			// 
			// txtNombreCuenta
			// 
			this.txtNombreCuenta.AutoSize = true;
			this.txtNombreCuenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtNombreCuenta.Location = new System.Drawing.Point(102, 48);
			this.txtNombreCuenta.MaxLength = 50;
			this.txtNombreCuenta.Name = "txtNombreCuenta";
			this.txtNombreCuenta.Size = new System.Drawing.Size(184, 22);
			this.txtNombreCuenta.TabIndex = 5;
			this.txtNombreCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombreCuenta_KeyDown);
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.Location = new System.Drawing.Point(42, 52);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(48, 14);
			this.ultraLabel7.TabIndex = 55;
			this.ultraLabel7.Text = "Nombre:";
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.Location = new System.Drawing.Point(42, 17);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(52, 28);
			this.ultraLabel9.TabIndex = 53;
			this.ultraLabel9.Text = "Cuenta Crédito:";
			// 
			// cmdCerrar
			// 
			appearance29.Image = 1;
			appearance29.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance29.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.cmdCerrar.Appearance = appearance29;
			this.cmdCerrar.ImageList = this.ilImagenes;
			this.cmdCerrar.Location = new System.Drawing.Point(398, 286);
			this.cmdCerrar.Name = "cmdCerrar";
			this.cmdCerrar.Size = new System.Drawing.Size(96, 40);
			this.cmdCerrar.TabIndex = 19;
			this.cmdCerrar.Text = "Cerrar (F12)";
			this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
			// 
			// cmdCancelar
			// 
			appearance30.Image = 2;
			appearance30.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance30.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.cmdCancelar.Appearance = appearance30;
			this.cmdCancelar.Enabled = false;
			this.cmdCancelar.ImageList = this.ilImagenes;
			this.cmdCancelar.Location = new System.Drawing.Point(294, 286);
			this.cmdCancelar.Name = "cmdCancelar";
			this.cmdCancelar.Size = new System.Drawing.Size(96, 40);
			this.cmdCancelar.TabIndex = 18;
			this.cmdCancelar.Text = "Cancelar (F8)";
			this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
			// 
			// cmdRegistrar
			// 
			appearance31.Image = 0;
			appearance31.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance31.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.cmdRegistrar.Appearance = appearance31;
			this.cmdRegistrar.Enabled = false;
			this.cmdRegistrar.ImageList = this.ilImagenes;
			this.cmdRegistrar.Location = new System.Drawing.Point(190, 286);
			this.cmdRegistrar.Name = "cmdRegistrar";
			this.cmdRegistrar.Size = new System.Drawing.Size(96, 40);
			this.cmdRegistrar.TabIndex = 17;
			this.cmdRegistrar.Text = "Registrar (F9)";
			this.cmdRegistrar.Click += new System.EventHandler(this.cmdRegistrar_Click);
			// 
			// txtInteresCobrar
			// 
			appearance32.TextHAlign = Infragistics.Win.HAlign.Right;
			this.txtInteresCobrar.Appearance = appearance32;
			this.txtInteresCobrar.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtInteresCobrar.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
			this.txtInteresCobrar.Location = new System.Drawing.Point(590, 104);
			this.txtInteresCobrar.Name = "txtInteresCobrar";
			this.txtInteresCobrar.Size = new System.Drawing.Size(93, 21);
			this.txtInteresCobrar.TabIndex = 15;
			this.txtInteresCobrar.Text = "0";
			this.txtInteresCobrar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInteresCobrar_KeyDown);
			// 
			// txtLimiteCredito
			// 
			this.txtLimiteCredito.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtLimiteCredito.Location = new System.Drawing.Point(387, 103);
			this.txtLimiteCredito.Name = "txtLimiteCredito";
			this.txtLimiteCredito.Size = new System.Drawing.Size(83, 22);
			this.txtLimiteCredito.TabIndex = 14;
			this.txtLimiteCredito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLimiteCredito_KeyDown);
			// 
			// txtFax
			// 
			this.txtFax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtFax.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.txtFax.InputMask = "(999) 999-9999";
			this.txtFax.Location = new System.Drawing.Point(387, 76);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(83, 21);
			this.txtFax.TabIndex = 12;
			this.txtFax.Text = "(504) -";
			this.txtFax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFax_KeyDown);
			// 
			// txtTelefono2
			// 
			this.txtTelefono2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtTelefono2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.txtTelefono2.InputMask = "(999) 999-9999";
			this.txtTelefono2.Location = new System.Drawing.Point(478, 49);
			this.txtTelefono2.Name = "txtTelefono2";
			this.txtTelefono2.Size = new System.Drawing.Size(104, 21);
			this.txtTelefono2.TabIndex = 10;
			this.txtTelefono2.Text = "(504) -";
			this.txtTelefono2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono2_KeyDown);
			// 
			// txtTelefono3
			// 
			this.txtTelefono3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtTelefono3.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.txtTelefono3.InputMask = "(999) 999-9999";
			this.txtTelefono3.Location = new System.Drawing.Point(590, 49);
			this.txtTelefono3.Name = "txtTelefono3";
			this.txtTelefono3.Size = new System.Drawing.Size(93, 21);
			this.txtTelefono3.TabIndex = 11;
			this.txtTelefono3.Text = "(504) -";
			this.txtTelefono3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono3_KeyDown);
			// 
			// txtTelefono1
			// 
			this.txtTelefono1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtTelefono1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.txtTelefono1.InputMask = "(999) 999-9999";
			this.txtTelefono1.Location = new System.Drawing.Point(387, 49);
			this.txtTelefono1.Name = "txtTelefono1";
			this.txtTelefono1.Size = new System.Drawing.Size(83, 21);
			this.txtTelefono1.TabIndex = 9;
			this.txtTelefono1.Text = "(504) -";
			this.txtTelefono1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono1_KeyDown);
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Location = new System.Drawing.Point(302, 76);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(26, 14);
			this.ultraLabel5.TabIndex = 52;
			this.ultraLabel5.Text = "Fax:";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.Location = new System.Drawing.Point(302, 51);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(57, 14);
			this.ultraLabel4.TabIndex = 51;
			this.ultraLabel4.Text = "Teléfonos:";
			// 
			// grdContactos
			// 
			this.grdContactos.Enabled = false;
			this.grdContactos.Location = new System.Drawing.Point(30, 159);
			this.grdContactos.Name = "grdContactos";
			this.grdContactos.Size = new System.Drawing.Size(668, 121);
			this.grdContactos.TabIndex = 16;
			this.grdContactos.Text = "Libreta de Contactos";
			this.grdContactos.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdContactos_InitializeLayout);
			this.grdContactos.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdContactos_BeforeRowsDeleted);
			this.grdContactos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdContactos_AfterRowInsert);
			this.grdContactos.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdContactos_AfterCellUpdate);
			this.grdContactos.BeforeRowCancelUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdContactos_BeforeRowCancelUpdate);
			this.grdContactos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdContactos_KeyDown);
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.Location = new System.Drawing.Point(502, 100);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(80, 28);
			this.ultraLabel12.TabIndex = 50;
			this.ultraLabel12.Text = "Intereses por Cobrar:";
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.Location = new System.Drawing.Point(302, 100);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(48, 28);
			this.ultraLabel11.TabIndex = 49;
			this.ultraLabel11.Text = "Límite Crédito:";
			// 
			// txtRtn
			// 
			this.txtRtn.AutoSize = true;
			this.txtRtn.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtRtn.Location = new System.Drawing.Point(590, 20);
			this.txtRtn.MaxLength = 10;
			this.txtRtn.Name = "txtRtn";
			this.txtRtn.Size = new System.Drawing.Size(93, 22);
			this.txtRtn.TabIndex = 8;
			this.txtRtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRtn_KeyDown);
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.Location = new System.Drawing.Point(502, 24);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(40, 14);
			this.ultraLabel8.TabIndex = 46;
			this.ultraLabel8.Text = "R.T.N.:";
			// 
			// txtDireccion
			// 
			this.txtDireccion.AutoSize = true;
			this.txtDireccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtDireccion.Location = new System.Drawing.Point(102, 76);
			this.txtDireccion.MaxLength = 100;
			this.txtDireccion.Multiline = true;
			this.txtDireccion.Name = "txtDireccion";
			this.txtDireccion.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDireccion.Size = new System.Drawing.Size(184, 56);
			this.txtDireccion.TabIndex = 6;
			this.txtDireccion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDireccion_KeyDown);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(42, 76);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(55, 14);
			this.ultraLabel3.TabIndex = 36;
			this.ultraLabel3.Text = "Dirección:";
			// 
			// frmIngresoClientesCredito
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(734, 432);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmIngresoClientesCredito";
			this.Text = "Ingreso de Cuentas de Crédito";
			this.Load += new System.EventHandler(this.frmIngresoClientesCredito_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmIngresoClientesCredito_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIngresoClientesCredito_KeyDown);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbvendedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaIngreso)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxCodigoCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApellidoCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbTipoPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFormaPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxCiudad)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtApartadoPostal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLimiteCredito)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdContactos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		#region Propiedades

		/// <summary>
		/// Exposes whichever connection the form is using, whether pooled or supplied by the
		/// caller.
		/// </summary>
		public PgSqlConnection Connection
		{
			get { return pscConnection; }
		}

		#endregion

		/// <summary>
		/// All account fields start disabled and stay disabled until a valid client code is
		/// entered.
		/// </summary>
		private void frmIngresoClientesCredito_Load(object sender, System.EventArgs e)
		{
			LlenarComboBox();
			txtCuentaCredito.Enabled = false;
			txtNombreCuenta.Enabled = false; 
			txtDireccion.Enabled = false;
			txtRtn.Enabled = false; 
			txtTelefono1.Enabled = false; 
			txtTelefono2.Enabled = false;
			txtTelefono3.Enabled = false; 
			txtFax.Enabled = false; 
			txtApartadoPostal.Enabled = false;
			txtLimiteCredito.Enabled = false; 
			txtInteresCobrar.Enabled = false; 
			grdContactos.Enabled = false;
			cbxCiudad.Enabled = false;
			cmdRegistrar.Enabled = false;    
			cmdCancelar.Enabled = false;    	
		}

		private void frmIngresoClientesCredito_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// F9 and F8 act only while their buttons are enabled, so the keys follow the same state
		/// rules as the mouse. Focusing the button first takes focus away from the editor being
		/// typed in, before the handler reads the field values.
		/// </summary>
		private void frmIngresoClientesCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				if (cmdRegistrar.Enabled)
				{
					cmdRegistrar.Focus();
					cmdRegistrar_Click(sender, e);
				}
			}
			else if (e.KeyCode == Keys.F8)
			{
				if (cmdCancelar.Enabled)
				{
					cmdCancelar.Focus();
					cmdCancelar_Click(sender, e);
				}
			}
			else if (e.KeyCode == Keys.F12)
			{
				cmdCerrar_Click(sender, e);
			}
		}

		private void frmIngresoClientesCredito_Enter(object sender, System.EventArgs e)
		{
			cbxCodigoCliente.Focus();
		}

		/// <summary>
		/// Requires both a client code and an account code. A trailing contact row whose name is
		/// blank is dropped before anything is saved.
		/// </summary>
		private void cmdRegistrar_Click(object sender, System.EventArgs e)
		{
			if (cbxCodigoCliente.Text.Trim() != "" && txtCuentaCredito.Text.Trim() != "")
			{
				if (grdContactos.Rows.Count > 0 && grdContactos.Rows[grdContactos.Rows.Count - 1].Cells["nombre"].Value.ToString().Trim() == "")
				{
					cmdRegistrar.Focus();
					// The collection entry is removed first, while Rows.Count still includes the
					// row. If the table row were removed first, the second index would point one
					// row too early.
					cccContactos.RemoveContacto(grdContactos.Rows.Count - 1);
					((DataTable) grdContactos.DataSource).Rows.RemoveAt(grdContactos.Rows.Count - 1);
				}

				ClienteCredito ccCC = new ClienteCredito(pscConnection);

				try
				{			
					// Stamps the account code on every contact so they are saved under this
					// account.
					cccContactos.AsignarCuentaCredito(txtCuentaCredito.Text.Trim());

					// The first two characters of the account code must name an existing branch.
					// For a code shorter than two characters, Substring throws and the catch below
					// shows the message.
					if (sSucursal.RecuperarRegistro(txtCuentaCredito.Text.Trim().Substring(0, 2))) {
						// Casting cbxCiudad.Value to int throws when no city is selected; that
						// case also ends in the catch.
						ccCC.AgregarRegistro(txtCuentaCredito.Text.Trim(), cbxCodigoCliente.Text.Trim(), txtNombreCuenta.Text, txtDireccion.Text, (int) cbxCiudad.Value, txtTelefono1.Text, txtTelefono2.Text, txtTelefono3.Text, txtFax.Text, txtApartadoPostal.Text, txtRtn.Text, (DateTime) txtFechaIngreso.Value, txtLimiteCredito.Value, decimal.Parse(txtInteresCobrar.Value.ToString()), cccContactos, cmbvendedor.Text,false, 0);
						// The transaction starts only after the record is fully assembled. On
						// success, the database commit is followed by the in-memory commits and a
						// full form reset for the next entry.
						PgSqlTransaction trans = pscConnection.BeginTransaction();
						if (ccCC.SalvarBaseDatos(trans))
						{
							trans.Commit();
							ccCC.Commit();
							ccCC.Contactos.Commit();
							cmdCancelar_Click(sender, e);
						}
						else
						{
							// On failure, the database work and the in-memory state of both the
							// record and its contacts are rolled back.
							trans.Rollback();
							ccCC.Rollback();
							ccCC.Contactos.Rollback();
							MessageBox.Show("No se pudo salvar el registro en la base de datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					} else {
						MessageBox.Show("Error: El código de ciudad de la cuenta de crédito es inválido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					pscConnection.Rollback();
				}
			}
			else
			{
				MessageBox.Show("Error: Falta ingresar algunos datos requeridos por el sistema.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns the form to its initial state. The client and contact objects are replaced and
		/// the grid is rebound to the new, empty contact table. The client combo, locked by
		/// txtCuentaCredito_Leave, is re-enabled.
		/// </summary>
		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			txtFechaIngreso.Value = DateTime.Now;
			cbxCodigoCliente.Value = "";
			txtNombreCliente.Text = "";
			txtApellidoCliente.Text = "";
			txtCuentaCredito.Text = "";
			txtNombreCuenta.Text = ""; 
			txtDireccion.Text = "";
			txtRtn.Text = ""; 
			txtTelefono1.Text = "(504) -"; 
			txtTelefono2.Text = "(504) -";
			txtTelefono3.Text = "(504) -"; 
			txtFax.Text = "(504) -"; 
			txtApartadoPostal.Text = "";
			txtLimiteCredito.Value = 0.00M; 
			txtInteresCobrar.Value = 0; 
			txtCuentaCredito.Enabled = false;
			txtNombreCuenta.Enabled = false; 
			txtDireccion.Enabled = false;
			txtRtn.Enabled = false; 
			txtTelefono1.Enabled = false; 
			txtTelefono2.Enabled = false;
			txtTelefono3.Enabled = false; 
			txtFax.Enabled = false; 
			txtApartadoPostal.Enabled = false;
			txtLimiteCredito.Enabled = false; 
			txtInteresCobrar.Enabled = false; 
			grdContactos.Enabled = false;
			cbxCiudad.Enabled = false;
			cmbFormaPago.Value = DBNull.Value;
			cmbTipoPago.Value = DBNull.Value;
			cCliente = new Cliente(pscConnection);
			cccContactos = new ContactoClienteCollection(pscConnection);
			grdContactos.DataSource = cccContactos.GetTable();
			cmdRegistrar.Enabled = false;    
			cmdCancelar.Enabled = false;   
			cbxCodigoCliente.Enabled = true;
			cbxCodigoCliente.Focus();
		}

		private void cmdCerrar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Builds the "Tipos" value list, keyed by the contact-type number as text and showing its
		/// description. The grid's tipocontacto column uses it. On error the message is shown and
		/// the list may be partial.
		/// </summary>
		private void LlenarDropDown()
		{
			PgSqlCommand sqcComando = new PgSqlCommand("SELECT tipocontacto, descripcion FROM tipocontacto ORDER BY tipocontacto", pscConnection);
			try
			{
				PgSqlDataReader sqrDatos = sqcComando.ExecuteReader();
				grdContactos.DisplayLayout.ValueLists.Add("Tipos");
				while (sqrDatos.Read())
				{
					grdContactos.DisplayLayout.ValueLists["Tipos"].ValueListItems.Add(sqrDatos.GetInt32(0).ToString(), sqrDatos.GetString(1));
				}
				sqrDatos.Close();
				grdContactos.DisplayLayout.ValueLists["Tipos"].DisplayStyle = ValueListDisplayStyle.DisplayText;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Reloads the active clients into the table that the constructor added to the combo's
		/// DataSet. Codes are trimmed so they compare equal to typed text. The name shown is first
		/// name plus first surname, joined in SQL.
		/// </summary>
		private void LlenarComboBox()
		{
			PgSqlCommand sqcComando = new PgSqlCommand("SELECT codigocliente, primernombre || ' ' || primerapellido as nombreapellido FROM clientes WHERE activo = true ORDER BY codigocliente", pscConnection);
			DataTable tabla = ((DataSet) cbxCodigoCliente.DataSource).Tables["Clientes"];
			tabla.Clear();
			try
			{
				PgSqlDataReader sqrDatos = sqcComando.ExecuteReader();
				while (sqrDatos.Read())
				{
					DataRow dFila = tabla.NewRow();
					dFila["Código"] = sqrDatos.GetString(0).Trim();
					dFila["Nombre"] = sqrDatos.GetString(1);
					tabla.Rows.Add(dFila);
				}
				sqrDatos.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// When the client exists, this shows the full name and surname and unlocks the account
		/// fields. Registrar and Cancelar stay off until the account code passes
		/// txtCuentaCredito_Leave. An unknown code leaves the form unchanged.
		/// </summary>
		private void cbxCodigoCliente_Leave(object sender, System.EventArgs e)
		{
			if (cbxCodigoCliente.Text.Trim() != "")
			{
				try
				{
					if (cCliente.RecuperarRegistro(cbxCodigoCliente.Text))
					{
						txtNombreCliente.Text = ((Cliente) cCliente).PrimerNombre.Trim() + " " + ((Cliente) cCliente).SegundoNombre.Trim();
						txtApellidoCliente.Text = ((Cliente) cCliente).PrimerApellido.Trim() + " " + ((Cliente) cCliente).SegundoApellido.Trim();
						txtCuentaCredito.Enabled = true;
						txtNombreCuenta.Enabled = true; 
						txtDireccion.Enabled = true;
						txtRtn.Enabled = true; 
						txtTelefono1.Enabled = true; 
						txtTelefono2.Enabled = true;
						txtTelefono3.Enabled = true; 
						txtFax.Enabled = true; 
						txtApartadoPostal.Enabled = true;
						txtLimiteCredito.Enabled = true; 
						txtInteresCobrar.Enabled = true; 
						grdContactos.Enabled = true;
						cbxCiudad.Enabled = true;
						cmdRegistrar.Enabled = false;    
						cmdCancelar.Enabled = false;    				
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Queries the client on every text change. Empty or unknown text clears and disables the
		/// account fields; a match reuses the Leave logic to fill and unlock them.
		/// </summary>
		private void cbxCodigoCliente_TextChanged(object sender, System.EventArgs e)
		{
			if (cbxCodigoCliente.Text == "" || !cCliente.RecuperarRegistro(cbxCodigoCliente.Text.Trim()))
			{
				txtFechaIngreso.Value = DateTime.Now;
				txtNombreCliente.Text = "";
				txtApellidoCliente.Text = "";
				txtCuentaCredito.Text = "";
				txtNombreCuenta.Text = ""; 
				txtDireccion.Text = "";
				txtRtn.Text = ""; 
				txtTelefono1.Text = "(504) -"; 
				txtTelefono2.Text = "(504) -";
				txtTelefono3.Text = "(504) -"; 
				txtFax.Text = "(504) -"; 
				txtApartadoPostal.Text = "";
				txtLimiteCredito.Value = 0.00M; 
				txtInteresCobrar.Value = 0; 
				txtCuentaCredito.Enabled = false;
				txtNombreCuenta.Enabled = false; 
				txtDireccion.Enabled = false;
				txtRtn.Enabled = false; 
				txtTelefono1.Enabled = false; 
				txtTelefono2.Enabled = false;
				txtTelefono3.Enabled = false; 
				txtFax.Enabled = false; 
				txtApartadoPostal.Enabled = false;
				txtLimiteCredito.Enabled = false; 
				txtInteresCobrar.Enabled = false; 
				grdContactos.Enabled = false;
				cmdRegistrar.Enabled = false;    
				cmdCancelar.Enabled = false;   
			}
			else
			{
				cbxCodigoCliente_Leave(sender, e);
			}
		}

		/// <summary>
		/// A code that RecuperarRegistro does not find counts as free. In that case both buttons
		/// are enabled and the client and account fields are locked, so neither can change after
		/// the check. A code already in use keeps focus here with the buttons off.
		/// </summary>
		private void txtCuentaCredito_Leave(object sender, System.EventArgs e)
		{
			ClienteCredito ccCC = new ClienteCredito(pscConnection);
			if (!ccCC.RecuperarRegistro(txtCuentaCredito.Text.Trim()))
			{
				cmdRegistrar.Enabled = true;
				cmdCancelar.Enabled = true;
				txtCuentaCredito.Enabled = false;
				cbxCodigoCliente.Enabled = false;
			}
			else
			{
				MessageBox.Show("Error: La cuenta de crédito ya fue asignada a otro registro. Ingrese otra cuenta.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtCuentaCredito.Focus();
				cmdRegistrar.Enabled = false;
				cmdCancelar.Enabled = false;
			}
		}

		/// <summary>
		/// Wired to ValueChanged. It only switches the buttons off when no client code is present.
		/// </summary>
		private void txtCuentaCredito_TextChanged(object sender, System.EventArgs e)
		{
			if (cbxCodigoCliente.Text.Trim() == "")
			{
				cmdRegistrar.Enabled = false;
				cmdCancelar.Enabled = false;
			}
		}

		/// <summary>
		/// The column keys must match the table from cccContactos.GetTable(). The account, code and
		/// borrar columns are hidden and skipped by Tab, and tipocontacto becomes a drop-down over
		/// "Tipos".
		/// </summary>
		private void grdContactos_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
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
			e.Layout.Bands[0].Columns["tipocontacto"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown;
			e.Layout.Bands[0].Columns["tipocontacto"].ValueList = grdContactos.DisplayLayout.ValueLists["Tipos"];
			e.Layout.Bands[0].Columns["tipocontacto"].Width = 80;
			e.Layout.Bands[0].Columns["borrar"].Header.Caption = "Borrar";
			e.Layout.Bands[0].Columns["borrar"].Header.VisiblePosition = 9;
			e.Layout.Bands[0].Columns["borrar"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			e.Layout.Bands[0].Columns["borrar"].Hidden = true;
			e.Layout.Bands[0].Columns["borrar"].TabStop = false;
			e.Layout.Bands[0].Columns["borrar"].Width = 50;

			e.Layout.AutoFitColumns = true;
		}

		/// <summary>
		/// Appends a matching contact so the collection stays index-aligned with the grid. The new
		/// row defaults to type 1 and unchecked borrar, and editing starts in its name cell.
		/// </summary>
		private void grdContactos_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			cccContactos.NewContacto();
			e.Row.Cells["tipocontacto"].Value = 1;
			e.Row.Cells["borrar"].Value = false;
			grdContactos.ActiveCell = e.Row.Cells["nombre"];
			grdContactos.PerformAction(UltraGridAction.EnterEditMode, false, false);
		}

		/// <summary>
		/// Copies the edited cell into the contact at the same index. The tipocontacto value is the
		/// value-list key text, so it is parsed back to int.
		/// </summary>
		private void grdContactos_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (e.Cell.Column.Key == "nombre") 
				((ContactoCliente) cccContactos[e.Cell.Row.Index]).Nombre = e.Cell.Value.ToString();
			else if (e.Cell.Column.Key == "apellido")		
				((ContactoCliente) cccContactos[e.Cell.Row.Index]).Apellido = e.Cell.Value.ToString();
			else if (e.Cell.Column.Key == "telefono")		
				((ContactoCliente) cccContactos[e.Cell.Row.Index]).Telefono = e.Cell.Value.ToString();
			else if (e.Cell.Column.Key == "extension")		
				((ContactoCliente) cccContactos[e.Cell.Row.Index]).Extension = e.Cell.Value.ToString();
			else if (e.Cell.Column.Key == "celular")		
				((ContactoCliente) cccContactos[e.Cell.Row.Index]).Celular = e.Cell.Value.ToString();
			else if (e.Cell.Column.Key == "email")		
				((ContactoCliente) cccContactos[e.Cell.Row.Index]).Email = e.Cell.Value.ToString();
			else if (e.Cell.Column.Key == "tipocontacto")		
				((ContactoCliente) cccContactos[e.Cell.Row.Index]).Tipo.Codigo = int.Parse(e.Cell.Value.ToString());		
		}

		private void grdContactos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+Enter only moves focus to Registrar and drops a blank trailing row; it does not
			// register.
			if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				if (e.KeyCode == Keys.Enter && cmdRegistrar.Enabled)
				{
					cmdRegistrar.Focus();
					if (grdContactos.Rows.Count > 0 && grdContactos.Rows[grdContactos.Rows.Count-1].Cells["nombre"].Value.ToString().Trim() == "")
					{
						cccContactos.RemoveContacto(grdContactos.Rows.Count - 1);
						((DataTable) grdContactos.DataSource).Rows.RemoveAt(grdContactos.Rows.Count - 1);
					}
				}
			}
			else if (e.KeyCode == Keys.Enter)
			{
				// Enter in the type column of the last row adds a new row only when that row has a
				// name, so blank rows do not pile up. Anywhere else, Enter moves down one cell.
				if (grdContactos.ActiveCell.Column.Key == "tipocontacto" && grdContactos.Rows.Count - 1 == grdContactos.ActiveCell.Row.Index)
				{
					if (grdContactos.Rows[grdContactos.ActiveCell.Row.Index].Cells["nombre"].Value.ToString().Trim() != "")
					{
						grdContactos.DisplayLayout.Bands[0].AddNew(); 
					}
				}
				else
				{
					grdContactos.PerformAction(UltraGridAction.BelowCell, false, false);
				}
			}
		}

		private void grdContactos_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			// Every row of the deleted selection is removed from the contact collection, highest
			// index first so the remaining indexes stay valid.
			IEnumerator thisEnum = e.Rows.GetEnumerator();
			ArrayList indices = new ArrayList();
			while (thisEnum.MoveNext())
			{
				UltraGridRow row = (UltraGridRow) thisEnum.Current;
				indices.Add(row.Index);
			}
			// Example: deleting rows 3 and 1 sorts them to [1, 3], then removes contact 3 before
			// contact 1.
			indices.Sort();
			for (int i = indices.Count - 1; i >= 0; i--)
				cccContactos.RemoveContacto((int) indices[i]);
		}

		private void grdContactos_BeforeRowCancelUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			// A cancelled new row had its contact added in AfterRowInsert, so that contact is
			// removed to keep the indexes aligned.
			if (e.Row.IsAddRow)
				cccContactos.RemoveContacto(e.Row.Index);
		}

		private void cbxCodigoCliente_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F2 searches the same client table that feeds the combo and puts the chosen code into
			// it.
			if (e.KeyCode == Keys.F2)
			{
				frmBusquedaCadena frmBuscar = new frmBusquedaCadena();
				frmBuscar.Tabla = ((DataSet) cbxCodigoCliente.DataSource).Tables["Clientes"];
				frmBuscar.ShowDialog();
				cbxCodigoCliente.Value = frmBuscar.CodigoSeleccionado;
			}
			else if (e.KeyCode == Keys.Enter && txtCuentaCredito.Enabled)
			{
				txtCuentaCredito.Focus();
			}
		}

		private void txtCuentaCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				txtNombreCuenta.Focus();
			}
			else if (e.KeyCode == Keys.F2)
			{
				// The selected account code is copied only when the query dialog returns OK.
				frmConsultaCuentasCredito frmConsulta = new frmConsultaCuentasCredito(pscConnection);
				if (frmConsulta.ShowDialog() == DialogResult.OK)
				{
					txtCuentaCredito.Text = frmConsulta.CodigoSeleccionado;
					txtCuentaCredito.SelectAll();
				}
			}
		}

		/// <summary>
		/// Enter moves through a fixed chain: account, name, address, city, R.T.N., the three
		/// phones, fax, postal box, limit, interest, then the contact grid.
		/// </summary>
		private void txtNombreCuenta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				txtDireccion.Focus();
			}
		}

		private void txtDireccion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				cbxCiudad.Focus();
			}
		}

		private void txtRtn_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				txtTelefono1.Focus();
			}
		}

		private void txtTelefono1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				txtTelefono2.Focus();
			}
		}

		private void txtTelefono2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				txtTelefono3.Focus();
			}
		}

		private void txtTelefono3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				txtFax.Focus();
			}
		}

		private void txtFax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				txtApartadoPostal.Focus();
			}
		}

		private void txtApartadoPostal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				txtLimiteCredito.Focus();
			}
		}

		private void txtLimiteCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				txtInteresCobrar.Focus();
			}
		}

		private void txtInteresCobrar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				grdContactos.Focus();
				// With no contacts, a new row is added, and AfterRowInsert pairs it with a
				// collection entry. Otherwise editing starts at the first row's name.
				if (grdContactos.Rows.Count == 0)
				{
					grdContactos.DisplayLayout.Bands[0].AddNew();
				}
				else
				{
					grdContactos.ActiveCell = grdContactos.Rows[0].Cells["nombre"];
					grdContactos.PerformAction(UltraGridAction.EnterEditMode, false, false);
				}
			}
		}

		private void CargarCiudades()
		{
			CiudadCollection cccCiudades = new CiudadCollection(pscConnection);
			cccCiudades.RecuperarRegistros();
			cbxCiudad.DataSource = cccCiudades.GetTable();
			// The value member is codigociudad, which cmdRegistrar_Click casts to int; the name is
			// what the user sees.
			cbxCiudad.ValueMember = "codigociudad";
			cbxCiudad.DisplayMember = "nombre";
		}

		private void cbxCiudad_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Only the city name is shown; the impuesto and code columns and the headers are
			// hidden.
			e.Layout.Bands[0].Columns["impuesto"].Hidden = true;
			e.Layout.AutoFitColumns = true;
			e.Layout.Bands[0].ColHeadersVisible = false;
			e.Layout.Bands[0].Columns["codigociudad"].Hidden = true;
		}

		private void cbxCiudad_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				txtRtn.Focus();
		}
	}
}
