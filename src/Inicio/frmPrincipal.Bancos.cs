/*
 * Adds the banking options to the menu the main window passes in. Each option builds its form only
 * when clicked, from the shared connection and branch; the statement and reconciliation forms also
 * get the user code and login.
 */
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>Menu de bancos: cuentas, chequeras, estado de cuenta, conciliacion y libro de bancos.</summary>
    public partial class frmPrincipal
    {
        partial void AgregarMenuBancos(ToolStripMenuItem menu)
        {
            Opcion(menu, "Mantenimiento de Cuentas Bancarias", () => new frmMantenimientoCuentasBancarias(conexion, sucursal));
            Opcion(menu, "Crear Chequeras", () => new frmCrearChequeras(conexion, sucursal));
            Opcion(menu, "Estado de Cuenta Bancaria", () => new frmConsultaMovimientosCuentaBancarias(conexion, sucursal, usuario, login));
            Opcion(menu, "Conciliacion Bancaria", () => new frmConciliarBancos(conexion, sucursal, usuario, login));
            // The bank book form gets only the connection.
            Opcion(menu, "Libro de Bancos", () => new frmRptLibroBancos(conexion));
        }
    }
}
