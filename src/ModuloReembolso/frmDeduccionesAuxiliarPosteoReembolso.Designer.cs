namespace Galnelin.CuentasxCobrar.ModuloReembolso
{
    partial class frmDeduccionesAuxiliarPosteoReembolso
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concepto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("seleccionada");
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoempleado");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem24 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem25 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem27 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem28 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmDeduccionesAuxiliarPosteoReembolso));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtMontoTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.OpcionDeducirPor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.OpTipoDeduccion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbDeducir = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtPeriodo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCodigoEmpleado = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cbxInicioPago = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNombreEmpleado = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbMotivoDeduccion = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbxFecha = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.cmdPostearDeduccion = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.txtIdDeduccion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            ((global::System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.OpcionDeducirPor)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.OpTipoDeduccion)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbDeducir)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtPeriodo)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbCodigoEmpleado)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbxInicioPago)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtNombreEmpleado)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbMotivoDeduccion)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbxFecha)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtIdDeduccion)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Appearance = appearance3;
            this.ultraGroupBox1.Controls.Add(this.txtIdDeduccion);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox1.Controls.Add(this.grDetalle);
            this.ultraGroupBox1.Controls.Add(this.txtMontoTotal);
            this.ultraGroupBox1.Controls.Add(this.OpcionDeducirPor);
            this.ultraGroupBox1.Controls.Add(this.OpTipoDeduccion);
            this.ultraGroupBox1.Controls.Add(this.cmbSucursal);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.cmbDeducir);
            this.ultraGroupBox1.Controls.Add(this.txtPeriodo);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.cmbCodigoEmpleado);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.cbxInicioPago);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.txtNombreEmpleado);
            this.ultraGroupBox1.Controls.Add(this.cmbMotivoDeduccion);
            this.ultraGroupBox1.Controls.Add(this.cbxFecha);
            this.ultraGroupBox1.Location = new System.Drawing.Point(102, 4);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(521, 312);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // grDetalle
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grDetalle.DisplayLayout.Appearance = appearance10;
            this.grDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn4.Header.Caption = "Concepto";
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Width = 376;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn5.Header.Caption = "Seleccionada";
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn5.Width = 107;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5});
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grDetalle.Location = new System.Drawing.Point(10, 171);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(504, 134);
            this.grDetalle.TabIndex = 8;
            this.grDetalle.Text = "Deducir por";
            this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
            // 
            // txtMontoTotal
            // 
            this.txtMontoTotal.Location = new System.Drawing.Point(131, 88);
            this.txtMontoTotal.MinValue = 0;
            this.txtMontoTotal.Name = "txtMontoTotal";
            this.txtMontoTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtMontoTotal.Size = new System.Drawing.Size(121, 21);
            this.txtMontoTotal.TabIndex = 2;
            this.txtMontoTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMontoTotal_KeyDown);
            // 
            // OpcionDeducirPor
            // 
            this.OpcionDeducirPor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = 1;
            valueListItem3.DisplayText = "Salario Normal";
            valueListItem4.DataValue = 2;
            valueListItem4.DisplayText = "Salario Adicional";
            this.OpcionDeducirPor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.OpcionDeducirPor.Location = new System.Drawing.Point(401, 133);
            this.OpcionDeducirPor.Name = "OpcionDeducirPor";
            this.OpcionDeducirPor.Size = new System.Drawing.Size(113, 21);
            this.OpcionDeducirPor.TabIndex = 7;
            this.OpcionDeducirPor.ValueChanged += new System.EventHandler(this.OpcionDeducirPor_ValueChanged);
            this.OpcionDeducirPor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpcionDeducirPor_KeyDown);
            // 
            // OpTipoDeduccion
            // 
            this.OpTipoDeduccion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Prestamos";
            valueListItem6.DataValue = 2;
            valueListItem6.DisplayText = "Anticipos";
            valueListItem7.DataValue = 7;
            valueListItem7.DisplayText = "Gastos de Viaje";
            this.OpTipoDeduccion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.OpTipoDeduccion.Location = new System.Drawing.Point(131, 133);
            this.OpTipoDeduccion.Name = "OpTipoDeduccion";
            this.OpTipoDeduccion.Size = new System.Drawing.Size(121, 21);
            this.OpTipoDeduccion.TabIndex = 6;
            this.OpTipoDeduccion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpTipoDeduccion_KeyDown);
            // 
            // cmbSucursal
            // 
            this.cmbSucursal.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn23.Header.Caption = "Sucursal";
            ultraGridColumn23.Header.VisiblePosition = 0;
            ultraGridColumn23.Width = 50;
            ultraGridColumn24.Header.Caption = "Descripcion";
            ultraGridColumn24.Header.VisiblePosition = 1;
            ultraGridColumn24.Width = 300;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn23,
            ultraGridColumn24});
            this.cmbSucursal.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.cmbSucursal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbSucursal.Location = new System.Drawing.Point(131, 10);
            this.cmbSucursal.Name = "cmbSucursal";
            this.cmbSucursal.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbSucursal.Size = new System.Drawing.Size(277, 22);
            this.cmbSucursal.TabIndex = 0;
            this.cmbSucursal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSucursal_KeyDown);
            this.cmbSucursal.ValueChanged += new System.EventHandler(this.cmbSucursal_ValueChanged);
            // 
            // ultraLabel3
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.TextHAlignAsString = "Left";
            this.ultraLabel3.Appearance = appearance11;
            this.ultraLabel3.Location = new System.Drawing.Point(10, 14);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel3.TabIndex = 98;
            this.ultraLabel3.Text = "Sucursal:";
            // 
            // ultraLabel1
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance12;
            this.ultraLabel1.Location = new System.Drawing.Point(9, 36);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(97, 14);
            this.ultraLabel1.TabIndex = 70;
            this.ultraLabel1.Text = "Codigo Empleado:";
            // 
            // ultraLabel4
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.TextHAlignAsString = "Left";
            this.ultraLabel4.Appearance = appearance24;
            this.ultraLabel4.Location = new System.Drawing.Point(9, 92);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(124, 14);
            this.ultraLabel4.TabIndex = 76;
            this.ultraLabel4.Text = "Monto Total Deduccion:";
            // 
            // cmbDeducir
            // 
            valueListItem24.DataValue = ((short)(1));
            valueListItem24.DisplayText = "Salario Normal";
            valueListItem25.DataValue = ((short)(2));
            valueListItem25.DisplayText = "Salario Adicional";
            this.cmbDeducir.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem24,
            valueListItem25});
            this.cmbDeducir.Location = new System.Drawing.Point(492, 14);
            this.cmbDeducir.Name = "cmbDeducir";
            this.cmbDeducir.Size = new System.Drawing.Size(21, 21);
            this.cmbDeducir.TabIndex = 96;
            this.cmbDeducir.Visible = false;
            // 
            // txtPeriodo
            // 
            this.txtPeriodo.Location = new System.Drawing.Point(401, 88);
            this.txtPeriodo.MinValue = 0;
            this.txtPeriodo.Name = "txtPeriodo";
            this.txtPeriodo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtPeriodo.Size = new System.Drawing.Size(113, 21);
            this.txtPeriodo.TabIndex = 3;
            this.txtPeriodo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPeriodo_KeyDown);
            // 
            // ultraLabel5
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.TextHAlignAsString = "Left";
            this.ultraLabel5.Appearance = appearance20;
            this.ultraLabel5.Location = new System.Drawing.Point(293, 95);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel5.TabIndex = 77;
            this.ultraLabel5.Text = "Monto Por Periodo:";
            // 
            // ultraLabel7
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            appearance21.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance21;
            this.ultraLabel7.Location = new System.Drawing.Point(8, 115);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(89, 14);
            this.ultraLabel7.TabIndex = 75;
            this.ultraLabel7.Text = "Fecha Otorgado:";
            // 
            // cmbCodigoEmpleado
            // 
            this.cmbCodigoEmpleado.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn25.Header.Caption = "Codigo Empleado";
            ultraGridColumn25.Header.VisiblePosition = 0;
            ultraGridColumn26.Header.Caption = "Nombre Empleado";
            ultraGridColumn26.Header.VisiblePosition = 1;
            ultraGridColumn26.Width = 300;
            ultraGridBand12.Columns.AddRange(new object[] {
            ultraGridColumn25,
            ultraGridColumn26});
            this.cmbCodigoEmpleado.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.cmbCodigoEmpleado.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbCodigoEmpleado.Location = new System.Drawing.Point(131, 34);
            this.cmbCodigoEmpleado.Name = "cmbCodigoEmpleado";
            this.cmbCodigoEmpleado.NullText = "( F2 para Buscar )";
            this.cmbCodigoEmpleado.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbCodigoEmpleado.Size = new System.Drawing.Size(121, 20);
            this.cmbCodigoEmpleado.TabIndex = 1;
            this.cmbCodigoEmpleado.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCodigoEmpleado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCodigoEmpleado_KeyDown);
            this.cmbCodigoEmpleado.ValueChanged += new System.EventHandler(this.cmbCodigoEmpleado_ValueChanged);
            // 
            // ultraLabel8
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Appearance = appearance28;
            this.ultraLabel8.Location = new System.Drawing.Point(10, 135);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(113, 19);
            this.ultraLabel8.TabIndex = 102;
            this.ultraLabel8.Text = "Motivo Deducción:";
            // 
            // ultraLabel2
            // 
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance29;
            this.ultraLabel2.Location = new System.Drawing.Point(268, 137);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(89, 14);
            this.ultraLabel2.TabIndex = 101;
            this.ultraLabel2.Text = "Deducir por:";
            // 
            // cbxInicioPago
            // 
            this.cbxInicioPago.Location = new System.Drawing.Point(401, 112);
            this.cbxInicioPago.Name = "cbxInicioPago";
            this.cbxInicioPago.Size = new System.Drawing.Size(113, 19);
            this.cbxInicioPago.TabIndex = 5;
            this.cbxInicioPago.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxInicioPago.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxInicioPago_KeyDown);
            // 
            // ultraLabel6
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            appearance35.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance35;
            this.ultraLabel6.Location = new System.Drawing.Point(289, 117);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel6.TabIndex = 78;
            this.ultraLabel6.Text = "Primer Pago En:";
            // 
            // txtNombreEmpleado
            // 
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNombreEmpleado.Appearance = appearance8;
            this.txtNombreEmpleado.Enabled = false;
            this.txtNombreEmpleado.Location = new System.Drawing.Point(131, 58);
            this.txtNombreEmpleado.Name = "txtNombreEmpleado";
            this.txtNombreEmpleado.ReadOnly = true;
            this.txtNombreEmpleado.Size = new System.Drawing.Size(383, 19);
            this.txtNombreEmpleado.TabIndex = 73;
            this.txtNombreEmpleado.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // cmbMotivoDeduccion
            // 
            valueListItem15.DataValue = ((short)(1));
            valueListItem15.DisplayText = "Prestamo";
            valueListItem17.DataValue = ((short)(2));
            valueListItem17.DisplayText = "Anticipos";
            valueListItem26.DataValue = ((short)(3));
            valueListItem26.DisplayText = "Impto. Vecinal";
            valueListItem27.DataValue = ((short)(4));
            valueListItem27.DisplayText = "ISR";
            valueListItem28.DataValue = ((short)(5));
            valueListItem28.DisplayText = "Pagos a Terceros";
            this.cmbMotivoDeduccion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem17,
            valueListItem26,
            valueListItem27,
            valueListItem28});
            this.cmbMotivoDeduccion.Location = new System.Drawing.Point(468, 14);
            this.cmbMotivoDeduccion.Name = "cmbMotivoDeduccion";
            this.cmbMotivoDeduccion.Size = new System.Drawing.Size(21, 21);
            this.cmbMotivoDeduccion.TabIndex = 97;
            this.cmbMotivoDeduccion.Visible = false;
            // 
            // cbxFecha
            // 
            this.cbxFecha.Location = new System.Drawing.Point(131, 111);
            this.cbxFecha.Name = "cbxFecha";
            this.cbxFecha.Size = new System.Drawing.Size(121, 19);
            this.cbxFecha.TabIndex = 4;
            this.cbxFecha.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cbxFecha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxFecha_KeyDown);
            // 
            // cmdLimpiar
            // 
            this.cmdLimpiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.cmdLimpiar.Appearance = appearance7;
            this.cmdLimpiar.Location = new System.Drawing.Point(389, 321);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(115, 41);
            this.cmdLimpiar.TabIndex = 2;
            this.cmdLimpiar.Text = "Limpiar [ F11 ]";
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // cmdPostearDeduccion
            // 
            this.cmdPostearDeduccion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.Image = ((object)(resources.GetObject("appearance12.Image")));
            this.cmdPostearDeduccion.Appearance = appearance1;
            this.cmdPostearDeduccion.Location = new System.Drawing.Point(270, 321);
            this.cmdPostearDeduccion.Name = "cmdPostearDeduccion";
            this.cmdPostearDeduccion.Size = new System.Drawing.Size(115, 41);
            this.cmdPostearDeduccion.TabIndex = 1;
            this.cmdPostearDeduccion.Text = "Aceptar [ F9 ]";
            this.cmdPostearDeduccion.Click += new System.EventHandler(this.cmdPostearDeduccion_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.Image = ((object)(resources.GetObject("appearance13.Image")));
            this.cmdCancelar.Appearance = appearance2;
            this.cmdCancelar.Location = new System.Drawing.Point(508, 321);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(115, 41);
            this.cmdCancelar.TabIndex = 3;
            this.cmdCancelar.Text = "Cancelar [ F12 ]";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(252)))), ((int)(((byte)(214)))));
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPictureBox1.Appearance = appearance13;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(3, 4);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(93, 358);
            this.ultraPictureBox1.TabIndex = 106;
            // 
            // txtIdDeduccion
            // 
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtIdDeduccion.Appearance = appearance14;
            this.txtIdDeduccion.Enabled = false;
            this.txtIdDeduccion.Location = new System.Drawing.Point(440, 11);
            this.txtIdDeduccion.Name = "txtIdDeduccion";
            this.txtIdDeduccion.ReadOnly = true;
            this.txtIdDeduccion.Size = new System.Drawing.Size(73, 19);
            this.txtIdDeduccion.TabIndex = 103;
            this.txtIdDeduccion.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraLabel9
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.TextHAlignAsString = "Left";
            this.ultraLabel9.Appearance = appearance9;
            this.ultraLabel9.Location = new System.Drawing.Point(415, 14);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel9.TabIndex = 104;
            this.ultraLabel9.Text = "ID#";
            // 
            // frmDeduccionesAuxiliarPosteoReembolso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 366);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.cmdLimpiar);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.cmdPostearDeduccion);
            this.Controls.Add(this.cmdCancelar);
            this.MaximizeBox = false;
            this.Name = "frmDeduccionesAuxiliarPosteoReembolso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auxiliar de Posteo de Deducciones";
            ((global::System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.OpcionDeducirPor)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.OpTipoDeduccion)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbDeducir)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtPeriodo)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbCodigoEmpleado)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbxInicioPago)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtNombreEmpleado)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbMotivoDeduccion)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbxFecha)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtIdDeduccion)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbDeducir;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMotivoDeduccion;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private Infragistics.Win.Misc.UltraButton cmdPostearDeduccion;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;

        public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoTotal;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPeriodo;
        public Infragistics.Win.UltraWinGrid.UltraCombo cmbCodigoEmpleado;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreEmpleado;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor OpTipoDeduccion;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor OpcionDeducirPor;
        public Infragistics.Win.UltraWinGrid.UltraCombo cmbSucursal;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbxInicioPago;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbxFecha;
        public Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtIdDeduccion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
    }
}
