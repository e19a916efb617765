/*
 * Maintains the cashier records of one branch in a PostgreSQL table through a small form. The
 * constructor stores the shared connection and branch, then fills the code combo with that
 * branch's cashiers. Leaving the combo loads the chosen cashier's name, disabled flag, user and
 * key into the editors. Guardar writes those editors back with an update keyed by the code, then
 * resets the form through the same path as Nuevo, which reloads the combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using System.Data;
using System.Data.Common;



namespace Galnelin.CuentasxCobrar
{
    public class frmMantenimientoEmisoresRecibos : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbCodigoCajero;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtnombrecajero;
        private Infragistics.Win.Misc.UltraButton cmdGuardar;
        private Infragistics.Win.Misc.UltraButton cmdNuevo;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkInhabilitado;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Shared with the caller; this form runs every command on it but never opens, closes or
        /// disposes it.
        /// </summary>
        private PgSqlConnection pscConnection;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtUsuario;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtClave;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        /// <summary>
        /// Branch code that filters the combo list; it is set once in the constructor.
        /// </summary>
        private string sSucursal;
        public frmMantenimientoEmisoresRecibos(PgSqlConnection pConnection, string sucursal)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            pscConnection = pConnection;
            sSucursal = sucursal;
            // Runs after InitializeComponent so the combo exists before its DataSource is
            // assigned.
            CargarCajeros();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMantenimientoEmisoresRecibos));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocajero", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecajero", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("inhabilitado", 2);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtClave = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtUsuario = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtnombrecajero = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.chkInhabilitado = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.cmbCodigoCajero = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtnombrecajero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoCajero)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtClave);
            this.groupBox1.Controls.Add(this.ultraLabel4);
            this.groupBox1.Controls.Add(this.txtUsuario);
            this.groupBox1.Controls.Add(this.ultraLabel3);
            this.groupBox1.Controls.Add(this.txtnombrecajero);
            this.groupBox1.Controls.Add(this.chkInhabilitado);
            this.groupBox1.Controls.Add(this.cmdSalir);
            this.groupBox1.Controls.Add(this.cmdNuevo);
            this.groupBox1.Controls.Add(this.cmdGuardar);
            this.groupBox1.Controls.Add(this.cmbCodigoCajero);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 182);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtClave
            // 
            this.txtClave.Location = new System.Drawing.Point(108, 94);
            this.txtClave.Name = "txtClave";
            this.txtClave.PasswordChar = '*';
            this.txtClave.Size = new System.Drawing.Size(172, 21);
            this.txtClave.TabIndex = 11;
            // 
            // ultraLabel4
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel4.Appearance = appearance1;
            this.ultraLabel4.Location = new System.Drawing.Point(20, 100);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(80, 16);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "Clave";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(108, 72);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(172, 21);
            this.txtUsuario.TabIndex = 9;
            // 
            // ultraLabel3
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel3.Appearance = appearance2;
            this.ultraLabel3.Location = new System.Drawing.Point(20, 78);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(80, 16);
            this.ultraLabel3.TabIndex = 8;
            this.ultraLabel3.Text = "Usuario";
            // 
            // txtnombrecajero
            // 
            this.txtnombrecajero.Location = new System.Drawing.Point(108, 33);
            this.txtnombrecajero.Name = "txtnombrecajero";
            this.txtnombrecajero.Size = new System.Drawing.Size(368, 21);
            this.txtnombrecajero.TabIndex = 3;
            this.txtnombrecajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtnombrecajero_KeyDown);
            // 
            // chkInhabilitado
            // 
            this.chkInhabilitado.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkInhabilitado.Location = new System.Drawing.Point(41, 54);
            this.chkInhabilitado.Name = "chkInhabilitado";
            this.chkInhabilitado.Size = new System.Drawing.Size(80, 20);
            this.chkInhabilitado.TabIndex = 7;
            this.chkInhabilitado.Text = "Inhabilitado";
            // 
            // cmdSalir
            // 
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdSalir.Appearance = appearance3;
            this.cmdSalir.Location = new System.Drawing.Point(312, 136);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(120, 40);
            this.cmdSalir.TabIndex = 6;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // cmdNuevo
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdNuevo.Appearance = appearance4;
            this.cmdNuevo.Location = new System.Drawing.Point(192, 136);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(120, 40);
            this.cmdNuevo.TabIndex = 5;
            this.cmdNuevo.Text = "Nuevo";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            // 
            // cmdGuardar
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.cmdGuardar.Appearance = appearance5;
            this.cmdGuardar.Location = new System.Drawing.Point(72, 136);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(120, 40);
            this.cmdGuardar.TabIndex = 4;
            this.cmdGuardar.Text = "Guardar";
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // cmbCodigoCajero
            // 
            this.cmbCodigoCajero.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn2.Width = 350;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.cmbCodigoCajero.DisplayLayout.BandsSerializer.AddRange(new object[] {
            ultraGridBand1});
            this.cmbCodigoCajero.DisplayMember = "";
            this.cmbCodigoCajero.Location = new System.Drawing.Point(108, 11);
            this.cmbCodigoCajero.Name = "cmbCodigoCajero";
            this.cmbCodigoCajero.TabIndex = 2;
            this.cmbCodigoCajero.ValueMember = "";
            this.cmbCodigoCajero.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCodigoCajero_KeyDown);
            this.cmbCodigoCajero.Leave += new System.EventHandler(this.cmbCodigoCajero_Leave);
            // 
            // ultraLabel2
            // 
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance6;
            this.ultraLabel2.Location = new System.Drawing.Point(20, 37);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(80, 16);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Nombre";
            // 
            // ultraLabel1
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance7;
            this.ultraLabel1.Location = new System.Drawing.Point(20, 16);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(80, 16);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Codigo Cajero:";
            // 
            // frmMantenimientoEmisoresRecibos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(480, 182);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmMantenimientoEmisoresRecibos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mantenimiento Cajeros";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtClave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtnombrecajero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCodigoCajero)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each call builds a new DataTable of code, name and disabled flag for sSucursal and
        /// replaces the DataSource, so repeated calls refresh rather than append. The designer
        /// columns codigocajero, nombrecajero and inhabilitado bind to these result columns by
        /// name.
        /// </summary>
        private void CargarCajeros()
        {
            PgSqlCommand cmd_PgSQL = new PgSqlCommand("select codigocajero,nombrecajero,inhabilitado " +
                                                                " from public.cajeros where sucursal = :sucursal",pscConnection);
            cmd_PgSQL.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            PgSqlDataAdapter dsrecordset1 = new PgSqlDataAdapter(cmd_PgSQL);
            DataTable datat = new DataTable("dt1"); dsrecordset1.Fill(datat);
            cmbCodigoCajero.DataSource = datat;
        }

        private void cmbCodigoCajero_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter moves focus from code to name, and the name box's handler moves it on to the
            // disabled check.
            if (e.KeyCode == Keys.Enter) { txtnombrecajero.Focus(); }
        }

        private void txtnombrecajero_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter) {chkInhabilitado.Focus(); }
        }

        private void cmbCodigoCajero_Leave(object sender, System.EventArgs e)
        {
            // An empty code sends focus back to the combo and skips the lookup, so the user stays
            // on this field until a code is entered. Any non-empty text, even one not in the list,
            // goes on to CargarCajero.
            if(cmbCodigoCajero.Text == "") {cmbCodigoCajero.Focus();return;}
            CargarCajero();
        }

        /// <summary>
        /// Looks the cashier up by codigocajero alone, without the branch filter used for the list.
        /// When no row matches, Read returns false and the editors keep whatever they held before.
        /// The reader is closed before returning.
        /// </summary>
        private void CargarCajero()
        {
            PgSqlCommand cmd_PgSQL = new PgSqlCommand("select nombrecajero,inhabilitado,usuario,clave from public.cajeros where codigocajero = :codigocajero",pscConnection);
            // Trimming makes " 12 " and "12" look up the same row.
            cmd_PgSQL.Parameters.Add("codigocajero", PgSqlType.VarChar).Value = cmbCodigoCajero.Text.Trim();
            PgSqlDataReader csql = cmd_PgSQL.ExecuteReader ();
            if (csql.Read())
            {
                txtnombrecajero.Text = csql.GetString(0);
                chkInhabilitado.Checked = csql.GetBoolean(1);
                txtUsuario.Text = csql.GetString(2);
                txtClave.Text = csql.GetString(3);
            }
            csql.Close();
        }

        private void cmdSalir_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void cmdNuevo_Click(object sender, System.EventArgs e)
        {
            txtnombrecajero.Text = ""; cmbCodigoCajero.Text = ""; chkInhabilitado.Checked = false; CargarCajeros();cmbCodigoCajero.Focus();
        }

        private void cmdGuardar_Click(object sender, System.EventArgs e)
        {
            // With a blank code nothing is saved and the form is not reset.
            if(cmbCodigoCajero.Text.Trim() != "")
            {
                // Only updates existing rows. A code with no row changes nothing, so filas is 0
                // and the second message is shown.
                PgSqlCommand cmd_PgSQL = new PgSqlCommand("update public.cajeros set nombrecajero = :nombre, inhabilitado = :boo, usuario = :user, clave = :pwd where codigocajero = :codigo",pscConnection);
                cmd_PgSQL.Parameters.Add("nombre", PgSqlType.VarChar).Value = txtnombrecajero.Text.Trim();
                cmd_PgSQL.Parameters.Add("boo", PgSqlType.Boolean).Value = chkInhabilitado.Checked;
                cmd_PgSQL.Parameters.Add("codigo", PgSqlType.VarChar).Value = cmbCodigoCajero.Text.Trim();
                // The user name is stored trimmed and lowercased, so " ABC " is saved as "abc".
                cmd_PgSQL.Parameters.Add("user", PgSqlType.VarChar).Value = txtUsuario.Text.Trim().ToLower();
                cmd_PgSQL.Parameters.Add("pwd", PgSqlType.VarChar).Value = txtClave.Text.Trim();
                int filas = cmd_PgSQL.ExecuteNonQuery();
                if (filas > 0) { MessageBox.Show("Modificado Satisfactorio!!!!"); }
                else { MessageBox.Show("No existe el cajero " + cmbCodigoCajero.Text.Trim() + "; no se modificó nada."); }
                // Reuses the Nuevo handler to clear code, name and flag and to reload the combo,
                // so the list reflects the saved row.
                cmdNuevo_Click(sender,e);
            }
        }
    }
}
