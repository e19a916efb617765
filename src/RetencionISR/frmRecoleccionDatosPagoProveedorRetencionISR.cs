/*
 * Gathers the data for one supplier payment in a WinForms dialog: the amount paid, whether it is
 * exempt from sales tax, whether ISR is withheld, and how the payment is spread over the
 * supplier's open documents. The constructor loads the supplier and branch records and fills the
 * grid from `sp_devuelve_saldos_cxp`. Editing the amount, the exemption option or the withholding
 * option runs `Recalcular`, which recomputes the taxable base, the withheld amount and the cheque
 * total, then reloads the grid. Grid edit events check each payment against the invoice balance
 * and the amount not yet applied. Aceptar becomes enabled only when that pending amount is zero or
 * equals the full payment. A caller then runs `SalvarDatos` to post the payments and, when
 * withholding applies, the withholding voucher.
 */
using System;
using Galnelin.Core;
using Galnelin.Core_PgSql;
using Devart;
using Devart.Data;
using Devart.Data.PostgreSql;	
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Core.DataBaseObjectFinder;


namespace Galnelin.CuentasxCobrar.RetencionISR
{
	/// <summary>
	/// Payment and ISR-withholding capture form for one supplier at one branch, working over a
	/// single shared PostgreSQL connection.
	/// </summary>
	public class frmRecoleccionDatosPagoProveedorRetencionISR : System.Windows.Forms.Form
	{		

		/// <summary>
		/// Shared by every query and insert in the form; the form neither opens nor closes it.
		/// </summary>
		private PgSqlConnection psConnection;
		private string sSucursal;
		private string sCodigoProveedor;
		/// <summary>
		/// Supplier record loaded once in the constructor; supplies the withholding flag, its
		/// expiry date, the name and the RTN.
		/// </summary>
		private Proveedor pProveedor;
		/// <summary>
		/// Branch record that supplies the sales-tax rate and the ISR withholding percentage.
		/// </summary>
		private Sucursal soSucursal;

		/// <summary>
		/// Set by `SalvarDatos`: the id returned by the voucher insert, or 0 when no voucher is
		/// written.
		/// </summary>
		public int ComprobanteID;		
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCodigoProveedor;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoTotalCompra;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.Misc.UltraButton cmdLimpiar;
		private Infragistics.Win.Misc.UltraButton cmdAceptar;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPorcentajeRetencionISR;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.Misc.UltraLabel ultraLabel13;
		private Infragistics.Win.Misc.UltraLabel ultraLabel12;
		private Infragistics.Win.Misc.UltraLabel ultraLabel14;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotalGravado;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaVencimiento;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRTN;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel15;
		public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaPago;
		public Infragistics.Win.UltraWinEditors.UltraOptionSet opAplicarRetencion;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor txtObservaciones;
		public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoTotalCheque;
		public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoRetenidoISR;
		public Infragistics.Win.UltraWinEditors.UltraOptionSet opExcentoISV;
		public Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreProveedor;
		public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSalgoPendienteAcreditar;
		/// <summary>
		/// Hidden copy of the supplier's withholding flag; the amount handler reads it because
		/// `opAplicarRetencion` is overwritten as the amount changes.
		/// </summary>
		public Infragistics.Win.UltraWinEditors.UltraOptionSet opRetenerDB;
		private Infragistics.Win.Misc.UltraLabel ultraLabel16;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTipoDocumento;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroDocumento;
		private Infragistics.Win.Misc.UltraLabel ultraLabel17;
		/// <summary>
		/// Backing table for `grDetalle`; `CargarDocumentosPendientes` clears and refills it.
		/// </summary>
		private System.Data.DataTable dtDatos = new System.Data.DataTable("Dt1");
		
		/// <summary>
		/// Needs a usable connection and existing supplier and branch codes, because every later
		/// handler reads the records loaded here.
		/// </summary>
		public frmRecoleccionDatosPagoProveedorRetencionISR(PgSqlConnection pConnection, string pSucursal, string pCodigoProveedor)
		{			
			InitializeComponent();

			// Binding the grid before the first fill makes the loaded rows appear without a
			// rebind.
			grDetalle.DataSource = dtDatos;		

			psConnection = pConnection;			
			sSucursal = pSucursal;
			sCodigoProveedor = pCodigoProveedor;
			
			pProveedor = new Proveedor(psConnection);
			pProveedor.RecuperarRegistro(pCodigoProveedor);

			soSucursal = new Sucursal(psConnection);
			soSucursal.RecuperarRegistro(pSucursal);

			txtPorcentajeRetencionISR.Value = soSucursal.Porcentaje_Retencion_ISR_Proveedores;
			cmbFechaVencimiento.Value = pProveedor.FechaVencimientoRetencion;
			// The same flag seeds both option sets; only `opAplicarRetencion` is changed
			// afterwards.
			opRetenerDB.Value = pProveedor.RetenerISR;
			opAplicarRetencion.Value = pProveedor.RetenerISR;
			txtNombreProveedor.Value = pProveedor.NombreEmpresa;
			txtRTN.Value = pProveedor.Rtn;
			                       
			CargarDocumentosPendientes();

			// For a withholding supplier, the option is set from the expiry date and locked: true
			// when the date is earlier than today, otherwise false. For any other supplier it
			// stays as loaded and is locked.
			if ((bool)opAplicarRetencion.Value)
			{
				//DETERMINA SI EL RETENER ES VIGENTE O YA SE VENCIO LA FECHA PARA RETENER ISR
				if (((DateTime)cmbFechaVencimiento.Value).Date < Tools.Now(psConnection).Date)
				{
					// Changing this value raises `ValueChanged`, which runs `Recalcular` against
					// the amount entered so far.
					opAplicarRetencion.Value = true;
					opAplicarRetencion.Enabled = false;
				}
				else
				{
					opAplicarRetencion.Value = false;					
					opAplicarRetencion.Enabled = false;

				}
			}//END IF
			else
			{
				//SI NO ES RETENEDOR ISR ENTONCES NO PUEDE RETENER ISR				
				opAplicarRetencion.Enabled = false;
			}
			
		}
		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Runs on every activation, so returning to the dialog always puts the cursor back on the
		/// payment amount.
		/// </summary>
		private void frmRecoleccionDatosPagoProveedorRetencionISR_Activated(object sender, System.EventArgs e)
		{
			this.txtMontoTotalCompra.Focus();
		}

