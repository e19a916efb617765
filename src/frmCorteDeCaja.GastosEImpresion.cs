/*
 * Event handlers for the cash-close form. The expense and purchase boxes write their sum into
 * every grid row whose payment name starts with "GAS". Pressing Enter moves focus along and calls
 * SumarTodo. The print button opens two liquidation reports for the current branch, date and
 * liquidation id. The load button fills every section for the chosen date. Changing the date calls
 * clear().
 */
using System;
using Galnelin.Utilidades;
using Galnelin.Reportes;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Complementos;
using System.Data.Common;
using GrapeCity.ActiveReports;
using Infragistics.Win.Misc;
using System.Windows.Forms;



namespace Galnelin.CuentasxCobrar
{
	//******************************************************************************
	//proposito		:   form que cuadra las cuentas del dia y crea la liquidacion de las cuentas
	//******************************************************************************
    public partial class frmCorteDeCaja : Form
    {
        private void txtGastos_ValueChanged(object sender, EventArgs e)
        {
            // Every row whose payment starts with "GAS", in any letter case, gets the same
            // combined amount. For example, gastos 150 plus compras 50 sets monto to 200.
            foreach (UltraGridRow urw in grPagosLiquidacion.Rows)
            {
                if (urw.Cells["pago"].Value.ToString().ToUpper().Substring(0, 3) == "GAS")
                {
                    // The grid's edit events are switched off while monto is written from code, so
                    // the grid's own CellChange, AfterRowUpdate and AfterExitEditMode handlers
                    // don't run. They are switched back on right after.
                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.CellChange, false);
                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, false);
                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterExitEditMode, false);

                    // Convert.ToDecimal turns a null value into 0, so a blank box adds nothing to
                    // the sum.
                    urw.Cells["monto"].Value = Convert.ToDecimal(txtGastos.Value) + Convert.ToDecimal(txtCompras.Value);

                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.CellChange, true);
                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, true);
                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterExitEditMode, true);
                }
            }
        }

        private void txtGastos_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves the user from gastos to compras with the text selected, so typing
            // replaces it, and then calls SumarTodo.
            if (e.KeyCode == Keys.Enter)
            {
                txtCompras.SelectAll();
                txtCompras.Focus();
                SumarTodo();
            }
        }

        private void cmdImprimir_Click(object sender, EventArgs e)
        {           
            // Two reports open as separate MDI children of the same parent. The first also takes
            // the branch combo text. The second takes only the branch, date and liquidation id.
            rptLiquidacion rpt = new rptLiquidacion(psConnection, Convert.ToInt32(txtIdLiquidacion.Value), cmbSucursal.Text.Trim(), (DateTime)cmbFechaLiquidacion.Value, sSucursal);
            frmReporteador frmRpt = new frmReporteador(rpt);
            frmRpt.MdiParent = this.MdiParent;
            frmRpt.Show();

            Reportes.rptPrincipalLiquidacionCaja rpt2 = new Reportes.rptPrincipalLiquidacionCaja(psConnection, this.sSucursal, (DateTime)this.cmbFechaLiquidacion.Value, Convert.ToInt32(this.txtIdLiquidacion.Value));
            frmReporteador formRpt2 = new frmReporteador(rpt2);
            formRpt2.MdiParent = this.MdiParent;
            formRpt2.Show();
        }

        private void txtCompras_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                grPagosLiquidacion.Focus();
                SumarTodo();
            }
        }

        private void txtCompras_ValueChanged(object sender, EventArgs e)
        {
            // This does the same as txtGastos_ValueChanged: editing either box writes the same sum
            // into the "GAS" rows.
            foreach (UltraGridRow urw in grPagosLiquidacion.Rows)
            {
                if (urw.Cells["pago"].Value.ToString().ToUpper().Substring(0, 3) == "GAS")
                {
                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.CellChange, false);
                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, false);
                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterExitEditMode, false);

                    urw.Cells["monto"].Value = Convert.ToDecimal(txtGastos.Value) + Convert.ToDecimal(txtCompras.Value);

                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.CellChange, true);
                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, true);
                    grPagosLiquidacion.EventManager.SetEnabled(GridEventIds.AfterExitEditMode, true);

                }
            }
        }

        private void cmbFechaLiquidacion_ImeModeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The accounting button is enabled exactly when the print button is.
        /// </summary>
        private void cmdImprimir_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdImprimir.Enabled)
                cmdContabilizarDia.Enabled = true;
            else
                cmdContabilizarDia.Enabled = false;
        }

        private void cmdContabilizarDia_Click(object sender, EventArgs e)
        {
            PreguntarPorContabilzacion();
            
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void cmdCargarLiquidacion_Click(object sender, EventArgs e)
        {
            // se cargan los billetes al grid primero que todo
            fCargarDesgloseEfectivo();

            // The loaders run after the cash breakdown and in a fixed order. SumarTodo comes last,
            // so its totals come after every section has loaded.
            fVentas();
            fLlenarFacturasEntran();
            CargarDatos();
            fLlenarVales();
            fLlenarTarjetas();
            CargarDepositosNCProForma();
            CargarVales();
            CargarComisiones();
            CargarRecibos();
            SumarTodo();

			// The card-invoice control gets the date set before its load is called.
			cFacturasConTarjetaCredito1.fecha = (DateTime)cmbFechaLiquidacion.Value;
			cFacturasConTarjetaCredito1.CargarDatos();
		}
     
        /// <summary>
        /// This looks up the liquidation id for the current branch and date. The result is returned
        /// as a plain object. ExecuteScalar gives null when no row matches, so callers must check
        /// for that before converting it.
        /// </summary>
        private object fIdLiquidacion()
        {
            PgSqlCommand cmdregistraNoFacturadas = new PgSqlCommand("select idliquidacion from contabilidad.liquidacion where sucursal = :sucursal and fechaliquidacion = :fechaliquidacion", psConnection);
            cmdregistraNoFacturadas.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            cmdregistraNoFacturadas.Parameters.Add("fechaliquidacion", PgSqlType.Date).Value = this.cmbFechaLiquidacion.Value;

            return cmdregistraNoFacturadas.ExecuteScalar();
        }

        private void CargarRecibos()
        {
			// The receipts detail control gets the date set before its data is loaded.
			cDetalleRecibos1.Fecha = (DateTime)cmbFechaLiquidacion.Value;
			cDetalleRecibos1.CargarDatos();
		}

        

		private void cmbFechaLiquidacion_ValueChanged(object sender, EventArgs e)
		{
			// Any date change calls clear().
			clear();
		}

	}
}
