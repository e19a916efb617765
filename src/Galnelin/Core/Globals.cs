namespace Galnelin.Core
{
    /// <summary>
    /// Valores compartidos del sistema.
    /// </summary>
    public class Globals
    {
        /// <summary>Tipos de documento bancario (public.b_tipo_documento.codigotipodocumento).</summary>
        public enum EnumTipoDocumento
        {
            Cheque = 1,
            Deposito = 2,
            NotaDeCredito = 3,
            NotaDeDebito = 4
        }
    }
}