		/// <summary>
		/// Re-decides withholding whenever the amount changes. Amounts up to 4000 with an expiry
		/// date earlier than today leave the option on and editable. Larger amounts under the same
		/// date keep it on but locked. An expiry of today or later, or a non-withholding supplier,
		/// forces it off and locks it.
		/// </summary>
		private void txtMontoTotalCompra_ValueChanged(object sender, System.EventArgs e)
		{
			//DETERMINA SI ES RETENEDOR ISR
			if ((bool)opRetenerDB.Value)
			{		
				//DETERMINA SI EL PROVEEDOR TIENE UN MONTO MENOR O IGUAL A CUATRO MIL (4000) PARA APLICAR RETENCION ISR
				if (Convert.ToDecimal(txtMontoTotalCompra.Value) <= (decimal)4000)
				{
					//DETERMINA SI EL RETENER ES VIGENTE O YA SE VENCIO LA FECHA PARA RETENER ISR
					if (((DateTime)cmbFechaVencimiento.Value).Date < Tools.Now(psConnection).Date)
					{
						opAplicarRetencion.Value = true;
						opAplicarRetencion.Enabled = true;
					}
					else
					{
						opAplicarRetencion.Value = false;
						opAplicarRetencion.Enabled = false;
					}
				}
				else
				{
					//DETERMINA SI EL RETENER ES VIGENTE O YA SE VENCIO LA FECHA PARA RETENER ISR
					if (((DateTime)cmbFechaVencimiento.Value).Date < Tools.Now(psConnection).Date)
					{
						opAplicarRetencion.Value = true;
						opAplicarRetencion.Enabled = false;
					}
					else
					{
						opAplicarRetencion.Value = false;
						opAplicarRetencion.Enabled = false;
					}
				}
			}//END IF
			else
			{
				//SI NO ES RETENEDOR ISR ENTONCES NO PUEDE RETENER ISR
				opAplicarRetencion.Value = false;
				opAplicarRetencion.Enabled = false;
			}

			// Runs even when the option value did not change, so the totals always follow the new
			// amount.
			Recalcular();
		}

		/// <summary>
		/// Derives the taxable base, the withheld ISR and the cheque total from the payment amount.
		/// It then reloads the pending documents, which drops any payments already typed into the
		/// grid.
		/// </summary>
		private void Recalcular()
		{
			decimal vdMontoISV = 0;

			if (Convert.ToBoolean(opExcentoISV.Value))
			{
				vdMontoISV = 0;
			}
			else
			{
				// Removes the sales tax included in the amount. With `Impuesto` 15 and an amount
				// of 1150: 1150 / 1.15 = 1000.00, so the tax is 150.
				vdMontoISV = Convert.ToDecimal(txtMontoTotalCompra.Value) - Math.Round((Convert.ToDecimal(txtMontoTotalCompra.Value) / (1 + Math.Round(Convert.ToDecimal(soSucursal.Impuesto) / 100, 2))), 2);
			}

			//DETEMINA SI SE PUEDE RETENER EL ISR
			if ((bool)opAplicarRetencion.Value)
			{
				
				// Continuing the example with a percentage of 1: base 1000, withheld 10.00, cheque
				// 1140.
				txtTotalGravado.Value = Convert.ToDecimal(txtMontoTotalCompra.Value) - vdMontoISV;
				// The percentage is applied as an unrounded fraction; only the result is rounded.
				txtMontoRetenidoISR.Value = Math.Round((Convert.ToDecimal(txtTotalGravado.Value) * (Convert.ToDecimal(txtPorcentajeRetencionISR.Value) / (Convert.ToDecimal(100)))), 2);
				txtMontoTotalCheque.Value = Convert.ToDecimal(txtMontoTotalCompra.Value) - Convert.ToDecimal(txtMontoRetenidoISR.Value);
				
			}
			else
			{
				// Without withholding, the base is still shown, but the cheque equals the full
				// amount.
				txtTotalGravado.Value = Convert.ToDecimal(txtMontoTotalCompra.Value) - vdMontoISV;
				txtMontoRetenidoISR.Value = 0;
                txtMontoTotalCheque.Value = Convert.ToDecimal(txtMontoTotalCompra.Value) - Convert.ToDecimal(txtMontoRetenidoISR.Value);
			}

			// Any change to amount, exemption or withholding resets the grid's payments, so the
			// user has to apply them again.
			CargarDocumentosPendientes();
		}

		private void opExcentoISV_ValueChanged(object sender, System.EventArgs e)
		{
			Recalcular();
		}

		private void opAplicarRetencion_ValueChanged(object sender, System.EventArgs e)
		{
			Recalcular();
		}

		private void CargarDocumentosPendientes()
		{			
			dtDatos.Clear();
			// The selected columns match the grid band's column keys, which the handlers read by
			// name.
			PgSqlDataAdapter da = new PgSqlDataAdapter("select numerodocumento,tipodocumento,saldo,abono,nuevosaldo from public.sp_devuelve_saldos_cxp(:codigoproveedor)", psConnection);
			da.SelectCommand.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = sCodigoProveedor;
			da.Fill(dtDatos);
		}

		/// <summary>
		/// Fires after a payment has been committed, which means `grDetalle_BeforeCellUpdate` has
		/// already accepted it.
		/// </summary>
		private void grDetalle_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if ((e.Cell.Column.Key == "abono"))
			{				
				// New balance is the invoice balance minus the payment, for example 500 − 200 =
				// 300.
				grDetalle.ActiveRow.Cells["nuevosaldo"].Value = Convert.ToDecimal(grDetalle.ActiveRow.Cells["saldo"].Value) - Convert.ToDecimal(e.Cell.Value);
				// Rebuilding the text overwrites whatever the user typed in the concept box.
				GenerarObservaciones();
			}
		}

