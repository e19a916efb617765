/*
 * Raises the stored print count of one cash-desk document, chosen by number and branch, in the
 * table that matches its type. Several enum spellings share a table: both receipt members go to
 * public.recibos, and every member not named in the switch, which covers the credit-note
 * spellings, goes to public.notascredito.
 */
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Galnelin.Core.Facturacion.Base
{
    /// <summary>
    /// Contador de impresiones de un documento contable de caja y permiso de reimpresion: la primera impresion
    /// siempre se permite; una reimpresion pide el nivel de autorizacion 15 del usuario.
    /// </summary>
    public class Documento_Contables
    {
        public enum Enumerador_Documentos_Contables
        {
            Recibo, RECIBO, NotaCredito, Nota_Credito, NOTA_CREDITO, NOTA_DE_CREDITO, NOTA_DEBITO, CAMBIOS_DEVOLUCIONES
        }

        private const int NivelReimpresion = 15;
        private PgSqlConnection psConnection;
        private string numero, sucursal;
        private Enumerador_Documentos_Contables tipo;

        public Documento_Contables(PgSqlConnection pConnection, string pNumero, string pSucursal, Enumerador_Documentos_Contables pTipo)
        {
            psConnection = pConnection;
            numero = pNumero;
            sucursal = pSucursal;
            tipo = pTipo;
        }

        /// <summary>Registra una impresion mas; devuelve false (sin registrar) si es reimpresion y el usuario no tiene permiso.</summary>
        public bool IncrementarCantidadImpresiones(bool yaImpreso, UsersLogin pUsuario)
        {
            // A first print skips the permission check, and a reprint with no user returns false
            // before any database work.
            if (yaImpreso && (pUsuario == null || !pUsuario.TieneAutorizacionEnEsteNivel(pUsuario.CodigoEmpleado, NivelReimpresion, sucursal)))
                return false;

            string tabla, columna;
            switch (tipo)
            {
                case Enumerador_Documentos_Contables.Recibo:
                case Enumerador_Documentos_Contables.RECIBO:
                    tabla = "public.recibos"; columna = "numerorecibo"; break;
                case Enumerador_Documentos_Contables.NOTA_DEBITO:
                    tabla = "public.notasdebito"; columna = "numeronota"; break;
                case Enumerador_Documentos_Contables.CAMBIOS_DEVOLUCIONES:
                    tabla = "public.cambiosdevoluciones"; columna = "numerodocumento"; break;
                default:
                    tabla = "public.notascredito"; columna = "numeronota"; break;
            }
            // Table and column names come only from the switch constants, while number and branch
            // go in as parameters. Recibos and notasdebito only raise the counter; the other two
            // tables also clear pendiente_imprimir, so CAMBIOS_DEVOLUCIONES, for example, updates
            // public.cambiosdevoluciones on numerodocumento.
            PgSqlCommand cmd = new PgSqlCommand("update " + tabla + " set cantidad_impresiones = coalesce(cantidad_impresiones, 0) + 1" +
                (tabla == "public.recibos" || tabla == "public.notasdebito" ? "" : ", pendiente_imprimir = false") +
                " where " + columna + " = :numero and sucursal = :sucursal", psConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = numero;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            cmd.ExecuteNonQuery();
            // True means the update ran, not that a row matched, so an unknown number still
            // returns true.
            return true;
        }
    }
}
