/*
 * Records a petty-cash voucher: the constructor keeps the connection, user and branch, and Guardar
 * checks the three fields and inserts one row, whose database-assigned number is then exposed
 * through NumeroVale. The form stays open after each save, so several vouchers can be entered in
 * turn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>Vale de efectivo de caja chica: monto, beneficiario y concepto, guardado en contabilidad.vales_caja_chica.</summary>
    public class frmIngresoValeEfectivoCajaChica : Form
    {
        private PgSqlConnection psConnection;
        private UsersLogin Usuario;
        private string Sucursal;
        public NumericUpDown txtMonto;
        public TextBox txtBeneficiario;
        public TextBox txtConcepto;
        private Button cmdGuardar;
        private Button cmdCerrar;

        public frmIngresoValeEfectivoCajaChica(PgSqlConnection pConnection, UsersLogin pUsuario, string pSucursal)
        {
            psConnection = pConnection;
            Usuario = pUsuario;
            Sucursal = pSucursal;
            InitializeComponent();
        }

        /// <summary>
        /// Zero until a save succeeds; each save overwrites it, so after several saves it holds
        /// only the last voucher number.
        /// </summary>
        public int NumeroVale { get; private set; }

        private void InitializeComponent()
        {
            Text = "Vale de Efectivo de Caja Chica";
            ClientSize = new Size(420, 170);
            Controls.Add(new Label { Text = "Monto:", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Beneficiario:", Location = new Point(12, 47), AutoSize = true });
            Controls.Add(new Label { Text = "Concepto:", Location = new Point(12, 79), AutoSize = true });
            txtMonto = new NumericUpDown { Location = new Point(110, 12), Width = 150, DecimalPlaces = 2, Maximum = 1000000m };
            txtBeneficiario = new TextBox { Location = new Point(110, 44), Width = 298 };
            txtConcepto = new TextBox { Location = new Point(110, 76), Width = 298 };
            cmdGuardar = new Button { Text = "Guardar", Location = new Point(252, 128), Width = 75 };
            cmdCerrar = new Button { Text = "Cerrar", Location = new Point(333, 128), Width = 75 };
            cmdGuardar.Click += cmdGuardar_Click;
            cmdCerrar.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { txtMonto, txtBeneficiario, txtConcepto, cmdGuardar, cmdCerrar });
        }

        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            // A zero amount is rejected, and both text fields must hold more than spaces; the
            // control itself already limits the amount to 0–1,000,000 with two decimals.
            if (txtMonto.Value <= 0 || txtBeneficiario.Text.Trim() == "" || txtConcepto.Text.Trim() == "")
            {
                MessageBox.Show("Todavia hacen falta datos!!!", "Caja Chica", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The date comes from the server's current_date, and returning numerovale lets
            // ExecuteScalar read the new number in the same round trip.
            PgSqlCommand cmd = new PgSqlCommand(@"insert into contabilidad.vales_caja_chica(sucursal, fecha, monto, beneficiario, concepto, codigoempleado)
                values (:sucursal, current_date, :monto, :beneficiario, :concepto, :empleado) returning numerovale", psConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = txtMonto.Value;
            cmd.Parameters.Add("beneficiario", PgSqlType.VarChar).Value = txtBeneficiario.Text.Trim();
            cmd.Parameters.Add("concepto", PgSqlType.VarChar).Value = txtConcepto.Text.Trim();
            // With no logged user, the employee code is stored as SQL NULL.
            cmd.Parameters.Add("empleado", PgSqlType.VarChar).Value = Usuario == null ? (object)DBNull.Value : Usuario.CodigoEmpleado;
            NumeroVale = Convert.ToInt32(cmd.ExecuteScalar());
            MessageBox.Show("Vale de caja chica No. " + NumeroVale + " guardado.", "Caja Chica", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Clearing the fields readies the form for the next voucher.
            txtMonto.Value = 0; txtBeneficiario.Text = txtConcepto.Text = "";
        }
    }
}
