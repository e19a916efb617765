/*
 * Fills the notes, receipts and books menu. It holds the original and V3 entry forms for credit
 * notes and receipts, plus reprinting, voiding, books, bank balances, fund holds, cashier
 * maintenance and the sales tax book. Every option except the last opens through Opcion as an MDI
 * child.
 */
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>Menú de notas, recibos y libros: notas y recibos de clientes, libros, saldos de bancos y anulaciones.</summary>
    public partial class frmPrincipal
    {
        partial void AgregarMenuNotasRecibosYLibros(ToolStripMenuItem menu)
        {
            // The original note and receipt forms take the login; their V3 variants do not.
            Opcion(menu, "Ingreso de Notas de Crédito", () => new Galnelin.CuentasXCobrar.frmIngresoNotas(conexion, sucursal, usuario, login));
            Opcion(menu, "Ingreso de Notas (V3)", () => new Galnelin.CuentasXCobrar.frmIngresoNotasV3(conexion, sucursal, usuario));
            Opcion(menu, "Ingreso de Recibos", () => new Galnelin.CuentasXCobrar.frmIngresoRecibos(conexion, sucursal, usuario, login));
            Opcion(menu, "Ingreso de Recibos (V3)", () => new Galnelin.CuentasXCobrar.frmIngresoRecibosV3(conexion, sucursal, usuario));
            // Reprinting gets the branch and login but not the user code.
            Opcion(menu, "Reimprimir Recibos y Notas", () => new frmImprimirRecibos(conexion, sucursal, login));
            Opcion(menu, "Anular Documentos CxC", () => new frmAnularDocumentosCXC(conexion, sucursal));
            Opcion(menu, "Libro Auxiliar de Bancos", () => new frmConsultaLibro(conexion, sucursal));
            Opcion(menu, "Libro de Ingresos", () => new frmConsultaLibroIngresos(conexion, usuario));
            Opcion(menu, "Saldos de Bancos", () => new frmConsultaSaldos(conexion));
            Opcion(menu, "Retención de Fondos en Bancos", () => new frmMantenimientoRetencionFondosBanco(conexion));
            Opcion(menu, "Mantenimiento de Cajeros", () => new frmMantenimientoEmisoresRecibos(conexion, sucursal));
            // The tax book form gets only the connection, with no branch passed.
            Opcion(menu, "Libro de ISV / Reporte DET", () => new frmReporteImpuestosSobreVentas(conexion));
            // frmInputBox es un dialogo: Aceptar (con fecha) y Cancelar lo cierran con su DialogResult.
            Dialogo(menu, "Fecha de Trabajo", () => new frmInputBox());
        }
    }
}
