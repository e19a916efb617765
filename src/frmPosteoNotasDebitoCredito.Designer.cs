using Infragistics.Win.Misc;

namespace Galnelin.CuentasxCobrar
{
    partial class frmPosteoNotasDebitoCredito : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 2);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPosteoNotasDebitoCredito));
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cPartida_Detalle1 = new Galnelin.CuentasxCobrar.cPartida_Detalle();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cDetalleGastosCompras1 = new Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cPartida_Detalle2 = new Galnelin.CuentasxCobrar.cPartida_Detalle();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cDetalleGastosCompras2 = new Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelpartidadetalle = new System.Windows.Forms.Panel();
            this.utTabControlNavegacion = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cmdVerDeduccionesEmpleados = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdVerDetalleCompras = new Infragistics.Win.Misc.UltraButton();
            this.cmdVerAsientoContable = new Infragistics.Win.Misc.UltraButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtConceptopago = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.txtbeneficiariopagado = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.opcionNDPagosProveedores = new System.Windows.Forms.RadioButton();
            this.opcionNDPlanilla = new System.Windows.Forms.RadioButton();
            this.opcionNDComun = new System.Windows.Forms.RadioButton();
            this.txtLugar = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbBanco = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtaNombreDe = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.txtmonto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmbFecha = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTipoNota = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbRazones = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.panelabajo = new System.Windows.Forms.Panel();
            this.txtCambioPXE = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbMonedas = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
            this.panelcolorcheque = new System.Windows.Forms.Panel();
            this.logobanco = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblNombreBanco = new Infragistics.Win.Misc.UltraLabel();
            this.COPIAIMAGEN = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.paneldetallepartida2 = new System.Windows.Forms.Panel();
            this.utTabPrincipal = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cmdVerDeducciones = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdVerCXP = new Infragistics.Win.Misc.UltraButton();
            this.cmdVerPartida = new Infragistics.Win.Misc.UltraButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCorrelativoND = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtconceptopagado2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.txtbeneficicariopagadoa2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkAutomatizarPartida = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbEstado = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblestado = new Infragistics.Win.Misc.UltraLabel();
            this.txtLugar2 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.imagenlogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMonto2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtAnombreDe2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbFecha2 = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbRazones2 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTipoNota2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroTransaccion = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroCuenta2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBanco2 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.panelabajo2 = new System.Windows.Forms.Panel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.cmbAuditaND = new Infragistics.Win.Misc.UltraButton();
            this.txtCambioPXE2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbMonedas2 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdModificar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir2 = new Infragistics.Win.Misc.UltraButton();
            this.panelarriba2 = new System.Windows.Forms.Panel();
            this.lblnombrebanco2 = new Infragistics.Win.Misc.UltraLabel();
            this.logobanco2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.txtREFBanco = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtREFBanco2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.cDetalleCuentasPorPagar1 = new Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleCuentasPorPagar();
            this.cDetalleDeducciones1 = new Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleDeducciones();
            this.cDetalleCuentasPorPagar2 = new Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleCuentasPorPagar();
            this.cDetalleDeducciones2 = new Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleDeducciones();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl9.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.ultraTabPageControl10.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelpartidadetalle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utTabControlNavegacion)).BeginInit();
            this.utTabControlNavegacion.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptopago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbeneficiariopagado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLugar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtaNombreDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoNota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRazones)).BeginInit();
            this.panelabajo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCambioPXE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonedas)).BeginInit();
            this.panelcolorcheque.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.paneldetallepartida2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utTabPrincipal)).BeginInit();
            this.utTabPrincipal.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorrelativoND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtconceptopagado2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbeneficicariopagadoa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutomatizarPartida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLugar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnombreDe2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRazones2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoNota2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroTransaccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco2)).BeginInit();
            this.panelabajo2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCambioPXE2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonedas2)).BeginInit();
            this.panelarriba2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtREFBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtREFBanco2)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.cPartida_Detalle1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(602, 265);
            // 
            // cPartida_Detalle1
            // 
            this.cPartida_Detalle1.CambioPXE = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cPartida_Detalle1.CodigoBanco = 0;
            this.cPartida_Detalle1.CodigoMoneda = ((short)(0));
            this.cPartida_Detalle1.ComisionDesde = new System.DateTime(((long)(0)));
            this.cPartida_Detalle1.ComisionHasta = new System.DateTime(((long)(0)));
            this.cPartida_Detalle1.ComportamientoActual = Galnelin.CuentasxCobrar.cPartida_Detalle.ComportamientoControlPartida.InicialPartidaNueva;
            this.cPartida_Detalle1.Departamento = 0;
            this.cPartida_Detalle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cPartida_Detalle1.Fecha = new System.DateTime(((long)(0)));
            this.cPartida_Detalle1.Location = new System.Drawing.Point(0, 0);
            this.cPartida_Detalle1.MontoDocumento = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cPartida_Detalle1.Name = "cPartida_Detalle1";
            this.cPartida_Detalle1.NumeroCuentaBancaria = null;
            this.cPartida_Detalle1.NumeroDeCheque = null;
            this.cPartida_Detalle1.NumeroPartida = ((long)(0));
            this.cPartida_Detalle1.PgConnection = null;
            this.cPartida_Detalle1.Size = new System.Drawing.Size(602, 265);
            this.cPartida_Detalle1.Sucursal = null;
            this.cPartida_Detalle1.TabIndex = 0;
            this.cPartida_Detalle1.TipoTransaccion = 0;
            this.cPartida_Detalle1.eGridKeyDown += new cPartida_Detalle.GridKeyDown(this.cPartida_Detalle1_eGridKeyDown);
            this.cPartida_Detalle1.eTotalPartidaCuadran += new cPartida_Detalle.TotalesPartidaCuadran(this.cPartida_Detalle1_eTotalPartidaCuadran);
            this.cPartida_Detalle1.eTotalPartidaNoCuadran += new cPartida_Detalle.TotalesNoPartidaCuadran(this.cPartida_Detalle1_eTotalPartidaNoCuadran);
            this.cPartida_Detalle1.eError += new cPartida_Detalle.Error(this.cPartida_Detalle1_eError);
            this.cPartida_Detalle1.TeclaPresionada += new System.Windows.Forms.KeyEventHandler(this.TeclaFuncionPresionada);
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.cDetalleGastosCompras1);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(602, 265);
            // 
            // cDetalleGastosCompras1
            // 
            this.cDetalleGastosCompras1.AuxiliarCompra1 = null;
            this.cDetalleGastosCompras1.ComportamientoActual = Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Inicial;
            this.cDetalleGastosCompras1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetalleGastosCompras1.FechaReembolso = new System.DateTime(((long)(0)));
            this.cDetalleGastosCompras1.GrandTotal_ISR = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.GrandTotal_ISV = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.GrandTotal_SubTotales = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.ISV15 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.ISV18 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.Location = new System.Drawing.Point(0, 0);
            this.cDetalleGastosCompras1.Name = "cDetalleGastosCompras1";
            this.cDetalleGastosCompras1.OperacionSqlActual = Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras.OperacionSQL.Consultar;
            this.cDetalleGastosCompras1.psConnection = null;
            this.cDetalleGastosCompras1.Size = new System.Drawing.Size(602, 265);
            this.cDetalleGastosCompras1.Sub15 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.Sub18 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.SubExento = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.Sucursal = "";
            this.cDetalleGastosCompras1.TabIndex = 0;
            this.cDetalleGastosCompras1.OnComprasDetalleDataChange += new System.EventHandler(this.cDetalleGastosCompras1_OnComprasDetalleDataChange_1);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.cDetalleCuentasPorPagar1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(602, 265);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.cDetalleDeducciones1);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(602, 265);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.cPartida_Detalle2);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(616, 299);
            // 
            // cPartida_Detalle2
            // 
            this.cPartida_Detalle2.CambioPXE = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cPartida_Detalle2.CodigoBanco = 0;
            this.cPartida_Detalle2.CodigoMoneda = ((short)(0));
            this.cPartida_Detalle2.ComisionDesde = new System.DateTime(((long)(0)));
            this.cPartida_Detalle2.ComisionHasta = new System.DateTime(((long)(0)));
            this.cPartida_Detalle2.ComportamientoActual = Galnelin.CuentasxCobrar.cPartida_Detalle.ComportamientoControlPartida.InicialPartidaNueva;
            this.cPartida_Detalle2.Departamento = 0;
            this.cPartida_Detalle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cPartida_Detalle2.Enabled = false;
            this.cPartida_Detalle2.Fecha = new System.DateTime(((long)(0)));
            this.cPartida_Detalle2.Location = new System.Drawing.Point(0, 0);
            this.cPartida_Detalle2.MontoDocumento = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cPartida_Detalle2.Name = "cPartida_Detalle2";
            this.cPartida_Detalle2.NumeroCuentaBancaria = null;
            this.cPartida_Detalle2.NumeroDeCheque = null;
            this.cPartida_Detalle2.NumeroPartida = ((long)(0));
            this.cPartida_Detalle2.PgConnection = null;
            this.cPartida_Detalle2.Size = new System.Drawing.Size(616, 299);
            this.cPartida_Detalle2.Sucursal = null;
            this.cPartida_Detalle2.TabIndex = 11;
            this.cPartida_Detalle2.TipoTransaccion = 0;
            this.cPartida_Detalle2.eGridKeyDown += new cPartida_Detalle.GridKeyDown(this.cPartida_Detalle2_eGridKeyDown);
            this.cPartida_Detalle2.eTotalPartidaCuadran += new cPartida_Detalle.TotalesPartidaCuadran(this.cPartida_Detalle2_eTotalPartidaCuadran);
            this.cPartida_Detalle2.eTotalPartidaNoCuadran += new cPartida_Detalle.TotalesNoPartidaCuadran(this.cPartida_Detalle2_eTotalPartidaNoCuadran);
            this.cPartida_Detalle2.eError += new cPartida_Detalle.Error(this.cPartida_Detalle2_eError);
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.cDetalleGastosCompras2);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(616, 299);
            // 
            // cDetalleGastosCompras2
            // 
            this.cDetalleGastosCompras2.AuxiliarCompra1 = null;
            this.cDetalleGastosCompras2.ComportamientoActual = Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Inicial;
            this.cDetalleGastosCompras2.Dock = System.Windows.Forms.DockStyle.Left;
            this.cDetalleGastosCompras2.FechaReembolso = new System.DateTime(((long)(0)));
            this.cDetalleGastosCompras2.GrandTotal_ISR = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras2.GrandTotal_ISV = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras2.GrandTotal_SubTotales = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras2.ISV15 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras2.ISV18 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras2.Location = new System.Drawing.Point(0, 0);
            this.cDetalleGastosCompras2.Name = "cDetalleGastosCompras2";
            this.cDetalleGastosCompras2.OperacionSqlActual = Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras.OperacionSQL.Consultar;
            this.cDetalleGastosCompras2.psConnection = null;
            this.cDetalleGastosCompras2.Size = new System.Drawing.Size(608, 299);
            this.cDetalleGastosCompras2.Sub15 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras2.Sub18 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras2.SubExento = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras2.Sucursal = "";
            this.cDetalleGastosCompras2.TabIndex = 0;
            this.cDetalleGastosCompras2.OnComprasDetalleDataChange += new System.EventHandler(this.cDetalleGastosCompras2_OnComprasDetalleDataChange);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.cDetalleCuentasPorPagar2);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(616, 299);
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.cDetalleDeducciones2);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(616, 299);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panel2);
            this.ultraTabPageControl1.Controls.Add(this.panelabajo);
            this.ultraTabPageControl1.Controls.Add(this.panelcolorcheque);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(767, 582);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.panelpartidadetalle);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(767, 514);
            this.panel2.TabIndex = 44;
            // 
            // panelpartidadetalle
            // 
            this.panelpartidadetalle.Controls.Add(this.utTabControlNavegacion);
            this.panelpartidadetalle.Controls.Add(this.ultraPanel2);
            this.panelpartidadetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelpartidadetalle.Location = new System.Drawing.Point(0, 214);
            this.panelpartidadetalle.Name = "panelpartidadetalle";
            this.panelpartidadetalle.Size = new System.Drawing.Size(767, 300);
            this.panelpartidadetalle.TabIndex = 44;
            // 
            // utTabControlNavegacion
            // 
            this.utTabControlNavegacion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.utTabControlNavegacion.Controls.Add(this.ultraTabSharedControlsPage3);
            this.utTabControlNavegacion.Controls.Add(this.ultraTabPageControl3);
            this.utTabControlNavegacion.Controls.Add(this.ultraTabPageControl4);
            this.utTabControlNavegacion.Controls.Add(this.ultraTabPageControl5);
            this.utTabControlNavegacion.Controls.Add(this.ultraTabPageControl9);
            this.utTabControlNavegacion.Location = new System.Drawing.Point(158, 3);
            this.utTabControlNavegacion.Name = "utTabControlNavegacion";
            this.utTabControlNavegacion.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.utTabControlNavegacion.Size = new System.Drawing.Size(606, 291);
            this.utTabControlNavegacion.TabIndex = 0;
            this.utTabControlNavegacion.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            ultraTab1.Key = "Asiento Contable";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "Asiento Contable";
            ultraTab3.Key = "compras_contado";
            ultraTab3.TabPage = this.ultraTabPageControl9;
            ultraTab3.Text = "Compras Contado";
            ultraTab4.Key = "Cuentas por Pagar";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Pago a Proveedores";
            ultraTab5.Key = "Detalle de Deducciones";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Detalle de Deducciones";
            this.utTabControlNavegacion.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.utTabControlNavegacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utTabControlNavegacion_KeyDown);
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(602, 265);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPanel2.Appearance = appearance1;
            this.ultraPanel2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdVerDeduccionesEmpleados);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel25);
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdVerDetalleCompras);
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdVerAsientoContable);
            this.ultraPanel2.Location = new System.Drawing.Point(6, 6);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(146, 288);
            this.ultraPanel2.TabIndex = 12;
            // 
            // cmdVerDeduccionesEmpleados
            // 
            appearance2.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.payment_icon;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerDeduccionesEmpleados.Appearance = appearance2;
            this.cmdVerDeduccionesEmpleados.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.cmdVerDeduccionesEmpleados.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerDeduccionesEmpleados.Location = new System.Drawing.Point(3, 108);
            this.cmdVerDeduccionesEmpleados.Name = "cmdVerDeduccionesEmpleados";
            this.cmdVerDeduccionesEmpleados.Size = new System.Drawing.Size(140, 88);
            this.cmdVerDeduccionesEmpleados.TabIndex = 1;
            this.cmdVerDeduccionesEmpleados.Text = "Deducciones Empleados [ F6 ]";
            this.cmdVerDeduccionesEmpleados.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerDeduccionesEmpleados.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerDeduccionesEmpleados.Click += new System.EventHandler(this.cmdVerDeduccionesEmpleados_Click);
            // 
            // ultraLabel25
            // 
            appearance3.FontData.BoldAsString = "True";
            appearance3.TextHAlignAsString = "Center";
            this.ultraLabel25.Appearance = appearance3;
            this.ultraLabel25.Location = new System.Drawing.Point(2, 5);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(141, 16);
            this.ultraLabel25.TabIndex = 3;
            this.ultraLabel25.Text = "Menú Acciones";
            // 
            // cmdVerDetalleCompras
            // 
            appearance4.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.Invoice_icon;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerDetalleCompras.Appearance = appearance4;
            this.cmdVerDetalleCompras.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.cmdVerDetalleCompras.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerDetalleCompras.Location = new System.Drawing.Point(3, 21);
            this.cmdVerDetalleCompras.Name = "cmdVerDetalleCompras";
            this.cmdVerDetalleCompras.Size = new System.Drawing.Size(140, 88);
            this.cmdVerDetalleCompras.TabIndex = 0;
            this.cmdVerDetalleCompras.Text = "Compras Contado / CxP Proveedores [ F5 ]";
            this.cmdVerDetalleCompras.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerDetalleCompras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerDetalleCompras.Click += new System.EventHandler(this.cmdVerDetalleCompras_Click);
            // 
            // cmdVerAsientoContable
            // 
            appearance5.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.Mimetypes_application_vnd_ms_excel_icon;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerAsientoContable.Appearance = appearance5;
            this.cmdVerAsientoContable.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.cmdVerAsientoContable.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerAsientoContable.Location = new System.Drawing.Point(3, 193);
            this.cmdVerAsientoContable.Name = "cmdVerAsientoContable";
            this.cmdVerAsientoContable.Size = new System.Drawing.Size(140, 88);
            this.cmdVerAsientoContable.TabIndex = 2;
            this.cmdVerAsientoContable.Text = "Asiento Contable [ F7 ]";
            this.cmdVerAsientoContable.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerAsientoContable.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerAsientoContable.Click += new System.EventHandler(this.cmdVerAsientoContable_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.txtREFBanco);
            this.panel3.Controls.Add(this.ultraLabel32);
            this.panel3.Controls.Add(this.txtConceptopago);
            this.panel3.Controls.Add(this.ultraLabel27);
            this.panel3.Controls.Add(this.ultraLabel28);
            this.panel3.Controls.Add(this.txtbeneficiariopagado);
            this.panel3.Controls.Add(this.opcionNDPagosProveedores);
            this.panel3.Controls.Add(this.opcionNDPlanilla);
            this.panel3.Controls.Add(this.opcionNDComun);
            this.panel3.Controls.Add(this.txtLugar);
            this.panel3.Controls.Add(this.cmbBanco);
            this.panel3.Controls.Add(this.txtNumeroCuenta);
            this.panel3.Controls.Add(this.txtaNombreDe);
            this.panel3.Controls.Add(this.ultraLabel16);
            this.panel3.Controls.Add(this.txtmonto);
            this.panel3.Controls.Add(this.cmbFecha);
            this.panel3.Controls.Add(this.ultraLabel4);
            this.panel3.Controls.Add(this.ultraLabel3);
            this.panel3.Controls.Add(this.ultraLabel2);
            this.panel3.Controls.Add(this.cmbTipoNota);
            this.panel3.Controls.Add(this.ultraLabel6);
            this.panel3.Controls.Add(this.ultraLabel18);
            this.panel3.Controls.Add(this.cmbRazones);
            this.panel3.Controls.Add(this.ultraLabel5);
            this.panel3.Controls.Add(this.ultraLabel1);
            this.panel3.Controls.Add(this.ultraLabel15);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(767, 214);
            this.panel3.TabIndex = 0;
            // 
            // txtConceptopago
            // 
            this.txtConceptopago.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtConceptopago.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtConceptopago.Location = new System.Drawing.Point(174, 183);
            this.txtConceptopago.MaxLength = 300;
            this.txtConceptopago.Name = "txtConceptopago";
            this.txtConceptopago.Size = new System.Drawing.Size(467, 21);
            this.txtConceptopago.TabIndex = 11;
            this.txtConceptopago.Visible = false;
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.AutoSize = true;
            this.ultraLabel27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel27.Location = new System.Drawing.Point(74, 187);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel27.TabIndex = 44;
            this.ultraLabel27.Text = "Por Concepto de:";
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.AutoSize = true;
            this.ultraLabel28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel28.Location = new System.Drawing.Point(74, 161);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel28.TabIndex = 43;
            this.ultraLabel28.Text = "Pagado a:";
            // 
            // txtbeneficiariopagado
            // 
            this.txtbeneficiariopagado.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtbeneficiariopagado.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtbeneficiariopagado.Location = new System.Drawing.Point(174, 159);
            this.txtbeneficiariopagado.MaxLength = 300;
            this.txtbeneficiariopagado.Name = "txtbeneficiariopagado";
            this.txtbeneficiariopagado.Size = new System.Drawing.Size(305, 21);
            this.txtbeneficiariopagado.TabIndex = 10;
            this.txtbeneficiariopagado.Visible = false;
            // 
            // opcionNDPagosProveedores
            // 
            this.opcionNDPagosProveedores.AutoSize = true;
            this.opcionNDPagosProveedores.Enabled = false;
            this.opcionNDPagosProveedores.Location = new System.Drawing.Point(421, 131);
            this.opcionNDPagosProveedores.Name = "opcionNDPagosProveedores";
            this.opcionNDPagosProveedores.Size = new System.Drawing.Size(220, 17);
            this.opcionNDPagosProveedores.TabIndex = 8;
            this.opcionNDPagosProveedores.Text = "Nota de Debito por Pagos a Proveedores";
            this.opcionNDPagosProveedores.UseVisualStyleBackColor = true;
            this.opcionNDPagosProveedores.Visible = false;
            this.opcionNDPagosProveedores.CheckedChanged += new System.EventHandler(this.opcionNDPagosProveedores_CheckedChanged);
            // 
            // opcionNDPlanilla
            // 
            this.opcionNDPlanilla.AutoSize = true;
            this.opcionNDPlanilla.Location = new System.Drawing.Point(216, 131);
            this.opcionNDPlanilla.Name = "opcionNDPlanilla";
            this.opcionNDPlanilla.Size = new System.Drawing.Size(194, 17);
            this.opcionNDPlanilla.TabIndex = 7;
            this.opcionNDPlanilla.Text = "Nota de Debito por Pago de Planilla";
            this.opcionNDPlanilla.UseVisualStyleBackColor = true;
            this.opcionNDPlanilla.Visible = false;
            this.opcionNDPlanilla.CheckedChanged += new System.EventHandler(this.chkPlanilla_CheckedValueChanged);
            // 
            // opcionNDComun
            // 
            this.opcionNDComun.AutoSize = true;
            this.opcionNDComun.Checked = true;
            this.opcionNDComun.Location = new System.Drawing.Point(73, 131);
            this.opcionNDComun.Name = "opcionNDComun";
            this.opcionNDComun.Size = new System.Drawing.Size(119, 17);
            this.opcionNDComun.TabIndex = 9;
            this.opcionNDComun.TabStop = true;
            this.opcionNDComun.Text = "Documento Normal.";
            this.opcionNDComun.UseVisualStyleBackColor = true;
            // 
            // txtLugar
            // 
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtLugar.Appearance = appearance6;
            this.txtLugar.CheckedListSettings.CheckStateMember = "";
            this.txtLugar.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.txtLugar.Location = new System.Drawing.Point(177, 104);
            this.txtLugar.Name = "txtLugar";
            this.txtLugar.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.txtLugar.Size = new System.Drawing.Size(168, 22);
            this.txtLugar.TabIndex = 6;
            this.txtLugar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLugar_KeyDown);
            // 
            // cmbBanco
            // 
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbBanco.Appearance = appearance7;
            this.cmbBanco.CheckedListSettings.CheckStateMember = "";
            this.cmbBanco.Enabled = false;
            this.cmbBanco.Location = new System.Drawing.Point(177, 31);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbBanco.Size = new System.Drawing.Size(168, 22);
            this.cmbBanco.TabIndex = 3;
            this.cmbBanco.ValueChanged += new System.EventHandler(this.cmbBanco_ValueChanged);
            // 
            // txtNumeroCuenta
            // 
            this.txtNumeroCuenta.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 250;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.txtNumeroCuenta.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.txtNumeroCuenta.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.txtNumeroCuenta.Location = new System.Drawing.Point(177, 6);
            this.txtNumeroCuenta.Name = "txtNumeroCuenta";
            this.txtNumeroCuenta.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.txtNumeroCuenta.Size = new System.Drawing.Size(168, 22);
            this.txtNumeroCuenta.TabIndex = 2;
            this.txtNumeroCuenta.ValueChanged += new System.EventHandler(this.txtNumeroCuenta_ValueChanged);
            this.txtNumeroCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroCuenta_KeyDown);
            this.txtNumeroCuenta.Leave += new System.EventHandler(this.txtNumeroCuenta_Leave);
            // 
            // txtaNombreDe
            // 
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtaNombreDe.Appearance = appearance8;
            this.txtaNombreDe.Enabled = false;
            this.txtaNombreDe.Location = new System.Drawing.Point(473, 31);
            this.txtaNombreDe.Name = "txtaNombreDe";
            this.txtaNombreDe.Size = new System.Drawing.Size(168, 21);
            this.txtaNombreDe.TabIndex = 7;
            // 
            // ultraLabel16
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.ultraLabel16.Appearance = appearance9;
            this.ultraLabel16.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel16.Location = new System.Drawing.Point(429, 33);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(128, 16);
            this.ultraLabel16.TabIndex = 32;
            this.ultraLabel16.Text = "Dueño:";
            // 
            // txtmonto
            // 
            this.txtmonto.Location = new System.Drawing.Point(473, 104);
            this.txtmonto.Name = "txtmonto";
            this.txtmonto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtmonto.PromptChar = ' ';
            this.txtmonto.Size = new System.Drawing.Size(168, 21);
            this.txtmonto.TabIndex = 9;
            this.txtmonto.ValueChanged += new System.EventHandler(this.txtmonto_ValueChanged);
            this.txtmonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtmonto_KeyDown);
            this.txtmonto.Leave += new System.EventHandler(this.txtmonto_Leave);
            this.txtmonto.Validating += new System.ComponentModel.CancelEventHandler(this.txtmonto_Validating);
            // 
            // cmbFecha
            // 
            this.cmbFecha.DateButtons.Add(dateButton1);
            this.cmbFecha.Format = "d/M/yyyy";
            this.cmbFecha.Location = new System.Drawing.Point(473, 80);
            this.cmbFecha.Name = "cmbFecha";
            this.cmbFecha.NonAutoSizeHeight = 23;
            this.cmbFecha.Size = new System.Drawing.Size(168, 21);
            this.cmbFecha.TabIndex = 8;
            this.cmbFecha.ValueChanged += new System.EventHandler(this.cmbFecha_ValueChanged);
            this.cmbFecha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFecha_KeyDown);
            // 
            // ultraLabel4
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.ultraLabel4.Appearance = appearance10;
            this.ultraLabel4.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel4.Location = new System.Drawing.Point(73, 106);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "Lugar:";
            // 
            // ultraLabel3
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            this.ultraLabel3.Appearance = appearance11;
            this.ultraLabel3.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel3.Location = new System.Drawing.Point(429, 82);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Fecha:";
            // 
            // ultraLabel2
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            this.ultraLabel2.Appearance = appearance12;
            this.ultraLabel2.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel2.Location = new System.Drawing.Point(73, 33);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Banco:";
            // 
            // cmbTipoNota
            // 
            this.cmbTipoNota.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ((short)(3));
            valueListItem1.DisplayText = "NOTAS CREDITO";
            valueListItem2.DataValue = ((short)(4));
            valueListItem2.DisplayText = "NOTA DEBITO";
            this.cmbTipoNota.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cmbTipoNota.Location = new System.Drawing.Point(177, 80);
            this.cmbTipoNota.Name = "cmbTipoNota";
            this.cmbTipoNota.Size = new System.Drawing.Size(168, 21);
            this.cmbTipoNota.TabIndex = 5;
            this.cmbTipoNota.ValueChanged += new System.EventHandler(this.cmbTipoNota_ValueChanged);
            this.cmbTipoNota.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTipoNota_KeyDown);
            // 
            // ultraLabel6
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            this.ultraLabel6.Appearance = appearance13;
            this.ultraLabel6.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel6.Location = new System.Drawing.Point(73, 82);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel6.TabIndex = 34;
            this.ultraLabel6.Text = "Tipo de Nota:";
            // 
            // ultraLabel18
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.ultraLabel18.Appearance = appearance14;
            this.ultraLabel18.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel18.Location = new System.Drawing.Point(73, 58);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel18.TabIndex = 36;
            this.ultraLabel18.Text = "Razon de la Nota:";
            // 
            // cmbRazones
            // 
            appearance15.BackColorDisabled = System.Drawing.Color.White;
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbRazones.Appearance = appearance15;
            this.cmbRazones.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbRazones.CheckedListSettings.CheckStateMember = "";
            this.cmbRazones.Location = new System.Drawing.Point(177, 56);
            this.cmbRazones.Name = "cmbRazones";
            this.cmbRazones.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbRazones.Size = new System.Drawing.Size(464, 22);
            this.cmbRazones.TabIndex = 4;
            this.cmbRazones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbRazones_KeyDown);
            // 
            // ultraLabel5
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.ultraLabel5.Appearance = appearance16;
            this.ultraLabel5.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel5.Location = new System.Drawing.Point(429, 106);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel5.TabIndex = 7;
            this.ultraLabel5.Text = "Monto:";
            // 
            // ultraLabel1
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance17;
            this.ultraLabel1.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(73, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(116, 16);
            this.ultraLabel1.TabIndex = 39;
            this.ultraLabel1.Text = "Numero de Cuenta:";
            // 
            // ultraLabel15
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.ForeColor = System.Drawing.Color.Blue;
            appearance18.TextHAlignAsString = "Left";
            this.ultraLabel15.Appearance = appearance18;
            this.ultraLabel15.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel15.Location = new System.Drawing.Point(361, 8);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(118, 16);
            this.ultraLabel15.TabIndex = 40;
            this.ultraLabel15.Text = "F2 para Buscar";
            // 
            // panelabajo
            // 
            this.panelabajo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelabajo.Controls.Add(this.txtCambioPXE);
            this.panelabajo.Controls.Add(this.ultraLabel7);
            this.panelabajo.Controls.Add(this.cmbMonedas);
            this.panelabajo.Controls.Add(this.ultraLabel21);
            this.panelabajo.Controls.Add(this.cmdGuardar);
            this.panelabajo.Controls.Add(this.cmdNuevo);
            this.panelabajo.Controls.Add(this.cmdCerrar);
            this.panelabajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelabajo.Location = new System.Drawing.Point(0, 542);
            this.panelabajo.Name = "panelabajo";
            this.panelabajo.Size = new System.Drawing.Size(767, 40);
            this.panelabajo.TabIndex = 43;
            // 
            // txtCambioPXE
            // 
            appearance19.BackColorDisabled = System.Drawing.Color.White;
            appearance19.ForeColorDisabled = System.Drawing.Color.Black;
            appearance19.TextHAlignAsString = "Right";
            this.txtCambioPXE.Appearance = appearance19;
            this.txtCambioPXE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCambioPXE.Enabled = false;
            this.txtCambioPXE.Location = new System.Drawing.Point(251, 10);
            this.txtCambioPXE.Name = "txtCambioPXE";
            this.txtCambioPXE.Size = new System.Drawing.Size(88, 21);
            this.txtCambioPXE.TabIndex = 42;
            // 
            // ultraLabel7
            // 
            appearance20.ForeColor = System.Drawing.Color.White;
            appearance20.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance20;
            this.ultraLabel7.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(174, 13);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel7.TabIndex = 35;
            this.ultraLabel7.Text = "Cambio P/U:";
            // 
            // cmbMonedas
            // 
            appearance21.BackColorDisabled = System.Drawing.Color.White;
            appearance21.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbMonedas.Appearance = appearance21;
            this.cmbMonedas.CheckedListSettings.CheckStateMember = "";
            this.cmbMonedas.Enabled = false;
            this.cmbMonedas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMonedas.Location = new System.Drawing.Point(70, 10);
            this.cmbMonedas.Name = "cmbMonedas";
            this.cmbMonedas.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbMonedas.Size = new System.Drawing.Size(92, 22);
            this.cmbMonedas.TabIndex = 34;
            // 
            // ultraLabel21
            // 
            appearance22.ForeColor = System.Drawing.Color.White;
            appearance22.TextHAlignAsString = "Right";
            this.ultraLabel21.Appearance = appearance22;
            this.ultraLabel21.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel21.Location = new System.Drawing.Point(6, 13);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel21.TabIndex = 33;
            this.ultraLabel21.Text = "Cuenta en:";
            // 
            // cmdGuardar
            // 
            this.cmdGuardar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.BackColor2 = System.Drawing.SystemColors.Control;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.Image = ((object)(resources.GetObject("appearance10.Image")));
            this.cmdGuardar.Appearance = appearance23;
            this.cmdGuardar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdGuardar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdGuardar.Enabled = false;
            this.cmdGuardar.Location = new System.Drawing.Point(470, 3);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(96, 34);
            this.cmdGuardar.TabIndex = 0;
            this.cmdGuardar.Text = "Guardar [F3]";
            this.cmdGuardar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdGuardar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            this.cmdGuardar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardar_KeyDown);
            // 
            // cmdNuevo
            // 
            this.cmdNuevo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance24.BackColor = System.Drawing.Color.White;
            appearance24.BackColor2 = System.Drawing.SystemColors.Control;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance24.Image = ((object)(resources.GetObject("appearance11.Image")));
            this.cmdNuevo.Appearance = appearance24;
            this.cmdNuevo.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdNuevo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdNuevo.Location = new System.Drawing.Point(569, 3);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(96, 34);
            this.cmdNuevo.TabIndex = 1;
            this.cmdNuevo.Text = "Nuevo [F4]";
            this.cmdNuevo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdNuevo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            this.cmdNuevo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdNuevo_KeyDown);
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance25.BackColor = System.Drawing.Color.White;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance25.Image = ((object)(resources.GetObject("appearance12.Image")));
            this.cmdCerrar.Appearance = appearance25;
            this.cmdCerrar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdCerrar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdCerrar.Location = new System.Drawing.Point(668, 3);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(96, 34);
            this.cmdCerrar.TabIndex = 2;
            this.cmdCerrar.Text = "Salir [F12]";
            this.cmdCerrar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdCerrar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            this.cmdCerrar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdCerrar_KeyDown);
            // 
            // panelcolorcheque
            // 
            this.panelcolorcheque.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelcolorcheque.Controls.Add(this.logobanco);
            this.panelcolorcheque.Controls.Add(this.lblNombreBanco);
            this.panelcolorcheque.Controls.Add(this.COPIAIMAGEN);
            this.panelcolorcheque.Controls.Add(this.ultraLabel24);
            this.panelcolorcheque.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelcolorcheque.Location = new System.Drawing.Point(0, 0);
            this.panelcolorcheque.Name = "panelcolorcheque";
            this.panelcolorcheque.Size = new System.Drawing.Size(767, 28);
            this.panelcolorcheque.TabIndex = 0;
            // 
            // logobanco
            // 
            this.logobanco.BackColor = System.Drawing.Color.White;
            this.logobanco.BorderShadowColor = System.Drawing.Color.Empty;
            this.logobanco.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.logobanco.Dock = System.Windows.Forms.DockStyle.Left;
            this.logobanco.Image = ((object)(resources.GetObject("logobanco.Image")));
            this.logobanco.Location = new System.Drawing.Point(0, 0);
            this.logobanco.Name = "logobanco";
            this.logobanco.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.logobanco.Size = new System.Drawing.Size(68, 28);
            this.logobanco.TabIndex = 27;
            // 
            // lblNombreBanco
            // 
            appearance27.ForeColor = System.Drawing.Color.White;
            this.lblNombreBanco.Appearance = appearance27;
            this.lblNombreBanco.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblNombreBanco.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreBanco.Location = new System.Drawing.Point(74, 2);
            this.lblNombreBanco.Name = "lblNombreBanco";
            this.lblNombreBanco.Size = new System.Drawing.Size(454, 24);
            this.lblNombreBanco.TabIndex = 28;
            this.lblNombreBanco.Text = "ELIJA LA CUENTA BANCARIA";
            // 
            // COPIAIMAGEN
            // 
            this.COPIAIMAGEN.BackColor = System.Drawing.Color.White;
            this.COPIAIMAGEN.BorderShadowColor = System.Drawing.Color.Empty;
            this.COPIAIMAGEN.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.COPIAIMAGEN.Image = ((object)(resources.GetObject("COPIAIMAGEN.Image")));
            this.COPIAIMAGEN.Location = new System.Drawing.Point(672, 40);
            this.COPIAIMAGEN.Name = "COPIAIMAGEN";
            this.COPIAIMAGEN.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.COPIAIMAGEN.Size = new System.Drawing.Size(14, 16);
            this.COPIAIMAGEN.TabIndex = 36;
            this.COPIAIMAGEN.Visible = false;
            // 
            // ultraLabel24
            // 
            appearance28.TextHAlignAsString = "Right";
            this.ultraLabel24.Appearance = appearance28;
            this.ultraLabel24.BackColorInternal = System.Drawing.SystemColors.ControlDarkDark;
            this.ultraLabel24.Location = new System.Drawing.Point(528, 40);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(144, 16);
            this.ultraLabel24.TabIndex = 13;
            this.ultraLabel24.Text = "Tipo de Documento es 2";
            this.ultraLabel24.Visible = false;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.panel1);
            this.ultraTabPageControl2.Controls.Add(this.panelabajo2);
            this.ultraTabPageControl2.Controls.Add(this.panelarriba2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(767, 582);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.paneldetallepartida2);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(767, 516);
            this.panel1.TabIndex = 44;
            // 
            // paneldetallepartida2
            // 
            this.paneldetallepartida2.Controls.Add(this.utTabPrincipal);
            this.paneldetallepartida2.Controls.Add(this.ultraPanel1);
            this.paneldetallepartida2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneldetallepartida2.Location = new System.Drawing.Point(0, 232);
            this.paneldetallepartida2.Name = "paneldetallepartida2";
            this.paneldetallepartida2.Size = new System.Drawing.Size(767, 284);
            this.paneldetallepartida2.TabIndex = 45;
            // 
            // utTabPrincipal
            // 
            this.utTabPrincipal.Controls.Add(this.ultraTabSharedControlsPage2);
            this.utTabPrincipal.Controls.Add(this.ultraTabPageControl6);
            this.utTabPrincipal.Controls.Add(this.ultraTabPageControl7);
            this.utTabPrincipal.Controls.Add(this.ultraTabPageControl8);
            this.utTabPrincipal.Controls.Add(this.ultraTabPageControl10);
            this.utTabPrincipal.Location = new System.Drawing.Point(144, 6);
            this.utTabPrincipal.Name = "utTabPrincipal";
            this.utTabPrincipal.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.utTabPrincipal.Size = new System.Drawing.Size(620, 325);
            this.utTabPrincipal.TabIndex = 14;
            ultraTab2.Key = "Asiento Contable";
            ultraTab2.TabPage = this.ultraTabPageControl6;
            ultraTab2.Text = "Asiento Contable";
            ultraTab6.Key = "Compras Contado";
            ultraTab6.TabPage = this.ultraTabPageControl10;
            ultraTab6.Text = "Compras Contado";
            ultraTab7.Key = "cxp";
            ultraTab7.TabPage = this.ultraTabPageControl7;
            ultraTab7.Text = "Cuentas por Pagar a Proveedores";
            ultraTab8.Key = "Deducciones a Empleados";
            ultraTab8.TabPage = this.ultraTabPageControl8;
            ultraTab8.Text = "Deducciones a Empleados";
            this.utTabPrincipal.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab6,
            ultraTab7,
            ultraTab8});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(616, 299);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            appearance54.BackColor = System.Drawing.Color.White;
            appearance54.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPanel1.Appearance = appearance54;
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPanel1.ClientArea.Controls.Add(this.cmdVerDeducciones);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel26);
            this.ultraPanel1.ClientArea.Controls.Add(this.cmdVerCXP);
            this.ultraPanel1.ClientArea.Controls.Add(this.cmdVerPartida);
            this.ultraPanel1.Location = new System.Drawing.Point(3, 6);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(137, 241);
            this.ultraPanel1.TabIndex = 13;
            // 
            // cmdVerDeducciones
            // 
            appearance55.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.payment_icon;
            appearance55.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance55.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerDeducciones.Appearance = appearance55;
            this.cmdVerDeducciones.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.cmdVerDeducciones.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerDeducciones.Location = new System.Drawing.Point(3, 116);
            this.cmdVerDeducciones.Name = "cmdVerDeducciones";
            this.cmdVerDeducciones.Size = new System.Drawing.Size(131, 88);
            this.cmdVerDeducciones.TabIndex = 1;
            this.cmdVerDeducciones.Text = "Deducciones Empleados [ F6 ]";
            this.cmdVerDeducciones.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerDeducciones.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerDeducciones.Click += new System.EventHandler(this.cmdVerDeducciones_Click);
            // 
            // ultraLabel26
            // 
            appearance56.FontData.BoldAsString = "True";
            appearance56.TextHAlignAsString = "Center";
            this.ultraLabel26.Appearance = appearance56;
            this.ultraLabel26.Location = new System.Drawing.Point(2, 9);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(141, 16);
            this.ultraLabel26.TabIndex = 3;
            this.ultraLabel26.Text = "Menú Acciones";
            // 
            // cmdVerCXP
            // 
            appearance57.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.Invoice_icon;
            appearance57.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance57.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerCXP.Appearance = appearance57;
            this.cmdVerCXP.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.cmdVerCXP.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerCXP.Location = new System.Drawing.Point(3, 30);
            this.cmdVerCXP.Name = "cmdVerCXP";
            this.cmdVerCXP.Size = new System.Drawing.Size(130, 82);
            this.cmdVerCXP.TabIndex = 0;
            this.cmdVerCXP.Text = "Compras Contado / CxP Proveedores [ F5 ]";
            this.cmdVerCXP.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerCXP.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerCXP.Click += new System.EventHandler(this.cmdVerCXP_Click);
            // 
            // cmdVerPartida
            // 
            appearance58.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.Mimetypes_application_vnd_ms_excel_icon;
            appearance58.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance58.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerPartida.Appearance = appearance58;
            this.cmdVerPartida.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.cmdVerPartida.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerPartida.Location = new System.Drawing.Point(2, 208);
            this.cmdVerPartida.Name = "cmdVerPartida";
            this.cmdVerPartida.Size = new System.Drawing.Size(130, 79);
            this.cmdVerPartida.TabIndex = 2;
            this.cmdVerPartida.Text = "Asiento Contable [ F7 ]";
            this.cmdVerPartida.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerPartida.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerPartida.Click += new System.EventHandler(this.cmdVerPartida_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txtREFBanco2);
            this.panel5.Controls.Add(this.ultraLabel33);
            this.panel5.Controls.Add(this.ultraLabel31);
            this.panel5.Controls.Add(this.txtCorrelativoND);
            this.panel5.Controls.Add(this.txtconceptopagado2);
            this.panel5.Controls.Add(this.ultraLabel29);
            this.panel5.Controls.Add(this.ultraLabel30);
            this.panel5.Controls.Add(this.txtbeneficicariopagadoa2);
            this.panel5.Controls.Add(this.chkAutomatizarPartida);
            this.panel5.Controls.Add(this.cmbEstado);
            this.panel5.Controls.Add(this.lblestado);
            this.panel5.Controls.Add(this.txtLugar2);
            this.panel5.Controls.Add(this.imagenlogo);
            this.panel5.Controls.Add(this.ultraLabel12);
            this.panel5.Controls.Add(this.txtMonto2);
            this.panel5.Controls.Add(this.txtAnombreDe2);
            this.panel5.Controls.Add(this.cmbFecha2);
            this.panel5.Controls.Add(this.cmbRazones2);
            this.panel5.Controls.Add(this.ultraLabel19);
            this.panel5.Controls.Add(this.cmbTipoNota2);
            this.panel5.Controls.Add(this.ultraLabel20);
            this.panel5.Controls.Add(this.ultraLabel17);
            this.panel5.Controls.Add(this.txtNumeroTransaccion);
            this.panel5.Controls.Add(this.ultraLabel14);
            this.panel5.Controls.Add(this.txtNumeroCuenta2);
            this.panel5.Controls.Add(this.ultraLabel13);
            this.panel5.Controls.Add(this.ultraLabel8);
            this.panel5.Controls.Add(this.ultraLabel9);
            this.panel5.Controls.Add(this.ultraLabel10);
            this.panel5.Controls.Add(this.cmbBanco2);
            this.panel5.Controls.Add(this.ultraLabel11);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(767, 232);
            this.panel5.TabIndex = 44;
            // 
            // ultraLabel31
            // 
            this.ultraLabel31.AutoSize = true;
            this.ultraLabel31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel31.Location = new System.Drawing.Point(338, 208);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel31.TabIndex = 59;
            this.ultraLabel31.Text = "Correlativo ND:";
            // 
            // txtCorrelativoND
            // 
            this.txtCorrelativoND.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCorrelativoND.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCorrelativoND.Location = new System.Drawing.Point(439, 204);
            this.txtCorrelativoND.Name = "txtCorrelativoND";
            this.txtCorrelativoND.ReadOnly = true;
            this.txtCorrelativoND.Size = new System.Drawing.Size(177, 21);
            this.txtCorrelativoND.TabIndex = 58;
            // 
            // txtconceptopagado2
            // 
            this.txtconceptopagado2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtconceptopagado2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtconceptopagado2.Location = new System.Drawing.Point(168, 180);
            this.txtconceptopagado2.Name = "txtconceptopagado2";
            this.txtconceptopagado2.Size = new System.Drawing.Size(448, 21);
            this.txtconceptopagado2.TabIndex = 55;
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.AutoSize = true;
            this.ultraLabel29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel29.Location = new System.Drawing.Point(64, 184);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel29.TabIndex = 57;
            this.ultraLabel29.Text = "Por Concepto de:";
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.AutoSize = true;
            this.ultraLabel30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel30.Location = new System.Drawing.Point(102, 157);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(57, 14);
            this.ultraLabel30.TabIndex = 56;
            this.ultraLabel30.Text = "Pagado a:";
            // 
            // txtbeneficicariopagadoa2
            // 
            this.txtbeneficicariopagadoa2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtbeneficicariopagadoa2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtbeneficicariopagadoa2.Location = new System.Drawing.Point(168, 155);
            this.txtbeneficicariopagadoa2.Name = "txtbeneficicariopagadoa2";
            this.txtbeneficicariopagadoa2.Size = new System.Drawing.Size(448, 21);
            this.txtbeneficicariopagadoa2.TabIndex = 54;
            // 
            // chkAutomatizarPartida
            // 
            appearance67.FontData.SizeInPoints = 8F;
            appearance67.ForeColor = System.Drawing.Color.Blue;
            this.chkAutomatizarPartida.Appearance = appearance67;
            this.chkAutomatizarPartida.AutoSize = true;
            this.chkAutomatizarPartida.Checked = true;
            this.chkAutomatizarPartida.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutomatizarPartida.Location = new System.Drawing.Point(14, 128);
            this.chkAutomatizarPartida.Name = "chkAutomatizarPartida";
            this.chkAutomatizarPartida.Size = new System.Drawing.Size(241, 17);
            this.chkAutomatizarPartida.TabIndex = 53;
            this.chkAutomatizarPartida.Text = "Elaboración automatica de Asiento Contable.";
            // 
            // cmbEstado
            // 
            this.cmbEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = ((short)(1));
            valueListItem3.DisplayText = "PROFORMA";
            valueListItem4.DataValue = ((short)(2));
            valueListItem4.DisplayText = "REAL";
            this.cmbEstado.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.cmbEstado.Location = new System.Drawing.Point(448, 128);
            this.cmbEstado.Name = "cmbEstado";
            this.cmbEstado.Size = new System.Drawing.Size(168, 21);
            this.cmbEstado.TabIndex = 10;
            this.cmbEstado.Visible = false;
            // 
            // lblestado
            // 
            appearance69.BackColor = System.Drawing.Color.Transparent;
            appearance69.TextHAlignAsString = "Right";
            this.lblestado.Appearance = appearance69;
            this.lblestado.BackColorInternal = System.Drawing.SystemColors.Control;
            this.lblestado.Location = new System.Drawing.Point(294, 132);
            this.lblestado.Name = "lblestado";
            this.lblestado.Size = new System.Drawing.Size(144, 16);
            this.lblestado.TabIndex = 44;
            this.lblestado.Text = "Estado de la Transaccion:";
            this.lblestado.Visible = false;
            // 
            // txtLugar2
            // 
            appearance70.BackColorDisabled = System.Drawing.Color.White;
            appearance70.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtLugar2.Appearance = appearance70;
            this.txtLugar2.CheckedListSettings.CheckStateMember = "";
            this.txtLugar2.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.txtLugar2.Location = new System.Drawing.Point(448, 80);
            this.txtLugar2.Name = "txtLugar2";
            this.txtLugar2.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.txtLugar2.Size = new System.Drawing.Size(168, 22);
            this.txtLugar2.TabIndex = 7;
            this.txtLugar2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLugar2_KeyDown);
            // 
            // imagenlogo
            // 
            this.imagenlogo.BackColor = System.Drawing.Color.White;
            this.imagenlogo.BorderShadowColor = System.Drawing.Color.Empty;
            this.imagenlogo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.imagenlogo.Image = ((object)(resources.GetObject("imagenlogo.Image")));
            this.imagenlogo.Location = new System.Drawing.Point(616, 8);
            this.imagenlogo.Name = "imagenlogo";
            this.imagenlogo.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.imagenlogo.Size = new System.Drawing.Size(14, 16);
            this.imagenlogo.TabIndex = 37;
            this.imagenlogo.Visible = false;
            // 
            // ultraLabel12
            // 
            appearance71.BackColor = System.Drawing.Color.Transparent;
            appearance71.TextHAlignAsString = "Right";
            this.ultraLabel12.Appearance = appearance71;
            this.ultraLabel12.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel12.Location = new System.Drawing.Point(32, 9);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(128, 16);
            this.ultraLabel12.TabIndex = 14;
            this.ultraLabel12.Text = "Numero de Transaccion:";
            // 
            // txtMonto2
            // 
            appearance72.BackColorDisabled = System.Drawing.Color.White;
            appearance72.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtMonto2.Appearance = appearance72;
            this.txtMonto2.Location = new System.Drawing.Point(168, 104);
            this.txtMonto2.MinValue = 0;
            this.txtMonto2.Name = "txtMonto2";
            this.txtMonto2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMonto2.PromptChar = ' ';
            this.txtMonto2.Size = new System.Drawing.Size(168, 21);
            this.txtMonto2.TabIndex = 8;
            this.txtMonto2.ValueChanged += new System.EventHandler(this.txtMonto2_ValueChanged);
            this.txtMonto2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMonto2_KeyDown);
            // 
            // txtAnombreDe2
            // 
            appearance73.BackColorDisabled = System.Drawing.Color.White;
            appearance73.ForeColor = System.Drawing.Color.Black;
            appearance73.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtAnombreDe2.Appearance = appearance73;
            this.txtAnombreDe2.Enabled = false;
            this.txtAnombreDe2.Location = new System.Drawing.Point(168, 56);
            this.txtAnombreDe2.Name = "txtAnombreDe2";
            this.txtAnombreDe2.Size = new System.Drawing.Size(168, 21);
            this.txtAnombreDe2.TabIndex = 4;
            // 
            // cmbFecha2
            // 
            this.cmbFecha2.DateButtons.Add(dateButton2);
            this.cmbFecha2.Location = new System.Drawing.Point(168, 80);
            this.cmbFecha2.Name = "cmbFecha2";
            this.cmbFecha2.NonAutoSizeHeight = 23;
            this.cmbFecha2.Size = new System.Drawing.Size(168, 21);
            this.cmbFecha2.TabIndex = 6;
            this.cmbFecha2.ValueChanged += new System.EventHandler(this.cmbFecha2_ValueChanged);
            this.cmbFecha2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFecha2_KeyDown);
            // 
            // cmbRazones2
            // 
            appearance74.BackColorDisabled = System.Drawing.Color.White;
            appearance74.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbRazones2.Appearance = appearance74;
            this.cmbRazones2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbRazones2.CheckedListSettings.CheckStateMember = "";
            this.cmbRazones2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.cmbRazones2.Location = new System.Drawing.Point(448, 104);
            this.cmbRazones2.Name = "cmbRazones2";
            this.cmbRazones2.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbRazones2.Size = new System.Drawing.Size(168, 22);
            this.cmbRazones2.TabIndex = 9;
            this.cmbRazones2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbRazones2_KeyDown);
            // 
            // ultraLabel19
            // 
            appearance75.BackColor = System.Drawing.Color.Transparent;
            appearance75.TextHAlignAsString = "Right";
            this.ultraLabel19.Appearance = appearance75;
            this.ultraLabel19.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel19.Location = new System.Drawing.Point(344, 106);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel19.TabIndex = 40;
            this.ultraLabel19.Text = "Razon:";
            // 
            // cmbTipoNota2
            // 
            appearance76.BackColorDisabled = System.Drawing.Color.White;
            appearance76.ForeColor = System.Drawing.Color.Black;
            appearance76.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbTipoNota2.Appearance = appearance76;
            this.cmbTipoNota2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbTipoNota2.Enabled = false;
            valueListItem5.DataValue = ((short)(3));
            valueListItem5.DisplayText = "NOTAS CREDITO";
            valueListItem6.DataValue = ((short)(4));
            valueListItem6.DisplayText = "NOTA DEBITO";
            this.cmbTipoNota2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.cmbTipoNota2.Location = new System.Drawing.Point(448, 56);
            this.cmbTipoNota2.Name = "cmbTipoNota2";
            this.cmbTipoNota2.Size = new System.Drawing.Size(168, 21);
            this.cmbTipoNota2.TabIndex = 5;
            this.cmbTipoNota2.ValueChanged += new System.EventHandler(this.cmbTipoNota2_ValueChanged);
            // 
            // ultraLabel20
            // 
            appearance77.BackColor = System.Drawing.Color.Transparent;
            appearance77.TextHAlignAsString = "Right";
            this.ultraLabel20.Appearance = appearance77;
            this.ultraLabel20.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel20.Location = new System.Drawing.Point(344, 58);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel20.TabIndex = 38;
            this.ultraLabel20.Text = "Tipo de Nota:";
            // 
            // ultraLabel17
            // 
            appearance78.BackColor = System.Drawing.Color.Transparent;
            appearance78.TextHAlignAsString = "Right";
            this.ultraLabel17.Appearance = appearance78;
            this.ultraLabel17.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel17.Location = new System.Drawing.Point(32, 60);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(128, 16);
            this.ultraLabel17.TabIndex = 34;
            this.ultraLabel17.Text = "Cuenta a Nombre de:";
            // 
            // txtNumeroTransaccion
            // 
            appearance79.BackColorDisabled = System.Drawing.Color.White;
            appearance79.ForeColor = System.Drawing.Color.Black;
            appearance79.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNumeroTransaccion.Appearance = appearance79;
            this.txtNumeroTransaccion.Location = new System.Drawing.Point(168, 8);
            this.txtNumeroTransaccion.Name = "txtNumeroTransaccion";
            this.txtNumeroTransaccion.PromptChar = ' ';
            this.txtNumeroTransaccion.Size = new System.Drawing.Size(168, 21);
            this.txtNumeroTransaccion.TabIndex = 1;
            this.txtNumeroTransaccion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroTransaccion_KeyDown);
            this.txtNumeroTransaccion.Leave += new System.EventHandler(this.txtNumeroTransaccion_Leave);
            // 
            // ultraLabel14
            // 
            appearance80.BackColor = System.Drawing.Color.Transparent;
            appearance80.FontData.BoldAsString = "True";
            appearance80.ForeColor = System.Drawing.Color.Blue;
            appearance80.TextHAlignAsString = "Left";
            this.ultraLabel14.Appearance = appearance80;
            this.ultraLabel14.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel14.Location = new System.Drawing.Point(344, 8);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(98, 16);
            this.ultraLabel14.TabIndex = 30;
            this.ultraLabel14.Text = "F2 para Buscar";
            // 
            // txtNumeroCuenta2
            // 
            appearance81.BackColorDisabled = System.Drawing.Color.White;
            appearance81.ForeColor = System.Drawing.Color.Black;
            appearance81.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNumeroCuenta2.Appearance = appearance81;
            this.txtNumeroCuenta2.Enabled = false;
            this.txtNumeroCuenta2.Location = new System.Drawing.Point(168, 32);
            this.txtNumeroCuenta2.Name = "txtNumeroCuenta2";
            this.txtNumeroCuenta2.Size = new System.Drawing.Size(168, 21);
            this.txtNumeroCuenta2.TabIndex = 2;
            // 
            // ultraLabel13
            // 
            appearance82.BackColor = System.Drawing.Color.Transparent;
            appearance82.TextHAlignAsString = "Right";
            this.ultraLabel13.Appearance = appearance82;
            this.ultraLabel13.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel13.Location = new System.Drawing.Point(56, 35);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel13.TabIndex = 28;
            this.ultraLabel13.Text = "Numero de Cuenta:";
            // 
            // ultraLabel8
            // 
            appearance83.BackColor = System.Drawing.Color.Transparent;
            appearance83.TextHAlignAsString = "Right";
            this.ultraLabel8.Appearance = appearance83;
            this.ultraLabel8.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(64, 107);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel8.TabIndex = 21;
            this.ultraLabel8.Text = "Monto:";
            // 
            // ultraLabel9
            // 
            appearance84.BackColor = System.Drawing.Color.Transparent;
            appearance84.TextHAlignAsString = "Right";
            this.ultraLabel9.Appearance = appearance84;
            this.ultraLabel9.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel9.Location = new System.Drawing.Point(344, 82);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel9.TabIndex = 20;
            this.ultraLabel9.Text = "Lugar:";
            // 
            // ultraLabel10
            // 
            appearance85.BackColor = System.Drawing.Color.Transparent;
            appearance85.TextHAlignAsString = "Right";
            this.ultraLabel10.Appearance = appearance85;
            this.ultraLabel10.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel10.Location = new System.Drawing.Point(64, 84);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel10.TabIndex = 18;
            this.ultraLabel10.Text = "Fecha:";
            // 
            // cmbBanco2
            // 
            appearance86.BackColorDisabled = System.Drawing.Color.White;
            appearance86.ForeColor = System.Drawing.Color.Black;
            appearance86.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbBanco2.Appearance = appearance86;
            this.cmbBanco2.CheckedListSettings.CheckStateMember = "";
            this.cmbBanco2.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.cmbBanco2.Enabled = false;
            this.cmbBanco2.Location = new System.Drawing.Point(448, 32);
            this.cmbBanco2.Name = "cmbBanco2";
            this.cmbBanco2.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbBanco2.Size = new System.Drawing.Size(168, 22);
            this.cmbBanco2.TabIndex = 3;
            this.cmbBanco2.ValueChanged += new System.EventHandler(this.cmbBanco2_ValueChanged);
            // 
            // ultraLabel11
            // 
            appearance87.BackColor = System.Drawing.Color.Transparent;
            appearance87.TextHAlignAsString = "Right";
            this.ultraLabel11.Appearance = appearance87;
            this.ultraLabel11.BackColorInternal = System.Drawing.SystemColors.Control;
            this.ultraLabel11.Location = new System.Drawing.Point(344, 34);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(96, 16);
            this.ultraLabel11.TabIndex = 16;
            this.ultraLabel11.Text = "Banco:";
            // 
            // panelabajo2
            // 
            this.panelabajo2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelabajo2.Controls.Add(this.ultraButton1);
            this.panelabajo2.Controls.Add(this.cmbAuditaND);
            this.panelabajo2.Controls.Add(this.txtCambioPXE2);
            this.panelabajo2.Controls.Add(this.ultraLabel22);
            this.panelabajo2.Controls.Add(this.cmbMonedas2);
            this.panelabajo2.Controls.Add(this.ultraLabel23);
            this.panelabajo2.Controls.Add(this.cmdModificar);
            this.panelabajo2.Controls.Add(this.cmdSalir2);
            this.panelabajo2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelabajo2.Location = new System.Drawing.Point(0, 542);
            this.panelabajo2.Name = "panelabajo2";
            this.panelabajo2.Size = new System.Drawing.Size(767, 40);
            this.panelabajo2.TabIndex = 43;
            // 
            // ultraButton1
            // 
            appearance88.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.printer;
            appearance88.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance88.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ultraButton1.Appearance = appearance88;
            this.ultraButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraButton1.Location = new System.Drawing.Point(399, 0);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(128, 40);
            this.ultraButton1.TabIndex = 42;
            this.ultraButton1.Text = "Imprimir Documentos";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // cmbAuditaND
            // 
            appearance89.Image = ((object)(resources.GetObject("appearance34.Image")));
            appearance89.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance89.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmbAuditaND.Appearance = appearance89;
            this.cmbAuditaND.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbAuditaND.Location = new System.Drawing.Point(527, 0);
            this.cmbAuditaND.Name = "cmbAuditaND";
            this.cmbAuditaND.Size = new System.Drawing.Size(80, 40);
            this.cmbAuditaND.TabIndex = 41;
            this.cmbAuditaND.Text = "Auditar ND";
            this.cmbAuditaND.Click += new System.EventHandler(this.cmbAuditaND_Click);
            // 
            // txtCambioPXE2
            // 
            appearance90.BackColorDisabled2 = System.Drawing.Color.White;
            appearance90.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtCambioPXE2.Appearance = appearance90;
            this.txtCambioPXE2.Enabled = false;
            this.txtCambioPXE2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCambioPXE2.Location = new System.Drawing.Point(264, 10);
            this.txtCambioPXE2.Name = "txtCambioPXE2";
            this.txtCambioPXE2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtCambioPXE2.PromptChar = ' ';
            this.txtCambioPXE2.Size = new System.Drawing.Size(88, 21);
            this.txtCambioPXE2.TabIndex = 40;
            // 
            // ultraLabel22
            // 
            appearance91.ForeColor = System.Drawing.Color.White;
            appearance91.TextHAlignAsString = "Right";
            this.ultraLabel22.Appearance = appearance91;
            this.ultraLabel22.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel22.Location = new System.Drawing.Point(184, 13);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel22.TabIndex = 39;
            this.ultraLabel22.Text = "Cambio P/U:";
            // 
            // cmbMonedas2
            // 
            appearance92.BackColorDisabled = System.Drawing.Color.White;
            appearance92.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbMonedas2.Appearance = appearance92;
            this.cmbMonedas2.CheckedListSettings.CheckStateMember = "";
            this.cmbMonedas2.Enabled = false;
            this.cmbMonedas2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMonedas2.Location = new System.Drawing.Point(80, 10);
            this.cmbMonedas2.Name = "cmbMonedas2";
            this.cmbMonedas2.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbMonedas2.Size = new System.Drawing.Size(88, 22);
            this.cmbMonedas2.TabIndex = 38;
            // 
            // ultraLabel23
            // 
            appearance93.ForeColor = System.Drawing.Color.White;
            appearance93.TextHAlignAsString = "Right";
            this.ultraLabel23.Appearance = appearance93;
            this.ultraLabel23.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel23.Location = new System.Drawing.Point(16, 13);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel23.TabIndex = 37;
            this.ultraLabel23.Text = "Cuenta en:";
            // 
            // cmdModificar
            // 
            appearance94.Image = ((object)(resources.GetObject("appearance61.Image")));
            appearance94.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance94.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdModificar.Appearance = appearance94;
            this.cmdModificar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdModificar.Enabled = false;
            this.cmdModificar.Location = new System.Drawing.Point(607, 0);
            this.cmdModificar.Name = "cmdModificar";
            this.cmdModificar.Size = new System.Drawing.Size(80, 40);
            this.cmdModificar.TabIndex = 12;
            this.cmdModificar.Text = "Modificar";
            this.cmdModificar.Click += new System.EventHandler(this.cmdModificar_Click);
            // 
            // cmdSalir2
            // 
            appearance95.Image = ((object)(resources.GetObject("appearance40.Image")));
            appearance95.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance95.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdSalir2.Appearance = appearance95;
            this.cmdSalir2.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSalir2.Location = new System.Drawing.Point(687, 0);
            this.cmdSalir2.Name = "cmdSalir2";
            this.cmdSalir2.Size = new System.Drawing.Size(80, 40);
            this.cmdSalir2.TabIndex = 13;
            this.cmdSalir2.Text = "Salir";
            this.cmdSalir2.Click += new System.EventHandler(this.cmdSalir2_Click);
            // 
            // panelarriba2
            // 
            this.panelarriba2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelarriba2.Controls.Add(this.lblnombrebanco2);
            this.panelarriba2.Controls.Add(this.logobanco2);
            this.panelarriba2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelarriba2.Location = new System.Drawing.Point(0, 0);
            this.panelarriba2.Name = "panelarriba2";
            this.panelarriba2.Size = new System.Drawing.Size(767, 26);
            this.panelarriba2.TabIndex = 42;
            // 
            // lblnombrebanco2
            // 
            appearance132.ForeColor = System.Drawing.Color.White;
            this.lblnombrebanco2.Appearance = appearance132;
            this.lblnombrebanco2.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblnombrebanco2.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnombrebanco2.Location = new System.Drawing.Point(84, 3);
            this.lblnombrebanco2.Name = "lblnombrebanco2";
            this.lblnombrebanco2.Size = new System.Drawing.Size(443, 24);
            this.lblnombrebanco2.TabIndex = 29;
            this.lblnombrebanco2.Text = "ELIJA LA CUENTA BANCARIA";
            // 
            // logobanco2
            // 
            this.logobanco2.BackColor = System.Drawing.Color.White;
            this.logobanco2.BorderShadowColor = System.Drawing.Color.Empty;
            this.logobanco2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.logobanco2.Dock = System.Windows.Forms.DockStyle.Left;
            this.logobanco2.Image = ((object)(resources.GetObject("logobanco2.Image")));
            this.logobanco2.Location = new System.Drawing.Point(0, 0);
            this.logobanco2.Name = "logobanco2";
            this.logobanco2.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.logobanco2.Size = new System.Drawing.Size(78, 26);
            this.logobanco2.TabIndex = 27;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPageControl1);
            this.uTab.Controls.Add(this.ultraTabPageControl2);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(0, 0);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(767, 582);
            this.uTab.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2003;
            this.uTab.TabIndex = 1;
            ultraTab9.Key = "\"Ingreso\"";
            ultraTab9.TabPage = this.ultraTabPageControl1;
            ultraTab9.Text = "Ingreso de Notas de Debito/Credito";
            ultraTab10.Key = "Modificacion";
            ultraTab10.TabPage = this.ultraTabPageControl2;
            ultraTab10.Text = "Modificacion de Notas Debito/Credito";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab9,
            ultraTab10});
            this.uTab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uTab_KeyDown);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(767, 582);
            // 
            // ultraLabel32
            // 
            this.ultraLabel32.AutoSize = true;
            this.ultraLabel32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel32.Location = new System.Drawing.Point(485, 163);
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.Size = new System.Drawing.Size(32, 14);
            this.ultraLabel32.TabIndex = 45;
            this.ultraLabel32.Text = "Ref#:";
            this.ultraLabel32.Click += new System.EventHandler(this.ultraLabel32_Click);
            // 
            // txtREFBanco
            // 
            this.txtREFBanco.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtREFBanco.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtREFBanco.Location = new System.Drawing.Point(523, 159);
            this.txtREFBanco.MaxLength = 300;
            this.txtREFBanco.Name = "txtREFBanco";
            this.txtREFBanco.Size = new System.Drawing.Size(118, 21);
            this.txtREFBanco.TabIndex = 46;
            // 
            // txtREFBanco2
            // 
            this.txtREFBanco2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtREFBanco2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtREFBanco2.Location = new System.Drawing.Point(168, 205);
            this.txtREFBanco2.MaxLength = 300;
            this.txtREFBanco2.Name = "txtREFBanco2";
            this.txtREFBanco2.Size = new System.Drawing.Size(118, 21);
            this.txtREFBanco2.TabIndex = 61;
            // 
            // ultraLabel33
            // 
            this.ultraLabel33.AutoSize = true;
            this.ultraLabel33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel33.Location = new System.Drawing.Point(130, 209);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(32, 14);
            this.ultraLabel33.TabIndex = 60;
            this.ultraLabel33.Text = "Ref#:";
            // 
            // cDetalleCuentasPorPagar1
            // 
            this.cDetalleCuentasPorPagar1.CuentaISR_Seleccionada = null;
            this.cDetalleCuentasPorPagar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetalleCuentasPorPagar1.Location = new System.Drawing.Point(0, 0);
            this.cDetalleCuentasPorPagar1.Name = "cDetalleCuentasPorPagar1";
            this.cDetalleCuentasPorPagar1.psConnection = null;
            this.cDetalleCuentasPorPagar1.Size = new System.Drawing.Size(602, 265);
            this.cDetalleCuentasPorPagar1.Sucursal = "";
            this.cDetalleCuentasPorPagar1.TabIndex = 0;
            this.cDetalleCuentasPorPagar1.TotalCheque = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleCuentasPorPagar1.TotalISR_Sin_Cuenta = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleCuentasPorPagar1.TotalISR1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleCuentasPorPagar1.TotalISR12 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleCuentasPorPagar1.TeclaPresionada += new System.Windows.Forms.KeyEventHandler(this.TeclaFuncionPresionada);
            this.cDetalleCuentasPorPagar1.OnComprasDetalleDataChange += new System.EventHandler(this.cDetalleGastosCompras1_OnComprasDetalleDataChange);
            this.cDetalleCuentasPorPagar1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TeclaFuncionPresionada);
            // 
            // cDetalleDeducciones1
            // 
            this.cDetalleDeducciones1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetalleDeducciones1.Location = new System.Drawing.Point(0, 0);
            this.cDetalleDeducciones1.Name = "cDetalleDeducciones1";
            this.cDetalleDeducciones1.pscConnection = null;
            this.cDetalleDeducciones1.Size = new System.Drawing.Size(602, 265);
            this.cDetalleDeducciones1.Sucursal = "";
            this.cDetalleDeducciones1.TabIndex = 0;
            this.cDetalleDeducciones1.TeclaPresionada += new System.Windows.Forms.KeyEventHandler(this.TeclaFuncionPresionada);
            this.cDetalleDeducciones1.OnDeduccionesDetalleDataChange += new System.EventHandler(this.cDetalleDeducciones1_OnDeduccionesDetalleDataChange);
            // 
            // cDetalleCuentasPorPagar2
            // 
            this.cDetalleCuentasPorPagar2.CuentaISR_Seleccionada = null;
            this.cDetalleCuentasPorPagar2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetalleCuentasPorPagar2.Location = new System.Drawing.Point(0, 0);
            this.cDetalleCuentasPorPagar2.Name = "cDetalleCuentasPorPagar2";
            this.cDetalleCuentasPorPagar2.psConnection = null;
            this.cDetalleCuentasPorPagar2.Size = new System.Drawing.Size(616, 299);
            this.cDetalleCuentasPorPagar2.Sucursal = "";
            this.cDetalleCuentasPorPagar2.TabIndex = 1;
            this.cDetalleCuentasPorPagar2.TotalCheque = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleCuentasPorPagar2.TotalISR_Sin_Cuenta = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleCuentasPorPagar2.TotalISR1 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleCuentasPorPagar2.TotalISR12 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleCuentasPorPagar2.TeclaPresionada += new System.Windows.Forms.KeyEventHandler(this.cDetalleCuentasPorPagar1_TeclaPresionada);
            this.cDetalleCuentasPorPagar2.OnComprasDetalleDataChange += new System.EventHandler(this.cDetalleCuentasPorPagar1_OnComprasDetalleDataChange);
            // 
            // cDetalleDeducciones2
            // 
            this.cDetalleDeducciones2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetalleDeducciones2.Location = new System.Drawing.Point(0, 0);
            this.cDetalleDeducciones2.Name = "cDetalleDeducciones2";
            this.cDetalleDeducciones2.pscConnection = null;
            this.cDetalleDeducciones2.Size = new System.Drawing.Size(616, 299);
            this.cDetalleDeducciones2.Sucursal = "";
            this.cDetalleDeducciones2.TabIndex = 0;
            this.cDetalleDeducciones2.TeclaPresionada += new System.Windows.Forms.KeyEventHandler(this.cDetalleDeducciones2_TeclaPresionada);
            this.cDetalleDeducciones2.OnDeduccionesDetalleDataChange += new System.EventHandler(this.cDetalleDeducciones2_OnDeduccionesDetalleDataChange);
            // 
            // frmPosteoNotasDebitoCredito
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(767, 582);
            this.Controls.Add(this.uTab);
            this.Name = "frmPosteoNotasDebitoCredito";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Formulario de Posteo de Notas de Debito y Credito";
            this.Activated += new System.EventHandler(this.frmPosteoNotasDebitoCredito_Activated);
            this.Load += new System.EventHandler(this.frmPosteoNotasDebitoCredito_Load);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl9.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl10.ResumeLayout(false);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl8.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelpartidadetalle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utTabControlNavegacion)).EndInit();
            this.utTabControlNavegacion.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptopago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbeneficiariopagado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLugar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtaNombreDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoNota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRazones)).EndInit();
            this.panelabajo.ResumeLayout(false);
            this.panelabajo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCambioPXE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonedas)).EndInit();
            this.panelcolorcheque.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.paneldetallepartida2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utTabPrincipal)).EndInit();
            this.utTabPrincipal.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCorrelativoND)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtconceptopagado2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbeneficicariopagadoa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutomatizarPartida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEstado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLugar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAnombreDe2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRazones2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoNota2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroTransaccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco2)).EndInit();
            this.panelabajo2.ResumeLayout(false);
            this.panelabajo2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCambioPXE2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonedas2)).EndInit();
            this.panelarriba2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtREFBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtREFBanco2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
