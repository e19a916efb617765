// Stand-in for the ActiveReports section-report model (sections and controls): plain classes that hold
// what the reports set; no layout engine. The text each control prints is read by SectionReport.Run().
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using GrapeCity.ActiveReports.Controls;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    public enum SummaryType { None, GrandTotal, SubTotal, PageCount, PageTotal }
    public enum SummaryRunning { None, Group, All }
    public enum SummaryFunc { Sum, Avg, Count, Min, Max, Var, VarP, StdDev, StdDevP, DSum, DAvg, DCount, DMin, DMax }
    public enum BarCodeStyle { None, Ansi3of9, Code_128_A, Code_128_B, Code_128_C, Code_128auto, Code_39, Code_93, EAN_13, EAN_8, PostNet, QRCode, UPC_A }
    public enum LineStyle { Solid, Dash, Dot, DashDot, DashDotDot, Double, Transparent }
    public enum SizeModes { Clip, Stretch, Zoom }
    public enum ShapeType { Rectangle, Ellipse, RoundRect }
    public enum SectionType { ReportHeader, ReportFooter, PageHeader, PageFooter, GroupHeader, GroupFooter, Detail }

    /// <summary>Borders of a control (kept, not drawn).</summary>
    public class Border
    {
        public Color BottomColor { get; set; } = Color.Black;
        public BorderLineStyle BottomStyle { get; set; }
        public Color LeftColor { get; set; } = Color.Black;
        public BorderLineStyle LeftStyle { get; set; }
        public Color RightColor { get; set; } = Color.Black;
        public BorderLineStyle RightStyle { get; set; }
        public Color TopColor { get; set; } = Color.Black;
        public BorderLineStyle TopStyle { get; set; }
    }

    /// <summary>Base of every report control.</summary>
    public abstract class ARControl : ISupportInitialize
    {
        public string Name { get; set; }
        public float Top { get; set; }
        public float Left { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public virtual string DataField { get; set; }
        public string Style { get; set; }
        public Border Border { get; } = new Border();
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>The text this control prints, or null when it prints none.</summary>
        protected internal virtual string TextoImpreso => null;
    }

    /// <summary>A text box: shows its Value (bound from DataField or set by code) with OutputFormat; may be a summary.</summary>
    public class TextBox : ARControl
    {
        object valor;
        string texto;
        /// <summary>The value (bound or set by code); the design-time Text is not a value.</summary>
        public object Value { get => valor; set => valor = value; }
        public string Text { get => valor != null ? Formatear(valor, OutputFormat) : texto ?? ""; set { texto = value; valor = null; } }
        public string OutputFormat { get; set; }
        public SummaryType SummaryType { get; set; }
        public SummaryRunning SummaryRunning { get; set; }
        public string SummaryGroup { get; set; }
        public SummaryFunc SummaryFunc { get; set; }
        /// <summary>
        /// This stub prints a text box's whole text whatever its size, so CanGrow and CanShrink are
        /// only kept. ActiveReports fits the box to its text according to these settings.
        /// </summary>
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public TextAlignment Alignment { get; set; }
        public Font Font { get; set; }
        public float CharacterSpacing { get; set; }
        protected internal override string TextoImpreso => Text;

        internal static string Formatear(object v, string formato)
        {
            if (v == null || v is DBNull) return "";
            if (string.IsNullOrEmpty(formato)) return Convert.ToString(v);
            try { return v is IFormattable f ? f.ToString(formato, null) : v.ToString(); }
            catch (FormatException) { return v.ToString(); }
        }
    }

    /// <summary>A label: prints its Text.</summary>
    public class Label : ARControl
    {
        public string Text { get; set; }
        public string HyperLink { get; set; }
        public TextAlignment Alignment { get; set; }
        public Font Font { get; set; }
        protected internal override string TextoImpreso => Text;
    }

    /// <summary>
    /// Lines, pictures and shapes add no text and draw nothing in this stub, while ActiveReports
    /// draws them on the page.
    /// </summary>
    public class Line : ARControl
    {
        public LineStyle LineStyle { get; set; }
        public float LineWeight { get; set; } = 1;
        public float X1 { get; set; }
        public float X2 { get; set; }
        public float Y1 { get; set; }
        public float Y2 { get; set; }
    }

    public class Picture : ARControl
    {
        /// <summary>The image's bytes (from the report's .resx).</summary>
        public System.IO.Stream ImageData { get; set; }
        public Color LineColor { get; set; }
        public SizeModes SizeMode { get; set; }
    }

    public class Shape : ARControl
    {
        public Color LineColor { get; set; }
        public CornersRadius RoundingRadius { get; set; }
        public new ShapeType Style { get; set; }
    }

    public class QRCodeOptions
    {
        public System.Text.Encoding Encoding { get; set; }
    }

    /// <summary>A barcode: prints its Text (no symbol is drawn).</summary>
    public class Barcode : ARControl
    {
        public string Text { get; set; }
        public new BarCodeStyle Style { get; set; }
        public Font Font { get; set; }
        public QRCodeOptions QRCode { get; } = new QRCodeOptions();
        public float QuietZoneBottom { get; set; }
        public float QuietZoneLeft { get; set; }
        public float QuietZoneRight { get; set; }
        public float QuietZoneTop { get; set; }
        protected internal override string TextoImpreso => Text;
    }

    /// <summary>A subreport: its Report runs each time the section that holds it prints; its text is printed here.</summary>
    public class SubReport : ARControl
    {
        public SectionReport Report { get; set; }
        public string ReportName { get; set; }
        public bool CloseBorder { get; set; }
        internal string TextoSubreporte;
        protected internal override string TextoImpreso => TextoSubreporte;
    }

    public class ControlCollection : CollectionBase
    {
        public ARControl this[int i] => (ARControl)List[i];
        public ARControl this[string nombre]
        {
            get { foreach (ARControl c in List) if (c.Name == nombre) return c; return null; }
        }
        public int Add(ARControl c) => List.Add(c);
        public void AddRange(ARControl[] cs) { foreach (var c in cs) Add(c); }
        public void Remove(ARControl c) => List.Remove(c);
        public bool Contains(ARControl c) => List.Contains(c);
    }

    /// <summary>Base of every section: its controls and the Format/BeforePrint/AfterPrint events Run() raises.</summary>
    public abstract class Section : ISupportInitialize
    {
        public ControlCollection Controls { get; } = new ControlCollection();
        public string Name { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public abstract SectionType Type { get; }
        public event EventHandler Format;
        public event EventHandler BeforePrint;
        public event EventHandler AfterPrint;
        internal void OnFormat() => Format?.Invoke(this, EventArgs.Empty);
        internal void OnBeforePrint() => BeforePrint?.Invoke(this, EventArgs.Empty);
        internal void OnAfterPrint() => AfterPrint?.Invoke(this, EventArgs.Empty);
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PageHeader : Section { public override SectionType Type => SectionType.PageHeader; }
    public class PageFooter : Section { public override SectionType Type => SectionType.PageFooter; }
    public class ReportHeader : Section { public override SectionType Type => SectionType.ReportHeader; }
    public class ReportFooter : Section { public override SectionType Type => SectionType.ReportFooter; }
    public class GroupFooter : Section { public override SectionType Type => SectionType.GroupFooter; }
    public class Detail : Section
    {
        public override SectionType Type => SectionType.Detail;
        public float ColumnSpacing { get; set; }
    }
    /// <summary>A group header: a new group starts whenever the value of DataField changes.</summary>
    public class GroupHeader : Section
    {
        public override SectionType Type => SectionType.GroupHeader;
        public string DataField { get; set; }
    }

    public class SectionCollection : CollectionBase
    {
        public Section this[int i] => (Section)List[i];
        public Section this[string nombre]
        {
            get { foreach (Section s in List) if (s.Name == nombre) return s; return null; }
        }
        public int Add(Section s) => List.Add(s);
        public void Add(SectionType tipo, string nombre)
        {
            Section s;
            switch (tipo)
            {
                case SectionType.ReportHeader: s = new ReportHeader(); break;
                case SectionType.ReportFooter: s = new ReportFooter(); break;
                case SectionType.PageHeader: s = new PageHeader(); break;
                case SectionType.PageFooter: s = new PageFooter(); break;
                case SectionType.GroupHeader: s = new GroupHeader(); break;
                case SectionType.GroupFooter: s = new GroupFooter(); break;
                default: s = new Detail(); break;
            }
            s.Name = nombre;
            Add(s);
        }
    }

    /// <summary>A field of the report: bound ones come from the data source's columns, unbound ones are added in DataInitialize.</summary>
    public class Field
    {
        public Field(string nombre) { Name = nombre; }
        public string Name { get; }
        public object Value { get; set; }
    }

    public class FieldCollection : IEnumerable
    {
        readonly List<Field> campos = new List<Field>();
        public int Count => campos.Count;
        public Field this[int i] => campos[i];
        public Field this[string nombre]
        {
            get
            {
                foreach (var f in campos) if (string.Equals(f.Name, nombre, StringComparison.OrdinalIgnoreCase)) return f;
                return null;
            }
        }
        public Field Add(string nombre)
        {
            var f = this[nombre];
            if (f == null) { f = new Field(nombre); campos.Add(f); }
            return f;
        }
        public bool Contains(string nombre) => this[nombre] != null;
        public void Clear() => campos.Clear();
        public IEnumerator GetEnumerator() => campos.GetEnumerator();
    }

    public class Parameter
    {
        public string Key { get; set; }
        public string Prompt { get; set; }
        public string DefaultValue { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : IEnumerable
    {
        readonly List<Parameter> lista = new List<Parameter>();
        public int Count => lista.Count;
        public Parameter this[int i] => lista[i];
        public Parameter this[string clave]
        {
            get { foreach (var p in lista) if (p.Key == clave) return p; return null; }
        }
        public void Add(Parameter p) => lista.Add(p);
        public IEnumerator GetEnumerator() => lista.GetEnumerator();
    }
}
