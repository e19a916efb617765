namespace Galnelin.CuentasxCobrar.RetencionISR
{
    partial class frmReporteExportacionDETComprobantesISR
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbDesde;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbHasta;
        private Infragistics.Win.Misc.UltraButton cmdImprimir;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private Infragistics.Win.Misc.UltraButton cmdExportar;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private GrapeCity.ActiveReports.Export.Excel.Section.XlsExport xlsExport1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroDeclaracion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreEmpresa;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRTN;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbPeriodo;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private dsRetenciones dsRetenciones1;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbxTipoP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton4 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("reporte_de_retencion", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("rtn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombreempresa");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("baseretencion");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("impuestoretenido");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcionimpuesto");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comprobanteid");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmdImprimir = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.cmdExportar = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbxTipoP = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbPeriodo = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.txtNumeroDeclaracion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNombreEmpresa = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtRTN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.xlsExport1 = new GrapeCity.ActiveReports.Export.Excel.Section.XlsExport();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsRetenciones1 = new Galnelin.CuentasxCobrar.RetencionISR.dsRetenciones();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTipoP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDeclaracion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRetenciones1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(31, 34);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Fecha Desde:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(31, 59);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Fecha Hasta:";
            // 
            // cmbDesde
            // 
            appearance15.TextHAlignAsString = "Center";
            this.cmbDesde.Appearance = appearance15;
            this.cmbDesde.DateButtons.Add(dateButton3);
            this.cmbDesde.Location = new System.Drawing.Point(127, 27);
            this.cmbDesde.Name = "cmbDesde";
            this.cmbDesde.NonAutoSizeHeight = 21;
            this.cmbDesde.Size = new System.Drawing.Size(153, 21);
            this.cmbDesde.TabIndex = 2;
            this.cmbDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDesde_KeyDown);
            // 
            // cmbHasta
            // 
            appearance16.TextHAlignAsString = "Center";
            this.cmbHasta.Appearance = appearance16;
            this.cmbHasta.DateButtons.Add(dateButton4);
            this.cmbHasta.Location = new System.Drawing.Point(127, 54);
            this.cmbHasta.Name = "cmbHasta";
            this.cmbHasta.NonAutoSizeHeight = 21;
            this.cmbHasta.Size = new System.Drawing.Size(153, 21);
            this.cmbHasta.TabIndex = 3;
            this.cmbHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbHasta_KeyDown);
            // 
            // cmdImprimir
            // 
            appearance17.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.printer1;
            this.cmdImprimir.Appearance = appearance17;
            this.cmdImprimir.Location = new System.Drawing.Point(173, 237);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(114, 33);
            this.cmdImprimir.TabIndex = 4;
            this.cmdImprimir.Text = "Imprimir";
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // cmdCancelar
            // 
            appearance18.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.cancel;
            this.cmdCancelar.Appearance = appearance18;
            this.cmdCancelar.Location = new System.Drawing.Point(293, 237);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(87, 33);
            this.cmdCancelar.TabIndex = 5;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdExportar
            // 
            appearance23.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.page_excel1;
            this.cmdExportar.Appearance = appearance23;
            this.cmdExportar.Location = new System.Drawing.Point(53, 237);
            this.cmdExportar.Name = "cmdExportar";
            this.cmdExportar.Size = new System.Drawing.Size(114, 33);
            this.cmdExportar.TabIndex = 6;
            this.cmdExportar.Text = "Exportar a Excel";
            this.cmdExportar.Click += new System.EventHandler(this.cmdExportar_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.cbxTipoP);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.cmbPeriodo);
            this.ultraGroupBox1.Controls.Add(this.txtNumeroDeclaracion);
            this.ultraGroupBox1.Controls.Add(this.txtNombreEmpresa);
            this.ultraGroupBox1.Controls.Add(this.txtRTN);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.cmbHasta);
            this.ultraGroupBox1.Controls.Add(this.cmbDesde);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Location = new System.Drawing.Point(10, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(398, 228);
            this.ultraGroupBox1.TabIndex = 7;
            this.ultraGroupBox1.Text = "Detalle Reporte";
            // 
            // cbxTipoP
            // 
            this.cbxTipoP.CheckedListSettings.CheckStateMember = "";
            this.cbxTipoP.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbxTipoP.Location = new System.Drawing.Point(127, 110);
            this.cbxTipoP.Name = "cbxTipoP";
            this.cbxTipoP.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxTipoP.Size = new System.Drawing.Size(155, 22);
            this.cbxTipoP.TabIndex = 14;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(31, 114);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(63, 18);
            this.ultraLabel7.TabIndex = 13;
            this.ultraLabel7.Text = "Tipo (%):";
            // 
            // cmbPeriodo
            // 
            this.cmbPeriodo.DateButtons.Add(dateButton2);
            this.cmbPeriodo.Location = new System.Drawing.Point(127, 188);
            this.cmbPeriodo.Name = "cmbPeriodo";
            this.cmbPeriodo.NonAutoSizeHeight = 21;
            this.cmbPeriodo.Size = new System.Drawing.Size(121, 21);
            this.cmbPeriodo.TabIndex = 12;
            this.cmbPeriodo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPeriodo_KeyDown);
            // 
            // txtNumeroDeclaracion
            // 
            this.txtNumeroDeclaracion.Location = new System.Drawing.Point(127, 163);
            this.txtNumeroDeclaracion.Name = "txtNumeroDeclaracion";
            this.txtNumeroDeclaracion.Size = new System.Drawing.Size(155, 21);
            this.txtNumeroDeclaracion.TabIndex = 11;
            this.txtNumeroDeclaracion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroDeclaracion_KeyDown);
            // 
            // txtNombreEmpresa
            // 
            this.txtNombreEmpresa.Location = new System.Drawing.Point(127, 138);
            this.txtNombreEmpresa.Name = "txtNombreEmpresa";
            this.txtNombreEmpresa.Size = new System.Drawing.Size(261, 21);
            this.txtNombreEmpresa.TabIndex = 10;
            this.txtNombreEmpresa.Text = "EMPRESA EJEMPLO S. de R.L.";
            this.txtNombreEmpresa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombreEmpresa_KeyDown);
            // 
            // txtRTN
            // 
            this.txtRTN.Location = new System.Drawing.Point(127, 82);
            this.txtRTN.Name = "txtRTN";
            this.txtRTN.Size = new System.Drawing.Size(155, 21);
            this.txtRTN.TabIndex = 9;
            this.txtRTN.Text = "00000000000000";
            this.txtRTN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRTN_KeyDown);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(31, 191);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(100, 19);
            this.ultraLabel6.TabIndex = 7;
            this.ultraLabel6.Text = "Periodo:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(31, 168);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(100, 19);
            this.ultraLabel5.TabIndex = 6;
            this.ultraLabel5.Text = "No. Declaración:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(31, 142);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(129, 19);
            this.ultraLabel4.TabIndex = 5;
            this.ultraLabel4.Text = "Nombre Empresa:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(31, 88);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(46, 15);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "RTN:";
            // 
            // xlsExport1
            // 
            this.xlsExport1.AutoRowHeight = true;
            this.xlsExport1.RemoveVerticalSpace = true;
            this.xlsExport1.Tweak = 0;
            this.xlsExport1.UseCellMerging = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Archivos Excel|*.xls";
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataMember = "reporte_de_retencion";
            this.ultraGrid1.DataSource = this.dsRetenciones1;
            ultraGridColumn51.Header.Caption = "Tipo de Documento";
            ultraGridColumn51.Header.VisiblePosition = 0;
            ultraGridColumn52.Header.Caption = "RTN o Documento de Identidad";
            ultraGridColumn52.Header.VisiblePosition = 1;
            ultraGridColumn53.Header.Caption = "Apellidos, Nombre o Razón Social";
            ultraGridColumn53.Header.VisiblePosition = 2;
            ultraGridColumn54.Header.Caption = "Número de Documento";
            ultraGridColumn54.Header.VisiblePosition = 3;
            ultraGridColumn55.Header.Caption = "Fecha de Documento";
            ultraGridColumn55.Header.VisiblePosition = 4;
            appearance19.TextHAlignAsString = "Right";
            ultraGridColumn56.CellAppearance = appearance19;
            ultraGridColumn56.Format = "##,##0.00";
            ultraGridColumn56.Header.Caption = "Base de Retención";
            ultraGridColumn56.Header.VisiblePosition = 5;
            appearance20.TextHAlignAsString = "Right";
            ultraGridColumn57.CellAppearance = appearance20;
            ultraGridColumn57.Format = "##,##0.00";
            ultraGridColumn57.Header.Caption = "Impuesto Retenido";
            ultraGridColumn57.Header.VisiblePosition = 6;
            appearance21.TextHAlignAsString = "Right";
            ultraGridColumn58.CellAppearance = appearance21;
            ultraGridColumn58.Header.Caption = "Concepto de Retención";
            ultraGridColumn58.Header.VisiblePosition = 7;
            appearance22.TextHAlignAsString = "Right";
            ultraGridColumn85.CellAppearance = appearance22;
            ultraGridColumn85.Header.Caption = "Numero de Comprobante";
            ultraGridColumn85.Header.VisiblePosition = 8;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn85});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGrid1.Location = new System.Drawing.Point(2, 283);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(412, 171);
            this.ultraGrid1.TabIndex = 8;
            this.ultraGrid1.Text = "ultraGrid1";
            // 
            // dsRetenciones1
            // 
            this.dsRetenciones1.DataSetName = "dsRetenciones";
            this.dsRetenciones1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmReporteExportacionDETComprobantesISR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 271);
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.cmdExportar);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdImprimir);
            this.MaximumSize = new System.Drawing.Size(430, 309);
            this.Name = "frmReporteExportacionDETComprobantesISR";
            this.Text = "Reporte para el DET de Retenciones ISR";
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTipoP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDeclaracion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRetenciones1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
