/*
 * Handles edits in the grFormaPago payment grid. Each grid row is one payment line, with a type
 * code in tipoemisor, an amount in DetallePago, a tax in Impuesto and a row key in index. An
 * amount edit is routed by type code: types 1, 2, 11 and 15 open a dialog to collect details, and
 * the other codes are recorded directly. An accepted payment is mirrored into one of three
 * form-level DataTables: dtTarjetas and dtCheques are keyed by the row's index, and dtEfectivo by
 * the type code. A refused, cancelled or zero payment clears the row and drops its record. Every
 * branch that writes grid cells first turns off the grid's AfterCellUpdate and BeforeCellUpdate
 * events and turns them back on afterwards, then refreshes totals through CalcularSaldo and, in
 * most amount branches, CalcularCambio.
 */
using System;
using System.Collections.Generic;
using System.Printing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Devart.Data.PostgreSql;
using DevExpress.XtraPrinting;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmSeleccioneFormaPago : Form

    {
        #region Eventos

        /// <summary>
        /// Runs after the grid commits a cell edit. Only the DetallePago, descripcion and Impuesto
        /// columns are handled, and edits to any other column do nothing. The new value is read
        /// from e.Cell, but every other cell is read and written through grFormaPago.ActiveRow.
        /// </summary>
        private void grFormaPago_AfterCellUpdate(object sender, CellEventArgs e)
        {

            // Amount edit. The trimmed type code picks one branch below. Each branch ends in
            // return, so only one of them runs for a given edit.
            if (e.Cell.Column.Key == "DetallePago")
            {
                // The type code as text, read with ToString on the cell value. It is trimmed
                // further down, so a padded code such as "1 " still matches the branch for "1".
                var miEmisor = grFormaPago.ActiveRow.Cells["tipoemisor"].Value.ToString();

                // When the form's CeldaConError field holds a cell, the user is asked for a valid
                // amount and that cell is set to zero. The balance is then recomputed and the rest
                // of this branch is skipped. The field itself is not cleared in this method.
                if (CeldaConError != null)
                {
                    MessageBox.Show("Debe ingresar un monto valido!");
                    // Writing a cell value raises the grid's update events, so both are switched
                    // off around the write to stop it re-entering this handler. The same pairing
                    // appears before every cell write in this method.
                    grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                    grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);
                    CeldaConError.Value = 0;
                    grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                    grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                    CalcularSaldo();
                    return;
                }

                // Row key that links this grid row to its record in dtTarjetas. It is converted to
                // int, so the index cell must hold a number.
                var iIndexFila = Convert.ToInt32(grFormaPago.ActiveRow.Cells["index"].Value);

                if (!string.IsNullOrEmpty(miEmisor))
                {
                    miEmisor = miEmisor.Trim();
                }
                

                // Type 1 goes through frmPagoTarjetasCredito only when the amount is positive. A
                // zero or negative amount clears the row instead, and no dialog is shown.
                if(miEmisor == "1")
                {

                    if(Convert.ToDecimal(e.Cell.Value) > 0)
                    {
                        // The dialog receives the connection, the total due from
                        // txtMontoACancelar, the amount just entered and the form's sSucursal
                        // value.
                        var formPagoTarjeta = new frmPagoTarjetasCredito(psConnection, Convert.ToDecimal(txtMontoACancelar.Value), Convert.ToDecimal(e.Cell.Value), sSucursal);

                        // Any dialog result other than Cancel is taken as acceptance, not only OK.
                        if (formPagoTarjeta.ShowDialog(this) != DialogResult.Cancel)
                        {
                            // Events stay off through all the writes below, including the
                            // recalculations, and are turned back on only at the end of this
                            // block.
                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                            // The entered amount is replaced by the dialog's
                            // txtMontoCreditoGravado, and the row's tax becomes the dialog's
                            // txtISVTarjeta. The row's amount can therefore differ from what was
                            // typed.
                            e.Cell.Value = formPagoTarjeta.txtMontoCreditoGravado.Value.ToString();
                            grFormaPago.ActiveRow.Cells["Impuesto"].Value = formPagoTarjeta.txtISVTarjeta.Value;
                            grFormaPago.ActiveRow.Cells["marcada"].Value = true;

                            DataRow miFila = null;
                            // Looks for this row's earlier card record by index. If several
                            // records match, the last one found is the one removed.
                            foreach (DataRow dr in dtTarjetas.Rows)
                            {

                                if (Convert.ToInt32(dr["index"]) == iIndexFila)
                                {
                                    miFila = dr;
                                }

                            }

                            // Removing the old record before adding the new one keeps a single
                            // card record per grid row when the same amount is edited again.
                            if (miFila != null)
                            {
                                dtTarjetas.Rows.Remove(miFila);
                                dtTarjetas.AcceptChanges();
                            }

                            // Card record laid out by column position: txtNumeroIdentidad text at
                            // slot 2, cmbEmisorTarjetaCredito value at 6, txtMontoCreditoGravado
                            // at 7, the row index at 8, the row tax at 9 and the
                            // txttarjetaUltimos4Digitos text at 10. The other slots are empty
                            // strings. The Impuesto branch rebuilds records in this same layout,
                            // so the two must change together.
                            object[] obj_Datos ={
                                "",
                                "",
                                formPagoTarjeta.txtNumeroIdentidad.Text.Trim(),
                                "",
                                "",
                                "",
                                formPagoTarjeta.cmbEmisorTarjetaCredito.Value,
                                formPagoTarjeta.txtMontoCreditoGravado.Value,
                                grFormaPago.ActiveRow.Cells["index"].Value,
                                grFormaPago.ActiveRow.Cells["Impuesto"].Value,
                                formPagoTarjeta.txttarjetaUltimos4Digitos.Text.Trim()
                            };

                            // Rows.Add with an object array fills columns in order, so the array
                            // must match the column order of dtTarjetas. Both totals are refreshed
                            // only after the new record is in place.
                            dtTarjetas.Rows.Add(obj_Datos);
                            dtTarjetas.AcceptChanges();
                            CalcularSaldo();
                            CalcularCambio();

                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                        }
                        else
                        {
                            // A cancelled card dialog unmarks the row, zeroes its amount, tax and
                            // commission, and drops its card record. Only CalcularSaldo runs on
                            // this path, not CalcularCambio.
                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                            grFormaPago.ActiveRow.Cells["marcada"].Value = false;
                            grFormaPago.ActiveRow.Cells["DetallePago"].Value = 0;
                            grFormaPago.ActiveRow.Cells["Impuesto"].Value = 0;
                            grFormaPago.ActiveRow.Cells["comision_extraf"].Value = 0;

                            // Same lookup by index as in the accepted path, so a cancel after an
                            // earlier acceptance removes that earlier card record.
                            DataRow miFila = null;
                            foreach (DataRow dr in dtTarjetas.Rows)
                            {

                                if (Convert.ToInt32(dr["index"]) == iIndexFila)
                                {
                                    miFila = dr;
                                }

                            }

                            if (miFila != null)
                            {
                                dtTarjetas.Rows.Remove(miFila);
                                dtTarjetas.AcceptChanges();
                            }

                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                            CalcularSaldo();
                        }

                    }
                    else
                    {

                        // A zero or negative card amount clears the row the same way as a cancel,
                        // and then refreshes both the balance and the change.
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                        grFormaPago.ActiveRow.Cells["marcada"].Value = false;
                        grFormaPago.ActiveRow.Cells["DetallePago"].Value = 0;
                        grFormaPago.ActiveRow.Cells["Impuesto"].Value = 0;
                        grFormaPago.ActiveRow.Cells["comision_extraf"].Value = 0;

                        DataRow miFila = null;
                        foreach (DataRow dr in dtTarjetas.Rows)
                        {

                            if (Convert.ToInt32(dr["index"]) == iIndexFila)
                            {
                                miFila = dr;
                            }

                        }

                        if (miFila != null)
                        {
                            dtTarjetas.Rows.Remove(miFila);
                            dtTarjetas.AcceptChanges();
                        }

                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                        CalcularSaldo();
                        CalcularCambio();
                    }

                    return;
                }


                // Type 11 always shows frmSeleccionEmisorDepositoACuenta, even for a zero amount.
                // It continues only when the user closes that dialog with OK.
                if(miEmisor == "11")
                {
                    //aqui procesamos renglon de depositos a cuenta
                    //frmSeleccionEmisorDepositoACuenta
                    bool continuarProcesando = false;
                    var formCuentasBancarias = new SistemaLealtad.frmSeleccionEmisorDepositoACuenta(psConnection,UserActual);
                    // The dialog is opened without an owner here, unlike the card and cheque
                    // dialogs, and is centered on the parent.
                    formCuentasBancarias.StartPosition = FormStartPosition.CenterParent;
                    if (formCuentasBancarias.ShowDialog() == DialogResult.OK)
                    {
                        // sCuentaBancaria and iCodigoBanco are form fields, so the choice outlives
                        // this call. After a cancel they keep whatever an earlier OK stored.
                        sCuentaBancaria = formCuentasBancarias.CuentaSeleccionada;
                        iCodigoBanco = formCuentasBancarias.CodigoBancoSeleccionado;
                        continuarProcesando = true;
                    }

                    // Any non-zero amount, negative included, is accepted here, while the card and
                    // cheque branches need a positive one.
                    if((Convert.ToDecimal(e.Cell.Value) != 0) && continuarProcesando == true)
                    {
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);
                        // The chosen bank code and account are written into the row itself. This
                        // path adds no record to dtEfectivo.
                        grFormaPago.ActiveRow.Cells["marcada"].Value = true;
                        grFormaPago.ActiveRow.Cells["codigo_banco"].Value = iCodigoBanco;
                        grFormaPago.ActiveRow.Cells["cuenta"].Value = sCuentaBancaria;

                        

                        // On this path the totals are recomputed while the grid events are still
                        // switched off.
                        CalcularSaldo();
                        CalcularCambio();
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                    }
                    else
                    {
                        // A zero amount or a cancelled account choice clears the row and removes
                        // any dtEfectivo record stored under code 11.
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);
                        grFormaPago.ActiveRow.Cells["marcada"].Value = false;
                        grFormaPago.ActiveRow.Cells["DetallePago"].Value = 0;
                        grFormaPago.ActiveRow.Cells["Impuesto"].Value = 0;
                        grFormaPago.ActiveRow.Cells["comision_extraf"].Value = 0;

                        DataRow miFilaEfectivo = null;
                        foreach (DataRow dr in dtEfectivo.Rows)
                        {

                            if (dr["Emisor"].ToString() == miEmisor)
                            {
                                miFilaEfectivo = dr;
                            }
                        }

                        if (miFilaEfectivo != null)
                        {
                            dtEfectivo.Rows.Remove(miFilaEfectivo);
                            dtEfectivo.AcceptChanges();
                        }
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                        CalcularSaldo();
                        CalcularCambio();
                    }

                    return;
                }

                // Type 15 acts only on a non-zero amount. With zero it returns at once, and the
                // row keeps its previous values, including marcada and the extraf cells.
                if(miEmisor == "15")
                {
                    //aqui debemos procesar la forma de pago "Extra Financiamiento" 
                    //para devolver el resultado a la forma de pago

                    if (Convert.ToDecimal(e.Cell.Value) != 0)
                    {
                        // frmDatosExtraFinanciamiento receives the connection, the user, the
                        // branch value, the entered amount, the total in txtMontoACancelar and
                        // txtValorInicial.
                        var formDatosExtraFinanciamiento = new Galnelin.CuentasxCobrar.frmDatosExtraFinanciamiento(psConnection, UserActual, sSucursal, Convert.ToDecimal(e.Cell.Value), Convert.ToDecimal(txtMontoACancelar.Value), Convert.ToDecimal(txtValorInicial.Value));
                        formDatosExtraFinanciamiento.StartPosition = FormStartPosition.CenterScreen;
                        if(formDatosExtraFinanciamiento.ShowDialog() == DialogResult.OK)
                        {
                            //Si el usuario completa los datos extra, procesamos la informacion
                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                            //Asignamos los datos completados a la fila seleccionada de la forma de pago
                            grFormaPago.ActiveRow.Cells["codigo_emisor_extraf"].Value = formDatosExtraFinanciamiento.EmisorIdSeleccionado;
                            // The row's extraf cells, tax and identidad_num are filled from the
                            // dialog. DetallePago is then replaced by the deposit value: entering
                            // 1000 with a dialog deposit of 950 leaves 950 as the row amount.
                            grFormaPago.ActiveRow.Cells["comision_extraf"].Value = formDatosExtraFinanciamiento.txtComision.Value;
                            grFormaPago.ActiveRow.Cells["deposito_extraf"].Value = formDatosExtraFinanciamiento.txtDeposito.Value;
                            grFormaPago.ActiveRow.Cells["deposito_extraf_contabilidad"].Value = formDatosExtraFinanciamiento.DepositoContabilidad;
                            grFormaPago.ActiveRow.Cells["Impuesto"].Value = formDatosExtraFinanciamiento.txtImpuesto.Value;
                            //El deposito es un ajuste contable de efectivo lo agregamos para enseñar al cliente
                            grFormaPago.ActiveRow.Cells["DetallePago"].Value = formDatosExtraFinanciamiento.txtDeposito.Value;
                            grFormaPago.ActiveRow.Cells["marcada"].Value = true;
                            grFormaPago.ActiveRow.Cells["identidad_num"].Value = formDatosExtraFinanciamiento.txtIdentidad.Value;


                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);

                        }
                        else
                        {
                            // On cancel every extraf cell, the tax and the amount are reset, with
                            // codigo_emisor_extraf set to DBNull. Any dtEfectivo record under code
                            // 15 is removed as well.
                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);
                            grFormaPago.ActiveRow.Cells["marcada"].Value = false;
                            grFormaPago.ActiveRow.Cells["codigo_emisor_extraf"].Value = DBNull.Value;
                            grFormaPago.ActiveRow.Cells["comision_extraf"].Value = 0;
                            grFormaPago.ActiveRow.Cells["deposito_extraf"].Value = 0;
                            grFormaPago.ActiveRow.Cells["deposito_extraf_contabilidad"].Value = 0;
                            grFormaPago.ActiveRow.Cells["Impuesto"].Value = 0;
                            grFormaPago.ActiveRow.Cells["DetallePago"].Value = 0;

                            DataRow miFilaEfectivo = null;
                            foreach (DataRow dr in dtEfectivo.Rows)
                            {

                                if (dr["Emisor"].ToString() == miEmisor)
                                {
                                    miFilaEfectivo = dr;
                                }
                            }

                            if (miFilaEfectivo != null)
                            {
                                dtEfectivo.Rows.Remove(miFilaEfectivo);
                                dtEfectivo.AcceptChanges();
                            }

                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                        }


                        // Both outcomes of the dialog reach this point, so the totals are
                        // refreshed after the events are back on.
                        CalcularSaldo();
                        CalcularCambio();
                        return;
                    }

                    return;
                }

                // Type 0 marks a non-zero amount and keeps a single dtEfectivo record under code
                // 0. A zero amount clears the row.
                if(miEmisor=="0")
                {

                    //aqui puede aceptar efectivo
                    if (Convert.ToDecimal(e.Cell.Value) != 0)
                    {
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                        grFormaPago.ActiveRow.Cells["marcada"].Value = true;


                        // The previous code 0 record is removed first. CalcularSaldo and
                        // CalcularCambio then run before the new record is built, because that
                        // record reads txtCambio as it stands after the refresh.
                        DataRow miFila = null;
                        foreach (DataRow dr in dtEfectivo.Rows)
                        {

                            if (dr["Emisor"].ToString() == miEmisor)
                            {
                                miFila = dr;
                            }
                        }

                        if(miFila != null)
                        {
                                dtEfectivo.Rows.Remove(miFila);
                                dtEfectivo.AcceptChanges();
                        }

                        CalcularSaldo();
                        CalcularCambio();
                       
                            // The stored amount is the entered amount less txtCambio: with 500
                            // entered and 50 in txtCambio, the record holds 450.
                            object[] obj_Datos ={
                            "",
                            "",
                            "",
                            "",
                            "",
                                "",
                              miEmisor,
                             Convert.ToDecimal(e.Cell.Value)
                                 - Convert.ToDecimal(txtCambio.Value),


                        };

                        // The eight items fill the leading columns of dtEfectivo by position, with
                        // empty strings, then the type code at slot 6 and the net amount at slot
                        // 7. Lookups find these records by their Emisor column.
                        dtEfectivo.Rows.Add(obj_Datos);
                        dtEfectivo.AcceptChanges();



                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                    }
                    else
                    {
                        // A zero amount unmarks the row, zeroes its amount, tax and commission,
                        // and drops the code 0 record.
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                        grFormaPago.ActiveRow.Cells["marcada"].Value = false;
                        grFormaPago.ActiveRow.Cells["DetallePago"].Value = 0;
                        grFormaPago.ActiveRow.Cells["Impuesto"].Value = 0;
                        grFormaPago.ActiveRow.Cells["comision_extraf"].Value = 0;


                        DataRow miFila = null;
                        foreach (DataRow dr in dtEfectivo.Rows)
                        {

                            if (dr["Emisor"].ToString() == miEmisor)
                            {
                                miFila = dr;
                            }

                        }

                        if (miFila != null)
                        {
                            dtEfectivo.Rows.Remove(miFila);
                            dtEfectivo.AcceptChanges();
                        }

                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                        CalcularSaldo();
                        CalcularCambio();
                    }
                    return;
                }
                
                
                
                // Type 2 opens frmPagoCheque for a positive amount. Only OK accepts it, and any
                // other dialog result clears the row.
                if(miEmisor=="2")
                {

                    if (Convert.ToDecimal(e.Cell.Value) > 0)
                    {
                        //Si es mayor a 0 se debe desplegar la forma de pago de cheques

                        var formPagoCheque = new frmPagoCheque(psConnection, Convert.ToDecimal(txtMontoACancelar.Value), Convert.ToDecimal(e.Cell.Value));
                       
                        formPagoCheque.txtNombreDueño.Focus();

                        if (formPagoCheque.ShowDialog(this) == DialogResult.OK)
                        {
                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                            // The row amount becomes the dialog's txtmontoCheque value, so a
                            // changed cheque amount in the dialog overrides what was typed in the
                            // grid.
                            e.Cell.Value = formPagoCheque.txtmontoCheque.Value.ToString();
                            grFormaPago.ActiveRow.Cells["marcada"].Value = true;
                            
                            var index = grFormaPago.ActiveRow.Cells["index"].Value;

                            DataRow miFila = null;
                            foreach (DataRow dr in dtCheques.Rows)
                            {
                                // If the index of one record cannot be converted, the exception is
                                // swallowed and the search moves on to the next record.
                                try
                                {
                                    if(Convert.ToInt32(dr["index"]) == Convert.ToInt32(index))
                                    {
                                        miFila = dr;
                                    }
                                }
                                catch
                                {
                                }
                                
                            }

                            if(miFila!=null)
                            {
                                dtCheques.Rows.Remove(miFila);
                                dtCheques.AcceptChanges();
                            }
                            
                        // Built from the first row of the dialog's dtDatosCheques, so that table
                        // must hold at least one row after OK. The grid index goes last, at slot
                        // 8, and is the key that the cheque lookups compare against.
                        object[] obj_Datos ={
                        formPagoCheque.dtDatosCheques.Rows[0]["NombreDueño"],
                        formPagoCheque.dtDatosCheques.Rows[0]["IdentidadPortador"],
                        formPagoCheque.dtDatosCheques.Rows[0]["NombrePortador"],
                        formPagoCheque.dtDatosCheques.Rows[0]["TelefonoPortador"],
                        formPagoCheque.dtDatosCheques.Rows[0]["EmisorCheque"],
                        formPagoCheque.dtDatosCheques.Rows[0]["NombreEmisorCheque"],
                        formPagoCheque.dtDatosCheques.Rows[0]["MontoCheque"],
                        formPagoCheque.dtDatosCheques.Rows[0]["FechaCheque"],
                        grFormaPago.ActiveRow.Cells["index"].Value,

                        };
                            
                            // The new cheque record replaces the one removed just above, which
                            // leaves one record per grid row.
                            dtCheques.Rows.Add(obj_Datos);
                        dtCheques.AcceptChanges();
                            CalcularSaldo();
                            CalcularCambio();

                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                        }
                        else
                        {

                            // A cheque dialog closed without OK unmarks the row and zeroes only
                            // its amount. Impuesto and comision_extraf keep their values, and the
                            // cheque record for this index is removed.
                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                            grFormaPago.ActiveRow.Cells["marcada"].Value = false;
                            grFormaPago.ActiveRow.Cells["DetallePago"].Value = 0;

                            var index = grFormaPago.ActiveRow.Cells["index"].Value;
                            DataRow miFila = null;
                            foreach (DataRow dr in dtCheques.Rows)
                            {

                                if (Convert.ToInt32(dr["index"]) == Convert.ToInt32(index))
                                {
                                    miFila = dr;
                                }

                            }

                            if (miFila != null)
                            {
                                dtCheques.Rows.Remove(miFila);
                                dtCheques.AcceptChanges();
                            }

                            grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                            grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                            CalcularSaldo();
                            CalcularCambio();
                        }
                    }
                    else
                    {

                        // A zero or negative cheque amount clears the amount, tax and commission,
                        // and drops the cheque record for this index.
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                        grFormaPago.ActiveRow.Cells["marcada"].Value = false;
                        grFormaPago.ActiveRow.Cells["DetallePago"].Value = 0;
                        grFormaPago.ActiveRow.Cells["Impuesto"].Value = 0;
                        grFormaPago.ActiveRow.Cells["comision_extraf"].Value = 0;


                        var index = grFormaPago.ActiveRow.Cells["index"].Value;
                        DataRow miFila = null;
                        foreach (DataRow dr in dtCheques.Rows)
                        {
                            if (Convert.ToInt32(dr["index"]) == Convert.ToInt32(index))
                            {
                                miFila = dr;
                            }

                        }

                        if (miFila != null)
                        {
                            dtCheques.Rows.Remove(miFila);
                            dtCheques.AcceptChanges();
                        }

                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                        CalcularSaldo();
                        CalcularCambio();
                    }
                    return;
                }
  
                // A credit note is always marked and recorded, whatever the amount, including
                // zero. An earlier record of this row in dtEfectivo is replaced.
                if(miEmisor=="7")
                {

                    // The events are switched off for the whole block, including the
                    // recalculations and the record insert.
                    grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                    grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                    grFormaPago.ActiveRow.Cells["marcada"].Value = true;


                    DataRow miFila = null;
                    foreach (DataRow dr in dtEfectivo.Rows)
                    {

                        if (dr["Emisor"].ToString() == miEmisor)
                        {
                            miFila = dr;
                        }
                    }

                    if (miFila != null)
                    {
                        dtEfectivo.Rows.Remove(miFila);
                        dtEfectivo.AcceptChanges();
                    }

                    // As with type 0, the totals are refreshed before the record is built, so the
                    // record holds the entered amount less the resulting txtCambio. With 0 entered
                    // and 20 in txtCambio, the record holds -20.
                    CalcularSaldo();
                    CalcularCambio();

                    object[] obj_Datos ={
                        "",
                        "",
                        "",
                        "",
                        "",
                            "",
                          miEmisor,
                         Convert.ToDecimal(e.Cell.Value)
                             - Convert.ToDecimal(txtCambio.Value),


                    };

                    // Uses the same eight-slot dtEfectivo layout as the type 0 record.
                    dtEfectivo.Rows.Add(obj_Datos);
                    dtEfectivo.AcceptChanges();



                    grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                    grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                    
                    return;
                }

               
                //Restamos el valor de cambio, debido al exceso de pago en efectivo

                if (Convert.ToDecimal(e.Cell.Value) != 0)
                {
                    // Every type code not handled above takes this path. A non-zero amount is
                    // marked and stored in dtEfectivo under its own code, replacing that code's
                    // earlier record, so two grid rows with the same code end up sharing one
                    // record.
                    grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                    grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                    grFormaPago.ActiveRow.Cells["marcada"].Value = true;
                    DataRow miFila = null;
                    foreach (DataRow dr in dtEfectivo.Rows)
                    {

                        if (dr["Emisor"].ToString() == miEmisor)
                        {
                            miFila = dr;
                        }
                    }

                    if (miFila != null)
                    {
                        dtEfectivo.Rows.Remove(miFila);
                        dtEfectivo.AcceptChanges();
                    }

                    CalcularSaldo();
                    CalcularCambio();
                    
                    // Follows the same net-amount rule and eight-slot layout as the type 0 record,
                    // and is built after the refresh for the same reason.
                    object[] obj_Datos2 ={
                            "",
                            "",
                            "",
                            "",
                            "",
                            "",
                        miEmisor,
                       Convert.ToDecimal(e.Cell.Value)
                       - Convert.ToDecimal(txtCambio.Value),


                    };

                    dtEfectivo.Rows.Add(obj_Datos2);
                    dtEfectivo.AcceptChanges();

                    grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                    grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);

                }
                else
                {

                    // A zero amount unmarks the row, zeroes its amount, tax and commission, and
                    // removes the dtEfectivo record for this code.
                    grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                    grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                    grFormaPago.ActiveRow.Cells["marcada"].Value = false;
                    grFormaPago.ActiveRow.Cells["DetallePago"].Value = 0;
                    grFormaPago.ActiveRow.Cells["Impuesto"].Value = 0;
                    grFormaPago.ActiveRow.Cells["comision_extraf"].Value = 0;

                    DataRow miFila = null;
                    foreach (DataRow dr in dtEfectivo.Rows)
                    {

                        if (dr["Emisor"].ToString() == miEmisor)
                        {
                            miFila = dr;
                        }

                    }

                    if (miFila != null)
                    {
                        dtEfectivo.Rows.Remove(miFila);
                        dtEfectivo.AcceptChanges();
                    }

                    grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                    grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                    CalcularSaldo();
                    CalcularCambio();
                }

                return;
            }

            // Choosing a payment type resets the row. It takes the type from cmbFormaPago, a fresh
            // index from ObtenerIndex, and zero amount, tax and commission. The detail record of
            // the old type (card or cheque by the old index, cash-style by the old emisor code) is
            // removed first, so it is not counted or saved any more.
            if (e.Cell.Column.Key == "descripcion")
            {
                // ObtenerIndex is called before the old index is read. Its result is written to
                // the row only after the old record has been found using the old index.
                var IndexRenglon = ObtenerIndex();
                grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                var EmisorAnterior = Convert.ToString(grFormaPago.ActiveRow.Cells["tipoemisor"].Value).Trim();
                var IndexAnterior = Convert.ToString(grFormaPago.ActiveRow.Cells["index"].Value);
                // The table holding the old record is chosen from the old type code: 1 selects
                // dtTarjetas, 2 selects dtCheques, and any other code selects dtEfectivo.
                DataTable dtAnterior = EmisorAnterior == "1" ? dtTarjetas : EmisorAnterior == "2" ? dtCheques : dtEfectivo;
                DataRow miFila = null;
                foreach (DataRow dr in dtAnterior.Rows)
                {
                    // Records in dtEfectivo are matched by type code, and the others by index
                    // compared as text. If several match, the last one is removed.
                    if (dtAnterior == dtEfectivo ? dr["Emisor"].ToString() == EmisorAnterior : dr["index"].ToString() == IndexAnterior)
                    {
                        miFila = dr;
                    }
                }

                if (miFila != null)
                {
                    dtAnterior.Rows.Remove(miFila);
                    dtAnterior.AcceptChanges();
                }

                // The new type comes from the cmbFormaPago value, not from the edited cell. Cells
                // not listed here, such as codigo_emisor_extraf, deposito_extraf, codigo_banco and
                // cuenta, keep their values, and the totals are not recomputed in this branch.
                grFormaPago.ActiveRow.Cells["tipoemisor"].Value = cmbFormaPago.Value;
                grFormaPago.ActiveRow.Cells["marcada"].Value = false;

                grFormaPago.ActiveRow.Cells["DetallePago"].Value =0;
                grFormaPago.ActiveRow.Cells["Impuesto"].Value = 0;
                grFormaPago.ActiveRow.Cells["index"].Value = IndexRenglon;
                grFormaPago.ActiveRow.Cells["comision_extraf"].Value = 0;
                grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                return;
            }

            // A tax edit on a card row rebuilds the card record with its stored issuer, amount,
            // identity number and last four digits plus the new tax. A row with no card record yet
            // keeps none; the card dialog makes it when the amount is entered.
            if (e.Cell.Column.Key == "Impuesto")
            {
                //Identificador del renglon
                var iFila = Convert.ToInt32(grFormaPago.ActiveRow.Cells["index"].Value);
                // The type code is compared as read, without the Trim used in the amount branch,
                // so a padded code takes the non-card path below.
                var miEmisor = grFormaPago.ActiveRow.Cells["tipoemisor"].Value.ToString();

                if (miEmisor == "1")
                {
                    //aqui esta activo  el usuario quien ingreso lo de tipo tarjeta en la fila(renglon)
                    if (Convert.ToDecimal(e.Cell.Value) > 0)
                    {
                        // A positive tax marks the row, even when no card record exists for it
                        // yet.
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                        grFormaPago.ActiveRow.Cells["marcada"].Value = true;

                        DataRow miFila = null;
                        string TipoEmisor = "";
                        decimal Monto = 0m;
                        string Identidad = "";
                        string Ultimos4Digitos = "";
                        // Collects the issuer, amount, identity and last four digits stored in
                        // this row's card record. If several records match, the last one wins.
                        foreach (DataRow dr in dtTarjetas.Rows)
                        {

                            if ((Convert.ToInt32(dr["index"]) == iFila))
                            {
                                miFila = dr;
                                TipoEmisor = dr["Emisor"].ToString();
                                Monto = Convert.ToDecimal(dr["Monto"]);
                                Identidad = dr["IdentidadPortador"].ToString();
                                Ultimos4Digitos = dr["Ultimos4Digitos"].ToString();
                            }

                        }

                        if (miFila != null)
                        {
                            dtTarjetas.Rows.Remove(miFila);
                            dtTarjetas.AcceptChanges();
                        }

                        // Same positional layout as the card record built in the amount branch,
                        // with the new tax at slot 9.
                        object[] obj_Datos ={
                            "",
                            "",
                            Identidad,
                            "",
                            "",
                                "",
                               TipoEmisor,
                             Monto,
                             grFormaPago.ActiveRow.Cells["index"].Value,
                             grFormaPago.ActiveRow.Cells["Impuesto"].Value,
                             Ultimos4Digitos

                        };

                        if (miFila != null) dtTarjetas.Rows.Add(obj_Datos);
                        dtTarjetas.AcceptChanges();
                        // Only the balance is refreshed after a tax change. CalcularCambio is not
                        // called on this path.
                        CalcularSaldo();

                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                    }
                    else
                    {
                        // A zero or negative tax clears the whole card payment, not just the tax:
                        // marcada, amount and tax are reset and the card record is removed.
                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                        grFormaPago.ActiveRow.Cells["marcada"].Value = false;
                        grFormaPago.ActiveRow.Cells["DetallePago"].Value = 0;
                        grFormaPago.ActiveRow.Cells["Impuesto"].Value = 0;

                        DataRow miFila = null;
                        foreach (DataRow dr in dtTarjetas.Rows)
                        {

                            if (Convert.ToInt32(dr["index"]) == iFila)
                            {
                                miFila = dr;
                            }

                        }

                        if (miFila != null)
                        {
                            dtTarjetas.Rows.Remove(miFila);
                            dtTarjetas.AcceptChanges();
                        }

                        grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                        grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                        CalcularSaldo();
                    }
                    return;
                }



                //vamos a actualizar la informacion para la fila que se esta ingresando 





                grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                // Any tax edit on a non-card row unmarks it and zeroes its amount, while the tax
                // just entered stays in the cell. The lookup that follows searches only
                // dtTarjetas, by index.
                grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                grFormaPago.ActiveRow.Cells["marcada"].Value = false;
                grFormaPago.ActiveRow.Cells["DetallePago"].Value = 0;
                

                DataRow miFila2 = null;
                foreach (DataRow dr in dtTarjetas.Rows)
                {

                    if (Convert.ToInt32(dr["index"]) == iFila)
                    {
                        miFila2 = dr;
                    }

                }

                if (miFila2 != null)
                {
                    dtTarjetas.Rows.Remove(miFila2);
                    dtTarjetas.AcceptChanges();
                }

                grFormaPago.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
                grFormaPago.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
                // Only the balance is refreshed here. CalcularCambio is not called for a tax edit
                // on a non-card row.
                CalcularSaldo();


            }



        }

        #endregion
    }
}
