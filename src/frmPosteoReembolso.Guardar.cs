/*
 * Records a cash reimbursement entered on this form, together with its accounting entry, purchase
 * detail, employee deductions and purchase auxiliaries, and then prints the result.
 * cmdGuardar_Click first checks the input with ValidarDatos and asks for confirmation, then opens
 * a transaction on psConnection. Inside it, GuardarPartidaContable writes the entry and returns
 * its number, a Reembolso object is filled from the form and saved, and GuardarDetalleReembolso,
 * PostearDeducciones and the auxiliary loop write rows keyed by the new ReembolsoID. After the
 * commit it shows the voucher and an optional deductions report, then LimpiarPantalla resets the
 * form. The KeyDown handlers on the date and beneficiary fields map function keys and Ctrl
 * shortcuts to the same button handlers, and the branch combo reloads the cashier list and passes
 * the branch on to the detail controls.
 */
#define CZ10


using System;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Printing;
using Sistema_Facturacion;
using Devart.Data.PostgreSql;

using Galnelin.Core.CuentasxCobrar.Base;
using Galnelin.Core.AuxiliarCompra;

namespace Galnelin.CuentasxCobrar
{
	/// <summary>
	/// Summary description for frmPosteoReembolso.
	/// </summary>
	public partial class frmPosteoReembolso : System.Windows.Forms.Form
	{
        //---------------------------------------------------------------------------------------------
        //  EVENTO :    cmdSalir_Click
        //  DESCRIPCIÓN: Este evento lo ejecuta el botón para cerrar pantalla de frmPosteoReembolso.
        //---------------------------------------------------------------------------------------------
        private void cmdSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        //---------------------------------------------------------------------------------------------
        //  EVENTO :    cmbSucursal_Enter
        //  DESCRIPCIÓN: Este evento muestra el dropdown del combo de cmbSucursal cuando recibe foco.
        //---------------------------------------------------------------------------------------------
        private void cmbSucursal_Enter(object sender, EventArgs e)
        {
            // Opening the list as soon as the combo gets focus lets the user pick a branch from
            // the keyboard without clicking the arrow.
            cmbSucursal.PerformAction(UltraComboAction.DropDown);
        }

        //---------------------------------------------------------------------------------------------
        //  EVENTO :    cmbCajero_Enter
        //  DESCRIPCIÓN: Este evento muestra el dropdown del combo de cmbCajero cuando recibe foco.
        //---------------------------------------------------------------------------------------------
        private void cmbCajero_Enter(object sender, EventArgs e)
        {
            cmbCajero.PerformAction(UltraComboAction.DropDown);
        }

        //---------------------------------------------------------------------------------------------
        //  EVENTO:      cmdNuevo_Click
        //  DESCRIPCIÓN: Este evento sirve para limpiar la pantalla cuando se hara un ingreso nuevo de datos.
        //---------------------------------------------------------------------------------------------
        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            // The visibility check matters because F11 in the KeyDown handlers calls this handler
            // directly, even when the button is hidden. Without it the shortcut could clear the
            // screen in a mode where the button is not offered.
            if (cmdNuevo.Visible == false)
            {
                return;
            }
            // When the user answers No, focus goes back to sender, which is the field where F11
            // was pressed, or the button itself when it was clicked.
            if (global::Core.Clases.CajaDialogo.CajaDialogo.Question("¿Esta seguro de limpiar la información actual?") == System.Windows.Forms.DialogResult.Yes)
            {
                LimpiarPantalla();
            }
            else
            {
               ((Control)sender).Focus();
            }
        }
        
