using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Busqueda de cuentas contables por codigo o nombre; Aceptar (doble clic o Enter) cierra con OK y deja el codigo
    /// elegido en sCodigoCuenta.
    /// </summary>
    public class frmBuscarCuentasContables : Form
    {
        private PgSqlConnection psConnection;
        private TextBox txtBuscar;
        private DataGridView grdCuentas;
        private Button cmdAceptar;
        private Button cmdCancelar;
        private DataTable dtCuentas = new DataTable("cuentas");

        public string sCodigoCuenta = "";

        public frmBuscarCuentasContables(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            InitializeComponent();
            Buscar();
        }

        private void Buscar()
        {
            PgSqlCommand cmd = new PgSqlCommand("select codigocuenta, nombre from contabilidad.cuentas "
                + "where codigocuenta ilike :filtro or nombre ilike :filtro order by codigocuenta", psConnection);
            cmd.Parameters.Add("filtro", PgSqlType.VarChar).Value = "%" + txtBuscar.Text.Trim() + "%";
            dtCuentas.Clear();
            new PgSqlDataAdapter(cmd).Fill(dtCuentas);
            grdCuentas.DataSource = dtCuentas;
        }

        private void Seleccionar()
        {
            if (grdCuentas.CurrentRow == null) return;
            sCodigoCuenta = Convert.ToString(grdCuentas.CurrentRow.Cells["codigocuenta"].Value).Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            txtBuscar = new TextBox { Name = "txtBuscar", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(460, 20) };
            txtBuscar.TextChanged += (s, e) => Buscar();
            grdCuentas = new DataGridView
            {
                Name = "grdCuentas", Location = new System.Drawing.Point(12, 40), Size = new System.Drawing.Size(460, 280),
                ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            grdCuentas.DoubleClick += (s, e) => Seleccionar();
            grdCuentas.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; Seleccionar(); } };
            cmdAceptar = new Button { Text = "Aceptar", Location = new System.Drawing.Point(316, 330) };
            cmdAceptar.Click += (s, e) => Seleccionar();
            cmdCancelar = new Button { Text = "Cancelar", Location = new System.Drawing.Point(397, 330), DialogResult = DialogResult.Cancel };
            CancelButton = cmdCancelar;
            ClientSize = new System.Drawing.Size(484, 365);
            Controls.AddRange(new Control[] { txtBuscar, grdCuentas, cmdAceptar, cmdCancelar });
            StartPosition = FormStartPosition.CenterParent;
            Text = "Busqueda de Cuentas Contables";
        }
    }
}
