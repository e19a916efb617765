using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{ 

    public partial class frmArqueoCaja2 : System.Windows.Forms.Form
    {

        #region new InitializeComponent
        /// <summary>
        /// Creates all controls and lays out the first tab, then runs parts two to four.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("cajas_activas", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtOtrosIngresos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtAbonosCXC = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtVentasContado = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtIngresos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cbxCaja = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsCajas1 = new Galnelin.CuentasxCobrar.DataSets.dsCajas();
            this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
            this.cmbFechaLiquidacion = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.txtIdLiquidacion = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNombreSucursa = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTotalIngresoNeto1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtComisionExtraFinanciamiento = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescuentoSobreVenta = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRetencionISVFicohsaOtros = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.txtImpuestoRetendioPorVentasAlEstado = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRetencionISVFicohsa = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRetencionISVBAC = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtGastos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtCompras = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtEgresos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDiferencia = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.txtGranTotalIngresosNetos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.grdDetalleEfectivo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.grdDetalleCheques = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.grdHojasDepositos = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.grdDepositosCajaSeguridad = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTotalIngresosNeto2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.grdTarjetaCredito = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cmdPostearDepositos = new Infragistics.Win.Misc.UltraButton();
            this.cmdRecargarNOtasCreditoDepositos = new Infragistics.Win.Misc.UltraButton();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.grdPendientes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmdGuardarPendientes = new Infragistics.Win.Misc.UltraButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.cmdGuardarPagos = new Infragistics.Win.Misc.UltraButton();
            this.grPagosLiquidacion = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cDetalleComisiones1 = new Galnelin.CuentasxCobrar.Componenetes.cDetalleComisiones();
            this.cFacturasConTarjetaCredito1 = new Galnelin.CuentasxCobrar.Componenetes.cFacturasConTarjetaCredito();
            this.cDetalleRecibos1 = new Galnelin.CuentasxCobrar.Componenetes.cDetalleRecibos();
            this.grVales = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grFacturasNotaCredito = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.grNotasCredito = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.cmdGuardarProforma = new Infragistics.Win.Misc.UltraButton();
            this.cmdSiguiente = new Infragistics.Win.Misc.UltraButton();
            this.cmdAtras = new Infragistics.Win.Misc.UltraButton();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdImprimir = new Infragistics.Win.Misc.UltraButton();
            this.cmdDesHacerTodo = new Infragistics.Win.Misc.UltraButton();
            this.cmdContabilizarDia = new Infragistics.Win.Misc.UltraButton();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._frmArqueoCaja2UnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmArqueoCaja2UnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmArqueoCaja2UnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmArqueoCaja2UnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmArqueoCaja2AutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow6 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow5 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea5 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea6 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dsCorteCaja1 = new Galnelin.CuentasxCobrar.DataSets.dsCorteCaja();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtOtrosIngresos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonosCXC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVentasContado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIngresos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCaja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCajas1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaLiquidacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdLiquidacion)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalIngresoNeto1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtComisionExtraFinanciamiento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescuentoSobreVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetencionISVFicohsaOtros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtImpuestoRetendioPorVentasAlEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetencionISVFicohsa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRetencionISVBAC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGastos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEgresos)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGranTotalIngresosNetos)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalleEfectivo)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalleCheques)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdHojasDepositos)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDepositosCajaSeguridad)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalIngresosNeto2)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTarjetaCredito)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPendientes)).BeginInit();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grPagosLiquidacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grVales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grFacturasNotaCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grNotasCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this._frmArqueoCaja2AutoHideControl.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.dockableWindow4.SuspendLayout();
            this.dockableWindow6.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsCorteCaja1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraButton1);
            this.ultraTabPageControl1.Controls.Add(this.pictureBox1);
            this.ultraTabPageControl1.Controls.Add(this.groupBox1);
            this.ultraTabPageControl1.Controls.Add(this.cbxCaja);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel34);
            this.ultraTabPageControl1.Controls.Add(this.cmdCargarDatos);
            this.ultraTabPageControl1.Controls.Add(this.cmbFechaLiquidacion);
            this.ultraTabPageControl1.Controls.Add(this.txtIdLiquidacion);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel33);
            this.ultraTabPageControl1.Controls.Add(this.lblNombreSucursa);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel28);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel27);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel26);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel25);
            this.ultraTabPageControl1.Controls.Add(this.ultraPictureBox1);
            this.ultraTabPageControl1.Controls.Add(this.groupBox3);
            this.ultraTabPageControl1.Controls.Add(this.groupBox2);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(870, 572);
            this.ultraTabPageControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.ultraTabPageControl1_Paint);
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(213, 29);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(75, 23);
            this.ultraButton1.TabIndex = 18;
            this.ultraButton1.Text = "ultraButton1";
            this.ultraButton1.Visible = false;
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.Galnelin_Blanco_y_Negro;
            this.pictureBox1.Location = new System.Drawing.Point(4, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(203, 46);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.txtOtrosIngresos);
            this.groupBox1.Controls.Add(this.ultraLabel4);
            this.groupBox1.Controls.Add(this.ultraLabel5);
            this.groupBox1.Controls.Add(this.ultraLabel3);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.txtAbonosCXC);
            this.groupBox1.Controls.Add(this.txtVentasContado);
            this.groupBox1.Controls.Add(this.txtIngresos);
            this.groupBox1.Controls.Add(this.ultraLabel8);
            this.groupBox1.Controls.Add(this.ultraLabel7);
            this.groupBox1.Controls.Add(this.ultraLabel6);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Location = new System.Drawing.Point(10, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(850, 128);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ingresos";
            // 
            // txtOtrosIngresos
            // 
            appearance7.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtOtrosIngresos.Appearance = appearance7;
            this.txtOtrosIngresos.Enabled = false;
            this.txtOtrosIngresos.Location = new System.Drawing.Point(448, 96);
            this.txtOtrosIngresos.Name = "txtOtrosIngresos";
            this.txtOtrosIngresos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtOtrosIngresos.PromptChar = ' ';
            this.txtOtrosIngresos.Size = new System.Drawing.Size(120, 21);
            this.txtOtrosIngresos.TabIndex = 7;
            this.toolTip1.SetToolTip(this.txtOtrosIngresos, "Monto Total por Otros Ingresos");
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(24, 104);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Otros Ingresos:";
            // 
            // ultraLabel5
            // 
            appearance11.ForeColor = System.Drawing.Color.Red;
            appearance11.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance11;
            this.ultraLabel5.Location = new System.Drawing.Point(71, 104);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(378, 16);
            this.ultraLabel5.TabIndex = 8;
            this.ultraLabel5.Text = ".....................................................................................................................................................................................";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(24, 80);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(143, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Abonos a Cuentas x Cobrar";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(24, 56);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(214, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Total de Ventas al Contado [ ISV Incluido]";
            // 
            // txtAbonosCXC
            // 
            appearance12.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
            appearance12.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtAbonosCXC.Appearance = appearance12;
            this.txtAbonosCXC.Enabled = false;
            this.txtAbonosCXC.Location = new System.Drawing.Point(448, 72);
            this.txtAbonosCXC.Name = "txtAbonosCXC";
            this.txtAbonosCXC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtAbonosCXC.PromptChar = ' ';
            this.txtAbonosCXC.Size = new System.Drawing.Size(120, 21);
            this.txtAbonosCXC.TabIndex = 6;
            this.toolTip1.SetToolTip(this.txtAbonosCXC, "Abonos a Cuentas x Pagar [Son todos los recibos]");
            // 
            // txtVentasContado
            // 
            appearance8.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtVentasContado.Appearance = appearance8;
            this.txtVentasContado.Enabled = false;
            this.txtVentasContado.Location = new System.Drawing.Point(448, 48);
            this.txtVentasContado.Name = "txtVentasContado";
            this.txtVentasContado.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtVentasContado.PromptChar = ' ';
            this.txtVentasContado.Size = new System.Drawing.Size(120, 21);
            this.txtVentasContado.TabIndex = 5;
            this.toolTip1.SetToolTip(this.txtVentasContado, "Monto Total de Ventas...[ Suma de Todas las Facturas al Contado con el ISV incluid" +
        "o]");
            // 
            // txtIngresos
            // 
            appearance9.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
            appearance9.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtIngresos.Appearance = appearance9;
            this.txtIngresos.Enabled = false;
            this.txtIngresos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIngresos.Location = new System.Drawing.Point(568, 24);
            this.txtIngresos.Name = "txtIngresos";
            this.txtIngresos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtIngresos.PromptChar = ' ';
            this.txtIngresos.Size = new System.Drawing.Size(120, 21);
            this.txtIngresos.TabIndex = 4;
            this.toolTip1.SetToolTip(this.txtIngresos, "Monto Total de Ingresos... [Ventas al Contado + Abonos a CXC + Otros Ingresos]");
            // 
            // ultraLabel8
            // 
            appearance10.ForeColor = System.Drawing.Color.Red;
            appearance10.TextHAlignAsString = "Right";
            this.ultraLabel8.Appearance = appearance10;
            this.ultraLabel8.Location = new System.Drawing.Point(40, 80);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(432, 16);
            this.ultraLabel8.TabIndex = 11;
            this.ultraLabel8.Text = ".....................................................................................................................................................................................";
            // 
            // ultraLabel7
            // 
            appearance1.ForeColor = System.Drawing.Color.Red;
            appearance1.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance1;
            this.ultraLabel7.Location = new System.Drawing.Point(40, 56);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(432, 16);
            this.ultraLabel7.TabIndex = 10;
            this.ultraLabel7.Text = ".....................................................................................................................................................................................";
            // 
            // ultraLabel6
            // 
            appearance21.ForeColor = System.Drawing.Color.Red;
            appearance21.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance21;
            this.ultraLabel6.Location = new System.Drawing.Point(129, 32);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(439, 16);
            this.ultraLabel6.TabIndex = 9;
            this.ultraLabel6.Text = ".....................................................................................................................................................................................";
            // 
            // ultraLabel1
            // 
            appearance24.FontData.BoldAsString = "True";
            this.ultraLabel1.Appearance = appearance24;
            this.ultraLabel1.Location = new System.Drawing.Point(24, 32);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(99, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Total de Ingresos:";
            // 
            // cbxCaja
            // 
            this.cbxCaja.CheckedListSettings.CheckStateMember = "";
            this.cbxCaja.DataMember = "cajas_activas";
            this.cbxCaja.DataSource = this.dsCajas1;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbxCaja.DisplayLayout.Appearance = appearance25;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Nombre Caja";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.cbxCaja.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cbxCaja.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbxCaja.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.cbxCaja.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbxCaja.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.cbxCaja.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbxCaja.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.cbxCaja.DisplayLayout.MaxColScrollRegions = 1;
            this.cbxCaja.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbxCaja.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Highlight;
            appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbxCaja.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.cbxCaja.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbxCaja.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            this.cbxCaja.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbxCaja.DisplayLayout.Override.CellAppearance = appearance32;
            this.cbxCaja.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cbxCaja.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = System.Drawing.SystemColors.Control;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.cbxCaja.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.cbxCaja.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.cbxCaja.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cbxCaja.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            this.cbxCaja.DisplayLayout.Override.RowAppearance = appearance35;
            this.cbxCaja.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbxCaja.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.cbxCaja.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbxCaja.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbxCaja.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbxCaja.DisplayMember = "nombre";
            this.cbxCaja.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbxCaja.Location = new System.Drawing.Point(499, 63);
            this.cbxCaja.Name = "cbxCaja";
            this.cbxCaja.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxCaja.Size = new System.Drawing.Size(129, 22);
            this.cbxCaja.TabIndex = 16;
            this.cbxCaja.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraCombo1_InitializeLayout);
            this.cbxCaja.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCaja_KeyDown);
            // 
            // dsCajas1
            // 
            this.dsCajas1.DataSetName = "dsCajas";
            this.dsCajas1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraLabel34
            // 
            this.ultraLabel34.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance38.BackColor = System.Drawing.Color.Transparent;
            appearance38.FontData.BoldAsString = "True";
            appearance38.FontData.Name = "Times New Roman";
            appearance38.FontData.SizeInPoints = 10F;
            appearance38.TextHAlignAsString = "Right";
            this.ultraLabel34.Appearance = appearance38;
            this.ultraLabel34.AutoSize = true;
            this.ultraLabel34.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel34.Location = new System.Drawing.Point(447, 68);
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.Size = new System.Drawing.Size(46, 17);
            this.ultraLabel34.TabIndex = 15;
            this.ultraLabel34.Text = "CAJA:";
            // 
            // cmdCargarDatos
            // 
            this.cmdCargarDatos.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.Color.White;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.cmdCargarDatos.Appearance = appearance6;
            this.cmdCargarDatos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdCargarDatos.Location = new System.Drawing.Point(662, 62);
            this.cmdCargarDatos.Name = "cmdCargarDatos";
            this.cmdCargarDatos.Size = new System.Drawing.Size(131, 24);
            this.cmdCargarDatos.TabIndex = 14;
            this.cmdCargarDatos.Text = "Cargar Datos";
            this.toolTip1.SetToolTip(this.cmdCargarDatos, "Click aqui para cargar los datos de la Liquidacion");
            this.cmdCargarDatos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
            // 
            // cmbFechaLiquidacion
            // 
            this.cmbFechaLiquidacion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbFechaLiquidacion.DateButtons.Add(dateButton2);
            this.cmbFechaLiquidacion.Location = new System.Drawing.Point(342, 64);
            this.cmbFechaLiquidacion.Name = "cmbFechaLiquidacion";
            this.cmbFechaLiquidacion.NonAutoSizeHeight = 23;
            this.cmbFechaLiquidacion.Size = new System.Drawing.Size(96, 21);
            this.cmbFechaLiquidacion.TabIndex = 13;
            this.toolTip1.SetToolTip(this.cmbFechaLiquidacion, "Fecha de la Liquidacion");
            this.cmbFechaLiquidacion.Value = new System.DateTime(2010, 7, 20, 0, 0, 0, 0);
            this.cmbFechaLiquidacion.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.cmbFechaLiquidacion_BeforeDropDown);
            this.cmbFechaLiquidacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaLiquidacion_KeyDown);
            // 
            // txtIdLiquidacion
            // 
            this.txtIdLiquidacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance37.BackColorDisabled = System.Drawing.Color.White;
            appearance37.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtIdLiquidacion.Appearance = appearance37;
            this.txtIdLiquidacion.Enabled = false;
            this.txtIdLiquidacion.Location = new System.Drawing.Point(721, 8);
            this.txtIdLiquidacion.Name = "txtIdLiquidacion";
            this.txtIdLiquidacion.Size = new System.Drawing.Size(104, 21);
            this.txtIdLiquidacion.TabIndex = 12;
            this.toolTip1.SetToolTip(this.txtIdLiquidacion, "Codigo unico de la Liquidacion");
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.FontData.BoldAsString = "True";
            appearance2.FontData.Name = "Times New Roman";
            appearance2.FontData.SizeInPoints = 13F;
            appearance2.TextHAlignAsString = "Center";
            this.ultraLabel33.Appearance = appearance2;
            this.ultraLabel33.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel33.Location = new System.Drawing.Point(681, 8);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(48, 24);
            this.ultraLabel33.TabIndex = 11;
            this.ultraLabel33.Text = "NO.";
            // 
            // lblNombreSucursa
            // 
            this.lblNombreSucursa.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Times New Roman";
            appearance3.FontData.SizeInPoints = 10F;
            this.lblNombreSucursa.Appearance = appearance3;
            this.lblNombreSucursa.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblNombreSucursa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreSucursa.Location = new System.Drawing.Point(407, 44);
            this.lblNombreSucursa.Name = "lblNombreSucursa";
            this.lblNombreSucursa.Size = new System.Drawing.Size(296, 16);
            this.lblNombreSucursa.TabIndex = 9;
            this.lblNombreSucursa.Text = "TIENDA SAN PEDRO SULA";
            this.lblNombreSucursa.Click += new System.EventHandler(this.lblNombreSucursa_Click);
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.FontData.BoldAsString = "True";
            appearance17.FontData.Name = "Times New Roman";
            appearance17.FontData.SizeInPoints = 10F;
            appearance17.TextHAlignAsString = "Right";
            this.ultraLabel28.Appearance = appearance17;
            this.ultraLabel28.AutoSize = true;
            this.ultraLabel28.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel28.Location = new System.Drawing.Point(160, 68);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(180, 17);
            this.ultraLabel28.TabIndex = 8;
            this.ultraLabel28.Text = "FECHA DE LIQUIDACION:";
            this.ultraLabel28.Click += new System.EventHandler(this.ultraLabel28_Click);
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.FontData.BoldAsString = "True";
            appearance18.FontData.Name = "Times New Roman";
            appearance18.FontData.SizeInPoints = 10F;
            appearance18.TextHAlignAsString = "Right";
            this.ultraLabel27.Appearance = appearance18;
            this.ultraLabel27.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel27.Location = new System.Drawing.Point(263, 44);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(136, 16);
            this.ultraLabel27.TabIndex = 7;
            this.ultraLabel27.Text = "SUCURSAL:";
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance15.BackColor = System.Drawing.Color.Transparent;
            appearance15.FontData.BoldAsString = "True";
            appearance15.FontData.Name = "Times New Roman";
            appearance15.FontData.SizeInPoints = 13F;
            appearance15.TextHAlignAsString = "Center";
            this.ultraLabel26.Appearance = appearance15;
            this.ultraLabel26.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel26.Location = new System.Drawing.Point(265, 16);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(336, 24);
            this.ultraLabel26.TabIndex = 6;
            this.ultraLabel26.Text = "LIQUIDACION DE CAJA";
            this.ultraLabel26.Click += new System.EventHandler(this.ultraLabel26_Click);
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.Anchor = System.Windows.Forms.AnchorStyles.Top;
            appearance46.BackColor = System.Drawing.Color.Transparent;
            appearance46.FontData.BoldAsString = "True";
            appearance46.FontData.Name = "Times New Roman";
            appearance46.FontData.SizeInPoints = 13F;
            appearance46.FontData.StrikeoutAsString = "False";
            appearance46.FontData.UnderlineAsString = "False";
            appearance46.TextHAlignAsString = "Center";
            this.ultraLabel25.Appearance = appearance46;
            this.ultraLabel25.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel25.Location = new System.Drawing.Point(734, 35);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(96, 24);
            this.ultraLabel25.TabIndex = 5;
            this.ultraLabel25.Text = "GALNELIN";
            this.ultraLabel25.Visible = false;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Location = new System.Drawing.Point(80, 8);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(80, 64);
            this.ultraPictureBox1.TabIndex = 4;
            this.toolTip1.SetToolTip(this.ultraPictureBox1, "GALNELIN\\nAutopartes Llantas y Servicios\\nComercial Ejemplo S.de.R.L.");
            this.ultraPictureBox1.Click += new System.EventHandler(this.ultraPictureBox1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.ultraLabel19);
            this.groupBox3.Controls.Add(this.txtTotalIngresoNeto1);
            this.groupBox3.Controls.Add(this.ultraLabel20);
            this.groupBox3.Location = new System.Drawing.Point(10, 472);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(850, 42);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Total de Ingreso Neto";
            // 
            // ultraLabel19
            // 
            appearance39.FontData.BoldAsString = "True";
            this.ultraLabel19.Appearance = appearance39;
            this.ultraLabel19.Location = new System.Drawing.Point(16, 21);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(123, 14);
            this.ultraLabel19.TabIndex = 10;
            this.ultraLabel19.Text = "Total de Ingresos Neto";
            // 
            // txtTotalIngresoNeto1
            // 
            appearance40.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
            appearance40.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtTotalIngresoNeto1.Appearance = appearance40;
            this.txtTotalIngresoNeto1.Enabled = false;
            this.txtTotalIngresoNeto1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalIngresoNeto1.Location = new System.Drawing.Point(572, 13);
            this.txtTotalIngresoNeto1.Name = "txtTotalIngresoNeto1";
            this.txtTotalIngresoNeto1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTotalIngresoNeto1.PromptChar = ' ';
            this.txtTotalIngresoNeto1.Size = new System.Drawing.Size(120, 21);
            this.txtTotalIngresoNeto1.TabIndex = 11;
            this.toolTip1.SetToolTip(this.txtTotalIngresoNeto1, "Monto Total Ingreso Neto... [Suma Total de los Ingresos - Suma Total de los Egreso" +
        "s]");
            // 
            // ultraLabel20
            // 
            appearance41.ForeColor = System.Drawing.Color.Red;
            appearance41.TextHAlignAsString = "Right";
            this.ultraLabel20.Appearance = appearance41;
            this.ultraLabel20.Location = new System.Drawing.Point(44, 21);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(528, 16);
            this.ultraLabel20.TabIndex = 12;
            this.ultraLabel20.Text = ".....................................................................................................................................................................................";
            this.ultraLabel20.Click += new System.EventHandler(this.ultraLabel20_Click);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
        #endregion
    }
}
