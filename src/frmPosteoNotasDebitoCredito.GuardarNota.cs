/*
 * Saves bank debit and credit notes from a Windows Forms screen, running every query on the shared
 * PostgreSQL connection psConnection. The account number field drives the screen. Leaving it looks
 * up the bank, owner, currency and exchange rate. Changing the bank reloads its name, colors and
 * logo. The save handler validates the inputs and asks for confirmation. Then, by note type, it
 * writes the note and everything tied to it in one transaction, prints, and resets the form
 * through cmdNuevo_Click.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using Devart.Data.PostgreSql;
using Galnelin.Core;
using DevExpress.XtraBars;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmPosteoNotasDebitoCredito : Form
    {
        #region PRIVATES METHODS


        /// <summary>
        /// Loads the bank list once from public.b_banco, sorted by description, into a single
        /// DataTable. Each bound combo shows bancodescripcion and yields codigobanco as its value.
        /// </summary>
        private void CargarBancos()
        {
            PgSqlDataAdapter tadapter = new PgSqlDataAdapter("select codigobanco,bancodescripcion from public.b_banco order by bancodescripcion", psConnection);
            DataTable dtable = new DataTable("dt1");
            tadapter.Fill(dtable);
            this.cmbBanco.DataSource = dtable;
            this.cmbBanco.DisplayMember = "bancodescripcion";
            this.cmbBanco.ValueMember = "codigobanco";

            // cmbBanco2 is bound to the same table instance as cmbBanco, so no second query is
            // made for it.
            this.cmbBanco2.DataSource = dtable;
            this.cmbBanco2.DisplayMember = "bancodescripcion";
            this.cmbBanco2.ValueMember = "codigobanco";
                
        }

        #endregion

        #region PRIVATES EVENTS

        /// <summary>
        /// When the account field loses focus and has text, this resolves the bank from the account
        /// number and then loads the owner, currency and exchange rate. With empty text it only
        /// moves focus to uTab.
        /// </summary>
        private void txtNumeroCuenta_Leave(object sender, EventArgs e)
        {
            if (txtNumeroCuenta.Text != "")
            {
                // The bank is set first because the query below filters on cmbBanco.Value. A
                // changed value also goes through cmbBanco_ValueChanged, which repaints the bank's
                // name, colors and logo.
                this.cmbBanco.Value = ObtenerCodigoBanco(txtNumeroCuenta.Value.ToString().Trim());

                // The join with contabilidad.cambio is on the account's currency code, so the rate
                // read back is the one for that account's currency.
                PgSqlCommand comando = new PgSqlCommand("select dueniocuenta,cu.codigomoneda,cb.cambiopxe from public.b_cuentasbancarias cu,contabilidad.cambio cb where numerocuenta = :numerocuenta and codigobanco::integer = :codigobanco and cu.codigomoneda::integer = cb.codigomoneda::integer", psConnection);

                comando.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = this.txtNumeroCuenta.Text.Trim();
                comando.Parameters.Add("codigobanco", PgSqlType.Int).Value = this.cmbBanco.Value;

                PgSqlDataReader reader = comando.ExecuteReader();
                try
                {
                    // Only the first matching row is used. When nothing matches, owner, currency
                    // and rate keep whatever values they already had.
                    if (reader.Read())
                    {
                        this.txtaNombreDe.Value = reader.GetValue(0);
                        this.cmbMonedas.Value = reader.GetInt32(1);
                        this.txtCambioPXE.Value = reader.GetDecimal(2);
                    }
                }
                finally
                {
                    // The reader is closed in finally, so it is released even when one of the Get
                    // calls throws, before the shared connection is used again.
                    reader.Close();
                }
            }
            else
            { 
                uTab.Focus();
            }
        }

        /// <summary>
        /// Keyboard shortcuts while in the account field. F3 and F4 reuse the same handlers as the
        /// save and new buttons, so they follow the same rules.
        /// </summary>
        private void txtNumeroCuenta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbRazones.Focus();
                
            }

            if (e.KeyCode == Keys.F2)
            {
                // The search dialog runs on the same connection, and only an OK result copies its
                // account number and bank code back. The owner and currency lookup in
                // txtNumeroCuenta_Leave runs later, when focus leaves the field.
                frmBusquedaCuentaBancarias f = new frmBusquedaCuentaBancarias(psConnection);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.txtNumeroCuenta.Text = f.Snumerocuenta;
                    this.cmbBanco.Value = f.Icodigobanco;
                }
            }

            if (e.KeyCode == Keys.F3)
            {
                // F3 saves only while the save button is enabled, so the shortcut cannot save when
                // the button could not; cmdNuevo_Click turns the button off.
                if (this.cmdGuardar.Enabled == true)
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
                Close();
            }
        }

        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            if (panelpartidadetalle.Visible == true)
            {
                // While the detail panel is visible, the window goes back to its normal width and
                // loses the navigation tab control's height. For example, a normal size of 800x600
                // with a 150-high tab control gives 800x450.
                this.Size = new System.Drawing.Size(Tamanio_Normal_Ventana_Size.Width, Tamanio_Normal_Ventana_Size.Height - utTabControlNavegacion.Size.Height);
            }

            // Selection is moved back to the first navigation tab only when some other tab is
            // selected; with no tab selected nothing changes.
            if (utTabControlNavegacion.SelectedTab != null)
            {
                if (utTabControlNavegacion.SelectedTab.Index != 0)
                {
                    utTabControlNavegacion.SelectedTab = utTabControlNavegacion.Tabs[0];
                }
            }

            this.txtmonto.Value = 0;
            

            // Only the common note option stays checked, and the payroll and supplier-payment
            // options are hidden. cmdGuardar_Click therefore takes neither of those branches until
            // they are shown and checked again.
            this.opcionNDComun.Checked = true;
            this.opcionNDPlanilla.Visible = false;
            this.opcionNDPagosProveedores.Visible = false;
            
            this.txtLugar.Value = DBNull.Value;
            cmbTipoNota.Enabled = true;

            // The note type is cleared here and again further down with DBNull. The value left
            // after the reset is DBNull.
            cmbTipoNota.Value = null;


            cPartida_Detalle1.partidadeventas = false;
            // The deduction and purchase grids are emptied, so their rows are not posted again
            // with the next note.
            cDetalleDeducciones1.LimpiarDatos();
            cDetalleCuentasPorPagar1.LimpiarDatos();
            cmbFecha.Value = DateTime.Now;
            // Clearing the bank can go through cmbBanco_ValueChanged. The panel colors set a few
            // lines below come after it and are the ones left on screen.
            cmbBanco.Value = DBNull.Value;
            txtCambioPXE.Value = 0;
            cmbMonedas.Value = DBNull.Value;
            txtNumeroCuenta.Value = DBNull.Value;
            panelcolorcheque.BackColor = System.Drawing.Color.FromName("ControlDarkDark");
            panelabajo.BackColor = System.Drawing.Color.FromName("ControlDarkDark");
            lblNombreBanco.Text = "ELIJA LA CUENTA BANCARIA";
            // The bank logo goes back to the image held by COPIAIMAGEN.
            logobanco.Image = COPIAIMAGEN.Image;

            txtaNombreDe.Value = DBNull.Value;
            cmbTipoNota.Value = DBNull.Value;
            cmbRazones.Text = "";
            // After a reset, saving stays off until the button is enabled again; the F3 shortcut
            // checks this same flag.
            cmdGuardar.Enabled = false;
            this.txtbeneficicariopagadoa2.Text = "";
            this.txtconceptopagado2.Text = "";
            this.txtREFBanco.Text = "";
            this.txtNumeroCuenta.Focus();
            
        }

        /// <summary>
        /// A bank value reloads that bank's name, colors and logo. DBNull only turns the two panels
        /// ControlDark and leaves the label and logo as they were.
        /// </summary>
        private void cmbBanco_ValueChanged(object sender, EventArgs e)
        {
            if (cmbBanco.Value != DBNull.Value)
            {
                CargarLogo(Convert.ToInt32(cmbBanco.Value));
            }
            else
            {
                panelcolorcheque.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.ControlDark);
                panelabajo.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.ControlDark);
            }
        }

        /// <summary>
        /// Reads the bank's description, RGB color and logo path for the current branch sSucursal.
        /// It uses them to paint the label, both panels and the logo.
        /// </summary>
        private void CargarLogo(int codigobanco)
        {
            try
            {


                // The logo path is joined in SQL with nothing between the two parts. For example,
                // directorio "logos/" and archivologo "b1.png" give "logos/b1.png".
                PgSqlCommand comando = new PgSqlCommand("select bancodescripcion,r,g,b, (directorio|| archivologo) as directorio from public.b_banco bco,public.b_configuracionbancos con where sucursal = :sucursal and codigobanco = :codigobanco", psConnection);

                comando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                comando.Parameters.Add("codigobanco", PgSqlType.Int).Value = codigobanco;

                PgSqlDataReader reader = comando.ExecuteReader();
                try
                {
                // With no matching row, the first Get call throws, and the outer catch leaves the
                // screen as it was.
                reader.Read();
                this.lblNombreBanco.Text = reader.GetString(0);
                // Color.FromArgb throws for any component outside 0 to 255, which also lands in
                // the outer catch.
                Color micolor = Color.FromArgb(reader.GetInt32(1), reader.GetInt32(2), reader.GetInt32(3));

                panelcolorcheque.BackColor = micolor;
                panelabajo.BackColor = micolor;

                // The logo is loaded from that path on the file system; a missing file throws into
                // the same catch.
                Bitmap miFoto = new Bitmap(reader.GetString(4));
                logobanco.Image = miFoto;

                panelabajo.Refresh();
                panelcolorcheque.Refresh();
                }
                finally
                {
                    reader.Close();
                }

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Validates the inputs in a fixed order, asks for confirmation and then saves by note
        /// type. Type 3 goes to GuardarNotaCredito and type 4 to the debit-note sequence. Any other
        /// value does nothing after the confirmation.
        /// </summary>
        private void cmdGuardar_Click(object sender, EventArgs e)
        {

            if (this.txtNumeroCuenta.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("Debe ingresar un numero de cuenta!");

                return;
            }

            


            // The account number is checked first and the note type second; each failure shows a
            // message and stops before anything is written.
            if (this.cmbTipoNota.Value == null)
            {
                System.Windows.Forms.MessageBox.Show("Debe escoger el tipo de nota!");
                cmbTipoNota.Focus();
                return;
            }


            // Zero and negative amounts both stop the save. For example, 0 is rejected and 0.01
            // passes.
            if (Convert.ToDecimal(this.txtmonto.Value) <= 0)
            {
                System.Windows.Forms.MessageBox.Show("Monto no puede ser negativo!");
                this.txtmonto.SelectAll();
                this.txtmonto.Focus();
                return;
            }

            
                // The default button is Button2, No, so pressing Enter at this prompt cancels the
                // save.
                if (MessageBox.Show("Esta seguro de que los datos del deposito estan correctos?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                
                    switch (Convert.ToInt32(this.cmbTipoNota.Value))
                    {
                        // Credit note path: the form is cleared only after a successful commit. On
                        // failure the transaction is rolled back and the input stays on screen
                        // with the error's message, source and stack trace.
                        case 3:
                            PgSqlTransaction trans1 = psConnection.BeginTransaction();
                            try
                            {
                                this.GuardarNotaCredito();
                                trans1.Commit();
                                System.Windows.Forms.MessageBox.Show("Transaccion Realizada Satisfactoriamente!\n");
                                cmdNuevo_Click(sender, e);

                            }
                            catch (Exception ex)
                            {
                                trans1.Rollback();
                                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
                            }
                            break;
                        case 4:
                            // The debit note and everything tied to it (journal entry, payroll or
                            // supplier payments, employee receipts, reimbursement, deductions,
                            // purchase detail and auxiliaries) is written on psConnection while
                            // this transaction is open, so any exception before the commit rolls
                            // all of it back together.
                            PgSqlTransaction trans = psConnection.BeginTransaction();
                            // confirmada records that Commit succeeded. The catch below then skips
                            // Rollback when printing or the reset fails after the data is already
                            // stored.
                            bool confirmada = false;
                            try
                            {
                                // The journal entry is saved first because its number is needed by
                                // the payroll update, the debit note and every logistics auxiliary
                                // below.
                                int numeropartida = GuardarPartidaContable();
                                // With the payroll option, pending payroll rows are marked with
                                // this entry number before the note is written.
                                if (opcionNDPlanilla.Checked == true)
                                {
                                    this.PagarPlanilla(Convert.ToInt32(numeropartida));
                                }
                                else if (opcionNDPagosProveedores.Checked == true)
                                {
                                    // For supplier payments, the abonos form must exist. If its
                                    // total is positive, saving its abonos must return a nonzero
                                    // count, or the exception rolls everything back. With a total
                                    // of 0 the note goes on without abonos.
                                    if (this.frmPosteoAbonos != null)
                                    {
                                        if (this.frmPosteoAbonos.MontoTotalNotaDebito > 0)
                                        {
                                            if (this.frmPosteoAbonos.GuardarAbonosParaNotasDebito() == 0)
                                            {
                                                throw new Exception("No se puede continuar, ya que no ha especificado abonos a Cuentas por Pagar");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        throw new Exception("No se puede continuar, ya que no ha especificado abonos a Cuentas por Pagar");
                                    }
                                }

                                // GuardarNotaDebito returns the note's correlative. It builds the
                                // reference below and is the key for the printed voucher.
                                int correlativoNDID = this.GuardarNotaDebito(Convert.ToInt32(numeropartida));

                                // For example, correlative 57 gives "ND-57". This reference is
                                // passed as the cheque number to the employee receipts, the
                                // reimbursement and the supplier abonos.
                                string numeroCheque = "ND-" + correlativoNDID;
                                /// Guardar recibo para empleados
                                BuscarYRegistrarAbonosaCuentasPorPagarEmpleados(numeroCheque, this.txtNumeroCuenta.Text.Trim(), (int)cmbBanco.Value);
                                
                                int Reembolso_guardado = 0;
                                //grabar la tabla de reembolsos                                


                                Reembolso_guardado = InsertNuevoReembolso_GuardarNotaDebito( numeroCheque);

                                // Deductions and purchase detail are posted only when their grids
                                // have rows.
                                if (this.cDetalleDeducciones1.grdDetalle.Rows.Count > 0)
                                {
                                    this.PostearDeducciones_GuardarNotaDebito(Reembolso_guardado);
                                }

                                if (this.cDetalleCuentasPorPagar1.grdDetalle.Rows.Count > 0)
                                {
                                    this.PostearDetalleComprasReembolso_GuardarNotaDebito(Reembolso_guardado);
                                }
                                // The reference, bank and account are placed on the control just
                                // before RegistrarAbonosCXP, which runs only when there are
                                // national supplier payments.
                                if (cDetalleCuentasPorPagar1.ObtenerTotalPagosProveedoresNacionales() > 0)
                                {
                                    cDetalleCuentasPorPagar1.NumeroCheque = numeroCheque;
                                    cDetalleCuentasPorPagar1.CodigoBanco = (int)cmbBanco.Value;
                                    cDetalleCuentasPorPagar1.NumeroCuentaBancaria = this.txtNumeroCuenta.Text.Trim();
                                    
                                    cDetalleCuentasPorPagar1.RegistrarAbonosCXP(Reembolso_guardado);
                                }
                                
                                //Gastos de logistica


                                // Eliminar todo los auxiliares asociados a el reembolsoid
                                Galnelin.Core.AuxiliarCompra.AuxiliarCompra mi_auxiliar = new Galnelin.Core.AuxiliarCompra.AuxiliarCompra(psConnection);
                                // This delete runs before the loop below, so only the auxiliaries
                                // from the current grid stay linked to this reimbursement id.
                                mi_auxiliar.Delete(Reembolso_guardado, 0, 0);

                                #region PostearGastosLogistica

                                // Each logistics row that carries an auxiliary object gets the
                                // reimbursement id and the entry number before it is saved. Rows
                                // with no object are skipped.
                                foreach (UltraGridRow mrow in cDetalleGastosCompras1.grdDetalle.Rows)
                                {
                                    if (mrow.Cells["object_auxiliar_r"].Value != null)
                                    {
                                        Galnelin.Core.AuxiliarCompra.AuxiliarCompra auxiliar = (Core.AuxiliarCompra.AuxiliarCompra)mrow.Cells["object_auxiliar_r"].Value;
                                        
                                        auxiliar.ReembolsoID = Reembolso_guardado;
                                        auxiliar.NumeroPartida = Convert.ToInt32(numeropartida);

                                        // A positive id means the auxiliary was stored, and only
                                        // then are its mini-entry lines written, each pointing to
                                        // that id.
                                        int auxiliar_id = auxiliar.GuardarDatos();

                                        //Guardar mini partida si existe.                                        
                                        if (auxiliar_id > 0)
                                        {
                                            if (mrow.Cells["mini_partida"].Value != null)
                                            {
                                                foreach (UltraGridRow r in (((cPartida_Detalle)mrow.Cells["mini_partida"].Value).grDetalle.Rows))
                                                {
                                                    // Lines with no account code, null or DBNull, are
                                                    // skipped, such as a blank last grid line.
                                                    if (r.Cells["codigocuenta"].Value == null || r.Cells["codigocuenta"].Value == DBNull.Value) { continue; }
                                                    Galnelin.Core.AuxiliarCompra.Auxiliar_Mini_Partida mini_part = new Core.AuxiliarCompra.Auxiliar_Mini_Partida(psConnection);

                                                    mini_part.id_auxiliar_posteo = auxiliar_id; 
                                                    mini_part.codigocuenta = r.Cells["codigocuenta"].Value.ToString().Trim();
                                                    // descripcion and Sucursal are read with ToString
                                                    // and no null check. A null in either throws, and
                                                    // the whole note is rolled back.
                                                    mini_part.descripcion = r.Cells["descripcion"].Value.ToString().Trim();

                                                    // Convert.ToDecimal turns null into 0 but throws on
                                                    // DBNull, so debe and haber need a value or must be
                                                    // left null.
                                                    mini_part.debe = Convert.ToDecimal(r.Cells["debe"].Value);
                                                    mini_part.haber = Convert.ToDecimal(r.Cells["haber"].Value);
                                                    mini_part.sucursal = r.Cells["Sucursal"].Value.ToString().Trim();
                                                    
                                                    // Depto and excenta are set only when the cell holds
                                                    // a real value; otherwise the mini-entry keeps its
                                                    // own default.
                                                    if (r.Cells["Depto"].Value != null)
                                                        if (r.Cells["Depto"].Value != DBNull.Value)
                                                            mini_part.depto = Convert.ToInt32(r.Cells["Depto"].Value);

                                                    if (r.Cells["excenta"].Value != null)
                                                        if (r.Cells["excenta"].Value != DBNull.Value)
                                                            mini_part.excenta = Convert.ToBoolean(r.Cells["excenta"].Value);
                                                    
                                                    mini_part.InsertDetalleMiniPartida();

                                                }    
                                            
                                            }
                                        }
                                    }
                                }

                                #endregion PostearGastosLogistica

                                // The commit comes only after every write above, so a failure in
                                // any of them leaves no partial note.
                                trans.Commit();
                                confirmada = true;
                                System.Windows.Forms.MessageBox.Show("Transaccion Realizada Satisfactoriamente!\nSe ha credo la Partida No." + numeropartida);

                                // Printing runs after the commit. The entry report is modal, so
                                // the voucher opens only once it is closed, and voucher errors are
                                // handled inside ImprimirComprobanteNotaDebito.
                                this.ImprimirAsientoContable(Convert.ToInt32(numeropartida));
                                ImprimirComprobanteNotaDebito(correlativoNDID);

                                cmdNuevo_Click(sender, e);

                            }
                            catch (Exception ex)
                            {
                                // Rollback is attempted only before a commit. The error's message,
                                // source and stack trace are shown in both cases.
                                if (!confirmada)
                                {
                                    trans.Rollback();
                                }
                                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
                                // A note already saved is cleared, so it cannot be saved twice.
                                if (confirmada)
                                {
                                    cmdNuevo_Click(sender, e);
                                }
                            }
                            break;
                    }
                
            
            
        }
        /// <summary>
        /// Goes through the journal detail rows and, for each row whose "objeto" cell holds exactly
        /// a frmDetallarPagosDeduccionesConCheque, saves its payment detail. It passes the note
        /// reference, the account, the bank and the date from cmbFecha. The type test is an exact
        /// match, so subclasses and other objects are skipped, as are null cells.
        /// </summary>
        private void BuscarYRegistrarAbonosaCuentasPorPagarEmpleados(string pNumeroCheque, string pNumeroCuentaBanco, int pCodigoBanco)
        {
            foreach (UltraGridRow mrow in this.cPartida_Detalle1.grDetalle.Rows)
            {
                if (mrow.Cells["objeto"].Value != null)
                {
                    if (mrow.Cells["objeto"].Value.GetType() == typeof(frmDetallarPagosDeduccionesConCheque))
                    {
                        ((frmDetallarPagosDeduccionesConCheque)mrow.Cells["objeto"].Value).GuardarDetallePago(pNumeroCheque, pNumeroCuentaBanco, pCodigoBanco, (DateTime)cmbFecha.Value);

                    }
                }
            }
        }
        /// <summary>
        /// Opens the voucher report as a non-modal child of this form's MDI parent. Any exception
        /// becomes a warning, so a printing failure never reaches the catch in cmdGuardar_Click.
        /// </summary>
        private void ImprimirComprobanteNotaDebito(int numeroTransaccion)
        {
            try
            {


                Galnelin.Reportes.frmReporteador f = new Galnelin.Reportes.frmReporteador(new rptComprobanteNotaDebito(psConnection, numeroTransaccion));
                f.MdiParent = this.MdiParent;
                f.Show();
            }
            catch (Exception ex)
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Warning("No se pudo imprimir el comprobante " + ex.Message);
            }
        }

        /// <summary>
        /// Inserts one contabilidad.reembolso_detalle_cheque row for each real grid line, all tied
        /// to pReembolsoID, and returns that id unchanged.
        /// </summary>
        private int PostearDetalleComprasReembolso_GuardarNotaDebito(int pReembolsoID)
        {
            PgSqlCommand comando = new PgSqlCommand();

            foreach (UltraGridRow mrow in this.cDetalleCuentasPorPagar1.grdDetalle.Rows)
            {
                // The grid's add row is skipped, so the placeholder for a new line is never
                // inserted.
                if (mrow.IsAddRow == false)
                {
                    comando = new PgSqlCommand("INSERT INTO contabilidad.reembolso_detalle_cheque\r\n                                        (\r\n                                          codigoproveedor,\r\n                                          numerodocumento,\r\n                                          tipodocumento,\r\n                                          montocompra,\r\n                                          fecha,\r\n                                          montoisv,\r\n                                          reembolsoid,\r\n                                          comprobanteid,\r\n                                          montocxp\r\n                                        ) \r\n                                        VALUES (\r\n                                          :codigoproveedor,\r\n                                          :numerodocumento,\r\n                                          :tipodocumento,\r\n                                          :montocompra,\r\n                                          :fecha,\r\n                                          :montoisv,\r\n                                          :reembolsoid,\r\n                                          :comprobanteid,\r\n                                          :montocxp\r\n                                        );", psConnection);

                    // Each line's formularioisv cell must hold a frmReembolsoAuxiliarPosteoConCXP;
                    // any other content makes the cast throw.
                    Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP mdocumento = (Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP)mrow.Cells["formularioisv"].Value;

                    decimal monto = mdocumento.ObtenerCantidadAbonos();

                    // A line with abonos is stored as type CXP with an empty document number and
                    // the date from Tools.Now. Otherwise the document number, type and date come
                    // from the line's form. For example, abonos of 500 give montocxp 500 and type
                    // CXP, while 0 gives the form's document type and montocxp 0.
                    if (monto > 0)
                    {

                        comando.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = mdocumento.txtCodigoProveedor.Value;
                        comando.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = "";
                        comando.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = "CXP";
                        comando.Parameters.Add("montocompra", PgSqlType.VarChar).Value = mdocumento.txtSubTotal_15.Value;
                        comando.Parameters.Add("montoisv", PgSqlType.VarChar).Value = mdocumento.txtISV15.Value;
                        comando.Parameters.Add("fecha", PgSqlType.Date).Value = Tools.Now(psConnection);
                        comando.Parameters.Add("reembolsoid", PgSqlType.Int).Value = pReembolsoID;
                        comando.Parameters.Add("comprobanteid", PgSqlType.Int).Value = mdocumento.cmbListadoComprobantesISRPendientes.Value;
                        comando.Parameters.Add("montocxp", PgSqlType.Numeric).Value = monto;
                    }
                    else
                    {
                        comando.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = mdocumento.txtCodigoProveedor.Value;
                        comando.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = mdocumento.txtNumeroDocumentoMask.Value;
                        comando.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = mdocumento.cmbTipoDocumento.Value;
                        comando.Parameters.Add("montocompra", PgSqlType.VarChar).Value = mdocumento.txtSubTotal_15.Value;
                        comando.Parameters.Add("montoisv", PgSqlType.VarChar).Value = mdocumento.txtISV15.Value;
                        comando.Parameters.Add("fecha", PgSqlType.Date).Value = mdocumento.cmbFechaDocumento.Value;
                        comando.Parameters.Add("reembolsoid", PgSqlType.Int).Value = pReembolsoID;
                        comando.Parameters.Add("comprobanteid", PgSqlType.Int).Value = mdocumento.cmbListadoComprobantesISRPendientes.Value;
                        comando.Parameters.Add("montocxp", PgSqlType.Numeric).Value = mdocumento.ObtenerCantidadAbonos();
                    }
                    comando.ExecuteNonQuery();
                }
            }

            return pReembolsoID;
        }

        /// <summary>
        /// Deletes every detail row of the given reimbursement from
        /// contabilidad.reembolso_detalle_cheque.
        /// </summary>
        private void BorrarDetalleReembolso(int ReembolsoID)
        {
           
            PgSqlCommand comando = new PgSqlCommand("delete from contabilidad.reembolso_detalle_cheque where reembolsoid = :rid", psConnection);
            comando.Parameters.Add("rid", PgSqlType.Int).Value = ReembolsoID;
            comando.ExecuteNonQuery();
        }

        /// <summary>
        /// For each deduction grid row, calls planilla.insertar_deducciones, which returns the new
        /// deduction id. The account and bank come from this form, and Correlativo is stored as the
        /// document number.
        /// </summary>
        private void PostearDeducciones(string Correlativo)
        {
            string sql = "select * from planilla.insertar_deducciones (\t\t\t   \t\t\t\t\t :tipodeduccion,\t\t\t\t\t                          :montototal,\t\t\t\t\t\t\t                      :codigoempleado,\t\t\t\t\t\t                      :fechaotorgado,\t\t\t\t\t\t                      :montoperiodo,\t\t\t\t\t\t                      :primerpago,\t\t\t\t\t\t\t                      :sucursal,\t\t\t\t\t\t\t                      :deducirpor,\t\t\t\t\t\t\t   \t\t\t\t\t  :numerocuenta,\t\t\t\t\t\t   \t\t\t\t\t  :codigobanco,\t\t\t\t\t\t\t   \t\t\t\t\t  :numerodocumento\t\t\t\t\t\t); ";

            foreach (UltraGridRow mrow in this.cDetalleDeducciones1.grdDetalle.Rows)
            {
                Galnelin.CuentasxCobrar.ModuloReembolso.frmDeduccionesAuxiliarPosteoReembolso mdocumento = (Galnelin.CuentasxCobrar.ModuloReembolso.frmDeduccionesAuxiliarPosteoReembolso)mrow.Cells["formulariodeducciones"].Value;

                PgSqlCommand comando = new PgSqlCommand(sql, psConnection);

                comando.Parameters.Add("tipodeduccion", PgSqlType.Int).Value = mdocumento.OpTipoDeduccion.Value;
                comando.Parameters.Add("montototal", PgSqlType.Numeric).Value = mdocumento.txtMontoTotal.Value;
                comando.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = mdocumento.cmbCodigoEmpleado.Value;
                comando.Parameters.Add("fechaotorgado", PgSqlType.Date).Value = mdocumento.cbxFecha.Value;
                comando.Parameters.Add("montoperiodo", PgSqlType.Numeric).Value = mdocumento.txtPeriodo.Value;
                comando.Parameters.Add("primerpago", PgSqlType.Date).Value = mdocumento.cbxInicioPago.Value;
                comando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = mdocumento.cmbSucursal.Value;
                comando.Parameters.Add("deducirpor", PgSqlType.Int).Value = mdocumento.OpcionDeducirPor.Value;
                comando.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = this.txtNumeroCuenta.Text.Trim();
                comando.Parameters.Add("codigobanco", PgSqlType.Int).Value = this.cmbBanco.Value;
                comando.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = Correlativo;

                int iddeduccion = Convert.ToInt32(comando.ExecuteScalar());

                // Only when deducirpor is 2 are the row form's selected concepts inserted against
                // that deduction id; other values add no concepts.
                if (Convert.ToInt32(mdocumento.OpcionDeducirPor.Value) == 2)
                {
                    string sqlConceptos = "insert into planilla.conceptos_deducciones(iddeduccion,  \t\t\t\t\t\t\t\t\t\t\t  concepto)\t    \t\t\t\t\t\t\t\t\t   values(:iddeduccion, \t\t\t\t\t\t\t\t\t\t\t  :concepto);\t";
                    foreach (UltraGridRow r in mdocumento.grDetalle.Rows)
                    {
                        if (Convert.ToBoolean(r.Cells["seleccionada"].Value) == true)
                        {
                            comando = new PgSqlCommand(sqlConceptos, psConnection);

                            comando.Parameters.Add("iddeduccion", PgSqlType.Int).Value = iddeduccion;
                            comando.Parameters.Add("concepto", PgSqlType.VarChar).Value = r.Cells["concepto"].Value;

                            comando.ExecuteNonQuery();

                        }
                    }
                }
            }

            
        }

        /// <summary>
        /// Builds a table with one row per journal detail line, copying the account code and
        /// description with debe and haber at zero. For example, three lines give three rows of 0
        /// and 0.
        /// </summary>
        private System.Data.DataTable ConstruirTablaCuentas()
        {
            System.Data.DataTable dtabla = new System.Data.DataTable("dtr");
            dtabla.Columns.Add("codigocuenta", typeof(string));
            dtabla.Columns.Add("descripcion", typeof(string));
            dtabla.Columns.Add("debe", typeof(decimal));
            dtabla.Columns.Add("haber", typeof(decimal));


            foreach (UltraGridRow mrow in this.cPartida_Detalle1.grDetalle.Rows)
            {
                object[] mobject = new object[4];
                mobject[0] = mrow.Cells["codigocuenta"].Value;
                mobject[1] = mrow.Cells["descripcion"].Value;
                mobject[2] = 0d;
                mobject[3] = 0d;

                dtabla.Rows.Add(mobject);
            }

            return dtabla;
        }

        /// <summary>
        /// Marks payroll as posted under the given entry number. iOpcion 1 updates detalleplanilla
        /// for FechaPlanilla and iOpcion 2 updates salariosadicionales for ConceptoId, both within
        /// SucursalPlanilla.
        /// </summary>
        private void PagarPlanilla(int Numeropartida)
        {
            string sql = "";

            switch (iOpcion)
            {
                case 1:
                    // Only rows that are ready and not yet processed match, and they are then
                    // flagged as processed, so running the update again matches none.
                    sql = "update planilla.detalleplanilla set numeropartida = :numeropartida, \t  procesadocontablemente = true  where fechapagado = :fecha and  \t\tsucursal = :sucursal and \t\tlistoparaprocesar = true and \t\tprocesadocontablemente = false";
                    break;
                case 2:
                    sql = "update planilla.salariosadicionales set numeropartida = :numeropartida, \t\tprocesadocontablemente = true where sucursal =:sucursal and \t\t conceptoid =:conceptoid and \t\t listaparaprocesar = true and \t\t procesadocontablemente = false";
                    break;
            }

            PgSqlCommand comando = new PgSqlCommand(sql, psConnection);

            comando.Parameters.Add("numeropartida", PgSqlType.Int).Value = Numeropartida;
            comando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = SucursalPlanilla;

            // The parameter added for each iOpcion matches the placeholder used in that option's
            // SQL text above.
            switch (iOpcion)
            {
                case 1:
                    comando.Parameters.Add("fecha", PgSqlType.Date).Value = FechaPlanilla;
                    break;
                case 2:
                    comando.Parameters.Add("conceptoid", PgSqlType.Int).Value = ConceptoId;
                    break;
            }
            comando.ExecuteNonQuery();
        }

        /// <summary>
        /// Shows the journal entry report modally, so the caller waits until the user closes it.
        /// </summary>
        private void ImprimirAsientoContable(int numeropartida)
        {
            Galnelin.Reportes.frmReporteador f = new Galnelin.Reportes.frmReporteador(new RptPartidaVenta(psConnection, numeropartida, 1));
            f.ShowDialog();
        }

        #endregion

    }
}
