/*
 * A modal dialog in which a second employee approves an action by choosing their name and typing
 * their password. The constructor builds the controls, then fills the list with enabled employees
 * whose authorization at the requested level and branch is valid today. Aceptar checks the
 * password against the employee table and repeats the authorization check through UsersLogin. Only
 * when both pass does it store the chosen code and close with OK. Cancelar or Escape close with
 * Cancel and leave the code empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Core.Clases.CajaDialogo;

namespace Galnelin.Core.Users_Login
{
    /// <summary>
    /// Autorizacion con clave: otro empleado que tiene el nivel de autorizacion en la sucursal se elige de la
    /// lista y escribe su clave; si es correcta el cuadro cierra con OK y deja su codigo en CodigoEmpleadoSeleccionado.
    /// </summary>
    public class frmValidarNivelAutorizacionConClave : Form
    {
        private readonly PgSqlConnection psConnection;
        private readonly int iNivel;
        private readonly string sSucursal;
        /// <summary>
        /// Stays empty unless Aceptar validates, so callers should read CodigoEmpleadoSeleccionado
        /// only after DialogResult.OK.
        /// </summary>
        private string sCodigoEmpleadoSeleccionado = "";

        private ComboBox cmbEmpleado;
        private TextBox txtClave;
        private Button cmdAceptar;
        private Button cmdCancelar;

        public frmValidarNivelAutorizacionConClave(PgSqlConnection pConnection, int pNivel, string pSucursal)
        {
            psConnection = pConnection;
            iNivel = pNivel;
            sSucursal = (pSucursal ?? "").Trim();
            // The combo box must exist before CargarEmpleadosAutorizados binds it, so this order
            // has to be kept.
            InitializeComponent();
            CargarEmpleadosAutorizados();
        }

        public string CodigoEmpleadoSeleccionado
        {
            get { return sCodigoEmpleadoSeleccionado; }
        }

        /// <summary>
        /// Builds the layout in code. cmdCancelar carries DialogResult.Cancel and is also the
        /// CancelButton, so Escape or a click closes the dialog without running any check.
        /// AcceptButton makes Enter run cmdAceptar_Click.
        /// </summary>
        private void InitializeComponent()
        {
            Label lblEmpleado = new Label { Text = "Autoriza:", Left = 12, Top = 45, Width = 70 };
            Label lblClave = new Label { Text = "Clave:", Left = 12, Top = 78, Width = 70 };
            Label lblNivel = new Label { Text = "Autorizacion requerida, Nivel #" + iNivel, Left = 12, Top = 12, Width = 300 };
            cmbEmpleado = new ComboBox { Name = "cmbEmpleado", Left = 85, Top = 42, Width = 230, DropDownStyle = ComboBoxStyle.DropDownList };
            txtClave = new TextBox { Name = "txtClave", Left = 85, Top = 75, Width = 230, PasswordChar = '*' };
            cmdAceptar = new Button { Name = "cmdAceptar", Text = "Aceptar", Left = 150, Top = 110, Width = 80 };
            cmdCancelar = new Button { Name = "cmdCancelar", Text = "Cancelar", Left = 235, Top = 110, Width = 80, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;

            Text = "Validar Autorizacion";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(330, 145);
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
            Controls.AddRange(new Control[] { lblNivel, lblEmpleado, cmbEmpleado, lblClave, txtClave, cmdAceptar, cmdCancelar });
        }

        private void CargarEmpleadosAutorizados()
        {
            // The implicit join matches employee and authorization codes after trimming both.
            // There is no distinct, so an employee with several matching authorization rows
            // appears once for each row.
            PgSqlCommand command = new PgSqlCommand(
                @"select trim(emp.codigoempleado) as codigoempleado,
                         emp.primernombre || ' ' || emp.primerapellido as nombre
                    from public.autorizaciones_sistema aut,
                         planilla.empleados emp
                   where trim(emp.codigoempleado) = trim(aut.username) and
                         emp.inhabilitado = false and
                         aut.nivelautorizacion = :nivel and
                         aut.sucursal = :sucursal and
                         (aut.fechacaducidadautorizacion is null or
                          current_date between aut.fechainicioautorizacion and aut.fechacaducidadautorizacion)
                   order by nombre", psConnection);
            command.Parameters.Add("nivel", PgSqlType.Int).Value = iNivel;
            command.Parameters.Add("sucursal", PgSqlType.Char).Value = sSucursal;

            DataTable dtEmpleados = new DataTable("empleados");
            new PgSqlDataAdapter(command).Fill(dtEmpleados);
            // Because ValueMember is codigoempleado, SelectedValue is the trimmed employee code.
            // An empty result leaves the list without items, and cmdAceptar_Click rejects the
            // resulting null selection.
            cmbEmpleado.DataSource = dtEmpleados;
            cmbEmpleado.ValueMember = "codigoempleado";
            cmbEmpleado.DisplayMember = "nombre";
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            if (cmbEmpleado.SelectedValue == null)
            {
                CajaDialogo.Warning("Debe seleccionar el empleado que autoriza.");
                return;
            }
            string sCodigo = cmbEmpleado.SelectedValue.ToString().Trim();

            PgSqlCommand command = new PgSqlCommand(
                "select count(*) from planilla.empleados where trim(codigoempleado) = :codigoempleado and clave = :clave and inhabilitado = false",
                psConnection);
            command.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = sCodigo;
            command.Parameters.Add("clave", PgSqlType.VarChar).Value = txtClave.Text;
            // The password is compared exactly as typed, without trimming, so surrounding spaces
            // make the match fail.
            bool bClaveCorrecta = Convert.ToInt64(command.ExecuteScalar()) > 0;

            // Copied into a local because the UsersLogin constructor takes its connection by ref,
            // and a readonly field cannot be passed by ref outside a constructor.
            PgSqlConnection pscConnection = psConnection;
            // The authorization is checked again when the button is pressed, so an authorization
            // that lapsed after the list was loaded is refused.
            if (!bClaveCorrecta || !new UsersLogin(ref pscConnection).TieneAutorizacionEnEsteNivel(sCodigo, iNivel, sSucursal))
            {
                CajaDialogo.Error("Clave incorrecta o el empleado no tiene autorizacion en el nivel #" + iNivel + ".");
                // On failure, only the password is cleared and the selection is kept, so the user
                // can try again right away.
                txtClave.Clear();
                txtClave.Focus();
                return;
            }

            sCodigoEmpleadoSeleccionado = sCodigo;
            // Setting DialogResult on a modal form closes it and returns OK to the caller of
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
