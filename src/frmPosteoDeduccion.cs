/*
 * Windows Forms dialog that stages employee deductions in the in-memory data set dsDeducciones1
 * before they are posted. The constructor loads active branches, leaving the branch combo loads
 * that branch's employees, and leaving the employee combo, or picking one with F2, fills in the
 * name. Choosing "Deducir por" value 2 loads the concept checklist into dtSalarioAdicional, which
 * is shown in grDetalle. The add button validates the upper fields, then writes one deducciones
 * row plus one conceptos row for each checked concept, all sharing the iIndex key. The modify
 * button does the reverse, and Aceptar returns OK only when at least one row is staged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Galnelin.CuentasxCobrar.DataSets;
using Galnelin.CuentasxCobrar.Clases;
using Galnelin.CuentasxCobrar.Properties;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmPosteoDeduccion : System.Windows.Forms.Form
    {
        /// <summary>
        /// Concept checklist bound to grDetalle. It starts with no columns; the first Fill in
        /// CargarConceptos creates the concepto and seleccionada columns.
        /// </summary>
        DataTable dtSalarioAdicional = new DataTable("dt1");
        /// <summary>
        /// Key written into the index column of each staged deducciones row and its conceptos child
        /// rows. It ties the two tables together and lets BorrarFilaActual find a row.
        /// </summary>
        int iIndex;
        string sConcepto;
        /// <summary>
        /// Branch handed in by the caller. It preselects cmbSucursal and is the branch sent by
        /// PostearDeduccion.
        /// </summary>
        string sSucursal;
        private IContainer components;
        private PgSqlConnection psConnection;
        private UltraNumericEditor txtMontoTotal;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private UltraDateTimeEditor cbxInicioPago;
        private UltraDateTimeEditor cbxFecha;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private UltraTextEditor txtNombreEmpleado;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCodigoEmpleado;
        private UltraNumericEditor txtPeriodo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private UltraComboEditor OpcionDeducirPor;
        private Infragistics.Win.Misc.UltraButton cmdPostearDeduccion;
        private Infragistics.Win.Misc.UltraButton cmdPasarArriba;
        private Infragistics.Win.Misc.UltraButton cmdPasarAbajo;
        private Infragistics.Win.UltraWinGrid.UltraGrid grDetalleDeducciones;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private UltraComboEditor OpTipoDeduccion;
        private UltraComboEditor cmbDeducir;
        private UltraComboEditor cmbMotivoDeduccion;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbSucursal;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Staging data set behind grDetalleDeducciones. It is public so the caller can read the
        /// staged rows once the dialog returns OK.
        /// </summary>
        public dsDeducciones dsDeducciones1;
        private ToolTip toolTip1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;

        /// <summary>
        /// psConnection must be set before CargarSucursales runs, since that method queries with
        /// it.
        /// </summary>
        public frmPosteoDeduccion(PgSqlConnection pConnection, string pSucursal)
        {
            InitializeComponent();
            psConnection = pConnection;
            sSucursal = pSucursal;
            CargarSucursales();
            grDetalle.DataSource = dtSalarioAdicional;

            Infragistics.Win.UltraWinGrid.SummarySettings totalSummary; 
            // The sum footer is added in code on top of the designer layout. For example, staged
            // totals of 1500 and 250.5 show as 1,750.50.
            Infragistics.Win.UltraWinGrid.UltraGridBand band = this.grDetalleDeducciones.DisplayLayout.Bands[0]; 
 
            // Add a Sum summary of the total amount.
            totalSummary = this.grDetalleDeducciones.DisplayLayout.Bands[0].Summaries.Add("montototal", Infragistics.Win.UltraWinGrid.SummaryType.Sum, band.Columns["montototal"]); 
 
            // Set the display format for the summary. 
            totalSummary.DisplayFormat = "{0:#,##0.00}";
            totalSummary.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
        }

        private void CargarSucursales()
        {
            // Only active branches are listed, ordered by branch code.
            PgSqlDataAdapter daSucursales = new PgSqlDataAdapter("select sucursal,descripcion from public.localidades where activa = true order by sucursal", psConnection);
            DataTable dtS = new DataTable("dtS");
            daSucursales.Fill(dtS);
            cmbSucursal.DataSource = dtS;
            cmbSucursal.ValueMember = "sucursal";
            cmbSucursal.DisplayMember = "descripcion";
            // Preselects the caller's branch. Employees are not loaded until focus leaves this
            // combo and cmbSucursal_Leave runs.
            cmbSucursal.Value = sSucursal;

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

            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concepto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("seleccionada");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", 1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoempleado", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre", 1);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPosteoDeduccion));
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("deducciones", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoempleado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombreempleado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototal");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montoxperiodo");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaotorgado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("primerpago");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("deducirpor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("motivodeduccion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("index");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_deducciones_conceptos");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concepto", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_deducciones_conceptos", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoempleado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montoxperiodo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("motivodeduccion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concepto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("index");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("concepto");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("seleccionada");
            this.cmbDeducir = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbMotivoDeduccion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmdPasarArriba = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtMontoTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.OpcionDeducirPor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.OpTipoDeduccion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPeriodo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCodigoEmpleado = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbxInicioPago = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNombreEmpleado = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbxFecha = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.cmdPasarAbajo = new Infragistics.Win.Misc.UltraButton();
            this.cmdPostearDeduccion = new Infragistics.Win.Misc.UltraButton();
            this.grDetalleDeducciones = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsDeducciones1 = new Galnelin.CuentasxCobrar.DataSets.dsDeducciones();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeducir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMotivoDeduccion)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionDeducirPor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpTipoDeduccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoEmpleado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxInicioPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpleado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalleDeducciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDeducciones1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbDeducir
            // 
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "Salario Normal";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "Salario Adicional";
            this.cmbDeducir.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cmbDeducir.Location = new System.Drawing.Point(515, 24);
            this.cmbDeducir.Name = "cmbDeducir";
            this.cmbDeducir.Size = new System.Drawing.Size(21, 21);
            this.cmbDeducir.TabIndex = 96;
            this.cmbDeducir.Visible = false;
            // 
            // cmbMotivoDeduccion
            // 
            valueListItem3.DataValue = ((short)(1));
            valueListItem3.DisplayText = "Prestamo";
            valueListItem4.DataValue = ((short)(2));
            valueListItem4.DisplayText = "Anticipos";
            valueListItem5.DataValue = ((short)(3));
            valueListItem5.DisplayText = "Impto. Vecinal";
            valueListItem6.DataValue = ((short)(4));
            valueListItem6.DisplayText = "ISR";
            valueListItem7.DataValue = ((short)(5));
            valueListItem7.DisplayText = "Pagos a Terceros";
            this.cmbMotivoDeduccion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.cmbMotivoDeduccion.Location = new System.Drawing.Point(491, 24);
            this.cmbMotivoDeduccion.Name = "cmbMotivoDeduccion";
            this.cmbMotivoDeduccion.Size = new System.Drawing.Size(21, 21);
            this.cmbMotivoDeduccion.TabIndex = 97;
            this.cmbMotivoDeduccion.Visible = false;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grDetalle);
            this.ultraTabPageControl1.Controls.Add(this.cmdPasarArriba);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Controls.Add(this.cmdLimpiar);
            this.ultraTabPageControl1.Controls.Add(this.cmdPasarAbajo);
            this.ultraTabPageControl1.Controls.Add(this.cmdPostearDeduccion);
            this.ultraTabPageControl1.Controls.Add(this.grDetalleDeducciones);
            this.ultraTabPageControl1.Controls.Add(this.cmdCancelar);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(826, 472);
            // 
            // grDetalle
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grDetalle.DisplayLayout.Appearance = appearance5;
            this.grDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.Caption = "Concepto";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 175;
            ultraGridColumn2.Header.Caption = "Seleccionada";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn2.Width = 47;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grDetalle.Location = new System.Drawing.Point(577, 6);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(243, 220);
            this.grDetalle.TabIndex = 107;
            this.grDetalle.Text = "Deducir por";
            this.grDetalle.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDetalle_CellChange);
            this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
            // 
            // cmdPasarArriba
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.application_edit;
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance7.TextHAlignAsString = "Center";
            this.cmdPasarArriba.Appearance = appearance7;
            this.cmdPasarArriba.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdPasarArriba.Location = new System.Drawing.Point(294, 194);
            this.cmdPasarArriba.Name = "cmdPasarArriba";
            this.cmdPasarArriba.Size = new System.Drawing.Size(172, 32);
            this.cmdPasarArriba.TabIndex = 91;
            this.cmdPasarArriba.Text = "Modificar Fila Seleccionada";
            this.toolTip1.SetToolTip(this.cmdPasarArriba, "Click aqui para modificar la fila seleccionada de la cuadricula de abajo");
            this.cmdPasarArriba.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdPasarArriba.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdPasarArriba.Click += new System.EventHandler(this.cmdPasarArriba_Click);
            // 
            // ultraGroupBox1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Appearance = appearance1;
            this.ultraGroupBox1.Controls.Add(this.txtMontoTotal);
            this.ultraGroupBox1.Controls.Add(this.OpcionDeducirPor);
            this.ultraGroupBox1.Controls.Add(this.OpTipoDeduccion);
            this.ultraGroupBox1.Controls.Add(this.cmbSucursal);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.cmbDeducir);
            this.ultraGroupBox1.Controls.Add(this.txtPeriodo);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.cmbCodigoEmpleado);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.cbxInicioPago);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.txtNombreEmpleado);
            this.ultraGroupBox1.Controls.Add(this.cmbMotivoDeduccion);
            this.ultraGroupBox1.Controls.Add(this.cbxFecha);
            this.ultraGroupBox1.Location = new System.Drawing.Point(8, 6);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(563, 182);
            this.ultraGroupBox1.TabIndex = 106;
            // 
            // txtMontoTotal
            // 
            this.txtMontoTotal.Location = new System.Drawing.Point(153, 99);
            this.txtMontoTotal.MinValue = 0;
            this.txtMontoTotal.Name = "txtMontoTotal";
            this.txtMontoTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMontoTotal.Size = new System.Drawing.Size(121, 21);
            this.txtMontoTotal.TabIndex = 86;
            this.toolTip1.SetToolTip(this.txtMontoTotal, "Monto Total a Deducir");
            this.txtMontoTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMontoTotal_KeyDown);
            // 
            // OpcionDeducirPor
            // 
            this.OpcionDeducirPor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem8.DataValue = 1;
            valueListItem8.DisplayText = "Salario Normal";
            valueListItem9.DataValue = 2;
            valueListItem9.DisplayText = "Salario Adicional";
            this.OpcionDeducirPor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9});
            this.OpcionDeducirPor.Location = new System.Drawing.Point(423, 144);
            this.OpcionDeducirPor.Name = "OpcionDeducirPor";
            this.OpcionDeducirPor.Size = new System.Drawing.Size(113, 21);
            this.OpcionDeducirPor.TabIndex = 100;
            this.OpcionDeducirPor.ValueChanged += new System.EventHandler(this.OpcionDeducirPor_ValueChanged);
            this.OpcionDeducirPor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpcionDeducirPor_KeyDown);
            // 
            // OpTipoDeduccion
            // 
            this.OpTipoDeduccion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem10.DataValue = 1;
            valueListItem10.DisplayText = "Prestamos";
            valueListItem11.DataValue = 2;
            valueListItem11.DisplayText = "Anticipos";
            valueListItem12.DataValue = 7;
            valueListItem12.DisplayText = "Gastos de Viaje";
            this.OpTipoDeduccion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11,
            valueListItem12});
            this.OpTipoDeduccion.Location = new System.Drawing.Point(153, 144);
            this.OpTipoDeduccion.Name = "OpTipoDeduccion";
            this.OpTipoDeduccion.Size = new System.Drawing.Size(121, 21);
            this.OpTipoDeduccion.TabIndex = 103;
            this.OpTipoDeduccion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpTipoDeduccion_KeyDown);
            // 
            // cmbSucursal
            // 
            this.cmbSucursal.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn3.Header.Caption = "Sucursal";
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn4.Header.Caption = "Descripcion";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4});
            this.cmbSucursal.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cmbSucursal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbSucursal.Location = new System.Drawing.Point(153, 20);
            this.cmbSucursal.Name = "cmbSucursal";
            this.cmbSucursal.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbSucursal.Size = new System.Drawing.Size(277, 22);
            this.cmbSucursal.TabIndex = 99;
            this.toolTip1.SetToolTip(this.cmbSucursal, "Elija la sucursal del empleado a quien se le deducira");
            this.cmbSucursal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSucursal_KeyDown);
            this.cmbSucursal.Leave += new System.EventHandler(this.cmbSucursal_Leave);
            // 
            // ultraLabel3
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextHAlignAsString = "Left";
            this.ultraLabel3.Appearance = appearance2;
            this.ultraLabel3.Location = new System.Drawing.Point(33, 24);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel3.TabIndex = 98;
            this.ultraLabel3.Text = "Sucursal:";
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Location = new System.Drawing.Point(32, 46);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(97, 14);
            this.ultraLabel1.TabIndex = 70;
            this.ultraLabel1.Text = "Codigo Empleado:";
            // 
            // ultraLabel4
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.TextHAlignAsString = "Left";
            this.ultraLabel4.Appearance = appearance4;
            this.ultraLabel4.Location = new System.Drawing.Point(31, 103);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(124, 14);
            this.ultraLabel4.TabIndex = 76;
            this.ultraLabel4.Text = "Monto Total Deduccion:";
            // 
            // txtPeriodo
            // 
            this.txtPeriodo.Location = new System.Drawing.Point(423, 99);
            this.txtPeriodo.MinValue = 0;
            this.txtPeriodo.Name = "txtPeriodo";
            this.txtPeriodo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtPeriodo.Size = new System.Drawing.Size(113, 21);
            this.txtPeriodo.TabIndex = 87;
            this.toolTip1.SetToolTip(this.txtPeriodo, "Monto que pagara el empleado ya sea quincenal o mensual");
            this.txtPeriodo.Validated += new System.EventHandler(this.txtPeriodo_Validated);
            this.txtPeriodo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPeriodo_KeyDown);
            // 
            // ultraLabel5
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            appearance33.TextHAlignAsString = "Left";
            this.ultraLabel5.Appearance = appearance33;
            this.ultraLabel5.Location = new System.Drawing.Point(315, 106);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel5.TabIndex = 77;
            this.ultraLabel5.Text = "Monto Por Periodo:";
            // 
            // ultraLabel7
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            appearance35.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance35;
            this.ultraLabel7.Location = new System.Drawing.Point(30, 126);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(89, 14);
            this.ultraLabel7.TabIndex = 75;
            this.ultraLabel7.Text = "Fecha Otorgado:";
            // 
            // cmbCodigoEmpleado
            // 
            this.cmbCodigoEmpleado.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn56.Header.Caption = "Codigo Empleado";
            ultraGridColumn56.Header.VisiblePosition = 0;
            ultraGridColumn57.Header.Caption = "Nombre Empleado";
            ultraGridColumn57.Header.VisiblePosition = 1;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn56,
            ultraGridColumn57});
            this.cmbCodigoEmpleado.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cmbCodigoEmpleado.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbCodigoEmpleado.Location = new System.Drawing.Point(153, 44);
            this.cmbCodigoEmpleado.Name = "cmbCodigoEmpleado";
            this.cmbCodigoEmpleado.NullText = "( F2 para Buscar )";
            this.cmbCodigoEmpleado.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbCodigoEmpleado.Size = new System.Drawing.Size(121, 20);
            this.cmbCodigoEmpleado.TabIndex = 71;
            this.toolTip1.SetToolTip(this.cmbCodigoEmpleado, "Elija el Empleado de la lista[ Si lo desea presione F2 para iniciar busqueda avan" +
                    "zada]");
            this.cmbCodigoEmpleado.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCodigoEmpleado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCodigoEmpleado_KeyDown);
            this.cmbCodigoEmpleado.Leave += new System.EventHandler(this.cmbCodigoEmpleado_Leave);
            // 
            // ultraLabel8
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Appearance = appearance6;
            this.ultraLabel8.Location = new System.Drawing.Point(32, 146);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(113, 19);
            this.ultraLabel8.TabIndex = 102;
            this.ultraLabel8.Text = "Motivo Deducción:";
            // 
            // ultraLabel2
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance20;
            this.ultraLabel2.Location = new System.Drawing.Point(290, 148);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(89, 14);
            this.ultraLabel2.TabIndex = 101;
            this.ultraLabel2.Text = "Deducir por:";
            // 
            // cbxInicioPago
            // 
            this.cbxInicioPago.Location = new System.Drawing.Point(423, 123);
            this.cbxInicioPago.Name = "cbxInicioPago";
            this.cbxInicioPago.Size = new System.Drawing.Size(113, 19);
            this.cbxInicioPago.TabIndex = 80;
            this.toolTip1.SetToolTip(this.cbxInicioPago, "Fecha de su primer pago");
            this.cbxInicioPago.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxInicioPago.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxInicioPago_KeyDown);
            // 
            // ultraLabel6
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance21;
            this.ultraLabel6.Location = new System.Drawing.Point(311, 128);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel6.TabIndex = 78;
            this.ultraLabel6.Text = "Primer Pago En:";
            // 
            // txtNombreEmpleado
            // 
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNombreEmpleado.Appearance = appearance8;
            this.txtNombreEmpleado.Enabled = false;
            this.txtNombreEmpleado.Location = new System.Drawing.Point(153, 68);
            this.txtNombreEmpleado.Name = "txtNombreEmpleado";
            this.txtNombreEmpleado.Size = new System.Drawing.Size(383, 19);
            this.txtNombreEmpleado.TabIndex = 73;
            this.toolTip1.SetToolTip(this.txtNombreEmpleado, "Nombre completo del empleado a quien se le posteara la deduccion");
            this.txtNombreEmpleado.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // cbxFecha
            // 
            this.cbxFecha.Location = new System.Drawing.Point(153, 122);
            this.cbxFecha.Name = "cbxFecha";
            this.cbxFecha.Size = new System.Drawing.Size(121, 19);
            this.cbxFecha.TabIndex = 79;
            this.toolTip1.SetToolTip(this.cbxFecha, "Fecha en el que el prestamo fue otorgado");
            this.cbxFecha.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxFecha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxFecha_KeyDown);
            // 
            // cmdLimpiar
            // 
            appearance32.BackColor = System.Drawing.Color.White;
            appearance32.BackColor2 = System.Drawing.SystemColors.Control;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance32.Image = resources.GetObject("appearance3.Image");
            this.cmdLimpiar.Appearance = appearance32;
            this.cmdLimpiar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdLimpiar.Location = new System.Drawing.Point(370, 421);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(100, 49);
            this.cmdLimpiar.TabIndex = 95;
            this.cmdLimpiar.Text = "Limpiar";
            this.toolTip1.SetToolTip(this.cmdLimpiar, "Click aqui para limpiar la pantalla completa y volver a iniciar...");
            this.cmdLimpiar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdLimpiar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click_1);
            // 
            // cmdPasarAbajo
            // 
            appearance41.BackColor = System.Drawing.Color.White;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance41.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.add;
            appearance41.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance41.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance41.TextHAlignAsString = "Center";
            this.cmdPasarAbajo.Appearance = appearance41;
            this.cmdPasarAbajo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdPasarAbajo.Location = new System.Drawing.Point(108, 194);
            this.cmdPasarAbajo.Name = "cmdPasarAbajo";
            this.cmdPasarAbajo.Size = new System.Drawing.Size(180, 32);
            this.cmdPasarAbajo.TabIndex = 90;
            this.cmdPasarAbajo.Text = "Agregar Deducción a Listado";
            this.toolTip1.SetToolTip(this.cmdPasarAbajo, "Click aqui para confirmar os datos y pasarlos a la cuadricula de abajo");
            this.cmdPasarAbajo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdPasarAbajo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdPasarAbajo.Click += new System.EventHandler(this.cmdPasarAbajo_Click);
            // 
            // cmdPostearDeduccion
            // 
            appearance42.BackColor = System.Drawing.Color.White;
            appearance42.BackColor2 = System.Drawing.SystemColors.Control;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.Image = resources.GetObject("appearance12.Image");
            this.cmdPostearDeduccion.Appearance = appearance42;
            this.cmdPostearDeduccion.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdPostearDeduccion.Location = new System.Drawing.Point(270, 421);
            this.cmdPostearDeduccion.Name = "cmdPostearDeduccion";
            this.cmdPostearDeduccion.Size = new System.Drawing.Size(100, 49);
            this.cmdPostearDeduccion.TabIndex = 83;
            this.cmdPostearDeduccion.Text = "Aceptar";
            this.toolTip1.SetToolTip(this.cmdPostearDeduccion, "Clic aqui para retornar a la ventana anterior");
            this.cmdPostearDeduccion.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdPostearDeduccion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdPostearDeduccion.Click += new System.EventHandler(this.cmdPostearDeduccion_Click);
            // 
            // grDetalleDeducciones
            // 
            this.grDetalleDeducciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grDetalleDeducciones.DataMember = null;
            this.grDetalleDeducciones.DataSource = this.dsDeducciones1.deducciones;
            appearance34.BackColor = System.Drawing.Color.White;
            appearance34.BackColor2 = System.Drawing.SystemColors.Control;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grDetalleDeducciones.DisplayLayout.Appearance = appearance34;
            this.grDetalleDeducciones.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 42;
            ultraGridColumn6.Header.Caption = "Nombre Empleado";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(131, 0);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Width = 98;
            appearance36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            appearance36.TextHAlignAsString = "Right";
            ultraGridColumn7.CellAppearance = appearance36;
            ultraGridColumn7.Format = "#,##0.00";
            ultraGridColumn7.Header.Caption = "Monto Total";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Width = 94;
            appearance38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance38.TextHAlignAsString = "Right";
            ultraGridColumn8.CellAppearance = appearance38;
            ultraGridColumn8.Format = "#,##0.00";
            ultraGridColumn8.Header.Caption = "Monto x Periodo";
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.Width = 87;
            ultraGridColumn9.Header.Caption = "Fecha Otorgado";
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(68, 0);
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Width = 91;
            ultraGridColumn10.Header.Caption = "Fecha Primer Pago";
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(69, 0);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Width = 104;
            ultraGridColumn11.EditorComponent = this.cmbDeducir;
            ultraGridColumn11.Header.Caption = "Deducir por";
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Width = 77;
            ultraGridColumn12.EditorComponent = this.cmbMotivoDeduccion;
            ultraGridColumn12.Header.Caption = "Motivo Deduccion";
            ultraGridColumn12.Header.VisiblePosition = 7;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 16;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Width = 105;
            ultraGridColumn13.Header.Caption = "Suc";
            ultraGridColumn13.Header.VisiblePosition = 8;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(40, 0);
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Header.VisiblePosition = 9;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn15.Header.VisiblePosition = 11;
            ultraGridColumn16.Header.VisiblePosition = 10;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 53;
            ultraGridBand5.Columns.AddRange(new object[] {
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
            ultraGridColumn16});
            ultraGridBand5.Header.Caption = "Deducciones a Postear";
            ultraGridBand5.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridBand5.SummaryFooterCaption = "Suma Total a Deducir";
            ultraGridColumn17.Header.VisiblePosition = 0;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 124;
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 96;
            ultraGridColumn19.Header.VisiblePosition = 2;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.Width = 108;
            ultraGridColumn20.Header.VisiblePosition = 3;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 120;
            ultraGridColumn21.Header.VisiblePosition = 4;
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn21.Width = 119;
            ultraGridColumn22.Header.VisiblePosition = 5;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.Width = 70;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22});
            ultraGridBand6.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grDetalleDeducciones.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.grDetalleDeducciones.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.grDetalleDeducciones.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDetalleDeducciones.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDetalleDeducciones.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grDetalleDeducciones.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grDetalleDeducciones.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(210)))), ((int)(((byte)(200)))));
            this.grDetalleDeducciones.DisplayLayout.Override.SummaryFooterAppearance = appearance40;
            appearance44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.grDetalleDeducciones.DisplayLayout.Override.SummaryValueAppearance = appearance44;
            this.grDetalleDeducciones.Location = new System.Drawing.Point(2, 232);
            this.grDetalleDeducciones.Name = "grDetalleDeducciones";
            this.grDetalleDeducciones.Size = new System.Drawing.Size(820, 183);
            this.grDetalleDeducciones.TabIndex = 92;
            this.grDetalleDeducciones.Text = "Detalle de Deducciones a Postear";
            this.toolTip1.SetToolTip(this.grDetalleDeducciones, "Toda las filas que estan en esta cuadricula son las que se postearan como deducci" +
                    "ones");
            // 
            // dsDeducciones1
            // 
            this.dsDeducciones1.DataSetName = "dsDeducciones";
            this.dsDeducciones1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsDeducciones1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmdCancelar
            // 
            appearance43.BackColor = System.Drawing.Color.White;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance43.Image = resources.GetObject("appearance13.Image");
            this.cmdCancelar.Appearance = appearance43;
            this.cmdCancelar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.cmdCancelar.Location = new System.Drawing.Point(470, 421);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(100, 49);
            this.cmdCancelar.TabIndex = 82;
            this.cmdCancelar.Text = "Cancelar";
            this.toolTip1.SetToolTip(this.cmdCancelar, "Click aqui para cancelar el posteo");
            this.cmdCancelar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdCancelar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click_1);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Location = new System.Drawing.Point(82, 5);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(830, 498);
            this.ultraTabControl1.TabIndex = 105;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Detallar Deducción a Empleado";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(826, 472);
            // 
            // ultraPictureBox1
            // 
            appearance45.BackColor = System.Drawing.Color.White;
            appearance45.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(252)))), ((int)(((byte)(214)))));
            appearance45.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPictureBox1.Appearance = appearance45;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(4, 5);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(72, 498);
            this.ultraPictureBox1.TabIndex = 104;
            // 
            // ultraDataSource1
            // 
            ultraDataColumn2.DataType = typeof(bool);
            ultraDataColumn2.DefaultValue = false;
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            // 
            // frmPosteoDeduccion
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(915, 507);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.ultraPictureBox1);
            this.Name = "frmPosteoDeduccion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Posteo de Deducciones";
            this.Activated += new System.EventHandler(this.frmPosteoDeduccion_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeducir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMotivoDeduccion)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionDeducirPor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpTipoDeduccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoEmpleado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxInicioPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpleado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalleDeducciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDeducciones1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);

        }
        public void CargarEmpleados()
        {
            PgSqlCommand CmdEmpleados = new PgSqlCommand(
                "select trim(codigoempleado) as codigoempleado,primernombre || ' ' || segundonombre || ' ' || primerapellido || ' ' || segundoapellido as nombre from planilla.empleados where inhabilitado = false and " +
		        "sucursal = :sucursal " +
		        "order by primernombre,segundonombre,primerapellido,segundoapellido", psConnection);
            // The branch comes from the combo's current Value, not from sSucursal, so the employee
            // list follows whatever branch the user picked.
            CmdEmpleados.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;

            PgSqlDataAdapter daEmpleados = new PgSqlDataAdapter(CmdEmpleados);
            DataTable dt1 = new DataTable("dt1");
            daEmpleados.Fill(dt1);

            // Rebinding replaces any list loaded earlier for another branch.
            cmbCodigoEmpleado.DataSource = dt1;
        }
        public void CargarConceptos()
        {
            // Each concept comes back with seleccionada false, so every checkbox starts unchecked.
            PgSqlCommand cmdConceptos = new PgSqlCommand("select concepto,false as seleccionada  from planilla.tiposconceptos order by concepto", psConnection);
            PgSqlDataAdapter daConceptos = new PgSqlDataAdapter(cmdConceptos);
            // The table has no primary key, so without this Clear a second Fill would append every
            // concept again.
            this.dtSalarioAdicional.Clear();
            daConceptos.Fill(dtSalarioAdicional);

        }

        public void LimpiarConceptos()
        {
            // Removes the rows but keeps the columns, so a later CargarConceptos can refill the
            // same table.
            this.dtSalarioAdicional.Clear();
        }
        private void cmbCodigoEmpleado_Leave(object sender, System.EventArgs e)
        {
            if (this.cmbCodigoEmpleado.Text.Trim() != "")
            {
                // The second name and second surname are coalesced, so a missing one does not
                // null the whole name. ExecuteScalar returns null when no row matches, which
                // leaves the name box empty.
                PgSqlCommand CmdNombreEmpleado = new PgSqlCommand("select primernombre || ' ' || coalesce(segundonombre, '') || ' ' || primerapellido || ' ' || coalesce(segundoapellido, '') as nombre from planilla.empleados where inhabilitado = false and " +
                    "sucursal = :sucursal and " +
                    "codigoempleado = :codigoempleado ", psConnection);
                // The code is taken from the trimmed text, matching the trim applied to
                // codigoempleado in CargarEmpleados.
                CmdNombreEmpleado.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = cmbCodigoEmpleado.Text.Trim();
                CmdNombreEmpleado.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;

                txtNombreEmpleado.Value = CmdNombreEmpleado.ExecuteScalar();

            }
        }

        private void OpcionDeducirPor_ValueChanged(object sender, EventArgs e)
        {
            // A null value converts to 0, and any value other than 1 or 2 matches no case, so the
            // checklist is left as it is.
            switch (Convert.ToInt32(OpcionDeducirPor.Value))
            {
                case 1:
                    LimpiarConceptos();
                    break;
                case 2:
                    CargarConceptos();
                    break;
            }
        }
    
        #endregion

        /// <summary>
        /// Enter moves on to the total amount. F2 opens the employee search for the selected branch
        /// instead of the drop-down.
        /// </summary>
        private void cmbCodigoEmpleado_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtMontoTotal.SelectAll();
                this.txtMontoTotal.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                frmConsulta_Empleado frmBuscar = new frmConsulta_Empleado(psConnection, cmbSucursal.Value.ToString());
                if (frmBuscar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    cmbCodigoEmpleado.Value = frmBuscar.sCodigoEmpleado.Trim();
                    // The Leave handler is called directly so the name box fills at once, without
                    // waiting for focus to leave the combo.
                    cmbCodigoEmpleado_Leave(sender, e);
                    this.txtMontoTotal.SelectAll();
                    this.txtMontoTotal.Focus();
                    

                }
            }
        }

        private void cmdCancelar_Click(object sender, System.EventArgs e)
        {
            this.ParentForm.DialogResult = DialogResult.Cancel;

        }

        private void cmdLimpiar_Click(object sender, System.EventArgs e)
        {
            this.cmbCodigoEmpleado.Value = DBNull.Value;
            this.txtNombreEmpleado.Value = DBNull.Value;
            this.txtMontoTotal.Value = 0;
            this.txtPeriodo.Value = 0;
            this.OpcionDeducirPor.Value = 1;
            this.OpTipoDeduccion.Value = 1;
            cmbCodigoEmpleado.Focus();

        }

        private void cmdPostear_Click(object sender, System.EventArgs e)
        {
            PostearDeduccion();

        }
        /// <summary>
        /// Sends the form's current field values as parameters to the database function
        /// planilla.insertar_deducciones. When the function succeeds, it sets the parent form's
        /// DialogResult to OK; any error is shown in a message box.
        /// </summary>
        private void PostearDeduccion()
        {
            PgSqlCommand Cmd = new PgSqlCommand(
                   @"select * from planilla.insertar_deducciones (
				   	 	 	 	   					 :tipodeduccion,
						                      :montototal,
						                      :codigoempleado,
						                      :fechaotorgado,
						                      :montoperiodo,
						                      :primerpago,
						                      :sucursal,
								                      :deducirpor,
						                      :concepto)
						   ", psConnection);
            Cmd.Parameters.Add("tipodeduccion", PgSqlType.Int).Value = OpTipoDeduccion.Value;
            Cmd.Parameters.Add("montototal", PgSqlType.Numeric).Value = txtMontoTotal.Value;
            Cmd.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = cmbCodigoEmpleado.Value;
            Cmd.Parameters.Add("fechaotorgado", PgSqlType.Date).Value = cbxFecha.Value;
            Cmd.Parameters.Add("montoperiodo", PgSqlType.Numeric).Value = txtPeriodo.Value;
            Cmd.Parameters.Add("primerpago", PgSqlType.Date).Value = cbxInicioPago.Value;
            Cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.sSucursal;
            Cmd.Parameters.Add("deducirpor", PgSqlType.Int).Value = OpcionDeducirPor.Value;
            if (Convert.ToInt32(OpcionDeducirPor.Value) == 2)
            {
                if (this.grDetalle.ActiveRow == null)
                {

                    System.Windows.Forms.MessageBox.Show("No se puede continuar ya que no ha seleccionado una fila de la cuadricula!!!");
                    return;
                }
                Cmd.Parameters.Add("concepto", PgSqlType.VarChar).Value = this.ConceptoMarcado();

            }
            else
            {
                Cmd.Parameters.Add("concepto", PgSqlType.VarChar).Value = DBNull.Value;
            }

            try
            {
                Cmd.ExecuteNonQuery();
                this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Error " + e.Message + e.Source + e.StackTrace);

            }
        }

        /// <summary>
        /// Scans grDetalle from the top and returns the concepto of the first checked row, or null
        /// if none is checked. For example, if rows B and C are both checked, it returns B.
        /// </summary>
        private object ConceptoMarcado()
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow  Filas in this.grDetalle.Rows )
            {
                if(System.Convert.ToBoolean(Filas.Cells["seleccionada"].Value))
                {
                    return Filas.Cells["concepto"].Value;
                }
            }
            return null;
        }

        private void grDetalle_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter moves focus down the entry chain: branch, code, total, per-period amount, date
        /// granted, first payment, reason, deduct-by, and then the add button.
        /// </summary>
        private void txtMontoTotal_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                this.txtPeriodo.SelectAll();
                this.txtPeriodo.Focus();

            }
        }

        private void txtPeriodo_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                this.cbxFecha.SelectAll();
                this.cbxFecha.Focus();
            }
        }


        private void cbxFecha_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                this.cbxInicioPago.SelectAll();
                this.cbxInicioPago.Focus();

            }
        }

        /// <summary>
        /// After the first-payment date, Enter goes to the reason combo (OpTipoDeduccion) rather
        /// than to the concept grid.
        /// </summary>
        private void cbxInicioPago_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                this.OpTipoDeduccion.Focus();
            }
        }


        /// <summary>
        /// Only Ctrl+Enter leaves the concept grid for the add button, so a plain Enter stays with
        /// the grid's own editing.
        /// </summary>
        private void grDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Control) && e.KeyCode == Keys.Return)
            {
                this.cmdPasarAbajo.Focus();
            }

        }

        /// <summary>
        /// An unselected combo converts to 0, so leaving the reason or the deduct-by option empty
        /// fails the first check. The employee must also have a resolved name and a total above 0.
        /// </summary>
        private void cmdPasarAbajo_Click(object sender, EventArgs e)
        {
            //agregar a cuadricula de abajo
            if (this.cmbCodigoEmpleado.Text != "" && this.txtNombreEmpleado.Text != "" && Convert.ToDecimal(txtMontoTotal.Value) > 0 &&
                Convert.ToInt32(this.OpTipoDeduccion.Value) > 0 && Convert.ToInt32(this.OpcionDeducirPor.Value) > 0)
            {
                // The per-period amount must be above 0, except that reason 7 (Gastos de Viaje)
                // also accepts 0. For example, a total of 1000 with period 0 and reason 1 is
                // rejected, while the same with reason 7 is added.
                if (Convert.ToDecimal(txtPeriodo.Value) > 0 ||
                    ( 
                    Convert.ToDecimal(this.txtPeriodo.Value) == 0 && Convert.ToInt32(this.OpTipoDeduccion.Value) == 7 ))
                {
                    Deduccion dDeduccion = new Deduccion(psConnection, this.cmbCodigoEmpleado.Text.Trim(), this.txtNombreEmpleado.Text.Trim(), Convert.ToDecimal(this.txtMontoTotal.Value),
                        Convert.ToDecimal(this.txtPeriodo.Value), (DateTime)this.cbxFecha.Value, (DateTime)this.cbxInicioPago.Value, Convert.ToInt32(this.OpTipoDeduccion.Value),
                        Convert.ToInt32(this.OpcionDeducirPor.Value),this.cmbSucursal.Value.ToString());

                    // Values are in deducciones column order: code, name, total, per-period,
                    // granted date, first payment, deduct-by, reason, branch, then index.
                    object[] drArray = new object[] {   dDeduccion.sCodigoEmpleado,
                                                        dDeduccion.sNombreEmpleado,
                                                        dDeduccion.dMontoTotalDeduccion,
                                                        dDeduccion.dMontoxPeriodo,
                                                        dDeduccion.fFechaOtorgado,
                                                        dDeduccion.fPrimerPago,
                                                        dDeduccion.iDeducirPor,
                                                        dDeduccion.iMotivoDeduccion,
                                                        dDeduccion.sSucursal,
                                                        this.iIndex};
                    this.dsDeducciones1.deducciones.Rows.Add(drArray);

                    if (Convert.ToInt32(OpcionDeducirPor.Value) == 2)
                    {
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow Fila in this.grDetalle.Rows)
                        {
                            if (Convert.ToBoolean(Fila.Cells["seleccionada"].Value))
                            {
                                // Values are in conceptos column order: code, total, per-period,
                                // reason, concepto, index. The shared index makes these appear as
                                // child rows under the deduction through FK_deducciones_conceptos.
                                object[] drConceptos = new object[] {  dDeduccion.sCodigoEmpleado,
                                                                    dDeduccion.dMontoTotalDeduccion,
                                                                    dDeduccion.dMontoxPeriodo,
                                                                    dDeduccion.iMotivoDeduccion,
                                                                    Fila.Cells["concepto"].Value,
                                                                    this.iIndex};
                                this.dsDeducciones1.conceptos.Rows.Add(drConceptos);

                            }
                        }
                    }
                    // The increment comes after the child rows are added, so the parent row and
                    // its concepts carry the same key.
                    this.iIndex++;

                    // Branch, dates and reason are kept, so the next deduction can reuse them.
                    LimpiarParteDeArriba();
                }
                else
                {
                    MessageBox.Show("Faltan datos que llenar!!!");
                }
            }
            else
            {
                MessageBox.Show("Faltan datos que llenar!!!");
            }
        }
        /// <summary>
        /// Setting OpcionDeducirPor to 1 fires ValueChanged, which calls LimpiarConceptos and
        /// empties the checklist. The event fires only if the value was not already 1.
        /// </summary>
        private void LimpiarParteDeArriba()
        {
            this.OpcionDeducirPor.Value = 1;
            this.OpcionDeducirPor.Value = 1;
            this.txtMontoTotal.Value = 0;
            this.txtPeriodo.Value = 0;
            this.txtNombreEmpleado.Text = "";
            this.cmbCodigoEmpleado.Value = "";
            cmbCodigoEmpleado.Focus();
        }

        private void cmdCancelar_Click_1(object sender, EventArgs e)
        {
            // Closes without setting DialogResult OK.
            this.Close();
        }

        /// <summary>
        /// Clears both staged tables, restarts the index key at 1 and empties the entry fields.
        /// Branch, dates and reason are left as they are.
        /// </summary>
        private void cmdLimpiar_Click_1(object sender, EventArgs e)
        {
            //limpiar el dataset
            this.dsDeducciones1.Clear();
            this.iIndex = 1;
            this.OpcionDeducirPor.Value = 1;
            this.OpcionDeducirPor.Value = 1;
            this.txtMontoTotal.Value = 0;
            this.txtPeriodo.Value = 0;
            this.txtNombreEmpleado.Text = "";
            this.cmbCodigoEmpleado.Value = System.DBNull.Value;
            cmbCodigoEmpleado.Focus();

        }

        private void cmdPostearDeduccion_Click(object sender, EventArgs e)
        {
            //postear
            if (this.grDetalleDeducciones.Rows.Count > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("No ha posteado ninguna deduccion!!!");
                
            }
            

        }

        /// <summary>
        /// Moves the selected staged deduction back into the entry fields for editing and removes
        /// it from the list. The user then re-adds it with the add button.
        /// </summary>
        private void cmdPasarArriba_Click(object sender, EventArgs e)
        {
            //pasar a arriba
            if (this.grDetalleDeducciones.ActiveRow == null)
            {
                MessageBox.Show("No ha seleccionado ninguna fila!!!");
                return;
            }

            // Reason and deduct-by are read back into the same constructor positions that
            // cmdPasarAbajo_Click fills from OpTipoDeduccion and OpcionDeducirPor.
            Galnelin.CuentasxCobrar.Clases.Deduccion dDeduccion = new Galnelin.CuentasxCobrar.Clases.Deduccion(psConnection, this.grDetalleDeducciones.ActiveRow.Cells["codigoempleado"].Value.ToString(), this.grDetalleDeducciones.ActiveRow.Cells["nombreempleado"].Value.ToString(), Convert.ToDecimal(this.grDetalleDeducciones.ActiveRow.Cells["montototal"].Value),
            Convert.ToDecimal(this.grDetalleDeducciones.ActiveRow.Cells["montoxperiodo"].Value), Convert.ToDateTime(this.grDetalleDeducciones.ActiveRow.Cells["fechaotorgado"].Value), Convert.ToDateTime(this.grDetalleDeducciones.ActiveRow.Cells["primerpago"].Value), Convert.ToInt32(this.grDetalleDeducciones.ActiveRow.Cells["motivodeduccion"].Value),
            Convert.ToInt32(this.grDetalleDeducciones.ActiveRow.Cells["deducirpor"].Value), this.grDetalleDeducciones.ActiveRow.Cells["sucursal"].Value.ToString());


                
            this.cmbCodigoEmpleado.Text = dDeduccion.sCodigoEmpleado;
            this.cmbCodigoEmpleado.Value = dDeduccion.sCodigoEmpleado;
            this.txtNombreEmpleado.Value = dDeduccion.sNombreEmpleado;
            this.txtMontoTotal.Value = dDeduccion.dMontoTotalDeduccion;
            this.txtPeriodo.Value = dDeduccion.dMontoxPeriodo;
            this.cbxFecha.Value = dDeduccion.fFechaOtorgado;
            this.cbxInicioPago.Value = dDeduccion.fPrimerPago;
            // When the value changes to 2, ValueChanged runs CargarConceptos and reloads the
            // checklist unchecked. This must happen before the loop below re-checks the saved
            // concepts.
            this.OpcionDeducirPor.Value = dDeduccion.iDeducirPor;
            this.OpTipoDeduccion.Value = dDeduccion.iMotivoDeduccion;
            this.cmbSucursal.Value = dDeduccion.sSucursal;

            if (dDeduccion.iDeducirPor == 2)
            {
                // Each child concept row of the selected deduction checks every checklist row with
                // the same name. The comparison ignores case through ToUpper.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow Filas in this.grDetalleDeducciones.ActiveRow.ChildBands[0].Rows)
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow Fila2 in this.grDetalle.Rows)
                    {
                        if (Fila2.Cells["concepto"].Value.ToString().ToUpper() == Filas.Cells["concepto"].Value.ToString().ToUpper())
                        {
                            Fila2.Cells["seleccionada"].Value = true;
                        }
                    }
                }
            }
            // The row is removed only after its values and child concepts have been read, because
            // the reads above depend on ActiveRow.
            BorrarFilaActual(this.grDetalleDeducciones.ActiveRow);

            this.txtMontoTotal.SelectAll();
            this.txtMontoTotal.Focus();
        }

        /// <summary>
        /// Deletes every deducciones row whose index matches the given grid row, then accepts the
        /// changes so the deletion is final in the staged table.
        /// </summary>
        private void BorrarFilaActual(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            try
            {
                foreach (System.Data.DataRow Filas in this.dsDeducciones1.deducciones.Rows)
                {
                    if (Filas["index"].ToString().Trim() == row.Cells["index"].Value.ToString().Trim())
                    {
                        // Deleting a row that was only added removes it from Rows at once. This
                        // changes the collection being enumerated, which raises
                        // InvalidOperationException on the next step; the catch below ends the
                        // loop at that point.
                        Filas.Delete();
                    }
                }
            }
            catch (InvalidOperationException)
            {
                this.dsDeducciones1.deducciones.AcceptChanges();
                return;
            }
            this.dsDeducciones1.deducciones.AcceptChanges();
        }

        /// <summary>
        /// Runs in two passes: first it unchecks every concept, then it checks each row whose name
        /// matches exactly, with case counting. If the grid is empty, nothing happens.
        /// </summary>
        private void SeleccionarConcepto(string concepto)
        {
            if (this.grDetalle.Rows.Count > 0)
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow Fila in this.grDetalle.Rows)
                {
                    Fila.Cells["seleccionada"].Value = false;
                }

                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow Fila in this.grDetalle.Rows)
                {
                    if (Fila.Cells["concepto"].Value.ToString() == concepto)
                    {
                        Fila.Cells["seleccionada"].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every activation, not only the first, and sends focus back to the branch combo
        /// each time.
        /// </summary>
        private void frmPosteoDeduccion_Activated(object sender, EventArgs e)
        {
            this.cmbSucursal.Focus();
        }

        /// <summary>
        /// A non-empty branch reloads the employee list. An empty one keeps focus in the combo, so
        /// the user cannot move on without a branch.
        /// </summary>
        private void cmbSucursal_Leave(object sender, EventArgs e)
        {
            if (this.cmbSucursal.Text != "")
            {
                CargarEmpleados();
            }
            else
            {
                this.cmbSucursal.Focus();
            }

        }

        private void frmPosteoDeducciones_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Null values convert to 0. For example, a total of 500 with a per-period amount of 600
        /// shows the message and returns focus to this box; the value itself is left unchanged.
        /// </summary>
        private void txtPeriodo_Validated(object sender, EventArgs e)
        {
            if (Convert.ToDecimal(txtPeriodo.Value) > Convert.ToDecimal(txtMontoTotal.Value))
            {
                MessageBox.Show("No puede ingresar un valor mayor al monto total de la deduccion ");
                txtPeriodo.SelectAll();
                txtPeriodo.Focus();
            }
        }

        private void cmbSucursal_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves from the branch to the employee code, the first step of the keyboard
            // chain.
            if (e.KeyCode == Keys.Return)
            {
                this.cmbCodigoEmpleado.Focus();

            }
        }

        private void OpcionDeducirPor_KeyDown(object sender, KeyEventArgs e)
        {
 
            // Enter on deduct-by is the last step of the keyboard chain and lands on the add
            // button.
            if (e.KeyCode == Keys.Return)
            {
                this.cmdPasarAbajo.Focus();

            }
        }

        private void OpTipoDeduccion_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on the reason moves to deduct-by.
            if (e.KeyCode == Keys.Return)
            {
                this.OpcionDeducirPor.Focus();
            }
        }
    }
}
