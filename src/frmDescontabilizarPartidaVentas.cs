/*
 * Windows form that reverses the sales accounting entry of one branch for one day. The constructor
 * fills the branch combo from active localities. The load button then looks up the entry number
 * posted for the chosen date and branch. It fills a two-level grid with fixed document types and
 * the documents the database function returns for that entry, and records the branch and date it
 * used. The reverse button is enabled only by a successful load; it asks for confirmation and runs
 * the database reversal inside a transaction on the shared connection, using the recorded branch
 * and date with the shown entry number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
	public class frmDescontabilizarPartidaVentas : System.Windows.Forms.Form
	{
        private Panel panel1;
        private Panel panel3;
        private Panel panel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbSucursal;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaContabilizacion;
        private Infragistics.Win.Misc.UltraButton cdmCargarDocumentos;
        private Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja dsTiposDocumentos;
        private System.ComponentModel.Container components;
        private Infragistics.Win.Misc.UltraButton cmdDescontabilizar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroPartida;
        private Infragistics.Win.Misc.UltraButton cmdNuevo;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Devart.Data.PostgreSql.PgSqlConnection psConnection;
        /// <summary>
        /// Branch value and date captured at the last successful load; the reversal uses these
        /// instead of the combos' current values, so changing the selection after loading does not
        /// change what gets reversed.
        /// </summary>
        private object sucursalCargada;
        private object fechaCargada;

		public frmDescontabilizarPartidaVentas(Devart.Data.PostgreSql.PgSqlConnection pConnection)
		{
			InitializeComponent();
            psConnection = pConnection;
            CargarSucursal();
		}

        /// <summary>
        /// Binds the branch combo to active localities ordered by code; the combo's Value is the
        /// sucursal code later passed as VarChar to every query, while the user sees descripcion.
        /// </summary>
        private void CargarSucursal() 
        {
            Devart.Data.PostgreSql.PgSqlDataAdapter sda = new Devart.Data.PostgreSql.PgSqlDataAdapter("select sucursal,descripcion " +
                "from localidades where activa =  true order by sucursal", psConnection);
            DataTable dt = new DataTable("dt1");

            sda.Fill(dt);

            this.cmbSucursal.DataSource = dt;
            this.cmbSucursal.ValueMember = "sucursal";
            this.cmbSucursal.DisplayMember = "descripcion";
        }
        
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDescontabilizarPartidaVentas));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tiposdocumentos", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tiposdocumentosdetalletiposdocumentos");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tiposdocumentosdetalletiposdocumentos", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("contabilizar");
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbFechaContabilizacion = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cdmCargarDocumentos = new Infragistics.Win.Misc.UltraButton();
            this.txtNumeroPartida = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdDescontabilizar = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsTiposDocumentos = new Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaContabilizacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPartida)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTiposDocumentos)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbFechaContabilizacion);
            this.panel1.Controls.Add(this.cmbSucursal);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.cdmCargarDocumentos);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 56);
            this.panel1.TabIndex = 0;
            // 
            // cmbFechaContabilizacion
            // 
            this.cmbFechaContabilizacion.DateButtons.Add(dateButton1);
            this.cmbFechaContabilizacion.Location = new System.Drawing.Point(142, 5);
            this.cmbFechaContabilizacion.Name = "cmbFechaContabilizacion";
            this.cmbFechaContabilizacion.NonAutoSizeHeight = 23;
            this.cmbFechaContabilizacion.Size = new System.Drawing.Size(168, 21);
            this.cmbFechaContabilizacion.TabIndex = 4;
            this.cmbFechaContabilizacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaContabilizacion_KeyDown);
            // 
            // cmbSucursal
            // 
            this.cmbSucursal.CheckedListSettings.CheckStateMember = "";
            this.cmbSucursal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbSucursal.Location = new System.Drawing.Point(142, 29);
            this.cmbSucursal.Name = "cmbSucursal";
            this.cmbSucursal.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbSucursal.Size = new System.Drawing.Size(168, 22);
            this.cmbSucursal.TabIndex = 3;
            this.cmbSucursal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSucursal_KeyDown);
            // 
            // ultraLabel2
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.Location = new System.Drawing.Point(14, 32);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(120, 16);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Sucursal:";
            // 
            // ultraLabel1
            // 
            appearance2.FontData.BoldAsString = "True";
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.Location = new System.Drawing.Point(-90, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(224, 16);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Fecha Contabilizada:";
            // 
            // cdmCargarDocumentos
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cdmCargarDocumentos.Appearance = appearance3;
            this.cdmCargarDocumentos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
            this.cdmCargarDocumentos.Location = new System.Drawing.Point(316, 5);
            this.cdmCargarDocumentos.Name = "cdmCargarDocumentos";
            this.cdmCargarDocumentos.Size = new System.Drawing.Size(123, 44);
            this.cdmCargarDocumentos.TabIndex = 5;
            this.cdmCargarDocumentos.Text = "Cargar Documentos";
            this.cdmCargarDocumentos.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cdmCargarDocumentos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cdmCargarDocumentos.Click += new System.EventHandler(this.cdmCargarDocumentos_Click);
            // 
            // txtNumeroPartida
            // 
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNumeroPartida.Appearance = appearance4;
            this.txtNumeroPartida.Enabled = false;
            this.txtNumeroPartida.Location = new System.Drawing.Point(96, 10);
            this.txtNumeroPartida.Name = "txtNumeroPartida";
            this.txtNumeroPartida.Size = new System.Drawing.Size(168, 21);
            this.txtNumeroPartida.TabIndex = 7;
            // 
            // ultraLabel3
            // 
            appearance5.FontData.BoldAsString = "True";
            appearance5.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.Location = new System.Drawing.Point(-96, 14);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(184, 16);
            this.ultraLabel3.TabIndex = 6;
            this.ultraLabel3.Text = "# Asiento";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmdDescontabilizar);
            this.panel3.Controls.Add(this.cmdNuevo);
            this.panel3.Controls.Add(this.cmdSalir);
            this.panel3.Controls.Add(this.txtNumeroPartida);
            this.panel3.Controls.Add(this.ultraLabel3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 302);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(560, 40);
            this.panel3.TabIndex = 2;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // cmdDescontabilizar
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdDescontabilizar.Appearance = appearance6;
            this.cmdDescontabilizar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdDescontabilizar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
            this.cmdDescontabilizar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdDescontabilizar.Enabled = false;
            this.cmdDescontabilizar.Location = new System.Drawing.Point(272, 0);
            this.cmdDescontabilizar.Name = "cmdDescontabilizar";
            this.cmdDescontabilizar.Size = new System.Drawing.Size(96, 40);
            this.cmdDescontabilizar.TabIndex = 8;
            this.cmdDescontabilizar.Text = "Descontabilizar";
            this.cmdDescontabilizar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdDescontabilizar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdDescontabilizar.Click += new System.EventHandler(this.cmdDescontabilizar_Click);
            // 
            // cmdNuevo
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdNuevo.Appearance = appearance7;
            this.cmdNuevo.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdNuevo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
            this.cmdNuevo.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdNuevo.Location = new System.Drawing.Point(368, 0);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(96, 40);
            this.cmdNuevo.TabIndex = 7;
            this.cmdNuevo.Text = "Limpiar";
            this.cmdNuevo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdNuevo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdNuevo.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // cmdSalir
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.Image = ((object)(resources.GetObject("appearance8.Image")));
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdSalir.Appearance = appearance8;
            this.cmdSalir.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdSalir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPButton;
            this.cmdSalir.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSalir.Location = new System.Drawing.Point(464, 0);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(96, 40);
            this.cmdSalir.TabIndex = 6;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdSalir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grDetalle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(560, 246);
            this.panel2.TabIndex = 3;
            // 
            // grDetalle
            // 
            this.grDetalle.DataMember = null;
            this.grDetalle.DataSource = this.dsTiposDocumentos.tiposdocumentos;
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grDetalle.DisplayLayout.Appearance = appearance9;
            this.grDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 132;
            ultraGridColumn2.Header.Caption = "Tipos de Documentos";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 316;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Width = 107;
            ultraGridColumn5.Header.Caption = "Monto";
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.Width = 131;
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Width = 95;
            ultraGridColumn7.Header.Caption = "Descontabilizar";
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Width = 96;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDetalle.Location = new System.Drawing.Point(0, 0);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(560, 246);
            this.grDetalle.TabIndex = 0;
            this.grDetalle.Text = "Documento a Descontabilizar";
            // 
            // dsTiposDocumentos
            // 
            this.dsTiposDocumentos.DataSetName = "dsFacturasCaja";
            this.dsTiposDocumentos.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsTiposDocumentos.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmDescontabilizarPartidaVentas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(560, 342);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "frmDescontabilizarPartidaVentas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formulario de Descontabilizacion de Partida de Ventas";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaContabilizacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPartida)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTiposDocumentos)).EndInit();
            this.ResumeLayout(false);

        }


        private void Cargar_Documentos_a_Contabilizar() 
        {
            // Emptying the dataset before refilling makes each load replace the previous result
            // instead of adding rows to it.
            dsTiposDocumentos.Clear();
            dsTiposDocumentos.detalletiposdocumentos.Clear();
            dsTiposDocumentos.tiposdocumentos.Clear();
            
            // Seven literal rows, codes 1 to 7 with their captions, become the parent rows of the
            // grid's first band, whose tipodocumento column is hidden.
            Devart.Data.PostgreSql.PgSqlDataAdapter sda = new Devart.Data.PostgreSql.PgSqlDataAdapter(
            "SELECT 1 as \"tipodocumento\", "+
			"\t\t'Facturas' as \"descripcion\" "+
			"UNION "+
			"SELECT  2,   "+
			"\t 'Cambios Devoluciones' "+
			"union "+
			"SELECT 3, "+
			"\t\t'Recibos' "+
			"UNION "+
			"SELECT 4, "+
			"\t\t 'Comisiones Mecanicos' "+
			"union "+
			"SELECT 5, 'Notas de Credito CXC' "+
			" UNION "+
			"SELECT 6, "+
			"\t\t'Deposito de Bancos' "+
			"union "+
			"SELECT 7, "+
			"\t\t 'Nota de Credito Banco '", psConnection);

			sda.Fill(dsTiposDocumentos.tiposdocumentos);


            Devart.Data.PostgreSql.PgSqlCommand pdc = new Devart.Data.PostgreSql.PgSqlCommand("select tipodocumento,numerodocumento,monto,contabilizar "+
													"from contabilidad.sp_devuelve_documento_descontabilizar(:sucursal, :fecha, :numeropartida) ", psConnection);
            pdc.Parameters.Add("sucursal",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = cmbSucursal.Value;
            pdc.Parameters.Add("fecha",Devart.Data.PostgreSql.PgSqlType.Date).Value = cmbFechaContabilizacion.Value;
            // Relies on txtNumeroPartida having just been filled by SacarNumeroPartida; empty or
            // non-numeric text makes Convert.ToInt32 throw, which the caller reports.
            pdc.Parameters.Add("numeropartida",Devart.Data.PostgreSql.PgSqlType.Int).Value = Convert.ToInt32(txtNumeroPartida.Text);
            
			Devart.Data.PostgreSql.PgSqlDataAdapter sda1 = new Devart.Data.PostgreSql.PgSqlDataAdapter(pdc);
            sda1.Fill(dsTiposDocumentos.detalletiposdocumentos);
            // Band 1 is the detail band; clearing its summaries first keeps each reload at a
            // single Sum over monto instead of adding another one.
            grDetalle.DisplayLayout.Bands[1].Summaries.Clear();
            grDetalle.DisplayLayout.Bands[1].Summaries.Add("monto1",SummaryType.Sum,grDetalle.DisplayLayout.Bands[1].Columns["monto"]);
        }

        private void panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void cdmCargarDocumentos_Click(object sender, EventArgs e)
        {
            if (cmbSucursal.Text.Trim() == "")
            {
                MessageBox.Show("Debe seleccionar la sucursal!");
                cmbSucursal.Focus();
                return;
            }
    
            try
            {
                // Order matters: the entry number must be in the text box before
                // Cargar_Documentos_a_Contabilizar reads it, and the branch and date are stored
                // only after both steps succeed.
                txtNumeroPartida.Text = SacarNumeroPartida();
                Cargar_Documentos_a_Contabilizar();
                sucursalCargada = cmbSucursal.Value;
                fechaCargada = cmbFechaContabilizacion.Value;
                cmdDescontabilizar.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any failure, including a day with no posted invoice, lands here and leaves the
                // reverse button disabled.
                MessageBox.Show("Este dia no se ha contabilizado!" + ex.Message + ex.Source + ex.StackTrace);
                cmdDescontabilizar.Enabled = false;
            }
        }

        /// <summary>
        /// Takes the numeropartida of one non-void invoice posted for the chosen date and branch,
        /// with limit 1 and no ordering. With no match ExecuteScalar yields null and ToString
        /// throws, which the caller reports as a day not yet posted.
        /// </summary>
        private string SacarNumeroPartida() 
        {
            Devart.Data.PostgreSql.PgSqlCommand pdc = new Devart.Data.PostgreSql.PgSqlCommand("select numeropartida from public.facturas where procesadocontablemente = true and " +
									"\t\tnula = false and " +
									"\t\tfechaprocesadocontable = :fecha and " +
									"\t\tsucursal = :sucursal limit 1", psConnection);

            pdc.Parameters.Add("fecha",Devart.Data.PostgreSql.PgSqlType.Date).Value = cmbFechaContabilizacion.Value;
            pdc.Parameters.Add("sucursal",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = cmbSucursal.Value;
            
            return pdc.ExecuteScalar().ToString();
        }

        /// <summary>
        /// Enter moves focus from the date to the branch combo, and the next handler carries it on
        /// to the load button.
        /// </summary>
        private void cmbFechaContabilizacion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode==Keys.Return)
            {
                cmbSucursal.Focus();
            }
        }

        private void cmbSucursal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode==Keys.Return)
            {
                cdmCargarDocumentos.Focus();
            }
        }

        /// <summary>
        /// Empties the grid's data and the entry number, then returns focus to the date field for a
        /// new search.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            dsTiposDocumentos.Clear();
            txtNumeroPartida.Text = "";
            cmbFechaContabilizacion.Focus();
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdDescontabilizar_Click(object sender, EventArgs e)
        {
            // Button2 is the default, so pressing Enter at the prompt answers No and nothing is
            // reversed.
            if (MessageBox.Show("La siguiente Operacion Descontabilizara el dia\nEsta seguro de seguir adelante?", "GALNELIN", MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Commit runs only if DescontabilizarDia returns without throwing; any exception
                // rolls back and shows the error message, source and stack trace.
                Devart.Data.PostgreSql.PgSqlTransaction pdt = psConnection.BeginTransaction();

                try
                {
                    DescontabilizarDia();
                    pdt.Commit();
                    MessageBox.Show("Dia Descontabilizado satisfactoriamente!");
                    
                }
                catch (Exception ex)
                {
                    pdt.Rollback();
                    MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
                }
            }

        }

        private void DescontabilizarDia() 
        {
            Devart.Data.PostgreSql.PgSqlCommand pdc = new Devart.Data.PostgreSql.PgSqlCommand("select * from contabilidad.sp_descontabilizar_dia (:sucursal, :fecha, :numeropartida)"
                    , psConnection);

            // The branch and date are the ones used for the last successful load, together with
            // the number loaded for them.
            pdc.Parameters.Add("sucursal",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sucursalCargada;
            pdc.Parameters.Add("fecha",Devart.Data.PostgreSql.PgSqlType.Date).Value = fechaCargada;
            pdc.Parameters.Add("numeropartida",Devart.Data.PostgreSql.PgSqlType.Int).Value = Convert.ToInt32(txtNumeroPartida.Text);
            
            // The function's returned value is discarded; success is judged only by the call not
            // throwing.
            pdc.ExecuteScalar();

        }
	}
}
