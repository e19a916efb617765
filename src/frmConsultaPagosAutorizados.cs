/*
 * Loads the payments authorised for a chosen date into a three-level grid and hands one
 * bank-account row at a time to a cheque-posting dialog. Clicking the load button runs three
 * PostgreSQL functions with the same date parameter and fills the supplier, bank and document
 * tables of the typed dataset behind the grid. Edits to the four deduction columns of a document
 * row change the parent row's totalcheque, using ValorAnteriorCelda to carry the old value from
 * BeforeCellUpdate to AfterCellUpdate. Posting reads the active bank row and its child documents,
 * so data must be loaded and a bank row selected first.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
	/// <summary>
	/// Summary description for frmConsultaPagosAutorizados.
	/// </summary>
	public class frmConsultaPagosAutorizados : System.Windows.Forms.Form
	{
		#region DLL IMPORTS

		#endregion

		#region TYPE DEFINITIONS

		#endregion

		#region DESIGN FIELDS
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private System.ComponentModel.IContainer components;
        private Galnelin.CuentasxCobrar.DataSets.dsPagosAutorizados dsPagosAutorizados;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaPagosAutorizados;
        private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
        private Infragistics.Win.Misc.UltraButton cmdExpandirTodo;
        private Infragistics.Win.Misc.UltraButton cmdContraerTodo;
        private Infragistics.Win.Misc.UltraButton cmdHacerCheque;
        private ToolTip toolTip1;
		#endregion

		#region FIELD DEFINITIONS
		/// <summary>
		/// Kept only to pass on to frmPosteoChequesBancos, together with the connection, branch and
		/// user strings.
		/// </summary>
		private Galnelin.Core.Users_Login.UsersLogin sUserLogin;
        private PgSqlConnection psConnection;
        /// <summary>
        /// Holds the value a deduction cell had before the edit being committed, and is set back to
        /// 0 once the parent total has been adjusted.
        /// </summary>
        decimal ValorAnteriorCelda;
        private String sSucursal;
        private String sUser;
		#endregion

		#region CONSTANTS
		#endregion

		#region CONSTRUCTOR
        public frmConsultaPagosAutorizados(PgSqlConnection pConnection, String pSucursal, String pUser, Galnelin.Core.Users_Login.UsersLogin userLogin)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Defaults the query date to today, so a load without picking a date uses the current
            // date.
            this.cmbFechaPagosAutorizados.Value = DateTime.Now;
            psConnection = pConnection;
            sSucursal = pSucursal;
            sUser = pUser;
            sUserLogin = userLogin;
            // Bands[2] is the third band, the document rows under each bank row. It exists only
            // after InitializeComponent has built the bands, so this code must stay after that
            // call.
            UltraGridBand DetalleFacturas = grdDetalle.DisplayLayout.Bands[2];
            // Totalizador de Monto Programado
            DetalleFacturas.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, DetalleFacturas.Columns["cargodocumento"]);
            // Each summary sums one column's values per group of document rows. The column keys
            // must match the keys declared in InitializeComponent character for character, or the
            // lookup finds no column.
            DetalleFacturas.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, DetalleFacturas.Columns["descuento"]);
            DetalleFacturas.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, DetalleFacturas.Columns["devoluciones"]);
            DetalleFacturas.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, DetalleFacturas.Columns["impuestodescuento"]);
            DetalleFacturas.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, DetalleFacturas.Columns["impuestodevolucioens"]);
            foreach (Infragistics.Win.UltraWinGrid.SummarySettings ItemResumen in DetalleFacturas.Summaries)
            {
                // Shows totals with thousands separators and two decimals, so 1234.5 is shown as
                // "1,234.50".
                ItemResumen.DisplayFormat = "{0:#,##0.00}";
                ItemResumen.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            }
        }

		#endregion

		#region DISPOSAL

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaPagosAutorizados));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand gridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("proveedor", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproveedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proveedorbancos");
            Infragistics.Win.UltraWinGrid.UltraGridBand gridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("proveedorbancos", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproveedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("totalcheque");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancosdetallepago");
            Infragistics.Win.UltraWinGrid.UltraGridBand gridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("bancosdetallepago", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("devoluciones");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproveedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("impuestodescuento");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("impuestodevolucioens");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cargodocumento");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
            this.cmbFechaPagosAutorizados = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdHacerCheque = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsPagosAutorizados = new Galnelin.CuentasxCobrar.DataSets.dsPagosAutorizados();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdExpandirTodo = new Infragistics.Win.Misc.UltraButton();
            this.cmdContraerTodo = new Infragistics.Win.Misc.UltraButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaPagosAutorizados)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPagosAutorizados)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Controls.Add(this.cmdContraerTodo);
            this.panel1.Controls.Add(this.cmdExpandirTodo);
            this.panel1.Controls.Add(this.cmdCargarDatos);
            this.panel1.Controls.Add(this.cmbFechaPagosAutorizados);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(864, 56);
            this.panel1.TabIndex = 0;
            // 
            // cmdCargarDatos
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCargarDatos.Appearance = appearance1;
            this.cmdCargarDatos.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdCargarDatos.Location = new System.Drawing.Point(208, 9);
            this.cmdCargarDatos.Name = "cmdCargarDatos";
            this.cmdCargarDatos.Size = new System.Drawing.Size(112, 39);
            this.cmdCargarDatos.TabIndex = 2;
            this.cmdCargarDatos.Text = "Cargar Datos";
            this.toolTip1.SetToolTip(this.cmdCargarDatos, "Click aqui para cargar los pagos autorizados");
            this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
            // 
            // cmbFechaPagosAutorizados
            // 
            appearance2.TextHAlignAsString = "Center";
            this.cmbFechaPagosAutorizados.Appearance = appearance2;
            this.cmbFechaPagosAutorizados.DateButtons.Add(dateButton1);
            this.cmbFechaPagosAutorizados.Location = new System.Drawing.Point(8, 24);
            this.cmbFechaPagosAutorizados.Name = "cmbFechaPagosAutorizados";
            this.cmbFechaPagosAutorizados.NonAutoSizeHeight = 23;
            this.cmbFechaPagosAutorizados.Size = new System.Drawing.Size(200, 21);
            this.cmbFechaPagosAutorizados.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cmbFechaPagosAutorizados, "Elija la fecha de los pagos autorizados");
            // 
            // ultraLabel1
            // 
            appearance3.ForeColor = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(8, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(240, 12);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "FECHA DE PAGOS AUTORIZADOS:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel3.Controls.Add(this.cmdHacerCheque);
            this.panel3.Controls.Add(this.cmdCancelar);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 388);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(864, 32);
            this.panel3.TabIndex = 2;
            // 
            // cmdHacerCheque
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance6.Image")));
            this.cmdHacerCheque.Appearance = appearance4;
            this.cmdHacerCheque.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdHacerCheque.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdHacerCheque.Location = new System.Drawing.Point(592, 0);
            this.cmdHacerCheque.Name = "cmdHacerCheque";
            this.cmdHacerCheque.Size = new System.Drawing.Size(136, 32);
            this.cmdHacerCheque.TabIndex = 2;
            this.cmdHacerCheque.Text = "Postear Cheque Seleccionado";
            this.toolTip1.SetToolTip(this.cmdHacerCheque, "Click aqui para postear Cheque seleccionada de la cuadricula");
            this.cmdHacerCheque.Click += new System.EventHandler(this.cmdHacerCheque_Click);
            // 
            // cmdCancelar
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance7.Image")));
            this.cmdCancelar.Appearance = appearance5;
            this.cmdCancelar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdCancelar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCancelar.Location = new System.Drawing.Point(728, 0);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(136, 32);
            this.cmdCancelar.TabIndex = 0;
            this.cmdCancelar.Text = "Cancelar";
            this.toolTip1.SetToolTip(this.cmdCancelar, "Click aqui para cerrar el formulario");
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grdDetalle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(864, 332);
            this.panel2.TabIndex = 3;
            // 
            // grdDetalle
            // 
            this.grdDetalle.DataSource = this.dsPagosAutorizados;
            gridColumn1.Header.VisiblePosition = 0;
            gridColumn1.Hidden = true;
            gridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(77, 0);
            gridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance27.BackColor = System.Drawing.Color.White;
            gridColumn2.CellAppearance = appearance27;
            gridColumn2.Header.Caption = "Proveedor";
            gridColumn2.Header.VisiblePosition = 1;
            gridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(331, 0);
            gridColumn2.Width = 141;
            gridColumn49.Header.VisiblePosition = 2;
            gridBand1.Columns.AddRange(new object[] {
            gridColumn1,
            gridColumn2,
            gridColumn49});
            gridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            gridColumn57.Header.VisiblePosition = 0;
            gridColumn57.Hidden = true;
            gridColumn57.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            gridColumn58.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            gridColumn58.CellAppearance = appearance32;
            gridColumn58.Header.Caption = "Numero de Cuenta";
            gridColumn58.Header.VisiblePosition = 1;
            gridColumn58.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(119, 0);
            gridColumn58.Width = 41;
            gridColumn62.Header.VisiblePosition = 2;
            gridColumn62.Hidden = true;
            gridColumn63.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            gridColumn63.CellAppearance = appearance35;
            gridColumn63.Header.Caption = "Banco";
            gridColumn63.Header.VisiblePosition = 3;
            gridColumn63.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(220, 0);
            gridColumn65.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance36.TextHAlignAsString = "Right";
            gridColumn65.CellAppearance = appearance36;
            gridColumn65.Format = "#,##0.00";
            gridColumn65.Header.Caption = "Monto Total Cheque";
            gridColumn65.Header.VisiblePosition = 4;
            gridColumn65.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(119, 0);
            gridColumn68.Header.VisiblePosition = 5;
            gridBand4.Columns.AddRange(new object[] {
            gridColumn57,
            gridColumn58,
            gridColumn62,
            gridColumn63,
            gridColumn65,
            gridColumn68});
            gridBand4.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            gridBand4.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            gridColumn73.Header.VisiblePosition = 0;
            gridColumn73.Hidden = true;
            gridColumn73.RowLayoutColumnInfo.OriginX = 0;
            gridColumn73.RowLayoutColumnInfo.OriginY = 0;
            gridColumn73.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 0);
            gridColumn73.RowLayoutColumnInfo.SpanX = 2;
            gridColumn73.RowLayoutColumnInfo.SpanY = 2;
            gridColumn74.Header.VisiblePosition = 1;
            gridColumn74.Hidden = true;
            gridColumn74.RowLayoutColumnInfo.OriginX = 2;
            gridColumn74.RowLayoutColumnInfo.OriginY = 0;
            gridColumn74.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(75, 0);
            gridColumn74.RowLayoutColumnInfo.SpanX = 2;
            gridColumn74.RowLayoutColumnInfo.SpanY = 2;
            gridColumn74.Width = 41;
            gridColumn75.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            appearance37.TextHAlignAsString = "Right";
            gridColumn75.CellAppearance = appearance37;
            gridColumn75.Format = "#,##0.00";
            gridColumn75.Header.Caption = "Monto Autorizado";
            gridColumn75.Header.VisiblePosition = 2;
            gridColumn75.RowLayoutColumnInfo.OriginX = 6;
            gridColumn75.RowLayoutColumnInfo.OriginY = 0;
            gridColumn75.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(99, 0);
            gridColumn75.RowLayoutColumnInfo.SpanX = 2;
            gridColumn75.RowLayoutColumnInfo.SpanY = 2;
            appearance38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            appearance38.TextHAlignAsString = "Right";
            gridColumn76.CellAppearance = appearance38;
            gridColumn76.Format = "#,##0.00";
            gridColumn76.Header.Caption = "Descuento";
            gridColumn76.Header.VisiblePosition = 3;
            gridColumn76.RowLayoutColumnInfo.OriginX = 4;
            gridColumn76.RowLayoutColumnInfo.OriginY = 0;
            gridColumn76.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(97, 0);
            gridColumn76.RowLayoutColumnInfo.SpanX = 2;
            gridColumn76.RowLayoutColumnInfo.SpanY = 2;
            appearance39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            appearance39.TextHAlignAsString = "Right";
            gridColumn77.CellAppearance = appearance39;
            gridColumn77.Format = "#,##0.00";
            gridColumn77.Header.Caption = "Devoluciones";
            gridColumn77.Header.VisiblePosition = 4;
            gridColumn77.RowLayoutColumnInfo.OriginX = 8;
            gridColumn77.RowLayoutColumnInfo.OriginY = 0;
            gridColumn77.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(106, 0);
            gridColumn77.RowLayoutColumnInfo.SpanX = 2;
            gridColumn77.RowLayoutColumnInfo.SpanY = 2;
            gridColumn81.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            gridColumn81.CellAppearance = appearance43;
            gridColumn81.Header.Caption = "Numero Documento";
            gridColumn81.Header.VisiblePosition = 5;
            gridColumn81.RowLayoutColumnInfo.OriginX = 0;
            gridColumn81.RowLayoutColumnInfo.OriginY = 0;
            gridColumn81.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(251, 0);
            gridColumn81.RowLayoutColumnInfo.SpanX = 2;
            gridColumn81.RowLayoutColumnInfo.SpanY = 2;
            gridColumn3.Header.VisiblePosition = 6;
            gridColumn3.Hidden = true;
            gridColumn3.RowLayoutColumnInfo.OriginX = 6;
            gridColumn3.RowLayoutColumnInfo.OriginY = 0;
            gridColumn3.RowLayoutColumnInfo.SpanX = 2;
            gridColumn3.RowLayoutColumnInfo.SpanY = 2;
            appearance10.TextHAlignAsString = "Right";
            gridColumn4.CellAppearance = appearance10;
            gridColumn4.Format = "#,##0.00";
            gridColumn4.Header.Caption = "Impto. Descuento";
            gridColumn4.Header.VisiblePosition = 7;
            gridColumn4.RowLayoutColumnInfo.OriginX = 6;
            gridColumn4.RowLayoutColumnInfo.OriginY = 0;
            gridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(99, 0);
            gridColumn4.RowLayoutColumnInfo.SpanX = 2;
            gridColumn4.RowLayoutColumnInfo.SpanY = 2;
            appearance11.TextHAlignAsString = "Right";
            gridColumn5.CellAppearance = appearance11;
            gridColumn5.Format = "#,##0.00";
            gridColumn5.Header.Caption = "Impto Devoluciones";
            gridColumn5.Header.VisiblePosition = 8;
            gridColumn5.RowLayoutColumnInfo.OriginX = 10;
            gridColumn5.RowLayoutColumnInfo.OriginY = 0;
            gridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(97, 0);
            gridColumn5.RowLayoutColumnInfo.SpanX = 2;
            gridColumn5.RowLayoutColumnInfo.SpanY = 2;
            gridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance12.TextHAlignAsString = "Right";
            gridColumn6.CellAppearance = appearance12;
            gridColumn6.Format = "#,##0.00";
            gridColumn6.Header.Caption = "Cargo Documento";
            gridColumn6.Header.VisiblePosition = 9;
            gridColumn6.RowLayoutColumnInfo.OriginX = 2;
            gridColumn6.RowLayoutColumnInfo.OriginY = 0;
            gridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(94, 0);
            gridColumn6.RowLayoutColumnInfo.SpanX = 2;
            gridColumn6.RowLayoutColumnInfo.SpanY = 2;
            gridBand5.Columns.AddRange(new object[] {
            gridColumn73,
            gridColumn74,
            gridColumn75,
            gridColumn76,
            gridColumn77,
            gridColumn81,
            gridColumn3,
            gridColumn4,
            gridColumn5,
            gridColumn6});
            gridBand5.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            gridBand5.SummaryFooterCaption = "Totales";
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(gridBand1);
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(gridBand4);
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(gridBand5);
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance14.BackColor = System.Drawing.Color.SkyBlue;
            this.grdDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance14;
            appearance19.BackColor = System.Drawing.Color.SkyBlue;
            this.grdDetalle.DisplayLayout.Override.SummaryFooterCaptionAppearance = appearance19;
            appearance17.BackColor = System.Drawing.Color.White;
            this.grdDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance17;
            this.grdDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetalle.Location = new System.Drawing.Point(0, 0);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(864, 332);
            this.grdDetalle.TabIndex = 1;
            this.grdDetalle.Text = "Detalle de Pagos Autorizados";
            this.toolTip1.SetToolTip(this.grdDetalle, "Detalle de los pagos autorizados");
            this.grdDetalle.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            this.grdDetalle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_AfterCellUpdate);
            this.grdDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetalle_KeyDown);
            this.grdDetalle.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdDetalle_BeforeCellUpdate);
            // 
            // dsPagosAutorizados
            // 
            this.dsPagosAutorizados.DataSetName = "dsPagosAutorizados";
            this.dsPagosAutorizados.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsPagosAutorizados.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmdExpandirTodo
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance2.Image")));
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdExpandirTodo.Appearance = appearance6;
            this.cmdExpandirTodo.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdExpandirTodo.Location = new System.Drawing.Point(632, 8);
            this.cmdExpandirTodo.Name = "cmdExpandirTodo";
            this.cmdExpandirTodo.Size = new System.Drawing.Size(88, 39);
            this.cmdExpandirTodo.TabIndex = 3;
            this.cmdExpandirTodo.Text = "Expandir Todo";
            this.toolTip1.SetToolTip(this.cmdExpandirTodo, "Click aqui para expandir el detalle de cada fila en la cuadricula de abajo");
            this.cmdExpandirTodo.Click += new System.EventHandler(this.cmdExpandirTodo_Click);
            // 
            // cmdContraerTodo
            // 
            appearance7.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdContraerTodo.Appearance = appearance7;
            this.cmdContraerTodo.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdContraerTodo.Location = new System.Drawing.Point(720, 8);
            this.cmdContraerTodo.Name = "cmdContraerTodo";
            this.cmdContraerTodo.Size = new System.Drawing.Size(88, 39);
            this.cmdContraerTodo.TabIndex = 4;
            this.cmdContraerTodo.Text = "Contraer Todo";
            this.toolTip1.SetToolTip(this.cmdContraerTodo, "Click aqui para contraer todas las fila de la cuadricula de abajo");
            this.cmdContraerTodo.Click += new System.EventHandler(this.cmdContraerTodo_Click);
            // 
            // frmConsultaPagosAutorizados
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(864, 420);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "frmConsultaPagosAutorizados";
            this.Text = "CONSULTA DE PAGOS AUTORIZADOS";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaPagosAutorizados)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPagosAutorizados)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

		#region EVENT HANDLERS

        private void cmdCargarDatos_Click(object sender, EventArgs e)
        {
            // Empties every table first, so loading a second time replaces the rows instead of
            // adding to them.
            dsPagosAutorizados.Clear();
            String sQuery = "";
            PgSqlCommand paComando = new PgSqlCommand(sQuery, this.psConnection);
            PgSqlDataAdapter paAdaptador = new PgSqlDataAdapter();
            //Carga Proveedores
            sQuery = "select * from contabilidad.sp_pagos_autorizados_proveedor (:fecha)";
            paComando.CommandText = sQuery;
            // The parameter is added once and kept while only CommandText changes, so all three
            // functions get the same date.
            paComando.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFechaPagosAutorizados.Value;
            PgSqlDataAdapter paAdaptadorProveedor = new PgSqlDataAdapter(paComando);
            // Tables are filled parent first, then child (supplier, bank, document), in the same
            // order as the grid's band levels.
            paAdaptadorProveedor.Fill(dsPagosAutorizados.proveedor);

            //Carga Bancos
            sQuery = "select * from contabilidad.sp_pagos_autorizados_bancos (:fecha)";
            paComando.CommandText = sQuery;
            PgSqlDataAdapter paAdaptadoBancos = new PgSqlDataAdapter(paComando);
            paAdaptadoBancos.Fill(dsPagosAutorizados.bancos);

            //Carga los Registros a Cancelar
            sQuery = "select * from contabilidad.sp_pagos_autorizados_detallepagos (:fecha)";
            paComando.CommandText = sQuery;
            PgSqlDataAdapter paAdaptadoDocumentos = new PgSqlDataAdapter(paComando);
            paAdaptadoDocumentos.Fill(dsPagosAutorizados.detallepago);
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void grdDetalle_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            // Only these four columns change the cheque total, so only their old values are
            // stored.
            if (e.Cell.Column.Key == "descuento" || e.Cell.Column.Key == "devoluciones" || e.Cell.Column.Key == "impuestodescuento" || e.Cell.Column.Key == "impuestodevolucioens")
            {
                // If the cell holds DBNull, Convert.ToDecimal throws here.
                ValorAnteriorCelda = Convert.ToDecimal(e.Cell.Value);
            }
        }

        private void grdDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            // Makes Enter move to the next cell the way Tab does, which commits the edit in the
            // cell being left.
            if (e.KeyCode == Keys.Enter)
            {
                grdDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab, false, false);
            }
        }

        private void grdDetalle_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "descuento" || e.Cell.Column.Key == "devoluciones" || e.Cell.Column.Key == "impuestodescuento" || e.Cell.Column.Key == "impuestodevolucioens")
            {
                // The edited row is a document row, and its ParentRow is the bank-account row that
                // holds totalcheque.
                decimal MontoTotal = Convert.ToDecimal(e.Cell.Row.ParentRow.Cells["totalcheque"].Value);
                decimal NuevoValor = Convert.ToDecimal(e.Cell.Value);
                // A deduction lowers the cheque, so the old amount is added back and the new one
                // taken off. For example, with a total of 1000 and a discount changed from 50 to
                // 80: 1000 + 50 - 80 = 970.
                MontoTotal = MontoTotal + ValorAnteriorCelda - NuevoValor;
                // Events are switched off while the parent cell is written, so that write does not
                // trigger these cell-update handlers again.
                grdDetalle.EventManager.AllEventsEnabled = false;
                e.Cell.Row.ParentRow.Cells["totalcheque"].Value = MontoTotal;
                grdDetalle.EventManager.AllEventsEnabled = true;
                ValorAnteriorCelda = 0;
            }
        }

        private void cmdContraerTodo_Click(object sender, EventArgs e)
        {
            // The true argument also collapses rows at the lower band levels.
            grdDetalle.Rows.CollapseAll(true);
        }

        private void cmdExpandirTodo_Click(object sender, EventArgs e)
        {
            // The true argument opens every level, so all bank and document rows are shown.
            grdDetalle.Rows.ExpandAll(true);
        }

        private void cmdHacerCheque_Click(object sender, EventArgs e)
        {
            // Band 1 holds the bank-account rows, whose cells are shaded yellow. Only these rows
            // can be posted as a cheque.
            UltraGridBand Bancos = grdDetalle.DisplayLayout.Bands[1];
            UltraGridRow rowCheque = grdDetalle.ActiveRow;
            if (rowCheque != null)
            {
                if (rowCheque.Band == Bancos)
                {

                    // codigoproveedor comes from the bank row, but the name is only on the
                    // supplier row above it.
                    string proveedor    = rowCheque.Cells["codigoproveedor"].Value.ToString();
                    string nombre       = rowCheque.ParentRow.Cells["nombre"].Value.ToString();
                    string numerocuenta = rowCheque.Cells["numerocuenta"].Value.ToString().Trim();
                    int codigobanco     = Convert.ToInt32(rowCheque.Cells["codigobanco"].Value);
                    decimal totalcheque = Convert.ToDecimal(rowCheque.Cells["totalcheque"].Value);
                    decimal impuestodescuento = 0;
                    decimal impuestodevoluciones = 0;
                    decimal descuento = 0;
                    decimal devoluciones = 0;
                    String numerosfacturas = "";
                    
                    ArrayList numerosdocumentos = new ArrayList();

                    // Adds up the deductions of every document under this bank row, so totalcheque
                    // taken above already has these deductions applied through AfterCellUpdate.
                    foreach (UltraGridRow DocumentoaPagar in rowCheque.ChildBands[0].Rows)
                    {
                        descuento += Convert.ToDecimal(DocumentoaPagar.Cells["descuento"].Value);
                        devoluciones += Convert.ToDecimal(DocumentoaPagar.Cells["devoluciones"].Value);
                        impuestodescuento += Convert.ToDecimal(DocumentoaPagar.Cells["impuestodescuento"].Value);
                        impuestodevoluciones += Convert.ToDecimal(DocumentoaPagar.Cells["impuestodevolucioens"].Value);
                        // Builds a list such as "F1,F2," that keeps a trailing comma after the
                        // last number.
                        numerosfacturas = numerosfacturas + DocumentoaPagar.Cells["numerodocumento"].Value.ToString() + ",";
                        // Each entry is a pair: the document number, then its charge as a decimal.
                        object[] numerodocumento = new object[2];
                        numerodocumento[0] = DocumentoaPagar.Cells["numerodocumento"].Value;
                        numerodocumento[1] = Convert.ToDecimal(DocumentoaPagar.Cells["cargodocumento"].Value);
                        numerosdocumentos.Add(numerodocumento);
                    }

                    object[] objetoproveedor;
                    // The slots are positional, so reordering them changes what the dialog gets at
                    // each index. Tax on discounts sits at 6, ahead of the discount at 7.
                    objetoproveedor = new object[10];
                    objetoproveedor[0] = proveedor;
                    objetoproveedor[1] = nombre;
                    objetoproveedor[2] = numerocuenta;
                    objetoproveedor[3] = codigobanco;
                    objetoproveedor[4] = numerosfacturas;
                    objetoproveedor[5] = totalcheque;
                    objetoproveedor[6] = impuestodescuento;
                    objetoproveedor[7] = descuento;
                    objetoproveedor[8] = devoluciones;
                    objetoproveedor[9] = impuestodevoluciones;

                    frmPosteoChequesBancos ModificaCA = new frmPosteoChequesBancos(psConnection, sSucursal, sUser, objetoproveedor, numerosdocumentos, sUserLogin);
                    // Shown modally with this form as owner, so this form stays blocked until the
                    // dialog closes.
                    ModificaCA.ShowDialog(this);
                }
                else
                {
                    // Reached when the active row is a supplier or document row rather than a bank
                    // row.
                    MessageBox.Show("Debe seleccionar una de las filas pintadas en amarillo!!!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                // Reached when no row is active, for example before any data has been loaded.
                MessageBox.Show("Debe seleccionar una de las filas pintadas en amarillo!!!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

		#region UTILITY METHODS
		#endregion

		#region EVENTS
		#endregion

		#region EVENT DELEGATES
		#endregion
    }
}