		/// <summary>
		/// Builds the cheque concept from the documents that received a payment. With payments on
		/// F1 and F3 the text is "Abono a Facturas: F1, F3."; with none, the box is emptied.
		/// </summary>
		private void GenerarObservaciones()
		{
			string vsObs = "Abono a Facturas";
			int nd = 0;

			foreach (UltraGridRow rRow in grDetalle.Rows)
			{
				if (Convert.ToDecimal(rRow.Cells["abono"].Value) > 0)
				{
					nd++;										
					if (nd <= 1) vsObs += ": "; else vsObs += ", ";	
					vsObs += rRow.Cells["numerodocumento"].Value.ToString();
				}
			}

			if (nd > 0) 
			{
				vsObs += ".";
				txtObservaciones.Value = vsObs;
			}
			else
			{
				txtObservaciones.Value = "";
			}
		}

		/// <summary>
		/// Checks a new payment before it is committed. An empty value or a negative value is
		/// rejected. The payment is also rejected when it would push the pending amount below zero
		/// or when it is larger than that row's balance. Every rejection cancels the edit and
		/// recomputes the pending amount from committed values.
		/// </summary>
		private void grDetalle_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
			if ((e.Cell.Column.Key == "abono"))
			{
				if (e.NewValue != System.DBNull.Value && e.NewValue != null)
				{
					if ((decimal)e.NewValue >= 0)
					{
						// The pending figure already subtracts the value being typed, so this
						// holds exactly when the pending amount stays at or above zero. Example:
						// payment 1000, another row 300, new 800 gives pending −100; 800 ≤ 700
						// fails.
						if ((decimal)e.NewValue <= CalcularSaldoPendienteAcreditar() + (decimal)e.NewValue)
						{
							if (Convert.ToDecimal(e.NewValue) > Convert.ToDecimal(grDetalle.ActiveRow.Cells["saldo"].Value))
							{
								MessageBox.Show("El monto del abono no puede ser mayor que el saldo de la factura", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								e.Cancel = true;									
								CalcularSaldoPendienteAcreditarSoloValoresCommit();
							}
						}
						else
						{
							MessageBox.Show("No puede sobrepasar el saldo pendiente por acreditar.", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							e.Cancel = true;								
							CalcularSaldoPendienteAcreditarSoloValoresCommit();
						}
					}
					else
					{
						MessageBox.Show("El monto del abono debe ser mayor a cero", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						e.Cancel = true;							
						CalcularSaldoPendienteAcreditarSoloValoresCommit();
					}					
				}
				else
				{						
					// A cleared cell is refused silently, so a committed payment cannot be set to
					// null.
					e.Cancel = true;
					CalcularSaldoPendienteAcreditarSoloValoresCommit();
				}
				
			}
		}

		/// <summary>
		/// Pending amount from committed cell values only, used after an edit is cancelled so the
		/// typed text is not counted.
		/// </summary>
		private decimal CalcularSaldoPendienteAcreditarSoloValoresCommit()
		{
			decimal vdMonto = Convert.ToDecimal(txtMontoTotalCompra.Value);
			decimal vdAbonos = 0;

			foreach (UltraGridRow rRow in grDetalle.Rows)
			{
				vdAbonos += Convert.ToDecimal(rRow.Cells["abono"].Value.ToString());
			}

			vdMonto -= vdAbonos;
			txtSalgoPendienteAcreditar.Value = vdMonto;
			return vdMonto;
		}

		/// <summary>
		/// Enter moves to the next cell. Ctrl+Enter does that too, because both tests match, and
		/// then leaves for the document number.
		/// </summary>
		private void grDetalle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				grDetalle.PerformAction(UltraGridAction.NextCellByTab, false, false);
			}
			if (e.Control && e.KeyCode == Keys.Return)
			{
				txtNumeroDocumento.Focus();
			}
			
		}

		/// <summary>
		/// Each recalculation of the cheque also reloads the grid without payments, so the full
		/// amount becomes pending again.
		/// </summary>
		private void txtMontoTotalCheque_ValueChanged(object sender, System.EventArgs e)
		{
			txtSalgoPendienteAcreditar.Value = txtMontoTotalCompra.Value;
		}

