/*
 * Handles the accounting side of posting debit and credit notes: stored-function calls that insert
 * a reimbursement, deletes of rows tied to it, rewriting of an accounting entry, display of the
 * selected bank, and the key and event handlers that drive the new-note tab (controls without a
 * suffix) and the edit tab (controls ending in 2). For note type 4, both tabs fill a detail
 * control (cPartida_Detalle1 or cPartida_Detalle2) with connection, bank, currency and converted
 * amount. That control's balance and error events then turn Save or Modify on and off, so a note
 * can only be stored once its entry balances. Note type 3 hides the entry panel and needs no
 * entry. psConnection, sSucursal and iNumeroPartida are form fields read by most database methods,
 * so they must be set before any of them runs. BorrarDetallePartida and GuardarNuevoDetallePartida
 * both work on iNumeroPartida; together they replace that entry's lines with the rows of the edit
 * grid.
 */
using Galnelin.Core;
using Galnelin.Reportes;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf;
using GrapeCity.ActiveReports.Export.Excel;
using Application = System.Windows.Forms.Application;
using Console = System.Diagnostics.Debug;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.AppStyling;
using Infragistics.Win;
namespace Galnelin.CuentasxCobrar
{
    public partial class frmPosteoNotasDebitoCredito : Form
    {
        #region "Procedimientos N Debitos"

        /// <summary>
        /// Runs contabilidad.sp_insert_reembolso with the new-note tab's date, document number,
        /// trimmed account number and bank code, and returns the function's scalar result as an
        /// int. The parameters are bound by name, so the order of the Add calls need not match the
        /// placeholder order.
        /// </summary>
        private int InsertNuevoReembolso_GuardarNotaDebito(string pCorrelativo)
        {
            var pgsqlcmd_tasa = new PgSqlCommand("select * from contabilidad.sp_insert_reembolso ( :numerodocumento, :fecha, :numerocuentabancaria, :codigobanco ) ", psConnection);
            pgsqlcmd_tasa.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            pgsqlcmd_tasa.Parameters.Add("numerodocumento", PgSqlType.Varchar).Value = pCorrelativo;
            pgsqlcmd_tasa.Parameters.Add("numerocuentabancaria", PgSqlType.Varchar).Value = txtNumeroCuenta.Text.Trim();
            pgsqlcmd_tasa.Parameters.Add("codigobanco", PgSqlType.Integer).Value = cmbBanco.Value;
            return Convert.ToInt32(pgsqlcmd_tasa.ExecuteScalar());
        }

        /// <summary>
        /// Same procedure as above, but it takes the account and bank from the edit tab. The date
        /// comes from cmbFecha2.
        /// </summary>
        private int InsertNuevoReembolso(string pCorrelativo)
        {
            var pgsqlcmd_tasa = new PgSqlCommand("select * from contabilidad.sp_insert_reembolso ( :numerodocumento, :fecha, :numerocuentabancaria, :codigobanco ) ", psConnection);
            pgsqlcmd_tasa.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha2.Value;
            pgsqlcmd_tasa.Parameters.Add("numerodocumento", PgSqlType.Varchar).Value = pCorrelativo;
            pgsqlcmd_tasa.Parameters.Add("numerocuentabancaria", PgSqlType.Varchar).Value = txtNumeroCuenta2.Text.Trim();
            pgsqlcmd_tasa.Parameters.Add("codigobanco", PgSqlType.Integer).Value = cmbBanco2.Value;
            return Convert.ToInt32(pgsqlcmd_tasa.ExecuteScalar());
        }

        /// <summary>
        /// Deletes every public.movimientocxp row whose reembolsoid matches; if no row matches,
        /// nothing happens and no error is raised.
        /// </summary>
        private void BorrarCuentaPorPagar(int ReembolsoID)
        {
            var pgsqlcmd_del_cuentaporpagar = new PgSqlCommand("delete from public.movimientocxp where reembolsoid = :id", psConnection);
            pgsqlcmd_del_cuentaporpagar.Parameters.Add("id", PgSqlType.Integer).Value = ReembolsoID;
            pgsqlcmd_del_cuentaporpagar.ExecuteNonQuery();
        }

