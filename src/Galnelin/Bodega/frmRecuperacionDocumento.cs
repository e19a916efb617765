/*
 * A small modal dialog that looks up one branch's invoice by number, confirmed with Enter or
 * Aceptar, and returns its credit account.
 */
using System;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega
{
    /// <summary>
    /// Recupera una factura de la sucursal por su numero y devuelve su cuenta de credito (CuentaCredito); con
    /// pSoloCredito solo acepta facturas que tienen cuenta de credito.
    /// </summary>
    public class frmRecuperacionDocumento : Form
    {
        private PgSqlConnection pscConnection;
        private string sSucursal;
        private bool bSoloCredito;
        private TextBox txtNumeroDocumento;
        private Button cmdAceptar;
        private Button cmdCancelar;

        /// <summary>
        /// Stays empty unless a lookup succeeds; read it only after the dialog returns OK.
        /// </summary>
        public string CuentaCredito = "";

        public frmRecuperacionDocumento(PgSqlConnection pConnection, string pSucursal, bool pSoloCredito)
        {
            pscConnection = pConnection;
            sSucursal = pSucursal;
            bSoloCredito = pSoloCredito;
            InitializeComponent();
        }

        private void Recuperar()
        {
            PgSqlCommand cmd = new PgSqlCommand(
                "select coalesce(cuentacredito, '') from public.facturas where numerofactura = :numero and sucursal = :sucursal", pscConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = txtNumeroDocumento.Text.Trim();
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            object cuenta = cmd.ExecuteScalar();
            // ExecuteScalar gives null only when no invoice matches. coalesce turns a missing
            // account into an empty string, which is rejected only when bSoloCredito is set;
            // without that flag a cash invoice is accepted with an empty CuentaCredito.
            if (cuenta == null || (bSoloCredito && cuenta.ToString().Trim() == ""))
            {
                MessageBox.Show("No se encontro una factura al credito con ese numero.", "Recuperar Documento", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            CuentaCredito = cuenta.ToString().Trim();
            // Setting OK before Close lets ShowDialog report success; when the lookup fails, the
            // dialog stays open for another number.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            txtNumeroDocumento = new TextBox { Name = "txtNumeroDocumento", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(260, 20) };
            txtNumeroDocumento.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) Recuperar(); };
            cmdAceptar = new Button { Text = "Aceptar", Location = new System.Drawing.Point(116, 44) };
            cmdAceptar.Click += (s, e) => Recuperar();
            cmdCancelar = new Button { Text = "Cancelar", Location = new System.Drawing.Point(197, 44), DialogResult = DialogResult.Cancel };
            CancelButton = cmdCancelar;
            ClientSize = new System.Drawing.Size(284, 80);
            Controls.AddRange(new Control[] { txtNumeroDocumento, cmdAceptar, cmdCancelar });
            StartPosition = FormStartPosition.CenterParent;
            Text = "Recuperar Documento";
        }
    }
}
