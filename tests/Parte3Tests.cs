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
    /// <summary>Parte 3: bancos (cuentas, chequeras, estado de cuenta, conciliacion, auditoria de cheques, libro de bancos).</summary>
    public class Parte3Tests
    {
        static T C<T>(object f, string nombre) => Campo<T>(f, nombre);
        static void H(object f, string manejador) => Invocar(f, manejador, f, EventArgs.Empty);
        static void Tecla(object f, string manejador, Keys tecla) => Invocar(f, manejador, f, new KeyEventArgs(tecla));
        static int Numero(PgSqlConnection cx, string sql, params object[] v) => Convert.ToInt32(Escalar(cx, sql, v));
        /// <summary>Numero unico por corrida, para que las pruebas que insertan se puedan repetir sobre la misma base.</summary>
        static readonly int Corrida = (int)(DateTime.Now.Ticks / 10000000 % 100000);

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

        /// <summary>Fila de cuenta (banda hija) con ese numero en un grid banco -> cuentas.</summary>
        static UltraGridRow FilaCuenta(UltraGrid grid, string cuenta)
        {
            foreach (UltraGridRow banco in grid.Rows)
                foreach (UltraGridChildBand hijos in banco.ChildBands)
                    foreach (UltraGridRow fila in hijos.Rows)
                        if (Convert.ToString(fila.Cells["numerocuenta"].Value) == cuenta) return fila;
            return null;
        }

        static void ElegirFila(UltraCombo combo, string columna, object valor)
        {
            foreach (UltraGridRow r in combo.Rows)
                if (Equals(Convert.ToString(r.Cells[columna].Value), Convert.ToString(valor))) { combo.SelectedRow = r; return; }
            throw new InvalidOperationException("No hay fila " + valor);
        }

        [Fact] // 3.01
        public void BusquedaDeCuentasDevuelveLaCuentaElegida()
        {
            ConForma(cx => new frmBusquedaCuentaBancarias(cx), (cx, f) =>
            {
                C<UltraTextEditor>(f, "txtBuscar").Text = "DOLARES";
                f.cmdBuscar_Click(f, EventArgs.Empty);
                Assert.Null(FilaCuenta(f.grdCuentas, "11-001-0001"));
                f.grdCuentas.ActiveRow = FilaCuenta(f.grdCuentas, "22-002-0002");
                Tecla(f, "grdCuentas_KeyDown", Keys.Enter);
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal("22-002-0002", f.Snumerocuenta);
                Assert.Equal(2, f.Icodigobanco);
                Assert.Equal(1, f.Icodigotipocuenta);
            });
        }

        [Fact] // 3.01: Enter sin cuenta elegida
        public void BusquedaSinCuentaElegidaAvisa()
        {
            ConForma(cx => new frmBusquedaCuentaBancarias(cx), (cx, f) =>
            {
                Tecla(f, "grdCuentas_KeyDown", Keys.Enter);
                Assert.Contains("Debe elegir una cuanta!", Dialogos.Texto);
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
            });
        }

        [Fact] // 3.02 y 3.03
        public void MantenimientoBuscaYCargaUnaCuenta()
        {
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                C<UltraTextEditor>(f, "txtBuscar").Text = "11-001";
                H(f, "ultraButton4_Click");
                UltraGrid grid = C<UltraGrid>(f, "grdCuentas");
                Assert.Null(FilaCuenta(grid, "22-002-0002"));
                grid.ActiveRow = FilaCuenta(grid, "11-001-0001");
                H(f, "grdCuentas_DoubleClick");
                Assert.Equal("GALNELIN S.A.", C<UltraTextEditor>(f, "txtCuentaNombre").Text);
                Assert.Equal(1, Convert.ToInt32(C<UltraCombo>(f, "cmbTipoCuenta").Value));
                Assert.False(C<UltraCombo>(f, "txtNumeroCuenta").Enabled);
                Assert.False(C<UltraCombo>(f, "cmbBanco").Enabled);
            });
        }

        [Fact] // 3.04: numero nuevo tecleado y Enter, luego Guardar
        public void MantenimientoCreaUnaCuentaNueva()
        {
            string cuenta = "T3-" + Corrida;
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                UltraCombo numero = C<UltraCombo>(f, "txtNumeroCuenta");
                numero.Text = cuenta;
                Tecla(f, "txtNumeroCuenta_KeyDown", Keys.Enter);
                Assert.True(C<UltraCombo>(f, "cmbBanco").Enabled);
                C<UltraCombo>(f, "cmbBanco").Value = 2;
                C<UltraCombo>(f, "cmbTipoCuenta").Value = 2;
                C<UltraTextEditor>(f, "txtCuentaNombre").Text = "CUENTA DE PRUEBA";
                C<UltraCombo>(f, "txtCuentaAbiertaEn").Value = "01";
                C<UltraCombo>(f, "cmbMoneda").Value = "1";
                C<UltraComboEditor>(f, "cmbNivelSeguridad").Value = (short)1;
                H(f, "cmdGuardar_Click");
                Assert.Contains("Registro Guardado Satisfactoriamente!", Dialogos.Texto);
                Assert.Equal("CUENTA DE PRUEBA", Escalar(cx, "select dueniocuenta from b_cuentasbancarias where numerocuenta = :p0 and codigobanco = 2 and codigotipocuenta = 2", cuenta));
            });
        }

        [Fact] // 3.04: datos incompletos
        public void MantenimientoNoGuardaSinDatos()
        {
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                H(f, "cmdGuardar_Click");
                Assert.Contains("Faltan Datos Todavia!", Dialogos.Texto);
            });
        }

        [Fact] // 3.05
        public void MantenimientoModificaUnaCuenta()
        {
            string cuenta = "M3-" + Corrida;
            ConForma(cx => new frmMantenimientoCuentasBancarias(cx, Sucursal), (cx, f) =>
            {
                Escalar(cx, "select public.b_sp_insert_cuentasbancarias(:p0, 1, 'ANTES', '01', 1, 1, 1)", cuenta);
                C<UltraTextEditor>(f, "txtBuscar").Text = cuenta;
                H(f, "ultraButton4_Click");
                UltraGrid grid = C<UltraGrid>(f, "grdCuentas");
                grid.ActiveRow = FilaCuenta(grid, cuenta);
                H(f, "grdCuentas_DoubleClick");
                C<UltraTextEditor>(f, "txtCuentaNombre").Text = "DESPUES";
                C<UltraComboEditor>(f, "cmbNivelSeguridad").Value = (short)2;
                H(f, "ultraButton1_Click");
                Assert.Contains("Registro Modificado Satisfactoriamente!", Dialogos.Texto);
                Assert.Equal(1, Numero(cx, "select count(*) from b_cuentasbancarias where numerocuenta = :p0 and dueniocuenta = 'DESPUES' and nivelseguridad = 2", cuenta));
            });
        }

        [Fact] // 3.06
        public void CreaUnaChequeraParaLaCuenta()
        {
            int desde = 100000 + Corrida * 10;
            ConForma(cx => new frmCrearChequeras(cx, Sucursal), (cx, f) =>
            {
                ElegirFila(C<UltraCombo>(f, "txtNumeroCuenta"), "numerocuenta", "22-002-0002");
                H(f, "txtNumeroCuenta_Leave");
                Assert.Equal("GALNELIN S.A. DOLARES", Convert.ToString(C<UltraTextEditor>(f, "txtaNombreDe").Value));
                C<UltraNumericEditor>(f, "txtDesde").Value = desde;
                C<UltraNumericEditor>(f, "txtHasta").Value = desde + 4;
                H(f, "cmdGuardar_Click");
                Assert.Contains("Se ha creado la chequera de la cuenta 22-002-0002 del banco", Dialogos.Texto);
                Assert.Equal(5, Numero(cx, "select count(*) from b_cheques where numerocuenta = '22-002-0002' and codigobanco = 2 and numerodocumento between :p0 and :p1 and estadocheque = 0", desde, desde + 4));

                // El mismo rango otra vez choca con los cheques ya creados
                Dialogos.Limpiar();
                H(f, "cmdGuardar_Click");
                Assert.Contains("Posible causa, el rango de cheques ya existe", Dialogos.Texto);
            });
        }

        [Fact] // 3.06: rango al reves
        public void ChequeraConRangoAlRevesAvisa()
        {
            ConForma(cx => new frmCrearChequeras(cx, Sucursal), (cx, f) =>
            {
                ElegirFila(C<UltraCombo>(f, "txtNumeroCuenta"), "numerocuenta", "22-002-0002");
                H(f, "txtNumeroCuenta_Leave");
                C<UltraNumericEditor>(f, "txtDesde").Value = 20;
                C<UltraNumericEditor>(f, "txtHasta").Value = 10;
                H(f, "cmdGuardar_Click");
                Assert.Contains("El campo hasta debe ser mayor que el campo desde!", Dialogos.Texto);
            });
        }

        [Fact] // 3.15: el cheque nuevo sale de la chequera con su partida y su movimiento
        public void PosteaUnChequeDeLaChequera()
        {
            ConForma(cx => new frmPosteoChequesBancos(cx, Sucursal, Usuario, "11-001-0001", 1, null), (cx, f) =>
            {
                TextBox numero = C<TextBox>(f, "txtNumeroCheque");
                int cheque = Convert.ToInt32(numero.Text);
                Assert.Equal(cheque, Numero(cx, "select min(numerodocumento) from b_cheques where numerocuenta = '11-001-0001' and numerotransaccion is null"));
                C<TextBox>(f, "txtBeneficiario").Text = "PROVEEDOR NUEVO";
                C<NumericUpDown>(f, "txtMonto").Value = 75.50m;
                C<TextBox>(f, "txtConcepto").Text = "PAGO DE PRUEBA";
                C<ComboBox>(f, "cmbCuentaContable").SelectedValue = "6-010301-01";
                H(f, "cmdGuardar_Click");
                Assert.Contains("Cheque " + cheque + " posteado satisfactoriamente!", Dialogos.Texto);
                Assert.Equal(1, Numero(cx, "select count(*) from b_cheques ch join b_movimientosbancos m on m.numerotransaccion = ch.numerotransaccion " +
                    "join contabilidad.partidadetalle d on d.numeropartida = ch.numeropartida and d.haber = 75.50 and d.codigocuenta = '1-010102-01' " +
                    "where ch.numerocuenta = '11-001-0001' and ch.numerodocumento = :p0 and m.monto = 75.50 and ch.estadocheque = 1", cheque));
            });
        }

        /// <summary>Texto del reporte que muestra el frmReporteador abierto por la prueba.</summary>
        static string TextoReporte()
        {
            Form visor = Application.OpenForms.Cast<Form>().Last(x => x is Galnelin.Reportes.frmReporteador);
            return C<GrapeCity.ActiveReports.Viewer.Win.Viewer>(visor, "viewer1").Document.Text;
        }

        [Fact] // 3.25
        public void LibroDeBancosConSaldoInicialYMovimientos()
        {
            ConForma(cx => new frmRptLibroBancos(cx), (cx, f) =>
            {
                ElegirFila(C<UltraCombo>(f, "cmbNumeroCuenta"), "numerocuenta", "11-001-0001");
                C<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(f, "cmdDesde").Value = new DateTime(2026, 11, 1);
                C<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(f, "cmbHasta").Value = new DateTime(2026, 11, 30);
                H(f, "cmdImprimir_Click");
                string texto = TextoReporte();
                Assert.Contains("11-001-0001", texto);
                Assert.Contains("SALDO INICIAL", texto);
                Assert.Contains((10000m).ToString("n2"), texto);       // saldo inicial de b_cierrebancario
                Assert.Contains("PROVEEDOR DE PRUEBA", texto);
                Assert.Contains((1625m).ToString("n2"), texto);        // saldo corrido: 2000 - 500 + 150 - 25
            });
        }

        [Fact] // 3.25: sin cuenta
        public void LibroDeBancosSinCuentaAvisa()
        {
            ConForma(cx => new frmRptLibroBancos(cx), (cx, f) =>
            {
                H(f, "cmdImprimir_Click");
                Assert.Contains("Ingrese una cuenta Bancaria!", Dialogos.Texto);
            });
        }
    }
}
