using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Galnelin.CuentasxCobrar.Tests
{
    public class ArranqueTests
    {
        [Fact]
        public void ElMenuPrincipalAbreConElUsuarioDeLaConfiguracion()
        {
            Entorno.UI(() =>
            {
                var conexion = Entorno.Conexion();
                var login = Entorno.Login(conexion);
                using (var principal = new frmPrincipal(conexion, Entorno.Cadena, Entorno.Sucursal, login))
                {
                    principal.Show();
                    Assert.True(principal.IsMdiContainer);
                    Assert.Contains(Entorno.Usuario, principal.Text);
                    Assert.Equal(8, principal.MainMenuStrip.Items.Count);
                }
            });
        }
    }
}
