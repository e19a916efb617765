namespace Galnelin.CuentasxCobrar.ChequeReembolso
{
    partial class frmDetalleChequeReembolso
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tiposdocumentos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DetalleReembolso_Anterior", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn186 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("detalleid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn187 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproveedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn188 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombreproveedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn189 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn190 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn191 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn192 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototalcompra");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn193 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototalisv");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn194 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montograntotal");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtValorCheque = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPosteadoPor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroReembolso = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdTiposDocumentos = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsDatosReembolso1 = new Galnelin.Core.CuentasxCobrar.ReembolsoModulo.dsDatosReembolso();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosteadoPor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroReembolso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdTiposDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDatosReembolso1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.txtValorCheque);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.txtPosteadoPor);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.txtNumeroReembolso);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(5, 1);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(830, 48);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Encabezado Reembolso:";
            // 
            // txtValorCheque
            // 
            this.txtValorCheque.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValorCheque.Location = new System.Drawing.Point(695, 20);
            this.txtValorCheque.Name = "txtValorCheque";
            this.txtValorCheque.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtValorCheque.ReadOnly = true;
            this.txtValorCheque.Size = new System.Drawing.Size(126, 21);
            this.txtValorCheque.TabIndex = 2;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel2.Location = new System.Drawing.Point(608, 24);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(85, 18);
            this.ultraLabel2.TabIndex = 6;
            this.ultraLabel2.Text = "Saldo Cheque:";
            // 
            // txtPosteadoPor
            // 
            this.txtPosteadoPor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPosteadoPor.Location = new System.Drawing.Point(370, 19);
            this.txtPosteadoPor.Name = "txtPosteadoPor";
            this.txtPosteadoPor.ReadOnly = true;
            this.txtPosteadoPor.Size = new System.Drawing.Size(126, 21);
            this.txtPosteadoPor.TabIndex = 1;
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel3.Location = new System.Drawing.Point(294, 23);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(85, 18);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Posteado Por:";
            // 
            // txtNumeroReembolso
            // 
            this.txtNumeroReembolso.Location = new System.Drawing.Point(102, 21);
            this.txtNumeroReembolso.Name = "txtNumeroReembolso";
            this.txtNumeroReembolso.NullText = "(Nuevo Reembolso)";
            appearance2.ForeColor = System.Drawing.Color.Red;
            this.txtNumeroReembolso.NullTextAppearance = appearance2;
            this.txtNumeroReembolso.ReadOnly = true;
            this.txtNumeroReembolso.Size = new System.Drawing.Size(160, 21);
            this.txtNumeroReembolso.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(24, 25);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(88, 18);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "#Reembolso:";
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.cancel;
            this.cmdCancelar.Appearance = appearance3;
            this.cmdCancelar.Location = new System.Drawing.Point(725, 270);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(110, 43);
            this.cmdCancelar.TabIndex = 3;
            this.cmdCancelar.Text = "&Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.accept;
            this.cmdAceptar.Appearance = appearance4;
            this.cmdAceptar.Location = new System.Drawing.Point(463, 270);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(150, 43);
            this.cmdAceptar.TabIndex = 1;
            this.cmdAceptar.Text = "&Aceptar y Continuar Cheque";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // cmdNuevo
            // 
            this.cmdNuevo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.page_white2;
            this.cmdNuevo.Appearance = appearance5;
            this.cmdNuevo.Location = new System.Drawing.Point(614, 270);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(110, 43);
            this.cmdNuevo.TabIndex = 2;
            this.cmdNuevo.Text = "&Limpiar Detalle";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            // 
            // cmdTiposDocumentos
            // 
            this.cmdTiposDocumentos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdTiposDocumentos.CheckedListSettings.CheckStateMember = "";
            this.cmdTiposDocumentos.DataMember = "tiposdocumentos";
            this.cmdTiposDocumentos.DataSource = this.dsDatosReembolso1;
            ultraGridColumn12.Header.VisiblePosition = 0;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn12});
            this.cmdTiposDocumentos.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cmdTiposDocumentos.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.cmdTiposDocumentos.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmdTiposDocumentos.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmdTiposDocumentos.DisplayMember = "tipodocumento";
            this.cmdTiposDocumentos.Location = new System.Drawing.Point(5, 281);
            this.cmdTiposDocumentos.Name = "cmdTiposDocumentos";
            this.cmdTiposDocumentos.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmdTiposDocumentos.Size = new System.Drawing.Size(153, 22);
            this.cmdTiposDocumentos.TabIndex = 4;
            this.cmdTiposDocumentos.ValueMember = "tipodocumento";
            this.cmdTiposDocumentos.Visible = false;
            // 
            // dsDatosReembolso1
            // 
            this.dsDatosReembolso1.DataSetName = "dsDatosReembolso";
            this.dsDatosReembolso1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grdDetalle
            // 
            this.grdDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetalle.DataMember = "DetalleReembolso_anterior";
            this.grdDetalle.DataSource = this.dsDatosReembolso1;
            this.grdDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn186.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn186.Header.Caption = "#";
            ultraGridColumn186.Header.VisiblePosition = 0;
            ultraGridColumn186.Hidden = true;
            ultraGridColumn186.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn186.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn186.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(31, 0);
            ultraGridColumn186.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn186.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn186.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn186.Width = 71;
            ultraGridColumn187.Header.Caption = "Código Proveedor";
            ultraGridColumn187.Header.VisiblePosition = 1;
            ultraGridColumn187.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn187.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn187.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(58, 0);
            ultraGridColumn187.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn187.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn188.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn188.Header.Caption = "Nombre del Proveedor";
            ultraGridColumn188.Header.TextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            ultraGridColumn188.Header.VisiblePosition = 6;
            ultraGridColumn188.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn188.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn188.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(213, 0);
            ultraGridColumn188.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn188.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn188.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn189.Header.Caption = "Numero Documento";
            ultraGridColumn189.Header.VisiblePosition = 2;
            ultraGridColumn189.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn189.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn189.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(96, 0);
            ultraGridColumn189.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn189.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn189.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn189.Width = 128;
            ultraGridColumn190.Header.Caption = "Fecha Documento";
            ultraGridColumn190.Header.VisiblePosition = 3;
            ultraGridColumn190.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn190.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn190.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(85, 0);
            ultraGridColumn190.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn190.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn190.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn190.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownCalendar;
            ultraGridColumn190.Width = 105;
            ultraGridColumn191.EditorComponent = this.cmdTiposDocumentos;
            ultraGridColumn191.Header.Caption = "Tipo Documento";
            ultraGridColumn191.Header.VisiblePosition = 4;
            ultraGridColumn191.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn191.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn191.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(88, 0);
            ultraGridColumn191.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
            ultraGridColumn191.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn191.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn191.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn191.Width = 116;
            appearance1.TextHAlignAsString = "Right";
            ultraGridColumn192.CellAppearance = appearance1;
            ultraGridColumn192.Format = "#,##0.00";
            ultraGridColumn192.Header.Caption = "SubTotal";
            ultraGridColumn192.Header.VisiblePosition = 5;
            ultraGridColumn192.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn192.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn192.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn192.RowLayoutColumnInfo.SpanY = 2;
            appearance6.TextHAlignAsString = "Right";
            ultraGridColumn193.CellAppearance = appearance6;
            ultraGridColumn193.Format = "#,##0.00";
            ultraGridColumn193.Header.Caption = "ISV";
            ultraGridColumn193.Header.VisiblePosition = 7;
            ultraGridColumn193.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn193.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn193.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn193.RowLayoutColumnInfo.SpanY = 2;
            appearance7.TextHAlignAsString = "Right";
            ultraGridColumn194.CellAppearance = appearance7;
            ultraGridColumn194.Format = "#,##0.00";
            ultraGridColumn194.Header.Caption = "Total";
            ultraGridColumn194.Header.VisiblePosition = 8;
            ultraGridColumn194.RowLayoutColumnInfo.OriginX = 14;
            ultraGridColumn194.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn194.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn194.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn186,
            ultraGridColumn187,
            ultraGridColumn188,
            ultraGridColumn189,
            ultraGridColumn190,
            ultraGridColumn191,
            ultraGridColumn192,
            ultraGridColumn193,
            ultraGridColumn194});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance8;
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance9;
            this.grdDetalle.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grdDetalle.Location = new System.Drawing.Point(5, 55);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(830, 215);
            this.grdDetalle.TabIndex = 0;
            this.grdDetalle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_AfterCellUpdate);
            this.grdDetalle.Enter += new System.EventHandler(this.grdDetalle_Enter);
            this.grdDetalle.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.grdDetalle_BeforeCellDeactivate);
            this.grdDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetalle_KeyDown);
            this.grdDetalle.AfterCellActivate += new System.EventHandler(this.grdDetalle_AfterCellActivate);
            this.grdDetalle.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdDetalle_BeforeRowUpdate);
            this.grdDetalle.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdDetalle_BeforeCellUpdate);
            // 
            // frmDetalleChequeReembolso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 316);
            this.Controls.Add(this.cmdNuevo);
            this.Controls.Add(this.cmdTiposDocumentos);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.grdDetalle);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "frmDetalleChequeReembolso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formulario de Detalle de Cheque de Reembolso";
            this.Load += new System.EventHandler(this.frmDetalleChequeReembolso_Load);
            this.Activated += new System.EventHandler(this.frmDetalleChequeReembolso_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPosteadoPor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroReembolso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdTiposDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDatosReembolso1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private Infragistics.Win.Misc.UltraButton cmdAceptar;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroReembolso;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPosteadoPor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Galnelin.Core.CuentasxCobrar.ReembolsoModulo.dsDatosReembolso dsDatosReembolso1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmdTiposDocumentos;
        private Infragistics.Win.Misc.UltraButton cmdNuevo;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtValorCheque;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        public Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
    }
}
