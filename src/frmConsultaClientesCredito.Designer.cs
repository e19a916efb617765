namespace Galnelin.CuentasXCobrar
{
    partial class frmConsultaClientesCredito
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmConsultaClientesCredito));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.grdCuentas = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.cmdRecuperarFactura = new Infragistics.Win.Misc.UltraButton();
			this.ilImagenes = new System.Windows.Forms.ImageList(this.components);
			this.txtCadena = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.grdCuentas)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCadena)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// grdCuentas
			// 
			this.grdCuentas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdCuentas.Location = new System.Drawing.Point(0, 0);
			this.grdCuentas.Name = "grdCuentas";
			this.grdCuentas.Size = new System.Drawing.Size(792, 446);
			this.grdCuentas.TabIndex = 2;
			this.grdCuentas.Text = "Cuentas Recuperadas";
			this.grdCuentas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdCuentas_KeyDown);
			this.grdCuentas.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdCuentas_InitializeLayout);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.ultraLabel1);
			this.groupBox1.Controls.Add(this.cmdRecuperarFactura);
			this.groupBox1.Controls.Add(this.txtCadena);
			this.groupBox1.Controls.Add(this.ultraPictureBox1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(792, 72);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Ingrese los datos de la cuenta de crédito ";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(16, 24);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(227, 15);
			this.ultraLabel1.TabIndex = 33;
			this.ultraLabel1.Text = "Ingrese los datos de la cuenta de crédito:";
			// 
			// cmdRecuperarFactura
			// 
			appearance1.Image = 1;
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.cmdRecuperarFactura.Appearance = appearance1;
			this.cmdRecuperarFactura.ImageList = this.ilImagenes;
			this.cmdRecuperarFactura.Location = new System.Drawing.Point(424, 16);
			this.cmdRecuperarFactura.Name = "cmdRecuperarFactura";
			this.cmdRecuperarFactura.Size = new System.Drawing.Size(184, 48);
			this.cmdRecuperarFactura.TabIndex = 1;
			this.cmdRecuperarFactura.Text = "Recuperar desde factura... (F2)";
			this.cmdRecuperarFactura.Click += new System.EventHandler(this.cmdRecuperarFactura_Click);
			// 
			// ilImagenes
			// 
			this.ilImagenes.ImageSize = new System.Drawing.Size(16, 16);
			this.ilImagenes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilImagenes.ImageStream")));
			this.ilImagenes.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// txtCadena
			// 
			this.txtCadena.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.txtCadena.Location = new System.Drawing.Point(16, 40);
			this.txtCadena.Name = "txtCadena";
			this.txtCadena.Size = new System.Drawing.Size(360, 22);
			this.txtCadena.TabIndex = 0;
			this.txtCadena.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCadena_KeyDown);
			this.txtCadena.ValueChanged += new System.EventHandler(this.txtCadena_ValueChanged);
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Font = new System.Drawing.Font("SansSerif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.ultraPictureBox1.ForeColor = System.Drawing.Color.Black;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Location = new System.Drawing.Point(664, 16);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(80, 40);
			this.ultraPictureBox1.TabIndex = 30;
			// 
			// cmdCerrar
			// 
			appearance2.Image = 0;
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.cmdCerrar.Appearance = appearance2;
			this.cmdCerrar.Font = new System.Drawing.Font("SansSerif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.cmdCerrar.ImageList = this.ilImagenes;
			this.cmdCerrar.Location = new System.Drawing.Point(664, 0);
			this.cmdCerrar.Name = "cmdCerrar";
			this.cmdCerrar.Size = new System.Drawing.Size(104, 40);
			this.cmdCerrar.TabIndex = 3;
			this.cmdCerrar.Text = "Cerrar (F12)";
			this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.cmdCerrar);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 518);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(792, 48);
			this.panel1.TabIndex = 4;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(792, 72);
			this.panel2.TabIndex = 5;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.grdCuentas);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 72);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(792, 446);
			this.panel3.TabIndex = 6;
			// 
			// frmConsultaClientesCredito
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmConsultaClientesCredito";
			this.Text = "Consultas de Datos de Cuentas de Crédito de Clientes";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConsultaClientesCredito_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmConsultaClientesCredito_Closing);
			this.Load += new System.EventHandler(this.frmConsultaClientesCredito_Load);
			((System.ComponentModel.ISupportInitialize)(this.grdCuentas)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtCadena)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid grdCuentas;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCadena;
        private System.Windows.Forms.ImageList ilImagenes;
        private Infragistics.Win.Misc.UltraButton cmdRecuperarFactura;
        private Infragistics.Win.Misc.UltraButton cmdCerrar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
