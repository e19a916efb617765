using System;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Core.Clases.CajaDialogo;
using Reportes;
using Bodega;
using Galnelin.Core.CuentasxCobrar.Base;
using Core.App;
using Galnelin.CuentasxCobrar.ModuloReembolso;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmPosteoReembolso : Form
    {
        /// <summary>
        /// Return hands focus to the branch combo, the first step of the header's Return chain.
        /// Every other key uses the shared map. No handler in this file sets e.Handled, so a plain
        /// I, D or P with no Control still reaches the text box as typed input.
        /// </summary>
        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return: cmbSucursal.Focus(); break;
                case Keys.F5: cmdVerDetalleCompras_Click(sender, e); break;
                case Keys.F6: cmdVerDeduccionesEmpleados_Click(sender, e); break;
                case Keys.F7: cmdVerAsientoContable_Click(sender, e); break;
                // F9 uses the visibility of the two buttons to tell a new record from an edit. For
                // example, when Guardar is visible and Modificar is hidden, F9 saves. If both
                // buttons are visible, or both are hidden, the key runs nothing and shows a
                // warning.
                case Keys.F9:
                    if (cmdGuardar.Visible == true && cmdModificar.Visible == false) { this.cmdGuardar_Click(sender, e); }
                    else if (cmdModificar.Visible == true && cmdGuardar.Visible == false) { this.cmdModificar_Click(sender, e); }
                    else { CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones..."); }
                    break;
                case Keys.F11: cmdNuevo_Click(sender, e); break;
                // The tab is chosen by its key string, so this text must match the tab's key in
                // utTabPrincipal. The tab is shown first, and then the purchases control's add-row
                // handler is called directly.
                case Keys.I: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"]; cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.D: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"]; cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e); } break;
                // Printing by keyboard needs the print button to be both visible and enabled, so
                // Ctrl+P is blocked in the same cases where the button can't be clicked.
                case Keys.P: if (e.Control && cmdImprimirComprobanteReembolso.Visible && cmdImprimirComprobanteReembolso.Enabled) { cmdImprimirComprobanteReembolso_Click(sender, e); } break;
                case Keys.F12: cmdSalir_Click(sender, e); break;
            }
        }

        /// <summary>
        /// Return moves focus on to the cashier combo. All other keys match the amount field's map.
        /// </summary>
        private void cmbSucursal_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return: cmbCajero.Focus(); break;
                case Keys.F5: cmdVerDetalleCompras_Click(sender, e); break;
                case Keys.F6: cmdVerDeduccionesEmpleados_Click(sender, e); break;
                case Keys.F7: cmdVerAsientoContable_Click(sender, e); break;
                case Keys.F9:
                    if (cmdGuardar.Visible == true && cmdModificar.Visible == false) { this.cmdGuardar_Click(sender, e); }
                    else if (cmdModificar.Visible == true && cmdGuardar.Visible == false) { this.cmdModificar_Click(sender, e); }
                    else { CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones..."); }
                    break;
                case Keys.F11: cmdNuevo_Click(sender, e); break;
                case Keys.I: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"]; cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.D: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"]; cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.P: if (e.Control && cmdImprimirComprobanteReembolso.Visible && cmdImprimirComprobanteReembolso.Enabled) { cmdImprimirComprobanteReembolso_Click(sender, e); } break;
                case Keys.F12: cmdSalir_Click(sender, e); break;
            }
        }

        /// <summary>
        /// Return moves focus on to the concept field. All other keys match the amount field's map.
        /// </summary>
        private void cmbCajero_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return: txtConcepto.Focus(); break;
                case Keys.F5: cmdVerDetalleCompras_Click(sender, e); break;
                case Keys.F6: cmdVerDeduccionesEmpleados_Click(sender, e); break;
                case Keys.F7: cmdVerAsientoContable_Click(sender, e); break;
                case Keys.F9:
                    if (cmdGuardar.Visible == true && cmdModificar.Visible == false) { this.cmdGuardar_Click(sender, e); }
                    else if (cmdModificar.Visible == true && cmdGuardar.Visible == false) { this.cmdModificar_Click(sender, e); }
                    else { CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones..."); }
                    break;
                case Keys.F11: cmdNuevo_Click(sender, e); break;
                case Keys.I: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"]; cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.D: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"]; cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.P: if (e.Control && cmdImprimirComprobanteReembolso.Visible && cmdImprimirComprobanteReembolso.Enabled) { cmdImprimirComprobanteReembolso_Click(sender, e); } break;
                case Keys.F12: cmdSalir_Click(sender, e); break;
            }
        }

        /// <summary>
        /// Return ends the header chain on the purchases-detail button.
        /// </summary>
        private void txtConcepto_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return: cmdVerDetalleCompras.Focus(); break;
                case Keys.F5: cmdVerDetalleCompras_Click(sender, e); break;
                case Keys.F6: cmdVerDeduccionesEmpleados_Click(sender, e); break;
                case Keys.F7: cmdVerAsientoContable_Click(sender, e); break;
                case Keys.F9:
                    if (cmdGuardar.Visible == true && cmdModificar.Visible == false) { this.cmdGuardar_Click(sender, e); }
                    else if (cmdModificar.Visible == true && cmdGuardar.Visible == false) { this.cmdModificar_Click(sender, e); }
                    else { CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones..."); }
                    break;
                case Keys.F11: cmdNuevo_Click(sender, e); break;
                case Keys.I: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"]; cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.D: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"]; cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.P: if (e.Control && cmdImprimirComprobanteReembolso.Visible && cmdImprimirComprobanteReembolso.Enabled) { cmdImprimirComprobanteReembolso_Click(sender, e); } break;
                case Keys.F12: cmdSalir_Click(sender, e); break;
            }
        }

        /// <summary>
        /// F5 calls this handler directly, whatever the button's state, so it checks Enabled
        /// itself. A disabled button shows a warning instead of switching tabs.
        /// </summary>
        private void cmdVerDetalleCompras_Click(object sender, EventArgs e)
        {            
            if (cmdVerDetalleCompras.Enabled == true)
            {
                this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"];
                // Focus is given to the purchases control after its tab is selected, so keyboard
                // input goes straight to that grid.
                cDetalleGastosCompras1.Focus();
            }
            else
            {
                CajaDialogo.Warning("No esta habilitado el modulo de posteo de deducciones a empleados");
            }
        }

        /// <summary>
        /// Shows the journal entry tab and gives focus to its detail control. This lets the user,
        /// or cPartida_Detalle1_TeclaPresionada, keep working from the keyboard.
        /// </summary>
        private void cmdVerAsientoContable_Click(object sender, EventArgs e)
        {
            utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Asiento Contable"];
            cPartida_Detalle1.Focus();
        }

        /// <summary>
        /// Only switches to the deductions tab. Unlike the other tab views, it sets no focus and
        /// checks no Enabled state.
        /// </summary>
        private void cmdVerDeduccionesEmpleados_Click(object sender, EventArgs e)
        {
            utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"];            
        }

        /// <summary>
        /// Uses the shared key map with no Return case. Return on this button therefore does
        /// nothing here.
        /// </summary>
        private void cmdGuardar_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {                
                case Keys.F5: cmdVerDetalleCompras_Click(sender, e); break;
                case Keys.F6: cmdVerDeduccionesEmpleados_Click(sender, e); break;
                case Keys.F7: cmdVerAsientoContable_Click(sender, e); break;
                case Keys.F9:
                    if (cmdGuardar.Visible == true && cmdModificar.Visible == false) { this.cmdGuardar_Click(sender, e); }
                    else if (cmdModificar.Visible == true && cmdGuardar.Visible == false) { this.cmdModificar_Click(sender, e); }
                    else { CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones..."); }
                    break;
                case Keys.F11: cmdNuevo_Click(sender, e); break;
                case Keys.I: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"]; cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.D: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"]; cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.P: if (e.Control && cmdImprimirComprobanteReembolso.Visible && cmdImprimirComprobanteReembolso.Enabled) { cmdImprimirComprobanteReembolso_Click(sender, e); } break;
                case Keys.F12: cmdSalir_Click(sender, e); break;
            }
        }

        /// <summary>
        /// Changing the cashier rebuilds the concept, so the concept always shows the current
        /// cashier's displayed text.
        /// </summary>
        private void cmbCajero_ValueChanged(object sender, EventArgs e)
        {
            RegenerarConceptoReembolso();
        }

        private void cmbFecha_ValueChanged(object sender, EventArgs e)
        {
            // The concept is rebuilt before the date is passed on. If cmbFecha.Value is null, the
            // cast inside RegenerarConceptoReembolso throws before FechaReembolso is set.
            RegenerarConceptoReembolso();
            cDetalleGastosCompras1.FechaReembolso = Convert.ToDateTime(cmbFecha.Value);
        }

        private void RegenerarConceptoReembolso()
        {
            // Builds the concept from the combos' displayed Text, not their Value, and formats the
            // date with the current culture's short format. For example, branch Centro and cashier
            // C01 give "Reembolso de Centro, Fecha: <short date>, Cajero: C01". Any text the user
            // typed into txtConcepto is overwritten.
            this.txtConcepto.Value = "Reembolso de " + cmbSucursal.Text + ", Fecha: " + ((DateTime)cmbFecha.Value).ToShortDateString() + ", Cajero: " + cmbCajero.Text;
        }

        /// <summary>
        /// Form-level copy of the shared key map, without Return. It covers keys raised on the form
        /// itself.
        /// </summary>
        private void frmPosteoReembolso_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5: cmdVerDetalleCompras_Click(sender, e); break;
                case Keys.F6: cmdVerDeduccionesEmpleados_Click(sender, e); break;
                case Keys.F7: cmdVerAsientoContable_Click(sender, e); break;
                case Keys.F9:
                    if (cmdGuardar.Visible == true && cmdModificar.Visible == false) { this.cmdGuardar_Click(sender, e); }
                    else if (cmdModificar.Visible == true && cmdGuardar.Visible == false) { this.cmdModificar_Click(sender, e); }
                    else { CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones..."); }
                    break;
                case Keys.F11: cmdNuevo_Click(sender, e); break;
                case Keys.I: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"]; cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.D: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"]; cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.P: if (e.Control && cmdImprimirComprobanteReembolso.Visible && cmdImprimirComprobanteReembolso.Enabled) { cmdImprimirComprobanteReembolso_Click(sender, e); } break;
                case Keys.F12: cmdSalir_Click(sender, e); break;
            }
        }

        /// <summary>
        /// The purchases detail control raises TeclaPresionada to pass its keys up. The form then
        /// applies the same map, so the shortcuts still work while the user is inside that grid.
        /// </summary>
        private void cDetalleGastosCompras1_TeclaPresionada(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5: cmdVerDetalleCompras_Click(sender, e); break;
                case Keys.F6: cmdVerDeduccionesEmpleados_Click(sender, e); break;
                case Keys.F7: cmdVerAsientoContable_Click(sender, e); break;
                case Keys.F9:
                    if (cmdGuardar.Visible == true && cmdModificar.Visible == false) { this.cmdGuardar_Click(sender, e); }
                    else if (cmdModificar.Visible == true && cmdGuardar.Visible == false) { this.cmdModificar_Click(sender, e); }
                    else { CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones..."); }
                    break;
                case Keys.F11: cmdNuevo_Click(sender, e); break;
                case Keys.I: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"]; cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.D: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"]; cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.P: if (e.Control && cmdImprimirComprobanteReembolso.Visible && cmdImprimirComprobanteReembolso.Enabled) { cmdImprimirComprobanteReembolso_Click(sender, e); } break;
                case Keys.F12: cmdSalir_Click(sender, e); break;
            }
        }


        /// <summary>
        /// The journal detail control passes its keys up the same way. Its map also handles
        /// Ctrl+Return.
        /// </summary>
        private void cPartida_Detalle1_TeclaPresionada(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5: cmdVerDetalleCompras_Click(sender, e); break;
                case Keys.F6: cmdVerDeduccionesEmpleados_Click(sender, e); break;
                case Keys.F7: cmdVerAsientoContable_Click(sender, e); break;
                case Keys.F9:
                    if (cmdGuardar.Visible == true && cmdModificar.Visible == false) { this.cmdGuardar_Click(sender, e); }
                    else if (cmdModificar.Visible == true && cmdGuardar.Visible == false) { this.cmdModificar_Click(sender, e); }
                    else { CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones..."); }
                    break;
                case Keys.F11: cmdNuevo_Click(sender, e); break;
                case Keys.I: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"]; cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e); } break;
                case Keys.D: if (e.Control) { this.utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"]; cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e); } break;
                // Ctrl+Return leaves the journal grid by moving focus to whichever action button
                // is visible. Guardar is checked first, so it is chosen if both are shown. If
                // neither is visible, focus stays where it is.
                case Keys.Return: if (e.Control) { if (cmdGuardar.Visible) { cmdGuardar.Focus(); } else if (this.cmdModificar.Visible) { cmdModificar.Focus(); } } break;
                case Keys.P: if (e.Control && cmdImprimirComprobanteReembolso.Visible && cmdImprimirComprobanteReembolso.Enabled) { cmdImprimirComprobanteReembolso_Click(sender, e); } break;
                case Keys.F12: cmdSalir_Click(sender, e); break;
            }
        }

        private void cmdModificar_Click(object sender, EventArgs e)
        {
            // F9 and other callers run this handler directly, so it checks the button's state
            // itself. A hidden or disabled Modificar makes the call do nothing.
            if (cmdModificar.Enabled == false || cmdModificar.Visible == false) { return; }
            if (this.ValidarDatos() == false) { return; }

            if (CajaDialogo.Question("¿Desea modificar este reembolso?") != System.Windows.Forms.DialogResult.Yes) { return; }
            // All database work below runs on the shared psConnection under this transaction.
            // Nothing is written before validation passes and the user confirms.
            PgSqlTransaction psTrans = psConnection.BeginTransaction();
            // Records whether Commit has run. The catch block uses it to avoid rolling back a
            // transaction that is already committed.
            bool Confirmado = false;
            try
            {
                Reembolso objReembolso = new Reembolso(psConnection);
                // Loads the stored reimbursement by the ID in txtReembolsoID. This gives
                // objReembolso the ReembolsoID that the deletes and reinserts below key on.
                objReembolso.RecuperarRegistroReembolsoCheque(Convert.ToInt32(txtReembolsoID.Value));
                this.ActualizarPartida(Convert.ToInt32(this.txtNumeroPartida.Value));
                // The old journal detail lines and reimbursement detail lines are deleted before
                // new ones are inserted. As a result, saving replaces the previous lines instead
                // of adding to them.
                this.BorrarDetallePartida(Convert.ToInt32(this.txtNumeroPartida.Value));
                this.BorrarDetalleReembolso(objReembolso.ReembolsoID);

                // ModificarRegistro is called on the loaded record before any field is reassigned
                // and before SalvarBaseDatos writes it.
                objReembolso.ModificarRegistro();
                objReembolso.Beneficiario = this.txtbeneficiario.Text.Trim();
                objReembolso.Fecha = (DateTime)this.cmbFecha.Value;
                objReembolso.Concepto = this.txtConcepto.Text.Trim();
                objReembolso.Sucursal = (string)cmbSucursal.Value;
                objReembolso.CodigoCajero = (string)cmbCajero.Value;
                // This is an unboxing cast, so the box must hold a decimal. Any other type, or
                // null, throws here and rolls the whole change back.
                objReembolso.Monto = (decimal)txtMonto.Value;
                objReembolso.NumeroPartida = Convert.ToInt32(this.txtNumeroPartida.Value);
                objReembolso.SalvarBaseDatos();

                // The journal detail lines are inserted again under the same entry number, and the
                // detail lines again under the same ReembolsoID, so existing references stay
                // valid.
                this.InsertarDetalleDePartida(Convert.ToInt32(this.txtNumeroPartida.Value));
                this.GuardarDetalleReembolso(objReembolso.ReembolsoID);

                Galnelin.Core.AuxiliarCompra.AuxiliarCompra objAuxiliar = new Core.AuxiliarCompra.AuxiliarCompra(psConnection);
                // Clears the purchase auxiliaries stored for this reimbursement. The loop below
                // then saves the ones now in the grid.
                objAuxiliar.Delete(objReembolso.ReembolsoID, 0, 0);

                // Only grid rows whose hidden object_auxiliar_r cell holds an AuxiliarCompra are
                // saved. Each one is first given the reimbursement's ID and journal entry number.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in cDetalleGastosCompras1.grdDetalle.Rows)
                {
                    if (row.Cells["object_auxiliar_r"].Value != null)
                    {
                        Core.AuxiliarCompra.AuxiliarCompra aux = (Core.AuxiliarCompra.AuxiliarCompra)row.Cells["object_auxiliar_r"].Value;
                        aux.ReembolsoID = objReembolso.ReembolsoID;
                        aux.NumeroPartida = objReembolso.NumeroPartida;
                        // The value that GuardarDatos returns becomes id_auxiliar_posteo for that
                        // row's mini-entry lines. Mini-entry lines are written only when this
                        // value is above zero and the row has a mini_partida control.
                        int i = aux.GuardarDatos();
                        if (i > 0 && row.Cells["mini_partida"].Value != null)
                        {
                            cPartida_Detalle grPartida = (cPartida_Detalle)row.Cells["mini_partida"].Value;
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row2 in grPartida.grDetalle.Rows)
                            {
                                // Empty rows, with no account code, are skipped. A null
                                // descripcion or Sucursal cell throws here and rolls back the
                                // whole change. Convert.ToDecimal turns a null debe or haber into 0.
                                if (row2.Cells["codigocuenta"].Value == null || row2.Cells["codigocuenta"].Value == DBNull.Value) { continue; }
                                // Each line of the row's mini journal becomes one
                                // Auxiliar_Mini_Partida record, written on the same connection.
                                // Depto and excenta are set only when their cells hold a value.
                                Core.AuxiliarCompra.Auxiliar_Mini_Partida objMinip = new Core.AuxiliarCompra.Auxiliar_Mini_Partida(psConnection);
                                objMinip.id_auxiliar_posteo = i;
                                objMinip.codigocuenta = row2.Cells["codigocuenta"].Value.ToString().Trim();
                                objMinip.descripcion = row2.Cells["descripcion"].Value.ToString().Trim();
                                objMinip.debe = Convert.ToDecimal(row2.Cells["debe"].Value);
                                objMinip.haber = Convert.ToDecimal(row2.Cells["haber"].Value);
                                objMinip.sucursal = row2.Cells["Sucursal"].Value.ToString().Trim();
                                if (row2.Cells["Depto"].Value != null && row2.Cells["Depto"].Value != DBNull.Value) { objMinip.depto = Convert.ToInt32(row2.Cells["Depto"].Value); }
                                if (row2.Cells["excenta"].Value != null && row2.Cells["excenta"].Value != DBNull.Value) { objMinip.excenta = Convert.ToBoolean(row2.Cells["excenta"].Value); }
                                objMinip.InsertDetalleMiniPartida();
                            }
                        }
                    }
                }

                // The transaction is committed only after every write succeeds. Any exception
                // before this point takes the rollback branch in the catch block.
                psTrans.Commit();
                Confirmado = true;
                // The message and the voucher use ReembolsoID_Para_Modulo_Reembolso, not the
                // ReembolsoID used for the writes above.
                CajaDialogo.Information("Operación realizada satisfactoriamente: Se modificó el Reembolso No." + objReembolso.ReembolsoID_Para_Modulo_Reembolso);
                // Printing runs after the commit. If it fails, the catch block reports that the
                // data was saved and does not roll back.
                ImprimirComprobanteReembolso(objReembolso.ReembolsoID_Para_Modulo_Reembolso, 1);

                //Si hay deducciones a empleados, imprimir tambien reporte de deducciones
                if (cDetalleDeducciones1.grdDetalle.Rows.Count > 0)
                {
                    // Opens the deductions report for a one-day range, with the form date as both
                    // start and end, filtered by the sSucursal field. It is shown as a non-modal
                    // child of this form's MDI parent.
                    rptDetalleDeducciones rptDetalleDeducciones = new rptDetalleDeducciones(psConnection, (DateTime)cmbFecha.Value, (DateTime)cmbFecha.Value, sSucursal);
                    Galnelin.Reportes.frmReporteador frmReporteador = new Galnelin.Reportes.frmReporteador(rptDetalleDeducciones);
                    frmReporteador.MdiParent = this.MdiParent;
                    frmReporteador.Show();
                }

                // Marks the edit as successful for the caller and closes the form. An error before
                // this point leaves the form open.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // After a commit, only the later failure is reported. Before a commit, the
                // transaction is rolled back so no partial deletes or inserts are kept.
                if (Confirmado)
                {
                    CajaDialogo.Error("El reembolso fue guardado, pero ocurrió un error posterior.\n" + ex.Message);
                }
                else
                {
                    psTrans.Rollback();
                    CajaDialogo.Error("Error en la operación.\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes the current concept and date to the journal entry header that has the given
        /// number. The affected-row count is not checked, so a number with no matching entry
        /// updates nothing and raises no error.
        /// </summary>
        private void ActualizarPartida(int pNumeroPartida)
        {
            string strSql = "update contabilidad.partida \r\n" +
                            "                            set concepto = :concepto,\r\n" +
                            "                                fecha = :fecha\r\n" +
                            "                            where numeropartida = :numeropartida";

            // The command is built on psConnection without naming a transaction. It is called from
            // inside cmdModificar_Click's transaction, before the journal detail lines are
            // deleted.
            PgSqlCommand pgCommand = new PgSqlCommand(strSql, psConnection);
            pgCommand.Parameters.Add("concepto", PgSqlType.VarChar).Value = this.txtConcepto.Value;
            pgCommand.Parameters.Add("numeropartida", PgSqlType.Int).Value = pNumeroPartida;
            pgCommand.Parameters.Add("fecha", PgSqlType.Date).Value = this.cmbFecha.Value;
            pgCommand.ExecuteNonQuery();
        }
    }
}
