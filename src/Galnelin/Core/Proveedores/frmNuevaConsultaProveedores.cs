using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Proveedores
{
    /// <summary>
    /// Busqueda de proveedores activos por codigo o nombre; Aceptar (doble clic o Enter) cierra con OK y deja el codigo
    /// elegido en CodigoProveedorSeleccionado.
    /// </summary>
    public class frmNuevaConsultaProveedores : Form
    {
        private PgSqlConnection psConnection;
        private TextBox txtBuscar;
        private DataGridView grdProveedores;
        private Button cmdAceptar;
        private Button cmdCancelar;
        private DataTable dtProveedores = new DataTable("proveedores");

        public string CodigoProveedorSeleccionado = "";

        public frmNuevaConsultaProveedores(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            InitializeComponent();
            Buscar();
        }

        private void Buscar()
        {
            PgSqlCommand cmd = new PgSqlCommand("select codigoproveedor as codigo, nombre from public.proveedores "
                + "where activo and (codigoproveedor ilike :filtro or nombre ilike :filtro) order by nombre", psConnection);
            cmd.Parameters.Add("filtro", PgSqlType.VarChar).Value = "%" + txtBuscar.Text.Trim() + "%";
            dtProveedores.Clear();
            new PgSqlDataAdapter(cmd).Fill(dtProveedores);
            grdProveedores.DataSource = dtProveedores;
        }

        private void Seleccionar()
        {
            if (grdProveedores.CurrentRow == null) return;
            CodigoProveedorSeleccionado = Convert.ToString(grdProveedores.CurrentRow.Cells["codigo"].Value).Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            txtBuscar = new TextBox { Name = "txtBuscar", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(460, 20) };
            txtBuscar.TextChanged += (s, e) => Buscar();
            grdProveedores = new DataGridView
            {
                Name = "grdProveedores", Location = new System.Drawing.Point(12, 40), Size = new System.Drawing.Size(460, 280),
                ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            grdProveedores.DoubleClick += (s, e) => Seleccionar();
            grdProveedores.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; Seleccionar(); } };
            cmdAceptar = new Button { Text = "Aceptar", Location = new System.Drawing.Point(316, 330) };
            cmdAceptar.Click += (s, e) => Seleccionar();
            cmdCancelar = new Button { Text = "Cancelar", Location = new System.Drawing.Point(397, 330), DialogResult = DialogResult.Cancel };
            CancelButton = cmdCancelar;
            ClientSize = new System.Drawing.Size(484, 365);
            Controls.AddRange(new Control[] { txtBuscar, grdProveedores, cmdAceptar, cmdCancelar });
            StartPosition = FormStartPosition.CenterParent;
            Text = "Consulta de Proveedores";
        }
    }
}
