/*
 * Exports to Excel the first UltraGrid found among the owning form's controls, writing it to the
 * typed path, which starts as consulta.xlsx in the user's Personal folder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Opciones de exportacion de la consulta que lo abre: exporta a Excel la primera cuadricula de su dueno al
    /// archivo indicado.
    /// </summary>
    public class frmOpcionesDeExportacion : Form
    {
        private TextBox txtArchivo;
        private Button cmdExportar;
        private Button cmdCancelar;

        public frmOpcionesDeExportacion()
        {
            InitializeComponent();
        }

        private void cmdExportar_Click(object sender, EventArgs e)
        {
            UltraGrid grid = Cuadriculas(Owner).FirstOrDefault();
            // With no owner, no grid or a blank path, it returns silently and the dialog stays
            // open.
            if (grid == null || txtArchivo.Text.Trim() == "") return;
            new UltraGridExcelExporter().Export(grid, txtArchivo.Text.Trim());
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Walks the control tree depth-first in Controls order, yielding each grid before any
        /// grids nested inside it; a null parent yields nothing.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<UltraGrid> Cuadriculas(Control padre)
        {
            if (padre == null) yield break;
            foreach (Control hijo in padre.Controls)
            {
                if (hijo is UltraGrid) yield return (UltraGrid)hijo;
                foreach (UltraGrid grid in Cuadriculas(hijo)) yield return grid;
            }
        }

        private void InitializeComponent()
        {
            txtArchivo = new TextBox { Name = "txtArchivo", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(360, 20),
                Text = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "consulta.xlsx") };
            cmdExportar = new Button { Text = "Exportar", Location = new System.Drawing.Point(216, 44) };
            cmdExportar.Click += cmdExportar_Click;
            cmdCancelar = new Button { Text = "Cancelar", Location = new System.Drawing.Point(297, 44), DialogResult = DialogResult.Cancel };
            CancelButton = cmdCancelar;
            ClientSize = new System.Drawing.Size(384, 80);
            Controls.AddRange(new Control[] { txtArchivo, cmdExportar, cmdCancelar });
            StartPosition = FormStartPosition.CenterParent;
            Text = "Opciones de Exportacion";
        }
    }
}
