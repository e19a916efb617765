/*
 * Prints pending cashier documents for frmIngresoCaja. The Taller and Notas de Crédito buttons ask
 * the stored function sp_devuelve_documento_pendiente_imprimir for a branch's pending document
 * numbers, then pass each number to ImprimirDocumento. ImprimirDocumento chooses the record type,
 * report layout and printer from TIPO_DOCUMENTO_ALARMA and the application settings, and the
 * handlers sleep ObtenerDelayMS milliseconds between documents. Everything shares the form's
 * psConnection, sSucursal, cajaid, cajeroid and UserLoginNew. After a batch the handlers clear the
 * matching blink slot in ControladorPintadoBotonesDocumentosPendientes.Tag and restore the button
 * color. The file also prints workshop purchase vouchers, cancels the background workers on close,
 * and opens the payment-method and client-enrolment forms.
 */
using System.Data;
using System.Windows.Forms;
using System;
using Devart.Data.PostgreSql;

using Galnelin.Core;
using Galnelin.Core.Facturacion.CodigosExitoFracaso;
using System.Collections;

using Core.Clases;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf;
using GrapeCity.ActiveReports.Drawing;

using System.Configuration;
using System.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Core.Reportes.GastoVentaTaller;


namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Summary description for frmIngresoCaja.
    /// </summary>
    public partial class frmIngresoCaja : System.Windows.Forms.Form
    {

        /// <summary>
        /// Values start at 1, so a default GridSeleccionado (0) matches neither grid.
        /// </summary>
        enum GridSeleccionado
        {
            grPendientes = 1,
            grCancelados = 2
        }

        /// <summary>
        /// Tipos de Comprobantes de Documentos Técnicos
        /// </summary>
        public enum TiposDocumentos
        {
            NoConfigurado = 0,
            FacturaContado = 1,
            FacturaCredito = 2,
            Recibo = 3,
            CambioDevolucion = 4,
            NotaCredito = 5,
            NotaDebito = 6,
            Cheque = 7,
            FacturaMayoreo = 8,
            Refactura = 9,
            FacturaProveedor = 10,
            /// <summary>
            /// Factura, FACTURA and DEBITO share value 1 with FacturaContado, CREDITO shares 2 with
            /// FacturaCredito, and NOTADEBITO shares 6 with NotaDebito; these are aliases rather
            /// than new kinds, and turning 1 back into text with ToString may give any of its four
            /// names, so compare these by value.
            /// </summary>
            Factura = FacturaContado,
            FACTURA = FacturaContado,
            NOTADEBITO = NotaDebito,
            DEBITO = FacturaContado,
            CREDITO = FacturaCredito
        }

        /// <summary>
        /// Enumerador para los diferente tipo de vale que la empresa podria emitir
        /// </summary>
        public enum TiposDeVale
        {
            /// <summary>
            /// Members take implicit values 0 to 6 in declaration order, so inserting a member
            /// shifts the value of every later one.
            /// </summary>
            DepositoCajaSeguridad,
            EfectivoCorteCaja,
            Faltante,
            PrestamoEmpleado,
            GastosCompras,
            Requerido,
            Taller
        }

        /// <summary>
        /// Enumerador para las operaciones que realizan en los puntos del cliente
        /// </summary>
        private enum AccionPuntos
        {
            /// <summary>
            /// Nada is 0, so an unassigned AccionPuntos means no points operation.
            /// </summary>
            Nada,
            Acreditar,
            Redimir
        }

        /// <summary>
        /// Enumerador para la ventana Ingreso De Caja
        /// </summary>
        private enum TIPO_DOCUMENTO_ALARMA
        {
            /// <summary>
            /// The click handlers send tipo.ToString() as the tipodocumento argument of
            /// sp_devuelve_documento_pendiente_imprimir, so renaming a member changes the text the
            /// database receives; the literal slots 3 and 4 those handlers zero in the blink list
            /// equal FACTURAS_TALLER and NOTAS_CREDITO.
            /// </summary>
            NINGUNO = -1, /*No se estableció una alarma*/
            FACTURAS_DOMICILIO = 0, /*Domicilio*/
            FACTURAS_CREDITO = 1, /*Credito*/
            CAMBIOS_DEVOLUCIONES = 2, /*Cambios-Devolucion*/
            FACTURAS_TALLER = 3, /*Documentos de Taller*/
            NOTAS_CREDITO = 4
        }

        /// <summary>
        /// Imprime un documento mediante las alarmas de impresiones disponibles
        /// </summary>
        /// <param name="numerodocumento"></param>
        /// <param name="tp"></param>
        private void ImprimirDocumento(string numerodocumento, TIPO_DOCUMENTO_ALARMA tp)
        {

            // Each case reloads the document by its number before printing; a number that is not
            // found prints nothing and raises no error, and NINGUNO has no case at all.
            switch (tp)
            {
                // Credit and workshop invoices share one path, looked up by number alone without
                // sSucursal, and print only when Recuperado reports the record was found.
                case TIPO_DOCUMENTO_ALARMA.FACTURAS_CREDITO:
                case TIPO_DOCUMENTO_ALARMA.FACTURAS_TALLER:
                    Factura facturacredito = new Factura(ref psConnection);
                    facturacredito.RecuperarRegistro(numerodocumento);

                    if (facturacredito.Recuperado == true)
                    {
                        facturacredito.ImprimirFactura(cajaid, cajeroid, UserLoginNew, false, facturacredito.Es_CCP); //Enviar "False" para evitar que se descuenten en los Totales. 
                    }
                    break;
                // Home-delivery alarm: the invoice is looked up together with the branch;
                // TipoFactura 1 adds a dispatch copy through ImprimirCopiaRutero after the normal
                // print, while any other type gets only the normal print.
                case TIPO_DOCUMENTO_ALARMA.FACTURAS_DOMICILIO:
                    Factura factura = new Factura(ref psConnection);
                    if (factura.RecuperarRegistro(numerodocumento, sSucursal) == true)
                    {
                        if (factura.TipoFactura == 1) //Domicilio 
                        {
                            factura.ImprimirFactura(cajaid, cajeroid, UserLoginNew, false, factura.Es_CCP); //Enviar "False" para evitar que se descuenten en los Totales.
                            ImprimirCopiaRutero(factura); //logica de impresion de copia para zona de despacho
                        }
                        else
                        {
                            factura.ImprimirFactura(cajaid, cajeroid, UserLoginNew, false, factura.Es_CCP); //Enviar "False" para evitar que se descuenten en los Totales.
                        }

                    }
                    break;
                // Exchanges/returns print only if IncrementarCantidadImpresiones returns true; its
                // first argument tells it whether the document already has at least one successful
                // print, so a first print and a reprint are reported differently.
                case TIPO_DOCUMENTO_ALARMA.CAMBIOS_DEVOLUCIONES:
                    CambioDevolucion cambio = new CambioDevolucion(psConnection);
                    cambio.RecuperarRegistro(numerodocumento, sSucursal);
                    if (cambio.Recuperado == true)
                    {
                        if (new Galnelin.Core.Facturacion.Base.Documento_Contables(psConnection, numerodocumento, sSucursal, Core.Facturacion.Base.Documento_Contables.Enumerador_Documentos_Contables.CAMBIOS_DEVOLUCIONES).IncrementarCantidadImpresiones(cambio.Cantidad_Impresiones_Con_Exito > 0, UserLoginNew) == true)
                        {
                            string uImpresora = "";
                            // A missing Impresora_Cambio_Devolucion key makes ToString throw on
                            // null; the catch turns that into an empty string, so the default
                            // letter layout below is used.
                            try
                            {
                                uImpresora = ConfigurationSettings.AppSettings["Impresora_Cambio_Devolucion"].ToString();

                            }
                            catch
                            {
                                //hace nada, no cae la logica
                                uImpresora = "";
                            }
                            if (!String.IsNullOrEmpty(uImpresora))
                            {
                                //switch maqueta
                                switch (uImpresora)
                                {
                                    // Only the exact setting text "3 pulgadas - impacto" selects
                                    // the 3PLG layout on impresora_termica_caja; any other
                                    // non-empty value goes to default, the same layout an unset
                                    // key gets.
                                    case "3 pulgadas - impacto":
                                        Galnelin.Reportes.rptCambioDevolucionNCND3PLG documentoCambioDevolucion3PLGImpacto = new Galnelin.Reportes.rptCambioDevolucionNCND3PLG(psConnection, numerodocumento, sSucursal);
                                        documentoCambioDevolucion3PLGImpacto.Document.Name = numerodocumento;

                                        try
                                        {
                                            // Run renders before the printer name is assigned, and
                                            // the delay is waited both before and after Print; if
                                            // any step throws, the user is warned and the rendered
                                            // report is shown in frmReporteador as an MDI child of
                                            // this form's parent.
                                            int delay = ObtenerDelayMS();
                                            documentoCambioDevolucion3PLGImpacto.Run();
                                            documentoCambioDevolucion3PLGImpacto.Document.Printer.PrinterName = System.Configuration.ConfigurationSettings.AppSettings["impresora_termica_caja"];
                                            System.Threading.Thread.Sleep(delay);
                                            documentoCambioDevolucion3PLGImpacto.Document.Print(false, false);
                                            System.Threading.Thread.Sleep(delay);
                                        }
                                        catch (Exception exc)
                                        {
                                            global::Core.Clases.CajaDialogo.CajaDialogo.Warning("No se pudo enviar orden de impresión directa..." + exc.Message);
                                            new Galnelin.Reportes.frmReporteador(documentoCambioDevolucion3PLGImpacto) { MdiParent = MdiParent }.Show();
                                        }
                                        break;
                                    default:
                                        Galnelin.Reportes.rptCambioDevolucion documentoCambioDevolucion = new Galnelin.Reportes.rptCambioDevolucion(psConnection, numerodocumento, sSucursal); ;
                                        documentoCambioDevolucion.Document.Name = numerodocumento;
                                        ImprimirDocumentoPapelTamañoFacturaCredito(documentoCambioDevolucion);
                                        break;

                                }

                            }
                            else
                            {
                                Galnelin.Reportes.rptCambioDevolucion documentoCambioDevolucion = new Galnelin.Reportes.rptCambioDevolucion(psConnection, numerodocumento, sSucursal);
                                documentoCambioDevolucion.Document.Name = numerodocumento;
                                ImprimirDocumentoPapelTamañoFacturaCredito(documentoCambioDevolucion);
                            }
                        }
                    }
                    break;
                // Credit notes are looked up by number only; once the print counter is accepted,
                // two letter-size reports are printed, ORIGINAL then COPIA, each followed by the
                // delay.
                case TIPO_DOCUMENTO_ALARMA.NOTAS_CREDITO:
                    NotaCredito notaCredito = new NotaCredito(psConnection);
                    if (notaCredito.RecuperarRegistro(numerodocumento))
                    {
                        if (new Galnelin.Core.Facturacion.Base.Documento_Contables(psConnection, numerodocumento, sSucursal, Core.Facturacion.Base.Documento_Contables.Enumerador_Documentos_Contables.NotaCredito).IncrementarCantidadImpresiones(notaCredito.Cantidad_Impresiones_Con_Exito > 0, UserLoginNew) == true)
                        {
                            Galnelin.Reportes.rptNotaCreditoCarta documentoNotacredito = new Galnelin.Reportes.rptNotaCreditoCarta(psConnection, numerodocumento, Galnelin.Reportes.rptNotaCreditoCarta.TipoImpresion.ORIGINAL);
                            // A failure to set Letter paper is swallowed, and printing continues
                            // with whatever paper size was already in effect.
                            try
                            {
                                documentoNotacredito.Document.Printer.PaperKind = System.Drawing.Printing.PaperKind.Letter;
                            }
                            catch
                            {
                            }

                            int delay = ObtenerDelayMS();
                            // The printer name is cleared before Run, and impresora_inyeccion_caja
                            // is applied only after rendering; PrintExtension.Print then sends the
                            // pages with no print dialog and no progress window.
                            documentoNotacredito.Document.Printer.PrinterName = "";
                            documentoNotacredito.Run();
                            documentoNotacredito.Document.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["impresora_inyeccion_caja"];
                            GrapeCity.ActiveReports.PrintExtension.Print(documentoNotacredito.Document,false,false);
                            System.Threading.Thread.Sleep(delay);

                            // The copy repeats the same steps on a new report instance and reuses
                            // the delay read for the original; exceptions here are not caught in
                            // this method and reach the caller.
                            Galnelin.Reportes.rptNotaCreditoCarta documentoNotacredito2 = new Galnelin.Reportes.rptNotaCreditoCarta(psConnection, numerodocumento, Galnelin.Reportes.rptNotaCreditoCarta.TipoImpresion.COPIA);
                            try
                            {
                                documentoNotacredito2.Document.Printer.PaperKind = System.Drawing.Printing.PaperKind.Letter;
                            }
                            catch
                            {
                            }
                            documentoNotacredito2.Document.Printer.PrinterName = "";
                            documentoNotacredito2.Run();
                            documentoNotacredito2.Document.Printer.PrinterName = System.Configuration.ConfigurationManager.AppSettings["impresora_inyeccion_caja"];
                            GrapeCity.ActiveReports.PrintExtension.Print(documentoNotacredito2.Document,false,false);
                            System.Threading.Thread.Sleep(delay);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Prints a dispatch copy of an invoice only when ImpresoraFacturaDefault is exactly
        /// "Termico_rpt_Dinamico", Cliente_Experto_ID is above 0, and an associated televentas
        /// ticket exists with TicketID above 0; otherwise it returns silently, and a missing
        /// setting key counts as empty.
        /// </summary>
        private void ImprimirCopiaRutero(Galnelin.Core.Factura fFactura)
        {
            string uImpresora = "";
            try
            {
                uImpresora = ConfigurationSettings.AppSettings["ImpresoraFacturaDefault"].ToString();

            }
            catch
            {
                //hace nada, no cae la logica
                uImpresora = "";
            }
            if (!String.IsNullOrEmpty(uImpresora) && uImpresora == "Termico_rpt_Dinamico")
            {
                if (fFactura.Cliente_Experto_ID > 0 && fFactura.TicketTeleventasAsociado != null && fFactura.TicketTeleventasAsociado.TicketID > 0)
                {
                    int delay = ObtenerDelayMS();

                    // The report is marked COPIA_RUTERO and carries the form's
                    // ListaBannerAplicarACliente banners; it is named "Copia Rutero " plus the
                    // invoice number and targets impresora_termica_caja from construction.
                    Galnelin.CuentasxCobrar.Reporte.rptFacturacionDinamico3plg2 doc = new Galnelin.CuentasxCobrar.Reporte.rptFacturacionDinamico3plg2(sSucursal, psConnection, fFactura.NumeroFactura, Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.COPIA_RUTERO)
                    {
                        ListaBannerAplicar = ListaBannerAplicarACliente,
                        Document = { Name = "Copia Rutero " + fFactura.NumeroFactura, Printer = { PrinterName = ConfigurationSettings.AppSettings["impresora_termica_caja"] } },
                    };
                    doc.Run();
                    // These settings are applied after Run, so exactly one collated copy is sent
                    // with no dialogs, and the thread then waits the configured delay.
                    doc.Document.Printer.PrinterSettings.Collate = true;
                    doc.Document.Printer.PrinterSettings.Copies = 1;

                    GrapeCity.ActiveReports.PrintExtension.Print(doc.Document,false,false);
                  
                    System.Threading.Thread.Sleep(delay);
                }
            }

        }

        /// <summary>
        /// CancelAsync only requests a stop; each worker has to notice CancellationPending itself,
        /// so closing the form does not wait for the workers to finish.
        /// </summary>
        private void frmIngresoCaja_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            bkgwInteraccion.CancelAsync();
            bkgwPendientesImprimir.CancelAsync();
        }

        private void cmdTaller_Click(object sender, EventArgs e)
        {
            // The handler runs only when cmdTaller.Tag is set; the connection is opened on demand
            // and left open afterwards.
            if (this.cmdTaller.Tag != null)
            {
                TIPO_DOCUMENTO_ALARMA tipo = TIPO_DOCUMENTO_ALARMA.FACTURAS_TALLER;
                if (this.psConnection.State != ConnectionState.Open)
                { this.psConnection.Open(); }

                // Any exception in the query or the printing ends the batch with an error dialog;
                // later documents are not printed, and the flag and button color are not reset.
                try
                {
                    // The delay is read once per click and used after every document.
                    int delay = ObtenerDelayMS();
                    PgSqlCommand pgSqlCommand = new PgSqlCommand("select * from public.sp_devuelve_documento_pendiente_imprimir ( :sucursal, :tipodocumento )", this.psConnection);
                    pgSqlCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                    pgSqlCommand.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = tipo.ToString();
                    ArrayList arrDocumentos = new ArrayList();

                    PgSqlDataReader pgSqlDataReader = pgSqlCommand.ExecuteReader();
                    while (pgSqlDataReader.Read())
                    {
                        arrDocumentos.Add(pgSqlDataReader.GetString(0));
                    }

                    // All numbers are read and the reader is closed before printing starts, so no
                    // reader is left open on psConnection while ImprimirDocumento runs its own
                    // commands on it.
                    pgSqlDataReader.Close();

                    foreach (string Documento in arrDocumentos)
                    {
                        ImprimirDocumento(Documento, tipo);
                        System.Threading.Thread.Sleep(delay);
                    }

                    // Slot 3 of the ArrayList held in this Tag is the workshop flag, matching
                    // FACTURAS_TALLER = 3; the flag is cleared only after every document has
                    // printed.
                    if (this.ControladorPintadoBotonesDocumentosPendientes.Tag != null)
                    {
                        ((ArrayList)this.ControladorPintadoBotonesDocumentosPendientes.Tag)[3] = 0;//dejar de parpadear
                    }
                    this.cmdTaller.BackColor = this.BackColor;
                }
                catch (Exception drr) { global::Core.Clases.CajaDialogo.CajaDialogo.Error(drr.Message); }
            }
        }

        private void cmdNotasCredito_Click(object sender, EventArgs e)
        {
            if (this.cmdNotasCredito.Tag != null)
            {
                TIPO_DOCUMENTO_ALARMA tipo = TIPO_DOCUMENTO_ALARMA.NOTAS_CREDITO;

                if (this.psConnection.State != ConnectionState.Open)
                { this.psConnection.Open(); }

                // Same query-then-print flow as cmdTaller_Click, but with no catch around it, so
                // an error leaves the handler before the flag and color are reset.
                PgSqlCommand pgSqlCommand = new PgSqlCommand("select * from public.sp_devuelve_documento_pendiente_imprimir ( :sucursal, :tipodocumento )", this.psConnection);
                pgSqlCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                pgSqlCommand.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = tipo.ToString();
                ArrayList arrDocumentos = new ArrayList();

                PgSqlDataReader pgSqlDataReader = pgSqlCommand.ExecuteReader();
                while (pgSqlDataReader.Read())
                {
                    arrDocumentos.Add(pgSqlDataReader.GetString(0));
                }

                pgSqlDataReader.Close();

                int delay = ObtenerDelayMS();
                foreach (string Documento in arrDocumentos)
                {
                    ImprimirDocumento(Documento, tipo);
                    System.Threading.Thread.Sleep(delay);
                    // After each note, the value recuperarcambioDevolucion returns for it is
                    // printed as an exchange/return, so one note can produce three printouts:
                    // original, copy and the exchange/return.
                    ImprimirDocumento(recuperarcambioDevolucion(Documento), TIPO_DOCUMENTO_ALARMA.CAMBIOS_DEVOLUCIONES);
                    System.Threading.Thread.Sleep(delay);
                }

                // Slot 4 is the credit-note flag, matching NOTAS_CREDITO = 4.
                if (this.ControladorPintadoBotonesDocumentosPendientes.Tag != null)
                {
                    ((ArrayList)this.ControladorPintadoBotonesDocumentosPendientes.Tag)[4] = 0;//dejar de parpadear
                }
                this.cmdNotasCredito.BackColor = this.BackColor;
            }
        }
        private void grFacturasPendientes_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
        }

        private void tmVerificadorVales_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints one workshop purchase voucher per row that
        /// area_servicio.ft_proc_devuelve_datos_vale_taller returns for the branch. Each
        /// rptValeParaCompra is built from the row's named columns and sent straight to
        /// impresora_termica_caja through ReportPrintTool, which is disposed after every voucher.
        /// psConnection is used as is, without being opened here.
        /// </summary>
        private void cmdValesTaller_Click(object sender, EventArgs e)
        {
            string consulta = "select * from area_servicio.ft_proc_devuelve_datos_vale_taller(:p_sucursal)";
            PgSqlDataReader resultado = null;
            try
            {
                PgSqlCommand consultaVale = new PgSqlCommand(consulta, psConnection);
                consultaVale.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                resultado = consultaVale.ExecuteReader();

                while (resultado.Read())
                {
                    global::Core.Reportes.Talller.rptValeParaCompra enviarimprimir = new global::Core.Reportes.Talller.rptValeParaCompra
                        (psConnection, resultado.GetString("empleado_autorizo_firma"), resultado.GetString("empleado_autoriza"),
                         resultado.GetString("fecha"), resultado.GetString("informacion_adicional"), resultado.GetDecimal("Monto_vale"),
                         resultado.GetString("proveedor"), resultado.GetString("tienda"), resultado.GetString("empleado_solicito"),
                         resultado.GetInt32("id_ordentrabajo"), resultado.GetDecimal("impuesto"), resultado.GetDecimal("total"));

                    // The printer setting is read for each row; a missing key throws on ToString
                    // and ends the loop through the catch.
                    string impresora = ConfigurationManager.AppSettings["impresora_termica_caja"].ToString();

                    using (ReportPrintTool printtool = new ReportPrintTool(enviarimprimir))
                    {
                        printtool.Print(impresora);
                    }

                }
                resultado.Close();
            }
            catch (Exception e2)
            {
                // On any failure the reader is closed if still open, an error is shown and
                // tmVerificadorVales is stopped; vouchers printed before the failure are not
                // undone.
                if (resultado != null && !resultado.IsClosed) { resultado.Close(); }
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Error al intentar imprimir el vale de compra para el taller", e2);
                tmVerificadorVales.Stop();
                return;
            }
        }

        private void ctl_ingreso_recibos_ccp1_Load(object sender, EventArgs e)
        {
        }

        private void cmdCOnsultaFormaPago_Click(object sender, EventArgs e)
        {
            // Opens the payment-method lookup as a non-modal MDI child for the trimmed text in
            // ultraTextEditor2.
            new frmConsultaFormaPagoFactura(psConnection, ultraTextEditor2.Text.Trim(), false) { MdiParent = this.MdiParent}.Show();
        }

        private void btnEnrolar_Click(object sender, EventArgs e)
        {
            // The enrolment dialog is modal, and obtenerDatosMecanico runs after it closes,
            // whatever its result.
            frmEnrolarCliente enrolen = new frmEnrolarCliente(tabla_cliente_experto,psConnection,sSucursal,UserLoginNew.CodigoEmpleado);
            enrolen.ShowDialog();
            obtenerDatosMecanico();
        }
    }
}
