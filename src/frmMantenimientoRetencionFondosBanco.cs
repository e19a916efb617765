/*
 * A Windows Forms screen for keeping the retained-funds records of bank accounts. Rows for a
 * chosen date are loaded into a grid from a PostgreSQL function, and each grid row that is
 * committed or deleted is written back through a stored function. A hidden "bandera" column on
 * every row decides which write runs. New rows get "GUARDAR" and trigger an insert. Loaded rows,
 * and rows already inserted, carry "MODIFICAR" and trigger an update. CeldaConError holds a cell
 * that each mouse-up in the grid makes active again. Every command runs on the connection handed
 * to the constructor, and the form never opens or closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using System.Data;
using Core.Datos;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Galnelin;
using Devart.Data.PostgreSql;


namespace Galnelin.CuentasxCobrar
{
	public class frmMantenimientoRetencionFondosBanco : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbHasta;
		private Infragistics.Win.Misc.UltraButton cmdMostrarFondos;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.Misc.UltraButton cmdNuevo;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.GroupBox groupBox1;
		private UltraOptionSet OpcionFiltro;
		private UltraTextEditor txtFiltro;
		private PgSqlConnection psConnection;
		private UltraCombo cmbNumeroCuenta;
		/// <summary>
		/// The single table bound to the grid. The load and Nuevo paths clear it in place rather
		/// than replacing it, so the grid binding stays in effect.
		/// </summary>
		System.Data.DataTable dtFondos = new System.Data.DataTable("fdt1");
		/// <summary>
		/// Set when a cell is left empty or a row is added, and cleared when a row commits, its
		/// edit is cancelled, or a cell gets a non-empty value.
		/// </summary>
		private UltraGridCell CeldaConError;

		/// <summary>
		/// InitializeComponent must run first so the controls exist. The accounts are loaded before
		/// the grid is bound, so the editor for the account column already has its list.
		/// </summary>
		public frmMantenimientoRetencionFondosBanco(PgSqlConnection pConnection)
		{
			InitializeComponent();
			psConnection = pConnection;
			CargarCuentaBancarias();
			grdDetalle.DataSource = dtFondos;
		}

		private void CargarCuentaBancarias() 
		{  
            
			// Column order matters here: grdDetalle_AfterCellUpdate reads Cells[1] of the selected
			// combo row as codigobanco.
			PgSqlDataAdapter da = new PgSqlDataAdapter("select numerocuenta,c.codigobanco,b.bancodescripcion from public.b_cuentasbancarias c, public.b_banco b where c.codigobanco = b.codigobanco ",psConnection);
			DataTable dt = new DataTable("dt1");
			da.Fill(dt);
			cmbNumeroCuenta.DataSource = dt;
			cmbNumeroCuenta.DisplayMember = "numerocuenta";
			cmbNumeroCuenta.ValueMember = "numerocuenta";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMantenimientoRetencionFondosBanco));
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("banco", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bandera", 5);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFiltro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.OpcionFiltro = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cmdMostrarFondos = new Infragistics.Win.Misc.UltraButton();
            this.cmbNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.cmdMostrarFondos);
            this.panel1.Controls.Add(this.cmbHasta);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 56);
            this.panel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(336, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(304, 56);
            this.panel4.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.txtFiltro);
            this.groupBox1.Controls.Add(this.OpcionFiltro);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtrar Por:";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFiltro.Location = new System.Drawing.Point(3, 32);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(298, 21);
            this.txtFiltro.TabIndex = 1;
            this.txtFiltro.ValueChanged += new System.EventHandler(this.txtFiltro_ValueChanged);
            // 
            // OpcionFiltro
            // 
            this.OpcionFiltro.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OpcionFiltro.CheckedIndex = 0;
            this.OpcionFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Numero Cuenta";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Banco";
            valueListItem3.DataValue = ((short)(2));
            valueListItem3.DisplayText = "Fecha";
            valueListItem4.DataValue = ((short)(3));
            valueListItem4.DisplayText = "Monto";
            this.OpcionFiltro.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.OpcionFiltro.Location = new System.Drawing.Point(3, 16);
            this.OpcionFiltro.Name = "OpcionFiltro";
            this.OpcionFiltro.Size = new System.Drawing.Size(298, 24);
            this.OpcionFiltro.TabIndex = 0;
            this.OpcionFiltro.Text = "Numero Cuenta";
            // 
            // cmdMostrarFondos
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.cmdMostrarFondos.Appearance = appearance2;
            this.cmdMostrarFondos.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdMostrarFondos.Location = new System.Drawing.Point(164, 6);
            this.cmdMostrarFondos.Name = "cmdMostrarFondos";
            this.cmdMostrarFondos.Size = new System.Drawing.Size(116, 40);
            this.cmdMostrarFondos.TabIndex = 4;
            this.cmdMostrarFondos.Text = "Mostrar Fondos Retenidos";
            this.cmdMostrarFondos.Click += new System.EventHandler(this.cmdMostrarFondos_Click);
            // 
            // cmbNumeroCuenta
            // 
            this.cmbNumeroCuenta.CheckedListSettings.CheckStateMember = "";
            this.cmbNumeroCuenta.Location = new System.Drawing.Point(320, 8);
            this.cmbNumeroCuenta.Name = "cmbNumeroCuenta";
            this.cmbNumeroCuenta.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbNumeroCuenta.Size = new System.Drawing.Size(24, 22);
            this.cmbNumeroCuenta.TabIndex = 2;
            this.cmbNumeroCuenta.Visible = false;
            // 
            // cmbHasta
            // 
            this.cmbHasta.DateButtons.Add(dateButton1);
            this.cmbHasta.Location = new System.Drawing.Point(72, 24);
            this.cmbHasta.Name = "cmbHasta";
            this.cmbHasta.NonAutoSizeHeight = 23;
            this.cmbHasta.Size = new System.Drawing.Size(88, 21);
            this.cmbHasta.TabIndex = 3;
            this.cmbHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbHasta_KeyDown);
            // 
            // ultraLabel2
            // 
            appearance3.FontData.BoldAsString = "True";
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Location = new System.Drawing.Point(55, 9);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "DE LA FECHA:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel3.Controls.Add(this.cmbNumeroCuenta);
            this.panel3.Controls.Add(this.cmdNuevo);
            this.panel3.Controls.Add(this.cmdCancelar);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 302);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(640, 32);
            this.panel3.TabIndex = 2;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // cmdNuevo
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.cmdNuevo.Appearance = appearance4;
            this.cmdNuevo.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdNuevo.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdNuevo.Location = new System.Drawing.Point(448, 0);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(96, 32);
            this.cmdNuevo.TabIndex = 1;
            this.cmdNuevo.Text = "Nuevo";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            // 
            // cmdCancelar
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            this.cmdCancelar.Appearance = appearance5;
            this.cmdCancelar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdCancelar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCancelar.Location = new System.Drawing.Point(544, 0);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(96, 32);
            this.cmdCancelar.TabIndex = 0;
            this.cmdCancelar.Text = "Salir";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grdDetalle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 246);
            this.panel2.TabIndex = 3;
            // 
            // grdDetalle
            // 
            this.grdDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn7.EditorComponent = this.cmbNumeroCuenta;
            ultraGridColumn7.Header.Caption = "Numero de Cuenta";
            ultraGridColumn7.Header.VisiblePosition = 0;
            ultraGridColumn7.Width = 157;
            ultraGridColumn8.Header.Caption = "Codigo de Banco";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 112;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn9.Header.Caption = "Fecha Retencion";
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridColumn9.Width = 163;
            ultraGridColumn10.Format = "#,##0.00";
            ultraGridColumn10.Header.Caption = "Monto Retenido";
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.Width = 163;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "Banco";
            ultraGridColumn1.Header.VisiblePosition = 2;
            ultraGridColumn1.Width = 136;
            ultraGridColumn2.Header.VisiblePosition = 5;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 88;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn1,
            ultraGridColumn2});
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDetalle.DisplayLayout.Override.MaxSelectedCells = 1;
            this.grdDetalle.DisplayLayout.Override.MaxSelectedRows = 1;
            this.grdDetalle.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grdDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetalle.Location = new System.Drawing.Point(0, 0);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(640, 246);
            this.grdDetalle.TabIndex = 0;
            this.grdDetalle.Text = "Fondos Retenidos";
            this.grdDetalle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_AfterCellUpdate);
            this.grdDetalle.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdDetalle_AfterRowInsert);
            this.grdDetalle.AfterRowCancelUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdDetalle_AfterRowCancelUpdate);
            this.grdDetalle.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdDetalle_BeforeRowUpdate);
            this.grdDetalle.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.grdDetalle_BeforeCellActivate);
            this.grdDetalle.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdDetalle_BeforeCellUpdate);
            this.grdDetalle.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdDetalle_BeforeRowsDeleted);
            this.grdDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetalle_KeyDown);
            this.grdDetalle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdDetalle_KeyPress);
            this.grdDetalle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdDetalle_MouseUp);
            // 
            // frmMantenimientoRetencionFondosBanco
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(640, 334);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "frmMantenimientoRetencionFondosBanco";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mantenimiento de Fondos Retenidos por el Banco";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		private void cmdMostrarFondos_Click(object sender, System.EventArgs e)
		{
			dtFondos.Clear();
			// Every fetched row gets the literal 'MODIFICAR', so committing an edit to a loaded
			// row calls the update function, not the insert.
			PgSqlCommand cmd = new PgSqlCommand("select banco,numerocuenta,codigobanco,fecha,monto,'MODIFICAR' as bandera from public.b_sp_devuelve_fondos_retenidos(:fechadesde, :fechahasta)",psConnection);
			// Both bounds take the same date, so only one day's retentions are fetched.
			cmd.Parameters.Add("fechadesde",PgSqlType.Date).Value = cmbHasta.Value;
			cmd.Parameters.Add("fechahasta",PgSqlType.Date).Value = cmbHasta.Value;

			PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
			da.Fill(dtFondos);
			grdDetalle.DataSource = dtFondos;
			// Runs after the fill because it walks the grid rows that exist now. Rows added later
			// keep these cells editable.
			BloquearCeldas();
			grdDetalle.Focus();
		}

		private void BloquearCeldas()
		{
			foreach(UltraGridRow xFila in this.grdDetalle.Rows)
			{
				// Account, date and bank code are what EliminarRegistro sends to pick the stored
				// row. Locking them on loaded rows keeps those values matching the database.
				xFila.Cells["numerocuenta"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
				xFila.Cells["fecha"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
				xFila.Cells["codigobanco"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;			
			}
		}

		private void txtFiltro_ValueChanged(object sender, System.EventArgs e)
		{
			// Existing filters are cleared first so only the condition for the current option
			// applies. For example, option 1 with text " BAN " adds Like "*BAN*" on the banco
			// column.
			this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
			// The option values 0 to 3 map to account, bank, date and amount. Any other value
			// leaves the grid unfiltered.
			switch(Convert.ToInt16(this.OpcionFiltro.Value))
			{
				case 0:
					this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters["numerocuenta"].FilterConditions.Add(FilterComparisionOperator.Like,"*" + this.txtFiltro.Text.Trim()+ "*");
					break;
				case 1:
					this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters["banco"].FilterConditions.Add(FilterComparisionOperator.Like,"*" + this.txtFiltro.Text.Trim()+ "*");
					break;
				case 2:
					this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters["fecha"].FilterConditions.Add(FilterComparisionOperator.Like,"*" + this.txtFiltro.Text.Trim()+ "*");
					break;
				case 3:
					this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters["monto"].FilterConditions.Add(FilterComparisionOperator.Like,"*" + this.txtFiltro.Text.Trim()+ "*");
					break;					
			}		
		}

		private void cmdNuevo_Click(object sender, System.EventArgs e)
		{
			// Only empties the grid. Nothing is sent to the database.
			dtFondos.Clear();
		}

		private void grdDetalle_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			// If any field the stored functions need is empty, the commit is cancelled and the row
			// stays in edit.
			if (e.Row.Cells["numerocuenta"].Value == DBNull.Value || e.Row.Cells["codigobanco"].Value == DBNull.Value || e.Row.Cells["fecha"].Value == DBNull.Value || e.Row.Cells["monto"].Value == DBNull.Value)
			{
				e.Cancel = true;	
			}
			else
			{
				if (e.Row.Cells["bandera"].Value .ToString()== "GUARDAR")
				{
					try
					{
						GuardarRegistro();
					}
					catch(Exception ex)
					{
						// Any exception from the insert shows this message and cancels the commit.
						// The row keeps "GUARDAR", so the next commit tries the insert again.
						MessageBox.Show("Registro ya existe!" + ex.Message + ex.Source);
						e.Cancel = true;
					}
				}
				else
				{
					if(e.Row.Cells["bandera"].Value.ToString()=="MODIFICAR")
					{
						try
						{
							ModificarRegistro();
						}
						catch(Exception)
						{
							// A failed update cancels the commit without any message.
							e.Cancel = true;
						}					
					}
				}
			}	

		}

		/// <summary>
		/// Reads the values from ActiveRow, not from the row in the event. This relies on the row
		/// being committed being the active one.
		/// </summary>
		private void ModificarRegistro()
		{
			PgSqlCommand cmd = new PgSqlCommand("select * from public.b_update_retencion(:numerocuenta, :codigobanco , :fecha, :monto)",psConnection);
			cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = this.grdDetalle.ActiveRow.Cells["numerocuenta"].Text.Trim();
			cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = Convert.ToInt32(this.grdDetalle.ActiveRow.Cells["codigobanco"].Value);
			cmd.Parameters.Add("fecha", PgSqlType.Date).Value = Convert.ToDateTime(this.grdDetalle.ActiveRow.Cells["fecha"].Value);
			cmd.Parameters.Add("monto",PgSqlType.Numeric).Value = Convert.ToDecimal(this.grdDetalle.ActiveRow.Cells["monto"].Value);
			
			cmd.ExecuteNonQuery();
			MessageBox.Show("Registro Modificado","GALNELIN");
		}

		private void GuardarRegistro()
		{
			// The flag is switched once the insert succeeds, so any later commit of this same row
			// is sent as an update.
			PgSqlCommand cmd = new PgSqlCommand("select * from public.b_sp_insert_retencion(:numerocuenta, :codigobanco , :fecha, :monto)",psConnection);
			cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = this.grdDetalle.ActiveRow.Cells["numerocuenta"].Text.Trim();
			cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = Convert.ToInt32(this.grdDetalle.ActiveRow.Cells["codigobanco"].Value);
			cmd.Parameters.Add("fecha", PgSqlType.Date).Value = Convert.ToDateTime(this.grdDetalle.ActiveRow.Cells["fecha"].Value);
			cmd.Parameters.Add("monto",PgSqlType.Numeric).Value = Convert.ToDecimal(this.grdDetalle.ActiveRow.Cells["monto"].Value);
			
			cmd.ExecuteNonQuery();
			this.grdDetalle.ActiveRow.Cells["bandera"].Value = "MODIFICAR";
			MessageBox.Show("Registro Guardado","GALNELIN");
		}

		private void grdDetalle_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// A new row is marked for insert and given the date from cmbHasta. Its account cell is
			// recorded so a mouse-up returns focus there.
			e.Row.Cells["bandera"].Value = "GUARDAR";
			e.Row.Cells["fecha"].Value = cmbHasta.Value;
			CeldaConError = e.Row.Cells["numerocuenta"];
		}

		private void grdDetalle_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			// Replaces the grid's own delete prompt with a dialog whose default button is No.
			e.DisplayPromptMsg = false;
			if(MessageBox.Show("Esta seguro de eliminar la siguiente fila?","GALNELIN",MessageBoxButtons.YesNo,MessageBoxIcon.Information, MessageBoxDefaultButton.Button2)!= DialogResult.Yes)
			{
				e.Cancel = true;
			}
			else
			{
				// The database delete runs before the grid removes the row and uses ActiveRow.
				// MaxSelectedRows is 1, so a selection holds at most one row.
				EliminarRegistro();
			}
		}

		private void EliminarRegistro()
		{
			PgSqlCommand cmd = new PgSqlCommand("select * from public.b_delete_retencion(:numerocuenta, :codigobanco , :fecha)",psConnection);
			cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = this.grdDetalle.ActiveRow.Cells["numerocuenta"].Text.Trim();
			cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = Convert.ToInt32(this.grdDetalle.ActiveRow.Cells["codigobanco"].Value);
			cmd.Parameters.Add("fecha", PgSqlType.Date).Value = Convert.ToDateTime(this.grdDetalle.ActiveRow.Cells["fecha"].Value);
		
			cmd.ExecuteNonQuery();
			MessageBox.Show(" Registro Eliminado!","GALNELIN");
		}

		private void grdDetalle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter is handled here. When the active cell has text, the row is committed, which
			// fires BeforeRowUpdate, and the cursor moves one cell up. An empty cell is recorded
			// instead.
			if(e.KeyCode==Keys.Return)
			{
				e.Handled = true;

				try
				{
					if(this.grdDetalle.ActiveCell.Text!="")
					{
						CeldaConError=null;
						this.grdDetalle.PerformAction(UltraGridAction.CommitRow,false,false);
						this.grdDetalle.PerformAction(UltraGridAction.AboveCell,false,false);
					}
					else
					{
						CeldaConError =this.grdDetalle.ActiveCell;
					}
				}
				catch(Exception )
				{
					// If the commit or the move throws, the pending cell is dropped so the
					// mouse-up no longer forces focus.
					CeldaConError=null;
				}				
			}
		}

		private void grdDetalle_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// When an account is picked through the combo, the bank code is copied from the
			// combo's second column and the bank name is fetched with one query.
			if(e.Cell.Column.Key == "numerocuenta" && this.cmbNumeroCuenta.SelectedRow != null)
			{
				this.grdDetalle.ActiveRow.Cells["codigobanco"].Value = this.cmbNumeroCuenta.SelectedRow.Cells[1].Value;
				this.grdDetalle.ActiveRow.Cells["banco"].Value = banco((int)this.cmbNumeroCuenta.SelectedRow.Cells[1].Value);
			}
		}

		private string banco(int iBanco)
		{
			PgSqlCommand cmd = new PgSqlCommand("select bancodescripcion from public.b_banco where codigobanco = :codigobanco",psConnection);
			cmd.Parameters.Add("codigobanco",PgSqlType.Int).Value = iBanco;
			return cmd.ExecuteScalar().ToString();
		}

		private void grdDetalle_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
			// An empty value marks this cell to be re-activated. Any other value clears the mark.
			if(e.Cell.Text=="")
			{
				CeldaConError = e.Cell;
			}
			else
			{
				CeldaConError = null;
			}
		}

		private void grdDetalle_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(CeldaConError!=null)
			{
				// Runs after every mouse-up in the grid, pulling the user back to the recorded
				// cell until it is filled or the edit is cancelled.
				this.grdDetalle.ActiveCell = CeldaConError;
			}
		}

		private void grdDetalle_AfterRowCancelUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// Cancelling a row edit drops the pending cell, so clicks move freely again.
			CeldaConError = null;
		}

		private void cmbHasta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
			{
				// Enter only moves focus to the load button. It does not run the query.
				this.cmdMostrarFondos.Focus();
			}
		}

		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void grdDetalle_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
		{
		}

		private void grdDetalle_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

	}
}
