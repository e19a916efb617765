namespace Galnelin.Core
{
    /// <summary>
    /// Recorre una AbstractCollection: First() devuelve el primer elemento y Next() el siguiente,
    /// o null al terminar.
    /// </summary>
    public class Iterator
    {
        private AbstractCollection acColeccion;
        private int iPosicion;

        public Iterator(AbstractCollection pColeccion)
        {
            acColeccion = pColeccion;
        }

        public object First()
        {
            iPosicion = 0;
            return Actual();
        }

        public object Next()
        {
            iPosicion++;
            return Actual();
        }

        private object Actual()
        {
            return iPosicion < acColeccion.Count ? acColeccion.Item(iPosicion) : null;
        }
    }
}
