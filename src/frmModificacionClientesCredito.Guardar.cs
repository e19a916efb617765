/*
 * Saves clients' credit accounts from this form: it registers new accounts, modifies or disables
 * existing ones, and rewrites each account's price authorizations by family, category, class,
 * subclass and product. The register and modify buttons copy the form fields into a ClienteCredito
 * object, open a transaction on pscConnection and call SalvarBaseDatos. On success they run
 * GuardarDetalleConfiguracionPrecio, commit the database transaction, and then commit the account
 * and its contacts in memory. The disable button saves the account the same way but writes no
 * price rows. The price rows come from the DatosFamilia, DatosCategoria, DatosClase, DatosSubClase
 * and DatosProducto lists. cmdCancelar_Click ends every successful save by clearing those lists,
 * resetting the fields and replacing cCliente, ccCuentaCredito and cccContactos with new objects.
 */
#region Declaracion de paquetes
using System;
using System.Windows.Forms;
using System.Data;

using Galnelin;
using Galnelin.Core;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Core.Inventarios;
#endregion

namespace Galnelin.CuentasXCobrar {
	public partial class frmModificacionClientesCredito : System.Windows.Forms.Form {
		#region Informacion para la conexion a la base de datos

		/// <summary>
		/// Read-only access to the form's PgSqlConnection; every transaction and every
		/// price-authorization command in this form runs on this one connection.
		/// </summary>
		public PgSqlConnection Connection {get{ return pscConnection;}
		}
		#endregion
		#region Metodos del formulario

		/// <summary>
		/// Fills the client combo and locks the account fields, the contacts grid and the Modificar
		/// and Cancelar buttons, so nothing can be edited or saved when the form opens.
		/// cmdRegistrar and cmdInhabilitar are not touched here, unlike in cmdCancelar_Click, which
		/// disables all four buttons.
		/// </summary>
		private void frmModificacionClientesCredito_Load(object sender, EventArgs e) {
			LlenarComboBox("Clientes");

			cbxCuentaCredito.Enabled		= false;
			txtNombreCuenta.Enabled			= false;
			txtDireccion.Enabled			= false;
			txtRtn.Enabled					= false;
			txtTelefono1.Enabled			= false;
			txtTelefono2.Enabled			= false;
			txtTelefono3.Enabled			= false;
			txtFax.Enabled					= false;
			txtApartadoPostal.Enabled		= false;
			txtLimiteCredito.Enabled		= false;
			txtInteresCobrar.Enabled		= false;
			grdContactos.Enabled			= false;
			cmdModificar.Enabled			= false;
			cmdCancelar.Enabled				= false;
		}

		private void frmModificacionClientesCredito_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
		}

