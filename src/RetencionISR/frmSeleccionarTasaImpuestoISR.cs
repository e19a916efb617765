/*
 * Lets the user pick an ISR withholding rate for a supplier. The rates come from a database
 * function into a public combo that the caller reads. Each change recomputes the amount withheld
 * from the base given to the constructor. Aceptar closes with DialogResult.Yes, not OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar.RetencionISR
{
    /// <summary>
    /// Eleccion de la tasa de retencion de ISR para el comprobante de un proveedor: muestra el proveedor, la fecha, la
    /// base y el monto a retener con la tasa elegida; Aceptar cierra con Yes.
    /// </summary>
    public class frmSeleccionarTasaImpuestoISR : Form
    {
        public UltraCombo cbxPorcentaje;
        private Label lblDatos;
        private Label lblRetencion;
        private Button cmdAceptar;
        private Button cmdCancelar;
        private decimal dSubTotal;

        public frmSeleccionarTasaImpuestoISR(PgSqlConnection pConnection, string pNombreProveedor, string pFecha, decimal pSubTotal)
        {
            // Stored before InitializeComponent because the handler wired there reads it.
            dSubTotal = pSubTotal;
            InitializeComponent();
            lblDatos.Text = pNombreProveedor + "   " + pFecha + "   Base: " + pSubTotal.ToString("#,##0.00");
            DataTable tasas = new DataTable("tasas");
            new PgSqlDataAdapter("select * from public.ft_cargar_porcentajes_de_isr();", pConnection).Fill(tasas);
            cbxPorcentaje.DataSource = tasas;
            cbxPorcentaje.DisplayMember = "porcentaje";
            cbxPorcentaje.ValueMember = "porcentaje";
            // Setting the first rate raises ValueChanged and fills lblRetencion; with no rates the
            // label stays empty.
            if (tasas.Rows.Count > 0) cbxPorcentaje.Value = Convert.ToDecimal(tasas.Rows[0]["porcentaje"]);
        }

        private void cbxPorcentaje_ValueChanged(object sender, EventArgs e)
        {
            decimal porcentaje = cbxPorcentaje.Value == null || cbxPorcentaje.Value == DBNull.Value ? 0 : Convert.ToDecimal(cbxPorcentaje.Value);
            // Math.Round rounds halves to even: a base of 1,234.50 at 1 gives 12.345, shown as
            // 12.34. A null value counts as a 0 rate.
            lblRetencion.Text = "Retencion: " + Math.Round(dSubTotal * porcentaje / 100, 2).ToString("#,##0.00");
        }

        private void InitializeComponent()
        {
            lblDatos = new Label { Name = "lblDatos", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(360, 20) };
            cbxPorcentaje = new UltraCombo { Name = "cbxPorcentaje", Location = new System.Drawing.Point(12, 40), Size = new System.Drawing.Size(160, 22) };
            cbxPorcentaje.ValueChanged += cbxPorcentaje_ValueChanged;
            lblRetencion = new Label { Name = "lblRetencion", Location = new System.Drawing.Point(190, 42), Size = new System.Drawing.Size(180, 20) };
            cmdAceptar = new Button { Text = "Aceptar", Location = new System.Drawing.Point(216, 76), DialogResult = DialogResult.Yes };
            cmdCancelar = new Button { Text = "Cancelar", Location = new System.Drawing.Point(297, 76), DialogResult = DialogResult.Cancel };
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
            ClientSize = new System.Drawing.Size(384, 112);
            Controls.AddRange(new Control[] { lblDatos, cbxPorcentaje, lblRetencion, cmdAceptar, cmdCancelar });
            StartPosition = FormStartPosition.CenterParent;
            Text = "Tasa de Retencion de ISR";
        }
    }
}
