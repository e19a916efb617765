/*
 * Shows bank account balances for one currency in a grid with summed totals. The constructor
 * defines the columns of dtSaldos, binds that table to the grid and adds footer sums for the four
 * amount columns. It then loads branches, currencies and balances through the PostgreSQL
 * connection it is given. Balances come from the database function b_devuelve_saldos, with the
 * currency combo's value as its argument. The refresh button and each change of currency reload
 * the same table in place.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Common;
using Infragistics.Win.UltraWinGrid;

using DevExpress;
using DevExpress.XtraEditors;
using System.Data;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Devart.Common;

namespace Galnelin.CuentasxCobrar
{
	public class frmConsultaSaldos : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.Misc.UltraButton cmdSalir;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// The grid stays bound to this one table for the life of the form; CargarSaldos empties
        /// and refills it rather than replacing it, so the binding, summaries and editors set up in
        /// the constructor keep working.
        /// </summary>
        DataTable dtSaldos = new System.Data.DataTable("dt1");
        /// <summary>
        /// Supplied by the caller; this form only runs queries on it and neither opens nor disposes
        /// it here.
        /// </summary>
        PgSqlConnection psConnection;
        private UltraGrid grdDetalle;
        private UltraButton cmdrefrescar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private UltraCombo cmbSucursal;
        private UltraCurrencyEditor txtEditorMoneda;
        private UltraCombo cmbMonedas;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;

        
		public frmConsultaSaldos(PgSqlConnection pConnection)
		{
			InitializeComponent();
            this.psConnection = pConnection;

            // These names must match the columns returned by the query in CargarSaldos and the
            // column keys in the grid layout, because the summaries, editors and formats below
            // look columns up by these keys.
            dtSaldos.Columns.Add("numerocuenta");
            dtSaldos.Columns.Add("codigobanco");
            dtSaldos.Columns.Add("banco");
            dtSaldos.Columns.Add("montoenlibros", typeof(decimal));
            dtSaldos.Columns.Add("montoenbanco", typeof(decimal));
            dtSaldos.Columns.Add("fondoretenido", typeof(decimal));
            dtSaldos.Columns.Add("montoallas", typeof(decimal));
            dtSaldos.Columns.Add("valor1");
            dtSaldos.Columns.Add("codigomoneda", typeof(int));


            grdDetalle.DataSource = dtSaldos;
            // Clearing first means each of the four sums below is added exactly once, whatever
            // summaries the layout already held.
            grdDetalle.DisplayLayout.Bands[0].Summaries.Clear();
            UltraGridBand band = grdDetalle.DisplayLayout.Bands[0];
            SummarySettings sum;
            sum = band.Summaries.Add(SummaryType.Sum, band.Columns["montoenlibros"]);
            sum.DisplayFormat = "{0:#,##0.00}";
            sum = band.Summaries.Add(SummaryType.Sum, band.Columns["montoenbanco"]);
            sum.DisplayFormat = "{0:#,##0.00}";
            sum = band.Summaries.Add(SummaryType.Sum, band.Columns["fondoretenido"]);
            sum.DisplayFormat = "{0:#,##0.00 }";
            sum = band.Summaries.Add(SummaryType.Sum, band.Columns["montoallas"]);
            sum.DisplayFormat = "{0:#,##0.00}";


                
                
            // CargarMonedas must run before CargarSaldos, because the balance query takes its
            // argument from the currency combo's value.
            this.CargarSucursales();
            this.CargarMonedas();
            this.CargarSaldos();

            // Asignando editores al grid
            grdDetalle.DisplayLayout.Bands[0].Columns["montoenlibros"].EditorControl = this.txtEditorMoneda;
            grdDetalle.DisplayLayout.Bands[0].Columns["montoenbanco"].EditorControl = this.txtEditorMoneda;
            grdDetalle.DisplayLayout.Bands[0].Columns["fondoretenido"].EditorControl = this.txtEditorMoneda;
            grdDetalle.DisplayLayout.Bands[0].Columns["montoallas"].EditorControl = this.txtEditorMoneda;

            // Display format for the cells, matching the pattern used in the footer sums, e.g.
            // 1234567.5 shows as 1,234,567.50.
            grdDetalle.DisplayLayout.Bands[0].Columns["montoenlibros"].Format = "#,##0.00";
            grdDetalle.DisplayLayout.Bands[0].Columns["montoenbanco"].Format = "#,##0.00";
            grdDetalle.DisplayLayout.Bands[0].Columns["fondoretenido"].Format = "#,##0.00";
            grdDetalle.DisplayLayout.Bands[0].Columns["montoallas"].Format = "#,##0.00";
            
            grdDetalle.Refresh();


		}
        private void CargarMonedas()
        {
            PgSqlDataAdapter psAdapter1 = new PgSqlDataAdapter("select codigomoneda,descripcion from contabilidad.monedas order by codigomoneda", this.psConnection);
            DataSet dt = new DataSet("dt1");
            psAdapter1.Fill(dt);

            this.cmbMonedas.DataSource = dt;
            this.cmbMonedas.DisplayMember = "descripcion";
            this.cmbMonedas.ValueMember = "codigomoneda";

            // Preselects currency code 1 so the first balance load has a value to pass to the
            // query.
            this.cmbMonedas.Value = 1;
        }

        private void CargarSucursales()
        {
            // Only active branches are listed; this hidden combo is the editor of the valor1
            // column, so a stored branch code is shown by its nombrecorto.
            PgSqlDataAdapter psAdapter1 = new PgSqlDataAdapter("select sucursal,nombrecorto from public.localidades where activa = true", this.psConnection);
            
            DataTable dt = new System.Data.DataTable("dt1");
            psAdapter1.Fill(dt);

            this.cmbSucursal.DataSource = dt;
            this.cmbSucursal.ValueMember = "sucursal";
            this.cmbSucursal.DisplayMember = "nombrecorto";
        }

        private void CargarSaldos()
        {
            // Clear removes the rows but keeps the columns, so Fill adds the new rows into the
            // same schema by matching column names.
            this.dtSaldos.Clear();
            PgSqlDataAdapter psAdapter1 = new PgSqlDataAdapter("select numerocuenta,codigobanco,banco,montoenlibros,montoenbanco,fondoretenido,montoallas,valor1,codigomoneda from public.b_devuelve_saldos(:codigomoneda);", this.psConnection);
            // The combo's selected codigomoneda is bound to the :codigomoneda placeholder of the
            // function call.
            psAdapter1.SelectCommand.Parameters.Add("codigomoneda", PgSqlType.Int).Value = this.cmbMonedas.Value;
            psAdapter1.Fill(this.dtSaldos);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsultaSaldos));
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montoenlibros", 0, null, 10635641, 0, 0);
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montoenbanco", 1, null, 10635657, 0, 0);
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fondoretenido", 2, null, 10635657, 1, 0);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montoallas", 3, null, 10635658, 0, 0);
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 4, null, 10635659, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn117 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 5, null, 10635659, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("banco", 6, null, 10635659, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn119 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor1", 7, null, 10635659, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn120 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigomoneda", 8, null, 10635659, 4, 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Saldo en Libros", 10635641);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Saldo en Banco Disponible", 10635657);
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup5 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Saldo Galnelin Disponible", 10635658);
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup6 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Cuentas", 10635659);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            this.txtEditorMoneda = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.cmbSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdrefrescar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbMonedas = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.txtEditorMoneda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonedas)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // txtEditorMoneda
            // 
            this.txtEditorMoneda.Location = new System.Drawing.Point(728, 8);
            this.txtEditorMoneda.Name = "txtEditorMoneda";
            this.txtEditorMoneda.Size = new System.Drawing.Size(8, 21);
            this.txtEditorMoneda.TabIndex = 2;
            this.txtEditorMoneda.Visible = false;
            // 
            // cmbSucursal
            // 
            this.cmbSucursal.CheckedListSettings.CheckStateMember = "";
            this.cmbSucursal.Location = new System.Drawing.Point(736, 8);
            this.cmbSucursal.Name = "cmbSucursal";
            this.cmbSucursal.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbSucursal.Size = new System.Drawing.Size(24, 22);
            this.cmbSucursal.TabIndex = 1;
            this.cmbSucursal.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cmdrefrescar);
            this.panel3.Controls.Add(this.cmdSalir);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 312);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(776, 46);
            this.panel3.TabIndex = 2;
            // 
            // cmdrefrescar
            // 
            this.cmdrefrescar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdrefrescar.Appearance = appearance11;
            this.cmdrefrescar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdrefrescar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdrefrescar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdrefrescar.Location = new System.Drawing.Point(501, 3);
            this.cmdrefrescar.Name = "cmdrefrescar";
            this.cmdrefrescar.Size = new System.Drawing.Size(136, 40);
            this.cmdrefrescar.TabIndex = 1;
            this.cmdrefrescar.Text = "Refrescar Datos";
            this.cmdrefrescar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdrefrescar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdrefrescar.Click += new System.EventHandler(this.cmdrefrescar_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.Image = ((object)(resources.GetObject("appearance2.Image")));
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdSalir.Appearance = appearance12;
            this.cmdSalir.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdSalir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdSalir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdSalir.Location = new System.Drawing.Point(637, 3);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(136, 40);
            this.cmdSalir.TabIndex = 0;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdSalir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.cmbMonedas);
            this.panel1.Controls.Add(this.txtEditorMoneda);
            this.panel1.Controls.Add(this.cmbSucursal);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(776, 56);
            this.panel1.TabIndex = 5;
            // 
            // ultraLabel2
            // 
            appearance13.FontData.BoldAsString = "True";
            this.ultraLabel2.Appearance = appearance13;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 33);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel2.TabIndex = 4;
            this.ultraLabel2.Text = "CUENTAS EN:";
            // 
            // cmbMonedas
            // 
            this.cmbMonedas.CheckedListSettings.CheckStateMember = "";
            this.cmbMonedas.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbMonedas.Location = new System.Drawing.Point(104, 30);
            this.cmbMonedas.Name = "cmbMonedas";
            this.cmbMonedas.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbMonedas.Size = new System.Drawing.Size(118, 22);
            this.cmbMonedas.TabIndex = 3;
            this.cmbMonedas.ValueChanged += new System.EventHandler(this.cmbMonedas_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance14.FontData.BoldAsString = "True";
            appearance14.FontData.Name = "Times New Roman";
            appearance14.FontData.SizeInPoints = 13F;
            this.ultraLabel1.Appearance = appearance14;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(5, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(320, 16);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "CONSULTA DE SALDOS EN BANCOS";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grdDetalle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(776, 256);
            this.panel2.TabIndex = 6;
            // 
            // grdDetalle
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdDetalle.DisplayLayout.Appearance = appearance15;
            this.grdDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn112.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            appearance27.TextHAlignAsString = "Right";
            ultraGridColumn112.CellAppearance = appearance27;
            ultraGridColumn112.DataType = typeof(decimal);
            ultraGridColumn112.DefaultCellValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            ultraGridColumn112.EditorComponent = this.txtEditorMoneda;
            ultraGridColumn112.Format = "#,##0.00";
            ultraGridColumn112.Header.Caption = "Saldo";
            ultraGridColumn112.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn112.MaskInput = "";
            ultraGridColumn112.Width = 135;
            ultraGridColumn113.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            appearance28.TextHAlignAsString = "Right";
            ultraGridColumn113.CellAppearance = appearance28;
            ultraGridColumn113.DataType = typeof(decimal);
            ultraGridColumn113.DefaultCellValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            ultraGridColumn113.EditorComponent = this.txtEditorMoneda;
            ultraGridColumn113.Format = "#,##0.00";
            ultraGridColumn113.Header.Caption = "Saldo Conciliado";
            ultraGridColumn113.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn113.MaskInput = "";
            ultraGridColumn113.Width = 114;
            ultraGridColumn114.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            appearance29.TextHAlignAsString = "Right";
            ultraGridColumn114.CellAppearance = appearance29;
            ultraGridColumn114.DataType = typeof(decimal);
            ultraGridColumn114.DefaultCellValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            ultraGridColumn114.EditorComponent = this.txtEditorMoneda;
            ultraGridColumn114.Format = "#,##0.00";
            ultraGridColumn114.Header.Caption = "Fondo Retenido";
            ultraGridColumn114.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn114.MaskInput = "";
            ultraGridColumn114.Width = 121;
            ultraGridColumn115.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            appearance30.TextHAlignAsString = "Right";
            ultraGridColumn115.CellAppearance = appearance30;
            ultraGridColumn115.DataType = typeof(decimal);
            ultraGridColumn115.DefaultCellValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            ultraGridColumn115.EditorComponent = this.txtEditorMoneda;
            ultraGridColumn115.Format = "#,##0.00";
            ultraGridColumn115.Header.Caption = "Saldo";
            ultraGridColumn115.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ultraGridColumn115.MaskInput = "";
            ultraGridColumn115.Width = 140;
            ultraGridColumn116.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn116.Header.Caption = "Numero de Cuenta";
            ultraGridColumn116.Width = 107;
            ultraGridColumn117.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn117.Hidden = true;
            ultraGridColumn117.Width = 8;
            ultraGridColumn118.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn118.Header.Caption = "Banco";
            ultraGridColumn118.Width = 95;
            ultraGridColumn119.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn119.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn119.EditorComponent = this.cmbSucursal;
            ultraGridColumn119.Header.Caption = "Abierta en";
            ultraGridColumn119.Width = 43;
            ultraGridColumn120.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            ultraGridColumn120.Hidden = true;
            ultraGridColumn120.Width = 50;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn112,
            ultraGridColumn113,
            ultraGridColumn114,
            ultraGridColumn115,
            ultraGridColumn116,
            ultraGridColumn117,
            ultraGridColumn118,
            ultraGridColumn119,
            ultraGridColumn120});
            appearance31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            ultraGridGroup3.CellAppearance = appearance31;
            ultraGridGroup3.Header.Caption = "Saldo en Libros Galnelin";
            ultraGridGroup3.Header.VisiblePosition = 1;
            ultraGridGroup3.Key = "Saldo en Libros";
            appearance32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            ultraGridGroup4.CellAppearance = appearance32;
            ultraGridGroup4.Header.Caption = "Saldo de Bancos";
            ultraGridGroup4.Header.VisiblePosition = 2;
            ultraGridGroup4.Key = "Saldo en Banco Disponible";
            appearance33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            ultraGridGroup5.CellAppearance = appearance33;
            ultraGridGroup5.Header.VisiblePosition = 3;
            ultraGridGroup5.Key = "Saldo Galnelin Disponible";
            ultraGridGroup6.Header.VisiblePosition = 0;
            ultraGridGroup6.Key = "Cuentas";
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup3,
            ultraGridGroup4,
            ultraGridGroup5,
            ultraGridGroup6});
            ultraGridBand1.SummaryFooterCaption = "Totales";
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdDetalle.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance34.FontData.BoldAsString = "True";
            appearance34.FontData.SizeInPoints = 8F;
            this.grdDetalle.DisplayLayout.CaptionAppearance = appearance34;
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdDetalle.DisplayLayout.Override.MaxSelectedCells = 1;
            this.grdDetalle.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance35.BackColor = System.Drawing.Color.White;
            appearance35.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance35.TextHAlignAsString = "Right";
            this.grdDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance35;
            appearance36.FontData.SizeInPoints = 8.5F;
            this.grdDetalle.DisplayLayout.Override.SummaryFooterCaptionAppearance = appearance36;
            appearance37.BackColor = System.Drawing.Color.White;
            appearance37.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance37.FontData.BoldAsString = "True";
            appearance37.FontData.Name = "Arial";
            appearance37.FontData.SizeInPoints = 10F;
            appearance37.TextHAlignAsString = "Right";
            this.grdDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance37;
            this.grdDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetalle.Location = new System.Drawing.Point(0, 0);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(776, 256);
            this.grdDetalle.TabIndex = 0;
            this.grdDetalle.Text = "SALDO EN BANCOS";
            // 
            // frmConsultaSaldos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(776, 358);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "frmConsultaSaldos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Consulta de Saldo en Bancos";
            ((System.ComponentModel.ISupportInitialize)(this.txtEditorMoneda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonedas)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void cmdrefrescar_Click(object sender, System.EventArgs e)
        {
            this.CargarSaldos();
        }

        private void cmdSalir_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void cmbMonedas_ValueChanged(object sender, System.EventArgs e)
        {
            // A currency change reuses the refresh handler, so the grid always shows the balances
            // of the selected currency.
            this.cmdrefrescar_Click(sender, e);	
        }


	}
}
