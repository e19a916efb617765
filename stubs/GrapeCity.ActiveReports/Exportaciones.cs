// Stand-ins for the ActiveReports exports: each writes the document's plain text (see SectionDocument.Text) to
// the named file or stream. No PDF, Excel, RTF or XML layout is produced.
using System.IO;
using System.Text;
using GrapeCity.ActiveReports.Document;

namespace GrapeCity.ActiveReports.Export
{
    /// <summary>Base of the plain exports.</summary>
    public abstract class ExportacionTexto : System.ComponentModel.Component
    {
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public void Export(SectionDocument document, string filePath) => File.WriteAllText(filePath, document.Text, Encoding);
        public void Export(SectionDocument document, Stream outputStream)
        {
            var w = new StreamWriter(outputStream, Encoding);
            w.Write(document.Text);
            w.Flush();
        }
    }
}

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    public class PdfExport : ExportacionTexto { }
}

namespace GrapeCity.ActiveReports.Export.Pdf.Page
{
    /// <summary>Only makes the namespace exist.</summary>
    public static class EspacioPdfPage { }
}

namespace GrapeCity.ActiveReports.Export.Excel.Section
{
    public class XlsExport : ExportacionTexto
    {
        public bool AutoRowHeight { get; set; }
        public bool Pagination { get; set; }
        public bool RemoveVerticalSpace { get; set; }
        public int Tweak { get; set; }
        public bool UseCellMerging { get; set; }
    }
}

namespace GrapeCity.ActiveReports.Export.Word.Section
{
    public class RtfExport : ExportacionTexto { }
}

namespace GrapeCity.ActiveReports.Export.Xml.Section
{
    public class TextExport : ExportacionTexto
    {
        public bool Pagination { get; set; }
    }
}
