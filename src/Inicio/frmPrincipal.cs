using System;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Ventana MDI principal: un menu por parte del modulo que abre cada formulario de nivel superior
    /// con los argumentos de su constructor. Cada parte agrega sus opciones en frmPrincipal.ParteN.cs.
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
            AgregarMenuParte1(Menu("Caja y Cobros"));
            AgregarMenuParte2(Menu("Arqueo y Corte"));
            AgregarMenuParte3(Menu("Bancos"));
            AgregarMenuParte4(Menu("Notas y Depositos"));
            AgregarMenuParte5(Menu("Reembolsos y Egresos"));
            AgregarMenuParte6(Menu("ISR y Contabilidad"));
            AgregarMenuParte7(Menu("Clientes"));
            AgregarMenuParte8(Menu("Notas, Recibos y Libros"));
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

        /// <summary>Muestra el formulario como hijo MDI (los cuadros de dialogo quedan modales).</summary>
        internal void Abrir(Form forma)
        {
            if (!forma.IsMdiContainer) forma.MdiParent = this;
            forma.Show();
        }

        partial void AgregarMenuParte1(ToolStripMenuItem menu);
        partial void AgregarMenuParte2(ToolStripMenuItem menu);
        partial void AgregarMenuParte3(ToolStripMenuItem menu);
        partial void AgregarMenuParte4(ToolStripMenuItem menu);
        partial void AgregarMenuParte5(ToolStripMenuItem menu);
        partial void AgregarMenuParte6(ToolStripMenuItem menu);
        partial void AgregarMenuParte7(ToolStripMenuItem menu);
        partial void AgregarMenuParte8(ToolStripMenuItem menu);
    }
}
