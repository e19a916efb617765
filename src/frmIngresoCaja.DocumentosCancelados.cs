/*
 * Handles cash-desk work for petty-cash vouchers and for reversing ("desposteo") a posted payment
 * picked from the cancelled-documents grid. Reversing runs inside one PostgreSQL transaction on
 * the shared psConnection, in this order: a manager-authorization check, user confirmation, the
 * caja_despostear_pago call, a block if the invoice's mechanic commission is already paid,
 * redemption of loyalty points already credited for cash invoices, and posting of points not yet
 * credited. The voucher side loads the lookup combos, the exchange rate and the authorized-voucher
 * grid for the branch (sSucursal) and date. It also moves focus with Enter and enables
 * cmdGuardarVale only after the authorizer's key is matched.
 */
using Galnelin.Bodega;
using Galnelin.Core;
using Galnelin.Core.Posteo_Puntos_Lealtad_Local;
using Galnelin.Core.Users_Login;
using Galnelin.CuentasxCobrar.Clases.DocumentoClasses;
using Core.Clases.CajaDialogo;
using Core.Lealtad.Clases;
using Devart.Data.PostgreSql;
using Facturacion;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmIngresoCaja : Form
    {
        #region cmdLimpiarVale_Click

        /// <summary>
        /// Resets the voucher entry controls and empties both voucher tables, dtValeproforma and
        /// dtVale, so any grid bound to them also empties. Focus then returns to the settlement
        /// date, the first field of the Enter-key focus chain.
        /// </summary>
        private void cmdLimpiarVale_Click(object sender, EventArgs e)
        {
            cmbEntregadoPor.Value = DBNull.Value;
            cmbRazon.Value = DBNull.Value;
            txtMonto.Value = 0;
            dtValeproforma.Clear();
            dtVale.Clear();
            txtEntregadoPor.Text = "";
            cbxTipoVale.Text = "";
            cmbFechaLiquidacion.Focus();
        }

        #endregion cmdLimpiarVale_Click

        #region Validar autorización
        /// <summary>
        /// Returns true when the logged-in employee holds authorization level 15 for this branch,
        /// or when someone with that level enters valid credentials in the validation dialog. It
        /// returns false when that dialog is not accepted, after showing an error.
        /// </summary>
        private bool ValidarAutorizacionGerencia()
        {
            try
            {
                // Lacking the level raises a GalnelinException on purpose, so the catch block
                // below becomes the fallback path that asks for another user's credentials. Only
                // GalnelinException is caught here; any other exception escapes to the caller.
                if (!UserLoginNew.TieneAutorizacionEnEsteNivel(UserLoginNew.CodigoEmpleado.Trim(),
                    15,
                    sSucursal.Trim()))
                {
                    throw new GalnelinException(
                        "El empleado actualmente logueado no tiene permisos de Gerencia, solicite autorizacion de Gerencia.");
                }

                return true;
            }
            catch (GalnelinException exception)
            {
                // The dialog checks the same level (15) and branch, using the form's connection.
                var frmValidar = new Galnelin.Core.Users_Login.frmValidarNivelAutorizacionConClave(psConnection,
                    15, sSucursal.Trim());

                if (frmValidar.ShowDialog() != DialogResult.OK)
                {
                    CajaDialogo.Error(
                        "Usted no tiene los permisos necesarios para realizar esta tarea. Debe solicitar Autorización.");
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        #endregion Validar autorización

        #region Verificar si se acreditaron puntos de lealtad

        /// <summary>
        /// Asks the database function whether loyalty points were already credited for the given
        /// invoice number and converts the scalar result to a bool. The double-click handler uses
        /// the answer to decide whether those points must be taken back.
        /// </summary>
        private bool acreditaronPuntosFactura(string pNumeroFactura)
        {
            PgSqlCommand command = new PgSqlCommand("select * from public.ft_verifica_acredito_puntos_cliente_lealtad(:p_numerofactura);", psConnection);
            command.Parameters.Add("p_numerofactura", PgSqlType.VarChar).Value = pNumeroFactura;
            return Convert.ToBoolean(command.ExecuteScalar());
        }

        #endregion Verificar si se acreditaron puntos de lealtad

        #region Despostear un pago

        /// <summary>
        /// Reverses the posting of the payment in the double-clicked row, but only for child rows.
        /// Top-level rows have no ParentRow and are ignored. The document type is read from the
        /// parent row's "tipo" cell.
        /// </summary>
        private void grDocumentosCancelados_DoubleClick(object sender, EventArgs e)
        {
            if (grDocumentosCancelados.ActiveRow != null)
            {
                if (grDocumentosCancelados.ActiveRow.ParentRow == null)
                {
                    return;
                }

                TiposDocumentos tiposDocumento =
                    (TiposDocumentos)
                    Convert.ToInt32(
                        grDocumentosCancelados.ActiveRow.ParentRow.Cells[
                            "tipo"].Value);

                // Credit notes and change/return documents cannot be reversed from this grid, so
                // the handler exits before any authorization is asked for.
                if (tiposDocumento == TiposDocumentos.NotaCredito ||
                    tiposDocumento == TiposDocumentos.CambioDevolucion)
                {
                    return;
                }

                // Clears the highlight the grid applies to the active cell and row before the
                // dialogs below are shown.
                grDocumentosCancelados.DisplayLayout.Override.ActiveCellAppearance.Reset();
                grDocumentosCancelados.DisplayLayout.Override.ActiveRowAppearance.Reset();

                // Rows in the band keyed "tipos" are grouping rows, not payments, so nothing
                // happens for them.
                if (grDocumentosCancelados.ActiveRow.Band.Key != "tipos")
                {
                    grDocumentosCancelados.DisplayLayout.Override.ActiveCellAppearance.Reset();
                    grDocumentosCancelados.DisplayLayout.Override.ActiveRowAppearance.Reset();

                    if (!ValidarAutorizacionGerencia())
                    {
                        return;
                    }

                    // The default button is No (Button2), so pressing Enter by accident cancels
                    // the reversal.
                    DialogResult result = MessageBox.Show(
                        "Esta seguro de despostear el siguiente pago?",
                        "GALNELIN",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.No)
                    {
                        return;
                    }

                    // Every database step below runs while this transaction is open. It is
                    // committed only after all points work is done, and it is rolled back on the
                    // commission block or on any exception.
                    PgSqlTransaction myTransaction = psConnection.BeginTransaction();
                    // Records whether Commit succeeded, so the catch block never tries to roll
                    // back a transaction that is already committed.
                    bool transaccionConfirmada = false;

                    try
                    {
                        // accionCompensar and ipuntos decide which success message is shown at the
                        // end; they stay at Nada and 0 when no points are touched.
                        AccionPuntos accionCompensar = AccionPuntos.Nada;
                        Int32 ipuntos = 0;

                        if (grDocumentosCancelados.ActiveRow != null)
                        {
                            Int32 tipoDocumentoParent = Convert.ToInt32(grDocumentosCancelados.ActiveRow.ParentRow.Cells["tipo"].Value);

                            String numeroFactura = (grDocumentosCancelados.ActiveRow.Cells["numerofactura"].Value).ToString();

                            TiposDocumentos lTiposDocumento = (TiposDocumentos)tipoDocumentoParent;

                            // The reversal itself runs first through caja_despostear_pago, using
                            // the document number, branch and parent document type. Later steps
                            // can still cancel it by rolling back.
                            ActualizarCamposFactura(numeroFactura, sSucursal, tipoDocumentoParent);

                            // Looks for a commission already paid for this invoice. If one exists,
                            // the reversal is undone and the user is told which commission number
                            // must be annulled first.
                            PgSqlCommand cmd = new PgSqlCommand(@"select cm.numerodocumento
                                 from public.comisionmecanicos cm
                                 where cm.numerofactura = :p_num_factura and 
                                       cm.pagado = TRUE", psConnection);
                            cmd.Parameters.Add("p_num_factura", PgSqlType.VarChar).Value = numeroFactura;
                            string numeroComision = Convert.ToString(cmd.ExecuteScalar());

                            if (!String.IsNullOrEmpty(numeroComision))
                            {
                                // Rolls back explicitly because the early return skips the catch
                                // block; this undoes the ActualizarCamposFactura call made above.
                                myTransaction.Rollback();
                                MessageBox.Show("La Comisión de ésta factura ya ha sido Pagada.\n" +
                                    "Para Despostear ésta Factura debe Anular su Comisión. \n" +
                                    "Comision No." + numeroComision,
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            Boolean relacionCreditoExclusivo = false;
                            Boolean relacionCreditoMicomision = false;
                            Boolean relacionCreditoExpertoPago = false;
                            // montoPuntosRedimir is worked out again for each invoice.
                            // montoPuntosCambio adds up the points redeemed across all invoices
                            // and is the total shown in the final message.
                            Int32 montoPuntosRedimir = 0;
                            Int32 montoPuntosCambio = 0;
                            Int32 montoPuntosMicomision = 0;

                            if (acreditaronPuntosFactura(numeroFactura))
                            {
                                switch (lTiposDocumento)
                                {
                                    case TiposDocumentos.FacturaContado:
                                    case TiposDocumentos.FacturaCredito:
                                    case TiposDocumentos.CambioDevolucion:
                                    case TiposDocumentos.NotaCredito:
                                        // The number cell may hold several invoice numbers
                                        // separated by commas; each part is loaded on its own as a
                                        // Factura for this branch.
                                        foreach (String factura in numeroFactura.Trim().Substring(0, numeroFactura.Trim().Length).Trim().Split(','))
                                        {
                                            Factura lFactura = new Factura(ref psConnection);
                                            lFactura.RecuperarRegistro(factura, sSucursal);

                                            // Only cash invoices get their points taken back;
                                            // other invoice types in the list are skipped.
                                            if (lFactura.Tipo_Factura == Factura.Tipo_Factura_.Contado)
                                            {
                                                #region Datos Fiscales

                                                
                                                // These flags and the action are reset for each cash
                                                // invoice. The final message therefore reflects the
                                                // action set by the last cash invoice processed,
                                                // while montoPuntosCambio keeps the total.
                                                relacionCreditoExclusivo = false;
                                                relacionCreditoMicomision = false;
                                                relacionCreditoExpertoPago = false;
                                                ipuntos = 0;                                                
                                                accionCompensar = AccionPuntos.Nada;

                                                // Sets the customer relationship: both exclusive and
                                                // expert IDs present makes it exclusive, only the
                                                // exclusive ID makes it Micomision, and only the
                                                // expert ID makes it expert payment. When neither ID
                                                // is above zero, nothing is redeemed.
                                                if (lFactura.Cliente_Exclusivo_ID > 0 && lFactura.Cliente_Experto_ID > 0)
                                                {
                                                    relacionCreditoExclusivo = true;                             
                                                } 
                                                else if (lFactura.Cliente_Exclusivo_ID > 0)
                                                {
                                                    relacionCreditoMicomision = true;                                                
                                                }
                                                else if (lFactura.Cliente_Experto_ID > 0)
                                                {
                                                    relacionCreditoExpertoPago = true;                                                
                                                }

                                                // The base points equal subtotal minus discount,
                                                // rounded by Convert.ToInt32 and made positive. For
                                                // example, a subtotal of 1500 with a discount of 200
                                                // gives 1300, and a result of -300 becomes 300.
                                                montoPuntosRedimir = Convert.ToInt32(lFactura.SubTotal - lFactura.Descuento);

                                                if (montoPuntosRedimir < 0)
                                                {
                                                    montoPuntosRedimir *= -1;
                                                }

                                                // Loads the mechanic commission for this invoice.
                                                // When no record is found, the commission counts as
                                                // 0 points.
                                                ComisionMecanico objComicion = new ComisionMecanico(ref psConnection);
                                                objComicion.RecuperarRegistro(factura);

                                                montoPuntosMicomision = 0;

                                                if(objComicion.Recuperado)
                                                {
                                                    montoPuntosMicomision = Convert.ToInt32(objComicion.Comision);
                                                }
                                                

                                                // The non-short-circuit | gives the same result as
                                                // || here, since both operands are plain bools.
                                                // Neither of these relationships subtracts the
                                                // commission.
                                                if(relacionCreditoExclusivo | relacionCreditoMicomision)
                                                {
                                                    // A factor above zero scales the points; with 0 or
                                                    // less, the base amount is used as it is. For
                                                    // example, 1300 with a factor of 1.5 becomes 1950.
                                                    if(lFactura.Factor_Multiplicador_Puntos > 0)
                                                    {
                                                        montoPuntosRedimir = Convert.ToInt32(montoPuntosRedimir * lFactura.Factor_Multiplicador_Puntos);
                                                    }

                                                    if (montoPuntosRedimir > 0)
                                                    {
                                                        ipuntos = montoPuntosRedimir;
                                                        montoPuntosCambio += ipuntos;
                                                        accionCompensar = AccionPuntos.Redimir;

                                                        // Redemption is booked against the loyalty
                                                        // transaction number returned for this invoice and
                                                        // branch, looked up as a cash invoice. It is charged
                                                        // to the exclusive customer's ID.
                                                        String numeroDocumento = ObtenerNumeroDocumento(factura, TiposDocumentos.FacturaContado);

                                                        MisPuntosProxy misPuntos = new MisPuntosProxy(psConnection, sSucursal);

                                                        // The returned flag is kept in aplicado and does not
                                                        // change the flow that follows.
                                                        Boolean aplicado =
                                                            misPuntos.RedimirPuntos(
                                                                numeroDocumento,
                                                                montoPuntosRedimir.ToString(),
                                                                "Caja Sucursal " + sSucursal,
                                                                lFactura.Cliente_Exclusivo_ID.ToString(),
                                                                Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.DocumentoInterno,
                                                                Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.CompensacionAnulacion
                                                            );
                                                    }
                                                }
                                                else if(relacionCreditoExpertoPago)
                                                {
                                                    // For expert-payment customers the mechanic's
                                                    // commission is taken off before scaling. For
                                                    // example, 1300 minus a commission of 100 gives
                                                    // 1200, and with a factor of 2 that becomes 2400
                                                    // points. If the result is zero or negative, nothing
                                                    // is redeemed.
                                                    montoPuntosRedimir = montoPuntosRedimir - montoPuntosMicomision;

                                                    if (lFactura.Factor_Multiplicador_Puntos > 0)
                                                    {
                                                        montoPuntosRedimir = Convert.ToInt32(montoPuntosRedimir * lFactura.Factor_Multiplicador_Puntos);
                                                    }

                                                    if (montoPuntosRedimir > 0)
                                                    {
                                                        ipuntos = montoPuntosRedimir;
                                                        montoPuntosCambio += ipuntos;
                                                        accionCompensar = AccionPuntos.Redimir;

                                                        String numeroDocumento = ObtenerNumeroDocumento(factura, TiposDocumentos.FacturaContado);

                                                        MisPuntosProxy misPuntos = new MisPuntosProxy(psConnection, sSucursal);

                                                        // Same redemption as the exclusive branch, but
                                                        // charged to the expert customer's ID.
                                                        Boolean aplicado =
                                                            misPuntos.RedimirPuntos(
                                                                numeroDocumento,
                                                                montoPuntosRedimir.ToString(),
                                                                "Caja Sucursal " + sSucursal,
                                                                lFactura.Cliente_Experto_ID.ToString(),
                                                                Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.TipoDocumento.DocumentoInterno,
                                                                Galnelin.Core.Posteo_Puntos_Lealtad_Local.MisPuntosLocal.ConceptoAcreditacionPuntos.CompensacionAnulacion
                                                            );
                                                    }
                                                }

                                                #endregion Datos Fiscales
                                            }
                                        }

                                        break;
                                }
                            }

                            #region PosteoDePuntosNoAcreditados

                            // Runs for every reversal, whether or not points were credited. It
                            // lets the database function update the invoice's points-crediting
                            // state inside the same transaction.
                            PostearPuntosNoAcreditados(numeroFactura);

                            #endregion PosteoDePuntosNoAcreditados
                            
                            // The commit comes before the messages and the refresh, so a failure
                            // in those later steps leaves the reversal in place.
                            myTransaction.Commit();
                            transaccionConfirmada = true;

                            if (accionCompensar == AccionPuntos.Nada)
                            {
                                CajaDialogo.Information("Operacion realizada con exito.");
                            }
                            else if (accionCompensar == AccionPuntos.Acreditar)
                            {
                                CajaDialogo.Information("Operacion realizada con exito.\n" +
                                               "Se acreditaron nuevamente los puntos al cliente. Cantidad puntos acreditados : " + ipuntos);
                            }
                            else if (accionCompensar == AccionPuntos.Redimir)
                            {
                                CajaDialogo.Information("Operacion realizada con exito.\n" +
                                                "Se redimieron del estado de cuenta del cliente los siguiente puntos : " + montoPuntosCambio);
                            }

                            // Reloads the form's data through the refresh button's handler so the
                            // grid no longer shows the reversed payment.
                            cmdRefrescar_Click(sender, e);
                        }                            
                    }
                    catch (Exception ex)
                    {
                        // Any exception before the commit undoes the whole reversal, including
                        // ActualizarCamposFactura and any point redemptions made through this
                        // connection.
                        if (!transaccionConfirmada) myTransaction.Rollback();
                        MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
                    }
                }
            }
        }

        #endregion Despostear un pago

        #region Postear puntos no acreditados (10072018 posteo de puntos NO acreditados)

        /// <summary>
        /// Calls the database function for the given invoice and converts its scalar result to a
        /// bool. The caller makes this call inside the reversal transaction.
        /// </summary>
        private Boolean PostearPuntosNoAcreditados(string pNumeroFactura)
        {
            PgSqlCommand command = new PgSqlCommand("select * from public.ft_mant_update_despostea_acredito_puntos(:p_numerofactura);", psConnection);
            command.Parameters.Add("p_numerofactura", PgSqlType.VarChar).Value = pNumeroFactura;
            return Convert.ToBoolean(command.ExecuteScalar());
        }

        #endregion Postear puntos no acreditados (10072018 posteo de puntos NO acreditados)

        #region Obtener numero documento para redimir o compensar puntos

        /// <summary>
        /// Maps the document type to the code the loyalty function expects: 1 for cash or credit
        /// invoices, 2 for change/return, and 0 for any other type. It then returns the function's
        /// scalar as a string, which is used as the document number for redemption.
        /// </summary>
        private string ObtenerNumeroDocumento(String pNumeroDocumento, TiposDocumentos tiposDocumentos)
        {
            int lTipoDocumento = 0;

            switch (tiposDocumentos)
            {
                case TiposDocumentos.FacturaCredito:
                case TiposDocumentos.FacturaContado:
                    lTipoDocumento = 1;
                    break;
                case TiposDocumentos.CambioDevolucion:
                    lTipoDocumento = 2;
                    break;
            }
            // The lookup is also filtered by the form's branch, sSucursal, not by a branch passed
            // in by the caller.
            PgSqlCommand command = new PgSqlCommand(
            "select * from lealtad.sp_devuelve_conteo_transaccion_mis_puntos ( " +
                                    ":numerodocumento, :sucursal, :tipodocumento ) ", psConnection);

            command.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = pNumeroDocumento;
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            command.Parameters.Add("tipodocumento", PgSqlType.Int).Value = lTipoDocumento;
            return command.ExecuteScalar().ToString();
        }

        #endregion Obtener numero documento para redimir o compensar puntos

        #region ActualizarCamposFactura()
        private void ActualizarCamposFactura(String factura, string sucursal, Int32 tipodocumento)
        {
            PgSqlCommand cmd = new PgSqlCommand("select * from public.caja_despostear_pago(:numerodocumento, :sucursal, :tipodocumento) ", psConnection);
            cmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = factura;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            cmd.Parameters.Add("tipodocumento", PgSqlType.Int).Value = tipodocumento;
            cmd.ExecuteNonQuery();
        }
        #endregion

        #region cmdCargarDatos_Click()
        /// <summary>
        /// The order matters: ReCargarCombos sets cmbRazon and the exchange rate before the grid
        /// and the other combos load. The logged-in user name is then entered as the default
        /// "delivered by" text.
        /// </summary>
        private void cmdCargarDatos_Click(object sender, EventArgs e)
        {
            ReCargarCombos();
            CargarGrid();
            LlenarComboBoxJefe();
            LlenarComboBoxCajeros();
            cargar_vales_proforma();
            cmbNumeroCuenta.Focus();
            txtEntregadoPor.Text = sUser;
        }

        #endregion cmdCargarDatos_click

        #region CargarGrid()

        /// <summary>
        /// Fills dtVale with the branch's authorized vouchers for the date in
        /// cbxFechaConsultaVales. It then post-processes each row of grVales, running two further
        /// queries per row.
        /// </summary>
        private void CargarGrid()
        {
            PgSqlCommand command = new PgSqlCommand(
@"select * from public.v3_sp_devuelve_vales_autorizados(:sucursal, :fecha)", psConnection);
            // Parameters are bound by name, so adding fecha before sucursal does not matter.
            command.Parameters.Add("fecha", PgSqlType.Date).Value = cbxFechaConsultaVales.Value;
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;

            PgSqlDataAdapter AdapterVale = new PgSqlDataAdapter(command);

            dtVale.Clear();
            AdapterVale.Fill(dtVale);

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grVales.Rows)
            {
                int cod = Convert.ToInt32(row.Cells["numerotransaccion"].Value);

                Devart.Data.PostgreSql.PgSqlCommand CmdTasa = new Devart.Data.PostgreSql.PgSqlCommand(
                "select tasacambio from contabilidad.vales where numerotransaccion = :p_num_tran", psConnection);
                CmdTasa.Parameters.Add("p_num_tran", Devart.Data.PostgreSql.PgSqlType.Int).Value = cod;
                // The voucher's own stored exchange rate is used, not the one shown in
                // txtTasaCambiaria.
                decimal dtasa = Convert.ToDecimal(CmdTasa.ExecuteScalar());

                // For type 2 vouchers, the original amount is moved to montodolar and monto is
                // converted at the voucher's rate. For example, 100 at a rate of 24.5 shows 2450
                // in monto and 100 in montodolar.
                if (Convert.ToInt32(row.Cells["tipo"].Value) == 2)
                {
                    row.Cells["montodolar"].Value = row.Cells["monto"].Value;
                    decimal mondol = Convert.ToDecimal(row.Cells["monto"].Value) * dtasa;
                    row.Cells["monto"].Value = mondol;
                }

                Devart.Data.PostgreSql.PgSqlCommand Cmd = new Devart.Data.PostgreSql.PgSqlCommand(
                "select vl.nulo from contabilidad.vales vl where vl.numerotransaccion = :p_num_tran;", psConnection);
                Cmd.Parameters.Add("p_num_tran", Devart.Data.PostgreSql.PgSqlType.Int).Value = cod;

                // The nulo flag gives annulled vouchers a light grey background and others white.
                // When the flag is NULL, the row keeps its current appearance.
                if (!(Cmd.ExecuteScalar() is DBNull))
                {
                    if (Convert.ToBoolean(Cmd.ExecuteScalar()))
                    {
                        row.CellAppearance.BackColor = System.Drawing.Color.LightGray;
                    }
                    else
                    {
                        row.CellAppearance.BackColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        #endregion CargarGrid

        #region ReCargarCombos()

        /// <summary>
        /// Both cmbRazon and cmbTipo are bound to the same DataTable of voucher types, sorted by
        /// description. Any database error is reported in a message box and not rethrown.
        /// </summary>
        private void ReCargarCombos()
        {
            try
            {
                PgSqlDataAdapter adapter4 = new PgSqlDataAdapter(
                @"select tipo, descripcion from contabilidad.tipovale order by descripcion",
                psConnection);

                DataTable dt4 = new DataTable("dt132");
                adapter4.Fill(dt4);

                // Se configura el combobox del radio
                cmbRazon.DataSource = dt4;
                cmbTipo.DataSource = dt4;

                cmbRazon.ValueMember = "tipo";
                cmbRazon.DisplayMember = "descripcion";
                // cmbRazon needs a value before tasacambiaria runs, because that method reads
                // cmbRazon.Value to look up the rate.
                cmbRazon.Value = 1;
                tasacambiaria();
                cmbTipo.ValueMember = "tipo";
                cmbTipo.DisplayMember = "descripcion";
            }
            catch (Exception ex)
            {
                MessageBox.Show("¡Ocurrió un Problema de Base de Datos!\n" + ex.Message,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the exchange rate stored for the voucher type currently selected in cmbRazon into
        /// txtTasaCambiaria. On failure it shows an error and leaves the field unchanged.
        /// </summary>
        private void tasacambiaria()
        {
            try
            {
                PgSqlCommand cmd5 = new PgSqlCommand(
                @"select tasacambio from contabilidad.tipovale where tipo = :t",
                psConnection);
                cmd5.Parameters.Add("t", PgSqlType.Int).Value = cmbRazon.Value;
                txtTasaCambiaria.Value = cmd5.ExecuteScalar();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("No se pudo cargar la tasa de cambio! ERROR: ", ex);
            }
        }

        #endregion ReCargarCombos()

        #region LlenarComboBoxJefe()

        /// <summary>
        /// Lists employees with authorization level 3 in this branch as possible authorizers. An
        /// authorization counts when it has no expiry date or when today falls between its start
        /// and expiry dates.
        /// </summary>
        private void LlenarComboBoxJefe()
        {
            PgSqlCommand command = new PgSqlCommand(
            @"select emp.codigopublico,
                        emp.primernombre || ' ' || emp.primerapellido as Nombre
            from public.autorizaciones_sistema aut,
                            planilla.empleados emp
            where emp.codigoempleado = aut.username and 
                            aut.nivelautorizacion = 3 and 
                            aut.sucursal = :sucursal and 
                            (aut.fechacaducidadautorizacion is null or 
                            current_date between aut.fechainicioautorizacion and
                            aut.fechacaducidadautorizacion)
            order by emp.codigopublico", psConnection);
            // The list is built from the employee's public code and a display name made of first
            // name plus first surname.
            command.Parameters.Add("sucursal", PgSqlType.Char).Value = sSucursal;

            DataTable dt1 = new DataTable("drt1");
            dt1.Clear();

            try
            {
                PgSqlDataAdapter Adapter = new PgSqlDataAdapter(command);
                Adapter.Fill(dt1);
                cmbAutorizado.DataSource = dt1;
                cmbAutorizado.ValueMember = "codigopublico";
                cmbAutorizado.DisplayMember = "Nombre";
                // Preselects the authorizer with public code "04-99". If that code is not among
                // the loaded rows, the combo will not match it.
                cmbAutorizado.Value = "04-99";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion LlenarComboBoxJefe()
        #region LlenarComboBoxCajeros()

        /// <summary>
        /// Loads the branch's cashiers that are not disabled, sorted by name, into the "delivered
        /// by" combo. Any error is shown in a message box.
        /// </summary>
        private void LlenarComboBoxCajeros()
        {
            PgSqlCommand command = new PgSqlCommand(
            @"SELECT codigocajero,nombrecajero 
            FROM PUBLIC.CAJEROS c 
            WHERE c.sucursal = :sucursal and inhabilitado = false order by nombrecajero", psConnection);
            command.Parameters.Add("sucursal", PgSqlType.Char).Value = sSucursal;

            DataTable dt1 = new DataTable("dt1");
            dt1.Clear();

            try
            {
                PgSqlDataAdapter Adapter = new PgSqlDataAdapter(command);
                Adapter.Fill(dt1);
                cmbEntregadoPor.DataSource = dt1;
                cmbEntregadoPor.DisplayMember = "nombrecajero";
                cmbEntregadoPor.ValueMember = "codigocajero";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion LlenarComboBoxCajeros()

        #region Eventos KeyDown

        /// <summary>
        /// The Enter-key handlers below move focus along the voucher entry fields toward the
        /// save-proforma button.
        /// </summary>
        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbRazon.Focus();
            }
        }

        private void cmbFechaLiquidacion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbNumeroCuenta.Focus();
            }
        }

        private void cmbRazon_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmdGuardarProforma.Focus();
            }
        }

        private void cmbEntregadoPor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmdGuardarProforma.Focus();
            }
        }

        private void cmbAutorizado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmdGuardarProforma.Focus();
            }
        }

        /// <summary>
        /// On Enter, reads the stored key of the employee selected in cmbAutorizado and compares
        /// it, trimmed, with the typed text. A match enables and focuses cmdGuardarVale.
        /// </summary>
        private void txtContrasenia_KeyDown(object sender, KeyEventArgs e)
        {
            string sClave = "";

            if (e.KeyCode == Keys.Enter)
            {
                PgSqlCommand cmd2 = new PgSqlCommand(
                "select clave from planilla.empleados where codigopublico = :codigoempleado",
                psConnection);
                cmd2.Parameters.Add(
                        "codigoempleado",
                        PgSqlType.Char)
                    .Value = cmbAutorizado.Value;
                cmd2.Parameters.Add(
                        "sucursal",
                        PgSqlType.Char)
                    .Value = sSucursal;

                try
                {
                    // Convert.ToString turns a missing row into an empty string, which then fails
                    // the length check below.
                    sClave = Convert.ToString(cmd2.ExecuteScalar());
                }
                catch
                {
                    // If the read fails, the save button is disabled so a voucher cannot be saved
                    // without a successful check.
                    AlertasSistema.Error(
                        "Error al leer base de datos");
                    cmdGuardarVale.Enabled = false;
                    return;
                }

                // An empty stored key never counts as a match, even when the box is left empty.
                if (sClave.Trim().Length > 0 && sClave.Trim() == txtContrasenia.Text.Trim())
                {
                    cmdGuardarVale.Enabled = true;
                    cmdGuardarVale.Focus();
                }
                else
                {
                    // On a mismatch the text is selected for retyping; cmdGuardarVale keeps
                    // whatever enabled state it already had.
                    AlertasSistema.Error(
                        "La clave introducida no coincide con el usuario");
                    txtContrasenia.SelectAll();
                    txtContrasenia.Focus();
                }
            }
        }

        #endregion Eventos KeyDown
    }
}
