/*
 * Exercises the note, deposit, deduction and payroll-to-debit forms against a PostgreSQL database,
 * using xUnit facts that build a form through ConForma with a factory. Each test sets controls by
 * their designer names and runs the form's handlers by name. Replies to modal dialogs are queued
 * on Dialogos before the step that opens them. The test then checks both the form's controls and
 * the rows the handlers wrote, queried through Numero and Escalar with positional :p0 and :p1
 * parameters. Several tests save a record in one form instance and reload it by number in a second
 * one, carrying the number through a captured local. Most amounts are distinct per test so that
 * amount-filtered queries find only that test's rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using static Galnelin.CuentasxCobrar.Tests.Entorno;

namespace Galnelin.CuentasxCobrar.Tests
{
    /// <summary>Notas de debito y credito, depositos, deducciones y planilla a debitar.</summary>
    public class NotasYDepositosTests
    {
        /// <summary>
        /// Account number used by every note and deposit test. The assertions expect it to load a
        /// fixed owner, currency 1, rate 1 and bank 1.
        /// </summary>
        const string Cuenta = "1100223344";



        // ---------- Notas de debito y credito ----------

        static frmPosteoNotasDebitoCredito NuevaNota(PgSqlConnection cx) => new frmPosteoNotasDebitoCredito(cx, Sucursal, Usuario);

        /// <summary>Elige la cuenta, el tipo de nota, el lugar y el monto en la pestana de ingreso.</summary>
        static void PrepararNota(frmPosteoNotasDebitoCredito f, int tipo, decimal monto)
        {
            // Order matters here: the account is set and its leave step runs before the note type
            // is chosen. The owner, currency and bank fields are only seen filled after that leave
            // step.
            UltraCombo cuenta = C<UltraCombo>(f, "txtNumeroCuenta");
            cuenta.Value = Cuenta;
            H(f, "txtNumeroCuenta_Leave");
            // The editor's value is set as a short, matching the casts used elsewhere for
            // cmbTipoNota. Type 4 is what GuardarNotaDebito uses, and type 3 is used by the
            // credit-note tests.
            C<UltraComboEditor>(f, "cmbTipoNota").Value = (short)tipo;
            C<UltraCombo>(f, "txtLugar").Value = Sucursal;
            C<UltraCombo>(f, "cmbRazones").Value = "02";
            C<UltraNumericEditor>(f, "txtmonto").Value = monto;
        }

        /// <summary>Teclea una linea en el asiento (como la cuadricula la deja en su tabla) y recalcula los totales.</summary>
        static void TeclearLinea(cPartida_Detalle partida, string cuenta, decimal debe, decimal haber)
        {
            // Casting DataSource to DataTable assumes the detail grid is bound directly to a
            // table. Rows are added to that table instead of being typed through the grid.
            DataTable t = (DataTable)partida.grDetalle.DataSource;
            DataRow r = t.NewRow();
            r["codigocuenta"] = cuenta; r["descripcion"] = "GASTO"; r["debe"] = debe; r["haber"] = haber;
            // Every column the asiento expects is filled, including branch, department 0 and the
            // Excenta flag, so the new row matches the rows the form creates itself.
            r["Sucursal"] = Sucursal; r["Depto"] = 0; r["Excenta"] = false;
            t.Rows.Add(r);
            // Without this recalculation the totals stay unbalanced and cmdGuardar stays disabled,
            // as NotaDebitoArmaAsientoYLasLineasTecleadasSobrevivenAlMonto shows.
            partida.CalcularTotalesCuadranEnPartida();
        }

        /// <summary>Guarda una N/D comun de un monto con su asiento (banco al haber, gasto al debe) y devuelve su numero.</summary>
        static int GuardarNotaDebito(PgSqlConnection cx, frmPosteoNotasDebitoCredito f, decimal monto)
        {
            // Steps run in this order: type 4, payee and concept, then the amount's leave step,
            // which creates the bank line on the haber side. TeclearLinea then adds the matching
            // debe line, so the asiento balances before saving.
            PrepararNota(f, 4, monto);
            C<UltraTextEditor>(f, "txtbeneficiariopagado").Text = "PROVEEDOR DE PRUEBA";
            C<UltraTextEditor>(f, "txtConceptopago").Text = "COMISION BANCARIA";
            H(f, "txtmonto_Leave");
            TeclearLinea(C<cPartida_Detalle>(f, "cPartida_Detalle1"), "6-010301-01", monto, 0);
            // The lambda for frmReporteador cancels the report viewer that saving a debit note
            // brings up, so cmdGuardar_Click does not wait on it.
            Dialogos.Al<Galnelin.Reportes.frmReporteador>(r => r.DialogResult = DialogResult.Cancel);
            H(f, "cmdGuardar_Click");
            // The newest note with this exact amount is taken as the one just saved. This only
            // holds because each caller passes an amount no other test uses.
            return Numero(cx, "select max(numerotransaccion) from public.b_notadebito where monto = :p0", monto);
        }

        [Fact]
        public void NotaEligeCuentaYMuestraDuenioMonedaTasaYBanco()
        {
            // Only the account is chosen here, with no type or amount, to show that the account's
            // leave step alone fills the owner, currency, exchange rate, bank and bank name.
            ConForma(NuevaNota, (cx, f) =>
            {
                C<UltraCombo>(f, "txtNumeroCuenta").Value = Cuenta;
                H(f, "txtNumeroCuenta_Leave");
                Assert.Equal("GALNELIN S.A.", Convert.ToString(C<UltraTextEditor>(f, "txtaNombreDe").Value));
                Assert.Equal(1, Convert.ToInt32(C<UltraCombo>(f, "cmbMonedas").Value));
                Assert.Equal(1m, Convert.ToDecimal(C<UltraTextEditor>(f, "txtCambioPXE").Value));
                Assert.Equal(1, Convert.ToInt32(C<UltraCombo>(f, "cmbBanco").Value));
                Assert.Equal("BANCO ATLANTIDA", C<Infragistics.Win.Misc.UltraLabel>(f, "lblNombreBanco").Text);
            });
        }

        [Fact] // abiertas desde los movimientos de una cuenta, las formas ya traen la cuenta elegida
        public void NotaYDepositoAbiertosConLaCuentaElegida()
        {
            // This overload takes the account and the value 1, which matches the bank the
            // assertions expect. The form shows the loaded owner without any leave step in the
            // test.
            ConForma(cx => new frmPosteoNotasDebitoCredito(cx, Sucursal, Usuario, Cuenta, 1), (cx, f) =>
            {
                Assert.Equal("GALNELIN S.A.", Convert.ToString(C<UltraTextEditor>(f, "txtaNombreDe").Value));
                Assert.Equal(1, Convert.ToInt32(C<UltraCombo>(f, "cmbBanco").Value));
            });
            // The deposit form's overload gets the same account and bank values. Its save button
            // is enabled straight away, since the account is already filled.
            ConForma(cx => new frmPosteoDepositos(cx, Sucursal, Cuenta, 1), (cx, f) =>
            {
                Assert.Equal(Cuenta, C<UltraCombo>(f, "txtNumeroCuenta").Text);
                Assert.Equal("GALNELIN S.A.", Convert.ToString(C<UltraTextEditor>(f, "txtaNombreDe").Value));
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);
            });
        }

        [Fact]
        public void NotaTipoDebitoMuestraAsientoYPlanillaFijaElTipo()
        {
            ConForma(NuevaNota, (cx, f) =>
            {
                UltraComboEditor tipo = C<UltraComboEditor>(f, "cmbTipoNota");
                // Picking type 4 shows the asiento panel and the planilla option. Save stays
                // disabled because the asiento is still empty and unbalanced.
                tipo.Value = (short)4;
                Assert.True(C<Panel>(f, "panelpartidadetalle").Visible);
                Assert.True(C<RadioButton>(f, "opcionNDPlanilla").Visible);
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);
                // Checking the planilla option locks the type combo on 4. Switching back to the
                // common option and type 3 hides the asiento panel and enables save again.
                C<RadioButton>(f, "opcionNDPlanilla").Checked = true;
                Assert.False(tipo.Enabled);
                Assert.Equal(4, Convert.ToInt32(tipo.Value));
                C<RadioButton>(f, "opcionNDComun").Checked = true;
                tipo.Value = (short)3;
                Assert.False(C<Panel>(f, "panelpartidadetalle").Visible);
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);
            });
        }

        [Fact]
        public void NotaDebitoArmaAsientoYLasLineasTecleadasSobrevivenAlMonto()
        {
            ConForma(NuevaNota, (cx, f) =>
            {
                // After the amount's leave and Validating steps, the asiento holds one line on
                // bank account 1-010102-01 with 500 on the haber side. The Validating handler gets
                // the form as sender and a fresh CancelEventArgs.
                PrepararNota(f, 4, 500m);
                H(f, "txtmonto_Leave");
                Invocar(f, "txtmonto_Validating", f, new System.ComponentModel.CancelEventArgs());
                cPartida_Detalle partida = C<cPartida_Detalle>(f, "cPartida_Detalle1");
                Assert.Equal(1, partida.grDetalle.Rows.Count);
                Assert.Equal("1-010102-01", partida.grDetalle.Rows[0].Cells["codigocuenta"].Value.ToString().Trim());
                Assert.Equal(500m, Convert.ToDecimal(partida.grDetalle.Rows[0].Cells["haber"].Value));
                // With only the haber line present, debe is 0 against haber 500, so save stays
                // disabled.
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);

                // Adding a 500 debe line balances 500 against 500 and enables save. Rerunning the
                // amount steps then keeps both lines, so the typed line is not thrown away when
                // the amount is revisited.
                TeclearLinea(partida, "6-010301-01", 500m, 0);
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);
                H(f, "txtmonto_Leave");
                Invocar(f, "txtmonto_Validating", f, new System.ComponentModel.CancelEventArgs());
                Assert.Equal(2, partida.grDetalle.Rows.Count);
            });
        }

        [Fact]
        public void NotaCreditoSeGuarda()
        {
            ConForma(NuevaNota, (cx, f) =>
            {
                // A credit note of type 3 needs no asiento and saves straight from the form. The
                // stored row is found by amount, account and the razon text it was saved with.
                PrepararNota(f, 3, 123.45m);
                H(f, "cmdGuardar_Click");
                Assert.Contains("Transaccion Realizada Satisfactoriamente!", Dialogos.Texto);
                Assert.Equal(1, Numero(cx, "select count(*) from public.b_notacredito where monto = 123.45 and numerocuenta = :p0 and razon = 'COMISIONES BANCARIAS'", Cuenta));
            });
        }

        [Fact] // validaciones antes de guardar
        public void NotaSinTipoOSinMontoNoSeGuarda()
        {
            ConForma(NuevaNota, (cx, f) =>
            {
                // The checks run in a fixed order. First the missing account, then the missing
                // type after an account is set, and then the amount message once a type is chosen
                // while the amount is still unset.
                H(f, "cmdGuardar_Click");
                Assert.Contains("Debe ingresar un numero de cuenta!", Dialogos.Texto);
                C<UltraCombo>(f, "txtNumeroCuenta").Value = Cuenta;
                H(f, "txtNumeroCuenta_Leave");
                H(f, "cmdGuardar_Click");
                Assert.Contains("Debe escoger el tipo de nota!", Dialogos.Texto);
                C<UltraComboEditor>(f, "cmbTipoNota").Value = (short)3;
                H(f, "cmdGuardar_Click");
                Assert.Contains("Monto no puede ser negativo!", Dialogos.Texto);
            });
        }

        [Fact]
        public void NotaDebitoSeGuardaConSuAsientoReembolsoYReportes()
        {
            ConForma(NuevaNota, (cx, f) =>
            {
                // A positive number means the note was found by its amount. Dialogos.Texto is
                // passed as the failure message so any dialog text shows up if saving failed.
                int nd = GuardarNotaDebito(cx, f, 777.70m);
                Assert.True(nd > 0, Dialogos.Texto);
                int partida = Numero(cx, "select numeropartida from public.b_notadebito where numerotransaccion = :p0", nd);
                // The saved note's numeropartida must match the asiento number given in the
                // message. The asiento has exactly two detail lines with debe summing to 777.70,
                // the one amount both lines carry.
                Assert.Contains("Se ha credo la Partida No." + partida, Dialogos.Texto);
                Assert.Equal(2, Numero(cx, "select count(*) from contabilidad.partidadetalle where numeropartida = :p0", partida));
                Assert.Equal(777.70m, Convert.ToDecimal(Escalar(cx, "select sum(debe) from contabilidad.partidadetalle where numeropartida = :p0", partida)));
                Assert.Equal("PROVEEDOR DE PRUEBA", Escalar(cx, "select pagado_a from public.b_notadebito where numerotransaccion = :p0", nd));
                // The reembolso row is keyed by the document string ND- followed by the note
                // number. Later tests use this same key to check that loading and modifying does
                // not add a second row.
                Assert.Equal(1, Numero(cx, "select count(*) from contabilidad.reembolso_cheque where numerodocumento = :p0", "ND-" + nd));
                Assert.Contains("frmReporteador", Dialogos.Texto);
                // The report viewer stays among the open forms after its cancel reply.
                Assert.Contains(Application.OpenForms.Cast<Form>(), x => x.GetType().Name == "frmReporteador");
            });
        }

        [Fact] // de planilla (la planilla marcada en frmDetallePlanillaDebitar)
        public void NotaDebitoDePlanillaContabilizaLosSalariosMarcados()
        {
            ConForma(NuevaNota, (cx, f) =>
            {
                // The concept id is read for this branch so that the same id is used to flag the
                // additional salaries, to pick them in the dialog and to check them after saving.
                int concepto = Numero(cx, "select conceptoid from planilla.conceptos where concepto = 'BONO VACACIONAL' and sucursal = :p0", Sucursal);
                PrepararNota(f, 4, 2700m);
                C<RadioButton>(f, "opcionNDPlanilla").Checked = true;
                // The salaries must be flagged listaparaprocesar before the dialog's selection
                // runs, or the marked set the asiento is built from would not include them.
                Escalar(cx, "update planilla.salariosadicionales set listaparaprocesar = true where conceptoid = :p0", concepto);
                // Option 2 together with a concept chooses additional salaries by concept, and the
                // OK result accepts the selection. The reply is queued before the amount's leave
                // step.
                Dialogos.Al<frmDetallePlanillaDebitar>(d =>
                {
                    d.OpcionSalario.Value = (short)2;
                    d.cmbSucursal.Value = Sucursal;
                    d.cmbConcepto.Value = concepto;
                    d.DialogResult = DialogResult.OK;
                });
                H(f, "txtmonto_Leave");
                cPartida_Detalle partida = C<cPartida_Detalle>(f, "cPartida_Detalle1");
                // The payroll asiento already has two lines and balances, so save is enabled
                // without typing any line.
                Assert.Equal(2, partida.grDetalle.Rows.Count);
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);
                Dialogos.Al<Galnelin.Reportes.frmReporteador>(r => r.DialogResult = DialogResult.Cancel);
                H(f, "cmdGuardar_Click");
                // Amount 2700 may match earlier notes, so the newest one is taken by descending
                // transaction number. Two salary rows must then point to that note's partida and
                // be marked processed.
                int np = Numero(cx, "select numeropartida from public.b_notadebito where monto = 2700 order by numerotransaccion desc limit 1");
                Assert.Equal(2, Numero(cx, "select count(*) from planilla.salariosadicionales where conceptoid = :p0 and procesadocontablemente and numeropartida = :p1", concepto, np));
            });
        }

        [Fact]
        public void NotaDebitoSeCargaYSeModificaSinDuplicarElReembolso()
        {
            int nd = 0;
            // The note is saved in one form, and a fresh form then loads it by number. The nd
            // local carries the number between the two lambdas.
            ConForma(NuevaNota, (cx, f) => nd = GuardarNotaDebito(cx, f, 888.80m));
            ConForma(NuevaNota, (cx, f) =>
            {
                C<UltraNumericEditor>(f, "txtNumeroTransaccion").Value = nd;
                H(f, "txtNumeroTransaccion_Leave");
                // Loaded values appear in the controls with the 2 suffix, which make up the load
                // and modify side of the form. They hold the amount, the account, the concept, the
                // ND- correlative and a two-line asiento.
                Assert.Equal(888.80m, Convert.ToDecimal(C<UltraNumericEditor>(f, "txtMonto2").Value));
                Assert.Equal(Cuenta, C<UltraTextEditor>(f, "txtNumeroCuenta2").Text.Trim());
                Assert.Equal("COMISION BANCARIA", C<UltraTextEditor>(f, "txtconceptopagado2").Text);
                Assert.Equal("ND-" + nd, C<UltraTextEditor>(f, "txtCorrelativoND").Text);
                cPartida_Detalle partida = C<cPartida_Detalle>(f, "cPartida_Detalle2");
                Assert.Equal(2, partida.grDetalle.Rows.Count);
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdModificar").Enabled);

                C<UltraTextEditor>(f, "txtconceptopagado2").Text = "CARGO CORREGIDO";
                Dialogos.Al<Galnelin.Reportes.frmReporteador>(r => r.DialogResult = DialogResult.Cancel);
                // Modifying rewrites the concept but keeps exactly two asiento lines and one
                // reembolso row for ND- and the number, so saving again does not duplicate them.
                H(f, "cmdModificar_Click");
                Assert.Equal("CARGO CORREGIDO", Escalar(cx, "select concepto_pago from public.b_notadebito where numerotransaccion = :p0", nd));
                int np = Numero(cx, "select numeropartida from public.b_notadebito where numerotransaccion = :p0", nd);
                Assert.Equal(2, Numero(cx, "select count(*) from contabilidad.partidadetalle where numeropartida = :p0", np));
                Assert.Equal(1, Numero(cx, "select count(*) from contabilidad.reembolso_cheque where numerodocumento = :p0", "ND-" + nd));
            });
        }

        [Fact] // la N/D cargada con su reembolso lleva su monto al pago a proveedores de la modificacion, no al de una nota nueva
        public void NotaDebitoCargadaLlevaSuMontoAlPagoAProveedores()
        {
            int nd = 0;
            ConForma(NuevaNota, (cx, f) => nd = GuardarNotaDebito(cx, f, 654.30m));
            ConForma(NuevaNota, (cx, f) =>
            {
                C<UltraNumericEditor>(f, "txtNumeroTransaccion").Value = nd;
                H(f, "txtNumeroTransaccion_Leave");
                object valorCheque = null;
                // The reply records txtValorCheque from the payables dialog and cancels it, so the
                // test can read the amount the dialog was opened with.
                Dialogos.Al<ModuloReembolso.frmReembolsoAuxiliarPosteoConCXP>(d => { valorCheque = d.txtValorCheque.Value; d.DialogResult = DialogResult.Cancel; });
                // The payables detail of the loaded note, suffix 2, opens the dialog with the
                // loaded 654.30. The new-note detail, suffix 1, opens it with 0, because no amount
                // was entered there.
                C<ModuloReembolso.cDetalleCuentasPorPagar>(f, "cDetalleCuentasPorPagar2").cmdAgregarNuevo_Click(f, EventArgs.Empty);
                Assert.Equal(654.30m, Convert.ToDecimal(valorCheque));
                valorCheque = null;
                C<ModuloReembolso.cDetalleCuentasPorPagar>(f, "cDetalleCuentasPorPagar1").cmdAgregarNuevo_Click(f, EventArgs.Empty);
                Assert.Equal(0m, Convert.ToDecimal(valorCheque));   // la nota nueva aun no tiene monto
            });
        }

        [Fact] // N/D con una deduccion de empleado
        public void NotaDebitoConDeduccionSeCargaYSeModificaConElla()
        {
            int nd = 0;
            ConForma(NuevaNota, (cx, f) =>
            {
                PrepararNota(f, 4, 300m);
                C<UltraTextEditor>(f, "txtbeneficiariopagado").Text = "ANA MARIA LOPEZ DIAZ";
                C<UltraTextEditor>(f, "txtConceptopago").Text = "PRESTAMO";
                H(f, "txtmonto_Leave");
                // The deduction dialog reply chooses an employee, a deduction type and deducir-por
                // 1, with 300 total and 100 per period, then posts it from inside the dialog.
                Dialogos.Al<ModuloReembolso.frmDeduccionesAuxiliarPosteoReembolso>(d =>
                {
                    d.cmbSucursal.Value = Sucursal;
                    d.cmbCodigoEmpleado.Value = "E100";
                    d.OpTipoDeduccion.Value = 1;
                    d.OpcionDeducirPor.Value = 1;
                    d.txtMontoTotal.Value = 300m;
                    d.txtPeriodo.Value = 100m;
                    H(d, "cmdPostearDeduccion_Click");
                });
                // The deduction is added through the new-note detail control before saving. This
                // links the deduction to the note's reembolso, which the query at the end joins
                // on.
                C<ModuloReembolso.cDetalleDeducciones>(f, "cDetalleDeducciones1").cmdAgregarNuevo_Click(f, EventArgs.Empty);
                Dialogos.Al<Galnelin.Reportes.frmReporteador>(r => r.DialogResult = DialogResult.Cancel);
                H(f, "cmdGuardar_Click");
                // The note is found afterwards by its 300 amount, since the payee and concept here
                // differ from GuardarNotaDebito's.
                nd = Numero(cx, "select max(numerotransaccion) from public.b_notadebito where monto = 300");
            });
            ConForma(NuevaNota, (cx, f) =>
            {
                C<UltraNumericEditor>(f, "txtNumeroTransaccion").Value = nd;
                H(f, "txtNumeroTransaccion_Leave");
                H(f, "txtNumeroTransaccion_Leave");   // cargarla otra vez no repite la deduccion
                UltraGrid deducciones = C<ModuloReembolso.cDetalleDeducciones>(f, "cDetalleDeducciones2").grdDetalle;
                Assert.Equal(1, deducciones.Rows.Count);
                // The loaded deduction shows 100 per period, and the loaded asiento still
                // balances. Dialogos.Texto is the failure message in case it does not.
                Assert.Equal(100m, Convert.ToDecimal(deducciones.Rows[0].Cells["monto_x_periodo"].Value));
                Assert.True(C<cPartida_Detalle>(f, "cPartida_Detalle2").TotalesDetallePartidaCuadran(), Dialogos.Texto);
                H(f, "cmdModificar_Click");
                // After modifying, the deduction linked through the reembolso with ND- and the
                // number keeps its 300 total, and the asiento's debe still sums to 300.
                Assert.Equal(300m, Convert.ToDecimal(Escalar(cx, @"select d.montototal from planilla.deducciones d join contabilidad.reembolso_cheque r
                    on r.reembolsoid = d.reembolsoid where r.numerodocumento = :p0 and d.montoxperiodo = 100 and d.codigoempleado = 'E100'", "ND-" + nd)));
                Assert.Equal(300m, Convert.ToDecimal(Escalar(cx, "select sum(debe) from contabilidad.partidadetalle where numeropartida = (select numeropartida from public.b_notadebito where numerotransaccion = :p0)", nd)));
            });
        }

        [Fact]
        public void NotaCreditoSeCargaYSeModificaSuMonto()
        {
            int nc = 0;
            ConForma(NuevaNota, (cx, f) =>
            {
                PrepararNota(f, 3, 234.56m);
                H(f, "cmdGuardar_Click");
                nc = Numero(cx, "select max(numerotransaccion) from public.b_notacredito where monto = 234.56");
            });
            ConForma(NuevaNota, (cx, f) =>
            {
                C<UltraNumericEditor>(f, "txtNumeroTransaccion").Value = nc;
                H(f, "txtNumeroTransaccion_Leave");
                // Loading a credit note switches the form title to the modification caption and
                // enables cmdModificar once the amount is changed.
                Assert.Equal("MODIFICACION DE NOTA DE CREDITO", f.Text);
                Assert.Equal(234.56m, Convert.ToDecimal(C<UltraNumericEditor>(f, "txtMonto2").Value));
                C<UltraNumericEditor>(f, "txtMonto2").Value = 240m;
                Assert.True(C<Infragistics.Win.Misc.UltraButton>(f, "cmdModificar").Enabled);
                H(f, "cmdModificar_Click");
                Assert.Contains("Nota de Credito Modificada Satisfactoriamente!", Dialogos.Texto);
                // The new amount of 240 replaces 234.56 in the same row, found by its transaction
                // number.
                Assert.Equal(240m, Convert.ToDecimal(Escalar(cx, "select monto from public.b_notacredito where numerotransaccion = :p0", nc)));
            });
        }

        [Fact]
        public void NotaDebitoSeAuditaYDesaudita()
        {
            int nd = 0;
            ConForma(NuevaNota, (cx, f) => nd = GuardarNotaDebito(cx, f, 999.90m));
            // Each pass opens a new form and loads the same note before clicking the audit button.
            // The first click audits and the second reverses it, going by the expected messages.
            foreach (string esperado in new[] { "ND y Asiento Contable Auditado Satisfactoriamente!", "ND y Asiento Contable DesAuditado Satisfactoriamente!" })
                ConForma(NuevaNota, (cx, f) =>
                {
                    C<UltraNumericEditor>(f, "txtNumeroTransaccion").Value = nd;
                    H(f, "txtNumeroTransaccion_Leave");
                    H(f, "cmbAuditaND_Click");
                    Assert.Contains(esperado, Dialogos.Texto);
                });
            // After auditing and then reversing it, the flag must read false. It is read through a
            // new connection after both forms are done.
            Assert.False(UI(() => Convert.ToBoolean(Escalar(Conexion(), "select auditada from public.b_notadebito where numerotransaccion = :p0", nd))));
        }

        [Fact]
        public void NotaDebitoReimprimeAsientoYComprobante()
        {
            int nd = 0;
            ConForma(NuevaNota, (cx, f) => nd = GuardarNotaDebito(cx, f, 1111.10m));
            ConForma(NuevaNota, (cx, f) =>
            {
                C<UltraNumericEditor>(f, "txtNumeroTransaccion").Value = nd;
                H(f, "txtNumeroTransaccion_Leave");
                // The Texto check below is an exact equality, not Contains, so the saving dialogs
                // from before are cleared first and only the reprint's text is compared.
                Dialogos.Limpiar();
                Dialogos.Al<Galnelin.Reportes.frmReporteador>(r => r.DialogResult = DialogResult.Cancel);
                H(f, "ultraButton1_Click");
                Assert.Equal("frmReporteador", Dialogos.Texto);
                Assert.Contains(Application.OpenForms.Cast<Form>(), x => x.GetType().Name == "frmReporteador" && x.Visible);

                // The voucher report is built and run directly for the note number, and its
                // rendered text is searched. 1111.10 shows as 1,111.10, with a thousands
                // separator.
                rptComprobanteNotaDebito rpt = new rptComprobanteNotaDebito(cx, nd);
                rpt.Run();
                string texto = rpt.Document.Text;
                Assert.Contains("COMPROBANTE DE NOTA DE DEBITO", texto);
                Assert.Contains("PROVEEDOR DE PRUEBA", texto);
                Assert.Contains("1,111.10", texto);
                Assert.Contains("6-010301-01", texto);
            });
        }

        // ---------- Depositos ----------

        static frmPosteoDepositos NuevoDeposito(PgSqlConnection cx) => new frmPosteoDepositos(cx, Sucursal);

        /// <summary>
        /// Unlike the note forms, the account is given through the combo's Text. repetir is how
        /// many identical deposits one save posts, 2 giving two rows in DepositoSePosteaRepetido.
        /// </summary>
        static int PostearDeposito(frmPosteoDepositos f, decimal monto, int repetir)
        {
            C<UltraCombo>(f, "txtNumeroCuenta").Text = Cuenta;
            H(f, "txtNumeroCuenta_Leave");
            C<UltraCombo>(f, "txtLugar").Value = Sucursal;
            C<UltraNumericEditor>(f, "txtmonto").Value = monto;
            C<UltraNumericEditor>(f, "txtRepetirOperacion").Value = repetir;
            H(f, "cmdGuardar_Click");
            return 0;
        }

        [Fact]
        public void DepositoSePosteaRepetido()
        {
            ConForma(NuevoDeposito, (cx, f) =>
            {
                PostearDeposito(f, 321.09m, 2);
                Assert.Contains("2 Deposito(s) posteado(s) satisfactoriamente!", Dialogos.Texto);
                Assert.Equal(2, Numero(cx, "select count(*) from public.b_depositos where monto = 321.09 and numerocuenta = :p0 and codigobanco = 1", Cuenta));
                // After posting, save is disabled, so a second click cannot post the same deposit
                // again.
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);
            });
        }

        [Fact] // monto cero
        public void DepositoConMontoCeroNoSePostea()
        {
            ConForma(NuevoDeposito, (cx, f) =>
            {
                PostearDeposito(f, 0m, 1);
                // A zero amount is rejected with the less-than-or-equal-to-zero message, so zero
                // counts as invalid here and not only negative amounts.
                Assert.Contains("Monto no puede ser menor o igual a cero!", Dialogos.Texto);
            });
        }

        [Fact]
        public void DepositoSeCargaYSeModifica()
        {
            ConForma(NuevoDeposito, (cx, f) =>
            {
                PostearDeposito(f, 432.10m, 1);
                int id = Numero(cx, "select max(numerotransaccion) from public.b_depositos where monto = 432.10");
                C<UltraNumericEditor>(f, "txtNumeroTransaccion").Value = id;
                H(f, "txtNumeroTransaccion_Leave");
                Assert.Equal(432.10m, Convert.ToDecimal(C<UltraNumericEditor>(f, "txtMonto2").Value));
                Assert.Equal("GALNELIN S.A.", Convert.ToString(C<UltraTextEditor>(f, "txtAnombreDe2").Value));
                C<UltraNumericEditor>(f, "txtMonto2").Value = 450m;
                // The deposit state is changed to 2 along with the amount, and both are checked in
                // the stored row.
                C<UltraComboEditor>(f, "cmbEstadodelDeposito").Value = (short)2;
                H(f, "cmdModificar_Click");
                Assert.Contains("Deposito Modificado Satisfactoriamente!", Dialogos.Texto);
                Assert.Equal(450m, Convert.ToDecimal(Escalar(cx, "select monto from public.b_depositos where numerotransaccion = :p0", id)));
                Assert.Equal(2, Numero(cx, "select estado from public.b_depositos where numerotransaccion = :p0", id));
            });
        }

        [Fact] // F2 busca la transaccion
        public void DepositoSeBuscaConF2()
        {
            ConForma(NuevoDeposito, (cx, f) =>
            {
                PostearDeposito(f, 612.34m, 1);
                int id = Numero(cx, "select max(numerotransaccion) from public.b_depositos where monto = 612.34");
                // The search dialog reply types the account and accepts. Pressing F2 in the
                // transaction number field opens it and puts the chosen number back into the
                // field.
                Dialogos.Al<frmBuscarTransacciones>(d =>
                {
                    C<TextBox>(d, "txtBuscar").Text = Cuenta;
                    H(d, "cmdAceptar_Click");
                });
                Invocar(f, "txtNumeroTransaccion_KeyDown", f, new KeyEventArgs(Keys.F2));
                Assert.Equal(id, Convert.ToInt32(C<UltraNumericEditor>(f, "txtNumeroTransaccion").Value));
            });
        }

        [Fact] // procesado contablemente
        public void DepositoProcesadoNoSeCarga()
        {
            ConForma(NuevoDeposito, (cx, f) =>
            {
                PostearDeposito(f, 543.21m, 1);
                int id = Numero(cx, "select max(numerotransaccion) from public.b_depositos where monto = 543.21");
                // Marking the deposit processed directly in the table makes loading it raise an
                // exception with this message, and cmdModificar stays disabled.
                Escalar(cx, "update public.b_depositos set procesadocontablemente = true where numerotransaccion = :p0", id);
                C<UltraNumericEditor>(f, "txtNumeroTransaccion").Value = id;
                Exception e = Assert.ThrowsAny<Exception>(() => H(f, "txtNumeroTransaccion_Leave"));
                Assert.Equal("Esta transaccion ya fue procesada contablemente!", e.Message);
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(f, "cmdModificar").Enabled);
            });
        }

        // ---------- Deducciones ----------

        static frmPosteoDeduccion NuevaDeduccion(PgSqlConnection cx) => new frmPosteoDeduccion(cx, Sucursal);

        [Fact]
        public void DeduccionEligeEmpleadoYConceptos()
        {
            ConForma(NuevaDeduccion, (cx, f) =>
            {
                // The branch leave step has to run first, or the employee combo has no rows to
                // choose from.
                H(f, "cmbSucursal_Leave");
                UltraCombo empleado = C<UltraCombo>(f, "cmbCodigoEmpleado");
                Assert.Contains(((DataTable)empleado.DataSource).Rows.Cast<DataRow>(), r => (string)r["codigoempleado"] == "E100");
                empleado.Value = "E100";
                H(f, "cmbCodigoEmpleado_Leave");
                Assert.Equal("ANA MARIA LOPEZ DIAZ", Convert.ToString(C<UltraTextEditor>(f, "txtNombreEmpleado").Value));
                // Deducir-por 2 lists two concepts in grDetalle, and 1 empties the grid.
                C<UltraComboEditor>(f, "OpcionDeducirPor").Value = (short)2;
                Assert.Equal(2, C<UltraGrid>(f, "grDetalle").Rows.Count);
                C<UltraComboEditor>(f, "OpcionDeducirPor").Value = (short)1;
                Assert.Equal(0, C<UltraGrid>(f, "grDetalle").Rows.Count);
            });
        }

        [Fact]
        public void DeduccionesSeListanYSeAceptan()
        {
            ConForma(NuevaDeduccion, (cx, f) =>
            {
                // Posting before any deduction has been added only shows the message.
                H(f, "cmdPostearDeduccion_Click");
                Assert.Contains("No ha posteado ninguna deduccion!!!", Dialogos.Texto);

                H(f, "cmbSucursal_Leave");
                C<UltraCombo>(f, "cmbCodigoEmpleado").Value = "E100";
                H(f, "cmbCodigoEmpleado_Leave");
                C<UltraNumericEditor>(f, "txtMontoTotal").Value = 1200.0;
                C<UltraNumericEditor>(f, "txtPeriodo").Value = 100.0;
                C<UltraComboEditor>(f, "OpcionDeducirPor").Value = (short)2;
                // The first concept is marked, but the first add is rejected because no deduction
                // type is set. The dataset still has no rows.
                C<UltraGrid>(f, "grDetalle").Rows[0].Cells["seleccionada"].Value = true;
                H(f, "cmdPasarAbajo_Click");
                var ds = ((frmPosteoDeduccion)f).dsDeducciones1;
                Assert.Contains("Faltan datos que llenar!!!", Dialogos.Texto);   // sin tipo de deduccion no se agrega
                Assert.Equal(0, ds.deducciones.Rows.Count);
                // With type 1 the add succeeds and produces one deduction for the employee with
                // total 1200 and motivo 1, plus one concept row. The employee name is cleared for
                // the next entry.
                C<UltraComboEditor>(f, "OpTipoDeduccion").Value = 1;
                H(f, "cmdPasarAbajo_Click");
                Assert.Equal(1, ds.deducciones.Rows.Count);
                Assert.Equal("E100", ds.deducciones.Rows[0]["codigoempleado"]);
                Assert.Equal(1200m, ds.deducciones.Rows[0]["montototal"]);
                Assert.Equal(1, ds.deducciones.Rows[0]["motivodeduccion"]);
                Assert.Equal(1, ds.conceptos.Rows.Count);
                Assert.Equal("", C<UltraTextEditor>(f, "txtNombreEmpleado").Text);

                H(f, "cmdPostearDeduccion_Click");
                // Posting once rows exist closes the form with OK.
                Assert.Equal(DialogResult.OK, f.DialogResult);
            });
        }

        [Fact] // faltan datos
        public void DeduccionSinMontoPorPeriodoNoSeAgrega()
        {
            ConForma(NuevaDeduccion, (cx, f) =>
            {
                H(f, "cmbSucursal_Leave");
                C<UltraCombo>(f, "cmbCodigoEmpleado").Value = "E101";
                H(f, "cmbCodigoEmpleado_Leave");
                C<UltraNumericEditor>(f, "txtMontoTotal").Value = 500.0;
                // A period amount of 0 counts as missing data, and nothing is added.
                C<UltraNumericEditor>(f, "txtPeriodo").Value = 0.0;
                H(f, "cmdPasarAbajo_Click");
                Assert.Contains("Faltan datos que llenar!!!", Dialogos.Texto);
                Assert.Empty(f.dsDeducciones1.deducciones.Rows.Cast<DataRow>());
            });
        }

        [Fact]
        public void UnaDeduccionSePosteaDesdeSuControl()
        {
            UI(() =>
            {
                Dialogos.Limpiar();
                PgSqlConnection cx = Conexion();
                // The deduction control is reached through the main form's HostPosteoDeducciones,
                // which returns the hosting form. Both are disposed at the end of the using
                // blocks.
                using (frmPrincipal principal = new frmPrincipal(cx, Cadena, Sucursal, Login(cx)))
                using (Form host = (Form)Invocar(principal, "HostPosteoDeducciones"))
                {
                    host.Show();
                    // Single requires exactly one cPosteoDeducciones on the host form.
                    cPosteoDeducciones control = host.Controls.OfType<cPosteoDeducciones>().Single();
                    C<UltraCombo>(control, "cmbCodigoEmpleado").Value = "E101";
                    H(control, "cmbCodigoEmpleado_Leave");
                    Assert.Equal("JUAN JOSE PEREZ CRUZ", Convert.ToString(C<UltraTextEditor>(control, "txtNombreEmpleado").Value));
                    C<UltraNumericEditor>(control, "txtMontoTotal").Value = 654.0;
                    C<UltraNumericEditor>(control, "txtPeriodo").Value = 54.5;

                    C<UltraOptionSet>(control, "OpcionDeducirPor").Value = (short)2;
                    UltraGrid conceptos = C<UltraGrid>(control, "grDetalle");
                    Assert.Equal(2, conceptos.Rows.Count);
                    // The cell clicks go to row 1, then row 0, then row 1, so row 0 ends up
                    // unmarked. The posted deduction must carry the concept of the row left
                    // marked.
                    Clic(conceptos, conceptos.Rows[1].Cells["seleccionada"]);
                    Clic(conceptos, conceptos.Rows[0].Cells["seleccionada"]);
                    Clic(conceptos, conceptos.Rows[1].Cells["seleccionada"]);   // queda marcado solo el ultimo
                    Assert.False(Convert.ToBoolean(conceptos.Rows[0].Cells["seleccionada"].Value));
                    H(control, "cmdPostear_Click");
                    Assert.Equal(DialogResult.OK, host.DialogResult);
                    // The stored deduction is found by employee, total, period amount and
                    // deducir-por 2.
                    Assert.Equal("BONO VACACIONAL", Escalar(cx, "select concepto from planilla.deducciones where codigoempleado = 'E101' and montototal = 654 and montoxperiodo = 54.5 and deducirpor = 2"));
                }
            });
        }

        [Fact] // empleado de las deducciones (Clases/Empleado, que tambien usan recibos y reembolsos)
        public void EmpleadoSeCargaPorCodigo()
        {
            UI(() =>
            {
                Clases.Empleado empleado = new Clases.Empleado(Conexion());
                empleado.CargarDatosEmpleado("E100", Sucursal);
                Assert.True(empleado.Recuperado);
                Assert.False(empleado.Inhabilitado);
                Assert.Equal("ANA", empleado.Primernombre);
                // An unknown code leaves Recuperado false, and the same instance can then be
                // reused for another code.
                empleado.CargarDatosEmpleado("NOEXISTE", Sucursal);
                Assert.False(empleado.Recuperado);
                // The lunch times are set to null to show that loading still works without them,
                // and the values are put back afterwards for other tests.
                Escalar(Conexion(), "update planilla.empleados set inicioalmuerzo = null, finalmuerzo = null where codigoempleado = 'E101'");
                empleado.CargarDatosEmpleado("E101", Sucursal);
                Escalar(Conexion(), "update planilla.empleados set inicioalmuerzo = '12:00', finalmuerzo = '13:00' where codigoempleado = 'E101'");
                Assert.True(empleado.Recuperado);
            });
        }

        // ---------- Planilla a debitar ----------

        static frmDetallePlanillaDebitar NuevaPlanilla(PgSqlConnection cx) => new frmDetallePlanillaDebitar(cx, 14500m, new DateTime(2026, 11, 30), Sucursal);

        [Fact]
        public void PlanillaSeCargaSeMarcaYSeGuarda()
        {
            ConForma(NuevaPlanilla, (cx, f) =>
            {
                // Option 1 with a branch and date generates two payroll rows. Crediting all of
                // them fills the total with 14500, the amount the form was constructed with.
                C<UltraOptionSet>(f, "OpcionSalario").Value = (short)1;
                f.cmbSucursal.Value = Sucursal;
                f.cmbFecha.Value = new DateTime(2026, 11, 30);
                H(f, "cmdGenerar_Click");
                UltraGrid grid = C<UltraGrid>(f, "grDetalle");
                Assert.Equal(2, grid.Rows.Count);
                H(f, "cmdAcreditarTodos_Click");
                Assert.Equal(14500m, Convert.ToDecimal(C<UltraNumericEditor>(f, "txtMontoTotal").Value));
                H(f, "cmdGuardar_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
                // Saving marks both rows for that date and branch as ready to process and closes
                // the form with OK.
                Assert.Equal(2, Numero(cx, "select count(*) from planilla.detalleplanilla where fechapagado = '2026-11-30' and sucursal = :p0 and listoparaprocesar", Sucursal));
                // This button resets the total to 0.
                H(f, "ultraButton1_Click");
                Assert.Equal(0m, Convert.ToDecimal(C<UltraNumericEditor>(f, "txtMontoTotal").Value));
            });
        }

        [Fact] // salarios adicionales por concepto
        public void PlanillaDeSalariosAdicionalesPorConcepto()
        {
            ConForma(NuevaPlanilla, (cx, f) =>
            {
                // The concept list is filled before option 2 is chosen. Choosing option 2 makes
                // the concept combo visible.
                Assert.Contains(((DataTable)f.cmbConcepto.DataSource).Rows.Cast<DataRow>(), r => (string)r["concepto"] == "AGUINALDO");
                f.OpcionSalario.Value = (short)2;
                Assert.True(f.cmbConcepto.Visible);
                f.cmbSucursal.Value = Sucursal;
                f.cmbConcepto.Value = Numero(cx, "select conceptoid from planilla.conceptos where concepto = 'AGUINALDO' and sucursal = :p0", Sucursal);
                H(f, "cmdGenerar_Click");
                Assert.Equal(2, C<UltraGrid>(f, "grDetalle").Rows.Count);
                // The additional-salary rows for the concept are checked by their summed monto
                // cells, not row by row.
                Assert.Equal(7250m, C<UltraGrid>(f, "grDetalle").Rows.Cast<UltraGridRow>().Sum(r => Convert.ToDecimal(r.Cells["monto"].Value)));
            });
        }
    }
}
