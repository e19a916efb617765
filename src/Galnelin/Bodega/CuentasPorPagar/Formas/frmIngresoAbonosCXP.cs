/*
 * Lets the user spread a debit note over a supplier's open documents. Leaving the supplier box
 * reloads the grid from the balance function, and editing an abono recomputes the running total.
 * Aceptar checks every row before closing with OK. The caller then reads the total and rows and
 * calls GuardarAbonosParaNotasDebito, which inserts one movement for each row with a positive
 * abono.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega.CuentasPorPagar.Formas
{
    /// <summary>
    /// Abonos a facturas de un proveedor pagadas con una nota de debito: se escribe el codigo del proveedor, se listan
    /// sus documentos con saldo (public.sp_devuelve_saldos_cxp) y se anota el abono de cada uno.
    /// Aceptar deja el total en MontoTotalNotaDebito y las filas abonadas en FacturasTrabajadas;
    /// GuardarAbonosParaNotasDebito los registra en la transaccion abierta de quien llama.
    /// </summary>
    public class frmIngresoAbonosCXP : Form
    {
        PgSqlConnection psConnection;
        Galnelin.Core.Sucursal oSucursal;
        string sUsuario;
        bool bParaNotaDebito;

        public TextBox txtCodigoProveedor;
        DataGridView grFacturas;
        Label lblTotal;
        Button cmdAceptar, cmdCancelar;

        /// <summary>Documentos del proveedor: numerodocumento, fecha, saldo y abono (lo que paga esta nota).</summary>
        public DataTable FacturasTrabajadas { get; } = new DataTable("facturas");

        /// <summary>
        /// Recomputed by CalcularTotal on every load, cell edit and Aceptar; only the private
        /// setter changes it.
        /// </summary>
        public decimal MontoTotalNotaDebito { get; private set; }

        public frmIngresoAbonosCXP(PgSqlConnection pConnection, Galnelin.Core.Sucursal pSucursal, string pUsuario, bool pParaNotaDebito)
        {
            psConnection = pConnection;
            oSucursal = pSucursal;
            sUsuario = pUsuario;
            bParaNotaDebito = pParaNotaDebito;
            // The columns exist before InitializeComponent binds the grid, so the fill query's
            // column aliases must match these names.
            FacturasTrabajadas.Columns.Add("numerodocumento", typeof(string));
            FacturasTrabajadas.Columns.Add("fecha", typeof(DateTime));
            FacturasTrabajadas.Columns.Add("saldo", typeof(decimal));
            FacturasTrabajadas.Columns.Add("abono", typeof(decimal));
            InitializeComponent();
        }

        /// <summary>
        /// The grid is added before the top and bottom panels because WinForms docks in reverse
        /// collection order, letting the panels take their edges while the grid fills the rest.
        /// After each data binding, only the abono column is left editable.
        /// </summary>
        void InitializeComponent()
        {
            Text = "Abonos a Cuentas por Pagar";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(640, 420);
            FlowLayoutPanel arriba = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            arriba.Controls.Add(new Label { Text = "Proveedor:", AutoSize = true });
            txtCodigoProveedor = new TextBox { Width = 120 };
            txtCodigoProveedor.Leave += (s, e) => CargarFacturas();
            arriba.Controls.Add(txtCodigoProveedor);
            lblTotal = new Label { AutoSize = true, Text = "Total: 0.00" };
            arriba.Controls.Add(lblTotal);
            grFacturas = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, DataSource = FacturasTrabajadas };
            grFacturas.CellEndEdit += (s, e) => CalcularTotal();
            grFacturas.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn c in grFacturas.Columns) c.ReadOnly = c.Name != "abono";
            };
            FlowLayoutPanel botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            cmdCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
            cmdAceptar = new Button { Text = "Aceptar" };
            cmdAceptar.Click += cmdAceptar_Click;
            botones.Controls.Add(cmdCancelar);
            botones.Controls.Add(cmdAceptar);
            Controls.Add(grFacturas);
            Controls.Add(arriba);
            Controls.Add(botones);
        }

        void CargarFacturas()
        {
            // Clearing first keeps documents from different suppliers apart, and every row starts
            // with abono 0. The left join keeps a document that has no charge movement, leaving
            // its fecha null.
            FacturasTrabajadas.Clear();
            PgSqlCommand cmd = new PgSqlCommand(@"select s.numerodocumento, m.fechaemision as fecha, s.saldo, 0::numeric as abono
                  from public.sp_devuelve_saldos_cxp(:codigoproveedor) s
                  left join public.movimientoscxp m on m.codigoproveedor = :codigoproveedor and m.numerodocumento = s.numerodocumento and m.cargo > 0", psConnection);
            cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = txtCodigoProveedor.Text.Trim();
            new PgSqlDataAdapter(cmd).Fill(FacturasTrabajadas);
            CalcularTotal();
        }

        void CalcularTotal()
        {
            decimal total = 0;
            foreach (DataRow r in FacturasTrabajadas.Rows)
                total += r["abono"] == DBNull.Value ? 0 : Convert.ToDecimal(r["abono"]);
            MontoTotalNotaDebito = total;
            lblTotal.Text = "Total: " + total.ToString("N2");
        }

        void cmdAceptar_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its value reaches the table before the total
            // and the checks run.
            grFacturas.EndEdit();
            CalcularTotal();
            foreach (DataRow r in FacturasTrabajadas.Rows)
            {
                decimal abono = r["abono"] == DBNull.Value ? 0 : Convert.ToDecimal(r["abono"]);
                // Saldo 500, for example, allows an abono from 0 to 500; 600 shows the message and
                // keeps the dialog open.
                if (abono < 0 || abono > Convert.ToDecimal(r["saldo"]))
                {
                    MessageBox.Show("El abono del documento " + r["numerodocumento"] + " debe estar entre cero y su saldo.");
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>Registra un credito (tipo 'ND') por documento abonado; devuelve cuantos se guardaron.</summary>
        public int GuardarAbonosParaNotasDebito()
        {
            int guardados = 0;
            foreach (DataRow r in FacturasTrabajadas.Rows)
            {
                decimal abono = r["abono"] == DBNull.Value ? 0 : Convert.ToDecimal(r["abono"]);
                // Rows left at zero are skipped, so the return value counts only documents that
                // received an abono.
                if (abono <= 0)
                    continue;
                PgSqlCommand cmd = new PgSqlCommand(@"select public.sp_insert_movimientoscxp(:codigoproveedor, :sucursal, :numerodocumento, :documentoref,
                       current_date, null, current_date, 0, :monto, 'ND', 'FAC', null, null, null)", psConnection);
                cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = txtCodigoProveedor.Text.Trim();
                cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = oSucursal != null ? (object)oSucursal.NumSucursal : DBNull.Value;
                // The movement gets its own number built from the paid document, such as 'ABONO ND
                // 1234', and references that document through documentoref.
                cmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = "ABONO ND " + r["numerodocumento"];
                cmd.Parameters.Add("documentoref", PgSqlType.VarChar).Value = r["numerodocumento"];
                cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = abono;
                cmd.ExecuteNonQuery();
                guardados++;
            }
            return guardados;
        }
    }
}
