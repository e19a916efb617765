/*
 * Runs the accounts-receivable forms end to end against a PostgreSQL connection. Each test seeds
 * its own rows under unique keys and opens a form. It drives the form by setting control values
 * and calling its event handlers by name, then checks the text read from Dialogos.Texto and the
 * rows the form wrote. Every test body goes through U, so it runs on the UI thread. Shared helpers
 * build credit accounts with pending invoices, employee deductions, accounting entries and
 * purchases, and a few scenario methods drive the note and receipt forms and their V3 forms alike.
 * Report tests close every open frmReporteador first, so the one viewer a print opens can be found
 * and its SectionReport read by reflection.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.CuentasXCobrar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Xunit;

namespace Galnelin.CuentasxCobrar.Tests
{
    /// <summary>Notas y recibos de clientes, libros, saldos de bancos, retenciones, cajeros, ISV y anulaciones.</summary>
    public class NotasRecibosYLibrosTests
    {
        /// <summary>Corre la prueba en el hilo de interfaz conservando la traza del error.</summary>
        static void U(Action a)
        {
            // Runs the action through Entorno.UI. Any exception other than an xUnit assertion
            // failure is rethrown as a new Exception whose message is the original's full
            // ToString, so its stack trace stays readable once it leaves the UI thread. Assertion
            // failures pass through unchanged, so their expected and actual text is reported as it
            // is.
            Entorno.UI(() => { try { a(); } catch (Exception e) when (!(e is Xunit.Sdk.XunitException)) { throw new Exception(e.ToString(), e); } });
        }

        /// <summary>
        /// Reaches a form member by its name, the way every test gets at controls such as
        /// "txtMontoTotal" or "grdSaldos".
        /// </summary>
        static T C<T>(object f, string n) { return Entorno.Campo<T>(f, n); }
        /// <summary>
        /// Calls the named handler with the object itself as sender and EventArgs.Empty, standing
        /// in for a click or a Leave. Handlers that need real key data are called through
        /// Entorno.Invocar directly with a KeyEventArgs.
        /// </summary>
        static void H(object f, string n) { Entorno.Invocar(f, n, f, EventArgs.Empty); }
        /// <summary>
        /// Runs a SQL statement with the values bound in order to :p0, :p1 and so on, and returns
        /// its single result. Inserts also go through here and their result is ignored.
        /// </summary>
        static object Q(PgSqlConnection c, string sql, params object[] v) { return Entorno.Escalar(c, sql, v); }
        /// <summary>
        /// Like Q, but the result is converted to decimal for the balances and sums the tests
        /// compare.
        /// </summary>
        static decimal D(PgSqlConnection c, string sql, params object[] v) { return Convert.ToDecimal(Q(c, sql, v)); }

        /// <summary>Cuenta de credito nueva con una factura pendiente por cada monto.</summary>
        static string Cuenta(PgSqlConnection c, params decimal[] facturas)
        {
            // The account code is "T8" plus the first eight hex digits of a new GUID in upper
            // case, so repeated runs against the same database do not clash.
            string cuenta = "T8" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            // Only the account code and the name "Cliente " plus that code vary per account. The
            // loading test compares txtNombre with exactly that name.
            Q(c, "insert into public.clientescredito (cuentacredito, codigocliente, nombre, rtn, codigociudad) values (:p0, 'CL-T8', :p1, '08011999000099', 1)", cuenta, "Cliente " + cuenta);
            // Inserts one FACT movement per amount, dated one day back, with the amount as cargo
            // and zero credito, numbered account-F0, account-F1 and so on. With no amounts the
            // account has no pending documents. For example, Cuenta(c, 1000m, 250m) leaves a
            // balance of 1250.
            for (int i = 0; i < facturas.Length; i++)
                Q(c, "insert into public.movimientosclientes (numerotransaccion, cuentacredito, sucursal, numerodocumento, numerodocumentoref, fechaemision, cargo, credito, tipodocumento, tipodocumentoref) "
                   + "values (public.sp_generar_numerotransaccion(), :p0, :p1, :p2, :p2, now() - interval '1 day', :p3, 0, 'FACT', 'FACT')", cuenta, Entorno.Sucursal, cuenta + "-F" + i, facturas[i]);
            return cuenta;
        }

        static decimal Saldo(PgSqlConnection c, string cuenta)
        {
            // Sums the saldo of each document returned by the database function. The coalesce
            // turns an account with no rows into 0, so a fully paid account compares equal to 0m.
            return D(c, "select coalesce(sum(saldo), 0) from public.ft_saldos_documentos_cuenta(:p0)", cuenta);
        }

        static void CargarCuenta(Form f, string cuenta)
        {
            // Text alone does not load the account. The Leave handler fired next is what fills the
            // name, the balance and the grid of pending documents in these tests.
            C<UltraCombo>(f, "cbxCuentaCredito").Text = cuenta;
            H(f, "cbxCuentaCredito_Leave");
        }

        /// <summary>La rejilla con el foco, como cuando la persona pasa a ella (el Leave del control anterior ya corrio).</summary>
        static UltraGrid Rejilla(Form f, string nombre)
        {
            var grid = C<UltraGrid>(f, nombre);
            // Moving focus to the grid runs the Leave of whichever control held it before, as the
            // summary describes.
            grid.Focus();
            // The condition is never true, so this call only waits out its 200 timeout and lets
            // pending events finish before the grid is used.
            Entorno.Esperar(() => false, 200);
            return grid;
        }

        /// <summary>Teclea el monto en la celda y sale de la edicion, como quien escribe y deja la celda.</summary>
        static void TeclearMonto(UltraGrid grid, UltraGridCell celda, string monto)
        {
            // Waits until the grid's internal view has laid out this row (its RowCount exceeds the
            // row's visible index), so the typed text lands in the intended cell.
            Entorno.Esperar(() => grid.VistaInterna.RowCount > celda.Row.VisibleIndex);
            Entorno.Teclear(grid, celda, monto);
            // Leaving edit mode commits the typed text. That commit is what makes the form check
            // the amount and recompute txtMontoRestante; until then the value sits only in the
            // editor.
            grid.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>Con un total de 300 teclea 100 en la primera fila y luego sube el monto a 250 (cabe) y a 400 (se ajusta a 300).</summary>
        static void SubirMontoDeLaPrimeraFila(Form f, string cuenta)
        {
            CargarCuenta(f, cuenta);
            C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 300m;
            var grid = Rejilla(f, "grdSaldos");
            var celda = grid.Rows[0].Cells["credito"];
            // After 100 the remaining amount is 300 - 100 = 200.
            TeclearMonto(grid, celda, "100");
            TeclearMonto(grid, celda, "250");   // cabe: 200 restantes mas los 100 de la fila
            Assert.Equal(250m, Convert.ToDecimal(celda.Value));
            // 250 replaces the 100, so the remaining amount is 300 - 250 = 50.
            Assert.Equal(50m, C<UltraCurrencyEditor>(f, "txtMontoRestante").Value);
            TeclearMonto(grid, celda, "400");   // no cabe: se ajusta a 300, el total
            // For 400 the row may hold at most the 50 remaining plus its own 250, which is 300.
            // The warning is shown and the cell is capped at 300; the 600 invoice balance is not
            // the limit here.
            Assert.Contains("mayor al monto restante", Dialogos.Texto);
            Assert.Equal(300m, Convert.ToDecimal(celda.Value));
            Assert.Equal(0m, C<UltraCurrencyEditor>(f, "txtMontoRestante").Value);
        }

        /// <summary>
        /// Con un total de 300 teclea -100 en la primera fila (vuelve a cero con aviso) y 400 en la segunda (se ajusta a 300);
        /// luego baja el total a 200 y teclea 50 en la primera, que se ajusta a cero y no a -100.
        /// </summary>
        static void MontoNegativoYTotalMenor(Form f, string cuenta)
        {
            CargarCuenta(f, cuenta);
            C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 300m;
            var grid = Rejilla(f, "grdSaldos");
            // A negative amount is not capped: it is rejected with a warning and the cell goes
            // back to zero.
            TeclearMonto(grid, grid.Rows[0].Cells["credito"], "-100");
            Assert.Contains("monto negativo", Dialogos.Texto);
            Assert.Equal(0m, Convert.ToDecimal(grid.Rows[0].Cells["credito"].Value));
            // Nothing counts as assigned yet, so the whole 300 remains.
            Assert.Equal(300m, C<UltraCurrencyEditor>(f, "txtMontoRestante").Value);
            TeclearMonto(grid, grid.Rows[1].Cells["credito"], "400");   // no cabe: se ajusta a 300
            Assert.Equal(300m, Convert.ToDecimal(grid.Rows[1].Cells["credito"].Value));
            Assert.Equal(0m, C<UltraCurrencyEditor>(f, "txtMontoRestante").Value);

            // The second row already holds 300, so lowering the total to 200 makes the remaining
            // amount 200 - 300 = -100.
            C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 200m;   // el total baja de lo repartido
            TeclearMonto(grid, grid.Rows[0].Cells["credito"], "50");   // no cabe: se ajusta a cero, no a -100
            // The room for row 0 is the remaining -100 plus its own 0, which is -100. That is
            // below 50 and the cap never goes under zero, so the cell ends at 0.
            Assert.Equal(0m, Convert.ToDecimal(grid.Rows[0].Cells["credito"].Value));
            // The remaining amount stays at -100. Callers expect registration to be refused
            // because the total is not exactly assigned.
            Assert.Equal(-100m, C<UltraCurrencyEditor>(f, "txtMontoRestante").Value);
        }

        // ------------------------------------------------------------------ notas (frmIngresoNotas)

        [Fact]
        public void Notas_CargaLaCuentaConSusDocumentosPendientes()
        {
            U(() =>
            {
                // Dialogos is cleared at the start, so the Contains checks below only match text
                // from this test.
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 1000m, 250m);
                // The form gets the connection, branch, user and a login taken from the same
                // connection. The using block disposes it before the database checks run.
                using (var f = new frmIngresoNotas(c, Entorno.Sucursal, Entorno.Usuario, Entorno.Login(c)))
                {
                    f.Show();
                    CargarCuenta(f, cuenta);
                    Assert.Equal("Cliente " + cuenta, C<UltraTextEditor>(f, "txtNombre").Text);
                    // The saldo is the sum of both invoices: 1000 + 250 = 1250.
                    Assert.Equal(1250m, C<UltraCurrencyEditor>(f, "txtSaldoActual").Value);
                    Assert.Equal(2, C<UltraGrid>(f, "grdSaldos").Rows.Count);
                    // Once an account is loaded, the combo is disabled. The next step enables it
                    // again to try an unknown account code.
                    Assert.False(C<UltraCombo>(f, "cbxCuentaCredito").Enabled);

                    C<UltraCombo>(f, "cbxCuentaCredito").Enabled = true;
                    CargarCuenta(f, "NO-EXISTE");
                    Assert.Contains("no existe dentro de la base de datos", Dialogos.Texto);
                }
            });
        }

        [Fact]
        public void Notas_RegistraUnaNotaDeCreditoPorFacturaYGuardaSuConcepto()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 1000m, 250m);
                using (var f = new frmIngresoNotas(c, Entorno.Sucursal, Entorno.Usuario, Entorno.Login(c)))
                {
                    f.Show();
                    CargarCuenta(f, cuenta);
                    C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 300m;
                    var grid = C<UltraGrid>(f, "grdSaldos");
                    // The value is assigned to the cell instead of typed, and the form still
                    // checks it. The 1000 invoice balance allows more, so the 300 total is the
                    // cap.
                    grid.Rows[0].Cells["credito"].Value = 1200m;   // mayor que el restante: la celda se ajusta a 300
                    Assert.Contains("mayor al monto restante", Dialogos.Texto);
                    Assert.Equal(300m, Convert.ToDecimal(grid.Rows[0].Cells["credito"].Value));
                    Assert.Equal(0m, C<UltraCurrencyEditor>(f, "txtMontoRestante").Value);

                    H(f, "cmdRegistrar_Click");
                    Assert.Contains("¡Notas de Credito Creadas con Exito!", Dialogos.Texto);
                }
                // The 300 credit note applies to the 1000 invoice: 1250 - 300 = 950.
                Assert.Equal(950m, Saldo(c, cuenta));
                // The note amount is kept in conceptos, found through the N/C movement of this
                // account.
                Assert.Equal(300m, D(c, "select k.monto from public.conceptos k join public.movimientosclientes m on m.numerotransaccion = k.numerotransaccion "
                                        + "where m.cuentacredito = :p0 and m.tipodocumento = 'N/C'", cuenta));
            });
        }

        [Fact] // tecleada: el segundo monto aun en edicion se registra con F9 pulsado en la celda (KeyPreview del formulario)
        public void Notas_F9RegistraLaNotaRepartidaEnDosFacturas()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 1000m, 1000m);
                using (var f = new frmIngresoNotas(c, Entorno.Sucursal, Entorno.Usuario, Entorno.Login(c)))
                {
                    f.Show();
                    CargarCuenta(f, cuenta);
                    // Lets the account load settle before the Enter keys below move focus through
                    // the form.
                    Entorno.Esperar(() => false, 200);
                    C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 500m;
                    // Enter in the total and then in the concept walks the form toward the grid,
                    // following the keyboard path a user takes.
                    Entorno.Invocar(f, "txtMontoTotal_KeyDown", f, new KeyEventArgs(Keys.Return));
                    C<UltraTextEditor>(f, "txtConcepto").Text = "Devolucion";
                    Entorno.Esperar(() => false, 200);
                    Entorno.Invocar(f, "txtConcepto_KeyDown", f, new KeyEventArgs(Keys.Return));
                    var grid = C<UltraGrid>(f, "grdSaldos");
                    // After the concept's Enter the first row's cell is already in edit mode. Its
                    // editor text is set directly and Enter on the grid commits 300.
                    grid.VistaInterna.EditingControl.Text = "300";
                    Entorno.Invocar(f, "grdSaldos_KeyDown", grid, new KeyEventArgs(Keys.Return));
                    Entorno.Teclear(grid, grid.Rows[1].Cells["credito"], "200");
                    // F9 goes to the cell editor while 200 is still uncommitted. The test expects
                    // the form's key preview to register both amounts anyway.
                    Entorno.Invocar(grid.VistaInterna.EditingControl, "OnKeyDown", new KeyEventArgs(Keys.F9));
                    Assert.Contains("¡Notas de Credito Creadas con Exito!", Dialogos.Texto);
                }
                // 2000 - (300 + 200) = 1500, with one N/C per invoice, so there are two N/C rows.
                Assert.Equal(1500m, Saldo(c, cuenta));
                Assert.Equal(2m, D(c, "select count(*) from public.movimientosclientes where cuentacredito = :p0 and tipodocumento = 'N/C'", cuenta));
            });
        }

        [Fact] // reglas de la reparticion: no mas que el saldo del documento; sin repartir todo no se registra
        public void Notas_NoAceptaMasQueElSaldoNiRegistraSinRepartirElTotal()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 100m);
                using (var f = new frmIngresoNotas(c, Entorno.Sucursal, Entorno.Usuario, Entorno.Login(c)))
                {
                    f.Show();
                    CargarCuenta(f, cuenta);
                    C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 500m;
                    var grid = C<UltraGrid>(f, "grdSaldos");
                    // The only invoice owes 100 against a total of 500. 150 fits the total but not
                    // the document, so the cell drops to 100 with the saldo warning.
                    grid.Rows[0].Cells["credito"].Value = 150m;
                    Assert.Contains("mayor al saldo pendiente del documento", Dialogos.Texto);
                    Assert.Equal(100m, Convert.ToDecimal(grid.Rows[0].Cells["credito"].Value));
                    // 400 of the 500 are left unassigned, so registering is refused and the
                    // balance below stays 100.
                    H(f, "cmdRegistrar_Click");
                    Assert.Contains("No se ha asignado todo el monto del recibo como abono.", Dialogos.Texto);
                }
                Assert.Equal(100m, Saldo(c, cuenta));
            });
        }

        [Fact] // un monto negativo no cuenta como credito: ni tecleado ni al ajustar una fila cuando el total baja de lo ya repartido
        public void Notas_UnMontoNegativoNoDejaRegistrarMasQueElTotal()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 1000m, 1000m);
                using (var f = new frmIngresoNotas(c, Entorno.Sucursal, Entorno.Usuario, Entorno.Login(c)))
                {
                    f.Show();
                    // Leaves 300 on the second invoice against a total of 200, with -100
                    // remaining.
                    MontoNegativoYTotalMenor(f, cuenta);
                    H(f, "cmdRegistrar_Click");
                    Assert.Contains("No se ha asignado todo el monto del recibo como abono.", Dialogos.Texto);
                }
                // Nothing is written, so both invoices still owe 1000.
                Assert.Equal(2000m, Saldo(c, cuenta));
            });
        }

        [Fact]
        public void Notas_SubirElMontoYaAsignadoDeUnaFilaLoAcepta()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 600m);
                using (var f = new frmIngresoNotas(c, Entorno.Sucursal, Entorno.Usuario, Entorno.Login(c)))
                {
                    f.Show();
                    // Ends with 300 on the 600 invoice and nothing remaining.
                    SubirMontoDeLaPrimeraFila(f, cuenta);
                    H(f, "cmdRegistrar_Click");
                    Assert.Contains("¡Notas de Credito Creadas con Exito!", Dialogos.Texto);
                }
                // 600 - 300 = 300.
                Assert.Equal(300m, Saldo(c, cuenta));
            });
        }

        [Fact] // cuenta sin documentos pendientes: Enter en el concepto no tiene fila a la que pasar
        public void Notas_EnterEnElConceptoSinDocumentosPendientesNoTruena()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                // No amounts are given, so the account has no documents and the grid is empty.
                string cuenta = Cuenta(c);
                using (var f = new frmIngresoNotas(c, Entorno.Sucursal, Entorno.Usuario, Entorno.Login(c)))
                {
                    f.Show();
                    CargarCuenta(f, cuenta);
                    Assert.Equal(0, C<UltraGrid>(f, "grdSaldos").Rows.Count);
                    var concepto = C<UltraTextEditor>(f, "txtConcepto");
                    concepto.Focus();
                    concepto.Text = "Devolucion";
                    // Enter goes straight to the editor's OnKeyDown. With no row to move to, the
                    // test only checks that no exception escapes U and that the concept text is
                    // kept.
                    Entorno.Invocar(concepto, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    Assert.Equal("Devolucion", concepto.Text);
                }
            });
        }

        [Fact] // la fila de una N/D puesta de nuevo en cero devuelve su monto al restante
        public void Notas_PonerEnCeroLaFilaDeUnaNotaDeDebitoDevuelveSuMonto()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 1000m);
                // Adds a 200 N/D movement next to the 1000 invoice, so the account starts at 1200
                // with two rows in the grid.
                Q(c, "insert into public.movimientosclientes (numerotransaccion, cuentacredito, sucursal, numerodocumento, numerodocumentoref, fechaemision, cargo, credito, tipodocumento, tipodocumentoref) "
                   + "values (public.sp_generar_numerotransaccion(), :p0, :p1, :p2, :p2, now() - interval '1 day', 200, 0, 'N/D', 'N/D')", cuenta, Entorno.Sucursal, cuenta + "-D0");
                using (var f = new frmIngresoNotas(c, Entorno.Sucursal, Entorno.Usuario, Entorno.Login(c)))
                {
                    f.Show();
                    CargarCuenta(f, cuenta);
                    C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 100m;
                    var grid = Rejilla(f, "grdSaldos");
                    var filas = grid.Rows.Cast<UltraGridRow>().ToList();
                    // Rows are picked by tipodocumento, not by position, so the test does not
                    // depend on the order of the grid.
                    var nd = filas.First(r => r.Cells["tipodocumento"].Value.ToString() == "N/D").Cells["credito"];
                    var factura = filas.First(r => r.Cells["tipodocumento"].Value.ToString() == "FACT").Cells["credito"];
                    // 100 on the N/D row uses up the whole 100 total.
                    TeclearMonto(grid, nd, "100");
                    Assert.Equal(0m, C<UltraCurrencyEditor>(f, "txtMontoRestante").Value);
                    // Setting the N/D row back to 0 has to release its 100 to the remaining
                    // amount.
                    TeclearMonto(grid, nd, "0");
                    Assert.Equal(100m, C<UltraCurrencyEditor>(f, "txtMontoRestante").Value);
                    TeclearMonto(grid, factura, "100");
                    Assert.Equal(100m, Convert.ToDecimal(factura.Value));
                    Assert.Equal(0m, C<UltraCurrencyEditor>(f, "txtMontoRestante").Value);
                    H(f, "cmdRegistrar_Click");
                    Assert.Contains("¡Notas de Credito Creadas con Exito!", Dialogos.Texto);
                }
                // Only the invoice is credited: 1200 - 100 = 1100.
                Assert.Equal(1100m, Saldo(c, cuenta));
            });
        }

        // ------------------------------------------------------------------ notas V3

        [Fact]
        public void NotasV3_CargaLaCuentaYTomaElMotivoDelDialogo()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 500m);
                // Registers a callback for when frmDlgSeleccionaTipoNotaCredito is shown. It picks
                // motivo 4 and closes with OK in place of a user.
                Dialogos.Al<frmDlgSeleccionaTipoNotaCredito>(d => { d.OpcionMotivoNota.Value = (short)4; d.DialogResult = DialogResult.OK; });
                using (var f = new frmIngresoNotasV3(c, Entorno.Sucursal, Entorno.Usuario))
                {
                    f.Show();
                    CargarCuenta(f, cuenta);
                    Assert.Equal(500m, C<UltraCurrencyEditor>(f, "txtSaldoActual").Value);
                    // Leaving the note type combo is what shows that dialog. The chosen motivo
                    // then appears in the form's own OpcionMotivoNota.
                    H(f, "cbxTipoNota_Leave");
                    Assert.Equal(4, Convert.ToInt32(C<UltraOptionSet>(f, "OpcionMotivoNota").Value));
                }
            });
        }

        /// <summary>
        /// Takes frmIngresoNotasV3 through one note: it sets the type, loads the account, sets the
        /// total and the concept "Prueba " plus the type, puts the full amount on the first grid
        /// row and registers. The type is set before the account is loaded. Prompts get whatever
        /// answers the caller queued in Dialogos.
        /// </summary>
        static void RegistrarNotaV3(PgSqlConnection c, string cuenta, string tipo, decimal monto)
        {
            using (var f = new frmIngresoNotasV3(c, Entorno.Sucursal, Entorno.Usuario))
            {
                f.Show();
                C<UltraCombo>(f, "cbxTipoNota").Value = tipo;
                CargarCuenta(f, cuenta);
                C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = monto;
                C<UltraTextEditor>(f, "txtConcepto").Text = "Prueba " + tipo;
                C<UltraGrid>(f, "grdSaldos").Rows[0].Cells["credito"].Value = monto;
                H(f, "cmdRegistrar_Click");
            }
        }

        [Fact]
        public void NotasV3_RegistraNotaDeCreditoConSuDetalle()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                // Answers queued for the prompts that this V3 registration raises.
                Dialogos.Responder(DialogResult.OK, DialogResult.Yes);
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 200m, 600m);   // la nota salda la primera factura, la del mecanico
                // Adds a commission of 37.5 tied to the first invoice, so the registration has a
                // commission comprobante to print, as checked below.
                Q(c, "insert into public.comisionmecanicos(numerodocumento, numerofactura, sucursal, codigomecanico, comision) values (:p0, :p1, :p2, '1003', 37.5)", "CM" + cuenta, cuenta + "-F0", Entorno.Sucursal);
                // Counts the print jobs already recorded, so only jobs from this registration are
                // read afterwards.
                int impresos = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Count;
                RegistrarNotaV3(c, cuenta, "Nota Crédito", 200m);
                Assert.Contains("Se ha creado la nota de Crédito No.", Dialogos.Texto);
                // SingleOrDefault gives null when no job was added and throws when more than one
                // was.
                string comprobante = GrapeCity.ActiveReports.Document.SectionDocument.PrintJobs.Skip(impresos).Select(t => t.Text).SingleOrDefault();
                // Dialogos.Texto is the failure message, so a missing comprobante shows what the
                // form reported.
                Assert.True(comprobante != null, Dialogos.Texto);
                Assert.Contains("Comprobante No. CM" + cuenta, comprobante);
                Assert.Contains("37.50", comprobante);
                // The 200 note clears the 200 invoice: 800 - 200 = 600.
                Assert.Equal(600m, Saldo(c, cuenta));
                Assert.Equal(200m, D(c, "select sum(monto) from public.notascredito_detalle where cuentacredito = :p0", cuenta));
            });
        }

        [Fact]
        public void NotasV3_SubirElMontoYaAsignadoDeUnaFilaLoAcepta()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 600m);
                using (var f = new frmIngresoNotasV3(c, Entorno.Sucursal, Entorno.Usuario))
                {
                    f.Show();
                    C<UltraCombo>(f, "cbxTipoNota").Value = "Nota Crédito";
                    CargarCuenta(f, cuenta);
                    C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 300m;
                    var celda = C<UltraGrid>(f, "grdSaldos").Rows[0].Cells["credito"];
                    celda.Value = 100m;
                    // The row may hold the 200 remaining plus its own 100, which is 300, so 300 is
                    // taken whole.
                    celda.Value = 300m;   // cabe: 200 restantes mas los 100 de la fila
                    Assert.Equal(300m, Convert.ToDecimal(celda.Value));
                    Assert.Equal(0m, Convert.ToDecimal(C<UltraCurrencyEditor>(f, "txtMontoRestante").Value));
                }
            });
        }

        [Fact]
        public void NotasV3_RegistraNotaDeDebitoQueAumentaElSaldo()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 800m);
                // A debit note raises the balance, 800 + 50 = 850. The 50 is recorded in both
                // notasdebito and notasdebito_detalle.
                RegistrarNotaV3(c, cuenta, "Nota Débito", 50m);
                Assert.Contains("Se ha creado la nota de Debito No.", Dialogos.Texto);
                Assert.Equal(850m, Saldo(c, cuenta));
                Assert.Equal(50m, D(c, "select sum(monto) from public.notasdebito where cuentacredito = :p0", cuenta));
                Assert.Equal(50m, D(c, "select sum(monto) from public.notasdebito_detalle where cuentacredito = :p0", cuenta));
            });
        }

        // ------------------------------------------------------------------ recibos (frmIngresoRecibos)

        static frmIngresoRecibos Recibos(PgSqlConnection c, int opcion)
        {
            // The option is set after Show. The tests use option 1 with client accounts, 2 with
            // employee deductions, 3 and 4 with other concepts and 5 for the CCP control. The
            // caller owns the form and disposes it.
            var f = new frmIngresoRecibos(c, Entorno.Sucursal, Entorno.Usuario, Entorno.Login(c));
            f.Show();
            C<UltraOptionSet>(f, "OpcionRecibo").Value = opcion;
            return f;
        }

        /// <summary>
        /// Pays the whole amount against the first pending document and registers the receipt with
        /// the concept "Pago". The reprint and annulment tests use it to create a receipt.
        /// </summary>
        static void PagarCuenta(Form f, string cuenta, decimal monto)
        {
            CargarCuenta(f, cuenta);
            C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = monto;
            C<UltraGrid>(f, "grdSaldos").Rows[0].Cells["credito"].Value = monto;
            RegistrarRecibo(f, "Pago");
        }

        /// <summary>Pone el concepto y el primer emisor y registra el recibo, sin imprimirlo.</summary>
        static void RegistrarRecibo(Form f, string concepto)
        {
            C<UltraTextEditor>(f, "txtConcepto").Text = concepto;
            // Uses the value of the first emisor row, so the combo must hold at least one emisor.
            C<UltraCombo>(f, "cmbEmisorRecibo").Value = C<UltraCombo>(f, "cmbEmisorRecibo").Rows[0].Cells[0].Value;
            // Yes, then No, for the prompts of the registration; as the summary says, the receipt
            // is not printed.
            Dialogos.Responder(DialogResult.Yes, DialogResult.No);
            H(f, "cmdRegistrar_Click");
        }

        /// <summary>Sube el abono ya asignado de la factura (<see cref="SubirMontoDeLaPrimeraFila"/>) y registra el recibo.</summary>
        static void SubirAbonoFactura(Form f, string cuenta)
        {
            SubirMontoDeLaPrimeraFila(f, cuenta);
            RegistrarRecibo(f, "Abono");
        }

        [Fact]
        public void Recibos_SubirElAbonoYaAsignadoDeUnaFacturaLoAcepta()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 600m);
                using (var f = Recibos(c, 1)) SubirAbonoFactura(f, cuenta);
                Assert.Contains("Se ha creado el Recibo No.", Dialogos.Texto);
                // 600 - 300 = 300, and recibosdetalle holds the same 300.
                Assert.Equal(300m, Saldo(c, cuenta));
                Assert.Equal(300m, D(c, "select sum(monto) from public.recibosdetalle where cuentacredito = :p0", cuenta));
            });
        }

        /// <summary>Abono negativo y total menor (<see cref="MontoNegativoYTotalMenor"/>): el recibo no se registra.</summary>
        static void AbonoNegativoFactura(Form f, string cuenta)
        {
            MontoNegativoYTotalMenor(f, cuenta);
            RegistrarRecibo(f, "Abono");
            // The scenario ends with -100 remaining, so the receipt is refused.
            Assert.Contains("No se ha asignado todo el monto del recibo como abono.", Dialogos.Texto);
        }

        [Fact] // un abono negativo no cuenta: ni tecleado ni al ajustar una fila cuando el total baja de lo ya repartido
        public void Recibos_UnAbonoNegativoNoDejaRegistrarMasQueElTotal()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 1000m, 1000m);
                using (var f = Recibos(c, 1)) AbonoNegativoFactura(f, cuenta);
                // Nothing is written, so both invoices still owe 1000.
                Assert.Equal(2000m, Saldo(c, cuenta));
            });
        }

        [Fact]
        public void Recibos_CargaCuentaEmisoresYReparteElMonto()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 300m, 700m);
                using (var f = Recibos(c, 1))
                {
                    // The emisor list is filled as the form opens, before any account is loaded.
                    Assert.True(C<UltraCombo>(f, "cmbEmisorRecibo").Rows.Count > 0);
                    CargarCuenta(f, cuenta);
                    Assert.Equal(1000m, C<UltraCurrencyEditor>(f, "txtSaldoActual").Value);
                    C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 400m;
                    var grid = C<UltraGrid>(f, "grdSaldos");
                    grid.Rows[0].Cells["credito"].Value = 300m;
                    // 300 of the 400 total goes to the first invoice, leaving 100.
                    Assert.Equal(100m, C<UltraCurrencyEditor>(f, "txtMontoRestante").Value);
                }
            });
        }

        [Fact]
        public void Recibos_RegistraElReciboDelClienteConSuDetalle()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 300m, 700m);
                using (var f = Recibos(c, 1))
                {
                    CargarCuenta(f, cuenta);
                    C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 500m;
                    var grid = C<UltraGrid>(f, "grdSaldos");
                    // 300 clears the first invoice and 200 goes to the second, using the full 500.
                    grid.Rows[0].Cells["credito"].Value = 300m;
                    grid.Rows[1].Cells["credito"].Value = 200m;
                    C<UltraTextEditor>(f, "txtConcepto").Text = "Abono a facturas";
                    C<UltraCombo>(f, "cmbEmisorRecibo").Value = C<UltraCombo>(f, "cmbEmisorRecibo").Rows[0].Cells[0].Value;
                    Dialogos.Responder(DialogResult.Yes, DialogResult.No);
                    H(f, "cmdRegistrar_Click");
                }
                Assert.Contains("Se ha creado el Recibo No.", Dialogos.Texto);
                // 1000 - 500 = 500. The header and the detail rows of the receipt both hold 500.
                Assert.Equal(500m, Saldo(c, cuenta));
                Assert.Equal(500m, D(c, "select monto from public.recibos where cuentacredito = :p0", cuenta));
                Assert.Equal(500m, D(c, "select sum(monto) from public.recibosdetalle where cuentacredito = :p0", cuenta));
                // Exactly one puntos_facturas_credito row is expected for this account after the
                // receipt.
                Assert.Equal(1, Convert.ToInt32(Q(c, "select count(*) from public.puntos_facturas_credito where cuentacredito = :p0", cuenta)));
            });
        }

        [Fact]
        public void Recibos_SinMontoNiConceptoNoSeRegistra()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                using (var f = Recibos(c, 1))
                {
                    // An empty receipt is stopped at the missing total first.
                    H(f, "cmdRegistrar_Click");
                    Assert.Contains("Debe ingresar un monto total del recibo.", Dialogos.Texto);
                }
                using (var f = Recibos(c, 2))
                {
                    // Once a total is set, the next check that fails is the concept.
                    C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 10m;
                    H(f, "cmdRegistrar_Click");
                    Assert.Contains("Ingrese un concepto para el recibo!!!!!", Dialogos.Texto);
                }
            });
        }

        static int Deduccion(PgSqlConnection c, decimal monto)
        {
            // Inserts a type 1 deduction for the test user, granted 1000 days back, with saldo
            // equal to its total, and returns the new iddeduccion. The employee code is
            // Entorno.Usuario, which is why the payment helpers type that user into
            // cmbCodigoEmpleado.
            return Convert.ToInt32(Q(c, "insert into planilla.deducciones (tipodeduccion, montototal, codigoempleado, fechaotorgado, sucursal, saldo) "
                                       + "values (1, :p0, :p1, current_date - 1000, :p2, :p0) returning iddeduccion", monto, Entorno.Usuario, Entorno.Sucursal));
        }

        static void PagarDeduccion(Form f, int id, decimal monto)
        {
            // Leave on the employee combo loads that user's pending deductions into
            // grDetallePendientes.
            C<UltraCombo>(f, "cmbCodigoEmpleado").Text = Entorno.Usuario;
            H(f, "cmbCodigoEmpleado_Leave");
            var grid = C<UltraGrid>(f, "grDetallePendientes");
            // The row is found by iddeduccion, because other deductions of the same user may be
            // listed too.
            var fila = grid.Rows.Cast<UltraGridRow>().First(r => Convert.ToInt32(r.Cells["iddeduccion"].Value) == id);
            C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = monto;
            // The row is made active before its abono is set.
            grid.ActiveRow = fila;
            fila.Cells["abono"].Value = monto;
            C<UltraTextEditor>(f, "txtConcepto").Text = "Pago de deduccion";
            C<UltraCombo>(f, "cmbEmisorRecibo").Value = C<UltraCombo>(f, "cmbEmisorRecibo").Rows[0].Cells[0].Value;
            // Three answers queued for the prompts of a deduction payment.
            Dialogos.Responder(DialogResult.Yes, DialogResult.OK, DialogResult.No);
            H(f, "cmdRegistrar_Click");
        }

        [Fact]
        public void Recibos_DeduccionDeEmpleadoRegistraElPago()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                int id = Deduccion(c, 90m);
                using (var f = Recibos(c, 2)) PagarDeduccion(f, id, 40m);
                Assert.Contains("Guardado Satisfactoriamente!!!", Dialogos.Texto);
                // 40 of the 90 is paid, and the payment shows in both transaccionesdepago and
                // recibos_deducciones_detalle.
                Assert.Equal(40m, D(c, "select sum(monto) from planilla.transaccionesdepago where iddeduccion = :p0", id));
                Assert.Equal(40m, D(c, "select sum(montoabonado) from planilla.recibos_deducciones_detalle where iddeduccion = :p0", id));
            });
        }

        /// <summary>Abona 30 de un total de 80 a la deduccion y luego sube el abono a 70 y a 90 (cabe hasta 80).</summary>
        static void SubirAbonoDeduccion(Form f, int id)
        {
            C<UltraCombo>(f, "cmbCodigoEmpleado").Text = Entorno.Usuario;
            H(f, "cmbCodigoEmpleado_Leave");
            var grid = C<UltraGrid>(f, "grDetallePendientes");
            var fila = grid.Rows.Cast<UltraGridRow>().First(r => Convert.ToInt32(r.Cells["iddeduccion"].Value) == id);
            C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 80m;
            grid.ActiveRow = fila;
            fila.Cells["abono"].Value = 30m;
            fila.Cells["abono"].Value = 70m;   // cabe: 50 restantes mas los 30 de la fila
            Assert.Equal(70m, Convert.ToDecimal(fila.Cells["abono"].Value));
            // 70 replaces the 30, so 80 - 70 = 10 remains.
            Assert.Equal(10m, Convert.ToDecimal(C<UltraCurrencyEditor>(f, "txtMontoRestante").Value));
            fila.Cells["abono"].Value = 90m;   // no cabe: se ajusta a 80, el total
            // The row may hold the 10 remaining plus its own 70, which is 80, so 90 is cut to 80.
            Assert.Equal(80m, Convert.ToDecimal(fila.Cells["abono"].Value));
            Assert.Equal(0m, Convert.ToDecimal(C<UltraCurrencyEditor>(f, "txtMontoRestante").Value));
        }

        /// <summary>
        /// Con un total de 80 teclea -10 en la deduccion a (vuelve a cero con aviso) y 90 en la b (se ajusta a 80); luego baja
        /// el total a 50 y teclea 10 en la a, que se ajusta a cero y no a -30: el recibo no se registra sin repartir bien el total.
        /// </summary>
        static void AbonoNegativoDeduccion(Form f, int a, int b)
        {
            C<UltraCombo>(f, "cmbCodigoEmpleado").Text = Entorno.Usuario;
            H(f, "cmbCodigoEmpleado_Leave");
            // Uses the focused grid, since the amounts below are typed rather than assigned.
            var grid = Rejilla(f, "grDetallePendientes");
            var filas = grid.Rows.Cast<UltraGridRow>().ToList();
            // Both cells are found by iddeduccion, so the order of the rows does not matter.
            var celdaA = filas.First(r => Convert.ToInt32(r.Cells["iddeduccion"].Value) == a).Cells["abono"];
            var celdaB = filas.First(r => Convert.ToInt32(r.Cells["iddeduccion"].Value) == b).Cells["abono"];
            C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 80m;
            TeclearMonto(grid, celdaA, "-10");
            Assert.Contains("monto negativo", Dialogos.Texto);
            Assert.Equal(0m, Convert.ToDecimal(celdaA.Value));
            Assert.Equal(80m, Convert.ToDecimal(C<UltraCurrencyEditor>(f, "txtMontoRestante").Value));
            TeclearMonto(grid, celdaB, "90");   // no cabe: se ajusta a 80
            Assert.Equal(80m, Convert.ToDecimal(celdaB.Value));
            Assert.Equal(0m, Convert.ToDecimal(C<UltraCurrencyEditor>(f, "txtMontoRestante").Value));

            C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 50m;   // el total baja de lo repartido
            TeclearMonto(grid, celdaA, "10");   // no cabe: se ajusta a cero, no a -30
            Assert.Equal(0m, Convert.ToDecimal(celdaA.Value));
            // 50 - 80 = -30 remains. The room for a is -30 plus its own 0, and the cap stops at
            // zero, so a stays 0.
            Assert.Equal(-30m, Convert.ToDecimal(C<UltraCurrencyEditor>(f, "txtMontoRestante").Value));
            C<UltraTextEditor>(f, "txtConcepto").Text = "Pago de deduccion";
            C<UltraCombo>(f, "cmbEmisorRecibo").Value = C<UltraCombo>(f, "cmbEmisorRecibo").Rows[0].Cells[0].Value;
            Dialogos.Responder(DialogResult.Yes, DialogResult.OK, DialogResult.No);
            H(f, "cmdRegistrar_Click");
            // Registration is refused while the remaining amount is not zero.
            Assert.Contains("Todavia queda monto restante!!!", Dialogos.Texto);
        }

        [Fact]
        public void Recibos_UnAbonoNegativoDeDeduccionNoDejaRegistrarMasQueElTotal()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                // Two deductions of 90 each, so 80 fits within the saldo of either.
                int a = Deduccion(c, 90m), b = Deduccion(c, 90m);
                using (var f = Recibos(c, 2)) AbonoNegativoDeduccion(f, a, b);
                // The refused receipt leaves no payment rows for either deduction.
                Assert.Equal(0m, D(c, "select count(*) from planilla.transaccionesdepago where iddeduccion in (:p0, :p1)", a, b));
            });
        }

        [Fact]
        public void Recibos_SubirElAbonoDeUnaDeduccionNoPierdeElAnterior()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                int id = Deduccion(c, 90m);
                // The checks live in SubirAbonoDeduccion and nothing is registered here.
                using (var f = Recibos(c, 2)) SubirAbonoDeduccion(f, id);
            });
        }

        static void OtroConcepto(Form f, string nombre, decimal monto)
        {
            // Fills a receipt that is not tied to an account or a deduction (name, concept, first
            // emisor and total) and registers it, answering Yes and then No.
            C<UltraTextEditor>(f, "txtNombre").Text = nombre;
            C<UltraTextEditor>(f, "txtConcepto").Text = "Pago de " + nombre;
            C<UltraCombo>(f, "cmbEmisorRecibo").Value = C<UltraCombo>(f, "cmbEmisorRecibo").Rows[0].Cells[0].Value;
            C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = monto;
            Dialogos.Responder(DialogResult.Yes, DialogResult.No);
            H(f, "cmdRegistrar_Click");
        }

        [Fact]
        public void Recibos_OtrosConceptosGuardaElReciboConSuTipo()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                // A unique name, so the receipt can be found by recibimosde.
                string nombre = "Persona " + Guid.NewGuid().ToString("N").Substring(0, 6);
                using (var f = Recibos(c, 3)) OtroConcepto(f, nombre, 75m);
                Assert.Contains("Se ha creado el Recibo No.", Dialogos.Texto);
                // The saved tiporecibo equals the option chosen on the form, 3 here.
                Assert.Equal(3, Convert.ToInt32(Q(c, "select tiporecibo from planilla.recibos_deducciones where recibimosde = :p0", nombre)));
            });
        }

        [Fact]
        public void Recibos_Opcion5MuestraElControlDeRecibosCCP()
        {
            U(() =>
            {
                var c = Entorno.Conexion();
                using (var f = Recibos(c, 5))
                {
                    var marco = C<DevExpress.XtraBars.Navigation.NavigationFrame>(f, "navigationFrame1");
                    // Option 5 switches the navigation frame to its second page, which holds the
                    // CCP receipt control.
                    Assert.Same(C<DevExpress.XtraBars.Navigation.NavigationPage>(f, "navigationPage2"), marco.SelectedPage);
                    // The control receives the form's branch.
                    Assert.Equal(Entorno.Sucursal, C<Galnelin.Core.Credito_Corto_Plazo.ctl_ingreso_recibos_ccp>(f, "ctl_ingreso_recibos_ccp1").Pro_Sucursal);
                }
            });
        }

        // ------------------------------------------------------------------ recibos V3

        [Fact]
        public void RecibosV3_RegistraElReciboDelCliente()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 600m);
                // The V3 form is built without the login argument that frmIngresoRecibos takes.
                using (var f = new frmIngresoRecibosV3(c, Entorno.Sucursal, Entorno.Usuario))
                {
                    f.Show();
                    C<UltraOptionSet>(f, "OpcionRecibo").Value = 1;
                    CargarCuenta(f, cuenta);
                    C<UltraCurrencyEditor>(f, "txtMontoTotal").Value = 600m;
                    C<UltraGrid>(f, "grdSaldos").Rows[0].Cells["credito"].Value = 600m;
                    C<UltraTextEditor>(f, "txtConcepto").Text = "Cancelacion";
                    C<UltraCombo>(f, "cmbEmisorRecibo").Value = C<UltraCombo>(f, "cmbEmisorRecibo").Rows[0].Cells[0].Value;
                    // Both prompts of the V3 registration are answered No.
                    Dialogos.Responder(DialogResult.No, DialogResult.No);
                    H(f, "cmdRegistrar_Click");
                }
                // 600 - 600 = 0; Saldo's coalesce still gives 0 if the function returns no rows.
                Assert.Equal(0m, Saldo(c, cuenta));
                Assert.Equal(600m, D(c, "select sum(monto) from public.recibosdetalle where cuentacredito = :p0", cuenta));
            });
        }

        [Fact]
        public void RecibosV3_DeduccionDeEmpleado()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                int id = Deduccion(c, 60m);
                using (var f = new frmIngresoRecibosV3(c, Entorno.Sucursal, Entorno.Usuario))
                {
                    f.Show();
                    C<UltraOptionSet>(f, "OpcionRecibo").Value = 2;
                    // The full 60 is paid, so the deduction is marked cancelado.
                    PagarDeduccion(f, id, 60m);
                }
                Assert.Contains("Guardado Satisfactoriamente!!!", Dialogos.Texto);
                Assert.Equal(60m, D(c, "select sum(monto) from planilla.transaccionesdepago where iddeduccion = :p0", id));
                Assert.True((bool)Q(c, "select cancelado from planilla.deducciones where iddeduccion = :p0", id));
            });
        }

        [Fact]
        public void RecibosV3_SubirElAbonoDeUnaDeduccionNoPierdeElAnterior()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                int id = Deduccion(c, 90m);
                using (var f = new frmIngresoRecibosV3(c, Entorno.Sucursal, Entorno.Usuario))
                {
                    f.Show();
                    C<UltraOptionSet>(f, "OpcionRecibo").Value = 2;
                    SubirAbonoDeduccion(f, id);
                }
            });
        }

        static frmIngresoRecibosV3 RecibosV3(PgSqlConnection c, int opcion)
        {
            // Same as Recibos but for frmIngresoRecibosV3, so the shared scenario helpers can
            // drive either form.
            var f = new frmIngresoRecibosV3(c, Entorno.Sucursal, Entorno.Usuario);
            f.Show();
            C<UltraOptionSet>(f, "OpcionRecibo").Value = opcion;
            return f;
        }

        [Fact]
        public void RecibosV3_SubirElAbonoYaAsignadoDeUnaFacturaLoAcepta()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 600m);
                using (var f = RecibosV3(c, 1)) SubirAbonoFactura(f, cuenta);
                Assert.Contains("Se ha creado el Recibo No.", Dialogos.Texto);
                Assert.Equal(300m, Saldo(c, cuenta));
                Assert.Equal(300m, D(c, "select sum(monto) from public.recibosdetalle where cuentacredito = :p0", cuenta));
            });
        }

        [Fact]
        public void RecibosV3_UnAbonoNegativoNoDejaRegistrarMasQueElTotal()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 1000m, 1000m);
                using (var f = RecibosV3(c, 1)) AbonoNegativoFactura(f, cuenta);
                Assert.Equal(2000m, Saldo(c, cuenta));
            });
        }

        [Fact]
        public void RecibosV3_ChequeDevuelto()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string nombre = "Cheque " + Guid.NewGuid().ToString("N").Substring(0, 6);
                using (var f = new frmIngresoRecibosV3(c, Entorno.Sucursal, Entorno.Usuario))
                {
                    f.Show();
                    // Option 4 together with OtroConcepto. The saved tiporecibo below is 4.
                    C<UltraOptionSet>(f, "OpcionRecibo").Value = 4;
                    OtroConcepto(f, nombre, 120m);
                }
                Assert.Equal(4, Convert.ToInt32(Q(c, "select tiporecibo from planilla.recibos_deducciones where recibimosde = :p0", nombre)));
            });
        }

        // ------------------------------------------------------------------ reimpresion

        [Fact]
        public void ImprimirRecibos_ReimprimeUnReciboYAvisaSiNoExiste()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 80m);
                // Creates a fully paid receipt of 80 to reprint.
                using (var f = Recibos(c, 1)) PagarCuenta(f, cuenta, 80m);
                string numero = (string)Q(c, "select numerorecibo from public.recibos where cuentacredito = :p0", cuenta);
                using (var f = new frmImprimirRecibos(c, Entorno.Sucursal, Entorno.Login(c)))
                {
                    f.Show();
                    // Closes viewers left open, so the count below only sees those opened by this
                    // reprint.
                    foreach (var v in Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList()) v.Close();
                    // Option 0 is the one used here to reprint by receipt number.
                    C<UltraOptionSet>(f, "OPcionEscojaDocumento").Value = 0;
                    C<UltraTextEditor>(f, "txtNumeroRecibo").Text = numero;
                    H(f, "cmdImprimir_Click");
                    // After one reprint the counter for this receipt reads 1.
                    Assert.Equal(1, Convert.ToInt32(Q(c, "select cantidad_impresiones from public.recibos where numerorecibo = :p0", numero)));
                    // One reprint leaves two viewers open.
                    Assert.Equal(2, Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().Count());
                    foreach (var v in Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList()) v.Close();

                    // An unknown number gives the "does not exist" message with the number in it.
                    C<UltraTextEditor>(f, "txtNumeroRecibo").Text = "R-NOEXISTE";
                    H(f, "cmdImprimir_Click");
                    Assert.Contains("El recibo R-NOEXISTE no existe o no pudo ser recuperado.", Dialogos.Texto);
                }
            });
        }

        // ------------------------------------------------------------------ anulaciones

        [Fact]
        public void Anular_CargaYAnulaUnReciboDevolviendoElSaldo()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                string cuenta = Cuenta(c, 400m);
                // Pays the whole 400, so the balance is 0 before the annulment.
                using (var f = Recibos(c, 1)) PagarCuenta(f, cuenta, 400m);
                Assert.Equal(0m, Saldo(c, cuenta));
                string numero = (string)Q(c, "select numerorecibo from public.recibos where cuentacredito = :p0", cuenta);
                using (var f = new frmAnularDocumentosCXC(c, Entorno.Sucursal))
                {
                    f.Show();
                    C<UltraTextEditor>(f, "txtNumeroDocumento").Text = numero;
                    // The TextChanged handler is called explicitly after the number is set and
                    // before the data is loaded.
                    H(f, "txtNumeroDocumento_TextChanged");
                    H(f, "cmdCargarDatos_Click");
                    // The loaded amount is the 400 of the receipt.
                    Assert.Equal(400m, Convert.ToDecimal(C<UltraNumericEditor>(f, "txtMontoDocumento").Value));
                    // Yes confirms the annulment prompt.
                    Dialogos.Responder(DialogResult.Yes);
                    H(f, "cmdAnularDocumento_Click");
                    Assert.Contains("Documento Anulado Satisfactoriamente!!!!", Dialogos.Texto);
                }
                Assert.True((bool)Q(c, "select nulo from public.recibos where numerorecibo = :p0", numero));
                // The receipt is marked nulo and its 400 returns to the account's balance.
                Assert.Equal(400m, Saldo(c, cuenta));
            });
        }

        [Fact]
        public void Anular_SinNumeroPideElDocumento()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                using (var f = new frmAnularDocumentosCXC(Entorno.Conexion(), Entorno.Sucursal))
                {
                    f.Show();
                    // Loading with no document number set gives the request for type and number.
                    H(f, "cmdCargarDatos_Click");
                    Assert.Contains("Seleccione el tipo de documento e ingrese el numero de documento a eliminar!!!!", Dialogos.Texto);
                }
            });
        }

        // ------------------------------------------------------------------ cajeros

        [Fact]
        public void Cajeros_CargaYGuardaLosDatosDelCajero()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                // A unique code from "T" plus five hex digits.
                string codigo = "T" + Guid.NewGuid().ToString("N").Substring(0, 5);
                Q(c, "insert into public.cajeros (codigocajero, nombrecajero, sucursal, inhabilitado, usuario, clave) values (:p0, 'Cajero Prueba', :p1, false, 'u', 'k')", codigo, Entorno.Sucursal);
                using (var f = new frmMantenimientoEmisoresRecibos(c, Entorno.Sucursal))
                {
                    f.Show();
                    C<UltraCombo>(f, "cmbCodigoCajero").Text = codigo;
                    // Leave on the code combo loads the cajero's data.
                    H(f, "cmbCodigoCajero_Leave");
                    var nombre = C<UltraTextEditor>(f, "txtnombrecajero");
                    Assert.Equal("Cajero Prueba", nombre.Text);
                    nombre.Text = "Cajero Modificado";
                    H(f, "cmdGuardar_Click");
                    Assert.Contains("Modificado Satisfactorio!!!!", Dialogos.Texto);
                }
                // The new name is saved under the same code.
                Assert.Equal("Cajero Modificado", Q(c, "select nombrecajero from public.cajeros where codigocajero = :p0", codigo));
            });
        }

        // ------------------------------------------------------------------ retencion de fondos

        [Fact]
        public void RetencionFondos_AgregaModificaListaYElimina()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                // Adds a random number of days to a fixed base date. Every check below filters by
                // that date, which keeps this test's rows apart from other runs.
                DateTime fecha = new DateTime(2031, 1, 1).AddDays(new Random().Next(3000));
                using (var f = new frmMantenimientoRetencionFondosBanco(c))
                {
                    f.Show();
                    C<UltraCalendarCombo>(f, "cmbHasta").Value = fecha;
                    // Lists the funds up to that date; none exist yet.
                    H(f, "cmdMostrarFondos_Click");
                    var grid = C<UltraGrid>(f, "grdDetalle");
                    Assert.Equal(0, grid.Rows.Count);
                    var combo = C<UltraCombo>(f, "cmbNumeroCuenta");
                    // Selects the first bank account. The new row below uses the same account
                    // number.
                    combo.SelectedRow = combo.Rows[0];
                    var fila = grid.DisplayLayout.Bands[0].AddNew();
                    grid.ActiveRow = fila;
                    fila.Cells["numerocuenta"].Value = combo.Rows[0].Cells[0].Value;
                    fila.Cells["monto"].Value = 1500m;
                    // Update commits the new row, and the form saves it with the "Registro
                    // Guardado" message.
                    fila.Update();
                    Assert.Contains("Registro Guardado", Dialogos.Texto);

                    // Reloading shows the saved row. Update on the edited row then saves 900.
                    H(f, "cmdMostrarFondos_Click");
                    Assert.Equal(1, grid.Rows.Count);
                    grid.ActiveRow = grid.Rows[0];
                    grid.Rows[0].Cells["monto"].Value = 900m;
                    grid.Rows[0].Update();
                    Assert.Contains("Registro Modificado", Dialogos.Texto);
                    Assert.Equal(900m, D(c, "select monto from public.b_retencionfondos where fecha = :p0", fecha));

                    Dialogos.Responder(DialogResult.Yes);
                    // Delete(false) skips the grid's own confirmation. The Yes queued just before
                    // answers the prompt shown while deleting.
                    grid.Rows[0].Delete(false);
                    Assert.Contains("Registro Eliminado!", Dialogos.Texto);
                }
                // The deleted row is gone from the table.
                Assert.Equal(0L, Convert.ToInt64(Q(c, "select count(*) from public.b_retencionfondos where fecha = :p0", fecha)));
            });
        }

        // ------------------------------------------------------------------ libros y saldos

        /// <summary>El reporte que muestra un visor frmReporteador (su campo de tipo SectionReport).</summary>
        static GrapeCity.ActiveReports.SectionReport Reporte(Form visor)
        {
            // Walks from the viewer's own type up through each base type, because private fields
            // of a base type are only returned when asking that base type. The first non-null
            // field assignable to SectionReport is returned, or null if none is found.
            for (Type t = visor.GetType(); t != null; t = t.BaseType)
                foreach (var campo in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                    if (typeof(GrapeCity.ActiveReports.SectionReport).IsAssignableFrom(campo.FieldType) && campo.GetValue(visor) != null)
                        return (GrapeCity.ActiveReports.SectionReport)campo.GetValue(visor);
            return null;
        }

        static Galnelin.Reportes.frmReporteador NuevoVisor(Action accion)
        {
            // Closes the open viewers first, so Single finds the one viewer the action opens.
            // Single throws if the action opens none or more than one.
            foreach (var v in Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList()) v.Close();
            accion();
            return Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().Single();
        }

        [Fact]
        public void LibroBancos_CargaSaldoAnteriorMovimientosYFiltraEImprime()
        {
            U(() =>
            {
                var c = Entorno.Conexion();
                // A random bank code, with an account named after it, so the combo row and the
                // movements belong only to this test.
                int banco = 800 + new Random().Next(100000);
                string cuenta = "L8-" + banco;
                Q(c, "insert into public.b_banco (codigobanco, bancodescripcion) values (:p0, 'BANCO LIBRO ' || :p1::varchar)", banco, cuenta);
                Q(c, "insert into public.b_cuentasbancarias (numerocuenta, codigobanco) values (:p0, :p1)", cuenta, banco);
                DateTime desde = new DateTime(2035, 1, 1).AddDays(new Random().Next(2000));
                // Each entry holds type, document number, amount and day offset: type 2 "D-" for
                // 500 on the first day and type 1 "CH-" for 200 on the next. The insert binds them
                // as :p2 type, :p3 number, :p5 offset and :p6 amount.
                foreach (var m in new[] { new object[] { 2, "D-" + desde.Ticks, 500m, 0 }, new object[] { 1, "CH-" + desde.Ticks, 200m, 1 } })
                    Q(c, "insert into public.b_movimientosbancos (numerocuenta, codigobanco, codigotipodocumento, numerodocumento, fecha, monto, descripcion, procesadocontablemente) "
                       + "values (:p0, :p1, :p2, :p3, :p4::date + :p5, :p6, 'Prueba libro', true)", cuenta, banco, m[0], m[1], desde, m[3], m[2]);
                // The previous balance is read from the same database function the form uses, so
                // the expected value does not depend on other data.
                decimal anterior = D(c, "select saldo_libros from public.b_sp_devuelve_saldo_conciliados_anteriores(:p0::varchar, :p1, :p2::date)", cuenta, banco, desde);
                using (var f = new frmConsultaLibro(c, Entorno.Sucursal))
                {
                    f.Show();
                    var combo = C<UltraCombo>(f, "cmbNumeroCuenta");
                    // The combo row is matched on both the account number and the bank code.
                    combo.SelectedRow = combo.Rows.Cast<UltraGridRow>().First(r => (string)r.Cells["numerocuenta"].Value == cuenta && Convert.ToInt32(r.Cells["codigobanco"].Value) == banco);
                    C<UltraCalendarCombo>(f, "cmbDesde").Value = desde;
                    // A two-day range that covers both movements.
                    C<UltraCalendarCombo>(f, "cmbHasta").Value = desde.AddDays(1);
                    H(f, "cmdCargarDatos_Click");
                    Assert.Equal(anterior, Convert.ToDecimal(C<UltraTextEditor>(f, "txtSaldoLibros").Value));
                    var grid = C<UltraGrid>(f, "grDetalle");
                    Assert.Equal(2, grid.Rows.Count);
                    // The running balance after both rows is anterior + 500 - 200 = anterior +
                    // 300, so type 2 adds and type 1 subtracts.
                    Assert.Equal(anterior + 300m, Convert.ToDecimal(grid.Rows[1].Cells["saldo"].Value));

                    // Filter option 3 with "CH-" leaves only the cheque row visible.
                    C<UltraOptionSet>(f, "OpcionFiltro").Value = 3;
                    C<UltraTextEditor>(f, "txtFiltro").Text = "CH-";
                    Assert.Equal(1, grid.Rows.FilteredInRowCount);

                    var visor = NuevoVisor(() => H(f, "cmdImprimir_Click"));
                    var reporte = Reporte(visor);
                    // The print opens a viewer holding rptLibroBancos.
                    Assert.IsType<rptLibroBancos>(reporte);
                    // "INICIAL" marca solo la fila del saldo inicial, no las de los movimientos
                    Assert.Equal(1, reporte.Document.Pages.SelectMany(p => p.Sections).Count(s => s.Controls.Any(k => k.Text == "INICIAL")));
                    visor.Close();
                }
            });
        }

        static int Partida(PgSqlConnection c, DateTime fecha, decimal monto)
        {
            // Creates a balanced PV entry on the date. It debits monto and 10 to the first two
            // accounts and credits monto + 10 to the third, then returns the entry number. With
            // monto 1000 the libro shows cajadebe 1000, bancodebe 10 and ventas_contado_gravadas
            // 1010.
            int n = Convert.ToInt32(Q(c, "select contabilidad.sp_insert_partida(:p0::date, 'Ventas de prueba'::varchar, 'PV'::varchar, :p1::varchar)", fecha, Entorno.Sucursal));
            Q(c, "select contabilidad.sp_insert_partidadetalle(:p0, '1-010101-01'::varchar, :p1::numeric, 0::numeric, :p2::varchar, 0)", n, monto, Entorno.Sucursal);
            Q(c, "select contabilidad.sp_insert_partidadetalle(:p0, '1-010102-01'::varchar, :p1::numeric, 0::numeric, :p2::varchar, 0)", n, 10m, Entorno.Sucursal);
            Q(c, "select contabilidad.sp_insert_partidadetalle(:p0, '4-010101-01'::varchar, 0::numeric, :p1::numeric, :p2::varchar, 0)", n, monto + 10m, Entorno.Sucursal);
            return n;
        }

        [Fact]
        public void LibroIngresos_CargaPartidasSusLineasSinRepetirlasEImprime()
        {
            U(() =>
            {
                Dialogos.Limpiar();
                var c = Entorno.Conexion();
                DateTime fecha = new DateTime(2036, 1, 1).AddDays(new Random().Next(2000));
                int n = Partida(c, fecha, 1000m);
                using (var f = new frmConsultaLibroIngresos(c, Entorno.Usuario))
                {
                    f.Show();
                    // Printing before anything is loaded shows "No hay datos!".
                    H(f, "cmdImprimir_Click");
                    Assert.Contains("No hay datos!", Dialogos.Texto);
                    // The branch and a one-day range at the random date select this test's entry.
                    C<UltraCombo>(f, "cmbSucursal").Value = Entorno.Sucursal;
                    C<UltraCalendarCombo>(f, "cmbFechaDesde").Value = fecha;
                    C<UltraCalendarCombo>(f, "cmbFechaHasta").Value = fecha;
                    H(f, "cmdCargarDatos_Click");
                    var grid = C<UltraGrid>(f, "grDetalle");
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal(1000m, Convert.ToDecimal(grid.Rows[0].Cells["cajadebe"].Value));
                    Assert.Equal(10m, Convert.ToDecimal(grid.Rows[0].Cells["bancodebe"].Value));
                    Assert.Equal(1010m, Convert.ToDecimal(grid.Rows[0].Cells["ventas_contado_gravadas"].Value));

                    var ds = C<Galnelin.CuentasxCobrar.DataSets.dsLibroIngresos>(f, "dsLibroIngresos1");
                    grid.ActiveRow = grid.Rows[0];
                    H(f, "grDetalle_AfterRowActivate");      // volver a la misma partida no repite sus lineas
                    // Partida wrote three detail lines, and there are still three after the same
                    // row is activated again.
                    Assert.Equal(3, ds.partida.Rows.Count);

                    var visor = NuevoVisor(() => H(f, "cmdImprimir_Click"));
                    var reporte = Reporte(visor);
                    Assert.IsType<rptLibroIngresos>(reporte);
                    // Run renders the report, so Document.Text holds the text the check looks for.
                    reporte.Run();
                    Assert.Contains("Ventas de prueba", reporte.Document.Text);
                    visor.Close();
                }
            });
        }

        [Fact]
        public void LibroIngresos_AbreElMantenimientoDeLaPartida()
        {
            U(() =>
            {
                var c = Entorno.Conexion();
                DateTime fecha = new DateTime(2036, 1, 1).AddDays(new Random().Next(2000));
                Partida(c, fecha, 50m);
                bool abierto = false;
                Dialogos.Limpiar();
                // The callback records that frmMantenimientoPartidas was shown and closes it with
                // Cancel, so the double click changes nothing.
                Dialogos.Al<frmMantenimientoPartidas>(m => { abierto = true; m.DialogResult = DialogResult.Cancel; });
                using (var f = new frmConsultaLibroIngresos(c, Entorno.Usuario))
                {
                    f.Show();
                    C<UltraCalendarCombo>(f, "cmbFechaDesde").Value = fecha;
                    C<UltraCalendarCombo>(f, "cmbFechaHasta").Value = fecha;
                    H(f, "cmdCargarDatos_Click");
                    var grid = C<UltraGrid>(f, "grDetalle");
                    grid.ActiveRow = grid.Rows[0];
                    H(f, "grDetalle_DoubleClick");
                }
                // The double click on the row opened the entry's maintenance form.
                Assert.True(abierto);
            });
        }

        [Fact]
        public void SaldosBancos_MuestraLosSaldosDeLaMoneda()
        {
            U(() =>
            {
                var c = Entorno.Conexion();
                using (var f = new frmConsultaSaldos(c))
                {
                    f.Show();
                    var grid = C<UltraGrid>(f, "grdDetalle");
                    // The form shows currency 1. The test needs at least one account and the same
                    // number of grid rows.
                    int cuentas = Convert.ToInt32(Q(c, "select count(*) from public.b_devuelve_saldos(1)"));
                    Assert.True(cuentas > 0);
                    Assert.Equal(cuentas, grid.Rows.Count);
                    decimal libros = D(c, "select sum(montoenlibros) from public.b_devuelve_saldos(1)");
                    // The total of montoenlibros in the grid equals the function's sum.
                    Assert.Equal(libros, grid.Rows.Cast<UltraGridRow>().Sum(r => Convert.ToDecimal(r.Cells["montoenlibros"].Value)));
                }
            });
        }

        // ------------------------------------------------------------------ libro de ISV y DET

        static string Compra(PgSqlConnection c, DateTime fecha, int clasificacion)
        {
            // A unique provider code, "P8" plus six hex digits.
            string proveedor = "P8" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Q(c, "insert into public.proveedores (codigoproveedor, nombre, rtn, clasificacion_det) values (:p0, :p1, '08019000000001', :p2)", proveedor, "Proveedor " + proveedor, clasificacion);
            // One FACT purchase with 100 exempt, 1000 at 15 percent and 150 of tax, correlativo
            // ending in 00000077. The classification is stored on the provider and decides which
            // new-format table the purchase lands in.
            Q(c, "insert into contabilidad.auxiliar_compra (codigoproveedor, correlativo, proveedor, tipo_documento, fecha, subtotal_exento, subtotal_15, isv_15, cai) "
               + "values (:p0, '000-001-01-00000077', :p1, 'FACT', :p2, 100, 1000, 150, 'CAI-PRUEBA')", proveedor, "Proveedor " + proveedor, fecha);
            return proveedor;
        }

        [Fact]
        public void LibroIsv_ImprimeElLibroDetalladoOElReporteDet()
        {
            U(() =>
            {
                var c = Entorno.Conexion();
                DateTime fecha = new DateTime(2037, 1, 1).AddDays(new Random().Next(2000));
                string proveedor = Compra(c, fecha, 1);
                using (var f = new frmReporteImpuestosSobreVentas(c))
                {
                    f.Show();
                    // The form's date pickers are named cmdDesde and cmdHasta.
                    C<UltraCalendarCombo>(f, "cmdDesde").Value = fecha;
                    C<UltraCalendarCombo>(f, "cmdHasta").Value = fecha;
                    // With the DET check in its initial state, printing gives rptExportadoParaDET.
                    // After unchecking it, the same button gives the detailed libro.
                    var visor = NuevoVisor(() => H(f, "cmdImprimir_Click"));
                    var det = Reporte(visor);
                    Assert.IsType<Galnelin.Reportes.rptExportadoParaDET>(det);
                    det.Run();
                    Assert.Contains("Proveedor " + proveedor, det.Document.Text);
                    visor.Close();

                    C<UltraCheckEditor>(f, "chkReporteDet").Checked = false;
                    visor = NuevoVisor(() => H(f, "cmdImprimir_Click"));
                    var libro = Reporte(visor);
                    Assert.IsType<Galnelin.Reportes.rptLIbroImpuestos>(libro);
                    libro.Run();
                    // 150.00 is the isv_15 of the seeded purchase.
                    Assert.Contains("150.00", libro.Document.Text);
                    visor.Close();
                }
            });
        }

        /// <summary>
        /// Corre una exportacion en una ventana nueva, guardando el archivo en un temporal, y devuelve los datos que
        /// cargo. Cada vez una ventana nueva: el dialogo de Mono reusa su ventana al mostrarse otra vez.
        /// </summary>
        static Galnelin.CuentasxCobrar.DataSet_Reportes.dsDataSetReporteImpSobreCompra Exportar(PgSqlConnection c, DateTime fecha, int tipo, string manejador)
        {
            using (var f = new frmReporteImpuestosSobreVentas(c))
            {
                f.Show();
                C<UltraCalendarCombo>(f, "cmdDesde").Value = fecha;
                C<UltraCalendarCombo>(f, "cmdHasta").Value = fecha;
                // The report type combo offers three types.
                Assert.Equal(3, C<UltraCombo>(f, "cbxTipoReporte").Rows.Count);
                C<UltraCombo>(f, "cbxTipoReporte").Value = tipo;
                // Cleared just before the export, so the success text checked below comes from
                // this run.
                Dialogos.Limpiar();
                // A unique .xls path in the temp folder, deleted once it is checked.
                string ruta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "det8_" + Guid.NewGuid().ToString("N") + ".xls");
                var dialogo = C<SaveFileDialog>(f, "saveFileDialog1");
                // The save dialog's window type is not public, so it is looked up by name and
                // handed to AlTipo. When it shows, the callback writes the temp path into the
                // dialog's file name box and presses its save button through their private fields.
                AlTipo(typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm"), d =>
                {
                    Entorno.Campo<ComboBox>(dialogo, "fileNameComboBox").Text = ruta;
                    Entorno.Campo<Button>(dialogo, "openSaveButton").PerformClick();
                });
                Dialogos.Responder(DialogResult.No, DialogResult.OK);
                H(f, manejador);
                Assert.Contains("Reporte Exportado Satisfactoriamente", Dialogos.Texto);
                // The export wrote a non-empty file.
                Assert.True(new System.IO.FileInfo(ruta).Length > 0);
                System.IO.File.Delete(ruta);
                // The form's dataset is read before the using block disposes the form.
                return C<Galnelin.CuentasxCobrar.DataSet_Reportes.dsDataSetReporteImpSobreCompra>(f, "dsDataSetReporteImpSobreCompra1");
            }
        }

        static void AlTipo(Type tipo, Action<Form> accion)
        {
            // Dialogos.Al needs the form type as a compile-time type argument. AlTipo builds
            // AlGenerico for a runtime Type by reflection and invokes it with the action.
            typeof(NotasRecibosYLibrosTests).GetMethod("AlGenerico", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .MakeGenericMethod(tipo).Invoke(null, new object[] { accion });
        }

        /// <summary>
        /// Adapts the typed callback to the Action&lt;Form&gt; passed through AlTipo.
        /// </summary>
        static void AlGenerico<T>(Action<Form> accion) where T : Form { Dialogos.Al<T>(f => accion(f)); }

        [Fact]
        public void Det_ExportaElDetalleYElNuevoFormatoPorTipoDeProveedor()
        {
            U(() =>
            {
                var c = Entorno.Conexion();
                DateTime fecha = new DateTime(2038, 1, 1).AddDays(new Random().Next(2000));
                // Two providers on the same date, with classification 1 and 3.
                string regimen = Compra(c, fecha, 1), internacional = Compra(c, fecha, 3);
                // The classic export lists both purchases, so it has 2 rows.
                Assert.Equal(2, Exportar(c, fecha, 1, "cmdExportarExcel_Click").imp_sobre_compra.Rows.Count);
                var ds = Exportar(c, fecha, 1, "cmbExportarNuevo_Click");
                // Type 1 of the new format holds only the classification 1 provider.
                Assert.Equal("Proveedor " + regimen, ds.imp_sobre_compra_new_1.Rows.Cast<DataRow>().Single()["nombreproveedor"]);
                // correlativo_2 is the last segment of '000-001-01-00000077'.
                Assert.Equal("00000077", ds.imp_sobre_compra_new_1.Rows[0]["correlativo_2"]);
                ds = Exportar(c, fecha, 3, "cmbExportarNuevo_Click");
                // Type 3 holds only the classification 3 provider.
                Assert.Equal("Proveedor " + internacional, ds.imp_sobre_compra_new_3.Rows.Cast<DataRow>().Single()["nombreproveedor"]);
            });
        }
    }
}
