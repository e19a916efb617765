/*
 * Lets the user search bank accounts by a phrase and pick one, returning the choice through public
 * fields. A search reloads the banks and the matching accounts into one dataset, and the grid
 * shows the accounts under their bank. Activating an account row copies its number, bank code and
 * account type code into the fields. Enter in the grid then closes with OK only once a number is
 * set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Galnelin.CuentasxCobrar.DataSets;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
	public class frmBusquedaCuentaBancarias : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		public Infragistics.Win.Misc.UltraButton cmdBuscar;
		private Infragistics.Win.Misc.UltraLabel ultraLabel8;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor txtBuscar;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private DataSets.dsFacturasCaja dsBancos;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel3;
		public Infragistics.Win.UltraWinGrid.UltraGrid grdCuentas;
		private Devart.Data.PostgreSql.PgSqlConnection psConnection;

		/// <summary>
		/// Results read by the caller; an empty number and -1 codes mean nothing is selected.
		/// </summary>
		public string Snumerocuenta="";
		public int Icodigobanco=-1;
		public int Icodigotipocuenta=-1;
		/// <summary>
		/// The connection is kept for every search; Dispose never disposes it.
		/// </summary>
		public frmBusquedaCuentaBancarias( Devart.Data.PostgreSql.PgSqlConnection pConnection)
		{
			InitializeComponent();
		    psConnection = pConnection; 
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBusquedaCuentaBancarias));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("banco", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancocuentasbancarias");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("bancocuentasbancarias", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrebanco");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigotipocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipocuenta");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor2");
			this.panel2 = new System.Windows.Forms.Panel();
			this.cmdBuscar = new Infragistics.Win.Misc.UltraButton();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.txtBuscar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.grdCuentas = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dsBancos = new Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtBuscar)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdCuentas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsBancos)).BeginInit();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panel2.Controls.Add(this.cmdBuscar);
			this.panel2.Controls.Add(this.ultraLabel8);
			this.panel2.Controls.Add(this.ultraLabel7);
			this.panel2.Controls.Add(this.txtBuscar);
			this.panel2.Controls.Add(this.ultraLabel6);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(472, 88);
			this.panel2.TabIndex = 1;
			// 
			// cmdBuscar
			// 
			this.cmdBuscar.Appearance.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.cmdBuscar.BackColor = System.Drawing.SystemColors.Control;
			this.cmdBuscar.Location = new System.Drawing.Point(348, 8);
			this.cmdBuscar.Name = "cmdBuscar";
			this.cmdBuscar.Size = new System.Drawing.Size(65, 25);
			this.cmdBuscar.TabIndex = 18;
			this.cmdBuscar.Text = "Buscar";
			this.cmdBuscar.Click += new System.EventHandler(this.cmdBuscar_Click);
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.Appearance.ForeColor = System.Drawing.Color.White;
			this.ultraLabel8.Location = new System.Drawing.Point(40, 48);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(442, 32);
			this.ultraLabel8.TabIndex = 17;
			this.ultraLabel8.Text = "Ingrese una frase luego presione ENTER y el programa buscara en todos los campos " +
				"de la cuenta la palabra que concuerde.";
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.Appearance.ForeColor = System.Drawing.Color.White;
			this.ultraLabel7.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel7.AutoSize = true;
			this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel7.Location = new System.Drawing.Point(40, 36);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(40, 14);
			this.ultraLabel7.TabIndex = 16;
			this.ultraLabel7.Text = "NOTA:";
			// 
			// txtBuscar
			// 
			this.txtBuscar.Location = new System.Drawing.Point(108, 10);
			this.txtBuscar.Name = "txtBuscar";
			this.txtBuscar.Size = new System.Drawing.Size(233, 21);
			this.txtBuscar.TabIndex = 15;
			this.txtBuscar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBuscar_KeyDown);
			// 
			// ultraLabel6
			// 
			this.ultraLabel6.Appearance.ForeColor = System.Drawing.Color.White;
			this.ultraLabel6.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel6.AutoSize = true;
			this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ultraLabel6.Location = new System.Drawing.Point(60, 13);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(44, 14);
			this.ultraLabel6.TabIndex = 14;
			this.ultraLabel6.Text = "Buscar:";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.grdCuentas);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 88);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(472, 198);
			this.panel1.TabIndex = 2;
			// 
			// grdCuentas
			// 
			this.grdCuentas.DataSource = this.dsBancos.banco;
			this.grdCuentas.DisplayLayout.AutoFitColumns = true;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.Caption = "Banco";
			ultraGridBand1.Columns.Add(ultraGridColumn1);
			ultraGridBand1.Columns.Add(ultraGridColumn2);
			ultraGridBand1.Columns.Add(ultraGridColumn3);
			ultraGridBand1.UseRowLayout = true;
			ultraGridColumn4.Header.Caption = "No.Cuenta";
			ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(93, 0);
			ultraGridColumn4.Width = 59;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn5.Width = 49;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn6.Width = 60;
			ultraGridColumn7.Hidden = true;
			ultraGridColumn7.Width = 61;
			ultraGridColumn8.Header.Caption = "Tipo Cuenta";
			ultraGridColumn8.Width = 63;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn9.Width = 67;
			ultraGridColumn10.Header.Caption = "A Nombre de";
			ultraGridColumn10.Width = 78;
			ultraGridBand2.Columns.Add(ultraGridColumn4);
			ultraGridBand2.Columns.Add(ultraGridColumn5);
			ultraGridBand2.Columns.Add(ultraGridColumn6);
			ultraGridBand2.Columns.Add(ultraGridColumn7);
			ultraGridBand2.Columns.Add(ultraGridColumn8);
			ultraGridBand2.Columns.Add(ultraGridColumn9);
			ultraGridBand2.Columns.Add(ultraGridColumn10);
			ultraGridBand2.UseRowLayout = true;
			this.grdCuentas.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grdCuentas.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.grdCuentas.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grdCuentas.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grdCuentas.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grdCuentas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grdCuentas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdCuentas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdCuentas.Location = new System.Drawing.Point(0, 0);
			this.grdCuentas.Name = "grdCuentas";
			this.grdCuentas.Size = new System.Drawing.Size(472, 174);
			this.grdCuentas.TabIndex = 4;
			this.grdCuentas.Text = "Elija una cuenta y presione ENTER";
			this.grdCuentas.AfterRowActivate += new System.EventHandler(this.grdCuentas_AfterRowActivate);
			this.grdCuentas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdCuentas_KeyDown);
			// 
			// dsBancos
			// 
			this.dsBancos.DataSetName = "dsFacturasCaja";
			this.dsBancos.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 174);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(472, 24);
			this.panel3.TabIndex = 3;
			// 
			// frmBusquedaCuentaBancarias
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(472, 286);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Name = "frmBusquedaCuentaBancarias";
			this.Text = "Formulario de Busqueda de Cuentas Bancarias";
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtBuscar)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdCuentas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsBancos)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		public void cmdBuscar_Click(object sender, System.EventArgs e)
		{
			// Clearing first keeps rows from an earlier search out of both tables.
			dsBancos.Clear();
			Devart.Data.PostgreSql.PgSqlDataAdapter da  = 
				new Devart.Data.PostgreSql.PgSqlDataAdapter("select cb.codigobanco, ba.bancodescripcion from public.b_cuentasbancarias cb, PUBLIC.b_banco ba where cb.codigobanco = ba.codigobanco group by cb.codigobanco,  ba.bancodescripcion order by   ba.bancodescripcion", psConnection);
			// This bank list ignores the phrase, so a bank with no matching account still shows,
			// with no child rows.
			da.Fill(dsBancos,dsBancos.Tables["banco"].TableName );

			Devart.Data.PostgreSql.PgSqlCommand ps  = new PgSqlCommand("select * from public.b_sp_buscar_cuentas_bancarias(:frase) ", psConnection);
			// The phrase is trimmed; the matching itself is done by the database function.
			ps.Parameters.Add("frase",PgSqlType.VarChar).Value = txtBuscar.Text.Trim(); 
			Devart.Data.PostgreSql.PgSqlDataAdapter da2 = new Devart.Data.PostgreSql.PgSqlDataAdapter(ps);
			da2.Fill(dsBancos,dsBancos.Tables["cuentasbancarias"].TableName );

			grdCuentas.Focus();
		}
		private void grdCuentas_AfterRowActivate(object sender, System.EventArgs e)
		{
			try 
			{
				if (grdCuentas.ActiveRow != null)
				{
					// Resetting first means a bank or group-by row leaves no stale selection; if
					// reading a cell fails, the empty catch keeps these defaults.
					Snumerocuenta = "";
					Icodigobanco = -1; 
                    Icodigotipocuenta = -1; 
					if (!(grdCuentas.ActiveRow is Infragistics.Win.UltraWinGrid.UltraGridGroupByRow))
					{
						Snumerocuenta = (string)grdCuentas.ActiveRow.Cells["numerocuenta"].Value;
						Icodigobanco = Convert.ToInt32(grdCuentas.ActiveRow.Cells["codigobanco"].Value); 
						Icodigotipocuenta = Convert.ToInt32(grdCuentas.ActiveRow.Cells["codigotipocuenta"].Value); 
					} 
				} 

			}
			catch (Exception)
			{
			}
		}

		private void grdCuentas_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
				return;

			//Seleccionar cuenta
			if (Snumerocuenta != "")
				DialogResult = DialogResult.OK; 
				
			else
				MessageBox.Show("Debe elegir una cuanta!"); 
		}

		private void txtBuscar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter in the search box runs the same search as the button.
			if (e.KeyCode == Keys.Enter)
				cmdBuscar_Click(sender,e); 
		}
	}
}
