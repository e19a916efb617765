namespace Galnelin.Core.Posteo_Puntos_Lealtad_Local
{
    /// <summary>Clases de transaccion del sistema de puntos de lealtad (argumentos de MisPuntosProxy).</summary>
    public class MisPuntosLocal
    {
        public enum TipoDocumento { Facturas = 1, Factura = 2, Cambios = 3, DocumentoInterno = 4, Devolucion = 5, Factura_Consumidor_Final = 6 }

        public enum ConceptoAcreditacionPuntos { Devolucion = 1, CompensacionAnulacion = 2, CobroCtasXCobrar = 3, devolucionDocumento = 4 }
    }
}
