/*
 * Wraps MessageBox.Show so that every box carries the same caption prefix plus a suffix naming its
 * kind, along with the matching icon; Exclamation uses the bare prefix. Each call blocks until the
 * user closes the box.
 */
using System;
using System.Windows.Forms;

namespace Core.Clases.CajaDialogo
{
    /// <summary>
    /// Cuadros de mensaje estandar del sistema: error (con el detalle de la excepcion), advertencia,
    /// informacion, exclamacion, pregunta Si/No y un cuadro con titulo y boton Aceptar. Todos son modales.
    /// </summary>
    public static class CajaDialogo
    {
        public enum BotonesDialogo
        {
            Aceptar
        }

        /// <summary>
        /// Caption prefix shared by every box except Show, which takes its title from the caller.
        /// </summary>
        private const string Sistema = "GALNELIN";

        public static void Error(string pMensaje)
        {
            MessageBox.Show(pMensaje, Sistema + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Error(string pMensaje, Exception pError)
        {
            // With an exception, its Message follows the text after a blank line, so "No se
            // guardo" plus an exception message shows two paragraphs; a null exception shows the
            // text alone.
            Error(pError == null ? pMensaje : pMensaje + "\n\n" + pError.Message);
        }

        public static void Warning(string pMensaje)
        {
            MessageBox.Show(pMensaje, Sistema + " - Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Information(string pMensaje)
        {
            MessageBox.Show(pMensaje, Sistema + " - Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Exclamation(string pMensaje)
        {
            MessageBox.Show(pMensaje, Sistema, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static DialogResult Question(string pMensaje)
        {
            // Returns DialogResult.Yes or DialogResult.No, so callers compare against those two
            // values.
            return MessageBox.Show(pMensaje, Sistema + " - Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult Show(Form pOwner, string pTitulo, string pMensaje, BotonesDialogo pBotones)
        {
            // Without an owner the box is shown unowned; with one it is modal to that form. In
            // both cases it has a single OK button and the information icon.
            return pOwner == null
                ? MessageBox.Show(pMensaje, pTitulo, MessageBoxButtons.OK, MessageBoxIcon.Information)
                : MessageBox.Show(pOwner, pMensaje, pTitulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
