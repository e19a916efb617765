using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using System.Runtime.CompilerServices;
namespace Galnelin.CuentasxCobrar
{
    public partial class frmIngresoCaja : Form
    {

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var _groupCalendario = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            var _item1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            var _item2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            var _item3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            var _UltraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tipos", -1);
            var _tipoColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo");
            var _descripcionColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            var _tiposdetalleColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiposdetalle");
            var _UltraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tiposdetalle", 0);
            var _numerofacturaColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerofactura");
            var _tiposdetalle_TipoColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo");
            var _valor_1Column = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor_1");
            var _Appearance3 = new Infragistics.Win.Appearance();
            var _valor_2Column = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor_2");
            var _clienteColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cliente");
            var _listaparaanularColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("listaparaanular");
            var _es_ccpColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("es_ccp");
            var _id_forma_entregaColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id_forma_entrega");
            var _id_forma_pagoColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id_forma_pago");
            var _forma_entregaColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("forma_entrega");
            var _forma_pagoColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("forma_pago");
            var _permite_cobrar_pagoColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("permite_cobrar_pago");
            var _concatenacionColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concatenacion", 0);
            var _Appearance4 = new Infragistics.Win.Appearance();
            var _Appearance1 = new Infragistics.Win.Appearance();
            var _UltraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tipos", -1);
            var _tipoColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo");
            var _descripcionColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            var _tiposdetalleColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiposdetalle");
            var _UltraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tiposdetalle", 0);
            var _numerofacturaColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerofactura");
            var _tiposdetalle_TipoColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo");
            var _valor_1Column1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor_1");
            var _Appearance6 = new Infragistics.Win.Appearance();
            var _valor_2Column1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor_2");
            var _clienteColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cliente");
            var _listaparaanularColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("listaparaanular");
            var _es_ccpColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("es_ccp");
            var _id_forma_entregaColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id_forma_entrega");
            var _id_forma_pagoColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id_forma_pago");
            var _forma_entregaColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("forma_entrega");
            var _Appearance12 = new Infragistics.Win.Appearance();
            var _Appearance13 = new Infragistics.Win.Appearance();
            var _forma_pagoColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("forma_pago");
            var _Appearance14 = new Infragistics.Win.Appearance();
            var _Appearance15 = new Infragistics.Win.Appearance();
            var _permite_cobrar_pagoColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("permite_cobrar_pago");
            var _concatenacionColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concatenacion", 0);
            var _AdjuntoColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Adjunto", 1);
            var _Appearance16 = new Infragistics.Win.Appearance();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIngresoCaja));
            var _Appearance17 = new Infragistics.Win.Appearance();
            var _ValueListItem1 = new Infragistics.Win.ValueListItem();
            var _ValueListItem2 = new Infragistics.Win.ValueListItem();
            var _Appearance18 = new Infragistics.Win.Appearance();
            var _Appearance19 = new Infragistics.Win.Appearance();
            cmbTipo = new Infragistics.Win.UltraWinGrid.UltraCombo();
            ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            panel6 = new System.Windows.Forms.Panel();
            grDocumentosCancelados = new Infragistics.Win.UltraWinGrid.UltraGrid();
            dsDocumentosCancelados = new Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja();
            panel4 = new System.Windows.Forms.Panel();
            cmdCOnsultaFormaPago = new DevExpress.XtraEditors.SimpleButton();
            ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            panel3 = new System.Windows.Forms.Panel();
            ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            panel8 = new System.Windows.Forms.Panel();
            grFacturasPendientes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            dsDocumentosPendientes = new Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja();
            opGridSeleccionado = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            panel5 = new System.Windows.Forms.Panel();
            txtfiltropendientes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            panel1 = new System.Windows.Forms.Panel();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            panel2 = new System.Windows.Forms.Panel();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btnEnrolar = new System.Windows.Forms.Button();
            chkTodas = new System.Windows.Forms.CheckBox();
            cmbActivarSeleccion = new System.Windows.Forms.Button();
            cmdReprintC = new Infragistics.Win.Misc.UltraButton();
            chkHabilitarEdicion = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            txtnombremecanico = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            lblnumcomisiones2 = new Infragistics.Win.Misc.UltraLabel();
            txtTotalComision = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            gr_detalles_comisiones_mecanicos = new Infragistics.Win.UltraWinGrid.UltraGrid();
            comisionesmecanicos1 = new Galnelin.CuentasxCobrar.DataSets.comisionesmecanicos();
            cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            groupBox2 = new System.Windows.Forms.GroupBox();
            cbxFechaPago = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            chkPagado = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            groupBox5 = new System.Windows.Forms.GroupBox();
            grVales = new Infragistics.Win.UltraWinGrid.UltraGrid();
            grpVales = new System.Windows.Forms.GroupBox();
            cbxFechaConsultaVales = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            grValesProcesados = new Infragistics.Win.UltraWinGrid.UltraGrid();
            cmdGuardarVale = new Infragistics.Win.Misc.UltraButton();
            ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            cmbFechaLiquidacion = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            cbxTipoVale = new Infragistics.Win.UltraWinGrid.UltraCombo();
            ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            ultraButton3 = new Infragistics.Win.Misc.UltraButton();
            txtEntregadoPor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cmdGuardarProforma = new Infragistics.Win.Misc.UltraButton();
            cmbNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            txtTasaCambiaria = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            txtMonto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            cmbEntregadoPor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            lblFechaLiquidacion = new Infragistics.Win.Misc.UltraLabel();
            txtContrasenia = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cmbRazon = new Infragistics.Win.UltraWinGrid.UltraCombo();
            cmbAutorizado = new Infragistics.Win.UltraWinGrid.UltraCombo();
            ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
            ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            cmdLimpiarVale = new Infragistics.Win.Misc.UltraButton();
            ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            groupBox6 = new System.Windows.Forms.GroupBox();
            dtFechaConsultaCheques = new System.Windows.Forms.DateTimePicker();
            ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            button1 = new System.Windows.Forms.Button();
            ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            dsConsultaCheques1 = new Galnelin.CuentasxCobrar.DataSets.dsConsultaCheques();
            groupBox4 = new System.Windows.Forms.GroupBox();
            ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            txtMontoEnLetras = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            txtNumeroCheque = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            txtMontoCheque = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            cmdGuardarCheque = new Infragistics.Win.Misc.UltraButton();
            ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            cmdReimprimirCanje = new System.Windows.Forms.Button();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            cmdCanjeNuevo = new System.Windows.Forms.Button();
            cmdEfectuarCanje = new System.Windows.Forms.Button();
            ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            grCanjesPendientes = new Infragistics.Win.UltraWinGrid.UltraGrid();
            dsCanjeCaja1 = new Galnelin.CuentasxCobrar.DataSets.dsCanjeCaja();
            txtCanjeEmpresa = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            txtCanjeOcupacion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            txtCanjeTelefono = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            txtCanjeCorreo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            txtCanjeIdentidad = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            txtCanjeNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            tabPageRecibosCCP = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            ctl_ingreso_recibos_ccp1 = new Galnelin.Core.Credito_Corto_Plazo.ctl_ingreso_recibos_ccp();
            panelabajo = new System.Windows.Forms.Panel();
            cmdMarcarParaAnular = new Infragistics.Win.Misc.UltraButton();
            cmdImprimir = new Infragistics.Win.Misc.UltraButton();
            ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            cmbFechadePosteo = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            cmdRefrescar = new Infragistics.Win.Misc.UltraButton();
            cmdsalir = new Infragistics.Win.Misc.UltraButton();
            ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(components);
            _frmIngresoCajaUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _frmIngresoCajaUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _frmIngresoCajaUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _frmIngresoCajaUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            _frmIngresoCajaAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            _frmIngresoCaja_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
            _frmIngresoCaja_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _frmIngresoCaja_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _frmIngresoCaja_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            lblcaja = new Infragistics.Win.Misc.UltraLabel();
            lblcajero = new Infragistics.Win.Misc.UltraLabel();
            lblcodigocaja = new Infragistics.Win.Misc.UltraLabel();
            ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            bkgwPendientesImprimir = new System.ComponentModel.BackgroundWorker();
            ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            ControladorPintadoBotonesDocumentosPendientes = new System.Windows.Forms.Timer(components);
            bkgwInteraccion = new System.ComponentModel.BackgroundWorker();
            tmVerificadorVales = new System.Windows.Forms.Timer(components);
            cmdValesTaller = new System.Windows.Forms.Button();
            cmdNotasCredito = new System.Windows.Forms.Button();
            cmdTaller = new System.Windows.Forms.Button();
            cmdCredito = new System.Windows.Forms.Button();
            cmdCambioDevolucion = new System.Windows.Forms.Button();
            cmdDomicilio = new System.Windows.Forms.Button();
            windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            ((System.ComponentModel.ISupportInitialize)(cmbTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraExplorerBar1)).BeginInit();
            ultraTabPageControl1.SuspendLayout();
            panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grDocumentosCancelados).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dsDocumentosCancelados).BeginInit();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ultraTextEditor2).BeginInit();
            panel3.SuspendLayout();
            panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grFacturasPendientes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dsDocumentosPendientes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)opGridSeleccionado).BeginInit();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtfiltropendientes).BeginInit();
            panel1.SuspendLayout();
            ultraTabPageControl2.SuspendLayout();
            panel2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkHabilitarEdicion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtnombremecanico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalComision).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gr_detalles_comisiones_mecanicos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comisionesmecanicos1).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbxFechaPago).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkPagado).BeginInit();
            ultraTabPageControl3.SuspendLayout();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grVales).BeginInit();
            grpVales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cbxFechaConsultaVales).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grValesProcesados).BeginInit();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbFechaLiquidacion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbxTipoVale).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEntregadoPor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbNumeroCuenta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTasaCambiaria).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMonto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbEntregadoPor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContrasenia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbRazon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbAutorizado).BeginInit();
            ultraTabPageControl4.SuspendLayout();
            groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ultraGrid1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dsConsultaCheques1).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtMontoEnLetras).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNumeroCheque).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMontoCheque).BeginInit();
            ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox2).BeginInit();
            ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grCanjesPendientes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dsCanjeCaja1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCanjeEmpresa).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCanjeOcupacion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCanjeTelefono).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCanjeCorreo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCanjeIdentidad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCanjeNombre).BeginInit();
            tabPageRecibosCCP.SuspendLayout();
            panelabajo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbFechadePosteo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDockManager1).BeginInit();
            _frmIngresoCajaAutoHideControl.SuspendLayout();
            dockableWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ultraToolbarsManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uTab).BeginInit();
            uTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox1).BeginInit();
            ultraGroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // cmbTipo
            // 
            cmbTipo.CheckedListSettings.CheckStateMember = "";
            cmbTipo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            cmbTipo.Location = new System.Drawing.Point(264, 0);
            cmbTipo.Name = "cmbTipo";
            cmbTipo.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            cmbTipo.Size = new System.Drawing.Size(24, 22);
            cmbTipo.TabIndex = 1;
            cmbTipo.Visible = false;
            // 
            // ultraExplorerBar1
            // 
            _item1.Text = "Opcion 1";
            _item2.Text = "Opcion 2";
            _item3.Text = "Opcion 3";
            _groupCalendario.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            _item1,
            _item2,
            _item3});
            _groupCalendario.Text = "Acciones";
            this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            _groupCalendario});
            this.ultraExplorerBar1.Location = new System.Drawing.Point(0, 18);
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.Size = new System.Drawing.Size(95, 611);
            this.ultraExplorerBar1.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Listbar;
            this.ultraExplorerBar1.TabIndex = 0;
            this.ultraExplorerBar1.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Standard;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.splitterControl1);
            this.ultraTabPageControl1.Controls.Add(this.panel6);
            this.ultraTabPageControl1.Controls.Add(this.panel8);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1435, 475);
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(681, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 475);
            this.splitterControl1.TabIndex = 9;
            this.splitterControl1.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.Control;
            this.panel6.Controls.Add(this.grDocumentosCancelados);
            this.panel6.Controls.Add(this.panel4);
            this.panel6.Controls.Add(this.panel3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(681, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(754, 475);
            this.panel6.TabIndex = 8;
            this.panel6.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6_Paint);
            // 
            // grDocumentosCancelados
            // 
            this.grDocumentosCancelados.DataMember = null;
            this.grDocumentosCancelados.DataSource = this.dsDocumentosCancelados;
            this.grDocumentosCancelados.Dock = System.Windows.Forms.DockStyle.Fill;
            _tipoColumn.Header.VisiblePosition = 0;
            _tipoColumn.Hidden = true;
            _tipoColumn.Width = 46;
            _descripcionColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _descripcionColumn.Header.Caption = "Tipos de Documentos";
            _descripcionColumn.Header.VisiblePosition = 1;
            _descripcionColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(366, 0);
            _descripcionColumn.Width = 104;
            _tiposdetalleColumn.Header.VisiblePosition = 2;
            _UltraGridBand1.Columns.AddRange(new Object[] {
            _tipoColumn,
            _descripcionColumn,
            _tiposdetalleColumn});
            _UltraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            _numerofacturaColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _numerofacturaColumn.Header.Caption = "Numero de Factura";
            _numerofacturaColumn.Header.VisiblePosition = 0;
            _numerofacturaColumn.RowLayoutColumnInfo.OriginX = 0;
            _numerofacturaColumn.RowLayoutColumnInfo.OriginY = 0;
            _numerofacturaColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(133, 0);
            _numerofacturaColumn.RowLayoutColumnInfo.SpanX = 2;
            _numerofacturaColumn.RowLayoutColumnInfo.SpanY = 2;
            _numerofacturaColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            _numerofacturaColumn.Width = 85;
            _tiposdetalle_TipoColumn.Header.VisiblePosition = 1;
            _tiposdetalle_TipoColumn.Hidden = true;
            _tiposdetalle_TipoColumn.Width = 18;
            _Appearance3.TextHAlignAsString = "Right";
            _valor_1Column.CellAppearance = _Appearance3;
            _valor_1Column.Format = "#,##0.00";
            _valor_1Column.Header.Caption = "Monto";
            _valor_1Column.Header.VisiblePosition = 2;
            _valor_1Column.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(75, 0);
            _valor_2Column.Format = "d/M/yyyy";
            _valor_2Column.Header.Caption = "Fecha Emision";
            _valor_2Column.Header.VisiblePosition = 3;
            _valor_2Column.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(85, 0);
            _clienteColumn.Header.Caption = "Nombre del Cliente";
            _clienteColumn.Header.VisiblePosition = 4;
            _clienteColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(156, 0);
            _clienteColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            _listaparaanularColumn.Header.VisiblePosition = 5;
            _listaparaanularColumn.Hidden = true;
            _es_ccpColumn.Header.VisiblePosition = 6;
            _es_ccpColumn.Hidden = true;
            _es_ccpColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(34, 0);
            _id_forma_entregaColumn.Header.VisiblePosition = 9;
            _id_forma_entregaColumn.Hidden = true;
            _id_forma_pagoColumn.Header.VisiblePosition = 8;
            _id_forma_pagoColumn.Hidden = true;
            _forma_entregaColumn.Header.VisiblePosition = 10;
            _forma_entregaColumn.Hidden = true;
            _forma_pagoColumn.Header.VisiblePosition = 11;
            _forma_pagoColumn.Hidden = true;
            _permite_cobrar_pagoColumn.Header.VisiblePosition = 12;
            _concatenacionColumn.Header.VisiblePosition = 7;
            _concatenacionColumn.Hidden = true;
            _UltraGridBand2.Columns.AddRange(new Object[] {
            _numerofacturaColumn,
            _tiposdetalle_TipoColumn,
            _valor_1Column,
            _valor_2Column,
            _clienteColumn,
            _listaparaanularColumn,
            _es_ccpColumn,
            _id_forma_entregaColumn,
            _id_forma_pagoColumn,
            _forma_entregaColumn,
            _forma_pagoColumn,
            _permite_cobrar_pagoColumn,
            _concatenacionColumn});
            _UltraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            _UltraGridBand2.SummaryFooterCaption = "Totales";
            this.grDocumentosCancelados.DisplayLayout.BandsSerializer.Add(_UltraGridBand1);
            this.grDocumentosCancelados.DisplayLayout.BandsSerializer.Add(_UltraGridBand2);
            this.grDocumentosCancelados.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDocumentosCancelados.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDocumentosCancelados.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.grDocumentosCancelados.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grDocumentosCancelados.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grDocumentosCancelados.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grDocumentosCancelados.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Automatic;
            this.grDocumentosCancelados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grDocumentosCancelados.Location = new System.Drawing.Point(0, 78);
            this.grDocumentosCancelados.Name = "grDocumentosCancelados";
            this.grDocumentosCancelados.Size = new System.Drawing.Size(754, 397);
            this.grDocumentosCancelados.TabIndex = 5;
            this.grDocumentosCancelados.Text = "Documentos Cancelados";
            this.toolTip1.SetToolTip(this.grDocumentosCancelados, "Doble click para Despostear pago.....[F8] para ver la forma de pago del documento" +
        "");
            this.grDocumentosCancelados.Click += new System.EventHandler(this.grDocumentosCancelados_Click);
            this.grDocumentosCancelados.DoubleClick += new System.EventHandler(this.grDocumentosCancelados_DoubleClick);
            this.grDocumentosCancelados.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDocumentosCancelados_KeyDown);
            // 
            // dsDocumentosCancelados
            // 
            this.dsDocumentosCancelados.DataSetName = "dsFacturasCaja";
            this.dsDocumentosCancelados.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsDocumentosCancelados.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.cmdCOnsultaFormaPago);
            this.panel4.Controls.Add(this.ultraTextEditor2);
            this.panel4.Controls.Add(this.ultraLabel30);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 39);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(754, 39);
            this.panel4.TabIndex = 16;
            // 
            // cmdCOnsultaFormaPago
            // 
            this.cmdCOnsultaFormaPago.Location = new System.Drawing.Point(379, 3);
            this.cmdCOnsultaFormaPago.Name = "cmdCOnsultaFormaPago";
            this.cmdCOnsultaFormaPago.Size = new System.Drawing.Size(146, 23);
            this.cmdCOnsultaFormaPago.TabIndex = 18;
            this.cmdCOnsultaFormaPago.Text = "Consulta de Forma Pago";
            this.cmdCOnsultaFormaPago.Click += new System.EventHandler(this.cmdCOnsultaFormaPago_Click);
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTextEditor2.Location = new System.Drawing.Point(171, 2);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.Size = new System.Drawing.Size(204, 26);
            this.ultraTextEditor2.TabIndex = 17;
            this.ultraTextEditor2.ValueChanged += new System.EventHandler(this.ultraTextEditor2_ValueChanged_1);
            // 
            // ultraLabel30
            // 
            _Appearance4.FontData.BoldAsString = "False";
            _Appearance4.TextHAlignAsString = "Right";
            this.ultraLabel30.Appearance = _Appearance4;
            this.ultraLabel30.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel30.Location = new System.Drawing.Point(12, 7);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(153, 22);
            this.ultraLabel30.TabIndex = 16;
            this.ultraLabel30.Text = "Búsqueda Rápida:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.ultraLabel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(754, 39);
            this.panel3.TabIndex = 7;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint_1);
            // 
            // ultraLabel2
            // 
            _Appearance1.FontData.BoldAsString = "False";
            _Appearance1.TextHAlignAsString = "Center";
            _Appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = _Appearance1;
            this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel2.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(750, 39);
            this.ultraLabel2.TabIndex = 12;
            this.ultraLabel2.Text = "Procesados";
            this.ultraLabel2.Click += new System.EventHandler(this.ultraLabel2_Click_1);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.grFacturasPendientes);
            this.panel8.Controls.Add(this.opGridSeleccionado);
            this.panel8.Controls.Add(this.panel5);
            this.panel8.Controls.Add(this.panel1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(681, 475);
            this.panel8.TabIndex = 7;
            this.panel8.Paint += new System.Windows.Forms.PaintEventHandler(this.panel8_Paint);
            // 
            // grFacturasPendientes
            // 
            this.grFacturasPendientes.DataMember = null;
            this.grFacturasPendientes.DataSource = this.dsDocumentosPendientes;
            this.grFacturasPendientes.Dock = System.Windows.Forms.DockStyle.Fill;
            _tipoColumn1.Header.VisiblePosition = 0;
            _tipoColumn1.Hidden = true;
            _tipoColumn1.Width = 46;
            _descripcionColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _descripcionColumn1.Header.Caption = "Tipos de Documentos";
            _descripcionColumn1.Header.VisiblePosition = 1;
            _descripcionColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(366, 0);
            _descripcionColumn1.Width = 104;
            _tiposdetalleColumn1.Header.VisiblePosition = 2;
            _UltraGridBand3.Columns.AddRange(new Object[] {
            _tipoColumn1,
            _descripcionColumn1,
            _tiposdetalleColumn1});
            _UltraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            _numerofacturaColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _numerofacturaColumn1.Header.Caption = "Numero de Factura";
            _numerofacturaColumn1.Header.VisiblePosition = 0;
            _numerofacturaColumn1.RowLayoutColumnInfo.OriginX = 0;
            _numerofacturaColumn1.RowLayoutColumnInfo.OriginY = 0;
            _numerofacturaColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(133, 0);
            _numerofacturaColumn1.RowLayoutColumnInfo.SpanX = 2;
            _numerofacturaColumn1.RowLayoutColumnInfo.SpanY = 2;
            _numerofacturaColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            _numerofacturaColumn1.Width = 85;
            _tiposdetalle_TipoColumn1.Header.VisiblePosition = 1;
            _tiposdetalle_TipoColumn1.Hidden = true;
            _tiposdetalle_TipoColumn1.Width = 18;
            _Appearance6.TextHAlignAsString = "Right";
            _valor_1Column1.CellAppearance = _Appearance6;
            _valor_1Column1.Format = "#,##0.00";
            _valor_1Column1.Header.Caption = "Monto";
            _valor_1Column1.Header.VisiblePosition = 2;
            _valor_1Column1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(75, 0);
            _valor_2Column1.Format = "d/M/yyyy";
            _valor_2Column1.Header.Caption = "Fecha Emision";
            _valor_2Column1.Header.VisiblePosition = 3;
            _valor_2Column1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(85, 0);
            _clienteColumn1.Header.Caption = "Nombre del Cliente";
            _clienteColumn1.Header.VisiblePosition = 4;
            _clienteColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(156, 0);
            _clienteColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            _listaparaanularColumn1.Header.VisiblePosition = 5;
            _listaparaanularColumn1.Hidden = true;
            _es_ccpColumn1.Header.VisiblePosition = 6;
            _es_ccpColumn1.Hidden = true;
            _es_ccpColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(34, 0);
            _id_forma_entregaColumn1.Header.VisiblePosition = 9;
            _id_forma_entregaColumn1.Hidden = true;
            _id_forma_pagoColumn1.Header.VisiblePosition = 8;
            _id_forma_pagoColumn1.Hidden = true;
            _Appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            _Appearance12.ImageVAlign = Infragistics.Win.VAlign.Middle;
            _forma_entregaColumn1.CellAppearance = _Appearance12;
            _Appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            _Appearance13.ImageVAlign = Infragistics.Win.VAlign.Middle;
            _forma_entregaColumn1.CellButtonAppearance = _Appearance13;
            _forma_entregaColumn1.Header.Caption = "Entrega";
            _forma_entregaColumn1.Header.VisiblePosition = 10;
            _forma_entregaColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.StateButton;
            _forma_entregaColumn1.Width = 35;
            _Appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            _Appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            _forma_pagoColumn1.CellAppearance = _Appearance14;
            _Appearance15.ImageHAlign = Infragistics.Win.HAlign.Center;
            _Appearance15.ImageVAlign = Infragistics.Win.VAlign.Middle;
            _forma_pagoColumn1.CellButtonAppearance = _Appearance15;
            _forma_pagoColumn1.Header.Caption = "Forma Pago";
            _forma_pagoColumn1.Header.VisiblePosition = 11;
            _forma_pagoColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.StateButton;
            _forma_pagoColumn1.Width = 35;
            _permite_cobrar_pagoColumn1.Header.VisiblePosition = 12;
            _permite_cobrar_pagoColumn1.Hidden = true;
            _concatenacionColumn1.Header.VisiblePosition = 7;
            _concatenacionColumn1.Hidden = true;
            _Appearance16.Image = resources.GetObject("appearance19.Image");
            _Appearance16.ImageHAlign = Infragistics.Win.HAlign.Center;
            _Appearance16.ImageVAlign = Infragistics.Win.VAlign.Middle;
            _AdjuntoColumn.CellAppearance = _Appearance16;
            _Appearance17.Image = resources.GetObject("appearance20.Image");
            _Appearance17.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            _Appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
            _Appearance17.ImageVAlign = Infragistics.Win.VAlign.Middle;
            _AdjuntoColumn.CellButtonAppearance = _Appearance17;
            _AdjuntoColumn.Header.VisiblePosition = 13;
            _AdjuntoColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            _AdjuntoColumn.Width = 35;
            _UltraGridBand4.Columns.AddRange(new Object[] {
            _numerofacturaColumn1,
            _tiposdetalle_TipoColumn1,
            _valor_1Column1,
            _valor_2Column1,
            _clienteColumn1,
            _listaparaanularColumn1,
            _es_ccpColumn1,
            _id_forma_entregaColumn1,
            _id_forma_pagoColumn1,
            _forma_entregaColumn1,
            _forma_pagoColumn1,
            _permite_cobrar_pagoColumn1,
            _concatenacionColumn1,
            _AdjuntoColumn});
            _UltraGridBand4.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            _UltraGridBand4.SummaryFooterCaption = "Totales";
            this.grFacturasPendientes.DisplayLayout.BandsSerializer.Add(_UltraGridBand3);
            this.grFacturasPendientes.DisplayLayout.BandsSerializer.Add(_UltraGridBand4);
            this.grFacturasPendientes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grFacturasPendientes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grFacturasPendientes.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.grFacturasPendientes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grFacturasPendientes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grFacturasPendientes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grFacturasPendientes.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Automatic;
            this.grFacturasPendientes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grFacturasPendientes.Location = new System.Drawing.Point(0, 78);
            this.grFacturasPendientes.Name = "grFacturasPendientes";
            this.grFacturasPendientes.Size = new System.Drawing.Size(681, 397);
            this.grFacturasPendientes.TabIndex = 6;
            this.grFacturasPendientes.Text = "Documentos Pendientes";
            this.toolTip1.SetToolTip(this.grFacturasPendientes, "Doble Click para cancelar documento...");
            this.grFacturasPendientes.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grFacturasPendientes_InitializeLayout);
            this.grFacturasPendientes.AfterRowActivate += new System.EventHandler(this.grFacturasPendientes_AfterRowActivate);
            this.grFacturasPendientes.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grFacturasPendientes_ClickCellButton);
            this.grFacturasPendientes.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.grFacturasPendientes_DoubleClickCell);
            this.grFacturasPendientes.Click += new System.EventHandler(this.grFacturasPendientes_Click_1);
            this.grFacturasPendientes.DoubleClick += new System.EventHandler(this.grFacturasPendientes_DoubleClick);
            this.grFacturasPendientes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grFacturasPendientes_KeyDown);
            // 
            // dsDocumentosPendientes
            // 
            this.dsDocumentosPendientes.DataSetName = "dsFacturasCaja";
            this.dsDocumentosPendientes.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsDocumentosPendientes.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // opGridSeleccionado
            // 
            this.opGridSeleccionado.CheckedIndex = 0;
            _ValueListItem1.DataValue = 1;
            _ValueListItem1.DisplayText = "Pendientes";
            _ValueListItem2.DataValue = 2;
            _ValueListItem2.DisplayText = "Procesados";
            this.opGridSeleccionado.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            _ValueListItem1,
            _ValueListItem2});
            this.opGridSeleccionado.Location = new System.Drawing.Point(48, 330);
            this.opGridSeleccionado.Name = "opGridSeleccionado";
            this.opGridSeleccionado.Size = new System.Drawing.Size(54, 32);
            this.opGridSeleccionado.TabIndex = 46;
            this.opGridSeleccionado.Text = "Pendientes";
            this.opGridSeleccionado.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.txtfiltropendientes);
            this.panel5.Controls.Add(this.ultraLabel3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 39);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(681, 39);
            this.panel5.TabIndex = 44;
            // 
            // txtfiltropendientes
            // 
            this.txtfiltropendientes.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtfiltropendientes.Location = new System.Drawing.Point(169, 2);
            this.txtfiltropendientes.Name = "txtfiltropendientes";
            this.txtfiltropendientes.Size = new System.Drawing.Size(204, 26);
            this.txtfiltropendientes.TabIndex = 17;
            this.txtfiltropendientes.ValueChanged += new System.EventHandler(this.ultraTextEditor1_ValueChanged_3);
            // 
            // ultraLabel3
            // 
            _Appearance18.FontData.BoldAsString = "False";
            _Appearance18.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = _Appearance18;
            this.ultraLabel3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(8, 7);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(153, 22);
            this.ultraLabel3.TabIndex = 16;
            this.ultraLabel3.Text = "Búsqueda Rápida:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(681, 39);
            this.panel1.TabIndex = 43;
            // 
            // ultraLabel1
            // 
            _Appearance19.FontData.BoldAsString = "False";
            _Appearance19.TextHAlignAsString = "Center";
            _Appearance19.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = _Appearance19;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraLabel1.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(677, 35);
            this.ultraLabel1.TabIndex = 11;
            this.ultraLabel1.Text = "Pendientes";
            this.ultraLabel1.Click += new System.EventHandler(this.ultraLabel1_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.panel2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1435, 475);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1435, 475);
            this.panel2.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnEnrolar);
            this.groupBox1.Controls.Add(this.chkTodas);
            this.groupBox1.Controls.Add(this.cmbActivarSeleccion);
            this.groupBox1.Controls.Add(this.cmdReprintC);
            this.groupBox1.Controls.Add(this.chkHabilitarEdicion);
            this.groupBox1.Controls.Add(this.txtnombremecanico);
            this.groupBox1.Controls.Add(this.ultraLabel4);
            this.groupBox1.Controls.Add(this.lblnumcomisiones2);
            this.groupBox1.Controls.Add(this.txtTotalComision);
            this.groupBox1.Controls.Add(this.gr_detalles_comisiones_mecanicos);
            this.groupBox1.Controls.Add(this.cmdNuevo);
            this.groupBox1.Controls.Add(this.cmdGuardar);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(10, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1416, 450);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Pagar Comisiones de Mecanicos";
            // 
            // btnEnrolar
            // 
            this.btnEnrolar.BackColor = System.Drawing.Color.LightCoral;
            this.btnEnrolar.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEnrolar.Location = new System.Drawing.Point(947, 13);
            this.btnEnrolar.Name = "btnEnrolar";
            this.btnEnrolar.Size = new System.Drawing.Size(115, 29);
            this.btnEnrolar.TabIndex = 31;
            this.btnEnrolar.Text = "Enrolar";
            this.btnEnrolar.UseVisualStyleBackColor = false;
            this.btnEnrolar.Click += new System.EventHandler(this.btnEnrolar_Click);
            // 
            // chkTodas
            // 
            this.chkTodas.Enabled = false;
            this.chkTodas.Location = new System.Drawing.Point(16, 45);
            this.chkTodas.Name = "chkTodas";
            this.chkTodas.Size = new System.Drawing.Size(176, 17);
            this.chkTodas.TabIndex = 30;
            this.chkTodas.Text = "Marcar Todas";
            this.chkTodas.UseVisualStyleBackColor = true;
            this.chkTodas.CheckedChanged += new System.EventHandler(this.chkTodas_CheckedChanged);
            // 
            // cmbActivarSeleccion
            // 
            this.cmbActivarSeleccion.BackColor = System.Drawing.Color.LightCoral;
            this.cmbActivarSeleccion.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
