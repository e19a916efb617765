/*
 * A Windows Forms dialog that creates and edits accounting accounts in PostgreSQL, using a
 * connection handed in by the caller. The user types an account code or picks one with F2 from a
 * search dialog. Leaving the code box queries contabilidad.cuentas: if the code exists, its record
 * is loaded and Modificar is enabled; if not, Guardar is enabled. Guardar calls
 * contabilidad.sp_insert_cuentas and Modificar calls contabilidad.sp_update_cuentas, each after a
 * Yes/No confirmation. On success the form is reset through cmdNuevo_Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using DevExpress.XtraEditors;
using Devart.Data.PostgreSql;


namespace Galnelin.CuentasxCobrar
{
	//============================================================================
	public class frmMantenimientoCuentasContables : System.Windows.Forms.Form
    {
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCodigoCuenta;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescripcion;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHabilitada;
		private Infragistics.Win.Misc.UltraButton cmdGuardar;
		private Infragistics.Win.Misc.UltraButton cmdModificar;
		private Infragistics.Win.Misc.UltraButton cmdNuevo;
		private Infragistics.Win.Misc.UltraButton cmdSalir;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDepto;
        /// <summary>
        /// The connection from the constructor, used by every query and procedure call in this
        /// form; nothing here opens or closes it, so its state is the caller's concern.
        /// </summary>
        private PgSqlConnection psConnection;

		//========================================================================
		public frmMantenimientoCuentasContables(PgSqlConnection PConnection)
		{
			InitializeComponent();
            psConnection = PConnection;
            // Runs the Nuevo handler so the form starts in its blank new-account state: both
            // action buttons disabled, the code box enabled, empty and focused.
            cmdNuevo_Click(this, EventArgs.Empty);
        }

		//========================================================================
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
		//========================================================================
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMantenimientoCuentasContables));
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.chkHabilitada = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.txtDescripcion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.txtCodigoCuenta = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
			this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
			this.cmdModificar = new Infragistics.Win.Misc.UltraButton();
			this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
			this.chkDepto = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCodigoCuenta)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Controls.Add(this.panel2);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(544, 166);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.chkDepto);
			this.panel1.Controls.Add(this.ultraLabel3);
			this.panel1.Controls.Add(this.chkHabilitada);
			this.panel1.Controls.Add(this.txtDescripcion);
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.txtCodigoCuenta);
			this.panel1.Controls.Add(this.ultraLabel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(538, 99);
			this.panel1.TabIndex = 2;
			// 
			// ultraLabel3
			// 
			appearance1.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			appearance1.ForeColor = System.Drawing.Color.Blue;
			this.ultraLabel3.Appearance = appearance1;
			this.ultraLabel3.Location = new System.Drawing.Point(344, 8);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(128, 16);
			this.ultraLabel3.TabIndex = 5;
			this.ultraLabel3.Text = "F2 para Buscar";
			// 
			// chkHabilitada
			// 
			this.chkHabilitada.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkHabilitada.Checked = true;
			this.chkHabilitada.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkHabilitada.Location = new System.Drawing.Point(98, 52);
			this.chkHabilitada.Name = "chkHabilitada";
			this.chkHabilitada.Size = new System.Drawing.Size(75, 20);
			this.chkHabilitada.TabIndex = 4;
			this.chkHabilitada.Text = "Habilitada:";
			// 
			// txtDescripcion
			// 
			this.txtDescripcion.Location = new System.Drawing.Point(160, 29);
			this.txtDescripcion.Name = "txtDescripcion";
			this.txtDescripcion.Size = new System.Drawing.Size(376, 21);
			this.txtDescripcion.TabIndex = 3;
			this.txtDescripcion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescripcion_KeyDown);
			// 
			// ultraLabel2
			// 
			appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel2.Appearance = appearance2;
			this.ultraLabel2.Location = new System.Drawing.Point(15, 31);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(136, 16);
			this.ultraLabel2.TabIndex = 2;
			this.ultraLabel2.Text = "Descripcion de la Cuenta:";
			// 
			// txtCodigoCuenta
			// 
			this.txtCodigoCuenta.Location = new System.Drawing.Point(160, 4);
			this.txtCodigoCuenta.Name = "txtCodigoCuenta";
			this.txtCodigoCuenta.Size = new System.Drawing.Size(176, 21);
			this.txtCodigoCuenta.TabIndex = 1;
			this.txtCodigoCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigoCuenta_KeyDown);
			this.txtCodigoCuenta.Leave += new System.EventHandler(this.txtCodigoCuenta_Leave);
			// 
			// ultraLabel1
			// 
			appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
			this.ultraLabel1.Appearance = appearance3;
			this.ultraLabel1.Location = new System.Drawing.Point(51, 6);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(100, 16);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Codigo de Cuenta:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.cmdSalir);
			this.panel2.Controls.Add(this.cmdNuevo);
			this.panel2.Controls.Add(this.cmdModificar);
			this.panel2.Controls.Add(this.cmdGuardar);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(3, 115);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(538, 48);
			this.panel2.TabIndex = 1;
			// 
			// cmdSalir
			// 
			appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
			this.cmdSalir.Appearance = appearance4;
			this.cmdSalir.Location = new System.Drawing.Point(396, 4);
			this.cmdSalir.Name = "cmdSalir";
			this.cmdSalir.Size = new System.Drawing.Size(127, 40);
			this.cmdSalir.TabIndex = 3;
			this.cmdSalir.Text = "Salir";
			this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
			// 
			// cmdNuevo
			// 
			appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
			this.cmdNuevo.Appearance = appearance5;
			this.cmdNuevo.Location = new System.Drawing.Point(269, 4);
			this.cmdNuevo.Name = "cmdNuevo";
			this.cmdNuevo.Size = new System.Drawing.Size(127, 40);
			this.cmdNuevo.TabIndex = 2;
			this.cmdNuevo.Text = "Nuevo";
			this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
			// 
			// cmdModificar
			// 
			appearance6.Image = ((object)(resources.GetObject("appearance6.Image")));
			this.cmdModificar.Appearance = appearance6;
			this.cmdModificar.Enabled = false;
			this.cmdModificar.Location = new System.Drawing.Point(142, 4);
			this.cmdModificar.Name = "cmdModificar";
			this.cmdModificar.Size = new System.Drawing.Size(127, 41);
			this.cmdModificar.TabIndex = 1;
			this.cmdModificar.Text = "Modificar";
			this.cmdModificar.Click += new System.EventHandler(this.cmdModificar_Click);
			// 
			// cmdGuardar
			// 
			appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
			this.cmdGuardar.Appearance = appearance7;
			this.cmdGuardar.Enabled = false;
			this.cmdGuardar.Location = new System.Drawing.Point(15, 4);
			this.cmdGuardar.Name = "cmdGuardar";
			this.cmdGuardar.Size = new System.Drawing.Size(127, 41);
			this.cmdGuardar.TabIndex = 0;
			this.cmdGuardar.Text = "Guardar";
			this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
			// 
			// chkDepto
			// 
			this.chkDepto.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkDepto.Location = new System.Drawing.Point(45, 72);
			this.chkDepto.Name = "chkDepto";
			this.chkDepto.Size = new System.Drawing.Size(128, 20);
			this.chkDepto.TabIndex = 6;
			this.chkDepto.Text = "Departamentalizable:";
			// 
			// frmMantenimientoCuentasContables
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 166);
			this.Controls.Add(this.groupBox1);
			this.Name = "frmMantenimientoCuentasContables";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Mantenimiento de Cuentas de Contabilidad";
			this.groupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCodigoCuenta)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		//========================================================================
		private void cmdNuevo_Click(object sender, System.EventArgs e)
		{
            // Both buttons stay disabled until txtCodigoCuenta_Leave has checked whether the typed
            // code exists, since that check decides which one to enable.
            this.cmdGuardar.Enabled = false;
            this.cmdModificar.Enabled = false;
            this.chkHabilitada.Checked = true;
            // Unlocks the code box that CargarCuentaContable disables after loading an existing
            // account.
            this.txtCodigoCuenta.Enabled = true;
            this.txtDescripcion.Value = DBNull.Value;
            this.txtCodigoCuenta.Value = DBNull.Value;
            this.txtCodigoCuenta.Focus();
        }

		//========================================================================
		private void txtCodigoCuenta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Moving focus to the description makes the code box raise Leave, so pressing Enter
			// also runs the existence lookup.
			if (e.KeyCode == System.Windows.Forms.Keys.Return) {
				this.txtDescripcion.SelectAll();
				this.txtDescripcion.Focus();
			}
			// F2 opens the search dialog on the same connection. Any result other than Cancel
			// copies its sCodigoCuenta into the code box and moves focus on, which fires Leave and
			// the lookup. Cancel clears the box and keeps focus there, so no lookup runs.
			if (e.KeyCode == System.Windows.Forms.Keys.F2) {
				frmBuscarCuentasContables Busqueda = new frmBuscarCuentasContables(psConnection);

				if (Busqueda.ShowDialog(this) != DialogResult.Cancel) {
					txtCodigoCuenta.Text = Busqueda.sCodigoCuenta;
					this.txtDescripcion.SelectAll();
					this.txtDescripcion.Focus();
				} else {
					this.txtCodigoCuenta.Text = "";
					this.txtCodigoCuenta.SelectAll();
					this.txtCodigoCuenta.Focus();
				}
			}
		}

		//========================================================================
		private void txtDescripcion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return) {
				// Enter in the description moves on to the enabled check box.
				this.chkHabilitada.Focus();
			}
		}

		//========================================================================
		private void cmdSalir_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//========================================================================
		private void cmdGuardar_Click(object sender, System.EventArgs e)
		{

            // The code is tested after trimming but the description as typed; both are trimmed
            // when they are sent as parameters.
            if (this.txtCodigoCuenta.Text.Trim() == "" || this.txtDescripcion.Text == "") {
                MessageBox.Show("Faltan Datos por Llenar!");
                return;
            }

            string sSQL = "";
            sSQL = "select * from contabilidad.sp_insert_cuentas(:codigocuenta, :nombre, :fecha, :departamentalizable)";

            // Button2 (No) is the default, so pressing Enter at this prompt declines the insert.
            DialogResult message = System.Windows.Forms.MessageBox.Show("Desea crear una nueva cuenta contable?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (message == DialogResult.Yes) {
            


                PgSqlCommand cmdCuentas = new PgSqlCommand(sSQL, psConnection);
                cmdCuentas.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = this.txtCodigoCuenta.Text.Trim();
                cmdCuentas.Parameters.Add("nombre", PgSqlType.VarChar).Value = this.txtDescripcion.Text.Trim();
                // The insert procedure gets the current local time as fecha and no habilitada
                // value; chkHabilitada is sent only by the update.
                cmdCuentas.Parameters.Add("fecha", PgSqlType.TimeStamp).Value = DateTime.Now;
                cmdCuentas.Parameters.Add("departamentalizable", PgSqlType.Boolean).Value = this.chkDepto.Checked;



                // On success the form is reset for the next account. On failure the message,
                // source and stack trace are shown and the typed values stay in place.
                try {
                    cmdCuentas.ExecuteNonQuery();
                    MessageBox.Show("Cuenta salvada satisfactoriamente!");
                    cmdNuevo_Click(sender, e);
                } catch (Exception err) {
                    MessageBox.Show("Error al guarda la cuenta!\n" + err.Message + err.Source + err.StackTrace);
                }
            }
        }

		//========================================================================
		private void cmdModificar_Click(object sender, System.EventArgs e)
		{
            if (this.txtCodigoCuenta.Text.Trim() == "" || this.txtDescripcion.Text == "") {
                System.Windows.Forms.MessageBox.Show("Faltan Datos por Llenar!");
                return;
            }

            if (this.txtCodigoCuenta.Text.Trim() == "") {
                return;
            }

            string sSQL = "";

            // Unlike the insert, the update sends the habilitada flag and no date.
            sSQL = "select * from contabilidad.sp_update_cuentas(:codigocuenta, :nombre, :habilitada, :departamentalizable)";

            // Button2 (No) is the default here as well, so a stray Enter does not modify the
            // account.
            DialogResult message = System.Windows.Forms.MessageBox.Show("Desea modificar esta cuenta contable?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (message == DialogResult.Yes) {
                



                PgSqlCommand cmdCuentas = new PgSqlCommand(sSQL, psConnection);
                cmdCuentas.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = this.txtCodigoCuenta.Text.Trim();
                cmdCuentas.Parameters.Add("nombre", PgSqlType.VarChar).Value = this.txtDescripcion.Text.Trim();
                cmdCuentas.Parameters.Add("habilitada", PgSqlType.Boolean).Value = this.chkHabilitada.Checked;
                cmdCuentas.Parameters.Add("departamentalizable", PgSqlType.Boolean).Value = this.chkDepto.Checked;

                try {
                    cmdCuentas.ExecuteNonQuery();
                    MessageBox.Show("Cuenta Modificada satisfactoriamente!");
                    // Resetting after a successful update re-enables the code box that was locked
                    // when the account was loaded.
                    cmdNuevo_Click(sender, e);
                } catch (Exception err) {
                    MessageBox.Show("Error al Modifcar la cuenta!\n" + err.Message + err.Source + err.StackTrace);
                }
            }
        }

		//========================================================================
		private void txtCodigoCuenta_Leave(object sender, System.EventArgs e)
		{
            // This lookup runs on every exit from the code box, even when it is empty;
            // ExecuteScalar returns null when no row matches, and that case enables Guardar.
            PgSqlCommand cmdCuentas = new PgSqlCommand("select codigocuenta from contabilidad.cuentas where codigocuenta = :codigocuenta", psConnection);
            cmdCuentas.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = txtCodigoCuenta.Text.Trim();
            if (cmdCuentas.ExecuteScalar() != null) {
                // On a match, the stored name and flags replace what is on screen and the code box
                // is locked. Modificar then acts on that code only, until Nuevo or a successful
                // save unlocks it.
                CargarCuentaContable(txtCodigoCuenta.Text.Trim());
                cmdModificar.Enabled = true;
                cmdGuardar.Enabled = false;
            } else {
                cmdModificar.Enabled = false;
                cmdGuardar.Enabled = true;
            }
            // Focus goes to the description in both branches, so the user can edit it right away.
            this.txtDescripcion.SelectAll();
            this.txtDescripcion.Focus();
        }

        //========================================================================
        private void CargarCuentaContable(string sNumeroCuenta) {
            string  sSql = "select nombre,habilitada,departamentalizable from contabilidad.cuentas " +
                              "where codigocuenta = :codigocuenta ";

            PgSqlCommand scmd = new PgSqlCommand(sSql, psConnection);
            scmd.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = sNumeroCuenta;

            // This is reached only after txtCodigoCuenta_Leave found the code, so one row is
            // expected here.
            PgSqlDataReader drd = scmd.ExecuteReader();
            // The reader is closed, even when a read fails, before any other command is run on
            // the same connection.
            try {
                drd.Read();
                // Columns are read by position, so indexes 0, 1 and 2 must follow the select list
                // order: nombre, habilitada, departamentalizable.
                txtDescripcion.Value= drd.GetString(0);
                chkHabilitada.Checked = drd.GetBoolean(1);
                chkDepto.Checked = drd.GetBoolean(2);
                txtCodigoCuenta.Enabled = false;
            } finally {
                drd.Close();
            }
        }
    }
}