        //---------------------------------------------------------------------------------------------
        //  EVENTO:      LimpiarPantalla
        //  DESCRIPCIÓN: Este evento limpia todos los controles que en donde se ingresa un nuevo registro.
        //---------------------------------------------------------------------------------------------
        private void LimpiarPantalla()
        {
            // The master account is cleared first and then reloaded through ObtenerCuentaMaestra,
            // so the form starts again with the value that method supplies instead of staying
            // empty.
            txtCuentaMaestra.Value = DBNull.Value;
            ObtenerCuentaMaestra();
            txtReembolsoID.Value = DBNull.Value;
            txtNumeroPartida.Value = DBNull.Value;
            // The purchase detail control goes back to sSucursal, the form's own branch, and not
            // to a combo value, because the combo is cleared a few lines below.
            cDetalleGastosCompras1.Sucursal = sSucursal;
            txtbeneficiario.Value = DBNull.Value;
            // The amount is reset to 0 rather than DBNull, so ValidarDatos, which casts
            // txtMonto.Value to decimal, gets a number and reports an amount that is not above
            // zero.
            txtMonto.Value = 0;
            cmbSucursal.Value = DBNull.Value;
            cmbCajero.Value = DBNull.Value;
            txtConcepto.Value = DBNull.Value;

            // The three detail controls hold the purchase rows, the deduction rows and the
            // accounting lines that cmdGuardar_Click reads. Clearing them here keeps a later save
            // from writing the previous reimbursement's rows again.
            cDetalleGastosCompras1.LimpiarDatos();
            cDetalleDeducciones1.LimpiarDatos();
            cPartida_Detalle1.Limpiar();

            txtbeneficiario.Focus();
        }

        private void frmPosteoReembolso_Load(object sender, EventArgs e)
        {

        }

        private void frmPosteoReembolso_Layout(object sender, LayoutEventArgs e)
        {
       }

        private void frmPosteoReembolso_Enter(object sender, EventArgs e)
        {
            
        }


        //---------------------------------------------------------------------------------------------
        //  EVENTO :    cmdGuardar_Click
        //  DESCRIPCIÓN: Este evento guarda el reembolso con su partida contable, sus detalles
        //               y sus deducciones, e imprime el comprobante respectivo.
        //---------------------------------------------------------------------------------------------
        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            // F9 in the KeyDown handlers calls this handler directly, so this check keeps the
            // shortcut from saving while the button is disabled or hidden.
            if (cmdGuardar.Enabled == false || cmdGuardar.Visible == false)
            {
                return;
            }

            if (!ValidarDatos()) { return; }

