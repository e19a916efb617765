using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Galnelin.Core.Usuarios
{
    /// <summary>
    /// Permisos por ventana: un usuario puede abrir una pantalla (por su titulo) si tiene una fila en
    /// public.permisos_ventanas con ese titulo y su codigo de empleado.
    /// </summary>
    public class PermisosVentana
    {
        private PgSqlConnection psConnection;
        private UsersLogin UsuarioActual;

        public PermisosVentana(PgSqlConnection pConnection, UsersLogin pUsuario)
        {
            psConnection = pConnection;
            UsuarioActual = pUsuario;
        }

        /// <summary>True si el usuario tiene permiso sobre la ventana de ese titulo.</summary>
        public bool VerificarPermisosDeVentana(string pVentana, string pUsuario)
        {
            PgSqlCommand cmd = new PgSqlCommand("select count(*) from public.permisos_ventanas where ventana = :ventana and codigoempleado = :usuario", psConnection);
            cmd.Parameters.Add("ventana", PgSqlType.VarChar).Value = pVentana;
            cmd.Parameters.Add("usuario", PgSqlType.VarChar).Value = pUsuario;
            return System.Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }
    }
}
