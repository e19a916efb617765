namespace Galnelin.CuentasxCobrar
{
    partial class frmrptSaldoClientes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmrptSaldoClientes));
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("encabezados", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecliente");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("incobrable");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldoanterior");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldoactual");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ciudad");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("inactivo");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("encabezados_detallecuenta");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("encabezados_detallecuenta", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaemision");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cargos");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("creditos");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldo");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
            this.cmbHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.opMostrarCuentas = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtFiltro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.opFiltro = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsEstadoCuentaClientesCredito1 = new Galnelin.CuentasxCobrar.DataSets.dsEstadoCuentaClientesCredito();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdImprimirEstadoCuenta = new Infragistics.Win.Misc.UltraButton();
            this.colorSaldoDeudor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.colorsaldoAcreedor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.opClientes = new System.Windows.Forms.GroupBox();
            this.opMostrarClientes = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cmdImprimirReporteDetallado = new Infragistics.Win.Misc.UltraButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opMostrarCuentas)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEstadoCuentaClientesCredito1)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorSaldoDeudor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorsaldoAcreedor)).BeginInit();
            this.opClientes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opMostrarClientes)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdCargarDatos);
            this.groupBox1.Controls.Add(this.cmbHasta);
            this.groupBox1.Controls.Add(this.cmbDesde);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Location = new System.Drawing.Point(4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 69);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Carga de Datos";
            // 
            // cmdCargarDatos
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.cmdCargarDatos.Appearance = appearance1;
            this.cmdCargarDatos.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)11;
            this.cmdCargarDatos.FlatMode = true;
            this.cmdCargarDatos.Location = new System.Drawing.Point(148, 14);
            this.cmdCargarDatos.Name = "cmdCargarDatos";
            this.cmdCargarDatos.Size = new System.Drawing.Size(70, 43);
            this.cmdCargarDatos.SupportThemes = false;
            this.cmdCargarDatos.TabIndex = 3;
            this.cmdCargarDatos.Text = "Cargar Datos";
            this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
            // 
            // cmbHasta
            // 
            dateButton1.Caption = "Today";
            dateButton2.Caption = "Today";
            this.cmbHasta.DateButtons.Add(dateButton1);
            this.cmbHasta.DateButtons.Add(dateButton2);
            this.cmbHasta.Location = new System.Drawing.Point(56, 36);
            this.cmbHasta.Name = "cmbHasta";
            this.cmbHasta.NonAutoSizeHeight = 21;
            this.cmbHasta.Size = new System.Drawing.Size(86, 21);
            this.cmbHasta.TabIndex = 3;
            this.cmbHasta.Value = new System.DateTime(2010, 4, 22, 0, 0, 0, 0);
            this.cmbHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbHasta_KeyDown);
            // 
            // cmbDesde
            // 
            dateButton3.Caption = "Today";
            this.cmbDesde.DateButtons.Add(dateButton3);
            this.cmbDesde.Location = new System.Drawing.Point(56, 14);
            this.cmbDesde.Name = "cmbDesde";
            this.cmbDesde.NonAutoSizeHeight = 21;
            this.cmbDesde.Size = new System.Drawing.Size(86, 21);
            this.cmbDesde.TabIndex = 2;
            this.cmbDesde.Value = new System.DateTime(2010, 4, 22, 0, 0, 0, 0);
            this.cmbDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdDesde_KeyDown);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(7, 41);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(43, 16);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Hasta:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(7, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(43, 16);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Desde:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.opMostrarCuentas);
            this.groupBox2.Location = new System.Drawing.Point(240, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(105, 68);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mostrar Cuentas:";
            // 
            // opMostrarCuentas
            // 
            this.opMostrarCuentas.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.opMostrarCuentas.CheckedIndex = 0;
            this.opMostrarCuentas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opMostrarCuentas.ItemAppearance = appearance2;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Todos";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Cobrables";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Incobrables";
            this.opMostrarCuentas.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.opMostrarCuentas.Location = new System.Drawing.Point(3, 16);
            this.opMostrarCuentas.Name = "opMostrarCuentas";
            this.opMostrarCuentas.Size = new System.Drawing.Size(99, 49);
            this.opMostrarCuentas.TabIndex = 0;
            this.opMostrarCuentas.Text = "Todos";
            this.opMostrarCuentas.ValueChanged += new System.EventHandler(this.opMostrarCuentas_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.txtFiltro);
            this.groupBox3.Controls.Add(this.opFiltro);
            this.groupBox3.Location = new System.Drawing.Point(459, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(397, 68);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Busqueda Rapida:";
            // 
            // txtFiltro
            // 
            this.txtFiltro.AutoSize = true;
            this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFiltro.Location = new System.Drawing.Point(3, 34);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.NullText = "(Ingrese aqui texto para busqueda rapida )";
            this.txtFiltro.Size = new System.Drawing.Size(391, 21);
            this.txtFiltro.TabIndex = 2;
            this.txtFiltro.ValueChanged += new System.EventHandler(this.txtFiltro_ValueChanged);
            // 
            // opFiltro
            // 
            this.opFiltro.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.opFiltro.CheckedIndex = 0;
            this.opFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.opFiltro.ItemAppearance = appearance3;
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "Cuenta Credito";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Nombre Cliente";
            this.opFiltro.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5});
            this.opFiltro.Location = new System.Drawing.Point(3, 16);
            this.opFiltro.Name = "opFiltro";
            this.opFiltro.Size = new System.Drawing.Size(391, 18);
            this.opFiltro.TabIndex = 1;
            this.opFiltro.Text = "Cuenta Credito";
            // 
            // grdDetalle
            // 
            this.grdDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetalle.DataMember = "encabezados";
            this.grdDetalle.DataSource = this.dsEstadoCuentaClientesCredito1;
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Appearance = appearance4;
            ultraGridColumn1.Header.Caption = "Cuenta Credito";
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(82, 0);
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Header.Caption = "Nombre de Cliente";
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(266, 0);
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Header.Caption = "Incobrable";
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(59, 0);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn4.CellAppearance = appearance5;
            ultraGridColumn4.Format = "#,##0.00";
            ultraGridColumn4.Header.Caption = "Saldo Anterior";
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn5.CellAppearance = appearance6;
            ultraGridColumn5.Format = "#,##0.00";
            ultraGridColumn5.Header.Caption = "Saldo Actual";
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Header.Caption = "RTN";
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(137, 0);
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Header.Caption = "Activo";
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(64, 0);
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            ultraGridBand1.UseRowLayout = true;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.Caption = "Numero Documento";
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(124, 0);
            ultraGridColumn11.Header.Caption = "Tipo Documento";
            ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(110, 0);
            ultraGridColumn12.Header.Caption = "Fecha Emisión";
            ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(95, 0);
            ultraGridColumn13.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn13.CellAppearance = appearance7;
            ultraGridColumn13.Format = "#,##0.00";
            ultraGridColumn13.Header.Caption = "Cargos";
            ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(114, 0);
            ultraGridColumn14.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn14.CellAppearance = appearance8;
            ultraGridColumn14.Format = "#,##0.00";
            ultraGridColumn14.Header.Caption = "Créditos";
            ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn15.CellAppearance = appearance9;
            ultraGridColumn15.Format = "#,##0.00";
            ultraGridColumn15.Header.Caption = "Saldo";
            ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(105, 0);
            ultraGridColumn16.Header.Caption = "Sucursal";
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(65, 0);
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
            ultraGridBand2.UseRowLayout = true;
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance10;
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance11;
            this.grdDetalle.Location = new System.Drawing.Point(8, 19);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(838, 289);
            this.grdDetalle.TabIndex = 2;
            this.grdDetalle.Text = "Detalle de Cuentas";
            this.grdDetalle.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdDetalle_BeforeRowExpanded);
            // 
            // dsEstadoCuentaClientesCredito1
            // 
            this.dsEstadoCuentaClientesCredito1.DataSetName = "dsEstadoCuentaClientesCredito";
            this.dsEstadoCuentaClientesCredito1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.grdDetalle);
            this.groupBox4.Location = new System.Drawing.Point(4, 78);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(852, 314);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Busqueda Rapida:";
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.Image = resources.GetObject("appearance12.Image");
            this.cmdSalir.Appearance = appearance12;
            this.cmdSalir.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)11;
            this.cmdSalir.FlatMode = true;
            this.cmdSalir.Location = new System.Drawing.Point(759, 396);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(97, 43);
            this.cmdSalir.SupportThemes = false;
            this.cmdSalir.TabIndex = 4;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // cmdNuevo
            // 
            this.cmdNuevo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.Image = resources.GetObject("appearance13.Image");
            this.cmdNuevo.Appearance = appearance13;
            this.cmdNuevo.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)11;
            this.cmdNuevo.FlatMode = true;
            this.cmdNuevo.Location = new System.Drawing.Point(656, 396);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(97, 43);
            this.cmdNuevo.SupportThemes = false;
            this.cmdNuevo.TabIndex = 5;
            this.cmdNuevo.Text = "Limpiar";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            // 
            // cmdImprimirEstadoCuenta
            // 
            this.cmdImprimirEstadoCuenta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.Image = resources.GetObject("appearance14.Image");
            this.cmdImprimirEstadoCuenta.Appearance = appearance14;
            this.cmdImprimirEstadoCuenta.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)11;
            this.cmdImprimirEstadoCuenta.FlatMode = true;
            this.cmdImprimirEstadoCuenta.Location = new System.Drawing.Point(541, 396);
            this.cmdImprimirEstadoCuenta.Name = "cmdImprimirEstadoCuenta";
            this.cmdImprimirEstadoCuenta.Size = new System.Drawing.Size(109, 43);
            this.cmdImprimirEstadoCuenta.SupportThemes = false;
            this.cmdImprimirEstadoCuenta.TabIndex = 6;
            this.cmdImprimirEstadoCuenta.Text = "Imprimir Estado Cuenta";
            this.cmdImprimirEstadoCuenta.Click += new System.EventHandler(this.cmdImprimirEstadoCuenta_Click);
            // 
            // colorSaldoDeudor
            // 
            this.colorSaldoDeudor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.colorSaldoDeudor.AutoSize = true;
            this.colorSaldoDeudor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.colorSaldoDeudor.Location = new System.Drawing.Point(12, 395);
            this.colorSaldoDeudor.Name = "colorSaldoDeudor";
            this.colorSaldoDeudor.Size = new System.Drawing.Size(43, 21);
            this.colorSaldoDeudor.TabIndex = 7;
            this.colorSaldoDeudor.Text = "255, 192, 192";
            // 
            // colorsaldoAcreedor
            // 
            this.colorsaldoAcreedor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.colorsaldoAcreedor.AutoSize = true;
            this.colorsaldoAcreedor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colorsaldoAcreedor.Location = new System.Drawing.Point(12, 417);
            this.colorsaldoAcreedor.Name = "colorsaldoAcreedor";
            this.colorsaldoAcreedor.Size = new System.Drawing.Size(43, 21);
            this.colorsaldoAcreedor.TabIndex = 8;
            this.colorsaldoAcreedor.Text = "192, 255, 192";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel3.Location = new System.Drawing.Point(60, 398);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(86, 18);
            this.ultraLabel3.TabIndex = 9;
            this.ultraLabel3.Text = "Saldo Deudor";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraLabel4.Location = new System.Drawing.Point(60, 420);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(86, 18);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "Saldo Acreedor";
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.Image = resources.GetObject("appearance15.Image");
            this.ultraButton1.Appearance = appearance15;
            this.ultraButton1.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)11;
            this.ultraButton1.FlatMode = true;
            this.ultraButton1.Location = new System.Drawing.Point(396, 396);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(139, 43);
            this.ultraButton1.SupportThemes = false;
            this.ultraButton1.TabIndex = 11;
            this.ultraButton1.Text = "Imprimir Movimientos de Cuenta";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // opClientes
            // 
            this.opClientes.Controls.Add(this.opMostrarClientes);
            this.opClientes.Location = new System.Drawing.Point(351, 3);
            this.opClientes.Name = "opClientes";
            this.opClientes.Size = new System.Drawing.Size(105, 68);
            this.opClientes.TabIndex = 12;
            this.opClientes.TabStop = false;
            this.opClientes.Text = "Mostrar Clientes:";
            // 
            // opMostrarClientes
            // 
            this.opMostrarClientes.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.opMostrarClientes.CheckedIndex = 0;
            this.opMostrarClientes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.opMostrarClientes.ItemAppearance = appearance16;
            valueListItem6.DataValue = 0;
            valueListItem6.DisplayText = "Todos";
            valueListItem7.DataValue = 1;
            valueListItem7.DisplayText = "Activos";
            valueListItem8.DataValue = 2;
            valueListItem8.DisplayText = "Inactivos";
            this.opMostrarClientes.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7,
            valueListItem8});
            this.opMostrarClientes.Location = new System.Drawing.Point(3, 16);
            this.opMostrarClientes.Name = "opMostrarClientes";
            this.opMostrarClientes.Size = new System.Drawing.Size(99, 49);
            this.opMostrarClientes.TabIndex = 0;
            this.opMostrarClientes.Text = "Todos";
            this.opMostrarClientes.ValueChanged += new System.EventHandler(this.opMostrarClientes_ValueChanged);
            // 
            // cmdImprimirReporteDetallado
            // 
            this.cmdImprimirReporteDetallado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.Image = resources.GetObject("appearance17.Image");
            this.cmdImprimirReporteDetallado.Appearance = appearance17;
            this.cmdImprimirReporteDetallado.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)11;
            this.cmdImprimirReporteDetallado.FlatMode = true;
            this.cmdImprimirReporteDetallado.Location = new System.Drawing.Point(251, 396);
            this.cmdImprimirReporteDetallado.Name = "cmdImprimirReporteDetallado";
            this.cmdImprimirReporteDetallado.Size = new System.Drawing.Size(139, 43);
            this.cmdImprimirReporteDetallado.SupportThemes = false;
            this.cmdImprimirReporteDetallado.TabIndex = 13;
            this.cmdImprimirReporteDetallado.Text = "Imprimir Reporte Detallado de Saldos";
            this.cmdImprimirReporteDetallado.Click += new System.EventHandler(this.cmdImprimirReporteDetallado_Click);
            // 
            // frmrptSaldoClientes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 443);
            this.Controls.Add(this.cmdImprimirReporteDetallado);
            this.Controls.Add(this.opClientes);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.colorsaldoAcreedor);
            this.Controls.Add(this.colorSaldoDeudor);
            this.Controls.Add(this.cmdImprimirEstadoCuenta);
            this.Controls.Add(this.cmdNuevo);
            this.Controls.Add(this.cmdSalir);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmrptSaldoClientes";
            this.Text = "Reporte de Saldos de Clientes";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opMostrarCuentas)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEstadoCuentaClientesCredito1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorSaldoDeudor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorsaldoAcreedor)).EndInit();
            this.opClientes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.opMostrarClientes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbHasta;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbDesde;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
        private System.Windows.Forms.GroupBox groupBox4;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdNuevo;
        private Infragistics.Win.Misc.UltraButton cmdImprimirEstadoCuenta;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opMostrarCuentas;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opFiltro;
        private Galnelin.CuentasxCobrar.DataSets.dsEstadoCuentaClientesCredito dsEstadoCuentaClientesCredito1;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colorSaldoDeudor;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker colorsaldoAcreedor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFiltro;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private System.Windows.Forms.GroupBox opClientes;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opMostrarClientes;
        private Infragistics.Win.Misc.UltraButton cmdImprimirReporteDetallado;
    }
}
