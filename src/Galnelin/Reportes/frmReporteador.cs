using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Viewer.Win;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Visor de reportes: corre el reporte recibido y lo muestra en el visor de ActiveReports (imprimir y
    /// exportar desde el visor). Quien lo abre decide si es hijo MDI (MdiParent) o ventana/modal propia.
    /// </summary>
    public class frmReporteador : Form
    {
        private readonly SectionReport rptReporte;
        private Viewer viewer1;

        public frmReporteador(SectionReport pReporte)
        {
            rptReporte = pReporte;
            viewer1 = new Viewer { Name = "viewer1", Dock = DockStyle.Fill };
            ToolStrip tsHerramientas = new ToolStrip { Dock = DockStyle.Top };
            tsHerramientas.Items.Add("Imprimir", null, (s, e) => viewer1.Print(true, true));
            Controls.Add(viewer1);
            Controls.Add(tsHerramientas);
            Text = "Reporteador - " + pReporte.Document.Name;
            Width = 900;
            Height = 700;
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = FormWindowState.Maximized;
            viewer1.LoadDocument(rptReporte);
        }
    }
}
