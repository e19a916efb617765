using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Búsqueda de cuentas de crédito por cuenta o nombre del cliente. Aceptar (o doble clic, o Enter
    /// en la lista) cierra con OK y deja la cuenta elegida en CodigoSeleccionado.
    /// </summary>
    public class frmConsultaCuentasCredito : Form
    {
        private PgSqlConnection psConnection;
        private TextBox txtBuscar;
        private DataGridView grdCuentas;
        private Button cmdAceptar;
        private Button cmdCancelar;
        private DataTable dtCuentas = new DataTable("cuentas");

        public string CodigoSeleccionado = "";

        public frmConsultaCuentasCredito(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            InitializeComponent();
            Buscar();
        }

        /// <summary>Lista las cuentas cuya cuenta o nombre contiene el texto escrito.</summary>
        private void Buscar()
        {
            PgSqlCommand cmd = new PgSqlCommand("select cuentacredito as cuenta, nombre, codigocliente as cliente from public.clientescredito "
                + "where cuentacredito ilike :filtro or nombre ilike :filtro order by nombre", psConnection);
            cmd.Parameters.Add("filtro", PgSqlType.VarChar).Value = "%" + txtBuscar.Text.Trim() + "%";
            dtCuentas.Clear();
            new PgSqlDataAdapter(cmd).Fill(dtCuentas);
            grdCuentas.DataSource = dtCuentas;
        }

        private void Seleccionar()
        {
            if (grdCuentas.CurrentRow == null) return;
            CodigoSeleccionado = Convert.ToString(grdCuentas.CurrentRow.Cells["cuenta"].Value).Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            txtBuscar = new TextBox();
            grdCuentas = new DataGridView();
            cmdAceptar = new Button();
            cmdCancelar = new Button();
            txtBuscar.Location = new System.Drawing.Point(12, 12);
            txtBuscar.Size = new System.Drawing.Size(460, 20);
            txtBuscar.Name = "txtBuscar";
            txtBuscar.TextChanged += (s, e) => Buscar();
            grdCuentas.Location = new System.Drawing.Point(12, 40);
            grdCuentas.Size = new System.Drawing.Size(460, 280);
            grdCuentas.Name = "grdCuentas";
            grdCuentas.ReadOnly = true;
            grdCuentas.AllowUserToAddRows = false;
            grdCuentas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdCuentas.DoubleClick += (s, e) => Seleccionar();
            grdCuentas.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; Seleccionar(); } };
            cmdAceptar.Text = "Aceptar";
            cmdAceptar.Location = new System.Drawing.Point(316, 330);
            cmdAceptar.Click += (s, e) => Seleccionar();
            cmdCancelar.Text = "Cancelar";
            cmdCancelar.Location = new System.Drawing.Point(397, 330);
            cmdCancelar.DialogResult = DialogResult.Cancel;
            CancelButton = cmdCancelar;
            ClientSize = new System.Drawing.Size(484, 365);
            Controls.AddRange(new Control[] { txtBuscar, grdCuentas, cmdAceptar, cmdCancelar });
            StartPosition = FormStartPosition.CenterParent;
            Text = "Consulta de Cuentas de Crédito";
        }
    }
}
