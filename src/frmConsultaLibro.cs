/*
 * Shows the bank-book movements of one bank account between two dates, read from PostgreSQL
 * functions over the connection passed in. The constructor fills the account combo and adds Debe
 * and Haber sum footers to the grid, which is bound to dtDetalle. Choosing an account clears
 * earlier results and loads that bank's name, colors and logo for the given branch. Cargar Datos
 * then loads the prior book balance and the detail rows, both keyed on the account text and the
 * combo's bank-code value. The filter box narrows the loaded rows in the grid only, and Imprimir
 * opens a report built from the same four inputs.
 */
namespace Galnelin.CuentasxCobrar
{
    using System;
    using Devart.Data.PostgreSql;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using Galnelin.Reportes;
    using Galnelin.Facturacion;
    using Galnelin.BIBLIOTECAS;

    public class frmConsultaLibro : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbDesde;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbHasta;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.Misc.UltraButton cmdNuevo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFiltro;
		private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
		private System.ComponentModel.Container components = null;
		private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoLibros;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbNumeroCuenta;
		private Devart.Data.PostgreSql.PgSqlConnection psConnnection;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionFiltro;
		private Infragistics.Win.Misc.UltraButton cmdImprimir;
		/// <summary>
		/// Grid source: CargarDatosGrid refills it, while Nuevo and an account change empty it. Its
		/// columns come from the query result.
		/// </summary>
		DataTable dtDetalle = new DataTable("dt1");
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panelabajo;
		private Infragistics.Win.Misc.UltraLabel lblNombreBanco;
		private System.Windows.Forms.Panel panel8;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox logobanco;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panelsuperior;
		private System.Windows.Forms.Panel panelsd;
		/// <summary>
		/// Branch code used only by CargarLogo to select the bank's display settings.
		/// </summary>
		private string sSucursal;

