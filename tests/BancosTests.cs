/*
 * Drives the bank-module Windows Forms end to end against a PostgreSQL database, with no real
 * keyboard or mouse. Each test builds a form through ConForma from a factory that receives the
 * connection. It sets control values and calls the form's event handlers by name through C, H and
 * Invocar. It then checks the messages collected in Dialogos.Texto and queries the tables with
 * Escalar and Numero. Dialogs the form opens are handled by callbacks registered with
 * Dialogos.Al<T> before the triggering action, and reports are read back from the open viewer. The
 * tests rely on fixed seed accounts and transactions, and they make rows they insert unique with
 * Corrida so each test can run again on the same database.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Xunit;
using static Galnelin.CuentasxCobrar.Tests.Entorno;

namespace Galnelin.CuentasxCobrar.Tests
{
    /// <summary>Bancos (cuentas, chequeras, estado de cuenta, conciliacion, auditoria de cheques, libro de bancos).</summary>
    public class BancosTests
    {
        /// <summary>
        /// Sends a key to a form's key handler by name, passing the form itself as sender. This
        /// matches handlers that only look at the KeyEventArgs.
        /// </summary>
        static void Tecla(object f, string manejador, Keys tecla) => Invocar(f, manejador, f, new KeyEventArgs(tecla));
        /// <summary>Numero unico por corrida, para que las pruebas que insertan se puedan repetir sobre la misma base.</summary>
        static readonly int Corrida = (int)(DateTime.Now.Ticks / 10000000 % 100000);

        /// <summary>Fila de cuenta (banda hija) con ese numero en un grid banco -> cuentas.</summary>
        static UltraGridRow FilaCuenta(UltraGrid grid, string cuenta)
        {
            // Walks the two-level hierarchy: every bank row, each of its child bands, then each
            // account row. It returns the first row whose numerocuenta text matches exactly.
            foreach (UltraGridRow banco in grid.Rows)
                foreach (UltraGridChildBand hijos in banco.ChildBands)
                    foreach (UltraGridRow fila in hijos.Rows)
                        if (Convert.ToString(fila.Cells["numerocuenta"].Value) == cuenta) return fila;
            // A null result is meaningful: several tests assert null to prove that a search
            // filtered an account out of the grid.
            return null;
        }

        /// <summary>Teclea el numero de cuenta y Enter, elige el banco y deja su campo, como la persona.</summary>
        static void NumeroYBanco(Form f, string cuenta, int codigobanco)
        {
            // The account number is typed into the combo's inner editor, and Enter is raised there
            // rather than on the form. This is where the form's own key handling for the number
            // lives.
            UltraCombo numero = C<UltraCombo>(f, "txtNumeroCuenta");
            numero.Text = cuenta;
            Invocar(numero.CajaInterna, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            UltraCombo banco = C<UltraCombo>(f, "cmbBanco");
            // The bank is assigned after Enter and before the leave event, because the leave
            // handler is what looks up an existing account for that number and bank.
            banco.Value = codigobanco;
            Invocar(banco, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Selects the row whose cell in the given column equals the value. Both sides are compared
        /// as strings, so passing the int 2 or the string "2" matches the same row. If no row
        /// matches, it throws instead of leaving the previous selection in place.
        /// </summary>
        static void ElegirFila(UltraCombo combo, string columna, object valor)
        {
            foreach (UltraGridRow r in combo.Rows)
                if (Equals(Convert.ToString(r.Cells[columna].Value), Convert.ToString(valor))) { combo.SelectedRow = r; return; }
            throw new InvalidOperationException("No hay fila " + valor);
        }

        /// <summary>
        /// Opening all menu items leaves all five forms open at once.
        /// </summary>
        [Fact] // menu: cada opcion de Bancos abre su forma como hija MDI
        public void ElMenuDeBancosAbreCadaForma()
        {
            // The body runs inside UI, because the main form is built and shown directly here
            // rather than through ConForma.
            UI(() =>
            {
                // Messages are cleared first, so that the final empty check only covers what the
                // menu clicks produce.
                Dialogos.Limpiar();
                PgSqlConnection cx = Conexion();
                using (frmPrincipal principal = new frmPrincipal(cx, Cadena, Sucursal, Login(cx)))
                {
                    principal.Show();
                    // First throws if the main menu has no top item with the exact text "Bancos".
                    ToolStripMenuItem bancos = principal.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == "Bancos");
                    foreach (ToolStripMenuItem opcion in bancos.DropDownItems)
                        opcion.PerformClick();
                    // The order of the expected names matters: MdiChildren is compared as an
                    // ordered array against the order in which the drop-down items were clicked.
                    Assert.Equal(new[] { "frmMantenimientoCuentasBancarias", "frmCrearChequeras", "frmConsultaMovimientosCuentaBancarias", "frmConciliarBancos", "frmRptLibroBancos" },
                        principal.MdiChildren.Select(x => x.GetType().Name).ToArray());
                    Assert.Equal("", Dialogos.Texto);
                }
            });
        }

        /// <summary>
        /// The search dialog is only opened by the F2 handler, so its callback must be registered
        /// before the key is sent.
        /// </summary>
        [Fact] // F2 en la chequera busca la cuenta por frase y la devuelve elegida
        public void BusquedaDeCuentasDevuelveLaCuentaElegida()
        {
            ConForma(cx => new frmCrearChequeras(cx, Sucursal), (cx, f) =>
            {
                string banco = null;
                // Everything inside this callback runs on the search form when it appears. It
                // searches for "DOLARES", checks that the first seed account is not listed, and
                // makes the second account active. Enter then returns the chosen account.
                Dialogos.Al<frmBusquedaCuentaBancarias>(b =>
                {
                    C<UltraTextEditor>(b, "txtBuscar").Text = "DOLARES";
                    b.cmdBuscar_Click(b, EventArgs.Empty);
                    Assert.Null(FilaCuenta(b.grdCuentas, "11-001-0001"));
                    b.grdCuentas.ActiveRow = FilaCuenta(b.grdCuentas, "22-002-0002");
                    Tecla(b, "grdCuentas_KeyDown", Keys.Enter);
                    // The bank and account type codes are captured while the dialog is still
                    // available, because the form is gone once F2 returns.
                    banco = b.Icodigobanco + "/" + b.Icodigotipocuenta;
                });
                // F2 is what opens the search dialog. The assertions that follow only hold after
                // the callback has run and the choice has flowed back into the chequebook form.
                Tecla(f, "txtNumeroCuenta_KeyDown", Keys.F2);
                Assert.Equal("2/1", banco);
                Assert.Equal("22-002-0002", C<UltraCombo>(f, "txtNumeroCuenta").Text);
                Assert.Equal(2, Convert.ToInt32(C<UltraCombo>(f, "cmbBanco").Value));
            });
        }

        [Fact] // Enter sin cuenta elegida
        public void BusquedaSinCuentaElegidaAvisa()
        {
            // The search form is opened on its own here, so the grid has no active row when Enter
            // is sent.
            ConForma(cx => new frmBusquedaCuentaBancarias(cx), (cx, f) =>
            {
                Tecla(f, "grdCuentas_KeyDown", Keys.Enter);
                Assert.Contains("Debe elegir una cuanta!", Dialogos.Texto);
                // A warning must not be followed by closing with OK, or the caller would read an
                // empty choice.
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
            });
        }

        [Fact]
        public void MantenimientoBuscaYCargaUnaCuenta()
        {
            // Searching for the partial text "11-001" keeps only accounts of that prefix. The grid
            // is then checked to prove the other seed account was filtered out.
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                C<UltraTextEditor>(f, "txtBuscar").Text = "11-001";
                H(f, "ultraButton4_Click");
                UltraGrid grid = C<UltraGrid>(f, "grdCuentas");
                Assert.Null(FilaCuenta(grid, "22-002-0002"));
                grid.ActiveRow = FilaCuenta(grid, "11-001-0001");
                // Double-clicking the active row loads the account into the edit fields. The
                // number and bank are then locked, since together they identify the record being
                // edited.
                H(f, "grdCuentas_DoubleClick");
                Assert.Equal("GALNELIN S.A.", C<UltraTextEditor>(f, "txtCuentaNombre").Text);
                Assert.Equal(1, Convert.ToInt32(C<UltraCombo>(f, "cmbTipoCuenta").Value));
                Assert.False(C<UltraCombo>(f, "txtNumeroCuenta").Enabled);
                Assert.False(C<UltraCombo>(f, "cmbBanco").Enabled);
            });
        }

        [Fact] // numero nuevo tecleado y Enter, luego Guardar
        public void MantenimientoCreaUnaCuentaNueva()
        {
            // The prefix plus Corrida makes the new account number unique per run, so the insert
            // does not collide with earlier runs.
            string cuenta = "T3-" + Corrida;
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                UltraCombo numero = C<UltraCombo>(f, "txtNumeroCuenta");
                numero.Text = cuenta;
                // Enter on an unknown number switches the form into new-account mode, which
                // enables the bank combo. The assertion checks that before the bank is set.
                Tecla(f, "txtNumeroCuenta_KeyDown", Keys.Enter);
                Assert.True(C<UltraCombo>(f, "cmbBanco").Enabled);
                C<UltraCombo>(f, "cmbBanco").Value = 2;
                C<UltraCombo>(f, "cmbTipoCuenta").Value = 2;
                C<UltraTextEditor>(f, "txtCuentaNombre").Text = "CUENTA DE PRUEBA";
                C<UltraCombo>(f, "txtCuentaAbiertaEn").Value = "01";
                C<UltraCombo>(f, "cmbMoneda").Value = "1";
                // The security level editor is assigned a short, which is the value type the check
                // on the saved row expects.
                C<UltraComboEditor>(f, "cmbNivelSeguridad").Value = (short)1;
                H(f, "cmdGuardar_Click");
                Assert.Contains("Registro Guardado Satisfactoriamente!", Dialogos.Texto);
                // The check reads the account back by number, bank 2 and type 2, so it also proves
                // those combo values were the ones saved.
                Assert.Equal("CUENTA DE PRUEBA", Escalar(cx, "select dueniocuenta from b_cuentasbancarias where numerocuenta = :p0 and codigobanco = 2 and codigotipocuenta = 2", cuenta));
            });
        }

        [Fact] // una cuenta guardada sin "Abierta en" se vuelve a cargar al teclear su numero
        public void MantenimientoCargaUnaCuentaSinSucursal()
        {
            // The account is inserted directly with the database function, passing null for the
            // branch it was opened at. This exercises loading a row whose branch is empty.
            string cuenta = "S3-" + Corrida;
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                // b_sp_insert_cuentasbancarias is called with the number, bank, owner, branch,
                // type, currency and security level, in the order the other inserts in this file
                // use.
                Escalar(cx, "select public.b_sp_insert_cuentasbancarias(:p0, 1, 'SIN SUCURSAL', null, 1, 1, 1)", cuenta);
                // Leaving the bank field with a number and bank that already exist raises the
                // "already exists" prompt, and the form then loads the stored row.
                NumeroYBanco(f, cuenta, 1);
                Assert.Contains("Esta cuenta ya existe?", Dialogos.Texto);
                Assert.Equal("SIN SUCURSAL", C<UltraTextEditor>(f, "txtCuentaNombre").Text);
            });
        }

        [Fact] // una cuenta guardada sin titular se ofrece y se carga al dejar el banco, sin tronar
        public void MantenimientoCargaUnaCuentaSinTitular()
        {
            // This time the owner is null while the type and currency are 2. The assertions prove
            // those non-null fields still reach their combos.
            string cuenta = "D3-" + Corrida;
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                Escalar(cx, "select public.b_sp_insert_cuentasbancarias(:p0, 1, null, '01', 2, 2, 1)", cuenta);
                NumeroYBanco(f, cuenta, 1);
                Assert.Contains("Esta cuenta ya existe?", Dialogos.Texto);
                Assert.Equal(2, Convert.ToInt32(C<UltraCombo>(f, "cmbTipoCuenta").Value));
                Assert.Equal(2, Convert.ToInt32(C<UltraCombo>(f, "cmbMoneda").Value));
            });
        }

        [Fact] // la cuenta que ya existe, cargada al dejar el banco, se modifica con Modificar
        public void MantenimientoModificaLaCuentaCargadaAlDejarElBanco()
        {
            // The account is seeded with owner "ANTES", and after the change exactly one row must
            // have owner "DESPUES".
            string cuenta = "B3-" + Corrida;
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                Escalar(cx, "select public.b_sp_insert_cuentasbancarias(:p0, 1, 'ANTES', '01', 1, 1, 1)", cuenta);
                NumeroYBanco(f, cuenta, 1);
                Assert.Contains("Esta cuenta ya existe?", Dialogos.Texto);
                // Once an existing account is loaded, Save is disabled, so the change can only go
                // through Modify.
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);
                C<UltraTextEditor>(f, "txtCuentaNombre").Text = "DESPUES";
                C<Infragistics.Win.Misc.UltraButton>(f, "cmdModificar").PerformClick();
                Assert.Contains("Registro Modificado Satisfactoriamente!", Dialogos.Texto);
                Assert.Equal(1, Numero(cx, "select count(*) from b_cuentasbancarias where numerocuenta = :p0 and codigobanco = 1 and dueniocuenta = 'DESPUES'", cuenta));
            });
        }

        [Fact] // datos incompletos
        public void MantenimientoNoGuardaSinDatos()
        {
            // Save is pressed on a freshly opened form with every field empty.
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                H(f, "cmdGuardar_Click");
                Assert.Contains("Faltan Datos Todavia!", Dialogos.Texto);
            });
        }

        [Fact] // cuenta nueva con todo menos la moneda, al abrir y despues de Nuevo: no se guarda sin moneda
        public void MantenimientoNoGuardaSinMoneda()
        {
            // The same number is used for both attempts, and the final count of zero proves that
            // neither attempt stored it.
            string cuenta = "N3-" + Corrida;
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                // This action fills everything except the currency and presses Save. It clears the
                // messages first, so each run's assertion only sees its own output.
                Action guardarSinMoneda = () =>
                {
                    Dialogos.Limpiar();
                    NumeroYBanco(f, cuenta, 2);
                    C<UltraCombo>(f, "cmbTipoCuenta").Value = 2;
                    C<UltraTextEditor>(f, "txtCuentaNombre").Text = "SIN MONEDA";
                    C<UltraCombo>(f, "txtCuentaAbiertaEn").Value = "01";
                    C<UltraComboEditor>(f, "cmbNivelSeguridad").Value = (short)1;
                    C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").PerformClick();
                    Assert.Contains("Faltan Datos Todavia!", Dialogos.Texto);
                    Assert.Equal(0, Numero(cx, "select count(*) from b_cuentasbancarias where numerocuenta = :p0", cuenta));
                };
                // The first attempt runs with the currency left as the form opened.
                guardarSinMoneda();
                // una moneda elegida antes no queda para la cuenta siguiente
                C<UltraCombo>(f, "cmbMoneda").Value = 2;
                // A currency is chosen, then New is pressed before the second attempt. That
                // attempt only passes if New cleared the currency, so Save still finds it missing.
                C<Infragistics.Win.Misc.UltraButton>(f, "cmdNuevo").PerformClick();
                guardarSinMoneda();
            });
        }

        [Fact]
        public void MantenimientoModificaUnaCuenta()
        {
            string cuenta = "M3-" + Corrida;
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                // The account is seeded with branch '01' and security level 1. The final query
                // requires the branch to survive while the owner and level change.
                Escalar(cx, "select public.b_sp_insert_cuentasbancarias(:p0, 1, 'ANTES', '01', 1, 1, 1)", cuenta);
                C<UltraTextEditor>(f, "txtBuscar").Text = cuenta;
                H(f, "ultraButton4_Click");
                UltraGrid grid = C<UltraGrid>(f, "grdCuentas");
                // Un clic en la cuenta, la primera fila de la vista de las cuentas del banco, y doble clic
                DataGridView cuentas = (DataGridView)((SplitContainer)grid.Controls[0]).Panel2.Controls[0];
                // The account view fills after the search, so the test waits until it has rows
                // before clicking the first cell.
                Assert.True(Esperar(() => cuentas.RowCount > 0));
                // Clicking cell (0,0) selects the only account matching the unique number, which
                // is what the following double-click loads.
                Invocar(cuentas, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
                H(f, "grdCuentas_DoubleClick");
                Assert.Equal("01", Convert.ToString(C<UltraCombo>(f, "txtCuentaAbiertaEn").Value));
                C<UltraTextEditor>(f, "txtCuentaNombre").Text = "DESPUES";
                C<UltraComboEditor>(f, "cmbNivelSeguridad").Value = (short)2;
                // The modify handler is called by name here, not through the Modify button used in
                // the other modify test.
                H(f, "ultraButton1_Click");
                Assert.Contains("Registro Modificado Satisfactoriamente!", Dialogos.Texto);
                Assert.Equal(1, Numero(cx, "select count(*) from b_cuentasbancarias where numerocuenta = :p0 and dueniocuenta = 'DESPUES' and nivelseguridad = 2 and abiertaen = '01'", cuenta));
            });
        }

        [Fact]
        public void CreaUnaChequeraParaLaCuenta()
        {
            // Each run takes its own block of 10 numbers: with Corrida 12345, desde is 223450 and
            // hasta 223454. That gives five cheques without overlapping the ranges of runs with
            // other Corrida values.
            int desde = 100000 + Corrida * 10;
            ConForma(cx => new frmCrearChequeras(cx, Sucursal), (cx, f) =>
            {
                // Choosing the account row and then firing the leave handler is what fills the
                // payee field from the account.
                ElegirFila(C<UltraCombo>(f, "txtNumeroCuenta"), "numerocuenta", "22-002-0002");
                H(f, "txtNumeroCuenta_Leave");
                Assert.Equal("GALNELIN S.A. DOLARES", Convert.ToString(C<UltraTextEditor>(f, "txtaNombreDe").Value));
                C<UltraNumericEditor>(f, "txtDesde").Value = desde;
                C<UltraNumericEditor>(f, "txtHasta").Value = desde + 4;
                H(f, "cmdGuardar_Click");
                Assert.Contains("Se ha creado la chequera de la cuenta 22-002-0002 del banco", Dialogos.Texto);
                // Five cheques must exist in the range, all in state 0. The between bound includes
                // both ends, so 223450 to 223454 counts five.
                Assert.Equal(5, Numero(cx, "select count(*) from b_cheques where numerocuenta = '22-002-0002' and codigobanco = 2 and numerodocumento between :p0 and :p1 and estadocheque = 0", desde, desde + 4));

                // El mismo rango otra vez choca con los cheques ya creados
                Dialogos.Limpiar();
                // The second save uses the unchanged form values, so it tries the exact same range
                // again and must be rejected.
                H(f, "cmdGuardar_Click");
                Assert.Contains("Posible causa, el rango de cheques ya existe", Dialogos.Texto);
            });
        }

        [Fact] // rango al reves
        public void ChequeraConRangoAlRevesAvisa()
        {
            ConForma(cx => new frmCrearChequeras(cx, Sucursal), (cx, f) =>
            {
                // The account is filled in so that the only failing check is the reversed range:
                // 20 to 10.
                ElegirFila(C<UltraCombo>(f, "txtNumeroCuenta"), "numerocuenta", "22-002-0002");
                H(f, "txtNumeroCuenta_Leave");
                C<UltraNumericEditor>(f, "txtDesde").Value = 20;
                C<UltraNumericEditor>(f, "txtHasta").Value = 10;
                H(f, "cmdGuardar_Click");
                Assert.Contains("El campo hasta debe ser mayor que el campo desde!", Dialogos.Texto);
            });
        }

        [Fact] // el cheque nuevo sale de la chequera con su partida y su movimiento
        public void PosteaUnChequeDeLaChequera()
        {
            // The form is opened directly for seed account 11-001-0001 on bank 1.
            ConForma(cx => new frmPosteoChequesBancos(cx, Sucursal, Usuario, "11-001-0001", 1, null), (cx, f) =>
            {
                TextBox numero = C<TextBox>(f, "txtNumeroCheque");
                // The form proposes the lowest cheque number of the account not yet tied to a
                // transaction. The next line checks that against the same minimum in b_cheques.
                int cheque = Convert.ToInt32(numero.Text);
                Assert.Equal(cheque, Numero(cx, "select min(numerodocumento) from b_cheques where numerocuenta = '11-001-0001' and numerotransaccion is null"));
                C<TextBox>(f, "txtBeneficiario").Text = "PROVEEDOR NUEVO";
                C<NumericUpDown>(f, "txtMonto").Value = 75.50m;
                C<TextBox>(f, "txtConcepto").Text = "PAGO DE PRUEBA";
                C<ComboBox>(f, "cmbCuentaContable").SelectedValue = "6-010301-01";
                H(f, "cmdGuardar_Click");
                Assert.Contains("Cheque " + cheque + " posteado satisfactoriamente!", Dialogos.Texto);
                // A single joined count proves all three effects of posting at once. The cheque is
                // linked to its bank movement of 75.50, it has a journal line crediting 75.50 to
                // account 1-010102-01, and its state is 1.
                Assert.Equal(1, Numero(cx, "select count(*) from b_cheques ch join b_movimientosbancos m on m.numerotransaccion = ch.numerotransaccion " +
                    "join contabilidad.partidadetalle d on d.numeropartida = ch.numeropartida and d.haber = 75.50 and d.codigocuenta = '1-010102-01' " +
                    "where ch.numerocuenta = '11-001-0001' and ch.numerodocumento = :p0 and m.monto = 75.50 and ch.estadocheque = 1", cheque));
            });
        }

        /// <summary>Texto del reporte que muestra el frmReporteador abierto por la prueba.</summary>
        static string TextoReporte()
        {
            // Last picks the most recently opened report viewer, so a test that prints more than
            // once reads the latest report.
            Form visor = Application.OpenForms.Cast<Form>().Last(x => x is Galnelin.Reportes.frmReporteador);
            // The document text of the viewer's loaded report is what the assertions search for
            // headings, names and formatted amounts.
            return C<GrapeCity.ActiveReports.Viewer.Win.Viewer>(visor, "viewer1").Document.Text;
        }

        [Fact]
        public void LibroDeBancosConSaldoInicialYMovimientos()
        {
            // The report form is opened with only the connection.
            ConForma(cx => new frmRptLibroBancos(cx), (cx, f) =>
            {
                // Otra cuenta del mismo banco se mueve en noviembre: no entra en el libro de 11-001-0001
                Escalar(cx, "insert into b_movimientosbancos (numerocuenta, codigobanco, codigotipodocumento, numerodocumento, fecha, monto, lugar) " +
                    "select '1100223344', 1, 1, 'LIBRO-OTRA', '2026-11-20', 700, '01' where not exists (select 1 from b_movimientosbancos where numerodocumento = 'LIBRO-OTRA')");
                ElegirFila(C<UltraCombo>(f, "cmbNumeroCuenta"), "numerocuenta", "11-001-0001");
                // The start date is read from a control named cmdDesde, while the end date comes
                // from cmbHasta.
                C<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(f, "cmdDesde").Value = new DateTime(2026, 11, 1);
                C<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(f, "cmbHasta").Value = new DateTime(2026, 11, 30);
                H(f, "cmdImprimir_Click");
                string texto = TextoReporte();
                Assert.Contains("11-001-0001", texto);
                Assert.Contains("SALDO INICIAL", texto);
                // The expected opening balance is computed from the movements themselves. Types 2
                // and 3 add and every other type subtracts, summed over all dates before the
                // report's start.
                decimal inicial = Convert.ToDecimal(Escalar(cx, "select sum(case when codigotipodocumento in (2, 3) then monto else -monto end) " +
                    "from b_movimientosbancos where codigobanco = 1 and numerocuenta = '11-001-0001' and fecha < '2026-11-01'"));
                // Formatting with "n2" matches the report's two-decimal, digit-grouped display
                // under the current culture.
                Assert.Contains(inicial.ToString("n2"), texto);        // saldo inicial de la cuenta (b_cierrebancario)
                Assert.Contains("PROVEEDOR DE PRUEBA", texto);
                // The running balance after the month's four seed movements: 2000 deposit, minus a
                // 500 cheque, plus a 150 credit note, minus a 25 debit note, gives 1625.
                Assert.Contains((1625m).ToString("n2"), texto);        // saldo corrido: 2000 - 500 + 150 - 25
                // Totales del pie: los de las filas del libro (ni la otra cuenta ni el cheque de diciembre)
                Assert.Contains("TOTALES | " + (2150m).ToString("n2") + " | " + (525m).ToString("n2"), texto);
            });
        }

        [Fact] // sin cuenta
        public void LibroDeBancosSinCuentaAvisa()
        {
            // Print is pressed with no account chosen.
            ConForma(cx => new frmRptLibroBancos(cx), (cx, f) =>
            {
                H(f, "cmdImprimir_Click");
                Assert.Contains("Ingrese una cuenta Bancaria!", Dialogos.Texto);
            });
        }
    }

    /// <summary>Bancos: estado de cuenta, conciliacion y auditoria de cheques.</summary>
    public class BancosMovimientosTests
    {

        /// <summary>
        /// The default user's login is passed, and the tests built on this factory assume it is
        /// allowed to see balances, buttons and accounting details.
        /// </summary>
        static frmConsultaMovimientosCuentaBancarias Estado(PgSqlConnection cx) =>
            new frmConsultaMovimientosCuentaBancarias(cx, Sucursal, Usuario, Login(cx));
        /// <summary>
        /// The same arguments as Estado, for the reconciliation form.
        /// </summary>
        static frmConciliarBancos Conciliar(PgSqlConnection cx) => new frmConciliarBancos(cx, Sucursal, Usuario, Login(cx));

        /// <summary>Elige la pestana de la cuenta, pone el rango y busca.</summary>
        static UltraGrid Buscar(Form f, string cuenta, DateTime desde, DateTime hasta)
        {
            // The dates are set before the tab is selected and the search is run, so the search
            // reads the intended range.
            C<UltraCalendarCombo>(f, "cmbDesde").Value = desde;
            C<UltraCalendarCombo>(f, "cmbHasta").Value = hasta;
            UltraTabControl tabs = C<UltraTabControl>(f, "uTab");
            // The account tab is found by its exact text, and First throws if the account has no
            // tab.
            tabs.SelectedTab = tabs.Tabs.Cast<UltraTab>().First(t => t.Text == cuenta);
            H(f, "cmdBuscar_Click");
            // Returns the detail grid after the search has loaded it, so callers can inspect or
            // select rows.
            return C<UltraGrid>(f, "grDetalle");
        }

        /// <summary>
        /// Finds a row by transaction number and throws if it is absent. Tests use that throw as a
        /// check that the row was listed.
        /// </summary>
        static UltraGridRow Fila(UltraGrid grid, int transaccion) =>
            grid.Rows.Cast<UltraGridRow>().First(r => Convert.ToInt32(r.Cells["numerotransaccion"].Value) == transaccion);

        static string TextoReporte()
        {
            // Last picks the most recently opened report viewer, so a test that prints more than
            // once reads the latest report.
            Form visor = Application.OpenForms.Cast<Form>().Last(x => x is Galnelin.Reportes.frmReporteador);
            return C<GrapeCity.ActiveReports.Viewer.Win.Viewer>(visor, "viewer1").Document.Text;
        }

        /// <summary>
        /// These are the bounds of the month in which the seed movements of account 11-001-0001
        /// lie.
        /// </summary>
        static readonly DateTime Nov1 = new DateTime(2026, 11, 1), Nov30 = new DateTime(2026, 11, 30);

        /// <summary>Saldo de la cuenta 11-001-0001 antes de noviembre (solo lo conciliado si banco).</summary>
        static decimal SaldoAnterior(PgSqlConnection cx, bool banco) =>
            Convert.ToDecimal(Escalar(cx, "select coalesce(sum(case when codigotipodocumento in (2, 3) then monto else -monto end), 0) from b_movimientosbancos " +
                "where numerocuenta = '11-001-0001' and codigobanco = 1 and fecha < '2026-11-01' and (conciliado or not :p0)", banco));

        /// <summary>Movimiento propio de una prueba (deposito, nota o cheque ya posteado) en la cuenta de dolares.</summary>
        static int Movimiento(PgSqlConnection cx, int tipo, DateTime fecha, decimal monto, bool procesado)
        {
            // Inserts into dollar account 22-002-0002 and returns the new numerotransaccion. The
            // case expression stores the movement date as the accounting date only when procesado
            // is true; otherwise that date is left null.
            int t = Numero(cx, "insert into b_movimientosbancos (numerocuenta, codigobanco, codigotipodocumento, numerodocumento, fecha, monto, descripcion, lugar, " +
                "procesadocontablemente, fechaprocesadocontablemente) values ('22-002-0002', 2, :p0, 'X', :p1, :p2, 'MOVIMIENTO DE PRUEBA', '01', :p3, " +
                "case when :p3 then :p1 end) returning numerotransaccion", tipo, fecha, monto, procesado);
            // The document table follows the type: 2 is b_depositos, 3 is b_notacredito, and any
            // other type uses b_notadebito.
            string tabla = tipo == 2 ? "b_depositos" : tipo == 3 ? "b_notacredito" : "b_notadebito";
            // Type 1 gets no document row here, so a cheque movement made by this helper has only
            // its bank movement.
            if (tipo != 1)
                Escalar(cx, "insert into " + tabla + " (numerotransaccion, numerodocumento, numerocuenta, codigobanco, fecha, lugar, monto, estado) values (:p0, 'X', '22-002-0002', 2, :p1, '01', :p2, 0)", t, fecha, monto);
            return t;
        }

        [Fact]
        public void EstadoDeCuentaConSaldos()
        {
            ConForma(Estado, (cx, f) =>
            {
                // The month holds transactions 2 to 5 of the seed account, and they must appear in
                // that order.
                UltraGrid grid = Buscar(f, "11-001-0001", Nov1, Nov30);
                Assert.Equal(new[] { 2, 3, 4, 5 }, grid.Rows.Cast<UltraGridRow>().Select(r => Convert.ToInt32(r.Cells["numerotransaccion"].Value)).ToArray());
                // Two expected opening balances are computed: one from all earlier movements, and
                // one from only the reconciled ones.
                decimal anterior = SaldoAnterior(cx, false), anteriorBanco = SaldoAnterior(cx, true);
                Assert.Equal(anterior, Convert.ToDecimal(C<UltraTextEditor>(f, "txtSaldoAnterior").Value));
                // The closing book balance is the opening balance plus the month's net: 2000 - 500
                // + 150 - 25 = 1625.
                Assert.Equal(anterior + 1625m, Convert.ToDecimal(C<UltraTextEditor>(f, "txtSaldoFooter").Value));
                // Row 3 shows the balance after the 2000 deposit and the 500 cheque, so the
                // opening balance plus 1500.
                Assert.Equal(anterior + 1500m, Convert.ToDecimal(Fila(grid, 3).Cells["saldo"].Value));
                // The bank-side footer equals the reconciled opening balance, which means none of
                // the month's movements count toward it.
                Assert.Equal(anteriorBanco, Convert.ToDecimal(C<UltraTextEditor>(f, "txtSaldoBancoFooter").Value));
                // -500 is the month's cheque, still shown as not yet cashed.
                Assert.Equal(-500m, Convert.ToDecimal(C<UltraTextEditor>(f, "txtChqSinCobrarFooter").Value));
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdConciliarFilasSeleccionadas").Visible);
            });
        }

        [Fact] // cuenta confidencial y usuario sin permisos: solo los cheques, sin saldos ni botones
        public void EstadoDeCuentaLimitadoSinPermisos()
        {
            // The form is opened as user "0002" with that user's login. This user is expected to
            // lack the balance permissions.
            ConForma(cx => new frmConsultaMovimientosCuentaBancarias(cx, Sucursal, "0002", Login(cx, "0002")), (cx, f) =>
            {
                // A deposit and a cheque are created in the same month. Only the cheque may
                // appear, which shows the restricted view filters by type.
                int deposito = Movimiento(cx, 2, new DateTime(2026, 7, 3), 300, true);
                int cheque = Movimiento(cx, 1, new DateTime(2026, 7, 4), 100, true);
                // The July range keeps the grid to this test's own movements and apart from the
                // seed data.
                UltraGrid grid = Buscar(f, "22-002-0002", new DateTime(2026, 7, 1), new DateTime(2026, 7, 31));
                Assert.Equal(new[] { cheque }, grid.Rows.Cast<UltraGridRow>().Select(r => Convert.ToInt32(r.Cells["numerotransaccion"].Value)).ToArray());
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(f, "cmdConciliarFilasSeleccionadas").Visible);
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(f, "cmdBorrarTransaccion").Visible);
            });
        }

        [Fact]
        public void FiltraFilasYCuentasPorMoneda()
        {
            ConForma(Estado, (cx, f) =>
            {
                UltraGrid grid = Buscar(f, "11-001-0001", Nov1, Nov30);
                // Filter option 3 with the text "COMISION" must leave exactly one visible row
                // among the four.
                C<UltraOptionSet>(f, "OpcionFiltro").Value = 3;
                C<UltraTextEditor>(f, "txtFiltro").Text = "COMISION";
                Assert.Equal(1, grid.Rows.FilteredInRowCount);
                UltraCombo monedas = C<UltraCombo>(f, "cmbMonedas");
                // Choosing currency "2" shows the dollar account's tab and hides the tab of the
                // other currency's account.
                monedas.Value = "2";
                UltraTabControl tabs = C<UltraTabControl>(f, "uTab");
                Assert.True(tabs.Tabs.Cast<UltraTab>().First(t => t.Text == "22-002-0002").Visible);
                Assert.False(tabs.Tabs.Cast<UltraTab>().First(t => t.Text == "11-001-0001").Visible);
            });
        }

        [Fact]
        public void ConciliaLasFilasSeleccionadas()
        {
            ConForma(Estado, (cx, f) =>
            {
                // A processed deposit of 400 is created in June, so the search returns only
                // test-made rows.
                int t = Movimiento(cx, 2, new DateTime(2026, 6, 10), 400, true);
                UltraGrid grid = Buscar(f, "22-002-0002", new DateTime(2026, 6, 1), new DateTime(2026, 6, 30));
                // Only this row is selected, so reconciling affects this movement alone.
                Fila(grid, t).Selected = true;
                H(f, "cmdConciliarFilasSeleccionadas_Click");
                Assert.Contains("Registro Modificados Satisfactoriamente", Dialogos.Texto);
                Assert.True((bool)Escalar(cx, "select conciliado from b_movimientosbancos where numerotransaccion = :p0", t));
                // The bank balance must grow by exactly the deposit once it is reconciled: 400.
                Assert.Equal(400m, Convert.ToDecimal(C<UltraTextEditor>(f, "txtSaldoBancoFooter").Value) - Convert.ToDecimal(C<UltraTextEditor>(f, "txtSaldoAnteriorBancos").Value));
            });
        }

        [Fact]
        public void BorraDepositosYNotasNoConciliados()
        {
            ConForma(Estado, (cx, f) =>
            {
                DateTime dia = new DateTime(2026, 5, 5);
                // Three unreconciled movements are created on the same day: a deposit of 10, a
                // debit note of 20 and a credit note of 30.
                int deposito = Movimiento(cx, 2, dia, 10, false);
                int nota = Movimiento(cx, 4, dia, 20, false);
                int conciliado = Movimiento(cx, 3, dia, 30, false);
                // The credit note is then marked reconciled, so deletion must skip it.
                Escalar(cx, "update b_movimientosbancos set conciliado = true where numerotransaccion = :p0", conciliado);
                UltraGrid grid = Buscar(f, "22-002-0002", dia, dia);
                // Every row of the one-day search is selected and offered for deletion.
                foreach (UltraGridRow r in grid.Rows) r.Selected = true;
                H(f, "cmdBorrarTransaccion_Click");
                // The summary must report two deleted and one ignored, in this exact line format.
                Assert.Contains("Transacciones Eliminadas: 2\nTransaccion ignoradas: 1", Dialogos.Texto);
                Assert.Equal(1, Numero(cx, "select count(*) from b_movimientosbancos where numerotransaccion in (:p0, :p1, :p2)", deposito, nota, conciliado));
                // Deleting the deposit also removes its row in b_depositos, not just the bank
                // movement.
                Assert.Equal(0, Numero(cx, "select count(*) from b_depositos where numerotransaccion = :p0", deposito));
                // After deletion the grid holds only the reconciled credit note.
                Assert.Equal(1, grid.Rows.Count);
            });
        }

        [Fact]
        public void VeYCambiaLaContabilizacionDeUnDocumento()
        {
            ConForma(Estado, (cx, f) =>
            {
                // An unprocessed credit note of 50 is created, so the detail dialog must open
                // showing it as not processed with journal number 0.
                int t = Movimiento(cx, 3, new DateTime(2026, 4, 4), 50, false);
                UltraGrid grid = Buscar(f, "22-002-0002", new DateTime(2026, 4, 1), new DateTime(2026, 4, 30));
                grid.ActiveRow = Fila(grid, t);
                bool visto = false;
                // The callback first records whether the dialog opened in that initial state. It
                // then marks the note processed with journal 9001 and queues the save.
                Dialogos.Al<frmVerDetalleContabilizacion>(d =>
                {
                    visto = !C<UltraCheckEditor>(d, "chkProcesadoContablemente").Checked && Convert.ToInt32(C<UltraNumericEditor>(d, "txtNumeroPartida").Value) == 0;
                    C<UltraCheckEditor>(d, "chkProcesadoContablemente").Checked = true;
                    C<UltraNumericEditor>(d, "txtNumeroPartida").Value = 9001;
                    // The save is queued with BeginInvoke, so it runs on the message loop after
                    // this callback returns, while the dialog is open.
                    d.BeginInvoke(new Action(() => H(d, "ultraButton2_Click")));
                });
                // F9 on the detail grid opens the accounting detail of the active row.
                Invocar(f, "grDetalle_KeyDown", f, new KeyEventArgs(Keys.F9));
                Assert.True(visto);
                Assert.Contains("Registro Modificado Satisfactoriamente!!!!", Dialogos.Texto);
                // The note's own table must now carry journal 9001 and the processed flag.
                Assert.Equal(9001, Numero(cx, "select numeropartida from b_notacredito where numerotransaccion = :p0 and procesadocontablemente", t));
            });
        }

        [Fact] // sin permiso de ventana
        public void DetalleDeContabilizacionSinPermiso()
        {
            // The user "0002" lacks the window permission, so F9 must stop with a message and
            // never open the detail form.
            ConForma(cx => new frmConsultaMovimientosCuentaBancarias(cx, Sucursal, "0002", Login(cx, "0002")), (cx, f) =>
            {
                UltraGrid grid = Buscar(f, "11-001-0001", Nov1, Nov30);
                grid.ActiveRow = Fila(grid, 2);
                Invocar(f, "grDetalle_KeyDown", f, new KeyEventArgs(Keys.F9));
                Assert.Contains("No tiene permiso para ver este recursos", Dialogos.Texto);
                // The form's name must not appear in the messages, which shows the detail window
                // was not opened.
                Assert.DoesNotContain("frmVerDetalleContabilizacion", Dialogos.Texto);
            });
        }

        [Fact]
        public void ImprimeElComprobanteDeUnCheque()
        {
            ConForma(Estado, (cx, f) =>
            {
                UltraGrid grid = Buscar(f, "11-001-0001", Nov1, Nov30);
                // Transaction 2 is the month's deposit, so Ctrl+P is refused because only cheques
                // can be printed.
                grid.ActiveRow = Fila(grid, 2);
                Invocar(f, "grDetalle_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.P));
                Assert.Contains("solo podemos imprimir CHEQUES", Dialogos.Texto);
                // Transaction 3 is the 500 cheque. Its voucher shows the amount in words in the
                // local currency and the expense account of its journal.
                grid.ActiveRow = Fila(grid, 3);
                Invocar(f, "grDetalle_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.P));
                string texto = TextoReporte();
                Assert.Contains("COMPROBANTE DE PAGO", texto);
                Assert.Contains("PROVEEDOR DE PRUEBA", texto);
                Assert.Contains("QUINIENTOS LEMPIRAS EXACTOS", texto);
                Assert.Contains("6-010301-01", texto);
            });
        }

        [Fact] // el comprobante lleva la moneda de la cuenta
        public void ImprimeElComprobanteDeUnChequeEnDolares()
        {
            ConForma(Estado, (cx, f) =>
            {
                DateTime dia = new DateTime(2026, 3, 3);
                // A processed cheque movement of 75 is created in the dollar account.
                int t = Movimiento(cx, 1, dia, 75, true);
                // The movement's document number is set to its transaction number as text, and the
                // cheque row added next reuses that number. This way the voucher lookup matches
                // both.
                Escalar(cx, "update b_movimientosbancos set numerodocumento = :p0::varchar where numerotransaccion = :p0", t);
                Escalar(cx, "insert into b_cheques (numerocuenta, codigobanco, numerodocumento, numerotransaccion, fecha, monto, beneficiario) " +
                    "values ('22-002-0002', 2, :p0, :p0, :p1, 75, 'PROVEEDOR EN DOLARES')", t, dia);
                UltraGrid grid = Buscar(f, "22-002-0002", dia, dia);
                grid.ActiveRow = Fila(grid, t);
                Invocar(f, "grDetalle_KeyDown", f, new KeyEventArgs(Keys.Control | Keys.P));
                string texto = TextoReporte();
                Assert.Contains("PROVEEDOR EN DOLARES", texto);
                // The voucher must show the dollar sign of the account's currency.
                Assert.Contains("$", texto);
            });
        }

        [Fact] // el cheque abre su auditoria con la partida; el deposito, su forma de modificacion
        public void AbreElDocumentoParaModificarlo()
        {
            ConForma(Estado, (cx, f) =>
            {
                UltraGrid grid = Buscar(f, "11-001-0001", Nov1, Nov30);
                // The values are captured inside the callback and checked after the double-click
                // returns.
                string beneficiario = null, auditar = null;
                int lineas = -1;
                Dialogos.Al<frmAuditoriaDeBanco>(a =>
                {
                    beneficiario = C<UltraTextEditor>(a, "txtbeneficiario").Text;
                    auditar = C<Infragistics.Win.Misc.UltraButton>(a, "cmdAuditar").Text;
                    // The new-row placeholder is excluded, so only the journal's real lines are
                    // counted: 2 for the cheque.
                    lineas = a.cPartida_Detalle_Cheque.grDetalle.Rows.Cast<UltraGridRow>().Count(r => !r.IsAddRow);
                    a.Close();
                });
                // Transaction 3 is the cheque, so the double-click opens the audit form.
                grid.ActiveRow = Fila(grid, 3);
                H(f, "grDetalle_DoubleClick");
                Assert.Equal("PROVEEDOR DE PRUEBA", beneficiario);
                Assert.Equal("Auditar Cheque", auditar);
                Assert.Equal(2, lineas);

                // The deposit's form is closed as soon as it opens. The test only checks that this
                // form was the one opened.
                Dialogos.Al<frmPosteoDepositos>(d => d.Close());
                // The grid is fetched again after each dialog, in case the form reloaded it when
                // the dialog closed.
                grid = C<UltraGrid>(f, "grDetalle");
                grid.ActiveRow = Fila(grid, 2);
                H(f, "grDetalle_DoubleClick");
                Assert.Contains("frmPosteoDepositos", Dialogos.Texto);

                // La nota de credito NC-0001 abre con su razon y se guarda tal como se muestra
                string razon = null;
                // For credit note 4, the reason shown is recorded and modify is queued on the open
                // form. The stored note must keep the reason, amount and branch it had.
                Dialogos.Al<frmPosteoNotasDebitoCredito>(n => { razon = C<UltraCombo>(n, "cmbRazones2").Text; n.BeginInvoke(new Action(() => H(n, "cmdModificar_Click"))); });
                grid = C<UltraGrid>(f, "grDetalle");
                grid.ActiveRow = Fila(grid, 4);
                H(f, "grDetalle_DoubleClick");
                Assert.Equal("INTERESES GANADOS", razon);
                Assert.Contains("Nota de Credito Modificada Satisfactoriamente!", Dialogos.Texto);
                Assert.Equal(1, Numero(cx, "select count(*) from b_notacredito where numerotransaccion = 4 and razon = 'INTERESES GANADOS' and monto = 150 and lugar = '01'"));

                // y la nota de debito ND-0001 abre con su razon y su correlativo
                string correlativo = null;
                // Debit note 5 must show its reason and its sequence number "ND-5". The callback
                // closes the form without saving.
                Dialogos.Al<frmPosteoNotasDebitoCredito>(n => { razon = C<UltraCombo>(n, "cmbRazones2").Text; correlativo = C<Control>(n, "txtCorrelativoND").Text; n.Close(); });
                grid = C<UltraGrid>(f, "grDetalle");
                grid.ActiveRow = Fila(grid, 5);
                H(f, "grDetalle_DoubleClick");
                Assert.Equal("COMISIONES BANCARIAS ND-5", razon + " " + correlativo);
            });
        }

        [Fact]
        public void PosteaUnChequeDesdeElEstadoDeCuenta()
        {
            ConForma(Estado, (cx, f) =>
            {
                Buscar(f, "11-001-0001", Nov1, Nov30);
                var bar = C<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar>(f, "ExplorerTareas");
                // Clicking the first item of the first task group opens the cheque posting form.
                Invocar(f, "ExplorerTareas_ItemClick", bar, new Infragistics.Win.UltraWinExplorerBar.ItemEventArgs(bar.Groups[0].Items[0]));
                // Single requires exactly one posting form to be open, so a leftover form from
                // earlier code would fail the test.
                frmPosteoChequesBancos cheque = Application.OpenForms.OfType<frmPosteoChequesBancos>().Single();
                // The posting form must start on the account of the selected tab, with a cheque
                // number already proposed.
                Assert.StartsWith("11-001-0001", C<ComboBox>(cheque, "cmbCuenta").Text);
                Assert.NotEqual("", C<TextBox>(cheque, "txtNumeroCheque").Text);
            });
        }

        [Fact]
        public void ConciliacionCargaMovimientosYSaldos()
        {
            ConForma(Conciliar, (cx, f) =>
            {
                // The reconciliation form uses the same control names as the account statement, so
                // Buscar serves both.
                UltraGrid grid = Buscar(f, "11-001-0001", Nov1, Nov30);
                Assert.Equal(4, grid.Rows.Count);
                decimal anterior = SaldoAnterior(cx, false), anteriorBanco = SaldoAnterior(cx, true);
                Assert.Equal(anterior, Convert.ToDecimal(C<UltraTextEditor>(f, "txtSaldoNormalAnterior").Value));
                // The book balance again adds the month's net of 1625 to the opening balance.
                Assert.Equal(anterior + 1625m, Convert.ToDecimal(C<UltraTextEditor>(f, "txtSaldoNormal").Value));
                Assert.Equal(anteriorBanco, Convert.ToDecimal(C<UltraTextEditor>(f, "txtSaldoConciliado").Value));
            });
        }

        [Fact]
        public void MarcaConciliaEImprimeLaConciliacion()
        {
            ConForma(Conciliar, (cx, f) =>
            {
                DateTime dia = new DateTime(2026, 3, 3);
                // A processed deposit of 1000 and an unprocessed debit note of 15 are created on
                // one day.
                int deposito = Movimiento(cx, 2, dia, 1000, true);
                int nota = Movimiento(cx, 4, dia, 15, false);
                UltraGrid grid = Buscar(f, "22-002-0002", dia, dia);
                UltraGridRow fila = Fila(grid, deposito);
                // Each click on the reconcile cell flips the para_conciliar flag in the database.
                // The row is shown light green when marked and white when not.
                Clic(grid, fila.Cells["conciliar"]);
                Assert.True((bool)Escalar(cx, "select para_conciliar from b_movimientosbancos where numerotransaccion = :p0", deposito));
                Assert.True(Convert.ToBoolean(fila.Cells["conciliar2"].Value));
                Assert.Equal(System.Drawing.Color.LightGreen, fila.Appearance.BackColor);
                Clic(grid, fila.Cells["conciliar"]);   // el segundo clic la desmarca
                Assert.False((bool)Escalar(cx, "select para_conciliar from b_movimientosbancos where numerotransaccion = :p0", deposito));
                Assert.Equal(System.Drawing.Color.White, fila.Appearance.BackColor);
                // A third click leaves the deposit marked, which is the state the reconciliation
                // below works from.
                Clic(grid, fila.Cells["conciliar"]);

                // Ctrl+P en una fila sin conciliar
                Invocar(f, "grDetalle_KeyDown", grid, new KeyEventArgs(Keys.Control | Keys.P));
                Assert.Contains("Solo puede imprimir el reporte de conciliacion", Dialogos.Texto);

                decimal saldoBanco = 0;
                // The confirmation dialog shows the bank balance. The callback reads it and queues
                // Confirm so the dialog can finish its own setup first.
                Dialogos.Al<frmVisualizarDocumentoParaConciliar>(v =>
                {
                    saldoBanco = Convert.ToDecimal(C<UltraTextEditor>(v, "txtSaldoBanco").Value);
                    v.BeginInvoke(new Action(() => H(v, "cmdConfirmar_Click")));
                });
                // Reconciling takes the marked rows, confirms through the dialog above, saves, and
                // then prints the reconciled documents report.
                H(f, "cmdRealizarConciliacion_Click");
                Assert.Contains("Documentos Salvados Satisfactoriamente", Dialogos.Texto);
                // The deposit now carries a reconciliation number. That number must have two
                // detail rows, and the unmarked note stays unreconciled.
                int numero = Numero(cx, "select numeroconciliacion from b_movimientosbancos where numerotransaccion = :p0 and conciliado", deposito);
                Assert.Equal(2, Numero(cx, "select count(*) from b_conciliacion_detalle where numeroconciliacion = :p0", numero));
                Assert.Equal(0, Numero(cx, "select count(*) from b_movimientosbancos where numerotransaccion = :p0 and conciliado", nota));
                Assert.Contains("Documentos Conciliados y Contabilizados", TextoReporte());

                // Ctrl+P en la fila ya conciliada (la busqueda se recargo)
                grid = C<UltraGrid>(f, "grDetalle");
                // The search was reloaded after reconciling, so the deposit's row is found in the
                // new grid. Ctrl+P on it now prints the reconciliation report.
                grid.ActiveRow = Fila(grid, deposito);
                Invocar(f, "grDetalle_KeyDown", grid, new KeyEventArgs(Keys.Control | Keys.P));
                Assert.Contains("CONCILIACION BANCARIA", TextoReporte());
            });
        }

        [Fact] // nada que conciliar
        public void ConciliacionSinFilasAvisa()
        {
            ConForma(Conciliar, (cx, f) =>
            {
                // Two days with no movements, so no row can be marked.
                Buscar(f, "22-002-0002", new DateTime(2020, 1, 1), new DateTime(2020, 1, 2));
                H(f, "cmdRealizarConciliacion_Click");
                Assert.Contains("No ha seleccionado ninguna fila para conciliar", Dialogos.Texto);
            });
        }

        /// <summary>Cheque propio de la prueba, posteado con la funcion de la base, en la cuenta 11-001-0001.</summary>
        static int ChequeNuevo(PgSqlConnection cx, decimal monto)
        {
            // The lowest cheque number of the account not yet used by a transaction. Each call
            // consumes one number from the seed chequebook.
            int numero = Numero(cx, "select min(numerodocumento) from b_cheques where numerocuenta = '11-001-0001' and codigobanco = 1 and numerotransaccion is null");
            // The cheque is posted by the database function with the amount and expense account
            // 6-010301-01. The value returned is used as the cheque's transaction number.
            return Numero(cx, "select public.b_sp_insert_cheque('11-001-0001', 1, :p0, '2026-12-01', 'BENEFICIARIO ORIGINAL', :p1, '', 'CONCEPTO', '01', '6-010301-01')", numero, monto);
        }

        static frmAuditoriaDeBanco Auditoria(PgSqlConnection cx, int transaccion, decimal monto)
        {
            // The audit form is built directly for a transaction, with bank 1 and the given
            // amount.
            frmAuditoriaDeBanco a = new frmAuditoriaDeBanco(cx, transaccion, 1, Sucursal, monto, Usuario, Login(cx));
            // The journal details are loaded right away for the form's journal number, so tests
            // that skip the statement window see the same journal lines.
            a.RecuperarDetalleDocumentos(a.NumeroPartida);
            return a;
        }

        [Fact] // la auditoria abierta desde el estado de cuenta carga las compras de la partida del cheque; auditado, no se anula
        public void AuditoriaCargaLasComprasDeLaPartida()
        {
            ConForma(Estado, (cx, f) =>
            {
                // A new cheque of 115 is posted.
                int t = ChequeNuevo(cx, 115);
                // A purchase of 100 plus 15 tax is linked to the cheque's journal, so the audit
                // form must list exactly one purchase.
                Escalar(cx, "insert into contabilidad.auxiliar_compra (codigoproveedor, correlativo, proveedor, tipo_documento, fecha, subtotal_15, isv_15, numeropartida) " +
                    "select 'P001', '000-001-01-00000077', 'Distribuidora del Norte S.A.', 'FACTURAS', '2026-12-01', 100, 15, numeropartida from b_cheques where numerotransaccion = :p0", t);
                Escalar(cx, "update b_cheques set estadocheque = 4 where numerotransaccion = :p0", t);   // auditado
                // The search covers the cheque's single day, so its row is easy to find.
                UltraGrid grid = Buscar(f, "11-001-0001", new DateTime(2026, 12, 1), new DateTime(2026, 12, 1));
                int compras = -1;
                bool anular = true;
                Dialogos.Al<frmAuditoriaDeBanco>(a =>
                {
                    compras = C<Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras>(a, "cDetalleGastosCompras1").dsDatosReembolso1.DetalleReembolso.Rows.Count;
                    // An audited cheque must not be voidable, so the void button is expected to be
                    // disabled.
                    anular = C<Infragistics.Win.Misc.UltraButton>(a, "cmdAnularCheque").Enabled;
                    a.Close();
                });
                grid.ActiveRow = Fila(grid, t);
                H(f, "grDetalle_DoubleClick");
                Assert.Equal(1, compras);
                Assert.False(anular);
            });
        }

        [Fact] // con la partida automatica, una deduccion rehace la partida (banco al haber, deduccion al debe)
        public void RehaceLaPartidaDesdeLasDeducciones()
        {
            PgSqlConnection c0 = null;
            int t = 0;
            // The cheque is created inside UI on a separate connection, before ConForma builds the
            // form. The form's own connection then sees it already committed.
            UI(() => { c0 = Conexion(); t = ChequeNuevo(c0, 90); });
            ConForma(cx => Auditoria(cx, t, 90), (cx, a) =>
            {
                // The automatic journal must be turned on before the deduction is added, or the
                // change event would leave the lines as they were.
                C<UltraCheckEditor>(a, "chkAutomatizarPartida").Checked = true;
                var deducciones = C<Galnelin.Core.CuentasxCobrar.ReembolsoModulo.dsDatosReembolso>(C<object>(a, "cDetalleDeducciones1"), "dsDatosReembolso1");
                // A deduction of 90 is added straight into the form's dataset, and then the change
                // handler is raised by hand.
                DataRow d = deducciones.Tables["DetalleDeducciones"].NewRow();
                d["monto_total_deduccion"] = 90m;
                deducciones.Tables["DetalleDeducciones"].Rows.Add(d);
                H(a, "cDetalleDeducciones1_OnDeduccionesDetalleDataChange");
                var lineas = a.cPartida_Detalle_Cheque.grDetalle.Rows.Cast<UltraGridRow>().Where(r => !r.IsAddRow)
                    .Select(r => Convert.ToString(r.Cells["codigocuenta"].Value).Trim() + ":" + Convert.ToDecimal(r.Cells["debe"].Value) + ":" + Convert.ToDecimal(r.Cells["haber"].Value)).ToList();
                // The Replace strips ".00", so "1-010102-01:0.00:90.00" becomes
                // "1-010102-01:0:90". The bank is credited 90 and the deduction account is debited
                // 90.
                Assert.Contains("1-010102-01:0:90", lineas.Select(x => x.Replace(".00", "")));
                Assert.Contains("1-010301-01:90:0", lineas.Select(x => x.Replace(".00", "")));
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(a, "cmdGuardar").Enabled);
            });
        }

        [Fact]
        public void GuardaElChequeEditadoYSuPartida()
        {
            PgSqlConnection c0 = null;
            int t = 0;
            UI(() => { c0 = Conexion(); t = ChequeNuevo(c0, 80); });
            ConForma(cx => Auditoria(cx, t, 80), (cx, a) =>
            {
                // Only the payee is edited, so the journal must keep its two lines after saving.
                C<UltraTextEditor>(a, "txtbeneficiario").Text = "BENEFICIARIO CORREGIDO";
                H(a, "cmdGuardar_Click");
                Assert.Contains("Partida Modificada Satisfactoriamente!", Dialogos.Texto);
                Assert.Equal("BENEFICIARIO CORREGIDO", Escalar(cx, "select beneficiario from b_cheques where numerotransaccion = :p0", t));
                // Saving also prints the payment voucher, which must show the corrected payee.
                Assert.Contains("BENEFICIARIO CORREGIDO", TextoReporte());   // rptComprobantePago del cheque
                Assert.Equal(2, Numero(cx, "select count(*) from contabilidad.partidadetalle d join b_cheques c on c.numeropartida = d.numeropartida where c.numerotransaccion = :p0", t));
            });
        }

        [Fact]
        public void AnulaElChequeYSuPartida()
        {
            PgSqlConnection c0 = null;
            int t = 0;
            UI(() => { c0 = Conexion(); t = ChequeNuevo(c0, 60); });
            ConForma(cx => Auditoria(cx, t, 60), (cx, a) =>
            {
                // Voiding must mark the cheque and its journal as void and set the bank movement's
                // amount to 0.
                H(a, "cmdAnularCheque_Click");
                Assert.Contains("Cheque y Asiento Contable Anulado Satisfactoriamente!", Dialogos.Texto);
                Assert.True((bool)Escalar(cx, "select nulo from b_cheques where numerotransaccion = :p0", t));
                Assert.True((bool)Escalar(cx, "select p.nula from contabilidad.partida p join b_cheques c on c.numeropartida = p.numeropartida where c.numerotransaccion = :p0", t));
                Assert.Equal(0m, Convert.ToDecimal(Escalar(cx, "select monto from b_movimientosbancos where numerotransaccion = :p0", t)));
            });
        }

        [Fact] // las deducciones del reembolso del cheque salen en su panel; sin deducciones el panel no se ve
        public void AuditoriaMuestraLasDeduccionesPosteadasDelCheque()
        {
            PgSqlConnection c0 = null;
            // Two cheques are created: one with a reimbursement that carries a deduction, and one
            // without.
            int con = 0, sin = 0;
            UI(() =>
            {
                c0 = Conexion();
                con = ChequeNuevo(c0, 500);
                sin = ChequeNuevo(c0, 70);
                // A reimbursement is created from the cheque's number, date, account and bank. Its
                // id is returned for the steps below.
                int reembolso = Numero(c0, "select contabilidad.sp_insert_reembolso(numerodocumento::varchar, fecha, numerocuenta, codigobanco) from b_cheques where numerotransaccion = :p0", con);
                // The reimbursement gets the cheque's journal, amount and branch, so the audit
                // form can find it from the cheque.
                Escalar(c0, "update contabilidad.reembolso_cheque r set numeropartida = c.numeropartida, monto = c.monto, sucursal = '01' from b_cheques c where c.numerotransaccion = :p0 and r.reembolsoid = :p1", con, reembolso);
                // A payroll deduction is attached to that reimbursement, and the audit form must
                // list it in its posted-deductions grid.
                Escalar(c0, "select planilla.insertar_deducciones(2, 500, '0001', '2026-12-01', 100, '2026-12-15', '01', 1, :p0)", reembolso);
            });
            ConForma(cx => Auditoria(cx, con, 500), (cx, a) =>
            {
                UltraGrid deducciones = C<UltraGrid>(a, "grDeduccionesPosteadas");
                Assert.True(deducciones.Visible);
                // Single also proves that exactly one deduction is listed.
                Assert.Equal("Maria Lopez", deducciones.Rows.Single().Cells["nombre"].Value);
            });
            ConForma(cx => Auditoria(cx, sin, 70), (cx, a) =>
            {
                // Without deductions, the auto-hide container of the panel stays hidden while the
                // audit button remains visible.
                Assert.False(C<Control>(a, "_frmAuditoriaDeBancoAutoHideControl").Visible);
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(a, "cmdAuditar").Visible);
            });
        }

        [Fact]
        public void AuditaYDesauditaElCheque()
        {
            PgSqlConnection c0 = null;
            int t = 0;
            UI(() => { c0 = Conexion(); t = ChequeNuevo(c0, 40); });
            ConForma(cx => Auditoria(cx, t, 40), (cx, a) =>
            {
                // Auditing moves the cheque to state 4.
                H(a, "cmdAuditar_Click");
                Assert.Contains("han cambiado de estado satisfactoriamente", Dialogos.Texto);
                Assert.Equal(4, Numero(cx, "select estadocheque from b_cheques where numerotransaccion = :p0", t));
            });
            // A second audit form is opened for the same cheque, so it shows the audited state as
            // stored.
            ConForma(cx => Auditoria(cx, t, 40), (cx, a) =>
            {
                Assert.Equal("DesAuditar Cheque", C<Infragistics.Win.Misc.UltraButton>(a, "cmdAuditar").Text);
                // An audited cheque's journal is read-only, and the same button now undoes the
                // audit, returning the state to 1.
                Assert.False(a.cPartida_Detalle_Cheque.Enabled);
                H(a, "cmdAuditar_Click");
                Assert.Equal(1, Numero(cx, "select estadocheque from b_cheques where numerotransaccion = :p0", t));
            });
        }

        [Fact] // detalle de reembolso del cheque: borrar el subtotal deja el impuesto y el total en cero
        public void DetalleDeReembolsoConSubtotalBorrado()
        {
            // The reimbursement detail form is opened for a cheque of 1150.
            ConForma(cx => new ChequeReembolso.frmDetalleChequeReembolso(cx, Sucursal, 1150m, "1", 1, "11-001-0001", DateTime.Today), (cx, f) =>
            {
                UltraGrid grid = C<UltraGrid>(f, "grdDetalle");
                // The grid is bound to this table, so adding an empty row here gives the grid its
                // first row.
                C<DataSet>(f, "dsDatosReembolso1").Tables["DetalleReembolso_Anterior"].Rows.Add();
                UltraGridCell subtotal = grid.Rows[0].Cells["montototalcompra"];
                subtotal.Value = 1000m;
                // The handler is invoked by hand after each change. A subtotal of 1000 gives a
                // grand total of 1150, that is 1000 plus 150 tax.
                Invocar(f, "grdDetalle_AfterCellUpdate", grid, new CellEventArgs(subtotal));
                Assert.Equal(1150m, Convert.ToDecimal(grid.Rows[0].Cells["montograntotal"].Value));
                // A subtotal set to DBNull must bring the total down to 0.
                subtotal.Value = DBNull.Value;
                Invocar(f, "grdDetalle_AfterCellUpdate", grid, new CellEventArgs(subtotal));
                Assert.Equal(0m, Convert.ToDecimal(grid.Rows[0].Cells["montograntotal"].Value));
            });
        }

        [Fact] // detalle de reembolso de un cheque que no esta en los movimientos del banco: no se guarda y no lo da por aceptado
        public void DetalleDeReembolsoDeChequeSinMovimientoAvisa()
        {
            // Cheque number "987650" has no bank movement, so saving the detail must fail.
            ConForma(cx => new ChequeReembolso.frmDetalleChequeReembolso(cx, Sucursal, 115m, "987650", 1, "11-001-0001", DateTime.Today), (cx, f) =>
            {
                // A complete purchase line of 100 plus 15 tax is filled in, so missing data cannot
                // be why the save fails.
                DataRow fila = C<DataSet>(f, "dsDatosReembolso1").Tables["DetalleReembolso_Anterior"].Rows.Add();
                fila["codigoproveedor"] = "P001"; fila["numerodocumento"] = "000-001-01-00000088"; fila["tipodocumento"] = "FACTURAS";
                fila["montototalcompra"] = 100m; fila["montototalisv"] = 15m; fila["fecha"] = DateTime.Today;
                H(f, "cmdAceptar_Click");
                Assert.Contains("el detalle no se guardo", Dialogos.Texto);
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
                // No reimbursement row may be created for that cheque number, and the dialog must
                // not be closed with OK.
                Assert.Equal(0, Numero(cx, "select count(*) from contabilidad.reembolso_cheque where numerodocumento = :p0", "987650"));
            });
        }
    }
}
