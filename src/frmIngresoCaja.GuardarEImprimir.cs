/*
 * Pays a mechanic's checked commissions in a single database transaction, reprints a chosen
 * invoice, prints an exchange/return document on letter paper with a per-branch pause, and loads
 * short-term-credit flags for the customer whose id is in CodigoMecanico. Every query runs on the
 * shared psConnection and is scoped to the branch in sSucursal. Payments also record cajaid and
 * cajeroid. After a payment the commission dataset is refilled from the database. Pressing Enter
 * moves focus from chkPagado to cbxFechaPago and then to cmdGuardar.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Bodega;
using Galnelin.Core;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Miembros de frmIngresoCaja que el resto de la clase usa: pago de comisiones de mecanicos, reimpresion de
    /// factura, retraso de impresion, impresion tamaño carta del cambio/devolucion y la validacion de credito a
    /// corto plazo del cliente.
    /// </summary>
    public partial class frmIngresoCaja
    {
        /// <summary>La sucursal bloquea el pago de comisiones con cualquier factura CCP pendiente.</summary>
        public bool Pro_ValidacionCCP { get; set; }
        /// <summary>El cliente tiene facturas de credito a corto plazo pendientes de pago.</summary>
        public bool Pro_HayFacturacion_CCP { get; set; }
        /// <summary>El cliente tiene saldo vencido de credito a corto plazo.</summary>
        public bool Pro_TieneSaldoVencido { get; set; }
        /// <summary>
        /// Overdue amount from the last check; it stays zero when CodigoMecanico is not numeric or
        /// the function returns no row.
        /// </summary>
        public decimal Pro_Monto_Vencido { get; set; }

        /// <summary>Llena los Pro_* del mecanico (CodigoMecanico) desde public.ft_valida_saldos_ccp_cliente.</summary>
        private void ValidarClienteTieneSaldosVencidos()
        {
            // Resetting first means an early return leaves every flag false and the amount zero,
            // never values left over from a previous customer.
            Pro_ValidacionCCP = Pro_HayFacturacion_CCP = Pro_TieneSaldoVencido = false;
            Pro_Monto_Vencido = 0;
            int cliente;
            // CodigoMecanico is read as the customer id. For example, "0123" becomes 123, while
            // "ABC" returns with everything still reset.
            if (!int.TryParse(CodigoMecanico, out cliente)) return;
            PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_valida_saldos_ccp_cliente(:p_cliente_id, :p_sucursal)", psConnection);
            cmd.Parameters.Add("p_cliente_id", PgSqlType.Int).Value = cliente;
            cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
            DataTable dt = new DataTable();
            new PgSqlDataAdapter(cmd).Fill(dt);
            // Only the first returned row is read. With no rows, the reset defaults stay in place.
            if (dt.Rows.Count == 0) return;
            Pro_ValidacionCCP = Convert.ToBoolean(dt.Rows[0]["validacion_ccp"]);
            Pro_HayFacturacion_CCP = Convert.ToBoolean(dt.Rows[0]["hay_facturacion_ccp"]);
            Pro_TieneSaldoVencido = Convert.ToBoolean(dt.Rows[0]["tiene_saldo_vencido"]);
            Pro_Monto_Vencido = Convert.ToDecimal(dt.Rows[0]["monto_vencido"]);
        }

        /// <summary>Retraso (ms) entre impresiones de la sucursal.</summary>
        private int ObtenerDelayMS()
        {
            PgSqlCommand psComando = new PgSqlCommand("select * from public.sp_devuelve_ajuste_delay_impresora_caja ( :sucursal )", psConnection);
            psComando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            // ExecuteScalar gives the first column of the first row, which is used as milliseconds
            // for the pause after printing.
            return Convert.ToInt32(psComando.ExecuteScalar());
        }

        /// <summary>Imprime el cambio/devolucion en tamaño carta en la impresora de inyeccion; si falla, lo muestra.</summary>
        private void ImprimirDocumentoPapelTamañoFacturaCredito(Galnelin.Reportes.rptCambioDevolucion documento)
        {
            try
            {
                // The delay is read before anything is printed, so a query failure goes to the
                // catch and opens the viewer instead.
                int delay = ObtenerDelayMS();
                // Run renders the pages before the printer name and paper size are set on the
                // rendered Document.
                documento.Run();
                // The printer name comes from the "impresora_inyeccion_caja" app setting.
                documento.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_inyeccion_caja"];
                documento.Document.Printer.PaperKind = System.Drawing.Printing.PaperKind.Letter;
                GrapeCity.ActiveReports.PrintExtension.Print(documento.Document, false, false);
                // Blocks the UI thread for the branch delay after the job is sent, which spaces
                // out consecutive print jobs.
                System.Threading.Thread.Sleep(delay);
            }
            catch (Exception exc)
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Warning("No se pudo enviar orden de impresión directa..." + exc.Message);
                // As a fallback, the report viewer opens as a child of the same MDI parent so the
                // document can still be printed by hand.
                new Galnelin.Reportes.frmReporteador(documento) { MdiParent = MdiParent }.Show();
            }
        }

        /// <summary>"Pagar": marca pagadas, en la fecha de cbxFechaPago, las comisiones marcadas del mecanico.</summary>
        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            if (gr_detalles_comisiones_mecanicos.Rows.Count == 0)
            {
                errorProvider1.SetError(cmbActivarSeleccion, "No hay comisiones cargadas");
                return;
            }
            // The count of checked rows is used only in the confirmation text. The total shown is
            // whatever txtTotalComision already holds.
            int pagadas = 0;
            foreach (UltraGridRow row in gr_detalles_comisiones_mecanicos.Rows)
                if (Convert.ToBoolean(row.Cells["confirmar"].Value)) pagadas++;
            if (pagadas == 0)
            {
                AlertasSistema.Warning("No ha seleccionado ninguna comisión");
                return;
            }
            if (AlertasSistema.Question("¿Desea pagar " + txtTotalComision.Text + " en " + pagadas + " comisiones?") != DialogResult.Yes)
                return;

            // All checked commissions are paid together or none are. Any failing row rolls back
            // the ones before it.
            PgSqlTransaction tran = psConnection.BeginTransaction();
            try
            {
                foreach (UltraGridRow row in gr_detalles_comisiones_mecanicos.Rows)
                {
                    if (!Convert.ToBoolean(row.Cells["confirmar"].Value)) continue;
                    PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_pagar_comision_mecanico(:p_numerodocumento, :p_fechapago, :p_cajaid, :p_cajeroid)", psConnection);
                    cmd.Parameters.Add("p_numerodocumento", PgSqlType.VarChar).Value = Convert.ToString(row.Cells["numerodocumento"].Value);
                    // Every paid row gets the same date taken from cbxFechaPago.
                    cmd.Parameters.Add("p_fechapago", PgSqlType.Date).Value = Convert.ToDateTime(cbxFechaPago.Value);
                    cmd.Parameters.Add("p_cajaid", PgSqlType.VarChar).Value = cajaid;
                    cmd.Parameters.Add("p_cajeroid", PgSqlType.VarChar).Value = cajeroid;
                    cmd.ExecuteScalar();
                }
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                AlertasSistema.Error("No se pudieron pagar las comisiones. " + ex.Message);
                // Returning here leaves the grid and checkmarks as they were, so the user can
                // retry.
                return;
            }
            AlertasSistema.Saved();

            // Runs only after a commit. Clear empties the whole dataset so the Fill does not
            // append to rows left over from the earlier load.
            PgSqlCommand cm = new PgSqlCommand("select * from public.v3_sp_pagar_comisiones_mecanico(:p_codigo_mecanico, :p_sucursal)", psConnection);
            cm.Parameters.Add("p_codigo_mecanico", PgSqlType.VarChar).Value = CodigoMecanico;
            cm.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
            comisionesmecanicos1.Clear();
            new PgSqlDataAdapter(cm).Fill(comisionesmecanicos1.comisiones_sin_pagar);
            // Resets the selection controls so the next payment starts from an empty selection.
            chkPagado.CheckState = CheckState.Unchecked;
            txtTotalComision.Text = "";
            lblnumcomisiones2.Text = "No se ha seleccionado ninguna comisión";
        }

        /// <summary>"ReImprimir Factura": reimprime la factura de la fila activa del grid seleccionado.</summary>
        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            // An option value of 2 picks the cancelled-documents grid. Null or any other value
            // picks the pending-invoices grid.
            UltraGrid grid = opGridSeleccionado.Value != null && Convert.ToInt32(opGridSeleccionado.Value) == 2 ? grDocumentosCancelados : grFacturasPendientes;
            UltraGridRow fila = grid.ActiveRow;
            // The active row must be a child row, because its parent holds the document type. A
            // top-level row has no ParentRow and is rejected.
            if (fila == null || fila.ParentRow == null)
            {
                AlertasSistema.Warning("Seleccione la factura que desea reimprimir.");
                return;
            }
            int tipo = Convert.ToInt32(fila.ParentRow.Cells["tipo"].Value);
            // Only types 1 and 2 are treated as invoices and go on to be reprinted.
            if (tipo != 1 && tipo != 2)
            {
                AlertasSistema.Warning("Solo se pueden reimprimir facturas.");
                return;
            }
            // The invoice is loaded by number and branch. Its own Es_CCP flag decides the
            // short-term-credit print mode.
            Factura factura = new Factura(ref psConnection);
            if (!factura.RecuperarRegistro(Convert.ToString(fila.Cells["numerofactura"].Value), sSucursal))
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡No se pudo cargar el objeto (Clase) Factura, (funcion) RecuperarRegistro!\n" + factura.ErrorMessageSet);
                return;
            }
            factura.ImprimirFactura(cajaid, cajeroid, UserLoginNew, false, factura.Es_CCP);
        }

        private void cbxFechaPago_Enter(object sender, EventArgs e)
        {
            // The billing date is filled in only when the field is empty, so re-entering the field
            // keeps a date the user already chose.
            cbxFechaPago.Value = cbxFechaPago.Value ?? Tools.FacturacionDate(ref psConnection, sSucursal);
        }

        private void cbxFechaPago_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the "Pagar" button, ending the chkPagado, then date, then
            // button keyboard path.
            if (e.KeyCode == Keys.Enter)
            {
                cmdGuardar.Focus();
            }
        }

        private void chkPagado_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus on to the payment date.
            if (e.KeyCode == Keys.Enter)
            {
                cbxFechaPago.Focus();
            }
        }
    }
}
