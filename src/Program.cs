/*
 * Starts the module. It reads the connection string and branch from the configuration, and takes
 * the employee code from the first argument or the configuration. It then opens the connection,
 * looks up the user and runs the main form.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Galnelin.CuentasxCobrar
{
    static class Program
    {
        /// <summary>
        /// Arranque del modulo: conexion, usuario de App.config (o del primer argumento) y menu principal.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string cadena = ConfigurationManager.ConnectionStrings["galnelin"].ConnectionString;
            string sucursal = ConfigurationManager.AppSettings["sucursal"];
            string empleado = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["codigo_empleado"];

            PgSqlConnection conexion = Galnelin.Core.ConnectionPool.InstanceOf(cadena).Open();
            // The connection is passed by ref, so the variable handed to frmPrincipal is whatever
            // UsersLogin leaves in it.
            UsersLogin usuario = new UsersLogin(ref conexion);
            usuario.BuscarPass(empleado);

            Application.Run(new frmPrincipal(conexion, cadena, sucursal, usuario));
        }
    }
}
