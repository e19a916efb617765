/*
 * Runs the ISR withholding, journal entry, sales entry and chart-of-accounts forms end to end
 * against the test database. Each test runs inside Entorno.UI, so its forms live on the single STA
 * interface thread and any failed assertion comes back to xUnit. Tests drive the forms as the menu
 * and a person would: Abrir shows a form and clears the dialog log, C reads a private control by
 * name, and Invocar calls a private event handler. Valor runs parameterized SQL on the shared
 * connection, either to seed data or to check what a form saved. Message boxes raised inside a
 * handler are answered by Dialogos while the handler waits, and their text is read back through
 * Dialogos.Texto. Inserted rows are mostly left in place, so tests that insert use their own
 * document numbers, concepts, account codes or day offsets.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Galnelin.CuentasxCobrar.Contabilidad;
using Galnelin.CuentasxCobrar.RetencionISR;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Xunit;
using static Galnelin.CuentasxCobrar.Tests.Entorno;

namespace Galnelin.CuentasxCobrar.Tests
{
    /// <summary>Retenciones de ISR, partidas contables, partida de ventas y catalogo de cuentas.</summary>
    public class IsrYContabilidadTests
    {
        /// <summary>
        /// Shared empty argument for handlers whose event carries no data, such as button clicks;
        /// it is passed as the second argument to Invocar.
        /// </summary>
        static readonly EventArgs Nada = EventArgs.Empty;

        /// <summary>
        /// Returns the text of the most recently opened report viewer and closes that viewer, so
        /// the next call finds a viewer opened after this point rather than an older one. Last()
        /// throws when no frmReporteador is open, which fails the test if the action under test
        /// opened no report.
        /// </summary>
        static string TextoDelVisor()
        {
            var visor = Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().Last();
            string texto = C<GrapeCity.ActiveReports.Viewer.Win.Viewer>(visor, "viewer1").DocumentText;
            visor.Close();
            return texto;
        }

        /// <summary>Llena un comprobante nuevo de P001 con base 2,000 al 1% y lo guarda; devuelve su numero.</summary>
        static int GuardarComprobante(frmMantenimientoComprobantesISR f, string documento)
        {
            // Starts a new voucher through the New button handler before the fields are filled.
            Entorno.Invocar(f, "cmdNuevo_Click", f, Nada);
            C<UltraTextEditor>(f, "txtCodigoProveedor").Value = "P001";
            // Setting Value does not raise Validating, because that event follows a focus change,
            // so the handler is invoked by hand to look up provider P001 as leaving the field
            // would.
            Entorno.Invocar(f, "txtCodigoProveedor_Validating", f, new CancelEventArgs());
            C<UltraCalendarCombo>(f, "cmbFechaEmision").Value = DateTime.Today;
            C<UltraTextEditor>(f, "txtNumeroDocumento").Value = documento;
            C<UltraCalendarCombo>(f, "dtFechaEmisionFactura").Value = DateTime.Today;
            // At 1% of a 2000 base, the retained amount should be 20, which the first test checks
            // against the saved row.
            C<UltraCombo>(f, "cbxPorcentaje").Value = 1.00m;
            C<UltraNumericEditor>(f, "txtMontoBaseRetencion").Value = 2000m;
            // Saving shows a confirmation box, which Dialogos answers, and opens the voucher
            // report; callers either read that report with TextoDelVisor or close it.
            Entorno.Invocar(f, "cmdGuardar_Click", f, Nada);
            // The highest id with this document number is the voucher just saved, because each
            // caller passes its own document number.
            return Convert.ToInt32(Valor("select max(comprobanteid) from public.comprobante_isr where numerodocumento = :p0", documento));
        }

        [Fact]
        public void ComprobanteISR_SeGuardaConCorrelativoEImprime()
        {
            // The whole test runs on the interface thread; Entorno.UI rethrows any failure raised
            // there to xUnit.
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoComprobantesISR(Entorno.Conexion(), Entorno.Sucursal));
                int id = GuardarComprobante(f, "FAC-ISR-1");
                // The confirmation message carries the new id, which ties it to the row
                // GuardarComprobante found.
                Assert.Contains("Se ha creado el comprobante de Retencion #" + id, Dialogos.Texto);
                // 20 is 1% of the 2000 base.
                Assert.Equal(20m, Valor("select monto from public.comprobante_isr where comprobanteid = :p0", id));
                Assert.StartsWith("000-001-05-", (string)Valor("select dei_numero_documento from public.comprobante_isr where comprobanteid = :p0", id));
                string texto = TextoDelVisor();
                Assert.Contains("Distribuidora del Norte", texto);
                // Upper-casing makes the amount in words match whatever case the report uses, and
                // the replace restores the lowercase connector of the expected text: "Veinte
                // Lempiras con 0/100" becomes "VEINTE LEMPIRAS CON 0/100", then "VEINTE LEMPIRAS
                // con 0/100".
                Assert.Contains("VEINTE LEMPIRAS con 0/100", texto.ToUpper().Replace("LEMPIRAS CON", "LEMPIRAS con"));
                f.Close();
            });
        }

        [Fact]
        public void ComprobanteISR_SeBuscaPorNumeroSeModificaYSeAnula()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoComprobantesISR(Entorno.Conexion(), Entorno.Sucursal));
                int id = GuardarComprobante(f, "FAC-ISR-2");
                // Closes the viewer opened by the save, so that the TextoDelVisor call after the
                // modification reads the report from that step.
                Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList().ForEach(r => r.Close());

                C<UltraNumericEditor>(f, "txtComprobanteID").Value = id;
                // Entering the id and running Validating loads the saved voucher into the form, as
                // leaving the id field would.
                Entorno.Invocar(f, "txtComprobanteID_Validating", f, new CancelEventArgs());
                Assert.Equal("Distribuidora del Norte S.A.", C<UltraTextEditor>(f, "txtNombreProveedor").Value);
                Assert.Equal(2000m, Convert.ToDecimal(C<UltraNumericEditor>(f, "txtMontoBaseRetencion").Value));

                C<UltraTextEditor>(f, "txtNumeroDocumento").Value = "FAC-ISR-2B";
                C<UltraTextEditor>(f, "txtConceptoObservaciones").Value = "PAGO DE HONORARIOS DE OCTUBRE";
                // Invocar matches a handler by exact name and argument count, so this name must
                // match the form's method, including its suffix.
                Entorno.Invocar(f, "cmdModificar_Click_1", f, Nada);
                // The changed document number must appear both in the database and in the report
                // that the modification opens.
                Assert.Equal("FAC-ISR-2B", Valor("select numerodocumento from public.comprobante_isr where comprobanteid = :p0", id));
                string texto = TextoDelVisor();
                Assert.Contains("FAC-ISR-2B", texto);
                Assert.Contains("PAGO DE HONORARIOS DE OCTUBRE", texto);

                // Reloads the voucher by its id before voiding it.
                C<UltraNumericEditor>(f, "txtComprobanteID").Value = id;
                Entorno.Invocar(f, "txtComprobanteID_Validating", f, new CancelEventArgs());
                Entorno.Invocar(f, "cmdAnular_Click", f, Nada);
                // A voided voucher stays in the table with its nulo flag set; it is not deleted.
                Assert.Equal(true, Valor("select nulo from public.comprobante_isr where comprobanteid = :p0", id));

                // Loading a voided voucher should show the voided label, disable the void button,
                // and print a report marked ANULADO.
                C<UltraNumericEditor>(f, "txtComprobanteID").Value = id;
                Entorno.Invocar(f, "txtComprobanteID_Validating", f, new CancelEventArgs());
                Assert.True(C<Infragistics.Win.Misc.UltraLabel>(f, "lblComprobanteAnulado").Visible);
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(f, "cmdAnular").Enabled);
                Entorno.Invocar(f, "cmdImprimirComprobante_Click", f, Nada);
                Assert.Contains("ANULADO", TextoDelVisor());
                f.Close();
            });
        }

        [Fact]
        public void ComprobanteISR_ProveedorPorRTNYMontoCalculado()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoComprobantesISR(Entorno.Conexion(), Entorno.Sucursal));
                // An RTN typed into the provider field is resolved by Validating and replaced with
                // that provider's code, P002.
                C<UltraTextEditor>(f, "txtCodigoProveedor").Value = "08019007654321";
                Entorno.Invocar(f, "txtCodigoProveedor_Validating", f, new CancelEventArgs());
                Assert.Equal("P002", C<UltraTextEditor>(f, "txtCodigoProveedor").Value);
                C<UltraCombo>(f, "cbxPorcentaje").Value = 12.50m;
                C<UltraNumericEditor>(f, "txtMontoBaseRetencion").Value = 1000m;
                // 12.5% of a 1000 base gives 125. The amount should update from the rate and base
                // alone, with no handler invoked.
                Assert.Equal(125m, Convert.ToDecimal(C<UltraNumericEditor>(f, "txtMonto").Value));
                // The rate also appears in the default concept text, written as 12.5%.
                Assert.Contains("12.5%", Convert.ToString(C<UltraTextEditor>(f, "txtConceptoObservaciones").Value));

                // A fresh CancelEventArgs lets the test see whether Validating refused the unknown
                // code by setting Cancel.
                var cancelar = new CancelEventArgs();
                C<UltraTextEditor>(f, "txtCodigoProveedor").Value = "NOEXISTE";
                Entorno.Invocar(f, "txtCodigoProveedor_Validating", f, cancelar);
                Assert.True(cancelar.Cancel);
                Assert.Contains("Ingrese un codigo valido de proveedor", Dialogos.Texto);
                f.Close();
            });
        }

        [Fact]
        public void ComprobanteISR_AlBuscarloMuestraSusObservacionesYMontoGuardados()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoComprobantesISR(Entorno.Conexion(), Entorno.Sucursal));
                int id = GuardarComprobante(f, "FAC-ISR-3");
                Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList().ForEach(r => r.Close());
                var numero = C<UltraNumericEditor>(f, "txtComprobanteID");
                var observaciones = C<UltraTextEditor>(f, "txtConceptoObservaciones");
                var monto = C<UltraNumericEditor>(f, "txtMonto");

                // The fields are changed through Focus and Value, like a person moving between
                // them, rather than by calling the Validating handlers; the form should load the
                // voucher once focus leaves the id field.
                numero.Focus();
                numero.Value = id;
                observaciones.Focus();
                observaciones.Value = "RETENCION POR SERVICIOS DE OCTUBRE";
                // 25 differs from the 20 that the 1% rate gives on the 2000 base, so the later
                // check can tell a stored amount from a recalculated one.
                monto.Value = 25m;
                // PerformClick goes through the button's Click event, so the handler's wiring is
                // tested along with the handler itself.
                C<Infragistics.Win.Misc.UltraButton>(f, "cmdModificar").PerformClick();
                Assert.Equal("RETENCION POR SERVICIOS DE OCTUBRE", Valor("select observaciones from public.comprobante_isr where comprobanteid = :p0", id));
                Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList().ForEach(r => r.Close());

                // Al buscarlo otra vez se ven sus observaciones y su monto guardados, no los que da la tasa.
                numero.Focus();
                numero.Value = id;
                observaciones.Focus();
                Assert.Equal("Distribuidora del Norte S.A.", C<UltraTextEditor>(f, "txtNombreProveedor").Value);
                Assert.Equal("RETENCION POR SERVICIOS DE OCTUBRE", observaciones.Value);
                Assert.Equal(25m, Convert.ToDecimal(monto.Value));
                // The rate stored with the voucher, 1%, is shown again on reload.
                Assert.Equal(1m, Convert.ToDecimal(C<UltraCombo>(f, "cbxPorcentaje").Value));
                f.Close();
            });
        }

        [Fact]
        public void ComprobanteISR_SinMontoNoSeGuarda()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoComprobantesISR(Entorno.Conexion(), Entorno.Sucursal));
                Entorno.Invocar(f, "cmdNuevo_Click", f, Nada);
                C<UltraTextEditor>(f, "txtCodigoProveedor").Value = "P001";
                // Only the provider is filled in, so the save must stop at the missing amount.
                Entorno.Invocar(f, "cmdGuardar_Click", f, Nada);
                Assert.Contains("Ingrese el monto a retener.", Dialogos.Texto);
                f.Close();
            });
        }

        [Fact]
        public void ComprobanteISR_SinProveedorNoSeGuarda()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoComprobantesISR(Entorno.Conexion(), Entorno.Sucursal));
                Entorno.Invocar(f, "cmdNuevo_Click", f, Nada);
                // The row count taken before the save must be unchanged afterwards, which shows
                // the refused save wrote nothing.
                object antes = Valor("select count(*) from public.comprobante_isr");
                C<UltraCombo>(f, "cbxPorcentaje").Value = 1.00m;
                C<UltraNumericEditor>(f, "txtMontoBaseRetencion").Value = 2000m;
                Entorno.Invocar(f, "cmdGuardar_Click", f, Nada);
                Assert.Contains("Ingrese el Codigo de Proveedor.", Dialogos.Texto);
                Assert.Equal(antes, Valor("select count(*) from public.comprobante_isr"));
                f.Close();
            });
        }

        [Fact]
        public void RetencionesMultiples_SeCompletanYSeGuardan()
        {
            Entorno.UI(() =>
            {
                // The list holds the retained amounts for two rows, 15 and 7.5. The grid should
                // show bases a hundred times larger: 1500 and 750.
                var f = Abrir(new frmPosteoMultiplesRetenciones(Entorno.Conexion(), new ArrayList { 15m, 7.5m }));
                var filas = f.grdDetalle.Rows;
                Assert.Equal(1500m, filas[0].Cells["monto_base_retencion"].Value);
                // Accepting while providers and documents are still empty must be refused with a
                // message.
                Entorno.Invocar(f, "cmdAceptar_Click", f, Nada);
                Assert.Contains("Para continuar primero se debe rellenar", Dialogos.Texto);

                filas[0].Cells["codigoproveedor"].Value = "P001";
                Assert.Equal("Distribuidora del Norte S.A.", filas[0].Cells["nombre"].Value);
                // An unknown provider code must not remain in the cell.
                filas[1].Cells["codigoproveedor"].Value = "NOEXISTE";
                Assert.NotEqual("NOEXISTE", Convert.ToString(filas[1].Cells["codigoproveedor"].Value));
                // An RTN in the code cell is replaced by the matching provider code, as in the
                // voucher form.
                filas[1].Cells["codigoproveedor"].Value = "08019007654321";
                Assert.Equal("P002", filas[1].Cells["codigoproveedor"].Value);
                Assert.Equal("Servicios Generales S. de R.L.", filas[1].Cells["nombre"].Value);
                filas[0].Cells["numerodocumento"].Value = "MULT-1";
                filas[1].Cells["numerodocumento"].Value = "MULT-2";
                filas[0].Cells["tipodocumento"].Value = "FACTURA";
                filas[1].Cells["tipodocumento"].Value = "RECIBO";
                // Once every row is complete, accepting should set DialogResult to OK.
                Entorno.Invocar(f, "cmdAceptar_Click", f, Nada);
                Assert.Equal(DialogResult.OK, f.DialogResult);

                // SalvarRetenciones is private and takes three arguments; the "777" check below
                // shows that the first one is stored as the voucher's observations.
                Assert.True((bool)Entorno.Invocar(f, "SalvarRetenciones", "777", DateTime.Today, Entorno.Sucursal));
                // The save writes the new voucher id back into the row's retencionid cell, and
                // that is how the second row's voucher is found.
                int id = Convert.ToInt32(filas[1].Cells["retencionid"].Value);
                Assert.Equal(7.5m, Valor("select monto from public.comprobante_isr where comprobanteid = :p0", id));
                Assert.Equal(750m, Valor("select montobaseretencion from public.comprobante_isr where comprobanteid = :p0", id));
                Assert.Equal("777", Valor("select observaciones from public.comprobante_isr where comprobanteid = :p0", id));
                f.Close();
            });
        }

        /// <summary>Proveedor retenedor (fecha de retencion vencida, como pide la regla) con dos facturas pendientes.</summary>
        static void ProveedorRetenedor()
        {
            // on conflict do nothing lets several tests call this helper without failing on the
            // provider that already exists.
            Valor("insert into public.proveedores (codigoproveedor, nombre, rtn, activo, retenerisr, moneda, fechavencimientoretencion) "
                + "values ('P601', 'Ferreteria Retenedora', '08011999000601', true, true, 1, current_date - 30) on conflict do nothing");
            // Deleting and re-inserting the movements gives every caller exactly two pending
            // invoices, 600 and 900, whatever earlier tests paid.
            Valor("delete from public.movimientoscxp where codigoproveedor = 'P601'");
            Valor("insert into public.movimientoscxp (codigoproveedor, sucursal, numerodocumento, fechaemision, cargo, tipodocumento) values "
                + "('P601', '01', 'F-601-A', current_date - 10, 600, 'FACT'), ('P601', '01', 'F-601-B', current_date - 5, 900, 'FACT')");
        }

        [Fact]
        public void PagoAProveedor_CalculaRetencionRepartePagoYGuarda()
        {
            Entorno.UI(() =>
            {
                ProveedorRetenedor();
                // The form opens for provider P601, and the apply-withholding option is expected
                // to start checked.
                var f = Abrir(new frmRecoleccionDatosPagoProveedorRetencionISR(Entorno.Conexion(), Entorno.Sucursal, "P601"));
                Assert.True((bool)f.opAplicarRetencion.Value);
                C<UltraNumericEditor>(f, "txtMontoTotalCompra").Value = 1150m;
                // The expected taxable amount, 1000, is the 1150 purchase divided by 1.15. The
                // withheld 10 is 1% of that, and the cheque is 1150 minus 10, which is 1140.
                Assert.Equal(1000m, Convert.ToDecimal(C<UltraNumericEditor>(f, "txtTotalGravado").Value));
                Assert.Equal(10m, Convert.ToDecimal(f.txtMontoRetenidoISR.Value));
                Assert.Equal(1140m, Convert.ToDecimal(f.txtMontoTotalCheque.Value));

                Assert.Equal(2, f.grDetalle.Rows.Count);
                // Row 1 is invoice F-601-B with a balance of 900, as the observations check below
                // confirms.
                var fila = f.grDetalle.Rows[1];
                f.grDetalle.ActiveRow = fila;
                // A 1000 payment exceeds the 900 balance and must be refused with a message; the
                // 400 set next is accepted and leaves a balance of 500.
                fila.Cells["abono"].Value = 1000m;
                Assert.Contains("El monto del abono no puede ser mayor que el saldo", Dialogos.Texto);
                fila.Cells["abono"].Value = 400m;
                Assert.Equal(500m, Convert.ToDecimal(fila.Cells["nuevosaldo"].Value));
                Assert.Equal("Abono a Facturas: F-601-B.", Convert.ToString(f.txtObservaciones.Value));
                // SalvarDatos takes the cheque number. The payment should be saved as a REC
                // movement of 400 referencing F-601-B, and ComprobanteID should point at a voucher
                // for the 10 withheld.
                Assert.True(f.SalvarDatos("CK-601", Entorno.Sucursal));
                Assert.Equal(400m, Valor("select credito from public.movimientoscxp where numerodocumento = 'CK-601' and numerodocumentoref = 'F-601-B' and tipodocumento = 'REC'"));
                Assert.Equal(10m, Valor("select monto from public.comprobante_isr where comprobanteid = :p0", f.ComprobanteID));
                f.Close();
            });
        }

        [Fact]
        public void PagoAProveedor_PorcentajeConDecimalSeRetieneCompleto()
        {
            Entorno.UI(() =>
            {
                ProveedorRetenedor();
                var f = Abrir(new frmRecoleccionDatosPagoProveedorRetencionISR(Entorno.Conexion(), Entorno.Sucursal, "P601"));
                // La tasa de la sucursal admite un decimal: 12.5% de 1,000 son 125.00, no 120.00.
                C<UltraNumericEditor>(f, "txtPorcentajeRetencionISR").Value = 12.5;
                // The purchase amount is set after the rate, so the totals checked below come from
                // 12.5%. The cheque is 1150 minus 125, which is 1025.
                C<UltraNumericEditor>(f, "txtMontoTotalCompra").Value = 1150m;
                Assert.Equal(125m, Convert.ToDecimal(f.txtMontoRetenidoISR.Value));
                Assert.Equal(1025m, Convert.ToDecimal(f.txtMontoTotalCheque.Value));
                f.Close();
            });
        }

        [Fact]
        public void PagoAProveedor_MontoCeroSeRechaza()
        {
            Entorno.UI(() =>
            {
                ProveedorRetenedor();
                var f = Abrir(new frmRecoleccionDatosPagoProveedorRetencionISR(Entorno.Conexion(), Entorno.Sucursal, "P601"));
                var cancelar = new CancelEventArgs();
                // Validating with the purchase amount left empty must cancel and ask for an
                // amount.
                Entorno.Invocar(f, "txtMontoTotalCompra_Validating", f, cancelar);
                Assert.True(cancelar.Cancel);
                Assert.Contains("Debe digitar la cantidad a postear", Dialogos.Texto);
                // An empty document number makes SalvarDatos return false and show its own
                // message.
                Assert.False(f.SalvarDatos("", Entorno.Sucursal));
                Assert.Contains("Debe ingresar un numero de documento!", Dialogos.Texto);
                f.Close();
            });
        }

        [Fact]
        public void ReporteDET_SeImprimeYSeExporta()
        {
            Entorno.UI(() =>
            {
                // Saves a voucher dated today first, so the DET report covering yesterday to today
                // has a row to show.
                var isr = Abrir(new frmMantenimientoComprobantesISR(Entorno.Conexion(), Entorno.Sucursal));
                GuardarComprobante(isr, "FAC-DET-1");
                isr.Close();
                // Closes the viewers opened by the save, so TextoDelVisor reads the DET report
                // opened by cmdImprimir_Click.
                Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList().ForEach(r => r.Close());

                var f = Abrir(new frmReporteExportacionDETComprobantesISR(Entorno.Conexion()));
                C<UltraCalendarCombo>(f, "cmbDesde").Value = DateTime.Today.AddDays(-1);
                C<UltraCalendarCombo>(f, "cmbHasta").Value = DateTime.Today;
                C<UltraCalendarCombo>(f, "cmbPeriodo").Value = DateTime.Today;
                C<UltraCombo>(f, "cbxTipoP").Value = "2-010103-03";
                Entorno.Invocar(f, "cmdImprimir_Click", f, Nada);
                string texto = TextoDelVisor();
                Assert.Contains("FAC-DET-1", texto);
                Assert.Contains("05019001234567", texto);

                // El dialogo de guardar se contesta con Cancelar: la grilla ya quedo llena desde v2_rpt_detalle_retenciones_isr.
                Entorno.Invocar(f, "cmdExportar_Click", f, Nada);
                var grilla = C<UltraGrid>(f, "ultraGrid1");
                // Exactly one grid row must carry the document, so the export grid holds no
                // duplicate of it.
                Assert.Equal(1, grilla.Rows.Cast<UltraGridRow>().Count(r => Convert.ToString(r.Cells["numerodocumento"].Value) == "FAC-DET-1"));
                f.Close();
            });
        }

        /// <summary>Partida de ajuste nueva (modo libre del mantenimiento): caja al debe, bancos al haber; devuelve su numero.</summary>
        static int CrearPartida(string concepto, decimal monto)
        {
            // Runs the number field's Leave handler, as tabbing out of the field would, before the
            // header is filled.
            var f = Abrir(new frmMantenimientoPartidas(Entorno.Conexion(), Entorno.Usuario, Entorno.Sucursal));
            Entorno.Invocar(f, "txtNumeroPartida_Leave", f, Nada);
            C<UltraCombo>(f, "cmbTipoPartida").Value = "AJU";
            C<UltraCombo>(f, "cmbSucursal").Value = Entorno.Sucursal;
            C<UltraCalendarCombo>(f, "cmbFecha").Value = DateTime.Today;
            C<UltraTextEditor>(f, "txtConcepto").Text = concepto;
            var detalle = C<cPartida_Detalle>(f, "cDetallePartida");
            // One debit line and one credit line of the same amount keep the entry balanced; the
            // save button is then expected to be enabled.
            detalle.AgregarDetallePartida_MiniPartida("1-010101-01", monto, 0m, null, null, "CAJA GENERAL", null);
            detalle.AgregarDetallePartida_MiniPartida("1-010102-01", 0m, monto, null, null, "BANCOS", null);
            Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);
            Entorno.Invocar(f, "cmdGuardar_Click", f, Nada);
            // Closing the form does not clear Dialogos, so the confirmation can still be read
            // after the close; only the next Abrir clears it.
            f.Close();
            // Each caller passes its own concept, so the highest entry number with that concept is
            // the entry just created.
            int numero = Convert.ToInt32(Valor("select max(numeropartida) from contabilidad.partida where concepto = :p0", concepto));
            Assert.Contains("Se ha credo la Partida No." + numero, Dialogos.Texto);
            return numero;
        }

        [Fact]
        public void Partida_SeCreaSeCargaSeModificaYSeImprime()
        {
            Entorno.UI(() =>
            {
                int numero = CrearPartida("AJUSTE DE PRUEBA 601", 250m);
                // The debit lines of the new entry must add up to the 250 that was passed in.
                Assert.Equal(250m, Valor("select sum(debe) from contabilidad.partidadetalle where numeropartida = :p0", numero));

                // Reopens the entry by its number. The last argument is false here; in the audit
                // test it is true, and the form is then expected to refuse edits.
                var f = Abrir(new frmMantenimientoPartidas(Entorno.Conexion(), Entorno.Usuario, Entorno.Sucursal, numero, false));
                Assert.Equal("AJUSTE DE PRUEBA 601", C<UltraTextEditor>(f, "txtConcepto").Text);
                Assert.Equal(2, C<cPartida_Detalle>(f, "cDetallePartida").grDetalle.Rows.Count);
                C<UltraTextEditor>(f, "txtConcepto").Text = "AJUSTE MODIFICADO 601";
                Entorno.Invocar(f, "cmdModificar_Click", f, Nada);
                Assert.Contains("Partida Modificada Satisfactoriamente!", Dialogos.Texto);
                Assert.Equal("AJUSTE MODIFICADO 601", Valor("select concepto from contabilidad.partida where numeropartida = :p0", numero));
                // Changing the header must leave exactly two detail lines. 2L is used because
                // count(*) comes back as a 64-bit value.
                Assert.Equal(2L, Valor("select count(*) from contabilidad.partidadetalle where numeropartida = :p0", numero));
                f.Close();

                // Runs the report directly instead of through a viewer, then searches its document
                // text for the new concept and the account name.
                var reporte = new RptPartidaVenta(Entorno.Conexion(), numero, 1, "");
                reporte.Run();
                Assert.Contains("AJUSTE MODIFICADO 601", reporte.Document.Text);
                Assert.Contains("CAJA GENERAL", reporte.Document.Text);
            });
        }

        [Fact]
        public void Partida_SeAuditaQuedaSoloLecturaYOtraSeElimina()
        {
            Entorno.UI(() =>
            {
                int numero = CrearPartida("AJUSTE AUDITABLE 602", 80m);
                var f = Abrir(new frmMantenimientoPartidas(Entorno.Conexion(), Entorno.Usuario, Entorno.Sucursal, numero, false));
                // Auditing works as a toggle: the same handler on an already audited entry answers
                // DesAuditada, as checked below.
                Entorno.Invocar(f, "cmdAuditar_Click", f, Nada);
                Assert.Contains("Partida Auditada!", Dialogos.Texto);
                Assert.Equal(true, Valor("select partidaauditada from contabilidad.partida where numeropartida = :p0", numero));
                f.Close();

                // Opened with true, the form should be read only, with the modify button and the
                // detail control both disabled.
                var a = Abrir(new frmMantenimientoPartidas(Entorno.Conexion(), Entorno.Usuario, Entorno.Sucursal, numero, true));
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(a, "cmdModificar").Enabled);
                Assert.False(C<cPartida_Detalle>(a, "cDetallePartida").Enabled);
                Entorno.Invocar(a, "cmdAuditar_Click", a, Nada);
                Assert.Contains("Partida DesAuditada!", Dialogos.Texto);
                a.Close();

                int otra = CrearPartida("AJUSTE A BORRAR 603", 10m);
                var b = Abrir(new frmMantenimientoPartidas(Entorno.Conexion(), Entorno.Usuario, Entorno.Sucursal, otra, false));
                Entorno.Invocar(b, "cmdEliminar_Click", b, Nada);
                // After the delete, the select finds no row, and Escalar returns null for that.
                Assert.Null(Valor("select numeropartida from contabilidad.partida where numeropartida = :p0", otra));
                b.Close();
            });
        }

        [Fact]
        public void Partida_SinEncabezadoNoSeGuarda()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoPartidas(Entorno.Conexion(), Entorno.Usuario, Entorno.Sucursal));
                // New followed by Save with no header fields filled in must be refused.
                Entorno.Invocar(f, "cmdNuevo_Click", f, Nada);
                Entorno.Invocar(f, "cmdGuardar_Click", f, Nada);
                Assert.Contains("Faltan datos del encabezado de la partida", Dialogos.Texto);
                f.Close();
            });
        }

        [Fact]
        public void ConsultaAjustes_PorCuentaConDetalleYEdicion()
        {
            Entorno.UI(() =>
            {
                int numero = CrearPartida("AJUSTE CONSULTA 604", 45m);
                var f = Abrir(new frmConsultaAjustes(Entorno.Conexion(), Entorno.Usuario));
                C<UltraCalendarCombo>(f, "cmbFechaDesde").Value = DateTime.Today;
                C<UltraCalendarCombo>(f, "cmbFechaHasta").Value = DateTime.Today;
                // Loads today's adjustments, since CrearPartida dated its entry today.
                Entorno.Invocar(f, "cmdCargarDatos_Click", f, Nada);
                var grilla = C<UltraGrid>(f, "grDetalle");
                // Single expects one top-level row per account.
                var caja = grilla.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["codigocuenta"].Value) == "1-010101-01");
                // Uses >= because earlier tests also post to the cash account today.
                Assert.True(Convert.ToDecimal(caja.Cells["debe"].Value) >= 45m);

                // Rows are expanded by invoking the BeforeRowExpanded handler, which should fill
                // the child band: first the account's entries, then that entry's two lines.
                Entorno.Invocar(f, "grDetalle_BeforeRowExpanded", grilla, new CancelableRowEventArgs(caja));
                var asiento = caja.ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["numeropartida"].Value) == numero);
                Entorno.Invocar(f, "grDetalle_BeforeRowExpanded", grilla, new CancelableRowEventArgs(asiento));
                Assert.Equal(2, asiento.ChildBands[0].Rows.Count);

                int abierta = 0;
                // F2 opens the entry form modally. The registered action records the number the
                // form shows and then cancels, so the test can check which entry was opened.
                Dialogos.Al<frmMantenimientoPartidas>(d => { abierta = Convert.ToInt32(C<UltraTextEditor>(d, "txtNumeroPartida").Text); d.DialogResult = DialogResult.Cancel; });
                grilla.ActiveRow = asiento;
                Entorno.Invocar(f, "grDetalle_KeyDown", grilla, new KeyEventArgs(Keys.F2));
                Assert.Equal(numero, abierta);

                // Typing BANCOS in the filter should hide the cash account row without any further
                // handler call.
                C<UltraTextEditor>(f, "txtFiltro").Text = "BANCOS";
                Assert.DoesNotContain(grilla.Rows.GetFilteredInNonGroupByRows(), r => Convert.ToString(r.Cells["codigocuenta"].Value) == "1-010101-01");
                f.Close();
            });
        }

        [Fact]
        public void ConsultaAjustesPorAsiento_ColoreaExpandeYEdita()
        {
            Entorno.UI(() =>
            {
                int numero = CrearPartida("AJUSTE POR ASIENTO 605", 60m);
                var f = Abrir(new frmConsultaAjustesPorAsiento(Entorno.Conexion(), Entorno.Sucursal, Entorno.Usuario));
                C<UltraCalendarCombo>(f, "cmbFechaDesde").Value = DateTime.Today;
                C<UltraCalendarCombo>(f, "cmbFechaHasta").Value = DateTime.Today;
                Entorno.Invocar(f, "cmdCargarDatos_Click", f, Nada);
                var grilla = C<UltraGrid>(f, "grDetalle");
                // The new entry should appear as one row with debe 60, painted in the not-audited
                // color.
                var fila = grilla.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["numeropartida"].Value) == numero);
                Assert.Equal(60m, Convert.ToDecimal(fila.Cells["debe"].Value));
                Assert.Equal(C<UltraColorPicker>(f, "colorNoAuditada").Color, fila.Cells["fechapartida"].Appearance.BackColor);

                Entorno.Invocar(f, "grDetalle_BeforeRowExpanded", grilla, new CancelableRowEventArgs(fila));
                Assert.Equal(2, fila.ChildBands[0].Rows.Count);

                // The action marks the entry audited directly in the database and closes the
                // dialog with OK.
                Dialogos.Al<frmMantenimientoPartidas>(d =>
                {
                    Valor("update contabilidad.partida set partidaauditada = true where numeropartida = :p0", Convert.ToInt32(C<UltraTextEditor>(d, "txtNumeroPartida").Text));
                    d.DialogResult = DialogResult.OK;
                });
                grilla.ActiveRow = fila;
                // After the dialog returns OK, the grid is expected to reload, so the row is
                // looked up again before its audited flag and color are checked.
                Entorno.Invocar(f, "grDetalle_DoubleClick", grilla, Nada);
                fila = grilla.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["numeropartida"].Value) == numero);
                Assert.Equal(true, fila.Cells["auditada"].Value);
                Assert.Equal(C<UltraColorPicker>(f, "colorAUdita").Color, fila.Cells["fechapartida"].Appearance.BackColor);
                f.Close();
            });
        }

        /// <summary>Una factura pagada y un recibo de la sucursal en la fecha dada, sin contabilizar.</summary>
        static void DocumentosDelDia(DateTime fecha, string sufijo)
        {
            // Two paid invoices of 115 and 30 and a receipt of 50, all on the same day; the suffix
            // keeps document numbers apart between tests.
            Valor("insert into public.facturas (numerofactura, sucursal, fechaemision, fechapago, total, pendiente, nula) values (:p0, '01', :p1, :p1, 115, false, false)", "F6-" + sufijo, fecha);
            Valor("insert into public.facturas (numerofactura, sucursal, fechaemision, fechapago, total, pendiente, nula) values (:p0, '01', :p1, :p1, 30, false, false)", "F6P-" + sufijo, fecha);
            Valor("insert into public.recibos (numerorecibo, sucursal, fechaemision, monto, pendiente, nulo) values (:p0, '01', :p1, 50, false, false)", "R6-" + sufijo, fecha);
        }

        /// <summary>
        /// Sums one side, debe or haber, over every detail line of an account, so an account split
        /// across several lines is checked as one total.
        /// </summary>
        static decimal Linea(cPartida_Detalle detalle, string cuenta, string lado)
        {
            return detalle.grDetalle.Rows.Cast<UltraGridRow>().Where(r => Convert.ToString(r.Cells["codigocuenta"].Value) == cuenta)
                          .Sum(r => Convert.ToDecimal(r.Cells[lado].Value));
        }

        [Fact]
        public void PartidaDeVentas_SeGeneraDejaPendienteSeContabilizaYSeDescontabiliza()
        {
            Entorno.UI(() =>
            {
                // A day 40 days back that no other test in this file uses, so other tests'
                // documents don't appear on it.
                DateTime fecha = DateTime.Today.AddDays(-40);
                DocumentosDelDia(fecha, "A");
                // Limpiar is called before the constructor because the form loads the day when it
                // is built or shown. Abrir would clear the log only after construction and lose
                // those messages.
                Dialogos.Limpiar();
                var f = new frmPartidaDeVentasNew(Entorno.Conexion(), Entorno.Sucursal, fecha);
                f.Show();
                var detalle = C<cPartida_Detalle>(f, "cDetallePartida");
                // The cash debit of 195 is 115 + 30 + 50; the 145 credit is the two invoices, 115
                // + 30.
                Assert.Equal(195m, Linea(detalle, "1-010101-01", "debe"));
                Assert.Equal(145m, Linea(detalle, "4-010101-01", "haber"));
                Assert.Equal("F6-A - F6P-A", Convert.ToString(C<UltraTextEditor>(f, "txtRangoDocumentosAfectados").Value));

                var documentos = C<UltraGrid>(f, "grDocumentoContabilizar");
                // The documents grid must sit directly on the form.
                Assert.Contains(documentos, f.Controls.Cast<Control>());
                var facturas = documentos.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["tipodocumento"].Value) == 1);
                var pendiente = facturas.ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["numerodocumento"].Value) == "F6P-A");
                documentos.ActiveRow = pendiente;
                // Unchecking a pending invoice saves the change at once and flags that invoice as
                // pending in the database.
                pendiente.Cells["contabilizar"].Value = false;
                Assert.Contains("Modificado Satisfactorio!", Dialogos.Texto);
                Assert.Equal(true, Valor("select facturapendiente from public.facturas where numerofactura = 'F6P-A'"));

                Entorno.Invocar(f, "cmdCargarPartidadeVentas_Click", f, Nada);
                // After reloading, the cash debit drops by the 30 of F6P-A, to 165.
                Assert.Equal(165m, Linea(detalle, "1-010101-01", "debe"));
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdContabilizar").Enabled);
                Entorno.Invocar(f, "cmdContabilizar_Click", f, Nada);
                Assert.Contains("PARTIDA CONTABILIZADA SATISFACTORIAMENTE", Dialogos.Texto);
                // The entry number written onto invoice F6-A identifies the new ING entry, whose
                // debits total 165; F6P-A stays unprocessed.
                int partida = Convert.ToInt32(Valor("select numeropartida from public.facturas where numerofactura = 'F6-A'"));
                Assert.Equal(true, Valor("select procesadocontablemente from public.recibos where numerorecibo = 'R6-A'"));
                Assert.Equal("ING", Valor("select tipo_partida from contabilidad.partida where numeropartida = :p0", partida));
                Assert.Equal(165m, Valor("select sum(debe) from contabilidad.partidadetalle where numeropartida = :p0", partida));
                Assert.Equal(false, Valor("select procesadocontablemente from public.facturas where numerofactura = 'F6P-A'"));
                f.Close();

                var d = Abrir(new frmDescontabilizarPartidaVentas(Entorno.Conexion()));
                C<UltraCombo>(d, "cmbSucursal").Value = Entorno.Sucursal;
                C<UltraCalendarCombo>(d, "cmbFechaContabilizacion").Value = fecha;
                // Loads what was posted on that day for the branch.
                Entorno.Invocar(d, "cdmCargarDocumentos_Click", d, Nada);
                // Dialogos.Texto is the assertion message, so if the button stays disabled the
                // failure shows what the form said.
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(d, "cmdDescontabilizar").Enabled, Dialogos.Texto);
                // Two document types are expected for the day: the invoices and the receipt from
                // DocumentosDelDia.
                Assert.Equal(2, C<DataSets.dsFacturasCaja>(d, "dsTiposDocumentos").detalletiposdocumentos.Rows.Count);
                // Cambiar la fecha sin volver a cargar no cambia el dia que se descontabiliza.
                C<UltraCalendarCombo>(d, "cmbFechaContabilizacion").Value = fecha.AddDays(1);
                Entorno.Invocar(d, "cmdDescontabilizar_Click", d, Nada);
                Assert.Contains("Dia Descontabilizado satisfactoriamente!", Dialogos.Texto);
                Assert.Equal(false, Valor("select procesadocontablemente from public.facturas where numerofactura = 'F6-A'"));
                // Undoing the day voids the entry rather than deleting it.
                Assert.Equal(true, Valor("select nula from contabilidad.partida where numeropartida = :p0", partida));
                d.Close();
            });
        }

        [Fact]
        public void Descontabilizar_SinSucursalOSinDiaContabilizadoAvisa()
        {
            Entorno.UI(() =>
            {
                var d = Abrir(new frmDescontabilizarPartidaVentas(Entorno.Conexion()));
                // With the branch cleared, the load must stop with a message.
                C<UltraCombo>(d, "cmbSucursal").Value = null;
                Entorno.Invocar(d, "cdmCargarDocumentos_Click", d, Nada);
                Assert.Contains("Debe seleccionar la sucursal!", Dialogos.Texto);
                C<UltraCombo>(d, "cmbSucursal").Value = Entorno.Sucursal;
                // Nothing was posted 400 days back, so loading must warn and leave the undo button
                // disabled.
                C<UltraCalendarCombo>(d, "cmbFechaContabilizacion").Value = DateTime.Today.AddDays(-400);
                Entorno.Invocar(d, "cdmCargarDocumentos_Click", d, Nada);
                Assert.Contains("Este dia no se ha contabilizado!", Dialogos.Texto);
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(d, "cmdDescontabilizar").Enabled);
                d.Close();
            });
        }

        [Fact]
        public void PartidaFinDeMes_SeGeneraConSuFechaYSeContabiliza()
        {
            Entorno.UI(() =>
            {
                DateTime fecha = DateTime.Today.AddDays(-42);
                // Deposit 96042 on its own day; 300 is the amount expected on the bank account's
                // debit.
                Valor("insert into public.b_depositos (numerotransaccion, numerodocumento, fecha, lugar, monto, estado) values (96042, 'DEP-6', :p0, '01', 300, 0)", fecha);
                var f = Abrir(new frmPartidaVentasEspecial(Entorno.Conexion(), Entorno.Sucursal));
                // The branch combo starts on the branch passed to the constructor.
                Assert.Equal(Entorno.Sucursal, Convert.ToString(C<UltraCombo>(f, "cmbSucursal").Value));
                C<UltraCalendarCombo>(f, "cmbFecha").Value = fecha;
                Entorno.Invocar(f, "cmdCargarPartidadeVentas_Click", f, Nada);
                var detalle = C<cPartida_Detalle>(f, "cPartidaDetalle");
                Assert.Equal(300m, Linea(detalle, "1-010102-01", "debe"));
                Assert.Equal(1, C<DataSets.dsFacturasCaja>(f, "dsTiposDocumentos").detalletiposdocumentos.Rows.Count);
                Entorno.Invocar(f, "cmdContabilizar_Click", f, Nada);
                Assert.Contains("PARTIDA CONTABILIZADA SATISFACTORIAMENTE", Dialogos.Texto);
                // Posting marks the deposit as processed.
                Assert.Equal(true, Valor("select procesadocontablemente from public.b_depositos where numerotransaccion = 96042"));
                f.Close();
            });
        }

        [Fact]
        public void LibroDeDiario_ImprimeLasPartidasDelRango()
        {
            Entorno.UI(() =>
            {
                // Creates an entry dated today, so that today's diary report includes it.
                CrearPartida("AJUSTE LIBRO DIARIO 606", 12m);
                var f = Abrir(new frmLibroOperaciondeDiario(Entorno.Conexion()));
                C<UltraCalendarCombo>(f, "cmbDesde").Value = DateTime.Today;
                C<UltraCalendarCombo>(f, "cmbHasta").Value = DateTime.Today;
                Entorno.Invocar(f, "cmdImprimir_Click", f, Nada);
                string texto = TextoDelVisor();
                Assert.Contains("LIBRO DE OPERACIONES DE DIARIO", texto);
                Assert.Contains("AJUSTE LIBRO DIARIO 606", texto);
                f.Close();
            });
        }

        static UltraGridRow CuentaNueva(UltraGrid grilla, string codigo, string nombre)
        {
            // Adds a row to the first band and makes it active, as entering the add row would;
            // Update commits the row, and committing is what saves it.
            var fila = grilla.DisplayLayout.Bands[0].AddNew();
            grilla.ActiveRow = fila;
            fila.Cells["codigocuenta"].Value = codigo;
            fila.Cells["nombre"].Value = nombre;
            fila.Cells["habilitada"].Value = true;
            fila.Cells["departamentalizable"].Value = false;
            fila.Update();
            return fila;
        }

        [Fact]
        public void CatalogoDeCuentas_CargaAgregaModificaYBorra()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoCuentaContabilidad(Entorno.Conexion()));
                var grilla = C<UltraGrid>(f, "grDetalle");
                Assert.Contains(grilla.Rows.Cast<UltraGridRow>(), r => Convert.ToString(r.Cells["codigocuenta"].Value) == "1-010101-01");

                CuentaNueva(grilla, "7-010101-01", "CUENTA NUEVA UNO");
                Assert.Contains("Guardado satisfactorio!", Dialogos.Texto);
                // The save is expected to fill further columns from the code: clasificacionid 01
                // here, and subcuenta 02 for the code ending in 02.
                Assert.Equal("01", Valor("select clasificacionid from contabilidad.cuentas where codigocuenta = '7-010101-01'"));
                CuentaNueva(grilla, "7-010101-02", "CUENTA NUEVA DOS");
                Assert.Equal("02", Valor("select subcuenta from contabilidad.cuentas where codigocuenta = '7-010101-02'"));

                var existente = grilla.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["codigocuenta"].Value) == "7-010101-01");
                // Changing a cell of an existing row and calling Update saves the new name.
                existente.Cells["nombre"].Value = "CUENTA RENOMBRADA";
                existente.Update();
                Assert.Equal("CUENTA RENOMBRADA", Valor("select nombre from contabilidad.cuentas where codigocuenta = '7-010101-01'"));

                // Cleared so the syntax message checked next can only come from the bad code.
                Dialogos.Limpiar();
                var mala = grilla.DisplayLayout.Bands[0].AddNew();
                grilla.ActiveRow = mala;
                // A code that is too short is rejected as soon as it is set, with a syntax
                // message; CancelUpdate then discards the row so it does not reach the later
                // steps.
                mala.Cells["codigocuenta"].Value = "7-01";
                Assert.Contains("Error en la Sintaxis del Codigo de Cuenta", Dialogos.Texto);
                mala.CancelUpdate();

                // Reloads from the database before selecting, so the grid holds the saved rows.
                Entorno.Invocar(f, "cmdRefreshData_Click", f, Nada);
                // Selects the new account and the seeded cash account that CrearPartida posts to;
                // only one of the two is expected to be deleted.
                foreach (UltraGridRow r in grilla.Rows)
                    r.Selected = new[] { "7-010101-02", "1-010101-01" }.Contains(Convert.ToString(r.Cells["codigocuenta"].Value));
                Dialogos.Limpiar();
                Entorno.Invocar(f, "cmdBorrarFilas_Click", f, Nada);
                Assert.Contains("Cuentas Borradas 1", Dialogos.Texto);
                Assert.Null(Valor("select codigocuenta from contabilidad.cuentas where codigocuenta = '7-010101-02'"));
                Assert.DoesNotContain(grilla.Rows.Cast<UltraGridRow>(), r => Convert.ToString(r.Cells["codigocuenta"].Value) == "7-010101-02");
                f.Close();
            });
        }

        [Fact]
        public void CatalogoDeCuentas_NoAlBorrarDejaLasFilas()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoCuentaContabilidad(Entorno.Conexion()));
                var grilla = C<UltraGrid>(f, "grDetalle");
                int antes = grilla.Rows.Count;
                var fila = grilla.Rows[0];
                // Queues No as the answer to the next message box, the delete confirmation; the
                // handler must then cancel the deletion.
                Dialogos.Responder(DialogResult.No);
                // The event args list the row to delete, and the handler receives them as the grid
                // would pass them.
                var e = new BeforeRowsDeletedEventArgs(new[] { fila }, true);
                Entorno.Invocar(f, "grDetalle_BeforeRowsDeleted", grilla, e);
                Assert.True(e.Cancel);
                Assert.Equal(antes, grilla.Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void CatalogoDeCuentas_EnterConLaFilaSeleccionadaSinCeldaActiva()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoCuentaContabilidad(Entorno.Conexion()));
                var grilla = C<UltraGrid>(f, "grDetalle");
                // clic en el selector de la fila (la selecciona entera, sin celda activa) y Enter
                Entorno.Esperar(() => grilla.VistaInterna.RowCount > 2);
                // x = 5 falls in the row header of row 2. The three mouse calls replay a click in
                // the same way Entorno.Clic does.
                var fila = grilla.VistaInterna.GetRowDisplayRectangle(2, false);
                var raton = new MouseEventArgs(MouseButtons.Left, 1, 5, fila.Y + fila.Height / 2, 0);
                foreach (string paso in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" }) Entorno.Invocar(grilla.VistaInterna, paso, raton);
                Assert.Null(grilla.ActiveCell);
                // Enter with no active cell must show no message; Texto stays empty because Abrir
                // cleared it.
                Entorno.Invocar(grilla.VistaInterna, "ProcessDialogKey", Keys.Return);
                Assert.Equal("", Dialogos.Texto);
                f.Close();
            });
        }

        [Fact]
        public void CatalogoDeCuentas_CuentaTecleadaSeGuardaYSuCodigoQuedaFijo()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoCuentaContabilidad(Entorno.Conexion()));
                var grilla = C<UltraGrid>(f, "grDetalle");
                // Waits until the inner view shows rows before typing.
                Entorno.Esperar(() => grilla.VistaInterna.RowCount > 1);
                // codigo y nombre tecleados en la fila nueva, con Tab entre celdas; el clic en otra fila la guarda
                Teclear(grilla, grilla.Rows.TemplateAddRow.Cells["codigocuenta"], "7-030201-11");
                // Tab goes through the editing control's ProcessDialogKey, and DoEvents lets the
                // grid move to the next cell before the next text is typed.
                Entorno.Invocar(grilla.VistaInterna.EditingControl, "ProcessDialogKey", Keys.Tab);
                Application.DoEvents();
                Teclear(grilla, grilla.ActiveRow.Cells["nombre"], "CUENTA TECLEADA");
                Entorno.Invocar(grilla.VistaInterna.EditingControl, "ProcessDialogKey", Keys.Tab);
                Application.DoEvents();
                // After the two Tabs, the active row is expected to be the row just typed.
                var guardada = grilla.ActiveRow;
                // Clicking the name cell of the row above leaves the new row, which commits and
                // saves it.
                Clic(grilla, grilla.Rows[guardada.Index - 1].Cells["nombre"]);
                Assert.Contains("Guardado satisfactorio!", Dialogos.Texto);
                // subclasificacionid 02 is expected for 7-030201-11.
                Assert.Equal("02", Valor("select subclasificacionid from contabilidad.cuentas where codigocuenta = '7-030201-11'"));

                // luego el usuario vuelve a la celda del codigo de la cuenta guardada, teclea otro y cambia el nombre
                Clic(grilla, guardada.Cells["codigocuenta"]);
                // BeginEdit returns false when the cell cannot be edited, so the new code is typed
                // only if editing started; either way, the stored code must stay 7-030201-11.
                if (grilla.VistaInterna.BeginEdit(true)) grilla.VistaInterna.EditingControl.Text = "7-030201-19";
                Teclear(grilla, guardada.Cells["nombre"], "CUENTA TECLEADA RENOMBRADA");
                Clic(grilla, grilla.Rows[guardada.Index - 1].Cells["nombre"]);
                // The rename is saved under the original code.
                Assert.Equal("CUENTA TECLEADA RENOMBRADA", Valor("select nombre from contabilidad.cuentas where codigocuenta = '7-030201-11'"));
                Assert.Equal("7-030201-11", Convert.ToString(guardada.Cells["codigocuenta"].Value));
                f.Close();
            });
        }

        [Fact]
        public void CuentasContables_SeBuscanSeCreanYSeModifican()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmMantenimientoCuentasContables(Entorno.Conexion()));
                // F2 opens the account search modally. The action fills the search text and calls
                // Seleccionar with no arguments, which must choose the account and close the
                // dialog.
                Dialogos.Al<frmBuscarCuentasContables>(b =>
                {
                    C<TextBox>(b, "txtCadena").Text = "FONDO DE REEMBOLSOS";
                    Entorno.Invocar(b, "Seleccionar");
                });
                Entorno.Invocar(f, "txtCodigoCuenta_KeyDown", f, new KeyEventArgs(Keys.F2));
                Assert.Equal("1-010105-01", C<UltraTextEditor>(f, "txtCodigoCuenta").Text);
                // Leave loads the chosen account's name and, for an existing code, enables
                // Modificar.
                Entorno.Invocar(f, "txtCodigoCuenta_Leave", f, Nada);
                Assert.Equal("FONDO DE REEMBOLSOS", C<UltraTextEditor>(f, "txtDescripcion").Text);
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdModificar").Enabled);

                C<UltraTextEditor>(f, "txtDescripcion").Text = "FONDO ROTATIVO";
                C<UltraCheckEditor>(f, "chkDepto").Checked = true;
                Entorno.Invocar(f, "cmdModificar_Click", f, Nada);
                Assert.Equal(true, Valor("select departamentalizable from contabilidad.cuentas where codigocuenta = '1-010105-01'"));
                Assert.Equal("FONDO ROTATIVO", Valor("select nombre from contabilidad.cuentas where codigocuenta = '1-010105-01'"));

                // A code not yet in the catalog enables Guardar instead, and saving without a
                // description must be refused first.
                C<UltraTextEditor>(f, "txtCodigoCuenta").Text = "8-010101-01";
                Entorno.Invocar(f, "txtCodigoCuenta_Leave", f, Nada);
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);
                Entorno.Invocar(f, "cmdGuardar_Click", f, Nada);
                Assert.Contains("Faltan Datos por Llenar!", Dialogos.Texto);
                C<UltraTextEditor>(f, "txtDescripcion").Text = "OTROS INGRESOS";
                Entorno.Invocar(f, "cmdGuardar_Click", f, Nada);
                Assert.Contains("Cuenta salvada satisfactoriamente!", Dialogos.Texto);
                Assert.Equal("OTROS INGRESOS", Valor("select nombre from contabilidad.cuentas where codigocuenta = '8-010101-01'"));
                f.Close();
            });
        }

        [Fact]
        public void RelacionCuentas_SeGuardaUnaVezPorTipo()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmRelacionarCuentasContables(Entorno.Conexion()));
                // Fills the bank account, bank, ledger account, transaction type and side, then
                // adds the relation.
                C<UltraCombo>(f, "txtNumeroCuenta").Text = "11-001-0001";
                C<UltraCombo>(f, "cmbBanco").Value = 1;
                C<UltraTextEditor>(f, "txtCodigoCuenta").Text = "6-010301-01";
                // Leave looks up the name of the ledger account.
                Entorno.Invocar(f, "txtCodigoCuenta_Leave", f, Nada);
                Assert.Equal("GASTOS GENERALES", Convert.ToString(C<UltraTextEditor>(f, "txtNombreCuenta").Value));
                C<UltraComboEditor>(f, "cmbTipotransaccion").Value = 4;
                C<UltraComboEditor>(f, "cmbCuentaUbicadaenel").Value = 1;
                Entorno.Invocar(f, "cmdAgregar_Click", f, Nada);
                Assert.Contains("Guardado Satisfactorio!", Dialogos.Texto);
                Assert.Equal(1L, Valor("select count(*) from public.b_conf_bancos_contabilidad where numerocuenta = '11-001-0001' and tipotransaccion = 4 and codigocuenta = '6-010301-01'"));

                // The same five values entered again must be refused as a duplicate.
                C<UltraCombo>(f, "txtNumeroCuenta").Text = "11-001-0001";
                C<UltraCombo>(f, "cmbBanco").Value = 1;
                C<UltraTextEditor>(f, "txtCodigoCuenta").Text = "6-010301-01";
                C<UltraComboEditor>(f, "cmbTipotransaccion").Value = 4;
                C<UltraComboEditor>(f, "cmbCuentaUbicadaenel").Value = 1;
                Entorno.Invocar(f, "cmdAgregar_Click", f, Nada);
                Assert.Contains("Ya existe esta configuracion de cuenta!", Dialogos.Texto);
                f.Close();
            });
        }

        [Fact]
        public void PartidaDeVentas_SiLaLiquidacionNoSeContabilizaNadaQuedaContabilizado()
        {
            Entorno.UI(() =>
            {
                DateTime fecha = DateTime.Today.AddDays(-46);
                DocumentosDelDia(fecha, "L");
                // A liquidation row for the day, under a caja id that no other test uses; the
                // trigger below matches that id.
                Valor("insert into contabilidad.liquidacion (fecha, fechaliquidacion, sucursal, cajaid) values (:p0, :p0, '01', 'CAJA-6L')", fecha);
                // La base rechaza contabilizar la liquidacion de esa caja.
                Valor("create function contabilidad.tg_prueba_liquidacion_6l() returns trigger language plpgsql as $$ begin raise exception 'liquidacion bloqueada'; end $$");
                // The trigger raises on any update of that liquidation, so posting fails partway.
                // The finally block drops the trigger and function even when an assertion fails,
                // so later tests can still update liquidations.
                Valor("create trigger tg_prueba_liquidacion_6l before update on contabilidad.liquidacion for each row when (new.cajaid = 'CAJA-6L') execute function contabilidad.tg_prueba_liquidacion_6l()");
                try
                {
                    Dialogos.Limpiar();
                    var f = new frmPartidaDeVentasNew(Entorno.Conexion(), Entorno.Sucursal, fecha);
                    f.Show();
                    Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdContabilizar").Enabled);
                    // Posting must report the liquidation failure instead of the success message,
                    // and must leave the invoice unposted with no entry number.
                    C<Infragistics.Win.Misc.UltraButton>(f, "cmdContabilizar").PerformClick();
                    Assert.Contains("No se pudo Contabilizar la Liquidaci", Dialogos.Texto);
                    Assert.DoesNotContain("PARTIDA CONTABILIZADA SATISFACTORIAMENTE", Dialogos.Texto);
                    Assert.Equal(false, Valor("select procesadocontablemente from public.facturas where numerofactura = 'F6-L'"));
                    // A null column comes back from ExecuteScalar as DBNull.Value; a plain null
                    // would mean no row was found.
                    Assert.Equal(DBNull.Value, Valor("select numeropartida from public.facturas where numerofactura = 'F6-L'"));
                    // Lo cargado sigue en pantalla para volver a contabilizar.
                    Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdContabilizar").Enabled);
                    f.Close();
                }
                finally
                {
                    Valor("drop trigger tg_prueba_liquidacion_6l on contabilidad.liquidacion");
                    Valor("drop function contabilidad.tg_prueba_liquidacion_6l()");
                }
            });
        }

        [Fact]
        public void PartidaDeVentas_DepositoPendienteVuelveAProforma()
        {
            Entorno.UI(() =>
            {
                DateTime fecha = DateTime.Today.AddDays(-44);
                // Deposit 96044 on its own day, 44 days back.
                Valor("insert into public.b_depositos (numerotransaccion, numerodocumento, fecha, lugar, monto, estado) values (96044, 'DEP-6B', :p0, '01', 80, 0)", fecha);
                Dialogos.Limpiar();
                var f = new frmPartidaDeVentasNew(Entorno.Conexion(), Entorno.Sucursal, fecha);
                f.Show();
                var documentos = C<UltraGrid>(f, "grDocumentoContabilizar");
                var depositos = documentos.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["tipodocumento"].Value) == 6);
                var deposito = depositos.ChildBands[0].Rows[0];
                documentos.ActiveRow = deposito;
                // Unchecking a deposit saves the change at once, and its estado is expected to
                // become 1.
                deposito.Cells["contabilizar"].Value = false;
                Assert.Contains("Modificado Satisfactorio!", Dialogos.Texto);
                Assert.Equal(1, Valor("select estado from public.b_depositos where numerotransaccion = 96044"));
                f.Close();
            });
        }

        [Fact]
        public void PartidaDeVentas_EditarUnTipoDeDocumentoNoTruena()
        {
            Entorno.UI(() =>
            {
                // Opened without a date; the load handler is then invoked by hand.
                var f = Abrir(new frmPartidaDeVentasNew(Entorno.Conexion(), Entorno.Sucursal));
                Entorno.Invocar(f, "cmdCargarPartidadeVentas_Click", f, Nada);
                var documentos = C<UltraGrid>(f, "grDocumentoContabilizar");
                var recibos = documentos.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["tipodocumento"].Value) == 3);
                documentos.ActiveRow = recibos;
                // Editing the description of the receipts row (type 3) must not throw; Entorno.UI
                // rethrows any exception raised by the grid's events.
                recibos.Cells["descripcion"].Value = "Recibos de caja";
                Assert.Equal("Recibos de caja", recibos.Cells["descripcion"].Value);
                f.Close();
            });
        }

        [Fact]
        public void ConsultaAjustesPorAsiento_F6AbreOpcionesDeExportacion()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmConsultaAjustesPorAsiento(Entorno.Conexion(), Entorno.Sucursal, Entorno.Usuario));
                // KeyPreview lets the form see keys before its controls do; OnKeyDown is invoked
                // directly with F6.
                Assert.True(f.KeyPreview);
                Entorno.Invocar(f, "OnKeyDown", new KeyEventArgs(Keys.F6));
                // Dialogos logs a modal form by its type name and cancels it, which is how the
                // test sees that the export options dialog opened.
                Assert.Contains("frmOpcionesDeExportacion", Dialogos.Texto);
                f.Close();
            });
        }

        [Fact]
        public void ConsultaAjustesPorAsiento_PartidaNulaTambienSeAbre()
        {
            Entorno.UI(() =>
            {
                int numero = CrearPartida("AJUSTE NULO 607", 5m);
                // Voids the entry in the database before the grid is loaded.
                Valor("update contabilidad.partida set nula = true where numeropartida = :p0", numero);
                var f = Abrir(new frmConsultaAjustesPorAsiento(Entorno.Conexion(), Entorno.Sucursal, Entorno.Usuario));
                C<UltraCalendarCombo>(f, "cmbFechaDesde").Value = DateTime.Today;
                C<UltraCalendarCombo>(f, "cmbFechaHasta").Value = DateTime.Today;
                Entorno.Invocar(f, "cmdCargarDatos_Click", f, Nada);
                var grilla = C<UltraGrid>(f, "grDetalle");
                var fila = grilla.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["numeropartida"].Value) == numero);
                // A voided entry shows an empty audited cell and the voided color.
                Assert.Equal(DBNull.Value, fila.Cells["auditada"].Value);
                Assert.Equal(C<UltraColorPicker>(f, "Colorpartidanula").Color, fila.Cells["fechapartida"].Appearance.BackColor);
                grilla.ActiveRow = fila;
                Entorno.Invocar(f, "grDetalle_DoubleClick", grilla, Nada);
                // A double-click must still open the entry form modally; Dialogos logs its name
                // and cancels it.
                Assert.Contains("frmMantenimientoPartidas", Dialogos.Texto);
                f.Close();
            });
        }
    }
}
