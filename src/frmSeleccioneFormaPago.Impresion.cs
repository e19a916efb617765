/*
 * Prints the documents settled on this payment form, applies a card discount to the invoice, and
 * blinks two labels while the form is shown. The print button walks documentosA, turning each
 * entry's type text into a number (empty means 0), and hands each one to a routine that prints
 * either an invoice, with a loyalty-points voucher when points are credited, or a change/return
 * document on the thermal printer named in the app settings. Between documents it pauses for a
 * per-branch delay read from the database. The discount button runs a card-reader dialog and, if
 * it approves, has the database recompute the invoice amount and shows the new value. Two
 * background workers, started when the form is activated, do the blinking.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinEditors;
using Galnelin.ClasesLicencias;
using Galnelin.ControlesUsuario;
using Galnelin.Core;
using Galnelin.Core.CorteDiario;
using Infragistics.Win.Misc;
using Galnelin.Core.Users_Login;
using Galnelin.Reportes;
using System.Threading;
using System.Configuration;
using Galnelin.CuentasxCobrar.Properties;
using Core.Clases.CajaDialogo;
using Core.LectorTarjetaBanpais;
using DevExpress.XtraSplashScreen;
using GrapeCity.ActiveReports;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmSeleccioneFormaPago : Form
    {
        #region METODOS PRIVADOS
        private bool ImprimirFacturaRpt3Plg(NumeroAndTipoDocumento pTipoDocumento, string nFacturaImprimir, int Tipo)
        {
            bool bImprimirtodo = false;
            // The loaded type text is matched against "FACT" and "C/D" below, alongside the
            // numeric Tipo the caller passes.
            TipoDocumentoCargado= TipoDocumento(TipoDocumentoRef).ToString().Trim();
            
            //recuperamos el nombre del cajero
            PgSqlCommand pgComando = new PgSqlCommand("select * from public.sp_devuelve_nombre_cajero(:p_cajero_id)", psConnection);
            pgComando.Parameters.Add("p_cajero_id", PgSqlType.VarChar).Value = cajero_id.Trim();
            string Respuesta = pgComando.ExecuteScalar().ToString();
            // The two checks are separate ifs with no else, so each block runs when either its
            // type text or its numeric code matches.
            if (TipoDocumentoCargado == "FACT" || Tipo== (int)rptImprimirVoucher.TiposDocumentos.Factura)
            {
                Factura objFactura = new Factura(ref psConnection);
                if (objFactura.RecuperarRegistro(nFacturaImprimir))
                {
                    // The number is captured before printing so that, if printing gives objFactura
                    // a different number, the old one can be swapped for the new one: with text
                    // "A, B" and B becoming C, the box reads "A, C".
                    string numerofactura = objFactura.NumeroFactura;

                    objFactura.ImprimirFactura(caja_id, Respuesta, UserActual, false, objFactura.Es_CCP);
                    // pTipoDocumento is the caller's list entry, so the list keeps the number the
                    // invoice ended up with.
                    pTipoDocumento.NumeroDocumento = objFactura.NumeroFactura;
                    this.txtNumeroFactura.Text = txtNumeroFactura.Text.Replace(numerofactura, objFactura.NumeroFactura);
                    // The loyalty-points voucher prints only when the invoice credits points to its customer.
                    if (ProAcreditarPuntosCliente)
                    {

                        ImprimirVoucherCodigoBarraPuntos(objFactura);
                    }
                }
            }

            if (TipoDocumentoCargado == "C/D" || Tipo== (int)rptImprimirVoucher.TiposDocumentos.CambioDevolucion )
            {
                string Consecutivo = nFacturaImprimir.Trim();
                var objCambioDevolucion = new CambioDevolucion(psConnection);
                if (objCambioDevolucion.RecuperarRegistro(Consecutivo,sSucursal))
                {
                    rptCambioDevolucionNCND3PLG rptCambioDevoluvionNCND = new rptCambioDevolucionNCND3PLG(psConnection, Consecutivo.ToString(), sSucursal);
                    rptCambioDevoluvionNCND.Document.Name = "Cambio Devolucion" + " " + Consecutivo;
                    // A missing impresora_termica_caja key yields null, and ToString then throws.
                    rptCambioDevoluvionNCND.Document.Printer.PrinterName = System.Configuration.ConfigurationSettings.AppSettings["impresora_termica_caja"].ToString();
                    // The report has to be generated before its pages can be printed.
                    rptCambioDevoluvionNCND.Run();
                    // Prints without showing the print dialog or the status dialog.
                    rptCambioDevoluvionNCND.Document.Print(false, false);

                }
            }

            return bImprimirtodo;
        }
        /// <summary>
        /// Any failure is shown as a warning and caught here, so the invoice print and the caller's
        /// loop go on.
        /// </summary>
        private void ImprimirVoucherCodigoBarraPuntos(Factura fFactura) {
            try
            {
                SectionReport reporte = new Galnelin.Reportes.rptImprimirVoucher(psConnection, fFactura.NumeroFactura, Galnelin.Reportes.rptImprimirVoucher.TiposDocumentos.Factura, sSucursal, 0, 0);
                reporte.Document.Printer.PrinterName = System.Configuration.ConfigurationSettings.AppSettings["impresora_termica_caja"].ToString();
                reporte.Run();
                reporte.Document.Print(false, false);
            }
            catch (Exception ex) {
                CajaDialogo.Warning("No se pudo imprimir voucher de puntos . "+ ex.Message );


            }


        }
        private void CargarListaClientesBanners(PgSqlConnection pConnection)
        {
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled while printing, and the Enabled check keeps a second click
            // from starting another run.
            if (button1.Enabled == true)
            {
                //20231129 Se deshabilitaron los botones de aplicacion de descuento, hasta que termine el proceso de cierre
                cmdDescuentoBanpais.Enabled = false;
                button1.Enabled = false;
     
                 try
                {
                    // The delay is read once per click and used after each document, including the
                    // last.
                    int DelayMS = ObtenerDelayMS();
                    foreach (NumeroAndTipoDocumento pTipoDocumento in this.documentosA)
                    {
                        // A non-numeric type text makes Convert throw and a null one makes Trim
                        // throw; the catch below then stops the loop, and any documents already
                        // printed stay printed.
                        ImprimirFacturaRpt3Plg(pTipoDocumento, pTipoDocumento.NumeroDocumento.Trim(), string.IsNullOrEmpty(pTipoDocumento.TipoDocumento.Trim()) ? 0 : Convert.ToInt32(pTipoDocumento.TipoDocumento.Trim()));
                        Thread.Sleep(DelayMS);
                    }
                }
                catch (Exception ex) {
                    CajaDialogo.Warning("Ocurrio un fallo de impresión. " + ex.Message);
                }

            }
            // Runs after the loop or the error, so the print button can be used again, while the
            // discount button stays disabled.
            this.button1.Enabled = true;
            this.button1.BackColor = Color.LightSkyBlue;
        }

        /// <summary>
        /// Devuelve delay en milisegundos de la impresora de Caja
        /// </summary>
        private int ObtenerDelayMS() {
            // Convert.ToInt32 turns a null scalar into 0, which means no pause between documents.
            PgSqlCommand psComando = new PgSqlCommand("select * from public.sp_devuelve_ajuste_delay_impresora_caja ( :sucursal )", psConnection);
            psComando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            return Convert.ToInt32(psComando.ExecuteScalar());
        }
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Toggles the label colour every 300 ms so it blinks while the form is shown; it stops
            // when the form closes (a closed dialog is hidden, not disposed) or is disposed, and
            // Activated starts it again if the form is shown again.
            while (!this.Disposing && !this.IsDisposed && this.Visible)
            {
                // PintaColor records which colour comes next: Blue, then the control background,
                // so the label appears and disappears.
                if (this.PintaColor)
                {
                    this.PintaColor = false;
                    lblFormaNegociado.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    this.PintaColor = true;
                    lblFormaNegociado.Appearance.ForeColor = SystemColors.Control;
                }
                Thread.Sleep(300);
            }
        }

        public bool ProAcreditarPuntosCliente { get; private set; }

        private void frmSeleccioneFormaPago_Activated(object sender, EventArgs e)
        {
            try
            {

                // The IsBusy checks matter because calling RunWorkerAsync on a busy worker throws,
                // and Activated fires each time the form regains focus.
                if (!this.backgroundWorker1.IsBusy)
                {
                    this.backgroundWorker1.RunWorkerAsync();
                }

                // The credit-note label blinks only when NotaCreditoAsociada is set.
                if (!this.backgroundWorkerNotaCreditoAsociada.IsBusy && this.NotaCreditoAsociada)
                {
                    this.backgroundWorkerNotaCreditoAsociada.RunWorkerAsync();
                }
                // Puts the payment grid into edit mode so the cashier can type into it at once;
                // the empty catch hides any failure here or in starting the workers.
                grFormaPago.PerformAction(UltraGridAction.EnterEditMode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same 300 ms blink as the payment-method label, kept in its own flag, and it stops the
        /// same way when the form closes or is disposed.
        /// </summary>
        private void backgroundWorkerNotaCreditoAsociada_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            while (!this.Disposing && !this.IsDisposed && this.Visible)
            {
                if (this.PintaColorNotaCredito)
                {
                    this.PintaColorNotaCredito = false;
                    lblNotaCredito.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    this.PintaColorNotaCredito = true;
                    lblNotaCredito.Appearance.ForeColor = SystemColors.Control;
                }
                Thread.Sleep(300);
            }
        }

        private void cmdVerFormaPagoAnterior_Click(object sender, EventArgs e)
        {
            // Shows the payment methods recorded for NumeroBaseRefactura.
            frmConsultaFormaPagoFactura consultaFormaPagoFactura = new frmConsultaFormaPagoFactura(psConnection, NumeroBaseRefactura, false);
            consultaFormaPagoFactura.ShowDialog();
        }

        private void cmdDescuentoBanpais_Click(object sender, EventArgs e)
        {
            frmLectorTarjetaBanpais frmLectorTarjetaBanpais = new frmLectorTarjetaBanpais(psConnection);
            if (frmLectorTarjetaBanpais.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (frmLectorTarjetaBanpais.proAplicarDescuento)
                {
                    splashScreenManager1.ShowWaitForm();
                    // The amount from before the discount must be copied before
                    // aplicarDescuentoBanpais overwrites txtValorInicial.
                    txtSinDescuentoBanpais.Value = txtValorInicial.Value;
                    lblSinDescuentoBanpais.Visible = true;
                    txtSinDescuentoBanpais.Visible = true;

                    aplicarDescuentoBanpais();
                    // Keeps the wait form up for at least 1.5 s. aplicarDescuentoBanpais catches
                    // its own errors, so CloseWaitForm is always reached.
                    Thread.Sleep(1500);
                    splashScreenManager1.CloseWaitForm();
                }
            }
        }

        private void aplicarDescuentoBanpais()
        {
            try
            {
                string montofactura = "";
                verificarConexion();
                // The database function returns the invoice amount after the discount as a single
                // scalar.
                PgSqlCommand comando = new PgSqlCommand("SELECT * FROM public.ft_aplicar_descuento_banpais_en_facturas(:p_numero_factura)", psConnection);
                comando.Parameters.Add("p_numero_factura", PgSqlType.VarChar).Value = this.proNumeroFactura;
                montofactura = comando.ExecuteScalar().ToString();

                // The returned amount, for example "950.00", becomes both the initial value and
                // the amount to pay, and ValorInicialFactura and proNuevoValor both become
                // 950.00m.
                txtValorInicial.Value = montofactura;
                txtMontoACancelar.Value = montofactura;

                ValorInicialFactura = Convert.ToDecimal(montofactura);

                cmdDescuentoBanpais.BackColor = Color.White;
                cmdDescuentoBanpais.ForeColor = Color.White;
                cmdDescuentoBanpais.FlatAppearance.BorderColor = Color.Green;
                cmdDescuentoBanpais.Text = "DESCUENTO APLICADO";
                // Disabling the button means the discount is applied only once per form. If the
                // query or the decimal conversion fails, the button and proAplicoDescuentoBanpais
                // are left as they were.
                cmdDescuentoBanpais.Enabled = false;
                proAplicoDescuentoBanpais = true;
                proNuevoValor = Convert.ToDecimal(montofactura);
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("Ocurrió un error\n " + ex.Message);
            }
        }
    }

}
