/*
 * Windows Forms screen for keeping bank accounts in a PostgreSQL database: the left side searches
 * accounts and lists them under their banks, and the right side edits one account's number, bank,
 * type, holder, branch, currency and security level. The constructor stores the shared connection
 * and branch code, then fills each lookup combo from its own query, so the connection must be
 * usable before the form is built. An account is loaded by double-clicking the grid, by pressing
 * Enter on the account number, or by leaving the bank combo on an existing number. Each of these
 * paths disables the bank combo and, when the account loads, enables Modificar in place of
 * Guardar. Guardar calls an insert function and Modificar an update function with the same seven
 * values, and both reset the form through the Nuevo handler on success. Choosing a bank repaints
 * the header and footer with that bank's colour and logo for this form's branch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
	/// <summary>
	/// The form is always in one of two modes, shown by the buttons: Guardar enabled for a new
	/// account, or Modificar enabled for a loaded one with the bank combo disabled. cmdNuevo_Click
	/// is the reset back to new-account mode.
	/// </summary>
	public class frmMantenimientoCuentasBancarias : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCuentaNombre;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbTipoCuenta;
		private Infragistics.Win.Misc.UltraButton cmdGuardar;
		private Infragistics.Win.Misc.UltraButton cmdNuevo;
		private Infragistics.Win.Misc.UltraButton cmdSalir;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBuscar;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdCuentas;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Infragistics.Win.Misc.UltraButton cmdBuscar;
		/// <summary>
		/// Typed dataset with a banco table and a cuentasbancarias table; grdCuentas shows the
		/// accounts as a child band under each bank. Only the Buscar and Nuevo handlers change its
		/// rows.
		/// </summary>
		private Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja dsBancos;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private Infragistics.Win.Misc.UltraButton cmdModificar;
        private Panel panelabajo;
        private Panel panelarriba;
        private UltraPictureBox logobanco;
        private UltraLabel lblNombreBanco;
        /// <summary>
        /// Hidden picture whose image Nuevo copies into logobanco as the blank logo.
        /// </summary>
        private UltraPictureBox imagennada;
        /// <summary>
        /// This is a combo despite its name: CargarCuentas binds it so the text shows the account
        /// number while Value holds that row's bank code, which txtNumeroCuenta_KeyDown reads.
        /// </summary>
        private UltraCombo txtNumeroCuenta;
        private PgSqlConnection psConnection;
        private UltraPictureBox ultraPictureBox1;
        private UltraCombo txtCuentaAbiertaEn;
        private UltraLabel ultraLabel9;
        private UltraCombo cmbMoneda;
        private UltraLabel ultraLabel10;
        /// <summary>
        /// Its two items hold the short values 1 and 2; saving and loading pass the selected value
        /// as an int parameter.
        /// </summary>
        private UltraComboEditor cmbNivelSeguridad;
        /// <summary>
        /// Branch code from the caller; only CargarLogo uses it, to choose the bank's colour and
        /// logo file for this branch.
        /// </summary>
        private string sSucursal="";

		public frmMantenimientoCuentasBancarias(PgSqlConnection pConnection,string pSucursal)
		{
		
			// The controls must exist before the loaders below bind data to them.
			InitializeComponent();
            // The connection is stored before any Cargar call, because each of their queries uses
            // it.
            psConnection = pConnection;
            sSucursal = pSucursal;
            CargarCuentas();
            CargarBancos();
            CargarTipoCuentas();
            CargarSucursales();
            CargarMonedas();
		}

        private void CargarMonedas()
        {
            // Each loader fills a fresh DataTable and binds it: ValueMember is the code stored
            // with the account, and DisplayMember is the text the user sees.
            PgSqlDataAdapter oMoneda = new PgSqlDataAdapter("select codigomoneda,descripcion from contabilidad.monedas order by codigomoneda", psConnection);
            DataTable dtmoneda = new DataTable("dt1");
            oMoneda.Fill(dtmoneda);
            cmbMoneda.DataSource = dtmoneda;
            cmbMoneda.DisplayMember = "descripcion";
            cmbMoneda.ValueMember = "codigomoneda";
        }

        private void CargarSucursales()
        {
            // Only active branches are listed.
            PgSqlDataAdapter odsuc = new PgSqlDataAdapter("select sucursal,descripcion from public.localidades where activa = true order by sucursal", psConnection);
            DataTable dtSuc = new DataTable("dt1");
            odsuc.Fill(dtSuc);
            txtCuentaAbiertaEn.DataSource = dtSuc;
            txtCuentaAbiertaEn.DisplayMember = "descripcion";
            txtCuentaAbiertaEn.ValueMember = "sucursal";
        }

        private void CargarCuentas()
        {
            // One row per account, joined to its bank; the combo's value is the bank code, not the
            // account, so picking a row tells which bank the number belongs to.
            PgSqlDataAdapter oCuentas = new PgSqlDataAdapter("select numerocuenta,cba.codigobanco,bancodescripcion from public.b_cuentasbancarias cba,public.b_banco bco where bco.codigobanco = cba.codigobanco order by numerocuenta", psConnection);
            DataTable dtCuentas = new DataTable("dt1");
            oCuentas.Fill(dtCuentas);
            txtNumeroCuenta.DataSource = dtCuentas;
            txtNumeroCuenta.DisplayMember = "numerocuenta";
            txtNumeroCuenta.ValueMember = "codigobanco";
        }

        private void CargarTipoCuentas()
        {
             PgSqlDataAdapter odsCuentas = new PgSqlDataAdapter("select codigotipocuenta,descripcion from public.b_tipo_cuenta order by descripcion", psConnection);
             DataTable dtCuentas = new DataTable("dt1");
             odsCuentas.Fill(dtCuentas);
             cmbTipoCuenta.DataSource = dtCuentas;
             cmbTipoCuenta.ValueMember = "codigotipocuenta";
             cmbTipoCuenta.DisplayMember = "descripcion";
        }

        private void CargarBancos()
        {
            // carga los bancos del sistema
            PgSqlDataAdapter oBancos = new PgSqlDataAdapter("select codigobanco,bancodescripcion from public.b_banco order by bancodescripcion", psConnection);
            DataTable dtBancos = new DataTable("dt1");
            oBancos.Fill(dtBancos);
            cmbBanco.DataSource = dtBancos;
            cmbBanco.DisplayMember = "bancodescripcion";
            cmbBanco.ValueMember = "codigobanco";
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigotipocuenta", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", 1);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 1);
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMantenimientoCuentasBancarias));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 1);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigotipocuenta", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", 1);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigotipocuenta", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", 1);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("banco", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancocuentasbancarias");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("bancocuentasbancarias", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrebanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigotipocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipocuenta");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor2");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("banco", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancocuentasbancarias");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("bancocuentasbancarias", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrebanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigotipocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor2");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            this.dsBancos = new Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmbNivelSeguridad = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCuentaAbiertaEn = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.panelarriba = new System.Windows.Forms.Panel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.logobanco = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblNombreBanco = new Infragistics.Win.Misc.UltraLabel();
            this.imagennada = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.panelabajo = new System.Windows.Forms.Panel();
            this.cmdModificar = new Infragistics.Win.Misc.UltraButton();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmbBanco = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtCuentaNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbTipoCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbMoneda = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdCuentas = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cmdBuscar = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtBuscar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dsBancos)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNivelSeguridad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaAbiertaEn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).BeginInit();
            this.panelarriba.SuspendLayout();
            this.panelabajo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMoneda)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCuentas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBuscar)).BeginInit();
            this.SuspendLayout();
            // 
            // dsBancos
            // 
            this.dsBancos.DataSetName = "dsFacturasCaja";
            this.dsBancos.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(808, 302);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cmbNivelSeguridad);
            this.panel4.Controls.Add(this.ultraLabel10);
            this.panel4.Controls.Add(this.ultraLabel9);
            this.panel4.Controls.Add(this.txtCuentaAbiertaEn);
            this.panel4.Controls.Add(this.txtNumeroCuenta);
            this.panel4.Controls.Add(this.panelarriba);
            this.panel4.Controls.Add(this.panelabajo);
            this.panel4.Controls.Add(this.cmbBanco);
            this.panel4.Controls.Add(this.txtCuentaNombre);
            this.panel4.Controls.Add(this.cmbTipoCuenta);
            this.panel4.Controls.Add(this.ultraLabel5);
            this.panel4.Controls.Add(this.ultraLabel4);
            this.panel4.Controls.Add(this.ultraLabel1);
            this.panel4.Controls.Add(this.ultraLabel2);
            this.panel4.Controls.Add(this.ultraLabel3);
            this.panel4.Controls.Add(this.cmbMoneda);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(400, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(408, 302);
            this.panel4.TabIndex = 12;
            // 
            // cmbNivelSeguridad
            // 
            this.cmbNivelSeguridad.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "No Confidencial";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "Confidencial";
            this.cmbNivelSeguridad.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cmbNivelSeguridad.Location = new System.Drawing.Point(192, 224);
            this.cmbNivelSeguridad.Name = "cmbNivelSeguridad";
            this.cmbNivelSeguridad.TabIndex = 17;
            this.cmbNivelSeguridad.Text = null;
            this.cmbNivelSeguridad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNivelSeguridad_KeyDown);
            // 
            // ultraLabel10
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel10.Appearance = appearance7;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(71, 231);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(103, 14);
            this.ultraLabel10.TabIndex = 16;
            this.ultraLabel10.Text = "Nivel de Seguridad:";
            // 
            // ultraLabel9
            // 
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel9.Appearance = appearance9;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(16, 203);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(158, 14);
            this.ultraLabel9.TabIndex = 15;
            this.ultraLabel9.Text = "Moneda principal de la cuenta:";
            // 
            // txtCuentaAbiertaEn
            // 
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtCuentaAbiertaEn.Appearance = appearance10;
            this.txtCuentaAbiertaEn.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.Caption = "Descripcion";
            ultraGridColumn4.Width = 250;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4});
            this.txtCuentaAbiertaEn.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.txtCuentaAbiertaEn.DisplayMember = "";
            this.txtCuentaAbiertaEn.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.txtCuentaAbiertaEn.Location = new System.Drawing.Point(192, 173);
            this.txtCuentaAbiertaEn.Name = "txtCuentaAbiertaEn";
            this.txtCuentaAbiertaEn.Size = new System.Drawing.Size(144, 21);
            this.txtCuentaAbiertaEn.TabIndex = 14;
            this.txtCuentaAbiertaEn.ValueMember = "";
            this.txtCuentaAbiertaEn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCuentaAbiertaEn_KeyDown);
            // 
            // txtNumeroCuenta
            // 
            appearance11.BackColorDisabled = System.Drawing.Color.White;
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNumeroCuenta.Appearance = appearance11;
            this.txtNumeroCuenta.AutoEdit = false;
            this.txtNumeroCuenta.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.Caption = "Banco";
            ultraGridColumn6.Width = 250;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6});
            this.txtNumeroCuenta.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.txtNumeroCuenta.DisplayMember = "";
            this.txtNumeroCuenta.Location = new System.Drawing.Point(192, 66);
            this.txtNumeroCuenta.Name = "txtNumeroCuenta";
            this.txtNumeroCuenta.Size = new System.Drawing.Size(144, 21);
            this.txtNumeroCuenta.TabIndex = 13;
            this.txtNumeroCuenta.ValueMember = "";
            this.txtNumeroCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroCuenta_KeyDown);
            this.txtNumeroCuenta.Leave += new System.EventHandler(this.txtNumeroCuenta_Leave);
            // 
            // panelarriba
            // 
            this.panelarriba.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelarriba.Controls.Add(this.ultraPictureBox1);
            this.panelarriba.Controls.Add(this.logobanco);
            this.panelarriba.Controls.Add(this.lblNombreBanco);
            this.panelarriba.Controls.Add(this.imagennada);
            this.panelarriba.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelarriba.Location = new System.Drawing.Point(0, 0);
            this.panelarriba.Name = "panelarriba";
            this.panelarriba.Size = new System.Drawing.Size(408, 56);
            this.panelarriba.TabIndex = 12;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BackColor = System.Drawing.Color.White;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(408, 0);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.ultraPictureBox1.Size = new System.Drawing.Size(8, 8);
            this.ultraPictureBox1.TabIndex = 50;
            this.ultraPictureBox1.Visible = false;
            // 
            // logobanco
            // 
            this.logobanco.BackColor = System.Drawing.Color.White;
            this.logobanco.BorderShadowColor = System.Drawing.Color.Empty;
            this.logobanco.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.logobanco.Dock = System.Windows.Forms.DockStyle.Left;
            this.logobanco.Image = ((object)(resources.GetObject("logobanco.Image")));
            this.logobanco.Location = new System.Drawing.Point(0, 0);
            this.logobanco.Name = "logobanco";
            this.logobanco.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.logobanco.Size = new System.Drawing.Size(104, 56);
            this.logobanco.TabIndex = 29;
            // 
            // lblNombreBanco
            // 
            appearance12.ForeColor = System.Drawing.Color.White;
            this.lblNombreBanco.Appearance = appearance12;
            this.lblNombreBanco.BackColor = System.Drawing.Color.Transparent;
            this.lblNombreBanco.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreBanco.Location = new System.Drawing.Point(104, 16);
            this.lblNombreBanco.Name = "lblNombreBanco";
            this.lblNombreBanco.Size = new System.Drawing.Size(320, 24);
            this.lblNombreBanco.TabIndex = 30;
            this.lblNombreBanco.Text = "ELIJA LA CUENTA BANCARIA";
            // 
            // imagennada
            // 
            this.imagennada.BackColor = System.Drawing.Color.White;
            this.imagennada.BorderShadowColor = System.Drawing.Color.Empty;
            this.imagennada.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.imagennada.Image = ((object)(resources.GetObject("imagennada.Image")));
            this.imagennada.Location = new System.Drawing.Point(504, 32);
            this.imagennada.Name = "imagennada";
            this.imagennada.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.imagennada.Size = new System.Drawing.Size(16, 16);
            this.imagennada.TabIndex = 49;
            this.imagennada.Visible = false;
            // 
            // panelabajo
            // 
            this.panelabajo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelabajo.Controls.Add(this.cmdModificar);
            this.panelabajo.Controls.Add(this.cmdGuardar);
            this.panelabajo.Controls.Add(this.cmdSalir);
            this.panelabajo.Controls.Add(this.cmdNuevo);
            this.panelabajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelabajo.Location = new System.Drawing.Point(0, 254);
            this.panelabajo.Name = "panelabajo";
            this.panelabajo.Size = new System.Drawing.Size(408, 48);
            this.panelabajo.TabIndex = 11;
            // 
            // cmdModificar
            // 
            appearance13.Image = ((object)(resources.GetObject("appearance6.Image")));
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdModificar.Appearance = appearance13;
            this.cmdModificar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdModificar.Enabled = false;
            this.cmdModificar.Location = new System.Drawing.Point(144, 4);
            this.cmdModificar.Name = "cmdModificar";
            this.cmdModificar.Size = new System.Drawing.Size(80, 40);
            this.cmdModificar.TabIndex = 3;
            this.cmdModificar.Text = "Modificar";
            this.cmdModificar.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // cmdGuardar
            // 
            appearance14.Image = ((object)(resources.GetObject("appearance7.Image")));
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdGuardar.Appearance = appearance14;
            this.cmdGuardar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGuardar.Location = new System.Drawing.Point(64, 4);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(80, 40);
            this.cmdGuardar.TabIndex = 0;
            this.cmdGuardar.Text = "Guardar";
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // cmdSalir
            // 
            appearance15.Image = ((object)(resources.GetObject("appearance8.Image")));
            appearance15.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance15.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdSalir.Appearance = appearance15;
            this.cmdSalir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSalir.Location = new System.Drawing.Point(304, 4);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(72, 40);
            this.cmdSalir.TabIndex = 2;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // cmdNuevo
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance9.Image")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdNuevo.Appearance = appearance1;
            this.cmdNuevo.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNuevo.Location = new System.Drawing.Point(224, 4);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(80, 40);
            this.cmdNuevo.TabIndex = 1;
            this.cmdNuevo.Text = "Nuevo";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            // 
            // cmbBanco
            // 
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbBanco.Appearance = appearance2;
            this.cmbBanco.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Banco";
            ultraGridColumn2.Width = 250;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.cmbBanco.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbBanco.DisplayMember = "";
            this.cmbBanco.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbBanco.Enabled = false;
            this.cmbBanco.Location = new System.Drawing.Point(192, 93);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.Size = new System.Drawing.Size(144, 21);
            this.cmbBanco.TabIndex = 5;
            this.cmbBanco.ValueMember = "";
            this.cmbBanco.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBanco_KeyDown);
            this.cmbBanco.Leave += new System.EventHandler(this.cmbBanco_Leave);
            this.cmbBanco.ValueChanged += new System.EventHandler(this.cmbBanco_ValueChanged);
            // 
            // txtCuentaNombre
            // 
            this.txtCuentaNombre.Location = new System.Drawing.Point(192, 147);
            this.txtCuentaNombre.Name = "txtCuentaNombre";
            this.txtCuentaNombre.Size = new System.Drawing.Size(144, 21);
            this.txtCuentaNombre.TabIndex = 7;
            this.txtCuentaNombre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCuentaNombre_KeyDown);
            this.txtCuentaNombre.Leave += new System.EventHandler(this.txtCuentaNombre_Leave);
            // 
            // cmbTipoCuenta
            // 
            appearance16.BackColorDisabled = System.Drawing.Color.White;
            appearance16.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbTipoCuenta.Appearance = appearance16;
            this.cmbTipoCuenta.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.Caption = "Descripcion";
            ultraGridColumn18.Width = 250;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18});
            this.cmbTipoCuenta.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cmbTipoCuenta.DisplayMember = "";
            this.cmbTipoCuenta.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbTipoCuenta.Location = new System.Drawing.Point(192, 120);
            this.cmbTipoCuenta.Name = "cmbTipoCuenta";
            this.cmbTipoCuenta.Size = new System.Drawing.Size(144, 21);
            this.cmbTipoCuenta.TabIndex = 10;
            this.cmbTipoCuenta.ValueMember = "";
            this.cmbTipoCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTipoCuenta_KeyDown);
            this.cmbTipoCuenta.Leave += new System.EventHandler(this.cmbTipoCuenta_Leave);
            // 
            // ultraLabel5
            // 
            appearance17.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel5.Appearance = appearance17;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(89, 120);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel5.TabIndex = 8;
            this.ultraLabel5.Text = "Tipo de Cuenta:";
            // 
            // ultraLabel4
            // 
            appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel4.Appearance = appearance18;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(76, 176);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Cuenta Abierta en:";
            // 
            // ultraLabel1
            // 
            appearance19.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance19;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(71, 72);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(103, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Numero de Cuenta:";
            // 
            // ultraLabel2
            // 
            appearance20.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance20;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(135, 96);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(39, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Banco:";
            // 
            // ultraLabel3
            // 
            appearance21.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel3.Appearance = appearance21;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(62, 150);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(112, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Cuenta a Nombre de:";
            // 
            // cmbMoneda
            // 
            appearance22.BackColorDisabled = System.Drawing.Color.White;
            appearance22.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbMoneda.Appearance = appearance22;
            this.cmbMoneda.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.Header.Caption = "Descripcion";
            ultraGridColumn22.Width = 250;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn21,
            ultraGridColumn22});
            this.cmbMoneda.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.cmbMoneda.DisplayMember = "";
            this.cmbMoneda.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbMoneda.Location = new System.Drawing.Point(192, 200);
            this.cmbMoneda.Name = "cmbMoneda";
            this.cmbMoneda.Size = new System.Drawing.Size(144, 21);
            this.cmbMoneda.TabIndex = 15;
            this.cmbMoneda.ValueMember = "";
            this.cmbMoneda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMoneda_KeyDown);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grdCuentas);
            this.panel3.Controls.Add(this.ultraGrid1);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 302);
            this.panel3.TabIndex = 11;
            // 
            // grdCuentas
            // 
            this.grdCuentas.DataSource = this.dsBancos.banco;
            this.grdCuentas.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 140;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance23.BackColor2 = System.Drawing.Color.White;
            ultraGridColumn24.CellAppearance = appearance23;
            ultraGridColumn24.Header.Caption = "Banco";
            ultraGridColumn24.Width = 180;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25});
            ultraGridBand5.UseRowLayout = true;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance24.BackColor = System.Drawing.Color.Bisque;
            ultraGridColumn26.CellAppearance = appearance24;
            ultraGridColumn26.Header.Caption = "No.Cuenta";
            ultraGridColumn26.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn26.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn26.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(175, 0);
            ultraGridColumn26.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn26.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn26.Width = 44;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(254, 0);
            ultraGridColumn27.Width = 35;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(234, 0);
            ultraGridColumn28.Width = 44;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(321, 0);
            ultraGridColumn29.Width = 44;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance25.BackColor = System.Drawing.Color.Bisque;
            ultraGridColumn30.CellAppearance = appearance25;
            ultraGridColumn30.Header.Caption = "Tipo Cuenta";
            ultraGridColumn30.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn30.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn30.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(123, 0);
            ultraGridColumn30.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn30.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn30.Width = 44;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn31.Header.Caption = "A nombre de";
            ultraGridColumn31.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn31.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn31.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(226, 0);
            ultraGridColumn31.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn31.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn31.Width = 44;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance26.BackColor = System.Drawing.Color.Bisque;
            ultraGridColumn32.CellAppearance = appearance26;
            ultraGridColumn32.Header.Caption = "A nombre de";
            ultraGridColumn32.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn32.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn32.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(399, 0);
            ultraGridColumn32.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn32.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn32.Width = 46;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32});
            ultraGridBand6.UseRowLayout = true;
            this.grdCuentas.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.grdCuentas.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.grdCuentas.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdCuentas.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdCuentas.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdCuentas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdCuentas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdCuentas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCuentas.Location = new System.Drawing.Point(0, 96);
            this.grdCuentas.Name = "grdCuentas";
            this.grdCuentas.Size = new System.Drawing.Size(400, 206);
            this.grdCuentas.TabIndex = 1;
            this.grdCuentas.Text = "Doble Click para cargar la cuenta";
            this.grdCuentas.DoubleClick += new System.EventHandler(this.grdCuentas_DoubleClick);
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.dsBancos.banco;
            this.ultraGrid1.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn33.Width = 157;
            ultraGridColumn34.Width = 203;
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35});
            ultraGridColumn36.Width = 50;
            ultraGridColumn37.Width = 38;
            ultraGridColumn38.Width = 49;
            ultraGridColumn39.Width = 46;
            ultraGridColumn40.Width = 47;
            ultraGridColumn41.Width = 51;
            ultraGridColumn42.Width = 60;
            ultraGridBand10.Columns.AddRange(new object[] {
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Location = new System.Drawing.Point(0, 96);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(400, 206);
            this.ultraGrid1.TabIndex = 1;
            this.ultraGrid1.Text = "Doble Click para cargar la cuenta";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cmdBuscar);
            this.panel5.Controls.Add(this.ultraLabel8);
            this.panel5.Controls.Add(this.ultraLabel7);
            this.panel5.Controls.Add(this.txtBuscar);
            this.panel5.Controls.Add(this.ultraLabel6);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(400, 96);
            this.panel5.TabIndex = 0;
            // 
            // cmdBuscar
            // 
            appearance27.Image = ((object)(resources.GetObject("appearance22.Image")));
            this.cmdBuscar.Appearance = appearance27;
            this.cmdBuscar.Location = new System.Drawing.Point(331, 11);
            this.cmdBuscar.Name = "cmdBuscar";
            this.cmdBuscar.Size = new System.Drawing.Size(65, 25);
            this.cmdBuscar.TabIndex = 13;
            this.cmdBuscar.Text = "Buscar";
            this.cmdBuscar.Click += new System.EventHandler(this.ultraButton4_Click);
            // 
            // ultraLabel8
            // 
            appearance28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.ultraLabel8.Appearance = appearance28;
            this.ultraLabel8.Location = new System.Drawing.Point(8, 56);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(384, 32);
            this.ultraLabel8.TabIndex = 12;
            this.ultraLabel8.Text = "Ingrese una frase luego presione ENTER y el programa buscara en todos los campos " +
                "de la cuenta la palabra que concuerde.";
            // 
            // ultraLabel7
            // 
            appearance29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            appearance29.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel7.Appearance = appearance29;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(4, 42);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel7.TabIndex = 11;
            this.ultraLabel7.Text = "NOTA:";
            // 
            // txtBuscar
            // 
            this.txtBuscar.Location = new System.Drawing.Point(95, 13);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(233, 21);
            this.txtBuscar.TabIndex = 10;
            // 
            // ultraLabel6
            // 
            appearance30.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel6.Appearance = appearance30;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(52, 16);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel6.TabIndex = 1;
            this.ultraLabel6.Text = "Buscar:";
            // 
            // frmMantenimientoCuentasBancarias
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(808, 302);
            this.Controls.Add(this.panel1);
            this.Name = "frmMantenimientoCuentasBancarias";
            this.Text = "Formulario de Mantenimiento de Cuentas Bancarias";
            ((System.ComponentModel.ISupportInitialize)(this.dsBancos)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbNivelSeguridad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaAbiertaEn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).EndInit();
            this.panelarriba.ResumeLayout(false);
            this.panelabajo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMoneda)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCuentas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBuscar)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void ultraButton4_Click(object sender, EventArgs e)
        {
            // Clearing first keeps rows from a previous search out of both tables.
            dsBancos.Clear();

            // Grouping lists each bank that owns at least one account once, whether or not any of
            // its accounts match the phrase. Banks are filled before accounts so that every
            // account row finds its parent bank for the child band.
            PgSqlDataAdapter odsBancos = new PgSqlDataAdapter("select cb.codigobanco, ba.bancodescripcion from public.b_cuentasbancarias cb, PUBLIC.b_banco ba where cb.codigobanco = ba.codigobanco group by cb.codigobanco,  ba.bancodescripcion order by   ba.bancodescripcion",psConnection);
            odsBancos.Fill(dsBancos, dsBancos.Tables["banco"].TableName);

            // The trimmed phrase is sent as a bound parameter to the search function; an empty box
            // sends an empty string.
            PgSqlCommand cmdcuentas = new PgSqlCommand("select * from public.b_sp_buscar_cuentas_bancarias(:frase) ", psConnection);
            cmdcuentas.Parameters.Add("frase", PgSqlType.VarChar).Value = this.txtBuscar.Text.Trim();

            PgSqlDataAdapter odscuentas = new PgSqlDataAdapter(cmdcuentas);
            odscuentas.Fill(dsBancos, dsBancos.Tables["cuentasbancarias"].TableName);
        }

        private void grdCuentas_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // With no active row, for example after a double-click on empty space, nothing
                // happens.
                if(grdCuentas.ActiveRow != null)
                {
                    string sCuenta="";
                    int nCodigoBanco=-1;
                    int nCodigoTipoCuenta = -1;
                    // Group-by rows carry no account cells, so only real account rows are loaded.
                    if(!(grdCuentas.ActiveRow is UltraGridGroupByRow))
                    {
                        // Number and bank become read-only and the form switches to modify mode
                        // before the cells are read. If a cell read throws, the empty catch keeps
                        // the buttons in this state.
                        this.txtNumeroCuenta.Enabled = false;
                        this.cmbBanco.Enabled = false;

                        this.cmdGuardar.Enabled = false;
                        this.cmdModificar.Enabled = true;
                        sCuenta = (string)grdCuentas.ActiveRow.Cells["numerocuenta"].Value;
                        nCodigoBanco = System.Convert.ToInt32(grdCuentas.ActiveRow.Cells["codigobanco"].Value);
                        nCodigoTipoCuenta = System.Convert.ToInt32(grdCuentas.ActiveRow.Cells["codigotipocuenta"].Value);

                        this.txtNumeroCuenta.Text = sCuenta;
                        // Setting the bank fires cmbBanco_ValueChanged, which repaints the header
                        // with the bank's colour and logo.
                        this.cmbBanco.Value = nCodigoBanco;
                        this.cmbTipoCuenta.Value = nCodigoTipoCuenta;
                        // Fills holder, branch, currency and level. Its false result is ignored
                        // here, so a failed load leaves those fields as they were.
                        CargarCuentaBancaria(sCuenta, nCodigoBanco);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the detail fields for one account and returns true only if every column was read.
        /// If no row matches, or type, currency or level is NULL, a Get call throws and it returns
        /// false. Fields set before the throw keep their new values. Columns are read by position,
        /// so they must stay in the select's order.
        /// </summary>
        private bool CargarCuentaBancaria(string pnumerocuenta, int pcodigobanco)
        {
            try
            {
                PgSqlCommand cmdCuentaBancaria = new PgSqlCommand("select dueniocuenta,abiertaen,codigotipocuenta,codigomoneda,nivelseguridad from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco", psConnection);
                cmdCuentaBancaria.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = pnumerocuenta;
                cmdCuentaBancaria.Parameters.Add("codigobanco", PgSqlType.Int).Value = pcodigobanco;

                using (PgSqlDataReader drCuentaBancaria = cmdCuentaBancaria.ExecuteReader())
                {
                    drCuentaBancaria.Read();

                    txtCuentaNombre.Text = Convert.ToString(drCuentaBancaria.GetValue(0));
                    // The branch value is assigned exactly as read, so a NULL stays DBNull; the
                    // three codes are read as ints.
                    txtCuentaAbiertaEn.Value = drCuentaBancaria.GetValue(1);
                    cmbTipoCuenta.Value =  drCuentaBancaria.GetInt32(2);
                    cmbMoneda.Value = drCuentaBancaria.GetInt32(3);
                    cmbNivelSeguridad.Value = drCuentaBancaria.GetInt32(4);
                    drCuentaBancaria.Close();
                }

                return true;
            }
            catch (Exception)
            {
                return false;   
            }
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            // Also empties the search grid.
            dsBancos.Clear();
            this.txtNumeroCuenta.Value = DBNull.Value;
            this.cmbBanco.Value = DBNull.Value;
            this.cmbTipoCuenta.Value = DBNull.Value;

            // Clearing the bank to DBNull above can fire cmbBanco_ValueChanged, which paints the
            // panels ControlDark. These lines run afterwards and set ControlDarkDark, the
            // designer's default.
            panelarriba.BackColor = Color.FromName("ControlDarkDark");
            panelabajo.BackColor = Color.FromName("ControlDarkDark");
            lblNombreBanco.Text = "ELIJA LA CUENTA BANCARIA";
            logobanco.Image = imagennada.Image;
            this.txtCuentaNombre.Value = DBNull.Value;
            this.txtCuentaAbiertaEn.Value = DBNull.Value;
            this.cmbMoneda.Value = DBNull.Value;
            this.cmbNivelSeguridad.Value = DBNull.Value;

            // Re-enables the grid that cmbBanco_Leave disables while a new account is being typed.
            this.txtNumeroCuenta.Enabled = true;
            this.cmbBanco.Enabled = true;
            this.grdCuentas.Enabled = true;
            this.cmbTipoCuenta.Enabled = true;
            this.cmdGuardar.Enabled = true;
            this.cmdModificar.Enabled = false;
            this.txtNumeroCuenta.Focus();
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Sends the update function the same seven values, in the same order, as the insert in
            // cmdGuardar_Click; no required-field check runs before the call.
            PgSqlCommand cmdInsert = new PgSqlCommand("select * from public.b_sp_update_cuentasbancarias(:numerocuenta,:codigobanco,:dueniocuenta,:abiertaen,:codigotipocuenta,:codigomoneda,:nivelseguridad)", psConnection);
            cmdInsert.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = this.txtNumeroCuenta.Text.Trim();
            cmdInsert.Parameters.Add("codigobanco", PgSqlType.Int).Value = this.cmbBanco.Value;
            cmdInsert.Parameters.Add("dueniocuenta", PgSqlType.VarChar).Value = this.txtCuentaNombre.Text.Trim();
            cmdInsert.Parameters.Add("abiertaen", PgSqlType.VarChar).Value = this.txtCuentaAbiertaEn.Value;
            cmdInsert.Parameters.Add("codigotipocuenta", PgSqlType.Int).Value = this.cmbTipoCuenta.Value;
            cmdInsert.Parameters.Add("codigomoneda", PgSqlType.Int).Value = this.cmbMoneda.Value;
            cmdInsert.Parameters.Add("nivelseguridad", PgSqlType.Int).Value = this.cmbNivelSeguridad.Value;
            try
            {
                // The function's result is discarded; only an exception counts as failure, and it
                // is shown with its message, source and stack trace.
                cmdInsert.ExecuteScalar();
                MessageBox.Show("Registro Modificado Satisfactoriamente!");
                // On success the form returns to new-account mode.
                cmdNuevo_Click(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }
        }

        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            // Number, bank, type, currency and level are required; a combo never chosen is null and
            // one cleared by Nuevo is DBNull, both empty. Holder may be an empty string and branch
            // may be DBNull.
            if (this.txtNumeroCuenta.Text.Trim() != "" && System.Convert.ToString(this.cmbBanco.Value) != "" && System.Convert.ToString(this.cmbTipoCuenta.Value) != "" && System.Convert.ToString(this.cmbMoneda.Value) != "" && System.Convert.ToString(this.cmbNivelSeguridad.Value) != "")
            {
                // Values go as bound parameters in the function's argument order; ExecuteScalar's
                // result is not used, so success means only that no exception was raised.
                PgSqlCommand cmdInsert = new PgSqlCommand("select * from public.b_sp_insert_cuentasbancarias(:numerocuenta,:codigobanco,:dueniocuenta,:abiertaen,:codigotipocuenta, :codigomoneda,:nivelseguridad)", psConnection);
                cmdInsert.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = this.txtNumeroCuenta.Text.Trim();
                cmdInsert.Parameters.Add("codigobanco", PgSqlType.Int).Value = this.cmbBanco.Value;
                cmdInsert.Parameters.Add("dueniocuenta", PgSqlType.VarChar).Value = this.txtCuentaNombre.Text.Trim();
                cmdInsert.Parameters.Add("abiertaen", PgSqlType.VarChar).Value = this.txtCuentaAbiertaEn.Value;
                cmdInsert.Parameters.Add("codigotipocuenta", PgSqlType.Int).Value = this.cmbTipoCuenta.Value;
                cmdInsert.Parameters.Add("codigomoneda", PgSqlType.Int).Value = this.cmbMoneda.Value;
                cmdInsert.Parameters.Add("nivelseguridad", PgSqlType.Int).Value = this.cmbNivelSeguridad.Value;
                try
                {
                    cmdInsert.ExecuteScalar();
                    MessageBox.Show("Registro Guardado Satisfactoriamente!");
                    cmdNuevo_Click(sender, e);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
                }
            }
            else
            {
                MessageBox.Show("Faltan Datos Todavia!");
            }
        }

        private void cmbBanco_Leave(object sender, EventArgs e)
        {
            // verifica si la cuenta ya existe para cargar los valores que tiene
            if(this.cmbBanco.Value != DBNull.Value)
            {
                // Same filter as CargarCuentaBancaria: an account is identified here by its number
                // together with its bank.
                PgSqlCommand cmdverificacuenta = new PgSqlCommand("select dueniocuenta,abiertaen,codigotipocuenta from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco", psConnection);
                cmdverificacuenta.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = this.txtNumeroCuenta.Text.Trim();
                cmdverificacuenta.Parameters.Add("codigobanco", PgSqlType.Int).Value = this.cmbBanco.Value;

                // ExecuteScalar returns null only when no row matches; a match with a NULL holder
                // gives DBNull, which still counts as existing. The query then runs a second time
                // as a reader to get the holder and branch.
                if(cmdverificacuenta.ExecuteScalar() != null)
                {
                    string sDuenio, sAbiertaEn;
                    using (PgSqlDataReader dr = cmdverificacuenta.ExecuteReader())
                    {
                        dr.Read();
                        sDuenio = Convert.ToString(dr.GetValue(0));
                        sAbiertaEn = Convert.ToString(dr.GetValue(1));
                        dr.Close();
                    }
                    // Yes loads the account; No calls cmdNuevo_Click, which clears every field,
                    // including the number just typed.
                    if (MessageBox.Show("Esta cuenta ya existe?\nEsta a nombre de: "+ sDuenio+"\nCuenta Abierta en la ciudad de: " + sAbiertaEn+"\nDesea cargar los datos de esta cuenta?", "GALNELIN",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.txtNumeroCuenta.Enabled = false;
                        this.cmbBanco.Enabled = false;
                        // Modify mode is switched on only if every field loaded.
                        if (CargarCuentaBancaria(this.txtNumeroCuenta.Text.Trim(), System.Convert.ToInt32(cmbBanco.Value)))
                        {
                            this.cmdGuardar.Enabled = false;
                            this.cmdModificar.Enabled = true;
                        }
                    }
                    else
                        cmdNuevo_Click(sender, e);
                }
                else
                {
                    // No match means a new account. Disabling the grid keeps double-clicks from
                    // loading another account until Nuevo re-enables it.
                    this.grdCuentas.Enabled = false;
                    this.cmdGuardar.Enabled = true;
                    this.cmdModificar.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show("Debe elegir un banco!");
                cmbBanco.Focus();
            }
        }

        private void txtNumeroCuenta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // verifica que cuenta sea de un banco al que se asigno un codigo de cuenta
                int iCodigoBanco;
                // Value is the bank code bound by CargarCuentas. For example, picking account 123
                // from a row with bank code 5 gives Value 5, so CargarCuentaBancaria("123", 5)
                // runs and the bank is then set to 5. A value that doesn't parse as an int, or a
                // failed load, falls to the else branch.
                if(int.TryParse(System.Convert.ToString(txtNumeroCuenta.Value), out iCodigoBanco) && CargarCuentaBancaria(txtNumeroCuenta.Text.Trim(), iCodigoBanco))
                {
                    // Setting the bank fires ValueChanged, which paints that bank's logo.
                    this.cmbBanco.Value = txtNumeroCuenta.Value;
                    this.cmbTipoCuenta.Focus();
                    this.cmbBanco.Enabled = false;
                    this.cmdGuardar.Enabled = false;
                    this.cmdModificar.Enabled = true;
                }
                else
                {
                    // The number is treated as new: the bank is cleared and opened for choosing,
                    // and leaving the bank combo then runs the existence check in cmbBanco_Leave.
                    this.cmbBanco.Value = DBNull.Value;
                    this.cmbBanco.Enabled = true;
                    this.cmbBanco.Focus();
                    this.cmdGuardar.Enabled = true;
                    this.cmdModificar.Enabled = false;
                }
            } 
        }

        /// <summary>
        /// Enter moves along the entry order: number, bank, type, holder, branch; in a second
        /// chain, currency moves to level and level to Guardar.
        /// </summary>
        private void cmbBanco_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbTipoCuenta.Focus();
            } 
        }

        private void cmbTipoCuenta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtCuentaNombre.Focus();
            } 
        }

        private void txtCuentaNombre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtCuentaAbiertaEn.Focus();
            }  
        }

        private void txtCuentaAbiertaEn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Both calls run in turn. Focus does nothing on a disabled button, so in new mode
                // Guardar keeps focus and in modify mode Modificar takes it.
                this.cmdGuardar.Focus();
                cmdModificar.Focus();
            }  
        }

        private void txtNumeroCuenta_Leave(object sender, EventArgs e)
        {
            // An empty number pulls focus back into the box, so the user can't move on without
            // typing one.
            if (txtNumeroCuenta.Text.Trim() == "")
            {
                    this.txtNumeroCuenta.Focus();
            }
        }

        private bool VerificaCuentaExiste(string sNumeroCuenta)
        {
            // Checks the number against every bank; ExecuteScalar gives null when no row matches.
            PgSqlCommand cmdCuenta = new PgSqlCommand("select numerocuenta from public.b_cuentasbancarias where numerocuenta = :numerocuenta", psConnection);
            cmdCuenta.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = sNumeroCuenta;
            if(cmdCuenta.ExecuteScalar()!= null)
            {
                return true; ;
            }
            return false;
        }

        private void cmbTipoCuenta_Leave(object sender, EventArgs e)
        {
            // A type left as DBNull, as after Nuevo, shows a message and sends focus back to the
            // combo.
            if (cmbTipoCuenta.Value == DBNull.Value)
            {
                MessageBox.Show("Debe ingresar un tipo de cuenta!");
                cmbTipoCuenta.Focus();
            } 
        }

        private void txtCuentaNombre_Leave(object sender, EventArgs e)
        {
        }

        private void cmbBanco_ValueChanged(object sender, EventArgs e)
        {
            // A chosen bank repaints header and footer through CargarLogo. DBNull paints both
            // ControlDark, which differs from the ControlDarkDark that Nuevo sets.
            if (this.cmbBanco.Value != DBNull.Value)
            {
                CargarLogo(System.Convert.ToInt32(this.cmbBanco.Value));
            }
            else
            {
                panelarriba.BackColor = Color.FromKnownColor(KnownColor.ControlDark);
                panelabajo.BackColor = Color.FromKnownColor(KnownColor.ControlDark);
            }
        }

        private void CargarLogo(int codigobanco)
        {
         try
         {
              // Reads the name, r, g, b and the logo path built by joining directory and file
              // name, for this branch and bank. Columns are read by position in that order.
              PgSqlCommand cmdBanco = new PgSqlCommand("select bancodescripcion,r,g,b, (directorio|| archivologo) as directorio from public.b_banco bco,public.b_configuracionbancos con where sucursal = :sucursal and codigobanco = :codigobanco", psConnection);
                 cmdBanco.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.sSucursal;
                    cmdBanco.Parameters.Add("codigobanco", PgSqlType.Int).Value = codigobanco;
                    using (PgSqlDataReader drbanco = cmdBanco.ExecuteReader())
                    {
                        // Read's result isn't checked, so when no configuration row exists the
                        // first Get throws and the empty catch leaves the header as it was.
                        drbanco.Read();

                        lblNombreBanco.Text = drbanco.GetString(0);
                        // Example: r 0, g 102, b 204 gives a blue. A component outside 0 to 255
                        // makes FromArgb throw after the name is already shown.
                        Color colorbanco = Color.FromArgb(drbanco.GetInt32(1), drbanco.GetInt32(2), drbanco.GetInt32(3));
                        panelarriba.BackColor = colorbanco;
                        panelabajo.BackColor = colorbanco;

                        // The logo is loaded from that file path. A missing file throws, leaving
                        // the name and colours updated but the previous logo in place.
                        Bitmap imgbanco = new Bitmap(drbanco.GetString(4));
                        logobanco.Image = imgbanco;
                        panelabajo.Refresh();
                        panelarriba.Refresh();
                        drbanco.Close();
                    }
                }
                catch (Exception)
                {
                }
        }

        private void cmbMoneda_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                this.cmbNivelSeguridad.Focus();
            }
        }

        private void cmbNivelSeguridad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cmdGuardar.Focus();
            }
        }
    }
}
