/*
 * Collects credit-card payment details in a dialog: type-1 issuers are loaded into the combo, the
 * amount starts at the caller's typed amount with card ISV at zero, and after Aceptar the caller
 * reads the values straight from the public controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Datos del pago con tarjeta de credito: emisor (public.emisores tipo 1), monto gravado, ISV de la tarjeta,
    /// identidad del tarjetahabiente y ultimos cuatro digitos. OK deja los datos en los controles publicos.
    /// </summary>
    public class frmPagoTarjetasCredito : Form
    {
        private PgSqlConnection psConnection;
        private decimal MontoaCancelar;
        public UltraCombo cmbEmisorTarjetaCredito;
        public UltraNumericEditor txtMontoCreditoGravado;
        public UltraNumericEditor txtISVTarjeta;
        public UltraTextEditor txtNumeroIdentidad;
        public UltraTextEditor txttarjetaUltimos4Digitos;
        private Button cmdAceptar;
        private Button cmdCancelar;

        public frmPagoTarjetasCredito(PgSqlConnection pConnection, decimal pMontoaCancelar, decimal pMontoDigitado, string pSucursal)
        {
            psConnection = pConnection;
            MontoaCancelar = pMontoaCancelar;
            InitializeComponent();
            CargarEmisores();
            txtMontoCreditoGravado.Value = pMontoDigitado;
            txtISVTarjeta.Value = 0m;
        }

        private void InitializeComponent()
        {
            Text = "Pago con Tarjeta de Credito";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 230);
            cmbEmisorTarjetaCredito = new UltraCombo { Location = new Point(150, 12), Width = 215 };
            txtMontoCreditoGravado = new UltraNumericEditor { NumericType = NumericType.Decimal, MaskInput = "{double:9.2}", Location = new Point(150, 44), Width = 215 };
            txtISVTarjeta = new UltraNumericEditor { NumericType = NumericType.Decimal, MaskInput = "{double:9.2}", Location = new Point(150, 76), Width = 215 };
            txtNumeroIdentidad = new UltraTextEditor { Location = new Point(150, 108), Width = 215 };
            txttarjetaUltimos4Digitos = new UltraTextEditor { Location = new Point(150, 140), Width = 80 };
            cmdAceptar = new Button { Text = "Aceptar", Location = new Point(209, 190), Width = 75 };
            cmdCancelar = new Button { Text = "Cancelar", Location = new Point(290, 190), Width = 75, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            string[] etiquetas = { "Emisor:", "Monto:", "ISV tarjeta:", "Identidad:", "Ultimos 4 digitos:" };
            for (int i = 0; i < etiquetas.Length; i++)
                Controls.Add(new Label { Text = etiquetas[i], Location = new Point(12, 15 + 32 * i), AutoSize = true });
            Controls.AddRange(new Control[] { cmbEmisorTarjetaCredito, txtMontoCreditoGravado, txtISVTarjeta, txtNumeroIdentidad, txttarjetaUltimos4Digitos, cmdAceptar, cmdCancelar });
            CancelButton = cmdCancelar;
        }

        private void CargarEmisores()
        {
            DataTable dt = new DataTable("emisores");
            // Only issuers with tipoemisor 1 are loaded, sorted by description; the combo's value
            // is codigoemisor.
            new PgSqlDataAdapter("select codigoemisor, descripcion from public.emisores where tipoemisor = 1 order by descripcion", psConnection).Fill(dt);
            cmbEmisorTarjetaCredito.DataSource = dt;
            cmbEmisorTarjetaCredito.ValueMember = "codigoemisor";
            cmbEmisorTarjetaCredito.DisplayMember = "descripcion";
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            string digitos = txttarjetaUltimos4Digitos.Text.Trim();
            // Requires a chosen issuer, exactly four characters after trimming, and an amount
            // above zero. The four characters are not checked to be digits. An empty amount
            // converts to 0 and is rejected. ISV and identity are not checked.
            if (cmbEmisorTarjetaCredito.Value == null || cmbEmisorTarjetaCredito.Value == DBNull.Value || digitos.Length != 4 ||
                Convert.ToDecimal(txtMontoCreditoGravado.Value) <= 0)
            {
                MessageBox.Show("Todavia Faltan Datos que llenar!", "Tarjeta de Credito", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Setting DialogResult closes the dialog when it was opened with ShowDialog; Cancelar
            // does the same through its own DialogResult and CancelButton.
            DialogResult = DialogResult.OK;
        }
    }
}
