using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Bodega;
using GrapeCity.ActiveReports;
using Galnelin.Core;
using Galnelin.Core.Facturacion.Base;
using Galnelin.Reportes;
using System.Configuration;
using Devart.Data.PostgreSql;
using Core.Clases.CajaDialogo;


namespace Galnelin.CuentasxCobrar
{
    public partial class frmIngresoCaja : Form
    {
        /// <summary>
        /// Runs on each edit in the commission grid, but only edits to the confirmar column matter.
        /// Rows whose back color is LightBlue or White can be selected and are recolored to show
        /// their new state. A row in any other color has its checkbox forced back to false, so it
        /// never joins the sum.
        /// </summary>
        private void gr_detalles_comisiones_mecanicos_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "confirmar")
            {
                if (e.Cell.Row.CellAppearance.BackColor == System.Drawing.Color.LightBlue || e.Cell.Row.CellAppearance.BackColor == System.Drawing.Color.White)
                {
                    // The edited state is read from the cell's Text, which during CellChange
                    // reflects the pending edit; Convert.ToBoolean parses the True or False text.
                    if (Convert.ToBoolean(e.Cell.Row.Cells["confirmar"].Text))
                    {
                        e.Cell.Row.CellAppearance.BackColor = System.Drawing.Color.LightBlue;
                        // The count and total are rebuilt from scratch over every row rather than
                        // adjusted by the changed row, so they depend only on which rows are
                        // checked now. Example: rows with comision 150.00 and 1250.50 checked give
                        // conta_comisiones 2 and total 1400.50, shown as 1,400.50 where the
                        // culture groups with commas, with the plural label.
                        total = 0;
                        conta_comisiones = 0;
                        foreach (UltraGridRow row in gr_detalles_comisiones_mecanicos.Rows)
                        {
                            if (Convert.ToBoolean(row.Cells["confirmar"].Text))
                            {
                                conta_comisiones = conta_comisiones + 1;
                                total = total + Convert.ToDecimal(row.Cells["comision"].Text);
                                lblnumcomisiones2.Text = "Seleccionó " + conta_comisiones + " Comisiones que Suman un Total de Lps.: ";
                                // The label is rewritten on each counted row, so it ends up with
                                // the final count; a count of exactly 1 switches it to the
                                // singular wording.
                                if(conta_comisiones == 1)
                                {
                                    lblnumcomisiones2.Text = "Seleccionó una Comisión que Suma un Total de Lps: ";
                                }
                                txtTotalComision.Text = string.Format("{0:#,##0.00}", Convert.ToDecimal(total));
                                txtTotalComision.Visible = true;
                            }
                        }
                    }
                    else
                    {
                        // Unchecking recolors the row White and recounts with the same loop as the
                        // checked branch.
                        e.Cell.Row.CellAppearance.BackColor = System.Drawing.Color.White;
                        total = 0;
                        conta_comisiones = 0;
                        foreach (UltraGridRow row in gr_detalles_comisiones_mecanicos.Rows)
                        {
                            if (Convert.ToBoolean(row.Cells["confirmar"].Text))
                            {
                                conta_comisiones = conta_comisiones + 1;
                                total = total + Convert.ToDecimal(row.Cells["comision"].Text);
                                lblnumcomisiones2.Text = "Seleccionó " + conta_comisiones + " Comisiones que Suman un Total de Lps.: ";
                                if (conta_comisiones == 1)
                                {
                                    lblnumcomisiones2.Text = "Seleccionó una Comisión que Suma un Total de Lps.: ";
                                }
                                txtTotalComision.Text = string.Format("{0:#,##0.00}", Convert.ToDecimal(total));
                                txtTotalComision.Visible = true;
                            }
                        }
                        // Only this branch handles an empty selection: when the last checked row
                        // is cleared, the label says nothing is selected and the total box is
                        // hidden; otherwise the box would keep showing the previous sum.
                        if(conta_comisiones==0)
                        {
                            lblnumcomisiones2.Text = "No ha seleccionado ninguna comisión";
                            txtTotalComision.Visible = false;
                        }

                    }
                }
                else
                {
                    // Resetting Value undoes the click on a row whose color is neither LightBlue
                    // nor White.
                    e.Cell.Row.Cells["confirmar"].Value = false;
                }
            }
        }

        /// <summary>
        /// Enables the payment date and Save only when the box is checked, a mechanic name is
        /// present and the first row of tabla_cliente_experto holds true in its third column; with
        /// any other table state it shows a notice instead.
        /// </summary>
        private void chkPagado_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPagado.CheckState == System.Windows.Forms.CheckState.Checked && txtnombremecanico.Text != "")
            {
                if (tabla_cliente_experto.Rows.Count > 0 && (bool)tabla_cliente_experto.Rows[0][2] == true)
                {
                    cbxFechaPago.Enabled = true;
                    cmdGuardar.Enabled = true;
                }
                else
                {
                    MessageBox.Show("Para pagar las comisiones el cliente debe estar enrolado", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Setting Checked to false raises CheckedChanged again, and that nested call
                    // takes the else branch, which disables the date picker and Save.
                    chkPagado.Checked = false;
                }
            }
            else
            {
                cbxFechaPago.Enabled = false;
                cmdGuardar.Enabled = false;
            }
        }

        /// <summary>
        /// Records that the pending grid was the last one used, so cmdMarcarParaAnular_Click acts
        /// on grFacturasPendientes. It shows the marking button only for documents whose parent
        /// row's tipo is 1, 2 or 4.
        /// </summary>
        private void grFacturasPendientes_Click_1(object sender, EventArgs e)
        {
            opGridSeleccionado.Value = 1;
            int i = 0;
            try
            {
                // The active row is a child row and its tipo is held on the parent row. Any
                // failure to read or convert it, including when no row is active, is caught and
                // leaves i at 0, which hides the button. When ActiveRow is null the check below
                // skips, and the button keeps its current visibility.
                i = Convert.ToInt32(grFacturasPendientes.ActiveRow.ParentRow.Cells["tipo"].Text);
            }
            catch
            {
                i = 0;
            }

            if(grFacturasPendientes.ActiveRow != null)
            {
                if(i == 1 || i == 2 || i == 4)
                {
                    cmdMarcarParaAnular.Visible = true;
                }
                else
                {
                    cmdMarcarParaAnular.Visible = false;
                }
            }
        }

        /// <summary>
        /// AllowEdit lets the confirmar checkboxes be toggled. ActivateOnly still lets those cells
        /// be activated but blocks editing, so the selection cannot change while the box is
        /// unchecked.
        /// </summary>
        private void chkHabilitarEdicion_CheckedChanged(object sender, EventArgs e)
        {
            if(chkHabilitarEdicion.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                gr_detalles_comisiones_mecanicos.DisplayLayout.Bands[0].Columns["confirmar"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            }
            else
            {
                gr_detalles_comisiones_mecanicos.DisplayLayout.Bands[0].Columns["confirmar"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            }
        }

        /// <summary>
        /// Marks the active document as ready to be voided, in the grid chosen by
        /// opGridSeleccionado. Each path follows the same order: reject a row already shown in
        /// DarkGray, ask the database whether a paid commission is tied to the document and stop if
        /// one is, ask the user to confirm, then run the marking functions in one transaction and
        /// reload the lists. The commission check runs before the transaction begins and outside
        /// it.
        /// </summary>
        private void cmdMarcarParaAnular_Click(object sender, EventArgs e)
        {
            // Any value other than grPendientes sends the work to grDocumentosCancelados in the
            // else branch.
            if ((GridSeleccionado)opGridSeleccionado.Value == GridSeleccionado.grPendientes)
            {
                int tp = 0;
                DialogResult dres;
                PgSqlTransaction trans;

                if (grFacturasPendientes.ActiveRow != null)
                {
                    try
                    {
                        // The parent row's tipo is read through Value here. A failure to read it
                        // leaves tp at 0, and then none of the branches below run.
                        tp = Convert.ToInt32(grFacturasPendientes.ActiveRow.ParentRow.Cells["tipo"].Value);
                    }
                    catch
                    {
                        tp = 0;
                    }

                    if(tp > 0)
                    {
                        if(tp == 1 || tp == 2 || tp == 4)
                        {
                            #region Facturas VUA/AQP y Cambios y Devoluciones con su Comision Pagada
                            // A DarkGray active row is already marked, so it is rejected before
                            // any database call.
                            if (grFacturasPendientes.ActiveRow.CellAppearance.BackColor == System.Drawing.Color.DarkGray)
                            {
                                AlertasSistema.Error("Éste Documento ya está Marcado para ser Anulado");
                                return;
                            }

                            try
                            {
                                string doc;
                                bool bAsociado;

                                doc = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();

                                // For tipo 4 the number sent to the database gets a "CD" prefix,
                                // so 000123 becomes CD000123; tipo 1 and 2 numbers are sent
                                // unchanged.
                                if (tp == 4)
                                {
                                    doc = "CD" + doc;
                                }

                                PgSqlCommand commProcesoComision = new PgSqlCommand("select * from " +
                                                                                    "public.v2_dev_true_comision_pagada(:p_num_cambiodev)", psConnection);
                                commProcesoComision.Parameters.Add("p_num_cambiodev", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = doc;

                                // Convert.ToBoolean turns a null scalar into false, which lets
                                // marking go on. A DBNull result throws instead and lands in the
                                // catch below, which stops the process.
                                bAsociado = Convert.ToBoolean(commProcesoComision.ExecuteScalar());

                                if (bAsociado == true)
                                {
                                    AlertasSistema.Error("¡No se puede Marcar éste Documento para ser Anulado! \n" +
                                                         "Hay una Comisión Pagada Asociada a él.");
                                    return;
                                }
                                
                            }
                            catch (Exception Err)
                            {
                                // Any failure of the check ends the method, so marking never
                                // starts unless the check has completed.
                                AlertasSistema.Error("No se pudo recuperar los datos para éste procedimiento" + Err.Message + Err.Source + Err.StackTrace);
                                return;
                            }

                            // The confirmation comes after the check, so the user is asked only
                            // about documents that passed it.
                            dres = MessageBox.Show("¿Realmente desea marcar éste Documento como Listo para Anular?", "Confirmación", MessageBoxButtons.YesNo);

                            if (dres == DialogResult.No)
                            {
                                return;
                            }

                            // confirmada turns true only after Commit succeeds, and the catch
                            // rolls back only while it is false. An error raised after the commit,
                            // for example while CargarFacturas reloads, therefore does not call
                            // Rollback on a finished transaction.
                            trans = psConnection.BeginTransaction();
                            bool confirmada = false;

                            try
                            {
                                // doc is read from the row again here; the CD prefix added earlier
                                // belonged to the other block's own variable.
                                string doc = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();

                                // Tipo 1 and 2 run two functions in order: the invoice is voided,
                                // then its commission is marked. Both run on psConnection while
                                // the transaction is open, so a failure in the second rolls back
                                // the first.
                                if (tp == 1 || tp == 2)
                                {
                                    PgSqlCommand commAnulaFactura = new PgSqlCommand("select * from public.v2_anular_factura(:p_num_factura)", psConnection);
                                    commAnulaFactura.Parameters.Add("p_num_factura", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = doc;
                                    commAnulaFactura.ExecuteNonQuery();

                                    PgSqlCommand commMarcaAnularComision = new PgSqlCommand("select * from public.v2_anular_comision(:p_num_factura);", psConnection);
                                    commMarcaAnularComision.Parameters.Add("p_num_factura", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = doc;
                                    commMarcaAnularComision.ExecuteNonQuery();

                                }

                                // Tipo 4 calls only the exchange/return marking function, with the
                                // CD-prefixed number.
                                if (tp == 4)
                                {
                                    doc = "CD" + doc;

                                    PgSqlCommand commMarcaAnularCambioDev = new PgSqlCommand("select * from public.v2_marcaanular_cambiodev_comision(:p_num_cambiodev)", psConnection);
                                    commMarcaAnularCambioDev.Parameters.Add("p_num_cambiodev", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = doc;
                                    commMarcaAnularCambioDev.ExecuteNonQuery();
                                }

                                trans.Commit();
                                confirmada = true;
                                AlertasSistema.Saved();
                                // Reloading after the commit lets the lists pick up the new state
                                // of the marked document.
                                CargarFacturas();

                                return;

                            }
                            catch (Exception er_nov)
                            {
                                if (!confirmada) trans.Rollback();
                                // On failure the method shows the reason and falls through; tp is
                                // not 3, so nothing else runs.
                                AlertasSistema.Warning("No se pudo marcar para Anular el documento...\n\nMotivo: \n" + er_nov.Message);
                            }
                            #endregion
                        }

                        // Tipo 3 is checked and marked with the plain number, without the CD
                        // prefix, and only through v2_marcaanular_cambiodev_comision.
                        if (tp == 3)
                        {
                            #region Cambios y Devoluciones sin Comision Pagada
                            PgSqlCommand comm;
                            PgSqlTransaction trn;

                            try
                            {
                                string numdoc = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();

                                PgSqlCommand commProcesoComision = new PgSqlCommand("select * from public." +
                                                                                    "v2_dev_true_comision_pagada(:p_num_cambiodev)", psConnection);
                                commProcesoComision.Parameters.Add("p_num_cambiodev", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = numdoc;

                                bool asociado = Convert.ToBoolean(commProcesoComision.ExecuteScalar());

                                if (asociado == true)
                                {
                                    AlertasSistema.Error("¡No se puede Marcar éste Cambio/Devolución para ser Anulado! \n" +
                                                         " Hay una Comisión Pagada Asociada a éste Cambio/Devolución.");
                                    return;
                                }                               
                            }
                            catch(Exception Err)
                            {
                                AlertasSistema.Error("No se pudo recuperar los datos para éste procedimiento" + Err.Message + Err.Source + Err.StackTrace);
                                return;
                            }
                            

                            // The marking command is built before the confirmation, and its
                            // parameter takes the number of the row that is active at this moment.
                            comm = new PgSqlCommand("select * from public." +
                                                    "v2_marcaanular_cambiodev_comision(:p_num_cambiodev);", psConnection);
                            comm.Parameters.Add("p_num_cambiodev", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();

                            dres = MessageBox.Show("¿Realmente desea marcar éste Documento como Listo para Anular?", "Confirmación", MessageBoxButtons.YesNo);

                            if (dres == DialogResult.No)
                            {
                                return;
                            }

                            trn = psConnection.BeginTransaction();
                            bool confirmada = false;

                            try
                            {
                                comm.ExecuteNonQuery();
                                trn.Commit();
                                confirmada = true;
                                AlertasSistema.Saved();
                                CargarFacturas();
                                return;

                            }
                            catch (Exception)
                            {
                                // This path shows a fixed error text and does not include the
                                // exception's message.
                                if (!confirmada) trn.Rollback();
                                MessageBox.Show("¡No se pudo anular el Cambio/Devolución ni la Comisión!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            #endregion
                        }
                    }
                }


            }
            else
            {
                // In this grid, a tipo that cannot be read ends the method at once instead of
                // leaving tp at 0.
                if (grDocumentosCancelados.ActiveRow != null)
                {
                    int tp = 0;
                    try
                    {
                        tp = Convert.ToInt32(grDocumentosCancelados.ActiveRow.ParentRow.Cells["tipo"].Value);
                    }
                    catch
                    {
                        tp = 0;
                        return;
                    }

                    if (tp == 1 || tp == 2 || tp == 4)
                    {
                        if (grDocumentosCancelados.ActiveRow.CellAppearance.BackColor == System.Drawing.Color.DarkGray)
                        {
                            AlertasSistema.Error("Éste Documento ya está Marcado para ser Anulado");
                            return;
                        }

                        // A row whose cliente reads "Pago Multiple" after trimming goes through
                        // its own function with the number unchanged. It skips the commission
                        // check and the CD prefix, and it returns after committing without the
                        // Saved notice.
                        if (grDocumentosCancelados.ActiveRow.Cells["cliente"].Value.ToString().Trim() == "Pago Multiple")
                        {
                            DialogResult dres = MessageBox.Show("¿Realmente desea marcar éste Documento como Listo para Anular?", "Confirmación", MessageBoxButtons.YesNo);

                            if (dres == DialogResult.No)
                            {
                                return;
                            }

                            PgSqlTransaction trans1 = psConnection.BeginTransaction();
                            bool confirmada1 = false;

                            try
                            {
                                PgSqlCommand commPagoMulti = new PgSqlCommand("select * from public." +
                                                                              "ft_marcar_listo_para_anular_pago_multiple(:p_doc);", psConnection);
                                commPagoMulti.Parameters.Add("p_doc", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = grDocumentosCancelados.ActiveRow.Cells["numerofactura"].Value.ToString();
                                commPagoMulti.ExecuteNonQuery();
                                trans1.Commit();
                                confirmada1 = true;
                                CargarFacturas();
                                return;
                            }
                            catch (Exception Err)
                            {
                                if (!confirmada1) trans1.Rollback();
                                // After a failed multi-payment marking, the method returns and
                                // does not go on to the single-document path below.
                                CajaDialogo.Error("¡No se pudo marcar para anular el Pago Multiple!", Err);
                                return;
                            }

                        }

                        // Tipo 1, 2 and 4 documents that are not multiple payments get the same
                        // check and marking as in the pending grid, plus one more step inside the
                        // transaction.
                        try
                        {
                            string doc;
                            bool bAsociado;

                            doc = grDocumentosCancelados.ActiveRow.Cells["numerofactura"].Value.ToString();

                            if (tp == 4)
                            {
                                doc = "CD" + doc;
                            }

                            PgSqlCommand commProcesoComision = new PgSqlCommand("select * from public." +
                                                                                "v2_dev_true_comision_pagada(:p_num_cambiodev)", psConnection);
                            commProcesoComision.Parameters.Add("p_num_cambiodev", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = doc;

                            // The same null-to-false and DBNull-throws rules apply as in the
                            // pending-grid check.
                            bAsociado = Convert.ToBoolean(commProcesoComision.ExecuteScalar());

                            if (bAsociado == true)
                            {
                                AlertasSistema.Error("¡No se puede Marcar éste Documento para ser Anulado! \n" +
                                                     "Hay una Comisión Pagada Asociada a él.");
                                return;
                            }
                            
                        }
                        catch (Exception Err)
                        {
                            AlertasSistema.Error("No se pudo recuperar los datos para éste procedimiento!\n" + Err.Message);
                            return;
                        }

                        DialogResult res = MessageBox.Show("¿Realmente desea marcar éste Documento como Listo para Anular?", "Confirmación", MessageBoxButtons.YesNo);

                        if (res == DialogResult.No)
                        {
                            return;
                        }

                        PgSqlTransaction trans = psConnection.BeginTransaction();
                        bool confirmada = false;

                        try
                        {
                            string doc = grDocumentosCancelados.ActiveRow.Cells["numerofactura"].Value.ToString();

                            if (tp == 1 || tp == 2)
                            {
                                PgSqlCommand commAnulaFactura = new PgSqlCommand("select * from " +
                                                                                 "public.v2_anular_factura(:p_num_factura)", psConnection);
                                commAnulaFactura.Parameters.Add("p_num_factura", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = doc;
                                commAnulaFactura.ExecuteNonQuery();

                                PgSqlCommand commMarcaAnularComision = new PgSqlCommand("select * from " +
                                                                                        "public.v2_anular_comision(:p_num_factura);", psConnection);
                                commMarcaAnularComision.Parameters.Add("p_num_factura", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = doc;
                                commMarcaAnularComision.ExecuteNonQuery();
                            }

                            if (tp == 4)
                            {
                                doc = "CD" + doc;

                                PgSqlCommand commMarcaAnularCambioDev = new PgSqlCommand("select * from " +
                                                                                         "public.v2_marcaanular_cambiodev_comision(:p_num_cambiodev)", psConnection);
                                commMarcaAnularCambioDev.Parameters.Add("p_num_cambiodev", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = doc;
                                commMarcaAnularCambioDev.ExecuteNonQuery();
                            }

                            // Removes the posted payment for the document at branch sSucursal.
                            // Here doc holds the CD-prefixed number for tipo 4, because the prefix
                            // was added to the same variable above, and the plain number for tipo
                            // 1 and 2. It runs last in the same transaction, so a failure here
                            // also rolls back the voiding steps.
                            PgSqlCommand commEliminaPago = new PgSqlCommand("select * from public." +
                                                                            "v2_ft_elimina_pago_posteado_al_marcar_para_anular" +
                                                                            "(:p_numerodocumento, :p_sucursal);", psConnection);
                            commEliminaPago.Parameters.Add("p_numerodocumento", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = doc;
                            commEliminaPago.Parameters.Add("p_sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal;
                            commEliminaPago.ExecuteNonQuery();


                            trans.Commit();
                            confirmada = true;
                            AlertasSistema.Saved();
                            CargarFacturas();
                            return;

                        }
                        catch (Exception er_nov)
                        {
                            // Rollback is skipped once the commit has succeeded, as in the other
                            // paths.
                            if (!confirmada) trans.Rollback();
                            AlertasSistema.Error("Se produjo un error al actualizar los datos! \n" + er_nov.Message);
                        }
                    }

                    // Tipo 3 in this grid follows the pending-grid path and does not call the
                    // payment-removal function.
                    if (tp == 3)
                    {
                        try
                        {
                            string numdoc = grDocumentosCancelados.ActiveRow.Cells["numerofactura"].Value.ToString();

                            PgSqlCommand commProcesoComision = new PgSqlCommand("select * from public." +
                                                                                "v2_dev_true_comision_pagada(:p_num_cambiodev)", psConnection);
                            commProcesoComision.Parameters.Add("p_num_cambiodev", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = numdoc;

                            bool asociado = Convert.ToBoolean(commProcesoComision.ExecuteScalar());

                            if (asociado == true)
                            {
                                AlertasSistema.Error("¡No se puede Marcar éste Cambio/Devolución para ser Anulado! \n" +
                                                     " Hay una Comisión Pagada Asociada a éste Cambio/Devolución.");
                                return;
                            }
                        }
                        catch(Exception Err)
                        {
                            AlertasSistema.Error("No se pudo recuperar los datos para éste procedimiento!\n" + Err.Message);
                            return;
                        }

                        PgSqlCommand comm = new PgSqlCommand("select * from public." +
                                                             "v2_marcaanular_cambiodev_comision(:p_num_cambiodev);", psConnection);
                        // As in the pending grid, the parameter is filled before the confirmation,
                        // from the row that is active now.
                        comm.Parameters.Add("p_num_cambiodev", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = grDocumentosCancelados.ActiveRow.Cells["numerofactura"].Value.ToString();

                        DialogResult res = MessageBox.Show("¿Realmente desea marcar éste Documento como Listo para Anular?", "Confirmación", MessageBoxButtons.YesNo);

                        if (res == DialogResult.No)
                        {
                            return;
                        }

                        PgSqlTransaction trans = psConnection.BeginTransaction();
                        bool confirmada = false;

                        try
                        {
                            comm.ExecuteNonQuery();
                            trans.Commit();
                            confirmada = true;
                            AlertasSistema.Saved();
                            // This path has no return after success; the method simply ends.
                            CargarFacturas();
                        }
                        catch (Exception Err)
                        {
                            if (!confirmada) trans.Rollback();
                            MessageBox.Show("¡No se pudo anular el Cambio/Devolución ni la Comisión!\n" + Err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters the child band of grFacturasPendientes by the text in txtfiltropendientes,
        /// matching anywhere in concatenacion. Existing conditions are cleared first, so each
        /// change replaces the filter instead of adding to it. With a null or DBNull value, or with
        /// no top-level rows, the band stays unfiltered. Example: typing 123 adds Like *123*, which
        /// keeps the child rows whose concatenacion contains 123.
        /// </summary>
        private void ultraTextEditor1_ValueChanged_3(object sender, EventArgs e)
        {
            UltraGridBand band = grFacturasPendientes.DisplayLayout.Bands[1];
            band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            band.Columns["concatenacion"].AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            // AllRowsInBand applies one filter to the child rows under every parent at once.
            band.Override.RowFilterMode = RowFilterMode.AllRowsInBand;

            band.ColumnFilters["concatenacion"].FilterConditions.Clear();
            grFacturasPendientes.DisplayLayout.Bands[1].ColumnFilters.ClearAllFilters();
            if (grFacturasPendientes.Rows.Count > 0)
            {
                if (txtfiltropendientes.Value != System.DBNull.Value && txtfiltropendientes.Value != null)
                {
                    grFacturasPendientes.DisplayLayout.Bands[1].ColumnFilters["concatenacion"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + txtfiltropendientes.Value + "*");
                }
            }
        }

        /// <summary>
        /// Applies the same filtering to grDocumentosCancelados, driven by ultraTextEditor2 and
        /// cleared and rebuilt the same way on each change.
        /// </summary>
        private void ultraTextEditor2_ValueChanged_1(object sender, EventArgs e)
        {
            UltraGridBand band = grDocumentosCancelados.DisplayLayout.Bands[1];
            band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            band.Columns["concatenacion"].AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            band.Override.RowFilterMode = RowFilterMode.AllRowsInBand;

            band.ColumnFilters["concatenacion"].FilterConditions.Clear();
            grDocumentosCancelados.DisplayLayout.Bands[1].ColumnFilters.ClearAllFilters();
            if (grDocumentosCancelados.Rows.Count > 0)
            {
                if (ultraTextEditor2.Value != System.DBNull.Value && ultraTextEditor2.Value != null)
                {
                    grDocumentosCancelados.DisplayLayout.Bands[1].ColumnFilters["concatenacion"].FilterConditions.Add(FilterComparisionOperator.Like, "*" + ultraTextEditor2.Value + "*");
                }
            }
        }



        /// <summary>
        /// Reprints a credit note chosen in frmReimprimirComision, and only when the dialog returns
        /// OK. The print counter is updated first, and the note prints only if
        /// IncrementarCantidadImpresiones returns true. Its first argument tells it whether the
        /// note already has at least one successful print, and the current user is passed with it.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            frmReimprimirComision formRepCom = new frmReimprimirComision(psConnection);

            if (formRepCom.ShowDialog() == DialogResult.OK)
            {
                Documento_Contables fnc = new Documento_Contables(psConnection, formRepCom.NumeroNotaCreditoDigitada, sSucursal,
                                                                          Documento_Contables.Enumerador_Documentos_Contables.Nota_Credito);

                if(fnc.IncrementarCantidadImpresiones(formRepCom.NotaCreditoDigitada.Cantidad_Impresiones_Con_Exito > 0, UserLoginNew))
                {
                    //Imprimir Nota de Credito
                    Galnelin.Core.NotaCredito nc = new Galnelin.Core.NotaCredito(psConnection);

                    nc.RecuperarRegistro(formRepCom.NumeroNotaCreditoDigitada);

                    // DEI_ConceptoID 2 selects the rptNotaCreditoCartav2 layout, and every other
                    // value uses rptNotaCreditoCarta; both branches print the same way.
                    if (nc.DEI_ConceptoID == 2)
                    {
                        rptNotaCreditoCartav2 rep = new rptNotaCreditoCartav2(psConnection, formRepCom.NumeroNotaCreditoDigitada, rptNotaCreditoCartav2.TipoImpresion.Inyeccion);

                        rep.Document.Printer.PaperKind = System.Drawing.Printing.PaperKind.Letter;
                        // The report runs with the printer name cleared. The printer from the
                        // impresora_inyeccion_caja setting is assigned only after Run, just before
                        // printing, on letter paper.
                        rep.Document.Printer.PrinterName = "";
                        rep.Run();
                        rep.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_inyeccion_caja"];
                        // Print(false, false) sends the job with no print dialog and no progress
                        // dialog.
                        rep.Document.Print(false, false);

                        // Blocks the UI thread for ObtenerDelayMS milliseconds after the job is
                        // sent.
                        System.Threading.Thread.Sleep(ObtenerDelayMS());
                    }
                    else
                    {
                        // Same printing steps as the other layout, with only the report class
                        // changed.
                        rptNotaCreditoCarta rep = new rptNotaCreditoCarta(psConnection, formRepCom.NumeroNotaCreditoDigitada,
                                                                          rptNotaCreditoCarta.TipoImpresion.Inyeccion);

                        rep.Document.Printer.PaperKind = System.Drawing.Printing.PaperKind.Letter;
                        rep.Document.Printer.PrinterName = "";
                        rep.Run();
                        rep.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_inyeccion_caja"];
                        rep.Document.Print(false, false);

                        System.Threading.Thread.Sleep(ObtenerDelayMS());
                    }
                }
            }
                
        }
        /// <summary>
        /// Toggles commission selection mode, with the state held in semaforo: 0 means off and 1
        /// means on. With no commission rows it shows an error on the button and changes nothing;
        /// otherwise it clears that error first.
        /// </summary>
        private void cmbActivarSeleccion_Click(object sender, EventArgs e)
        {
            if(gr_detalles_comisiones_mecanicos.Rows.Count < 1)
            {
                errorProvider1.SetError(cmbActivarSeleccion, "No hay comisiones cargadas");
                return;
            }
            errorProvider1.SetError(cmbActivarSeleccion, "");
            if (semaforo == 0)
            {
                cmbActivarSeleccion.BackColor = System.Drawing.Color.DarkSeaGreen;
                semaforo = 1;
                // Changing chkHabilitarEdicion raises its CheckedChanged handler, which sets the
                // confirmar column to AllowEdit. The other branch unchecks it, and that handler
                // sets ActivateOnly.
                chkHabilitarEdicion.CheckState = System.Windows.Forms.CheckState.Checked;
                cmbActivarSeleccion.Text = "Desactivar Selección de Comisiones a Pagar";
                // chkTodas is enabled only while selection mode is on.
                chkTodas.Enabled = true;
            }
            else
            {
                cmbActivarSeleccion.BackColor = System.Drawing.Color.LightCoral;
                semaforo = 0;
                chkHabilitarEdicion.CheckState = System.Windows.Forms.CheckState.Unchecked;
                cmbActivarSeleccion.Text = "Activar Selección de Comisiones a Pagar";
                chkTodas.Enabled = false;
            }
        }
    }
}
