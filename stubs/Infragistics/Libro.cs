// Spreadsheet writer for the UltraGridExcelExporter stand-in: hands the work on to ClosedXML (always Office Open XML
// content, whatever extension the caller gives).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ClosedXML.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    /// <summary>
    /// Writes one sheet with bold column captions (or keys) in row 1 and one row per grid row;
    /// numbers, dates and booleans stay typed, value-list and other cells take their text, and null
    /// cells stay blank.
    /// </summary>
    internal static class Libro
    {
        public static void Escribir(string archivo, List<UltraGridColumn> cols, List<UltraGridRow> filas)
        {
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Hoja1");
                for (int c = 0; c < cols.Count; c++)
                {
                    var celda = ws.Cell(1, c + 1);
                    celda.Value = cols[c].Header.Caption ?? cols[c].Key;
                    celda.Style.Font.Bold = true;
                }
                for (int f = 0; f < filas.Count; f++)
                    for (int c = 0; c < cols.Count; c++)
                    {
                        var gc = filas[f].Cells[cols[c]];
                        var v = gc.Value;
                        var celda = ws.Cell(f + 2, c + 1);
                        if (v == null || v is DBNull) continue;
                        if (gc.ValueListResolved != null) celda.SetValue(gc.Text);
                        else if (v is DateTime) celda.SetValue((DateTime)v);
                        else if (v is bool) celda.SetValue((bool)v);
                        else if (v is decimal || v is double || v is float || v is int || v is long || v is short || v is byte)
                            celda.SetValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                        else celda.SetValue(gc.Text);
                    }
                ws.Columns().AdjustToContents();
                using (var ms = new MemoryStream())
                {
                    wb.SaveAs(ms);
                    File.WriteAllBytes(archivo, ms.ToArray());
                }
            }
        }
    }
}
