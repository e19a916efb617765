/*
 * Runs a two-tab Windows Forms screen over PostgreSQL. One tab posts new bank deposits and the
 * other edits an existing deposit found by its transaction number. The constructors fill the bank,
 * branch and account combos and then either clear the entry tab or preselect one account. When
 * focus leaves the account combo, the account's bank code goes into the bank combo. The bank
 * combo's ValueChanged handler then paints the header and footer with that bank's name, colour and
 * logo, the holder name is fetched, and Save is enabled. All queries and transactions run on the
 * one connection given to the constructor.
 */
using System;
using System.Data;
using System.Drawing;
using Devart.Data.PostgreSql;


namespace Galnelin.CuentasxCobrar
{
	/// <summary>
	/// Summary description for frmPosteoDepositos.
	/// </summary>
	public class frmPosteoDepositos : System.Windows.Forms.Form
	{
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFecha;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtmonto;
		private Infragistics.Win.Misc.UltraButton cmdGuardar;
		private Infragistics.Win.Misc.UltraButton cmdNuevo;
		private Infragistics.Win.Misc.UltraButton cmdCerrar;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.Misc.UltraButton cmdSalir2;
		public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMonto2;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFecha2;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroCuenta2;
		private System.ComponentModel.Container components;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtaNombreDe;
		public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumeroTransaccion;
		public Infragistics.Win.UltraWinTabControl.UltraTabControl uTab;
		private Infragistics.Win.Misc.UltraLabel ultraLabel17;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAnombreDe2;
		private Infragistics.Win.UltraWinGrid.UltraCombo txtNumeroCuenta;
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox COPIAIMAGEN;
		private System.Windows.Forms.Panel panelabajo;
		private System.Windows.Forms.Panel panelcolorcheque;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox logobanco;
		private Infragistics.Win.Misc.UltraLabel lblNombreBanco;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.Misc.UltraButton cmdModificar;
		/// <summary>
		/// Shared by every query on both tabs; cmdGuardar_Click and cmdModificar_Click also begin
		/// their transactions on it.
		/// </summary>
		private PgSqlConnection psConnection;
		private System.Windows.Forms.Panel panelabajo2;
		private System.Windows.Forms.Panel panelarriba2;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox logobanco2;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox imagenlogo;
		private Infragistics.Win.Misc.UltraLabel lblnombrebanco2;
		private Infragistics.Win.UltraWinGrid.UltraCombo txtLugar;
		private Infragistics.Win.UltraWinGrid.UltraCombo txtLugar2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel18;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEstadodelDeposito;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRepetirOperacion;
		private Infragistics.Win.Misc.UltraLabel ultraLabel19;
		private Infragistics.Win.Misc.UltraLabel ultraLabel20;
		/// <summary>
		/// Branch code; it is used only to filter b_configuracionbancos when CargarLogo and
		/// CargarLogo2 look up a bank's colour and logo.
		/// </summary>
		string sSucursal;
		/// <summary>
		/// Makes frmPosteoDepositos_Activated move focus only on the form's first activation, not
		/// each time it regains focus.
		/// </summary>
		bool PrimeraVez = true; 
		/// <summary>
		/// Loads the banks, branches and active accounts, then runs cmdNuevo_Click so the entry tab
		/// starts cleared, dated today, with Save disabled.
		/// </summary>
		public frmPosteoDepositos(PgSqlConnection pConnection, string pSucursal)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			psConnection = pConnection;
			sSucursal = pSucursal;

			CargarBancos();
			CargarSucursales();
			CargarCuentas();
			cmdNuevo_Click(this, new EventArgs());
			
		}

		/// <summary>
		/// Opens the entry tab on one known account. The account list is narrowed to that single
		/// account and bank, and its Value (the bank code) is selected. The Leave handler is then
		/// called by hand, so the bank, header, holder name and Save button fill in as if the user
		/// had tabbed out. cmdNuevo_Click is not run on this path.
		/// </summary>
		public frmPosteoDepositos(PgSqlConnection pConnection, string pSucursal, string numerocuenta, int codigobanco)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			psConnection = pConnection;
			sSucursal = pSucursal;

