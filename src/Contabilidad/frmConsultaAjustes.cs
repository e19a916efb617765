/*
 * Shows a three-level, read-only drill-down of account debits and credits from PostgreSQL for a
 * date range chosen by the user. The load button fills the cuentas table through
 * contabilidad.sp_devuelve_cuentas_ajustes. Expanding a row in the grid then fills the next table
 * down on demand: detalle for an account, partidadetalle for an entry. All three tables belong to
 * dsConsultaIngresos1, which is bound to grDetalle. F2 on a second- or third-level row reads the
 * entry's sucursal and audit flag, then opens frmMantenimientoPartidas modally. The text box
 * filters only the top band.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Devart.Data.PostgreSql;
using System.Data;

namespace Galnelin.CuentasxCobrar.Contabilidad
{
	public class frmConsultaAjustes : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared by every query here and handed on to frmMantenimientoPartidas; the shown code
		/// never opens or closes it.
		/// </summary>
		private Devart.Data.PostgreSql.PgSqlConnection psConnection;
		/// <summary>
		/// Used only to pass through to frmMantenimientoPartidas.
		/// </summary>
		private string sUser;

		#region Visual Stuff

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFiltro;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionFiltro;
		#endregion

		public frmConsultaAjustes(Devart.Data.PostgreSql.PgSqlConnection pConnection,string pUser)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			psConnection = pConnection;
			sUser = pUser;
			// Must run after InitializeComponent, because it indexes bands 0 to 2 and their debe
			// and haber columns, which are built there.
			coSetGridSummaries();
			
			// Fills the hidden cmbDepto, which is the editor of the third band's depto column, so
			// deptoid values there display as their descripcion.
			CargarDeptos();
			// Replaces the fixed designer date on both calendars with today.
			cmbFechaDesde.Value = cmbFechaHasta.Value = DateTime.Now;
		}

		private void CargarDeptos()
		{
			PgSqlDataAdapter da = new PgSqlDataAdapter("select deptoid,descripcion from contabilidad.departamentos order by deptoid",psConnection);
			DataTable dt = new DataTable("dt1");
			da.Fill(dt);
			cmbDepto.DataSource = dt;
			cmbDepto.ValueMember = "deptoid";
			cmbDepto.DisplayMember = "descripcion";
		}
		/// <summary>
		/// Adds a Sum summary for debe and for haber on each of the three bands. The format groups
		/// thousands with two decimals, so a total of 1234.5 shows as 1,234.50.
		/// </summary>
		private void coSetGridSummaries()
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand CuentasM = grDetalle.DisplayLayout.Bands[0];
			Infragistics.Win.UltraWinGrid.UltraGridBand CuentasDetalle = grDetalle.DisplayLayout.Bands[1];
			Infragistics.Win.UltraWinGrid.UltraGridBand DetallepartidaDetalle = grDetalle.DisplayLayout.Bands[2];


			Infragistics.Win.UltraWinGrid.SummarySettings summary1 = CuentasM.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,CuentasM.Columns["debe"]);
			Infragistics.Win.UltraWinGrid.SummarySettings summary2 = CuentasM.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,CuentasM.Columns["haber"]);
			Infragistics.Win.UltraWinGrid.SummarySettings summary3 = CuentasDetalle.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,CuentasDetalle.Columns["debe"]); 
			Infragistics.Win.UltraWinGrid.SummarySettings summary4 = CuentasDetalle.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,CuentasDetalle.Columns["haber"]);
			Infragistics.Win.UltraWinGrid.SummarySettings summary5 = DetallepartidaDetalle.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,DetallepartidaDetalle.Columns["debe"]);
			Infragistics.Win.UltraWinGrid.SummarySettings summary6 = DetallepartidaDetalle.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum,DetallepartidaDetalle.Columns["haber"]);

			summary1.DisplayFormat = "{0:#,##0.00}";
			summary2.DisplayFormat = "{0:#,##0.00}";
			summary3.DisplayFormat = "{0:#,##0.00}";
			summary4.DisplayFormat = "{0:#,##0.00}";
			summary5.DisplayFormat = "{0:#,##0.00}";
			summary6.DisplayFormat = "{0:#,##0.00}";

		}

		private void cmdCargarDatos_Click(object sender, System.EventArgs e)
		{
			// Clears every table, so expanded detail and entry rows from an earlier load go away
			// along with their parents.
			this.dsConsultaIngresos1.Clear();

			CargarFilaPadres();

			grDetalle.Focus();
			grDetalle.Focus();


		}

		private void CargarFilaPadres()
		{
			this.dsConsultaIngresos1.cuentas.Clear();
			PgSqlDataAdapter da = new PgSqlDataAdapter("select codigocuenta,descripcion,debe,haber from contabilidad.sp_devuelve_cuentas_ajustes(:desde,:hasta)",psConnection);
			// .Date drops any time part, so the range covers whole days.
			da.SelectCommand.Parameters.Add("desde",PgSqlType.Date).Value = ((DateTime)cmbFechaDesde.Value).Date;
			da.SelectCommand.Parameters.Add("hasta",PgSqlType.Date).Value = ((DateTime)cmbFechaHasta.Value).Date;
			da.Fill(dsConsultaIngresos1.cuentas);

		}


		/// <summary>
		/// Loads child rows lazily, each time a row is expanded. A top-band row queries detail rows
		/// for its codigocuenta over the current date range. A second-band row queries the lines of
		/// its numeropartida. The fetched rows are appended to the matching table of the shared
		/// DataSet.
		/// </summary>
		private void grDetalle_BeforeRowExpanded(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			
			if (e.Row.Band == grDetalle.DisplayLayout.Bands[0])
			{
				PgSqlDataAdapter da = new PgSqlDataAdapter("",psConnection);
				// numeropartida is selected twice; the copy named numeropartida1 feeds the hidden
				// column of that name in the second band.
				da.SelectCommand.CommandText = "select codigocuenta,fecha,numerocheque,beneficiario,numeropartida,debe,haber,codigobanco,banco,numeropartida " +
					"as numeropartida1 from contabilidad.sp_detalle_cuentas_ajustes( :fechainicio, :fechafinal,:texto)";
				da.SelectCommand.Parameters.Add("texto",PgSqlType.VarChar).Value = e.Row.Cells["codigocuenta"].Value;
				// Unlike CargarFilaPadres, these pass the raw calendar values instead of their
				// .Date.
				da.SelectCommand.Parameters.Add("fechainicio",PgSqlType.Date).Value = cmbFechaDesde.Value;
				da.SelectCommand.Parameters.Add("fechafinal",PgSqlType.Date).Value = cmbFechaHasta.Value;
				// On a failed query the exception is caught and its details are only stored in
				// locals. The row still expands, showing whatever rows the table already held.
				try
				{
					da.Fill(dsConsultaIngresos1.detalle);
				}
				catch(Exception ex)
				{
					string mensaje = ex.Message;
					string fuente = ex.Source;
					string st = ex.StackTrace;
				}
			}

			else if (e.Row.Band == grDetalle.DisplayLayout.Bands[1])
			{
				PgSqlCommand cmdPartida = new PgSqlCommand("select codigocuenta,descripcion,sucursal,depto,debe,haber,numeropartida,excenta from "+
															"contabilidad.sp_devuelve_detalle_partida(:numeropartida, :codigomoneda)",psConnection);
				cmdPartida.Parameters.Add("numeropartida",PgSqlType.Int).Value = e.Row.Cells["numeropartida"].Value;
				// codigomoneda is always sent as 1.
				cmdPartida.Parameters.Add("codigomoneda",PgSqlType.Int).Value = 1;
				PgSqlDataAdapter daPartida = new PgSqlDataAdapter(cmdPartida);
				try
				{
					daPartida.Fill(dsConsultaIngresos1.partidadetalle);
				}
				catch(Exception ex)
				{
					string mensaje = ex.Message;
					string st = ex.StackTrace;
					string fuente = ex.Source;
				}
		
			}
		}

		/// <summary>
		/// Enter moves focus Desde, then Hasta, then the load button, so a range can be entered
		/// from the keyboard.
		/// </summary>
		private void cmbFechaDesde_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				cmbFechaHasta.Focus();
			}
		}

		private void cmbFechaHasta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				cmdCargarDatos.Focus();
			}
		}

		private void cmdSalir21_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Emptying txtFiltro raises its ValueChanged, which clears the top-band filters.
		/// </summary>
		private void cmdLimpiar_Click(object sender, System.EventArgs e)
		{
			this.dsConsultaIngresos1.Clear();
			txtFiltro.Text = "";
			cmbFechaDesde.Focus();
		}

		private void grDetalle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				// Only second- and third-band rows qualify; both carry a numeropartida cell.
				if (grDetalle.ActiveRow != null && (grDetalle.ActiveRow.Band == grDetalle.DisplayLayout.Bands[1] || grDetalle.ActiveRow.Band == grDetalle.DisplayLayout.Bands[2]))
				{
					// Any failure is swallowed and no form opens. Examples are a non-numeric cell,
					// or an entry with no partida row: ExecuteScalar then returns null and
					// ToString throws.
					try
					{
						int numeropartida = Convert.ToInt32(grDetalle.ActiveRow.Cells["numeropartida"].Value);
						string sucursal = ObtenerPartidaSucursal(numeropartida);
						bool pauditada = bAuditado(numeropartida);
						frmMantenimientoPartidas mPartidas = new frmMantenimientoPartidas(psConnection,sUser,sucursal,numeropartida,pauditada);
						mPartidas.ShowDialog(this);
					}
					catch(Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// Returns the sucursal of the given entry number from contabilidad.partida; requires that
		/// a row exists.
		/// </summary>
		private string ObtenerPartidaSucursal(int partida)
		{
			PgSqlCommand cmd = new PgSqlCommand("select sucursal from contabilidad.partida where numeropartida = :num",psConnection);
			cmd.Parameters.Add("num",PgSqlType.Int).Value = partida;
			return cmd.ExecuteScalar().ToString();
		}

		/// <summary>
		/// Reads partidaauditada for the entry. Convert.ToBoolean turns a null result from a
		/// missing row into false.
		/// </summary>
		private bool bAuditado(int numeropartida)
		{
			PgSqlCommand cmd = new PgSqlCommand("select partidaauditada from contabilidad.partida where numeropartida = :num",psConnection);
			cmd.Parameters.Add("num",PgSqlType.Int).Value = numeropartida;
			return Convert.ToBoolean(cmd.ExecuteScalar());
		}

		/// <summary>
		/// On every edit, the top band's filters are cleared and then one Like condition is added,
		/// with the trimmed text wrapped in wildcards. Option 0 targets codigocuenta and option 1
		/// descripcion. For example, " 110 " under option 0 becomes "*110*".
		/// </summary>
		private void txtFiltro_ValueChanged(object sender, System.EventArgs e)
		{
			grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
			// The test uses the untrimmed text, so input of only spaces yields the pattern "**".
			if(txtFiltro.Text!= "")
				switch(Convert.ToInt32(OpcionFiltro.Value))
				{
					case 0:
						grDetalle.DisplayLayout.Bands[0].ColumnFilters["codigocuenta"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like,"*"+txtFiltro.Text.Trim()+"*");
						break;
					case 1:
						grDetalle.DisplayLayout.Bands[0].ColumnFilters["descripcion"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like,"*"+txtFiltro.Text.Trim()+"*");
						break;
				}
			else
				grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaAjustes));
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton3 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton4 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand Cuentaspadres = new Infragistics.Win.UltraWinGrid.UltraGridBand("cuentas", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn codigocuenta = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn descripcion = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn debe = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn haber = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn cuentasdetalle = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentasdetalle");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand cuentasdetalleBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("cuentasdetalle", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn fecha = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
			Infragistics.Win.UltraWinGrid.UltraGridColumn numerocheque = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocheque");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("beneficiario");
			Infragistics.Win.UltraWinGrid.UltraGridColumn numeropartida = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
			Infragistics.Win.UltraWinGrid.UltraGridColumn UltraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("banco");
			Infragistics.Win.UltraWinGrid.UltraGridColumn numeropartida1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn numerodocumento = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
			Infragistics.Win.UltraWinGrid.UltraGridColumn codigoproveedor = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproveedor");
			Infragistics.Win.UltraWinGrid.UltraGridColumn nombreproveedor = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombreproveedor");
			Infragistics.Win.UltraWinGrid.UltraGridColumn detallepartidadetalle = new Infragistics.Win.UltraWinGrid.UltraGridColumn("detallepartidadetalle");
			Infragistics.Win.UltraWinGrid.UltraGridBand detallepartidadetalleBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("detallepartidadetalle", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn numeropartida2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeropartida");
			Infragistics.Win.UltraWinGrid.UltraGridColumn codigocuenta1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn descripcion1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn debe1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn haber1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn excenta = new Infragistics.Win.UltraWinGrid.UltraGridColumn("excenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn sucursal = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
			Infragistics.Win.UltraWinGrid.UltraGridColumn depto = new Infragistics.Win.UltraWinGrid.UltraGridColumn("depto");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtFiltro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.OpcionFiltro = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbDepto = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
			this.cmbFechaHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.cmbFechaDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
			this.cmdSalir21 = new Infragistics.Win.Misc.UltraButton();
			this.panel3 = new System.Windows.Forms.Panel();
			this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsConsultaIngresos1 = new Galnelin.CuentasxCobrar.DataSets.dsConsultaIngresos();
			this.panel1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaHasta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaDesde)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsConsultaIngresos1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Controls.Add(this.cmbDepto);
			this.panel1.Controls.Add(this.cmdCargarDatos);
			this.panel1.Controls.Add(this.cmbFechaHasta);
			this.panel1.Controls.Add(this.cmbFechaDesde);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(758, 58);
			this.panel1.TabIndex = 0;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.SystemColors.Control;
			this.panel5.Controls.Add(this.groupBox1);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel5.Location = new System.Drawing.Point(270, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(488, 58);
			this.panel5.TabIndex = 20;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtFiltro);
			this.groupBox1.Controls.Add(this.OpcionFiltro);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(488, 58);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Detalle";
			// 
			// txtFiltro
			// 
			this.txtFiltro.AutoSize = true;
			this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtFiltro.Location = new System.Drawing.Point(3, 34);
			this.txtFiltro.Name = "txtFiltro";
			this.txtFiltro.Size = new System.Drawing.Size(482, 21);
			this.txtFiltro.TabIndex = 1;
			this.txtFiltro.ValueChanged += new System.EventHandler(this.txtFiltro_ValueChanged);
			// 
			// OpcionFiltro
			// 
			this.OpcionFiltro.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.OpcionFiltro.CheckedIndex = 0;
			this.OpcionFiltro.Dock = System.Windows.Forms.DockStyle.Top;
			this.OpcionFiltro.ItemAppearance = appearance2;
			valueListItem2.DataValue = ((short)(0));
			valueListItem2.DisplayText = "Codigo Cuenta";
			valueListItem3.DataValue = ((short)(1));
			valueListItem3.DisplayText = "Nombre de Cuenta";
			this.OpcionFiltro.Items.Add(valueListItem2);
			this.OpcionFiltro.Items.Add(valueListItem3);
			this.OpcionFiltro.Location = new System.Drawing.Point(3, 16);
			this.OpcionFiltro.Name = "OpcionFiltro";
			this.OpcionFiltro.Size = new System.Drawing.Size(482, 24);
			this.OpcionFiltro.TabIndex = 0;
			this.OpcionFiltro.Text = "Codigo Cuenta";
			// 
			// ultraLabel1
			// 
			appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel1.Appearance = appearance1;
			this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(13, 13);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(41, 14);
			this.ultraLabel1.TabIndex = 14;
			this.ultraLabel1.Text = "Desde:";
			// 
			// cmbDepto
			// 
			this.cmbDepto.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbDepto.DisplayMember = "";
			this.cmbDepto.Location = new System.Drawing.Point(0, 0);
			this.cmbDepto.Name = "cmbDepto";
			this.cmbDepto.Size = new System.Drawing.Size(21, 21);
			this.cmbDepto.TabIndex = 19;
			this.cmbDepto.ValueMember = "";
			this.cmbDepto.Visible = false;
			// 
			// cmdCargarDatos
			// 
			appearance19.BackColor = System.Drawing.Color.White;
			appearance19.BackColor2 = System.Drawing.SystemColors.Control;
			appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance19.Image = ((object)(resources.GetObject("appearance3.Image")));
			this.cmdCargarDatos.Appearance = appearance19;
			this.cmdCargarDatos.BackColor = System.Drawing.SystemColors.Control;
			this.cmdCargarDatos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.cmdCargarDatos.FlatMode = true;
			this.cmdCargarDatos.Location = new System.Drawing.Point(184, 10);
			this.cmdCargarDatos.Name = "cmdCargarDatos";
			this.cmdCargarDatos.Size = new System.Drawing.Size(81, 44);
			this.cmdCargarDatos.SupportThemes = false;
			this.cmdCargarDatos.TabIndex = 18;
			this.cmdCargarDatos.Text = "Cargar Datos";
			this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
			// 
			// cmbFechaHasta
			// 
			dateButton3.Caption = "Today";
			dateButton4.Caption = "Today";
			this.cmbFechaHasta.DateButtons.Add(dateButton3);
			this.cmbFechaHasta.DateButtons.Add(dateButton4);
			this.cmbFechaHasta.Location = new System.Drawing.Point(64, 34);
			this.cmbFechaHasta.Name = "cmbFechaHasta";
			this.cmbFechaHasta.NonAutoSizeHeight = 23;
			this.cmbFechaHasta.Size = new System.Drawing.Size(112, 21);
			this.cmbFechaHasta.TabIndex = 17;
			this.cmbFechaHasta.Value = new System.DateTime(2009, 4, 2, 0, 0, 0, 0);
			this.cmbFechaHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaHasta_KeyDown);
			// 
			// cmbFechaDesde
			// 
			dateButton1.Caption = "Today";
			dateButton2.Caption = "Today";
			this.cmbFechaDesde.DateButtons.Add(dateButton1);
			this.cmbFechaDesde.DateButtons.Add(dateButton2);
			this.cmbFechaDesde.Location = new System.Drawing.Point(64, 10);
			this.cmbFechaDesde.Name = "cmbFechaDesde";
			this.cmbFechaDesde.NonAutoSizeHeight = 23;
			this.cmbFechaDesde.Size = new System.Drawing.Size(112, 21);
			this.cmbFechaDesde.TabIndex = 16;
			this.cmbFechaDesde.Value = new System.DateTime(2009, 4, 2, 0, 0, 0, 0);
			this.cmbFechaDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaDesde_KeyDown);
			// 
			// ultraLabel2
			// 
			appearance24.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel2.Appearance = appearance24;
			this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(13, 37);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(38, 14);
			this.ultraLabel2.TabIndex = 15;
			this.ultraLabel2.Text = "Hasta:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.cmdLimpiar);
			this.panel2.Controls.Add(this.cmdSalir21);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 271);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(758, 52);
			this.panel2.TabIndex = 1;
			// 
			// cmdLimpiar
			// 
			this.cmdLimpiar.Anchor = System.Windows.Forms.AnchorStyles.Right;
			appearance20.BackColor = System.Drawing.Color.White;
			appearance20.BackColor2 = System.Drawing.SystemColors.Control;
			appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance20.Image = ((object)(resources.GetObject("appearance5.Image")));
			this.cmdLimpiar.Appearance = appearance20;
			this.cmdLimpiar.BackColor = System.Drawing.SystemColors.Control;
			this.cmdLimpiar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.cmdLimpiar.FlatMode = true;
			this.cmdLimpiar.Location = new System.Drawing.Point(488, 8);
			this.cmdLimpiar.Name = "cmdLimpiar";
			this.cmdLimpiar.Size = new System.Drawing.Size(129, 36);
			this.cmdLimpiar.SupportThemes = false;
			this.cmdLimpiar.TabIndex = 3;
			this.cmdLimpiar.Text = "Limpiar";
			this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
			// 
			// cmdSalir21
			// 
			this.cmdSalir21.Anchor = System.Windows.Forms.AnchorStyles.Right;
			appearance3.BackColor = System.Drawing.Color.White;
			appearance3.BackColor2 = System.Drawing.SystemColors.Control;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.cmdSalir21.Appearance = appearance3;
			this.cmdSalir21.BackColor = System.Drawing.SystemColors.Control;
			this.cmdSalir21.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			this.cmdSalir21.FlatMode = true;
			this.cmdSalir21.Location = new System.Drawing.Point(617, 8);
			this.cmdSalir21.Name = "cmdSalir21";
			this.cmdSalir21.Size = new System.Drawing.Size(129, 36);
			this.cmdSalir21.SupportThemes = false;
			this.cmdSalir21.TabIndex = 2;
			this.cmdSalir21.Text = "Salir";
			this.cmdSalir21.Click += new System.EventHandler(this.cmdSalir21_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.grDetalle);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 58);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(758, 213);
			this.panel3.TabIndex = 2;
			// 
			// grDetalle
			// 
			this.grDetalle.DataSource = this.dsConsultaIngresos1.cuentas;
			appearance12.BackColor = System.Drawing.Color.White;
			appearance12.BackColor2 = System.Drawing.SystemColors.Control;
			appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			this.grDetalle.DisplayLayout.Appearance = appearance12;
			this.grDetalle.DisplayLayout.AutoFitColumns = true;
			codigocuenta.Header.Caption = "Codigo Cuenta";
			codigocuenta.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(58, 0);
			descripcion.Header.Caption = "Descripcion";
			descripcion.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(169, 0);
			appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
			debe.CellAppearance = appearance8;
			debe.Format = "#,##0.00";
			debe.Header.Caption = "Debe";
			appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
			haber.CellAppearance = appearance7;
			haber.Format = "#,##0.00";
			haber.Header.Caption = "Haber";
			Cuentaspadres.Columns.AddRange(new object[] {
															codigocuenta,
															descripcion,
															debe,
															haber,
															cuentasdetalle});
			appearance9.BackColor = System.Drawing.Color.White;
			appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			Cuentaspadres.Override.SummaryFooterAppearance = appearance9;
			appearance16.BackColor = System.Drawing.Color.White;
			appearance16.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			Cuentaspadres.Override.SummaryValueAppearance = appearance16;
			Cuentaspadres.SummaryFooterCaption = "Totales";
			Cuentaspadres.UseRowLayout = true;
			UltraGridColumn1.Hidden = true;
			UltraGridColumn1.Width = 80;
			fecha.Header.Caption = "Fecha";
			fecha.RowLayoutColumnInfo.OriginX = 4;
			fecha.RowLayoutColumnInfo.OriginY = 0;
			fecha.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(32, 0);
			fecha.RowLayoutColumnInfo.SpanX = 2;
			fecha.RowLayoutColumnInfo.SpanY = 2;
			fecha.Width = 67;
			appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
			numerocheque.CellAppearance = appearance4;
			numerocheque.Header.Caption = "Sucursal";
			numerocheque.RowLayoutColumnInfo.OriginX = 2;
			numerocheque.RowLayoutColumnInfo.OriginY = 0;
			numerocheque.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(36, 0);
			numerocheque.RowLayoutColumnInfo.SpanX = 2;
			numerocheque.RowLayoutColumnInfo.SpanY = 2;
			numerocheque.Width = 78;
			UltraGridColumn2.Header.Caption = "Beneficiario";
			UltraGridColumn2.Hidden = true;
			UltraGridColumn2.RowLayoutColumnInfo.OriginX = 4;
			UltraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
			UltraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
			UltraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
			UltraGridColumn2.Width = 74;
			appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
			numeropartida.CellAppearance = appearance5;
			numeropartida.Header.Caption = "#Partida";
			numeropartida.RowLayoutColumnInfo.OriginX = 0;
			numeropartida.RowLayoutColumnInfo.OriginY = 0;
			numeropartida.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(66, 0);
			numeropartida.RowLayoutColumnInfo.SpanX = 2;
			numeropartida.RowLayoutColumnInfo.SpanY = 2;
			numeropartida.Width = 76;
			appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			appearance14.TextHAlign = Infragistics.Win.HAlign.Right;
			UltraGridColumn3.CellAppearance = appearance14;
			UltraGridColumn3.Format = "#,##0.00";
			UltraGridColumn3.Header.Caption = "Debe";
			UltraGridColumn3.RowLayoutColumnInfo.OriginX = 6;
			UltraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
			UltraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
			UltraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
			UltraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
			UltraGridColumn3.Width = 60;
			appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
			UltraGridColumn4.CellAppearance = appearance6;
			UltraGridColumn4.Format = "#,##0.00";
			UltraGridColumn4.Header.Caption = "Haber";
			UltraGridColumn4.RowLayoutColumnInfo.OriginX = 8;
			UltraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
			UltraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(25, 0);
			UltraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
			UltraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
			UltraGridColumn4.Width = 60;
			UltraGridColumn5.Hidden = true;
			UltraGridColumn5.Width = 69;
			UltraGridColumn6.Hidden = true;
			UltraGridColumn6.RowLayoutColumnInfo.OriginX = 12;
			UltraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
			UltraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
			UltraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
			UltraGridColumn6.Width = 74;
			numeropartida1.Hidden = true;
			numeropartida1.Width = 87;
			numerodocumento.Hidden = true;
			codigoproveedor.Header.VisiblePosition = 12;
			codigoproveedor.Hidden = true;
			nombreproveedor.Header.VisiblePosition = 13;
			nombreproveedor.Hidden = true;
			detallepartidadetalle.Header.VisiblePosition = 11;
			cuentasdetalleBand.Columns.AddRange(new object[] {
																 UltraGridColumn1,
																 fecha,
																 numerocheque,
																 UltraGridColumn2,
																 numeropartida,
																 UltraGridColumn3,
																 UltraGridColumn4,
																 UltraGridColumn5,
																 UltraGridColumn6,
																 numeropartida1,
																 numerodocumento,
																 codigoproveedor,
																 nombreproveedor,
																 detallepartidadetalle});
			cuentasdetalleBand.UseRowLayout = true;
			numeropartida2.Hidden = true;
			numeropartida2.Width = 98;
			codigocuenta1.Header.Caption = "Codigo Cuenta";
			codigocuenta1.RowLayoutColumnInfo.OriginX = 0;
			codigocuenta1.RowLayoutColumnInfo.OriginY = 0;
			codigocuenta1.RowLayoutColumnInfo.SpanX = 2;
			codigocuenta1.RowLayoutColumnInfo.SpanY = 2;
			codigocuenta1.Width = 96;
			descripcion1.Header.Caption = "Descripcion";
			descripcion1.RowLayoutColumnInfo.OriginX = 2;
			descripcion1.RowLayoutColumnInfo.OriginY = 0;
			descripcion1.RowLayoutColumnInfo.SpanX = 2;
			descripcion1.RowLayoutColumnInfo.SpanY = 2;
			descripcion1.Width = 96;
			appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			appearance27.TextHAlign = Infragistics.Win.HAlign.Right;
			debe1.CellAppearance = appearance27;
			debe1.Format = "#,##0.00";
			debe1.Header.Caption = "Debe";
			debe1.RowLayoutColumnInfo.OriginX = 10;
			debe1.RowLayoutColumnInfo.OriginY = 0;
			debe1.RowLayoutColumnInfo.SpanX = 2;
			debe1.RowLayoutColumnInfo.SpanY = 2;
			debe1.Width = 78;
			appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			appearance13.TextHAlign = Infragistics.Win.HAlign.Right;
			haber1.CellAppearance = appearance13;
			haber1.Format = "#,##0.00";
			haber1.Header.Caption = "Haber";
			haber1.RowLayoutColumnInfo.OriginX = 12;
			haber1.RowLayoutColumnInfo.OriginY = 0;
			haber1.RowLayoutColumnInfo.SpanX = 2;
			haber1.RowLayoutColumnInfo.SpanY = 2;
			haber1.Width = 78;
			excenta.Header.Caption = "Excenta";
			excenta.RowLayoutColumnInfo.OriginX = 6;
			excenta.RowLayoutColumnInfo.OriginY = 0;
			excenta.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(49, 0);
			excenta.RowLayoutColumnInfo.SpanX = 2;
			excenta.RowLayoutColumnInfo.SpanY = 2;
			excenta.Width = 66;
			sucursal.Header.Caption = "Sucursal";
			sucursal.RowLayoutColumnInfo.OriginX = 8;
			sucursal.RowLayoutColumnInfo.OriginY = 0;
			sucursal.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(49, 0);
			sucursal.RowLayoutColumnInfo.SpanX = 2;
			sucursal.RowLayoutColumnInfo.SpanY = 2;
			sucursal.Width = 96;
			depto.EditorControl = this.cmbDepto;
			depto.Header.Caption = "Depto";
			depto.RowLayoutColumnInfo.OriginX = 4;
			depto.RowLayoutColumnInfo.OriginY = 0;
			depto.RowLayoutColumnInfo.SpanX = 2;
			depto.RowLayoutColumnInfo.SpanY = 2;
			depto.Width = 98;
			detallepartidadetalleBand.Columns.AddRange(new object[] {
																		numeropartida2,
																		codigocuenta1,
																		descripcion1,
																		debe1,
																		haber1,
																		excenta,
																		sucursal,
																		depto});
			detallepartidadetalleBand.UseRowLayout = true;
			this.grDetalle.DisplayLayout.BandsSerializer.Add(Cuentaspadres);
			this.grDetalle.DisplayLayout.BandsSerializer.Add(cuentasdetalleBand);
			this.grDetalle.DisplayLayout.BandsSerializer.Add(detallepartidadetalleBand);
			this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grDetalle.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.grDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
			this.grDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance10;
			this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grDetalle.Location = new System.Drawing.Point(0, 0);
			this.grDetalle.Name = "grDetalle";
			this.grDetalle.Size = new System.Drawing.Size(758, 213);
			this.grDetalle.TabIndex = 1;
			this.grDetalle.Text = "Detalle de Ajustes [PRESIONE LA TECLA F2 PARA MODIFICAR EL ASIENTO CONTABLE]";
			this.grDetalle.BeforeRowExpanded += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grDetalle_BeforeRowExpanded);
			this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
			// 
			// dsConsultaIngresos1
			// 
			this.dsConsultaIngresos1.DataSetName = "dsConsultaIngresos";
			this.dsConsultaIngresos1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsConsultaIngresos1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// frmConsultaAjustes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(758, 323);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "frmConsultaAjustes";
			this.Text = "Consulta de Ajustes";
			this.panel1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDepto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaHasta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaDesde)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsConsultaIngresos1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private Infragistics.Win.Misc.UltraButton cmdSalir21;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		/// <summary>
		/// Hidden; it exists only as the lookup editor of the depto column.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbDepto;
		private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaHasta;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaDesde;
		private Infragistics.Win.Misc.UltraButton cmdLimpiar;
		/// <summary>
		/// cuentas is the grid's DataSource. detalle and partidadetalle grow on row expansion, and
		/// Clear on load or Limpiar empties all of them.
		/// </summary>
		private Galnelin.CuentasxCobrar.DataSets.dsConsultaIngresos dsConsultaIngresos1;
		private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
	}
}
