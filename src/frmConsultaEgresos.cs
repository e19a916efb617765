/*
 * Shows disbursements for a date range in a three-level grid: totals per account, then each
 * account's movements, then the lines of the journal entry behind a movement. The loading button
 * fills only the top table; the two lower levels are fetched from the database each time a row is
 * expanded. Those fetches read the date pickers as they are at that moment, not the range used for
 * the top level. All queries share the connection passed to the constructor. Double-click or F2 on
 * a lower-level row opens the entry in a modal maintenance dialog, and the text box filters the
 * top level by account code or name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using Devart.Data.PostgreSql;
using System.Data.SqlClient;


namespace Galnelin.CuentasxCobrar
{
	/// <summary>
	/// Descripción breve de frmConsultaEgresos.
	/// </summary>
	/// 
	
	
	public class frmConsultaEgresos : System.Windows.Forms.Form 
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraButton cmdSalir21;
		private Infragistics.Win.Misc.UltraButton cmdLimpiar;
		private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
		/// <summary>
		/// Typed dataset bound to the grid; its cuentas, detalle and partidadetalle tables feed
		/// bands 0, 1 and 2.
		/// </summary>
		private Galnelin.CuentasxCobrar.DataSets.dsConsultaEgresos dsConsultaEgresos;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaDesde;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaHasta;
		private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbDepto;
		/// <summary>
		/// Supplied by the caller and used by every query here; the form never opens, closes or
		/// disposes it.
		/// </summary>
		private Devart.Data.PostgreSql.PgSqlConnection psConnection;
		private string sSucursal;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFiltro;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionFiltro;
		/// <summary>
		/// Passed on to the maintenance dialog together with the entry number.
		/// </summary>
		private string sUser;

		/// <summary>
		/// InitializeComponent must run first, since coSetGridSummaries indexes the three bands it
		/// registers and CargarDeptos binds the combo it creates.
		/// </summary>
		public frmConsultaEgresos(PgSqlConnection pConnection, string pSucursal,string pUser)
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			this.psConnection = pConnection;

			// Both pickers start on the current date, so an immediate load covers a single day.
			this.cmbFechaDesde.Value = this.cmbFechaHasta.Value =  DateTime.Now;
			this.sSucursal = pSucursal;
			this.sUser = pUser;

			this.coSetGridSummaries();
			this.CargarDeptos();

		}

		/// <summary>
		/// Fills the hidden combo, which is the editor of band 2's depto column, so that column
		/// shows a department's description for its stored deptoid; a failing query escapes from
		/// the constructor.
		/// </summary>
		private void CargarDeptos()
		{
			Devart.Data.PostgreSql.PgSqlDataAdapter adapter = new Devart.Data.PostgreSql.PgSqlDataAdapter("select deptoid,descripcion from contabilidad.departamentos order by deptoid",this.psConnection);
			DataTable dt = new DataTable("dt1");
			
			adapter.Fill(dt);
			this.cmbDepto.DataSource = dt;
			this.cmbDepto.ValueMember = "deptoid";
			this.cmbDepto.DisplayMember = "descripcion";
		}

		/// <summary>
		/// Adds a Sum footer for debe and haber on each level; bands 0 to 2 must exist and each
		/// needs both columns, or the indexers fail.
		/// </summary>
		private void coSetGridSummaries()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand ugLevel0 = this.grDetalle.DisplayLayout.Bands[0];
			Infragistics.Win.UltraWinGrid.UltraGridBand ugLevel1 = this.grDetalle.DisplayLayout.Bands[1];
			Infragistics.Win.UltraWinGrid.UltraGridBand ugLevel2 = this.grDetalle.DisplayLayout.Bands[2];

			//Se agregan los fields de cada banda
			Infragistics.Win.UltraWinGrid.SummarySettings ssSumaDebeBand0;
			Infragistics.Win.UltraWinGrid.SummarySettings ssSumaHaberBand0;
			Infragistics.Win.UltraWinGrid.SummarySettings ssSumaDebeBand1;
			Infragistics.Win.UltraWinGrid.SummarySettings ssSumaHaberBand1;
			Infragistics.Win.UltraWinGrid.SummarySettings ssSumaDebeBand2;
			Infragistics.Win.UltraWinGrid.SummarySettings ssSumaHaberBand2;

			//**********************Banda 0*************************************

			ssSumaDebeBand0 = ugLevel0.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,ugLevel0.Columns["debe"]);
			ssSumaHaberBand0 = ugLevel0.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,ugLevel0.Columns["haber"]);

			//**********************Banda1 **************************************
			ssSumaDebeBand1 = ugLevel1.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,ugLevel1.Columns["debe"]);
			ssSumaHaberBand1 = ugLevel1.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,ugLevel1.Columns["haber"]);

			//**********************Banda2 **************************************
			ssSumaDebeBand2 = ugLevel2.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,ugLevel2.Columns["debe"]);
			ssSumaHaberBand2 = ugLevel2.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,ugLevel2.Columns["haber"]);

			// A total of 1234.5 is shown as 1,234.50.
			ssSumaDebeBand0.DisplayFormat = ssSumaHaberBand0.DisplayFormat = "{0:#,##0.00}";
			ssSumaDebeBand1.DisplayFormat = ssSumaHaberBand1.DisplayFormat = "{0:#,##0.00}";
			ssSumaDebeBand2.DisplayFormat = ssSumaHaberBand2.DisplayFormat = "{0:#,##0.00}";
			
		
		}
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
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

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaEgresos));
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ugLevelCuentas = new Infragistics.Win.UltraWinGrid.UltraGridBand("cuentas", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColCuentaPadre = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColNombrePadre = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColDescPadre = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColDebePadre = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColHaberPadre = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentasdetalle");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ugLevelDetalle = new Infragistics.Win.UltraWinGrid.UltraGridBand("cuentasdetalle", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColCuenta_Det = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColFecha_Det = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColNoChek_Det = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocheque");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColBeneficiario = new Infragistics.Win.UltraWinGrid.UltraGridColumn("beneficiario");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColNoAsiento = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColDebe = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColHaber = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColCodigoBanco = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColDBanco = new Infragistics.Win.UltraWinGrid.UltraGridColumn("banco");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColNoAsiento1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColPartidadetalle = new Infragistics.Win.UltraWinGrid.UltraGridColumn("detallepartidadetalle");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ugLevelDetallePartida = new Infragistics.Win.UltraWinGrid.UltraGridBand("detallepartidadetalle", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcNoAsientoPartida = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColCodigoCuentaPartida = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColDescrCuentaPartida = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColDebePartida = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColHaberPartida = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColExcenta = new Infragistics.Win.UltraWinGrid.UltraGridColumn("excenta");
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColSucursalPartida = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ugcColDeptoPartida = new Infragistics.Win.UltraWinGrid.UltraGridColumn("depto");
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			this.cmbDepto = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtFiltro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.OpcionFiltro = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
			this.cmbFechaHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.cmbFechaDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
			this.cmdSalir21 = new Infragistics.Win.Misc.UltraButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsConsultaEgresos = new Galnelin.CuentasxCobrar.DataSets.dsConsultaEgresos();
			((System.ComponentModel.ISupportInitialize)(this.cmbDepto)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaDesde)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsConsultaEgresos)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbDepto
			// 
			this.cmbDepto.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbDepto.DisplayMember = "";
			this.cmbDepto.Location = new System.Drawing.Point(0, 0);
			this.cmbDepto.Name = "cmbDepto";
			this.cmbDepto.Size = new System.Drawing.Size(21, 21);
			this.cmbDepto.TabIndex = 12;
			this.cmbDepto.ValueMember = "";
			this.cmbDepto.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Controls.Add(this.cmbDepto);
			this.panel1.Controls.Add(this.cmdCargarDatos);
			this.panel1.Controls.Add(this.cmbFechaHasta);
			this.panel1.Controls.Add(this.cmbFechaDesde);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(704, 64);
			this.panel1.TabIndex = 0;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.Control;
			this.panel4.Controls.Add(this.groupBox1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(272, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(432, 64);
			this.panel4.TabIndex = 13;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtFiltro);
			this.groupBox1.Controls.Add(this.OpcionFiltro);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(432, 64);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Detalle";
			// 
			// txtFiltro
			// 
			this.txtFiltro.AutoSize = true;
			this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtFiltro.Location = new System.Drawing.Point(3, 40);
			this.txtFiltro.Name = "txtFiltro";
			this.txtFiltro.Size = new System.Drawing.Size(426, 21);
			this.txtFiltro.TabIndex = 1;
			this.txtFiltro.ValueChanged += new System.EventHandler(this.txtFiltro_ValueChanged);
			// 
			// OpcionFiltro
			// 
			this.OpcionFiltro.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.OpcionFiltro.CheckedIndex = 0;
			this.OpcionFiltro.Dock = System.Windows.Forms.DockStyle.Top;
			this.OpcionFiltro.ItemAppearance = appearance1;
			valueListItem1.DataValue = ((short)(0));
			valueListItem1.DisplayText = "Codigo Cuenta";
			valueListItem2.DataValue = ((short)(1));
			valueListItem2.DisplayText = "Nombre de Cuenta";
			this.OpcionFiltro.Items.Add(valueListItem1);
			this.OpcionFiltro.Items.Add(valueListItem2);
			this.OpcionFiltro.Location = new System.Drawing.Point(3, 16);
			this.OpcionFiltro.Name = "OpcionFiltro";
			this.OpcionFiltro.Size = new System.Drawing.Size(426, 24);
			this.OpcionFiltro.TabIndex = 0;
			this.OpcionFiltro.Text = "Codigo Cuenta";
			// 
			// ultraLabel1
			// 
			appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel1.Appearance = appearance2;
			this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(13, 13);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(41, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Desde:";
			// 
			// cmdCargarDatos
			// 
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.BackColor2 = System.Drawing.SystemColors.Control;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			this.cmdCargarDatos.Appearance = appearance3;
			this.cmdCargarDatos.BackColor = System.Drawing.SystemColors.Control;
			this.cmdCargarDatos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.cmdCargarDatos.FlatMode = true;
			this.cmdCargarDatos.Location = new System.Drawing.Point(184, 10);
			this.cmdCargarDatos.Name = "cmdCargarDatos";
			this.cmdCargarDatos.Size = new System.Drawing.Size(81, 44);
			this.cmdCargarDatos.SupportThemes = false;
			this.cmdCargarDatos.TabIndex = 4;
			this.cmdCargarDatos.Text = "Cargar Datos";
			this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
			// 
			// cmbFechaHasta
			// 
			dateButton1.Caption = "Today";
			this.cmbFechaHasta.DateButtons.Add(dateButton1);
			this.cmbFechaHasta.Location = new System.Drawing.Point(64, 34);
			this.cmbFechaHasta.Name = "cmbFechaHasta";
			this.cmbFechaHasta.NonAutoSizeHeight = 23;
			this.cmbFechaHasta.Size = new System.Drawing.Size(112, 21);
			this.cmbFechaHasta.TabIndex = 3;
			this.cmbFechaHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaHasta_KeyDown);
			// 
			// cmbFechaDesde
			// 
			dateButton2.Caption = "Today";
			this.cmbFechaDesde.DateButtons.Add(dateButton2);
			this.cmbFechaDesde.Location = new System.Drawing.Point(64, 10);
			this.cmbFechaDesde.Name = "cmbFechaDesde";
			this.cmbFechaDesde.NonAutoSizeHeight = 23;
			this.cmbFechaDesde.Size = new System.Drawing.Size(112, 21);
			this.cmbFechaDesde.TabIndex = 2;
			this.cmbFechaDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaDesde_KeyDown);
			// 
			// ultraLabel2
			// 
			appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel2.Appearance = appearance4;
			this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(13, 37);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(38, 14);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Hasta:";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.cmdLimpiar);
			this.panel3.Controls.Add(this.cmdSalir21);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 306);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(704, 44);
			this.panel3.TabIndex = 2;
			// 
			// cmdLimpiar
			// 
			this.cmdLimpiar.Anchor = System.Windows.Forms.AnchorStyles.Right;
			appearance5.BackColor = System.Drawing.Color.White;
			appearance5.BackColor2 = System.Drawing.SystemColors.Control;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			this.cmdLimpiar.Appearance = appearance5;
			this.cmdLimpiar.BackColor = System.Drawing.SystemColors.Control;
			this.cmdLimpiar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.cmdLimpiar.FlatMode = true;
			this.cmdLimpiar.Location = new System.Drawing.Point(481, 3);
			this.cmdLimpiar.Name = "cmdLimpiar";
			this.cmdLimpiar.Size = new System.Drawing.Size(110, 38);
			this.cmdLimpiar.SupportThemes = false;
			this.cmdLimpiar.TabIndex = 1;
			this.cmdLimpiar.Text = "Limpiar";
			this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
			// 
			// cmdSalir21
			// 
			this.cmdSalir21.Anchor = System.Windows.Forms.AnchorStyles.Right;
			appearance6.BackColor = System.Drawing.Color.White;
			appearance6.BackColor2 = System.Drawing.SystemColors.Control;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.cmdSalir21.Appearance = appearance6;
			this.cmdSalir21.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSalir21.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.cmdSalir21.FlatMode = true;
			this.cmdSalir21.Location = new System.Drawing.Point(591, 3);
			this.cmdSalir21.Name = "cmdSalir21";
			this.cmdSalir21.Size = new System.Drawing.Size(110, 38);
			this.cmdSalir21.SupportThemes = false;
			this.cmdSalir21.TabIndex = 0;
			this.cmdSalir21.Text = "Salir";
			this.cmdSalir21.Click += new System.EventHandler(this.cmdSalir21_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.grDetalle);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 64);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(704, 242);
			this.panel2.TabIndex = 3;
			// 
			// grDetalle
			// 
			this.grDetalle.DataSource = this.dsConsultaEgresos;
			appearance7.BackColor = System.Drawing.Color.White;
			appearance7.BackColor2 = System.Drawing.SystemColors.Control;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.grDetalle.DisplayLayout.Appearance = appearance7;
			this.grDetalle.DisplayLayout.AutoFitColumns = true;
			ugcColCuentaPadre.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ugcColCuentaPadre.Header.Caption = "Codigo Cuenta";
			ugcColCuentaPadre.Width = 95;
			ugcColNombrePadre.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ugcColNombrePadre.Header.Caption = "Descripcion";
			ugcColNombrePadre.Width = 261;
			appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
			ugcColDescPadre.CellAppearance = appearance8;
			ugcColDescPadre.Format = "#,##0.00";
			ugcColDescPadre.Header.Caption = "Debe";
			ugcColDescPadre.Width = 117;
			appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
			ugcColDebePadre.CellAppearance = appearance9;
			ugcColDebePadre.Format = "#,##0.00";
			ugcColDebePadre.Header.Caption = "Haber";
			ugcColDebePadre.Width = 119;
			ugLevelCuentas.Columns.AddRange(new object[] {
															 ugcColCuentaPadre,
															 ugcColNombrePadre,
															 ugcColDescPadre,
															 ugcColDebePadre,
															 ugcColHaberPadre});
			appearance10.BackColor = System.Drawing.Color.White;
			appearance10.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			ugLevelCuentas.Override.SummaryFooterAppearance = appearance10;
			appearance11.BackColor = System.Drawing.Color.White;
			appearance11.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			ugLevelCuentas.Override.SummaryValueAppearance = appearance11;
			ugLevelCuentas.SummaryFooterCaption = "Totales";
			ugLevelCuentas.UseRowLayout = true;
			ugcColCuenta_Det.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ugcColCuenta_Det.Hidden = true;
			ugcColCuenta_Det.RowLayoutColumnInfo.OriginX = 0;
			ugcColCuenta_Det.RowLayoutColumnInfo.OriginY = 0;
			ugcColCuenta_Det.RowLayoutColumnInfo.SpanX = 2;
			ugcColCuenta_Det.RowLayoutColumnInfo.SpanY = 2;
			ugcColCuenta_Det.Width = 90;
			ugcColFecha_Det.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ugcColFecha_Det.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ugcColFecha_Det.Header.Caption = "Fecha";
			ugcColFecha_Det.RowLayoutColumnInfo.OriginX = 2;
			ugcColFecha_Det.RowLayoutColumnInfo.OriginY = 0;
			ugcColFecha_Det.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(50, 0);
			ugcColFecha_Det.RowLayoutColumnInfo.SpanX = 2;
			ugcColFecha_Det.RowLayoutColumnInfo.SpanY = 2;
			ugcColFecha_Det.Width = 82;
			ugcColNoChek_Det.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			appearance12.BackColor = System.Drawing.Color.Honeydew;
			ugcColNoChek_Det.CellAppearance = appearance12;
			ugcColNoChek_Det.Header.Caption = "# Cheque";
			ugcColNoChek_Det.RowLayoutColumnInfo.OriginX = 4;
			ugcColNoChek_Det.RowLayoutColumnInfo.OriginY = 0;
			ugcColNoChek_Det.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(64, 0);
			ugcColNoChek_Det.RowLayoutColumnInfo.SpanX = 2;
			ugcColNoChek_Det.RowLayoutColumnInfo.SpanY = 2;
			ugcColNoChek_Det.Width = 83;
			ugcColBeneficiario.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ugcColBeneficiario.Header.Caption = "Beneficiario";
			ugcColBeneficiario.RowLayoutColumnInfo.OriginX = 10;
			ugcColBeneficiario.RowLayoutColumnInfo.OriginY = 0;
			ugcColBeneficiario.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(107, 0);
			ugcColBeneficiario.RowLayoutColumnInfo.SpanX = 2;
			ugcColBeneficiario.RowLayoutColumnInfo.SpanY = 2;
			ugcColBeneficiario.Width = 90;
			ugcColNoAsiento.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			appearance13.BackColor = System.Drawing.Color.MintCream;
			appearance13.TextHAlign = Infragistics.Win.HAlign.Center;
			ugcColNoAsiento.CellAppearance = appearance13;
			ugcColNoAsiento.Header.Caption = "#Asiento";
			ugcColNoAsiento.RowLayoutColumnInfo.OriginX = 12;
			ugcColNoAsiento.RowLayoutColumnInfo.OriginY = 0;
			ugcColNoAsiento.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(48, 0);
			ugcColNoAsiento.RowLayoutColumnInfo.SpanX = 2;
			ugcColNoAsiento.RowLayoutColumnInfo.SpanY = 2;
			ugcColNoAsiento.Width = 80;
			appearance14.TextHAlign = Infragistics.Win.HAlign.Right;
			ugcColDebe.CellAppearance = appearance14;
			ugcColDebe.Format = "#,##0.00";
			ugcColDebe.Header.Caption = "Debe";
			ugcColDebe.RowLayoutColumnInfo.OriginX = 14;
			ugcColDebe.RowLayoutColumnInfo.OriginY = 0;
			ugcColDebe.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(62, 0);
			ugcColDebe.RowLayoutColumnInfo.SpanX = 2;
			ugcColDebe.RowLayoutColumnInfo.SpanY = 2;
			ugcColDebe.Width = 73;
			appearance15.TextHAlign = Infragistics.Win.HAlign.Right;
			ugcColHaber.CellAppearance = appearance15;
			ugcColHaber.Format = "#,##0.00";
			ugcColHaber.Header.Caption = "Haber";
			ugcColHaber.RowLayoutColumnInfo.OriginX = 16;
			ugcColHaber.RowLayoutColumnInfo.OriginY = 0;
			ugcColHaber.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(63, 0);
			ugcColHaber.RowLayoutColumnInfo.SpanX = 2;
			ugcColHaber.RowLayoutColumnInfo.SpanY = 2;
			ugcColHaber.Width = 75;
			ugcColCodigoBanco.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ugcColCodigoBanco.Hidden = true;
			ugcColCodigoBanco.RowLayoutColumnInfo.OriginX = 6;
			ugcColCodigoBanco.RowLayoutColumnInfo.OriginY = 0;
			ugcColCodigoBanco.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(52, 0);
			ugcColCodigoBanco.RowLayoutColumnInfo.SpanX = 2;
			ugcColCodigoBanco.RowLayoutColumnInfo.SpanY = 2;
			ugcColDBanco.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ugcColDBanco.Header.Caption = "Banco";
			ugcColDBanco.RowLayoutColumnInfo.OriginX = 8;
			ugcColDBanco.RowLayoutColumnInfo.OriginY = 0;
			ugcColDBanco.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(79, 0);
			ugcColDBanco.RowLayoutColumnInfo.SpanX = 2;
			ugcColDBanco.RowLayoutColumnInfo.SpanY = 2;
			ugcColNoAsiento1.Hidden = true;
			ugLevelDetalle.Columns.AddRange(new object[] {
															 ugcColCuenta_Det,
															 ugcColFecha_Det,
															 ugcColNoChek_Det,
															 ugcColBeneficiario,
															 ugcColNoAsiento,
															 ugcColDebe,
															 ugcColHaber,
															 ugcColCodigoBanco,
															 ugcColDBanco,
															 ugcColNoAsiento1,
															 ugcColPartidadetalle});
			appearance16.BackColor = System.Drawing.Color.White;
			appearance16.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			ugLevelDetalle.Override.SummaryValueAppearance = appearance16;
			ugLevelDetalle.SummaryFooterCaption = "Totales";
			ugLevelDetalle.UseRowLayout = true;
			ugcNoAsientoPartida.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ugcNoAsientoPartida.Hidden = true;
			ugcNoAsientoPartida.RowLayoutColumnInfo.OriginX = 0;
			ugcNoAsientoPartida.RowLayoutColumnInfo.OriginY = 0;
			ugcNoAsientoPartida.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(98, 0);
			ugcNoAsientoPartida.RowLayoutColumnInfo.SpanX = 2;
			ugcNoAsientoPartida.RowLayoutColumnInfo.SpanY = 2;
			ugcNoAsientoPartida.Width = 148;
			ugcColCodigoCuentaPartida.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ugcColCodigoCuentaPartida.Header.Caption = "Codigo Cuenta";
			ugcColCodigoCuentaPartida.RowLayoutColumnInfo.OriginX = 2;
			ugcColCodigoCuentaPartida.RowLayoutColumnInfo.OriginY = 0;
			ugcColCodigoCuentaPartida.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(89, 0);
			ugcColCodigoCuentaPartida.RowLayoutColumnInfo.SpanX = 2;
			ugcColCodigoCuentaPartida.RowLayoutColumnInfo.SpanY = 2;
			ugcColCodigoCuentaPartida.Width = 143;
			ugcColDescrCuentaPartida.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ugcColDescrCuentaPartida.Header.Caption = "Descripcion";
			ugcColDescrCuentaPartida.RowLayoutColumnInfo.OriginX = 4;
			ugcColDescrCuentaPartida.RowLayoutColumnInfo.OriginY = 0;
			ugcColDescrCuentaPartida.RowLayoutColumnInfo.SpanX = 2;
			ugcColDescrCuentaPartida.RowLayoutColumnInfo.SpanY = 2;
			ugcColDescrCuentaPartida.Width = 143;
			ugcColDebePartida.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			appearance52.BackColor = System.Drawing.Color.AliceBlue;
			appearance52.TextHAlign = Infragistics.Win.HAlign.Right;
			ugcColDebePartida.CellAppearance = appearance52;
			ugcColDebePartida.Format = "#,##0.00";
			ugcColDebePartida.Header.Caption = "Debe";
			ugcColDebePartida.RowLayoutColumnInfo.OriginX = 12;
			ugcColDebePartida.RowLayoutColumnInfo.OriginY = 0;
			ugcColDebePartida.RowLayoutColumnInfo.SpanX = 2;
			ugcColDebePartida.RowLayoutColumnInfo.SpanY = 2;
			ugcColDebePartida.Width = 116;
			ugcColHaberPartida.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			appearance53.BackColor = System.Drawing.Color.AliceBlue;
			appearance53.TextHAlign = Infragistics.Win.HAlign.Right;
			ugcColHaberPartida.CellAppearance = appearance53;
			ugcColHaberPartida.Format = "#,##0.00";
			ugcColHaberPartida.Header.Caption = "Haber";
			ugcColHaberPartida.RowLayoutColumnInfo.OriginX = 14;
			ugcColHaberPartida.RowLayoutColumnInfo.OriginY = 0;
			ugcColHaberPartida.RowLayoutColumnInfo.SpanX = 2;
			ugcColHaberPartida.RowLayoutColumnInfo.SpanY = 2;
			ugcColHaberPartida.Width = 116;
			ugcColExcenta.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			appearance54.TextHAlign = Infragistics.Win.HAlign.Center;
			ugcColExcenta.CellAppearance = appearance54;
			ugcColExcenta.Header.Caption = "Exc";
			ugcColExcenta.RowLayoutColumnInfo.OriginX = 10;
			ugcColExcenta.RowLayoutColumnInfo.OriginY = 0;
			ugcColExcenta.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(29, 0);
			ugcColExcenta.RowLayoutColumnInfo.SpanX = 2;
			ugcColExcenta.RowLayoutColumnInfo.SpanY = 2;
			ugcColExcenta.Width = 57;
			ugcColSucursalPartida.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			appearance55.TextHAlign = Infragistics.Win.HAlign.Center;
			ugcColSucursalPartida.CellAppearance = appearance55;
			ugcColSucursalPartida.Header.Caption = "Suc";
			ugcColSucursalPartida.RowLayoutColumnInfo.OriginX = 6;
			ugcColSucursalPartida.RowLayoutColumnInfo.OriginY = 0;
			ugcColSucursalPartida.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(38, 0);
			ugcColSucursalPartida.RowLayoutColumnInfo.SpanX = 2;
			ugcColSucursalPartida.RowLayoutColumnInfo.SpanY = 2;
			ugcColSucursalPartida.Width = 87;
			ugcColDeptoPartida.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ugcColDeptoPartida.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ugcColDeptoPartida.EditorControl = this.cmbDepto;
			ugcColDeptoPartida.Header.Caption = "Depto";
			ugcColDeptoPartida.RowLayoutColumnInfo.OriginX = 8;
			ugcColDeptoPartida.RowLayoutColumnInfo.OriginY = 0;
			ugcColDeptoPartida.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(71, 0);
			ugcColDeptoPartida.RowLayoutColumnInfo.SpanX = 2;
			ugcColDeptoPartida.RowLayoutColumnInfo.SpanY = 2;
			ugLevelDetallePartida.Columns.AddRange(new object[] {
																	ugcNoAsientoPartida,
																	ugcColCodigoCuentaPartida,
																	ugcColDescrCuentaPartida,
																	ugcColDebePartida,
																	ugcColHaberPartida,
																	ugcColExcenta,
																	ugcColSucursalPartida,
																	ugcColDeptoPartida});
			appearance57.BackColor = System.Drawing.Color.White;
			appearance57.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			ugLevelDetallePartida.Override.SummaryValueAppearance = appearance57;
			ugLevelDetallePartida.UseRowLayout = true;
			this.grDetalle.DisplayLayout.BandsSerializer.Add(ugLevelCuentas);
			this.grDetalle.DisplayLayout.BandsSerializer.Add(ugLevelDetalle);
			this.grDetalle.DisplayLayout.BandsSerializer.Add(ugLevelDetallePartida);
			this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grDetalle.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.grDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance56.TextHAlign = Infragistics.Win.HAlign.Right;
			this.grDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance56;
			this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grDetalle.Location = new System.Drawing.Point(0, 0);
			this.grDetalle.Name = "grDetalle";
			this.grDetalle.Size = new System.Drawing.Size(704, 242);
			this.grDetalle.TabIndex = 0;
			this.grDetalle.Text = "Detalle de Egresos [PRESIONE ENTER O DE DOBLE CLICK PARA MODIFICAR ASIENTO]";
			this.grDetalle.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grDetalle_InitializeLayout);
			this.grDetalle.DoubleClick += new System.EventHandler(this.grDetalle_DoubleClick);
			this.grDetalle.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grDetalle_BeforeRowExpanded);
			this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
			// 
			// dsConsultaEgresos
			// 
			this.dsConsultaEgresos.DataSetName = "dsConsultaEgresos";
			this.dsConsultaEgresos.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsConsultaEgresos.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// frmConsultaEgresos
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(704, 350);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Name = "frmConsultaEgresos";
			this.Text = "Consulta de Egresos";
			((System.ComponentModel.ISupportInitialize)(this.cmbDepto)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaDesde)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsConsultaEgresos)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdSalir21_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Clearing the dataset empties all three levels; blanking the text raises
		/// txtFiltro_ValueChanged, which drops the top-level filter.
		/// </summary>
		private void cmdLimpiar_Click(object sender, System.EventArgs e)
		{
			//Accion que limpia el DataSet que contiene la informacion del DataGrid
			this.dsConsultaEgresos.Clear();
			this.txtFiltro.Text="";
			this.cmbFechaDesde.Focus();
		}

		private void cmdCargarDatos_Click(object sender, System.EventArgs e)
		{
		
			// Cleared first so a second load replaces rows instead of appending them, and child
			// rows from an earlier range vanish with their parents.
			this.dsConsultaEgresos.Clear();
			this.CargarFilaPadres();

			this.grDetalle.Focus();
		}

		private void CargarFilaPadres()
		{
			// The stored function returns one row per account with its debe and haber totals for
			// the range; the parameters are bound by name to :desde and :hasta.
			Devart.Data.PostgreSql.PgSqlDataAdapter adapter = new PgSqlDataAdapter("select codigocuenta,descripcion,debe,haber from contabilidad.sp_devuelve_cuentas_egresos(:desde,:hasta)",this.psConnection);
			((System.Data.Common.DbParameter)adapter.SelectCommand.Parameters.Add("desde",PgSqlType.Date)).Value = this.cmbFechaDesde.Value;
			((System.Data.Common.DbParameter)adapter.SelectCommand.Parameters.Add("hasta",PgSqlType.Date)).Value = this.cmbFechaHasta.Value;
			
			adapter.Fill(this.dsConsultaEgresos.cuentas);

		}

		/// <summary>
		/// Loads children on demand: a band 0 row fetches movements for its codigocuenta, and a
		/// band 1 row fetches the lines of its numeropartida. Each fetch appends to the matching
		/// table, and band 2 rows fetch nothing.
		/// </summary>
		private void grDetalle_BeforeRowExpanded(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			//Despues de cargar el padre hay que cargar la fila hijas, se debe de tener 
			//cuidado de ligarlas correctamente, para esto se sigue convenciones, 
			//en este caso codigocuenta es el campo clave y en este caso se consulta el objeto de tipo detalle
			//por el codigos de la cuenta actual de la fila padre
            
			//Comparo un registro de la banda
			if (e.Row.Band == this.grDetalle.DisplayLayout.Bands[0])
			{
				Devart.Data.PostgreSql.PgSqlDataAdapter adapter = new Devart.Data.PostgreSql.PgSqlDataAdapter("", this.psConnection);
				// numeropartida is selected twice; the copy named numeropartida1 fills a hidden
				// column of band 1.
				adapter.SelectCommand.CommandText = "select codigocuenta,fecha,numerocheque,beneficiario,numeropartida,debe,haber,codigobanco,banco,numeropartida as numeropartida1 from contabilidad.sp_detalle_cuentas_egresos( :fechainicio, :fechafinal,:texto)";
				((System.Data.Common.DbParameter)adapter.SelectCommand.Parameters.Add("texto",PgSqlType.VarChar)).Value = e.Row.Cells["codigocuenta"].Value;
				((System.Data.Common.DbParameter)adapter.SelectCommand.Parameters.Add("fechainicio",PgSqlType.Date)).Value = this.cmbFechaDesde.Value;
				((System.Data.Common.DbParameter)adapter.SelectCommand.Parameters.Add("fechafinal",PgSqlType.Date)).Value = this.cmbFechaHasta.Value;
				// A failing query is caught and only read into locals, so the row still expands
				// with no new children and no message.
				try
				{
					adapter.Fill(this.dsConsultaEgresos.detalle);						
				}
				catch(Exception ex)
				{
					string sMensaje = ex.Message;
					string sPila = ex.Source;
					string sSource = ex.StackTrace;
				}
			}

			//Compruebo
			else if (e.Row.Band == this.grDetalle.DisplayLayout.Bands[1])//1 la otra banda
			{
				Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand("select codigocuenta,descripcion,sucursal,depto,debe,haber,numeropartida,excenta from contabilidad.sp_devuelve_detalle_partida(:numeropartida, :codigomoneda)",this.psConnection);
				((System.Data.Common.DbParameter)cmd.Parameters.Add("numeropartida",PgSqlType.Int)).Value = e.Row.Cells["numeropartida"].Value;
				((System.Data.Common.DbParameter)cmd.Parameters.Add("codigomoneda",PgSqlType.Int)).Value = 1;
				
				Devart.Data.PostgreSql.PgSqlDataAdapter adapter = new Devart.Data.PostgreSql.PgSqlDataAdapter(cmd);

				try
				{	
					adapter.Fill(this.dsConsultaEgresos.partidadetalle);						
				}
				catch(Exception ex)
				{
					string sMensaje = ex.Message;
					string sSource = ex.StackTrace;
					string sPila = ex.Source;
				}
			}
		}

		private void cmbFechaDesde_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter moves from the start date to the end date, then to the load button, so a range
			// can be typed without the mouse.
			if (e.KeyCode == Keys.Enter)
				this.cmbFechaHasta.Focus();
		}

		private void cmbFechaHasta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				this.cmdCargarDatos.Focus();
		}

		private void grDetalle_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		
		}

		private void grDetalle_DoubleClick(object sender, System.EventArgs e)
		{	
			//Aqui llamo a la llamada de la otra cosa
			this.CargarPantallaMantenimientoPartida();
		}
		/// <summary>
		/// Only band 1 and band 2 rows carry a numeropartida cell, so top-level rows and an empty
		/// selection are ignored.
		/// </summary>
		private void CargarPantallaMantenimientoPartida()
		{
			//Comparo si es la banda de actiov row
			if (this.grDetalle.ActiveRow != null && (this.grDetalle.ActiveRow.Band == this.grDetalle.DisplayLayout.Bands[1] || this.grDetalle.ActiveRow.Band == this.grDetalle.DisplayLayout.Bands[2]))
			{
				try
				{
					// For entry 1520 the dialog gets the branch and audited flag read from
					// contabilidad.partida for 1520, the shared connection and the user. Any
					// exception inside the try, such as a missing entry, is swallowed and no
					// dialog appears.
					Int32 iNumeroPartida = Convert.ToInt32(this.grDetalle.ActiveRow.Cells["numeropartida"].Value);
					frmMantenimientoPartidas fmMantenimientoPartida = new frmMantenimientoPartidas(this.psConnection,this.sUser,ObtenerPartidaSucursal(iNumeroPartida),iNumeroPartida,this.bAuditado(iNumeroPartida));
					fmMantenimientoPartida.ShowDialog(this);

				}
				catch(Exception ex)
				{
					_ = ex.Message;
				}
			}
		}
		//Metodo que devuelve la sucursal en la que fue hecha la partida
		private string ObtenerPartidaSucursal(Int32 partida)
		{
			Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand("select sucursal from contabilidad.partida where numeropartida = :num",this.psConnection);
			((System.Data.Common.DbParameter)cmd.Parameters.Add("num",PgSqlType.Int)).Value = partida;
			// With no matching row ExecuteScalar yields null and ToString throws; a SQL NULL
			// becomes an empty string instead.
			return cmd.ExecuteScalar().ToString();
		}
		private bool bAuditado(Int32 numeropartida)
		{
			Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand("select partidaauditada from contabilidad.partida where numeropartida = :num",this.psConnection);
			((System.Data.Common.DbParameter)cmd.Parameters.Add("num",PgSqlType.Int)).Value = numeropartida;
			// Convert.ToBoolean gives false for a null result and throws InvalidCastException for
			// a database NULL.
			return Convert.ToBoolean(cmd.ExecuteScalar());
		}

		private void grDetalle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F2 repeats the double-click path with the same band check; other keys pass through
			// to the grid.
			if (e.KeyCode == Keys.F2)
			{
				//Comparo si es la banda de actiov row
				if (this.grDetalle.ActiveRow != null && (this.grDetalle.ActiveRow.Band == this.grDetalle.DisplayLayout.Bands[1] || this.grDetalle.ActiveRow.Band == this.grDetalle.DisplayLayout.Bands[2]))
				{
					try
					{
						Int32 iNumeroPartida = Convert.ToInt32(this.grDetalle.ActiveRow.Cells["numeropartida"].Value);
						frmMantenimientoPartidas fmMantenimientoPartida = new frmMantenimientoPartidas(this.psConnection,this.sUser,ObtenerPartidaSucursal(iNumeroPartida),iNumeroPartida,this.bAuditado(iNumeroPartida));
						fmMantenimientoPartida.ShowDialog(this);

					}
					catch(Exception ex)
					{
						string sMens = ex.Message;
					}
				}

			}
		}

		private void txtFiltro_ValueChanged(object sender, System.EventArgs e)
		{
			// Every keystroke rebuilds the filter from scratch, so conditions from earlier text
			// never pile up.
			this.grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();

			//filtrar
			if (this.txtFiltro.Text != "")
			{

				// The option set stores short values 0 and 1; any other value adds no condition
				// and leaves the grid unfiltered.
				switch(Convert.ToInt32(this.OpcionFiltro.Value))
				{
					case 0:
                        // With option 0 and text " 11 ", the condition becomes Like "*11*", so
                        // codes such as 1100 or 2110 stay visible. Text of spaces only trims to
                        // "**", which keeps every row.
                        this.grDetalle.DisplayLayout.Bands[0].ColumnFilters["codigocuenta"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like,"*" + this.txtFiltro.Text.Trim() + "*");
						break;


					case 1:
						// Filters only top-level rows; child rows are hidden with their parent.
						this.grDetalle.DisplayLayout.Bands[0].ColumnFilters["descripcion"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like,"*" + this.txtFiltro.Text.Trim() + "*");
						break;
				}
			}//if que hace el filtro
			else
			{
				//filtrar
				this.grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
			}
			
		}
	}
}
