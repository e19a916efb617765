/*
 * Shows a bank account's documents grouped under four fixed categories and saves them as one
 * reconciliation. The constructor loads document types and the category rows from PostgreSQL,
 * copies the caller's rows into the typed dataset and sets the reconciliation date. It then
 * computes the adjusted bank balance and the BALANCE figure from those rows and that date. On
 * Confirmar, SalvarDocumentos runs inside a transaction on the shared connection and writes a
 * header, one detail per row, and an update for rows of categories 0 and 1. A report for the new
 * reconciliation number is then opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinEditors;

namespace Galnelin.CuentasxCobrar
{
	/// <summary>
	/// Summary description for frmVisualizarDocumentoParaConciliar.
	/// </summary>
	public class frmVisualizarDocumentoParaConciliar : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUsuario;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shared connection supplied by the caller; the form never opens or closes it, and
		/// BeginTransaction and ExecuteScalar below need it already open.
		/// </summary>
		private PgSqlConnection psConnection ;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.Misc.UltraButton cmdConfirmar;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbTipoDocumento;
		private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaConciliacion;
		private Galnelin.CuentasxCobrar.DataSets.dsDocumentoConciliar dsDocumentoConciliar1;
		private string sUser;
		private string sNumeroCuenta;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoBanco;
		private int iCodigoBanco;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoLibros;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtBalance;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFechaSaldoEnBanco;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// Starting bank balance passed in; CalcularSaldoBanco writes the adjusted balance back
		/// into this field and shows it in txtSaldoBanco.
		/// </summary>
		private decimal dSaldoBanco;
		private System.Windows.Forms.Panel panel5;
		private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
		/// <summary>
		/// Book balance passed in; it is only displayed in txtSaldoLibros.
		/// </summary>
		private decimal dSaldoLibros;

		/// <summary>
		/// pDatos supplies the detail rows, read by column position; fHasta becomes the
		/// reconciliation date that the balance calculation compares against.
		/// </summary>
		public frmVisualizarDocumentoParaConciliar(PgSqlConnection pConnection ,string psUser, DataTable pDatos,string numerocuenta , int codigobanco, decimal pSaldoEnLibros,decimal pSaldoBanco,DateTime fHasta)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			psConnection = pConnection;
			sUser = psUser;
			txtUsuario.Text = this.sUser;
			sNumeroCuenta  = numerocuenta ;
			iCodigoBanco = codigobanco;

			dSaldoBanco = pSaldoBanco;
			dSaldoLibros = pSaldoEnLibros;
			CargarTipoDocumentos();
			LlenarDataSet(pDatos);
			// Must be set before CalcularSaldoBanco, which reads cmbFechaConciliacion.Value to
			// decide whether a row was processed on or before the reconciliation date.
			cmbFechaConciliacion.Value = fHasta;
			// Bands[1] is the child band of detail documents, so each category's footer totals its
			// own monto, credito and debito.
			grDetalle.DisplayLayout.Bands[1].Summaries.Add("monto",Infragistics.Win.UltraWinGrid.SummaryType.Sum,grDetalle.DisplayLayout.Bands[1].Columns["monto"]);
			grDetalle.DisplayLayout.Bands[1].Summaries.Add("credito",Infragistics.Win.UltraWinGrid.SummaryType.Sum,grDetalle.DisplayLayout.Bands[1].Columns["credito"]);
			grDetalle.DisplayLayout.Bands[1].Summaries.Add("debito",Infragistics.Win.UltraWinGrid.SummaryType.Sum,grDetalle.DisplayLayout.Bands[1].Columns["debito"]);
			grDetalle.DisplayLayout.Bands[1].Summaries["monto"].DisplayFormat = "{0: #,##0.00}";
			grDetalle.DisplayLayout.Bands[1].Summaries["credito"].DisplayFormat = "{0: #,##0.00}";
			grDetalle.DisplayLayout.Bands[1].Summaries["debito"].DisplayFormat = "{0: #,##0.00}";
			// Expands the category rows so their documents show without clicking.
			grDetalle.Rows.ExpandAll(false);
			CalcularSaldoBanco();
		}

		/// <summary>
		/// Walks every detail row once. Rows marked conciliar but not yet conciliado adjust the
		/// bank balance; totals of unmarked rows and of rows not processed by the date feed
		/// BALANCE. Example: bank 1000, with a marked, unreconciled type 1 row of 200 processed
		/// before the date, gives 800. Adding an unmarked type 2 row of 50 with no processing date
		/// puts 50 into totaldepositospendientescontabilizados, so BALANCE is 800 - 50 = 750.
		/// </summary>
		void CalcularSaldoBanco()
		{
			decimal totalchequespendientes=0;
			decimal totaldepositospendientes=0;
			decimal totalchequesconciliar=0;
			decimal totalmovimientosnoregistrados =0;
			decimal totaldepositospendientescontabilizados =0;
			decimal  totaldepositoscontabilizados = 0;

			txtSaldoBanco.Value = dSaldoBanco;
			txtSaldoLibros.Value = dSaldoLibros;
			decimal rchequespendientescontabilizados = 0;
			foreach(DataRow row in dsDocumentoConciliar1.detalledocumento.Rows)
			{
				// Types 1 and 4 reduce the bank balance; any other type, including values outside
				// 1 to 4, increases it.
				if(Convert.ToBoolean(row["conciliar"])==true && Convert.ToBoolean(row["conciliado"])==false)
				{
					if(Convert.ToInt32(row["tipodocumento"])==1 || Convert.ToInt32(row["tipodocumento"])==4)	
						dSaldoBanco = dSaldoBanco - Convert.ToDecimal(row["monto"]);
					else
						dSaldoBanco = dSaldoBanco + Convert.ToDecimal(row["monto"]);
				}

				if(Convert.ToBoolean(row["conciliar"])==false)
				{					
					if(Convert.ToInt32(row["tipodocumento"])==1 || Convert.ToInt32(row["tipodocumento"])==4)
					{
						totalchequespendientes = totalchequespendientes + Convert.ToDecimal(row["monto"]);						
					}

					if(Convert.ToInt32(row["tipodocumento"])==2 || Convert.ToInt32(row["tipodocumento"])==3)
					{
						totaldepositospendientes = totaldepositospendientes + Convert.ToDecimal(row["monto"]);
						// Only deposits of types 2 and 3 processed on or before the reconciliation
						// date count here; a null date is skipped because Convert.ToDateTime would
						// throw on DBNull.
						if(!Convert.IsDBNull(row["fechaprocesadocontablemente"]))
							if(Convert.ToDateTime(row["fechaprocesadocontablemente"])<=  Convert.ToDateTime(cmbFechaConciliacion.Value))
								rchequespendientescontabilizados = rchequespendientescontabilizados + Convert.ToDecimal(row["monto"]);
						
					}
					
				}
				else
				{
					if(Convert.ToInt32(row["tipodocumento"])==1 || Convert.ToInt32(row["tipodocumento"])==4)
					{
						totalchequesconciliar = totalchequesconciliar + Convert.ToDecimal(row["monto"]);	
					}
				}

				// Classifies every row, marked or not, by its processing date: null or later than
				// the reconciliation date goes to the not-recorded totals, and on or before it
				// goes to the recorded deposit total.
				if(Convert.IsDBNull(row["fechaprocesadocontablemente"]))
				{
					if(Convert.ToInt32(row["tipodocumento"])==1 || Convert.ToInt32(row["tipodocumento"])==4)
						totalmovimientosnoregistrados = totalmovimientosnoregistrados + Convert.ToDecimal(row["monto"]);	
				
					if(Convert.ToInt32(row["tipodocumento"])==2 || Convert.ToInt32(row["tipodocumento"])==3)
						totaldepositospendientescontabilizados = totaldepositospendientescontabilizados + Convert.ToDecimal(row["monto"]);	
				}
				else if(Convert.ToDateTime(row["fechaprocesadocontablemente"]) > Convert.ToDateTime(cmbFechaConciliacion.Value))
				{
					if(Convert.ToInt32(row["tipodocumento"])==1 || Convert.ToInt32(row["tipodocumento"])==4)
						totalmovimientosnoregistrados = totalmovimientosnoregistrados + Convert.ToDecimal(row["monto"]);	
				
					if(Convert.ToInt32(row["tipodocumento"])==2 || Convert.ToInt32(row["tipodocumento"])==3)
						totaldepositospendientescontabilizados = totaldepositospendientescontabilizados + Convert.ToDecimal(row["monto"]);	
			
				}
				else
				{
					if(Convert.ToInt32(row["tipodocumento"])==2 || Convert.ToInt32(row["tipodocumento"])==3)
						totaldepositoscontabilizados = totaldepositoscontabilizados + Convert.ToDecimal(row["monto"]);	
			
				}


			}

			txtSaldoBanco.Value = dSaldoBanco;
			// rchequespendientescontabilizados is subtracted inside the parentheses, so those
			// deposits raise BALANCE back. A row can reach several totals: an unmarked type 1 row
			// of 30 processed after the date adds 30 to both totalchequespendientes and
			// totalmovimientosnoregistrados, lowering BALANCE by 60.
			txtBalance.Value = (dSaldoBanco - (totalchequespendientes  + totaldepositospendientescontabilizados + totalmovimientosnoregistrados - rchequespendientescontabilizados));
		}

		void CargarTipoDocumentos()
		{			
			// Feeds the hidden cmbTipoDocumento, which is the editor control of the grid's
			// tipodocumento column, so codes display as their abbreviations.
			PgSqlDataAdapter pda = new PgSqlDataAdapter( "select codigotipodocumento,abreviatura from public.b_tipo_documento order by codigotipodocumento", psConnection);
			DataTable dt = new DataTable("dt1");
			pda.Fill(dt);
			this.cmbTipoDocumento.DataSource = dt;
			this.cmbTipoDocumento.DisplayMember = "abreviatura";
			this.cmbTipoDocumento.ValueMember = "codigotipodocumento";
		}

		void LlenarDataSet(DataTable dt )
		{
			// Builds the four fixed category rows, tipo 0 to 3, without reading any table; the
			// grid shows detail rows as the child band tipodocumentodetalledocumento under these
			// rows.
			PgSqlDataAdapter pda = new PgSqlDataAdapter("select 0 as tipo, " +
				"		 'Documentos Conciliados y No Contabilizados' as \"descripcion\"  union select 1, " +
				"		 'Documentos Conciliados y Contabilizados' union select 2, " + 
				"		'Documentos No Conciliados y Contabilizados' union select 3, " +
				"		 'Documentos No Conciliados y No Contabilizados'" , psConnection);
			pda.Fill(this.dsDocumentoConciliar1.tipodocumento);

			try
			{
				// Copies the first 16 columns by position, so pDatos must keep the typed
				// detalledocumento column order; fewer columns or a value of the wrong type
				// throws.
				foreach(DataRow row in dt.Rows)
				{
					this.dsDocumentoConciliar1.detalledocumento.Rows.Add(new object[] 
					{row[0],row[1],row[2],row[3],row[4],row[5],row[6],row[7],row[8],
					 row[9],row[10],row[11],row[12],row[13],row[14],row[15] });


				}
			}
			catch(Exception ex)
			{
				// On failure the rows already added stay in the dataset, and the form still opens
				// with them.
				MessageBox.Show(ex.Message + ex.Source);
			}
			

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmVisualizarDocumentoParaConciliar));
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tipodocumento", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumentodetalledocumento");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tipodocumentodetalledocumento", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe_haber");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransaccion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("credito");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debito");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("procesadocontablemente");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaprocesadocontablemente");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("conciliar");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("conciliado");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			this.cmbTipoDocumento = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtSaldoLibros = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.txtSaldoBanco = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbFechaConciliacion = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.txtBalance = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.txtUsuario = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.cmdConfirmar = new Infragistics.Win.Misc.UltraButton();
			this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsDocumentoConciliar1 = new Galnelin.CuentasxCobrar.DataSets.dsDocumentoConciliar();
			this.panel5 = new System.Windows.Forms.Panel();
			this.txtFechaSaldoEnBanco = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.panel4 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoLibros)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoBanco)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaConciliacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBalance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).BeginInit();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDocumentoConciliar1)).BeginInit();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaSaldoEnBanco)).BeginInit();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbTipoDocumento
			// 
			appearance1.BackColorDisabled = System.Drawing.Color.White;
			appearance1.ForeColorDisabled = System.Drawing.Color.Black;
			this.cmbTipoDocumento.Appearance = appearance1;
			this.cmbTipoDocumento.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.cmbTipoDocumento.DisplayMember = "";
			this.cmbTipoDocumento.Enabled = false;
			this.cmbTipoDocumento.Location = new System.Drawing.Point(-40, 8);
			this.cmbTipoDocumento.Name = "cmbTipoDocumento";
			this.cmbTipoDocumento.Size = new System.Drawing.Size(14, 21);
			this.cmbTipoDocumento.TabIndex = 39;
			this.cmbTipoDocumento.ValueMember = "";
			this.cmbTipoDocumento.Visible = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panel1.Controls.Add(this.txtSaldoLibros);
			this.panel1.Controls.Add(this.ultraLabel4);
			this.panel1.Controls.Add(this.txtSaldoBanco);
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Controls.Add(this.cmbTipoDocumento);
			this.panel1.Controls.Add(this.cmbFechaConciliacion);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(664, 56);
			this.panel1.TabIndex = 0;
			// 
			// txtSaldoLibros
			// 
			appearance2.TextHAlign = Infragistics.Win.HAlign.Center;
			this.txtSaldoLibros.Appearance = appearance2;
			this.txtSaldoLibros.Location = new System.Drawing.Point(120, 4);
			this.txtSaldoLibros.Name = "txtSaldoLibros";
			this.txtSaldoLibros.Size = new System.Drawing.Size(184, 21);
			this.txtSaldoLibros.TabIndex = 43;
			// 
			// ultraLabel4
			// 
			appearance3.ForeColor = System.Drawing.Color.White;
			appearance3.TextHAlign = Infragistics.Win.HAlign.Center;
			this.ultraLabel4.Appearance = appearance3;
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel4.Location = new System.Drawing.Point(24, 6);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(89, 17);
			this.ultraLabel4.TabIndex = 42;
			this.ultraLabel4.Text = "Saldo Libros:";
			// 
			// txtSaldoBanco
			// 
			appearance4.TextHAlign = Infragistics.Win.HAlign.Center;
			this.txtSaldoBanco.Appearance = appearance4;
			this.txtSaldoBanco.Location = new System.Drawing.Point(464, 27);
			this.txtSaldoBanco.Name = "txtSaldoBanco";
			this.txtSaldoBanco.Size = new System.Drawing.Size(184, 21);
			this.txtSaldoBanco.TabIndex = 41;
			// 
			// ultraLabel3
			// 
			appearance5.ForeColor = System.Drawing.Color.White;
			appearance5.TextHAlign = Infragistics.Win.HAlign.Center;
			this.ultraLabel3.Appearance = appearance5;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel3.Location = new System.Drawing.Point(368, 29);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(90, 17);
			this.ultraLabel3.TabIndex = 40;
			this.ultraLabel3.Text = "Saldo Banco:";
			// 
			// cmbFechaConciliacion
			// 
			dateButton1.Caption = "Today";
			this.cmbFechaConciliacion.DateButtons.Add(dateButton1);
			this.cmbFechaConciliacion.Location = new System.Drawing.Point(464, 4);
			this.cmbFechaConciliacion.Name = "cmbFechaConciliacion";
			this.cmbFechaConciliacion.NonAutoSizeHeight = 24;
			this.cmbFechaConciliacion.ReadOnly = true;
			this.cmbFechaConciliacion.Size = new System.Drawing.Size(184, 21);
			this.cmbFechaConciliacion.TabIndex = 1;
			this.cmbFechaConciliacion.Value = new System.DateTime(2008, 3, 3, 0, 0, 0, 0);
			this.cmbFechaConciliacion.ValueChanged += new System.EventHandler(this.cmbFechaConciliacion_ValueChanged);
			// 
			// ultraLabel1
			// 
			appearance6.ForeColor = System.Drawing.Color.White;
			appearance6.TextHAlign = Infragistics.Win.HAlign.Center;
			this.ultraLabel1.Appearance = appearance6;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(328, 6);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(130, 17);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Fecha Conciliacion:";
			// 
			// txtBalance
			// 
			appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
			this.txtBalance.Appearance = appearance7;
			this.txtBalance.Location = new System.Drawing.Point(464, 6);
			this.txtBalance.Name = "txtBalance";
			this.txtBalance.Size = new System.Drawing.Size(184, 21);
			this.txtBalance.TabIndex = 45;
			// 
			// ultraLabel5
			// 
			appearance8.TextHAlign = Infragistics.Win.HAlign.Center;
			this.ultraLabel5.Appearance = appearance8;
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel5.Location = new System.Drawing.Point(384, 8);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(75, 17);
			this.ultraLabel5.TabIndex = 44;
			this.ultraLabel5.Text = "BALANCE:";
			// 
			// txtUsuario
			// 
			this.txtUsuario.Enabled = false;
			this.txtUsuario.Location = new System.Drawing.Point(72, 6);
			this.txtUsuario.Name = "txtUsuario";
			this.txtUsuario.Size = new System.Drawing.Size(112, 21);
			this.txtUsuario.TabIndex = 3;
			// 
			// ultraLabel2
			// 
			appearance13.ForeColor = System.Drawing.Color.White;
			appearance13.TextHAlign = Infragistics.Win.HAlign.Center;
			this.ultraLabel2.Appearance = appearance13;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(58, 17);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Usuario:";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panel3.Controls.Add(this.cmdConfirmar);
			this.panel3.Controls.Add(this.cmdCancelar);
			this.panel3.Controls.Add(this.txtUsuario);
			this.panel3.Controls.Add(this.ultraLabel2);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 422);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(664, 32);
			this.panel3.TabIndex = 2;
			// 
			// cmdConfirmar
			// 
			appearance14.Image = ((object)(resources.GetObject("appearance10.Image")));
			this.cmdConfirmar.Appearance = appearance14;
			this.cmdConfirmar.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmdConfirmar.Location = new System.Drawing.Point(416, 0);
			this.cmdConfirmar.Name = "cmdConfirmar";
			this.cmdConfirmar.Size = new System.Drawing.Size(120, 32);
			this.cmdConfirmar.TabIndex = 1;
			this.cmdConfirmar.Text = "Confirmar";
			this.cmdConfirmar.Click += new System.EventHandler(this.cmdConfirmar_Click);
			// 
			// cmdCancelar
			// 
			appearance15.Image = ((object)(resources.GetObject("appearance11.Image")));
			this.cmdCancelar.Appearance = appearance15;
			this.cmdCancelar.Dock = System.Windows.Forms.DockStyle.Right;
			this.cmdCancelar.Location = new System.Drawing.Point(536, 0);
			this.cmdCancelar.Name = "cmdCancelar";
			this.cmdCancelar.Size = new System.Drawing.Size(128, 32);
			this.cmdCancelar.TabIndex = 0;
			this.cmdCancelar.Text = "Cancelar";
			this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.grDetalle);
			this.panel2.Controls.Add(this.panel5);
			this.panel2.Controls.Add(this.panel4);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 56);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(664, 366);
			this.panel2.TabIndex = 3;
			// 
			// grDetalle
			// 
			this.grDetalle.DataSource = this.dsDocumentoConciliar1;
			this.grDetalle.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.Width = 269;
			ultraGridColumn2.Header.Caption = "Descripcion";
			ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(320, 0);
			ultraGridColumn2.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 20);
			ultraGridColumn2.Width = 331;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3});
			ultraGridBand1.SummaryFooterCaption = "Totales";
			ultraGridBand1.UseRowLayout = true;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn4.Width = 57;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn5.Width = 69;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn6.Width = 52;
			ultraGridColumn7.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ultraGridColumn7.Header.Caption = "#Documento";
			ultraGridColumn7.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(97, 0);
			ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn7.Width = 73;
			ultraGridColumn8.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			appearance9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(220)));
			appearance9.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn8.CellAppearance = appearance9;
			ultraGridColumn8.Format = "#,##0.00";
			ultraGridColumn8.Header.Caption = "Monto";
			ultraGridColumn8.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(121, 0);
			ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn8.Width = 52;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn9.Width = 52;
			ultraGridColumn10.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ultraGridColumn10.Header.Caption = "Fecha";
			ultraGridColumn10.Hidden = true;
			ultraGridColumn10.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(61, 0);
			ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn10.Width = 58;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn11.Width = 77;
			ultraGridColumn12.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ultraGridColumn12.Header.Caption = "Descripcion";
			ultraGridColumn12.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(217, 0);
			ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn12.Width = 91;
			ultraGridColumn13.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ultraGridColumn13.EditorControl = this.cmbTipoDocumento;
			ultraGridColumn13.Header.Caption = "Tipo Doc.";
			ultraGridColumn13.Hidden = true;
			ultraGridColumn13.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(82, 0);
			ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
			appearance10.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn14.CellAppearance = appearance10;
			ultraGridColumn14.Format = "#,##0.00";
			ultraGridColumn14.Header.Caption = "Credito";
			ultraGridColumn14.Hidden = true;
			ultraGridColumn14.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(176, 0);
			ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn14.Width = 38;
			appearance11.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn15.CellAppearance = appearance11;
			ultraGridColumn15.Format = "#,##0.00";
			ultraGridColumn15.Header.Caption = "Debito";
			ultraGridColumn15.Hidden = true;
			ultraGridColumn15.RowLayoutColumnInfo.OriginX = 12;
			ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(162, 0);
			ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn15.Width = 45;
			ultraGridColumn16.Header.Caption = "Procesado Contablemente";
			ultraGridColumn16.Hidden = true;
			ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(66, 0);
			ultraGridColumn17.Header.Caption = "Fecha Procesado Contablemente";
			ultraGridColumn17.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(164, 0);
			ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn18.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn19.Header.Caption = "Conciliado";
			ultraGridBand2.Columns.AddRange(new object[] {
															 ultraGridColumn4,
															 ultraGridColumn5,
															 ultraGridColumn6,
															 ultraGridColumn7,
															 ultraGridColumn8,
															 ultraGridColumn9,
															 ultraGridColumn10,
															 ultraGridColumn11,
															 ultraGridColumn12,
															 ultraGridColumn13,
															 ultraGridColumn14,
															 ultraGridColumn15,
															 ultraGridColumn16,
															 ultraGridColumn17,
															 ultraGridColumn18,
															 ultraGridColumn19});
			ultraGridBand2.SummaryFooterCaption = "Totales";
			ultraGridBand2.UseRowLayout = true;
			this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grDetalle.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			appearance12.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.grDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance12;
			appearance16.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			appearance16.TextHAlign = Infragistics.Win.HAlign.Center;
			this.grDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance16;
			this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grDetalle.Location = new System.Drawing.Point(0, 32);
			this.grDetalle.Name = "grDetalle";
			this.grDetalle.Size = new System.Drawing.Size(664, 302);
			this.grDetalle.TabIndex = 6;
			this.grDetalle.Text = "Detalle Documentos";
			// 
			// dsDocumentoConciliar1
			// 
			this.dsDocumentoConciliar1.DataSetName = "dsDocumentoConciliar";
			this.dsDocumentoConciliar1.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.txtFechaSaldoEnBanco);
			this.panel5.Controls.Add(this.ultraLabel6);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(664, 32);
			this.panel5.TabIndex = 5;
			// 
			// txtFechaSaldoEnBanco
			// 
			this.txtFechaSaldoEnBanco.Location = new System.Drawing.Point(208, 6);
			this.txtFechaSaldoEnBanco.Name = "txtFechaSaldoEnBanco";
			this.txtFechaSaldoEnBanco.Size = new System.Drawing.Size(96, 21);
			this.txtFechaSaldoEnBanco.TabIndex = 1;
			// 
			// ultraLabel6
			// 
			appearance17.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			appearance17.TextHAlign = Infragistics.Win.HAlign.Center;
			this.ultraLabel6.Appearance = appearance17;
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel6.Location = new System.Drawing.Point(8, 8);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(195, 16);
			this.ultraLabel6.TabIndex = 0;
			this.ultraLabel6.Text = "SALDO EN BANCO A LA FECHA";
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panel4.Controls.Add(this.txtBalance);
			this.panel4.Controls.Add(this.ultraLabel5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(0, 334);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(664, 32);
			this.panel4.TabIndex = 3;
			// 
			// frmVisualizarDocumentoParaConciliar
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(664, 454);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Name = "frmVisualizarDocumentoParaConciliar";
			this.Text = "Documentos a Conciliar";
			this.Load += new System.EventHandler(this.frmVisualizarDocumentoParaConciliar_Load);
			((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoLibros)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoBanco)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFechaConciliacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtBalance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDocumentoConciliar1)).EndInit();
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFechaSaldoEnBanco)).EndInit();
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			// Closing a modal form this way leaves its DialogResult as Cancel for the caller.
			this.Close();
		}

		private void cmdConfirmar_Click(object sender, System.EventArgs e)
		{
			// The default button is No, so pressing Enter cancels the save.
			if(MessageBox.Show("El siguiente paso conciliara los documentos de la cuadricula" +
				"\ncon fecha de conciliacion :" 
				+ Convert.ToDateTime(cmbFechaConciliacion.Value).Date + "." +"\nDesea Continuar?"
				,"GALNELIN",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)	==			DialogResult.No)
				return;
			// The header, detail inserts and updates are committed together or rolled back
			// together.
			PgSqlTransaction tr = psConnection.BeginTransaction();
			try
			{
				int numerorconciliacion = SalvarDocumentos();
				tr.Commit();
				MessageBox.Show("Documentos Salvados Satisfactoriamente");
				// The report opens only after the commit, using the number returned by the header
				// insert.
				fImprimiReporte(numerorconciliacion, this.sNumeroCuenta, this.iCodigoBanco);
				// Reports success to a caller that used ShowDialog and closes the form in that
				// case.
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				tr.Rollback();
				MessageBox.Show("Un Error Ocurrio Intentando Salvar los datos!. " + ex.Message + ex.Source);
			}
			
		}

		void fImprimiReporte(int numcon,string cuenta,int banco)
		{
			// The report viewer is non-modal and shares this form's MDI parent, so it stays open
			// after this form closes.
			Galnelin.Reportes.frmReporteador frm = new Galnelin.Reportes.frmReporteador(new rptConciliacionBancaria(psConnection, numcon, cuenta, banco));frm.MdiParent = this.MdiParent;frm.Show();
		}

		int SalvarDocumentos()
		{
			// b_insert_conciliacion returns the new reconciliation number in the first column of
			// its first row, which ExecuteScalar reads.
			string strSql = "select * from public.b_insert_conciliacion (:fecha, :usuario,:numerocuenta, :codigobanco)";

			PgSqlCommand cmd = new PgSqlCommand(strSql, psConnection);

			cmd.Parameters.Add("fecha",PgSqlType.Date).Value = cmbFechaConciliacion.Value;
			// The user name comes from txtUsuario, which the constructor filled from psUser and
			// which is disabled for editing.
			cmd.Parameters.Add("usuario",PgSqlType.VarChar).Value = txtUsuario.Text.Trim();
			cmd.Parameters.Add("numerocuenta",PgSqlType.VarChar).Value = this.sNumeroCuenta;
			cmd.Parameters.Add("codigobanco",PgSqlType.Int).Value = this.iCodigoBanco;
			
			int numeroconciliacion = Convert.ToInt32(cmd.ExecuteScalar());
			
          strSql = 	"select * from public.b_insert_conciliacion_detalle(:numeroconciliacion, " +
				"								  :numerodocumento, " +
				"								  :monto, " +
				"								  :debe_haber,  " +
				"								  :descripcion, " +
				"								  :fechadocumento, " +
				"								  :numerocuenta, " +
				"								  :codigobanco, " +
				"								  :tipo, " +
				"								  :codigotipodocumento, :numerotransaccion, :procesado);";

			// Every detail row is saved, whatever its category or conciliar flag, using a new
			// command built for each row.
			foreach(DataRow row in this.dsDocumentoConciliar1.detalledocumento.Rows)
			{
				PgSqlCommand cmdHijo = new PgSqlCommand(strSql, psConnection);
				cmdHijo.Parameters.Add("numeroconciliacion",PgSqlType.Int).Value = numeroconciliacion;
				cmdHijo.Parameters.Add("numerodocumento",PgSqlType.VarChar).Value = row["numerodocumento"];
				cmdHijo.Parameters.Add("monto",PgSqlType.Numeric).Value = row["monto"];
				cmdHijo.Parameters.Add("debe_haber",PgSqlType.Int).Value = row["debe_haber"];
				cmdHijo.Parameters.Add("descripcion",PgSqlType.VarChar).Value = row["descripcion"];
				cmdHijo.Parameters.Add("fechadocumento",PgSqlType.Date).Value = row["fecha"];
				cmdHijo.Parameters.Add("numerocuenta",PgSqlType.VarChar).Value = row["numerocuenta"];
				cmdHijo.Parameters.Add("codigobanco",PgSqlType.Int).Value = row["codigobanco"];
				cmdHijo.Parameters.Add("tipo",PgSqlType.Int).Value = row["tipo"];
				cmdHijo.Parameters.Add("codigotipodocumento",PgSqlType.Int).Value = row["tipodocumento"];
				cmdHijo.Parameters.Add("numerotransaccion",PgSqlType.Int).Value = row["numerotransaccion"];
				cmdHijo.Parameters.Add("procesado",PgSqlType.Boolean).Value = row["procesadocontablemente"];
				cmdHijo.ExecuteNonQuery();
			}

			strSql = "select * from public.b_update_conciliacion(:numeroconciliacion, :usuario, :fechaconciliacion,:numerotransaccion)";

			foreach(DataRow row in this.dsDocumentoConciliar1.detalledocumento.Rows)
			{
				// Only categories 0 and 1, described as conciliated, get the reconciliation
				// number, user and date; tipo is compared as text.
				if(row["tipo"].ToString() != "1" && row["tipo"].ToString() != "0")
					continue;

				PgSqlCommand cmdHijo = new PgSqlCommand(strSql, psConnection);
				cmdHijo.Parameters.Add("numeroconciliacion",PgSqlType.Int).Value = numeroconciliacion;
				cmdHijo.Parameters.Add("usuario",PgSqlType.VarChar).Value = txtUsuario.Text.Trim();
				cmdHijo.Parameters.Add("fechaconciliacion",PgSqlType.Date).Value = cmbFechaConciliacion.Value;
				cmdHijo.Parameters.Add("numerotransaccion",PgSqlType.Int).Value = row["numerotransaccion"];
				cmdHijo.ExecuteNonQuery();
			}
			return numeroconciliacion;
		}

		private void cmbFechaConciliacion_ValueChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Load only gives the grid focus.
		/// </summary>
		private void frmVisualizarDocumentoParaConciliar_Load(object sender, System.EventArgs e)
		{
			grDetalle.Focus();
		}
	}
}
