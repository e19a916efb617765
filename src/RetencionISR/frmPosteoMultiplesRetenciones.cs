/*
 * Lets the user complete and post several 1% ISR withholdings in one grid. The constructor adds
 * one row per amount in the passed list. The user then fills in the supplier code, with F2 opening
 * a supplier lookup, plus the document number and type. BeforeCellUpdate rejects a supplier value
 * that matches neither a code nor an RTN, and AfterCellUpdate fills in the name or swaps an RTN
 * for the code. Aceptar closes with OK only when ValidarDatos accepts every row.
 * SalvarRetenciones, called separately, inserts each row through one stored procedure on the
 * shared psConnection and writes the returned id back into the row.
 */
using Galnelin.CuentasxCobrar.Properties;
using Galnelin.Core;
using Galnelin.Core.Proveedores;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Reportes;
using System;
using System.Collections;
using System.Windows.Forms;


namespace Galnelin.CuentasxCobrar.RetencionISR
{
    public partial class frmPosteoMultiplesRetenciones : Form
    {

        /// <summary>
        /// One connection serves the supplier lookups, the F2 dialog and the inserts in
        /// SalvarRetenciones.
        /// </summary>
        PgSqlConnection psConnection;
        /// <summary>
        /// The lookup dialog is created on the first F2 press and reused for every later press.
        /// </summary>
        frmNuevaConsultaProveedores frm;
        /// <summary>
        /// Holds a reference to the caller's list, not a copy.
        /// </summary>
        ArrayList primerlistado = new ArrayList();

        /// <summary>
        /// Each list item becomes one grid row; for example, 150.00 gives monto_retencion 150.00
        /// and monto_base_retencion 15000.00.
        /// </summary>
        public frmPosteoMultiplesRetenciones(PgSqlConnection pConnection,ArrayList pListaCuentaRetencion1Porciento)
        {
            // Must run first, because dsRetenciones1 and the grid bands used below are created
            // there.
            InitializeComponent();

            this.psConnection = pConnection;

            foreach (decimal registro in pListaCuentaRetencion1Porciento)
            {
                // Values follow the designer column order: monto_retencion gets the passed amount,
                // monto_base_retencion is the 1% base (amount x 100), and retencionid stays DBNull until saved. Any
                // list item that is not a boxed decimal throws InvalidCastException here.
                dsRetenciones1.retenciones.Rows.Add(new object[] {registro, registro * 100, "", "", "",""  , DBNull.Value});
            }

            primerlistado = pListaCuentaRetencion1Porciento;

     
           //Agregar sumarizaciones
            var sumaRetencionColumn = this.grdDetalle.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, this.grdDetalle.DisplayLayout.Bands[0].Columns["monto_retencion"]);
            // The sums appear in the grid footer and are recalculated from the bound rows as
            // amounts change.
            var sumaBaseRetencionColumn = this.grdDetalle.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, this.grdDetalle.DisplayLayout.Bands[0].Columns["monto_base_retencion"]);

