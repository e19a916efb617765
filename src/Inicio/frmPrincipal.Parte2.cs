using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmPrincipal
    {
        /// <summary>
        /// Parte 2: arqueo de caja (por caja, con el rol del usuario) y corte de caja de la sucursal. La reimpresion de
        /// canjes y de comisiones se abre desde el ingreso de caja (parte 1).
        /// </summary>
        partial void AgregarMenuParte2(ToolStripMenuItem menu)
        {
            Opcion(menu, "Arqueo de Caja", () => new frmArqueoCaja2(conexion, sucursal, login));
            Opcion(menu, "Corte de Caja", () => new frmCorteDeCaja(conexion, sucursal));
        }
    }
}
