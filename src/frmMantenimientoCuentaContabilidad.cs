/*
 * Lists the accounting accounts from PostgreSQL in a grid and writes inserts, updates and deletes
 * back through database functions. On load, CargarTabla fills the typed dataset, and every row it
 * loads is flagged 'MODIFICAR'. A row added in the grid is flagged 'GUARDAR', and AfterRowUpdate
 * uses that flag to choose between GuardarRegistro and ModificarRegistro. The validation handlers
 * record a failing code cell in CeldaConError, and MouseUp then pulls focus back to that cell. The
 * search box applies a client-side Like filter on name or code.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinChart;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinTabControl;
using Galnelin.CuentasxCobrar.DataSets;
using Devart.Data.PostgreSql;
using System.Collections.Generic;
using System.Linq;

namespace Galnelin.CuentasxCobrar
{
	public class frmMantenimientoCuentaContabilidad : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBusqueda;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.Misc.UltraButton cmdNuevaBusqueda;
		private System.Windows.Forms.Panel panel4;
		private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
		private System.Windows.Forms.Panel panel5;
		private Infragistics.Win.Misc.UltraButton cmdGoFirst;
		private Infragistics.Win.Misc.UltraButton cmdGoLast;
		private Infragistics.Win.Misc.UltraButton cmdGoPrevRec;
		private Infragistics.Win.Misc.UltraButton GoNextRec;
		private Infragistics.Win.Misc.UltraButton cmdRefreshData;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionFiltro;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraButton cmdBorrarFilas;
		private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
		private Galnelin.CuentasxCobrar.DataSets.dsCuentasContabilidad dsCuentasContabilidad1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaFinal;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaInicio;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		/// <summary>
		/// Supplied by the caller through the constructor. Every query and command on this form
		/// runs on this connection.
		/// </summary>
		private PgSqlConnection psConnection;
		DataTable dtDatos = new DataTable("dt1");

		/// <summary>
		/// Holds the code cell that still needs a valid value. AfterRowInsert, BeforeCellUpdate and
		/// the Return handling in grDetalle_KeyDown set it; MouseUp reads it. A null value means
		/// the user may click anywhere in the grid.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGridCell CeldaConError;

		//Conexion Postgres
		public frmMantenimientoCuentaContabilidad(PgSqlConnection pConnection)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Dispose below releases only components and never this connection, so the connection
			// stays owned by the caller.
			psConnection = pConnection;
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
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMantenimientoCuentaContabilidad));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("cuentas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("habilitada");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("departamentalizable");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("totaldebe");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("totalhaber");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("flag");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacreada");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("clasificacionid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("subclasificacionid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentaid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("subcuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("divisionid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentaslocalizacion");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("cuentaslocalizacion", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFechaFinal = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbFechaInicio = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
            this.OpcionFiltro = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.txtBusqueda = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdNuevaBusqueda = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsCuentasContabilidad1 = new Galnelin.CuentasxCobrar.DataSets.dsCuentasContabilidad();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmdBorrarFilas = new Infragistics.Win.Misc.UltraButton();
            this.cmdRefreshData = new Infragistics.Win.Misc.UltraButton();
            this.GoNextRec = new Infragistics.Win.Misc.UltraButton();
            this.cmdGoPrevRec = new Infragistics.Win.Misc.UltraButton();
            this.cmdGoLast = new Infragistics.Win.Misc.UltraButton();
            this.cmdGoFirst = new Infragistics.Win.Misc.UltraButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaInicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusqueda)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCuentasContabilidad1)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(760, 76);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBox1.Controls.Add(this.ultraLabel10);
            this.groupBox1.Controls.Add(this.cmbFechaFinal);
            this.groupBox1.Controls.Add(this.cmbFechaInicio);
            this.groupBox1.Controls.Add(this.ultraLabel11);
            this.groupBox1.Controls.Add(this.cmdCargarDatos);
            this.groupBox1.Controls.Add(this.OpcionFiltro);
            this.groupBox1.Controls.Add(this.txtBusqueda);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(760, 76);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Opcion de Filtro";
            // 
            // ultraLabel10
            // 
            appearance1.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel10.Appearance = appearance1;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(592, 10);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel10.TabIndex = 11;
            this.ultraLabel10.Text = "Desde:";
            this.ultraLabel10.Visible = false;
            // 
            // cmbFechaFinal
            // 
            dateButton1.Caption = "Today";
            this.cmbFechaFinal.DateButtons.Add(dateButton1);
            this.cmbFechaFinal.Location = new System.Drawing.Point(640, 32);
            this.cmbFechaFinal.Name = "cmbFechaFinal";
            this.cmbFechaFinal.NonAutoSizeHeight = 23;
            this.cmbFechaFinal.Size = new System.Drawing.Size(96, 21);
            this.cmbFechaFinal.TabIndex = 14;
            this.cmbFechaFinal.Visible = false;
            // 
            // cmbFechaInicio
            // 
            dateButton2.Caption = "Today";
            this.cmbFechaInicio.DateButtons.Add(dateButton2);
            this.cmbFechaInicio.Location = new System.Drawing.Point(640, 8);
            this.cmbFechaInicio.Name = "cmbFechaInicio";
            this.cmbFechaInicio.NonAutoSizeHeight = 23;
            this.cmbFechaInicio.Size = new System.Drawing.Size(96, 21);
            this.cmbFechaInicio.TabIndex = 13;
            this.cmbFechaInicio.Visible = false;
            // 
            // ultraLabel11
            // 
            appearance3.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel11.Appearance = appearance3;
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(592, 34);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(38, 14);
            this.ultraLabel11.TabIndex = 12;
            this.ultraLabel11.Text = "Hasta:";
            this.ultraLabel11.Visible = false;
            // 
            // cmdCargarDatos
            // 
            appearance17.ForeColor = System.Drawing.Color.Black;
            appearance17.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.cmdCargarDatos.Appearance = appearance17;
            this.cmdCargarDatos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCargarDatos.Location = new System.Drawing.Point(128, 16);
            this.cmdCargarDatos.Name = "cmdCargarDatos";
            this.cmdCargarDatos.Size = new System.Drawing.Size(128, 32);
            this.cmdCargarDatos.TabIndex = 10;
            this.cmdCargarDatos.Text = "Cargar Datos";
            this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
            // 
            // OpcionFiltro
            // 
            appearance4.ForeColor = System.Drawing.Color.White;
            this.OpcionFiltro.Appearance = appearance4;
            this.OpcionFiltro.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OpcionFiltro.CheckedIndex = 0;
            this.OpcionFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.OpcionFiltro.ItemAppearance = appearance5;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "Nombre";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "Codigo Cuenta";
            this.OpcionFiltro.Items.Add(valueListItem1);
            this.OpcionFiltro.Items.Add(valueListItem2);
            this.OpcionFiltro.Location = new System.Drawing.Point(3, 16);
            this.OpcionFiltro.Name = "OpcionFiltro";
            this.OpcionFiltro.Size = new System.Drawing.Size(754, 32);
            this.OpcionFiltro.TabIndex = 0;
            this.OpcionFiltro.Text = "Nombre";
            // 
            // txtBusqueda
            // 
            this.txtBusqueda.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtBusqueda.Location = new System.Drawing.Point(3, 52);
            this.txtBusqueda.Name = "txtBusqueda";
            this.txtBusqueda.Size = new System.Drawing.Size(754, 21);
            this.txtBusqueda.TabIndex = 1;
            this.txtBusqueda.ValueChanged += new System.EventHandler(this.txtBusqueda_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel2.Controls.Add(this.ultraLabel9);
            this.panel2.Controls.Add(this.ultraLabel8);
            this.panel2.Controls.Add(this.ultraLabel7);
            this.panel2.Controls.Add(this.ultraLabel5);
            this.panel2.Controls.Add(this.ultraLabel4);
            this.panel2.Controls.Add(this.ultraLabel3);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Controls.Add(this.ultraLabel6);
            this.panel2.Controls.Add(this.cmdNuevaBusqueda);
            this.panel2.Controls.Add(this.cmdCancelar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 422);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(760, 32);
            this.panel2.TabIndex = 1;
            // 
            // ultraLabel9
            // 
            appearance14.ForeColor = System.Drawing.Color.White;
            appearance14.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel9.Appearance = appearance14;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(325, 8);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(21, 16);
            this.ultraLabel9.TabIndex = 9;
            this.ultraLabel9.Text = "BB";
            // 
            // ultraLabel8
            // 
            appearance27.ForeColor = System.Drawing.Color.White;
            appearance27.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel8.Appearance = appearance27;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(316, 8);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(9, 16);
            this.ultraLabel8.TabIndex = 8;
            this.ultraLabel8.Text = "-";
            // 
            // ultraLabel7
            // 
            appearance26.ForeColor = System.Drawing.Color.White;
            appearance26.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel7.Appearance = appearance26;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(245, 8);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(9, 16);
            this.ultraLabel7.TabIndex = 7;
            this.ultraLabel7.Text = "-";
            // 
            // ultraLabel5
            // 
            appearance25.ForeColor = System.Drawing.Color.White;
            appearance25.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel5.Appearance = appearance25;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(295, 8);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(21, 16);
            this.ultraLabel5.TabIndex = 5;
            this.ultraLabel5.Text = "AA";
            this.ultraLabel5.Click += new System.EventHandler(this.ultraLabel5_Click);
            // 
            // ultraLabel4
            // 
            appearance24.ForeColor = System.Drawing.Color.White;
            appearance24.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel4.Appearance = appearance24;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(275, 8);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(20, 16);
            this.ultraLabel4.TabIndex = 4;
            this.ultraLabel4.Text = "ZZ";
            this.ultraLabel4.Click += new System.EventHandler(this.ultraLabel4_Click);
            // 
            // ultraLabel3
            // 
            appearance23.ForeColor = System.Drawing.Color.White;
            appearance23.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel3.Appearance = appearance23;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(254, 8);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(21, 16);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "YY";
            // 
            // ultraLabel2
            // 
            appearance22.ForeColor = System.Drawing.Color.White;
            appearance22.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance22;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(232, 8);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(13, 16);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "X";
            // 
            // ultraLabel6
            // 
            appearance21.ForeColor = System.Drawing.Color.Yellow;
            appearance21.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel6.Appearance = appearance21;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(16, 9);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(190, 14);
            this.ultraLabel6.TabIndex = 6;
            this.ultraLabel6.Text = "Nomenclatura del Codigo de Cuenta:";
            // 
            // cmdNuevaBusqueda
            // 
            appearance15.Image = ((object)(resources.GetObject("appearance14.Image")));
            this.cmdNuevaBusqueda.Appearance = appearance15;
            this.cmdNuevaBusqueda.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNuevaBusqueda.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdNuevaBusqueda.Location = new System.Drawing.Point(520, 0);
            this.cmdNuevaBusqueda.Name = "cmdNuevaBusqueda";
            this.cmdNuevaBusqueda.Size = new System.Drawing.Size(120, 32);
            this.cmdNuevaBusqueda.TabIndex = 1;
            this.cmdNuevaBusqueda.Text = "Quitar Filtro";
            this.cmdNuevaBusqueda.Click += new System.EventHandler(this.cmdNuevaBusqueda_Click);
            this.cmdNuevaBusqueda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdNuevaBusqueda_KeyDown);
            // 
            // cmdCancelar
            // 
            appearance16.Image = ((object)(resources.GetObject("appearance15.Image")));
            this.cmdCancelar.Appearance = appearance16;
            this.cmdCancelar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancelar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCancelar.Location = new System.Drawing.Point(640, 0);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(120, 32);
            this.cmdCancelar.TabIndex = 0;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            this.cmdCancelar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdCancelar_KeyDown);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grDetalle);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 76);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(760, 346);
            this.panel3.TabIndex = 2;
            // 
            // grDetalle
            // 
            this.grDetalle.DataMember = "cuentas";
            this.grDetalle.DataSource = this.dsCuentasContabilidad1;
            this.grDetalle.DisplayLayout.AutoFitColumns = true;
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn1.CellAppearance = appearance9;
            ultraGridColumn1.Header.Caption = "Codigo Cuenta";
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(44, 18);
            ultraGridColumn1.Width = 47;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn2.CellAppearance = appearance10;
            ultraGridColumn2.Header.Caption = "Nombre";
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(131, 18);
            ultraGridColumn2.Width = 47;
            appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn3.CellAppearance = appearance11;
            ultraGridColumn3.Header.Caption = "Habilitada";
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(23, 18);
            ultraGridColumn3.Width = 31;
            appearance12.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn4.CellAppearance = appearance12;
            ultraGridColumn4.Header.Caption = "Departamentalizable";
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(23, 18);
            ultraGridColumn4.Width = 56;
            appearance13.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance13.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn5.CellAppearance = appearance13;
            ultraGridColumn5.Format = "#,##0.00";
            ultraGridColumn5.Header.Caption = "Total Debe";
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 18);
            ultraGridColumn5.Width = 38;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn6.CellAppearance = appearance2;
            ultraGridColumn6.Format = "#,##0.00";
            ultraGridColumn6.Header.Caption = "Total Haber";
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 18);
            ultraGridColumn6.Width = 38;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 47;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 43;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 47;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 50;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 47;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 47;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 54;
            ultraGridBand1.Columns.AddRange(new object[] {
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
            ultraGridColumn17});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ultraGridBand1.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            ultraGridBand1.UseRowLayout = true;
            ultraGridColumn18.Header.Caption = "Codigo Cuenta";
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(145, 19);
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Width = 164;
            ultraGridColumn19.Header.Caption = "Numero Partida";
            ultraGridColumn19.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 19);
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn19.Width = 145;
            appearance18.BackColor = System.Drawing.Color.LemonChiffon;
            appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn20.CellAppearance = appearance18;
            ultraGridColumn20.Format = "#,##0.00";
            ultraGridColumn20.Header.Caption = "Debe";
            ultraGridColumn20.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn20.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 19);
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn20.Width = 132;
            appearance19.BackColor = System.Drawing.Color.PapayaWhip;
            appearance19.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn21.CellAppearance = appearance19;
            ultraGridColumn21.Format = "#,##0.00";
            ultraGridColumn21.Header.Caption = "Haber";
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn21.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(0, 19);
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn21.Width = 132;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21});
            ultraGridBand2.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            ultraGridBand2.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand2.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand2.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand2.UseRowLayout = true;
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance6.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance6.ForeColor = System.Drawing.Color.Black;
            this.grDetalle.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grDetalle.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDetalle.Location = new System.Drawing.Point(0, 30);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(760, 316);
            this.grDetalle.TabIndex = 5;
            this.grDetalle.Text = "Detalle de las Cuentas";
            this.grDetalle.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grDetalle_AfterRowUpdate);
            this.grDetalle.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grDetalle_AfterRowInsert);
            this.grDetalle.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grDetalle_BeforeRowUpdate);
            this.grDetalle.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grDetalle_BeforeRowsDeleted);
            this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
            this.grDetalle.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grDetalle_BeforeCellUpdate);
            this.grDetalle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grDetalle_MouseUp);
            this.grDetalle.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grDetalle_BeforeRowExpanded);
            this.grDetalle.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grDetalle_InitializeLayout);
            // 
            // dsCuentasContabilidad1
            // 
            this.dsCuentasContabilidad1.DataSetName = "dsCuentasContabilidad";
            this.dsCuentasContabilidad1.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.cmdBorrarFilas);
            this.panel4.Controls.Add(this.cmdRefreshData);
            this.panel4.Controls.Add(this.GoNextRec);
            this.panel4.Controls.Add(this.cmdGoPrevRec);
            this.panel4.Controls.Add(this.cmdGoLast);
            this.panel4.Controls.Add(this.cmdGoFirst);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(760, 30);
            this.panel4.TabIndex = 4;
            // 
            // cmdBorrarFilas
            // 
            appearance7.Image = ((object)(resources.GetObject("appearance25.Image")));
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdBorrarFilas.Appearance = appearance7;
            this.cmdBorrarFilas.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBorrarFilas.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdBorrarFilas.Location = new System.Drawing.Point(439, 0);
            this.cmdBorrarFilas.Name = "cmdBorrarFilas";
            this.cmdBorrarFilas.Size = new System.Drawing.Size(27, 28);
            this.cmdBorrarFilas.TabIndex = 9;
            this.cmdBorrarFilas.Click += new System.EventHandler(this.cmdBorrarFilas_Click);
            // 
            // cmdRefreshData
            // 
            appearance8.Image = ((object)(resources.GetObject("appearance26.Image")));
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdRefreshData.Appearance = appearance8;
            this.cmdRefreshData.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRefreshData.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdRefreshData.Location = new System.Drawing.Point(412, 0);
            this.cmdRefreshData.Name = "cmdRefreshData";
            this.cmdRefreshData.Size = new System.Drawing.Size(27, 28);
            this.cmdRefreshData.TabIndex = 8;
            this.cmdRefreshData.Click += new System.EventHandler(this.cmdRefreshData_Click);
            this.cmdRefreshData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdRefreshData_KeyDown);
            // 
            // GoNextRec
            // 
            appearance28.Image = ((object)(resources.GetObject("appearance27.Image")));
            appearance28.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance28.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.GoNextRec.Appearance = appearance28;
            this.GoNextRec.BackColor = System.Drawing.SystemColors.Control;
            this.GoNextRec.Dock = System.Windows.Forms.DockStyle.Left;
            this.GoNextRec.Location = new System.Drawing.Point(385, 0);
            this.GoNextRec.Name = "GoNextRec";
            this.GoNextRec.Size = new System.Drawing.Size(27, 28);
            this.GoNextRec.TabIndex = 5;
            this.GoNextRec.Click += new System.EventHandler(this.GoNextRec_Click);
            this.GoNextRec.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GoNextRec_KeyDown);
            // 
            // cmdGoPrevRec
            // 
            appearance29.Image = ((object)(resources.GetObject("appearance28.Image")));
            appearance29.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance29.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdGoPrevRec.Appearance = appearance29;
            this.cmdGoPrevRec.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGoPrevRec.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdGoPrevRec.Location = new System.Drawing.Point(358, 0);
            this.cmdGoPrevRec.Name = "cmdGoPrevRec";
            this.cmdGoPrevRec.Size = new System.Drawing.Size(27, 28);
            this.cmdGoPrevRec.TabIndex = 4;
            this.cmdGoPrevRec.Click += new System.EventHandler(this.cmdGoPrevRec_Click);
            this.cmdGoPrevRec.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGoPrevRec_KeyDown);
            // 
            // cmdGoLast
            // 
            appearance30.Image = ((object)(resources.GetObject("appearance29.Image")));
            appearance30.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance30.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdGoLast.Appearance = appearance30;
            this.cmdGoLast.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGoLast.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdGoLast.Location = new System.Drawing.Point(331, 0);
            this.cmdGoLast.Name = "cmdGoLast";
            this.cmdGoLast.Size = new System.Drawing.Size(27, 28);
            this.cmdGoLast.TabIndex = 3;
            this.cmdGoLast.Click += new System.EventHandler(this.cmdGoLast_Click);
            this.cmdGoLast.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGoLast_KeyDown);
            // 
            // cmdGoFirst
            // 
            appearance31.Image = ((object)(resources.GetObject("appearance30.Image")));
            appearance31.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance31.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdGoFirst.Appearance = appearance31;
            this.cmdGoFirst.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGoFirst.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdGoFirst.Location = new System.Drawing.Point(304, 0);
            this.cmdGoFirst.Name = "cmdGoFirst";
            this.cmdGoFirst.Size = new System.Drawing.Size(27, 28);
            this.cmdGoFirst.TabIndex = 2;
            this.cmdGoFirst.Click += new System.EventHandler(this.cmdGoFirst_Click);
            this.cmdGoFirst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGoFirst_KeyDown);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(304, 28);
            this.panel5.TabIndex = 0;
            // 
            // frmMantenimientoCuentaContabilidad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 454);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmMantenimientoCuentaContabilidad";
            this.Text = "Master de Cuentas de Contabilidad";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMantenimientoCuentaContabilidad_KeyDown);
            this.Load += new System.EventHandler(this.frmMantenimientoCuentaContabilidad_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaInicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusqueda)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCuentasContabilidad1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		private void cmdBuscar_Click(object sender, System.EventArgs e)
		{
		
		}


		private void cmdBuscar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F4)
			{ 
				txtBusqueda.Focus();
				txtBusqueda.SelectAll();
			}		
		}

		/// <summary>
		/// Pressing F4 jumps to the search box. Return on the code cell checks the code before
		/// leaving edit mode; Return in any other cell simply commits the edit.
		/// </summary>
		private void grDetalle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F4)
			{ 
				txtBusqueda.Focus();
				txtBusqueda.SelectAll();
			}

			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Only the code column is checked here. Existing rows have that cell disabled by
				// CargarTabla, so in practice this mostly covers newly added rows.
				if (grDetalle.ActiveCell != null && grDetalle.ActiveCell.Column.Key == "codigocuenta")
				{
                    //Verifica si la celda esta vacia...
                    if (grDetalle.ActiveCell.Text.Trim() == "")
                    {
                        MessageBox.Show("Debe ingresar un Codigo de Cuenta!");
                    }
                    else if (this.grDetalle.ActiveRow.Cells["flag"].Text.Trim() == "GUARDAR")
                    { //Si es un registro nuevo...

                        // Duplicate check against the database. It runs only for rows flagged
                        // 'GUARDAR', that is, rows created in the grid.
                        if (CuentaExiste(grDetalle.ActiveCell.Text.Trim()))
                        { //verifica si la cuenta ya existe...
                            CeldaConError = grDetalle.ActiveCell;

                            MessageBox.Show("Esta cuenta ya existe!");
                            // Clears the duplicate code, while CeldaConError keeps focus tied to
                            // this cell.
                            grDetalle.ActiveCell.Value = DBNull.Value;
                        }
                        else
                        { //si la cuenta no existe...
                            // A true result also copies the code's segments into the active row's
                            // hidden id cells, which GuardarRegistro sends to the insert.
                            if (SintaxisCodigoValida(grDetalle.ActiveCell.Text.Trim()))
                            { //y si la sintaxis es valida
                                CeldaConError = null;
                                grDetalle.PerformAction(UltraGridAction.ExitEditMode, false, false);
                            }
                            else
                            { //y si la sintaxis no es valida
                                CeldaConError = null;
                                // No message appears here; the cell stays in edit mode and is
                                // recorded so the next mouse release returns to it.
                                CeldaConError = grDetalle.ActiveCell;
                            }
                        }


                    }
                    else
                    {
                        // Saved rows, flagged 'MODIFICAR', skip the code checks.
                        CeldaConError = null;
                        grDetalle.PerformAction(UltraGridAction.ExitEditMode, false, false);
                    }
				}
				else
				{
					grDetalle.PerformAction(UltraGridAction.ExitEditMode,false,false);
				}
			}

			// Escape releases the focus lock, so clicking elsewhere no longer snaps back to the
			// code cell.
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				CeldaConError = null;
			}
		}

		/// <summary>
		/// The same F4 shortcut is repeated on each button, so it works wherever the focus sits.
		/// </summary>
		private void cmdCancelar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F4)
			{ 
				txtBusqueda.Focus();
				txtBusqueda.SelectAll();
			}		
		}

		private void cmdNuevaBusqueda_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F4)
			{ 
				txtBusqueda.Focus();
				txtBusqueda.SelectAll();
			}		
		}


		/// <summary>
		/// The form has no KeyPreview set, so this runs only when the form itself has the focus;
		/// that is why each control repeats the F4 handling.
		/// </summary>
		private void frmMantenimientoCuentaContabilidad_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F4)
			{ 
				txtBusqueda.Focus();
				txtBusqueda.SelectAll();
			}		
		}

		private void cmdBuscar_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void cmdGoFirst_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F4)
			{ 
				txtBusqueda.Focus();
				txtBusqueda.SelectAll();
			}		
		}

		private void cmdGoLast_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F4)
			{ 
				txtBusqueda.Focus();
				txtBusqueda.SelectAll();
			}		
		}

		private void cmdGoPrevRec_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F4)
			{ 
				txtBusqueda.Focus();
				txtBusqueda.SelectAll();
			}		
		}

		private void GoNextRec_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F4)
			{ 
				txtBusqueda.Focus();
				txtBusqueda.SelectAll();
			}		
		}

		private void cmdRefreshData_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.F4)
			{ 
				txtBusqueda.Focus();
				txtBusqueda.SelectAll();
			}		
		}

		/// <summary>
		/// Reloads everything from the server. Clear empties every table of the dataset, which
		/// includes any loaded detail rows. The query adds a literal 'MODIFICAR' flag column, so
		/// every fetched row is treated as an already saved account.
		/// </summary>
		private void CargarTabla()
		{
			dsCuentasContabilidad1.Clear();

            PgSqlDataAdapter da = new PgSqlDataAdapter("select *,'MODIFICAR' as flag from contabilidad.sp_devuelve_cuentascontables(:texto, :fechainicio, :fechafinal)", psConnection);
            // The search text also filters on the server, so a reload while text is typed returns
            // only the matching accounts.
            da.SelectCommand.Parameters.Add("texto", PgSqlType.VarChar).Value = System.Convert.ToString(this.txtBusqueda.Text.Trim());
            // The date pickers are hidden, so the range comes from whatever values those controls
            // hold.
            da.SelectCommand.Parameters.Add("fechainicio", PgSqlType.Date).Value = cmbFechaInicio.Value;
            da.SelectCommand.Parameters.Add("fechafinal", PgSqlType.Date).Value = cmbFechaFinal.Value;

            da.Fill(this.dsCuentasContabilidad1.cuentas);
			
			// The code of an existing account can't be edited, because sp_update_cuentas
			// identifies the account by that code. Only rows added after the load keep the code
			// editable, until GuardarRegistro saves them.
			foreach (UltraGridRow row in grDetalle.Rows)
			{
			  	row.Cells["codigocuenta"].Activation = Activation.Disabled;
			}
		}

		private void cmdRefreshData_Click(object sender, System.EventArgs e)
		{
			CargarTabla();
		}

		/// <summary>
		/// Runs on every change to the search text. It clears all band-0 filters and adds one Like
		/// condition wrapped in wildcards. For example, typing "caja" with Nombre selected filters
		/// nombre by "*caja*". An option value other than 1 or 2 leaves the grid unfiltered.
		/// </summary>
		private void txtBusqueda_ValueChanged(object sender, System.EventArgs e)
		{

			grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();

			UltraGridBand oBand = grDetalle.DisplayLayout.Bands[0];

			switch(System.Convert.ToInt16(OpcionFiltro.Value))
			{

				case 1: //Por Nombre;
					oBand.ColumnFilters["nombre"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtBusqueda.Text.Trim() + "*");
					break;

				case 2: //Por Codigo;
					oBand.ColumnFilters["codigocuenta"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtBusqueda.Text.Trim() + "*");
					break;
			}
		}

		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			this.Close();		
		}

		private void cmdNuevaBusqueda_Click(object sender, System.EventArgs e)
		{
			// Setting Text raises ValueChanged, which rebuilds the filter from the now empty text.
			txtBusqueda.Text = "";
		}

		/// <summary>
		/// Each navigation button first moves the active row, then performs AboveCell, then opens
		/// the active cell for editing.
		/// </summary>
		private void cmdGoFirst_Click(object sender, System.EventArgs e)
		{
			grDetalle.PerformAction(UltraGridAction.FirstRowInBand,false,false);
			grDetalle.PerformAction(UltraGridAction.AboveCell,false,false);		
			grDetalle.PerformAction(UltraGridAction.EnterEditMode,false,false);
		}

		private void cmdGoLast_Click(object sender, System.EventArgs e)
		{
			grDetalle.PerformAction(UltraGridAction.LastRowInBand,false,false);		
			grDetalle.PerformAction(UltraGridAction.AboveCell,false,false);		
			grDetalle.PerformAction(UltraGridAction.EnterEditMode,false,false);
		}

		private void cmdGoPrevRec_Click(object sender, System.EventArgs e)
		{
			grDetalle.PerformAction(UltraGridAction.PrevRowInBand,false,false);		
			grDetalle.PerformAction(UltraGridAction.AboveCell,false,false);		
			grDetalle.PerformAction(UltraGridAction.EnterEditMode,false,false);
		}

		private void GoNextRec_Click(object sender, System.EventArgs e)
		{
			grDetalle.PerformAction(UltraGridAction.NextRowInBand,false,false);
			grDetalle.PerformAction(UltraGridAction.AboveCell,false,false);		
			grDetalle.PerformAction(UltraGridAction.EnterEditMode,false,false);
		}

		/// <summary>
		/// Runs when a code cell edit is committed. Cancelling keeps the old value and records the
		/// cell in CeldaConError, so the user is returned to it.
		/// </summary>
		private void grDetalle_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
			if (e.Cell.Column.Key == "codigocuenta")
			{
				// The database lookup runs before the syntax check, so a duplicate is reported
				// even if its format is valid.
				if (CuentaExiste(e.NewValue))
                {
                    CeldaConError = e.Cell;
                    MessageBox.Show("Esta cuenta ya existe!");
                    e.Cancel = true;
                }
                else if (SintaxisCodigoValida(e.NewValue.ToString()))
				{
					CeldaConError = null;
				}
				else
				{
					MessageBox.Show("Error en la Sintaxis del Codigo de Cuenta.\nLa Sintaxis es la siguiente: AA-BBCCDD-EE ");
					CeldaConError = e.Cell;
					e.Cancel = true;
				}
			}
		}


		/// <summary>
		/// Only the length is checked: any code of 11 or more characters is accepted, and
		/// separators are not checked. As a side effect, the code is split into the active row's id
		/// cells. For example, "ABCDEFGHIJK" gives division "A", clasificacion "CD",
		/// subclasificacion "EF", cuenta "GH" and subcuenta "JK". The characters at index 1 and 8
		/// are not copied.
		/// </summary>
		private bool SintaxisCodigoValida(string codigo)
		{
			if (codigo.Length >= 11)
			{
				string codDivision = codigo.Substring(0,1);
				string codClasificacion = codigo.Substring(2,2);
				string codSubclas = codigo.Substring(4,2);
				string codCuenta = codigo.Substring(6,2);
				string codSubcuenta = codigo.Substring(9,2);

				// The values are written to ActiveRow, not to a row passed in, so callers must run
				// while the row being checked is the active one.
				grDetalle.ActiveRow.Cells["divisionid"].Value = codDivision;
				grDetalle.ActiveRow.Cells["clasificacionid"].Value = codClasificacion;
				grDetalle.ActiveRow.Cells["subclasificacionid"].Value = codSubclas;
				grDetalle.ActiveRow.Cells["cuentaid"].Value = codCuenta;
				grDetalle.ActiveRow.Cells["subcuenta"].Value = codSubcuenta;

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Exact-match lookup in contabilidad.cuentas. ExecuteScalar returns null when no row
		/// matches, and only that case counts as "does not exist".
		/// </summary>
		private bool CuentaExiste(object codigocuenta)
		{
			PgSqlCommand ComandoVerificarExistencia = new PgSqlCommand("select codigocuenta from contabilidad.cuentas where codigocuenta = :cuenta",psConnection);
			ComandoVerificarExistencia.Parameters.Add("cuenta",PgSqlType.VarChar);
			ComandoVerificarExistencia.Parameters[0].Value = codigocuenta;

			if (ComandoVerificarExistencia.ExecuteScalar() == null)
			{ // no hay cuenta.
				return false;
			}
			else
			{ //si hay cuenta
				return true;
			}
		}

		/// <summary>
		/// New grid rows are marked for insert. The code cell becomes the focus target, so clicks
		/// in the grid keep returning to it until a valid code is accepted.
		/// </summary>
		private void grDetalle_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			e.Row.Cells["flag"].Value = "GUARDAR";
			CeldaConError = e.Row.Cells["codigocuenta"];
		}

		private void grDetalle_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{

				
			// Any mouse release in the grid while a cell is recorded forces focus back into that
			// cell in edit mode.
			if (CeldaConError != null ) 
			{
				grDetalle.ActiveCell = CeldaConError;
                grDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
		}

		/// <summary>
		/// Blocks the row commit when the name or code is blank. AfterRowUpdate then does not fire,
		/// so nothing is sent to the database.
		/// </summary>
		private void grDetalle_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			if (e.Row.Cells["nombre"].Text.Trim() == "" || e.Row.Cells["codigocuenta"].Text.Trim() == "" )
			{
				// Clearing the lock lets the user move elsewhere even though the row was not
				// committed.
				CeldaConError = null;
				e.Cancel = true;
			}


		}

		/// <summary>
		/// A row whose flag is neither value is not written anywhere.
		/// </summary>
		private void grDetalle_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			if (e.Row.Cells["flag"].Text.Trim() == "MODIFICAR")
			{
				ModificarRegistro(e.Row);
			}
			else if (e.Row.Cells["flag"].Text.Trim() == "GUARDAR")
			{
				GuardarRegistro(e.Row);
			}
		}

		/// <summary>
		/// Inserts a new account. Parameters are set by index, so each index must match the order
		/// of the Add calls above it. The creation date comes from the server's now(), and the
		/// final argument is a literal false.
		/// </summary>
		private void GuardarRegistro(Infragistics.Win.UltraWinGrid.UltraGridRow row)
		{


			PgSqlCommand comInsert = new PgSqlCommand("select * from contabilidad.sp_insert_cuentacontable(:codigocuenta,:nombre,cast(now() as date),:habilitada,:departamentalizable,:divisionid,:clasificacionid,:subclasificacionid,:cuentaid,:subcuenta,false)",psConnection);

			comInsert.Parameters.Add("codigocuenta",PgSqlType.VarChar);
			comInsert.Parameters[0].Value = (object)row.Cells["codigocuenta"].Text.Trim();

			comInsert.Parameters.Add("nombre",PgSqlType.VarChar);
			comInsert.Parameters[1].Value = row.Cells["nombre"].Value;

			comInsert.Parameters.Add("habilitada",PgSqlType.Boolean);
			comInsert.Parameters[2].Value = row.Cells["habilitada"].Value;

			comInsert.Parameters.Add("departamentalizable",PgSqlType.Boolean);
			comInsert.Parameters[3].Value = row.Cells["departamentalizable"].Value;

			comInsert.Parameters.Add("divisionid",PgSqlType.VarChar);
			// The five id values come from the cells that SintaxisCodigoValida filled when the
			// code was accepted.
			comInsert.Parameters[4].Value = row.Cells["divisionid"].Value;

			comInsert.Parameters.Add("clasificacionid",PgSqlType.VarChar);
			comInsert.Parameters[5].Value = row.Cells["clasificacionid"].Value;
		
			comInsert.Parameters.Add("subclasificacionid",PgSqlType.VarChar);
			comInsert.Parameters[6].Value = row.Cells["subclasificacionid"].Value;
		
			comInsert.Parameters.Add("cuentaid",PgSqlType.VarChar);
			comInsert.Parameters[7].Value = row.Cells["cuentaid"].Value;

			comInsert.Parameters.Add("subcuenta",PgSqlType.VarChar);
			comInsert.Parameters[8].Value = row.Cells["subcuenta"].Value;

			try
			{
				comInsert.ExecuteNonQuery();
				MessageBox.Show("Guardado satisfactorio!");
				// AfterRowUpdate is switched off while the flag and activation change, so these
				// changes made here do not go back through AfterRowUpdate.
				grDetalle.EventManager.SetEnabled(GridEventIds.AfterRowUpdate,false);
			


                //Poner Modificado
                row.Cells["flag"].Value = "MODIFICAR";
                // Once saved, the code is locked like the codes of loaded rows.
                row.Cells["codigocuenta"].Activation = Activation.Disabled;
                grDetalle.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, true);
            }
			catch (System.Exception eGuardar)
			{
				MessageBox.Show(eGuardar.Message + eGuardar.Source + eGuardar.StackTrace);
				// If the insert fails, the exception text is shown and the row is removed from the
				// grid without a prompt.
				row.Delete(false);
			}

		}

		/// <summary>
		/// Updates only the name, habilitada and departamentalizable, keyed by the code. The code
		/// itself and its id segments are never changed here.
		/// </summary>
		private void ModificarRegistro(Infragistics.Win.UltraWinGrid.UltraGridRow row)
		{
			PgSqlCommand comActualizar = new PgSqlCommand("select * from contabilidad.sp_update_cuentas(:codigocuenta,:nombre,:habilitada,:departamentalizable)",psConnection);

			comActualizar.Parameters.Add("codigocuenta",PgSqlType.VarChar);
			comActualizar.Parameters[0].Value = (object)row.Cells["codigocuenta"].Text.Trim();

			comActualizar.Parameters.Add("nombre",PgSqlType.VarChar);
			comActualizar.Parameters[1].Value = row.Cells["nombre"].Value;

			comActualizar.Parameters.Add("habilitada",PgSqlType.Boolean);
			comActualizar.Parameters[2].Value = row.Cells["habilitada"].Value;

			comActualizar.Parameters.Add("departamentalizable",PgSqlType.Boolean);
			comActualizar.Parameters[3].Value = row.Cells["departamentalizable"].Value;

			try
			{
				comActualizar.ExecuteNonQuery();
				MessageBox.Show("Modificado satisfactorio!");
				grDetalle.EventManager.SetEnabled(GridEventIds.AfterRowUpdate,false);


                //Poner Modificado
                row.Cells["flag"].Value = "MODIFICAR";
                grDetalle.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, true);
            }
			catch (System.Exception eGuardar)
			{
				// On failure the grid keeps the edited values and the 'MODIFICAR' flag, so a later
				// commit of the row tries the update again.
				MessageBox.Show(eGuardar.Message + eGuardar.Source + eGuardar.StackTrace);
			}

		}

		/// <summary>
		/// Replaces the grid's own delete prompt with this one. Answering Yes deletes the rows on
		/// the server and reloads; answering No cancels the grid's removal.
		/// </summary>
		private void grDetalle_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			e.DisplayPromptMsg = false;


			if (MessageBox.Show("Desea Borrar esta(s) cuenta(s) contable(s)?","GALNELIN",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				this.borrarfilas();
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Walks the top-level rows and deletes only those that are selected, one call per account.
		/// A failed delete is counted rather than stopping the loop. For example, with 3 selected
		/// rows, one of them linked to partida details, the message reports 2 deleted and 1 not
		/// deleted.
		/// </summary>
		private void borrarfilas()
		{
			int filasBorradas = 0;
			int filasQueNoseBorraron = 0;
			foreach (UltraGridRow filaSeleccionada in grDetalle.Rows)
			{
				if (filaSeleccionada.Selected == true)
				{

					PgSqlCommand comBorrar = new PgSqlCommand("select * from contabilidad.sp_delete_cuentas (:codigocuenta)",psConnection);

					comBorrar.Parameters.Add("codigocuenta",PgSqlType.VarChar);
					comBorrar.Parameters[0].Value = (object)filaSeleccionada.Cells["codigocuenta"].Text.Trim();

					try
					{
						comBorrar.ExecuteNonQuery();
						filasBorradas++;
					}
					catch(System.Exception)
					{ //Si no se puede borrar por que tiene relacion con otra tabla...
						filasQueNoseBorraron++;		
					}
				}
			}
			// The reload runs before the summary, so the grid already shows what remains on the
			// server when the message appears.
			cmdRefreshData_Click(this,System.EventArgs.Empty);
			MessageBox.Show("Cuentas Borradas " + filasBorradas + "\n" + "Filas que no se borraron " + filasQueNoseBorraron + "\nNota: Las filas que no se borraron fue porque tienen una o varias dependencias a detalles de partida");
		}

		private void ultraLabel4_Click(object sender, System.EventArgs e)
		{
		
		}

		private void ultraLabel5_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// The reload below runs whatever the answer. After Yes it runs twice, because borrarfilas
		/// also reloads.
		/// </summary>
		private void cmdBorrarFilas_Click(object sender, System.EventArgs e)
		{

			if (MessageBox.Show("Desea Borrar esta(s) cuenta(s) contable(s)?","GALNELIN",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				this.borrarfilas();
			}
			cmdRefreshData_Click(sender,e);
		}

		private void grDetalle_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		
		}

		private void cmdCargarDatos_Click(object sender, System.EventArgs e)
		{
			CargarTabla();
		}

		/// <summary>
		/// Fetches the partida lines for the expanded account from a separate function, using the
		/// same date range, into the localizacion table.
		/// </summary>
		private void grDetalle_BeforeRowExpanded(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{

			PgSqlDataAdapter da = new PgSqlDataAdapter("",psConnection);

			da.SelectCommand.CommandText = "select codigocuenta,numeropartida,debe,haber from public.sp_devuelve_detalle_cuentascontables(:texto, :fechainicio, :fechafinal)";
			da.SelectCommand.Parameters.Add("texto", PgSqlType.VarChar).Value = e.Row.Cells["codigocuenta"].Value;
			da.SelectCommand.Parameters.Add("fechainicio", PgSqlType.Date).Value = cmbFechaInicio.Value;
			da.SelectCommand.Parameters.Add("fechafinal", PgSqlType.Date).Value = cmbFechaFinal.Value;

			try
			{
				// An exception here is caught and only copied into locals; no message is shown.
				da.Fill(this.dsCuentasContabilidad1.localizacion);
			}
			catch(System.Exception ex)
			{
                string msg = ex.Message;
                string src = ex.Source;
                string st = ex.StackTrace;
			}




		}

		private void frmMantenimientoCuentaContabilidad_Load(object sender, System.EventArgs e)
		{
            // The first load happens when the form opens, through the same path as the Cargar
            // Datos button.
            cmdCargarDatos_Click(sender, e);
        }

		

	}
}
