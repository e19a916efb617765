using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Diseño de frmSeleccioneFormaPago: datos del documento arriba, la cuadricula de formas de pago al centro
    /// (columnas de public.tipopago mas las columnas libres de cuenta, banco y extra financiamiento), cambio y cajero
    /// abajo, y los botones.
    /// </summary>
    public partial class frmSeleccioneFormaPago
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            this.PanelSuperior = new Panel();
            this.PanelCentral = new Panel();
            this.PanelMedioInferior = new Panel();
            this.PanelInferior = new Panel();
            this.panel2 = new Panel();
            this.groupBox1 = new GroupBox();
            this.grFormaPago = new UltraGrid();
            this.cmbFormaPago = new UltraCombo();
            this.cmbCajera = new UltraCombo();
            this.txtNumeroFactura = new UltraTextEditor();
            this.txtMontoACancelar = new UltraNumericEditor();
            this.txtValorInicial = new UltraNumericEditor();
            this.txtCambio = new UltraNumericEditor();
            this.txtSinDescuentoBanpais = new UltraNumericEditor();
            this.ultraNumericEditor1 = new UltraNumericEditor();
            this.txtCodigoCajero = new UltraTextEditor();
            this.txtCajeroLogueado = new UltraTextEditor();
            this.chkPostearPuntos = new UltraCheckEditor();
            this.chkSeleccionado = new UltraCheckEditor();
            this.ultraLabel1 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.ultraLabel4 = new UltraLabel();
            this.ultraLabel5 = new UltraLabel();
            this.ultraLabel6 = new UltraLabel();
            this.ultraLabel7 = new UltraLabel();
            this.ultraLabel8 = new UltraLabel();
            this.ultraLabel9 = new UltraLabel();
            this.lblUsuario = new UltraLabel();
            this.lblNombreCliente = new UltraLabel();
            this.lblFormaNegociado = new UltraLabel();
            this.lblExtraF = new UltraLabel();
            this.lblRefactura = new UltraLabel();
            this.lblNotaCredito = new UltraLabel();
            this.lblSinDescuentoBanpais = new UltraLabel();
            this.lblDescuentoAplicado = new Label();
            this.lblAcreditarPuntosCliente = new Label();
            this.cmdAceptar = new UltraButton();
            this.cmdCancelar = new UltraButton();
            this.cmdLimpiar = new UltraButton();
            this.button1 = new Button();
            this.cmdVerFormaPagoAnterior = new Button();
            this.cmdDescuentoBanpais = new Button();
            this.backgroundWorker1 = new BackgroundWorker();
            this.backgroundWorkerNotaCreditoAsociada = new BackgroundWorker();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            this.SuspendLayout();

            // Datos del documento
            this.PanelSuperior.Dock = DockStyle.Top;
            this.PanelSuperior.Height = 170;
            Etiqueta(this.ultraLabel1, "Documento:", 10, 10);
            this.txtNumeroFactura.Location = new Point(130, 8);
            this.txtNumeroFactura.Size = new Size(260, 21);
            this.txtNumeroFactura.ReadOnly = true;
            Etiqueta(this.ultraLabel2, "Cliente:", 10, 36);
            this.lblNombreCliente.Location = new Point(130, 36);
            this.lblNombreCliente.Size = new Size(400, 18);
            Etiqueta(this.ultraLabel4, "Monto a Cancelar:", 10, 62);
            this.txtMontoACancelar.Location = new Point(130, 60);
            this.txtMontoACancelar.Size = new Size(120, 21);
            this.txtMontoACancelar.ReadOnly = true;
            this.txtMontoACancelar.NumericType = NumericType.Decimal;
            Etiqueta(this.ultraLabel9, "Valor Inicial:", 270, 62);
            this.txtValorInicial.Location = new Point(370, 60);
            this.txtValorInicial.Size = new Size(120, 21);
            this.txtValorInicial.ReadOnly = true;
            this.txtValorInicial.NumericType = NumericType.Decimal;
            Etiqueta(this.ultraLabel8, "Forma Negociada:", 10, 88);
            this.lblFormaNegociado.Location = new Point(130, 88);
            this.lblFormaNegociado.Size = new Size(260, 18);
            this.lblExtraF.Location = new Point(400, 88);
            this.lblExtraF.Size = new Size(230, 18);
            this.lblRefactura.Location = new Point(10, 112);
            this.lblRefactura.Size = new Size(200, 18);
            this.lblRefactura.Visible = false;
            this.cmdVerFormaPagoAnterior.Location = new Point(215, 108);
            this.cmdVerFormaPagoAnterior.Size = new Size(175, 24);
            this.cmdVerFormaPagoAnterior.Text = "Ver Forma de Pago Anterior";
            this.cmdVerFormaPagoAnterior.Visible = false;
            this.lblNotaCredito.Location = new Point(400, 112);
            this.lblNotaCredito.Size = new Size(230, 18);
            this.cmdDescuentoBanpais.Location = new Point(10, 138);
            this.cmdDescuentoBanpais.Size = new Size(150, 24);
            this.cmdDescuentoBanpais.Text = "Descuento Banpais";
            this.cmdDescuentoBanpais.Visible = false;
            this.lblSinDescuentoBanpais.Location = new Point(170, 142);
            this.lblSinDescuentoBanpais.Size = new Size(95, 18);
            this.lblSinDescuentoBanpais.Text = "Sin descuento:";
            this.lblSinDescuentoBanpais.Visible = false;
            this.txtSinDescuentoBanpais.Location = new Point(270, 140);
            this.txtSinDescuentoBanpais.Size = new Size(120, 21);
            this.txtSinDescuentoBanpais.Visible = false;
            this.txtSinDescuentoBanpais.NumericType = NumericType.Decimal;
            this.lblDescuentoAplicado.Location = new Point(400, 142);
            this.lblDescuentoAplicado.Size = new Size(230, 18);
            this.lblDescuentoAplicado.Visible = false;
            this.lblUsuario.Location = new Point(520, 10);
            this.lblUsuario.Size = new Size(110, 18);
            this.PanelSuperior.Controls.AddRange(new Control[] {
                this.ultraLabel1, this.txtNumeroFactura, this.ultraLabel2, this.lblNombreCliente, this.ultraLabel4, this.txtMontoACancelar,
                this.ultraLabel9, this.txtValorInicial, this.ultraLabel8, this.lblFormaNegociado, this.lblExtraF, this.lblRefactura,
                this.cmdVerFormaPagoAnterior, this.lblNotaCredito, this.cmdDescuentoBanpais, this.lblSinDescuentoBanpais,
                this.txtSinDescuentoBanpais, this.lblDescuentoAplicado, this.lblUsuario });

            // Formas de pago
            UltraGridBand banda = new UltraGridBand("Band 0", -1);
            UltraGridColumn colTipoEmisor = new UltraGridColumn("tipoemisor") { Hidden = true };
            UltraGridColumn colDescripcion = new UltraGridColumn("descripcion");
            colDescripcion.Header.Caption = "Forma de Pago";
            colDescripcion.Width = 220;
            UltraGridColumn colMarcada = new UltraGridColumn("marcada");
            colMarcada.Header.Caption = "";
            colMarcada.CellActivation = Activation.NoEdit;
            UltraGridColumn colDetallePago = new UltraGridColumn("DetallePago");
            colDetallePago.Header.Caption = "Monto";
            colDetallePago.Format = "#,##0.00";
            UltraGridColumn colIndex = new UltraGridColumn("index") { Hidden = true };
            UltraGridColumn colImpuesto = new UltraGridColumn("Impuesto");
            colImpuesto.Format = "#,##0.00";
            banda.Columns.AddRange(new object[] {
                colTipoEmisor, colDescripcion, colMarcada, colDetallePago, colIndex, colImpuesto,
                ColumnaLibre("comision_extraf", typeof(decimal)), ColumnaLibre("codigo_banco", typeof(int)), ColumnaLibre("cuenta", typeof(string)),
                ColumnaLibre("codigo_emisor_extraf", typeof(int)), ColumnaLibre("deposito_extraf", typeof(decimal)),
                ColumnaLibre("deposito_extraf_contabilidad", typeof(decimal)), ColumnaLibre("identidad_num", typeof(string)) });
            this.grFormaPago.DisplayLayout.BandsSerializer.Add(banda);
            this.grFormaPago.Dock = DockStyle.Fill;
            this.grFormaPago.Name = "grFormaPago";
            this.grFormaPago.Text = "Formas de Pago";
            this.grFormaPago.AfterCellUpdate += new CellEventHandler(this.grFormaPago_AfterCellUpdate);
            this.grFormaPago.BeforeCellUpdate += new BeforeCellUpdateEventHandler(this.grFormaPago_BeforeCellUpdate);
            this.grFormaPago.KeyDown += new KeyEventHandler(this.grFormaPago_KeyDown);
            this.grFormaPago.KeyUp += new KeyEventHandler(this.grFormaPago_KeyUp);
            this.grFormaPago.CellDataError += new CellDataErrorEventHandler(this.grFormaPago_CellDataError);
            this.grFormaPago.BeforeRowUpdate += new CancelableRowEventHandler(this.grFormaPago_BeforeRowUpdate);
            this.cmbFormaPago.Visible = false;
            this.cmbFormaPago.Name = "cmbFormaPago";
            this.PanelCentral.Dock = DockStyle.Fill;
            this.PanelCentral.Controls.Add(this.grFormaPago);
            this.PanelCentral.Controls.Add(this.cmbFormaPago);

            // Cambio, puntos y cajero
            this.PanelMedioInferior.Dock = DockStyle.Bottom;
            this.PanelMedioInferior.Height = 70;
            Etiqueta(this.ultraLabel5, "Cambio:", 10, 10);
            this.txtCambio.Location = new Point(130, 8);
            this.txtCambio.Size = new Size(120, 21);
            this.txtCambio.ReadOnly = true;
            this.txtCambio.NumericType = NumericType.Decimal;
            this.chkPostearPuntos.Location = new Point(270, 8);
            this.chkPostearPuntos.Size = new Size(180, 20);
            this.chkPostearPuntos.Text = "Acreditar puntos al cliente";
            this.chkPostearPuntos.Checked = true;
            this.chkPostearPuntos.CheckedChanged += new EventHandler(this.chkPostearPuntos_CheckedChanged);
            this.lblAcreditarPuntosCliente.Location = new Point(460, 10);
            this.lblAcreditarPuntosCliente.Size = new Size(170, 18);
            Etiqueta(this.ultraLabel6, "Cajero:", 10, 40);
            this.txtCodigoCajero.Location = new Point(130, 38);
            this.txtCodigoCajero.Size = new Size(80, 21);
            this.txtCodigoCajero.ReadOnly = true;
            this.txtCajeroLogueado.Location = new Point(215, 38);
            this.txtCajeroLogueado.Size = new Size(235, 21);
            this.txtCajeroLogueado.ReadOnly = true;
            this.ultraLabel7.Visible = false;
            this.ultraLabel3.Visible = false;
            this.cmbCajera.Location = new Point(460, 38);
            this.cmbCajera.Size = new Size(170, 22);
            this.cmbCajera.Visible = false;
            this.cmbCajera.KeyDown += new KeyEventHandler(this.cmbCajera_KeyDown);
            this.PanelMedioInferior.Controls.AddRange(new Control[] {
                this.ultraLabel5, this.txtCambio, this.chkPostearPuntos, this.lblAcreditarPuntosCliente, this.ultraLabel6,
                this.txtCodigoCajero, this.txtCajeroLogueado, this.ultraLabel7, this.ultraLabel3, this.cmbCajera });

            // Botones
            this.PanelInferior.Dock = DockStyle.Bottom;
            this.PanelInferior.Height = 44;
            this.cmdAceptar.Location = new Point(300, 8);
            this.cmdAceptar.Size = new Size(100, 28);
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.Click += new EventHandler(this.cmdAceptar_Click);
            this.cmdCancelar.Location = new Point(410, 8);
            this.cmdCancelar.Size = new Size(100, 28);
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new EventHandler(this.cmdCancelar_Click);
            this.cmdLimpiar.Location = new Point(520, 8);
            this.cmdLimpiar.Size = new Size(100, 28);
            this.cmdLimpiar.Text = "Limpiar";
            this.cmdLimpiar.Click += new EventHandler(this.cmdLimpiar_Click);
            this.button1.Location = new Point(10, 8);
            this.button1.Size = new Size(120, 28);
            this.button1.Text = "Imprimir";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.PanelInferior.Controls.AddRange(new Control[] { this.cmdAceptar, this.cmdCancelar, this.cmdLimpiar, this.button1 });

            this.cmdVerFormaPagoAnterior.Click += new EventHandler(this.cmdVerFormaPagoAnterior_Click);
            this.cmdDescuentoBanpais.Click += new EventHandler(this.cmdDescuentoBanpais_Click);
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorkerNotaCreditoAsociada.WorkerSupportsCancellation = true;
            this.backgroundWorkerNotaCreditoAsociada.DoWork += new DoWorkEventHandler(this.backgroundWorkerNotaCreditoAsociada_DoWork);

            this.ClientSize = new Size(640, 520);
            this.Controls.Add(this.PanelCentral);
            this.Controls.Add(this.PanelMedioInferior);
            this.Controls.Add(this.PanelInferior);
            this.Controls.Add(this.PanelSuperior);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSeleccioneFormaPago";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Seleccione la Forma de Pago";
            this.Load += new EventHandler(this.frmSeleccioneFormaPago_Load);
            this.Activated += new EventHandler(this.frmSeleccioneFormaPago_Activated);
            this.ResumeLayout(false);
        }

        private static void Etiqueta(UltraLabel etiqueta, string texto, int x, int y)
        {
            etiqueta.Location = new Point(x, y);
            etiqueta.Size = new Size(115, 18);
            etiqueta.Text = texto;
        }

        private static UltraGridColumn ColumnaLibre(string clave, Type tipo)
        {
            UltraGridColumn columna = new UltraGridColumn(clave, 0) { Hidden = true };
            columna.DataType = tipo;
            return columna;
        }
    }
}
