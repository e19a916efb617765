// Stand-in for the ActiveReports SectionReport: Run() goes through the data source record by record, raises the
// report's and sections' events so the report's own code runs, binds fields, computes summaries, breaks groups,
// runs subreports and keeps the text of every printed control in Document.Pages. No layout engine: a page holds
// sections until their heights fill the paper's printable height.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    public enum BorderLineStyle { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, ThickSolid, ThickDash, ThickDot, ThickDashDot, ThickDashDotDot, ThickDouble }

    public class Margins
    {
        public float Top { get; set; } = 1;
        public float Bottom { get; set; } = 1;
        public float Left { get; set; } = 1;
        public float Right { get; set; } = 1;
    }

    /// <summary>Paper settings (kept; only the height and margins matter, for the page breaks).</summary>
    public class PageSettings
    {
        public Margins Margins { get; } = new Margins();
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public float PaperWidth { get; set; } = 8.5f;
        public float PaperHeight { get; set; } = 11f;
        public string PaperName { get; set; }
        public bool DefaultPaperSize { get; set; } = true;
        public bool DefaultPaperSource { get; set; } = true;
        public PaperSourceKind PaperSource { get; set; }
        public string PaperSourceName { get; set; }
    }

    public class StyleSheet : CollectionBase
    {
        public int Add(DDCssLib.StyleSheetRule regla) => List.Add(regla);
        public DDCssLib.StyleSheetRule this[int i] => (DDCssLib.StyleSheetRule)List[i];
    }

    public class SectionReport : Component, ISupportInitialize
    {
        public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

        public class FetchEventArgs : EventArgs
        {
            public bool EOF { get; set; }
        }

        public SectionReport() { Document = new SectionDocument { Report = this }; }

        public SectionCollection Sections { get; } = new SectionCollection();
        public FieldCollection Fields { get; } = new FieldCollection();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public SectionDocument Document { get; }
        public PageSettings PageSettings { get; } = new PageSettings();
        public StyleSheet StyleSheet { get; } = new StyleSheet();
        public float PrintWidth { get; set; } = 6.5f;
        public bool MasterReport { get; set; } = true;
        /// <summary>Number of the page being printed.</summary>
        internal int PageNumber { get; private set; }

        public event EventHandler ReportStart;
        public event EventHandler ReportEnd;
        public event EventHandler DataInitialize;
        public event FetchEventHandler FetchData;
        public event EventHandler NoData;
        public event EventHandler PageStart;
        public event EventHandler PageEnd;

        public void BeginInit() { }
        public void EndInit() { }

        public void Run() => Run(false);

        public void Run(bool syncDocument) => new Ejecucion(this, false).Correr();

        internal void RunAsSubreport() => new Ejecucion(this, true).Correr();

        /// <summary>One run of a report.</summary>
        sealed class Ejecucion
        {
            readonly SectionReport r;
            readonly bool esSub;
            readonly List<GroupHeader> grupos = new List<GroupHeader>();
            readonly Dictionary<GroupHeader, GroupFooter> pieDe = new Dictionary<GroupHeader, GroupFooter>();
            readonly Dictionary<TextBox, Acumulado> acumulados = new Dictionary<TextBox, Acumulado>();
            readonly List<KeyValuePair<TextBox, PrintedControl>> totalPaginas = new List<KeyValuePair<TextBox, PrintedControl>>();
            PageHeader encabezadoPagina;
            PageFooter piePagina;
            ReportHeader encabezadoReporte;
            ReportFooter pieReporte;
            Detail detalle;
            Page pagina;
            float usado;
            string[] columnas;
            List<object[]> filas;
            int indice;

            public Ejecucion(SectionReport reporte, bool subreporte) { r = reporte; esSub = subreporte; }

            public void Correr()
            {
                r.PageNumber = 0;
                r.Document.Pages.Clear();
                ClasificarSecciones();
                r.ReportStart?.Invoke(r, EventArgs.Empty);
                LeerOrigen();
                r.DataInitialize?.Invoke(r, EventArgs.Empty);

                bool hay = Siguiente();
                if (!hay && filas != null) r.NoData?.Invoke(r, EventArgs.Empty);
                NuevaPagina();
                if (encabezadoReporte != null) Imprimir(encabezadoReporte);
                if (!esSub && encabezadoPagina != null) Imprimir(encabezadoPagina);

                object[] anteriores = null;
                Dictionary<string, object> instantanea = null;
                bool algunRegistro = false;
                while (hay)
                {
                    object[] valores = grupos.Select(g => ValorCampo(g.DataField)).ToArray();
                    int nivel = 0;
                    if (anteriores != null)
                    {
                        while (nivel < grupos.Count && Equals(anteriores[nivel], valores[nivel])) nivel++;
                        if (nivel < grupos.Count)
                        {
                            var actual = Instantanea();
                            Restaurar(instantanea);
                            CerrarGrupos(nivel);
                            Restaurar(actual);
                        }
                    }
                    for (int g = anteriores == null ? 0 : nivel; g < grupos.Count; g++)
                    {
                        foreach (var a in acumulados.Where(a => a.Value.Grupo == grupos[g])) a.Value.Reiniciar();
                        Imprimir(grupos[g]);
                    }
                    foreach (var a in acumulados) a.Value.Sumar(ValorCampo(a.Key.DataField));
                    if (detalle != null) Imprimir(detalle);
                    algunRegistro = true;
                    anteriores = valores;
                    instantanea = Instantanea();
                    hay = Siguiente();
                }
                if (algunRegistro)
                {
                    Restaurar(instantanea);
                    CerrarGrupos(0);
                }
                if (pieReporte != null) Imprimir(pieReporte);
                CerrarPagina();
                r.ReportEnd?.Invoke(r, EventArgs.Empty);
                foreach (var t in totalPaginas) t.Value.Text = TextBox.Formatear(r.Document.Pages.Count, t.Key.OutputFormat);
            }

            void ClasificarSecciones()
            {
                var pies = new List<GroupFooter>();
                foreach (Section s in r.Sections)
                {
                    if (s is PageHeader ph) encabezadoPagina = ph;
                    else if (s is PageFooter pf) piePagina = pf;
                    else if (s is ReportHeader rh) encabezadoReporte = rh;
                    else if (s is ReportFooter rf) pieReporte = rf;
                    else if (s is Detail d) detalle = d;
                    else if (s is GroupHeader gh) grupos.Add(gh);
                    else if (s is GroupFooter gf) pies.Add(gf);
                }
                // Footers follow the detail innermost first.
                for (int k = 0; k < pies.Count && k < grupos.Count; k++) pieDe[grupos[grupos.Count - 1 - k]] = pies[k];

                foreach (Section s in r.Sections)
                    foreach (ARControl c in s.Controls)
                        if (c is TextBox t && t.SummaryType != SummaryType.None && t.SummaryType != SummaryType.PageCount)
                            acumulados[t] = new Acumulado(t, GrupoDe(t, s));
            }

            GroupHeader GrupoDe(TextBox t, Section s)
            {
                if (t.SummaryType == SummaryType.GrandTotal && t.SummaryRunning != SummaryRunning.Group) return null;
                if (!string.IsNullOrEmpty(t.SummaryGroup))
                {
                    var g = grupos.FirstOrDefault(x => x.Name == t.SummaryGroup);
                    if (g != null) return g;
                }
                if (s is GroupHeader gh) return gh;
                if (s is GroupFooter gf) return pieDe.FirstOrDefault(p => p.Value == gf).Key;
                return grupos.LastOrDefault();
            }

            void CerrarGrupos(int nivel)
            {
                for (int g = grupos.Count - 1; g >= nivel; g--)
                    if (pieDe.TryGetValue(grupos[g], out var pie)) Imprimir(pie);
            }

            void LeerOrigen()
            {
                object origen = r.DataSource;
                if (origen == null) return;
                DataTable tabla = null;
                DataView vista = null;
                if (origen is DataView dv) vista = dv;
                else if (origen is DataTable dt) vista = dt.DefaultView;
                else if (origen is DataSet ds) tabla = TablaDe(ds);
                else if (origen is IDataAdapter da)
                {
                    var dsa = new DataSet();
                    da.Fill(dsa);
                    tabla = TablaDe(dsa);
                }
                else if (origen is IDataReader lector)
                {
                    tabla = new DataTable();
                    tabla.Load(lector);
                }
                else if (origen is IListSource ls && ls.GetList() is DataView dv2) vista = dv2;
                if (tabla != null) vista = tabla.DefaultView;

                filas = new List<object[]>();
                if (vista != null)
                {
                    columnas = vista.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                    foreach (DataRowView fila in vista) filas.Add(fila.Row.ItemArray);
                }
                else if (origen is IEnumerable lista)
                {
                    PropertyDescriptorCollection props = null;
                    foreach (object o in lista)
                    {
                        if (props == null)
                        {
                            props = TypeDescriptor.GetProperties(o);
                            columnas = props.Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
                        }
                        filas.Add(props.Cast<PropertyDescriptor>().Select(p => p.GetValue(o)).ToArray());
                    }
                    if (columnas == null) columnas = new string[0];
                }
                else columnas = new string[0];
                foreach (string c in columnas) r.Fields.Add(c);
            }

            DataTable TablaDe(DataSet ds)
            {
                if (!string.IsNullOrEmpty(r.DataMember) && ds.Tables.Contains(r.DataMember)) return ds.Tables[r.DataMember];
                return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            }

            bool unicaPasada = true;

            /// <summary>Moves to the next record, raising FetchData; false at the end.</summary>
            bool Siguiente()
            {
                var args = new FetchEventArgs();
                if (filas != null)
                {
                    if (indice >= filas.Count) return false;
                    object[] fila = filas[indice++];
                    for (int i = 0; i < columnas.Length; i++) r.Fields[columnas[i]].Value = fila[i];
                    r.FetchData?.Invoke(r, args);
                    return true;
                }
                if (r.FetchData == null)
                {
                    // No data source and no FetchData: the detail prints once.
                    bool primera = unicaPasada;
                    unicaPasada = false;
                    return primera;
                }
                args.EOF = true;
                r.FetchData(r, args);
                return !args.EOF;
            }

            object ValorCampo(string nombre)
            {
                if (string.IsNullOrEmpty(nombre)) return null;
                object v = r.Fields[nombre]?.Value;
                return v is DBNull ? null : v;
            }

            Dictionary<string, object> Instantanea()
            {
                var d = new Dictionary<string, object>();
                foreach (Field f in r.Fields) d[f.Name] = f.Value;
                return d;
            }

            void Restaurar(Dictionary<string, object> d)
            {
                if (d == null) return;
                foreach (var p in d) r.Fields.Add(p.Key).Value = p.Value;
            }

            void NuevaPagina()
            {
                pagina = new Page { PageNumber = ++r.PageNumber };
                r.Document.Pages.Add(pagina);
                usado = 0;
                if (!esSub) r.PageStart?.Invoke(r, EventArgs.Empty);
                foreach (var a in acumulados.Values.Where(a => a.Caja.SummaryType == SummaryType.PageTotal)) a.Reiniciar();
            }

            void CerrarPagina()
            {
                if (esSub) return;
                if (piePagina != null) Imprimir(piePagina);
                r.PageEnd?.Invoke(r, EventArgs.Empty);
            }

            float Disponible()
            {
                var p = r.PageSettings;
                return p.PaperHeight - p.Margins.Top - p.Margins.Bottom
                    - (encabezadoPagina?.Height ?? 0) - (piePagina?.Height ?? 0);
            }

            /// <summary>Binds, formats and prints one section, adding its controls' text to the current page.</summary>
            void Imprimir(Section s)
            {
                bool dePagina = s is PageHeader || s is PageFooter;
                foreach (ARControl c in s.Controls) Enlazar(c);
                s.OnFormat();
                if (!s.Visible) return;
                s.OnBeforePrint();
                if (!esSub && !dePagina && usado > 0 && usado + s.Height > Disponible())
                {
                    CerrarPagina();
                    NuevaPagina();
                    if (encabezadoPagina != null) Imprimir(encabezadoPagina);
                }
                var impresa = new PrintedSection { Name = s.Name };
                foreach (ARControl c in s.Controls.Cast<ARControl>().ToList())
                {
                    if (!c.Visible) continue;
                    if (c is SubReport sr)
                    {
                        sr.TextoSubreporte = null;
                        if (sr.Report != null)
                        {
                            sr.Report.RunAsSubreport();
                            sr.TextoSubreporte = string.Join(Environment.NewLine,
                                sr.Report.Document.Sections.Select(x => x.Text).Where(x => x.Length > 0));
                        }
                    }
                    string texto = c.TextoImpreso;
                    if (texto == null) continue;
                    var pc = new PrintedControl { Name = c.Name, Text = texto };
                    impresa.Controls.Add(pc);
                    if (c is TextBox t && t.SummaryType == SummaryType.PageCount && t.SummaryRunning == SummaryRunning.None)
                        totalPaginas.Add(new KeyValuePair<TextBox, PrintedControl>(t, pc));
                }
                pagina.Sections.Add(impresa);
                // Each section here always takes its set Height, because CanGrow and CanShrink are
                // not applied in this stub. ActiveReports grows or shrinks a section to fit its
                // controls, so its page breaks can fall elsewhere.
                if (!dePagina) usado += s.Height;
                s.OnAfterPrint();
            }

            void Enlazar(ARControl c)
            {
                if (c is TextBox t)
                {
                    if (t.SummaryType == SummaryType.PageCount) t.Value = r.PageNumber;
                    else if (acumulados.TryGetValue(t, out var a)) t.Value = a.Resultado();
                    else if (!string.IsNullOrEmpty(t.DataField) && r.Fields.Contains(t.DataField)) t.Value = r.Fields[t.DataField].Value;
                }
                else if (c is Label l && !string.IsNullOrEmpty(l.DataField) && r.Fields.Contains(l.DataField))
                    l.Text = Convert.ToString(r.Fields[l.DataField].Value);
            }
        }

        /// <summary>The running figures of one summary text box.</summary>
        sealed class Acumulado
        {
            public readonly TextBox Caja;
            public readonly GroupHeader Grupo;
            decimal suma;
            int cuenta;
            decimal? minimo, maximo;

            public Acumulado(TextBox caja, GroupHeader grupo) { Caja = caja; Grupo = grupo; }

            public void Reiniciar() { suma = 0; cuenta = 0; minimo = maximo = null; }

            public void Sumar(object v)
            {
                if (Caja.SummaryFunc == SummaryFunc.Count || Caja.SummaryFunc == SummaryFunc.DCount)
                {
                    if (string.IsNullOrEmpty(Caja.DataField) || v != null) cuenta++;
                    return;
                }
                if (v == null) return;
                decimal d;
                try { d = Convert.ToDecimal(v); }
                catch (Exception) { return; }
                suma += d;
                cuenta++;
                minimo = minimo == null ? d : Math.Min(minimo.Value, d);
                maximo = maximo == null ? d : Math.Max(maximo.Value, d);
            }

            public object Resultado()
            {
                switch (Caja.SummaryFunc)
                {
                    case SummaryFunc.Count:
                    case SummaryFunc.DCount: return cuenta;
                    case SummaryFunc.Avg:
                    case SummaryFunc.DAvg: return cuenta == 0 ? 0m : suma / cuenta;
                    case SummaryFunc.Min:
                    case SummaryFunc.DMin: return minimo;
                    case SummaryFunc.Max:
                    case SummaryFunc.DMax: return maximo;
                    // Var, VarP, StdDev, StdDevP and DSum all fall through to the plain sum here.
                    // DCount and DAvg also count every non-null value. ActiveReports computes
                    // variance and standard deviation, and applies the D functions to distinct
                    // values only.
                    default: return suma;
                }
            }
        }
    }
}

namespace DDCssLib
{
    /// <summary>A named style rule of the report's style sheet (kept, not applied).</summary>
    public class StyleSheetRule
    {
        public StyleSheetRule(string css, string name) : this(css, name, null) { }
        public StyleSheetRule(string css, string name, string parent) { Css = css; Name = name; Parent = parent; }
        public string Css { get; }
        public string Name { get; }
        public string Parent { get; }
    }
}
