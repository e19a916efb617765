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
    /// <summary>Parte 4: notas de debito y credito, depositos, deducciones y planilla a debitar (trabajos 4.01-4.18).</summary>
    public class Parte4Tests
    {
        const string Cuenta = "1100223344";

        static T C<T>(object f, string nombre) => Campo<T>(f, nombre);
        static void H(object f, string manejador) => Invocar(f, manejador, f, EventArgs.Empty);

        /// <summary>Crea la forma, la muestra y corre la prueba en el hilo de interfaz; despues la cierra.</summary>
        static void ConForma<T>(Func<PgSqlConnection, T> crear, Action<PgSqlConnection, T> prueba) where T : Form
        {
            UI(() =>
            {
                Dialogos.Limpiar();
                PgSqlConnection cx = Conexion();
                T f = crear(cx);
                try
                {
                    f.Show();
                    prueba(cx, f);
                }
                finally
                {
                    foreach (Form abierta in Application.OpenForms.Cast<Form>().Where(x => x != f && x.GetType().Name == "frmReporteador").ToList())
                        abierta.Dispose();
                    f.Dispose();
                }
            });
        }

        static int Numero(PgSqlConnection cx, string sql, params object[] v) => Convert.ToInt32(Escalar(cx, sql, v));

        // ---------- Depositos ----------

        static frmPosteoDepositos NuevoDeposito(PgSqlConnection cx) => new frmPosteoDepositos(cx, Sucursal);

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

        [Fact] // 4.11
        public void DepositoSePosteaRepetido()
        {
            ConForma(NuevoDeposito, (cx, f) =>
            {
                PostearDeposito(f, 321.09m, 2);
                Assert.Contains("2 Deposito(s) posteado(s) satisfactoriamente!", Dialogos.Texto);
                Assert.Equal(2, Numero(cx, "select count(*) from public.b_depositos where monto = 321.09 and numerocuenta = :p0 and codigobanco = 1", Cuenta));
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(f, "cmdGuardar").Enabled);
            });
        }

        [Fact] // 4.11: monto cero
        public void DepositoConMontoCeroNoSePostea()
        {
            ConForma(NuevoDeposito, (cx, f) =>
            {
                PostearDeposito(f, 0m, 1);
                Assert.Contains("Monto no puede ser menor o igual a cero!", Dialogos.Texto);
            });
        }

        [Fact] // 4.12 y 4.13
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
                C<UltraComboEditor>(f, "cmbEstadodelDeposito").Value = (short)2;
                H(f, "cmdModificar_Click");
                Assert.Contains("Deposito Modificado Satisfactoriamente!", Dialogos.Texto);
                Assert.Equal(450m, Convert.ToDecimal(Escalar(cx, "select monto from public.b_depositos where numerotransaccion = :p0", id)));
                Assert.Equal(2, Numero(cx, "select estado from public.b_depositos where numerotransaccion = :p0", id));
            });
        }

        [Fact] // 4.12: procesado contablemente
        public void DepositoProcesadoNoSeCarga()
        {
            ConForma(NuevoDeposito, (cx, f) =>
            {
                PostearDeposito(f, 543.21m, 1);
                int id = Numero(cx, "select max(numerotransaccion) from public.b_depositos where monto = 543.21");
                Escalar(cx, "update public.b_depositos set procesadocontablemente = true where numerotransaccion = :p0", id);
                C<UltraNumericEditor>(f, "txtNumeroTransaccion").Value = id;
                Exception e = Assert.ThrowsAny<Exception>(() => H(f, "txtNumeroTransaccion_Leave"));
                Assert.Equal("Esta transaccion ya fue procesada contablemente!", e.Message);
                Assert.False(C<Infragistics.Win.Misc.UltraButton>(f, "cmdModificar").Enabled);
            });
        }

        // ---------- Deducciones ----------

        static frmPosteoDeduccion NuevaDeduccion(PgSqlConnection cx) => new frmPosteoDeduccion(cx, Sucursal);

        [Fact] // 4.14
        public void DeduccionEligeEmpleadoYConceptos()
        {
            ConForma(NuevaDeduccion, (cx, f) =>
            {
                H(f, "cmbSucursal_Leave");
                UltraCombo empleado = C<UltraCombo>(f, "cmbCodigoEmpleado");
                Assert.Contains(((DataTable)empleado.DataSource).Rows.Cast<DataRow>(), r => (string)r["codigoempleado"] == "E100");
                empleado.Value = "E100";
                H(f, "cmbCodigoEmpleado_Leave");
                Assert.Equal("ANA MARIA LOPEZ DIAZ", Convert.ToString(C<UltraTextEditor>(f, "txtNombreEmpleado").Value));
                C<UltraComboEditor>(f, "OpcionDeducirPor").Value = (short)2;
                Assert.Equal(2, C<UltraGrid>(f, "grDetalle").Rows.Count);
                C<UltraComboEditor>(f, "OpcionDeducirPor").Value = (short)1;
                Assert.Equal(0, C<UltraGrid>(f, "grDetalle").Rows.Count);
            });
        }

        [Fact] // 4.15
        public void DeduccionesSeListanYSeAceptan()
        {
            ConForma(NuevaDeduccion, (cx, f) =>
            {
                H(f, "cmdPostearDeduccion_Click");
                Assert.Contains("No ha posteado ninguna deduccion!!!", Dialogos.Texto);

                H(f, "cmbSucursal_Leave");
                C<UltraCombo>(f, "cmbCodigoEmpleado").Value = "E100";
                H(f, "cmbCodigoEmpleado_Leave");
                C<UltraNumericEditor>(f, "txtMontoTotal").Value = 1200.0;
                C<UltraNumericEditor>(f, "txtPeriodo").Value = 100.0;
                C<UltraComboEditor>(f, "OpcionDeducirPor").Value = (short)2;
                C<UltraGrid>(f, "grDetalle").Rows[0].Cells["seleccionada"].Value = true;
                H(f, "cmdPasarAbajo_Click");
                var ds = ((frmPosteoDeduccion)f).dsDeducciones1;
                Assert.Equal(1, ds.deducciones.Rows.Count);
                Assert.Equal("E100", ds.deducciones.Rows[0]["codigoempleado"]);
                Assert.Equal(1200m, ds.deducciones.Rows[0]["montototal"]);
                Assert.Equal(1, ds.conceptos.Rows.Count);
                Assert.Equal("", C<UltraTextEditor>(f, "txtNombreEmpleado").Text);

                H(f, "cmdPostearDeduccion_Click");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            });
        }

        [Fact] // 4.15: faltan datos
        public void DeduccionSinMontoPorPeriodoNoSeAgrega()
        {
            ConForma(NuevaDeduccion, (cx, f) =>
            {
                H(f, "cmbSucursal_Leave");
                C<UltraCombo>(f, "cmbCodigoEmpleado").Value = "E101";
                H(f, "cmbCodigoEmpleado_Leave");
                C<UltraNumericEditor>(f, "txtMontoTotal").Value = 500.0;
                C<UltraNumericEditor>(f, "txtPeriodo").Value = 0.0;
                H(f, "cmdPasarAbajo_Click");
                Assert.Contains("Faltan datos que llenar!!!", Dialogos.Texto);
                Assert.Empty(f.dsDeducciones1.deducciones.Rows.Cast<DataRow>());
            });
        }

        [Fact] // 4.16
        public void UnaDeduccionSePosteaDesdeSuControl()
        {
            UI(() =>
            {
                Dialogos.Limpiar();
                PgSqlConnection cx = Conexion();
                using (frmPrincipal principal = new frmPrincipal(cx, Cadena, Sucursal, Login(cx)))
                using (Form host = (Form)Invocar(principal, "HostPosteoDeducciones"))
                {
                    host.Show();
                    cPosteoDeducciones control = host.Controls.OfType<cPosteoDeducciones>().Single();
                    C<UltraCombo>(control, "cmbCodigoEmpleado").Value = "E101";
                    H(control, "cmbCodigoEmpleado_Leave");
                    Assert.Equal("JUAN JOSE PEREZ CRUZ", Convert.ToString(C<UltraTextEditor>(control, "txtNombreEmpleado").Value));
                    C<UltraNumericEditor>(control, "txtMontoTotal").Value = 654.0;
                    C<UltraNumericEditor>(control, "txtPeriodo").Value = 54.5;

                    C<UltraOptionSet>(control, "OpcionDeducirPor").Value = (short)2;
                    UltraGrid conceptos = C<UltraGrid>(control, "grDetalle");
                    Assert.Equal(2, conceptos.Rows.Count);
                    conceptos.Rows[1].Cells["seleccionada"].Value = true;
                    H(control, "cmdPostear_Click");
                    Assert.Equal(DialogResult.OK, host.DialogResult);
                    Assert.Equal("BONO VACACIONAL", Escalar(cx, "select concepto from planilla.deducciones where codigoempleado = 'E101' and montototal = 654 and montoperiodo = 54.5 and deducirpor = 2"));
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
                empleado.CargarDatosEmpleado("NOEXISTE", Sucursal);
                Assert.False(empleado.Recuperado);
            });
        }

        // ---------- Planilla a debitar ----------

        static frmDetallePlanillaDebitar NuevaPlanilla(PgSqlConnection cx) => new frmDetallePlanillaDebitar(cx, 14500m, new DateTime(2026, 11, 30), Sucursal);

        [Fact] // 4.17 y 4.18
        public void PlanillaSeCargaSeMarcaYSeGuarda()
        {
            ConForma(NuevaPlanilla, (cx, f) =>
            {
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
                Assert.Equal(2, Numero(cx, "select count(*) from planilla.detalleplanilla where fechapagado = '2026-11-30' and sucursal = :p0 and listoparaprocesar", Sucursal));
                H(f, "ultraButton1_Click");
                Assert.Equal(0m, Convert.ToDecimal(C<UltraNumericEditor>(f, "txtMontoTotal").Value));
            });
        }

        [Fact] // 4.17: salarios adicionales por concepto
        public void PlanillaDeSalariosAdicionalesPorConcepto()
        {
            ConForma(NuevaPlanilla, (cx, f) =>
            {
                Assert.Contains(((DataTable)f.cmbConcepto.DataSource).Rows.Cast<DataRow>(), r => (string)r["concepto"] == "AGUINALDO");
                f.OpcionSalario.Value = (short)2;
                Assert.True(f.cmbConcepto.Visible);
                f.cmbSucursal.Value = Sucursal;
                f.cmbConcepto.Value = Numero(cx, "select conceptoid from planilla.conceptos where concepto = 'AGUINALDO' and sucursal = :p0", Sucursal);
                H(f, "cmdGenerar_Click");
                Assert.Equal(2, C<UltraGrid>(f, "grDetalle").Rows.Count);
                Assert.Equal(7250m, C<UltraGrid>(f, "grDetalle").Rows.Cast<UltraGridRow>().Sum(r => Convert.ToDecimal(r.Cells["monto"].Value)));
            });
        }
    }
}
