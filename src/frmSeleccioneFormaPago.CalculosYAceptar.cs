/*
 * Handles the payment dialog: it works out the open balance and change from the payment grid, then
 * on Accept checks the payment and saves it. CalcularSaldo writes the balance into
 * txtMontoACancelar, and CalcularCambio reads it back to split off any overpayment as change.
 * cmdAceptar_Click checks totals, the cashier, payment sources and the state of each document in
 * documentosA. It then begins a transaction on psConnection, credits loyalty points, saves the
 * payment and updates cash-register data per document, and commits. After the commit it prints
 * raffle tickets, opens the drawer and closes the dialog, with failures there only warning.
 */
#region Directivas
using System;
using System.Collections;
using System.IO.Ports;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Devart.Data.PostgreSql;
using Galnelin.Core.Lealtad;
using Galnelin.Core;
using Galnelin.Core.Tarjetas;
using Galnelin.Core.Tarjetas_Debito;
using LibFacturacionElectronica;
using Galnelin.Core.Lealtad.Sorteos;
using Galnelin.Core.Caja;
using System.Configuration;
using Core.Citas.Model;
using Core.Clases.CajaDialogo;
using Core.Caja_Electronica.Model;
using Core.Caja_Electronica.Controller;
using Core.Lealtad.Clases;
using Galnelin.Core.Pedidos_Express;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf;
#endregion Directivas
namespace Galnelin.CuentasxCobrar
{
    public partial class frmSeleccioneFormaPago : Form
    {
        /// <summary>
        /// Scans the whole grid for the largest value in the "index" column and returns one more
        /// than it, giving a number no existing row uses.
        /// </summary>
        private int ObtenerIndex()
        {
            int nMayor = 1;
            int nActual = 1;
            foreach (UltraGridRow ugr in this.grFormaPago.Rows)
            {
                // A DBNull cell leaves nActual at the previous row's value, so it neither lowers
                // nor raises the maximum.
                if (ugr.Cells["index"].Value != DBNull.Value)
                    nActual = Convert.ToInt32(ugr.Cells["index"].Value);
                
                if (nActual > nMayor)
                    nMayor = nActual;
            }
            // Example: rows with index 2, DBNull and 5 give nMayor 5 and a result of 6. An empty
            // grid keeps nMayor at 1 and returns 2.
            return nMayor + 1;
        }

        /// <summary>
        /// Uses the balance that CalcularSaldo leaves in txtMontoACancelar, so it is only
        /// meaningful after the balance has been recalculated.
        /// </summary>
        private void CalcularCambio()
        {
            // A negative balance means the grid collects more than is owed. The surplus becomes
            // change and the balance is shown as zero.
            if (Convert.ToDecimal(this.txtMontoACancelar.Value) < 0)
            {
                // Example: a balance of -25.50 sets txtCambio to 25.50 and txtMontoACancelar to 0.
                // Any balance of zero or more clears the change instead.
                this.txtCambio.Value = Convert.ToDecimal(this.txtMontoACancelar.Value) * -1;
                this.txtMontoACancelar.Value = 0;
                return;
            }
            this.txtCambio.Value = 0;
        }

        /// <summary>
        /// Recomputes the open balance from scratch as the starting invoice value minus everything
        /// the grid rows collect.
        /// </summary>
        private void CalcularSaldo()
        {
            // Starting again from ValorInicialFactura means repeated calls don't subtract the same
            // rows twice.
            this.txtMontoACancelar.Value = this.ValorInicialFactura;
            decimal TotalCobrado = 0;
            foreach (UltraGridRow ugr in this.grFormaPago.Rows)
            {
                // Each row counts its amount plus its tax plus its extra-financing commission, so
                // every row needs numeric values in all three cells.
                TotalCobrado += Convert.ToDecimal(ugr.Cells["DetallePago"].Value) +
                                Convert.ToDecimal(ugr.Cells["Impuesto"].Value)+
                                Convert.ToDecimal(ugr.Cells["comision_extraf"].Value);
            }
            // Example: ValorInicialFactura 1000 with rows 600+78+0 and 400+0+0 collects 1078,
            // leaving -78. CalcularCambio would then turn that into 78 of change.
            this.txtMontoACancelar.Value = Convert.ToDecimal(this.txtMontoACancelar.Value) - TotalCobrado;
        }

        /// <summary>
        /// Ctrl+Enter moves focus to the Accept button. Because the second check also matches
        /// Ctrl+Enter, the grid still gets its Enter action as well.
        /// </summary>
        private void grFormaPago_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Return)
            {
                cmdAceptar.Focus();
            }

