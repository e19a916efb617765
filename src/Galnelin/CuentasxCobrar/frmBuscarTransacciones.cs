/*
 * Loads every deposit, credit note and debit note once into an in-memory table, newest first, and
 * binds that table to the grid. Typing only narrows the table's default view and never goes back
 * to the database. The constructor builds the controls before loading, because the load assigns
 * the grid's data source. Accepting reads the transaction number from the row under the cursor, so
 * the choice stays correct while a filter is active.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Busqueda de transacciones bancarias (depositos, notas de credito y de debito) por cuenta, documento o fecha.
    /// Aceptar (o doble clic / Enter en la fila) deja el numero elegido en iNumeroTransaccion y cierra con OK.
    /// </summary>
    public class frmBuscarTransacciones : Form
    {
        PgSqlConnection psConnection;
        public int iNumeroTransaccion;

        TextBox txtBuscar;
        DataGridView grTransacciones;
        Button cmdAceptar, cmdCancelar;
        DataTable dtTransacciones = new DataTable("dt1");

        public frmBuscarTransacciones(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            InitializeComponent();
            CargarTransacciones();
        }

        void InitializeComponent()
        {
            Text = "Buscar Transacciones Bancarias";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(760, 460);
            txtBuscar = new TextBox { Dock = DockStyle.Top };
            txtBuscar.TextChanged += txtBuscar_TextChanged;
            grTransacciones = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            grTransacciones.DoubleClick += cmdAceptar_Click;
            grTransacciones.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; cmdAceptar_Click(s, e); } };
            FlowLayoutPanel botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            cmdCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
            cmdAceptar = new Button { Text = "Aceptar" };
            cmdAceptar.Click += cmdAceptar_Click;
            botones.Controls.Add(cmdCancelar);
            botones.Controls.Add(cmdAceptar);
            Controls.Add(grTransacciones);
            Controls.Add(txtBuscar);
            Controls.Add(botones);
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
        }

        void CargarTransacciones()
        {
            // The inline values list turns the document type code into a label. Type 1 appears
            // there, but the where clause only lets types 2, 3 and 4 through.
            PgSqlDataAdapter da = new PgSqlDataAdapter(@"select mb.numerotransaccion, coalesce(td.descripcion, '') as tipo, mb.numerodocumento,
                       trim(mb.numerocuenta) as numerocuenta, bco.bancodescripcion, mb.fecha, mb.monto
                  from public.b_movimientosbancos mb
                  join public.b_banco bco on bco.codigobanco = mb.codigobanco
                  left join (values (1, 'CHEQUE'), (2, 'DEPOSITO'), (3, 'NOTA DE CREDITO'), (4, 'NOTA DE DEBITO'))
                       as td(codigo, descripcion) on td.codigo = mb.codigotipodocumento
                 where mb.codigotipodocumento in (2, 3, 4)
                 order by mb.fecha desc, mb.numerotransaccion desc", psConnection);
            da.Fill(dtTransacciones);
            grTransacciones.DataSource = dtTransacciones;
        }

        void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            // Single quotes are doubled so the text stays inside the filter's quoted literals; for
            // example, O'Neil becomes 'O''Neil'. An empty box clears the filter.
            string texto = txtBuscar.Text.Trim().Replace("'", "''");
            dtTransacciones.DefaultView.RowFilter = texto == "" ? "" :
                "numerocuenta like '%" + texto + "%' or numerodocumento like '%" + texto + "%' or bancodescripcion like '%" + texto + "%' or tipo like '%" + texto + "%'";
        }

        void cmdAceptar_Click(object sender, EventArgs e)
        {
            // When there is no current row, for example because the filter leaves the list empty,
            // accepting does nothing and the dialog stays open.
            if (grTransacciones.CurrentRow == null)
                return;
            iNumeroTransaccion = Convert.ToInt32(((DataRowView)grTransacciones.CurrentRow.DataBoundItem)["numerotransaccion"]);
            DialogResult = DialogResult.OK;
        }
    }
}
