/*
 * UI integration tests drive the reimbursement, purchase-auxiliary, authorized-payment, expense
 * and payment-query forms inside Entorno.UI, then check what they wrote with scalar queries
 * through Valor. Forms are opened either directly or from the main window's "Reembolsos y Egresos"
 * menu. Private handlers and fields are reached by their names through Entorno.Invocar and
 * Entorno.Campo. Each modal dialog is answered by a callback registered beforehand with
 * Dialogos.Al, and the text the forms showed is read back from Dialogos.Texto. Shared helpers
 * build the common starting states: a reimbursement with one purchase, the purchase auxiliary, and
 * today's payment query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Galnelin.CuentasxCobrar.ModuloReembolso;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using static Galnelin.CuentasxCobrar.Tests.Entorno;

namespace Galnelin.CuentasxCobrar.Tests
{
    /// <summary>Reembolsos, compras de un reembolso, auxiliar de compras, pagos autorizados y egresos.</summary>
    public class ReembolsosYEgresosTests
    {
        /// <summary>
        /// Shared empty arguments for handlers invoked by name whose event data is not read.
        /// </summary>
        static readonly EventArgs Nada = EventArgs.Empty;

        /// <summary>Llena el dialogo de una compra (proveedor P002, subtotal gravado) y lo acepta.</summary>
        static void CompraDe(decimal subtotal, string documento)
        {
            // The callback fills the fields as text or values and accepts through the form's own
            // handler, so the caller receives the purchase exactly as cmdAceptar_Click builds it.
            Dialogos.Al<frmReembolsoAuxiliarPosteoConCXP>(d =>
            {
                d.txtCodigoProveedor.Text = "P002";
                d.txtNumeroDocumentoMask.Text = documento;
                d.cmbTipoDocumento.Text = "FACTURA";
                d.txtSubTotal_15.Value = subtotal;
                Entorno.Invocar(d, "cmdAceptar_Click", d, Nada);
            });
        }

        /// <summary>
        /// Returns an unsaved frmPosteoReembolso for 115 with one purchase of 100. 115 is that
        /// subtotal plus the 15% ISV the single-purchase test checks, where 1000 gives 150. The
        /// amounts must match, or the journal entry would not balance.
        /// </summary>
        static frmPosteoReembolso ReembolsoConUnaCompra(string beneficiario)
        {
            var f = Abrir(new frmPosteoReembolso(Entorno.Conexion(), Entorno.Sucursal));
            Entorno.Campo<UltraCombo>(f, "cmbSucursal").Value = Entorno.Sucursal;
            Entorno.Campo<UltraCombo>(f, "cmbCajero").Value = "CAJ01";
            Entorno.Campo<Control>(f, "txtbeneficiario").Text = beneficiario;
            Entorno.Campo<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(f, "txtMonto").Value = 115m;
            // Setting Value in code raises no Validating event, so the handler is called directly
            // to run the form's reaction to a new amount.
            Entorno.Invocar(f, "txtMonto_Validating", f, new CancelEventArgs());
            // The purchase callback has to be in place before the next line opens the dialog.
            CompraDe(100m, "000-001-01-00000501");
            // Adds the purchase to the detail grid through the gastos control, which opens the
            // dialog registered just above.
            Entorno.Campo<cDetalleGastosCompras>(f, "cDetalleGastosCompras1").cmdAgregarNuevo_Click(f, Nada);
            return f;
        }

        [Fact]
        public void PosteoDeReembolso_ArmaLaPartidaYGuardaConSuCompra()
        {
            Entorno.UI(() =>
            {
                // The first test here that saves a reimbursement.
                var f = ReembolsoConUnaCompra("Juan Caja Chica");
                var partida = Entorno.Campo<cPartida_Detalle>(f, "cPartida_Detalle1");
                // Dialogos.Texto is passed as the failure message, so a failing run shows what the
                // form reported.
                Assert.True(partida.TotalesDetallePartidaCuadran(), Dialogos.Texto);
                Assert.StartsWith("Reembolso de", Entorno.Campo<Control>(f, "txtConcepto").Text);

                Entorno.Invocar(f, "cmdGuardar_Click", f, Nada);
                Assert.Contains("Se creó el Reembolso No.", Dialogos.Texto);
                // The row is found by its beneficiary, which keeps this test's reimbursement apart
                // from those of other tests.
                object id = Valor("select reembolsoid from contabilidad.reembolso_cheque where beneficiario = 'Juan Caja Chica'");
                Assert.NotNull(id);
                // The stored montocompra is the 100 subtotal, not the 115 paid, so the tax is not
                // kept in that column.
                Assert.Equal(100m, Valor("select montocompra from contabilidad.reembolso_detalle_cheque where reembolsoid = :p0", id));
                // Debits and credits of the saved entry are summed through its numeropartida;
                // equal sums show the saved entry is balanced, not just the grid before saving.
                Assert.Equal(Valor("select sum(debe) from contabilidad.partidadetalle d join contabilidad.reembolso_cheque r on r.numeropartida = d.numeropartida where r.reembolsoid = :p0", id),
                             Valor("select sum(haber) from contabilidad.partidadetalle d join contabilidad.reembolso_cheque r on r.numeropartida = d.numeropartida where r.reembolsoid = :p0", id));
                // Saving leaves report viewers open; closing them keeps later lookups of the last
                // frmReporteador pointed at their own report.
                Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList().ForEach(r => r.Close());
                f.Close();
            });
        }

        [Fact]
        public void PosteoDeReembolso_SinMontoNoSeGuarda()
        {
            Entorno.UI(() =>
            {
                // A fresh form with nothing entered, used to see the order in which ValidarDatos
                // checks its fields.
                var f = Abrir(new frmPosteoReembolso(Entorno.Conexion(), Entorno.Sucursal));
                // ValidarDatos returns false and reports the missing beneficiary first.
                Assert.False((bool)Entorno.Invocar(f, "ValidarDatos"));
                Assert.Contains("Debe ingresar a nombre del beneficiario", Dialogos.Texto);
                Entorno.Campo<Control>(f, "txtbeneficiario").Text = "Ana";
                // With only the beneficiary filled in, validation moves on and fails on the
                // amount, which must be greater than zero.
                Assert.False((bool)Entorno.Invocar(f, "ValidarDatos"));
                Assert.Contains("mayor a cero", Dialogos.Texto);
                f.Close();
            });
        }

        [Fact]
        public void ReembolsoGuardado_SeCargaModificaAuditaImprimeYAnula()
        {
            Entorno.UI(() =>
            {
                // The reimbursement is saved and its form closed, so everything after this line
                // goes through what was stored.
                var f = ReembolsoConUnaCompra("Pedro Fondo");
                Entorno.Invocar(f, "cmdGuardar_Click", f, Nada);
                f.Close();
                // Both ids come from the same row; reembolsoid reopens the form, and
                // id_reembolso_modulo is only checked to be positive at the end.
                int modulo = Convert.ToInt32(Valor("select id_reembolso_modulo from contabilidad.reembolso_cheque where beneficiario = 'Pedro Fondo'"));
                int cheque = Convert.ToInt32(Valor("select reembolsoid from contabilidad.reembolso_cheque where beneficiario = 'Pedro Fondo'"));

                // Edit mode with the stored id must load the saved amount and its single purchase
                // back into the controls.
                var e = Abrir(new frmPosteoReembolso(Entorno.Conexion(), Entorno.Sucursal, cheque, frmPosteoReembolso.ComportamientoPosteoReembolso.Edicion));
                Assert.Equal(115m, Entorno.Campo<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(e, "txtMonto").Value);
                Assert.Equal(1, Entorno.Campo<cDetalleGastosCompras>(e, "cDetalleGastosCompras1").grdDetalle.Rows.Count);

                Entorno.Campo<Control>(e, "txtbeneficiario").Text = "Pedro Fondo Modificado";
                // Only the beneficiary changes before saving the edit.
                Entorno.Invocar(e, "cmdModificar_Click", e, Nada);
                Assert.Equal("Pedro Fondo Modificado", Valor("select beneficiario from contabilidad.reembolso_cheque where reembolsoid = :p0", cheque));
                // Editing must not write the purchase detail twice. The count is compared with 1L
                // because count(*) comes back as a 64-bit integer, and an int 1 would not equal it
                // as an object.
                Assert.Equal(1L, Valor("select count(*) from contabilidad.reembolso_detalle_cheque where reembolsoid = :p0", cheque));
                Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList().ForEach(v => v.Close());
                // The form is opened again after the edit so auditing works on a freshly loaded
                // record.
                e = Abrir(new frmPosteoReembolso(Entorno.Conexion(), Entorno.Sucursal, cheque, frmPosteoReembolso.ComportamientoPosteoReembolso.Edicion));

                Entorno.Invocar(e, "cmdAuditar_Click", e, Nada);
                // Auditing and unauditing each write the auditado flag at once, so the column
                // flips to true and then back to false.
                Assert.Equal(true, Valor("select auditado from contabilidad.reembolso_cheque where reembolsoid = :p0", cheque));
                Entorno.Invocar(e, "cmdDesauditar_Click", e, Nada);
                Assert.Equal(false, Valor("select auditado from contabilidad.reembolso_cheque where reembolsoid = :p0", cheque));

                // The printed voucher must carry the edited beneficiary, which shows the report is
                // read from the stored record.
                Entorno.Invocar(e, "cmdImprimirComprobanteReembolso_Click", e, Nada);
                var visor = Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().Last();
                Assert.Contains("Pedro Fondo Modificado", Entorno.Campo<GrapeCity.ActiveReports.Viewer.Win.Viewer>(visor, "viewer1").DocumentText);
                visor.Close();

                // Annulling marks the reimbursement and its journal entry null together.
                Entorno.Invocar(e, "cmdAnularReembolso_Click", e, Nada);
                Assert.Equal(true, Valor("select nulo from contabilidad.reembolso_cheque where reembolsoid = :p0", cheque));
                Assert.Equal(true, Valor("select p.nula from contabilidad.partida p join contabilidad.reembolso_cheque r on r.numeropartida = p.numeropartida where r.reembolsoid = :p0", cheque));
                Assert.True(modulo > 0);
                e.Close();
            });
        }

        /// <summary>Abre el Auxiliar de Compras por su menu, como hija MDI de la ventana principal.</summary>
        static frmIngresoAuxiliarCompras AbrirAuxiliarDeCompras(out frmPrincipal principal)
        {
            // Clears the collected dialog text so assertions only see what this window produces.
            Dialogos.Limpiar();
            // The caller owns the returned main window and must dispose it after closing the child
            // form.
            principal = new frmPrincipal(Entorno.Conexion(), Entorno.Cadena, Entorno.Sucursal, Entorno.Login(Entorno.Conexion()));
            principal.Show();
            // Menu and item are looked up by their visible text, so renaming either breaks this
            // lookup.
            principal.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == "Reembolsos y Egresos")
                .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Auxiliar de Compras del Ultimo Cheque").PerformClick();
            // Single also checks that the click opened exactly one purchase-auxiliary child.
            return principal.MdiChildren.OfType<frmIngresoAuxiliarCompras>().Single();
        }

        /// <summary>
        /// Each provider entered adds a debit and a credit line to the detail grid, so two
        /// providers give four lines.
        /// </summary>
        [Fact] // dos proveedores tecleados en la fila de agregar; los montos tecleados reparten el cheque de 750
        public void AuxiliarDeCompras_RepartaLasCuentasDelChequeYGuarda()
        {
            Entorno.UI(() =>
            {
                var f = AbrirAuxiliarDeCompras(out frmPrincipal principal);
                var proveedores = Entorno.Campo<UltraGrid>(f, "grdProveedores");
                var detalle = Entorno.Campo<UltraGrid>(f, "grdDetalle");
                // The grid gets focus first so the typed cells go into edit mode as they would for
                // a user.
                proveedores.Focus();
                foreach (string codigo in new[] { "P001", "P002" })
                {
                    // A condition that never holds, so the wait only runs out its limit as a pause
                    // between entries.
                    Entorno.Esperar(() => false, 100);
                    // el primero en la fila que la forma agrega al activarse, el segundo en la fila de agregar
                    Teclear(proveedores, (codigo == "P001" ? proveedores.ActiveRow : proveedores.Rows.TemplateAddRow).Cells["codigoproveedor"], codigo);
                    // Enter through the form's KeyDown handler is what commits the code and loads
                    // the provider's name and lines.
                    Entorno.Invocar(f, "grdProveedores_KeyDown", proveedores, new KeyEventArgs(Keys.Return));
                }
                // Row 0 holds P001, whose name the form looked up.
                Assert.Equal("Distribuidora del Norte S.A.", proveedores.Rows[0].Cells["nombre"].Value);
                detalle.Focus();
                Assert.Equal(4, detalle.Rows.Count);
                Entorno.Esperar(() => false, 100);
                // Even rows are debits and odd rows credits: 500/500 for P001 and 250/250 for
                // P002, together 750.
                string[] montos = { "500", "500", "250", "250" };
                for (int i = 0; i < 4; i++)
                {
                    Teclear(detalle, detalle.Rows[i].Cells[i % 2 == 0 ? "debe" : "haber"], montos[i]);
                    Entorno.Invocar(f, "grdDetalle_KeyDown", detalle, new KeyEventArgs(Keys.Return));
                }
                Entorno.Invocar(f, "cmdGuardar_Click", f, Nada);
                // Ordering by provider and then haber puts each debit line (haber 0) before its
                // credit. The amounts read back with two decimals, as in 500.00.
                Assert.Equal("P001 500.00 0.00,P001 0.00 500.00,P002 250.00 0.00,P002 0.00 250.00",
                    Valor("select string_agg(codigoproveedor || ' ' || debe || ' ' || haber, ',' order by codigoproveedor, haber) from public.b_auxiliar_compras where numerodocumento = '95001'"));
                f.Close();
                principal.Dispose();
            });
        }

        [Fact]
        public void AuxiliarDeCompras_OtroProveedorEnLaFilaNoDuplicaLineas()
        {
            Entorno.UI(() =>
            {
                var f = AbrirAuxiliarDeCompras(out frmPrincipal principal);
                var proveedores = Entorno.Campo<UltraGrid>(f, "grdProveedores");
                var detalle = Entorno.Campo<UltraGrid>(f, "grdDetalle");
                proveedores.Focus();
                Entorno.Esperar(() => false, 100);
                foreach (string codigo in new[] { "P001", "P002" })
                {
                    // Both codes are typed into the same first row, one after the other, so the
                    // second replaces the first provider.
                    Teclear(proveedores, proveedores.Rows[0].Cells["codigoproveedor"], codigo);
                    Entorno.Invocar(f, "grdProveedores_KeyDown", proveedores, new KeyEventArgs(Keys.Return));
                    // Update commits the row before the next code is typed, so the replacement
                    // reaches the data source.
                    proveedores.Rows[0].Update();
                }
                // Two lines, both of P002, show that the lines of P001 were replaced rather than
                // added to.
                Assert.Equal(2, detalle.Rows.Count);
                Assert.Equal("P002", detalle.Rows[1].Cells["codigoproveedor"].Value);
                f.Close();
                principal.Dispose();
            });
        }

        [Fact]
        public void PagosAutorizados_ArbolPorProveedorYChequeDeUnBanco()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmConsultaPagosAutorizados(Entorno.Conexion(), Entorno.Sucursal, Entorno.Usuario, Entorno.Login(Entorno.Conexion())));
                // Loads the banks and, under each, their authorized payments, related by
                // bancosdetallepago.
                Entorno.Invocar(f, "cmdCargarDatos_Click", f, Nada);
                var datos = Entorno.Campo<DataSets.dsPagosAutorizados>(f, "dsPagosAutorizados");
                // The first bank totals 1850 over its two payments.
                Assert.Equal(1850m, datos.bancos.Rows[0]["totalcheque"]);
                Assert.Equal(2, datos.bancos.Rows[0].GetChildRows("bancosdetallepago").Length);

                var grid = Entorno.Campo<UltraGrid>(f, "grdDetalle");
                // A payment row under the first bank is made active before the check is requested.
                grid.ActiveRow = grid.Rows[0].ChildBands[0].Rows[0];
                decimal monto = 0;
                // The callback reads the proposed amount and then cancels, so no check is posted.
                Dialogos.Al<frmPosteoChequesBancos>(c => { monto = Entorno.Campo<NumericUpDown>(c, "txtMonto").Value; c.DialogResult = DialogResult.Cancel; });
                Entorno.Invocar(f, "cmdHacerCheque_Click", f, Nada);
                // The check is proposed for the bank's 1850 total, even though a single payment
                // row was active.
                Assert.Equal(1850m, monto);
                f.Close();
            });
        }

        [Fact]
        public void ConsultaDeEgresos_CuentasDeGastoConSusCheques()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmConsultaEgresos(Entorno.Conexion(), Entorno.Sucursal, Entorno.Usuario));
                Entorno.Invocar(f, "cmdCargarDatos_Click", f, Nada);
                var grid = Entorno.Campo<UltraGrid>(f, "grDetalle");
                // The expense account row is found by its code; its cheques are only loaded when
                // the row is expanded.
                var cuenta = grid.Rows.Cast<UltraGridRow>().First(r => r.Cells["codigocuenta"].Value.ToString() == "6-010301-01");
                // The BeforeRowExpanded handler is called directly with the account row, the way
                // the grid would call it on expanding.
                Entorno.Invocar(f, "grDetalle_BeforeRowExpanded", grid, new CancelableRowEventArgs(cuenta));
                var datos = Entorno.Campo<DataSets.dsConsultaEgresos>(f, "dsConsultaEgresos");
                var cheques = datos.detalle.Rows.Cast<DataRow>().Where(r => r["codigocuenta"].ToString() == "6-010301-01").ToList();
                // One cheque of that account goes to "Empresa de Energia" for a debit of 750.
                Assert.Contains(cheques, r => r["beneficiario"].ToString() == "Empresa de Energia" && (decimal)r["debe"] == 750m);
                // The account row's debe equals the sum of its cheques' debe.
                Assert.Equal(cuenta.Cells["debe"].Value, cheques.Sum(r => (decimal)r["debe"]));
                // Expandir otra vez la cuenta y el cheque no repite sus filas
                Entorno.Invocar(f, "grDetalle_BeforeRowExpanded", grid, new CancelableRowEventArgs(cuenta));
                // The count was taken before the second expansion; equal child rows show the
                // reload added none.
                Assert.Equal(cheques.Count, cuenta.ChildBands[0].Rows.Count);
                var energia = cuenta.ChildBands[0].Rows.Cast<UltraGridRow>().First(r => r.Cells["beneficiario"].Value.ToString() == "Empresa de Energia");
                // Expanding a cheque twice still leaves its two journal lines, not four.
                Entorno.Invocar(f, "grDetalle_BeforeRowExpanded", grid, new CancelableRowEventArgs(energia));
                Entorno.Invocar(f, "grDetalle_BeforeRowExpanded", grid, new CancelableRowEventArgs(energia));
                Assert.Equal(2, energia.ChildBands[0].Rows.Count);

                // Double-clicking a cheque row opens its entry in frmMantenimientoPartidas, which
                // is cancelled at once.
                grid.ActiveRow = cuenta.ChildBands[0].Rows.Cast<UltraGridRow>().First(r => r.Cells["beneficiario"].Value.ToString() == "Empresa de Energia");
                Dialogos.Al<frmMantenimientoPartidas>(m => m.DialogResult = DialogResult.Cancel);
                Entorno.Invocar(f, "grDetalle_DoubleClick", grid, Nada);
                // Dialogos.Texto also records the names of the forms shown, which proves the form
                // opened.
                Assert.Contains("frmMantenimientoPartidas", Dialogos.Texto);
                f.Close();
            });
        }
            [Fact]
        public void ReembolsoConDeduccionDeEmpleado_GuardaLaDeduccion()
        {
            Entorno.UI(() =>
            {
                // The amount of 300 is covered fully by the employee deduction below, so no
                // purchase is needed to balance the entry.
                var f = Abrir(new frmPosteoReembolso(Entorno.Conexion(), Entorno.Sucursal));
                Entorno.Campo<UltraCombo>(f, "cmbSucursal").Value = Entorno.Sucursal;
                Entorno.Campo<UltraCombo>(f, "cmbCajero").Value = "CAJ01";
                Entorno.Campo<Control>(f, "txtbeneficiario").Text = "Fondo con deduccion";
                Entorno.Campo<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(f, "txtMonto").Value = 300m;
                Entorno.Invocar(f, "txtMonto_Validating", f, new CancelEventArgs());
                // The deduction dialog is filled and posted inside its own callback, which runs
                // when the next line opens it.
                Dialogos.Al<frmDeduccionesAuxiliarPosteoReembolso>(d =>
                {
                    d.cmbSucursal.Value = Entorno.Sucursal;
                    d.cmbCodigoEmpleado.Value = "E100";
                    d.OpTipoDeduccion.Value = 1;
                    d.OpcionDeducirPor.Value = 1;
                    d.txtMontoTotal.Value = 300m;
                    d.txtPeriodo.Value = 100m;
                    Entorno.Invocar(d, "cmdPostearDeduccion_Click", d, Nada);
                });
                var deducciones = Entorno.Campo<cDetalleDeducciones>(f, "cDetalleDeducciones1");
                // Adding opens the deduction dialog registered above and puts its result into the
                // deductions grid.
                deducciones.cmdAgregarNuevo_Click(f, Nada);
                // The total comes back boxed as a decimal and equals the 300 posted.
                Assert.Equal(300m, Entorno.Invocar(deducciones, "ObtenerTotalDeducciones"));
                Assert.True(Entorno.Campo<cPartida_Detalle>(f, "cPartida_Detalle1").TotalesDetallePartidaCuadran(), Dialogos.Texto);
                Entorno.Invocar(f, "cmdGuardar_Click", f, Nada);
                // The deduction is stored in the payroll schema and tied to the reimbursement
                // through reembolsoid.
                Assert.Equal(300m, Valor("select d.montototal from planilla.deducciones d join contabilidad.reembolso_cheque r on r.reembolsoid = d.reembolsoid where r.beneficiario = 'Fondo con deduccion' and d.codigoempleado = 'E100'"));
                Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList().ForEach(r => r.Close());
                f.Close();
            });
        }
            [Fact]
        public void CompraDeUnReembolso_CalculaElIsvYSinConstanciaCreaElComprobanteDeRetencion()
        {
            Entorno.UI(() =>
            {
                // The auxiliary purchase form is opened by itself first, to check provider
                // validation and the tax arithmetic.
                var f = Abrir(new frmReembolsoAuxiliarPosteo(Entorno.Conexion(), Entorno.Sucursal));
                var vacio = new CancelEventArgs();
                // With no provider code, validation cancels and reports the empty code.
                Entorno.Invocar(f, "txtCodigoProveedor_Validating", f.txtCodigoProveedor, vacio);
                Assert.True(vacio.Cancel);
                Assert.Contains("Codigo de Proveedor esta vacio", Dialogos.Texto);
                f.txtCodigoProveedor.Value = "P001";
                Entorno.Invocar(f, "txtCodigoProveedor_Validating", f.txtCodigoProveedor, new CancelEventArgs());
                Assert.Equal("Distribuidora del Norte S.A.", f.txtNombreProveedor.Text);
                f.cmbTipoDocumento.Value = "FACTURA";
                f.txtNumeroDocumento.Value = "000-001-01-00000777";
                // A subtotal of 1000 gives ISV 150 at 15% and a total of 1150.
                f.txtSubTotal.Value = 1000m;
                Assert.Equal(150m, Convert.ToDecimal(f.txtISV.Value));
                Assert.Equal(1150m, Convert.ToDecimal(f.txtTotal.Value));
                // A correct purchase closes the dialog with OK.
                Entorno.Invocar(f, "cmdAceptar_Click", f, Nada);
                Assert.Equal(DialogResult.OK, f.DialogResult);

                // La segunda compra, desde el menu principal (modal, de nivel superior)
                DialogResult aceptada = DialogResult.None;
                // Se llena cuando ya abrio modal (sus cuadros, el de la tasa del ISR incluido, se contestan luego)
                Dialogos.Al<frmReembolsoAuxiliarPosteo>(g => g.BeginInvoke(new Action(() =>
                {
                    // finally closes the dialog even if a step throws, so the modal ShowDialog
                    // returns and the menu click below does not hang.
                    try
                    {
                        g.txtCodigoProveedor.Value = "P002";
                        Entorno.Invocar(g, "txtCodigoProveedor_Validating", g.txtCodigoProveedor, new CancelEventArgs());
                        g.cmbTipoDocumento.Value = "FACTURA";
                        g.txtNumeroDocumento.Value = "000-001-01-00000778";
                        g.txtSubTotal.Value = 1000m;
                        Entorno.Invocar(g, "cmdAceptar_Click", g, Nada);
                        aceptada = g.DialogResult;
                    }
                    finally { g.Close(); }
                })));
                // The ISR rate selector is answered Yes when the second purchase asks for it.
                Dialogos.Al<Galnelin.CuentasxCobrar.RetencionISR.frmSeleccionarTasaImpuestoISR>(d => d.DialogResult = DialogResult.Yes);
                // using disposes the main window once the modal purchase has returned.
                using (var principal = new frmPrincipal(Entorno.Conexion(), Entorno.Cadena, Entorno.Sucursal, Entorno.Login(Entorno.Conexion())))
                {
                    principal.Show();
                    principal.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == "Reembolsos y Egresos")
                        .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Compra de un Reembolso").PerformClick();
                }
                // P002 leads to a 1% retention and a new retention voucher.
                Assert.Contains("se le debe retener el 1%", Dialogos.Texto);
                Assert.Contains("Se ha creado el comprobante No.", Dialogos.Texto);
                // After the retention flow the dialog result is not OK.
                Assert.NotEqual(DialogResult.OK, aceptada);
                // The voucher amount is 10, which is 1% of the 1000 subtotal.
                Assert.Equal(10m, Valor("select monto from public.comprobante_isr where codigoproveedor = 'P002' and numerodocumento = '000-001-01-00000778'"));
                // The voucher is printed in the last opened viewer.
                var visor = Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().Last();
                Assert.Contains("Servicios Generales", Entorno.Campo<GrapeCity.ActiveReports.Viewer.Win.Viewer>(visor, "viewer1").DocumentText);
                visor.Close();
                f.Close();
            });
        }

        [Fact]
        public void EleccionDeDocumento_CadaBotonLaCierraConSuEleccion()
        {
            Entorno.UI(() =>
            {
                // Each time frmEleccion appears it clicks the next button in this queue, so the
                // two menu clicks below press the buttons in this order.
                var botones = new System.Collections.Generic.Queue<string>(new[] { "cmdPostearDetalleCompra", "cmdPagoProveedores" });
                var elegidos = new System.Collections.Generic.List<DialogResult>();
                Dialogos.Al<frmEleccion>(d => d.BeginInvoke(new Action(() =>
                {
                    Entorno.Campo<Infragistics.Win.Misc.UltraButton>(d, botones.Dequeue()).PerformClick();
                    // The result is recorded as the button leaves it, before any fallback.
                    elegidos.Add(d.DialogResult);
                    // A button that sets no result would leave the modal open; forcing Cancel lets
                    // ShowDialog return.
                    if (d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.Cancel;
                })));
                using (var principal = new frmPrincipal(Entorno.Conexion(), Entorno.Cadena, Entorno.Sucursal, Entorno.Login(Entorno.Conexion())))
                {
                    principal.Show();
                    ToolStripItem eleccion = principal.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == "Reembolsos y Egresos")
                        .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Eleccion de Documento");
                    // Two clicks open the dialog twice, using up both queued buttons.
                    eleccion.PerformClick();
                    eleccion.PerformClick();
                }
                // cmdPostearDetalleCompra closes with Yes and cmdPagoProveedores with No.
                Assert.Equal(new[] { DialogResult.Yes, DialogResult.No }, elegidos.ToArray());
            });
        }
            /// <summary>La consulta de pagos de hoy, cargada.</summary>
        static frmConsultaEgresosMaster PagosDeHoy()
        {
            var f = Abrir(new frmConsultaEgresosMaster(Entorno.Conexion(), Entorno.Sucursal, Entorno.Usuario, Entorno.Login(Entorno.Conexion())));
            // Both ends of the range are today, so only today's payments load.
            Entorno.Campo<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(f, "cmbFechaDesde").Value = DateTime.Today;
            Entorno.Campo<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(f, "cmbFechaHasta").Value = DateTime.Today;
            Entorno.Invocar(f, "cmdCargarDatos_Click", f, Nada);
            return f;
        }

        [Fact]
        public void ConsultaDePagos_CargaFiltraYDetallaUnCheque()
        {
            Entorno.UI(() =>
            {
                var f = PagosDeHoy();
                var grid = Entorno.Campo<UltraGrid>(f, "grDetalle");
                // Cheque 95001 is the one whose 750 was split among providers in the auxiliary
                // test.
                var cheque = grid.Rows.Cast<UltraGridRow>().First(r => r.Cells["numerocheque"].Value.ToString() == "95001");
                Assert.Equal(750m, cheque.Cells["debe"].Value);
                // Expanding the cheque loads its journal lines into partidadetalle1.
                Entorno.Invocar(f, "grDetalle_BeforeRowExpanded", grid, new CancelableRowEventArgs(cheque));
                var datos = Entorno.Campo<DataSets.dsConsultaEgresos>(f, "dsConsultaEgresos");
                Assert.Contains(datos.partidadetalle1.Rows.Cast<DataRow>(), r => r["codigocuenta"].ToString() == "6-010301-01" && (decimal)r["debe"] == 750m);
                Entorno.Invocar(f, "grDetalle_BeforeRowExpanded", grid, new CancelableRowEventArgs(cheque));
                // The cheque's entry has two lines, so a second expansion that duplicated them
                // would give four.
                Assert.Equal(2, datos.partidadetalle1.Select("numeropartida = 95001").Length);   // expandir otra vez no repite las lineas

                // Filter option 3 with the text "Energia" must leave only cheque 95001 visible.
                // Setting Text is all it takes for the filter to apply.
                Entorno.Campo<Infragistics.Win.UltraWinEditors.UltraOptionSet>(f, "OpcionFiltro").Value = 3;
                Entorno.Campo<Control>(f, "txtFiltro").Text = "Energia";
                // Rows are counted as visible only if neither hidden nor filtered out.
                Assert.Equal(new[] { "95001" }, grid.Rows.Cast<UltraGridRow>().Where(r => !r.Hidden && !r.IsFilteredOut).Select(r => r.Cells["numerocheque"].Value.ToString()));

                grid.ActiveRow = cheque;
                // Double-clicking a cheque opens its bank audit, which is cancelled at once.
                Dialogos.Al<frmAuditoriaDeBanco>(a => a.DialogResult = DialogResult.Cancel);
                Entorno.Invocar(f, "grDetalle_DoubleClick", grid, Nada);
                Assert.Contains("frmAuditoriaDeBanco", Dialogos.Texto);
                f.Close();
            });
        }

        [Fact] // Enter en un cheque abre su auditoria; guarda una compra y al abrirlo otra vez la carga
        public void ConsultaDePagos_AuditaUnChequeConSusCompras()
        {
            Entorno.UI(() =>
            {
                var cx = Entorno.Conexion();
                // Takes the lowest unused cheque number of the account, so each run posts a new
                // one.
                int numero = Numero(cx, "select min(numerodocumento) from b_cheques where numerocuenta = '11-001-0001' and codigobanco = 1 and numerotransaccion is null");
                // Posts a cheque for 230 dated today to the expense account, so it shows up in
                // today's payment query.
                Escalar(cx, "select public.b_sp_insert_cheque('11-001-0001', 1, :p0, current_date, 'Cheque con compras', 230, '', 'CONCEPTO', '01', '6-010301-01')", numero);
                var f = PagosDeHoy();
                var grid = Entorno.Campo<UltraGrid>(f, "grDetalle");
                // Enter is sent through the editing control's ProcessDialogKey rather than the
                // grid's KeyDown, following the path of a key typed while the cell is being
                // edited.
                Action enter = () =>
                {
                    // Enter en el editor de la celda del cheque, como lo teclea el usuario
                    Entorno.Esperar(() => grid.VistaInterna.RowCount > 0);
                    // Typing into the cell puts it in edit mode, so EditingControl exists for the
                    // next line.
                    Teclear(grid, grid.Rows.Cast<UltraGridRow>().First(r => r.Cells["numerocheque"].Value.ToString() == numero.ToString()).Cells["numerocheque"], numero.ToString());
                    Entorno.Invocar(grid.VistaInterna.EditingControl, "ProcessDialogKey", Keys.Return);
                };
                // Deferred with BeginInvoke so the purchase is added once the audit form is
                // running modally.
                Dialogos.Al<frmAuditoriaDeBanco>(a => a.BeginInvoke(new Action(() =>
                {
                    // Registers the 200 purchase, which the next line's add button opens.
                    CompraDe(200m, "000-001-01-00000904");
                    Entorno.Campo<cDetalleCuentasPorPagar>(a, "cDetalleCuentasPorPagar1").cmdAgregarNuevo_Click(a, Nada);
                    // Saving in the audit form writes the purchase against the cheque.
                    Entorno.Invocar(a, "cmdGuardar_Click", a, Nada);
                    a.Close();
                })));
                enter();
                Assert.Contains("Partida Modificada Satisfactoriamente!", Dialogos.Texto);
                // The number is passed as text to match the stored numerodocumento.
                Assert.Equal(200m, Valor("select d.montocompra from contabilidad.reembolso_detalle_cheque d join contabilidad.reembolso_cheque r on r.reembolsoid = d.reembolsoid " +
                    "where r.numerodocumento = :p0 and r.numerocuentabancaria = '11-001-0001'", numero.ToString()));

                // Starts at -1 so the assertion fails if the callback never ran.
                int compras = -1;
                // The second audit only counts the purchases it loaded and closes.
                Dialogos.Al<frmAuditoriaDeBanco>(a => { compras = Entorno.Campo<cDetalleCuentasPorPagar>(a, "cDetalleCuentasPorPagar1").grdDetalle.Rows.Count; a.Close(); });
                enter();
                // The saved purchase loads back as one row.
                Assert.Equal(1, compras);
                // Neither pass showed a message containing "cast".
                Assert.DoesNotContain("cast", Dialogos.Texto);
                f.Close();
            });
        }

        [Fact]
        public void ConsultaDePagos_AbreUnReembolsoEnEdicion()
        {
            Entorno.UI(() =>
            {
                // The reimbursement is saved first so it shows in today's payments.
                var r = ReembolsoConUnaCompra("Reembolso en consulta");
                Entorno.Invocar(r, "cmdGuardar_Click", r, Nada);
                r.Close();
                Application.OpenForms.OfType<Galnelin.Reportes.frmReporteador>().ToList().ForEach(v => v.Close());
                var f = PagosDeHoy();
                var grid = Entorno.Campo<UltraGrid>(f, "grDetalle");
                // The row is chosen by beneficiary, since the query lists reimbursements next to
                // cheques.
                grid.ActiveRow = grid.Rows.Cast<UltraGridRow>().First(x => x.Cells["beneficiario"].Value.ToString() == "Reembolso en consulta");
                decimal monto = 0;
                Dialogos.Al<frmPosteoReembolso>(e => { monto = Convert.ToDecimal(Entorno.Campo<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(e, "txtMonto").Value); e.DialogResult = DialogResult.Cancel; });
                // Double-clicking a reimbursement row opens frmPosteoReembolso with it loaded.
                Entorno.Invocar(f, "grDetalle_DoubleClick", grid, Nada);
                // The loaded amount is the 115 that was saved.
                Assert.Equal(115m, monto);
                f.Close();
            });
        }
            [Fact]
        public void NotaDeDebito_AgregaYBorraComprasDeProveedores()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmPosteoNotasDebitoCredito(Entorno.Conexion(), Entorno.Sucursal, Entorno.Usuario));
                C<UltraCombo>(f, "txtNumeroCuenta").Value = "1100223344";
                H(f, "txtNumeroCuenta_Leave");
                C<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "cmbTipoNota").Value = (short)1;
                C<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(f, "txtmonto").Value = 230m;
                var compras = Entorno.Campo<cDetalleCuentasPorPagar>(f, "cDetalleCuentasPorPagar1");
                // The purchases control is enabled by hand so its buttons respond.
                compras.Enabled = true;
                // The purchase dialog is answered as in CompraDe, here with a subtotal of 200 and
                // its own document number.
                Dialogos.Al<frmReembolsoAuxiliarPosteoConCXP>(d =>
                {
                    d.txtCodigoProveedor.Text = "P002";
                    d.txtNumeroDocumentoMask.Text = "000-001-01-00000901";
                    d.cmbTipoDocumento.Text = "FACTURA";
                    d.txtSubTotal_15.Value = 200m;
                    Entorno.Invocar(d, "cmdAceptar_Click", d, Nada);
                });
                // The purchase from the dialog becomes the grid's one row.
                compras.cmdAgregarNuevo_Click(f, Nada);
                Assert.Equal(1, compras.grdDetalle.Rows.Count);
                Assert.Equal("000-001-01-00000901", compras.grdDetalle.Rows[0].Cells["numerodocumento"].Value.ToString());

                // With no row marked seleccionada, delete removes nothing and reports it.
                Entorno.Invocar(compras, "cmdEliminar_Click", compras, Nada);
                Assert.Contains("No hay filas que borrar", Dialogos.Texto);
                // Only rows marked in seleccionada are deleted.
                compras.grdDetalle.Rows[0].Cells["seleccionada"].Value = true;
                Entorno.Invocar(compras, "cmdEliminar_Click", compras, Nada);
                Assert.Equal(0, compras.grdDetalle.Rows.Count);
                f.Close();
            });
        }
    }
}
