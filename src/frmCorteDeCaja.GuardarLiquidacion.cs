/*
 * Saves and maintains a branch's daily cash liquidation in PostgreSQL, using the values on this
 * cash-close form. A liquidation header is either found by branch and date or created, and the
 * writers below take that header's id along with the form's numeric editors and grid rows. They
 * pass everything as named parameters over the shared psConnection. ActualizarPagos and
 * BorrarLiquidacion wrap their work in a transaction and roll back on any exception, while the
 * other writers send their commands one at a time. The grid handlers keep each pending document's
 * deposit, pending and transaction-number cells in step, and the clear routines reset the form for
 * a new liquidation.
 */
using System;
using System.Windows.Forms;
using Galnelin.Bodega;
using Galnelin.Reportes;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Security;
using Devart.Data.PostgreSql;
using Galnelin.Facturacion;
using GalnelinReportes =Galnelin.Reportes;


namespace Galnelin.CuentasxCobrar
{
    public partial class frmCorteDeCaja : System.Windows.Forms.Form
    {

        /// <summary>
        /// Reports whether the liquidation with the given id is marked as posted in
        /// contabilidad.liquidacion, by reading the contabilizada column of that row.
        /// </summary>
        private bool bLiquidacionContabilizada(object idliquidacion)
        {
            PgSqlCommand commandoContabilidad;
            commandoContabilidad = new PgSqlCommand("select contabilizada from contabilidad.liquidacion where idliquidacion = :idliquidacion", psConnection);
            commandoContabilidad.Parameters.Add("idliquidacion", PgSqlType.Int).Value = idliquidacion;
            // ExecuteScalar returns null when no row matches, and Convert.ToBoolean(null) gives
            // false, so an unknown id counts as not posted. A stored NULL comes back as DBNull,
            // which Convert.ToBoolean cannot convert, so that case throws instead.
            if (Convert.ToBoolean(commandoContabilidad.ExecuteScalar()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts the summary totals of a liquidation by calling the database function with the id
        /// and the eleven amounts shown in the form's editors.
        /// </summary>
        private void GuardarDetalleLiquidacion(int liquidacion)
        {
            PgSqlCommand commando;
            //Idliquidacion,ventascontado, ventascredito, abonos, cheques, depositos, vales, tarjetacredito, gastos, compras
            commando = new PgSqlCommand("select * from contabilidad.sp_insert_liquidacion_detalle (:idliquidacion, :ventascontado, :ventascredito, :abonos, :cheques, :depositos, :vales, :tarjetacredito, :gastos, :compras, :chkdepositados, :valdepositados)", psConnection);
            commando.Parameters.Add("idliquidacion", PgSqlType.Int).Value = liquidacion;
            commando.Parameters.Add("ventascontado", PgSqlType.Numeric).Value = this.txtVentas.Value;
            commando.Parameters.Add("ventascredito", PgSqlType.Numeric).Value = this.txtVentasCredito.Value;
            commando.Parameters.Add("abonos", PgSqlType.Numeric).Value = this.txtAbonos.Value;
            commando.Parameters.Add("cheques", PgSqlType.Numeric).Value = this.txtCheques.Value;
            commando.Parameters.Add("depositos", PgSqlType.Numeric).Value = this.txtDepositos.Value;
            commando.Parameters.Add("vales", PgSqlType.Numeric).Value = this.txtValesBanco.Value;
            commando.Parameters.Add("tarjetacredito", PgSqlType.Numeric).Value = this.txtTarjetaCredito.Value;
            commando.Parameters.Add("gastos", PgSqlType.Numeric).Value = this.txtGastos.Value;
            commando.Parameters.Add("compras", PgSqlType.Numeric).Value = this.txtCompras.Value;
            commando.Parameters.Add("chkdepositados", PgSqlType.Numeric).Value = this.txtChkDepositados.Value;
            commando.Parameters.Add("valdepositados", PgSqlType.Numeric).Value = this.txtValDepositados.Value;
              commando.ExecuteNonQuery();

        }

        /// <summary>
        /// Writes one row to detalleefectivoliquidacion for each row of the cash breakdown grid,
        /// pairing the grid's idtipo with its total.
        /// </summary>
        private void GuardarDetalleEfectivo(int liquidacion)
        {
            PgSqlCommand comandoefectivo;
            string sqlefectivo;
            //idliquidacion,idtipo,monto
            sqlefectivo = "insert into contabilidad.detalleefectivoliquidacion(idliquidacion,idtipo,monto)";
            sqlefectivo = sqlefectivo + "values(:idliquidacion,:idtipo,:monto)";
            // A fresh command is built for each row so its parameters start empty. If the grid is
            // empty, nothing is written.
            foreach(UltraGridRow row in this.grDesgloseEfectivo.Rows)
            {
               
                comandoefectivo = new PgSqlCommand(sqlefectivo, psConnection);
                comandoefectivo.Parameters.Add("idliquidacion", PgSqlType.Int).Value = liquidacion;
                comandoefectivo.Parameters.Add("idtipo", PgSqlType.Int).Value = row.Cells["idtipo"].Value;
                comandoefectivo.Parameters.Add("monto", PgSqlType.Numeric).Value = row.Cells["total"].Value;
                comandoefectivo.ExecuteNonQuery();
            }
             

        }

        /// <summary>
        /// Saves the edits made after a liquidation already exists: it records the deposits marked
        /// in the pending-documents grid, rewrites the summary totals and updates the cash
        /// breakdown amounts. All of this runs between BeginTransaction and Commit.
        /// </summary>
        private void ActualizarPagos(int liquidacion)
        {
            string sql;
            PgSqlCommand command;
            PgSqlTransaction  transaction;
            transaction = psConnection.BeginTransaction();
            try
            {
                //actualizando pendientes liquidacion y los documentos de deposito
                //idliquidacion, monto, deposito, pendiente, numerotransaccion, iddetalle
              
               sql = "select * from contabilidad.sp_update_pendientes_liquidacion (:idliquidacion, :monto, :deposito, :pendiente, :numerotransaccion, :iddetalle, :fechadepositado) ";
               // Only rows with the deposito box checked are sent. Unchecked rows are skipped, so
               // they stay pending on the database side.
               foreach(UltraGridRow row in this.grdDocumentosRealizar.Rows)
               {
                   if (Convert.ToBoolean(row.Cells["deposito"].Value))
                   {
                       // A checked row with a zero amount throws, and the catch below rolls back
                       // everything done so far. For example, with checked rows of 100, 0 and 50,
                       // the 100 row is sent, the 0 row throws, the rollback undoes the 100 row,
                       // and the 50 row is never reached.
                       if (Convert.ToDecimal(row.Cells["monto"].Value) != 0)   
                       {
                           command = new PgSqlCommand(sql, psConnection);


                           command.Parameters.Add("idliquidacion", PgSqlType.Int).Value = liquidacion;
                           command.Parameters.Add("monto", PgSqlType.Numeric).Value = row.Cells["monto"].Value;
                           command.Parameters.Add("deposito", PgSqlType.Boolean).Value = row.Cells["deposito"].Value;
                           command.Parameters.Add("pendiente", PgSqlType.Boolean).Value = row.Cells["pendiente"].Value;
                           command.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = row.Cells["numerotransaccion"].Value;
                           // The iddetalle argument takes its value from the row's idliquidacion
                           // cell, and the deposit date is the liquidation date chosen on the
                           // form.
                           command.Parameters.Add("iddetalle", PgSqlType.Int).Value = row.Cells["idliquidacion"].Value;
                           command.Parameters.Add("fechadepositado", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
                           command.ExecuteNonQuery();
                       }
                       else
                       {
                           throw new Exception("No se puede continuar, Una de las fila esta con valor cero!!!");
                       }

                   }
               }
      

               //actualizando detalleliquidacion
               //idliquidacion,ventascontado, ventascredito, abonos, cheques, depositos, vales, tarjetacredito, gastos, compras

               sql = "select * from contabilidad.sp_update_liquidacion_detalle (:idliquidacion, :ventascontado, :ventascredito, :abonos, :cheques, :depositos, :vales, :tarjetacredito, :gastos, :compras, :chkdepositados, :valdepositados)";
               // Runs the update counterpart of GuardarDetalleLiquidacion with the same eleven
               // amounts, overwriting the stored totals with the current editor values.
               command = new PgSqlCommand(sql, psConnection);
               command.Parameters.Add("idliquidacion", PgSqlType.Int).Value = liquidacion;
               command.Parameters.Add("ventascontado", PgSqlType.Numeric).Value = this.txtVentas.Value;
               command.Parameters.Add("ventascredito", PgSqlType.Numeric).Value = this.txtVentasCredito.Value;
               command.Parameters.Add("abonos", PgSqlType.Numeric).Value = this.txtAbonos.Value;
               command.Parameters.Add("cheques", PgSqlType.Numeric).Value = this.txtCheques.Value;
               command.Parameters.Add("depositos", PgSqlType.Numeric).Value = this.txtDepositos.Value;
               command.Parameters.Add("vales", PgSqlType.Numeric).Value = this.txtValesBanco.Value;
               command.Parameters.Add("tarjetacredito", PgSqlType.Numeric).Value = this.txtTarjetaCredito.Value;
               command.Parameters.Add("gastos", PgSqlType.Numeric).Value = this.txtGastos.Value;
               command.Parameters.Add("compras", PgSqlType.Numeric).Value = this.txtCompras.Value;
               command.Parameters.Add("chkdepositados", PgSqlType.Numeric).Value = this.txtChkDepositados.Value;
               command.Parameters.Add("valdepositados", PgSqlType.Numeric).Value = this.txtValDepositados.Value;
               command.ExecuteNonQuery();
                //Actualizando los cortes
               sql = "update contabilidad.detalleefectivoliquidacion set monto = :monto where idliquidacion = :idliquidacion and idtipo = :idtipo";
               // Each cash type is matched by idliquidacion and idtipo. An UPDATE only changes
               // rows that already exist, so a type with no inserted row from
               // GuardarDetalleEfectivo changes nothing.
               foreach (UltraGridRow row in this.grDesgloseEfectivo.Rows)
               {

                   command = new PgSqlCommand(sql, psConnection);
                   command.Parameters.Add("idliquidacion", PgSqlType.Int).Value = liquidacion;
                   command.Parameters.Add("idtipo", PgSqlType.Int).Value = row.Cells["idtipo"].Value;
                   command.Parameters.Add("monto", PgSqlType.Numeric).Value = row.Cells["total"].Value;
                   command.ExecuteNonQuery();
               }
               // The success message appears only after the commit, so the user never sees it when
               // any step has failed.
               transaction.Commit();
               MessageBox.Show("Transaccion Realizada Satisfactoriamente!!!");
            }
            catch( Exception ex)
            {
                // Errors are handled here and not passed on, so the caller carries on after a
                // rollback as well; the message joins the exception's text, source and stack
                // trace.
                transaction.Rollback();
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }

        }

        /// <summary>
        /// Inserts one pending-payment record per row of the liquidation payments grid, including
        /// account number, authoriser and deposit date.
        /// </summary>
        private void GuardarPagosLiquidacion(int liquidacion)
        {
            string sql;
            PgSqlCommand command;
            sql = "select * from contabilidad.sp_insert_pendientes_liquidacion (:idliquidacion, :monto, :deposito, :pendiente, :numerotransaccion, :pago, :numerocuenta, :autorizadopor, :fechadepositado) ";
            //idliquidacion, monto, deposito, pendiente, numerotransaccion, pago, numerocuenta, autorizadopor, fechadepositado

            foreach (UltraGridRow row in this.grPagosLiquidacion.Rows)
            {
                // A row with a zero amount stops the loop with an exception that this method does
                // not catch. Rows before it have already been written by then, because these
                // inserts run without a transaction.
                if(Convert.ToDecimal(row.Cells["monto"].Value) != 0){
                command = new PgSqlCommand(sql, psConnection);
                
                
                command.Parameters.Add("idliquidacion", PgSqlType.Int).Value = liquidacion;
                command.Parameters.Add("monto", PgSqlType.Numeric).Value = row.Cells["monto"].Value;
                command.Parameters.Add("deposito", PgSqlType.Boolean).Value = row.Cells["deposito"].Value;
                command.Parameters.Add("pendiente", PgSqlType.Boolean).Value = row.Cells["pendiente"].Value;
                command.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = row.Cells["numerotransaccion"].Value;
                command.Parameters.Add("pago", PgSqlType.VarChar).Value = row.Cells["pago"].Value;
                command.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = row.Cells["numerocuenta"].Value;
                command.Parameters.Add("autorizadopor", PgSqlType.VarChar).Value = row.Cells["autorizadopor"].Value;
                command.Parameters.Add("fechadepositado", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;  

                command.ExecuteNonQuery();
                }
                else
                {
                    throw new Exception("En la cuadricula de los pagos de la liquidacion aparece una fila con el monto en cero!!");
                    
                }

            }
        }
        /// <summary>
        /// Creates a liquidation header for the selected date and the form's branch, and returns
        /// the function's scalar result as an int. A null result converts to 0.
        /// </summary>
        private int CrearNuevoEncabezadoLiquidacion()
        {
            PgSqlCommand command;
            command = new PgSqlCommand("select * from contabilidad.sp_insert_liquidacion(:fecha,:sucursal)", psConnection);
            command.Parameters.Add("fecha",PgSqlType.Date).Value = this.cmbFechaLiquidacion.Value;
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.sSucursal;
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Checks whether a liquidation already exists for this branch and date. When one does, it
        /// loads that id into txtIdLiquidacion, which the save, update and undo paths read.
        /// </summary>
        private bool bLiquidacion()
        {
            //Preguntando si ya hay una liquidacion, hay que hacerlo porque a veces las personas no saben que ya hay creada una liquidacion



            PgSqlCommand command;
            string sql;
            sql = "select idliquidacion from contabilidad.liquidacion where sucursal = :sucursal and fechaliquidacion = :fecha";
            command = new PgSqlCommand(sql, psConnection);
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.sSucursal;
            command.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
            // No matching row gives null, so the answer is false and txtIdLiquidacion is left as
            // it was.
            if (command.ExecuteScalar() == null)
            {
                return false;
            }
            else
            {

                // The query runs a second time to fetch the id that is stored in the editor.
                this.txtIdLiquidacion.Value = command.ExecuteScalar();
                
                return true;
            } 
        }
        /// <summary>
        /// Records the payment rows as pending documents for the date and branch, then updates the
        /// matching pending documents from the deposits marked in the lower grid.
        /// </summary>
        private void GuardarDatos()
        {

          //Primera parte, guardando la cuadricula de los pagos de liquidacion
          string sql;
          sql = "select * from contabilidad.sp_insert_documentos_pendientes (:fecha, :pago, :sucursal, :deposito, :pendiente, :numerotransaccion, :monto)";
         // Every row of the payments grid is inserted, including zero-amount rows, because this
         // loop has no zero check.
         foreach (UltraGridRow row in this.grPagosLiquidacion.Rows)
       {
           PgSqlCommand command = new PgSqlCommand(sql, psConnection);

          command.Parameters.Add("fecha", PgSqlType.Date).Value =  this.cmbFechaLiquidacion.Value;
          command.Parameters.Add("pago", PgSqlType.VarChar).Value = row.Cells["pago"].Value;
          command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.sSucursal;
          command.Parameters.Add("deposito", PgSqlType.Boolean).Value = row.Cells["deposito"].Value;
          command.Parameters.Add("pendiente", PgSqlType.Boolean).Value = row.Cells["pendiente"].Value;
          command.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = row.Cells["numerotransaccion"].Value;
          command.Parameters.Add("monto", PgSqlType.Numeric).Value = row.Cells["monto"].Value;
          command.ExecuteNonQuery();
      
       }

     //Segunda parte, actualizando los depositos en la cuadricula de documentos a realizar
     sql = "select * from contabilidad.sp_update_documentos_pendientes (:fecha, :pago, :sucursal, :deposito, :pendiente, :numerotransaccion, :monto)";
     // As in ActualizarPagos, only rows whose deposito box is checked are sent to the update
     // function.
     foreach (UltraGridRow row in this.grdDocumentosRealizar.Rows)
     {
         if (Convert.ToBoolean(row.Cells["deposito"].Value))
         {

             PgSqlCommand command = new PgSqlCommand(sql, psConnection);

             command.Parameters.Add("fecha", PgSqlType.Date).Value = this.cmbFechaLiquidacion.Value;
             command.Parameters.Add("pago", PgSqlType.VarChar).Value = row.Cells["pago"].Value;
             command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.sSucursal;
             command.Parameters.Add("deposito", PgSqlType.Boolean).Value = row.Cells["deposito"].Value;
             command.Parameters.Add("pendiente", PgSqlType.Boolean).Value = row.Cells["pendiente"].Value;
             command.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = row.Cells["numerotransaccion"].Value;
             command.Parameters.Add("monto", PgSqlType.Numeric).Value = row.Cells["monto"].Value;
             command.ExecuteNonQuery();
         }
     }
 }








        private void grdDocumentosRealizar_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Keeps three cells of the active row consistent: deposito, pendiente and
        /// numerotransaccion. A checked deposit needs a chosen transaction number and is not
        /// pending, while a pending row has number 0 and no deposit.
        /// </summary>
        private void grdDocumentosRealizar_CellChange(object sender, CellEventArgs e)
        {
            // e.Cell.Text is read instead of Value because, while the user is editing, the text
            // holds the new checkbox state.
            if (grdDocumentosRealizar.ActiveCell.Column.Key == "deposito")
            {
                if(Convert.ToBoolean(e.Cell.Text))
                {
                   this.MarcarLosDepositosSeleccionadosPendientes();
                   frmBuscarTransaccionDeposito frmBuscarTransaccionDeposito = new frmBuscarTransaccionDeposito(dsCorteCaja1, psConnection, this.sSucursal, Convert.ToDateTime(this.cmbFechaLiquidacion.Value));
                   // Any result other than Cancel takes the chosen transaction number and clears
                   // pendiente. Cancelling puts the row back to pending, with number 0 and the
                   // deposit unchecked.
                   if (frmBuscarTransaccionDeposito.ShowDialog(this) != DialogResult.Cancel)
                   {
                       grdDocumentosRealizar.ActiveRow.Cells["numerotransaccion"].Value = frmBuscarTransaccionDeposito.numerotransaccionseleccionada;
                       grdDocumentosRealizar.ActiveRow.Cells["pendiente"].Value = false;
                   }
                   else
                   {
                       grdDocumentosRealizar.ActiveRow.Cells["numerotransaccion"].Value = 0;
                       grdDocumentosRealizar.ActiveRow.Cells["pendiente"].Value = true;
                       grdDocumentosRealizar.ActiveRow.Cells["deposito"].Value = false;
                   }
                }
                else
                {
                    // Unchecking the deposit resets the row to pending with no transaction number.
                    grdDocumentosRealizar.ActiveRow.Cells["numerotransaccion"].Value = 0;
                    grdDocumentosRealizar.ActiveRow.Cells["pendiente"].Value = true;
                    grdDocumentosRealizar.ActiveRow.Cells["deposito"].Value = false;
                }

            }

            //para ver si marca el pendiente
            
            if (grdDocumentosRealizar.ActiveCell.Column.Key == "pendiente")
            {
                // Checking pendiente drops any chosen transaction and unchecks the deposit.
                // Unchecking it is treated as marking a deposit, so the same search dialog opens.
                if (Convert.ToBoolean(e.Cell.Text))
                {
                   
                    grdDocumentosRealizar.ActiveRow.Cells["numerotransaccion"].Value = 0;
                    grdDocumentosRealizar.ActiveRow.Cells["deposito"].Value = false;
                }
                else
                {
                    //Aqui es cuando si marco lo del deposito
                    this.MarcarLosDepositosSeleccionadosPendientes();
                    // deposito is set before the dialog opens. On cancel, the branch below resets
                    // it to false.
                    grdDocumentosRealizar.ActiveRow.Cells["deposito"].Value = true;
                    frmBuscarTransaccionDeposito frmBuscarTransaccionDeposito = new frmBuscarTransaccionDeposito(dsCorteCaja1, psConnection, this.sSucursal, Convert.ToDateTime(this.cmbFechaLiquidacion.Value));
                    if (frmBuscarTransaccionDeposito.ShowDialog(this) != DialogResult.Cancel)
                    {
                        grdDocumentosRealizar.ActiveRow.Cells["numerotransaccion"].Value = frmBuscarTransaccionDeposito.numerotransaccionseleccionada;
                        grdDocumentosRealizar.ActiveRow.Cells["pendiente"].Value = false;
                    }
                    else
                    {
                        grdDocumentosRealizar.ActiveRow.Cells["numerotransaccion"].Value = 0;
                        grdDocumentosRealizar.ActiveRow.Cells["pendiente"].Value = true;
                        grdDocumentosRealizar.ActiveRow.Cells["deposito"].Value = false;
                    }
                }
            }
           
            
        }

        private  void grdDocumentosRealizar_AfterCellUpdate(object sender, CellEventArgs e)
        {

        }

        /// <summary>
        /// Saves changes to pending documents for a liquidation that already has an id, after an
        /// empty-grid check and a confirmation.
        /// </summary>
        private void cmdGuardarPendientes_Click(object sender, System.EventArgs e)
        {
           

            //Esta actualizacion solo la puedo hacer si ya hay un idliquidacion que si no entonces no puedo actualizar.

            if(this.grdDocumentosRealizar.Rows.Count == 0)
            {
                MessageBox.Show("Nada que guardar!!");
                return;
            }
            // Button2 makes No the default answer, so pressing Enter cancels the operation.
            if (MessageBox.Show("La siguiente operacion liberara los depositos marcados y Actualizara los datos de la liquidacion...\nEsta seguro de realizar esta operacion!!!", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            // An id of 0 means no header has been saved or loaded yet, and the update needs an
            // existing liquidation.
            if(Convert.ToInt32(this.txtIdLiquidacion.Value) != 0)
            {
                ActualizarPagos(Convert.ToInt32(txtIdLiquidacion.Value));
                // The pending details are reloaded even when ActualizarPagos rolled back, because
                // that method handles its own errors.
                CargarDetallePendienteLiquidacion();
            }
            else
            {
                MessageBox.Show("No puede realizar esta operacion sin antes haber guardado los de arriba");
            }

           
            
        }




        private void cmdSalir_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets the grids, tables, child controls and totals for a new liquidation. It also
        /// re-enables payment saving and disables printing until there is data again.
        /// </summary>
        private void clear()
        {
            // The first three clears sit in a try with an empty catch, so an exception there is
            // ignored and the remaining resets still run.
            try
            {
                this.dsCorteCaja1.detallecuentas.Clear();
                this.dtVales.Clear();
                this.dtTarjetas.Clear();
                
            }
            catch (Exception)
            {
                 
                
            }
            this.dtPendientes.Clear();
            this.dtPagosLiquidacion.Clear();
            this.dtDesglose.Clear();
            this.cDetalleComisiones1.Limpiar();
            this.cFacturasConTarjetaCredito1.Limpiar();
            this.cmdGuardarPagos.Enabled = true;  
            this.txttotaldiferencia.Value = 0;
            this.txtGastos.Value = 0;
            this.cmdImprimir.Enabled = false;
            this.txtVentasCredito.Value = 0;
            this.txtIdLiquidacion.Value = 0;
            this.dtFacturasEntran.Clear();
            this.txTotaltMontoEfectivo.Value = 0;
            this.txtAbonos.Value = 0;
            this.txtDepositos.Value = 0;
            this.txtCheques.Value = 0;
            this.txtSuman.Value = 0;
            this.txtTotalColumna1.Value = 0;
            this.txtValesBanco.Value = 0;
            this.txTotaltMontoEfectivo.Value = 0;
            this.txtTarjetaCredito.Value = 0;
            this.txtTotalColumna2.Value = 0;
            this.txtChkDepositados.Value = 0;
            this.txtValDepositados.Value = 0;
            this.txtVentas.Value = 0;
   
            
          

        }

        /// <summary>
        /// Performs the same reset as clear, and also clears dtVale, cDetalleRecibos1 and
        /// txtCompras, then puts focus back on the date picker.
        /// </summary>
        private void cmdLImpiar_Click(object sender, System.EventArgs e)
        {
            try
            {
            this.dtVale.Clear();
                this.dsCorteCaja1.detallecuentas.Clear();
                this.dtVales.Clear();
                this.dtTarjetas.Clear();

            }
            catch (Exception)
            {
                
                
            }
            this.dtPendientes.Clear();
            this.dtPagosLiquidacion.Clear();
            this.dtDesglose.Clear();
            cmdGuardarPagos.Enabled = true;
            this.txttotaldiferencia.Value = 0;
            this.cDetalleComisiones1.Limpiar();
            this.cDetalleRecibos1.limpiar();
            this.cFacturasConTarjetaCredito1.Limpiar();
            txtGastos.Value = 0;
            cmdImprimir.Enabled = false;
            txtVentasCredito.Value = 0;
            txtIdLiquidacion.Value = 0;
            dtFacturasEntran.Clear();
            txTotaltMontoEfectivo.Value = 0;
            txtCompras.Value = 0;
            txtAbonos.Value = 0;
            txtDepositos.Value = 0;
            txtCheques.Value = 0;
            txtChkDepositados.Value = 0;
            txtValDepositados.Value = 0;
            txtSuman.Value = 0;
            txtTotalColumna1.Value = 0;
            txtValesBanco.Value = 0;
            txTotaltMontoEfectivo.Value = 0;
            txtTarjetaCredito.Value = 0;
            txtTotalColumna2.Value = 0;
            txtVentas.Value = 0;
            txTotaltMontoEfectivo.Value = 0;
            this.cmbFechaLiquidacion.Focus();
            
        }


        private void ultraButton1_Click(object sender, System.EventArgs e)
        {
            // Asks for confirmation before undoing the whole liquidation; No is the default
            // button.
            if(MessageBox.Show("Esta seguro de realizar deshacer todo y empezar de nuevo la liquidacion!!", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2)== DialogResult.No)
            {
             return;
            }

            BorrarLiquidacion();
        }

        /// <summary>
        /// Undoes the current liquidation in the database using its id, branch and date, and resets
        /// the form when that succeeds.
        /// </summary>
        private void BorrarLiquidacion()
        {
            PgSqlCommand command;
            command = new PgSqlCommand("select * from contabilidad.sp_deshacer_liquidacion(:idliquidacion, :sucursal, :fecha)", psConnection);
            // Parameters are matched by their names in the SQL text, so the order of these Add
            // calls does not have to follow the function's argument order.
            command.Parameters.Add("fecha", PgSqlType.Date).Value = this.cmbFechaLiquidacion.Value;
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.sSucursal;
            command.Parameters.Add("idliquidacion", PgSqlType.Int).Value = this.txtIdLiquidacion.Value;
            PgSqlTransaction transaction = this.psConnection.BeginTransaction();
            try
            {
                command.ExecuteNonQuery();
                transaction.Commit();
                MessageBox.Show("OPeracion realizada satisfactoriamente!!!");
                // The reset runs only after the commit, so a failed undo leaves the form's data in
                // place for another try.
                this.cmdLImpiar_Click(this, new System.EventArgs());
            }
            catch (Exception ex)
            {
                // The transaction is rolled back and the error text, source and stack trace are
                // shown, and the form is left unchanged.
                transaction.Rollback();
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }


        }

        private void frmCorteDeCaja_Load(object sender, System.EventArgs e)
        {
            this.cmbFechaLiquidacion.Focus();
        }

        private void grPagosLiquidacion_AfterRowInsert(object sender, RowEventArgs e)
        {
           
        }

        /// <summary>
        /// Blocks clearing the pago or fechaliquidacion cells of the payments grid. Cancelling the
        /// update keeps the old value whenever the new value is DBNull.
        /// </summary>
        private void grPagosLiquidacion_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            //Esto es lo de arriba que muestra la cuadricula de los pagos de la liquidacion
            if(e.Cell.Column.Key=="pago" || e.Cell.Column.Key == "fechaliquidacion")
            {
                if (e.NewValue == DBNull.Value)
                {
                    e.Cancel = true;
                }
            }
        }

        private void grPagosLiquidacion_BeforeRowInsert(object sender, BeforeRowInsertEventArgs e)
        {
           


        }

        private void cmdRecargarNOtasCreditoDepositos_Click(object sender, System.EventArgs e)
        {
            this.CargarDepositosNCProForma();
        }

        /// <summary>
        /// Opens the deposit-posting dialog for this branch and reloads the deposits and credit
        /// notes afterwards.
        /// </summary>
        private void cmdPostearDeposito_Click(object sender, System.EventArgs e)
        {
            frmPosteoDepositos frmposteodepositos = new frmPosteoDepositos(psConnection, sSucursal);
            if (frmposteodepositos.ShowDialog(this) != DialogResult.Cancel)
            {
                // After an accepted dialog the reload runs here and again through the button
                // handler below; after a cancel it runs once.
                this.CargarDepositosNCProForma();
            }
            this.cmdRecargarNOtasCreditoDepositos_Click(sender, e);


        }

 

 


  


    }
}
