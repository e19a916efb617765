// Stand-in for the ActiveReports Windows Forms viewer: shows the document's plain text in a read-only text box.
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    public class Viewer : UserControl
    {
        readonly System.Windows.Forms.TextBox texto = new System.Windows.Forms.TextBox
        {
            Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
            Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f)
        };
        SectionDocument documento;

        public Viewer() { Controls.Add(texto); }

        /// <summary>The document shown.</summary>
        public SectionDocument Document
        {
            get => documento;
            set { documento = value; texto.Text = value == null ? "" : value.Text.Replace("\n", "\r\n").Replace("\r\r\n", "\r\n"); }
        }

        /// <summary>The text shown.</summary>
        public string DocumentText => texto.Text;

        /// <summary>Runs the report if it has no pages yet and shows its document.</summary>
        public void LoadDocument(SectionReport report)
        {
            if (report.Document.Pages.Count == 0) report.Run();
            Document = report.Document;
        }

        public void LoadDocument(SectionDocument document) => Document = document;

        public bool Print(bool showPrintDialog, bool showPrintProgress) => documento != null && documento.Print(showPrintDialog, showPrintProgress);
    }
}
