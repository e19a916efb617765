/*
 * A grid control that lists receipts for one date, branch and cash-register id, read from a
 * PostgreSQL function in the contabilidad schema, with the sum of "monto" in its footer. The
 * caller sets Conexion, Fecha, Sucursal, cajaid and LiquidacionProforma, then calls CargarDatos.
 * That method chooses the v3 or v2 function by the flag and refills the DataTable bound in the
 * constructor. limpiar empties that table without querying.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Printing;

namespace Galnelin.CuentasxCobrar.Componenetes
{
	/// <summary>
	/// Summary description for cDetalleRecibos.
	/// </summary>
	public class cDetalleRecibos : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components;
		private Devart.Data.PostgreSql.PgSqlConnection psConnection;
		private System.DateTime fFecha;
		private string sSucursal;



		#region Propiedades
		
		private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;


		/// <summary>
		/// No property wraps this field, so callers assign it directly before CargarDatos.
		/// </summary>
		public string cajaid;
		private bool is_proforma = false;

		public bool LiquidacionProforma
		{
			get { return is_proforma;}
			set { is_proforma = value;}
		}

		public Devart.Data.PostgreSql.PgSqlConnection Conexion
		{
			get{return psConnection;}
			set{psConnection=value;}
		}

		public string Sucursal
		{

			get{return sSucursal;}
			set{sSucursal = value;}
		}

		public DateTime Fecha
		{
			get{ return fFecha;}
			set{fFecha=value;}
		}
		#endregion 
		/// <summary>
		/// Data source for grDetalle. It starts without columns, so the first Fill creates them
		/// from the result, and Clear keeps those columns afterwards.
		/// </summary>
		System.Data.DataTable dt = new System.Data.DataTable("dt");

		public cDetalleRecibos()
		{
			InitializeComponent();
			
			grDetalle.DataSource = dt ;
			// Needs InitializeComponent first, because the band and its "monto" column come from
			// the layout built there.
			UltraGridBand band = grDetalle.DisplayLayout.Bands[0];
			Infragistics.Win.UltraWinGrid.SummarySettings total = band.Summaries.Add("monto",Infragistics.Win.UltraWinGrid.SummaryType.Sum,band.Columns["monto"]);
			total.DisplayFormat = "{0: #,##0.00}";
			total.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
			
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
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerorecibo", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", 1);
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoemisor", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecajero", 3);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("procesadocontablemente", 4, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pendiente", 5);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito", 6);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre", 7);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OK", 8);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
			this.SuspendLayout();
			// 
			// grDetalle
			// 
			this.grDetalle.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn1.Header.Caption = "Numero Recibo";
			ultraGridColumn1.Width = 72;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
			ultraGridColumn2.CellAppearance = appearance1;
			ultraGridColumn2.Format = "#,##0.00";
			ultraGridColumn2.Header.Caption = "Monto";
			ultraGridColumn2.Width = 74;
			ultraGridColumn3.Header.Caption = "Codigo Emisor";
			ultraGridColumn3.Hidden = true;
			ultraGridColumn3.Width = 121;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn4.Header.Caption = "Posteado Por";
			ultraGridColumn4.Header.VisiblePosition = 7;
			ultraGridColumn4.Width = 145;
			ultraGridColumn5.Header.Caption = "Procesado Contablemente";
			ultraGridColumn5.Header.VisiblePosition = 3;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn5.Width = 59;
			ultraGridColumn6.Header.Caption = "Pendiente";
			ultraGridColumn6.Header.VisiblePosition = 4;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn6.Width = 96;
			ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn7.Header.Caption = "Cuenta Credito";
			ultraGridColumn7.Header.VisiblePosition = 5;
			ultraGridColumn7.Width = 89;
			ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn8.Header.Caption = "Nombre Cliente";
			ultraGridColumn8.Header.VisiblePosition = 6;
			ultraGridColumn8.Width = 195;
			ultraGridColumn9.DataType = typeof(bool);
			ultraGridColumn9.DefaultCellValue = false;
			ultraGridColumn9.Width = 68;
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
			this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.grDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance2;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.grDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance3;
			this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grDetalle.Location = new System.Drawing.Point(0, 0);
			this.grDetalle.Name = "grDetalle";
			this.grDetalle.Size = new System.Drawing.Size(664, 192);
			this.grDetalle.TabIndex = 0;
			this.grDetalle.Text = "Detalle de los Recibos";
			// 
			// cDetalleRecibos
			// 
			this.Controls.Add(this.grDetalle);
			this.Name = "cDetalleRecibos";
			this.Size = new System.Drawing.Size(664, 192);
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion

        public void limpiar() 
		{ dt.Clear(); }		

		public void CargarDatos() 
		{
			string sSQL ;
			// Both functions take the same three parameters; the flag alone decides which one is
			// called.
			if (LiquidacionProforma )
				sSQL = "select * from contabilidad.v3_devuelve_recibos(:fecha,:sucursal, :cajaid);";	
			else 
				sSQL = "select * from contabilidad.v2_devuelve_recibos(:fecha,:sucursal, :cajaid);";	
			

			Devart.Data.PostgreSql.PgSqlCommand pgRecibos = new Devart.Data.PostgreSql.PgSqlCommand(sSQL,psConnection);
			// Each name matches a :name placeholder in the SQL text, so both sides must change
			// together.
			pgRecibos.Parameters.Add("fecha",Devart.Data.PostgreSql.PgSqlType.Date).Value = this.fFecha;
			pgRecibos.Parameters.Add("sucursal",Devart.Data.PostgreSql.PgSqlType.VarChar).Value=this.sSucursal;
			pgRecibos.Parameters.Add("cajaid",Devart.Data.PostgreSql.PgSqlType.VarChar).Value=this.cajaid;
			Devart.Data.PostgreSql.PgSqlDataAdapter daRecibos = new Devart.Data.PostgreSql.PgSqlDataAdapter(pgRecibos);
			
			// Removes the previous load's rows so that Fill does not add the new ones on top of
			// them.
			dt.Clear();

			daRecibos.Fill(dt);
		}
		
	}
}
