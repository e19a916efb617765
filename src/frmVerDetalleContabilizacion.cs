/*
 * Shows the accounting-posting detail of one bank document (cheque, deposit, credit note or debit
 * note) in a dialog and lets the user change its posted flag and entry number. The constructor
 * takes an open PostgreSQL connection and the document data. It fills the account and branch
 * combos, copies the arguments into the controls, then reads the flag and entry number through a
 * database function. Finally it paints the header with the bank's name, colors and logo. The
 * Modificar button writes the flag and number back through another function and closes with OK,
 * while Cancelar closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Devart.Data.PostgreSql;


namespace Galnelin.CuentasxCobrar
{
	public class frmVerDetalleContabilizacion : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbNumeroCuenta;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreBanco;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumeroPartida;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTipoDocumento;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMonto;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbLugar;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkProcesadoContablemente;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplied by the caller and used by every query here; the form neither opens nor closes
		/// it, so it must already be open.
		/// </summary>
		private PgSqlConnection psConnection;
		/// <summary>
		/// Together with iTipoDocumento this keys both the detail read and the update.
		/// </summary>
		private int iNumeroTransaccion;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroDocumento;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private System.Windows.Forms.Panel panelarriba;
		private Infragistics.Win.Misc.UltraLabel lblNombreBanco;
		private System.Windows.Forms.Panel panel8;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox logobanco;
		private int iTipoDocumento;
		private System.Windows.Forms.Panel panelabajo;
		private Infragistics.Win.Misc.UltraButton cmdModificar;
		/// <summary>
		/// Branch code that selects the bank's configuration row in CargarLogo.
		/// </summary>
		private string sSucursal;

		public frmVerDetalleContabilizacion(PgSqlConnection pConnection, string pNumeroCuenta, int pCodigoBanco, int pNumeroTransaccion, string pNumeroDocumento, int pTipoDocumento, decimal pMonto, string pLugar, string pNombreBanco, string pSucursal)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			psConnection = pConnection;
			// Both combos are bound before their Value is set below, so the values can match rows
			// in the bound tables.
			CargarCuentas();
			CargarSucursales();

			// Setting Value can raise ValueChanged and run CargarLogo before sSucursal is
			// assigned; the explicit CargarLogo call at the end repeats the load once all fields
			// are set.
			cmbNumeroCuenta.Value = pCodigoBanco;
			// Value is the bank code, which several accounts can share, so Text is set afterwards
			// to show this exact account.
			cmbNumeroCuenta.Text = pNumeroCuenta;
			iNumeroTransaccion = pNumeroTransaccion;
			txtNombreBanco.Text = pNombreBanco;
			iTipoDocumento = pTipoDocumento;
			txtMonto.Value = pMonto;
			txtNumeroDocumento.Text = pNumeroDocumento;
			cmbLugar.Value = pLugar;
			lblNombreBanco.Text = pNombreBanco;
			sSucursal = pSucursal;
			// A type outside 1 to 4 leaves the text box empty.
			switch(iTipoDocumento)
			{
				case 1:
					txtTipoDocumento.Text = "CHEQUE";
					break;
				case 2:
					txtTipoDocumento.Text = "DEPOSITO";
					break;
			    case 3:
                    txtTipoDocumento.Text = "NOTA DE CREDITO";
                    break;
			    case 4:
					txtTipoDocumento.Text = "NOTA DE DEBITO";
					break;		
			}

			//Obtener detalle de la transaccion
			PgSqlCommand dtsConsulta = new PgSqlCommand("select * from public.b_detalle_contabilizacion (:numerotransaccion, :tipodocumento)", psConnection);
			dtsConsulta.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = iNumeroTransaccion; 
			dtsConsulta.Parameters.Add("tipodocumento", PgSqlType.Int).Value = iTipoDocumento; 
			PgSqlDataReader drConsulta = dtsConsulta.ExecuteReader();
			// Column 0 is read as the posted flag and column 1 as the entry number; with no row
			// both controls keep their defaults.
			if(drConsulta.Read())
			{
				chkProcesadoContablemente.Checked = drConsulta.GetBoolean(0);
				txtNumeroPartida.Value = drConsulta.GetInt32(1);
			}
			drConsulta.Close();

			CargarLogo(pCodigoBanco);

		}
		private void CargarSucursales()
		{
			PgSqlDataAdapter dtsSucursales = new PgSqlDataAdapter("select sucursal,descripcion from public.localidades where activa = true order by sucursal", psConnection);
			DataTable dt1 = new DataTable("dt1");
			dtsSucursales.Fill(dt1);
			cmbLugar.DataSource = dt1;
		}

		private void CargarCuentas()
		{
			// Joins each account to its bank; ValueMember is codigobanco, so the combo's Value is
			// the bank code, not the account number.
			PgSqlDataAdapter dtsCuentas = new PgSqlDataAdapter("select numerocuenta,cba.codigobanco,bancodescripcion from public.b_cuentasbancarias cba,public.b_banco bco where bco.codigobanco = cba.codigobanco order by numerocuenta", psConnection);
			DataTable dt1 = new DataTable("dt1");
			dtsCuentas.Fill(dt1);
			cmbNumeroCuenta.DataSource = dt1;
			cmbNumeroCuenta.DisplayMember = "numerocuenta";
			cmbNumeroCuenta.ValueMember = "codigobanco";

		}


		private void CargarLogo(int codigobanco)
		{
			//Carga el logo del banco
			PgSqlDataReader drLogo = null;
			try
			{
				// Directory and file name are concatenated in SQL into the path the logo bitmap is
				// loaded from; only the first returned row is used.
				PgSqlCommand dtsLogo = new PgSqlCommand("select bancodescripcion,r,g,b, (directorio|| archivologo) as directorio from public.b_banco bco,public.b_configuracionbancos con where sucursal = :sucursal and codigobanco = :codigobanco", psConnection);
				dtsLogo.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
				dtsLogo.Parameters.Add("codigobanco", PgSqlType.Int).Value = codigobanco;
				drLogo = dtsLogo.ExecuteReader();
				// The result of Read is not checked: with no row, a missing image file or bad
				// color values, a call below throws and the empty catch leaves the header as it
				// was.
				drLogo.Read();
				lblNombreBanco.Text = drLogo.GetString(0);
				Color colorfondo = Color.FromArgb(drLogo.GetInt32(1),drLogo.GetInt32(2),drLogo.GetInt32(3)); 
                panelarriba.BackColor = colorfondo;
				panelabajo.BackColor = colorfondo;
				Bitmap imagenincial = new Bitmap(drLogo.GetString(4));
				logobanco.Image = imagenincial;
				panelarriba.Refresh();
				drLogo.Close();
			}
			catch(Exception)
			{
			}
			finally
			{
				// Also closes the reader when an exception stopped the try before its own Close.
				if(drLogo != null)
				{
					drLogo.Close();
				}
			}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmVerDetalleContabilizacion));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", 1);
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 2);
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panelabajo = new System.Windows.Forms.Panel();
			this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
			this.cmdModificar = new Infragistics.Win.Misc.UltraButton();
			this.panelarriba = new System.Windows.Forms.Panel();
			this.lblNombreBanco = new Infragistics.Win.Misc.UltraLabel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.logobanco = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.txtNumeroDocumento = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNumeroPartida = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.chkProcesadoContablemente = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cmbLugar = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.txtMonto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.txtTipoDocumento = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNombreBanco = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.groupBox1.SuspendLayout();
			this.panelabajo.SuspendLayout();
			this.panelarriba.SuspendLayout();
			this.panel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroPartida)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbLugar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreBanco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panelabajo);
			this.groupBox1.Controls.Add(this.panelarriba);
			this.groupBox1.Controls.Add(this.txtNumeroDocumento);
			this.groupBox1.Controls.Add(this.ultraLabel7);
			this.groupBox1.Controls.Add(this.txtNumeroPartida);
			this.groupBox1.Controls.Add(this.ultraLabel6);
			this.groupBox1.Controls.Add(this.chkProcesadoContablemente);
			this.groupBox1.Controls.Add(this.cmbLugar);
			this.groupBox1.Controls.Add(this.ultraLabel5);
			this.groupBox1.Controls.Add(this.txtMonto);
			this.groupBox1.Controls.Add(this.ultraLabel4);
			this.groupBox1.Controls.Add(this.txtTipoDocumento);
			this.groupBox1.Controls.Add(this.ultraLabel3);
			this.groupBox1.Controls.Add(this.txtNombreBanco);
			this.groupBox1.Controls.Add(this.ultraLabel2);
			this.groupBox1.Controls.Add(this.cmbNumeroCuenta);
			this.groupBox1.Controls.Add(this.ultraLabel1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(656, 246);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Detalle del Documento";
			// 
			// panelabajo
			// 
			this.panelabajo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panelabajo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelabajo.Controls.Add(this.cmdCancelar);
            this.panelabajo.Controls.Add(this.cmdModificar);
			this.panelabajo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelabajo.Location = new System.Drawing.Point(3, 203);
			this.panelabajo.Name = "panelabajo";
			this.panelabajo.Size = new System.Drawing.Size(650, 40);
			this.panelabajo.TabIndex = 20;
			// 
			// cmdCancelar
			// 
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.cmdCancelar.Appearance = appearance1;
			this.cmdCancelar.Location = new System.Drawing.Point(324, 3);
			this.cmdCancelar.Name = "cmdCancelar";
			this.cmdCancelar.Size = new System.Drawing.Size(128, 32);
			this.cmdCancelar.TabIndex = 16;
			this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdModificar
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.cmdModificar.Appearance = appearance2;
            this.cmdModificar.Location = new System.Drawing.Point(196, 3);
            this.cmdModificar.Name = "cmdModificar";
            this.cmdModificar.Size = new System.Drawing.Size(128, 32);
            this.cmdModificar.TabIndex = 15;
            this.cmdModificar.Text = "Modificar";
			this.cmdModificar.Click += new System.EventHandler(this.ultraButton2_Click);
			// 
			// panelarriba
			// 
			this.panelarriba.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panelarriba.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelarriba.Controls.Add(this.lblNombreBanco);
			this.panelarriba.Controls.Add(this.panel8);
			this.panelarriba.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelarriba.Location = new System.Drawing.Point(3, 16);
			this.panelarriba.Name = "panelarriba";
			this.panelarriba.Size = new System.Drawing.Size(650, 48);
			this.panelarriba.TabIndex = 19;
			// 
			// lblNombreBanco
			// 
			appearance3.ForeColor = System.Drawing.Color.White;
			this.lblNombreBanco.Appearance = appearance3;
			this.lblNombreBanco.BackColor = System.Drawing.Color.Transparent;
			this.lblNombreBanco.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNombreBanco.Location = new System.Drawing.Point(136, 14);
			this.lblNombreBanco.Name = "lblNombreBanco";
			this.lblNombreBanco.Size = new System.Drawing.Size(384, 21);
			this.lblNombreBanco.TabIndex = 29;
			this.lblNombreBanco.Text = "NOMBRE BANCO";
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.logobanco);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel8.Location = new System.Drawing.Point(0, 0);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(128, 46);
			this.panel8.TabIndex = 18;
			// 
			// logobanco
			// 
			this.logobanco.BackColor = System.Drawing.Color.White;
			this.logobanco.BorderShadowColor = System.Drawing.Color.Empty;
			this.logobanco.Dock = System.Windows.Forms.DockStyle.Fill;
			this.logobanco.Image = ((object)(resources.GetObject("logobanco.Image")));
			this.logobanco.Location = new System.Drawing.Point(0, 0);
			this.logobanco.Name = "logobanco";
			this.logobanco.ScaleImage = Infragistics.Win.ScaleImage.Always;
			this.logobanco.Size = new System.Drawing.Size(128, 46);
			this.logobanco.TabIndex = 28;
			// 
			// txtNumeroDocumento
			// 
			appearance4.BackColorDisabled = System.Drawing.Color.White;
			appearance4.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtNumeroDocumento.Appearance = appearance4;
			this.txtNumeroDocumento.Enabled = false;
			this.txtNumeroDocumento.Location = new System.Drawing.Point(472, 110);
			this.txtNumeroDocumento.Name = "txtNumeroDocumento";
			this.txtNumeroDocumento.Size = new System.Drawing.Size(168, 21);
			this.txtNumeroDocumento.TabIndex = 18;
			// 
			// ultraLabel7
			// 
			appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel7.Appearance = appearance5;
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Location = new System.Drawing.Point(376, 113);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(83, 14);
			this.ultraLabel7.TabIndex = 17;
			this.ultraLabel7.Text = "No.Documento:";
			// 
			// txtNumeroPartida
			// 
			appearance6.BackColorDisabled = System.Drawing.Color.White;
			appearance6.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtNumeroPartida.Appearance = appearance6;
			this.txtNumeroPartida.Location = new System.Drawing.Point(472, 160);
			this.txtNumeroPartida.Name = "txtNumeroPartida";
			this.txtNumeroPartida.PromptChar = ' ';
			this.txtNumeroPartida.Size = new System.Drawing.Size(168, 21);
			this.txtNumeroPartida.TabIndex = 13;
			// 
			// ultraLabel6
			// 
			appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel6.Appearance = appearance7;
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Location = new System.Drawing.Point(368, 163);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(102, 14);
			this.ultraLabel6.TabIndex = 12;
			this.ultraLabel6.Text = "Numero de Partida:";
			// 
			// chkProcesadoContablemente
			// 
			this.chkProcesadoContablemente.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkProcesadoContablemente.Location = new System.Drawing.Point(23, 160);
			this.chkProcesadoContablemente.Name = "chkProcesadoContablemente";
			this.chkProcesadoContablemente.Size = new System.Drawing.Size(158, 20);
			this.chkProcesadoContablemente.TabIndex = 11;
			this.chkProcesadoContablemente.Text = "Procesado Contablemente:";
			// 
			// cmbLugar
			// 
			appearance8.BackColorDisabled = System.Drawing.Color.White;
			appearance8.ForeColorDisabled = System.Drawing.Color.Black;
			this.cmbLugar.Appearance = appearance8;
			this.cmbLugar.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			ultraGridColumn1.Header.Caption = "Sucursal";
			ultraGridColumn2.Header.Caption = "Descripcion";
			ultraGridColumn2.Width = 250;
			ultraGridBand1.Columns.AddRange(new object[] {
																										ultraGridColumn1,
																										ultraGridColumn2});
			this.cmbLugar.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.cmbLugar.DisplayMember = "";
			this.cmbLugar.Enabled = false;
			this.cmbLugar.Location = new System.Drawing.Point(168, 135);
			this.cmbLugar.Name = "cmbLugar";
			this.cmbLugar.Size = new System.Drawing.Size(184, 21);
			this.cmbLugar.TabIndex = 9;
			this.cmbLugar.ValueMember = "";
			// 
			// ultraLabel5
			// 
			appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel5.Appearance = appearance9;
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(112, 138);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(36, 14);
			this.ultraLabel5.TabIndex = 8;
			this.ultraLabel5.Text = "Lugar:";
			// 
			// txtMonto
			// 
			appearance10.BackColorDisabled = System.Drawing.Color.White;
			appearance10.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtMonto.Appearance = appearance10;
			this.txtMonto.Enabled = false;
			this.txtMonto.Location = new System.Drawing.Point(472, 135);
			this.txtMonto.Name = "txtMonto";
			this.txtMonto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtMonto.PromptChar = ' ';
			this.txtMonto.Size = new System.Drawing.Size(168, 21);
			this.txtMonto.TabIndex = 7;
			// 
			// ultraLabel4
			// 
			appearance11.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel4.Appearance = appearance11;
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(432, 138);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(39, 14);
			this.ultraLabel4.TabIndex = 6;
			this.ultraLabel4.Text = "Monto:";
			// 
			// txtTipoDocumento
			// 
			appearance12.BackColorDisabled = System.Drawing.Color.White;
			appearance12.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtTipoDocumento.Appearance = appearance12;
			this.txtTipoDocumento.Enabled = false;
			this.txtTipoDocumento.Location = new System.Drawing.Point(168, 110);
			this.txtTipoDocumento.Name = "txtTipoDocumento";
			this.txtTipoDocumento.Size = new System.Drawing.Size(184, 21);
			this.txtTipoDocumento.TabIndex = 5;
			// 
			// ultraLabel3
			// 
			appearance13.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel3.Appearance = appearance13;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(48, 113);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(106, 14);
			this.ultraLabel3.TabIndex = 4;
			this.ultraLabel3.Text = "Tipo de Documento:";
			// 
			// txtNombreBanco
			// 
			appearance14.BackColorDisabled = System.Drawing.Color.White;
			appearance14.ForeColorDisabled = System.Drawing.Color.Black;
			this.txtNombreBanco.Appearance = appearance14;
			this.txtNombreBanco.Enabled = false;
			this.txtNombreBanco.Location = new System.Drawing.Point(472, 85);
			this.txtNombreBanco.Name = "txtNombreBanco";
			this.txtNombreBanco.Size = new System.Drawing.Size(168, 21);
			this.txtNombreBanco.TabIndex = 3;
			// 
			// ultraLabel2
			// 
			appearance15.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel2.Appearance = appearance15;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(416, 88);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(39, 14);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Banco:";
			// 
			// cmbNumeroCuenta
			// 
			appearance16.BackColorDisabled = System.Drawing.Color.White;
			appearance16.ForeColorDisabled = System.Drawing.Color.Black;
			this.cmbNumeroCuenta.Appearance = appearance16;
			this.cmbNumeroCuenta.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			ultraGridColumn3.Header.Caption = "Numero Cuenta";
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.Header.Caption = "Nombre Banco";
			ultraGridBand2.Columns.AddRange(new object[] {
																										 ultraGridColumn3,
																										 ultraGridColumn4,
																										 ultraGridColumn5});
			this.cmbNumeroCuenta.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.cmbNumeroCuenta.DisplayMember = "";
			this.cmbNumeroCuenta.Enabled = false;
			this.cmbNumeroCuenta.Location = new System.Drawing.Point(168, 85);
			this.cmbNumeroCuenta.Name = "cmbNumeroCuenta";
			this.cmbNumeroCuenta.Size = new System.Drawing.Size(184, 21);
			this.cmbNumeroCuenta.TabIndex = 1;
			this.cmbNumeroCuenta.ValueMember = "";
			this.cmbNumeroCuenta.ValueChanged += new System.EventHandler(this.cmbNumeroCuenta_ValueChanged);
			// 
			// ultraLabel1
			// 
			appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel1.Appearance = appearance18;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(48, 88);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(103, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Numero de Cuenta:";
			// 
			// frmVerDetalleContabilizacion
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(656, 246);
			this.Controls.Add(this.groupBox1);
			this.Name = "frmVerDetalleContabilizacion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Consulta del Detalle de Contabilizacion del Documento";
			this.groupBox1.ResumeLayout(false);
			this.panelabajo.ResumeLayout(false);
			this.panelarriba.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroPartida)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbLugar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTipoDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreBanco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void ultraButton2_Click(object sender, System.EventArgs e)
		{
			//modificar los datos
			PgSqlCommand sqlpActualizar = new PgSqlCommand("select * from public.b_actualizarcambpos(:numerotransaccion, :tipodocumento, :procesadocontablemente, :numeropartida)", psConnection);
			sqlpActualizar.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = iNumeroTransaccion;
			sqlpActualizar.Parameters.Add("tipodocumento", PgSqlType.Int).Value = iTipoDocumento;
			sqlpActualizar.Parameters.Add("procesadocontablemente", PgSqlType.Boolean).Value = chkProcesadoContablemente.Checked;
			// An entry number of 0 is sent as NULL; any other value is sent as typed.
			if(Convert.ToInt32(txtNumeroPartida.Value) == 0)
			{
				sqlpActualizar.Parameters.Add("numeropartida", PgSqlType.Int).Value = DBNull.Value;
			}
			else
			{
				sqlpActualizar.Parameters.Add("numeropartida", PgSqlType.Int).Value = txtNumeroPartida.Value;
			}
			try
			{
				sqlpActualizar.ExecuteNonQuery();
				MessageBox.Show("Registro Modificado Satisfactoriamente!!!!");
			}
			catch(Exception nme)
			{
				// The failure is only reported, and execution continues to the close below.
				MessageBox.Show(nme.Message + nme.Source + nme.StackTrace);
			}
			

			// Set after the try, so the dialog closes with OK whether or not the update succeeded.
			DialogResult = DialogResult.OK;
		}

		private void cmbNumeroCuenta_ValueChanged(object sender, System.EventArgs e)
		{
			// Value holds codigobanco, so the header is reloaded for the bank of the chosen
			// account.
			CargarLogo(Convert.ToInt32(cmbNumeroCuenta.Value));
		}

        
	}
}
