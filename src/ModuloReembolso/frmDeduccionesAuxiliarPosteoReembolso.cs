/*
 * Collects the data for one payroll deduction, checks it, and closes with DialogResult.OK when
 * every check passes. It does not save anything itself; the caller reads the public controls
 * afterwards. The first constructor prepares a new deduction with a branch already chosen. The
 * second loads a stored deduction by id from planilla.deducciones and ticks its concepts from
 * planilla.conceptos_deducciones. Choosing a branch reloads the employee combo, choosing an
 * employee fills in the name, and setting "deducir por" to 2 fills the concept grid. In every
 * input control, F9 accepts, F11 clears, F12 closes and Enter moves focus to the next field.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Data;

using Core.Clases;
using Core.Clases.CajaDialogo;

using Devart.Data.PostgreSql;
using Galnelin.CuentasxCobrar;

namespace Galnelin.CuentasxCobrar.ModuloReembolso
{
    public partial class frmDeduccionesAuxiliarPosteoReembolso : Form
    {
        /// <summary>
        /// Connection supplied by the caller and used for every query in the form. The form never
        /// opens or closes it.
        /// </summary>
        PgSqlConnection psConnection;
        /// <summary>
        /// Branch code that CargarSucursales preselects. The id constructor never sets it, so it
        /// stays null there until CargarDetalleDeduccion sets the branch from the stored row.
        /// </summary>
        string sSucursal;
        /// <summary>
        /// Set only by the id constructor. It stays 0 when a new deduction is being entered.
        /// </summary>
        int idDeduccion;

        /// <summary>
        /// Backing table of grDetalle, with the columns concepto and seleccionada. Clearing it
        /// removes the rows but keeps the columns, so the grid stays bound and refreshes as the
        /// table is refilled or emptied.
        /// </summary>
        DataTable dtSalarioAdicional = new DataTable("dt1");

        /// <summary>
        /// Assigning sSucursal before CargarSucursales matters: setting cmbSucursal.Value there
        /// raises cmbSucursal_ValueChanged, which loads the employee list for the preselected
        /// branch.
        /// </summary>
        public frmDeduccionesAuxiliarPosteoReembolso(PgSqlConnection pconnection,string pSucursal)
        {
            InitializeComponent();
            this.psConnection = pconnection;
            this.sSucursal = pSucursal;
            CargarSucursales();

            grDetalle.DataSource = this.dtSalarioAdicional;
        }

        /// <summary>
        /// The order is required. Branches must be loaded and the grid bound before
        /// CargarDetalleDeduccion, because the values it sets raise the handlers that load
        /// employees and concepts, and its tick loop needs those grid rows.
        /// </summary>
        public frmDeduccionesAuxiliarPosteoReembolso(PgSqlConnection pconnection, int pidDeduccion)
        {
            InitializeComponent();
            this.psConnection = pconnection;
            CargarSucursales();

            grDetalle.DataSource = this.dtSalarioAdicional;

            this.idDeduccion = pidDeduccion;

            CargarDetalleDeduccion(this.idDeduccion);
        }

        /// <summary>
        /// Reads columns by position in the select list: 1 tipodeduccion, 2 montototal, 3
        /// codigoempleado, 4 fechaotorgado, 5 montoxperiodo, 7 primerpago, 8 sucursal, 9
        /// deducirpor. The other selected columns are not used. If no row matches the id, only
        /// txtIdDeduccion shows a value.
        /// </summary>
        private void CargarDetalleDeduccion(int pidDeduccion)
        {
            PgSqlCommand pcDeduccion = new PgSqlCommand(@"select 
                                    iddeduccion,
                                    tipodeduccion,
                                    montototal,
                                    codigoempleado,
                                    fechaotorgado,
                                    montoxperiodo,
                                    cancelado,
                                    primerpago,
                                    sucursal,
                                    deducirpor,
                                    conceptoid,
                                    anio,
                                    observaciones,
                                    reembolsoid                        
                            from planilla.deducciones ch
                            where iddeduccion = :iddeduccion", psConnection);
            pcDeduccion.Parameters.Add("iddeduccion", PgSqlType.Int).Value = pidDeduccion;
            txtIdDeduccion.Value = pidDeduccion;

            PgSqlDataReader pdr = pcDeduccion.ExecuteReader();
            if (pdr.Read())
            {
                // The branch is set first because its ValueChanged handler loads the employees, so
                // the employee code set next can match a row. The code is trimmed to match the
                // trimmed codes that CargarEmpleados loads.
                cmbSucursal.Value = pdr.GetString(8);
                cmbCodigoEmpleado.Value = pdr.GetString(3).Trim();
                txtMontoTotal.Value = pdr.GetDecimal(2);
                txtPeriodo.Value = pdr.GetDecimal(5);
                cbxFecha.Value = pdr.GetDateTime(4);
                cbxInicioPago.Value = pdr.GetDateTime(7);
                OpTipoDeduccion.Value = pdr.GetInt32(1);
                // Setting this value raises OpcionDeducirPor_ValueChanged. With a value of 2,
                // every concept is loaded unticked, and the loop below then ticks the stored ones.
                OpcionDeducirPor.Value = pdr.GetInt32(9);
            }
            pdr.Close();


            PgSqlCommand pcDetalleDeduccion = new PgSqlCommand(@"select concepto
                    from planilla.conceptos_deducciones
                    where iddeduccion = :iddeduccion", psConnection);
            pcDetalleDeduccion.Parameters.Add("iddeduccion", PgSqlType.Int).Value = pidDeduccion;

            pdr = pcDetalleDeduccion.ExecuteReader();
            // Each stored concept is compared by text against every grid row. For example, stored
            // A and B against rows A, B and C tick A and B and leave C false. Stored concepts with
            // no matching row, as when "deducir por" is 1 and the grid is empty, are ignored.
            while (pdr.Read())
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grDetalle.Rows)
                {
                    if (row.Cells["concepto"].Value.ToString() == pdr.GetString(0).ToString())
                    {
                        row.Cells["seleccionada"].Value = true;
                    }
                }
            }
            pdr.Close();
            
        }

        /// <summary>
        /// Esta funcion carga las sucursales que existen en el sistema en el combo.
        /// </summary>
        private void CargarSucursales()
        {
            // Only active branches are listed, ordered by code. The value member is the code and
            // the display member is the description.
            PgSqlDataAdapter pda = new PgSqlDataAdapter(@"select sucursal,descripcion from public.localidades where activa = true order by sucursal", psConnection);
            DataTable pdt = new DataTable("dtS");
            pda.Fill(pdt);

            cmbSucursal.DataSource = pdt;
            cmbSucursal.ValueMember = "sucursal";
            cmbSucursal.DisplayMember = "descripcion";
            cmbSucursal.Value = this.sSucursal;
        }

        public void CargarEmpleados()
        {

            // Loads every employee, whatever the branch. Ordering by inhabilitado ascending puts
            // enabled employees (false) before disabled ones (true). The inhabilitado column is
            // fetched only for the greying loop below.
            PgSqlCommand pcEmpleado=new PgSqlCommand(@"select trim(codigoempleado) as codigoempleado,primernombre || ' ' || segundonombre || ' ' || primerapellido || ' ' || segundoapellido as nombre, inhabilitado from planilla.empleados order by inhabilitado asc, sucursal, primernombre,segundonombre,primerapellido,segundoapellido", psConnection);

            PgSqlDataAdapter pda = new PgSqlDataAdapter(pcEmpleado);
            DataTable dt = new DataTable("dt1");
            pda.Fill(dt);

            cmbCodigoEmpleado.DataSource = dt;

            // Disabled employees are greyed but can still be chosen. They are blocked later, in
            // cmdPostearDeduccion_Click.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in cmbCodigoEmpleado.Rows)
            {
                if (Convert.ToBoolean(row.Cells["inhabilitado"].Value))
                {
                    row.Appearance.ForeColor = Color.LightGray;
                }
            }
        }

        public void CargarConceptos()
        {
            // Returns every concept with seleccionada false. Clearing before Fill stops repeated
            // selections of option 2 from adding duplicate rows.
            PgSqlCommand pc = new PgSqlCommand(@"select concepto,false as seleccionada 
                                                 from planilla.tiposconceptos order by concepto", psConnection);
            PgSqlDataAdapter pda = new PgSqlDataAdapter(pc);

            this.dtSalarioAdicional.Clear();
            pda.Fill(this.dtSalarioAdicional);
        }

        public void LimpiarConceptos()
        {
            this.dtSalarioAdicional.Clear();
        }

        private void cmbCodigoEmpleado_ValueChanged(object sender, EventArgs e)
        {
            // Looks the name up by the combo's trimmed Text rather than its Value. coalesce on the
            // optional name parts keeps a missing second name from making the whole name null.
            // ExecuteScalar yields null when no employee matches.
            if (cmbCodigoEmpleado.Value != null && cmbCodigoEmpleado.Value != DBNull.Value)
            {
                PgSqlCommand pc = new PgSqlCommand(@"select primernombre || ' ' || coalesce(segundonombre, '') || ' ' || primerapellido || ' ' || coalesce(segundoapellido, '') as nombre from planilla.empleados where  btrim(codigoempleado) = :codigoempleado ", psConnection);
                pc.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = cmbCodigoEmpleado.Text.Trim();

                txtNombreEmpleado.Value = pc.ExecuteScalar();
            }
            else
            {
                txtNombreEmpleado.Value = DBNull.Value;
            }
        }

        /// <summary>
        /// Every input control's KeyDown handler follows this pattern. The Enter order is: branch,
        /// employee, total amount, amount per period, date granted, first payment, deduction type,
        /// "deducir por", then the grid or the accept button. F10 is caught and does nothing.
        /// </summary>
        private void cmbSucursal_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    cmdCancelar_Click(sender, e);
                    break;
                case Keys.F11:
                    cmdLimpiar_Click(sender, e);
                    break;
                case Keys.F9:
                    cmdPostearDeduccion_Click(sender, e);
                    break;
                case Keys.Enter:
                    cmbCodigoEmpleado.Focus();
                    break;
                case Keys.F10:
                    break;
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// After confirmation, resets the dates to now, the amounts to 0, the employee, the branch
        /// and the two hidden combos. Deduction type, "deducir por" and the concept grid are left
        /// as they are. On "No", focus returns to the sender: the button when clicked, or the
        /// control whose key handler called this.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            if (CajaDialogo.Question("¿Desea limpiar los datos de este formulario?") == DialogResult.Yes)
            {
                cmbDeducir.Value = DBNull.Value;
                cmbMotivoDeduccion.Value = DBNull.Value;
                cbxFecha.Value = DateTime.Now;
                cbxInicioPago.Value = DateTime.Now;
                txtMontoTotal.Value = 0;
                txtPeriodo.Value = 0;
                txtNombreEmpleado.Value = DBNull.Value;
                cmbCodigoEmpleado.Value = DBNull.Value;
                cmbSucursal.Value = DBNull.Value;

                cmbSucursal.Focus();

            }
            else
            {
                ((Control)sender).Focus();
            }
        }

        /// <summary>
        /// Checks run in a fixed order: branch, employee, employee not disabled, type, "deducir
        /// por", total, per-period amount, the advance rule, then concepts. The first failure shows
        /// a message and, in most cases, focuses the field. Setting DialogResult to OK closes the
        /// modal dialog, and the caller then reads the values.
        /// </summary>
        private void cmdPostearDeduccion_Click(object sender, EventArgs e)
        {
            if (cmbSucursal.Value != DBNull.Value && cmbSucursal.Value != null)
            {
                if (cmbCodigoEmpleado.Value != DBNull.Value && cmbCodigoEmpleado.Value != null)
                {
                    //Validacion 152214. Empleado no puede estar Inhabilitado
                    Clases.Empleado emp = new Clases.Empleado(psConnection);
                    emp.CargarDatosEmpleado(cmbCodigoEmpleado.Value.ToString().Trim(), "");

                    if (emp.Recuperado == true && emp.Inhabilitado == true)
                    {
                        CajaDialogo.Error("El empleado " + txtNombreEmpleado.Text + " esta inhabilitado, no puede crear u modificar una deducción si el empleado esta inhabilitado.");
                        return;
                    }

                    if (OpTipoDeduccion.Value != DBNull.Value && OpTipoDeduccion.Value != null)
                    {
                        if (OpcionDeducirPor.Value != DBNull.Value && OpcionDeducirPor.Value != null)
                        {
                            // The casts expect the numeric editors to hold decimals and the combos
                            // to hold ints. The total must be strictly positive.
                            if ((decimal)txtMontoTotal.Value > 0)
                            {
                                // A per-period amount of zero is allowed only for type 7. For
                                // example, type 7 with 0 per period passes, while type 1 with 0
                                // per period fails.
                                if ((decimal)txtPeriodo.Value > 0 || ((decimal)txtPeriodo.Value == 0 && (int)OpTipoDeduccion.Value == 7))
                                {
                                    // An advance (type 2) must be deducted in full in one period.
                                    // For example, total 500 with 200 per period shows the warning
                                    // and sets the per-period amount to 500. The dialog stays
                                    // open, so the user must accept again.
                                    if ((int)OpTipoDeduccion.Value != 2 || ((int)OpTipoDeduccion.Value == 2 && (decimal)txtPeriodo.Value == (decimal)txtMontoTotal.Value))
                                    {
                                        // Option 2 needs at least one concept ticked. Option 1
                                        // accepts at once.
                                        if ((int)OpcionDeducirPor.Value == 2)
                                        {
                                            if (ConceptoMarcado())
                                            {
                                                DialogResult = DialogResult.OK;
                                            }
                                            else
                                            {
                                                CajaDialogo.Warning("Debe seleccionar uno ó varios conceptos de salario adicional.");
                                                grDetalle.Focus();
                                            }
                                        }
                                        else
                                        {
                                            DialogResult = DialogResult.OK;
                                        }
                                    }
                                    else
                                    {
                                        CajaDialogo.Warning("Esta deducción es un Anticipo, por lo tanto el Monto por periodo debe ser deducido completamente en el próximo pago");
                                        txtPeriodo.Value = txtMontoTotal.Value;
                                    }
                                }
                                else
                                {
                                    CajaDialogo.Warning("El monto por periodo no puede ser cero a menos que se elija el Motivo \"Gastos de Viaje\"");
                                    txtPeriodo.Focus();
                                }
                            }
                            else
                            {
                                CajaDialogo.Warning("El monto del prestamo no puede ser cero o menor");
                                txtMontoTotal.Focus();
                            }
                        }
                        else
                        {
                            CajaDialogo.Warning("Debe seleccionar el medio por donde se efectuara el cobro periodicamente la deducción");
                            OpcionDeducirPor.Focus();
                        }
                    }
                    else
                    {
                        CajaDialogo.Warning("Se debe seleccionar el tipo de deducción");
                        OpTipoDeduccion.Focus();
                    }
                }
                else
                {
                    CajaDialogo.Warning("No ha seleccionado un Empleado");
                    cmbCodigoEmpleado.Focus();
                }
            }
            else
            {
                CajaDialogo.Warning("No ha seleccionado una Sucursal");
                cmbSucursal.Focus();
            }
        }

        /// <summary>
        /// Returns true at the first ticked row. An empty grid returns false.
        /// </summary>
        private bool ConceptoMarcado()
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grDetalle.Rows)
            {
                if (Convert.ToBoolean(row.Cells["seleccionada"].Value))
                {
                    return true;
                }
            }

            return false;
        }

        private void cmbCodigoEmpleado_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    cmdCancelar_Click(sender, e);
                    break;
                case Keys.F11:
                    cmdLimpiar_Click(sender, e);
                    break;
                case Keys.F9:
                    cmdPostearDeduccion_Click(sender, e);
                    break;
                case Keys.Enter:
                    txtMontoTotal.Focus();
                    break;
                case Keys.F2:
                    // F2 opens the employee search with the current branch value. A chosen code is
                    // trimmed to match the trimmed codes in the combo.
                    frmConsulta_Empleado cEmpleado = new frmConsulta_Empleado(psConnection, cmbSucursal.Value.ToString());

                    if (cEmpleado.ShowDialog() == DialogResult.OK)
                    {
                        cmbCodigoEmpleado.Value = cEmpleado.sCodigoEmpleado.Trim();
                    }
                    break;
                case Keys.F10:
                    break;

            }

        }

        private void txtMontoTotal_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    cmdCancelar_Click(sender, e);
                    break;
                case Keys.F11:
                    cmdLimpiar_Click(sender, e);
                    break;
                case Keys.F9:
                    cmdPostearDeduccion_Click(sender, e);
                    break;
                case Keys.Enter:
                    txtPeriodo.Focus();
                    break;
                case Keys.F10:
                    break;
            }
        }

        private void txtPeriodo_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    cmdCancelar_Click(sender, e);
                    break;
                case Keys.F11:
                    cmdLimpiar_Click(sender, e);
                    break;
                case Keys.F9:
                    cmdPostearDeduccion_Click(sender, e);
                    break;
                case Keys.Enter:
                    cbxFecha.Focus();
                    break;
                case Keys.F10:
                    break;
            }
        }

        private void cbxFecha_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    cmdCancelar_Click(sender, e);
                    break;
                case Keys.F11:
                    cmdLimpiar_Click(sender, e);
                    break;
                case Keys.F9:
                    cmdPostearDeduccion_Click(sender, e);
                    break;
                case Keys.Enter:
                    cbxInicioPago.Focus();
                    break;
                case Keys.F10:
                    break;
            }
        }

        private void cbxInicioPago_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    cmdCancelar_Click(sender, e);
                    break;
                case Keys.F11:
                    cmdLimpiar_Click(sender, e);
                    break;
                case Keys.F9:
                    cmdPostearDeduccion_Click(sender, e);
                    break;
                case Keys.Enter:
                    OpTipoDeduccion.Focus();
                    break;
                case Keys.F10:
                    break;
            }
        }

        private void OpTipoDeduccion_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    cmdCancelar_Click(sender, e);
                    break;
                case Keys.F11:
                    cmdLimpiar_Click(sender, e);
                    break;
                case Keys.F9:
                    cmdPostearDeduccion_Click(sender, e);
                    break;
                case Keys.Enter:
                    OpcionDeducirPor.Focus();
                    break;
                case Keys.F10:
                    break;
            }
        }

        private void OpcionDeducirPor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    cmdCancelar_Click(sender, e);
                    break;
                case Keys.F11:
                    cmdLimpiar_Click(sender, e);
                    break;
                case Keys.F9:
                    cmdPostearDeduccion_Click(sender, e);
                    break;
                case Keys.Enter:
                    // Focus goes to the grid only when it has concept rows, which happens with
                    // option 2. Otherwise it goes to the accept button.
                    if (grDetalle.Rows.Count > 0)
                    {
                        grDetalle.Focus();
                    }
                    else
                    {
                        cmdPostearDeduccion.Focus();
                    }
                    break;
                case Keys.F10:
                    break;
            }
        }

        private void grDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F12:
                    cmdCancelar_Click(sender, e);
                    break;
                case Keys.F11:
                    cmdLimpiar_Click(sender, e);
                    break;
                case Keys.F9:
                    cmdPostearDeduccion_Click(sender, e);
                    break;
                // Inside the grid, Ctrl+Enter moves on to the accept button. Plain Enter toggles
                // the checkbox of the active cell.
                case Keys.Return:
                    if (e.Control)
                    {
                        cmdPostearDeduccion.Focus();
                    }
                    else
                    {
                        grDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ToggleCheckbox);
                    }
                    break;

                case Keys.F10:
                    break;
            }
        }

        private void OpcionDeducirPor_ValueChanged(object sender, EventArgs e)
        {
            // A value of 1 empties the concept grid and 2 fills it. Any other number leaves the
            // grid as it is.
            switch (System.Convert.ToInt32(OpcionDeducirPor.Value))
            {
                case 1:
                    LimpiarConceptos();
                    break;
                case 2:
                    CargarConceptos();
                    break;
            }
        }

        private void cmbSucursal_ValueChanged(object sender, EventArgs e)
        {
            // Any non-empty branch text reloads the full employee list. The query does not filter
            // by branch, so this refreshes the list rather than narrowing it.
            if (cmbSucursal.Text != "")
            {
                CargarEmpleados();
            }
        }
    }
}
