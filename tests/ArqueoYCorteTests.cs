/*
 * Drives the cash count form, the branch cut form, the deposit search, the liquidation reports and
 * the receipt and reprint screens end to end against the test database, with one xUnit fact per
 * behaviour. Each single-form test goes through ConForma on the UI thread: it clears the recorded
 * dialog text, wipes the test day's liquidations, builds and shows the form, runs the body and
 * disposes every form left open. H runs click handlers by name and C fetches controls by field
 * name. Helpers set the day and cash box, count cash and pick deposits. The tests then check both
 * the on-screen totals and the rows written to the contabilidad tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Xunit;
using static Galnelin.CuentasxCobrar.Tests.Entorno;

namespace Galnelin.CuentasxCobrar.Tests
{
    /// <summary>
    /// Arqueo de caja por caja (frmArqueoCaja2), corte de caja de la sucursal (frmCorteDeCaja), el buscador de
    /// depositos, los reportes de la liquidacion y la reimpresion de canjes. Usan el dia de prueba
    /// 2026-06-30 de la caja CJ0101 (db/42-arqueo-corte-datos.sql): ventas 2,300, abonos 300, efectivo 1,300, cheque 500,
    /// tarjeta 800, vale de caja de seguridad 200 y el deposito proforma 92020 de 1,000.
    /// </summary>
    public class ArqueoYCorteTests
    {
        static readonly DateTime Dia = new DateTime(2026, 6, 30);
        /// <summary>
        /// With this login the arqueo form hides the payments tab and shows Guardar Proforma, and
        /// the proforma it saves records 0001 as cod_emp_proforma.
        /// </summary>
        const string Cajera = "0001";    // cajero CAJ01
        const string Contador = "0002";  // sin codigo de cajero

        /// <summary>
        /// Shorthand for Campo&lt;T&gt; with the same arguments; each control is named by its field
        /// name as a string.
        /// </summary>
        static T C<T>(object f, string nombre) => Campo<T>(f, nombre);
        /// <summary>
        /// Runs a handler by name as a click would raise it: the form itself is the sender and the
        /// event arguments are EventArgs.Empty.
        /// </summary>
        static void H(object f, string manejador) => Invocar(f, manejador, f, EventArgs.Empty);
        /// <summary>
        /// Editor and cell values come back as object, so they are converted first; that way
        /// Assert.Equal compares decimal with decimal, for example 2300m with 2300.
        /// </summary>
        static decimal D(object v) => Convert.ToDecimal(v);
        /// <summary>
        /// Converts the scalar result of a query to int; queries that may find no row use
        /// coalesce(..., 0), so they give 0 instead.
        /// </summary>
        static int N(PgSqlConnection cx, string sql, params object[] v) => Convert.ToInt32(Escalar(cx, sql, v));

        /// <summary>Borra las liquidaciones del dia de prueba para que cada prueba empiece sin ellas.</summary>
        static void SinLiquidaciones(PgSqlConnection cx)
        {
            // Child rows are found through subqueries on the day's liquidacion rows, so they are
            // deleted before those rows. Reversing the order would leave the children behind.
            // Vales are kept but unlinked. Deposits above 92020 at place 01 on the day are the
            // ones tests post, such as 92100, while 92020 itself stays as seeded data. The
            // trailing select 0 makes the batch end with a single value.
            Escalar(cx, @"delete from contabilidad.pagosliquidacion where idliquidacion in (select idliquidacion from contabilidad.liquidacion where fechaliquidacion = :p0);
                          delete from contabilidad.detalleefectivoliquidacion where idliquidacion in (select idliquidacion from contabilidad.liquidacion where fechaliquidacion = :p0);
                          delete from contabilidad.liquidaciondetalle where idliquidacion in (select idliquidacion from contabilidad.liquidacion where fechaliquidacion = :p0);
                          update contabilidad.vales set idliquidacion = null where fecha = :p0;
                          delete from contabilidad.liquidacion where fechaliquidacion = :p0;
                          delete from public.b_depositos where numerotransaccion > 92020 and fecha = :p0 and lugar = '01';
                          select 0", Dia);
        }

        /// <summary>
        /// Wraps every single-form test so that each starts the same way: no saved liquidation for
        /// the day and no dialog text left over from an earlier test.
        /// </summary>
        static void ConForma<T>(Func<PgSqlConnection, T> crear, Action<PgSqlConnection, T> prueba) where T : Form
        {
            UI(() =>
            {
                // Leftover text could otherwise satisfy a later Contains or EndsWith check.
                Dialogos.Limpiar();
                PgSqlConnection cx = Conexion();
                // Cleared before crear runs, so a form that reads liquidations while it is built
                // finds none from earlier tests.
                SinLiquidaciones(cx);
                // crear gets the same connection object as the test body, which then queries what
                // the form wrote.
                T f = crear(cx);
                try
                {
                    f.Show();
                    prueba(cx, f);
                }
                finally
                {
                    // Reports, option forms and journal forms opened by the test stay in
                    // Application.OpenForms. They are disposed first, from a ToList copy, because
                    // disposing a form changes the collection being walked.
                    foreach (Form abierta in Application.OpenForms.Cast<Form>().Where(x => x != f).ToList())
                        abierta.Dispose();
                    f.Dispose();
                }
            });
        }

        /// <summary>
        /// Builds the cash count form for the branch, logged in as the given employee; each test
        /// picks Cajera or Contador.
        /// </summary>
        static frmArqueoCaja2 Arqueo(PgSqlConnection cx, string empleado) => new frmArqueoCaja2(cx, Sucursal, Login(cx, empleado));

        /// <summary>Elige el dia y la caja y carga la liquidacion como lo hace el boton Cargar.</summary>
        static void Cargar(frmArqueoCaja2 f)
        {
            // The day and the cash box must both be set before the load handler runs;
            // ArqueoSinCajaPideLaCaja shows that an empty box gives "Debe seleccionar una Caja".
            C<UltraCalendarCombo>(f, "cmbFechaLiquidacion").Value = Dia;
            C<UltraCombo>(f, "cbxCaja").Value = "CJ0101";
            H(f, "cmdCargarDatos_Click");
        }

        /// <summary>
        /// Payment rows are matched by prefix because the pago text can carry more, as in "CHK
        /// BANCO ATLANTIDA" printed by the cut. First throws when no row matches, which fails the
        /// test at that point.
        /// </summary>
        static UltraGridRow Fila(UltraGrid g, string pago) =>
            g.Rows.Cast<UltraGridRow>().First(r => Convert.ToString(r.Cells["pago"].Value).StartsWith(pago));

        // ---------- Arqueo de caja ----------

        [Fact]
        public void ArqueoAbreConSucursalCuentasDepositosYCajas()
        {
            ConForma(cx => Arqueo(cx, Cajera), (cx, f) =>
            {
                Assert.Equal("SUCURSAL CENTRO", C<Infragistics.Win.Misc.UltraLabel>(f, "lblNombreSucursa").Text);
                var ds = C<Galnelin.CuentasxCobrar.DataSets.dsCajas>(f, "dsCajas1");
                // The active cash box list includes CAJA01, the name of CJ0101 that later appears
                // in the report title.
                Assert.Contains(ds.cajas_activas.Rows.Cast<DataRow>(), r => (string)r["nombre"] == "CAJA01");
                var corte = C<Galnelin.CuentasxCobrar.DataSets.dsCorteCaja>(f, "dsCorteCaja1");
                Assert.Contains(corte.cuentasbancarias.Rows.Cast<DataRow>(), r => (string)r["numerocuenta"] == "11-001-0001");
                // Cajera: sin la pestana de pagos ni Contabilizar, con Guardar Proforma.
                Assert.False(C<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "uTab").Tabs[2].Visible);
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardarProforma").Visible);
            });
        }

        [Fact]
        public void ArqueoCargaLaLiquidacionNuevaDeLaCaja()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                Cargar(f);
                // An empty dialog text shows that loading raised no message.
                Assert.Equal("", Dialogos.Texto);
                Assert.Equal(2300m, D(C<UltraNumericEditor>(f, "txtVentasContado").Value));
                Assert.Equal(300m, D(C<UltraNumericEditor>(f, "txtAbonosCXC").Value));
                // 2588 is ventas 2300 plus abonos 300, less the 12 of egresos; the same 12 is
                // later stored as retencion_bac.
                Assert.Equal(2588m, D(C<UltraNumericEditor>(f, "txtTotalIngresoNeto1").Value));
                UltraGrid pagos = C<UltraGrid>(f, "grPagosLiquidacion");
                Assert.Equal(500m, D(Fila(pagos, "CHK").Cells["monto"].Value));
                Assert.Equal(800m, D(Fila(pagos, "TARJETA").Cells["monto"].Value));
                Assert.Equal(200m, D(C<UltraGrid>(f, "grVales").Rows[0].Cells["monto"].Value));
                // Nine cash detail rows before anything is counted, the same count that the
                // proforma save later writes to detalleefectivoliquidacion.
                Assert.Equal(9, C<UltraGrid>(f, "grdDetalleEfectivo").Rows.Count);
                // Contado: cheque 500 + tarjeta 800 + vale 200 (el efectivo aun no se cuenta).
                Assert.Equal(1500m, D(C<UltraNumericEditor>(f, "txtGranTotalIngresosNetos").Value));
                // A new liquidation can be saved; after a final save this button turns disabled.
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardarPagos").Enabled);
            });
        }

        /// <summary>En el buscador de depositos, elige la transaccion y acepta.</summary>
        static void Elegir(frmBuscarTransaccionDeposito d, int transaccion)
        {
            // Deposits are band 1 children of the bank account rows in band 0. GetRowEnumerator
            // over band 1 walks the child rows of every account, so the transaction is found
            // whichever account holds it.
            UltraGrid g = C<UltraGrid>(d, "grdBancos");
            UltraGridRow fila = g.DisplayLayout.Bands[1].GetRowEnumerator(GridRowType.DataRow).Cast<UltraGridRow>()
                .First(r => Convert.ToInt32(r.Cells["numerotransaccion"].Value) == transaccion);
            // The accept handler runs with the chosen deposit as the active row; First throws if
            // the transaction is not listed.
            g.ActiveRow = fila;
            H(d, "cmdAceptar_Click");
        }

        /// <summary>Cuenta el efectivo: 1,000 en billetes de 500 y 300 en billetes de 100.</summary>
        static void ContarEfectivo(frmArqueoCaja2 f)
        {
            UltraGrid efectivo = C<UltraGrid>(f, "grdDetalleEfectivo");
            // Only the first two rows get amounts, 1000 + 300 = 1300; the other rows keep what
            // loading gave them.
            efectivo.Rows[0].Cells["montodetallado"].Value = 1000m;
            efectivo.Rows[1].Cells["montodetallado"].Value = 300m;
        }

        /// <summary>
        /// Loads the day, counts 1,300 and saves a final liquidation without picking any deposit.
        /// Returns the day's highest id for CJ0101, or 0 through coalesce if nothing was saved.
        /// </summary>
        static int GuardarFinal(PgSqlConnection cx, frmArqueoCaja2 f)
        {
            Cargar(f);
            ContarEfectivo(f);
            H(f, "cmdGuardarPagos_Click");
            return N(cx, "select coalesce(max(idliquidacion), 0) from contabilidad.liquidacion where fechaliquidacion = :p0 and cajaid = 'CJ0101'", Dia);
        }

        [Fact] // por el menu: los paneles sin fijar quedan ocultos y salen de sus pestanas de abajo
        public void ArqueoAbreSusPanelesPorLasPestanas()
        {
            UI(() =>
            {
                Dialogos.Limpiar();
                SinLiquidaciones(Conexion());
                // Opened through the main menu instead of ConForma, so the form sits as an MDI
                // child with its docked panels; disposing principal in finally closes it.
                var principal = new frmPrincipal(Conexion(), Cadena, Sucursal, Login(Conexion(), Contador));
                try
                {
                    principal.Show();
                    // Menu texts are matched exactly, and Single expects exactly one arqueo child
                    // afterwards.
                    principal.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == "Arqueo y Corte")
                        .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Arqueo de Caja").PerformClick();
                    var f = principal.MdiChildren.OfType<frmArqueoCaja2>().Single();
                    Cargar(f);
                    // The auto-hide panel and the bottom tab area are fetched by their field
                    // names; the panel starts hidden even after loading.
                    var panel = C<Control>(f, "_frmArqueoCaja2AutoHideControl");
                    UltraGrid vales = C<UltraGrid>(f, "grVales");
                    Assert.False(panel.Visible);
                    var pestanas = C<Control>(f, "_frmArqueoCaja2UnpinnedTabAreaBottom").Controls.OfType<Button>().ToList();
                    // Six unpinned tabs along the bottom, each a Button.
                    Assert.Equal(6, pestanas.Count);
                    Button pestana = pestanas.Single(b => b.Text == "Vales de Banco");
                    pestana.PerformClick();
                    // Clicking a tab shows the shared auto-hide panel with that tab's grid, here
                    // the vales with the 200 from loading.
                    Assert.True(panel.Visible && vales.Visible);
                    Assert.Equal(200m, D(vales.Rows[0].Cells["monto"].Value));
                    pestanas.Single(b => b.Text == "Notas Credito").PerformClick();   // otra pestana cambia de panel
                    Assert.True(panel.Visible && !vales.Visible && C<UltraGrid>(f, "grNotasCredito").Visible);
                    pestanas.Single(b => b.Text == "Notas Credito").PerformClick();   // la misma lo esconde
                    Assert.False(panel.Visible);
                }
                finally { principal.Dispose(); }
            });
        }

        [Fact]
        public void ArqueoCuentaElEfectivoYLosGastos()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                Cargar(f);
                ContarEfectivo(f);
                UltraGrid pagos = C<UltraGrid>(f, "grPagosLiquidacion");
                // The EFECTIVO payment takes the counted cash, 1000 + 300.
                Assert.Equal(1300m, D(Fila(pagos, "EFECTIVO").Cells["monto"].Value));
                // 2800 = efectivo 1300 + cheque 500 + tarjeta 800 + vale 200.
                Assert.Equal(2800m, D(C<UltraNumericEditor>(f, "txtGranTotalIngresosNetos").Value));
                // 212 = 2800 - 2588.
                Assert.Equal(212m, D(C<UltraNumericEditor>(f, "txtDiferencia").Value));
                C<UltraNumericEditor>(f, "txtGastos").Value = 150m;
                C<UltraNumericEditor>(f, "txtCompras").Value = 50m;
                // Gastos 150 and compras 50 are added into the GAS payment row, 150 + 50 = 200.
                Assert.Equal(200m, D(Fila(pagos, "GAS").Cells["monto"].Value));
                // Egresos 212 = GAS 200 plus the 12 that was already there.
                Assert.Equal(212m, D(C<UltraNumericEditor>(f, "txtEgresos").Value));
                // 2388 = ventas and abonos 2600 less egresos 212.
                Assert.Equal(2388m, D(C<UltraNumericEditor>(f, "txtTotalIngresoNeto1").Value));
                // 412 is 2800 less the new net income of 2388.
                Assert.Equal(412m, D(C<UltraNumericEditor>(f, "txtDiferencia").Value));
            });
        }

        [Fact]
        public void ArqueoAsignaUnDepositoAlPago()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                Cargar(f);
                UltraGrid pagos = C<UltraGrid>(f, "grPagosLiquidacion");
                UltraGridRow cheque = Fila(pagos, "CHK");
                // Set before the click, because clicking the deposito cell opens the search
                // dialog; picking 92020 fills numerotransaccion and clears pendiente.
                Dialogos.Al<frmBuscarTransaccionDeposito>(d => Elegir(d, 92020));
                Clic(pagos, cheque.Cells["deposito"]);
                Assert.Equal(92020, Convert.ToInt32(cheque.Cells["numerotransaccion"].Value));
                Assert.False(Convert.ToBoolean(cheque.Cells["pendiente"].Value));
                // Sin elegir, el pago vuelve a quedar pendiente.
                UltraGridRow tarjeta = Fila(pagos, "TARJETA");
                // Cancelling the search unticks deposito, and the payment is marked pending again.
                Dialogos.Al<frmBuscarTransaccionDeposito>(d => H(d, "cmdCancelar_Click"));
                Clic(pagos, tarjeta.Cells["deposito"]);
                Assert.False(Convert.ToBoolean(tarjeta.Cells["deposito"].Value));
                Assert.True(Convert.ToBoolean(tarjeta.Cells["pendiente"].Value));
            });
        }

        [Fact]
        public void ArqueoGuardaLaLiquidacionFinal()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                Cargar(f);
                ContarEfectivo(f);
                UltraGrid pagos = C<UltraGrid>(f, "grPagosLiquidacion");
                Dialogos.Al<frmBuscarTransaccionDeposito>(d => Elegir(d, 92020));
                // Only the cash payment gets deposit 92020; the other payments stay pending.
                Clic(pagos, Fila(pagos, "EFECTIVO").Cells["deposito"]);
                H(f, "cmdGuardarPagos_Click");
                Assert.Contains("Transaccion Realizada Satisfactoriamente!!!", Dialogos.Texto);
                // The not proforma filter picks the final liquidation, not a proforma for the same
                // box.
                int id = N(cx, "select idliquidacion from contabilidad.liquidacion where fechaliquidacion = :p0 and cajaid = 'CJ0101' and not proforma", Dia);
                Assert.Equal(2588m, D(Escalar(cx, "select totalingresoneto from contabilidad.liquidacion where idliquidacion = :p0", id)));
                // Five payment rows are stored for the liquidation.
                Assert.Equal(5, N(cx, "select count(*) from contabilidad.pagosliquidacion where idliquidacion = :p0", id));
                Assert.Equal(92020, N(cx, "select numerotransaccion from contabilidad.pagosliquidacion where idliquidacion = :p0 and pago = 'EFECTIVO' and deposito", id));
                Assert.Equal(1300m, D(Escalar(cx, "select sum(monto) from contabilidad.detalleefectivoliquidacion where idliquidacion = :p0", id)));
                // The stored retention of 12 is the 12 that separates 2600 from 2588.
                Assert.Equal(12m, D(Escalar(cx, "select retencion_bac from contabilidad.liquidacion where idliquidacion = :p0", id)));
                // Recargada: con las cifras que se guardaron, de solo lectura, y no se guarda dos veces.
                Assert.Equal(id, Convert.ToInt32(C<UltraNumericEditor>(f, "txtIdLiquidacion").Value));
                Assert.Equal(12m, D(C<UltraNumericEditor>(f, "txtEgresos").Value));
                Assert.Equal(2588m, D(C<UltraNumericEditor>(f, "txtTotalIngresoNeto1").Value));
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardarPagos").Enabled);
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdImprimir").Enabled);
                // A second click must not insert another liquidation; the refusal shows as the end
                // of the dialog text.
                H(f, "cmdGuardarPagos_Click");
                Assert.EndsWith("No se puede Guardar!!!", Dialogos.Texto);
            });
        }

        [Fact]
        public void ArqueoNoGuardaUnPagoNegativo()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                Cargar(f);
                // A negative card amount makes the save stop before anything is written, so the
                // day has no liquidation at all.
                Fila(C<UltraGrid>(f, "grPagosLiquidacion"), "TARJETA").Cells["monto"].Value = -5m;
                H(f, "cmdGuardarPagos_Click");
                Assert.Contains("monto menor a cero", Dialogos.Texto);
                Assert.Equal(0, N(cx, "select count(*) from contabilidad.liquidacion where fechaliquidacion = :p0", Dia));
            });
        }

        [Fact]
        public void ArqueoGuardaLaProformaDeLaCajera()
        {
            ConForma(cx => Arqueo(cx, Cajera), (cx, f) =>
            {
                Cargar(f);
                ContarEfectivo(f);
                H(f, "cmdGuardarProforma_Click");
                Assert.Contains("¡Transacción Realizada Satisfactoriamente!", Dialogos.Texto);
                // The proforma row is told apart from final ones by the proforma flag, and it
                // records the cajera's code.
                int id = N(cx, "select idliquidacion from contabilidad.liquidacion where fechaliquidacion = :p0 and cajaid = 'CJ0101' and proforma and cod_emp_proforma = '0001'", Dia);
                // Saving the proforma links vale 92010 to it.
                Assert.Equal(id, N(cx, "select idliquidacion from contabilidad.vales where numerotransaccion = 92010"));
                // All nine cash rows are stored, whether they were counted or not.
                Assert.Equal(9, N(cx, "select count(*) from contabilidad.detalleefectivoliquidacion where idliquidacion = :p0", id));
                // Saving the same proforma again only shows a message.
                H(f, "cmdGuardarProforma_Click");
                Assert.EndsWith("Esta Liquidación Proforma ya está Guardada.", Dialogos.Texto);
            });
        }

        [Fact]
        public void ArqueoLiberaElChequePendienteConUnDeposito()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                // The final save picked no deposit, so the cheque appears in the pending grid.
                int id = GuardarFinal(cx, f);
                UltraGrid pendientes = C<UltraGrid>(f, "grdPendientes");
                UltraGridRow cheque = pendientes.Rows.Cast<UltraGridRow>().First(r => Convert.ToString(r.Cells["pago"].Value).StartsWith("CHK"));
                Dialogos.Al<frmBuscarTransaccionDeposito>(d => Elegir(d, 92020));
                Clic(pendientes, cheque.Cells["deposito"]);
                H(f, "cmdGuardarPendientes_Click");
                Assert.EndsWith("Transaccion Realizada Satisfactoriamente!!!", Dialogos.Texto);
                // The cheque now carries 92020 and is no longer pending.
                Assert.Equal(92020, N(cx, "select numerotransaccion from contabilidad.pagosliquidacion where idliquidacion = :p0 and pago like 'CHK%' and deposito and not pendiente", id));
                // Releasing a pending payment leaves the totals as they were: still 2588, with
                // egresos 12.
                Assert.Equal(2588m, D(Escalar(cx, "select totalingresoneto from contabilidad.liquidacion where idliquidacion = :p0 and egresos = 12", id)));
                // The released cheque leaves the pending grid.
                Assert.DoesNotContain(pendientes.Rows.Cast<UltraGridRow>(), r => Convert.ToString(r.Cells["pago"].Value).StartsWith("CHK"));
            });
        }

        [Fact]
        public void ArqueoDeshaceLaLiquidacionSiNoEstaContabilizada()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                int id = GuardarFinal(cx, f);
                // The flag is set directly in the table to reach the refusal branch, then reset so
                // that the undo can run.
                Escalar(cx, "update contabilidad.liquidacion set contabilizada = true where idliquidacion = :p0", id);
                H(f, "cmdDesHacerTodo_Click");
                Assert.EndsWith("No se puede deshacer la liquidación ya que esta fue contabilizada!!!", Dialogos.Texto);
                Escalar(cx, "update contabilidad.liquidacion set contabilizada = false where idliquidacion = :p0", id);
                H(f, "cmdDesHacerTodo_Click");
                Assert.EndsWith("Operación realizada satisfactoriamente!!!", Dialogos.Texto);
                Assert.Equal(0, N(cx, "select count(*) from contabilidad.liquidacion where idliquidacion = :p0", id));
                Assert.Equal(0, N(cx, "select count(*) from contabilidad.pagosliquidacion where idliquidacion = :p0", id));
                // The form resets its id to 0, so a third undo reports that there is no
                // liquidation.
                Assert.Equal(0, Convert.ToInt32(C<UltraNumericEditor>(f, "txtIdLiquidacion").Value));
                H(f, "cmdDesHacerTodo_Click");
                Assert.EndsWith("No existe liquidacion!!!!!", Dialogos.Texto);
            });
        }

        [Fact]
        public void ArqueoContabilizaElDiaCuandoTodasLasCajasEstanLiquidadas()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                Cargar(f);
                // Before any save, CJ0101 itself is not liquidated, so the day cannot be posted.
                H(f, "cmdContabilizarDia_Click");
                Assert.Equal("¡No se puede Contabilizar día! Hay Caja(s) Pendiente de Liquidar.", Dialogos.Texto);
                int id = GuardarFinal(cx, f);
                // Adds a bare liquidation for every other active cash box of branch 01, so that no
                // box is left pending.
                Escalar(cx, @"insert into contabilidad.liquidacion (fecha, fechaliquidacion, sucursal, cajaid)
                              select :p0, :p0, '01', c.cajaid from public.caja c where c.sucursal = '01' and c.activa and c.cajaid <> 'CJ0101'", Dia);
                H(f, "cmdContabilizarDia_Click");
                // Posting records the auditing employee, here Contador 0002, and opens the sales
                // journal form.
                Assert.Equal("0002", Escalar(cx, "select cod_emp_audito from contabilidad.liquidacion where idliquidacion = :p0", id));
                Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is frmPartidaDeVentasNew);
                Escalar(cx, "update contabilidad.liquidacion set contabilizada = true where idliquidacion = :p0", id);
                // Once the liquidation is marked contabilizada, another click only reports it.
                H(f, "cmdContabilizarDia_Click");
                Assert.EndsWith("¡Liquidacion Contabilizada!", Dialogos.Texto);
            });
        }

        [Fact]
        public void ArqueoImprimeLaLiquidacionDeLaCaja()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                GuardarFinal(cx, f);
                H(f, "cmdImprimir_Click");
                // The print button opens the report options form, and its view button opens the
                // report viewer; ConForma disposes both.
                frmOpcionReporteArqueoCaja opcion = Application.OpenForms.OfType<frmOpcionReporteArqueoCaja>().Single();
                H(opcion, "cmdVerReporte_Click");
                Galnelin.Reportes.frmReporteador visor = Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().Single();
                // DocumentText is the report's page text as the viewer shows it, with the controls
                // of one section joined by " | ".
                string texto = C<GrapeCity.ActiveReports.Viewer.Win.Viewer>(visor, "viewer1").DocumentText;
                // The title is checked on the report's own label control, not in the printed text.
                Assert.Contains("Reporte de Liquidación Caja: CAJA01", C<GrapeCity.ActiveReports.SectionReportModel.Label>(
                    C<GrapeCity.ActiveReports.Viewer.Win.Viewer>(visor, "viewer1").Document.Report, "lblReporteDescripcion").Text);
                Assert.Contains("VENTAS CONTADO", texto);
                Assert.Contains("5550001", texto);
                Assert.Contains("2,588.00", texto);
                // Label and amount joined by " | " means that both were printed in one section.
                Assert.Contains("RETENCION ISV BAC | 12.00", texto);
            });
        }

        [Fact]
        public void ArqueoAbreElPosteoDeDepositos()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                Cargar(f);
                // Deposit 92100 is added after loading, at place 01 on the day; being above 92020,
                // it is deleted by SinLiquidaciones in the next test.
                Escalar(cx, @"insert into public.b_depositos (numerotransaccion, numerodocumento, numerocuenta, codigobanco, fecha, lugar, monto, estado)
                              values (92100, 'D-92100', '11-001-0001', 1, :p0, '01', 700, 1)", Dia);
                H(f, "cmdPostearDepositos_Click");
                Assert.Contains("frmPosteoDepositos", Dialogos.Texto);
                // After the handler, the account detail lists the new deposit.
                Assert.Contains(C<Galnelin.CuentasxCobrar.DataSets.dsCorteCaja>(f, "dsCorteCaja1").detallecuentas.Rows.Cast<DataRow>(),
                    r => (int)r["numerotransaccion"] == 92100);
            });
        }

        [Fact]
        public void BuscadorPosteaUnDepositoNuevoYLoDejaElegir()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                Cargar(f);
                UltraGrid pagos = C<UltraGrid>(f, "grPagosLiquidacion");
                UltraGridRow tarjeta = Fila(pagos, "TARJETA");
                // Corre despues del turno del temporizador de Dialogos, para que los mensajes del posteo se contesten.
                Dialogos.Al<frmBuscarTransaccionDeposito>(d => d.BeginInvoke((Action)(() =>
                {
                    UltraGrid g = C<UltraGrid>(d, "grdBancos");
                    // The new deposit is added as a child of the active account row, 11-001-0001.
                    g.ActiveRow = g.Rows.Cast<UltraGridRow>().First(r => (string)r.Cells["numerocuenta"].Value == "11-001-0001");
                    UltraGridRow nueva = g.DisplayLayout.Bands[1].AddNew();
                    nueva.Cells["fecha"].Value = Dia;
                    nueva.Cells["monto"].Value = 800m;
                    // Update commits the new row to the grid's data before the transaction number
                    // is looked up.
                    nueva.Update();
                    // The new deposit's number is read back as the day's highest deposit of 800
                    // and then chosen like any other.
                    Elegir(d, N(cx, "select max(numerotransaccion) from public.b_depositos where monto = 800 and fecha = :p0", Dia));
                })));
                Clic(pagos, tarjeta.Cells["deposito"]);
                Assert.Contains("Deposito Posteado Satisfactoriamente!!!!", Dialogos.Texto);
                int nuevo = Convert.ToInt32(tarjeta.Cells["numerotransaccion"].Value);
                // The card payment now holds the posted deposit's number, and the stored deposit
                // has the amount typed in.
                Assert.True(nuevo > 0);
                Assert.Equal(800m, D(Escalar(cx, "select monto from public.b_depositos where numerotransaccion = :p0", nuevo)));
            });
        }

        // ---------- Corte de caja de la sucursal ----------

        static frmCorteDeCaja Corte(PgSqlConnection cx) => new frmCorteDeCaja(cx, Sucursal);

        /// <summary>
        /// Only the day is chosen; the cut covers the whole branch and has no cash box.
        /// </summary>
        static void CargarCorte(frmCorteDeCaja f)
        {
            C<UltraCalendarCombo>(f, "cmbFechaLiquidacion").Value = Dia;
            H(f, "cmdCargarLiquidacion_Click");
        }

        /// <summary>Cuenta 1,300 de efectivo y anota 100 de gastos (el corte no guarda pagos en cero).</summary>
        static void ContarCorte(frmCorteDeCaja f)
        {
            // The total cell of row 0 takes the whole 1,300 directly instead of a count of notes.
            C<UltraGrid>(f, "grDesgloseEfectivo").Rows[0].Cells["total"].Value = 1300m;
            C<UltraNumericEditor>(f, "txtGastos").Value = 100m;
        }

        /// <summary>
        /// Branch cut liquidations have no cajaid, which is how the query tells them apart from the
        /// liquidations of CJ0101.
        /// </summary>
        static int GuardarCorte(PgSqlConnection cx, frmCorteDeCaja f)
        {
            CargarCorte(f);
            ContarCorte(f);
            H(f, "cmdProcesadorDocumentos_Click");
            return N(cx, "select coalesce(max(idliquidacion), 0) from contabilidad.liquidacion where fechaliquidacion = :p0 and cajaid is null", Dia);
        }

        [Fact]
        public void CorteAbreConSucursalEfectivoYCuentas()
        {
            ConForma(Corte, (cx, f) =>
            {
                Assert.Equal("SUCURSAL CENTRO", C<Infragistics.Win.Misc.UltraLabel>(f, "lblNombreTienda").Text);
                UltraGrid efectivo = C<UltraGrid>(f, "grDesgloseEfectivo");
                Assert.Equal(9, efectivo.Rows.Count);
                Assert.Equal("BILLETES DE 500", efectivo.Rows[0].Cells["descripcion"].Value);
                Assert.Contains(C<Galnelin.CuentasxCobrar.DataSets.dsCorteCaja>(f, "dsCorteCaja1").cuentasbancarias.Rows.Cast<DataRow>(),
                    r => (string)r["numerocuenta"] == "11-001-0001");
            });
        }

        [Fact]
        public void CorteCargaElDiaYCuadraElEfectivo()
        {
            ConForma(Corte, (cx, f) =>
            {
                CargarCorte(f);
                Assert.Equal(2300m, D(C<UltraNumericEditor>(f, "txtVentas").Value));
                Assert.Equal(300m, D(C<UltraNumericEditor>(f, "txtAbonos").Value));
                // The card 800 and the vale 200 come from the day's data; the vale shows in two
                // grids.
                Assert.Equal(800m, D(C<UltraGrid>(f, "grTarjetas").Rows[0].Cells["total"].Value));
                Assert.Equal(200m, D(C<UltraGrid>(f, "grdVales").Rows[0].Cells["total"].Value));
                Assert.Equal(200m, D(C<UltraGrid>(f, "grVales").Rows[0].Cells["monto"].Value));
                // Deposit 92020 is already listed in the account detail after loading.
                Assert.Contains(C<Galnelin.CuentasxCobrar.DataSets.dsCorteCaja>(f, "dsCorteCaja1").detallecuentas.Rows.Cast<DataRow>(),
                    r => (int)r["numerotransaccion"] == 92020);
                ContarCorte(f);
                UltraGrid pagos = C<UltraGrid>(f, "grPagosLiquidacion");
                Assert.Equal(1300m, D(Fila(pagos, "EFECTIVO").Cells["monto"].Value));
                Assert.Equal(100m, D(Fila(pagos, "GAS").Cells["monto"].Value));
                // Columna 1: ventas + abonos - cheques (2,600 - 500); columna 2: efectivo + tarjetas + vales + gastos.
                Assert.Equal(2100m, D(C<UltraNumericEditor>(f, "txtTotalColumna1").Value));
                // 2400 = efectivo 1300 + tarjeta 800 + vale 200 + gastos 100.
                Assert.Equal(2400m, D(C<UltraNumericEditor>(f, "txtTotalColumna2").Value));
                // 300 = 2400 - 2100.
                Assert.Equal(300m, D(C<UltraNumericEditor>(f, "txttotaldiferencia").Value));
            });
        }

        [Fact]
        public void CorteAsignaUnDepositoYGuardaLaLiquidacion()
        {
            ConForma(Corte, (cx, f) =>
            {
                CargarCorte(f);
                // Saving before any cash is counted is refused with a message about the cash
                // detail.
                H(f, "cmdProcesadorDocumentos_Click");
                Assert.Equal("Revise el cuadro del detalle del efectivo!", Dialogos.Texto);
                ContarCorte(f);
                // Una denominacion borrada cuenta como cero.
                C<UltraGrid>(f, "grDesgloseEfectivo").Rows[1].Cells["total"].Value = DBNull.Value;
                UltraGrid pagos = C<UltraGrid>(f, "grPagosLiquidacion");
                Dialogos.Al<frmBuscarTransaccionDeposito>(d => Elegir(d, 92020));
                Clic(pagos, Fila(pagos, "EFECTIVO").Cells["deposito"]);
                Assert.Equal(92020, Convert.ToInt32(Fila(pagos, "EFECTIVO").Cells["numerotransaccion"].Value));
                H(f, "cmdProcesadorDocumentos_Click");
                Assert.EndsWith("Transaccion Realizada Satisfactoriamente!!!", Dialogos.Texto);
                int id = N(cx, "select idliquidacion from contabilidad.liquidacion where fechaliquidacion = :p0 and cajaid is null", Dia);
                // After the save the form shows the new id.
                Assert.Equal(id, Convert.ToInt32(C<UltraNumericEditor>(f, "txtIdLiquidacion").Value));
                Assert.Equal(92020, N(cx, "select numerotransaccion from contabilidad.pagosliquidacion where idliquidacion = :p0 and pago = 'EFECTIVO' and deposito", id));
                Assert.Equal(2300m, D(Escalar(cx, "select ventascontado from contabilidad.liquidaciondetalle where idliquidacion = :p0", id)));
                // The cash total is still 1300 after row 1 was cleared, so the cleared cell added
                // nothing.
                Assert.Equal(1300m, D(Escalar(cx, "select sum(monto) from contabilidad.detalleefectivoliquidacion where idliquidacion = :p0", id)));
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdImprimir").Enabled);
            });
        }

        [Fact]
        public void CorteNoGuardaUnPagoEnCero()
        {
            ConForma(Corte, (cx, f) =>
            {
                CargarCorte(f);
                // Only the cash is counted and gastos stay at zero, so the GAS payment is zero and
                // the save stops.
                C<UltraGrid>(f, "grDesgloseEfectivo").Rows[0].Cells["total"].Value = 1300m;
                H(f, "cmdProcesadorDocumentos_Click");
                Assert.Contains("monto en cero", Dialogos.Texto);
                Assert.Equal(0, N(cx, "select count(*) from contabilidad.liquidacion where fechaliquidacion = :p0", Dia));
            });
        }

        [Fact]
        public void CorteLiberaElPendienteYDeshaceLaLiquidacion()
        {
            ConForma(Corte, (cx, f) =>
            {
                int id = GuardarCorte(cx, f);
                UltraGrid pendientes = C<UltraGrid>(f, "grdDocumentosRealizar");
                // After the cut is saved, the cheque is among the documents still to be done.
                UltraGridRow cheque = pendientes.Rows.Cast<UltraGridRow>().First(r => Convert.ToString(r.Cells["pago"].Value).StartsWith("CHK"));
                Dialogos.Al<frmBuscarTransaccionDeposito>(d => Elegir(d, 92020));
                Clic(pendientes, cheque.Cells["deposito"]);
                H(f, "cmdGuardarPendientes_Click");
                Assert.Equal(92020, N(cx, "select numerotransaccion from contabilidad.pagosliquidacion where idliquidacion = :p0 and pago like 'CHK%' and deposito and not pendiente", id));
                // The 100 of gastos is stored as gastosycompras in the liquidation detail.
                Assert.Equal(100m, D(Escalar(cx, "select gastosycompras from contabilidad.liquidaciondetalle where idliquidacion = :p0", id)));
                // ultraButton1 undoes the cut; the liquidation and its cash detail rows are
                // deleted.
                H(f, "ultraButton1_Click");
                Assert.EndsWith("OPeracion realizada satisfactoriamente!!!", Dialogos.Texto);
                Assert.Equal(0, N(cx, "select count(*) from contabilidad.liquidacion where idliquidacion = :p0", id));
                Assert.Equal(0, N(cx, "select count(*) from contabilidad.detalleefectivoliquidacion where idliquidacion = :p0", id));
            });
        }

        [Fact]
        public void CorteImprimeLasDosLiquidaciones()
        {
            ConForma(Corte, (cx, f) =>
            {
                GuardarCorte(cx, f);
                H(f, "cmdImprimir_Click");
                string[] textos = Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>()
                    .Select(v => C<GrapeCity.ActiveReports.Viewer.Win.Viewer>(v, "viewer1").DocumentText).ToArray();
                // The print button opens two viewers, one for each report.
                Assert.Equal(2, textos.Length);
                Assert.Contains(textos, t => t.Contains("LIQUIDACION DE CAJA") && t.Contains("CHK BANCO ATLANTIDA") && t.Contains("2,300.00"));
                Assert.Contains(textos, t => t.Contains("VENTAS CONTADO") && t.Contains("DIFERENCIA") && t.Contains("CHK BANCO ATLANTIDA"));
            });
        }

        [Fact]
        public void CorteContabilizaElDiaYAbreElPosteoDeDepositos()
        {
            ConForma(Corte, (cx, f) =>
            {
                int id = GuardarCorte(cx, f);
                // Posting becomes available once the cut is saved.
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdContabilizarDia").Enabled);
                H(f, "cmdContabilizarDia_Click");
                Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is frmPartidaDeVentasNew);
                Escalar(cx, "update contabilidad.liquidacion set contabilizada = true where idliquidacion = :p0", id);
                H(f, "cmdContabilizarDia_Click");
                // With the liquidation marked contabilizada, the button only reports it.
                Assert.EndsWith("Liquidacion Contabilizada!!!", Dialogos.Texto);
                H(f, "cmdPostearDeposito_Click");
                Assert.EndsWith("frmPosteoDepositos", Dialogos.Texto);
            });
        }

        // ---------- Vale, canje y recibos ----------

        [Fact]
        public void ValeDeBancoImprimeSusDatos()
        {
            UI(() =>
            {
                PgSqlConnection cx = Conexion();
                // The report is built straight from vale 92010 and run without a viewer;
                // Document.Text joins all its pages.
                rptVales vale = new rptVales(92010, cx);
                vale.Run();
                string texto = vale.Document.Text;
                Assert.Contains("MARIA LOPEZ", texto);
                Assert.Contains("200", texto);
                // The word NULO must not appear for this vale.
                Assert.DoesNotContain("NULO", texto);
            });
        }

        [Fact]
        public void ReimprimeElCanjeDePremio()
        {
            UI(() =>
            {
                Dialogos.Limpiar();
                PgSqlConnection cx = Conexion();
                // A new canje is inserted on every run, and its id is taken from returning.
                int canje = N(cx, @"insert into lealtad_premios.canjes (clienteid, premio, puntos, sucursal) values (null, 'GORRA', 150, '01')
                                    returning canjeid");
                using (frmReimprimirCanje f = new frmReimprimirCanje(cx, Sucursal, "CJ0101", "CAJ01"))
                {
                    f.Show();
                    C<UltraTextEditor>(f, "txtCanjeId").Text = "";
                    // An empty canje id opens no viewer.
                    H(f, "cmdReimprimirCanje_Click");
                    Assert.Empty(Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>());
                    C<UltraTextEditor>(f, "txtCanjeId").Text = canje.ToString();
                    H(f, "cmdReimprimirCanje_Click");
                    Galnelin.Reportes.frmReporteador visor = Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().Single();
                    string texto = C<GrapeCity.ActiveReports.Viewer.Win.Viewer>(visor, "viewer1").DocumentText;
                    Assert.Contains("GORRA", texto);
                    // The cash box given to the form is printed on the canje.
                    Assert.Contains("CJ0101", texto);
                    // Disposed here, since this test does not go through ConForma.
                    visor.Dispose();
                }
            });
        }

        [Fact]
        public void RecuperaUnReciboDeClienteDeCredito()
        {
            UI(() =>
            {
                PgSqlConnection cx = Conexion();
                // Inserted only when missing, so reruns reuse the same receipt.
                Escalar(cx, @"insert into public.recibos (numerorecibo, sucursal, fechaemision, cuentacredito, nombrecliente, monto, pendiente)
                              select 'R-92099', '01', :p0, 'CC-1', 'CLIENTE RECIBO', 125.50, true
                              where not exists (select 1 from public.recibos where numerorecibo = 'R-92099')", Dia);
                var recibo = new Galnelin.CuentasxCobrar.Clases.Recibos(cx);
                recibo.RecuperarDatosRecibo("R-92099", "01");
                Assert.True(recibo.RECUPERADO);
                Assert.Equal(125.50m, recibo.MONTO);
                Assert.Equal("CLIENTE RECIBO", recibo.NOMBRE);
                Assert.False(string.IsNullOrEmpty(recibo.MONTOENLETRAS));
                // A receipt number that does not exist turns RECUPERADO back to false on the same
                // object.
                recibo.RecuperarDatosRecibo("NO-EXISTE", "01");
                Assert.False(recibo.RECUPERADO);
            });
        }

        [Fact]
        public void ReciboDeDeduccionesSeGuardaYSeImprimeOriginalYCopia()
        {
            UI(() =>
            {
                Dialogos.Limpiar();
                PgSqlConnection cx = Conexion();
                // A 500 loan for employee 0001 with its whole balance still open.
                int deduccion = N(cx, @"insert into planilla.deducciones (tipodeduccion, montototal, codigoempleado, fechaotorgado, sucursal, concepto, saldo)
                                        values (1, 500, '0001', :p0, '01', 'PRESTAMO', 500) returning iddeduccion", Dia);
                // The table has the two columns the receipt detail is filled from: deduction id
                // and payment.
                DataTable dt = new DataTable();
                dt.Columns.Add("iddeduccion", typeof(int));
                dt.Columns.Add("abono", typeof(decimal));
                dt.Rows.Add(deduccion, 120m);
                using (Form padre = new Form())
                using (UltraGrid g = new UltraGrid())
                {
                    // The grid sits on a shown form before binding, and the same form is passed as
                    // the parent when printing.
                    padre.Controls.Add(g);
                    padre.Show();
                    g.DataSource = dt;
                    var recibo = new Galnelin.CuentasxCobrar.Clases.ReciboDeducciones(cx);
                    recibo.GenerarNumeroRecibo("01");
                    // The header amount of 120 matches the single detail row.
                    recibo.LlenarEncabezadoRecibo(Dia, "01", 120m, "CAJ01", 2, "ABONO A PRESTAMO");
                    recibo.LlenarDetalleRecibo(g);
                    recibo.SalvarBaseDatos();
                    // 500 - 120 = 380.
                    Assert.Equal(380m, D(Escalar(cx, "select saldo from planilla.deducciones where iddeduccion = :p0", deduccion)));
                    Assert.Equal(120m, D(Escalar(cx, "select monto from planilla.recibos_deducciones where numerorecibo = :p0", recibo.sNumeroRecibo)));
                    // Printing opens one viewer for the original and one for the copy.
                    recibo.ImprimirRecibo(padre);
                    var copias = Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>()
                        .Select(v => C<GrapeCity.ActiveReports.Viewer.Win.Viewer>(v, "viewer1").DocumentText).ToList();
                    Assert.Equal(2, copias.Count);
                    Assert.Contains(copias, t => t.Contains("ORIGINAL"));
                    // The copy must not also say ORIGINAL.
                    Assert.Contains(copias, t => t.Contains("COPIA") && !t.Contains("ORIGINAL"));
                    // The viewers are disposed here; the using blocks only cover the parent form
                    // and the grid.
                    foreach (Form v in Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList()) v.Dispose();
                }
            });
        }

        [Fact]
        public void ReimpresionDeComisionBuscaLaNotaDeCredito()
        {
            UI(() =>
            {
                Dialogos.Limpiar();
                PgSqlConnection cx = Conexion();
                // Inserted only when missing, so reruns find the same credit note.
                Escalar(cx, @"insert into public.notascredito (numeronota, sucursal, fechaemision, monto, cajaid)
                              select 'NC-92030', '01', :p0, 75, 'CJ0101' where not exists (select 1 from public.notascredito where numeronota = 'NC-92030')", Dia);
                using (frmReimprimirComision f = new frmReimprimirComision(cx))
                {
                    f.Show();
                    C<UltraTextEditor>(f, "txtnumero").Text = "NC-00000";
                    H(f, "ultraButton1_Click");
                    // A number not found in notascredito gives the message and leaves
                    // NotaCreditoDigitada null.
                    Assert.Contains("Parece que el numero de Nota de Crédito ingresado no es Correcto!", Dialogos.Texto);
                    Assert.Null(f.NotaCreditoDigitada);
                    C<UltraTextEditor>(f, "txtnumero").Text = "NC-92030";
                    H(f, "ultraButton1_Click");
                    // A valid number closes the form with OK and exposes the number and its amount
                    // of 75.
                    Assert.Equal(DialogResult.OK, f.DialogResult);
                    Assert.Equal("NC-92030", f.NumeroNotaCreditoDigitada);
                    Assert.Equal(75m, f.NotaCreditoDigitada.Monto);
                }
            });
        }

        [Fact]
        public void ArqueoSinCajaPideLaCaja()
        {
            ConForma(cx => Arqueo(cx, Contador), (cx, f) =>
            {
                // Clearing the box text leaves no cash box chosen before the load.
                C<UltraCombo>(f, "cbxCaja").Text = "";
                H(f, "cmdCargarDatos_Click");
                Assert.Equal("Debe seleccionar una Caja", Dialogos.Texto);
            });
        }
    }
}
