/*
 * Modal dialog that reads a swiped card number and sets proAplicarDescuento when the number starts
 * with the bin of an active promotion whose date range includes today. Accept runs the check and
 * closes with OK; Cancel closes with Cancel and leaves the flag false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Core.LectorTarjetaBanpais
{
    /// <summary>
    /// Lectura de la tarjeta Banpais del cliente: el descuento aplica cuando el numero leido empieza con el BIN
    /// de una promocion Banpais activa (lealtad.promociones_banpais).
    /// </summary>
    public class frmLectorTarjetaBanpais : Form
    {
        private PgSqlConnection psConnection;
        /// <summary>
        /// Public so the caller can read the text; the characters are masked on screen.
        /// </summary>
        public TextBox txtNumeroTarjeta;
        private Label lblMensaje;
        private Button cmdAceptar;
        private Button cmdCancelar;

        public frmLectorTarjetaBanpais(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            InitializeComponent();
        }

        public bool proAplicarDescuento { get; private set; }

        private void InitializeComponent()
        {
            Text = "Lector de Tarjeta Banpais";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 120);
            lblMensaje = new Label { Text = "Deslice la tarjeta:", Location = new Point(12, 15), AutoSize = true };
            txtNumeroTarjeta = new TextBox { Location = new Point(12, 38), Width = 336, UseSystemPasswordChar = true };
            cmdAceptar = new Button { Text = "Aceptar", Location = new Point(192, 80), Width = 75 };
            cmdCancelar = new Button { Text = "Cancelar", Location = new Point(273, 80), Width = 75, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            Controls.AddRange(new Control[] { lblMensaje, txtNumeroTarjeta, cmdAceptar, cmdCancelar });
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // Trims spaces, then any leading run of '%', 'B' and ';' characters in any order, so
            // "%B123456" becomes "123456".
            string tarjeta = txtNumeroTarjeta.Text.Trim().TrimStart('%', 'B', ';');
            PgSqlCommand cmd = new PgSqlCommand(@"select count(*) from lealtad.promociones_banpais p
                where p.activa and current_date between p.fechainicio and p.fechafin and :tarjeta like p.bin || '%'", psConnection);
            cmd.Parameters.Add("tarjeta", PgSqlType.VarChar).Value = tarjeta;
            // Text shorter than six characters never qualifies, and the && skips the query for it;
            // otherwise one matching promotion is enough.
            proAplicarDescuento = tarjeta.Length >= 6 && Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            // The form closes with OK whether or not a discount applies, so callers must read
            // proAplicarDescuento, not the dialog result, to decide.
            DialogResult = DialogResult.OK;
        }
    }
}
