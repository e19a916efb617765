/*
 * Shows a Windows Forms dialog for entering a new customer record into a PostgreSQL database. The
 * form either opens its own connection from a shared pool and hands it back in Dispose, or uses a
 * connection the caller supplies. When focus leaves the code field, the form looks up that code.
 * The Register and Cancel buttons are enabled only if no record with that code exists. Registering
 * copies every field, plus a numeric gender taken from the combo, into a Cliente object and saves
 * it inside a transaction. On success the form clears itself for the next entry, and F9, F8 and
 * F12 act as keyboard shortcuts for the three buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Galnelin.CuentasXCobrar
{
	public class frmIngresoClientes : System.Windows.Forms.Form
	{

		private System.Windows.Forms.ImageList ilImagenes;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxGenero;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSegundoApellido;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSegundoNombre;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtCorreoElectronico;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtCelular;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraButton cmdCerrar;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtFax;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono2;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono3;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono1;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrimerApellido;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRtn;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDireccion;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrimerNombre;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton cmdRegistrar;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtCodigo;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtFechaIngreso;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// True only when the constructor took the connection from the pool. Dispose uses this to
		/// decide whether to return the connection, so a caller-supplied connection is left
		/// untouched.
		/// </summary>
		bool usandoPool;
		Galnelin.Core.ConnectionPool cpPool;
		Devart.Data.PostgreSql.PgSqlConnection pscConnection;
		/// <summary>
		/// Numeric gender passed to AgregarRegistro. It holds 0 until cbxGenero_TextChanged first
		/// runs.
		/// </summary>
		int iGenero;

		/// <summary>
		/// Takes a connection from the pool built for this connection string. The connection must
		/// be open before Tools.Now is called below to read the entry date.
		/// </summary>
		public frmIngresoClientes(string psConnectionString)
		{
			InitializeComponent();

			cpPool= Galnelin.Core.ConnectionPool.InstanceOf(psConnectionString);
			pscConnection= cpPool.Open();
			usandoPool= true;

			// Crea el DataSource para el UltraCombo de Género.
			cbxGenero.DataSource=new DataSet("DatosGeneros");
			DataTable dtGenero;
			// The table name "Generos" must match the DataMember set below, or the combo shows no
			// rows.
			dtGenero=((System.Data.DataSet)cbxGenero.DataSource).Tables.Add("Generos");

			// Crea la tabla de datos.
			dtGenero.Columns.Add("Género",typeof(string));
			dtGenero.Rows.Add(new Object[]{"Masculino"});
			dtGenero.Rows.Add(new Object[]{"Femenino"});
			dtGenero.Rows.Add(new Object[]{"Empresa"});
			cbxGenero.DataMember="Generos";
			// Default choice; cmdCancelar_Click resets the combo to the same value.
			cbxGenero.Value="Masculino";

			// Establece la fecha del sistema como la fecha de ingreso.
			txtFechaIngreso.Value=Galnelin.Core.Tools.Now(pscConnection);
		}

		/// <summary>
		/// Uses the caller's connection without taking ownership: usandoPool is false, so Dispose
		/// neither closes nor clears it.
		/// </summary>
		public frmIngresoClientes(Devart.Data.PostgreSql.PgSqlConnection pConnection)
		{
			InitializeComponent();

			pscConnection= pConnection;
			usandoPool= false;

			// Crea el DataSource para el UltraCombo de Género.
			cbxGenero.DataSource=new DataSet("DatosGeneros");
			DataTable dtGenero;
			dtGenero=((System.Data.DataSet)cbxGenero.DataSource).Tables.Add("Generos");

			// Crea la tabla de datos.
			dtGenero.Columns.Add("Género",typeof(string));
			dtGenero.Rows.Add(new Object[]{"Masculino"});
			dtGenero.Rows.Add(new Object[]{"Femenino"});
			dtGenero.Rows.Add(new Object[]{"Empresa"});
			cbxGenero.DataMember="Generos";
			cbxGenero.Value="Masculino";

			// Establece la fecha del sistema como la fecha de ingreso.
			txtFechaIngreso.Value=Galnelin.Core.Tools.Now(pscConnection);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The pooled connection is returned whether or not disposing is true. Setting the
			// field to null means the Connection property returns null afterwards.
			if (usandoPool)
			{
				cpPool.Close(pscConnection);
				pscConnection= null;
			}
			
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmIngresoClientes));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.ilImagenes = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtFechaIngreso = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.txtCodigo = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.cbxGenero = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.txtSegundoApellido = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.txtSegundoNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.txtCorreoElectronico = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.txtCelular = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
			this.cmdRegistrar = new Infragistics.Win.Misc.UltraButton();
			this.txtFax = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtTelefono2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtTelefono3 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtTelefono1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.txtPrimerApellido = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.txtRtn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.txtDireccion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.txtPrimerNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaIngreso)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxGenero)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSegundoApellido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSegundoNombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPrimerApellido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPrimerNombre)).BeginInit();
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
			this.groupBox1.Controls.Add(this.txtCodigo);
			this.groupBox1.Controls.Add(this.cbxGenero);
			this.groupBox1.Controls.Add(this.ultraLabel14);
			this.groupBox1.Controls.Add(this.txtSegundoApellido);
			this.groupBox1.Controls.Add(this.ultraLabel12);
			this.groupBox1.Controls.Add(this.txtSegundoNombre);
			this.groupBox1.Controls.Add(this.ultraLabel11);
			this.groupBox1.Controls.Add(this.txtCorreoElectronico);
			this.groupBox1.Controls.Add(this.ultraLabel9);
			this.groupBox1.Controls.Add(this.txtCelular);
			this.groupBox1.Controls.Add(this.ultraLabel13);
			this.groupBox1.Controls.Add(this.cmdCerrar);
			this.groupBox1.Controls.Add(this.cmdCancelar);
			this.groupBox1.Controls.Add(this.cmdRegistrar);
			this.groupBox1.Controls.Add(this.txtFax);
			this.groupBox1.Controls.Add(this.txtTelefono2);
			this.groupBox1.Controls.Add(this.txtTelefono3);
			this.groupBox1.Controls.Add(this.txtTelefono1);
			this.groupBox1.Controls.Add(this.ultraPictureBox1);
			this.groupBox1.Controls.Add(this.txtPrimerApellido);
			this.groupBox1.Controls.Add(this.ultraLabel6);
			this.groupBox1.Controls.Add(this.ultraLabel5);
			this.groupBox1.Controls.Add(this.ultraLabel4);
			this.groupBox1.Controls.Add(this.ultraLabel10);
			this.groupBox1.Controls.Add(this.txtRtn);
			this.groupBox1.Controls.Add(this.ultraLabel8);
			this.groupBox1.Controls.Add(this.txtDireccion);
			this.groupBox1.Controls.Add(this.ultraLabel3);
			this.groupBox1.Controls.Add(this.txtPrimerNombre);
			this.groupBox1.Controls.Add(this.ultraLabel2);
			this.groupBox1.Controls.Add(this.ultraLabel1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(474, 392);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Datos del Cliente";
			// 
			// txtFechaIngreso
			// 
			appearance1.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtFechaIngreso.Appearance = appearance1;
			this.txtFechaIngreso.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtFechaIngreso.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.txtFechaIngreso.Enabled = false;
			this.txtFechaIngreso.FormatProvider = new System.Globalization.CultureInfo("es-HN");
			this.txtFechaIngreso.FormatString = "dd/MM/yyyy hh:mm:ss tt";
			this.txtFechaIngreso.Location = new System.Drawing.Point(104, 24);
			this.txtFechaIngreso.MaskInput = "dd/mm/yyyy";
			this.txtFechaIngreso.Name = "txtFechaIngreso";
			this.txtFechaIngreso.Size = new System.Drawing.Size(144, 22);
			this.txtFechaIngreso.TabIndex = 50;
			// 
			// txtCodigo
			// 
			this.txtCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtCodigo.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UpperCase;
			this.txtCodigo.Location = new System.Drawing.Point(80, 64);
			this.txtCodigo.Name = "txtCodigo";
			this.txtCodigo.TabIndex = 1;
			this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);
			this.txtCodigo.TextChanged += new System.EventHandler(this.txtCodigo_TextChanged);
			this.txtCodigo.Leave += new System.EventHandler(this.txtCodigo_Leave);
			// 
			// cbxGenero
			// 
			this.cbxGenero.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cbxGenero.DisplayMember = "";
			this.cbxGenero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.cbxGenero.Location = new System.Drawing.Point(360, 64);
			this.cbxGenero.Name = "cbxGenero";
			this.cbxGenero.Size = new System.Drawing.Size(104, 22);
			this.cbxGenero.TabIndex = 7;
			this.cbxGenero.ValueMember = "";
			this.cbxGenero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxGenero_KeyDown);
			this.cbxGenero.TextChanged += new System.EventHandler(this.cbxGenero_TextChanged);
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.Location = new System.Drawing.Point(280, 64);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(48, 15);
			this.ultraLabel14.TabIndex = 49;
			this.ultraLabel14.Text = "Género:";
			// 
			// txtSegundoApellido
			// 
			this.txtSegundoApellido.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtSegundoApellido.Location = new System.Drawing.Point(80, 192);
			this.txtSegundoApellido.Name = "txtSegundoApellido";
			this.txtSegundoApellido.Size = new System.Drawing.Size(184, 22);
			this.txtSegundoApellido.TabIndex = 5;
			this.txtSegundoApellido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSegundoApellido_KeyDown);
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.Location = new System.Drawing.Point(16, 192);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(56, 32);
			this.ultraLabel12.TabIndex = 48;
			this.ultraLabel12.Text = "Segundo Apellido:";
			// 
			// txtSegundoNombre
			// 
			this.txtSegundoNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtSegundoNombre.Location = new System.Drawing.Point(80, 128);
			this.txtSegundoNombre.Name = "txtSegundoNombre";
			this.txtSegundoNombre.Size = new System.Drawing.Size(184, 22);
			this.txtSegundoNombre.TabIndex = 3;
			this.txtSegundoNombre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSegundoNombre_KeyDown);
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.Location = new System.Drawing.Point(16, 128);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(56, 24);
			this.ultraLabel11.TabIndex = 45;
			this.ultraLabel11.Text = "Segundo Nombre:";
			// 
			// txtCorreoElectronico
			// 
			this.txtCorreoElectronico.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtCorreoElectronico.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UpperCase;
			this.txtCorreoElectronico.Location = new System.Drawing.Point(328, 240);
			this.txtCorreoElectronico.Name = "txtCorreoElectronico";
			this.txtCorreoElectronico.Size = new System.Drawing.Size(136, 21);
			this.txtCorreoElectronico.TabIndex = 13;
			this.txtCorreoElectronico.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCorreoElectronico_KeyDown);
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Location = new System.Drawing.Point(280, 240);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(42, 15);
			this.ultraLabel9.TabIndex = 44;
			this.ultraLabel9.Text = "E-mail:";
			// 
			// txtCelular
			// 
			this.txtCelular.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtCelular.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
			this.txtCelular.InputMask = "(999) 999-9999";
			this.txtCelular.Location = new System.Drawing.Point(360, 208);
			this.txtCelular.Name = "txtCelular";
			this.txtCelular.Size = new System.Drawing.Size(104, 21);
			this.txtCelular.TabIndex = 12;
			this.txtCelular.Text = "(504) -";
			this.txtCelular.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCelular_KeyDown);
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Location = new System.Drawing.Point(280, 208);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(46, 15);
			this.ultraLabel13.TabIndex = 41;
			this.ultraLabel13.Text = "Celular:";
			// 
			// cmdCerrar
			// 
			appearance2.Image = 1;
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.cmdCerrar.Appearance = appearance2;
			this.cmdCerrar.ImageList = this.ilImagenes;
			this.cmdCerrar.Location = new System.Drawing.Point(296, 344);
			this.cmdCerrar.Name = "cmdCerrar";
			this.cmdCerrar.Size = new System.Drawing.Size(96, 40);
			this.cmdCerrar.TabIndex = 17;
			this.cmdCerrar.Text = "Cerrar (F12)";
			this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
			// 
			// cmdCancelar
			// 
			appearance3.Image = 2;
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.cmdCancelar.Appearance = appearance3;
			this.cmdCancelar.Enabled = false;
			this.cmdCancelar.ImageList = this.ilImagenes;
			this.cmdCancelar.Location = new System.Drawing.Point(192, 344);
			this.cmdCancelar.Name = "cmdCancelar";
			this.cmdCancelar.Size = new System.Drawing.Size(96, 40);
			this.cmdCancelar.TabIndex = 16;
			this.cmdCancelar.Text = "Cancelar (F8)";
			this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
			// 
			// cmdRegistrar
			// 
			appearance4.Image = 0;
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.cmdRegistrar.Appearance = appearance4;
			this.cmdRegistrar.Enabled = false;
			this.cmdRegistrar.ImageList = this.ilImagenes;
			this.cmdRegistrar.Location = new System.Drawing.Point(88, 344);
			this.cmdRegistrar.Name = "cmdRegistrar";
			this.cmdRegistrar.Size = new System.Drawing.Size(96, 40);
			this.cmdRegistrar.TabIndex = 15;
			this.cmdRegistrar.Text = "Registrar (F9)";
			this.cmdRegistrar.Click += new System.EventHandler(this.cmdRegistrar_Click);
			// 
			// txtFax
			// 
			this.txtFax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtFax.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
			this.txtFax.InputMask = "(999) 999-9999";
			this.txtFax.Location = new System.Drawing.Point(360, 176);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(104, 21);
			this.txtFax.TabIndex = 11;
			this.txtFax.Text = "(504) -";
			this.txtFax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFax_KeyDown);
			// 
			// txtTelefono2
			// 
			this.txtTelefono2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtTelefono2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
			this.txtTelefono2.InputMask = "(999) 999-9999";
			this.txtTelefono2.Location = new System.Drawing.Point(360, 120);
			this.txtTelefono2.Name = "txtTelefono2";
			this.txtTelefono2.Size = new System.Drawing.Size(104, 21);
			this.txtTelefono2.TabIndex = 9;
			this.txtTelefono2.Text = "(504) -";
			this.txtTelefono2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono2_KeyDown);
			// 
			// txtTelefono3
			// 
			this.txtTelefono3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtTelefono3.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
			this.txtTelefono3.InputMask = "(999) 999-9999";
			this.txtTelefono3.Location = new System.Drawing.Point(360, 144);
			this.txtTelefono3.Name = "txtTelefono3";
			this.txtTelefono3.Size = new System.Drawing.Size(104, 21);
			this.txtTelefono3.TabIndex = 10;
			this.txtTelefono3.Text = "(504) -";
			this.txtTelefono3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono3_KeyDown);
			// 
			// txtTelefono1
			// 
			this.txtTelefono1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtTelefono1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
			this.txtTelefono1.InputMask = "(999) 999-9999";
			this.txtTelefono1.Location = new System.Drawing.Point(360, 96);
			this.txtTelefono1.Name = "txtTelefono1";
			this.txtTelefono1.Size = new System.Drawing.Size(104, 21);
			this.txtTelefono1.TabIndex = 8;
			this.txtTelefono1.Text = "(504) -";
			this.txtTelefono1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono1_KeyDown);
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Location = new System.Drawing.Point(360, 16);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(88, 40);
			this.ultraPictureBox1.TabIndex = 39;
			// 
			// txtPrimerApellido
			// 
			this.txtPrimerApellido.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtPrimerApellido.Location = new System.Drawing.Point(80, 160);
			this.txtPrimerApellido.Name = "txtPrimerApellido";
			this.txtPrimerApellido.Size = new System.Drawing.Size(184, 22);
			this.txtPrimerApellido.TabIndex = 4;
			this.txtPrimerApellido.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrimerApellido_KeyDown);
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.Location = new System.Drawing.Point(16, 160);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(56, 32);
			this.ultraLabel6.TabIndex = 37;
			this.ultraLabel6.Text = "Primer Apellido:";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(280, 176);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(27, 15);
			this.ultraLabel5.TabIndex = 34;
			this.ultraLabel5.Text = "Fax:";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(280, 96);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(61, 15);
			this.ultraLabel4.TabIndex = 32;
			this.ultraLabel4.Text = "Teléfonos:";
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.Location = new System.Drawing.Point(16, 28);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(85, 15);
			this.ultraLabel10.TabIndex = 18;
			this.ultraLabel10.Text = "Fecha Ingreso:";
			// 
			// txtRtn
			// 
			this.txtRtn.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtRtn.Location = new System.Drawing.Point(360, 272);
			this.txtRtn.Name = "txtRtn";
			this.txtRtn.Size = new System.Drawing.Size(104, 22);
			this.txtRtn.TabIndex = 14;
			this.txtRtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRtn_KeyDown);
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.AutoSize = true;
			this.ultraLabel8.Location = new System.Drawing.Point(280, 272);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(41, 15);
			this.ultraLabel8.TabIndex = 14;
			this.ultraLabel8.Text = "R.T.N.:";
			// 
			// txtDireccion
			// 
			this.txtDireccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtDireccion.Location = new System.Drawing.Point(80, 224);
			this.txtDireccion.Multiline = true;
			this.txtDireccion.Name = "txtDireccion";
			this.txtDireccion.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDireccion.Size = new System.Drawing.Size(184, 104);
			this.txtDireccion.TabIndex = 6;
			this.txtDireccion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDireccion_KeyDown);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(16, 224);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(60, 15);
			this.ultraLabel3.TabIndex = 4;
			this.ultraLabel3.Text = "Dirección:";
			// 
			// txtPrimerNombre
			// 
			this.txtPrimerNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
			this.txtPrimerNombre.Location = new System.Drawing.Point(80, 96);
			this.txtPrimerNombre.Name = "txtPrimerNombre";
			this.txtPrimerNombre.Size = new System.Drawing.Size(184, 22);
			this.txtPrimerNombre.TabIndex = 2;
			this.txtPrimerNombre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrimerNombre_KeyDown);
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(16, 96);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(56, 24);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Primer Nombre:";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(16, 64);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(47, 15);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Código:";
			// 
			// frmIngresoClientes
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(474, 392);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmIngresoClientes";
			this.Text = "Ingreso de Clientes";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIngresoClientes_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmIngresoClientes_Closing);
			this.Load += new System.EventHandler(this.frmIngresoClientes_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFechaIngreso)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxGenero)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSegundoApellido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSegundoNombre)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPrimerApellido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPrimerNombre)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Exposes the working connection. After Dispose it is null if the form opened the
		/// connection from the pool.
		/// </summary>
		public Devart.Data.PostgreSql.PgSqlConnection Connection
		{
			get{ return pscConnection; }
		}

		/// <summary>
		/// Both buttons start disabled and are enabled only by txtCodigo_Leave once the code is
		/// known to be free.
		/// </summary>
		private void frmIngresoClientes_Load(object sender, System.EventArgs e)
		{
			cmdRegistrar.Enabled= false;
			cmdCancelar.Enabled= false;
		}

		private void frmIngresoClientes_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void frmIngresoClientes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The shortcuts check Enabled so F9 and F8 cannot skip the code check done in
			// txtCodigo_Leave. F12 always closes.
			// F9 pressed inside the code field runs that check first, because Leave has not fired.
			if((e.KeyCode==Keys.F9) && txtCodigo.ContainsFocus)
			{txtCodigo_Leave(sender,e);}
			// Each branch returns, so one key press triggers at most one action.
			if((e.KeyCode==Keys.F9) && cmdRegistrar.Enabled==true)
			{cmdRegistrar_Click(sender,e); return;}
			if((e.KeyCode==Keys.F8) && cmdCancelar.Enabled==true)
			{cmdCancelar_Click(sender,e); return;}
			if(e.KeyCode==Keys.F12)
			{cmdCerrar_Click(sender,e); return;}
		}

		private void frmIngresoClientes_Enter(object sender, System.EventArgs e)
		{
			txtCodigo.Focus();
		}

		private void cmdRegistrar_Click(object sender, System.EventArgs e)
		{
			// The code is the only field checked here; every other field may be empty.
			if(txtCodigo.Text.Trim()!="")
			{
				Galnelin.Core.Cliente cliente= new Galnelin.Core.Cliente(pscConnection);
				try
				{
					cliente.AgregarRegistro(
						txtCodigo.Text.Trim(),
						txtPrimerNombre.Text,
						txtSegundoNombre.Text,
						txtPrimerApellido.Text,
						txtSegundoApellido.Text,
						txtDireccion.Text,
						iGenero,
						txtTelefono1.Text,
						txtTelefono2.Text,
						txtTelefono3.Text,
						txtFax.Text,
						txtCelular.Text,
						txtCorreoElectronico.Text,
						txtRtn.Text,
						(DateTime)txtFechaIngreso.Value,
						"");

					// The transaction starts only after AgregarRegistro has filled the object.
					// SalvarBaseDatos reports failure by returning false, and then both the
					// database transaction and the object's own state are rolled back.
					Devart.Data.PostgreSql.PgSqlTransaction pstTransaction= pscConnection.BeginTransaction();
					if(cliente.SalvarBaseDatos(pstTransaction))
					{
						pstTransaction.Commit();
						cliente.Commit();
						// Reusing the cancel handler clears every field, disables both buttons and
						// puts focus back on the code for the next customer.
						cmdCancelar_Click(sender,e);
					}
					else
					{
						pstTransaction.Rollback();
						cliente.Rollback();
						MessageBox.Show("No se pudo salvar el registro en la base de datos.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				catch(Exception err)
				{
					// Any exception from building or saving the record shows its message, then
					// rolls back on the connection itself.
					MessageBox.Show(err.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					pscConnection.Rollback();
				}
			}
			else
			{
				MessageBox.Show("Error: Falta ingresar algunos datos requeridos por el sistema.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Puts every field back to its starting value. The phone, fax and mobile fields get the
		/// same "(504) -" text the designer sets, and the entry date is read again from the
		/// database.
		/// </summary>
		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			//***Limpia Variables***
			txtFechaIngreso.Value= Galnelin.Core.Tools.Now(pscConnection);
			txtCodigo.Text= "";
			txtPrimerNombre.Text= "";
			txtSegundoNombre.Text= "";
			txtPrimerApellido.Text= "";
			txtSegundoApellido.Text= "";
			txtDireccion.Text= "";
			cbxGenero.Value= "Masculino";
			txtTelefono1.Text= "(504) -";
			txtTelefono2.Text= "(504) -";
			txtTelefono3.Text= "(504) -";
			txtFax.Text= "(504) -";
			txtCelular.Text= "(504) -";
			txtCorreoElectronico.Text= "";
			txtRtn.Text= "";

			cmdRegistrar.Enabled= false;
			cmdCancelar.Enabled= false;
			txtCodigo.Focus();
		}

		private void cmdCerrar_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// RecuperarRegistro returns true when a record with that code exists. Example: for a free
		/// code "C001" the lookup returns false and both buttons become enabled; for a code already
		/// in use the user is warned, focus returns here and both buttons stay disabled. A blank
		/// code is also looked up, but cmdRegistrar_Click still rejects it.
		/// </summary>
		private void txtCodigo_Leave(object sender, System.EventArgs e)
		{
			// Comprueba la existencia del cliente en la BD.
			Galnelin.Core.Cliente cliente= new Galnelin.Core.Cliente(pscConnection);
			if(!cliente.RecuperarRegistro(txtCodigo.Text.Trim()))
			{
				cmdRegistrar.Enabled= true;
				cmdCancelar.Enabled= true;
			}
			else
			{
				MessageBox.Show("Error: El código del cliente ya fue asignado a otro registro. Ingrese otro código.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				txtCodigo.Focus();
				cmdRegistrar.Enabled= false;
				cmdCancelar.Enabled= false;
			}
		}

		/// <summary>
		/// This handler only disables the buttons. A change to another non-blank code leaves them
		/// as they were until the next Leave.
		/// </summary>
		private void txtCodigo_TextChanged(object sender, System.EventArgs e)
		{
			if(txtCodigo.Text.Trim()=="")
			{
				cmdRegistrar.Enabled= false;
				cmdCancelar.Enabled= false;
			}
		}

		private void cbxGenero_TextChanged(object sender, System.EventArgs e)
		{
			// The displayed text picks the code: "Masculino" gives 1, "Femenino" gives 2, and
			// "Empresa" or any other text gives 3.
			if(cbxGenero.Text=="Masculino")
			{
				iGenero=1;
			}
			else if(cbxGenero.Text=="Femenino")
				 {iGenero=2;}
				 else
				 {iGenero=3;}
		}

		/// <summary>
		/// Enter moves focus through a fixed chain: code, first name, second name, first surname,
		/// second surname, address, gender, the three phones, fax, mobile, e-mail, RTN.
		/// </summary>
		private void txtCodigo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtPrimerNombre.Focus();
			}
		}

		private void txtPrimerNombre_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtSegundoNombre.Focus();
			}
		}

		private void txtSegundoNombre_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtPrimerApellido.Focus();
			}
		}

		private void txtPrimerApellido_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtSegundoApellido.Focus();
			}
		}

		private void txtSegundoApellido_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtDireccion.Focus();
			}
		}

		private void txtDireccion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter here jumps to the gender combo, even though the address box is multiline.
			if(e.KeyCode==Keys.Enter)
			{
				cbxGenero.Focus();
			}
		}

		private void cbxGenero_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtTelefono1.Focus();
			}
		}

		private void txtTelefono1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtTelefono2.Focus();
			}
		}

		private void txtTelefono2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtTelefono3.Focus();
			}
		}
        
		private void txtTelefono3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtFax.Focus();
			}
		}

		private void txtFax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtCelular.Focus();
			}
		}

		private void txtCelular_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtCorreoElectronico.Focus();
			}
		}

		private void txtCorreoElectronico_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				txtRtn.Focus();
			}
		}

		private void txtRtn_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// From the RTN field, Enter wraps back to the first name only while Register is
			// enabled; otherwise focus stays here.
			if(e.KeyCode==Keys.Enter && cmdRegistrar.Enabled==true)
			{
				txtPrimerNombre.Focus();
			}
		}
	}
}
