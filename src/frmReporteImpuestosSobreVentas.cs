/*
 * A Windows Forms dialog that takes a date range and either opens a section report in a viewer or
 * exports purchase-tax detail rows from PostgreSQL to an .xls file. The constructor stores the
 * caller's connection and immediately fills the provider-type combo, so the connection must be
 * usable before the form is shown. Printing picks one of two report classes from the detail
 * checkbox. The two export buttons are shown only while that box is checked. Each clears tables in
 * one shared typed dataset, refills one of them through a database function with both dates, and
 * hands a grid bound to it to the Infragistics Excel exporter; the grids sit beyond the fixed form
 * size, so they are never seen. Errors from loading or exporting are shown in a dialog box rather
 * than thrown to the caller.
 */
namespace Galnelin.CuentasxCobrar
{
    using Devart.Data.PostgreSql;
    using GrapeCity.ActiveReports.Export.Excel.Section;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using Infragistics.Win.UltraWinSchedule;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Galnelin.CuentasxCobrar.ChequeReembolso;
    using Galnelin.CuentasxCobrar.DataSet_Reportes;
    using global::Core.Clases.CajaDialogo;
    using Galnelin.CuentasxCobrar.DataSets;
    using Galnelin.Reportes;
    using Appearance = Infragistics.Win.Appearance;

    public class frmReporteImpuestosSobreVentas : Form
    {
        private GroupBox groupBox1;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraCalendarCombo cmdDesde;
        private UltraCalendarCombo cmdHasta;
        private UltraButton cmdImprimir;
        private UltraButton cmdCancelar;
        private IContainer components;
        private UltraOptionSet OpcionReporte;
        private UltraButton cmdExportarExcel;
        private UltraCheckEditor chkReporteDet;
        private XlsExport xlsExport1;
        private SaveFileDialog saveFileDialog1;
        private UltraGrid grDataExportarDET;
        private dsDataSetReporteImpSobreCompra dsDataSetReporteImpSobreCompra1;
        private UltraGridExcelExporter ultraGridExcelExporter1;
        private UltraButton cmbExportarNuevo;
        private UltraLabel ultraLabel3;
        private UltraCombo cbxTipoReporte;
        private dsProveedores dsProveedores1;
        private UltraGrid grDetalleDetNuevo1;

        /// <summary>
        /// Supplied by the caller and used by every query in the form; this form never opens,
        /// closes or disposes it.
        /// </summary>
        private PgSqlConnection psConnection;

        public frmReporteImpuestosSobreVentas(PgSqlConnection pConnection)
        {
            this.InitializeComponent();
            psConnection = pConnection;
            // Runs during construction, so a database failure shows an error box before the form
            // appears and leaves the combo empty.
            CargarClasificaciones();
        }

