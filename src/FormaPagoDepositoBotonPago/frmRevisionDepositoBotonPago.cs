/*
 * Shows the newest proof of payment attached to an invoice and, when allowed, approves it.
 * ConstruirControl must run before the form is shown. It stores the connection, invoice, branch
 * and employee in fields, loads the reference and image path, and decides which buttons work.
 * Printing and approving later reuse those fields, and approving writes both the attachment review
 * and the invoice flag in one command before closing with OK.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago
{
    /// <summary>
    /// Revision del comprobante (transferencia o boton de pago) adjunto a una factura: muestra la referencia y la
    /// imagen (public.facturas_adjuntos_pago), la imprime con rptImagenDeposito y, si se permite aprobar, deja la
    /// factura lista para cobrarse en caja.
    /// </summary>
    public class frmRevisionDepositoBotonPago : Form
    {
        private PgSqlConnection psConnection;
        private string NumeroFactura, Sucursal, CodigoEmpleado;
        private string Imagen = "";
        public Label lblReferencia;
        public PictureBox picImagen;
        public Button cmdAprobar;
        public Button cmdImprimir;
        private Button cmdCerrar;

        public frmRevisionDepositoBotonPago()
        {
            Text = "Revision de Deposito / Boton de Pago";
            ClientSize = new Size(520, 420);
            StartPosition = FormStartPosition.CenterParent;
            lblReferencia = new Label { Location = new Point(12, 12), Size = new Size(496, 20) };
            picImagen = new PictureBox { Location = new Point(12, 38), Size = new Size(496, 330), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            cmdAprobar = new Button { Text = "Aprobar", Location = new Point(271, 380), Width = 75 };
            cmdImprimir = new Button { Text = "Imprimir", Location = new Point(352, 380), Width = 75 };
            cmdCerrar = new Button { Text = "Cerrar", Location = new Point(433, 380), Width = 75, DialogResult = DialogResult.Cancel };
            cmdAprobar.Click += cmdAprobar_Click;
            cmdImprimir.Click += cmdImprimir_Click;
            Controls.AddRange(new Control[] { lblReferencia, picImagen, cmdAprobar, cmdImprimir, cmdCerrar });
            CancelButton = cmdCerrar;
        }

        /// <summary>Carga el comprobante de la factura; permiteAprobar muestra el boton Aprobar, soloConsulta lo oculta.</summary>
        public void ConstruirControl(PgSqlConnection pConnection, string pNumeroFactura, string pSucursal, string pCodigoEmpleado, bool permiteAprobar, bool soloConsulta)
        {
            psConnection = pConnection;
            NumeroFactura = pNumeroFactura; Sucursal = pSucursal; CodigoEmpleado = pCodigoEmpleado;
            Text = "Revision de Comprobante - Factura " + pNumeroFactura;
            // Approve shows only when approval is allowed and the form is not read-only; for
            // example, permiteAprobar true with soloConsulta true hides it.
            cmdAprobar.Visible = permiteAprobar && !soloConsulta;

            // Ordering by id descending with limit 1 means only the newest of several attachments
            // is shown. coalesce turns a missing reference or image into an empty string.
            PgSqlCommand cmd = new PgSqlCommand(@"select coalesce(referencia, '') as referencia, coalesce(imagen, '') as imagen, revisado
                from public.facturas_adjuntos_pago where numerofactura = :factura order by id desc limit 1", psConnection);
            cmd.Parameters.Add("factura", PgSqlType.VarChar).Value = pNumeroFactura;
            DataTable dt = new DataTable();
            new PgSqlDataAdapter(cmd).Fill(dt);
            if (dt.Rows.Count == 0)
            {
                lblReferencia.Text = "La factura no tiene comprobante adjunto.";
                // With no attachment both actions are disabled and the method returns early,
                // leaving Imagen empty and the picture blank.
                cmdAprobar.Enabled = cmdImprimir.Enabled = false;
                return;
            }
            lblReferencia.Text = "Referencia: " + dt.Rows[0]["referencia"] + (Convert.ToBoolean(dt.Rows[0]["revisado"]) ? " (revisado)" : "");
            Imagen = Convert.ToString(dt.Rows[0]["imagen"]);
            // An empty or unreachable path fails this check, and any load error is swallowed, so
            // the form still opens showing the reference but no picture.
            if (File.Exists(Imagen))
            {
                try { picImagen.Image = Image.FromFile(Imagen); } catch (Exception) { }
            }
        }

        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            rptImagenDeposito reporte = new rptImagenDeposito(Imagen);
            // Prints straight to the printer named by the impresora_inyeccion_caja app setting,
            // with no print dialog.
            new ReportPrintTool(reporte).Print(ConfigurationManager.AppSettings["impresora_inyeccion_caja"]);
        }

        private void cmdAprobar_Click(object sender, EventArgs e)
        {
            // Runs two statements in one command. The first marks the attachment reviewed with the
            // employee and server time; the second lets this branch's invoice be collected at the
            // cashier.
            PgSqlCommand cmd = new PgSqlCommand(@"update public.facturas_adjuntos_pago set revisado = true, codigoempleado_revision = :empleado, fecharevision = now()
                where numerofactura = :factura;
                update public.facturas set permite_cobrar_pago = true where numerofactura = :factura and sucursal = :sucursal", psConnection);
            cmd.Parameters.Add("empleado", PgSqlType.VarChar).Value = (object)CodigoEmpleado ?? DBNull.Value;
            cmd.Parameters.Add("factura", PgSqlType.VarChar).Value = NumeroFactura;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            cmd.ExecuteNonQuery();
            // Setting DialogResult on a modal form closes it, so the caller sees OK only after
            // both updates ran without an exception.
            DialogResult = DialogResult.OK;
        }
    }
}