        /// <summary>
        /// Same pattern as BorrarCuentaPorPagar, but it removes the planilla.deducciones rows
        /// linked to the given reembolsoid.
        /// </summary>
        private void BorrarDeducciones(int pRemebolsoid)
        {
            var pgsqlcmd_del_cuentaporpagar = new PgSqlCommand(@"DELETE FROM 
                              planilla.deducciones 
                            WHERE 
                             reembolsoid = :reembolsoid", psConnection);
            pgsqlcmd_del_cuentaporpagar.Parameters.Add("reembolsoid", PgSqlType.Integer).Value = pRemebolsoid;
            pgsqlcmd_del_cuentaporpagar.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes sSucursal into the sucursal column of the contabilidad.partida row numbered
        /// iNumeroPartida; both fields must already hold the values wanted.
        /// </summary>
        private void ModificarSucursal()
        {
            var pgsqlcmd_depto = new PgSqlCommand("update contabilidad.partida set sucursal =:sucursal where numeropartida = :numeropartida", psConnection);
            pgsqlcmd_depto.Parameters.Add("sucursal", PgSqlType.Varchar).Value = sSucursal;
            pgsqlcmd_depto.Parameters.Add("numeropartida", PgSqlType.Integer).Value = iNumeroPartida;
            pgsqlcmd_depto.ExecuteNonQuery();
        }

        private void cmdSalir2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The edit tab's Enter chain runs date, then place, then amount, then reason, then the
        /// entry grid or the Modify button.
        /// </summary>
        private void cmbFecha2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                txtLugar2.Focus();
        }

        private void txtLugar2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The text is selected before focus, so typing replaces the old amount rather than
                // appending to it.
                txtMonto2.SelectAll();
                txtMonto2.Focus();
            }
        }

