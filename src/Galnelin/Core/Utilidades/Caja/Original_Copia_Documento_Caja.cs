namespace Galnelin.Core.Utilidades.Caja
{
    /// <summary>Marca de impresion de un documento de caja: original, copia o copia para el rutero.</summary>
    public enum Original_Copia_Documento_Caja
    {
        Original,
        Copia,
        COPIA_RUTERO
    }
}
