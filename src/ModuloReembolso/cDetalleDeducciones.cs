/*
 * A user control that lists a reimbursement's deduction lines in a grid bound to the
 * DetalleDeducciones table of a typed dataset, with a hidden combo bound to tipo_deducciones
 * serving as the editor of the tipo_deduccion column. Rows come either from the add button,
 * through a modal auxiliary form, or from CargarDetalleReembolso, which rebuilds them from the
 * database. Each row keeps its auxiliary form instance in the formulariodeducciones column, so the
 * Modificar button reopens that same form and copies its values back into the row. Adds, edits,
 * loads and deletions raise OnDeduccionesDetalleDataChange so a host can react, for example by
 * calling ObtenerTotalDeducciones, and key presses are forwarded through TeclaPresionada.
 */
using System;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace Galnelin.CuentasxCobrar.ModuloReembolso
{
    public partial class cDetalleDeducciones : UserControl
    {
        /// <summary>
        /// The setter stores the connection and, when it is not null, reloads the deduction types
        /// at once, so assign it before the type column needs descriptions; assigning null keeps
        /// the types already loaded.
        /// </summary>
        public PgSqlConnection pscConnection
        {
            get
            {
                return psConnection;
            }

            set
            {
                psConnection = value;
                if (psConnection != null)
                {
                    CargarTiposDeducciones();
                }
            }
        }

        

        /// <summary>
        /// Branch handed to the auxiliary form when a new deduction is added; empty until the host
        /// sets it.
        /// </summary>
        public string Sucursal { get; set; }

        public cDetalleDeducciones()
        {

            InitializeComponent();

            psConnection = null;
            Sucursal = "";

            // Adds a Sum summary with right-aligned two-decimal format for each band column whose
            // data type is decimal, which produces the footer totals shown under the grid.
            foreach (UltraGridColumn lobjColumna in grdDetalle.DisplayLayout.Bands[0].Columns)
            {
                if (lobjColumna.DataType == typeof(decimal))
                {
                    var lobjSummary = grdDetalle.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, lobjColumna);
                    lobjSummary.DisplayFormat = "{0:#,##0.00}";
                    lobjSummary.Appearance.TextHAlign = HAlign.Right;

                }
            }

        }

        /// <summary>
        /// Clears every table of the dataset, tipo_deducciones included, so the type list stays
        /// empty until the connection is assigned again or CargarTiposDeducciones is called.
        /// </summary>
        public void LimpiarDatos()
        {
            dsDatosReembolso1.Clear();
        }

        public event KeyEventHandler TeclaPresionada;

        /// <summary>
        /// Subscribers see the key first; then Enter leaves edit mode so a pending cell edit is
        /// committed.
        /// </summary>
        private void grdDetalle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (TeclaPresionada != null)
            {
                TeclaPresionada(sender, e);
            }

            switch (e.KeyCode)
            {
                case Keys.Enter:
                    this.grdDetalle.PerformAction(UltraGridAction.ExitEditMode);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Shared by the buttons and the checkbox; it only forwards the key.
        /// </summary>
        private void Evento_KeyDown(object sender, KeyEventArgs e)
        {
            if (TeclaPresionada != null)
            {
                TeclaPresionada(sender, e);
            }
        }

        /// <summary>
        /// Raised after an add, an edit or a deletion batch, and once per row during
        /// CargarDetalleReembolso, where the sender is this control and the args are empty.
        /// </summary>
        public event EventHandler OnDeduccionesDetalleDataChange;

        /// <summary>
        /// Replaces the contents of tipo_deducciones with every type code and description ordered
        /// by code; the combo maps the stored code (ValueMember) to its description
        /// (DisplayMember). Needs psConnection to be set.
        /// </summary>
        public void CargarTiposDeducciones()
        {
            var lobjDataAdapter = new Devart.Data.PostgreSql.PgSqlDataAdapter(" select tipodeduccion,\r\n	                               descripcion\r\n                            from planilla.deducciones_tipos\r\n                            order by tipodeduccion", this.psConnection);
            this.dsDatosReembolso1.tipo_deducciones.Clear();
            lobjDataAdapter.Fill(dsDatosReembolso1.tipo_deducciones);
        }

        public void cmdAgregarNuevo_Click(object sender, EventArgs e)
        {
            // A disabled control ignores the call, which matters because the method is public and
            // can be triggered from outside the button.
            if (!Enabled)
            {
                return;
            }

            var lfrmAuxiliar = new frmDeduccionesAuxiliarPosteoReembolso(psConnection, Sucursal);

            if (lfrmAuxiliar.ShowDialog() == DialogResult.OK)
            {
                // Values are read from the dialog's controls after OK; the casts expect the amount
                // fields to hold decimals and the type option an int.
                var lobjRow = dsDatosReembolso1.DetalleDeducciones.NewDetalleDeduccionesRow();

                lobjRow.codigoempleado = lfrmAuxiliar.cmbCodigoEmpleado.Value.ToString();
                lobjRow.nombreempleado = lfrmAuxiliar.txtNombreEmpleado.Value.ToString();
                lobjRow.monto_total_deduccion = (decimal)lfrmAuxiliar.txtMontoTotal.Value;
                lobjRow.monto_x_periodo = (decimal)lfrmAuxiliar.txtPeriodo.Value;
                lobjRow.tipo_deduccion = (int)lfrmAuxiliar.OpTipoDeduccion.Value;
                // The row is added first and the form reference stored afterwards; AcceptChanges
                // then leaves the row Unchanged rather than Added in the dataset.
                dsDatosReembolso1.DetalleDeducciones.Rows.Add(lobjRow);
                // Keeping the form itself in the row lets Modificar reopen it with everything the
                // user entered.
                lobjRow.formulariodeducciones = lfrmAuxiliar;
                lobjRow.AcceptChanges();

                if (this.OnDeduccionesDetalleDataChange != null)
                {
                    this.OnDeduccionesDetalleDataChange(sender, e);
                }

                // Commits and redraws every row and the grid so the summaries include the new
                // line, then returns focus to the add button.
                foreach (UltraGridRow row in this.grdDetalle.Rows)
                {
                    row.Update();
                    row.Refresh();
                }
                this.grdDetalle.UpdateData();
                this.grdDetalle.Update();
                this.grdDetalle.Refresh();
                cmdAgregarNuevo.Focus();

            }
        }

        /// <summary>
        /// Only the Modificar column reacts; on OK every data cell of the row is overwritten from
        /// the stored form, on any other result the row is left as it was.
        /// </summary>
        private void grdDetalle_ClickCellButton(object sender, CellEventArgs e)
        {

            if (e.Cell.Column.Key == "Modificar")
            {

                var lfrmAuxiliar = (frmDeduccionesAuxiliarPosteoReembolso)e.Cell.Row.Cells["formulariodeducciones"].Value;

                if (lfrmAuxiliar.ShowDialog() == DialogResult.OK)
                {
                    e.Cell.Row.Cells["codigoempleado"].Value = lfrmAuxiliar.cmbCodigoEmpleado.Value.ToString();
                    e.Cell.Row.Cells["nombreempleado"].Value = lfrmAuxiliar.txtNombreEmpleado.Value.ToString();
                    e.Cell.Row.Cells["monto_total_deduccion"].Value = (decimal)lfrmAuxiliar.txtMontoTotal.Value;
                    e.Cell.Row.Cells["monto_x_periodo"].Value = (decimal)lfrmAuxiliar.txtPeriodo.Value;
                    e.Cell.Row.Cells["tipo_deduccion"].Value = (int)lfrmAuxiliar.OpTipoDeduccion.Value;
                    e.Cell.Row.Cells["formulariodeducciones"].Value = lfrmAuxiliar;

                    if (this.OnDeduccionesDetalleDataChange != null)
                    {
                        this.OnDeduccionesDetalleDataChange(sender, e);
                    }

                    foreach (UltraGridRow row in this.grdDetalle.Rows)
                    {
                        row.Update();
                        row.Refresh();
                    }
                    this.grdDetalle.UpdateData();
                    this.grdDetalle.Update();
                    this.grdDetalle.Refresh();
                    cmdAgregarNuevo.Focus();
                }

            }
        }

        private void cmdEliminar_Click(object sender, EventArgs e)
        {
            // A first pass looks for any checked row; with none, a warning is shown and nothing is
            // asked or deleted.
            bool lblnHasSeleccionadas = false;
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                if ((bool)row.Cells["seleccionada"].Value)
                {
                    lblnHasSeleccionadas = true;
                    break;
                }

            }

            if (!lblnHasSeleccionadas)
            {
                CajaDialogo.Warning("No hay filas que borrar");
                return;
            }

            if (CajaDialogo.Question("¿Desea eliminar la(s) deduccion(es) seleccionada(s)?") == DialogResult.Yes)
            {
                // Passes repeat until no row is checked, committing pending grid edits before each
                // one; Delete(false) removes a row without the grid's own confirmation prompt,
                // since the question was already asked.
                while (FaltanFilasPorEliminar())
                {
                    this.grdDetalle.Refresh();
                    this.grdDetalle.UpdateData();
                    this.grdDetalle.Update();
                    foreach (UltraGridRow row in this.grdDetalle.Rows)
                    {
                        if (Convert.ToBoolean(row.Cells["seleccionada"].Value))
                        {
                            row.Delete(false);
                        }

                    }
                }

                // Resets the select-all checkbox once the checked rows are gone.
                this.chkEditor.Checked = false;

                if (this.OnDeduccionesDetalleDataChange != null)
                {
                    this.OnDeduccionesDetalleDataChange(sender, e);
                }

            }
        }

        /// <summary>
        /// Returns true as soon as one row still has seleccionada checked; drives the deletion
        /// loop.
        /// </summary>
        private bool FaltanFilasPorEliminar()
        {
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                if ((bool)row.Cells["seleccionada"].Value)
                {
                    return true;
                }
            }

            return false; //Ninguna fila para marcar como eliminada
        }
        /// <summary>
        /// Sums monto_total_deduccion over the grid rows, skipping null and DBNull cells; rows of
        /// 1,500.00 and 250.50 give 1,750.50, and an empty grid gives 0.
        /// </summary>
        internal decimal ObtenerTotalDeducciones()
        {
            decimal lblnRetorno;
            lblnRetorno = 0;

            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                if ((row.Cells["monto_total_deduccion"].Value != null) && (row.Cells["monto_total_deduccion"].Value != DBNull.Value))
                {
                    lblnRetorno = lblnRetorno + ((decimal)row.Cells["monto_total_deduccion"].Value);
                }
            }

            return lblnRetorno;
        }

        private void grdDetalle_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {

        }

        /// <summary>
        /// Wired to the checkbox's Click event; copies its state into every row's seleccionada cell
        /// and commits each row.
        /// </summary>
        private void chkEditor_CheckedChanged(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in this.grdDetalle.Rows)
            {
                row.Cells["seleccionada"].Value = chkEditor.Checked;
                row.Update();
            }
        }

        /// <summary>
        /// Clears the detail table, reads the deduction ids linked to the given reimbursement, and
        /// for each id builds an auxiliary form from the id and copies its fields into a new row
        /// exactly as the add path does.
        /// </summary>
        internal void CargarDetalleReembolso(int pReembolsoID)
        {
            PgSqlCommand lobjComando = new PgSqlCommand(" select iddeduccion                         \r\n                            from planilla.deducciones ch\r\n                            where reembolsoid = :reembolsoid", psConnection);
            lobjComando.Parameters.Add("reembolsoid", PgSqlType.Integer).Value = pReembolsoID;
            PgSqlDataReader lobjReader = lobjComando.ExecuteReader();
            this.dsDatosReembolso1.DetalleDeducciones.Clear();
            int lintIdTemporal;

            while (lobjReader.Read())
            {
                lintIdTemporal = lobjReader.GetInt32(0);

                var lfrmAuxiliar = new frmDeduccionesAuxiliarPosteoReembolso(psConnection,lintIdTemporal);

                Galnelin.Core.CuentasxCobrar.ReembolsoModulo.dsDatosReembolso.DetalleDeduccionesRow lobjRowDetalle;
                lobjRowDetalle = dsDatosReembolso1.DetalleDeducciones.NewDetalleDeduccionesRow();

                lobjRowDetalle.codigoempleado = lfrmAuxiliar.cmbCodigoEmpleado.Value.ToString();
                lobjRowDetalle.nombreempleado = lfrmAuxiliar.txtNombreEmpleado.Value.ToString();
                lobjRowDetalle.monto_total_deduccion = (decimal)lfrmAuxiliar.txtMontoTotal.Value;
                lobjRowDetalle.monto_x_periodo = (decimal)lfrmAuxiliar.txtPeriodo.Value;
                lobjRowDetalle.tipo_deduccion = (int)lfrmAuxiliar.OpTipoDeduccion.Value;
                dsDatosReembolso1.DetalleDeducciones.Rows.Add(lobjRowDetalle);
                lobjRowDetalle.formulariodeducciones = lfrmAuxiliar;
                lobjRowDetalle.AcceptChanges();

                if (this.OnDeduccionesDetalleDataChange != null)
                {
                    this.OnDeduccionesDetalleDataChange(this, System.EventArgs.Empty);
                }

                foreach (UltraGridRow row in this.grdDetalle.Rows)
                {
                    row.Update();
                    row.Refresh();
                }

                this.grdDetalle.UpdateData();
                this.grdDetalle.Update();
                this.grdDetalle.Refresh();
                cmdAgregarNuevo.Focus();
            }

            // The reader is closed only after every row has been built.
            lobjReader.Close();
        }

        /// <summary>
        /// Disables the grid and both buttons; the select-all checkbox stays enabled.
        /// </summary>
        internal void InhabilitarControles()
        {
            grdDetalle.Enabled = false;
            cmdAgregarNuevo.Enabled = false;
            cmdEliminar.Enabled = false;
        }
    }
}
