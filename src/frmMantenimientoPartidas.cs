/*
 * Maintains accounting entries: a header (number, branch, date, type, concept, void flag) in the
 * top panel and the debit and credit lines in the embedded cPartida_Detalle control. Leaving the
 * number box picks the mode: a blank number starts a new entry, an existing number loads its
 * header and lines, and any other input resets the form. The detail control raises events when
 * totals balance, fail to balance or hit an error, and those handlers enable Guardar, Modificar or
 * Eliminar depending on whether a number is shown. Saving, modifying, deleting and auditing each
 * begin a transaction on the shared connection, call stored functions in the contabilidad schema,
 * commit, and then print or reset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Reportes;

namespace Galnelin.CuentasxCobrar
{
    public class frmMantenimientoPartidas : System.Windows.Forms.Form
    {
        /// <summary>
        /// Connection shared by every query here and handed to the detail control; each write
        /// action begins its transaction on it.
        /// </summary>
        private PgSqlConnection psConnection;
        /// <summary>
        /// User name passed to the permission check before deleting or auditing.
        /// </summary>
        private string sUser;
        /// <summary>
        /// Set only through SetearBotonAuditar; CargarPartida reads it to choose read-only loading,
        /// and cmdAuditar_Click writes its negation to the database.
        /// </summary>
        private Boolean auditada;
        /// <summary>
        /// Detail grid control; its balance, error and key events are wired in InitializeComponent
        /// and drive the button states.
        /// </summary>
        private cPartida_Detalle cDetallePartida;
        private Panel panel1;
        private GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFecha;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkNula;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtConcepto;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroPartida;
        private Panel panel2;
        private Infragistics.Win.Misc.UltraButton cmdGuardar;
        private Infragistics.Win.Misc.UltraButton cmdModificar;
        private Panel panel3;
        private System.ComponentModel.Container components;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbTipoPartida;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdEliminar;
        private Infragistics.Win.Misc.UltraButton cmdNuevo;
        private Infragistics.Win.Misc.UltraButton cmdAuditar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbSucursal;
        /// <summary>
        /// True only when the form is built with an entry number; successful save, modify and
        /// delete then set DialogResult to OK.
        /// </summary>
        private Boolean IsDialog;

        #region Constructor
        /// <summary>
        /// Review mode for a given entry: the number is filled in and locked, Nuevo is hidden and
        /// the audit button shown. SetearBotonAuditar must run before the final load because
        /// CargarPartida reads auditada. Example: pNumeroPartida 15 with pAuditada true gives the
        /// caption DesAuditar and a read-only load.
        /// </summary>
        public frmMantenimientoPartidas(PgSqlConnection pConnection, string pUser, string pSucursal, Int32 pNumeroPartida, Boolean pAuditada)
        {
            InitializeComponent();
            psConnection = pConnection;
            sUser = pUser;
            CargarTipoPartida();
            CargarSucursales();
            // The detail control gets its branch and connection before its branch and department
            // lists are loaded.
            this.cDetallePartida.partidadeventas = true;
            cDetallePartida.Sucursal = pSucursal;
            cDetallePartida.PgConnection = pConnection;
            cDetallePartida.CargarSucursales();
            cDetallePartida.CargarDepartamentos();
            this.cmdNuevo.Visible = false;

            this.txtNumeroPartida.Text = pNumeroPartida.ToString();
            this.txtNumeroPartida.Enabled = false;
            this.cmdAuditar.Visible = true;

            IsDialog = true;
            SetearBotonAuditar(pAuditada);

            // Calls the leave handler directly so the entry loads at once; an unknown number falls
            // through to cmdNuevo_Click, which clears and re-enables the number box.
            this.txtNumeroPartida_Leave(this, EventArgs.Empty);
        }

        /// <summary>
        /// Free-entry mode: Nuevo stays visible, the audit button keeps its hidden designer state,
        /// and IsDialog and auditada stay false, so any loaded entry is editable.
        /// </summary>
        public frmMantenimientoPartidas(PgSqlConnection pConnection, string pUser, string pSucursal)
        {
            InitializeComponent();
            psConnection = pConnection;
            sUser = pUser;
            CargarTipoPartida();
            CargarSucursales();
            cDetallePartida.partidadeventas = true;
            cDetallePartida.Sucursal = pSucursal;
            cDetallePartida.PgConnection = pConnection;
            this.cmdNuevo.Visible = true;
            cDetallePartida.CargarSucursales();
            cDetallePartida.CargarDepartamentos();
            this.txtNumeroPartida.Focus();
            this.txtNumeroPartida.SelectAll();
        }

        /// <summary>
        /// Fills the branch combo with active locations ordered by branch code.
        /// </summary>
        private void CargarSucursales()
        {
            PgSqlDataAdapter da = new PgSqlDataAdapter("select sucursal,descripcion from public.localidades where activa = true order by sucursal", psConnection);
            DataTable dt = new DataTable("dt1");
            da.Fill(dt);
            cmbSucursal.DataSource = dt;
        }

        /// <summary>
        /// The caption names the action the button will perform, so an audited entry offers
        /// DesAuditar; the flag is stored for later loads and for the toggle.
        /// </summary>
        private void SetearBotonAuditar(Boolean pAuditada)
        {
            if (pAuditada)
            {
                this.cmdAuditar.Text = "DesAuditar";
            }
            else
            {
                this.cmdAuditar.Text = "Auditar";
            }
            auditada = pAuditada;
        }

        /// <summary>
        /// Only the tipo_partida column is selected, although rows are sorted by description.
        /// </summary>
        private void CargarTipoPartida()
        {
            PgSqlDataAdapter da = new PgSqlDataAdapter("select tipo_partida from contabilidad.tipopartida order by descripcion",
                psConnection);

            DataTable dt = new DataTable("dt1");
            da.Fill(dt);
            cmbTipoPartida.DataSource = dt;
        }
        #endregion

        #region Dispose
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
        #endregion

        #region Designer
        /// <summary>
        /// Layout: the header group docks at the top, the button bar at the bottom and the detail
        /// control fills the rest. Guardar, Modificar and Eliminar start disabled until detail
        /// events or a load enable them, and the audit button starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMantenimientoPartidas));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNumeroPartida = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbTipoPartida = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.chkNula = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtConcepto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmbFecha = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdAuditar = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdEliminar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.cmdModificar = new Infragistics.Win.Misc.UltraButton();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cDetallePartida = new Galnelin.CuentasxCobrar.cPartida_Detalle();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPartida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoPartida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(582, 146);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txtNumeroPartida);
            this.groupBox1.Controls.Add(this.cmbSucursal);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Controls.Add(this.ultraLabel6);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.cmbTipoPartida);
            this.groupBox1.Controls.Add(this.ultraLabel4);
            this.groupBox1.Controls.Add(this.ultraLabel3);
            this.groupBox1.Controls.Add(this.ultraLabel5);
            this.groupBox1.Controls.Add(this.chkNula);
            this.groupBox1.Controls.Add(this.txtConcepto);
            this.groupBox1.Controls.Add(this.cmbFecha);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(567, 137);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Encabezado";
            // 
            // txtNumeroPartida
            // 
            this.txtNumeroPartida.Location = new System.Drawing.Point(85, 19);
            this.txtNumeroPartida.Name = "txtNumeroPartida";
            this.txtNumeroPartida.Size = new System.Drawing.Size(112, 21);
            this.txtNumeroPartida.TabIndex = 9;
            this.txtNumeroPartida.ValueChanged += new System.EventHandler(this.txtNumeroPartida_ValueChanged);
            this.txtNumeroPartida.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroPartida_KeyDown);
            this.txtNumeroPartida.Leave += new System.EventHandler(this.txtNumeroPartida_Leave);
            // 
            // cmbSucursal
            // 
            this.cmbSucursal.CheckedListSettings.CheckStateMember = "";
            this.cmbSucursal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbSucursal.Location = new System.Drawing.Point(85, 43);
            this.cmbSucursal.Name = "cmbSucursal";
            this.cmbSucursal.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbSucursal.Size = new System.Drawing.Size(112, 22);
            this.cmbSucursal.TabIndex = 13;
            this.cmbSucursal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSucursal_KeyDown);
            // 
            // ultraLabel1
            // 
            appearance1.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(19, 95);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Concepto:";
            // 
            // ultraLabel6
            // 
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance2;
            this.ultraLabel6.Location = new System.Drawing.Point(24, 47);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel6.TabIndex = 12;
            this.ultraLabel6.Text = "Sucursal:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Location = new System.Drawing.Point(365, 72);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(84, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Tipo de Partida:";
            // 
            // cmbTipoPartida
            // 
            this.cmbTipoPartida.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbTipoPartida.CheckedListSettings.CheckStateMember = "";
            this.cmbTipoPartida.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbTipoPartida.Location = new System.Drawing.Point(460, 67);
            this.cmbTipoPartida.Name = "cmbTipoPartida";
            this.cmbTipoPartida.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbTipoPartida.Size = new System.Drawing.Size(93, 22);
            this.cmbTipoPartida.TabIndex = 11;
            this.cmbTipoPartida.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTipoPartida_KeyDown);
            // 
            // ultraLabel4
            // 
            appearance4.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance4;
            this.ultraLabel4.Location = new System.Drawing.Point(36, 71);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(39, 14);
            this.ultraLabel4.TabIndex = 3;
            this.ultraLabel4.Text = "Fecha:";
            // 
            // ultraLabel3
            // 
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance5.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.Location = new System.Drawing.Point(75, 115);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(413, 14);
            this.ultraLabel3.TabIndex = 10;
            this.ultraLabel3.Text = "NOTA: Para crear una nueva partida deje el campo Numero de Partida en Blanco";
            // 
            // ultraLabel5
            // 
            appearance6.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance6;
            this.ultraLabel5.Location = new System.Drawing.Point(14, 23);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel5.TabIndex = 4;
            this.ultraLabel5.Text = "No.Partida:";
            // 
            // chkNula
            // 
            this.chkNula.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkNula.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkNula.Enabled = false;
            this.chkNula.Location = new System.Drawing.Point(385, 46);
            this.chkNula.Name = "chkNula";
            this.chkNula.Size = new System.Drawing.Size(88, 24);
            this.chkNula.TabIndex = 6;
            this.chkNula.Text = "Partida Nula:";
            // 
            // txtConcepto
            // 
            this.txtConcepto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConcepto.Location = new System.Drawing.Point(85, 91);
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Size = new System.Drawing.Size(468, 21);
            this.txtConcepto.TabIndex = 8;
            this.txtConcepto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConcepto_KeyDown);
            // 
            // cmbFecha
            // 
            this.cmbFecha.DateButtons.Add(dateButton1);
            this.cmbFecha.Location = new System.Drawing.Point(85, 67);
            this.cmbFecha.Name = "cmbFecha";
            this.cmbFecha.NonAutoSizeHeight = 23;
            this.cmbFecha.Size = new System.Drawing.Size(112, 21);
            this.cmbFecha.TabIndex = 5;
            this.cmbFecha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFecha_KeyDown);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.cmdAuditar);
            this.panel2.Controls.Add(this.cmdNuevo);
            this.panel2.Controls.Add(this.cmdEliminar);
            this.panel2.Controls.Add(this.cmdSalir);
            this.panel2.Controls.Add(this.cmdModificar);
            this.panel2.Controls.Add(this.cmdGuardar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 393);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(582, 50);
            this.panel2.TabIndex = 1;
            // 
            // cmdAuditar
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.Image = ((object)(resources.GetObject("appearance19.Image")));
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdAuditar.Appearance = appearance7;
            this.cmdAuditar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdAuditar.Location = new System.Drawing.Point(272, 6);
            this.cmdAuditar.Name = "cmdAuditar";
            this.cmdAuditar.Size = new System.Drawing.Size(88, 40);
            this.cmdAuditar.TabIndex = 10;
            this.cmdAuditar.Text = "Auditar";
            this.cmdAuditar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdAuditar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdAuditar.Visible = false;
            this.cmdAuditar.Click += new System.EventHandler(this.cmdAuditar_Click);
            // 
            // cmdNuevo
            // 
            this.cmdNuevo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.Image = ((object)(resources.GetObject("appearance20.Image")));
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance8.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdNuevo.Appearance = appearance8;
            this.cmdNuevo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdNuevo.Location = new System.Drawing.Point(407, 6);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(88, 40);
            this.cmdNuevo.TabIndex = 9;
            this.cmdNuevo.Text = "Nuevo";
            this.cmdNuevo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdNuevo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            // 
            // cmdEliminar
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.Image = ((object)(resources.GetObject("appearance21.Image")));
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance9.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdEliminar.Appearance = appearance9;
            this.cmdEliminar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdEliminar.Enabled = false;
            this.cmdEliminar.Location = new System.Drawing.Point(184, 6);
            this.cmdEliminar.Name = "cmdEliminar";
            this.cmdEliminar.Size = new System.Drawing.Size(88, 40);
            this.cmdEliminar.TabIndex = 8;
            this.cmdEliminar.Text = "Eliminar";
            this.cmdEliminar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdEliminar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdEliminar.Click += new System.EventHandler(this.cmdEliminar_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColor2 = System.Drawing.SystemColors.Control;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.Image = ((object)(resources.GetObject("appearance22.Image")));
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance10.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdSalir.Appearance = appearance10;
            this.cmdSalir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdSalir.Location = new System.Drawing.Point(495, 6);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(80, 40);
            this.cmdSalir.TabIndex = 6;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdSalir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // cmdModificar
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.Image = ((object)(resources.GetObject("appearance23.Image")));
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance11.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdModificar.Appearance = appearance11;
            this.cmdModificar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdModificar.Enabled = false;
            this.cmdModificar.Location = new System.Drawing.Point(96, 6);
            this.cmdModificar.Name = "cmdModificar";
            this.cmdModificar.Size = new System.Drawing.Size(88, 40);
            this.cmdModificar.TabIndex = 1;
            this.cmdModificar.Text = "Modificar";
            this.cmdModificar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdModificar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdModificar.Click += new System.EventHandler(this.cmdModificar_Click);
            // 
            // cmdGuardar
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.Image = ((object)(resources.GetObject("appearance24.Image")));
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdGuardar.Appearance = appearance12;
            this.cmdGuardar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            this.cmdGuardar.Enabled = false;
            this.cmdGuardar.Location = new System.Drawing.Point(8, 6);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(88, 40);
            this.cmdGuardar.TabIndex = 0;
            this.cmdGuardar.Text = "Guardar";
            this.cmdGuardar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdGuardar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cDetallePartida);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 146);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(582, 247);
            this.panel3.TabIndex = 2;
            // 
            // cDetallePartida
            // 
            this.cDetallePartida.CambioPXE = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetallePartida.CodigoBanco = 0;
            this.cDetallePartida.CodigoMoneda = ((Int16)(0));
            this.cDetallePartida.ComisionDesde = new System.DateTime(((long)(0)));
            this.cDetallePartida.ComisionHasta = new System.DateTime(((long)(0)));
            this.cDetallePartida.ComportamientoActual = Galnelin.CuentasxCobrar.cPartida_Detalle.ComportamientoControlPartida.Inicial;
            this.cDetallePartida.Departamento = ((Int16)(0));
            this.cDetallePartida.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetallePartida.Fecha = new System.DateTime(((long)(0)));
            this.cDetallePartida.Location = new System.Drawing.Point(0, 0);
            this.cDetallePartida.MontoDocumento = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetallePartida.Name = "cDetallePartida";
            this.cDetallePartida.NumeroCuentaBancaria = null;
            this.cDetallePartida.NumeroDeCheque = null;
            this.cDetallePartida.NumeroPartida = 0;
            this.cDetallePartida.PgConnection = null;
            this.cDetallePartida.Size = new System.Drawing.Size(582, 247);
            this.cDetallePartida.Sucursal = null;
            this.cDetallePartida.TabIndex = 0;
            this.cDetallePartida.TipoTransaccion = 0;
            this.cDetallePartida.eGridKeyDown += new Galnelin.CuentasxCobrar.cPartida_Detalle.GridKeyDown(this.cDetallePartida_eGridKeyDown);
            this.cDetallePartida.eTotalPartidaCuadran += new Galnelin.CuentasxCobrar.cPartida_Detalle.TotalesPartidaCuadran(this.cDetallePartida_eTotalPartidaCuadran);
            this.cDetallePartida.eTotalPartidaNoCuadran += new Galnelin.CuentasxCobrar.cPartida_Detalle.TotalesNoPartidaCuadran(this.cDetallePartida_eTotalPartidaNoCuadran);
            this.cDetallePartida.eError += new Galnelin.CuentasxCobrar.cPartida_Detalle.Error(this.cDetallePartida_eError);
            // 
            // frmMantenimientoPartidas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(582, 443);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmMantenimientoPartidas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ingreso y Modificacion de un Asiento Contable";
            this.Activated += new System.EventHandler(this.frmMantenimientoPartidas_Activated);
            this.Load += new System.EventHandler(this.frmMantenimientoPartidas_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPartida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoPartida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Enter moves through the header in order: number, branch, date, type, concept, then the
        /// detail grid.
        /// </summary>
        private void txtNumeroPartida_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                cmbSucursal.Focus();
        }
        /// <summary>
        /// Enter on the date moves on to the entry type.
        /// </summary>
        private void cmbFecha_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                cmbTipoPartida.Focus();
        }
        /// <summary>
        /// Enter on the type moves on to the concept.
        /// </summary>
        private void cmbTipoPartida_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                txtConcepto.Focus();
        }
        /// <summary>
        /// Enter on the concept hands focus to the detail control.
        /// </summary>
        private void txtConcepto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                cDetallePartida.Focus();

        }
        /// <summary>
        /// Runs when focus leaves the number box, and also directly from the dialog constructor.
        /// Example: "" starts a new entry, "42" loads entry 42 if it exists, and "abc" or a missing
        /// "999" clears the form.
        /// </summary>
        private void txtNumeroPartida_Leave(object sender, System.EventArgs e)
        {

            if (txtNumeroPartida.Text == "")
            {
                // The return keeps blank text from reaching the parse below.
                this.CrearNuevoAsientoContable();
                return;
            }

            // Non-blank text that does not parse as Int32 is treated like an unknown number.
            // An unknown number resets the form to a blank entry and gives focus back to the
            // number box.
            Int32 numero;
            // Short-circuit evaluation means the existence query runs only for text that parses.
            if (Int32.TryParse(txtNumeroPartida.Text, out numero) && NumeroPartidaExiste(numero))
            {
                CargarPartida(numero);
            }
            else
            {
                cmdNuevo_Click(sender, e);
            }
        }
        /// <summary>
        /// Locks the number box while it is still blank; the detail events read that blank text as
        /// new-entry mode and enable only Guardar. Only the branch is cleared here; the date, type
        /// and concept keep their current values.
        /// </summary>
        private void CrearNuevoAsientoContable()
        {
            txtNumeroPartida.Enabled = false;

            this.cmbSucursal.Value = DBNull.Value;
            cDetallePartida.Enabled = true;
            cmbSucursal.Enabled = true;
            cmbTipoPartida.Enabled = true;
            cmbFecha.Enabled = true;
            cDetallePartida.PgConnection = psConnection;
            cDetallePartida.partidadeventas = true;
            cmbFecha.Focus();
        }
        /// <summary>
        /// Both branches run the same load sequence; the unaudited branch unlocks editing and
        /// enables Modificar, while the audited branch disables every editing control and the save,
        /// modify and delete buttons. CargarEncabezadoPartida must come first, because the detail
        /// control's branch is read from cmbSucursal after the header fills it. The currency code
        /// is fixed at 1.
        /// </summary>
        private void CargarPartida(Int32 NumeroPartida)
        {
            if (!auditada)
            {
                txtNumeroPartida.Enabled = false;
                cDetallePartida.Enabled = true;
                txtConcepto.Enabled = true;

                cmbSucursal.Enabled = true;
                cmbTipoPartida.Enabled = true;
                cmbFecha.Enabled = true;

                CargarEncabezadoPartida(NumeroPartida);
                cDetallePartida.Sucursal = cmbSucursal.Value.ToString();
                cDetallePartida.CargarSucursales();
                cDetallePartida.CargarDepartamentos();

                cDetallePartida.partidadeventas = true;
                cDetallePartida.NumeroPartida = NumeroPartida;
                cDetallePartida.PgConnection = psConnection;
                cDetallePartida.CodigoMoneda = 1;
                cDetallePartida.CargarPartidaDetalle();
                // Grid events are switched back on only in the editable branch.
                this.cDetallePartida.grDetalle.EventManager.AllEventsEnabled = true;

                // Modificar is enabled straight after loading; later balance or error events from
                // the detail control may disable it again.
                cmdModificar.Enabled = true;
            }
            else
            {
                CargarEncabezadoPartida(NumeroPartida);
                cDetallePartida.Sucursal = cmbSucursal.Value.ToString();
                cDetallePartida.CargarSucursales();
                cDetallePartida.CargarDepartamentos();

                cDetallePartida.partidadeventas = true;
                cDetallePartida.NumeroPartida = NumeroPartida;
                cDetallePartida.PgConnection = psConnection;
                cDetallePartida.CodigoMoneda = 1;
                cDetallePartida.CargarPartidaDetalle();
                cmdGuardar.Enabled = false;
                txtConcepto.Enabled = false;
                cmdModificar.Enabled = false;
                cmdEliminar.Enabled = false;
                cmbSucursal.Enabled = false;
                cmbTipoPartida.Enabled = false;
                cmbFecha.Enabled = false;
                cDetallePartida.Enabled = false;
            }
        }
        /// <summary>
        /// Reads one header row; the indexes 0 to 4 follow the order of the select list. The reader
        /// is closed before any other command uses the connection.
        /// </summary>
        private void CargarEncabezadoPartida(Int32 NumeroPartida)
        {
            PgSqlCommand cmd = new PgSqlCommand("select tipo_partida,concepto,nula,fecha,sucursal from contabilidad.partida where numeropartida = :numeropartida", psConnection);
            cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
            PgSqlDataReader pgDataReader = cmd.ExecuteReader();
            // Reached only from CargarPartida, after NumeroPartidaExiste has found the row.
            pgDataReader.Read();
            this.cmbTipoPartida.Value = pgDataReader.GetString(0);
            this.txtConcepto.Text = pgDataReader.GetString(1);
            chkNula.Checked = pgDataReader.GetBoolean(2);
            cmbFecha.Value = pgDataReader.GetDateTime(3);
            cmbSucursal.Value = pgDataReader.GetString(4);
            pgDataReader.Close();
        }
        /// <summary>
        /// ExecuteScalar gives null when no row matches, which maps to false.
        /// </summary>
        private Boolean NumeroPartidaExiste(Int32 NumeroPartida)
        {
            PgSqlCommand cmd = new PgSqlCommand("select numeropartida from contabilidad.partida where numeropartida = :numeropartida", psConnection);
            cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
            if (cmd.ExecuteScalar() != null)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Resets to a blank entry. It is also called after every successful save, modify and
        /// delete, and when an unknown number is entered. The empty number text makes the next
        /// leave start a new entry, and the detail events read it as new-entry mode.
        /// </summary>
        private void cmdNuevo_Click(object sender, System.EventArgs e)
        {
            cmdGuardar.Enabled = false;
            cmdModificar.Enabled = false;
            cmdEliminar.Enabled = false;
            cDetallePartida.Enabled = false;

            txtNumeroPartida.Text = "";

            cmbSucursal.Value = DBNull.Value;
            cmbTipoPartida.Value = DBNull.Value;

            txtConcepto.Value = DBNull.Value;
            chkNula.Checked = false;

            // Limpiar empties the detail control before the number box is re-enabled.
            cDetallePartida.Limpiar();

            txtNumeroPartida.Enabled = true;
            txtNumeroPartida.Focus();
        }
        /// <summary>
        /// Balanced totals: an existing entry may be modified or deleted, and a blank number may
        /// only be saved.
        /// </summary>
        private void cDetallePartida_eTotalPartidaCuadran()
        {
            if (txtNumeroPartida.Text != "")
            {
                cmdModificar.Enabled = true;
                cmdGuardar.Enabled = false;
                cmdEliminar.Enabled = true;
            }
            else
            {
                cmdGuardar.Enabled = true;
                cmdModificar.Enabled = false;
                cmdEliminar.Enabled = false;
            }
        }
        private void frmMantenimientoPartidas_Load(object sender, System.EventArgs e)
        {
            txtNumeroPartida.Focus();
        }
        /// <summary>
        /// Unbalanced totals block saving and modifying; an existing entry can still be deleted.
        /// </summary>
        private void cDetallePartida_eTotalPartidaNoCuadran()
        {
            if (txtNumeroPartida.Text != "")
            {
                cmdModificar.Enabled = false;
                cmdGuardar.Enabled = false;
                cmdEliminar.Enabled = true;
            }
            else
            {
                cmdGuardar.Enabled = false;
                cmdModificar.Enabled = false;
                cmdEliminar.Enabled = false;
            }
        }
        /// <summary>
        /// A detail error is handled the same way as unbalanced totals.
        /// </summary>
        private void cDetallePartida_eError()
        {
            if (txtNumeroPartida.Text != "")
            {
                cmdModificar.Enabled = false;
                cmdGuardar.Enabled = false;
                cmdEliminar.Enabled = true;
            }
            else
            {
                cmdGuardar.Enabled = false;
                cmdModificar.Enabled = false;
                cmdEliminar.Enabled = false;
            }
        }
        /// <summary>
        /// When the detail control reports a grid key, focus jumps to the action for the current
        /// mode.
        /// </summary>
        private void cDetallePartida_eGridKeyDown()
        {
            if (txtNumeroPartida.Text != "")
                cmdModificar.Focus();
            else
                cmdGuardar.Focus();
        }
        /// <summary>
        /// Type, concept and branch are required before posting; the date is not checked here.
        /// </summary>
        private void cmdGuardar_Click(object sender, System.EventArgs e)
        {
            if (cmbTipoPartida.Value == DBNull.Value || txtConcepto.Text == "" || cmbSucursal.Text == "")
            {
                MessageBox.Show("Faltan datos del encabezado de la partida");
                return;
            }

            if (MessageBox.Show("Esta seguro de Postear el siguiente asiento contable?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // confirmada separates a failure before the commit, which rolls back, from one after
            // it, during printing or reset, when the transaction is already committed.
            PgSqlTransaction Trans = psConnection.BeginTransaction();
            Boolean confirmada = false;
            try
            {
                // The header and all detail lines are written inside the one transaction.
                Int32 NumeroPartida = GuardarPartidaContable();
                Trans.Commit();
                confirmada = true;
                MessageBox.Show("Transaccion Realizada Satisfactoriamente!\nSe ha credo la Partida No." + NumeroPartida);
                // Printing opens a modal report and runs after the commit, so an error here takes
                // the already-committed branch below.
                ImprimirPartida(NumeroPartida);

                if (IsDialog)
                {
                    // Setting DialogResult on a form shown modally closes it once this handler
                    // returns.
                    this.DialogResult = DialogResult.OK;
                }
                cmdNuevo_Click(sender, e);
            }
            catch (Exception ex)
            {
                if (!confirmada)
                {
                    MessageBox.Show("Un error ocurrio al salvar! " + ex.Message + ex.Source + ex.StackTrace);
                    Trans.Rollback();
                }
                else
                {
                    MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// The number returned by sp_insert_partida is reused for every grid row. Example: the
        /// insert returns 120 and the grid holds three rows, so sp_insert_partidadetalle runs three
        /// times with 120. The cell keys must match the grid's column keys exactly, capitalisation
        /// included.
        /// </summary>
        private Int32 GuardarPartidaContable()
        {
            PgSqlCommand cmdEncabezado = new PgSqlCommand("select * from contabilidad.sp_insert_partida( :fecha, :concepto, :tipopartida, :sucursal)", psConnection);
            cmdEncabezado.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            cmdEncabezado.Parameters.Add("concepto", PgSqlType.VarChar).Value = txtConcepto.Text.Trim();
            cmdEncabezado.Parameters.Add("tipopartida", PgSqlType.VarChar).Value = cmbTipoPartida.Value;
            cmdEncabezado.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;

            // ExecuteScalar gives the first column of the function's result, converted to the new
            // entry number.
            Int32 NumeroPartida = Convert.ToInt32(cmdEncabezado.ExecuteScalar());

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ug in cDetallePartida.grDetalle.Rows)
            {
                PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.sp_insert_partidadetalle( :numeropartida, :codigocuenta, :debe, :haber,:sucursal,:depto,:excenta)", psConnection);

                cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
                cmd.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = ug.Cells["codigocuenta"].Value.ToString().Trim();
                cmd.Parameters.Add("debe", PgSqlType.Numeric).Value = ug.Cells["debe"].Value;
                cmd.Parameters.Add("haber", PgSqlType.Numeric).Value = ug.Cells["haber"].Value;
                cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = ug.Cells["Sucursal"].Value.ToString().Trim();
                cmd.Parameters.Add("depto", PgSqlType.Int).Value = ug.Cells["Depto"].Value;
                cmd.Parameters.Add("excenta", PgSqlType.Boolean).Value = ug.Cells["Excenta"].Value;
                cmd.ExecuteScalar();
            }
            return NumeroPartida;
        }
        /// <summary>
        /// Modifying rewrites the whole entry inside one transaction: the header is updated, the
        /// stored lines for the number are deleted, then the current grid rows are inserted again.
        /// </summary>
        private void cmdModificar_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Esta seguro de Modificar el Asiento Contable?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            PgSqlTransaction Trans = psConnection.BeginTransaction();
            Boolean confirmada = false;
            try
            {
                ActualizarEncabezado();
                BorrarDetallePartida();
                GuardarNuevoDetallePartida();

                Trans.Commit();
                confirmada = true;
                MessageBox.Show("Partida Modificada Satisfactoriamente!");
                // The number box value is passed as an object; ImprimirPartida converts it.
                ImprimirPartida(txtNumeroPartida.Value);

                if (IsDialog)
                {
                    this.DialogResult = DialogResult.OK;
                }
                cmdNuevo_Click(sender, e);
            }
            catch (Exception ex)
            {
                // Rollback runs only if the commit was not reached; the error message is shown in
                // either case.
                if (!confirmada) Trans.Rollback();
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }
        }
        /// <summary>
        /// Builds the entry report for the number and shows it modally, so the calling handler
        /// waits until it is closed.
        /// </summary>
        private void ImprimirPartida(Object numeropartida)
        {
            frmReporteador frm = new frmReporteador(new RptPartidaVenta(psConnection, Convert.ToInt32(numeropartida), 1, ""));
            frm.ShowDialog();
        }
        /// <summary>
        /// The entry number comes from the text box, and the other values are bound the same way as
        /// in GuardarPartidaContable.
        /// </summary>
        private void ActualizarEncabezado()
        {
            PgSqlCommand cmdEncabezado = new PgSqlCommand("select * from contabilidad.sp_update_partida(:numeropartida, :fecha, :concepto, :tipopartida,:sucursal)", psConnection);
            cmdEncabezado.Parameters.Add("numeropartida", PgSqlType.Int).Value = Convert.ToInt32(txtNumeroPartida.Text);
            cmdEncabezado.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            cmdEncabezado.Parameters.Add("concepto", PgSqlType.VarChar).Value = txtConcepto.Text.Trim();
            cmdEncabezado.Parameters.Add("tipopartida", PgSqlType.VarChar).Value = cmbTipoPartida.Value;
            cmdEncabezado.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;
            cmdEncabezado.ExecuteNonQuery();
        }
        /// <summary>
        /// Removes every detail line stored under the number in the text box.
        /// </summary>
        private void BorrarDetallePartida()
        {
            PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.sp_delete_partidadetalle(:numeropartida)", psConnection);
            cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = Convert.ToInt32(txtNumeroPartida.Text);
            cmd.ExecuteScalar();
        }
        /// <summary>
        /// Same per-row insert as GuardarPartidaContable, but the number comes from the text box
        /// and not from a fresh header insert.
        /// </summary>
        private void GuardarNuevoDetallePartida()
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow ug in cDetallePartida.grDetalle.Rows)
            {
                PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.sp_insert_partidadetalle( :numeropartida, :codigocuenta, :debe, :haber,:sucursal,:depto,:excenta)", psConnection);

                cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = Convert.ToInt32(txtNumeroPartida.Value);
                cmd.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = ug.Cells["codigocuenta"].Value.ToString().Trim();
                cmd.Parameters.Add("debe", PgSqlType.Numeric).Value = ug.Cells["debe"].Value;
                cmd.Parameters.Add("haber", PgSqlType.Numeric).Value = ug.Cells["haber"].Value;
                cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = ug.Cells["Sucursal"].Value.ToString().Trim();
                cmd.Parameters.Add("depto", PgSqlType.Int).Value = ug.Cells["Depto"].Value;
                cmd.Parameters.Add("excenta", PgSqlType.Boolean).Value = ug.Cells["Excenta"].Value;
                cmd.ExecuteScalar();
            }
        }
        /// <summary>
        /// Close goes through the normal form closing and Dispose path.
        /// </summary>
        private void cmdSalir_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Every time the form becomes active, including after a modal report closes, focus returns
        /// to the number box.
        /// </summary>
        private void frmMantenimientoPartidas_Activated(object sender, System.EventArgs e)
        {
            txtNumeroPartida.Focus();
        }
        /// <summary>
        /// The permission check runs inside the try, so any exception it raises rolls back the
        /// transaction begun just before.
        /// </summary>
        private void cmdEliminar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Esta seguro de Eliminar el Asiento Contable?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            PgSqlTransaction Trans = psConnection.BeginTransaction();
            try
            {
                // The same permission flag set is used by cmdAuditar_Click.
                string strPermisos = ValidacionFormulario.Permisos(true, true, true, false, false, false, false, false);
                ValidacionFormulario.ValidarPermisos(psConnection, sUser, strPermisos);
                
                BorrarAsientoCotable(Convert.ToInt32(txtNumeroPartida.Text));

                Trans.Commit();
                MessageBox.Show("Partida Modificada Satisfactoriamente!");

                if (IsDialog)
                {
                    this.DialogResult = DialogResult.OK;
                }
                cmdNuevo_Click(sender, e);
            }
            catch (Exception ex)
            {
                Trans.Rollback();
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }
        }
        /// <summary>
        /// The entry is deleted by number through sp_delete_partida inside the caller's
        /// transaction.
        /// </summary>
        private void BorrarAsientoCotable(Int32 NumeroPartida)
        {
            PgSqlCommand cmdEncabezado = new PgSqlCommand("select * from contabilidad.sp_delete_partida(:numeropartida)", psConnection);
            cmdEncabezado.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
            cmdEncabezado.ExecuteNonQuery();
        }
        /// <summary>
        /// Toggles the audit flag by writing the negation of auditada. Example: auditada false
        /// stores true and shows "Partida Auditada!". The confirmation text reuses the button
        /// caption. The inner try handles a failed update, the outer one a failed permission check.
        /// DialogResult is set whatever the mode, but the button is shown only in the dialog
        /// constructor.
        /// </summary>
        private void cmdAuditar_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Esta seguro de " + cmdAuditar.Text.Trim() + " el Asiento Contable?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            PgSqlTransaction Trans = psConnection.BeginTransaction();
            try
            {
                string strPermisos = ValidacionFormulario.Permisos(true, true, true, false, false, false, false, false);
                ValidacionFormulario.ValidarPermisos(psConnection, sUser, strPermisos);
                
                PgSqlCommand cmdEncabezado = new PgSqlCommand("update contabilidad.partida set partidaauditada = :aud where numeropartida = :numeropartida", psConnection);
                cmdEncabezado.Parameters.Add("numeropartida", PgSqlType.Int).Value = Convert.ToInt32(txtNumeroPartida.Text);
                cmdEncabezado.Parameters.Add("aud", PgSqlType.Boolean).Value = !auditada;

                try
                {
                    cmdEncabezado.ExecuteScalar();
                    Trans.Commit();
                    if (!auditada)
                    {
                        MessageBox.Show("Partida Auditada!");
                    }
                    else
                    {
                        MessageBox.Show("Partida DesAuditada!");
                    }
                    this.DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    Trans.Rollback();
                    MessageBox.Show(ex.Message + ex.Source);
                }
            }
            catch (Exception ex)
            {
                Trans.Rollback();
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }
        }
        /// <summary>
        /// Enter on the branch moves on to the date.
        /// </summary>
        private void cmbSucursal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                cmbFecha.Focus();
        }

        private void txtNumeroPartida_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
