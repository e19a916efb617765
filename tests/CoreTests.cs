/*
 * Checks the shared core classes against a test database opened through Entorno: writing an amount
 * in words, authorization levels by branch and validity period, the password check form,
 * permission strings and fiscal correlatives. Tests that write rows or move counters do so inside
 * a transaction that the finally block rolls back, so later tests see the data unchanged. The form
 * test runs its body through Entorno.UI, clears Dialogos first and then reads the dialog text
 * captured there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Core.CambiosFiscales;
using Galnelin.Core.Users_Login;
using Xunit;

namespace Galnelin.CuentasxCobrar.Tests
{
    /// <summary>Reglas de las clases comunes: monto en letras, niveles de autorizacion, permisos y correlativos fiscales.</summary>
    public class CoreTests
    {
        [Theory]
        [InlineData("0.50", "CERO LEMPIRAS CON 50/100")]
        [InlineData("1", "UN LEMPIRA CON 00/100")]
        [InlineData("21", "VEINTIUN LEMPIRAS CON 00/100")]
        [InlineData("100", "CIEN LEMPIRAS CON 00/100")]
        [InlineData("1250.75", "MIL DOSCIENTOS CINCUENTA LEMPIRAS CON 75/100")]
        [InlineData("21001.999", "VEINTIUN MIL DOS LEMPIRAS CON 00/100")]
        [InlineData("1000000", "UN MILLON DE LEMPIRAS CON 00/100")]
        [InlineData("2534567.10", "DOS MILLONES QUINIENTOS TREINTA Y CUATRO MIL QUINIENTOS SESENTA Y SIETE LEMPIRAS CON 10/100")]
        public void MontoEnLetras(string monto, string letras)
        {
            // The amount is parsed with the invariant culture, so "1250.75" reads the same on any
            // machine locale. The 21001.999 case expects "VEINTIUN MIL DOS ... CON 00/100", so the
            // converter must round to two decimals before splitting whole lempiras from cents
            // (21001.999 becomes 21002.00).
            Assert.Equal(letras, new ConversorLetras(decimal.Parse(monto, System.Globalization.CultureInfo.InvariantCulture)).NumeroEnLetras);
        }

        [Fact]
        public void NivelesDeAutorizacionPorSucursalYVigencia()
        {
            PgSqlConnection conexion = Entorno.Conexion();
            UsersLogin login = Entorno.Login(conexion);
            Assert.Equal("CAJ01", login.EmpleadoObj.CodigoCajero);
            // Employee 0001 holds level 15 at branch "01" but not at "00". Employee 0002 lacks
            // level 3 at "01", and logging in as 0002 yields an empty cashier code.
            Assert.True(login.TieneAutorizacionEnEsteNivel("0001", 15, "01"));
            Assert.False(login.TieneAutorizacionEnEsteNivel("0001", 15, "00"));
            Assert.False(login.TieneAutorizacionEnEsteNivel("0002", 3, "01"));
            Assert.Equal("", Entorno.Login(conexion, "0002").EmpleadoObj.CodigoCajero);

            PgSqlTransaction t = conexion.BeginTransaction();
            try
            {
                // The inserted row gives 0002 level 3 at branch 01 for a period that runs from 30
                // days ago to yesterday. The check must still be false because the grant has
                // expired, and the rollback in finally removes the row.
                Entorno.Escalar(conexion, "insert into public.autorizaciones_sistema values ('0002', 3, '01', current_date - 30, current_date - 1)");
                Assert.False(login.TieneAutorizacionEnEsteNivel("0002", 3, "01"));
            }
            finally { t.Rollback(); }
        }

        [Fact]
        public void AutorizacionConClaveSoloConLaClaveDeUnEmpleadoAutorizado()
        {
            Dialogos.Limpiar();
            Entorno.UI(() =>
            {
                using (var forma = new frmValidarNivelAutorizacionConClave(Entorno.Conexion(), 15, "01"))
                {
                    forma.Show();
                    var empleados = (DataTable)Entorno.Campo<ComboBox>(forma, "cmbEmpleado").DataSource;
                    // Only one employee may authorize level 15 at branch 01, so the combo must
                    // list exactly one row.
                    Assert.Equal(1, empleados.Rows.Count);

                    Entorno.Campo<TextBox>(forma, "txtClave").Text = "5678";
                    // The click handler is invoked by name instead of through a button click. With
                    // the wrong password the captured dialog must contain "Clave incorrecta" and
                    // the form must not close with OK.
                    Entorno.Invocar(forma, "cmdAceptar_Click", null, EventArgs.Empty);
                    Assert.Contains("Clave incorrecta", Dialogos.Texto);
                    Assert.NotEqual(DialogResult.OK, forma.DialogResult);

                    Entorno.Campo<TextBox>(forma, "txtClave").Text = "1234";
                    Entorno.Invocar(forma, "cmdAceptar_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, forma.DialogResult);
                    Assert.Equal("0001", forma.CodigoEmpleadoSeleccionado);
                }
            });
        }

        [Fact]
        public void PermisosDelUsuario()
        {
            PgSqlConnection conexion = Entorno.Conexion();
            // Each flag becomes one character, "1" for true, in argument order: three trues
            // followed by five falses give "11100000".
            string permisos = ValidacionFormulario.Permisos(true, true, true, false, false, false, false, false);
            Assert.Equal("11100000", permisos);
            ValidacionFormulario.ValidarPermisos(conexion, "0001", permisos);
            // The same permission string must be refused for employee 0002 and for the nonexistent
            // code 9999.
            Assert.Throws<GalnelinException>(() => ValidacionFormulario.ValidarPermisos(conexion, "0002", permisos));
            Assert.Throws<GalnelinException>(() => ValidacionFormulario.ValidarPermisos(conexion, "9999", permisos));
        }

        [Fact]
        public void CorrelativoFiscalConsecutivoHastaAgotarElRango()
        {
            PgSqlConnection conexion = Entorno.Conexion();
            PgSqlTransaction t = conexion.BeginTransaction();
            try
            {
                var talonario = CambiosFiscales.Talonarios.NOTAS_DE_CREDITO_CAJAS_CLIENTES;
                var primero = new CambiosFiscales(conexion, "01", talonario, null);
                primero.GenerarCorrelativo();
                var segundo = new CambiosFiscales(conexion, "01", talonario, null);
                segundo.GenerarCorrelativo();
                // Everything after the first 11 characters is the sequence number. Two generations
                // in a row must differ by exactly one, share the same CAI and report a range
                // ending in 00005000.
                long n1 = long.Parse(primero.Correlativo_Generado.Correlativo.Substring(11));
                Assert.Equal(n1 + 1, long.Parse(segundo.Correlativo_Generado.Correlativo.Substring(11)));
                Assert.Equal(primero.Correlativo_Generado.CAI, segundo.Correlativo_Generado.CAI);
                Assert.EndsWith("00005000", segundo.Correlativo_Generado.Rango_Autorizado_Fin);

                // Setting siguiente past rango_fin exhausts the book, so the next generation must
                // throw.
                Entorno.Escalar(conexion, "update public.talonarios_fiscales set siguiente = rango_fin + 1 where talonario = :p0", talonario.ToString());
                Assert.ThrowsAny<Exception>(() => new CambiosFiscales(conexion, "01", talonario, null).GenerarCorrelativo());
            }
            finally { t.Rollback(); }
        }
    }
}