		public frmConsultaLibro(Devart.Data.PostgreSql.PgSqlConnection pConnection, string pSucursal)
		{
			InitializeComponent();
			psConnnection = pConnection;
			sSucursal = pSucursal;

			// Both dates start at today, so a first load without changes covers a single day.
			cmbDesde.Value = cmbHasta.Value = DateTime.Now;
			grDetalle.DataSource = dtDetalle;
			CargarCuentas();

			// The summaries look up the "debe" and "haber" columns of the designer band, so those
			// names must match the query's column names.
			Infragistics.Win.UltraWinGrid.UltraGridBand ugb = grDetalle.DisplayLayout.Bands[0];
			Infragistics.Win.UltraWinGrid.SummarySettings suDebe = grDetalle.DisplayLayout.Bands[0].Summaries.Add("debe", Infragistics.Win.UltraWinGrid.SummaryType.Sum, ugb.Columns["debe"]);
			Infragistics.Win.UltraWinGrid.SummarySettings suHaber = grDetalle.DisplayLayout.Bands[0].Summaries.Add("haber", Infragistics.Win.UltraWinGrid.SummaryType.Sum, ugb.Columns["haber"]);
			suDebe.DisplayFormat = "{0:#,##0.00}";
			suHaber.DisplayFormat = "{0:#,##0.00}";

			suDebe.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
			suHaber.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
		}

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

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaLibro));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 2);
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacontabilizacion", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", 3);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe", 4);
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber", 5);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldo", 6);
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransaccion", 7);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sucursal", 8);
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			this.panelsd = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.OpcionFiltro = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.txtFiltro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.panelsuperior = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.txtSaldoLibros = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblNombreBanco = new Infragistics.Win.Misc.UltraLabel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.logobanco = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.cmbNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
			this.cmbHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.cmbDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.panelabajo = new System.Windows.Forms.Panel();
			this.cmdImprimir = new Infragistics.Win.Misc.UltraButton();
			this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panelsd.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).BeginInit();
			this.panelsuperior.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoLibros)).BeginInit();
			this.panel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).BeginInit();
			this.panelabajo.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
			this.SuspendLayout();
			// 
			// panelsd
			// 
			this.panelsd.Controls.Add(this.panel3);
			this.panelsd.Controls.Add(this.panelsuperior);
			this.panelsd.Controls.Add(this.cmbNumeroCuenta);
			this.panelsd.Controls.Add(this.ultraLabel4);
			this.panelsd.Controls.Add(this.cmdCargarDatos);
			this.panelsd.Controls.Add(this.cmbHasta);
			this.panelsd.Controls.Add(this.cmbDesde);
			this.panelsd.Controls.Add(this.ultraLabel2);
			this.panelsd.Controls.Add(this.ultraLabel1);
			this.panelsd.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelsd.Location = new System.Drawing.Point(0, 0);
			this.panelsd.Name = "panelsd";
			this.panelsd.Size = new System.Drawing.Size(776, 104);
			this.panelsd.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.groupBox1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(408, 48);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(368, 56);
			this.panel3.TabIndex = 10;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.OpcionFiltro);
			this.groupBox1.Controls.Add(this.txtFiltro);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(368, 56);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Filtrar Datos Por:";
			// 
			// OpcionFiltro
			// 
			this.OpcionFiltro.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.OpcionFiltro.CheckedIndex = 0;
			this.OpcionFiltro.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.OpcionFiltro.ItemAppearance = appearance;
			valueListItem1.DataValue = ((short)(1));
			valueListItem1.DisplayText = "Fecha Contabilizacion";
			valueListItem2.DataValue = ((short)(2));
			valueListItem2.DisplayText = "Tipo Documento";
			valueListItem3.DataValue = ((short)(3));
			valueListItem3.DisplayText = "Numero Documento";
			this.OpcionFiltro.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																					   valueListItem1,
																					   valueListItem2,
																					   valueListItem3});
			this.OpcionFiltro.Location = new System.Drawing.Point(3, 16);
			this.OpcionFiltro.Name = "OpcionFiltro";
			this.OpcionFiltro.Size = new System.Drawing.Size(362, 16);
			this.OpcionFiltro.TabIndex = 2;
			this.OpcionFiltro.Text = "Fecha Contabilizacion";
			// 
			// txtFiltro
			// 
			this.txtFiltro.AutoSize = true;
			this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtFiltro.Location = new System.Drawing.Point(3, 32);
			this.txtFiltro.Name = "txtFiltro";
			this.txtFiltro.Size = new System.Drawing.Size(362, 21);
			this.txtFiltro.TabIndex = 1;
			this.txtFiltro.ValueChanged += new System.EventHandler(this.txtFiltro_ValueChanged);
			// 
			// panelsuperior
			// 
			this.panelsuperior.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panelsuperior.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelsuperior.Controls.Add(this.panel5);
			this.panelsuperior.Controls.Add(this.lblNombreBanco);
			this.panelsuperior.Controls.Add(this.panel8);
			this.panelsuperior.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelsuperior.Location = new System.Drawing.Point(0, 0);
			this.panelsuperior.Name = "panelsuperior";
			this.panelsuperior.Size = new System.Drawing.Size(776, 48);
			this.panelsuperior.TabIndex = 9;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.ultraLabel3);
			this.panel5.Controls.Add(this.txtSaldoLibros);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(486, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(288, 46);
			this.panel5.TabIndex = 2;
			// 
			// ultraLabel3
			// 
			appearance15.ForeColor = System.Drawing.Color.White;
			this.ultraLabel3.Appearance = appearance15;
			this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel3.Location = new System.Drawing.Point(16, 24);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(134, 14);
			this.ultraLabel3.TabIndex = 0;
			this.ultraLabel3.Text = "Saldo Anterior en Libros:";
			// 
			// txtSaldoLibros
			// 
			appearance21.BackColorDisabled = System.Drawing.Color.White;
			appearance21.ForeColorDisabled = System.Drawing.Color.Black;
			appearance21.TextHAlign = Infragistics.Win.HAlign.Right;
			this.txtSaldoLibros.Appearance = appearance21;
			this.txtSaldoLibros.AutoSize = true;
			this.txtSaldoLibros.Enabled = false;
			this.txtSaldoLibros.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSaldoLibros.Location = new System.Drawing.Point(160, 21);
			this.txtSaldoLibros.Name = "txtSaldoLibros";
			this.txtSaldoLibros.Size = new System.Drawing.Size(120, 21);
			this.txtSaldoLibros.TabIndex = 1;
			// 
			// lblNombreBanco
			// 
			appearance22.ForeColor = System.Drawing.Color.White;
			this.lblNombreBanco.Appearance = appearance22;
			this.lblNombreBanco.BackColor = System.Drawing.Color.Transparent;
			this.lblNombreBanco.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNombreBanco.Location = new System.Drawing.Point(136, 11);
			this.lblNombreBanco.Name = "lblNombreBanco";
			this.lblNombreBanco.Size = new System.Drawing.Size(344, 24);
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
			// cmbNumeroCuenta
			// 
			this.cmbNumeroCuenta.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			ultraGridColumn8.Header.Caption = "Numero Cuenta";
			ultraGridColumn9.Hidden = true;
			ultraGridColumn10.Header.Caption = "Banco";
			ultraGridColumn10.Width = 250;
			ultraGridBand2.Columns.AddRange(new object[] {
															 ultraGridColumn8,
															 ultraGridColumn9,
															 ultraGridColumn10});
			this.cmbNumeroCuenta.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.cmbNumeroCuenta.DisplayMember = "";
			this.cmbNumeroCuenta.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmbNumeroCuenta.Location = new System.Drawing.Point(92, 54);
			this.cmbNumeroCuenta.Name = "cmbNumeroCuenta";
			this.cmbNumeroCuenta.Size = new System.Drawing.Size(224, 21);
			this.cmbNumeroCuenta.TabIndex = 7;
			this.cmbNumeroCuenta.ValueMember = "";
			this.cmbNumeroCuenta.ValueChanged += new System.EventHandler(this.cmbNumeroCuenta_ValueChanged);
			this.cmbNumeroCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNumeroCuenta_KeyDown);
			// 
			// ultraLabel4
			// 
			appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel4.Appearance = appearance18;
			this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel4.Location = new System.Drawing.Point(5, 57);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(87, 14);
			this.ultraLabel4.TabIndex = 6;
			this.ultraLabel4.Text = "NumeroCuenta:";
			// 
			// cmdCargarDatos
			// 
			appearance19.BackColor = System.Drawing.Color.White;
			appearance19.BackColor2 = System.Drawing.SystemColors.Control;
			appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance19.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.cmdCargarDatos.Appearance = appearance19;
			this.cmdCargarDatos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
			this.cmdCargarDatos.FlatMode = true;
			this.cmdCargarDatos.Location = new System.Drawing.Point(319, 54);
			this.cmdCargarDatos.Name = "cmdCargarDatos";
			this.cmdCargarDatos.Size = new System.Drawing.Size(84, 45);
			this.cmdCargarDatos.SupportThemes = false;
			this.cmdCargarDatos.TabIndex = 4;
			this.cmdCargarDatos.Text = "Cargar Datos";
			this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
			// 
			// cmbHasta
			// 
			dateButton1.Caption = "Today";
			this.cmbHasta.DateButtons.Add(dateButton1);
			this.cmbHasta.Location = new System.Drawing.Point(228, 78);
			this.cmbHasta.Name = "cmbHasta";
			this.cmbHasta.NonAutoSizeHeight = 23;
			this.cmbHasta.Size = new System.Drawing.Size(88, 21);
			this.cmbHasta.TabIndex = 3;
			this.cmbHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbHasta_KeyDown);
			// 
			// cmbDesde
			// 
			dateButton2.Caption = "Today";
			this.cmbDesde.DateButtons.Add(dateButton2);
			this.cmbDesde.Location = new System.Drawing.Point(92, 78);
			this.cmbDesde.Name = "cmbDesde";
			this.cmbDesde.NonAutoSizeHeight = 23;
			this.cmbDesde.Size = new System.Drawing.Size(88, 21);
			this.cmbDesde.TabIndex = 2;
			this.cmbDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDesde_KeyDown);
			// 
			// ultraLabel2
			// 
			appearance13.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel2.Appearance = appearance13;
			this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(188, 83);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(38, 14);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Hasta:";
			// 
			// ultraLabel1
			// 
			appearance14.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel1.Appearance = appearance14;
			this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(52, 82);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(41, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Desde:";
			// 
			// panelabajo
			// 
			this.panelabajo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panelabajo.Controls.Add(this.cmdImprimir);
			this.panelabajo.Controls.Add(this.cmdNuevo);
			this.panelabajo.Controls.Add(this.cmdCancelar);
			this.panelabajo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelabajo.Location = new System.Drawing.Point(0, 287);
			this.panelabajo.Name = "panelabajo";
			this.panelabajo.Size = new System.Drawing.Size(776, 39);
			this.panelabajo.TabIndex = 2;
			// 
			// cmdImprimir
			// 
			this.cmdImprimir.Anchor = System.Windows.Forms.AnchorStyles.Right;
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.BackColor2 = System.Drawing.SystemColors.Control;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.Image = ((object)(resources.GetObject("appearance9.Image")));
			this.cmdImprimir.Appearance = appearance3;
			this.cmdImprimir.BackColor = System.Drawing.SystemColors.Control;
			this.cmdImprimir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
			this.cmdImprimir.FlatMode = true;
			this.cmdImprimir.Location = new System.Drawing.Point(449, 3);
			this.cmdImprimir.Name = "cmdImprimir";
			this.cmdImprimir.Size = new System.Drawing.Size(108, 33);
			this.cmdImprimir.SupportThemes = false;
			this.cmdImprimir.TabIndex = 2;
			this.cmdImprimir.Text = "Imprimir";
			this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
			// 
			// cmdNuevo
			// 
			this.cmdNuevo.Anchor = System.Windows.Forms.AnchorStyles.Right;
			appearance5.BackColor = System.Drawing.Color.White;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.Image = ((object)(resources.GetObject("appearance10.Image")));
			this.cmdNuevo.Appearance = appearance5;
			this.cmdNuevo.BackColor = System.Drawing.SystemColors.Control;
			this.cmdNuevo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
			this.cmdNuevo.FlatMode = true;
			this.cmdNuevo.Location = new System.Drawing.Point(557, 3);
			this.cmdNuevo.Name = "cmdNuevo";
			this.cmdNuevo.Size = new System.Drawing.Size(108, 33);
			this.cmdNuevo.SupportThemes = false;
			this.cmdNuevo.TabIndex = 1;
			this.cmdNuevo.Text = "Nuevo";
			this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
			// 
			// cmdCancelar
			// 
			this.cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Right;
			appearance6.BackColor = System.Drawing.Color.White;
			appearance6.BackColor2 = System.Drawing.SystemColors.Control;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance6.Image = ((object)(resources.GetObject("appearance11.Image")));
			this.cmdCancelar.Appearance = appearance6;
			this.cmdCancelar.BackColor = System.Drawing.SystemColors.Control;
			this.cmdCancelar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPToolbarButton;
			this.cmdCancelar.FlatMode = true;
			this.cmdCancelar.Location = new System.Drawing.Point(665, 3);
			this.cmdCancelar.Name = "cmdCancelar";
			this.cmdCancelar.Size = new System.Drawing.Size(108, 33);
			this.cmdCancelar.SupportThemes = false;
			this.cmdCancelar.TabIndex = 0;
			this.cmdCancelar.Text = "Cancelar";
			this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.grDetalle);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 104);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(776, 183);
			this.panel2.TabIndex = 3;
			// 
			// grDetalle
			// 
			appearance9.BackColor = System.Drawing.Color.White;
			appearance9.BackColor2 = System.Drawing.SystemColors.Control;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.grDetalle.DisplayLayout.Appearance = appearance9;
			this.grDetalle.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn1.Header.Caption = "Fecha Contab.";
			ultraGridColumn1.Width = 61;
			ultraGridColumn2.Header.Caption = "Tipo Doc.";
			ultraGridColumn2.Width = 70;
			ultraGridColumn3.Header.Caption = "No. Doc.";
			ultraGridColumn3.Width = 88;
			ultraGridColumn4.Header.Caption = "Descripcion";
			ultraGridColumn4.Width = 190;
			appearance1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(252)), ((System.Byte)(216)));
			appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
			ultraGridColumn5.CellAppearance = appearance1;
			ultraGridColumn5.Format = "#,##0.00";
			ultraGridColumn5.Header.Caption = "Debe";
			ultraGridColumn5.Header.VisiblePosition = 5;
			ultraGridColumn5.Width = 94;
			appearance2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(252)), ((System.Byte)(200)));
			appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
			ultraGridColumn6.CellAppearance = appearance2;
			ultraGridColumn6.Format = "#,##0.00";
			ultraGridColumn6.Header.Caption = "Haber";
			ultraGridColumn6.Header.VisiblePosition = 6;
			ultraGridColumn6.Width = 94;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(255)), ((System.Byte)(223)));
			appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
			ultraGridColumn7.CellAppearance = appearance4;
			ultraGridColumn7.Format = "#,##0.00";
			ultraGridColumn7.Header.Caption = "Saldo";
			ultraGridColumn7.Header.VisiblePosition = 7;
			ultraGridColumn7.Width = 102;
			ultraGridColumn11.Header.VisiblePosition = 8;
			ultraGridColumn11.Hidden = true;
			appearance23.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn12.CellAppearance = appearance23;
			ultraGridColumn12.Header.VisiblePosition = 4;
			ultraGridColumn12.Width = 56;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3,
															 ultraGridColumn4,
															 ultraGridColumn5,
															 ultraGridColumn6,
															 ultraGridColumn7,
															 ultraGridColumn11,
															 ultraGridColumn12});
			ultraGridBand1.SummaryFooterCaption = "Totales";
			this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grDetalle.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			appearance24.BackColor = System.Drawing.Color.White;
			appearance24.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.grDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance24;
			appearance25.BackColor = System.Drawing.Color.White;
			appearance25.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.grDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance25;
			this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grDetalle.Location = new System.Drawing.Point(0, 0);
			this.grDetalle.Name = "grDetalle";
			this.grDetalle.Size = new System.Drawing.Size(776, 183);
			this.grDetalle.TabIndex = 2;
			this.grDetalle.Text = "Detalle Documentos";
			// 
			// frmConsultaLibro
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(776, 326);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelabajo);
			this.Controls.Add(this.panelsd);
			this.Name = "frmConsultaLibro";
			this.Text = "Consulta Libro Auxiliar de Bancos";
			this.Activated += new System.EventHandler(this.frmConsultaLibro_Activated);
			this.panelsd.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).EndInit();
			this.panelsuperior.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoLibros)).EndInit();
			this.panel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).EndInit();
			this.panelabajo.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Enter walks focus from account to Desde to Hasta to the Cargar Datos button, together
		/// with the two KeyDown handlers further down.
		/// </summary>
		private void cmbDesde_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
				cmbHasta.Focus();
		}

		private void CargarCuentas()
		{
			// The inner join on codigobanco lists only accounts whose bank exists in b_banco.
			string vsql = "select numerocuenta,cba.codigobanco,bancodescripcion from public.b_cuentasbancarias cba,public.b_banco bco where bco.codigobanco = cba.codigobanco order by numerocuenta,cba.codigobanco";
			DataTable dta = new DataTable("dt1");
			Devart.Data.PostgreSql.PgSqlDataAdapter da = new Devart.Data.PostgreSql.PgSqlDataAdapter(vsql,psConnnection);
			da.Fill(dta);
			cmbNumeroCuenta.DataSource = dta;
			// The text shown is the account number, while Value holds the bank code, which later
			// queries pass as an integer parameter.
			cmbNumeroCuenta.DisplayMember = "numerocuenta";
			cmbNumeroCuenta.ValueMember = "codigobanco";
		}

		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void cmdNuevo_Click(object sender, System.EventArgs e)
		{
			// Clearing txtFiltro raises its ValueChanged, which also removes the grid filters. The
			// account and dates are kept.
			dtDetalle.Clear();
			txtSaldoLibros.Value = 0;
			txtFiltro.Text = "";
			cmbNumeroCuenta.Focus();

		}

		private void cmbHasta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
				cmdCargarDatos.Focus();
		}

		private void cmdCargarDatos_Click(object sender, System.EventArgs e)
		{
			CargarSaldoAnteriorLibros();
			CargarDatosGrid();
			grDetalle.Focus();
		}

		private void CargarSaldoAnteriorLibros()
		{
			Devart.Data.PostgreSql.PgSqlCommand cmd = new PgSqlCommand("select saldo_libros from public.b_sp_devuelve_saldo_conciliados_anteriores(:numerocuenta, :codigobanco, :hasta)",psConnnection);
			cmd.Parameters.Add("numerocuenta",PgSqlType.VarChar).Value = cmbNumeroCuenta.Text.Trim();
			cmd.Parameters.Add("codigobanco",PgSqlType.Int).Value = cmbNumeroCuenta.Value;
			// The Desde date is passed as :hasta, so the balance stops at the start of the range
			// shown in the grid.
			cmd.Parameters.Add("hasta",PgSqlType.Date).Value = cmbDesde.Value;

			// ExecuteScalar returns the first column of the first row, or null when the function
			// returns no rows. It needs the connection to be open already.
			txtSaldoLibros.Value = cmd.ExecuteScalar();
		}

		private void CargarDatosGrid()
		{
			// Fill adds to the rows already present, so the table is emptied first to drop the
			// previous account's results.
			dtDetalle.Clear();
			Devart.Data.PostgreSql.PgSqlCommand cmd = new PgSqlCommand("select * from public.b_devuelve_consulta_libros_bancos (:desde, :hasta,:numerocuenta, :codigobanco)",psConnnection);
			cmd.Parameters.Add("desde",PgSqlType.Date).Value = cmbDesde.Value;
			cmd.Parameters.Add("hasta",PgSqlType.Date).Value = cmbHasta.Value;
			cmd.Parameters.Add("numerocuenta",PgSqlType.VarChar).Value = cmbNumeroCuenta.Text.Trim();
			cmd.Parameters.Add("codigobanco",PgSqlType.Int).Value = cmbNumeroCuenta.Value;
			Devart.Data.PostgreSql.PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
			da.Fill(dtDetalle);
		}

		private void txtFiltro_ValueChanged(object sender, System.EventArgs e)
		{
			// Every change drops all column filters first, so only one condition is ever active,
			// and empty text leaves the grid unfiltered.
			grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
			if(txtFiltro.Text  != "")
			{
				// The values 1, 2 and 3 come from the designer's option items. For example, option
				// 2 with text "CH" becomes Like "*CH*" on tipodocumento. The filter is reapplied
				// only when the text changes, not when the option alone changes.
				switch(System.Convert.ToInt32(OpcionFiltro.Value))
				{
					case 1:

						grDetalle.DisplayLayout.Bands[0].ColumnFilters["fechacontabilizacion"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
						break;
					case 2:
						grDetalle.DisplayLayout.Bands[0].ColumnFilters["tipodocumento"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
						break;
					case 3:
						grDetalle.DisplayLayout.Bands[0].ColumnFilters["numerodocumento"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
						break;
					default :
						break;
				}
			}
		}

		private void cmdImprimir_Click(object sender, System.EventArgs e)
		{
			// An account must be selected, because Convert.ToInt32 throws on a DBNull value.
			GrapeCity.ActiveReports.SectionReport report = new rptLibroBancos(psConnnection, System.Convert.ToDateTime(cmbDesde.Value), System.Convert.ToDateTime(cmbHasta.Value), System.Convert.ToString(cmbNumeroCuenta.Text.Trim()), System.Convert.ToInt32(cmbNumeroCuenta.Value));
			frmReporteador frm = new frmReporteador(report);
			// The report window opens without blocking, as a child of the same MDI parent.
			frm.MdiParent = this.MdiParent;
			frm.Show();
		}

		private void cmbNumeroCuenta_ValueChanged(object sender, System.EventArgs e)
		{
			dtDetalle.Clear();
			txtSaldoLibros.Value = 0;
			// With no selection, the panels go back to ControlDark, while the bank name and logo
			// stay as they were.
			if (cmbNumeroCuenta.Value != DBNull.Value)
				CargarLogo(System.Convert.ToInt32(cmbNumeroCuenta.Value));
			else
			{
				panelabajo.BackColor = Color.FromKnownColor(KnownColor.ControlDark) ;
				panelsuperior.BackColor = Color.FromKnownColor(KnownColor.ControlDark) ;
			}
		}

		private void CargarLogo(int codigobanco)
		{
			PgSqlDataReader dr = null;
			try
			{
				// Only the first row is read. Its r, g and b columns give the panel color, and the
				// directory joined to the file name gives the logo path.
				Devart.Data.PostgreSql.PgSqlCommand cmdconfig = new Devart.Data.PostgreSql.PgSqlCommand("select bancodescripcion,r,g,b, (directorio|| archivologo) as directorio from public.b_banco bco,public.b_configuracionbancos con where sucursal = :sucursal and codigobanco = :codigobanco",psConnnection);
				cmdconfig.Parameters.Add("sucursal",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal;
				cmdconfig.Parameters.Add("codigobanco",Devart.Data.PostgreSql.PgSqlType.Int).Value = codigobanco;
				dr = cmdconfig.ExecuteReader();
				// The result of Read is not checked. If no row exists, the first Get call throws
				// and the empty catch leaves the earlier name, colors and logo in place.
				dr.Read();
				lblNombreBanco.Text = dr.GetString(0);
				// Color.FromArgb throws for any component outside 0 to 255, which the catch also
				// absorbs.
				System.Drawing.Color color = System.Drawing.Color.FromArgb(dr.GetInt32(1),dr.GetInt32(2),dr.GetInt32(3));
				panelabajo.BackColor = color;
				panelsuperior.BackColor = color;
				panelabajo.Refresh();
				panelsuperior.Refresh();
				// The image is read from a file path. A missing file throws after the name and
				// colors have already changed.
				System.Drawing.Bitmap bmp = new Bitmap(dr.GetString(4));
				logobanco.Image = bmp;
				dr.Close();
			}
			catch(Exception)
			{
			}
			finally
			{
				// Closes the reader on every exit path, including after an exception.
				if (dr != null)
					dr.Close();
			}
		}

		private void frmConsultaLibro_Activated(object sender, System.EventArgs e)
		{
			// Runs each time the form regains activation, for example on return from the report
			// window.
			cmbNumeroCuenta.Focus();
		}

		private void cmbNumeroCuenta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
				cmbDesde.Focus();
		}



	}
}
