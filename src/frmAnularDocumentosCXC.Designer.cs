using Galnelin;
using Galnelin.Core;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinSchedule;
using Galnelin.Core.Posteo_Puntos_Lealtad_Local;
using Core.Lealtad.Clases;

namespace Galnelin.CuentasxCobrar
{
	/// <summary>
	/// Summary description for frmAnularDocumentosCXC.
	/// </summary>
	public class frmAnularDocumentosCXC : System.Windows.Forms.Form
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionDocumento;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroDocumento;
		private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraButton cmdNuevo;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoDocumento;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCuentaCredito;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombreCliente;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMontoEnLetras;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private UltraCalendarCombo cmdFechaEmision;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		string sSucursal = "";
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.Misc.UltraButton cmdAnularDocumento;
		private Devart.Data.PostgreSql.PgSqlConnection psConnection;
		bool bRecuperado;

		public frmAnularDocumentosCXC(Devart.Data.PostgreSql.PgSqlConnection pConnection, string pSucursal)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			psConnection = pConnection;
			sSucursal = pSucursal;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnularDocumentosCXC));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.OpcionDocumento = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.txtNumeroDocumento = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cmdCargarDatos = new Infragistics.Win.Misc.UltraButton();
            this.txtCuentaCredito = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNombreCliente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtMontoDocumento = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtMontoEnLetras = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdAnularDocumento = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevo = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdFechaEmision = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoEnLetras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdFechaEmision)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel2
            // 
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 9);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(109, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Numero Documento:";
            // 
            // OpcionDocumento
            // 
            appearance5.FontData.BoldAsString = "False";
            appearance5.FontData.SizeInPoints = 10F;
            this.OpcionDocumento.Appearance = appearance5;
            this.OpcionDocumento.BackColor = System.Drawing.Color.Transparent;
            this.OpcionDocumento.BackColorInternal = System.Drawing.Color.Transparent;
            this.OpcionDocumento.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OpcionDocumento.CheckedIndex = 0;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "Recibo";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "Nota de Credito";
            valueListItem3.DataValue = ((short)(3));
            valueListItem3.DisplayText = "Nota de Debito";
            this.OpcionDocumento.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.OpcionDocumento.Location = new System.Drawing.Point(170, 5);
            this.OpcionDocumento.Name = "OpcionDocumento";
            this.OpcionDocumento.Size = new System.Drawing.Size(174, 58);
            this.OpcionDocumento.TabIndex = 2;
            this.OpcionDocumento.Text = "Recibo";
            this.OpcionDocumento.ValueChanged += new System.EventHandler(this.OpcionDocumento_ValueChanged);
            // 
            // txtNumeroDocumento
            // 
            appearance6.FontData.SizeInPoints = 12F;
            this.txtNumeroDocumento.Appearance = appearance6;
            this.txtNumeroDocumento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNumeroDocumento.Location = new System.Drawing.Point(12, 26);
            this.txtNumeroDocumento.Name = "txtNumeroDocumento";
            this.txtNumeroDocumento.Size = new System.Drawing.Size(152, 28);
            this.txtNumeroDocumento.TabIndex = 4;
            this.txtNumeroDocumento.TextChanged += new System.EventHandler(this.txtNumeroDocumento_TextChanged);
            this.txtNumeroDocumento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroDocumento_KeyDown);
            // 
            // cmdCargarDatos
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.cmdCargarDatos.Appearance = appearance7;
            this.cmdCargarDatos.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.cmdCargarDatos.Location = new System.Drawing.Point(12, 60);
            this.cmdCargarDatos.Name = "cmdCargarDatos";
            this.cmdCargarDatos.Size = new System.Drawing.Size(264, 42);
            this.cmdCargarDatos.TabIndex = 5;
            this.cmdCargarDatos.Text = "Cargar Datos";
            this.cmdCargarDatos.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdCargarDatos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCargarDatos.Click += new System.EventHandler(this.cmdCargarDatos_Click);
            // 
            // txtCuentaCredito
            // 
            appearance8.BackColorDisabled = System.Drawing.Color.White;
            appearance8.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtCuentaCredito.Appearance = appearance8;
            this.txtCuentaCredito.Enabled = false;
            this.txtCuentaCredito.Location = new System.Drawing.Point(8, 136);
            this.txtCuentaCredito.Name = "txtCuentaCredito";
            this.txtCuentaCredito.Size = new System.Drawing.Size(152, 21);
            this.txtCuentaCredito.TabIndex = 7;
            // 
            // ultraLabel1
            // 
            appearance9.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance9;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 120);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(80, 14);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = "Cuenta Credito";
            // 
            // txtNombreCliente
            // 
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNombreCliente.Appearance = appearance10;
            this.txtNombreCliente.Enabled = false;
            this.txtNombreCliente.Location = new System.Drawing.Point(164, 136);
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Size = new System.Drawing.Size(424, 21);
            this.txtNombreCliente.TabIndex = 9;
            // 
            // ultraLabel3
            // 
            appearance11.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance11;
            this.ultraLabel3.Location = new System.Drawing.Point(155, 120);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel3.TabIndex = 8;
            this.ultraLabel3.Text = "Nombre de Cliente:";
            // 
            // ultraLabel4
            // 
            appearance12.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance12;
            this.ultraLabel4.Location = new System.Drawing.Point(326, 120);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(98, 12);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "Monto:";
            // 
            // txtMontoDocumento
            // 
            appearance13.BackColorDisabled = System.Drawing.Color.White;
            appearance13.FontData.SizeInPoints = 12F;
            appearance13.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtMontoDocumento.Appearance = appearance13;
            this.txtMontoDocumento.Enabled = false;
            this.txtMontoDocumento.Location = new System.Drawing.Point(430, 104);
            this.txtMontoDocumento.Name = "txtMontoDocumento";
            this.txtMontoDocumento.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtMontoDocumento.PromptChar = ' ';
            this.txtMontoDocumento.Size = new System.Drawing.Size(156, 28);
            this.txtMontoDocumento.TabIndex = 11;
            // 
            // txtMontoEnLetras
            // 
            appearance14.BackColorDisabled = System.Drawing.Color.White;
            appearance14.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtMontoEnLetras.Appearance = appearance14;
            this.txtMontoEnLetras.Enabled = false;
            this.txtMontoEnLetras.Location = new System.Drawing.Point(8, 176);
            this.txtMontoEnLetras.Name = "txtMontoEnLetras";
            this.txtMontoEnLetras.Size = new System.Drawing.Size(579, 21);
            this.txtMontoEnLetras.TabIndex = 13;
            // 
            // ultraLabel5
            // 
            appearance15.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance15;
            this.ultraLabel5.Location = new System.Drawing.Point(0, 160);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(86, 14);
            this.ultraLabel5.TabIndex = 12;
            this.ultraLabel5.Text = "Monto en Letras";
            // 
            // cmdAnularDocumento
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.Image = ((object)(resources.GetObject("appearance13.Image")));
            this.cmdAnularDocumento.Appearance = appearance16;
            this.cmdAnularDocumento.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdAnularDocumento.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.cmdAnularDocumento.Enabled = false;
            this.cmdAnularDocumento.Location = new System.Drawing.Point(262, 8);
            this.cmdAnularDocumento.Name = "cmdAnularDocumento";
            this.cmdAnularDocumento.Size = new System.Drawing.Size(110, 37);
            this.cmdAnularDocumento.TabIndex = 15;
            this.cmdAnularDocumento.Text = "Anular Documento";
            this.cmdAnularDocumento.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdAnularDocumento.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdAnularDocumento.Click += new System.EventHandler(this.cmdAnularDocumento_Click);
            // 
            // cmdNuevo
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.Image = ((object)(resources.GetObject("appearance14.Image")));
            this.cmdNuevo.Appearance = appearance17;
            this.cmdNuevo.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdNuevo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.cmdNuevo.Location = new System.Drawing.Point(372, 8);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(110, 37);
            this.cmdNuevo.TabIndex = 16;
            this.cmdNuevo.Text = "Nuevo";
            this.cmdNuevo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdNuevo.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            // 
            // cmdCancelar
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.Image = ((object)(resources.GetObject("appearance15.Image")));
            this.cmdCancelar.Appearance = appearance18;
            this.cmdCancelar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdCancelar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003ToolbarButton;
            this.cmdCancelar.Location = new System.Drawing.Point(482, 8);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(110, 37);
            this.cmdCancelar.TabIndex = 17;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdCancelar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // ultraLabel6
            // 
            appearance19.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance19;
            this.ultraLabel6.Location = new System.Drawing.Point(372, 88);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel6.TabIndex = 18;
            this.ultraLabel6.Text = "Fecha Emision:";
            // 
            // cmdFechaEmision
            // 
            appearance20.BackColorDisabled = System.Drawing.Color.White;
            appearance20.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmdFechaEmision.Appearance = appearance20;
            this.cmdFechaEmision.DateButtons.Add(dateButton1);
            this.cmdFechaEmision.Enabled = false;
            this.cmdFechaEmision.Location = new System.Drawing.Point(460, 81);
            this.cmdFechaEmision.Name = "cmdFechaEmision";
            this.cmdFechaEmision.NonAutoSizeHeight = 23;
            this.cmdFechaEmision.Size = new System.Drawing.Size(127, 21);
            this.cmdFechaEmision.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmdNuevo);
            this.panel2.Controls.Add(this.cmdCancelar);
            this.panel2.Controls.Add(this.cmdAnularDocumento);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 214);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(595, 48);
            this.panel2.TabIndex = 21;
            // 
            // frmAnularDocumentosCXC
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(595, 262);
            this.Controls.Add(this.cmdCargarDatos);
            this.Controls.Add(this.OpcionDocumento);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.cmdFechaEmision);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.txtMontoEnLetras);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.txtMontoDocumento);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.txtNombreCliente);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.txtCuentaCredito);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.txtNumeroDocumento);
            this.Controls.Add(this.ultraLabel2);
            this.Name = "frmAnularDocumentosCXC";
            this.Text = "Anulacion de Documentos de Cuentas por Cobrar";
            this.Activated += new System.EventHandler(this.frmAnularDocumentosCXC_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.OpcionDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoEnLetras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdFechaEmision)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void frmAnularDocumentosCXC_Activated(object sender, System.EventArgs e)
		{
			txtNumeroDocumento.SelectAll();
			txtNumeroDocumento.Focus();
		}

		private void cmdCargarDatos_Click(object sender, System.EventArgs e)
		{
			if (txtNumeroDocumento.Text.Trim() != "")
			{
				switch(System.Convert.ToInt32(OpcionDocumento.Value))
				{
					case 1:
						CargarRecibos(txtNumeroDocumento.Text.Trim(),this.sSucursal);
						break;
					case 2:
						CargarNotaCredito(txtNumeroDocumento.Text.Trim(), this.sSucursal);
						break;
					case 3:
						CargarNotaDebito(txtNumeroDocumento.Text.Trim(), this.sSucursal);
						break;

				}
				if (bRecuperado) 
				{
					txtNumeroDocumento.Enabled =false;
					OpcionDocumento.Enabled =false;
					cmdAnularDocumento.Focus();
				}
				else
					cmdNuevo_Click(sender,e);
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Seleccione el tipo de documento e ingrese el numero de documento a eliminar!!!!");
				txtNumeroDocumento.SelectAll();
				txtNumeroDocumento.Focus();
			}
		}

		private void CargarNotaDebito(string NumeroDocumento, string Sucursal)
		{
			NotaDebito objND;
			objND = new NotaDebito(psConnection);
			if (objND.RecuperarRegistro(NumeroDocumento, Sucursal))
			{
				if (objND.Nula == false)
				{
					txtCuentaCredito.Value = objND.CuentaCredito.CuentaCredito;
					txtMontoDocumento.Value = objND.Monto;
					ConversorLetras objLetras = new ConversorLetras(objND.Monto);
					cmdFechaEmision.Value = objND.FechaEmision;
					txtMontoEnLetras.Value = objLetras.NumeroEnLetras;
					txtNombreCliente.Value = objND.CuentaCredito.Nombre;
					cmdAnularDocumento.Enabled =true;
					bRecuperado =true;
				}else
				{
					bRecuperado =false;
					cmdAnularDocumento.Enabled =false;
					System.Windows.Forms.MessageBox.Show("La Nota de Debito fue anulada!!!!");
				}
			}
			else
			{
				bRecuperado =false;
				cmdAnularDocumento.Enabled =false;
				System.Windows.Forms.MessageBox.Show("La Nota de Debito no pudo ser recuperada!!!!");
			}
		}

		private void CargarNotaCredito(string NumeroDocumento, string Sucursal)
		{
			NotaCredito objNC;
			objNC = new NotaCredito(psConnection);
			if (objNC.RecuperarRegistro(NumeroDocumento, Sucursal))
			{
				if (objNC.Nula == false)
				{
					txtCuentaCredito.Value = objNC.CuentaCredito.CuentaCredito;
					txtMontoDocumento.Value = objNC.Monto;
					cmdFechaEmision.Value = objNC.FechaEmision;
					ConversorLetras objLetras = new ConversorLetras(objNC.Monto);
					txtMontoEnLetras.Value = objLetras.NumeroEnLetras;
					txtNombreCliente.Value = objNC.CuentaCredito.Nombre;
					cmdAnularDocumento.Enabled =true;
					bRecuperado =true;
				}else
				{
					cmdAnularDocumento.Enabled =false;
					bRecuperado =false;
					System.Windows.Forms.MessageBox.Show("La Nota de Credito fue anulada!!!!");
				}
			}
			else
			{
				cmdAnularDocumento.Enabled =false;
				bRecuperado =false;
				System.Windows.Forms.MessageBox.Show("La Nota de Credito no pudo ser recuperada!!!!");
			}
		}

		private void CargarRecibos(string NumeroRecibo, string Sucursal)
		{
			Galnelin.CuentasxCobrar.Clases.Recibos objRecibos;
			objRecibos = new Galnelin.CuentasxCobrar.Clases.Recibos(psConnection);
			objRecibos.RecuperarDatosRecibo(NumeroRecibo, Sucursal);
			if (objRecibos.RECUPERADO)
			{
				if (objRecibos.NULO == false)
				{
					txtCuentaCredito.Value = objRecibos.CUENTACREDITO;
					txtMontoDocumento.Value = objRecibos.MONTO;
					txtMontoEnLetras.Value = objRecibos.MONTOENLETRAS;
					txtNombreCliente.Value = objRecibos.NOMBRE;
					cmdFechaEmision.Value = objRecibos.FECHAEMISION;
					cmdAnularDocumento.Enabled=true;
					bRecuperado =true;
				}
				else
				{
					cmdAnularDocumento.Enabled=false;
					bRecuperado =false;
					System.Windows.Forms.MessageBox.Show("Este recibo fue anulado!!!!!");
				}
			}
			else
			{
				cmdAnularDocumento.Enabled=false;
				bRecuperado =false;
				System.Windows.Forms.MessageBox.Show("El recibo no pudo ser recuperado!!!!");
			}
		}

		private void txtNumeroDocumento_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				if (OpcionDocumento.CheckedIndex !=-1)
					cmdCargarDatos_Click(sender,e);
				else
				cmdCargarDatos.Focus();
			}
		}

		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void cmdNuevo_Click(object sender, System.EventArgs e)
		{
			cmdAnularDocumento.Enabled =false;
			txtNumeroDocumento.Enabled =true;
			txtCuentaCredito.Text="";
			txtNumeroDocumento.Text="";
			txtCuentaCredito.Text="";
			txtMontoEnLetras.Text="";
			bRecuperado =false;
			OpcionDocumento.Enabled =true;
			OpcionDocumento.CheckedIndex =-1;
			txtMontoDocumento.Value=0;
			txtNombreCliente.Text="";
			txtNumeroDocumento.SelectAll();
			txtNumeroDocumento.Focus();
		}

		private void OpcionDocumento_ValueChanged(object sender, System.EventArgs e)
		{

		}

		private void cmdAnularDocumento_Click(object sender, System.EventArgs e)
		{
			//Anular Documento
			if (bRecuperado)
			{
				if (System.Windows.Forms.MessageBox.Show("¿Desea anular este documento?",
					"GALNELIN",
					System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,
					System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
				{
					Devart.Data.PostgreSql.PgSqlTransaction objTransaccion;
					objTransaccion = psConnection.BeginTransaction();
					try
					{
						AnularDocumentoCxC(txtNumeroDocumento.Text.Trim(),sSucursal, System.Convert.ToInt32(OpcionDocumento.Value));
						objTransaccion.Commit();

						if (int.Parse(OpcionDocumento.Value.ToString()) == 2)
						{
							//Desacreditar Puntos a la tarjeta
							AcreditarPuntosNotasdeCredito(txtNumeroDocumento.Text.Trim());
						}
						
						System.Windows.Forms.MessageBox.Show("Documento Anulado Satisfactoriamente!!!!");

						cmdNuevo_Click(sender,e);
					}
					catch (System.Exception ex)
					{
						objTransaccion.Rollback();
						System.Windows.Forms.MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
					}

				}

			}

		}

		private void AcreditarPuntosNotasdeCredito(string numeroNotaCredito)
		{
			
			string numeroFactura = null;
			string codigoCliente = null;
			string identificacion = null;
			//Ubica la cuenta del cliente en el numero de factura de la NC.
			MisPuntosProxy objAcreditacion = new MisPuntosProxy(psConnection, this.sSucursal);
			objAcreditacion.sSucursal = this.sSucursal;
			try
			{
				Devart.Data.PostgreSql.PgSqlCommand cmdFactura = new Devart.Data.PostgreSql.PgSqlCommand("SELECT * FROM public.ft_devuelve_numerofactura_de_nc(" +
					"  :p_numero_notacredito, :p_sucursal)", psConnection);
				cmdFactura.Parameters.Add("p_numero_notacredito", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = numeroNotaCredito;
				cmdFactura.Parameters.Add("p_sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.sSucursal;
				using (Devart.Data.PostgreSql.PgSqlDataReader dtReader = cmdFactura.ExecuteReader())
				{
					if (dtReader.Read())
					{
						numeroFactura = dtReader.GetString(0);
						identificacion = dtReader.GetString(1);
						codigoCliente = dtReader.GetString(2);
					}
				}

				if (!string.IsNullOrEmpty(identificacion))
				{
					objAcreditacion.AcreditarPuntos(numeroFactura, codigoCliente, "Caja sucursal " + this.sSucursal, identificacion,
																 MisPuntosLocal.TipoDocumento.Factura_Consumidor_Final,
																 MisPuntosLocal.ConceptoAcreditacionPuntos.devolucionDocumento);

				}

			}
			catch (System.Exception)
			{
				
               //no movemos nada si el numero de factura no esta asociado a nada
			}
		}

		private void AnularDocumentoCxC(string pNumeroDocumento, string pSucursal, int pTipoDocumento)
		{
			Devart.Data.PostgreSql.PgSqlCommand cmdAnularDoc;
			cmdAnularDoc = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.sp_anular_documento_cxc(:numerodocumento, :sucursal, :tipodocumento)", psConnection);
			cmdAnularDoc.Parameters.Add("numerodocumento", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = pNumeroDocumento;
			cmdAnularDoc.Parameters.Add("sucursal", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = pSucursal;
			cmdAnularDoc.Parameters.Add("tipodocumento", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = pTipoDocumento;
			cmdAnularDoc.ExecuteNonQuery();
		}

		private void txtNumeroDocumento_TextChanged(object sender, System.EventArgs e)
		{
			OpcionDocumento.CheckedIndex=-1;
			if (txtNumeroDocumento.Value != null)
			{
				if (txtNumeroDocumento.Value != System.DBNull.Value)
				{
					if (txtNumeroDocumento.Text!="")
					{
						if (txtNumeroDocumento.Text.StartsWith("R")) //Es recibo
							OpcionDocumento.Value =1;
						else
							if (txtNumeroDocumento.Text.StartsWith("NC")) //Es nota de Credito
							OpcionDocumento.Value =2;
						else
						if (txtNumeroDocumento.Text.StartsWith("ND")) //Es nota de debito
							OpcionDocumento.Value =3;
					}
				}
			}
		}
	}
}
