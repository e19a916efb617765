/*
 * Builds a Windows Forms screen from a caller's open PostgreSQL connection and branch code. The
 * constructor fills the branch combo, binds seven in-memory DataTables to their grids, loads the
 * cash breakdown and bank accounts, and gives the same connection and branch to three embedded
 * components. It then adds formatted sum rows to three grids. The order matters: the combo gets
 * its rows before it gets a value, the grids are bound before data is loaded, and the summaries
 * come last because they look up columns by name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmCorteDeCaja : System.Windows.Forms.Form
    {
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Connection supplied by the caller and shared with the embedded components; Dispose below
        /// releases only the designer container, so this form never disposes this connection.
        /// </summary>
        private Devart.Data.PostgreSql.PgSqlConnection psConnection;
        private Infragistics.Win.UltraWinGrid.UltraGrid grDesgloseEfectivo;
        /// <summary>
        /// Branch code from the constructor, passed unchanged to the card-invoice, receipt and
        /// commission components.
        /// </summary>
        private string sSucursal;
        /// <summary>
        /// Each table is bound to a grid by object reference, so the name given here is only a
        /// label and does not link tables to grids.
        /// </summary>
        private System.Data.DataTable dtDesglose = new System.Data.DataTable("dt1");
        private System.Data.DataTable dtFacturasEntran = new System.Data.DataTable("dt2");
        /// <summary>
        /// Bound to grdVales, while the separate dtVale further down is bound to grVales, the grid
        /// that gets the "monto" sum.
        /// </summary>
        private System.Data.DataTable dtVales = new System.Data.DataTable("dt3");
        private System.Data.DataTable dtPagosLiquidacion = new System.Data.DataTable("dt4");
        private System.Data.DataTable dtBancos = new System.Data.DataTable("dt5");
        private System.Data.DataTable dtPendientes = new System.Data.DataTable("dt6");

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtVentas;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAbonos;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaLiquidacion;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmCorteDeCajaUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmCorteDeCajaUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmCorteDeCajaUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmCorteDeCajaUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _frmCorteDeCajaAutoHideControl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txTotaltMontoEfectivo;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grFacturasEntran;
        private Infragistics.Win.UltraWinGrid.UltraGrid grPagosLiquidacion;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdBancos;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDocumentosRealizar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSucursal;
        private Galnelin.CuentasxCobrar.DataSets.dsCorteCaja dsCorteCaja1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.Misc.UltraButton cmdLImpiar;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbSucursal;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private Infragistics.Win.Misc.UltraButton cmdGuardarPendientes;
        private Infragistics.Win.Misc.UltraButton cmdGuardarPagos;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtIdLiquidacion;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea3;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSuman;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCheques;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtValesBanco;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotalColumna1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdVales;
        private Infragistics.Win.UltraWinGrid.UltraGrid grTarjetas;
        /// <summary>
        /// Bound to grTarjetas in the constructor.
        /// </summary>
        private System.Data.DataTable dtTarjetas = new System.Data.DataTable("Dt9");
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDepositos;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTarjetaCredito;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotalColumna2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTiposPago;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtGastos;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtVentasCredito;
        private Infragistics.Win.Misc.UltraButton cmdRecargarNOtasCreditoDepositos;
        private Infragistics.Win.Misc.UltraButton cmdPostearDeposito;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txttotaldiferencia;
        private System.Windows.Forms.GroupBox groupBox3;
        private Infragistics.Win.Misc.UltraButton cmdImprimir;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel lblNombreTienda;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtChkDepositados;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtValDepositados;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCompras;
        private Infragistics.Win.Misc.UltraButton cmdContabilizarDia;
        /// <summary>
        /// Receives a connection, a branch and a date in the constructor; the date is a DateTime
        /// value, so it is a copy taken at construction.
        /// </summary>
        private Galnelin.CuentasxCobrar.Componenetes.cFacturasConTarjetaCredito cFacturasConTarjetaCredito1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        private Infragistics.Win.UltraWinGrid.UltraGrid grVales;
        private System.Data.DataTable dtVale = new System.Data.DataTable("dt1");
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea5;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
        private Galnelin.CuentasxCobrar.Componenetes.cDetalleComisiones cDetalleComisiones1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea6;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow5;
        private Infragistics.Win.Misc.UltraButton cmdCargarLiquidacion;
        private Galnelin.CuentasxCobrar.Componenetes.cDetalleRecibos cDetalleRecibos1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea7;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkGrid;

        /// <summary>
        /// Expects pConnection to be usable by the loaders called here and pSucursal to match a
        /// value in the branch combo, because both are used before the form is shown.
        /// </summary>
        public frmCorteDeCaja(Devart.Data.PostgreSql.PgSqlConnection pConnection, string pSucursal)
        {
            InitializeComponent();

            psConnection = pConnection;
            sSucursal = pSucursal;
            // The combo must be filled before its Value is set on the next line, or there is no
            // row to select.
            CargarSucursales();
            cmbSucursal.Value = pSucursal;
            // Reads the combo's display text, so it depends on the selection just made; a name
            // such as " centro " is shown as "CENTRO".
            lblNombreTienda.Text = cmbSucursal.Text.Trim().ToUpper();

            setDataTablePendiente();

            // The text box shows the raw branch code, while the label above shows the combo's
            // display text.
            txtSucursal.Value = pSucursal;
            // Grids are bound before any loader runs, so rows added to these tables later appear
            // without rebinding.
            grDesgloseEfectivo.DataSource = dtDesglose;
            grFacturasEntran.DataSource = dtFacturasEntran;
            grPagosLiquidacion.DataSource = dtPagosLiquidacion;
            grdDocumentosRealizar.DataSource = dtPendientes;
            grTarjetas.DataSource = dtTarjetas;
            grdVales.DataSource = dtVales;
            grVales.DataSource = dtVale;

            // Runs after the grids are bound; the "total" column that the summary below needs must
            // exist in dtDesglose's schema by the time the summary is added.
            fCargarDesgloseEfectivo();

            fCargarCuentasBancarias();
            cFacturasConTarjetaCredito1.conexion = psConnection;
            cFacturasConTarjetaCredito1.sucursal = sSucursal;
            // Unboxes the calendar's Value, so the combo must already hold a date; a null Value
            // throws here. Picking another date later does not change what the component received.
            cFacturasConTarjetaCredito1.fecha = (DateTime)cmbFechaLiquidacion.Value;

            // The receipt and commission components get the same connection and branch as the card
            // component, but no date here.
            cDetalleRecibos1.Conexion = psConnection;
            cDetalleRecibos1.Sucursal = sSucursal;
            cDetalleComisiones1.Conexion = psConnection;
            cDetalleComisiones1.Sucursal = sSucursal;
            // Bands[0] is the root band of the bound table; Columns["total"] throws if that column
            // is absent.
            Infragistics.Win.UltraWinGrid.UltraGridBand band = grDesgloseEfectivo.DisplayLayout.Bands[0];
            // Summary keys must be unique within a band; "total", "total1" and "total2" are added
            // to different grids.
            Infragistics.Win.UltraWinGrid.SummarySettings summary = band.Summaries.Add("total", Infragistics.Win.UltraWinGrid.SummaryType.Sum, band.Columns["total"]);

            // The space after the colon is a literal, so a sum of 1234.5 is shown as " 1,234.50"
            // and 0 as " 0.00".
            summary.DisplayFormat = "{0: #,##0.00}";
            summary.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;


            // Same sum-and-format setup as above, on the grid bound to dtFacturasEntran, which
            // also needs a "total" column.
            Infragistics.Win.UltraWinGrid.UltraGridBand band1 = grFacturasEntran.DisplayLayout.Bands[0];
            Infragistics.Win.UltraWinGrid.SummarySettings summary1 = band1.Summaries.Add("total1", Infragistics.Win.UltraWinGrid.SummaryType.Sum, band1.Columns["total"]);

            summary1.DisplayFormat = "{0: #,##0.00}";
            summary1.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;



            // This grid sums "monto" rather than "total", so dtVale must expose a column with that
            // name.
            Infragistics.Win.UltraWinGrid.UltraGridBand band2 = grVales.DisplayLayout.Bands[0];
            Infragistics.Win.UltraWinGrid.SummarySettings summary2 = band2.Summaries.Add("total2", Infragistics.Win.UltraWinGrid.SummaryType.Sum, band2.Columns["monto"]);

            summary2.DisplayFormat = "{0: #,##0.00}";
            summary2.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;


        }

        /// <summary>
        /// Standard designer disposal: the component container is released only on an explicit
        /// dispose, while base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
