/*
 * Lets a cashier pick how one or several documents are paid, starting from the total to collect
 * and the payment method agreed when each document was issued. Either constructor takes the
 * caller's PostgreSQL connection, stores the documents to pay in documentosA, sets the total in
 * Monto and the amount boxes, and rebuilds the per-tender DataTables. The single-document
 * constructor then reads the agreed method, either from the invoice record or from a database
 * function for receipts. It shows that method in lblFormaNegociado and selects the grid row whose
 * description matches it. When that method is cash, the credit card and extra financing rows are
 * locked. Database functions decide whether the promotional discount button, the discount-applied
 * label and the loyalty points warning are shown, and the discount button also needs the agreed
 * method to be credit card.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Galnelin.Core;
using Core.Clases;
using Bodega.Clases;
using Galnelin.CuentasxCobrar.Validador_Tarjeta;
using Galnelin.Core.Emisor_TC;
using Galnelin.Lealtad.Configuracion;
using DevExpress.XtraSplashScreen;
using Galnelin.Core.Lealtad;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmSeleccioneFormaPago : Form
    {
        #region Private Declarations        
        // Data table
        private DataTable dtDetallePago = new DataTable("Detalle");
        /// <summary>
        /// Each tender type has its own table. The constructors clear and redefine the columns, so
        /// the schema lives in the constructors, not here. The card and cheque tables carry an
        /// extra "index" column.
        /// </summary>
        private DataTable dtEfectivo    = new DataTable("efectivo");
        private DataTable dtNotasCredito = new DataTable("notas_credito");
        private DataTable dtTarjetas    = new DataTable("tarjeta");
        private DataTable dtCheques     = new DataTable("cheques");

        private Infragistics.Win.UltraWinGrid.UltraGrid grFormaPago;

        private System.Windows.Forms.GroupBox groupBox1;

        private Infragistics.Win.Misc.UltraLabel ultraLabel3;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkSeleccionado;
        private System.Windows.Forms.Panel PanelSuperior;
        private System.Windows.Forms.Panel PanelInferior;
        private System.Windows.Forms.Panel PanelMedioInferior;
        private System.Windows.Forms.Panel PanelCentral;
        private Infragistics.Win.Misc.UltraButton cmdAceptar;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private string sNumeroFactura;
        private string sSucursal;
        private decimal Monto;
        /// <summary>
        /// Connection passed in by the caller and shared by every query on this form. It is also
        /// handed by ref to Factura. verificarConexion reopens it when it is not open.
        /// </summary>
        private PgSqlConnection psConnection;        
       
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroFactura;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lblUsuario;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCambio;

        /// <summary>
        /// Set to the same starting total as Monto in both constructors.
        /// </summary>
        private decimal ValorInicialFactura;

        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCajera;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor1;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private DateTime FechaPosteo;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbFormaPago;
        private UltraGridCell CeldaConError;
        private Selected slFilasSeleccionadas;
        /// <summary>
        /// Set to true only by the multiple-document constructor; it stays false when a single
        /// document is paid.
        /// </summary>
        private bool bPagoMultiple;
        private UltraCheckEditor chkPostearPuntos;
        private frmIngresoCaja.TiposDocumentos tTipo_Documento;
        private string cajero_id;
        private string caja_id;
        /// <summary>
        /// Holds one NumeroAndTipoDocumento per document being paid: one entry in single mode, one
        /// per selected row in multiple mode.
        /// </summary>
        private ArrayList documentosA;
        private ArrayList ListaBannerAplicarACliente;
        private Button button1;
        private ArrayList ListaDeBannerActivosConClientes;
        private Galnelin.Core.Users_Login.UsersLogin UserActual;
        private UltraTextEditor txtCajeroLogueado;
        private Galnelin.Core.Caja.Cajero cCajero;
        private UltraTextEditor txtCodigoCajero;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel lblFormaNegociado;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoACancelar;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtValorInicial;
        private Infragistics.Win.Misc.UltraLabel lblNombreCliente;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private BackgroundWorker backgroundWorker1;
        private string TipoDocumentoCargado;
        private string sCuentaBancaria;
       
        private Infragistics.Win.Misc.UltraLabel lblExtraF;
        private Infragistics.Win.Misc.UltraLabel lblRefactura;
        private Infragistics.Win.Misc.UltraLabel lblNotaCredito;
        private BackgroundWorker backgroundWorkerNotaCreditoAsociada;
        private Button cmdVerFormaPagoAnterior;

        /// <summary>
        /// Becomes true only when the cash invoice being paid has an associated credit note number.
        /// </summary>
        private bool NotaCreditoAsociada { get; set; }
        private Button cmdDescuentoBanpais;

        private UltraNumericEditor txtSinDescuentoBanpais;
        private Infragistics.Win.Misc.UltraLabel lblSinDescuentoBanpais;

        private SplashScreenManager splashScreenManager1;

        private System.Windows.Forms.Label lblDescuentoAplicado;
        private System.Windows.Forms.Label lblAcreditarPuntosCliente;
        private int iCodigoBanco;
        private bool PintaColor;
        private bool PintaColorNotaCredito;

        private string sUser = "";
        private int TipoDocumentoRef = -1;

        /// <summary>
        /// Number of the invoice this one was rebilled from. It is filled only when the loaded
        /// invoice is flagged as a rebilling.
        /// </summary>
        private String NumeroBaseRefactura
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Passed as the invoice number to the promotion and loyalty database functions. In
        /// multiple mode it ends up holding the number of the last selected row.
        /// </summary>
        public string proNumeroFactura { get; set; }
        /// <summary>
        /// Set to true only when Determinar_Forma_Pago finds an invoice agreed by credit card.
        /// habilitarPromocionBanpais reads it, so it must be set before that call.
        /// </summary>
        public bool proPagoTarjetaCredito { get; set; }
        public bool proAplicoDescuentoBanpais { get; set; }

        public decimal proNuevoValor { get; set; }

        /// <summary>
        /// Builds the form for a single document. It fills the amounts and labels, loads the
        /// payment types, resets the tender tables, finds the agreed payment method and, for cash
        /// invoices, pre-fills an associated credit note. Finally it decides which discount and
        /// loyalty indicators are visible.
        /// </summary>
        public frmSeleccioneFormaPago(
            frmIngresoCaja.TiposDocumentos pTipoDocumento,
            string numerofactura, 
            string pCliente, 
            string sucursal, 
            decimal monto, 
            PgSqlConnection pConnection, 
            string pUser, 
            DateTime pFechaPosteo, 
            int pTipoDocumentoRef, 
            string codigocajero, 
            string cajaid, 
            string cajeroid,
            Galnelin.Core.Users_Login.UsersLogin pUserActual)
        {
            InitializeComponent();
            psConnection = pConnection;

            proPagoTarjetaCredito = false;

            // This is a static setting, so it turns off the cross-thread access check for every
            // control in the application, not only this form.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            
            UserActual = pUserActual;
            tTipo_Documento = pTipoDocumento;
            proNumeroFactura = numerofactura;
            documentosA = new ArrayList();
            ListaBannerAplicarACliente = new ArrayList();
            ListaDeBannerActivosConClientes = new ArrayList();
            sSucursal = sucursal;
            CargarListaClientesBanners(pConnection);

            NumeroAndTipoDocumento docA = new NumeroAndTipoDocumento();
            docA.NumeroDocumento = numerofactura.Trim();
            // The document type is stored as the enum's numeric value in text form; an enum member
            // whose value is 3 is stored as "3".
            docA.TipoDocumento = Convert.ToString((int)pTipoDocumento);
            documentosA.Add(docA);

            sNumeroFactura = numerofactura;
            Monto = monto;
            txtMontoACancelar.Value = monto;
            txtNumeroFactura.Value = numerofactura;
            ValorInicialFactura = monto;
            txtValorInicial.Value = monto;
            this.sUser = pUser;
            cajero_id = cajeroid;
            caja_id = cajaid;
            lblNombreCliente.Text = pCliente;
            TipoDocumentoRef = pTipoDocumentoRef;
            lblUsuario.Text = UserActual.EmpleadoObj.Alias;
            FechaPosteo = pFechaPosteo;
            // These run before Determinar_Forma_Pago and CargarNotaCreditoAsociada, which walk the
            // rows of grFormaPago and cmbFormaPago by their "descripcion" and "tipoemisor" cells,
            // so those rows must be in place by then.
            this.CargarTipoPago();
            this.CargarComboTipoPago();
            cCajero = new Galnelin.Core.Caja.Cajero(psConnection);
            // The lookup uses the logged-in employee's cashier code. On success the code box shows
            // the cajeroid argument rather than the code that was looked up. On failure both boxes
            // keep their designer values.
            if (cCajero.RecuperarRegistroPorCodigoCajero(UserActual.EmpleadoObj.CodigoCajero)){
                txtCodigoCajero.Text = cajero_id;
                txtCajeroLogueado.Text = cCajero.NombreCajero;
            }
            #region ***Inicializar tablas***

            // Rows are cleared first and then the columns, so the columns added below make up the
            // table's whole schema.
            dtDetallePago.Clear();
            dtDetallePago.Columns.Clear();            
            dtDetallePago.Columns.Add("NombreDueño", typeof(string));
            dtDetallePago.Columns.Add("TelefonoDueño", typeof(string));
            dtDetallePago.Columns.Add("IdentidadPortador", typeof(string));
            dtDetallePago.Columns.Add("NombrePortador", typeof(string));
            dtDetallePago.Columns.Add("TelefonoPortador", typeof(string));
            dtDetallePago.Columns.Add("ConfirmadoPor", typeof(string));
            dtDetallePago.Columns.Add("Emisor", typeof(int));
            dtDetallePago.Columns.Add("Monto", typeof(decimal));

            dtEfectivo.Clear();
            dtEfectivo.Columns.Clear();
            dtEfectivo.Columns.Add("NombreDueño", typeof(string));
            dtEfectivo.Columns.Add("TelefonoDueño", typeof(string));
            dtEfectivo.Columns.Add("IdentidadPortador", typeof(string));
            dtEfectivo.Columns.Add("NombrePortador", typeof(string));
            dtEfectivo.Columns.Add("TelefonoPortador", typeof(string));
            dtEfectivo.Columns.Add("ConfirmadoPor", typeof(string));
            dtEfectivo.Columns.Add("Emisor", typeof(int));
            dtEfectivo.Columns.Add("Monto", typeof(decimal));

            dtNotasCredito.Clear();
            dtNotasCredito.Columns.Clear();
            dtNotasCredito.Columns.Add("NombreDueño", typeof(string));
            dtNotasCredito.Columns.Add("TelefonoDueño", typeof(string));
            dtNotasCredito.Columns.Add("IdentidadPortador", typeof(string));
            dtNotasCredito.Columns.Add("NombrePortador", typeof(string));
            dtNotasCredito.Columns.Add("TelefonoPortador", typeof(string));
            dtNotasCredito.Columns.Add("ConfirmadoPor", typeof(string));
            dtNotasCredito.Columns.Add("Emisor", typeof(int));
            dtNotasCredito.Columns.Add("Monto", typeof(decimal));

            dtTarjetas.Clear();
            dtTarjetas.Columns.Clear();
            dtTarjetas.Columns.Add("NombreDueño", typeof(string));
            dtTarjetas.Columns.Add("TelefonoDueño", typeof(string));
            dtTarjetas.Columns.Add("IdentidadPortador", typeof(string));
            dtTarjetas.Columns.Add("NombrePortador", typeof(string));
            dtTarjetas.Columns.Add("TelefonoPortador", typeof(string));
            dtTarjetas.Columns.Add("ConfirmadoPor", typeof(string));
            dtTarjetas.Columns.Add("Emisor", typeof(int));
            dtTarjetas.Columns.Add("Monto", typeof(decimal));
            dtTarjetas.Columns.Add("index", typeof(int));
            dtTarjetas.Columns.Add("Impuesto", typeof(decimal));
            dtTarjetas.Columns.Add("Ultimos4Digitos", typeof(string));

            dtCheques.Clear();
            dtCheques.Columns.Clear();
            dtCheques.Columns.Add("NombreDueño", typeof(string));
            dtCheques.Columns.Add("IdentidadPortador", typeof(string));
            dtCheques.Columns.Add("NombrePortador", typeof(string));
            dtCheques.Columns.Add("TelefonoPortador", typeof(string));
            dtCheques.Columns.Add("Emisor", typeof(int));
            dtCheques.Columns.Add("NombreEmisorCheque", typeof(string));
            dtCheques.Columns.Add("Monto", typeof(decimal));
            dtCheques.Columns.Add("FechaCheque", typeof(DateTime));
            dtCheques.Columns.Add("index", typeof(int));

            #endregion

            Determinar_Forma_Pago(pTipoDocumento, numerofactura);
            
            // Only cash invoices are checked for an attached credit note.
            if (pTipoDocumento == frmIngresoCaja.TiposDocumentos.FacturaContado)
            {
                CargarNotaCreditoAsociada(numerofactura);
            }

            // The button appears only when the database reports an active promotion for the
            // invoice and the agreed method is credit card. The label depends only on whether the
            // database reports the promotion as already applied.
            cmdDescuentoBanpais.Visible = habilitarPromocionBanpais();
            lblDescuentoAplicado.Visible = habilitarLabelDescuentoAplicado();
            proAplicoDescuentoBanpais = false;

            cargarAplicaPuntosCliente();
        }

        /// <summary>
        /// Opens the shared connection only when its state is not Open, so calling it before each
        /// query is cheap when the connection is already up.
        /// </summary>
        private void verificarConexion()
        {
            if (psConnection.State != ConnectionState.Open)
            {
                psConnection.Open();
            }
        }

        /// <summary>
        /// Indica si se debe de habilitar la opción de descuento Banpais por promoción
        /// </summary>
        /// <returns></returns>
        private bool habilitarPromocionBanpais() {
            // Returns true only when both the database function returns true and
            // proPagoTarjetaCredito is set. Any exception, including a DBNull result that
            // Convert.ToBoolean cannot cast, shows an error dialog and returns false.
            bool rHabilitarPromocionBanpais = false;
            try
            {
                verificarConexion();
                PgSqlCommand psCommand = new PgSqlCommand("SELECT  * FROM lealtad.ft_devulve_promocion_banpais_activo(:p_numero_factura)", psConnection);
                psCommand.Parameters.Add("p_numero_factura", PgSqlType.VarChar).Value = proNumeroFactura;
                if (Convert.ToBoolean(psCommand.ExecuteScalar()))
                {
                    if (proPagoTarjetaCredito)
                    {
                        rHabilitarPromocionBanpais = true;
                    }
                }
            }
            catch (Exception ex)
            {
                rHabilitarPromocionBanpais = false;
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Ocurrió un error" + ex);
            }
            return rHabilitarPromocionBanpais;
        }

        /// <summary>
        /// Asks the database whether the promotion was already applied to proNumeroFactura. A null
        /// scalar converts to false, and any exception shows an error dialog and returns false.
        /// </summary>
        private bool habilitarLabelDescuentoAplicado() {
            bool rHabilitarPromocionBanpais = false;
            try
            {
                verificarConexion();
                PgSqlCommand psCommand = new PgSqlCommand("SELECT  * FROM lealtad.ft_devuelve_promocion_banpais_aplicado(:p_numero_factura)", psConnection);
                psCommand.Parameters.Add("p_numero_factura", PgSqlType.VarChar).Value = proNumeroFactura;
                if (Convert.ToBoolean(psCommand.ExecuteScalar()))
                {
                    rHabilitarPromocionBanpais = true;
                }
            }
            catch (Exception ex)
            {
                rHabilitarPromocionBanpais = false;
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Ocurrió un error" + ex);
            }
            return rHabilitarPromocionBanpais;
        }

        /// <summary>
        /// Loads the invoice and, if it names an associated credit note, shows the notice and sets
        /// NotaCreditoAsociada. When the note itself loads, every grid row whose tipoemisor is 7
        /// gets the note's amount in DetallePago and is marked. If the invoice or note is not
        /// found, the grid is left as it was.
        /// </summary>
        private void CargarNotaCreditoAsociada(string pNumeroFactura)
        {
            Galnelin.Core.Factura pFactura = new Core.Factura(ref psConnection);
            if (pFactura.RecuperarRegistro(pNumeroFactura)){
                if (!string.IsNullOrEmpty(pFactura.NumeroNotaCreditoAsociada))
                {
                    lblNotaCredito.Text = "Hay Nota de Credito adjunta!";
                    // The chained assignment makes the label visible and sets NotaCreditoAsociada
                    // to true in one step.
                    NotaCreditoAsociada = lblNotaCredito.Visible = true;

                    Galnelin.Core.NotaCredito pNotaCreditoAsociada = new Core.NotaCredito(psConnection);
                    if (pNotaCreditoAsociada.RecuperarRegistro(pFactura.NumeroNotaCreditoAsociada))
                    {
                        foreach (UltraGridRow pRow in grFormaPago.Rows)
                        {
                            // The null and DBNull checks come first because Convert.ToInt32 throws
                            // on DBNull; rows with an empty tipoemisor are skipped.
                            if (pRow.Cells["tipoemisor"].Value != System.DBNull.Value && pRow.Cells["tipoemisor"].Value != null && Convert.ToInt32(pRow.Cells["tipoemisor"].Value) == 7 )
                            {
                                pRow.Cells["DetallePago"].Value = pNotaCreditoAsociada.Monto;
                                pRow.Cells["marcada"].Value = true;
                            }
                        }                        
                    }                    
                }
            }
        }

        /// <summary>
        /// Builds the form for several selected rows paid together. It lists every row in
        /// documentosA, joins their numbers and customer names for display, and sums their pending
        /// amounts into Monto. It then loads the cashier and resets the tender tables. The
        /// promotion button visibility is not changed here.
        /// </summary>
        public frmSeleccioneFormaPago(PgSqlConnection pConnection, string sucursal, Selected pfilaseleccionadas, string pUser, DateTime pFechaPosteo, decimal monto, int pTipoDocumentoRef, string codigocajero, string cajaid, string cajeroid, Galnelin.Core.Users_Login.UsersLogin pUserActual)
        {
            InitializeComponent();

            psConnection = pConnection;

            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            UserActual = pUserActual;
            bPagoMultiple = true;
            slFilasSeleccionadas = pfilaseleccionadas;
            sSucursal = sucursal;
            caja_id = cajaid;
            documentosA = new ArrayList();
            ListaBannerAplicarACliente = new ArrayList();
            ListaDeBannerActivosConClientes = new ArrayList();

            CargarListaClientesBanners(pConnection);

            decimal totalPendiente;
            totalPendiente = 0;

            lblNombreCliente.Text = "";

            // Each selected row must have "numerofactura", "tipo", "cliente" and "valor_1" cells.
            // A null value in any of them makes ToString or Convert fail.
            foreach (UltraGridRow gRowcc in slFilasSeleccionadas.Rows)
            {
                NumeroAndTipoDocumento nTipoDoc = new NumeroAndTipoDocumento();
                nTipoDoc.NumeroDocumento = gRowcc.Cells["numerofactura"].Value.ToString();
                nTipoDoc.TipoDocumento = gRowcc.Cells["tipo"].Value.ToString();
                proNumeroFactura = gRowcc.Cells["numerofactura"].Value.ToString();
                documentosA.Add(nTipoDoc);
                txtNumeroFactura.Text = txtNumeroFactura.Text.Trim() + gRowcc.Cells["numerofactura"].Value.ToString() + ",";
                lblNombreCliente.Text = lblNombreCliente.Text + gRowcc.Cells["cliente"].Text.Trim() + ", ";
                totalPendiente += Convert.ToDecimal(gRowcc.Cells["valor_1"].Value);
                // When pTipoDocumentoRef is 1 the document type becomes FacturaContado; for any
                // other value tTipo_Documento keeps its default.
                if (pTipoDocumentoRef == 1)
                {
                    tTipo_Documento = frmIngresoCaja.TiposDocumentos.FacturaContado;
                }
            }
            lblNombreCliente.Appearance.FontData.SizeInPoints = 8.5f;
            // This requires at least one selected row. With none, the trimmed text is empty and
            // Substring receives a length of -1, which throws ArgumentOutOfRangeException.
            txtNumeroFactura.Text = txtNumeroFactura.Text.Trim().Substring(0, txtNumeroFactura.Text.Trim().Length - 1);
            Monto = totalPendiente;
            txtMontoACancelar.Value = totalPendiente;
            ValorInicialFactura = totalPendiente;
            txtValorInicial.Value = totalPendiente;

            this.sUser = pUser;
            TipoDocumentoRef = pTipoDocumentoRef;
            lblUsuario.Text = UserActual.EmpleadoObj.Alias;
            FechaPosteo = pFechaPosteo;
            this.CargarTipoPago();
            this.CargarComboTipoPago();

            cCajero = new Galnelin.Core.Caja.Cajero(psConnection);
            if (cCajero.RecuperarRegistroPorCodigoCajero(UserActual.EmpleadoObj.CodigoCajero))
            {
                // Unlike the single-document constructor, this takes cajero_id from the looked-up
                // cashier record, trimmed, and shows it.
                txtCodigoCajero.Text = cajero_id = cCajero.CodigoCajero.Trim();
                txtCajeroLogueado.Text = cCajero.NombreCajero;
            }

            #region ***Inicializar tablas***

            dtDetallePago.Clear();
            dtDetallePago.Columns.Clear();
            dtDetallePago.Columns.Add("NombreDueño", typeof(string));
            dtDetallePago.Columns.Add("TelefonoDueño", typeof(string));
            dtDetallePago.Columns.Add("IdentidadPortador", typeof(string));
            dtDetallePago.Columns.Add("NombrePortador", typeof(string));
            dtDetallePago.Columns.Add("TelefonoPortador", typeof(string));
            dtDetallePago.Columns.Add("ConfirmadoPor", typeof(string));
            dtDetallePago.Columns.Add("Emisor", typeof(int));
            dtDetallePago.Columns.Add("Monto", typeof(decimal));

            dtEfectivo.Clear();
            dtEfectivo.Columns.Clear();
            dtEfectivo.Columns.Add("NombreDueño", typeof(string));
            dtEfectivo.Columns.Add("TelefonoDueño", typeof(string));
            dtEfectivo.Columns.Add("IdentidadPortador", typeof(string));
            dtEfectivo.Columns.Add("NombrePortador", typeof(string));
            dtEfectivo.Columns.Add("TelefonoPortador", typeof(string));
            dtEfectivo.Columns.Add("ConfirmadoPor", typeof(string));
            dtEfectivo.Columns.Add("Emisor", typeof(int));
            dtEfectivo.Columns.Add("Monto", typeof(decimal));

            dtTarjetas.Clear();
            dtTarjetas.Columns.Clear();
            dtTarjetas.Columns.Add("NombreDueño", typeof(string));
            dtTarjetas.Columns.Add("TelefonoDueño", typeof(string));
            dtTarjetas.Columns.Add("IdentidadPortador", typeof(string));
            dtTarjetas.Columns.Add("NombrePortador", typeof(string));
            dtTarjetas.Columns.Add("TelefonoPortador", typeof(string));
            dtTarjetas.Columns.Add("ConfirmadoPor", typeof(string));
            dtTarjetas.Columns.Add("Emisor", typeof(int));
            dtTarjetas.Columns.Add("Monto", typeof(decimal));
            dtTarjetas.Columns.Add("index", typeof(int));
            dtTarjetas.Columns.Add("Impuesto", typeof(decimal));
            dtTarjetas.Columns.Add("Ultimos4Digitos", typeof(string));

            dtCheques.Clear();
            dtCheques.Columns.Clear();
            dtCheques.Columns.Add("NombreDueño", typeof(string));
            dtCheques.Columns.Add("IdentidadPortador", typeof(string));
            dtCheques.Columns.Add("NombrePortador", typeof(string));
            dtCheques.Columns.Add("TelefonoPortador", typeof(string));
            dtCheques.Columns.Add("Emisor", typeof(int));
            dtCheques.Columns.Add("NombreEmisorCheque", typeof(string));
            dtCheques.Columns.Add("Monto", typeof(decimal));
            dtCheques.Columns.Add("FechaCheque", typeof(DateTime));
            dtCheques.Columns.Add("index", typeof(int));

            #endregion
            
            Determinar_Forma_Pago(pfilaseleccionadas);

            proAplicoDescuentoBanpais = false;
            // It runs with proNumeroFactura set to the last selected row's number, so only that
            // document is checked for loyalty points.
            cargarAplicaPuntosCliente();
        }

        /// <summary>
        /// Asks the database whether proNumeroFactura earns customer loyalty points. The warning
        /// label is shown only when it does not. The method does not open the connection itself,
        /// and on an exception it shows an error dialog and leaves the label and flag unchanged.
        /// </summary>
        private void cargarAplicaPuntosCliente() {
            PgSqlCommand cmdVerificar =new PgSqlCommand();
            cmdVerificar.CommandText = "select * from public.ft_verifica_factura_aplica_puntos_cliente_lealtad(:p_numerofactura);";
            cmdVerificar.Parameters.Add("p_numerofactura", PgSqlType.VarChar).Value = proNumeroFactura;
            cmdVerificar.Connection = psConnection;
            try
            {
                ProAcreditarPuntosCliente = Convert.ToBoolean(cmdVerificar.ExecuteScalar());
                lblAcreditarPuntosCliente.Visible = !ProAcreditarPuntosCliente;
                
            }
            catch (Exception ex){
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Error al intentar verificar si aplica puntos, Error: ",ex);
            }
        }

        /// <summary>
        /// Reads the agreed method for a receipt from the database. Only receipts flagged es_ccp
        /// get a specific label: forma_pago 5 shows credit card and 6 shows cash. Any other code
        /// leaves the label as it was. Receipts not flagged es_ccp show "N/D". If no row comes
        /// back, the label is not touched.
        /// </summary>
        public void DeterminarFormaPagoRecibo(string pRecibo)
        {
            if (psConnection.State != ConnectionState.Open)
            {
                psConnection.Open();
            }

            string sqlConsulta = @"SELECT * FROM public.ft_determinar_forma_pago_recibo_ccp (
                                                                                        :p_numero_recibo
                                                                                    );";
            PgSqlCommand cmdConsulta = new PgSqlCommand(sqlConsulta, psConnection);
            cmdConsulta.Parameters.Add("p_numero_recibo", PgSqlType.VarChar).Value = pRecibo;            

            // The reader is closed at the end so the shared connection can run the next command.
            PgSqlDataReader dr = cmdConsulta.ExecuteReader();
            if (dr.Read())
            {
                if(dr.GetBoolean("es_ccp"))
                {
                    switch(dr.GetInt32("forma_pago"))
                    {
                        case 5:
                            lblFormaNegociado.Text = "TARJETA DE CREDITO";
                            break;
                        case 6:
                            lblFormaNegociado.Text = "EFECTIVO";
                            break;
                    }
                }
                else
                {
                    lblFormaNegociado.Text = "N/D";
                }                
            }
            dr.Close();            
        }

        /// <summary>
        /// Sets lblFormaNegociado from the document's agreed payment method and selects the grid
        /// row whose description equals that label. It resets the label to "N/D" first, so a
        /// document that is not found, or has a type other than invoice, rebilling or receipt, ends
        /// up with "N/D" and no row selected.
        /// </summary>
        private void Determinar_Forma_Pago(frmIngresoCaja.TiposDocumentos pTipoDocumento, string numerofactura)
        {
            lblFormaNegociado.Text = "N/D";
            lblExtraF.Text = "";

            switch (pTipoDocumento)
            {
                case frmIngresoCaja.TiposDocumentos.Refactura:
                case frmIngresoCaja.TiposDocumentos.FacturaContado:
                    {
                        Galnelin.Core.Factura pFactura = new Core.Factura(ref psConnection);

                        if (pFactura.RecuperarRegistro(numerofactura))
                        {   
                            // A rebilled invoice shows its origin and the button for the earlier
                            // payment method, and keeps the base invoice number in
                            // NumeroBaseRefactura.
                            if (pFactura.Es_Refactura)
                            {
                                lblRefactura.Text = "PROVIENE DE REFACTURA";
                                lblRefactura.Visible = true;
                                cmdVerFormaPagoAnterior.Visible = true;
                                NumeroBaseRefactura = pFactura.Numero_Factura_Referencia;
                            }

                            switch (pFactura.Forma_Pago)
                            {
                                case Core.Factura.Forma_Pago_.Tarjeta_Credito:
                                    lblFormaNegociado.Text = "TARJETA DE CREDITO";
                                    proPagoTarjetaCredito = true;
                                    break;
                                case Core.Factura.Forma_Pago_.Extra_financiamiento:
                                    lblFormaNegociado.Text = "EXTRA FINANCIAMIENTO";

                                    // The financing line shows the issuer and the term. An issuer
                                    // described as "X" over 12 months gives "X  A  12 MESES". An
                                    // issuer code of 0 hides the label, and an issuer that cannot
                                    // be found blanks its text.
                                    Galnelin.Core.Emisor_TC.EmisorTC pEmisorTC = new Core.Emisor_TC.EmisorTC(psConnection);
                                    if (pEmisorTC.RecuperarRegistro(pFactura.CodigoEmisorExtraFinanciamiento))
                                    {
                                        if (pEmisorTC.CodigoEmisor != 0)
                                        {
                                            lblExtraF.Text = pEmisorTC.Descripcion + "  A  " + pFactura.NumMesesExtraF.ToString() + " MESES";
                                        }
                                        else
                                        {
                                            lblExtraF.Visible = false;
                                        }
                                    }
                                    else
                                    {
                                        lblExtraF.Text = "";
                                    }
                                    break;
                                case Core.Factura.Forma_Pago_.CCP_EFECTIVO:
                                    lblFormaNegociado.Text = "CCP EFECTIVO";
                                    break;
                                case Core.Factura.Forma_Pago_.CCP_TARJETA:
                                    lblFormaNegociado.Text = "CCP TARJETA";
                                    break;
                                default:
                                    lblFormaNegociado.Text = pFactura.Forma_Pago.ToString();
                                    break;
                            }

                            // This runs only when the invoice was found, so a missing invoice
                            // leaves the card rows editable.
                            InhabilitarPagoTarjetaCredito(lblFormaNegociado.Text.Trim());
                        }
                    }
                    break;

                case frmIngresoCaja.TiposDocumentos.Recibo:
                    DeterminarFormaPagoRecibo(numerofactura);
                    InhabilitarPagoTarjetaCredito(lblFormaNegociado.Text.Trim());
                    break;
            }

            grFormaPago.Focus();
            grFormaPago.PerformAction(UltraGridAction.CommitRow);

            // The comparison is exact after trimming. Every matching row is activated, with the
            // active cell on its payment detail cell and the row committed. If several rows match,
            // the last one ends up active.
            foreach (UltraGridRow pRow in grFormaPago.Rows)
            {
                if (pRow.Cells["descripcion"].Value.ToString().Trim() == lblFormaNegociado.Text.Trim())
                {                    
                    pRow.Activate();
                    pRow.Selected = true;
                    grFormaPago.ActiveRow = pRow;
                    grFormaPago.ActiveCell = pRow.Cells["Detallepago"];
                    grFormaPago.ActiveCell.Activate();
                    grFormaPago.ActiveCell.Selected = true;
                    grFormaPago.PerformAction(UltraGridAction.CommitRow);                    
                }
            }

            // This moves one cell forward, commits the row and tabs back, which leaves focus on
            // the grid and commits any pending edit in the active row.
            grFormaPago.Focus();
            grFormaPago.PerformAction(UltraGridAction.NextCell);            
            grFormaPago.PerformAction(UltraGridAction.CommitRow);           
            grFormaPago.PerformAction(UltraGridAction.PrevCellByTab);
        }        

        /// <summary>
        /// Does something only when the agreed method contains "EFECTIVO", which covers both
        /// "EFECTIVO" and "CCP EFECTIVO". In that case the credit card and extra financing rows are
        /// made read-only in both the grid and the payment combo, so those tenders cannot be
        /// edited. For any other method, nothing is changed.
        /// </summary>
        private void InhabilitarPagoTarjetaCredito(string pFormaPagoNegociada)
        {
            if (pFormaPagoNegociada.Contains("EFECTIVO"))
            {
                foreach(UltraGridRow pRow in grFormaPago.Rows)
                {
                    if (
                        pRow.Cells["descripcion"].Value.ToString().Trim() == "TARJETA DE CREDITO"
                        ||
                        pRow.Cells["descripcion"].Value.ToString().Trim() == "EXTRA FINANCIAMIENTO"
                        )
                    {
                        pRow.Activation = Activation.NoEdit;

                        // The grid descriptions are trimmed before comparing, but the combo
                        // descriptions are compared as they are, so a combo entry with trailing
                        // spaces would stay editable.
                        foreach(UltraGridRow pRowFP in cmbFormaPago.Rows)
                        {
                            if (
                                pRowFP.Cells["descripcion"].Value.ToString() == "TARJETA DE CREDITO"
                                ||
                                pRowFP.Cells["descripcion"].Value.ToString() == "EXTRA FINANCIAMIENTO"
                                )
                            {
                                pRowFP.Activation = Activation.NoEdit;
                            }
                        }
                    }
                }
            }
        }
    }
}
