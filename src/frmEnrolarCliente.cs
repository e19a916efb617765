using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Enrolamiento del cliente experto (mecanico) para el pago de comisiones: confirma nombre e identidad y marca
    /// al cliente como enrolado en lealtad.clientes.
    /// </summary>
    public class frmEnrolarCliente : Form
    {
        private PgSqlConnection psConnection;
        private int ClienteID = -1;
        public TextBox txtNombre;
        public TextBox txtIdentidad;
        private Button cmdEnrolar;
        private Button cmdCancelar;

        public frmEnrolarCliente(DataTable pClienteExperto, PgSqlConnection pConnection, string pSucursal, string pCodigoEmpleado)
        {
            psConnection = pConnection;
            InitializeComponent();
            if (pClienteExperto != null && pClienteExperto.Rows.Count > 0)
            {
                ClienteID = Convert.ToInt32(pClienteExperto.Rows[0][0]);
                txtNombre.Text = Convert.ToString(pClienteExperto.Rows[0][1]);
                txtIdentidad.Text = Convert.ToString(pClienteExperto.Rows[0][3]);
            }
        }

        private void InitializeComponent()
        {
            Text = "Enrolar Cliente Experto";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 140);
            Controls.Add(new Label { Text = "Nombre:", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Identidad:", Location = new Point(12, 47), AutoSize = true });
            txtNombre = new TextBox { Location = new Point(100, 12), Width = 268, ReadOnly = true };
            txtIdentidad = new TextBox { Location = new Point(100, 44), Width = 268 };
            cmdEnrolar = new Button { Text = "Enrolar", Location = new Point(212, 100), Width = 75 };
            cmdCancelar = new Button { Text = "Cancelar", Location = new Point(293, 100), Width = 75, DialogResult = DialogResult.Cancel };
            cmdEnrolar.Click += cmdEnrolar_Click;
            Controls.AddRange(new Control[] { txtNombre, txtIdentidad, cmdEnrolar, cmdCancelar });
            CancelButton = cmdCancelar;
        }

        private void cmdEnrolar_Click(object sender, EventArgs e)
        {
            if (ClienteID < 0 || txtIdentidad.Text.Trim() == "")
            {
                MessageBox.Show("Todavia Faltan Datos que llenar!", "Enrolar", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            PgSqlCommand cmd = new PgSqlCommand("update lealtad.clientes set enrolado = true, cedula = :cedula where clienteid = :cliente", psConnection);
            cmd.Parameters.Add("cedula", PgSqlType.VarChar).Value = txtIdentidad.Text.Trim();
            cmd.Parameters.Add("cliente", PgSqlType.Int).Value = ClienteID;
            cmd.ExecuteNonQuery();
            DialogResult = DialogResult.OK;
        }
    }
}
