// Stand-in for the ActiveReports section document: a plain text model of the printed report (pages, each with the
// sections printed on it and the text of their controls). Printing writes that text to a file per printer name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Document.Section
{
    public enum TextAlignment { Left, Center, Right, Justify }

    /// <summary>One control's printed text.</summary>
    public class PrintedControl
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public override string ToString() => Text;
    }

    /// <summary>One printed instance of a section (a detail row, a group header, ...): the text of its visible controls.</summary>
    public class PrintedSection
    {
        public string Name { get; set; }
        public List<PrintedControl> Controls { get; } = new List<PrintedControl>();
        /// <summary>The controls' texts, separated by " | ".</summary>
        public string Text => string.Join(" | ", Controls.Where(c => !string.IsNullOrEmpty(c.Text)).Select(c => c.Text));
        public string this[string control] => Controls.FirstOrDefault(c => c.Name == control)?.Text;
        public override string ToString() => Text;
    }

    public class Page
    {
        public int PageNumber { get; internal set; }
        public List<PrintedSection> Sections { get; } = new List<PrintedSection>();
        /// <summary>One line per printed section.</summary>
        public string Text => string.Join(Environment.NewLine, Sections.Select(s => s.Text).Where(t => t.Length > 0));
        public override string ToString() => Text;
    }

    public class PagesCollection : IEnumerable<Page>
    {
        internal readonly List<Page> lista = new List<Page>();
        public int Count => lista.Count;
        public Page this[int i] => lista[i];
        public void Clear() => lista.Clear();
        public void Add(Page p) => lista.Add(p);
        public IEnumerator<Page> GetEnumerator() => lista.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => lista.GetEnumerator();
    }
}

namespace GrapeCity.ActiveReports.Document
{
    public class PrinterSettings
    {
        public short Copies { get; set; } = 1;
        public bool Collate { get; set; }
        public string PrinterName { get; set; }
    }

    /// <summary>The printer a document goes to: only its name and settings are kept.</summary>
    public class Printer
    {
        public string PrinterName { get; set; } = "";
        public System.Drawing.Printing.PaperKind PaperKind { get; set; } = System.Drawing.Printing.PaperKind.Letter;
        public PrinterSettings PrinterSettings { get; set; } = new PrinterSettings();
    }

    /// <summary>Print options (kept, not applied).</summary>
    public class PrintOptions
    {
    }

    /// <summary>A printing done by the stand-in: printer, document name and text.</summary>
    public class PrintJob
    {
        public string PrinterName { get; set; }
        public string DocumentName { get; set; }
        public string Text { get; set; }
        public short Copies { get; set; }
        public string File { get; set; }
    }

    /// <summary>The document a SectionReport produces when it runs.</summary>
    public class SectionDocument
    {
        public string Name { get; set; } = "ARNet Document";
        public Printer Printer { get; } = new Printer();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public PagesCollection Pages { get; } = new PagesCollection();
        public SectionReport Report { get; internal set; }

        /// <summary>The whole document as text, pages separated by a form feed line.</summary>
        public string Text => string.Join(Environment.NewLine + "\f" + Environment.NewLine, Pages.Select(p => p.Text));

        /// <summary>Every printed section in order, over all pages.</summary>
        public IEnumerable<PrintedSection> Sections => Pages.SelectMany(p => p.Sections);

        /// <summary>Printings done through the stand-in in this process, oldest first.</summary>
        public static readonly List<PrintJob> PrintJobs = new List<PrintJob>();

        /// <summary>Folder where printings are written (one subfolder per printer name).</summary>
        public static string PrintFolder =>
            Environment.GetEnvironmentVariable("GALNELIN_IMPRESIONES") ?? Path.Combine(Path.GetTempPath(), "galnelin-impresiones");

        /// <summary>Prints: the text goes to a file named after the document, under the printer's folder. No dialog is shown.</summary>
        public bool Print(bool showPrintDialog, bool showPrintProgress) => Print(showPrintDialog, showPrintProgress, false);

        public bool Print(bool showPrintDialog, bool showPrintProgress, bool usePrintingThread)
        {
            string impresora = string.IsNullOrEmpty(Printer.PrinterName) ? "predeterminada" : Printer.PrinterName;
            string carpeta = Path.Combine(PrintFolder, Limpiar(impresora));
            Directory.CreateDirectory(carpeta);
            string archivo = Path.Combine(carpeta, Limpiar(Name) + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + PrintJobs.Count + ".txt");
            File.WriteAllText(archivo, Text, Encoding.UTF8);
            PrintJobs.Add(new PrintJob { PrinterName = impresora, DocumentName = Name, Text = Text, Copies = Printer.PrinterSettings.Copies, File = archivo });
            return true;
        }

        static string Limpiar(string s)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) s = s.Replace(c, '_');
            return s.Replace(' ', '_');
        }
    }
}

namespace GrapeCity.ActiveReports
{
    using GrapeCity.ActiveReports.Document;

    /// <summary>Printing without a viewer (the stand-in prints to a file, see SectionDocument.Print).</summary>
    public static class PrintExtension
    {
        public static bool Print(this SectionDocument document, bool showPrintDialog, bool showPrintProgress)
            => document.Print(showPrintDialog, showPrintProgress);
        public static bool Print(this SectionDocument document, bool showPrintDialog, bool showPrintProgress, bool usePrintingThread)
            => document.Print(showPrintDialog, showPrintProgress, usePrintingThread);
    }
}
