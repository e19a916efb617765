namespace Galnelin.CuentasxCobrar
{
    partial class frmIngresoCaja
    {
        #region IComponent members
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIngresoCaja));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("canjespendientes", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("canjeid");
            Infragistics.Win.Appearance appearance149 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("clienteid");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("seleccionar", 0);
            Infragistics.Win.Appearance appearance150 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance151 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance152 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton5 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance153 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance154 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("cc846e9c-a476-4181-89c7-871100a3fc37"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("715c240e-08f4-42a6-92d2-351fbe853e8b"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("cc846e9c-a476-4181-89c7-871100a3fc37"), -1);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance166 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance169 = new Infragistics.Win.Appearance();




            this.cmdReimprimirCanje.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdReimprimirCanje.Image = ((System.Drawing.Image)(resources.GetObject("cmdReimprimirCanje.Image")));
            this.cmdReimprimirCanje.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdReimprimirCanje.Location = new System.Drawing.Point(169, 315);
            this.cmdReimprimirCanje.Name = "cmdReimprimirCanje";
            this.cmdReimprimirCanje.Size = new System.Drawing.Size(176, 43);
            this.cmdReimprimirCanje.TabIndex = 23;
            this.cmdReimprimirCanje.Text = "Reimprimir";
            this.cmdReimprimirCanje.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdReimprimirCanje.UseVisualStyleBackColor = false;
            this.cmdReimprimirCanje.Click += new System.EventHandler(this.cmdReimprimirCanje_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(406, 15);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(97, 104);
            this.pictureBox3.TabIndex = 22;
            this.pictureBox3.TabStop = false;
            // 
            // cmdCanjeNuevo
            // 
            this.cmdCanjeNuevo.BackColor = System.Drawing.Color.LightPink;
            this.cmdCanjeNuevo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCanjeNuevo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCanjeNuevo.Location = new System.Drawing.Point(497, 315);
            this.cmdCanjeNuevo.Name = "cmdCanjeNuevo";
            this.cmdCanjeNuevo.Size = new System.Drawing.Size(140, 43);
            this.cmdCanjeNuevo.TabIndex = 21;
            this.cmdCanjeNuevo.Text = "Nuevo";
            this.cmdCanjeNuevo.UseVisualStyleBackColor = false;
            this.cmdCanjeNuevo.Click += new System.EventHandler(this.cmdCanjeNuevo_Click);
            // 
            // cmdEfectuarCanje
            // 
            this.cmdEfectuarCanje.BackColor = System.Drawing.Color.LightSkyBlue;
            this.cmdEfectuarCanje.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEfectuarCanje.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdEfectuarCanje.Location = new System.Drawing.Point(351, 315);
            this.cmdEfectuarCanje.Name = "cmdEfectuarCanje";
            this.cmdEfectuarCanje.Size = new System.Drawing.Size(140, 43);
            this.cmdEfectuarCanje.TabIndex = 20;
            this.cmdEfectuarCanje.Text = "Efectuar";
            this.cmdEfectuarCanje.UseVisualStyleBackColor = false;
            this.cmdEfectuarCanje.Click += new System.EventHandler(this.cmdEfectuarCanje_Click);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(524, 95);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(240, 24);
            this.ultraLabel8.TabIndex = 19;
            this.ultraLabel8.Text = "Promociones de Mercadeo";
            // 
            // grCanjesPendientes
            // 
            this.grCanjesPendientes.DataMember = "canjespendientes";
            this.grCanjesPendientes.DataSource = this.dsCanjeCaja1;
            this.grCanjesPendientes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance149.TextHAlignAsString = "Right";
            ultraGridColumn38.CellAppearance = appearance149;
            ultraGridColumn38.Header.Caption = "# Promoción Mercadeo";
            ultraGridColumn38.Header.VisiblePosition = 0;
            ultraGridColumn38.Width = 99;
            ultraGridColumn39.Header.VisiblePosition = 1;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn40.Header.Caption = "Fecha";
            ultraGridColumn40.Header.VisiblePosition = 2;
            ultraGridColumn40.Width = 203;
            ultraGridColumn41.DataType = typeof(bool);
            ultraGridColumn41.Header.Caption = "Seleccionar";
            ultraGridColumn41.Header.VisiblePosition = 3;
            ultraGridColumn41.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn41.Width = 88;
            ultraGridBand12.Columns.AddRange(new object[] {
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41});
            ultraGridBand12.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.grCanjesPendientes.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.grCanjesPendientes.Location = new System.Drawing.Point(407, 125);
            this.grCanjesPendientes.Name = "grCanjesPendientes";
            this.grCanjesPendientes.Size = new System.Drawing.Size(411, 169);
            this.grCanjesPendientes.TabIndex = 18;
            this.grCanjesPendientes.Text = "Canjes Pendientes";
            this.grCanjesPendientes.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_CellChange);
            // 
            // dsCanjeCaja1
            // 
            this.dsCanjeCaja1.DataSetName = "dsCanjeCaja";
            this.dsCanjeCaja1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // txtCanjeEmpresa
            // 
            this.txtCanjeEmpresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCanjeEmpresa.Location = new System.Drawing.Point(110, 213);
            this.txtCanjeEmpresa.Name = "txtCanjeEmpresa";
            this.txtCanjeEmpresa.ReadOnly = true;
            this.txtCanjeEmpresa.Size = new System.Drawing.Size(264, 24);
            this.txtCanjeEmpresa.TabIndex = 17;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(10, 220);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(99, 17);
            this.ultraLabel5.TabIndex = 16;
            this.ultraLabel5.Text = "Empresa/Taller:";
            // 
            // txtCanjeOcupacion
            // 
            this.txtCanjeOcupacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCanjeOcupacion.Location = new System.Drawing.Point(110, 184);
            this.txtCanjeOcupacion.Name = "txtCanjeOcupacion";
            this.txtCanjeOcupacion.ReadOnly = true;
            this.txtCanjeOcupacion.Size = new System.Drawing.Size(264, 24);
            this.txtCanjeOcupacion.TabIndex = 15;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(36, 191);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(73, 17);
            this.ultraLabel6.TabIndex = 14;
            this.ultraLabel6.Text = "Ocupación:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(97, 104);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(160, 95);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(156, 24);
            this.ultraLabel7.TabIndex = 10;
            this.ultraLabel7.Text = "Datos del Cliente";
            // 
            // txtCanjeTelefono
            // 
            this.txtCanjeTelefono.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCanjeTelefono.Location = new System.Drawing.Point(110, 270);
            this.txtCanjeTelefono.Name = "txtCanjeTelefono";
            this.txtCanjeTelefono.ReadOnly = true;
            this.txtCanjeTelefono.Size = new System.Drawing.Size(264, 24);
            this.txtCanjeTelefono.TabIndex = 7;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(48, 277);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(61, 17);
            this.ultraLabel9.TabIndex = 6;
            this.ultraLabel9.Text = "Telefono:";
            // 
            // txtCanjeCorreo
            // 
            this.txtCanjeCorreo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCanjeCorreo.Location = new System.Drawing.Point(110, 240);
            this.txtCanjeCorreo.Name = "txtCanjeCorreo";
            this.txtCanjeCorreo.ReadOnly = true;
            this.txtCanjeCorreo.Size = new System.Drawing.Size(264, 24);
            this.txtCanjeCorreo.TabIndex = 5;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel10.Location = new System.Drawing.Point(60, 247);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(49, 17);
            this.ultraLabel10.TabIndex = 4;
            this.ultraLabel10.Text = "Correo:";
            // 
            // txtCanjeIdentidad
            // 
            this.txtCanjeIdentidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCanjeIdentidad.Location = new System.Drawing.Point(110, 154);
            this.txtCanjeIdentidad.Name = "txtCanjeIdentidad";
            this.txtCanjeIdentidad.ReadOnly = true;
            this.txtCanjeIdentidad.Size = new System.Drawing.Size(264, 24);
            this.txtCanjeIdentidad.TabIndex = 3;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel11.Location = new System.Drawing.Point(48, 158);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(64, 17);
            this.ultraLabel11.TabIndex = 2;
            this.ultraLabel11.Text = "Identidad:";
            // 
            // txtCanjeNombre
            // 
            this.txtCanjeNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCanjeNombre.Location = new System.Drawing.Point(110, 125);
            this.txtCanjeNombre.Name = "txtCanjeNombre";
            this.txtCanjeNombre.ReadOnly = true;
            this.txtCanjeNombre.Size = new System.Drawing.Size(264, 24);
            this.txtCanjeNombre.TabIndex = 1;
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel21.Location = new System.Drawing.Point(53, 129);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(56, 17);
            this.ultraLabel21.TabIndex = 0;
            this.ultraLabel21.Text = "Nombre:";
            this.tabPageRecibosCCP.Controls.Add(this.ctl_ingreso_recibos_ccp1);
            this.tabPageRecibosCCP.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageRecibosCCP.Name = "tabPageRecibosCCP";
            this.tabPageRecibosCCP.Size = new System.Drawing.Size(1435, 475);
            // 
            // ctl_ingreso_recibos_ccp1
            // 
            this.ctl_ingreso_recibos_ccp1.BackColor = System.Drawing.Color.White;
            this.ctl_ingreso_recibos_ccp1.Location = new System.Drawing.Point(73, 3);
            this.ctl_ingreso_recibos_ccp1.Name = "ctl_ingreso_recibos_ccp1";
            this.ctl_ingreso_recibos_ccp1.Padding = new System.Windows.Forms.Padding(5);
            this.ctl_ingreso_recibos_ccp1.Pro_CajaID = null;
            this.ctl_ingreso_recibos_ccp1.Pro_CodigoEmpleado = null;
            this.ctl_ingreso_recibos_ccp1.Pro_Conexion = null;
            this.ctl_ingreso_recibos_ccp1.Pro_ReciboGenerado = null;
            this.ctl_ingreso_recibos_ccp1.Pro_Sucursal = null;
            this.ctl_ingreso_recibos_ccp1.Pro_TotalMonto = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctl_ingreso_recibos_ccp1.Pro_Usuario = null;
            this.ctl_ingreso_recibos_ccp1.Size = new System.Drawing.Size(896, 475);
            this.ctl_ingreso_recibos_ccp1.TabIndex = 0;
            // 
            // panelabajo
            // 
            this.panelabajo.Controls.Add(this.cmdMarcarParaAnular);
            this.panelabajo.Controls.Add(this.cmdImprimir);
            this.panelabajo.Controls.Add(this.ultraLabel12);
            this.panelabajo.Controls.Add(this.cmbFechadePosteo);
            this.panelabajo.Controls.Add(this.cmdRefrescar);
            this.panelabajo.Controls.Add(this.cmdsalir);
            this.panelabajo.Controls.Add(this.cmbTipo);
            this.panelabajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelabajo.Location = new System.Drawing.Point(0, 597);
            this.panelabajo.Name = "panelabajo";
            this.panelabajo.Size = new System.Drawing.Size(1419, 32);
            this.panelabajo.TabIndex = 3;
            // 
            // cmdMarcarParaAnular
            // 
            appearance166.BackColor = System.Drawing.Color.DarkSeaGreen;
            appearance166.Image = ((object)(resources.GetObject("appearance54.Image")));
            appearance166.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.cmdMarcarParaAnular.Appearance = appearance166;
            this.cmdMarcarParaAnular.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.cmdMarcarParaAnular.Location = new System.Drawing.Point(295, 2);
            this.cmdMarcarParaAnular.Name = "cmdMarcarParaAnular";
            this.cmdMarcarParaAnular.Size = new System.Drawing.Size(237, 31);
            this.cmdMarcarParaAnular.TabIndex = 10;
            this.cmdMarcarParaAnular.Text = "Marcar Factura como \"Lista para Anular\"";
            this.cmdMarcarParaAnular.Visible = false;
            this.cmdMarcarParaAnular.Click += new System.EventHandler(this.cmdMarcarParaAnular_Click);
            // 
            // cmdImprimir
            // 
            appearance167.FontData.BoldAsString = "False";
            this.cmdImprimir.Appearance = appearance167;
            this.cmdImprimir.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdImprimir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdImprimir.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdImprimir.Location = new System.Drawing.Point(1084, 0);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(126, 32);
            this.cmdImprimir.TabIndex = 9;
            this.cmdImprimir.Text = "ReImprimir Factura";
            this.cmdImprimir.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdImprimir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdImprimir.Click += new System.EventHandler(this.cmdImprimir_Click);
            // 
            // ultraLabel12
            // 
            appearance168.FontData.BoldAsString = "True";
            appearance168.TextHAlignAsString = "Right";
            this.ultraLabel12.Appearance = appearance168;
            this.ultraLabel12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel12.Location = new System.Drawing.Point(8, 10);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(96, 13);
            this.ultraLabel12.TabIndex = 8;
            this.ultraLabel12.Text = "Fecha de Posteo:";
            // 
            // cmbFechadePosteo
            // 
            this.cmbFechadePosteo.DateButtons.Add(dateButton5);
            this.cmbFechadePosteo.Location = new System.Drawing.Point(120, 6);
            this.cmbFechadePosteo.Name = "cmbFechadePosteo";
            this.cmbFechadePosteo.NonAutoSizeHeight = 23;
            this.cmbFechadePosteo.Size = new System.Drawing.Size(112, 21);
            this.cmbFechadePosteo.TabIndex = 7;
            this.cmbFechadePosteo.Value = new System.DateTime(2015, 7, 9, 0, 0, 0, 0);
            this.cmbFechadePosteo.ValueChanged += new System.EventHandler(this.cmbFechadePosteo_ValueChanged);
            // 
            // cmdRefrescar
            // 
            appearance169.FontData.BoldAsString = "False";
            appearance169.Image = ((object)(resources.GetObject("appearance57.Image")));
            this.cmdRefrescar.Appearance = appearance169;
            this.cmdRefrescar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdRefrescar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdRefrescar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdRefrescar.Location = new System.Drawing.Point(1210, 0);
            this.cmdRefrescar.Name = "cmdRefrescar";
            this.cmdRefrescar.Size = new System.Drawing.Size(104, 32);
            this.cmdRefrescar.TabIndex = 6;
            this.cmdRefrescar.Text = "REFRESCAR";
            this.cmdRefrescar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdRefrescar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdRefrescar.Click += new System.EventHandler(this.cmdRefrescar_Click);
            // 
            // cmdsalir
            // 
            appearance150.FontData.BoldAsString = "False";
            appearance150.Image = ((object)(resources.GetObject("appearance58.Image")));
            this.cmdsalir.Appearance = appearance150;
            this.cmdsalir.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdsalir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdsalir.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdsalir.Location = new System.Drawing.Point(1314, 0);
            this.cmdsalir.Name = "cmdsalir";
            this.cmdsalir.Size = new System.Drawing.Size(105, 32);
            this.cmdsalir.TabIndex = 5;
            this.cmdsalir.Text = "SALIR";
            this.cmdsalir.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdsalir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdsalir.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // ultraDockManager1
            // 
            dockableControlPane3.Control = this.ultraExplorerBar1;
            dockableControlPane3.FlyoutSize = new System.Drawing.Size(95, -1);
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(48, 8, 175, 230);
            dockableControlPane3.Pinned = false;
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            dockableControlPane3.Text = "Barra de Acciones";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane3});
            dockAreaPane1.Size = new System.Drawing.Size(95, 430);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ultraDockManager1.HostControl = this;
            // 
            // _frmIngresoCajaUnpinnedTabAreaLeft
            // 
            this._frmIngresoCajaUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._frmIngresoCajaUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmIngresoCajaUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._frmIngresoCajaUnpinnedTabAreaLeft.Name = "_frmIngresoCajaUnpinnedTabAreaLeft";
            this._frmIngresoCajaUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._frmIngresoCajaUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 629);
            this._frmIngresoCajaUnpinnedTabAreaLeft.TabIndex = 7;
            // 
            // _frmIngresoCajaUnpinnedTabAreaRight
            // 
            this._frmIngresoCajaUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._frmIngresoCajaUnpinnedTabAreaRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmIngresoCajaUnpinnedTabAreaRight.Location = new System.Drawing.Point(1419, 0);
            this._frmIngresoCajaUnpinnedTabAreaRight.Name = "_frmIngresoCajaUnpinnedTabAreaRight";
            this._frmIngresoCajaUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._frmIngresoCajaUnpinnedTabAreaRight.Size = new System.Drawing.Size(21, 629);
            this._frmIngresoCajaUnpinnedTabAreaRight.TabIndex = 8;
            // 
            // _frmIngresoCajaUnpinnedTabAreaTop
            // 
            this._frmIngresoCajaUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._frmIngresoCajaUnpinnedTabAreaTop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmIngresoCajaUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._frmIngresoCajaUnpinnedTabAreaTop.Name = "_frmIngresoCajaUnpinnedTabAreaTop";
            this._frmIngresoCajaUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._frmIngresoCajaUnpinnedTabAreaTop.Size = new System.Drawing.Size(1419, 0);
            this._frmIngresoCajaUnpinnedTabAreaTop.TabIndex = 9;
            // 
            // _frmIngresoCajaUnpinnedTabAreaBottom
            // 
            this._frmIngresoCajaUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._frmIngresoCajaUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmIngresoCajaUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 629);
            this._frmIngresoCajaUnpinnedTabAreaBottom.Name = "_frmIngresoCajaUnpinnedTabAreaBottom";
            this._frmIngresoCajaUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._frmIngresoCajaUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1419, 0);
            this._frmIngresoCajaUnpinnedTabAreaBottom.TabIndex = 10;
            // 
            // _frmIngresoCajaAutoHideControl
            // 
            this._frmIngresoCajaAutoHideControl.Controls.Add(this.dockableWindow1);
            this._frmIngresoCajaAutoHideControl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmIngresoCajaAutoHideControl.Location = new System.Drawing.Point(1409, 0);
            this._frmIngresoCajaAutoHideControl.Name = "_frmIngresoCajaAutoHideControl";
            this._frmIngresoCajaAutoHideControl.Owner = this.ultraDockManager1;
            this._frmIngresoCajaAutoHideControl.Size = new System.Drawing.Size(10, 629);
            this._frmIngresoCajaAutoHideControl.TabIndex = 11;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.ultraExplorerBar1);
            this.dockableWindow1.Location = new System.Drawing.Point(5, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(95, 629);
            this.dockableWindow1.TabIndex = 78;
            // 
            // _frmIngresoCaja_Toolbars_Dock_Area_Left
            // 
            this._frmIngresoCaja_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmIngresoCaja_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._frmIngresoCaja_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmIngresoCaja_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmIngresoCaja_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._frmIngresoCaja_Toolbars_Dock_Area_Left.Name = "_frmIngresoCaja_Toolbars_Dock_Area_Left";
            this._frmIngresoCaja_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 629);
            this._frmIngresoCaja_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            // 
            // _frmIngresoCaja_Toolbars_Dock_Area_Right
            // 
            this._frmIngresoCaja_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmIngresoCaja_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._frmIngresoCaja_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmIngresoCaja_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmIngresoCaja_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1440, 0);
            this._frmIngresoCaja_Toolbars_Dock_Area_Right.Name = "_frmIngresoCaja_Toolbars_Dock_Area_Right";
            this._frmIngresoCaja_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 629);
            this._frmIngresoCaja_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmIngresoCaja_Toolbars_Dock_Area_Top
            // 
            this._frmIngresoCaja_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmIngresoCaja_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._frmIngresoCaja_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmIngresoCaja_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmIngresoCaja_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmIngresoCaja_Toolbars_Dock_Area_Top.Name = "_frmIngresoCaja_Toolbars_Dock_Area_Top";
            this._frmIngresoCaja_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1440, 0);
            this._frmIngresoCaja_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _frmIngresoCaja_Toolbars_Dock_Area_Bottom
            // 
            this._frmIngresoCaja_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmIngresoCaja_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._frmIngresoCaja_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmIngresoCaja_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmIngresoCaja_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 629);
            this._frmIngresoCaja_Toolbars_Dock_Area_Bottom.Name = "_frmIngresoCaja_Toolbars_Dock_Area_Bottom";
            this._frmIngresoCaja_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1440, 0);
            this._frmIngresoCaja_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // uTab
            // 
            this.uTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPageControl1);
            this.uTab.Controls.Add(this.ultraTabPageControl2);
            this.uTab.Controls.Add(this.ultraTabPageControl3);
            this.uTab.Controls.Add(this.ultraTabPageControl4);
            this.uTab.Controls.Add(this.ultraTabPageControl5);
            this.uTab.Controls.Add(this.tabPageRecibosCCP);
            this.uTab.Location = new System.Drawing.Point(1, 96);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(1439, 501);
            this.uTab.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Facturas";
            ultraTab1.ToolTipText = "Aqui podemos encontrar las facturas que pendientes de cobro y las facturas cancel" +
    "adas";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Comisiones";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Vales";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Cambio de Cheques";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Promociones de Mercadeo";
            ultraTab6.TabPage = this.tabPageRecibosCCP;
            ultraTab6.Text = "Recibos CCP";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.uTab_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1435, 475);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblcaja
            // 
            appearance151.TextHAlignAsString = "Left";
            this.lblcaja.Appearance = appearance151;
            this.lblcaja.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcaja.Location = new System.Drawing.Point(2, 13);
            this.lblcaja.Name = "lblcaja";
            this.lblcaja.Size = new System.Drawing.Size(239, 37);
            this.lblcaja.TabIndex = 11;
            this.lblcaja.Text = "Caja";
            // 
            // lblcajero
            // 
            appearance152.TextHAlignAsString = "Left";
            this.lblcajero.Appearance = appearance152;
            this.lblcajero.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcajero.Location = new System.Drawing.Point(8, 44);
            this.lblcajero.Name = "lblcajero";
            this.lblcajero.Size = new System.Drawing.Size(232, 22);
            this.lblcajero.TabIndex = 12;
            this.lblcajero.Text = "Cajero";
            // 
            // lblcodigocaja
            // 
            this.lblcodigocaja.Location = new System.Drawing.Point(10, 58);
            this.lblcodigocaja.Name = "lblcodigocaja";
            this.lblcodigocaja.Size = new System.Drawing.Size(230, 11);
            this.lblcodigocaja.TabIndex = 32;
            this.lblcodigocaja.Text = "xxxxxxxxxxxxxxxxxxxxxxxxx";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.lblcodigocaja);
            this.ultraGroupBox1.Controls.Add(this.lblcajero);
            this.ultraGroupBox1.Controls.Add(this.lblcaja);
            this.ultraGroupBox1.Location = new System.Drawing.Point(1203, -2);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(214, 75);
            this.ultraGroupBox1.TabIndex = 36;
            this.ultraGroupBox1.Text = "Estado";
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance153.BackColor = System.Drawing.SystemColors.HotTrack;
            appearance153.FontData.SizeInPoints = 8F;
            appearance153.ForeColor = System.Drawing.Color.White;
            appearance153.TextHAlignAsString = "Right";
            this.ultraLabel28.Appearance = appearance153;
            this.ultraLabel28.Location = new System.Drawing.Point(3, 77);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(1414, 15);
            this.ultraLabel28.TabIndex = 41;
            this.ultraLabel28.Text = "[ F2 ] - Ver forma de pago de Documento.";
            // 
            // bkgwPendientesImprimir
            // 
            this.bkgwPendientesImprimir.WorkerSupportsCancellation = true;
            this.bkgwPendientesImprimir.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgwPendientesImprimir_DoWork);
            // 
            // ultraLabel13
            // 
            appearance154.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            appearance154.BackColor2 = System.Drawing.Color.White;
            appearance154.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance154.TextHAlignAsString = "Center";
            this.ultraLabel13.Appearance = appearance154;
            this.ultraLabel13.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel13.Location = new System.Drawing.Point(87, 5);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(767, 20);
            this.ultraLabel13.TabIndex = 58;
            this.ultraLabel13.Text = "DOCUMENTOS PENDIENTES DE IMPRIMIR";
            // 
            // ControladorPintadoBotonesDocumentosPendientes
            // 
            this.ControladorPintadoBotonesDocumentosPendientes.Enabled = true;
            this.ControladorPintadoBotonesDocumentosPendientes.Interval = 1000;
            // 
            // bkgwInteraccion
            // 
            this.bkgwInteraccion.WorkerSupportsCancellation = true;
            this.bkgwInteraccion.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkgwInteraccion_DoWork);
            // 
            // tmVerificadorVales
            // 
            this.tmVerificadorVales.Interval = 30000;
            this.tmVerificadorVales.Tick += new System.EventHandler(this.tmVerificadorVales_Tick);
            // 
            // cmdValesTaller
            // 
            this.cmdValesTaller.FlatAppearance.BorderSize = 0;
            this.cmdValesTaller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdValesTaller.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdValesTaller.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.checklist_icon24px;
            this.cmdValesTaller.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdValesTaller.Location = new System.Drawing.Point(689, 29);
            this.cmdValesTaller.Name = "cmdValesTaller";
            this.cmdValesTaller.Size = new System.Drawing.Size(152, 42);
            this.cmdValesTaller.TabIndex = 73;
            this.cmdValesTaller.Text = "Vales Taller (0)";
        }

        #endregion
    }
}
