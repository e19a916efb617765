namespace Galnelin.CuentasxCobrar.RetencionISR
{
    /// <summary>Cantidad entera en letras (la parte entera del monto de ConversorLetras).</summary>
    public static class NumerosEnLetras
    {
        public static string Num2Text(long pNumero)
        {
            return Galnelin.ConversorLetras.Apocope(Galnelin.ConversorLetras.Convertir(pNumero));
        }
    }
}
