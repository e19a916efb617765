/*
 * Builds the accounting entry for a check reimbursement from two detail controls (purchases and
 * deductions), writes and deletes its rows in PostgreSQL, and handles auditing, annulment,
 * printing and keyboard shortcuts for the form. A data change in either detail control, or
 * validating a positive amount, calls GenerarPartidaAutomaticamente. That method clears
 * cPartida_Detalle1, loads the header lines from the amount and the deduction total, and then
 * appends the lines of each purchase row's mini_partida. The balance check that follows enables or
 * disables the Save and Modify buttons. Every command runs on the shared psConnection, and the
 * Visible flags of those two buttons decide which one F9 triggers.
 */
#region Importaciones
using System;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Galnelin.Core.CuentasxCobrar;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Galnelin.Core.CuentasxCobrar.Base;
using Galnelin.Reportes;
using Galnelin.CuentasxCobrar.ModuloReembolso;
#endregion

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Posteo de reembolsos: se utiliza el detalle de compras y el detalle de deducciones
    /// para crear la partida correspondiente
    /// </summary>
    public partial class frmPosteoReembolso : System.Windows.Forms.Form
    {
        #region Declaracion de Tipos
        public enum ComportamientoPosteoReembolso
        {
            Normal,
            Edicion
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Sends each grid row of cPartida_Detalle1 to contabilidad.sp_insert_partidadetalle under
        /// the given partida number, one round trip per row. None of these helpers begins or
        /// commits a transaction, so they act on psConnection as they find it.
        /// </summary>
        private void InsertarDetalleDePartida(int pNumeroPartida)
        {
            foreach (UltraGridRow gRow in cPartida_Detalle1.grDetalle.Rows)
            {
                // A row whose codigocuenta is null, DBNull or the empty string is skipped, so
                // blank rows left at the end of the grid are not stored.
                if (gRow.Cells["codigocuenta"].Value != null && gRow.Cells["codigocuenta"].Value != DBNull.Value &&
                    gRow.Cells["codigocuenta"].Value.ToString() != "")
                {
                    PgSqlCommand sqlCommand = new PgSqlCommand(
                        "select * from contabilidad.sp_insert_partidadetalle( :numeropartida, :codigocuenta, :debe, :haber,:sucursal,:depto,:excenta)", psConnection);
                    sqlCommand.Parameters.Add("numeropartida", PgSqlType.Int).Value = pNumeroPartida;
                    sqlCommand.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = gRow.Cells["codigocuenta"].Value.ToString().Trim();
                    sqlCommand.Parameters.Add("debe", PgSqlType.Numeric).Value = gRow.Cells["debe"].Value;
                    sqlCommand.Parameters.Add("haber", PgSqlType.Numeric).Value = gRow.Cells["haber"].Value;
                    // Only the account code and the branch are trimmed; debe, haber and Depto pass
                    // as the raw cell objects.
                    sqlCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = gRow.Cells["Sucursal"].Value.ToString().Trim(); ;
                    sqlCommand.Parameters.Add("depto", PgSqlType.Int).Value = gRow.Cells["Depto"].Value;
                    // A null Excenta is written back into the grid cell as false before binding,
                    // so the row keeps that value after the save. DBNull is not replaced here.
                    if (gRow.Cells["Excenta"].Value == null)
                    {
                        gRow.Cells["Excenta"].Value = false;
                    }
                    sqlCommand.Parameters.Add("excenta", PgSqlType.Boolean).Value = gRow.Cells["Excenta"].Value;
                    // The function's result is not read; ExecuteScalar is used only to run the
                    // select.
                    sqlCommand.ExecuteScalar();
                }//Termina if
            }//Termina Recorrido filas

        }

        /// <summary>
        /// Removes every row of planilla.deducciones linked to the reimbursement id. If nothing
        /// matches, nothing is deleted and no error is raised.
        /// </summary>
        private void BorrarDeducciones(int pRemebolsoid)
        {
            PgSqlCommand sqlComm1 = new PgSqlCommand(
                                  @"DELETE FROM 
                              planilla.deducciones 
                            WHERE 
                             reembolsoid = :reembolsoid", psConnection);
            sqlComm1.Parameters.Add("reembolsoid", PgSqlType.Int).Value = pRemebolsoid;
            sqlComm1.ExecuteNonQuery();

        }

        /// <summary>
        /// Removes all check detail rows of the reimbursement from
        /// contabilidad.reembolso_detalle_cheque, matched by the same named reembolsoid parameter.
        /// </summary>
        private void BorrarDetalleReembolso(int pReembolsoid)
        {
            PgSqlCommand sqlComm = new PgSqlCommand(
                                   @"DELETE FROM 
                                      contabilidad.reembolso_detalle_cheque 
                                    WHERE 
                                      reembolsoid = :reembolsoid
                                    ;", psConnection);

            sqlComm.Parameters.Add("reembolsoid", PgSqlType.Int).Value = pReembolsoid;
            sqlComm.ExecuteNonQuery();
        }

        /// <summary>
        /// Clears the lines of a partida through contabilidad.sp_delete_partidadetalle.
        /// InsertarDetalleDePartida calls the insert routine once per grid row whatever the partida
        /// already holds, so lines must be cleared first to replace rather than add.
        /// </summary>
        private void BorrarDetallePartida(int pNumeroPartida)
        {
            PgSqlCommand sqlCommand = new PgSqlCommand("select * from contabilidad.sp_delete_partidadetalle(:numeropartida)", psConnection);
            sqlCommand.Parameters.Add("numeropartida", PgSqlType.Int).Value = pNumeroPartida;
            sqlCommand.ExecuteScalar();
        }
        private void txtMonto_ValueChanged(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Rebuilds the whole entry from scratch on each call, so repeated data-change events never
        /// accumulate lines. Buttons are re-enabled only through the balance check at the end.
        /// </summary>
        private void GenerarPartidaAutomaticamente()
        {
            // Modify stays disabled until the rebuilt entry proves balanced. On the early return
            // below, it stays disabled.
            if (cmdModificar.Visible)
            {
                cmdModificar.Enabled = false;
            }
            // The control gets its connection before Limpiar and the header values after it.
            // txtMonto_Validating disables the control, and this line turns it back on.
            cPartida_Detalle1.Enabled = true;
            cPartida_Detalle1.PgConnection = psConnection;
            cPartida_Detalle1.Limpiar();
            cPartida_Detalle1.TipoTransaccion = 7;
            cPartida_Detalle1.CodigoBanco = -1;
            cPartida_Detalle1.NumeroCuentaBancaria = this.txtCuentaMaestra.Text.ToString();
            // The unboxing cast needs txtMonto.Value to hold a boxed decimal. A null or another
            // numeric type throws here, before any line is built.
            cPartida_Detalle1.MontoDocumento = (decimal)txtMonto.Value;
            // With both detail grids empty, the entry is reduced to its first row and the method
            // returns without a balance check, so Save keeps whatever state it had.
            if (cDetalleGastosCompras1.grdDetalle.Rows.Count == 0 &&
                cDetalleDeducciones1.grdDetalle.Rows.Count == 0)
            {
                cPartida_Detalle1.Limpiar();
                cPartida_Detalle1.CargarPrimeraFila();
                return;
            }

            // The purchase control computes its totals before the lines are loaded. Their return
            // values are not used here, so their effect stays inside that control.
            cDetalleGastosCompras1.ObtenerTotalRetenidoISR();
            cDetalleGastosCompras1.ObtenerTotalCompraGravado();
            cDetalleGastosCompras1.ObtenerTotalCompraExcento();
            cDetalleGastosCompras1.ObtenerImpuestoSobreVentas();
            cDetalleGastosCompras1.CalcularTotales();
            decimal decTotaldeducciones = cDetalleDeducciones1.ObtenerTotalDeducciones();
            cPartida_Detalle1.CargarPrimeraFila();

            // Any exception from the grid's row deletion is swallowed, and loading continues on
            // whatever rows remain.
            try
            {
                cPartida_Detalle1.grDetalle.PerformAction(UltraGridAction.DeleteRows, false, false);

            }
            catch { }
            // The header lines come from the form amount and the deduction total alone; the four
            // middle arguments are always zero here.
            cPartida_Detalle1.CargarDetallePartidaReembolsGastosCompras(
                (decimal)this.txtMonto.Value,
                0,
                0,
                0,
                0,
                decTotaldeducciones);

            // Each purchase row may carry its own small entry in the mini_partida cell. Rows where
            // that cell is null or DBNull add nothing.
            foreach (UltraGridRow dr in cDetalleGastosCompras1.grdDetalle.Rows)
            {
                if (dr != null && dr.Cells["mini_partida"] != null
                    && dr.Cells["mini_partida"].Value != null
                    && dr.Cells["mini_partida"].Value != DBNull.Value)
                {
                    // The cell object is cast directly, so anything other than a cPartida_Detalle
                    // throws InvalidCastException.
                    cPartida_Detalle _cpartidadetalle = (cPartida_Detalle)dr.Cells["mini_partida"].Value;
                    foreach (UltraGridRow dr1 in _cpartidadetalle.grDetalle.Rows)
                    {
                        // debe and haber are unboxed as decimal, while Sucursal, Depto and Excenta
                        // are passed as the cell objects themselves, not their values.
                        cPartida_Detalle1.AgregarDetallePartida_MiniPartida(dr1.Cells["codigocuenta"].Value.ToString().Trim(), 
                                                                            (decimal)dr1.Cells["debe"].Value,
                                                                            (decimal)dr1.Cells["haber"].Value,
                                                                            dr1.Cells["Sucursal"], dr1.Cells["Depto"],
                                                                            dr1.Cells["descripcion"].Value.ToString(),
                                                                            dr1.Cells["Excenta"]);

                    }//Termina Foreach de la sub-partida(miniPartida)
                }//Termina if valido
            }//Termina recorrido de documentos

            cPartida_Detalle1.Focus();

            // Only the balance result decides the button state. An unbalanced entry disables Save
            // and Modify until a later rebuild balances.
            if (cPartida_Detalle1.TotalesDetallePartidaCuadran())
            {
                cPartida_Detalle1_eTotalPartidaCuadran();
                return;
            }

            cPartida_Detalle1_eTotalPartidaNoCuadran();
            

        }

        /// <summary>
        /// Every change in the purchase detail triggers a full rebuild of the entry.
        /// </summary>
        private void cDetalleGastosCompras1_OnComprasDetalleDataChange(object sender, EventArgs e)
        {
            GenerarPartidaAutomaticamente();
        }

        /// <summary>
        /// Only visible buttons are touched, so a hidden button keeps its Enabled value.
        /// </summary>
        private void cPartida_Detalle1_eTotalPartidaNoCuadran()
        {
            if (cmdGuardar.Visible)
            {
                this.cmdGuardar.Enabled = false;
            }
            if (cmdModificar.Visible)
            {
                this.cmdModificar.Enabled = false;
            }

        }

        private void cPartida_Detalle1_eTotalPartidaCuadran()
        {
            if (cmdGuardar.Visible)
            {
                this.cmdGuardar.Enabled = true;
            }
            if (cmdModificar.Visible)
            {
                this.cmdModificar.Enabled = true;
            }
        }

        /// <summary>
        /// Shared shortcut map, repeated in two more KeyDown handlers below. F9 resolves to Save or
        /// Modify by visibility. For example, Save visible and Modify hidden runs Save, while both
        /// visible or both hidden only shows the warning.
        /// </summary>
        private void cDetalleDeducciones1_TeclaPresionada(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5:
                    this.cmdVerDetalleCompras_Click(sender, e);
                    break;
                case Keys.F6:
                    this.cmdVerDeduccionesEmpleados_Click(sender, e);
                    break;
                case Keys.F7:
                    this.cmdVerAsientoContable_Click(sender, e);
                    break;
                case Keys.F9:
                    if (this.cmdGuardar.Visible && !this.cmdModificar.Visible)
                    {
                        this.cmdGuardar_Click(sender, e);
                        break;
                    }
                    if (this.cmdModificar.Visible && !this.cmdGuardar.Visible)
                    {
                        this.cmdModificar_Click(sender, e);
                        break;
                    }
                    CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones...");
                    break;
                case Keys.F11:
                    this.cmdNuevo_Click(sender, e);
                    break;
                case Keys.F12:
                    this.cmdSalir_Click(sender, e);
                    break;
                // P alone does nothing; printing needs Ctrl, and the print button must be both
                // visible and enabled.
                case Keys.P:
                    if (e.Control && cmdImprimirComprobanteReembolso.Visible && cmdImprimirComprobanteReembolso.Enabled)
                    {
                        this.cmdImprimirComprobanteReembolso_Click(sender, e);
                    }
                    break;
                case Keys.I:
                    if (e.Control)
                    {

                        utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"];
                        cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e);

                    }
                    break;
                case Keys.D:
                    if (e.Control)
                    {
                        utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"];
                        cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e);
                    }
                    break;
            }
        }

        /// <summary>
        /// Deduction changes rebuild the entry the same way purchase changes do.
        /// </summary>
        private void cDetalleDeducciones1_OnDeduccionesDetalleDataChange(object sender, EventArgs e)
        {
            GenerarPartidaAutomaticamente();
        }

        private void cmdAuditar_Click(object sender, EventArgs e)
        {
            // The && chain short-circuits, so the confirmation appears only when the button is
            // visible and enabled. Only Yes continues.
            if (
                    cmdAuditar.Visible == true &&
                    cmdAuditar.Enabled == true &&
                    CajaDialogo.Question("Esta a punto de Auditar esta transacción." +
                                         "Esta acción bloqueara este registro contra " +
                                         "cualquier modificación. " +
                                         "¿Dese continuar?") == DialogResult.Yes)
            {

                Reembolso _reembolso = new Reembolso(psConnection);
                // Convert.ToInt32 turns a null id into 0 and throws on DBNull. If the record is
                // not found, nothing changes and no message is shown.
                if (_reembolso.RecuperarRegistroReembolsoCheque(Convert.ToInt32(txtReembolsoID.Value)))
                {
                    // The flag is set first, then ModificarRegistro and SalvarBaseDatos run in
                    // that order to persist it.
                    _reembolso.Auditado = true;
                    _reembolso.ModificarRegistro();
                    _reembolso.SalvarBaseDatos();
                    // Locks the editable controls and swaps Audit for Unaudit, so the two buttons
                    // are never both shown after an audit.
                    HabilitarControles(false);

                    cmdAuditar.Visible = false;
                    cmdAuditar.Enabled = false;
                    cmdDesauditar.Visible = true;
                    cmdDesauditar.Enabled = true;
                    cmdModificar.Enabled = false;
                    cmdAnularReembolso.Enabled = false;
                    CajaDialogo.Information("Reembolso auditado satisfactoriamente.");

                }
            }
        }

        /// <summary>
        /// Mirrors cmdAuditar_Click: it clears the Auditado flag, re-enables editing, Modify and
        /// Annul, and swaps the buttons back.
        /// </summary>
        private void cmdDesauditar_Click(object sender, EventArgs e)
        {
            if (
                cmdDesauditar.Visible == true &&
                cmdDesauditar.Enabled == true &&
                CajaDialogo.Question("Esta a punto de Desauditar esta transacción." +
                                     "Esta acción permitira cualquier modificación a este registro. " +
                                     "¿Dese continuar?") == DialogResult.Yes)
            {

                Reembolso _reembolso = new Reembolso(psConnection);
                if (_reembolso.RecuperarRegistroReembolsoCheque(Convert.ToInt32(txtReembolsoID.Value)))
                {
                    _reembolso.Auditado = false;
                    _reembolso.ModificarRegistro();
                    _reembolso.SalvarBaseDatos();
                    HabilitarControles(true);
                    cmdAuditar.Visible = true;
                    cmdAuditar.Enabled = true;
                    cmdDesauditar.Visible = false;
                    cmdDesauditar.Enabled = false;
                    cmdModificar.Enabled = true;
                    cmdAnularReembolso.Enabled = true;
                    CajaDialogo.Information("Reembolso desauditado satisfactoriamente.");

                }
            }
        }

        /// <summary>
        /// Chained assignment: lsHabilitar takes pValorBool and feeds the second chain, so all nine
        /// controls get the same value. For example, false disables the date, cashier, branch, both
        /// detail controls, concept, beneficiary, amount and the entry.
        /// </summary>
        private void HabilitarControles(bool pValorBool)
        {
            bool lsHabilitar;
            this.cmbFecha.Enabled =
                this.cmbCajero.Enabled = 
                this.cmbSucursal.Enabled =
                this.cDetalleDeducciones1.Enabled =
                this.cDetalleGastosCompras1.Enabled =
                lsHabilitar = pValorBool;
            this.txtConcepto.Enabled =
                this.txtbeneficiario.Enabled =
                this.txtMonto.Enabled =
                this.cPartida_Detalle1.Enabled = lsHabilitar;
        }

        /// <summary>
        /// Same key map as cDetalleDeducciones1_TeclaPresionada, so the shortcuts also work while
        /// this button has focus.
        /// </summary>
        private void cmdVerDetalleCompras_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5:
                    this.cmdVerDetalleCompras_Click(sender, e);
                    break;
                case Keys.F6:
                    this.cmdVerDeduccionesEmpleados_Click(sender, e);
                    break;
                case Keys.F7:
                    this.cmdVerAsientoContable_Click(sender, e);
                    break;
                case Keys.F9:
                    if (this.cmdGuardar.Visible && !this.cmdModificar.Visible)
                    {
                        this.cmdGuardar_Click(sender, e);
                        break;
                    }
                    if (this.cmdModificar.Visible && !this.cmdGuardar.Visible)
                    {
                        this.cmdModificar_Click(sender, e);
                        break;
                    }
                    CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones...");
                    break;
                case Keys.F11:
                    this.cmdNuevo_Click(sender, e);
                    break;
                case Keys.F12:
                    this.cmdSalir_Click(sender, e);
                    break;
                case Keys.P:
                    if (e.Control && cmdImprimirComprobanteReembolso.Visible && cmdImprimirComprobanteReembolso.Enabled)
                    {
                        this.cmdImprimirComprobanteReembolso_Click(sender, e);
                    }
                    break;
                case Keys.I:
                    if (e.Control)
                    {

                        utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"];
                        cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e);

                    }
                    break;
                case Keys.D:
                    if (e.Control)
                    {
                        utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"];
                        cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e);
                    }
                    break;

            }
        }

        /// <summary>
        /// Same key map again for the master account box.
        /// </summary>
        private void txtCuentaMaestra_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5:
                    this.cmdVerDetalleCompras_Click(sender, e);
                    break;
                case Keys.F6:
                    this.cmdVerDeduccionesEmpleados_Click(sender, e);
                    break;
                case Keys.F7:
                    this.cmdVerAsientoContable_Click(sender, e);
                    break;
                case Keys.F9:
                    if (this.cmdGuardar.Visible && !this.cmdModificar.Visible)
                    {
                        this.cmdGuardar_Click(sender, e);
                        break;
                    }
                    if (this.cmdModificar.Visible && !this.cmdGuardar.Visible)
                    {
                        this.cmdModificar_Click(sender, e);
                        break;
                    }
                    CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones...");
                    break;
                case Keys.F11:
                    this.cmdNuevo_Click(sender, e);
                    break;
                case Keys.F12:
                    this.cmdSalir_Click(sender, e);
                    break;
                case Keys.P:
                    if (e.Control && cmdImprimirComprobanteReembolso.Visible && cmdImprimirComprobanteReembolso.Enabled)
                    {
                        this.cmdImprimirComprobanteReembolso_Click(sender, e);
                    }
                    break;
                case Keys.I:
                    if (e.Control)
                    {

                        utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"];
                        cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e);

                    }
                    break;
                case Keys.D:
                    if (e.Control)
                    {
                        utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"];
                        cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e);
                    }
                    break;

            }
        }

        private void cmdAnularReembolso_Click(object sender, EventArgs e)
        {
            // The question defaults to No (Button2), so pressing Enter cancels the annulment.
            if ((MessageBox.Show("El siguiente procedimiento Anulara el Reembolso y todos los documentos asociados a el.\n" +
                                "Esta seguro de continuar?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) != DialogResult.Yes)
                return;

            // The transaction is begun on psConnection before the stored procedure runs. It is
            // committed only after the call returns without error.
            PgSqlTransaction sqltrans = psConnection.BeginTransaction();

            try
            {
                PgSqlCommand CommAnula = new PgSqlCommand("select * from contabilidad.sp_anula_reembolso (:reembolsoid )", psConnection);
                CommAnula.Parameters.Add("reembolsoid", PgSqlType.Int).Value = txtReembolsoID.Value;
                CommAnula.ExecuteNonQuery();
                sqltrans.Commit();
                CajaDialogo.Information("¡El Reembolso " + txtReembolsoID.Value + " ha sido anulado Satisfactoriamente!");
                // On success the form closes with DialogResult.OK, which tells its opener that the
                // reimbursement was annulled.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back and the message, source and stack
                // trace are shown; the form stays open.
                sqltrans.Rollback();
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }
        }

        private void cmdImprimirComprobanteReembolso_Click(object sender, EventArgs e)
        {
            Reembolso _reembolso = new Reembolso(psConnection);
            // The record is reloaded so the report can use ReembolsoID_Para_Modulo_Reembolso
            // instead of the text box id. Currency code 1 is passed as a fixed value.
            if (_reembolso.RecuperarRegistroReembolsoCheque(Convert.ToInt32(txtReembolsoID.Value)))
            {
                if (txtReembolsoID.Value != DBNull.Value &&
                    txtReembolsoID.Value != null)
                {
                    this.ImprimirComprobanteReembolso(_reembolso.ReembolsoID_Para_Modulo_Reembolso, 1);

                }
            }

        }

        /// <summary>
        /// Opens the report as a non-modal MDI child of this form's own parent, so the form stays
        /// usable while the report is shown.
        /// </summary>
        private void ImprimirComprobanteReembolso(int pComprobanteID, int CodigoMoneda)
        {
            rptComprobantePago _rptComprobantePago= new rptComprobantePago(psConnection,pComprobanteID,CodigoMoneda);
            frmReporteador frmrptr = new frmReporteador(_rptComprobantePago);
            frmrptr.MdiParent = MdiParent;
            frmrptr.Show();
        }

        private void cmdModificar_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// The entry control is disabled first. A positive amount re-enables it through
        /// GenerarPartidaAutomaticamente, while zero or less leaves it disabled and cleared. For
        /// example, 250 rebuilds the entry, and 0 or a null amount (Convert gives 0) only clears
        /// it.
        /// </summary>
        private void txtMonto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.cPartida_Detalle1.Enabled = false;

            if (Convert.ToDecimal(this.txtMonto.Value) > 0)
            {
                GenerarPartidaAutomaticamente();
                return;
            }

            cPartida_Detalle1.Limpiar();
        }

        private void utTabPrincipal_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            
        }
    }
}
