/*
 * Loads one branch's daily cash close from PostgreSQL into data tables and grids, keeps its totals
 * current while the user edits, and saves a new liquidation. CargarDatos checks whether a
 * liquidation already exists for sSucursal and the date in cmbFechaLiquidacion. If none exists, it
 * builds unsaved payment rows and leaves entry open. If one exists, it loads the saved rows and
 * locks the payments grid. Every query shares psConnection, sSucursal and the chosen date, and
 * edits in the cash and payment grids feed sumarefectivo and SumarTodo, which fill the summary
 * text boxes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using GrapeCity.ActiveReports;
using Galnelin;
using Infragistics.Win;
using System.Diagnostics;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinSchedule;

namespace Galnelin.CuentasxCobrar
{
	public partial class frmCorteDeCaja : System.Windows.Forms.Form
	{
		
			
		/// <summary>
		/// Defines the seven columns of the pending table. Clear only removes rows and keeps the
		/// columns, so calling this twice on the same table makes Columns.Add throw for a duplicate
		/// column name.
		/// </summary>
		private void setDataTablePendiente()
		{
			dtPendientes.Clear();
			dtPendientes.Columns.Add("idliquidacion",typeof(System.Int32));
			dtPendientes.Columns.Add("fechaliquidacion",typeof(System.DateTime));
			dtPendientes.Columns.Add("pago",typeof(System.String));
			dtPendientes.Columns.Add("monto",typeof(System.Decimal));
			dtPendientes.Columns.Add("deposito",typeof(System.Boolean));
			dtPendientes.Columns.Add("pendiente",typeof(System.Boolean));
			dtPendientes.Columns.Add("numerotransaccion",typeof(System.Int32));
		}
		
	
		private void fCargarCuentasBancarias()
		{
			// Joins each active account to its bank, upper-cases the bank's short name and sorts
			// by bank and then account number. Rows already in the typed table are not removed
			// before Fill.
			PgSqlDataAdapter da = new PgSqlDataAdapter("select numerocuenta,cb.codigobanco,upper(nombrecorto) as bancodescripcion from public.b_cuentasbancarias cb, " +
				"	   public.b_banco b where b.codigobanco = cb.codigobanco and" +
				"		inactiva = false order by b.nombrecorto,numerocuenta",psConnection);
			
                da.Fill(dsCorteCaja1.cuentasbancarias);
		}
		
		/// <summary>
		/// When bLiquidacion() is false, every denomination is loaded with a total of 0 so the user
		/// can type amounts. Otherwise the saved amounts are loaded for the id in txtIdLiquidacion,
		/// which must already be set, and the cash total is recomputed from them.
		/// </summary>
		private void fCargarDesgloseEfectivo()
		{
			if (!bLiquidacion())
            {
                dtDesglose.Clear();
                PgSqlDataAdapter da = new PgSqlDataAdapter("select idtipo,descripcion,0 as total from contabilidad.desglosedelefectivo order by idtipo", psConnection);
				
				
                da.Fill(dtDesglose);
                grDesgloseEfectivo.DataSource = dtDesglose;

			}
			else
			{
                dtDesglose.Clear();
                PgSqlDataAdapter da = new PgSqlDataAdapter("select de.idtipo, dge.descripcion, monto as total from contabilidad.detalleefectivoliquidacion de, contabilidad.desglosedelefectivo dge where de.idtipo = dge.idtipo and idliquidacion = :liquidacion order by idtipo",psConnection);
				da.SelectCommand.Parameters.Add("liquidacion",PgSqlType.Int).Value = txtIdLiquidacion.Value;
				
                da.Fill(dtDesglose);
                grDesgloseEfectivo.DataSource = dtDesglose;
				sumarefectivo();
			}
			
		}
		
		
		/// <summary>
		/// Reads only the first row the function returns and uses columns 0, 1 and 2. If no row
		/// comes back, the three text boxes keep their previous values.
		/// </summary>
		private void fVentas()
		{
			PgSqlCommand cmd = new PgSqlCommand("select ventas,abonos,valor1,valor1,valor2,valor3 from contabilidad.sp_devuelve_ventas_abonos(:fecha,:sucursal)",psConnection);
			cmd.Parameters.Add("fecha",PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
			cmd.Parameters.Add("sucursal",PgSqlType.VarChar).Value = sSucursal;
			
			PgSqlDataReader reader = cmd.ExecuteReader();
			
			if (reader.Read())
			{
				txtVentas.Value = reader.GetDecimal(0);
                txtAbonos.Value = reader.GetDecimal(1);
                txtVentasCredito.Value = reader.GetDecimal(2);
			}
			
			reader.Close();
		
		}
		
		/// <summary>
		/// Clears the table and refills it from the stored function for the chosen date and branch.
		/// CargarDepositosNCProForma and fLlenarVales below follow the same pattern.
		/// </summary>
		private void fLlenarFacturasEntran()
		{
			PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.sp_devuelve_facturas_entran (:fecha, :sucursal) ",psConnection);
			cmd.Parameters.Add("fecha",PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
			cmd.Parameters.Add("sucursal",PgSqlType.VarChar).Value = sSucursal;
			
			PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
			dtFacturasEntran.Clear();
			da.Fill(dtFacturasEntran);
			
		}
		
		private void CargarDepositosNCProForma()
		{
			PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.b_devuelve_depositos_nc_proforma (:fecha, :sucursal)",psConnection);
			cmd.Parameters.Add("fecha",PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
			cmd.Parameters.Add("sucursal",PgSqlType.VarChar).Value = sSucursal;
			PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
			
            dsCorteCaja1.detallecuentas.Clear();
            da.Fill(dsCorteCaja1.detallecuentas);
		}
		
		private void fLlenarVales()
		{
			PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.sp_devuelve_desglose_vales (:fecha, :sucursal)",psConnection);
			cmd.Parameters.Add("fecha",PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
			cmd.Parameters.Add("sucursal",PgSqlType.VarChar).Value = sSucursal;
			PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
			dtVales.Clear();
            da.Fill(dtVales);
		}
		

		

		

		private void CargarPendientes()
		{
			

		}
	
		private void ActualizarEfectivoLiquidacion()
		{
			// Copies the cash total into the monto of every payment row whose pago reads EFECTIVO,
			// compared without regard to case, so the cash payment line matches the breakdown
			// grid.
			foreach (UltraGridRow r in grPagosLiquidacion.Rows)
			{
				if (r.Cells["pago"].Value.ToString().ToUpper() == "EFECTIVO")
				{
					r.Cells["monto"].Value = txTotaltMontoEfectivo.Value;
				}
			}
		}
		
		/// <summary>
		/// Adds the total column of every denomination row and stores the sum in
		/// txTotaltMontoEfectivo, which ActualizarEfectivoLiquidacion, SumarTodo and the save
		/// checks read.
		/// </summary>
		private void sumarefectivo()
		{
			decimal sumaefectivo = 0;
			foreach (UltraGridRow ug in grDesgloseEfectivo.Rows)
			{
				// A DBNull or null cell counts as 0, so blank denominations add
				// nothing.
				if (!(ug.Cells["total"].Value is DBNull))
					sumaefectivo +=  Convert.ToDecimal(ug.Cells["total"].Value);
			}
			txTotaltMontoEfectivo.Value = sumaefectivo;
			
		}

		/// <summary>
		/// Picks one of two modes for the branch and date: an editable new close or a read-only
		/// saved close.
		/// </summary>
		private void CargarDatos()
		{			
			PgSqlCommand cmd = new PgSqlCommand("select idliquidacion from contabilidad.liquidacion where sucursal = :sucursal and fechaliquidacion = :fecha",psConnection);
			cmd.Parameters.Add("sucursal",PgSqlType.VarChar).Value = sSucursal;
			cmd.Parameters.Add("fecha",PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
			
			// A null scalar means no liquidation row matches the branch and date. Candidate
			// payments are then generated, gastos, compras and saving are enabled, and printing is
			// disabled.
			if (cmd.ExecuteScalar() == null)
			{
				CargaPagosLiquidacion();
				CargarDetallePendienteLiquidacion();
				txtCompras.Enabled = true;
				txtGastos.Enabled = true;
				cmdGuardarPagos.Enabled = true;
				cmdImprimir.Enabled = false;

            }
			else
			{
				// Runs the same query again to get the existing id, which is shown in
				// txtIdLiquidacion and passed to the detail loaders.
				object idLiquidacion =  cmd.ExecuteScalar();
				txtIdLiquidacion.Value = idLiquidacion;
				CargarGastosyCompras(idLiquidacion);

				CargarDetallePagosLiquidacion(idLiquidacion);
				
				// Disables the rows just loaded, so a saved close cannot be edited until
				// cmdProcesadorDocumentos_Click sets AllowUpdate.
				DesHabilitarGridPagoLiquidaciones();
				CargarDetallePendienteLiquidacion();
				txtCompras.Enabled = false;
				txtGastos.Enabled = false;
				cmdGuardarPagos.Enabled = false;
				cmdImprimir.Enabled = true;
			}
		}
		
		/// <summary>
		/// Only the first liquidaciondetalle row for the id is read. Column 0 goes to gastos and
		/// column 1 to compras.
		/// </summary>
		private void CargarGastosyCompras(object idliquidacion)
		{
			PgSqlCommand cmd = new PgSqlCommand("select gastosycompras,compras from contabilidad.liquidaciondetalle where idliquidacion = :idliquidacion",psConnection);
			
			cmd.Parameters.Add("idliquidacion",PgSqlType.Int).Value = idliquidacion;
			
			PgSqlDataReader reader = cmd.ExecuteReader();
			
			if (reader.Read())
			{
				txtGastos.Value =  reader.GetDecimal(0);
				txtCompras.Value = reader.GetDecimal(1);
			}
			
			reader.Close();
		}
		
		private void DesHabilitarGridPagoLiquidaciones()
		{
			foreach (UltraGridRow r in grPagosLiquidacion.Rows)
			{
				r.Activation = Activation.Disabled;
			}
		}
		
		/// <summary>
		/// Pending items are loaded by branch only, with no date, in both modes of CargarDatos.
		/// </summary>
		private void CargarDetallePendienteLiquidacion()
		{
			
			PgSqlDataAdapter da = new PgSqlDataAdapter("select * from contabilidad.sp_devuelve_pendientes_liquidacion(:sucursal)",psConnection);
			da.SelectCommand.Parameters.Add("sucursal",PgSqlType.VarChar).Value = sSucursal;
			
			dtPendientes.Clear();
			da.Fill(dtPendientes);
			
		}
		
		private void CargarDetallePagosLiquidacion(object idliquidacion)
		{
			
			PgSqlDataAdapter da = new PgSqlDataAdapter("select * from contabilidad.sp_devuelve_pagos_liquidacion(:idliquidacion)",psConnection);
			da.SelectCommand.Parameters.Add("idliquidacion",PgSqlType.Int).Value = idliquidacion;
			
			dtPagosLiquidacion.Clear();
			da.Fill(dtPagosLiquidacion);
			
		}
		

		/// <summary>
		/// Builds unsaved payment rows. idliquidacion is fixed at 0, and the date is placed in the
		/// SQL text as a short date string in the current culture. The cash total sent as the
		/// efectivo parameter is whatever txTotaltMontoEfectivo holds at the moment of the call.
		/// </summary>
		private void CargaPagosLiquidacion()
		{
			PgSqlCommand cmd = new PgSqlCommand("select 0 as idliquidacion,'"+Convert.ToDateTime(cmbFechaLiquidacion.Value).ToShortDateString()+"' as fechaliquidacion,  * from contabilidad.b_devuelve_pago_liquidacion (:fecha, :sucursal,:efectivo)",psConnection);
			
			cmd.Parameters.Add("fecha",PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
			cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
			cmd.Parameters.Add("efectivo", PgSqlType.Numeric).Value = txTotaltMontoEfectivo.Value;
			
			PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
			dtPagosLiquidacion.Clear();
			da.Fill(dtPagosLiquidacion);			
		}
		
		private void CargarSucursales()
		{
			// Lists active branches except code '00' and preselects the current sSucursal, so that
			// value must be among the codes returned.
			PgSqlDataAdapter da = new PgSqlDataAdapter("select sucursal,descripcion from public.localidades where activa = true and sucursal != '00' order by sucursal",psConnection);
			DataTable dt = new DataTable("dtS");
			da.Fill(dt);
			
			cmbSucursal.DataSource = dt;
			cmbSucursal.ValueMember = "sucursal";
			cmbSucursal.DisplayMember = "descripcion";
			cmbSucursal.Value = sSucursal;
		}
		
		/// <summary>
		/// Any committed change in a payment row, such as deposito, pendiente or monto, recomputes
		/// all summary totals.
		/// </summary>
		void grPagosLiquidacion_AfterCellUpdate(object sender, CellEventArgs e)
		{
			SumarTodo();
		}
		
		void grPagosLiquidacion_KeyDown(object sender, KeyEventArgs e)
		{

		}
		
		/// <summary>
		/// Keeps each payment row in one of two states: a deposit linked to a transaction number
		/// with pendiente false, or pending with deposito false and transaction number 0. The
		/// handler reads e.Cell.Text because it carries the edit in progress.
		/// </summary>
		void grPagosLiquidacion_CellChange(object sender, CellEventArgs e)
		{
			if (grPagosLiquidacion.ActiveCell.Column.Key == "deposito")
			{
				// Checking deposito opens the transaction search dialog. Choosing a transaction
				// links it to the row, and cancelling returns the row to the pending state.
				if (Convert.ToBoolean(e.Cell.Text) == true)
				{
					MarcarLosDepositosSeleccionadosPagos();
					frmBuscarTransaccionDeposito f = new frmBuscarTransaccionDeposito(dsCorteCaja1, psConnection, sSucursal,(DateTime)cmbFechaLiquidacion.Value);
					
					if(f.ShowDialog(this) != DialogResult.Cancel)
					{
						
						grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = f.numerotransaccionseleccionada;
						grPagosLiquidacion.ActiveRow.Cells["pendiente"].Value = false;
					}
					else
					{
						grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = 0;
						grPagosLiquidacion.ActiveRow.Cells["pendiente"].Value = true;
						grPagosLiquidacion.ActiveRow.Cells["deposito"].Value = false;
					}
				}
				else
				{
					grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = 0;
					grPagosLiquidacion.ActiveRow.Cells["pendiente"].Value = true;
					grPagosLiquidacion.ActiveRow.Cells["deposito"].Value = false;
				}
				
			}
			
			if (grPagosLiquidacion.ActiveCell.Column.Key == "pendiente")
			{
				// Checking pendiente clears the deposit link. Unchecking it marks the row as a
				// deposit and opens the same search dialog, with the same result on OK or on
				// cancel as the deposito branch.
				if (Convert.ToBoolean(e.Cell.Text) == true)
				{
					grPagosLiquidacion.ActiveRow.Cells["deposito"].Value = false;
					grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = 0;
				}
				else
				{
					grPagosLiquidacion.ActiveRow.Cells["deposito"].Value = true;
				
					MarcarLosDepositosSeleccionadosPagos();
					frmBuscarTransaccionDeposito f = new frmBuscarTransaccionDeposito(dsCorteCaja1, psConnection, sSucursal, (DateTime)cmbFechaLiquidacion.Value);
					
					if(f.ShowDialog(this) != DialogResult.Cancel)
					{
						
						grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = f.numerotransaccionseleccionada;
						grPagosLiquidacion.ActiveRow.Cells["pendiente"].Value = false;
					}
					else
					{
						grPagosLiquidacion.ActiveRow.Cells["numerotransaccion"].Value = 0;
						grPagosLiquidacion.ActiveRow.Cells["pendiente"].Value = true;
						grPagosLiquidacion.ActiveRow.Cells["deposito"].Value = false;
					}
				}
			}
		}
		
		
		
		private void MarcarLosDepositosSeleccionadosPagos()
		{
			
			
			
		}
		
		private void MarcarLosDepositosSeleccionadosPendientes()
		{
			
			
			
		}


		/// <summary>
		/// Enter on the date moves focus to the load button, and the handlers that follow chain
		/// Enter from ventas to abonos to the cash grid.
		/// </summary>
		void cmbFechaLiquidacion_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				cmdCargarLiquidacion.Focus();
			}
		}

		void txtVentas_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				txtAbonos.SelectAll();
				txtAbonos.Focus();
			}
		}
		
		void txtAbonos_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				grDesgloseEfectivo.Focus();
			}
		}
		
		void frmCorteDeCaja_Activated(object sender, EventArgs e)
		{
			cmbFechaLiquidacion.Focus();
		}
		
		/// <summary>
		/// Only edits to the total column matter. The cash sum is computed first because SumarTodo
		/// and ActualizarEfectivoLiquidacion both read txTotaltMontoEfectivo.
		/// </summary>
		void grDesgloseEfectivo_AfterCellUpdate(object sender, CellEventArgs e)
		{
			if (e.Cell.Column.Key == "total")
			{
				sumarefectivo();
				SumarTodo();
				ActualizarEfectivoLiquidacion();
			}
		}
		
		void grDesgloseEfectivo_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter moves one cell down and opens it for editing, so denominations can be
				// typed one after another.
				grDesgloseEfectivo.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell,false,false);
				grDesgloseEfectivo.PerformAction(UltraGridAction.EnterEditMode,false,false);	
			}
		}
		
		void cmbFechaLiquidacion_Leave(object sender, EventArgs e)
		{

		}
		
		private void CargarComisiones()
		{
			// The range runs from the chosen date to the next day, which covers one day.
			cDetalleComisiones1.FechaDesde = Convert.ToDateTime(cmbFechaLiquidacion.Value);
			cDetalleComisiones1.FechaHasta = Convert.ToDateTime(cmbFechaLiquidacion.Value).AddDays(1);
			cDetalleComisiones1.CargarComisiones();
		}
		
		private void CargarVales()
		{
			// Converts each vale to local currency and rounds to two decimals, so 100 at a rate of
			// 36.5 gives 3650.00. Inner joins leave out any vale whose cashier, authorising
			// employee or bank has no matching row.
			PgSqlCommand cmd = new PgSqlCommand("SELECT val.numerotransaccion, " + 
				"		 val.fecha, " + 
				"		 round(val.monto * val.tasacambio,2) as monto, " + 
				"		 val.tipo, " + 
				"		 val.numerocuenta, " + 
				" 		 b.nombrecorto, " + 
				"		 caj.nombrecajero, " + 
				"		 emp.primernombre || ' ' || emp.primerapellido as nombrejefe " + 
				"FROM CONTABILIDAD.vales val, " + 
				"	   public.cajeros caj, " + 
				"	   planilla.empleados emp, " + 
				"	   public.b_banco b "+ 
				"where val.entregadopor = caj.codigocajero and" + 
				"		b.codigobanco = val.codigobanco and " +
				"		emp.codigopublico = val.autorizadopor and val.fecha = :fecha and val.sucursal = :sucursal",psConnection);
			
			cmd.Parameters.Add("fecha",PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
			cmd.Parameters.Add("sucursal",PgSqlType.VarChar).Value = sSucursal;
			
			PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
            dtVale.Clear();
			da.Fill(dtVale);
			
		}
		
		
		/// <summary>
		/// Column 1 is what should have come in: ventas plus abonos, less deposits and cheques.
		/// Column 2 is what is accounted for: cash, cards, vales, gastos and compras. The
		/// difference is column 2 minus column 1. For example, ventas 1000 and abonos 200 with no
		/// deposits or cheques give column 1 = 1200, and cash 900 with cards 300 give column 2 =
		/// 1200, so the difference is 0.
		/// </summary>
		private void SumarTodo()
		{
			
			txtSuman.Value = Convert.ToDecimal(txtVentas.Value) + Convert.ToDecimal(txtAbonos.Value);
			
			txtCheques.Value = sumarcheques();
			txtDepositos.Value = sumadepositos();
			// The deposited cheque and vale sums must be filled before the later lines, because
			// sumarvales reads txtValDepositados.
			txtChkDepositados.Value = sumachkdepositados();
			txtValDepositados.Value = sumavaldepositados();
			
			// Leaves only the cheques that were not deposited. Column 1 subtracts this figure plus
			// txtChkDepositados, so all cheques are taken off once: 500 in cheques with 200
			// deposited gives 300 + 200 = 500.
			txtCheques.Value = Convert.ToDecimal(txtCheques.Value) - Convert.ToDecimal(txtChkDepositados.Value);
			txtValesBanco.Value = Convert.ToDecimal(txtValesBanco.Value) - Convert.ToDecimal(txtValDepositados.Value);
			
			// sumarvales returns the vale grid total less deposited vales, and column 2 adds
			// txtValDepositados back in, so column 2 carries the full vale grid total.
			txtValesBanco.Value = sumarvales();
			txtTarjetaCredito.Value = sumartarjetacredito();
			
			txtTotalColumna1.Value = Convert.ToDecimal(txtSuman.Value) - Convert.ToDecimal(txtDepositos.Value) - Convert.ToDecimal(txtCheques.Value) - Convert.ToDecimal(txtChkDepositados.Value);	
			txtTotalColumna2.Value = Convert.ToDecimal(txTotaltMontoEfectivo.Value) + Convert.ToDecimal(txtTarjetaCredito.Value) + Convert.ToDecimal(txtValesBanco.Value) + Convert.ToDecimal(txtValDepositados.Value) + Convert.ToDecimal(txtGastos.Value) + Convert.ToDecimal(txtCompras.Value);

			txttotaldiferencia.Value = Convert.ToDecimal(txtTotalColumna2.Value) - Convert.ToDecimal(txtTotalColumna1.Value);
		}
		
		/// <summary>
		/// Adds the monto of rows marked deposito whose pago starts with VAL, compared without
		/// regard to case. The next helpers apply the same first-three-letters test with CHK, GAS
		/// and DEP. A pago shorter than three characters makes Substring throw.
		/// </summary>
		private object sumavaldepositados()
		{
			decimal total = 0;
			
			foreach (UltraGridRow r in grPagosLiquidacion.Rows)
			{
				if (Convert.ToBoolean(r.Cells["deposito"].Value)== true && r.Cells["pago"].Value.ToString().ToUpper().Substring(0,3) == "VAL")
				{
					total += Convert.ToDecimal(r.Cells["monto"].Value);				
				}
				
			}
			
			return total;
			
		}
		private object sumachkdepositados()
		{
			decimal total = 0;
			
			foreach (UltraGridRow r in grPagosLiquidacion.Rows)
			{
				if (Convert.ToBoolean(r.Cells["deposito"].Value)== true && r.Cells["pago"].Value.ToString().ToUpper().Substring(0,3) == "CHK")
				{
					total += Convert.ToDecimal(r.Cells["monto"].Value);				
				}
				
			}
			
			return total;
			
		}
		
		private object sumargastos()
		{
			decimal total = 0;
			
			foreach (UltraGridRow r in grPagosLiquidacion.Rows)
			{
				if (r.Cells["pago"].Value.ToString().ToUpper().Substring(0,3) == "GAS")
				{
					total += Convert.ToDecimal(r.Cells["monto"].Value);				
				}
				
			}
			
			return total;
		}
		
		private object sumartarjetacredito()
		{
			decimal tc = 0;
			foreach (UltraGridRow r in grTarjetas.Rows)
			{
				tc += Convert.ToDecimal(r.Cells["total"].Value);
			}
			return tc;
		}
		
		private object sumarvales()
		{
			decimal valores = 0;
			foreach (UltraGridRow r in grdVales.Rows)
			{
				valores += Convert.ToDecimal(r.Cells["total"].Value);
			}
			
			return valores - Convert.ToDecimal(txtValDepositados.Value);
		}
		
		private object sumadepositos()
		{
			decimal total = 0;
			
			foreach (UltraGridRow r in grPagosLiquidacion.Rows)
			{
				if (Convert.ToBoolean(r.Cells["deposito"].Value) && r.Cells["pago"].Value.ToString().ToUpper().Substring(0,3) == "DEP")
				{
					total += Convert.ToDecimal(r.Cells["monto"].Value);				
				}
				
			}
			
			return total;
		}
		
		/// <summary>
		/// Counts every CHK row, deposited or not. SumarTodo then splits out the deposited part.
		/// </summary>
		private object sumarcheques()
		{
			
			decimal total = 0;
			
			foreach (UltraGridRow r in grPagosLiquidacion.Rows)
			{
				if (r.Cells["pago"].Value.ToString().ToUpper().Substring(0,3) == "CHK")
				{
					total += Convert.ToDecimal(r.Cells["monto"].Value);				
				}
				
			}
			
			return total;
		}
		
		private void fLlenarTarjetas()
		{
			// The idtipo column is the constant 0, which gives the table the same idtipo,
			// descripcion and total columns as the cash breakdown.
			PgSqlDataAdapter da = new PgSqlDataAdapter("select 0 as idtipo,descripcion,monto as total from contabilidad.sp_devuelve_documento (:fecha, :sucursal, 1)",psConnection);
			da.SelectCommand.Parameters.Add("fecha",PgSqlType.Date).Value = cmbFechaLiquidacion.Value;
			da.SelectCommand.Parameters.Add("sucursal",PgSqlType.VarChar).Value = sSucursal;
			dtTarjetas.Clear();
            da.Fill(dtTarjetas);
		}
		
		
		/// <summary>
		/// Checks run in this order: there are payment rows, the cash breakdown is not all zero,
		/// the user confirms, and the cash total is not zero. Only then does the save proceed.
		/// </summary>
		void cmdProcesadorDocumentos_Click(object sender, EventArgs e)
		{
			if (grPagosLiquidacion.Rows.Count == 0)
			{
				MessageBox.Show("Nada que guardar!!");
				return;
			}
			
			if (detallefectivoencero())
			{
				MessageBox.Show("Revise el cuadro del detalle del efectivo!");
				return;
			}
			
			if (MessageBox.Show("Esta seguro de realizar esta operacion!!!","GALNELIN",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button2)== DialogResult.No)
				return;
			
			if (Convert.ToDecimal(txTotaltMontoEfectivo.Value) == 0)
			{
				MessageBox.Show("Por favor detalle el efectivo!!!");
				return;
			}
			
			if (!bLiquidacion())
			{
				
				// The header is created first because its id keys the payments, detail and cash
				// rows. These calls run between BeginTransaction and Commit, and an exception from
				// any of them leads to Rollback with the error shown.
				PgSqlTransaction trans = psConnection.BeginTransaction();
				
				try
				{
					int id = CrearNuevoEncabezadoLiquidacion();
					
					GuardarPagosLiquidacion(id);
					GuardarDetalleLiquidacion(id);
					GuardarDetalleEfectivo(id);
					
					trans.Commit();
					
					MessageBox.Show("Transaccion Realizada Satisfactoriamente!!!");
					
					// Recargar los datos de nuevo en el grid
					dtPagosLiquidacion.Clear();
                    // Reloads the saved rows under the new id and switches the form to the
                    // read-only state that CargarDatos uses for an existing close.
                    CargarDetallePagosLiquidacion(id);
                    
					CargarDetallePendienteLiquidacion();
					
					txtIdLiquidacion.Value = id;
					cmdGuardarPagos.Enabled = false;
                    cmdImprimir.Enabled = true;
					
					DesHabilitarGridPagoLiquidaciones();
					
				}
				catch (Exception ex)
				{
					trans.Rollback();
					MessageBox.Show("un Error Ocurrio!!" + ex.Message + ex.Source + ex.StackTrace);
				}
			}
			else
			{
				// For a close that already exists, this button reopens the payments grid for
				// editing and re-enables saving, without writing anything.
				grPagosLiquidacion.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
				cmdGuardarPagos.Enabled = true;
			}
		}
		
		/// <summary>
		/// Returns true when the denomination totals add up to zero, with DBNull cells skipped.
		/// Amounts that cancel out, such as 50 and -50, also count as zero.
		/// </summary>
		private bool detallefectivoencero()
		{
			decimal total = 0;
			
			foreach (UltraGridRow row in grDesgloseEfectivo.Rows)
			{
				if (!(row.Cells["total"].Value is DBNull))
					total += Convert.ToDecimal(row.Cells["total"].Value);
			}
			
			if (total != 0)
			{
				return false;
			}
			else
			{
				return true;
			}
			
		}
		
		
		
		private void PreguntarPorContabilzacion()
		{
			// A close that has already been posted only shows a message. Otherwise, on Yes the
			// posting form opens as a non-modal child of the same MDI parent for the branch and
			// date.
			if (bLiquidacionContabilizada(txtIdLiquidacion.Value))
			{
				MessageBox.Show("Liquidacion Contabilizada!!!");
				return;
			}
			
			if (MessageBox.Show("Desea Contabilizar este dia?","GALNELIN",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				frmPartidaDeVentasNew f = new frmPartidaDeVentasNew(psConnection,sSucursal,(DateTime)cmbFechaLiquidacion.Value);
				f.MdiParent = MdiParent;
				f.Show();
			}
		}
	}
}
