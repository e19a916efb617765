/*
 * Shows, read-only, every line of the non-voided payments posted to one document at one branch.
 * One parameterized query joins the document's payment links, the payments, their detail lines and
 * their issuer and payment type, and the result is bound to the grid as it comes back.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>Detalle del pago posteado de un documento: cada linea de public.pagodetalle con su forma de pago.</summary>
    public class frmConsultaDetallePagoDocumento : Form
    {
        public DataGridView grDetalle;

        public frmConsultaDetallePagoDocumento(PgSqlConnection pConnection, string pSucursal, string pDocumento)
        {
            Text = "Detalle del Pago - Documento " + pDocumento;
            ClientSize = new Size(700, 300);
            StartPosition = FormStartPosition.CenterParent;
            grDetalle = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            Controls.Add(grDetalle);

            // Voided payments are dropped in the join condition, and a null nulo counts as not
            // voided. The left joins keep lines without an issuer; the payment form falls back
            // from the payment type's description to the issuer's, then to an empty string. Rows
            // come grouped by transaction in line-id order.
            PgSqlCommand cmd = new PgSqlCommand(@"select p.numerotransaccion, p.fechaposteo, coalesce(t.descripcion, e.descripcion, '') as formapago,
                    coalesce(e.descripcion, '') as emisor, d.monto, d.nombreportador, d.numerocuenta, p.cajaid, p.cajeroid
                from public.pagodetalledocumentos pd
                join public.pagos p on p.numerotransaccion = pd.numerotransaccion and not coalesce(p.nulo, false)
                join public.pagodetalle d on d.numerotransaccion = p.numerotransaccion
                left join public.emisores e on e.codigoemisor = d.codigoemisor
                left join public.tipopago t on t.tipoemisor = e.tipoemisor
                where pd.numerodocumento = :documento and pd.sucursal = :sucursal
                order by p.numerotransaccion, d.id", pConnection);
            cmd.Parameters.Add("documento", PgSqlType.VarChar).Value = pDocumento;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            DataTable dt = new DataTable("detalle");
            new PgSqlDataAdapter(cmd).Fill(dt);
            grDetalle.DataSource = dt;
        }
    }
}
