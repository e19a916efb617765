/*
 * Looks up the loyalty customer for a swiped or typed card. The dialog starts with
 * ClienteID_Encontrado at -1, and Aceptar, or Enter in the card box, runs one query filtered by
 * the requested customer type. A match stores the id and closes with OK. No match keeps -1 and
 * closes with Cancel, so callers can rely on either the DialogResult or the id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Lealtad.Clases;
using Devart.Data.PostgreSql;

namespace SistemaLealtad.Formas
{
    /// <summary>
    /// Lectura de la tarjeta de lealtad: el lector de banda escribe el numero de tarjeta (o se digita) y Enter /
    /// Aceptar busca el cliente del tipo pedido en lealtad.clientes. ClienteID_Encontrado = -1 si no lo encuentra.
    /// </summary>
    public class frmDeslizarTarjetaLealtadCanje : Form
    {
        private PgSqlConnection psConnection;
        private ClienteLealtad.TipoCliente_Lealtad tipoCliente;
        public TextBox txtNumeroTarjeta;
        private Label lblMensaje;
        private Button cmdAceptar;
        private Button cmdCancelar;

        public frmDeslizarTarjetaLealtadCanje(PgSqlConnection pConnection, ClienteLealtad.TipoCliente_Lealtad pTipoCliente)
        {
            psConnection = pConnection;
            tipoCliente = pTipoCliente;
            ClienteID_Encontrado = -1;
            InitializeComponent();
        }

        public int ClienteID_Encontrado { get; private set; }

        private void InitializeComponent()
        {
            Text = "Deslice la tarjeta de lealtad (" + tipoCliente + ")";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 120);
            MaximizeBox = MinimizeBox = false;
            lblMensaje = new Label { Text = "Numero de tarjeta:", Location = new Point(12, 15), AutoSize = true };
            txtNumeroTarjeta = new TextBox { Location = new Point(12, 38), Width = 336, UseSystemPasswordChar = true };
            cmdAceptar = new Button { Text = "Aceptar", Location = new Point(192, 80), Width = 75 };
            cmdCancelar = new Button { Text = "Cancelar", Location = new Point(273, 80), Width = 75, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            txtNumeroTarjeta.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) cmdAceptar_Click(s, e); };
            Controls.AddRange(new Control[] { lblMensaje, txtNumeroTarjeta, cmdAceptar, cmdCancelar });
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // Spaces are trimmed first, then any ';', '%' or '?' at either end, so ";12345?"
            // becomes "12345"; those characters are kept if they appear inside the number.
            string tarjeta = txtNumeroTarjeta.Text.Trim().Trim(';', '%', '?');
            // The text is matched against the card number or against the customer id as text, so
            // typing the id also finds the customer, but only for the same tipocliente.
            PgSqlCommand cmd = new PgSqlCommand(@"select clienteid from lealtad.clientes
                where (numerotarjeta = :tarjeta or clienteid::varchar = :tarjeta) and tipocliente = :tipo", psConnection);
            cmd.Parameters.Add("tarjeta", PgSqlType.VarChar).Value = tarjeta;
            cmd.Parameters.Add("tipo", PgSqlType.Int).Value = (int)tipoCliente;
            object id = cmd.ExecuteScalar();
            // ExecuteScalar returns null when no row matches; if several rows match, only the
            // first row's id is used.
            if (id == null || id == DBNull.Value)
            {
                ClienteID_Encontrado = -1;
                lblMensaje.Text = "¡Tarjeta no encontrada!";
                DialogResult = DialogResult.Cancel;
                return;
            }
            ClienteID_Encontrado = Convert.ToInt32(id);
            DialogResult = DialogResult.OK;
        }
    }
}
