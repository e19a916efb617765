namespace Galnelin.CuentasxCobrar
{
    partial class frmCorteDeCaja
    {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand((string)("Group 1"), (int)(-1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("tipo"), (int)(0));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("numerofactura"), (int)(1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("descripcion"), (int)(2));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("total"), (int)(3));
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("OK"), (int)(4));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand((string)("cuentasbancarias"), (int)(-1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("numerocuenta"));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("codigobanco"));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("bancodescripcion"));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("cuentasbancariasdetallecuentas"));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand((string)("cuentasbancariasdetallecuentas"), (int)(0));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("numerocuenta"));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("codigobanco"));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("numerotransaccion"));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("tipodocumento"));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("bancodescripcion"));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("monto"));
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("fecha"));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("descripcion"));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("seleccionada"));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand((string)("Group 1"), (int)(-1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("numerotransaccion"), (int)(0));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("fecha"), (int)(1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("monto"), (int)(2));
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("tipo"), (int)(3));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("nombrejefe"), (int)(4));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("nombrecajero"), (int)(5));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("numerocuenta"), (int)(6));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("nombrecorto"), (int)(7));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("OK"), (int)(8));
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand((string)("Group 1"), (int)(-1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("idtipo"), (int)(0));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("descripcion"), (int)(1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("total"), (int)(2));
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("cd30e300-59f8-4fca-aabe-780f83563986"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("9c7558b6-99cb-40aa-bf90-54205f411fbd"), new System.Guid("0f5b1522-d8ca-4ff9-9f91-a0a0c170a024"), 0, new System.Guid("cd30e300-59f8-4fca-aabe-780f83563986"), 0);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("0f5b1522-d8ca-4ff9-9f91-a0a0c170a024"));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("69b9ccbb-5d3c-445d-8cc4-a17899be8624"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("169fa46c-7780-4c11-a552-f72204ec8456"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("69b9ccbb-5d3c-445d-8cc4-a17899be8624"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("dafbb48b-d223-4a5f-85cf-6870a2cd7edf"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("42c95962-63f2-440d-be2a-423af1fc5911"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("dafbb48b-d223-4a5f-85cf-6870a2cd7edf"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane5 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("c708cfbd-11bd-48e8-a72d-2c1c1b718823"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("80d1d785-0cea-4073-aff9-d6c033106394"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("c708cfbd-11bd-48e8-a72d-2c1c1b718823"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane6 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("444c634a-a060-4c83-8959-6c1d520d21c8"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane5 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("cba60d54-f81a-47fe-ae75-697502cda58b"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("444c634a-a060-4c83-8959-6c1d520d21c8"), -1);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane7 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("e2c58e7e-388c-4c8e-97c0-c4fc2e3077f2"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane6 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("3a526f1a-1321-483d-b151-a2de5031c449"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("e2c58e7e-388c-4c8e-97c0-c4fc2e3077f2"), -1);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand((string)("Group 1"), (int)(-1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("pago"), (int)(0));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("monto"), (int)(1));
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("deposito"), (int)(2));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("pendiente"), (int)(3));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("numerotransaccion"), (int)(4));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("fechaliquidacion"), (int)(5));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("idliquidacion"), (int)(6));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("numerocuenta"), (int)(7));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("autorizadopor"), (int)(8));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("OK"), (int)(9));
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand((string)("Group 1"), (int)(-1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("pago"), (int)(0));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("monto"), (int)(1));
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("fechaliquidacion"), (int)(2));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("emisor"), (int)(3));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("seleccionar"), (int)(4));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("numerotransaccion"), (int)(5));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("deposito"), (int)(6));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("pendiente"), (int)(7));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("idliquidacion"), (int)(8));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("numerocuenta"), (int)(9));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("autorizadopor"), (int)(10));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("OK"), (int)(11));
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand((string)("Group 1"), (int)(-1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("idtipo"), (int)(0));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("descripcion"), (int)(1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("total"), (int)(2));
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("OK"), (int)(3));
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand((string)("Group 1"), (int)(-1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("tipo"), (int)(0));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("descripcion"), (int)(1));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("total"), (int)(2));
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn((string)("OK"), (int)(3));
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            this.grFacturasEntran = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grdBancos = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsCorteCaja1 = new Galnelin.CuentasxCobrar.DataSets.dsCorteCaja();
            this.cFacturasConTarjetaCredito1 = new Galnelin.CuentasxCobrar.Componenetes.cFacturasConTarjetaCredito();
            this.grVales = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cDetalleComisiones1 = new Galnelin.CuentasxCobrar.Componenetes.cDetalleComisiones();
            this.cDetalleRecibos1 = new Galnelin.CuentasxCobrar.Componenetes.cDetalleRecibos();
            this.cmbTiposPago = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtVentas = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtAbonos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFechaLiquidacion = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.grDesgloseEfectivo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._frmCorteDeCajaUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmCorteDeCajaUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmCorteDeCajaUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmCorteDeCajaUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmCorteDeCajaAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow5 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow6 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.txTotaltMontoEfectivo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grPagosLiquidacion = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grdDocumentosRealizar = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmdLImpiar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSucursal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.cmbSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.cmdGuardarPagos = new Infragistics.Win.Misc.UltraButton();
            this.cmdGuardarPendientes = new Infragistics.Win.Misc.UltraButton();
            this.txtIdLiquidacion = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.windowDockingArea3 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.txtSuman = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtCheques = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDepositos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.grTarjetas = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.grdVales = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtValesBanco = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTarjetaCredito = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTotalColumna1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtTotalColumna2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtGastos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.txtVentasCredito = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmdRecargarNOtasCreditoDepositos = new Infragistics.Win.Misc.UltraButton();
            this.cmdPostearDeposito = new Infragistics.Win.Misc.UltraButton();
            this.txttotaldiferencia = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkGrid = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCompras = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtValDepositados = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.txtChkDepositados = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdCargarLiquidacion = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblNombreTienda = new Infragistics.Win.Misc.UltraLabel();
            this.cmdImprimir = new Infragistics.Win.Misc.UltraButton();
            this.cmdContabilizarDia = new Infragistics.Win.Misc.UltraButton();
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea5 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea6 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea7 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            ((System.ComponentModel.ISupportInitialize)(this.grFacturasEntran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBancos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCorteCaja1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grVales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTiposPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVentas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaLiquidacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDesgloseEfectivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this._frmCorteDeCajaAutoHideControl.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.dockableWindow4.SuspendLayout();
            this.dockableWindow5.SuspendLayout();
            this.dockableWindow6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txTotaltMontoEfectivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grPagosLiquidacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocumentosRealizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdLiquidacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grTarjetas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdVales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValesBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjetaCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalColumna1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalColumna2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGastos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVentasCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttotaldiferencia)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValDepositados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChkDepositados)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grFacturasEntran
            // 
            this.grFacturasEntran.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Header.Caption = "Tipo";
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn7.Width = 145;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn8.Header.Caption = "Numero Factura";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Width = 187;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn9.Header.Caption = "Descripcion";
            ultraGridColumn9.Header.VisiblePosition = 2;
            ultraGridColumn9.Width = 185;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance15.TextHAlignAsString = "Right";
            ultraGridColumn10.CellAppearance = appearance15;
            ultraGridColumn10.Format = "#,##0.00";
            ultraGridColumn10.Header.Caption = "Total";
            ultraGridColumn10.Header.VisiblePosition = 3;
            ultraGridColumn10.Width = 202;
            ultraGridColumn11.DataType = typeof(bool);
            ultraGridColumn11.DefaultCellValue = false;
            ultraGridColumn11.Header.VisiblePosition = 4;
            ultraGridColumn11.Width = 91;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11});
            this.grFacturasEntran.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grFacturasEntran.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grFacturasEntran.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grFacturasEntran.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grFacturasEntran.Location = new System.Drawing.Point(0, 18);
            this.grFacturasEntran.Name = "grFacturasEntran";
            this.grFacturasEntran.Size = new System.Drawing.Size(848, 203);
            this.grFacturasEntran.TabIndex = 36;
            this.grFacturasEntran.Text = "Facturas que Entran";
            // 
            // grdBancos
            // 
            this.grdBancos.DataMember = null;
            this.grdBancos.DataSource = this.dsCorteCaja1;
            this.grdBancos.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn12.Header.Caption = "Numero Cuenta";
            ultraGridColumn12.Header.VisiblePosition = 0;
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Width = 159;
            ultraGridColumn13.Header.VisiblePosition = 1;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn13.Width = 59;
            ultraGridColumn14.Header.Caption = "Banco";
            ultraGridColumn14.Header.VisiblePosition = 2;
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Width = 182;
            ultraGridColumn15.Header.VisiblePosition = 3;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15});
            ultraGridBand4.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridColumn16.Header.VisiblePosition = 0;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 12;
            ultraGridColumn17.Header.VisiblePosition = 1;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 12;
            ultraGridColumn18.Header.Caption = "Numero Transaccion";
            ultraGridColumn18.Header.VisiblePosition = 2;
            ultraGridColumn18.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Width = 88;
            ultraGridColumn19.Header.Caption = "Tipo Documento";
            ultraGridColumn19.Header.VisiblePosition = 3;
            ultraGridColumn19.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn19.Width = 91;
            ultraGridColumn20.Header.VisiblePosition = 4;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn20.Width = 8;
            appearance16.TextHAlignAsString = "Right";
            ultraGridColumn21.CellAppearance = appearance16;
            ultraGridColumn21.Format = "#,##0.00";
            ultraGridColumn21.Header.Caption = "Monto";
            ultraGridColumn21.Header.VisiblePosition = 5;
            ultraGridColumn21.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn21.Width = 93;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.Header.Caption = "Fecha";
            ultraGridColumn22.Header.VisiblePosition = 6;
            ultraGridColumn22.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.Width = 77;
            ultraGridColumn23.Header.VisiblePosition = 7;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.VisiblePosition = 8;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24});
            ultraGridBand5.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdBancos.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.grdBancos.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.grdBancos.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdBancos.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdBancos.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdBancos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdBancos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdBancos.Location = new System.Drawing.Point(0, 18);
            this.grdBancos.Name = "grdBancos";
            this.grdBancos.Size = new System.Drawing.Size(848, 203);
            this.grdBancos.TabIndex = 29;
            this.grdBancos.Text = "Bancos (Depositos y Notas Credito Pro Forma)";
            // 
            // dsCorteCaja1
            // 
            this.dsCorteCaja1.DataSetName = "dsCorteCaja";
            this.dsCorteCaja1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCorteCaja1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cFacturasConTarjetaCredito1
            // 
            this.cFacturasConTarjetaCredito1.conexion = null;
            this.cFacturasConTarjetaCredito1.fecha = new System.DateTime(0L);
            this.cFacturasConTarjetaCredito1.Location = new System.Drawing.Point(0, 18);
            this.cFacturasConTarjetaCredito1.Name = "cFacturasConTarjetaCredito1";
            this.cFacturasConTarjetaCredito1.Size = new System.Drawing.Size(848, 207);
            this.cFacturasConTarjetaCredito1.sucursal = null;
            this.cFacturasConTarjetaCredito1.TabIndex = 86;
            // 
            // grVales
            // 
            this.grVales.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn25.Header.VisiblePosition = 0;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.Width = 77;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn26.Header.Caption = "Fecha";
            ultraGridColumn26.Header.VisiblePosition = 1;
            ultraGridColumn26.Width = 60;
            ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance17.TextHAlignAsString = "Right";
            ultraGridColumn27.CellAppearance = appearance17;
            ultraGridColumn27.Format = "#,##0.00";
            ultraGridColumn27.Header.Caption = "Monto";
            ultraGridColumn27.Header.VisiblePosition = 2;
            ultraGridColumn27.Width = 113;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn28.Header.Caption = "Tipo";
            ultraGridColumn28.Header.VisiblePosition = 3;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 88;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn29.Header.Caption = "Autorizado Por";
            ultraGridColumn29.Header.VisiblePosition = 4;
            ultraGridColumn29.Width = 115;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn30.Header.Caption = "Entregado Por:";
            ultraGridColumn30.Header.VisiblePosition = 5;
            ultraGridColumn30.Width = 132;
            ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn31.Header.Caption = "Numero Cuenta";
            ultraGridColumn31.Header.VisiblePosition = 6;
            ultraGridColumn31.Width = 157;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn32.Header.Caption = "Banco";
            ultraGridColumn32.Header.VisiblePosition = 7;
            ultraGridColumn32.Width = 157;
            ultraGridColumn33.DataType = typeof(bool);
            ultraGridColumn33.DefaultCellValue = false;
            ultraGridColumn33.Header.VisiblePosition = 8;
            ultraGridColumn33.Width = 76;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33});
            ultraGridBand6.SummaryFooterCaption = "Totales";
            this.grVales.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.grVales.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grVales.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grVales.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grVales.DisplayLayout.Override.SummaryFooterAppearance = appearance20;
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.grVales.DisplayLayout.Override.SummaryValueAppearance = appearance21;
            this.grVales.Location = new System.Drawing.Point(0, 18);
            this.grVales.Name = "grVales";
            this.grVales.Size = new System.Drawing.Size(848, 209);
            this.grVales.TabIndex = 86;
            this.grVales.Text = "Vales Efectuados";
            // 
            // cDetalleComisiones1
            // 
            this.cDetalleComisiones1.Conexion = null;
            this.cDetalleComisiones1.FechaDesde = new System.DateTime(0L);
            this.cDetalleComisiones1.FechaHasta = new System.DateTime(0L);
            this.cDetalleComisiones1.Location = new System.Drawing.Point(0, 18);
            this.cDetalleComisiones1.Name = "cDetalleComisiones1";
            this.cDetalleComisiones1.Size = new System.Drawing.Size(848, 208);
            this.cDetalleComisiones1.Sucursal = null;
            this.cDetalleComisiones1.TabIndex = 86;
            // 
            // cDetalleRecibos1
            // 
            this.cDetalleRecibos1.Conexion = null;
            this.cDetalleRecibos1.Fecha = new System.DateTime(0L);
            this.cDetalleRecibos1.Location = new System.Drawing.Point(0, 18);
            this.cDetalleRecibos1.Name = "cDetalleRecibos1";
            this.cDetalleRecibos1.Size = new System.Drawing.Size(848, 227);
            this.cDetalleRecibos1.Sucursal = null;
            this.cDetalleRecibos1.TabIndex = 86;
            // 
            // cmbTiposPago
            // 
            this.cmbTiposPago.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "GASTOS";
            valueListItem1.DisplayText = "GASTOS Y COMPRAS";
            this.cmbTiposPago.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.cmbTiposPago.Location = new System.Drawing.Point(888, 56);
            this.cmbTiposPago.Name = "cmbTiposPago";
            this.cmbTiposPago.Size = new System.Drawing.Size(16, 21);
            this.cmbTiposPago.TabIndex = 67;
            this.cmbTiposPago.Visible = false;
            // 
            // ultraLabel1
            // 
            appearance22.FontData.BoldAsString = "False";
            appearance22.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance22;
            this.ultraLabel1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel1.Location = new System.Drawing.Point(81, 103);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(61, 17);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "VENTAS:";
            // 
            // ultraLabel2
            // 
            appearance23.FontData.BoldAsString = "False";
            appearance23.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance23;
            this.ultraLabel2.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel2.Location = new System.Drawing.Point(78, 126);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(64, 17);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "ABONOS:";
            // 
            // txtVentas
            // 
            appearance24.BackColorDisabled = System.Drawing.Color.White;
            appearance24.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtVentas.Appearance = appearance24;
            this.txtVentas.Enabled = false;
            this.txtVentas.FormatString = "#,##0.00";
            this.txtVentas.Location = new System.Drawing.Point(144, 101);
            this.txtVentas.Name = "txtVentas";
            this.txtVentas.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtVentas.PromptChar = ' ';
            this.txtVentas.Size = new System.Drawing.Size(136, 21);
            this.txtVentas.TabIndex = 2;
            this.txtVentas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVentas_KeyDown);
            // 
            // txtAbonos
            // 
            appearance25.BackColorDisabled = System.Drawing.Color.White;
            appearance25.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtAbonos.Appearance = appearance25;
            this.txtAbonos.Enabled = false;
            this.txtAbonos.FormatString = "#,##0.00";
            this.txtAbonos.Location = new System.Drawing.Point(144, 124);
            this.txtAbonos.Name = "txtAbonos";
            this.txtAbonos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtAbonos.PromptChar = ' ';
            this.txtAbonos.Size = new System.Drawing.Size(136, 21);
            this.txtAbonos.TabIndex = 3;
            this.txtAbonos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAbonos_KeyDown);
            // 
            // ultraLabel4
            // 
            appearance26.FontData.BoldAsString = "True";
            appearance26.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance26;
            this.ultraLabel4.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.ultraLabel4.Location = new System.Drawing.Point(331, 33);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(53, 20);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "Fecha:";
            // 
            // cmbFechaLiquidacion
            // 
            appearance27.FontData.BoldAsString = "False";
            appearance27.FontData.Name = "Times New Roman";
            appearance27.FontData.SizeInPoints = 11F;
            appearance27.TextHAlignAsString = "Center";
            this.cmbFechaLiquidacion.Appearance = appearance27;
            this.cmbFechaLiquidacion.DateButtons.Add(dateButton1);
            this.cmbFechaLiquidacion.Location = new System.Drawing.Point(387, 32);
            this.cmbFechaLiquidacion.Name = "cmbFechaLiquidacion";
            this.cmbFechaLiquidacion.NonAutoSizeHeight = 23;
            this.cmbFechaLiquidacion.Size = new System.Drawing.Size(123, 23);
            this.cmbFechaLiquidacion.TabIndex = 6;
            this.cmbFechaLiquidacion.ValueChanged += new System.EventHandler(this.cmbFechaLiquidacion_ValueChanged);
            this.cmbFechaLiquidacion.Leave += new System.EventHandler(this.cmbFechaLiquidacion_Leave);
            this.cmbFechaLiquidacion.ImeModeChanged += new System.EventHandler(this.cmbFechaLiquidacion_ImeModeChanged);
            this.cmbFechaLiquidacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaLiquidacion_KeyDown);
            // 
            // grDesgloseEfectivo
            // 
            this.grDesgloseEfectivo.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn34.Header.VisiblePosition = 0;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn35.Header.Caption = "Descripcion";
            ultraGridColumn35.Header.VisiblePosition = 1;
            ultraGridColumn35.Width = 113;
            appearance28.TextHAlignAsString = "Right";
            ultraGridColumn36.CellAppearance = appearance28;
            ultraGridColumn36.Format = "#,##0.00";
            ultraGridColumn36.Header.Caption = "Total";
            ultraGridColumn36.Header.VisiblePosition = 2;
            ultraGridColumn36.Width = 98;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36});
            this.grDesgloseEfectivo.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.grDesgloseEfectivo.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDesgloseEfectivo.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDesgloseEfectivo.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grDesgloseEfectivo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grDesgloseEfectivo.DisplayLayout.Override.SummaryFooterAppearance = appearance29;
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.grDesgloseEfectivo.DisplayLayout.Override.SummaryValueAppearance = appearance30;
            this.grDesgloseEfectivo.Location = new System.Drawing.Point(592, 152);
            this.grDesgloseEfectivo.Name = "grDesgloseEfectivo";
            this.grDesgloseEfectivo.Size = new System.Drawing.Size(232, 168);
            this.grDesgloseEfectivo.TabIndex = 7;
            this.grDesgloseEfectivo.Text = "POR FAVOR DETALLE EL EFECTIVO";
            this.grDesgloseEfectivo.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDesgloseEfectivo_AfterCellUpdate);
            this.grDesgloseEfectivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDesgloseEfectivo_KeyDown);
            // 
            // ultraDockManager1
            // 
            dockAreaPane1.DockedBefore = new System.Guid("0f5b1522-d8ca-4ff9-9f91-a0a0c170a024");
            dockableControlPane1.Control = this.grFacturasEntran;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(-1, 221);
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(16, 144, 416, 112);
            dockableControlPane1.Pinned = false;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Facturas que Entran";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(912, 150);
            dockAreaPane2.DockedBefore = new System.Guid("69b9ccbb-5d3c-445d-8cc4-a17899be8624");
            dockAreaPane2.FloatingLocation = new System.Drawing.Point(37, 734);
            dockAreaPane2.Size = new System.Drawing.Size(896, 187);
            dockAreaPane3.DockedBefore = new System.Guid("dafbb48b-d223-4a5f-85cf-6870a2cd7edf");
            dockableControlPane2.Control = this.grdBancos;
            dockableControlPane2.FlyoutSize = new System.Drawing.Size(-1, 221);
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(448, 152, 440, 312);
            dockableControlPane2.Pinned = false;
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockableControlPane2.Text = "Depositos y Notas de Credito Proforma";
            dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2});
            dockAreaPane3.Size = new System.Drawing.Size(912, 95);
            dockAreaPane4.DockedBefore = new System.Guid("c708cfbd-11bd-48e8-a72d-2c1c1b718823");
            dockableControlPane3.Control = this.cFacturasConTarjetaCredito1;
            dockableControlPane3.FlyoutSize = new System.Drawing.Size(-1, 225);
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(168, 128, 600, 200);
            dockableControlPane3.Pinned = false;
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            dockableControlPane3.Text = "Facturas Pagadas con Tarjeta de Credito";
            dockAreaPane4.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3});
            dockAreaPane4.Size = new System.Drawing.Size(832, 95);
            dockAreaPane5.DockedBefore = new System.Guid("444c634a-a060-4c83-8959-6c1d520d21c8");
            dockableControlPane4.Control = this.grVales;
            dockableControlPane4.FlyoutSize = new System.Drawing.Size(-1, 227);
            dockableControlPane4.OriginalControlBounds = new System.Drawing.Rectangle(320, 168, 352, 144);
            dockableControlPane4.Pinned = false;
            dockableControlPane4.Size = new System.Drawing.Size(100, 100);
            dockableControlPane4.Text = "Vales";
            dockAreaPane5.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane4});
            dockAreaPane5.Size = new System.Drawing.Size(832, 95);
            dockAreaPane6.DockedBefore = new System.Guid("e2c58e7e-388c-4c8e-97c0-c4fc2e3077f2");
            dockableControlPane5.Control = this.cDetalleComisiones1;
            dockableControlPane5.FlyoutSize = new System.Drawing.Size(-1, 226);
            dockableControlPane5.OriginalControlBounds = new System.Drawing.Rectangle(24, 240, 800, 192);
            dockableControlPane5.Pinned = false;
            dockableControlPane5.Size = new System.Drawing.Size(100, 100);
            dockableControlPane5.Text = "Comisiones";
            dockAreaPane6.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane5});
            dockAreaPane6.Size = new System.Drawing.Size(848, 95);
            dockableControlPane6.Control = this.cDetalleRecibos1;
            dockableControlPane6.FlyoutSize = new System.Drawing.Size(-1, 245);
            dockableControlPane6.OriginalControlBounds = new System.Drawing.Rectangle(88, 240, 664, 192);
            dockableControlPane6.Pinned = false;
            dockableControlPane6.Size = new System.Drawing.Size(100, 100);
            dockableControlPane6.Text = "Recibos";
            dockAreaPane7.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane6});
            dockAreaPane7.Size = new System.Drawing.Size(848, 245);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3,
            dockAreaPane4,
            dockAreaPane5,
            dockAreaPane6,
            dockAreaPane7});
            this.ultraDockManager1.HostControl = this;
            // 
            // _frmCorteDeCajaUnpinnedTabAreaLeft
            // 
            this._frmCorteDeCajaUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._frmCorteDeCajaUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._frmCorteDeCajaUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._frmCorteDeCajaUnpinnedTabAreaLeft.Name = "_frmCorteDeCajaUnpinnedTabAreaLeft";
            this._frmCorteDeCajaUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._frmCorteDeCajaUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 678);
            this._frmCorteDeCajaUnpinnedTabAreaLeft.TabIndex = 13;
            // 
            // _frmCorteDeCajaUnpinnedTabAreaRight
            // 
            this._frmCorteDeCajaUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._frmCorteDeCajaUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._frmCorteDeCajaUnpinnedTabAreaRight.Location = new System.Drawing.Point(848, 0);
            this._frmCorteDeCajaUnpinnedTabAreaRight.Name = "_frmCorteDeCajaUnpinnedTabAreaRight";
            this._frmCorteDeCajaUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._frmCorteDeCajaUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 678);
            this._frmCorteDeCajaUnpinnedTabAreaRight.TabIndex = 14;
            // 
            // _frmCorteDeCajaUnpinnedTabAreaTop
            // 
            this._frmCorteDeCajaUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._frmCorteDeCajaUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._frmCorteDeCajaUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._frmCorteDeCajaUnpinnedTabAreaTop.Name = "_frmCorteDeCajaUnpinnedTabAreaTop";
            this._frmCorteDeCajaUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._frmCorteDeCajaUnpinnedTabAreaTop.Size = new System.Drawing.Size(848, 0);
            this._frmCorteDeCajaUnpinnedTabAreaTop.TabIndex = 15;
            // 
            // _frmCorteDeCajaUnpinnedTabAreaBottom
            // 
            this._frmCorteDeCajaUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._frmCorteDeCajaUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._frmCorteDeCajaUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 657);
            this._frmCorteDeCajaUnpinnedTabAreaBottom.Name = "_frmCorteDeCajaUnpinnedTabAreaBottom";
            this._frmCorteDeCajaUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._frmCorteDeCajaUnpinnedTabAreaBottom.Size = new System.Drawing.Size(848, 21);
            this._frmCorteDeCajaUnpinnedTabAreaBottom.TabIndex = 16;
            // 
            // _frmCorteDeCajaAutoHideControl
            // 
            this._frmCorteDeCajaAutoHideControl.Controls.Add(this.dockableWindow2);
            this._frmCorteDeCajaAutoHideControl.Controls.Add(this.dockableWindow1);
            this._frmCorteDeCajaAutoHideControl.Controls.Add(this.dockableWindow3);
            this._frmCorteDeCajaAutoHideControl.Controls.Add(this.dockableWindow4);
            this._frmCorteDeCajaAutoHideControl.Controls.Add(this.dockableWindow5);
            this._frmCorteDeCajaAutoHideControl.Controls.Add(this.dockableWindow6);
            this._frmCorteDeCajaAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._frmCorteDeCajaAutoHideControl.Location = new System.Drawing.Point(0, 431);
            this._frmCorteDeCajaAutoHideControl.Name = "_frmCorteDeCajaAutoHideControl";
            this._frmCorteDeCajaAutoHideControl.Owner = this.ultraDockManager1;
            this._frmCorteDeCajaAutoHideControl.Size = new System.Drawing.Size(848, 226);
            this._frmCorteDeCajaAutoHideControl.TabIndex = 17;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this.grFacturasEntran);
            this.dockableWindow2.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this.ultraDockManager1;
            this.dockableWindow2.Size = new System.Drawing.Size(848, 221);
            this.dockableWindow2.TabIndex = 83;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.grdBancos);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(848, 221);
            this.dockableWindow1.TabIndex = 84;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this.cFacturasConTarjetaCredito1);
            this.dockableWindow3.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this.ultraDockManager1;
            this.dockableWindow3.Size = new System.Drawing.Size(848, 225);
            this.dockableWindow3.TabIndex = 85;
            // 
            // dockableWindow4
            // 
            this.dockableWindow4.Controls.Add(this.grVales);
            this.dockableWindow4.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow4.Name = "dockableWindow4";
            this.dockableWindow4.Owner = this.ultraDockManager1;
            this.dockableWindow4.Size = new System.Drawing.Size(848, 227);
            this.dockableWindow4.TabIndex = 86;
            // 
            // dockableWindow5
            // 
            this.dockableWindow5.Controls.Add(this.cDetalleComisiones1);
            this.dockableWindow5.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow5.Name = "dockableWindow5";
            this.dockableWindow5.Owner = this.ultraDockManager1;
            this.dockableWindow5.Size = new System.Drawing.Size(848, 226);
            this.dockableWindow5.TabIndex = 87;
            // 
            // dockableWindow6
            // 
            this.dockableWindow6.Controls.Add(this.cDetalleRecibos1);
            this.dockableWindow6.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow6.Name = "dockableWindow6";
            this.dockableWindow6.Owner = this.ultraDockManager1;
            this.dockableWindow6.Size = new System.Drawing.Size(848, 245);
            this.dockableWindow6.TabIndex = 88;
            // 
            // txTotaltMontoEfectivo
            // 
            appearance31.BackColorDisabled = System.Drawing.Color.White;
            appearance31.ForeColorDisabled = System.Drawing.Color.Black;
            this.txTotaltMontoEfectivo.Appearance = appearance31;
            this.txTotaltMontoEfectivo.Enabled = false;
            this.txTotaltMontoEfectivo.FormatString = "#,##0.00";
            this.txTotaltMontoEfectivo.Location = new System.Drawing.Point(456, 152);
            this.txTotaltMontoEfectivo.Name = "txTotaltMontoEfectivo";
            this.txTotaltMontoEfectivo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txTotaltMontoEfectivo.PromptChar = ' ';
            this.txTotaltMontoEfectivo.Size = new System.Drawing.Size(128, 21);
            this.txTotaltMontoEfectivo.TabIndex = 21;
            // 
            // ultraLabel5
            // 
            appearance32.FontData.BoldAsString = "False";
            appearance32.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance32;
            this.ultraLabel5.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel5.Location = new System.Drawing.Point(332, 154);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(120, 17);
            this.ultraLabel5.TabIndex = 19;
            this.ultraLabel5.Text = "TOTAL EFECTIVO:";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(16, 424);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(792, 8);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            // 
            // grPagosLiquidacion
            // 
            this.grPagosLiquidacion.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn37.EditorComponent = this.cmbTiposPago;
            ultraGridColumn37.Header.Caption = "Pago";
            ultraGridColumn37.Header.VisiblePosition = 2;
            ultraGridColumn37.Width = 65;
            appearance36.TextHAlignAsString = "Right";
            ultraGridColumn38.CellAppearance = appearance36;
            ultraGridColumn38.Format = "#,##0.00";
            ultraGridColumn38.Header.Caption = "Monto";
            ultraGridColumn38.Header.VisiblePosition = 3;
            ultraGridColumn38.Width = 96;
            ultraGridColumn39.DataType = typeof(bool);
            ultraGridColumn39.DefaultCellValue = false;
            ultraGridColumn39.Header.Caption = "Dep.";
            ultraGridColumn39.Header.VisiblePosition = 4;
            ultraGridColumn39.Width = 29;
            ultraGridColumn40.DataType = typeof(bool);
            ultraGridColumn40.DefaultCellValue = true;
            ultraGridColumn40.Header.Caption = "Pend.";
            ultraGridColumn40.Header.VisiblePosition = 5;
            ultraGridColumn40.Width = 28;
            ultraGridColumn41.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn41.Header.Caption = "No.Trans.";
            ultraGridColumn41.Header.VisiblePosition = 6;
            ultraGridColumn41.Width = 66;
            ultraGridColumn42.DataType = typeof(System.DateTime);
            ultraGridColumn42.Header.Caption = "Fecha Liq.";
            ultraGridColumn42.Header.VisiblePosition = 1;
            ultraGridColumn42.Width = 50;
            ultraGridColumn43.Header.Caption = "Id Liq.";
            ultraGridColumn43.Header.VisiblePosition = 0;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn43.Width = 35;
            ultraGridColumn44.Header.VisiblePosition = 7;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn44.Width = 66;
            ultraGridColumn45.Header.VisiblePosition = 8;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn45.Width = 70;
            ultraGridColumn46.DataType = typeof(bool);
            ultraGridColumn46.DefaultCellValue = false;
            ultraGridColumn46.Header.VisiblePosition = 9;
            ultraGridColumn46.Width = 29;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46});
            ultraGridBand8.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand8.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand8.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand8.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ultraGridBand8.SummaryFooterCaption = "Totales";
            this.grPagosLiquidacion.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.grPagosLiquidacion.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grPagosLiquidacion.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grPagosLiquidacion.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grPagosLiquidacion.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.grPagosLiquidacion.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grPagosLiquidacion.DisplayLayout.Override.SummaryFooterAppearance = appearance37;
            appearance38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.grPagosLiquidacion.DisplayLayout.Override.SummaryValueAppearance = appearance38;
            this.grPagosLiquidacion.Location = new System.Drawing.Point(19, 440);
            this.grPagosLiquidacion.Name = "grPagosLiquidacion";
            this.grPagosLiquidacion.Size = new System.Drawing.Size(384, 136);
            this.grPagosLiquidacion.TabIndex = 28;
            this.grPagosLiquidacion.Text = "PAGO DE LA LIQUIDACION";
            this.grPagosLiquidacion.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grPagosLiquidacion_AfterCellUpdate);
            this.grPagosLiquidacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grPagosLiquidacion_KeyDown);
            this.grPagosLiquidacion.BeforeRowInsert += new Infragistics.Win.UltraWinGrid.BeforeRowInsertEventHandler(this.grPagosLiquidacion_BeforeRowInsert);
            this.grPagosLiquidacion.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grPagosLiquidacion_AfterRowInsert);
            this.grPagosLiquidacion.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grPagosLiquidacion_CellChange);
            this.grPagosLiquidacion.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grPagosLiquidacion_BeforeCellUpdate);
            // 
            // grdDocumentosRealizar
            // 
            this.grdDocumentosRealizar.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn47.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn47.Header.Caption = "Pago";
            ultraGridColumn47.Header.VisiblePosition = 2;
            ultraGridColumn47.Width = 75;
            ultraGridColumn48.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance39.TextHAlignAsString = "Right";
            ultraGridColumn48.CellAppearance = appearance39;
            ultraGridColumn48.Format = "#,##0.00";
            ultraGridColumn48.Header.Caption = "Monto";
            ultraGridColumn48.Header.VisiblePosition = 3;
            ultraGridColumn48.Width = 80;
            ultraGridColumn49.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn49.Header.Caption = "Fecha Liq.";
            ultraGridColumn49.Header.VisiblePosition = 1;
            ultraGridColumn49.Width = 53;
            ultraGridColumn50.Header.Caption = "Emisor";
            ultraGridColumn50.Header.VisiblePosition = 4;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn50.Width = 85;
            ultraGridColumn51.Header.Caption = "Seleccionar";
            ultraGridColumn51.Header.VisiblePosition = 5;
            ultraGridColumn51.Hidden = true;
            ultraGridColumn51.Width = 31;
            ultraGridColumn52.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn52.Header.Caption = "No.Trans.";
            ultraGridColumn52.Header.VisiblePosition = 8;
            ultraGridColumn52.Width = 64;
            ultraGridColumn53.Header.Caption = "Dep.";
            ultraGridColumn53.Header.VisiblePosition = 6;
            ultraGridColumn53.Width = 37;
            ultraGridColumn54.Header.Caption = "Pend.";
            ultraGridColumn54.Header.VisiblePosition = 7;
            ultraGridColumn54.Width = 29;
            ultraGridColumn55.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn55.Header.Caption = "Id Liq.";
            ultraGridColumn55.Header.VisiblePosition = 0;
            ultraGridColumn55.Hidden = true;
            ultraGridColumn55.Width = 37;
            ultraGridColumn56.Header.VisiblePosition = 9;
            ultraGridColumn56.Hidden = true;
            ultraGridColumn57.Header.VisiblePosition = 10;
            ultraGridColumn57.Hidden = true;
            ultraGridColumn58.DataType = typeof(bool);
            ultraGridColumn58.DefaultCellValue = false;
            ultraGridColumn58.Header.VisiblePosition = 11;
            ultraGridColumn58.Width = 33;
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58});
            this.grdDocumentosRealizar.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.grdDocumentosRealizar.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDocumentosRealizar.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDocumentosRealizar.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdDocumentosRealizar.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDocumentosRealizar.Location = new System.Drawing.Point(432, 440);
            this.grdDocumentosRealizar.Name = "grdDocumentosRealizar";
            this.grdDocumentosRealizar.Size = new System.Drawing.Size(392, 136);
            this.grdDocumentosRealizar.TabIndex = 32;
            this.grdDocumentosRealizar.Text = "DOCUMENTOS PENDIENTES";
            this.grdDocumentosRealizar.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDocumentosRealizar_AfterCellUpdate);
            this.grdDocumentosRealizar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDocumentosRealizar_KeyDown);
            this.grdDocumentosRealizar.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDocumentosRealizar_CellChange);
            // 
            // cmdLImpiar
            // 
            this.cmdLImpiar.Location = new System.Drawing.Point(536, 621);
            this.cmdLImpiar.Name = "cmdLImpiar";
            this.cmdLImpiar.Size = new System.Drawing.Size(120, 32);
            this.cmdLImpiar.TabIndex = 34;
            this.cmdLImpiar.Text = "Limpiar";
            this.cmdLImpiar.Click += new System.EventHandler(this.cmdLImpiar_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.Location = new System.Drawing.Point(656, 621);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(128, 32);
            this.cmdSalir.TabIndex = 35;
            this.cmdSalir.Text = "Cancelar";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // ultraLabel7
            // 
            appearance40.FontData.BoldAsString = "True";
            appearance40.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance40;
            this.ultraLabel7.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.ultraLabel7.Location = new System.Drawing.Point(240, 8);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(148, 20);
            this.ultraLabel7.TabIndex = 37;
            this.ultraLabel7.Text = "LIQUIDACION DE";
            // 
            // txtSucursal
            // 
            appearance41.BackColorDisabled = System.Drawing.Color.White;
            appearance41.ForeColorDisabled = System.Drawing.Color.Black;
            appearance41.TextHAlignAsString = "Center";
            this.txtSucursal.Appearance = appearance41;
            this.txtSucursal.Enabled = false;
            this.txtSucursal.Location = new System.Drawing.Point(888, 56);
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Size = new System.Drawing.Size(8, 21);
            this.txtSucursal.TabIndex = 38;
            this.txtSucursal.Visible = false;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 510);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(912, 155);
            this.windowDockingArea1.TabIndex = 39;
            // 
            // cmbSucursal
            // 
            this.cmbSucursal.CheckedListSettings.CheckStateMember = "";
            this.cmbSucursal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            appearance42.BackColorDisabled = System.Drawing.Color.White;
            appearance42.ForeColorDisabled = System.Drawing.Color.Black;
            appearance42.TextHAlignAsString = "Center";
            this.cmbSucursal.Appearance = appearance42;
            this.cmbSucursal.Enabled = false;
            this.cmbSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.cmbSucursal.Location = new System.Drawing.Point(888, 56);
            this.cmbSucursal.Name = "cmbSucursal";
            this.cmbSucursal.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbSucursal.Size = new System.Drawing.Size(8, 25);
            this.cmbSucursal.TabIndex = 41;
            this.cmbSucursal.Visible = false;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea2.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this.ultraDockManager1;
            this.windowDockingArea2.Size = new System.Drawing.Size(896, 187);
            this.windowDockingArea2.TabIndex = 0;
            // 
            // cmdGuardarPagos
            // 
            this.cmdGuardarPagos.Location = new System.Drawing.Point(16, 578);
            this.cmdGuardarPagos.Name = "cmdGuardarPagos";
            this.cmdGuardarPagos.Size = new System.Drawing.Size(184, 36);
            this.cmdGuardarPagos.TabIndex = 42;
            this.cmdGuardarPagos.Text = "1. Guardar Pagos";
            this.cmdGuardarPagos.Click += new System.EventHandler(this.cmdProcesadorDocumentos_Click);
            // 
            // cmdGuardarPendientes
            // 
            this.cmdGuardarPendientes.Location = new System.Drawing.Point(432, 578);
            this.cmdGuardarPendientes.Name = "cmdGuardarPendientes";
            this.cmdGuardarPendientes.Size = new System.Drawing.Size(184, 36);
            this.cmdGuardarPendientes.TabIndex = 43;
            this.cmdGuardarPendientes.Text = "2. Modificar Pendientes y Actualizar Liquidacion";
            this.cmdGuardarPendientes.Click += new System.EventHandler(this.cmdGuardarPendientes_Click);
            // 
            // txtIdLiquidacion
            // 
            this.txtIdLiquidacion.Location = new System.Drawing.Point(888, 56);
            this.txtIdLiquidacion.Name = "txtIdLiquidacion";
            this.txtIdLiquidacion.PromptChar = ' ';
            this.txtIdLiquidacion.ReadOnly = true;
            this.txtIdLiquidacion.Size = new System.Drawing.Size(8, 21);
            this.txtIdLiquidacion.TabIndex = 44;
            this.txtIdLiquidacion.Visible = false;
            // 
            // ultraLabel3
            // 
            appearance43.FontData.BoldAsString = "True";
            appearance43.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance43;
            this.ultraLabel3.Location = new System.Drawing.Point(888, 56);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(8, 14);
            this.ultraLabel3.TabIndex = 45;
            this.ultraLabel3.Text = "Liquidacion Id:";
            this.ultraLabel3.Visible = false;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(416, 621);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(120, 32);
            this.ultraButton1.TabIndex = 46;
            this.ultraButton1.Text = "DesHacer Todo";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // windowDockingArea3
            // 
            this.windowDockingArea3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea3.Location = new System.Drawing.Point(0, 410);
            this.windowDockingArea3.Name = "windowDockingArea3";
            this.windowDockingArea3.Owner = this.ultraDockManager1;
            this.windowDockingArea3.Size = new System.Drawing.Size(912, 100);
            this.windowDockingArea3.TabIndex = 47;
            // 
            // txtSuman
            // 
            appearance44.BackColorDisabled = System.Drawing.Color.White;
            appearance44.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtSuman.Appearance = appearance44;
            this.txtSuman.Enabled = false;
            this.txtSuman.FormatString = "#,##0.00";
            this.txtSuman.Location = new System.Drawing.Point(144, 152);
            this.txtSuman.Name = "txtSuman";
            this.txtSuman.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtSuman.PromptChar = ' ';
            this.txtSuman.Size = new System.Drawing.Size(136, 21);
            this.txtSuman.TabIndex = 49;
            // 
            // ultraLabel6
            // 
            appearance45.FontData.BoldAsString = "True";
            appearance45.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance45;
            this.ultraLabel6.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel6.Location = new System.Drawing.Point(84, 154);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(58, 17);
            this.ultraLabel6.TabIndex = 48;
            this.ultraLabel6.Text = "SUMAN:";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(144, 142);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(136, 8);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            // 
            // txtCheques
            // 
            appearance46.BackColorDisabled = System.Drawing.Color.White;
            appearance46.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtCheques.Appearance = appearance46;
            this.txtCheques.Enabled = false;
            this.txtCheques.FormatString = "#,##0.00";
            this.txtCheques.Location = new System.Drawing.Point(144, 176);
            this.txtCheques.Name = "txtCheques";
            this.txtCheques.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtCheques.PromptChar = ' ';
            this.txtCheques.Size = new System.Drawing.Size(136, 21);
            this.txtCheques.TabIndex = 52;
            // 
            // ultraLabel8
            // 
            appearance47.FontData.BoldAsString = "False";
            appearance47.TextHAlignAsString = "Right";
            this.ultraLabel8.Appearance = appearance47;
            this.ultraLabel8.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel8.Location = new System.Drawing.Point(72, 178);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(70, 17);
            this.ultraLabel8.TabIndex = 51;
            this.ultraLabel8.Text = "CHEQUES:";
            // 
            // ultraLabel9
            // 
            appearance48.FontData.BoldAsString = "False";
            appearance48.TextHAlignAsString = "Right";
            this.ultraLabel9.Appearance = appearance48;
            this.ultraLabel9.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel9.Location = new System.Drawing.Point(-9, 202);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(151, 17);
            this.ultraLabel9.TabIndex = 53;
            this.ultraLabel9.Text = "DEPOSITOS A CUENTA:";
            // 
            // txtDepositos
            // 
            appearance49.BackColorDisabled = System.Drawing.Color.White;
            appearance49.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtDepositos.Appearance = appearance49;
            this.txtDepositos.Enabled = false;
            this.txtDepositos.FormatString = "#,##0.00";
            this.txtDepositos.Location = new System.Drawing.Point(144, 200);
            this.txtDepositos.Name = "txtDepositos";
            this.txtDepositos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtDepositos.PromptChar = ' ';
            this.txtDepositos.Size = new System.Drawing.Size(136, 21);
            this.txtDepositos.TabIndex = 54;
            // 
            // grTarjetas
            // 
            this.grTarjetas.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn59.Header.VisiblePosition = 0;
            ultraGridColumn59.Hidden = true;
            ultraGridColumn60.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn60.Header.Caption = "Descripcion";
            ultraGridColumn60.Header.VisiblePosition = 1;
            ultraGridColumn60.Width = 157;
            appearance50.TextHAlignAsString = "Right";
            ultraGridColumn61.CellAppearance = appearance50;
            ultraGridColumn61.Format = "#,##0.00";
            ultraGridColumn61.Header.Caption = "Total";
            ultraGridColumn61.Header.VisiblePosition = 2;
            ultraGridColumn61.Width = 140;
            ultraGridColumn62.DataType = typeof(bool);
            ultraGridColumn62.DefaultCellValue = false;
            ultraGridColumn62.Header.VisiblePosition = 3;
            ultraGridColumn62.Width = 49;
            ultraGridBand10.Columns.AddRange(new object[] {
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62});
            this.grTarjetas.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            this.grTarjetas.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grTarjetas.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grTarjetas.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grTarjetas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grTarjetas.DisplayLayout.Override.SummaryFooterAppearance = appearance51;
            appearance52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.grTarjetas.DisplayLayout.Override.SummaryValueAppearance = appearance52;
            this.grTarjetas.Location = new System.Drawing.Point(19, 328);
            this.grTarjetas.Name = "grTarjetas";
            this.grTarjetas.Size = new System.Drawing.Size(384, 96);
            this.grTarjetas.TabIndex = 55;
            this.grTarjetas.Text = "DETALLE DE LAS TARJETA DE CREDITO";
            // 
            // grdVales
            // 
            this.grdVales.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn63.Header.Caption = "idtipo";
            ultraGridColumn63.Header.VisiblePosition = 0;
            ultraGridColumn63.Hidden = true;
            ultraGridColumn64.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn64.Header.Caption = "Descripcion";
            ultraGridColumn64.Header.VisiblePosition = 1;
            ultraGridColumn64.Width = 198;
            appearance53.TextHAlignAsString = "Right";
            ultraGridColumn65.CellAppearance = appearance53;
            ultraGridColumn65.Format = "#,##0.00";
            ultraGridColumn65.Header.Caption = "Total";
            ultraGridColumn65.Header.VisiblePosition = 2;
            ultraGridColumn65.Width = 111;
            ultraGridColumn66.DataType = typeof(bool);
            ultraGridColumn66.DefaultCellValue = false;
            ultraGridColumn66.Header.VisiblePosition = 3;
            ultraGridColumn66.Width = 44;
            ultraGridBand11.Columns.AddRange(new object[] {
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66});
            this.grdVales.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
            this.grdVales.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdVales.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdVales.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdVales.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grdVales.DisplayLayout.Override.SummaryFooterAppearance = appearance54;
            appearance55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.grdVales.DisplayLayout.Override.SummaryValueAppearance = appearance55;
            this.grdVales.Location = new System.Drawing.Point(432, 328);
            this.grdVales.Name = "grdVales";
            this.grdVales.Size = new System.Drawing.Size(391, 96);
            this.grdVales.TabIndex = 56;
            this.grdVales.Text = "DETALLE DE LOS VALES POSTEADOS";
            // 
            // txtValesBanco
            // 
            appearance56.BackColorDisabled = System.Drawing.Color.White;
            appearance56.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtValesBanco.Appearance = appearance56;
            this.txtValesBanco.Enabled = false;
            this.txtValesBanco.FormatString = "#,##0.00";
            this.txtValesBanco.Location = new System.Drawing.Point(456, 176);
            this.txtValesBanco.Name = "txtValesBanco";
            this.txtValesBanco.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtValesBanco.PromptChar = ' ';
            this.txtValesBanco.Size = new System.Drawing.Size(128, 21);
            this.txtValesBanco.TabIndex = 60;
            // 
            // ultraLabel10
            // 
            appearance57.FontData.BoldAsString = "False";
            appearance57.TextHAlignAsString = "Right";
            this.ultraLabel10.Appearance = appearance57;
            this.ultraLabel10.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel10.Location = new System.Drawing.Point(400, 178);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(52, 17);
            this.ultraLabel10.TabIndex = 59;
            this.ultraLabel10.Text = "VALES:";
            // 
            // txtTarjetaCredito
            // 
            appearance58.BackColorDisabled = System.Drawing.Color.White;
            appearance58.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtTarjetaCredito.Appearance = appearance58;
            this.txtTarjetaCredito.Enabled = false;
            this.txtTarjetaCredito.FormatString = "#,##0.00";
            this.txtTarjetaCredito.Location = new System.Drawing.Point(456, 200);
            this.txtTarjetaCredito.Name = "txtTarjetaCredito";
            this.txtTarjetaCredito.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTarjetaCredito.PromptChar = ' ';
            this.txtTarjetaCredito.Size = new System.Drawing.Size(128, 21);
            this.txtTarjetaCredito.TabIndex = 62;
            // 
            // ultraLabel11
            // 
            appearance59.FontData.BoldAsString = "False";
            appearance59.TextHAlignAsString = "Right";
            this.ultraLabel11.Appearance = appearance59;
            this.ultraLabel11.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel11.Location = new System.Drawing.Point(295, 202);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(157, 17);
            this.ultraLabel11.TabIndex = 61;
            this.ultraLabel11.Text = "TARJETAS DE CREDITO:";
            // 
            // txtTotalColumna1
            // 
            appearance60.BackColorDisabled = System.Drawing.Color.White;
            appearance60.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtTotalColumna1.Appearance = appearance60;
            this.txtTotalColumna1.Enabled = false;
            this.txtTotalColumna1.FormatString = "#,##0.00";
            this.txtTotalColumna1.Location = new System.Drawing.Point(144, 274);
            this.txtTotalColumna1.Name = "txtTotalColumna1";
            this.txtTotalColumna1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTotalColumna1.PromptChar = ' ';
            this.txtTotalColumna1.Size = new System.Drawing.Size(136, 21);
            this.txtTotalColumna1.TabIndex = 64;
            // 
            // ultraLabel12
            // 
            appearance61.FontData.BoldAsString = "True";
            appearance61.TextHAlignAsString = "Right";
            this.ultraLabel12.Appearance = appearance61;
            this.ultraLabel12.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel12.Location = new System.Drawing.Point(86, 276);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(56, 17);
            this.ultraLabel12.TabIndex = 63;
            this.ultraLabel12.Text = "TOTAL:";
            // 
            // txtTotalColumna2
            // 
            appearance62.BackColorDisabled = System.Drawing.Color.White;
            appearance62.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtTotalColumna2.Appearance = appearance62;
            this.txtTotalColumna2.Enabled = false;
            this.txtTotalColumna2.FormatString = "#,##0.00";
            this.txtTotalColumna2.Location = new System.Drawing.Point(456, 274);
            this.txtTotalColumna2.Name = "txtTotalColumna2";
            this.txtTotalColumna2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTotalColumna2.PromptChar = ' ';
            this.txtTotalColumna2.Size = new System.Drawing.Size(128, 21);
            this.txtTotalColumna2.TabIndex = 66;
            // 
            // ultraLabel13
            // 
            appearance63.FontData.BoldAsString = "True";
            appearance63.TextHAlignAsString = "Right";
            this.ultraLabel13.Appearance = appearance63;
            this.ultraLabel13.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel13.Location = new System.Drawing.Point(396, 276);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(56, 17);
            this.ultraLabel13.TabIndex = 65;
            this.ultraLabel13.Text = "TOTAL:";
            // 
            // ultraLabel14
            // 
            appearance64.FontData.BoldAsString = "False";
            appearance64.TextHAlignAsString = "Right";
            this.ultraLabel14.Appearance = appearance64;
            this.ultraLabel14.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel14.Location = new System.Drawing.Point(391, 226);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(61, 17);
            this.ultraLabel14.TabIndex = 68;
            this.ultraLabel14.Text = "GASTOS:";
            // 
            // txtGastos
            // 
            appearance65.BackColorDisabled = System.Drawing.Color.White;
            appearance65.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtGastos.Appearance = appearance65;
            this.txtGastos.FormatString = "#,##0.00";
            this.txtGastos.Location = new System.Drawing.Point(456, 224);
            this.txtGastos.Name = "txtGastos";
            this.txtGastos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtGastos.PromptChar = ' ';
            this.txtGastos.Size = new System.Drawing.Size(128, 21);
            this.txtGastos.TabIndex = 69;
            this.txtGastos.ValueChanged += new System.EventHandler(this.txtGastos_ValueChanged);
            this.txtGastos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGastos_KeyDown);
            // 
            // ultraLabel15
            // 
            appearance66.FontData.BoldAsString = "True";
            appearance66.TextHAlignAsString = "Right";
            this.ultraLabel15.Appearance = appearance66;
            this.ultraLabel15.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel15.Location = new System.Drawing.Point(272, 300);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(180, 17);
            this.ultraLabel15.TabIndex = 70;
            this.ultraLabel15.Text = "TOTAL VENTAS CREDITO:";
            // 
            // txtVentasCredito
            // 
            appearance67.BackColorDisabled = System.Drawing.Color.White;
            appearance67.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtVentasCredito.Appearance = appearance67;
            this.txtVentasCredito.Enabled = false;
            this.txtVentasCredito.FormatString = "#,##0.00";
            this.txtVentasCredito.Location = new System.Drawing.Point(456, 298);
            this.txtVentasCredito.Name = "txtVentasCredito";
            this.txtVentasCredito.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtVentasCredito.PromptChar = ' ';
            this.txtVentasCredito.Size = new System.Drawing.Size(128, 21);
            this.txtVentasCredito.TabIndex = 71;
            // 
            // cmdRecargarNOtasCreditoDepositos
            // 
            this.cmdRecargarNOtasCreditoDepositos.Location = new System.Drawing.Point(16, 648);
            this.cmdRecargarNOtasCreditoDepositos.Name = "cmdRecargarNOtasCreditoDepositos";
            this.cmdRecargarNOtasCreditoDepositos.Size = new System.Drawing.Size(8, 8);
            this.cmdRecargarNOtasCreditoDepositos.TabIndex = 72;
            this.cmdRecargarNOtasCreditoDepositos.Text = "Recargar Depositos y NC";
            this.cmdRecargarNOtasCreditoDepositos.Visible = false;
            this.cmdRecargarNOtasCreditoDepositos.Click += new System.EventHandler(this.cmdRecargarNOtasCreditoDepositos_Click);
            // 
            // cmdPostearDeposito
            // 
            this.cmdPostearDeposito.Location = new System.Drawing.Point(288, 621);
            this.cmdPostearDeposito.Name = "cmdPostearDeposito";
            this.cmdPostearDeposito.Size = new System.Drawing.Size(128, 32);
            this.cmdPostearDeposito.TabIndex = 73;
            this.cmdPostearDeposito.Text = "Postear un Deposito";
            this.cmdPostearDeposito.Click += new System.EventHandler(this.cmdPostearDeposito_Click);
            // 
            // txttotaldiferencia
            // 
            appearance68.BackColorDisabled = System.Drawing.Color.White;
            appearance68.ForeColorDisabled = System.Drawing.Color.Black;
            this.txttotaldiferencia.Appearance = appearance68;
            this.txttotaldiferencia.Enabled = false;
            this.txttotaldiferencia.FormatString = "#,##0.00";
            this.txttotaldiferencia.Location = new System.Drawing.Point(144, 298);
            this.txttotaldiferencia.Name = "txttotaldiferencia";
            this.txttotaldiferencia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txttotaldiferencia.PromptChar = ' ';
            this.txttotaldiferencia.Size = new System.Drawing.Size(136, 21);
            this.txttotaldiferencia.TabIndex = 75;
            // 
            // ultraLabel16
            // 
            appearance69.FontData.BoldAsString = "True";
            appearance69.TextHAlignAsString = "Right";
            this.ultraLabel16.Appearance = appearance69;
            this.ultraLabel16.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel16.Location = new System.Drawing.Point(48, 300);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(94, 17);
            this.ultraLabel16.TabIndex = 74;
            this.ultraLabel16.Text = "DIFERENCIA:";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.Controls.Add(this.chkGrid);
            this.groupBox3.Controls.Add(this.ultraLabel21);
            this.groupBox3.Controls.Add(this.txtCompras);
            this.groupBox3.Controls.Add(this.txtValDepositados);
            this.groupBox3.Controls.Add(this.ultraLabel20);
            this.groupBox3.Controls.Add(this.txtChkDepositados);
            this.groupBox3.Controls.Add(this.ultraLabel19);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.txtDepositos);
            this.groupBox3.Controls.Add(this.ultraLabel5);
            this.groupBox3.Controls.Add(this.txtValesBanco);
            this.groupBox3.Controls.Add(this.ultraLabel10);
            this.groupBox3.Controls.Add(this.txtTarjetaCredito);
            this.groupBox3.Controls.Add(this.ultraLabel11);
            this.groupBox3.Controls.Add(this.txtTotalColumna1);
            this.groupBox3.Controls.Add(this.ultraLabel12);
            this.groupBox3.Controls.Add(this.txtTotalColumna2);
            this.groupBox3.Controls.Add(this.ultraLabel13);
            this.groupBox3.Controls.Add(this.ultraLabel14);
            this.groupBox3.Controls.Add(this.txtGastos);
            this.groupBox3.Controls.Add(this.txtAbonos);
            this.groupBox3.Controls.Add(this.txttotaldiferencia);
            this.groupBox3.Controls.Add(this.ultraLabel16);
            this.groupBox3.Controls.Add(this.txtVentas);
            this.groupBox3.Controls.Add(this.ultraLabel2);
            this.groupBox3.Controls.Add(this.ultraLabel15);
            this.groupBox3.Controls.Add(this.ultraLabel9);
            this.groupBox3.Controls.Add(this.cmbSucursal);
            this.groupBox3.Controls.Add(this.txTotaltMontoEfectivo);
            this.groupBox3.Controls.Add(this.ultraLabel1);
            this.groupBox3.Controls.Add(this.txtSuman);
            this.groupBox3.Controls.Add(this.ultraLabel6);
            this.groupBox3.Controls.Add(this.groupBox2);
            this.groupBox3.Controls.Add(this.txtCheques);
            this.groupBox3.Controls.Add(this.ultraLabel8);
            this.groupBox3.Controls.Add(this.txtVentasCredito);
            this.groupBox3.Controls.Add(this.txtSucursal);
            this.groupBox3.Controls.Add(this.txtIdLiquidacion);
            this.groupBox3.Controls.Add(this.ultraLabel3);
            this.groupBox3.Controls.Add(this.cmbTiposPago);
            this.groupBox3.Controls.Add(this.grdVales);
            this.groupBox3.Controls.Add(this.grTarjetas);
            this.groupBox3.Controls.Add(this.grDesgloseEfectivo);
            this.groupBox3.Controls.Add(this.cmdGuardarPendientes);
            this.groupBox3.Controls.Add(this.cmdGuardarPagos);
            this.groupBox3.Controls.Add(this.grdDocumentosRealizar);
            this.groupBox3.Controls.Add(this.grPagosLiquidacion);
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Location = new System.Drawing.Point(1, -2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(847, 618);
            this.groupBox3.TabIndex = 76;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Detalle Liquidacion";
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // chkGrid
            // 
            this.chkGrid.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkGrid.Location = new System.Drawing.Point(696, 112);
            this.chkGrid.Name = "chkGrid";
            this.chkGrid.Size = new System.Drawing.Size(16, 20);
            this.chkGrid.TabIndex = 86;
            this.chkGrid.Visible = false;
            // 
            // ultraLabel21
            // 
            appearance70.FontData.BoldAsString = "False";
            appearance70.TextHAlignAsString = "Right";
            this.ultraLabel21.Appearance = appearance70;
            this.ultraLabel21.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel21.Location = new System.Drawing.Point(376, 251);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(76, 17);
            this.ultraLabel21.TabIndex = 85;
            this.ultraLabel21.Text = " COMPRAS:";
            // 
            // txtCompras
            // 
            appearance71.BackColorDisabled = System.Drawing.Color.White;
            appearance71.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtCompras.Appearance = appearance71;
            this.txtCompras.FormatString = "#,##0.00";
            this.txtCompras.Location = new System.Drawing.Point(456, 249);
            this.txtCompras.Name = "txtCompras";
            this.txtCompras.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtCompras.PromptChar = ' ';
            this.txtCompras.Size = new System.Drawing.Size(128, 21);
            this.txtCompras.TabIndex = 84;
            this.txtCompras.ValueChanged += new System.EventHandler(this.txtCompras_ValueChanged);
            this.txtCompras.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCompras_KeyDown);
            // 
            // txtValDepositados
            // 
            appearance72.BackColorDisabled = System.Drawing.Color.White;
            appearance72.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtValDepositados.Appearance = appearance72;
            this.txtValDepositados.Enabled = false;
            this.txtValDepositados.FormatString = "#,##0.00";
            this.txtValDepositados.Location = new System.Drawing.Point(144, 249);
            this.txtValDepositados.Name = "txtValDepositados";
            this.txtValDepositados.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtValDepositados.PromptChar = ' ';
            this.txtValDepositados.Size = new System.Drawing.Size(136, 21);
            this.txtValDepositados.TabIndex = 83;
            // 
            // ultraLabel20
            // 
            appearance73.FontData.BoldAsString = "False";
            appearance73.TextHAlignAsString = "Right";
            this.ultraLabel20.Appearance = appearance73;
            this.ultraLabel20.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel20.Location = new System.Drawing.Point(74, 251);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(68, 17);
            this.ultraLabel20.TabIndex = 82;
            this.ultraLabel20.Text = "VAL. DEP.";
            // 
            // txtChkDepositados
            // 
            appearance74.BackColorDisabled = System.Drawing.Color.White;
            appearance74.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtChkDepositados.Appearance = appearance74;
            this.txtChkDepositados.Enabled = false;
            this.txtChkDepositados.FormatString = "#,##0.00";
            this.txtChkDepositados.Location = new System.Drawing.Point(144, 224);
            this.txtChkDepositados.Name = "txtChkDepositados";
            this.txtChkDepositados.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtChkDepositados.PromptChar = ' ';
            this.txtChkDepositados.Size = new System.Drawing.Size(136, 21);
            this.txtChkDepositados.TabIndex = 81;
            // 
            // ultraLabel19
            // 
            appearance78.FontData.BoldAsString = "False";
            appearance78.TextHAlignAsString = "Right";
            this.ultraLabel19.Appearance = appearance78;
            this.ultraLabel19.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.ultraLabel19.Location = new System.Drawing.Point(74, 226);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(68, 17);
            this.ultraLabel19.TabIndex = 80;
            this.ultraLabel19.Text = "CHK. DEP.";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel1.Controls.Add(this.cmdCargarLiquidacion);
            this.panel1.Controls.Add(this.ultraLabel18);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.ultraLabel4);
            this.panel1.Controls.Add(this.cmbFechaLiquidacion);
            this.panel1.Controls.Add(this.ultraLabel7);
            this.panel1.Controls.Add(this.ultraLabel17);
            this.panel1.Controls.Add(this.ultraPictureBox1);
            this.panel1.Controls.Add(this.lblNombreTienda);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(841, 76);
            this.panel1.TabIndex = 79;
            // 
            // cmdCargarLiquidacion
            // 
            this.cmdCargarLiquidacion.Location = new System.Drawing.Point(512, 32);
            this.cmdCargarLiquidacion.Name = "cmdCargarLiquidacion";
            this.cmdCargarLiquidacion.Size = new System.Drawing.Size(96, 40);
            this.cmdCargarLiquidacion.TabIndex = 82;
            this.cmdCargarLiquidacion.Text = "Cargar Liquidacion";
            this.cmdCargarLiquidacion.Click += new System.EventHandler(this.cmdCargarLiquidacion_Click);
            // 
            // ultraLabel18
            // 
            appearance75.ForeColor = System.Drawing.Color.DarkRed;
            this.ultraLabel18.Appearance = appearance75;
            this.ultraLabel18.Location = new System.Drawing.Point(312, 56);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(216, 16);
            this.ultraLabel18.TabIndex = 81;
            this.ultraLabel18.Text = "(Elija la Fecha en la que desee trabajar)";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(705, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(136, 76);
            this.panel3.TabIndex = 80;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(128, 76);
            this.panel2.TabIndex = 79;
            // 
            // ultraLabel17
            // 
            appearance76.FontData.BoldAsString = "True";
            appearance76.TextHAlignAsString = "Center";
            this.ultraLabel17.Appearance = appearance76;
            this.ultraLabel17.Font = new System.Drawing.Font("Times New Roman", 13F);
            this.ultraLabel17.Location = new System.Drawing.Point(152, 48);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(66, 22);
            this.ultraLabel17.TabIndex = 77;
            this.ultraLabel17.Text = "GALNELIN";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Red;
            this.ultraPictureBox1.DrawBorderShadow = true;
            this.ultraPictureBox1.Location = new System.Drawing.Point(144, 8);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(80, 48);
            this.ultraPictureBox1.TabIndex = 76;
            // 
            // lblNombreTienda
            // 
            appearance77.FontData.BoldAsString = "True";
            this.lblNombreTienda.Appearance = appearance77;
            this.lblNombreTienda.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.lblNombreTienda.Location = new System.Drawing.Point(392, 8);
            this.lblNombreTienda.Name = "lblNombreTienda";
            this.lblNombreTienda.Size = new System.Drawing.Size(228, 20);
            this.lblNombreTienda.TabIndex = 78;
            this.lblNombreTienda.Text = "TIENDA SAN PEDRO SULA";
            // 
            // cmdImprimir
            // 
            this.cmdImprimir.Enabled = false;
            this.cmdImprimir.Location = new System.Drawing.Point(48, 621);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(120, 32);
            this.cmdImprimir.TabIndex = 77;
            this.cmdImprimir.Text = "Imprimir Liquidacion";
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            this.cmdImprimir.EnabledChanged += new System.EventHandler(this.cmdImprimir_EnabledChanged);
            // 
            // cmdContabilizarDia
            // 
            this.cmdContabilizarDia.Enabled = false;
            this.cmdContabilizarDia.Location = new System.Drawing.Point(168, 621);
            this.cmdContabilizarDia.Name = "cmdContabilizarDia";
            this.cmdContabilizarDia.Size = new System.Drawing.Size(120, 32);
            this.cmdContabilizarDia.TabIndex = 78;
            this.cmdContabilizarDia.Text = "Contabilizar Dia";
            this.cmdContabilizarDia.Click += new System.EventHandler(this.cmdContabilizarDia_Click);
            // 
            // windowDockingArea4
            // 
            this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea4.Location = new System.Drawing.Point(0, 557);
            this.windowDockingArea4.Name = "windowDockingArea4";
            this.windowDockingArea4.Owner = this.ultraDockManager1;
            this.windowDockingArea4.Size = new System.Drawing.Size(832, 100);
            this.windowDockingArea4.TabIndex = 79;
            // 
            // windowDockingArea5
            // 
            this.windowDockingArea5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea5.Location = new System.Drawing.Point(0, 557);
            this.windowDockingArea5.Name = "windowDockingArea5";
            this.windowDockingArea5.Owner = this.ultraDockManager1;
            this.windowDockingArea5.Size = new System.Drawing.Size(832, 100);
            this.windowDockingArea5.TabIndex = 80;
            // 
            // windowDockingArea6
            // 
            this.windowDockingArea6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea6.Location = new System.Drawing.Point(0, 557);
            this.windowDockingArea6.Name = "windowDockingArea6";
            this.windowDockingArea6.Owner = this.ultraDockManager1;
            this.windowDockingArea6.Size = new System.Drawing.Size(848, 100);
            this.windowDockingArea6.TabIndex = 81;
            // 
            // windowDockingArea7
            // 
            this.windowDockingArea7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.windowDockingArea7.Location = new System.Drawing.Point(0, 407);
            this.windowDockingArea7.Name = "windowDockingArea7";
            this.windowDockingArea7.Owner = this.ultraDockManager1;
            this.windowDockingArea7.Size = new System.Drawing.Size(848, 250);
            this.windowDockingArea7.TabIndex = 82;
            // 
            // frmCorteDeCaja
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(848, 678);
            this.Controls.Add(this._frmCorteDeCajaAutoHideControl);
            this.Controls.Add(this.cmdContabilizarDia);
            this.Controls.Add(this.cmdImprimir);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cmdPostearDeposito);
            this.Controls.Add(this.cmdRecargarNOtasCreditoDepositos);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.cmdLImpiar);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this.windowDockingArea3);
            this.Controls.Add(this.windowDockingArea4);
            this.Controls.Add(this.windowDockingArea5);
            this.Controls.Add(this.windowDockingArea6);
            this.Controls.Add(this.windowDockingArea7);
            this.Controls.Add(this._frmCorteDeCajaUnpinnedTabAreaTop);
            this.Controls.Add(this._frmCorteDeCajaUnpinnedTabAreaBottom);
            this.Controls.Add(this._frmCorteDeCajaUnpinnedTabAreaLeft);
            this.Controls.Add(this._frmCorteDeCajaUnpinnedTabAreaRight);
            this.Name = "frmCorteDeCaja";
            this.Text = "Formulario de Corte de Caja";
            this.Load += new System.EventHandler(this.frmCorteDeCaja_Load);
            this.Activated += new System.EventHandler(this.frmCorteDeCaja_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.grFacturasEntran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBancos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCorteCaja1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grVales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTiposPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVentas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAbonos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaLiquidacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDesgloseEfectivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this._frmCorteDeCajaAutoHideControl.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.dockableWindow4.ResumeLayout(false);
            this.dockableWindow5.ResumeLayout(false);
            this.dockableWindow6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txTotaltMontoEfectivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grPagosLiquidacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDocumentosRealizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdLiquidacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSuman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepositos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grTarjetas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdVales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValesBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTarjetaCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalColumna1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalColumna2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGastos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVentasCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttotaldiferencia)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValDepositados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChkDepositados)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
