/*
 * Collects the issuer, commission, deposit, tax and ID number for an extra-financing payment. The
 * constructor loads the type-15 issuers into the combo and starts with zero commission and the
 * full amount as deposit. Choosing an issuer recalculates commission and deposit from Monto.
 * Aceptar requires an issuer and an ID, then exposes the issuer id and the deposit box's current
 * value and closes with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Datos del pago por extra financiamiento: emisor (public.emisores tipo 15) y su porcentaje de comision. La
    /// comision sale del monto financiado; el deposito que hace el emisor es el monto menos la comision, y ese
    /// deposito es el ajuste de efectivo para contabilidad.
    /// </summary>
    public class frmDatosExtraFinanciamiento : Form
    {
        private PgSqlConnection psConnection;
        /// <summary>
        /// The financed amount that each commission percentage is applied to; it is set once in the
        /// constructor.
        /// </summary>
        private decimal Monto;
        private DataTable dtEmisores = new DataTable("emisores");
        private UltraCombo cmbEmisor;
        public UltraNumericEditor txtComision;
        public UltraNumericEditor txtDeposito;
        public UltraNumericEditor txtImpuesto;
        public UltraTextEditor txtIdentidad;
        private Button cmdAceptar;
        private Button cmdCancelar;

        public frmDatosExtraFinanciamiento(PgSqlConnection pConnection, UsersLogin pUsuario, string pSucursal, decimal pMonto, decimal pMontoACancelar, decimal pValorInicial)
        {
            psConnection = pConnection;
            Monto = pMonto;
            InitializeComponent();
            // An issuer with a null porcentajecomision is read as 0, so picking it gives zero
            // commission and a deposit equal to Monto.
            new PgSqlDataAdapter("select codigoemisor, descripcion, coalesce(porcentajecomision, 0) as porcentajecomision from public.emisores where tipoemisor = 15 order by descripcion", psConnection).Fill(dtEmisores);
            cmbEmisor.DataSource = dtEmisores;
            cmbEmisor.ValueMember = "codigoemisor";
            cmbEmisor.DisplayMember = "descripcion";
            // Until an issuer is chosen, the deposit is the whole amount and commission and tax
            // are zero.
            txtComision.Value = 0m; txtDeposito.Value = pMonto; txtImpuesto.Value = 0m;
        }

        public int EmisorIdSeleccionado { get; private set; }
        public decimal DepositoContabilidad { get; private set; }

        private void InitializeComponent()
        {
            Text = "Extra Financiamiento";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 230);
            cmbEmisor = new UltraCombo { Location = new Point(150, 12), Width = 215 };
            txtComision = new UltraNumericEditor { NumericType = NumericType.Decimal, MaskInput = "{double:9.2}", Location = new Point(150, 44), Width = 215 };
            txtDeposito = new UltraNumericEditor { NumericType = NumericType.Decimal, MaskInput = "{double:9.2}", Location = new Point(150, 76), Width = 215 };
            txtImpuesto = new UltraNumericEditor { NumericType = NumericType.Decimal, MaskInput = "{double:9.2}", Location = new Point(150, 108), Width = 215 };
            txtIdentidad = new UltraTextEditor { Location = new Point(150, 140), Width = 215 };
            cmdAceptar = new Button { Text = "Aceptar", Location = new Point(209, 190), Width = 75 };
            cmdCancelar = new Button { Text = "Cancelar", Location = new Point(290, 190), Width = 75, DialogResult = DialogResult.Cancel };
            cmbEmisor.ValueChanged += cmbEmisor_ValueChanged;
            cmdAceptar.Click += cmdAceptar_Click;
            string[] etiquetas = { "Emisor:", "Comision:", "Deposito:", "Impuesto:", "Identidad:" };
            for (int i = 0; i < etiquetas.Length; i++)
                Controls.Add(new Label { Text = etiquetas[i], Location = new Point(12, 15 + 32 * i), AutoSize = true });
            Controls.AddRange(new Control[] { cmbEmisor, txtComision, txtDeposito, txtImpuesto, txtIdentidad, cmdAceptar, cmdCancelar });
            CancelButton = cmdCancelar;
        }

        private void cmbEmisor_ValueChanged(object sender, EventArgs e)
        {
            foreach (DataRow r in dtEmisores.Rows)
            {
                // Both sides are compared as strings, so the combo value matches however its type
                // and the column's differ; with no value selected, the boxes keep what they showed
                // before.
                if (cmbEmisor.Value != null && Convert.ToString(r["codigoemisor"]) == Convert.ToString(cmbEmisor.Value))
                {
                    // With Monto 1000 and 3.5%, the commission is 35.00 and the deposit 965.00.
                    // Math.Round with no mode rounds half to even, so 2.50 at 5% (0.125) gives
                    // 0.12.
                    decimal comision = Math.Round(Monto * Convert.ToDecimal(r["porcentajecomision"]) / 100m, 2);
                    txtComision.Value = comision;
                    txtDeposito.Value = Monto - comision;
                }
            }
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // Only the issuer and the ID are required; commission, deposit and tax are not
            // checked.
            if (cmbEmisor.Value == null || cmbEmisor.Value == DBNull.Value || txtIdentidad.Text.Trim() == "")
            {
                MessageBox.Show("Todavia Faltan Datos que llenar!", "Extra Financiamiento", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            EmisorIdSeleccionado = Convert.ToInt32(cmbEmisor.Value);
            // The deposit is read from the box, so a value typed by hand replaces the calculated
            // one.
            DepositoContabilidad = Convert.ToDecimal(txtDeposito.Value);
            DialogResult = DialogResult.OK;
        }
    }
}
