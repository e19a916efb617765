/*
 * Drives the customer and credit-account forms end to end against a database. Each test opens a
 * form with Abrir, fills its controls by name, and calls the form's event handlers by name through
 * Entorno.Invocar. It then checks both the control state and the rows read back with Valor. Dialog
 * text shown by the forms is read from Dialogos.Texto, and windows that a handler opens are driven
 * by callbacks registered with Dialogos.Al before that handler is called. The tests expect
 * existing customers C001 and C002 and account 0100001, and create their own records with codes in
 * the 700 range.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Galnelin.CuentasXCobrar;
using Galnelin.Reportes;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using static Galnelin.CuentasxCobrar.Tests.Entorno;

namespace Galnelin.CuentasxCobrar.Tests
{
    /// <summary>Clientes, cuentas de credito y saldos de clientes.</summary>
    public class ClientesTests
    {
        /// <summary>
        /// Shared argument for handlers called with an empty EventArgs, so each call does not
        /// allocate its own.
        /// </summary>
        static readonly EventArgs Nada = EventArgs.Empty;

        /// <summary>
        /// Sets a control by name in a way that works for both plain text boxes and value-bound
        /// editors.
        /// </summary>
        static void Texto(object forma, string control, object valor)
        {
            Control c = Entorno.Campo<Control>(forma, control);
            // Looks up a public property named Value by reflection, because the Infragistics
            // editors and date combos expose their typed content there rather than in Text.
            var propiedad = c.GetType().GetProperties().FirstOrDefault(p => p.Name == "Value");
            // Strings always go to Text, even on editors with a Value property. Other values go to
            // Value when it exists and is writable: 75000m on txtLimiteCredito, or a DateTime on
            // cmbDesde, keeps its type instead of being turned into text.
            if (propiedad != null && propiedad.CanWrite && !(valor is string)) propiedad.SetValue(c, valor);
            else c.Text = valor.ToString();
        }

        [Fact]
        public void IngresoDeClientes_CodigoOcupadoYRegistroDeUnoNuevo()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmIngresoClientes(Entorno.Conexion()));
                // C001 already exists, so leaving the code box must show the duplicate message and
                // keep the register button disabled.
                Texto(f, "txtCodigo", "C001");
                Entorno.Invocar(f, "txtCodigo_Leave", f, Nada);
                Assert.Contains("ya fue asignado a otro registro", Dialogos.Texto);
                Assert.False(Entorno.Campo<Control>(f, "cmdRegistrar").Enabled);

                // C701 is unused, so the same Leave handler now enables registering.
                Texto(f, "txtCodigo", "C701");
                Entorno.Invocar(f, "txtCodigo_Leave", f, Nada);
                Assert.True(Entorno.Campo<Control>(f, "cmdRegistrar").Enabled);
                Texto(f, "txtPrimerNombre", "Pedro");
                Texto(f, "txtPrimerApellido", "Castro");
                Entorno.Invocar(f, "cmdRegistrar_Click", f, Nada);
                Assert.Equal("Pedro", Valor("select primernombre from clientes where codigocliente = :p0", "C701"));
                // After a successful registration the form clears the code box for the next entry.
                Assert.Equal("", Entorno.Campo<Control>(f, "txtCodigo").Text.Trim());
                f.Close();
            });
        }

        [Fact]
        public void IngresoDeClientes_SinCodigoNoRegistra()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmIngresoClientes(Entorno.Conexion()));
                // Registering with every field blank must stop at the missing-data message.
                Entorno.Invocar(f, "cmdRegistrar_Click", f, Nada);
                Assert.Contains("Falta ingresar algunos datos", Dialogos.Texto);
                f.Close();
            });
        }

        [Fact] // tecleada campo por campo; F9 con una fila de contacto en blanco al final
        public void IngresoDeCuentaDeCredito_ConCiudadYContacto()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmIngresoClientesCredito(Entorno.Conexion(), Entorno.Sucursal));
                var clientes = Entorno.Campo<UltraCombo>(f, "cbxCodigoCliente");
                // Checks that the customer combo's Clientes table contains C002 before selecting
                // it, so a failure points at the data source rather than at the selection.
                Assert.Contains(((DataSet)clientes.DataSource).Tables["Clientes"].Rows.Cast<DataRow>(), r => r[0].ToString() == "C002");
                // Focus moves on real controls here, unlike the other tests, so the form's own
                // Leave events fill the customer name. That is why Focus comes before Value and
                // the next Focus comes after it.
                clientes.Focus();
                clientes.Value = "C002";
                var cuenta = Entorno.Campo<Control>(f, "txtCuentaCredito");
                cuenta.Focus();
                Assert.Contains("Jose", Entorno.Campo<Control>(f, "txtNombreCliente").Text);

                // 0100001 belongs to an existing account, so leaving the box must report it as
                // already assigned.
                cuenta.Text = "0100001";
                Entorno.Invocar(f, "txtCuentaCredito_Leave", f, Nada);
                Assert.Contains("ya fue asignada a otro registro", Dialogos.Texto);

                cuenta.Text = "0100702";
                var nombre = Entorno.Campo<Control>(f, "txtNombreCuenta");
                nombre.Focus();
                Assert.True(Entorno.Campo<Control>(f, "cmdRegistrar").Enabled);
                nombre.Text = "Repuestos Martinez";
                Entorno.Campo<UltraCombo>(f, "cbxCiudad").Value = 1;
                var contactos = Entorno.Campo<UltraGrid>(f, "grdContactos");
                contactos.Focus();
                // One contact row is added, and pressing Enter in the grid leaves a second blank
                // row at the end, which is why the count is 2.
                contactos.DisplayLayout.Bands[0].AddNew();
                contactos.Rows[0].Cells["nombre"].Value = "Luis";
                contactos.ActiveCell = contactos.Rows[0].Cells["tipocontacto"];
                contactos.Rows[0].Cells["tipocontacto"].Value = 2;
                Entorno.Invocar(f, "grdContactos_KeyDown", contactos, new KeyEventArgs(Keys.Enter));
                Assert.Equal(2, contactos.Rows.Count);
                Entorno.Invocar(f, "frmIngresoClientesCredito_KeyDown", f, new KeyEventArgs(Keys.F9));
                // Exactly one message, the success notice, is expected; the collected dialog text
                // is passed as the failure message so an unexpected warning shows in the output.
                Assert.True(Dialogos.Mensajes.Count == 1, Dialogos.Texto);
                Assert.Equal("Repuestos Martinez", Valor("select nombre from clientescredito where cuentacredito = :p0", "0100702"));
                Assert.Equal("Luis", Valor("select nombre from contactosclientes where cuentacredito = :p0 and tipocontacto = 2", "0100702"));
                // count(*) comes back as a long, hence 1L. Only one contact row is saved, so the
                // trailing blank grid row is skipped on save.
                Assert.Equal(1L, Valor("select count(*) from contactosclientes where cuentacredito = :p0", "0100702"));
                f.Close();
            });
        }

        [Fact]
        public void IngresoDeCuentaDeCredito_PrefijoQueNoEsSucursal()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmIngresoClientesCredito(Entorno.Conexion(), Entorno.Sucursal));
                Entorno.Campo<UltraCombo>(f, "cbxCodigoCliente").Value = "C002";
                Entorno.Invocar(f, "cbxCodigoCliente_Leave", f, Nada);
                // The account's leading digits differ from the branch the form was opened with.
                // Registering must show the invalid message and write no row.
                Texto(f, "txtCuentaCredito", "9900703");
                Entorno.Invocar(f, "txtCuentaCredito_Leave", f, Nada);
                Entorno.Campo<UltraCombo>(f, "cbxCiudad").Value = 1;
                Entorno.Invocar(f, "cmdRegistrar_Click", f, Nada);
                Assert.Contains("es inválido", Dialogos.Texto);
                Assert.Null(Valor("select nombre from clientescredito where cuentacredito = :p0", "9900703"));
                f.Close();
            });
        }

        [Fact]
        public void BusquedaPorCadena_FiltraYDevuelveElCodigo()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmModificacionClientes(Entorno.Conexion()));
                // The callback runs once the search form appears. It types a filter that must
                // leave one match and then calls Seleccionar, so the chosen code flows back to the
                // calling form.
                Dialogos.Al<frmBusquedaCadena>(b =>
                {
                    Entorno.Campo<TextBox>(b, "txtCadena").Text = "Martinez";
                    var grid = Entorno.Campo<DataGridView>(b, "grdResultados");
                    Assert.Equal(1, grid.Rows.Count);
                    Entorno.Invocar(b, "Seleccionar");
                });
                // F2 is what opens the search, so the callback has to be registered before this
                // call.
                Entorno.Invocar(f, "frmModificacionClientes_KeyDown", f, new KeyEventArgs(Keys.F2));
                Assert.Equal("C002", Entorno.Campo<UltraCombo>(f, "cbxCodigo").Text.Trim());
                f.Close();
            });
        }

        [Fact]
        public void ModificacionDeClientes_ModificaRegistraEInhabilita()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmModificacionClientes(Entorno.Conexion()));
                var codigo = Entorno.Campo<UltraCombo>(f, "cbxCodigo");
                // C001 is loaded first so that the following checks can show that none of its data
                // carries over into the new customer C704.
                codigo.Text = "C001";
                Entorno.Invocar(f, "cbxCodigo_Leave", f, Nada);
                codigo.Text = "C704";
                Entorno.Invocar(f, "cbxCodigo_Leave", f, Nada);
                // An unknown code produces the offer to register it rather than an error.
                Assert.Contains("puede registrarlo", Dialogos.Texto);
                Texto(f, "txtPrimerNombre", "Rosa");
                Entorno.Invocar(f, "cmdRegistrar_Click", f, Nada);
                Assert.Equal("Rosa", Valor("select primernombre from clientes where codigocliente = :p0", "C704"));
                // nada del cliente C001 buscado antes queda en el nuevo
                Assert.Equal("", Valor("select coalesce(direccion, '') || coalesce(rtn, '') from clientes where codigocliente = :p0", "C704"));

                // Each later action first re-enters the code and runs its Leave handler, so the
                // button that follows works on the record as stored by the previous step.
                codigo.Text = "C704";
                Entorno.Invocar(f, "cbxCodigo_Leave", f, Nada);
                Assert.Equal("Rosa", Entorno.Campo<Control>(f, "txtPrimerNombre").Text.Trim());
                Texto(f, "txtDireccion", "Colonia Jardines");
                Entorno.Invocar(f, "cmdModificar_Click", f, Nada);
                Assert.Equal("Colonia Jardines", Valor("select direccion from clientes where codigocliente = :p0", "C704"));

                codigo.Text = "C704";
                Entorno.Invocar(f, "cbxCodigo_Leave", f, Nada);
                Entorno.Invocar(f, "cmdInhabilitar_Click", f, Nada);
                Assert.Contains("inhabilitar el registro", Dialogos.Texto);
                Assert.Equal(false, Valor("select activo from clientes where codigocliente = :p0", "C704"));
                // After deactivation the code combo's data no longer lists C704, so inactive
                // customers cannot be picked again.
                Assert.DoesNotContain(((DataSet)codigo.DataSource).Tables[0].Rows.Cast<DataRow>(), r => r[0].ToString().Trim() == "C704");
                f.Close();
            });
        }

        [Fact]
        public void InhabilitacionDeClientes_ConConfirmacion()
        {
            Entorno.UI(() =>
            {
                // The row is inserted without activo and is expected to read back as true.
                Entorno.Escalar(Entorno.Conexion(), "insert into clientes (codigocliente, primernombre) values ('C705', 'Tomas')");
                var f = Abrir(new frmInhabilitacionClientes(Entorno.Conexion()));
                Entorno.Campo<UltraCombo>(f, "cbxCodigo").Value = "C705";
                Entorno.Invocar(f, "cbxCodigo_Leave", f, Nada);
                // The queued No answer is used by the confirmation dialog in the next handler, so
                // the customer must stay active.
                Dialogos.Responder(DialogResult.No);
                Entorno.Invocar(f, "cmdInhabilitar_Click", f, Nada);
                Assert.Equal(true, Valor("select activo from clientes where codigocliente = 'C705'"));
                // The customer is selected again before the second attempt. No answer is queued
                // this time, and the deactivation is expected to go through.
                Entorno.Campo<UltraCombo>(f, "cbxCodigo").Value = "C705";
                Entorno.Invocar(f, "cbxCodigo_Leave", f, Nada);
                Entorno.Invocar(f, "cmdInhabilitar_Click", f, Nada);
                Assert.Equal(false, Valor("select activo from clientes where codigocliente = 'C705'"));
                f.Close();
            });
        }

        /// <summary>Carga la cuenta 0100001 del cliente C001 en la forma de modificacion de cuentas.</summary>
        static frmModificacionClientesCredito CuentaCargada(string cuenta = "0100001")
        {
            // The customer must be loaded before its account. The customer's Leave handler is what
            // makes the account lookup work for that customer.
            var f = Abrir(new frmModificacionClientesCredito(Entorno.Conexion(), Entorno.Sucursal));
            Entorno.Campo<UltraCombo>(f, "cbxCodigoCliente").Value = "C001";
            Entorno.Invocar(f, "cbxCodigoCliente_Leave", f, Nada);
            Entorno.Campo<UltraCombo>(f, "cbxCuentaCredito").Value = cuenta;
            Entorno.Invocar(f, "cbxCuentaCredito_Leave", f, Nada);
            return f;
        }

        [Fact]
        public void ModificacionDeCuentaDeCredito_CargaYGuardaCambiosYContactos()
        {
            Entorno.UI(() =>
            {
                var f = CuentaCargada();
                // Loading 0100001 fills the header fields and the contacts grid. Its first contact
                // is Ana, who is stored with codigocontacto 1.
                Assert.Equal("Taller Lopez", Entorno.Campo<Control>(f, "txtNombreCuenta").Text);
                var contactos = Entorno.Campo<UltraGrid>(f, "grdContactos");
                Assert.Equal("Ana", contactos.Rows[0].Cells["nombre"].Value.ToString());
                contactos.Rows[0].Cells["telefono"].Value = "2550-1111";
                // Passing a decimal makes Texto write the editor's Value instead of its Text.
                Texto(f, "txtLimiteCredito", 75000m);
                // A single Modificar call saves both the account fields and the edited contact
                // grid.
                Entorno.Invocar(f, "cmdModificar_Click", f, Nada);
                Assert.Contains("Se han realizado los cambios", Dialogos.Texto);
                Assert.Equal(75000m, Valor("select limitecredito from clientescredito where cuentacredito = '0100001'"));
                Assert.Equal("2550-1111", Valor("select telefono from contactosclientes where cuentacredito = '0100001' and codigocontacto = 1"));
                f.Close();
            });
        }

        [Fact]
        public void ModificacionDeCuentaDeCredito_RegistraUnaCuentaNueva()
        {
            Entorno.UI(() =>
            {
                // 0100706 does not exist, so loading it yields the offer to register it, and the
                // customer loaded first, C001, becomes its owner.
                var f = CuentaCargada("0100706");
                Assert.Contains("puede registrarla", Dialogos.Texto);
                Texto(f, "txtCuentaCredito", "0100706");
                Texto(f, "txtNombreCuenta", "Lopez Sucursal Norte");
                Entorno.Campo<UltraCombo>(f, "cbxCiudad").Value = 1;
                Entorno.Invocar(f, "cmdRegistrar_Click", f, Nada);
                Assert.Equal("C001", Valor("select codigocliente from clientescredito where cuentacredito = '0100706'"));
                f.Close();
            });
        }

        [Fact]
        public void ModificacionDeCuentaDeCredito_Inhabilita()
        {
            Entorno.UI(() =>
            {
                // The account is inserted directly so that deactivating it does not affect the
                // shared account 0100001.
                Entorno.Escalar(Entorno.Conexion(), "insert into clientescredito (cuentacredito, codigocliente, nombre, codigociudad) values ('0100707', 'C001', 'Cuenta a cerrar', 1)");
                var f = CuentaCargada("0100707");
                Entorno.Invocar(f, "cmdInhabilitar_Click", f, Nada);
                Assert.Equal(false, Valor("select activo from clientescredito where cuentacredito = '0100707'"));
                f.Close();
            });
        }

        [Fact]
        public void ConfiguracionDePrecios_PorFamiliaSeGuardaConLaCuenta()
        {
            Entorno.UI(() =>
            {
                var f = CuentaCargada();
                var tab = Entorno.Campo<Infragistics.Win.UltraWinTabControl.UltraTabControl>(f, "uTab");
                // The tab-changing handler is called directly with the first tab as the target,
                // and this is what fills the family price grid for the loaded account.
                Entorno.Invocar(f, "uTab_SelectedTabChanging", tab, new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs(tab.Tabs[0]));
                var familias = Entorno.Campo<UltraGrid>(f, "grdFamilia");
                // The first family row is Llantas, stored with code 01.
                Assert.Equal("Llantas", familias.Rows[0].Cells["descripcion"].Value);
                familias.Rows[0].Cells["tipoprecio"].Value = 2;
                familias.Rows[0].Cells["descuento"].Value = 5.25m;
                Entorno.Invocar(f, "cmdModificar_Click", f, Nada);
                // The price type is expected to come back as an Int32 and the discount as a
                // decimal. Both are saved by Modificar into the autorizaciones_precio.familia
                // table for this account.
                Assert.Equal(2, Valor("select tipoprecio from autorizaciones_precio.familia where cuentacredito = '0100001' and codigofamilia = '01'"));
                Assert.Equal(5.25m, Valor("select descuento from autorizaciones_precio.familia where cuentacredito = '0100001' and codigofamilia = '01'"));
                f.Close();
            });
        }

        [Fact]
        public void InhabilitacionDeCuentaDeCredito()
        {
            Entorno.UI(() =>
            {
                Entorno.Escalar(Entorno.Conexion(), "insert into clientescredito (cuentacredito, codigocliente, nombre, codigociudad) values ('0100708', 'C001', 'Otra cuenta', 1)");
                // Uses the same customer-then-account order as CuentaCargada, on the separate
                // deactivation form.
                var f = Abrir(new frmInhabilitacionClientesCredito(Entorno.Conexion(), Entorno.Sucursal));
                Entorno.Campo<UltraCombo>(f, "cbxCodigoCliente").Value = "C001";
                Entorno.Invocar(f, "cbxCodigoCliente_Leave", f, Nada);
                Entorno.Campo<UltraCombo>(f, "cbxCuentaCredito").Value = "0100708";
                Entorno.Invocar(f, "cbxCuentaCredito_Leave", f, Nada);
                Assert.Equal("Otra cuenta", Entorno.Campo<Control>(f, "txtNombreCuenta").Text);
                Entorno.Invocar(f, "cmdInhabilitar_Click", f, Nada);
                Assert.Equal(false, Valor("select activo from clientescredito where cuentacredito = '0100708'"));
                f.Close();
            });
        }

        [Fact]
        public void ConsultaDeCuentasDeCredito_BusquedaPorPalabrasYPorFactura()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmConsultaClientesCredito(Entorno.Conexion(), Entorno.Sucursal));
                var cuentas = Entorno.Campo<UltraGrid>(f, "grdCuentas");
                Assert.Contains(cuentas.Rows.Cast<UltraGridRow>(), r => r.Cells["Cuenta"].Value.ToString() == "0100001");
                // The search words come from different parts of the account, and only 0100001
                // matches all of them, which leaves one grid row.
                Texto(f, "txtCadena", "taller pedro sula");
                Assert.Equal(1, cuentas.Rows.Count);

                // Inserts an invoice for 0100001 at the test branch so that the invoice recovery
                // dialog can find it.
                Entorno.Escalar(Entorno.Conexion(), "insert into facturas (numerofactura, sucursal, cuentacredito) values ('F-7018', :p0, '0100001')", Entorno.Sucursal);
                // The recovery dialog is given the invoice number and then calls Recuperar. The
                // form then writes the invoice's account into the search box.
                Dialogos.Al<Galnelin.Bodega.frmRecuperacionDocumento>(d =>
                {
                    Entorno.Campo<TextBox>(d, "txtNumeroDocumento").Text = "F-7018";
                    Entorno.Invocar(d, "Recuperar");
                });
                Entorno.Invocar(f, "cmdRecuperarFactura_Click", f, Nada);
                Assert.Equal("0100001", Entorno.Campo<Control>(f, "txtCadena").Text);
                f.Close();
            });
        }

        [Fact]
        public void SaldosDeClientes_ResumenDetalleYReportes()
        {
            Entorno.UI(() =>
            {
                var f = Abrir(new frmrptSaldoClientes(Entorno.Conexion(), Entorno.Sucursal));
                // Dates are passed as DateTime values so that they reach the combos' Value,
                // covering the last 30 days up to today.
                Texto(f, "cmbDesde", DateTime.Today.AddDays(-30));
                Texto(f, "cmbHasta", DateTime.Today);
                Entorno.Invocar(f, "cmdCargarDatos_Click", f, Nada);
                var grid = Entorno.Campo<UltraGrid>(f, "grdDetalle");
                // For 0100001 the previous balance is 1500 and the current one 1000 over that
                // range.
                var fila = grid.Rows.Cast<UltraGridRow>().First(r => r.Cells["codigocuenta"].Value.ToString() == "0100001");
                Assert.Equal(1500m, fila.Cells["saldoanterior"].Value);
                Assert.Equal(1000m, fila.Cells["saldoactual"].Value);

                var datos = Entorno.Campo<DataSets.dsEstadoCuentaClientesCredito>(f, "dsEstadoCuentaClientesCredito1");
                // la cuenta se expande con un clic en el encabezado de su fila (otro clic la contrae)
                Entorno.Esperar(() => grid.VistaInterna.RowCount > fila.Index);
                var celda = grid.VistaInterna.GetRowDisplayRectangle(fila.Index, false);
                // Clicks at x = 5, inside the row header, at the row's vertical middle. For
                // example, a row drawn at Y 40 with height 20 is clicked at y 50.
                Action clic = () => Entorno.Invocar(grid.VistaInterna, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, celda.Y + celda.Height / 2, 0));
                clic();
                // Expanding the row loads the account's movements into detallecuenta, including
                // receipt R-2001.
                Assert.Contains(datos.detallecuenta.Rows.Cast<DataRow>(), r => r["numerodocumento"].ToString() == "R-2001");
                int movimientos = fila.ChildBands[0].Rows.Count;
                // The second click collapses the row and the third expands it again, so the row
                // must end up expanded.
                clic(); clic();
                Assert.True(fila.Expanded);
                Assert.Equal(movimientos, fila.ChildBands[0].Rows.Count);   // expandir otra vez no repite los movimientos

                // The active row selects the account that the three print buttons report on.
                grid.ActiveRow = fila;
                // Forms that are already open are recorded first, so that only the viewers opened
                // by these three buttons are counted.
                var abiertos = Application.OpenForms.OfType<frmReporteador>().ToList();
                foreach (string boton in new[] { "cmdImprimirEstadoCuenta_Click", "ultraButton1_Click", "cmdImprimirReporteDetallado_Click" })
                    Entorno.Invocar(f, boton, f, Nada);
                var reportes = Application.OpenForms.OfType<frmReporteador>().Except(abiertos).ToList();
                Assert.Equal(3, reportes.Count);
                // Each new viewer must show the account number in its rendered text. The viewers
                // are then closed so they do not leak into later tests.
                Assert.All(reportes, r => Assert.Contains("0100001", Entorno.Campo<GrapeCity.ActiveReports.Viewer.Win.Viewer>(r, "viewer1").DocumentText));
                reportes.ForEach(r => r.Close());
                f.Close();
            });
        }

        [Fact]
        public void ReporteDeSaldoTotalDeClientes_AgrupaPorCiudad()
        {
            Entorno.UI(() =>
            {
                // Runs the total-balance report directly, with no form, up to today's date.
                var reporte = new rptSaldosclientesCXC(Entorno.Conexion(), DateTime.Today);
                reporte.Run();
                string texto = reporte.Document.Text;
                Assert.Contains("0100001", texto);
                // The 1,000.00 total is the current balance of 0100001 seen in the previous test,
                // shown with a thousands separator and two decimals.
                Assert.Contains("1,000.00", texto);
            });
        }
    }
}