        /// <summary>
        /// Reloads the clasificacion table behind cbxTipoReporte, whose id column becomes the combo
        /// value read by cmbExportarNuevo_Click, where ids 1, 2 and 3 select the export query.
        /// Clearing first keeps a repeated call from doubling the rows.
        /// </summary>
        private void CargarClasificaciones()
        {
            try
            {
                dsProveedores1.clasificacion.Clear();
                var da3 = new PgSqlDataAdapter(new PgSqlCommand("select * from public.ft_recuperar_configuraciones_proveedores_reporte_det ();", psConnection));
                da3.Fill(dsProveedores1.clasificacion);
                
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            UltraGridBand band = new UltraGridBand("clasificacion", -1);
            UltraGridColumn column = new UltraGridColumn("id");
            UltraGridColumn column2 = new UltraGridColumn("descripcion");
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            Appearance appearance9 = new Appearance();
            Appearance appearance10 = new Appearance();
            Appearance appearance11 = new Appearance();
            Appearance appearance12 = new Appearance();
            Appearance appearance13 = new Appearance();
            Appearance appearance14 = new Appearance();
            Appearance appearance15 = new Appearance();
            Appearance appearance16 = new Appearance();
            ValueListItem item = new ValueListItem();
            ValueListItem item2 = new ValueListItem();
            Appearance appearance17 = new Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReporteImpuestosSobreVentas));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Appearance appearance18 = new Appearance();
            Appearance appearance26 = new Appearance();
            Appearance appearance19 = new Appearance();
            UltraGridBand band2 = new UltraGridBand("imp_sobre_compra", -1);
            UltraGridColumn column3 = new UltraGridColumn("tipodocumento");
            UltraGridColumn column4 = new UltraGridColumn("rtn");
            UltraGridColumn column5 = new UltraGridColumn("nombreproveedor");
            UltraGridColumn column6 = new UltraGridColumn("numerodocumento");
            UltraGridColumn column7 = new UltraGridColumn("claveautorizacion");
            UltraGridColumn column8 = new UltraGridColumn("fechacompra");
            UltraGridColumn column9 = new UltraGridColumn("valorcompra");
            UltraGridColumn column10 = new UltraGridColumn("valorisv");
            UltraGridColumn column11 = new UltraGridColumn("cai");
            Appearance appearance20 = new Appearance();
            UltraGridBand band3 = new UltraGridBand("imp_sobre_compra_new_1", -1);
            UltraGridColumn column12 = new UltraGridColumn("rtn");
            UltraGridColumn column13 = new UltraGridColumn("nombreproveedor");
            UltraGridColumn column14 = new UltraGridColumn("fechacompra");
            UltraGridColumn column15 = new UltraGridColumn("cai");
            UltraGridColumn column16 = new UltraGridColumn("establecimiento");
            UltraGridColumn column17 = new UltraGridColumn("punto_emision");
            UltraGridColumn column18 = new UltraGridColumn("tipodocumento");
            UltraGridColumn column19 = new UltraGridColumn("correlativo_2");
            UltraGridColumn column20 = new UltraGridColumn("oce");
            UltraGridColumn column21 = new UltraGridColumn("num_resolucion");
            UltraGridColumn column22 = new UltraGridColumn("fecha_resolucion");
            UltraGridColumn column23 = new UltraGridColumn("total_excento");
            Appearance appearance21 = new Appearance();
            UltraGridColumn column24 = new UltraGridColumn("sub_15");
            Appearance appearance22 = new Appearance();
            UltraGridColumn column25 = new UltraGridColumn("sub_18");
            Appearance appearance23 = new Appearance();
            UltraGridColumn column26 = new UltraGridColumn("isv_15");
            Appearance appearance24 = new Appearance();
            UltraGridColumn column27 = new UltraGridColumn("isv_18");
            Appearance appearance25 = new Appearance();
            Appearance appearance27 = new Appearance();
            Appearance appearance28 = new Appearance();
            Appearance appearance29 = new Appearance();
            Appearance appearance30 = new Appearance();
            Appearance appearance31 = new Appearance();
            Appearance appearance32 = new Appearance();
            Appearance appearance33 = new Appearance();
            Appearance appearance34 = new Appearance();
            Appearance appearance35 = new Appearance();
            Appearance appearance36 = new Appearance();
            this.groupBox1 = new GroupBox();
            this.cbxTipoReporte = new UltraCombo();
            this.dsProveedores1 = new dsProveedores();
            this.ultraLabel3 = new UltraLabel();
            this.cmbExportarNuevo = new UltraButton();
            this.cmdExportarExcel = new UltraButton();
            this.chkReporteDet = new UltraCheckEditor();
            this.OpcionReporte = new UltraOptionSet();
            this.cmdCancelar = new UltraButton();
            this.cmdImprimir = new UltraButton();
            this.cmdHasta = new UltraCalendarCombo();
            this.cmdDesde = new UltraCalendarCombo();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabel1 = new UltraLabel();
            this.xlsExport1 = new XlsExport();
            this.saveFileDialog1 = new SaveFileDialog();
            this.ultraGridExcelExporter1 = new UltraGridExcelExporter(this.components);
            this.grDataExportarDET = new UltraGrid();
            this.dsDataSetReporteImpSobreCompra1 = new dsDataSetReporteImpSobreCompra();
            this.grDetalleDetNuevo1 = new UltraGrid();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.cbxTipoReporte)).BeginInit();
            ((ISupportInitialize)(this.dsProveedores1)).BeginInit();
            ((ISupportInitialize)(this.chkReporteDet)).BeginInit();
            ((ISupportInitialize)(this.OpcionReporte)).BeginInit();
            ((ISupportInitialize)(this.cmdHasta)).BeginInit();
            ((ISupportInitialize)(this.cmdDesde)).BeginInit();
            ((ISupportInitialize)(this.grDataExportarDET)).BeginInit();
            ((ISupportInitialize)(this.dsDataSetReporteImpSobreCompra1)).BeginInit();
            ((ISupportInitialize)(this.grDetalleDetNuevo1)).BeginInit();
            base.SuspendLayout();

            this.groupBox1.Controls.Add(this.grDetalleDetNuevo1);
            this.groupBox1.Controls.Add(this.cbxTipoReporte);
            this.groupBox1.Controls.Add(this.ultraLabel3);
            this.groupBox1.Controls.Add(this.cmbExportarNuevo);
            this.groupBox1.Controls.Add(this.grDataExportarDET);
            this.groupBox1.Controls.Add(this.cmdExportarExcel);
            this.groupBox1.Controls.Add(this.chkReporteDet);
            this.groupBox1.Controls.Add(this.OpcionReporte);
            this.groupBox1.Controls.Add(this.cmdCancelar);
            this.groupBox1.Controls.Add(this.cmdImprimir);
            this.groupBox1.Controls.Add(this.cmdHasta);
            this.groupBox1.Controls.Add(this.cmdDesde);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0x0, 0x0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x128, 0xec);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Detalle";
            this.cbxTipoReporte.CheckedListSettings.CheckStateMember = "";
            this.cbxTipoReporte.DataMember = "clasificacion";
            this.cbxTipoReporte.DataSource = this.dsProveedores1;
            appearance2.BackColor = SystemColors.Window;
            appearance2.BorderColor = SystemColors.InactiveCaption;
            this.cbxTipoReporte.DisplayLayout.Appearance = appearance2;
            column.Header.VisiblePosition = 0;
            column.Width = 33;
            column2.Header.VisiblePosition = 1;
            column2.Width = 260;
            band.Columns.AddRange(new object[] { column, column2 });
            this.cbxTipoReporte.DisplayLayout.BandsSerializer.Add(band);
            this.cbxTipoReporte.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.cbxTipoReporte.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance3.BackColor = SystemColors.ActiveBorder;
            appearance3.BackColor2 = SystemColors.ControlDark;
            appearance3.BackGradientStyle = GradientStyle.Vertical;
            appearance3.BorderColor = SystemColors.Window;
            this.cbxTipoReporte.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = SystemColors.GrayText;
            this.cbxTipoReporte.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.cbxTipoReporte.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance5.BackColor = SystemColors.ControlLightLight;
            appearance5.BackColor2 = SystemColors.Control;
            appearance5.BackGradientStyle = GradientStyle.Horizontal;
            appearance5.ForeColor = SystemColors.GrayText;
            this.cbxTipoReporte.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.cbxTipoReporte.DisplayLayout.MaxColScrollRegions = 1;
            this.cbxTipoReporte.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = SystemColors.Window;
            appearance6.ForeColor = SystemColors.ControlText;
            this.cbxTipoReporte.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = SystemColors.Highlight;
            appearance7.ForeColor = SystemColors.HighlightText;
            this.cbxTipoReporte.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.cbxTipoReporte.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.cbxTipoReporte.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance8.BackColor = SystemColors.Window;
            this.cbxTipoReporte.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = Color.Silver;
            appearance9.TextTrimming = TextTrimming.EllipsisCharacter;
            this.cbxTipoReporte.DisplayLayout.Override.CellAppearance = appearance9;
            this.cbxTipoReporte.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.cbxTipoReporte.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = SystemColors.Control;
            appearance10.BackColor2 = SystemColors.ControlDark;
            appearance10.BackGradientAlignment = GradientAlignment.Element;
            appearance10.BackGradientStyle = GradientStyle.Horizontal;
            appearance10.BorderColor = SystemColors.Window;
            this.cbxTipoReporte.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.cbxTipoReporte.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.cbxTipoReporte.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.cbxTipoReporte.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = SystemColors.Window;
            appearance12.BorderColor = Color.Silver;
            this.cbxTipoReporte.DisplayLayout.Override.RowAppearance = appearance12;
            this.cbxTipoReporte.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance13.BackColor = SystemColors.ControlLight;
            this.cbxTipoReporte.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.cbxTipoReporte.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.cbxTipoReporte.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.cbxTipoReporte.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.cbxTipoReporte.DisplayMember = "descripcion";
            this.cbxTipoReporte.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbxTipoReporte.Location = new Point(0x63, 0x60);
            this.cbxTipoReporte.Name = "cbxTipoReporte";
            this.cbxTipoReporte.PreferredDropDownSize = new Size(0x0, 0x0);
            this.cbxTipoReporte.Size = new Size(0xa3, 0x16);
            this.cbxTipoReporte.TabIndex = 12;
            this.cbxTipoReporte.ValueMember = "id";
            this.dsProveedores1.DataSetName = "dsProveedores";
            this.dsProveedores1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsProveedores1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            appearance14.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance14;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new Point(0x6, 0x68);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(0x55, 0xe);
            this.ultraLabel3.TabIndex = 11;
            this.ultraLabel3.Text = "Tipo Proveedor:";
            this.ultraLabel3.Click += new EventHandler(this.ultraLabel3_Click);
            appearance15.Image = Galnelin.CuentasxCobrar.Properties.Resources.page_excel;
            this.cmbExportarNuevo.Appearance = appearance15;
            this.cmbExportarNuevo.Location = new Point(0x97, 0x9c);
            this.cmbExportarNuevo.Name = "cmbExportarNuevo";
            this.cmbExportarNuevo.Size = new Size(0x6f, 0x20);
            this.cmbExportarNuevo.TabIndex = 10;
            this.cmbExportarNuevo.Text = "Exportar a Excel (Nuevo)";
            this.cmbExportarNuevo.Click += new EventHandler(this.cmbExportarNuevo_Click);
            appearance16.Image = Galnelin.CuentasxCobrar.Properties.Resources.page_excel;
            this.cmdExportarExcel.Appearance = appearance16;
            this.cmdExportarExcel.Location = new Point(0x25, 0x9c);
            this.cmdExportarExcel.Name = "cmdExportarExcel";
            this.cmdExportarExcel.Size = new Size(0x6f, 0x20);
            this.cmdExportarExcel.TabIndex = 8;
            this.cmdExportarExcel.Text = "Exportar a Excel";
            this.cmdExportarExcel.Click += new EventHandler(this.cmdExportarExcel_Click);
            this.chkReporteDet.Checked = true;
            this.chkReporteDet.CheckState = CheckState.Checked;
            this.chkReporteDet.Location = new Point(40, 130);
            this.chkReporteDet.Name = "chkReporteDet";
            this.chkReporteDet.Size = new Size(0xde, 20);
            this.chkReporteDet.TabIndex = 7;
            this.chkReporteDet.Text = "Reporte Detallado para el DET";
            this.chkReporteDet.CheckedChanged += new EventHandler(this.chkReporteDet_CheckedChanged);
            this.OpcionReporte.BorderStyle = UIElementBorderStyle.None;
            this.OpcionReporte.CheckedIndex = 0;
            item.DataValue = (short)1;
            item.DisplayText = "Detallado";
            item2.DataValue = (short)2;
            item2.DisplayText = "Agrupado";
            this.OpcionReporte.Items.AddRange(new ValueListItem[] { item, item2 });
            this.OpcionReporte.Location = new Point(0x2b, 0x18);
            this.OpcionReporte.Name = "OpcionReporte";
            this.OpcionReporte.Size = new Size(0x98, 0x10);
            this.OpcionReporte.TabIndex = 6;
            this.OpcionReporte.Text = "Detallado";
            appearance17.Image = resources.GetObject("appearance6.Image");
            this.cmdCancelar.Appearance = appearance17;
            this.cmdCancelar.Location = new Point(0x97, 0xc2);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new Size(0x6f, 0x20);
            this.cmdCancelar.TabIndex = 5;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new EventHandler(this.cmdCancelar_Click);
            appearance1.Image = resources.GetObject("appearance7.Image");
            this.cmdImprimir.Appearance = appearance1;
            this.cmdImprimir.Location = new Point(0x25, 0xc2);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new Size(0x6f, 0x20);
            this.cmdImprimir.TabIndex = 4;
            this.cmdImprimir.Text = "Imprimir";
            this.cmdImprimir.Click += new EventHandler(this.cmdImprimir_Click);
            this.cmdHasta.DateButtons.Add(dateButton1);
            this.cmdHasta.Location = new Point(0x63, 0x48);
            this.cmdHasta.Name = "cmdHasta";
            this.cmdHasta.NonAutoSizeHeight = 0x17;
            this.cmdHasta.Size = new Size(0x60, 0x15);
            this.cmdHasta.TabIndex = 3;
            this.cmdHasta.KeyDown += new KeyEventHandler(this.cmdHasta_KeyDown);
            this.cmdDesde.DateButtons.Add(dateButton2);
            this.cmdDesde.Location = new Point(0x63, 0x30);
            this.cmdDesde.Name = "cmdDesde";
            this.cmdDesde.NonAutoSizeHeight = 0x17;
            this.cmdDesde.Size = new Size(0x60, 0x15);
            this.cmdDesde.TabIndex = 2;
            this.cmdDesde.KeyDown += new KeyEventHandler(this.cmdDesde_KeyDown);
            appearance18.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance18;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new Point(0x36, 0x4b);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(0x25, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Hasta:";
            appearance26.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance26;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new Point(0x33, 0x33);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(40, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Desde:";
            this.xlsExport1.Pagination = true;
            this.xlsExport1.Tweak = 0;
            this.saveFileDialog1.Filter = "Archivos Excel|*.xls";
            this.grDataExportarDET.DataMember = null;
            this.grDataExportarDET.DataSource = this.dsDataSetReporteImpSobreCompra1;
            column3.Header.VisiblePosition = 0;
            column4.Header.VisiblePosition = 1;
            column5.Header.VisiblePosition = 2;
            column6.Header.VisiblePosition = 3;
            column7.Header.VisiblePosition = 4;
            column8.Header.VisiblePosition = 5;
            column9.Header.VisiblePosition = 6;
            column10.Header.VisiblePosition = 7;
            column11.Header.VisiblePosition = 8;
            band2.Columns.AddRange(new object[] { column3, column4, column5, column6, column7, column8, column9, column10, column11 });
            this.grDataExportarDET.DisplayLayout.BandsSerializer.Add(band2);
            this.grDataExportarDET.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.grDataExportarDET.Location = new Point(6, 0x139);
            this.grDataExportarDET.Name = "grDataExportarDET";
            this.grDataExportarDET.Size = new Size(0x114, 0x86);
            this.grDataExportarDET.TabIndex = 9;
            this.grDataExportarDET.Text = "ultraGrid1";
            this.dsDataSetReporteImpSobreCompra1.DataSetName = "dsDataSetReporteImpSobreCompra";
            this.dsDataSetReporteImpSobreCompra1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.grDetalleDetNuevo1.DataMember = "imp_sobre_compra_new_1";
            this.grDetalleDetNuevo1.DataSource = this.dsDataSetReporteImpSobreCompra1;
            appearance19.BackColor = SystemColors.Window;
            appearance19.BorderColor = SystemColors.InactiveCaption;
            this.grDetalleDetNuevo1.DisplayLayout.Appearance = appearance19;
            column12.Header.Caption = "R.T.N DEL PROVEEDOR";
            column12.Header.VisiblePosition = 0;
            column13.Header.Caption = "PROVEEDOR";
            column13.Header.VisiblePosition = 1;
            column14.Header.Caption = "FECHA";
            column14.Header.VisiblePosition = 2;
            column15.Header.Caption = "CAI";
            column15.Header.VisiblePosition = 3;
            column16.Header.Caption = "ESTABLECIMIENTO";
            column16.Header.VisiblePosition = 4;
            column17.Header.Caption = "PUNTO DE EMISION";
            column17.Header.VisiblePosition = 5;
            column18.Header.Caption = "TIPO DE DOCUMENTO";
            column18.Header.VisiblePosition = 6;
            column19.Header.Caption = "CORRELATIVO";
            column19.Header.VisiblePosition = 7;
            column20.Header.Caption = "COMPRA CON OCE";
            column20.Header.VisiblePosition = 8;
            column21.Header.Caption = "No. RESOLUCION";
            column21.Header.VisiblePosition = 9;
            column22.Header.Caption = "FECHA DE LA RESOLUCION";
            column22.Header.VisiblePosition = 10;
            appearance20.TextHAlignAsString = "Right";
            column23.CellAppearance = appearance20;
            column23.Format = "##,##0.00";
            column23.Header.Caption = "IMPORTE EXENTO";
            column23.Header.VisiblePosition = 11;
            appearance21.TextHAlignAsString = "Right";
            column24.CellAppearance = appearance21;
            column24.Format = "##,##0.00";
            column24.Header.Caption = "IMPORTE GRAVADO 15%";
            column24.Header.VisiblePosition = 12;
            appearance22.TextHAlignAsString = "Right";
            column25.CellAppearance = appearance22;
            column25.Format = "##,##0.00";
            column25.Header.Caption = "IMPORTE GRAVADO 18%";
            column25.Header.VisiblePosition = 13;
            appearance23.TextHAlignAsString = "Right";
            column26.CellAppearance = appearance23;
            column26.Format = "##,##0.00";
            column26.Header.Caption = "IMPUESTO 15%";
            column26.Header.VisiblePosition = 14;
            appearance24.TextHAlignAsString = "Right";
            column27.CellAppearance = appearance24;
            column27.Format = "##,##0.00";
            column27.Header.Caption = "IMPUESTO 18%";
            column27.Header.VisiblePosition = 15;
            band3.Columns.AddRange(new object[] { column12, column13, column14, column15, column16, column17, column18, column19, column20, column21, column22, column23, column24, column25, column26, column27 });
            this.grDetalleDetNuevo1.DisplayLayout.BandsSerializer.Add(band3);
            this.grDetalleDetNuevo1.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.grDetalleDetNuevo1.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            appearance25.BackColor = SystemColors.ActiveBorder;
            appearance25.BackColor2 = SystemColors.ControlDark;
            appearance25.BackGradientStyle = GradientStyle.Vertical;
            appearance25.BorderColor = SystemColors.Window;
            this.grDetalleDetNuevo1.DisplayLayout.GroupByBox.Appearance = appearance25;
            appearance27.ForeColor = SystemColors.GrayText;
            this.grDetalleDetNuevo1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
            this.grDetalleDetNuevo1.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance28.BackColor = SystemColors.ControlLightLight;
            appearance28.BackColor2 = SystemColors.Control;
            appearance28.BackGradientStyle = GradientStyle.Horizontal;
            appearance28.ForeColor = SystemColors.GrayText;
            this.grDetalleDetNuevo1.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
            this.grDetalleDetNuevo1.DisplayLayout.MaxColScrollRegions = 1;
            this.grDetalleDetNuevo1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = SystemColors.Window;
            appearance29.ForeColor = SystemColors.ControlText;
            this.grDetalleDetNuevo1.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance30.BackColor = SystemColors.Highlight;
            appearance30.ForeColor = SystemColors.HighlightText;
            this.grDetalleDetNuevo1.DisplayLayout.Override.ActiveRowAppearance = appearance30;
            this.grDetalleDetNuevo1.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.grDetalleDetNuevo1.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance31.BackColor = SystemColors.Window;
            this.grDetalleDetNuevo1.DisplayLayout.Override.CardAreaAppearance = appearance31;
            appearance32.BorderColor = Color.Silver;
            appearance32.TextTrimming = TextTrimming.EllipsisCharacter;
            this.grDetalleDetNuevo1.DisplayLayout.Override.CellAppearance = appearance32;
            this.grDetalleDetNuevo1.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.grDetalleDetNuevo1.DisplayLayout.Override.CellPadding = 0;
            appearance33.BackColor = SystemColors.Control;
            appearance33.BackColor2 = SystemColors.ControlDark;
            appearance33.BackGradientAlignment = GradientAlignment.Element;
            appearance33.BackGradientStyle = GradientStyle.Horizontal;
            appearance33.BorderColor = SystemColors.Window;
            this.grDetalleDetNuevo1.DisplayLayout.Override.GroupByRowAppearance = appearance33;
            appearance34.TextHAlignAsString = "Left";
            this.grDetalleDetNuevo1.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.grDetalleDetNuevo1.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.grDetalleDetNuevo1.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            appearance35.BackColor = SystemColors.Window;
            appearance35.BorderColor = Color.Silver;
            this.grDetalleDetNuevo1.DisplayLayout.Override.RowAppearance = appearance35;
            this.grDetalleDetNuevo1.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            appearance36.BackColor = SystemColors.ControlLight;
            this.grDetalleDetNuevo1.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
            this.grDetalleDetNuevo1.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.grDetalleDetNuevo1.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.grDetalleDetNuevo1.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
            this.grDetalleDetNuevo1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.grDetalleDetNuevo1.Location = new Point(6, 0x1c5);
            this.grDetalleDetNuevo1.Name = "grDetalleDetNuevo1";
            this.grDetalleDetNuevo1.Size = new Size(0x116, 80);
            this.grDetalleDetNuevo1.TabIndex = 13;
            this.grDetalleDetNuevo1.Text = "ultraGrid1";
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(0x128, 0xec);
            base.Controls.Add(this.groupBox1);
            base.MaximumSize = new Size(0x138, 0x112);
            base.MinimumSize = new Size(0x138, 0x112);
            base.Name = "frmReporteImpuestosSobreVentas";
            this.Text = "Libro de ISV";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.cbxTipoReporte)).EndInit();
            ((ISupportInitialize)(this.dsProveedores1)).EndInit();
            ((ISupportInitialize)(this.chkReporteDet)).EndInit();
            ((ISupportInitialize)(this.OpcionReporte)).EndInit();
            ((ISupportInitialize)(this.cmdHasta)).EndInit();
            ((ISupportInitialize)(this.cmdDesde)).EndInit();
            ((ISupportInitialize)(this.grDataExportarDET)).EndInit();
            ((ISupportInitialize)(this.dsDataSetReporteImpSobreCompra1)).EndInit();
            ((ISupportInitialize)(this.grDetalleDetNuevo1)).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Enter moves focus from the start date to the end date, and cmdHasta_KeyDown then moves
        /// it on to Imprimir, so the range can be entered from the keyboard alone.
        /// </summary>
        private void cmdDesde_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cmdHasta.Focus();
            }
        }

        private void cmdHasta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cmdImprimir.Focus();
            }
        }

        private void cmdImprimir_Click(object sender, System.EventArgs e)
        {
            GrapeCity.ActiveReports.SectionReport reporte = null;
            // Unchecked gives the general tax book with OpcionReporte's value, 1 for Detallado or
            // 2 for Agrupado, passed as an int; checked gives the DET report, which takes only the
            // dates. The DateTime casts throw if a calendar combo's Value is null.
            if (!chkReporteDet.Checked)
            {
                reporte = new rptLIbroImpuestos(psConnection, (DateTime)this.cmdDesde.Value, (DateTime)this.cmdHasta.Value,
                    Convert.ToInt32(OpcionReporte.Value));
            }
            else
            {
                reporte = new rptExportadoParaDET(psConnection, (DateTime)this.cmdDesde.Value, (DateTime)this.cmdHasta.Value);
            }
            // The viewer gets this form's MDI parent so it opens as a sibling child window, and
            // this dialog stays open for another run.
            frmReporteador fv = new frmReporteador(reporte) { MdiParent = this.MdiParent };
            fv.Show();
        }

        private void cmdCancelar_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both export buttons serve only the DET detail, so they follow this box; it starts
        /// checked, so they begin visible.
        /// </summary>
        private void chkReporteDet_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkReporteDet.Checked)
            {
                cmbExportarNuevo.Visible = cmdExportarExcel.Visible = true;
            }
            else
            {
                cmbExportarNuevo.Visible = cmdExportarExcel.Visible = false;
            }
        }

        /// <summary>
        /// Loads imp_sobre_compra for the chosen range before asking for a file name, so cancelling
        /// the save dialog leaves the rows loaded but writes nothing.
        /// </summary>
        private void cmdExportarExcel_Click(object sender, EventArgs e)
        {
            try
            {
                dsDataSetReporteImpSobreCompra1.imp_sobre_compra.Clear();

                var cmd = new PgSqlCommand("select * from contabilidad.sp_devuelve_detalle_reporte_det (:desde, :hasta )", psConnection);
                cmd.Parameters.Add("desde", PgSqlType.Date).Value = cmdDesde.Value;
                cmd.Parameters.Add("hasta", PgSqlType.Date).Value = cmdHasta.Value;

                var da = new PgSqlDataAdapter(cmd);
                da.Fill(dsDataSetReporteImpSobreCompra1.imp_sobre_compra);
                this.grDataExportarDET.DataSource = dsDataSetReporteImpSobreCompra1;
                // ToString on the typed table yields its table name, which the grid needs as the
                // data member to show that table's band.
                this.grDataExportarDET.DataMember = dsDataSetReporteImpSobreCompra1.imp_sobre_compra.ToString();

                saveFileDialog1.Filter = "Excel 2003|*.xls";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    ultraGridExcelExporter1.Export(grDataExportarDET, saveFileDialog1.FileName);
                    if (CajaDialogo.Question("¿Desea abrir el archivo exportado?") == DialogResult.Yes)
                    {
                        // Starting the saved path as a process opens it with whatever program the
                        // shell associates with .xls files.
                        new Process { StartInfo = { FileName = saveFileDialog1.FileName } }.Start();
                    }
                    else
                    {
                        CajaDialogo.Information("Reporte Exportado Satisfactoriamente.\nEl Reporte lo puede encontrar en la siguiente ruta.\n" + saveFileDialog1.FileName);
                    }
                }
            }
            catch (Exception exception)
            {
                CajaDialogo.Error("Error al exportar el archivo.\n" + exception.Message);
            }
        }

        /// <summary>
        /// Exports by provider type from cbxTipoReporte. Value 1 fills imp_sobre_compra_new_1,
        /// which grDetalleDetNuevo1 is bound to at design time; values 2 and 3 first rebind
        /// grDataExportarDET to imp_sobre_compra_new_2 or imp_sobre_compra_new_3 and then fill it.
        /// All four tables are cleared up front, so a file never carries rows from an earlier
        /// export.
        /// </summary>
        private void cmbExportarNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                dsDataSetReporteImpSobreCompra1.imp_sobre_compra.Clear();
                dsDataSetReporteImpSobreCompra1.imp_sobre_compra_new_1.Clear();
                dsDataSetReporteImpSobreCompra1.imp_sobre_compra_new_2.Clear();
                dsDataSetReporteImpSobreCompra1.imp_sobre_compra_new_3.Clear();
                String sql = "";
                saveFileDialog1.Filter = "Excel 2003|*.xls";

                var da12 = new PgSqlDataAdapter(new PgSqlCommand(sql, psConnection));

                // With no provider type selected, nothing is queried, no file is asked for and no
                // message appears.
                if (cbxTipoReporte.Value != null && cbxTipoReporte.Value != DBNull.Value)
                {
                    var banderaEleccion = Convert.ToInt32(cbxTipoReporte.Value);
                    switch (banderaEleccion)
                    {
                        case 1://todos
                            var cmd = new PgSqlCommand(
                                "select * from contabilidad.v2_sp_devuelve_detalle_reporte_det (:p_desde, :p_hasta);", psConnection);
                            cmd.Parameters.Add("p_desde", PgSqlType.Date).Value = cmdDesde.Value;
                            cmd.Parameters.Add("p_hasta", PgSqlType.Date).Value = cmdHasta.Value;

                            var da = new PgSqlDataAdapter(cmd);
                            da.Fill(dsDataSetReporteImpSobreCompra1.imp_sobre_compra_new_1);
                            break;
                        case 2://nacionales
                            // Rebinding happens before the fill so the grid already points at
                            // new_2 when its rows arrive; the same order is kept for new_3 below.
                            this.grDataExportarDET.DataSource = dsDataSetReporteImpSobreCompra1;
                            this.grDataExportarDET.DataMember = dsDataSetReporteImpSobreCompra1.imp_sobre_compra_new_2.ToString();
                            var cmd2 = new PgSqlCommand("select * from contabilidad.sp_devuelve_detalle_reporte_det_nacionales_sin_regimen (:p_desde, :p_hasta);", psConnection);
                            cmd2.Parameters.Add("p_desde", PgSqlType.Date).Value = cmdDesde.Value;
                            cmd2.Parameters.Add("p_hasta", PgSqlType.Date).Value = cmdHasta.Value;

                            var da2 = new PgSqlDataAdapter(cmd2);
                            da2.Fill(dsDataSetReporteImpSobreCompra1.imp_sobre_compra_new_2);
                            break;
                        case 3://internacionales
                            this.grDataExportarDET.DataSource = dsDataSetReporteImpSobreCompra1;
                            this.grDataExportarDET.DataMember = dsDataSetReporteImpSobreCompra1.imp_sobre_compra_new_3.ToString();
                            var cmd3 = new PgSqlCommand("select * from contabilidad.sp_devuelve_detalle_reporte_det_proveedores_internacionales(:p_desde, :p_hasta);", psConnection);
                            cmd3.Parameters.Add("p_desde", PgSqlType.Date).Value = cmdDesde.Value;
                            cmd3.Parameters.Add("p_hasta", PgSqlType.Date).Value = cmdHasta.Value;

                            var da3 = new PgSqlDataAdapter(cmd3);
                            da3.Fill(dsDataSetReporteImpSobreCompra1.imp_sobre_compra_new_3);
                            break;
                    }

                    // The grid exported follows the same choice: value 1 uses grDetalleDetNuevo1,
                    // every other value uses grDataExportarDET as it is bound at this point.
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        if (banderaEleccion == 1)
                        {
                            ultraGridExcelExporter1.Export(this.grDetalleDetNuevo1, saveFileDialog1.FileName);

                        }
                        else
                        {
                            ultraGridExcelExporter1.Export(this.grDataExportarDET, saveFileDialog1.FileName);
                        }

                        // Same closing prompt as the older export: open the file now, or show the
                        // path where it was saved.
                        if (CajaDialogo.Question("¿Desea abrir el archivo exportado?") == DialogResult.Yes)
                        {
                            new Process { StartInfo = { FileName = saveFileDialog1.FileName } }.Start();
                        }
                        else
                        {
                            CajaDialogo.Information("Reporte Exportado Satisfactoriamente.\nEl Reporte lo puede encontrar en la siguiente ruta.\n" +
                                                    saveFileDialog1.FileName);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CajaDialogo.Error("Error al exportar el archivo.\n" + exception.Message);
            }
        }

        private void ultraLabel3_Click(object sender, EventArgs e)
        {

        }
    }
}
