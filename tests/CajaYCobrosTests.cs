/*
 * Drives the cash-desk form frmIngresoCaja, the payment form frmSeleccioneFormaPago and their
 * dialogs against a live PostgreSQL database through xUnit. Each test seeds documents with SQL,
 * opens a form on the UI thread through Entorno.UI, registers answers for modal dialogs beforehand
 * with Dialogos.Al, and fires private handlers by name with Entorno.Invocar. It then checks both
 * the database rows and what the grids show. Every document number and proforma vale number
 * created along the way goes into the static lists of CajasAbiertas, whose Dispose runs once after
 * the whole class and deletes those rows with their payments. Forms opened through Caja are
 * recorded there too, so the cleanup can first wait for their background print watchers.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Galnelin.CuentasxCobrar.Tests
{
    /// <summary>
    /// Al final espera a que el vigilante de impresiones pendientes de cada caja abierta termine (revisa cada 30 s si
    /// su forma se cerro); si siguiera corriendo, la descarga del dominio lo abortaria y su aviso de error quedaria
    /// abierto sin nadie que lo conteste.
    /// </summary>
    public class CajasAbiertas : IDisposable
    {
        /// <summary>
        /// Every caja opened through Caja or found through the main menu is added here, so Dispose
        /// can poll that form's print watcher. The list is static and shared by all tests of the
        /// class, and nothing removes entries from it.
        /// </summary>
        public static readonly System.Collections.Generic.List<frmIngresoCaja> Formas = new System.Collections.Generic.List<frmIngresoCaja>();
        /// <summary>Documentos y vales que crearon las pruebas; se borran al final para no mover los totales del dia de las otras partes.</summary>
        public static readonly System.Collections.Generic.List<string> Documentos = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Proforma transaction numbers returned by ValeProforma. Cleanup matches them against both
        /// numerotransaccion and numerotransaccionproforma in contabilidad.vales, so an authorized
        /// vale created from one of these proformas is deleted along with it.
        /// </summary>
        public static readonly System.Collections.Generic.List<int> Vales = new System.Collections.Generic.List<int>();

        /// <summary>
        /// xUnit creates one instance of this fixture for CajaYCobrosTests and disposes it after
        /// the last test of that class, so these deletes run once, on a fresh connection, after all
        /// the seeding is done.
        /// </summary>
        public void Dispose()
        {
            // The wait is capped at 40 seconds and rechecked every 200 ms. A watcher still busy at
            // the deadline is left running and the deletes go ahead anyway.
            DateTime limite = DateTime.Now.AddSeconds(40);
            // Entorno.Campo reads each form's worker field by its name; the loop ends as soon as
            // no recorded form reports IsBusy.
            while (DateTime.Now < limite && Formas.Any(f => Entorno.Campo<System.ComponentModel.BackgroundWorker>(f, "bkgwPendientesImprimir").IsBusy))
                System.Threading.Thread.Sleep(200);
            using (var c = Entorno.Conexion())
            {
                // Each list is flattened to comma-separated text and sent as a single parameter,
                // which string_to_array splits back into an array on the server. For example, two
                // documents F143015123 and NC143015126 travel as the one value
                // 'F143015123,NC143015126'.
                string docs = string.Join(",", Documentos);
                string vales = string.Join(",", Vales);
                // Transaction numbers are captured into a session temp table before any delete,
                // because the pagodetalledocumentos rows that link a document to its payment are
                // removed next. Without this snapshot the later deletes of pagodetalle and pagos
                // could no longer find their transactions. The union picks up payments linked
                // either through the link table or directly by numerodocumento, and drops
                // duplicates. The temp table lives only as long as this connection.
                Entorno.Escalar(c, @"create temp table p1_tx as select numerotransaccion from public.pagodetalledocumentos where numerodocumento = any(string_to_array(:p0, ','))
                                     union select numerotransaccion from public.pagos where numerodocumento = any(string_to_array(:p0, ','))", docs);
                // Detail and link rows go before the pagos rows that share their
                // numerotransaccion, and then each document table is cleared through its own
                // number column. comisionmecanicos is matched by numerofactura, so a commission
                // whose numerodocumento is 'CM' plus an invoice number is removed together with
                // that invoice.
                foreach (string sql in new[] {
                    "delete from public.pagodetalle where numerotransaccion in (select numerotransaccion from p1_tx)",
                    "delete from public.pagodetalledocumentos where numerotransaccion in (select numerotransaccion from p1_tx)",
                    "delete from public.pagos where numerotransaccion in (select numerotransaccion from p1_tx)",
                    "delete from public.facturas where numerofactura = any(string_to_array(:p0, ','))",
                    "delete from public.recibos where numerorecibo = any(string_to_array(:p0, ','))",
                    "delete from public.cambiosdevoluciones where numerodocumento = any(string_to_array(:p0, ','))",
                    "delete from public.notascredito where numeronota = any(string_to_array(:p0, ','))",
                    "delete from public.notasdebito where numeronota = any(string_to_array(:p0, ','))",
                    "delete from public.comisionmecanicos where numerofactura = any(string_to_array(:p0, ','))" })
                    Entorno.Escalar(c, sql, docs);
                // The text list is cast to int[] because the vale columns are numeric. Matching
                // numerotransaccionproforma as well removes the final vales that the authorization
                // tests derive from the recorded proformas.
                Entorno.Escalar(c, "delete from contabilidad.vales where numerotransaccion = any(string_to_array(:p0, ',')::int[]) or numerotransaccionproforma = any(string_to_array(:p0, ',')::int[])", vales);
                // Proformas are deleted after the vales, so both tables are cleared from the same
                // list of numbers.
                Entorno.Escalar(c, "delete from contabilidad.valesproforma where numerotransaccion = any(string_to_array(:p0, ',')::int[])", vales);
            }
        }
    }

    /// <summary>Caja (frmIngresoCaja), forma de pago (frmSeleccioneFormaPago) y sus piezas.</summary>
    public class CajaYCobrosTests : IClassFixture<CajasAbiertas>
    {
        /// <summary>
        /// Each call opens a new connection. A test keeps it for its whole body and hands the same
        /// connection object to the forms it opens.
        /// </summary>
        static PgSqlConnection Cx() { return Entorno.Conexion(); }

        /// <summary>
        /// Runs a statement whose result is discarded. The values are referenced in the SQL as :p0,
        /// :p1 and so on, in the order they are passed.
        /// </summary>
        static void Sql(PgSqlConnection c, string sql, params object[] v) { Entorno.Escalar(c, sql, v); }

        /// <summary>
        /// Billing date of the branch, read through the connection. Seeded documents and payments
        /// use it, and Caja passes the same date to the form, so both sides work with the same day.
        /// </summary>
        static DateTime Fecha(PgSqlConnection c) { return Galnelin.Core.Tools.FacturacionDate(ref c, Entorno.Sucursal); }

        /// <summary>La caja como la abre el menu principal.</summary>
        static frmIngresoCaja Caja(PgSqlConnection c, UsersLogin login)
        {
            // Built the same way the menu builds it: connection, branch, user, the cashier code
            // taken from the login's employee, and the billing date.
            var f = new frmIngresoCaja(c, Entorno.Sucursal, Entorno.Usuario, login.EmpleadoObj.CodigoCajero, Fecha(c), login);
            // Recorded before Show, so Dispose still waits for this form's watcher if an assertion
            // fails later in the test.
            CajasAbiertas.Formas.Add(f);
            f.Show();
            // El primer repaso del vigilante de impresiones pendientes termina antes de seguir (luego duerme 30 s).
            var credito = Entorno.Campo<Button>(f, "cmdCredito");
            // The credit button's caption begins with "Crédito(" once that first pass has filled
            // in its counts, so this caption change is the signal being waited for.
            Entorno.Esperar(() => credito.Text.StartsWith("Crédito("));
            // A condition that never holds turns this into a fixed pause of 300 instead of a
            // check, which gives the rest of that pass time to finish updating the form.
            Entorno.Esperar(() => false, 300);
            return f;
        }

        static UltraGridRow Fila(UltraGrid grid, string numero)
        {
            // Searches only Bands[1], the child band that sits under the grouping rows, so a
            // parent row never matches. Returns null when the number is missing, which tests use
            // to prove that a document left the grid.
            return grid.DisplayLayout.Bands[1].GetRowEnumerator(GridRowType.DataRow).Cast<UltraGridRow>()
                       .FirstOrDefault(r => Convert.ToString(r.Cells["numerofactura"].Value) == numero);
        }

        static string Unico(string prefijo)
        {
            // The 2 ms sleep stops two calls in a row from reading the same millisecond. For
            // example, prefix F at 14:30:15.123 gives F143015123. The number is recorded for
            // cleanup before the caller inserts anything with it.
            System.Threading.Thread.Sleep(2);
            string numero = prefijo + DateTime.Now.ToString("HHmmssfff");
            CajasAbiertas.Documentos.Add(numero);
            return numero;
        }

        /// <summary>Corre la accion sobre el dialogo modal despues de que este termina de abrir (sus propios cuadros se responden luego).</summary>
        static void Despues<T>(T forma, Action<T> accion) where T : Form
        {
            // BeginInvoke only queues the action on the UI message loop. It therefore runs after
            // ShowDialog has started pumping messages for the modal form, not inside the code that
            // opens it.
            forma.BeginInvoke((Action)(() =>
            {
                // An exception here would be raised on the message loop, away from the test body.
                // It is stored as text in Dialogos.Mensajes instead, where assertions on
                // Dialogos.Texto can show it.
                try { accion(forma); }
                catch (Exception e) { lock (Dialogos.Mensajes) Dialogos.Mensajes.Add("EXCEPCION " + e); }
                finally { if (!forma.IsDisposed && forma.Visible && forma.DialogResult == DialogResult.None) forma.DialogResult = DialogResult.Cancel; }
            }));
        }

        /// <summary>Paga en efectivo el total en la forma de pago abierta y acepta.</summary>
        static void PagarEnEfectivo(frmSeleccioneFormaPago fp, decimal monto)
        {
            var g = Entorno.Campo<UltraGrid>(fp, "grFormaPago");
            // Takes the first row whose tipoemisor is 0 and makes it the active row before the
            // amount is written into its DetallePago cell. The accept handler is then fired
            // directly instead of through a button click.
            var efectivo = g.Rows.Cast<UltraGridRow>().First(r => Convert.ToInt32(r.Cells["tipoemisor"].Value) == 0);
            g.ActiveRow = efectivo;
            efectivo.Cells["DetallePago"].Value = monto;
            Entorno.Invocar(fp, "cmdAceptar_Click", fp, EventArgs.Empty);
        }

        /// <summary>
        /// Seeds an unpaid invoice with a unique number. tipo defaults to 1, and extra is an
        /// optional SET fragment applied in a second statement.
        /// </summary>
        static string Factura(PgSqlConnection c, decimal total, int tipo = 1, string extra = "")
        {
            // Type 2 invoices get the FC prefix and every other type gets F; either way the number
            // is recorded for cleanup.
            string fac = Unico(tipo == 2 ? "FC" : "F");
            // :p3 fills both subtotal and total, so a seeded invoice of 115 has subtotal 115 and
            // total 115.
            Sql(c, "insert into public.facturas(numerofactura, sucursal, fechaemision, tipofactura, nombrecliente, subtotal, total) values (:p0, '01', :p1, :p2, 'CLIENTE PRUEBA', :p3, :p3)",
                fac, Fecha(c), tipo, total);
            // The fragment goes into the SQL text as is. For example, extra "preanulada = true"
            // becomes "update public.facturas set preanulada = true where numerofactura = :p0". An
            // empty extra skips the update.
            if (extra != "") Sql(c, "update public.facturas set " + extra + " where numerofactura = :p0", fac);
            return fac;
        }


        /// <summary>Deja el documento cobrado (pago en efectivo registrado con las funciones de la caja).</summary>
        static int Cobrado(PgSqlConnection c, string numero, string tipo, decimal monto)
        {
            // The first of three stored functions creates the payment header for the given amount
            // and returns its transaction number, which the next two calls use.
            int tx = Convert.ToInt32(Entorno.Escalar(c, "select public.v4_sp_insert_pago(:p0::varchar, '01'::varchar, 'CJ0101'::varchar, :p1::numeric, '1'::varchar, :p2::date, 'CJ0101'::varchar, 'CAJ01'::varchar)", numero, monto, Fecha(c)));
            // Adds one detail line for the full amount, with the text fields empty and emisor 0.
            Sql(c, "select public.v3_sp_insert_pagodetalle(:p0::int, :p1::numeric, ''::varchar, ''::varchar, ''::varchar, ''::varchar, ''::varchar, ''::varchar, 0, 'CJ0101'::varchar, 'CAJ01'::varchar, ''::varchar, null::varchar)", tx, monto);
            // Links the document to the transaction under the given document type, for example
            // FACT, which is what makes the caja list it among the documents that have been paid.
            Sql(c, "select public.sp_insert_pagodetalledocumentos(:p0::int, :p1::varchar, '01'::varchar, :p2::varchar, :p3::date)", tx, numero, tipo, Fecha(c));
            // The transaction number is returned so tests can later read pagos.nulo for that exact
            // payment.
            return tx;
        }

        static T Ctl<T>(object forma, string nombre) { return Entorno.Campo<T>(forma, nombre); }

        /// <summary>
        /// Makes the document's child row active, because the grid handlers fired by the tests act
        /// on ActiveRow.
        /// </summary>
        static void Activar(UltraGrid grid, string numero)
        {
            var fila = Fila(grid, numero);
            // Failing here points at the missing document, rather than at a later null reference.
            Assert.NotNull(fila);
            grid.ActiveRow = fila;
        }

        /// <summary>
        /// On opening, the caja shows the first six characters of the cajaid of the row named
        /// CAJA01 for the branch, lists a freshly seeded invoice, and fills its vale-type and
        /// account combos.
        /// </summary>
        [Fact]
        public void Caja_AlAbrir_IdentificaLaCajaYListaDocumentos()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Unico("F");
                Sql(c, "insert into public.facturas(numerofactura, sucursal, fechaemision, tipofactura, nombrecliente, total) values (:p0, '01', :p1, 1, 'CLIENTE PRUEBA', 115)", fac, Fecha(c));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    string cajaid = Convert.ToString(Entorno.Escalar(c, "select cajaid from public.caja where nombrecaja = 'CAJA01' and sucursal = :p0", Entorno.Sucursal));
                    Assert.Equal(cajaid.Substring(0, 6), Entorno.Campo<Infragistics.Win.Misc.UltraLabel>(f, "lblcodigocaja").Text);
                    Assert.NotNull(Fila(Entorno.Campo<UltraGrid>(f, "grFacturasPendientes"), fac));
                    // These are lower bounds (at least 7 vale types and at least 2 accounts), so
                    // extra catalogue rows in the database do not break the test.
                    Assert.True(Entorno.Campo<UltraCombo>(f, "cbxTipoVale").Rows.Count >= 7);
                    Assert.True(Entorno.Campo<UltraCombo>(f, "cmbNumeroCuenta").Rows.Count >= 2);
                }
            });
        }

        /// <summary>
        /// Typing a document number into the quick filter marks every child row that does not match
        /// as filtered out. Only rows where IsFilteredOut is false are collected for the check.
        /// </summary>
        [Fact]
        public void Caja_FiltroRapido_DejaSoloLosDocumentosQueCoinciden()
        {
            Entorno.UI(() =>
            {
                var c = Cx();
                string f1 = Factura(c, 10), f2 = Factura(c, 20);
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Entorno.Campo<UltraGrid>(f, "grFacturasPendientes");
                    // Setting Text is enough to trigger the filter, with no key events involved.
                    Entorno.Campo<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtfiltropendientes").Text = f2;
                    var visibles = g.DisplayLayout.Bands[1].GetRowEnumerator(GridRowType.DataRow).Cast<UltraGridRow>()
                                    .Where(r => !r.IsFilteredOut).Select(r => Convert.ToString(r.Cells["numerofactura"].Value)).ToList();
                    Assert.Contains(f2, visibles);
                    Assert.DoesNotContain(f1, visibles);
                }
            });
        }

        /// <summary>
        /// A cash sale paid in full through the payment dialog writes the header, the detail and
        /// the link, clears the pending flag, removes the row from the grid and credits loyalty
        /// points.
        /// </summary>
        [Fact]
        public void CobrarFacturaDeContado_EnEfectivo_GuardaElPagoYLaSacaDePendientes()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                // cliente_exclusivo_id 1001 ties the invoice to a loyalty client, which the points
                // check at the end depends on.
                string fac = Factura(c, 115, 1, "cliente_exclusivo_id = 1001");
                // The answer is registered before the double click, because the payment dialog
                // opens modally inside that handler and must find the answer already waiting.
                Dialogos.Al<frmSeleccioneFormaPago>(fp => Despues(fp, x => PagarEnEfectivo(x, 115m)));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Entorno.Campo<UltraGrid>(f, "grFacturasPendientes");
                    Activar(g, fac);
                    Entorno.Invocar(f, "grFacturasPendientes_DoubleClick", g, EventArgs.Empty);
                    Assert.True(Dialogos.Texto.Contains("frmSeleccioneFormaPago"), Dialogos.Texto);
                    // montototal of the single payment linked as FACT must equal the invoice
                    // total, 115.
                    Assert.Equal(115m, Convert.ToDecimal(Entorno.Escalar(c, "select p.montototal from public.pagos p join public.pagodetalledocumentos d on d.numerotransaccion = p.numerotransaccion where d.numerodocumento = :p0 and d.tipodocumento = 'FACT'", fac)));
                    // The detail lines of that payment must add up to the same 115.
                    Assert.Equal(115m, Convert.ToDecimal(Entorno.Escalar(c, "select sum(d.monto) from public.pagodetalle d join public.pagodetalledocumentos x on x.numerotransaccion = d.numerotransaccion where x.numerodocumento = :p0", fac)));
                    Assert.False(Convert.ToBoolean(Entorno.Escalar(c, "select pendiente from public.facturas where numerofactura = :p0", fac)));
                    Assert.Null(Fila(g, fac));
                    // Los puntos del cliente de lealtad quedan con el numero de la factura.
                    Assert.Equal(115, Convert.ToInt32(Entorno.Escalar(c, "select sum(puntos) from lealtad.transacciones_puntos where numerodocumento = :p0 and clienteid = 1001", fac)));
                }
            });
        }

        /// <summary>
        /// Paying 50 of a 200 invoice and then cancelling must show the remaining-balance warning
        /// and leave the invoice pending.
        /// </summary>
        [Fact]
        public void FormaDePago_SinCubrirElTotal_NoGuarda()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 200);
                // After accepting with a partial amount the dialog is still open, so the action
                // sets Cancel itself.
                Dialogos.Al<frmSeleccioneFormaPago>(fp => Despues(fp, x => { PagarEnEfectivo(x, 50m); x.DialogResult = DialogResult.Cancel; }));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Entorno.Campo<UltraGrid>(f, "grFacturasPendientes");
                    Activar(g, fac);
                    Entorno.Invocar(f, "grFacturasPendientes_DoubleClick", g, EventArgs.Empty);
                    Assert.Contains("Todavia queda saldo en la Factura!", Dialogos.Texto);
                    Assert.True(Convert.ToBoolean(Entorno.Escalar(c, "select pendiente from public.facturas where numerofactura = :p0", fac)));
                }
            });
        }

        /// <summary>
        /// A pre-voided invoice is refused before any payment dialog opens, and the form's
        /// AtendiendoCLiente flag is not set.
        /// </summary>
        [Fact]
        public void CobrarFactura_Preanulada_SeRechaza()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 80, 1, "preanulada = true");
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Entorno.Campo<UltraGrid>(f, "grFacturasPendientes");
                    Activar(g, fac);
                    Entorno.Invocar(f, "grFacturasPendientes_DoubleClick", g, EventArgs.Empty);
                    Assert.Contains("Esta factura fue preanulada!", Dialogos.Texto);
                    Assert.DoesNotContain("frmSeleccioneFormaPago", Dialogos.Texto);
                    // Entorno.Campo can also read a bool field, here the form's AtendiendoCLiente.
                    Assert.False(Entorno.Campo<bool>(f, "AtendiendoCLiente"));
                }
            });
        }

        /// <summary>
        /// Double-clicking a credit invoice (type 2) opens the signature form instead of the
        /// payment dialog. The name entered there is saved in firmas_documentos_caja, and the
        /// invoice moves to grDocumentosCancelados.
        /// </summary>
        [Fact]
        public void FacturaDeCredito_SeFirmaEnCaja()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 300, 2);
                Dialogos.Al<frmFirmaFacturaCredito>(ff => Despues(ff, x =>
                {
                    x.txtNombreFirma.Text = "PEDRO PEREZ";
                    x.txtIdentidadFirma.Text = "0801-1990-00009";
                    Entorno.Invocar(x, "cmdAceptar_Click", x, EventArgs.Empty);
                }));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Entorno.Campo<UltraGrid>(f, "grFacturasPendientes");
                    Activar(g, fac);
                    Entorno.Invocar(f, "grFacturasPendientes_DoubleClick", g, EventArgs.Empty);
                    Assert.Contains("frmFirmaFacturaCredito", Dialogos.Texto);
                    Assert.Equal("PEDRO PEREZ", Entorno.Escalar(c, "select nombrefirma from public.firmas_documentos_caja where numerodocumento = :p0", fac));
                    Assert.NotNull(Fila(Entorno.Campo<UltraGrid>(f, "grDocumentosCancelados"), fac));
                }
            });
        }

        /// <summary>
        /// Double-clicking an exchange/return document clears its cdpendiente flag and removes it
        /// from the pending grid. No payment dialog is registered here, so none is expected.
        /// </summary>
        [Fact]
        public void CambioDevolucion_SeLibera()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string cd = Unico("CD");
                Sql(c, "insert into public.cambiosdevoluciones(numerodocumento, sucursal, fechaemision, total) values (:p0, '01', :p1, 50)", cd, Fecha(c));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Entorno.Campo<UltraGrid>(f, "grFacturasPendientes");
                    Activar(g, cd);
                    Entorno.Invocar(f, "grFacturasPendientes_DoubleClick", g, EventArgs.Empty);
                    Assert.False(Convert.ToBoolean(Entorno.Escalar(c, "select cdpendiente from public.cambiosdevoluciones where numerodocumento = :p0", cd)));
                    Assert.Null(Fila(g, cd));
                }
            });
        }

        /// <summary>
        /// Releasing a credit note whose owner is loyalty client 1001 and which was posted with
        /// points must clear its pending flag and record points that add up to minus the note's
        /// amount, so 40 gives -40.
        /// </summary>
        [Fact]
        public void NotaDeCredito_SeLiberaYRedimeLosPuntos()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string nc = Unico("NC");
                Sql(c, "insert into public.notascredito(numeronota, sucursal, fechaemision, monto, clienteid_lealtad, posteada_con_puntos) values (:p0, '01', :p1, 40, 1001, true)", nc, Fecha(c));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Entorno.Campo<UltraGrid>(f, "grFacturasPendientes");
                    Activar(g, nc);
                    // The Yes answer is queued before the double click, so the confirmation box
                    // raised inside the handler receives it.
                    Dialogos.Responder(DialogResult.Yes);
                    Entorno.Invocar(f, "grFacturasPendientes_DoubleClick", g, EventArgs.Empty);
                    Assert.Contains("Nota de Credito Liberada", Dialogos.Texto);
                    Assert.False(Convert.ToBoolean(Entorno.Escalar(c, "select pendiente from public.notascredito where numeronota = :p0", nc)));
                    Assert.Equal(-40, Convert.ToInt32(Entorno.Escalar(c, "select sum(puntos) from lealtad.transacciones_puntos where numerodocumento = :p0", nc)));
                }
            });
        }

        /// <summary>
        /// Follows the cashier's mouse path through the grid's detail view instead of setting
        /// ActiveRow directly. It checks that a note without a loyalty client is released without a
        /// points error.
        /// </summary>
        [Fact]
        public void NotaDeCredito_SinClienteDeLealtad_SeLiberaSinErrorDePuntos()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string nc = Unico("NC");
                Sql(c, "insert into public.notascredito(numeronota, sucursal, fechaemision, monto) values (:p0, '01', :p1, 25)", nc, Fecha(c));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grFacturasPendientes");
                    // como el cajero: clic en el tipo N/C, clic en la nota y doble clic sobre ella
                    var nota = Fila(g, nc);
                    Assert.NotNull(nota);
                    // Clicks the first cell of the note's parent row whose column is also present
                    // in VistaInterna, which opens the detail view for that group.
                    Entorno.Clic(g, nota.ParentRow.Cells.Cast<UltraGridCell>().First(x => g.VistaInterna.Columns.Contains(x.Column.Key)));
                    DataGridView detalle = g.VistaDetalle;
                    // The detail rows fill in asynchronously, so the test waits until the note's
                    // number appears before looking up its index.
                    Assert.True(Entorno.Esperar(() => detalle.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells["numerofactura"].Value) == nc)));
                    int i = detalle.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["numerofactura"].Value) == nc).Index;
                    // The valor_1 cell must also be laid out on screen first; an empty rectangle
                    // means it is not visible yet, and a click on it would miss.
                    Assert.True(Entorno.Esperar(() => !detalle.GetCellDisplayRectangle(detalle.Columns["valor_1"].Index, i, false).IsEmpty));
                    System.Drawing.Rectangle rc = detalle.GetCellDisplayRectangle(detalle.Columns["valor_1"].Index, i, false);
                    // One left click aimed at the centre of the cell. For a cell at X 100, Y 40,
                    // width 80 and height 20, the point is (140, 50).
                    MouseEventArgs raton = new MouseEventArgs(MouseButtons.Left, 1, rc.X + rc.Width / 2, rc.Y + rc.Height / 2, 0);
                    // Calling the three protected handlers in this order mimics a real click,
                    // since the grid may react at any of the three stages.
                    foreach (string paso in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" }) Entorno.Invocar(detalle, paso, raton);
                    // Proves that the click in the detail view moved the outer grid's ActiveRow to
                    // the note, which the double-click handler depends on.
                    Assert.Equal(nc, Convert.ToString(g.ActiveRow.Cells["numerofactura"].Value));
                    Dialogos.Responder(DialogResult.Yes);
                    Entorno.Invocar(detalle, "OnDoubleClick", EventArgs.Empty);
                    Assert.Contains("Nota de Credito Liberada", Dialogos.Texto);
                    Assert.DoesNotContain("Error al redimir puntos", Dialogos.Texto);
                    Assert.False(Convert.ToBoolean(Entorno.Escalar(c, "select pendiente from public.notascredito where numeronota = :p0", nc)));
                }
            });
        }

        /// <summary>
        /// Two selected invoices charged together with F2 must share a single payment transaction,
        /// and neither may stay pending. Their totals are 100 + 50 = 150, the amount tendered in
        /// cash.
        /// </summary>
        [Fact]
        public void CobrarVariasFacturas_ConF2_UnSoloPago()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string f1 = Factura(c, 100), f2 = Factura(c, 50);
                Dialogos.Al<frmSeleccioneFormaPago>(fp => Despues(fp, x => PagarEnEfectivo(x, 150m)));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grFacturasPendientes");
                    Fila(g, f1).Selected = true;
                    Fila(g, f2).Selected = true;
                    // The key handler is fired with a bare KeyEventArgs for F2, which is the only
                    // key code it receives in this test.
                    Entorno.Invocar(f, "grFacturasPendientes_KeyDown", g, new KeyEventArgs(Keys.F2));
                    Assert.True(Dialogos.Texto.Contains("frmSeleccioneFormaPago"), Dialogos.Texto);
                    // count(distinct numerotransaccion) is 1 only when both link rows point to the
                    // same payment.
                    Assert.Equal(1L, Convert.ToInt64(Entorno.Escalar(c, "select count(distinct numerotransaccion) from public.pagodetalledocumentos where numerodocumento in (:p0, :p1)", f1, f2)));
                    Assert.Equal(0L, Convert.ToInt64(Entorno.Escalar(c, "select count(*) from public.facturas where numerofactura in (:p0, :p1) and pendiente", f1, f2)));
                }
            });
        }

        /// <summary>
        /// Mixing an invoice and a credit note in an F2 selection is refused with the message
        /// listing which document types may be combined.
        /// </summary>
        [Fact]
        public void CobrarVariosDocumentos_ConF2_RechazaNotasDeCredito()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string f1 = Factura(c, 100), nc = Unico("NC");
                Sql(c, "insert into public.notascredito(numeronota, sucursal, fechaemision, monto) values (:p0, '01', :p1, 10)", nc, Fecha(c));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grFacturasPendientes");
                    Fila(g, f1).Selected = true;
                    Fila(g, nc).Selected = true;
                    Entorno.Invocar(f, "grFacturasPendientes_KeyDown", g, new KeyEventArgs(Keys.F2));
                    Assert.Contains("Solo puede seleccionar filas de [Facturas, Cambios Devoluciones o Recibos]!!", Dialogos.Texto);
                }
            });
        }

        /// <summary>
        /// Double-clicking a paid invoice in grDocumentosCancelados voids its payment (nulo becomes
        /// true), marks the invoice pending again, and puts it back in the pending grid.
        /// </summary>
        [Fact]
        public void DespostearPago_DejaLaFacturaPendiente()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 75);
                // The payment is built directly with Cobrado so the caja opens with the invoice
                // already listed as paid.
                int tx = Cobrado(c, fac, "FACT", 75);
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grDocumentosCancelados");
                    Activar(g, fac);
                    Entorno.Invocar(f, "grDocumentosCancelados_DoubleClick", g, EventArgs.Empty);
                    // Dialogos.Texto is passed as the failure message, so any dialog text that
                    // blocked the void shows up in the test output.
                    Assert.True(Convert.ToBoolean(Entorno.Escalar(c, "select nulo from public.pagos where numerotransaccion = :p0", tx)), Dialogos.Texto);
                    Assert.True(Convert.ToBoolean(Entorno.Escalar(c, "select pendiente from public.facturas where numerofactura = :p0", fac)));
                    Assert.NotNull(Fila(Ctl<UltraGrid>(f, "grFacturasPendientes"), fac));
                }
            });
        }

        /// <summary>
        /// A paid mechanic commission on the invoice blocks voiding its payment, and the payment's
        /// nulo flag stays false.
        /// </summary>
        [Fact]
        public void DespostearPago_ConComisionPagada_SeRechaza()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 60);
                int tx = Cobrado(c, fac, "FACT", 60);
                // The commission row is keyed 'CM' plus the invoice number and carries pagado =
                // true; cleanup removes it through numerofactura.
                Sql(c, "insert into public.comisionmecanicos(numerodocumento, numerofactura, sucursal, codigomecanico, comision, pagado) values (:p0, :p1, '01', '1003', 5, true)", "CM" + fac, fac);
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grDocumentosCancelados");
                    Activar(g, fac);
                    Entorno.Invocar(f, "grDocumentosCancelados_DoubleClick", g, EventArgs.Empty);
                    Assert.Contains("La Comisión de ésta factura ya ha sido Pagada", Dialogos.Texto);
                    Assert.False(Convert.ToBoolean(Entorno.Escalar(c, "select nulo from public.pagos where numerotransaccion = :p0", tx)));
                }
            });
        }

        /// <summary>
        /// A single click on a pending invoice reveals the mark-for-voiding button. Pressing it
        /// sets listaparaanular on the invoice and paints the row DarkGray.
        /// </summary>
        [Fact]
        public void MarcarParaAnular_FacturaPendiente()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 90);
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grFacturasPendientes");
                    Activar(g, fac);
                    Entorno.Invocar(f, "grFacturasPendientes_Click_1", g, EventArgs.Empty);
                    Assert.True(Ctl<Infragistics.Win.Misc.UltraButton>(f, "cmdMarcarParaAnular").Visible);
                    Entorno.Invocar(f, "cmdMarcarParaAnular_Click", f, EventArgs.Empty);
                    Assert.True(Convert.ToBoolean(Entorno.Escalar(c, "select listaparaanular from public.facturas where numerofactura = :p0", fac)), Dialogos.Texto);
                    Assert.Equal(System.Drawing.Color.DarkGray, Fila(g, fac).CellAppearance.BackColor);
                }
            });
        }

        /// <summary>
        /// On a paid document, F8 opens the payment-detail form as a dialog, while F2 opens the
        /// payment-method query as an ordinary form. That is why the second one is found through
        /// Application.OpenForms rather than Dialogos.
        /// </summary>
        [Fact]
        public void DocumentoCobrado_F8_MuestraElDetalleDelPago_YF2_LaFormaDePago()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 33);
                Cobrado(c, fac, "FACT", 33);
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grDocumentosCancelados");
                    Activar(g, fac);
                    Entorno.Invocar(f, "grDocumentosCancelados_KeyDown", g, new KeyEventArgs(Keys.F8));
                    Assert.Contains("frmConsultaDetallePagoDocumento", Dialogos.Texto);
                    Entorno.Invocar(f, "grDocumentosCancelados_KeyDown", g, new KeyEventArgs(Keys.F2));
                    // Last() takes the most recently opened instance, in case an earlier one is
                    // still open.
                    var consulta = Application.OpenForms.OfType<frmConsultaFormaPagoFactura>().Last();
                    Assert.Equal(1, ((DataTable)consulta.grFormaPago.DataSource).Rows.Count);
                    consulta.Close();
                }
            });
        }

        /// <summary>
        /// The cell button in the cliente column shows the seller's name. The seller is the
        /// employee with the lowest code, and the expected text joins first name and first surname
        /// with a space.
        /// </summary>
        [Fact]
        public void BotonCliente_MuestraElVendedorDeLaFactura()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string vendedor = Convert.ToString(Entorno.Escalar(c, "select codigoempleado from planilla.empleados order by codigoempleado limit 1"));
                string nombre = Convert.ToString(Entorno.Escalar(c, "select primernombre || ' ' || primerapellido from planilla.empleados where codigoempleado = :p0", vendedor));
                // The employee code is pasted into the SET fragment inside quotes.
                string fac = Factura(c, 20, 1, "codigovendedor = '" + vendedor + "'");
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grFacturasPendientes");
                    var fila = Fila(g, fac);
                    Entorno.Invocar(f, "grFacturasPendientes_ClickCellButton", g, new CellEventArgs(fila.Cells["cliente"]));
                    Assert.Contains(nombre, Dialogos.Texto);
                }
            });
        }

        /// <summary>
        /// An invoice whose payment still needs review cannot be charged: the number cell's button
        /// shows the pending-validation message. Approving the attachment in the review form then
        /// sets permite_cobrar_pago.
        /// </summary>
        [Fact]
        public void BotonAdjunto_AbreLaRevisionDelDeposito_YAprobarPermiteCobrar()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 500, 1, "id_forma_pago = 7, permite_cobrar_pago = false");
                // The attachment row carries a reference that the review form must show in
                // lblReferencia.
                Sql(c, "insert into public.facturas_adjuntos_pago(numerofactura, sucursal, referencia, imagen) values (:p0, '01', 'TRF-778', '/tmp/no-existe.png')", fac);
                Dialogos.Al<FormaPagoDepositoBotonPago.frmRevisionDepositoBotonPago>(r => Despues(r, x =>
                {
                    Assert.Contains("TRF-778", x.lblReferencia.Text);
                    Entorno.Invocar(x, "cmdAprobar_Click", x, EventArgs.Empty);
                }));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grFacturasPendientes");
                    var fila = Fila(g, fac);
                    // A CellEventArgs built for a given cell chooses which button the handler
                    // reacts to, here numerofactura and then Adjunto.
                    Entorno.Invocar(f, "grFacturasPendientes_ClickCellButton", g, new CellEventArgs(fila.Cells["numerofactura"]));
                    Assert.Contains("EL PAGO DE LA FACTURA AUN NO HA SIDO VALIDADO POR CONTABILIDAD.", Dialogos.Texto);
                    Entorno.Invocar(f, "grFacturasPendientes_ClickCellButton", g, new CellEventArgs(fila.Cells["Adjunto"]));
                    Assert.Contains("frmRevisionDepositoBotonPago", Dialogos.Texto);
                    Assert.True(Convert.ToBoolean(Entorno.Escalar(c, "select permite_cobrar_pago from public.facturas where numerofactura = :p0", fac)));
                }
            });
        }

        /// <summary>
        /// The exchange/return button counts documents waiting to be printed. Clicking it prints
        /// the seeded one on the printer named Inyeccion and raises its print count to 1.
        /// </summary>
        [Fact]
        public void ImpresionesPendientes_MuestraLaCuentaEImprimeLosCambiosDevoluciones()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string cd = Unico("CD");
                Sql(c, "insert into public.cambiosdevoluciones(numerodocumento, sucursal, fechaemision, total, pendiente_imprimir) values (:p0, '01', :p1, 70, true)", cd, Fecha(c));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var boton = Ctl<Button>(f, "cmdCambioDevolucion");
                    // The button's Tag is filled in by the watcher, so waiting for a non-null Tag
                    // means the counts are ready.
                    Assert.True(Entorno.Esperar(() => boton.Tag != null));
                    Assert.NotEqual("C/D(0)", boton.Text);
                    // PrintJobs is a running list, so the count taken before the click plus
                    // Skip(antes) isolates the jobs this click produced.
                    int antes = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Count;
                    Entorno.Invocar(f, "cmdCambioDevolucion_Click", boton, EventArgs.Empty);
                    Assert.Equal(1, Convert.ToInt32(Entorno.Escalar(c, "select cantidad_impresiones from public.cambiosdevoluciones where numerodocumento = :p0", cd)));
                    Assert.Contains(GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Skip(antes), t => t.Text.Contains(cd) && t.PrinterName == "Inyeccion");
                }
            });
        }

        /// <summary>
        /// Workshop vales print through the other report library's print tool on the printer named
        /// Termica. The total shown is amount plus tax, 100 + 15 = 115.00.
        /// </summary>
        [Fact]
        public void ValesDeTaller_SeImprimenEnLaTermica()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                // Adding the current millisecond gives an order number between 7000 and 7999, so
                // the job can be told apart by its "Orden de trabajo" text.
                int orden = 7000 + DateTime.Now.Millisecond;
                Sql(c, "insert into area_servicio.vales_taller(sucursal, id_ordentrabajo, proveedor, monto_vale, impuesto, empleado_solicito) values ('01', :p0, 'REPUESTOS DEL VALLE', 100, 15, 'JOSE')", orden);
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    int antes = DevExpress.XtraReports.UI.ReportPrintTool.PrintJobs.Count;
                    Entorno.Invocar(f, "cmdValesTaller_Click", f, EventArgs.Empty);
                    var trabajo = DevExpress.XtraReports.UI.ReportPrintTool.PrintJobs.Skip(antes).Single(t => t.Text.Contains("Orden de trabajo: " + orden));
                    Assert.Equal("Termica", trabajo.PrinterName);
                    Assert.Contains("Total: 115.00", trabajo.Text);
                }
            });
        }

        /// <summary>
        /// Reading the mechanic's card in the Comisiones tab loads the commissions. Confirming the
        /// seeded one shows its total 25.00, and saving with chkPagado marks it paid and drops it
        /// from the grid.
        /// </summary>
        [Fact]
        public void Comisiones_SeCarganConLaTarjetaYSePaganEnLaFecha()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                // The invoice is seeded as already settled, with pendiente false, and the
                // commission is dated on the billing date.
                string fac = Factura(c, 400, 1, "pendiente = false");
                string com = "CM" + fac;
                Sql(c, "insert into public.comisionmecanicos(numerodocumento, numerofactura, sucursal, codigomecanico, comision, fecha) values (:p0, :p1, '01', '1003', 25, :p2)", com, fac, Fecha(c));
                // The card dialog opens when the tab is selected, so its answer must be registered
                // before the caja is opened.
                Dialogos.Al<SistemaLealtad.Formas.frmDeslizarTarjetaLealtadCanje>(d => Despues(d, x =>
                {
                    x.txtNumeroTarjeta.Text = "6000000001003";
                    Entorno.Invocar(x, "cmdAceptar_Click", x, EventArgs.Empty);
                }));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var tab = Ctl<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "uTab");
                    // Changing SelectedTab alone fires the tab's change handlers.
                    tab.SelectedTab = tab.Tabs.Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().First(t => t.Text == "Comisiones");
                    Assert.Contains("JUAN MARTINEZ", Ctl<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtnombremecanico").Text);
                    var g = Ctl<UltraGrid>(f, "gr_detalles_comisiones_mecanicos");
                    var fila = g.Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["numerodocumento"].Value) == com);
                    Entorno.Esperar(() => g.VistaInterna.RowCount > 0);   // se ven las comisiones; luego se activa la seleccion
                    // Selection mode is switched on after the grid shows rows; the confirmar cell
                    // is only clicked after that.
                    Entorno.Invocar(f, "cmbActivarSeleccion_Click", f, EventArgs.Empty);
                    Entorno.Clic(g, fila.Cells["confirmar"]);   // el total sale al momento
                    Assert.Equal("25.00", Ctl<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtTotalComision").Text);
                    // Checking chkPagado is what enables cmdGuardar, as the next assertion
                    // requires.
                    Ctl<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(f, "chkPagado").Checked = true;
                    Assert.True(Ctl<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);
                    Entorno.Invocar(f, "cmdGuardar_Click", f, EventArgs.Empty);
                    Assert.True(Convert.ToBoolean(Entorno.Escalar(c, "select pagado from public.comisionmecanicos where numerodocumento = :p0", com)), Dialogos.Texto);
                    Assert.DoesNotContain(g.Rows.Cast<UltraGridRow>(), r => Convert.ToString(r.Cells["numerodocumento"].Value) == com);
                }
            });
        }

        /// <summary>
        /// A mechanic whose loyalty client row has enrolado false cannot be paid until enrolled.
        /// The enrol button opens the enrol form, sets enrolado and changes its caption to
        /// Enrolado.
        /// </summary>
        [Fact]
        public void Comisiones_MecanicoNoEnrolado_SeEnrolaDesdeLaCaja()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                // The client id falls between 5000 and 5999, and the card number is "T" plus that
                // id.
                int id = 5000 + DateTime.Now.Millisecond;
                Sql(c, "insert into lealtad.clientes(clienteid, tipocliente, numerotarjeta, nombres, apellido1, enrolado) values (:p0, 2, :p1, 'LUIS', 'ROSALES', false)", id, "T" + id);
                Dialogos.Al<SistemaLealtad.Formas.frmDeslizarTarjetaLealtadCanje>(d => Despues(d, x =>
                {
                    x.txtNumeroTarjeta.Text = "T" + id;
                    Entorno.Invocar(x, "cmdAceptar_Click", x, EventArgs.Empty);
                }));
                Dialogos.Al<frmEnrolarCliente>(d => Despues(d, x =>
                {
                    x.txtIdentidad.Text = "0801-1985-12345";
                    Entorno.Invocar(x, "cmdEnrolar_Click", x, EventArgs.Empty);
                }));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var tab = Ctl<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "uTab");
                    tab.SelectedTab = tab.Tabs.Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().First(t => t.Text == "Comisiones");
                    // Checking chkPagado is the step that raises the not-enrolled message.
                    Ctl<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(f, "chkPagado").Checked = true;
                    Assert.Contains("Para pagar las comisiones el cliente debe estar enrolado", Dialogos.Texto);
                    var enrolar = Ctl<Button>(f, "btnEnrolar");
                    Entorno.Invocar(f, "btnEnrolar_Click", enrolar, EventArgs.Empty);
                    Assert.True(Convert.ToBoolean(Entorno.Escalar(c, "select enrolado from lealtad.clientes where clienteid = :p0", id)));
                    Assert.Equal("Enrolado", enrolar.Text);
                }
            });
        }

        /// <summary>
        /// Fills the vale panel and saves a proforma, then returns its number and records it for
        /// cleanup. razon defaults to 1.
        /// </summary>
        static int ValeProforma(frmIngresoCaja f, PgSqlConnection c, decimal monto, int razon = 1)
        {
            // The combo holds the enum's integer value, so the member is cast to int.
            Ctl<UltraCombo>(f, "cbxTipoVale").Value = (int)frmIngresoCaja.TiposDeVale.EfectivoCorteCaja;
            var cuenta = Ctl<UltraCombo>(f, "cmbNumeroCuenta");
            // Picks the codigobanco of the first account row, so the combo must have at least one
            // account.
            cuenta.Value = cuenta.Rows[0].Cells["codigobanco"].Value;
            Ctl<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(f, "txtMonto").Value = monto;
            Ctl<UltraCombo>(f, "cmbRazon").Value = razon;
            // A rate of 1 is entered here; the vale tests below expect the stored tasacambio to
            // come from elsewhere.
            Ctl<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(f, "txtTasaCambiaria").Value = 1m;
            // The reason combo's Leave handler runs before the save handler, in the same order as
            // a user tabbing out of it.
            Entorno.Invocar(f, "cmbRazon_Leave", f, EventArgs.Empty);
            Entorno.Invocar(f, "ultraButton1_Click_1", f, EventArgs.Empty);
            // The new proforma is found as the highest number with this exact amount. Callers make
            // the amount unique by adding the current millisecond.
            int numero = Convert.ToInt32(Entorno.Escalar(c, "select max(numerotransaccion) from contabilidad.valesproforma where monto = :p0", monto));
            CajasAbiertas.Vales.Add(numero);
            return numero;
        }

        /// <summary>
        /// A proforma created through the panel appears in grValesProcesados, and its delete cell
        /// button removes the row from contabilidad.valesproforma.
        /// </summary>
        [Fact]
        public void ValeProforma_SeCreaYSeElimina()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    // The amount falls between 100 and 1099 and serves as the lookup key inside
                    // ValeProforma.
                    decimal monto = 100 + DateTime.Now.Millisecond;
                    int numero = ValeProforma(f, c, monto);
                    var g = Ctl<UltraGrid>(f, "grValesProcesados");
                    var fila = g.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["numerotransaccion"].Value) == numero);
                    g.ActiveRow = fila;
                    Entorno.Invocar(f, "grValesProcesados_ClickCellButton", g, new CellEventArgs(fila.Cells["eliminarvaleproforma"]));
                    Assert.Contains("Vale Proforma Eliminado exitosamente", Dialogos.Texto);
                    Assert.Equal(0L, Convert.ToInt64(Entorno.Escalar(c, "select count(*) from contabilidad.valesproforma where numerotransaccion = :p0", numero)));
                }
            });
        }

        /// <summary>
        /// Saving with no vale type selected must stop at the validation message.
        /// </summary>
        [Fact]
        public void ValeProforma_SinTipo_NoSeCrea()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    Ctl<UltraCombo>(f, "cbxTipoVale").Value = null;
                    Entorno.Invocar(f, "ultraButton1_Click_1", f, EventArgs.Empty);
                    Assert.Contains("Debe seleccionar el tipo del Vale!", Dialogos.Texto);
                }
            });
        }

        /// <summary>
        /// A proforma with reason 2 is authorized in grValesProcesados and saved as a vale, which
        /// is printed once. Reprinting raises the count to 2 and logs one reprint, and voiding sets
        /// nulo.
        /// </summary>
        [Fact]
        public void Vales_SeAutorizanSeImprimenSeReimprimenYSeAnulan()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    // The amount is 200.75 plus the millisecond, so it falls between 200.75 and
                    // 1199.75 and keeps its cents for the formatted print check.
                    decimal monto = 200.75m + DateTime.Now.Millisecond;
                    int proforma = ValeProforma(f, c, monto, 2);
                    var g = Ctl<UltraGrid>(f, "grValesProcesados");
                    // Only the autorizar cell is ticked; cmdGuardarVale_Click turns every
                    // authorized proforma into a vale.
                    g.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["numerotransaccion"].Value) == proforma).Cells["autorizar"].Value = true;
                    int antes = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Count;
                    Entorno.Invocar(f, "cmdGuardarVale_Click", f, EventArgs.Empty);
                    int vale = Convert.ToInt32(Entorno.Escalar(c, "select numerotransaccion from contabilidad.vales where numerotransaccionproforma = :p0", proforma));
                    // The printed text must show the amount with thousands separators and two
                    // decimals. For example, 1100.75 prints as 1,100.75.
                    Assert.Contains(GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Skip(antes), t => t.DocumentName.Contains(vale.ToString()) && t.Text.Contains(monto.ToString("#,##0.00")));
                    // With reason 2 the stored rate is 24.5 even though the panel was given 1.
                    Assert.Equal(24.5m, Convert.ToDecimal(Entorno.Escalar(c, "select tasacambio from contabilidad.vales where numerotransaccion = :p0 and monto = :p1", vale, monto)));
                    Assert.Equal(1, Convert.ToInt32(Entorno.Escalar(c, "select cantidadimpresiones from contabilidad.vales where numerotransaccion = :p0", vale)));

                    var vales = Ctl<UltraGrid>(f, "grVales");
                    var fila = vales.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["numerotransaccion"].Value) == vale);
                    vales.ActiveRow = fila;
                    // The imprimir cell of the vale's row triggers the reprint path, which adds a
                    // reimpresiones_vales row as well.
                    Entorno.Invocar(f, "grVales_ClickCellButton", vales, new CellEventArgs(fila.Cells["imprimir"]));
                    Assert.Equal(2, Convert.ToInt32(Entorno.Escalar(c, "select cantidadimpresiones from contabilidad.vales where numerotransaccion = :p0", vale)));
                    Assert.Equal(1L, Convert.ToInt64(Entorno.Escalar(c, "select count(*) from contabilidad.reimpresiones_vales where numerotransaccion = :p0", vale)));

                    // The anular cell of the same row voids the vale.
                    Entorno.Invocar(f, "grVales_ClickCellButton", vales, new CellEventArgs(fila.Cells["anular"]));
                    Assert.Contains("Vale anulado exitosamente", Dialogos.Texto);
                    Assert.True(Convert.ToBoolean(Entorno.Escalar(c, "select nulo from contabilidad.vales where numerotransaccion = :p0", vale)));
                }
            });
        }

        [Fact] // un vale en dolares se muestra convertido a la tasa del vale una sola vez
        public void Vales_EnDolares_SeMuestranALaTasaDelVale()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    // The dollar column keeps the entered amount, and the monto column must be
                    // that amount times the vale's rate exactly once. For example, 510 at 24.5
                    // shows 12495; converting twice would give 306127.5.
                    decimal monto = 10 + DateTime.Now.Millisecond;
                    int proforma = ValeProforma(f, c, monto, 2);
                    var g = Ctl<UltraGrid>(f, "grValesProcesados");
                    g.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["numerotransaccion"].Value) == proforma).Cells["autorizar"].Value = true;
                    Entorno.Invocar(f, "cmdGuardarVale_Click", f, EventArgs.Empty);
                    int vale = Convert.ToInt32(Entorno.Escalar(c, "select numerotransaccion from contabilidad.vales where numerotransaccionproforma = :p0", proforma));
                    var fila = Ctl<UltraGrid>(f, "grVales").Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["numerotransaccion"].Value) == vale);
                    Assert.Equal(monto, Convert.ToDecimal(fila.Cells["montodolar"].Value));
                    decimal tasa = Convert.ToDecimal(Entorno.Escalar(c, "select tasacambio from contabilidad.vales where numerotransaccion = :p0", vale));
                    Assert.True(tasa > 1);
                    Assert.Equal(monto * tasa, Convert.ToDecimal(fila.Cells["monto"].Value));
                }
            });
        }

        /// <summary>
        /// Cashing a cheque takes a cash payment for its amount and clears the number field. The
        /// cheque is then listed when cheques received are queried for the billing date.
        /// </summary>
        [Fact]
        public void CambioDeCheque_SePagaYSeConsultaEnLosChequesRecibidos()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string cheque = Unico("CH");
                Dialogos.Al<frmSeleccioneFormaPago>(fp => Despues(fp, x => PagarEnEfectivo(x, 350.50m)));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    Ctl<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtNumeroCheque").Text = cheque;
                    Ctl<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(f, "txtMontoCheque").Value = 350.50m;
                    // Setting the amount fills the amount-in-words box, where the 50 cents of
                    // 350.50 appear as "CON 50/100".
                    Assert.Contains("CON 50/100", Ctl<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtMontoEnLetras").Text);
                    Entorno.Invocar(f, "cmdGuardarCheque_Click", f, EventArgs.Empty);
                    // The cleared number field is the sign that the save completed; any dialog
                    // text is attached as the failure message.
                    Assert.True(Ctl<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtNumeroCheque").Text == "", Dialogos.Texto);
                    Assert.Equal(350.50m, Convert.ToDecimal(Entorno.Escalar(c, "select p.montototal from public.pagos p join public.pagodetalledocumentos d on d.numerotransaccion = p.numerotransaccion where d.numerodocumento = :p0", cheque)));
                    Ctl<DateTimePicker>(f, "dtFechaConsultaCheques").Value = Fecha(c);
                    // button1_Click runs the query by the date in dtFechaConsultaCheques and fills
                    // ultraGrid1.
                    Entorno.Invocar(f, "button1_Click", f, EventArgs.Empty);
                    var cheques = Ctl<UltraGrid>(f, "ultraGrid1");
                    Assert.Contains(cheques.Rows.Cast<UltraGridRow>(), r => Convert.ToString(r.Cells["numerodocumento"].Value) == cheque);
                }
            });
        }

        /// <summary>
        /// The posting date can be moved back a day with the default login. With the login for
        /// "0002" the change is refused with a permission message and the combo returns to the
        /// billing date.
        /// </summary>
        [Fact]
        public void FechaDePosteo_SeCambiaConNivel5_YSeReviertSinEl()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                DateTime hoy = Fecha(c);
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var fecha = Ctl<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(f, "cmbFechadePosteo");
                    fecha.Value = hoy.AddDays(-1);
                    // The form copies the combo's value into its dtFechaPosteo field, which is
                    // read back here.
                    Assert.Equal(hoy.AddDays(-1), Ctl<DateTime>(f, "dtFechaPosteo"));
                }
                using (var f = Caja(c, Entorno.Login(c, "0002")))
                {
                    var fecha = Ctl<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(f, "cmbFechadePosteo");
                    fecha.Value = hoy.AddDays(-1);
                    Assert.Contains("No tiene permiso para cambiar la fecha de Posteo", Dialogos.Texto);
                    // Only the date part is compared, since the reverted combo value may carry a
                    // time.
                    Assert.Equal(hoy, Convert.ToDateTime(fecha.Value).Date);
                }
            });
        }

        /// <summary>
        /// A pending loyalty prize is found by reading the client's card. Selecting it and
        /// confirming marks it delivered and prints one receipt job with 2 copies that names the
        /// prize.
        /// </summary>
        [Fact]
        public void Canjes_SeLeeLaTarjetaYSeEntreganLosPremios()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                // returning canjeid gives the new row's key directly, so no second query is needed
                // to find it.
                int canje = Convert.ToInt32(Entorno.Escalar(c, "insert into lealtad_premios.canjes(clienteid, premio, puntos, sucursal) values (1001, 'TERMO GALNELIN', 300, '01') returning canjeid"));
                Dialogos.Al<SistemaLealtad.Formas.frmDeslizarTarjetaLealtadCanje>(d => Despues(d, x =>
                {
                    x.txtNumeroTarjeta.Text = "6000000001001";
                    Entorno.Invocar(x, "cmdAceptar_Click", x, EventArgs.Empty);
                }));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    Entorno.Invocar(f, "cmdCanjeNuevo_Click", f, EventArgs.Empty);
                    Assert.Equal("MARIA LOPEZ PEREZ", Ctl<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtCanjeNombre").Text);
                    var g = Ctl<UltraGrid>(f, "grCanjesPendientes");
                    var fila = g.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["canjeid"].Value) == canje);
                    // Only rows with seleccionar set are delivered by cmdEfectuarCanje_Click.
                    fila.Cells["seleccionar"].Value = true;
                    int antes = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Count;
                    Entorno.Invocar(f, "cmdEfectuarCanje_Click", f, EventArgs.Empty);
                    Assert.True(Convert.ToBoolean(Entorno.Escalar(c, "select entregado from lealtad_premios.canjes where canjeid = :p0", canje)), Dialogos.Texto);
                    var impreso = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Skip(antes).Single();
                    Assert.Equal(2, impreso.Copies);
                    Assert.Contains("TERMO GALNELIN", impreso.Text);
                }
            });
        }

        /// <summary>
        /// Opening the Recibos CCP tab hands the caja's cajaid to the embedded receipt panel, which
        /// then lists receipts marked es_ccp for the branch.
        /// </summary>
        [Fact]
        public void PestanaRecibosCCP_ConstruyeElPanelDeLaCaja()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string rec = Unico("R");
                Sql(c, "insert into public.recibos(numerorecibo, sucursal, fechaemision, nombrecliente, monto, es_ccp) values (:p0, '01', :p1, 'CLIENTE CCP', 45, true)", rec, Fecha(c));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var tab = Ctl<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "uTab");
                    tab.SelectedTab = tab.Tabs.Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().First(t => t.Text == "Recibos CCP");
                    var panel = Ctl<Galnelin.Core.Credito_Corto_Plazo.ctl_ingreso_recibos_ccp>(f, "ctl_ingreso_recibos_ccp1");
                    // The panel's Pro_CajaID must match the form's private cajaid field.
                    Assert.Equal(Ctl<string>(f, "cajaid"), panel.Pro_CajaID);
                    Assert.Contains(((DataTable)panel.grRecibos.DataSource).Rows.Cast<DataRow>(), r => Convert.ToString(r["numerorecibo"]) == rec);
                }
            });
        }

        /// <summary>
        /// The petty-cash button opens its form as an ordinary form. The test fills and saves it,
        /// checks the stored amount by the vale number the form exposes, and closes it itself.
        /// </summary>
        [Fact]
        public void ValeDeCajaChica_AbreElFormularioYGuarda()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    Entorno.Invocar(f, "ultraButton3_Click_1", f, EventArgs.Empty);
                    var vale = Application.OpenForms.OfType<frmIngresoValeEfectivoCajaChica>().Last();
                    vale.txtMonto.Value = 12.5m;
                    vale.txtBeneficiario.Text = "LIMPIEZA";
                    vale.txtConcepto.Text = "DETERGENTE";
                    Entorno.Invocar(vale, "cmdGuardar_Click", vale, EventArgs.Empty);
                    Assert.Equal(12.5m, Convert.ToDecimal(Entorno.Escalar(c, "select monto from contabilidad.vales_caja_chica where numerovale = :p0", vale.NumeroVale)));
                    vale.Close();
                }
            });
        }

        /// <summary>
        /// Reprinting an invoice that was already printed once produces a single job marked COPIA
        /// and raises cantidad_impresiones from 1 to 2.
        /// </summary>
        [Fact]
        public void ReimprimirFactura_ImprimeUnaCopia()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 64, 1, "cantidad_impresiones = 1");
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grFacturasPendientes");
                    Activar(g, fac);
                    // The single click comes first, because it enables the invoice actions the
                    // print button uses.
                    Entorno.Invocar(f, "grFacturasPendientes_Click_1", g, EventArgs.Empty);
                    int antes = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Count;
                    Entorno.Invocar(f, "cmdImprimir_Click", f, EventArgs.Empty);
                    var impreso = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Skip(antes).Single();
                    Assert.Contains("COPIA", impreso.Text);
                    Assert.Contains(fac, impreso.Text);
                    Assert.Equal(2, Convert.ToInt32(Entorno.Escalar(c, "select cantidad_impresiones from public.facturas where numerofactura = :p0", fac)));
                }
            });
        }

        /// <summary>
        /// Opens the payment form on its own, outside the caja, as a cash-sale payment for the
        /// given invoice and amount. Show is non-modal, so the test can drive the form directly and
        /// dispose it.
        /// </summary>
        static frmSeleccioneFormaPago FormaPago(PgSqlConnection c, string fac, decimal monto)
        {
            var login = Entorno.Login(c);
            // The cashier code is passed twice, along with the fixed caja code CJ0101 that Cobrado
            // also uses.
            var fp = new frmSeleccioneFormaPago(frmIngresoCaja.TiposDocumentos.FacturaContado, fac, "CLIENTE PRUEBA", Entorno.Sucursal, monto, c,
                                                Entorno.Usuario, Fecha(c), 1, login.EmpleadoObj.CodigoCajero, "CJ0101", login.EmpleadoObj.CodigoCajero, login);
            fp.Show();
            return fp;
        }

        /// <summary>Contesta el dialogo de tarjeta: emisor 101, ultimos 4 digitos 4321 e identidad del portador.</summary>
        static void ContestarTarjeta()
        {
            // The registered answer also fires the card form's accept handler, so each card entry
            // made after this call returns with these values.
            Dialogos.Al<frmPagoTarjetasCredito>(t => Despues(t, x =>
            {
                x.cmbEmisorTarjetaCredito.Value = 101;
                x.txttarjetaUltimos4Digitos.Text = "4321";
                x.txtNumeroIdentidad.Text = "0801-1970-11111";
                Entorno.Invocar(x, "cmdAceptar_Click", x, EventArgs.Empty);
            }));
        }

        /// <summary>
        /// Finds the tender row by tipoemisor and makes it active before the caller edits it, the
        /// same way PagarEnEfectivo does for cash.
        /// </summary>
        static UltraGridRow Tender(frmSeleccioneFormaPago fp, int tipoemisor)
        {
            var g = Ctl<UltraGrid>(fp, "grFormaPago");
            var fila = g.Rows.Cast<UltraGridRow>().First(r => Convert.ToInt32(r.Cells["tipoemisor"].Value) == tipoemisor);
            g.ActiveRow = fila;
            return fila;
        }

        /// <summary>
        /// For an invoice negotiated with forma_pago 0, the payment form shows the amount to cancel
        /// and the label EFECTIVO, lists 6 tender rows, and locks the rows with tipoemisor 1 and 15
        /// for editing.
        /// </summary>
        [Fact]
        public void FormaDePago_MuestraMontoFormaNegociadaYBloqueaTarjetaEnEfectivo()
        {
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 250, 1, "forma_pago = 0");
                using (var fp = FormaPago(c, fac, 250))
                {
                    Assert.Equal(250m, Convert.ToDecimal(Ctl<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(fp, "txtMontoACancelar").Value));
                    Assert.Equal("EFECTIVO", Ctl<Infragistics.Win.Misc.UltraLabel>(fp, "lblFormaNegociado").Text.Trim());
                    Assert.Equal(6, Ctl<UltraGrid>(fp, "grFormaPago").Rows.Count);
                    Assert.Equal(Activation.NoEdit, Tender(fp, 1).Activation);
                    Assert.Equal(Activation.NoEdit, Tender(fp, 15).Activation);
                }
            });
        }

        /// <summary>
        /// Paying 200.25 on tender 1 and 120 on tender 2 against 300 covers 320.25, so the change
        /// shown is 20.25. Each tender fills its own table with one entry, and after accepting, the
        /// detail rows carry the card digits and the cheque amount under emisores 101 and 201.
        /// </summary>
        [Fact]
        public void FormaDePago_TarjetaYCheque_CalculanSaldoYCambio()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 300, 1, "forma_pago = 4");
                ContestarTarjeta();
                // The cheque form must have owner, holder identity, name, phone and issuer filled
                // before its accept handler will take it.
                Dialogos.Al<frmPagoCheque>(t => Despues(t, x =>
                {
                    Ctl<Infragistics.Win.UltraWinEditors.UltraTextEditor>(x, "txtNombreDueño").Text = "ANA SOTO";
                    Ctl<Infragistics.Win.UltraWinEditors.UltraTextEditor>(x, "txtIdentidadPortador").Text = "0801-1980-22222";
                    Ctl<Infragistics.Win.UltraWinEditors.UltraTextEditor>(x, "txtNombrePortador").Text = "ANA SOTO";
                    Ctl<Infragistics.Win.UltraWinEditors.UltraTextEditor>(x, "txtTelefonoPortador").Text = "9999-8888";
                    Ctl<UltraCombo>(x, "cmbEmisorCheque").Value = 201;
                    Entorno.Invocar(x, "cmdAceptar_Click", x, EventArgs.Empty);
                }));
                using (var fp = FormaPago(c, fac, 300))
                {
                    // Writing into DetallePago opens the card dialog answered by ContestarTarjeta;
                    // the next line does the same for the cheque dialog.
                    Tender(fp, 1).Cells["DetallePago"].Value = 200.25m;
                    Tender(fp, 2).Cells["DetallePago"].Value = 120m;
                    Assert.Equal(200.25m, Convert.ToDecimal(Tender(fp, 1).Cells["DetallePago"].Value));
                    Assert.Equal(20.25m, Convert.ToDecimal(Ctl<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(fp, "txtCambio").Value));
                    // One row each in dtTarjetas and dtCheques proves that each dialog was
                    // answered exactly once.
                    Assert.Equal(1, Ctl<DataTable>(fp, "dtTarjetas").Rows.Count);
                    Assert.Equal(1, Ctl<DataTable>(fp, "dtCheques").Rows.Count);
                    Entorno.Invocar(fp, "cmdAceptar_Click", fp, EventArgs.Empty);
                    Assert.Equal("4321", Entorno.Escalar(c, "select d.ultimos_4_digitos from public.pagodetalle d join public.pagodetalledocumentos x on x.numerotransaccion = d.numerotransaccion where x.numerodocumento = :p0 and d.codigoemisor = 101", fac));
                    Assert.Equal(120m, Convert.ToDecimal(Entorno.Escalar(c, "select d.monto from public.pagodetalle d join public.pagodetalledocumentos x on x.numerotransaccion = d.numerotransaccion where x.numerodocumento = :p0 and d.codigoemisor = 201", fac)));
                }
            });
        }

        /// <summary>
        /// A tax value typed into a card line after its amount is saved as impuesto_tc, next to the
        /// digits and identity taken from the card dialog.
        /// </summary>
        [Fact]
        public void FormaDePago_TarjetaConImpuestoEditado_GuardaIdentidadYUltimos4Digitos()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 300, 1, "forma_pago = 4");
                ContestarTarjeta();
                using (var fp = FormaPago(c, fac, 300))
                {
                    Tender(fp, 1).Cells["DetallePago"].Value = 300m;
                    Tender(fp, 1).Cells["Impuesto"].Value = 39.13m;
                    Entorno.Invocar(fp, "cmdAceptar_Click", fp, EventArgs.Empty);
                    const string detalle = "from public.pagodetalle d join public.pagodetalledocumentos x on x.numerotransaccion = d.numerotransaccion where x.numerodocumento = :p0 and d.codigoemisor = 101";
                    Assert.Equal(39.13m, Convert.ToDecimal(Entorno.Escalar(c, "select d.impuesto_tc " + detalle, fac)));
                    Assert.Equal("4321", Entorno.Escalar(c, "select d.ultimos_4_digitos " + detalle, fac));
                    Assert.Equal("0801-1970-11111", Entorno.Escalar(c, "select d.numeroidentidad " + detalle, fac));
                }
            });
        }

        /// <summary>
        /// Typing the card tax before the amount must not raise the update error. Entering the
        /// amount afterwards still opens the card dialog, and exactly one card row is stored with
        /// digits 4321.
        /// </summary>
        [Fact]
        public void FormaDePago_ImpuestoDeTarjetaAntesDelMonto_NoTruenaYLuegoPideLaTarjeta()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 300, 1, "forma_pago = 4");
                ContestarTarjeta();
                using (var fp = FormaPago(c, fac, 300))
                {
                    var g = Ctl<UltraGrid>(fp, "grFormaPago");
                    // Pending window messages are processed first, so the freshly shown grid is
                    // ready to take keystrokes.
                    Application.DoEvents();
                    // Entorno.Teclear types into the cell as the user would, instead of setting
                    // Value, so the grid's edit events fire.
                    Entorno.Teclear(g, Tender(fp, 1).Cells["Impuesto"], "10");
                    // Leaving edit mode commits the typed tax before the amount cell is edited.
                    g.PerformAction(UltraGridAction.ExitEditMode);
                    Entorno.Teclear(g, Tender(fp, 1).Cells["DetallePago"], "300");
                    g.PerformAction(UltraGridAction.ExitEditMode);
                    Assert.DoesNotContain("No se puede actualizar", Dialogos.Texto);
                    Assert.Contains("frmPagoTarjetasCredito", Dialogos.Texto);
                    Assert.Equal(1, Ctl<DataTable>(fp, "dtTarjetas").Rows.Count);
                    Assert.Equal("4321", Ctl<DataTable>(fp, "dtTarjetas").Rows[0]["Ultimos4Digitos"]);
                }
            });
        }

        /// <summary>
        /// The cheque form loads at least two issuers into its combo, and accepting with nothing
        /// filled in is refused with the missing-data message.
        /// </summary>
        [Fact]
        public void PagoCheque_SinDatos_NoSeAcepta()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                using (var ch = new frmPagoCheque(c, 100m, 100m))
                {
                    ch.Show();
                    Assert.True(((DataTable)Ctl<UltraCombo>(ch, "cmbEmisorCheque").DataSource).Rows.Count >= 2);
                    Entorno.Invocar(ch, "cmdAceptar_Click", ch, EventArgs.Empty);
                    Assert.Contains("Todavia Faltan Datos que llenar!", Dialogos.Texto);
                }
            });
        }

        /// <summary>
        /// On a card-negotiated invoice the discount button is visible. Reading the card through it
        /// lowers the stored total from 200 to 180.
        /// </summary>
        [Fact]
        public void FormaDePago_DescuentoBanpais_RebajaElTotal()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 200, 1, "forma_pago = 4");
                Dialogos.Al<global::Core.LectorTarjetaBanpais.frmLectorTarjetaBanpais>(t => Despues(t, x =>
                {
                    x.txtNumeroTarjeta.Text = "4578120000001111";
                    Entorno.Invocar(x, "cmdAceptar_Click", x, EventArgs.Empty);
                }));
                using (var fp = FormaPago(c, fac, 200))
                {
                    Assert.True(Ctl<Button>(fp, "cmdDescuentoBanpais").Visible);
                    Entorno.Invocar(fp, "cmdDescuentoBanpais_Click", fp, EventArgs.Empty);
                    Assert.Equal(180m, Convert.ToDecimal(Entorno.Escalar(c, "select total from public.facturas where numerofactura = :p0", fac)));
                }
            });
        }

        /// <summary>
        /// A re-invoice that points to a voided and already paid original shows the PROVIENE DE
        /// REFACTURA label, and the previous payment can be viewed with its single payment line.
        /// </summary>
        [Fact]
        public void FormaDePago_Refactura_MuestraLaFormaDePagoAnterior()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string original = Factura(c, 90, 1, "preanulada = true, pendiente = false");
                Cobrado(c, original, "FACT", 90);
                // The reference to the original number goes into the SET fragment inside quotes.
                string fac = Factura(c, 90, 1, "es_refactura = true, numero_factura_referencia = '" + original + "'");
                using (var fp = FormaPago(c, fac, 90))
                {
                    Assert.Equal("PROVIENE DE REFACTURA", Ctl<Infragistics.Win.Misc.UltraLabel>(fp, "lblRefactura").Text);
                    Entorno.Invocar(fp, "cmdVerFormaPagoAnterior_Click", fp, EventArgs.Empty);
                    var consulta = Application.OpenForms.OfType<frmConsultaFormaPagoFactura>().LastOrDefault();
                    // The previous-payment view may open either as a dialog, which Dialogos
                    // records, or as an ordinary form; each case has its own check.
                    if (consulta == null) Assert.Contains("frmConsultaFormaPagoFactura", Dialogos.Texto);
                    else { Assert.Equal(1, ((DataTable)consulta.grFormaPago.DataSource).Rows.Count); consulta.Close(); }
                }
            });
        }

        /// <summary>
        /// The three settlement panels, hosted in a bare form, must list a paid commission, a paid
        /// receipt and a card payment for caja CJP1 on the billing date, with the card tax 19.57
        /// read back.
        /// </summary>
        [Fact]
        public void PanelesDeLiquidacion_ListanComisionesRecibosYTarjetas()
        {
            Entorno.UI(() =>
            {
                var c = Cx();
                DateTime hoy = Fecha(c);
                string fac = Factura(c, 150, 1, "pendiente = false");
                // Unlike Cobrado, this payment uses caja CJP1 and document type FACT, matching the
                // cajaid the panels filter on.
                int tx = Convert.ToInt32(Entorno.Escalar(c, "select public.v4_sp_insert_pago(:p0::varchar, '01'::varchar, 'CJ0101'::varchar, 150::numeric, 'FACT'::varchar, :p1::date, 'CJP1'::varchar, 'CAJ01'::varchar)", fac, hoy));
                // The card detail goes through the function version that also stores tax 19.57 and
                // the digits 9876, under emisor 101.
                Sql(c, "select public.v2_sp_insert_pagodetalle_version_tc4digitos(:p0::int, 150::numeric, ''::varchar, ''::varchar, ''::varchar, ''::varchar, ''::varchar, ''::varchar, 101, 'CJP1'::varchar, 'CAJ01'::varchar, 19.57::numeric, '9876'::varchar)", tx);
                Sql(c, "select public.sp_insert_pagodetalledocumentos(:p0::int, :p1::varchar, '01'::varchar, 'FACT'::varchar, :p2::date)", tx, fac, hoy);
                string rec = Unico("R");
                Sql(c, "insert into public.recibos(numerorecibo, sucursal, fechaemision, monto, cajaid) values (:p0, '01', :p1, 80, 'CJP1')", rec, hoy);
                int txr = Convert.ToInt32(Entorno.Escalar(c, "select public.v4_sp_insert_pago(:p0::varchar, '01'::varchar, 'CJP1'::varchar, 80::numeric, 'REC'::varchar, :p1::date, 'CJP1'::varchar, 'CAJ01'::varchar)", rec, hoy));
                Sql(c, "select public.sp_insert_pagodetalledocumentos(:p0::int, :p1::varchar, '01'::varchar, 'REC'::varchar, :p2::date)", txr, rec, hoy);
                // The commission is marked paid with fechapago and cajaid set, which the
                // commissions panel filters on.
                Sql(c, "insert into public.comisionmecanicos(numerodocumento, numerofactura, sucursal, codigomecanico, comision, pagado, fechapago, cajaid) values (:p0, :p1, '01', '1003', 12, true, :p2, 'CJP1')", "CM" + fac, fac, hoy);

                using (var host = new Form())
                {
                    // cajaid is assigned after each initializer, as a separate step for each of
                    // the three panels.
                    var comisiones = new Componenetes.cDetalleComisiones { Conexion = c, Sucursal = "01", FechaDesde = hoy, FechaHasta = hoy, LiquidacionProforma = false };
                    comisiones.cajaid = "CJP1";
                    // The receipts panel is the only one given LiquidacionProforma = true.
                    var recibos = new Componenetes.cDetalleRecibos { Conexion = c, Sucursal = "01", Fecha = hoy, LiquidacionProforma = true };
                    recibos.cajaid = "CJP1";
                    var tarjetas = new Componenetes.cFacturasConTarjetaCredito { conexion = c, sucursal = "01", fecha = hoy, LiquidacionProforma = false };
                    tarjetas.cajaid = "CJP1";
                    // The panels are placed on a shown form before loading, so their grids exist
                    // when CargarComisiones and CargarDatos fill them.
                    host.Controls.AddRange(new Control[] { comisiones, recibos, tarjetas });
                    host.Show();
                    comisiones.CargarComisiones();
                    recibos.CargarDatos();
                    tarjetas.CargarDatos();
                    Assert.Contains(Ctl<UltraGrid>(comisiones, "grdComisiones").Rows.Cast<UltraGridRow>(), r => Convert.ToString(r.Cells["numerofactura"].Value) == fac);
                    Assert.Contains(Ctl<UltraGrid>(recibos, "grDetalle").Rows.Cast<UltraGridRow>(), r => Convert.ToString(r.Cells["numerorecibo"].Value) == rec);
                    var fila = Ctl<UltraGrid>(tarjetas, "grdDetalle").Rows.Cast<UltraGridRow>().Single(r => Convert.ToString(r.Cells["numerofactura"].Value) == fac);
                    Assert.Equal(19.57m, Convert.ToDecimal(fila.Cells["impuesto"].Value));
                }
            });
        }

        /// <summary>
        /// The label report builds its barcode text from a type prefix, $$ and the number: FA$$F123
        /// for a cash invoice and CD$$C9 for an exchange/return. The number text box is only filled
        /// once the report runs.
        /// </summary>
        [Fact]
        public void EtiquetaDeFactura_LlevaElCodigoDeBarras()
        {
            Entorno.UI(() =>
            {
                var c = Cx();
                var rpt = new Galnelin.Reportes.rptImprimirEtiquetaFacturaCambioDevolucion(c, "F123", frmIngresoCaja.TiposDocumentos.FacturaContado, Entorno.Sucursal, 0, 1001);
                // The barcode is checked before Run, so it is set when the report is constructed.
                Assert.Equal("FA$$F123", Ctl<GrapeCity.ActiveReports.SectionReportModel.Barcode>(rpt, "barcode1").Text);
                var cd = new Galnelin.Reportes.rptImprimirEtiquetaFacturaCambioDevolucion(c, "C9", frmIngresoCaja.TiposDocumentos.CambioDevolucion, Entorno.Sucursal);
                Assert.Equal("CD$$C9", Ctl<GrapeCity.ActiveReports.SectionReportModel.Barcode>(cd, "barcode1").Text);
                rpt.Run();
                Assert.Equal("F123", Ctl<GrapeCity.ActiveReports.SectionReportModel.TextBox>(rpt, "txtNumeroFactura").Text);
            });
        }

        /// <summary>
        /// Runs outside Entorno.UI and without a database connection. The deposit image report must
        /// mention the image path in its document text.
        /// </summary>
        [Fact]
        public void ImagenDeDeposito_LaMuestraEnElMargenSuperior()
        {
            var rpt = new FormaPagoDepositoBotonPago.rptImagenDeposito("/tmp/deposito.png");
            rpt.CreateDocument();
            Assert.Contains("[imagen: /tmp/deposito.png]", rpt.DocumentText);
        }

        /// <summary>
        /// The Caja y Cobros menu's Ingreso de Caja item opens exactly one caja as an MDI child,
        /// posting on the billing date.
        /// </summary>
        [Fact]
        public void MenuPrincipal_AbreLaCaja()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                using (var principal = new frmPrincipal(c, Entorno.Cadena, Entorno.Sucursal, Entorno.Login(c)))
                {
                    principal.Show();
                    var menu = principal.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == "Caja y Cobros");
                    // PerformClick runs the menu item's handler the same way a user click would.
                    menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Ingreso de Caja").PerformClick();
                    var caja = principal.MdiChildren.OfType<frmIngresoCaja>().Single();
                    // The caja built by the menu is recorded as well, so its print watcher is
                    // waited for in Dispose.
                    CajasAbiertas.Formas.Add(caja);
                    Assert.Equal(Fecha(c), Ctl<DateTime>(caja, "dtFechaPosteo"));
                    caja.Close();
                }
            });
        }

        /// <summary>
        /// The print button of the payment form sends the invoice to the printer named Inyeccion
        /// and a points voucher to Termica, and the invoice's print count becomes 1.
        /// </summary>
        [Fact]
        public void FormaDePago_Imprimir_ImprimeLaFacturaYElVoucherDePuntos()
        {
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 110, 1, "cliente_exclusivo_id = 1001");
                using (var fp = FormaPago(c, fac, 110))
                {
                    int antes = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Count;
                    Entorno.Invocar(fp, "button1_Click", fp, EventArgs.Empty);
                    var impresos = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Skip(antes).ToList();
                    // The invoice job is identified by the word FACTURA, the invoice number and
                    // the printer name together.
                    Assert.Contains(impresos, t => t.Text.Contains("FACTURA") && t.Text.Contains(fac) && t.PrinterName == "Inyeccion");
                    Assert.Contains(impresos, t => t.Text.Contains("MIS PUNTOS") && t.PrinterName == "Termica");
                    Assert.Equal(1, Convert.ToInt32(Entorno.Escalar(c, "select cantidad_impresiones from public.facturas where numerofactura = :p0", fac)));
                }
            });
        }

        /// <summary>
        /// A receipt of 60 and a debit note of 25 are charged one after another from the pending
        /// grid. Their link rows must carry types REC and N/D, and the debit note must stop being
        /// pending.
        /// </summary>
        [Fact]
        public void CobrarReciboYNotaDeDebito_EnEfectivo()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string rec = Unico("R"), nd = Unico("ND");
                Sql(c, "insert into public.recibos(numerorecibo, sucursal, fechaemision, nombrecliente, monto) values (:p0, '01', :p1, 'CLIENTE RECIBO', 60)", rec, Fecha(c));
                Sql(c, "insert into public.notasdebito(numeronota, sucursal, fechaemision, nombrecliente, monto) values (:p0, '01', :p1, 'CLIENTE ND', 25)", nd, Fecha(c));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grFacturasPendientes");
                    // A separate answer is registered just before each double click, with the
                    // amount of the document about to be charged.
                    Dialogos.Al<frmSeleccioneFormaPago>(fp => Despues(fp, x => PagarEnEfectivo(x, 60m)));
                    Activar(g, rec);
                    Entorno.Invocar(f, "grFacturasPendientes_DoubleClick", g, EventArgs.Empty);
                    Dialogos.Al<frmSeleccioneFormaPago>(fp => Despues(fp, x => PagarEnEfectivo(x, 25m)));
                    Activar(g, nd);
                    Entorno.Invocar(f, "grFacturasPendientes_DoubleClick", g, EventArgs.Empty);
                    Assert.Equal("REC", Entorno.Escalar(c, "select tipodocumento from public.pagodetalledocumentos where numerodocumento = :p0", rec));
                    Assert.Equal("N/D", Entorno.Escalar(c, "select tipodocumento from public.pagodetalledocumentos where numerodocumento = :p0", nd));
                    Assert.False(Convert.ToBoolean(Entorno.Escalar(c, "select pendiente from public.notasdebito where numeronota = :p0", nd)));
                }
            });
        }

        /// <summary>
        /// With validacion_ccp switched on for the branch, a mechanic who has a pending short-term
        /// credit invoice cannot be paid. Reading the card shows the blocked message and leaves the
        /// mechanic's name empty.
        /// </summary>
        [Fact]
        public void Comisiones_BloqueadasPorFacturasDeCreditoCortoPlazoPendientes()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                int id = 6000 + DateTime.Now.Millisecond;
                Sql(c, "insert into lealtad.clientes(clienteid, tipocliente, numerotarjeta, nombres, apellido1, enrolado) values (:p0, 2, :p1, 'CARLOS', 'MEJIA', true)", id, "T" + id);
                // A type 2 invoice flagged es_ccp whose cliente_experto_id is this mechanic's
                // client id is what triggers the block.
                Factura(c, 80, 2, "es_ccp = true, cliente_experto_id = " + id);
                Dialogos.Al<SistemaLealtad.Formas.frmDeslizarTarjetaLealtadCanje>(d => Despues(d, x =>
                {
                    x.txtNumeroTarjeta.Text = "T" + id;
                    Entorno.Invocar(x, "cmdAceptar_Click", x, EventArgs.Empty);
                }));
                // The flag lives in a shared parameters row, so the finally block restores it even
                // when an assertion fails; otherwise the other commission tests would be blocked
                // too.
                Sql(c, "update public.parametros_caja set validacion_ccp = true where sucursal = '01'");
                try
                {
                    using (var f = Caja(c, Entorno.Login(c)))
                    {
                        var tab = Ctl<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "uTab");
                        tab.SelectedTab = tab.Tabs.Cast<Infragistics.Win.UltraWinTabControl.UltraTab>().First(t => t.Text == "Comisiones");
                        Assert.Contains("El pago de comisión está bloqueado", Dialogos.Texto);
                        Assert.Equal("", Ctl<Infragistics.Win.UltraWinEditors.UltraTextEditor>(f, "txtnombremecanico").Text);
                    }
                }
                finally
                {
                    Sql(c, "update public.parametros_caja set validacion_ccp = false where sucursal = '01'");
                }
            });
        }

        /// <summary>
        /// Editing the same tender row twice, first 30 and then 40, must leave one line for emisor
        /// 7 in dtEfectivo holding the last value, not two lines.
        /// </summary>
        [Fact]
        public void FormaDePago_NotaDeCreditoEditadaDosVeces_QuedaUnaSolaLinea()
        {
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 100);
                using (var fp = FormaPago(c, fac, 100))
                {
                    Tender(fp, 7).Cells["DetallePago"].Value = 30m;
                    Tender(fp, 7).Cells["DetallePago"].Value = 40m;
                    // dtEfectivo stores Emisor as text, so the comparison is with the string "7".
                    var lineas = Ctl<DataTable>(fp, "dtEfectivo").Rows.Cast<DataRow>().Where(r => Convert.ToString(r["Emisor"]) == "7").ToList();
                    Assert.Single(lineas);
                    Assert.Equal(40m, Convert.ToDecimal(lineas[0]["Monto"]));
                }
            });
        }

        /// <summary>
        /// Cancelling the extra-financing data dialog after entering an amount on tender 15 must
        /// leave the row with no extra-financing issuer code.
        /// </summary>
        [Fact]
        public void FormaDePago_ExtraFinanciamientoCancelado_NoDejaEmisor()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 500, 1, "forma_pago = 5");
                // The answer sets Cancel directly instead of going through Despues.
                Dialogos.Al<frmDatosExtraFinanciamiento>(d => d.DialogResult = DialogResult.Cancel);
                using (var fp = FormaPago(c, fac, 500))
                {
                    var fila = Tender(fp, 15);
                    fila.Cells["DetallePago"].Value = 500m;
                    Assert.Contains("frmDatosExtraFinanciamiento", Dialogos.Texto);
                    // The ?? turns a null value into DBNull, so an empty cell passes whether the
                    // grid reports it as null or as DBNull.
                    Assert.Equal(DBNull.Value, fila.Cells["codigo_emisor_extraf"].Value ?? DBNull.Value);
                }
            });
        }

        /// <summary>
        /// The credit-note and workshop buttons each print their own pending documents and turn off
        /// only their own flashing. Two jobs name the note, one of them marked COPIA, and the
        /// workshop invoice's print count becomes 1.
        /// </summary>
        [Fact]
        public void ImpresionesPendientes_NotasDeCreditoYTaller_ImprimenYApaganSuPropioParpadeo()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string nc = Unico("NC"), fac = Factura(c, 45, 1, "es_taller = true, pendiente_imprimir = true");
                Sql(c, "insert into public.notascredito(numeronota, sucursal, fechaemision, monto, pendiente, pendiente_imprimir) values (:p0, '01', :p1, 15, false, true)", nc, Fecha(c));
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var controlador = Ctl<Timer>(f, "ControladorPintadoBotonesDocumentosPendientes");
                    var notas = Ctl<Button>(f, "cmdNotasCredito");
                    var taller = Ctl<Button>(f, "cmdTaller");
                    // The timer's Tag and both buttons' Tags are set by the watcher, so waiting
                    // for all three means the pending counts are loaded.
                    Assert.True(Entorno.Esperar(() => notas.Tag != null && taller.Tag != null && controlador.Tag != null));
                    // The timer's Tag is an ArrayList of flash flags that the test reads by
                    // position.
                    var parpadeo = (System.Collections.ArrayList)controlador.Tag;
                    int antes = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Count;
                    Entorno.Invocar(f, "cmdNotasCredito_Click", notas, EventArgs.Empty);
                    // After the credit-note click, position 4 is 0 while the sum of positions 1
                    // and 3 is still non-zero, so the other buttons keep flashing.
                    Assert.Equal(0, Convert.ToInt32(parpadeo[4]));
                    Assert.NotEqual(0, Convert.ToInt32(parpadeo[1]) + Convert.ToInt32(parpadeo[3]));
                    var impresos = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Skip(antes).Where(t => t.Text.Contains(nc)).ToList();
                    Assert.Equal(2, impresos.Count);
                    Assert.Contains(impresos, t => t.Text.Contains("COPIA"));
                    Entorno.Invocar(f, "cmdTaller_Click", taller, EventArgs.Empty);
                    // After the workshop click, position 3 is 0 as well.
                    Assert.Equal(0, Convert.ToInt32(parpadeo[3]));
                    Assert.Equal(1, Convert.ToInt32(Entorno.Escalar(c, "select cantidad_impresiones from public.facturas where numerofactura = :p0", fac)));
                }
            });
        }

        /// <summary>
        /// Activating the payment form starts the flashing of the negotiated method on
        /// backgroundWorker1. Once the form closes after a cash payment of 70, that worker must
        /// stop within 3000.
        /// </summary>
        [Fact]
        public void FormaDePago_AlCerrarse_DejaDeParpadearLaFormaNegociada()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 70);
                frmSeleccioneFormaPago forma = null;
                // The dialog is captured into a local so its worker can still be checked after
                // ShowDialog has returned.
                Dialogos.Al<frmSeleccioneFormaPago>(fp => { forma = fp; Despues(fp, x =>
                {
                    Entorno.Invocar(x, "frmSeleccioneFormaPago_Activated", x, EventArgs.Empty);
                    // This check runs inside the dialog's action; if it fails, Despues stores the
                    // failure in the dialog messages and cancels the dialog.
                    Assert.True(Ctl<System.ComponentModel.BackgroundWorker>(x, "backgroundWorker1").IsBusy);
                    PagarEnEfectivo(x, 70m);
                }); });
                using (var f = Caja(c, Entorno.Login(c)))
                {
                    var g = Ctl<UltraGrid>(f, "grFacturasPendientes");
                    Activar(g, fac);
                    Entorno.Invocar(f, "grFacturasPendientes_DoubleClick", g, EventArgs.Empty);
                    Assert.NotNull(forma);
                    Assert.False(forma.Visible);
                    Assert.True(Entorno.Esperar(() => !Ctl<System.ComponentModel.BackgroundWorker>(forma, "backgroundWorker1").IsBusy, 3000));
                }
            });
        }

        /// <summary>
        /// For an invoice with a linked credit note, activating the payment form starts a second
        /// worker for the note's flashing. Closing the form must stop it within 3000.
        /// </summary>
        [Fact]
        public void FormaDePago_ConNotaDeCreditoAdjunta_AlCerrarseDejaDeParpadearLaNota()
        {
            Entorno.UI(() =>
            {
                var c = Cx();
                string fac = Factura(c, 60, 1, "numeronotacreditoasociada = 'NC-ADJ'");
                // This form is not wrapped in using; Close on a form opened with Show also
                // disposes it.
                var fp = FormaPago(c, fac, 60);
                var parpadeo = Ctl<System.ComponentModel.BackgroundWorker>(fp, "backgroundWorkerNotaCreditoAsociada");
                Entorno.Invocar(fp, "frmSeleccioneFormaPago_Activated", fp, EventArgs.Empty);
                Assert.True(parpadeo.IsBusy);
                fp.Close();
                Assert.True(Entorno.Esperar(() => !parpadeo.IsBusy, 3000));
            });
        }
    }
}
