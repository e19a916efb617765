/*
 * Holds one document's number and its type code, both as text.
 */
namespace Galnelin.CuentasxCobrar
{
    class NumeroAndTipoDocumento
    {
        public string NumeroDocumento;
        public string TipoDocumento;
    }
}
