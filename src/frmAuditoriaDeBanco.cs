/*
 * Shows one bank cheque for audit and lets the user edit its journal entry, void it or change its
 * audited state, all on a single PostgreSQL connection that the caller supplies. The constructor
 * fills the bank and account combos and gives the connection and branch to the reimbursement
 * detail controls. It then loads the cheque, its journal entry and, when a reimbursement matches
 * the cheque, that reimbursement's payables and deductions. Edits in the payables, deductions or
 * purchases controls rebuild the entry through GenerarPartidaAutomaticamente, and the entry
 * control's balance events turn saving on or off. Saving rewrites the header, entry lines,
 * reimbursement tables and purchase auxiliaries in one transaction and then prints a payment
 * voucher. Voiding and auditing each call a stored function inside their own transaction.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Core.Clases.CajaDialogo;
using Galnelin.Core;
using Galnelin.CuentasxCobrar.Comun.BilletesMonedas;
using Galnelin.Core.AuxiliarCompra;
using Galnelin.Core.CuentasxCobrar.Base;
using Galnelin.Core.CuentasxCobrar.ReembolsoModulo;
using Galnelin.Core.Users_Login;
using Galnelin.CuentasxCobrar.DataSets;
using Galnelin.CuentasxPagar.Epson_TM_20;
using Galnelin.CuentasxCobrar.ImpresionCheques;
using Galnelin.Reportes;
using Core.Clases.ParametrosReportes;
using Galnelin.CuentasxCobrar.ChequeReembolso;
using Galnelin.CuentasxCobrar.Planilla;
using Galnelin.Core.CuentasxCobrar;
using Galnelin.Core.Planilla;
using Galnelin.CuentasxCobrar.ModuloReembolso;
using System.Data.Common;
using System.Data.Odbc;
using Misc = Infragistics.Win.Misc;
using UltraWinEditors = Infragistics.Win.UltraWinEditors;
using UltraWinGrid = Infragistics.Win.UltraWinGrid;
using UltraWinSchedule = Infragistics.Win.UltraWinSchedule;
using UltraWinTabControl = Infragistics.Win.UltraWinTabControl;
using UltraWinDock = Infragistics.Win.UltraWinDock;

namespace Galnelin.CuentasxCobrar
{
    public class frmAuditoriaDeBanco : Form
    {
        private UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Panel panelarriba;
        private Misc.UltraLabel lblNombreBanco;
        private Panel panel8;
        private UltraWinEditors.UltraPictureBox logobanco;
        private UltraWinEditors.UltraNumericEditor txtCredito;
        private UltraWinEditors.UltraNumericEditor txtdebito;
        private UltraWinEditors.UltraPictureBox COPIAIMAGEN;
        private UltraWinEditors.UltraNumericEditor txtSaldo;
        private UltraWinEditors.UltraNumericEditor txtSaldoenBancos;
        /// <summary>
        /// Hidden, disabled combo that holds the cheque's bank code as its Value. Many queries read
        /// the code from here, and setting it raises cmbBanco_ValueChanged, which paints the bank
        /// header.
        /// </summary>
        private UltraWinGrid.UltraCombo cmbBanco;
        private UltraWinGrid.UltraCombo cmbTipoDocumento;
        private Misc.UltraButton cmdSalir;
        private Panel panel4;
        private Panel panel7;
        private Panel panel9;
        /// <summary>
        /// Its ValueMember is codigobanco, so Value is the bank code and Text is the account
        /// number. Code here reads the account from Text and the bank from Value.
        /// </summary>
        private UltraWinGrid.UltraCombo txtNumeroCuenta;
        private UltraWinEditors.UltraTextEditor txtaNombreDe;
        private Misc.UltraLabel ultraLabel8;
        private Misc.UltraLabel ultraLabel15;
        private Misc.UltraLabel ultraLabel6;
        private Misc.UltraLabel ultraLabel3;
        private UltraWinSchedule.UltraCalendarCombo cmbFecha;
        private Misc.UltraLabel ultraLabel4;
        private Misc.UltraLabel ultraLabel5;
        private UltraWinEditors.UltraTextEditor txtbeneficiario;
        private UltraWinEditors.UltraTextEditor txtMontoEnLetras;
        /// <summary>
        /// The cheque amount as loaded. GenerarPartidaAutomaticamente uses it as the entry's
        /// document amount, and the payables control receives it as TotalCheque.
        /// </summary>
        private UltraWinEditors.UltraNumericEditor txtMonto;
        private Misc.UltraLabel ultraLabel7;
        private UltraWinEditors.UltraNumericEditor txtNumeroCheque;
        private Misc.UltraLabel ultraLabel9;
        private UltraWinTabControl.UltraTabControl uTab;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Every query and stored-function call in the form runs on this connection, and it is
        /// handed to each child control. Transactions are begun on it, and the commands are never
        /// given a transaction object, so statements issued while one is open go through this same
        /// session.
        /// </summary>
        private PgSqlConnection psConnection;
        /// <summary>
        /// Key of the cheque in public.b_cheques. Loading, header update, voiding and auditing all
        /// identify the cheque by it.
        /// </summary>
        private int iNumeroTransaccion;

        private UltraWinEditors.UltraCheckEditor chkNulo;
        private Misc.UltraButton cmdGuardar;

        /// <summary>
        /// Selects the uTab tab by key and, in CargarDatos, what to load. Only the value 1, the
        /// cheque tab, loads anything.
        /// </summary>
        private int iTipoDocumento;
        private Panel panelabajo;
        /// <summary>
        /// Holds the entry number that CargarCheque reads. The caller passes it to
        /// RecuperarDetalleDocumentos, and saving stamps it on each purchase auxiliary.
        /// </summary>
        public int NumeroPartida { get { return iNumeroPartida; } set { iNumeroPartida = value; } }
        private int iNumeroPartida;
        /// <summary>
        /// Checked only when the cheque's status column reads 4. It is display only and disabled
        /// from the start.
        /// </summary>
        private UltraWinEditors.UltraCheckEditor chkChequeAuditado;
        private Misc.UltraButton cmdAnularCheque;
        private ToolTip toolTip1;
        private Misc.UltraButton cmdAuditar;
        private UltraWinEditors.UltraTextEditor txtConcepto;
        private Misc.UltraLabel ultraLabel11;
        private UltraWinDock.UltraDockManager ultraDockManager1;
        private UltraWinDock.UnpinnedTabArea _frmAuditoriaDeBancoUnpinnedTabAreaLeft;
        private UltraWinDock.UnpinnedTabArea _frmAuditoriaDeBancoUnpinnedTabAreaRight;
        private UltraWinDock.UnpinnedTabArea _frmAuditoriaDeBancoUnpinnedTabAreaTop;
        private UltraWinDock.UnpinnedTabArea _frmAuditoriaDeBancoUnpinnedTabAreaBottom;
        private UltraWinDock.AutoHideControl _frmAuditoriaDeBancoAutoHideControl;
        /// <summary>
        /// Read-only list of payroll deductions already posted with this cheque. It lives in the
        /// single dock pane that CargarDeducciones flies out or closes.
        /// </summary>
        private UltraWinGrid.UltraGrid grDeduccionesPosteadas;
        private UltraWinDock.WindowDockingArea windowDockingArea1;
        private UltraWinDock.DockableWindow dockableWindow1;
        /// <summary>
        /// Branch code from the caller. It is used by the logo query, the child controls, both
        /// authorization checks and the deductions report.
        /// </summary>
        private string sSucursal;
        private UltraWinEditors.UltraCheckEditor chkModificarChequeReembolso;
        private Misc.UltraButton cmdModificarReembolso;
        /// <summary>
        /// Assigned at the end of the constructor, so it is still null while CargarDatos runs.
        /// Saving and voiding read its employee code for the authorization check.
        /// </summary>
        private Core.Users_Login.UsersLogin UserActual;
        private Misc.UltraPanel ultraPanel2;
        private Misc.UltraButton cmdVerDeduccionesEmpleados;
        private Misc.UltraLabel ultraLabel13;
        private Misc.UltraButton cmdVerDetalleCompras;
        private Misc.UltraButton cmdVerAsientoContable;
        /// <summary>
        /// Set only when CargarCheque finds the cheque's account among the txtNumeroCuenta rows,
        /// and null otherwise. InsertNuevoReembolso, the payment voucher and
        /// cmdModificarReembolso_Click use it instead of the combo text.
        /// </summary>
        private string sNumeroCuentaBancaria;
        /// <summary>
        /// Checked at start-up. While checked, any data change in the payables, deductions or
        /// purchases controls discards and rebuilds the journal entry.
        /// </summary>
        private UltraWinEditors.UltraCheckEditor chkAutomatizarPartida;
        private dsReembolso dsReembolso1;
        private UltraWinTabControl.UltraTabControl utTabPrincipal;
        private UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// The cheque's journal-entry control. Its grDetalle rows are written back as entry lines
        /// on save, and a disabled grDetalle marks a voided entry that cmdGuardar_Click refuses to
        /// edit.
        /// </summary>
        public cPartida_Detalle cPartida_Detalle_Cheque;
        private UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        /// <summary>
        /// Payables tab. Its grid rows carry a hidden entry form in "formularioisv" that
        /// GuardarDetalleReembolso reads, and its totals feed the automatic entry.
        /// </summary>
        private ModuloReembolso.cDetalleCuentasPorPagar cDetalleCuentasPorPagar1;
        private UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        /// <summary>
        /// Deductions tab. Each grid row carries a deduction form in "formulariodeducciones" that
        /// PostearDeducciones posts.
        /// </summary>
        private ModuloReembolso.cDetalleDeducciones cDetalleDeducciones1;
        private UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        /// <summary>
        /// Purchases tab. RecuperarDetalleDocumentos fills its dataset, and saving re-inserts each
        /// row's purchase auxiliary and mini entry.
        /// </summary>
        private ModuloReembolso.cDetalleGastosCompras cDetalleGastosCompras1;
        /// <summary>
        /// Id of the reimbursement tied to the cheque, or 0 when none was found. The first save
        /// with 0 replaces it with the id returned by InsertNuevoReembolso.
        /// </summary>
        private int ReembolsoID;
        /// <summary>
        /// Reimbursement detail dialog kept while chkModificarChequeReembolso is checked.
        /// PostearReembolso reads its grid rows.
        /// </summary>
        private ChequeReembolso.frmDetalleChequeReembolso frmReembolso;

        /// <summary>
        /// The call order matters. Controls are built first, then the lookup combos are loaded and
        /// the child controls are wired, before any cheque data is read. Deductions are loaded last
        /// because their query reads the account, bank and cheque number that CargarCheque puts
        /// into the controls.
        /// </summary>
        public frmAuditoriaDeBanco(PgSqlConnection pConnection, int pNumeroTransaccion,int pTipoDocumento, string pSucursal,decimal pMonto, string sUser, Core.Users_Login.UsersLogin pUserLogin)
        {
            InitializeComponent();
            this.psConnection = pConnection;
            this.iNumeroTransaccion = pNumeroTransaccion;
            this.iTipoDocumento = pTipoDocumento;
            this.sSucursal = pSucursal;
            // Both combos must be filled before CargarDatos. CargarCheque searches
            // txtNumeroCuenta's rows for the cheque's account and sets cmbBanco by bank code, and
            // both only resolve against loaded rows.
            this.CargarBancos();
            this.CargarCuentas();
            // The child controls get the connection and branch here so they are ready before
            // CargarDatosReembolso calls their loaders.
            this.cDetalleCuentasPorPagar1.psConnection = this.psConnection;
            this.cDetalleCuentasPorPagar1.Sucursal = pSucursal;
            this.cDetalleGastosCompras1.psConnection = this.psConnection;
            this.cDetalleGastosCompras1.Sucursal = pSucursal;
            this.cDetalleDeducciones1.pscConnection = this.psConnection;
            this.cDetalleDeducciones1.Sucursal = pSucursal;
            // The tab is looked up by key. The layout defines a single tab, keyed "1" and labelled
            // as the cheque tab.
            this.uTab.SelectedTab = this.uTab.Tabs[pTipoDocumento.ToString()];
            // The entry control needs the connection before it loads its department and branch
            // lists. MontoDocumento starts as the caller's amount; GenerarPartidaAutomaticamente
            // later recomputes it from txtMonto.
            cPartida_Detalle_Cheque.PgConnection = this.psConnection;
            cPartida_Detalle_Cheque.CargarDepartamentos();
            cPartida_Detalle_Cheque.CargarSucursales();
            cPartida_Detalle_Cheque.MontoDocumento = pMonto;
            // Sets only the audit button's visibility. Its enabled state and caption come
            // afterwards from CargarCheque, according to the cheque's status.
            this.ValidarPermisosDeUsuario(sUser);

            this.CargarDatos(this.iTipoDocumento);
            this.CargarDeducciones();   // con el cheque cargado: su panel de deducciones posteadas

            UserActual = pUserLogin; //Datos del usuario que entro en la aplicación

            // The purchases tab is loaded by the caller through RecuperarDetalleDocumentos(NumeroPartida).
        }

        /// <summary>
        /// Adds one purchases-tab row for each auxiliary id that
        /// contabilidad.ft_recuperar_detalle_compras_multiples returns for the entry. For each id
        /// it fills a purchase form without displaying it and copies the form's values into a new
        /// row. The row also stores the auxiliary object, the form's mini entry and the form
        /// itself, so saving and the automatic entry can read them later. Any exception shows its
        /// message and stops the loop, and rows added before the failure stay in the grid.
        /// </summary>
        public void RecuperarDetalleDocumentos(int pNumeroPartida)
        {
            try
            {
                PgSqlCommand pgCmd = new PgSqlCommand("select * from contabilidad.ft_recuperar_detalle_compras_multiples (:p_numero_partida);", this.psConnection);
                pgCmd.Parameters.Add("p_numero_partida", PgSqlType.Integer).Value = pNumeroPartida;

                PgSqlDataReader pgReader = pgCmd.ExecuteReader();

                while (pgReader.Read())
                {
                    AuxiliarCompra _AuxiliarCompra = new AuxiliarCompra(this.psConnection);

                    // Ids whose auxiliary record cannot be retrieved are skipped without adding a
                    // row.
                    if (_AuxiliarCompra.RecuperarRegistro(pgReader.GetInt32(0)))
                    {

                        // The row is created from the purchases dataset's table but only added to
                        // it after every column is set.
                        dsDatosReembolso.DetalleReembolsoRow drow = this.cDetalleGastosCompras1.dsDatosReembolso1.DetalleReembolso.NewDetalleReembolsoRow();

                        frmReembolsoAuxiliarPosteoConCXP frmR = new frmReembolsoAuxiliarPosteoConCXP(this.psConnection,frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.IngresarNuevoRegistroModoMultiple, this.sSucursal, _AuxiliarCompra,_AuxiliarCompra.CodigoProveedor);

                        frmR.txtNumeroDocumentoMask.Text = _AuxiliarCompra.correlativo;
                        frmR.txtNombreProveedor.Text = _AuxiliarCompra.proveedor;
                        frmR.cmbTipoDocumento.Text = _AuxiliarCompra.tipo_documento;
                        frmR.cmbFechaDocumento.Value = _AuxiliarCompra.fecha;
                        frmR.txtSubExcento.Value = _AuxiliarCompra.subtotal_exento;
                        frmR.txtSubTotal_15.Value = _AuxiliarCompra.subtotal_15;
                        frmR.txtISV15.Value = _AuxiliarCompra.isv_15;
                        frmR.txtSubTotal18.Value = _AuxiliarCompra.subtotal_18;
                        frmR.txtISV18.Value = _AuxiliarCompra.isv_18;
                        // The total is the sum of the five amounts. For example, exempt 100,
                        // subtotal 200 at 15%, tax 30 and zero at 18% give 330.
                        frmR.txtTotal.Value = _AuxiliarCompra.subtotal_18 + _AuxiliarCompra.subtotal_15 + _AuxiliarCompra.isv_15 + _AuxiliarCompra.isv_18 + _AuxiliarCompra.subtotal_exento;

                        // Only a positive voucher id is selected here. The voucher block further
                        // down may replace the combo's source entirely.
                        if (_AuxiliarCompra.NumeroComprobanteISR_id > 0)
                        {
                            frmR.cmbListadoComprobantesISRPendientes.Value = _AuxiliarCompra.NumeroComprobanteISR_id;
                        }

                        //Relacion de formuario hijo e info objet
                        frmR.Object_AuxiliarCompra = _AuxiliarCompra;
                        frmR.txtOrdenCompra.Text = _AuxiliarCompra.NumeroOrdenCompra;
                        frmR.txtNumeroOrdenCompraExenta.Text = _AuxiliarCompra.oce;
                        frmR.txtLiquidacionNumero.Text = _AuxiliarCompra.numero_liquidacion;
                        frmR.txtDUA.Text = _AuxiliarCompra.dua;
                        frmR.dtFechaVencimientoResolucion.Value = _AuxiliarCompra.fecha_vencimiento_resolucion;
                        frmR.dtFechaResolucion.Value = _AuxiliarCompra.fecha_resolucion;
                        frmR.txtOrdenCompra.Text = _AuxiliarCompra.NumeroOrdenCompra;
                        frmR.txtDiasCredito.Value = _AuxiliarCompra.DiasCredito;
                        frmR.AuxiliarCompraID = _AuxiliarCompra.id_auxiliar_compra;

                        // 1 shows as Contado and 2 as Credito. Any other value leaves the combo
                        // text as it was.
                        if (_AuxiliarCompra.TipoCompra == 1) { frmR.cbxTipoCompra.Text = "Contado"; }
                        if (_AuxiliarCompra.TipoCompra == 2) { frmR.cbxTipoCompra.Text = "Credito"; }

                        frmR.txtCAI.Text = _AuxiliarCompra.cai;
                        frmR.txtTasaCambio.Value = _AuxiliarCompra.TasaCambio;

                        if (_AuxiliarCompra.MonedaId > 0)
                        {
                            frmR.cbxMoneda.Value = _AuxiliarCompra.MonedaId;
                        }

                        // The supplier is loaded into the form only when the auxiliary has a
                        // supplier code.
                        if (_AuxiliarCompra.CodigoProveedor != null)
                        {
                            frmR.txtCodigoProveedor.Text = _AuxiliarCompra.CodigoProveedor;
                            //Cargar Proveedor en el Formulario
                            frmR.Proveedor1 = new Proveedor(this.psConnection); 
                            frmR.Proveedor1.RecuperarRegistro(_AuxiliarCompra.CodigoProveedor);
                        }

                        // Called after every form field is filled and before MiniPartida is copied
                        // into the row.
                        frmR.RecargarMiniPartida();

                        drow["numerodocumento"] = frmR.txtNumeroDocumentoMask.Text;
                        drow["nombreproveedor"] = _AuxiliarCompra.proveedor;
                        drow["tipodocumento"] = frmR.cmbTipoDocumento.Text;
                        drow["fecha"] = Convert.ToDateTime(frmR.cmbFechaDocumento.Value);

                        drow["sub_exento"] = Convert.ToDecimal(frmR.txtSubExcento.Value);
                        drow["montosubtotal"] = Convert.ToDecimal(frmR.txtSubTotal_15.Value);
                        drow["montoisv"] = Convert.ToDecimal(frmR.txtISV15.Value);
                        drow["sub_18"] = Convert.ToDecimal(frmR.txtSubTotal18.Value);
                        drow["isv_18"] = Convert.ToDecimal(frmR.txtISV18.Value);
                        drow["total_"] = Convert.ToDecimal(frmR.txtTotal.Value);

                        drow["object_auxiliar_r"] = frmR.Object_AuxiliarCompra;
                        drow["numero_oc"] = frmR.txtOrdenCompra.Text;

                        // Defaults to zero and is replaced by the voucher's amount when a
                        // withholding voucher is found below.
                        drow["isr"] = 0;

                        // Left unset when the credit-days editor is empty, so the column keeps its
                        // dataset default.
                        if(frmR.txtDiasCredito.Value != null && frmR.txtDiasCredito.Value != DBNull.Value)
                        {
                            drow["dias_credito"] = Convert.ToInt32(frmR.txtDiasCredito.Value);
                        }

                        drow["tipo_compra"] = frmR.cbxTipoCompra.Text;
                        // Overwrites the supplier name set earlier with the form's text. The two
                        // come from the same auxiliary field.
                        drow["nombreproveedor"] = frmR.txtNombreProveedor.Text;
                        drow["tasa"] = Convert.ToDecimal(frmR.txtTasaCambio.Value);
                        drow["codigo_proveedor"] = frmR.txtCodigoProveedor.Text;

                        drow["mini_partida"] = frmR.MiniPartida;
                        
                        ComprobanteISR _ComprobanteISR = new ComprobanteISR(this.psConnection);

                        // When no voucher matches, including an id of 0, the row keeps isr at 0
                        // and the form keeps the combo state set above.
                        if (_ComprobanteISR.RecuperarRegistro(_AuxiliarCompra.NumeroComprobanteISR_id))
                        {
                            drow["isr"] = _ComprobanteISR.Monto;
                            
                            frmR.ComprobanteAsociado = _ComprobanteISR;

                            //Llenar combo, poner como null el seleccionador de comprobante y Agergar manualmente
                            System.Data.DataTable dt99 = new System.Data.DataTable("dt1");
                            dt99.Columns.Add("comprobanteid");
                            // Gives the combo a one-column table that holds only this voucher's
                            // id, so assigning Value below finds a matching row.
                            frmR.cmbListadoComprobantesISRPendientes.DataSource = dt99;
                            frmR.cmbListadoComprobantesISRPendientes.ValueMember = "comprobanteid";
                            frmR.cmbListadoComprobantesISRPendientes.DisplayMember = "comprobanteid";

                            object id = new object();
                            id = _AuxiliarCompra.NumeroComprobanteISR_id;

                            dt99.Rows.Add(new object[] { id });

                            //ESTABLECER SIN EVENTOS
                            frmR.cmbListadoComprobantesISRPendientes.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.ComboEventIds.AfterCloseUp, false);

                            frmR.cmbListadoComprobantesISRPendientes.Value = _AuxiliarCompra.NumeroComprobanteISR_id;

                            frmR.txtCodigoProveedor.Enabled = false;

                            frmR.cmbListadoComprobantesISRPendientes.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.ComboEventIds.AfterCloseUp, true);

                            // Once a voucher is linked, the form cannot create another one or
                            // change the amount subject to withholding.
                            frmR.cmdCrearNuevoComprobanteISR.Enabled = false;

                            frmR.txtTotalRetener_.ReadOnly = true;

                            //Relacion con los otros formularios
                            frmR.cmbFechaEmision.Value = _ComprobanteISR.FechaHoraEmision.ToShortDateString();

                            Proveedor _Proveedor = new Proveedor(this.psConnection);

                            if (_Proveedor.RecuperarRegistro(_ComprobanteISR.CodigoProveedor))
                            {
                                frmR.txtNombreProveedorComprobante.Text = _Proveedor.NombreEmpresa;
                            }

                            frmR.txtNumeroDocumentoComprobante.Text = _ComprobanteISR.NumeroDocumento;
                            frmR.txtCuentaISR.Text = _ComprobanteISR.CuentaISR;
                            frmR.txtMontoRetenidoComprobante.Value = _ComprobanteISR.Monto;
                            frmR.txtTotalRetener_.Value = _ComprobanteISR.MontoBaseRetencion;

                            frmR.txtNumeroComprobanteISR.Text = _ComprobanteISR.ComprobanteID.ToString();
                            //Mostrar el campo de texto y desactivarlo
                            frmR.txtNumeroComprobanteISR.Visible = true;
                            frmR.txtNumeroComprobanteISR.ReadOnly = true;

                            frmR.txtPorcentaje.Value = _ComprobanteISR.Porcentaje;

                            //Actualizar el numero de ReembolsoID de el nuevo Formulario
                            if (_AuxiliarCompra.ReembolsoID > 0)
                            {
                                frmR.txtReembolsoId.Text = _AuxiliarCompra.ReembolsoID.ToString();
                            }

                        }

                        // Keeps the populated form in the row so its values can be read later
                        // without reloading.
                        drow["formularioisv"] = frmR;

                        //Agregar una fila en el Gird
                        this.cDetalleGastosCompras1.dsDatosReembolso1.DetalleReembolso.Rows.Add(drow);
                    }
                }

                pgReader.Close();
            }
            catch (System.Exception ex)
            {
                // Reports the error but lets the constructor's caller go on. The purchases tab
                // then holds whatever rows were added before the failure.
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// Asks ValidarPermisos whether the user holds the first three flags of the permission
        /// list. Any exception it throws, whether a missing permission or another failure, hides
        /// the audit button.
        /// </summary>
        private void ValidarPermisosDeUsuario(string pUsuario)
        {
            string ListaPermisos = ValidacionFormulario.Permisos(true, true, true, false, false, false, false, false);

            try
            {
                ValidacionFormulario.ValidarPermisos(this.psConnection, pUsuario, ListaPermisos);

                this.cmdAuditar.Visible = true;
            }
            catch (System.Exception)
            {
                this.cmdAuditar.Visible = false;
            }
        }

        /// <summary>
        /// Only document type 1, the cheque, is loaded. Other types leave the form as the layout
        /// built it.
        /// </summary>
        private void CargarDatos(int TipoDocumento)
        {
            if (TipoDocumento == 1)
            {
                this.CargarCheque();
            }

        }

        /// <summary>
        /// Reads the cheque and the concept of its entry in one query, fills the header controls
        /// and sets the buttons by audit and void state. It then looks up a matching reimbursement
        /// and loads the journal entry. When a reimbursement exists, its tabs are loaded before the
        /// entry.
        /// </summary>
        private void CargarCheque()
        {
            // Columns are read by position: 0 number, 1 trimmed account, 2 bank, 3 beneficiary, 4
            // void flag, 5 amount, 6 date, 7 amount in words, 8 entry, 9 status, 10 void flag, 11
            // concept. Reordering the select list means changing every Get call below. The join
            // requires the cheque to have an entry row.
            PgSqlCommand pgCmc = new PgSqlCommand(
                                                "select numerodocumento,btrim(numerocuenta) as numerocuenta,codigobanco,beneficiario,nulo,monto,ch.fecha,montoenletras,ch.numeropartida,estadocheque,nulo,p.concepto " + 
                                                "from public.b_cheques ch, contabilidad.partida p " +
                                                "where ch.numerotransaccion = :numerotransaccion and ch.numeropartida = p.numeropartida "
                                                , this.psConnection);

            pgCmc.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = this.iNumeroTransaccion;
            
            PgSqlDataReader pgDr = pgCmc.ExecuteReader();

            pgDr.Read();

            this.txtNumeroCheque.Value = pgDr.GetInt32(0);
            
            // Selects the first combo row whose trimmed account equals the cheque's. Only the
            // account is compared, so with the same number under two banks the first row in
            // account order is chosen; cmbBanco is then set from the cheque's own bank code
            // anyway. Selecting a row raises txtNumeroCuenta_ValueChanged, which fills the owner
            // name.
            foreach (UltraWinGrid.UltraGridRow row in this.txtNumeroCuenta.Rows)
            {
                string NumeroCuenta = pgDr.GetString(1);
                
                if (((object)row.Cells["numerocuenta"].Value).ToString().Trim()==NumeroCuenta)
                {
                    this.txtNumeroCuenta.SelectedRow = this.txtNumeroCuenta.Rows[row.Index];
                    this.sNumeroCuentaBancaria = pgDr.GetString(1);
                    break;
                }
                
            }

            // Setting the bank code raises cmbBanco_ValueChanged, which loads the bank's name,
            // colours and logo.
            this.cmbBanco.Value = pgDr.GetInt32(2);
            this.txtbeneficiario.Text = pgDr.GetString(3);
            this.chkNulo.Checked = pgDr.GetBoolean(4);
            this.txtMonto.Value = pgDr.GetDecimal(5);
            this.cmbFecha.Value = pgDr.GetDateTime(6);
            this.txtMontoEnLetras.Value = pgDr.GetString(7);
            this.iNumeroPartida = pgDr.GetInt32(8);
            
            // Status 4 counts as audited. It locks the entry, payables and deductions controls,
            // disables saving and voiding, and turns the audit button into its undo form. Any
            // other status enables the buttons but leaves the child controls' Enabled as they
            // were.
            if (pgDr.GetInt32(9)==4)
            {
                this.chkChequeAuditado.Checked = true;
                this.cPartida_Detalle_Cheque.Enabled = false;
                this.cDetalleDeducciones1.Enabled = false;
                this.cDetalleCuentasPorPagar1.Enabled = false;
                this.cmdGuardar.Enabled = false;
                this.cmdAnularCheque.Enabled = false;
                this.cmdAuditar.Enabled = true;
                this.cmdAuditar.Text = "DesAuditar Cheque";
            }
            else
            {
                this.chkChequeAuditado.Checked = false;
                this.cmdGuardar.Enabled = true;
                this.cmdAnularCheque.Enabled = true;
                this.cmdAuditar.Enabled = true;
                this.cmdAuditar.Text = "Auditar Cheque";
            }

            this.chkNulo.Checked = pgDr.GetBoolean(10);
            this.txtConcepto.Text = pgDr.GetString(11);

            // Evaluated after the audit status, so for a voided cheque it leaves saving and
            // voiding disabled whatever that block set; any other cheque keeps the buttons as the
            // audit status set them. The grid's Enabled flag set here is what
            // cmdGuardar_Click later checks to refuse edits.
            if(this.chkNulo.Checked)
            {
                this.cPartida_Detalle_Cheque.grDetalle.Enabled = false;
                this.cPartida_Detalle_Cheque.grDetalle.Text = "PARTIDA NULA";
                this.cmdAnularCheque.Enabled = false;
                this.cmdGuardar.Enabled = false;
            }
            // The reimbursement is found by trimmed account, bank code and cheque number.
            // ObtenerNumeroReembolso returns 0 when none exists.
            ReembolsoID = ObtenerNumeroReembolso(pgDr.GetString(1).Trim(), pgDr.GetInt32(2), pgDr.GetInt32(0));

            
            //Cargar Datos de la cuenta por pagar del Reembolso

            this.cDetalleCuentasPorPagar1.TotalCheque = Convert.ToDecimal(this.txtMonto.Value);

            // Both paths configure and load the entry the same way, with currency fixed at 1. The
            // reimbursement path loads the payables and deductions tabs first and returns early.
            if(ReembolsoID>0)
            {
                CargarDatosReembolso(ReembolsoID);

                this.cPartida_Detalle_Cheque.PgConnection = this.psConnection;
                this.cPartida_Detalle_Cheque.NumeroPartida = iNumeroPartida;
                this.cPartida_Detalle_Cheque.Sucursal = this.sSucursal;
                this.cPartida_Detalle_Cheque.CodigoMoneda = 1;
                this.cPartida_Detalle_Cheque.CargarSucursales();
                this.cPartida_Detalle_Cheque.CargarDepartamentos();
                this.cPartida_Detalle_Cheque.CargarPartidaDetalle();              
                
                pgDr.Close();
                
                return;
            }

            //Caer aqui si el cheque no pertenece al Sistema de Reembolsos
            this.cPartida_Detalle_Cheque.PgConnection = this.psConnection;
            this.cPartida_Detalle_Cheque.NumeroPartida = iNumeroPartida;
            this.cPartida_Detalle_Cheque.Sucursal = this.sSucursal;
            this.cPartida_Detalle_Cheque.CodigoMoneda = 1;
            this.cPartida_Detalle_Cheque.CargarSucursales();
            this.cPartida_Detalle_Cheque.CargarDepartamentos();
            this.cPartida_Detalle_Cheque.CargarPartidaDetalle();
            pgDr.Close();

        }

        /// <summary>
        /// Loads the payables and deductions tabs for the reimbursement once Reembolso confirms it
        /// exists. The connection and branch are set again before the children's loaders run.
        /// </summary>
        private void CargarDatosReembolso(int pReembolsoID)
        {
           Reembolso _Reembolso = new Reembolso(this.psConnection);

           if(_Reembolso.RecuperarRegistroReembolsoCheque(pReembolsoID))
           {
               //Asignar Conexion
               this.cDetalleDeducciones1.pscConnection = psConnection;
               this.cDetalleCuentasPorPagar1.psConnection = psConnection;

               //Asignar informacion de sucursal y Otros..
               this.cDetalleCuentasPorPagar1.Sucursal = this.cDetalleCuentasPorPagar1.Sucursal = this.sSucursal;
               this.cDetalleCuentasPorPagar1.ReembolsoID = pReembolsoID;
               

               //Cargar los datos del tab Reembolso
               this.cDetalleCuentasPorPagar1.CargarDetalleReembolsoChequeConCXP(pReembolsoID);
               
               this.cDetalleDeducciones1.CargarDetalleReembolso(pReembolsoID);
           }
           else
           {
               CajaDialogo.Error("No se pudo cargar el reembolso...");
               // Still inside the constructor: the form closes as soon as it is shown.
               this.Load += delegate { this.Close(); };
           }
        }

        /// <summary>
        /// Returns the reimbursement id linked to the cheque, or 0 when no row or a null id comes
        /// back. The cheque number is compared as text, so cheque 1025 is matched as "1025". When
        /// several rows match, ExecuteScalar takes the first.
        /// </summary>
        private int ObtenerNumeroReembolso(string pNumeroCuenta, int pCodigoBanco, int pCheque)
        {
            PgSqlCommand pgCmd = new PgSqlCommand(
                                           @"SELECT reembolsoid
                            FROM contabilidad.reembolso_cheque ch
                            where ch.numerodocumento = :numerocheque and
	                              ch.codigobanco = :codigobanco  and
                                  ch.numerocuentabancaria = :numerocuenta",psConnection);
            pgCmd.Parameters.Add("numerocheque",PgSqlType.NVarChar).Value = pCheque.ToString();
            pgCmd.Parameters.Add("codigobanco",PgSqlType.Integer).Value = pCodigoBanco;
            pgCmd.Parameters.Add("numerocuenta",PgSqlType.NVarChar).Value = pNumeroCuenta;

            object funcionReturn = pgCmd.ExecuteScalar();

            if(funcionReturn != null && funcionReturn != DBNull.Value)
                return Convert.ToInt32(funcionReturn);
            else
                return 0;

        }

        /// <summary>
        /// Fills the posted-deductions grid from planilla.sp_deduccionxcheque, using the account,
        /// bank and cheque number already in the controls. A failing query is ignored and leaves
        /// the table empty. An empty result closes the dock pane, and any rows fly it out so it is
        /// visible when the form opens.
        /// </summary>
        private void CargarDeducciones()
        {
            PgSqlCommand pgCm = new PgSqlCommand("select * from planilla.sp_deduccionxcheque (:numerocuenta,:codigobanco,:numerodocumento)", psConnection);
            pgCm.Parameters.Add("numerocuenta", PgSqlType.NVarChar).Value = this.txtNumeroCuenta.Text.Trim();
            pgCm.Parameters.Add("codigobanco", PgSqlType.Integer).Value = Convert.ToInt32(this.cmbBanco.Value);
            pgCm.Parameters.Add("numerodocumento", PgSqlType.NVarChar).Value = this.txtNumeroCheque.Text.Trim();

            DataTable dt = new DataTable("dt");
            PgSqlDataAdapter pgDa = new PgSqlDataAdapter(pgCm);
            
            try
            {
                pgDa.Fill(dt);

                this.grDeduccionesPosteadas.DataSource = dt;

                
            }
            catch (Exception)
            {
            }
            //Mostrar los datos del datatable de dedicciones si existen

            if(dt.Rows.Count==0)
            {

                // ControlPanes[0] is the only pane the dock manager holds, and it hosts
                // grDeduccionesPosteadas.
                this.ultraDockManager1.ControlPanes[0].Close(true);
                return;
            }

            this.ultraDockManager1.ControlPanes[0].Flyout(true, true);
        }

        /// <summary>
        /// Disposes the components container, which owns the tooltip and the dock manager, then the
        /// form's controls through the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The tab keys used in code are defined here: "1" on uTab, and "Asiento
        /// Contable", "Compras_Contado", "Pago_Proveedores" and "Deducciones a Empleados" on
        /// utTabPrincipal. Save, void and audit start disabled until CargarCheque enables them. The
        /// payables and purchases controls both raise a data-change event wired to rebuild the
        /// entry, and the posted-deductions grid sits in an unpinned pane docked at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 2);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("iddeduccion", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoempleado", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototal", 3);
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montoxperiodo", 4);
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodeduccion", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montopagado", 6);
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaotorgado", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldo", 8);
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cancelado", 9);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("deducirpor", 10);
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("a843d654-9543-4778-a838-3e670a982e77"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("0af09f0f-5f3e-4d6d-aaec-65b6bdaf2f3a"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("a843d654-9543-4778-a838-3e670a982e77"), -1);

            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelarriba = new System.Windows.Forms.Panel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroCheque = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblNombreBanco = new Infragistics.Win.Misc.UltraLabel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.logobanco = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.txtCredito = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtdebito = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.COPIAIMAGEN = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.txtSaldo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtSaldoenBancos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmbBanco = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbTipoDocumento = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.panelabajo = new System.Windows.Forms.Panel();
            this.cmdModificarReembolso = new Infragistics.Win.Misc.UltraButton();
            this.chkModificarChequeReembolso = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmdAuditar = new Infragistics.Win.Misc.UltraButton();
            this.cmdAnularCheque = new Infragistics.Win.Misc.UltraButton();
            this.chkChequeAuditado = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();

            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cmdVerDeduccionesEmpleados = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdVerDetalleCompras = new Infragistics.Win.Misc.UltraButton();
            this.cmdVerAsientoContable = new Infragistics.Win.Misc.UltraButton();
            this.utTabPrincipal = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cPartida_Detalle_Cheque = new Galnelin.CuentasxCobrar.cPartida_Detalle();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cDetalleCuentasPorPagar1 = new Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleCuentasPorPagar();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cDetalleDeducciones1 = new Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleDeducciones();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cDetalleGastosCompras1 = new Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras();

            this.panel7 = new System.Windows.Forms.Panel();
            this.txtConcepto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtaNombreDe = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFecha = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtbeneficiario = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMontoEnLetras = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMonto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.chkNulo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkAutomatizarPartida = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.grDeduccionesPosteadas = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsReembolso1 = new dsReembolso();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._frmAuditoriaDeBancoUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmAuditoriaDeBancoUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmAuditoriaDeBancoUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmAuditoriaDeBancoUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmAuditoriaDeBancoAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();

            this.ultraTabPageControl1.SuspendLayout();
            this.panelarriba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCheque)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtdebito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoenBancos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).BeginInit();
            this.panelabajo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkModificarChequeReembolso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChequeAuditado)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel9.SuspendLayout();

            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            
            ((System.ComponentModel.ISupportInitialize)(this.utTabPrincipal)).BeginInit();
            this.utTabPrincipal.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtaNombreDe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbeneficiario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoEnLetras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutomatizarPartida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDeduccionesPosteadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsReembolso1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this._frmAuditoriaDeBancoAutoHideControl.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panelarriba);
            this.ultraTabPageControl1.Controls.Add(this.panelabajo);
            this.ultraTabPageControl1.Controls.Add(this.panel4);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(741, 544);
            // 
            // panelarriba
            // 
            this.panelarriba.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelarriba.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelarriba.Controls.Add(this.ultraLabel9);
            this.panelarriba.Controls.Add(this.txtNumeroCheque);
            this.panelarriba.Controls.Add(this.lblNombreBanco);
            this.panelarriba.Controls.Add(this.panel8);
            this.panelarriba.Controls.Add(this.txtCredito);
            this.panelarriba.Controls.Add(this.txtdebito);
            this.panelarriba.Controls.Add(this.COPIAIMAGEN);
            this.panelarriba.Controls.Add(this.txtSaldo);
            this.panelarriba.Controls.Add(this.txtSaldoenBancos);
            this.panelarriba.Controls.Add(this.cmbBanco);
            this.panelarriba.Controls.Add(this.cmbTipoDocumento);
            this.panelarriba.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelarriba.Location = new System.Drawing.Point(0, 0);
            this.panelarriba.Name = "panelarriba";
            this.panelarriba.Size = new System.Drawing.Size(741, 48);
            this.panelarriba.TabIndex = 4;
            // 
            // ultraLabel9
            // 
            appearance1.ForeColor = System.Drawing.Color.White;
            appearance1.TextHAlignAsString = "Right";
            this.ultraLabel9.Appearance = appearance1;
            this.ultraLabel9.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(456, 15);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(94, 17);
            this.ultraLabel9.TabIndex = 44;
            this.ultraLabel9.Text = "CHEQUE NO.";
            // 
            // txtNumeroCheque
            // 
            appearance2.BackColorDisabled2 = System.Drawing.Color.White;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNumeroCheque.Appearance = appearance2;
            this.txtNumeroCheque.Enabled = false;
            this.txtNumeroCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroCheque.Location = new System.Drawing.Point(560, 8);
            this.txtNumeroCheque.Name = "txtNumeroCheque";
            this.txtNumeroCheque.PromptChar = ' ';
            this.txtNumeroCheque.Size = new System.Drawing.Size(168, 29);
            this.txtNumeroCheque.TabIndex = 43;
            // 
            // lblNombreBanco
            // 
            appearance3.ForeColor = System.Drawing.Color.White;
            this.lblNombreBanco.Appearance = appearance3;
            this.lblNombreBanco.BackColorInternal = System.Drawing.Color.Transparent;
            this.lblNombreBanco.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreBanco.Location = new System.Drawing.Point(136, 11);
            this.lblNombreBanco.Name = "lblNombreBanco";
            this.lblNombreBanco.Size = new System.Drawing.Size(368, 24);
            this.lblNombreBanco.TabIndex = 29;
            this.lblNombreBanco.Text = "NOMBRE BANCO";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.logobanco);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(128, 46);
            this.panel8.TabIndex = 18;
            //
            // logobanco
            // 
            this.logobanco.BackColor = System.Drawing.Color.White;
            this.logobanco.BorderShadowColor = System.Drawing.Color.Empty;
            this.logobanco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logobanco.Location = new System.Drawing.Point(0, 0);
            this.logobanco.Name = "logobanco";
            this.logobanco.ScaleImage = Infragistics.Win.ScaleImage.UpscaleOnly;
            this.logobanco.Size = new System.Drawing.Size(128, 46);
            this.logobanco.TabIndex = 28;
            // 
            // txtCredito
            // 
            this.txtCredito.Location = new System.Drawing.Point(128, 0);
            this.txtCredito.Name = "txtCredito";
            this.txtCredito.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtCredito.PromptChar = ' ';
            this.txtCredito.Size = new System.Drawing.Size(8, 21);
            this.txtCredito.TabIndex = 40;
            this.txtCredito.Visible = false;
            // 
            // txtdebito
            // 
            this.txtdebito.Location = new System.Drawing.Point(128, 0);
            this.txtdebito.Name = "txtdebito";
            this.txtdebito.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtdebito.PromptChar = ' ';
            this.txtdebito.Size = new System.Drawing.Size(8, 21);
            this.txtdebito.TabIndex = 39;
            this.txtdebito.Visible = false;
            // 
            // COPIAIMAGEN
            // 
            this.COPIAIMAGEN.BackColor = System.Drawing.Color.White;
            this.COPIAIMAGEN.BorderShadowColor = System.Drawing.Color.Empty;
            this.COPIAIMAGEN.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.COPIAIMAGEN.Location = new System.Drawing.Point(128, 0);
            this.COPIAIMAGEN.Name = "COPIAIMAGEN";
            this.COPIAIMAGEN.ScaleImage = Infragistics.Win.ScaleImage.UpscaleOnly;
            this.COPIAIMAGEN.Size = new System.Drawing.Size(8, 16);
            this.COPIAIMAGEN.TabIndex = 37;
            this.COPIAIMAGEN.Visible = false;
            // 
            // txtSaldo
            // 
            this.txtSaldo.Location = new System.Drawing.Point(128, 0);
            this.txtSaldo.Name = "txtSaldo";
            this.txtSaldo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtSaldo.PromptChar = ' ';
            this.txtSaldo.Size = new System.Drawing.Size(8, 21);
            this.txtSaldo.TabIndex = 41;
            this.txtSaldo.Visible = false;
            // 
            // txtSaldoenBancos
            // 
            this.txtSaldoenBancos.Location = new System.Drawing.Point(128, 0);
            this.txtSaldoenBancos.Name = "txtSaldoenBancos";
            this.txtSaldoenBancos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtSaldoenBancos.PromptChar = ' ';
            this.txtSaldoenBancos.Size = new System.Drawing.Size(8, 21);
            this.txtSaldoenBancos.TabIndex = 42;
            this.txtSaldoenBancos.Visible = false;
            // 
            // cmbBanco
            // 
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbBanco.Appearance = appearance4;
            this.cmbBanco.CheckedListSettings.CheckStateMember = "";
            this.cmbBanco.Enabled = false;
            this.cmbBanco.Location = new System.Drawing.Point(128, 0);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbBanco.Size = new System.Drawing.Size(8, 22);
            this.cmbBanco.TabIndex = 30;
            this.cmbBanco.Visible = false;
            this.cmbBanco.ValueChanged += new System.EventHandler(this.cmbBanco_ValueChanged);
            // 
            // cmbTipoDocumento
            // 
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbTipoDocumento.Appearance = appearance5;
            this.cmbTipoDocumento.CheckedListSettings.CheckStateMember = "";
            this.cmbTipoDocumento.Enabled = false;
            this.cmbTipoDocumento.Location = new System.Drawing.Point(128, 0);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbTipoDocumento.Size = new System.Drawing.Size(8, 22);
            this.cmbTipoDocumento.TabIndex = 38;
            this.cmbTipoDocumento.Visible = false;
            // 
            // panelabajo
            // 
            this.panelabajo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelabajo.Controls.Add(this.cmdModificarReembolso);
            this.panelabajo.Controls.Add(this.chkModificarChequeReembolso);
            this.panelabajo.Controls.Add(this.cmdAuditar);
            this.panelabajo.Controls.Add(this.cmdAnularCheque);
            this.panelabajo.Controls.Add(this.chkChequeAuditado);
            this.panelabajo.Controls.Add(this.cmdGuardar);
            this.panelabajo.Controls.Add(this.cmdSalir);
            this.panelabajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelabajo.Location = new System.Drawing.Point(0, 505);
            this.panelabajo.Name = "panelabajo";
            this.panelabajo.Size = new System.Drawing.Size(741, 39);
            this.panelabajo.TabIndex = 6;
            // 
            // cmdModificarReembolso
            // 
            this.cmdModificarReembolso.Anchor = System.Windows.Forms.AnchorStyles.Left;
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.Image = Galnelin.CuentasxCobrar.Properties.Resources.application_view_list;
            this.cmdModificarReembolso.Appearance = appearance6;
            this.cmdModificarReembolso.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdModificarReembolso.Location = new System.Drawing.Point(137, 3);
            this.cmdModificarReembolso.Name = "cmdModificarReembolso";
            this.cmdModificarReembolso.Size = new System.Drawing.Size(104, 32);
            this.cmdModificarReembolso.TabIndex = 55;
            this.cmdModificarReembolso.Text = "Detallar Reembolso";
            this.toolTip1.SetToolTip(this.cmdModificarReembolso, "Clic para detallar compras en cheque de reembolso");
            this.cmdModificarReembolso.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdModificarReembolso.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdModificarReembolso.Visible = false;
            this.cmdModificarReembolso.Click += new System.EventHandler(this.cmdModificarReembolso_Click);
            // 
            // chkModificarChequeReembolso
            // 
            appearance7.FontData.BoldAsString = "True";
            appearance7.FontData.Name = "Microsoft Sans Serif";
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.ForeColorDisabled = System.Drawing.Color.White;
            this.chkModificarChequeReembolso.Appearance = appearance7;
            this.chkModificarChequeReembolso.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkModificarChequeReembolso.Location = new System.Drawing.Point(94, 0);
            this.chkModificarChequeReembolso.Name = "chkModificarChequeReembolso";
            this.chkModificarChequeReembolso.Size = new System.Drawing.Size(35, 39);
            this.chkModificarChequeReembolso.TabIndex = 54;
            this.chkModificarChequeReembolso.Text = "MODIFICAR CHEQUE REEMBOLSO";
            this.chkModificarChequeReembolso.Visible = false;
            this.chkModificarChequeReembolso.CheckedChanged += new System.EventHandler(this.chkModificarChequeReembolso_CheckedChanged);
            // 
            // cmdAuditar
            // 
            this.cmdAuditar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.Image = Galnelin.CuentasxCobrar.Properties.Resources.accept;
            this.cmdAuditar.Appearance = appearance8;
            this.cmdAuditar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdAuditar.Enabled = false;
            this.cmdAuditar.Location = new System.Drawing.Point(298, 4);
            this.cmdAuditar.Name = "cmdAuditar";
            this.cmdAuditar.Size = new System.Drawing.Size(104, 32);
            this.cmdAuditar.TabIndex = 53;
            this.cmdAuditar.Text = "Auditar";
            this.toolTip1.SetToolTip(this.cmdAuditar, "Postear el Cheque como Auditado por Contabilidad");
            this.cmdAuditar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdAuditar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdAuditar.Click += new System.EventHandler(this.cmdAuditar_Click);
            // 
            // cmdAnularCheque
            // 
            this.cmdAnularCheque.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.Image = Galnelin.CuentasxCobrar.Properties.Resources.delete1;
            this.cmdAnularCheque.Appearance = appearance9;
            this.cmdAnularCheque.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdAnularCheque.Enabled = false;
            this.cmdAnularCheque.Location = new System.Drawing.Point(402, 4);
            this.cmdAnularCheque.Name = "cmdAnularCheque";
            this.cmdAnularCheque.Size = new System.Drawing.Size(112, 32);
            this.cmdAnularCheque.TabIndex = 52;
            this.cmdAnularCheque.Text = "Anular Cheque";
            this.toolTip1.SetToolTip(this.cmdAnularCheque, "Click para Anular el Cheque y El Asiento Contable");
            this.cmdAnularCheque.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdAnularCheque.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdAnularCheque.Click += new System.EventHandler(this.cmdAnularCheque_Click);
            // 
            // chkChequeAuditado
            // 
            appearance10.FontData.BoldAsString = "True";
            appearance10.FontData.Name = "Microsoft Sans Serif";
            appearance10.ForeColor = System.Drawing.Color.White;
            appearance10.ForeColorDisabled = System.Drawing.Color.White;
            this.chkChequeAuditado.Appearance = appearance10;
            this.chkChequeAuditado.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkChequeAuditado.Enabled = false;
            this.chkChequeAuditado.Location = new System.Drawing.Point(0, 0);
            this.chkChequeAuditado.Name = "chkChequeAuditado";
            this.chkChequeAuditado.Size = new System.Drawing.Size(94, 39);
            this.chkChequeAuditado.TabIndex = 50;
            this.chkChequeAuditado.Text = "CHEQUE AUDITADO";
            // 
            // cmdGuardar
            // 
            this.cmdGuardar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.Image = Galnelin.CuentasxCobrar.Properties.Resources.disk;
            this.cmdGuardar.Appearance = appearance11;
            this.cmdGuardar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdGuardar.Enabled = false;
            this.cmdGuardar.Location = new System.Drawing.Point(514, 4);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(120, 32);
            this.cmdGuardar.TabIndex = 15;
            this.cmdGuardar.Text = "Guardar Cambios";
            this.cmdGuardar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdGuardar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.Image = Galnelin.CuentasxCobrar.Properties.Resources.door_out;
            this.cmdSalir.Appearance = appearance12;
            this.cmdSalir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdSalir.Location = new System.Drawing.Point(634, 4);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(104, 32);
            this.cmdSalir.TabIndex = 11;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdSalir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel9);
            this.panel4.Controls.Add(this.panel7);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(741, 544);
            this.panel4.TabIndex = 5;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.ultraPanel2);
            this.panel9.Controls.Add(this.utTabPrincipal);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(0, 208);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(741, 336);
            this.panel9.TabIndex = 3;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)| System.Windows.Forms.AnchorStyles.Left));
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPanel2.Appearance = appearance13;
            this.ultraPanel2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdVerDeduccionesEmpleados);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel13);
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdVerDetalleCompras);
            this.ultraPanel2.ClientArea.Controls.Add(this.cmdVerAsientoContable);
            this.ultraPanel2.Location = new System.Drawing.Point(3, 3);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(137, 291);
            this.ultraPanel2.TabIndex = 12;
            // 
            // cmdVerDeduccionesEmpleados
            // 
            appearance50.Image = Galnelin.CuentasxCobrar.Properties.Resources.payment_icon;
            appearance50.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance50.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerDeduccionesEmpleados.Appearance = appearance50;
            this.cmdVerDeduccionesEmpleados.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ToolbarButton;
            this.cmdVerDeduccionesEmpleados.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerDeduccionesEmpleados.Location = new System.Drawing.Point(3, 116);
            this.cmdVerDeduccionesEmpleados.Name = "cmdVerDeduccionesEmpleados";
            this.cmdVerDeduccionesEmpleados.Size = new System.Drawing.Size(131, 88);
            this.cmdVerDeduccionesEmpleados.TabIndex = 1;
            this.cmdVerDeduccionesEmpleados.Text = "Deducciones Empleados [ F6 ]";
            this.cmdVerDeduccionesEmpleados.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerDeduccionesEmpleados.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerDeduccionesEmpleados.Click += new System.EventHandler(this.cmdVerDeduccionesEmpleados_Click);
            // 
            // ultraLabel13
            // 
            appearance19.FontData.BoldAsString = "True";
            appearance19.TextHAlignAsString = "Center";
            this.ultraLabel13.Appearance = appearance19;
            this.ultraLabel13.Location = new System.Drawing.Point(2, 9);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(141, 16);
            this.ultraLabel13.TabIndex = 3;
            this.ultraLabel13.Text = "Menú Acciones";
            // 
            // cmdVerDetalleCompras
            // 
            appearance20.Image = Galnelin.CuentasxCobrar.Properties.Resources.Invoice_icon;
            appearance20.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance20.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerDetalleCompras.Appearance = appearance20;
            this.cmdVerDetalleCompras.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ToolbarButton;
            this.cmdVerDetalleCompras.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerDetalleCompras.Location = new System.Drawing.Point(3, 30);
            this.cmdVerDetalleCompras.Name = "cmdVerDetalleCompras";
            this.cmdVerDetalleCompras.Size = new System.Drawing.Size(130, 82);
            this.cmdVerDetalleCompras.TabIndex = 0;
            this.cmdVerDetalleCompras.Text = "Compras Contado / CxP Proveedores [ F5 ]";
            this.cmdVerDetalleCompras.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerDetalleCompras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerDetalleCompras.Click += new System.EventHandler(this.cmdVerDetalleCompras_Click);
            // 
            // cmdVerAsientoContable
            // 
            appearance21.Image = Galnelin.CuentasxCobrar.Properties.Resources.Mimetypes_application_vnd_ms_excel_icon;
            appearance21.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance21.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerAsientoContable.Appearance = appearance21;
            this.cmdVerAsientoContable.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ToolbarButton;
            this.cmdVerAsientoContable.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerAsientoContable.Location = new System.Drawing.Point(2, 208);
            this.cmdVerAsientoContable.Name = "cmdVerAsientoContable";
            this.cmdVerAsientoContable.Size = new System.Drawing.Size(130, 79);
            this.cmdVerAsientoContable.TabIndex = 2;
            this.cmdVerAsientoContable.Text = "Asiento Contable [ F7 ]";
            this.cmdVerAsientoContable.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerAsientoContable.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerAsientoContable.Click += new System.EventHandler(this.cmdVerAsientoContable_Click);
            // 
            // utTabPrincipal
            // 
            this.utTabPrincipal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utTabPrincipal.Controls.Add(this.ultraTabSharedControlsPage2);
            this.utTabPrincipal.Controls.Add(this.ultraTabPageControl2);
            this.utTabPrincipal.Controls.Add(this.ultraTabPageControl3);
            this.utTabPrincipal.Controls.Add(this.ultraTabPageControl4);
            this.utTabPrincipal.Controls.Add(this.ultraTabPageControl5);

            this.utTabPrincipal.Location = new System.Drawing.Point(145, 3);
            this.utTabPrincipal.Name = "utTabPrincipal";
            this.utTabPrincipal.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.utTabPrincipal.Size = new System.Drawing.Size(584, 292);
            this.utTabPrincipal.TabIndex = 2;
           
            ultraTab1.Key = "Asiento Contable";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Asiento Contable";
            ultraTab5.Key = "Compras_Contado";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Compras Contado";
            ultraTab2.Key = "Pago_Proveedores";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Pago Proveedores";
            ultraTab4.Key = "Deducciones a Empleados";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Deducciones a Empleados";

            this.utTabPrincipal.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab5,
            ultraTab2,
            ultraTab4
            });
            this.utTabPrincipal.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.utTabPrincipal_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(580, 266);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.cPartida_Detalle_Cheque);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(580, 266);
            //
            // cPartida_Detalle_Cheque
            // 
            this.cPartida_Detalle_Cheque.CambioPXE = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cPartida_Detalle_Cheque.CodigoBanco = 0;
            this.cPartida_Detalle_Cheque.CodigoMoneda = 0;
            this.cPartida_Detalle_Cheque.ComisionDesde = new System.DateTime(0L);
            this.cPartida_Detalle_Cheque.ComisionHasta = new System.DateTime(0L);
            this.cPartida_Detalle_Cheque.ComportamientoActual = cPartida_Detalle.ComportamientoControlPartida.CargarPartida;
            this.cPartida_Detalle_Cheque.Departamento = 0;
            this.cPartida_Detalle_Cheque.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cPartida_Detalle_Cheque.Fecha = new System.DateTime(0L);
            this.cPartida_Detalle_Cheque.Location = new System.Drawing.Point(0, 0);
            this.cPartida_Detalle_Cheque.MontoDocumento = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cPartida_Detalle_Cheque.Name = "cPartida_Detalle_Cheque";
            this.cPartida_Detalle_Cheque.NumeroCuentaBancaria = null;
            this.cPartida_Detalle_Cheque.NumeroDeCheque = null;
            this.cPartida_Detalle_Cheque.NumeroPartida = 0;
            this.cPartida_Detalle_Cheque.PgConnection = null;
            this.cPartida_Detalle_Cheque.Size = new System.Drawing.Size(580, 266);
            this.cPartida_Detalle_Cheque.Sucursal = null;
            this.cPartida_Detalle_Cheque.TabIndex = 0;
            this.cPartida_Detalle_Cheque.TipoTransaccion = 0;
            this.cPartida_Detalle_Cheque.eGridKeyDown += new Galnelin.CuentasxCobrar.cPartida_Detalle.GridKeyDown(this.cPartida_Detalle_Cheque_eGridKeyDown);
            this.cPartida_Detalle_Cheque.eTotalPartidaCuadran += new Galnelin.CuentasxCobrar.cPartida_Detalle.TotalesPartidaCuadran(this.cPartida_Detalle_Cheque_eTotalPartidaCuadran);
            this.cPartida_Detalle_Cheque.eTotalPartidaNoCuadran += new Galnelin.CuentasxCobrar.cPartida_Detalle.TotalesNoPartidaCuadran(this.cPartida_Detalle_Cheque_eTotalPartidaNoCuadran);
            this.cPartida_Detalle_Cheque.eError += new Galnelin.CuentasxCobrar.cPartida_Detalle.Error(this.cPartida_Detalle_Cheque_eError);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.cDetalleCuentasPorPagar1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(580, 266);
            //
            // cDetalleCuentasPorPagar1
            // 
            this.cDetalleCuentasPorPagar1.CuentaISR_Seleccionada = null;
            this.cDetalleCuentasPorPagar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetalleCuentasPorPagar1.Location = new System.Drawing.Point(0, 0);
            this.cDetalleCuentasPorPagar1.Name = "cDetalleCuentasPorPagar1";
            this.cDetalleCuentasPorPagar1.psConnection = null;
            this.cDetalleCuentasPorPagar1.Size = new System.Drawing.Size(580, 266);
            this.cDetalleCuentasPorPagar1.Sucursal = "";
            this.cDetalleCuentasPorPagar1.TabIndex = 1;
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
            this.cDetalleCuentasPorPagar1.OnComprasDetalleDataChange += new System.EventHandler(this.cDetalleGastosCompras1_OnComprasDetalleDataChange);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.cDetalleDeducciones1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(580, 266);
            //
            // cDetalleDeducciones1
            // 
            this.cDetalleDeducciones1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetalleDeducciones1.Location = new System.Drawing.Point(0, 0);
            this.cDetalleDeducciones1.Name = "cDetalleDeducciones1";
            this.cDetalleDeducciones1.pscConnection = null;
            this.cDetalleDeducciones1.Size = new System.Drawing.Size(580, 266);
            this.cDetalleDeducciones1.Sucursal = "";
            this.cDetalleDeducciones1.TabIndex = 0;
            this.cDetalleDeducciones1.OnDeduccionesDetalleDataChange += new System.EventHandler(this.cDetalleDeducciones1_OnDeduccionesDetalleDataChange);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.cDetalleGastosCompras1);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(580, 266);
            //
            // cDetalleGastosCompras1
            // 
            this.cDetalleGastosCompras1.AuxiliarCompra1 = null;
            this.cDetalleGastosCompras1.ComportamientoActual = Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.IngresarNuevoRegistro;
            this.cDetalleGastosCompras1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetalleGastosCompras1.FechaReembolso = new System.DateTime(0L);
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
            this.cDetalleGastosCompras1.OperacionSqlActual = Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras.OperacionSQL.Insertar;
            this.cDetalleGastosCompras1.psConnection = null;
            this.cDetalleGastosCompras1.Size = new System.Drawing.Size(580, 266);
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
            // panel7
            // 
            this.panel7.Controls.Add(this.txtConcepto);
            this.panel7.Controls.Add(this.ultraLabel11);
            this.panel7.Controls.Add(this.txtNumeroCuenta);
            this.panel7.Controls.Add(this.txtaNombreDe);
            this.panel7.Controls.Add(this.ultraLabel8);
            this.panel7.Controls.Add(this.ultraLabel15);
            this.panel7.Controls.Add(this.ultraLabel6);
            this.panel7.Controls.Add(this.ultraLabel3);
            this.panel7.Controls.Add(this.cmbFecha);
            this.panel7.Controls.Add(this.ultraLabel4);
            this.panel7.Controls.Add(this.ultraLabel5);
            this.panel7.Controls.Add(this.txtbeneficiario);
            this.panel7.Controls.Add(this.txtMontoEnLetras);
            this.panel7.Controls.Add(this.txtMonto);
            this.panel7.Controls.Add(this.ultraLabel7);
            this.panel7.Controls.Add(this.chkNulo);
            this.panel7.Controls.Add(this.chkAutomatizarPartida);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(741, 208);
            this.panel7.TabIndex = 0;
            // 
            // txtConcepto
            // 
            appearance22.BackColorDisabled = System.Drawing.Color.White;
            appearance22.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtConcepto.Appearance = appearance22;
            this.txtConcepto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtConcepto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConcepto.Location = new System.Drawing.Point(145, 171);
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Size = new System.Drawing.Size(591, 21);
            this.txtConcepto.TabIndex = 51;
            // 
            // ultraLabel11
            // 
            appearance23.TextHAlignAsString = "Right";
            this.ultraLabel11.Appearance = appearance23;
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel11.Location = new System.Drawing.Point(12, 173);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel11.TabIndex = 50;
            this.ultraLabel11.Text = "Concepto:";
            // 
            // txtNumeroCuenta
            // 
            appearance24.BackColorDisabled2 = System.Drawing.Color.White;
            appearance24.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNumeroCuenta.Appearance = appearance24;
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
            this.txtNumeroCuenta.Enabled = false;
            this.txtNumeroCuenta.Location = new System.Drawing.Point(145, 62);
            this.txtNumeroCuenta.Name = "txtNumeroCuenta";
            this.txtNumeroCuenta.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.txtNumeroCuenta.Size = new System.Drawing.Size(175, 22);
            this.txtNumeroCuenta.TabIndex = 48;
            this.txtNumeroCuenta.ValueChanged += new System.EventHandler(this.txtNumeroCuenta_ValueChanged);
            // 
            // txtaNombreDe
            // 
            appearance26.BackColorDisabled = System.Drawing.SystemColors.ControlLightLight;
            appearance26.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtaNombreDe.Appearance = appearance26;
            this.txtaNombreDe.Enabled = false;
            this.txtaNombreDe.Location = new System.Drawing.Point(145, 86);
            this.txtaNombreDe.Name = "txtaNombreDe";
            this.txtaNombreDe.Size = new System.Drawing.Size(271, 21);
            this.txtaNombreDe.TabIndex = 47;
            // 
            // ultraLabel8
            // 
            appearance27.TextHAlignAsString = "Right";
            this.ultraLabel8.Appearance = appearance27;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(12, 88);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(116, 14);
            this.ultraLabel8.TabIndex = 46;
            this.ultraLabel8.Text = "Cuenta a Nombre de:";
            // 
            // ultraLabel15
            // 
            appearance28.ForeColor = System.Drawing.Color.Blue;
            appearance28.TextHAlignAsString = "Left";
            this.ultraLabel15.Appearance = appearance28;
            this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel15.Location = new System.Drawing.Point(328, 65);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(118, 16);
            this.ultraLabel15.TabIndex = 45;
            this.ultraLabel15.Text = "F2 para Buscar";
            // 
            // ultraLabel6
            // 
            appearance29.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance29;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(12, 66);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(95, 14);
            this.ultraLabel6.TabIndex = 44;
            this.ultraLabel6.Text = "Cuenta Bancaria:";
            // 
            // ultraLabel3
            // 
            appearance30.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance30;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(12, 133);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(69, 14);
            this.ultraLabel3.TabIndex = 39;
            this.ultraLabel3.Text = "La suma de:";
            // 
            // cmbFecha
            // 
            appearance31.BackColorDisabled = System.Drawing.SystemColors.ControlLightLight;
            appearance31.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbFecha.Appearance = appearance31;
            this.cmbFecha.DateButtons.Add(dateButton2);
            this.cmbFecha.Location = new System.Drawing.Point(600, 62);
            this.cmbFecha.Name = "cmbFecha";
            this.cmbFecha.NonAutoSizeHeight = 8;
            this.cmbFecha.Size = new System.Drawing.Size(136, 21);
            this.cmbFecha.TabIndex = 38;
            this.cmbFecha.ValueChanged += new System.EventHandler(this.cmbFecha_ValueChanged);
            // 
            // ultraLabel4
            // 
            appearance33.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance33;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(528, 64);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(71, 16);
            this.ultraLabel4.TabIndex = 37;
            this.ultraLabel4.Text = "Fecha:";
            // 
            // ultraLabel5
            // 
            appearance34.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance34;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(12, 113);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(126, 14);
            this.ultraLabel5.TabIndex = 36;
            this.ultraLabel5.Text = "Paguese a la orden de:";
            // 
            // txtbeneficiario
            // 
            appearance44.BackColorDisabled = System.Drawing.SystemColors.ControlLightLight;
            appearance44.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtbeneficiario.Appearance = appearance44;
            this.txtbeneficiario.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtbeneficiario.Location = new System.Drawing.Point(145, 108);
            this.txtbeneficiario.Name = "txtbeneficiario";
            this.txtbeneficiario.Size = new System.Drawing.Size(375, 21);
            this.txtbeneficiario.TabIndex = 43;
            // 
            // txtMontoEnLetras
            // 
            appearance45.BackColorDisabled = System.Drawing.Color.White;
            appearance45.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtMontoEnLetras.Appearance = appearance45;
            this.txtMontoEnLetras.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMontoEnLetras.Enabled = false;
            this.txtMontoEnLetras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoEnLetras.Location = new System.Drawing.Point(145, 130);
            this.txtMontoEnLetras.Multiline = true;
            this.txtMontoEnLetras.Name = "txtMontoEnLetras";
            this.txtMontoEnLetras.Size = new System.Drawing.Size(591, 40);
            this.txtMontoEnLetras.TabIndex = 42;
            // 
            // txtMonto
            // 
            appearance35.BackColorDisabled = System.Drawing.SystemColors.ControlLightLight;
            appearance35.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtMonto.Appearance = appearance35;
            this.txtMonto.Enabled = false;
            this.txtMonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMonto.Location = new System.Drawing.Point(568, 100);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMonto.PromptChar = ' ';
            this.txtMonto.Size = new System.Drawing.Size(168, 29);
            this.txtMonto.TabIndex = 41;
            // 
            // ultraLabel7
            // 
            appearance36.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance36;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(520, 108);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(48, 24);
            this.ultraLabel7.TabIndex = 40;
            this.ultraLabel7.Text = "LPS.";
            // 
            // chkNulo
            // 
            appearance37.FontData.BoldAsString = "True";
            appearance37.ForeColor = System.Drawing.Color.Black;
            appearance37.ForeColorDisabled = System.Drawing.Color.Black;
            this.chkNulo.Appearance = appearance37;
            this.chkNulo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            appearance38.ForeColorDisabled = System.Drawing.Color.Black;
            this.chkNulo.CheckedAppearance = appearance38;
            this.chkNulo.Enabled = false;
            this.chkNulo.Location = new System.Drawing.Point(615, 82);
            this.chkNulo.Name = "chkNulo";
            this.chkNulo.Size = new System.Drawing.Size(120, 20);
            this.chkNulo.TabIndex = 49;
            this.chkNulo.Text = "CHEQUE NULO";
            // 
            // chkAutomatizarPartida
            // 
            appearance39.FontData.SizeInPoints = 8F;
            appearance39.ForeColor = System.Drawing.Color.Blue;
            this.chkAutomatizarPartida.Appearance = appearance39;
            this.chkAutomatizarPartida.AutoSize = true;
            this.chkAutomatizarPartida.Checked = true;
            this.chkAutomatizarPartida.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutomatizarPartida.Location = new System.Drawing.Point(146, 191);
            this.chkAutomatizarPartida.Name = "chkAutomatizarPartida";
            this.chkAutomatizarPartida.Size = new System.Drawing.Size(241, 17);
            this.chkAutomatizarPartida.TabIndex = 52;
            this.chkAutomatizarPartida.Text = "Elaboración automatica de Asiento Contable.";
            // 
            // grDeduccionesPosteadas
            // 
            this.grDeduccionesPosteadas.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand2.AddButtonCaption = "deducciones";
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.Caption = "Codigo Empleado";
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(82, 0);
            ultraGridColumn6.Header.Caption = "Nombre Empleado";
            ultraGridColumn6.Header.VisiblePosition = 2;
            appearance40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance40.TextHAlignAsString = "Right";
            ultraGridColumn7.CellAppearance = appearance40;
            ultraGridColumn7.Format = "#,##0.00";
            ultraGridColumn7.Header.Caption = "Monto Total";
            ultraGridColumn7.Header.VisiblePosition = 5;
            appearance41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            appearance41.TextHAlignAsString = "Right";
            ultraGridColumn8.CellAppearance = appearance41;
            ultraGridColumn8.Format = "#,##0.00";
            ultraGridColumn8.Header.Caption = "Monto x Periodo";
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn9.Header.Caption = "Tipo Deduccion";
            ultraGridColumn9.Header.VisiblePosition = 3;
            appearance43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance43.TextHAlignAsString = "Right";
            ultraGridColumn10.CellAppearance = appearance43;
            ultraGridColumn10.Format = "#,##0.00";
            ultraGridColumn10.Header.Caption = "Monto Pagado";
            ultraGridColumn10.Header.VisiblePosition = 7;
            ultraGridColumn11.Header.Caption = "Fecha Otorgado";
            ultraGridColumn11.Header.VisiblePosition = 4;
            appearance42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance42.TextHAlignAsString = "Right";
            ultraGridColumn12.CellAppearance = appearance42;
            ultraGridColumn12.Format = "#,##0.00";
            ultraGridColumn12.Header.Caption = "Saldo";
            ultraGridColumn12.Header.VisiblePosition = 8;
            ultraGridColumn13.Header.Caption = "Cancelado";
            ultraGridColumn13.Header.VisiblePosition = 9;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 10;
            ultraGridColumn14.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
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
            ultraGridColumn14});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grDeduccionesPosteadas.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grDeduccionesPosteadas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grDeduccionesPosteadas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grDeduccionesPosteadas.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grDeduccionesPosteadas.Location = new System.Drawing.Point(0, 18);
            this.grDeduccionesPosteadas.Name = "grDeduccionesPosteadas";
            this.grDeduccionesPosteadas.Size = new System.Drawing.Size(744, 90);
            this.grDeduccionesPosteadas.TabIndex = 54;
            this.grDeduccionesPosteadas.Text = "Deducciones Posteadas con este Cheque";
            // 
            // dsReembolso1
            // 
            this.dsReembolso1.DataSetName = "dsReembolso";
            this.dsReembolso1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPageControl1);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(0, 0);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(741, 544);
            this.uTab.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.WindowsXPCommandButtons;
            this.uTab.TabIndex = 0;
            ultraTab3.Key = "1";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Cheque";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(741, 544);
            // 
            // ultraDockManager1
            // 
            dockableControlPane1.Control = this.grDeduccionesPosteadas;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(-1, 108);
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(184, 16, 130, 80);
            dockableControlPane1.Pinned = false;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Deducciones Posteadas con este Cheque";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(744, 86);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ultraDockManager1.HostControl = this;
            // 
            // _frmAuditoriaDeBancoUnpinnedTabAreaLeft
            // 
            this._frmAuditoriaDeBancoUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._frmAuditoriaDeBancoUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmAuditoriaDeBancoUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._frmAuditoriaDeBancoUnpinnedTabAreaLeft.Name = "_frmAuditoriaDeBancoUnpinnedTabAreaLeft";
            this._frmAuditoriaDeBancoUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._frmAuditoriaDeBancoUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 565);
            this._frmAuditoriaDeBancoUnpinnedTabAreaLeft.TabIndex = 1;
            // 
            // _frmAuditoriaDeBancoUnpinnedTabAreaRight
            // 
            this._frmAuditoriaDeBancoUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._frmAuditoriaDeBancoUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmAuditoriaDeBancoUnpinnedTabAreaRight.Location = new System.Drawing.Point(741, 0);
            this._frmAuditoriaDeBancoUnpinnedTabAreaRight.Name = "_frmAuditoriaDeBancoUnpinnedTabAreaRight";
            this._frmAuditoriaDeBancoUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._frmAuditoriaDeBancoUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 565);
            this._frmAuditoriaDeBancoUnpinnedTabAreaRight.TabIndex = 2;
            // 
            // _frmAuditoriaDeBancoUnpinnedTabAreaTop
            // 
            this._frmAuditoriaDeBancoUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._frmAuditoriaDeBancoUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmAuditoriaDeBancoUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._frmAuditoriaDeBancoUnpinnedTabAreaTop.Name = "_frmAuditoriaDeBancoUnpinnedTabAreaTop";
            this._frmAuditoriaDeBancoUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._frmAuditoriaDeBancoUnpinnedTabAreaTop.Size = new System.Drawing.Size(741, 0);
            this._frmAuditoriaDeBancoUnpinnedTabAreaTop.TabIndex = 3;
            // 
            // _frmAuditoriaDeBancoUnpinnedTabAreaBottom
            // 
            this._frmAuditoriaDeBancoUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._frmAuditoriaDeBancoUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmAuditoriaDeBancoUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 544);
            this._frmAuditoriaDeBancoUnpinnedTabAreaBottom.Name = "_frmAuditoriaDeBancoUnpinnedTabAreaBottom";
            this._frmAuditoriaDeBancoUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._frmAuditoriaDeBancoUnpinnedTabAreaBottom.Size = new System.Drawing.Size(741, 21);
            this._frmAuditoriaDeBancoUnpinnedTabAreaBottom.TabIndex = 4;
            // 
            // _frmAuditoriaDeBancoAutoHideControl
            // 
            this._frmAuditoriaDeBancoAutoHideControl.Controls.Add(this.dockableWindow1);
            this._frmAuditoriaDeBancoAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmAuditoriaDeBancoAutoHideControl.Location = new System.Drawing.Point(0, 431);
            this._frmAuditoriaDeBancoAutoHideControl.Name = "_frmAuditoriaDeBancoAutoHideControl";
            this._frmAuditoriaDeBancoAutoHideControl.Owner = this.ultraDockManager1;
            this._frmAuditoriaDeBancoAutoHideControl.Size = new System.Drawing.Size(744, 113);
            this._frmAuditoriaDeBancoAutoHideControl.TabIndex = 5;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.grDeduccionesPosteadas);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(744, 108);
            this.dockableWindow1.TabIndex = 7;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 318);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(744, 91);
            this.windowDockingArea1.TabIndex = 6;
            // 
            // frmAuditoriaDeBanco
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(741, 565);
            this.Controls.Add(this._frmAuditoriaDeBancoAutoHideControl);
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._frmAuditoriaDeBancoUnpinnedTabAreaTop);
            this.Controls.Add(this._frmAuditoriaDeBancoUnpinnedTabAreaBottom);
            this.Controls.Add(this._frmAuditoriaDeBancoUnpinnedTabAreaLeft);
            this.Controls.Add(this._frmAuditoriaDeBancoUnpinnedTabAreaRight);
            this.Name = "frmAuditoriaDeBanco";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auditoria de Documentos de Bancos";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panelarriba.ResumeLayout(false);
            this.panelarriba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCheque)).EndInit();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtdebito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoenBancos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).EndInit();
            this.panelabajo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkModificarChequeReembolso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkChequeAuditado)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel9.ResumeLayout(false);

            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            
            ((System.ComponentModel.ISupportInitialize)(this.utTabPrincipal)).EndInit();
            this.utTabPrincipal.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtaNombreDe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbeneficiario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoEnLetras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutomatizarPartida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDeduccionesPosteadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsReembolso1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this._frmAuditoriaDeBancoAutoHideControl.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads every bank account with its bank. Account numbers are trimmed in SQL so
        /// CargarCheque can compare them with its own trimmed value. The bank code is the combo's
        /// Value and the account number is its display text.
        /// </summary>
        private void CargarCuentas()
        {
            PgSqlDataAdapter adapter = new PgSqlDataAdapter("select btrim(numerocuenta) as numerocuenta,cba.codigobanco,bancodescripcion from public.b_cuentasbancarias cba,public.b_banco bco where bco.codigobanco = cba.codigobanco order by numerocuenta", this.psConnection);
            DataTable dt = new DataTable("dt1");
            adapter.Fill(dt);
            this.txtNumeroCuenta.DataSource = dt;
            this.txtNumeroCuenta.DisplayMember = "numerocuenta";
            this.txtNumeroCuenta.ValueMember = "codigobanco";
        }

        /// <summary>
        /// Loads the bank list ordered by description. The bank code is the combo's value.
        /// </summary>
        private void CargarBancos()
        {
            PgSqlDataAdapter adapter = new PgSqlDataAdapter("select codigobanco,bancodescripcion from public.b_banco order by bancodescripcion", this.psConnection);
            DataTable dt = new DataTable("dt1");
            adapter.Fill(dt);
            this.cmbBanco.DataSource = dt;
            this.cmbBanco.DisplayMember = "bancodescripcion";
            this.cmbBanco.ValueMember = "codigobanco";
        }


        /// <summary>
        /// The combo's Value is the bank code, so it is copied straight into cmbBanco. The account
        /// owner is then looked up by account text and bank; when no row matches, ExecuteScalar
        /// gives null and the owner field is cleared.
        /// </summary>
        private void txtNumeroCuenta_ValueChanged(object sender, EventArgs e)
        {
            this.cmbBanco.Value = this.txtNumeroCuenta.Value;

            PgSqlCommand pgCmd= new PgSqlCommand("select dueniocuenta from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco",this.psConnection);
            pgCmd.Parameters.Add("numerocuenta",PgSqlType.NVarChar).Value = txtNumeroCuenta.Text.Trim();
            pgCmd.Parameters.Add("codigobanco",PgSqlType.Integer).Value = txtNumeroCuenta.Value;

            this.txtaNombreDe.Value = pgCmd.ExecuteScalar();
        }

        /// <summary>
        /// A reported error in the entry control blocks saving until it reports a balanced entry
        /// again.
        /// </summary>
        private void cPartida_Detalle_Cheque_eError()
        {
            this.cmdGuardar.Enabled = false;
        }

        /// <summary>
        /// Saving is enabled only while the entry control reports that debits and credits balance.
        /// </summary>
        private void cPartida_Detalle_Cheque_eTotalPartidaCuadran()
        {
            this.cmdGuardar.Enabled = true;
        }

        private void cPartida_Detalle_Cheque_eTotalPartidaNoCuadran()
        {
            this.cmdGuardar.Enabled = false;
        }

        /// <summary>
        /// A key event from the entry grid moves focus to the save button, but only when saving is
        /// allowed.
        /// </summary>
        private void cPartida_Detalle_Cheque_eGridKeyDown()
        {
            if (this.cmdGuardar.Enabled)
            {
                this.cmdGuardar.Focus();
            }
        }

        /// <summary>
        /// Saves the edited cheque after several checks: saving is enabled, the date is set, the
        /// entry is not void, the user confirms, and the user holds authorization level 16 or a
        /// supervisor grants it. All database writes then run in one transaction. After commit it
        /// shows the voucher and, when there are deductions, their report, then closes the form.
        /// </summary>
        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            if(!this.cmdGuardar.Enabled)
                return;

            // The date is required because it goes to the header update, to a new reimbursement
            // and to the deductions report cast.
            if (this.cmbFecha.Value == DBNull.Value)
            {
                MessageBox.Show("La fecha de este cheque esta en nulo\nIngrese una fecha valida al cheque!!!");
                return;
            }

            // CargarCheque disables the entry grid for a void cheque, and that disabled grid is
            // the signal checked here.
            if (!this.cPartida_Detalle_Cheque.grDetalle.Enabled)
            {
                MessageBox.Show("Ya no se pueden realizar cambios, ya que la partida fue anulada!");
                return;
            }

            if (MessageBox.Show("¿Está seguro de Modificar el Asiento Contable para este Cheque?","GALNELIN",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)!=DialogResult.Yes)
            {
                return;
            }


            //APLICACION PERMISOS: Se evalúa el nivel de autorización para poder modificar
            int MODIFICAR_EDITAR_CHEQUE = 16;

            // A user without the level may open a credential dialog; only an OK result continues.
            // Unlike voiding, saving does not record which employee authorized it.
            if (!UserActual.TieneAutorizacionEnEsteNivel(UserActual.CodigoEmpleado.Trim(), MODIFICAR_EDITAR_CHEQUE, sSucursal.Trim()))
            {
                if (MessageBox.Show("¡Usted no tiene el nivel de autorización para Modificar éste cheque!" + "\n" + "Nivel de Autorización No: " + MODIFICAR_EDITAR_CHEQUE.ToString() + "\n" + '¿' + "Desea Agregar Autorización" + '?', "Validación de Permiso", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    frmValidarNivelAutorizacionConClave frm_ver_acceso = new frmValidarNivelAutorizacionConClave(this.psConnection,MODIFICAR_EDITAR_CHEQUE,sSucursal);

                    if (frm_ver_acceso.ShowDialog()!=DialogResult.OK)                    
                    {                        
                        return;
                    }
                    
                }
                else
                {                    
                    return;
                }
            }



            // Steps inside the transaction run in this order: the header, then the deletion and
            // reinsertion of every entry line, then the reimbursement tables, then the auxiliary
            // purchases. The catch rolls the transaction back on any failure before the commit.
            PgSqlTransaction pgTrans = this.psConnection.BeginTransaction();
            // Set right after the commit, so a failure in the voucher, the report or closing the
            // form does not try to roll back a transaction that has already committed.
            bool confirmada = false;
            try
            {
                    //Actualizar datos del encabezado
                    this.ActualizarEncabezado();
                    
                    //Borrar detalle
                    this.BorrarDetallePartida();
                    
                    //Procesar el Detalle de la Pestaña 1.
                    this.GuardarNuevoDetallePartida("1");

                    //Procesar el detalle de la pestaña 2
                    //en caso de que exista informacion sobre reemboIsos..
                    

                    if (this.ReembolsoID > 0)
                    {
                        //Borrar las deducciones en caso de que aya algun grid en el detalle
                        this.BorrarDeducciones(ReembolsoID);
                        // Removes only detail rows whose montocxp is 0; rows recorded with a
                        // payables amount stay.
                        this.BorrarDetalleReembolso(ReembolsoID);
                        // Payables movements linked to the reimbursement are deleted so
                        // RegistrarAbonosCXP can record them again from the current grid.
                        this.BorrarCuentaPorPagar(ReembolsoID);
                    }
                    else
                    {
                        // A cheque with no reimbursement gets a new header here, and the field
                        // keeps the new id so the deductions, detail rows and auxiliaries below
                        // can point to it.
                        this.ReembolsoID = InsertNuevoReembolso();
                    }

                    // Deductions and detail rows are inserted only when their grids have rows.
                    // Their earlier rows for an existing reimbursement were already deleted above.
                    if(this.cDetalleDeducciones1.grdDetalle.Rows.Count >0)
                        PostearDeducciones(ReembolsoID);
                
                    if(this.cDetalleCuentasPorPagar1.grdDetalle.Rows.Count > 0)
                        GuardarDetalleReembolso(ReembolsoID);


                    // Payments to national suppliers are posted as payables instalments. The
                    // control is given the cheque number, bank code and account first, so the
                    // instalments are tagged with this cheque.
                    if(this.cDetalleCuentasPorPagar1.ObtenerTotalPagosProveedoresNacionales()>0)
                    {
                        this.cDetalleCuentasPorPagar1.NumeroCheque = this.txtNumeroCheque.Text.Trim();
                        this.cDetalleCuentasPorPagar1.CodigoBanco = (int)cmbBanco.Value;
                        this.cDetalleCuentasPorPagar1.NumeroCuentaBancaria = txtNumeroCuenta.Text.Trim();
                        this.cDetalleCuentasPorPagar1.RegistrarAbonosCXP(ReembolsoID);
                    }


                    //Postear tab Gastos / Compras del Reembolso
                    AuxiliarCompra _AuxiliarCompra = new AuxiliarCompra(this.psConnection);

                    //Borrar Gastos y compras Anteriores
                    _AuxiliarCompra.Delete(ReembolsoID, 0, 0);//Borrar por ReembolsoID
                    

                    // Every auxiliary of the reimbursement was just deleted, so each purchases row
                    // that holds an auxiliary object is saved again with the current reimbursement
                    // and entry numbers.
                    foreach(UltraWinGrid.UltraGridRow row in this.cDetalleGastosCompras1.grdDetalle.Rows)
                    {
                        if (row.Cells["object_auxiliar_r"].Value != null)
                        {
                            _AuxiliarCompra = (AuxiliarCompra)row.Cells["object_auxiliar_r"].Value;
                            _AuxiliarCompra.ReembolsoID = this.ReembolsoID;
                            _AuxiliarCompra.NumeroPartida = this.NumeroPartida;

                            // GuardarDatos returns the saved auxiliary's id. The mini entry lines
                            // are attached to it only when it is positive and the row carries a
                            // mini entry.
                            Int32 NumeroDiarioAuxiliar = _AuxiliarCompra.GuardarDatos();

                            //Guardar el detalle de las mini partidas si existen..
                            if(NumeroDiarioAuxiliar>0 && row.Cells["mini_partida"].Value != null)
                            {
                                foreach(UltraWinGrid.UltraGridRow rowMiniPartida in ((cPartida_Detalle)row.Cells["mini_partida"].Value).grDetalle.Rows)
                                {
                                    // Lines with no account, such as an empty last row, are
                                    // skipped.
                                    if (rowMiniPartida.Cells["codigocuenta"].Value == null || rowMiniPartida.Cells["codigocuenta"].Value == DBNull.Value) { continue; }
                                    Core.AuxiliarCompra.Auxiliar_Mini_Partida _AuxiliarMiniPartida = new Core.AuxiliarCompra.Auxiliar_Mini_Partida(psConnection);

                                    _AuxiliarMiniPartida.id_auxiliar_posteo = NumeroDiarioAuxiliar;
                                    _AuxiliarMiniPartida.codigocuenta = ( (object) rowMiniPartida.Cells["codigocuenta"].Value ).ToString().Trim();
                                    _AuxiliarMiniPartida.descripcion = ( (object) rowMiniPartida.Cells["descripcion"].Value ).ToString().Trim();
                                    _AuxiliarMiniPartida.debe = Convert.ToDecimal(rowMiniPartida.Cells["debe"].Value);
                                    _AuxiliarMiniPartida.haber = Convert.ToDecimal(rowMiniPartida.Cells["haber"].Value);
                                    _AuxiliarMiniPartida.sucursal = ( (object) rowMiniPartida.Cells["Sucursal"].Value ).ToString().Trim();

                                    //Validar si lleva o no departamento
                                    if ((object)rowMiniPartida.Cells["Depto"].Value != null && (object)rowMiniPartida.Cells["Depto"].Value != DBNull.Value)
                                    {
                                        // Department and exempt flag are optional. When their
                                        // cells are empty the mini entry keeps its own default.
                                        _AuxiliarMiniPartida.depto = Convert.ToInt32(rowMiniPartida.Cells["Depto"].Value);
                                    }

                                    if ((object)rowMiniPartida.Cells["excenta"].Value != null && (object)rowMiniPartida.Cells["excenta"].Value != DBNull.Value)
                                    {

                                        _AuxiliarMiniPartida.excenta = Convert.ToBoolean(rowMiniPartida.Cells["excenta"].Value);
                                    }


                                    _AuxiliarMiniPartida.InsertDetalleMiniPartida();
                                }
                            }
                        }
                    }

                    // When the entry control lists payables to settle, all of them are first
                    // reset, then each listed reimbursement id is marked against the current
                    // employee and the entry's cheque number.
                    if(this.cPartida_Detalle_Cheque.gastos_cancelar.Count > 0)
                    {
                        //Resetear gastos por pagar
                        this.cPartida_Detalle_Cheque.resetearGastosPorPagar();

                        //Cancelar Gastos por Pagar
                        foreach (string iDReembolso in this.cPartida_Detalle_Cheque.gastos_cancelar)
                        {
                            this.cPartida_Detalle_Cheque.actualizarDetalleReembolso(iDReembolso, this.UserActual.CodigoEmpleado, this.cPartida_Detalle_Cheque.NumeroDeCheque);
                        }

                        
                    }


                    // Everything above either commits together here or is rolled back by the
                    // catch.
                    pgTrans.Commit();
                    confirmada = true;
                    // The voucher is printed after commit for currency 1, using the account found
                    // at load time rather than the combo text.
                    MessageBox.Show("Partida Modificada Satisfactoriamente!");
                    /*
                     * Impresion de comprobante
                     * */
                    ImprimirComprobantePago(this.sNumeroCuentaBancaria, Convert.ToInt32(cmbBanco.Value), this.txtNumeroCheque.Text.Trim(), 1);

                    // //////////////////////////////////////
                    // REPORTE DE DETALLE DE DEDUCCIONES   //
                    //////////////////////////////////////
                    if (this.cDetalleDeducciones1.grdDetalle.Rows.Count > 0)
                    {
                        try
                        {
                            // Shows the deductions report for the cheque date only, from and to
                            // that same day, for this branch. Its own try means a report failure
                            // only warns and does not affect the saved data.
                            var _reporteador = new frmReporteador(new rptDetalleDeducciones(this.psConnection, (DateTime)this.cmbFecha.Value, (DateTime)this.cmbFecha.Value, sSucursal)) { MdiParent = this.MdiParent };
                            _reporteador.Show();
                        }
                        catch (Exception exReporte)
                        {
                            CajaDialogo.Warning("No se pudo mostrar el reporte de detalle de deducciones por empleado." + exReporte.Message);
                        }
                    }

                    // Closes only after a successful save. On failure the form stays open with the
                    // edits intact.
                    this.Close();

            }
            catch (Exception ex)
            {
                if (!confirmada)
                {
                    // Rolls back only when the commit was not reached. The full message, source
                    // and stack trace are then shown to the user.
                    pgTrans.Rollback();
                }
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }

        }

        /// <summary>
        /// Deletes every payables movement tagged with the reimbursement id.
        /// </summary>
        private void BorrarCuentaPorPagar(int ReembolsoID)
        {
            PgSqlCommand pgCmd = new PgSqlCommand("delete from public.movimientocxp where reembolsoid = :id",this.psConnection);
            pgCmd.Parameters.Add("id",PgSqlType.Integer).Value = ReembolsoID;
            pgCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates a reimbursement header through contabilidad.sp_insert_reembolso and returns the
        /// id it yields. Parameters are bound by name, so the order in which they are added does
        /// not matter.
        /// </summary>
        private int InsertNuevoReembolso()
        {
            PgSqlCommand pgCmd = new PgSqlCommand("select * from contabilidad.sp_insert_reembolso ( :numerodocumento, :fecha, :numerocuentabancaria, :codigobanco ) ", this.psConnection);
            pgCmd.Parameters.Add("fecha", PgSqlType.Date).Value = this.cmbFecha.Value;
            pgCmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = this.txtNumeroCheque.Value.ToString();
            pgCmd.Parameters.Add("numerocuentabancaria", PgSqlType.NVarChar).Value = this.sNumeroCuentaBancaria;
            pgCmd.Parameters.Add("codigobanco", PgSqlType.Integer).Value = this.cmbBanco.Value;

            return Convert.ToInt32(pgCmd.ExecuteScalar());
        }

        /// <summary>
        /// Inserts one contabilidad.reembolso_detalle_cheque row for each real payables row that
        /// carries a form. When the form reports instalments greater than 0, the row is recorded as
        /// type "CXP" with an empty document number, the date from Tools.Now and montocxp set to
        /// that amount. Otherwise the invoice's own number, type and date are stored with montocxp
        /// from the same call. For example, instalments of 500 give a "CXP" row with montocxp 500.
        /// </summary>
        private void GuardarDetalleReembolso(int pReembolsoID)
        {
            //Guardar Los Detalle de los Documentos del Reembolso..
            foreach(UltraWinGrid.UltraGridRow row in this.cDetalleCuentasPorPagar1.grdDetalle.Rows)
            {
                // The grid's add-new row is a placeholder and is never stored.
                if(!row.IsAddRow)
                {
                    PgSqlCommand pgCmdDetalle = new PgSqlCommand(@"
                                        INSERT INTO contabilidad.reembolso_detalle_cheque
                                        (
                                          codigoproveedor,
                                          numerodocumento,
                                          tipodocumento,
                                          montocompra,
                                          fecha,
                                          montoisv,
                                          reembolsoid,
                                          comprobanteid,
                                          montocxp
                                        ) 
                                        VALUES (
                                          :codigoproveedor,
                                          :numerodocumento,
                                          :tipodocumento,
                                          :montocompra,
                                          :fecha,
                                          :montoisv,
                                          :reembolsoid,
                                          :comprobanteid,
                                          :montocxp
                                        );", this.psConnection);


                    // Rows with no form in "formularioisv" are skipped without inserting anything.
                    if(row.Cells["formularioisv"].Value != DBNull.Value)
                    {
                        Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP frmR = (Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP)row.Cells["formularioisv"].Value;    

                     
                        decimal cantidadAbonos = frmR.ObtenerCantidadAbonos();
                        //Si la cantidad de abono es mayor a es por que existe un abono en esta factura editada
                        if (cantidadAbonos> 0)
                        {
                            pgCmdDetalle.Parameters.Add(
                                                "codigoproveedor", PgSqlType.NVarChar).Value =
                                                frmR.txtCodigoProveedor.Value;

                            pgCmdDetalle.Parameters.Add(
                                            "numerodocumento", PgSqlType.NVarChar).Value =
                                            "";

                            pgCmdDetalle.Parameters.Add(
                                            "tipodocumento", PgSqlType.NVarChar).Value =
                                            "CXP";

                            pgCmdDetalle.Parameters.Add(
                                            "montocompra", PgSqlType.NVarChar).Value =
                                            frmR.txtSubTotal_15.Value;

                            pgCmdDetalle.Parameters.Add(
                                            "montoisv", PgSqlType.NVarChar).Value =
                                            frmR.txtISV15.Value;

                            pgCmdDetalle.Parameters.Add(
                                            "fecha", PgSqlType.Date).Value = Galnelin.Core.Tools.Now(this.psConnection);
                        

                            pgCmdDetalle.Parameters.Add(
                                            "reembolsoid", PgSqlType.Integer).Value =pReembolsoID;

                            //Parametros para las nuevas columnas
                            pgCmdDetalle.Parameters.Add(
                                            "comprobanteid", PgSqlType.Integer).Value = frmR.cmbListadoComprobantesISRPendientes.Value;
               
                            pgCmdDetalle.Parameters.Add(
                                            "montocxp", PgSqlType.Numeric).Value = cantidadAbonos;
                        }
                        else//guardar la ctaxpagar primaria para la factura editada
                        {
                            pgCmdDetalle.Parameters.Add(
                                                "codigoproveedor", PgSqlType.NVarChar).Value =
                                                frmR.txtCodigoProveedor.Value;

                            pgCmdDetalle.Parameters.Add(
                                            "numerodocumento", PgSqlType.NVarChar).Value =
                                            frmR.txtNumeroDocumentoMask.Value;

                            pgCmdDetalle.Parameters.Add(
                                            "tipodocumento", PgSqlType.NVarChar).Value =
                                            frmR.cmbTipoDocumento.Value;

                            pgCmdDetalle.Parameters.Add(
                                            "montocompra", PgSqlType.NVarChar).Value =
                                            frmR.txtSubTotal_15.Value;

                            pgCmdDetalle.Parameters.Add(
                                            "montoisv", PgSqlType.NVarChar).Value =
                                            frmR.txtISV15.Value;

                            pgCmdDetalle.Parameters.Add(
                                            "fecha", PgSqlType.Date).Value =
                                            frmR.cmbFechaDocumento.Value;
                        

                            pgCmdDetalle.Parameters.Add(
                                            "reembolsoid", PgSqlType.Integer).Value =pReembolsoID;

                            //Parametros para las nuevas columnas
                            pgCmdDetalle.Parameters.Add(
                                            "comprobanteid", PgSqlType.Integer).Value = frmR.cmbListadoComprobantesISRPendientes.Value;
               
                            pgCmdDetalle.Parameters.Add(
                                            "montocxp", PgSqlType.Numeric).Value = frmR.ObtenerCantidadAbonos();
                        }
                                 

                        pgCmdDetalle.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Posts each deduction-grid row through planilla.insertar_deducciones with the values from
        /// its hidden form, tagged with the reimbursement id, and takes back the new deduction id.
        /// When the row's deduct-by option is 2, each concept checked in the form's grid is also
        /// stored against that id.
        /// </summary>
        private void PostearDeducciones(int pReembolsoID)
        {
            string StringSqlDeddcion = @"select * from planilla.insertar_deducciones (" + 
			   										 ":tipodeduccion," +
			                                         ":montototal," +
						                             ":codigoempleado," +
						                             ":fechaotorgado," +
						                             ":montoperiodo," +
						                             ":primerpago," +
						                             ":sucursal," +
						                             ":deducirpor, :reembolsoid  ); ";
    
            foreach(UltraWinGrid.UltraGridRow row in this.cDetalleDeducciones1.grdDetalle.Rows)
            {   
                frmDeduccionesAuxiliarPosteoReembolso frmReembolso_ = (frmDeduccionesAuxiliarPosteoReembolso) row.Cells["formulariodeducciones"].Value;
                
                PgSqlCommand pgCGuardar = new PgSqlCommand(StringSqlDeddcion,psConnection);
                pgCGuardar.Parameters.Add("tipodeduccion", PgSqlType.Integer).Value  = frmReembolso_.OpTipoDeduccion.Value;
                pgCGuardar.Parameters.Add("montototal", PgSqlType.Numeric).Value = frmReembolso_.txtMontoTotal.Value;
                pgCGuardar.Parameters.Add("codigoempleado", PgSqlType.NVarChar).Value = frmReembolso_.cmbCodigoEmpleado.Value;
                pgCGuardar.Parameters.Add("fechaotorgado", PgSqlType.Date).Value = frmReembolso_.cbxFecha.Value;
                pgCGuardar.Parameters.Add("montoperiodo", PgSqlType.Numeric).Value = frmReembolso_.txtPeriodo.Value;
                pgCGuardar.Parameters.Add("primerpago", PgSqlType.Date).Value = frmReembolso_.cbxInicioPago.Value;
                pgCGuardar.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = frmReembolso_.cmbSucursal.Value;
                pgCGuardar.Parameters.Add("deducirpor", PgSqlType.Integer).Value = frmReembolso_.OpcionDeducirPor.Value;
                pgCGuardar.Parameters.Add("reembolsoid", PgSqlType.Integer).Value = pReembolsoID;
        
                Int32 iddeduccion =  Convert.ToInt32(pgCGuardar.ExecuteScalar());

                //VERIFICAR SI LA DEDUCCION ES PARCIAL, SI ES PARCIAL REGISTRAR LOS CONCEPTOS (CON VALOR PARCIAL)
                if ((int)frmReembolso_.OpcionDeducirPor.Value == 2)
                {
                    string stringDetDeduccion = @"insert into planilla.conceptos_deducciones(iddeduccion,  							                                        concepto)	    							                                   values(:iddeduccion, 							                                          :concepto);	";

                    foreach (UltraWinGrid.UltraGridRow row_concep in frmReembolso_.grDetalle.Rows)
                    {
                        //SI ESTA SELECCIONADA LA CELDA, REGISTRAR ESTE CONCEPTO.
                        if (System.Convert.ToBoolean(row_concep.Cells["seleccionada"].Value))
                        {
                            PgSqlCommand pgCmdDetalle = new PgSqlCommand(stringDetDeduccion, psConnection);
                            pgCmdDetalle.Parameters.Add("iddeduccion", PgSqlType.Integer).Value = iddeduccion;
                            pgCmdDetalle.Parameters.Add("concepto", PgSqlType.NVarChar).Value = row_concep.Cells["concepto"].Value;
                            pgCmdDetalle.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every payroll deduction tagged with the reimbursement id, so PostearDeducciones
        /// can insert the current set.
        /// </summary>
        private void BorrarDeducciones(int pRemebolsoid)
        {
            PgSqlCommand pgCmd = new PgSqlCommand(@"DELETE FROM 
                              planilla.deducciones 
                            WHERE 
                             reembolsoid = :reembolsoid",this.psConnection);
            pgCmd.Parameters.Add("reembolsoid",PgSqlType.Integer).Value = pRemebolsoid;
            pgCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates or refreshes a reimbursement from the rows of the frmReembolso dialog, so that
        /// dialog must exist. With no matching header, a new one is made and every row inserted.
        /// With one, its montocxp = 0 detail rows are deleted and the rows inserted again.
        /// </summary>
        private void PostearReembolso()
        { 
            string scmd = @" select count(*)
                            from contabilidad.reembolso_cheque re
                            where re.numerodocumento = :numerodocumento and
                                  re.codigobanco = :codigobanco and
                                  re.numerocuentabancaria = :numerocuentabancaria";

            PgSqlCommand pgCmd = new PgSqlCommand(scmd,this.psConnection);
            pgCmd.Parameters.Add("numerodocumento",PgSqlType.NVarChar).Value = this.txtNumeroCheque.Value.ToString(); 
            pgCmd.Parameters.Add("numerocuentabancaria",PgSqlType.NVarChar).Value = this.sNumeroCuentaBancaria; 
            pgCmd.Parameters.Add("codigobanco",PgSqlType.Integer).Value = this.cmbBanco.Value;

            Int32 comprobarReembolso = Convert.ToInt32(pgCmd.ExecuteScalar());

            if (comprobarReembolso == 0)
            {
                //ESTE CHEQUE NO ESTA ASOCIADO A NINGUN REEMBOLLSO
                scmd = "select * from contabilidad.sp_insert_reembolso ( :numerodocumento, :fecha, :numerocuentabancaria, :codigobanco ) ";
                // The same command is reused. It already holds the cheque number, account and bank
                // parameters, so only the date is added for the stored function.
                pgCmd.CommandText = scmd;
                pgCmd.Parameters.Add("fecha",PgSqlType.Date).Value = this.cmbFecha.Value;
                Int32 reembolsoid = Convert.ToInt32(pgCmd.ExecuteScalar());


                foreach (UltraWinGrid.UltraGridRow row in this.frmReembolso.grdDetalle.Rows)
                {
                    if (!row.IsAddRow)
                    {
                        scmd = @"INSERT INTO contabilidad.reembolso_detalle_cheque
                                        (
                                          codigoproveedor,
                                          numerodocumento,
                                          tipodocumento,
                                          montocompra,
                                          montoisv,
                                          fecha,
                                          reembolsoid
                                        ) 
                                        VALUES (
                                          :codigoproveedor,
                                          :numerodocumento,
                                          :tipodocumento,
                                          :montocompra,
                                          :montoisv,
                                          :fecha,
                                          :reembolsoid
                                        );";

                        pgCmd = new PgSqlCommand(scmd, this.psConnection);

                        pgCmd.Parameters.Add("codigoproveedor", PgSqlType.NVarChar).Value = row.Cells["codigoproveedor"].Value;
                        pgCmd.Parameters.Add("numerodocumento", PgSqlType.NVarChar).Value = row.Cells["numerodocumento"].Value;
                        pgCmd.Parameters.Add("tipodocumento", PgSqlType.NVarChar).Value = row.Cells["tipodocumento"].Value;
                        pgCmd.Parameters.Add("montocompra", PgSqlType.NVarChar).Value = row.Cells["montototalcompra"].Value;
                        pgCmd.Parameters.Add("montoisv", PgSqlType.NVarChar).Value = row.Cells["montototalisv"].Value;
                        pgCmd.Parameters.Add("fecha", PgSqlType.Date).Value = row.Cells["fecha"].Value;
                        pgCmd.Parameters.Add("reembolsoid", PgSqlType.Integer).Value = reembolsoid;

                        pgCmd.ExecuteNonQuery();
                    }
                }
            }
            else
            {
                //ESTE CHEQUE SI ESTA ASOCIADO A UN REEMBOLSO, BORAR DETALLE Y VOLVER A INGRESAR UN NUEVO DETALLE
                scmd = @" select reembolsoid
                         from contabilidad.reembolso_cheque re
                         where re.numerodocumento = :numerodocumento and
                               re.codigobanco = :codigobanco and
                               re.numerocuentabancaria = :numerocuentabancaria";

                // The count query's three parameters are still attached and now select the id
                // itself.
                pgCmd.CommandText = scmd;
                Int32 reembolsoid = Convert.ToInt32(pgCmd.ExecuteScalar());
                //Borrar Detalle Existente
                BorrarDetalleReembolso(reembolsoid);

                foreach (UltraWinGrid.UltraGridRow row in this.frmReembolso.grdDetalle.Rows)
                {
                    if (!row.IsAddRow)
                    {
                        scmd = @"INSERT INTO contabilidad.reembolso_detalle_cheque
                                        (
                                          codigoproveedor,
                                          numerodocumento,
                                          tipodocumento,
                                          montocompra,
                                          montoisv,
                                          fecha,
                                          reembolsoid
                                        ) 
                                        VALUES (
                                          :codigoproveedor,
                                          :numerodocumento,
                                          :tipodocumento,
                                          :montocompra,
                                          :montoisv,
                                          :fecha,
                                          :reembolsoid
                                        );";

                        pgCmd = new PgSqlCommand(scmd, this.psConnection);

                        pgCmd.Parameters.Add("codigoproveedor", PgSqlType.NVarChar).Value = row.Cells["codigoproveedor"].Value;
                        pgCmd.Parameters.Add("numerodocumento", PgSqlType.NVarChar).Value = row.Cells["numerodocumento"].Value;
                        pgCmd.Parameters.Add("tipodocumento", PgSqlType.NVarChar).Value = row.Cells["tipodocumento"].Value;
                        pgCmd.Parameters.Add("montocompra", PgSqlType.NVarChar).Value = row.Cells["montototalcompra"].Value;
                        pgCmd.Parameters.Add("montoisv", PgSqlType.NVarChar).Value = row.Cells["montototalisv"].Value;
                        pgCmd.Parameters.Add("fecha", PgSqlType.Date).Value = row.Cells["fecha"].Value;
                        pgCmd.Parameters.Add("reembolsoid", PgSqlType.Integer).Value = reembolsoid;

                        pgCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Only rows with montocxp equal to 0 are deleted. Rows that recorded a payables amount
        /// survive every rewrite.
        /// </summary>
        private void BorrarDetalleReembolso(int ReembolsoID)
        {
            PgSqlCommand pgCmd = new PgSqlCommand("delete from contabilidad.reembolso_detalle_cheque where reembolsoid = :rid and montocxp = 0",this.psConnection);
            pgCmd.Parameters.Add("rid",PgSqlType.Integer).Value = ReembolsoID;
            pgCmd.ExecuteNonQuery();
        } 

        /// <summary>
        /// Opens the payment voucher in a non-modal viewer under the same MDI parent, so this form
        /// can close right after.
        /// </summary>
        private void ImprimirComprobantePago(string sNumeroCuenta,int CodigoBanco, string NumeroCheque,int CodigoMoneda)
        {
            var _reporteador = new frmReporteador(new rptComprobantePago(this.psConnection,sNumeroCuenta,CodigoBanco,NumeroCheque,CodigoMoneda)) { MdiParent = this.MdiParent };
            _reporteador.Show();
        }

        /// <summary>
        /// Updates the cheque header and its entry through public.b_update_cheques with the date,
        /// the trimmed beneficiary and the trimmed concept.
        /// </summary>
        private void ActualizarEncabezado()
        {
            PgSqlCommand pgCmd = new PgSqlCommand("select * from public.b_update_cheques(:numeropartida,:numerotransaccion,:fecha, :beneficiario, :concepto)",this.psConnection);
            pgCmd.Parameters.Add("numeropartida",PgSqlType.Integer).Value = this.iNumeroPartida;
            pgCmd.Parameters.Add("numerotransaccion",PgSqlType.Integer).Value = this.iNumeroTransaccion;
            pgCmd.Parameters.Add("fecha",PgSqlType.Date).Value = this.cmbFecha.Value;
            pgCmd.Parameters.Add("beneficiario",PgSqlType.NVarChar).Value = this.txtbeneficiario.Text.Trim();
            pgCmd.Parameters.Add("concepto",PgSqlType.NVarChar).Value = this.txtConcepto.Text.Trim();
            pgCmd.ExecuteScalar();
        }

        /// <summary>
        /// Deletes every line of the entry so GuardarNuevoDetallePartida can insert the grid's
        /// current lines.
        /// </summary>
        private void BorrarDetallePartida()
        {
            PgSqlCommand pgCmd = new PgSqlCommand("select * from contabilidad.sp_delete_partidadetalle(:numeropartida)",this.psConnection);
            pgCmd.Parameters.Add("numeropartida",PgSqlType.Integer).Value = this.iNumeroPartida;
            pgCmd.ExecuteScalar();
        }

        /// <summary>
        /// Only tab key "1" writes anything. It inserts each entry-grid row through
        /// contabilidad.sp_insert_partidadetalle with trimmed account and branch, and debit,
        /// credit, department and exempt values passed as the cells hold them.
        /// </summary>
        private void GuardarNuevoDetallePartida(string TabKey)
        {
            /*
             * Si se procesa el detalle para la pestaña ...
             * */
            if(TabKey=="1")
            {
                foreach (UltraWinGrid.UltraGridRow row in this.cPartida_Detalle_Cheque.grDetalle.Rows)
                {
                    PgSqlCommand pgCmd = new PgSqlCommand("select * from contabilidad.sp_insert_partidadetalle( :numeropartida, :codigocuenta, :debe, :haber,:sucursal,:depto,:excenta)", this.psConnection);
                    pgCmd.Parameters.Add("numeropartida", PgSqlType.Integer).Value = this.iNumeroPartida;
                    pgCmd.Parameters.Add("codigocuenta", PgSqlType.NVarChar).Value = ((object)row.Cells["codigocuenta"].Value).ToString().Trim();
                    pgCmd.Parameters.Add("debe", PgSqlType.Numeric).Value = row.Cells["debe"].Value;
                    pgCmd.Parameters.Add("haber", PgSqlType.Numeric).Value = row.Cells["haber"].Value;
                    pgCmd.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = ((object)row.Cells["Sucursal"].Value).ToString().Trim();
                    pgCmd.Parameters.Add("depto", PgSqlType.Integer).Value = row.Cells["Depto"].Value;
                    pgCmd.Parameters.Add("excenta", PgSqlType.Boolean).Value = row.Cells["Excenta"].Value;
                    pgCmd.ExecuteScalar();
                }
                return;
            }

        }

        /// <summary>
        /// DBNull is skipped. The logo is reloaded only while the cheque tab is selected.
        /// </summary>
        private void cmbBanco_ValueChanged(object sender, EventArgs e)
        {
            if (this.cmbBanco.Value != DBNull.Value)
            {
                string TabKey = this.uTab.SelectedTab.Key;
                if (TabKey=="1")
                {
                    this.CargarLogo(Convert.ToInt32(this.cmbBanco.Value), this.uTab.SelectedTab.Key);
                }
            }
        }

        /// <summary>
        /// Reads the bank name, RGB colour and logo path (directory joined with the file name) for
        /// this branch's bank configuration. It paints both header panels and shows the logo. Any
        /// failure, such as no configuration row, a colour component over 255 or a missing file, is
        /// ignored, and whatever was applied before the failure stays. For example, r 0, g 51, b
        /// 102 paints both panels dark blue.
        /// </summary>
        private void CargarLogo(int codigobanco,string keytab)
        {

            if (keytab == "1")
            {
                PgSqlDataReader pgDr = null;
                try
                {
                    PgSqlCommand pgCmd = new PgSqlCommand("select bancodescripcion,r,g,b, (directorio|| archivologo) as directorio from public.b_banco bco,public.b_configuracionbancos con where sucursal = :sucursal and codigobanco = :codigobanco", this.psConnection);
                    pgCmd.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = this.sSucursal;
                    pgCmd.Parameters.Add("codigobanco", PgSqlType.Integer).Value = codigobanco;
                    pgDr = pgCmd.ExecuteReader();
                    pgDr.Read();

                    this.lblNombreBanco.Text = pgDr.GetString(0);
                    Color MyColor = System.Drawing.Color.FromArgb(pgDr.GetInt32(1), pgDr.GetInt32(2), pgDr.GetInt32(3));
                    this.panelarriba.BackColor = MyColor;
                    this.panelabajo.BackColor = MyColor;
                    Bitmap MyBitmap = new Bitmap(pgDr.GetString(4));
                    this.logobanco.Image = MyBitmap;

                    this.panelabajo.Refresh();
                    this.panelarriba.Refresh();

                    pgDr.Close();
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (pgDr != null)
                    {
                        pgDr.Close();
                    }
                }
            }

        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Voids the cheque after confirmation and the level-16 authorization check. One
        /// transaction calls public.v2_b_sp_anular_cheque, voids any linked reimbursement and
        /// deletes the purchase auxiliaries of the entry. After commit it locks editing and resets
        /// the entry control's payables to settle.
        /// </summary>
        private void cmdAnularCheque_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("El siguiente procedimiento Anulara el Cheque, El asiento contable y tambien las deduccion en caso de haber.\n¿Está seguro de continuar?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }



            //APLICACION PERMISOS: Se evalúa el nivel de autorización para poder anular
            int ANULAR_CHEQUE_SUPERIOR = 16;
            // Stays empty when the current user has the level. It is set only when a supervisor
            // authorizes through the credential dialog.
            string UsuarioAutoriza = "";

            if (!UserActual.TieneAutorizacionEnEsteNivel(UserActual.CodigoEmpleado.Trim(), ANULAR_CHEQUE_SUPERIOR, sSucursal.Trim()))
            {
                if (MessageBox.Show("¡Usted no tiene el nivel de autorización para Anular este cheque!" + "\n" + "Nivel de Autorización No: " + ANULAR_CHEQUE_SUPERIOR.ToString() + "\n" + '¿' + "Desea Agregar Autorización" + '?', "Validación de Permiso", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    frmValidarNivelAutorizacionConClave frm_ver_acceso = new frmValidarNivelAutorizacionConClave(this.psConnection, ANULAR_CHEQUE_SUPERIOR, sSucursal);

                    if (frm_ver_acceso.ShowDialog() == DialogResult.OK)
                    {
                        UsuarioAutoriza = frm_ver_acceso.CodigoEmpleadoSeleccionado.Trim();                   
                    }
                    else
                    { 
                        return;
                    }

                }
                else
                {
                    return;
                }
            }


            PgSqlTransaction pgTrans = this.psConnection.BeginTransaction();

            try
            {
                PgSqlCommand pgCmd = new PgSqlCommand("select * from public.v2_b_sp_anular_cheque(:numerotransaccion, :numeropartida, :p_codigo_empleado_anulo)", this.psConnection);
                pgCmd.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = this.iNumeroTransaccion;
                pgCmd.Parameters.Add("numeropartida", PgSqlType.Integer).Value = this.iNumeroPartida;

                // The stored function gets null when the user voided under their own level, and
                // the authorizing employee's code otherwise.
                if (String.IsNullOrEmpty(UsuarioAutoriza))
                {
                    pgCmd.Parameters.Add("p_codigo_empleado_anulo", PgSqlType.NVarChar).Value = DBNull.Value;
                }
                else
                {
                    pgCmd.Parameters.Add("p_codigo_empleado_anulo", PgSqlType.NVarChar).Value = UsuarioAutoriza.Trim();
                }

                pgCmd.ExecuteNonQuery();

                //Verificar si es un cheque reembolso para volver a generarlo
                this.AnularReembolso();

                // The arguments (0, entry, 0) delete by entry number, whereas saving deletes by
                // reimbursement id.
                new AuxiliarCompra(psConnection).Delete(0, this.iNumeroPartida, 0);

                pgTrans.Commit();
                MessageBox.Show("Cheque y Asiento Contable Anulado Satisfactoriamente!");
                this.cmdAnularCheque.Enabled = false;
                this.cmdGuardar.Enabled = false;
                this.cPartida_Detalle_Cheque.Enabled = false;

                //Se pasan los gastos por pagar a su estado inicial
                this.cPartida_Detalle_Cheque.resetearGastosPorPagar();

            }
            catch ( Exception ex)
            {
                pgTrans.Rollback();
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }

        }

        /// <summary>
        /// Checks whether a reimbursement exists for the cheque's number, account text and bank.
        /// When one does, it calls contabilidad.sp_anular_reembolso with the same three parameters
        /// still attached to the command.
        /// </summary>
        private void AnularReembolso()
        {   
            string scmd = @" select count(*)
                            from contabilidad.reembolso_cheque re
                            where re.numerodocumento = :numerodocumento and
                                  re.codigobanco = :codigobanco and
                                  re.numerocuentabancaria = :numerocuentabancaria";

            PgSqlCommand pgCmd = new PgSqlCommand(scmd, this.psConnection);
            pgCmd.Parameters.Add("numerodocumento", PgSqlType.NVarChar).Value = this.txtNumeroCheque.Value.ToString();
            pgCmd.Parameters.Add("numerocuentabancaria", PgSqlType.NVarChar).Value = this.txtNumeroCuenta.Text.Trim();
            pgCmd.Parameters.Add("codigobanco", PgSqlType.Integer).Value = this.cmbBanco.Value;

            Int32 comprobarReembolso = Convert.ToInt32(pgCmd.ExecuteScalar());

            if (comprobarReembolso != 0)
            {
                //ESTE CHEQUE SI ESTA ASOCIADO A UN REEMBOLSO
                scmd = "select * from contabilidad.sp_anular_reembolso ( :numerodocumento, :numerocuentabancaria, :codigobanco ) ";
                pgCmd.CommandText = scmd;
                pgCmd.ExecuteNonQuery();
            }
            
        }

        /// <summary>
        /// Calls public.b_sp_auditar_cheque for the cheque and its entry inside a transaction. The
        /// same call runs whether the button reads Auditar or DesAuditar, so the stored function
        /// decides the new state. The form's checkbox and buttons keep the state loaded at open.
        /// </summary>
        private void cmdAuditar_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("El siguiente procedimiento cambiara el estado del Cheque!\nDesea Continuar?","GALNELIN",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)!=DialogResult.Yes)            
            {
                return;
            }

            PgSqlTransaction pgTrans = this.psConnection.BeginTransaction();

            try
            {
                PgSqlCommand pgCmd = new PgSqlCommand("select * from public.b_sp_auditar_cheque(:numerotransaccion, :numeropartida) ",psConnection);
                pgCmd.Parameters.Add("numerotransaccion",PgSqlType.Integer).Value = this.iNumeroTransaccion;
                pgCmd.Parameters.Add("numeropartida",PgSqlType.Integer).Value = this.iNumeroPartida;
                pgCmd.ExecuteNonQuery();
                pgTrans.Commit();
                MessageBox.Show("El cheque y su Asiento han cambiado de estado satisfactoriamente!");
            }
            catch (Exception ex)
            {
                pgTrans.Rollback();
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }

            


        }

        /// <summary>
        /// When checked with no dialog open, opens the reimbursement detail dialog: a new one when
        /// no reimbursement matches the cheque, or one bound to the existing id. A local variable
        /// shadows the ReembolsoID field, so the field is not changed. Unchecking drops the dialog.
        /// </summary>
        private void chkModificarChequeReembolso_CheckedChanged(object sender, EventArgs e)
        {
            if (chkModificarChequeReembolso.Checked)
            {
                if (this.frmReembolso == null)
                {
                    Int32 ReembolsoID = 0;
                    string scmd = @" select count(*)
                            from contabilidad.reembolso_cheque re
                            where re.numerodocumento = :nd and
                                  re.codigobanco = :cb and
                                  re.numerocuentabancaria = :ncb";

                    PgSqlCommand pgCmd = new PgSqlCommand(scmd, this.psConnection);
                    pgCmd.Parameters.Add("nd", PgSqlType.NVarChar).Value = this.txtNumeroCheque.Value.ToString();
                    pgCmd.Parameters.Add("ncb", PgSqlType.NVarChar).Value = this.txtNumeroCuenta.Text.Trim();
                    pgCmd.Parameters.Add("cb", PgSqlType.Integer).Value = (int)this.cmbBanco.Value;

                    if (Convert.ToInt32(pgCmd.ExecuteScalar()) == 0)
                    {
                        this.frmReembolso = new ChequeReembolso.frmDetalleChequeReembolso(psConnection, this.sSucursal, Convert.ToDecimal(this.txtMonto.Value),this.txtNumeroCheque.Value.ToString().Trim(),Convert.ToInt32(this.cmbBanco.Value),this.txtNumeroCuenta.Text.Trim(),(DateTime)this.cmbFecha.Value);
                    }
                    else
                    {
                        scmd = @" select reembolsoid
                         from contabilidad.reembolso_cheque re
                         where re.numerodocumento = :nd and
                               re.codigobanco::integer = :cb and
                               re.numerocuentabancaria = :ncb";

                        pgCmd.CommandText = scmd;
                        ReembolsoID = Convert.ToInt32(pgCmd.ExecuteScalar());
                        this.frmReembolso = new ChequeReembolso.frmDetalleChequeReembolso(psConnection,ReembolsoID, this.sSucursal, Convert.ToDecimal(this.txtMonto.Value), this.txtNumeroCheque.Value.ToString().Trim(), Convert.ToInt32(this.cmbBanco.Value), this.txtNumeroCuenta.Text.Trim(), (DateTime)this.cmbFecha.Value);
                    }

                    if (this.frmReembolso.ShowDialog() != DialogResult.OK)
                    {
                        // Unchecking here raises this handler again, and that second run takes the
                        // else branch and clears frmReembolso too.
                        this.chkModificarChequeReembolso.Checked = false;
                        this.frmReembolso = null;
                        return;
                    }


                }
            }
            else
            {
                this.frmReembolso = null;
            }
        }

        /// <summary>
        /// Same lookup and dialog as the checkbox, but it uses the account found at load time and
        /// always creates a fresh dialog. A local ReembolsoID shadows the field. Cancelling
        /// unchecks the checkbox, which also clears the dialog through its handler.
        /// </summary>
        private void cmdModificarReembolso_Click(object sender, EventArgs e)
        {
            Int32 ReembolsoID = 0;
            string scmd = @" select count(*)
                            from contabilidad.reembolso_cheque re
                            where re.numerodocumento = :nd and
                                  re.codigobanco = :cb and
                                  re.numerocuentabancaria = :ncb";

            PgSqlCommand pgCmd = new PgSqlCommand(scmd, this.psConnection);
            pgCmd.Parameters.Add("nd", PgSqlType.NVarChar).Value = this.txtNumeroCheque.Value.ToString();
            pgCmd.Parameters.Add("ncb", PgSqlType.NVarChar).Value = this.sNumeroCuentaBancaria;
            pgCmd.Parameters.Add("cb", PgSqlType.Integer).Value = (int)this.cmbBanco.Value;

            if (Convert.ToInt32(pgCmd.ExecuteScalar()) == 0)
            {
                this.frmReembolso = new Galnelin.CuentasxCobrar.ChequeReembolso.frmDetalleChequeReembolso(psConnection, this.sSucursal, Convert.ToDecimal(this.txtMonto.Value), this.txtNumeroCheque.Value.ToString().Trim(), Convert.ToInt32(this.cmbBanco.Value), this.sNumeroCuentaBancaria, (DateTime)this.cmbFecha.Value);
            }
            else
            {
                scmd = @" select reembolsoid
                         from contabilidad.reembolso_cheque re
                         where re.numerodocumento = :nd and
                               re.codigobanco::integer = :cb and
                               re.numerocuentabancaria = :ncb";

                pgCmd.CommandText = scmd;
                ReembolsoID = Convert.ToInt32(pgCmd.ExecuteScalar());
                this.frmReembolso = new Galnelin.CuentasxCobrar.ChequeReembolso.frmDetalleChequeReembolso(psConnection, ReembolsoID, this.sSucursal, Convert.ToDecimal(this.txtMonto.Value), this.txtNumeroCheque.Value.ToString().Trim(), Convert.ToInt32(this.cmbBanco.Value), this.sNumeroCuentaBancaria, (DateTime)this.cmbFecha.Value);
            }

            if (this.frmReembolso.ShowDialog() != DialogResult.OK)
            {
                this.chkModificarChequeReembolso.Checked = false;
                this.frmReembolso = null;
                
            }

        }

        /// <summary>
        /// Opens the payables tab, keyed "Pago_Proveedores", and focuses its control.
        /// </summary>
        private void cmdVerDetalleCompras_Click(object sender, EventArgs e)
        {
            this.utTabPrincipal.SelectedTab = this.utTabPrincipal.Tabs["Pago_Proveedores"];
            this.cDetalleCuentasPorPagar1.Focus();
        }

        private void cmdVerDeduccionesEmpleados_Click(object sender, EventArgs e)
        {
            this.utTabPrincipal.SelectedTab = this.utTabPrincipal.Tabs["Deducciones a Empleados"];
            this.cDetalleDeducciones1.Focus();
        }

        private void cmdVerAsientoContable_Click(object sender, EventArgs e)
        {
            this.utTabPrincipal.SelectedTab = this.utTabPrincipal.Tabs["Asiento Contable"];
            this.cPartida_Detalle_Cheque.Focus();
        }

        /// <summary>
        /// Raised by the payables control; rebuilds the entry when automatic mode is on.
        /// </summary>
        private void cDetalleGastosCompras1_OnComprasDetalleDataChange(object sender, EventArgs e)
        {
            this.GenerarPartidaAutomaticamente();
        }

        /// <summary>
        /// Raised by the deductions control; rebuilds the entry when automatic mode is on.
        /// </summary>
        private void cDetalleDeducciones1_OnDeduccionesDetalleDataChange(object sender, EventArgs e)
        {
            this.GenerarPartidaAutomaticamente();
        }

        /// <summary>
        /// Rebuilds the journal entry from the tabs while automatic mode is checked. With all three
        /// grids empty, it resets the entry to a single starting row. Otherwise it collects the
        /// payables and deduction totals, resets the entry, generates the cheque lines from those
        /// totals and adds each purchase row's mini entry lines. Finally it recomputes the balance,
        /// which raises the event that enables or disables saving.
        /// </summary>
        private void GenerarPartidaAutomaticamente()
        {
            if (this.chkAutomatizarPartida.Checked)
            {
                this.cPartida_Detalle_Cheque.PgConnection = this.psConnection;
                this.cPartida_Detalle_Cheque.TipoTransaccion = 1;

                this.cPartida_Detalle_Cheque.NumeroCuentaBancaria = this.txtNumeroCuenta.Text.Trim();
                this.cPartida_Detalle_Cheque.CodigoBanco = Convert.ToInt32(this.cmbBanco.Value);
                // Rounded to two places with .NET's default decimal rounding to even. For example,
                // 1234.565 becomes 1234.56 and 1234.575 becomes 1234.58. Currency is fixed at 1
                // and the exchange rate at 1.
                this.cPartida_Detalle_Cheque.MontoDocumento = Math.Round(Convert.ToDecimal(this.txtMonto.Value) * Convert.ToDecimal(1), 2);
                this.cPartida_Detalle_Cheque.CodigoMoneda = Convert.ToInt32(1);
                this.cPartida_Detalle_Cheque.CambioPXE = Convert.ToDecimal(1);
                this.cPartida_Detalle_Cheque.Limpiar();

                if (this.cDetalleCuentasPorPagar1.grdDetalle.Rows.Count == 0 && this.cDetalleDeducciones1.grdDetalle.Rows.Count == 0 && this.cDetalleGastosCompras1.grdDetalle.Rows.Count == 0)
                {
                    this.cPartida_Detalle_Cheque.Limpiar();
                    this.cPartida_Detalle_Cheque.CargarPrimeraFila();
                    return;
                }


                // The totals are read before Limpiar clears the entry, and are then passed
                // together to the stored entry builder below.
                decimal TotalRetenidoISR = this.cDetalleCuentasPorPagar1.ObtenerTotalRetenidoISR();
                decimal TotalCompraGravado = this.cDetalleCuentasPorPagar1.ObtenerTotalCompraGravado();
                decimal TotalCompraExcento = this.cDetalleCuentasPorPagar1.ObtenerTotalCompraExcento();
                decimal TotalImpuestoSobreVentas = this.cDetalleCuentasPorPagar1.ObtenerImpuestoSobreVentas();
                decimal TotalDeducciones = this.cDetalleDeducciones1.ObtenerTotalDeducciones();
                decimal TotalPagosANacionales = this.cDetalleCuentasPorPagar1.ObtenerTotalPagosProveedoresNacionales();

                decimal grisr_12 = this.cDetalleCuentasPorPagar1.TotalISR12;
                decimal grisr_1 = this.cDetalleCuentasPorPagar1.TotalISR1;
                decimal grisr_sin_cuenta = this.cDetalleCuentasPorPagar1.TotalISR_Sin_Cuenta;



                this.cPartida_Detalle_Cheque.Limpiar();
                this.cPartida_Detalle_Cheque.CargarPrimeraFila();

                //procesar manualmente la partida en la pestaña asiento contable
                if (TotalPagosANacionales > 0)
                {
                    this.utTabPrincipal.SelectedTab = this.utTabPrincipal.Tabs["Asiento Contable"];
                    this.cPartida_Detalle_Cheque.Focus();
                }

                this.cPartida_Detalle_Cheque.CargarDetallePartidaReembolsGastosComprasConCXP_V2(Convert.ToDecimal(this.txtMonto.Value), "",
                                                                                                TotalRetenidoISR,
                                                                                                TotalCompraGravado,
                                                                                                TotalCompraExcento,
                                                                                                TotalImpuestoSobreVentas,
                                                                                                TotalDeducciones,
                                                                                                TotalPagosANacionales,
                                                                                                grisr_1,
                                                                                                grisr_12,
                                                                                                grisr_sin_cuenta);


                //Procesar mini partidas o partidas asociadas a compras o gastos
                foreach (UltraWinGrid.UltraGridRow rowcg in this.cDetalleGastosCompras1.grdDetalle.Rows)
                {
                    // Rows are used only when they hold a real mini entry. Empty, null or DBNull
                    // cells are passed over.
                    if ((object)rowcg != null && (object)rowcg.Cells["mini_partida"] != null && (object)rowcg.Cells["mini_partida"].Value != null && (object)rowcg.Cells["mini_partida"].Value != DBNull.Value)
                    {
                        foreach (UltraWinGrid.UltraGridRow rowmp in ((cPartida_Detalle)rowcg.Cells["mini_partida"].Value).grDetalle.Rows)
                        {
                            // Debit and credit are unboxed as decimal, so those cells must hold
                            // decimals. The branch, department and exempt cells themselves are
                            // passed, not their values.
                            this.cPartida_Detalle_Cheque.AgregarDetallePartida_MiniPartida(((object)rowmp.Cells["codigocuenta"].Value).ToString().Trim(), (decimal)rowmp.Cells["debe"].Value, (decimal)rowmp.Cells["haber"].Value, rowmp.Cells["Sucursal"], rowmp.Cells["Depto"], ((object)rowmp.Cells["descripcion"].Value).ToString(), rowmp.Cells["Excenta"]);
                        }
                    }
                }
                // Recomputes the totals and raises either the balanced or the unbalanced event,
                // which turns the save button on or off.
                this.cPartida_Detalle_Cheque.CalcularTotalesCuadranEnPartida();
            }
        }

        private void utTabPrincipal_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {

        }

        /// <summary>
        /// Raised by the purchases control; rebuilds the entry like the other data-change handlers.
        /// </summary>
        private void cDetalleGastosCompras1_OnComprasDetalleDataChange_1(object sender, EventArgs e)
        {
            this.GenerarPartidaAutomaticamente();
        }

        /// <summary>
        /// Keeps the purchases control's reimbursement date equal to the cheque date. It also runs
        /// when CargarCheque sets the date during load.
        /// </summary>
        private void cmbFecha_ValueChanged(object sender, EventArgs e)
        {
            this.cDetalleGastosCompras1.FechaReembolso = Convert.ToDateTime(this.cmbFecha.Value);
        }
    }
}
