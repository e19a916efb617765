/*
 * Runs a customer maintenance screen that finds, registers, modifies and disables customer rows in
 * PostgreSQL through the Cliente class. The constructors get a connection and build in-memory
 * tables that feed the gender and customer-code combos, and Load fills the code list with active
 * customers. Leaving the code combo loads a record into the fields, or offers to register the code
 * if no record is found. Each action button stages a change on a Cliente object, saves it inside a
 * database transaction, and then commits or rolls back both the transaction and the object
 * together. Cancelar resets the fields and buttons.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Galnelin.Core;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Reportes;

namespace Galnelin.CuentasXCobrar
{
	/// <summary>
	/// Holds one pooled or borrowed PostgreSQL connection for its whole lifetime and reuses a
	/// single Cliente object for lookups, modifications and disabling.
	/// </summary>
	public class frmModificacionClientes : System.Windows.Forms.Form
	{
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtCelular;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraButton cmdCerrar;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtFax;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono2;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono3;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRtn;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDireccion;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.ImageList ilImagenes;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxCodigo;
		private Infragistics.Win.Misc.UltraButton cmdModificar;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtCorreoElectronico;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrimerApellido;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrimerNombre;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSegundoNombre;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSegundoApellido;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton cmdRegistrar;
		private Infragistics.Win.Misc.UltraButton cmdInhabilitar;
		/// <summary>
		/// Set only by the connection-string constructor; Dispose returns the connection to this
		/// pool.
		/// </summary>
		private ConnectionPool cpPool;
		/// <summary>
		/// True when this form opened the connection itself and must close it in Dispose; false
		/// when the caller lent the connection.
		/// </summary>
		private bool usandoPool;
		/// <summary>
		/// Holds the record last loaded by cbxCodigo_Leave, so Modificar and Inhabilitar act on
		/// that record's state.
		/// </summary>
		private Cliente cCliente;

		private PgSqlConnection pscConnection;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo txtFechaIngreso;
        private UltraTextEditor ultraTextEditor1;
        private UltraCombo ultraCombo1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private UltraCombo cmdPais;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private UltraCombo ultraCombo2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
		/// <summary>
		/// Gender code sent to Cliente: 1 Masculino, 2 Femenino, 3 for anything else.
		/// cbxGenero_TextChanged keeps it in step with the combo.
		/// </summary>
		private int iGenero;
        private UltraCombo cbxGenero;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;

		public frmModificacionClientes(string psConnectionString)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InstanceOf takes the connection string, so the pool is obtained per string rather
			// than built by this form.
			cpPool = Galnelin.Core.ConnectionPool.InstanceOf(psConnectionString);
			pscConnection = cpPool.Open();
			// Marks the connection as owned here, so Dispose hands it back to cpPool.
			usandoPool = true;

			cCliente = new Cliente(pscConnection);

			// Builds a one-column table with three fixed choices. DataMember can only name
			// "Generos" after that table has been added.
			cbxGenero.DataSource = new DataSet("DatosGeneros");
			DataTable dtbTemporal = ((DataSet)cbxGenero.DataSource).Tables.Add("Generos");
			dtbTemporal.Columns.Add("Género", typeof(string));
			dtbTemporal.Rows.Add(new Object[]{"Masculino"});
			dtbTemporal.Rows.Add(new Object[]{"Femenino"});
            dtbTemporal.Rows.Add(new Object[] { "Empresa" });

			cbxGenero.DataMember = "Generos";
			// Starts on the same default that cmdCancelar_Click restores.
			cbxGenero.Value = "Masculino";

			// The table has Código and Nombre columns and stays empty until LlenarComboBox runs on
			// Load. The F2 search dialog reads this same table.
			this.cbxCodigo.DataSource = new DataSet("DatosClientes");
			dtbTemporal = ((DataSet)cbxCodigo.DataSource).Tables.Add("Clientes");
			dtbTemporal.Columns.Add("Código", typeof(string));
			dtbTemporal.Columns.Add("Nombre", typeof(string));
			this.cbxCodigo.DataMember = "Clientes";            
		}

		/// <summary>
		/// Uses a connection owned by the caller. usandoPool is false, so Dispose leaves this
		/// connection open. The combo setup that follows matches the other constructor.
		/// </summary>
		public frmModificacionClientes(PgSqlConnection pConnection)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			pscConnection = pConnection;
			usandoPool = false;

			cCliente = new Cliente(pscConnection);

			cbxGenero.DataSource = new DataSet("DatosGeneros");
			DataTable dtbTemporal = ((DataSet)cbxGenero.DataSource).Tables.Add("Generos");
			dtbTemporal.Columns.Add("Género", typeof(string));
			dtbTemporal.Rows.Add(new Object[]{"Masculino"});
			dtbTemporal.Rows.Add(new Object[]{"Femenino"});
            dtbTemporal.Rows.Add(new Object[] { "Empresa" });

			cbxGenero.DataMember = "Generos";
			cbxGenero.Value = "Masculino";

			this.cbxCodigo.DataSource = new DataSet("DatosClientes");
			dtbTemporal = ((DataSet)cbxCodigo.DataSource).Tables.Add("Clientes");
			dtbTemporal.Columns.Add("Código", typeof(string));
			dtbTemporal.Columns.Add("Nombre", typeof(string));
			this.cbxCodigo.DataMember = "Clientes";
		}

		protected override void Dispose( bool disposing )
		{            
			// Only a pooled connection is closed here. This runs whether or not disposing is true,
			// so the connection also returns to the pool when the form is finalized.
			if(usandoPool)
			{
				cpPool.Close (pscConnection);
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
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModificacionClientes));
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSegundoApellido = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSegundoNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPrimerApellido = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtPrimerNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtFechaIngreso = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmdInhabilitar = new Infragistics.Win.Misc.UltraButton();
            this.ilImagenes = new System.Windows.Forms.ImageList(this.components);
            this.cmdRegistrar = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCorreoElectronico = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.cbxCodigo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtCelular = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.cmdModificar = new Infragistics.Win.Misc.UltraButton();
            this.txtFax = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtTelefono2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtTelefono3 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtTelefono1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRtn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDireccion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdPais = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraCombo1 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCombo2 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.cbxGenero = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSegundoApellido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSegundoNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimerApellido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimerNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaIngreso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGenero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.Location = new System.Drawing.Point(160, 140);
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            this.ultraTextEditor1.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.ultraTextEditor1.Size = new System.Drawing.Size(184, 22);
            this.ultraTextEditor1.TabIndex = 54;
            // 
            // txtSegundoApellido
            // 
            this.txtSegundoApellido.Location = new System.Drawing.Point(357, 47);
            this.txtSegundoApellido.Name = "txtSegundoApellido";
            this.txtSegundoApellido.Size = new System.Drawing.Size(135, 22);
            this.txtSegundoApellido.TabIndex = 5;
            this.txtSegundoApellido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSegundoApellido_KeyDown);
            // 
            // txtSegundoNombre
            // 
            this.txtSegundoNombre.Location = new System.Drawing.Point(357, 23);
            this.txtSegundoNombre.Name = "txtSegundoNombre";
            this.txtSegundoNombre.Size = new System.Drawing.Size(135, 22);
            this.txtSegundoNombre.TabIndex = 3;
            this.txtSegundoNombre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSegundoNombre_KeyDown);
            // 
            // txtPrimerApellido
            // 
            this.txtPrimerApellido.Location = new System.Drawing.Point(119, 46);
            this.txtPrimerApellido.Name = "txtPrimerApellido";
            this.txtPrimerApellido.Size = new System.Drawing.Size(125, 22);
            this.txtPrimerApellido.TabIndex = 4;
            this.txtPrimerApellido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrimerApellido_KeyDown);
            // 
            // txtPrimerNombre
            // 
            this.txtPrimerNombre.Location = new System.Drawing.Point(119, 22);
            this.txtPrimerNombre.Name = "txtPrimerNombre";
            this.txtPrimerNombre.Size = new System.Drawing.Size(125, 22);
            this.txtPrimerNombre.TabIndex = 2;
            this.txtPrimerNombre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrimerNombre_KeyDown);
            // 
            // txtFechaIngreso
            // 
            this.txtFechaIngreso.DateButtons.Add(dateButton1);
            this.txtFechaIngreso.Location = new System.Drawing.Point(357, 97);
            this.txtFechaIngreso.Name = "txtFechaIngreso";
            this.txtFechaIngreso.NonAutoSizeHeight = 21;
            this.txtFechaIngreso.ReadOnly = true;
            this.txtFechaIngreso.Size = new System.Drawing.Size(135, 21);
            this.txtFechaIngreso.TabIndex = 53;
            // 
            // cmdInhabilitar
            // 
            this.cmdInhabilitar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance24.Image = 0;
            appearance24.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance24.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdInhabilitar.Appearance = appearance24;
            this.cmdInhabilitar.Enabled = false;
            this.cmdInhabilitar.ImageList = this.ilImagenes;
            this.cmdInhabilitar.Location = new System.Drawing.Point(100, 389);
            this.cmdInhabilitar.Name = "cmdInhabilitar";
            this.cmdInhabilitar.Size = new System.Drawing.Size(95, 40);
            this.cmdInhabilitar.TabIndex = 52;
            this.cmdInhabilitar.Text = "Inhabilitar (F6)";
            this.cmdInhabilitar.Click += new System.EventHandler(this.cmdInhabilitar_Click);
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
            // cmdRegistrar
            // 
            this.cmdRegistrar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance28.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.disk;
            appearance28.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance28.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdRegistrar.Appearance = appearance28;
            this.cmdRegistrar.Enabled = false;
            this.cmdRegistrar.ImageList = this.ilImagenes;
            this.cmdRegistrar.Location = new System.Drawing.Point(196, 389);
            this.cmdRegistrar.Name = "cmdRegistrar";
            this.cmdRegistrar.Size = new System.Drawing.Size(95, 40);
            this.cmdRegistrar.TabIndex = 51;
            this.cmdRegistrar.Text = "Registrar (F7)";
            this.cmdRegistrar.Click += new System.EventHandler(this.cmdRegistrar_Click);
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(256, 75);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(44, 15);
            this.ultraLabel14.TabIndex = 49;
            this.ultraLabel14.Text = "Género:";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(17, 50);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(83, 15);
            this.ultraLabel11.TabIndex = 45;
            this.ultraLabel11.Text = "Primer Apellido: ";
            // 
            // txtCorreoElectronico
            // 
            this.txtCorreoElectronico.EditAs = ((Infragistics.Win.UltraWinMaskedEdit.EditAsType)(6));
            this.txtCorreoElectronico.Location = new System.Drawing.Point(145, 150);
            this.txtCorreoElectronico.Name = "txtCorreoElectronico";
            this.txtCorreoElectronico.Size = new System.Drawing.Size(132, 21);
            this.txtCorreoElectronico.TabIndex = 13;
            this.txtCorreoElectronico.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCorreoElectronico_KeyDown);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(29, 155);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(99, 15);
            this.ultraLabel9.TabIndex = 44;
            this.ultraLabel9.Text = "Correo Electrónico:";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(311, 15);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(62, 15);
            this.ultraLabel7.TabIndex = 42;
            this.ultraLabel7.Text = "Buscar (F2)";
            // 
            // cbxCodigo
            // 
            this.cbxCodigo.CheckedListSettings.CheckStateMember = "";
            this.cbxCodigo.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(5));
            this.cbxCodigo.Location = new System.Drawing.Point(120, 11);
            this.cbxCodigo.Name = "cbxCodigo";
            this.cbxCodigo.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxCodigo.Size = new System.Drawing.Size(182, 23);
            this.cbxCodigo.TabIndex = 1;
            this.cbxCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCodigo_KeyDown);
            this.cbxCodigo.Leave += new System.EventHandler(this.cbxCodigo_Leave);
            this.cbxCodigo.TextChanged += new System.EventHandler(this.cbxCodigo_TextChanged);
            // 
            // txtCelular
            // 
            this.txtCelular.EditAs = ((Infragistics.Win.UltraWinMaskedEdit.EditAsType)(1));
            this.txtCelular.InputMask = "(504) 9999-9999";
            this.txtCelular.Location = new System.Drawing.Point(145, 127);
            this.txtCelular.Name = "txtCelular";
            this.txtCelular.Size = new System.Drawing.Size(132, 21);
            this.txtCelular.TabIndex = 12;
            this.txtCelular.Text = "(504) -";
            this.txtCelular.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCelular_KeyDown);
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(29, 131);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(80, 15);
            this.ultraLabel13.TabIndex = 41;
            this.ultraLabel13.Text = "Celular / Movil:";
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.door_out;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCerrar.Appearance = appearance2;
            this.cmdCerrar.ImageList = this.ilImagenes;
            this.cmdCerrar.Location = new System.Drawing.Point(484, 389);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(95, 40);
            this.cmdCerrar.TabIndex = 17;
            this.cmdCerrar.Text = "Cerrar (F12)";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance6.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.page_white;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCancelar.Appearance = appearance6;
            this.cmdCancelar.Enabled = false;
            this.cmdCancelar.ImageList = this.ilImagenes;
            this.cmdCancelar.Location = new System.Drawing.Point(388, 389);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(95, 40);
            this.cmdCancelar.TabIndex = 16;
            this.cmdCancelar.Text = "Cancelar (F8)";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdModificar
            // 
            this.cmdModificar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance7.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.disk_multiple;
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdModificar.Appearance = appearance7;
            this.cmdModificar.Enabled = false;
            this.cmdModificar.ImageList = this.ilImagenes;
            this.cmdModificar.Location = new System.Drawing.Point(292, 389);
            this.cmdModificar.Name = "cmdModificar";
            this.cmdModificar.Size = new System.Drawing.Size(95, 40);
            this.cmdModificar.TabIndex = 15;
            this.cmdModificar.Text = "Modificar (F9)";
            this.cmdModificar.Click += new System.EventHandler(this.cmdModificar_Click);
            // 
            // txtFax
            // 
            this.txtFax.EditAs = ((Infragistics.Win.UltraWinMaskedEdit.EditAsType)(1));
            this.txtFax.InputMask = "(504) 9999-9999";
            this.txtFax.Location = new System.Drawing.Point(145, 105);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(132, 21);
            this.txtFax.TabIndex = 11;
            this.txtFax.Text = "(504) -";
            this.txtFax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFax_KeyDown);
            // 
            // txtTelefono2
            // 
            this.txtTelefono2.EditAs = ((Infragistics.Win.UltraWinMaskedEdit.EditAsType)(1));
            this.txtTelefono2.InputMask = "(504) 9999-9999";
            this.txtTelefono2.Location = new System.Drawing.Point(145, 52);
            this.txtTelefono2.Name = "txtTelefono2";
            this.txtTelefono2.Size = new System.Drawing.Size(132, 21);
            this.txtTelefono2.TabIndex = 9;
            this.txtTelefono2.Text = "(504) -";
            this.txtTelefono2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono2_KeyDown);
            // 
            // txtTelefono3
            // 
            this.txtTelefono3.EditAs = ((Infragistics.Win.UltraWinMaskedEdit.EditAsType)(1));
            this.txtTelefono3.InputMask = "(504) 9999-9999";
            this.txtTelefono3.Location = new System.Drawing.Point(145, 76);
            this.txtTelefono3.Name = "txtTelefono3";
            this.txtTelefono3.Size = new System.Drawing.Size(132, 21);
            this.txtTelefono3.TabIndex = 10;
            this.txtTelefono3.Text = "(504) -";
            this.txtTelefono3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono3_KeyDown);
            // 
            // txtTelefono1
            // 
            this.txtTelefono1.EditAs = ((Infragistics.Win.UltraWinMaskedEdit.EditAsType)(1));
            this.txtTelefono1.InputMask = "(504) 9999-9999";
            this.txtTelefono1.Location = new System.Drawing.Point(145, 29);
            this.txtTelefono1.Name = "txtTelefono1";
            this.txtTelefono1.Size = new System.Drawing.Size(132, 21);
            this.txtTelefono1.TabIndex = 8;
            this.txtTelefono1.Text = "(504) -";
            this.txtTelefono1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono1_KeyDown);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(29, 112);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(26, 15);
            this.ultraLabel5.TabIndex = 34;
            this.ultraLabel5.Text = "Fax:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(29, 29);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(83, 15);
            this.ultraLabel4.TabIndex = 32;
            this.ultraLabel4.Text = "Teléfonos Fijos:";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(256, 100);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(79, 15);
            this.ultraLabel10.TabIndex = 18;
            this.ultraLabel10.Text = "Fecha Ingreso:";
            // 
            // txtRtn
            // 
            this.txtRtn.Location = new System.Drawing.Point(119, 70);
            this.txtRtn.Name = "txtRtn";
            this.txtRtn.Size = new System.Drawing.Size(125, 22);
            this.txtRtn.TabIndex = 14;
            this.txtRtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRtn_KeyDown);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(17, 74);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(97, 15);
            this.ultraLabel8.TabIndex = 14;
            this.ultraLabel8.Text = "R.T.N o Identidad:";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Location = new System.Drawing.Point(160, 103);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDireccion.Size = new System.Drawing.Size(184, 22);
            this.txtDireccion.TabIndex = 6;
            this.txtDireccion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDireccion_KeyDown);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(22, 111);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(107, 15);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Dirección de Cliente:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(17, 26);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(84, 15);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Primer Nombre:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(18, 15);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(96, 15);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Código de Cliente:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(22, 86);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(28, 15);
            this.ultraLabel6.TabIndex = 55;
            this.ultraLabel6.Text = "Pais:";
            // 
            // cmdPais
            // 
            this.cmdPais.CheckedListSettings.CheckStateMember = "";
            this.cmdPais.Location = new System.Drawing.Point(160, 78);
            this.cmdPais.Name = "cmdPais";
            this.cmdPais.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmdPais.Size = new System.Drawing.Size(184, 23);
            this.cmdPais.TabIndex = 56;
            // 
            // ultraCombo1
            // 
            this.ultraCombo1.CheckedListSettings.CheckStateMember = "";
            this.ultraCombo1.Location = new System.Drawing.Point(160, 52);
            this.ultraCombo1.Name = "ultraCombo1";
            this.ultraCombo1.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.ultraCombo1.Size = new System.Drawing.Size(184, 23);
            this.ultraCombo1.TabIndex = 58;
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(22, 61);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(125, 15);
            this.ultraLabel12.TabIndex = 57;
            this.ultraLabel12.Text = "Departamento / Estado:";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Location = new System.Drawing.Point(22, 36);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(42, 15);
            this.ultraLabel15.TabIndex = 59;
            this.ultraLabel15.Text = "Ciudad:";
            // 
            // ultraCombo2
            // 
            this.ultraCombo2.CheckedListSettings.CheckStateMember = "";
            this.ultraCombo2.Location = new System.Drawing.Point(160, 27);
            this.ultraCombo2.Name = "ultraCombo2";
            this.ultraCombo2.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.ultraCombo2.Size = new System.Drawing.Size(184, 23);
            this.ultraCombo2.TabIndex = 60;
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel18.Location = new System.Drawing.Point(160, 127);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(162, 13);
            this.ultraLabel18.TabIndex = 63;
            this.ultraLabel18.Text = "Calle, Avenida, Número de Local, etc.";
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.Location = new System.Drawing.Point(256, 51);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(94, 15);
            this.ultraLabel19.TabIndex = 65;
            this.ultraLabel19.Text = "Segundo Apellido:";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.Location = new System.Drawing.Point(256, 27);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(95, 15);
            this.ultraLabel20.TabIndex = 64;
            this.ultraLabel20.Text = "Segundo Nombre:";
            // 
            // cbxGenero
            // 
            this.cbxGenero.CheckedListSettings.CheckStateMember = "";
            this.cbxGenero.DisplayStyle = ((Infragistics.Win.EmbeddableElementDisplayStyle)(5));
            this.cbxGenero.Location = new System.Drawing.Point(357, 71);
            this.cbxGenero.Name = "cbxGenero";
            this.cbxGenero.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxGenero.Size = new System.Drawing.Size(135, 23);
            this.cbxGenero.TabIndex = 7;
            this.cbxGenero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxGenero_KeyDown);
            this.cbxGenero.TextChanged += new System.EventHandler(this.cbxGenero_TextChanged);
            this.cbxGenero.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbxGenero_InitializeLayout);
            // 
            // ultraPictureBox1
            // 
            appearance36.BackGradientStyle = ((Infragistics.Win.GradientStyle)(2));
            this.ultraPictureBox1.Appearance = appearance36;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = ((Infragistics.Win.UIElementBorderStyle)(8));
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(10, 8);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(147, 175);
            this.ultraPictureBox1.TabIndex = 3;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.txtDireccion);
            this.ultraGroupBox2.Controls.Add(this.ultraTextEditor1);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel16);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel18);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.ultraCombo2);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox2.Controls.Add(this.ultraCombo1);
            this.ultraGroupBox2.Controls.Add(this.cmdPais);
            this.ultraGroupBox2.Location = new System.Drawing.Point(10, 189);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(361, 191);
            this.ultraGroupBox2.TabIndex = 53;
            this.ultraGroupBox2.Text = "Dirección del Cliente";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel16.Location = new System.Drawing.Point(160, 162);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(114, 13);
            this.ultraLabel16.TabIndex = 64;
            this.ultraLabel16.Text = "Barrio, Colonia, Aldea Etc.";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox3.Controls.Add(this.txtCelular);
            this.ultraGroupBox3.Controls.Add(this.txtFax);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox3.Controls.Add(this.txtTelefono2);
            this.ultraGroupBox3.Controls.Add(this.txtCorreoElectronico);
            this.ultraGroupBox3.Controls.Add(this.txtTelefono3);
            this.ultraGroupBox3.Controls.Add(this.txtTelefono1);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox3.Location = new System.Drawing.Point(377, 189);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(295, 191);
            this.ultraGroupBox3.TabIndex = 54;
            this.ultraGroupBox3.Text = "Telefonos de Contacto";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.cbxCodigo);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox4.Location = new System.Drawing.Point(163, 8);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(500, 43);
            this.ultraGroupBox4.TabIndex = 55;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel19);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel20);
            this.ultraGroupBox1.Controls.Add(this.txtFechaIngreso);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.txtRtn);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox1.Controls.Add(this.txtSegundoApellido);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox1.Controls.Add(this.txtSegundoNombre);
            this.ultraGroupBox1.Controls.Add(this.cbxGenero);
            this.ultraGroupBox1.Controls.Add(this.txtPrimerApellido);
            this.ultraGroupBox1.Controls.Add(this.txtPrimerNombre);
            this.ultraGroupBox1.Location = new System.Drawing.Point(163, 57);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(509, 126);
            this.ultraGroupBox1.TabIndex = 56;
            this.ultraGroupBox1.Text = "Datos de Cliente:";
            // 
            // frmModificacionClientes
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(682, 435);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraGroupBox4);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.cmdCerrar);
            this.Controls.Add(this.cmdModificar);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdRegistrar);
            this.Controls.Add(this.cmdInhabilitar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmModificacionClientes";
            this.Text = "Registro y Mantenimiento de Clientes";
            this.Load += new System.EventHandler(this.frmModificacionClientes_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmModificacionClientes_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmModificacionClientes_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSegundoApellido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSegundoNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimerApellido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimerNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaIngreso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCombo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxGenero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// Exposes the connection this form uses, whether it came from the pool or from the caller.
        /// </summary>
        public PgSqlConnection Connection
		{
			get
			{
				return this.pscConnection;
			}
		}

		#region Eventos

		/// <summary>
		/// The code list has to be filled before the user can pick from the combo or search with
		/// F2.
		/// </summary>
		private void frmModificacionClientes_Load(object sender, System.EventArgs e)
		{
			LlenarComboBox ();

			// Modificar and Cancelar become usable only after cbxCodigo_Leave finds a record.
			this.cmdModificar.Enabled = false;
			this.cmdCancelar.Enabled = false;
		}

		private void frmModificacionClientes_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			
		}

		/// <summary>
		/// KeyPreview is true, so these keys reach the form even while a child control has focus.
		/// </summary>
		private void frmModificacionClientes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F2)
			{
				frmBusquedaCadena temporal = new frmBusquedaCadena();
				// The dialog searches the same table that backs cbxCodigo, which holds only active
				// customers.
				temporal.Tabla = ((DataSet)cbxCodigo.DataSource).Tables["Clientes"];
				temporal.ShowDialog();

				// Puts the chosen code into the combo. The record itself loads later, when the
				// combo loses focus and cbxCodigo_Leave runs.
				cbxCodigo.Value = temporal.CodigoSeleccionado;
				
				
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F9)
			{
				// F9 and F8 work only while their buttons are enabled, so the shortcuts follow the
				// same state as the buttons.
				if (this.cmdModificar.Enabled)
				{
					this.cmdModificar_Click(sender, e);
				}

			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F8)
			{
				if (this.cmdCancelar.Enabled)
				{
					this.cmdCancelar_Click(sender, e);
				}
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F12)
			{
				this.cmdCerrar_Click(sender, e);
				
			}
		}

		private void frmModificacionClientes_Enter(object sender, System.EventArgs e)
		{
			this.cbxCodigo.Focus ();
		}

		/// <summary>
		/// Needs a non-empty code and a Yes answer before it does anything. It marks cCliente as
		/// disabled and saves it in its own transaction.
		/// </summary>
		private void cmdInhabilitar_Click(object sender, System.EventArgs e)
		{
			if (this.cbxCodigo.Text.Trim() != "")
			{
				if (MessageBox.Show("¿Está seguro que desea inhabilitar el registro?", "Inhabilitación de Registro", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{

					cCliente.InhabilitarRegistro ();
					

					try
					{

						PgSqlTransaction tran = pscConnection.BeginTransaction ();
						if(cCliente.SalvarBaseDatos(tran))
						{
							tran.Commit();
							cCliente.Commit();
							// LlenarComboBox lists only rows where activo = true, so reloading it
							// drops the disabled customer from the list.
							this.LlenarComboBox ();
							// Clears the form and disables the action buttons after a successful
							// save.
							this.cmdCancelar_Click(sender, e);
						}
						else
						{
							// The database transaction and the object's pending change are undone
							// together, so neither is left out of step with the other.
							tran.Rollback ();
							cCliente.Rollback ();
						
							MessageBox.Show("No se pudo inhabilitar el registro en la base de datos.", "Error", 
								MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					catch (Exception exe)
					{
						MessageBox.Show(exe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// tran is declared inside the try block, so the rollback here goes through
						// the connection instead.
						pscConnection.Rollback();
					}
				}
			}
			else
			{
				MessageBox.Show("Error: Falta ingresar algunos datos requeridos por el sistema.", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Copies every field into cCliente, including the trimmed code and iGenero, and then saves
		/// them with the same transaction pattern as Inhabilitar.
		/// </summary>
		private void cmdModificar_Click(object sender, System.EventArgs e)
		{
			if (this.cbxCodigo.Text.Trim() != "")
			{

				try
				{
					cCliente.CodigoCliente = this.cbxCodigo.Text.Trim();
					cCliente.PrimerNombre = this.txtPrimerNombre.Text;
					cCliente.SegundoNombre = this.txtSegundoNombre.Text;
					cCliente.PrimerApellido = this.txtPrimerApellido.Text;
					cCliente.SegundoApellido = this.txtSegundoApellido.Text;
					cCliente.Direccion = this.txtDireccion.Text;
					cCliente.Genero = this.iGenero;
					cCliente.Telefono1 = this.txtTelefono1.Text;
					cCliente.Telefono2 = this.txtTelefono2.Text;
					cCliente.Telefono3 = this.txtTelefono3.Text;
					cCliente.Fax = this.txtFax.Text;
					cCliente.Celular = this.txtCelular.Text;
					cCliente.CorreoElectronico = this.txtCorreoElectronico.Text;
					cCliente.Rtn = txtRtn.Text;
					// The cast throws if the calendar has no DateTime value; the catch below then
					// reports the error.
					cCliente.FechaIngreso = (DateTime)this.txtFechaIngreso.Value;

					// Stages the update on cCliente. Nothing reaches the database until
					// SalvarBaseDatos runs inside the transaction.
					cCliente.ModificarRegistro();

					PgSqlTransaction tran = pscConnection.BeginTransaction ();
					if(cCliente.SalvarBaseDatos(tran))
					{
						tran.Commit();
						cCliente.Commit();
						this.LlenarComboBox ();
						this.cmdCancelar_Click(sender, e);
					}
					else
					{
						tran.Rollback ();
						cCliente.Rollback ();
						
						MessageBox.Show("No se pudo modificar el registro en la base de datos.", "Error", 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				catch (Exception exe)
				{
					MessageBox.Show(exe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					pscConnection.Rollback();
				}
			}
			else
			{
				MessageBox.Show("Error: Falta ingresar algunos datos requeridos por el sistema.", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Uses a new Cliente instead of cCliente, so a failed insert leaves the loaded record
		/// untouched. The last argument passes an empty string.
		/// </summary>
		private void cmdRegistrar_Click(object sender, System.EventArgs e)
		{
			if (this.cbxCodigo.Text.Trim() != "")
			{
				// The new object shares the form's connection, so the transaction begun below
				// covers its save.
				Galnelin.Core.Cliente temporal = new Galnelin.Core.Cliente(this.pscConnection);
				try
				{

					temporal.AgregarRegistro (this.cbxCodigo.Text.Trim(), this.txtPrimerNombre.Text, 
						this.txtSegundoNombre.Text, this.txtPrimerApellido.Text,
						this.txtSegundoApellido.Text, this.txtDireccion.Text, 
						this.iGenero, this.txtTelefono1.Text, this.txtTelefono2.Text, 
						this.txtTelefono3.Text, this.txtFax.Text, this.txtCelular.Text,
						this.txtCorreoElectronico.Text, this.txtRtn.Text, 
						(DateTime)this.txtFechaIngreso.Value, "");


					PgSqlTransaction tran = pscConnection.BeginTransaction ();
					if(temporal.SalvarBaseDatos(tran))
					{
						tran.Commit();
						temporal.Commit();
						// Resets the form after a successful insert. Registrar stays disabled
						// until another unknown code is entered.
						this.cmdCancelar_Click(sender, e);
					}
					else
					{
						tran.Rollback ();
						temporal.Rollback ();
						
						MessageBox.Show("No se pudo salvar el registro en la base de datos.", "Error", 
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				catch (Exception exe)
				{
					MessageBox.Show(exe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					pscConnection.Rollback();
				}
			}
			else
			{
				MessageBox.Show("Error: Falta ingresar algunos datos requeridos por el sistema.", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Brings the screen back to its starting state. The save handlers also call it after they
		/// succeed.
		/// </summary>
		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			// Fills the entry date from Tools.Now with this connection.
			this.txtFechaIngreso.Value =Tools.Now (this.pscConnection);
			this.cbxCodigo.Text = "";
			this.txtPrimerNombre.Text = "";
			this.txtSegundoNombre.Text = "";
			this.txtPrimerApellido.Text = "";
			this.txtSegundoApellido.Text = "";
			this.txtDireccion.Text = "";
			this.cbxGenero.Value = "Masculino";
			// Phone fields are reset to the mask's literal text, the same value the designer gives
			// them, rather than to an empty string.
			this.txtTelefono1.Text = "(504) -";
			this.txtTelefono2.Text = "(504) -";
			this.txtTelefono3.Text = "(504) -";
			this.txtFax.Text = "(504) -";
			this.txtCelular.Text = "(504) -";
			this.txtCorreoElectronico.Text = "";
			this.txtRtn.Text = "";

			// Every action button is disabled, so only a new lookup in cbxCodigo_Leave can enable
			// them again.
			this.cmdModificar.Enabled = false;
			this.cmdInhabilitar.Enabled = false;
			this.cmdRegistrar.Enabled = false;
			this.cmdCancelar.Enabled = false;

			this.cbxCodigo.Focus ();

			
		}

		private void cmdCerrar_Click(object sender, System.EventArgs e)
		{
			this.Close ();
		}
		#endregion
		#region Metodos

		/// <summary>
		/// Reloads the code combo's table with active customers ordered by code. Load and the
		/// successful Modificar and Inhabilitar paths call it.
		/// </summary>
		private void LlenarComboBox ()
		{
			// The Nombre column joins first name and first surname with one space. For example,
			// "Ana" and "Pérez" give "Ana Pérez".
			PgSqlCommand psctemporal = new PgSqlCommand ("SELECT codigocliente, primernombre || ' ' || primerapellido as nombreapellido FROM clientes WHERE activo = true ORDER BY codigocliente", pscConnection);

			DataTable dtbTemporal = ((DataSet)cbxCodigo.DataSource).Tables["Clientes"];

			// Clears the table first so that repeated calls replace the rows instead of
			// duplicating them.
			dtbTemporal.Clear ();

			try
			{
				PgSqlDataReader psrTemporal = psctemporal.ExecuteReader ();

				while (psrTemporal.Read())
				{
					DataRow drTemporal = dtbTemporal.NewRow ();

					// The code is trimmed so that it matches the trimmed text the handlers compare
					// and store.
					drTemporal["Código"] = psrTemporal.GetString(0).Trim();
					drTemporal["Nombre"] = psrTemporal.GetString(1);

					dtbTemporal.Rows.Add (drTemporal);
				}

				psrTemporal.Close ();
			}
			catch (Exception exe)
			{
				// On a query error the message is shown and the table keeps whatever rows were
				// read before the failure.
				MessageBox.Show(exe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		/// <summary>
		/// Runs the lookup whenever focus leaves a non-empty code combo, including when Return
		/// moves focus to txtPrimerNombre.
		/// </summary>
		private void cbxCodigo_Leave(object sender, System.EventArgs e)
		{
			if (this.cbxCodigo.Text.Trim() != "")
			{
				try
				{
					// A found code fills every field from cCliente and enables Modificar,
					// Inhabilitar and Cancelar. An unknown code enables only Registrar.
					if (cCliente.RecuperarRegistro (this.cbxCodigo.Text.Trim()))
					{
						this.txtFechaIngreso.Value = cCliente.FechaIngreso;
						// Replaces the typed text with the code as stored on the record.
						this.cbxCodigo.Text = cCliente.CodigoCliente;
						this.txtPrimerNombre.Text = cCliente.PrimerNombre;
						this.txtSegundoNombre.Text = cCliente.SegundoNombre;
						this.txtPrimerApellido.Text = cCliente.PrimerApellido;
						this.txtSegundoApellido.Text = cCliente.SegundoApellido;
						this.txtDireccion.Text = cCliente.Direccion;
						this.txtTelefono1.Text = cCliente.Telefono1;
						this.txtTelefono2.Text = cCliente.Telefono2;
						this.txtTelefono3.Text = cCliente.Telefono3;
						this.txtFax.Text = cCliente.Fax;
						this.txtCelular.Text = cCliente.Celular;
						this.txtCorreoElectronico.Text = cCliente.CorreoElectronico;
						this.txtRtn.Text = cCliente.Rtn;
						
						// Reverses the mapping in cbxGenero_TextChanged. 1 gives Masculino, 2
						// gives Femenino, and any other value, such as 3, gives Empresa.
						if (cCliente.Genero == 1)
						{
							this.cbxGenero.Value = "Masculino";
						}
						else if (cCliente.Genero == 2)
						{
							this.cbxGenero.Value = "Femenino";
						}
                        else
                        {
                            this.cbxGenero.Value = "Empresa";
                        }

						this.cmdModificar.Enabled = true;
						this.cmdInhabilitar.Enabled = true;
						this.cmdCancelar.Enabled = true;
						this.cmdRegistrar.Enabled = false;
					}
					else
					{
						// Warns that the code was not found and prepares blank fields for
						// registering it under the code that was typed.
						Galnelin.Bodega.AlertasSistema.Warning("El codigo de cliente buscado no ha sido encontrado.\n" 
							+ "Codigo no encontrado, puede registrarlo");

						this.cmdRegistrar.Enabled = true;
						this.cmdInhabilitar.Enabled = false;
						this.cmdModificar.Enabled = false;

						this.txtCelular.Text = "(504) -";
						this.txtCorreoElectronico.Text = "";
						this.txtFax.Text = "";
						this.txtPrimerApellido.Text = "";
						this.txtPrimerNombre.Text = "";
						this.txtTelefono3.Text = "(504) -";
						this.txtTelefono2.Text = "(504) -";
						this.txtTelefono1.Text = "(504) -";
						this.txtSegundoNombre.Text = "";
						this.txtSegundoApellido.Text = "";
						this.txtDireccion.Text = "";
						this.txtRtn.Text = "";
						// Gives a new customer today's date from the connection, as
						// cmdCancelar_Click does.
						this.txtFechaIngreso.Value = Tools.Now (this.pscConnection);
						this.cbxGenero.Value = "Masculino";
					}
				}
				catch (Exception exe)
				{
					MessageBox.Show(exe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void cbxCodigo_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Converts the combo's display text into iGenero on each text change. "Femenino" gives 2,
		/// and any other text, including a partly typed or empty value, gives 3.
		/// </summary>
		private void cbxGenero_TextChanged(object sender, System.EventArgs e)
		{
			if (this.cbxGenero.Text == "Masculino")
			{
				this.iGenero = 1;
			}
			else if (this.cbxGenero.Text == "Femenino")
			{
				this.iGenero = 2;
			}
            else
            {
                this.iGenero = 3;
            }
		}

		/// <summary>
		/// Return moves focus through a fixed chain: code, first name, second name, first surname,
		/// second surname, address, gender, phones 1 to 3, fax, cell, email, and then RTN.
		/// </summary>
		private void cbxCodigo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Moving focus off the combo raises Leave, so Return here also loads the record.
				this.txtPrimerNombre.Focus();
			}
		}

		private void txtPrimerNombre_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.txtSegundoNombre.Focus();
			}
		}

		private void txtSegundoNombre_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.txtPrimerApellido.Focus();
			}
		}

		private void txtPrimerApellido_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.txtSegundoApellido.Focus();
			}
		}

		private void txtSegundoApellido_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.txtDireccion.Focus();
			}
		}

		private void txtDireccion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.cbxGenero.Focus();
			}
		}

		private void cbxGenero_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.txtTelefono1.Focus();
			}
		}

		private void txtTelefono1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.txtTelefono2.Focus();
			}
		}

		private void txtTelefono2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.txtTelefono3.Focus();
			}
		}

		private void txtTelefono3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.txtFax.Focus();
			}
		}

		private void txtFax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.txtCelular.Focus();
			}
		}

		private void txtCelular_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.txtCorreoElectronico.Focus();
			}
		}

		private void txtCorreoElectronico_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.txtRtn.Focus();
			}
		}

		/// <summary>
		/// The chain ends on the Modificar button only while a loaded record has enabled it.
		/// Otherwise focus stays on the RTN field.
		/// </summary>
		private void txtRtn_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				if (this.cmdModificar.Enabled)
				{
					this.cmdModificar.Focus();
				}
			}
		}

		private void cbxGenero_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		}
    }
}
