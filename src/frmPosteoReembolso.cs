/*
 * Shows a reimbursement and the documents behind it in a form, reading everything through one
 * PostgreSQL connection. The three constructors give that connection and the branch code to the
 * three child controls (cDetalleGastosCompras1, cDetalleDeducciones1 and cPartida_Detalle1) before
 * any of them loads data. CargarDatosReembolso fills the header fields. It then sets which buttons
 * can be used, based on whether the reimbursement is voided or audited and on the user's
 * permissions. RecuperarDetalleDocumentos adds one grid row per linked purchase record, filling a
 * frmReembolsoAuxiliarPosteoConCXP instance for each and keeping that instance in the row.
 */
using System;
using System.Data;

namespace Galnelin.CuentasxCobrar {
        public partial class frmPosteoReembolso : System.Windows.Forms.Form {
            private System.Windows.Forms.Panel panel2;
            private Infragistics.Win.Misc.UltraLabel ultraLabel2;
            private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco;
            private Infragistics.Win.Misc.UltraLabel ultraLabel1;
            private Infragistics.Win.Misc.UltraLabel ultraLabel4;
            private Infragistics.Win.Misc.UltraButton cmdSalir;
            private Infragistics.Win.Misc.UltraButton cmdNuevo;
            private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFecha;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor txtbeneficiario;
            private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMonto;
            private System.ComponentModel.IContainer components;
            private Devart.Data.PostgreSql.PgSqlConnection psConnection;
            private System.Windows.Forms.Panel panelabajo;
            private Infragistics.Win.Misc.UltraLabel ultraLabel6;
            private Infragistics.Win.UltraWinEditors.UltraPictureBox COPIAIMAGEN;
            private System.Windows.Forms.ToolTip toolTip1;
            private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDebe;
            private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtHaber;
            private string sSucursal;
            private cPartida_Detalle cPartida_Detalle1;
            private Infragistics.Win.Misc.UltraLabel ultraLabel11;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor txtConcepto;
            private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionPosteo;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCuentaMaestra;
            private Infragistics.Win.Misc.UltraButton cmdChkPagoProveedores;
            private Infragistics.Win.Misc.UltraButton cmdChequeReembolso;
            private Infragistics.Win.Misc.UltraButton cmdChequePrestamosyAnticipos;
            private Infragistics.Win.Misc.UltraButton cmdChequeNormal;
            private Infragistics.Win.UltraWinEditors.UltraColorPicker cmbColorBotones;
            private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
            private Infragistics.Win.UltraWinTabControl.UltraTabControl utTabPrincipal;
            private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
            private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
            private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
            private Infragistics.Win.Misc.UltraPanel ultraPanel1;
            private Infragistics.Win.Misc.UltraLabel ultraLabel7;
            private Infragistics.Win.Misc.UltraButton cmdVerDetalleCompras;
            private Infragistics.Win.Misc.UltraButton cmdVerAsientoContable;
            private Infragistics.Win.Misc.UltraButton cmdVerDeduccionesEmpleados;
            private Infragistics.Win.Misc.UltraLabel ultraLabel3;
            private Infragistics.Win.UltraWinGrid.UltraCombo cmbCajero;
            private Infragistics.Win.UltraWinGrid.UltraCombo cmbSucursal;
            private Infragistics.Win.Misc.UltraLabel ultraLabel8;
            private Galnelin.CuentasxCobrar.ModuloReembolso.dsDatos dsDatos1;
            private Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras cDetalleGastosCompras1;
            private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
            private Infragistics.Win.Misc.UltraButton cmdAnularReembolso;
            private Infragistics.Win.Misc.UltraButton cmdGuardar;
            private Infragistics.Win.Misc.UltraButton cmdModificar;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroPartida;
            private Infragistics.Win.Misc.UltraLabel ultraLabel9;
            private System.Windows.Forms.ErrorProvider Error;
            private Infragistics.Win.Misc.UltraLabel ultraLabel5;
            private Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleDeducciones cDetalleDeducciones1;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor txtReembolsoID;
            private Infragistics.Win.Misc.UltraLabel ultraLabel10;
            private Infragistics.Win.Misc.UltraButton cmdAuditar;
            private Infragistics.Win.Misc.UltraButton cmdDesauditar;
            private Infragistics.Win.Misc.UltraButton cmdImprimirComprobanteReembolso;
            private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroReembolsoView;
            public Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras.OperacionSQL OperacionSQLActual;

