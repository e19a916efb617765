namespace Galnelin.CuentasxCobrar
{
    partial class frmArqueoCaja2
    {
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private System.Windows.Forms.GroupBox groupBox5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAbonosCXC;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtOtrosIngresos;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRetencionISVBAC;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtGastos;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCompras;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtEgresos;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRetencionISVFicohsa;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotalIngresoNeto1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel33;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtIdLiquidacion;
        private Infragistics.Win.Misc.UltraLabel lblNombreSucursa;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDiferencia;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtGranTotalIngresosNetos;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalleEfectivo;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalleCheques;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdHojasDepositos;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDepositosCajaSeguridad;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotalIngresosNeto2;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdTarjetaCredito;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaLiquidacion;
        private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Devart.Data.PostgreSql.PgSqlConnection psConnection;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtVentasContado;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtIngresos;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private string sSucursal;
        private Infragistics.Win.Misc.UltraButton cmdGuardarPendientes;
        private Infragistics.Win.Misc.UltraButton cmdGuardarPagos;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox12;
        private Infragistics.Win.UltraWinGrid.UltraGrid grPagosLiquidacion;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdPendientes;
        private System.Data.DataTable dtTarjetasCredito = new System.Data.DataTable("dt1");
        private System.Data.DataTable dtDepositosEnCajaSeguridad = new System.Data.DataTable("dt2");
        private System.Data.DataTable dtDepositosaCuenta = new System.Data.DataTable("dt3");
        private System.Data.DataTable dtCheques = new System.Data.DataTable("dt4");
        private System.Data.DataTable dtEfectivo = new System.Data.DataTable("dt5");
        private System.Data.DataTable dtPagoLiquidacion = new System.Data.DataTable("dt6");
        private System.Data.DataTable dtPendientes = new System.Data.DataTable("dt7");
        private Infragistics.Win.Misc.UltraButton cmdSiguiente;
        private Infragistics.Win.Misc.UltraButton cmdAtras;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTab;
        private System.Windows.Forms.ToolTip toolTip1;
        private Galnelin.CuentasxCobrar.DataSets.dsCorteCaja dsCorteCaja1;
        private Infragistics.Win.Misc.UltraButton cmdImprimir;
        private Infragistics.Win.Misc.UltraButton cmdPostearDepositos;
        private Infragistics.Win.Misc.UltraButton cmdRecargarNOtasCreditoDepositos;
        private Infragistics.Win.Misc.UltraButton cmdDesHacerTodo;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmArqueoCaja2UnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmArqueoCaja2UnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmArqueoCaja2UnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmArqueoCaja2UnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _frmArqueoCaja2AutoHideControl;
        private Galnelin.CuentasxCobrar.Componenetes.cDetalleComisiones cDetalleComisiones1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Galnelin.CuentasxCobrar.Componenetes.cFacturasConTarjetaCredito cFacturasConTarjetaCredito1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private Galnelin.CuentasxCobrar.Componenetes.cDetalleRecibos cDetalleRecibos1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
        private Infragistics.Win.UltraWinGrid.UltraGrid grVales;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
        private Infragistics.Win.Misc.UltraButton cmdContabilizarDia;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtImpuestoRetendioPorVentasAlEstado;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private Infragistics.Win.Misc.UltraLabel ultraLabel34;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbxCaja;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow5;
        private string cajaid;
        public int tiporeporte;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        private Galnelin.CuentasxCobrar.DataSets.dsCajas dsCajas1;
        private System.Data.DataTable dtVale = new System.Data.DataTable("");
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private System.Data.DataTable dtFacturasNC = new System.Data.DataTable("");
        private System.Data.DataTable dtNotasCredito = new System.Data.DataTable("");
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtRetencionISVFicohsaOtros;
        private Infragistics.Win.Misc.UltraLabel ultraLabel35;
        private Infragistics.Win.Misc.UltraLabel ultraLabel36;
        private Infragistics.Win.Misc.UltraButton cmdGuardarProforma;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDescuentoSobreVenta;
        private Infragistics.Win.Misc.UltraLabel ultraLabel38;
        private Infragistics.Win.Misc.UltraLabel ultraLabel37;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grFacturasNotaCredito;
        private Infragistics.Win.UltraWinGrid.UltraGrid grNotasCredito;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow6;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea5;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea6;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtComisionExtraFinanciamiento;
        private Infragistics.Win.Misc.UltraLabel ultraLabel39;
        private Infragistics.Win.Misc.UltraLabel ultraLabel40;
        private Infragistics.Win.Misc.UltraButton ultraButton1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
