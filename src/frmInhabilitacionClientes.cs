/*
 * Windows Forms screen that lets the user pick an active client by code, shows that client's data
 * read-only, and marks the client inactive in PostgreSQL. On Load, LlenarComboBox fills an
 * in-memory "Clientes" table bound to cbxCodigo. Typing a listed code, leaving the combo or
 * choosing a code through the F2 search loads the record into the shared cCliente object, fills
 * the fields and enables the Inhabilitar and Cancelar buttons. Inhabilitar changes cCliente, saves
 * it inside a database transaction, reloads the list and clears the form. The connection either
 * comes from a pool opened by the string constructor, and Dispose returns it, or is supplied by
 * the caller, who keeps ownership of it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf;
using GrapeCity.ActiveReports.Export.Pdf.Section;

using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Core;

namespace Galnelin.CuentasXCobrar
{
	/// <summary>
	/// Descripción breve de frmInhabilitacionClientes.
	/// </summary>
	public class frmInhabilitacionClientes : System.Windows.Forms.Form
	{
		private Galnelin.Core.ConnectionPool cpPool = null;
		/// <summary>
		/// Set to true only by the connection-string constructor; Dispose checks it to decide
		/// whether the connection goes back to the pool.
		/// </summary>
		private bool usandoPool = false;

		private System.Windows.Forms.ImageList ilImagenes;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxCodigo;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtCelular;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraButton cmdCerrar;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtFax;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono2;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono3;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtTelefono1;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRtn;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDireccion;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton cmdInhabilitar;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSegundoApellido;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSegundoNombre;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrimerApellido;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPrimerNombre;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxGenero;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtCorreoElectronico;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtFechaIngreso;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the client retrieved most recently; cmdInhabilitar_Click acts on whatever record
		/// this object holds, not on the combo text.
		/// </summary>
		private Galnelin.Core.Cliente cCliente;
		
		#region CodigoGenerado
		//---------------------------------------------------------------
        // CODIGO GENERADO
		//---------------------------------------------------------------

		private Devart.Data.PostgreSql.PgSqlConnection pscConnection = null;

        /// <summary>
        /// Opens a pooled connection that this form owns until Dispose. The combo setup below is
        /// the same in both constructors.
        /// </summary>
        public frmInhabilitacionClientes(string psConnectionString)
		{
			InitializeComponent();

            cpPool = Galnelin.Core.ConnectionPool.InstanceOf(psConnectionString);
            pscConnection = cpPool.Open();
            usandoPool = true;
			
			this.cCliente = new Galnelin.Core.Cliente(pscConnection);
			
			// Genre list is a local table of three literal values; these are the same strings
			// cbxCodigo_Leave maps the numeric Genero to.
			cbxGenero.DataSource = new System.Data.DataSet("DatosGeneros");
			DataTable dtGeneros = ((System.Data.DataSet) cbxGenero.DataSource).Tables.Add("Generos");
			dtGeneros.Columns.Add("Género", typeof(string));
			dtGeneros.Rows.Add(new object[] {"Masculino"});
			dtGeneros.Rows.Add(new object[] {"Femenino"});
			dtGeneros.Rows.Add(new object[] {"Empresa"});
			cbxGenero.DataMember = "Generos";
			
			cbxGenero.Value = "Masculino";
			
			// Starts empty; LlenarComboBox fills it on Load, and CodigoEnLista and the F2 search
			// read this same table, so the "Código" and "Nombre" column names must stay in step
			// with those methods.
			cbxCodigo.DataSource = new System.Data.DataSet("DatosClientes");
			DataTable dtClientes = ((System.Data.DataSet) cbxCodigo.DataSource).Tables.Add("Clientes");
			dtClientes.Columns.Add("Código", typeof(string));
			dtClientes.Columns.Add("Nombre", typeof(string));
			cbxCodigo.DataMember = "Clientes";
		}
		
        /// <summary>
        /// Uses a connection supplied by the caller; usandoPool stays false so Dispose leaves that
        /// connection open.
        /// </summary>
        public frmInhabilitacionClientes(Devart.Data.PostgreSql.PgSqlConnection pConnection)
		{
			InitializeComponent();

            pscConnection = pConnection;
            usandoPool = false;

			this.cCliente = new Galnelin.Core.Cliente(pscConnection);
			
			cbxGenero.DataSource = new System.Data.DataSet("DatosGeneros");
			DataTable dtGeneros = ((System.Data.DataSet) cbxGenero.DataSource).Tables.Add("Generos");
			dtGeneros.Columns.Add("Género", typeof(string));
			dtGeneros.Rows.Add(new object[] {"Masculino"});
			dtGeneros.Rows.Add(new object[] {"Femenino"});
			dtGeneros.Rows.Add(new object[] {"Empresa"});
			cbxGenero.DataMember = "Generos";
			
			cbxGenero.Value = "Masculino";
			
			cbxCodigo.DataSource = new System.Data.DataSet("DatosClientes");
			DataTable dtClientes = ((System.Data.DataSet) cbxCodigo.DataSource).Tables.Add("Clientes");
			dtClientes.Columns.Add("Código", typeof(string));
			dtClientes.Columns.Add("Nombre", typeof(string));
			cbxCodigo.DataMember = "Clientes";
		}
        #endregion

        protected override void Dispose( bool disposing )
		{
            // The pooled connection is returned whether or not disposing is true, before the
            // designer components are released.
            if (usandoPool == true)
            {
                cpPool.Close(pscConnection);
                pscConnection = null;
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

        #region CodigoGenerado
        //---------------------------------------------------------------
        // CODIGO GENERADO
        //---------------------------------------------------------------
		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmInhabilitacionClientes));
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ilImagenes = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtFechaIngreso = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.txtCorreoElectronico = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.cbxGenero = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.txtSegundoApellido = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.txtSegundoNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.txtPrimerApellido = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.txtPrimerNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.cbxCodigo = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.txtCelular = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
			this.cmdInhabilitar = new Infragistics.Win.Misc.UltraButton();
			this.txtFax = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtTelefono2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtTelefono3 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.txtTelefono1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.txtRtn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.txtDireccion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.txtFechaIngreso).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.cbxGenero).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtSegundoApellido).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtSegundoNombre).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtPrimerApellido).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtPrimerNombre).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.cbxCodigo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtRtn).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.txtDireccion).BeginInit();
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
			this.groupBox1.Controls.Add(this.txtCorreoElectronico);
			this.groupBox1.Controls.Add(this.ultraLabel9);
			this.groupBox1.Controls.Add(this.cbxGenero);
			this.groupBox1.Controls.Add(this.ultraLabel14);
			this.groupBox1.Controls.Add(this.txtSegundoApellido);
			this.groupBox1.Controls.Add(this.ultraLabel12);
			this.groupBox1.Controls.Add(this.txtSegundoNombre);
			this.groupBox1.Controls.Add(this.ultraLabel11);
			this.groupBox1.Controls.Add(this.txtPrimerApellido);
			this.groupBox1.Controls.Add(this.ultraLabel6);
			this.groupBox1.Controls.Add(this.txtPrimerNombre);
			this.groupBox1.Controls.Add(this.ultraLabel2);
			this.groupBox1.Controls.Add(this.ultraLabel7);
			this.groupBox1.Controls.Add(this.cbxCodigo);
			this.groupBox1.Controls.Add(this.txtCelular);
			this.groupBox1.Controls.Add(this.ultraLabel13);
			this.groupBox1.Controls.Add(this.cmdCerrar);
			this.groupBox1.Controls.Add(this.cmdCancelar);
			this.groupBox1.Controls.Add(this.cmdInhabilitar);
			this.groupBox1.Controls.Add(this.txtFax);
			this.groupBox1.Controls.Add(this.txtTelefono2);
			this.groupBox1.Controls.Add(this.txtTelefono3);
			this.groupBox1.Controls.Add(this.txtTelefono1);
			this.groupBox1.Controls.Add(this.ultraPictureBox1);
			this.groupBox1.Controls.Add(this.ultraLabel5);
			this.groupBox1.Controls.Add(this.ultraLabel4);
			this.groupBox1.Controls.Add(this.ultraLabel10);
			this.groupBox1.Controls.Add(this.txtRtn);
			this.groupBox1.Controls.Add(this.ultraLabel8);
			this.groupBox1.Controls.Add(this.txtDireccion);
			this.groupBox1.Controls.Add(this.ultraLabel3);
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
			appearance5.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtFechaIngreso.Appearance = appearance5;
			this.txtFechaIngreso.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtFechaIngreso.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
			this.txtFechaIngreso.Enabled = false;
			this.txtFechaIngreso.FormatProvider = new System.Globalization.CultureInfo("es-HN");
			this.txtFechaIngreso.FormatString = "dd/MM/yyyy hh:mm:ss tt";
			this.txtFechaIngreso.Location = new System.Drawing.Point(104, 24);
			this.txtFechaIngreso.MaskInput = "dd/mm/yyyy";
			this.txtFechaIngreso.Name = "txtFechaIngreso";
			this.txtFechaIngreso.Size = new System.Drawing.Size(144, 22);
			this.txtFechaIngreso.TabIndex = 61;
			// 
			// txtCorreoElectronico
			// 
			this.txtCorreoElectronico.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtCorreoElectronico.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.EmailAddress;
			this.txtCorreoElectronico.Enabled = false;
			this.txtCorreoElectronico.Location = new System.Drawing.Point(328, 240);
			this.txtCorreoElectronico.Name = "txtCorreoElectronico";
			this.txtCorreoElectronico.Size = new System.Drawing.Size(136, 21);
			this.txtCorreoElectronico.TabIndex = 13;
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Location = new System.Drawing.Point(280, 240);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(42, 15);
			this.ultraLabel9.TabIndex = 60;
			this.ultraLabel9.Text = "E-mail:";
			// 
			// cbxGenero
			// 
			this.cbxGenero.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cbxGenero.DisplayMember = "";
			this.cbxGenero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.cbxGenero.Enabled = false;
			this.cbxGenero.Location = new System.Drawing.Point(360, 64);
			this.cbxGenero.Name = "cbxGenero";
			this.cbxGenero.Size = new System.Drawing.Size(104, 22);
			this.cbxGenero.TabIndex = 7;
			this.cbxGenero.ValueMember = "";
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.Location = new System.Drawing.Point(280, 64);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(48, 15);
			this.ultraLabel14.TabIndex = 58;
			this.ultraLabel14.Text = "Género:";
			// 
			// txtSegundoApellido
			// 
			this.txtSegundoApellido.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtSegundoApellido.Enabled = false;
			this.txtSegundoApellido.Location = new System.Drawing.Point(80, 192);
			this.txtSegundoApellido.Name = "txtSegundoApellido";
			this.txtSegundoApellido.Size = new System.Drawing.Size(184, 22);
			this.txtSegundoApellido.TabIndex = 5;
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.Location = new System.Drawing.Point(16, 192);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(56, 32);
			this.ultraLabel12.TabIndex = 56;
			this.ultraLabel12.Text = "Segundo Apellido:";
			// 
			// txtSegundoNombre
			// 
			this.txtSegundoNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtSegundoNombre.Enabled = false;
			this.txtSegundoNombre.Location = new System.Drawing.Point(80, 128);
			this.txtSegundoNombre.Name = "txtSegundoNombre";
			this.txtSegundoNombre.Size = new System.Drawing.Size(184, 22);
			this.txtSegundoNombre.TabIndex = 3;
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.Location = new System.Drawing.Point(16, 128);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(56, 24);
			this.ultraLabel11.TabIndex = 55;
			this.ultraLabel11.Text = "Segundo Nombre:";
			// 
			// txtPrimerApellido
			// 
			this.txtPrimerApellido.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtPrimerApellido.Enabled = false;
			this.txtPrimerApellido.Location = new System.Drawing.Point(80, 160);
			this.txtPrimerApellido.Name = "txtPrimerApellido";
			this.txtPrimerApellido.Size = new System.Drawing.Size(184, 22);
			this.txtPrimerApellido.TabIndex = 4;
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.Location = new System.Drawing.Point(16, 160);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(56, 32);
			this.ultraLabel6.TabIndex = 54;
			this.ultraLabel6.Text = "Primer Apellido:";
			// 
			// txtPrimerNombre
			// 
			this.txtPrimerNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtPrimerNombre.Enabled = false;
			this.txtPrimerNombre.Location = new System.Drawing.Point(80, 96);
			this.txtPrimerNombre.Name = "txtPrimerNombre";
			this.txtPrimerNombre.Size = new System.Drawing.Size(184, 22);
			this.txtPrimerNombre.TabIndex = 2;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(16, 96);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(56, 24);
			this.ultraLabel2.TabIndex = 49;
			this.ultraLabel2.Text = "Primer Nombre:";
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(203, 64);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(67, 15);
			this.ultraLabel7.TabIndex = 42;
			this.ultraLabel7.Text = "Buscar (F2)";
			// 
			// cbxCodigo
			// 
			this.cbxCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cbxCodigo.DisplayMember = "";
			this.cbxCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.cbxCodigo.Location = new System.Drawing.Point(80, 64);
			this.cbxCodigo.Name = "cbxCodigo";
			this.cbxCodigo.Size = new System.Drawing.Size(112, 22);
			this.cbxCodigo.TabIndex = 1;
			this.cbxCodigo.ValueMember = "";
			this.cbxCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCodigo_KeyDown);
			this.cbxCodigo.Leave += new System.EventHandler(this.cbxCodigo_Leave);
			this.cbxCodigo.TextChanged += new System.EventHandler(this.cbxCodigo_TextChanged);
			// 
			// txtCelular
			// 
			this.txtCelular.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtCelular.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Telephone;
			this.txtCelular.Enabled = false;
			this.txtCelular.InputMask = "(504) 999-9999";
			this.txtCelular.Location = new System.Drawing.Point(360, 208);
			this.txtCelular.Name = "txtCelular";
			this.txtCelular.Size = new System.Drawing.Size(104, 21);
			this.txtCelular.TabIndex = 12;
			this.txtCelular.Text = "(504) -";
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
			appearance11.Image = 1;
			appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance11.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.cmdCerrar.Appearance = appearance11;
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
			appearance4.Image = 2;
			appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance4.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.cmdCancelar.Appearance = appearance4;
			this.cmdCancelar.Enabled = false;
			this.cmdCancelar.ImageList = this.ilImagenes;
			this.cmdCancelar.Location = new System.Drawing.Point(192, 344);
			this.cmdCancelar.Name = "cmdCancelar";
			this.cmdCancelar.Size = new System.Drawing.Size(96, 40);
			this.cmdCancelar.TabIndex = 16;
			this.cmdCancelar.Text = "Cancelar (F8)";
			this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
			// 
			// cmdInhabilitar
			// 
			appearance1.Image = 0;
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.cmdInhabilitar.Appearance = appearance1;
			this.cmdInhabilitar.Enabled = false;
			this.cmdInhabilitar.ImageList = this.ilImagenes;
			this.cmdInhabilitar.Location = new System.Drawing.Point(88, 344);
			this.cmdInhabilitar.Name = "cmdInhabilitar";
			this.cmdInhabilitar.Size = new System.Drawing.Size(96, 40);
			this.cmdInhabilitar.TabIndex = 15;
			this.cmdInhabilitar.Text = "Inhabilitar (F9)";
			this.cmdInhabilitar.Click += new System.EventHandler(this.cmdInhabilitar_Click);
			// 
			// txtFax
			// 
			this.txtFax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtFax.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Telephone;
			this.txtFax.Enabled = false;
			this.txtFax.InputMask = "(504) 999-9999";
			this.txtFax.Location = new System.Drawing.Point(360, 176);
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(104, 21);
			this.txtFax.TabIndex = 11;
			this.txtFax.Text = "(504) -";
			// 
			// txtTelefono2
			// 
			this.txtTelefono2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtTelefono2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Telephone;
			this.txtTelefono2.Enabled = false;
			this.txtTelefono2.InputMask = "(504) 999-9999";
			this.txtTelefono2.Location = new System.Drawing.Point(360, 120);
			this.txtTelefono2.Name = "txtTelefono2";
			this.txtTelefono2.Size = new System.Drawing.Size(104, 21);
			this.txtTelefono2.TabIndex = 9;
			this.txtTelefono2.Text = "(504) -";
			// 
			// txtTelefono3
			// 
			this.txtTelefono3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtTelefono3.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Telephone;
			this.txtTelefono3.Enabled = false;
			this.txtTelefono3.InputMask = "(504) 999-9999";
			this.txtTelefono3.Location = new System.Drawing.Point(360, 144);
			this.txtTelefono3.Name = "txtTelefono3";
			this.txtTelefono3.Size = new System.Drawing.Size(104, 21);
			this.txtTelefono3.TabIndex = 10;
			this.txtTelefono3.Text = "(504) -";
			// 
			// txtTelefono1
			// 
			this.txtTelefono1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtTelefono1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Telephone;
			this.txtTelefono1.Enabled = false;
			this.txtTelefono1.InputMask = "(504) 999-9999";
			this.txtTelefono1.Location = new System.Drawing.Point(360, 96);
			this.txtTelefono1.Name = "txtTelefono1";
			this.txtTelefono1.Size = new System.Drawing.Size(104, 21);
			this.txtTelefono1.TabIndex = 8;
			this.txtTelefono1.Text = "(504) -";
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
			this.txtRtn.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtRtn.Enabled = false;
			this.txtRtn.Location = new System.Drawing.Point(360, 272);
			this.txtRtn.Name = "txtRtn";
			this.txtRtn.Size = new System.Drawing.Size(104, 22);
			this.txtRtn.TabIndex = 14;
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
			this.txtDireccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtDireccion.Enabled = false;
			this.txtDireccion.Location = new System.Drawing.Point(80, 224);
			this.txtDireccion.Multiline = true;
			this.txtDireccion.Name = "txtDireccion";
			this.txtDireccion.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDireccion.Size = new System.Drawing.Size(184, 104);
			this.txtDireccion.TabIndex = 6;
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
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(16, 64);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(47, 15);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Código:";
			// 
			// frmInhabilitacionClientes
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(474, 392);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmInhabilitacionClientes";
			this.Text = "Inhabilitación de Clientes";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInhabilitacionClientes_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmInhabilitacionClientes_Closing);
			this.Load += new System.EventHandler(this.frmInhabilitacionClientes_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.txtFechaIngreso).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cbxGenero).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtSegundoApellido).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtSegundoNombre).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtPrimerApellido).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtPrimerNombre).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cbxCodigo).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtRtn).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtDireccion).EndInit();
			this.ResumeLayout(false);
		}
        #endregion

        /// <summary>
        /// Exposes whichever connection is in use, pooled or passed in.
        /// </summary>
        public Devart.Data.PostgreSql.PgSqlConnection Connection
		{
			get { return pscConnection; }
		}

        #endregion
        
        #region CodigoUsuario
		//---------------------------------------------------------------
        // CODIGO DEL USUARIO
		//---------------------------------------------------------------
        
        private void frmInhabilitacionClientes_Load(object sender, System.EventArgs e)
		{
			// Buttons stay disabled until a client is loaded, so F8 and F9 do nothing on a fresh
			// form.
			LlenarComboBox();
			
			this.cmdInhabilitar.Enabled = false;
			this.cmdCancelar.Enabled = false;
		}
		
		private void frmInhabilitacionClientes_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Form-level shortcuts; the designer sets KeyPreview, so the form sees these keys before
		/// the focused control.
		/// </summary>
		private void frmInhabilitacionClientes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F2)
			{
				// The search dialog works over the same Clientes table as the combo, and the code
				// it returns is written back as the combo value.
				Galnelin.Reportes.frmBusquedaCadena fBusqueda = new Galnelin.Reportes.frmBusquedaCadena();
				fBusqueda.Tabla = ((System.Data.DataSet) this.cbxCodigo.DataSource).Tables["Clientes"];
				fBusqueda.ShowDialog();
				this.cbxCodigo.Value = fBusqueda.CodigoSeleccionado;
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F9)
			{
				// F9 and F8 act only when the matching button is enabled, so the shortcuts follow
				// the same state as the buttons. F12 always closes the form.
				if (this.cmdInhabilitar.Enabled == true)
					cmdInhabilitar_Click(sender, e);
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F8)
			{
				if (this.cmdCancelar.Enabled == true)
					cmdCancelar_Click(sender, e);
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.F12)
			{
				cmdCerrar_Click(sender, e);
			}
		}
		
		private void frmInhabilitacionClientes_Enter(object sender, System.EventArgs e)
		{
			this.cbxCodigo.Focus();
		}
		
		private void cmdInhabilitar_Click(object sender, System.EventArgs e)
		{
			// Only checks that some code is typed; the record actually disabled is the one
			// cCliente last retrieved.
			if (this.cbxCodigo.Text.Trim() != "")
			{
				if (MessageBox.Show("¿Está seguro que desea inhabilitar el registro?", "Inhabilitación de Registro",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The in-memory object is changed first, then SalvarBaseDatos writes it inside
					// tTransaction. On success both the database and cCliente are committed; when
					// it returns false, both are rolled back.
					this.cCliente.InhabilitarRegistro();
					try
					{
						PgSqlTransaction tTransaction = pscConnection.BeginTransaction();
						
						if (this.cCliente.SalvarBaseDatos(tTransaction))
						{
							tTransaction.Commit();
							this.cCliente.Commit();
							// Reloading drops the disabled client from the list because the query
							// keeps only activo = true rows; cmdCancelar_Click then clears the
							// fields and disables the buttons.
							LlenarComboBox();
							cmdCancelar_Click(sender, e);
						}
						else
						{
							tTransaction.Rollback();
							this.cCliente.Rollback();
							MessageBox.Show("No se pudo inhabilitar el registro en la base de datos.", "Error",
								MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					catch(Exception eError)
					{
						// On any exception the message is shown and Rollback is called on the
						// connection.
						MessageBox.Show(eError.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						pscConnection.Rollback();
					}
				}
			}
			else
			{
				MessageBox.Show("Error: Falta ingresar algunos datos requeridos por el sistema.", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			// Resets the form: the date becomes the current time from Tools.Now on this
			// connection, and each phone field goes back to "(504) -", the same empty mask text
			// the designer sets.
			this.txtFechaIngreso.Value = Galnelin.Core.Tools.Now(pscConnection);
			this.cbxCodigo.Text = "";
			this.txtPrimerNombre.Text = "";
			this.txtSegundoNombre.Text = "";
			this.txtPrimerApellido.Text = "";
			this.txtSegundoApellido.Text = "";
			this.txtDireccion.Text = "";
			this.cbxGenero.Value = "Masculino";
			this.txtTelefono1.Text = "(504) -";
			this.txtTelefono2.Text = "(504) -";
			this.txtTelefono3.Text = "(504) -";
			this.txtFax.Text = "(504) -";
			this.txtCelular.Text = "(504) -";
			this.txtRtn.Text = "";
			
			this.cmdInhabilitar.Enabled = false;
			this.cmdCancelar.Enabled = false;
			
			this.cbxCodigo.Focus();
		}

		private void cmdCerrar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		private void LlenarComboBox()
		{
			// Only active clients, ordered by code; the second column joins first name and first
			// surname with a single space.
			PgSqlCommand cmdCommand = new PgSqlCommand("SELECT codigocliente, primernombre || ' ' || primerapellido as nombreapellido FROM clientes WHERE activo = true ORDER BY codigocliente", pscConnection);
			
			System.Data.DataTable dtCeldas = ((DataSet) this.cbxCodigo.DataSource).Tables["Clientes"];
			// Cleared first so that repeated calls, such as the one after each inhabilitation,
			// don't duplicate rows.
			dtCeldas.Clear();
			
			try
			{
				PgSqlDataReader drResultado = cmdCommand.ExecuteReader();
			
				while (drResultado.Read())
				{
					System.Data.DataRow drFila = dtCeldas.NewRow();
					
					// Codes are trimmed because CodigoEnLista compares them exactly against the
					// trimmed combo text.
					drFila["Código"] = drResultado.GetString(0).Trim();
					drFila["Nombre"] = drResultado.GetString(1);
					
					dtCeldas.Rows.Add(drFila);
				}
				
				drResultado.Close();
			}
			catch(Exception eError)
			{
				MessageBox.Show(eError.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		/// <summary>
		/// Loads the typed code into cCliente and the fields; if RecuperarRegistro returns false,
		/// the fields and buttons keep their current state.
		/// </summary>
		private void cbxCodigo_Leave(object sender, System.EventArgs e)
		{
			if (this.cbxCodigo.Text.Trim() != "")
			{
				try
				{
					if (this.cCliente.RecuperarRegistro(this.cbxCodigo.Text))
					{
						this.txtFechaIngreso.Value = this.cCliente.FechaIngreso;
						// Writes the stored code back into the combo, which may raise TextChanged
						// again.
						this.cbxCodigo.Text =	this.cCliente.CodigoCliente;
						this.txtPrimerNombre.Text = this.cCliente.PrimerNombre;
						this.txtSegundoNombre.Text = this.cCliente.SegundoNombre;
						this.txtPrimerApellido.Text = this.cCliente.PrimerApellido;
						this.txtSegundoApellido.Text = this.cCliente.SegundoApellido;
						this.txtDireccion.Text = this.cCliente.Direccion;
						this.txtTelefono1.Text = this.cCliente.Telefono1;
						this.txtTelefono2.Text = this.cCliente.Telefono2;
						this.txtTelefono3.Text = this.cCliente.Telefono3;
						this.txtFax.Text = this.cCliente.Fax;
						this.txtCelular.Text = this.cCliente.Celular;
						this.txtRtn.Text = this.cCliente.Rtn;
						
						// Genero 1 shows Masculino, 2 shows Femenino, and any other value shows
						// Empresa.
						if (this.cCliente.Genero == 1)
							this.cbxGenero.Value = "Masculino";
						else if(this.cCliente.Genero == 2)
							this.cbxGenero.Value = "Femenino";
						else
							this.cbxGenero.Value = "Empresa";
						
						this.cmdInhabilitar.Enabled = true;
						this.cmdCancelar.Enabled = true;
					}
				}
				catch (System.Exception eError)
				{
					MessageBox.Show(eError.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Runs on every keystroke. When the text is empty, not in the list, or can't be retrieved,
		/// the fields are cleared and the buttons disabled; otherwise it loads the record through
		/// cbxCodigo_Leave. Example: with "001" listed, typing "00" clears the fields but keeps the
		/// text, and typing the final "1" loads the client.
		/// </summary>
		private void cbxCodigo_TextChanged(object sender, System.EventArgs e)
		{
			bool bEnLista = CodigoEnLista(this.cbxCodigo.Text.Trim());
			if ((this.cbxCodigo.Text == "") || (!bEnLista) || (!this.cCliente.RecuperarRegistro(this.cbxCodigo.Text.Trim())))
			{
				this.txtFechaIngreso.Value = Galnelin.Core.Tools.Now(pscConnection);
				// Only a listed code whose retrieval failed is erased; partial input that isn't in
				// the list is kept so the user can go on typing.
				if (bEnLista)
					this.cbxCodigo.Text = "";
				this.txtPrimerNombre.Text = "";
				this.txtSegundoNombre.Text = "";
				this.txtPrimerApellido.Text = "";
				this.txtSegundoApellido.Text = "";
				this.txtDireccion.Text = "";
				this.cbxGenero.Value = "Masculino";
				this.txtTelefono1.Text = "(504) -";
				this.txtTelefono2.Text = "(504) -";
				this.txtTelefono3.Text = "(504) -";
				this.txtFax.Text = "(504) -";
				this.txtCelular.Text = "(504) -";
				this.txtRtn.Text = "";
				
				this.cmdInhabilitar.Enabled = false;
				this.cmdCancelar.Enabled = false;
			}
			else
				cbxCodigo_Leave(sender, e);
		}

		/// <summary>
		/// Linear scan with exact, case-sensitive string equality; an empty table returns false.
		/// </summary>
		private bool CodigoEnLista(string sCodigo)
		{
			foreach (System.Data.DataRow drFila in ((DataSet) this.cbxCodigo.DataSource).Tables["Clientes"].Rows)
				if (drFila["Código"].ToString() == sCodigo)
					return true;
			return false;
		}

		private void cbxCodigo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter moves focus to the Inhabilitar button only once a client is loaded.
			if ((e.KeyCode == System.Windows.Forms.Keys.Return) && (cmdInhabilitar.Enabled == true))
				cmdInhabilitar.Focus();
		}
		#endregion
	}
}
