/*
 * Loads a daily cash-register settlement for the chosen date, branch (sSucursal) and register, and
 * keeps its totals in step as the user edits. cmdCargarDatos_Click drives it: it resolves the
 * register id into cajaid, runs the loaders that fill the dataset tables and grids, then either
 * shows the saved settlement read-only through the Liquidacion class or builds a new, editable one
 * from server-computed figures. SumarTodo recomputes income, expenses, net income and the
 * difference against the grid totals; the cash-grid and purchase/expense change handlers call it
 * after each edit. cajaid must be set before the loaders that pass it to the database run, and
 * EsContador chooses which database function some loaders call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;

using Devart.Data.PostgreSql;
using Infragistics.Win.Misc;
using System.Linq;
using Core.Clases.CajaDialogo;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmArqueoCaja2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills dsCorteCaja1.cuentasbancarias with the active bank accounts joined to their bank,
        /// ordered by bank short name and then account number. The table is not cleared first, so
        /// what Fill does with rows already present depends on the table's schema.
        /// </summary>
        private void fCargarCuentasBancarias()
        {
            PgSqlDataAdapter da;
            da = new PgSqlDataAdapter("select numerocuenta,cb.codigobanco,upper(nombrecorto) as bancodescripcion from public.b_cuentasbancarias cb, " +
                                    "	   public.b_banco b where b.codigobanco = cb.codigobanco and " +
                                    "		inactiva = false order by b.nombrecorto,numerocuenta", psConnection);
            da.Fill(dsCorteCaja1.cuentasbancarias);
        }

        /// <summary>
        /// Fills detallecuentas like CargarDepositosNCProForma, but calls a different database
        /// function that also takes Monto_ as a third argument.
        /// </summary>
        private void CargarDepositosNCProForma2()
        {
            PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.v2b_devuelve_depositos_nc_proforma (:fecha, :sucursal, :monto)");
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = Monto_;

            cmd.Connection = psConnection;
            PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
            // Clearing first makes a reload replace the deposit rows instead of adding to them.
            dsCorteCaja1.detallecuentas.Clear();
            da.Fill(dsCorteCaja1.detallecuentas);
        }

        private void CargarDepositosNCProForma()
        {
            String query;

            // Non-accountant users get the v2_ variant of the function and accountants get the
            // other one; both take the same date and branch.
            if (!EsContador)
            {
                query = "select * from contabilidad.v2_b_devuelve_depositos_nc_proforma (:fecha, :sucursal);";
            }
            else
            {
                query = "select * from contabilidad.b_devuelve_depositos_nc_proforma (:fecha, :sucursal);";
            }
            PgSqlCommand cmd = new PgSqlCommand(query);
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;

            cmd.Connection = psConnection;
            PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
            dsCorteCaja1.detallecuentas.Clear();
            da.Fill(dsCorteCaja1.detallecuentas);
        }

        /// <summary>
        /// Loads everything for the chosen date, branch and register. Whether a settlement is
        /// already stored for that date and branch decides between a locked, saved view and a new,
        /// editable one.
        /// </summary>
        private void cmdCargarDatos_Click(object sender, EventArgs e)
        {
            // The register name is needed to resolve cajaid, so nothing is loaded without it.
            if (cbxCaja.Text == "")
            {
                MessageBox.Show("Debe seleccionar una Caja");
                cbxCaja.Focus();
                return;
            }
            try
            {
                PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.v2_sp_dev_cajaid(:p_cajanombre,:p_sucursal)");
                cmd.Parameters.Add("p_cajanombre", PgSqlType.VarChar).Value = cbxCaja.Text;
                cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                cmd.Connection = psConnection;
                // Resetting before the lookup means that a failed query leaves cajaid empty. The
                // catch below only shows the error, so the loaders further down still run with the
                // empty id.
                cajaid = "";
                // Convert.ToString turns a null result into an empty string, which the length
                // check below then leaves as it is.
                cajaid = Convert.ToString(cmd.ExecuteScalar());

                // Only the first six characters of the id are kept. For example, a nine-character
                // result keeps its first six, while a result of six characters or fewer is
                // unchanged.
                if (cbxCaja.Text != "" && cajaid.Length >= 6)
                {
                    string _cajaid = cajaid.Substring(0, 6);
                    cajaid = _cajaid;
                }
                cDetalleRecibos1.cajaid = cajaid;
            }
            catch (Exception ex)
            {
                MessageBox.Show("¡Ha ocurrido un Error con la coneccion de Base de Datos!\nNo se pudo recuperar datos de la Caja.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }

            CargarDepositosNCProForma();
            CargarComisiones();
            CargarRecibos();
            CargarVales();
            CargarFacturasTarjetaCredito();
            CargarFacturasNC();
            CargarNotasCredito();
            // Sets txtComisionExtraFinanciamiento, which SumarTodo later adds into expenses, so it
            // must run before the SumarTodo calls below.
            CargarComisionExtraFinanciamiento();

            Galnelin.CuentasxCobrar.Clases.Liquidacion liq = new Galnelin.CuentasxCobrar.Clases.Liquidacion(psConnection);
            liq.cajaid = cajaid;
            // Sets liq.IdLiquidacion when it returns true; the saved figures are read by
            // CargarDatosLiquidacion in the next step.
            if (liq.YaExiste(cmbFechaLiquidacion.Value, sSucursal))
            {
                txtIdLiquidacion.Value = liq.IdLiquidacion;
                liq.CargarDatosLiquidacion();

                txtIngresos.Value = liq.Ingresos;
                txtVentasContado.Value = liq.VentasContado;
                txtAbonosCXC.Value = liq.AbonosCXC;
                txtOtrosIngresos.Value = liq.OtrosIngresos;
                txtEgresos.Value = liq.Egresos;
                txtCompras.Value = liq.Compras;
                txtGastos.Value = liq.Gastos;
                txtDescuentoSobreVenta.Value = liq.TotalComisiones_descuentoSobreVenta;
                
                EsProforma = liq.LiquidacionProforma;

                txtRetencionISVBAC.Value = liq.RetencionTCCredomatic;
            
                txtRetencionISVFicohsaOtros.Value = liq.RetencionTCFICOHSA_OTROS;
                txtRetencionISVFicohsa.Value = liq.RetencionTCFICOHSA;

                txtTotalIngresoNeto1.Value = liq.TotalIngresoNeto;
                txtTotalIngresosNeto2.Value = liq.TotalIngresoNeto;
                txtImpuestoRetendioPorVentasAlEstado.Value = liq.ImpuestoRetenidoPorVentasAlEstado;

                liq.cajaid = cajaid;
                // Each call fills one detail table for this settlement, chosen by the numeric code
                // passed with it.
                liq.LlenarDatosTablas(ref dtTarjetasCredito, 4);

                liq.LlenarDatosTablas(ref dtEfectivo,5);
                
                liq.LlenarDatosTablas(ref dtDepositosEnCajaSeguridad,6);
                liq.LlenarDatosTablas(ref dtDepositosaCuenta,7);
                liq.LlenarDatosTablas(ref dtCheques,8);

                // The difference compares what the detail grids add up to with the net income. For
                // example, grids totalling 10,500 against a net of 10,000 give a difference of
                // 500.
                txtGranTotalIngresosNetos.Value = SumaTotalIngresosNetos();
                txtDiferencia.Value = Convert.ToDecimal(Convert.ToDecimal(txtGranTotalIngresosNetos.Value) - Convert.ToDecimal(txtTotalIngresosNeto2.Value));
                liq.CargarDetallePagosLiquidacion(ref dtPagoLiquidacion);

                liq.CargarDetallePendienteLiquidacion(ref dtPendientes);

                // Recomputes every total from the text boxes just filled, so the figures shown
                // come from this sum and not from the totals stored with the settlement.
                SumarTodo();

                // An already posted settlement cannot be posted again, so the posting button stays
                // enabled only while it is unposted.
                if (liq.Contabilizada)
                {
                    cmdContabilizarDia.Enabled = false;
                }
                else
                {
                    cmdContabilizarDia.Enabled = true;
                }
                // Locks the saved settlement. The next step narrows the undo button, which this
                // call enables, down to accountants only.
                SetearControlesLiquidacion(false);
                if (!EsContador)
                {
                    cmdDesHacerTodo.Enabled = false;
                }
                else
                {
                    cmdDesHacerTodo.Enabled = true;
                }

                txtCompras.SelectAll();
                txtCompras.Focus();

            }
            else
            {
                //no existe permite ingresar los datos
                CargarDatosLiquidacion();
                // A new settlement starts from the cash denomination template with zero amounts,
                // plus the payment and pending rows computed on the server.
                CargarDesgloseEfectivo();
                CargaPagosLiquidacion();
                CargarDetallePendienteLiquidacion();

                Galnelin.CuentasxCobrar.Clases.Liquidacion liq2 = new Galnelin.CuentasxCobrar.Clases.Liquidacion(psConnection);
                
                liq2.YaExiste(cmbFechaLiquidacion.Value, sSucursal);

                // Table code 5 (cash) is not requested here, because dtEfectivo already holds the
                // zeroed template from CargarDesgloseEfectivo.
                liq.LlenarDatosTablas(ref dtTarjetasCredito, 4);
                liq.LlenarDatosTablas(ref dtDepositosEnCajaSeguridad,6);
                liq.LlenarDatosTablas(ref dtDepositosaCuenta,7);
                liq.LlenarDatosTablas(ref dtCheques, 8);
                
                EsProforma = liq.LiquidacionProforma;


                // A settlement that has not been saved cannot be posted.
                cmdContabilizarDia.Enabled = false;
                SumarTodo();
                SetearControlesLiquidacion(true);
                
                txtCompras.SelectAll();
                txtCompras.Focus();
                
            }
            // Runs after both branches, once the payment grid holds its rows, so every deposit row
            // gets highlighted.
            pintar_depositos();
            
        
        }

        /// <summary>
        /// Reads the extra-financing commission for the date, branch and register into its text
        /// box. Convert.ToDecimal turns a null result into 0, but a database NULL fails the
        /// conversion; the error is then shown and the text box keeps its previous value.
        /// </summary>
        private void CargarComisionExtraFinanciamiento()
        {
            try
            {
                PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.ft_obtiene_valor_comisiones_extra_financiamientos (:p_fecha, :p_sucursal, :cajaid);", psConnection);

                cmd.Parameters.Add("p_fecha", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
                cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                cmd.Parameters.Add("cajaid", PgSqlType.VarChar).Value = cajaid;

                txtComisionExtraFinanciamiento.Value = Convert.ToDecimal(cmd.ExecuteScalar());
            }
            catch (Exception e)
            {

                CajaDialogo.Error(e.Message);
                
            }
        }

        /// <summary>
        /// Recomputes all the derived totals from the text boxes and grids. For example, sales
        /// 1,000 + collections 200 + other 50 gives income 1,250; purchases 300 + expenses 100 with
        /// all other deductions at 0 gives 400; net 850; grids totalling 900 give a difference of
        /// 50.
        /// </summary>
        private void SumarTodo()
        {
            txtIngresos.Value = Convert.ToDecimal(txtVentasContado.Value) + Convert.ToDecimal(txtAbonosCXC.Value) +
                Convert.ToDecimal(txtOtrosIngresos.Value);

            txtEgresos.Value = Convert.ToDecimal(txtCompras.Value) + Convert.ToDecimal(txtGastos.Value) +
                Convert.ToDecimal(txtRetencionISVFicohsa.Value) + Convert.ToDecimal(txtRetencionISVBAC.Value) + Convert.ToDecimal(txtRetencionISVFicohsaOtros.Value) +
                Convert.ToDecimal(txtImpuestoRetendioPorVentasAlEstado.Value) + Convert.ToDecimal(txtDescuentoSobreVenta.Value) 
                + Convert.ToDecimal(txtComisionExtraFinanciamiento.Value);

            txtTotalIngresoNeto1.Value = Convert.ToDecimal(txtIngresos.Value) - Convert.ToDecimal(txtEgresos.Value);
            // The same net figure appears on two tabs, so both text boxes hold the same value.
            txtTotalIngresosNeto2.Value = txtTotalIngresoNeto1.Value;

            txtGranTotalIngresosNetos.Value = SumaTotalIngresosNetos();

            txtDiferencia.Value = Convert.ToDecimal(Convert.ToDecimal(txtGranTotalIngresosNetos.Value) - Convert.ToDecimal(txtTotalIngresosNeto2.Value));
        }

        private void CargarDetallePendienteLiquidacion()
        {
            // Pending items are looked up by branch and register only, with no date.
            PgSqlDataAdapter psDA = new PgSqlDataAdapter("select * from contabilidad.v2_sp_devuelve_pendientes_liquidacion(:sucursal, :cajaid)", psConnection);

            psDA.SelectCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            psDA.SelectCommand.Parameters.Add("cajaid", PgSqlType.VarChar).Value = cajaid;
            dtPendientes.Clear();
            psDA.Fill(dtPendientes);
        }

        private void CargaPagosLiquidacion()
        {

            // A zero idliquidacion and the date as short-date text are added ahead of the
            // function's columns, because no settlement id exists yet.
            PgSqlCommand psCommand = new PgSqlCommand("select 0 as idliquidacion, :fechatexto as fechaliquidacion, "+
            " * from contabilidad.v2_b_devuelve_pago_liquidacion_ (:fecha, :sucursal,:efectivo, :cajaid)", psConnection);

            psCommand.Parameters.Add("fechatexto", PgSqlType.VarChar).Value = Convert.ToDateTime(cmbFechaLiquidacion.Value).ToShortDateString();
            psCommand.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
            psCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            // Cash is passed as 0. The EFECTIVO row's amount is filled in later from the cash grid
            // by ActualizarEfectivoLiquidacion.
            psCommand.Parameters.Add("efectivo", PgSqlType.Numeric).Value = 0;
            psCommand.Parameters.Add("cajaid", PgSqlType.VarChar).Value = cajaid;

            PgSqlDataAdapter da = new PgSqlDataAdapter(psCommand);
            dtPagoLiquidacion.Clear();
            da.Fill(dtPagoLiquidacion);
        }

        private void CargarDesgloseEfectivo()
        {
            dtEfectivo.Clear();
            // Builds one row per cash denomination type with 0.00 amounts, ready for the user to
            // type counts into the cash grid.
            PgSqlDataAdapter da = new PgSqlDataAdapter("select idtipo, descripcion as descripcion1, 0.00 as montodetallado, 0.00 as montototal from contabilidad.desglosedelefectivo order by idtipo", psConnection);
            da.Fill(dtEfectivo);
        }
        /// <summary>
        /// Reads the server-computed summary for a settlement that has not been saved yet into the
        /// text boxes. Accountants get the v4_ function and everyone else gets v5_; both return the
        /// same columns in the same order.
        /// </summary>
        private void CargarDatosLiquidacion()
        {
            PgSqlCommand psCommand = new PgSqlCommand();
            if (!EsContador)
            {
                psCommand = new PgSqlCommand("select idliquidacion, ingresos, egresos,  ventascontado, abonos, otrosingresos, gastos, compras, retencion_aval, retencion_bac, retencion_ficohsa, retencionimptoventasalestado, totalingresoneto, total_comisiones, retencion_ficohsa_otros from contabilidad.v5_sp_devuelve_liquidacion_resumen_sin_num_liquidacion(:sucursal, :fechaliquidacion, :p_cajaid)", psConnection);
                psCommand.Parameters.Add("fechaliquidacion", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
                psCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                psCommand.Parameters.Add("p_cajaid", PgSqlType.VarChar).Value = cajaid;
            }
            else
            {
                psCommand = new PgSqlCommand("select idliquidacion, ingresos, egresos,  ventascontado, abonos, otrosingresos, gastos, compras, retencion_aval, retencion_bac, retencion_ficohsa, retencionimptoventasalestado, totalingresoneto, total_comisiones, retencion_ficohsa_otros from contabilidad.v4_sp_devuelve_liquidacion_resumen_sin_num_liquidacion(:sucursal, :fechaliquidacion, :p_cajaid)", psConnection);
                psCommand.Parameters.Add("fechaliquidacion", PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
                psCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                psCommand.Parameters.Add("p_cajaid", PgSqlType.VarChar).Value = cajaid;
            }

            // If the query fails, the error is shown and the method returns before the reader is
            // used, so the text boxes keep their old values.
            PgSqlDataReader psDataReader = null;
            try
            {
                psDataReader = psCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("No se pudo cargar el detalle de Datos de la Liquidación!", ex);
                return;
            }

            // Only the first row is read. With no row, every text box keeps its previous value.
            if (psDataReader.Read())
            {
                txtIdLiquidacion.Value = psDataReader.GetInt32(0);
                txtIngresos.Value = psDataReader.GetDecimal(1);
                txtEgresos.Value = psDataReader.GetDecimal(2);
                txtVentasContado.Value = psDataReader.GetDecimal(3);
                txtAbonosCXC.Value = psDataReader.GetDecimal(4);
                txtOtrosIngresos.Value = psDataReader.GetDecimal(5);
                txtGastos.Value = psDataReader.GetDecimal(6);
                txtCompras.Value = psDataReader.GetDecimal(7);

                // Columns are read by position, so the select list above must keep this order.
                // Column 8, retencion_aval, is not copied into any control.
                txtRetencionISVBAC.Value = psDataReader.GetDecimal(9);
                txtRetencionISVFicohsa.Value = psDataReader.GetDecimal(10);
                txtImpuestoRetendioPorVentasAlEstado.Value = psDataReader.GetDecimal(11);
                txtTotalIngresoNeto1.Value = psDataReader.GetDecimal(12);
                txtTotalIngresosNeto2.Value = txtTotalIngresoNeto1.Value;
                // total_comisiones (column 13) goes into the sales-discount box, which SumarTodo
                // counts as an expense.
                txtDescuentoSobreVenta.Value = psDataReader.GetDecimal(13);
                txtRetencionISVFicohsaOtros.Value = psDataReader.GetDecimal(14);
            }
            psDataReader.Close();
        }
        /// <summary>
        /// True unlocks purchase and expense entry and the save buttons for a new settlement. False
        /// locks them and allows printing and undo.
        /// </summary>
        private void SetearControlesLiquidacion(Boolean bNuevaLiquidacion)
        {
            if (bNuevaLiquidacion)
            {
                txtCompras.Enabled = true;
                txtGastos.Enabled = true;
                cmdGuardarPagos.Enabled = true;
                cmdGuardarPendientes.Enabled = true;
                cmdImprimir.Enabled = false;
                cmdDesHacerTodo.Enabled = false;
            }
            else
            {
                txtCompras.Enabled = false;
                txtGastos.Enabled = false;
                cmdGuardarPagos.Enabled = false;
                cmdImprimir.Enabled = true;
                cmdDesHacerTodo.Enabled = true;

                // Locks only the rows that exist at this moment; rows added later are not
                // affected.
                foreach (UltraGridRow r in grdDetalleEfectivo.Rows)
                {
                    r.Activation = Activation.NoEdit;
                }

                foreach (UltraGridRow r in grPagosLiquidacion.Rows)
                {
                    r.Activation = Activation.NoEdit;
                }
            }
        }
        /// <summary>
        /// Adds montodetallado across the card, safe-box deposit, cheque, cash and deposit-slip
        /// grids. Every one of these grids must have that column, or the lookup throws. The total
        /// is returned as a boxed decimal so it can be assigned straight to a text box value.
        /// </summary>
        private object SumaTotalIngresosNetos()
        {
            decimal _SumaTotalIngresosNetos = 0;
            foreach (UltraGridRow r in grdTarjetaCredito.Rows)
            {
                _SumaTotalIngresosNetos += Convert.ToDecimal(r.Cells["montodetallado"].Value);
            }
            foreach (UltraGridRow r in grdDepositosCajaSeguridad.Rows)
            {
                _SumaTotalIngresosNetos += Convert.ToDecimal(r.Cells["montodetallado"].Value);
            }
            foreach (UltraGridRow r in grdDetalleCheques.Rows)
            {
                _SumaTotalIngresosNetos += Convert.ToDecimal(r.Cells["montodetallado"].Value);
            }
            foreach (UltraGridRow r in grdDetalleEfectivo.Rows)
            {
                _SumaTotalIngresosNetos += Convert.ToDecimal(r.Cells["montodetallado"].Value);
            }
            foreach (UltraGridRow r in grdHojasDepositos.Rows)
            {
                _SumaTotalIngresosNetos += Convert.ToDecimal(r.Cells["montodetallado"].Value);
            }
            return _SumaTotalIngresosNetos;
        }

        private void frmArqueoCaja2_Activated(object sender, EventArgs e)
        {
            cmbFechaLiquidacion.Focus();
        }

        /// <summary>
        /// Enter moves focus from the date to the register box, the next field needed before
        /// loading.
        /// </summary>
        private void cmbFechaLiquidacion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cbxCaja.Focus();
            }
        }

        /// <summary>
        /// Enter moves from purchases to expenses, and the expense box's Enter handler then moves
        /// on to the next-tab button.
        /// </summary>
        private void txtCompras_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtGastos.SelectAll();
                txtGastos.Focus();
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdSiguiente_Click(object sender, EventArgs e)
        {
            uTab.PerformAction(UltraTabControlAction.NextTab);
        }

        private void cmdAtras_Click(object sender, EventArgs e)
        {
            uTab.PerformAction(UltraTabControlAction.PrevTab);
        }

        private void grdDetalleEfectivo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter commits the current cell by entering edit mode and then moves down to the
                // next denomination row.
                grdDetalleEfectivo.PerformAction(UltraGridAction.EnterEditMode);
                grdDetalleEfectivo.PerformAction(UltraGridAction.NextRow);
            }
        }

        private void txtGastos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmdSiguiente.Focus();
            }
        }

        /// <summary>
        /// Keeps the payment row whose pago starts with GAS (in any case) equal to expenses plus
        /// purchases. Every pago value must be at least three characters long, because Substring(0,
        /// 3) throws otherwise.
        /// </summary>
        private void txtCompras_ValueChanged(object sender, EventArgs e)
        {

            foreach (UltraGridRow r in grPagosLiquidacion.Rows)
            {
                if (r.Cells["pago"].Value.ToString().ToUpper().Substring(0, 3) == "GAS")
                {
                    // Turns off these grid events while the amount is set in code, so the grid's
                    // own edit handlers do not react to the change, and turns them back on right
                    // after.
                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.RowUpdated, false);
                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.CellChange, false);
                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterExitEditMode, false);
                    
                    r.Cells["monto"].Value = Convert.ToDecimal(txtGastos.Value) + Convert.ToDecimal(txtCompras.Value);

                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.RowUpdated, true);
                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.CellChange, true);
                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterExitEditMode, true);
                }
            }

            SumarTodo();
        }

        /// <summary>
        /// Same as txtCompras_ValueChanged, so a change to either box updates the GAS row and the
        /// totals.
        /// </summary>
        private void txtGastos_ValueChanged(object sender, EventArgs e)
        {

            foreach (UltraGridRow r in grPagosLiquidacion.Rows)
            {
                if (r.Cells["pago"].Value.ToString().ToUpper().Substring(0, 3) == "GAS")
                {
                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.RowUpdated, false);
                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.CellChange, false);
                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterExitEditMode, false);

                    r.Cells["monto"].Value = Convert.ToDecimal(txtGastos.Value) + Convert.ToDecimal(txtCompras.Value);

                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.RowUpdated, true);
                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.CellChange, true);
                    this.grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterExitEditMode, true);
                }
            }
            SumarTodo();
        }

        /// <summary>
        /// After a cash count changes, the EFECTIVO payment row is updated first, so that SumarTodo
        /// works with the new figures.
        /// </summary>
        private void grdDetalleEfectivo_AfterCellUpdate(object sender, CellEventArgs e)
        {
            ActualizarEfectivoLiquidacion();
            SumarTodo();
        }

        /// <summary>
        /// Sets the amount of each payment row whose pago is exactly EFECTIVO (ignoring case) to
        /// the cash grid total.
        /// </summary>
        private void ActualizarEfectivoLiquidacion()
        {
            foreach (UltraGridRow r in grPagosLiquidacion.Rows)
            {
                if (r.Cells["pago"].Value.ToString().ToUpper() == "EFECTIVO")
                {
                    r.Cells["monto"].Value = SumarEfectivo();
                }
            }
        }

        /// <summary>
        /// Adds montodetallado across all cash denomination rows. With no rows it returns 0.
        /// </summary>
        private object SumarEfectivo()
        {
            decimal _TotalIngresos1 = 0;
            foreach (UltraGridRow r in grdDetalleEfectivo.Rows)
            {
                _TotalIngresos1 += Convert.ToDecimal(r.Cells["montodetallado"].Value);
            }
            return _TotalIngresos1;
        }
        /// <summary>
        /// Colors payment rows flagged as deposits light blue. A value that cannot be converted
        /// counts as not a deposit. Rows are only ever colored here, never reset.
        /// </summary>
        void pintar_depositos()
        {

            foreach (UltraGridRow r in grPagosLiquidacion.Rows)
            {

                bool bDeposito = false;
                try { bDeposito = Convert.ToBoolean(r.Cells["deposito"].Value); }
                catch { }

                if (bDeposito)
                {
                    r.Appearance.BackColor = Color.LightBlue;
                }
            }
        }

    }
}
