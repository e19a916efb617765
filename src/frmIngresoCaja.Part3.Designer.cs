using System;
using System.Drawing;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Tercera parte del diseño de frmIngresoCaja: el resto de los datos del vale (pestaña "Vales"), la pestaña
    /// "Cambio de Cheques" con la consulta de cheques recibidos, y el contenedor de la pestaña de canjes.
    /// </summary>
    public partial class frmIngresoCaja
    {
        private void InitializeComponentPart3()
        {
            #region groupBox3: datos del vale
            this.cbxTipoVale.Location = new Point(90, 20);
            this.cbxTipoVale.Name = "cbxTipoVale";
            this.cbxTipoVale.Size = new Size(132, 22);
            this.cbxTipoVale.TabIndex = 0;
            this.cbxTipoVale.ValueChanged += new EventHandler(this.cbxTipoVale_ValueChanged);
            this.cbxTipoVale.KeyDown += new KeyEventHandler(this.cbxTipoVale_KeyDown);
            EtiquetaVale(this.ultraLabel31, "Tipo Vale:", 22);

            EtiquetaVale(this.lblFechaLiquidacion, "Fecha Liquidacion:", 86);
            this.lblFechaLiquidacion.Size = new Size(128, 18);

            this.cmbNumeroCuenta.Location = new Point(90, 52);
            this.cmbNumeroCuenta.Name = "cmbNumeroCuenta";
            this.cmbNumeroCuenta.Size = new Size(132, 22);
            this.cmbNumeroCuenta.TabIndex = 1;
            this.cmbNumeroCuenta.KeyDown += new KeyEventHandler(this.cmbNumeroCuenta_KeyDown);
            EtiquetaVale(this.ultraLabel20, "Cuenta:", 54);

            this.txtMonto.Location = new Point(90, 116);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new Size(132, 21);
            this.txtMonto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtMonto.MaskInput = "{double:9.2}";
            this.txtMonto.TabIndex = 3;
            this.txtMonto.KeyDown += new KeyEventHandler(this.txtMonto_KeyDown);
            EtiquetaVale(this.ultraLabel14, "Monto:", 118);

            this.cmbRazon.Location = new Point(90, 148);
            this.cmbRazon.Name = "cmbRazon";
            this.cmbRazon.Size = new Size(132, 22);
            this.cmbRazon.TabIndex = 4;
            this.cmbRazon.KeyDown += new KeyEventHandler(this.cmbRazon_KeyDown);
            this.cmbRazon.Leave += new EventHandler(this.cmbRazon_Leave);
            EtiquetaVale(this.ultraLabel15, "Razon:", 150);

            this.txtTasaCambiaria.Location = new Point(90, 180);
            this.txtTasaCambiaria.Name = "txtTasaCambiaria";
            this.txtTasaCambiaria.Size = new Size(132, 21);
            this.txtTasaCambiaria.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtTasaCambiaria.MaskInput = "{double:9.2}";
            this.txtTasaCambiaria.TabIndex = 5;
            this.txtTasaCambiaria.ValueChanged += new EventHandler(this.txtTasaCambiaria_ValueChanged);
            this.txtTasaCambiaria.KeyDown += new KeyEventHandler(this.txtTasaCambiaria_KeyDown);
            EtiquetaVale(this.ultraLabel19, "Tasa Cambio:", 182);

            this.txtEntregadoPor.Location = new Point(90, 212);
            this.txtEntregadoPor.Name = "txtEntregadoPor";
            this.txtEntregadoPor.Size = new Size(132, 21);
            this.txtEntregadoPor.TabIndex = 6;
            this.cmbEntregadoPor.Location = new Point(90, 212);
            this.cmbEntregadoPor.Name = "cmbEntregadoPor";
            this.cmbEntregadoPor.Size = new Size(132, 22);
            this.cmbEntregadoPor.Visible = false;
            this.cmbEntregadoPor.KeyDown += new KeyEventHandler(this.cmbEntregadoPor_KeyDown);
            EtiquetaVale(this.ultraLabel16, "Entregado por:", 214);

            this.cmdGuardarProforma.Location = new Point(8, 244);
            this.cmdGuardarProforma.Name = "cmdGuardarProforma";
            this.cmdGuardarProforma.Size = new Size(214, 28);
            this.cmdGuardarProforma.TabIndex = 7;
            this.cmdGuardarProforma.Text = "Guardar Proforma";
            this.cmdGuardarProforma.Click += new EventHandler(this.ultraButton1_Click_1);

            this.cmbAutorizado.Location = new Point(90, 288);
            this.cmbAutorizado.Name = "cmbAutorizado";
            this.cmbAutorizado.Size = new Size(132, 22);
            this.cmbAutorizado.TabIndex = 8;
            this.cmbAutorizado.KeyDown += new KeyEventHandler(this.cmbAutorizado_KeyDown);
            EtiquetaVale(this.ultraLabel17, "Autorizado por:", 290);

            this.txtContrasenia.Location = new Point(90, 320);
            this.txtContrasenia.Name = "txtContrasenia";
            this.txtContrasenia.PasswordChar = '*';
            this.txtContrasenia.Size = new Size(132, 21);
            this.txtContrasenia.TabIndex = 9;
            this.txtContrasenia.KeyDown += new KeyEventHandler(this.txtContrasenia_KeyDown);
            EtiquetaVale(this.ultraLabel18, "Clave:", 322);

            this.cmdCargarDatos.Location = new Point(8, 356);
            this.cmdCargarDatos.Name = "cmdCargarDatos";
            this.cmdCargarDatos.Size = new Size(104, 28);
            this.cmdCargarDatos.TabIndex = 10;
            this.cmdCargarDatos.Text = "Cargar Datos";
            this.cmdCargarDatos.Click += new EventHandler(this.cmdCargarDatos_Click);

            this.cmdLimpiarVale.Location = new Point(118, 356);
            this.cmdLimpiarVale.Name = "cmdLimpiarVale";
            this.cmdLimpiarVale.Size = new Size(104, 28);
            this.cmdLimpiarVale.TabIndex = 11;
            this.cmdLimpiarVale.Text = "Limpiar";
            this.cmdLimpiarVale.Click += new EventHandler(this.cmdLimpiarVale_Click);

            this.ultraButton3.Location = new Point(8, 392);
            this.ultraButton3.Name = "ultraButton3";
            this.ultraButton3.Size = new Size(214, 28);
            this.ultraButton3.TabIndex = 12;
            this.ultraButton3.Text = "Vale de Caja Chica";
            this.ultraButton3.Click += new EventHandler(this.ultraButton3_Click_1);
            #endregion

            #region Pestaña "Cambio de Cheques"
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.ultraTabPageControl4.Controls.Add(this.groupBox6);
            this.ultraTabPageControl4.Controls.Add(this.groupBox4);
            this.ultraTabPageControl4.Location = new Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new Size(1435, 475);

            this.groupBox4.Controls.Add(this.ultraLabel22);
            this.groupBox4.Controls.Add(this.txtNumeroCheque);
            this.groupBox4.Controls.Add(this.ultraLabel26);
            this.groupBox4.Controls.Add(this.txtMontoCheque);
            this.groupBox4.Controls.Add(this.ultraLabel27);
            this.groupBox4.Controls.Add(this.txtMontoEnLetras);
            this.groupBox4.Controls.Add(this.cmdGuardarCheque);
            this.groupBox4.Controls.Add(this.cmdLimpiar);
            this.groupBox4.Location = new Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(520, 200);
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Cambio de Cheques";

            EtiquetaCheque(this.ultraLabel22, "Numero de Cheque:", 28);
            this.txtNumeroCheque.Location = new Point(150, 26);
            this.txtNumeroCheque.Name = "txtNumeroCheque";
            this.txtNumeroCheque.Size = new Size(200, 21);
            this.txtNumeroCheque.TabIndex = 0;
            this.txtNumeroCheque.KeyDown += new KeyEventHandler(this.txtNumeroCheque_KeyDown);

            EtiquetaCheque(this.ultraLabel26, "Monto:", 60);
            this.txtMontoCheque.Location = new Point(150, 58);
            this.txtMontoCheque.Name = "txtMontoCheque";
            this.txtMontoCheque.Size = new Size(200, 21);
            this.txtMontoCheque.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.txtMontoCheque.MaskInput = "{double:9.2}";
            this.txtMontoCheque.TabIndex = 1;
            this.txtMontoCheque.ValueChanged += new EventHandler(this.txtMontoCheque_ValueChanged);
            this.txtMontoCheque.KeyDown += new KeyEventHandler(this.txtMontoCheque_KeyDown);

            EtiquetaCheque(this.ultraLabel27, "Monto en Letras:", 92);
            this.txtMontoEnLetras.Location = new Point(150, 90);
            this.txtMontoEnLetras.Name = "txtMontoEnLetras";
            this.txtMontoEnLetras.ReadOnly = true;
            this.txtMontoEnLetras.Size = new Size(356, 21);
            this.txtMontoEnLetras.TabIndex = 2;

            this.cmdGuardarCheque.Location = new Point(150, 130);
            this.cmdGuardarCheque.Name = "cmdGuardarCheque";
            this.cmdGuardarCheque.Size = new Size(110, 30);
            this.cmdGuardarCheque.TabIndex = 3;
            this.cmdGuardarCheque.Text = "Pagar Cheque";
            this.cmdGuardarCheque.Click += new EventHandler(this.cmdGuardarCheque_Click);

            this.cmdLimpiar.Location = new Point(270, 130);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new Size(80, 30);
            this.cmdLimpiar.TabIndex = 4;
            this.cmdLimpiar.Text = "Limpiar";
            this.cmdLimpiar.Click += new EventHandler(this.cmdLimpiar_Click);

            this.groupBox6.Controls.Add(this.ultraLabel23);
            this.groupBox6.Controls.Add(this.dtFechaConsultaCheques);
            this.groupBox6.Controls.Add(this.button1);
            this.groupBox6.Controls.Add(this.ultraLabel24);
            this.groupBox6.Controls.Add(this.ultraLabel25);
            this.groupBox6.Controls.Add(this.ultraGrid1);
            this.groupBox6.Location = new Point(529, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(900, 469);
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Cheques Recibidos en esta Caja";

            EtiquetaCheque(this.ultraLabel23, "Fecha de Cobro:", 28);
            this.dtFechaConsultaCheques.Format = DateTimePickerFormat.Short;
            this.dtFechaConsultaCheques.Location = new Point(130, 25);
            this.dtFechaConsultaCheques.Name = "dtFechaConsultaCheques";
            this.dtFechaConsultaCheques.Size = new Size(110, 21);
            this.button1.Location = new Point(250, 23);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 26);
            this.button1.Text = "Consultar";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.ultraLabel24.Location = new Point(350, 28);
            this.ultraLabel24.Size = new Size(10, 18);
            this.ultraLabel25.Location = new Point(370, 28);
            this.ultraLabel25.Size = new Size(10, 18);

            this.ultraGrid1.DataMember = "cheques";
            this.ultraGrid1.DataSource = this.dsConsultaCheques1;
            this.ultraGrid1.Location = new Point(10, 58);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new Size(880, 400);
            this.ultraGrid1.Text = "Cheques recibidos";
            this.dsConsultaCheques1.DataSetName = "dsConsultaCheques";
            this.groupBox4.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            #endregion

            #region Pestaña de canjes (Promociones de Mercadeo)
            this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl5.Location = new Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new Size(1435, 475);
            this.ultraGroupBox2.Controls.Add(this.cmdReimprimirCanje);
            this.ultraGroupBox2.Controls.Add(this.pictureBox3);
            this.ultraGroupBox2.Controls.Add(this.cmdCanjeNuevo);
            this.ultraGroupBox2.Controls.Add(this.cmdEfectuarCanje);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox2.Controls.Add(this.grCanjesPendientes);
            this.ultraGroupBox2.Controls.Add(this.txtCanjeEmpresa);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox2.Controls.Add(this.txtCanjeOcupacion);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox2.Controls.Add(this.pictureBox1);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox2.Controls.Add(this.txtCanjeTelefono);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox2.Controls.Add(this.txtCanjeCorreo);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox2.Controls.Add(this.txtCanjeIdentidad);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox2.Controls.Add(this.txtCanjeNombre);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel21);
            this.ultraGroupBox2.Dock = DockStyle.Fill;
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Text = "Canje de Premios";
            #endregion
        }

        private void EtiquetaVale(Infragistics.Win.Misc.UltraLabel etiqueta, string texto, int y)
        {
            etiqueta.Location = new Point(8, y);
            etiqueta.Size = new Size(80, 18);
            etiqueta.Text = texto;
        }

        private void EtiquetaCheque(Infragistics.Win.Misc.UltraLabel etiqueta, string texto, int y)
        {
            etiqueta.Location = new Point(12, y);
            etiqueta.Size = new Size(130, 18);
            etiqueta.Text = texto;
        }
    }
}
