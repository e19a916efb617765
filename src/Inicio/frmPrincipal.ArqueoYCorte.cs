using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmPrincipal
    {
        /// <summary>
        /// Arqueo de caja (por caja, con el rol del usuario) y corte de caja de la sucursal. La reimpresion de
        /// canjes y de comisiones se abre desde el ingreso de caja (caja y cobros).
        /// </summary>
        partial void AgregarMenuArqueoYCorte(ToolStripMenuItem menu)
        {
            Opcion(menu, "Arqueo de Caja", () => new frmArqueoCaja2(conexion, sucursal, login));
            Opcion(menu, "Corte de Caja", () => new frmCorteDeCaja(conexion, sucursal));
        }
    }
}
