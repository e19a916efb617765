/*
 * Queries disbursement entries for a date range from PostgreSQL into a typed DataSet and shows
 * them in a three-band hierarchical grid. Loading clears the DataSet, fills the top-level table
 * from a stored function, and colours each row's date cell by its audit flag. Expanding a top row
 * then fetches its accounting lines and reimbursement lines into the two child tables, and
 * highlights one account line's debit depending on those results. Enter or double-click opens an
 * editing form chosen from the row's reimbursement flag and cheque text. Every query uses the one
 * connection handed to the constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Galnelin.Core;
using Facturacion;
using Core.Clases;

namespace Galnelin.CuentasxCobrar
{
	/// <summary>
	/// Summary description for frmConsultaEgresosMaster.
	/// </summary>
	public class frmConsultaEgresosMaster : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraButton cmdSalir21;
		private Infragistics.Win.Misc.UltraButton cmdLimpiar;
		private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
		private Galnelin.CuentasxCobrar.DataSets.dsConsultaEgresos dsConsultaEgresos;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaDesde;
  		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaHasta;
        private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbDepto;
		/// <summary>
		/// Shared by every query and command in the form and handed on to the editing forms it
		/// opens; the form never opens or closes it itself.
		/// </summary>
		private PgSqlConnection psConnection;
		private string sSucursal;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private GroupBox groupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFiltro;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colorAUdita;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colorNoAuditada;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionFiltro;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker Colorpartidanula;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        /// <summary>
        /// Kept only to pass on to the note-posting and bank-audit forms opened from the grid.
        /// </summary>
        private string sUser;
        private Galnelin.Core.Users_Login.UsersLogin UserActual;
        /// <summary>
        /// Index of the top-level row last opened for editing; cmdCargarDatos_Click uses it to
        /// reselect that row after a reload.
        /// </summary>
        private int RowIndexActual;
		public frmConsultaEgresosMaster(PgSqlConnection pConnection, string pSucursal, string pUser,Galnelin.Core.Users_Login.UsersLogin ObjetoUsuarioLogin)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.UserActual = ObjetoUsuarioLogin;
			// Both range ends start at today, so the first load covers a single day.
			this.cmbFechaDesde.Value = cmbFechaHasta.Value = DateTime.Now;
            this.psConnection = pConnection;
			this.sSucursal = pSucursal;
			this.sUser = pUser;
			// Must run after InitializeComponent, because it looks up bands and columns that the
			// designer code has just created.
			coSetGridSummaries();
			// Fills the hidden combo that serves as the editor of the "depto" column, so
			// department codes show as descriptions.
			CargarDeptos();
		}
		private void CargarDeptos()
		{
			PgSqlDataAdapter da = new PgSqlDataAdapter("select deptoid,descripcion from contabilidad.departamentos order by deptoid", psConnection);
			DataTable dt1 = new DataTable("dt1");
			da.Fill(dt1);
			this.cmbDepto.DataSource = dt1;
			this.cmbDepto.ValueMember = "deptoid";
			this.cmbDepto.DisplayMember = "descripcion";
		
		}
			
		/// <summary>
		/// Adds sum footers with thousands separators and two decimals. Bands[0] is the top-level
		/// table and Bands[2] the accounting lines (debe and haber totals). Bands[1] is the
		/// reimbursement lines, which get only an ISV total.
		/// </summary>
		private void coSetGridSummaries()
		{
			//Each time a row is added, updated, or deleted, summaries will be re-calculated.
			UltraGridBand bandParent = grDetalle.DisplayLayout.Bands[0];
			// The index follows the order in which InitializeComponent adds bands to
			// BandsSerializer: top level, then reimbursement, then accounting lines.
			UltraGridBand bandSum1 = grDetalle.DisplayLayout.Bands[2];
			UltraGridBand bandSum2 = grDetalle.DisplayLayout.Bands[1];
			SummarySettings summaryMonto1 = bandParent.Summaries.Add(SummaryType.Sum, bandParent.Columns["debe"]);
			SummarySettings summaryMonto2 = bandParent.Summaries.Add(SummaryType.Sum, bandParent.Columns["haber"]);
			SummarySettings summaryMonto3 = bandSum1.Summaries.Add(SummaryType.Sum, bandSum1.Columns["debe"]);
			SummarySettings summaryMonto4 = bandSum1.Summaries.Add(SummaryType.Sum, bandSum1.Columns["haber"]);
			// The ISV sum added next is the only summary on this band. grDetalle_BeforeRowExpanded
			// depends on that when it reads SummaryValues[0].
			bandSum2.Columns["montoisv"].AllowRowSummaries = AllowRowSummaries.True; 
			SummarySettings summaryMonto5 = bandSum2.Summaries.Add(SummaryType.Sum, bandSum2.Columns["montoisv"]);
			summaryMonto1.DisplayFormat = "{0:#,##0.00}";
			summaryMonto2.DisplayFormat = "{0:#,##0.00}";
			summaryMonto3.DisplayFormat = "{0:#,##0.00}";
			summaryMonto4.DisplayFormat = "{0:#,##0.00}";
			summaryMonto5.DisplayFormat = "{0:#,##0.00}";
			summaryMonto5.Appearance.BackColor = System.Drawing.Color.PaleGreen;
			summaryMonto5.Appearance.BackColor2 = System.Drawing.Color.PaleGreen;
		}
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaEgresosMaster));
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("detalle1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("auditada");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocheque");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("beneficiario");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("banco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechapartida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("es_reembolso");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_detalle1_detalle_reembolso");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_detalle1_partidadetalle1");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_detalle1_detalle_reembolso", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocheque");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("banco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproveedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombreproveedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechafactura");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montocompra");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montoisv");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.RowLayout rowLayout2 = new Infragistics.Win.UltraWinGrid.RowLayout("123");
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo1 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "numerocheque", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo2 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "codigobanco", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo3 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "banco", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo4 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "codigoproveedor", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo5 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "nombreproveedor", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo6 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "numerodocumento", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo7 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "tipodocumento", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo8 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "fechafactura", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo9 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "montocompra", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo10 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "montoisv", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_detalle1_partidadetalle1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("excenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("depto");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.cmbBanco = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbDepto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFiltro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.OpcionFiltro = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
            this.cmbFechaHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbFechaDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.Colorpartidanula = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.colorAUdita = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.colorNoAuditada = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir21 = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsConsultaEgresos = new Galnelin.CuentasxCobrar.DataSets.dsConsultaEgresos();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDepto)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaDesde)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Colorpartidanula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorAUdita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorNoAuditada)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultaEgresos)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbBanco
            // 
            this.cmbBanco.CheckedListSettings.CheckStateMember = "";
            this.cmbBanco.Location = new System.Drawing.Point(16, 64);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbBanco.Size = new System.Drawing.Size(24, 22);
            this.cmbBanco.TabIndex = 14;
            this.cmbBanco.Visible = false;
            // 
            // cmbDepto
            // 
            this.cmbDepto.CheckedListSettings.CheckStateMember = "";
            this.cmbDepto.Location = new System.Drawing.Point(0, 72);
            this.cmbDepto.Name = "cmbDepto";
            this.cmbDepto.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbDepto.Size = new System.Drawing.Size(16, 22);
            this.cmbDepto.TabIndex = 12;
            this.cmbDepto.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Controls.Add(this.cmbBanco);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.cmbDepto);
            this.panel1.Controls.Add(this.cmdCargarDatos);
            this.panel1.Controls.Add(this.cmbFechaHasta);
            this.panel1.Controls.Add(this.cmbFechaDesde);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(688, 56);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.txtFiltro);
            this.groupBox1.Controls.Add(this.OpcionFiltro);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Location = new System.Drawing.Point(320, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 56);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtrar por:";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFiltro.Location = new System.Drawing.Point(3, 32);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(362, 21);
            this.txtFiltro.TabIndex = 1;
            this.txtFiltro.ValueChanged += new System.EventHandler(this.txtFiltro_ValueChanged);
            // 
            // OpcionFiltro
            // 
            this.OpcionFiltro.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OpcionFiltro.CheckedIndex = 0;
            this.OpcionFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "Fecha";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "Cheque";
            valueListItem3.DataValue = ((short)(3));
            valueListItem3.DisplayText = "Beneficiario";
            valueListItem4.DataValue = ((short)(4));
            valueListItem4.DisplayText = "Banco";
            valueListItem5.DataValue = ((short)(5));
            valueListItem5.DisplayText = "#Asiento";
            valueListItem6.DataValue = ((short)(6));
            valueListItem6.DisplayText = "Valor";
            this.OpcionFiltro.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.OpcionFiltro.Location = new System.Drawing.Point(3, 16);
            this.OpcionFiltro.Name = "OpcionFiltro";
            this.OpcionFiltro.Size = new System.Drawing.Size(362, 24);
            this.OpcionFiltro.TabIndex = 2;
            this.OpcionFiltro.Text = "Fecha";
            // 
            // cmdCargarDatos
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.cmdCargarDatos.Appearance = appearance2;
            this.cmdCargarDatos.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdCargarDatos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdCargarDatos.Location = new System.Drawing.Point(200, 8);
            this.cmdCargarDatos.Name = "cmdCargarDatos";
            this.cmdCargarDatos.Size = new System.Drawing.Size(81, 44);
            this.cmdCargarDatos.TabIndex = 4;
            this.cmdCargarDatos.Text = "Cargar Datos";
            this.cmdCargarDatos.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdCargarDatos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
            // 
            // cmbFechaHasta
            // 
            this.cmbFechaHasta.DateButtons.Add(dateButton1);
            this.cmbFechaHasta.Location = new System.Drawing.Point(80, 32);
            this.cmbFechaHasta.Name = "cmbFechaHasta";
            this.cmbFechaHasta.NonAutoSizeHeight = 23;
            this.cmbFechaHasta.Size = new System.Drawing.Size(112, 21);
            this.cmbFechaHasta.TabIndex = 3;
            this.cmbFechaHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaHasta_KeyDown);
            // 
            // cmbFechaDesde
            // 
            this.cmbFechaDesde.DateButtons.Add(dateButton2);
            this.cmbFechaDesde.Location = new System.Drawing.Point(80, 8);
            this.cmbFechaDesde.Name = "cmbFechaDesde";
            this.cmbFechaDesde.NonAutoSizeHeight = 23;
            this.cmbFechaDesde.Size = new System.Drawing.Size(112, 21);
            this.cmbFechaDesde.TabIndex = 2;
            this.cmbFechaDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaDesde_KeyDown);
            // 
            // ultraLabel2
            // 
            appearance3.FontData.BoldAsString = "True";
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Location = new System.Drawing.Point(40, 32);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(38, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Hasta:";
            // 
            // ultraLabel1
            // 
            appearance4.FontData.BoldAsString = "True";
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Location = new System.Drawing.Point(40, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Desde:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel3.Controls.Add(this.ultraLabel6);
            this.panel3.Controls.Add(this.ultraLabel5);
            this.panel3.Controls.Add(this.Colorpartidanula);
            this.panel3.Controls.Add(this.ultraLabel4);
            this.panel3.Controls.Add(this.ultraLabel3);
            this.panel3.Controls.Add(this.colorAUdita);
            this.panel3.Controls.Add(this.colorNoAuditada);
            this.panel3.Controls.Add(this.cmdLimpiar);
            this.panel3.Controls.Add(this.cmdSalir21);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 326);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(688, 40);
            this.panel3.TabIndex = 2;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // ultraLabel6
            // 
            appearance5.FontData.BoldAsString = "True";
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.ultraLabel6.Appearance = appearance5;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(304, 4);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(200, 32);
            this.ultraLabel6.TabIndex = 8;
            this.ultraLabel6.Text = "Presione F6 para mostrar opciones de exportacion de datos";
            // 
            // ultraLabel5
            // 
            appearance6.ForeColor = System.Drawing.Color.White;
            this.ultraLabel5.Appearance = appearance6;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(213, 5);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel5.TabIndex = 7;
            this.ultraLabel5.Text = "Partida Nula";
            // 
            // Colorpartidanula
            // 
            this.Colorpartidanula.Color = System.Drawing.Color.MistyRose;
            this.Colorpartidanula.Location = new System.Drawing.Point(160, 0);
            this.Colorpartidanula.Name = "Colorpartidanula";
            this.Colorpartidanula.Size = new System.Drawing.Size(43, 21);
            this.Colorpartidanula.TabIndex = 6;
            this.Colorpartidanula.Text = "MistyRose";
            this.Colorpartidanula.ColorChanged += new System.EventHandler(this.Colorpartidanula_ColorChanged);
            // 
            // ultraLabel4
            // 
            appearance7.ForeColor = System.Drawing.Color.White;
            this.ultraLabel4.Appearance = appearance7;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(56, 24);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "Auditada";
            // 
            // ultraLabel3
            // 
            appearance8.ForeColor = System.Drawing.Color.White;
            this.ultraLabel3.Appearance = appearance8;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(56, 4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "No Auditada";
            // 
            // colorAUdita
            // 
            this.colorAUdita.Color = System.Drawing.Color.Khaki;
            this.colorAUdita.Location = new System.Drawing.Point(0, 20);
            this.colorAUdita.Name = "colorAUdita";
            this.colorAUdita.Size = new System.Drawing.Size(44, 21);
            this.colorAUdita.TabIndex = 3;
            this.colorAUdita.Text = "Khaki";
            this.colorAUdita.ColorChanged += new System.EventHandler(this.colorNoAUdita_ColorChanged);
            // 
            // colorNoAuditada
            // 
            this.colorNoAuditada.Color = System.Drawing.Color.LightBlue;
            this.colorNoAuditada.Location = new System.Drawing.Point(0, 0);
            this.colorNoAuditada.Name = "colorNoAuditada";
            this.colorNoAuditada.Size = new System.Drawing.Size(44, 21);
            this.colorNoAuditada.TabIndex = 2;
            this.colorNoAuditada.Text = "LightBlue";
            this.colorNoAuditada.ColorChanged += new System.EventHandler(this.colorAuditad_ColorChanged);
            // 
            // cmdLimpiar
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.cmdLimpiar.Appearance = appearance9;
            this.cmdLimpiar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdLimpiar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdLimpiar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdLimpiar.Location = new System.Drawing.Point(538, 0);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(75, 40);
            this.cmdLimpiar.TabIndex = 1;
            this.cmdLimpiar.Text = "Limpiar";
            this.cmdLimpiar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdLimpiar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // cmdSalir21
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            this.cmdSalir21.Appearance = appearance10;
            this.cmdSalir21.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdSalir21.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdSalir21.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSalir21.Location = new System.Drawing.Point(613, 0);
            this.cmdSalir21.Name = "cmdSalir21";
            this.cmdSalir21.Size = new System.Drawing.Size(75, 40);
            this.cmdSalir21.TabIndex = 0;
            this.cmdSalir21.Text = "Salir";
            this.cmdSalir21.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdSalir21.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdSalir21.Click += new System.EventHandler(this.cmdSalir21_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grDetalle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(688, 270);
            this.panel2.TabIndex = 3;
            // 
            // grDetalle
            // 
            this.grDetalle.DataSource = this.dsConsultaEgresos.detalle1;
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grDetalle.DisplayLayout.Appearance = appearance11;
            this.grDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.AddButtonCaption = "cuentas";
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.Header.Caption = "Fecha Doc.";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(73, 0);
            ultraGridColumn6.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn7.Header.Caption = "# Cheque";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(107, 0);
            ultraGridColumn7.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn8.Header.Caption = "Beneficiario";
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(158, 0);
            ultraGridColumn8.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            appearance12.TextHAlignAsString = "Right";
            ultraGridColumn9.CellAppearance = appearance12;
            ultraGridColumn9.Header.Caption = "#Asiento";
            ultraGridColumn9.Header.VisiblePosition = 6;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(66, 0);
            ultraGridColumn9.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            appearance13.TextHAlignAsString = "Right";
            ultraGridColumn10.CellAppearance = appearance13;
            ultraGridColumn10.Format = "#,##0.00";
            ultraGridColumn10.Header.Caption = "Monto";
            ultraGridColumn10.Header.VisiblePosition = 3;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Width = 117;
            ultraGridColumn11.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            appearance14.TextHAlignAsString = "Right";
            ultraGridColumn11.CellAppearance = appearance14;
            ultraGridColumn11.Format = "#,##0.00";
            ultraGridColumn11.Header.Caption = "Haber";
            ultraGridColumn11.Header.VisiblePosition = 5;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Width = 119;
            ultraGridColumn12.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.EditorComponent = this.cmbBanco;
            ultraGridColumn12.Header.Caption = "Banco";
            ultraGridColumn12.Header.VisiblePosition = 7;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn13.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn13.Header.Caption = "#Cuenta";
            ultraGridColumn13.Header.VisiblePosition = 8;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn15.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn15.Header.VisiblePosition = 9;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn16.Header.Caption = "Fecha Partida";
            ultraGridColumn16.Header.VisiblePosition = 10;
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(70, 0);
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1.Header.VisiblePosition = 11;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 12;
            ultraGridColumn3.Header.VisiblePosition = 13;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridBand1.Override.SummaryFooterAppearance = appearance22;
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridBand1.Override.SummaryValueAppearance = appearance23;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand1.SummaryFooterCaption = "Totales";
            ultraGridColumn29.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn29.Header.VisiblePosition = 0;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Width = 59;
            ultraGridColumn30.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn30.Header.VisiblePosition = 1;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 63;
            ultraGridColumn34.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn34.Header.VisiblePosition = 2;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 61;
            ultraGridColumn36.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn36.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn36.Header.Caption = "Código";
            ultraGridColumn36.Header.VisiblePosition = 3;
            ultraGridColumn36.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(63, 0);
            ultraGridColumn36.Width = 69;
            ultraGridColumn37.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn37.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn37.Header.Caption = "Proveedor";
            ultraGridColumn37.Header.VisiblePosition = 4;
            ultraGridColumn37.Width = 72;
            ultraGridColumn38.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn38.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn38.Header.Caption = "#Documento";
            ultraGridColumn38.Header.VisiblePosition = 5;
            ultraGridColumn38.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(73, 0);
            ultraGridColumn38.Width = 76;
            ultraGridColumn42.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn42.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn42.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn42.Header.Caption = "Tipo Documento";
            ultraGridColumn42.Header.VisiblePosition = 6;
            ultraGridColumn42.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            ultraGridColumn42.Width = 63;
            ultraGridColumn44.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn44.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn44.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn44.Header.Caption = "Fecha Documento";
            ultraGridColumn44.Header.VisiblePosition = 7;
            ultraGridColumn44.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(81, 0);
            ultraGridColumn44.Width = 56;
            ultraGridColumn45.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance28.TextHAlignAsString = "Right";
            ultraGridColumn45.CellAppearance = appearance28;
            ultraGridColumn45.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn45.Format = "#,##0.00";
            ultraGridColumn45.Header.Caption = "Monto Compra";
            ultraGridColumn45.Header.VisiblePosition = 8;
            ultraGridColumn45.Width = 60;
            ultraGridColumn46.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance29.TextHAlignAsString = "Right";
            ultraGridColumn46.CellAppearance = appearance29;
            ultraGridColumn46.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn46.Format = "#,##0.00";
            ultraGridColumn46.Header.Caption = "ISV";
            ultraGridColumn46.Header.VisiblePosition = 9;
            ultraGridColumn46.Width = 50;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn34,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn42,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46});
            appearance30.BackColor = System.Drawing.SystemColors.HotTrack;
            appearance30.BackColor2 = System.Drawing.SystemColors.HotTrack;
            appearance30.ForeColor = System.Drawing.Color.White;
            ultraGridBand3.Override.ActiveRowAppearance = appearance30;
            appearance31.BackColor = System.Drawing.Color.White;
            appearance31.BackColor2 = System.Drawing.Color.Honeydew;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridBand3.Override.RowAppearance = appearance31;
            appearance32.BackColor = System.Drawing.Color.White;
            appearance32.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridBand3.Override.SummaryFooterAppearance = appearance32;
            appearance33.BackColor = System.Drawing.Color.White;
            appearance33.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridBand3.Override.SummaryValueAppearance = appearance33;
            rowLayout2.ColumnInfos.AddRange(new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo[] {
            rowLayoutColumnInfo1,
            rowLayoutColumnInfo2,
            rowLayoutColumnInfo3,
            rowLayoutColumnInfo4,
            rowLayoutColumnInfo5,
            rowLayoutColumnInfo6,
            rowLayoutColumnInfo7,
            rowLayoutColumnInfo8,
            rowLayoutColumnInfo9,
            rowLayoutColumnInfo10});
            rowLayout2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridBand3.RowLayouts.AddRange(new Infragistics.Win.UltraWinGrid.RowLayout[] {
            rowLayout2});
            ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand3.SummaryFooterCaption = "Totales";
            ultraGridColumn17.Header.VisiblePosition = 0;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 85;
            ultraGridColumn18.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn18.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn18.Header.Caption = "Código Cuenta";
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(70, 0);
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Width = 108;
            ultraGridColumn19.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn19.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn19.Header.Caption = "Descripción Cuenta";
            ultraGridColumn19.Header.VisiblePosition = 2;
            ultraGridColumn19.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(240, 0);
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn19.Width = 86;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance17.TextHAlignAsString = "Right";
            ultraGridColumn20.CellAppearance = appearance17;
            ultraGridColumn20.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn20.Format = "#,##0.00";
            ultraGridColumn20.Header.Caption = "Debe";
            ultraGridColumn20.Header.VisiblePosition = 3;
            ultraGridColumn20.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn20.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(83, 0);
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn20.Width = 84;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance18.TextHAlignAsString = "Right";
            ultraGridColumn21.CellAppearance = appearance18;
            ultraGridColumn21.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn21.Format = "#,##0.00";
            ultraGridColumn21.Header.Caption = "Haber";
            ultraGridColumn21.Header.VisiblePosition = 4;
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn21.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(83, 0);
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn21.Width = 80;
            ultraGridColumn22.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn22.Header.Caption = "Excenta";
            ultraGridColumn22.Header.VisiblePosition = 5;
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.Width = 69;
            ultraGridColumn23.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn23.Header.Caption = "Sucursal";
            ultraGridColumn23.Header.VisiblePosition = 6;
            ultraGridColumn23.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn23.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(43, 0);
            ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn23.Width = 101;
            ultraGridColumn24.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn24.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn24.EditorComponent = this.cmbDepto;
            ultraGridColumn24.Header.Caption = "Depto";
            ultraGridColumn24.Header.VisiblePosition = 7;
            ultraGridColumn24.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn24.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(81, 0);
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn24.Width = 101;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24});
            appearance20.BackColor = System.Drawing.Color.White;
            appearance20.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridBand2.Override.SummaryFooterAppearance = appearance20;
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridBand2.Override.SummaryValueAppearance = appearance21;
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridBand2.SummaryFooterCaption = "Totales";
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDetalle.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grDetalle.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            appearance19.TextHAlignAsString = "Right";
            this.grDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance19;
            this.grDetalle.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDetalle.Location = new System.Drawing.Point(0, 0);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(688, 270);
            this.grDetalle.TabIndex = 0;
            this.grDetalle.Text = "Detalle de Egresos [PRESIONE ENTER O DE DOBLE CLICK PARA MODIFICAR ASIENTO]";
            this.grDetalle.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grDetalle_InitializeLayout);
            this.grDetalle.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grDetalle_BeforeRowExpanded);
            this.grDetalle.DoubleClick += new System.EventHandler(this.grDetalle_DoubleClick);
            this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
            // 
            // dsConsultaEgresos
            // 
            this.dsConsultaEgresos.DataSetName = "dsConsultaEgresos";
            this.dsConsultaEgresos.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsConsultaEgresos.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmConsultaEgresosMaster
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(688, 366);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "frmConsultaEgresosMaster";
            this.Text = "CONSULTA MASTER DE EGRESOS";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConsultaEgresosMaster_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDepto)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaDesde)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Colorpartidanula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorAUdita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorNoAuditada)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultaEgresos)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void cmdSalir21_Click(object sender, System.EventArgs e)
		{
			this.Close();

		}

		/// <summary>
		/// Clears every table in the DataSet and the top band's column filters. The filter text box
		/// keeps its text.
		/// </summary>
		private void cmdLimpiar_Click(object sender, System.EventArgs e)
		{
			dsConsultaEgresos.Clear();
			grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
			cmbFechaDesde.Focus();
		}

		/// <summary>
		/// Reload sequence: empty the DataSet, refill the top level, recolour, then try to reselect
		/// the row that was last edited.
		/// </summary>
		private void cmdCargarDatos_Click(object sender, System.EventArgs e)
		{
			this.dsConsultaEgresos.Clear();
			CargarFilaPadres();
            // Colours must be reapplied after each fill, because the new grid rows are created
            // without them.
            PintarGrid();
			grDetalle.Focus();
            // Index 0 is not reselected. An index past the new row count, for example 12 when only
            // 8 rows came back, is reset to 0 rather than used.
            if (RowIndexActual > 0)
            {
                if (RowIndexActual < grDetalle.Rows.Count)
                {
                    grDetalle.ActiveRow = grDetalle.Rows[RowIndexActual];
                    grDetalle.ActiveRow.Selected = true;
                }
                else
                {
                    RowIndexActual = 0;
                }
            }
		}

        /// <summary>
        /// Walks only the top-level rows. A null audit flag is coloured like a false one, so DBNull
        /// never reaches Convert.ToBoolean.
        /// </summary>
        private void PintarGrid()
        {
            foreach (UltraGridRow row in grDetalle.Rows)
            {
                if (row.Cells["auditada"].Value == System.DBNull.Value)
                {
                    row.Cells["fecha"].Appearance.BackColor = this.colorNoAuditada.Color;
                    continue;
                }
                if (System.Convert.ToBoolean(row.Cells["auditada"].Value))
                {
                    row.Cells["fecha"].Appearance.BackColor = this.colorAUdita.Color;
                }
                else
                {
                    row.Cells["fecha"].Appearance.BackColor = this.colorNoAuditada.Color;
                }
            }
        }

		/// <summary>
		/// Loads the top-level rows for the chosen date range. The extra numeropartida1 column
		/// repeats numeropartida under a second name.
		/// </summary>
		private void CargarFilaPadres()
		{
            PgSqlDataAdapter da1 = new PgSqlDataAdapter("select *,numeropartida as numeropartida1 from contabilidad.sp_devuelve_cuentas_egresos_modificada(:desde,:hasta)", psConnection);
			// Both dates are sent as SQL date parameters, so any time of day in the combos does
			// not narrow the range.
			da1.SelectCommand.Parameters.Add("desde", PgSqlType.Date).Value = cmbFechaDesde.Value;
			da1.SelectCommand.Parameters.Add("hasta", PgSqlType.Date).Value = cmbFechaHasta.Value;
			try
			{
				da1.Fill(dsConsultaEgresos.detalle1);
			}
			catch (Exception ex)
			{
				// On failure the error text is shown and the table keeps whatever rows were filled
				// before the exception.
				MessageBox.Show(ex.Message, "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Child rows are loaded lazily, each time a top-level row is about to expand. Expanding
		/// rows in other bands does nothing.
		/// </summary>
		private void grDetalle_BeforeRowExpanded(object sender, CancelableRowEventArgs e)
		{
			if (e.Row.Band == grDetalle.DisplayLayout.Bands[0])
			{
				string sSql = "select codigocuenta,descripcion,sucursal,depto,debe,haber,numeropartida,excenta " +
					"from contabilidad.sp_devuelve_detalle_partida(:numeropartida, :codigomoneda)";

				PgSqlCommand cmd2 = new PgSqlCommand (sSql, psConnection);
				// The second parameter is fixed at 1 for every expansion.
				cmd2.Parameters.Add("numeropartida", PgSqlType.Int4).Value = e.Row.Cells["numeropartida"].Value;
				cmd2.Parameters.Add("codigomoneda", PgSqlType.Int4).Value = 1;

				PgSqlDataAdapter da2 = new PgSqlDataAdapter(cmd2);
				try
				{
					// Errors from this fill are caught and discarded, so the accounting band can
					// simply come up empty.
					da2.Fill(dsConsultaEgresos.partidadetalle1);
				}
				catch (Exception ex )
				{string f = ex.Message + ex.StackTrace + ex.Source;
				}
				// Reimbursement lines tied to this row's cheque, matched on document number, bank
				// code and account number, excluding voided cheques, with supplier names looked up
				// per line.
				sSql = "select ch.numerodocumento as numerocheque,\r\n" + 
					"\t                               ch.numerocuentabancaria as banco,\r\n" +	
					"                                   ch.codigobanco,\r\n" +					
					"                                   det.codigoproveedor,\r\n" +
					"                                   (select pro.nombre\r\n" +
					"                                    from public.proveedores pro\r\n" +
					"                                    where pro.codigoproveedor = det.codigoproveedor ) as nombreproveedor,\r\n" +
					"                                   det.numerodocumento,\r\n" +
					"                                   det.tipodocumento,\r\n" +
					"                                   det.fecha as fechafactura,\r\n" +
					"                                   det.montocompra,\r\n" +
					"                                   det.montoisv\r\n" +
					"                            from contabilidad.reembolso_cheque ch join\r\n" +
					"\t                             contabilidad.reembolso_detalle_cheque det on ch.reembolsoid = det.reembolsoid\r\n" +
					"                            where ch.numerodocumento = :numerodocumento and\r\n" +
					"                                  ch.codigobanco = :codigobanco and\r\n" +
					"                                  ch.numerocuentabancaria = :numerocuentabancaria and\r\n" +
					"                                  not ch.nulo\r\n" +
					"                            order by ch.reembolsoid, det.detalleid  ";
				cmd2 = new PgSqlCommand(sSql, psConnection);
				cmd2.Parameters.Add("numerodocumento",PgSqlType.VarChar).Value = e.Row.Cells["numerocheque"].Value.ToString();
				cmd2.Parameters.Add("codigobanco", PgSqlType.Int4).Value = e.Row.Cells["codigobanco"].Value;
				cmd2.Parameters.Add("numerocuentabancaria", PgSqlType.VarChar).Value = e.Row.Cells["banco"].Value.ToString();
				// Removes reimbursement rows left from an earlier expansion so they are not
				// stacked on the refill. Delete(false) skips the confirmation prompt, and the
				// break stops the loop if a row refuses deletion.
				while (e.Row.ChildBands[0].Rows.Count > 0)
					if (!e.Row.ChildBands[0].Rows[0].Delete(false))
						break;
				 
				try
				{
					da2 = new PgSqlDataAdapter(cmd2);
					// Errors here are swallowed as well, which leaves the reimbursement band
					// empty.
					da2.Fill(dsConsultaEgresos.detalle_reembolso);
				}
				catch (Exception)
                {
				}
                // ChildBands[0] holds the reimbursement rows and ChildBands[1] the accounting
                // lines, as the columns read below show. With reimbursement rows present, the line
                // for the fixed account code turns PaleGreen only if its debe equals the ISV
                // total. With no reimbursement rows, that line turns Salmon whatever its amount.
                if (e.Row.ChildBands[0].Rows.Count > 0)
                {
                    // This is the montoisv sum registered in coSetGridSummaries. For example, ISV
                    // amounts of 15.00 and 30.00 give 45.00, so only a debit of exactly 45.00 on
                    // that account is highlighted.
                    decimal value = (decimal)e.Row.ChildBands[0].Rows.SummaryValues[0].Value;
                    foreach (UltraGridRow row2 in e.Row.ChildBands[1].Rows)
                    {

                        if (((decimal)row2.Cells["debe"].Value) == value && row2.Cells["codigocuenta"].Value.ToString().Trim() == "2-010302-01")
                        {
                            row2.Cells["debe"].Appearance.BackColor = System.Drawing.Color.PaleGreen;
                            continue;
                        }
                    }
                }
                else
                {
                    foreach (UltraGridRow row2 in e.Row.ChildBands[1].Rows)
                    {

                        if (row2.Cells["codigocuenta"].Value.ToString().Trim() == "2-010302-01")
                        {
                            row2.Cells["debe"].Appearance.BackColor = System.Drawing.Color.Salmon;
                            continue;
                        }
                    }
                }
			}
		}

		/// <summary>
		/// Returns the audit flag of the given entry. Convert.ToBoolean yields false when no row is
		/// found, and throws on a DBNull value.
		/// </summary>
		private bool bAuditado(int numeropartida)
		{
			string sSql = "select partidaauditada from contabilidad.partida where numeropartida = :num";
			PgSqlCommand cmd = new PgSqlCommand(sSql, psConnection);
			cmd.Parameters.Add("num", PgSqlType.Int4).Value = numeropartida;
			return Convert.ToBoolean(cmd.ExecuteScalar());
		}
		/// <summary>
		/// Fills the hidden combo used as the editor of the top band's "codigobanco" column, and
		/// sorts banks by description.
		/// </summary>
		private void CargarBancos()
		{
			string sSql = "select codigobanco,bancodescripcion from public.b_banco order by bancodescripcion";
			PgSqlDataAdapter da = new PgSqlDataAdapter(sSql, psConnection);

			DataTable dt1 = new DataTable("dt1");
			da.Fill(dt1);
			this.cmbBanco.DataSource = dt1;
			this.cmbBanco.DisplayMember = "bancodescripcion";
			this.cmbBanco.ValueMember = "codigobanco";
			this.cmbBanco.Focus();
		}

		/// <summary>
		/// Enter moves from the start date to the end date, and on the end date to the load button,
		/// so a range can be keyed in without the mouse.
		/// </summary>
		private void cmbFechaDesde_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.cmbFechaHasta.Focus();
		}

		private void cmbFechaHasta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.cmdCargarDatos.Focus();
		}

		private void grDetalle_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
		}

		private void grDetalle_DoubleClick(object sender, System.EventArgs e)
		{
			CargarPantallaMantenimientoPartida();
		}

		/// <summary>
		/// Opens the editor for the active row, but only when it belongs to the top band or the
		/// reimbursement band. Any exception inside is shown in a message box rather than
		/// propagated.
		/// </summary>
		private void CargarPantallaMantenimientoPartida()
		{
            if (grDetalle.ActiveRow != null && (grDetalle.ActiveRow.Band == grDetalle.DisplayLayout.Bands[0] || grDetalle.ActiveRow.Band == grDetalle.DisplayLayout.Bands[1]))
            {
                try
                {
                    if (grDetalle.ActiveRow != null)
                    {
                        // The index is stored before any form opens so a later reload can return
                        // to this row.
                        RowIndexActual = grDetalle.ActiveRow.Index;
                    }
                    #region preguntar si es reembolso con filtro no filtro
                    // When es_reembolso is false, the row's "haber" value is read as an integer
                    // code and passed as the transaction number or bank code. "debe" is passed as
                    // the cheque amount.
                    if (Convert.ToBoolean(this.grDetalle.ActiveRow.Cells["es_reembolso"].Value) == false)
                    {
                        string sNumeroCheque = this.grDetalle.ActiveRow.Cells["numerocheque"].Value.ToString();
                        int iCodigoBanco = Convert.ToInt32(this.grDetalle.ActiveRow.Cells["haber"].Value);
                        decimal dMontoCheque = System.Convert.ToDecimal(this.grDetalle.ActiveRow.Cells["debe"].Value);
                        int iNumeroPartida = 0;
                        // The entry number stays 0 when the cell is null or DBNull.
                        if (this.grDetalle.ActiveRow != null && this.grDetalle.ActiveRow.Cells["numeropartida"].Value != null && this.grDetalle.ActiveRow.Cells["numeropartida"].Value != System.DBNull.Value)
                            iNumeroPartida = System.Convert.ToInt32(this.grDetalle.ActiveRow.Cells["numeropartida"].Value);
                        // A cheque text containing "ND" opens the debit/credit note form on its
                        // modification tab. Every other text opens the bank audit form.
                        if (sNumeroCheque.Contains("ND"))
                        {
                            try
                            {
                                frmPosteoNotasDebitoCredito f = new frmPosteoNotasDebitoCredito(psConnection, this.sSucursal, sUser);
                                f.uTab.SelectedTab = f.uTab.Tabs["Modificacion"];
                                f.txtNumeroTransaccion.Value = iCodigoBanco;
                                f.NumeroPartida = iNumeroPartida;
                                f.txtNumeroTransaccion_Leave(this, System.EventArgs.Empty);
                                // When the movement is already reconciled, the amount field of the
                                // note form is disabled.
                                if (NDconciliada(iCodigoBanco))
                                    f.txtMonto2.Enabled = false;
                                f.RecuperarDetalleDocumentos(iNumeroPartida);
                                f.ShowDialog(this);
                            }
                            catch (Exception ex1)
                            {
                                MessageBox.Show(ex1.Message, "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            frmAuditoriaDeBanco f = new frmAuditoriaDeBanco(psConnection, iCodigoBanco, 1, sSucursal, dMontoCheque, sUser, this.UserActual);
                            f.cPartida_Detalle_Cheque.NumeroDeCheque = sNumeroCheque;
                            f.NumeroPartida = iNumeroPartida;
                            f.RecuperarDetalleDocumentos(iNumeroPartida);
                            f.ShowDialog();
                        }
                    }
                    else if (Convert.ToBoolean(this.grDetalle.ActiveRow.Cells["es_reembolso"].Value) == true)
                    {
                        //debo extraer el codigoid del reembolso, llamar a postereembolso y refrescar.
                        //string con el treo que es nr#reembolsoid
                        object obj = grDetalle.ActiveRow.Cells["numerocheque"].Value.ToString().Split('#')[1];
                        // The reimbursement id is the text after the first '#' in the cheque
                        // number. For example, "X#42" gives "42". Text without '#' throws inside
                        // Split(...)[1], and the outer catch reports it.
                        Galnelin.Core.CuentasxCobrar.Base.Reembolso r = new Galnelin.Core.CuentasxCobrar.Base.Reembolso(psConnection);
                        // Only a recovered, non-voided reimbursement opens the posting form in
                        // edit mode. A voided one, or one that cannot be recovered, shows an error
                        // dialog instead.
                        if (r.RecuperarRegistroSimple(System.Convert.ToInt32(obj)) == true)
                        {
                            if (r.Nulo == false)
                            {
                                frmPosteoReembolso frmpostereembolso = new frmPosteoReembolso(this.psConnection, this.sSucursal,
                                                r.ReembolsoID_Primary_Key, frmPosteoReembolso.ComportamientoPosteoReembolso.Edicion);
                                frmpostereembolso.ShowDialog();
                                // Reloads the grid after the modal form closes, so edits show, and
                                // the row saved in RowIndexActual is reselected.
                                cmdCargarDatos_Click(new object(), new EventArgs());
                            }
                            else
                            {
                                global::Core.Clases.CajaDialogo.CajaDialogo.Error("El Reembolso fue ANULADO Completamente");
                            }
                        }
                        else
                        {
                            global::Core.Clases.CajaDialogo.CajaDialogo.Error("El Reembolso " + obj + " no pudo ser recuperado");
                        }
                    }

                    #endregion
                }
                catch (Exception  ex)
                {
                    // Shows the message, source and stack trace together in one dialog.
                    MessageBox.Show("" + ex.Message + ex.Source + ex.StackTrace);
                }
            }
		}
        /// <summary>
        /// verifica si la ND esta conciliada
        /// </summary>
        private bool NDconciliada(int numerotransaccion)
        {
            // Returns the reconciled flag of a bank movement, looked up by transaction number. A
            // missing row converts to false.
            PgSqlCommand cmd = new PgSqlCommand("select conciliado from public.b_movimientosbancos where numerotransaccion = :numerotransaccion ", psConnection);
            cmd.Parameters.Add("numerotransaccion", PgSqlType.Int4).Value = numerotransaccion;
            return Convert.ToBoolean(cmd.ExecuteScalar());

        }

        /// <summary>
        /// Returns an entry's branch as text. ExecuteScalar returns null when no row matches, so
        /// ToString would throw there.
        /// </summary>
        private string ObtenerPartidaSucursal(int partida)
        {

            PgSqlCommand cmd = new PgSqlCommand("select sucursal from contabilidad.partida where numeropartida = :num", psConnection);
            cmd.Parameters.Add("num", PgSqlType.Int4).Value = partida;
            return cmd.ExecuteScalar().ToString();
        }





		/// <summary>
		/// Enter in the grid does the same as a double-click.
		/// </summary>
		private void grDetalle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				CargarPantallaMantenimientoPartida();
		}

		/// <summary>
		/// Wired to the colorNoAuditada picker. It only repaints the date cells with the current
		/// picker colours.
		/// </summary>
		private void colorAuditad_ColorChanged(object sender, System.EventArgs e)
		{
			PintarGrid();
		}

		/// <summary>
		/// Wired to the colorAUdita picker, with the same repaint.
		/// </summary>
		private void colorNoAUdita_ColorChanged(object sender, System.EventArgs e)
		{
			PintarGrid();
		}

        /// <summary>
        /// Each keystroke rebuilds the filter from scratch. Old conditions are cleared, and then a
        /// single wildcard Like condition is added to the column picked in OpcionFiltro (values 1
        /// to 6). For example, option 2 with text " 123 " filters numerocheque on "*123*". Empty
        /// text leaves the band unfiltered.
        /// </summary>
        private void txtFiltro_ValueChanged(object sender, System.EventArgs e)
        {
            this.grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            
            if (this.txtFiltro.Text != "")
            {
                switch (Convert.ToInt32(this.OpcionFiltro.Value))
                {
                    case 1: this.grDetalle.DisplayLayout.Bands[0].ColumnFilters["fecha"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + this.txtFiltro.Text.Trim() + "*");
                        break;
                    case 2: this.grDetalle.DisplayLayout.Bands[0].ColumnFilters["numerocheque"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + this.txtFiltro.Text.Trim() + "*");
                        break;
                    case 3: this.grDetalle.DisplayLayout.Bands[0].ColumnFilters["beneficiario"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + this.txtFiltro.Text.Trim() + "*");
                        break;
                    case 4: this.grDetalle.DisplayLayout.Bands[0].ColumnFilters["banco"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + this.txtFiltro.Text.Trim() + "*");
                        break;
                    case 5: this.grDetalle.DisplayLayout.Bands[0].ColumnFilters["numeropartida"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + this.txtFiltro.Text.Trim() + "*");
                        break;
                    case 6: this.grDetalle.DisplayLayout.Bands[0].ColumnFilters["debe"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + this.txtFiltro.Text.Trim() + "*");
                        break;
                }

            }
            
            
        }

        private void Opcion_ValueChanged(object sender, EventArgs e)
        {
             
        }

        /// <summary>
        /// Repaints through PintarGrid, which reads only the two audit colours.
        /// </summary>
        private void Colorpartidanula_ColorChanged(object sender, EventArgs e)
        {
            PintarGrid();
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// F6 opens the export options dialog as a modal child of this form, as the hint label in
        /// the bottom panel says.
        /// </summary>
        private void frmConsultaEgresosMaster_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F6)
            {
                frmOpcionesDeExportacion f = new frmOpcionesDeExportacion();
                f.ShowDialog(this);
                
            }
        }
	}
}