            if(e.KeyCode == Keys.Return)
            {
                // Enter makes the grid move the active cell to the one above it, instead of using
                // the grid's default Enter handling.
                grFormaPago.PerformAction(UltraGridAction.AboveCell,false,false);
            }
        }

        /// <summary>
        /// Only edits to the DetallePago column are checked. CeldaConError holds the cell whose new
        /// amount failed ValidarMonto, or is cleared to null when the amount passes.
        /// </summary>
        private void grFormaPago_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "DetallePago")
            {
                if (this.ValidarMonto(Convert.ToDecimal(e.NewValue)))
                {
                    this.CeldaConError = null;
                }
                else
                {
                    this.CeldaConError = e.Cell;
                }
            }
        }

        private bool ValidarMonto(decimal Monto1)
        {
            if (Monto1 > Convert.ToDecimal(this.txtMontoACancelar.Value))
            {
                if (this.grFormaPago.ActiveRow.Cells["tipoemisor"].Value.ToString() == "0")
                {
                    return true;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Closing with DialogResult.Cancel tells the caller nothing was saved; no database work
        /// happens on this path.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Asks the database for the raffle active at this branch (sSucursal) and returns its ID,
        /// with 0 meaning there is none.
        /// </summary>
        private int SorteoActivo()
        {
            int idSorteo = 0;
            try
            {
                PgSqlCommand comando_sorteo = new PgSqlCommand("select * from lealtad.sp_devuelve_sorteo_activo_para_sucursal(:p_sucursal)", psConnection);
                comando_sorteo.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = this.sSucursal;
                // When the query returns no row, ExecuteScalar gives null and Convert.ToInt32
                // turns it into 0, which callers read as no raffle.
                idSorteo = Convert.ToInt32(comando_sorteo.ExecuteScalar());
            }
            catch(Exception ererer)
            {
                // A query failure is shown to the user and also reported as 0, so the payment flow
                // simply skips raffle tickets.
                idSorteo = 0;
                MessageBox.Show("¡No se pudo Consultar si hay algún sorteo activo!\n" + ererer.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return idSorteo;
        }
        #region Accion del Boton Aceptar
        /// <summary>
        /// Runs in this order: the checks, pending printing and the pre-cancelled check, then
        /// confirmation. Points, header, details, paid documents and per-document cash-register
        /// updates follow inside one transaction. Raffle tickets, the cash drawer and the closing
        /// message come after the commit.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {

            decimal nMontoCobrado = 0;
            // This is the open balance still shown in txtMontoACancelar, not the invoice total.
            // The Banpais branch below needs it to be exactly zero.
            decimal nMontoFactura = Convert.ToDecimal(this.txtMontoACancelar.Value);

            foreach (UltraGridRow ugr in this.grFormaPago.Rows)
            {
                // Rows whose amount or tax text is blank are left out of the collected total, so
                // half-filled rows don't make the conversion fail.
                if (!string.IsNullOrEmpty(ugr.Cells["DetallePago"].Text) && !string.IsNullOrEmpty(ugr.Cells["Impuesto"].Text))
                {
                    nMontoCobrado += Convert.ToDecimal(ugr.Cells["DetallePago"].Value) +
                                     Convert.ToDecimal(ugr.Cells["Impuesto"].Value)+
                                     Convert.ToDecimal(ugr.Cells["comision_extraf"].Value);
                }
            }
            // With the Banpais discount applied, the check uses the balance field instead of
            // comparing the collected total with ValorInicialFactura.
            if (proAplicoDescuentoBanpais)
            {
                // Any non-zero balance, positive or negative, blocks the save. The message shows
                // the collected amount rounded to two decimals next to proNuevoValor.
                if (nMontoFactura != 0)
                {
                    nMontoCobrado = Math.Round(nMontoCobrado, 2);
                    MessageBox.Show("Todavia queda saldo en la Factura!"+
                        "\nCobrado: " + nMontoCobrado + " Valor a Pagar: " + proNuevoValor,
                        "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else if (nMontoCobrado < this.ValorInicialFactura)
            {
                // Without the discount, collecting less than ValorInicialFactura blocks the save.
                // Example: an invoice of 500 with rows of 300 and 150 collects 450 and is
                // rejected, while 520 passes.
                MessageBox.Show("Todavia queda saldo en la Factura!\nDebe elegir un tipo de pago e ingresar el monto restante por cancelar!",
                                "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // A payment can't be recorded without a cashier code, since CodigoCajero is passed
            // later when points are credited.
            if (string.IsNullOrEmpty(this.cCajero.CodigoCajero))
            {
                MessageBox.Show("¡No hay un Cajero Logueado!", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // These flags mark grid rows that carry an extra-financing issuer or an account. Such
            // rows count as payment detail even when the cash, cheque and card tables are empty.
            bool _existe_nota_venta_extra_fac = false;
            bool _existe_cuenta = false;

            
            foreach (UltraGridRow ugr in this.grFormaPago.Rows)
            {
                if (ugr.Cells["codigo_emisor_extraf"].Value != null && ugr.Cells["codigo_emisor_extraf"].Value != DBNull.Value)
                {
                    _existe_nota_venta_extra_fac = true;
                    break;
                }
            }
            foreach (UltraGridRow ugr in this.grFormaPago.Rows)
            {
                if (ugr.Cells["cuenta"].Value != null && ugr.Cells["cuenta"].Value != DBNull.Value)
                {
                    _existe_cuenta = true;
                    break;
                }
            }

            // At least one source must exist: a cash, cheque or card row, or a grid row with an
            // issuer or an account. Otherwise nothing describes how the document was paid.
            if (this.dtEfectivo.Rows.Count == 0 && this.dtCheques.Rows.Count == 0 && this.dtTarjetas.Rows.Count == 0 && !_existe_nota_venta_extra_fac && !_existe_cuenta)
            {
                MessageBox.Show("No se ha especificado el detalle del pago");
                return;
            }
            // If the first document in documentosA has never printed successfully, the button1
            // click handler runs with the same sender and arguments before the payment continues.
            if (DocumentosPendientesImpresion())
            {
                this.button1_Click(sender, e);
            }
           
            // Every document is checked before the transaction starts. A single pre-cancelled
            // invoice stops the whole payment with nothing written.
            foreach (NumeroAndTipoDocumento documento in this.documentosA) 
            {
                Factura _factura_ = new Factura(ref psConnection);
                if (_factura_.RecuperarRegistro(documento.NumeroDocumento))
                {
                    if (_factura_.FacturaPreAnulada)
                    {
                        CajaDialogo.Error("Esta factura fue preanulada! No se puede procesar el pago.");
                        return;
                    }
                }
            }
            // The default button is No (Button2), so pressing Enter on the prompt cancels instead
            // of saving.
            if (MessageBox.Show("Esta seguro de que los datos estan correctos?",
                                    "GALNELIN",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            // Everything from here to tran.Commit runs on psConnection after tran was begun, so an
            // exception at any step reaches the catch at the end that rolls it back.
            PgSqlTransaction tran = psConnection.BeginTransaction(); 
            try
            {
                string tTipo = "";
                // Maps the numeric document kind to the code saved with the payment. Kinds 1 and 2
                // both become "FACT", and any unlisted value leaves tTipo empty.
                switch (this.TipoDocumentoRef)
                {
                    case 1: tTipo = "FACT";
                        break;
                    case 2: tTipo = "FACT";
                        break;
                    case 3: tTipo = "REC";
                        break;
                    case 4: tTipo = "C/D";
                        break;
                    case 5: tTipo = "N/C";
                        break;
                    case 6: tTipo = "N/D";
                        break;
                    case 7: tTipo = "CHQ";
                        break;
                    default:
                        break;
                }
                // TipoDocumentoCargado keeps the mapped code. RevisarSiDocumentoPendienteImprimir
                // also writes this field before the transaction starts.
                this.TipoDocumentoCargado = tTipo;
                
                // APLICAR PUNTOS AL CLIENTE CON SU FACTURA

                int puntos_acreditados = 0;
                // These client IDs outlive the points loop. After the commit, raffle tickets are
                // only considered when at least one of them was set because points were credited.
                int id_cliente_ecxlusivo = 0;
                int id_cliente_experto = 0;

                bool tiene_canje = false;
                bool tiene_exclusivo = false;
                bool tiene_experto = false;

                int total_sin_iva=0;
                int comision_mecanico = 0;
                int puntos_acreditados_totales = 0;

                Factura FacturaDoc;
                ArrayList _id_cliente_voucher_ = new ArrayList();



                // Points are credited only when the checkbox and the ProAcreditarPuntosCliente
                // switch are both on, and only for cash invoices, supplier invoices and
                // exchanges/returns.
                if (this.chkPostearPuntos.Checked == true && this.ProAcreditarPuntosCliente == true)
                {
                    switch (this.tTipo_Documento)
                    {
                        case frmIngresoCaja.TiposDocumentos.FacturaContado:
                        case frmIngresoCaja.TiposDocumentos.FacturaProveedor:
                                    
                            // txtNumeroFactura may hold several invoice numbers separated by
                            // commas, and each one is credited on its own.
                            string[] temporal = this.txtNumeroFactura.Text.Trim().Split(new char[] { ',' });

                            foreach(string numfactura in temporal)
                            {
                                FacturaDoc = new Factura(ref this.psConnection);
                                FacturaDoc.RecuperarRegistro(numfactura);

                                if (FacturaDoc.FacturaPreAnulada)
                                {
                                    CajaDialogo.Warning($"La factura No. '{numfactura}' fue marcada para anular por el Jefe Comercial. No puede ser cobrada.");
                                    // Undoes the points already credited in this loop before leaving.
                                    tran.Rollback();
                                    return;
                                }
                                // Only normal invoices earn points. Other invoice types skip the
                                // calculation but still reach ActualizarPuntosAcreditadosFactura.
                                if (FacturaDoc.Tipo_Factura == Factura.Tipo_Factura_.Normal)
                                {
                                    tiene_canje = false;
                                    tiene_exclusivo = false;
                                    tiene_experto = false;
                                    // The flags are reset for each invoice. Having both client IDs
                                    // counts as canje, and otherwise whichever single ID is
                                    // positive decides the kind.
                                    if (FacturaDoc.Cliente_Exclusivo_ID > 0 && FacturaDoc.Cliente_Experto_ID > 0)
                                    {
                                        tiene_canje = true;
                                    }
                                    else if (FacturaDoc.Cliente_Exclusivo_ID > 0)
                                    {
                                        tiene_exclusivo = true;
                                    }
                                    else if (FacturaDoc.Cliente_Experto_ID > 0)
                                    {
                                        tiene_experto = true;
                                    }
                                    // The base is subtotal minus discount, with no tax.
                                    // Convert.ToInt32 rounds to the nearest whole number, so
                                    // 1234.60 - 100 = 1134.60 gives 1135 points.
                                    total_sin_iva = Convert.ToInt32(FacturaDoc.SubTotal - FacturaDoc.Descuento);

                                    Galnelin.Core.ComisionMecanico com = new Galnelin.Core.ComisionMecanico(ref psConnection);

                                    // The mechanic commission is read for every invoice, but only
                                    // the expert branch subtracts it. If no record is recovered,
                                    // it stays 0.
                                    com.RecuperarRegistro(numfactura);
                                    comision_mecanico = 0;
                                    if (com.Recuperado)
                                    {
                                        comision_mecanico = Convert.ToInt32(com.Comision);
                                    }

                                    // Canje and exclusive invoices are both credited to the
                                    // exclusive client ID, and the commission is not deducted.
                                    if (tiene_canje | tiene_exclusivo)
                                    {
                                        if (FacturaDoc.Factor_Multiplicador_Puntos > 0)
                                        {
                                            // A positive multiplier scales the base. Example: 1135
                                            // with factor 2 gives 2270; a factor of 0 or less
                                            // leaves 1135.
                                            total_sin_iva = Convert.ToInt32(total_sin_iva * FacturaDoc.Factor_Multiplicador_Puntos);
                                        }

                                        // A base of zero or less credits nothing and queues no
                                        // voucher for this invoice.
                                        if (total_sin_iva > 0)
                                        {
                                            puntos_acreditados = total_sin_iva;
                                            puntos_acreditados_totales += puntos_acreditados;

                                            id_cliente_ecxlusivo = FacturaDoc.Cliente_Exclusivo_ID;
                                            id_cliente_experto = FacturaDoc.Cliente_Experto_ID;
                                            // Adds the client, document kind, invoice number and
                                            // points to the local list _id_cliente_voucher_ before
                                            // the points are posted.
                                            AgregarAColaImpresionVoucherCliente(_id_cliente_voucher_, id_cliente_ecxlusivo, tTipo_Documento, numfactura, puntos_acreditados);
                                            // The points service gets the document number built by
                                            // ObtenerNumeroDocumento, not the raw invoice number.
                                            string numero_documento            = ObtenerNumeroDocumento(FacturaDoc.NumeroFactura, frmIngresoCaja.TiposDocumentos.FacturaContado);
                                            
                                            bool resultado_str = new MisPuntosProxy(psConnection, this.sSucursal)
                                            {
                                                sSucursal = this.sSucursal
                                            }.AcreditarPuntos(numero_documento,
                                                                            total_sin_iva.ToString(),
                                                                            this.cCajero.CodigoCajero,
                                                                            FacturaDoc.Cliente_Exclusivo_ID.ToString(),
                                                                            Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.Factura,
                                                                            Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.CobroCtasXCobrar);
                                            if (!resultado_str)
                                            {
                                                // The outer catch rolls the transaction back;
                                                // rolling back here too would make its Rollback
                                                // throw inside the catch.
                                                throw new Exception("Error de acreditación de puntos.");
                                            }
                                        }
                                    }
                                    else if (tiene_experto)
                                    {
                                        // Expert points come from the base minus the mechanic
                                        // commission, before the multiplier. Example: 1135 - 135 =
                                        // 1000, and with factor 1.5 that gives 1500 points.
                                        total_sin_iva = total_sin_iva - comision_mecanico;

                                        if (FacturaDoc.Factor_Multiplicador_Puntos > 0)
                                        {
                                            total_sin_iva = Convert.ToInt32(total_sin_iva * FacturaDoc.Factor_Multiplicador_Puntos);
                                        }

                                        if (total_sin_iva > 0)
                                        {
                                            puntos_acreditados = total_sin_iva;
                                            puntos_acreditados_totales += puntos_acreditados;
                                            id_cliente_experto = FacturaDoc.Cliente_Experto_ID;
                                            AgregarAColaImpresionVoucherCliente(_id_cliente_voucher_, id_cliente_experto, tTipo_Documento, numfactura, puntos_acreditados);
                                            string numero_documento    =ObtenerNumeroDocumento(FacturaDoc.NumeroFactura, frmIngresoCaja.TiposDocumentos.FacturaContado);

                                            bool resultado_str = new MisPuntosProxy(psConnection, this.sSucursal)
                                            {
                                                sSucursal = this.sSucursal
                                            }.AcreditarPuntos(numero_documento,
                                                                            total_sin_iva.ToString(),
                                                                            this.cCajero.CodigoCajero,
                                                                            FacturaDoc.Cliente_Experto_ID.ToString(),
                                                                            Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.Factura,
                                                                            Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.CobroCtasXCobrar);
                                            if (!resultado_str)
                                            {
                                                throw new Exception("Error de acreditación de puntos.");
                                            }
                                        }
                                    }
                                }

                                // Runs for every invoice number in the list, whether or not points
                                // were credited for it.
                                ActualizarPuntosAcreditadosFactura(numfactura);

                            }


                            break;
                        case frmIngresoCaja.TiposDocumentos.CambioDevolucion:

                            // An exchange/return takes its client kind and mechanic commission
                            // from the invoice it refers to, found through this lookup.
                            string _numero_factura_ = ObtenerNumeroFacturaReferenciaCambioDevolucion(this.txtNumeroFactura.Text.Trim(), sSucursal);

                            FacturaDoc = new Factura(ref this.psConnection);
                            FacturaDoc.RecuperarRegistro(_numero_factura_, this.sSucursal);


                            if (FacturaDoc.Tipo_Factura == Factura.Tipo_Factura_.Normal)
                            {
                                tiene_canje = false;
                                tiene_exclusivo = false;
                                tiene_experto = false;
                                if (FacturaDoc.Cliente_Exclusivo_ID > 0 && FacturaDoc.Cliente_Experto_ID > 0)
                                {
                                    tiene_canje = true;
                                }
                                else if (FacturaDoc.Cliente_Exclusivo_ID > 0)
                                {
                                    tiene_exclusivo = true;
                                }
                                else if (FacturaDoc.Cliente_Experto_ID > 0)
                                {
                                    tiene_experto = true;
                                }


                                //recuperar total de cambio dev
                                CambioDevolucion _c_devolu = new CambioDevolucion(psConnection);
                                _c_devolu.RecuperarRegistro(this.txtNumeroFactura.Text.Trim(), sSucursal);
                                // The points base for an exchange/return is its own subtotal minus
                                // discount, not the referenced invoice's amounts.
                                total_sin_iva = Convert.ToInt32(_c_devolu.SubTotal - _c_devolu.Descuento);


                                Galnelin.Core.ComisionMecanico com = new Galnelin.Core.ComisionMecanico(ref psConnection);

                                com.RecuperarRegistro(_numero_factura_);
                                comision_mecanico = 0;
                                if (com.Recuperado)
                                {
                                    comision_mecanico = Convert.ToInt32(com.Comision);
                                }

                                // Same rules as for invoices. The voucher and the posting use the
                                // exchange/return's document number, and the posting type is
                                // Devolucion.
                                if (tiene_canje | tiene_exclusivo)
                                {
                                    if (FacturaDoc.Factor_Multiplicador_Puntos > 0)
                                    {
                                        total_sin_iva = Convert.ToInt32(total_sin_iva * FacturaDoc.Factor_Multiplicador_Puntos);
                                    }
                                    if (total_sin_iva > 0)
                                    {
                                        puntos_acreditados = total_sin_iva;
                                        puntos_acreditados_totales += puntos_acreditados;
                                        id_cliente_ecxlusivo = FacturaDoc.Cliente_Exclusivo_ID;
                                        AgregarAColaImpresionVoucherCliente(_id_cliente_voucher_, id_cliente_ecxlusivo, tTipo_Documento, _c_devolu.NumeroDocumento, puntos_acreditados);
                                        string numero_documento = ObtenerNumeroDocumento(_c_devolu.NumeroDocumento, frmIngresoCaja.TiposDocumentos.CambioDevolucion);

                                        bool resultado_str = new MisPuntosProxy(psConnection, this.sSucursal)
                                            .AcreditarPuntos(numero_documento,
                                                                        total_sin_iva.ToString(),
                                                                        this.cCajero.CodigoCajero,
                                                                        FacturaDoc.Cliente_Exclusivo_ID.ToString(),
                                                                        Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.Devolucion,
                                                                        Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.CobroCtasXCobrar);
                                        if (!resultado_str)
                                        {
                                            throw new Exception("Error de acreditación de puntos.");
                                        }
                                    }
                                }
                                else if (tiene_experto)
                                {
                                    total_sin_iva = total_sin_iva - comision_mecanico;

                                    if (FacturaDoc.Factor_Multiplicador_Puntos > 0)
                                    {
                                        total_sin_iva = Convert.ToInt32(total_sin_iva * FacturaDoc.Factor_Multiplicador_Puntos);
                                    }

                                    if (total_sin_iva > 0)
                                    {
                                        puntos_acreditados = total_sin_iva;
                                        puntos_acreditados_totales += puntos_acreditados;
                                        
                                        id_cliente_experto = FacturaDoc.Cliente_Experto_ID;
                                        AgregarAColaImpresionVoucherCliente(_id_cliente_voucher_, id_cliente_experto, tTipo_Documento, _c_devolu.NumeroDocumento, puntos_acreditados);
                                        string numero_documento = ObtenerNumeroDocumento(_c_devolu.NumeroDocumento, frmIngresoCaja.TiposDocumentos.CambioDevolucion);

                                        bool resultado_str = new MisPuntosProxy(psConnection, this.sSucursal)
                                            .AcreditarPuntos(numero_documento,
                                                                        total_sin_iva.ToString(),
                                                                        this.cCajero.CodigoCajero,
                                                                        FacturaDoc.Cliente_Experto_ID.ToString(),
                                                                        Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.Devolucion,
                                                                        Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.CobroCtasXCobrar);
                                        if (!resultado_str)
                                        {
                                            throw new Exception("Error de acreditación de puntos.");
                                        }
                                    }
                                }
                                // Gets the exchange/return number as typed, not the referenced
                                // invoice number, and only when the referenced invoice is normal.
                                ActualizarPuntosAcreditadosFactura(this.txtNumeroFactura.Text.Trim());
                            }
                            break;
                        default:
                            break;
                    }
                }



                // If the invoice read from txtNumeroFactura carries a cash box or cashier, those
                // replace the caja_id and cajero_id already in the form's fields.
                Factura _factura = new Factura(ref psConnection);
                _factura.RecuperarRegistro(this.txtNumeroFactura.Text.Trim());
                // If either value is non-empty, both fields are copied, so one of them may become
                // empty.
                if (!string.IsNullOrEmpty(_factura.cajaid) || !string.IsNullOrEmpty(_factura.cajeroid))
                {
                    cajero_id = _factura.cajeroid;
                    caja_id = _factura.cajaid;
                }

                int IdEncabezadoPago;
                // The header has to be saved first, because its returned ID links the payment
                // details and the list of paid documents to it.
                IdEncabezadoPago = this.GuardarEncabezado(this.txtNumeroFactura.Text.Trim(), this.sSucursal, caja_id, this.ValorInicialFactura, tTipo);
                this.GuardarDetallePago(IdEncabezadoPago,TipoDocumentoRef);
                this.GuardarDocumentosPagados(IdEncabezadoPago, tTipo);

                foreach (NumeroAndTipoDocumento documento in this.documentosA)
                {
                    // A blank document kind becomes 0 and matches no case. A non-numeric kind
                    // throws, which rolls the whole payment back.
                    int tipo_doc = string.IsNullOrEmpty(documento.TipoDocumento.Trim()) ? 0 : Convert.ToInt32(documento.TipoDocumento.Trim()) ;
                    switch (tipo_doc)
                    {
                        // Each handled kind (1 invoice, 3 receipt, 4 exchange/return, 5 credit
                        // note) has its own procedure that stamps caja_id and cajero_id on the
                        // document. All other kinds are left unchanged.
                        case 1:
                            //factura
                            PgSqlCommand cm1 = new PgSqlCommand("select * from public.v3_sp_update_caja_cajero_fact(:p_numerofact,:p_cajaid,:p_cajeroid);", psConnection);
                            cm1.Parameters.Add("p_numerofact", PgSqlType.VarChar).Value = documento.NumeroDocumento.Trim();
                            cm1.Parameters.Add("p_cajaid", PgSqlType.VarChar).Value = caja_id;
                            cm1.Parameters.Add("p_cajeroid", PgSqlType.VarChar).Value = cajero_id;
                            cm1.ExecuteScalar();

                            break;
                        case 3:
                            //recibo
                            PgSqlCommand cm2 = new PgSqlCommand("select * from public.v2_sp_update_caja_cajero_rec(:p_numerofact,:p_cajaid,:p_cajeroid);", psConnection);
                            cm2.Parameters.Add("p_numerofact", PgSqlType.VarChar).Value = documento.NumeroDocumento.Trim();
                            cm2.Parameters.Add("p_cajaid", PgSqlType.VarChar).Value = caja_id;
                            cm2.Parameters.Add("p_cajeroid", PgSqlType.VarChar).Value = cajero_id;
                            cm2.ExecuteScalar();
                            break;
                        case 4:
                            //cambio/devolucion
                            PgSqlCommand cm3 = new PgSqlCommand("select * from public.v2_sp_update_caja_cajero_cd(:p_numerocd,:p_cajaid,:p_cajeroid);", psConnection);
                            cm3.Parameters.Add("p_numerocd", PgSqlType.VarChar).Value = documento.NumeroDocumento.Trim();
                            cm3.Parameters.Add("p_cajaid", PgSqlType.VarChar).Value = caja_id;
                            cm3.Parameters.Add("p_cajeroid", PgSqlType.VarChar).Value = cajero_id;
                            cm3.ExecuteScalar();
                            break;
                        case 5:
                            //nota de credito
                            PgSqlCommand cm4 = new PgSqlCommand("select * from public.ft_actualiza_caja_cajero_nota_credito (:p_cajaid, :p_cajeroid, :p_num_nota );", psConnection);
                            cm4.Parameters.Add("p_num_nota", PgSqlType.VarChar).Value = documento.NumeroDocumento.Trim();
                            cm4.Parameters.Add("p_cajaid", PgSqlType.VarChar).Value = caja_id;
                            cm4.Parameters.Add("p_cajeroid", PgSqlType.VarChar).Value = cajero_id;
                            cm4.ExecuteScalar();
                            break;
                        default:
                            break;
                    }
                }

                // From here on the payment is saved. Later failures only show warnings and can't
                // undo it.
                tran.Commit();

                // Verificar vigencia y numero de boletos
                try
                {
                    // Raffle tickets are handled after the commit in their own try block, so a
                    // ticket or printing error leaves the saved payment intact.
                    int idSorteo = this.SorteoActivo();
                    if (idSorteo > 0)
                    {
                        // Tickets are only issued when the points step set an exclusive or expert
                        // client ID.
                        if (id_cliente_ecxlusivo > 0 || id_cliente_experto > 0)
                        {
                            Sorteo cSorteo = new Sorteo(psConnection);
                            cSorteo.RecuperarRegistro(idSorteo);
                            foreach (NumeroAndTipoDocumento documento in this.documentosA)
                            {
                                string num_documento = documento.NumeroDocumento;
                                Factura _factura_ = new Factura(ref psConnection);
                                // A document gets tickets only if it is found as a normal invoice
                                // and the seller check says it is not a call-center sale.
                                if (_factura_.RecuperarRegistro(num_documento) && _factura_.TipoFactura == Convert.ToInt32(Factura.Tipo_Factura_.Normal) && !VendedorEsCallCenter(_factura_.CodigoVendedor, _factura_.TicketID))
                                {
                                    // If an invoice has both client IDs and the raffle allows
                                    // exclusives, the exclusive client gets the tickets and the
                                    // expert branch is skipped.
                                    if (cSorteo.AplicaAExclusivo && _factura_.Cliente_Exclusivo_ID > 0)
                                    {
                                        #region Exclusivos
                                        // One ticket is issued for each full MontoParaParticipar
                                        // in the invoice total. Example: a total of 2500 with 1000
                                        // per ticket loops at 2500 and 1500 and stops at 500,
                                        // giving two tickets.
                                        for (decimal pTotal = _factura_.Total; pTotal >= cSorteo.MontoParaParticipar; pTotal -= cSorteo.MontoParaParticipar)
                                        {
                                            PgSqlCommand cm = new PgSqlCommand(@"select * from lealtad.sp_crear_boleto_para_cliente_v2(:p_sucursal,
                                                                                                            :p_numero_documento,
                                                                                                            :p_sorteo_id,
                                                                                                            :p_cliente_id)", psConnection);
                                            cm.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = this.sSucursal;
                                            cm.Parameters.Add("p_numero_documento", PgSqlType.VarChar).Value = num_documento.Trim();
                                            cm.Parameters.Add("p_sorteo_id", PgSqlType.Int).Value = idSorteo;
                                            cm.Parameters.Add("p_cliente_id", PgSqlType.Int).Value = _factura_.Cliente_Exclusivo_ID;
                                            // The database creates the ticket and returns its
                                            // number, which the report uses to print it.
                                            string num_boleto = cm.ExecuteScalar().ToString();

                                            Reporte.rptBoletodeRifa reporte = new Reporte.rptBoletodeRifa(psConnection, num_boleto.Trim(), idSorteo)
                                            {
                                                PageSettings =
                                                         {
                                                      PaperKind = System.Drawing.Printing.PaperKind.Letter
                                                  },
                                                Document =
                                                        {
                                                    Printer =
                                                                {
                                                        PrinterName = ""
                                                    }
                                                }
                                            };
                                            // The report is generated first, then the printer name
                                            // is set from configuration before printing.
                                            reporte.Run();
                                            // The printer comes from the impresora_termica_caja
                                            // app setting, read again for each ticket.
                                            string impresora = ConfigurationSettings.AppSettings["impresora_termica_caja"];
                                            reporte.Document.Printer.PrinterName = impresora;
                                            reporte.Document.Print(false, false);
                                        }
                                        #endregion
                                    }
                                    else if (cSorteo.AplicaAExperto && _factura_.Cliente_Experto_ID > 0)
                                    {
                                        #region Expertos
                                        for (decimal pTotal = _factura_.Total; pTotal >= cSorteo.MontoParaParticipar; pTotal -= cSorteo.MontoParaParticipar)
                                        {
                                            PgSqlCommand cm = new PgSqlCommand(@"select * from lealtad.sp_crear_boleto_para_cliente_v2(:p_sucursal,
                                                                                                            :p_numero_documento,
                                                                                                            :p_sorteo_id,
                                                                                                            :p_cliente_id)", psConnection);
                                            cm.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = this.sSucursal;
                                            cm.Parameters.Add("p_numero_documento", PgSqlType.VarChar).Value = num_documento.Trim();
                                            cm.Parameters.Add("p_sorteo_id", PgSqlType.Int).Value = idSorteo;
                                            cm.Parameters.Add("p_cliente_id", PgSqlType.Int).Value = _factura_.Cliente_Experto_ID;
                                            string num_boleto = cm.ExecuteScalar().ToString();

                                            Reporte.rptBoletodeRifa reporte = new Reporte.rptBoletodeRifa(psConnection, num_boleto.Trim(), idSorteo) { PageSettings = { PaperKind = System.Drawing.Printing.PaperKind.Letter }, Document = { Printer = { PrinterName = "" } } };
                                            reporte.Run();
                                            string impresora = ConfigurationSettings.AppSettings["impresora_termica_caja"];
                                            reporte.Document.Printer.PrinterName = impresora;
                                            reporte.Document.Print(false, false);
                                        }
                                        #endregion
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception Err)
                {
                    // Any ticket error stops the remaining tickets but only shows a warning, and
                    // the dialog still goes on to the drawer and to DialogResult.OK.
                    CajaDialogo.Warning($"Ocurrio un error con la impresion de boletos: {Err.Message}");
                }
                // The drawer opens only after the payment is saved and tickets are handled, and it
                // is never reached on a failed save. A drawer failure only warns: the payment is
                // already committed.
                try
                {
                    AbrirCajaElectronica();
                }
                catch (Exception Err)
                {
                    CajaDialogo.Warning($"No se pudo abrir la caja registradora: {Err.Message}");
                }
                string LineaImpresion96 = "";
                try
                {
                    // A missing ImpresoraFacturaDefault key makes ToString fail on null. The catch
                    // turns that into an empty string, which skips the message.
                    LineaImpresion96 = ConfigurationSettings.AppSettings["ImpresoraFacturaDefault"].ToString();
                }
                catch
                {
                    LineaImpresion96 = "";
                }

                if (!string.IsNullOrEmpty(LineaImpresion96))
                {
                    // The points confirmation appears only for the Termico_rpt_Dinamico setting
                    // and only when points were credited.
                    if (LineaImpresion96 == "Termico_rpt_Dinamico" && puntos_acreditados_totales > 0)
                    {
                        MessageBox.Show("Guardado Satisfactorio, Puntos acreditados al cliente : " + puntos_acreditados_totales, "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // Setting DialogResult tells the caller the payment was saved, and it closes the
                // form when it was shown with ShowDialog.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception Err)
            {
                // Undoes the points, header, details and cash-register updates done so far. The
                // form stays open so the user can try again.
                tran.Rollback();
                CajaDialogo.Error($"Ocurrio un Error al tratar de Salvar los datos!\n{Err.Message}");

            }

        }
        /// <summary>
        /// Tells the database to refresh the credited-points data for one invoice number. It runs
        /// on psConnection, inside the payment transaction when called from Accept.
        /// </summary>
        private void ActualizarPuntosAcreditadosFactura(string p_numero_factura)
        {

            PgSqlCommand c = new PgSqlCommand("select * from public.ft_mant_actualiza_puntos_acreditado_factura_cliente_lealtad(:p_numerofactura);", psConnection);
            c.Parameters.Add("p_numerofactura", PgSqlType.VarChar).Value = p_numero_factura;
            c.ExecuteScalar();
        }

        /// <summary>
        /// Asks the database whether the seller code and ticket ID belong to a call center.
        /// Call-center invoices get no raffle tickets.
        /// </summary>
        private bool VendedorEsCallCenter(string p_codigoVendedor, int p_id_ticker)
        {

            PgSqlCommand c = new PgSqlCommand("select * from public.ft_proc_devuelve_booleno_vendedor_ticks(:p_id_ticker,:p_codigoVendedor);", psConnection);
            c.Parameters.Add("p_id_ticker", PgSqlType.Int).Value = p_id_ticker;
            c.Parameters.Add("p_codigoVendedor", PgSqlType.VarChar).Value = p_codigoVendedor;

            try
            {
                return Convert.ToBoolean(c.ExecuteScalar());
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("Error al intentar verificar vendedor para los boletos Error: " + ex.Message);
                // An error reports false, meaning not call center, so the invoice can still
                // receive raffle tickets.
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Only the first document in documentosA is checked, because the loop returns on its first
        /// pass. An empty list gives false.
        /// </summary>
        private bool DocumentosPendientesImpresion()
        {
            foreach (NumeroAndTipoDocumento _documento in this.documentosA)
            {
                // A blank kind is passed as 0, so the check depends only on TipoDocumentoCargado.
                int _tipo = string.IsNullOrEmpty(_documento.TipoDocumento.Trim()) ? 0 : Convert.ToInt32(_documento.TipoDocumento.Trim());
                return this.RevisarSiDocumentoPendienteImprimir(_documento.NumeroDocumento.Trim(), _tipo);
            }
            return false;
        }

        /// <summary>
        /// Returns true when the document exists at this branch and has no successful print yet. It
        /// checks as an invoice and/or as an exchange/return.
        /// </summary>
        private bool RevisarSiDocumentoPendienteImprimir(string nFacturaImprimir, int Tipo)
        {
            // Overwrites TipoDocumentoCargado from TipoDocumentoRef on every call, so the kind
            // codes tested below come from the form's document kind.
            this.TipoDocumentoCargado = this.TipoDocumento(this.TipoDocumentoRef).ToString().Trim();
            // Matches either the form's kind or the passed kind. Both this check and the
            // exchange/return check below can run for the same number.
            if (this.TipoDocumentoCargado == "FACT" || Tipo == 1)
            {
                Factura _factura = new Factura(ref psConnection);
                if (_factura.RecuperarRegistro(nFacturaImprimir, this.sSucursal))
                {
                    if (_factura.Cantidad_Impresiones_Con_Exito <= 0)
                    {
                        return true;
                    }
                }
            }

            // Exchange/return lookups trim the number. A record that isn't found makes this check
            // give false.
            if (this.TipoDocumentoCargado == "C/D" || Tipo == 4)
            {
                CambioDevolucion cd = new CambioDevolucion(this.psConnection);
                if (cd.RecuperarRegistro(nFacturaImprimir.Trim(), this.sSucursal))
                {
                    if (cd.Cantidad_Impresiones_Con_Exito <= 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the client name for a document number from the database and returns the scalar
        /// result as text.
        /// </summary>
        private string recupera_nombre_cliente(string numero_doc)
        {
            PgSqlCommand c = new PgSqlCommand("select * from public.sp_devuelve_nombre_cliente_en_documento(:p_numero_documento)", psConnection);
            c.Parameters.Add("p_numero_documento", PgSqlType.VarChar).Value = numero_doc;
            return c.ExecuteScalar().ToString();
        }



    }
}
