using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Busqueda generica sobre una tabla cuya primera columna es el codigo: filtra por el texto escrito en cualquier
    /// columna; Aceptar (doble clic o Enter) cierra con OK y deja el codigo de la fila elegida en CodigoSeleccionado.
    /// Las busquedas de cuentas de credito, proveedores y cuentas contables son esta misma busqueda sobre su consulta.
    /// </summary>
    public class frmBusquedaCadena : Form
    {
        private TextBox txtCadena;
        private DataGridView grdResultados;
        private Button cmdAceptar;
        private Button cmdCancelar;
        private DataView dvTabla;

        public string CodigoSeleccionado = "";

        public frmBusquedaCadena()
        {
            InitializeComponent();
        }

        /// <summary>Las filas de la consulta (sin parametros), para las busquedas que la heredan.</summary>
        protected static DataTable Consultar(PgSqlConnection pConnection, string pSql)
        {
            DataTable tabla = new DataTable("busqueda");
            new PgSqlDataAdapter(pSql, pConnection).Fill(tabla);
            return tabla;
        }

        public DataTable Tabla
        {
            set
            {
                dvTabla = new DataView(value);
                grdResultados.DataSource = dvTabla;
            }
        }

        /// <summary>Deja las filas que contienen el texto en alguna columna.</summary>
        private void Filtrar()
        {
            if (dvTabla == null) return;
            string texto = txtCadena.Text.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            string filtro = "";
            foreach (DataColumn columna in dvTabla.Table.Columns)
                filtro += (filtro == "" ? "" : " or ") + "convert([" + columna.ColumnName + "], 'System.String') like '%" + texto + "%'";
            dvTabla.RowFilter = texto == "" ? "" : filtro;
        }

        private void Seleccionar()
        {
            if (grdResultados.CurrentRow == null) return;
            CodigoSeleccionado = Convert.ToString(grdResultados.CurrentRow.Cells[0].Value).Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            txtCadena = new TextBox { Name = "txtCadena", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(460, 20) };
            txtCadena.TextChanged += (s, e) => Filtrar();
            grdResultados = new DataGridView
            {
                Name = "grdResultados", Location = new System.Drawing.Point(12, 40), Size = new System.Drawing.Size(460, 280),
                ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            grdResultados.DoubleClick += (s, e) => Seleccionar();
            grdResultados.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; Seleccionar(); } };
            cmdAceptar = new Button { Text = "Aceptar", Location = new System.Drawing.Point(316, 330) };
            cmdAceptar.Click += (s, e) => Seleccionar();
            cmdCancelar = new Button { Text = "Cancelar", Location = new System.Drawing.Point(397, 330), DialogResult = DialogResult.Cancel };
            CancelButton = cmdCancelar;
            ClientSize = new System.Drawing.Size(484, 365);
            Controls.AddRange(new Control[] { txtCadena, grdResultados, cmdAceptar, cmdCancelar });
            StartPosition = FormStartPosition.CenterParent;
            Text = "Busqueda";
        }
    }
}
