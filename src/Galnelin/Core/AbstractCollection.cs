using System.Collections;

namespace Galnelin.Core
{
    /// <summary>
    /// Base de las colecciones de Core que recorre un Iterator: guarda los elementos en orden.
    /// </summary>
    public abstract class AbstractCollection
    {
        protected ArrayList alElementos = new ArrayList();

        public int Count
        {
            get { return alElementos.Count; }
        }

        public object Item(int indice)
        {
            return alElementos[indice];
        }
    }
}
