using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.Misc;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    public class frmCrearChequeras : System.Windows.Forms.Form
    {
        private Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox logobanco;
        private Infragistics.Win.Misc.UltraLabel lblNombreBanco;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtaNombreDe;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco;
        private Infragistics.Win.Misc.UltraButton cmdCancelar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton cmdNuevo;
        private Infragistics.Win.Misc.UltraButton cmdGuardar;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtDesde;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtHasta;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.ComponentModel.Container components = null;

        private PgSqlConnection psConnection;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTab;
        private Panel panelarriba;
        private Panel panelabajo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraCombo txtNumeroCuenta;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox imagennada;

        private string sSucursal;
        public frmCrearChequeras(Devart.Data.PostgreSql.PgSqlConnection pConnection, string psSucursal)
        {
            InitializeComponent();
            psConnection = pConnection;
            sSucursal = psSucursal;
            CargarBancos();
            CargarCuentas();

        }
        #region Codigo Automatico de Windows Forms

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>      
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
                base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCrearChequeras));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 2);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion", 1);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelabajo = new System.Windows.Forms.Panel();
            this.cmdGuardar = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtNumeroCuenta = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.txtHasta = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtDesde = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBanco = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtaNombreDe = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.panelarriba = new System.Windows.Forms.Panel();
            this.logobanco = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblNombreBanco = new Infragistics.Win.Misc.UltraLabel();
            this.imagennada = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.panelabajo.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtaNombreDe)).BeginInit();
            this.panelarriba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panelabajo);
            this.ultraTabPageControl1.Controls.Add(this.panel2);
            this.ultraTabPageControl1.Controls.Add(this.panelarriba);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(532, 228);
            // 
            // panelabajo
            // 
            this.panelabajo.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelabajo.Controls.Add(this.cmdGuardar);
            this.panelabajo.Controls.Add(this.cmdNuevo);
            this.panelabajo.Controls.Add(this.cmdCancelar);
            this.panelabajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelabajo.Location = new System.Drawing.Point(0, 188);
            this.panelabajo.Name = "panelabajo";
            this.panelabajo.Size = new System.Drawing.Size(532, 40);
            this.panelabajo.TabIndex = 2;
            // 
            // cmdGuardar
            // 
            this.cmdGuardar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdGuardar.Appearance = appearance1;
            this.cmdGuardar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdGuardar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ButtonToggleButton;
            this.cmdGuardar.FlatMode = true;
            this.cmdGuardar.Location = new System.Drawing.Point(220, 2);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(104, 37);
            this.cmdGuardar.SupportThemes = false;
            this.cmdGuardar.TabIndex = 4;
            this.cmdGuardar.Text = "Guardar";
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // cmdNuevo
            // 
            this.cmdNuevo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdNuevo.Appearance = appearance2;
            this.cmdNuevo.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNuevo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ButtonToggleButton;
            this.cmdNuevo.FlatMode = true;
            this.cmdNuevo.Location = new System.Drawing.Point(324, 2);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(104, 37);
            this.cmdNuevo.SupportThemes = false;
            this.cmdNuevo.TabIndex = 3;
            this.cmdNuevo.Text = "Nueva";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCancelar.Appearance = appearance3;
            this.cmdCancelar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancelar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ButtonToggleButton;
            this.cmdCancelar.FlatMode = true;
            this.cmdCancelar.Location = new System.Drawing.Point(428, 2);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(104, 37);
            this.cmdCancelar.SupportThemes = false;
            this.cmdCancelar.TabIndex = 2;
            this.cmdCancelar.Text = "Salir";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtNumeroCuenta);
            this.panel2.Controls.Add(this.ultraLabel15);
            this.panel2.Controls.Add(this.ultraLabel6);
            this.panel2.Controls.Add(this.ultraLabel3);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Controls.Add(this.txtHasta);
            this.panel2.Controls.Add(this.txtDesde);
            this.panel2.Controls.Add(this.ultraLabel1);
            this.panel2.Controls.Add(this.cmbBanco);
            this.panel2.Controls.Add(this.txtaNombreDe);
            this.panel2.Controls.Add(this.ultraLabel8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 56);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(532, 172);
            this.panel2.TabIndex = 3;
            // 
            // txtNumeroCuenta
            // 
            this.txtNumeroCuenta.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Width = 250;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3});
            this.txtNumeroCuenta.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.txtNumeroCuenta.DisplayMember = "";
            this.txtNumeroCuenta.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.txtNumeroCuenta.Location = new System.Drawing.Point(144, 32);
            this.txtNumeroCuenta.Name = "txtNumeroCuenta";
            this.txtNumeroCuenta.Size = new System.Drawing.Size(168, 21);
            this.txtNumeroCuenta.TabIndex = 48;
            this.txtNumeroCuenta.ValueMember = "";
            this.txtNumeroCuenta.Leave += new System.EventHandler(this.txtNumeroCuenta_Leave);
            this.txtNumeroCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroCuenta_KeyDown);
            // 
            // ultraLabel15
            // 
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ultraLabel15.Appearance = appearance4;
            this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel15.Location = new System.Drawing.Point(320, 34);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(118, 16);
            this.ultraLabel15.TabIndex = 47;
            this.ultraLabel15.Text = "F2 para Buscar";
            // 
            // ultraLabel6
            // 
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel6.Appearance = appearance5;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(24, 34);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(116, 16);
            this.ultraLabel6.TabIndex = 46;
            this.ultraLabel6.Text = "Cuenta Bancaria:";
            // 
            // ultraLabel3
            // 
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel3.Appearance = appearance6;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(204, 84);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(38, 14);
            this.ultraLabel3.TabIndex = 45;
            this.ultraLabel3.Text = "Desde";
            // 
            // ultraLabel2
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance7;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(345, 84);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel2.TabIndex = 44;
            this.ultraLabel2.Text = "Hasta";
            // 
            // txtHasta
            // 
            this.txtHasta.Location = new System.Drawing.Point(384, 81);
            this.txtHasta.MinValue = 0;
            this.txtHasta.Name = "txtHasta";
            this.txtHasta.PromptChar = ' ';
            this.txtHasta.Size = new System.Drawing.Size(100, 21);
            this.txtHasta.TabIndex = 43;
            this.txtHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHasta_KeyDown);
            // 
            // txtDesde
            // 
            this.txtDesde.Location = new System.Drawing.Point(244, 81);
            this.txtDesde.MinValue = 0;
            this.txtDesde.Name = "txtDesde";
            this.txtDesde.PromptChar = ' ';
            this.txtDesde.Size = new System.Drawing.Size(100, 21);
            this.txtDesde.TabIndex = 42;
            this.txtDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDesde_KeyDown);
            // 
            // ultraLabel1
            // 
            appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance8;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(8, 84);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(181, 14);
            this.ultraLabel1.TabIndex = 41;
            this.ultraLabel1.Text = "Ingrese el Rango de la Chequera:";
            // 
            // cmbBanco
            // 
            appearance9.BackColorDisabled = System.Drawing.Color.White;
            appearance9.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbBanco.Appearance = appearance9;
            this.cmbBanco.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Width = 250;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn4,
            ultraGridColumn5});
            this.cmbBanco.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbBanco.DisplayMember = "";
            this.cmbBanco.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbBanco.Enabled = false;
            this.cmbBanco.Location = new System.Drawing.Point(0, 0);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.Size = new System.Drawing.Size(20, 21);
            this.cmbBanco.TabIndex = 40;
            this.cmbBanco.ValueMember = "";
            this.cmbBanco.Visible = false;
            this.cmbBanco.ValueChanged += new System.EventHandler(this.cmbBanco_ValueChanged);
            // 
            // txtaNombreDe
            // 
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtaNombreDe.Appearance = appearance10;
            this.txtaNombreDe.AutoSize = true;
            this.txtaNombreDe.Enabled = false;
            this.txtaNombreDe.Location = new System.Drawing.Point(144, 56);
            this.txtaNombreDe.Name = "txtaNombreDe";
            this.txtaNombreDe.Size = new System.Drawing.Size(340, 21);
            this.txtaNombreDe.TabIndex = 39;
            // 
            // ultraLabel8
            // 
            appearance11.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel8.Appearance = appearance11;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(24, 56);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(116, 16);
            this.ultraLabel8.TabIndex = 38;
            this.ultraLabel8.Text = "Cuenta a Nombre de:";
            // 
            // panelarriba
            // 
            this.panelarriba.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panelarriba.Controls.Add(this.logobanco);
            this.panelarriba.Controls.Add(this.lblNombreBanco);
            this.panelarriba.Controls.Add(this.imagennada);
            this.panelarriba.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelarriba.Location = new System.Drawing.Point(0, 0);
            this.panelarriba.Name = "panelarriba";
            this.panelarriba.Size = new System.Drawing.Size(532, 56);
            this.panelarriba.TabIndex = 0;
            // 
            // logobanco
            // 
            this.logobanco.BackColor = System.Drawing.Color.White;
            this.logobanco.BorderShadowColor = System.Drawing.Color.Empty;
            this.logobanco.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.logobanco.Dock = System.Windows.Forms.DockStyle.Left;
            this.logobanco.Image = ((object)(resources.GetObject("logobanco.Image")));
            this.logobanco.Location = new System.Drawing.Point(0, 0);
            this.logobanco.Name = "logobanco";
            this.logobanco.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.logobanco.Size = new System.Drawing.Size(152, 56);
            this.logobanco.TabIndex = 29;
            // 
            // lblNombreBanco
            // 
            appearance12.ForeColor = System.Drawing.Color.White;
            this.lblNombreBanco.Appearance = appearance12;
            this.lblNombreBanco.BackColor = System.Drawing.Color.Transparent;
            this.lblNombreBanco.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreBanco.Location = new System.Drawing.Point(160, 16);
            this.lblNombreBanco.Name = "lblNombreBanco";
            this.lblNombreBanco.Size = new System.Drawing.Size(320, 24);
            this.lblNombreBanco.TabIndex = 30;
            this.lblNombreBanco.Text = "ELIJA LA CUENTA BANCARIA";
            // 
            // imagennada
            // 
            this.imagennada.BackColor = System.Drawing.Color.White;
            this.imagennada.BorderShadowColor = System.Drawing.Color.Empty;
            this.imagennada.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.imagennada.Image = ((object)(resources.GetObject("imagennada.Image")));
            this.imagennada.Location = new System.Drawing.Point(504, 32);
            this.imagennada.Name = "imagennada";
            this.imagennada.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.imagennada.Size = new System.Drawing.Size(16, 16);
            this.imagennada.TabIndex = 49;
            this.imagennada.Visible = false;
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPageControl1);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(0, 0);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(536, 254);
            this.uTab.TabIndex = 4;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Posteo de Chequeras";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(532, 228);
            // 
            // frmCrearChequeras
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(536, 254);
            this.Controls.Add(this.uTab);
            this.Name = "frmCrearChequeras";
            this.Text = "Formulario de Ingreso de Chequeras";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panelabajo.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtaNombreDe)).EndInit();
            this.panelarriba.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void CargarBancos()
        {
            Devart.Data.PostgreSql.PgSqlDataAdapter da = new Devart.Data.PostgreSql.PgSqlDataAdapter("select codigobanco,bancodescripcion from public.b_banco order by bancodescripcion", psConnection);
            System.Data.DataTable dt = new System.Data.DataTable("dt1");
            da.Fill(dt);
            cmbBanco.DataSource = dt;
            cmbBanco.DisplayMember = "bancodescripcion";
            cmbBanco.ValueMember = "codigobanco";
            cmbBanco.Focus();
        }


        private void CargarCuentas()
        {
            Devart.Data.PostgreSql.PgSqlDataAdapter da = new Devart.Data.PostgreSql.PgSqlDataAdapter("select numerocuenta,cba.codigobanco,bancodescripcion from public.b_cuentasbancarias cba,public.b_banco bco where bco.codigobanco = cba.codigobanco order by numerocuenta", psConnection);
            System.Data.DataTable dt = new System.Data.DataTable("dt1");
            da.Fill(dt);
           txtNumeroCuenta.DataSource = dt;
            txtNumeroCuenta.DisplayMember = "numerocuenta";
            txtNumeroCuenta.ValueMember = "codigobanco";
        }

        private void cmbBanco_ValueChanged(object sender, EventArgs e)
        {
            if (cmbBanco.Value != DBNull.Value)
            {
                CargarLogo(Convert.ToInt32(cmbBanco.Value));
            }
            else
            {
                panelarriba.BackColor = Color.FromKnownColor(KnownColor.ControlDark);
                panelabajo.BackColor = Color.FromKnownColor(KnownColor.ControlDark);
            }
        }

        private void CargarLogo(int codigobanco)
        {
            try
            {
                Devart.Data.PostgreSql.PgSqlCommand cmd = new PgSqlCommand("select bancodescripcion,r,g,b, (directorio|| archivologo) as directorio from public.b_banco bco,public.b_configuracionbancos con where sucursal = :sucursal and codigobanco = :codigobanco", psConnection);
                cmd.Parameters.Add("sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal;
                cmd.Parameters.Add("codigobanco", Devart.Data.PostgreSql.PgSqlType.Int).Value = codigobanco;
                using (Devart.Data.PostgreSql.PgSqlDataReader dr = cmd.ExecuteReader())
                {
                    dr.Read();

                    lblNombreBanco.Text = dr.GetString(0);

                    Color color = Color.FromArgb(dr.GetInt32(1), dr.GetInt32(2), dr.GetInt32(3));
                    panelarriba.BackColor = color;

                    panelabajo.BackColor = color;


                    Bitmap bmp = new Bitmap(dr.GetString(4));
                    logobanco.Image = bmp;

                    panelabajo.Refresh();
                    panelarriba.Refresh();
                    dr.Close();
                }
            }
            catch (Exception) {
                
            }
        }

        private void txtNumeroCuenta_Leave(object sender, EventArgs e)
        {
            if (txtNumeroCuenta.Text != "")
            {
                cmbBanco.Value = txtNumeroCuenta.Value;

                 Devart.Data.PostgreSql.PgSqlCommand cmd = new PgSqlCommand("select dueniocuenta from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco", psConnection);
                cmd.Parameters.Add("numerocuenta", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = txtNumeroCuenta.Text.Trim();
                cmd.Parameters.Add("codigobanco", Devart.Data.PostgreSql.PgSqlType.Int).Value = cmbBanco.Value;

                txtaNombreDe.Value = cmd.ExecuteScalar();
                cmdGuardar.Enabled = true;
            }
            else
            {
                uTab.Focus();
            }
        }

        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            cmbBanco.Value = DBNull.Value;
            txtNumeroCuenta.Value = DBNull.Value;

            panelarriba.BackColor = Color.FromName("ControlDarkDark");

            panelabajo.BackColor = Color.FromName("ControlDarkDark");

            lblNombreBanco.Text = "ELIJA LA CUENTA BANCARIA";
            txtaNombreDe.Text = "";
            logobanco.Image = imagennada.Image;

            txtDesde.Value = 0;
            txtHasta.Value = 0;

            txtNumeroCuenta.Focus();
        }

        private void txtNumeroCuenta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                txtDesde.SelectAll();
                 txtDesde.Focus();
            }

            if (e.KeyCode == Keys.F2)
            {
                frmBusquedaCuentaBancarias formbpp = new frmBusquedaCuentaBancarias(psConnection);
                if (formbpp.ShowDialog() == DialogResult.OK)
                {
                    this.txtNumeroCuenta.Text = formbpp.Snumerocuenta;
                    this.cmbBanco.Value = formbpp.Icodigobanco;
                }
            }
        }

        private void txtDesde_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                txtHasta.SelectAll();
                txtHasta.Focus();
            }
        }

        private void txtHasta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                cmdGuardar.Focus();
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            if (txtNumeroCuenta.Text.Trim() == "")
            {
                MessageBox.Show("Ingrese un numero de cuenta!");
                return;
            }
            if (cmbBanco.Value == null || cmbBanco.Value == DBNull.Value)
            {
                MessageBox.Show("Debe escoger una cuenta!");
                return;
            }
            if (((int)(txtDesde.Value)) > ((int)(txtHasta.Value) ))
                {
                MessageBox.Show("El campo hasta debe ser mayor que el campo desde!");
                return;
            }

            Devart.Data.PostgreSql.PgSqlCommand cmd = new PgSqlCommand("select * from public.b_insert_cheques(:numerocuenta, :codigobanco, :desde, :hasta)", psConnection);
            cmd.Parameters.Add("numerocuenta", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = txtNumeroCuenta.Text.Trim();
            cmd.Parameters.Add("codigobanco", Devart.Data.PostgreSql.PgSqlType.Int).Value = cmbBanco.Value;
            cmd.Parameters.Add("desde", Devart.Data.PostgreSql.PgSqlType.Int).Value = txtDesde.Value;
            cmd.Parameters.Add("hasta", Devart.Data.PostgreSql.PgSqlType.Int).Value = txtHasta.Value;
            try
            {
                cmd.ExecuteScalar();
                MessageBox.Show("Se ha creado la chequera de la cuenta " + txtNumeroCuenta.Text.Trim() + " del banco " + lblNombreBanco.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Posible causa, el rango de cheques ya existe, Revise los rangos"+ex.Message+ex.Source+ex.StackTrace);
            }
        }
    }
}
