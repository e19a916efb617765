using System;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Ventana MDI principal: un menu por parte del modulo que abre cada formulario de nivel superior
    /// con los argumentos de su constructor. Cada menu agrega sus opciones en su frmPrincipal.<Menu>.cs.
    /// </summary>
    public partial class frmPrincipal : Form
    {
        readonly PgSqlConnection conexion;
        readonly string cadena, sucursal, usuario;
        readonly UsersLogin login;

        public frmPrincipal(PgSqlConnection pConnection, string pCadena, string pSucursal, UsersLogin pUser)
        {
            conexion = pConnection; cadena = pCadena; sucursal = pSucursal; login = pUser;
            usuario = pUser.CodigoEmpleado;
            Text = "Cuentas por Cobrar - Sucursal " + sucursal + " - " + usuario;
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 768);
            WindowState = FormWindowState.Maximized;
            MainMenuStrip = new MenuStrip { LayoutStyle = ToolStripLayoutStyle.Flow };   // a 1024 los ocho menus caben en dos filas
            Controls.Add(MainMenuStrip);
            AgregarMenuCajaYCobros(Menu("Caja y Cobros"));
            AgregarMenuArqueoYCorte(Menu("Arqueo y Corte"));
            AgregarMenuBancos(Menu("Bancos"));
            AgregarMenuNotasYDepositos(Menu("Notas y Depositos"));
            AgregarMenuReembolsosYEgresos(Menu("Reembolsos y Egresos"));
            AgregarMenuIsrYContabilidad(Menu("ISR y Contabilidad"));
            AgregarMenuClientes(Menu("Clientes"));
            AgregarMenuNotasRecibosYLibros(Menu("Notas, Recibos y Libros"));
        }

        ToolStripMenuItem Menu(string texto)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(texto);
            MainMenuStrip.Items.Add(item);
            return item;
        }

        /// <summary>Agrega al menu una opcion que abre el formulario que crea la funcion.</summary>
        internal ToolStripMenuItem Opcion(ToolStripMenuItem menu, string texto, Func<Form> crear)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(texto);
            item.Click += (s, e) => Abrir(crear());
            menu.DropDownItems.Add(item);
            return item;
        }

        /// <summary>Agrega al menu una opcion que abre como cuadro de dialogo modal el formulario que crea la funcion.</summary>
        internal void Dialogo(ToolStripMenuItem menu, string texto, Func<Form> crear)
        {
            menu.DropDownItems.Add(texto, null, (s, e) => { using (Form forma = crear()) forma.ShowDialog(this); });
        }

        /// <summary>Muestra el formulario como hijo MDI (los cuadros de dialogo quedan modales).</summary>
        internal void Abrir(Form forma)
        {
            if (!forma.IsMdiContainer) forma.MdiParent = this;
            forma.Show();
        }

        partial void AgregarMenuCajaYCobros(ToolStripMenuItem menu);
        partial void AgregarMenuArqueoYCorte(ToolStripMenuItem menu);
        partial void AgregarMenuBancos(ToolStripMenuItem menu);
        partial void AgregarMenuNotasYDepositos(ToolStripMenuItem menu);
        partial void AgregarMenuReembolsosYEgresos(ToolStripMenuItem menu);
        partial void AgregarMenuIsrYContabilidad(ToolStripMenuItem menu);
        partial void AgregarMenuClientes(ToolStripMenuItem menu);
        partial void AgregarMenuNotasRecibosYLibros(ToolStripMenuItem menu);
    }
}
