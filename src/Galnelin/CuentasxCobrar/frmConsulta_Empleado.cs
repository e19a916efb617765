/*
 * Queries active employees each time the search text changes and binds a fresh table to the grid,
 * so the grid follows the current text. A branch passed in limits the query to that branch, and a
 * null branch searches all of them. Enter or Down in the text box moves focus to the grid. Enter,
 * double-click or the button then accept the highlighted row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Busqueda de empleados activos (planilla.empleados) por codigo o nombre, de una sucursal o de
    /// todas. Con OK deja el codigo elegido en sCodigoEmpleado.
    /// </summary>
    public class frmConsulta_Empleado : Form
    {
        private PgSqlConnection psConnection;
        private string sSucursal;
        public string sCodigoEmpleado = "";

        private UltraTextEditor txtBuscar;
        private UltraGrid grEmpleados;
        private UltraButton cmdAceptar;

        /// <summary>
        /// This overload passes a null branch, which Buscar turns into an empty string so that
        /// every branch matches.
        /// </summary>
        public frmConsulta_Empleado(PgSqlConnection pConnection) : this(pConnection, null) { }

        public frmConsulta_Empleado(PgSqlConnection pConnection, string pSucursal)
        {
            psConnection = pConnection;
            sSucursal = pSucursal;
            Text = "Consulta de Empleados";
            Size = new Size(560, 420);
            StartPosition = FormStartPosition.CenterParent;

            txtBuscar = new UltraTextEditor();
            txtBuscar.Location = new Point(8, 8);
            txtBuscar.Size = new Size(420, 22);
            txtBuscar.KeyDown += txtBuscar_KeyDown;
            txtBuscar.TextChanged += (s, e) => Buscar();

            grEmpleados = new UltraGrid();
            grEmpleados.Location = new Point(8, 36);
            grEmpleados.Size = new Size(530, 300);
            grEmpleados.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grEmpleados.DoubleClick += (s, e) => Aceptar();
            grEmpleados.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Aceptar(); };

            cmdAceptar = new UltraButton();
            cmdAceptar.Text = "Aceptar";
            cmdAceptar.Location = new Point(438, 344);
            cmdAceptar.Size = new Size(100, 26);
            cmdAceptar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdAceptar.Click += (s, e) => Aceptar();

            Controls.Add(txtBuscar);
            Controls.Add(grEmpleados);
            Controls.Add(cmdAceptar);
            // The first search runs once the controls exist, with empty text, so the list opens
            // showing every active employee.
            Buscar();
        }

        private void Buscar()
        {
            // The four name parts are joined with coalesce so that one missing part does not null
            // the whole name. Trim only strips the ends, so a missing middle name leaves a double
            // space, as in 'Ana  Lopez'. The search matches the same untrimmed concatenation
            // case-insensitively, and order by 2 sorts by the name.
            PgSqlCommand cmd = new PgSqlCommand(@"select trim(codigoempleado) as codigoempleado,
                                                         trim(coalesce(primernombre,'') || ' ' || coalesce(segundonombre,'') || ' ' ||
                                                              coalesce(primerapellido,'') || ' ' || coalesce(segundoapellido,'')) as nombre,
                                                         sucursal
                                                  from planilla.empleados
                                                  where not coalesce(inhabilitado, false)
                                                    and (:sucursal = '' or sucursal = :sucursal)
                                                    and (codigoempleado ilike :frase or
                                                         coalesce(primernombre,'') || ' ' || coalesce(segundonombre,'') || ' ' ||
                                                         coalesce(primerapellido,'') || ' ' || coalesce(segundoapellido,'') ilike :frase)
                                                  order by 2", psConnection);
            // An empty string makes the first half of the branch condition true, which switches
            // the branch filter off.
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal ?? "";
            // Wrapping the text in % makes this a contains search. With empty text the pattern is
            // %%, which matches every row.
            cmd.Parameters.Add("frase", PgSqlType.VarChar).Value = "%" + txtBuscar.Text.Trim() + "%";
            DataTable dt = new DataTable("empleados");
            new PgSqlDataAdapter(cmd).Fill(dt);
            grEmpleados.DataSource = dt;
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down)
                grEmpleados.Focus();
        }

        private void Aceptar()
        {
            // When no row is active, a single result is taken as the choice. With zero or several
            // rows nothing happens and the dialog stays open.
            if (grEmpleados.ActiveRow == null)
            {
                if (grEmpleados.Rows.Count != 1)
                    return;
                grEmpleados.ActiveRow = grEmpleados.Rows[0];
            }
            sCodigoEmpleado = grEmpleados.ActiveRow.Cells["codigoempleado"].Value.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
