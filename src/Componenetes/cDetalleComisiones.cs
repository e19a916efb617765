/*
 * A grid control that lists commission rows returned by a PostgreSQL function and shows their sum
 * in a footer. The caller sets the connection, branch, date range, cash-register id and proforma
 * flag through the properties, then calls CargarComisiones. That method picks one of two functions
 * by the flag, binds the four values as parameters and refills the DataTable that both
 * constructors bind to the grid. Limpiar empties the same table without querying.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Printing;

namespace Galnelin.CuentasxCobrar.Componenetes
{
	/// <summary>
	/// Summary description for cDetalleComisiones.
	/// </summary>
	public class cDetalleComisiones : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components;
		/// <summary>
		/// Bound to the grid as its data source. It starts with no columns, so the first Fill
		/// builds them from the query result; later Clear calls drop the rows but keep those
		/// columns.
		/// </summary>
		private System.Data.DataTable dtComisiones = new System.Data.DataTable("dt2");
		private Infragistics.Win.UltraWinGrid.UltraGrid grdComisiones;
		/// <summary>
		/// Public field behind the Cajaid property. Both reach the same value, which
		/// CargarComisiones sends as the cajaid parameter.
		/// </summary>
		public string cajaid;
		/// <summary>
		/// When true, CargarComisiones queries the v3 function; when false, the v2 function.
		/// </summary>
		private bool is_proform_liq = false;
		private Devart.Data.PostgreSql.PgSqlConnection psConnection;
		private System.DateTime fDesde;
		private System.DateTime fHasta;
		public string sSucursal;

		public Devart.Data.PostgreSql.PgSqlConnection Conexion
		{
			get{return psConnection; }
			set { psConnection =value;}
		}

		public bool LiquidacionProforma
		{
			get { return is_proform_liq ; }
			set { is_proform_liq = value ; }
		}
			
		
		public DateTime FechaDesde 
		{ 
			get{ return fDesde;}
			set{fDesde = value;}

		}

		public DateTime FechaHasta
		{
			get{ return fHasta;}
			set{fHasta=value;}
		}

		public string Sucursal
		{
			get{return sSucursal;}
			set{sSucursal=value;}
			
		}

		public string Cajaid
		{
			get { return cajaid; }
			set { cajaid= value ; }
		}

		public cDetalleComisiones()
		{
			InitializeComponent();
			
			grdComisiones.DataSource = dtComisiones;

			// The band and its "comision" column come from the layout built in
			// InitializeComponent, so this lookup works only after that call.
			UltraGridBand band = grdComisiones.DisplayLayout.Bands[0];
			Infragistics.Win.UltraWinGrid.SummarySettings total = band.Summaries.Add("total2",Infragistics.Win.UltraWinGrid.SummaryType.Sum,band.Columns["comision"]);
			total.DisplayFormat = "{0: #,##0.00}";
			total.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
		}

		public cDetalleComisiones(string caja_id )
		{
			InitializeComponent();
			
			grdComisiones.DataSource = dtComisiones;

			UltraGridBand band = grdComisiones.DisplayLayout.Bands[0];
			Infragistics.Win.UltraWinGrid.SummarySettings total = band.Summaries.Add("total2",Infragistics.Win.UltraWinGrid.SummaryType.Sum,band.Columns["comision"]);
			total.DisplayFormat = "{0: #,##0.00}";
			total.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
			// Stored only after the grid setup; the value is not used until CargarComisiones runs.
			cajaid = caja_id;
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigomecanico", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaemision", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerofactura", 3);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("totalventa", 4);
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comision", 5);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("porcentajecomision", 6);
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechapago", 7);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OK", 8);
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.grdComisiones = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.grdComisiones)).BeginInit();
			this.SuspendLayout();
			// 
			// grdComisiones
			// 
			this.grdComisiones.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn1.Header.Caption = "Cod. Mec.";
			ultraGridColumn1.Header.VisiblePosition = 1;
			ultraGridColumn1.Width = 77;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn2.Header.Caption = "Nombre";
			ultraGridColumn2.Header.VisiblePosition = 2;
			ultraGridColumn2.Width = 149;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn3.Header.Caption = "Fecha Emision";
			ultraGridColumn3.Header.VisiblePosition = 0;
			ultraGridColumn3.Width = 87;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn4.Header.Caption = "#Factura";
			ultraGridColumn4.Width = 75;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
			ultraGridColumn5.CellAppearance = appearance1;
			ultraGridColumn5.Format = "#,##0.00";
			ultraGridColumn5.Header.Caption = "Total Venta";
			ultraGridColumn5.Width = 76;
			ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
			ultraGridColumn6.CellAppearance = appearance2;
			ultraGridColumn6.Format = "#,##0.00";
			ultraGridColumn6.Header.Caption = "Comision";
			ultraGridColumn6.Width = 74;
			ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn7.CellAppearance = appearance3;
			ultraGridColumn7.Format = "";
			ultraGridColumn7.Header.Caption = "% Comision";
			ultraGridColumn7.Width = 88;
			ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn8.Header.Caption = "Fec. Pago";
			ultraGridColumn8.Width = 87;
			ultraGridColumn9.DataType = typeof(bool);
			ultraGridColumn9.DefaultCellValue = false;
			ultraGridColumn9.Width = 66;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
			this.grdComisiones.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdComisiones.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.grdComisiones.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grdComisiones.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.grdComisiones.DisplayLayout.Override.SummaryFooterAppearance = appearance4;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.grdComisiones.DisplayLayout.Override.SummaryValueAppearance = appearance5;
			this.grdComisiones.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdComisiones.Location = new System.Drawing.Point(0, 0);
			this.grdComisiones.Name = "grdComisiones";
			this.grdComisiones.Size = new System.Drawing.Size(800, 192);
			this.grdComisiones.TabIndex = 0;
			this.grdComisiones.Text = "Detalle de Comisiones";
			// 
			// cDetalleComisiones
			// 
			this.Controls.Add(this.grdComisiones);
			this.Name = "cDetalleComisiones";
			this.Size = new System.Drawing.Size(800, 192);
			((System.ComponentModel.ISupportInitialize)(this.grdComisiones)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion

        public void CargarComisiones() 
		{ 

			string sSQL ;
			// Only this flag changes which function is queried; both receive the same four
			// parameters in the same order.
			if (LiquidacionProforma ) 
				sSQL = "SELECT * FROM v3_rpt_comisiones_mecanicos_pagadas( :sucursal, :fechadesde, :fechahasta, :cajaid );";	
			else 
				sSQL = "SELECT * FROM v2_rpt_comisiones_mecanicos_pagadas( :sucursal, :fechadesde, :fechahasta, :cajaid );";	
			
			
			Devart.Data.PostgreSql.PgSqlCommand pgComisiones = new Devart.Data.PostgreSql.PgSqlCommand(sSQL,psConnection);

			// Parameter names match the :name placeholders in the SQL text, so renaming one side
			// alone breaks the binding.
			pgComisiones.Parameters.Add("sucursal",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.sSucursal;
			pgComisiones.Parameters.Add("fechadesde",Devart.Data.PostgreSql.PgSqlType.Date).Value = this.fDesde;
			pgComisiones.Parameters.Add("fechahasta",Devart.Data.PostgreSql.PgSqlType.Date).Value = this.fHasta;
			pgComisiones.Parameters.Add("cajaid",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.Cajaid;
			
			Devart.Data.PostgreSql.PgSqlDataAdapter daComisiones = new Devart.Data.PostgreSql.PgSqlDataAdapter(pgComisiones);
			
			// Clearing first keeps rows from an earlier load from being mixed with the new result.
			dtComisiones.Clear();

			daComisiones.Fill(dtComisiones);
		}

		public void Limpiar() 
		{ dtComisiones.Clear(); }
	}
}
