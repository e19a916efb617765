using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Permisos SQL de cada usuario (public.permisos_usuarios: una cadena de 8 posiciones '1'/'0' en el orden
    /// SELECT, INSERT, UPDATE, DELETE, TRUNCATE, REFERENCES, TRIGGER, EXECUTE). Un formulario pide los permisos
    /// que necesita y ValidarPermisos lanza una excepcion si el usuario no tiene alguno.
    /// </summary>
    public static class ValidacionFormulario
    {
        public static string Permisos(bool pSelect, bool pInsert, bool pUpdate, bool pDelete,
                                      bool pTruncate, bool pReferences, bool pTrigger, bool pExecute)
        {
            bool[] bPermisos = { pSelect, pInsert, pUpdate, pDelete, pTruncate, pReferences, pTrigger, pExecute };
            char[] cPermisos = new char[bPermisos.Length];
            for (int i = 0; i < bPermisos.Length; i++) cPermisos[i] = bPermisos[i] ? '1' : '0';
            return new string(cPermisos);
        }

        public static void ValidarPermisos(PgSqlConnection pConnection, string pUsuario, string pPermisos)
        {
            PgSqlCommand psConsulta = new PgSqlCommand(
                "select permisos from public.permisos_usuarios where trim(usuario) = trim(:usuario)", pConnection);
            psConsulta.Parameters.Add("usuario", PgSqlType.VarChar).Value = (pUsuario ?? "").Trim();
            string sConcedidos = Convert.ToString(psConsulta.ExecuteScalar()) ?? "";

            for (int i = 0; i < pPermisos.Length; i++)
            {
                if (pPermisos[i] == '1' && (i >= sConcedidos.Length || sConcedidos[i] != '1'))
                    throw new GalnelinException("El usuario " + pUsuario + " no tiene los permisos necesarios para realizar esta operacion.");
            }
        }
    }
}
