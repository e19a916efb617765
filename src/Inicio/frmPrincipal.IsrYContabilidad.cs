/*
 * Fills the ISR and accounting menu and holds two flows that are not single forms. Most options
 * open a form through Opcion. Two are plain menu items whose handlers run their dialogs modally
 * over the main window. One flow takes the ISR lines of the newest cheque's journal entry and
 * posts them as withholdings; the other picks a supplier, collects a payment with its withholding
 * and saves it.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.CuentasxCobrar.Contabilidad;
using Galnelin.CuentasxCobrar.RetencionISR;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>Menu de ISR y contabilidad: retenciones de ISR, partidas contables y catalogo de cuentas.</summary>
    public partial class frmPrincipal
    {
        partial void AgregarMenuIsrYContabilidad(ToolStripMenuItem menu)
        {
            Opcion(menu, "Comprobantes de Retencion ISR", () => new frmMantenimientoComprobantesISR(conexion, sucursal));
            // These two items are added directly, not through Opcion, because their handlers show
            // their own modal dialogs instead of returning a form.
            menu.DropDownItems.Add("Retenciones del 1% del Ultimo Cheque", null, (s, e) => RetencionesUltimoCheque());
            menu.DropDownItems.Add("Pago a Proveedor con Retencion ISR", null, (s, e) => PagoProveedorConRetencion());
            Opcion(menu, "Reporte DET de Retenciones ISR", () => new frmReporteExportacionDETComprobantesISR(conexion));
            Opcion(menu, "Consulta de Ajustes por Cuenta", () => new frmConsultaAjustes(conexion, usuario));
            Opcion(menu, "Consulta de Ajustes por Asiento", () => new frmConsultaAjustesPorAsiento(conexion, sucursal, usuario));
            Opcion(menu, "Mantenimiento de Partidas", () => new frmMantenimientoPartidas(conexion, usuario, sucursal));
            Opcion(menu, "Partida de Ventas", () => new frmPartidaDeVentasNew(conexion, sucursal));
            Opcion(menu, "Partida de Ventas Fin de Mes", () => new frmPartidaVentasEspecial(conexion, sucursal));
            Opcion(menu, "Descontabilizar Partida de Ventas", () => new frmDescontabilizarPartidaVentas(conexion));
            Opcion(menu, "Libro de Operaciones de Diario", () => new frmLibroOperaciondeDiario(conexion));
            Opcion(menu, "Catalogo de Cuentas Contables", () => new frmMantenimientoCuentaContabilidad(conexion));
            Opcion(menu, "Mantenimiento de Cuentas Contables", () => new frmMantenimientoCuentasContables(conexion));
            Opcion(menu, "Relacionar Cuentas Bancarias y Contables", () => new frmRelacionarCuentasContables(conexion));
        }

        /// <summary>
        /// Las lineas de ISR retenido (cuenta ISR_RETENIDO, haber) de la partida del cheque emitido mas reciente van al
        /// posteo de multiples retenciones; al aceptar se guardan con el numero y la fecha del cheque.
        /// </summary>
        void RetencionesUltimoCheque()
        {
            DataTable lineas = new DataTable();
            // The inner query picks one cheque: not voided, with a journal entry, newest date
            // first with null dates last, and ties going to the highest document number. The outer
            // query keeps only the credit lines of that entry whose account is mapped to the
            // ISR_RETENIDO key. A missing cheque date becomes the server's current date.
            new PgSqlDataAdapter("select ch.numerodocumento, coalesce(ch.fecha, current_date), d.haber from public.b_cheques ch "
                + "join contabilidad.partidadetalle d on d.numeropartida = ch.numeropartida "
                + "join contabilidad.cuentas_parametros_partida p on p.clave = 'ISR_RETENIDO' and p.codigocuenta = d.codigocuenta "
                + "where d.haber > 0 and ch.numeropartida = (select c.numeropartida from public.b_cheques c where not coalesce(c.nulo, false) "
                + "and c.numeropartida is not null order by c.fecha desc nulls last, c.numerodocumento desc limit 1)", conexion).Fill(lineas);
            // No rows means either that the chosen cheque has no ISR lines or that no cheque
            // qualifies.
            if (lineas.Rows.Count == 0) { MessageBox.Show("El ultimo cheque no tiene retenciones del 1%."); return; }
            ArrayList montos = new ArrayList();
            foreach (DataRow r in lineas.Rows) montos.Add(Convert.ToDecimal(r[2]));
            frmPosteoMultiplesRetenciones forma = new frmPosteoMultiplesRetenciones(conexion, montos);
            // The cheque number and date are read from the first row. SalvarRetenciones runs only
            // after OK, and the confirmation appears only if it returns true.
            if (forma.ShowDialog(this) == DialogResult.OK
                && forma.SalvarRetenciones(lineas.Rows[0][0].ToString(), Convert.ToDateTime(lineas.Rows[0][1]), sucursal))
                MessageBox.Show("Retenciones guardadas.");
        }

        /// <summary>Elige el proveedor, recoge el pago con su retencion y lo guarda con un numero de documento del reloj del servidor.</summary>
        void PagoProveedorConRetencion()
        {
            Galnelin.Core.Proveedores.frmNuevaConsultaProveedores busqueda = new Galnelin.Core.Proveedores.frmNuevaConsultaProveedores(conexion);
            // Cancelling the supplier search ends the flow before the payment form opens.
            if (busqueda.ShowDialog(this) != DialogResult.OK) return;
            frmRecoleccionDatosPagoProveedorRetencionISR forma = new frmRecoleccionDatosPagoProveedorRetencionISR(conexion, sucursal, busqueda.CodigoProveedorSeleccionado);
            // The document number is PAG- followed by the server time to the second as
            // yyMMddHHmmss; a server time of 14:03:07 makes the number end in 140307. The receipt
            // number is added to the message only when ComprobanteID is positive.
            if (forma.ShowDialog(this) == DialogResult.OK
                && forma.SalvarDatos("PAG-" + Galnelin.Core.Tools.Now(conexion).ToString("yyMMddHHmmss"), sucursal))
                MessageBox.Show("Pago guardado." + (forma.ComprobanteID > 0 ? " Comprobante de retencion #" + forma.ComprobanteID : ""));
        }
    }
}
