/*
 * Splits the amount of one bank document across suppliers and accounts, then saves the split. The
 * constructor loads banks and suppliers from PostgreSQL, fills the read-only header fields, and
 * styles the header from the bank's configuration. Each supplier committed in the upper grid gets
 * a copy of every row of the passed account table, added to the detail grid. Both grids are bound
 * to tables in dsProveedores1, so their rows are that dataset's rows. Editing debe or haber
 * recomputes the totals, and Save is enabled only while they balance and equal the amount; saving
 * writes every detail row in one database transaction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using Galnelin.CuentasxCobrar.DataSets;
using System.Data;
namespace Galnelin.CuentasxCobrar
{
	public class frmIngresoAuxiliarCompras : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.Panel panel5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumeroCheque;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroCuenta;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCodigoBanco;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Shared by every query and by the save transaction; the constructor queries through it at
        /// once, so it must be usable when passed in.
        /// </summary>
        PgSqlConnection psConnection;
        private int iCodigoBanco;
        private string sNumeroCuenta;
        /// <summary>
        /// Template rows for each supplier; CargarFilas reads its codigocuenta, descripcion, debe
        /// and haber columns.
        /// </summary>
        private System.Data.DataTable tDatos;
        private int iNumeroTransaccion;
        private Infragistics.Win.Misc.UltraLabel lblNombreBanco;
        private Panel panelabajo;
        private Panel panelarriba;
        private PictureBox logobanco;
        /// <summary>
        /// Filter for CargarLogo, so it has to be assigned before that call runs.
        /// </summary>
        private string sSucursal;
        private int iNumeroCheque;
        private UltraGrid grdProveedores;
        private UltraGrid grdDetalle;
        private UltraCombo cmbCodigoProveedor;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private Infragistics.Win.Misc.UltraButton cmdGuardar;
        private UltraCombo cmbProveedorGrid;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFecha;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMonto;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumeroTransaccion;
        private DataSets.dsProveedores dsProveedores1;

        public frmIngresoAuxiliarCompras(PgSqlConnection pConnection, int pCodigoBanco, string pNumeroCuenta, System.Data.DataTable pTablaCuentas, int pNumeroCheque, string pSucursal, DateTime pFecha,decimal Monto)
		{
			InitializeComponent();
            psConnection = pConnection;
            CargarBancos();
            iCodigoBanco = pCodigoBanco;
            sNumeroCuenta = pNumeroCuenta;
            tDatos = pTablaCuentas;
            // No matching cheque makes ExecuteScalar return null, which Convert.ToInt32 turns into
            // 0.
            iNumeroTransaccion = SacarNumeroTransccion(pNumeroCuenta, pCodigoBanco, pNumeroCheque);
            iNumeroCheque = pNumeroCheque;
            sSucursal = pSucursal;
            txtMonto.Value = Monto;
            cmbCodigoBanco.Value = pCodigoBanco;
            txtNumeroCheque.Value = pNumeroCheque;
            txtNumeroCuenta.Text = pNumeroCuenta;
            cmbFecha.Value = pFecha;
            CargarLogo(pCodigoBanco);
            CargarProveedores();

            UltraGridBand band0 = grdDetalle.DisplayLayout.Bands[0];

            // Footer totals of the detail grid, so the user can compare debe and haber against the
            // amount.
            band0.Summaries.Add(SummaryType.Sum, band0.Columns["debe"]).DisplayFormat = "{0:#,##0.00}";
            band0.Summaries.Add(SummaryType.Sum, band0.Columns["haber"]).DisplayFormat = "{0:#,##0.00}";
            // The raw scalar is shown, so no matching cheque leaves the field empty instead of
            // showing 0.
            txtNumeroTransaccion.Value = ObtenerNumeroTransaccion(pNumeroCuenta, pCodigoBanco, pNumeroCheque);
        }

        /// <summary>
        /// Same lookup as SacarNumeroTransccion, but the result is returned as an object without
        /// conversion.
        /// </summary>
        private Object ObtenerNumeroTransaccion(string cuenta, int banco, int cheque)
        {
            PgSqlCommand command = new PgSqlCommand("select numerotransaccion from public.b_cheques where numerocuenta = :numerocuenta and codigobanco = :codigobanco and numerodocumento = :numerocheque",psConnection);
            command.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = cuenta;
            command.Parameters.Add("codigobanco", PgSqlType.Int).Value = banco;
            command.Parameters.Add("numerocheque", PgSqlType.Int).Value = cheque;
            return command.ExecuteScalar();
         }

        private int SacarNumeroTransccion(string cuenta, int banco, int cheque)
        {
            PgSqlCommand command = new PgSqlCommand("select numerotransaccion from public.b_cheques b where codigobanco = :codigobanco and numerocuenta = :numerocuenta AND b.numerodocumento = :numerocheque", psConnection);
            command.Parameters.Add("codigobanco", PgSqlType.Int).Value = banco;
            command.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = cuenta;
            command.Parameters.Add("numerocheque", PgSqlType.Int).Value = cheque;

            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// One table is bound to both hidden combos, which act as cell editors for the
        /// supplier-code columns of the upper and the detail grid. Only the detail combo is given
        /// members here, so it shows the name for a code.
        /// </summary>
        private void CargarProveedores()
        {
            
            PgSqlDataAdapter dm = new PgSqlDataAdapter("select codigoproveedor, nombre from public.proveedores order by nombre", psConnection);
            System.Data.DataTable dt = new System.Data.DataTable("dt5");
            dm.Fill(dt);
            cmbCodigoProveedor.DataSource = dt;
            cmbProveedorGrid.DataSource = dt;
            cmbProveedorGrid.ValueMember = "codigoproveedor";
            cmbProveedorGrid.ValueMember = "codigoproveedor";
            cmbProveedorGrid.DisplayMember = "nombre";
        }

        /// <summary>
        /// Must run before cmbCodigoBanco.Value is assigned, or the code has no row to match in the
        /// combo.
        /// </summary>
        private void CargarBancos()
        {
            PgSqlDataAdapter dm = new PgSqlDataAdapter("select codigobanco,bancodescripcion from public.b_banco order by codigobanco", psConnection);
            System.Data.DataTable dt = new System.Data.DataTable("dt1");
            dm.Fill(dt);
            cmbCodigoBanco.DataSource = dt;
            cmbCodigoBanco.ValueMember = "codigobanco";
            cmbCodigoBanco.DisplayMember = "bancodescripcion";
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmIngresoAuxiliarCompras));
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Proveedores", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproveedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Proveedoresdetallegrid");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Proveedoresdetallegrid", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproveedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("detallegrid", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproveedor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debe");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("haber");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            this.cmbCodigoProveedor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbProveedorGrid = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtNumeroTransaccion = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMonto = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFecha = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCodigoBanco = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtNumeroCuenta = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNumeroCheque = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelarriba = new System.Windows.Forms.Panel();
            this.lblNombreBanco = new Infragistics.Win.Misc.UltraLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.logobanco = new System.Windows.Forms.PictureBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.grdProveedores = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsProveedores1 = new Galnelin.CuentasxCobrar.DataSets.dsProveedores();
            this.panelabajo = new System.Windows.Forms.Panel();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grdDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProveedorGrid)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroTransaccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCheque)).BeginInit();
            this.panelarriba.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProveedores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProveedores1)).BeginInit();
            this.panelabajo.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbCodigoProveedor
            // 
            this.cmbCodigoProveedor.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbCodigoProveedor.DisplayMember = "";
            this.cmbCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.cmbCodigoProveedor.Location = new System.Drawing.Point(304, 24);
            this.cmbCodigoProveedor.Name = "cmbCodigoProveedor";
            this.cmbCodigoProveedor.Size = new System.Drawing.Size(16, 21);
            this.cmbCodigoProveedor.TabIndex = 2;
            this.cmbCodigoProveedor.ValueMember = "";
            this.cmbCodigoProveedor.Visible = false;
            // 
            // cmbProveedorGrid
            // 
            this.cmbProveedorGrid.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbProveedorGrid.DisplayMember = "";
            this.cmbProveedorGrid.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2000;
            this.cmbProveedorGrid.Location = new System.Drawing.Point(280, 24);
            this.cmbProveedorGrid.Name = "cmbProveedorGrid";
            this.cmbProveedorGrid.Size = new System.Drawing.Size(16, 21);
            this.cmbProveedorGrid.TabIndex = 3;
            this.cmbProveedorGrid.ValueMember = "";
            this.cmbProveedorGrid.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtNumeroTransaccion);
            this.panel1.Controls.Add(this.ultraLabel6);
            this.panel1.Controls.Add(this.txtMonto);
            this.panel1.Controls.Add(this.ultraLabel5);
            this.panel1.Controls.Add(this.cmbFecha);
            this.panel1.Controls.Add(this.ultraLabel4);
            this.panel1.Controls.Add(this.cmbCodigoBanco);
            this.panel1.Controls.Add(this.txtNumeroCuenta);
            this.panel1.Controls.Add(this.txtNumeroCheque);
            this.panel1.Controls.Add(this.panelarriba);
            this.panel1.Controls.Add(this.ultraLabel3);
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.grdProveedores);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(648, 200);
            this.panel1.TabIndex = 0;
            // 
            // txtNumeroTransaccion
            // 
            appearance11.BackColorDisabled = System.Drawing.Color.White;
            appearance11.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNumeroTransaccion.Appearance = appearance11;
            this.txtNumeroTransaccion.Enabled = false;
            this.txtNumeroTransaccion.Location = new System.Drawing.Point(136, 152);
            this.txtNumeroTransaccion.Name = "txtNumeroTransaccion";
            this.txtNumeroTransaccion.PromptChar = ' ';
            this.txtNumeroTransaccion.Size = new System.Drawing.Size(176, 21);
            this.txtNumeroTransaccion.TabIndex = 13;
            // 
            // ultraLabel6
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel6.Appearance = appearance1;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(2, 152);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(133, 14);
            this.ultraLabel6.TabIndex = 12;
            this.ultraLabel6.Text = "Numero de Transaccion:";
            // 
            // txtMonto
            // 
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtMonto.Appearance = appearance2;
            this.txtMonto.Enabled = false;
            this.txtMonto.Location = new System.Drawing.Point(136, 174);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMonto.PromptChar = ' ';
            this.txtMonto.Size = new System.Drawing.Size(176, 21);
            this.txtMonto.TabIndex = 11;
            // 
            // ultraLabel5
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel5.Appearance = appearance3;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(27, 174);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(108, 14);
            this.ultraLabel5.TabIndex = 10;
            this.ultraLabel5.Text = "Monto en Lempiras:";
            // 
            // cmbFecha
            // 
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbFecha.Appearance = appearance4;
            dateButton1.Caption = "Today";
            this.cmbFecha.DateButtons.Add(dateButton1);
            this.cmbFecha.Enabled = false;
            this.cmbFecha.Location = new System.Drawing.Point(136, 130);
            this.cmbFecha.Name = "cmbFecha";
            this.cmbFecha.NonAutoSizeHeight = 23;
            this.cmbFecha.Size = new System.Drawing.Size(176, 21);
            this.cmbFecha.TabIndex = 9;
            // 
            // ultraLabel4
            // 
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel4.Appearance = appearance5;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(95, 134);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel4.TabIndex = 8;
            this.ultraLabel4.Text = "Fecha:";
            // 
            // cmbCodigoBanco
            // 
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbCodigoBanco.Appearance = appearance6;
            this.cmbCodigoBanco.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbCodigoBanco.DisplayMember = "";
            this.cmbCodigoBanco.Enabled = false;
            this.cmbCodigoBanco.Location = new System.Drawing.Point(136, 108);
            this.cmbCodigoBanco.Name = "cmbCodigoBanco";
            this.cmbCodigoBanco.Size = new System.Drawing.Size(176, 21);
            this.cmbCodigoBanco.TabIndex = 7;
            this.cmbCodigoBanco.ValueMember = "";
            // 
            // txtNumeroCuenta
            // 
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNumeroCuenta.Appearance = appearance7;
            this.txtNumeroCuenta.Enabled = false;
            this.txtNumeroCuenta.Location = new System.Drawing.Point(136, 86);
            this.txtNumeroCuenta.Name = "txtNumeroCuenta";
            this.txtNumeroCuenta.Size = new System.Drawing.Size(176, 21);
            this.txtNumeroCuenta.TabIndex = 6;
            // 
            // txtNumeroCheque
            // 
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNumeroCheque.Appearance = appearance8;
            this.txtNumeroCheque.Enabled = false;
            this.txtNumeroCheque.Location = new System.Drawing.Point(136, 63);
            this.txtNumeroCheque.Name = "txtNumeroCheque";
            this.txtNumeroCheque.PromptChar = ' ';
            this.txtNumeroCheque.Size = new System.Drawing.Size(176, 21);
            this.txtNumeroCheque.TabIndex = 5;
            // 
            // panelarriba
            // 
            this.panelarriba.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelarriba.Controls.Add(this.cmbProveedorGrid);
            this.panelarriba.Controls.Add(this.cmbCodigoProveedor);
            this.panelarriba.Controls.Add(this.lblNombreBanco);
            this.panelarriba.Controls.Add(this.panel5);
            this.panelarriba.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelarriba.Location = new System.Drawing.Point(0, 0);
            this.panelarriba.Name = "panelarriba";
            this.panelarriba.Size = new System.Drawing.Size(320, 48);
            this.panelarriba.TabIndex = 4;
            // 
            // lblNombreBanco
            // 
            appearance9.ForeColor = System.Drawing.Color.White;
            this.lblNombreBanco.Appearance = appearance9;
            this.lblNombreBanco.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreBanco.Location = new System.Drawing.Point(72, 16);
            this.lblNombreBanco.Name = "lblNombreBanco";
            this.lblNombreBanco.Size = new System.Drawing.Size(232, 16);
            this.lblNombreBanco.TabIndex = 1;
            this.lblNombreBanco.Text = "BANCO";
            this.lblNombreBanco.Click += new System.EventHandler(this.ultraLabel4_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.Controls.Add(this.logobanco);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(64, 48);
            this.panel5.TabIndex = 0;
            // 
            // logobanco
            // 
            this.logobanco.BackColor = System.Drawing.SystemColors.ControlDark;
            this.logobanco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logobanco.Image = ((System.Drawing.Image)(resources.GetObject("logobanco.Image")));
            this.logobanco.Location = new System.Drawing.Point(0, 0);
            this.logobanco.Name = "logobanco";
            this.logobanco.Size = new System.Drawing.Size(64, 48);
            this.logobanco.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logobanco.TabIndex = 1;
            this.logobanco.TabStop = false;
            // 
            // ultraLabel3
            // 
            appearance17.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel3.Appearance = appearance17;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(46, 67);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(89, 14);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "No. Documento:";
            // 
            // ultraLabel2
            // 
            appearance16.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance16;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(37, 111);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Codigo de Banco:";
            // 
            // ultraLabel1
            // 
            appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance18;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(28, 88);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(107, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Numero de Cuenta:";
            // 
            // grdProveedores
            // 
            this.grdProveedores.DataSource = this.dsProveedores1.Proveedores;
            this.grdProveedores.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn1.EditorControl = this.cmbCodigoProveedor;
            ultraGridColumn1.Header.Caption = "Codigo Proveedor";
            ultraGridColumn1.Width = 105;
            ultraGridColumn2.Header.Caption = "Nombre";
            ultraGridColumn2.Width = 202;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            ultraGridBand1.UseRowLayout = true;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.Header.Caption = "Codigo Proveedor";
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(108, 0);
            ultraGridColumn4.Width = 60;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn5.Header.Caption = "Codigo Cuenta";
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(95, 0);
            ultraGridColumn5.Width = 57;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn6.Header.Caption = "Descripcion";
            ultraGridColumn6.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(192, 0);
            ultraGridColumn6.Width = 57;
            appearance12.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn7.CellAppearance = appearance12;
            ultraGridColumn7.Format = "#,##0.00";
            ultraGridColumn7.Header.Caption = "Debe";
            ultraGridColumn7.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(80, 0);
            ultraGridColumn7.Width = 46;
            appearance13.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn8.CellAppearance = appearance13;
            ultraGridColumn8.Format = "#,##0.00";
            ultraGridColumn8.Header.Caption = "Haber";
            ultraGridColumn8.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(95, 0);
            ultraGridColumn8.Width = 49;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            ultraGridBand2.Hidden = true;
            ultraGridBand2.UseRowLayout = true;
            this.grdProveedores.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdProveedores.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdProveedores.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.grdProveedores.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grdProveedores.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdProveedores.DisplayLayout.Override.MaxSelectedCells = 1;
            this.grdProveedores.DisplayLayout.Override.MaxSelectedRows = 1;
            this.grdProveedores.Dock = System.Windows.Forms.DockStyle.Right;
            this.grdProveedores.Location = new System.Drawing.Point(320, 0);
            this.grdProveedores.Name = "grdProveedores";
            this.grdProveedores.Size = new System.Drawing.Size(328, 200);
            this.grdProveedores.TabIndex = 0;
            this.grdProveedores.Text = "Lista de Proveedores";
            this.grdProveedores.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdProveedores_AfterRowUpdate);
            this.grdProveedores.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grdProveedores_BeforeCellUpdate);
            this.grdProveedores.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdProveedores_BeforeRowsDeleted);
            this.grdProveedores.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdProveedores_KeyDown);
            this.grdProveedores.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdProveedores_AfterCellUpdate);
            // 
            // dsProveedores1
            // 
            this.dsProveedores1.DataSetName = "dsProveedores";
            this.dsProveedores1.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // panelabajo
            // 
            this.panelabajo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelabajo.Controls.Add(this.cmdGuardar);
            this.panelabajo.Controls.Add(this.cmdLimpiar);
            this.panelabajo.Controls.Add(this.cmdSalir);
            this.panelabajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelabajo.Location = new System.Drawing.Point(0, 374);
            this.panelabajo.Name = "panelabajo";
            this.panelabajo.Size = new System.Drawing.Size(648, 40);
            this.panelabajo.TabIndex = 2;
            // 
            // cmdGuardar
            // 
            appearance20.Image = resources.GetObject("appearance16.Image");
            appearance20.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance20.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdGuardar.Appearance = appearance20;
            this.cmdGuardar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdGuardar.Enabled = false;
            this.cmdGuardar.Location = new System.Drawing.Point(423, 0);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(75, 40);
            this.cmdGuardar.TabIndex = 2;
            this.cmdGuardar.Text = "Guardar";
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // cmdLimpiar
            // 
            appearance21.Image = resources.GetObject("appearance17.Image");
            appearance21.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance21.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdLimpiar.Appearance = appearance21;
            this.cmdLimpiar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdLimpiar.Location = new System.Drawing.Point(498, 0);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(75, 40);
            this.cmdLimpiar.TabIndex = 1;
            this.cmdLimpiar.Text = "Limpiar";
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // cmdSalir
            // 
            appearance10.Image = resources.GetObject("appearance18.Image");
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdSalir.Appearance = appearance10;
            this.cmdSalir.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSalir.Location = new System.Drawing.Point(573, 0);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(75, 40);
            this.cmdSalir.TabIndex = 0;
            this.cmdSalir.Text = "Cancel";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grdDetalle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 200);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(648, 174);
            this.panel2.TabIndex = 3;
            // 
            // grdDetalle
            // 
            this.grdDetalle.DataSource = this.dsProveedores1.detallegrid;
            this.grdDetalle.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn9.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn9.EditorControl = this.cmbProveedorGrid;
            ultraGridColumn9.Header.Caption = "Codigo Proveedor";
            ultraGridColumn9.Width = 97;
            ultraGridColumn10.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn10.Header.Caption = "Codigo Cuenta";
            ultraGridColumn10.Width = 98;
            ultraGridColumn11.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn11.Header.Caption = "Descripcion";
            ultraGridColumn11.Width = 215;
            appearance22.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn12.CellAppearance = appearance22;
            ultraGridColumn12.Format = "#,##0.00";
            ultraGridColumn12.Header.Caption = "Debe";
            ultraGridColumn12.Width = 108;
            appearance23.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn13.CellAppearance = appearance23;
            ultraGridColumn13.Format = "#,##0.00";
            ultraGridColumn13.Header.Caption = "Haber";
            ultraGridColumn13.Width = 109;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
            this.grdDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalle.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.grdDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance24.TextHAlign = Infragistics.Win.HAlign.Right;
            this.grdDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance24;
            this.grdDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetalle.Location = new System.Drawing.Point(0, 0);
            this.grdDetalle.Name = "grdDetalle";
            this.grdDetalle.Size = new System.Drawing.Size(648, 174);
            this.grdDetalle.TabIndex = 1;
            this.grdDetalle.Text = "Detalle las Cuentas";
            this.grdDetalle.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdDetalle_AfterRowUpdate);
            this.grdDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetalle_KeyDown);
            this.grdDetalle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalle_AfterCellUpdate);
            // 
            // frmIngresoAuxiliarCompras
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(648, 414);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelabajo);
            this.Controls.Add(this.panel1);
            this.Name = "frmIngresoAuxiliarCompras";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Por favor detalle los proveedores";
            this.Activated += new System.EventHandler(this.frmIngresoAuxiliarCompras_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProveedorGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroTransaccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCheque)).EndInit();
            this.panelarriba.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProveedores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProveedores1)).EndInit();
            this.panelabajo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetalle)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Wired to lblNombreBanco's Click in the designer; it does nothing.
        /// </summary>
        private void ultraLabel4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the first row of the join of b_banco and b_configuracionbancos. From it, the
        /// method sets the bank name, paints both panels with the r, g, b color, and loads the logo
        /// from directorio concatenated with archivologo. Any exception is swallowed, so steps done
        /// before the failure stay applied and the rest keep their designer defaults.
        /// </summary>
        private void CargarLogo(int codigobanco)
            {
            PgSqlDataReader dr = null;
            try
            {
                PgSqlCommand m = new PgSqlCommand("select bancodescripcion,r,g,b, (directorio|| archivologo) as directorio from public.b_banco bco,public.b_configuracionbancos con where sucursal = :sucursal and codigobanco = :codigobanco", psConnection);
                m.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                m.Parameters.Add("codigobanco", PgSqlType.Int).Value = codigobanco;
                dr = m.ExecuteReader();
                // The Read result is not checked; with no row, GetString throws and the empty
                // catch absorbs it.
                dr.Read();
                lblNombreBanco.Text = dr.GetString(0);
                // Color.FromArgb throws for a component outside 0–255, which also ends in the
                // empty catch.
                Color nuevocolor = Color.FromArgb(dr.GetInt32(1), dr.GetInt32(2), dr.GetInt32(3));
                panelarriba.BackColor = nuevocolor;
                panelabajo.BackColor = nuevocolor;
                Bitmap bmp = new Bitmap(dr.GetString(4));
                logobanco.Image = (System.Drawing.Image)bmp;
                panelabajo.Refresh();
                panelarriba.Refresh();
                }
            catch
            {
            }
            finally
            {
                // The reader is closed on every path, including a swallowed failure, before the
                // shared connection runs its next command.
                if (dr != null) { dr.Close(); }
            }

            }

        /// <summary>
        /// Changing a supplier code drops every detail row of the old code; rows for the new code
        /// are added later by grdProveedores_AfterRowUpdate. The loop runs backwards so RemoveAt
        /// does not shift unvisited rows. Example: with matches at indexes 1 and 2, index 2 goes
        /// first and index 1 is still in place.
        /// </summary>
        private void grdProveedores_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Column.Key == "codigoproveedor" && !Object.Equals(e.Cell.Value, e.NewValue))
            {
                for (int i = dsProveedores1.detallegrid.Rows.Count - 1; i >= 0; i--)
                {
                    if (Object.Equals(dsProveedores1.detallegrid.Rows[i]["codigoproveedor"], e.Cell.Value)) { dsProveedores1.detallegrid.Rows.RemoveAt(i); }
                }
            }
        }

        /// <summary>
        /// After the code is committed, the name cell is filled from the database. Errors are shown
        /// in a message box instead of propagating out of the grid event.
        /// </summary>
        private void grdProveedores_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "codigoproveedor")
            {
                try
                {
                    grdProveedores.ActiveRow.Cells["nombre"].Value = nombreproveedor(e.Cell.Value);
                }
                catch (Exception exp)
                { MessageBox.Show(exp.Message + exp.Source + exp.StackTrace); }
            }

        }

        /// <summary>
        /// Returns null when no supplier has the code, which leaves the name cell empty.
        /// </summary>
        private object nombreproveedor(object pcodigoproveedor)
        {
            PgSqlCommand d = new PgSqlCommand("select nombre from public.proveedores where codigoproveedor = :cod", psConnection);
            d.Parameters.Add("cod", PgSqlType.VarChar).Value = pcodigoproveedor;
            return d.ExecuteScalar();
        }

        /// <summary>
        /// A supplier gets template rows only if the detail table has none for its code yet.
        /// Committing the same row again therefore adds no duplicates.
        /// </summary>
        private void grdProveedores_AfterRowUpdate(object sender, RowEventArgs e)
        {
            Object codigo = e.Row.Cells["codigoproveedor"].Value;
            foreach (System.Data.DataRow d in dsProveedores1.detallegrid.Rows)
            {
                if (Object.Equals(d["codigoproveedor"], codigo)) { return; }
            }
            CargarFilas(codigo);
        }

        /// <summary>
        /// Adds one detail row per template row; for example, 3 template rows and 2 suppliers give
        /// 6 detail rows. The array is reused because Rows.Add copies the values into a new row.
        /// Its order follows the detallegrid columns. Adding rows does not raise
        /// grdDetalle_AfterCellUpdate, so Save's state is not recomputed here.
        /// </summary>
        private void CargarFilas(Object codigoproveedor)
        {
            Object[] row = new Object[5];
            foreach (System.Data.DataRow dr in tDatos.Rows)
            {
                row[0] = codigoproveedor;
                row[1] = dr["codigocuenta"];
                row[2] = dr["descripcion"];
                row[3] = dr["debe"];
                row[4] = dr["haber"];
                dsProveedores1.detallegrid.Rows.Add(row);
            }
        }

        private void grdProveedores_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the edit; Ctrl+Enter also matches this test, so it commits before the
            // next line moves focus.
            if (e.KeyCode == Keys.Return) { grdProveedores.PerformAction(UltraGridAction.CommitAndExitEditMode, false, false); }
            if ((e.Control == true) && (e.KeyCode == Keys.Return)) { grdDetalle.Focus(); }
        }

        /// <summary>
        /// Runs on every activation, not just the first: it focuses the supplier grid and performs
        /// AppendRowEx so typing can start at once.
        /// </summary>
        private void frmIngresoAuxiliarCompras_Activated(object sender, EventArgs e)
        {
            grdProveedores.Focus();
            grdProveedores.PerformAction(UltraGridAction.EnterEditMode, false, false);
            grdProveedores.PerformAction(UltraGridAction.AppendRowEx, false, false);
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally and reports the cancel
            // to the caller.
            DialogResult = DialogResult.Cancel;
        }

        private void grdProveedores_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // The grid's built-in prompt is replaced by this Yes/No question, whose default button
            // is No.
            e.DisplayPromptMsg = false;
            if (MessageBox.Show("Desea borrar este proveedor?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        private void grdDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Enter and Ctrl+Enter handling as the supplier grid, but Ctrl+Enter moves focus
            // to Save.
            if (e.KeyCode == Keys.Return) { grdDetalle.PerformAction(UltraGridAction.CommitAndExitEditMode, false, false); }
            if ((e.Control == true) && (e.KeyCode == Keys.Return)) { cmdGuardar.Focus(); }
        }

        /// <summary>
        /// After confirmation, calls b_insert_aux_compras once per detail row, inside a transaction
        /// begun on the shared connection. Header values come from the disabled controls the
        /// constructor filled. Any exception rolls back and is rethrown, and the form stays open.
        /// </summary>
        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Desea Guardar este Registro?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes) { return; }
            PgSqlTransaction pt = psConnection.BeginTransaction();
            try
            {
                foreach (UltraGridRow gfila in grdDetalle.Rows)
                {
                    PgSqlCommand c = new PgSqlCommand("select * from public.b_insert_aux_compras(:numerotransaccion,:codigoproveedor,:codigocuenta,:fecha,:debe,:haber,:numerocuenta,:codigobanco,:numerodocumento)", psConnection);
                    // This is the value ObtenerNumeroTransaccion placed in the field, not the
                    // iNumeroTransaccion field.
                    c.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = txtNumeroTransaccion.Value;
                    c.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = gfila.Cells["codigoproveedor"].Value;
                    c.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = gfila.Cells["codigocuenta"].Value;
                    c.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
                    c.Parameters.Add("debe", PgSqlType.Numeric).Value = gfila.Cells["debe"].Value;
                    c.Parameters.Add("haber", PgSqlType.Numeric).Value = gfila.Cells["haber"].Value;
                    c.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = txtNumeroCuenta.Value;
                    c.Parameters.Add("codigobanco", PgSqlType.Int).Value = cmbCodigoBanco.Value;
                    c.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = txtNumeroCheque.Text.Trim();
                    c.ExecuteNonQuery();
                }
                pt.Commit();
                // Set only after Commit succeeds, so the caller sees OK only for a saved split.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                pt.Rollback();
                throw ex;
            }
        }

        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            // Clears both tables, which empties both grids; Save is disabled until the detail grid
            // balances again.
            dsProveedores1.Clear();
            cmdGuardar.Enabled = false;
        }
        /// <summary>
        /// In a row, debe and haber exclude each other: editing one zeroes the other. The event is
        /// disabled around that write so the handler does not re-enter itself. Totals over all rows
        /// are then recomputed. Example with amount 500: row 1 debe 500 and row 2 haber 500 give
        /// 500 = 500 = 500, so Save is enabled.
        /// </summary>
        private void grdDetalle_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "debe")
            {
                grdDetalle.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                grdDetalle.ActiveRow.Cells["haber"].Value = 0;
                grdDetalle.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
            }
            else if (e.Cell.Column.Key == "haber")
            {
                grdDetalle.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
                grdDetalle.ActiveRow.Cells["debe"].Value = 0;
                grdDetalle.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, true);
            }
            decimal debe, haber;
            debe = 0;
            haber = 0;
            foreach (UltraGridRow ultraGridRow in grdDetalle.Rows)
            {
                debe += Convert.ToDecimal(ultraGridRow.Cells["debe"].Value);
                haber += Convert.ToDecimal(ultraGridRow.Cells["haber"].Value);
            }
            if (haber == debe)
            {
                // txtMonto is a double editor; its value is converted to decimal and compared
                // exactly, with no rounding tolerance.
                if (debe == Convert.ToDecimal(txtMonto.Value))
                {
                    cmdGuardar.Enabled = true;
                }
                else
                {
                    cmdGuardar.Enabled = false;
                }
            }
            else
            {
                cmdGuardar.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to the detail grid's AfterRowUpdate in the designer; it does nothing.
        /// </summary>
        private void grdDetalle_AfterRowUpdate(object sender, RowEventArgs e)
        {

        }
    }
}
