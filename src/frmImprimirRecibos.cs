/*
 * Lets the user type a document number, choose a receipt, a debit note or a credit note, and print
 * it. When Imprimir is clicked, the value of the chosen option picks a branch. In that branch the
 * matching Galnelin.Core object loads the record by the trimmed number and sSucursal. A
 * Documento_Contables for the same number and type then records the print, and only if that call
 * returns true are reports built and passed to MostrarReporte. MostrarReporte sets Letter paper
 * and the configured printer, then opens each report in a viewer under this form's MDI parent.
 */
namespace Galnelin.CuentasxCobrar
{
    using global::Core.Clases.CajaDialogo;
    using Devart.Data.PostgreSql;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class frmImprimirRecibos : Form
    {
        private IContainer components = null;
        /// <summary>
        /// Connection supplied by the caller and passed to every record, Documento_Contables and
        /// report object; Dispose here does not close it.
        /// </summary>
        private PgSqlConnection psConnection;
        private UltraLabel ultraLabel1;
        private UltraButton cmdImprimir;
        private UltraButton cmdCancelar;
        private UltraTextEditor txtNumeroRecibo;
        private GroupBox groupBox1;
        /// <summary>
        /// The DataValue of the checked item drives the switch: 0 is a receipt, 1 a debit note, 2 a
        /// credit note. Items are added in the order 0, 2, 1, so an item's position on screen
        /// differs from its value.
        /// </summary>
        private UltraOptionSet OPcionEscojaDocumento;
        private string sSucursal;
        private Galnelin.Core.Users_Login.UsersLogin ulUserLogin;

        /// <summary>
        /// Only stores the arguments for later use by cmdImprimir_Click; the connection is not
        /// opened or checked here.
        /// </summary>
        public frmImprimirRecibos(PgSqlConnection Pconnection, string psSucursal, Galnelin.Core.Users_Login.UsersLogin pUserLogin)
        {
            this.InitializeComponent();
            this.psConnection = Pconnection;
            this.sSucursal = psSucursal;
            this.ulUserLogin = pUserLogin;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmImprimirRecibos));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraLabel1 = new UltraLabel();
            this.cmdImprimir = new UltraButton();
            this.cmdCancelar = new UltraButton();
            this.txtNumeroRecibo = new UltraTextEditor();
            this.groupBox1 = new GroupBox();
            this.OPcionEscojaDocumento = new UltraOptionSet();
            ((ISupportInitialize) this.txtNumeroRecibo).BeginInit();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.OPcionEscojaDocumento).BeginInit();
            base.SuspendLayout();
            appearance.TextHAlign = HAlign.Right;
            this.ultraLabel1.Appearance = appearance;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 0x1a);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(0xb0, 0x10);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Ingrese el numero de documento:";
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.cmdImprimir.Appearance = appearance2;
            this.cmdImprimir.Location = new System.Drawing.Point(0x38, 0x70);
            this.cmdImprimir.Name = "cmdImprimir";
            this.cmdImprimir.Size = new System.Drawing.Size(0x60, 40);
            this.cmdImprimir.TabIndex = 2;
            this.cmdImprimir.Text = "Imprimir";
            this.cmdImprimir.Click += new EventHandler(this.cmdImprimir_Click);
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.cmdCancelar.Appearance = appearance3;
            this.cmdCancelar.Location = new System.Drawing.Point(0x98, 0x70);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(0x58, 40);
            this.cmdCancelar.TabIndex = 3;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new EventHandler(this.cmdCancelar_Click);
            this.txtNumeroRecibo.Location = new System.Drawing.Point(0xc0, 0x18);
            this.txtNumeroRecibo.Name = "txtNumeroRecibo";
            this.txtNumeroRecibo.Size = new System.Drawing.Size(0x68, 0x15);
            this.txtNumeroRecibo.TabIndex = 5;
            this.txtNumeroRecibo.KeyDown += new KeyEventHandler(this.txtNumeroRecibo_KeyDown_1);
            this.groupBox1.Controls.Add(this.OPcionEscojaDocumento);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Controls.Add(this.txtNumeroRecibo);
            this.groupBox1.Controls.Add(this.cmdCancelar);
            this.groupBox1.Controls.Add(this.cmdImprimir);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0x138, 0x9e);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ingrese el numero de recibo";
            this.OPcionEscojaDocumento.BorderStyle = UIElementBorderStyle.InsetSoft;
            this.OPcionEscojaDocumento.CheckedIndex = 0;
            this.OPcionEscojaDocumento.ItemAppearance = appearance4;
            valueListItem1.DataValue = (short) 0;
            valueListItem1.DisplayText = "RECIBOS";
            valueListItem2.DataValue = (short) 2;
            valueListItem2.DisplayText = "NOTA DE CREDITO";
            valueListItem3.DataValue = (short) 1;
            valueListItem3.DisplayText = "NOTA DE DEBITO";
            this.OPcionEscojaDocumento.Items.Add(valueListItem1);
            this.OPcionEscojaDocumento.Items.Add(valueListItem2);
            this.OPcionEscojaDocumento.Items.Add(valueListItem3);
            this.OPcionEscojaDocumento.Location = new System.Drawing.Point(0x18, 0x38);
            this.OPcionEscojaDocumento.Name = "OPcionEscojaDocumento";
            this.OPcionEscojaDocumento.Size = new System.Drawing.Size(0x110, 0x30);
            this.OPcionEscojaDocumento.TabIndex = 6;
            this.OPcionEscojaDocumento.Text = "RECIBOS";
            base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            base.ClientSize = new System.Drawing.Size(0x138, 0x9e);
            base.Controls.Add(this.groupBox1);
            base.Name = "frmImprimirRecibos";
            this.Text = "Imprimir Recibo";
            ((ISupportInitialize) this.txtNumeroRecibo).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize) this.OPcionEscojaDocumento).EndInit();
            base.ResumeLayout(false);
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void cmdImprimir_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only number skips all work and just puts focus back in the
            // text box.
            if (this.txtNumeroRecibo.Text.Trim() != "")
            {
                try
                {
                    // CheckedIndex starts at 0, so an untouched form prints a receipt. Any value
                    // outside 0 to 2 reaches default and returns without printing or moving focus.
                    switch (Convert.ToInt32(this.OPcionEscojaDocumento.Value))
                    {
                        case 0:
                            {
                                Galnelin.Core.Recibo recibo = new Galnelin.Core.Recibo(this.psConnection);
                                recibo.RecuperarRegistro(this.txtNumeroRecibo.Text.Trim(), this.sSucursal);
                                // When Recuperado is false, an error is shown and nothing is
                                // counted or printed.
                                if (recibo.Recuperado)
                                {
                                    // Passes whether the record already has successful prints, so
                                    // the counter can tell a first print from a reprint. A false
                                    // return skips printing with no message from this form.
                                    if (new Galnelin.Core.Facturacion.Base.Documento_Contables(this.psConnection, this.txtNumeroRecibo.Text.Trim(), this.sSucursal, Galnelin.Core.Facturacion.Base.Documento_Contables.Enumerador_Documentos_Contables.RECIBO).IncrementarCantidadImpresiones(recibo.Cantidad_Impresiones_Con_Exito > 0, this.ulUserLogin))
                                    {
                                        // A receipt produces two reports, Original and then Copia,
                                        // and each opens in its own viewer window.
                                        Galnelin.Reportes.rptRecibos report = new Galnelin.Reportes.rptRecibos(this.txtNumeroRecibo.Text.Trim(), this.sSucursal, "", this.psConnection, Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Original);
                                        this.MostrarReporte(report);
                                        report = new Galnelin.Reportes.rptRecibos(this.txtNumeroRecibo.Text.Trim(), this.sSucursal, "", this.psConnection, Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Copia);
                                        this.MostrarReporte(report);
                                    }
                                }
                                else
                                {
                                    CajaDialogo.Error("El recibo " + this.txtNumeroRecibo.Text.Trim() + " no existe o no pudo ser recuperado.");
                                }
                                return;
                            }
                        case 1:
                            {
                                Galnelin.Core.NotaDebito nota = new Galnelin.Core.NotaDebito(this.psConnection);
                                nota.RecuperarRegistro(this.txtNumeroRecibo.Text.Trim(), this.sSucursal);
                                if (nota.Recuperado)
                                {
                                    if (new Galnelin.Core.Facturacion.Base.Documento_Contables(this.psConnection, this.txtNumeroRecibo.Text.Trim(), this.sSucursal, Galnelin.Core.Facturacion.Base.Documento_Contables.Enumerador_Documentos_Contables.NOTA_DEBITO).IncrementarCantidadImpresiones(nota.Cantidad_Impresiones_Con_Exito > 0, this.ulUserLogin))
                                    {
                                        // The last argument 1 matches the debit-note option value;
                                        // the credit-note branch passes 2 to the same report
                                        // class.
                                        Galnelin.Reportes.rptNotaDebitoCredito credito = new Galnelin.Reportes.rptNotaDebitoCredito(this.txtNumeroRecibo.Text.Trim(), this.sSucursal, "", this.psConnection, 1);
                                        this.MostrarReporte(credito);
                                    }
                                }
                                else
                                {
                                    CajaDialogo.Error("La nota de debito " + this.txtNumeroRecibo.Text.Trim() + " no existe o no pudo ser recuperada.");
                                }
                                return;
                            }
                        case 2:
                            {
                                Galnelin.Core.NotaCredito credito2 = new Galnelin.Core.NotaCredito(this.psConnection);
                                credito2.RecuperarRegistro(this.txtNumeroRecibo.Text.Trim(), this.sSucursal);
                                if (credito2.Recuperado)
                                {
                                    if (new Galnelin.Core.Facturacion.Base.Documento_Contables(this.psConnection, this.txtNumeroRecibo.Text.Trim(), this.sSucursal, Galnelin.Core.Facturacion.Base.Documento_Contables.Enumerador_Documentos_Contables.NOTA_CREDITO).IncrementarCantidadImpresiones(credito2.Cantidad_Impresiones_Con_Exito > 0, this.ulUserLogin))
                                    {
                                        Galnelin.Reportes.rptNotaDebitoCredito credito3 = new Galnelin.Reportes.rptNotaDebitoCredito(this.txtNumeroRecibo.Text.Trim(), this.sSucursal, "", this.psConnection, 2);
                                        this.MostrarReporte(credito3);
                                    }
                                }
                                else
                                {
                                    CajaDialogo.Error("La nota de credito " + this.txtNumeroRecibo.Text.Trim() + " no existe o no pudo ser recuperada.");
                                }
                                return;
                            }
                        default:
                            return;
                    }
                }
                catch (Exception exception)
                {
                    // Any exception from loading, counting or building reports is shown with its
                    // message, source and stack trace. Viewers that already opened, such as a
                    // receipt's Original, stay open.
                    MessageBox.Show(exception.Message + exception.Source + exception.StackTrace);
                    return;
                }
            }
            this.txtNumeroRecibo.Focus();
        }

        private void MostrarReporte(GrapeCity.ActiveReports.SectionReport rpt)
        {
            // Paper is forced to Letter before the printer is set, whatever the report defines.
            rpt.PageSettings.PaperKind = PaperKind.Letter;
            try
            {
                // The printer name comes from the impresora_inyeccion_caja app setting. If this
                // assignment throws, a warning is shown and the report still opens without that
                // printer name.
                rpt.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_inyeccion_caja"];
            }
            catch
            {
                CajaDialogo.Warning("Falta la Clave [impresora_facturas_credito]");
            }
            Galnelin.Reportes.frmReporteador reporteador = new Galnelin.Reportes.frmReporteador(rpt);
            // The viewer is shown without blocking and shares this form's MDI parent. If this form
            // has none, the viewer opens as a top-level window.
            reporteador.MdiParent = base.MdiParent;
            reporteador.Show();
        }

        private void txtNumeroRecibo_KeyDown_1(object sender, KeyEventArgs e)
        {
            // Enter only moves focus to the print button; printing still needs that button to be
            // pressed.
            if (e.KeyCode == Keys.Return)
            {
                this.cmdImprimir.Focus();
            }
        }
    }
}