        private void txtMonto2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbRazones2.Focus();
            }
        }

        private void cmbRazones2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The grid's Visible is false while its panel paneldetallepartida2 is hidden,
                // which cmbTipoNota2_ValueChanged does for note type 3; Enter then goes straight
                // to Modify.
                if (cPartida_Detalle2.Visible)
                    cPartida_Detalle2.Focus();
                else
                    cmdModificar.Focus();
            }
        }

        private void cmbBanco2_ValueChanged(object sender, EventArgs e)
        {
            // DBNull means no bank is selected, and only the two panel colours are reset; the bank
            // label and logo keep their last values.
            if (cmbBanco2.Value != DBNull.Value)
            {
                CargarLogo2(Convert.ToInt32(cmbBanco2.Value));
            }
            else
            {
                panelarriba2.BackColor = Color.FromKnownColor(KnownColor.ControlDark);
                panelabajo2.BackColor = Color.FromKnownColor(KnownColor.ControlDark);
            }
        }

        /// <summary>
        /// Reads the bank's description, its r, g, b colour parts and a logo path built by joining
        /// directorio and archivologo, then paints both edit-tab panels and loads the logo from
        /// that path. The result of Read() is not checked, so a missing row makes GetString throw.
        /// A colour part outside 0–255 makes Color.FromArgb throw, and a missing file makes the
        /// Bitmap constructor throw. The empty catch swallows all of these and leaves whatever had
        /// been applied up to that point.
        /// </summary>
        private void CargarLogo2(int codigobanco)
        {
            try
            {
                var pgSqlCmd_colorbanco = new PgSqlCommand(@"select 
	                                bancodescripcion,r,g,b,
	                                (directorio|| archivologo) as directorio
                                from 
                                public.b_banco bco,public.b_configuracionbancos con
                                where 
                                sucursal = :sucursal and 
                                codigobanco = :codigobanco", psConnection);
                pgSqlCmd_colorbanco.Parameters.Add("sucursal", PgSqlType.Varchar).Value = sSucursal;
                pgSqlCmd_colorbanco.Parameters.Add("codigobanco", PgSqlType.Integer).Value = codigobanco;

                using (var pgSqlreader = pgSqlCmd_colorbanco.ExecuteReader())
                {
                    pgSqlreader.Read();

                    lblnombrebanco2.Text = pgSqlreader.GetString(0);
                    var colorbanco = Color.FromArgb(pgSqlreader.GetInt32(1), pgSqlreader.GetInt32(2), pgSqlreader.GetInt32(3));
                    panelarriba2.BackColor = colorbanco;
                    panelabajo2.BackColor = colorbanco;
                    Bitmap logo = new Bitmap(pgSqlreader.GetString(4));
                    logobanco2.Image = logo;

                    // Forces an immediate repaint so the new colour shows before the next message
                    // loop pass.
                    panelabajo2.Refresh();
                    panelarriba2.Refresh();

                    pgSqlreader.Close();
                }

            }
            catch (Exception)
            {
            }
        }

        private void txtmonto_Leave(object sender, EventArgs e)
        {
            // Only note type 4 builds an accounting entry from the amount; every other type leaves
            // the detail control alone here.
            if (Convert.ToInt32(cmbTipoNota.Value) != 4)
                return;

            if (Convert.ToDecimal(txtmonto.Value) > 0)
            {
                if (opcionNDComun.Checked || opcionNDPagosProveedores.Checked)
                {
                    cDetalleCuentasPorPagar1.TotalCheque = Convert.ToDecimal(txtmonto.Value);
                    cPartida_Detalle1.PgConnection = psConnection;
                    cPartida_Detalle1.TipoTransaccion = Convert.ToInt32(cmbTipoNota.Value);
                    cPartida_Detalle1.NumeroCuentaBancaria = txtNumeroCuenta.Text.Trim();
                    cPartida_Detalle1.CodigoBanco = Convert.ToInt32(cmbBanco.Value);
                    // The entry amount is the document amount times the exchange rate, rounded to
                    // 2 places; for example 100.00 at 24.5678 gives 2456.78, and at a rate of 1
                    // the amount passes through unchanged.
                    cPartida_Detalle1.MontoDocumento = Math.Round(Convert.ToDecimal(txtmonto.Value) * Convert.ToDecimal(txtCambioPXE.Value), 2);
                    cPartida_Detalle1.CambioPXE = Convert.ToDecimal(txtCambioPXE.Value);
                    cPartida_Detalle1.CodigoMoneda = Convert.ToInt32(cmbMonedas.Value);

                    cPartida_Detalle1.Enabled = true;
                    // For supplier payments the grid is always rebuilt from the supplier code and
                    // invoices held by frmPosteoAbonos; if that form reference is null, the grid
                    // stays empty after Limpiar.
                    if (opcionNDPagosProveedores.Checked)
                    {
                        cPartida_Detalle1.Limpiar();
                        if (frmPosteoAbonos != null)
                            cPartida_Detalle1.CargarPartidaNDPorCuentasPorPagarProveedores(frmPosteoAbonos.txtCodigoProveedor.Text.Trim(), frmPosteoAbonos.FacturasTrabajadas);
                    }
                    else
                    {
                        // For a common note the rows already typed are kept. Only an empty grid is
                        // reset and seeded with its first row.
                        if (cPartida_Detalle1.grDetalle.Rows.Count == 0)
                        {
                            cPartida_Detalle1.Limpiar();
                            cPartida_Detalle1.CargarPrimeraFila();
                        }
                        else
                        {
                            // Row 0 is made editable and active, then edit mode is exited and the
                            // cursor moved below the cell, so the existing first row is revisited
                            // without clearing the user's other lines.
                            cPartida_Detalle1.grDetalle.Rows[0].Activation = Infragistics.Win.UltraWinGrid.Activation.Edit;
                            cPartida_Detalle1.grDetalle.ActiveRow = cPartida_Detalle1.grDetalle.Rows[0];
                            cPartida_Detalle1.grDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                            cPartida_Detalle1.grDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell, false, false);
                        }
                    }
                }
                else
                {
                    //Planilla
                    var foptions = new frmDetallePlanillaDebitar(psConnection, Convert.ToDecimal(txtmonto.Value), (DateTime)cmbFecha.Value, sSucursal);
                    // Cancelling the payroll dialog resets the whole form through cmdNuevo_Click
                    // and stops, so no half-configured entry remains.
                    if (foptions.ShowDialog(this) != DialogResult.OK)
                    {
                        cmdNuevo_Click(sender, e);
                        return;
                    }
                    // The dialog's choices are kept in form fields (FechaPlanilla,
                    // SucursalPlanilla, ConceptoId, iOpcion) for use after this handler returns.
                    FechaPlanilla = Convert.ToDateTime(foptions.cmbFecha.Value);
                    SucursalPlanilla = foptions.cmbSucursal.Value.ToString();
                    ConceptoId = Convert.ToInt32(foptions.cmbConcepto.Value);
                    iOpcion = Convert.ToInt32(foptions.OpcionSalario.Value);

                    cPartida_Detalle1.iConceptoID = ConceptoId;
                    cPartida_Detalle1.PgConnection = psConnection;
                    cPartida_Detalle1.Fecha = FechaPlanilla;
                    cPartida_Detalle1.Sucursal = SucursalPlanilla;
                    cPartida_Detalle1.TipoTransaccion = Convert.ToInt32(cmbTipoNota.Value);
                    cPartida_Detalle1.NumeroCuentaBancaria = txtNumeroCuenta.Text.Trim();
                    cPartida_Detalle1.CodigoBanco = Convert.ToInt32(cmbBanco.Value);
                    cPartida_Detalle1.MontoDocumento = Math.Round(Convert.ToDecimal(txtmonto.Value) * Convert.ToDecimal(txtCambioPXE.Value), 2);
                    cPartida_Detalle1.CambioPXE = Convert.ToDecimal(txtCambioPXE.Value);
                    cPartida_Detalle1.CodigoMoneda = Convert.ToInt32(cmbMonedas.Value);
                    cPartida_Detalle1.Limpiar();
                    // OpcionSalario 1 loads normal salaries and 2 loads additional salaries; any
                    // other value leaves the grid empty after the Limpiar above.
                    switch (Convert.ToInt32(foptions.OpcionSalario.Value))
                    {
                        case 1: cPartida_Detalle1.CargarPartidaPlanillaSalariosNormales(); break;
                        case 2: cPartida_Detalle1.CargarPartidaPlanillaSalariosAdicionales(); break;
                    }
                }
            }
            else
            {
                // A zero or negative amount clears and disables the entry grid and puts the cursor
                // back on the amount with its text selected.
                MessageBox.Show("Debe ingresar un Monto mayor a Cero!");
                cPartida_Detalle1.Limpiar();
                cPartida_Detalle1.Enabled = false;
                txtmonto.SelectAll();
                txtmonto.Focus();
            }
        }

        private void txtmonto_ValueChanged(object sender, EventArgs e)
        {
            // Every keystroke in the amount discards the entry. txtmonto_Leave rebuilds it when
            // focus leaves, so the grid only ever reflects a committed amount.
            cPartida_Detalle1.Limpiar();
            cPartida_Detalle1.Enabled = false;
        }

        private void cPartida_Detalle1_eTotalPartidaCuadran()
        {
            // Save follows the detail control's balance events: it is enabled when the entry
            // balances and disabled when it stops balancing or reports an error.
            cmdGuardar.Enabled = true;
        }

        private void cPartida_Detalle1_eTotalPartidaNoCuadran()
        {
            cmdGuardar.Enabled = false;
        }

        private void cPartida_Detalle1_eGridKeyDown()
        {
            cmdGuardar.Focus();
        }

        private void txtNumeroCuenta_ValueChanged(object sender, EventArgs e)
        {
            // A non-empty account number selects its bank through ObtenerCodigoBanco, reruns the
            // note-type layout and resets the amount to 0. Focus then returns to the account
            // field.
            if (txtNumeroCuenta.Text != "")
            {
                cmbBanco.Value = ObtenerCodigoBanco(txtNumeroCuenta.Value.ToString());
                cmbTipoNota_ValueChanged(sender, e);
                txtmonto.Text = "0";
                txtNumeroCuenta.Focus();
            }
        }

        private void uTab_KeyDown(object sender, KeyEventArgs e)
        {
            // The same F3 / F4 / F12 mapping is repeated on the tab control and each button. F3
            // saves only while Save is enabled, so the key cannot skip the balance check.
            if (e.KeyCode == Keys.F3)
                if (cmdGuardar.Enabled) cmdGuardar_Click(sender, e);
            if (e.KeyCode == Keys.F4)
                cmdNuevo_Click(sender, e);

            if (e.KeyCode == Keys.F12)
                Close();
        }

        private void cmdNuevo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
                if (cmdGuardar.Enabled) cmdGuardar_Click(sender, e);
            if (e.KeyCode == Keys.F4)
                cmdNuevo_Click(sender, e);

            if (e.KeyCode == Keys.F12)
                Close();
        }

        private void cmdCerrar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
                if (cmdGuardar.Enabled) cmdGuardar_Click(sender, e);
            if (e.KeyCode == Keys.F4)
                cmdNuevo_Click(sender, e);

            if (e.KeyCode == Keys.F12)
                Close();
        }

        private void cmdGuardar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
                if (cmdGuardar.Enabled) cmdGuardar_Click(sender, e);
            if (e.KeyCode == Keys.F4)
                cmdNuevo_Click(sender, e);

            if (e.KeyCode == Keys.F12)
                Close();
        }

        private void cPartida_Detalle1_eError()
        {
            cmdGuardar.Enabled = false;
        }

        private void txtMonto2_ValueChanged(object sender, EventArgs e)
        {
            // On the edit tab the entry is rebuilt on every value change, not on leave. For type 4
            // the payables total is updated, the grid is cleared, and a first row is seeded with
            // the converted amount.
            if (Convert.ToInt32(cmbTipoNota2.Value) == 4)
            {
                cDetalleCuentasPorPagar2.TotalCheque = Convert.ToDecimal(txtMonto2.Value);
                cPartida_Detalle2.Limpiar();
                if (Convert.ToDecimal(txtMonto2.Value) > 0)
                {
                    cPartida_Detalle2.PgConnection = psConnection;
                    cPartida_Detalle2.TipoTransaccion = Convert.ToInt32(cmbTipoNota2.Value);
                    cPartida_Detalle2.NumeroCuentaBancaria = txtNumeroCuenta2.Text.Trim();
                    cPartida_Detalle2.CodigoBanco = Convert.ToInt32(cmbBanco2.Value);
                    cPartida_Detalle2.MontoDocumento = Math.Round(Convert.ToDecimal(txtMonto2.Value) * Convert.ToDecimal(txtCambioPXE2.Value), 2);
                    cPartida_Detalle2.CodigoMoneda = Convert.ToInt32(cmbMonedas2.Value);
                    cPartida_Detalle2.CambioPXE = Convert.ToDecimal(txtCambioPXE2.Value);
                    cPartida_Detalle2.Limpiar();
                    cPartida_Detalle2.CargarPrimeraFila();
                }
                else
                {
                    // A zero amount is refused and the stored transaction is reloaded through
                    // txtNumeroTransaccion_Leave, which restores the previous values.
                    MessageBox.Show("Cantidad No puede ser CERO!");
                    txtNumeroTransaccion_Leave(sender, e);
                }
                // Modify stays off after any type-4 amount change until cPartida_Detalle2 raises
                // its balanced event.
                cmdModificar.Enabled = false;
            }
            else
            {
                // A credit note has no entry to balance, so only a refused amount disables Modify.
                if (!(Convert.ToDecimal(txtMonto2.Value) > 0))
                {
                    MessageBox.Show("Cantidad No puede ser CERO!");
                    txtNumeroTransaccion_Leave(sender, e);
                    cmdModificar.Enabled = false;
                }
            }
        }

        private void cPartida_Detalle2_eGridKeyDown()
        {
            cmdModificar.Focus();
        }

        /// <summary>
        /// Mirror of the Save handlers for the edit tab: Modify is enabled only while
        /// cPartida_Detalle2 reports a balanced entry.
        /// </summary>
        private void cPartida_Detalle2_eTotalPartidaCuadran()
        {
            cmdModificar.Enabled = true;
        }

        private void cPartida_Detalle2_eTotalPartidaNoCuadran()
        {
            cmdModificar.Enabled = false;
        }

        private void cPartida_Detalle2_eError()
        {
            cmdModificar.Enabled = false;
        }

        private void BorrarDetallePartida()
        {
            // Removes all detail lines of entry iNumeroPartida through
            // contabilidad.sp_delete_partidadetalle; the scalar result is ignored.
            var pgsqlcmd_DelDetalladoPartida = new PgSqlCommand("select * from contabilidad.sp_delete_partidadetalle(:numeropartida)", psConnection);
            pgsqlcmd_DelDetalladoPartida.Parameters.Add("numeropartida", PgSqlType.Integer).Value = iNumeroPartida;
            pgsqlcmd_DelDetalladoPartida.ExecuteScalar();
        }

        private void GuardarNuevoDetallePartida()
        {
            // Inserts one detail line per edit-grid row, each with its own command. Account code
            // and branch are trimmed, and debe, haber, Depto and Excenta are passed exactly as the
            // cells hold them.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow grfila in cPartida_Detalle2.grDetalle.Rows)
            {
                var pgsqlcmd_insertdetallepartida = new PgSqlCommand("select * from contabilidad.sp_insert_partidadetalle( :numeropartida, :codigocuenta, :debe, :haber,:sucursal,:depto,:excenta)", psConnection);
                pgsqlcmd_insertdetallepartida.Parameters.Add("numeropartida", PgSqlType.Integer).Value = iNumeroPartida;
                pgsqlcmd_insertdetallepartida.Parameters.Add("codigocuenta", PgSqlType.Varchar).Value = grfila.Cells["codigocuenta"].Value.ToString().Trim();
                pgsqlcmd_insertdetallepartida.Parameters.Add("debe", PgSqlType.Numeric).Value = grfila.Cells["debe"].Value;
                pgsqlcmd_insertdetallepartida.Parameters.Add("haber", PgSqlType.Numeric).Value = grfila.Cells["haber"].Value;
                pgsqlcmd_insertdetallepartida.Parameters.Add("sucursal", PgSqlType.Varchar).Value = grfila.Cells["Sucursal"].Value.ToString().Trim();
                pgsqlcmd_insertdetallepartida.Parameters.Add("depto", PgSqlType.Integer).Value = grfila.Cells["Depto"].Value;
                pgsqlcmd_insertdetallepartida.Parameters.Add("excenta", PgSqlType.Boolean).Value = grfila.Cells["Excenta"].Value;
                pgsqlcmd_insertdetallepartida.ExecuteScalar();
            }
        }

      
        private void cmdVerDetalleCompras_Click(object sender, EventArgs e)
        {
            // Only switches to the payables tab while the button is enabled; otherwise it shows a
            // warning, which also covers the F5 shortcut.
            if (cmdVerDetalleCompras.Enabled)
            {
                utTabControlNavegacion.SelectedTab = utTabControlNavegacion.Tabs["Cuentas por Pagar"];
                cDetalleCuentasPorPagar1.Focus();
            }
            else
            {
                CajaDialogo.Warning("No esta habilitado el modulo de posteo de deducciones a empleados");
            }
        }

        private void cmdVerAsientoContable_Click(object sender, EventArgs e)
        {
            utTabControlNavegacion.SelectedTab = utTabControlNavegacion.Tabs["Asiento Contable"];
            cPartida_Detalle1.Focus();
        }

        private void cmdVerDeduccionesEmpleados_Click(object sender, EventArgs e)
        {
            utTabControlNavegacion.SelectedTab = utTabControlNavegacion.Tabs["Detalle de Deducciones"];
        }

        private void TeclaFuncionPresionada(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5: cmdVerDetalleCompras_Click(sender, e); break;
                case Keys.F6: cmdVerDeduccionesEmpleados_Click(sender, e); break;
                case Keys.F7: cmdVerAsientoContable_Click(sender, e); break;
                case Keys.F9: if (cmdGuardar.Enabled) cmdGuardar_Click(sender, e); break;
                case Keys.F11: cmdNuevo_Click(sender, e); break;
                case Keys.F12: cmdCerrar_Click(sender, e); break;
                case Keys.I:
                    if (e.Control)
                    {
                        utTabControlNavegacion.SelectedTab = utTabControlNavegacion.Tabs["Cuentas por Pagar"];
                        cDetalleCuentasPorPagar1.cmdAgregarNuevo_Click(sender, e);
                    }
                    break;
                case Keys.D:
                    if (e.Control)
                    {
                        utTabControlNavegacion.SelectedTab = utTabControlNavegacion.Tabs["Detalle de Deducciones"];
                        cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e);
                    }
                break;
            }

        }
        #endregion

        private void cmbTipoNota_ValueChanged(object sender, EventArgs e)
        {
            // The chained assignment hides txtREFBanco2 and also sets band to false, so all four
            // reference fields start hidden and are shown again only in the last branch.
            bool band = txtREFBanco2.Visible = false;
            txtConceptopago.Visible = txtbeneficiariopagado.Visible = txtREFBanco.Visible = band;
            if (Convert.ToInt32(cmbTipoNota.Value) == 3)
            {
                // The window shrinks by the tab control's height only when the panel is still
                // visible, so choosing type 3 twice does not shrink it twice.
                if (panelpartidadetalle.Visible)
                {
                    Size = new Size(Tamanio_Normal_Ventana_Size.Width, Tamanio_Normal_Ventana_Size.Height - utTabControlNavegacion.Size.Height);
                }
                panelpartidadetalle.Visible = false;
                opcionNDPlanilla.Visible = false;
                opcionNDPagosProveedores.Visible = false;
                cPartida_Detalle1.Limpiar();
                // Type 3 needs no entry, so Save is enabled at once instead of waiting for a
                // balance event.
                cmdGuardar.Enabled = true;
            }
            else
            {
                // Convert.ToInt32(null) returns 0, so a null value reaches this check instead of
                // throwing above. The form then falls back to the common option with Save
                // disabled.
                if (cmbTipoNota.Value == null)
                {
                    opcionNDPlanilla.Visible = false;
                    opcionNDPagosProveedores.Visible = false;
                    panelpartidadetalle.Visible = false;
                    opcionNDComun.Checked = true;
                    cPartida_Detalle1.Limpiar();
                    Size = Tamanio_Normal_Ventana_Size;
                    cmdGuardar.Enabled = false;
                }
                else
                {
                    txtConceptopago.Visible = txtbeneficiariopagado.Visible = txtREFBanco.Visible = txtREFBanco2.Visible = true;
                    panelpartidadetalle.Visible = true;
                    opcionNDPlanilla.Visible = true;
                    opcionNDPagosProveedores.Visible = true;
                    cPartida_Detalle1.Limpiar();
                    Size = Tamanio_Normal_Ventana_Size;
                    // Any other type shows the entry panel and options, but Save stays disabled
                    // until the entry balances.
                    cmdGuardar.Enabled = false;
                }
            }
        }

        private void cmbTipoNota2_ValueChanged(object sender, EventArgs e)
        {
            if (Convert.ToInt32(cmbTipoNota2.Value) == 3)
            {
                paneldetallepartida2.Visible = false;
                cmbAuditaND.Visible = false;
                // Unlike the new-note tab, the edit tab shrinks by the height of the first tab's
                // page, and it does so every time type 3 is chosen.
                Size = new Size(Tamanio_Normal_Ventana_Size.Width, Tamanio_Normal_Ventana_Size.Height - utTabControlNavegacion.Tabs[0].TabPage.Size.Height);
            }
            else
            {
                paneldetallepartida2.Visible = true;
                // The audit button appears only for users who pass bPermisoAuditarND; this runs a
                // database permission check on each type change.
                if (bPermisoAuditarND())
                   cmbAuditaND.Visible = true;
                Size = Tamanio_Normal_Ventana_Size;
            }
        }

        private bool bPermisoAuditarND()
        {
            // Permission is read from whether ValidarPermisos throws: a normal return means
            // allowed, and any exception means denied.
            var pstrPermisosLocales = ValidacionFormulario.Permisos(true,true,true,false,false,false,false,false);
            try
            {
                Galnelin.Core.ValidacionFormulario.ValidarPermisos(psConnection, sUser, pstrPermisosLocales);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
        private void chkPlanilla_CheckedValueChanged(object sender, EventArgs e)
        {
            // Choosing payroll forces note type 4 and locks the type combo. The partidadeventas
            // flag follows the option, and the grid is cleared in both cases.
            if (opcionNDPlanilla.Checked)
            {
                cmbTipoNota.Value = 4;
                cmbTipoNota.Enabled = false;
                cPartida_Detalle1.partidadeventas = true;
                cPartida_Detalle1.Limpiar();
            }
            else
            {
                cmbTipoNota.Enabled = true;
                cPartida_Detalle1.partidadeventas = false;
                cPartida_Detalle1.Limpiar();
            }
        }

        private void cmbAuditaND_Click(object sender, EventArgs e)
        {
            // The prompt defaults to No, so pressing Enter does not run the audit.
            if (MessageBox.Show("Desea Auditar Documento y su asiento Contable?",
                                   "GALNELIN",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            var pgsqlcmd_tasa = new PgSqlCommand("select * from public.sp_auditar_nd(:numerotransaccion,:numeropartida)", psConnection);
            pgsqlcmd_tasa.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = Convert.ToInt32(txtNumeroTransaccion.Value);
            pgsqlcmd_tasa.Parameters.Add("numeropartida", PgSqlType.Integer).Value = iNumeroPartida;
            try
            {
                // sp_auditar_nd returns a boolean: true shows the audited message and false the
                // de-audited message. The form closes in both cases.
                if (Convert.ToBoolean(pgsqlcmd_tasa.ExecuteScalar()))
                {
                    MessageBox.Show("ND y Asiento Contable Auditado Satisfactoriamente!");
                    Close();
                }
                else
                {
                    MessageBox.Show("ND y Asiento Contable DesAuditado Satisfactoriamente!");
                    Close();
                }
            }
            catch (Exception ex)
            {
                // On failure the message, source and stack trace are shown and the form stays
                // open.
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }

        }
    }
}
