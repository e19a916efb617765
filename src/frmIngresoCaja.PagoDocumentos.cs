/*
 * Handles payment, release and loyalty-point adjustment of pending documents in the cash-register
 * form. Double-clicking a row in grFacturasPendientes, or pressing Enter on it, runs
 * PagarDocumentoFilaActiva. That method reads the parent row's tipo and branches into invoice,
 * receipt, exchange/return, credit-note and debit-note handling, then reloads the grid. Invoices
 * and debit notes that need payment open frmSeleccioneFormaPago; credit cases open
 * frmFirmaFacturaCredito. Credit notes are released through LiberarDocumento, which then calls
 * redimirPuntosNotasdeCredito. F2 pays several selected rows together after checking dates, tax
 * exemption and closed settlements. Every query runs on the shared psConnection.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Printing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.Serialization.Json;
using System.Drawing.Imaging;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Documents.Report;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.CalcEngine;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinPopupControlContainer;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Excel;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.Initializers;
using Galnelin.CuentasxCobrar.DataSets;
using Galnelin.Core;
using Core.Clases.CajaDialogo;
using Core.Lealtad.Clases;
using Devart.Data.PostgreSql;
using System.Linq;
using Panel = System.Windows.Forms.Panel;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using Control = System.Windows.Forms.Control;
using Galnelin.Core.Posteo_Puntos_Lealtad_Local;

#endregion


namespace Galnelin.CuentasxCobrar
{
	public partial class frmIngresoCaja : Form
	{
		#region PrivateMethods


		/// <summary>
		/// Carga Datatable con los tipos de vale habilitados
		/// </summary>
		private void CargarTiposDeVale()
		{
			// Fills a table from the database function and binds it to cbxTipoVale, so the
			// selected value is the hidden tipo column and the visible text is descripcion under
			// the caption "Tipo". Any exception, including a missing column in the layout calls,
			// is shown through CajaDialogo.Error instead of propagating.
			try
			{
				PgSqlDataAdapter da3 = new PgSqlDataAdapter("select * from contabilidad.ft_carga_tipos_de_vale_habilitados();", psConnection);
				DataTable dt3 = new DataTable("dt3");
				da3.Fill(dt3);
				this.cbxTipoVale.DataSource = dt3;
				this.cbxTipoVale.DisplayMember = "descripcion";
				this.cbxTipoVale.ValueMember = "tipo";
				this.cbxTipoVale.DisplayLayout.Bands[0].Columns["tipo"].Hidden = true;
				this.cbxTipoVale.DisplayLayout.Bands[0].Columns["descripcion"].Header.Caption = "Tipo";
				this.cbxTipoVale.DisplayLayout.Bands[0].Columns["descripcion"].Width = 225;

			}
			catch (Exception err)
			{
				global::Core.Clases.CajaDialogo.CajaDialogo.Error("No se pudo cargar los tipos de Vales!",err);
			}

		}
		/// <summary>
		/// Carga Datatable con Valores de la Tabla [Cuentasbancarias]
		/// </summary>
		private void CargarCuentas()
		{
			// Joins bank accounts to their banks and orders the rows by account number. There is
			// no try block here, so a query failure propagates to the caller.
			PgSqlDataAdapter da1 = new PgSqlDataAdapter("select numerocuenta,cba.codigobanco,bancodescripcion from public.b_cuentasbancarias cba,public.b_banco bco where bco.codigobanco = cba.codigobanco order by numerocuenta", this.psConnection);
			DataTable dt1 = new DataTable("dt1");

			da1.Fill(dt1);

			this.cmbNumeroCuenta.DataSource = dt1;
			this.cmbNumeroCuenta.DisplayMember = "numerocuenta";
			// The value member is the bank code, not the account number, so two accounts of the
			// same bank yield the same selected value.
			this.cmbNumeroCuenta.ValueMember = "codigobanco";

		}

		#endregion

		#region Methods

		private void ultraButton1_Click(object sender, EventArgs e)
		{
			// Closing the form ends the cash session view.
			this.Close();
		}



		private void grFacturasPendientes_AfterRowActivate(object sender, EventArgs e)
		{
			// Acts only on child rows (Bands[1]); the document type comes from the parent row's
			// tipo cell.
			if (grFacturasPendientes.ActiveRow != null)
				if (grFacturasPendientes.ActiveRow.Band == grFacturasPendientes.DisplayLayout.Bands[1])
				{
					int Tipo = 0;
					Tipo = Convert.ToInt32(grFacturasPendientes.ActiveRow.ParentRow.Cells["tipo"].Value);
					if (Tipo == 1 || Tipo == 2)
					{
						Factura fact = new Factura(ref this.psConnection);
						string NumeroDocumento = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
					}
					else if (Tipo == 3)
					{
						Core.Recibo rec = new Core.Recibo(psConnection);
					}
					else if (Tipo == 4)
					{
						CambioDevolucion cd = new CambioDevolucion(psConnection);
					}
					else if (Tipo == 5)
					{
						grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
						NotaCredito nc = new NotaCredito(psConnection);
					}
					else if (Tipo == 6)
					{
						grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
						NotaDebito nd = new NotaDebito(psConnection);

					}

				}
		}
		#endregion

		private void grFacturasPendientes_DoubleClick(object sender, EventArgs e)
		{
			// Double-click pays or releases whatever document row is active.
			PagarDocumentoFilaActiva();
		}

		private void PagarDocumentoFilaActiva()
		{
			// The flag stays true while a document is being handled and is cleared in the finally
			// block, so it is reset even on every early return below.
			AtendiendoCLiente = true;

			try
			{
				if (grFacturasPendientes.ActiveRow != null)
				{
					TiposDocumentos TipoDocumento = TiposDocumentos.NoConfigurado;
					int Tipo = 0;
					try
					{
						// For a top-level row ParentRow is null, and a DBNull tipo cannot be
						// converted, so either case throws and the method returns silently through
						// the catch.
						Tipo = Convert.ToInt32(grFacturasPendientes.ActiveRow.ParentRow.Cells["tipo"].Value);

					}
					catch
					{
						Tipo = 0;
						return;
					}

					// The integer is cast without checking that it is a defined TiposDocumentos
					// value; only the comparisons below decide the path.
					TipoDocumento = (TiposDocumentos)Tipo;

					if (Tipo == 1 || Tipo == 2)
					{
						Factura fact = new Factura(ref this.psConnection);
						string NumeroDocumento = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();

						// The invoice must load by its number before any check; on failure the
						// class's ErrorMessageSet text is shown and nothing else runs.
						if (!(fact.RecuperarRegistro(NumeroDocumento)))
						{
							global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡No se pudo cargar el objeto (Clase) Factura, (funcion) RecuperarRegistro!\n" + fact.ErrorMessageSet);
							return;
						}

						// Rows painted DarkGray are treated as marked for annulment and cannot be
						// paid.
						if (grFacturasPendientes.ActiveRow.CellAppearance.BackColor == Color.DarkGray)
						{
							Galnelin.Bodega.AlertasSistema.Error("Esta Factura Ya Está Marcada para ser Anulada");
							return;
						}

						// Only the FacturaContado type goes through the payment dialog here; other
						// type 1 or 2 invoices take the signature path in the else branch.
						if (TipoDocumento == TiposDocumentos.FacturaContado)
						{
							decimal Monto = fact.Total;
							string Cliente = grFacturasPendientes.ActiveRow.Cells["cliente"].Text.Trim();

							// The closed-settlement check uses the invoice's emission date, not
							// the date chosen in cmbFechadePosteo.
							if (this.EstaFechaTieneLiquidacionCerrada(fact.FechaEmision, this.sSucursal, this.cajaid))
							{
								global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡No puede postear este documento en esta fecha: " + fact.FechaEmision.ToShortDateString() + "!\n¡Ya existe una liquidación Cerrada!");
								return;
							}

							// A pre-annulled invoice is refused. A refactura is accepted only if
							// the referenced original is pre-annulled and, in that case, the
							// return has been completed by Entregas.
							if (fact.FacturaPreAnulada == false)
							{
								if (fact.Es_Refactura)
								{
									Factura refa = new Factura(ref psConnection);
									if (refa.RecuperarRegistro(fact.Numero_Factura_Referencia))
									{
										if (refa.FacturaPreAnulada == true)
										{
											if (fact.RefacturaDevolucionCompletada == false)
											{
												global::Core.Clases.CajaDialogo.CajaDialogo.Error("Esta es una Refactura y para poder procesar el pago, el departamento de Entregas debe recibir el producto que devuelve el cliente.");
												return;
											}
										}
										else
										{
											global::Core.Clases.CajaDialogo.CajaDialogo.Error("Esta factura proviene de una refacturacion. La factura original no fue pre anulada! es la #: " + fact.Numero_Factura_Referencia);
											return;
										}
									}
									else
									{
										global::Core.Clases.CajaDialogo.CajaDialogo.Error("No se pudo recuperar el numero de Factura referencia de esta Pre Factura!");
									}
								}
							}
							else
							{
								global::Core.Clases.CajaDialogo.CajaDialogo.Error("Esta factura fue preanulada!");
								return;
							}

							// The dialog is modal; the amount is the invoice total and the posting
							// date is the invoice emission date.
							frmSeleccioneFormaPago frm = new frmSeleccioneFormaPago(TipoDocumento, NumeroDocumento, Cliente, sSucursal, Monto, psConnection, sUser, fact.FechaEmision, Tipo, sCodigoCajero,cajaid,cajeroid,UserLoginNew);
							frm.ShowDialog(this);

							//Removiendo facturas de contado
							ArrayList borrar = new ArrayList();
							// Sorting affects only the DefaultView order. AcceptChanges first
							// leaves every row Unchanged, so the Delete calls below only mark rows
							// as Deleted and the collected indexes stay valid.
							dsDocumentosPendientes.detalle.DefaultView.Sort = "valor_2 desc";
							dsDocumentosPendientes.detalle.AcceptChanges();

							// Example: with rows of tipo 1, 3, 1 at indexes 0, 1, 2, the list gets
							// 0 and 2; both rows are marked Deleted and the tipo 3 row stays.
							foreach (DataRow r in dsDocumentosPendientes.detalle.Rows)
							{
								if (r["tipo"].ToString() == "1")
									borrar.Add(r.Table.Rows.IndexOf(r));
							}
							foreach (object o in borrar)
							{ 
								int i = Convert.ToInt32(o);
								dsDocumentosPendientes.detalle.Rows[i].Delete();
							}
							// The marked rows stay in the table until the AcceptChanges after the
							// refill commits their removal.
							borrar.Clear();
							///Fin de eliminacion

							//Carga facturas
							PgSqlCommand cmd = new PgSqlCommand("select *, \r\n                                tipo||numerofactura||valor_1||valor_2||cliente as concatenacion from public.v3_sp_carga_facturas_contado_pendientes(:p_fecha,:p_sucursal)", psConnection);

							cmd.Parameters.Add("p_fecha", PgSqlType.TimeStamp).Value = cmbFechadePosteo.Value;
							cmd.Parameters.Add("p_sucursal", PgSqlType.Char).Value = this.sSucursal;
							PgSqlDataAdapter aDapter = new PgSqlDataAdapter(cmd);
							// Fill adds into the existing detalle table, so rows of other types
							// not removed above are kept alongside the new invoice rows.
							aDapter.Fill(dsDocumentosPendientes.detalle);
							dsDocumentosPendientes.detalle.AcceptChanges();

							///REPLACE RESOURCE IMAGE FOR FILETHROUGH EMBEDDED

							foreach (dsFacturasCaja.detalleRow r in dsDocumentosPendientes.detalle)
							{
								if (r.id_forma_entrega == Convert.ToInt32(3))
								{
									r.forma_entrega = Properties.Resources.forma_entrega_domicilio;
								}
								else if (r.id_forma_entrega == Convert.ToInt32(2))
								{
									r.forma_entrega = Properties.Resources.forma_entrega_autoservicio_;
								}
								else if (r.id_forma_entrega == Convert.ToInt32(1))
								{
									r.forma_entrega = Properties.Resources.forma_entrega_tienda;
								}
								if (r.id_forma_pago == Convert.ToInt32(7))
								{
									r.forma_pago = Properties.Resources.forma_pago_transferencia;
								}
								else if (r.id_forma_pago == Convert.ToInt32(8))
								{
									r.forma_pago = Properties.Resources.forma_pago_pay;
								}
								else
									r.forma_pago = null;
                            }
                            ///END REPLACE RESOURCE
                            
							//FIN DE CARGADO DE FACTURAS
						}
						else
						{
							// Non-cash invoices open the signature dialog with the posting date
							// from the combo, followed by a full reload through CargarFacturas.
							frmFirmaFacturaCredito frm = new frmFirmaFacturaCredito(psConnection, fact.NumeroFactura, fact.Sucursal, (DateTime)this.cmbFechadePosteo.Value, Tipo,this.cajaid,this.cajeroid);
							frm.ShowDialog(this);

							CargarFacturas();
						}
					}
					else if (Tipo == 3)
					{
						string NumeroDocumento = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
						PgSqlCommand cmd3 = new PgSqlCommand("select monto from public.recibos where numerorecibo = :numerorecibo and sucursal = :sucursal", psConnection);
						cmd3.Parameters.Add("numerorecibo", PgSqlType.VarChar).Value = NumeroDocumento;
						cmd3.Parameters.Add("sucursal", PgSqlType.VarChar).Value = this.sSucursal;
						// If no receipt matches, ExecuteScalar returns null and Convert.ToDecimal
						// gives 0; a database NULL amount throws instead and ends in the outer
						// catch.
						decimal Monto = Convert.ToDecimal(cmd3.ExecuteScalar());
						// The "RECIBO - " prefix marks the document kind in the name passed to the
						// payment dialog.
						string Cliente = "RECIBO - " + grFacturasPendientes.ActiveRow.Cells["cliente"].Value.ToString();
						frmSeleccioneFormaPago frm = new frmSeleccioneFormaPago(TipoDocumento, NumeroDocumento, Cliente, sSucursal, Monto, psConnection, sUser, (DateTime)cmbFechadePosteo.Value, Tipo, sCodigoCajero,this.cajaid,this.cajeroid,this.UserLoginNew);
						frm.ShowDialog(this);
						CargarFacturas();
					}
					else if (Tipo == 4)
					{
						string NumeroDocumento = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
						CambioDevolucion RegCambioDevolucion = new CambioDevolucion(psConnection);

						// Exchanges and returns are not paid here: a found record is released for
						// the posting date by the database function and the grid reloads. A record
						// that fails to load does nothing.
						if (RegCambioDevolucion.RecuperarRegistro(NumeroDocumento, this.sSucursal))
						{
							PgSqlCommand cmd8 = new PgSqlCommand(@"SELECT * FROM public.ft_liberar_cambiodevolucion(:p_numero_cambiodevolucion,
                                                                                                      :p_fecha_liberado)", psConnection);
							try
							{
								cmd8.Parameters.Add("p_numero_cambiodevolucion", PgSqlType.VarChar).Value = NumeroDocumento;
								cmd8.Parameters.Add("p_fecha_liberado", PgSqlType.Date).Value = this.cmbFechadePosteo.Value;
								cmd8.ExecuteNonQuery();
								this.CargarFacturas();
							}
							catch (Exception err8)
							{
								global::Core.Clases.CajaDialogo.CajaDialogo.Error(err8.Message);
							}

						}
					}
					else if (Tipo == 5)
					{
						string snotacredito = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
						NotaCredito nd = new NotaCredito(psConnection);
						if (nd.RecuperarRegistro(snotacredito, this.sSucursal))
						{
							decimal Monto = nd.Monto;
							// The default button is No (Button2), so pressing Enter leaves the
							// credit note unreleased. The grid reloads in both cases.
							if (MessageBox.Show("Esta Nota de Credito, Desea que entre en el corte de esta fecha?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
							{
								// Release and point redemption happen together in
								// LiberarDocumento.
								this.LiberarDocumento(snotacredito, this.sSucursal);

								MessageBox.Show("Nota de Credito Liberada");
							}
							this.CargarFacturas();
						}
						else
							MessageBox.Show("No se puedo recuperar la nota de credito");

					}
					else if (Tipo == 6)
					{
						string snotacredito = grFacturasPendientes.ActiveRow.Cells["numerofactura"].Value.ToString();
						NotaDebito nd = new NotaDebito(psConnection);
						if (nd.RecuperarRegistro(snotacredito, this.sSucursal))
						{
							// A debit note without a credit account, null or an empty account
							// string, is paid through the payment dialog; one with an account goes
							// through the signature dialog like a credit invoice.
							if (nd.CuentaCredito == null || nd.CuentaCredito.CuentaCredito == "")
							{
								decimal Monto = nd.Monto;
								// A zero-amount debit note skips the payment dialog and only
								// reloads the grid.
								if (Monto != 0)
								{
									string Cliente = "N/D " + grFacturasPendientes.ActiveRow.Cells["cliente"].Value.ToString();
									frmSeleccioneFormaPago frm = new frmSeleccioneFormaPago(TipoDocumento, nd.NumeroNotaDebito, Cliente, sSucursal, Monto, psConnection, sUser, (DateTime)cmbFechadePosteo.Value, Tipo, sCodigoCajero, this.cajaid, this.cajeroid,this.UserLoginNew);
									frm.ShowDialog(this);
								}

								this.CargarFacturas();
                            }
                            else
                            {
                                frmFirmaFacturaCredito frm = new frmFirmaFacturaCredito(psConnection, nd.NumeroNotaDebito, this.sSucursal, (DateTime)this.cmbFechadePosteo.Value, Tipo, this.cajaid, this.cajeroid);
                                frm.ShowDialog(this);

                                CargarFacturas();
                            }
                        }
                        else
                            MessageBox.Show("No se puedo recuperar el registro!");

                    }

				}
			}
			catch (Exception e1)
			{
				// Any unexpected error is shown with its message, source and stack trace
				// concatenated.
				MessageBox.Show(e1.Message + e1.Source + e1.StackTrace);
			}
			finally
			{
				AtendiendoCLiente = false;
			}

		}


		/// <summary>
		/// Reverses loyalty points for the invoice behind a credit note. It uses the first row of
		/// ft_devuelve_numerofactura_de_nc, read by position: reason, loyalty client id (may be
		/// NULL), invoice number, and whether the invoice was posted with points. If no row comes
		/// back, the fields stay null or false and no redemption runs.
		/// </summary>
		private void redimirPuntosNotasdeCredito(string numeroNotaCredito)
		{
			string RazonRedimirPuntos = null;
			string ClienteLealtadIDEnTransaccion = null;
			string NumeroFactura = null;
			bool PosteadaConPuntos = false;

			MisPuntosProxy mp = new MisPuntosProxy(psConnection, this.sSucursal);
			mp.sSucursal = this.sSucursal;

			try
			{


				PgSqlCommand cmdbuscarfacturaporNC = new PgSqlCommand("SELECT * " +
				                                                      "FROM public.ft_devuelve_numerofactura_de_nc(" +
				                                                      "  :p_numero_notacredito, :p_sucursal)", psConnection); ;

				cmdbuscarfacturaporNC.Parameters.Add("p_numero_notacredito", PgSqlType.VarChar).Value = numeroNotaCredito;
				cmdbuscarfacturaporNC.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = this.sSucursal;

				// The reader is closed before RedimirPuntos runs on the shared connection.
				using (PgSqlDataReader DrObtineNumDocument = cmdbuscarfacturaporNC.ExecuteReader())
				{
				if (DrObtineNumDocument.Read())
				{
					RazonRedimirPuntos = DrObtineNumDocument.GetString(0);
					ClienteLealtadIDEnTransaccion = DrObtineNumDocument.IsDBNull(1) ? null : DrObtineNumDocument.GetString(1);
					NumeroFactura = DrObtineNumDocument.GetString(2);
					PosteadaConPuntos = DrObtineNumDocument.GetBoolean(3);
				}
				}

				// Points are redeemed only when the row named a loyalty client and the invoice was
				// posted with points.
				if (!(string.IsNullOrEmpty(ClienteLealtadIDEnTransaccion)))
				{
					if (PosteadaConPuntos)
					{
						// Uses the Facturas document type and the Devolucion concept; the boolean
						// result is not checked.
						mp.RedimirPuntos(RazonRedimirPuntos, NumeroFactura, "Caja sucursal " + this.sSucursal, ClienteLealtadIDEnTransaccion, MisPuntosLocal.TipoDocumento.Facturas, MisPuntosLocal.ConceptoAcreditacionPuntos.Devolucion);
					}
				}

			}
			catch (Exception e)
			{
				// Errors are reported here and not rethrown, so a failed redemption does not undo
				// the release done by LiberarDocumento.
				global::Core.Clases.CajaDialogo.CajaDialogo.Error("Error al redimir puntos" + e.Message);
			}

		}

		/// <summary>
		/// Releases a credit note into the cut of the posting date, recording the caja and cajero
		/// ids, then reverses loyalty points.
		/// </summary>
		private void LiberarDocumento(string snotacredito, string sucursal)
		{
			try
			{
				PgSqlCommand cmd3 = new PgSqlCommand(@"SELECT * FROM public.ft_liberar_notacredito (:p_sucursal,
                                                                            :p_numeronota,
                                                                            :p_fechaliberado,
                                                                            :p_caja,
                                                                            :p_cajero)", psConnection);

				cmd3.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sucursal;
				cmd3.Parameters.Add("p_numeronota", PgSqlType.VarChar).Value = snotacredito;
				cmd3.Parameters.Add("p_fechaliberado", PgSqlType.Date).Value = this.cmbFechadePosteo.Value;
				cmd3.Parameters.Add("p_caja", PgSqlType.VarChar).Value = this.cajaid;
				cmd3.Parameters.Add("p_cajero", PgSqlType.VarChar).Value = this.cajeroid;
				cmd3.ExecuteNonQuery();
				// Runs only after the release succeeded; if the release throws, the catch below
				// shows the error and no points are touched.
				this.redimirPuntosNotasdeCredito(snotacredito);

			}
			catch (Exception e3)
			{
				MessageBox.Show(e3.Message + e3.Source);
			}
		}

		/// <summary>
		/// Returns the reference invoice number of an exchange/return as text; a missing result
		/// makes ToString throw, so callers receive an exception.
		/// </summary>
		private string ObtenerNumeroFacturaReferenciaCambioDevolucion(string pNumeroCambioDevolucion, string pSucursal)
		{

			PgSqlCommand cmd = new PgSqlCommand(@"select * from lealtad.sp_devuelve_factura_referencia ( :numerodocumentocd,  :sucursal )", this.psConnection);
			cmd.Parameters.Add("numerodocumentocd", PgSqlType.VarChar).Value = pNumeroCambioDevolucion;
			cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
			return cmd.ExecuteScalar().ToString();
		}

		/// <summary>
		/// Marks an exchange/return as liberated without payment, then removes loyalty points
		/// earned on its reference invoice. PuntosDevueltos is always assigned, 0 when nothing is
		/// redeemed. ClienteLealtadID_En_Transaccion is assigned only when points are redeemed.
		/// </summary>
		private void PagarCambioDevolucionEnCero(string numerodocumento, string sucursal, System.DateTime fecha, ref int PuntosDevueltos, ref int ClienteLealtadID_En_Transaccion)
		{
			PgSqlCommand cmd = new PgSqlCommand(@"update public.cambiosdevoluciones set fechacdliberado = :fecha ,cdpendiente = false, cajaid = :caja, cajeroid = :cajero where numerodocumento = :numerodocumento and sucursal = :sucursal", this.psConnection);
			cmd.Parameters.Add("fecha", PgSqlType.Date).Value = fecha;
			cmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = numerodocumento;
			cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
			cmd.Parameters.Add("caja", PgSqlType.VarChar).Value = this.cajaid;
			cmd.Parameters.Add("cajero", PgSqlType.VarChar).Value = this.cajeroid;
			cmd.ExecuteNonQuery();

			string ObtenerNumeroFacturaReferencia = this.ObtenerNumeroFacturaReferenciaCambioDevolucion(numerodocumento, this.sSucursal);
			Factura fac = new Factura(ref this.psConnection);
			fac.RecuperarRegistro(ObtenerNumeroFacturaReferencia, this.sSucursal);

			bool clienteTieneQuebrarPuntosExclusivo_Y_Experto = false;
			bool clienteTieneQuebrarPuntosExclusivo = false;
			bool clienteTieneQuebrarPuntosExperto = false;
			int ValorTransaccion = 0;

			// A client with both exclusive and expert ids falls into the first flag, which later
			// shares the exclusive branch and uses the exclusive id.
			if (fac.Cliente_Exclusivo_ID > 0 && fac.Cliente_Experto_ID > 0)
			{
				clienteTieneQuebrarPuntosExclusivo_Y_Experto = true;
			}
			else if (fac.Cliente_Exclusivo_ID > 0)
			{
				clienteTieneQuebrarPuntosExclusivo = true;
			}
			else if (fac.Cliente_Experto_ID > 0)
			{
				clienteTieneQuebrarPuntosExperto = true;
			}

			CambioDevolucion RegCambioDevolucion = new CambioDevolucion(this.psConnection);
			RegCambioDevolucion.RecuperarRegistro(numerodocumento, this.sSucursal);

			// Convert.ToInt32 rounds half to even; example: SubTotal 150.50 minus Descuento 20
			// gives 130.5, which becomes 130.
			int MontoTransaccion = Convert.ToInt32(RegCambioDevolucion.SubTotal - RegCambioDevolucion.Descuento);


			// A negative net amount is made positive; for example -80 becomes 80 points to remove.
			if (MontoTransaccion < 0)
				MontoTransaccion = MontoTransaccion * (-1);

			ComisionMecanico ComisionMecanico = new ComisionMecanico(ref psConnection);
			ComisionMecanico.RecuperarRegistro(ObtenerNumeroFacturaReferencia);
			int ValorComision = 0;
			// The mechanic commission counts only if a record exists for the reference invoice;
			// otherwise it stays 0.
			if (ComisionMecanico.Recuperado)
			{
				ValorComision = Convert.ToInt32(ComisionMecanico.Comision);
			}


			// The exclusive path does not subtract the commission. Example: 130 with factor 2
			// gives 260 points; a factor of 0 or less leaves 130.
			if (clienteTieneQuebrarPuntosExclusivo_Y_Experto | clienteTieneQuebrarPuntosExclusivo)
			{
				if (fac.Factor_Multiplicador_Puntos > 0)
				{
					MontoTransaccion = Convert.ToInt32(MontoTransaccion * fac.Factor_Multiplicador_Puntos);
				}
				if (MontoTransaccion > 0)
				{
					ValorTransaccion = MontoTransaccion;
					ClienteLealtadID_En_Transaccion = fac.Cliente_Exclusivo_ID;
					string numdocument = this.ObtenerNumeroDocumento(RegCambioDevolucion.NumeroDocumento, TiposDocumentos.CambioDevolucion);
					MisPuntosProxy mispuntos = new MisPuntosProxy(this.psConnection, this.sSucursal);
					mispuntos.sSucursal = this.sSucursal;
					if (mispuntos.RedimirPuntos(numdocument, MontoTransaccion.ToString(), "Caja Sucursal " + this.sSucursal, fac.Cliente_Exclusivo_ID.ToString(), MisPuntosLocal.TipoDocumento.Cambios, MisPuntosLocal.ConceptoAcreditacionPuntos.Devolucion))
					{
					}
				}
			}
			else if (clienteTieneQuebrarPuntosExperto)
			{
				// The expert path subtracts the commission before the factor. Example: 130 minus
				// 30 is 100, and with factor 1.5 it becomes 150. If the commission reaches the
				// amount, the result is 0 or less and no redemption happens.
				MontoTransaccion = MontoTransaccion - ValorComision;
				if (fac.Factor_Multiplicador_Puntos > 0)
				{
					MontoTransaccion = Convert.ToInt32(MontoTransaccion * fac.Factor_Multiplicador_Puntos);
				}
				if (MontoTransaccion > 0)
				{
					ValorTransaccion = MontoTransaccion;
					ClienteLealtadID_En_Transaccion = fac.Cliente_Experto_ID;
					string numdocument = this.ObtenerNumeroDocumento(RegCambioDevolucion.NumeroDocumento, TiposDocumentos.CambioDevolucion);
					MisPuntosProxy mispuntos = new MisPuntosProxy(this.psConnection, this.sSucursal);
					mispuntos.sSucursal = this.sSucursal;
					mispuntos.RedimirPuntos(numdocument, MontoTransaccion.ToString(), "Caja Sucursal " + this.sSucursal, fac.Cliente_Experto_ID.ToString(), MisPuntosLocal.TipoDocumento.Cambios, MisPuntosLocal.ConceptoAcreditacionPuntos.Devolucion);

				}

			}

			// ValorTransaccion is still 0 unless one of the redemption branches ran.
			PuntosDevueltos = ValorTransaccion;

		}

		private void cmdRefrescar_Click(object sender, EventArgs e)
		{
			UltraTabsCollection luTabs = this.uTab.Tabs;
			// Only the first tab reacts to refresh. Both filter boxes are cleared after reloading
			// so the grid shows every pending row.
			if (this.uTab.SelectedTab == luTabs[0])
			{
				CargarFacturas();
				txtfiltropendientes.Text = "";
				this.ultraTextEditor2.Text = "";
			}
		}










		private void grFacturasPendientes_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter behaves exactly like a double-click on the active row.
			if (e.KeyCode == Keys.Return)
			{
				grFacturasPendientes_DoubleClick(sender,e);

			}

			// F2 pays several selected rows in one payment dialog.
			if (e.KeyCode == Keys.F2)
			{
				try
				{
					//verificar que fecha pertenezcan a la misma fecha!!

					Selected seleccion = this.grFacturasPendientes.Selected;

					foreach (UltraGridRow rowseleccionado in seleccion.Rows)
					{
						// A selected row aborts the batch when its tipo is not 1, 3 or 4 and it
						// has a numerofactura; rows whose numerofactura is DBNull pass whatever
						// their tipo.
						if ((Convert.ToInt32(rowseleccionado.Cells["tipo"].Value) != 1) && (Convert.ToInt32(rowseleccionado.Cells["tipo"].Value) != 3) && (Convert.ToInt32(rowseleccionado.Cells["tipo"].Value) != 4) && (rowseleccionado.Cells["numerofactura"].Value != DBNull.Value))
						{
							MessageBox.Show("Solo puede seleccionar filas de [Facturas, Cambios Devoluciones o Recibos]!!");
							return;
						}
					}

					// A batch needs at least two rows; a single selection gets a message pointing
					// to individual payment.
					if (seleccion.Rows.Count >= 2)
					{
						// The first selected row's valor_2 is the reference date. Comparing short
						// date strings ignores time, so 10:00 and 16:30 on the same day match.
						DateTime FechaPropuesta = Convert.ToDateTime(seleccion.Rows[0].Cells["valor_2"].Value);

						foreach (UltraGridRow rowseleccionado in seleccion.Rows)
						{
							if (FechaPropuesta.ToShortDateString() != Convert.ToDateTime(rowseleccionado.Cells["valor_2"].Value).ToShortDateString())
							{
								global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡Los documentos no pertenecen a la misma fecha!\nIntente postear cada uno de forma Individual.");
								return;

							}
							// Each tipo 1 row is reloaded; a non-empty tax-exemption card forces
							// individual payment. A row that fails to load is not checked.
							if (Convert.ToInt32(rowseleccionado.Cells["tipo"].Value) == 1)
							{
								Factura fc = new Factura(ref psConnection);
								if (fc.RecuperarRegistro(rowseleccionado.Cells["numerofactura"].Value.ToString()))
								{
									if (!string.IsNullOrEmpty(fc.CarnetExoneracionImpuesto))
									{
										global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡Hay al menos una factura excenta de impuesto! \nDebe pagar dicha factura de forma individual.");
										return;
									}
								}
							}
						}

						// The closed-settlement check runs once on the shared date of the batch.
						if (this.EstaFechaTieneLiquidacionCerrada(FechaPropuesta, this.sSucursal, this.cajaid))
						{
							global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡No puede postear estos documentos en esta fecha: " + FechaPropuesta.ToShortDateString() + "!\n¡Ya existe una liquidación Cerrada!");
							return;
						}



						// The batch constructor receives the grid's Selected collection itself,
						// together with the reference date.
						frmSeleccioneFormaPago frmPago = new frmSeleccioneFormaPago(psConnection, sSucursal, seleccion, sUser, FechaPropuesta, 0, 1, sCodigoCajero, this.cajaid, this.cajeroid,this.UserLoginNew);
						frmPago.ShowDialog(this);

						CargarFacturas();
					}
					else
					{
						System.Windows.Forms.MessageBox.Show("Esta funcion solo funciona para Pago de Facturas Multiples!!");
					}

				}
				catch (Exception er)
				{
					MessageBox.Show("Error debe seleccionar" + er.Message + er.Source + er.StackTrace);
				}
			}
		}

		/// <summary>
		/// Asks the database whether a closed settlement exists for the date, using the form's
		/// sucursal and cajaid fields in the query. On any failure it shows the error and returns
		/// false, so callers continue as if no settlement were closed.
		/// </summary>
		private bool EstaFechaTieneLiquidacionCerrada(DateTime pFechaPosteo,string p1,string p2)
		{
			bool pEstado = false;

			try
			{
				PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_hay_liquidacion_cerrada_para_esta_fecha_y_sucursal (:p_fecha, :p_sucursal, :p_cajaid);", psConnection);
				cmd.Parameters.Add("p_fecha",PgSqlType.Date).Value = pFechaPosteo;
				cmd.Parameters.Add("p_sucursal",PgSqlType.VarChar).Value = this.sSucursal;
				cmd.Parameters.Add("p_cajaid",PgSqlType.VarChar).Value = this.cajaid;
				// A null scalar converts to false; a database NULL throws and is handled by the
				// catch.
				pEstado = Convert.ToBoolean(cmd.ExecuteScalar());
			}
			catch (Exception e1)
			{
				global::Core.Clases.CajaDialogo.CajaDialogo.Error("¡No se pudo consultar si ya existe una liquidacion cerrada! para la caja: " + cajaid + " fecha: " + pFechaPosteo.ToShortDateString(), e1);
			}



			return pEstado;
		}









	}
}