            // Footer totals show plain numbers without the "Lps" prefix used in the cell format.
            sumaRetencionColumn.DisplayFormat = "{0:#,##0.00}";
            sumaBaseRetencionColumn.DisplayFormat = "{0:#,##0.00}";
            sumaRetencionColumn.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            sumaBaseRetencionColumn.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;


        }

        /// <summary>
        /// Counts the rows that have a non-blank supplier name and a positive retention. It returns
        /// true only when that count equals the row count, so one incomplete row fails everything.
        /// An empty grid gives 0 == 0 and returns true.
        /// </summary>
        internal bool ValidarDatos()
        {
            int conteo = 0;

            foreach (UltraGridRow fila in this.grdDetalle.Rows)
            {

                // Short-circuit order matters: the DBNull and null checks run before Text.Trim and
                // Convert.ToDecimal. nombre is only filled by AfterCellUpdate after a successful
                // lookup by code.
                if(fila.Cells["nombre"].Value != System.DBNull.Value && fila.Cells["nombre"].Value != null && fila.Cells["nombre"].Text.Trim() != "" && fila.Cells["monto_retencion"].Value != System.DBNull.Value && Convert.ToDecimal(fila.Cells["monto_retencion"].Value) > 0)
                {
                    conteo++;
                }

            }

            if (conteo == this.grdDetalle.Rows.Count)
            {
                return true;
            }
            else
            {
                return false;
            }
            
   

        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {

            if(! ValidarDatos())
            {
                CajaDialogo.Error("Para continuar primero se debe rellenar la información solicitada de la(s) retención(es).");
                return;
            }

            // On a modal form, setting DialogResult closes it and hands OK back to ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void grdDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter commits the current edit, and SuppressKeyPress stops the key from reaching
                // the grid's own handling.
                this.grdDetalle.PerformAction(UltraGridAction.ExitEditMode, false, false);
                e.SuppressKeyPress = true;
                return;
            }

            // F2 opens the lookup only while the active cell is codigoproveedor.
            if (e.KeyCode == Keys.F2 && grdDetalle.ActiveRow != null && this.grdDetalle.ActiveCell != null && this.grdDetalle.ActiveCell.Column.Key == "codigoproveedor")
            {
                if (this.frm == null)
                {
                    frm = new frmNuevaConsultaProveedores(psConnection);
                }

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.grdDetalle.ActiveCell.Value = frm.CodigoProveedorSeleccionado;
                }


            }


        }

        private void grdDetalle_AfterCellUpdate(object sender, CellEventArgs e)
        {

            if (e.Cell.Column.Key == "codigoproveedor")
            {
                Proveedor proveedor = new Proveedor(this.psConnection);

                // The value is tried as a supplier code first and then as an RTN.
                if (proveedor.RecuperarRegistro((e.Cell.Value).ToString().Trim()))
                {
                    e.Cell.Row.Cells["nombre"].Value = proveedor.NombreEmpresa;
                }
                else if (proveedor.RecuperarRegistroSegunRTN((e.Cell.Value).ToString().Trim()))
                {
                    // In the RTN branch only the code is written back; nombre is not set in this
                    // branch.
                    e.Cell.Value = proveedor.Codigo;
                }

            }

        }

        private void frmPosteoMultiplesRetenciones_Activated(object sender, EventArgs e)
        {
            // Giving the grid focus raises grdDetalle_Enter, which places a cell in edit mode.
            this.grdDetalle.Focus();
        }

        private void grdDetalle_Enter(object sender, EventArgs e)
        {

            if (this.grdDetalle.ActiveCell != null)
            {
                this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);
            }
            else if (this.grdDetalle.ActiveRow != null)
            {
                this.grdDetalle.ActiveCell = this.grdDetalle.ActiveRow.Cells["codigoproveedor"];
                this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);
            }
            else
            {

                // With no active row, editing starts in the template add-row at the bottom, so
                // typing creates a new row.
                this.grdDetalle.ActiveRow = this.grdDetalle.Rows.TemplateAddRow;
                this.grdDetalle.ActiveCell = this.grdDetalle.ActiveRow.Cells["codigoproveedor"];
                this.grdDetalle.PerformAction(UltraGridAction.EnterEditMode);

            }
        }

        /// <summary>
        /// Runs one stored-procedure call per grid row. An exception stops the loop, and rows
        /// processed before it keep their retencionid. The method returns false only when the grid
        /// has no rows.
        /// </summary>
        internal bool SalvarRetenciones(string pCheque, DateTime fechacheque, string pSucursal)
        {

            int conteo = 0;

            foreach (UltraGridRow fila in this.grdDetalle.Rows)
            {
               
                // Parameters are bound by name, so the order of the Add calls need not match the
                // placeholder order.
                System.String query = @"select * from public.sp_insert_comprobante_isr(:codigoproveedor, :sucursal, :monto, :numerodocumento, :observaciones, :fecha, :montobaseretencion, :tipodocumento)";
                PgSqlCommand commandisr = new PgSqlCommand(query, this.psConnection);
                commandisr.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = fila.Cells["codigoproveedor"].Value;
                commandisr.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
                commandisr.Parameters.Add("monto", PgSqlType.Numeric).Value = fila.Cells["monto_retencion"].Value;
                commandisr.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = fila.Cells["numerodocumento"].Value;
                commandisr.Parameters.Add("observaciones", PgSqlType.VarChar).Value = pCheque;
                commandisr.Parameters.Add("fecha", PgSqlType.Date).Value = fechacheque;
                commandisr.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = fila.Cells["tipodocumento"].Value;
                commandisr.Parameters.Add("montobaseretencion", PgSqlType.VarChar).Value = fila.Cells["monto_base_retencion"].Value;

                // ExecuteScalar returns the first column of the first result row, taken as the new
                // record id.
                int retencionid = Convert.ToInt32(commandisr.ExecuteScalar());

                conteo++;

                fila.Cells["retencionid"].Value = retencionid;
                


            }
            
            return conteo > 0;

        }

        private void grdDetalle_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "codigoproveedor")
            {
                Proveedor proveedor = new Proveedor(this.psConnection);

                if (!proveedor.RecuperarRegistro((e.NewValue).ToString().Trim()) && !proveedor.RecuperarRegistroSegunRTN((e.NewValue).ToString().Trim()))
                {
                    // Cancelling discards the typed value and keeps the cell's previous one.
                    e.Cancel = true; 
                }
                

            }
        }
    }
}