            /// <summary>
            /// Constructor for entering a new reimbursement. The connection and branch code go to
            /// the child controls before cPartida_Detalle1 loads its branches and departments.
            /// cmbSucursal is set only after CargarSucursales has filled dsDatos1.sucursales, so
            /// the value has a loaded row to match. The document detail control is left in
            /// Solo_Vista behavior.
            /// </summary>
            public frmPosteoReembolso(Devart.Data.PostgreSql.PgSqlConnection pConnection , string psSucursal)
            {
                InitializeComponent();

                cmbFecha.Value = DateTime.Now;
                this.psConnection = pConnection;
                this.sSucursal = psSucursal;

                cDetalleGastosCompras1.psConnection = this.psConnection;
                cDetalleGastosCompras1.Sucursal = psSucursal;

                cDetalleDeducciones1.pscConnection = this.psConnection;
                cDetalleDeducciones1.Sucursal = psSucursal;

                cPartida_Detalle1.Sucursal = psSucursal;
                cPartida_Detalle1.PgConnection = psConnection;
                cPartida_Detalle1.CargarSucursales();
                cPartida_Detalle1.CargarDepartamentos();
                
                CargarSucursales();
                cmbSucursal.Value = psSucursal;
                cDetalleGastosCompras1.OperacionSqlActual = OperacionSQLActual;
                this.ObtenerCuentaMaestra();

                this.cDetalleGastosCompras1.ComportamientoActual = Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Solo_Vista;
                    
            }
        /// <summary>
        /// Constructor for an existing reimbursement identified by its module id. It shows the
        /// journal entry number field, does the same child setup as the first constructor, and ends
        /// in CargarDatosReembolso. If that reimbursement cannot be loaded or is voided, the form
        /// closes as soon as it loads.
        /// </summary>
        public frmPosteoReembolso(Devart.Data.PostgreSql.PgSqlConnection pConnection, string psSucursal, int pReembolsoID)
        {
            InitializeComponent();

            cmbFecha.Value = DateTime.Now;
            this.psConnection = pConnection;
            this.sSucursal = psSucursal;
            txtReembolsoID.Value = pReembolsoID;
            this.ultraLabel9.Visible = this.txtNumeroPartida.Visible = true;

            cDetalleGastosCompras1.psConnection = this.psConnection;
            cDetalleGastosCompras1.Sucursal = psSucursal;

            cDetalleDeducciones1.pscConnection = this.psConnection;
            cDetalleDeducciones1.Sucursal = psSucursal;

            cPartida_Detalle1.Sucursal = psSucursal;
            cPartida_Detalle1.PgConnection = psConnection;
            cPartida_Detalle1.CargarSucursales();
            cPartida_Detalle1.CargarDepartamentos();
            CargarSucursales();
            cmbSucursal.Value = psSucursal;

            this.ObtenerCuentaMaestra();
            this.CargarDatosReembolso(pReembolsoID);
        }

        /// <summary>
        /// Constructor for a reimbursement reached through its cheque record. pReembolsoID is first
        /// looked up as a cheque reimbursement. If the lookup succeeds, the header is loaded from
        /// the linked module reimbursement id, that id is shown in txtNumeroReembolsoView, and
        /// txtReembolsoID is replaced by the cheque record's ReembolsoID and hidden.
        /// </summary>
        public frmPosteoReembolso(Devart.Data.PostgreSql.PgSqlConnection pConnection, string psSucursal, int pReembolsoID , ComportamientoPosteoReembolso pComportamiento)
        {
            InitializeComponent();

            cmbFecha.Value = DateTime.Now;
            this.psConnection = pConnection;
            this.sSucursal = psSucursal;
            txtReembolsoID.Value = pReembolsoID;
            this.ultraLabel9.Visible = this.txtNumeroPartida.Visible = true;

            cDetalleGastosCompras1.psConnection = this.psConnection;
            cDetalleGastosCompras1.Sucursal = psSucursal;

            cDetalleDeducciones1.pscConnection = this.psConnection;
            cDetalleDeducciones1.Sucursal = psSucursal;

            cPartida_Detalle1.Sucursal = psSucursal;
            cPartida_Detalle1.PgConnection = psConnection;
            cPartida_Detalle1.CargarSucursales();
            cPartida_Detalle1.CargarDepartamentos();
            CargarSucursales();
            cmbSucursal.Value = psSucursal;

            this.ObtenerCuentaMaestra();

            Galnelin.Core.CuentasxCobrar.Base.Reembolso oReembolso = new Galnelin.Core.CuentasxCobrar.Base.Reembolso(psConnection);
            if(oReembolso.RecuperarRegistroReembolsoCheque(pReembolsoID))
            {
                this.CargarDatosReembolso(oReembolso.ReembolsoID_Para_Modulo_Reembolso);
                this.txtNumeroReembolsoView.Text = oReembolso.ReembolsoID_Para_Modulo_Reembolso.ToString ();
                this.txtReembolsoID.Text = oReembolso.ReembolsoID.ToString();
                this.txtReembolsoID.Visible = false;
            }

            // This runs even when the cheque lookup above fails, and it always uses the id passed
            // in, not the module id.
            this.RecuperarDetalleDocumentos(pReembolsoID);
        }

