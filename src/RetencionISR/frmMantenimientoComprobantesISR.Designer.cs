namespace Galnelin.CuentasxCobrar.RetencionISR
{
    partial class frmMantenimientoComprobantesISR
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
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton4 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton5 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMantenimientoComprobantesISR));
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtComprobanteID = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtCodigoProveedor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNombreProveedor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbFechaEmision = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.txtConceptoObservaciones = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMonto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.cmdAnular = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.dtFechaEmisionFactura = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCAI = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.cbxPorcentaje = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtRTN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdModificar = new Infragistics.Win.Misc.UltraButton();
            this.cmbTipoDocumento = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroDocumento = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMontoBaseRetencion = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.lblComprobanteAnulado = new Infragistics.Win.Misc.UltraLabel();
            this.cmdImprimirComprobante = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobanteID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaEmision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoObservaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaEmisionFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCAI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRTN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoBaseRetencion)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(6, 88);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(128, 18);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Codigo de Proveedor:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(6, 112);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(128, 18);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Nombre de Proveedor:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel3.Location = new System.Drawing.Point(445, 85);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(128, 18);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Fecha de Retención:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(6, 242);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(160, 18);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Concepto ú Observaciones:";
            this.ultraLabel4.Click += new System.EventHandler(this.ultraLabel4_Click);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel5.Location = new System.Drawing.Point(495, 164);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(92, 18);
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "Monto a Retener";
            this.ultraLabel5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraLabel5_KeyDown);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(6, 36);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(160, 17);
            this.ultraLabel6.TabIndex = 5;
            this.ultraLabel6.Text = "Numero de Comprobante:";
            // 
            // txtComprobanteID
            // 
            this.txtComprobanteID.Location = new System.Drawing.Point(154, 32);
            this.txtComprobanteID.Name = "txtComprobanteID";
            this.txtComprobanteID.Size = new System.Drawing.Size(131, 21);
            this.txtComprobanteID.TabIndex = 6;
            this.txtComprobanteID.ValueChanged += new System.EventHandler(this.txtComprobanteID_ValueChanged);
            this.txtComprobanteID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtComprobanteID_KeyDown);
            this.txtComprobanteID.Validating += new System.ComponentModel.CancelEventHandler(this.txtComprobanteID_Validating);
            // 
            // txtCodigoProveedor
            // 
            this.txtCodigoProveedor.Location = new System.Drawing.Point(154, 84);
            this.txtCodigoProveedor.Name = "txtCodigoProveedor";
            this.txtCodigoProveedor.NullText = "( F2 - Buscar )";
            this.txtCodigoProveedor.Size = new System.Drawing.Size(131, 21);
            this.txtCodigoProveedor.TabIndex = 7;
            this.txtCodigoProveedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoProveedor_KeyDown);
            this.txtCodigoProveedor.Validating += new System.ComponentModel.CancelEventHandler(this.txtCodigoProveedor_Validating);
            // 
            // txtNombreProveedor
            // 
            this.txtNombreProveedor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNombreProveedor.Location = new System.Drawing.Point(154, 110);
            this.txtNombreProveedor.Name = "txtNombreProveedor";
            this.txtNombreProveedor.ReadOnly = true;
            this.txtNombreProveedor.Size = new System.Drawing.Size(281, 21);
            this.txtNombreProveedor.TabIndex = 8;
            this.txtNombreProveedor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombreProveedor_KeyDown);
            // 
            // cmbFechaEmision
            // 
            this.cmbFechaEmision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFechaEmision.DateButtons.Add(dateButton1);
            this.cmbFechaEmision.DateButtons.Add(dateButton2);
            this.cmbFechaEmision.Location = new System.Drawing.Point(558, 81);
            this.cmbFechaEmision.Name = "cmbFechaEmision";
            this.cmbFechaEmision.NonAutoSizeHeight = 21;
            this.cmbFechaEmision.Size = new System.Drawing.Size(110, 21);
            this.cmbFechaEmision.TabIndex = 9;
            this.cmbFechaEmision.Value = new System.DateTime(2015, 10, 12, 0, 0, 0, 0);
            this.cmbFechaEmision.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaEmision_KeyDown);
            // 
            // txtConceptoObservaciones
            // 
            this.txtConceptoObservaciones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConceptoObservaciones.Location = new System.Drawing.Point(154, 239);
            this.txtConceptoObservaciones.Multiline = true;
            this.txtConceptoObservaciones.Name = "txtConceptoObservaciones";
            this.txtConceptoObservaciones.NullText = "( Ingrese un Concepto ú Observación para documentacion del comprobante )";
            this.txtConceptoObservaciones.Size = new System.Drawing.Size(514, 67);
            this.txtConceptoObservaciones.TabIndex = 10;
            this.txtConceptoObservaciones.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConceptoObservaciones_KeyDown);
            // 
            // txtMonto
            // 
            this.txtMonto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMonto.Location = new System.Drawing.Point(581, 161);
            this.txtMonto.MinValue = 0;
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMonto.Size = new System.Drawing.Size(87, 21);
            this.txtMonto.TabIndex = 11;
            this.txtMonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMonto_KeyDown);
            // 
            // cmdNuevo
            // 
            this.cmdNuevo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.page_white;
            this.cmdNuevo.Appearance = appearance1;
            this.cmdNuevo.Location = new System.Drawing.Point(484, 315);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(92, 36);
            this.cmdNuevo.TabIndex = 13;
            this.cmdNuevo.Text = "Nuevo";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            this.cmdNuevo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.door_out;
            this.cmdSalir.Appearance = appearance2;
            this.cmdSalir.Location = new System.Drawing.Point(576, 315);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(92, 36);
            this.cmdSalir.TabIndex = 14;
            this.cmdSalir.Text = "Salir [ F12 ]";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            this.cmdSalir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
            // 
            // cmdGuardar
            // 
            this.cmdGuardar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.disk;
            this.cmdGuardar.Appearance = appearance3;
            this.cmdGuardar.Enabled = false;
            this.cmdGuardar.Location = new System.Drawing.Point(200, 315);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(96, 36);
            this.cmdGuardar.TabIndex = 15;
            this.cmdGuardar.Text = "Guardar";
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            this.cmdGuardar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
            // 
            // cmdAnular
            // 
            this.cmdAnular.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.delete;
            this.cmdAnular.Appearance = appearance4;
            this.cmdAnular.Enabled = false;
            this.cmdAnular.Location = new System.Drawing.Point(392, 315);
            this.cmdAnular.Name = "cmdAnular";
            this.cmdAnular.Size = new System.Drawing.Size(92, 36);
            this.cmdAnular.TabIndex = 16;
            this.cmdAnular.Text = "Anular";
            this.cmdAnular.Click += new System.EventHandler(this.cmdAnular_Click);
            this.cmdAnular.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.dtFechaEmisionFactura);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox1.Controls.Add(this.txtCAI);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox1.Controls.Add(this.cbxPorcentaje);
            this.ultraGroupBox1.Controls.Add(this.txtRTN);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox1.Controls.Add(this.cmdModificar);
            this.ultraGroupBox1.Controls.Add(this.cmbTipoDocumento);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox1.Controls.Add(this.txtNumeroDocumento);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.txtMontoBaseRetencion);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.lblComprobanteAnulado);
            this.ultraGroupBox1.Controls.Add(this.txtMonto);
            this.ultraGroupBox1.Controls.Add(this.cmdImprimirComprobante);
            this.ultraGroupBox1.Controls.Add(this.txtConceptoObservaciones);
            this.ultraGroupBox1.Controls.Add(this.txtComprobanteID);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.cmdAnular);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.cmdGuardar);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.cmdSalir);
            this.ultraGroupBox1.Controls.Add(this.cmdNuevo);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.txtCodigoProveedor);
            this.ultraGroupBox1.Controls.Add(this.cmbFechaEmision);
            this.ultraGroupBox1.Controls.Add(this.txtNombreProveedor);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox1.Location = new System.Drawing.Point(192, 2);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(677, 358);
            this.ultraGroupBox1.TabIndex = 17;
            this.ultraGroupBox1.Text = "Comprobante de ISR:";
            this.ultraGroupBox1.Click += new System.EventHandler(this.ultraGroupBox1_Click);
            // 
            // dtFechaEmisionFactura
            // 
            this.dtFechaEmisionFactura.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtFechaEmisionFactura.DateButtons.Add(dateButton3);
            this.dtFechaEmisionFactura.DateButtons.Add(dateButton4);
            this.dtFechaEmisionFactura.DateButtons.Add(dateButton5);
            this.dtFechaEmisionFactura.Location = new System.Drawing.Point(154, 212);
            this.dtFechaEmisionFactura.Name = "dtFechaEmisionFactura";
            this.dtFechaEmisionFactura.NonAutoSizeHeight = 21;
            this.dtFechaEmisionFactura.Size = new System.Drawing.Size(87, 21);
            this.dtFechaEmisionFactura.TabIndex = 33;
            this.dtFechaEmisionFactura.Value = new System.DateTime(2015, 10, 12, 0, 0, 0, 0);
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel13.Location = new System.Drawing.Point(6, 215);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(128, 18);
            this.ultraLabel13.TabIndex = 32;
            this.ultraLabel13.Text = "Fecha de Emisión:";
            // 
            // txtCAI
            // 
            this.txtCAI.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCAI.Location = new System.Drawing.Point(154, 186);
            this.txtCAI.Name = "txtCAI";
            this.txtCAI.Size = new System.Drawing.Size(281, 21);
            this.txtCAI.TabIndex = 31;
            // 
            // ultraLabel12
            // 
            appearance5.TextHAlignAsString = "Right";
            this.ultraLabel12.Appearance = appearance5;
            this.ultraLabel12.Location = new System.Drawing.Point(10, 190);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(128, 18);
            this.ultraLabel12.TabIndex = 30;
            this.ultraLabel12.Text = "#CAI:";
            // 
            // cbxPorcentaje
            // 
            this.cbxPorcentaje.CheckedListSettings.CheckStateMember = "";
            this.cbxPorcentaje.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbxPorcentaje.Location = new System.Drawing.Point(433, 161);
            this.cbxPorcentaje.Name = "cbxPorcentaje";
            this.cbxPorcentaje.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxPorcentaje.Size = new System.Drawing.Size(60, 22);
            this.cbxPorcentaje.TabIndex = 28;
            this.cbxPorcentaje.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbxPorcentaje_InitializeLayout);
            this.cbxPorcentaje.ValueChanged += new System.EventHandler(this.cbxPorcentaje_ValueChanged);
            this.cbxPorcentaje.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxPorcentaje_KeyDown);
            // 
            // txtRTN
            // 
            this.txtRTN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRTN.Location = new System.Drawing.Point(508, 108);
            this.txtRTN.Name = "txtRTN";
            this.txtRTN.ReadOnly = true;
            this.txtRTN.Size = new System.Drawing.Size(160, 21);
            this.txtRTN.TabIndex = 27;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(445, 109);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(48, 18);
            this.ultraLabel10.TabIndex = 26;
            this.ultraLabel10.Text = "RTN:";
            // 
            // cmdModificar
            // 
            this.cmdModificar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.disk;
            this.cmdModificar.Appearance = appearance6;
            this.cmdModificar.Enabled = false;
            this.cmdModificar.Location = new System.Drawing.Point(296, 315);
            this.cmdModificar.Name = "cmdModificar";
            this.cmdModificar.Size = new System.Drawing.Size(96, 36);
            this.cmdModificar.TabIndex = 25;
            this.cmdModificar.Text = "Modificar";
            this.cmdModificar.Click += new System.EventHandler(this.cmdModificar_Click_1);
            this.cmdModificar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
            // 
            // cmbTipoDocumento
            // 
            this.cmbTipoDocumento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTipoDocumento.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "DOCUMENTO EQUIVALENTE";
            valueListItem2.DataValue = "FACTURA";
            valueListItem3.DataValue = "FIDEICOMISO";
            valueListItem4.DataValue = "RECIBO";
            valueListItem5.DataValue = "OTROS";
            this.cmbTipoDocumento.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.cmbTipoDocumento.Location = new System.Drawing.Point(535, 134);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.Size = new System.Drawing.Size(133, 21);
            this.cmbTipoDocumento.TabIndex = 24;
            this.cmbTipoDocumento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTipoDocumento_KeyDown);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel9.Location = new System.Drawing.Point(445, 137);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(112, 18);
            this.ultraLabel9.TabIndex = 23;
            this.ultraLabel9.Text = "Tipo Documento:";
            // 
            // txtNumeroDocumento
            // 
            this.txtNumeroDocumento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroDocumento.Location = new System.Drawing.Point(154, 136);
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.Size = new System.Drawing.Size(175, 21);
            this.txtNumeroDocumento.TabIndex = 22;
            this.txtNumeroDocumento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroDocumento_KeyDown);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(6, 140);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(160, 18);
            this.ultraLabel8.TabIndex = 21;
            this.ultraLabel8.Text = "Numero de Documento:";
            // 
            // txtMontoBaseRetencion
            // 
            this.txtMontoBaseRetencion.Location = new System.Drawing.Point(154, 161);
            this.txtMontoBaseRetencion.MinValue = 0;
            this.txtMontoBaseRetencion.Name = "txtMontoBaseRetencion";
            this.txtMontoBaseRetencion.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMontoBaseRetencion.Size = new System.Drawing.Size(131, 21);
            this.txtMontoBaseRetencion.TabIndex = 20;
            this.txtMontoBaseRetencion.ValueChanged += new System.EventHandler(this.txtMontoBaseRetencion_ValueChanged);
            this.txtMontoBaseRetencion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMontoBaseRetencion_KeyDown);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(6, 165);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(160, 18);
            this.ultraLabel7.TabIndex = 19;
            this.ultraLabel7.Text = "Monto Base de Retención:";
            // 
            // lblComprobanteAnulado
            // 
            this.lblComprobanteAnulado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.BackColor = System.Drawing.Color.Red;
            appearance7.FontData.BoldAsString = "True";
            appearance7.FontData.SizeInPoints = 10F;
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.TextHAlignAsString = "Center";
            appearance7.TextVAlignAsString = "Middle";
            this.lblComprobanteAnulado.Appearance = appearance7;
            this.lblComprobanteAnulado.Location = new System.Drawing.Point(313, 19);
            this.lblComprobanteAnulado.Name = "lblComprobanteAnulado";
            this.lblComprobanteAnulado.Size = new System.Drawing.Size(355, 34);
            this.lblComprobanteAnulado.TabIndex = 18;
            this.lblComprobanteAnulado.Text = "¡COMPROBANTE ANULADO!";
            this.lblComprobanteAnulado.Visible = false;
            // 
            // cmdImprimirComprobante
            // 
            this.cmdImprimirComprobante.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance8.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.printer;
            this.cmdImprimirComprobante.Appearance = appearance8;
            this.cmdImprimirComprobante.Enabled = false;
            this.cmdImprimirComprobante.Location = new System.Drawing.Point(13, 315);
            this.cmdImprimirComprobante.Name = "cmdImprimirComprobante";
            this.cmdImprimirComprobante.Size = new System.Drawing.Size(135, 37);
            this.cmdImprimirComprobante.TabIndex = 17;
            this.cmdImprimirComprobante.Text = "Reimprimir Comprobante";
            this.cmdImprimirComprobante.Click += new System.EventHandler(this.cmdImprimirComprobante_Click);
            this.cmdImprimirComprobante.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdSalir_KeyDown);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel11.Location = new System.Drawing.Point(351, 165);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(92, 18);
            this.ultraLabel11.TabIndex = 29;
            this.ultraLabel11.Text = "Porcentaje (%):";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.Color.LightYellow;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPictureBox1.Appearance = appearance9;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(8, 8);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(178, 352);
            this.ultraPictureBox1.TabIndex = 18;
            // 
            // frmMantenimientoComprobantesISR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 365);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "frmMantenimientoComprobantesISR";
            this.Text = "Ingreso y Mantenimiento de Comprobantes de Retención ISR";
            ((System.ComponentModel.ISupportInitialize)(this.txtComprobanteID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaEmision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConceptoObservaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtFechaEmisionFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCAI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRTN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoBaseRetencion)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtComprobanteID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCodigoProveedor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreProveedor;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaEmision;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtConceptoObservaciones;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMonto;
        private Infragistics.Win.Misc.UltraButton cmdNuevo;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdGuardar;
        private Infragistics.Win.Misc.UltraButton cmdAnular;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraButton cmdImprimirComprobante;
        private Infragistics.Win.Misc.UltraLabel lblComprobanteAnulado;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoBaseRetencion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroDocumento;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTipoDocumento;
        private Infragistics.Win.Misc.UltraButton cmdModificar;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRTN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbxPorcentaje;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCAI;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo dtFechaEmisionFactura;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
    }
}
