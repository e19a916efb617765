using System;
using Infragistics.Win.UltraWinEditors;
namespace Galnelin.CuentasxCobrar.ModuloReembolso
{
    partial class cDetalleDeducciones
    {

        private Devart.Data.PostgreSql.PgSqlConnection psConnection = null;
        

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tipo_deducciones", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodeduccion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DetalleDeducciones", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("detalleid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoempleado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombreempleado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto_total_deduccion");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto_x_periodo");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo_deduccion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("formulariodeducciones");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("seleccionada", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Modificar", 1);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.cmbDeducciones = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsDatosReembolso1 = new Galnelin.Core.CuentasxCobrar.ReembolsoModulo.dsDatosReembolso();
            this.chkEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmdEliminar = new Infragistics.Win.Misc.UltraButton();
            this.cmdAgregarNuevo = new Infragistics.Win.Misc.UltraButton();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeducciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDatosReembolso1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbDeducciones
            // 
            this.cmbDeducciones.CheckedListSettings.CheckStateMember = "";
            this.cmbDeducciones.DataMember = "tipo_deducciones";
            this.cmbDeducciones.DataSource = this.dsDatosReembolso1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.cmbDeducciones.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbDeducciones.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.cmbDeducciones.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmbDeducciones.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmbDeducciones.DisplayMember = "descripcion";
            this.cmbDeducciones.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbDeducciones.Location = new System.Drawing.Point(137, 131);
            this.cmbDeducciones.Name = "cmbDeducciones";
            this.cmbDeducciones.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbDeducciones.Size = new System.Drawing.Size(100, 22);
            this.cmbDeducciones.TabIndex = 9;
            this.cmbDeducciones.ValueMember = "tipodeduccion";
            this.cmbDeducciones.Visible = false;
            // 
            // dsDatosReembolso1
            // 
            this.dsDatosReembolso1.DataSetName = "dsDatosReembolso";
            this.dsDatosReembolso1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // chkEditor
            // 
            this.chkEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.chkEditor.Location = new System.Drawing.Point(445, 8);
            this.chkEditor.Name = "chkEditor";
            this.chkEditor.Size = new System.Drawing.Size(250, 20);
            this.chkEditor.TabIndex = 8;
            this.chkEditor.Text = "Seleccionar / Deseleccionar Todas las Filas";
            this.chkEditor.Click += new System.EventHandler(this.chkEditor_CheckedChanged);
            this.chkEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Evento_KeyDown);
            // 
            // cmdEliminar
            // 
            appearance5.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.delete2;
            this.cmdEliminar.Appearance = appearance5;
            this.cmdEliminar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.cmdEliminar.Location = new System.Drawing.Point(182, 1);
            this.cmdEliminar.Name = "cmdEliminar";
            this.cmdEliminar.Size = new System.Drawing.Size(130, 30);
            this.cmdEliminar.TabIndex = 7;
            this.cmdEliminar.Text = "Eliminar Registro(s)";
            this.cmdEliminar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdEliminar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdEliminar.Click += new System.EventHandler(this.cmdEliminar_Click);
            this.cmdEliminar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Evento_KeyDown);
            // 
            // cmdAgregarNuevo
            // 
            appearance6.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.add;
            this.cmdAgregarNuevo.Appearance = appearance6;
            this.cmdAgregarNuevo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.cmdAgregarNuevo.Location = new System.Drawing.Point(3, 1);
            this.cmdAgregarNuevo.Name = "cmdAgregarNuevo";
            this.cmdAgregarNuevo.Size = new System.Drawing.Size(173, 30);
            this.cmdAgregarNuevo.TabIndex = 6;
            this.cmdAgregarNuevo.Text = "Agregar Nuevo [ Ctrl + D ]";
            this.cmdAgregarNuevo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdAgregarNuevo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdAgregarNuevo.Click += new System.EventHandler(this.cmdAgregarNuevo_Click);
            this.cmdAgregarNuevo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Evento_KeyDown);
            // 
            // grdDetalle
            // 
            this.grdDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetalle.DataMember = "DetalleDeducciones";
            this.grdDetalle.DataSource = this.dsDatosReembolso1;
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Appearance = appearance7;
            this.grdDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "#";
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(26, 0);
            ultraGridColumn3.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Width = 71;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(20, 0);
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn5.Header.Caption = "Nombre de Empleado";
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(326, 0);
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance8.TextHAlignAsString = "Right";
            ultraGridColumn6.CellAppearance = appearance8;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn6.Format = "Lps #,##0.00";
            ultraGridColumn6.Header.Caption = "Total Deducción";
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(92, 0);
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance9.TextHAlignAsString = "Right";
            ultraGridColumn7.CellAppearance = appearance9;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn7.Format = "Lps #,##0.00";
            ultraGridColumn7.Header.Caption = "Cuota";
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn8.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn8.EditorComponent = this.cmbDeducciones;
            ultraGridColumn8.Header.Caption = "Tipo de Deducción";
            ultraGridColumn8.Header.VisiblePosition = 5;
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(102, 0);
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn9.Header.VisiblePosition = 6;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn10.DataType = typeof(bool);
            ultraGridColumn10.DefaultCellValue = false;
            ultraGridColumn10.Header.Caption = "";
            ultraGridColumn10.Header.CheckBoxAlignment = Infragistics.Win.UltraWinGrid.HeaderCheckBoxAlignment.Center;
            ultraGridColumn10.Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.RowsCollection;
            ultraGridColumn10.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn10.Header.VisiblePosition = 7;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(20, 0);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            appearance10.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.application_edit;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn11.CellAppearance = appearance10;
            appearance11.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.application_edit;
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn11.CellButtonAppearance = appearance11;
            ultraGridColumn11.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn11.DefaultCellValue = "";
            ultraGridColumn11.Header.VisiblePosition = 8;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(43, 0);
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridBand2.SummaryFooterCaption = "Totales";
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance12;
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance13;
            this.grdDetalle.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdDetalle.Location = new System.Drawing.Point(3, 33);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(703, 207);
            this.grdDetalle.TabIndex = 5;
            this.grdDetalle.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_ClickCellButton);
            this.grdDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetalle_KeyDown);
            // 
            // cDetalleDeducciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbDeducciones);
            this.Controls.Add(this.chkEditor);
            this.Controls.Add(this.cmdEliminar);
            this.Controls.Add(this.cmdAgregarNuevo);
            this.Controls.Add(this.grdDetalle);
            this.Name = "cDetalleDeducciones";
            this.Size = new System.Drawing.Size(709, 241);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDeducciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDatosReembolso1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Galnelin.Core.CuentasxCobrar.ReembolsoModulo.dsDatosReembolso dsDatosReembolso1;
        private UltraCheckEditor chkEditor;
        private Infragistics.Win.Misc.UltraButton cmdEliminar;
        private Infragistics.Win.Misc.UltraButton cmdAgregarNuevo;
        public Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbDeducciones;

    }
}
