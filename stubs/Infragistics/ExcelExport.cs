// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter: writes the grid's visible rows
// (band 0, visible columns, header captions) to a spreadsheet file. Written from the callers in src/.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public enum WorkbookFormat { Excel97To2003, Excel2007 }
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }
        public UltraGridExcelExporter(IContainer container) { container?.Add(this); }
        public string FileLimitBehaviour { get; set; }
        public bool ExportFormulas { get; set; }

        /// <summary>Writes the grid's visible band-0 rows to fileName and returns the file name.</summary>
        public object Export(UltraGrid grid, string fileName)
        {
            var cols = new List<UltraGridColumn>();
            foreach (UltraGridColumn c in grid.DisplayLayout.Bands[0].Columns) if (!c.Hidden) cols.Add(c);
            cols.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
            var filas = new List<UltraGridRow>();
            foreach (UltraGridRow r in grid.Rows) if (!r.Hidden && !r.IsFilteredOut) filas.Add(r);
            Libro.Escribir(fileName, cols, filas);
            return fileName;
        }
        public object Export(UltraGrid grid, string fileName, WorkbookFormat format) { return Export(grid, fileName); }
    }
}
