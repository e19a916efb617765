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
                        foreach (Form hijo in principal.MdiChildren)
                        {
                            hijo.Dispose();
                            EsperarTrabajos(hijo);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Espera a que terminen los trabajos en segundo plano de la forma cerrada (la caja revisa cada 30 s si su
        /// forma se cerro); uno que siguiera corriendo al final de la corrida quedaria abortado con su aviso abierto.
        /// </summary>
        static void EsperarTrabajos(Form forma)
        {
            var trabajos = forma.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Where(c => c.FieldType == typeof(System.ComponentModel.BackgroundWorker))
                .Select(c => (System.ComponentModel.BackgroundWorker)c.GetValue(forma)).Where(t => t != null).ToList();
            Entorno.Esperar(() => trabajos.All(t => !t.IsBusy), 40000);
        }
    }
}
