/*
 * Lists the payment forms used to pay an invoice, found through public.pagodetalledocumentos by
 * document number alone, with no branch filter. The incluirAnulados flag goes into the query:
 * false keeps only non-voided payments, and true keeps all of them, with their nulo value shown as
 * anulado.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Formas de pago con que se cobro una factura (pagos no anulados): forma, emisor, monto. La ultima opcion
    /// incluye tambien los pagos anulados.
    /// </summary>
    public class frmConsultaFormaPagoFactura : Form
    {
        public DataGridView grFormaPago;

        public frmConsultaFormaPagoFactura(PgSqlConnection pConnection, string pNumeroFactura, bool incluirAnulados)
        {
            Text = "Forma de Pago - Factura " + pNumeroFactura;
            ClientSize = new Size(600, 260);
            StartPosition = FormStartPosition.CenterParent;
            grFormaPago = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            Controls.Add(grFormaPago);

            // When :anulados is true the whole condition is true; when false a payment is kept
            // only if nulo is false or null. The anulado column is p.nulo as stored, so it can be
            // null.
            PgSqlCommand cmd = new PgSqlCommand(@"select p.fechaposteo, coalesce(t.descripcion, '') as formapago, coalesce(e.descripcion, '') as emisor,
                    d.monto, coalesce(d.ultimos_4_digitos, '') as tarjeta, p.nulo as anulado
                from public.pagodetalledocumentos pd
                join public.pagos p on p.numerotransaccion = pd.numerotransaccion
                join public.pagodetalle d on d.numerotransaccion = p.numerotransaccion
                left join public.emisores e on e.codigoemisor = d.codigoemisor
                left join public.tipopago t on t.tipoemisor = e.tipoemisor
                where pd.numerodocumento = :factura and (:anulados or not coalesce(p.nulo, false))
                order by p.numerotransaccion, d.id", pConnection);
            cmd.Parameters.Add("factura", PgSqlType.VarChar).Value = pNumeroFactura;
            // The flag is sent as a real boolean parameter, so the SQL or can use it directly.
            cmd.Parameters.Add("anulados", PgSqlType.Boolean).Value = incluirAnulados;
            DataTable dt = new DataTable("formapago");
            new PgSqlDataAdapter(cmd).Fill(dt);
            grFormaPago.DataSource = dt;
        }
    }
}
