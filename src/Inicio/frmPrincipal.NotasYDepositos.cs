using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmPrincipal
    {
        /// <summary>
        /// Notas y depositos: deducciones de empleados. Las notas de debito/credito y los depositos se abren desde la consulta
        /// de movimientos de cuentas bancarias (bancos).
        /// </summary>
        partial void AgregarMenuNotasYDepositos(ToolStripMenuItem menu)
        {
            Opcion(menu, "Posteo de Deducciones", () => new frmPosteoDeduccion(conexion, sucursal));
            ToolStripMenuItem item = new ToolStripMenuItem("Posteo de una Deduccion");
            item.Click += (s, e) =>
            {
                using (Form host = HostPosteoDeducciones())
                    host.ShowDialog(this);
            };
            menu.DropDownItems.Add(item);
        }

        /// <summary>
        /// cPosteoDeducciones no tiene formulario propio: se hospeda en uno modal, porque al postear cierra su
        /// formulario padre con DialogResult.
        /// </summary>
        internal Form HostPosteoDeducciones()
        {
            cPosteoDeducciones control = new cPosteoDeducciones { Dock = DockStyle.Fill };
            Form host = new Form { Text = "Posteo de Deducciones", StartPosition = FormStartPosition.CenterParent };
            host.ClientSize = control.Size;
            host.Controls.Add(control);
            control.Conexion = conexion;
            control.Sucursal = sucursal;
            control.CargarEmpleados();
            return host;
        }
    }
}
