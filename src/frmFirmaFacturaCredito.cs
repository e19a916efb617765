using System;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Firma en caja de una factura de credito (tipo 2) o de una nota de debito con cuenta de credito (tipo 6):
    /// registra quien firma y la fecha de posteo, y el documento deja de estar pendiente en la caja.
    /// </summary>
    public class frmFirmaFacturaCredito : Form
    {
        private PgSqlConnection psConnection;
        private string Numero, Sucursal, CajaId, CajeroId;
        private DateTime Fecha;
        private int Tipo;
        public TextBox txtNombreFirma;
        public TextBox txtIdentidadFirma;
        private Button cmdAceptar;
        private Button cmdCancelar;

        public frmFirmaFacturaCredito(PgSqlConnection pConnection, string pNumero, string pSucursal, DateTime pFecha, int pTipo, string pCajaId, string pCajeroId)
        {
            psConnection = pConnection;
            Numero = pNumero; Sucursal = pSucursal; Fecha = pFecha; Tipo = pTipo; CajaId = pCajaId; CajeroId = pCajeroId;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = (Tipo == 6 ? "Firma de Nota de Debito " : "Firma de Factura de Credito ") + Numero;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 140);
            Controls.Add(new Label { Text = "Firma (nombre):", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Identidad:", Location = new Point(12, 47), AutoSize = true });
            txtNombreFirma = new TextBox { Location = new Point(120, 12), Width = 248 };
            txtIdentidadFirma = new TextBox { Location = new Point(120, 44), Width = 248 };
            cmdAceptar = new Button { Text = "Aceptar", Location = new Point(212, 100), Width = 75 };
            cmdCancelar = new Button { Text = "Cancelar", Location = new Point(293, 100), Width = 75, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            Controls.AddRange(new Control[] { txtNombreFirma, txtIdentidadFirma, cmdAceptar, cmdCancelar });
            CancelButton = cmdCancelar;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            if (txtNombreFirma.Text.Trim() == "" || txtIdentidadFirma.Text.Trim() == "")
            {
                MessageBox.Show("Todavia Faltan Datos que llenar!", "Firma", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            PgSqlCommand cmd = new PgSqlCommand(@"insert into public.firmas_documentos_caja(numerodocumento, sucursal, tipodocumento, fecha, cajaid, cajeroid, nombrefirma, identidadfirma)
                values (:numero, :sucursal, :tipo, :fecha, :caja, :cajero, :nombre, :identidad)", psConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = Numero;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            cmd.Parameters.Add("tipo", PgSqlType.Int).Value = Tipo;
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = Fecha;
            cmd.Parameters.Add("caja", PgSqlType.VarChar).Value = (object)CajaId ?? DBNull.Value;
            cmd.Parameters.Add("cajero", PgSqlType.VarChar).Value = (object)CajeroId ?? DBNull.Value;
            cmd.Parameters.Add("nombre", PgSqlType.VarChar).Value = txtNombreFirma.Text.Trim();
            cmd.Parameters.Add("identidad", PgSqlType.VarChar).Value = txtIdentidadFirma.Text.Trim();
            cmd.ExecuteNonQuery();

            PgSqlCommand upd = new PgSqlCommand(Tipo == 6
                ? "update public.notasdebito set pendiente = false, cajaid = :caja, cajeroid = :cajero where numeronota = :numero and sucursal = :sucursal"
                : "update public.facturas set pendiente = false, firmada = true, fechapago = :fecha, cajaid = :caja, cajeroid = :cajero where numerofactura = :numero and sucursal = :sucursal",
                psConnection);
            upd.Parameters.Add("numero", PgSqlType.VarChar).Value = Numero;
            upd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            if (Tipo != 6) upd.Parameters.Add("fecha", PgSqlType.Date).Value = Fecha;
            upd.Parameters.Add("caja", PgSqlType.VarChar).Value = (object)CajaId ?? DBNull.Value;
            upd.Parameters.Add("cajero", PgSqlType.VarChar).Value = (object)CajeroId ?? DBNull.Value;
            upd.ExecuteNonQuery();
            DialogResult = DialogResult.OK;
        }
    }
}
