/*
 * A dialog that loads one branch's payroll lines into a grid, lets the user tick which employees
 * to credit, shows the ticked total and writes the ticks back to PostgreSQL. The payment-type
 * option, 1 for salaries and 2 for additional salaries, picks both the query that refills the
 * shared table dDatos and the table that Guardar updates. Type 1 rows are keyed by branch and
 * payroll date, and type 2 rows by branch and a concept from cmbConcepto. The concept list is
 * reloaded from the branch and a date's year whenever either changes. Saving runs inside one
 * transaction and sets DialogResult to OK only after commit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics;


using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
	/// <summary>
	/// Summary description for frmDetallePlanillaDebitar.
	/// </summary>
	public class frmDetallePlanillaDebitar : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		public Infragistics.Win.UltraWinGrid.UltraCombo cmbSucursal;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		public Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionSalario;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoND;
		public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFecha;
		public Infragistics.Win.UltraWinGrid.UltraCombo cmbConcepto;
		private Infragistics.Win.Misc.UltraButton cmdGenerar;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.Misc.UltraButton cmdNuevo;
		private Infragistics.Win.Misc.UltraButton cmdGuardar;
		private Infragistics.Win.Misc.UltraLabel lblElijaConcepto;
		private System.ComponentModel.Container components;
		private Infragistics.Win.Misc.UltraLabel lblFechaPlanilla;

		/// <summary>
		/// Connection supplied by the caller; every query and the save transaction use it, and this
		/// form never opens or closes it.
		/// </summary>
		private PgSqlConnection psConnection;
		private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
		private System.Windows.Forms.Panel panel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoTotal;
		private Infragistics.Win.Misc.UltraButton cmdAcreditarTodos;
		private Infragistics.Win.Misc.UltraButton cmdQuitarSeleccion;
		/// <summary>
		/// Date given to the constructor; only cmbSucursal_ValueChanged reads it, so picking a new
		/// calendar date does not change it.
		/// </summary>
		DateTime fFecha;

		/// <summary>
		/// The one table bound to grDetalle; each load clears and refills this instance rather than
		/// replacing it, so the grid binding set in the constructor stays attached.
		/// </summary>
		DataTable dDatos =new DataTable("dt1");

		public frmDetallePlanillaDebitar(PgSqlConnection pConnection, decimal pMonto, DateTime pFecha, string pSucursal)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.psConnection = pConnection;
			this.txtMontoND.Value = pMonto;

			// Branches first, so the branch combo has its list before concepts are loaded for the
			// passed branch.
			this.CargarSucursales();

			this.fFecha = pFecha;
			this.CargarConceptos(pSucursal, pFecha);
            // Bound after InitializeComponent, so band 0 and its designer columns exist when the
            // summary below is added.
            this.grDetalle.DataSource = this.dDatos;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = this.grDetalle.DisplayLayout.Bands[0];

            // A Count summary, so it shows how many rows there are, not their sum; the sum of
            // ticked amounts is shown in txtMontoTotal instead.
            band.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Count, band.Columns["monto"]);

		}

		private void CargarConceptos(string sucursal, DateTime fecha)
		{
			string nsql = "select conceptoid,concepto,sucursal,anio,mes from planilla.conceptos where anio = :anio and sucursal =:suc ";

			// Only the year is used, so 10 March 2015 and 1 December 2015 give the same concept
			// list (anio = 2015).
			int Anio = Convert.ToDateTime(fecha).Year;

			
			PgSqlCommand oCommand = new PgSqlCommand(nsql, this.psConnection);
			oCommand.Parameters.Add("anio", PgSqlType.Int).Value = Anio;
			oCommand.Parameters.Add("suc", PgSqlType.VarChar).Value = sucursal;


            PgSqlDataAdapter da = new PgSqlDataAdapter(oCommand);

            DataTable oTable = new DataTable("dt1");

            da.Fill(oTable);
            // A new table on each call replaces the combo's previous list.
            this.cmbConcepto.DataSource = oTable;

            this.cmbConcepto.DisplayMember = "concepto";
            this.cmbConcepto.ValueMember = "conceptoid";
		}

		private void CargarSucursales()
		{
            // Only active branches, ordered by code; the combo's value is the branch code and its
            // text is the description.
            PgSqlDataAdapter da = new PgSqlDataAdapter("select sucursal,descripcion from public.localidades where activa  = true order by sucursal",this.psConnection);
            DataTable oTable = new DataTable("dt1");

            da.Fill(oTable);
            this.cmbSucursal.DataSource = oTable;

            this.cmbSucursal.DisplayMember = "descripcion";
            this.cmbSucursal.ValueMember = "sucursal";
				
			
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDetallePlanillaDebitar));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoempleado", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("acreditar", 3);
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmdGenerar = new Infragistics.Win.Misc.UltraButton();
			this.cmbConcepto = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.lblElijaConcepto = new Infragistics.Win.Misc.UltraLabel();
			this.cmbFecha = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.lblFechaPlanilla = new Infragistics.Win.Misc.UltraLabel();
			this.txtMontoND = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.OpcionSalario = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.cmbSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
			this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.cmdQuitarSeleccion = new Infragistics.Win.Misc.UltraButton();
			this.cmdAcreditarTodos = new Infragistics.Win.Misc.UltraButton();
			this.txtMontoTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoND)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OpcionSalario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panel1.Controls.Add(this.cmdGenerar);
			this.panel1.Controls.Add(this.cmbConcepto);
			this.panel1.Controls.Add(this.lblElijaConcepto);
			this.panel1.Controls.Add(this.cmbFecha);
			this.panel1.Controls.Add(this.lblFechaPlanilla);
			this.panel1.Controls.Add(this.txtMontoND);
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.OpcionSalario);
			this.panel1.Controls.Add(this.cmbSucursal);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(664, 72);
			this.panel1.TabIndex = 0;
			// 
			// cmdGenerar
			// 
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.cmdGenerar.Appearance = appearance1;
            this.cmdGenerar.Location = new System.Drawing.Point(568, 35);
            this.cmdGenerar.Name = "cmdGenerar";
            this.cmdGenerar.Size = new System.Drawing.Size(88, 34);
            this.cmdGenerar.TabIndex = 10;
            this.cmdGenerar.Text = "Cargar Datos";
            this.cmdGenerar.Click += new System.EventHandler(this.cmdGenerar_Click);
            // 
            // cmbConcepto
            // 
            this.cmbConcepto.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbConcepto.DisplayMember = "";
            this.cmbConcepto.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbConcepto.Location = new System.Drawing.Point(433, 48);
            this.cmbConcepto.Name = "cmbConcepto";
            this.cmbConcepto.Size = new System.Drawing.Size(128, 21);
            this.cmbConcepto.TabIndex = 9;
            this.cmbConcepto.ValueMember = "";
            this.cmbConcepto.Visible = false;
            this.cmbConcepto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbConcepto_KeyDown);
            // 
            // lblElijaConcepto
            // 
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            appearance2.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblElijaConcepto.Appearance = appearance2;
            this.lblElijaConcepto.AutoSize = true;
            this.lblElijaConcepto.Location = new System.Drawing.Point(326, 51);
            this.lblElijaConcepto.Name = "lblElijaConcepto";
            this.lblElijaConcepto.Size = new System.Drawing.Size(96, 14);
            this.lblElijaConcepto.TabIndex = 8;
            this.lblElijaConcepto.Text = "Elija el Concepto:";
            this.lblElijaConcepto.Visible = false;
            // 
            // cmbFecha
            // 
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            dateButton1.Caption = "Today";
            this.cmbFecha.DateButtons.Add(dateButton1);
            this.cmbFecha.Location = new System.Drawing.Point(433, 25);
            this.cmbFecha.Name = "cmbFecha";
            this.cmbFecha.NonAutoSizeHeight = 23;
            this.cmbFecha.Size = new System.Drawing.Size(128, 21);
            this.cmbFecha.TabIndex = 7;
            this.cmbFecha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFecha_KeyDown);
            this.cmbFecha.ValueChanged += new System.EventHandler(this.cmbFecha_ValueChanged);
            // 
            // lblFechaPlanilla
            // 
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            appearance3.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblFechaPlanilla.Appearance = appearance3;
            this.lblFechaPlanilla.AutoSize = true;
            this.lblFechaPlanilla.Location = new System.Drawing.Point(311, 28);
            this.lblFechaPlanilla.Name = "lblFechaPlanilla";
            this.lblFechaPlanilla.Size = new System.Drawing.Size(111, 14);
            this.lblFechaPlanilla.TabIndex = 6;
            this.lblFechaPlanilla.Text = "Fecha de la Planilla:";
            // 
            // txtMontoND
            // 
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtMontoND.Appearance = appearance4;
            this.txtMontoND.Enabled = false;
            this.txtMontoND.Location = new System.Drawing.Point(432, 2);
            this.txtMontoND.Name = "txtMontoND";
            this.txtMontoND.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMontoND.PromptChar = ' ';
            this.txtMontoND.Size = new System.Drawing.Size(128, 21);
            this.txtMontoND.TabIndex = 5;
            // 
            // ultraLabel3
            // 
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            appearance5.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(330, 5);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(92, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Monto de la N/D:";
            // 
            // ultraLabel2
            // 
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            appearance6.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(55, 32);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Tipo de Pago:";
            // 
            // OpcionSalario
            // 
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.ForeColor = System.Drawing.Color.White;
            this.OpcionSalario.Appearance = appearance7;
            this.OpcionSalario.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OpcionSalario.CheckedIndex = 0;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.OpcionSalario.ItemAppearance = appearance8;
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "Salarios";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "Salarios Adicionales";
            this.OpcionSalario.Items.Add(valueListItem1);
            this.OpcionSalario.Items.Add(valueListItem2);
            this.OpcionSalario.Location = new System.Drawing.Point(136, 32);
            this.OpcionSalario.Name = "OpcionSalario";
            this.OpcionSalario.Size = new System.Drawing.Size(128, 48);
            this.OpcionSalario.TabIndex = 2;
            this.OpcionSalario.Text = "Salarios";
            this.OpcionSalario.ValueChanged += new System.EventHandler(this.OpcionSalario_ValueChanged);
            // 
            // cmbSucursal
            // 
            this.cmbSucursal.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbSucursal.DisplayMember = "";
            this.cmbSucursal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbSucursal.Location = new System.Drawing.Point(136, 3);
            this.cmbSucursal.Name = "cmbSucursal";
            this.cmbSucursal.Size = new System.Drawing.Size(160, 21);
            this.cmbSucursal.TabIndex = 1;
            this.cmbSucursal.ValueMember = "";
            this.cmbSucursal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSucursal_KeyDown);
            this.cmbSucursal.ValueChanged += new System.EventHandler(this.cmbSucursal_ValueChanged);
            // 
            // ultraLabel1
            // 
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            appearance9.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            appearance9.ForeColor = System.Drawing.Color.White;
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance9;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(124, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Planilla de la Sucursal:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel2.Controls.Add(this.cmdGuardar);
            this.panel2.Controls.Add(this.cmdNuevo);
            this.panel2.Controls.Add(this.cmdCancelar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 406);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(664, 40);
            this.panel2.TabIndex = 1;
            // 
            // cmdGuardar
            // 
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdGuardar.Appearance = appearance10;
            this.cmdGuardar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGuardar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdGuardar.Location = new System.Drawing.Point(352, 0);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(104, 40);
            this.cmdGuardar.TabIndex = 2;
            this.cmdGuardar.Text = "Guardar";
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // cmdNuevo
            // 
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            appearance11.Image = ((object)(resources.GetObject("appearance11.Image")));
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdNuevo.Appearance = appearance11;
            this.cmdNuevo.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNuevo.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdNuevo.Location = new System.Drawing.Point(456, 0);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(104, 40);
            this.cmdNuevo.TabIndex = 1;
            this.cmdNuevo.Text = "Limpiar";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            // 
            // cmdCancelar
            // 
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            appearance12.Image = ((object)(resources.GetObject("appearance12.Image")));
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCancelar.Appearance = appearance12;
            this.cmdCancelar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancelar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCancelar.Location = new System.Drawing.Point(560, 0);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(104, 40);
            this.cmdCancelar.TabIndex = 0;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.grDetalle);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 72);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(664, 334);
            this.panel3.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cmdQuitarSeleccion);
            this.panel4.Controls.Add(this.cmdAcreditarTodos);
            this.panel4.Controls.Add(this.txtMontoTotal);
            this.panel4.Controls.Add(this.ultraLabel4);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 294);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(664, 40);
            this.panel4.TabIndex = 2;
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // cmdQuitarSeleccion
            // 
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            this.cmdQuitarSeleccion.Appearance = appearance13;
            this.cmdQuitarSeleccion.Location = new System.Drawing.Point(160, 8);
            this.cmdQuitarSeleccion.Name = "cmdQuitarSeleccion";
            this.cmdQuitarSeleccion.Size = new System.Drawing.Size(152, 24);
            this.cmdQuitarSeleccion.TabIndex = 4;
            this.cmdQuitarSeleccion.Text = "Quitar Marca a Todos";
            this.cmdQuitarSeleccion.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // cmdAcreditarTodos
            // 
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            this.cmdAcreditarTodos.Appearance = appearance14;
            this.cmdAcreditarTodos.Location = new System.Drawing.Point(8, 8);
            this.cmdAcreditarTodos.Name = "cmdAcreditarTodos";
            this.cmdAcreditarTodos.Size = new System.Drawing.Size(152, 24);
            this.cmdAcreditarTodos.TabIndex = 3;
            this.cmdAcreditarTodos.Text = "Seleccionar Todos";
            this.cmdAcreditarTodos.Click += new System.EventHandler(this.cmdAcreditarTodos_Click);
            // 
            // txtMontoTotal
            // 
            this.txtMontoTotal.Enabled = false;
            this.txtMontoTotal.Location = new System.Drawing.Point(504, 10);
            this.txtMontoTotal.Name = "txtMontoTotal";
            this.txtMontoTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMontoTotal.PromptChar = ' ';
            this.txtMontoTotal.Size = new System.Drawing.Size(144, 21);
            this.txtMontoTotal.TabIndex = 1;
            this.txtMontoTotal.ValueChanged += new System.EventHandler(this.txtMontoTotal_ValueChanged);
            // 
            // ultraLabel4
            // 
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            appearance15.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel4.Appearance = appearance15;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(384, 13);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(110, 14);
            this.ultraLabel4.TabIndex = 0;
            this.ultraLabel4.Text = "Monto Total a Pagar:";
            // 
            // grDetalle
            // 
            this.grDetalle.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn1.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "Codigo Empleado";
            ultraGridColumn1.Width = 88;
            ultraGridColumn2.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Nombre";
            ultraGridColumn2.Width = 353;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Monto";
            ultraGridColumn3.Width = 102;
            ultraGridColumn4.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn4.DataType = typeof(bool);
            ultraGridColumn4.DefaultCellValue = false;
            ultraGridColumn4.Header.Caption = "Acreditar";
            ultraGridColumn4.Width = 100;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDetalle.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDetalle.Location = new System.Drawing.Point(0, 0);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(664, 334);
            this.grDetalle.TabIndex = 0;
            this.grDetalle.Text = "Detalle Pago";
            this.grDetalle.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grDetalle_AfterRowUpdate);
            this.grDetalle.ContextMenuChanged += new System.EventHandler(this.grDetalle_ContextMenuChanged);
            this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
            this.grDetalle.Click += new System.EventHandler(this.grDetalle_Click);
            // 
            // frmDetallePlanillaDebitar
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(664, 446);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmDetallePlanillaDebitar";
            this.Text = "Generar Detalle Planilla";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionSalario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void ultraButton2_Click(object sender, System.EventArgs e)
		{
			// Handler wired to cmdCancelar; it closes with Cancel and saves nothing.
			this.DialogResult = DialogResult.Cancel;
		}

		private void cmdGuardar_Click(object sender, System.EventArgs e)
		{

			// The default button is No, so pressing Enter on the prompt does not save.
			if(MessageBox.Show("Esta usted seguro de Guardar los cambios?", "GALNELIN", MessageBoxButtons.YesNo	, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2)!=DialogResult.Yes)
				return;


            PgSqlTransaction oTransaction = this.psConnection.BeginTransaction();

			try
			{

				//Verificar si estamos creando planilla o agregando salarios adicionales
				short TipoPlanilla= Convert.ToInt16(this.OpcionSalario.Value);

				// A type other than 1 or 2 runs no update but still commits and returns OK.
				switch(TipoPlanilla)
				{
					case 1:  //Creando planilla
						ActualizarDetallePlanilla();
						break;

					case 2: //Salarios Adicionales
						
						ActualizarSalarioAdicional();
						break; 
				}

				oTransaction.Commit();
					


				this.DialogResult = DialogResult.OK;

			}
			catch(Exception ex)
			{
				// On any failure the updates are undone and the form stays open with the error
				// shown.
				oTransaction.Rollback();
				MessageBox.Show("Error:" + ex.Message + ex.Source + ex.StackTrace);
			}
		}

		/// <summary>
		/// One UPDATE per grid row, writing the row's tick into listaparaprocesar; unticked rows
		/// are written as false, so a save sets both states. The branch and concept keys are read
		/// from the combos at save time, not at load time.
		/// </summary>
		private void ActualizarSalarioAdicional()
		{

			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in this.grDetalle.Rows)
			{
	
				PgSqlCommand oCommand = new PgSqlCommand("update planilla.salariosadicionales set listaparaprocesar = :listo where conceptoid = :conceptoid and codigoempleado = :codigoempleado and sucursal =:sucursal", this.psConnection);

				oCommand.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = row.Cells["codigoempleado"].Value;
				oCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.cmbSucursal.Value;

				oCommand.Parameters.Add("conceptoid", PgSqlType.Int).Value = this.cmbConcepto.Value;
				oCommand.Parameters.Add("listo", PgSqlType.Boolean).Value = row.Cells["acreditar"].Value;

				oCommand.ExecuteNonQuery();

			}

		}

		/// <summary>
		/// Same per-row pattern as ActualizarSalarioAdicional, but rows are keyed by employee,
		/// branch and the calendar's date, and the column written is listoparaprocesar.
		/// </summary>
		private void ActualizarDetallePlanilla()
		{
			
			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in this.grDetalle.Rows)
			{
	
                PgSqlCommand oCommand = new PgSqlCommand("update planilla.detalleplanilla set listoparaprocesar = :listo where codigoempleado = :codigoempleado and sucursal =:sucursal and fechapagado = :fechapagado", this.psConnection);

				oCommand.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = row.Cells["codigoempleado"].Value;
				oCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.cmbSucursal.Value;
				oCommand.Parameters.Add("listo", PgSqlType.Boolean).Value = row.Cells["acreditar"].Value;
				oCommand.Parameters.Add("fechapagado", PgSqlType.Date).Value = this.cmbFecha.Value;



				oCommand.ExecuteNonQuery();

			}
		}

		private void cmdNuevo_Click(object sender, System.EventArgs e)
		{
			// Clears the branch choice, the shown total and all grid rows; the payment type and
			// date are kept.
			this.cmbSucursal.Value=DBNull.Value;	
			this.txtMontoTotal.Value=0;
            this.dDatos.Clear();
		}

		private void OpcionSalario_ValueChanged(object sender, System.EventArgs e)
		{
			short TipoPlanilla= Convert.ToInt16(this.OpcionSalario.Value);


			//Salarios
			if(TipoPlanilla==1)
			{
				// Salaries are keyed by date, so the concept picker is hidden and the date shown.
				this.cmbConcepto.Visible = false;
				this.lblElijaConcepto.Visible = false;

				this.cmbFecha.Visible = true;
				this.lblFechaPlanilla.Visible = true;

			}

			if(TipoPlanilla==2) //Salarios Adicionales
			{
				// The date controls stay visible in this case; only the concept picker is added.
				this.cmbConcepto.Visible = true;
				this.lblElijaConcepto.Visible = true;

			}

            // Clearing on every switch keeps rows of one type from being saved as the other.
            this.dDatos.Clear();
		}

		private void cmdGenerar_Click(object sender, System.EventArgs e)
		{
			// The same option value chooses the query here and the update in cmdGuardar_Click.
			short TipoPlanilla= Convert.ToInt16(this.OpcionSalario.Value);

			switch(TipoPlanilla)
			{
				case 1:  //Salarios
					CargarDetallePlanilla((System.DateTime)this.cmbFecha.Value, this.cmbSucursal.Value.ToString());
					break;

				case 2: //Salarios Adicionales
					CargarSalariosAdicionales(this.cmbSucursal.Value.ToString(), Convert.ToInt32(this.cmbConcepto.Value));
					break; 
			}

			// Recomputed after loading, so the total matches whatever acreditar values the query
			// returned.
			this.CalcularMontoTotal();

		}

		private void CargarSalariosAdicionales(string sucursal, int conceptoid)
		{
			dDatos.Clear();

			// Mode 2 of the shared function, with a fixed date literal; rows are chosen by branch
			// and concept.
			PgSqlDataAdapter da = new PgSqlDataAdapter("select * from planilla.sp_detalle_planilla_nd (:sucursal, '01/01/2000', :conceptoid, 2) ", this.psConnection);
            da.SelectCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
			da.SelectCommand.Parameters.Add("conceptoid", PgSqlType.Int).Value = conceptoid;

	
			// The result columns must be named codigoempleado, nombre, monto and acreditar,
			// because the grid, the total and the updates read cells by those keys.
			da.Fill(dDatos);
	
		}

		private void CargarDetallePlanilla(DateTime fechapagado, string sucursal)
		{
            dDatos.Clear();

            // Mode 1 with concept 0; rows are chosen by branch and payroll date.
            PgSqlDataAdapter da = new PgSqlDataAdapter("select * from planilla.sp_detalle_planilla_nd (:sucursal,:fechapagado, 0, 1) ", this.psConnection);
            da.SelectCommand.Parameters.Add("fechapagado", PgSqlType.Date).Value = fechapagado;
            da.SelectCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
			
			da.Fill(dDatos);
		}

		private void grDetalle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) 
			{
				// Enter ends cell editing so the edited tick is committed to the cell.
				this.grDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
			}
		}

		private void panel4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
	
		}

		private void grDetalle_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// Keeps the shown total in step with each checkbox the user changes.
			this.CalcularMontoTotal();
		}

		/// <summary>
		/// Adds monto for every row whose acreditar is true, shows the result and returns it;
		/// callers ignore the return. Rows 100 (ticked), 50 (unticked) and 25.5 (ticked) give
		/// 125.5; an empty grid gives 0.
		/// </summary>
		private decimal CalcularMontoTotal()
		{
			decimal iTotalPagar=0;

			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in this.grDetalle.Rows)
			{
				
				if((bool) row.Cells["acreditar"].Value == true )
				{
					iTotalPagar += Convert.ToDecimal(row.Cells["monto"].Value);
				
				}
			} 

			this.txtMontoTotal.Value = iTotalPagar;
			return iTotalPagar;
		}

		private void txtMontoTotal_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void cmdAcreditarTodos_Click(object sender, System.EventArgs e)
		{

			// Ticks every row, then recomputes, so the total becomes the sum of all amounts.
			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in this.grDetalle.Rows)
			{

			  row.Cells["acreditar"].Value = true;
			} 

			this.CalcularMontoTotal();
		}

		private void grDetalle_ContextMenuChanged(object sender, System.EventArgs e)
		{
		}

		private void grDetalle_Click(object sender, System.EventArgs e)
		{

		}

		private void ultraButton1_Click(object sender, System.EventArgs e)
		{
			// Unticks every row, so the recomputed total is 0.
			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in this.grDetalle.Rows)
			{

				row.Cells["acreditar"].Value = false;
			} 

			this.CalcularMontoTotal();
		}

		private void cmbSucursal_ValueChanged(object sender, System.EventArgs e)
		{

			// Uses the constructor's date, not the calendar, to pick the concept year.
			this.CargarConceptos( this.cmbSucursal.Value.ToString(), this.fFecha);
			
		}

		private void cmbFecha_ValueChanged(object sender, System.EventArgs e)
		{
			// Convert.ToString turns a null or DBNull branch into an empty string, so the reload
			// still runs when no branch is chosen.
			this.CargarConceptos(Convert.ToString(this.cmbSucursal.Value), (System.DateTime)this.cmbFecha.Value);
		}

		private void cmbSucursal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter moves focus along branch, date, concept and then the load button.
			if (e.KeyCode == Keys.Enter) 
			{
				this.cmbFecha.Focus();
			}
		}

		private void cmbFecha_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) 
			{
				this.cmbConcepto.Focus();
			}
		}

		private void cmbConcepto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) 
			{
				this.cmdGenerar.Focus();
			}
		}
	}
}
