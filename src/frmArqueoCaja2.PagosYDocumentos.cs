/*
 * Handles the payments and pending-documents part of the cash count form. Two grids,
 * grPagosLiquidacion and grdPendientes, let the user mark each amount as deposited or pending.
 * Marking an amount as deposited opens frmBuscarTransaccionDeposito, where the user links a bank
 * transaction number that is not already used in either grid. cmdGuardarPagos_Click writes a new
 * liquidación with its payment and cash detail only when none exists for the chosen date and
 * branch; cmdGuardarPendientes_Click and ActualizarPagos later update the pending rows and totals
 * of an existing one inside a database transaction. The handlers share the form fields
 * psConnection, sSucursal, cajaid, cmbFechaLiquidacion and Monto_.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Devart.Data.PostgreSql;
using Galnelin.CuentasxCobrar.Clases;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Galnelin.WinClasses;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Galnelin.GeneralData;
using Galnelin.Recibo;
using Infragistics.Win.UltraWinToolbars;


namespace Galnelin.CuentasxCobrar
{
    public partial class frmArqueoCaja2 : Form
    {

        /// <summary>
        /// Keeps the deposito, pendiente and numerotransaccion cells of the edited payment row
        /// consistent. A row either points at a chosen transaction and shows light blue, or has
        /// number 0, pendiente true and deposito false and shows white. The column is read from
        /// ActiveCell, so the edited cell is expected to be the active one.
        /// </summary>
        private void grPagosLiquidacion_CellChange(object sender, CellEventArgs e)
        {
            

            // Checking deposito opens the transaction picker; unchecking it resets the row to
            // pending.
            if (grPagosLiquidacion.ActiveCell.Column.Key == "deposito")
            {
                // Text is read instead of Value because, during CellChange, the edited value has
                // not yet been committed to the cell.
                if (Convert.ToBoolean(e.Cell.Text))
                {
                    // Transaction numbers already linked in either grid, passed to the picker so
                    // the same deposit is not offered twice.
                    ArrayList arrTransaccionesYaSeleccionadas = new ArrayList();

                    #region Validar para no repetir selecciones
                    frmBuscarTransaccionDeposito buscartransaccion;
                    // A cell holding DBNull or non-numeric text makes Convert.ToInt32 throw, and
                    // the empty catch skips that row; zero means no link. For example, numbers 15,
                    // 0 and DBNull give the list {15}. The active row is scanned too, so its own
                    // current number is also excluded.
                    foreach (UltraGridRow fila in grPagosLiquidacion.Rows)
                    {
                        try
                        {
                            if (Convert.ToInt32(fila.Cells["numerotransaccion"].Value) > 0)
                            {
                                arrTransaccionesYaSeleccionadas.Add(Convert.ToInt32(fila.Cells["numerotransaccion"].Value));
                            }
                        }
                        catch
                        {
                        }
                    }


                    // The pending grid is scanned the same way, so a number linked there cannot be
                    // reused here. A number present in both grids is simply added twice.
                    foreach (UltraGridRow fila in grdPendientes.Rows)
                    {
                        try
                        {
                            if (Convert.ToInt32(fila.Cells["numerotransaccion"].Value) > 0)
                            {
                                arrTransaccionesYaSeleccionadas.Add(Convert.ToInt32(fila.Cells["numerotransaccion"].Value));
                            }
                        }
                        catch
                        {
                        }
                    }

                    // The row amount is stored in the form field Monto_ before the deposits are
                    // reloaded and the picker opens.
                    Monto_ = Convert.ToDecimal(e.Cell.Row.Cells["monto"].Value);

                    #endregion
                    // Runs before the picker is built, and the picker receives dsCorteCaja1
                    // together with the liquidation date.
                    CargarDepositosNCProForma();

                    buscartransaccion = new frmBuscarTransaccionDeposito(dsCorteCaja1, psConnection, sSucursal, Convert.ToDateTime(this.cmbFechaLiquidacion.Value), arrTransaccionesYaSeleccionadas);



                    // If not cancelled, grab the form result of select transaccion # ([numerotransaccionseleccionada])
                    if (buscartransaccion.ShowDialog(this) != DialogResult.Cancel)
                    {
                        // On acceptance the row takes the selected number and stops being pending.
                        grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = buscartransaccion.numerotransaccionseleccionada;
                        grPagosLiquidacion.ActiveRow.Cells["pendiente"].Value = false;
                        grPagosLiquidacion.ActiveRow.Appearance.BackColor = Color.LightBlue;
                    }
                    else
                    {
                        // On cancel the row returns to the pending state, which includes
                        // unchecking the deposito box the user had just checked.
                        grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = 0;
                        grPagosLiquidacion.ActiveRow.Cells["pendiente"].Value = true;
                        grPagosLiquidacion.ActiveRow.Cells["deposito"].Value = false;
                        grPagosLiquidacion.ActiveRow.Appearance.BackColor = Color.White;
                    }
                }
                else
                {
                    // Unchecking deposito drops any linked number.
                    grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = 0;
                    grPagosLiquidacion.ActiveRow.Cells["pendiente"].Value = true;
                    grPagosLiquidacion.ActiveRow.Cells["deposito"].Value = false;
                    grPagosLiquidacion.ActiveRow.Appearance.BackColor = Color.White;
                }
            }

            // The pendiente column mirrors deposito: checking it clears the link, and unchecking
            // it checks deposito and runs the same picker flow.
            if (grPagosLiquidacion.ActiveCell.Column.Key == "pendiente")
            {
                if (Convert.ToBoolean(e.Cell.Text))
                {
                    grPagosLiquidacion.ActiveRow.Cells["deposito"].Value = false;
                    grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = 0;

                    grPagosLiquidacion.ActiveRow.Appearance.BackColor = Color.White;
                  
                }
                else
                {
                    // deposito is set before the picker opens; a cancel sets it back to false
                    // below.
                    grPagosLiquidacion.ActiveRow.Cells["deposito"].Value = true;
                    #region Validar para no repetir selecciones
                    ArrayList arrTransaccionesYaSeleccionadas = new ArrayList();

                    #region Validar para no repetir selecciones
                    frmBuscarTransaccionDeposito buscartransaccion;
                    foreach (UltraGridRow fila in grPagosLiquidacion.Rows)
                    {
                        try
                        {
                            if (Convert.ToInt32(fila.Cells["numerotransaccion"].Value) > 0)
                            {
                                arrTransaccionesYaSeleccionadas.Add(Convert.ToInt32(fila.Cells["numerotransaccion"].Value));
                            }
                        }
                        catch
                        {
                        }
                    }

                    foreach (UltraGridRow fila in grdPendientes.Rows)
                    {
                        try
                        {
                            if (Convert.ToInt32(fila.Cells["numerotransaccion"].Value) > 0)
                            {
                                arrTransaccionesYaSeleccionadas.Add(Convert.ToInt32(fila.Cells["numerotransaccion"].Value));
                            }
                        }
                        catch
                        {
                        }
                    }

                    Monto_ = Convert.ToDecimal(e.Cell.Row.Cells["monto"].Value);
                  
                    #endregion
                    // This branch calls CargarDepositosNCProForma2, while the deposito branch and
                    // both branches of the other grid call CargarDepositosNCProForma.
                    CargarDepositosNCProForma2(); 

                    buscartransaccion = new frmBuscarTransaccionDeposito(dsCorteCaja1, psConnection, sSucursal, Convert.ToDateTime(this.cmbFechaLiquidacion.Value), arrTransaccionesYaSeleccionadas);

                    if (buscartransaccion.ShowDialog(this) != DialogResult.Cancel)
                    {
                        grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = buscartransaccion.numerotransaccionseleccionada;
                        grPagosLiquidacion.ActiveRow.Cells["pendiente"].Value = false;
                        grPagosLiquidacion.ActiveRow.Appearance.BackColor = Color.LightBlue;
                    }
                    else
                    {
                        grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = 0;
                        grPagosLiquidacion.ActiveRow.Cells["pendiente"].Value = true;
                        grPagosLiquidacion.ActiveRow.Cells["deposito"].Value = false;
                        grPagosLiquidacion.ActiveRow.Appearance.BackColor = Color.White;
                    }
                    #endregion
                }
            }
        
        }
      
        
        #region Guardar Cambios

        /// <summary>
        /// Saves the displayed liquidación as a new record. It writes only if the payments grid has
        /// rows, the user confirms, and Liquidacion.YaExiste reports no record for the chosen date
        /// and branch. No is the default button, so pressing Enter on the prompt cancels the save.
        /// </summary>
        private void cmdGuardarPagos_Click(object sender, EventArgs e)
        {

            if (grPagosLiquidacion.Rows.Count == 0)
            {
                MessageBox.Show("¡Nada que Guardar!","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("¿Está seguro de realizar esta Operación?", "GALNELIN - Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

              Liquidacion Liquidac = new Liquidacion(psConnection);
             
              Liquidac.cajaid = cajaid;
     
              //Grabar

             if (Liquidac.YaExiste(cmbFechaLiquidacion.Value, sSucursal) == false)
             {
                 // All four Liquidacion calls run between BeginTransaction and Commit. Any
                 // exception from them rolls back, shows the message, source and stack trace, and
                 // skips the reload.
                 PgSqlTransaction psTrans = psConnection.BeginTransaction();
                 try
                 {


                     // The header is built from the totals text boxes, date, branch, cash box and
                     // discount. It is saved before the payment rows and then the cash detail
                     // rows, in that order.
                     Liquidac.AgregarNuevoRegistro(txtIngresos.Value, txtVentasContado.Value, txtAbonosCXC.Value, txtOtrosIngresos.Value, txtEgresos.Value, txtCompras.Value, txtGastos.Value,txtRetencionISVFicohsa.Value, txtRetencionISVBAC.Value, txtTotalIngresoNeto1.Value, cmbFechaLiquidacion.Value, sSucursal,cajaid,txtDescuentoSobreVenta.Value);
                     Liquidac.SalvarBaseDatos();
                     Liquidac.GuardarPagoLiquidacion(grPagosLiquidacion);
                     Liquidac.GuardarDetalleEfectivo(grdDetalleEfectivo);

                     psTrans.Commit();

                     MessageBox.Show("Transaccion Realizada Satisfactoriamente!!!");

                     // Re-runs the load handler after the commit, so the form shows what was
                     // stored.
                     cmdCargarDatos_Click(sender, e);




                 }
                 catch (Exception exc)
                 {
                     psTrans.Rollback();
                     MessageBox.Show("un Error Ocurrio!!" + exc.Message + exc.Source + exc.StackTrace);
                 }
             }
             else
             {
                 MessageBox.Show("No se puede Guardar!!!");
             }
        }

        /// <summary>
        /// Updates the pending rows of an already saved liquidación. It requires rows in
        /// grdPendientes, a confirmation and a nonzero txtIdLiquidacion. cmdLimpiar_Click resets
        /// that id to 0, so after clearing the form this path only shows the message.
        /// </summary>
        private void cmdGuardarPendientes_Click(object sender, EventArgs e)
        {
            if (grdPendientes.Rows.Count == 0)
            {
                MessageBox.Show("Nada que guardar!!");
                return;
            }

            if (MessageBox.Show("La siguiente operacion liberara los depositos marcados y Actualizara los datos de la liquidacion...\nEsta seguro de realizar esta operacion!!!", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            if (Convert.ToInt32(txtIdLiquidacion.Value) != 0)
            {
                ActualizarPagos(txtIdLiquidacion.Value);
            }

            else
            {
                MessageBox.Show("No puede realizar esta operacion sin antes haber guardado los de arriba");
            }
        }

        /// <summary>
        /// Runs three groups of updates for idLiquidacion and commits once at the end: first the
        /// pending rows, then the liquidación totals, then the cash breakdown. An exception at any
        /// step rolls back, shows the error and skips the reload of the pending detail.
        /// </summary>
        private void ActualizarPagos(object idLiquidacion)
        {
            PgSqlTransaction psTrans = psConnection.BeginTransaction();

            try
            {
                string Consulta = "select * from contabilidad.sp_update_pendientes_liquidacion (:idliquidacion, :monto, :deposito, :pendiente, :numerotransaccion, :iddetalle, :fechadepositado) ";

                // Only rows with deposito checked are sent; pending rows are skipped entirely.
                foreach (UltraGridRow fila in grdPendientes.Rows)
                {

                    if (Convert.ToBoolean(fila.Cells["deposito"].Value))
                    {
                        // A zero amount is accepted, but a negative one throws, which stops the
                        // loop and rolls back the updates already run. For example, amounts 100
                        // and 0 are sent, while -5 cancels the whole save.
                        if (Convert.ToDecimal(fila.Cells["monto"].Value) >= 0)
                        {
                            PgSqlCommand Comando = new PgSqlCommand(Consulta, psConnection);
                            Comando.Parameters.Add("idliquidacion", PgSqlType.Int).Value = idLiquidacion;
                            Comando.Parameters.Add("monto", PgSqlType.Numeric).Value = fila.Cells["monto"].Value;
                            Comando.Parameters.Add("deposito", PgSqlType.Boolean).Value = fila.Cells["deposito"].Value;
                            Comando.Parameters.Add("pendiente", PgSqlType.Boolean).Value = fila.Cells["pendiente"].Value;
                            Comando.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = fila.Cells["numerotransaccion"].Value;
                            // iddetalle is filled from the row's own idliquidacion cell, which is
                            // separate from the idLiquidacion argument used for the idliquidacion
                            // parameter.
                            Comando.Parameters.Add("iddetalle", PgSqlType.Int).Value = fila.Cells["idliquidacion"].Value;
                            // Every sent row gets the liquidation date from the combo as its
                            // deposit date.
                            Comando.Parameters.Add("fechadepositado", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;

                            Comando.ExecuteNonQuery();
                           
                        }
                        else
                        {

                            throw new Exception("No se puede continuar, Una de las fila esta con valor cero!!!");

                        }
                    }
                }

                //aqui actualizamos los detalles de la liquidacion
                Consulta = @"select * from contabilidad.sp_update_liquidacion ( 
							:idliquidacion,    
							:ingresos,	   
							:ventascontado,	    
							:abonoscxc,		   
							:otrosingresos,	   
							:egresos,		   
							:compras,		   
							:gastos			  ) ";

                // Only eight totals are updated here; the retention, net total and discount values
                // that AgregarNuevoRegistro stores are not passed.
                PgSqlCommand psCmd = new PgSqlCommand(Consulta, psConnection);

                psCmd.Parameters.Add("idliquidacion", PgSqlType.Int).Value = idLiquidacion;
                psCmd.Parameters.Add("ingresos", PgSqlType.Numeric).Value = txtIngresos.Value;
                psCmd.Parameters.Add("ventascontado", PgSqlType.Numeric).Value = txtVentasContado.Value;
                psCmd.Parameters.Add("abonoscxc", PgSqlType.Numeric).Value = txtAbonosCXC.Value;
                psCmd.Parameters.Add("otrosingresos", PgSqlType.Numeric).Value = txtOtrosIngresos.Value;
                psCmd.Parameters.Add("egresos", PgSqlType.Numeric).Value = txtEgresos.Value;
                psCmd.Parameters.Add("compras", PgSqlType.Numeric).Value = txtCompras.Value;
                psCmd.Parameters.Add("gastos", PgSqlType.Numeric).Value = txtGastos.Value;

                psCmd.ExecuteNonQuery();

                Consulta = @"update contabilidad.detalleefectivoliquidacion set monto = :monto where idliquidacion = :idliquidacion and idtipo = :idtipo";

                // Each cash breakdown row updates the stored line that matches idliquidacion and
                // idtipo with montodetallado. A type with no stored line matches nothing, so the
                // update changes no rows and raises no error.
                foreach (UltraGridRow fila in grdDetalleEfectivo.Rows)
                {
                    PgSqlCommand psCmd2 = new PgSqlCommand(Consulta, psConnection);

                    psCmd2.Parameters.Add("idliquidacion", PgSqlType.Int).Value = idLiquidacion;
                    psCmd2.Parameters.Add("idtipo", PgSqlType.Int).Value = fila.Cells["idtipo"].Value;
                    psCmd2.Parameters.Add("monto", PgSqlType.Numeric).Value = fila.Cells["montodetallado"].Value;

                    psCmd2.ExecuteNonQuery();
                }

                psTrans.Commit();
                MessageBox.Show("Transaccion Realizada Satisfactoriamente!!!");
                // The pending detail is reloaded only after a successful commit.
                CargarDetallePendienteLiquidacion();


            }
            catch (Exception exc)
            {
                psTrans.Rollback();
                MessageBox.Show(exc.Message + exc.Source + exc.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Applies the same deposito and pendiente handling as grPagosLiquidacion_CellChange, but
        /// to grdPendientes rows. Both grids feed one list of used transaction numbers, so a
        /// deposit linked in one grid is excluded in the other.
        /// </summary>
        private void grdDocumentosRealizar_CellChange(object sender, CellEventArgs e)
        {
            if (grdPendientes.ActiveCell.Column.Key == "deposito")
            {
                if (Convert.ToBoolean(e.Cell.Text))
                {
                    ArrayList arrTransaccionesYaSeleccionadas = new ArrayList();

                    #region Validar para no repetir selecciones
                    frmBuscarTransaccionDeposito buscartransaccion;
                    foreach (UltraGridRow fila in grPagosLiquidacion.Rows)
                    {
                        try
                        {
                            if (Convert.ToInt32(fila.Cells["numerotransaccion"].Value) > 0)
                            {
                                arrTransaccionesYaSeleccionadas.Add(Convert.ToInt32(fila.Cells["numerotransaccion"].Value));
                            }
                        }
                        catch
                        {
                        }
                    }


                    foreach (UltraGridRow fila in grdPendientes.Rows)
                    {
                        try
                        {
                            if (Convert.ToInt32(fila.Cells["numerotransaccion"].Value) > 0)
                            {
                                arrTransaccionesYaSeleccionadas.Add(Convert.ToInt32(fila.Cells["numerotransaccion"].Value));
                            }
                        }
                        catch
                        {
                        }
                    }

                    Monto_ = Convert.ToDecimal(e.Cell.Row.Cells["monto"].Value);
                   
                    #endregion
                    CargarDepositosNCProForma();
                   
                    buscartransaccion = new frmBuscarTransaccionDeposito(dsCorteCaja1, psConnection, sSucursal, Convert.ToDateTime(this.cmbFechaLiquidacion.Value), arrTransaccionesYaSeleccionadas);

                    // The results are written to grdPendientes.ActiveRow, the row being edited.
                    if (buscartransaccion.ShowDialog(this) != DialogResult.Cancel)
                    {
                        grdPendientes.ActiveRow.Cells["numerotransaccion"].Value = buscartransaccion.numerotransaccionseleccionada;
                        grdPendientes.ActiveRow.Cells["pendiente"].Value = false;
                        grdPendientes.ActiveRow.Appearance.BackColor = Color.LightBlue;
                    }
                    else
                    {
                        grdPendientes.ActiveRow.Cells["numerotransaccion"].Value = 0;
                        grdPendientes.ActiveRow.Cells["pendiente"].Value = true;
                        grdPendientes.ActiveRow.Cells["deposito"].Value = false;
                        grdPendientes.ActiveRow.Appearance.BackColor = Color.White;
                    }
                }
                else
                {
                    grdPendientes.ActiveRow.Cells["numerotransaccion"].Value = 0;
                    grdPendientes.ActiveRow.Cells["pendiente"].Value = true;
                    grdPendientes.ActiveRow.Cells["deposito"].Value = false;
                    grdPendientes.ActiveRow.Appearance.BackColor = Color.White;
                }
            }

            // Unlike the payments grid, unchecking pendiente here reloads the deposits with
            // CargarDepositosNCProForma.
            if (grdPendientes.ActiveCell.Column.Key == "pendiente")
            {
                if (Convert.ToBoolean(e.Cell.Text))
                {
                    grdPendientes.ActiveRow.Cells["numerotransaccion"].Value = 0;
                    grdPendientes.ActiveRow.Cells["deposito"].Value = false;
                    grdPendientes.ActiveRow.Appearance.BackColor = Color.White;
                  
                }
                else
                {
                    grdPendientes.ActiveRow.Cells["deposito"].Value = true;
                    #region Validar para no repetir selecciones
                    ArrayList arrTransaccionesYaSeleccionadas = new ArrayList();

                    #region Validar para no repetir selecciones
                    frmBuscarTransaccionDeposito buscartransaccion;
                    foreach (UltraGridRow fila in grPagosLiquidacion.Rows)
                    {
                        try
                        {
                            if (Convert.ToInt32(fila.Cells["numerotransaccion"].Value) > 0)
                            {
                                arrTransaccionesYaSeleccionadas.Add(Convert.ToInt32(fila.Cells["numerotransaccion"].Value));
                            }
                        }
                        catch
                        {
                        }
                    }


                    foreach (UltraGridRow fila in grdPendientes.Rows)
                    {
                        try
                        {
                            if (Convert.ToInt32(fila.Cells["numerotransaccion"].Value) > 0)
                            {
                                arrTransaccionesYaSeleccionadas.Add(Convert.ToInt32(fila.Cells["numerotransaccion"].Value));
                            }
                        }
                        catch
                        {
                        }
                    }
                  
                    Monto_ = Convert.ToDecimal(e.Cell.Row.Cells["monto"].Value);
                   
                    #endregion
                    CargarDepositosNCProForma();

                    buscartransaccion = new frmBuscarTransaccionDeposito(dsCorteCaja1, psConnection, sSucursal, Convert.ToDateTime(this.cmbFechaLiquidacion.Value), arrTransaccionesYaSeleccionadas);

                    if (buscartransaccion.ShowDialog(this) != DialogResult.Cancel)
                    {
                        grdPendientes.ActiveRow.Cells["numerotransaccion"].Value = buscartransaccion.numerotransaccionseleccionada;
                        grdPendientes.ActiveRow.Cells["pendiente"].Value = false;
                        grdPendientes.ActiveRow.Appearance.BackColor = Color.LightBlue;
                    }
                    else
                    {
                        grdPendientes.ActiveRow.Cells["numerotransaccion"].Value = 0;
                        grdPendientes.ActiveRow.Cells["pendiente"].Value = true;
                        grdPendientes.ActiveRow.Cells["deposito"].Value = false;
                        grdPendientes.ActiveRow.Appearance.BackColor = Color.White;
                    }

                    #endregion
                }
            }
            
            }

        /// <summary>
        /// Resets the form to an empty liquidación: the id and every total go to 0, the data tables
        /// and user controls are cleared, undo and print are disabled, and the first tab is
        /// selected.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            // While the id is 0, cmdGuardarPendientes_Click refuses to run.
            txtIdLiquidacion.Value = 0;
            
            txtIngresos.Value = 0;
            txtVentasContado.Value = 0;
            txtAbonosCXC.Value = 0;
            txtOtrosIngresos.Value = 0;
            txtEgresos.Value = 0;
            txtImpuestoRetendioPorVentasAlEstado.Value = 0;
            txtCompras.Value = 0;
            txtGastos.Value = 0;
            txtRetencionISVFicohsa.Value = 0;
            txtRetencionISVBAC.Value = 0;
            txtTotalIngresoNeto1.Value = 0;
            txtTotalIngresosNeto2.Value = 0;
            dtTarjetasCredito.Clear();
            dtDepositosEnCajaSeguridad.Clear();
            dtDepositosaCuenta.Clear();
            dtCheques.Clear();


            // Called after the payment-method tables are cleared and before the remaining totals
            // and tables are reset.
            CargarDesgloseEfectivo();

            txtGranTotalIngresosNetos.Value = 0;
           
            // Clears the detallecuentas table of dsCorteCaja1, the same dataset passed to the
            // transaction picker.
            dsCorteCaja1.detallecuentas.Clear();
            
            dtPagoLiquidacion.Clear();
            dtPendientes.Clear();
            txtDiferencia.Value = 0;
           
            dtVale.Clear();
            dtFacturasNC.Clear();
            dtNotasCredito.Clear();

            //Caces// formas de pago
            cDetalleComisiones1.Limpiar();
            cDetalleRecibos1.limpiar();
            cFacturasConTarjetaCredito1.Limpiar();

            // Undo and print are disabled here, and no code in this file enables them again.
            cmdDesHacerTodo.Enabled = false;
            cmdImprimir.Enabled = false;
            cmbFechaLiquidacion.Focus();
            uTab.PerformAction(UltraTabControlAction.SelectFirstTab);

            
        }

        private void cmdImprimir_Click(object sender, EventArgs e)
        {

            // Opens the report options without blocking the form; if the form was cleared, the id
            // passed is 0.
            frmOpcionReporteArqueoCaja opcionreporte = new frmOpcionReporteArqueoCaja(Convert.ToInt32(txtIdLiquidacion.Value), psConnection, Convert.ToDateTime(cmbFechaLiquidacion.Value), sSucursal, cajaid);
            opcionreporte.Show();
        }

        /// <summary>
        /// Opens the posting dialog modally and reloads the deposits when it is not cancelled. The
        /// reload button handler then runs in either case, so an accepted dialog reloads twice and
        /// a cancelled one reloads once.
        /// </summary>
        private void cmdPostearDepositos_Click(object sender, EventArgs e)
        {
            frmPosteoDepositos FPosteoDepositos = new frmPosteoDepositos(psConnection, sSucursal);


            if (FPosteoDepositos.ShowDialog(this) != DialogResult.Cancel)
            {

                CargarDepositosNCProForma();
            }



            cmdRecargarNOtasCreditoDepositos_Click(sender, e);

        }

       
        /// <summary>
        /// Reloads the deposits list; it is also called at the end of cmdPostearDepositos_Click.
        /// </summary>
        private void cmdRecargarNOtasCreditoDepositos_Click(object sender, EventArgs e)
        {
            CargarDepositosNCProForma();
           
        }
        /// <summary>
        /// Deletes the saved liquidación for the chosen date so it can be done again. EsContador
        /// users delete the real record with BorrarLiquidacion; other users set LiquidacionProforma
        /// before the existence check and delete the pro forma record instead. Both paths ask for
        /// confirmation with No as the default, then clear the form.
        /// </summary>
        private void cmdDesHacerTodo_Click(object sender, EventArgs e)
        {
          
           if (EsContador == true)
            {
                Liquidacion Liquidac = new Liquidacion(psConnection, cajaid);

                // The date is parsed from the combo's Text, so text that does not parse as a date
                // throws here.
                DateTime FechaLiquidacion = Convert.ToDateTime(cmbFechaLiquidacion.Text);
                 
                if (Liquidac.YaExiste(FechaLiquidacion,sSucursal))
                {

                    if (MessageBox.Show("¿Está seguro de realizar deshacer todo y empezar de nuevo la liquidación?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                    // The form is cleared only after the delete returns.
                    Liquidac.BorrarLiquidacion(cajaid);
                    cmdLimpiar_Click(sender, e);
                }
                else
                {
                    MessageBox.Show("No existe liquidacion!!!!!");
                }
            }
            else
            {
                Liquidacion Liquidac = new Liquidacion(psConnection, cajaid);
             
                DateTime FechaLiquidacion = Convert.ToDateTime(cmbFechaLiquidacion.Text);

                // Set before YaExiste, so the existence check runs with the pro forma flag on.
                Liquidac.LiquidacionProforma = true;

                if (Liquidac.YaExiste(FechaLiquidacion,sSucursal))
                {
                    if (MessageBox.Show("¿Está seguro de realizar deshacer todo y empezar de nuevo la liquidación Proforma?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }

                    Liquidac.BorrarLiquidacionProforma();
                    cmdLimpiar_Click(sender, e);
                }
                else
                {
                    MessageBox.Show("¡No existe la liquidación!");
                }
            }
        }


       
    }
}
