/*
 * Prints a loyalty-points voucher for an invoice or an exchange/return. A first query settles the
 * document's client. A second query builds the single printed row: client name, the document's
 * points, and the balance taken from MisPuntosProxy.
 */
using Core.Lealtad.Clases;
using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Voucher de puntos de lealtad de una factura o cambio/devolucion: cliente, puntos del documento (o en
    /// transito) y saldo de puntos del cliente.
    /// </summary>
    public class rptImprimirVoucher : ReporteCaja
    {
        public enum TiposDocumentos { Factura = 1, CambioDevolucion = 4 }

        public rptImprimirVoucher(PgSqlConnection pConnection, string pNumero, TiposDocumentos pTipo, string pSucursal, int pPuntosEnTransito, int pClienteID)
            : base("MIS PUNTOS", 2.9f)
        {
            AgregarTexto("lblDocumento", (pTipo == TiposDocumentos.Factura ? "Factura " : "Cambio/Devolucion ") + pNumero);
            AgregarCampo("Cliente:", "cliente");
            AgregarCampo("Puntos documento:", "puntos_documento", "#,##0");
            AgregarCampo("Saldo de puntos:", "saldo_puntos", "#,##0");
            // The client is the first nonzero of the passed id, the invoice's exclusive id and its
            // expert id, else 0; with 0, 0 and 57 it is 57. For type 4 the invoice number comes
            // from the exchange row, and otherwise :p1 itself is used.
            var datos = Consultar(pConnection, @"select coalesce(nullif(:p0, 0), nullif(f.cliente_exclusivo_id, 0), nullif(f.cliente_experto_id, 0), 0) as clienteid
                from public.facturas f where f.numerofactura = coalesce((select c.numerofactura from public.cambiosdevoluciones c
                     where c.numerodocumento = :p1 and c.sucursal = :p2 and :p3 = 4 limit 1), :p1)", pClienteID, pNumero, pSucursal, (int)pTipo);
            // If no invoice row is found, the passed client id is kept.
            int cliente = datos.Rows.Count > 0 ? System.Convert.ToInt32(datos.Rows[0]["clienteid"]) : pClienteID;
            // Selecting from (select 1) with a left join always yields one row and names an
            // unknown client "Cliente <id>". Nonzero points in transit replace the sum over
            // transactions whose document number contains pNumero.
            DataSource = Consultar(pConnection, @"select coalesce(nullif(trim(coalesce(l.nombres,'') || ' ' || coalesce(l.apellido1,'')), ''), 'Cliente ' || :p0::varchar) as cliente,
                    coalesce(nullif(:p1, 0), (select sum(t.puntos) from lealtad.transacciones_puntos t where t.clienteid = :p0 and t.numerodocumento like '%' || :p2 || '%'), 0) as puntos_documento,
                    :p3 as saldo_puntos
                from (select 1) x left join lealtad.clientes l on l.clienteid = :p0",
                cliente, pPuntosEnTransito, pNumero, new MisPuntosProxy(pConnection, pSucursal).ConsultaPuntos(cliente.ToString()));
        }
    }
}