        /// <summary>
        /// Calls contabilidad.v2_ft_recuperar_auxiliar_id_con_reembolso_id and reads column 0 of
        /// each result row as a purchase record id. Ids that AuxiliarCompra cannot load are skipped
        /// without a message. Any exception stops the loop; rows added before it stay in the grid,
        /// and the message is shown in an error dialog.
        /// </summary>
        private void RecuperarDetalleDocumentos(int pReembolsoID)
        {
            try
            {
                Devart.Data.PostgreSql.PgSqlCommand oComando = new Devart.Data.PostgreSql.PgSqlCommand("select * from contabilidad.v2_ft_recuperar_auxiliar_id_con_reembolso_id (:p_reembolso_id);", psConnection);
                oComando.Parameters.Add("p_reembolso_id", Devart.Data.PostgreSql.PgSqlType.Int).Value = pReembolsoID;

                Devart.Data.PostgreSql.PgSqlDataReader reader = oComando.ExecuteReader();

                while (reader.Read())
                {
                    Galnelin.Core.AuxiliarCompra.AuxiliarCompra x = new Galnelin.Core.AuxiliarCompra.AuxiliarCompra(psConnection);
                    if(x.RecuperarRegistro(reader.GetInt32(0)))
                    {
                        // A new row from the grid's DetalleReembolso table. Its values are taken
                        // mostly from the filled form below, not directly from the record.
                        Galnelin.Core.CuentasxCobrar.ReembolsoModulo.dsDatosReembolso.DetalleReembolsoRow oFila = cDetalleGastosCompras1.dsDatosReembolso1.DetalleReembolso.NewDetalleReembolsoRow();

                        Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP oFormularioISV = new Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP(psConnection, Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Auxiliar_Compras_Desde_Reembolso_Posteo, sSucursal, x , x.CodigoProveedor);

                        oFormularioISV.BloquearRecargaComprobantesISR = true;

                        if (x.CodigoProveedor != null)
                        {
                            oFormularioISV.txtCodigoProveedor.Text = x.CodigoProveedor;
                            oFormularioISV.Proveedor1 = new Galnelin.Core.Proveedor(psConnection);
                            oFormularioISV.Proveedor1.RecuperarRegistro(x.CodigoProveedor);
                        }

                        oFormularioISV.txtNumeroDocumentoMask.Text = x.correlativo;
                        oFormularioISV.txtNombreProveedor.Text = x.proveedor;
                        oFormularioISV.cmbTipoDocumento.Text = x.tipo_documento;
                        oFormularioISV.cmbFechaDocumento.Value = x.fecha;
                        oFormularioISV.txtSubExcento.Value = x.subtotal_exento;
                        oFormularioISV.txtSubTotal_15.Value = x.subtotal_15;
                        oFormularioISV.txtISV15.Value = x.isv_15;

                        oFormularioISV.txtSubTotal18.Value = x.subtotal_18;
                        oFormularioISV.txtISV18.Value = x.isv_18;
                        // The total is the sum of all five amounts. For example, exempt 100, 15%
                        // subtotal 200, 15% tax 30, and zero for both 18% fields give 330.
                        oFormularioISV.txtTotal.Value = x.subtotal_18 + x.subtotal_15 + x.isv_15 + x.isv_18 + x.subtotal_exento;
                        oFormularioISV.Object_AuxiliarCompra = x;
                        oFormularioISV.txtOrdenCompra.Text = x.NumeroOrdenCompra;
                        oFormularioISV.txtNumeroOrdenCompraExenta.Text = x.oce;
                        oFormularioISV.txtLiquidacionNumero.Text = x.numero_liquidacion;
                        oFormularioISV.txtDUA.Text = x.dua;
                        oFormularioISV.dtFechaVencimientoResolucion.Value = x.fecha_vencimiento_resolucion;
                        oFormularioISV.dtFechaResolucion.Value = x.fecha_resolucion;
                        oFormularioISV.txtOrdenCompra.Text = x.NumeroOrdenCompra;
                        oFormularioISV.txtDiasCredito.Value = x.DiasCredito;
                        oFormularioISV.AuxiliarCompraID = x.id_auxiliar_compra;

                        if(x.TipoCompra == 1)
                        {
                            oFormularioISV.cbxTipoCompra.Text = "Contado";
                        }
                        if(x.TipoCompra == 2)
                        {
                            oFormularioISV.cbxTipoCompra.Text = "Credito";
                        }

                        oFormularioISV.txtCAI.Text = x.cai;
                        oFormularioISV.txtTasaCambio.Value = x.TasaCambio;

                        // A MonedaId of zero or less leaves the currency combo at its initial
                        // value.
                        if (x.MonedaId > 0)
                        {
                            oFormularioISV.cbxMoneda.Value = x.MonedaId;
                        }

                        oFormularioISV.RecargarMiniPartida();
                        oFormularioISV.CargarDetalleComprobanteISR();

                        // The withholding voucher id comes from the record when it is positive.
                        // Otherwise it is looked up by provider code and document number and
                        // written back into x, so the record kept in the row carries it too.
                        int vNumeroComprobanteISR_Ref = 0;
                        
                        if(x.NumeroComprobanteISR_id > 0)
                        {
                            vNumeroComprobanteISR_Ref = x.NumeroComprobanteISR_id;
                        }
                        else
                        {
                            vNumeroComprobanteISR_Ref = new Galnelin.Core.CuentasxCobrar.Base.Reembolso(psConnection).RecuperarRegistroNumeroComprobanteISR_from_ReembolsoCheque(x.CodigoProveedor, x.correlativo);
                            x.NumeroComprobanteISR_id = vNumeroComprobanteISR_Ref;
                        }

                        // oFila.isr gets the voucher amount only when the id is positive, the
                        // voucher loads and it is not voided. Every other case stores 0. For
                        // example, a voided voucher of 50 gives isr 0.
                        if (vNumeroComprobanteISR_Ref > 0)
                        {
                            Galnelin.Core.CuentasxCobrar.Base.ComprobanteISR ocomprobanteconretencion = new Galnelin.Core.CuentasxCobrar.Base.ComprobanteISR(psConnection);
                            if (ocomprobanteconretencion.RecuperarRegistro(vNumeroComprobanteISR_Ref))
                            {
                                if(!ocomprobanteconretencion.Nulo)
                                {
                                    oFila.isr = ocomprobanteconretencion.Monto;
                                }
                                else
                                {
                                    oFila.isr = 0M;
                                }
                            }
                            else
                            {
                                oFila.isr = 0M;
                            }
                        }
                        else
                        {
                            oFila.isr = 0M;
                        }

                        // These values are read back from the form's controls, not from x. The
                        // Convert calls turn the editors' object values into the row's typed
                        // columns.
                        oFila.numerodocumento = oFormularioISV.txtNumeroDocumentoMask.Text;
                        oFila.nombreproveedor = x.proveedor;
                        oFila.tipodocumento = oFormularioISV.cmbTipoDocumento.Text;
                        oFila.fecha = Convert.ToDateTime(oFormularioISV.cmbFechaDocumento.Value);
                        oFila.sub_exento = Convert.ToDecimal(oFormularioISV.txtSubExcento.Value);
                        oFila.montosubtotal = Convert.ToDecimal(oFormularioISV.txtSubTotal_15.Value);
                        oFila.montoisv = Convert.ToDecimal(oFormularioISV.txtISV15.Value);
                        oFila.sub_18 = Convert.ToDecimal(oFormularioISV.txtSubTotal18.Value);
                        oFila.isv_18 = Convert.ToDecimal(oFormularioISV.txtISV18.Value);
                        oFila.total_ = Convert.ToDecimal(oFormularioISV.txtTotal.Value);
                        oFila.object_auxiliar_r = oFormularioISV.Object_AuxiliarCompra;
                        oFila.numero_oc = oFormularioISV.txtOrdenCompra.Text;

                        // When the days field holds null or DBNull, dias_credito is not assigned
                        // and keeps the row's default.
                        if(oFormularioISV.txtDiasCredito.Value != null && oFormularioISV.txtDiasCredito.Value != DBNull.Value)
                        {
                            oFila.dias_credito = Convert.ToInt32(oFormularioISV.txtDiasCredito.Value);
                        }

                        oFila.tipo_compra = oFormularioISV.cbxTipoCompra.Text;
                        oFila.nombreproveedor = oFormularioISV.txtNombreProveedor.Text;
                        oFila.tasa = Convert.ToDecimal(oFormularioISV.txtTasaCambio.Value);
                        oFila.codigo_proveedor = oFormularioISV.txtCodigoProveedor.Text;
                        oFila.mini_partida = oFormularioISV.MiniPartida;
                        // The row keeps the whole form instance, so other code can reopen or reuse
                        // this document's full state.
                        oFila.formularioisv = oFormularioISV;

                        cDetalleGastosCompras1.dsDatosReembolso1.DetalleReembolso.Rows.Add(oFila);
                    }
                }
                reader.Close();
            }
            catch (Exception e)
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Error(e.Message);
            }
        }

