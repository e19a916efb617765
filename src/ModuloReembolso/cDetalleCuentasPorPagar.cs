/*
 * Builds and edits the list of supplier documents and supplier payments tied to one reimbursement
 * cheque, shown in grdDetalle over the DetalleReembolsoCheque table of dsDatosReembolso1. Adding
 * or changing a row goes through a modal frmReembolsoAuxiliarPosteoConCXP dialog, and that dialog
 * instance is kept in the row's formularioisv cell so it can be reopened later or asked to
 * register payments. Rows can also be loaded from contabilidad.reembolso_detalle_cheque, and
 * selected rows are deleted from that table inside one transaction on psConnection. Tax, retention
 * and payment totals are read back from the grid rows, and subscribers hear of changes through
 * OnComprasDetalleDataChange.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Galnelin.Core.CuentasxCobrar.Base;
using Galnelin.Core.CuentasxCobrar.ReembolsoModulo;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar.ModuloReembolso
{
    public partial class cDetalleCuentasPorPagar : UserControl
    {
        /// <summary>
        /// Cheque number passed to the delete_cxp_desde_reembolso database function and copied into
        /// each stored dialog before payments are registered; it must not be empty when
        /// RegistrarAbonosCXP meets a row with a payment amount.
        /// </summary>
        public String NumeroCheque;
        /// <summary>
        /// Bank account copied into each stored dialog by RegistrarAbonosCXP; an empty value makes
        /// that method throw when any row has a payment amount.
        /// </summary>
        public String NumeroCuentaBancaria;
        /// <summary>
        /// Bank code for RegistrarAbonosCXP; it must be greater than 0 there, or the method throws.
        /// </summary>
        public int    CodigoBanco;
        /// <summary>
        /// Reimbursement whose database detail rows and payables are removed by cmdEliminar_Click;
        /// LimpiarDatos resets it to 0.
        /// </summary>
        public int    ReembolsoID;

        /// <summary>
        /// Mode handed to every dialog this control creates; NORMAL_SIN_CXP also hides the second
        /// tab of new dialogs in cmdAgregarNuevo_Click.
        /// </summary>
        public frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana ComportamientoActual;

        /// <summary>
        /// Connection used for every query, the delete transaction and each dialog; it starts as
        /// null and must be set before adding, loading or deleting rows.
        /// </summary>
        public PgSqlConnection psConnection { get; set; }
        public String Sucursal { get; set; }
        /// <summary>
        /// Cheque amount given to new dialogs and written into reopened ones before they are shown
        /// again.
        /// </summary>
        public decimal TotalCheque { get; set; }

        public cDetalleCuentasPorPagar()
        {
            InitializeComponent();

            psConnection = null;
            Sucursal = "";
            TotalCheque = 0M;

            // Adds a Sum summary to the footer for each decimal column of the band, so the money
            // columns show a running total under the "Totales" caption set in the designer.
            foreach (UltraGridColumn col in this.grdDetalle.DisplayLayout.Bands[0].Columns) {
                
                if (col.DataType == typeof(decimal))
                {
                    var s = this.grdDetalle.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, col);
                    
                    s.DisplayFormat = "{0:#,##0.00}"; //number format                    
                    s.Appearance.TextHAlign = HAlign.Right;
                }

            }
            // New controls start in NORMAL mode; callers change ComportamientoActual before
            // opening dialogs to get another behaviour.
            ComportamientoActual = frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.NORMAL;
        }
        
        /// <summary>
        /// Running total of retained amounts from added rows whose ISR account matched the first
        /// account code checked in cmdAgregarNuevo_Click; it only grows and is not reduced when
        /// rows are deleted.
        /// </summary>
        private decimal val_isr;
        public decimal TotalISR1
        {
            get
            {
                return val_isr;
            }
            set
            {
                val_isr = value;
            }
        }

        /// <summary>
        /// Running total of retained amounts from added rows whose ISR account matched the second
        /// account code checked in cmdAgregarNuevo_Click.
        /// </summary>
        private decimal val_isr12;
        public decimal TotalISR12
        {
            get
            {
                return val_isr12;
            }
            set
            {
                val_isr12 = value;
            }
        }

        /// <summary>
        /// Running total of retained amounts from added rows where the dialog had no ISR account
        /// value; a null amount adds 0, because Convert.ToDecimal returns 0 for null.
        /// </summary>
        private decimal val_isr_n;
        public decimal TotalISR_Sin_Cuenta
        {
            get
            {
                return val_isr_n;
            }
            set
            {
                val_isr_n = value;
            }
        }

        public void LimpiarDatos()
        {
            // Empties every table of the dataset, so the grid is cleared; the ISR totals and the
            // cheque fields are left as they are.
            dsDatosReembolso1.Clear();
            ReembolsoID = 0;
        }
        
        public event KeyEventHandler TeclaPresionada;
        private void grdDetalle_KeyDown(object sender, KeyEventArgs e)
        {            
            // Subscribers see the key before the grid acts on it, so they run even when Enter then
            // moves the focus.
            if (TeclaPresionada != null)
            {
                TeclaPresionada(sender, e);
            }
            switch (e.KeyCode)
            {
                case Keys.Enter:                    
                    // Enter moves to the next cell the way Tab does, instead of the grid's own
                    // Enter handling.
                    grdDetalle.PerformAction(UltraGridAction.NextCellByTab, false, false);                   
                    break;                
            }
        }

        /// <summary>
        /// Shared KeyDown handler of both buttons; it only forwards the key to TeclaPresionada
        /// subscribers.
        /// </summary>
        private void Evento_KeyDown(object sender, KeyEventArgs e)
        {
            if (TeclaPresionada != null)
            {
                TeclaPresionada(sender, e);
            }
        }


        /// <summary>
        /// Last ISR account read from the add dialog; it is overwritten on each accepted add that
        /// has an account and stays unchanged otherwise.
        /// </summary>
        private string pCuentaISR;
        public string CuentaISR_Seleccionada
        {
            get
            {
                return pCuentaISR;
            }
            set
            {
                pCuentaISR = value;
            }
        }

        /// <summary>
        /// Raised after rows are added, modified, loaded or deleted, so the host can recompute
        /// totals from the Obtener methods.
        /// </summary>
        public event EventHandler OnComprasDetalleDataChange;
        /// <summary>
        /// Public so the host can call it from a shortcut; it opens a new dialog and, on OK,
        /// appends one row built from the dialog's fields.
        /// </summary>
        public void cmdAgregarNuevo_Click(object sender, EventArgs e)
        {

            // The host may call this directly while the control is disabled, so this check blocks
            // adding in that case.
            if (this.Enabled == false)
            {
                return;
            }

            frmReembolsoAuxiliarPosteoConCXP frmCXP = new frmReembolsoAuxiliarPosteoConCXP(this.psConnection, 
                                                                                            this.Sucursal, 
                                                                                            this.TotalCheque,
                                                                                            ComportamientoActual);

            // Without payables the second tab is hidden and disabled, and the dialog is switched
            // to EDIT before it is shown.
            if(ComportamientoActual == frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.NORMAL_SIN_CXP)
            {
                
                frmCXP.utTabPrincipal.Tabs[1].Visible = false;
                frmCXP.utTabPrincipal.Tabs[1].Enabled = false;

                frmCXP.FuncionalidadActual = frmReembolsoAuxiliarPosteoConCXP.TipoFuncionalidad.EDIT;
                // Applies the EDIT setting just assigned to the dialog's controls; it has to
                // follow the FuncionalidadActual assignment.
                frmCXP.ComportamientoFuncionalidad();

            }

            if (frmCXP.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                dsDatosReembolso.DetalleReembolsoChequeRow registroDetReembolso = dsDatosReembolso1.DetalleReembolsoCheque.NewDetalleReembolsoChequeRow();
                registroDetReembolso.numerodocumento = frmCXP.txtNumeroDocumentoMask.Text;
                registroDetReembolso.nombreproveedor = frmCXP.txtNombreProveedor.Text.ToString();
                // Adds the retained amount to one of three running totals, chosen by the trimmed
                // ISR account value; an account that matches neither code adds to no total.
                if (frmCXP.txtCuentaISR.Value != null)
                {
                    pCuentaISR = frmCXP.txtCuentaISR.Value.ToString();
                    if (pCuentaISR.Trim() == "2-010103-03")
                    {
                        if (frmCXP.txtMontoRetenidoComprobante.Value != null)
                        {
                            TotalISR1 += Convert.ToDecimal(frmCXP.txtMontoRetenidoComprobante.Value);
                        }
                    }
                    else if (pCuentaISR.Trim() == "2-010103-04")
                    {
                        if (frmCXP.txtMontoRetenidoComprobante.Value != null)
                        {
                            TotalISR12 += Convert.ToDecimal(frmCXP.txtMontoRetenidoComprobante.Value);
                        }
                    }

                }
                else
                {
                    // Reached when the dialog has no ISR account value.
                    TotalISR_Sin_Cuenta += Convert.ToDecimal(frmCXP.txtMontoRetenidoComprobante.Value);
                }


                if (frmCXP.cmbTipoDocumento.Value != null)
                {
                    registroDetReembolso.tipodocumento = frmCXP.cmbTipoDocumento.Value.ToString();
                }
                else
                {
                    // When no document type is chosen, the row is stored as "FACTURAS".
                    registroDetReembolso.tipodocumento = "FACTURAS";
                }

                // The selected tab decides the row's shape: on any tab other than the payables one
                // only the first subtotal and ISV are used and cxp is 0; on the payables tab both
                // subtotal fields and both ISV fields are summed, so subtotals of 100 and 200 give
                // 300, and cxp takes the dialog's payment total.
                if (frmCXP.utTabPrincipal.SelectedTab.Key != "Cuentas por Pagar a Proveedores")
                {
                    registroDetReembolso.fecha = (DateTime)frmCXP.cmbFechaDocumento.Value;
                    registroDetReembolso.montosubtotal = (Decimal)frmCXP.txtSubTotal_15.Value;
                    registroDetReembolso.montoisv = (Decimal)frmCXP.txtISV15.Value;
                    // The comprobanteid column holds the retained amount from
                    // txtMontoRetenidoComprobante, not an id; the grid shows it as money under the
                    // ISR caption.
                    registroDetReembolso.comprobanteid = (decimal)frmCXP.txtMontoRetenidoComprobante.Value;
                    // Keeping the dialog instance in the row lets Modificar reopen it and lets
                    // RegistrarAbonosCXP and cmdEliminar_Click read its data later.
                    registroDetReembolso.formularioisv = frmCXP;
                    registroDetReembolso.cxp = 0M;
                }
                else
                {
                    registroDetReembolso.fecha = (DateTime)frmCXP.cmbFechaDocumento.Value;
                    registroDetReembolso.montosubtotal = (Decimal)frmCXP.txtSubTotal_15.Value + (Decimal)frmCXP.txtSubTotal18.Value;
                    registroDetReembolso.montoisv = (Decimal)frmCXP.txtISV15.Value + (Decimal)frmCXP.txtISV18.Value;
                    registroDetReembolso.comprobanteid = (decimal)frmCXP.txtMontoRetenidoComprobante.Value;
                    registroDetReembolso.formularioisv = frmCXP;
                    registroDetReembolso.cxp = frmCXP.ObtenerCantidadAbonos();
                }
                
                dsDatosReembolso1.DetalleReembolsoCheque.Rows.Add(registroDetReembolso);
                // Accepting changes marks the new row as unchanged, so the dataset holds no
                // pending inserts.
                dsDatosReembolso1.AcceptChanges();
                registroDetReembolso.AcceptChanges();

                // Pushes every row to the data source and repaints it, then does the same for the
                // whole grid, so the new row and the footer sums show at once.
                foreach(UltraGridRow row in grdDetalle.Rows)
                {
                    row.Update();
                    row.Refresh();
                }
                grdDetalle.UpdateData();
                grdDetalle.Update();
                grdDetalle.Refresh();

                if (OnComprasDetalleDataChange != null)
                {
                    OnComprasDetalleDataChange(sender, e);
                }

                cmdAgregarNuevo.Focus();
            }
        }

        /// <summary>
        /// Handles the Modificar button cell; it reopens the dialog stored in the row and, when the
        /// user accepts, overwrites the row's cells with the dialog's current values.
        /// </summary>
        private void grdDetalle_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Modificar")
            {

                // Rows without a stored dialog, such as payment rows loaded from the database,
                // cannot be edited.
                if(e.Cell.Row.Cells["formularioisv"].Value == DBNull.Value)
                {
                    CajaDialogo.Error("Esta fila de Pago a Proveedores no se puede modificar...");
                    return;
                }

                frmReembolsoAuxiliarPosteoConCXP frmCXP = (frmReembolsoAuxiliarPosteoConCXP)e.Cell.Row.Cells["formularioisv"].Value;                
                // The cheque total may have changed since the dialog was first shown, so it is
                // written again before the dialog reopens.
                frmCXP.txtValorCheque.Value = this.TotalCheque;

                if (frmCXP.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                    // The user accepted, but the dialog forbids changes, so the row is left as it
                    // was.
                    if (frmCXP.CanModifyData == false)
                    {
                        return;                           
                    }
                                        
                    e.Cell.Row.Cells["numerodocumento"].Value = frmCXP.txtNumeroDocumentoMask.Text;
                    e.Cell.Row.Cells["nombreproveedor"].Value = frmCXP.txtNombreProveedor.Text.ToString();

                    if (frmCXP.cmbTipoDocumento.Value != null)
                    {
                        e.Cell.Row.Cells["tipodocumento"].Value = frmCXP.cmbTipoDocumento.Value;
                    }
                    else
                    {
                        e.Cell.Row.Cells["tipodocumento"].Value = "FACTURAS";
                    }
                    
                    // Same tab test as when adding, but on the payables tab subtotal and ISV are
                    // set to 0 and only cxp carries the amount.
                    if (frmCXP.utTabPrincipal.SelectedTab.Key != "Cuentas por Pagar a Proveedores")
                    {
                        e.Cell.Row.Cells["fecha"].Value = (DateTime)frmCXP.cmbFechaDocumento.Value;
                        e.Cell.Row.Cells["montosubtotal"].Value = (Decimal)frmCXP.txtSubTotal_15.Value;
                        e.Cell.Row.Cells["montoisv"].Value = (Decimal)frmCXP.txtISV15.Value;
                        e.Cell.Row.Cells["comprobanteid"].Value = (decimal)frmCXP.txtMontoRetenidoComprobante.Value;
                        e.Cell.Row.Cells["formularioisv"].Value = frmCXP;
                        e.Cell.Row.Cells["cxp"].Value = 0;
                    }
                    else
                    {
                        e.Cell.Row.Cells["fecha"].Value = (DateTime)frmCXP.cmbFechaDocumento.Value;
                        e.Cell.Row.Cells["montosubtotal"].Value = 0;
                        e.Cell.Row.Cells["montoisv"].Value = 0;
                        e.Cell.Row.Cells["comprobanteid"].Value = (decimal)frmCXP.txtMontoRetenidoComprobante.Value;
                        e.Cell.Row.Cells["formularioisv"].Value = frmCXP;
                        e.Cell.Row.Cells["cxp"].Value = frmCXP.ObtenerCantidadAbonos();
                    }

                    // Here subscribers are told of the change before the grid rows are pushed and
                    // repainted.
                    if (OnComprasDetalleDataChange != null)
                    {
                        OnComprasDetalleDataChange(sender, e);
                    }


                    foreach (UltraGridRow row in grdDetalle.Rows)
                    {
                        row.Update();
                        row.Refresh();
                    }
                    grdDetalle.UpdateData();
                    grdDetalle.Update();
                    grdDetalle.Refresh();

                    cmdAgregarNuevo.Focus();
                }
            }
        }

        /// <summary>
        /// Deletes every row whose seleccionada box is checked, after a confirmation; rows with a
        /// retained amount or a payment amount also have their database detail rows and payables
        /// removed.
        /// </summary>
        private void cmdEliminar_Click(object sender, EventArgs e)
        {
            // The first pass only checks that at least one row is ticked, so the warning shows
            // when none is.
            bool filteSelected = false;
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                if ((bool)row.Cells["seleccionada"].Value)
                {
                    filteSelected = true;
                    break;
                }
            }
            if (!filteSelected)
            {
                CajaDialogo.Warning("No hay filas que borrar");
                return;
            }

            if (CajaDialogo.Question("¿Desea eliminar la(s) fila(s) seleccionada(s)?..Atención: El comprobante de Retención de ISR quedará activo.") == DialogResult.Yes)
            {

                this.grdDetalle.Refresh();
                // All database deletes for this click run between this begin and the commit or
                // rollback below.
                PgSqlTransaction transactionToDeleteComprobante = psConnection.BeginTransaction();
                try
                {
                    // After a row with database work is deleted the foreach is left and the scan
                    // starts again from the first row; it stops when no ticked row remains.
                    while (FaltanFilasPorEliminar())
                    {
                        foreach (UltraGridRow row in this.grdDetalle.Rows)
                        {
                            if (System.Convert.ToBoolean(row.Cells["seleccionada"].Value))
                            {
                                // A null or DBNull retained amount means the row never reached the
                                // database, so only the grid row is removed.
                                if (row.Cells["comprobanteid"].Value != DBNull.Value && row.Cells["comprobanteid"].Value != null)  // si se selecciono un comprobante de retencion
                                {
                                    // A row goes to the database when its retained amount or its
                                    // cxp amount is above 0; the cxp cell must hold a decimal for
                                    // this cast.
                                    if ((decimal)(row.Cells["comprobanteid"].Value) > 0 || (decimal)(row.Cells["cxp"].Value) > 0)
                                    {
                                        if (row.Cells["formularioisv"].Value != DBNull.Value)
                                        {
                                            frmReembolsoAuxiliarPosteoConCXP frmCXP = (frmReembolsoAuxiliarPosteoConCXP)row.Cells["formularioisv"].Value;
                                            
                                            // Removes database detail rows by matching the cxp
                                            // amount, then removes the supplier's payable through
                                            // the database function, using the provider code from
                                            // the stored dialog.
                                            BorrarFilaCXP(this.ReembolsoID, (decimal)(row.Cells["cxp"].Value));
                                            BorrarCuentaPorPagar(this.ReembolsoID, frmCXP.txtCodigoProveedor.Text.Trim());
                                            
                                            row.Delete(false);
                                            break;
                                        }
                                        else
                                        {
                                            // Without a stored dialog there is no provider code,
                                            // so an empty string is passed to the database
                                            // function.
                                            BorrarFilaCXP(this.ReembolsoID, (decimal)(row.Cells["cxp"].Value));
                                            BorrarCuentaPorPagar(this.ReembolsoID, "");
                                            
                                            row.Delete(false);
                                            break;
                                        }
                                    }                                    
                                    else
                                    {
                                        row.Delete(false);                                        
                                    }
                                }
                                else
                                {
                                    row.Delete(false);                                    
                                }
                            }
                        }
                    }
                    transactionToDeleteComprobante.Commit();
                }
                catch (Exception exc)
                {
                    // On any failure every database delete of this click is undone; grid rows
                    // already deleted stay deleted.
                    transactionToDeleteComprobante.Rollback();
                    CajaDialogo.Error("No se puedo eliminar los comprobantes" + exc.Message);
                }
            }
            // Runs whether or not the user confirmed, so the select-all box is always cleared and
            // subscribers are always told.
            chkEditor.Checked = false;

            if (OnComprasDetalleDataChange != null)
            {
                OnComprasDetalleDataChange(sender, e);
            }
        }
        /// <summary>
        /// Finds the voucher ids of the reimbursement's detail rows whose montocxp equals the given
        /// amount and voids each voucher.
        /// </summary>
        private void AnularElCOmprobanteRetencionImpuestoSobreLaRentaCXP(int ReembolsoID, decimal cxp)
        {
            
            PgSqlCommand command = new PgSqlCommand(@"  select comprobanteid
                            from contabilidad.reembolso_detalle_cheque chw
                            where chw.reembolsoid = :reembolsoid and
	                              chw.montocxp = :cxp", psConnection);

            command.Parameters.Add("reembolsoid", PgSqlType.Integer).Value = ReembolsoID;
            command.Parameters.Add("cxp", PgSqlType.Numeric).Value = cxp;
            PgSqlDataReader resultado = command.ExecuteReader();
            while (resultado.Read())
            {
                int comprobanteID = resultado.GetInt32(0);                
                AnularElComprobanteDeRetencionImpuestoSobreLaRenta(comprobanteID);
            }
            resultado.Close();
        }
        /// <summary>
        /// Deletes every detail row of the reimbursement whose montocxp equals the given amount,
        /// one delete per detalleid read; with cxp 0 it matches all rows of that reimbursement with
        /// montocxp 0, not just one.
        /// </summary>
        private void BorrarFilaCXP(int ReembolsoID, decimal cxp)
        {

            PgSqlCommand command = new PgSqlCommand(@" select detalleid
                            from contabilidad.reembolso_detalle_cheque chw
                            where chw.reembolsoid = :reembolsoid and
	                              chw.montocxp = :cxp", psConnection);

            command.Parameters.Add("reembolsoid", PgSqlType.Integer).Value = ReembolsoID;
            command.Parameters.Add("cxp", PgSqlType.Numeric).Value = cxp;
            PgSqlDataReader resultado = command.ExecuteReader();
            while (resultado.Read())
            {
                int detalleID = resultado.GetInt32(0);
                // The delete runs while the reader of the select is still open on the same
                // connection.
                PgSqlCommand cmdCxP = new PgSqlCommand("delete from contabilidad.reembolso_detalle_cheque where detalleid = :did", psConnection);
                cmdCxP.Parameters.Add("did", PgSqlType.Integer).Value = detalleID;
                cmdCxP.ExecuteNonQuery();
            }
            resultado.Close();
        }
        private void BorrarCuentaPorPagar(int ReembolsoID, String pCodigoProveedor)
        {
            // Calls the database function delete_cxp_desde_reembolso with the reimbursement id,
            // this control's NumeroCheque and the provider code; its result set is not read.
            PgSqlCommand command = new PgSqlCommand("select * from delete_cxp_desde_reembolso(:id, :numerocheque, :codigoproveedor)", psConnection);
            command.Parameters.Add("id", PgSqlType.Integer).Value = ReembolsoID;
            command.Parameters.Add("numerocheque", PgSqlType.VarChar).Value = this.NumeroCheque;
            command.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = pCodigoProveedor;
            command.ExecuteNonQuery();
        }
                
        /// <summary>
        /// True while at least one grid row is still ticked; cmdEliminar_Click loops on it.
        /// </summary>
        private Boolean FaltanFilasPorEliminar()
        {
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                // The cast requires the cell to hold a bool; the designer default for this column
                // is false.
                if ((bool)row.Cells["seleccionada"].Value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads the voucher, marks it as Nulo and saves it; it returns true whenever no exception
        /// is thrown.
        /// </summary>
        private bool AnularElComprobanteDeRetencionImpuestoSobreLaRenta(int ComprobanteID)
        {

            ComprobanteISR comprobante = new ComprobanteISR(this.psConnection);
            comprobante.RecuperarRegistro(ComprobanteID);            
            comprobante.Nulo = true;
            comprobante.ModificarComprobanteISR();            
            
            return true;
        }

        /// <summary>
        /// Sums the retained amounts stored in the comprobanteid column of all rows; each cell must
        /// hold a decimal for the cast.
        /// </summary>
        internal decimal ObtenerTotalRetenidoISR()
        {
            decimal totalRetenido = 0M;
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {                
                totalRetenido += (decimal)((decimal)(row.Cells["comprobanteid"].Value));
            }
            return totalRetenido;
        }

        /// <summary>
        /// Sums subtotals of rows with ISV above 0; with rows (100, ISV 15) and (50, ISV 0) it
        /// returns 100.
        /// </summary>
        internal decimal ObtenerTotalCompraGravado()
        {
            decimal totalCompra = 0M;
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                if ((decimal)(row.Cells["montoisv"].Value) > 0)
                {
                    totalCompra += (decimal)(row.Cells["montosubtotal"].Value);
                }
            }
            return totalCompra;
        }

        /// <summary>
        /// Sums subtotals of rows with ISV exactly 0; with the same two rows it returns 50. A row
        /// with negative ISV falls in neither this total nor the taxed one.
        /// </summary>
        internal decimal ObtenerTotalCompraExcento()
        {
            decimal totalCompra = 0M;
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                if ((decimal)(row.Cells["montoisv"].Value) == 0)
                {
                    totalCompra += (decimal)(row.Cells["montosubtotal"].Value);
                }
            }
            return totalCompra;
        }

        /// <summary>
        /// Sums the ISV column of all rows; with the same two rows it returns 15.
        /// </summary>
        internal decimal ObtenerImpuestoSobreVentas()
        {
            decimal totalISV = 0M;
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                totalISV += (decimal)(row.Cells["montoisv"].Value);
            }
            return totalISV;
        }

        private void grdDetalle_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {

        }

        /// <summary>
        /// Copies the select-all box into every row's seleccionada cell and commits each row, so
        /// cmdEliminar_Click sees the ticks.
        /// </summary>
        private void chkEditor_CheckedChanged(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                row.Cells["seleccionada"].Value = this.chkEditor.Checked;
                row.Update();
            }
        }

        /// <summary>
        /// Builds one row per database detail row of the reimbursement, using a
        /// frmReembolsoAuxiliarPosteo dialog that loads its own data from the detail id.
        /// </summary>
        internal void CargarDetalleReembolso(int pReembolsoID)
        {

            PgSqlCommand command = new PgSqlCommand(@" select detalleid,montocxp
                            from contabilidad.reembolso_detalle_cheque ch
                            where reembolsoid = :reembolsoid", psConnection);

            command.Parameters.Add("reembolsoid", PgSqlType.Integer).Value = pReembolsoID;
            PgSqlDataReader resultado = command.ExecuteReader();

            // Rows go into the DetalleReembolso table of the dataset; grdDetalle is bound to
            // DetalleReembolsoCheque.
            dsDatosReembolso1.DetalleReembolso.Clear();
            while (resultado.Read())
            {

                int reembolsoDetalleID = resultado.GetInt32(0);

                frmReembolsoAuxiliarPosteo frmCXP = new frmReembolsoAuxiliarPosteo(psConnection, reembolsoDetalleID);
                frmCXP.sSucursal = this.Sucursal;

                dsDatosReembolso.DetalleReembolsoRow registroDetReembolso = dsDatosReembolso1.DetalleReembolso.NewDetalleReembolsoRow();
                registroDetReembolso.numerodocumento = frmCXP.txtNumeroDocumento.Text.ToString();
                registroDetReembolso.nombreproveedor = frmCXP.txtNombreProveedor.Value.ToString();
                registroDetReembolso.tipodocumento = frmCXP.cmbTipoDocumento.Value.ToString();
                registroDetReembolso.fecha = (DateTime)frmCXP.cmbFechaDocumento.Value;
                registroDetReembolso.montosubtotal = (Decimal)frmCXP.txtSubTotal.Value;
                registroDetReembolso.montoisv = (Decimal)frmCXP.txtISV.Value;
                if(frmCXP.txtMontoRetenidoComprobante.Value != null && frmCXP.txtMontoRetenidoComprobante.Value != DBNull.Value)
                {
                    // The retained amount is converted to Int32 here, so any fraction is rounded.
                    registroDetReembolso.comprobanteid = Convert.ToInt32(frmCXP.txtMontoRetenidoComprobante.Value);
                }
                registroDetReembolso.formularioisv = frmCXP;

                dsDatosReembolso1.DetalleReembolso.Rows.Add(registroDetReembolso);
               
                // Subscribers are told once for each row loaded, not once at the end.
                if (OnComprasDetalleDataChange != null)
                {
                    OnComprasDetalleDataChange(this, EventArgs.Empty);
                }

                registroDetReembolso.AcceptChanges();

                foreach (UltraGridRow row in grdDetalle.Rows)
                {
                    row.Update();
                    row.Refresh();
                }
                grdDetalle.UpdateData();
                grdDetalle.Update();
                grdDetalle.Refresh();

                cmdAgregarNuevo.Focus();
            }
            resultado.Close();

        }

        /// <summary>
        /// Loads the reimbursement's detail rows into the grid's table, giving each a dialog in the
        /// current mode; a montocxp of 0 marks a purchase document and anything else marks a
        /// supplier payment.
        /// </summary>
        internal void CargarDetalleReembolsoChequeConCXP(int pReembolsoID)
        {

            PgSqlCommand command = new PgSqlCommand(@" select detalleid,montocxp,
                                  codigoproveedor,
                                  (select pro.nombre
                                   from public.proveedores pro
                                   where pro.codigoproveedor = ch.codigoproveedor) as nombre,
                                  numerodocumento,
                                  tipodocumento,
                                  montocompra,
                                  montoisv,
                                  fecha,
                                  comprobanteid                                    
                            from contabilidad.reembolso_detalle_cheque ch
                            where reembolsoid = :reembolsoid", psConnection);

            command.Parameters.Add("reembolsoid", PgSqlType.Integer).Value = pReembolsoID;
            PgSqlDataReader resultado = command.ExecuteReader();

            dsDatosReembolso1.DetalleReembolso.Clear();
            while (resultado.Read())
            {

                int reembolsoDetalleID = resultado.GetInt32(0);
                
                // Purchase rows take their values from the dialog's own fields, with the first tab
                // selected so later checks of the selected tab treat the row as a document.
                if (resultado.GetDecimal(1) == 0)
                {
                    frmReembolsoAuxiliarPosteoConCXP frmCXP = new frmReembolsoAuxiliarPosteoConCXP(psConnection, reembolsoDetalleID,ComportamientoActual, this.Sucursal);

                    frmCXP.utTabPrincipal.SelectedTab = frmCXP.utTabPrincipal.Tabs[0];
                    frmCXP.sSucursal = this.Sucursal;

                    dsDatosReembolso.DetalleReembolsoChequeRow registroDetReembolso = dsDatosReembolso1.DetalleReembolsoCheque.NewDetalleReembolsoChequeRow();
                    registroDetReembolso.numerodocumento = frmCXP.txtNumeroDocumentoMask.Text.ToString();
                    registroDetReembolso.nombreproveedor = frmCXP.txtNombreProveedor.Value.ToString();
                    registroDetReembolso.tipodocumento = frmCXP.cmbTipoDocumento.Value.ToString();
                    registroDetReembolso.fecha = (DateTime)frmCXP.cmbFechaDocumento.Value;
                    registroDetReembolso.montosubtotal = (Decimal)frmCXP.txtSubTotal_15.Value;
                    registroDetReembolso.montoisv = (Decimal)frmCXP.txtISV15.Value;
                    registroDetReembolso.comprobanteid = (decimal)frmCXP.txtMontoRetenidoComprobante.Value;
                    registroDetReembolso.formularioisv = frmCXP;

                    dsDatosReembolso1.DetalleReembolsoCheque.Rows.Add(registroDetReembolso);
                    if (OnComprasDetalleDataChange != null)
                    {
                        OnComprasDetalleDataChange(this, EventArgs.Empty);
                    }

                    registroDetReembolso.AcceptChanges();

                    foreach (UltraGridRow row in grdDetalle.Rows)
                    {
                        row.Update();
                        row.Refresh();
                    }
                    grdDetalle.UpdateData();
                    grdDetalle.Update();
                    grdDetalle.Refresh();

                    cmdAgregarNuevo.Focus();

                }
                else
                {
                    // Payment rows take their values straight from the reader, and the dialog
                    // shows the second tab.
                    frmReembolsoAuxiliarPosteoConCXP frmCXP = new frmReembolsoAuxiliarPosteoConCXP(psConnection, reembolsoDetalleID,ComportamientoActual, this.Sucursal);
                    frmCXP.utTabPrincipal.SelectedTab = frmCXP.utTabPrincipal.Tabs[1];
                    frmCXP.sSucursal = this.Sucursal;

                    dsDatosReembolso.DetalleReembolsoChequeRow registroDetReembolso = dsDatosReembolso1.DetalleReembolsoCheque.NewDetalleReembolsoChequeRow();
                    registroDetReembolso.numerodocumento = resultado.GetString(4);//    Numero documento
                    registroDetReembolso.nombreproveedor = resultado.GetString(3);
                    registroDetReembolso.tipodocumento = resultado.GetString(5);
                    // Column 8 is the date read from the fecha column of the detail row.
                    registroDetReembolso.fecha = resultado.GetDateTime(8); // se obtiene la fecha de pago                    
                    registroDetReembolso.montosubtotal = resultado.GetDecimal(6);
                    registroDetReembolso.montoisv = resultado.GetDecimal(7);

                    // When a voucher id is present the voucher is loaded and its amount, not its
                    // id, is stored in comprobanteid, while its base amount goes to the dialog.
                    if (!resultado.IsDBNull(9))
                    {
                        ComprobanteISR comprobante = new ComprobanteISR(psConnection);
                        comprobante.RecuperarRegistro(resultado.GetInt32(9));
                        registroDetReembolso.comprobanteid = comprobante.Monto;
                        frmCXP.txtMontoBaseRetencionCXP.Value = comprobante.MontoBaseRetencion;
                        frmCXP.cmdAceptar.Focus();
                        frmCXP.grDetalle.Focus();
                    }
                    else
                    {
                        // Rows without a voucher store 0, so the sums of this column keep working.
                        registroDetReembolso.comprobanteid = 0M;
                    }
                   
                    registroDetReembolso.cxp = resultado.GetDecimal(1);

                    // This branch runs only for a non-zero montocxp, so this test does not hold
                    // and formularioisv stays unset; Modificar then reports the row cannot be
                    // changed, and RegistrarAbonosCXP skips it.
                    if (registroDetReembolso.cxp == 0)
                    {
                        registroDetReembolso.formularioisv = frmCXP;
                    }

                    dsDatosReembolso1.DetalleReembolsoCheque.Rows.Add(registroDetReembolso);
                    // The loaded payment dialog is locked against edits after the row is stored.
                    frmCXP.InhabilitarTodoElFormulario();
                    if (OnComprasDetalleDataChange != null)
                    {
                        OnComprasDetalleDataChange(this, EventArgs.Empty);
                    }

                    registroDetReembolso.AcceptChanges();

                    foreach (UltraGridRow row in grdDetalle.Rows)
                    {
                        row.Update();
                        row.Refresh();
                    }
                    grdDetalle.UpdateData();
                    grdDetalle.Update();
                    grdDetalle.Refresh();

                    cmdAgregarNuevo.Focus();

                }
            }
            resultado.Close();
        }

        /// <summary>
        /// Sums the cxp column of all rows; each cell must hold a decimal for the cast.
        /// </summary>
        internal decimal ObtenerTotalPagosProveedoresNacionales()
        {
            decimal totalISH = 0M;
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                totalISH += (decimal)((decimal)(row.Cells["cxp"].Value));
            }
            return totalISH;
        }

        /// <summary>
        /// For each row with a payment amount above 0, gives the stored dialog the cheque, bank and
        /// account, then has it register its payments for the reimbursement when CanModifyData
        /// allows.
        /// </summary>
        internal void RegistrarAbonosCXP(int pReembolsoID)
        {
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                if ((decimal)(row.Cells["cxp"].Value) > 0)
                {
                    // A payment row needs the account, bank and cheque; if any is missing the
                    // method throws at the first such row, after earlier rows may already have
                    // registered payments.
                    if (this.NumeroCuentaBancaria != "" && this.CodigoBanco > 0 && this.NumeroCheque != "")
                    {                        
                        // Rows without a stored dialog, such as payment rows loaded from the
                        // database, are passed over without registering anything.
                        if (row.Cells["formularioisv"].Value != DBNull.Value)
                        {
                            frmReembolsoAuxiliarPosteoConCXP frmCXP = (frmReembolsoAuxiliarPosteoConCXP)row.Cells["formularioisv"].Value;
                            frmCXP.NumeroCuentaBancaria = this.NumeroCuentaBancaria;
                            frmCXP.CodigoBanco = this.CodigoBanco;
                            frmCXP.NumeroCheque = this.NumeroCheque;
                            
                            if (frmCXP.CanModifyData == true)
                            {
                                frmCXP.RegistrarAbonos(pReembolsoID);
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("No estan configuradas las variables NumeroCheque, Banco y Cuenta ");
                    }

                }
            }
        }
    }
}
