/*
 * A user control that fills a grid with credit-card invoice rows for a cash-count detail and shows
 * summed footers for the monto and impuesto columns. The caller sets conexion, sucursal, fecha,
 * cajaid and LiquidacionProforma, then calls CargarDatos. That call empties the bound DataTable
 * and refills it from the database function ft_arqueo_detalle_tarjeta_credito. Limpiar empties the
 * grid on its own.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Devart.Data.PostgreSql;
using System.Data.Common;


namespace Galnelin.CuentasxCobrar.Componenetes
{
	/// <summary>
	/// Summary description for cFacturasConTarjetaCredito.
	/// </summary>
	public class cFacturasConTarjetaCredito : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
		private System.ComponentModel.Container components;
        
        private string sSucursal;
		private PgSqlConnection psConnection;
        private DateTime fFecha;
        /// <summary>
        /// Passed as the p_caja_id argument; it must be set before CargarDatos, as must the other
        /// properties.
        /// </summary>
        public string   cajaid;
        private bool is_liq_proforma;

        public string sucursal 
        {
            get { return sSucursal; }
            set { sSucursal = value; }
        }
		
		public PgSqlConnection conexion
        {
            get { return psConnection; }
            set { psConnection = value; }
        }
        public DateTime fecha
        {
            get { return fFecha; }
            set { fFecha = value; }
        }

        public bool LiquidacionProforma
        {
            get { return is_liq_proforma; }
            set { is_liq_proforma = value; }
        }

 

        /// <summary>
        /// The table starts with no columns; the first Fill creates them from the function's result
        /// set.
        /// </summary>
        DataTable dt=new DataTable("dt1");
        
		public cFacturasConTarjetaCredito()
		{
             
			InitializeComponent();

             
			// Binding happens after InitializeComponent because the grid object only exists after
			// that call.
			grdDetalle.DataSource = dt; 
            
            
 

            UltraGridBand band = grdDetalle.DisplayLayout.Bands[0];
            // The monto and impuesto columns come from the band laid out in InitializeComponent,
            // so the sums can be set up while dt is still empty.
            SummarySettings summary2 = band.Summaries.Add("total2", SummaryType.Sum, band.Columns["monto"]);
            // With this format, 1234.5 shows as " 1,234.50", with a leading space and two
            // decimals.
            summary2.DisplayFormat = "{0: #,##0.00}";
            summary2.Appearance.TextHAlign = HAlign.Right;

            // This fetches the same band as band, and the impuesto sum is attached to it.
            UltraGridBand band2 = grdDetalle.DisplayLayout.Bands[0];
            SummarySettings summary3 = band2.Summaries.Add("total3", SummaryType.Sum, band2.Columns["impuesto"]);
            summary3.DisplayFormat = "{0: #,##0.00}";
            summary3.Appearance.TextHAlign = HAlign.Right;

 
			
		}

         
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransaccion", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", 2);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("impuesto", 3);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaposteo", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumentoref", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OK", 7);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // grdDetalle
            // 
            this.grdDetalle.DisplayLayout.AutoFitColumns = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Header.Caption = "No.Trans.";
            ultraGridColumn1.Width = 60;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn2.Header.Caption = "Numero Documento";
            ultraGridColumn2.Width = 107;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn3.CellAppearance = appearance1;
            ultraGridColumn3.Header.Caption = "Monto Grav.";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 105;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn4.CellAppearance = appearance2;
            ultraGridColumn4.Header.Caption = "Impuesto T/C";
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Width = 102;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn5.Header.Caption = "Tipo de Tarjeta";
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Width = 82;
            ultraGridColumn6.Header.Caption = "Fecha de Pago";
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 79;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn7.Header.Caption = "Tipo";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Width = 63;
            ultraGridColumn8.DataType = typeof(bool);
            ultraGridColumn8.DefaultCellValue = false;
            ultraGridColumn8.Width = 60;
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grdDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.grdDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance4;
            this.grdDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetalle.Location = new System.Drawing.Point(0, 0);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(600, 200);
            this.grdDetalle.TabIndex = 0;
            this.grdDetalle.Text = "Facturas Pagadas con Tarjeta de Credito";
            this.grdDetalle.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdDetalle_InitializeLayout);
            // 
            // cFacturasConTarjetaCredito
            // 
            this.Controls.Add(this.grdDetalle);
            this.Name = "cFacturasConTarjetaCredito";
            this.Size = new System.Drawing.Size(600, 200);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            this.ResumeLayout(false);

         

		}
		#endregion

        private void grdDetalle_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
             
        }


        public void Limpiar()
        {
            dt.Clear();
        }
        public void CargarDatos()
        {
            // Clearing first matters because Fill adds rows to a table without a primary key;
            // repeated loads would otherwise pile up duplicates.
            Limpiar();  
            
            PgSqlCommand comm = new PgSqlCommand(@"select * from public.ft_arqueo_detalle_tarjeta_credito (:p_caja_id,
                                                                                   :p_liquidacion_proforma,
                                                                                   :p_sucursal,
                                                                                   :p_fecha);", psConnection);
           
            // Sent as a Date, so only the calendar day of fFecha reaches the function.
            comm.Parameters.Add("p_fecha", PgSqlType.Date).Value = fFecha; 
            comm.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
            comm.Parameters.Add("p_caja_id", PgSqlType.VarChar).Value =  cajaid;
            comm.Parameters.Add("p_liquidacion_proforma", PgSqlType.Boolean).Value = LiquidacionProforma;
             
            PgSqlDataAdapter da = new PgSqlDataAdapter(comm);

            try
            {
                // If the query fails, the table stays empty from Limpiar and the grid shows no
                // rows.
                da.Fill(dt);
            }catch(Exception ex)
            {
                // Message, source and stack trace are joined with no separators between them.
                MessageBox.Show(ex.Message+ex.Source+ex.StackTrace);
            }
        } 
	}
}
