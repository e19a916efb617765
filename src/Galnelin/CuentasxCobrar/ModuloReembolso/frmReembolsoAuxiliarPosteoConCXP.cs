/*
 * Captures one purchase or expense document, or a set of payments against a supplier's open
 * payables, together with its income-tax withholding voucher and its small accounting entry, and
 * packs the result into an auxiliary-purchase object for the caller. The constructors run Iniciar,
 * which builds every control in code, fills the lookup lists and fixes the default date, then
 * optionally loads a saved cheque detail and finally enables or locks the window. Amount editors
 * feed Montos_ValueChanged, which recomputes the total and, while the window is on screen and
 * editable, rebuilds the entry through RecargarMiniPartida. Accepting validates either the
 * purchase fields or the payments, writes everything into Object_AuxiliarCompra and closes with
 * OK; the caller then reads that object, the selected tab and the payments table, and may call
 * RegistrarAbonos.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Core.CuentasxCobrar.Base;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using CajaDialogo = global::Core.Clases.CajaDialogo.CajaDialogo;

namespace Galnelin.CuentasxCobrar.ModuloReembolso
{
    /// <summary>
    /// Documento de compra o gasto (ISV 15% y 18%, exento) de un reembolso, cheque o nota de debito,
    /// o abonos a las cuentas por pagar de un proveedor; con su comprobante de retencion del ISR y
    /// su minipartida contable. Los llamadores lo guardan (oculto) en la fila de la rejilla y leen de
    /// el los datos al guardar.
    /// </summary>
    public class frmReembolsoAuxiliarPosteoConCXP : Form
    {
        public enum ComportamientoVentana { NoDefinido, Inicial, Posteo, Modificacion, Solo_Vista, NORMAL, NORMAL_SIN_CXP, Auxiliar_Compras_Desde_Reembolso_Posteo, IngresarNuevoRegistro, IngresarNuevoRegistroModoMultiple }
        public enum TipoFuncionalidad { NEW, EDIT, VIEW }

        private const string TabCompras = "Compras y Gastos";
        private const string TabCXP = "Cuentas por Pagar a Proveedores";
        private const string TabISR = "Retencion ISR";
        private const string TabPartida = "Partida Contable";
        private const decimal TasaISV18 = 18M;

        /// <summary>
        /// Every query in the window runs on this one connection, which the caller passes in and
        /// opens.
        /// </summary>
        private PgSqlConnection psConnection;
        private ComportamientoVentana comportamiento;
        private int iDetalleID;
        private DataTable dtAbonos;
        /// <summary>
        /// Starts false and only ever turns true. Once the user changes an amount, the expense
        /// check or the voucher, the saved entry of the auxiliary record is no longer reloaded and
        /// the entry is always computed from the amounts.
        /// </summary>
        private bool montosEditados;

        public TipoFuncionalidad FuncionalidadActual = TipoFuncionalidad.NEW;
        public bool CanModifyData { get; set; }
        public bool BloquearRecargaComprobantesISR { get; set; }
        public bool marcadoComoGasto { get; set; }
        public string sSucursal { get; set; }
        public string NumeroCuentaBancaria { get; set; }
        public string NumeroCheque { get; set; }
        public int CodigoBanco { get; set; }
        public Proveedor Proveedor1 { get; set; }
        public Galnelin.Core.AuxiliarCompra.AuxiliarCompra Object_AuxiliarCompra { get; set; }
        public int AuxiliarCompraID { get; set; }
        public cPartida_Detalle MiniPartida { get; set; }
        public ComprobanteISR ComprobanteAsociado { get; set; }

        /// <summary>
        /// These controls are public because callers fill and read them directly, often while the
        /// form is still hidden.
        /// </summary>
        public UltraTabControl utTabPrincipal;
        public UltraTextEditor txtCodigoProveedor, txtNombreProveedor, txtCuentaISR, txtOrdenCompra, txtNumeroOrdenCompraExenta,
                               txtLiquidacionNumero, txtDUA, txtCAI, txtNombreProveedorComprobante, txtNumeroDocumentoComprobante,
                               txtNumeroComprobanteISR, txtReembolsoId, cmbFechaEmision;
        public UltraMaskedEdit txtNumeroDocumentoMask;
        public UltraComboEditor cmbTipoDocumento, cbxTipoCompra, cbxMoneda;
        public UltraDateTimeEditor cmbFechaDocumento, dtFechaVencimientoResolucion, dtFechaResolucion;
        public UltraCurrencyEditor txtSubExcento, txtSubTotal_15, txtISV15, txtSubTotal18, txtISV18, txtTotal, txtValorCheque,
                                   txtMontoRetenidoComprobante, txtMontoBaseRetencionCXP, txtTotalRetener_;
        public UltraNumericEditor txtDiasCredito, txtTasaCambio, txtPorcentaje;
        public UltraCombo cmbListadoComprobantesISRPendientes;
        public UltraButton cmdCrearNuevoComprobanteISR, cmdAceptar, cmdCancelar;
        public UltraCheckEditor chkGasto;
        public UltraGrid grDetalle;

        #region Constructores

        /// <summary>Documento nuevo.</summary>
        public frmReembolsoAuxiliarPosteoConCXP(PgSqlConnection pConnection, string pSucursal, decimal pTotalCheque, ComportamientoVentana pComportamiento)
        {
            Iniciar(pConnection, pComportamiento, pSucursal);
            // The cheque total is shown read-only, so it can only be set here.
            txtValorCheque.Value = pTotalCheque;
            FuncionalidadActual = TipoFuncionalidad.NEW;
            ComportamientoFuncionalidad();
        }

        /// <summary>Un documento guardado en el detalle de un reembolso por cheque.</summary>
        public frmReembolsoAuxiliarPosteoConCXP(PgSqlConnection pConnection, int pDetalleID, ComportamientoVentana pComportamiento, string pSucursal)
        {
            Iniciar(pConnection, pComportamiento, pSucursal);
            // Loading happens after Iniciar, because it writes into controls that Construir
            // creates.
            CargarDetalleReembolsoCheque(pDetalleID);
            FuncionalidadActual = TipoFuncionalidad.EDIT;
            ComportamientoFuncionalidad();
        }

        /// <summary>Un registro del auxiliar de compras (los llamadores llenan los campos despues).</summary>
        public frmReembolsoAuxiliarPosteoConCXP(PgSqlConnection pConnection, ComportamientoVentana pComportamiento, string pSucursal,
                                                Galnelin.Core.AuxiliarCompra.AuxiliarCompra pAuxiliar, string pCodigoProveedor)
        {
            Iniciar(pConnection, pComportamiento, pSucursal);
            Object_AuxiliarCompra = pAuxiliar;
            if (pAuxiliar != null)
                AuxiliarCompraID = pAuxiliar.id_auxiliar_compra;
            if (pCodigoProveedor != null)
                txtCodigoProveedor.Text = pCodigoProveedor;
            // Only Solo_Vista locks the window; every other behavior opens it for editing.
            FuncionalidadActual = pComportamiento == ComportamientoVentana.Solo_Vista ? TipoFuncionalidad.VIEW : TipoFuncionalidad.EDIT;
            ComportamientoFuncionalidad();
        }

        /// <summary>
        /// Shared start-up for all constructors. Construir must run before CargarListas, because
        /// the lists fill combos and the entry control that Construir creates.
        /// </summary>
        private void Iniciar(PgSqlConnection pConnection, ComportamientoVentana pComportamiento, string pSucursal)
        {
            psConnection = pConnection;
            comportamiento = pComportamiento;
            sSucursal = pSucursal;
            NumeroCuentaBancaria = NumeroCheque = "";
            CanModifyData = true;
            Construir();
            CargarListas();
            // The default document date is the date returned by Tools.Now on the connection, not
            // the local clock.
            cmbFechaDocumento.Value = Tools.Now(psConnection).Date;
            if (pComportamiento == ComportamientoVentana.NORMAL_SIN_CXP)
            {
                // Index 1 is the payables tab because it is the second tab added in Construir.
                // While it is hidden, EsCuentasPorPagar is always false and CargarSaldosCXP loads
                // nothing, so the window only records purchases.
                utTabPrincipal.Tabs[1].Visible = false;
                utTabPrincipal.Tabs[1].Enabled = false;
            }
        }

        #endregion

        #region Construccion de la ventana

        /// <summary>
        /// Places an optional 125-pixel label and then the control on one 22-pixel row. With a
        /// label the control shifts 128 pixels to the right; for example x = 8 puts the label at 8
        /// and the control at 136. Returns the same control so the caller can keep it in a field.
        /// </summary>
        private T Agregar<T>(Control pPadre, T pControl, string pEtiqueta, int x, int y, int ancho) where T : Control
        {
            if (pEtiqueta != null)
            {
                Label lbl = new Label();
                lbl.Text = pEtiqueta;
                lbl.Location = new Point(x, y + 3);
                lbl.Size = new Size(125, 18);
                pPadre.Controls.Add(lbl);
                x += 128;
            }
            pControl.Location = new Point(x, y);
            pControl.Size = new Size(ancho, 22);
            pPadre.Controls.Add(pControl);
            return pControl;
        }

        private UltraCurrencyEditor Monto(Control pPadre, string pEtiqueta, int x, int y)
        {
            // Every amount editor starts at 0, so the sums in Montos_ValueChanged and
            // RecargarMiniPartida begin from a number.
            UltraCurrencyEditor m = Agregar(pPadre, new UltraCurrencyEditor(), pEtiqueta, x, y, 120);
            m.Value = 0M;
            return m;
        }

        private void Construir()
        {
            Text = "Documento de Compra / Cuentas por Pagar";
            Size = new Size(820, 560);
            StartPosition = FormStartPosition.CenterParent;
            // KeyPreview lets F9 and F12 reach Formulario_KeyDown whatever control has focus.
            KeyPreview = true;
            KeyDown += Formulario_KeyDown;

            // Encabezado: proveedor y documento
            Panel pEnc = new Panel();
            pEnc.Dock = DockStyle.Top;
            pEnc.Height = 88;
            txtCodigoProveedor = Agregar(pEnc, new UltraTextEditor(), "Proveedor:", 8, 6, 110);
            txtNombreProveedor = Agregar(pEnc, new UltraTextEditor(), null, 250, 6, 330);
            txtNombreProveedor.ReadOnly = true;
            txtNumeroDocumentoMask = Agregar(pEnc, new UltraMaskedEdit(), "No. Documento:", 8, 32, 170);
            cmbTipoDocumento = Agregar(pEnc, new UltraComboEditor(), "Tipo Documento:", 320, 32, 150);
            cmbTipoDocumento.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            cmbFechaDocumento = Agregar(pEnc, new UltraDateTimeEditor(), "Fecha:", 8, 58, 120);
            txtValorCheque = Monto(pEnc, "Valor Cheque:", 320, 58);
            // Read-only, so it shows only what the first constructor passed in.
            txtValorCheque.ReadOnly = true;
            // Validation, not text change, loads the supplier, so a code typed character by
            // character only triggers lookups when focus leaves the field.
            txtCodigoProveedor.Validating += txtCodigoProveedor_Validating;

            utTabPrincipal = new UltraTabControl();
            utTabPrincipal.Dock = DockStyle.Fill;
            // The keys are the tab constants. EsCuentasPorPagar compares the selected tab's key
            // with TabCXP, while other code reaches the tabs by index, so the order of these four
            // calls matters.
            UltraTabPageControl pCompras = NuevaPestana(TabCompras, "Compra / Gasto");
            UltraTabPageControl pCXP = NuevaPestana(TabCXP, TabCXP);
            UltraTabPageControl pISR = NuevaPestana(TabISR, "Retención ISR");
            UltraTabPageControl pPartida = NuevaPestana(TabPartida, "Partida Contable");

            // Compras
            txtSubExcento = Monto(pCompras, "Subtotal Exento:", 8, 8);
            txtSubTotal_15 = Monto(pCompras, "Subtotal 15%:", 8, 34);
            txtISV15 = Monto(pCompras, "ISV 15%:", 270, 34);
            txtSubTotal18 = Monto(pCompras, "Subtotal 18%:", 8, 60);
            txtISV18 = Monto(pCompras, "ISV 18%:", 270, 60);
            txtTotal = Monto(pCompras, "Total:", 8, 86);
            txtTotal.ReadOnly = true;
            cbxTipoCompra = Agregar(pCompras, new UltraComboEditor(), "Tipo Compra:", 8, 120, 120);
            cbxTipoCompra.Items.Add(new ValueListItem { DataValue = 1, DisplayText = "Contado" });
            cbxTipoCompra.Items.Add(new ValueListItem { DataValue = 2, DisplayText = "Credito" });
            cbxTipoCompra.Text = "Contado";
            txtDiasCredito = Agregar(pCompras, new UltraNumericEditor(), "Dias Crédito:", 270, 120, 80);
            txtDiasCredito.Value = 0;
            cbxMoneda = Agregar(pCompras, new UltraComboEditor(), "Moneda:", 8, 146, 120);
            txtTasaCambio = Agregar(pCompras, new UltraNumericEditor(), "Tasa de Cambio:", 270, 146, 100);
            txtTasaCambio.NumericType = NumericType.Decimal;
            txtTasaCambio.Value = 1M;
            txtCAI = Agregar(pCompras, new UltraTextEditor(), "CAI:", 8, 172, 390);
            txtOrdenCompra = Agregar(pCompras, new UltraTextEditor(), "Orden de Compra:", 8, 198, 120);
            txtNumeroOrdenCompraExenta = Agregar(pCompras, new UltraTextEditor(), "O.C. Exenta:", 270, 198, 120);
            txtLiquidacionNumero = Agregar(pCompras, new UltraTextEditor(), "No. Liquidación:", 8, 224, 120);
            txtDUA = Agregar(pCompras, new UltraTextEditor(), "DUA:", 270, 224, 120);
            dtFechaResolucion = Agregar(pCompras, new UltraDateTimeEditor(), "Fecha Resolución:", 8, 250, 120);
            dtFechaVencimientoResolucion = Agregar(pCompras, new UltraDateTimeEditor(), "Vence Resolución:", 270, 250, 120);
            chkGasto = Agregar(pCompras, new UltraCheckEditor(), null, 560, 8, 180);
            chkGasto.Text = "Registrar como gasto";
            txtReembolsoId = Agregar(pCompras, new UltraTextEditor(), "Reembolso:", 540, 34, 80);
            txtReembolsoId.ReadOnly = true;
            // The 15% and 18% subtotals have their own handlers, which first derive the tax and
            // then recompute the total. The exempt amount and both tax fields go straight to the
            // total.
            txtSubExcento.ValueChanged += Montos_ValueChanged;
            txtSubTotal_15.ValueChanged += txtSubTotal_15_ValueChanged;
            txtSubTotal18.ValueChanged += txtSubTotal18_ValueChanged;
            txtISV15.ValueChanged += Montos_ValueChanged;
            txtISV18.ValueChanged += Montos_ValueChanged;
            chkGasto.CheckedChanged += chkGasto_CheckedChanged;

            // Cuentas por pagar: saldos del proveedor y abonos
            dtAbonos = new DataTable("abonos");
            dtAbonos.Columns.Add("numerodocumento", typeof(string));
            dtAbonos.Columns.Add("tipodocumento", typeof(string));
            dtAbonos.Columns.Add("saldo", typeof(decimal));
            dtAbonos.Columns.Add("abono", typeof(decimal)).DefaultValue = 0M;
            // Computed column: a row with saldo 500 and abono 200 shows 300. ISNULL treats an
            // empty payment as 0.
            dtAbonos.Columns.Add("nuevosaldo", typeof(decimal), "saldo - ISNULL(abono, 0)");
            grDetalle = new UltraGrid();
            grDetalle.Location = new Point(8, 8);
            grDetalle.Size = new Size(770, 250);
            grDetalle.DataSource = dtAbonos;
            // Rows come only from CargarSaldosCXP, and the user cannot add any.
            grDetalle.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            foreach (string c in new[] { "numerodocumento", "tipodocumento", "saldo", "nuevosaldo" })
                grDetalle.DisplayLayout.Bands[0].Columns[c].CellActivation = Activation.NoEdit;
            grDetalle.AfterCellUpdate += grDetalle_AfterCellUpdate;
            pCXP.Controls.Add(grDetalle);
            // Optional explicit base for the withholding when paying invoices. When it is 0,
            // cmdCrearNuevoComprobanteISR falls back to the sum of the payments.
            txtMontoBaseRetencionCXP = Monto(pCXP, "Base Retención:", 8, 266);

            // Retencion del ISR
            cmbListadoComprobantesISRPendientes = Agregar(pISR, new UltraCombo(), "Comprobante:", 8, 8, 130);
            // Any change of the selected voucher, by the user or by code, reloads the voucher
            // details.
            cmbListadoComprobantesISRPendientes.ValueChanged += cmbListadoComprobantesISRPendientes_ValueChanged;
            cmdCrearNuevoComprobanteISR = Agregar(pISR, new UltraButton(), null, 300, 8, 280);
            cmdCrearNuevoComprobanteISR.Text = "Crear Nuevo Comprobante de Retención";
            cmdCrearNuevoComprobanteISR.Click += cmdCrearNuevoComprobanteISR_Click;
            txtPorcentaje = Agregar(pISR, new UltraNumericEditor(), "Porcentaje:", 8, 36, 80);
            txtPorcentaje.NumericType = NumericType.Decimal;
            txtPorcentaje.Value = 1M;
            txtTotalRetener_ = Monto(pISR, "Base Retención:", 270, 36);
            txtNumeroComprobanteISR = Agregar(pISR, new UltraTextEditor(), "No. Comprobante:", 8, 64, 120);
            txtNumeroComprobanteISR.ReadOnly = true;
            txtNombreProveedorComprobante = Agregar(pISR, new UltraTextEditor(), "Proveedor:", 8, 90, 390);
            cmbFechaEmision = Agregar(pISR, new UltraTextEditor(), "Fecha Emisión:", 8, 116, 120);
            txtNumeroDocumentoComprobante = Agregar(pISR, new UltraTextEditor(), "Documento:", 270, 116, 150);
            txtMontoRetenidoComprobante = Monto(pISR, "Monto Retenido:", 8, 142);
            txtCuentaISR = Agregar(pISR, new UltraTextEditor(), "Cuenta ISR:", 270, 142, 120);
            foreach (UltraTextEditor t in new[] { txtNombreProveedorComprobante, cmbFechaEmision, txtNumeroDocumentoComprobante, txtCuentaISR })
                t.ReadOnly = true;
            txtMontoRetenidoComprobante.ReadOnly = true;
            // A loaded or cleared voucher changes the withheld amount, and through this handler it
            // also refreshes the total and, when visible, the entry's ISR line.
            txtMontoRetenidoComprobante.ValueChanged += Montos_ValueChanged;

            // Minipartida
            MiniPartida = new cPartida_Detalle();
            MiniPartida.Dock = DockStyle.Fill;
            pPartida.Controls.Add(MiniPartida);

            // Botones
            Panel pBot = new Panel();
            pBot.Dock = DockStyle.Bottom;
            pBot.Height = 40;
            cmdAceptar = Agregar(pBot, new UltraButton(), null, 560, 8, 110);
            cmdAceptar.Text = "Aceptar (F9)";
            cmdAceptar.Click += cmdAceptar_Click;
            cmdCancelar = Agregar(pBot, new UltraButton(), null, 680, 8, 110);
            cmdCancelar.Text = "Salir (F12)";
            // The cancel button only sets DialogResult; a modal form closes on that.
            cmdCancelar.Click += (s, e) => { DialogResult = DialogResult.Cancel; };

            // The fill-docked tab control is added before the top and bottom panels. WinForms
            // docks the later-added panels first, so they take their edges and the tabs fill the
            // space that remains.
            utTabPrincipal.SelectedTab = utTabPrincipal.Tabs[0];
            Controls.Add(utTabPrincipal);
            Controls.Add(pEnc);
            Controls.Add(pBot);
        }

        private UltraTabPageControl NuevaPestana(string pClave, string pTexto)
        {
            return utTabPrincipal.Tabs.Add(pClave, pTexto).TabPage;
        }

        private void CargarListas()
        {
            DataTable dt = new DataTable();
            // The stored document-type text is both the value and the display text, so
            // cmbTipoDocumento.Text carries the type name into the voucher and the auxiliary
            // record.
            new PgSqlDataAdapter("select tipos_documentos from contabilidad.reembolso_tipos_documentos order by id", psConnection).Fill(dt);
            foreach (DataRow r in dt.Rows)
                cmbTipoDocumento.Items.Add(new ValueListItem { DataValue = r[0].ToString(), DisplayText = r[0].ToString() });

            dt = new DataTable();
            new PgSqlDataAdapter("select codigomoneda, descripcion from contabilidad.monedas order by codigomoneda", psConnection).Fill(dt);
            foreach (DataRow r in dt.Rows)
                cbxMoneda.Items.Add(new ValueListItem { DataValue = Convert.ToInt32(r[0]), DisplayText = r[1].ToString() });
            // The currency defaults to the lowest currency code. With no currency rows the combo
            // stays empty, and cmdAceptar then uses currency 1.
            if (dt.Rows.Count > 0)
                cbxMoneda.Value = Convert.ToInt32(dt.Rows[0][0]);

            // The entry control needs the connection and branch before it can load its branch and
            // department lists.
            MiniPartida.PgConnection = psConnection;
            MiniPartida.Sucursal = sSucursal;
            MiniPartida.CargarSucursales();
            MiniPartida.CargarDepartamentos();
        }

        #endregion

        #region Carga

        /// <summary>Llena la ventana con una fila de contabilidad.reembolso_detalle_cheque.</summary>
        private void CargarDetalleReembolsoCheque(int pDetalleID)
        {
            // The positions in this select list decide the indexes read below: 4 is the purchase
            // amount, 5 the tax, 7 the voucher (0 when none), 8 the payables amount (0 when none),
            // 9 the expense flag and 10 the reimbursement.
            PgSqlCommand cmd = new PgSqlCommand(@"select detalleid, codigoproveedor, numerodocumento, tipodocumento, montocompra, montoisv, fecha,
                                                         coalesce(comprobanteid, 0), coalesce(montocxp, 0), coalesce(es_gasto, false), reembolsoid
                                                  from contabilidad.reembolso_detalle_cheque where detalleid = :detalleid", psConnection);
            cmd.Parameters.Add("detalleid", PgSqlType.Int).Value = pDetalleID;
            PgSqlDataReader dr = cmd.ExecuteReader();
            object[] v = null;
            if (dr.Read())
            {
                v = new object[11];
                dr.GetValues(v);
            }
            // The reader is closed before any other command runs on the same connection.
            dr.Close();
            // When no row matches the id, the window stays as a blank new document.
            if (v == null)
                return;

            iDetalleID = pDetalleID;
            // Stays true during loading, so a supplier validation cannot replace the voucher list
            // with only the pending vouchers.
            BloquearRecargaComprobantesISR = true;
            txtCodigoProveedor.Text = v[1] == DBNull.Value ? "" : v[1].ToString().Trim();
            // Passing false loads the supplier without messages and without the inactive check, so
            // saved details of inactive suppliers still open.
            RecuperarProveedor(false);
            txtNumeroDocumentoMask.Text = v[2] == DBNull.Value ? "" : v[2].ToString();
            cmbTipoDocumento.Text = v[3] == DBNull.Value ? "" : v[3].ToString();
            // The stored purchase amount goes into the 15% subtotal. Its change handler derives a
            // tax from the branch rate, and the next line then overwrites that tax with the stored
            // value, so this order keeps the saved tax.
            txtSubTotal_15.Value = v[4] == DBNull.Value ? 0M : Convert.ToDecimal(v[4]);
            txtISV15.Value = v[5] == DBNull.Value ? 0M : Convert.ToDecimal(v[5]);
            if (v[6] != DBNull.Value)
                cmbFechaDocumento.Value = Convert.ToDateTime(v[6]);
            marcadoComoGasto = Convert.ToBoolean(v[9]);
            chkGasto.Checked = marcadoComoGasto;
            // A null reimbursement reads as DBNull, whose text is empty.
            txtReembolsoId.Text = v[10].ToString();
            int comprobante = Convert.ToInt32(v[7]);
            if (comprobante > 0)
            {
                // Passing the saved id makes the list include that voucher even though it is
                // already tied to this document; only then can the combo select it.
                CargarComboComprobantes(comprobante);
                cmbListadoComprobantesISRPendientes.Value = comprobante;
                CargarDetalleComprobanteISR();
            }
            BloquearRecargaComprobantesISR = false;
            // A positive payables amount selects the payables tab, which makes EsCuentasPorPagar
            // treat the document as payments to the supplier.
            if (Convert.ToDecimal(v[8]) > 0)
                utTabPrincipal.SelectedTab = utTabPrincipal.Tabs[1];
            // Nothing rebuilt the entry while loading because the form is not yet visible, so it
            // is built once here from the loaded amounts.
            RecargarMiniPartida();
        }

        /// <summary>
        /// Returns true and sets Proveedor1 only for an existing supplier. With pAvisar it shows
        /// why it failed and also rejects inactive suppliers. The typed code is replaced by the
        /// code stored for that supplier. On failure Proveedor1 keeps whatever it held before.
        /// </summary>
        private bool RecuperarProveedor(bool pAvisar)
        {
            string codigo = txtCodigoProveedor.Text.Trim();
            if (codigo == "")
            {
                if (pAvisar) CajaDialogo.Error("Codigo de Proveedor esta vacio");
                return false;
            }
            Proveedor pr = new Proveedor(psConnection);
            if (!pr.RecuperarRegistro(codigo))
            {
                if (pAvisar) CajaDialogo.Error("No se pudo recuperar el proveedor..Probablemente no existe el código ingresado...");
                return false;
            }
            if (pAvisar && !pr.Activo)
            {
                CajaDialogo.Error("El proveeedor esta Inactivo");
                return false;
            }
            Proveedor1 = pr;
            txtCodigoProveedor.Text = pr.Codigo;
            txtNombreProveedor.Text = pr.NombreEmpresa;
            return true;
        }

        /// <summary>Comprobantes de retencion del proveedor aun sin documento, mas el dado.</summary>
        private void CargarComboComprobantes(int pComprobanteID)
        {
            // With 0 as the id, only the supplier's pending vouchers are listed.
            PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.sp_devuelve_comprobante_isr_pendientes_asociar(:codigoproveedor, :comprobanteid)", psConnection);
            cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = txtCodigoProveedor.Text.Trim();
            cmd.Parameters.Add("comprobanteid", PgSqlType.Int).Value = pComprobanteID;
            DataTable dt = new DataTable("dt1");
            new PgSqlDataAdapter(cmd).Fill(dt);
            cmbListadoComprobantesISRPendientes.DataSource = dt;
            // The combo's value and its visible text are both the voucher id, which
            // CargarDetalleComprobanteISR parses back as an integer.
            cmbListadoComprobantesISRPendientes.ValueMember = "comprobanteid";
            cmbListadoComprobantesISRPendientes.DisplayMember = "comprobanteid";
        }

        /// <summary>Saldos pendientes del proveedor para abonar.</summary>
        private void CargarSaldosCXP()
        {
            // Cleared first, so changing the supplier never keeps the previous supplier's invoices
            // or payments.
            dtAbonos.Clear();
            if (txtCodigoProveedor.Text.Trim() == "" || !utTabPrincipal.Tabs[1].Visible)
                return;
            PgSqlCommand cmd = new PgSqlCommand("select numerodocumento, tipodocumento, saldo from public.sp_devuelve_saldos_cxp(:codigoproveedor)", psConnection);
            cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = txtCodigoProveedor.Text.Trim();
            DataTable dt = new DataTable();
            new PgSqlDataAdapter(cmd).Fill(dt);
            foreach (DataRow r in dt.Rows)
                dtAbonos.Rows.Add(r[0], r[1], r[2], 0M);
        }

        /// <summary>Muestra los datos del comprobante elegido en la lista.</summary>
        public void CargarDetalleComprobanteISR()
        {
            object valor = cmbListadoComprobantesISRPendientes.Value;
            int id;
            // A missing, non-numeric or non-positive selection clears the voucher:
            // ComprobanteAsociado becomes null and the withheld amount drops to 0, which removes
            // the ISR line from a rebuilt entry.
            if (valor == null || valor == DBNull.Value || !int.TryParse(valor.ToString(), out id) || id <= 0)
            {
                ComprobanteAsociado = null;
                txtNumeroComprobanteISR.Text = "";
                txtNombreProveedorComprobante.Text = "";
                cmbFechaEmision.Text = "";
                txtNumeroDocumentoComprobante.Text = "";
                txtCuentaISR.Text = "";
                txtMontoRetenidoComprobante.Value = 0M;
                txtTotalRetener_.Value = 0M;
                return;
            }
            ComprobanteISR c = new ComprobanteISR(psConnection);
            // If the voucher cannot be read, the previously shown voucher and ComprobanteAsociado
            // stay as they were.
            if (!c.RecuperarRegistro(id))
                return;
            ComprobanteAsociado = c;
            txtNumeroComprobanteISR.Text = c.ComprobanteID.ToString();
            Proveedor pr = new Proveedor(psConnection);
            // When the voucher's supplier cannot be found, its code is shown in place of the name.
            txtNombreProveedorComprobante.Text = pr.RecuperarRegistro(c.CodigoProveedor) ? pr.NombreEmpresa : c.CodigoProveedor;
            cmbFechaEmision.Text = c.FechaHoraEmision.ToShortDateString();
            txtNumeroDocumentoComprobante.Text = c.NumeroDocumento;
            txtCuentaISR.Text = c.CuentaISR;
            // The voucher's own percentage and base replace what the user had typed on this tab.
            txtPorcentaje.Value = c.Porcentaje;
            txtTotalRetener_.Value = c.MontoBaseRetencion;
            // A voided voucher contributes no withheld amount.
            txtMontoRetenidoComprobante.Value = c.Nulo ? 0M : c.Monto;
        }

        /// <summary>
        /// La minipartida del documento: la guardada para el registro del auxiliar si la tiene; si no,
        /// la compra (o el gasto) y el ISV al debe y el ISR retenido al haber.
        /// </summary>
        public void RecargarMiniPartida()
        {
            MiniPartida.PgConnection = psConnection;
            MiniPartida.Sucursal = sSucursal;
            MiniPartida.Limpiar();
            // The saved entry lines of an auxiliary record win only until the user edits
            // something. If the record has no saved lines, the code falls through and computes
            // them.
            if (AuxiliarCompraID > 0 && !montosEditados)
            {
                PgSqlCommand cmd = new PgSqlCommand(@"select codigocuenta, descripcion, debe, haber, sucursal, depto, excenta
                                                      from contabilidad.auxiliar_compra_mini_partida where id_auxiliar_compra = :id order by id", psConnection);
                cmd.Parameters.Add("id", PgSqlType.Int).Value = AuxiliarCompraID;
                DataTable dt = new DataTable();
                new PgSqlDataAdapter(cmd).Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow r in dt.Rows)
                        AgregarLineaMini(r["codigocuenta"].ToString(), r["descripcion"].ToString(), Convert.ToDecimal(r["debe"]), Convert.ToDecimal(r["haber"]),
                                         r["sucursal"], r["depto"], r["excenta"]);
                    // The saved lines are shown as stored, without the totals step at the end of
                    // this method.
                    return;
                }
            }
            decimal tasa = Convert.ToDecimal(txtTasaCambio.Value ?? 1M);
            // A missing or non-positive exchange rate counts as 1.
            if (tasa <= 0) tasa = 1;
            // Amounts are converted with the rate. For example, subtotal 15% 1000, tax 150, exempt
            // 200 and rate 24.5 give taxable 24500, exempt 4900 and tax 3675. The withheld amount
            // on the next lines is taken from the voucher without the rate.
            decimal gravado = (Convert.ToDecimal(txtSubTotal_15.Value) + Convert.ToDecimal(txtSubTotal18.Value)) * tasa;
            decimal exento = Convert.ToDecimal(txtSubExcento.Value) * tasa;
            decimal isv = (Convert.ToDecimal(txtISV15.Value) + Convert.ToDecimal(txtISV18.Value)) * tasa;
            decimal isr = Convert.ToDecimal(txtMontoRetenidoComprobante.Value);
            string doc = txtNumeroDocumentoMask.Text;
            if (marcadoComoGasto)
            {
                // As an expense, taxable and exempt amounts go to one debit line, marked exempt
                // only when the whole amount is exempt (exempt above 0 and taxable 0).
                AgregarLineaParametro("GASTOS", "Gasto doc. " + doc, gravado + exento, 0M, exento > 0 && gravado == 0);
            }
            else
            {
                // As a purchase, taxable and exempt amounts are split into two debit lines. A zero
                // amount adds no line.
                AgregarLineaParametro("COMPRAS_GRAVADAS", "Compra gravada doc. " + doc, gravado, 0M, false);
                AgregarLineaParametro("COMPRAS_EXENTAS", "Compra exenta doc. " + doc, exento, 0M, true);
            }
            AgregarLineaParametro("ISV_COMPRAS", "ISV doc. " + doc, isv, 0M, false);
            string cuentaISR = txtCuentaISR.Text.Trim();
            if (isr > 0)
            {
                // The credit for the withheld tax uses the voucher's own account when it has one,
                // and otherwise the account stored under the ISR_RETENIDO key.
                if (cuentaISR != "")
                    AgregarLineaMini(cuentaISR, "ISR retenido doc. " + doc, 0M, isr, null, null, null);
                else
                    AgregarLineaParametro("ISR_RETENIDO", "ISR retenido doc. " + doc, 0M, isr, false);
            }
            MiniPartida.CalcularTotalesCuadranEnPartida();
        }

        /// <summary>
        /// Adds one entry line whose account is looked up by key in
        /// contabilidad.cuentas_parametros_partida. A line whose debit and credit are both 0 is
        /// skipped. A key with no account still adds the line, with an empty account code.
        /// </summary>
        private void AgregarLineaParametro(string pClave, string pDescripcion, decimal pDebe, decimal pHaber, bool pExenta)
        {
            if (pDebe == 0 && pHaber == 0)
                return;
            PgSqlCommand cmd = new PgSqlCommand("select codigocuenta from contabilidad.cuentas_parametros_partida where clave = :clave", psConnection);
            cmd.Parameters.Add("clave", PgSqlType.VarChar).Value = pClave;
            object o = cmd.ExecuteScalar();
            AgregarLineaMini(o == null || o == DBNull.Value ? "" : o.ToString().Trim(), pDescripcion, pDebe, pHaber, null, null, pExenta);
        }

        /// <summary>
        /// Writes straight into the table behind the entry grid, so that data source must be a
        /// DataTable with these columns; the cast fails on anything else. Amounts are rounded to 2
        /// decimals. An empty branch takes the form's branch, an empty department becomes 0, and
        /// the exempt flag is true only when a true value is passed.
        /// </summary>
        private void AgregarLineaMini(string pCuenta, string pDescripcion, decimal pDebe, decimal pHaber, object pSucursal, object pDepto, object pExenta)
        {
            DataTable dt = (DataTable)MiniPartida.grDetalle.DataSource;
            DataRow r = dt.NewRow();
            r["codigocuenta"] = pCuenta.Trim();
            r["descripcion"] = pDescripcion;
            r["debe"] = Math.Round(pDebe, 2);
            r["haber"] = Math.Round(pHaber, 2);
            r["Sucursal"] = pSucursal == null || pSucursal == DBNull.Value ? (object)(sSucursal ?? "") : pSucursal.ToString().Trim();
            r["Depto"] = pDepto == null || pDepto == DBNull.Value ? 0 : Convert.ToInt32(pDepto);
            r["Excenta"] = pExenta != null && pExenta != DBNull.Value && Convert.ToBoolean(pExenta);
            dt.Rows.Add(r);
        }

        #endregion

        #region Estado de la ventana

        /// <summary>Habilita la ventana segun FuncionalidadActual (VIEW la deja solo para ver).</summary>
        public void ComportamientoFuncionalidad()
        {
            // Only VIEW locks the window. NEW and EDIT re-enable just the six controls listed
            // below. Controls that InhabilitarTodoElFormulario disabled or made read-only outside
            // that list stay that way.
            switch (FuncionalidadActual)
            {
                case TipoFuncionalidad.VIEW:
                    InhabilitarTodoElFormulario();
                    break;
                default:
                    CanModifyData = true;
                    foreach (Control c in new Control[] { txtCodigoProveedor, txtNumeroDocumentoMask, cmbTipoDocumento, cmbFechaDocumento, utTabPrincipal, cmdAceptar })
                        c.Enabled = true;
                    break;
            }
        }

        /// <summary>Deja la ventana solo para ver: nada se puede cambiar ni se registran abonos.</summary>
        public void InhabilitarTodoElFormulario()
        {
            // With CanModifyData false, supplier validation is skipped, amount edits no longer
            // rebuild the entry, and cmdAceptar closes with OK without building the auxiliary
            // record.
            CanModifyData = false;
            foreach (Control c in new Control[] { txtCodigoProveedor, txtNumeroDocumentoMask, cmbTipoDocumento, cmbFechaDocumento, cmdCrearNuevoComprobanteISR,
                                                  cmbListadoComprobantesISRPendientes, grDetalle, MiniPartida, chkGasto })
                c.Enabled = false;
            // The ISV and total editors are not in this list; the total is already read-only.
            foreach (UltraCurrencyEditor m in new[] { txtSubExcento, txtSubTotal_15, txtISV15, txtSubTotal18, txtISV18, txtMontoBaseRetencionCXP })
                m.ReadOnly = true;
        }

        #endregion

        #region Cuentas por pagar

        /// <summary>Suma de los abonos a las facturas del proveedor.</summary>
        public decimal ObtenerCantidadAbonos()
        {
            // Deleted rows and empty payments are ignored. For example, payments 100, 0 and 250
            // give 350.
            decimal total = 0M;
            foreach (DataRow r in dtAbonos.Rows)
                if (r.RowState != DataRowState.Deleted && r["abono"] != DBNull.Value)
                    total += (decimal)r["abono"];
            return total;
        }

        /// <summary>Registra en cuentas por pagar un abono (recibo) por cada factura abonada, con el cheque como documento.</summary>
        public void RegistrarAbonos(int pReembolsoID)
        {
            // Every payment in one call gets the same date from the connection as issue, due and
            // last-payment date.
            DateTime hoy = Tools.Now(psConnection).Date;
            foreach (DataRow r in dtAbonos.Rows)
            {
                // Only positive payments are posted, one call per invoice.
                if (r.RowState == DataRowState.Deleted || r["abono"] == DBNull.Value || (decimal)r["abono"] <= 0)
                    continue;
                PgSqlCommand cmd = new PgSqlCommand(@"select * from public.sp_insert_movimientoscxp(:codigoproveedor, :sucursal, :numerodocumento, :numerodocumentoref,
                                    :fechaemision, :fechavencimiento, :fechaultimopago, :cargo, :credito, :tipodocumento, :tipodocumentoref, :numeroorden, :fechapartida, :numeropartida)", psConnection);
                cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = txtCodigoProveedor.Text.Trim();
                cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                // The receipt number comes from the cheque, bank, account and reimbursement values
                // the caller set beforehand. For example, cheque 1234, bank 5, account 001-2 and
                // reimbursement 77 give "CK-1234-5-001-2-R77". Left at their defaults they give
                // "CK--0--R77".
                cmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = "CK-" + NumeroCheque + "-" + CodigoBanco + "-" + NumeroCuentaBancaria + "-R" + pReembolsoID;
                cmd.Parameters.Add("numerodocumentoref", PgSqlType.VarChar).Value = r["numerodocumento"];
                cmd.Parameters.Add("fechaemision", PgSqlType.Date).Value = hoy;
                cmd.Parameters.Add("fechavencimiento", PgSqlType.Date).Value = hoy;
                cmd.Parameters.Add("fechaultimopago", PgSqlType.Date).Value = hoy;
                // A payment goes in as a credit with no charge, referring to the invoice number
                // and type of its row.
                cmd.Parameters.Add("cargo", PgSqlType.Numeric).Value = 0M;
                cmd.Parameters.Add("credito", PgSqlType.Numeric).Value = r["abono"];
                cmd.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = "REC";
                cmd.Parameters.Add("tipodocumentoref", PgSqlType.VarChar).Value = r["tipodocumento"];
                cmd.Parameters.Add("numeroorden", PgSqlType.VarChar).Value = DBNull.Value;
                cmd.Parameters.Add("fechapartida", PgSqlType.Date).Value = DBNull.Value;
                cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = DBNull.Value;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Abono a proveedores: la pestaña de cuentas por pagar elegida, o abonos sin compra.</summary>
        private bool EsCuentasPorPagar()
        {
            // Three cases. A hidden payables tab always means a purchase. A selected payables tab
            // always means payments. Otherwise, payments with a document total of 0 also count:
            // payments of 300 with a total of 0 give true, while the same payments with a total of
            // 500 give false.
            if (!utTabPrincipal.Tabs[1].Visible)
                return false;
            if (utTabPrincipal.SelectedTab != null && utTabPrincipal.SelectedTab.Key == TabCXP)
                return true;
            return ObtenerCantidadAbonos() > 0 && Convert.ToDecimal(txtTotal.Value) == 0;
        }

        private void grDetalle_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key != "abono")
                return;
            // An empty cell counts as 0.
            decimal abono = e.Cell.Value == null || e.Cell.Value == DBNull.Value ? 0M : Convert.ToDecimal(e.Cell.Value);
            decimal saldo = Convert.ToDecimal(e.Cell.Row.Cells["saldo"].Value);
            // The payment must lie between 0 and the invoice balance. Otherwise it is reset to 0,
            // a value that passes this same check.
            if (abono < 0 || abono > saldo)
            {
                CajaDialogo.Error("El abono debe estar entre cero y el saldo de la factura.");
                e.Cell.Value = 0M;
            }
            // Commits the grid edit into dtAbonos, so nuevosaldo and ObtenerCantidadAbonos see the
            // new payment at once.
            grDetalle.UpdateData();
        }

        #endregion

        #region Eventos

        private void txtCodigoProveedor_Validating(object sender, CancelEventArgs e)
        {
            // Skipped when the field is disabled or the window is view-only.
            if (!txtCodigoProveedor.Enabled || !CanModifyData)
                return;
            if (!RecuperarProveedor(true))
            {
                // Cancelling keeps focus in the supplier field until a valid, active supplier is
                // entered.
                e.Cancel = true;
                return;
            }
            if (!BloquearRecargaComprobantesISR)
                CargarComboComprobantes(0);
            CargarSaldosCXP();
        }

        /// <summary>
        /// Reads the branch's tax rate from the database on every call, so each change to the 15%
        /// subtotal costs one lookup. The result is a percentage, for example 15.
        /// </summary>
        private decimal TasaISV()
        {
            Sucursal su = new Sucursal(psConnection);
            su.RecuperarRegistro(sSucursal);
            return su.Impuesto;
        }

        private void txtSubTotal_15_ValueChanged(object sender, EventArgs e)
        {
            // A subtotal of 1000 at rate 15 gives 150.00. Assigning the tax raises
            // Montos_ValueChanged through its own handler, and the explicit call below recomputes
            // once more after it.
            txtISV15.Value = Math.Round(Convert.ToDecimal(txtSubTotal_15.Value) * TasaISV() / 100M, 2);
            Montos_ValueChanged(sender, e);
        }

        private void txtSubTotal18_ValueChanged(object sender, EventArgs e)
        {
            // Fixed 18% with no lookup: a subtotal of 500 gives 90.00.
            txtISV18.Value = Math.Round(Convert.ToDecimal(txtSubTotal18.Value) * TasaISV18 / 100M, 2);
            Montos_ValueChanged(sender, e);
        }

        /// <summary>Total = exento + subtotales + impuestos; la minipartida se rehace.</summary>
        private void Montos_ValueChanged(object sender, EventArgs e)
        {
            // For example, exempt 200 + 1000 + 150 + 500 + 90 gives 1940.
            txtTotal.Value = Convert.ToDecimal(txtSubExcento.Value) + Convert.ToDecimal(txtSubTotal_15.Value) + Convert.ToDecimal(txtISV15.Value)
                           + Convert.ToDecimal(txtSubTotal18.Value) + Convert.ToDecimal(txtISV18.Value);
            // Solo lo que el usuario cambia con la ventana a la vista rehace la minipartida; los
            // llamadores llenan la ventana oculta y luego llaman RecargarMiniPartida.
            if (Visible && CanModifyData && MiniPartida != null)
            {
                montosEditados = true;
                RecargarMiniPartida();
            }
        }

        /// <summary>
        /// The flag follows the check box even while the form is hidden, so a later
        /// RecargarMiniPartida called by the caller uses it.
        /// </summary>
        private void chkGasto_CheckedChanged(object sender, EventArgs e)
        {
            marcadoComoGasto = chkGasto.Checked;
            if (Visible)
            {
                montosEditados = true;
                RecargarMiniPartida();
            }
        }

        private void cmbListadoComprobantesISRPendientes_ValueChanged(object sender, EventArgs e)
        {
            CargarDetalleComprobanteISR();
        }

        /// <summary>
        /// Crea el comprobante de retencion del documento: el porcentaje sobre la compra gravada y
        /// exenta, con el numero fiscal del talonario de la sucursal que emite comprobantes.
        /// </summary>
        private void cmdCrearNuevoComprobanteISR_Click(object sender, EventArgs e)
        {
            if (txtCodigoProveedor.Text.Trim() == "") { CajaDialogo.Error("Datos Faltantes : El Proveedor "); return; }
            if (cmbTipoDocumento.Text.Trim() == "") { CajaDialogo.Error("Datos Faltantes : Tipo de Documento "); return; }
            if (txtNumeroDocumentoMask.Text.Trim() == "") { CajaDialogo.Error("Datos Faltantes : Numero de Documento "); return; }
            // An empty percentage counts as 0 and is rejected below.
            decimal porcentaje = Convert.ToDecimal(txtPorcentaje.Value ?? 0M);
            // The base is the untaxed amount: the exempt amount plus both subtotals, without their
            // tax.
            decimal baseRetencion = Convert.ToDecimal(txtSubTotal_15.Value) + Convert.ToDecimal(txtSubTotal18.Value) + Convert.ToDecimal(txtSubExcento.Value);
            if (EsCuentasPorPagar())
                baseRetencion = Convert.ToDecimal(txtMontoBaseRetencionCXP.Value) > 0 ? Convert.ToDecimal(txtMontoBaseRetencionCXP.Value) : ObtenerCantidadAbonos();
            if (porcentaje <= 0 || baseRetencion <= 0)
            {
                CajaDialogo.Error("Debe indicar el porcentaje y el monto sujeto a retención.");
                return;
            }

            ComprobanteISR c = new ComprobanteISR(psConnection);
            // The issuing branch comes from the voucher's default branch setting, not from this
            // window's branch.
            string sucursalEmite = c.SucursalDefaultPosteoComprobantes();
            int nuevo = 0;
            // The transaction spans both taking the next fiscal number and saving the voucher, so
            // a failure in either rolls back both.
            PgSqlTransaction trans = psConnection.BeginTransaction();
            try
            {
                c.CodigoProveedor = txtCodigoProveedor.Text.Trim();
                c.Sucursal = sucursalEmite;
                c.Porcentaje = porcentaje;
                c.MontoBaseRetencion = Math.Round(baseRetencion, 2);
                // For example, a base of 1000 at 1% gives a withheld amount of 10.00.
                c.Monto = Math.Round(baseRetencion * porcentaje / 100M, 2);
                c.NumeroDocumento = txtNumeroDocumentoMask.Text.Trim();
                c.TipoDocumento = cmbTipoDocumento.Text.Trim();
                c.Observaciones = c.ObtenerTextoObservaciones(porcentaje);
                c.FechaHoraEmision = Tools.Now(psConnection);
                c.DEI_CAI_Referencia = txtCAI.Text;
                c.DEI_FechaEmisionFacturaReferencia = Convert.ToDateTime(cmbFechaDocumento.Value);

                Galnelin.Core.CambiosFiscales.CambiosFiscales fiscal = new Galnelin.Core.CambiosFiscales.CambiosFiscales(psConnection, sucursalEmite,
                    Galnelin.Core.CambiosFiscales.CambiosFiscales.Talonarios.PolizaContable_ComprobanteRetencion, null);
                fiscal.GenerarCorrelativo();
                c.DEI_CAI_Comprobante = fiscal.Correlativo_Generado.CAI;
                c.DEI_Numero_Documento = fiscal.Correlativo_Generado.Correlativo;
                c.DEI_FechaLimiteAutorizacion_Comprobante = fiscal.Correlativo_Generado.Fecha_Limite_Autorizacion;
                c.DEI_RangoInicio_Comprobante = fiscal.Correlativo_Generado.Rango_Autorizado_Inicio;
                c.DEI_RangoFin_Comprobante = fiscal.Correlativo_Generado.Rango_Autorizado_Fin;

                nuevo = c.GuardarNuevoComprobanteISR();
                trans.Commit();
            }
            catch (Exception ex)
            {
                // On any failure the error is shown and the voucher list is left as it was.
                trans.Rollback();
                CajaDialogo.Error("Error en la operación:" + ex.Message);
                return;
            }
            CajaDialogo.Information("Operación realizada con éxito. Se ha creado el comprobante No." + nuevo);
            // The list is reloaded with the new id so that the new voucher can be selected.
            // Selecting it loads its details, and the entry is then rebuilt as an edited document.
            CargarComboComprobantes(nuevo);
            cmbListadoComprobantesISRPendientes.Value = nuevo;
            CargarDetalleComprobanteISR();
            montosEditados = true;
            RecargarMiniPartida();
        }

        /// <summary>
        /// Valida el documento, arma el registro del auxiliar de compras con lo capturado y cierra con
        /// OK. En la pestaña de cuentas por pagar exige algun abono.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // In view-only mode this only closes with OK; Object_AuxiliarCompra is not rebuilt.
            if (!CanModifyData)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            // A supplier already loaded is not checked again. If none is loaded, the typed code
            // must match an active supplier.
            if (Proveedor1 == null && !RecuperarProveedor(true)) { txtCodigoProveedor.Focus(); return; }
            bool esCXP = EsCuentasPorPagar();
            // Payments skip the document type, number and total checks, and require a positive sum
            // of payments instead.
            if (esCXP)
            {
                // Los llamadores distinguen el abono a proveedores por la pestaña elegida.
                utTabPrincipal.SelectedTab = utTabPrincipal.Tabs[1];
                if (ObtenerCantidadAbonos() <= 0)
                {
                    CajaDialogo.Error("Debe abonar al menos a una factura del proveedor.");
                    return;
                }
            }
            else
            {
                if (cmbTipoDocumento.Text.Trim() == "") { CajaDialogo.Error("Datos Faltantes : Tipo de Documento "); cmbTipoDocumento.Focus(); return; }
                if (txtNumeroDocumentoMask.Text.Trim() == "") { CajaDialogo.Error("Datos Faltantes : Numero de Documento "); txtNumeroDocumentoMask.Focus(); return; }
                if (Convert.ToDecimal(txtTotal.Value) <= 0) { CajaDialogo.Error("El total del documento debe ser mayor que cero."); return; }
                // The entry is rebuilt here only when it is empty and does not balance; an
                // existing entry, even unbalanced, is kept as it is.
                if (!MiniPartida.TotalesDetallePartidaCuadran() && MiniPartida.grDetalle.Rows.Count == 0)
                    RecargarMiniPartida();
            }

            // Reuses the caller's object when one was passed, so its id and any fields not written
            // below are kept.
            Galnelin.Core.AuxiliarCompra.AuxiliarCompra a = Object_AuxiliarCompra ?? new Galnelin.Core.AuxiliarCompra.AuxiliarCompra(psConnection);
            a.CodigoProveedor = txtCodigoProveedor.Text.Trim();
            a.proveedor = txtNombreProveedor.Text;
            a.correlativo = txtNumeroDocumentoMask.Text.Trim();
            // Payments are stored with the document type "CXP" instead of the chosen type.
            a.tipo_documento = esCXP ? "CXP" : cmbTipoDocumento.Text.Trim();
            a.fecha = Convert.ToDateTime(cmbFechaDocumento.Value);
            a.subtotal_exento = Convert.ToDecimal(txtSubExcento.Value);
            a.subtotal_15 = Convert.ToDecimal(txtSubTotal_15.Value);
            a.isv_15 = Convert.ToDecimal(txtISV15.Value);
            a.subtotal_18 = Convert.ToDecimal(txtSubTotal18.Value);
            a.isv_18 = Convert.ToDecimal(txtISV18.Value);
            a.NumeroOrdenCompra = txtOrdenCompra.Text;
            a.oce = txtNumeroOrdenCompraExenta.Text;
            a.numero_liquidacion = txtLiquidacionNumero.Text;
            a.dua = txtDUA.Text;
            // Empty resolution dates leave these fields untouched, so a reused object keeps its
            // earlier dates.
            if (dtFechaResolucion.Value != null && dtFechaResolucion.Value != DBNull.Value)
                a.fecha_resolucion = Convert.ToDateTime(dtFechaResolucion.Value);
            if (dtFechaVencimientoResolucion.Value != null && dtFechaVencimientoResolucion.Value != DBNull.Value)
                a.fecha_vencimiento_resolucion = Convert.ToDateTime(dtFechaVencimientoResolucion.Value);
            a.DiasCredito = txtDiasCredito.Value == null || txtDiasCredito.Value == DBNull.Value ? 0 : Convert.ToInt32(txtDiasCredito.Value);
            // Any text other than "Credito" counts as cash (1).
            a.TipoCompra = cbxTipoCompra.Text == "Credito" ? 2 : 1;
            a.cai = txtCAI.Text;
            a.TasaCambio = Convert.ToDecimal(txtTasaCambio.Value ?? 1M);
            a.MonedaId = cbxMoneda.Value == null ? 1 : Convert.ToInt32(cbxMoneda.Value);
            // With no voucher selected the link is 0.
            a.NumeroComprobanteISR_id = ComprobanteAsociado == null ? 0 : ComprobanteAsociado.ComprobanteID;
            Object_AuxiliarCompra = a;
            // Setting OK closes the modal window. The caller then reads Object_AuxiliarCompra and
            // the other public fields.
            DialogResult = DialogResult.OK;
        }

        private void Formulario_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // F9 goes through the same checks as the accept button. F12 closes with Cancel
                // without any checks.
                case Keys.F9: cmdAceptar_Click(sender, e); break;
                case Keys.F12: DialogResult = DialogResult.Cancel; break;
            }
        }

        #endregion
    }
}