        /// <summary>
        /// Loads the header with RecuperarRegistroSegunSistemaReembolso and then sets the form to
        /// view or edit mode. If the record is not found, an error is shown and the form closes
        /// when it loads.
        /// </summary>
        private void CargarDatosReembolso(int pReembolsoID)
        {
            Galnelin.Core.CuentasxCobrar.Base.Reembolso oRemb = new Galnelin.Core.CuentasxCobrar.Base.Reembolso(psConnection);

            if(oRemb.RecuperarRegistroSegunSistemaReembolso(pReembolsoID))
            {
                txtMonto.Value = oRemb.Monto;
                txtbeneficiario.Value = oRemb.Beneficiario;
                cmbFecha.Value = oRemb.Fecha;
                cmbSucursal.Value = oRemb.Sucursal;
                cmbCajero.Value = oRemb.CodigoCajero;
                txtConcepto.Value = oRemb.Concepto ;
                txtNumeroPartida.Value = oRemb.NumeroPartida;



                // Both audit buttons start hidden and disabled. The audited, not-audited and
                // permission branches below then choose which one to show.
                cmdAuditar.Visible = false;
                cmdDesauditar.Visible = false;
                cmdAuditar.Enabled = false;
                cmdDesauditar.Enabled = false;


                // A voided reimbursement is not shown at all: the message appears, the form closes
                // as soon as it loads and the return skips every detail load and button setup below.
                if (!oRemb.Nulo)
                {
                    cmdAnularReembolso.Visible= cmdAnularReembolso.Enabled = true;
                }
                else
                {
                    global::Core.Clases.CajaDialogo.CajaDialogo.Error("Este reembolso fue ANULADO Completamente");
                    this.Load += delegate { this.Close(); };
                    return;
                }

                // An existing reimbursement cannot be created again, so the new button is hidden.
                cmdNuevo.Enabled = false;
                cmdNuevo.Visible = false;
                cDetalleDeducciones1.pscConnection = cDetalleGastosCompras1.psConnection = psConnection;
                cDetalleGastosCompras1.Sucursal = cDetalleGastosCompras1.Sucursal = sSucursal;
                // Deductions are loaded by the record's ReembolsoID, not by the parameter, and
                // then made read-only.
                cDetalleDeducciones1.CargarDetalleReembolso(oRemb.ReembolsoID);
                cDetalleDeducciones1.InhabilitarControles();

                cPartida_Detalle1.CargarDepartamentos();
                cPartida_Detalle1.CargarSucursales();
                cPartida_Detalle1.NumeroPartida = oRemb.NumeroPartida;
                // The currency code is set before CargarPartidaDetalle so the entry loads with it.
                cPartida_Detalle1.CodigoMoneda = 1;
                cPartida_Detalle1.CargarPartidaDetalle();


                // Save is swapped for Modify because the record already exists.
                cmdGuardar.Visible = false;
                cmdGuardar.Enabled = false;
                cmdModificar.Enabled = true;
                cmdModificar.Visible = true;

                // An audited reimbursement is locked: voiding and modifying are disabled, the
                // editable controls are turned off, and only un-auditing is offered. A
                // reimbursement that is not audited gets void, audit and modify enabled instead.
                if (oRemb.Auditado)
                {
                    cmdAnularReembolso.Enabled = false;
                    
                    cmdAuditar.Enabled = false;
                    cmdAuditar.Visible = false;
                    cmdDesauditar.Visible = true;
                    cmdDesauditar.Enabled = true;
                    this.HabilitarControles(false);
                    cmdModificar.Enabled = false;
                }
                else
                {
                    cmdAnularReembolso.Enabled = true;
                    
                    cmdAuditar.Enabled = true;
                    cmdAuditar.Visible = true;
                    cmdDesauditar.Visible = false;
                    cmdDesauditar.Enabled = false;
                    this.HabilitarControles(true);
                    cmdModificar.Enabled = true;
                }

                // The permission check runs last, so it overrides the audit branches. A user
                // without permission cannot void, audit or un-audit. Modify keeps whatever state
                // the audit branch gave it.
                if(!this.ValidarPermisosDeUsuario(this.psConnection.UserId))
                {
                    cmdAnularReembolso.Enabled = false;
                    cmdAuditar.Visible = false;
                    cmdAuditar.Enabled = false;
                    cmdDesauditar.Visible = false;
                    cmdDesauditar.Enabled = false;
                }

                this.cmdImprimirComprobanteReembolso.Enabled = this.cmdImprimirComprobanteReembolso.Visible = true;

                // Calls the same handler as the journal entry button, so the entry is already
                // showing when the form opens.
                this.cmdVerAsientoContable_Click(this, EventArgs.Empty);
            }
            else
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("No se pudo cargar el reembolso...");
                // There is no return here because this is the last statement. The form still opens
                // briefly and then closes in its Load event.
                this.Load += delegate { this.Close(); };
            }
        }

        /// <summary>
        /// Any exception from ValidarPermisos counts as no permission, so the method never throws.
        /// The flags passed to Permisos are used as they stand.
        /// </summary>
        private bool ValidarPermisosDeUsuario (string pUsuario)
            {
                string vStrComandosSql = Galnelin.Core.ValidacionFormulario.Permisos(true, true, true, false, false, false, false, false);

                try
                {
                    Galnelin.Core.ValidacionFormulario.ValidarPermisos(this.psConnection, pUsuario, vStrComandosSql);
                    return true;
                }
                catch(System.Exception)
                {
                    return false;
                }
            }

        private DataTable dtPartida = new DataTable("dt1");

        /// <summary>
        /// ExecuteScalar returns the first column of the first row from
        /// contabilidad.sp_devuelve_cuenta_maestra_reembolso. That raw object is stored in
        /// txtCuentaMaestra.
        /// </summary>
        private void ObtenerCuentaMaestra()
        {

            Devart.Data.PostgreSql.PgSqlCommand oral = new Devart.Data.PostgreSql.PgSqlCommand("select * from contabilidad.sp_devuelve_cuenta_maestra_reembolso ()", psConnection);

            txtCuentaMaestra.Value = oral.ExecuteScalar();
            
        }

        /// <summary>
        /// The table is cleared first, so calling this again does not add duplicate branches. Only
        /// active locations are loaded, ordered by branch code, which is the value cmbSucursal is
        /// set to.
        /// </summary>
        private void CargarSucursales()
        {
            dsDatos1.sucursales.Clear();
            Devart.Data.PostgreSql.PgSqlDataAdapter oDataAdapter = new Devart.Data.PostgreSql.PgSqlDataAdapter("select sucursal, descripcion from localidades where activa order by sucursal", psConnection);
            oDataAdapter.Fill(dsDatos1.sucursales);
        }

        /// <summary>
        /// Disposes the designer's component container only when disposing is true, then hands
        /// control to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
