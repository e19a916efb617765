using System;
using System.Drawing.Printing;
using System.IO;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Sustituto del envio de bytes crudos a la impresora (apertura de la gaveta de dinero). Aqui no hay cola de
    /// impresion del sistema: los bytes se agregan a un archivo por impresora en la carpeta temporal.
    /// </summary>
    public static class RawPrinterHelper
    {
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            try
            {
                string nombre = string.IsNullOrEmpty(szPrinterName) ? new PrinterSettings().PrinterName : szPrinterName;
                foreach (char c in Path.GetInvalidFileNameChars()) nombre = (nombre ?? "impresora").Replace(c, '_');
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "raw_" + nombre + ".prn"), szString, System.Text.Encoding.GetEncoding(28591));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
