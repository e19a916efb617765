/*
 * A WinForms user control that posts one payroll deduction for a chosen employee by calling the
 * database function planilla.insertar_deducciones. The host sets Conexion and Sucursal first,
 * because every query runs on that connection and filters by that branch. It then calls
 * CargarEmpleados to fill the code combo. When an employee code is chosen, the name box is filled.
 * Choosing "Salario Adicional" loads concepts into a grid where at most one can be checked. Enter
 * moves focus from field to field, and posting or cancelling sets the parent form's DialogResult.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Devart.Data.PostgreSql;
using Infragistics.Win.Misc;
using Infragistics.Win;

namespace Galnelin.CuentasxCobrar
{
    public class cPosteoDeducciones : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCodigoEmpleado;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreEmpleado;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionDeducirPor;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.ComponentModel.Container components = null;
        private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
        private PgSqlConnection psConnection;
        private UltraDateTimeEditor cbxInicioPago;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbxFecha;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private System.Windows.Forms.GroupBox groupBox3;
        private string sSucursal;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private Infragistics.Win.Misc.UltraButton cmdPostear;
        private System.Windows.Forms.GroupBox groupBox4;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet OpTipoDeduccion;
        private UltraNumericEditor txtMontoTotal;
        private UltraNumericEditor txtPeriodo;
        /// <summary>
        /// Backing table for grDetalle. CargarConceptos fills it with a concepto column and a
        /// boolean seleccionada column, and LimpiarConceptos empties it. The same instance is kept
        /// throughout, so the grid binding made in the constructor stays valid.
        /// </summary>
        private DataTable dtSalarioAdicional = new DataTable("dt1");
        public cPosteoDeducciones()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // The grid is bound once here. Later loads refill this table in place instead of
            // assigning a new DataSource.
            this.grDetalle.DataSource = this.dtSalarioAdicional;


        }

        /// <summary>
        /// Connection used by every query in this control. It must be set before any loader runs or
        /// any field event fires.
        /// </summary>
        public PgSqlConnection Conexion
        {
            get { return psConnection; }
            set { psConnection = value; }
        }

        /// <summary>
        /// Branch code that filters the employee queries. It is also sent as the sucursal argument
        /// when posting.
        /// </summary>
        public string Sucursal
        {
            get { return sSucursal; }
            set { sSucursal = value; }
        }

        /// <summary>
        /// Loads the branch's enabled employees into the code combo, ordered by their name parts.
        /// The nombre column joins the four name parts with single spaces.
        /// </summary>
        public void CargarEmpleados()
        {
            PgSqlCommand pgSqlCommand = new PgSqlCommand("select codigoempleado,primernombre || ' ' || segundonombre || ' ' || primerapellido || ' ' || segundoapellido as nombre from planilla.empleados where inhabilitado = false and " +
                                                         "		sucursal = :sucursal " +
                                                         "		order by primernombre,segundonombre,primerapellido,segundoapellido",
                                                            this.psConnection);
            pgSqlCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.sSucursal;
            PgSqlDataAdapter pgSqlDataAdapter = new PgSqlDataAdapter(pgSqlCommand);
            DataTable dtConsulta = new DataTable("dt1");
            pgSqlDataAdapter.Fill(dtConsulta);
            cmbCodigoEmpleado.DataSource = dtConsulta;

        }

        public void CargarConceptos()
        {
            PgSqlDataAdapter pgSqlDataAdapter = new PgSqlDataAdapter(new PgSqlCommand("select concepto,false as seleccionada " +
                                                                             " from planilla.tiposconceptos " +
                                                                             "order by concepto", this.psConnection));
            // Fill appends to rows already present, so the table is cleared first. Without this,
            // switching to option 2 repeatedly would duplicate every concept.
            this.dtSalarioAdicional.Clear();
            pgSqlDataAdapter.Fill(this.dtSalarioAdicional);
            


        }

        /// <summary>
        /// Removes the rows but keeps the columns, so the bound grid stays laid out and only shows
        /// no concepts.
        /// </summary>
        public void LimpiarConceptos()
        {
            this.dtSalarioAdicional.Clear();

        }

        protected override void Dispose(bool disposing)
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

        #region ComponentDesigner generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(cPosteoDeducciones));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("concepto", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("seleccionada", 1);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoempleado", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombre", 1);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMontoTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.OpTipoDeduccion = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.cmdPostear = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.OpcionDeducirPor = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.cbxInicioPago = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbxFecha = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtNombreEmpleado = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbCodigoEmpleado = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtPeriodo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpTipoDeduccion)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionDeducirPor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxInicioPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFecha)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpleado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoEmpleado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriodo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtMontoTotal);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.cmdLimpiar);
            this.groupBox1.Controls.Add(this.cmdPostear);
            this.groupBox1.Controls.Add(this.cmdCancelar);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.cbxInicioPago);
            this.groupBox1.Controls.Add(this.cbxFecha);
            this.groupBox1.Controls.Add(this.ultraLabel6);
            this.groupBox1.Controls.Add(this.ultraLabel5);
            this.groupBox1.Controls.Add(this.ultraLabel4);
            this.groupBox1.Controls.Add(this.ultraLabel7);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.txtNombreEmpleado);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.cmbCodigoEmpleado);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Controls.Add(this.txtPeriodo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(536, 336);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Deduccion Detalle";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // txtMontoTotal
            // 
            this.txtMontoTotal.Location = new System.Drawing.Point(136, 61);
            this.txtMontoTotal.Name = "txtMontoTotal";
            this.txtMontoTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMontoTotal.PromptChar = ' ';
            this.txtMontoTotal.Size = new System.Drawing.Size(100, 21);
            this.txtMontoTotal.TabIndex = 68;
            this.txtMontoTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMontoTotal_KeyDown);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.OpTipoDeduccion);
            this.groupBox4.Location = new System.Drawing.Point(256, 112);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(256, 72);
            this.groupBox4.TabIndex = 67;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Motivo Deduccion";
            // 
            // OpTipoDeduccion
            // 
            this.OpTipoDeduccion.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OpTipoDeduccion.CheckedIndex = 0;
            this.OpTipoDeduccion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OpTipoDeduccion.ItemAppearance = appearance1;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "Prestamos";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "Anticipos";
            valueListItem3.DataValue = ((short)(3));
            valueListItem3.DisplayText = "Impto. Vecinal";
            valueListItem4.DataValue = ((short)(4));
            valueListItem4.DisplayText = "ISR";
            valueListItem5.DataValue = ((short)(5));
            valueListItem5.DisplayText = "Pagos a Terceros";
            this.OpTipoDeduccion.Items.Add(valueListItem1);
            this.OpTipoDeduccion.Items.Add(valueListItem2);
            this.OpTipoDeduccion.Items.Add(valueListItem3);
            this.OpTipoDeduccion.Items.Add(valueListItem4);
            this.OpTipoDeduccion.Items.Add(valueListItem5);
            this.OpTipoDeduccion.Location = new System.Drawing.Point(3, 16);
            this.OpTipoDeduccion.Name = "OpTipoDeduccion";
            this.OpTipoDeduccion.Size = new System.Drawing.Size(250, 53);
            this.OpTipoDeduccion.TabIndex = 4;
            this.OpTipoDeduccion.Text = "Prestamos";
            // 
            // cmdLimpiar
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.cmdLimpiar.Appearance = appearance2;
            this.cmdLimpiar.Location = new System.Drawing.Point(204, 296);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(128, 32);
            this.cmdLimpiar.TabIndex = 66;
            this.cmdLimpiar.Text = "Limpiar";
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // cmdPostear
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.cmdPostear.Appearance = appearance3;
            this.cmdPostear.Location = new System.Drawing.Point(76, 296);
            this.cmdPostear.Name = "cmdPostear";
            this.cmdPostear.Size = new System.Drawing.Size(128, 32);
            this.cmdPostear.TabIndex = 65;
            this.cmdPostear.Text = "Postear Deduccion";
            this.cmdPostear.Click += new System.EventHandler(this.cmdPostear_Click);
            // 
            // cmdCancelar
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.cmdCancelar.Appearance = appearance4;
            this.cmdCancelar.Location = new System.Drawing.Point(332, 296);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(128, 32);
            this.cmdCancelar.TabIndex = 64;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.OpcionDeducirPor);
            this.groupBox3.Location = new System.Drawing.Point(28, 112);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(220, 72);
            this.groupBox3.TabIndex = 63;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Deducir Por:";
            // 
            // OpcionDeducirPor
            // 
            this.OpcionDeducirPor.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OpcionDeducirPor.CheckedIndex = 0;
            this.OpcionDeducirPor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OpcionDeducirPor.FlatMode = true;
            this.OpcionDeducirPor.ItemAppearance = appearance5;
            this.OpcionDeducirPor.ItemOrigin = new System.Drawing.Point(90, 0);
            valueListItem6.DataValue = ((short)(1));
            valueListItem6.DisplayText = "Salario Normal";
            valueListItem7.DataValue = ((short)(2));
            valueListItem7.DisplayText = "Salario Adicional";
            this.OpcionDeducirPor.Items.Add(valueListItem6);
            this.OpcionDeducirPor.Items.Add(valueListItem7);
            this.OpcionDeducirPor.ItemSpacingHorizontal = 5;
            this.OpcionDeducirPor.ItemSpacingVertical = 5;
            this.OpcionDeducirPor.Location = new System.Drawing.Point(3, 16);
            this.OpcionDeducirPor.Name = "OpcionDeducirPor";
            this.OpcionDeducirPor.Size = new System.Drawing.Size(214, 53);
            this.OpcionDeducirPor.TabIndex = 4;
            this.OpcionDeducirPor.Text = "Salario Normal";
            this.OpcionDeducirPor.ValueChanged += new System.EventHandler(this.OpcionDeducirPor_ValueChanged);
            // 
            // cbxInicioPago
            // 
            this.cbxInicioPago.FlatMode = true;
            this.cbxInicioPago.FormatProvider = new System.Globalization.CultureInfo("en-US");
            this.cbxInicioPago.FormatString = "MM/dd/yyyy";
            this.cbxInicioPago.Location = new System.Drawing.Point(408, 83);
            this.cbxInicioPago.Name = "cbxInicioPago";
            this.cbxInicioPago.Size = new System.Drawing.Size(100, 19);
            this.cbxInicioPago.TabIndex = 60;
            this.cbxInicioPago.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxInicioPago_KeyDown);
            // 
            // cbxFecha
            // 
            this.cbxFecha.FlatMode = true;
            this.cbxFecha.FormatProvider = new System.Globalization.CultureInfo("en-US");
            this.cbxFecha.FormatString = "MM/dd/yyyy";
            this.cbxFecha.Location = new System.Drawing.Point(408, 60);
            this.cbxFecha.Name = "cbxFecha";
            this.cbxFecha.Size = new System.Drawing.Size(100, 19);
            this.cbxFecha.TabIndex = 59;
            this.cbxFecha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxFecha_KeyDown);
            // 
            // ultraLabel6
            // 
            appearance6.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance6;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(312, 86);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel6.TabIndex = 58;
            this.ultraLabel6.Text = "Primer Pago En:";
            // 
            // ultraLabel5
            // 
            appearance7.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance7;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(26, 86);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel5.TabIndex = 57;
            this.ultraLabel5.Text = "Monto Por Periodo:";
            // 
            // ultraLabel4
            // 
            appearance8.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance8;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(4, 63);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(124, 14);
            this.ultraLabel4.TabIndex = 56;
            this.ultraLabel4.Text = "Monto Total Deduccion:";
            // 
            // ultraLabel7
            // 
            appearance9.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance9;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(312, 63);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(89, 14);
            this.ultraLabel7.TabIndex = 55;
            this.ultraLabel7.Text = "Fecha Otorgado:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grDetalle);
            this.groupBox2.Location = new System.Drawing.Point(27, 184);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(485, 104);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Detalle Salario Adicional";
            // 
            // grDetalle
            // 
            this.grDetalle.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn34.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn34.Header.Caption = "Concepto";
            ultraGridColumn34.Width = 312;
            ultraGridColumn35.Header.Caption = "Seleccionada";
            ultraGridColumn35.Width = 146;
            ultraGridBand1.Columns.Add(ultraGridColumn34);
            ultraGridBand1.Columns.Add(ultraGridColumn35);
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDetalle.Location = new System.Drawing.Point(3, 16);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(479, 85);
            this.grDetalle.TabIndex = 8;
            this.grDetalle.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDetalle_CellChange);
            this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
            // 
            // txtNombreEmpleado
            // 
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNombreEmpleado.Appearance = appearance10;
            this.txtNombreEmpleado.Enabled = false;
            this.txtNombreEmpleado.FlatMode = true;
            this.txtNombreEmpleado.Location = new System.Drawing.Point(136, 39);
            this.txtNombreEmpleado.Name = "txtNombreEmpleado";
            this.txtNombreEmpleado.Size = new System.Drawing.Size(373, 19);
            this.txtNombreEmpleado.TabIndex = 3;
            // 
            // ultraLabel2
            // 
            appearance11.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance11;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(80, 42);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Nombre:";
            // 
            // cmbCodigoEmpleado
            // 
            this.cmbCodigoEmpleado.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn36.Header.Caption = "Codigo Empleado";
            ultraGridColumn37.Header.Caption = "Nombre Empleado";
            ultraGridBand2.Columns.Add(ultraGridColumn36);
            ultraGridBand2.Columns.Add(ultraGridColumn37);
            this.cmbCodigoEmpleado.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbCodigoEmpleado.DisplayMember = "";
            this.cmbCodigoEmpleado.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbCodigoEmpleado.FlatMode = true;
            this.cmbCodigoEmpleado.Location = new System.Drawing.Point(136, 18);
            this.cmbCodigoEmpleado.Name = "cmbCodigoEmpleado";
            this.cmbCodigoEmpleado.Size = new System.Drawing.Size(144, 19);
            this.cmbCodigoEmpleado.TabIndex = 1;
            this.cmbCodigoEmpleado.ValueMember = "";
            this.cmbCodigoEmpleado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCodigoEmpleado_KeyDown);
            this.cmbCodigoEmpleado.Leave += new System.EventHandler(this.cmbCodigoEmpleado_Leave);
            // 
            // ultraLabel1
            // 
            appearance12.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance12;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(31, 21);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(97, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Codigo Empleado:";
            // 
            // txtPeriodo
            // 
            this.txtPeriodo.Location = new System.Drawing.Point(136, 84);
            this.txtPeriodo.Name = "txtPeriodo";
            this.txtPeriodo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtPeriodo.PromptChar = ' ';
            this.txtPeriodo.Size = new System.Drawing.Size(100, 21);
            this.txtPeriodo.TabIndex = 69;
            this.txtPeriodo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPeriodo_KeyDown);
            // 
            // cPosteoDeducciones
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "cPosteoDeducciones";
            this.Size = new System.Drawing.Size(536, 336);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OpTipoDeduccion)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OpcionDeducirPor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxInicioPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFecha)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreEmpleado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoEmpleado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeriodo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Looks up the name for the code left in the combo, restricted to enabled employees of the
        /// same branch. coalesce keeps a missing second name or surname from blanking the whole
        /// string. If nothing matches, ExecuteScalar yields no value and the name box is emptied.
        /// </summary>
        private void cmbCodigoEmpleado_Leave(object sender, EventArgs e)
        {
            PgSqlCommand pgSqlCommand = new PgSqlCommand("select primernombre || ' ' || coalesce(segundonombre, '') || ' ' || primerapellido || ' ' || coalesce(segundoapellido, '') as nombre from planilla.empleados where inhabilitado = false and " +
                                                         "		 sucursal = :sucursal and " +
                                                         "		 codigoempleado = :codigoempleado ",this.psConnection);
            
            pgSqlCommand.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = this.cmbCodigoEmpleado.Value;
            pgSqlCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.sSucursal;
            this.txtNombreEmpleado.Value = pgSqlCommand.ExecuteScalar();
        }

        private void OpcionDeducirPor_ValueChanged(object sender, EventArgs e)
        {
            // DataValue 1 ("Salario Normal") clears the concept grid and 2 ("Salario Adicional")
            // reloads it. Any other value, including an empty one that converts to 0, leaves the
            // grid as it is.
            switch (Convert.ToInt32(this.OpcionDeducirPor.Value))
            {
                case 1:
                    this.LimpiarConceptos();
                    break;

                case 2:
                    this.CargarConceptos();
                    break; 
            }
        }

        /// <summary>
        /// Start of the Enter-key chain: code, total amount, amount per period, grant date, first
        /// payment date, then the deduct-by options.
        /// </summary>
        private void cmbCodigoEmpleado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtMontoTotal.SelectAll();
                this.txtMontoTotal.Focus();
                
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            // On a form shown modally, setting DialogResult closes it and returns Cancel to the
            // caller.
            this.ParentForm.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Resets the employee, the amounts and both option sets, but leaves the two dates as they
        /// are. Setting OpcionDeducirPor to 1 raises ValueChanged, which also empties the concept
        /// grid.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            this.cmbCodigoEmpleado.Value = DBNull.Value;
            this.txtNombreEmpleado.Value = DBNull.Value;
            this.txtMontoTotal.Value = 0;
            this.txtPeriodo.Value = 0;
            this.OpcionDeducirPor.Value = 1;
            this.OpTipoDeduccion.Value = 1;
            this.cmbCodigoEmpleado.Focus();
        }

        private void cmdPostear_Click(object sender, EventArgs e)
        {
            PostearDeduccion();
        }

        /// <summary>
        /// Builds the call with nine named parameters read straight from the controls.
        /// tipodeduccion is the OpTipoDeduccion DataValue 1 to 5, and deducirpor is 1 or 2. The
        /// parent form gets DialogResult.OK only after the call succeeds.
        /// </summary>
        private void PostearDeduccion()
        {
            PgSqlCommand pgSqlCommand = new PgSqlCommand("select * from planilla.insertar_deducciones (" +
                                                                 "				 :tipodeduccion," +
                                                                 "                                  :montototal," +
                                                                 "			          :codigoempleado," +
                                                                 "                                  :fechaotorgado," +
                                                                 "                                  :montoperiodo," +
                                                                 "			          :primerpago," +
                                                                 "			          :sucursal," +
                                                                 "			          :deducirpor," +
                                                                 "			          :concepto)", this.psConnection);

            // These parameter names must match the :name placeholders in the command text above.
            pgSqlCommand.Parameters.Add("tipodeduccion", PgSqlType.Int).Value = this.OpTipoDeduccion.Value;
            pgSqlCommand.Parameters.Add("montototal", PgSqlType.Numeric).Value = this.txtMontoTotal.Value;
            pgSqlCommand.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = this.cmbCodigoEmpleado.Value;
            pgSqlCommand.Parameters.Add("fechaotorgado", PgSqlType.Date).Value = this.cbxFecha.Value;
            pgSqlCommand.Parameters.Add("montoperiodo", PgSqlType.Numeric).Value = this.txtPeriodo.Value;
            pgSqlCommand.Parameters.Add("primerpago", PgSqlType.Date).Value = this.cbxInicioPago.Value;
            pgSqlCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.sSucursal;
            pgSqlCommand.Parameters.Add("deducirpor", PgSqlType.Int).Value = this.OpcionDeducirPor.Value;
            // For "Salario Adicional" the concept comes from the checked grid row. Before that,
            // the grid must have an active row; otherwise the method shows a message and returns
            // without posting anything.
            if (Convert.ToInt32(this.OpcionDeducirPor.Value) == 2)
            {
                if (this.grDetalle.ActiveRow == null)
                {
                    MessageBox.Show("No se puede continuar ya que no ha seleccionado una fila de la cuadricula!!!");
                    return;
                }
                 pgSqlCommand.Parameters.Add("concepto", PgSqlType.VarChar).Value = this.ConceptoMarcado();
            }
            else
            {
                // "Salario Normal" deductions carry no concept, so a database NULL is passed.
                pgSqlCommand.Parameters.Add("concepto", PgSqlType.VarChar).Value = DBNull.Value;
            }

            // If the function raises an error, the message, source and stack trace are shown and
            // the form stays open, so the user can correct the fields and post again.
            try
            {
                pgSqlCommand.ExecuteNonQuery();
                this.ParentForm.DialogResult = DialogResult.OK;
            }
            catch (System.Exception f)
            {
                MessageBox.Show("Error " + f.Message + f.Source + f.StackTrace);
            }
        }

        /// <summary>
        /// Returns the concepto of the first row whose seleccionada cell is true, or null when no
        /// row is checked. Because grDetalle_CellChange unchecks every other row, at most one row
        /// matches.
        /// </summary>
        private object ConceptoMarcado()
        {
            foreach (UltraGridRow row in grDetalle.Rows)
            {
                if (Convert.ToBoolean(row.Cells["seleccionada"].Value))
                    return row.Cells["concepto"].Value;
            }

            return null;
        }

        

        /// <summary>
        /// Keeps at most one "seleccionada" box checked across the grid. CellChange is switched off
        /// while every row is reset to false, because those writes would otherwise raise CellChange
        /// again for each row. The clicked cell is then set from its Text, which already holds the
        /// new state from the click. It must be re-enabled at
        /// the end, or later clicks raise no event.
        /// </summary>
        private void grDetalle_CellChange(object sender, CellEventArgs e)
        {
            // Check the Cell's column key 
            if (e.Cell.Column.Key == "seleccionada")
            {
                //disable the CellChange event 
                grDetalle.EventManager.SetEnabled(
                    Infragistics.Win.UltraWinGrid.GridEventIds.CellChange, false);

                foreach (UltraGridRow row in grDetalle.Rows)
                {
                    // Setting every row to false, the clicked row included, leaves only the
                    // clicked cell's new state to be written back below.
                    row.Cells["seleccionada"].Value = false;
                }

                //set the cell value to reflect the change
                // in state 
                e.Cell.Value = Convert.ToBoolean(e.Cell.Text);

                
                //re-enable the CellChange event 
                grDetalle.EventManager.SetEnabled(
                    Infragistics.Win.UltraWinGrid.GridEventIds.CellChange, true);
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter in the total amount moves to the amount per period and selects its text, so the
        /// next keystrokes overwrite the old value.
        /// </summary>
        private void txtMontoTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtPeriodo.SelectAll();
                this.txtPeriodo.Focus();

            }
        }

        /// <summary>
        /// Enter in the amount per period moves to the grant date.
        /// </summary>
        private void txtPeriodo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cbxFecha.SelectAll();
                this.cbxFecha.Focus();

            }
        }

        /// <summary>
        /// Enter in the grant date moves to the first payment date.
        /// </summary>
        private void cbxFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cbxInicioPago.SelectAll();
                this.cbxInicioPago.Focus();

            }
        }

        /// <summary>
        /// Enter in the first payment date moves to the deduct-by option set, which is the last
        /// stop in the chain.
        /// </summary>
        private void cbxInicioPago_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.OpcionDeducirPor.Focus();
                 

            }
        }

        private void grDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Enter is handled here, and it moves focus to the post button.
            if (e.Control && e.KeyCode == Keys.Return)
            {
                this.cmdPostear.Focus();
            }
        }


        public bool DatosEstanCorrectos = false;
    }
}
