/*
 * An empty Windows Form; its size, name and title are set in InitializeComponent.
 */
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar.ChequeReembolso
{
    public partial class frmConsultaComprasParaExportarAlDET : Form
    {
        public frmConsultaComprasParaExportarAlDET()
        {
            InitializeComponent();
        }
    }
}
