/*
 * Builds and posts a sales journal entry for one branch and one date. The constructor hands the
 * connection and branch to the embedded cPartida_Detalle control and loads the branch combo, which
 * stays disabled and is preset to the given branch. The generate button clears the detail control,
 * gives it the chosen date, asks it to build the entry, and fills a two-level grid of document
 * types and their documents. The detail control's balance and error events switch the Contabilizar
 * button on and off. Posting inserts the header, then each detail row, then marks the day, all
 * inside one transaction on the shared connection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using GrapeCity.ActiveReports;
using System.Data;
using System.Linq;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    public class frmPartidaVentasEspecial : System.Windows.Forms.Form
	{
        
        #region DECLARACION DE CONTROLES
        private Infragistics.Win.UltraWinGrid.UltraGrid grDocumentoContabilizar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        #endregion

        private Infragistics.Win.Misc.UltraButton cmdCargarPartidadeVentas;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmPartidaVentasEspecialUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmPartidaVentasEspecialUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmPartidaVentasEspecialUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmPartidaVentasEspecialUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _frmPartidaVentasEspecialAutoHideControl;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private DataSets.dsFacturasCaja dsTiposDocumentos;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFecha;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbSucursal;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private Infragistics.Win.Misc.UltraButton cmdContabilizar;
        private Panel panel6;
        /// <summary>
        /// Embedded control that holds the entry lines in grDetalle; its four events are the only
        /// place cmdContabilizar gets enabled or disabled apart from Limpiar.
        /// </summary>
        private cPartida_Detalle cPartidaDetalle;
                
        private System.ComponentModel.IContainer components;

        #region VARIABLES
        /// <summary>
        /// Branch code passed in; used only to preselect cmbSucursal.
        /// </summary>
        private String sSucursal;

        #endregion
        /// <summary>
        /// Shared connection for every query and the posting transaction; the form never opens or
        /// closes it.
        /// </summary>
        private PgSqlConnection psConnection;
        public frmPartidaVentasEspecial(Devart.Data.PostgreSql.PgSqlConnection pConnection, string pSucursal)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            // The detail control gets its connection and branch before its own load calls below,
            // since those run on that state.
            cPartidaDetalle.PgConnection = pConnection;
            cPartidaDetalle.Sucursal = pSucursal;
            cPartidaDetalle.partidadeventas = true;
            cPartidaDetalle.CargarSucursales();
            cPartidaDetalle.CargarDepartamentos();
            cPartidaDetalle.CodigoMoneda = 1;
            sSucursal = pSucursal;
            // psConnection must be assigned before CargarSucursales, which queries through it; the
            // combo value is set afterwards so it matches a loaded row.
            psConnection = pConnection;
            CargarSucursales();
            cmbSucursal.Value = sSucursal;
            // Band 1 is the document band; the grid gets a single sum of monto, computed for each
            // document type's child rows.
            grDocumentoContabilizar.DisplayLayout.Bands[1].Summaries.Clear();
            grDocumentoContabilizar.DisplayLayout.Bands[1].Summaries.Add("monto1", SummaryType.Sum, grDocumentoContabilizar.DisplayLayout.Bands[1].Columns["monto"]);

         }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
            
        #region CODIGO GENERADO AUTOMATICAMENTE POR EL DISEÑADOR
        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tiposdocumentos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiposdocumentosdetalletiposdocumentos");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tiposdocumentosdetalletiposdocumentos", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("contabilizar");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPartidaVentasEspecial));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("b021b5c5-12a4-4e35-a87b-301d09526953"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("301c9300-e3e0-4979-99e5-edcb4c8a7f80"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("b021b5c5-12a4-4e35-a87b-301d09526953"), -1);
            this.grDocumentoContabilizar = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsTiposDocumentos = new Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdCargarPartidadeVentas = new Infragistics.Win.Misc.UltraButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFecha = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdContabilizar = new Infragistics.Win.Misc.UltraButton();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cPartidaDetalle = new Galnelin.CuentasxCobrar.cPartida_Detalle();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._frmPartidaVentasEspecialUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmPartidaVentasEspecialUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmPartidaVentasEspecialUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmPartidaVentasEspecialUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmPartidaVentasEspecialAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(this.grDocumentoContabilizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTiposDocumentos)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grDocumentoContabilizar
            // 
            this.grDocumentoContabilizar.DataSource = this.dsTiposDocumentos.tiposdocumentos;
            this.grDocumentoContabilizar.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn1.Header.Caption = "Tipo de Documento";
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Descripcion";
            ultraGridBand1.AddButtonCaption = "tipos";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            ultraGridBand1.SummaryFooterCaption = "Total";
            ultraGridBand1.UseRowLayout = true;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(171, 0);
            ultraGridColumn4.Width = 44;
            ultraGridColumn5.Header.Caption = "Numero Documento";
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(43, 0);
            ultraGridColumn5.Width = 53;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn6.CellAppearance = appearance1;
            ultraGridColumn6.Format = "#,##0.00";
            ultraGridColumn6.Header.Caption = "Monto";
            ultraGridColumn6.Width = 34;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 39;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            ultraGridBand2.UseRowLayout = true;
            this.grDocumentoContabilizar.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDocumentoContabilizar.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grDocumentoContabilizar.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDocumentoContabilizar.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDocumentoContabilizar.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.grDocumentoContabilizar.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grDocumentoContabilizar.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grDocumentoContabilizar.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grDocumentoContabilizar.DisplayLayout.Override.SummaryFooterCaptionAppearance = appearance2;
            this.grDocumentoContabilizar.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.True;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.grDocumentoContabilizar.DisplayLayout.Override.SummaryValueAppearance = appearance3;
            this.grDocumentoContabilizar.Location = new System.Drawing.Point(0, 18);
            this.grDocumentoContabilizar.Name = "grDocumentoContabilizar";
            this.grDocumentoContabilizar.Size = new System.Drawing.Size(229, 356);
            this.grDocumentoContabilizar.TabIndex = 2;
            this.grDocumentoContabilizar.Text = "Documento a Contabilizar";
            // 
            // dsTiposDocumentos
            // 
            this.dsTiposDocumentos.DataSetName = "dsTiposDocumentos";
            this.dsTiposDocumentos.Locale = new System.Globalization.CultureInfo("es-HN");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Controls.Add(this.cmdCargarPartidadeVentas);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(234, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(550, 56);
            this.panel1.TabIndex = 0;
            // 
            // cmdCargarPartidadeVentas
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.cmdCargarPartidadeVentas.Appearance = appearance4;
            this.cmdCargarPartidadeVentas.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCargarPartidadeVentas.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdCargarPartidadeVentas.Location = new System.Drawing.Point(240, 0);
            this.cmdCargarPartidadeVentas.Name = "cmdCargarPartidadeVentas";
            this.cmdCargarPartidadeVentas.Size = new System.Drawing.Size(112, 56);
            this.cmdCargarPartidadeVentas.TabIndex = 21;
            this.cmdCargarPartidadeVentas.Text = "Generar Partida Ingresos";
            this.cmdCargarPartidadeVentas.Click += new System.EventHandler(this.cmdCargarPartidadeVentas_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ultraLabel7);
            this.panel6.Controls.Add(this.ultraLabel6);
            this.panel6.Controls.Add(this.cmbFecha);
            this.panel6.Controls.Add(this.cmbSucursal);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(240, 56);
            this.panel6.TabIndex = 20;
            // 
            // ultraLabel7
            // 
            appearance5.FontData.BoldAsString = "True";
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel7.Appearance = appearance5;
            this.ultraLabel7.Location = new System.Drawing.Point(8, 11);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(72, 11);
            this.ultraLabel7.TabIndex = 6;
            this.ultraLabel7.Text = "Sucursal:";
            // 
            // ultraLabel6
            // 
            appearance6.FontData.BoldAsString = "True";
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel6.Appearance = appearance6;
            this.ultraLabel6.Location = new System.Drawing.Point(32, 34);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(48, 11);
            this.ultraLabel6.TabIndex = 5;
            this.ultraLabel6.Text = "Fecha:";
            // 
            // cmbFecha
            // 
            dateButton1.Caption = "Today";
            this.cmbFecha.DateButtons.Add(dateButton1);
            this.cmbFecha.Location = new System.Drawing.Point(88, 30);
            this.cmbFecha.Name = "cmbFecha";
            this.cmbFecha.NonAutoSizeHeight = 23;
            this.cmbFecha.Size = new System.Drawing.Size(144, 21);
            this.cmbFecha.TabIndex = 10;
            this.cmbFecha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFecha_KeyDown);
            // 
            // cmbSucursal
            // 
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbSucursal.Appearance = appearance7;
            this.cmbSucursal.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbSucursal.DisplayMember = "";
            this.cmbSucursal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbSucursal.Enabled = false;
            this.cmbSucursal.Location = new System.Drawing.Point(88, 6);
            this.cmbSucursal.Name = "cmbSucursal";
            this.cmbSucursal.Size = new System.Drawing.Size(144, 21);
            this.cmbSucursal.TabIndex = 8;
            this.cmbSucursal.ValueMember = "";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel3.Controls.Add(this.cmdContabilizar);
            this.panel3.Controls.Add(this.cmdLimpiar);
            this.panel3.Controls.Add(this.cmdSalir);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(234, 334);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(550, 40);
            this.panel3.TabIndex = 2;
            // 
            // cmdContabilizar
            // 
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            this.cmdContabilizar.Appearance = appearance8;
            this.cmdContabilizar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdContabilizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdContabilizar.Enabled = false;
            this.cmdContabilizar.Location = new System.Drawing.Point(286, 0);
            this.cmdContabilizar.Name = "cmdContabilizar";
            this.cmdContabilizar.Size = new System.Drawing.Size(96, 40);
            this.cmdContabilizar.TabIndex = 2;
            this.cmdContabilizar.Text = "Contabilizar";
            this.cmdContabilizar.Click += new System.EventHandler(this.cmdContabilizar_Click);
            // 
            // cmdLimpiar
            // 
            appearance9.Image = ((object)(resources.GetObject("appearance9.Image")));
            this.cmdLimpiar.Appearance = appearance9;
            this.cmdLimpiar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdLimpiar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdLimpiar.Location = new System.Drawing.Point(382, 0);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(80, 40);
            this.cmdLimpiar.TabIndex = 1;
            this.cmdLimpiar.Text = "Limpiar";
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // cmdSalir
            // 
            appearance10.Image = ((object)(resources.GetObject("appearance10.Image")));
            this.cmdSalir.Appearance = appearance10;
            this.cmdSalir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSalir.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSalir.Location = new System.Drawing.Point(462, 0);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(88, 40);
            this.cmdSalir.TabIndex = 0;
            this.cmdSalir.Text = "Cancelar";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cPartidaDetalle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(234, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(550, 278);
            this.panel2.TabIndex = 3;
            // 
            // cPartidaDetalle
            // 
            this.cPartidaDetalle.CambioPXE = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cPartidaDetalle.CodigoBanco = 0;
            this.cPartidaDetalle.CodigoMoneda = 0;
            this.cPartidaDetalle.ComisionDesde = new System.DateTime(((long)(0)));
            this.cPartidaDetalle.ComisionHasta = new System.DateTime(((long)(0)));
            this.cPartidaDetalle.Departamento = 0;
            this.cPartidaDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cPartidaDetalle.Fecha = new System.DateTime(((long)(0)));
            this.cPartidaDetalle.Location = new System.Drawing.Point(0, 0);
            this.cPartidaDetalle.MontoDocumento = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cPartidaDetalle.Name = "cPartidaDetalle";
            this.cPartidaDetalle.NumeroCuentaBancaria = ((string)(null));
            this.cPartidaDetalle.NumeroPartida = 0;
            this.cPartidaDetalle.PgConnection = null;
            this.cPartidaDetalle.Size = new System.Drawing.Size(550, 278);
            this.cPartidaDetalle.Sucursal = ((string)(null));
            this.cPartidaDetalle.TabIndex = 0;
            this.cPartidaDetalle.TipoTransaccion = 0;
            this.cPartidaDetalle.eTotalPartidaCuadran += new Galnelin.CuentasxCobrar.cPartida_Detalle.TotalesPartidaCuadran(this.cPartidaDetalle_eTotalPartidaCuadran);
            this.cPartidaDetalle.eError += new Galnelin.CuentasxCobrar.cPartida_Detalle.Error(this.cPartidaDetalle_eError);
            this.cPartidaDetalle.eGridKeyDown += new Galnelin.CuentasxCobrar.cPartida_Detalle.GridKeyDown(this.cPartidaDetalle_eGridKeyDown);
            this.cPartidaDetalle.eTotalPartidaNoCuadran += new Galnelin.CuentasxCobrar.cPartida_Detalle.TotalesNoPartidaCuadran(this.cPartidaDetalle_eTotalPartidaNoCuadran);
            // 
            // ultraDockManager1
            // 
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.VerticalSplit;
            dockableControlPane1.Control = this.grDocumentoContabilizar;
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(128, -224, 187, 444);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "grDocumentoContabilizar";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(229, 374);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ultraDockManager1.HostControl = this;
            // 
            // _frmPartidaVentasEspecialUnpinnedTabAreaLeft
            // 
            this._frmPartidaVentasEspecialUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._frmPartidaVentasEspecialUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmPartidaVentasEspecialUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._frmPartidaVentasEspecialUnpinnedTabAreaLeft.Name = "_frmPartidaVentasEspecialUnpinnedTabAreaLeft";
            this._frmPartidaVentasEspecialUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._frmPartidaVentasEspecialUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 374);
            this._frmPartidaVentasEspecialUnpinnedTabAreaLeft.TabIndex = 4;
            // 
            // _frmPartidaVentasEspecialUnpinnedTabAreaRight
            // 
            this._frmPartidaVentasEspecialUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._frmPartidaVentasEspecialUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmPartidaVentasEspecialUnpinnedTabAreaRight.Location = new System.Drawing.Point(784, 0);
            this._frmPartidaVentasEspecialUnpinnedTabAreaRight.Name = "_frmPartidaVentasEspecialUnpinnedTabAreaRight";
            this._frmPartidaVentasEspecialUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._frmPartidaVentasEspecialUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 374);
            this._frmPartidaVentasEspecialUnpinnedTabAreaRight.TabIndex = 5;
            // 
            // _frmPartidaVentasEspecialUnpinnedTabAreaTop
            // 
            this._frmPartidaVentasEspecialUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._frmPartidaVentasEspecialUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmPartidaVentasEspecialUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._frmPartidaVentasEspecialUnpinnedTabAreaTop.Name = "_frmPartidaVentasEspecialUnpinnedTabAreaTop";
            this._frmPartidaVentasEspecialUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._frmPartidaVentasEspecialUnpinnedTabAreaTop.Size = new System.Drawing.Size(784, 0);
            this._frmPartidaVentasEspecialUnpinnedTabAreaTop.TabIndex = 6;
            // 
            // _frmPartidaVentasEspecialUnpinnedTabAreaBottom
            // 
            this._frmPartidaVentasEspecialUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._frmPartidaVentasEspecialUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmPartidaVentasEspecialUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 374);
            this._frmPartidaVentasEspecialUnpinnedTabAreaBottom.Name = "_frmPartidaVentasEspecialUnpinnedTabAreaBottom";
            this._frmPartidaVentasEspecialUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._frmPartidaVentasEspecialUnpinnedTabAreaBottom.Size = new System.Drawing.Size(784, 0);
            this._frmPartidaVentasEspecialUnpinnedTabAreaBottom.TabIndex = 7;
            // 
            // _frmPartidaVentasEspecialAutoHideControl
            // 
            this._frmPartidaVentasEspecialAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmPartidaVentasEspecialAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._frmPartidaVentasEspecialAutoHideControl.Name = "_frmPartidaVentasEspecialAutoHideControl";
            this._frmPartidaVentasEspecialAutoHideControl.Owner = this.ultraDockManager1;
            this._frmPartidaVentasEspecialAutoHideControl.TabIndex = 8;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(234, 374);
            this.windowDockingArea1.TabIndex = 9;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.grDocumentoContabilizar);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(229, 374);
            this.dockableWindow1.TabIndex = 0;
            // 
            // frmPartidaVentasEspecial
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(784, 374);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._frmPartidaVentasEspecialAutoHideControl);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._frmPartidaVentasEspecialUnpinnedTabAreaTop);
            this.Controls.Add(this._frmPartidaVentasEspecialUnpinnedTabAreaBottom);
            this.Controls.Add(this._frmPartidaVentasEspecialUnpinnedTabAreaLeft);
            this.Controls.Add(this._frmPartidaVentasEspecialUnpinnedTabAreaRight);
            this.Name = "frmPartidaVentasEspecial";
            this.Text = "Partida de Ventas Fin de Mes (Solo Depositos y NC)";
            this.Activated += new System.EventHandler(this.frmPartidaVentasEspecial_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.grDocumentoContabilizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTiposDocumentos)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Loads active branches, ordered by code, into a fresh table. The value member is the code
        /// and the display member is the description, so cmbSucursal.Value feeds the SQL parameters
        /// and cmbSucursal.Text feeds the entry's concept.
        /// </summary>
        private void CargarSucursales()
        {
            PgSqlDataAdapter pPgSqlDataAdapter;
            PgSqlCommand pPgSqlCommand;
            DataTable pdt = new DataTable("dt1");
            pPgSqlCommand = new PgSqlCommand("select sucursal,descripcion from public.localidades where activa = true order by sucursal ;", psConnection);
            pPgSqlDataAdapter = new PgSqlDataAdapter(pPgSqlCommand);
            pPgSqlDataAdapter.Fill(pdt);
            cmbSucursal.DataSource = pdt;
            cmbSucursal.DisplayMember = "descripcion";
            cmbSucursal.ValueMember = "sucursal";


        }

        #region EVENTOS DE NAVEGACION
        #region KEYDOWN
        /// <summary>
        /// Enter in the date box moves straight to the generate button.
        /// </summary>
        private void cmbFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdCargarPartidadeVentas.Focus();
            }
        }
        #endregion
        #region EVENTOS DE BOTONES

        /// <summary>
        /// Limpiar runs first so lines from an earlier generation don't mix with the new ones.
        /// Date, ComisionDesde and ComisionHasta all get the same day, so the range is a single
        /// date. If no date is picked, Convert.ToDateTime of null gives DateTime.MinValue for all
        /// three.
        /// </summary>
        private void cmdCargarPartidadeVentas_Click(object sender, EventArgs e)
        {
            cPartidaDetalle.Limpiar();
            cPartidaDetalle.Fecha = Convert.ToDateTime(cmbFecha.Value);
            cPartidaDetalle.ComisionDesde = Convert.ToDateTime(cmbFecha.Value);
            cPartidaDetalle.ComisionHasta = Convert.ToDateTime(cmbFecha.Value);
            cPartidaDetalle.CargarPartidaVentas();
            cCargarDocumentosContabilizar();
            cPartidaDetalle.Focus();
        }
        #endregion
        #endregion

        #region RUTINAS

        #region RUTINAS DE SQL
        /// <summary>
        /// The dataset and both tables are cleared before refilling, so pressing generate twice
        /// does not duplicate rows.
        /// </summary>
        private void cCargarDocumentosContabilizar()
        {
            dsTiposDocumentos.Clear();
            dsTiposDocumentos.detalletiposdocumentos.Clear();
            dsTiposDocumentos.tiposdocumentos.Clear();

            // The seven document types come from a literal UNION, not a table. UNION removes
            // duplicate rows and does not promise the listed order.
            PgSqlDataAdapter da = new PgSqlDataAdapter("SELECT 1 as \"tipodocumento\", " +
                            "'Facturas' as \"descripcion\" " +
                            "UNION " +
                            "SELECT  2,   " +
                            "   'Cambios Devoluciones' union " +
                            "SELECT 3, " +
                            "'Recibos' " +
                            "UNION " +
                            "SELECT 4, " +
                            " 'Comisiones Mecanicos' union " +
                            "SELECT 5, " +
                            " 'Notas de Credito'  " +
                            "UNION " +
                            "SELECT 6, " +
                            "'Deposito de Bancos' union " +
                            "SELECT 7, " +
                            " 'Nota de Credito'", psConnection);
                            
            da.Fill((dsTiposDocumentos.tiposdocumentos));


            // The documents for the branch and date come from a stored function and land in the
            // child table. The grid nests them under their type through the dataset relation bound
            // as band 1.
            PgSqlCommand cmd = new PgSqlCommand("select tipodocumento,numerodocumento,monto,contabilizar from contabilidad.sp_devuelve_documento_contabilizar(:sucursal, :fecha) ", psConnection);

            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            PgSqlDataAdapter da1 = new PgSqlDataAdapter(cmd);
            da1.Fill(dsTiposDocumentos.detalletiposdocumentos);
        }
        #endregion
        
        #endregion

        private void cPartidaDetalle_eError()
        {
            cmdContabilizar.Enabled = false;
        }

        private void cPartidaDetalle_eGridKeyDown()
        {
            cmdContabilizar.Focus();
        }

        /// <summary>
        /// Contabilizar is enabled only while the detail control reports that its totals balance.
        /// </summary>
        private void cPartidaDetalle_eTotalPartidaCuadran()
        {
            cmdContabilizar.Enabled = true;
        }

        /// <summary>
        /// An imbalance, an error from the control, or Limpiar all disable Contabilizar again.
        /// </summary>
        private void cPartidaDetalle_eTotalPartidaNoCuadran()
        {
            cmdContabilizar.Enabled = false;
        }

        private void cmdLimpiar_Click(object sender, System.EventArgs e)
        {
            cPartidaDetalle.Limpiar();
            cmdContabilizar.Enabled = false;
        }

        /// <summary>
        /// Activated fires each time the form regains focus, so focus goes back to the date every
        /// time.
        /// </summary>
        private void frmPartidaVentasEspecial_Activated(object sender, System.EventArgs e)
        {
            cmbFecha.Focus();
        }

        private void cmdContabilizar_Click(object sender, System.EventArgs e)
        {
            // The confirmation is shown first. The empty-grid check runs before the answer is
            // read, so with no rows the user is asked and is then told there is nothing to save.
            DialogResult resultado = MessageBox.Show("Esta seguro de contabilizar este dia?", "GALNELIN",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,
                         MessageBoxDefaultButton.Button2);

            if (cPartidaDetalle.grDetalle.Rows.Count == 0)
            { MessageBox.Show("No hay datos para guardar, vuelva a generar la partida de ingresos!!"); return; }

            if (resultado == DialogResult.No)
                return;

            // The header insert, the detail inserts and the day posting all run between
            // BeginTransaction and Commit, and any exception reaches the Rollback below.
            PgSqlTransaction Tran = psConnection.BeginTransaction();

            try
            {
                // The new entry number from the header insert is passed to ContabilizarDia, which
                // is why the two calls run in this order.
                int liPartida = GuardarPartidaContable();
                ContabilizarDia(liPartida);
                Tran.Commit();
                MessageBox.Show("PARTIDA CONTABILIZADA SATISFACTORIAMENTE\nSE HA CREO LA PARTIDA NO." + liPartida);

                // The report opens only after Commit succeeds, and it receives the new entry
                // number.
                Galnelin.Reportes.frmReporteador f1 = new Galnelin.Reportes.frmReporteador(new RptPartidaVenta(psConnection, liPartida, 1,""));
                f1.ShowDialog();

                // Reuses the clear handler, which empties the detail and disables Contabilizar so
                // the same lines cannot be posted twice from this screen.
                cmdLimpiar_Click(sender, e);
            }
            catch (Exception ex)
            {
                Tran.Rollback();
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }


        }
        /// <summary>
        /// Inserts the header through sp_insert_partida. It passes the date, a concept such as
        /// "PARTIDA DE VENTAS DEL " plus the date text plus " SUCURSAL " plus the uppercased branch
        /// description, the type "ING", and the branch code. The scalar result, converted to int,
        /// is the entry number.
        /// </summary>
        private int GuardarPartidaContable()
        {


            PgSqlCommand cmd1 = new PgSqlCommand("select * from contabilidad.sp_insert_partida( " +
                                                            ":fecha, :concepto, :tipopartida, :sucursal)", psConnection);

            cmd1.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            cmd1.Parameters.Add("concepto", PgSqlType.VarChar).Value = "PARTIDA DE VENTAS DEL " + cmbFecha.Text + " " + "SUCURSAL " + cmbSucursal.Text.ToUpper();
            cmd1.Parameters.Add("tipopartida", PgSqlType.VarChar).Value = "ING";
            cmd1.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;

            int liPartida = Convert.ToInt32(cmd1.ExecuteScalar());

            // One sp_insert_partidadetalle call per grid row, all tied to liPartida. A null
            // codigocuenta cell makes ToString throw, and the caller's catch then rolls back the
            // whole posting.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in cPartidaDetalle.grDetalle.Rows)
            {

                PgSqlCommand cmd2 = new PgSqlCommand("select * from contabilidad.sp_insert_partidadetalle( " +
                    ":numeropartida, :codigocuenta, :debe, :haber,:sucursal,:depto)", psConnection);

                cmd2.Parameters.Add("numeropartida", PgSqlType.Integer).Value = liPartida;
                cmd2.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = r.Cells["codigocuenta"].Value.ToString().Trim();
                cmd2.Parameters.Add("debe", PgSqlType.Numeric).Value = r.Cells["debe"].Value;
                cmd2.Parameters.Add("haber", PgSqlType.Numeric).Value = r.Cells["haber"].Value;
                cmd2.Parameters.Add("sucursal", PgSqlType.VarChar).Value = r.Cells["Sucursal"].Value;
                cmd2.Parameters.Add("depto", PgSqlType.Integer).Value = r.Cells["Depto"].Value;

                cmd2.ExecuteScalar();
            }

            return liPartida;
        }
        /// <summary>
        /// Runs sp_contabilizar_dia for the same branch and date as the header, after all detail
        /// rows exist, passing the entry number just created.
        /// </summary>
        private void ContabilizarDia(int pNumeroPartida)
        {
            PgSqlCommand cmd2 = new PgSqlCommand("select * from contabilidad.sp_contabilizar_dia(:sucursal, :fecha,:numeropartida)", psConnection);
            cmd2.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;
            cmd2.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            cmd2.Parameters.Add("numeropartida", PgSqlType.Integer).Value = pNumeroPartida;
            cmd2.ExecuteNonQuery();
        }    
        /// <summary>
        /// Closes the form without any check for an unposted entry.
        /// </summary>
        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
