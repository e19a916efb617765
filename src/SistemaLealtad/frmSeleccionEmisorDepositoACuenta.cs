/*
 * Lets the user pick the bank account the customer deposited into. Every account in
 * public.b_cuentasbancarias is loaded, joined to its bank for the name and sorted by bank then
 * account. Aceptar copies the current row's account number and bank code into the public
 * properties and closes with OK. Cancel leaves them unset: null and 0.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace SistemaLealtad
{
    /// <summary>Eleccion de la cuenta bancaria (public.b_cuentasbancarias) en la que el cliente deposito su pago.</summary>
    public class frmSeleccionEmisorDepositoACuenta : Form
    {
        private PgSqlConnection psConnection;
        private DataGridView grCuentas;
        private Button cmdAceptar;
        private Button cmdCancelar;

        public frmSeleccionEmisorDepositoACuenta(PgSqlConnection pConnection, UsersLogin pUsuario)
        {
            psConnection = pConnection;
            InitializeComponent();
            DataTable dt = new DataTable("cuentas");
            new PgSqlDataAdapter(@"select cba.numerocuenta, cba.codigobanco, bco.bancodescripcion
                from public.b_cuentasbancarias cba join public.b_banco bco on bco.codigobanco = cba.codigobanco
                order by bco.bancodescripcion, cba.numerocuenta", psConnection).Fill(dt);
            // The DataTable is bound directly, so each grid row's DataBoundItem is a DataRowView
            // that cmdAceptar_Click reads by column name.
            grCuentas.DataSource = dt;
        }

        public string CuentaSeleccionada { get; private set; }
        public int CodigoBancoSeleccionado { get; private set; }

        private void InitializeComponent()
        {
            Text = "Cuenta del Deposito";
            ClientSize = new Size(420, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            grCuentas = new DataGridView { Location = new Point(12, 12), Size = new Size(396, 200), ReadOnly = true, AllowUserToAddRows = false,
                                           SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            cmdAceptar = new Button { Text = "Aceptar", Location = new Point(252, 222), Width = 75 };
            cmdCancelar = new Button { Text = "Cancelar", Location = new Point(333, 222), Width = 75, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            Controls.AddRange(new Control[] { grCuentas, cmdAceptar, cmdCancelar });
            CancelButton = cmdCancelar;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the query returned no accounts, so this check also covers an
            // empty list.
            DataRowView fila = grCuentas.CurrentRow == null ? null : grCuentas.CurrentRow.DataBoundItem as DataRowView;
            if (fila == null)
            {
                MessageBox.Show("Debe elegir una cuenta!", "Deposito", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            CuentaSeleccionada = Convert.ToString(fila["numerocuenta"]);
            CodigoBancoSeleccionado = Convert.ToInt32(fila["codigobanco"]);
            DialogResult = DialogResult.OK;
        }
    }
}
