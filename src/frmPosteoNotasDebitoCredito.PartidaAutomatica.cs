/*
 * Keeps two accounting entry editors in step with detail grids of payables, deductions and
 * purchase expenses: cPartida_Detalle1 for the main note and cPartida_Detalle2 for the second set
 * of controls. Change events from the detail controls, and leaving the amount, route into
 * GenerarPartidaAutomaticamente or GenerarPartidaAutomaticamente_Auditoria. Each clears the entry,
 * seeds its first line, loads lines computed from the grid totals, then appends the mini-entry
 * lines stored on expense rows and recomputes totals. The supplier-payment option opens a payables
 * payment dialog, kept in frmPosteoAbonos between toggles, whose total becomes the note amount.
 * Buttons switch tabs and print the entry and the debit note voucher.
 */
using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;
using System.Windows.Forms;
using Galnelin.Core;
using Galnelin.Bodega.CuentasPorPagar.Formas;
using Galnelin.Bodega.CuentasPorPagar;
using System.Data.SqlClient;
using Galnelin.CRM.Catalogos;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Galnelin.Bodega;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Galnelin.CuentasxCobrar.ModuloReembolso;
using Galnelin.Bodega.CuentasPorPagar.Informes;
using EsquemasContables.General.Formas;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmPosteoNotasDebitoCredito : Form
    {
        /// <summary>
        /// Acts only while the option is visible. Checking it opens the payment dialog. Unchecking
        /// it zeroes the amount and drops the dialog, so the next check builds a fresh one.
        /// </summary>
        private void opcionNDPagosProveedores_CheckedChanged(object sender, EventArgs e)
        {
            if (opcionNDPagosProveedores.Visible == true)
            {
                if (opcionNDPagosProveedores.Checked == true)
                {
                    // The dialog is created lazily and then reused on later checks, so what was
                    // typed in it survives closing and reopening. Its branch is loaded from
                    // sSucursal.
                    if (frmPosteoAbonos == null)
                    {
                        Sucursal sucursal = new Sucursal(this.psConnection);
                        sucursal.RecuperarRegistro(sSucursal);
                        frmPosteoAbonos = new frmIngresoAbonosCXP(psConnection, sucursal, sUser, true);
                    }

                    // On OK, the dialog's supplier is loaded by code so its currency can be
                    // compared with the note currency.
                    if (frmPosteoAbonos.ShowDialog(this) == DialogResult.OK)
                    {
                        Proveedor proveedor = new Proveedor(this.psConnection);
                        proveedor.RecuperarRegistro(frmPosteoAbonos.txtCodigoProveedor.Text.Trim());

                        // The supplier's Moneda must equal the integer value of cmbMonedas. For
                        // example, supplier currency 2 against note currency 1 takes the error
                        // branch.
                        if (proveedor.Moneda == Convert.ToInt32(cmbMonedas.Value))
                        {
                            txtmonto.Value = frmPosteoAbonos.MontoTotalNotaDebito;
                            // Runs the same processing the form does when focus leaves the amount
                            // field, now using the dialog total.
                            txtmonto_Leave(sender, e);
                        }
                        else
                        {
                            MessageBox.Show("Error: Debe abonar a proveedores con la misma moneda de facturacion...");
                            // Falls back to the common note option, clears the amount and discards
                            // the dialog so its payments are not reused.
                            opcionNDComun.Checked = true;
                            txtmonto.Value = 0;
                            frmPosteoAbonos = null;
                        }
                    }
                    else if (frmPosteoAbonos.MontoTotalNotaDebito == 0)
                    {
                        // Cancelling with a zero total reverts to the common option. Cancelling
                        // with a nonzero total changes nothing and keeps the earlier amount.
                        opcionNDComun.Checked = true;
                        txtmonto.Value = 0;
                        frmPosteoAbonos = null;
                    }
                }
                else
                {
                    txtmonto.Value = 0;
                    frmPosteoAbonos = null;
                }
            }
        }

        private void frmPosteoNotasDebitoCredito_Load(object sender, EventArgs e)
        {

        }

        private void cDetalleGastosCompras1_OnComprasDetalleDataChange(object sender, EventArgs e)
        {
            this.txtmonto.Enabled = false;
            // Converts the amount to local currency, rounds to two decimals and subtracts the ISR
            // withheld. For example, 100 × 24.5 = 2450.00, minus 50 gives 2400.00. Each event
            // applies this again to the value already in the field.
            this.txtmonto.Value = Math.Round(Convert.ToDecimal(this.txtmonto.Value) * Convert.ToDecimal(this.txtCambioPXE.Value), 2) - cDetalleCuentasPorPagar1.ObtenerTotalRetenidoISR();
            this.txtmonto.Enabled = true;

            GenerarPartidaAutomaticamente(sender);
        }

        /// <summary>
        /// The sender is used only to read its Name, which decides whether focus moves to the
        /// entry. A sender that is not a Control would fail that cast.
        /// </summary>
        private void GenerarPartidaAutomaticamente(object sender)
        {
            // The payables control receives the note amount as its cheque total before any totals
            // are read from it.
            cDetalleCuentasPorPagar1.TotalCheque = Convert.ToDecimal(txtmonto.Value);

            cPartida_Detalle1.PgConnection = psConnection;
            // Type 1 is the default and is replaced by the selected note type below.
            cPartida_Detalle1.TipoTransaccion = 1;
            cPartida_Detalle1.NumeroCuentaBancaria = txtNumeroCuenta.Text.Trim();

            // With no bank selected, CodigoBanco keeps whatever value it had before.
            if (cmbBanco.Value != null)
            {
                cPartida_Detalle1.CodigoBanco = Convert.ToInt32(cmbBanco.Value);
            }

            // The document amount is in local currency: amount × rate rounded to two decimals. For
            // example, 10.333 × 1.00 gives 10.33.
            cPartida_Detalle1.MontoDocumento = Math.Round(Convert.ToDecimal(txtmonto.Value) * Convert.ToDecimal(txtCambioPXE.Value), 2);
            cPartida_Detalle1.CodigoMoneda = Convert.ToInt32(cmbMonedas.Value);
            cPartida_Detalle1.CambioPXE = Convert.ToDecimal(txtCambioPXE.Value);

            if (cmbTipoNota.Value != null && cmbTipoNota.Value != DBNull.Value)
            {
                cPartida_Detalle1.TipoTransaccion = Convert.ToInt32(cmbTipoNota.Value);
            }
            else
            {
                // Only warns. The build continues with transaction type 1.
                CajaDialogo.Error("Para que se cargue la cuenta inicial en la partida, debe seleccionar un tipo de Nota.");
            }

            cPartida_Detalle1.Limpiar();

            // When all three grids are empty, the entry is reset to just its first line and
            // enabled, and totals are not recalculated.
            if (cDetalleCuentasPorPagar1.grdDetalle.Rows.Count == 0 && cDetalleDeducciones1.grdDetalle.Rows.Count == 0 && cDetalleGastosCompras1.grdDetalle.Rows.Count == 0)
            {
                cPartida_Detalle1.Limpiar();
                cPartida_Detalle1.CargarPrimeraFila();
                cPartida_Detalle1.Enabled = true;
                return;
            }

            // These totals from the payables and deduction controls are the inputs for the
            // computed lines loaded below.
            decimal tISR = cDetalleCuentasPorPagar1.ObtenerTotalRetenidoISR();
            decimal tGravado = cDetalleCuentasPorPagar1.ObtenerTotalCompraGravado();
            decimal tExcenta = cDetalleCuentasPorPagar1.ObtenerTotalCompraExcento();
            decimal tISV = cDetalleCuentasPorPagar1.ObtenerImpuestoSobreVentas();
            decimal tDeducciones = cDetalleDeducciones1.ObtenerTotalDeducciones();
            decimal tProveedoresNacionales = cDetalleCuentasPorPagar1.ObtenerTotalPagosProveedoresNacionales();
            decimal ISR_12 = cDetalleCuentasPorPagar1.TotalISR12;

            decimal ISR_1 = cDetalleCuentasPorPagar1.TotalISR1;
            decimal ISR_Sin_Cuenta = cDetalleCuentasPorPagar1.TotalISR_Sin_Cuenta;

            cPartida_Detalle1.Limpiar();
            cPartida_Detalle1.CargarPrimeraFila();

            // Receives the unconverted txtmonto value, unlike MontoDocumento, which is converted
            // by the rate.
            cPartida_Detalle1.CargarDetallePartidaReembolsGastosComprasConCXP_V2(Convert.ToDecimal(txtmonto.Value), "", tISR, tGravado, tExcenta, tISV, tDeducciones, tProveedoresNacionales, ISR_1, ISR_12, ISR_Sin_Cuenta);

            // When national supplier payments exist, the accounting entry tab is shown. Focus
            // moves to the entry only if the change did not come from txtmonto.
            if (tProveedoresNacionales > 0)
            {
                utTabControlNavegacion.SelectedTab = utTabControlNavegacion.Tabs["Asiento Contable"];
                if (((Control)sender).Name != "txtmonto")
                {
                    cPartida_Detalle1.Focus();
                }
            }

            // The active uTab tab picks the source: on the first tab, expense grid 1 feeds entry
            // 1; otherwise expense grid 2 feeds cPartida_Detalle2. Only entry 1 has its totals
            // recalculated afterwards.
            if (uTab.Tabs[0].Active)
            {
                foreach (UltraGridRow dr in cDetalleGastosCompras1.grdDetalle.Rows)
                {
                    // Rows without a mini_partida value are skipped. The cell holds a
                    // cPartida_Detalle control whose own grid lines are copied.
                    if (dr != null && dr.Cells["mini_partida"] != null && dr.Cells["mini_partida"].Value != null && dr.Cells["mini_partida"].Value != DBNull.Value)
                    {
                        foreach (UltraGridRow dr2 in ((cPartida_Detalle)dr.Cells["mini_partida"].Value).grDetalle.Rows)
                        {
                            // debe and haber are unboxed straight to decimal, so a DBNull or
                            // non-decimal cell throws InvalidCastException.
                            cPartida_Detalle1.AgregarDetallePartida_MiniPartida(dr2.Cells["codigocuenta"].Value.ToString().Trim(), (decimal)dr2.Cells["debe"].Value, (decimal)dr2.Cells["haber"].Value, dr2.Cells["Sucursal"], dr2.Cells["Depto"], dr2.Cells["descripcion"].Value.ToString(), dr2.Cells["Excenta"]);
                        }
                    }
                }
            }
            else
            {
                foreach (UltraGridRow dr in cDetalleGastosCompras2.grdDetalle.Rows)
                {
                    if (dr != null && dr.Cells["mini_partida"] != null && dr.Cells["mini_partida"].Value != null && dr.Cells["mini_partida"].Value != DBNull.Value)
                    {
                        foreach (UltraGridRow dr2 in ((cPartida_Detalle)dr.Cells["mini_partida"].Value).grDetalle.Rows)
                        {
                            cPartida_Detalle2.AgregarDetallePartida_MiniPartida(dr2.Cells["codigocuenta"].Value.ToString().Trim(), (decimal)dr2.Cells["debe"].Value, (decimal)dr2.Cells["haber"].Value, dr2.Cells["Sucursal"], dr2.Cells["Depto"], dr2.Cells["descripcion"].Value.ToString(), dr2.Cells["Excenta"]);
                        }
                    }
                }
            }

            // Totals are recomputed once, after all computed and mini-entry lines are in place.
            cPartida_Detalle1.CalcularTotalesCuadranEnPartida();
            cPartida_Detalle1.Enabled = true;
        }

        /// <summary>
        /// A deduction change in the first set rebuilds entry 1 from all of its grids.
        /// </summary>
        private void cDetalleDeducciones1_OnDeduccionesDetalleDataChange(object sender, EventArgs e)
        {
            GenerarPartidaAutomaticamente(sender);
        }

        private void utTabControlNavegacion_KeyDown(object sender, KeyEventArgs e)
        {
            TeclaFuncionPresionada(sender, e);
        }

        /// <summary>
        /// A change in the second deduction set rebuilds only the second entry.
        /// </summary>
        private void cDetalleDeducciones2_OnDeduccionesDetalleDataChange(object sender, EventArgs e)
        {
            GenerarPartidaAutomaticamente_Auditoria();
        }

        private void cDetalleDeducciones2_TeclaPresionada(object sender, KeyEventArgs e)
        {

        }

        private void cDetalleCuentasPorPagar1_TeclaPresionada(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// A change in the second payables set rebuilds only the second entry.
        /// </summary>
        private void cDetalleCuentasPorPagar1_OnComprasDetalleDataChange(object sender, EventArgs e)
        {
            GenerarPartidaAutomaticamente_Auditoria();
        }

        /// <summary>
        /// Does nothing unless chkAutomatizarPartida is checked. The currency is fixed at 1 with a
        /// rate of 1, so MontoDocumento is just txtMonto2 rounded to two decimals.
        /// </summary>
        private void GenerarPartidaAutomaticamente_Auditoria()
        {
            if (chkAutomatizarPartida.Checked)
            {
                cPartida_Detalle2.PgConnection = psConnection;
                cPartida_Detalle2.TipoTransaccion = 1;
                cPartida_Detalle2.NumeroCuentaBancaria = txtNumeroCuenta2.Text.Trim();
                // Convert.ToInt32 gives 0 for a null bank value and throws for DBNull.
                cPartida_Detalle2.CodigoBanco = Convert.ToInt32(cmbBanco2.Value);
                cPartida_Detalle2.MontoDocumento = Math.Round(Convert.ToDecimal(txtMonto2.Value) * Convert.ToDecimal(1), 2);
                cPartida_Detalle2.CodigoMoneda = Convert.ToInt32(1);
                cPartida_Detalle2.CambioPXE = Convert.ToDecimal(1);

                cPartida_Detalle2.Limpiar();

                // With all three second-set grids empty, the entry is left with only its first
                // line.
                if (cDetalleCuentasPorPagar2.grdDetalle.Rows.Count == 0 && cDetalleDeducciones2.grdDetalle.Rows.Count == 0 && cDetalleGastosCompras2.grdDetalle.Rows.Count == 0)
                {
                    cPartida_Detalle2.Limpiar();
                    cPartida_Detalle2.CargarPrimeraFila();
                    return;
                }

                // These totals come from the second payables and deduction controls, mirroring the
                // first set.
                decimal tISR = cDetalleCuentasPorPagar2.ObtenerTotalRetenidoISR();
                decimal tGravado = cDetalleCuentasPorPagar2.ObtenerTotalCompraGravado();
                decimal tExcenta = cDetalleCuentasPorPagar2.ObtenerTotalCompraExcento();
                decimal tISV = cDetalleCuentasPorPagar2.ObtenerImpuestoSobreVentas();
                decimal tDeducciones = cDetalleDeducciones2.ObtenerTotalDeducciones();
                decimal tProveedoresNacionales = cDetalleCuentasPorPagar2.ObtenerTotalPagosProveedoresNacionales();
                decimal ISR_12 = cDetalleCuentasPorPagar2.TotalISR12;

                decimal ISR_1 = cDetalleCuentasPorPagar2.TotalISR1;
                decimal ISR_Sin_Cuenta = cDetalleCuentasPorPagar2.TotalISR_Sin_Cuenta;

                cPartida_Detalle2.Limpiar();
                cPartida_Detalle2.CargarPrimeraFila();

                cPartida_Detalle2.CargarDetallePartidaReembolsGastosComprasConCXP_V2(Convert.ToDecimal(txtMonto2.Value), "", tISR, tGravado, tExcenta, tISV, tDeducciones, tProveedoresNacionales, ISR_1, ISR_12, ISR_Sin_Cuenta);

                // With national supplier payments present, the first main tab is shown and the
                // entry is focused, whatever triggered the rebuild.
                if (tProveedoresNacionales > 0)
                {
                    utTabPrincipal.SelectedTab = utTabPrincipal.Tabs[0];
                    cPartida_Detalle2.Focus();
                }

                // Mini entries always come from expense grid 2 here, regardless of which uTab tab
                // is active.
                foreach (UltraGridRow dr in cDetalleGastosCompras2.grdDetalle.Rows)
                {
                    if (dr != null && dr.Cells["mini_partida"] != null && dr.Cells["mini_partida"].Value != null && dr.Cells["mini_partida"].Value != DBNull.Value)
                    {
                        foreach (UltraGridRow dr2 in ((cPartida_Detalle)dr.Cells["mini_partida"].Value).grDetalle.Rows)
                        {
                            cPartida_Detalle2.AgregarDetallePartida_MiniPartida(dr2.Cells["codigocuenta"].Value.ToString().Trim(), (decimal)dr2.Cells["debe"].Value, (decimal)dr2.Cells["haber"].Value, dr2.Cells["Sucursal"], dr2.Cells["Depto"], dr2.Cells["descripcion"].Value.ToString(), dr2.Cells["Excenta"]);
                        }
                    }
                }
                // Totals are recomputed after the last mini-entry line is added.
                cPartida_Detalle2.CalcularTotalesCuadranEnPartida();
            }
        }

        private void cmdVerCXP_Click(object sender, EventArgs e)
        {
            // The button's action is gated on cmdVerDetalleCompras being enabled. When it is, the
            // third main tab (index 2) is shown and the payables control is focused.
            if (cmdVerDetalleCompras.Enabled == true)
            {
                utTabPrincipal.SelectedTab = utTabPrincipal.Tabs[2];
                utTabPrincipal.SelectedTab = utTabPrincipal.Tabs[2];
                cDetalleCuentasPorPagar2.Focus();
            }
            else
            {
                CajaDialogo.Warning("No esta habilitado el modulo de posteo de deducciones a empleados");
            }
        }

        private void cmdVerDeducciones_Click(object sender, EventArgs e)
        {
            // Shows the fourth main tab (index 3), with no enabled check.
            utTabPrincipal.SelectedTab = utTabPrincipal.Tabs[3];
        }

        private void cmdVerPartida_Click(object sender, EventArgs e)
        {
            // Shows the first main tab, which holds the second entry, and focuses that entry.
            this.utTabPrincipal.SelectedTab = this.utTabPrincipal.Tabs[0];
            cPartida_Detalle2.Focus();
        }

        private void frmPosteoNotasDebitoCredito_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so returning to the form puts focus back on the account
            // number.
            this.txtNumeroCuenta.Focus();

        }

        private void cDetalleGastosCompras1_OnComprasDetalleDataChange_1(object sender, EventArgs e)
        {
            this.txtmonto.Enabled = false;
            // Same conversion as the other handler: amount × rate rounded to two decimals, minus
            // ISR withheld, then a rebuild of entry 1.
            this.txtmonto.Value = Math.Round(Convert.ToDecimal(this.txtmonto.Value) * Convert.ToDecimal(this.txtCambioPXE.Value), 2) - cDetalleCuentasPorPagar1.ObtenerTotalRetenidoISR();
            this.txtmonto.Enabled = true;

            GenerarPartidaAutomaticamente(sender);
        }

        private void cDetalleGastosCompras2_OnComprasDetalleDataChange(object sender, EventArgs e)
        {
            this.txtMonto2.Enabled = false;
            // Second-set version: uses txtCambioPXE2 and the ISR withheld from the second payables
            // control, then rebuilds the second entry.
            this.txtMonto2.Value = Math.Round(Convert.ToDecimal(this.txtMonto2.Value) * Convert.ToDecimal(this.txtCambioPXE2.Value), 2) - cDetalleCuentasPorPagar2.ObtenerTotalRetenidoISR();
            this.txtMonto2.Enabled = true;

            GenerarPartidaAutomaticamente_Auditoria();
        }

        /// <summary>
        /// Leaving the amount rebuilds the entry from the detail grids for every note kind except
        /// payroll. With no detail rows, txtmonto_Leave has already seeded or kept the entry lines.
        /// </summary>
        private void txtmonto_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Requiring at least one detail row means GenerarPartidaAutomaticamente never takes
            // its empty-grid reset from here.
            if (opcionNDPlanilla.Checked == false && (cDetalleCuentasPorPagar1.grdDetalle.Rows.Count > 0 || cDetalleDeducciones1.grdDetalle.Rows.Count > 0 || cDetalleGastosCompras1.grdDetalle.Rows.Count > 0))
            {
                GenerarPartidaAutomaticamente(sender);
            }
        }

        private void cmbFecha_ValueChanged(object sender, EventArgs e)
        {
            // The expense control gets the reimbursement date. Convert.ToDateTime yields
            // DateTime.MinValue for a null value.
            cDetalleGastosCompras1.FechaReembolso = Convert.ToDateTime(cmbFecha.Value);
        }

        private void cmbFecha2_ValueChanged(object sender, EventArgs e)
        {
            cDetalleGastosCompras2.FechaReembolso = Convert.ToDateTime(cmbFecha2.Value);
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // Prints the entry by iNumeroPartida first, then the debit note voucher by transaction
            // number. A null transaction number converts to 0.
            ImprimirAsientoContable(iNumeroPartida);
            ImprimirComprobanteNotaDebito(Convert.ToInt32(this.txtNumeroTransaccion.Value));
        }

        private void ultraLabel32_Click(object sender, EventArgs e)
        {

        }
    }
}
