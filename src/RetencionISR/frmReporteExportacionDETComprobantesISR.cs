/*
 * Windows form for the DET ISR-retention report: the user picks a date range, RTN, company name,
 * declaration number, period and a retention percentage type. The constructor stores the caller's
 * connection and fills the percentage combo from a database function. From there, Imprimir opens a
 * report viewer built from the entered values, and Exportar runs a detail query into the bound
 * dataset and writes the grid to an .xls file. Both actions use the combo's selected value as the
 * type filter.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Galnelin.Reportes;
using GrapeCity.ActiveReports.Export.Excel.Section;
using Core.Clases.CajaDialogo;

namespace Galnelin.CuentasxCobrar.RetencionISR
{
    public partial class frmReporteExportacionDETComprobantesISR : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplied by the caller and used for the combo load, the printed report and the export
        /// query. The shown code never opens or closes it.
        /// </summary>
        private PgSqlConnection psConnection;
        /// <summary>
        /// Kept as a field because it stays bound as the combo's DataSource after loading.
        /// </summary>
        private DataTable tablita;

        public frmReporteExportacionDETComprobantesISR(PgSqlConnection pConnection)
        {
            InitializeComponent();
            psConnection = pConnection;
            // Runs during construction, so the connection must already be usable. On failure an
            // error dialog appears and the combo is left without rows.
            CargarTiposDePorcentajeRetencion();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// These handlers chain Enter through Desde, Hasta, RTN, Nombre, Declaración and Periodo,
        /// ending on the print button.
        /// </summary>
        private void cmbDesde_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                cmbHasta.Focus();
        }

        private void cmbHasta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                txtRTN.Focus();
        }

        private void txtRTN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                txtNombreEmpresa.Focus();
        }

        private void txtNombreEmpresa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                txtNumeroDeclaracion.Focus();
        }

        private void txtNumeroDeclaracion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                cmbPeriodo.Focus();
        }

        private void cmbPeriodo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                cmdImprimir.Focus();
        }
        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            // With nothing selected, Value is null and ToString below would throw, so an empty
            // string is sent as the type instead.
            if (cbxTipoP.Value == null)
            {
                cbxTipoP.Value = "";
            }

            // The casts require each calendar combo to hold a DateTime. The viewer gets this
            // form's MdiParent, so it opens beside the form rather than inside it.
            new frmReporteador(new rptReporteDETRetencionISR(psConnection, (DateTime)cmbDesde.Value, 
                                                            (DateTime)cmbHasta.Value, (string)txtRTN.Value, 
                                                            (string)txtNombreEmpresa.Value, (string)txtNumeroDeclaracion.Value, 
                                                            (DateTime)cmbPeriodo.Value, cbxTipoP.Value.ToString()))
            { MdiParent = this.MdiParent }.Show();
        }

        private void CargarTiposDePorcentajeRetencion()
        {
            try
            {
                tablita = new DataTable();
                tablita.Columns.Clear();
                tablita.Columns.Add("porcentaje", typeof(string));
                tablita.Columns[0].Caption = "Porcentaje";
                tablita.Columns.Add("cuenta", typeof(string));
                tablita.Columns[1].Caption = "Cuenta";

                // Fill matches result columns to the predeclared ones by name.
                PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_cargar_porcentajes_reporte_isr_det();", psConnection);
                PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
                da.Fill(tablita);
                // Display shows porcentaje, while Value returns cuenta, which becomes the type
                // filter.
                cbxTipoP.DataSource = tablita;
                cbxTipoP.DisplayMember = "porcentaje";
                cbxTipoP.ValueMember = "cuenta";
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("¡No se pudo cargar los tipos de reporte (Retencion)!", ex);
            }
        }
        private void cmdExportar_Click(object sender, EventArgs e)
        {
            if (cbxTipoP.Value == null)
            {
                cbxTipoP.Value = "";
            }
            // Fill appends rows, so clearing first leaves only this query's results.
            dsRetenciones1.reporte_de_retencion.Clear();
            PgSqlCommand SQL = new PgSqlCommand("select tipodocumento ,\r\n" +
                                  "                                  rtn  ,\r\n" +
                                  "                                  nombreempresa ,\r\n" +
                                  "                                  numerodocumento ,\r\n" +
                                  "                                  fecha ,\r\n" +
                                  "                                  baseretencion ,\r\n" +
                                  "                                  impuestoretenido ,\r\n" +
                                  "                                  descripcionimpuesto,\r\n" +
                                  "                                  comprobanteid\r\n" +
                                  "                                  from public.v2_rpt_detalle_retenciones_isr ( :desde , :hasta, :p_tipo)", psConnection);
            // Date-typed parameters carry only the day part of the picked values.
            SQL.Parameters.Add("desde", PgSqlType.Date).Value = (DateTime)cmbDesde.Value;
            SQL.Parameters.Add("hasta", PgSqlType.Date).Value = (DateTime)cmbHasta.Value;
            SQL.Parameters.Add("p_tipo", PgSqlType.VarChar).Value = cbxTipoP.Value.ToString();
            PgSqlDataAdapter da = new PgSqlDataAdapter(SQL);
            // ultraGrid1 is bound to this table, so filling it is what gives the exporter rows to
            // write.
            da.Fill(dsRetenciones1.reporte_de_retencion);

            // Replaces the designer's filter text each time the export runs.
            saveFileDialog1.Filter = "Excel 2003|*.xls";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Exports the grid's layout, so the Spanish captions and number formats appear in
                // the file.
                ultraGridExcelExporter1.Export(ultraGrid1, saveFileDialog1.FileName);
                System.Diagnostics.Process Proceso = new System.Diagnostics.Process();
                Proceso.StartInfo.FileName = saveFileDialog1.FileName;
                // Starting the file path lets the shell open it with the program associated with
                // .xls.
                Proceso.Start();
            }
        }
    }
}
