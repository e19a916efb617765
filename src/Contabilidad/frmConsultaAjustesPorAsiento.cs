/*
 * Shows accounting adjustment entries in a date range in a two-level grid of entries and their
 * account lines, and opens the selected entry for editing. The form first loads all parent rows
 * for the chosen dates, then colors each row's date cell by audit state. It fetches an entry's
 * account lines only when that row is expanded, and sums debe and haber per band. Every query uses
 * the one PostgreSQL connection passed to the constructor. That connection must already be open,
 * because no code here opens it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports.Export.Excel.Section;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Export.Word.Section;
using System.Data.SqlClient;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf.Page;
using Galnelin.CuentasxCobrar.Reportes;
using DevExpress.XtraPrinting;
using Infragistics.Documents.Excel;
using DevExpress;
namespace Galnelin.CuentasxCobrar.Contabilidad
{
    public class frmConsultaAjustesPorAsiento : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared by every query in the form and passed on to the maintenance form.
        /// </summary>
        private Devart.Data.PostgreSql.PgSqlConnection psConnection;
        /// <summary>
        /// sUser is forwarded to frmMantenimientoPartidas; both values are fixed at construction.
        /// </summary>
        private string sSucursal, sUser;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker Colorpartidanula;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colorAUdita;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colorNoAuditada;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private Infragistics.Win.Misc.UltraButton cmdSalir21;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFiltro;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionFiltro;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbDepto;
        private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaHasta;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaDesde;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
        /// <summary>
        /// Holds the parent table detalle1, which the grid binds to, and the child table
        /// partidadetalle1, which appears under each parent through the detalle1partidadetalle1
        /// relation band.
        /// </summary>
        private Galnelin.CuentasxCobrar.DataSets.dsConsultaAjustes dsConsultaAjustes1;

        /// <summary>
        /// The order matters: controls and both grid bands must exist before summaries are added.
        /// The connection must be stored before CargarDeptos runs its query.
        /// </summary>
        public frmConsultaAjustesPorAsiento(Devart.Data.PostgreSql.PgSqlConnection pConnection, string pSucursal, string pUser)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.psConnection = pConnection;
            this.sSucursal = pSucursal;
            this.sUser = pUser;
            coSetGridSummaries();
            CargarDeptos();
            // Both pickers start on the current date; the query parameters are typed Date, so the
            // time part does not narrow the range.
            cmbFechaDesde.Value = cmbFechaHasta.Value = DateTime.Now;
        }

        #region Cargar Deptos

        /// <summary>
        /// Binds the hidden cmbDepto to the department list. The child band uses it as the editor
        /// control for the depto column, so cells show the descripcion for each stored deptoid.
        /// </summary>
        private void CargarDeptos()
        {
            PgSqlDataAdapter da = new PgSqlDataAdapter("select deptoid,descripcion from contabilidad.departamentos order by deptoid", psConnection);
            DataTable dt = new DataTable("dt1");
            da.Fill(dt);
            cmbDepto.DataSource = dt;
            cmbDepto.ValueMember = "deptoid";
            cmbDepto.DisplayMember = "descripcion";
        }

        #endregion

        /// <summary>
        /// Adds Sum summaries for debe and haber in both bands. Bands[1] exists only because
        /// InitializeComponent registers the child band first. The format shows 1234.5 as
        /// "1,234.50".
        /// </summary>
        private void coSetGridSummaries()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand bandMaster = grDetalle.DisplayLayout.Bands[0];
            Infragistics.Win.UltraWinGrid.UltraGridBand bandDetail = grDetalle.DisplayLayout.Bands[1];

            Infragistics.Win.UltraWinGrid.SummarySettings summarySettingMaster1 = 
                bandMaster.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, 
                bandMaster.Columns["debe"]);
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettingMaster2 = bandMaster.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, bandMaster.Columns["haber"]);
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettingDetail1 = bandDetail.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, bandDetail.Columns["debe"]);

            Infragistics.Win.UltraWinGrid.SummarySettings summarySettingDetail2 = bandDetail.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, bandDetail.Columns["haber"]);

            summarySettingMaster1.DisplayFormat = "{0:#,##0.00}";
            summarySettingMaster2.DisplayFormat = "{0:#,##0.00}";
            summarySettingDetail1.DisplayFormat = "{0:#,##0.00}";
            summarySettingDetail2.DisplayFormat = "{0:#,##0.00}";
        }

        private void cmdSalir21_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Empties both tables and removes band-0 filters, but leaves the filter text box and dates
        /// unchanged.
        /// </summary>
        private void cmdLimpiar_Click(object sender, System.EventArgs e)
        {
            this.dsConsultaAjustes1.Clear();
            this.grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            cmbFechaDesde.Focus();
        }

        /// <summary>
        /// Clearing before the fill discards rows from the previous load. Painting must follow the
        /// fill, because new rows carry no cell colors.
        /// </summary>
        private void cmdCargarDatos_Click(object sender, System.EventArgs e)
        {
            dsConsultaAjustes1.Clear();
            CargarFilaPadres();
            PintarGrid();
            grDetalle.Focus();
        }


        /// <summary>
        /// Walks only the top-level rows and colors each fechapartida cell. A null auditada gets
        /// the "Partida Nula" color, true gets the audited color, and false gets the not-audited
        /// color. The color pickers call this again so a new color applies at once.
        /// </summary>
        private void PintarGrid()
        {
          
            foreach(Infragistics.Win.UltraWinGrid.UltraGridRow rw in grDetalle.Rows)
            {
                if(Convert.IsDBNull(rw.Cells["auditada"].Value))
                {
                    rw.Cells["fechapartida"].Appearance.BackColor = Colorpartidanula.Color;
                }
                else
                {
                    if(Convert.ToBoolean(rw.Cells["auditada"].Value))
                    {
                        rw.Cells["fechapartida"].Appearance.BackColor = colorAUdita.Color;
                    }
                    else
                    {
                        rw.Cells["fechapartida"].Appearance.BackColor = colorNoAuditada.Color;
                    }
                }
            }
        }

        private void CargarFilaPadres()
        {
            // numeropartida is duplicated as numeropartida1 to fill the hidden column of that name
            // in the parent band.
            PgSqlDataAdapter da = new PgSqlDataAdapter("select *,numeropartida as numeropartida1 from contabilidad.sp_devuelve_cuentas_ajustes2(:desde,:hasta)", psConnection);
            
            da.SelectCommand.Parameters.Add("desde", PgSqlType.Date).Value = cmbFechaDesde.Value;
            da.SelectCommand.Parameters.Add("hasta", PgSqlType.Date).Value = cmbFechaHasta.Value;

            try
            {
                // On a database error the message is shown and the table keeps whatever rows were
                // loaded before the failure.
                da.Fill(dsConsultaAjustes1.detalle1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the account lines for a parent row on each expand, with currency code fixed at 1.
        /// The rows go into partidadetalle1 and show under the parent through the dataset relation.
        /// Expanding a child row does nothing.
        /// </summary>
        private void grDetalle_BeforeRowExpanded(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
        {
            if(e.Row.Band == grDetalle.DisplayLayout.Bands[0])
            {
                PgSqlDataAdapter da = new PgSqlDataAdapter();
                PgSqlCommand comm = new PgSqlCommand("select codigocuenta,descripcion,sucursal,depto,debe,haber,numeropartida,excenta from contabilidad.sp_devuelve_detalle_partida(:numeropartida, :codigomoneda)", psConnection);
                comm.Parameters.Add("numeropartida", PgSqlType.Int).Value = e.Row.Cells["numeropartida"].Value;
                comm.Parameters.Add("codigomoneda", PgSqlType.Int).Value = 1;
                da.SelectCommand = comm;
                try
                {
                    da.Fill(dsConsultaAjustes1.partidadetalle1);
                }
                catch (Exception ee)
                {
                    string s1 = ee.Message;
                    string s2 = ee.StackTrace;
                    string s3 = ee.Source;
                }
            }
        }

        /// <summary>
        /// Enter moves from the start date to the end date, and from there to the load button.
        /// </summary>
        private void cmbFechaDesde_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Return)
            {
                cmbFechaHasta.Focus();
            }
        }

        private void cmbFechaHasta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Return)
            {
                cmdCargarDatos.Focus();
            }
        }

        private void grDetalle_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
        }

        private void grDetalle_DoubleClick(object sender, System.EventArgs e)
        {
            CargarPantallaMantenimientoPartida();
        }

        /// <summary>
        /// Acts only on a parent-band row. It reads the entry number and looks up the audit flag
        /// and branch, then opens the maintenance dialog. When that dialog returns OK, the whole
        /// grid is reloaded and repainted by reusing the load button handler. The outer catch
        /// covers the number conversion and audit lookup; the inner one covers the branch lookup
        /// and the dialog.
        /// </summary>
        private void CargarPantallaMantenimientoPartida()
        {
            if (grDetalle.ActiveRow != null && grDetalle.ActiveRow.Band == grDetalle.DisplayLayout.Bands[0])
            {
                try
                {
                    int partidaid = Convert.ToInt32(grDetalle.ActiveRow.Cells["numeropartida"].Value);
                    bool auditada = bAuditado(partidaid);
                    try
                    {
                        frmMantenimientoPartidas frm = new frmMantenimientoPartidas(psConnection, sUser, ObtenerPartidaSucursal(partidaid),partidaid, auditada);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            this.cmdCargarDatos_Click(this, EventArgs.Empty);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// ExecuteScalar returns null when no entry matches, so ToString then throws and the
        /// caller's inner catch reports it.
        /// </summary>
        private string ObtenerPartidaSucursal(int partida)
        {
            PgSqlCommand comm = new PgSqlCommand("select sucursal from contabilidad.partida where numeropartida = :num", psConnection);
            comm.Parameters.Add("num", PgSqlType.Int).Value = partida;
            return comm.ExecuteScalar().ToString();
        }

        /// <summary>
        /// Convert.ToBoolean turns a null scalar, meaning no row, into false. A DBNull column value
        /// throws InvalidCastException, which the outer catch in the caller shows.
        /// </summary>
        private bool bAuditado(int numeropartida)
        {
            PgSqlCommand comm = new PgSqlCommand("select partidaauditada from contabilidad.partida where numeropartida = :num", psConnection);
            comm.Parameters.Add("num", PgSqlType.Int).Value = numeropartida;
            return Convert.ToBoolean( comm.ExecuteScalar());

        }
        private void grDetalle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode==Keys.Return)
            {
                this.CargarPantallaMantenimientoPartida();
            }
        }

        private void colorAuditad_ColorChanged(object sender, System.EventArgs e)
        {
            this.PintarGrid();
        }

        private void colorNoAUdita_ColorChanged(object sender, System.EventArgs e)
        {
            this.PintarGrid();
        }

        /// <summary>
        /// Each edit rebuilds the filter from scratch: it clears band-0 filters, then adds a Like
        /// "*text*" condition on the column chosen in OpcionFiltro. Option 1 uses fechapartida, 5
        /// uses numeropartida and 6 uses debe. For example, " 12 " with option 5 becomes "*12*" on
        /// numeropartida. Empty text leaves no filter. Changing only the option does not refilter
        /// until the text changes.
        /// </summary>
        private void txtFiltro_ValueChanged(object sender, System.EventArgs e)
        {
            this.grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            if (txtFiltro.Text != "")
            {
                switch (Convert.ToInt32( this.OpcionFiltro.Value ))
                {
                    case 1:
                        this.grDetalle.DisplayLayout.Bands[0].ColumnFilters["fechapartida"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text.Trim() + "*");
                        break;

                    case 5:
                        this.grDetalle.DisplayLayout.Bands[0].ColumnFilters["numeropartida"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text.Trim() + "*");
                        break;

                    case 6:
                        this.grDetalle.DisplayLayout.Bands[0].ColumnFilters["debe"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text.Trim() + "*");
                        break;
                }
            }
        }

        private void Opcion_ValueChanged(object sender, System.EventArgs e)
        {
           
        }

        private void Colorpartidanula_ColorChanged(object sender, System.EventArgs e)
        {
            this.PintarGrid();
        }

        private void panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        
        }

        /// <summary>
        /// KeyPreview is on, so F6 reaches the form even while the grid has focus and opens the
        /// export options dialog modally.
        /// </summary>
        private void frmConsultaEgresosMaster_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode==Keys.F6)
            {
                frmOpcionesDeExportacion frm = new frmOpcionesDeExportacion();
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the parent band detalle1 with auditada and numeropartida1 hidden. It builds the
        /// child band detalle1partidadetalle1 under band 0 with cmbDepto as the depto editor. It
        /// also wires the grid, picker, filter and button events that the handlers above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaAjustesPorAsiento));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton4 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("detalle1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("auditada");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechapartida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("detalle1partidadetalle1");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("detalle1partidadetalle1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("excenta");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("depto");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.Colorpartidanula = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.colorAUdita = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.colorNoAuditada = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir21 = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbBanco = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFiltro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.OpcionFiltro = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cmbDepto = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
            this.cmbFechaHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbFechaDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsConsultaAjustes1 = new Galnelin.CuentasxCobrar.DataSets.dsConsultaAjustes();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Colorpartidanula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorAUdita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorNoAuditada)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultaAjustes1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ultraLabel5);
            this.panel3.Controls.Add(this.Colorpartidanula);
            this.panel3.Controls.Add(this.ultraLabel4);
            this.panel3.Controls.Add(this.ultraLabel3);
            this.panel3.Controls.Add(this.colorAUdita);
            this.panel3.Controls.Add(this.colorNoAuditada);
            this.panel3.Controls.Add(this.cmdLimpiar);
            this.panel3.Controls.Add(this.cmdSalir21);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 332);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(747, 44);
            this.panel3.TabIndex = 5;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(214, 5);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel5.TabIndex = 7;
            this.ultraLabel5.Text = "Partida Nula";
            // 
            // Colorpartidanula
            // 
            this.Colorpartidanula.AutoSize = true;
            this.Colorpartidanula.Color = System.Drawing.Color.MistyRose;
            this.Colorpartidanula.Location = new System.Drawing.Point(162, 0);
            this.Colorpartidanula.Name = "Colorpartidanula";
            this.Colorpartidanula.Size = new System.Drawing.Size(43, 21);
            this.Colorpartidanula.TabIndex = 6;
            this.Colorpartidanula.Text = "MistyRose";
            this.Colorpartidanula.ValueChanged += new System.EventHandler(this.Colorpartidanula_ColorChanged);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(58, 26);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "Auditada";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(58, 4);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(104, 16);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "No Auditada";
            // 
            // colorAUdita
            // 
            this.colorAUdita.AutoSize = true;
            this.colorAUdita.Color = System.Drawing.Color.Khaki;
            this.colorAUdita.Location = new System.Drawing.Point(2, 22);
            this.colorAUdita.Name = "colorAUdita";
            this.colorAUdita.Size = new System.Drawing.Size(44, 21);
            this.colorAUdita.TabIndex = 3;
            this.colorAUdita.Text = "Khaki";
            this.colorAUdita.ValueChanged += new System.EventHandler(this.colorAuditad_ColorChanged);
            // 
            // colorNoAuditada
            // 
            this.colorNoAuditada.AutoSize = true;
            this.colorNoAuditada.Color = System.Drawing.Color.LightBlue;
            this.colorNoAuditada.Location = new System.Drawing.Point(2, 0);
            this.colorNoAuditada.Name = "colorNoAuditada";
            this.colorNoAuditada.Size = new System.Drawing.Size(44, 21);
            this.colorNoAuditada.TabIndex = 2;
            this.colorNoAuditada.Text = "LightBlue";
            this.colorNoAuditada.ValueChanged += new System.EventHandler(this.colorNoAUdita_ColorChanged);
            // 
            // cmdLimpiar
            // 
            this.cmdLimpiar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.cmdLimpiar.Appearance = appearance2;
            this.cmdLimpiar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdLimpiar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdLimpiar.FlatMode = true;
            this.cmdLimpiar.Location = new System.Drawing.Point(595, 3);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(75, 38);
            this.cmdLimpiar.SupportThemes = false;
            this.cmdLimpiar.TabIndex = 1;
            this.cmdLimpiar.Text = "Limpiar";
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // cmdSalir21
            // 
            this.cmdSalir21.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.cmdSalir21.Appearance = appearance3;
            this.cmdSalir21.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSalir21.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdSalir21.FlatMode = true;
            this.cmdSalir21.Location = new System.Drawing.Point(670, 3);
            this.cmdSalir21.Name = "cmdSalir21";
            this.cmdSalir21.Size = new System.Drawing.Size(75, 38);
            this.cmdSalir21.SupportThemes = false;
            this.cmdSalir21.TabIndex = 0;
            this.cmdSalir21.Text = "Salir";
            this.cmdSalir21.Click += new System.EventHandler(this.cmdSalir21_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbBanco);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.cmbDepto);
            this.panel1.Controls.Add(this.cmdCargarDatos);
            this.panel1.Controls.Add(this.cmbFechaHasta);
            this.panel1.Controls.Add(this.cmbFechaDesde);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(747, 56);
            this.panel1.TabIndex = 4;
            // 
            // cmbBanco
            // 
            this.cmbBanco.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbBanco.DisplayMember = "";
            this.cmbBanco.Location = new System.Drawing.Point(16, 64);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.Size = new System.Drawing.Size(24, 21);
            this.cmbBanco.TabIndex = 14;
            this.cmbBanco.ValueMember = "";
            this.cmbBanco.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.txtFiltro);
            this.groupBox1.Controls.Add(this.OpcionFiltro);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Location = new System.Drawing.Point(379, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 56);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtrar por:";
            // 
            // txtFiltro
            // 
            this.txtFiltro.AutoSize = true;
            this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFiltro.Location = new System.Drawing.Point(3, 32);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(362, 21);
            this.txtFiltro.TabIndex = 1;
            this.txtFiltro.ValueChanged += new System.EventHandler(this.txtFiltro_ValueChanged);
            // 
            // OpcionFiltro
            // 
            this.OpcionFiltro.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OpcionFiltro.CheckedIndex = 0;
            this.OpcionFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.OpcionFiltro.ItemAppearance = appearance8;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "Fecha";
            valueListItem2.DataValue = ((short)(5));
            valueListItem2.DisplayText = "#Asiento";
            valueListItem3.DataValue = ((short)(6));
            valueListItem3.DisplayText = "Valor";
            this.OpcionFiltro.Items.Add(valueListItem1);
            this.OpcionFiltro.Items.Add(valueListItem2);
            this.OpcionFiltro.Items.Add(valueListItem3);
            this.OpcionFiltro.Location = new System.Drawing.Point(3, 16);
            this.OpcionFiltro.Name = "OpcionFiltro";
            this.OpcionFiltro.Size = new System.Drawing.Size(362, 24);
            this.OpcionFiltro.TabIndex = 2;
            this.OpcionFiltro.Text = "Fecha";
            this.OpcionFiltro.ValueChanged += new System.EventHandler(this.Opcion_ValueChanged);
            // 
            // cmbDepto
            // 
            this.cmbDepto.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbDepto.DisplayMember = "";
            this.cmbDepto.Location = new System.Drawing.Point(0, 72);
            this.cmbDepto.Name = "cmbDepto";
            this.cmbDepto.Size = new System.Drawing.Size(16, 21);
            this.cmbDepto.TabIndex = 12;
            this.cmbDepto.ValueMember = "";
            this.cmbDepto.Visible = false;
            // 
            // cmdCargarDatos
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.cmdCargarDatos.Appearance = appearance4;
            this.cmdCargarDatos.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCargarDatos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdCargarDatos.FlatMode = true;
            this.cmdCargarDatos.Location = new System.Drawing.Point(181, 6);
            this.cmdCargarDatos.Name = "cmdCargarDatos";
            this.cmdCargarDatos.Size = new System.Drawing.Size(81, 44);
            this.cmdCargarDatos.SupportThemes = false;
            this.cmdCargarDatos.TabIndex = 4;
            this.cmdCargarDatos.Text = "Cargar Datos";
            this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
            // 
            // cmbFechaHasta
            // 
            dateButton1.Caption = "Today";
            dateButton2.Caption = "Today";
            this.cmbFechaHasta.DateButtons.Add(dateButton1);
            this.cmbFechaHasta.DateButtons.Add(dateButton2);
            this.cmbFechaHasta.Location = new System.Drawing.Point(63, 29);
            this.cmbFechaHasta.Name = "cmbFechaHasta";
            this.cmbFechaHasta.NonAutoSizeHeight = 23;
            this.cmbFechaHasta.Size = new System.Drawing.Size(112, 21);
            this.cmbFechaHasta.TabIndex = 3;
            this.cmbFechaHasta.Value = new System.DateTime(2010, 3, 15, 0, 0, 0, 0);
            this.cmbFechaHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaHasta_KeyDown);
            // 
            // cmbFechaDesde
            // 
            dateButton3.Caption = "Today";
            dateButton4.Caption = "Today";
            this.cmbFechaDesde.DateButtons.Add(dateButton3);
            this.cmbFechaDesde.DateButtons.Add(dateButton4);
            this.cmbFechaDesde.Location = new System.Drawing.Point(63, 5);
            this.cmbFechaDesde.Name = "cmbFechaDesde";
            this.cmbFechaDesde.NonAutoSizeHeight = 23;
            this.cmbFechaDesde.Size = new System.Drawing.Size(112, 21);
            this.cmbFechaDesde.TabIndex = 2;
            this.cmbFechaDesde.Value = new System.DateTime(2010, 3, 15, 0, 0, 0, 0);
            this.cmbFechaDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaDesde_KeyDown);
            // 
            // ultraLabel2
            // 
            appearance5.FontData.BoldAsString = "True";
            appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.Location = new System.Drawing.Point(15, 33);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(38, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Hasta:";
            // 
            // ultraLabel1
            // 
            appearance6.FontData.BoldAsString = "True";
            appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ultraLabel1.Appearance = appearance6;
            this.ultraLabel1.Location = new System.Drawing.Point(15, 9);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Desde:";
            // 
            // grDetalle
            // 
            this.grDetalle.DataMember = "detalle1";
            this.grDetalle.DataSource = this.dsConsultaAjustes1;
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grDetalle.DisplayLayout.Appearance = appearance7;
            this.grDetalle.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 90;
            ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn23.Header.Caption = "#Asiento";
            ultraGridColumn23.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn23.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(62, 0);
            ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn23.Width = 123;
            ultraGridColumn24.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance13.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn24.CellAppearance = appearance13;
            ultraGridColumn24.Format = "#,##0.00";
            ultraGridColumn24.Header.Caption = "Total Debe";
            ultraGridColumn24.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn24.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(64, 0);
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn24.Width = 98;
            ultraGridColumn25.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance14.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn25.CellAppearance = appearance14;
            ultraGridColumn25.Format = "#,##0.00";
            ultraGridColumn25.Header.Caption = "Total Haber";
            ultraGridColumn25.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn25.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn25.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(71, 0);
            ultraGridColumn25.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn25.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn25.Width = 98;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 132;
            ultraGridColumn70.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn70.Header.Caption = "Fecha";
            ultraGridColumn70.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn70.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn70.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(60, 0);
            ultraGridColumn70.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn70.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn70.Width = 111;
            ultraGridColumn77.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn77.Header.Caption = "Concepto";
            ultraGridColumn77.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn77.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn77.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(236, 0);
            ultraGridColumn77.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn77.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn15,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn28,
            ultraGridColumn70,
            ultraGridColumn77,
            ultraGridColumn78});
            ultraGridBand3.SummaryFooterCaption = "Totales";
            ultraGridBand3.UseRowLayout = true;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Width = 85;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn11.Header.Caption = "Codigo Cuenta";
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(77, 0);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Width = 87;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.Header.Caption = "Descripción";
            ultraGridColumn12.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(237, 0);
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Width = 87;
            ultraGridColumn9.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn9.CellAppearance = appearance1;
            ultraGridColumn9.Format = "#,##0.00";
            ultraGridColumn9.Header.Caption = "Debe";
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Width = 70;
            ultraGridColumn14.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance15.TextHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn14.CellAppearance = appearance15;
            ultraGridColumn14.Format = "#,##0.00";
            ultraGridColumn14.Header.Caption = "Haber";
            ultraGridColumn14.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Width = 70;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance17.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn26.CellAppearance = appearance17;
            ultraGridColumn26.Header.Caption = "Exc";
            ultraGridColumn26.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn26.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn26.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(35, 0);
            ultraGridColumn26.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn26.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn26.Width = 60;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn29.CellAppearance = appearance10;
            ultraGridColumn29.Header.Caption = "Suc";
            ultraGridColumn29.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn29.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn29.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(34, 0);
            ultraGridColumn29.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn29.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn29.Width = 87;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn35.EditorControl = this.cmbDepto;
            ultraGridColumn35.Header.Caption = "Depto";
            ultraGridColumn35.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn35.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn35.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(63, 0);
            ultraGridColumn35.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn35.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn35.Width = 87;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn9,
            ultraGridColumn14,
            ultraGridColumn26,
            ultraGridColumn29,
            ultraGridColumn35});
            ultraGridBand4.SummaryFooterCaption = "Totales";
            ultraGridBand4.UseRowLayout = true;
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDetalle.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grDetalle.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance16;
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.TextHAlign = Infragistics.Win.HAlign.Center;
            this.grDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance12;
            this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDetalle.Location = new System.Drawing.Point(0, 56);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(747, 276);
            this.grDetalle.TabIndex = 6;
            this.grDetalle.Text = "Detalle de Ajustes [PRESIONE ENTER O DE DOBLE CLICK PARA MODIFICAR ASIENTO]";
            this.grDetalle.DoubleClick += new System.EventHandler(this.grDetalle_DoubleClick);
            this.grDetalle.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grDetalle_BeforeRowExpanded);
            this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
            // 
            // dsConsultaAjustes1
            // 
            this.dsConsultaAjustes1.DataSetName = "dsConsultaAjustes";
            this.dsConsultaAjustes1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmConsultaAjustesPorAsiento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 376);
            this.Controls.Add(this.grDetalle);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "frmConsultaAjustesPorAsiento";
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConsultaEgresosMaster_KeyDown);
            this.Text = "Consulta de Ajustes por Asiento Contable";
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Colorpartidanula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorAUdita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorNoAuditada)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultaAjustes1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
