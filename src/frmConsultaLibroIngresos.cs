/*
 * Queries an income ledger from PostgreSQL for a date range and an optional branch, and shows it
 * in a two-level grid of entries and their account lines, beside a bank-lines grid. The
 * constructor sets up grid summaries and loads the branch and department lookups. Loading fills
 * the libroingresos table of the shared dsLibroIngresos1 dataset and colours each entry by its
 * audited flag. Activating or expanding an entry fetches that entry's lines into the partida table
 * (once per entry) and filters the bank grid down to them. Every input control shares the same
 * keys: F9 loads, F3 clears, F12 closes and Ctrl+P prints.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
	public class frmConsultaLibroIngresos : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaDesde;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaHasta;
		private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionFiltro;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFiltro;
		private Infragistics.Win.Misc.UltraButton cmdSalir;
		private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        /// <summary>
        /// Typed dataset bound to both grids: libroingresos holds the loaded entries, and partida
        /// gathers entry lines as entries are activated. Clearing it empties both tables.
        /// </summary>
        private Galnelin.CuentasxCobrar.DataSets.dsLibroIngresos dsLibroIngresos1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hidden combo used only as the editor of the Depto column in grDetalle's child band, so
		/// department ids show as descriptions.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbDepto;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbSucursal;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		/// <summary>
		/// The two pickers are read only when PintarCeldas runs, so a colour change shows after the
		/// next load.
		/// </summary>
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ColorAuditada;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker ColorNoAuditada;
		/// <summary>
		/// Connection supplied by the caller and used by every query here. It is not added to
		/// components, so disposing the form does not dispose it.
		/// </summary>
		private Devart.Data.PostgreSql.PgSqlConnection psConnection;
		private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmConsultaLibroIngresosUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmConsultaLibroIngresosUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmConsultaLibroIngresosUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmConsultaLibroIngresosUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _frmConsultaLibroIngresosAutoHideControl;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdBancos;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel4;
		private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
		private Infragistics.Win.Misc.UltraButton cmdImprimir;

		/// <summary>
		/// Passed unchanged to the entry maintenance dialog.
		/// </summary>
		private string sUser;

		/// <summary>
		/// InitializeComponent must run first, because the bands and columns looked up by key below
		/// only exist once the designer layout is built. Bands[1] is the child band, whose columns
		/// match the partida rows loaded per entry.
		/// </summary>
		public frmConsultaLibroIngresos(Devart.Data.PostgreSql.PgSqlConnection pConnection, string pUser)
		{
			InitializeComponent();
			// Replaces the fixed designer date with today's date in both pickers.
			cmbFechaDesde.Value = cmbFechaHasta.Value = DateTime.Now;
			psConnection = pConnection;
			sUser = pUser;

			UltraGridBand band0 = grDetalle.DisplayLayout.Bands[0];
			UltraGridBand band1 = grDetalle.DisplayLayout.Bands[1];

			UltraGridBand band3 = grdBancos.DisplayLayout.Bands[0];

			// Each summary is found by column key, so renaming a dataset column without updating
			// these keys makes the lookup fail here at construction.
			band0.Summaries.Add(SummaryType.Sum, band0.Columns["cajadebe"]);
			band0.Summaries.Add(SummaryType.Sum, band0.Columns["cajahaber"]);

			band0.Summaries.Add(SummaryType.Sum, band0.Columns["ventas_contado_excentas"]);
			band0.Summaries.Add(SummaryType.Sum, band0.Columns["ventas_contado_gravadas"]);
			band0.Summaries.Add(SummaryType.Sum, band0.Columns["isv_contado"]);
			band0.Summaries.Add(SummaryType.Sum, band0.Columns["ventas_credito_excenta"]);
			band0.Summaries.Add(SummaryType.Sum, band0.Columns["ventas_credito_gravadas"]);

			band0.Summaries.Add(SummaryType.Sum, band0.Columns["isv_retenido_tc"]);
			band0.Summaries.Add(SummaryType.Sum, band0.Columns["isv_retenido_estado"]);

			band0.Summaries.Add(SummaryType.Sum, band0.Columns["isv_credito"]);

			band0.Summaries.Add(SummaryType.Sum, band0.Columns["bancodebe"]);

			band0.Summaries.Add(SummaryType.Sum, band0.Columns["cxcdebe"]);
			band0.Summaries.Add(SummaryType.Sum, band0.Columns["cxchaber"]);

			band0.Summaries.Add(SummaryType.Sum, band0.Columns["variosdebe"]);
			band0.Summaries.Add(SummaryType.Sum, band0.Columns["varioshaber"]);

			SummarySettings summaryDebePartida = band1.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, band1.Columns["debe"]);
			SummarySettings summaryHaberPartida = band1.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, band1.Columns["haber"]);

			SummarySettings summaryDebeBanco = band3.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, band3.Columns["debe"]);

			// With this format a sum of 1234.5 is shown as "1,234.50".
			summaryDebePartida.DisplayFormat = "{0:#,##0.00}";
			summaryHaberPartida.DisplayFormat = "{0:#,##0.00}";
			summaryDebeBanco.DisplayFormat = "{0:#,##0.00}";

			// Applies the same format to every band0 summary added above, in one pass.
			foreach (SummarySettings summaryRow in band0.Summaries.All)
			{
				summaryRow.DisplayFormat = "{0:#,##0.00}";
			}

			// Both lookups query through psConnection, so they must come after it is assigned.
			CargarSucursales();
			CargarDepartamentos();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
			components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaLibroIngresos));
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("partida", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("depto");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("excenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("libroingresos", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida", -1, null, 35541558, 0, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechapartida", -1, null, 35541558, 1, 0);
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", -1, null, 35541558, 2, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal", -1, null, 35541558, 3, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cajadebe", -1, null, 35541552, 0, 0);
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cajahaber", -1, null, 35541552, 1, 0);
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodebe", -1, null, 35541553, 0, 0);
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ventas_contado_excentas", -1, null, 35541555, 0, 0);
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ventas_contado_gravadas", -1, null, 35541554, 0, 0);
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("isv_contado", -1, null, 35541554, 3, 0);
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cxcdebe", -1, null, 35541556, 0, 0);
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cxchaber", -1, null, 35541556, 1, 0);
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ventas_credito_excenta", -1, null, 35541555, 1, 0);
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ventas_credito_gravadas", -1, null, 35541554, 1, 0);
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("isv_credito", -1, null, 35541555, 3, 0);
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("isv_retenido_tc", -1, null, 35541557, 0, 0);
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("isv_retenido_estado", -1, null, 35541557, 1, 0);
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("variosdebe", -1, null, 35541559, 0, 0);
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("varioshaber", -1, null, 35541559, 1, 0);
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ventas_contado", -1, null, 35541554, 2, 0);
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ventas_credito", -1, null, 35541555, 2, 0);
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("partidaauditada", -1, null, 35541558, 4, 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("grupo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento_sobre_ventas");
			Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("devolucion_contado_con_perdida_isv");
			Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("devolucion_credito_con_perdida_isv");
			Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("libroingresospartida");
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Caja", 35541552);
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Bancos", 35541553);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Ventas Gravadas", 35541554);
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Ventas Excentas", 35541555);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Cuentas X Cobrar", 35541556);
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Impuestos Retenidos", 35541557);
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup7 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Asiento Contable", 35541558);
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup8 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Varios", 35541559);
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("libroingresospartida", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("depto");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("excenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			cmbDepto = new Infragistics.Win.UltraWinGrid.UltraCombo();
			panel1 = new System.Windows.Forms.Panel();
			ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			groupBox1 = new System.Windows.Forms.GroupBox();
			txtFiltro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			OpcionFiltro = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
			cmbFechaHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			cmbFechaDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			cmbSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
			dsLibroIngresos1 = new Galnelin.CuentasxCobrar.DataSets.dsLibroIngresos();
			panel3 = new System.Windows.Forms.Panel();
			panel5 = new System.Windows.Forms.Panel();
			panel6 = new System.Windows.Forms.Panel();
			cmdImprimir = new Infragistics.Win.Misc.UltraButton();
			cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
			cmdSalir = new Infragistics.Win.Misc.UltraButton();
			ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			ColorNoAuditada = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			ColorAuditada = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			grdBancos = new Infragistics.Win.UltraWinGrid.UltraGrid();
			ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(components);
			_frmConsultaLibroIngresosUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			_frmConsultaLibroIngresosUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			_frmConsultaLibroIngresosUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			_frmConsultaLibroIngresosUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			_frmConsultaLibroIngresosAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			panel4 = new System.Windows.Forms.Panel();
			grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(cmbDepto)).BeginInit();
			panel1.SuspendLayout();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(txtFiltro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(OpcionFiltro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cmbFechaHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cmbFechaDesde)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cmbSucursal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dsLibroIngresos1)).BeginInit();
			panel3.SuspendLayout();
			panel5.SuspendLayout();
			panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(ColorNoAuditada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ColorAuditada)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(grdBancos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(ultraDockManager1)).BeginInit();
			panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(grDetalle)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbDepto
			// 
			this.cmbDepto.CheckedListSettings.CheckStateMember = "";
			this.cmbDepto.Location = new System.Drawing.Point(0, 24);
			this.cmbDepto.Name = "cmbDepto";
			this.cmbDepto.PreferredDropDownSize = new System.Drawing.Size(0, 0);
			this.cmbDepto.Size = new System.Drawing.Size(24, 22);
			this.cmbDepto.TabIndex = 2;
			this.cmbDepto.Visible = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.cmdCargarDatos);
			this.panel1.Controls.Add(this.cmbFechaHasta);
			this.panel1.Controls.Add(this.cmbFechaDesde);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Controls.Add(this.cmbSucursal);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1120, 72);
			this.panel1.TabIndex = 0;
			// 
			// ultraLabel3
			// 
			appearance3.FontData.BoldAsString = "True";
			appearance3.TextHAlignAsString = "Right";
			this.ultraLabel3.Appearance = appearance3;
			this.ultraLabel3.Location = new System.Drawing.Point(40, 7);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(53, 14);
			this.ultraLabel3.TabIndex = 6;
			this.ultraLabel3.Text = "Sucursal:";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox1.Controls.Add(this.txtFiltro);
			this.groupBox1.Controls.Add(this.OpcionFiltro);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
			this.groupBox1.Location = new System.Drawing.Point(376, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(744, 72);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Filtar Columnas por:";
			// 
			// txtFiltro
			// 
			this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtFiltro.Location = new System.Drawing.Point(3, 48);
			this.txtFiltro.Name = "txtFiltro";
			this.txtFiltro.Size = new System.Drawing.Size(738, 21);
			this.txtFiltro.TabIndex = 1;
			this.txtFiltro.ValueChanged += new System.EventHandler(this.txtFiltro_ValueChanged);
			this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
			// 
			// OpcionFiltro
			// 
			this.OpcionFiltro.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.OpcionFiltro.CheckedIndex = 0;
			this.OpcionFiltro.Dock = System.Windows.Forms.DockStyle.Top;
			valueListItem1.DataValue = ((short)(1));
			valueListItem1.DisplayText = "Fecha";
			valueListItem2.DataValue = ((short)(2));
			valueListItem2.DisplayText = "Sucursal";
			valueListItem3.DataValue = ((short)(3));
			valueListItem3.DisplayText = "Descripcion";
			valueListItem4.DataValue = ((short)(4));
			valueListItem4.DisplayText = "Bancos Debe";
			valueListItem5.DataValue = ((short)(5));
			valueListItem5.DisplayText = "Caja Debe";
			valueListItem6.DataValue = ((short)(6));
			valueListItem6.DisplayText = "Caja Haber";
			valueListItem7.DataValue = ((short)(7));
			valueListItem7.DisplayText = "Vtas.Gravadas Contado";
			valueListItem8.DataValue = ((short)(8));
			valueListItem8.DisplayText = "Vtas.Gravadas Credito";
			valueListItem9.DataValue = ((short)(9));
			valueListItem9.DisplayText = "Vtas.Excentas Contado";
			valueListItem10.DataValue = ((short)(10));
			valueListItem10.DisplayText = "Vtas.Excentas Credito";
			valueListItem11.DataValue = ((short)(11));
			valueListItem11.DisplayText = "CXC debe";
			valueListItem12.DataValue = ((short)(12));
			valueListItem12.DisplayText = "CXC haber";
			valueListItem13.DataValue = ((short)(13));
			valueListItem13.DisplayText = "ISV";
			valueListItem14.DataValue = ((short)(14));
			valueListItem14.DisplayText = "ISV Estado";
			valueListItem15.DataValue = ((short)(15));
			valueListItem15.DisplayText = "ISV T/C";
			this.OpcionFiltro.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15});
			this.OpcionFiltro.Location = new System.Drawing.Point(3, 16);
			this.OpcionFiltro.Name = "OpcionFiltro";
			this.OpcionFiltro.Size = new System.Drawing.Size(738, 32);
			this.OpcionFiltro.TabIndex = 0;
			this.OpcionFiltro.Text = "Fecha";
			// 
			// cmdCargarDatos
			// 
			appearance6.BackColor = System.Drawing.Color.White;
			appearance6.BackColor2 = System.Drawing.SystemColors.Control;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance6.Image = resources.GetObject("appearance3.Image");
			this.cmdCargarDatos.Appearance = appearance6;
			this.cmdCargarDatos.BackColorInternal = System.Drawing.SystemColors.Control;
			this.cmdCargarDatos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.cmdCargarDatos.Location = new System.Drawing.Point(238, 26);
			this.cmdCargarDatos.Name = "cmdCargarDatos";
			this.cmdCargarDatos.Size = new System.Drawing.Size(88, 43);
			this.cmdCargarDatos.TabIndex = 4;
			this.cmdCargarDatos.Text = "Cargar Datos [F9]";
			this.cmdCargarDatos.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmdCargarDatos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
			this.cmdCargarDatos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdCargarDatos_KeyDown);
			// 
			// cmbFechaHasta
			// 
			this.cmbFechaHasta.DateButtons.Add(dateButton1);
			this.cmbFechaHasta.Location = new System.Drawing.Point(128, 48);
			this.cmbFechaHasta.Name = "cmbFechaHasta";
			this.cmbFechaHasta.NonAutoSizeHeight = 23;
			this.cmbFechaHasta.Size = new System.Drawing.Size(104, 21);
			this.cmbFechaHasta.TabIndex = 3;
			this.cmbFechaHasta.Value = new System.DateTime(2008, 2, 24, 0, 0, 0, 0);
			this.cmbFechaHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaHasta_KeyDown);
			// 
			// cmbFechaDesde
			// 
			this.cmbFechaDesde.DateButtons.Add(dateButton2);
			this.cmbFechaDesde.Location = new System.Drawing.Point(128, 25);
			this.cmbFechaDesde.Name = "cmbFechaDesde";
			this.cmbFechaDesde.NonAutoSizeHeight = 23;
			this.cmbFechaDesde.Size = new System.Drawing.Size(104, 21);
			this.cmbFechaDesde.TabIndex = 2;
			this.cmbFechaDesde.Value = new System.DateTime(2008, 2, 24, 0, 0, 0, 0);
			this.cmbFechaDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaDesde_KeyDown);
			// 
			// ultraLabel2
			// 
			appearance8.FontData.BoldAsString = "True";
			appearance8.TextHAlignAsString = "Right";
			this.ultraLabel2.Appearance = appearance8;
			this.ultraLabel2.Location = new System.Drawing.Point(40, 53);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(74, 14);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Fecha Hasta:";
			// 
			// ultraLabel1
			// 
			appearance9.FontData.BoldAsString = "True";
			appearance9.TextHAlignAsString = "Right";
			this.ultraLabel1.Appearance = appearance9;
			this.ultraLabel1.Location = new System.Drawing.Point(40, 31);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(77, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Fecha Desde:";
			// 
			// cmbSucursal
			// 
			this.cmbSucursal.CheckedListSettings.CheckStateMember = "";
			this.cmbSucursal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmbSucursal.Location = new System.Drawing.Point(128, 2);
			this.cmbSucursal.Name = "cmbSucursal";
			this.cmbSucursal.PreferredDropDownSize = new System.Drawing.Size(0, 0);
			this.cmbSucursal.Size = new System.Drawing.Size(200, 22);
			this.cmbSucursal.TabIndex = 3;
			this.cmbSucursal.ValueChanged += new System.EventHandler(this.cmbSucursal_ValueChanged);
			this.cmbSucursal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSucursal_KeyDown);
			// 
			// dsLibroIngresos1
			// 
			this.dsLibroIngresos1.DataSetName = "dsLibroIngresos";
			this.dsLibroIngresos1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsLibroIngresos1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panel3.Controls.Add(this.panel5);
			this.panel3.Controls.Add(this.grdBancos);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 454);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(1120, 136);
			this.panel3.TabIndex = 2;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.SystemColors.Control;
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Controls.Add(this.ultraLabel5);
			this.panel5.Controls.Add(this.ColorNoAuditada);
			this.panel5.Controls.Add(this.ColorAuditada);
			this.panel5.Controls.Add(this.ultraLabel4);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(544, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(576, 136);
			this.panel5.TabIndex = 9;
			this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
			// 
			// panel6
			// 
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.cmdImprimir);
			this.panel6.Controls.Add(this.cmdLimpiar);
			this.panel6.Controls.Add(this.cmdSalir);
			this.panel6.Controls.Add(this.cmbDepto);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(0, 83);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(574, 51);
			this.panel6.TabIndex = 0;
			// 
			// cmdImprimir
			// 
			appearance5.BackColor = System.Drawing.Color.White;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.Image = resources.GetObject("appearance6.Image");
			this.cmdImprimir.Appearance = appearance5;
			this.cmdImprimir.BackColorInternal = System.Drawing.SystemColors.Control;
			this.cmdImprimir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.cmdImprimir.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmdImprimir.Location = new System.Drawing.Point(188, 0);
			this.cmdImprimir.Name = "cmdImprimir";
			this.cmdImprimir.Size = new System.Drawing.Size(128, 49);
			this.cmdImprimir.TabIndex = 3;
			this.cmdImprimir.Text = "Imprimir[Ctrl-P]";
			this.cmdImprimir.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmdImprimir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
			this.cmdImprimir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdImprimir_KeyDown);
			// 
			// cmdLimpiar
			// 
			appearance7.BackColor = System.Drawing.Color.White;
			appearance7.BackColor2 = System.Drawing.SystemColors.Control;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance7.Image = resources.GetObject("appearance7.Image");
			this.cmdLimpiar.Appearance = appearance7;
			this.cmdLimpiar.BackColorInternal = System.Drawing.SystemColors.Control;
			this.cmdLimpiar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.cmdLimpiar.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmdLimpiar.Location = new System.Drawing.Point(316, 0);
			this.cmdLimpiar.Name = "cmdLimpiar";
			this.cmdLimpiar.Size = new System.Drawing.Size(128, 49);
			this.cmdLimpiar.TabIndex = 1;
			this.cmdLimpiar.Text = "Limpiar [F3]";
			this.cmdLimpiar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmdLimpiar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
			this.cmdLimpiar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdLimpiar_KeyDown);
			// 
			// cmdSalir
			// 
			appearance4.BackColor = System.Drawing.Color.White;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance4.Image = resources.GetObject("appearance8.Image");
			this.cmdSalir.Appearance = appearance4;
			this.cmdSalir.BackColorInternal = System.Drawing.SystemColors.Control;
			this.cmdSalir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
			this.cmdSalir.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmdSalir.Location = new System.Drawing.Point(444, 0);
			this.cmdSalir.Name = "cmdSalir";
			this.cmdSalir.Size = new System.Drawing.Size(128, 49);
			this.cmdSalir.TabIndex = 0;
			this.cmdSalir.Text = "Salir [F12]";
			this.cmdSalir.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.cmdSalir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
			this.cmdSalir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
			// 
			// ultraLabel5
			// 
			appearance2.FontData.BoldAsString = "True";
			this.ultraLabel5.Appearance = appearance2;
			this.ultraLabel5.Location = new System.Drawing.Point(80, 56);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(110, 14);
			this.ultraLabel5.TabIndex = 7;
			this.ultraLabel5.Text = "Partida No Auditada";
			// 
			// ColorNoAuditada
			// 
			this.ColorNoAuditada.Color = System.Drawing.Color.Yellow;
			this.ColorNoAuditada.Location = new System.Drawing.Point(32, 56);
			this.ColorNoAuditada.Name = "ColorNoAuditada";
			this.ColorNoAuditada.Size = new System.Drawing.Size(44, 21);
			this.ColorNoAuditada.TabIndex = 4;
			this.ColorNoAuditada.Text = "Yellow";
			this.ColorNoAuditada.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ColorNoAuditada_KeyDown);
			// 
			// ColorAuditada
			// 
			this.ColorAuditada.Color = System.Drawing.Color.LightSkyBlue;
			this.ColorAuditada.Location = new System.Drawing.Point(32, 16);
			this.ColorAuditada.Name = "ColorAuditada";
			this.ColorAuditada.Size = new System.Drawing.Size(44, 21);
			this.ColorAuditada.TabIndex = 3;
			this.ColorAuditada.Text = "LightSkyBlue";
			this.ColorAuditada.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ColorAuditada_KeyDown);
			// 
			// ultraLabel4
			// 
			appearance1.FontData.BoldAsString = "True";
			this.ultraLabel4.Appearance = appearance1;
			this.ultraLabel4.Location = new System.Drawing.Point(80, 16);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(91, 14);
			this.ultraLabel4.TabIndex = 6;
			this.ultraLabel4.Text = "Partida Auditada";
			// 
			// grdBancos
			// 
			this.grdBancos.DataMember = null;
			this.grdBancos.DataSource = this.dsLibroIngresos1.partida;
			this.grdBancos.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn21.Header.VisiblePosition = 0;
			ultraGridColumn21.Hidden = true;
			ultraGridColumn22.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			ultraGridColumn22.Header.Caption = "Cuentas Bancaria";
			ultraGridColumn22.Header.VisiblePosition = 1;
			ultraGridColumn22.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn22.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(315, 0);
			ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn23.Header.VisiblePosition = 2;
			ultraGridColumn23.Hidden = true;
			ultraGridColumn23.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn24.Header.VisiblePosition = 3;
			ultraGridColumn24.Hidden = true;
			ultraGridColumn24.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn25.Header.VisiblePosition = 4;
			ultraGridColumn25.Hidden = true;
			ultraGridColumn25.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn25.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn25.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn25.RowLayoutColumnInfo.SpanY = 2;
			appearance12.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			appearance12.TextHAlignAsString = "Right";
			ultraGridColumn26.CellAppearance = appearance12;
			ultraGridColumn26.Format = "#,##0.00";
			ultraGridColumn26.Header.Caption = "Debe de Banco";
			ultraGridColumn26.Header.VisiblePosition = 5;
			ultraGridColumn26.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn26.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn26.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(127, 0);
			ultraGridColumn26.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn26.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn27.Header.VisiblePosition = 6;
			ultraGridColumn27.Hidden = true;
			ultraGridColumn27.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn27.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn27.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn27.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn28.Header.VisiblePosition = 7;
			ultraGridColumn28.Hidden = true;
			ultraGridColumn28.RowLayoutColumnInfo.OriginX = 12;
			ultraGridColumn28.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn28.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn28.RowLayoutColumnInfo.SpanY = 2;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28});
			ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			ultraGridBand1.SummaryFooterCaption = "Totales";
			this.grdBancos.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdBancos.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
	        this.grdBancos.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
	        this.grdBancos.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
	        this.grdBancos.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
	        this.grdBancos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
	        this.grdBancos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
		    this.grdBancos.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			appearance11.BackColor = Color.FromArgb(255, 192, 192);
			this.grdBancos.DisplayLayout.Override.SummaryFooterAppearance = appearance11;
			appearance14.BackColor = Color.FromArgb(255, 255, 128);
            appearance14.TextHAlignAsString = "Right";
			this.grdBancos.DisplayLayout.Override.SummaryValueAppearance = appearance14;
			this.grdBancos.Dock = System.Windows.Forms.DockStyle.Left;
			this.grdBancos.Location = new System.Drawing.Point(0, 0);
			this.grdBancos.Name = "grdBancos";
			this.grdBancos.Size = new System.Drawing.Size(544, 136);
			this.grdBancos.TabIndex = 8;
			this.grdBancos.Text = "Detalle de los Bancos";
			this.grdBancos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdBancos_KeyDown);
			// 
			// ultraDockManager1
			// 
			this.ultraDockManager1.HostControl = this;
			// 
			// _frmConsultaLibroIngresosUnpinnedTabAreaLeft
			// 
			this._frmConsultaLibroIngresosUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._frmConsultaLibroIngresosUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._frmConsultaLibroIngresosUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
			this._frmConsultaLibroIngresosUnpinnedTabAreaLeft.Name = "_frmConsultaLibroIngresosUnpinnedTabAreaLeft";
			this._frmConsultaLibroIngresosUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
			this._frmConsultaLibroIngresosUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 590);
			this._frmConsultaLibroIngresosUnpinnedTabAreaLeft.TabIndex = 3;
			// 
			// _frmConsultaLibroIngresosUnpinnedTabAreaRight
			// 
			this._frmConsultaLibroIngresosUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._frmConsultaLibroIngresosUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._frmConsultaLibroIngresosUnpinnedTabAreaRight.Location = new System.Drawing.Point(1120, 0);
			this._frmConsultaLibroIngresosUnpinnedTabAreaRight.Name = "_frmConsultaLibroIngresosUnpinnedTabAreaRight";
			this._frmConsultaLibroIngresosUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
			this._frmConsultaLibroIngresosUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 590);
			this._frmConsultaLibroIngresosUnpinnedTabAreaRight.TabIndex = 4;
			// 
			// _frmConsultaLibroIngresosUnpinnedTabAreaTop
			// 
			this._frmConsultaLibroIngresosUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._frmConsultaLibroIngresosUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._frmConsultaLibroIngresosUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
			this._frmConsultaLibroIngresosUnpinnedTabAreaTop.Name = "_frmConsultaLibroIngresosUnpinnedTabAreaTop";
			this._frmConsultaLibroIngresosUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
			this._frmConsultaLibroIngresosUnpinnedTabAreaTop.Size = new System.Drawing.Size(1120, 0);
			this._frmConsultaLibroIngresosUnpinnedTabAreaTop.TabIndex = 5;
			// 
			// _frmConsultaLibroIngresosUnpinnedTabAreaBottom
			// 
			this._frmConsultaLibroIngresosUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._frmConsultaLibroIngresosUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._frmConsultaLibroIngresosUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 590);
			this._frmConsultaLibroIngresosUnpinnedTabAreaBottom.Name = "_frmConsultaLibroIngresosUnpinnedTabAreaBottom";
			this._frmConsultaLibroIngresosUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
			this._frmConsultaLibroIngresosUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1120, 0);
			this._frmConsultaLibroIngresosUnpinnedTabAreaBottom.TabIndex = 6;
			// 
			// _frmConsultaLibroIngresosAutoHideControl
			// 
			this._frmConsultaLibroIngresosAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._frmConsultaLibroIngresosAutoHideControl.Location = new System.Drawing.Point(0, 264);
			this._frmConsultaLibroIngresosAutoHideControl.Name = "_frmConsultaLibroIngresosAutoHideControl";
			this._frmConsultaLibroIngresosAutoHideControl.Owner = this.ultraDockManager1;
			this._frmConsultaLibroIngresosAutoHideControl.Size = new System.Drawing.Size(1120, 193);
			this._frmConsultaLibroIngresosAutoHideControl.TabIndex = 7;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.grDetalle);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(0, 72);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(1120, 382);
			this.panel4.TabIndex = 8;
			// 
			// grDetalle
			// 
			this.grDetalle.DataSource = this.dsLibroIngresos1;
			appearance15.BackColor = System.Drawing.Color.White;
			appearance15.BackColor2 = System.Drawing.SystemColors.Control;
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.grDetalle.DisplayLayout.Appearance = appearance15;
            ultraGridBand2.CardSettings.Style = Infragistics.Win.UltraWinGrid.CardStyle.MergedLabels;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(56, 0);
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            appearance16.BackColor = System.Drawing.Color.White;
            ultraGridColumn2.CellAppearance = appearance16;
            ultraGridColumn2.Format = "";
            ultraGridColumn2.Header.Caption = "Fecha Asiento";
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(74, 32);
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn3.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            ultraGridColumn3.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn3.Header.Caption = "Facturas";
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(174, 32);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn4.Header.Caption = "Suc";
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(28, 32);
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            appearance18.TextHAlignAsString = "Right";
            ultraGridColumn5.CellAppearance = appearance18;
            ultraGridColumn5.Format = "#,##0.00";
            ultraGridColumn5.Header.Caption = "Debe";
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(77, 32);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            appearance19.TextHAlignAsString = "Right";
            ultraGridColumn6.CellAppearance = appearance19;
            ultraGridColumn6.Format = "#,##0.00";
            ultraGridColumn6.Header.Caption = "Haber";
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(71, 32);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            appearance17.TextHAlignAsString = "Right";
            ultraGridColumn7.CellAppearance = appearance17;
            ultraGridColumn7.Format = "#,##0.00";
            ultraGridColumn7.Header.Caption = "Debe";
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(62, 32);
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            appearance10.TextHAlignAsString = "Right";
            ultraGridColumn8.CellAppearance = appearance10;
            ultraGridColumn8.Format = "#,##0.00";
            ultraGridColumn8.Header.Caption = "Contado";
            ultraGridColumn8.MaskInput = "";
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(70, 32);
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            appearance13.TextHAlignAsString = "Right";
            ultraGridColumn9.CellAppearance = appearance13;
            ultraGridColumn9.Format = "#,##0.00";
            ultraGridColumn9.Header.Caption = "Contado";
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 32);
            appearance20.TextHAlignAsString = "Right";
            ultraGridColumn10.CellAppearance = appearance20;
            ultraGridColumn10.Format = "#,##0.00";
            ultraGridColumn10.Header.Caption = "ISV";
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(71, 32);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            appearance21.TextHAlignAsString = "Right";
            ultraGridColumn11.CellAppearance = appearance21;
            ultraGridColumn11.Format = "#,##0.00";
            ultraGridColumn11.Header.Caption = "Debe";
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 18;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(58, 32);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            appearance22.TextHAlignAsString = "Right";
            ultraGridColumn12.CellAppearance = appearance22;
            ultraGridColumn12.Format = "#,##0.00";
            ultraGridColumn12.Header.Caption = "Haber";
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 20;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(70, 32);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            appearance23.TextHAlignAsString = "Right";
            ultraGridColumn13.CellAppearance = appearance23;
            ultraGridColumn13.Format = "#,##0.00";
            ultraGridColumn13.Header.Caption = "Credito";
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 24;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(74, 32);
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            appearance25.TextHAlignAsString = "Right";
            ultraGridColumn14.CellAppearance = appearance25;
            ultraGridColumn14.Format = "#,##0.00";
            ultraGridColumn14.Header.Caption = "Credito";
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 22;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(57, 32);
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            appearance26.TextHAlignAsString = "Right";
            ultraGridColumn15.CellAppearance = appearance26;
            ultraGridColumn15.Format = "#,##0.00";
            ultraGridColumn15.Header.Caption = "ISV";
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.RowLayoutColumnInfo.OriginX = 24;
            ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(76, 0);
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn15.Width = 46;
            appearance24.TextHAlignAsString = "Right";
            ultraGridColumn16.CellAppearance = appearance24;
            ultraGridColumn16.Format = "#,##0.00";
            ultraGridColumn16.Header.Caption = "T/C";
            ultraGridColumn16.RowLayoutColumnInfo.OriginX = 22;
            ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(60, 32);
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            appearance27.TextHAlignAsString = "Right";
            ultraGridColumn17.CellAppearance = appearance27;
            ultraGridColumn17.Format = "#,##0.00";
            ultraGridColumn17.Header.Caption = "Estado";
            ultraGridColumn17.RowLayoutColumnInfo.OriginX = 26;
            ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(60, 32);
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
            appearance28.TextHAlignAsString = "Right";
            ultraGridColumn18.CellAppearance = appearance28;
            ultraGridColumn18.Format = "#,##0.00";
            ultraGridColumn18.Header.Caption = "Debe";
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 28;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(57, 32);
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            appearance29.TextHAlignAsString = "Right";
            ultraGridColumn19.CellAppearance = appearance29;
            ultraGridColumn19.Format = "#,##0.00";
            ultraGridColumn19.Header.Caption = "Haber";
            ultraGridColumn19.RowLayoutColumnInfo.OriginX = 30;
            ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(56, 32);
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
            appearance30.TextHAlignAsString = "Right";
            ultraGridColumn20.CellAppearance = appearance30;
            ultraGridColumn20.Format = "#,##0.00";
            ultraGridColumn20.Header.Caption = "Total";
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn20.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(65, 0);
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn20.Width = 8;
            appearance31.TextHAlignAsString = "Right";
            ultraGridColumn43.CellAppearance = appearance31;
            ultraGridColumn43.Format = "#,##0.00";
            ultraGridColumn43.Header.Caption = "Total";
            ultraGridColumn43.Hidden = true;
            ultraGridColumn43.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn43.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn43.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(64, 0);
            ultraGridColumn43.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn43.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn43.Width = 8;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Width = 98;
            ultraGridColumn30.Header.VisiblePosition = 22;
            ultraGridColumn30.Hidden = true;
            appearance67.TextHAlignAsString = "Right";
            ultraGridColumn31.CellAppearance = appearance67;
            ultraGridColumn31.Format = "#,##0.00";
            ultraGridColumn31.Header.Caption = "DSV";
            ultraGridColumn31.Header.VisiblePosition = 23;
            ultraGridColumn31.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(81, 32);
            appearance68.TextHAlignAsString = "Right";
            ultraGridColumn32.CellAppearance = appearance68;
            ultraGridColumn32.Format = "#,##0.00";
            ultraGridColumn32.Header.Caption = "Dev. Contado c/Perdida ISV";
            ultraGridColumn32.Header.VisiblePosition = 24;
            ultraGridColumn32.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(166, 32);
            appearance69.TextHAlignAsString = "Right";
            ultraGridColumn33.CellAppearance = appearance69;
            ultraGridColumn33.Format = "#,##0.00";
            ultraGridColumn33.Header.Caption = "Dev. Credito c/Perdida ISV";
            ultraGridColumn33.Header.VisiblePosition = 25;
            ultraGridColumn33.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(164, 32);
            ultraGridColumn87.Header.VisiblePosition = 26;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn43,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn87});
            appearance32.BackColor = System.Drawing.Color.Azure;
            ultraGridGroup1.CellAppearance = appearance32;
            ultraGridGroup1.Header.VisiblePosition = 1;
            ultraGridGroup1.Key = "Caja";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.Header.VisiblePosition = 2;
            ultraGridGroup2.Key = "Bancos";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            appearance33.BackColor = System.Drawing.Color.Azure;
            ultraGridGroup3.CellAppearance = appearance33;
            ultraGridGroup3.Header.VisiblePosition = 3;
            ultraGridGroup3.Key = "Ventas Gravadas";
            ultraGridGroup3.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup4.Header.VisiblePosition = 4;
            ultraGridGroup4.Key = "Ventas Excentas";
            ultraGridGroup4.RowLayoutGroupInfo.LabelSpan = 1;
            appearance34.BackColor = System.Drawing.Color.Azure;
            ultraGridGroup5.CellAppearance = appearance34;
            ultraGridGroup5.Header.VisiblePosition = 5;
            ultraGridGroup5.Key = "Cuentas X Cobrar";
            ultraGridGroup5.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup6.Header.VisiblePosition = 6;
            ultraGridGroup6.Key = "Impuestos Retenidos";
            ultraGridGroup6.RowLayoutGroupInfo.LabelSpan = 1;
            appearance35.BackColor = System.Drawing.Color.Azure;
            ultraGridGroup7.CellAppearance = appearance35;
            ultraGridGroup7.Header.VisiblePosition = 0;
            ultraGridGroup7.Key = "Asiento Contable";
            ultraGridGroup7.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup8.Key = "Varios";
            ultraGridGroup8.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridBand2.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2,
            ultraGridGroup3,
            ultraGridGroup4,
            ultraGridGroup5,
            ultraGridGroup6,
            ultraGridGroup7,
            ultraGridGroup8});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridBand2.SummaryFooterCaption = "Totales";
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            ultraGridColumn34.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn34.Header.Caption = "Codigo Cuenta";
            ultraGridColumn34.Header.VisiblePosition = 0;
            ultraGridColumn34.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(77, 0);
            ultraGridColumn34.Width = 9;
            ultraGridColumn35.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn35.Header.Caption = "Descripcion";
            ultraGridColumn35.Header.VisiblePosition = 1;
            ultraGridColumn35.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(312, 0);
            ultraGridColumn35.Width = 8;
            ultraGridColumn36.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn36.Header.Caption = "Sucursal";
            ultraGridColumn36.Header.VisiblePosition = 2;
            ultraGridColumn36.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(49, 0);
            ultraGridColumn36.Width = 67;
            ultraGridColumn37.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn37.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn37.EditorComponent = this.cmbDepto;
            ultraGridColumn37.Header.Caption = "Depto";
            ultraGridColumn37.Header.VisiblePosition = 3;
            ultraGridColumn37.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(109, 0);
            ultraGridColumn37.Width = 8;
            ultraGridColumn38.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn38.Header.Caption = "Excenta";
            ultraGridColumn38.Header.VisiblePosition = 4;
            ultraGridColumn38.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(33, 0);
            ultraGridColumn38.Width = 17;
            appearance36.BackColor = System.Drawing.Color.Honeydew;
            appearance36.TextHAlignAsString = "Right";
            ultraGridColumn39.CellAppearance = appearance36;
            ultraGridColumn39.Format = "#,##0.00";
            ultraGridColumn39.Header.Caption = "Debe";
            ultraGridColumn39.Header.VisiblePosition = 5;
            ultraGridColumn39.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(97, 0);
            ultraGridColumn39.Width = 8;
            appearance37.BackColor = System.Drawing.Color.Honeydew;
            appearance37.TextHAlignAsString = "Right";
            ultraGridColumn40.CellAppearance = appearance37;
            ultraGridColumn40.Format = "#,##0.00";
            ultraGridColumn40.Header.Caption = "Haber";
            ultraGridColumn40.Header.VisiblePosition = 6;
            ultraGridColumn40.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(107, 0);
            ultraGridColumn40.Width = 8;
            ultraGridColumn41.Header.VisiblePosition = 7;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn41.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(112, 0);
            ultraGridColumn41.Width = 8;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41});
            ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridBand3.SummaryFooterCaption = "Total de la Partida";
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
	        this.grDetalle.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
	        this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
	        this.grDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
	        this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
		    this.grDetalle.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			appearance38.BackColor = System.Drawing.Color.White;
			appearance38.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 192);
			appearance38.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.grDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance38;
			appearance39.BackColor = System.Drawing.Color.White;
			appearance39.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 128);
			appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance39.TextHAlignAsString = "Right";
			this.grDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance39;
			this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grDetalle.Location = new System.Drawing.Point(0, 0);
			this.grDetalle.Name = "grDetalle";
			this.grDetalle.Size = new System.Drawing.Size(1120, 382);
			this.grDetalle.TabIndex = 1;
			this.grDetalle.Text = "Detalle del Libro de Ingresos[DOBLE CLICK O ENTER PARA AUDITAR ASIENTO CONTABLE]";
			this.grDetalle.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grDetalle_InitializeLayout);
			this.grDetalle.AfterRowActivate += new System.EventHandler(this.grDetalle_AfterRowActivate);
			this.grDetalle.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grDetalle_BeforeRowExpanded);
			this.grDetalle.DoubleClick += new System.EventHandler(this.grDetalle_DoubleClick);
			this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
			// 
			// frmConsultaLibroIngresos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1120, 590);
			this.Controls.Add(this._frmConsultaLibroIngresosAutoHideControl);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this._frmConsultaLibroIngresosUnpinnedTabAreaTop);
			this.Controls.Add(this._frmConsultaLibroIngresosUnpinnedTabAreaBottom);
			this.Controls.Add(this._frmConsultaLibroIngresosUnpinnedTabAreaLeft);
			this.Controls.Add(this._frmConsultaLibroIngresosUnpinnedTabAreaRight);
			this.Name = "frmConsultaLibroIngresos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Consulta de Libro de Ingreso";
			this.Load += new System.EventHandler(this.frmConsultaLibroIngresos_Load);
			((System.ComponentModel.ISupportInitialize)(cmbDepto)).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(txtFiltro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(OpcionFiltro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cmbFechaHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cmbFechaDesde)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cmbSucursal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dsLibroIngresos1)).EndInit();
			panel3.ResumeLayout(false);
			panel5.ResumeLayout(false);
			panel5.PerformLayout();
			panel6.ResumeLayout(false);
			panel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(ColorNoAuditada)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ColorAuditada)).EndInit();
			((System.ComponentModel.ISupportInitialize)(grdBancos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(ultraDockManager1)).EndInit();
			panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(grDetalle)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Only active branches, ordered by code. The combo shows the description and keeps the
		/// branch code as its value, which the load query receives.
		/// </summary>
		private void CargarSucursales()
		{
			PgSqlDataAdapter pgDataAdapter1 = new PgSqlDataAdapter("select sucursal,descripcion from public.localidades where activa  = true order by sucursal", psConnection);
			System.Data.DataTable dt1 = new System.Data.DataTable("dt1");
			pgDataAdapter1.Fill(dt1);

			cmbSucursal.DataSource = dt1;
			cmbSucursal.DisplayMember = "descripcion";
			cmbSucursal.ValueMember = "sucursal";
		}

		/// <summary>
		/// Binds the department list to cmbDepto, so the Depto cells of entry lines show
		/// descriptions in place of ids.
		/// </summary>
		public void CargarDepartamentos()
		{
			PgSqlDataAdapter pgDataAdapter1 = new PgSqlDataAdapter("select deptoid,descripcion from contabilidad.departamentos order by descripcion", psConnection);
			System.Data.DataTable dt1 = new System.Data.DataTable("dt1");
			pgDataAdapter1.Fill(dt1);

			cmbDepto.DataSource = dt1;
			cmbDepto.DisplayMember = "descripcion";
			cmbDepto.ValueMember = "deptoid";
		}

		/// <summary>
		/// Dataset.Clear empties partida as well, so entry lines cached by an earlier load are
		/// fetched again afterwards. The query adds a constant grupo column of 1 to each row.
		/// </summary>
		private void cmdCargarDatos_Click(object sender, System.EventArgs e)
		{
			dsLibroIngresos1.Clear();
			PgSqlCommand pgCommand = new PgSqlCommand("select *,1 as grupo from contabilidad.sp_devuelve_devuelve_libro_ingresos(:fechadesde,:fechahasta,:sucursal)", psConnection);

			pgCommand.Parameters.Add("fechadesde", PgSqlType.Date).Value = cmbFechaDesde.Value;
			pgCommand.Parameters.Add("fechahasta", PgSqlType.Date).Value = cmbFechaHasta.Value;
			
			// cmbSucursal is a drop-down list, so its text is empty only when no branch is
			// selected. In that case the function receives an empty string.
			if(cmbSucursal.Text == "")
			{
				pgCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = "";
			}
			else
			{
		        pgCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;
			}

            try
            {
                PgSqlDataAdapter pgData = new PgSqlDataAdapter(pgCommand);
                // Any database error from here on is shown in a message box with its source and
                // stack trace, and no rows are kept.
                pgData.Fill(dsLibroIngresos1.libroingresos);

                // Must follow the fill, because it walks the grid rows created from the newly
                // filled table.
                PintarCeldas();

                grDetalle.Focus();

                // Lets each row take its own height, which the multi-line Facturas column needs.
                grDetalle.DisplayLayout.Override.RowSizing = RowSizing.Free;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }
		}

		/// <summary>
		/// Only the fechapartida cell of each top-level row is coloured. A true partidaauditada
		/// gets ColorAuditada, and any value that converts to false gets ColorNoAuditada.
		/// </summary>
		private void PintarCeldas()
		{
			foreach (UltraGridRow drow1 in grDetalle.Rows)
			{
				if (Convert.ToBoolean(drow1.Cells["partidaauditada"].Value)== true)
				{
					drow1.Cells["fechapartida"].Appearance.BackColor = ColorAuditada.Color;
				}
				else
				{
					drow1.Cells["fechapartida"].Appearance.BackColor = ColorNoAuditada.Color;					
				}
			}
		}

		/// <summary>
		/// Only entry rows (band 0) react. Child rows have no lines of their own to fetch.
		/// </summary>
		private void grDetalle_BeforeRowExpanded(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
            if (e.Row.Band == grDetalle.DisplayLayout.Bands[0])
            {
                LlenarDetallePartida(e.Row);

                grdBancos.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                // Keeps bank-grid lines whose account code starts with the given prefix. The next
                // condition keeps only the lines of the expanded entry; for entry 57 both
                // conditions must hold.
                grdBancos.DisplayLayout.Bands[0].ColumnFilters["codigocuenta"].FilterConditions.Add(FilterComparisionOperator.Like, "1-010102*");
                grdBancos.DisplayLayout.Bands[0].ColumnFilters["numeropartida"].FilterConditions.Add(FilterComparisionOperator.Like, e.Row.Cells["numeropartida"].Value);
            }
		}

		/// <summary>
		/// Currency code 1 is always passed. Fill maps result columns to partida by name, so column
		/// order in the select does not matter.
		/// </summary>
		private void LlenarDetallePartida(UltraGridRow e)
		{
			PgSqlCommand pgCommand = new PgSqlCommand("select codigocuenta,descripcion,sucursal,depto,debe,haber,numeropartida,excenta from contabilidad.sp_devuelve_detalle_partida(:numeropartida, :codigomoneda)", psConnection);

			pgCommand.Parameters.Add("numeropartida", PgSqlType.Int).Value = e.Cells["numeropartida"].Value;
			pgCommand.Parameters.Add("codigomoneda", PgSqlType.Int).Value = 1;

			PgSqlDataAdapter pgData = new PgSqlDataAdapter(pgCommand);

			// Any failure in the lookup or the fill is swallowed, which leaves partida unchanged
			// and shows no message.
			try
			{
				// Each entry's lines are appended to the partida table once; the bank grid's filter
				// keeps only the current entry visible.
				if (dsLibroIngresos1.partida.Select("numeropartida = " + Convert.ToInt32(e.Cells["numeropartida"].Value)).Length == 0)
					pgData.Fill(dsLibroIngresos1.partida);
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Setting the filter text raises txtFiltro_ValueChanged, which clears the entry filters
		/// and re-adds one built from the empty text. The dataset is then emptied, partida cache
		/// included.
		/// </summary>
		private void cmdLimpiar_Click(object sender, System.EventArgs e)
		{
			txtFiltro.Value = DBNull.Value;
			dsLibroIngresos1.Clear();
			cmbFechaDesde.Focus();
		}

		private void cmdSalir_Click(object sender, System.EventArgs e)
		{
			this.Close();		
		}
        
		/// <summary>
		/// Each text change clears all band0 filters and adds one Like filter on the column chosen
		/// in OpcionFiltro, with the text wrapped in wildcards. For example, option 2 with "01"
		/// gives sucursal Like "*01*". Changing only the option does not refilter until the text
		/// changes.
		/// </summary>
		private void txtFiltro_ValueChanged(object sender, System.EventArgs e)
		{
		    UltraGridBand band0 = grDetalle.DisplayLayout.Bands[0];
		    band0.ColumnFilters.ClearAllFilters();
			
			switch(Convert.ToInt32(OpcionFiltro.Value))
			{
				case 1:
					band0.ColumnFilters["fechapartida"].FilterConditions.Add(FilterComparisionOperator.Like, "*"+txtFiltro.Text+"*");					
					break;

				case 2:
				    band0.ColumnFilters["sucursal"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 3:
                    band0.ColumnFilters["descripcion"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 4:
                    band0.ColumnFilters["bancodebe"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 5:
                    band0.ColumnFilters["cajadebe"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 6:
                    band0.ColumnFilters["cajahaber"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 7:
                    band0.ColumnFilters["ventas_contado_gravadas"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 8:
                    band0.ColumnFilters["ventas_credito_gravadas"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 9:
                    band0.ColumnFilters["ventas_contado_excentas"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 10:
                    band0.ColumnFilters["ventas_credito_excenta"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 11:
                    band0.ColumnFilters["cxcdebe"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 12:
                    band0.ColumnFilters["cxchaber"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				// Option 13 filters isv_contado, whose OpcionFiltro label is "ISV".
				case 13:
                    band0.ColumnFilters["isv_contado"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 14:
                    band0.ColumnFilters["isv_retenido_estado"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;

				case 15:
                    band0.ColumnFilters["isv_retenido_tc"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
					break;
			}
		}

		/// <summary>
		/// Return moves focus along sucursal, desde, hasta, then the load button. The function keys
		/// run the same handlers as the buttons, and each check is independent, so one key event
		/// can trigger only its own action.
		/// </summary>
		private void cmbFechaDesde_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}

			if(e.KeyCode == Keys.Return)
			{
				cmbFechaHasta.Focus();
			}
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}
		}

		/// <summary>
		/// Same shortcuts, with Return moving focus on to the load button.
		/// </summary>
		private void cmbFechaHasta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	
			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}

			if(e.KeyCode == Keys.Return)
			{
				cmdCargarDatos.Focus();
			}
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}
		}

		/// <summary>
		/// Return here opens the maintenance dialog for the active row, the same as a double click.
		/// </summary>
		private void grDetalle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}

			if (e.KeyCode == Keys.Return)
			{
				AbrirVentanaMantenimientoPartida();
			}

			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}
		}

		/// <summary>
		/// Needs an active entry row. With no active row, or with a child-band row that has no
		/// partidaauditada cell, the resulting exception is swallowed and no dialog opens.
		/// </summary>
		private void AbrirVentanaMantenimientoPartida()
		{
			try
			{
				int lint_numero_partida = Convert.ToInt32(grDetalle.ActiveRow.Cells["numeropartida"].Value);
				string lstr_sucursal = grDetalle.ActiveRow.Cells["sucursal"].Value.ToString();

				bool Auditada = Convert.ToBoolean(grDetalle.ActiveRow.Cells["partidaauditada"].Value);

				frmMantenimientoPartidas farchivo = new frmMantenimientoPartidas(psConnection,sUser, lstr_sucursal,lint_numero_partida,Auditada);
				// Opened modally. The grid is not reloaded afterwards, so audit colours stay as
				// they were until the next load.
				farchivo.ShowDialog(this);
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Return moves on to the start date.
		/// </summary>
		private void cmbSucursal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}

			if(e.KeyCode == Keys.Return)
			{
				cmbFechaDesde.Focus();
			}
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}
		}

		private void txtFiltro_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}
		}

		private void cmdCargarDatos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}
			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}
		}

		private void cmdLimpiar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}
			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}
		}

		private void cmdSalir_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}

			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}
		}

		private void grDetalle_DoubleClick(object sender, System.EventArgs e)
		{
			AbrirVentanaMantenimientoPartida();
		}

		private void ColorAuditada_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}
			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}
		}

		private void ColorNoAuditada_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}
			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}
		}

		/// <summary>
		/// Mirrors grDetalle_BeforeRowExpanded, so moving the selection between entries also
		/// refreshes the bank grid. It reads ActiveRow's band directly and assumes a row is active.
		/// </summary>
		private void grDetalle_AfterRowActivate(object sender, System.EventArgs e)
		{
            if (grDetalle.ActiveRow.Band == grDetalle.DisplayLayout.Bands[0])
            {
                LlenarDetallePartida(grDetalle.ActiveRow);

                grdBancos.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                grdBancos.DisplayLayout.Bands[0].ColumnFilters["codigocuenta"].FilterConditions.Add(FilterComparisionOperator.Like, "1-010102*");
                grdBancos.DisplayLayout.Bands[0].ColumnFilters["numeropartida"].FilterConditions.Add(FilterComparisionOperator.Like, grDetalle.ActiveRow.Cells["numeropartida"].Value);
            }
		}

		private void grdBancos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}
			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}
		}

		private void panel5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		/// <summary>
		/// The report receives the branch's display text, not its code, or an empty string when no
		/// branch is chosen.
		/// </summary>
		private void cmdImprimir_Click(object sender, System.EventArgs e)
		{
			string lstr_sucursal = "";

			if(cmbSucursal.Text.Trim() != "")
			{
				lstr_sucursal = cmbSucursal.Text.Trim();
			}

			// An emptied date combo opens no report.
			if(!(cmbFechaDesde.Value is DateTime) || !(cmbFechaHasta.Value is DateTime))
				return;

			// Prints only after a load has returned rows. The report is built from the whole
			// dataset, including any partida lines cached so far.
			if(dsLibroIngresos1.libroingresos.Rows.Count > 0) 
			{
				cmdCargarDatos.Focus();

			    // The type check above guarantees both casts. The report window is non-modal and
			    // shares this form's MDI parent.
			    Form formReporteador = new Galnelin.Reportes.frmReporteador(new rptLibroIngresos(dsLibroIngresos1, lstr_sucursal, (DateTime)cmbFechaDesde.Value, (DateTime)cmbFechaHasta.Value)) {MdiParent = MdiParent};
                formReporteador.Show();				
			}
			else
			{
				MessageBox.Show("No hay datos!");
			}		
		}
		
		/// <summary>
		/// Changing the branch clears the loaded results, so the grids and reports never mix data
		/// from two branches.
		/// </summary>
		private void cmbSucursal_ValueChanged(object sender, System.EventArgs e)
		{
			cmdLimpiar_Click(sender,e);
		}

		private void cmdImprimir_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F9)
			{
				cmdCargarDatos_Click(sender,e);
			}
			if (e.KeyCode == Keys.F3)
			{
				cmdLimpiar_Click(sender,e);
			}
			if (e.KeyCode == Keys.F12)
			{
				cmdSalir_Click(sender,e);
			}
			if (e.Control && e.KeyCode == Keys.P)
			{
				cmdImprimir_Click(sender,e);
			}
		}

		/// <summary>
		/// Puts focus on the branch combo and resets both dates to today, repeating what the
		/// constructor did.
		/// </summary>
		private void frmConsultaLibroIngresos_Load(object sender, System.EventArgs e)
		{
			cmbSucursal.Focus();
			cmbFechaDesde.Value = cmbFechaHasta.Value = DateTime.Now;
		}

		private void grDetalle_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		}
	}
}