		private void grDetalle_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
		}

		/// <summary>
		/// Pending amount counting uncommitted edits: when a cell's displayed text differs from its
		/// value, the text being typed is summed instead. Writing the result to the pending box
		/// also updates the Aceptar state.
		/// </summary>
		private decimal CalcularSaldoPendienteAcreditar()
		{
			decimal vdMonto = Convert.ToDecimal(txtMontoTotalCompra.Value);
			decimal vdAbonos = 0;

			foreach (UltraGridRow rRow in grDetalle.Rows)
			{
				if (rRow.Cells["abono"].Text != rRow.Cells["abono"].Value.ToString())
				{
					vdAbonos += Convert.ToDecimal(rRow.Cells["abono"].Text.ToString());
				}
				else
				{
					vdAbonos += Convert.ToDecimal(rRow.Cells["abono"].Value.ToString());
				}
			}

			// Only the payment total is rounded; the payments are summed as entered.
			vdMonto = Math.Round(vdMonto, 2);
			vdMonto -= vdAbonos;
			txtSalgoPendienteAcreditar.Value = vdMonto;			
			return vdMonto;
		}

		/// <summary>
		/// Aceptar is allowed either when the whole amount is applied to documents or when none of
		/// it is applied.
		/// </summary>
		private void txtSalgoPendienteAcreditar_ValueChanged(object sender, System.EventArgs e)
		{
			if (Convert.ToDecimal(txtSalgoPendienteAcreditar.Value) == 0 || Convert.ToDecimal(txtSalgoPendienteAcreditar.Value) == Convert.ToDecimal(txtMontoTotalCompra.Value))
			{
				cmdAceptar.Enabled = true;
			}
			else
			{
				cmdAceptar.Enabled = false;
			}
		}

		private void txtMontoTotalCompra_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (Convert.ToDecimal(txtMontoTotalCompra.Value) <= 0) 
			{
				MessageBox.Show("Debe digitar la cantidad a postear en el cheque de pagoa a proveedor.", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
			}
		}

		private void txtMontoTotalCompra_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				opExcentoISV.Focus();
			}
		}

		private void opExcentoISV_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				cmbFechaPago.Focus();
			}
		}

		/// <summary>
		/// Skips the withholding option when it is locked and goes straight to the grid.
		/// </summary>
		private void cmbFechaPago_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (opAplicarRetencion.Enabled)
				{
					opAplicarRetencion.Focus();
				}
				else
				{
					grDetalle.Focus();
				}
			}
		}

		private void opAplicarRetencion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				txtObservaciones.Focus();
			}
		}
		

		private void txtObservaciones_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				cmdAceptar.Focus();
			}
		}

		/// <summary>
		/// Setting the amount to 0 triggers the full recalculation and a grid reload through
		/// `ValueChanged`.
		/// </summary>
		private void cmdLimpiar_Click(object sender, System.EventArgs e)
		{
			txtMontoTotalCompra.Focus();			
			txtMontoTotalCompra.Value = 0;
		}

		/// <summary>
		/// Only closes a modal dialog with OK; nothing is saved here.
		/// </summary>
		private void cmdAceptar_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// When the grid gains focus with no active cell, the document-number cell of the active
		/// row, or of the first row, becomes active so keyboard editing can start.
		/// </summary>
		private void grDetalle_Enter(object sender, System.EventArgs e)
		{
			if(grDetalle.Rows.Count > 0 && grDetalle.ActiveCell == null)
			{
				if (grDetalle.ActiveRow == null)
				{
					grDetalle.ActiveCell = grDetalle.Rows[0].Cells["numerodocumento"];
				}
				else
				{
					grDetalle.ActiveCell = grDetalle.ActiveRow.Cells["numerodocumento"];
				}
			}
		}
	
		/// <summary>
		/// Returns false only for an empty document number. Otherwise it sends one movement per row
		/// whose payment is above zero and returns true.
		/// </summary>
		public bool PostearAbonosCuentasPorPagar(string pNumeroDocumento, string pSucursal)
		{
			if (pNumeroDocumento == "")
			{
				MessageBox.Show("Debe ingresar un numero de documento!");
				return false;
			}

			int vnRegistros = 0;

			foreach (UltraGridRow rRow in grDetalle.Rows)
			{				 
				if (Convert.ToDecimal(rRow.Cells["abono"].Value) > 0)
				{
					RegistrarAbonos(pNumeroDocumento, rRow.Cells["numerodocumento"].Value, rRow.Cells["abono"].Value, rRow.Cells["tipodocumento"].Value);
					vnRegistros++;
				}				
			}

			return true;
		}

		/// <summary>
		/// Records one payment as a credit with zero charge and type "REC" that refers back to the
		/// paid document. The payment date is used as the issue, due and last-payment date.
		/// </summary>
		private void RegistrarAbonos(string numerodocumento, object numerodocumentoref, object credito, object tipodocumentoref)
		{			
			PgSqlCommand cmdAbono = new PgSqlCommand("select *  from public.sp_insert_movimientoscxp(:codigoproveedor,:sucursal,:numerodocumento,:numerodocumentoref,:fechaemision,:fechavencimiento,:fechaultimopago,:cargo,:credito,:tipodocumento,:tipodocumentoref,:numeroorden ,:fechapartida, :numeropartida)", psConnection);
			cmdAbono.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = sCodigoProveedor;
			cmdAbono.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
			cmdAbono.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = numerodocumento;
			cmdAbono.Parameters.Add("numerodocumentoref", PgSqlType.VarChar).Value = numerodocumentoref;
			cmdAbono.Parameters.Add("fechaemision", PgSqlType.Date).Value = cmbFechaPago.Value;
			cmdAbono.Parameters.Add("fechavencimiento", PgSqlType.Date).Value = cmbFechaPago.Value;
			cmdAbono.Parameters.Add("fechaultimopago", PgSqlType.Date).Value = cmbFechaPago.Value;
			cmdAbono.Parameters.Add("cargo", PgSqlType.Numeric).Value = 0;
			cmdAbono.Parameters.Add("credito", PgSqlType.Numeric).Value = credito;
			cmdAbono.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = "REC";
			cmdAbono.Parameters.Add("tipodocumentoref", PgSqlType.VarChar).Value = tipodocumentoref;
			cmdAbono.Parameters.Add("numeroorden", PgSqlType.VarChar).Value = System.DBNull.Value;
			cmdAbono.Parameters.Add("fechapartida", PgSqlType.Date).Value = System.DBNull.Value;
			cmdAbono.Parameters.Add("numeropartida", PgSqlType.Int).Value = System.DBNull.Value;
			cmdAbono.ExecuteNonQuery();
		}

		/// <summary>
		/// Inserts the withholding voucher from the current form values and returns the id the
		/// procedure gives back.
		/// </summary>
		public int GuardarComprobanteRetencion()
		{			
			PgSqlCommand cmdComprobanteISR = new PgSqlCommand("select * from public.sp_insert_comprobante_isr(:codigoproveedor, :sucursal, :monto, :numerodocumento, :observaciones, :fecha, :montobaseretencion, :tipodocumento)", psConnection);
			cmdComprobanteISR.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = sCodigoProveedor;
			cmdComprobanteISR.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;			
			cmdComprobanteISR.Parameters.Add("monto", PgSqlType.Numeric).Value = txtMontoRetenidoISR.Value;
			cmdComprobanteISR.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = txtNumeroDocumento.Value;
			cmdComprobanteISR.Parameters.Add("observaciones", PgSqlType.VarChar).Value = txtObservaciones.Value;
			cmdComprobanteISR.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFechaPago.Value;
			cmdComprobanteISR.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = cmbTipoDocumento.Value;
			cmdComprobanteISR.Parameters.Add("montobaseretencion", PgSqlType.VarChar).Value = txtTotalGravado.Value;
			return Convert.ToInt32(cmdComprobanteISR.ExecuteScalar());
		}

		/// <summary>
		/// Payments are posted first; a voucher is written only when withholding applies. Without
		/// withholding it returns true with `ComprobanteID` left at 0. With withholding it returns
		/// true only for a positive id.
		/// </summary>
		public bool SalvarDatos(string pNumeroDocumento, string pSucursal)
		{
			if (!PostearAbonosCuentasPorPagar(pNumeroDocumento, pSucursal)) return false;									

			ComprobanteID = 0;

			//SI APLICA RETENCION SE INSERTA EL REGISTRO EN LA TABLA DE RETENCIONES Y SE RETORNA SU ID
			if ((bool)opAplicarRetencion.Value)
			{
				ComprobanteID = GuardarComprobanteRetencion();
			}
			else
			{
				//SI NO SE RETIENE EL ISR SE RETORNA PERO SE ESPECIFICA
				//QUE SE PUEDE CANCELAR LA TRANSACCION CUANDO EL PROVEEDOR
				//NO ESTA APROBADO PARA EJECUTAR RETENCION
				return true;
			}

			if (ComprobanteID > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		private void cmbFechaVencimiento_ValueChanged(object sender, System.EventArgs e)
		{
		}
			
		private void txtNumeroDocumento_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				cmbTipoDocumento.Focus();
			}
		}

		private void cmbTipoDocumento_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				txtObservaciones.Focus();
			}	
		}

		/// <summary>
		/// Disposes the designer container along with the components it holds.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. Aceptar starts disabled. The withholding option starts on "Si" and
		/// the exemption option on "No". `opRetenerDB`, `cmbFechaVencimiento` and
		/// `txtPorcentajeRetencionISR` are hidden holders of supplier and branch data. Of the grid
		/// columns, only `abono` can be edited.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldo", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("abono", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nuevosaldo", 3);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento", 4);
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecoleccionDatosPagoProveedorRetencionISR));
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.opRetenerDB = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.txtCodigoProveedor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.txtRTN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.txtNombreProveedor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.opExcentoISV = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.opAplicarRetencion = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.cmbFechaPago = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.txtMontoTotalCompra = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
			this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
			this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.cmbTipoDocumento = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.txtNumeroDocumento = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbFechaVencimiento = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.txtMontoTotalCheque = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtPorcentajeRetencionISR = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.txtMontoRetenidoISR = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.txtTotalGravado = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.txtObservaciones = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.txtSalgoPendienteAcreditar = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.opRetenerDB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCodigoProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRTN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreProveedor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.opExcentoISV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.opAplicarRetencion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoTotalCompra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaVencimiento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoTotalCheque)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeRetencionISR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoRetenidoISR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGravado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
			this.ultraGroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSalgoPendienteAcreditar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGroupBox1.Controls.Add(this.opRetenerDB);
			this.ultraGroupBox1.Controls.Add(this.txtCodigoProveedor);
			this.ultraGroupBox1.Controls.Add(this.txtRTN);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
			this.ultraGroupBox1.Controls.Add(this.txtNombreProveedor);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
			this.ultraGroupBox1.Location = new System.Drawing.Point(120, 8);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(600, 84);
			this.ultraGroupBox1.TabIndex = 0;
			this.ultraGroupBox1.Text = "Datos Proveedor";
			// 
			// opRetenerDB
			// 
			this.opRetenerDB.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.opRetenerDB.CheckedIndex = 0;
			appearance1.FontData.SizeInPoints = 12F;
			this.opRetenerDB.ItemAppearance = appearance1;
			valueListItem1.DataValue = true;
			valueListItem1.DisplayText = "Si";
			valueListItem2.DataValue = false;
			valueListItem2.DisplayText = "No";
			this.opRetenerDB.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.opRetenerDB.Location = new System.Drawing.Point(227, 18);
			this.opRetenerDB.Name = "opRetenerDB";
			this.opRetenerDB.Size = new System.Drawing.Size(84, 23);
			this.opRetenerDB.TabIndex = 11;
			this.opRetenerDB.Text = "Si";
			this.opRetenerDB.Visible = false;
			// 
			// txtCodigoProveedor
			// 
			this.txtCodigoProveedor.Location = new System.Drawing.Point(429, 19);
			this.txtCodigoProveedor.Name = "txtCodigoProveedor";
			this.txtCodigoProveedor.ReadOnly = true;
			this.txtCodigoProveedor.Size = new System.Drawing.Size(113, 21);
			this.txtCodigoProveedor.TabIndex = 3;
			// 
			// txtRTN
			// 
			this.txtRTN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtRTN.Location = new System.Drawing.Point(315, 50);
			this.txtRTN.Name = "txtRTN";
			this.txtRTN.ReadOnly = true;
			this.txtRTN.Size = new System.Drawing.Size(224, 21);
			this.txtRTN.TabIndex = 10;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(317, 34);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(122, 16);
			this.ultraLabel1.TabIndex = 9;
			this.ultraLabel1.Text = "RTN:";
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.FontData.SizeInPoints = 40F;
			appearance2.ForeColor = System.Drawing.Color.Red;
			this.ultraLabel9.Appearance = appearance2;
			this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel9.Location = new System.Drawing.Point(545, 11);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(52, 62);
			this.ultraLabel9.TabIndex = 8;
			this.ultraLabel9.Text = "1";
			// 
			// txtNombreProveedor
			// 
			this.txtNombreProveedor.Location = new System.Drawing.Point(13, 50);
			this.txtNombreProveedor.Name = "txtNombreProveedor";
			this.txtNombreProveedor.ReadOnly = true;
			this.txtNombreProveedor.Size = new System.Drawing.Size(296, 21);
			this.txtNombreProveedor.TabIndex = 0;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(13, 34);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(122, 16);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Nombre de Proveedor:";
			// 
			// ultraGroupBox2
			// 
			this.ultraGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
			this.ultraGroupBox2.Controls.Add(this.opExcentoISV);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel10);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
			this.ultraGroupBox2.Controls.Add(this.opAplicarRetencion);
			this.ultraGroupBox2.Controls.Add(this.cmbFechaPago);
			this.ultraGroupBox2.Controls.Add(this.txtMontoTotalCompra);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox2.Location = new System.Drawing.Point(119, 97);
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			this.ultraGroupBox2.Size = new System.Drawing.Size(601, 73);
			this.ultraGroupBox2.TabIndex = 0;
			this.ultraGroupBox2.Text = "Detalle de Pago:";
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel7.Location = new System.Drawing.Point(303, 26);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(125, 16);
			this.ultraLabel7.TabIndex = 4;
			this.ultraLabel7.Text = "Fecha de Pago:";
			// 
			// opExcentoISV
			// 
			this.opExcentoISV.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.opExcentoISV.CheckedIndex = 1;
			valueListItem3.DataValue = true;
			valueListItem3.DisplayText = "Si";
			valueListItem4.DataValue = false;
			valueListItem4.DisplayText = "No";
			this.opExcentoISV.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
			this.opExcentoISV.Location = new System.Drawing.Point(206, 46);
			this.opExcentoISV.Name = "opExcentoISV";
			this.opExcentoISV.Size = new System.Drawing.Size(84, 23);
			this.opExcentoISV.TabIndex = 2;
			this.opExcentoISV.Text = "No";
			this.opExcentoISV.ValueChanged += new System.EventHandler(this.opExcentoISV_ValueChanged);
			this.opExcentoISV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.opExcentoISV_KeyDown);
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel4.Location = new System.Drawing.Point(202, 26);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(112, 16);
			this.ultraLabel4.TabIndex = 10;
			this.ultraLabel4.Text = "Excenta ISV";
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance3.BackColor = System.Drawing.Color.Transparent;
			appearance3.FontData.SizeInPoints = 40F;
			appearance3.ForeColor = System.Drawing.Color.Red;
			this.ultraLabel10.Appearance = appearance3;
			this.ultraLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel10.Location = new System.Drawing.Point(545, 11);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(52, 55);
			this.ultraLabel10.TabIndex = 9;
			this.ultraLabel10.Text = "2";
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel8.Location = new System.Drawing.Point(440, 26);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(115, 16);
			this.ultraLabel8.TabIndex = 6;
			this.ultraLabel8.Text = "Aplicar Retención:";
			// 
			// opAplicarRetencion
			// 
			this.opAplicarRetencion.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.opAplicarRetencion.CheckedIndex = 0;
			valueListItem5.DataValue = true;
			valueListItem5.DisplayText = "Si";
			valueListItem6.DataValue = false;
			valueListItem6.DisplayText = "No";
			this.opAplicarRetencion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
			this.opAplicarRetencion.Location = new System.Drawing.Point(440, 48);
			this.opAplicarRetencion.Name = "opAplicarRetencion";
			this.opAplicarRetencion.Size = new System.Drawing.Size(84, 23);
			this.opAplicarRetencion.TabIndex = 4;
			this.opAplicarRetencion.Text = "Si";
			this.opAplicarRetencion.ValueChanged += new System.EventHandler(this.opAplicarRetencion_ValueChanged);
			this.opAplicarRetencion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.opAplicarRetencion_KeyDown);
			// 
			// cmbFechaPago
			// 
			this.cmbFechaPago.DateButtons.Add(dateButton1);
			this.cmbFechaPago.Location = new System.Drawing.Point(303, 44);
			this.cmbFechaPago.Name = "cmbFechaPago";
			this.cmbFechaPago.NonAutoSizeHeight = 25;
			this.cmbFechaPago.Size = new System.Drawing.Size(125, 21);
			this.cmbFechaPago.TabIndex = 3;
			this.cmbFechaPago.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaPago_KeyDown);
			// 
			// txtMontoTotalCompra
			// 
			this.txtMontoTotalCompra.Location = new System.Drawing.Point(12, 43);
			this.txtMontoTotalCompra.MinValue = 0;
			this.txtMontoTotalCompra.Name = "txtMontoTotalCompra";
			this.txtMontoTotalCompra.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtMontoTotalCompra.Size = new System.Drawing.Size(189, 21);
			this.txtMontoTotalCompra.TabIndex = 1;
			this.txtMontoTotalCompra.Validating += new System.ComponentModel.CancelEventHandler(this.txtMontoTotalCompra_Validating);
			this.txtMontoTotalCompra.ValueChanged += new System.EventHandler(this.txtMontoTotalCompra_ValueChanged);
			this.txtMontoTotalCompra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMontoTotalCompra_KeyDown);
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel3.Location = new System.Drawing.Point(12, 26);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(125, 16);
			this.ultraLabel3.TabIndex = 3;
			this.ultraLabel3.Text = "Monto de Pago:";
			// 
			// cmdCancelar
			// 
			this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance4.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.cancel;
			this.cmdCancelar.Appearance = appearance4;
			this.cmdCancelar.Location = new System.Drawing.Point(576, 554);
			this.cmdCancelar.Name = "cmdCancelar";
			this.cmdCancelar.Size = new System.Drawing.Size(140, 41);
			this.cmdCancelar.TabIndex = 3;
			this.cmdCancelar.Text = "Cancelar";
			this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
			// 
			// cmdLimpiar
			// 
			this.cmdLimpiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance5.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.page_white1;
			this.cmdLimpiar.Appearance = appearance5;
			this.cmdLimpiar.Location = new System.Drawing.Point(430, 554);
			this.cmdLimpiar.Name = "cmdLimpiar";
			this.cmdLimpiar.Size = new System.Drawing.Size(140, 41);
			this.cmdLimpiar.TabIndex = 2;
			this.cmdLimpiar.Text = "Nuevo";
			this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
			// 
			// cmdAceptar
			// 
			this.cmdAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance6.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.accept;
			this.cmdAceptar.Appearance = appearance6;
			this.cmdAceptar.Enabled = false;
			this.cmdAceptar.Location = new System.Drawing.Point(284, 554);
			this.cmdAceptar.Name = "cmdAceptar";
			this.cmdAceptar.Size = new System.Drawing.Size(140, 41);
			this.cmdAceptar.TabIndex = 1;
			this.cmdAceptar.Text = "Aceptar";
			this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
			// 
			// ultraGroupBox3
			// 
			this.ultraGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGroupBox3.Controls.Add(this.cmbTipoDocumento);
			this.ultraGroupBox3.Controls.Add(this.txtNumeroDocumento);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel17);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel16);
			this.ultraGroupBox3.Controls.Add(this.cmbFechaVencimiento);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel5);
			this.ultraGroupBox3.Controls.Add(this.txtMontoTotalCheque);
			this.ultraGroupBox3.Controls.Add(this.txtPorcentajeRetencionISR);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel14);
			this.ultraGroupBox3.Controls.Add(this.txtMontoRetenidoISR);
			this.ultraGroupBox3.Controls.Add(this.txtTotalGravado);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel13);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel12);
			this.ultraGroupBox3.Controls.Add(this.txtObservaciones);
			this.ultraGroupBox3.Controls.Add(this.ultraLabel6);
			this.ultraGroupBox3.Location = new System.Drawing.Point(117, 384);
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			this.ultraGroupBox3.Size = new System.Drawing.Size(600, 170);
			this.ultraGroupBox3.TabIndex = 1;
			this.ultraGroupBox3.Text = "Detalle del Comprobante de Retención:";
			// 
			// cmbTipoDocumento
			// 
			valueListItem7.DataValue = "DOCUMENTO EQUIVALENTE";
			valueListItem8.DataValue = "FACTURA";
			valueListItem9.DataValue = "FIDEICOMISO";
			valueListItem10.DataValue = "OTROS";
			valueListItem11.DataValue = "RECIBO";
			this.cmbTipoDocumento.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11});
			this.cmbTipoDocumento.Location = new System.Drawing.Point(218, 84);
			this.cmbTipoDocumento.Name = "cmbTipoDocumento";
			this.cmbTipoDocumento.Size = new System.Drawing.Size(133, 21);
			this.cmbTipoDocumento.TabIndex = 20;
			this.cmbTipoDocumento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTipoDocumento_KeyDown);
			// 
			// txtNumeroDocumento
			// 
			this.txtNumeroDocumento.Location = new System.Drawing.Point(13, 84);
			this.txtNumeroDocumento.Name = "txtNumeroDocumento";
			this.txtNumeroDocumento.Size = new System.Drawing.Size(187, 21);
			this.txtNumeroDocumento.TabIndex = 19;
			this.txtNumeroDocumento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroDocumento_KeyDown);
			// 
			// ultraLabel17
			// 
			this.ultraLabel17.Location = new System.Drawing.Point(218, 70);
			this.ultraLabel17.Name = "ultraLabel17";
			this.ultraLabel17.Size = new System.Drawing.Size(146, 20);
			this.ultraLabel17.TabIndex = 18;
			this.ultraLabel17.Text = "Tipo de Documento:";
			// 
			// ultraLabel16
			// 
			this.ultraLabel16.Location = new System.Drawing.Point(13, 70);
			this.ultraLabel16.Name = "ultraLabel16";
			this.ultraLabel16.Size = new System.Drawing.Size(146, 20);
			this.ultraLabel16.TabIndex = 17;
			this.ultraLabel16.Text = "Número Documento:";
			// 
			// cmbFechaVencimiento
			// 
			this.cmbFechaVencimiento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbFechaVencimiento.DateButtons.Add(dateButton2);
			this.cmbFechaVencimiento.Location = new System.Drawing.Point(562, 86);
			this.cmbFechaVencimiento.Name = "cmbFechaVencimiento";
			this.cmbFechaVencimiento.NonAutoSizeHeight = 21;
			this.cmbFechaVencimiento.Size = new System.Drawing.Size(35, 21);
			this.cmbFechaVencimiento.TabIndex = 11;
			this.cmbFechaVencimiento.Visible = false;
			this.cmbFechaVencimiento.ValueChanged += new System.EventHandler(this.cmbFechaVencimiento_ValueChanged);
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance7.BackColor = System.Drawing.Color.Transparent;
			appearance7.FontData.SizeInPoints = 40F;
			appearance7.ForeColor = System.Drawing.Color.Red;
			this.ultraLabel5.Appearance = appearance7;
			this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel5.Location = new System.Drawing.Point(545, 13);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(52, 52);
			this.ultraLabel5.TabIndex = 16;
			this.ultraLabel5.Text = "4";
			// 
			// txtMontoTotalCheque
			// 
			this.txtMontoTotalCheque.Location = new System.Drawing.Point(357, 44);
			this.txtMontoTotalCheque.Name = "txtMontoTotalCheque";
			this.txtMontoTotalCheque.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtMontoTotalCheque.ReadOnly = true;
			this.txtMontoTotalCheque.Size = new System.Drawing.Size(185, 21);
			this.txtMontoTotalCheque.TabIndex = 2;
			this.txtMontoTotalCheque.ValueChanged += new System.EventHandler(this.txtMontoTotalCheque_ValueChanged);
			// 
			// txtPorcentajeRetencionISR
			// 
			this.txtPorcentajeRetencionISR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPorcentajeRetencionISR.Location = new System.Drawing.Point(561, 113);
			this.txtPorcentajeRetencionISR.MaskInput = "{double:9.1}";
			this.txtPorcentajeRetencionISR.MinValue = 0;
			this.txtPorcentajeRetencionISR.Name = "txtPorcentajeRetencionISR";
			this.txtPorcentajeRetencionISR.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtPorcentajeRetencionISR.Size = new System.Drawing.Size(35, 21);
			this.txtPorcentajeRetencionISR.TabIndex = 4;
			this.txtPorcentajeRetencionISR.Visible = false;
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.Location = new System.Drawing.Point(357, 29);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(146, 21);
			this.ultraLabel14.TabIndex = 14;
			this.ultraLabel14.Text = "Monto Total de Cheque:";
			// 
			// txtMontoRetenidoISR
			// 
			this.txtMontoRetenidoISR.Location = new System.Drawing.Point(205, 44);
			this.txtMontoRetenidoISR.Name = "txtMontoRetenidoISR";
			this.txtMontoRetenidoISR.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtMontoRetenidoISR.ReadOnly = true;
			this.txtMontoRetenidoISR.Size = new System.Drawing.Size(146, 21);
			this.txtMontoRetenidoISR.TabIndex = 1;
			// 
			// txtTotalGravado
			// 
			this.txtTotalGravado.Location = new System.Drawing.Point(13, 44);
			this.txtTotalGravado.Name = "txtTotalGravado";
			this.txtTotalGravado.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtTotalGravado.ReadOnly = true;
			this.txtTotalGravado.Size = new System.Drawing.Size(187, 21);
			this.txtTotalGravado.TabIndex = 0;
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.Location = new System.Drawing.Point(205, 29);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(135, 16);
			this.ultraLabel13.TabIndex = 12;
			this.ultraLabel13.Text = "Monto Retenido ISR:";
			// 
			// ultraLabel12
			// 
			this.ultraLabel12.Location = new System.Drawing.Point(13, 29);
			this.ultraLabel12.Name = "ultraLabel12";
			this.ultraLabel12.Size = new System.Drawing.Size(146, 21);
			this.ultraLabel12.TabIndex = 11;
			this.ultraLabel12.Text = "Monto Base Retención:";
			// 
			// txtObservaciones
			// 
			this.txtObservaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtObservaciones.Location = new System.Drawing.Point(13, 122);
			this.txtObservaciones.Multiline = true;
			this.txtObservaciones.Name = "txtObservaciones";
			this.txtObservaciones.NullText = "( Ingrese el concepto del Cheque )";
			this.txtObservaciones.Size = new System.Drawing.Size(527, 42);
			this.txtObservaciones.TabIndex = 3;
			this.txtObservaciones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtObservaciones_KeyDown);
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.Location = new System.Drawing.Point(13, 108);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(146, 20);
			this.ultraLabel6.TabIndex = 6;
			this.ultraLabel6.Text = "Concepto del Cheque:";
			// 
			// ultraLabel11
			// 
			this.ultraLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance8.BackColor = System.Drawing.Color.Transparent;
			appearance8.FontData.SizeInPoints = 40F;
			appearance8.ForeColor = System.Drawing.Color.Red;
			this.ultraLabel11.Appearance = appearance8;
			this.ultraLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel11.Location = new System.Drawing.Point(545, 15);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(52, 53);
			this.ultraLabel11.TabIndex = 10;
			this.ultraLabel11.Text = "3";
			// 
			// ultraGroupBox4
			// 
			this.ultraGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGroupBox4.Controls.Add(this.txtSalgoPendienteAcreditar);
			this.ultraGroupBox4.Controls.Add(this.ultraLabel11);
			this.ultraGroupBox4.Controls.Add(this.ultraLabel15);
			this.ultraGroupBox4.Controls.Add(this.grDetalle);
			this.ultraGroupBox4.Location = new System.Drawing.Point(120, 172);
			this.ultraGroupBox4.Name = "ultraGroupBox4";
			this.ultraGroupBox4.Size = new System.Drawing.Size(600, 206);
			this.ultraGroupBox4.TabIndex = 2;
			this.ultraGroupBox4.Text = "Aplicar pago a las siguientes facturas:";
			// 
			// txtSalgoPendienteAcreditar
			// 
			this.txtSalgoPendienteAcreditar.Location = new System.Drawing.Point(357, 32);
			this.txtSalgoPendienteAcreditar.MaskInput = "{double:-9.2}";
			this.txtSalgoPendienteAcreditar.Name = "txtSalgoPendienteAcreditar";
			this.txtSalgoPendienteAcreditar.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.txtSalgoPendienteAcreditar.ReadOnly = true;
			this.txtSalgoPendienteAcreditar.Size = new System.Drawing.Size(185, 21);
			this.txtSalgoPendienteAcreditar.TabIndex = 0;
			this.txtSalgoPendienteAcreditar.ValueChanged += new System.EventHandler(this.txtSalgoPendienteAcreditar_ValueChanged);
			// 
			// ultraLabel15
			// 
			this.ultraLabel15.Location = new System.Drawing.Point(355, 15);
			this.ultraLabel15.Name = "ultraLabel15";
			this.ultraLabel15.Size = new System.Drawing.Size(146, 21);
			this.ultraLabel15.TabIndex = 17;
			this.ultraLabel15.Text = "Pendiente de Acreditar:";
			// 
			// grDetalle
			// 
			this.grDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn1.Header.Caption = "Numero Documento";
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 63;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn2.Format = "#,##0.00";
			ultraGridColumn2.Header.Caption = "Saldo";
			ultraGridColumn2.Header.VisiblePosition = 2;
			ultraGridColumn2.Width = 96;
			ultraGridColumn3.Format = "#,##0.00";
			ultraGridColumn3.Header.Caption = "Abono";
			ultraGridColumn3.Header.VisiblePosition = 3;
			ultraGridColumn3.Width = 94;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn4.Format = "#,##0.00";
			ultraGridColumn4.Header.Caption = "Nuevo Saldo";
			ultraGridColumn4.Header.VisiblePosition = 4;
			ultraGridColumn4.Width = 146;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn5.Header.Caption = "Tipo Documento";
			ultraGridColumn5.Header.VisiblePosition = 1;
			ultraGridColumn5.Width = 111;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
			this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grDetalle.Location = new System.Drawing.Point(11, 57);
			this.grDetalle.Name = "grDetalle";
			this.grDetalle.Size = new System.Drawing.Size(531, 143);
			this.grDetalle.TabIndex = 1;
			this.grDetalle.Text = "Documento Pendiente de Pago";
			this.grDetalle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDetalle_AfterCellUpdate);
			this.grDetalle.Enter += new System.EventHandler(this.grDetalle_Enter);
			this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
			this.grDetalle.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDetalle_CellChange);
			this.grDetalle.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grDetalle_BeforeCellUpdate);
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			appearance9.BackColor = System.Drawing.Color.White;
			appearance9.BackColor2 = System.Drawing.Color.LightYellow;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.ultraPictureBox1.Appearance = appearance9;
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Location = new System.Drawing.Point(7, 8);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(107, 546);
			this.ultraPictureBox1.TabIndex = 7;
			// 
			// frmRecoleccionDatosPagoProveedorRetencionISR
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(724, 598);
			this.Controls.Add(this.ultraGroupBox4);
			this.Controls.Add(this.ultraPictureBox1);
			this.Controls.Add(this.ultraGroupBox3);
			this.Controls.Add(this.cmdAceptar);
			this.Controls.Add(this.cmdLimpiar);
			this.Controls.Add(this.cmdCancelar);
			this.Controls.Add(this.ultraGroupBox2);
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "frmRecoleccionDatosPagoProveedorRetencionISR";
			this.Text = "Recoleccion Datos Retención de Impuestos sobre la Renta";
			this.Activated += new System.EventHandler(this.frmRecoleccionDatosPagoProveedorRetencionISR_Activated);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.opRetenerDB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCodigoProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRTN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombreProveedor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ultraGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.opExcentoISV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.opAplicarRetencion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoTotalCompra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			this.ultraGroupBox3.ResumeLayout(false);
			this.ultraGroupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaVencimiento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoTotalCheque)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPorcentajeRetencionISR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoRetenidoISR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalGravado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtObservaciones)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
			this.ultraGroupBox4.ResumeLayout(false);
			this.ultraGroupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSalgoPendienteAcreditar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
