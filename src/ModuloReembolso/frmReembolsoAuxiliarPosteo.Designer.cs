namespace Galnelin.CuentasxCobrar.ModuloReembolso
{
    partial class frmReembolsoAuxiliarPosteo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comprobanteid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("proveedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechahoraemision");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montoretenido");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReembolsoAuxiliarPosteo));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCodigoProveedor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNombreProveedor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNumeroDocumento = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbFechaDocumento = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbTipoDocumento = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtSubTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtISV = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtDetalleID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDetalleID = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtPorcentajeRetencion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroDocumentoComprobante = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbFechaEmision = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMontoRetenidoComprobante = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNombreProveedorComprobante = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdCrearNuevoComprobanteISR = new Infragistics.Win.Misc.UltraButton();
            this.cmbListadoComprobantesISRPendientes = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.txtCAI = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1.SuspendLayout();
            this.ultraGroupBox2.SuspendLayout();
            this.ultraGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(21, 23);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(116, 18);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Código:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(21, 45);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(116, 18);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Nombre:";
            // 
            // ultraLabel3
            // 
            appearance1.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance1;
            this.ultraLabel3.Location = new System.Drawing.Point(0, 20);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(142, 18);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Número de Documento:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(344, 23);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(142, 18);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Fecha de Documento:";
            // 
            // ultraLabel5
            // 
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance2;
            this.ultraLabel5.Location = new System.Drawing.Point(21, 44);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(121, 18);
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "Tipo de Documento:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(344, 97);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(125, 18);
            this.ultraLabel6.TabIndex = 5;
            this.ultraLabel6.Text = "Sub-total:";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(344, 120);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(125, 18);
            this.ultraLabel7.TabIndex = 6;
            this.ultraLabel7.Text = "Impuesto sobre Ventas:";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(344, 143);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(125, 18);
            this.ultraLabel8.TabIndex = 7;
            this.ultraLabel8.Text = "Total:";
            // 
            // txtCodigoProveedor
            // 
            this.txtCodigoProveedor.Location = new System.Drawing.Point(74, 20);
            this.txtCodigoProveedor.Name = "txtCodigoProveedor";
            this.txtCodigoProveedor.NullText = "( F2 para Buscar )";
            this.txtCodigoProveedor.Size = new System.Drawing.Size(153, 21);
            this.txtCodigoProveedor.TabIndex = 0;
            this.txtCodigoProveedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoProveedor_KeyDown);
            this.txtCodigoProveedor.Validating += new System.ComponentModel.CancelEventHandler(this.txtCodigoProveedor_Validating);
            // 
            // txtNombreProveedor
            // 
            this.txtNombreProveedor.Location = new System.Drawing.Point(74, 43);
            this.txtNombreProveedor.Name = "txtNombreProveedor";
            this.txtNombreProveedor.ReadOnly = true;
            this.txtNombreProveedor.Size = new System.Drawing.Size(495, 21);
            this.txtNombreProveedor.TabIndex = 1;
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroDocumento.Location = new System.Drawing.Point(146, 17);
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.Size = new System.Drawing.Size(113, 21);
            this.txtNumeroDocumento.TabIndex = 0;
            this.txtNumeroDocumento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroDocumento_KeyDown);
            // 
            // cmbFechaDocumento
            // 
            this.cmbFechaDocumento.DateButtons.Add(dateButton1);
            this.cmbFechaDocumento.Location = new System.Drawing.Point(469, 18);
            this.cmbFechaDocumento.Name = "cmbFechaDocumento";
            this.cmbFechaDocumento.NonAutoSizeHeight = 21;
            this.cmbFechaDocumento.Size = new System.Drawing.Size(100, 21);
            this.cmbFechaDocumento.TabIndex = 1;
            this.cmbFechaDocumento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaDocumento_KeyDown);
            // 
            // cmbTipoDocumento
            // 
            this.cmbTipoDocumento.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "FACTURA";
            this.cmbTipoDocumento.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
            this.cmbTipoDocumento.Location = new System.Drawing.Point(146, 40);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.Size = new System.Drawing.Size(423, 21);
            this.cmbTipoDocumento.TabIndex = 2;
            this.cmbTipoDocumento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTipoDocumento_KeyDown);
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.Location = new System.Drawing.Point(469, 94);
            this.txtSubTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtSubTotal.Size = new System.Drawing.Size(100, 21);
            this.txtSubTotal.TabIndex = 3;
            this.txtSubTotal.ValueChanged += new System.EventHandler(this.txtSubTotal_ValueChanged);
            this.txtSubTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSubTotal_KeyDown);
            // 
            // txtISV
            // 
            this.txtISV.Location = new System.Drawing.Point(469, 118);
            this.txtISV.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtISV.Name = "txtISV";
            this.txtISV.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtISV.Size = new System.Drawing.Size(100, 21);
            this.txtISV.TabIndex = 4;
            this.txtISV.ValueChanged += new System.EventHandler(this.ultraNumericEditor2_ValueChanged);
            this.txtISV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtISV_KeyDown);
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(469, 141);
            this.txtTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(100, 21);
            this.txtTotal.TabIndex = 5;
            this.txtTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotal_KeyDown);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.txtDetalleID);
            this.ultraGroupBox1.Controls.Add(this.lblDetalleID);
            this.ultraGroupBox1.Controls.Add(this.txtCodigoProveedor);
            this.ultraGroupBox1.Controls.Add(this.txtNombreProveedor);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Location = new System.Drawing.Point(117, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(586, 73);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Datos Proveedor:";
            // 
            // txtDetalleID
            // 
            this.txtDetalleID.Location = new System.Drawing.Point(481, 20);
            this.txtDetalleID.Name = "txtDetalleID";
            this.txtDetalleID.ReadOnly = true;
            this.txtDetalleID.Size = new System.Drawing.Size(88, 21);
            this.txtDetalleID.TabIndex = 3;
            this.txtDetalleID.Visible = false;
            // 
            // lblDetalleID
            // 
            this.lblDetalleID.Location = new System.Drawing.Point(409, 24);
            this.lblDetalleID.Name = "lblDetalleID";
            this.lblDetalleID.Size = new System.Drawing.Size(66, 18);
            this.lblDetalleID.TabIndex = 2;
            this.lblDetalleID.Text = "Detalle ID:";
            this.lblDetalleID.Visible = false;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.txtCAI);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox2.Controls.Add(this.cmbFechaDocumento);
            this.ultraGroupBox2.Controls.Add(this.cmbTipoDocumento);
            this.ultraGroupBox2.Controls.Add(this.txtTotal);
            this.ultraGroupBox2.Controls.Add(this.txtISV);
            this.ultraGroupBox2.Controls.Add(this.txtNumeroDocumento);
            this.ultraGroupBox2.Controls.Add(this.txtSubTotal);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Location = new System.Drawing.Point(117, 82);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(586, 169);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Detalle de Compra";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.txtPorcentajeRetencion);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox3.Controls.Add(this.txtNumeroDocumentoComprobante);
            this.ultraGroupBox3.Controls.Add(this.cmbFechaEmision);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox3.Controls.Add(this.txtMontoRetenidoComprobante);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox3.Controls.Add(this.txtNombreProveedorComprobante);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox3.Controls.Add(this.cmdCrearNuevoComprobanteISR);
            this.ultraGroupBox3.Controls.Add(this.cmbListadoComprobantesISRPendientes);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox3.Location = new System.Drawing.Point(117, 257);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(586, 130);
            this.ultraGroupBox3.TabIndex = 2;
            this.ultraGroupBox3.Text = "Retencion de Impuestos sobre la Renta";
            // 
            // txtPorcentajeRetencion
            // 
            this.txtPorcentajeRetencion.Location = new System.Drawing.Point(347, 102);
            this.txtPorcentajeRetencion.Name = "txtPorcentajeRetencion";
            this.txtPorcentajeRetencion.ReadOnly = true;
            this.txtPorcentajeRetencion.Size = new System.Drawing.Size(40, 21);
            this.txtPorcentajeRetencion.TabIndex = 17;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(334, 105);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(19, 18);
            this.ultraLabel10.TabIndex = 16;
            this.ultraLabel10.Text = "%";
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Location = new System.Drawing.Point(21, 59);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(91, 18);
            this.ultraLabel14.TabIndex = 15;
            this.ultraLabel14.Text = "Fecha Emisión:";
            // 
            // txtNumeroDocumentoComprobante
            // 
            this.txtNumeroDocumentoComprobante.Location = new System.Drawing.Point(146, 102);
            this.txtNumeroDocumentoComprobante.Name = "txtNumeroDocumentoComprobante";
            this.txtNumeroDocumentoComprobante.ReadOnly = true;
            this.txtNumeroDocumentoComprobante.Size = new System.Drawing.Size(165, 21);
            this.txtNumeroDocumentoComprobante.TabIndex = 14;
            // 
            // cmbFechaEmision
            // 
            this.cmbFechaEmision.DateButtons.Add(dateButton2);
            this.cmbFechaEmision.Location = new System.Drawing.Point(146, 56);
            this.cmbFechaEmision.Name = "cmbFechaEmision";
            this.cmbFechaEmision.NonAutoSizeHeight = 21;
            this.cmbFechaEmision.ReadOnly = true;
            this.cmbFechaEmision.Size = new System.Drawing.Size(135, 21);
            this.cmbFechaEmision.TabIndex = 13;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Location = new System.Drawing.Point(21, 107);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(148, 18);
            this.ultraLabel13.TabIndex = 12;
            this.ultraLabel13.Text = "Número de Documento:";
            // 
            // txtMontoRetenidoComprobante
            // 
            this.txtMontoRetenidoComprobante.Location = new System.Drawing.Point(481, 102);
            this.txtMontoRetenidoComprobante.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMontoRetenidoComprobante.Name = "txtMontoRetenidoComprobante";
            this.txtMontoRetenidoComprobante.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtMontoRetenidoComprobante.ReadOnly = true;
            this.txtMontoRetenidoComprobante.Size = new System.Drawing.Size(100, 21);
            this.txtMontoRetenidoComprobante.TabIndex = 11;
            this.txtMontoRetenidoComprobante.ValueChanged += new System.EventHandler(this.ultraNumericEditor1_ValueChanged);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Location = new System.Drawing.Point(393, 105);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(142, 18);
            this.ultraLabel12.TabIndex = 10;
            this.ultraLabel12.Text = "Monto Retenido:";
            // 
            // txtNombreProveedorComprobante
            // 
            this.txtNombreProveedorComprobante.Location = new System.Drawing.Point(146, 79);
            this.txtNombreProveedorComprobante.Name = "txtNombreProveedorComprobante";
            this.txtNombreProveedorComprobante.ReadOnly = true;
            this.txtNombreProveedorComprobante.Size = new System.Drawing.Size(434, 21);
            this.txtNombreProveedorComprobante.TabIndex = 9;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Location = new System.Drawing.Point(21, 83);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(142, 18);
            this.ultraLabel11.TabIndex = 8;
            this.ultraLabel11.Text = "Nombre de Proveedor:";
            // 
            // cmdCrearNuevoComprobanteISR
            // 
            appearance3.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.add;
            this.cmdCrearNuevoComprobanteISR.Appearance = appearance3;
            this.cmdCrearNuevoComprobanteISR.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdCrearNuevoComprobanteISR.Location = new System.Drawing.Point(287, 32);
            this.cmdCrearNuevoComprobanteISR.Name = "cmdCrearNuevoComprobanteISR";
            this.cmdCrearNuevoComprobanteISR.Size = new System.Drawing.Size(293, 22);
            this.cmdCrearNuevoComprobanteISR.TabIndex = 7;
            this.cmdCrearNuevoComprobanteISR.Text = "Crear Nuevo Comprobante de Retención";
            this.cmdCrearNuevoComprobanteISR.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdCrearNuevoComprobanteISR.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCrearNuevoComprobanteISR.Click += new System.EventHandler(this.cmdCrearNuevoComprobanteISR_Click);
            // 
            // cmbListadoComprobantesISRPendientes
            // 
            this.cmbListadoComprobantesISRPendientes.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn1.Header.Caption = "Comprobante ISR#";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.Caption = "Nombre del Proveedor";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 300;
            ultraGridColumn3.Header.Caption = "Fecha de Emisión";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.Caption = "Número de Factura";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.Caption = "Valor Retenido (1% )";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.cmbListadoComprobantesISRPendientes.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbListadoComprobantesISRPendientes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.cmbListadoComprobantesISRPendientes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmbListadoComprobantesISRPendientes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmbListadoComprobantesISRPendientes.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDown;
            this.cmbListadoComprobantesISRPendientes.Location = new System.Drawing.Point(146, 32);
            this.cmbListadoComprobantesISRPendientes.Name = "cmbListadoComprobantesISRPendientes";
            this.cmbListadoComprobantesISRPendientes.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbListadoComprobantesISRPendientes.Size = new System.Drawing.Size(135, 22);
            this.cmbListadoComprobantesISRPendientes.TabIndex = 6;
            this.cmbListadoComprobantesISRPendientes.ValueChanged += new System.EventHandler(this.cmbListadoComprobantesISRPendientes_ValueChanged);
            this.cmbListadoComprobantesISRPendientes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbListadoComprobantesISRPendientes_KeyDown);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(21, 36);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(163, 18);
            this.ultraLabel9.TabIndex = 5;
            this.ultraLabel9.Text = "Comprobante No.";
            // 
            // ultraPictureBox1
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(236)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPictureBox1.Appearance = appearance4;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(4, 3);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(107, 384);
            this.ultraPictureBox1.TabIndex = 6;
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.accept;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdAceptar.Appearance = appearance5;
            this.cmdAceptar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdAceptar.Location = new System.Drawing.Point(391, 393);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(104, 43);
            this.cmdAceptar.TabIndex = 3;
            this.cmdAceptar.Text = "Aceptar [ F9 ]";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            this.cmdAceptar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventoKeyDown);
            // 
            // cmdNuevo
            // 
            this.cmdNuevo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
            appearance18.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance18.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdNuevo.Appearance = appearance18;
            this.cmdNuevo.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdNuevo.Location = new System.Drawing.Point(495, 393);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(104, 43);
            this.cmdNuevo.TabIndex = 4;
            this.cmdNuevo.Text = "Limpiar [ F11 ]";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            this.cmdNuevo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventoKeyDown);
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
            appearance19.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance19.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdSalir.Appearance = appearance19;
            this.cmdSalir.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdSalir.Location = new System.Drawing.Point(599, 393);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(104, 43);
            this.cmdSalir.TabIndex = 5;
            this.cmdSalir.Text = "Salir [ F12 ]";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            this.cmdSalir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventoKeyDown);
            // 
            // txtCAI
            // 
            this.txtCAI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCAI.Location = new System.Drawing.Point(146, 64);
            this.txtCAI.Name = "txtCAI";
            this.txtCAI.Size = new System.Drawing.Size(423, 21);
            this.txtCAI.TabIndex = 8;
            // 
            // ultraLabel15
            // 
            appearance6.TextHAlignAsString = "Right";
            this.ultraLabel15.Appearance = appearance6;
            this.ultraLabel15.Location = new System.Drawing.Point(0, 68);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(142, 18);
            this.ultraLabel15.TabIndex = 9;
            this.ultraLabel15.Text = "CAI:";
            // 
            // frmReembolsoAuxiliarPosteo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 437);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.cmdNuevo);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.ultraGroupBox3);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.MaximizeBox = false;
            this.Name = "frmReembolsoAuxiliarPosteo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auxiliar posteo de Compras / Gastos";
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel lblDetalleID;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtCodigoProveedor;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreProveedor;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroDocumento;
        public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaDocumento;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTipoDocumento;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSubTotal;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtISV;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotal;
        public Infragistics.Win.Misc.UltraButton cmdAceptar;
        public Infragistics.Win.Misc.UltraButton cmdNuevo;
        public Infragistics.Win.Misc.UltraButton cmdSalir;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtDetalleID;
        public Infragistics.Win.Misc.UltraButton cmdCrearNuevoComprobanteISR;
        public Infragistics.Win.UltraWinGrid.UltraCombo cmbListadoComprobantesISRPendientes;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoRetenidoComprobante;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreProveedorComprobante;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroDocumentoComprobante;
        public Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaEmision;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtPorcentajeRetencion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtCAI;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
    }
}
