/*
 * A modal Windows Forms dialog that collects the bearer, account holder and check details for
 * paying an amount by check. The constructor shows the amount to pay and the typed amount, then
 * loads the check issuers from PostgreSQL into a combo. Pressing Enter moves focus from one field
 * to the next. Accept validates the input, rebuilds dtDatosCheques with a single row of the
 * entered values and closes with DialogResult.OK. Cancel closes with DialogResult.Cancel and
 * leaves the table untouched.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    public class frmPagoCheque : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.GroupBox groupBox3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreDueño;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombrePortador;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtIdentidadPortador;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTelefonoPortador;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtmontoCheque;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbEmisorCheque;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSaldo;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Infragistics.Win.Misc.UltraButton cmdAceptar;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCuentaaPortador;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaCobroCheque;
        private decimal dMonto;
        /// <summary>
        /// Starts with no columns; its schema and its single row are built only in
        /// cmdAceptar_Click, so it stays empty unless the dialog ends with OK.
        /// </summary>
        public DataTable dtDatosCheques = new DataTable("dtgg");
        /// <summary>
        /// The connection supplied by the caller; CargarEmisores queries through it while the
        /// constructor runs.
        /// </summary>
        private PgSqlConnection psConnection;

        /// <summary>
        /// InitializeComponent has to run first, because txtSaldo, txtmontoCheque and the combo do
        /// not exist until it creates them. psConnection has to be set before CargarEmisores, which
        /// reads it.
        /// </summary>
        public frmPagoCheque(PgSqlConnection pConnection,decimal MontoaCancelar,decimal MontoDigitado)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            psConnection = pConnection;
            dMonto = MontoaCancelar;
            // txtSaldo is read-only, so this amount only informs the user. No validation compares
            // it with the check amount.
            txtSaldo.Value = MontoaCancelar;
            txtmontoCheque.Value = MontoDigitado;
            this.CargarEmisores();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPagoCheque));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtTelefonoPortador = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNombrePortador = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtIdentidadPortador = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtNombreDueño = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.chkCuentaaPortador = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbFechaCobroCheque = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbEmisorCheque = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtmontoCheque = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.txtSaldo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefonoPortador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombrePortador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdentidadPortador)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreDueño)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCuentaaPortador)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaCobroCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmisorCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmontoCheque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtTelefonoPortador);
            this.groupBox1.Controls.Add(this.txtNombrePortador);
            this.groupBox1.Controls.Add(this.txtIdentidadPortador);
            this.groupBox1.Controls.Add(this.ultraLabel5);
            this.groupBox1.Controls.Add(this.ultraLabel3);
            this.groupBox1.Controls.Add(this.ultraLabel4);
            this.groupBox1.Location = new System.Drawing.Point(8, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(488, 104);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos del Portador";
            // 
            // txtTelefonoPortador
            // 
            this.txtTelefonoPortador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTelefonoPortador.Location = new System.Drawing.Point(136, 70);
            this.txtTelefonoPortador.Name = "txtTelefonoPortador";
            this.txtTelefonoPortador.Size = new System.Drawing.Size(160, 21);
            this.txtTelefonoPortador.TabIndex = 2;
            this.txtTelefonoPortador.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefonoPortador_KeyDown);
            // 
            // txtNombrePortador
            // 
            this.txtNombrePortador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombrePortador.Location = new System.Drawing.Point(136, 46);
            this.txtNombrePortador.Name = "txtNombrePortador";
            this.txtNombrePortador.Size = new System.Drawing.Size(328, 21);
            this.txtNombrePortador.TabIndex = 1;
            this.txtNombrePortador.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombrePortador_KeyDown);
            // 
            // txtIdentidadPortador
            // 
            this.txtIdentidadPortador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIdentidadPortador.Location = new System.Drawing.Point(136, 22);
            this.txtIdentidadPortador.Name = "txtIdentidadPortador";
            this.txtIdentidadPortador.Size = new System.Drawing.Size(160, 21);
            this.txtIdentidadPortador.TabIndex = 0;
            this.txtIdentidadPortador.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIdentidadPortador_KeyDown);
            // 
            // ultraLabel5
            // 
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance2;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(77, 70);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "Telefono:";
            // 
            // ultraLabel3
            // 
            appearance1.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance1;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(15, 22);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(113, 14);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Numero de Identidad:";
            // 
            // ultraLabel4
            // 
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance3;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(34, 46);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(94, 14);
            this.ultraLabel4.TabIndex = 2;
            this.ultraLabel4.Text = "Nombre Portador:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtNombreDueño);
            this.groupBox2.Controls.Add(this.ultraLabel1);
            this.groupBox2.Controls.Add(this.chkCuentaaPortador);
            this.groupBox2.Location = new System.Drawing.Point(8, 136);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(488, 58);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datos de la Cuenta";
            // 
            // txtNombreDueño
            // 
            this.txtNombreDueño.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNombreDueño.Location = new System.Drawing.Point(136, 29);
            this.txtNombreDueño.Name = "txtNombreDueño";
            this.txtNombreDueño.Size = new System.Drawing.Size(328, 21);
            this.txtNombreDueño.TabIndex = 1;
            this.txtNombreDueño.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombreDueño_KeyDown);
            // 
            // ultraLabel1
            // 
            appearance4.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 33);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(112, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Cuenta a Nombre de:";
            // 
            // chkCuentaaPortador
            // 
            this.chkCuentaaPortador.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCuentaaPortador.Location = new System.Drawing.Point(302, 8);
            this.chkCuentaaPortador.Name = "chkCuentaaPortador";
            this.chkCuentaaPortador.Size = new System.Drawing.Size(176, 20);
            this.chkCuentaaPortador.TabIndex = 0;
            this.chkCuentaaPortador.Text = "Cuenta a Nombre del Portador";
            this.chkCuentaaPortador.CheckedChanged += new System.EventHandler(this.chkCuentaaPortador_CheckedChanged);
            this.chkCuentaaPortador.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkCuentaaPortador_KeyDown);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbFechaCobroCheque);
            this.groupBox3.Controls.Add(this.ultraLabel11);
            this.groupBox3.Controls.Add(this.cmbEmisorCheque);
            this.groupBox3.Controls.Add(this.txtmontoCheque);
            this.groupBox3.Controls.Add(this.ultraLabel6);
            this.groupBox3.Controls.Add(this.ultraLabel8);
            this.groupBox3.Location = new System.Drawing.Point(8, 196);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(488, 78);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Datos Cheque";
            // 
            // cmbFechaCobroCheque
            // 
            this.cmbFechaCobroCheque.DateButtons.Add(dateButton2);
            this.cmbFechaCobroCheque.Location = new System.Drawing.Point(371, 41);
            this.cmbFechaCobroCheque.Name = "cmbFechaCobroCheque";
            this.cmbFechaCobroCheque.NonAutoSizeHeight = 23;
            this.cmbFechaCobroCheque.Size = new System.Drawing.Size(93, 21);
            this.cmbFechaCobroCheque.TabIndex = 0;
            this.cmbFechaCobroCheque.Visible = false;
            this.cmbFechaCobroCheque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmdFechaCobroCheque_KeyDown);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(331, 19);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(147, 14);
            this.ultraLabel11.TabIndex = 15;
            this.ultraLabel11.Text = "Fecha de Cobro de Cheque:";
            this.ultraLabel11.Visible = false;
            // 
            // cmbEmisorCheque
            // 
            this.cmbEmisorCheque.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbEmisorCheque.CheckedListSettings.CheckStateMember = "";
            this.cmbEmisorCheque.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbEmisorCheque.Location = new System.Drawing.Point(136, 15);
            this.cmbEmisorCheque.Name = "cmbEmisorCheque";
            this.cmbEmisorCheque.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbEmisorCheque.Size = new System.Drawing.Size(160, 22);
            this.cmbEmisorCheque.TabIndex = 1;
            this.cmbEmisorCheque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEmisorCheque_KeyDown);
            // 
            // txtmontoCheque
            // 
            this.txtmontoCheque.Location = new System.Drawing.Point(136, 44);
            this.txtmontoCheque.Name = "txtmontoCheque";
            this.txtmontoCheque.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.txtmontoCheque.Size = new System.Drawing.Size(160, 21);
            this.txtmontoCheque.TabIndex = 2;
            this.txtmontoCheque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtmontoCheque_KeyDown);
            this.txtmontoCheque.Leave += new System.EventHandler(this.txtmontoCheque_Leave);
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(16, 48);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(97, 14);
            this.ultraLabel6.TabIndex = 4;
            this.ultraLabel6.Text = "Monto de Cheque:";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(16, 19);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(104, 14);
            this.ultraLabel8.TabIndex = 2;
            this.ultraLabel8.Text = "Emisor del Cheque:";
            // 
            // cmdAceptar
            // 
            appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdAceptar.Appearance = appearance6;
            this.cmdAceptar.Location = new System.Drawing.Point(135, 280);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(114, 40);
            this.cmdAceptar.TabIndex = 3;
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // ultraButton2
            // 
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ultraButton2.Appearance = appearance7;
            this.ultraButton2.Location = new System.Drawing.Point(255, 280);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(114, 40);
            this.ultraButton2.TabIndex = 4;
            this.ultraButton2.Text = "Cancelar";
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // txtSaldo
            // 
            this.txtSaldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSaldo.Location = new System.Drawing.Point(369, 11);
            this.txtSaldo.Name = "txtSaldo";
            this.txtSaldo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.txtSaldo.ReadOnly = true;
            this.txtSaldo.Size = new System.Drawing.Size(127, 21);
            this.txtSaldo.TabIndex = 12;
            // 
            // ultraLabel9
            // 
            appearance5.TextHAlignAsString = "Right";
            this.ultraLabel9.Appearance = appearance5;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(264, 14);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(105, 14);
            this.ultraLabel9.TabIndex = 11;
            this.ultraLabel9.Text = "SALDO FACTURA:";
            // 
            // frmPagoCheque
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(506, 324);
            this.Controls.Add(this.txtSaldo);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPagoCheque";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datos Obligatorios del Cheque";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefonoPortador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombrePortador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdentidadPortador)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreDueño)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCuentaaPortador)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaCobroCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmisorCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtmontoCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Fills the issuer combo with issuers whose tipoemisor is 2, sorted by description. A
        /// query failure is raised out of the constructor, so the form is never built.
        /// </summary>
        private void CargarEmisores()
        {
            string cSQL = "select codigoemisor,descripcion,porcentajecomision from public.emisores where tipoemisor = 2 order by descripcion";

            // DisplayMember and ValueMember are set before the DataSource. The combo then shows
            // descripcion and exposes codigoemisor as its Value, which cmdAceptar_Click stores in
            // EmisorCheque.
            this.cmbEmisorCheque.DisplayMember = "descripcion"; ;
            this.cmbEmisorCheque.ValueMember = "codigoemisor";

            PgSqlDataAdapter pAdaptador = new PgSqlDataAdapter(cSQL, psConnection);

            DataTable dtEmisores = new DataTable("dt1");

            pAdaptador.Fill(dtEmisores);

            cmbEmisorCheque.DataSource = dtEmisores;


        }


        private void txtNombreDueño_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void txtTelefonoDueño_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Enter advances focus through identity, bearer name, telephone, the checkbox and then the
        /// account holder. The holder's own handler is empty, so the chain stops there.
        /// </summary>
        private void txtIdentidadPortador_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtNombrePortador.SelectAll();
                txtNombrePortador.Focus();
            }
        }

        private void txtNombrePortador_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTelefonoPortador.SelectAll();
                txtTelefonoPortador.Focus();
            }
        }

        private void txtTelefonoPortador_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                chkCuentaaPortador.Focus();   
            }
        }

        

        /// <summary>
        /// Enter moves focus from issuer to amount and then, in txtmontoCheque_KeyDown, to Accept.
        /// Focus only lands on the button; it is not clicked.
        /// </summary>
        private void cmbEmisorCheque_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtmontoCheque.Focus();
                txtmontoCheque.SelectAll();
            }
        }

        private void txtConfirmadoPor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtmontoCheque.SelectAll();
                txtmontoCheque.Focus();
                
            }
        }

        private void txtmontoCheque_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdAceptar.Focus();
            }
        }

        private void txtmontoCheque_Leave(object sender, System.EventArgs e)
        {
           
        }

        private void cmdAceptar_Click(object sender, System.EventArgs e)
        {
            // Text is compared untrimmed against the empty string. The issuer test checks both
            // DBNull and null because the combo Value can be either when nothing is selected.
            if (txtIdentidadPortador.Text == "" || txtNombreDueño.Text == "" || txtNombrePortador.Text == "" || cmbEmisorCheque.Value == System.DBNull.Value || cmbEmisorCheque.Value == null  
                || txtTelefonoPortador.Text == "" )
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Todavia Faltan Datos que llenar!");
                return;
            }

            // Convert.ToDecimal returns 0 for a null Value, so an empty amount is rejected here
            // too. Only exact zero is rejected, so negative amounts pass this check.
            if (Convert.ToDecimal(txtmontoCheque.Value) == 0)
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Monto del cheque no puede ser Cero!");
                txtmontoCheque.SelectAll();
                txtmontoCheque.Focus();
                return;
            }


            // Rows and columns are cleared before the schema is re-added. Without this, a second
            // Accept would fail, because Columns.Add throws on a duplicate column name.
            dtDatosCheques.Clear();
            dtDatosCheques.Columns.Clear();
            dtDatosCheques.Columns.Add("NombreDueño",typeof(string));
            dtDatosCheques.Columns.Add("IdentidadPortador", typeof(string));
            dtDatosCheques.Columns.Add("NombrePortador", typeof(string));
            dtDatosCheques.Columns.Add("TelefonoPortador", typeof(string));
            dtDatosCheques.Columns.Add("EmisorCheque", typeof(int));
            dtDatosCheques.Columns.Add("NombreEmisorCheque", typeof(string));
            dtDatosCheques.Columns.Add("MontoCheque", typeof(decimal));
            dtDatosCheques.Columns.Add("FechaCheque", typeof(DateTime));
           
            // The order of this array must match the column order above, because Rows.Add assigns
            // values by position. FechaCheque comes from cmbFechaCobroCheque, which is hidden, so
            // the user never edits it here.
            object[] o = { txtNombreDueño.Text.Trim(), txtIdentidadPortador.Text.Trim(), txtNombrePortador.Text.Trim(), 
                         txtTelefonoPortador.Text.Trim(),cmbEmisorCheque.Value,cmbEmisorCheque.Text.Trim(), txtmontoCheque.Value,cmbFechaCobroCheque.Value };
            dtDatosCheques.Rows.Add(o);
            // AcceptChanges marks the new row Unchanged rather than Added.
            dtDatosCheques.AcceptChanges();

            // Setting DialogResult on a form shown modally closes it. The result can then be read
            // from dtDatosCheques.
            this.DialogResult = DialogResult.OK;

        }

        private void ultraButton2_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The holder name is copied once, at the moment the box is checked. Later edits to the
        /// bearer name are not carried over, and unchecking the box erases the holder name even if
        /// it was typed by hand.
        /// </summary>
        private void chkCuentaaPortador_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkCuentaaPortador.Checked)
            {
                this.txtNombreDueño.Text = txtNombrePortador.Text.Trim();
            }
            else
            {
                this.txtNombreDueño.Text = "";
            }
        }

        private void chkCuentaaPortador_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.txtNombreDueño.SelectAll();
                this.txtNombreDueño.Focus();
            }
        }

        /// <summary>
        /// The calendar starts hidden (Visible is false), so this handler only runs if something
        /// shows it. Enter then moves focus to the issuer combo.
        /// </summary>
        private void cmdFechaCobroCheque_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cmbEmisorCheque.Focus();
            }
        }

        private void txtAutorizadoPor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbEmisorCheque.Focus();
            }
        }

        private void chkPostFechado_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbFechaCobroCheque.Focus();
            }
        }

       
    }
}
