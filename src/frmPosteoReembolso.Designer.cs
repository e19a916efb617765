using Galnelin.Core;
using Galnelin.CuentasxCobrar.ModuloReembolso;
namespace Galnelin.CuentasxCobrar
{
    public partial class frmPosteoReembolso : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("cajeros", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocajero");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecajero");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("sucursales", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 1);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPosteoReembolso));
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cDetalleGastosCompras1 = new Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cDetalleDeducciones1 = new Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleDeducciones();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cPartida_Detalle1 = new cPartida_Detalle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtNumeroReembolsoView = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtReembolsoID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroPartida = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCajero = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.dsDatos1 = new Galnelin.CuentasxCobrar.ModuloReembolso.dsDatos();
            this.cmbSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCuentaMaestra = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtConcepto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbFecha = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtbeneficiario = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtMonto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbColorBotones = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.cmdChkPagoProveedores = new Infragistics.Win.Misc.UltraButton();
            this.cmdChequeReembolso = new Infragistics.Win.Misc.UltraButton();
            this.cmdChequePrestamosyAnticipos = new Infragistics.Win.Misc.UltraButton();
            this.cmdChequeNormal = new Infragistics.Win.Misc.UltraButton();
            this.OpcionPosteo = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.txtHaber = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtDebe = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBanco = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.panelabajo = new System.Windows.Forms.Panel();
            this.cmdImprimirComprobanteReembolso = new Infragistics.Win.Misc.UltraButton();
            this.cmdDesauditar = new Infragistics.Win.Misc.UltraButton();
            this.cmdAuditar = new Infragistics.Win.Misc.UltraButton();
            this.cmdAnularReembolso = new Infragistics.Win.Misc.UltraButton();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.cmdModificar = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.utTabPrincipal = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cmdVerDeduccionesEmpleados = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdVerDetalleCompras = new Infragistics.Win.Misc.UltraButton();
            this.cmdVerAsientoContable = new Infragistics.Win.Misc.UltraButton();
            this.Error = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.COPIAIMAGEN = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroReembolsoView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReembolsoID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPartida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCajero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDatos1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaMaestra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbeneficiario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorBotones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionPosteo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).BeginInit();
            this.panelabajo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utTabPrincipal)).BeginInit();
            this.utTabPrincipal.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Error)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.cDetalleGastosCompras1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(693, 272);
            // 
            // cDetalleGastosCompras1
            // 
            this.cDetalleGastosCompras1.AuxiliarCompra1 = null;
            this.cDetalleGastosCompras1.ComportamientoActual = Galnelin.CuentasxCobrar.ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.NoDefinido;
            this.cDetalleGastosCompras1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetalleGastosCompras1.FechaReembolso = new System.DateTime(((long)(0)));
            this.cDetalleGastosCompras1.GrandTotal_ISR = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.GrandTotal_ISV = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.GrandTotal_SubTotales = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.ISV15 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.ISV18 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.Location = new System.Drawing.Point(0, 0);
            this.cDetalleGastosCompras1.Name = "cDetalleGastosCompras1";
            this.cDetalleGastosCompras1.OperacionSqlActual = Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras.OperacionSQL.Ninguna;
            this.cDetalleGastosCompras1.psConnection = null;
            this.cDetalleGastosCompras1.Size = new System.Drawing.Size(693, 272);
            this.cDetalleGastosCompras1.Sub15 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.Sub18 = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.SubExento = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetalleGastosCompras1.Sucursal = "";
            this.cDetalleGastosCompras1.TabIndex = 0;
            this.cDetalleGastosCompras1.TeclaPresionada += new System.Windows.Forms.KeyEventHandler(this.cDetalleGastosCompras1_TeclaPresionada);
            this.cDetalleGastosCompras1.OnComprasDetalleDataChange += new System.EventHandler(this.cDetalleGastosCompras1_OnComprasDetalleDataChange);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.cDetalleDeducciones1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(693, 272);
            // 
            // cDetalleDeducciones1
            // 
            this.cDetalleDeducciones1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetalleDeducciones1.Location = new System.Drawing.Point(0, 0);
            this.cDetalleDeducciones1.Name = "cDetalleDeducciones1";
            this.cDetalleDeducciones1.pscConnection = null;
            this.cDetalleDeducciones1.Size = new System.Drawing.Size(693, 272);
            this.cDetalleDeducciones1.Sucursal = "";
            this.cDetalleDeducciones1.TabIndex = 0;
            this.cDetalleDeducciones1.TeclaPresionada += new System.Windows.Forms.KeyEventHandler(this.cDetalleDeducciones1_TeclaPresionada);
            this.cDetalleDeducciones1.OnDeduccionesDetalleDataChange += new System.EventHandler(this.cDetalleDeducciones1_OnDeduccionesDetalleDataChange);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.cPartida_Detalle1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(693, 272);
            // 
            // cPartida_Detalle1
            // 
            this.cPartida_Detalle1.CambioPXE = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cPartida_Detalle1.CodigoBanco = 0;
            this.cPartida_Detalle1.CodigoMoneda = 0;
            this.cPartida_Detalle1.ComisionDesde = new System.DateTime(((long)(0)));
            this.cPartida_Detalle1.ComisionHasta = new System.DateTime(((long)(0)));
            this.cPartida_Detalle1.ComportamientoActual = cPartida_Detalle.ComportamientoControlPartida.NoDefinido;
            this.cPartida_Detalle1.Departamento = 0;
            this.cPartida_Detalle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cPartida_Detalle1.Enabled = false;
            this.cPartida_Detalle1.Fecha = new System.DateTime(((long)(0)));
            this.cPartida_Detalle1.Location = new System.Drawing.Point(0, 0);
            this.cPartida_Detalle1.MontoDocumento = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cPartida_Detalle1.Name = "cPartida_Detalle1";
            this.cPartida_Detalle1.NumeroCuentaBancaria = null;
            this.cPartida_Detalle1.NumeroDeCheque = null;
            this.cPartida_Detalle1.NumeroPartida = 0;
            this.cPartida_Detalle1.PgConnection = null;
            this.cPartida_Detalle1.Size = new System.Drawing.Size(693, 272);
            this.cPartida_Detalle1.Sucursal = null;
            this.cPartida_Detalle1.TabIndex = 8;
            this.cPartida_Detalle1.TipoTransaccion = 0;
            this.cPartida_Detalle1.eTotalPartidaCuadran += new cPartida_Detalle.TotalesPartidaCuadran(this.cPartida_Detalle1_eTotalPartidaCuadran);
            this.cPartida_Detalle1.eTotalPartidaNoCuadran += new cPartida_Detalle.TotalesNoPartidaCuadran(this.cPartida_Detalle1_eTotalPartidaNoCuadran);
            this.cPartida_Detalle1.TeclaPresionada += new System.Windows.Forms.KeyEventHandler(this.cPartida_Detalle1_TeclaPresionada);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.txtNumeroReembolsoView);
            this.panel2.Controls.Add(this.txtReembolsoID);
            this.panel2.Controls.Add(this.ultraLabel10);
            this.panel2.Controls.Add(this.txtNumeroPartida);
            this.panel2.Controls.Add(this.ultraLabel9);
            this.panel2.Controls.Add(this.cmbCajero);
            this.panel2.Controls.Add(this.cmbSucursal);
            this.panel2.Controls.Add(this.ultraLabel8);
            this.panel2.Controls.Add(this.ultraLabel3);
            this.panel2.Controls.Add(this.txtCuentaMaestra);
            this.panel2.Controls.Add(this.txtConcepto);
            this.panel2.Controls.Add(this.cmbFecha);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Controls.Add(this.txtbeneficiario);
            this.panel2.Controls.Add(this.txtMonto);
            this.panel2.Controls.Add(this.ultraLabel11);
            this.panel2.Controls.Add(this.ultraLabel6);
            this.panel2.Controls.Add(this.ultraLabel1);
            this.panel2.Controls.Add(this.ultraLabel5);
            this.panel2.Location = new System.Drawing.Point(3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(694, 131);
            this.panel2.TabIndex = 0;
            // 
            // txtNumeroReembolsoView
            // 
            this.txtNumeroReembolsoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroReembolsoView.Location = new System.Drawing.Point(394, 13);
            this.txtNumeroReembolsoView.Name = "txtNumeroReembolsoView";
            this.txtNumeroReembolsoView.ReadOnly = true;
            this.txtNumeroReembolsoView.Size = new System.Drawing.Size(85, 21);
            this.txtNumeroReembolsoView.TabIndex = 49;
            // 
            // txtReembolsoID
            // 
            this.txtReembolsoID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReembolsoID.Location = new System.Drawing.Point(589, 80);
            this.txtReembolsoID.Name = "txtReembolsoID";
            this.txtReembolsoID.ReadOnly = true;
            this.txtReembolsoID.Size = new System.Drawing.Size(85, 21);
            this.txtReembolsoID.TabIndex = 47;
            this.txtReembolsoID.Visible = false;
            this.txtReembolsoID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCuentaMaestra_KeyDown);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel10.Location = new System.Drawing.Point(317, 18);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(79, 19);
            this.ultraLabel10.TabIndex = 48;
            this.ultraLabel10.Text = "Reembolso #";
            // 
            // txtNumeroPartida
            // 
            this.txtNumeroPartida.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroPartida.Location = new System.Drawing.Point(394, 13);
            this.txtNumeroPartida.Name = "txtNumeroPartida";
            this.txtNumeroPartida.ReadOnly = true;
            this.txtNumeroPartida.Size = new System.Drawing.Size(85, 21);
            this.txtNumeroPartida.TabIndex = 44;
            this.txtNumeroPartida.Visible = false;
            this.txtNumeroPartida.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCuentaMaestra_KeyDown);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(543, 109);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(81, 16);
            this.ultraLabel9.TabIndex = 45;
            this.ultraLabel9.Text = "#Partida:";
            this.ultraLabel9.Visible = false;
            // 
            // cmbCajero
            // 
            this.cmbCajero.CheckedListSettings.CheckStateMember = "";
            this.cmbCajero.DataMember = "cajeros";
            this.cmbCajero.DataSource = this.dsDatos1;
            ultraGridColumn1.Header.Caption = "Código";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(48, 0);
            ultraGridColumn2.Header.Caption = "Nombre del Cajero";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 300;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.cmbCajero.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.cmbCajero.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.cmbCajero.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCajero.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmbCajero.DisplayMember = "nombrecajero";
            this.cmbCajero.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbCajero.Location = new System.Drawing.Point(152, 82);
            this.cmbCajero.Name = "cmbCajero";
            this.cmbCajero.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbCajero.Size = new System.Drawing.Size(327, 22);
            this.cmbCajero.TabIndex = 4;
            this.cmbCajero.ValueMember = "codigocajero";
            this.cmbCajero.ValueChanged += new System.EventHandler(this.cmbCajero_ValueChanged);
            this.cmbCajero.Enter += new System.EventHandler(this.cmbCajero_Enter);
            this.cmbCajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCajero_KeyDown);
            // 
            // dsDatos1
            // 
            this.dsDatos1.DataSetName = "dsDatos";
            this.dsDatos1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbSucursal
            // 
            this.cmbSucursal.CheckedListSettings.CheckStateMember = "";
            this.cmbSucursal.DataMember = "sucursales";
            this.cmbSucursal.DataSource = this.dsDatos1;
            ultraGridColumn3.Header.Caption = "Sucursal";
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(53, 0);
            ultraGridColumn4.Header.Caption = "Descripción de Sucursal";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Width = 300;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.cmbSucursal.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbSucursal.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.cmbSucursal.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.cmbSucursal.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.cmbSucursal.DisplayMember = "descripcion";
            this.cmbSucursal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbSucursal.Location = new System.Drawing.Point(152, 59);
            this.cmbSucursal.Name = "cmbSucursal";
            this.cmbSucursal.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbSucursal.Size = new System.Drawing.Size(327, 22);
            this.cmbSucursal.TabIndex = 3;
            this.cmbSucursal.ValueMember = "sucursal";
            this.cmbSucursal.ValueChanged += new System.EventHandler(this.cmbSucursal_ValueChanged);
            this.cmbSucursal.Enter += new System.EventHandler(this.cmbSucursal_Enter);
            this.cmbSucursal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSucursal_KeyDown);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(7, 86);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(155, 15);
            this.ultraLabel8.TabIndex = 43;
            this.ultraLabel8.Text = "Cajero:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(7, 64);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(155, 15);
            this.ultraLabel3.TabIndex = 42;
            this.ultraLabel3.Text = "Sucursal";
            // 
            // txtCuentaMaestra
            // 
            this.txtCuentaMaestra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCuentaMaestra.Location = new System.Drawing.Point(152, 14);
            this.txtCuentaMaestra.Name = "txtCuentaMaestra";
            this.txtCuentaMaestra.ReadOnly = true;
            this.txtCuentaMaestra.Size = new System.Drawing.Size(159, 21);
            this.txtCuentaMaestra.TabIndex = 41;
            this.txtCuentaMaestra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCuentaMaestra_KeyDown);
            // 
            // txtConcepto
            // 
            this.txtConcepto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtConcepto.Location = new System.Drawing.Point(152, 105);
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.ReadOnly = true;
            this.txtConcepto.Size = new System.Drawing.Size(381, 21);
            this.txtConcepto.TabIndex = 5;
            this.txtConcepto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConcepto_KeyDown);
            // 
            // cmbFecha
            // 
            this.cmbFecha.DateButtons.Add(dateButton1);
            this.cmbFecha.Location = new System.Drawing.Point(547, 6);
            this.cmbFecha.Name = "cmbFecha";
            this.cmbFecha.NonAutoSizeHeight = 8;
            this.cmbFecha.Size = new System.Drawing.Size(136, 21);
            this.cmbFecha.TabIndex = 0;
            this.cmbFecha.Value = new System.DateTime(2008, 7, 3, 0, 0, 0, 0);
            this.cmbFecha.ValueChanged += new System.EventHandler(this.cmbFecha_ValueChanged);
            this.cmbFecha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFecha_KeyDown);
            // 
            // ultraLabel2
            // 
            appearance9.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance9;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(461, 11);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(71, 16);
            this.ultraLabel2.TabIndex = 16;
            this.ultraLabel2.Text = "Fecha:";
            // 
            // txtbeneficiario
            // 
            this.txtbeneficiario.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtbeneficiario.Location = new System.Drawing.Point(152, 37);
            this.txtbeneficiario.Name = "txtbeneficiario";
            this.txtbeneficiario.Size = new System.Drawing.Size(327, 21);
            this.txtbeneficiario.TabIndex = 1;
            this.txtbeneficiario.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbeneficiario_KeyDown);
            // 
            // txtMonto
            // 
            this.txtMonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMonto.Location = new System.Drawing.Point(536, 30);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtMonto.Size = new System.Drawing.Size(147, 29);
            this.txtMonto.TabIndex = 2;
            this.txtMonto.ValueChanged += new System.EventHandler(this.txtMonto_ValueChanged);
            this.txtMonto.Enter += new System.EventHandler(this.txtMonto_Enter);
            this.txtMonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMonto_KeyDown);
            this.txtMonto.Validating += new System.ComponentModel.CancelEventHandler(this.txtMonto_Validating);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel11.Location = new System.Drawing.Point(7, 108);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(81, 16);
            this.ultraLabel11.TabIndex = 39;
            this.ultraLabel11.Text = "Concepto:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(7, 17);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(168, 19);
            this.ultraLabel6.TabIndex = 28;
            this.ultraLabel6.Text = "Cuenta Contable Maestra:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(7, 41);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(155, 15);
            this.ultraLabel1.TabIndex = 14;
            this.ultraLabel1.Text = "Reembolso a Nombre de:";
            // 
            // ultraLabel5
            // 
            appearance18.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance18;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(459, 40);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(71, 16);
            this.ultraLabel5.TabIndex = 46;
            this.ultraLabel5.Text = "Monto:";
            // 
            // cmbColorBotones
            // 
            this.cmbColorBotones.Color = System.Drawing.Color.PaleGreen;
            this.cmbColorBotones.Location = new System.Drawing.Point(996, 64);
            this.cmbColorBotones.Name = "cmbColorBotones";
            this.cmbColorBotones.Size = new System.Drawing.Size(11, 21);
            this.cmbColorBotones.TabIndex = 46;
            this.cmbColorBotones.Text = "PaleGreen";
            this.cmbColorBotones.Visible = false;
            // 
            // cmdChkPagoProveedores
            // 
            appearance49.BackColor = System.Drawing.Color.White;
            appearance49.BackColor2 = System.Drawing.SystemColors.Control;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance49.TextHAlignAsString = "Left";
            this.cmdChkPagoProveedores.Appearance = appearance49;
            this.cmdChkPagoProveedores.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdChkPagoProveedores.Location = new System.Drawing.Point(941, 73);
            this.cmdChkPagoProveedores.Name = "cmdChkPagoProveedores";
            this.cmdChkPagoProveedores.Size = new System.Drawing.Size(18, 22);
            this.cmdChkPagoProveedores.TabIndex = 45;
            this.cmdChkPagoProveedores.Text = "[ F7 ] - Cheque Pago a Proveedores ( ISR 1%)";
            this.cmdChkPagoProveedores.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cmdChequeReembolso
            // 
            appearance50.BackColor = System.Drawing.Color.White;
            appearance50.BackColor2 = System.Drawing.SystemColors.Control;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance50.TextHAlignAsString = "Left";
            this.cmdChequeReembolso.Appearance = appearance50;
            this.cmdChequeReembolso.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdChequeReembolso.Location = new System.Drawing.Point(970, 73);
            this.cmdChequeReembolso.Name = "cmdChequeReembolso";
            this.cmdChequeReembolso.Size = new System.Drawing.Size(18, 22);
            this.cmdChequeReembolso.TabIndex = 44;
            this.cmdChequeReembolso.Text = "[ F8 ] - Cheque Reembolso de Gastos";
            this.cmdChequeReembolso.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cmdChequePrestamosyAnticipos
            // 
            appearance54.BackColor = System.Drawing.Color.White;
            appearance54.BackColor2 = System.Drawing.SystemColors.Control;
            appearance54.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance54.TextHAlignAsString = "Left";
            this.cmdChequePrestamosyAnticipos.Appearance = appearance54;
            this.cmdChequePrestamosyAnticipos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdChequePrestamosyAnticipos.Location = new System.Drawing.Point(970, 51);
            this.cmdChequePrestamosyAnticipos.Name = "cmdChequePrestamosyAnticipos";
            this.cmdChequePrestamosyAnticipos.Size = new System.Drawing.Size(18, 22);
            this.cmdChequePrestamosyAnticipos.TabIndex = 43;
            this.cmdChequePrestamosyAnticipos.Text = "[ F6 ] - Cheque Prestamos y Anticipos";
            this.cmdChequePrestamosyAnticipos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cmdChequeNormal
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.Color.PaleGreen;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.TextHAlignAsString = "Left";
            this.cmdChequeNormal.Appearance = appearance4;
            this.cmdChequeNormal.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdChequeNormal.Location = new System.Drawing.Point(941, 51);
            this.cmdChequeNormal.Name = "cmdChequeNormal";
            this.cmdChequeNormal.Size = new System.Drawing.Size(18, 22);
            this.cmdChequeNormal.TabIndex = 42;
            this.cmdChequeNormal.Text = "[ F5 ] - Cheque Normal";
            this.cmdChequeNormal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // OpcionPosteo
            // 
            this.OpcionPosteo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.OpcionPosteo.CheckedIndex = 0;
            appearance6.FontData.BoldAsString = "False";
            appearance6.FontData.SizeInPoints = 8F;
            this.OpcionPosteo.ItemAppearance = appearance6;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Postear Cheque Normalmente";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "Postear Chk y Deduccion por Planilla";
            valueListItem3.DataValue = ((short)(3));
            valueListItem3.DisplayText = "Postear Chk para Pago a Proveedores";
            valueListItem4.DataValue = ((int)(4));
            valueListItem4.DisplayText = "Detallar Reembolso ( Para reporte del DET )";
            this.OpcionPosteo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.OpcionPosteo.Location = new System.Drawing.Point(990, 56);
            this.OpcionPosteo.Name = "OpcionPosteo";
            this.OpcionPosteo.Size = new System.Drawing.Size(23, 37);
            this.OpcionPosteo.TabIndex = 40;
            this.OpcionPosteo.Text = "Postear Cheque Normalmente";
            this.OpcionPosteo.Visible = false;
            // 
            // txtHaber
            // 
            this.txtHaber.Location = new System.Drawing.Point(997, 64);
            this.txtHaber.MinValue = 0;
            this.txtHaber.Name = "txtHaber";
            this.txtHaber.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtHaber.PromptChar = ' ';
            this.txtHaber.Size = new System.Drawing.Size(8, 21);
            this.txtHaber.TabIndex = 38;
            this.txtHaber.Visible = false;
            // 
            // txtDebe
            // 
            this.txtDebe.Location = new System.Drawing.Point(997, 64);
            this.txtDebe.MinValue = 0;
            this.txtDebe.Name = "txtDebe";
            this.txtDebe.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtDebe.PromptChar = ' ';
            this.txtDebe.Size = new System.Drawing.Size(8, 21);
            this.txtDebe.TabIndex = 37;
            this.txtDebe.Visible = false;
            // 
            // ultraLabel4
            // 
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance2;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(997, 66);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(8, 16);
            this.ultraLabel4.TabIndex = 27;
            this.ultraLabel4.Text = "Banco:";
            this.ultraLabel4.Visible = false;
            // 
            // cmbBanco
            // 
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbBanco.Appearance = appearance3;
            this.cmbBanco.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Width = 250;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6});
            this.cmbBanco.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cmbBanco.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbBanco.Enabled = false;
            this.cmbBanco.Location = new System.Drawing.Point(997, 63);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbBanco.Size = new System.Drawing.Size(8, 22);
            this.cmbBanco.TabIndex = 15;
            this.cmbBanco.Visible = false;
            // 
            // panelabajo
            // 
            this.panelabajo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelabajo.Controls.Add(this.cmdImprimirComprobanteReembolso);
            this.panelabajo.Controls.Add(this.cmdDesauditar);
            this.panelabajo.Controls.Add(this.cmdAuditar);
            this.panelabajo.Controls.Add(this.cmdAnularReembolso);
            this.panelabajo.Controls.Add(this.cmdGuardar);
            this.panelabajo.Controls.Add(this.cmdModificar);
            this.panelabajo.Controls.Add(this.cmdNuevo);
            this.panelabajo.Controls.Add(this.cmdSalir);
            this.panelabajo.Location = new System.Drawing.Point(2, 440);
            this.panelabajo.Name = "panelabajo";
            this.panelabajo.Size = new System.Drawing.Size(849, 43);
            this.panelabajo.TabIndex = 3;
            // 
            // cmdImprimirComprobanteReembolso
            // 
            appearance12.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.printer2;
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdImprimirComprobanteReembolso.Appearance = appearance12;
            this.cmdImprimirComprobanteReembolso.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdImprimirComprobanteReembolso.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdImprimirComprobanteReembolso.Enabled = false;
            this.cmdImprimirComprobanteReembolso.Location = new System.Drawing.Point(318, 0);
            this.cmdImprimirComprobanteReembolso.Name = "cmdImprimirComprobanteReembolso";
            this.cmdImprimirComprobanteReembolso.Size = new System.Drawing.Size(115, 43);
            this.cmdImprimirComprobanteReembolso.TabIndex = 8;
            this.cmdImprimirComprobanteReembolso.Text = "Imprimir [ Ctrl + P ]";
            this.cmdImprimirComprobanteReembolso.Visible = false;
            this.cmdImprimirComprobanteReembolso.Click += new System.EventHandler(this.cmdImprimirComprobanteReembolso_Click);
            this.cmdImprimirComprobanteReembolso.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardar_KeyDown);
            // 
            // cmdDesauditar
            // 
            appearance13.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.arrow_rotate_clockwise;
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdDesauditar.Appearance = appearance13;
            this.cmdDesauditar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdDesauditar.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdDesauditar.Enabled = false;
            this.cmdDesauditar.Location = new System.Drawing.Point(201, 0);
            this.cmdDesauditar.Name = "cmdDesauditar";
            this.cmdDesauditar.Size = new System.Drawing.Size(78, 43);
            this.cmdDesauditar.TabIndex = 7;
            this.cmdDesauditar.Text = "Desauditar";
            this.cmdDesauditar.Visible = false;
            this.cmdDesauditar.Click += new System.EventHandler(this.cmdDesauditar_Click);
            this.cmdDesauditar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardar_KeyDown);
            // 
            // cmdAuditar
            // 
            appearance14.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.accept1;
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdAuditar.Appearance = appearance14;
            this.cmdAuditar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdAuditar.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdAuditar.Enabled = false;
            this.cmdAuditar.Location = new System.Drawing.Point(111, 0);
            this.cmdAuditar.Name = "cmdAuditar";
            this.cmdAuditar.Size = new System.Drawing.Size(90, 43);
            this.cmdAuditar.TabIndex = 6;
            this.cmdAuditar.Text = "Auditar";
            this.cmdAuditar.Visible = false;
            this.cmdAuditar.Click += new System.EventHandler(this.cmdAuditar_Click);
            this.cmdAuditar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardar_KeyDown);
            // 
            // cmdAnularReembolso
            // 
            appearance16.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.delete;
            appearance16.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance16.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdAnularReembolso.Appearance = appearance16;
            this.cmdAnularReembolso.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdAnularReembolso.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdAnularReembolso.Enabled = false;
            this.cmdAnularReembolso.Location = new System.Drawing.Point(0, 0);
            this.cmdAnularReembolso.Name = "cmdAnularReembolso";
            this.cmdAnularReembolso.Size = new System.Drawing.Size(111, 43);
            this.cmdAnularReembolso.TabIndex = 5;
            this.cmdAnularReembolso.Text = "Anular Reembolso";
            this.cmdAnularReembolso.Visible = false;
            this.cmdAnularReembolso.Click += new System.EventHandler(this.cmdAnularReembolso_Click);
            this.cmdAnularReembolso.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardar_KeyDown);
            // 
            // cmdGuardar
            // 
            appearance15.Image = ((object)(resources.GetObject("appearance15.Image")));
            appearance15.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance15.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdGuardar.Appearance = appearance15;
            this.cmdGuardar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdGuardar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdGuardar.Enabled = false;
            this.cmdGuardar.Location = new System.Drawing.Point(433, 0);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(104, 43);
            this.cmdGuardar.TabIndex = 4;
            this.cmdGuardar.Text = "Guardar [ F9 ]";
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            this.cmdGuardar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardar_KeyDown);
            // 
            // cmdModificar
            // 
            appearance17.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.disk_multiple1;
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance17.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdModificar.Appearance = appearance17;
            this.cmdModificar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdModificar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdModificar.Enabled = false;
            this.cmdModificar.Location = new System.Drawing.Point(537, 0);
            this.cmdModificar.Name = "cmdModificar";
            this.cmdModificar.Size = new System.Drawing.Size(104, 43);
            this.cmdModificar.TabIndex = 3;
            this.cmdModificar.Text = "Modificar[ F9 ]";
            this.cmdModificar.Visible = false;
            this.cmdModificar.Click += new System.EventHandler(this.cmdModificar_Click);
            this.cmdModificar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardar_KeyDown);
            // 
            // cmdNuevo
            // 
            appearance8.Image = ((object)(resources.GetObject("appearance18.Image")));
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdNuevo.Appearance = appearance8;
            this.cmdNuevo.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdNuevo.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdNuevo.Location = new System.Drawing.Point(641, 0);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(104, 43);
            this.cmdNuevo.TabIndex = 1;
            this.cmdNuevo.Text = "Nuevo [ F11 ]";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            this.cmdNuevo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardar_KeyDown);
            // 
            // cmdSalir
            // 
            appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
            appearance19.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance19.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdSalir.Appearance = appearance19;
            this.cmdSalir.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdSalir.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSalir.Location = new System.Drawing.Point(745, 0);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(104, 43);
            this.cmdSalir.TabIndex = 2;
            this.cmdSalir.Text = "Salir [ F12 ]";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            this.cmdSalir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdGuardar_KeyDown);
            // 
            // utTabPrincipal
            // 
            this.utTabPrincipal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.utTabPrincipal.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utTabPrincipal.Controls.Add(this.ultraTabPageControl1);
            this.utTabPrincipal.Controls.Add(this.ultraTabPageControl2);
            this.utTabPrincipal.Controls.Add(this.ultraTabPageControl3);
            this.utTabPrincipal.Location = new System.Drawing.Point(155, 139);
            this.utTabPrincipal.Name = "utTabPrincipal";
            this.utTabPrincipal.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utTabPrincipal.Size = new System.Drawing.Size(697, 298);
            this.utTabPrincipal.TabIndex = 2;
            this.utTabPrincipal.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowSizeToFit;
            ultraTab1.Key = "Detalle de Compras";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Detalle de Compras";
            ultraTab2.Key = "Detalle de Deducciones";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Detalle de Deducciones";
            ultraTab3.Key = "Asiento Contable";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Asiento Contable";
            this.utTabPrincipal.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.utTabPrincipal.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.utTabPrincipal_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(693, 272);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.Color.Gainsboro;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPanel1.Appearance = appearance7;
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cmdVerDeduccionesEmpleados);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanel1.ClientArea.Controls.Add(this.cmdVerDetalleCompras);
            this.ultraPanel1.ClientArea.Controls.Add(this.cmdVerAsientoContable);
            this.ultraPanel1.Location = new System.Drawing.Point(3, 139);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(146, 298);
            this.ultraPanel1.TabIndex = 1;
            // 
            // cmdVerDeduccionesEmpleados
            // 
            appearance5.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.payment_icon;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerDeduccionesEmpleados.Appearance = appearance5;
            this.cmdVerDeduccionesEmpleados.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.cmdVerDeduccionesEmpleados.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerDeduccionesEmpleados.Location = new System.Drawing.Point(3, 118);
            this.cmdVerDeduccionesEmpleados.Name = "cmdVerDeduccionesEmpleados";
            this.cmdVerDeduccionesEmpleados.Size = new System.Drawing.Size(140, 88);
            this.cmdVerDeduccionesEmpleados.TabIndex = 1;
            this.cmdVerDeduccionesEmpleados.Text = "Deducciones Empleados[ F6 ]";
            this.cmdVerDeduccionesEmpleados.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerDeduccionesEmpleados.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerDeduccionesEmpleados.Click += new System.EventHandler(this.cmdVerDeduccionesEmpleados_Click);
            this.cmdVerDeduccionesEmpleados.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdVerDetalleCompras_KeyDown);
            // 
            // ultraLabel7
            // 
            appearance20.FontData.BoldAsString = "True";
            appearance20.TextHAlignAsString = "Center";
            this.ultraLabel7.Appearance = appearance20;
            this.ultraLabel7.Location = new System.Drawing.Point(2, 9);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(141, 16);
            this.ultraLabel7.TabIndex = 3;
            this.ultraLabel7.Text = "Menú Acciones";
            // 
            // cmdVerDetalleCompras
            // 
            appearance40.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.Invoice_icon;
            appearance40.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance40.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerDetalleCompras.Appearance = appearance40;
            this.cmdVerDetalleCompras.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.cmdVerDetalleCompras.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerDetalleCompras.Location = new System.Drawing.Point(3, 30);
            this.cmdVerDetalleCompras.Name = "cmdVerDetalleCompras";
            this.cmdVerDetalleCompras.Size = new System.Drawing.Size(140, 88);
            this.cmdVerDetalleCompras.TabIndex = 0;
            this.cmdVerDetalleCompras.Text = "Detallar Compras [ F5 ]";
            this.cmdVerDetalleCompras.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerDetalleCompras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerDetalleCompras.Click += new System.EventHandler(this.cmdVerDetalleCompras_Click);
            this.cmdVerDetalleCompras.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdVerDetalleCompras_KeyDown);
            // 
            // cmdVerAsientoContable
            // 
            appearance41.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.Mimetypes_application_vnd_ms_excel_icon;
            appearance41.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance41.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerAsientoContable.Appearance = appearance41;
            this.cmdVerAsientoContable.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.cmdVerAsientoContable.ImageSize = new System.Drawing.Size(48, 48);
            this.cmdVerAsientoContable.Location = new System.Drawing.Point(3, 206);
            this.cmdVerAsientoContable.Name = "cmdVerAsientoContable";
            this.cmdVerAsientoContable.Size = new System.Drawing.Size(140, 88);
            this.cmdVerAsientoContable.TabIndex = 2;
            this.cmdVerAsientoContable.Text = "Asiento Contable [ F7 ]";
            this.cmdVerAsientoContable.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerAsientoContable.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdVerAsientoContable.Click += new System.EventHandler(this.cmdVerAsientoContable_Click);
            this.cmdVerAsientoContable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdVerDetalleCompras_KeyDown);
            // 
            // Error
            // 
            this.Error.ContainerControl = this;
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance21.BackColor = System.Drawing.Color.White;
            appearance21.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.ultraPictureBox1.Appearance = appearance21;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(699, 2);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(150, 131);
            this.ultraPictureBox1.TabIndex = 22;
            // 
            // COPIAIMAGEN
            // 
            this.COPIAIMAGEN.BackColor = System.Drawing.Color.White;
            this.COPIAIMAGEN.BorderShadowColor = System.Drawing.Color.Empty;
            this.COPIAIMAGEN.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.COPIAIMAGEN.Image = ((object)(resources.GetObject("COPIAIMAGEN.Image")));
            this.COPIAIMAGEN.Location = new System.Drawing.Point(994, 66);
            this.COPIAIMAGEN.Name = "COPIAIMAGEN";
            this.COPIAIMAGEN.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.COPIAIMAGEN.Size = new System.Drawing.Size(14, 16);
            this.COPIAIMAGEN.TabIndex = 36;
            this.COPIAIMAGEN.Visible = false;
            // 
            // frmPosteoReembolso
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(854, 487);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.cmdChkPagoProveedores);
            this.Controls.Add(this.utTabPrincipal);
            this.Controls.Add(this.cmdChequeNormal);
            this.Controls.Add(this.cmdChequeReembolso);
            this.Controls.Add(this.cmdChequePrestamosyAnticipos);
            this.Controls.Add(this.cmbColorBotones);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.panelabajo);
            this.Controls.Add(this.OpcionPosteo);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cmbBanco);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.COPIAIMAGEN);
            this.Controls.Add(this.txtHaber);
            this.Controls.Add(this.txtDebe);
            this.Name = "frmPosteoReembolso";
            this.Text = "Formulario para Detalle de Reembolso";
            this.Load += new System.EventHandler(this.frmPosteoReembolso_Load);
            this.Enter += new System.EventHandler(this.frmPosteoReembolso_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPosteoReembolso_KeyDown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.frmPosteoReembolso_Layout);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroReembolsoView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReembolsoID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPartida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCajero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDatos1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaMaestra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbeneficiario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorBotones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionPosteo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHaber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDebe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
            this.panelabajo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utTabPrincipal)).EndInit();
            this.utTabPrincipal.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Error)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



    }
}
