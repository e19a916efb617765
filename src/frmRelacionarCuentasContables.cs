/*
 * Links an active bank account to an accounting account code for one transaction type and one side
 * (debit or credit), and saves the link through a PostgreSQL function. The constructor fills the
 * account combo and the bank combo from the connection passed in. Leaving the account combo copies
 * its bank code into the read-only bank combo, and leaving the account-code box looks up the
 * account's name. Enter moves focus from field to field and F2 opens search dialogs. Agregar
 * validates the fields, rejects an existing identical row, asks for confirmation, inserts, and
 * then clears the form through the Nuevo handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Devart.Data.PostgreSql;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;


namespace Galnelin.CuentasxCobrar
{
	public class frmRelacionarCuentasContables : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		
		#region Variables Locales
		#endregion

		#region Entradas del Formulario

		#endregion

		#region Retornos Del Formulario

		#endregion

		#region Controles del Formulario
		private Infragistics.Win.UltraWinGrid.UltraCombo txtNumeroCuenta;
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCodigoCuenta;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreCuenta;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTipotransaccion;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbCuentaUbicadaenel;
		private Infragistics.Win.Misc.UltraButton cmdAgregar;
		private Infragistics.Win.Misc.UltraButton cmdNuevo;
		private Infragistics.Win.Misc.UltraButton cmdSalir;
		#endregion

		private Infragistics.Win.UltraWinTabControl.UltraTabControl uTab;
		/// <summary>
		/// Connection supplied by the caller; every query in the form runs on it, and the form
		/// neither opens nor closes it.
		/// </summary>
		private PgSqlConnection psConnection;

		public frmRelacionarCuentasContables(PgSqlConnection pConnection)
		{

			InitializeComponent();
			psConnection=pConnection;
			CargarCuentas();
			CargarBancos();

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 2);
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 1);
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRelacionarCuentasContables));
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.txtCodigoCuenta = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbCuentaUbicadaenel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbTipotransaccion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNombreCuenta = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbBanco = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
			this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
			this.cmdAgregar = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCodigoCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCuentaUbicadaenel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbTipotransaccion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
			this.uTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.panel1);
			this.ultraTabPageControl1.Controls.Add(this.panel2);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(588, 228);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Controls.Add(this.txtCodigoCuenta);
			this.panel1.Controls.Add(this.ultraLabel7);
			this.panel1.Controls.Add(this.cmbCuentaUbicadaenel);
			this.panel1.Controls.Add(this.ultraLabel5);
			this.panel1.Controls.Add(this.cmbTipotransaccion);
			this.panel1.Controls.Add(this.ultraLabel4);
			this.panel1.Controls.Add(this.txtNombreCuenta);
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.txtNumeroCuenta);
			this.panel1.Controls.Add(this.ultraLabel15);
			this.panel1.Controls.Add(this.ultraLabel6);
			this.panel1.Controls.Add(this.cmbBanco);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(588, 188);
			this.panel1.TabIndex = 2;
			// 
			// ultraLabel1
			// 
			appearance1.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			appearance1.ForeColor = System.Drawing.Color.Blue;
			this.ultraLabel1.Appearance = appearance1;
			this.ultraLabel1.Location = new System.Drawing.Point(352, 82);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(128, 16);
			this.ultraLabel1.TabIndex = 64;
			this.ultraLabel1.Text = "F2 para Buscar";
			// 
			// txtCodigoCuenta
			// 
			this.txtCodigoCuenta.Location = new System.Drawing.Point(176, 80);
			this.txtCodigoCuenta.Name = "txtCodigoCuenta";
			this.txtCodigoCuenta.Size = new System.Drawing.Size(168, 21);
			this.txtCodigoCuenta.TabIndex = 63;
			this.txtCodigoCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoCuenta_KeyDown);
			this.txtCodigoCuenta.Leave += new System.EventHandler(this.txtCodigoCuenta_Leave);
			// 
			// ultraLabel7
			// 
			appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel7.Appearance = appearance2;
			this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel7.Location = new System.Drawing.Point(40, 82);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(128, 16);
			this.ultraLabel7.TabIndex = 62;
			this.ultraLabel7.Text = "Codigo de Cuenta:";
			// 
			// cmbCuentaUbicadaenel
			// 
			valueListItem1.DataValue = ((System.Int16)(1));
			valueListItem1.DisplayText = "DEBE";
			valueListItem2.DataValue = ((System.Int16)(2));
			valueListItem2.DisplayText = "HABER";
			this.cmbCuentaUbicadaenel.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																							   valueListItem1,
																							   valueListItem2});
			this.cmbCuentaUbicadaenel.Location = new System.Drawing.Point(176, 152);
			this.cmbCuentaUbicadaenel.Name = "cmbCuentaUbicadaenel";
			this.cmbCuentaUbicadaenel.Size = new System.Drawing.Size(168, 21);
			this.cmbCuentaUbicadaenel.TabIndex = 61;
			this.cmbCuentaUbicadaenel.Text = null;
			this.cmbCuentaUbicadaenel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCuentaUbicadaenel_KeyDown);
			// 
			// ultraLabel5
			// 
			appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel5.Appearance = appearance3;
			this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel5.Location = new System.Drawing.Point(8, 156);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(160, 16);
			this.ultraLabel5.TabIndex = 60;
			this.ultraLabel5.Text = "Cuenta ubicada en el:";
			// 
			// cmbTipotransaccion
			// 
			valueListItem3.DataValue = ((System.Int16)(1));
			valueListItem3.DisplayText = "CHEQUE";
			valueListItem4.DataValue = ((System.Int16)(2));
			valueListItem4.DisplayText = "DEPOSITO";
			valueListItem5.DataValue = ((System.Int16)(3));
			valueListItem5.DisplayText = "NOTA DE CREDITO";
			valueListItem6.DataValue = ((System.Int16)(4));
			valueListItem6.DisplayText = "NOTA DE DEBITO";
			valueListItem7.DataValue = ((System.Int16)(5));
			valueListItem7.DisplayText = "PARTIDA DE VENTAS";
			this.cmbTipotransaccion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																							 valueListItem3,
																							 valueListItem4,
																							 valueListItem5,
																							 valueListItem6,
																							 valueListItem7});
			this.cmbTipotransaccion.Location = new System.Drawing.Point(176, 129);
			this.cmbTipotransaccion.Name = "cmbTipotransaccion";
			this.cmbTipotransaccion.Size = new System.Drawing.Size(168, 21);
			this.cmbTipotransaccion.TabIndex = 59;
			this.cmbTipotransaccion.Text = null;
			this.cmbTipotransaccion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTipotransaccion_KeyDown);
			// 
			// ultraLabel4
			// 
			appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel4.Appearance = appearance4;
			this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel4.Location = new System.Drawing.Point(6, 132);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(160, 16);
			this.ultraLabel4.TabIndex = 58;
			this.ultraLabel4.Text = "Tipo de Transaccion:";
			// 
			// txtNombreCuenta
			// 
			appearance5.BackColorDisabled = System.Drawing.Color.White;
			appearance5.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtNombreCuenta.Appearance = appearance5;
			this.txtNombreCuenta.Enabled = false;
			this.txtNombreCuenta.Location = new System.Drawing.Point(176, 105);
			this.txtNombreCuenta.Name = "txtNombreCuenta";
			this.txtNombreCuenta.Size = new System.Drawing.Size(392, 21);
			this.txtNombreCuenta.TabIndex = 57;
			// 
			// ultraLabel3
			// 
			appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel3.Appearance = appearance6;
			this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel3.Location = new System.Drawing.Point(8, 33);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(160, 16);
			this.ultraLabel3.TabIndex = 56;
			this.ultraLabel3.Text = "Banco:";
			// 
			// ultraLabel2
			// 
			appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel2.Appearance = appearance7;
			this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(8, 107);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(160, 16);
			this.ultraLabel2.TabIndex = 55;
			this.ultraLabel2.Text = "Nombre de Cuenta Contable:";
			// 
			// txtNumeroCuenta
			// 
			this.txtNumeroCuenta.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.Width = 250;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3});
			this.txtNumeroCuenta.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.txtNumeroCuenta.DisplayMember = "";
			this.txtNumeroCuenta.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.txtNumeroCuenta.Location = new System.Drawing.Point(176, 6);
			this.txtNumeroCuenta.Name = "txtNumeroCuenta";
			this.txtNumeroCuenta.Size = new System.Drawing.Size(168, 21);
			this.txtNumeroCuenta.TabIndex = 52;
			this.txtNumeroCuenta.ValueMember = "";
			this.txtNumeroCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroCuenta_KeyDown);
			this.txtNumeroCuenta.Leave += new System.EventHandler(this.txtNumeroCuenta_Leave);
			// 
			// ultraLabel15
			// 
			appearance8.ForeColor = System.Drawing.Color.Blue;
			appearance8.TextHAlign = Infragistics.Win.HAlign.Left;
			this.ultraLabel15.Appearance = appearance8;
			this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel15.Location = new System.Drawing.Point(352, 8);
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel15.Size = new System.Drawing.Size(118, 16);
			this.ultraLabel15.TabIndex = 51;
			this.ultraLabel15.Text = "F2 para Buscar";
			// 
			// ultraLabel6
			// 
			appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel6.Appearance = appearance9;
			this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel6.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(160, 16);
			this.ultraLabel6.TabIndex = 50;
			this.ultraLabel6.Text = "Numero de Cuenta Bancaria:";
			// 
			// cmbBanco
			// 
			appearance10.BackColorDisabled = System.Drawing.Color.White;
			appearance10.ForeColorDisabled = System.Drawing.Color.Black;
			this.cmbBanco.Appearance = appearance10;
			this.cmbBanco.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.Width = 250;
			ultraGridBand2.Columns.AddRange(new object[] {
															 ultraGridColumn4,
															 ultraGridColumn5});
			this.cmbBanco.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.cmbBanco.DisplayMember = "";
			this.cmbBanco.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmbBanco.Enabled = false;
			this.cmbBanco.Location = new System.Drawing.Point(176, 31);
			this.cmbBanco.Name = "cmbBanco";
			this.cmbBanco.Size = new System.Drawing.Size(168, 21);
			this.cmbBanco.TabIndex = 49;
			this.cmbBanco.ValueMember = "";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panel2.Controls.Add(this.cmdSalir);
			this.panel2.Controls.Add(this.cmdNuevo);
			this.panel2.Controls.Add(this.cmdAgregar);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 188);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(588, 40);
			this.panel2.TabIndex = 1;
			// 
			// cmdSalir
			// 
			appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
			this.cmdSalir.Appearance = appearance11;
			this.cmdSalir.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSalir.Location = new System.Drawing.Point(338, 4);
			this.cmdSalir.Name = "cmdSalir";
			this.cmdSalir.Size = new System.Drawing.Size(88, 32);
			this.cmdSalir.TabIndex = 2;
			this.cmdSalir.Text = "Salir";
			this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
			// 
			// cmdNuevo
			// 
			appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
			this.cmdNuevo.Appearance = appearance12;
			this.cmdNuevo.BackColor = System.Drawing.SystemColors.Control;
			this.cmdNuevo.Location = new System.Drawing.Point(250, 4);
			this.cmdNuevo.Name = "cmdNuevo";
			this.cmdNuevo.Size = new System.Drawing.Size(88, 32);
			this.cmdNuevo.TabIndex = 1;
			this.cmdNuevo.Text = "Nuevo";
			this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
			// 
			// cmdAgregar
			// 
			appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
			this.cmdAgregar.Appearance = appearance13;
			this.cmdAgregar.BackColor = System.Drawing.SystemColors.Control;
			this.cmdAgregar.Location = new System.Drawing.Point(162, 4);
			this.cmdAgregar.Name = "cmdAgregar";
			this.cmdAgregar.Size = new System.Drawing.Size(88, 32);
			this.cmdAgregar.TabIndex = 0;
			this.cmdAgregar.Text = "Agregar";
			this.cmdAgregar.Click += new System.EventHandler(this.cmdAgregar_Click);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(588, 228);
			// 
			// uTab
			// 
			this.uTab.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
			this.uTab.Controls.Add(this.ultraTabPageControl1);
			this.uTab.Controls.Add(this.ultraTabPageControl2);
			this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uTab.Location = new System.Drawing.Point(0, 0);
			this.uTab.Name = "uTab";
			this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.uTab.Size = new System.Drawing.Size(592, 254);
			this.uTab.TabIndex = 0;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Asignar Cuentas";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Consulta";
			this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																						   ultraTab1,
																						   ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(588, 228);
			// 
			// frmRelacionarCuentasContables
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 254);
			this.Controls.Add(this.uTab);
			this.Name = "frmRelacionarCuentasContables";
			this.Text = "Formulario de Relacion de Cuentas Bancarias - Contabilidad";
			this.ultraTabPageControl1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtCodigoCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCuentaUbicadaenel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbTipotransaccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
			this.uTab.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Funciones Generales

		/// <summary>
		/// Loads all banks sorted by description, showing the description and keeping codigobanco
		/// as the value, so assigning a bank code to cmbBanco.Value selects that bank.
		/// </summary>
		private void CargarBancos()
		{
			PgSqlDataAdapter da = new PgSqlDataAdapter("select codigobanco,bancodescripcion from public.b_banco order by bancodescripcion",psConnection);
			DataTable dt = new DataTable("dt1");
			da.Fill(dt);
			cmbBanco.DataSource=dt;
			cmbBanco.DisplayMember="bancodescripcion";
			cmbBanco.ValueMember="codigobanco";
			cmbBanco.Focus();
		}


		/// <summary>
		/// Loads only accounts not flagged inactive, joined to their bank. ValueMember is
		/// codigobanco, not the account number, so txtNumeroCuenta.Value yields the bank code and
		/// the account number must be read from Text. Two accounts at the same bank share the same
		/// Value.
		/// </summary>
		private void CargarCuentas()
		{
			PgSqlDataAdapter da = new PgSqlDataAdapter(@"select numerocuenta,cba.codigobanco,bancodescripcion 
                           from public.b_cuentasbancarias cba,public.b_banco bco 
                           where bco.codigobanco = cba.codigobanco and
                                 not cba.inactiva
                           order by numerocuenta",psConnection);

			DataTable dt = new DataTable("dt1");
			da.Fill(dt);
			txtNumeroCuenta.DataSource=dt;
			txtNumeroCuenta.DisplayMember="numerocuenta";
			txtNumeroCuenta.ValueMember="codigobanco";

		}

		#endregion

		#region Funciones Eventos

		private void txtNumeroCuenta_Leave(object sender, System.EventArgs e)
		{
			// A chosen account's Value is its bank code, which selects the matching row in the
			// disabled bank combo; with no account, focus goes to the tab control instead.
			if(txtNumeroCuenta.Text !="")
				cmbBanco.Value=txtNumeroCuenta.Value;
			else
				uTab.Focus();
		}

		private void cmdSalir_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Resets every input to DBNull and refocuses the account combo; cmdAgregar_Click also
		/// calls it after a successful save.
		/// </summary>
		private void cmdNuevo_Click(object sender, System.EventArgs e)
		{
			cmbCuentaUbicadaenel.Value=DBNull.Value;
			cmbTipotransaccion.Value=DBNull.Value;
			cmbBanco.Value=DBNull.Value;
			txtNombreCuenta.Value=DBNull.Value;
			txtCodigoCuenta.Value=DBNull.Value;
			txtNumeroCuenta.Value=DBNull.Value;
			txtNumeroCuenta.Focus();
		}

		private void txtNumeroCuenta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Return)
				txtCodigoCuenta.Focus();

			if (e.KeyCode == Keys.F2)
			{
				
				// On OK the search result sets the account text and also sets the bank directly,
				// since Text alone does not update cmbBanco until the combo is left.
				frmBusquedaCuentaBancarias f = new frmBusquedaCuentaBancarias(psConnection);
				if (f.ShowDialog()==DialogResult.OK)
				{
					txtNumeroCuenta.Text=f.Snumerocuenta;
					cmbBanco.Value=f.Icodigobanco;
				}




			}

		}

		private void txtCodigoCuenta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Return)
				cmbTipotransaccion.Focus();

			if (e.KeyCode == Keys.F2)
			{

				frmBuscarCuentasContables f = new frmBuscarCuentasContables(psConnection);
				if (f.ShowDialog(this)==DialogResult.OK)
				{
					txtCodigoCuenta.Text=f.sCodigoCuenta;
				}
				else
				{
					// Cancelling the search empties the code box rather than keeping what was
					// typed.
					txtCodigoCuenta.Value=DBNull.Value;
				}

			}

		}

		private void cmbTipotransaccion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Return)
				cmbCuentaUbicadaenel.Focus();
		}

		private void cmdAgregar_Click(object sender, System.EventArgs e)
		{
			
			// Only the four entered fields are checked; the bank comes from the chosen account and
			// is not tested here.
			if (txtNumeroCuenta.Text.Trim() == "" ||
				txtCodigoCuenta.Text.Trim() == "" ||
				cmbTipotransaccion.Text == "" ||
				cmbCuentaUbicadaenel.Text == "")
			{
				MessageBox.Show("Faltan Datos por Llenar!");
				return;
			}
			
			//Verificar si ya existe!
			try{

			
			// The duplicate check matches account, bank, transaction type and account code but not
			// the debit/credit side. A link that differs only in that side therefore counts as
			// already existing. ExecuteScalar returns null when no row matches, so any returned
			// value means a duplicate.
			var cmd= new PgSqlCommand("select * from public.b_conf_bancos_contabilidad where numerocuenta = :numerocuenta and codigobanco = :codigobanco and tipotransaccion = :tipotransaccion and codigocuenta = :codigocuenta",psConnection);
			cmd.Parameters.Add("numerocuenta",PgSqlType.VarChar).Value=txtNumeroCuenta.Text.Trim();
			cmd.Parameters.Add("codigobanco",PgSqlType.Int).Value=cmbBanco.Value;
			// The value is the Int16 DataValue from the designer list, 1 to 5; for example,
			// DEPOSITO gives 2.
			cmd.Parameters.Add("tipotransaccion",PgSqlType.Int).Value=cmbTipotransaccion.Value;
			cmd.Parameters.Add("codigocuenta",PgSqlType.VarChar).Value=txtCodigoCuenta.Text.Trim();
			if (cmd.ExecuteScalar()!=null)
			{
				MessageBox.Show("Ya existe esta configuracion de cuenta!");
				return;
			}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message+ex.Source+ex.StackTrace);
				return;
			}

			// Button2 makes No the default, so pressing Enter on the prompt cancels the save.
			if (MessageBox.Show("Esta seguro de realizar esta relacion de cuentas?","GALNELIN",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)!=DialogResult.Yes)
				return;

			var cmdIns= new PgSqlCommand("select * from public.b_sp_insert_conf_bancos_contabilidad(:numerocuenta, :codigobanco, :codigocuentacontable, :tipotransaccion, :debe_haber)",psConnection);

			cmdIns.Parameters.Add("numerocuenta",PgSqlType.VarChar).Value=txtNumeroCuenta.Text.Trim();
			cmdIns.Parameters.Add("codigobanco",PgSqlType.Int).Value=cmbBanco.Value;
			cmdIns.Parameters.Add("codigocuentacontable",PgSqlType.VarChar).Value=txtCodigoCuenta.Text.Trim();
			cmdIns.Parameters.Add("tipotransaccion",PgSqlType.Int).Value=cmbTipotransaccion.Value;
			// debe_haber is 1 for DEBE and 2 for HABER, taken from the combo's item values.
			cmdIns.Parameters.Add("debe_haber",PgSqlType.Int).Value=cmbCuentaUbicadaenel.Value;

			try{
				cmdIns.ExecuteNonQuery();
				MessageBox.Show("Guardado Satisfactorio!");
				// After a successful insert the handler reuses the Nuevo logic to clear the form
				// for the next entry.
				cmdNuevo_Click(sender,e);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message+ex.Source+ex.StackTrace);
			}
		}

		private void txtCodigoCuenta_Leave(object sender, System.EventArgs e)
		{
			try{
				PgSqlCommand  cmd = new PgSqlCommand("select nombre from contabilidad.cuentas where codigocuenta = :codigocuenta",psConnection);
				cmd.Parameters.Add("codigocuenta",PgSqlType.VarChar).Value=txtCodigoCuenta.Text.Trim();

				// When no account matches the code, ExecuteScalar returns null and the name box is
				// cleared. Only an exception sends focus back to the code box with its text
				// selected.
				txtNombreCuenta.Value=cmd.ExecuteScalar();
			}
			catch (Exception)
			{
				txtCodigoCuenta.SelectAll();
				txtCodigoCuenta.Focus();
			}

		}

		/// <summary>
		/// Enter on the last field moves focus to Agregar, completing the keyboard path from
		/// account number to save.
		/// </summary>
		private void cmbCuentaUbicadaenel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Return)
				cmdAgregar.Focus();
		}
		#endregion
	}
}
