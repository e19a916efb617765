// Spreadsheet writer for the UltraGridExcelExporter stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    internal static class Libro
    {
        public static void Escribir(string archivo, List<UltraGridColumn> cols, List<UltraGridRow> filas)
        {
            throw new NotImplementedException("Exportación a Excel aún no disponible");
        }
    }
}
