/*
 * Posts bank debit and credit notes and reopens existing ones for modification. Saving a note
 * first inserts an accounting entry (partida) with one detail row per grid line in
 * cPartida_Detalle1. GuardarPartidaContable returns the entry number, which GuardarNotaDebito then
 * takes, while GuardarNotaCredito sends no entry number. When focus leaves the transaction-number
 * box, the code looks the number up as a credit note first and then as a debit note, and fills the
 * second tab's controls. For a debit note it also looks for a reimbursement filed under "ND-" plus
 * the number, loads that reimbursement's payables and deductions, and loads the entry detail.
 * Every query runs on the form's shared psConnection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlTypes;
using Galnelin.Core.AuxiliarCompra;
using Galnelin.Core.CuentasxCobrar.Base;
using Galnelin.Core.CuentasxCobrar.ReembolsoModulo;

namespace Galnelin.CuentasxCobrar {

    public partial class frmPosteoNotasDebitoCredito : System.Windows.Forms.Form {

        #region Funciones para Guardar
        /// <summary>
        /// Inserts the entry header and takes its number from the stored procedure's scalar result,
        /// then inserts each grid row as a detail line under that number. Returns the number so the
        /// note can be linked to it.
        /// </summary>
        private int GuardarPartidaContable() {
            PgSqlCommand PsCommand = new PgSqlCommand("select * from contabilidad.sp_insert_partida( :fecha, :concepto, :tipopartida,:sucursal)", psConnection);
            PsCommand.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            PsCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            // The concept is built from the visible texts. For example, note type "Nota de
            // Debito", account 123 and bank "X" give "EMISION DE LA NOTA DE DEBITO DE LA CUENTA
            // 123 DEL BANCO X".
            PsCommand.Parameters.Add("concepto", PgSqlType.VarChar).Value = "EMISION DE LA " + cmbTipoNota.Text.Trim().ToUpper() + " DE LA CUENTA " + txtNumeroCuenta.Text + " DEL BANCO " + cmbBanco.Text;
            // Note type 3 maps to entry type "ING" and type 4 maps to "EGR". Only these two values
            // add the tipopartida parameter.
            if (Convert.ToInt32(cmbTipoNota.Value) == 3)
                PsCommand.Parameters.Add("tipopartida", PgSqlType.VarChar).Value = "ING";
            if (Convert.ToInt32(cmbTipoNota.Value) == 4)
                PsCommand.Parameters.Add("tipopartida", PgSqlType.VarChar).Value = "EGR";

            int NumeroPartida = Convert.ToInt32(PsCommand.ExecuteScalar());

            // Each grid row becomes one detail line. Account and branch are trimmed strings, and
            // debit, credit, department and exempt flag are passed as the cell values.
            foreach (UltraGridRow RowPartidaDetalle in cPartida_Detalle1.grDetalle.Rows) {
                PgSqlCommand Command = new PgSqlCommand("select * from contabilidad.sp_insert_partidadetalle( :numeropartida, :codigocuenta, :debe, :haber,:sucursal,:depto,:excenta)", psConnection);
                Command.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
                Command.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = RowPartidaDetalle.Cells["codigocuenta"].Value.ToString().Trim();
                Command.Parameters.Add("debe", PgSqlType.Numeric).Value = RowPartidaDetalle.Cells["debe"].Value;
                Command.Parameters.Add("haber", PgSqlType.Numeric).Value = RowPartidaDetalle.Cells["haber"].Value;
                Command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = RowPartidaDetalle.Cells["Sucursal"].Value.ToString().Trim();
                Command.Parameters.Add("depto", PgSqlType.Int).Value = RowPartidaDetalle.Cells["Depto"].Value;
                Command.Parameters.Add("excenta", PgSqlType.Boolean).Value = RowPartidaDetalle.Cells["Excenta"].Value;
                Command.ExecuteNonQuery();
            }

            return NumeroPartida;
        }

        /// <summary>
        /// Inserts a debit note with document type 4 and the given entry number, and returns the
        /// stored procedure's scalar result as an int. The document number is sent as DBNull so the
        /// procedure supplies it.
        /// </summary>
        private int GuardarNotaDebito(int NumeroPartida) {
            PgSqlCommand PsCommand = new PgSqlCommand("select * from public.b_sp_insert_notadebitov3(:numerodocumento, :numerocuenta, :codigobanco, :fecha, :lugar, :monto, :codigorazon, :codigotipodocumento, :numeropartida, :pagado_a, :concepto_pago, :num_ref )", psConnection);
            PsCommand.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = DBNull.Value;
            PsCommand.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = txtNumeroCuenta.Text.Trim();
            PsCommand.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbBanco.Value;
            PsCommand.Parameters.Add("lugar", PgSqlType.VarChar).Value = txtLugar.Value;
            PsCommand.Parameters.Add("fecha", PgSqlType.TimeStamp).Value = cmbFecha.Value;
            PsCommand.Parameters.Add("monto", PgSqlType.Numeric).Value = txtmonto.Value;
            // The reason is sent as the combo's display text, not its value.
            PsCommand.Parameters.Add("codigorazon", PgSqlType.VarChar).Value = cmbRazones.Text;
            PsCommand.Parameters.Add("codigotipodocumento", PgSqlType.Int).Value = 4;
            PsCommand.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
            PsCommand.Parameters.Add("pagado_a", PgSqlType.VarChar).Value = txtbeneficiariopagado.Text;
            PsCommand.Parameters.Add("concepto_pago", PgSqlType.VarChar).Value = txtConceptopago.Text;
            PsCommand.Parameters.Add("num_ref", PgSqlType.VarChar).Value = txtREFBanco.Text;
            return Convert.ToInt32(PsCommand.ExecuteScalar());
        }

        /// <summary>
        /// Inserts a credit note with document type 3 and no accounting entry. This is why the
        /// lookup later treats a null entry number on a credit note as 0.
        /// </summary>
        private void GuardarNotaCredito() {
            PgSqlCommand PsCommand = new PgSqlCommand("select * from public.b_sp_insert_notacredito(:numerodocumento, :numerocuenta, :codigobanco, :fecha, :lugar, :monto, :codigorazon, :codigotipodocumento, :numeropartida)", psConnection);
            PsCommand.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = DBNull.Value;
            PsCommand.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = txtNumeroCuenta.Text.Trim();
            PsCommand.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbBanco.Value;
            PsCommand.Parameters.Add("lugar", PgSqlType.VarChar).Value = txtLugar.Value;
            PsCommand.Parameters.Add("fecha", PgSqlType.TimeStamp).Value = cmbFecha.Value;
            PsCommand.Parameters.Add("monto", PgSqlType.Numeric).Value = txtmonto.Value;
            PsCommand.Parameters.Add("codigorazon", PgSqlType.VarChar).Value = cmbRazones.Text;
            PsCommand.Parameters.Add("codigotipodocumento", PgSqlType.Int).Value = 3;
            PsCommand.Parameters.Add("numeropartida", PgSqlType.Int).Value = null;
            PsCommand.ExecuteNonQuery();
        }
        #endregion

        private void cmdCerrar_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Enter moves to the modification tab's date. F2 opens the transaction search, writes the
        /// chosen number on OK, and moves focus off this box. Cancelling keeps focus here.
        /// </summary>
        private void txtNumeroTransaccion_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                cmbFecha2.Focus();
            }
            if (e.KeyCode == Keys.F2) {
                frmBuscarTransacciones tr = new frmBuscarTransacciones(psConnection);
                if (tr.ShowDialog() == DialogResult.OK) {
                    txtNumeroTransaccion.Value = tr.iNumeroTransaccion;
                    cmbFecha.Focus();
                }
                else {
                    txtNumeroTransaccion.Focus();
                }
            }
        }

        /// <summary>
        /// For each purchase-auxiliary id the database function returns for the entry, the method
        /// rebuilds a reimbursement detail row. Ids of 0 or below are skipped. Any exception is
        /// reported through CajaDialogo.Error instead of propagating.
        /// </summary>
        public void RecuperarDetalleDocumentos(Int32 pNumeroPartida) {
            try {

                PgSqlCommand Command = new PgSqlCommand(
                    "select * " +
                    "from contabilidad.ft_recuperar_detalle_compras_multiples (:p_numero_partida);",
                    psConnection);

                Command.Parameters.Add("p_numero_partida", PgSqlType.Int).Value = pNumeroPartida;

                PgSqlDataReader Reader = Command.ExecuteReader();

                while (Reader.Read()) {

                    // A fresh AuxiliarCompra is created for every reader row, so each detail row
                    // holds its own record object.
                    AuxiliarCompra Auxiliar = new AuxiliarCompra(this.psConnection);

                    Int32 valor = Reader.GetInt32(0);

                    if (valor > 0) {

                        Auxiliar.RecuperarRegistro(valor);

                        dsDatosReembolso.DetalleReembolsoRow row = this.cDetalleGastosCompras2.dsDatosReembolso1.DetalleReembolso.NewDetalleReembolsoRow();

                        // The posting form is built in modification mode but never shown. It works
                        // as a calculator: its controls are filled from the auxiliary, it
                        // recomputes its mini entry, and its control values are then copied into
                        // the row.
                        ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP AuxiliarPosteo = new ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP(this.psConnection, ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Modificacion, this.sSucursal, Auxiliar, Auxiliar.CodigoProveedor);
                        AuxiliarPosteo.txtNumeroDocumentoMask.Text = Auxiliar.correlativo;
                        AuxiliarPosteo.txtNombreProveedor.Text = Auxiliar.proveedor;
                        AuxiliarPosteo.cmbTipoDocumento.Text = Auxiliar.tipo_documento;
                        AuxiliarPosteo.cmbFechaDocumento.Value = Auxiliar.fecha;
                        AuxiliarPosteo.txtSubExcento.Value = Auxiliar.subtotal_exento;
                        AuxiliarPosteo.txtSubTotal_15.Value = Auxiliar.subtotal_15;
                        AuxiliarPosteo.txtISV15.Value = Auxiliar.isv_15;
                        AuxiliarPosteo.txtSubTotal18.Value = Auxiliar.subtotal_18;
                        AuxiliarPosteo.txtISV18.Value = Auxiliar.isv_18;
                        // The total is the sum of the five amounts. For example, exempt 10,
                        // subtotal 15% of 100, ISV 15 and nothing at 18% give 125.
                        AuxiliarPosteo.txtTotal.Value = Auxiliar.subtotal_18 + Auxiliar.subtotal_15 + Auxiliar.isv_15 + Auxiliar.isv_18 + Auxiliar.subtotal_exento;
                        // The reimbursement id is preselected only when positive. A positive ISR
                        // receipt id below overwrites this same combo.
                        if (Auxiliar.ReembolsoID > 0) {
                            AuxiliarPosteo.cmbListadoComprobantesISRPendientes.Value = Auxiliar.ReembolsoID;
                        }
                        AuxiliarPosteo.Object_AuxiliarCompra = Auxiliar;
                        //Datos de la Auxiliar
                        AuxiliarPosteo.txtOrdenCompra.Text = Auxiliar.NumeroOrdenCompra;
                        AuxiliarPosteo.txtNumeroOrdenCompraExenta.Text = Auxiliar.oce;
                        AuxiliarPosteo.txtLiquidacionNumero.Text = Auxiliar.numero_liquidacion;
                        AuxiliarPosteo.txtDUA.Text = Auxiliar.dua;
                        AuxiliarPosteo.dtFechaVencimientoResolucion.Value = Auxiliar.fecha_vencimiento_resolucion;
                        AuxiliarPosteo.dtFechaResolucion.Value = Auxiliar.fecha_resolucion;
                        AuxiliarPosteo.txtOrdenCompra.Text = Auxiliar.NumeroOrdenCompra;
                        AuxiliarPosteo.txtDiasCredito.Value = Auxiliar.DiasCredito;

                        AuxiliarPosteo.AuxiliarCompraID = Auxiliar.id_auxiliar_compra;

                        // TipoCompra 1 shows "Contado" and 2 shows "Credito". Any other value
                        // leaves the combo text as the form set it.
                        if (Auxiliar.TipoCompra == 1)
                            AuxiliarPosteo.cbxTipoCompra.Text = "Contado";

                        if (Auxiliar.TipoCompra == 2)
                            AuxiliarPosteo.cbxTipoCompra.Text = "Credito";
                        AuxiliarPosteo.txtCAI.Text = Auxiliar.cai;
                        AuxiliarPosteo.txtTasaCambio.Value = Auxiliar.TasaCambio;

                        if (Auxiliar.MonedaId > 0) {
                            AuxiliarPosteo.cbxMoneda.Value = Auxiliar.MonedaId;
                        }

                        // The supplier is loaded only when the auxiliary has a supplier code.
                        // Otherwise Proveedor1 stays as the form constructor left it.
                        if (Auxiliar.CodigoProveedor != null) {
                            AuxiliarPosteo.txtCodigoProveedor.Text = Auxiliar.CodigoProveedor;
                            AuxiliarPosteo.Proveedor1 = new Galnelin.Core.Proveedor(this.psConnection);
                            AuxiliarPosteo.Proveedor1.RecuperarRegistro(Auxiliar.CodigoProveedor);
                        }


                        // Must run after all controls are filled, because MiniPartida, which is
                        // stored in the row below, is derived from them.
                        AuxiliarPosteo.RecargarMiniPartida();
                        //Agregar al detalle
                        row.numerodocumento = AuxiliarPosteo.txtNumeroDocumentoMask.Text;
                        row.nombreproveedor = Auxiliar.proveedor;
                        row.tipodocumento = AuxiliarPosteo.cmbTipoDocumento.Text;
                        row.fecha = Convert.ToDateTime(AuxiliarPosteo.cmbFechaDocumento.Value);
                        row.sub_exento = Convert.ToDecimal(AuxiliarPosteo.txtSubExcento.Value);
                        row.montosubtotal = Convert.ToDecimal(AuxiliarPosteo.txtSubTotal_15.Value);
                        row.montoisv = Convert.ToDecimal(AuxiliarPosteo.txtISV15.Value);
                        row.sub_18 = Convert.ToDecimal(AuxiliarPosteo.txtSubTotal18.Value);
                        row.isv_18 = Convert.ToDecimal(AuxiliarPosteo.txtISV18.Value);
                        row.total_ = Convert.ToDecimal(AuxiliarPosteo.txtTotal.Value);
                        row.object_auxiliar_r = AuxiliarPosteo.Object_AuxiliarCompra;
                        row.numero_oc = AuxiliarPosteo.txtOrdenCompra.Text;
                        // ISR defaults to 0. It is replaced by the receipt amount only when the
                        // auxiliary points to a receipt with a positive id.
                        row.isr = 0;

                        if (Auxiliar.NumeroComprobanteISR_id > 0) {

                            Galnelin.Core.CuentasxCobrar.Base.ComprobanteISR comprobante = new ComprobanteISR(this.psConnection);
                            comprobante.RecuperarRegistro(Auxiliar.NumeroComprobanteISR_id);
                            row.isr = comprobante.Monto;

                            AuxiliarPosteo.cmbListadoComprobantesISRPendientes.Value = Auxiliar.NumeroComprobanteISR_id;
                        }

                        // Credit days are copied only when the control holds a value. Otherwise
                        // the row keeps its default for that column.
                        if (AuxiliarPosteo.txtDiasCredito.Value != null && AuxiliarPosteo.txtDiasCredito.Value != DBNull.Value) {
                            row.dias_credito = Convert.ToInt32(AuxiliarPosteo.txtDiasCredito.Value);
                        }

                        row.tipo_compra = AuxiliarPosteo.cbxTipoCompra.Text;
                        row.nombreproveedor = AuxiliarPosteo.txtNombreProveedor.Text;
                        row.tasa = Convert.ToDecimal(AuxiliarPosteo.txtTasaCambio.Value);
                        row.codigo_proveedor = AuxiliarPosteo.txtCodigoProveedor.Text;
                        row.mini_partida = AuxiliarPosteo.MiniPartida;
                        // The row keeps the hidden posting form itself, so the detail grid can
                        // reuse it later.
                        row.formularioisv = AuxiliarPosteo;

                        this.cDetalleGastosCompras2.dsDatosReembolso1.DetalleReembolso.Rows.Add(row);
                    }
                }

                Reader.Close();

            }
            catch (Exception ex) {
                CajaDialogo.Error(ex.Message);
            }
        }

        /// <summary>
        /// A null or zero transaction number skips both lookups and only disables the entry detail.
        /// The cast to int assumes the control holds an int.
        /// </summary>
        public void txtNumeroTransaccion_Leave(Object sender, System.EventArgs e) {
            if (this.txtNumeroTransaccion.Value != null && (int)this.txtNumeroTransaccion.Value != 0) {

                #region >> Nota de Credito

                // ExecuteScalar returns the first column of the first row, or null when no credit
                // note has this number. The same command is run again as a reader further down.
                PgSqlCommand PsCommand = new PgSqlCommand("select numerotransaccion,numerocuenta,codigobanco,fecha,lugar,monto,razon,numeropartida,estado from public.b_notacredito where numerotransaccion = :numerotransaccion", psConnection);
                PsCommand.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = Convert.ToInt32(this.txtNumeroTransaccion.Value);

                if (PsCommand.ExecuteScalar() == null) {
                    #region >> Nota de Debito
                    // Only reached when no credit note matched. The number is then tried against
                    // debit notes.
                    PsCommand = new PgSqlCommand(@"select numerotransaccion,
                                   numerocuenta,
                                   codigobanco,
                                   fecha,
                                   lugar,
                                   monto,
                                   razon,
                                   numeropartida, 
                                   pagado_a, 
                                   concepto_pago, 
                                   correlativo_notadebito ,
                                   ref_numero
                            from public.b_notadebito 
                            where numerotransaccion = :numerotransaccion", psConnection);
                    PsCommand.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = Convert.ToInt32(this.txtNumeroTransaccion.Value);
                    // A number that is neither note clears the account and runs the new-document
                    // handler, leaving the form ready for a new entry.
                    if (PsCommand.ExecuteScalar() == null) {
                        this.txtNumeroCuenta.Text = "";
                        this.cmdNuevo2_Click(sender, e);
                        this.uTab.Focus();
                        return;
                    }
                    this.Text = "MODIFICACION DE NOTA DE DEBITO";
                    PgSqlDataReader rDatos = PsCommand.ExecuteReader();
                    rDatos.Read();

                    // Columns are read by position, matching the select list: 1 account, 2 bank, 3
                    // date, 4 place, 5 amount, 6 reason, 7 entry, 8 payee, 9 payment concept, 10
                    // correlative, 11 reference.
                    this.txtNumeroCuenta2.Text = rDatos.GetString(1);
                    this.cmbBanco2.Value = rDatos.GetInt32(2);
                    this.cmbFecha2.Value = rDatos.GetDateTime(3);
                    this.txtLugar2.Value = rDatos.GetString(4);
                    this.cmbRazones2.Text = rDatos.GetString(6);
                    this.iNumeroPartida = rDatos.GetInt32(7);
                    this.txtbeneficicariopagadoa2.Text = rDatos.GetString(8);
                    this.txtconceptopagado2.Text = rDatos.GetString(9);
                    this.txtCorrelativoND.Text = rDatos.GetString(10);
                    this.txtREFBanco2.Text = rDatos.GetString(11);
                    // The state controls are hidden for debit notes, and cmbTipoNota2 is set to 4
                    // to mark the debit type.
                    this.lblestado.Visible = false;
                    this.cmbEstado.Visible = false;
                    this.cmbTipoNota2.Value = 4;
                    this.txtMonto2.Value = rDatos.GetDecimal(5);

                    // Account, bank and number are locked so a modification cannot move the note
                    // to another account or transaction.
                    this.txtNumeroCuenta2.Enabled = false;
                    this.txtNumeroTransaccion.Enabled = false;
                    this.cmbBanco2.Enabled = false;
                    this.cmdModificar.Enabled = true;
                    cPartida_Detalle2.Enabled = true;
                    rDatos.Close();

                    // Reads the account owner and currency, plus that currency's exchange rate, by
                    // joining on the currency code cast to integer.
                    PsCommand = new PgSqlCommand(@"select dueniocuenta,
                                       cu.codigomoneda,
                                       cb.cambiopxe 
                                from public.b_cuentasbancarias cu,
                                     contabilidad.cambio cb 
                                where numerocuenta = :numerocuenta and 
                                      codigobanco = :codigobanco and 
                                      cu.codigomoneda::integer = cb.codigomoneda::integer", psConnection);
                    PsCommand.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = this.txtNumeroCuenta2.Text.Trim();
                    PsCommand.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbBanco2.Value;


                    rDatos = PsCommand.ExecuteReader();
                    rDatos.Read();
                    this.txtAnombreDe2.Value = rDatos.GetString(0);
                    this.cmbMonedas2.Value = rDatos.GetInt32(1);
                    this.txtCambioPXE2.Value = rDatos.GetDecimal(2);

                    rDatos.Close();

                    // Reimbursements for debit notes are stored with a document number of "ND-"
                    // and the transaction number, so transaction 57 is searched as "ND-57".
                    string sNotaDebito = "ND-" + txtNumeroTransaccion.Value.ToString();
                    ReembolsoID = ObtenerNumeroReembolso(txtNumeroCuenta2.Text, Convert.ToInt32(cmbBanco2.Value), sNotaDebito);
                    // The cheque total is set to the note amount before the reimbursement is
                    // loaded, so the payables control has it during loading.
                    cDetalleCuentasPorPagar2.TotalCheque = Convert.ToDecimal(txtMonto2.Value);
                    // Both branches load the entry detail the same way. Only a found reimbursement
                    // adds the payables and deductions load first.
                    if (ReembolsoID > 0) {
                        CargarDatosReembolso(ReembolsoID);
                        this.cPartida_Detalle2.PgConnection = this.psConnection;
                        this.cPartida_Detalle2.NumeroPartida = this.iNumeroPartida;
                        this.cPartida_Detalle2.Sucursal = this.sSucursal;
                        // Currency code 1 is fixed for the entry detail, whatever currency the
                        // account uses.
                        this.cPartida_Detalle2.CodigoMoneda = 1;
                        this.cPartida_Detalle2.CargarSucursales();
                        this.cPartida_Detalle2.CargarDepartamentos();
                        this.cPartida_Detalle2.CargarPartidaDetalle();
                        rDatos.Close();
                    }
                    else {
                        this.cPartida_Detalle2.PgConnection = this.psConnection;
                        this.cPartida_Detalle2.NumeroPartida = this.iNumeroPartida;
                        this.cPartida_Detalle2.Sucursal = this.sSucursal;
                        this.cPartida_Detalle2.CodigoMoneda = 1;
                        this.cPartida_Detalle2.CargarSucursales();
                        this.cPartida_Detalle2.CargarDepartamentos();
                        this.cPartida_Detalle2.CargarPartidaDetalle();
                        rDatos.Close();
                    }

                    #endregion
                    return;
                }

                this.Text = "MODIFICACION DE NOTA DE CREDITO";
                PgSqlDataReader datos = PsCommand.ExecuteReader();
                datos.Read();
                this.txtNumeroCuenta2.Text = datos.GetString(1);
                this.cmbBanco2.Value = datos.GetInt32(2);
                this.cmbFecha2.Value = datos.GetDateTime(3);
                this.txtLugar2.Value = datos.GetString(4);
                this.cmbRazones2.Text = datos.GetString(6);
                // Credit notes may have no entry, since GuardarNotaCredito sends none, so a null
                // entry number becomes 0.
                this.iNumeroPartida = datos.IsDBNull(7) ? 0 : datos.GetInt32(7);
                this.cmbEstado.Visible = true;
                this.lblestado.Visible = true;
                // The state combo is shown and filled only for credit notes.
                this.cmbEstado.Value = datos.GetInt32(8);
                this.cmbTipoNota2.Value = 3;
                this.txtMonto2.Value = datos.GetDecimal(5);

                // The entry detail panel is hidden for credit notes.
                paneldetallepartida2.Visible = false;

                this.txtNumeroCuenta2.Enabled = false;
                this.txtNumeroTransaccion.Enabled = false;
                this.cmbBanco2.Enabled = false;
                this.cmdModificar.Enabled = true;
                datos.Close();

                // For credit notes only the account owner is fetched, with no currency or exchange
                // rate.
                PsCommand = new PgSqlCommand("select dueniocuenta from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco", psConnection);
                PsCommand.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = this.txtNumeroCuenta2.Text.Trim();
                PsCommand.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbBanco2.Value;
                this.txtAnombreDe2.Value = PsCommand.ExecuteScalar();
                return;

                #endregion
            }
            // Reached only when the transaction number is null or zero.
            cPartida_Detalle2.Enabled = false;
            uTab.Focus();
        }

        private void CargarDeducciones() {

        }

        /// <summary>
        /// Loads the reimbursement and, if it is found, gives both detail controls the form's
        /// connection and branch before loading the payables and the deductions for that id.
        /// </summary>
        private void CargarDatosReembolso(Int32 pReembolsoID) {
            Reembolso Reembolso1 = new Reembolso(this.psConnection);

            if (Reembolso1.RecuperarRegistroReembolsoCheque(pReembolsoID)) {
                // The chained assignment gives the payables and deductions controls the same
                // connection, and the next line does the same for the branch.
                this.cDetalleCuentasPorPagar2.psConnection = this.cDetalleDeducciones2.pscConnection = this.psConnection;
                this.cDetalleCuentasPorPagar2.Sucursal = this.cDetalleDeducciones2.Sucursal = this.sSucursal;
                this.cDetalleCuentasPorPagar2.ReembolsoID = pReembolsoID;

                this.cDetalleCuentasPorPagar2.CargarDetalleReembolsoChequeConCXP(pReembolsoID);
                this.cDetalleDeducciones2.CargarDetalleReembolso(pReembolsoID);
            }
            else {
                CajaDialogo.Error("No se pudo cargar el reembolso...");
                // Before ShowDialog, closing would dispose the form the caller is still preparing.
                if (this.Visible)
                    this.Close();
            }
        }

        /// <summary>
        /// Returns the reimbursement id filed under the given document number, bank and account.
        /// Returns 0 when no row matches or the id is null. If several rows match, ExecuteScalar
        /// takes the first.
        /// </summary>
        private Int32 ObtenerNumeroReembolso(string pNumeroCuenta, Int32 pCodigoBanco, String pCheque) {
            PgSqlCommand PsCommand = new PgSqlCommand(
                    @"SELECT reembolsoid
                            FROM contabilidad.reembolso_cheque ch
                            where ch.numerodocumento = :numerocheque and
	                              ch.codigobanco = :codigobanco  and
                                  ch.numerocuentabancaria = :numerocuenta",
                            psConnection);
            PsCommand.Parameters.Add("numerocheque", PgSqlType.VarChar).Value = pCheque.ToString();
            PsCommand.Parameters.Add("codigobanco", PgSqlType.Int).Value = pCodigoBanco;
            PsCommand.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = pNumeroCuenta;

            Object obj = PsCommand.ExecuteScalar();

            if (obj != null && obj != DBNull.Value) {
                return Convert.ToInt32(obj);
            }

            return 0;

        }
        /// <summary>
        /// Loads the entry detail with currency 1. Unlike the lookup path, it sets no branch and
        /// does not load branches or departments first.
        /// </summary>
        private void CargarPartidaDetalle(Int32 NumeroPartida) {
            cPartida_Detalle2.PgConnection = psConnection;
            cPartida_Detalle2.NumeroPartida = NumeroPartida;
            cPartida_Detalle2.CodigoMoneda = 1;
            cPartida_Detalle2.CargarPartidaDetalle();
        }

        /// <summary>
        /// "N/C" reads the flag from credit notes and "N/D" reads it from debit notes. A null
        /// scalar result converts to false.
        /// </summary>
        private bool ProcesadoContablemente(string nota) {
            string sSelect = "";
            if (nota == "N/C")
                sSelect = "select procesadocontablemente from public.b_notacredito where numerotransaccion = :numerotransaccion";
            if (nota == "N/D")
                sSelect = "select procesadocontablemente from public.b_notadebito where numerotransaccion = :numerotransaccion";
            PgSqlCommand PsCommand = new PgSqlCommand(sSelect, psConnection);
            PsCommand.Parameters.Add("numerotransaccion", PgSqlType.VarChar).Value = txtNumeroTransaccion.Value;
            return Convert.ToBoolean(PsCommand.ExecuteScalar());
        }

        /// <summary>
        /// Keyboard shortcuts on the note-type combo: Enter goes to the date, F3 saves only while
        /// the save button is enabled, F4 starts a new note, and F12 closes the form.
        /// </summary>
        private void cmbTipoNota_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                cmbFecha.Focus();
            }
            if (e.KeyCode == Keys.F3) {
                if (cmdGuardar.Enabled)
                    this.cmdGuardar_Click(sender, e);
            }
            if (e.KeyCode == Keys.F4) {
                this.cmdNuevo_Click(sender, e);
            }
            if (e.KeyCode == Keys.F12) {
                this.Close();
            }
        }

        /// <summary>
        /// Same shortcuts as the note-type combo, except that Enter moves to the place field.
        /// </summary>
        private void cmbFecha_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                this.txtLugar.Focus();
            }
            if (e.KeyCode == Keys.F3) {
                if (cmdGuardar.Enabled)
                    this.cmdGuardar_Click(sender, e);
            }
            if (e.KeyCode == Keys.F4) {
                this.cmdNuevo_Click(sender, e);
            }
            if (e.KeyCode == Keys.F12) {
                this.Close();
            }
        }
    }
}