		/// <summary>
		/// F9 runs Modificar and F8 runs Cancelar, each only while its button is enabled, so the
		/// keys follow the same gating as a mouse click; F12 calls the close handler with no check.
		/// Focusing the button first takes focus away from the control being edited, the same step
		/// cmdRegistrar_Click uses to break the grid cell focus.
		/// </summary>
		private void frmModificacionClientesCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == System.Windows.Forms.Keys.F9) {
				if(cmdModificar.Enabled) {
					cmdModificar.Focus();
					cmdModificar_Click(sender, e);
				}
			} else
				if(e.KeyCode == System.Windows.Forms.Keys.F8) {
					if(cmdCancelar.Enabled) {
						cmdCancelar.Focus();
						cmdCancelar_Click(sender, e);
					}
				} else
					if(e.KeyCode == System.Windows.Forms.Keys.F12) {
						cmdCerrar_Click(sender, e);
					}
		}

		/// <summary>
		/// Saves changes to the loaded account and needs both a client code and a selected account;
		/// without them only the error box appears. It drops a blank trailing contact, copies the
		/// fields into ccCuentaCredito, saves inside a new transaction, writes the price
		/// authorizations, commits and resets the form. Any exception from a cast, a parse or a
		/// command is shown and rolled back through the connection, because pgTransaccion exists
		/// only inside the try.
		/// </summary>
		private void cmdModificar_Click(object sender, System.EventArgs e) {
			if(cbxCodigoCliente.Text.Trim() != "" && cbxCuentaCredito.Text.Trim() != "") {
				try {
					// Validacion de almacenamiento de contacto....
					if(grdContactos.Rows.Count != 0 && grdContactos.Rows[grdContactos.Rows.Count - 1].Cells["nombre"].Value.ToString().Trim() == "") {
						// A last contact row with a blank name is taken out of both the contact
						// collection and the grid's DataTable. Both calls use Rows.Count - 1 while
						// the row still exists, so they drop the same row: with 3 rows, index 2
						// leaves the collection and then the table.
						cmdModificar.Focus();
						cccContactos.RemoveContacto(grdContactos.Rows.Count - 1);
						((DataTable) grdContactos.DataSource).Rows.RemoveAt(grdContactos.Rows.Count - 1);
					}
					
					// Ties every contact to the selected account code before the collection is
					// attached to the account through Contactos.
					cccContactos.AsignarCuentaCredito(cbxCuentaCredito.Text.Trim());

					ccCuentaCredito.Nombre				= txtNombreCuenta.Text;
					ccCuentaCredito.Direccion			= txtDireccion.Text;
					// These casts throw when the combo or the date control holds no value of that
					// type; the exception goes to the catch below before any transaction has been
					// started.
					ccCuentaCredito.CodigoCiudad		= (int) cbxCiudad.Value;
					ccCuentaCredito.Telefono1			= txtTelefono1.Text;
					ccCuentaCredito.Telefono2			= txtTelefono2.Text;
					ccCuentaCredito.Telefono3			= txtTelefono3.Text;
					ccCuentaCredito.Fax					= txtFax.Text;
					ccCuentaCredito.ApartadoPostal		= txtApartadoPostal.Text;
					ccCuentaCredito.Rtn					= txtRtn.Text;
					ccCuentaCredito.FechaIngreso		= (DateTime) txtFechaIngreso.Value;
					ccCuentaCredito.LimiteCredito		= txtLimiteCredito.Value;
					// The interest is parsed from the text of the editor's value, so decimal.Parse
					// reads it with the current culture's number format.
					ccCuentaCredito.InteresCobrar		= decimal.Parse(txtInteresCobrar.Value.ToString());
					ccCuentaCredito.Contactos			= cccContactos;
					ccCuentaCredito.CodigoVendedor		= cmbvendedor.Text;
					ccCuentaCredito.Es_Incobrable		= chkIncobrable.Checked;
					ccCuentaCredito.DiasPlazo			= Convert.ToInt32(txtDiasCredito.Value);
					ccCuentaCredito.Dias_Tiempo_Gracia_Saldo_Vencido = Convert.ToInt32(txtDiasTiempoGraciaSaldoVencidos.Value);
					ccCuentaCredito.ModificarRegistro();

					// OperacionSql is read after ModificarRegistro and before the save, and
					// GuardarDetalleConfiguracionPrecio acts on it: any value but Agregar makes
					// the detail use cbxCuentaCredito.Value as the account key, and any value
					// other than Editar or Agregar skips every price write.
					Galnelin.Core.Tools.OperacionSql osOperacion = this.ccCuentaCredito.OperacionSql;

					PgSqlTransaction pgTransaccion = this.pscConnection.BeginTransaction();

					// The price rows are written only after SalvarBaseDatos reports success. The
					// in-memory Commit calls on the account and its contacts run only after the
					// database commit; when the save fails, the transaction and both objects are
					// rolled back instead.
					if(ccCuentaCredito.SalvarBaseDatos(pgTransaccion)) {
						GuardarDetalleConfiguracionPrecio(osOperacion);
						
						pgTransaccion.Commit();
						ccCuentaCredito.Commit();
						ccCuentaCredito.Contactos.Commit();

						global::Core.Clases.CajaDialogo.CajaDialogo.Information("Se han realizado los cambios satisfactoriamente en la cuenta de credito!");
						// The reset clears the price lists, the fields and the objects, so the
						// next save starts from a new ClienteCredito and a new contact list.
						cmdCancelar_Click(sender, e);

					} else {
						pgTransaccion.Rollback();

						ccCuentaCredito.Rollback();
						ccCuentaCredito.Contactos.Rollback();

						MessageBox.Show("No se pudo modificar el registro en la base de datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				} catch(Exception ex) {
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					pscConnection.Rollback();
				}
			} else {
				MessageBox.Show("Error: Falta ingresar algunos datos requeridos por el sistema.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Disables the loaded account after a Yes/No confirmation; answering No changes nothing.
		/// InhabilitarRegistro runs before the transaction opens, and this path writes no price
		/// authorization rows. On success the client combo is refilled before the form is reset.
		/// </summary>
		private void cmdInhabilitar_Click(object sender, System.EventArgs e) {
			if(cbxCodigoCliente.Text.Trim() != "" && cbxCuentaCredito.Text.Trim() != "") {
				if(MessageBox.Show("¿Está seguro que desea inhabilitar el registro?", "Inhabilitación de Registro", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					ccCuentaCredito.InhabilitarRegistro();

					try {
						PgSqlTransaction pgTransaccion = this.pscConnection.BeginTransaction();

						if(ccCuentaCredito.SalvarBaseDatos(pgTransaccion)) {
							pgTransaccion.Commit();

							ccCuentaCredito.Commit();
							ccCuentaCredito.Contactos.Commit();

							LlenarComboBox("Clientes");
							cmdCancelar_Click(sender, e);
						} else {
							pgTransaccion.Rollback();

							ccCuentaCredito.Rollback();
							ccCuentaCredito.Contactos.Rollback();

							MessageBox.Show("No se pudo inhabilitar el registro en la base de datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					} catch(Exception ex) {
						MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						pscConnection.Rollback();
					}
				}
			} else {
				MessageBox.Show("Error: Falta ingresar algunos datos requeridos por el sistema.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Registers a new account under the code typed in txtCuentaCredito, which is why it checks
		/// that text box instead of cbxCuentaCredito. The steps mirror cmdModificar_Click: remove a
		/// blank trailing contact, assign the contacts to the new code, build the record, save in a
		/// transaction, write the price rows, commit and reset.
		/// </summary>
		private void cmdRegistrar_Click(object sender, System.EventArgs e) {
			if(cbxCodigoCliente.Text.Trim() != "" && txtCuentaCredito.Text.Trim() != "") {
				if(grdContactos.Rows.Count > 0 && grdContactos.Rows[grdContactos.Rows.Count - 1].Cells["nombre"].Value.ToString().Trim() == "") {
					// Romper el enfoque de la celda...
					cmdRegistrar.Focus();

					// Eliminamos el ultimo registro, porque vacio...
					cccContactos.RemoveContacto(grdContactos.Rows.Count - 1);
					((DataTable) grdContactos.DataSource).Rows.RemoveAt(grdContactos.Rows.Count - 1);
				}

				// The account is built in a local ClienteCredito that hides the ccCuentaCredito
				// field, so this save leaves the field untouched; cmdCancelar_Click replaces the
				// field after success anyway.
				ClienteCredito ccCuentaCredito = new ClienteCredito(pscConnection);
				
				// The first two characters of the trimmed account code must be found by
				// sSucursal.RecuperarRegistro; otherwise the city-code error box appears and
				// nothing is saved. For a code such as "0112", "01" is looked up, and a
				// one-character code makes Substring throw into the catch.
				try {
					// Cargamos los contactos...
					cccContactos.AsignarCuentaCredito(txtCuentaCredito.Text.Trim());

                    // Cargamos la cuenta de credito...

                    if (sSucursal.RecuperarRegistro(txtCuentaCredito.Text.Trim().Substring(0, 2)))
                    {
                        // AgregarRegistro takes the same fields the modify path assigns one by
                        // one. The grace days are not among its arguments, so the next line sets
                        // them.
                        ccCuentaCredito.AgregarRegistro(txtCuentaCredito.Text.Trim(), cbxCodigoCliente.Text.Trim(), txtNombreCuenta.Text, txtDireccion.Text, (int)cbxCiudad.Value, txtTelefono1.Text, txtTelefono2.Text, txtTelefono3.Text, txtFax.Text, txtApartadoPostal.Text, txtRtn.Text, (DateTime)txtFechaIngreso.Value, txtLimiteCredito.Value, decimal.Parse(txtInteresCobrar.Value.ToString()), cccContactos, cmbvendedor.Text, chkIncobrable.Checked, Convert.ToInt32(txtDiasCredito.Value));
                        ccCuentaCredito.Dias_Tiempo_Gracia_Saldo_Vencido = Convert.ToInt32(txtDiasTiempoGraciaSaldoVencidos.Value);

                        PgSqlTransaction pgTransaccion = this.pscConnection.BeginTransaction();
                        // OperacionSql is read after AgregarRegistro. When it is Agregar,
                        // GuardarDetalleConfiguracionPrecio keys every price row with the code
                        // typed in txtCuentaCredito.
                        Galnelin.Core.Tools.OperacionSql osOperacion = ccCuentaCredito.OperacionSql;

                        if (ccCuentaCredito.SalvarBaseDatos(pgTransaccion))
                        {
                            // As in the modify path, the price rows are written between a
                            // successful SalvarBaseDatos and the commit.
                            GuardarDetalleConfiguracionPrecio(osOperacion);
                            
                            pgTransaccion.Commit();
                            ccCuentaCredito.Commit();
                            ccCuentaCredito.Contactos.Commit();

                            global::Core.Clases.CajaDialogo.CajaDialogo.Information("Se ha registro satisfactoriamente la cuenta de credito!");
                            cmdCancelar_Click(sender, e);
                        }
                        else
                        {
                            pgTransaccion.Rollback();

                            ccCuentaCredito.Rollback();
                            ccCuentaCredito.Contactos.Rollback();

                            MessageBox.Show("No se pudo salvar el registro en la base de datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Error: El código de ciudad de la cuenta de crédito es inválido.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                } catch(Exception ex) {
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					pscConnection.Rollback();
				}
			} else {
				MessageBox.Show("Error: Falta ingresar algunos datos requeridos por el sistema.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Rewrites an account's price authorizations from five in-memory lists. A level is written
		/// only when its list has rows and the operation is Editar or Agregar; an empty list leaves
		/// that level's stored rows as they are. Each level deletes the account's existing rows,
		/// for the whole account or group by group, and then inserts the list rows, one command per
		/// statement on pscConnection. Row layouts by index: family [familia, tipoprecio,
		/// descuento]; category [familia, categoria, tipoprecio, descuento]; class and subclass add
		/// their codes before tipoprecio; product [producto, tipoprecio, descuento].
		/// </summary>
		private void GuardarDetalleConfiguracionPrecio(Galnelin.Core.Tools.OperacionSql osOperacionSql) {
			PgSqlCommand pgCommand;
			object oCuentaCredito = osOperacionSql == Galnelin.Core.Tools.OperacionSql.Agregar ? (object) this.txtCuentaCredito.Text.Trim() : this.cbxCuentaCredito.Value;

			// At the family level, all of the account's family rows are deleted once, then every
			// row in DatosFamilia is inserted, with no filter on price type or discount, unlike
			// the deeper levels.
			if(DatosFamilia.Count > 0) {
				if(osOperacionSql == Galnelin.Core.Tools.OperacionSql.Editar || osOperacionSql == Galnelin.Core.Tools.OperacionSql.Agregar) {
					/// Procedemos a eliminar los datos ingresados anteriormente con la cuenta de credito...
					pgCommand = new PgSqlCommand("delete from autorizaciones_precio.familia " + 
					                              "where cuentacredito = :cuentacredito", this.pscConnection);
					// The account key is the typed account code when adding and cbxCuentaCredito
					// otherwise, for the family delete and for every insert and delete below.
					pgCommand.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = oCuentaCredito;
					pgCommand.ExecuteNonQuery();

					/// Comenzamos a hacer el ciclo de databasetable para odtener las lineas...
					foreach(object[] oRegistro in DatosFamilia) {
						pgCommand	= new PgSqlCommand("insert into autorizaciones_precio.familia (     cuentacredito,\r\n" +
						              "                                                                              codigofamilia,\r\n" +
						              "                                                                              tipoprecio,\r\n" +
						              "                                                                              descuento)\r\n" +
						              "                                                                        values(:cuentacredito,\r\n" +
						              "                                                                               :codigofamilia,\r\n" +
						              "                                                                               :tipoprecio,\r\n" +
						              "                                                                               :descuento)", this.pscConnection);

						pgCommand.Parameters.Add("codigofamilia", PgSqlType.VarChar).Value		= oRegistro[0];
						// A price type of 0 is stored as 1: row ["F1", 0, 5] inserts tipoprecio 1
						// with descuento 5, while ["F1", 3, 5] keeps 3. A value Convert.ToInt32
						// cannot convert throws and ends the whole method.
						if(Convert.ToInt32(oRegistro[1]) == 0) {
							pgCommand.Parameters.Add("tipoprecio", PgSqlType.Int).Value				= 1;
						} else {
							pgCommand.Parameters.Add("tipoprecio", PgSqlType.Int).Value				= oRegistro[1];
						}
						pgCommand.Parameters.Add("descuento", PgSqlType.Numeric).Value		= oRegistro[2];
						pgCommand.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value		= oCuentaCredito;
						pgCommand.ExecuteNonQuery();
					}
				}
			}

			// At the category level, rows are deleted per family code rather than for the whole
			// account, so families absent from DatosCategoria keep their stored categories.
			if(DatosCategoria.Count > 0) {
				if(osOperacionSql == Galnelin.Core.Tools.OperacionSql.Editar || osOperacionSql == Galnelin.Core.Tools.OperacionSql.Agregar) {
					/// Procedemos a eliminar los datos ingresados anteriormente con la cuenta de credito...
					string sCuenta = "";

                    // The delete runs only when the family code differs from the previous row's,
                    // so rows must be grouped by family: [F1,C1], [F1,C2], [F2,C1] delete for F1
                    // once and for F2 once. If F1 came back after F2, its second delete would
                    // remove the F1 categories inserted earlier in this loop.
                    foreach (object[] oRegistro in DatosCategoria)
                    {
                        // Esta condicion fue agregada porque se estaban borrando los registros de 
                        // autorizaciones_precio.categoria cada vez que habia mas de un lugar donde aplicaba el codigo de familia del registro.

                        if (sCuenta != oRegistro[0].ToString())
                        {
                            pgCommand = new PgSqlCommand("delete from autorizaciones_precio.categoria " +
                                                          "where cuentacredito = :cuentacredito and\r\n" +
                                                                "codigofamilia = :codigofamilia", this.pscConnection);

                            pgCommand.Parameters.Add("codigofamilia", PgSqlType.VarChar).Value = oRegistro[0];
                            pgCommand.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = oCuentaCredito;
                            pgCommand.ExecuteNonQuery();

                            sCuenta = oRegistro[0].ToString();
                        }

						/// Comenzamos a hacer el ciclo de databasetable para odtener las lineas...
						if(Convert.ToInt32(oRegistro[2]) != 0 && Convert.ToDecimal(oRegistro[3]) >= 0) {
							// Only rows with a non-zero price type and a non-negative discount are
							// inserted. A row like [F1, C1, 0, 5] still clears F1's stored
							// categories but adds nothing, so price type 0 works as removal.
							pgCommand	= new PgSqlCommand("insert into autorizaciones_precio.categoria (     cuentacredito,\r\n" +
							              "                                                                              codigofamilia,\r\n" +
							              "                                                                              codigocategoria,\r\n" +
							              "                                                                              tipoprecio,\r\n" +
							              "                                                                              descuento)\r\n" +
							              "                                                                        values(:cuentacredito,\r\n" +
							              "                                                                               :codigofamilia,\r\n" +
							              "                                                                               :codigocategoria,\r\n" +
							              "                                                                               :tipoprecio,\r\n" +
							              "                                                                               :descuento)", this.pscConnection);

							pgCommand.Parameters.Add("codigofamilia", PgSqlType.VarChar).Value		= oRegistro[0];
							pgCommand.Parameters.Add("codigocategoria", PgSqlType.VarChar).Value	= oRegistro[1];
							pgCommand.Parameters.Add("tipoprecio", PgSqlType.Int).Value				= oRegistro[2];
							pgCommand.Parameters.Add("descuento", PgSqlType.Numeric).Value		= oRegistro[3];
							pgCommand.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value		= oCuentaCredito;
							pgCommand.ExecuteNonQuery();
						}
					}
				}
			}

			// At the class level, the delete key is the pair (familia, categoria), and a delete
			// runs when either part changes from the previous row. Rows must therefore be grouped
			// by that pair: [F1,C1,K1], [F1,C1,K2], [F1,C2,K1] give two deletes.
			if(DatosClase.Count > 0) {
				if(osOperacionSql == Galnelin.Core.Tools.OperacionSql.Editar || osOperacionSql == Galnelin.Core.Tools.OperacionSql.Agregar) {
					/// Procedemos a eliminar los datos ingresados anteriormente con la cuenta de credito...
					string sCuenta	= "";
					string sCuenta2	= "";

					foreach(object[] oRegistro in DatosClase) {
						if(sCuenta != oRegistro[0].ToString() || sCuenta2 != oRegistro[1].ToString()) {
							pgCommand = new PgSqlCommand("delete from autorizaciones_precio.clase " +
							                              "where cuentacredito = :cuentacredito and\r\n" +
							                              "      codigofamilia = :codigofamilia and\r\n" +
							                              "      codigocategoria = :codigocategoria", this.pscConnection);
							pgCommand.Parameters.Add("codigofamilia", PgSqlType.VarChar).Value		= oRegistro[0];
							pgCommand.Parameters.Add("codigocategoria", PgSqlType.VarChar).Value	= oRegistro[1];
							pgCommand.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value		= oCuentaCredito;
							pgCommand.ExecuteNonQuery();

							sCuenta		= oRegistro[0].ToString();
							sCuenta2	= oRegistro[1].ToString();
						}

						/// Comenzamos a hacer el ciclo de databasetable para odtener las lineas...
						if(Convert.ToInt32(oRegistro[3]) != 0 && Convert.ToDecimal(oRegistro[4]) >= 0) {
							// Inserted only when tipoprecio at index 3 is non-zero and descuento
							// at index 4 is at least 0.
							pgCommand	= new PgSqlCommand("insert into autorizaciones_precio.clase   (     cuentacredito,\r\n" +
							              "                                                                              codigofamilia,\r\n" +
							              "                                                                              codigocategoria,\r\n" +
							              "                                                                              codigoclase,\r\n" +
							              "                                                                              tipoprecio,\r\n" +
							              "                                                                              descuento)\r\n" +
							              "                                                                        values(:cuentacredito,\r\n" +
							              "                                                                               :codigofamilia,\r\n" +
							              "                                                                               :codigocategoria,\r\n" +
							              "                                                                               :codigoclase,\r\n" +
							              "                                                                               :tipoprecio,\r\n" +
							              "                                                                               :descuento)", this.pscConnection);

							pgCommand.Parameters.Add("codigofamilia", PgSqlType.VarChar).Value		= oRegistro[0];
							pgCommand.Parameters.Add("codigocategoria", PgSqlType.VarChar).Value	= oRegistro[1];
							pgCommand.Parameters.Add("codigoclase", PgSqlType.VarChar).Value		= oRegistro[2];
							pgCommand.Parameters.Add("tipoprecio", PgSqlType.Int).Value				= oRegistro[3];
							pgCommand.Parameters.Add("descuento", PgSqlType.Numeric).Value		= oRegistro[4];
							pgCommand.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value		= oCuentaCredito;
							pgCommand.ExecuteNonQuery();
						}
					}
				}
			}

			// The subclass level follows the same scheme, with the triple (familia, categoria,
			// clase) as the delete key and tipoprecio and descuento at indexes 4 and 5. A change
			// in any of the three codes, compared as strings, starts a new delete.
			if(DatosSubClase.Count > 0) {
				if(osOperacionSql == Galnelin.Core.Tools.OperacionSql.Editar || osOperacionSql == Galnelin.Core.Tools.OperacionSql.Agregar) {
					/// Procedemos a eliminar los datos ingresados anteriormente con la cuenta de credito...
					string sCuenta	= "";
					string sCuenta2	= "";
					string sCuenta3	= "";

					foreach(object[] oRegistro in DatosSubClase) {
						if(sCuenta != oRegistro[0].ToString() || sCuenta2 != oRegistro[1].ToString() || sCuenta3 != oRegistro[2].ToString()) {
							pgCommand = new PgSqlCommand("delete from autorizaciones_precio.subclase " +
							                              "where cuentacredito = :cuentacredito and\r\n" +
							                              "      codigofamilia = :codigofamilia and\r\n" +
							                              "      codigocategoria = :codigocategoria and\r\n" +
							                              "      codigoclase = :codigoclase", this.pscConnection);
							pgCommand.Parameters.Add("codigofamilia", PgSqlType.VarChar).Value		= oRegistro[0];
							pgCommand.Parameters.Add("codigocategoria", PgSqlType.VarChar).Value	= oRegistro[1];
							pgCommand.Parameters.Add("codigoclase", PgSqlType.VarChar).Value		= oRegistro[2];
							pgCommand.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value		= oCuentaCredito;
							pgCommand.ExecuteNonQuery();

							sCuenta		= oRegistro[0].ToString();
							sCuenta2	= oRegistro[1].ToString();
							sCuenta3	= oRegistro[2].ToString();
						}

						/// Comenzamos a hacer el ciclo de databasetable para odtener las lineas...
						if(Convert.ToInt32(oRegistro[4]) != 0 && Convert.ToDecimal(oRegistro[5]) >= 0) {
							pgCommand	= new PgSqlCommand("insert into autorizaciones_precio.subclase(     cuentacredito,\r\n" +
							              "                                                                              codigofamilia,\r\n" +
							              "                                                                              codigocategoria,\r\n" +
							              "                                                                              codigoclase,\r\n" +
							              "                                                                              codigosubclase,\r\n" +
							              "                                                                              tipoprecio,\r\n" +
							              "                                                                              descuento)\r\n" +
							              "                                                                        values(:cuentacredito,\r\n" +
							              "                                                                               :codigofamilia,\r\n" +
							              "                                                                               :codigocategoria,\r\n" +
							              "                                                                               :codigoclase,\r\n" +
							              "                                                                               :codigosubclase,\r\n" +
							              "                                                                               :tipoprecio,\r\n" +
							              "                                                                               :descuento)", this.pscConnection);

							pgCommand.Parameters.Add("codigofamilia", PgSqlType.VarChar).Value		= oRegistro[0];
							pgCommand.Parameters.Add("codigocategoria", PgSqlType.VarChar).Value	= oRegistro[1];
							pgCommand.Parameters.Add("codigoclase", PgSqlType.VarChar).Value		= oRegistro[2];
							pgCommand.Parameters.Add("codigosubclase", PgSqlType.VarChar).Value		= oRegistro[3];
							pgCommand.Parameters.Add("tipoprecio", PgSqlType.Int).Value				= oRegistro[4];
							pgCommand.Parameters.Add("descuento", PgSqlType.Numeric).Value		= oRegistro[5];
							pgCommand.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value		= oCuentaCredito;
							pgCommand.ExecuteNonQuery();
						}
					}
				}
			}

			// The product level deletes for every row instead of per group, since each row is
			// keyed by its own product code. If a product appears twice, the second row's delete
			// removes what the first inserted, so the last row for that product decides what is
			// stored.
			if(DatosProducto.Count > 0) {
				if(osOperacionSql == Galnelin.Core.Tools.OperacionSql.Editar || osOperacionSql == Galnelin.Core.Tools.OperacionSql.Agregar) {
					foreach(object[] oRegistro in DatosProducto) {
						/// Procedemos a eliminar los datos ingresados anteriormente con la cuenta de credito...
						pgCommand = new PgSqlCommand("delete from autorizaciones_precio.producto " + 
						                              "where cuentacredito = :cuentacredito and\r\n" +
						                              "      codigoproducto = :codigoproducto", this.pscConnection);
						pgCommand.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value		= oCuentaCredito;
						pgCommand.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value		= oRegistro[0];
						pgCommand.ExecuteNonQuery();

						/// Comenzamos a hacer el ciclo de databasetable para odtener las lineas...
						if(Convert.ToInt32(oRegistro[1]) != 0 && Convert.ToDecimal(oRegistro[2]) >= 0) {
							// Same filter as the other levels: tipoprecio at index 1 non-zero and
							// descuento at index 2 non-negative. A row with price type 0 only
							// removes the product's existing authorization.
							pgCommand	= new PgSqlCommand("insert into autorizaciones_precio.producto(     cuentacredito,\r\n" +
							              "                                                                              codigoproducto,\r\n" +
							              "                                                                              tipoprecio,\r\n" +
							              "                                                                              descuento)\r\n" +
							              "                                                                        values(:cuentacredito,\r\n" +
							              "                                                                               :codigoproducto,\r\n" +
							              "                                                                               :tipoprecio,\r\n" +
							              "                                                                               :descuento)", this.pscConnection);

							pgCommand.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value		= oRegistro[0];
							pgCommand.Parameters.Add("tipoprecio", PgSqlType.Int).Value				= oRegistro[1];
							pgCommand.Parameters.Add("descuento", PgSqlType.Numeric).Value		= oRegistro[2];
							pgCommand.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value		= oCuentaCredito;
							pgCommand.ExecuteNonQuery();
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the form to its opening state and runs after every successful save. It clears
		/// the price configuration dataset and the five lists GuardarDetalleConfiguracionPrecio
		/// reads, so rows loaded for one account are not carried into the next save.
		/// </summary>
		private void cmdCancelar_Click(object sender, System.EventArgs e) {
			dsConfiguracionPrecio1.Clear();
			CargarTipoPrecio();
			DatosFamilia.Clear();
			DatosCategoria.Clear();
			DatosClase.Clear();
			DatosSubClase.Clear();
			DatosProducto.Clear();

			txtFechaIngreso.Value			= DateTime.Now;
			cbxCodigoCliente.Value			= "";
			txtNombreCliente.Text			= "";
			txtApellidoCliente.Text			= "";
			cbxCuentaCredito.Text			= "";
			txtNombreCuenta.Text			= "";
			txtDireccion.Text				= "";
			txtRtn.Text						= "";
			// Phone and fax fields are reset to a fixed prefix rather than left empty. The grace
			// days default to 7, while credit days and interest go to 0.
			txtTelefono1.Text				= "(504) -";
			txtTelefono2.Text				= "(504) -";
			txtTelefono3.Text				= "(504) -";
			txtFax.Text						= "(504) -";
			txtApartadoPostal.Text			= "";
			txtLimiteCredito.Value			= 0.0M;
			txtDiasCredito.Value			= 0;
			txtInteresCobrar.Value			= 0;
			txtDiasTiempoGraciaSaldoVencidos.Value = 7;
			chkIncobrable.CheckedValue		= false;

			// These are the same fields Load disables. txtDiasCredito,
			// txtDiasTiempoGraciaSaldoVencidos and chkIncobrable get new values above but stay
			// enabled.
			cbxCuentaCredito.Enabled		= false;
			txtNombreCuenta.Enabled			= false;
			txtDireccion.Enabled			= false;
			txtRtn.Enabled					= false;
			txtTelefono1.Enabled			= false;
			txtTelefono2.Enabled			= false;
			txtTelefono3.Enabled			= false;
			txtFax.Enabled					= false;
			txtApartadoPostal.Enabled		= false;
			txtLimiteCredito.Enabled		= false;
			txtInteresCobrar.Enabled		= false;
			grdContactos.Enabled			= false;

			// New Cliente, ClienteCredito and ContactoClienteCollection objects on the same
			// connection replace the previous ones, and the grid is rebound to the new
			// collection's table. The blank-row check and AsignarCuentaCredito in the save
			// handlers then work on a fresh contact list.
			cCliente					= new Cliente(pscConnection);
			ccCuentaCredito				= new ClienteCredito(pscConnection);
			cccContactos				= new ContactoClienteCollection(pscConnection);
			grdContactos.DataSource		= cccContactos.GetTable();
			// All four action buttons end up disabled, including cmdRegistrar and cmdInhabilitar,
			// which Load leaves as they are; focus returns to the client code combo.
			cmdModificar.Enabled		= false;
			cmdCancelar.Enabled			= false;
			cmdInhabilitar.Enabled		= false;
			cmdRegistrar.Enabled		= false;
			cbxCodigoCliente.Focus();
		}
		#endregion
	}
}
