// Stand-in for the DevExpress XtraReports pieces the code uses (XtraReport with bands, XRPictureBox, XRLabel,
// ReportPrintTool) and the XtraPrinting types they take. No layout: a report's document is the plain text of its
// controls, band by band; printing and exporting write that text to a file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.XtraPrinting;

namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageSizeMode { Normal, StretchImage, AutoSize, CenterImage, ZoomImage, Squeeze }

    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }
    }

    /// <summary>Options of the Excel export (the stand-in writes plain text).</summary>
    public class XlsExportOptions
    {
        public string SheetName { get; set; }
        public bool ShowGridLines { get; set; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class XRControl : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Utils.PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public bool Visible { get; set; } = true;
        /// <summary>The text this control prints.</summary>
        protected internal virtual string TextoImpreso => Text;
    }

    public class XRLabel : XRControl { }

    public class XRPictureBox : XRControl
    {
        /// <summary>File path of the image.</summary>
        public string ImageUrl { get; set; }
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
        /// <summary>
        /// This stub never draws the image. Only a set ImageUrl prints, as a text marker, and a
        /// picture given only through Image prints nothing.
        /// </summary>
        protected internal override string TextoImpreso => string.IsNullOrEmpty(ImageUrl) ? null : "[imagen: " + ImageUrl + "]";
    }

    public class XRControlCollection : CollectionBase
    {
        public XRControl this[int i] => (XRControl)List[i];
        public int Add(XRControl c) => List.Add(c);
        public void AddRange(XRControl[] cs) { foreach (var c in cs) Add(c); }
    }

    public abstract class Band : Component
    {
        public XRControlCollection Controls { get; } = new XRControlCollection();
        public string Name { get; set; }
        public float HeightF { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class TopMarginBand : Band { }
    public class DetailBand : Band { }
    public class BottomMarginBand : Band { }

    public class BandCollection : CollectionBase
    {
        public Band this[int i] => (Band)List[i];
        public int Add(Band b) => List.Add(b);
        public void AddRange(Band[] bs) { foreach (var b in bs) Add(b); }
    }

    public class XtraReport : Component, ISupportInitialize
    {
        public BandCollection Bands { get; } = new BandCollection();
        public string DisplayName { get; set; }
        public System.Drawing.Printing.Margins Margins { get; set; } = new System.Drawing.Printing.Margins(100, 100, 100, 100);
        public string Version { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Lines of the document built by CreateDocument(): one per band, its controls' texts separated by " | ".</summary>
        public List<string> Lines { get; } = new List<string>();
        public string DocumentText => string.Join(Environment.NewLine, Lines);

        /// <summary>
        /// Unlike XtraReport, this stub computes no positions, sizes, fonts or pages, and a band
        /// with no printed text adds no line.
        /// </summary>
        public void CreateDocument()
        {
            Lines.Clear();
            // Bands print top margin first, then the rest, bottom margin last.
            var orden = Bands.Cast<Band>().OrderBy(b => b is TopMarginBand ? 0 : b is BottomMarginBand ? 2 : 1);
            foreach (Band b in orden.Where(b => b.Visible))
            {
                string linea = string.Join(" | ", b.Controls.Cast<XRControl>().Where(c => c.Visible)
                    .Select(c => c.TextoImpreso).Where(t => !string.IsNullOrEmpty(t)));
                if (linea.Length > 0) Lines.Add(linea);
            }
        }

        /// <summary>
        /// Writes the plain text as UTF-8, not a PDF file as DevExpress does.
        /// </summary>
        public void ExportToPdf(string path) { CreateDocument(); File.WriteAllText(path, DocumentText, Encoding.UTF8); }
        public void ExportToXls(string path) => ExportToXls(path, new XlsExportOptions());
        /// <summary>
        /// The options are ignored, and the file is plain text, not an Excel workbook.
        /// </summary>
        public void ExportToXls(string path, XlsExportOptions options) { CreateDocument(); File.WriteAllText(path, DocumentText, Encoding.UTF8); }
    }

    /// <summary>A printing done by the stand-in.</summary>
    public class PrintJob
    {
        public string PrinterName { get; set; }
        public string DocumentName { get; set; }
        public string Text { get; set; }
        public string File { get; set; }
    }

    /// <summary>Prints a report: its text goes to a file under the printer's folder; nothing is shown.</summary>
    public class ReportPrintTool : IDisposable
    {
        public static readonly List<PrintJob> PrintJobs = new List<PrintJob>();
        public static string PrintFolder =>
            Environment.GetEnvironmentVariable("GALNELIN_IMPRESIONES") ?? Path.Combine(Path.GetTempPath(), "galnelin-impresiones");

        public ReportPrintTool(XtraReport report) { Report = report; }
        public XtraReport Report { get; }

        public void Print() => Print("");

        /// <summary>
        /// Unlike DevExpress, this sends nothing to a printer. The text goes to a file in a folder
        /// named after the printer, or predeterminada for an empty name, and the timestamp and job
        /// count in the file name keep names apart.
        /// </summary>
        public void Print(string printerName)
        {
            Report.CreateDocument();
            string impresora = string.IsNullOrEmpty(printerName) ? "predeterminada" : printerName;
            string nombre = Report.DisplayName ?? Report.GetType().Name;
            foreach (char c in Path.GetInvalidFileNameChars()) { impresora = impresora.Replace(c, '_'); nombre = nombre.Replace(c, '_'); }
            string carpeta = Path.Combine(PrintFolder, impresora);
            Directory.CreateDirectory(carpeta);
            string archivo = Path.Combine(carpeta, nombre + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + PrintJobs.Count + ".txt");
            File.WriteAllText(archivo, Report.DocumentText, Encoding.UTF8);
            PrintJobs.Add(new PrintJob { PrinterName = printerName, DocumentName = nombre, Text = Report.DocumentText, File = archivo });
        }

        public void Dispose() { }
    }
}
