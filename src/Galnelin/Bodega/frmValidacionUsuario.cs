/*
 * Asks for a supervisor's code and password in a modal dialog, then compares the authorization
 * levels of the requesting user and the supervisor, both read from the employee table. Every
 * refusal surfaces as a thrown exception, never as a return value.
 */
using System;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;

namespace Galnelin.Bodega
{
    /// <summary>
    /// Autorización de un supervisor: pide el código y la clave de un empleado (planilla.empleados) con un
    /// nivel de autorización mayor que el del usuario que pide la operación. ValidarUsuario lanza
    /// GalnelinException si se cancela o las credenciales no autorizan.
    /// </summary>
    public class frmValidacionUsuario : Form
    {
        private PgSqlConnection psConnection;
        private Label lblCodigo;
        private Label lblClave;
        private TextBox txtCodigo;
        private TextBox txtClave;
        private Button cmdAceptar;
        private Button cmdCancelar;

        public frmValidacionUsuario(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            InitializeComponent();
        }

        public void ValidarUsuario(string pUsuario)
        {
            if (ShowDialog() != DialogResult.OK)
                throw new GalnelinException("Operación no autorizada.");
            // The requesting user is looked up without a password; the supervisor is looked up
            // with the password typed in.
            int nivelUsuario = NivelAutorizacion(pUsuario, null);
            int nivelSupervisor = NivelAutorizacion(txtCodigo.Text, txtClave.Text);
            // The supervisor must be found and rank strictly higher. With the user at level 2, a
            // supervisor at level 2 is refused and one at level 3 passes.
            if (nivelSupervisor < 0 || nivelSupervisor <= nivelUsuario)
                throw new GalnelinException("El empleado " + txtCodigo.Text.Trim() + " no está autorizado para esta operación.");
        }

        /// <summary>Nivel de autorización del empleado habilitado (comprobando la clave si se da); -1 si no existe.</summary>
        private int NivelAutorizacion(string pCodigoEmpleado, string pClave)
        {
            // The ':clave is null' test lets one query serve both lookups. Codes are compared
            // trimmed, disabled employees are excluded, and a null level counts as 0.
            PgSqlCommand cmd = new PgSqlCommand("select coalesce(nivelautorizacion, 0) from planilla.empleados where trim(codigoempleado) = :codigo "
                + "and not coalesce(inhabilitado, false) and (:clave is null or clave = :clave)", psConnection);
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = (pCodigoEmpleado ?? "").Trim();
            cmd.Parameters.Add("clave", PgSqlType.VarChar).Value = (object)pClave ?? DBNull.Value;
            object nivel = cmd.ExecuteScalar();
            return nivel == null || nivel == DBNull.Value ? -1 : Convert.ToInt32(nivel);
        }

        private void InitializeComponent()
        {
            lblCodigo = new Label { Text = "Código de empleado:", Location = new System.Drawing.Point(12, 15), AutoSize = true };
            txtCodigo = new TextBox { Name = "txtCodigo", Location = new System.Drawing.Point(130, 12), Width = 140 };
            lblClave = new Label { Text = "Clave:", Location = new System.Drawing.Point(12, 45), AutoSize = true };
            txtClave = new TextBox { Name = "txtClave", Location = new System.Drawing.Point(130, 42), Width = 140, UseSystemPasswordChar = true };
            cmdAceptar = new Button { Text = "Aceptar", Location = new System.Drawing.Point(114, 78), DialogResult = DialogResult.OK };
            cmdCancelar = new Button { Text = "Cancelar", Location = new System.Drawing.Point(195, 78), DialogResult = DialogResult.Cancel };
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
            ClientSize = new System.Drawing.Size(284, 113);
            Controls.AddRange(new Control[] { lblCodigo, txtCodigo, lblClave, txtClave, cmdAceptar, cmdCancelar });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Autorización de Supervisor";
        }
    }
}