			CargarBancos();
			CargarSucursales();
			CargarCuentas(numerocuenta, codigobanco);
			txtNumeroCuenta.Value = codigobanco;
			txtNumeroCuenta_Leave(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// Returns at most the rows matching both the account number and the bank code, and it does
		/// not filter on inactiva. The binding matches the unfiltered overload, so the rest of the
		/// form treats both lists alike.
		/// </summary>
		private void CargarCuentas(string numerocuenta, int codigobanco)
		{
			PgSqlDataAdapter comando = new PgSqlDataAdapter("select trim(numerocuenta) as numerocuenta,cba.codigobanco,bancodescripcion from public.b_cuentasbancarias cba,public.b_banco bco where bco.codigobanco = cba.codigobanco and numerocuenta = :numerocuenta and cba.codigobanco = :codigobanco order by codigobanco,numerocuenta", psConnection);
			comando.SelectCommand.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = numerocuenta;
			comando.SelectCommand.Parameters.Add("codigobanco", PgSqlType.Int).Value= codigobanco; 
			DataTable dt = new DataTable("dt1");
			comando.Fill(dt);
			txtNumeroCuenta.DataSource = dt;
			txtNumeroCuenta.DisplayMember = "numerocuenta";
            // The combo's Value is the bank code, not the account number, so the account number is
            // always read from the combo's Text.
            txtNumeroCuenta.ValueMember = "codigobanco";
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
	

        /// <summary>
        /// Builds both tab pages, the keyboard and Leave handlers, and the Activated handler. Two
        /// settings matter to the logic. The repeat-count editor is limited to 1 through 50 and
        /// starts at 1. The deposit-state list offers the data values 1 and 2, which
        /// cmdModificar_Click passes on as estado.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPosteoDepositos));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 2);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1a = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1b = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2a = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3a = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5a = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6a = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8a = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9a = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11a = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12a = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtLugar = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.COPIAIMAGEN = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFecha = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtmonto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.txtaNombreDe = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbBanco = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.panelabajo = new System.Windows.Forms.Panel();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
            this.panelcolorcheque = new System.Windows.Forms.Panel();
            this.logobanco = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblNombreBanco = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbEstadodelDeposito = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtLugar2 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.imagenlogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.txtMonto2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFecha2 = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBanco2 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroCuenta2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroTransaccion = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtAnombreDe2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panelabajo2 = new System.Windows.Forms.Panel();
            this.cmdModificar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir2 = new Infragistics.Win.Misc.UltraButton();
            this.panelarriba2 = new System.Windows.Forms.Panel();
            this.lblnombrebanco2 = new Infragistics.Win.Misc.UltraLabel();
            this.logobanco2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRepetirOperacion = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLugar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtaNombreDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).BeginInit();
            this.panelabajo.SuspendLayout();
            this.panelcolorcheque.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstadodelDeposito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLugar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroTransaccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnombreDe2)).BeginInit();
            this.panelabajo2.SuspendLayout();
            this.panelarriba2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRepetirOperacion)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel2);
            this.ultraTabPageControl1.Controls.Add(this.panelabajo);
            this.ultraTabPageControl1.Controls.Add(this.panelcolorcheque);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(640, 246);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.txtRepetirOperacion);
            this.panel2.Controls.Add(this.ultraLabel19);
            this.panel2.Controls.Add(this.txtLugar);
            this.panel2.Controls.Add(this.COPIAIMAGEN);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Controls.Add(this.cmbFecha);
            this.panel2.Controls.Add(this.ultraLabel3);
            this.panel2.Controls.Add(this.txtNumeroCuenta);
            this.panel2.Controls.Add(this.ultraLabel4);
            this.panel2.Controls.Add(this.ultraLabel5);
            this.panel2.Controls.Add(this.txtmonto);
            this.panel2.Controls.Add(this.ultraLabel6);
            this.panel2.Controls.Add(this.ultraLabel16);
            this.panel2.Controls.Add(this.txtaNombreDe);
            this.panel2.Controls.Add(this.cmbBanco);
            this.panel2.Controls.Add(this.ultraLabel1);
            this.panel2.Controls.Add(this.ultraLabel15);
            this.panel2.Controls.Add(this.ultraLabel20);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 150);
            this.panel2.TabIndex = 0;
            // 
            // txtLugar
            // 
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtLugar.Appearance = appearance1;
            this.txtLugar.CheckedListSettings.CheckStateMember = "";
            this.txtLugar.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.txtLugar.Location = new System.Drawing.Point(432, 64);
            this.txtLugar.Name = "txtLugar";
            this.txtLugar.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.txtLugar.Size = new System.Drawing.Size(168, 22);
            this.txtLugar.TabIndex = 3;
            this.txtLugar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLugar_KeyDown);
            // 
            // COPIAIMAGEN
            // 
            this.COPIAIMAGEN.BackColor = System.Drawing.Color.White;
            this.COPIAIMAGEN.BorderShadowColor = System.Drawing.Color.Empty;
            this.COPIAIMAGEN.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.COPIAIMAGEN.Image = ((object)(resources.GetObject("COPIAIMAGEN.Image")));
            this.COPIAIMAGEN.Location = new System.Drawing.Point(600, 8);
            this.COPIAIMAGEN.Name = "COPIAIMAGEN";
            this.COPIAIMAGEN.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.COPIAIMAGEN.Size = new System.Drawing.Size(14, 16);
            this.COPIAIMAGEN.TabIndex = 36;
            this.COPIAIMAGEN.Visible = false;
            // 
            // ultraLabel2
            // 
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel2.Location = new System.Drawing.Point(24, 44);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Banco:";
            // 
            // cmbFecha
            // 
            this.cmbFecha.DateButtons.Add(dateButton1);
            this.cmbFecha.Format = "d/M/yyyy";
            this.cmbFecha.Location = new System.Drawing.Point(128, 64);
            this.cmbFecha.Name = "cmbFecha";
            this.cmbFecha.NonAutoSizeHeight = 23;
            this.cmbFecha.Size = new System.Drawing.Size(168, 21);
            this.cmbFecha.TabIndex = 2;
            this.cmbFecha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFecha_KeyDown);
            // 
            // ultraLabel3
            // 
            appearance5.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel3.Location = new System.Drawing.Point(24, 68);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Fecha:";
            // 
            // txtNumeroCuenta
            // 
            this.txtNumeroCuenta.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 250;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.txtNumeroCuenta.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.txtNumeroCuenta.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.txtNumeroCuenta.Location = new System.Drawing.Point(128, 16);
            this.txtNumeroCuenta.Name = "txtNumeroCuenta";
            this.txtNumeroCuenta.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.txtNumeroCuenta.Size = new System.Drawing.Size(168, 22);
            this.txtNumeroCuenta.TabIndex = 0;
            this.txtNumeroCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroCuenta_KeyDown);
            this.txtNumeroCuenta.Leave += new System.EventHandler(this.txtNumeroCuenta_Leave);
            // 
            // ultraLabel4
            // 
            appearance8.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance8;
            this.ultraLabel4.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel4.Location = new System.Drawing.Point(328, 69);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "Lugar:";
            // 
            // ultraLabel5
            // 
            appearance9.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance9;
            this.ultraLabel5.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel5.Location = new System.Drawing.Point(24, 92);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel5.TabIndex = 7;
            this.ultraLabel5.Text = "Monto:";
            // 
            // txtmonto
            // 
            this.txtmonto.Location = new System.Drawing.Point(128, 88);
            this.txtmonto.Name = "txtmonto";
            this.txtmonto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtmonto.PromptChar = ' ';
            this.txtmonto.Size = new System.Drawing.Size(168, 21);
            this.txtmonto.TabIndex = 3;
            this.txtmonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtmonto_KeyDown);
            // 
            // ultraLabel6
            // 
            appearance11.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance11;
            this.ultraLabel6.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel6.Location = new System.Drawing.Point(456, 8);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(144, 16);
            this.ultraLabel6.TabIndex = 13;
            this.ultraLabel6.Text = "Tipo de Documento es 2";
            this.ultraLabel6.Visible = false;
            // 
            // ultraLabel16
            // 
            appearance12.TextHAlignAsString = "Right";
            this.ultraLabel16.Appearance = appearance12;
            this.ultraLabel16.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel16.Location = new System.Drawing.Point(296, 43);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(128, 16);
            this.ultraLabel16.TabIndex = 32;
            this.ultraLabel16.Text = "Cuenta a Nombre de:";
            // 
            // txtaNombreDe
            // 
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtaNombreDe.Appearance = appearance2;
            this.txtaNombreDe.Enabled = false;
            this.txtaNombreDe.Location = new System.Drawing.Point(432, 40);
            this.txtaNombreDe.Name = "txtaNombreDe";
            this.txtaNombreDe.Size = new System.Drawing.Size(168, 21);
            this.txtaNombreDe.TabIndex = 2;
            // 
            // cmbBanco
            // 
            appearance15.BackColorDisabled = System.Drawing.Color.White;
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbBanco.Appearance = appearance15;
            this.cmbBanco.CheckedListSettings.CheckStateMember = "";
            this.cmbBanco.Enabled = false;
            this.cmbBanco.Location = new System.Drawing.Point(128, 40);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbBanco.Size = new System.Drawing.Size(168, 22);
            this.cmbBanco.TabIndex = 1;
            this.cmbBanco.ValueChanged += new System.EventHandler(this.cmbBanco_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance22.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance22;
            this.ultraLabel1.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(8, 16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(116, 16);
            this.ultraLabel1.TabIndex = 36;
            this.ultraLabel1.Text = "Numero de Cuenta:";
            // 
            // ultraLabel15
            // 
            appearance24.ForeColor = System.Drawing.Color.Blue;
            appearance24.TextHAlignAsString = "Left";
            this.ultraLabel15.Appearance = appearance24;
            this.ultraLabel15.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel15.Location = new System.Drawing.Point(296, 16);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(118, 16);
            this.ultraLabel15.TabIndex = 37;
            this.ultraLabel15.Text = "F2 para Buscar";
            // 
            // panelabajo
            // 
            this.panelabajo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelabajo.Controls.Add(this.cmdGuardar);
            this.panelabajo.Controls.Add(this.cmdNuevo);
            this.panelabajo.Controls.Add(this.cmdCerrar);
            this.panelabajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelabajo.Location = new System.Drawing.Point(0, 206);
            this.panelabajo.Name = "panelabajo";
            this.panelabajo.Size = new System.Drawing.Size(640, 40);
            this.panelabajo.TabIndex = 2;
            // 
            // cmdGuardar
            // 
            appearance17.Image = ((object)(resources.GetObject("appearance12.Image")));
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance17.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdGuardar.Appearance = appearance17;
            this.cmdGuardar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdGuardar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdGuardar.Enabled = false;
            this.cmdGuardar.Location = new System.Drawing.Point(400, 0);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(80, 40);
            this.cmdGuardar.TabIndex = 0;
            this.cmdGuardar.Text = "Guardar";
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // cmdNuevo
            // 
            appearance18.Image = ((object)(resources.GetObject("appearance13.Image")));
            appearance18.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance18.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdNuevo.Appearance = appearance18;
            this.cmdNuevo.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdNuevo.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdNuevo.Location = new System.Drawing.Point(480, 0);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(80, 40);
            this.cmdNuevo.TabIndex = 1;
            this.cmdNuevo.Text = "Nuevo";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            // 
            // cmdCerrar
            // 
            appearance19.Image = ((object)(resources.GetObject("appearance14.Image")));
            appearance19.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance19.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCerrar.Appearance = appearance19;
            this.cmdCerrar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdCerrar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCerrar.Location = new System.Drawing.Point(560, 0);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(80, 40);
            this.cmdCerrar.TabIndex = 1;
            this.cmdCerrar.Text = "Salir";
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // panelcolorcheque
            // 
            this.panelcolorcheque.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelcolorcheque.Controls.Add(this.logobanco);
            this.panelcolorcheque.Controls.Add(this.lblNombreBanco);
            this.panelcolorcheque.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelcolorcheque.Location = new System.Drawing.Point(0, 0);
            this.panelcolorcheque.Name = "panelcolorcheque";
            this.panelcolorcheque.Size = new System.Drawing.Size(640, 56);
            this.panelcolorcheque.TabIndex = 1;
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
            this.logobanco.Size = new System.Drawing.Size(152, 56);
            this.logobanco.TabIndex = 27;
            // 
            // lblNombreBanco
            // 
            this.lblNombreBanco.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance1a.ForeColor = System.Drawing.Color.White;
            this.lblNombreBanco.Appearance = appearance1a;
            this.lblNombreBanco.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblNombreBanco.Location = new System.Drawing.Point(152, 16);
            this.lblNombreBanco.Name = "lblNombreBanco";
            this.lblNombreBanco.Size = new System.Drawing.Size(376, 24);
            this.lblNombreBanco.TabIndex = 0;
            this.lblNombreBanco.Text = "ELIJA LA CUENTA BANCARIA";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.panel1);
            this.ultraTabPageControl2.Controls.Add(this.panelabajo2);
            this.ultraTabPageControl2.Controls.Add(this.panelarriba2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(640, 246);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraLabel18);
            this.panel1.Controls.Add(this.cmbEstadodelDeposito);
            this.panel1.Controls.Add(this.txtLugar2);
            this.panel1.Controls.Add(this.imagenlogo);
            this.panel1.Controls.Add(this.txtMonto2);
            this.panel1.Controls.Add(this.ultraLabel8);
            this.panel1.Controls.Add(this.ultraLabel9);
            this.panel1.Controls.Add(this.cmbFecha2);
            this.panel1.Controls.Add(this.ultraLabel10);
            this.panel1.Controls.Add(this.cmbBanco2);
            this.panel1.Controls.Add(this.ultraLabel11);
            this.panel1.Controls.Add(this.ultraLabel12);
            this.panel1.Controls.Add(this.ultraLabel7);
            this.panel1.Controls.Add(this.ultraLabel13);
            this.panel1.Controls.Add(this.txtNumeroCuenta2);
            this.panel1.Controls.Add(this.ultraLabel14);
            this.panel1.Controls.Add(this.txtNumeroTransaccion);
            this.panel1.Controls.Add(this.ultraLabel17);
            this.panel1.Controls.Add(this.txtAnombreDe2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 150);
            this.panel1.TabIndex = 38;
            // 
            // ultraLabel18
            // 
            appearance1b.TextHAlignAsString = "Right";
            this.ultraLabel18.Appearance = appearance1b;
            this.ultraLabel18.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel18.Location = new System.Drawing.Point(8, 115);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(120, 16);
            this.ultraLabel18.TabIndex = 46;
            this.ultraLabel18.Text = "Estado del Deposito";
            // 
            // cmbEstadodelDeposito
            // 
            this.cmbEstadodelDeposito.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "DEPOSITO PROFORMA";
            valueListItem2.DataValue = 2;
            valueListItem2.DisplayText = "DEPOSITO REAL ";
            this.cmbEstadodelDeposito.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cmbEstadodelDeposito.Location = new System.Drawing.Point(144, 112);
            this.cmbEstadodelDeposito.Name = "cmbEstadodelDeposito";
            this.cmbEstadodelDeposito.Size = new System.Drawing.Size(168, 21);
            this.cmbEstadodelDeposito.TabIndex = 7;
            // 
            // txtLugar2
            // 
            appearance2a.BackColorDisabled = System.Drawing.Color.White;
            appearance2a.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtLugar2.Appearance = appearance2a;
            this.txtLugar2.CheckedListSettings.CheckStateMember = "";
            this.txtLugar2.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.txtLugar2.Location = new System.Drawing.Point(144, 88);
            this.txtLugar2.Name = "txtLugar2";
            this.txtLugar2.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.txtLugar2.Size = new System.Drawing.Size(168, 22);
            this.txtLugar2.TabIndex = 5;
            this.txtLugar2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLugar2_KeyDown);
            // 
            // imagenlogo
            // 
            this.imagenlogo.BackColor = System.Drawing.Color.White;
            this.imagenlogo.BorderShadowColor = System.Drawing.Color.Empty;
            this.imagenlogo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.imagenlogo.Image = ((object)(resources.GetObject("imagenlogo.Image")));
            this.imagenlogo.Location = new System.Drawing.Point(608, 8);
            this.imagenlogo.Name = "imagenlogo";
            this.imagenlogo.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.imagenlogo.Size = new System.Drawing.Size(14, 16);
            this.imagenlogo.TabIndex = 37;
            this.imagenlogo.Visible = false;
            // 
            // txtMonto2
            // 
            appearance3a.BackColorDisabled = System.Drawing.Color.White;
            appearance3a.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtMonto2.Appearance = appearance3a;
            this.txtMonto2.Location = new System.Drawing.Point(432, 88);
            this.txtMonto2.Name = "txtMonto2";
            this.txtMonto2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMonto2.PromptChar = ' ';
            this.txtMonto2.Size = new System.Drawing.Size(168, 21);
            this.txtMonto2.TabIndex = 6;
            this.txtMonto2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMonto2_KeyDown);
            // 
            // ultraLabel8
            // 
            appearance5a.TextHAlignAsString = "Right";
            this.ultraLabel8.Appearance = appearance5a;
            this.ultraLabel8.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(328, 91);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel8.TabIndex = 21;
            this.ultraLabel8.Text = "Monto:";
            // 
            // ultraLabel9
            // 
            appearance6a.TextHAlignAsString = "Right";
            this.ultraLabel9.Appearance = appearance6a;
            this.ultraLabel9.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel9.Location = new System.Drawing.Point(40, 92);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel9.TabIndex = 20;
            this.ultraLabel9.Text = "Lugar:";
            // 
            // cmbFecha2
            // 
            this.cmbFecha2.DateButtons.Add(dateButton3);
            this.cmbFecha2.Location = new System.Drawing.Point(432, 64);
            this.cmbFecha2.Name = "cmbFecha2";
            this.cmbFecha2.NonAutoSizeHeight = 23;
            this.cmbFecha2.Size = new System.Drawing.Size(168, 21);
            this.cmbFecha2.TabIndex = 4;
            this.cmbFecha2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFecha2_KeyDown);
            // 
            // ultraLabel10
            // 
            appearance7.TextHAlignAsString = "Right";
            this.ultraLabel10.Appearance = appearance7;
            this.ultraLabel10.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel10.Location = new System.Drawing.Point(328, 67);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel10.TabIndex = 18;
            this.ultraLabel10.Text = "Fecha:";
            // 
            // cmbBanco2
            // 
            this.cmbBanco2.CheckedListSettings.CheckStateMember = "";
            this.cmbBanco2.Enabled = false;
            this.cmbBanco2.Location = new System.Drawing.Point(432, 40);
            this.cmbBanco2.Name = "cmbBanco2";
            this.cmbBanco2.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbBanco2.Size = new System.Drawing.Size(168, 22);
            this.cmbBanco2.TabIndex = 2;
            this.cmbBanco2.ValueChanged += new System.EventHandler(this.cmbBanco2_ValueChanged);
            // 
            // ultraLabel11
            // 
            appearance8a.TextHAlignAsString = "Right";
            this.ultraLabel11.Appearance = appearance8a;
            this.ultraLabel11.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel11.Location = new System.Drawing.Point(328, 43);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel11.TabIndex = 16;
            this.ultraLabel11.Text = "Banco:";
            // 
            // ultraLabel12
            // 
            appearance9a.TextHAlignAsString = "Right";
            this.ultraLabel12.Appearance = appearance9a;
            this.ultraLabel12.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel12.Location = new System.Drawing.Point(8, 21);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(128, 16);
            this.ultraLabel12.TabIndex = 14;
            this.ultraLabel12.Text = "Numero de Transaccion:";
            // 
            // ultraLabel7
            // 
            appearance10.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance10;
            this.ultraLabel7.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel7.Location = new System.Drawing.Point(440, 8);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(144, 16);
            this.ultraLabel7.TabIndex = 27;
            this.ultraLabel7.Text = "Tipo de Documento es 2";
            this.ultraLabel7.Visible = false;
            // 
            // ultraLabel13
            // 
            appearance11a.TextHAlignAsString = "Right";
            this.ultraLabel13.Appearance = appearance11a;
            this.ultraLabel13.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel13.Location = new System.Drawing.Point(32, 45);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel13.TabIndex = 28;
            this.ultraLabel13.Text = "Numero de Cuenta";
            // 
            // txtNumeroCuenta2
            // 
            this.txtNumeroCuenta2.Enabled = false;
            this.txtNumeroCuenta2.Location = new System.Drawing.Point(144, 40);
            this.txtNumeroCuenta2.Name = "txtNumeroCuenta2";
            this.txtNumeroCuenta2.Size = new System.Drawing.Size(168, 21);
            this.txtNumeroCuenta2.TabIndex = 1;
            // 
            // ultraLabel14
            // 
            appearance12a.FontData.BoldAsString = "True";
            appearance12a.ForeColor = System.Drawing.Color.Blue;
            appearance12a.TextHAlignAsString = "Left";
            this.ultraLabel14.Appearance = appearance12a;
            this.ultraLabel14.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel14.Location = new System.Drawing.Point(312, 16);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel14.TabIndex = 30;
            this.ultraLabel14.Text = "F2 para Buscar";
            // 
            // txtNumeroTransaccion
            // 
            this.txtNumeroTransaccion.Location = new System.Drawing.Point(144, 16);
            this.txtNumeroTransaccion.Name = "txtNumeroTransaccion";
            this.txtNumeroTransaccion.PromptChar = ' ';
            this.txtNumeroTransaccion.Size = new System.Drawing.Size(168, 21);
            this.txtNumeroTransaccion.TabIndex = 0;
            this.txtNumeroTransaccion.Leave += new System.EventHandler(this.txtNumeroTransaccion_Leave);
            this.txtNumeroTransaccion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroTransaccion_KeyDown);
            // 
            // ultraLabel17
            // 
            appearance13.TextHAlignAsString = "Right";
            this.ultraLabel17.Appearance = appearance13;
            this.ultraLabel17.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel17.Location = new System.Drawing.Point(8, 69);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(128, 16);
            this.ultraLabel17.TabIndex = 34;
            this.ultraLabel17.Text = "Cuenta a Nombre de:";
            // 
            // txtAnombreDe2
            // 
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtAnombreDe2.Appearance = appearance14;
            this.txtAnombreDe2.Enabled = false;
            this.txtAnombreDe2.Location = new System.Drawing.Point(144, 64);
            this.txtAnombreDe2.Name = "txtAnombreDe2";
            this.txtAnombreDe2.Size = new System.Drawing.Size(168, 21);
            this.txtAnombreDe2.TabIndex = 3;
            // 
            // panelabajo2
            // 
            this.panelabajo2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelabajo2.Controls.Add(this.cmdModificar);
            this.panelabajo2.Controls.Add(this.cmdSalir2);
            this.panelabajo2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelabajo2.Location = new System.Drawing.Point(0, 206);
            this.panelabajo2.Name = "panelabajo2";
            this.panelabajo2.Size = new System.Drawing.Size(640, 40);
            this.panelabajo2.TabIndex = 37;
            // 
            // cmdModificar
            // 
            appearance29.Image = ((object)(resources.GetObject("appearance29.Image")));
            appearance29.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance29.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdModificar.Appearance = appearance29;
            this.cmdModificar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdModificar.Enabled = false;
            this.cmdModificar.Location = new System.Drawing.Point(480, 0);
            this.cmdModificar.Name = "cmdModificar";
            this.cmdModificar.Size = new System.Drawing.Size(80, 40);
            this.cmdModificar.TabIndex = 8;
            this.cmdModificar.Text = "Modificar";
            this.cmdModificar.Click += new System.EventHandler(this.cmdModificar_Click);
            // 
            // cmdSalir2
            // 
            appearance30.Image = ((object)(resources.GetObject("appearance30.Image")));
            appearance30.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance30.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdSalir2.Appearance = appearance30;
            this.cmdSalir2.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSalir2.Location = new System.Drawing.Point(560, 0);
            this.cmdSalir2.Name = "cmdSalir2";
            this.cmdSalir2.Size = new System.Drawing.Size(80, 40);
            this.cmdSalir2.TabIndex = 9;
            this.cmdSalir2.Text = "Salir";
            this.cmdSalir2.Click += new System.EventHandler(this.cmdSalir2_Click);
            // 
            // panelarriba2
            // 
            this.panelarriba2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelarriba2.Controls.Add(this.lblnombrebanco2);
            this.panelarriba2.Controls.Add(this.logobanco2);
            this.panelarriba2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelarriba2.Location = new System.Drawing.Point(0, 0);
            this.panelarriba2.Name = "panelarriba2";
            this.panelarriba2.Size = new System.Drawing.Size(640, 56);
            this.panelarriba2.TabIndex = 36;
            // 
            // lblnombrebanco2
            // 
            this.lblnombrebanco2.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance4.ForeColor = System.Drawing.Color.White;
            this.lblnombrebanco2.Appearance = appearance4;
            this.lblnombrebanco2.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblnombrebanco2.Location = new System.Drawing.Point(152, 16);
            this.lblnombrebanco2.Name = "lblnombrebanco2";
            this.lblnombrebanco2.Size = new System.Drawing.Size(376, 24);
            this.lblnombrebanco2.TabIndex = 29;
            this.lblnombrebanco2.Text = "ELIJA LA CUENTA BANCARIA";
            // 
            // logobanco2
            // 
            this.logobanco2.BackColor = System.Drawing.Color.White;
            this.logobanco2.BorderShadowColor = System.Drawing.Color.Empty;
            this.logobanco2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.logobanco2.Dock = System.Windows.Forms.DockStyle.Left;
            this.logobanco2.Image = ((object)(resources.GetObject("logobanco2.Image")));
            this.logobanco2.Location = new System.Drawing.Point(0, 0);
            this.logobanco2.Name = "logobanco2";
            this.logobanco2.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.logobanco2.Size = new System.Drawing.Size(152, 56);
            this.logobanco2.TabIndex = 27;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPageControl1);
            this.uTab.Controls.Add(this.ultraTabPageControl2);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(0, 0);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(640, 246);
            this.uTab.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007;
            this.uTab.TabIndex = 0;
            ultraTab1.Key = "ingreso";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Ingreso de Deposito";
            ultraTab2.Key = "modificacion";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Modificacion de Deposito";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(640, 246);
            // 
            // ultraLabel19
            // 
            appearance20.TextHAlignAsString = "Right";
            this.ultraLabel19.Appearance = appearance20;
            this.ultraLabel19.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel19.Location = new System.Drawing.Point(152, 123);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(272, 21);
            this.ultraLabel19.TabIndex = 38;
            this.ultraLabel19.Text = "Repetir operación posteo de deposito:";
            // 
            // txtRepetirOperacion
            // 
            this.txtRepetirOperacion.Location = new System.Drawing.Point(432, 119);
            this.txtRepetirOperacion.MaxValue = 50;
            this.txtRepetirOperacion.MinValue = 1;
            this.txtRepetirOperacion.Name = "txtRepetirOperacion";
            this.txtRepetirOperacion.Size = new System.Drawing.Size(157, 21);
            this.txtRepetirOperacion.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.txtRepetirOperacion.TabIndex = 5;
            this.txtRepetirOperacion.Value = 1;
            this.txtRepetirOperacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRepetirOperacion_KeyDown);
            // 
            // ultraLabel20
            // 
            appearance16.TextHAlignAsString = "Right";
            this.ultraLabel20.Appearance = appearance16;
            this.ultraLabel20.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel20.Location = new System.Drawing.Point(356, 123);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(272, 21);
            this.ultraLabel20.TabIndex = 40;
            this.ultraLabel20.Text = "veces";
            // 
            // frmPosteoDepositos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 246);
            this.Controls.Add(this.uTab);
            this.Name = "frmPosteoDepositos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formulario de Posteo de Depositos";
            this.Activated += new System.EventHandler(this.frmPosteoDepositos_Activated);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLugar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtaNombreDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
            this.panelabajo.ResumeLayout(false);
            this.panelcolorcheque.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstadodelDeposito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLugar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroTransaccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnombreDe2)).EndInit();
            this.panelabajo2.ResumeLayout(false);
            this.panelarriba2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRepetirOperacion)).EndInit();
            this.ResumeLayout(false);

        }
		/// <summary>
		/// Only active branches are listed. One DataTable feeds both place combos, and its sucursal
		/// code is the value later sent as the lugar parameter.
		/// </summary>
		private void CargarSucursales()
		{
			PgSqlDataAdapter comandosucursal = new PgSqlDataAdapter(new PgSqlCommand("select sucursal,descripcion from public.localidades where activa = true order by sucursal ;",psConnection));
			DataTable dt = new DataTable("dt1");
			comandosucursal.Fill(dt);
			txtLugar.DataSource = dt;
			txtLugar.DisplayMember = "descripcion";
			txtLugar.ValueMember = "sucursal";

			txtLugar2.DataSource = dt;
			txtLugar2.DisplayMember = "descripcion";
			txtLugar2.ValueMember = "sucursal";
		}

		/// <summary>
		/// Lists active accounts ordered by bank and then number. Two accounts at the same bank
		/// share the same Value, which is why the account number comes from Text.
		/// </summary>
		private void CargarCuentas()
		{
			PgSqlDataAdapter comando = new PgSqlDataAdapter(@"select trim(numerocuenta) as numerocuenta,cba.codigobanco,bancodescripcion 
                          from public.b_cuentasbancarias cba,public.b_banco bco 
                          where bco.codigobanco = cba.codigobanco and not cba.inactiva
                          order by codigobanco,numerocuenta",psConnection);
			DataTable dt = new DataTable("dt1");
			comando.Fill(dt);
			txtNumeroCuenta.DataSource = dt;
			txtNumeroCuenta.DisplayMember = "numerocuenta";
            txtNumeroCuenta.ValueMember = "codigobanco";
		}
		
		/// <summary>
		/// One DataTable of banks feeds both bank combos. The combos are disabled in the designer,
		/// so they are set only from code, by account selection or by a loaded deposit.
		/// </summary>
		private void CargarBancos()
		{
			PgSqlDataAdapter comandobancos = new PgSqlDataAdapter("select codigobanco,bancodescripcion from public.b_banco order by codigobanco, bancodescripcion",psConnection);
			DataTable dtbancos = new DataTable("dt1");
			comandobancos.Fill(dtbancos);

			this.cmbBanco.DataSource  = dtbancos;
			cmbBanco.DisplayMember = "bancodescripcion";
			cmbBanco.ValueMember = "codigobanco";

			this.cmbBanco2.DataSource  = dtbancos;
			cmbBanco2.DisplayMember = "bancodescripcion";
			cmbBanco2.ValueMember = "codigobanco";
		}

		/// <summary>
		/// Enter moves on to the date. F2 opens the account search, and on OK the chosen number and
		/// bank are written straight in. Setting cmbBanco.Value fires cmbBanco_ValueChanged, which
		/// repaints the header. Save is enabled only once the Leave handler runs.
		/// </summary>
		private void txtNumeroCuenta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.cmbFecha.Focus();
			}
			if (e.KeyCode == System.Windows.Forms.Keys.F2)
			{
				frmBusquedaCuentaBancarias LaBusqueda = new frmBusquedaCuentaBancarias(psConnection);
				if (LaBusqueda.ShowDialog()==System.Windows.Forms.DialogResult.OK)
				{
					txtNumeroCuenta.Text	=  LaBusqueda.Snumerocuenta;
					cmbBanco.Value = LaBusqueda.Icodigobanco;
				}
			}
		}

		/// <summary>
		/// Enter-key chain on the entry tab: account, then date, then place, then amount, then
		/// repeat count, then Save.
		/// </summary>
		private void cmbFecha_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				txtLugar.Focus();
			}
		}

		private void txtLugar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				txtmonto.SelectAll();
				txtmonto.Focus();
			}
		}

		/// <summary>
		/// SelectAll before Focus lets a typed repeat count replace the current value rather than
		/// append to it.
		/// </summary>
		private void txtmonto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				txtRepetirOperacion.SelectAll(); 
				txtRepetirOperacion.Focus();
			}
		}

		/// <summary>
		/// Posts the deposit after two checks. The amount must be greater than zero, so 0 is
		/// refused here although cmdModificar_Click accepts it. The user must also confirm, and the
		/// dialog defaults to No. One command is built and executed repeat-count times inside a
		/// single transaction, so either every insert commits or none does.
		/// </summary>
		private void cmdGuardar_Click(object sender, System.EventArgs e)
		{  
			if (Convert.ToDecimal(txtmonto.Value)<= 0) 
			{
				System.Windows.Forms.MessageBox.Show("Monto no puede ser menor o igual a cero!");
				txtmonto.SelectAll();
				txtmonto.Focus();
				return;
			}

            // The spin editor keeps this between 1 and 50. The value only chooses the confirmation
            // wording; the loop below reads the editor again.
            int repetir = Convert.ToInt32(txtRepetirOperacion.Value);

            System.Windows.Forms.DialogResult res;
            if (repetir <= 1)
            {
                res = System.Windows.Forms.MessageBox.Show("¿Desea guardar el deposito?", "GALNELIN", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
            }
            else
            {
                res = System.Windows.Forms.MessageBox.Show("¿Desea guardar los depositos? Nota: Se postearán " + repetir + " depositos.", "GALNELIN", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
            }

            if (res != System.Windows.Forms.DialogResult.Yes)
				return;

			//autonumerico
			
			PgSqlCommand comando = new PgSqlCommand("select * from public.b_sp_insert_depositos(:numerodocumento,:numerocuenta,:codigobanco, :fecha, :lugar ,:monto, :codigotipodocumento)", psConnection);
			// A null document number is passed for every insert, including each repeat.
			comando.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = DBNull.Value;

			// Parameters are bound by name, so the order of these Add calls need not follow the
			// order of the placeholders in the SQL text.
			comando.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value= txtNumeroCuenta.Text.Trim();
			comando.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbBanco.Value;
			comando.Parameters.Add("lugar", PgSqlType.VarChar).Value  = txtLugar.Value;
			comando.Parameters.Add("fecha", PgSqlType.TimeStamp).Value = cmbFecha.Value;
			comando.Parameters.Add("monto", PgSqlType.Numeric).Value = txtmonto.Value;
			// Document type is fixed at 2, the same value the hidden label on this tab states.
			comando.Parameters.Add("codigotipodocumento", PgSqlType.Int).Value = 2;

			PgSqlTransaction Transaccion;
			Transaccion = psConnection.BeginTransaction();
			try
			{
                // For example, a repeat count of 3 runs the stored function three times with
                // identical parameters before the single commit.
                for (int i = 1; i <= Convert.ToInt32(txtRepetirOperacion.Value); i++)
                {
                    comando.ExecuteNonQuery();
                }

                Transaccion.Commit();
                System.Windows.Forms.MessageBox.Show(txtRepetirOperacion.Value + " Deposito(s) posteado(s) satisfactoriamente!", "GALNELIN", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                // Resetting after a commit keeps a second click on Save from posting the same
                // deposit again, because Save is disabled until another account is chosen.
                cmdNuevo_Click(sender, e);
			}
			catch (Exception exc)
			{
				// Rolling back here undoes every insert already run by the loop, which is why the
				// message says no deposit was posted.
				Transaccion.Rollback();
				System.Windows.Forms.MessageBox.Show("No se posteo ningun deposito. " + exc.Message);
			}
		}

		/// <summary>
		/// With an account chosen, this copies its bank code into cmbBanco, which triggers the
		/// header repaint. It then reads the holder name for that account and bank, where
		/// ExecuteScalar yields null if no row matches, and enables Save. With no account, focus
		/// goes to the tab control and the Save state is left unchanged.
		/// </summary>
		private void txtNumeroCuenta_Leave(object sender, System.EventArgs e)
		{
			if (txtNumeroCuenta.Text!= "")
			{
				cmbBanco.Value = txtNumeroCuenta.Value;
				PgSqlCommand comandocuentanombre = new PgSqlCommand("select dueniocuenta from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco",psConnection);
				comandocuentanombre.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value= txtNumeroCuenta.Text.Trim();
				comandocuentanombre.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbBanco.Value;
				txtaNombreDe.Value = comandocuentanombre.ExecuteScalar();
				cmdGuardar.Enabled =true;
			}
			else
			{
				uTab.Focus();
			}
		}

		private void cmdCerrar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Updates the loaded deposit after two checks. Only negative amounts are refused, so zero
		/// is allowed here. The user must also confirm, and the dialog defaults to No. The estado
		/// value comes from the deposit-state combo. On success the form closes; on failure the
		/// transaction is rolled back and the message, source and stack trace are shown.
		/// </summary>
		private void cmdModificar_Click(object sender, System.EventArgs e)
		{
			if (Convert.ToDecimal(txtMonto2.Value)<0) 
			{
				System.Windows.Forms.MessageBox.Show("Monto no puede ser negativo!");
				txtMonto2.SelectAll();
				txtMonto2.Focus();
				return;
			}

            if (System.Windows.Forms.MessageBox.Show("Esta seguro de que los datos del deposito estan correctos?", "GALNELIN", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
				return;
				
			PgSqlCommand comando = new PgSqlCommand("select * from public.b_sp_update_depositos(:numerodocumento, :numerocuenta, :codigobanco, :fecha, :lugar, :monto, :numerotransaccion, :estado)", psConnection);
			comando.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = DBNull.Value;
			comando.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = txtNumeroCuenta2.Text.Trim();
			comando.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbBanco2.Value;
			comando.Parameters.Add("lugar", PgSqlType.VarChar).Value = txtLugar2.Value;
			comando.Parameters.Add("fecha", PgSqlType.TimeStamp).Value = cmbFecha2.Value;
			comando.Parameters.Add("monto", PgSqlType.Numeric).Value = txtMonto2.Value;
			comando.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = txtNumeroTransaccion.Value;
			comando.Parameters.Add("estado", PgSqlType.Int).Value = cmbEstadodelDeposito.Value;
			
			PgSqlTransaction Transaccion;
			Transaccion = psConnection.BeginTransaction();
			try
			{			
				comando.ExecuteNonQuery();
				Transaccion.Commit();
				System.Windows.Forms.MessageBox.Show("Deposito Modificado Satisfactoriamente!");
				this.Close();
			}
			catch(Exception exc)
			{
				Transaccion.Rollback();
				System.Windows.Forms.MessageBox.Show(exc.Message + exc.Source + exc.StackTrace);
			}
		}

		/// <summary>
		/// Clears the entry tab. Setting cmbBanco to null fires cmbBanco_ValueChanged, which sets
		/// the panels to ControlDark. The two lines after it then override those colours with
		/// ControlDarkDark. The hidden COPIAIMAGEN image stands in as the default logo.
		/// </summary>
		private void cmdNuevo_Click(object sender, System.EventArgs e)
		{
			txtmonto.Value = 0;
            txtRepetirOperacion.Value = 1;
            txtLugar.Value = DBNull.Value;
            cmbFecha.Value = DateTime.Now;
			cmbBanco.Value = DBNull.Value;
			panelcolorcheque.BackColor = Color.FromName("ControlDarkDark");
			panelabajo.BackColor = Color.FromName("ControlDarkDark");
			lblNombreBanco.Text = "ELIJA LA CUENTA BANCARIA";
			logobanco.Image = COPIAIMAGEN.Image;
			txtNumeroCuenta.Value = System.DBNull.Value;
			txtaNombreDe.Value = DBNull.Value;
			cmdGuardar.Enabled = false;
			txtNumeroCuenta.Focus();
		}

		/// <summary>
		/// Enter moves on to the date. F2 opens the transaction search and writes the chosen number
		/// into the field. The deposit itself is loaded only when focus leaves the field, in
		/// txtNumeroTransaccion_Leave.
		/// </summary>
		private void txtNumeroTransaccion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				cmbFecha2.Focus();
			}
			
			if (e.KeyCode == System.Windows.Forms.Keys.F2)
			{
				frmBuscarTransacciones LaBusqueda = new frmBuscarTransacciones(psConnection);
				if (LaBusqueda.ShowDialog()==System.Windows.Forms.DialogResult.OK)
				{
					txtNumeroTransaccion.Value = LaBusqueda.iNumeroTransaccion;
					cmbFecha.Focus();
				}
				else
					txtNumeroTransaccion.Focus();
			}
		}

		/// <summary>
		/// Enter-key chain on the modification tab: date, then place, then amount, then deposit
		/// state.
		/// </summary>
		private void cmbFecha2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				txtLugar2.Focus();
			}
		}

		private void txtLugar2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				txtMonto2.SelectAll();
				txtMonto2.Focus();
			}
		}

		private void txtMonto2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				cmbEstadodelDeposito.Focus();
			}
		}

		/// <summary>
		/// A zero number sends focus to the tab control. Otherwise the query runs once through
		/// ExecuteScalar, which gives null when no deposit matches, and in that case the tab is
		/// reset. A deposit already marked as processed throws before any field is filled.
		/// Otherwise the same command is read again through a reader and the fields are filled from
		/// columns 1 to 6. The key fields are then locked and Modify is enabled. Only
		/// cmdNuevo2_Click unlocks them again.
		/// </summary>
		public void txtNumeroTransaccion_Leave(object sender, System.EventArgs e)
		{
			if ((int)txtNumeroTransaccion.Value != 0) 
			{
				PgSqlCommand comando;
				comando = new PgSqlCommand("select numerotransaccion,numerocuenta,codigobanco,fecha,lugar,monto,estado from public.b_depositos where numerotransaccion = :numerotransaccion",psConnection);
				comando.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = Convert.ToInt32(txtNumeroTransaccion.Value);
				if (comando.ExecuteScalar() == null)
				{
					cmdNuevo2_Click(sender,e);
					uTab.Focus();
				}
				else
				{
					if (ProcesadoContablemente())
					{
						// This exception is not caught in this handler, so none of the deposit's
						// fields are loaded into the form.
						throw new Exception("Esta transaccion ya fue procesada contablemente!");
					}
					PgSqlDataReader drd;
					drd =comando.ExecuteReader();
					drd.Read();
					txtNumeroCuenta2.Text = drd.GetString(1);
					// Setting the bank fires cmbBanco2_ValueChanged, which loads that bank's
					// header through CargarLogo2.
					cmbBanco2.Value = drd.GetInt32(2);
					cmbFecha2.Value = drd.GetDateTime(3);
					txtLugar2.Value = drd.GetString(4);
					txtMonto2.Value =  drd.GetDecimal(5);
					cmbEstadodelDeposito.Value = drd.GetInt32(6);
				
					txtNumeroCuenta2.Enabled = false;
					txtNumeroTransaccion.Enabled = false;
					cmbBanco2.Enabled = false;
					cmdModificar.Enabled = true;
					// The reader is closed before the holder-name command below runs on the same
					// connection.
					drd.Close();

					comando = new PgSqlCommand("select dueniocuenta from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco",psConnection);
					comando.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value= txtNumeroCuenta2.Text.Trim();
					comando.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbBanco2.Value;
					txtAnombreDe2.Value = comando.ExecuteScalar();
				}
			}
			else
			{
				uTab.Focus();
			}
		}

		/// <summary>
		/// Reads the processed flag for the current transaction number. When no row matches,
		/// ExecuteScalar returns null and Convert.ToBoolean turns that into false.
		/// </summary>
		private bool ProcesadoContablemente()
		{
			PgSqlCommand comando;
			comando = new PgSqlCommand("select procesadocontablemente from public.b_depositos where numerotransaccion = :numerotransaccion",psConnection);
			comando.Parameters.Add("numerotransaccion", PgSqlType.VarChar).Value = txtNumeroTransaccion.Value;
			return Convert.ToBoolean(comando.ExecuteScalar());
		}

		private void cmdSalir2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Clears the modification tab and re-enables the fields that a successful load locked. It
		/// is invoked from txtNumeroTransaccion_Leave when no deposit matches. Setting the number
		/// back to 0 means that leaving the field again takes the branch that only moves focus.
		/// </summary>
		private void cmdNuevo2_Click(object sender, System.EventArgs e)
		{
			txtMonto2.Value = 0;
			txtNumeroCuenta2.Value = DBNull.Value;
			txtLugar2.Value = DBNull.Value;
			cmbBanco2.Value = DBNull.Value;
			cmbFecha2.Value = DateTime.Now;
			txtNumeroCuenta2.Value = DBNull.Value;
			panelarriba2.BackColor = Color.FromName("ControlDarkDark");
			panelabajo2.BackColor = Color.FromName("ControlDarkDark");
			lblnombrebanco2.Text = "ELIJA LA CUENTA BANCARIA";
			logobanco2.Image = COPIAIMAGEN.Image;
			txtNumeroTransaccion.Value = 0;
			txtNumeroCuenta2.Enabled = true;
			txtNumeroTransaccion.Enabled = true;
			txtAnombreDe2.Value = DBNull.Value;
			cmbBanco2.Enabled = true;
			cmdModificar.Enabled = false;
			txtNumeroTransaccion.SelectAll();
			txtNumeroTransaccion.Focus();
		}

		/// <summary>
		/// A bank loads its header through CargarLogo2. Null sets ControlDark, which
		/// cmdNuevo2_Click then overrides with ControlDarkDark.
		/// </summary>
		private void cmbBanco2_ValueChanged(object sender, System.EventArgs e)
		{
			if (cmbBanco2.Value != DBNull.Value)
				CargarLogo2(Convert.ToInt32(cmbBanco2.Value));
			else
			{
                panelarriba2.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
                panelabajo2.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
            }
		}

		/// <summary>
		/// Reads the bank's description, its r, g and b colour values and a logo path made by
		/// joining directorio and archivologo, all for this form's branch. Every exception is
		/// swallowed. If no row matches, Read returns false and the first GetString throws, so the
		/// header is left as it was. If only the Bitmap load fails, the name and colour already set
		/// stay in place. For example, r=0, g=51, b=102 paints both panels that colour.
		/// </summary>
		private void CargarLogo2(int codigobanco)
		{
			try
			{
				PgSqlCommand comando;
				comando = new PgSqlCommand("select bancodescripcion,r,g,b, (directorio|| archivologo) as directorio from public.b_banco bco,public.b_configuracionbancos con where sucursal = :sucursal and codigobanco = :codigobanco",psConnection);
				comando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
				comando.Parameters.Add("codigobanco", PgSqlType.Int).Value = codigobanco;
				PgSqlDataReader drd;
				drd = comando.ExecuteReader();
				try
				{
					drd.Read();
					lblnombrebanco2.Text = drd.GetString(0);
					// Color.FromArgb throws for any component outside 0 to 255, and the outer
					// catch absorbs that error.
					Color clr = Color.FromArgb(drd.GetInt32(1),drd.GetInt32(2),drd.GetInt32(3));
					panelarriba2.BackColor = clr;
					panelabajo2.BackColor = clr;
					Bitmap imatge = new Bitmap(drd.GetString(4));
					logobanco2.Image = imatge;	
					panelabajo2.Refresh();
					panelarriba2.Refresh();
				}
				finally
				{
					drd.Close();
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Same rule as cmbBanco2_ValueChanged, applied to the entry tab's panels through
		/// CargarLogo.
		/// </summary>
		private void cmbBanco_ValueChanged(object sender, System.EventArgs e)
		{
			if (cmbBanco.Value != DBNull.Value)
				CargarLogo(Convert.ToInt32(cmbBanco.Value));
			else
			{
                panelcolorcheque.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
                panelabajo.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ControlDark);
            }
		}

		/// <summary>
		/// Entry-tab counterpart of CargarLogo2, using the same query and the same silent failure
		/// behaviour.
		/// </summary>
		private void CargarLogo(int codigobanco)
		{
			try
			{
				PgSqlCommand comando;
				comando = new PgSqlCommand("select bancodescripcion,r,g,b, (directorio|| archivologo) as directorio from public.b_banco bco,public.b_configuracionbancos con where sucursal = :sucursal and codigobanco = :codigobanco",psConnection);
				comando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
				comando.Parameters.Add("codigobanco", PgSqlType.Int).Value = codigobanco;
				PgSqlDataReader drd;
				drd = comando.ExecuteReader();
				try
				{
					drd.Read();
					lblNombreBanco.Text = drd.GetString(0);
					Color clr = Color.FromArgb(drd.GetInt32(1),drd.GetInt32(2),drd.GetInt32(3));
					panelcolorcheque.BackColor = clr;
					panelabajo.BackColor = clr;
					Bitmap imatge = new Bitmap(drd.GetString(4));
					logobanco.Image = imatge;	
					panelabajo.Refresh();
					panelcolorcheque.Refresh();
				}
				finally
				{
					drd.Close();
				}
			}
			catch(Exception)
			{
			}
		}

        /// <summary>
        /// Last step of the entry-tab Enter chain. Save only accepts focus once an account has
        /// enabled it.
        /// </summary>
        private void txtRepetirOperacion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                cmdGuardar.Focus();
            }
        }

        /// <summary>
        /// The Focus call made inside the constructor happens before the form is visible. Focusing
        /// the account combo again on first activation makes the entry tab open ready to type.
        /// </summary>
        private void frmPosteoDepositos_Activated(object sender, EventArgs e)
        {
            if (PrimeraVez)
            {
                PrimeraVez = false;

                if (uTab.SelectedTab.Index == 0)
                {
                    txtNumeroCuenta.Focus();
                }
            }
        }
    }
}
