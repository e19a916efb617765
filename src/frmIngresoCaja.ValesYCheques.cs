/*
 * Runs the cash-desk form's voucher ("vale") posting, check payment entry, posting-date control,
 * form load and tab switching. To post vouchers, the user checks rows in grValesProcesados and an
 * employee with authorization level 3 approves them. All checked rows are then inserted through a
 * PostgreSQL function inside one transaction. After the commit, grVales is reloaded, and only the
 * vouchers that were not there before are printed to the configured thermal printer, each getting
 * its print counter raised. The form's fields tie these parts together: cajaid, set at load, is
 * passed to voucher posting, the check dialog and the CCP receipts control, and dtFechaPosteo
 * holds the last accepted posting date so a refused date change can be reverted.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using Galnelin.Core.Printings_Reports;

using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Bodega;
using Infragistics.Win.Misc;
using Galnelin.ConsultasImpresiones;
using Galnelin.Clientes;
using Infragistics.Win;
using System.Configuration;
using Galnelin.Cajas;
using Galnelin.RepPendientes;
using Galnelin.Globales;
using Galnelin.Core.Credito_Corto_Plazo;
using Core.Lealtad.Clases;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmIngresoCaja : System.Windows.Forms.Form
    {
        /// <summary>
        /// Posts every grValesProcesados row whose "autorizar" cell is checked, then prints the
        /// resulting vouchers. The database writes finish and are committed before any printing
        /// starts, so a printing failure never undoes a posting.
        /// </summary>
        private void cmdGuardarVale_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter on the prompt cancels instead of
            // posting.
            if (MessageBox.Show("¿Está seguro de postear los siguientes Vales?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            // Counting the checked rows first means an empty selection stops here, before any
            // authorization prompt or transaction.
            int cont=0;
            foreach (UltraGridRow row in grValesProcesados.Rows)
            {
                if (Convert.ToBoolean(row.Cells["autorizar"].Value))
                {
                    cont++;
                }
            }
            if (cont == 0)
            {
                AlertasSistema.Error("No hay ningun vale seleccionado, debe seleccionar al menos uno");
                return;
            }

            // The current employee is checked for level 3 in this branch, and autoriza_vale
            // defaults to that employee's public code; it is replaced only if a different employee
            // authorizes below.
            valido = false;
            valido = UserLoginNew.TieneAutorizacionEnEsteNivel(UserLoginNew.CodigoEmpleado.Trim(),3,sSucursal.Trim());
            autoriza_vale = UserLoginNew.EmpleadoObj.CodigoPublico.Trim();              
            if (!valido)
                  {
                      // If the user accepts, another employee can enter credentials in
                      // frmValidarNivelAutorizacionConClave; cancelling that dialog or answering
                      // No returns without touching the database.
                      if(global::Core.Clases.CajaDialogo.CajaDialogo.Question("¡No posee Autorización en éste nivel!\nAutorización de Vales de Caja, Nivel #3\n\n¿Desea ingresar Autorización?")== DialogResult.Yes)
                      {
                          Galnelin.Core.Users_Login.frmValidarNivelAutorizacionConClave f = new Core.Users_Login.frmValidarNivelAutorizacionConClave(psConnection,3,sSucursal);
                       if (f.ShowDialog() != DialogResult.OK)
                          {
                              return;
                          }
                       else
                          {
                        // The selected employee is loaded only to read their CodigoPublico, which
                        // then becomes the "autorizado" value for every voucher in this batch.
                        Galnelin.Core.Users_Login.UsersLogin LOGIN = new Galnelin.Core.Users_Login.UsersLogin(ref psConnection);
                               LOGIN.BuscarPass(f.CodigoEmpleadoSeleccionado.Trim()); 
                                autoriza_vale=LOGIN.EmpleadoObj.CodigoPublico;
                              }
                      }
                      else
                      {
                          return;
                      }
                  }

              // One transaction covers all inserts, so an exception on any row before Commit rolls
              // back every row of the batch.
              PgSqlTransaction trans = psConnection.BeginTransaction();
              // Once Commit has run, this flag stops the outer catch from calling Rollback if
              // reloading the grids throws afterwards.
              bool transaccionConfirmada = false;
            try
            {
                foreach (UltraGridRow row in grValesProcesados.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["autorizar"].Value))
                    {
                        // The exchange rate comes from the proforma row with the same transaction
                        // number; if no row matches, ExecuteScalar returns null and
                        // Convert.ToDecimal turns it into 0.
                        decimal TasaCambiaria = 0;
                        string tipoVale = Convert.ToString(row.Cells["tipo"].Value).Trim();
                        int numerotransaccion = Convert.ToInt32(row.Cells["numerotransaccion"].Value);
                        //Buscamos la tasacambia
                        TasaCambiaria = Convert.ToDecimal(new PgSqlCommand("select tasacambio from contabilidad.valesproforma where numerotransaccion = " + Convert.ToString(numerotransaccion), psConnection).ExecuteScalar());

                        //select de parametros que se iran al insert del vale automatico
                        PgSqlCommand cmdGetCodigoBanco = new PgSqlCommand("select cba.codigobanco from public.b_cuentasbancarias cba,public.b_banco bco where bco.codigobanco = cba.codigobanco and numerocuenta = :numcuenta order by numerocuenta", psConnection);
                        // The bank code is looked up from the row's account number by joining
                        // accounts to banks; an unmatched account yields null, which
                        // Convert.ToInt32 turns into 0.
                        cmdGetCodigoBanco.Parameters.Add("numcuenta", PgSqlType.VarChar).Value = Convert.ToString(row.Cells["numerocuenta"].Value);
                        int codigoBanco = Convert.ToInt32(cmdGetCodigoBanco.ExecuteScalar());

                        // The v3 function takes the same voucher fields as the v2 call in
                        // InsertarVale, plus branch, source transaction, caja id, cashier id and
                        // voucher subtype.
                        PgSqlCommand cmdInsertarVale = new PgSqlCommand("select * from contabilidad.v3_sp_ingreso_vale(:fecha, :monto, :tipo, :autorizado, :entregado, :tasacambiaria, :numerocuenta, \r\n                                                                                     :codigobanco,:sucursal, :transaccion, :cajaid, :cajeroid, :p_tipo_vale);", psConnection);
                        cmdInsertarVale.Parameters.Add("fecha", PgSqlType.Date).Value = Convert.ToDateTime(row.Cells["fecha"].Value);
                        // Type 2 rows post the montodolar cell as the amount, and all other types
                        // post monto. For example, a type 2 row with montodolar 100 posts 100
                        // together with the rate read above, whatever monto holds.
                        if (Convert.ToInt32(row.Cells["tipo"].Value) ==2)
                        {
                             cmdInsertarVale.Parameters.Add("monto", PgSqlType.Numeric).Value = Convert.ToDecimal(row.Cells["montodolar"].Value);

                        }
                       else
                        {
                            cmdInsertarVale.Parameters.Add("monto", PgSqlType.Numeric).Value = Convert.ToDecimal(row.Cells["monto"].Value);
                        }
                        
                        cmdInsertarVale.Parameters.Add("tipo", PgSqlType.Int).Value = Convert.ToInt32(row.Cells["tipo"].Value);
                        // The same authorizer is written on every voucher of the batch.
                        cmdInsertarVale.Parameters.Add("autorizado", PgSqlType.VarChar).Value = Convert.ToString(autoriza_vale).Trim();
                        cmdInsertarVale.Parameters.Add("entregado", PgSqlType.VarChar).Value = Convert.ToString(row.Cells["nombrecajero"].Value);
                        cmdInsertarVale.Parameters.Add("tasacambiaria", PgSqlType.Numeric).Value = TasaCambiaria;
                        cmdInsertarVale.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = Convert.ToString(row.Cells["numerocuenta"].Value);
                        cmdInsertarVale.Parameters.Add("codigobanco", PgSqlType.Int).Value = codigoBanco;
                        cmdInsertarVale.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                        cmdInsertarVale.Parameters.Add("transaccion", PgSqlType.Int).Value = Convert.ToInt32(row.Cells["numerotransaccion"].Value);
                        cmdInsertarVale.Parameters.Add("cajaid", PgSqlType.VarChar).Value = cajaid;
                        cmdInsertarVale.Parameters.Add("cajeroid", PgSqlType.VarChar).Value = cajeroid;
                        // This is a direct unboxing cast, so the cell must hold a boxed int; any
                        // other type throws InvalidCastException, which rolls back the whole
                        // batch.
                        cmdInsertarVale.Parameters.Add("p_tipo_vale", PgSqlType.Int).Value = (int)row.Cells["tipo_vale"].Value;
                        cmdInsertarVale.ExecuteNonQuery();
                    }
                }

                // Committing before printing keeps the postings even if the report or printer
                // fails later.
                trans.Commit();
                transaccionConfirmada = true;
                MessageBox.Show("Documento Guardado Satisfactoriamente!!");

                {

                    #region Imprimir Vale
                    // array snapshots the transaction numbers shown in grVales before reloading;
                    // arrayNoImpreso collects the numbers that appear only after the reload, which
                    // are the vouchers just created.
                    ArrayList array = new ArrayList();
                    ArrayList arrayNoImpreso = new ArrayList();
                    if (grVales.Rows.Count > 0)
                    {

                        foreach (UltraGridRow row in grVales.Rows)
                        {
                            //guardamos los vales que estén en el grid
                            array.Add(Convert.ToInt32(row.Cells["numerotransaccion"].Value));
                        }

                        // Reloading here makes grVales include the vouchers posted by the commit
                        // above.
                        cargar_vales_proforma();
                        CargarGrid();  

                        //comparamos con los anteriores y sacamos el cual no está
                        foreach (UltraGridRow row in grVales.Rows)
                        {
                            // A count of zero means the number was absent before the reload. For
                            // example, before 101 and 102 and after 101, 102 and 103 gives
                            // arrayNoImpreso = [103], so only 103 is printed.
                            int cantidadRegistrosIguales = 0;
                            int numerotransaccionCab = Convert.ToInt32(row.Cells["numerotransaccion"].Value);

                            foreach (int numerotransaccion in array)
                            {
                                if (numerotransaccionCab == numerotransaccion)
                                {
                                    cantidadRegistrosIguales += 1;
                                }
                            }

                            if (cantidadRegistrosIguales <= 0)
                            {
                                arrayNoImpreso.Add(Convert.ToInt32(row.Cells["numerotransaccion"].Value));
                            }

                        }


                        // A printing error stops the remaining prints and shows a dialog, but the
                        // vouchers stay posted, and vouchers printed earlier in the loop have
                        // already had their counters raised.
                        try
                        {
                            //imprimimos todos los vales nuevos
                            foreach (int numerotransaccion in arrayNoImpreso)
                            {
                                // The connection is reopened if needed before each report, because
                                // rptVales and the counter update both use psConnection.
                                if (psConnection.State != ConnectionState.Open) psConnection.Open();

                                rptVales objFormaPago = new rptVales(numerotransaccion, psConnection);
                                // The target printer is named by the app setting
                                // impresora_termica_caja.
                                objFormaPago.Document.Printer.PrinterName = ConfigurationSettings.AppSettings["impresora_termica_caja"];
                                objFormaPago.Document.Name = "Vale No" + numerotransaccion;
                                objFormaPago.Run();

                                GrapeCity.ActiveReports.PrintExtension.Print(objFormaPago.Document, false, false);
                                // The delay from ObtenerDelayMS is applied twice: after sending
                                // the document and again after raising the print counter.
                                int factorDelay = ObtenerDelayMS();                                
                                System.Threading.Thread.Sleep(factorDelay);

                                // The voucher's print counter is raised once per printed copy.
                                new Galnelin.Core.CuentasxCobrar.Base.Vale(psConnection).IncrementarCantidadImpresionesVale(numerotransaccion);
                                System.Threading.Thread.Sleep(factorDelay);
                            }

                        }
                        catch (Exception erroImpresion)
                        {
                            global::Core.Clases.CajaDialogo.CajaDialogo.Error("Error al imprimir " + erroImpresion.Message);
                        }
                    }
                    else
                    {
                        // With grVales empty before posting, every row after the reload counts as
                        // new, so all of them are printed.
                        cargar_vales_proforma();
                        CargarGrid();

                        //Si no existía ninguno en el grid anteriormente, imprimimos todos
                        try
                        {
                            foreach (UltraGridRow row in grVales.Rows)
                            {
                                if (psConnection.State != ConnectionState.Open) psConnection.Open();

                                int numerotransaccion = Convert.ToInt32(row.Cells["numerotransaccion"].Value);
                                rptVales objFormaPago = new rptVales(numerotransaccion, psConnection);
                                objFormaPago.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_termica_caja"];
                                objFormaPago.Document.Name = "Vale No" + numerotransaccion;

                                objFormaPago.Run();

                                int factorDelay = ObtenerDelayMS();                                

                                GrapeCity.ActiveReports.PrintExtension.Print(objFormaPago.Document, false, false);
                                System.Threading.Thread.Sleep(factorDelay);                                

                                new Galnelin.Core.CuentasxCobrar.Base.Vale(psConnection).IncrementarCantidadImpresionesVale(numerotransaccion);
                                System.Threading.Thread.Sleep(factorDelay);
                                
                            }

                        }
                        catch (Exception erroImpresion)
                        {
                            global::Core.Clases.CajaDialogo.CajaDialogo.Error("Error al imprimir " + erroImpresion.Message);
                        }

                    }
                    #endregion
                }

            }
            catch (Exception error)
            {
                // Rollback runs only when the failure came before Commit; the user sees the
                // message, source and stack trace joined together.
                if (!transaccionConfirmada) trans.Rollback();
                MessageBox.Show(error.Message + error.Source + error.StackTrace);
            }


        }

        /// <summary>
        /// Inserts a single voucher from the manual-entry controls through the eight-parameter v2
        /// function, with no branch, caja or source transaction. The same combo supplies both
        /// values: its Text becomes the account number and its Value becomes the bank code.
        /// </summary>
        private void InsertarVale()
        {
            PgSqlCommand cmdInsertarVale = new PgSqlCommand("select * from contabilidad.v2_sp_ingreso_vale(:fecha, :monto, :tipo, :autorizado, :entregado, :tasacambiaria, :numerocuenta, :codigobanco)", psConnection);
            cmdInsertarVale.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
            cmdInsertarVale.Parameters.Add("monto", PgSqlType.Numeric).Value = txtMonto.Value;
            cmdInsertarVale.Parameters.Add("tipo", PgSqlType.Int).Value = cmbRazon.Value;
            cmdInsertarVale.Parameters.Add("autorizado", PgSqlType.VarChar).Value = cmbAutorizado.Value;
            cmdInsertarVale.Parameters.Add("entregado", PgSqlType.VarChar).Value = txtEntregadoPor.Text.Trim();
            cmdInsertarVale.Parameters.Add("tasacambiaria", PgSqlType.Numeric).Value = txtTasaCambiaria.Value;
            cmdInsertarVale.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = cmbNumeroCuenta.Text.Trim();
            cmdInsertarVale.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbNumeroCuenta.Value;
            cmdInsertarVale.ExecuteNonQuery();
        }
        /// <summary>
        /// When the user leaves a non-empty reason combo, the exchange rate is filled from tipovale
        /// for that type; setting txtTasaCambiaria here also fires its ValueChanged check.
        /// </summary>
        private void cmbRazon_Leave(object sender, EventArgs e)
        {
            if (cmbRazon.Text != "")
            {
                PgSqlCommand cmd3 = new PgSqlCommand("select tasacambio from contabilidad.tipovale where tipo = :t", psConnection);
                cmd3.Parameters.Add("t", PgSqlType.Int).Value = cmbRazon.Value;
                // If the type has no row, ExecuteScalar returns null and the rate control gets
                // null, which the ValueChanged handler reads as 0.
                txtTasaCambiaria.Value = cmd3.ExecuteScalar();
            }
        }


        /// <summary>
        /// Any rate of zero or less, including a cleared value, shows the warning and sends focus
        /// back to the rate field for re-entry.
        /// </summary>
        private void txtTasaCambiaria_ValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToDecimal(txtTasaCambiaria.Value) <= 0)
            {
                MessageBox.Show("Tasa cambiaria debe ser mayor a 0");
                txtTasaCambiaria.SelectAll();
                txtTasaCambiaria.Focus();
            }
        }

        /// <summary>
        /// Pressing Enter moves focus on to the "delivered by" combo.
        /// </summary>
        private void txtTasaCambiaria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbEntregadoPor.Focus();
            }
        }

        /// <summary>
        /// Pressing Enter moves from the account combo to the amount, selecting the amount for
        /// overwrite.
        /// </summary>
        private void cmbNumeroCuenta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMonto.SelectAll();
                txtMonto.Focus();
            }
        }


        /// <summary>
        /// F8 opens the payment detail of the active row's invoice as a modal dialog, and F2 opens
        /// that invoice's payment methods as a non-modal child of the same MDI parent. Nothing
        /// happens without an active row.
        /// </summary>
        private void grDocumentosCancelados_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                try
                {
                    if (grDocumentosCancelados.ActiveRow != null)
                    {
                        // The "tipo" value is read from the parent band row, so this path expects
                        // the active row to be a child row.
                        int iRazon = Convert.ToInt32(grDocumentosCancelados.ActiveRow.ParentRow.Cells["tipo"].Value);
                        string sDocumentoaPagar = (grDocumentosCancelados.ActiveRow.Cells["numerofactura"].Value).ToString();
                        frmConsultaDetallePagoDocumento f = new frmConsultaDetallePagoDocumento(psConnection, sSucursal, sDocumentoaPagar);

                        f.ShowDialog(this);
                    }

                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message + error.Source + error.StackTrace);
                }
            }
            else
                if (e.KeyCode == Keys.F2)
                {
                    if (grDocumentosCancelados.ActiveRow != null)
                    {
                        string sNumeroFactura = (grDocumentosCancelados.ActiveRow.Cells["numerofactura"].Value).ToString();
                        frmConsultaFormaPagoFactura f = new frmConsultaFormaPagoFactura(psConnection, sNumeroFactura, false);
                        f.MdiParent = this.MdiParent;
                        f.Show();
                    }
                }
        }

        /// <summary>
        /// Clears the check fields and returns focus to the check number; cmdGuardarCheque_Click
        /// also calls it after a successful posting.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            txtMontoEnLetras.Text = "";
            txtNumeroCheque.Text = "";
            txtMontoCheque.Value = 0;

            txtNumeroCheque.SelectAll();
            txtNumeroCheque.Focus();
        }

        private void txtNumeroCheque_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMontoCheque.SelectAll();
                txtMontoCheque.Focus();
            }
        }

        /// <summary>
        /// Leaving the bank account combo while the check number is empty forces focus back to the
        /// check number.
        /// </summary>
        private void cmbNumeroCuentaBancaria_Leave(object sender, EventArgs e)
        {
            if (txtNumeroCheque.Text == "")
            {
                MessageBox.Show("Debes ingresar el numero de cheque!!!");
                txtNumeroCheque.SelectAll();
                txtNumeroCheque.Focus();
                return;
            }
        }

        /// <summary>
        /// Validates the check number and amount, then hands the actual posting to
        /// frmSeleccioneFormaPago. That dialog receives the document type Cheque, the check number
        /// on its own and prefixed with "CHEQUE", the branch, amount, posting date, the constant 7,
        /// the cashier identifiers and the logged-in user.
        /// </summary>
        private void cmdGuardarCheque_Click(object sender, EventArgs e)
        {
            if (txtNumeroCheque.Text.Trim() == "")
            {
                MessageBox.Show("Numero de Cheque esta vacio!!!"); return;
            }
            // A zero amount is rejected here before the confirmation prompt.
            if (Convert.ToDecimal(txtMontoCheque.Value) == 0)
            {
                MessageBox.Show("Ingrese Monto de Cheque!!!"); return;
            }


            if (MessageBox.Show("Desea efectuar la transaccion de pago de este cheque?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            else
            {

                frmSeleccioneFormaPago f = new frmSeleccioneFormaPago(frmIngresoCaja.TiposDocumentos.Cheque, txtNumeroCheque.Text.Trim(), "CHEQUE" + txtNumeroCheque.Text.Trim(), sSucursal, Convert.ToDecimal(txtMontoCheque.Value), psConnection, sUser, (DateTime)cmbFechadePosteo.Value, 7, sCodigoCajero, cajaid, cajeroid, UserLoginNew);

                // Only an OK result clears the fields; any other result leaves the entered data in
                // place for another attempt.
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    cmdLimpiar_Click(sender, e);
                }
                else
                {
                    MessageBox.Show("Se ha cancelado el posteo");
                }
            }
        }

        /// <summary>
        /// Pressing Enter on the posting date jumps to the save button.
        /// </summary>
        private void cmbFechaPosteoCheque_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdGuardarCheque.Focus();
            }
        }

        /// <summary>
        /// Keeps the amount-in-words field in step with the numeric amount, including when
        /// cmdLimpiar resets it to 0.
        /// </summary>
        private void txtMontoCheque_ValueChanged(object sender, EventArgs e)
        {
            ConversorLetras c = new ConversorLetras(Convert.ToDecimal(txtMontoCheque.Value));
            txtMontoEnLetras.Value = c.NumeroEnLetras;
        }

        /// <summary>
        /// Pressing Enter on the amount jumps to the save button.
        /// </summary>
        private void txtMontoCheque_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdGuardarCheque.Focus();
            }
        }

        /// <summary>
        /// A posting date equal to the branch's billing date (Tools.FacturacionDate) is always
        /// accepted. Any other date needs level 5 for the current employee; without it, the combo
        /// goes back to the last accepted dtFechaPosteo. For example, if the billing date is today
        /// and the user picks yesterday without level 5, the combo shows the previous value again.
        /// </summary>
        private void fechaValidacion()
        {
            DateTime dtFechaFacturacion = Galnelin.Core.Tools.FacturacionDate(ref psConnection, sSucursal);
            if (dtFechaFacturacion.Date != Convert.ToDateTime(cmbFechadePosteo.Value).Date)
            {

                if (UserLoginNew.TieneAutorizacionEnEsteNivel(UserLoginNew.CodigoEmpleado.Trim(), 5, sSucursal.Trim()))
                {
                    dtFechaPosteo = Convert.ToDateTime(cmbFechadePosteo.Value);
                }
                else
                {
                    global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡No tiene permiso para cambiar la fecha de Posteo de Documentos!\nNivel de Autorización #5");
                    // Events are switched off while reverting so that setting Value does not fire
                    // ValueChanged and run this validation again.
                    cmbFechadePosteo.EventManager.AllEventsEnabled = false;
                    cmbFechadePosteo.Value = dtFechaPosteo;
                    cmbFechadePosteo.EventManager.AllEventsEnabled = true;
                }
            }
            else
            {
                dtFechaPosteo = Convert.ToDateTime(cmbFechadePosteo.Value);
            }
        }

        /// <summary>
        /// Every change to the posting date goes through the authorization check in
        /// fechaValidacion.
        /// </summary>
        private void cmbFechadePosteo_ValueChanged(object sender, EventArgs e)
        {
            fechaValidacion();
        }

        private void grFacturasPendientes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }

        /// <summary>
        /// Resolves this workstation's caja id from the configured caja name and the branch, shows
        /// it, loads the form's data and starts the pending-prints background worker.
        /// </summary>
        private void frmIngresoCaja_Load(object sender, EventArgs e)
        {
            try
            {
                lblcaja.Text = ConfigurationManager.AppSettings["nombre_caja"];
                lblcajero.Text = "Cajero(a): " + sUser;
                PgSqlCommand cmdCaja = new PgSqlCommand("select public.caja.cajaid from public.caja" +
                                                        " where public.caja.nombrecaja = :nombrecaja" +
                                                        " and public.caja.sucursal = :sucursal", psConnection);
                cmdCaja.Parameters.Add("nombrecaja", PgSqlType.VarChar).Value = Convert.ToString(lblcaja.Text.Trim());
                cmdCaja.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                string cajaidresult = Convert.ToString(cmdCaja.ExecuteScalar());
                // With no match, the user is warned and both the label and cajaid receive the "No
                // habilitada" text, which later calls then pass as cajaid.
                if (string.IsNullOrEmpty(cajaidresult))
                {
                    MessageBox.Show("¡Esta caja no está autorizada para hacer cobros en ésta sucursal!","Error",MessageBoxButtons.OK,MessageBoxIcon.Error );
                    cajaidresult = "No habilitada sucursal: " + sSucursal;
                }
                else
                {
                    // When a match is found, only its first six characters are kept as the caja
                    // id.
                    cajaidresult = cajaidresult.Substring(0, 6);
                }
                lblcodigocaja.Text = cajaidresult;
                cajaid = cajaidresult;
                
                // Data loading runs only after cajaid is set, because the loading and posting
                // paths read it.
                cmdCargarDatos_Click(sender, e);

                bkgwPendientesImprimir.RunWorkerAsync();
            }
            catch (Core.GalnelinException error)
            {
                cmbFechadePosteo.Value = dtFechaPosteo;
                AlertasSistema.Error("Usted no tiene los permisos necesarios para realizar esta tarea.");
            }
        }
        
        #region Cobros_Lealtad       
        # region Canje_Premios_Lealtad
        /// <summary>
        /// Asks for a loyalty card as a regular customer first. ClienteID_Encontrado of -1 means no
        /// match, and then a second dialog tries it as a distributor. For whichever lookup
        /// succeeds, the record is loaded into ClienteLealtadCanje, its data is copied into the
        /// redemption fields and its pending redemptions are loaded. If neither lookup matches, the
        /// fields keep their previous contents.
        /// </summary>
        private bool LeerTarjetaLealtadCanje()
        {
            bool TarjetaValida = false;
            SistemaLealtad.Formas.frmDeslizarTarjetaLealtadCanje frmDeslizarTarjetaLealtadCanje_obj = new SistemaLealtad.Formas.frmDeslizarTarjetaLealtadCanje(psConnection, ClienteLealtad.TipoCliente_Lealtad.Cliente);
            frmDeslizarTarjetaLealtadCanje_obj.ShowDialog();

            if (frmDeslizarTarjetaLealtadCanje_obj.ClienteID_Encontrado == -1)
            {
                //Ya habia buscado un cliente lealtad y no lo encontró entonces nos vamos por un distribuidor
                SistemaLealtad.Formas.frmDeslizarTarjetaLealtadCanje frmDeslizarTarjetaLealtadCanje_obj2 = new SistemaLealtad.Formas.frmDeslizarTarjetaLealtadCanje(psConnection, ClienteLealtad.TipoCliente_Lealtad.Distribuidor);
                frmDeslizarTarjetaLealtadCanje_obj2.ShowDialog();
                if (frmDeslizarTarjetaLealtadCanje_obj2.ClienteID_Encontrado != -1)
                {
                    //Se encontro un Distribuidor
                    int clienteid_distribuidor = frmDeslizarTarjetaLealtadCanje_obj2.ClienteID_Encontrado;
                    ClienteLealtadCanje.RecuperarRegistro(clienteid_distribuidor);
                    //Poner toda la informacion del cliente en los controles
                    txtCanjeNombre.Text = ClienteLealtadCanje.Nombres + " " + ClienteLealtadCanje.Apellido1 + " " + ClienteLealtadCanje.Apellido2;
                    txtCanjeIdentidad.Text = ClienteLealtadCanje.Cedula;
                    txtCanjeEmpresa.Text = ClienteLealtadCanje.Empresa_Taller;
                    txtCanjeOcupacion.Text = ClienteLealtadCanje.Ocupacion;
                    txtCanjeTelefono.Text = ClienteLealtadCanje.Celular;
                    txtCanjeCorreo.Text = ClienteLealtadCanje.Correo_Electronico;
                    CargarCanjesPendientes(clienteid_distribuidor);                    
                }
            }
            else
                {
                    //Se encontro un busqueda valida de Cliente lealtad
                    int clienteid = frmDeslizarTarjetaLealtadCanje_obj.ClienteID_Encontrado;
                    ClienteLealtadCanje.RecuperarRegistro(clienteid);
                    //Poner toda la informacion del cliente en los controles
                    txtCanjeNombre.Text = ClienteLealtadCanje.Nombres + " " + ClienteLealtadCanje.Apellido1 + " " + ClienteLealtadCanje.Apellido2;
                    txtCanjeIdentidad.Text = ClienteLealtadCanje.Cedula;
                    txtCanjeEmpresa.Text = ClienteLealtadCanje.Empresa_Taller;
                    txtCanjeOcupacion.Text = ClienteLealtadCanje.Ocupacion;
                    txtCanjeTelefono.Text = ClienteLealtadCanje.Celular;
                    txtCanjeCorreo.Text = ClienteLealtadCanje.Correo_Electronico;
                    CargarCanjesPendientes(clienteid);
                }
            return TarjetaValida;
            
           
        }
        # endregion
        #endregion

        /// <summary>
        /// Runs one-time card reads for some tabs, refreshes the commission grid selection and
        /// switches tab-specific buttons. Tabs are matched by their visible caption, so renaming a
        /// tab changes which branch runs.
        /// </summary>
        private void uTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // LeerTarjetaPrimeraVez limits the card prompt to the first time the promotions tab is
            // opened.
            if (uTab.ActiveTab.Text == "Promociones de Mercadeo" && LeerTarjetaPrimeraVez == 0)
            {
                LeerTarjetaLealtadCanje();                
                LeerTarjetaPrimeraVez = LeerTarjetaPrimeraVez + 1; ;
            }
            // Commissions are loaded only on a first visit with an empty grid; inicio records that
            // the load succeeded.
            if (uTab.ActiveTab.Text == "Comisiones" && gr_detalles_comisiones_mecanicos.Rows.Count < 1 && inicio == 0)
            {
                leer_tarjeta_cargar_comisiones();
               // When loading fails, the handler returns early. inicio then stays 0, so the next
               // visit retries, and the button visibility below is not updated on this change.
               if (!exito) return;
                inicio++;
            }
            // This loop runs on every tab change: it marks every commission row as confirmed and
            // light blue, recomputes the total and checks chkTodas.
            foreach (UltraGridRow r in gr_detalles_comisiones_mecanicos.Rows)
            {
                r.Cells["confirmar"].Value = true;
                r.CellAppearance.BackColor = Color.LightBlue;
                sumatoria_comisiones();
                chkTodas.CheckState = CheckState.Checked;
            }
            // The mark-for-void button is visible only on the invoices tab.
            if (uTab.ActiveTab.Text == "Facturas")
            {
                cmdMarcarParaAnular.Visible = true;
            }
            else
            {
                cmdMarcarParaAnular.Visible = false;
            }

            // The commission reprint button is visible only on the commissions tab.
            if (uTab.ActiveTab.Text == "Comisiones")
            {
                cmdReprintC.Visible = true;
            }
            else
            {
                cmdReprintC.Visible = false;
            }

            // The CCP receipts control is rebuilt with the current connection, user, branch and
            // caja each time its tab is selected.
            if (uTab.ActiveTab.Text == "Recibos CCP")
            {
                ctl_ingreso_recibos_ccp1.ConstruirControl(this.psConnection, this.sUser, this.sSucursal, this.UserLoginNew, this.cajaid);
            }
        }

    }
}
