/*
 * Loads the supporting documents for one cash register, branch and settlement date, saves a
 * proforma settlement and starts posting a day to accounting. The loaders read cajaid, sSucursal
 * and the date in cmbFechaLiquidacion, which are shared form state. They either fill DataTables
 * bound to grids through PostgreSQL functions or pass those values to embedded detail controls
 * that run their own loads. EsContador picks the mode: a user who is not a contador loads proforma
 * documents, and a contador loads non-proforma ones. Saving a proforma writes the settlement
 * header, payments, cash breakdown and document links inside one transaction. Posting the day
 * needs a saved settlement for every active register, and that settlement must not already be
 * posted.
 */
using System;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabControl;
using Galnelin.CuentasxCobrar.Componenetes;
using Galnelin.CuentasxCobrar.Clases;
using Galnelin.CuentasxCobrar.DataSets;
using Core.Clases;
using Core.Clases.CajaDialogo;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Galnelin.CuentasxCobrar.Reportes;
using Galnelin.Core.Users_Login;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmArqueoCaja2 : Form
    {
        /// <summary>
        /// Fills dtVale with the vouchers that ft_arqueo_cargar_vales returns for the current
        /// register, branch and date, then adjusts the grid columns.
        /// </summary>
        private void CargarVales()
        {
            try
            {
                PgSqlCommand scmd = new PgSqlCommand("select * from public.ft_arqueo_cargar_vales (:p_caja, :p_sucursal,\r\n" +
                                                     "                                                                              :p_fecha,\r\n" +
                                                     "                                                                              :p_liquidacion_proforma);",
                    psConnection);
                scmd.Parameters.Add("p_caja", PgSqlType.VarChar).Value = cajaid;
                scmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                scmd.Parameters.Add("p_fecha", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
                // The proforma flag is the inverse of EsContador: a non-contador gets true and a
                // contador gets false. The commissions, receipts and credit-card loaders repeat
                // this rule.
                if (!EsContador)
                {
                    scmd.Parameters.Add("p_liquidacion_proforma", PgSqlType.Boolean).Value = true;
                }
                else
                {
                    scmd.Parameters.Add("p_liquidacion_proforma", PgSqlType.Boolean).Value = false;
                }

                PgSqlDataAdapter da = new PgSqlDataAdapter(scmd);

                // Clearing first keeps a reload from appending rows from an earlier date or
                // register.
                this.dtVale.Clear();
                da.Fill(this.dtVale);
                // The layout changes run in their own try, so a missing numerotransaccion or
                // correlativo column only skips the formatting and the loaded rows stay.
                try
                {
                    this.grVales.DisplayLayout.Bands[0].Columns["numerotransaccion"].Hidden = true;
                    this.grVales.DisplayLayout.Bands[0].Columns["correlativo"].Header.Caption = "# Vale";
                    // VisiblePosition 0 moves the voucher number to the first displayed column.
                    this.grVales.DisplayLayout.Bands[0].Columns["correlativo"].Header.VisiblePosition = 0;
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                // A query failure shows an error dialog with the exception and is not rethrown.
                CajaDialogo.Error("¡No se pudo cargar el detalle de Vales!", ex);

            }
        }

        /// <summary>
        /// Loads the invoices that carry a credit note for the date, branch and register.
        /// </summary>
        public void CargarFacturasNC()
        {
            try
            {
                PgSqlCommand scmd = new PgSqlCommand("select * from public.ft_carga_detalle_facturas_con_nota_credito (:p_fecha, :p_sucursal, :p_caja);", psConnection);
                scmd.Parameters.Add("p_fecha", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
                scmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                scmd.Parameters.Add("p_caja", PgSqlType.VarChar).Value = cajaid;

                PgSqlDataAdapter da = new PgSqlDataAdapter(scmd);
                this.dtFacturasNC.Clear();
                // Rows and columns are both dropped, so the schema is rebuilt on each call. The
                // two columns added next come first, which is why the formatting below can address
                // them as Columns[0] and Columns[1].
                this.dtFacturasNC.Columns.Clear();

                this.dtFacturasNC.Columns.Add("numerodocumento", typeof(string));
                this.dtFacturasNC.Columns["numerodocumento"].Caption = "Factura #";

                this.dtFacturasNC.Columns.Add("montototal", typeof(Decimal));
                this.dtFacturasNC.Columns["montototal"].Caption = "Monto";

                // Fill matches the result columns numerodocumento and montototal by name into
                // these typed columns and keeps their captions. Any other returned columns are
                // appended after them.
                da.Fill(this.dtFacturasNC);

                // Width and right alignment are applied only when rows come back. With an empty
                // result the grid keeps its default layout.
                if ((this.grFacturasNotaCredito.Rows != null) && (this.grFacturasNotaCredito.Rows.Count > 0))
                {
                    this.grFacturasNotaCredito.DisplayLayout.Bands[0].Columns[0].Width = 200;
                    this.grFacturasNotaCredito.DisplayLayout.Bands[0].Columns[1].CellAppearance.TextHAlign =
                        HAlign.Right;
                }
            }
            catch (Exception ex)
            {
                // Only the message is shown and nothing is rethrown.
                CajaDialogo.Error(ex.Message);


            }
        }

        /// <summary>
        /// Follows the same steps as CargarFacturasNC, but for the credit notes themselves, with
        /// the first column captioned as a credit note number.
        /// </summary>
        public void CargarNotasCredito()
        {
            try
            {
                PgSqlCommand scmd = new PgSqlCommand("select * from public.ft_carga_detalle_notas_credito_arqueo (:p_fecha, :p_sucursal, :p_caja);", psConnection);
                scmd.Parameters.Add("p_fecha", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
                scmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                scmd.Parameters.Add("p_caja", PgSqlType.VarChar).Value = cajaid;

                PgSqlDataAdapter da = new PgSqlDataAdapter(scmd);
                this.dtNotasCredito.Clear();
                this.dtNotasCredito.Columns.Clear();

                this.dtNotasCredito.Columns.Add("numerodocumento", typeof(string));
                this.dtNotasCredito.Columns["numerodocumento"].Caption = "Nota Credito #";

                this.dtNotasCredito.Columns.Add("montototal", typeof(Decimal));
                this.dtNotasCredito.Columns["montototal"].Caption = "Monto";

                da.Fill(this.dtNotasCredito);

                if ((this.grNotasCredito.Rows != null) && (this.grNotasCredito.Rows.Count > 0))
                {
                    this.grNotasCredito.DisplayLayout.Bands[0].Columns[0].Width = 200;
                    this.grNotasCredito.DisplayLayout.Bands[0].Columns[1].CellAppearance.TextHAlign =
                        HAlign.Right;
                }
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);


            }
        }

        /// <summary>
        /// Passes the register, the mode and a one-day window to the embedded commissions control,
        /// then lets it run its own load.
        /// </summary>
        private void CargarComisiones()
        {
            cDetalleComisiones1.Cajaid = cajaid;
            if (!this.EsContador)
            {
                cDetalleComisiones1.LiquidacionProforma = true;
            }
            else
            {
                cDetalleComisiones1.LiquidacionProforma = false;
            }

            cDetalleComisiones1.FechaDesde = Convert.ToDateTime(cmbFechaLiquidacion.Value);
            // For a date D at midnight, FechaDesde is D and FechaHasta is D plus one day, which
            // covers that whole day. Convert.ToDateTime turns a null value into DateTime.MinValue,
            // so an empty picker gives a window that starts at the minimum date.
            cDetalleComisiones1.FechaHasta = Convert.ToDateTime(cmbFechaLiquidacion.Value).AddDays(1.0);
            cDetalleComisiones1.CargarComisiones();

        }

        /// <summary>
        /// Hands the date and mode to the receipts control. Unlike the other control loaders, it
        /// sets no register here.
        /// </summary>
        private void CargarRecibos()
        {
            // The direct cast requires the picker to hold a DateTime, because unboxing a null
            // value throws.
            cDetalleRecibos1.Fecha = (DateTime) cmbFechaLiquidacion.Value;
            if (!this.EsContador)
            {
                cDetalleRecibos1.LiquidacionProforma = true;
            }
            else
            {
                cDetalleRecibos1.LiquidacionProforma = false;
            }
            cDetalleRecibos1.CargarDatos();
        }

        /// <summary>
        /// Sets the register, date and mode on the credit-card invoice control, then asks it to
        /// load.
        /// </summary>
        private void CargarFacturasTarjetaCredito()
        {
            cFacturasConTarjetaCredito1.cajaid = cajaid;
            cFacturasConTarjetaCredito1.fecha = (DateTime) cmbFechaLiquidacion.Value;
            if (!this.EsContador)
            {
                cFacturasConTarjetaCredito1.LiquidacionProforma = true;
            }
            else
            {
                cFacturasConTarjetaCredito1.LiquidacionProforma = false;
            }
            cFacturasConTarjetaCredito1.CargarDatos();
        }

        /// <summary>
        /// Starts posting the branch's whole day after a chain of checks. Each failed check shows a
        /// message and returns before anything is written.
        /// </summary>
        private void cmdContabilizarDia_Click(object sender, EventArgs e)
        {
            Int32 cajasAbiertas = 0;
            Int32 sucursalesAbiertas = 0;
            try
            {

                // Counts the settlements saved for this date and branch.
                PgSqlCommand pgCmdA = new PgSqlCommand("select count(cajaid) from contabilidad.liquidacion where fechaliquidacion = :fecha and sucursal = :sucursal", psConnection);

                pgCmdA.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
                pgCmdA.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                cajasAbiertas = Convert.ToInt32(pgCmdA.ExecuteScalar());

                // Counts the active registers in the branch, which is the number of settlements
                // the day needs.
                PgSqlCommand pgCmdB = new PgSqlCommand("select count(cajaid) from public.caja where activa = true and sucursal = :sucursal",psConnection );
                pgCmdB.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                sucursalesAbiertas = Convert.ToInt32(pgCmdB.ExecuteScalar());

            }
            catch (Exception)
            {
                // A database error stops the click here with a generic message, so the comparison
                // below never runs.
                MessageBox.Show("Ha ocurrido un error al conectarse con la Base de Datos");
                return;
            }
            // With 3 active registers and 2 saved settlements, 2 < 3 and posting is refused. With
            // 3 saved settlements the check passes.
            if (cajasAbiertas < sucursalesAbiertas)
            {
                MessageBox.Show("¡No se puede Contabilizar día! Hay Caja(s) Pendiente de Liquidar.");
                return;
            }

            // The settlement object is bound to the selected register, with the logged-in employee
            // as auditor, before the existence checks run.
            Liquidacion liq = new Liquidacion(psConnection);
            liq.cajaid = cajaid;
            liq.CodigoEmpleadoAuditoLiquidacion = UsuarioLogueado.CodigoEmpleado;
            // primero verificamos que no se han capturado correspondiente a esta fecha
            if (liq.YaExiste(cmbFechaLiquidacion.Value, sSucursal))
            {
                //  verificamos que esta ya liquidacion haya sido contabilizada
                if (liq.LiquidacionContabilizada())
                {
                    MessageBox.Show("¡Liquidacion Contabilizada!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // si no existe la cabecera le notificamos al usuario y finalizamos la funcion
                MessageBox.Show("¡Todavia no se ha Guardado la Liquidación!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }
            
            // si la liquidacion ha pasado las verificaciones entonces abrimos la forma de partida de ventas

            DialogResult response = MessageBox.Show("Desea Contabilizar este dia?", "GALNELIN",  MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
           
                
            // Only a Yes answer writes anything: the auditor is recorded on liq.IdLiquidacion and
            // the sales journal form opens for the branch and date.
            if (response == DialogResult.Yes)
            {
                liq.ActualizarAuditorLiquidacion(liq.IdLiquidacion, UsuarioLogueado.CodigoEmpleado);
                // The journal form shares this form's connection and opens as another MDI child,
                // so this form stays open.
                frmPartidaDeVentasNew frm = new frmPartidaDeVentasNew(psConnection, sSucursal, (DateTime) cmbFechaLiquidacion.Value);
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }

        private void uTab_SelectedTabChanged(Object sender, SelectedTabChangedEventArgs e)
        {
        }

        private void ultraPictureBox1_Click(Object sender, EventArgs e)
        {
        }

        private void ultraLabel28_Click(Object sender, EventArgs e)
        {
        }

        private void cmbFechaLiquidacion_BeforeDropDown(Object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void lblNombreSucursa_Click(Object sender, EventArgs e)
        {
        }

       
       

        private void ultraCombo1_InitializeLayout(Object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
        }

        private void ultraTabPageControl1_Paint(Object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Loading the form fills the register list first, so a register can be picked before any
        /// data is loaded.
        /// </summary>
        private void frmArqueoCaja2_Load(Object sender, EventArgs e)
        {
            cargar_cajas();
        }

        /// <summary>
        /// Refills the active-registers table for the branch; that table backs the register
        /// selector.
        /// </summary>
        private void cargar_cajas()
        {
            try
            {
                dsCajas1.Clear();

                PgSqlCommand scmd = new PgSqlCommand("select * from contabilidad.sp_devuelve_cajas_activas_x_sucursal(:p_sucursal)", psConnection);
                // Trimming keeps leading or trailing spaces in sSucursal out of the query
                // parameter.
                scmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal.Trim();

                PgSqlDataAdapter da = new PgSqlDataAdapter(scmd);
                da.Fill(this.dsCajas1.cajas_activas);

            }
            catch (Exception ex)
            {
                // The dialog shows the source, message and stack trace, then execution falls
                // through.
                MessageBox.Show("¡Ha ocurrido un Error!\n" + ex.Source + "\n" + ex.Message + "\n" + ex.StackTrace);
            }


            // Focus moves to the register selector whether or not the fill succeeded, since this
            // line is outside the try.
            cbxCaja.Focus();
        }

        private void ultraLabel26_Click(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Links the documents of a register, branch and date to a proforma settlement through
        /// ft_actualizar_documentos_liquidacion_proforma. The caller passes the settlement id, so
        /// this runs after the header is saved.
        /// </summary>
        private void ActualizarDocumentosDeLiquidacionProforma(Int32 p_liquidacion_proforma_id, String pCajaID,String pSucursal, DateTime pFechaLiquidacion)
        {
            try
            {
                PgSqlCommand scmd = new PgSqlCommand("select * from public.ft_actualizar_documentos_liquidacion_proforma (  :p_liquidacion_proforma_id,\r\n" +
                                                     "                                                                                                     :p_caja_id,\r\n" +
                                                     "                                                                                                     :p_sucursal,\r\n" +
                                                     "                                                                                                     :p_fecha_liquidacion);",
                    psConnection);
                scmd.Parameters.Add("p_liquidacion_proforma_id", PgSqlType.Integer).Value = p_liquidacion_proforma_id;
                scmd.Parameters.Add("p_caja_id", PgSqlType.VarChar).Value = pCajaID;
                scmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = pSucursal;
                scmd.Parameters.Add("p_fecha_liquidacion", PgSqlType.Date).Value = pFechaLiquidacion;

                // ExecuteNonQuery runs the function and discards any rows it returns.
                scmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
               // Errors are reported here and rethrown, so the caller's transaction rolls back
               // the settlement.
               CajaDialogo.Error("No se pudo guardar los datos de la proforma en los documentos relacionados a ella!",ex);
               throw;
            }
        }

        private void cbxCaja_KeyDown(Object sender, KeyEventArgs e)
        {
            // Enter in the register selector moves focus to the load button without pressing it.
            if (e.KeyCode == Keys.Return)
            {
                this.cmdCargarDatos.Focus();
            }
        }

        /// <summary>
        /// Saves the current totals as a proforma settlement for the register and date, all within
        /// one transaction.
        /// </summary>
        private void cmdGuardarProforma_Click(Object sender, EventArgs e)
        {
            // The second button, No, is the default, so pressing Enter on the prompt cancels the
            // save.
            if (
                MessageBox.Show("¿Está seguro de realizar esta operación?", "GALNELIN",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }


            Liquidacion liquidacion = new Liquidacion(psConnection);
            liquidacion.cajaid = cajaid;
            // verificar que la liquidacion no haya sido guardada
            if (!liquidacion.YaExiste(cmbFechaLiquidacion.Value, sSucursal))
            {
                // The transaction opens only after the existence check, so a repeated attempt
                // never starts one.
                PgSqlTransaction pgTrasaccion = psConnection.BeginTransaction();
                try
                {
                    // estas instrucccione gardan la liquidacion
                    liquidacion.AgregarNuevoRegistro(txtIngresos.Value, txtVentasContado.Value, txtAbonosCXC.Value,
                                                     txtOtrosIngresos.Value, txtEgresos.Value, txtCompras.Value,
                                                     txtGastos.Value, txtRetencionISVFicohsa.Value,
                                                     txtRetencionISVBAC.Value, txtTotalIngresoNeto1.Value,
                                                     cmbFechaLiquidacion.Value, sSucursal, cajaid,txtDescuentoSobreVenta.Value);

                    // The header values come from the totals boxes, and the proforma flag and
                    // generating employee are set on the object before SalvarBaseDatos is called.
                    liquidacion.LiquidacionProforma = true;
                    liquidacion.CodigoEmpleadoGeneroProforma = UsuarioLogueado.CodigoEmpleado;
                    liquidacion.SalvarBaseDatos();

                    // The payment rows come from grPagosLiquidacion and the cash breakdown from
                    // grdDetalleEfectivo, both after the header save.
                    liquidacion.GuardarPagoLiquidacion(grPagosLiquidacion);

                    liquidacion.GuardarDetalleEfectivo(grdDetalleEfectivo);

                    // Passes liquidacion.IdLiquidacion, read after the saves, so the day's
                    // documents point to this settlement.
                    ActualizarDocumentosDeLiquidacionProforma(liquidacion.IdLiquidacion, cajaid,sSucursal, Convert.ToDateTime(cmbFechaLiquidacion.Value));

                    // The commit happens only after all four writes succeed. The form then reloads
                    // its data so the grids show the saved state.
                    pgTrasaccion.Commit();
                    MessageBox.Show("¡Transacción Realizada Satisfactoriamente!");
                    this.cmdCargarDatos_Click(sender, e);
                }
                catch (Exception ex)
                {
                    // Any exception from the steps above, including the one rethrown by
                    // ActualizarDocumentosDeLiquidacionProforma, rolls back the transaction before
                    // the details are shown.
                    pgTrasaccion.Rollback();
                    MessageBox.Show("¡Error al guardar la Liquidación!\n" + ex.Message + ex.Source + ex.StackTrace);
                }
            }
            else
            {
                // A settlement that already exists for the date and branch blocks a second save.
                MessageBox.Show("¡No se puede Guardar! \nEsta Liquidación Proforma ya está Guardada.");
            }
        }

        private void cDetalleRecibos1_Load(Object sender, EventArgs e)
        {
        }

        private void ultraLabel20_Click(Object sender, EventArgs e)
        {
        }

        private void ultraButton1_Click(Object sender, EventArgs e)
        {
            // Opens the deductions detail report as an MDI child, passing the logged-in user and
            // the shared connection.
            frmReporteDetalleDeducciones g = new frmReporteDetalleDeducciones(UsuarioLogueado, psConnection);
            g.MdiParent = this.MdiParent;
            g.Show();
        }
    }
}
