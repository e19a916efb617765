using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Galnelin.CuentasxCobrar.Tests
{
    public class ArranqueTests
    {
        /// <summary>
        /// El arranque: la conexion y el usuario de App.config abren el menu principal, y cada opcion del menu abre
        /// su formulario (como hijo MDI o como dialogo) sin error.
        /// </summary>
        [Fact]
        public void CadaOpcionDelMenuPrincipalAbreSuFormulario()
        {
            Entorno.UI(() =>
            {
                Dialogos.Limpiar();
                var conexion = Entorno.Conexion();
                var login = Entorno.Login(conexion);
                using (var principal = new frmPrincipal(conexion, Entorno.Cadena, Entorno.Sucursal, login))
                {
                    principal.Show();
                    Assert.Contains(Entorno.Usuario, principal.Text);
                    var opciones = principal.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                        .SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).ToList();
                    Assert.NotEmpty(opciones);
                    foreach (var opcion in opciones)
                    {
                        int dialogos = Dialogos.Mensajes.Count;
                        try { opcion.PerformClick(); }
                        catch (System.Exception e) { throw new System.Exception(opcion.Text + ": " + e, e); }
                        Assert.True(principal.MdiChildren.Length == 1 || Dialogos.Mensajes.Count > dialogos, opcion.Text);
                        foreach (Form hijo in principal.MdiChildren) hijo.Dispose();
                    }
                }
            });
        }
    }
}
