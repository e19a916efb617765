/*
 * Handles keyboard navigation for the note entry section and saves edits to an existing bank
 * credit or debit note. The key handlers move focus between entry fields and share the same
 * shortcuts: F3 saves, F4 starts a new note and F12 closes the form. Editing goes through
 * cmdModificar_Click, which validates the fields, asks for confirmation and, depending on the note
 * type, calls a PostgreSQL update function after a transaction is begun on psConnection. For a
 * debit note, the steps before the commit also rewrite the journal detail, the reimbursement
 * deductions, the supplier payable detail and the auxiliary purchase records. These are built by
 * PostearDeducciones and GuardarDetalleReembolso from the forms stored in grid cells.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Core;
using Galnelin.Core.Contabilidad;
using Galnelin.Core.AuxiliarCompra;
using Devart.Data.PostgreSql;
using Galnelin.CuentasxCobrar.ModuloReembolso;
using DevExpress.XtraBars;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Galnelin.CuentasxCobrar.ModuloReembolso.Reportes;
using Galnelin.Core.Reembolso;
using Galnelin.Core.CuentaPorPagar;
using Galnelin.Core.CuentaxPagar;
using Galnelin.Core.Cajas;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmPosteoNotasDebitoCredito : Form
    {
        #region  "Formulario de Nota Credito y Debito "

        /// <summary>
        /// Enter in the place field moves to the amount and selects its text, so typing replaces
        /// the old amount. F3 saves only while the save button is enabled, F4 starts a new note and
        /// F12 closes the form. The other key handlers in this section repeat these three
        /// shortcuts.
        /// </summary>
        private void txtLugar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtmonto.SelectAll();
                txtmonto.Focus();
            }

            if (e.KeyCode == Keys.F3)
            {
                if (cmdGuardar.Enabled)
                {
                    cmdGuardar_Click(sender, e);
                }
            }

            if (e.KeyCode == Keys.F4)
            {
                cmdNuevo_Click(sender, e);
            }

            if (e.KeyCode == Keys.F12)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Enter on the amount decides whether the journal detail can be edited. A positive amount
        /// switches back to the first navigation tab and enables the detail control if it is shown;
        /// if it is hidden, focus goes to save. A zero or negative amount disables and clears the
        /// detail, so lines entered for an earlier amount are dropped.
        /// </summary>
        private void txtmonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Convert.ToDecimal returns 0 for a null value, so an empty amount takes the same
                // path as zero.
                if (Convert.ToDecimal(txtmonto.Value) > 0)
                {
                    // The tab changes only when a tab is selected and it is not already the first
                    // one.
                    if (utTabControlNavegacion.SelectedTab != null)
                    {
                        if (utTabControlNavegacion.SelectedTab.Index != 0)
                        {
                            utTabControlNavegacion.SelectedTab = utTabControlNavegacion.Tabs[0];
                        }
                    }

                    // When the detail control is hidden there is nothing to fill in, so Enter goes
                    // straight to the save button.
                    if(cPartida_Detalle1.Visible)
                    {
                        cPartida_Detalle1.Enabled = true;
                        cPartida_Detalle1.Focus();
                    }
                    else
                    {
                        cmdGuardar.Focus();
                    }
                    
                }
                else
                {
                    cPartida_Detalle1.Enabled = false;
                    cPartida_Detalle1.Limpiar();
                }
            }

            if (e.KeyCode == Keys.F3)
            {
                if (cmdGuardar.Enabled)
                {
                    cmdGuardar_Click(sender, e);
                }
            }

            if (e.KeyCode == Keys.F4)
            {
                cmdNuevo_Click(sender, e);
            }

            if (e.KeyCode == Keys.F12)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Enter on the reason list moves on to the note type list. F3, F4 and F12 behave as they
        /// do in the place field.
        /// </summary>
        private void cmbRazones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbTipoNota.Focus();
            }

            if (e.KeyCode == Keys.F3)
            {
                if (cmdGuardar.Enabled)
                {
                    cmdGuardar_Click(sender, e);
                }
            }

            if (e.KeyCode == Keys.F4)
            {
                cmdNuevo_Click(sender, e);
            }

            if (e.KeyCode == Keys.F12)
            {
                this.Close();
            }
        }

        #endregion

        #region " Modificar de Nota Debito y Credito"

        /// <summary>
        /// Resets the edit section for another lookup. The amount and transaction number go to 0,
        /// the date to the current time, and the bank panels return to the dark neutral colour with
        /// the placeholder logo and prompt. The account, transaction and bank fields are enabled
        /// again, while the journal detail and the modify button are disabled. Focus lands on the
        /// transaction number with its text selected.
        /// </summary>
        private void cmdNuevo2_Click(object sender, EventArgs e)
        {
            txtMonto2.Value = 0;
            txtNumeroCuenta2.Value = System.DBNull.Value;
            txtLugar2.Value = System.DBNull.Value;
            cmbBanco2.Value = System.DBNull.Value;
            cmbFecha2.Value = System.DateTime.Now;
            txtNumeroCuenta2.Value = System.DBNull.Value;
            panelarriba2.BackColor = Color.FromName("ControlDarkDark");
            panelabajo2.BackColor = Color.FromName("ControlDarkDark");
            lblnombrebanco2.Text = "ELIJA LA CUENTA BANCARIA";
            logobanco2.Image = COPIAIMAGEN.Image;
            txtNumeroTransaccion.Value = 0;
            txtAnombreDe2.Value = System.DBNull.Value;
            txtNumeroCuenta2.Enabled = true;
            txtNumeroTransaccion.Enabled = true;
            cmbBanco2.Enabled = true;
            cPartida_Detalle2.Enabled = false;
            cmdModificar.Enabled = false;
            txtNumeroTransaccion.SelectAll();
            txtNumeroTransaccion.Focus();
        }

        /// <summary>
        /// Saves changes to the note in the edit section. The checks run in order: transaction
        /// number not zero, a note type chosen, amount above zero. Each failure shows a message and
        /// returns before any database work. The confirmation defaults to No, so pressing Enter on
        /// it cancels. Type 3 goes through the credit note path and type 4 through the debit note
        /// path; any other value leaves the method without writing anything.
        /// </summary>
        private void cmdModificar_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 returns 0 for a null value, so an empty transaction field fails this
            // check.
            if (Convert.ToInt32(txtNumeroTransaccion.Value) == 0)
            {
                MessageBox.Show("Debe ingresar un numero de cuenta!");
                return;
            }

            if (cmbTipoNota2.Value == null)
            {
                MessageBox.Show("Debe escoger el tipo de nota!");
                cmbTipoNota2.Focus();
                return;
            }

            // This rejects zero as well as negative amounts, and a null value also converts to 0
            // and is rejected.
            if (Convert.ToDecimal(txtMonto2.Value) <= 0)
            {
                MessageBox.Show("Monto no puede ser negativo!");
                txtMonto2.SelectAll();
                txtMonto2.Focus();
                return;
            }

            if (MessageBox.Show("Esta seguro de que los datos del deposito estan correctos?", "GALNELIN",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            int tiponota = Convert.ToInt32(cmbTipoNota2.Value);
            switch (tiponota)
            {
                case 3:
                    // The credit note function takes an estado value from the status list. The
                    // debit note function below takes payee, concept and bank reference instead.
                    string sqlupdatenotacredito = "select * from public.b_update_nota_credito(:numerodocumento, :numerocuenta, :codigobanco, :fecha, :monto, :lugar, :codigorazon, :numerotransaccion, :estado)";
                    PgSqlCommand commandupdatenotacredito = new PgSqlCommand(sqlupdatenotacredito, this.psConnection);

                    // Parameters are matched by name, so the order they are added in does not have
                    // to follow the placeholders. The document number is always sent as a database
                    // null.
                    commandupdatenotacredito.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = System.DBNull.Value;
                    commandupdatenotacredito.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = txtNumeroCuenta2.Text.Trim();
                    commandupdatenotacredito.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbBanco2.Value;
                    commandupdatenotacredito.Parameters.Add("lugar", PgSqlType.VarChar).Value = txtLugar2.Value;
                    commandupdatenotacredito.Parameters.Add("fecha", PgSqlType.Timestamp).Value = cmbFecha2.Value;
                    commandupdatenotacredito.Parameters.Add("monto", PgSqlType.Numeric).Value = txtMonto2.Value;
                    // The reason is taken from the list's Text rather than its Value.
                    commandupdatenotacredito.Parameters.Add("codigorazon", PgSqlType.VarChar).Value = cmbRazones2.Text;
                    commandupdatenotacredito.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = txtNumeroTransaccion.Value;
                    commandupdatenotacredito.Parameters.Add("estado", PgSqlType.Int).Value = cmbEstado.Value;
                    
                    // The update runs after this transaction begins. On any exception the
                    // transaction is rolled back, the error with its source and stack trace is
                    // shown, and the form stays open with its values. The form closes only after a
                    // successful commit.
                    PgSqlTransaction transactioncnotacredito = psConnection.BeginTransaction();
                    try
                    {
                        commandupdatenotacredito.ExecuteNonQuery();
                        transactioncnotacredito.Commit();
                        MessageBox.Show("Nota de Credito Modificada Satisfactoriamente!");
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        transactioncnotacredito.Rollback();
                        MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
                    }
                    break;

                case 4:
                    // The debit note uses the v3 update function, which also takes the payee,
                    // payment concept and bank reference number typed in the edit section.
                    string sqlupdatenotadebito = "select * from public.b_update_nota_debitov3(:numerodocumento, :numerocuenta, :codigobanco, :fecha, :monto, :lugar, :codigorazon, :numerotransaccion, :pagado_a, :concepto_pagado_a, :num_ref )";
                    PgSqlCommand commandupdatenotadebito = new PgSqlCommand(sqlupdatenotadebito, this.psConnection);

                    commandupdatenotadebito.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = System.DBNull.Value;
                    commandupdatenotadebito.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = txtNumeroCuenta2.Text.Trim();
                    commandupdatenotadebito.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbBanco2.Value;
                    commandupdatenotadebito.Parameters.Add("lugar", PgSqlType.VarChar).Value = txtLugar2.Value;
                    commandupdatenotadebito.Parameters.Add("fecha", PgSqlType.Timestamp).Value = cmbFecha2.Value;
                    commandupdatenotadebito.Parameters.Add("monto", PgSqlType.Numeric).Value = txtMonto2.Value;
                    commandupdatenotadebito.Parameters.Add("codigorazon", PgSqlType.VarChar).Value = cmbRazones2.Text;
                    commandupdatenotadebito.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = txtNumeroTransaccion.Value;
                    // Payee, concept and reference are sent from the boxes' Text, so empty boxes
                    // send empty strings.
                    commandupdatenotadebito.Parameters.Add("pagado_a", PgSqlType.VarChar).Value = txtbeneficicariopagadoa2.Text;
                    commandupdatenotadebito.Parameters.Add("concepto_pagado_a", PgSqlType.VarChar).Value = txtconceptopagado2.Text;
                    commandupdatenotadebito.Parameters.Add("num_ref", PgSqlType.VarChar).Value = txtREFBanco2.Text;

                    // Every step up to the commit runs after this transaction begins, and an
                    // exception in any of them leads to the rollback in the catch block.
                    PgSqlTransaction transactioncomisioncredito = psConnection.BeginTransaction();
                    // The current reimbursement id is kept because the new-reimbursement branch
                    // overwrites ReembolsoID. After a rollback the catch block restores it, so a
                    // retry takes the same branch again.
                    int reembolsoanterior = this.ReembolsoID;
                    // Set right after the commit, so an exception thrown later, while printing or
                    // closing, does not call Rollback on a transaction that has already been
                    // committed.
                    bool confirmada = false;
                    try
                    {
                        commandupdatenotadebito.ExecuteNonQuery();
                        // The journal detail is deleted and saved again from the current lines
                        // rather than updated in place. This happens only after the note update
                        // has run without error.
                        this.BorrarDetallePartida();
                        this.GuardarNuevoDetallePartida();

                        // Voucher number used for the new reimbursement and the payables; for
                        // example, transaction 1520 gives "ND-1520".
                        string numerocheque = "ND-" + txtNumeroTransaccion.Value.ToString().Trim();

                         // A note that already has a reimbursement gets its old deductions, purchase
                         // detail and payables removed so they can be posted again from the grids.
                         // This runs even when the grids are now empty, so clearing every row removes
                         // the earlier ones. A note without one gets a new reimbursement keyed by the
                         // voucher number.
                         if (this.ReembolsoID > 0)
                        {
                             this.BorrarDeducciones(this.ReembolsoID);
                             this.BorrarDetalleReembolso(this.ReembolsoID);
                             this.BorrarCuentaPorPagar(this.ReembolsoID);
                        }
                        else
                        {
                            this.ReembolsoID = this.InsertNuevoReembolso(numerocheque);
                        }
                           
                        //2. Guardar las deducciones de la nota de debito
                        if (this.cDetalleDeducciones2.grdDetalle.Rows.Count > 0)
                        {
                            // Deductions are posted only when the grid has rows. Each one is
                            // linked to the reimbursement id chosen above, whether existing or
                            // just created.
                            this.PostearDeducciones(this.ReembolsoID);
                        }

                        //3. Cuentas por Pagar de Proveedores del Pais
                        if (this.cDetalleCuentasPorPagar2.grdDetalle.Rows.Count > 0)
                        {
                            // Supplier detail rows are written only when the payables grid has
                            // rows. GuardarDetalleReembolso then skips the add-row and any row
                            // without a stored form.
                            this.GuardarDetalleReembolso(this.ReembolsoID);
                        }

                        // Payments to national suppliers are registered only when their total is
                        // above zero. Before RegistrarAbonosCXP is called with the reimbursement
                        // id, the voucher number, bank code and trimmed account number are set on
                        // the control. The (int) cast requires the bank list value to be a boxed
                        // int; otherwise it throws and the edit is rolled back.
                        if (this.cDetalleCuentasPorPagar2.ObtenerTotalPagosProveedoresNacionales() > 0)
                        {
                            this.cDetalleCuentasPorPagar2.NumeroCheque = numerocheque;
                            this.cDetalleCuentasPorPagar2.CodigoBanco = (int)cmbBanco2.Value;
                            this.cDetalleCuentasPorPagar2.NumeroCuentaBancaria = txtNumeroCuenta2.Text.Trim();
                            this.cDetalleCuentasPorPagar2.RegistrarAbonosCXP(this.ReembolsoID);
                        }

                        // This instance is created on the connection only to call Delete for the
                        // reimbursement. The rows below save the AuxiliarCompra objects stored in
                        // the grid instead.
                        AuxiliarCompra auxiliarda = new AuxiliarCompra(this.psConnection);

                        // Delete runs even when the purchases grid is empty, and it runs before
                        // any row is saved.
                        auxiliarda.Delete(this.ReembolsoID, 0, 0);
                        foreach (UltraGridRow row in cDetalleGastosCompras2.grdDetalle.Rows)
                        {
                            // Rows without a stored auxiliary purchase object are skipped.
                            if (row.Cells["object_auxiliar_r"].Value != null)
                            {
                                AuxiliarCompra auxiliar_r = (AuxiliarCompra)row.Cells["object_auxiliar_r"].Value;
                               

                                // Each stored object gets the current reimbursement id, possibly
                                // the one just created, and the journal number held in
                                // iNumeroPartida before it is saved.
                                auxiliar_r.ReembolsoID = this.ReembolsoID;
                                auxiliar_r.NumeroPartida = this.iNumeroPartida;

                                // GuardarDatos returns the new record id. Only a positive id leads
                                // to mini journal lines being written, and each line points back
                                // to that id.
                                int idauxiliarposteo = auxiliar_r.GuardarDatos();
                                if (idauxiliarposteo > 0)
                                {

                                    // The mini_partida cell holds a cPartida_Detalle control whose
                                    // grid rows are the journal lines for this purchase.
                                    if (row.Cells["mini_partida"].Value != null)
                                    {
                                        foreach (UltraGridRow row2 in ((cPartida_Detalle)(row.Cells["mini_partida"].Value)).grDetalle.Rows)
                                        {
                                            // Empty rows, with no account code, are skipped.
                                            if (row2.Cells["codigocuenta"].Value == null || row2.Cells["codigocuenta"].Value == DBNull.Value) { continue; }
                                            Auxiliar_Mini_Partida minipartida2 = new Auxiliar_Mini_Partida(this.psConnection);

                                            minipartida2.id_auxiliar_posteo = idauxiliarposteo;
                                            // Description and branch are read with ToString, so a
                                            // null cell there throws and rolls back the whole edit.
                                            minipartida2.codigocuenta = row2.Cells["codigocuenta"].Value.ToString().Trim();
                                            minipartida2.descripcion = row2.Cells["descripcion"].Value.ToString().Trim();
                                            // Convert.ToDecimal turns a null debit or credit into
                                            // 0, so a line with only one side filled saves 0 on
                                            // the other.
                                            minipartida2.debe = Convert.ToDecimal(row2.Cells["debe"].Value);
                                            minipartida2.haber = Convert.ToDecimal(row2.Cells["haber"].Value);
                                            minipartida2.sucursal = row2.Cells["Sucursal"].Value.ToString().Trim();
                                            // Department and exempt flag are optional. They are
                                            // assigned only when the cell has a value; otherwise
                                            // the object keeps whatever it already held.
                                            if ((row2.Cells["Depto"].Value != null) && (row2.Cells["Depto"].Value != DBNull.Value))
                                            {
                                                minipartida2.depto = Convert.ToInt32(row2.Cells["Depto"].Value);
                                            }
                                            if ((row2.Cells["excenta"].Value != null) && (row2.Cells["excenta"].Value != DBNull.Value))
                                            {
                                                minipartida2.excenta = Convert.ToBoolean(row2.Cells["excenta"].Value);
                                            }

                                            minipartida2.InsertDetalleMiniPartida();
                                        }
                                    }
                                }
                            }
                        }

                        transactioncomisioncredito.Commit();
                        confirmada = true;
                        MessageBox.Show("Nota de Debito y Partida Contable modificada Satisfactoriamente!");

                        // Printing runs after the commit. An error here is caught, its message is
                        // shown and the saved changes remain, but Close is not reached and the
                        // form stays open.
                        this.ImprimirAsientoContable(this.iNumeroPartida);
                        this.ImprimirComprobanteNotaDebito(Convert.ToInt32(txtNumeroTransaccion.Value));
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        // Only an uncommitted transaction is rolled back and the reimbursement id
                        // restored. In either case the full error is shown.
                        if (!confirmada)
                        {
                            transactioncomisioncredito.Rollback();
                            this.ReembolsoID = reembolsoanterior;
                        }
                        MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes one reembolso_detalle_cheque row for each payables grid row, linked to
        /// pReembolsoID. Each row's formularioisv cell holds the frmReembolsoAuxiliarPosteoConCXP
        /// form the row was entered in, and the values come from that form's controls. The template
        /// add-row and rows whose cell is DBNull are skipped, and a new command is built for each
        /// row.
        /// </summary>
        private void GuardarDetalleReembolso(int pReembolsoID)
        {

            foreach (UltraGridRow row in cDetalleCuentasPorPagar2.grdDetalle.Rows)
            {
                if (!row.IsAddRow)
                {

                    string sqlinsertformularios = @"
                                        INSERT INTO contabilidad.reembolso_detalle_cheque
                                        (
                                          codigoproveedor,
                                          numerodocumento,
                                          tipodocumento,
                                          montocompra,
                                          fecha,
                                          montoisv,
                                          reembolsoid,
                                          comprobanteid,
                                          montocxp
                                        ) 
                                        VALUES (
                                          :codigoproveedor,
                                          :numerodocumento,
                                          :tipodocumento,
                                          :montocompra,
                                          :fecha,
                                          :montoisv,
                                          :reembolsoid,
                                          :comprobanteid,
                                          :montocxp
                                        );";

                    PgSqlCommand commandformulariosisv = new PgSqlCommand(sqlinsertformularios, this.psConnection);
                    if (row.Cells["formularioisv"].Value != System.DBNull.Value)
                    {

                        frmReembolsoAuxiliarPosteoConCXP form = (frmReembolsoAuxiliarPosteoConCXP)row.Cells["formularioisv"].Value;

                        decimal montoabonos = form.ObtenerCantidadAbonos();

                        // The payments amount decides how the row is recorded. Above zero, it is
                        // stored as a payable: type "CXP", an empty document number, the date from
                        // Tools.Now(psConnection), and montocxp equal to the payments. For
                        // example, payments of 500 give a CXP row with montocxp 500. Otherwise,
                        // the purchase document's own number, type and date are used.
                        if (montoabonos > 0)
                        {
                            commandformulariosisv.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = form.txtCodigoProveedor.Value;
                            commandformulariosisv.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = "";
                            commandformulariosisv.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = "CXP";
                            commandformulariosisv.Parameters.Add("montocompra", PgSqlType.VarChar).Value = form.txtSubTotal_15.Value;
                            commandformulariosisv.Parameters.Add("montoisv", PgSqlType.VarChar).Value = form.txtISV15.Value;
                            commandformulariosisv.Parameters.Add("fecha", PgSqlType.Date).Value = Tools.Now(psConnection);
                            commandformulariosisv.Parameters.Add("reembolsoid", PgSqlType.Int).Value = pReembolsoID;
                            // The pending ISR voucher selected on the form is stored as
                            // comprobanteid in both branches.
                            commandformulariosisv.Parameters.Add("comprobanteid", PgSqlType.Int).Value = form.cmbListadoComprobantesISRPendientes.Value;
                            commandformulariosisv.Parameters.Add("montocxp", PgSqlType.Numeric).Value = montoabonos;
                        }
                        else
                        {
                            commandformulariosisv.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = form.txtCodigoProveedor.Value;
                            commandformulariosisv.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = form.txtNumeroDocumentoMask.Value;
                            commandformulariosisv.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = form.cmbTipoDocumento.Value;
                            commandformulariosisv.Parameters.Add("montocompra", PgSqlType.VarChar).Value = form.txtSubTotal_15.Value;
                            commandformulariosisv.Parameters.Add("montoisv", PgSqlType.VarChar).Value = form.txtISV15.Value;
                            commandformulariosisv.Parameters.Add("fecha", PgSqlType.Date).Value = form.cmbFechaDocumento.Value;
                            commandformulariosisv.Parameters.Add("reembolsoid", PgSqlType.Int).Value = pReembolsoID;
                            commandformulariosisv.Parameters.Add("comprobanteid", PgSqlType.Int).Value = form.cmbListadoComprobantesISRPendientes.Value;
                            // ObtenerCantidadAbonos is called again for montocxp; this branch was
                            // chosen because its earlier result was not above zero.
                            commandformulariosisv.Parameters.Add("montocxp", PgSqlType.Numeric).Value = form.ObtenerCantidadAbonos();
                        }

                        commandformulariosisv.ExecuteNonQuery();
                    }
                }
            }

        }

        /// <summary>
        /// Posts deductions the same way as PostearDeducciones, but reads the rows of
        /// cDetalleDeducciones1 instead of cDetalleDeducciones2. Each row's formulariodeducciones
        /// cell holds the frmDeduccionesAuxiliarPosteoReembolso form whose controls supply the
        /// values, and each deduction is linked to pReembolsoID.
        /// </summary>
        private void PostearDeducciones_GuardarNotaDebito(int pReembolsoID)
        {
            string sqlinsertdeducciones = @"select * from planilla.insertar_deducciones (
			   					 :tipodeduccion,
                                                  :montototal,
                                                  :codigoempleado,
                                                  :fechaotorgado,
                                                  :montoperiodo,
                                                  :primerpago,
                                                  :sucursal,
                                                  :deducirpor, :reembolsoid  ); ";

            foreach (UltraGridRow row in cDetalleDeducciones1.grdDetalle.Rows)
            {
                frmDeduccionesAuxiliarPosteoReembolso frm = (frmDeduccionesAuxiliarPosteoReembolso)row.Cells["formulariodeducciones"].Value;
                PgSqlCommand commandformulariodeducciones = new PgSqlCommand(sqlinsertdeducciones, this.psConnection);

                commandformulariodeducciones.Parameters.Add("tipodeduccion", PgSqlType.Int).Value = frm.OpTipoDeduccion.Value;
                commandformulariodeducciones.Parameters.Add("montototal", PgSqlType.Numeric).Value = frm.txtMontoTotal.Value;
                commandformulariodeducciones.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = frm.cmbCodigoEmpleado.Value;
                commandformulariodeducciones.Parameters.Add("fechaotorgado", PgSqlType.Date).Value = frm.cbxFecha.Value;
                commandformulariodeducciones.Parameters.Add("montoperiodo", PgSqlType.Numeric).Value = frm.txtPeriodo.Value;
                commandformulariodeducciones.Parameters.Add("primerpago", PgSqlType.Date).Value = frm.cbxInicioPago.Value;
                commandformulariodeducciones.Parameters.Add("sucursal", PgSqlType.VarChar).Value = frm.cmbSucursal.Value;
                commandformulariodeducciones.Parameters.Add("deducirpor", PgSqlType.Int).Value = frm.OpcionDeducirPor.Value;
                commandformulariodeducciones.Parameters.Add("reembolsoid", PgSqlType.Int).Value = pReembolsoID;

                // insertar_deducciones is run with ExecuteScalar, and its single result becomes
                // the new deduction id that the concept rows below refer to.
                int iddeduccion = Convert.ToInt32(commandformulariodeducciones.ExecuteScalar());
                // Concept rows are written only when OpcionDeducirPor is 2: one
                // conceptos_deducciones row for each row ticked as seleccionada in the form's
                // grid. Other options write no concept rows.
                if ((int)frm.OpcionDeducirPor.Value == 2)
                {
                    string sqlinsertconceptodeducciones = @"insert into planilla.conceptos_deducciones(iddeduccion,  
		  														  concepto)	    
		  										   values(:iddeduccion, 
		  												  :concepto);	";

                    foreach (UltraGridRow row2 in frm.grDetalle.Rows)
                    {
                        // Convert.ToBoolean turns a null cell into false, so an unset check box
                        // counts as not selected.
                        if (Convert.ToBoolean(row2.Cells["seleccionada"].Value) == true)
                        {
                            PgSqlCommand commandingresarconceptos = new PgSqlCommand(sqlinsertconceptodeducciones, this.psConnection);

                            commandingresarconceptos.Parameters.Add("iddeduccion", PgSqlType.Int).Value = iddeduccion;
                            commandingresarconceptos.Parameters.Add("concepto", PgSqlType.VarChar).Value = row2.Cells["concepto"].Value;

                            commandingresarconceptos.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Metodo que postea las deducciones al momento de guardar un reembolso
        /// </summary>
        private void PostearDeducciones(int pReembolsoID)
        {
            // Called from the debit note edit with the reimbursement id chosen there. It makes one
            // insertar_deducciones call for each row of cDetalleDeducciones2, reading the values
            // from the form held in that row's formulariodeducciones cell.
            string sqlinsertdeducciones = @"select * from planilla.insertar_deducciones (
			   					 :tipodeduccion,
                                                  :montototal,
                                                  :codigoempleado,
                                                  :fechaotorgado,
                                                  :montoperiodo,
                                                  :primerpago,
                                                  :sucursal,
                                                  :deducirpor, :reembolsoid  ); ";

            foreach (UltraGridRow row in cDetalleDeducciones2.grdDetalle.Rows)
            {
                frmDeduccionesAuxiliarPosteoReembolso frm = (frmDeduccionesAuxiliarPosteoReembolso)row.Cells["formulariodeducciones"].Value;
                PgSqlCommand commandformulariodeducciones = new PgSqlCommand(sqlinsertdeducciones, this.psConnection);

                commandformulariodeducciones.Parameters.Add("tipodeduccion", PgSqlType.Int).Value = frm.OpTipoDeduccion.Value;
                commandformulariodeducciones.Parameters.Add("montototal", PgSqlType.Numeric).Value = frm.txtMontoTotal.Value;
                commandformulariodeducciones.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = frm.cmbCodigoEmpleado.Value;
                commandformulariodeducciones.Parameters.Add("fechaotorgado", PgSqlType.Date).Value = frm.cbxFecha.Value;
                commandformulariodeducciones.Parameters.Add("montoperiodo", PgSqlType.Numeric).Value = frm.txtPeriodo.Value;
                commandformulariodeducciones.Parameters.Add("primerpago", PgSqlType.Date).Value = frm.cbxInicioPago.Value;
                commandformulariodeducciones.Parameters.Add("sucursal", PgSqlType.VarChar).Value = frm.cmbSucursal.Value;
                commandformulariodeducciones.Parameters.Add("deducirpor", PgSqlType.Int).Value = frm.OpcionDeducirPor.Value;
                commandformulariodeducciones.Parameters.Add("reembolsoid", PgSqlType.Int).Value = pReembolsoID;

                // The scalar result becomes the deduction id that links the concepts inserted
                // below.
                int iddeduccion = Convert.ToInt32(commandformulariodeducciones.ExecuteScalar());
                // Concept rows are added only for deduct-by option 2, one for each ticked concept
                // in the form's grid.
                if ((int)frm.OpcionDeducirPor.Value == 2)
                {
                    string sqlinsertconceptodeducciones = @"insert into planilla.conceptos_deducciones(iddeduccion,  
		  														  concepto)	    
		  										   values(:iddeduccion, 
		  												  :concepto);	";

                    foreach (UltraGridRow row2 in frm.grDetalle.Rows)
                    {
                        // A null seleccionada cell converts to false, and that concept is not
                        // inserted.
                        if (Convert.ToBoolean(row2.Cells["seleccionada"].Value) == true)
                        {
                            PgSqlCommand commandingresarconceptos = new PgSqlCommand(sqlinsertconceptodeducciones, this.psConnection);

                            commandingresarconceptos.Parameters.Add("iddeduccion", PgSqlType.Int).Value = iddeduccion;
                            commandingresarconceptos.Parameters.Add("concepto", PgSqlType.VarChar).Value = row2.Cells["concepto"].Value;

                            commandingresarconceptos.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        #endregion

    }
}
