/*
 * Wraps MessageBox so every alert uses the same GALNELIN caption, a suffix naming its kind and a
 * matching icon; each call blocks until the user closes the box.
 */
using System.Windows.Forms;

namespace Galnelin.Bodega
{
    /// <summary>
    /// Alertas estandar del sistema (cuadros de mensaje modales); Saved() avisa que los datos se guardaron.
    /// </summary>
    public static class AlertasSistema
    {
        private const string Sistema = "GALNELIN";

        public static void Error(string pMensaje)
        {
            MessageBox.Show(pMensaje, Sistema + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Warning(string pMensaje)
        {
            MessageBox.Show(pMensaje, Sistema + " - Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Exclamation(string pMensaje)
        {
            // Unlike Error and Warning, this caption has no suffix.
            MessageBox.Show(pMensaje, Sistema, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// The only helper that returns a result, which is Yes or No since those are the only
        /// buttons offered.
        /// </summary>
        public static DialogResult Question(string pMensaje)
        {
            return MessageBox.Show(pMensaje, Sistema + " - Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static void Saved()
        {
            MessageBox.Show("Los datos se guardaron correctamente.", Sistema, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