            if (global::Core.Clases.CajaDialogo.CajaDialogo.Question("¿Desea registrar este reembolso?") == System.Windows.Forms.DialogResult.Yes)
            {
                // One transaction covers every write in the save: the accounting entry, the
                // reimbursement, its detail, the deductions and the auxiliaries. Any exception
                // before the commit goes to the catch, which rolls all of them back together.
                PgSqlTransaction T = this.psConnection.BeginTransaction();
                // Confirmado marks that the commit has run. The catch block uses it to choose
                // between rolling back and only reporting an error that happened during printing
                // or reporting.
                bool Confirmado = false;
                try
                {
                    // The accounting entry is written first because the reimbursement stores its
                    // number in Reembolso.NumeroPartida below.
                    int NumeroPartida = GuardarPartidaContable();
         
                    Galnelin.Core.CuentasxCobrar.Base.Reembolso Reembolso = new Galnelin.Core.CuentasxCobrar.Base.Reembolso(psConnection);
                    Reembolso.AgregarNuevoRegistro();
                    Reembolso.Fecha = (DateTime)cmbFecha.Value;
                    Reembolso.Monto = (Decimal)txtMonto.Value;
                    Reembolso.Beneficiario = this.txtbeneficiario.Text.Trim();
                    Reembolso.Sucursal = (string)cmbSucursal.Value;
                    Reembolso.CodigoCajero = (string)cmbCajero.Value;
                    Reembolso.Concepto = this.txtConcepto.Text.Trim();
                    Reembolso.NumeroPartida = NumeroPartida;
                    // A false result from SalvarBaseDatos leads to the throw in the else branch.
                    // The catch then rolls back the accounting entry that was already inserted.
                    if (Reembolso.SalvarBaseDatos())
                    {
                        // Detail and deductions use Reembolso.ReembolsoID, which is only read
                        // after SalvarBaseDatos has succeeded. Deductions are posted only when the
                        // deduction grid has rows.
                        GuardarDetalleReembolso(Reembolso.ReembolsoID);
                        if (cDetalleDeducciones1.grdDetalle.Rows.Count > 0)
                        {
                            PostearDeducciones(Reembolso.ReembolsoID);
                        }

                        Galnelin.Core.AuxiliarCompra.AuxiliarCompra Auxiliar_De_Compra = new Galnelin.Core.AuxiliarCompra.AuxiliarCompra(psConnection);

                        // Delete runs for the new reimbursement ID before any auxiliary from the
                        // grid is saved, so whatever Delete removes under that ID is gone before
                        // the loop writes the grid's auxiliaries.
                        Auxiliar_De_Compra.Delete(Reembolso.ReembolsoID, 0, 0);
                        foreach (UltraGridRow Fila in cDetalleGastosCompras1.grdDetalle.Rows)
                        {
                            // Only purchase rows whose object_auxiliar_r cell holds an
                            // AuxiliarCompra object get an auxiliary. That object is linked to the
                            // reimbursement and its accounting entry number before it is saved.
                            if (Fila.Cells["object_auxiliar_r"].Value != null) {
                                Galnelin.Core.AuxiliarCompra.AuxiliarCompra AuxR = (Galnelin.Core.AuxiliarCompra.AuxiliarCompra)Fila.Cells["object_auxiliar_r"].Value;
                                AuxR.ReembolsoID = Reembolso.ReembolsoID;
                                AuxR.NumeroPartida = Reembolso.NumeroPartida;
                                Int32 IdauxiliarifCuentasPagar = AuxR.GuardarDatos();
                                // The mini entry lines need the ID that GuardarDatos returns. They
                                // are written only when that ID is positive and the row also
                                // carries a cPartida_Detalle control in its mini_partida cell.
                                if (IdauxiliarifCuentasPagar > 0 && Fila.Cells["mini_partida"].Value != null)
                                {
                                    foreach (UltraGridRow Miniparti in ((cPartida_Detalle)Fila.Cells["mini_partida"].Value).grDetalle.Rows)
                                    {
                                        // Lines without an account code are skipped, which leaves
                                        // out the blank rows of the mini entry grid.
                                        if (Miniparti.Cells["codigocuenta"].Value == null || Miniparti.Cells["codigocuenta"].Value == DBNull.Value) { continue; }
                                        Galnelin.Core.AuxiliarCompra.Auxiliar_Mini_Partida Mini = new Galnelin.Core.AuxiliarCompra.Auxiliar_Mini_Partida(psConnection);
                                        Mini.id_auxiliar_posteo = IdauxiliarifCuentasPagar;
                                        Mini.codigocuenta = Miniparti.Cells["codigocuenta"].Value.ToString().Trim();
                                        Mini.descripcion = Miniparti.Cells["descripcion"].Value.ToString().Trim();
                                        Mini.debe = Convert.ToDecimal(Miniparti.Cells["debe"].Value);
                                        Mini.haber = Convert.ToDecimal(Miniparti.Cells["haber"].Value);
                                        Mini.sucursal = Miniparti.Cells["Sucursal"].Value.ToString().Trim();
                                        // Depto and excenta are set only when their cells hold a
                                        // value. Otherwise the Auxiliar_Mini_Partida fields keep
                                        // whatever value the object starts with.
                                        if (Miniparti.Cells["Depto"].Value != null && Miniparti.Cells["Depto"].Value != DBNull.Value)
                                        {
                                            Mini.depto = Convert.ToInt32(Miniparti.Cells["Depto"].Value);
                                        }
                                        if (Miniparti.Cells["excenta"].Value != null && Miniparti.Cells["excenta"].Value != DBNull.Value)
                                        {
                                            Mini.excenta = Convert.ToBoolean(Miniparti.Cells["excenta"].Value);
                                        }
                                        Mini.InsertDetalleMiniPartida();
                                    }
                                } 
                            }
                        }
                        
                        // The commit comes before the message, the printing and the report, so an
                        // error in any of those no longer undoes the stored data.
                        T.Commit();
                        Confirmado = true;
                        
                        // The number shown to the user and passed to the voucher print is
                        // ReembolsoID_Para_Modulo_Reembolso. The database rows above are linked
                        // through ReembolsoID.
                        global::Core.Clases.CajaDialogo.CajaDialogo.Information("Operación realizada satisfactoriamente: Se creó el Reembolso No." + Reembolso.ReembolsoID_Para_Modulo_Reembolso);

                        ImprimirComprobanteReembolso(Reembolso.ReembolsoID_Para_Modulo_Reembolso, 1);

                        if (cDetalleDeducciones1.grdDetalle.Rows.Count > 0)
                        {
                            // The deductions report uses the reimbursement date as both the start
                            // and the end of its range, and the form's sSucursal as its branch. It
                            // opens as an MDI child of this form's parent.
                            rptDetalleDeducciones MiReporte = new rptDetalleDeducciones(psConnection, (DateTime)cmbFecha.Value, (DateTime)cmbFecha.Value, sSucursal);
                            Galnelin.Reportes.frmReporteador f = new Galnelin.Reportes.frmReporteador(MiReporte);
                            f.MdiParent = MdiParent;
                            f.Show();
                        }
                        // Clearing the form after a save keeps a second F9 or click from saving
                        // the same data again.
                        LimpiarPantalla();
                    }
                    else
                    {
                        throw new Exception("Error en la operación.\nNo se pudo generar el numero de Reembolso");
                    }

                }
                catch (Exception ex)
                {
                    // Once the data is committed, a rollback is no longer possible. The user is
                    // told that the reimbursement exists, and the form is cleared anyway.
                    if (Confirmado)
                    {
                        global::Core.Clases.CajaDialogo.CajaDialogo.Error("El reembolso fue guardado, pero ocurrió un error posterior.\n" + ex.Message);
                        LimpiarPantalla();
                    }
                    else
                    {
                        // Before the commit, every write in this save is undone together,
                        // including the accounting entry and any detail rows already inserted.
                        T.Rollback();
                        global::Core.Clases.CajaDialogo.CajaDialogo.Error("Error en la operación.\n" + ex.Message);
                    }
                }
            }
        }

        //---------------------------------------------------------------------------------------------
        //  METODO :    ImprimirPartida
        //  DESCRIPCIÓN: Este método muestra el reporte de la partida contable
        //  PARAMETROS:  numeropartida : el numero de la partida
        //---------------------------------------------------------------------------------------------
        private void ImprimirPartida(Object numeropartida)
        {
      
            // The number is converted with Convert.ToInt32 before it reaches the report. The
            // viewer is shown without an MdiParent, so it opens as a separate window, unlike the
            // deductions report in cmdGuardar_Click.
            Galnelin.Reportes.frmReporteador f = new Galnelin.Reportes.frmReporteador(new RptPartidaVenta(this.psConnection, Convert.ToInt32(numeropartida),1,""));
            f.Show();
        }

        /// <summary>
        /// Each deduction row keeps the dialog form where the deduction was entered, and its
        /// controls are the source of the parameters. Every deduction is linked to pReembolsoID.
        /// </summary>
        private void PostearDeducciones(int pReembolsoID)
        {
            // insertar_deducciones returns the new deduction ID as a scalar. The concept rows
            // below use that ID.
            String vSql = @"select * from planilla.insertar_deducciones (			   				 
													 :tipodeduccion,					                       
                                                     :montototal,							                       
                                                     :codigoempleado,						                       
                                                     :fechaotorgado,						                       
                                                     :montoperiodo,						                       
                                                     :primerpago,							                       
                                                     :sucursal,							                       
                                                     :deducirpor, :reembolsoid  ); ";

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow Fila in cDetalleDeducciones1.grdDetalle.Rows)
            {
                // The formulariodeducciones cell must hold a
                // frmDeduccionesAuxiliarPosteoReembolso. Its controls still hold the values the
                // user entered, even after the dialog has closed.
                Galnelin.CuentasxCobrar.ModuloReembolso.frmDeduccionesAuxiliarPosteoReembolso Deduccion = (Galnelin.CuentasxCobrar.ModuloReembolso.frmDeduccionesAuxiliarPosteoReembolso)Fila.Cells["formulariodeducciones"].Value;
                PgSqlCommand cmd = new PgSqlCommand(vSql,psConnection);
                cmd.Parameters.Add("tipodeduccion",PgSqlType.Integer).Value = Deduccion.OpTipoDeduccion.Value;
                cmd.Parameters.Add("montototal", PgSqlType.Numeric).Value = Deduccion.txtMontoTotal.Value;
                cmd.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = Deduccion.cmbCodigoEmpleado.Value;
                cmd.Parameters.Add("fechaotorgado", PgSqlType.Date).Value = Deduccion.cbxFecha.Value;
                cmd.Parameters.Add("montoperiodo", PgSqlType.Numeric).Value = Deduccion.txtPeriodo.Value;
                cmd.Parameters.Add("primerpago", PgSqlType.Date).Value = Deduccion.cbxInicioPago.Value;
                cmd.Parameters.Add("sucursal",PgSqlType.VarChar).Value = Deduccion.cmbSucursal.Value;
                cmd.Parameters.Add("deducirpor",PgSqlType.Integer).Value = Deduccion.OpcionDeducirPor.Value;
                cmd.Parameters.Add("reembolsoid", PgSqlType.Integer).Value = pReembolsoID;

                // The ID is read with ExecuteScalar before the concept inserts, because each of
                // those rows refers to it.
                int iddeduccion = Convert.ToInt32(cmd.ExecuteScalar());
                // Concept rows are written only when DeducirPor is 2. For example, with four
                // concepts in the form's grid and two of them marked seleccionada, two rows go
                // into planilla.conceptos_deducciones.
                if (((int)Deduccion.OpcionDeducirPor.Value) == 2)
                {
                    string vSql1 = @"insert into planilla.conceptos_deducciones(iddeduccion,  
											  	                                concepto)	    
										   values(:iddeduccion, 														
												  :concepto);	";
                    foreach (UltraGridRow Fila1 in Deduccion.grDetalle.Rows)
                    {
                        if (Convert.ToBoolean(Fila1.Cells["seleccionada"].Value) == true)
                        {
                            PgSqlCommand cmd1 = new PgSqlCommand(vSql1, psConnection);
                            cmd1.Parameters.Add("iddeduccion", PgSqlType.Integer).Value = iddeduccion;
                            cmd1.Parameters.Add("concepto", PgSqlType.VarChar).Value = Fila1.Cells["concepto"].Value;
                            cmd1.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each purchase row of the reimbursement becomes one call to ft_insert_reembolso_detalle,
        /// and every call is tied to pReembolsoID.
        /// </summary>
        private void GuardarDetalleReembolso(int pReembolsoID)
        {
            foreach (UltraGridRow Fila in cDetalleGastosCompras1.grdDetalle.Rows)
            {
                // The grid's add row is skipped. It is the empty template row for new entries and
                // has no formularioisv form behind it.
                if (Fila.IsAddRow==false)
                {
                    PgSqlCommand cmd = new PgSqlCommand(@"SELECT * FROM contabilidad.ft_insert_reembolso_detalle (    :codigoproveedor,
                                                                                            :numerodocumento,
                                                                                            :tipodocumento,
                                                                                            :montocompra,
                                                                                            :fecha,
                                                                                            :montoisv,
                                                                                            :reembolsoid,
                                                                                            :comprobanteid,
                                                                                            :p_es_gasto);", this.psConnection);

                    Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP auxComprasCXP =
                    (Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP)Fila.Cells["formularioisv"].Value;

                    // The supplier code comes from the loaded Proveedor1 only when that object
                    // exists and Recuperado is true. In every other case it is taken from the
                    // typed code in txtCodigoProveedor.
                    if (auxComprasCXP.Proveedor1 != null)
                    {
                        if (auxComprasCXP.Proveedor1.Recuperado)
                        {
                            cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = auxComprasCXP.Proveedor1.Codigo;
                        }
                        else
                        {
                            cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = auxComprasCXP.txtCodigoProveedor.Value;
                        }
                    }
                    else
                    {
                        cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = auxComprasCXP.txtCodigoProveedor.Value;
                    }                    
                    cmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = auxComprasCXP.txtNumeroDocumentoMask.Value;
                    // An empty document type is written back to the row's form as FACTURA before
                    // it is sent, so the stored row and the form agree.
                    if (auxComprasCXP.cmbTipoDocumento.Value == null) { auxComprasCXP.cmbTipoDocumento.Value = "FACTURA"; }
                    cmd.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = auxComprasCXP.cmbTipoDocumento.Value;
                    // Purchase amount and tax are each the sum of the two rate groups. For
                    // example, subtotals of 100 and 200 give a montocompra of 300, and taxes of 15
                    // and 36 give a montoisv of 51.
                    cmd.Parameters.Add("montocompra", PgSqlType.VarChar).Value = (Decimal)auxComprasCXP.txtSubTotal_15.Value + (Decimal)auxComprasCXP.txtSubTotal18.Value;
                    cmd.Parameters.Add("montoisv", PgSqlType.VarChar).Value = (Decimal)auxComprasCXP.txtISV15.Value + (Decimal)auxComprasCXP.txtISV18.Value;
                    cmd.Parameters.Add("fecha", PgSqlType.Date).Value = auxComprasCXP.cmbFechaDocumento.Value;
                    cmd.Parameters.Add("reembolsoid", PgSqlType.Integer).Value = pReembolsoID;
                    cmd.Parameters.Add("comprobanteid", PgSqlType.Integer).Value = auxComprasCXP.cmbListadoComprobantesISRPendientes.Value;
                    cmd.Parameters.Add("p_es_gasto", PgSqlType.Boolean).Value = auxComprasCXP.marcadoComoGasto;

                    
                    cmd.ExecuteNonQuery();
                }
            }            
        }

        /// <summary>
        /// Writes the accounting entry header and its lines and returns the entry number created by
        /// the database. cmdGuardar_Click stores that number in the reimbursement.
        /// </summary>
        private int GuardarPartidaContable() { 
            PgSqlCommand T = new PgSqlCommand(@"select * from contabilidad.sp_insert_partida( :fecha, :concepto, :tipopartida,:sucursal)",
                                               psConnection);

            T.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            T.Parameters.Add("concepto", PgSqlType.VarChar).Value = this.txtConcepto.Text.Trim();
            // Every entry made here has the type EGR and the form's sSucursal as its branch,
            // whatever branch is chosen in cmbSucursal.
            T.Parameters.Add("tipopartida", PgSqlType.VarChar).Value = "EGR";
            T.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;

            // sp_insert_partida returns the new entry number as a scalar. Every detail line below
            // is linked to it.
            int Numero = System.Convert.ToInt32(T.ExecuteScalar());

            foreach (UltraGridRow Fila in cPartida_Detalle1.grDetalle.Rows)
            {
                // Lines without an account code are skipped. The Sucursal cell of every remaining
                // line needs a value, because it is read with ToString.
                if (Fila.Cells["codigocuenta"].Value != null && Fila.Cells["codigocuenta"].Value != DBNull.Value)
                {
                    PgSqlCommand T1 = new PgSqlCommand(@"select * from contabilidad.sp_insert_partidadetalle( :numeropartida, :codigocuenta, :debe, :haber,:sucursal,:depto,:excenta)",
                                               psConnection);

                    T1.Parameters.Add("numeropartida", PgSqlType.Integer).Value = Numero;
                    T1.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = Fila.Cells["codigocuenta"].Value.ToString().Trim();
                    T1.Parameters.Add("debe", PgSqlType.Numeric).Value = Fila.Cells["debe"].Value;
                    T1.Parameters.Add("haber", PgSqlType.Numeric).Value = Fila.Cells["haber"].Value;
                    T1.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Fila.Cells["Sucursal"].Value.ToString().Trim();
                    T1.Parameters.Add("depto", PgSqlType.Integer).Value = Fila.Cells["Depto"].Value;
                    T1.Parameters.Add("excenta", PgSqlType.Boolean).Value = Fila.Cells["Excenta"].Value;
                    T1.ExecuteScalar();
                }
            }
            
            return Numero;
        }

        /// <summary>
        /// The checks run in this order: beneficiary, amount above zero, branch, cashier, date, and
        /// a balanced accounting entry. Only the first check that fails shows its message, and true
        /// is returned only when all of them pass.
        /// </summary>
        private bool ValidarDatos()
        {
            if (txtbeneficiario.Value != DBNull.Value && txtbeneficiario.Value != null) {
                if ((decimal)txtMonto.Value > 0)
                {
                    if (cmbSucursal.Value != DBNull.Value && cmbSucursal.Value != null)
                    {
                        if (cmbCajero.Value != DBNull.Value && cmbCajero.Value != null)
                        {
                            if (cmbFecha.Value != DBNull.Value && cmbFecha.Value != null)
                            {
                                if (cPartida_Detalle1.TotalesDetallePartidaCuadran())
                                {
                                    return true;
                                }
                                else
                                {
                                    // When the entry does not balance, the error is shown and
                                    // control falls through to the final return false.
                                    global::Core.Clases.CajaDialogo.CajaDialogo.Error("El detalle del Asiento Contable No Cuadra..");
                                }
                            }
                            else
                            {
                                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Debe seleccionar la fecha del reembolso");
                                return false;
                            }
                        }
                        else
                        {
                            global::Core.Clases.CajaDialogo.CajaDialogo.Error("Debe seleccionar el cajero al que pertenece este reembolso");
                            return false;
                        }
                    }
                    else
                    {
                        global::Core.Clases.CajaDialogo.CajaDialogo.Error("Debe seleccionar la sucursal a la cual le pertenece este reembolso");
                        return false;
                    }            
                }
                else
                {
                    global::Core.Clases.CajaDialogo.CajaDialogo.Error("El valor del reembolso deb ser mayor a cero");
                    return false;
                }            
            }   
            else
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Debe ingresar a nombre del beneficiario del reembolso");
                return false;
            }            
            return false;
        }

        private void cmbFecha_KeyDown(object sender, KeyEventArgs e)
        {

            // Return moves focus on to the beneficiary field. The function keys and Ctrl shortcuts
            // call the form's button handlers, so the keyboard and the mouse follow the same path.
            Keys keyCode = e.KeyCode;
            switch (keyCode)
            {
                case (Keys.Return):
                    txtbeneficiario.Focus();
                    break;
                case (Keys.F5):
                 cmdVerDetalleCompras_Click(sender, e);
                    break;
                case (Keys.F6):
                cmdVerDeduccionesEmpleados_Click(sender, e);
                    break;
                case (Keys.F7):
                 cmdVerAsientoContable_Click(sender, e);
                    break;
                case (Keys.F9):
                    // F9 saves or modifies depending on which of the two buttons is visible. When
                    // both or neither are visible it only shows a warning, because the mode cannot
                    // be decided.
                    if (cmdGuardar.Visible == true && cmdModificar.Visible == false)
                    {
                        cmdGuardar_Click(sender, e);
                    }
                    else if (cmdModificar.Visible == true && cmdGuardar.Visible == false)
                    {
                        cmdModificar_Click(sender, e);
                    }
                    else
                    {
                        global::Core.Clases.CajaDialogo.CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones...");
                    }
                    break;
                case (Keys.F11):
                     cmdNuevo_Click(sender,e);
                    break;
                case (Keys.F12):
                     cmdSalir_Click(sender, e);
                    break;
                

                case (Keys.I):
                     if (e.Control == true) {
                         utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"];
                         cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e);
                     }
                    break;
                case (Keys.D):
                     if (e.Control == true) {
                         utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"];
                         cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e);
                     }
                    break;
                case (Keys.P):
                    // Ctrl+P prints only when the print button is visible and enabled, which is
                    // the same rule that would apply to clicking it.
                    if (e.Control == true && cmdImprimirComprobanteReembolso.Visible == true && cmdImprimirComprobanteReembolso.Enabled == true)
                    {
                        cmdImprimirComprobanteReembolso_Click(sender, e);
                    }
                    break;

            }

        }

        private void txtbeneficiario_KeyDown(object sender, KeyEventArgs e)
        {

            // Same key map as cmbFecha_KeyDown, except that Return moves focus on to the amount
            // field.
            Keys keyCode = e.KeyCode;
            switch (keyCode)
            {
                case (Keys.Return):
                    txtMonto.Focus();
                    break;
                case (Keys.F5):
                    cmdVerDetalleCompras_Click(sender, e);
                    break;
                case (Keys.F6):
                    cmdVerDeduccionesEmpleados_Click(sender, e);
                    break;
                case (Keys.F7):
                    cmdVerAsientoContable_Click(sender, e);
                    break;
                case (Keys.F9):
                    if (cmdGuardar.Visible == true && cmdModificar.Visible == false)
                    {
                        cmdGuardar_Click(sender, e);
                    }
                    else if (cmdModificar.Visible == true && cmdGuardar.Visible == false)
                    {
                        cmdModificar_Click(sender, e);
                    }
                    else
                    {
                        global::Core.Clases.CajaDialogo.CajaDialogo.Warning("No se que acción tomar, La tecla esta asignada a dos botones...");
                    }
                    break;
                case (Keys.F11):
                    cmdNuevo_Click(sender, e);
                    break;
                case (Keys.F12):
                    cmdSalir_Click(sender, e);
                    break;


                case (Keys.I):
                    if (e.Control == true)
                    {
                        utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Compras"];
                        cDetalleGastosCompras1.cmdAgregarNuevo_Click(sender, e);
                    }
                    break;
                case (Keys.D):
                    if (e.Control == true)
                    {
                        utTabPrincipal.SelectedTab = utTabPrincipal.Tabs["Detalle de Deducciones"];
                        cDetalleDeducciones1.cmdAgregarNuevo_Click(sender, e);
                    }
                    break;
                case (Keys.P):
                    if (e.Control == true && cmdImprimirComprobanteReembolso.Visible == true && cmdImprimirComprobanteReembolso.Enabled == true)
                    {
                        cmdImprimirComprobanteReembolso_Click(sender, e);
                    }
                    break;

            }
        }

        private void cmbSucursal_ValueChanged(object sender, EventArgs e)
        {
            // The concept is rebuilt on every change, including when the branch is cleared, before
            // the cashier list is reloaded.
            RegenerarConceptoReembolso();
            if (cmbSucursal.Value != null && cmbSucursal.Value != DBNull.Value)
            {
                // With a branch chosen, the cashier list is reloaded for it, and the purchase
                // detail and the accounting lines take that branch as their default.
                CargarCajeroSucursal(cmbSucursal.Value.ToString());
                cDetalleGastosCompras1.Sucursal = cmbSucursal.Value.ToString();                
                cPartida_Detalle1.Sucursal = cmbSucursal.Value.ToString();
            }
            else
            {
                // When the branch is cleared, the cashier list and the chosen cashier are cleared
                // as well, so no cashier from another branch stays selected.
                dsDatos1.cajeros.Clear();
                cmbCajero.Value = DBNull.Value;
            }
        }

        private void CargarCajeroSucursal(String pSucursal)
        {                       
            // The table is cleared first because Fill adds rows. Without this, cashiers from the
            // previously chosen branch would stay in the list.
            dsDatos1.cajeros.Clear();

            // Only cashiers of the given branch that are not marked inhabilitado are loaded,
            // ordered by name.
            PgSqlCommand cmd = new PgSqlCommand(@"select codigocajero,
		                                        nombrecajero
                                        from public.cajeros
                                        where not inhabilitado and
	                                          sucursal = :sucursal
                                        order by nombrecajero"            
             , this.psConnection);

            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;

            PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);

            da.Fill(dsDatos1.cajeros);
        }

        private void txtMonto_Enter(object sender, EventArgs e)
        {
            // Selecting the whole amount on entry lets a typed number replace the current value,
            // such as the 0 that LimpiarPantalla sets.
            this.txtMonto.SelectAll();
        }
	}
}
