using System;

namespace Galnelin.Core
{
    /// <summary>
    /// Excepcion del sistema: una validacion o regla de negocio que no se cumple (su mensaje se muestra al usuario).
    /// </summary>
    public class GalnelinException : Exception
    {
        public GalnelinException(string pMensaje) : base(pMensaje)
        {
        }
    }
}
