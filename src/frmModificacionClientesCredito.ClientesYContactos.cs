/*
 * The form's handlers let a user pick a customer and then one of its credit accounts, load the
 * account's data and contacts into the editing controls, and edit those contacts in a grid.
 * Editing the customer code runs TextChanged, which resets the account fields and then either
 * disables editing or calls the Leave handler to load the customer and fill the account combo. The
 * account combo follows the same pattern, and its Leave handler either binds the account's contact
 * collection to the grid or switches to registering a new account. Grid events write each edit
 * into cccContactos by row index, so grid rows and collection entries must stay in the same order.
 * The grid's InitializeLayout looks up the "Tipos" value list that LlenarDropDown adds.
 */
namespace Galnelin.CuentasXCobrar
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinExplorerBar;
	using Galnelin.Bodega;
	using Devart.Data.PostgreSql;
	using Infragistics.Win.UltraWinGrid;
	using Galnelin.Core;
	using Galnelin.Reportes;

	public partial class frmModificacionClientesCredito : System.Windows.Forms.Form
	{
		#region Metodos

        /// <summary>
        /// Reloads the tipoprecio table of dsConfiguracionPrecio1 with every price type plus a row
        /// with code 0 and "(No definido)", so controls bound to it also offer a no-type entry;
        /// UNION rather than UNION ALL also drops duplicate rows.
        /// </summary>
        private void CargarTipoPrecio()
        {
            PgSqlDataAdapter MyDataAdapter = new PgSqlDataAdapter(@"select tipoprecio,descripcion
                         from autorizaciones_precio.tipo_precios ap
                         union
                         select 0, '(No definido)'                        "
                         , pscConnection);
            // Clearing first makes a repeated call replace the rows instead of appending a second
            // copy.
            dsConfiguracionPrecio1.tipoprecio.Clear();
            MyDataAdapter.Fill(dsConfiguracionPrecio1.tipoprecio);
        }
		private void cmdCerrar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Builds the "Tipos" value list for the contacts grid, mapping each integer contact-type
		/// code to its description, so a cell stores the code but can show the text.
		/// </summary>
		private void LlenarDropDown()
		{
			PgSqlCommand CommandTipos = new PgSqlCommand("SELECT tipocontacto, descripcion FROM tipocontacto ORDER BY tipocontacto",
				pscConnection);

			try
			{
				PgSqlDataReader Lector = CommandTipos.ExecuteReader();

				this.grdContactos.DisplayLayout.ValueLists.Add("Tipos");

				while (Lector.Read())
				{
					this.grdContactos.DisplayLayout.ValueLists["Tipos"].ValueListItems.Add(Lector.GetInt32(0), Lector.GetString(1));
				}

				Lector.Close();
				// DisplayText makes the grid show the description instead of the numeric code.
				this.grdContactos.DisplayLayout.ValueLists["Tipos"].DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayText;
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Refills the DataTable behind either the customer combo or the account combo from a
		/// database function; psTabla chooses both the query and the target table, and only
		/// "Clientes" and "Cuentas" are handled.
		/// </summary>
		private void LlenarComboBox(string psTabla)
		{
			string LSqlComando = "";
			DataTable MyTable = null;

			switch(psTabla)
			{
				case "Clientes":
					LSqlComando = @"SELECT * FROM public.ft_get_nombres_clientes_activos()";
					// Rows are written straight into the table of the DataSet the combo is bound
					// to, so the combo shows them without being rebound.
					MyTable = ((DataSet)this.cbxCodigoCliente.DataSource).Tables["Clientes"];
					break;

				case "Cuentas":
					LSqlComando = @"SELECT * FROM public.ft_get_cuentacredito_by_codigocliente (:codigocliente)";
					MyTable = ((DataSet)this.cbxCuentaCredito.DataSource).Tables["Cuentas"];
					break;
			}

			PgSqlCommand CommandLlenarCombos = new PgSqlCommand(LSqlComando, this.pscConnection);
			if (psTabla == "Cuentas")
			{
				// The account query is keyed on the customer code as typed in cbxCodigoCliente,
				// trimmed, so a customer must be entered before "Cuentas" is loaded.
				CommandLlenarCombos.Parameters.AddWithValue("codigocliente", this.cbxCodigoCliente.Text.Trim());
			}
			// The table is emptied before the query runs, so a failed query leaves the combo empty
			// rather than showing the previous customer's accounts.
			MyTable.Clear();

			try
			{
				PgSqlDataReader Lector = CommandLlenarCombos.ExecuteReader();

				while (Lector.Read())
				{
					DataRow Nuevo = MyTable.NewRow();

					// The first result column goes to Codigo for customers or Cuenta for accounts;
					// the second is the name in both cases.
					if (psTabla == "Clientes")
					{
						Nuevo["Codigo"] = Lector.GetString(0).Trim();
					}
					else
					{
						Nuevo["Cuenta"] = Lector.GetString(0).Trim();
					}

					Nuevo["Nombre"] = Lector.GetString(1);

					MyTable.Rows.Add(Nuevo);
				}

				Lector.Close();
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		/// <summary>
		/// Runs when focus leaves the customer combo and also from its TextChanged handler. An
		/// empty code does nothing. A found customer has its names shown, account fields and grid
		/// enabled and its accounts loaded, while Modificar, Inhabilitar and Cancelar stay disabled
		/// until an account is loaded.
		/// </summary>
		private void cbxCodigoCliente_Leave(object sender, System.EventArgs e)
		{
			if (this.cbxCodigoCliente.Text.Trim() != "")
			{
				try
				{
					this.DatosFamilia.Clear();
					this.DatosCategoria.Clear();
					this.DatosClase.Clear();
					this.DatosSubClase.Clear();
					this.DatosProducto.Clear();

					if (this.cCliente.RecuperarRegistro(this.cbxCodigoCliente.Text))
					{
						// Each part is trimmed and joined with one space, so "Ana " and "" give
						// "Ana " with one trailing space.
						this.txtNombreCliente.Text = this.cCliente.PrimerNombre.Trim() + " " + this.cCliente.SegundoNombre.Trim();
						this.txtApellidoCliente.Text = this.cCliente.PrimerApellido.Trim() + " " + this.cCliente.SegundoApellido.Trim();
						this.cbxCuentaCredito.Enabled = true;
						this.txtNombreCuenta.Enabled = true;
						this.txtDireccion.Enabled = true;
						this.txtRtn.Enabled = true;
						this.txtTelefono1.Enabled = true;
						this.txtTelefono2.Enabled = true;
						this.txtTelefono3.Enabled = true;
						this.txtFax.Enabled = true;
						this.txtApartadoPostal.Enabled = true;
						this.txtLimiteCredito.Enabled = true;
						this.txtInteresCobrar.Enabled = true;
						this.grdContactos.Enabled = true;
						// The account list is loaded only after the customer is confirmed, since
						// its query uses the customer code.
						this.LlenarComboBox("Cuentas");
						this.cmdModificar.Enabled = false;
						this.cmdInhabilitar.Enabled = false;
						this.cmdCancelar.Enabled = false;
					}
					else
					{
						// On a miss only a warning is shown; the fields keep the state TextChanged
						// left them in.
						AlertasSistema.Warning("El código de cliente buscado no ha sido encontrado.\nCódigo no encontrado");
						
					}
				}
				catch(Exception Err)
				{
					MessageBox.Show(Err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Every change to the customer code resets the account fields, putting the "(504) -"
		/// prefix back in the phone fields and zero in the amounts. An empty or unknown code then
		/// disables all editing; a valid code is loaded at once through the Leave handler, which
		/// looks the customer up a second time.
		/// </summary>
		private void cbxCodigoCliente_TextChanged(object sender, System.EventArgs e)
		{
			this.cbxCuentaCredito.Text = "";
			this.txtNombreCuenta.Text = "";
			this.txtDireccion.Text = "";
			this.txtRtn.Text = "";
			this.txtTelefono1.Text = "(504) -";
			this.txtTelefono2.Text = "(504) -";
			this.txtTelefono3.Text = "(504) -";
			this.txtFax.Text = "(504) -";
			this.txtApartadoPostal.Text = "";
			this.txtLimiteCredito.Value = 0;
			this.txtInteresCobrar.Value = 0;
				
			this.cccContactos.RecuperarContactos("");

			if ((this.cbxCodigoCliente.Text == "") || (!this.cCliente.RecuperarRegistro(this.cbxCodigoCliente.Text.Trim())))
			{
				// The entry date falls back to the current time when no customer is selected.
				this.txtFechaIngreso.Value = System.DateTime.Now;
				this.txtNombreCliente.Text = "";
				this.txtApellidoCliente.Text = "";
				this.cbxCuentaCredito.Enabled = false;
				this.txtNombreCuenta.Enabled = false;
				this.txtDireccion.Enabled = false;
				this.txtRtn.Enabled = false;
				this.txtTelefono1.Enabled = false;
				this.txtTelefono2.Enabled = false;
				this.txtTelefono3.Enabled = false;
				this.txtFax.Enabled = false;
				this.txtApartadoPostal.Enabled = false;
				this.txtLimiteCredito.Enabled = false;
				this.txtInteresCobrar.Enabled = false;
				this.grdContactos.Enabled = false;
				this.cmdModificar.Enabled = false;
				this.cmdInhabilitar.Enabled = false;
				this.cmdCancelar.Enabled = false;
			}
			else
			{
				this.cbxCodigoCliente_Leave(sender, e);
			}
		}
		/// <summary>
		/// Loads the typed account through ccCuentaCredito. If it is found, every field is filled,
		/// the grid is bound to its contacts and Modificar, Inhabilitar and Cancelar are enabled.
		/// If not, the form switches to registering the account under the typed code.
		/// </summary>
		private void cbxCuentaCredito_Leave(object sender, System.EventArgs e)
		{
			if (this.cbxCuentaCredito.Text.Trim() != "")
			{
				try
				{
					this.DatosFamilia.Clear();
					this.DatosCategoria.Clear();
					this.DatosClase.Clear();
					this.DatosSubClase.Clear();
					this.DatosProducto.Clear();

					

					if (this.ccCuentaCredito.RecuperarRegistro(this.cbxCuentaCredito.Text))
					{
						
                        this.txtFechaIngreso.Value = this.ccCuentaCredito.FechaIngreso;
                        this.txtNombreCuenta.Text = this.ccCuentaCredito.Nombre;
                        this.txtDireccion.Text = this.ccCuentaCredito.Direccion;

                        this.txtRtn.Text = this.ccCuentaCredito.Rtn;
                        this.txtTelefono1.Text = this.ccCuentaCredito.Telefono1;
                        this.txtTelefono2.Text = this.ccCuentaCredito.Telefono2;
                        this.txtTelefono3.Text = this.ccCuentaCredito.Telefono3;
                        this.txtFax.Text = this.ccCuentaCredito.Fax;
                        this.txtApartadoPostal.Text = this.ccCuentaCredito.ApartadoPostal;
                        this.txtLimiteCredito.Value = this.ccCuentaCredito.LimiteCredito;
                        this.txtInteresCobrar.Value = this.ccCuentaCredito.InteresCobrar;
                        this.cbxCiudad.Value = this.ccCuentaCredito.CodigoCiudad;
                        this.cmbvendedor.Text = this.ccCuentaCredito.CodigoVendedor;
                        this.txtDiasCredito.Value = this.ccCuentaCredito.DiasPlazo;
                        this.cmbvendedor.Enabled = true;
                        this.chkIncobrable.Checked = this.ccCuentaCredito.Es_Incobrable;

                        this.txtDiasTiempoGraciaSaldoVencidos.Value = this.ccCuentaCredito.Dias_Tiempo_Gracia_Saldo_Vencido;

						// From here cccContactos is the account's own Contactos collection, so
						// later grid edits go into that account's contacts.
						this.cccContactos = this.ccCuentaCredito.Contactos;
						this.grdContactos.DataSource = this.cccContactos.GetTable();
						// Selecting the second tab and then the first leaves the first tab active
						// after passing through the second.
						this.uTab.SelectedTab = this.uTab.Tabs[1];
						this.uTab.SelectedTab = this.uTab.Tabs[0];
						this.cmdModificar.Enabled = true;
						this.cmdInhabilitar.Enabled = true;
						this.cmdCancelar.Enabled = true;
					}
					else
					{
						this.uTab.SelectedTab = this.uTab.Tabs[1];
						this.uTab.SelectedTab = this.uTab.Tabs[0];
						MessageBox.Show("La cuenta credito buscada no ha sido encontrada, puede registrarla.\n" , "Cuenta no encontrada");
                        // The typed code is copied into txtCuentaCredito, which replaces the combo
                        // on screen, so a new account would be registered under that code.
                        this.txtCuentaCredito.Text = this.cbxCuentaCredito.Text;
				        this.CargarCiudades();
                        this.cmdRegistrar.Enabled = true;
                        this.cbxCuentaCredito.Visible = false;
                        this.txtCuentaCredito.Visible = true;
					}
				}
				catch(Exception Err)
				{
					MessageBox.Show(Err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// An empty or unknown account code resets the account fields, disables the vendor and the
		/// action buttons, and rebinds the grid to the emptied contacts; a known code is loaded
		/// through the Leave handler. For an unknown code, the offer to register appears only when
		/// focus leaves the combo.
		/// </summary>
		private void cbxCuentaCredito_TextChanged(object sender, System.EventArgs e)
		{
            if ((this.cbxCuentaCredito.Text == "") || (!this.ccCuentaCredito.RecuperarRegistro(this.cbxCuentaCredito.Text.Trim())))
			{
				this.txtFechaIngreso.Value = System.DateTime.Now;
				this.txtNombreCuenta.Text = "";
                this.txtDireccion.Text = "";
                
				this.txtRtn.Text = "";
				this.txtTelefono1.Text = "(504) -";
				this.txtTelefono2.Text = "(504) -";
				this.txtTelefono3.Text = "(504) -";
				this.txtFax.Text = "(504) -";
				this.txtApartadoPostal.Text = "";
				this.txtLimiteCredito.Value = 0;

                this.cmbvendedor.Text = "";
                this.cmbvendedor.Enabled = false;
                this.txtInteresCobrar.Value = 0;
				
				this.cccContactos.RecuperarContactos("");
                // A reset account starts with 7 grace days for overdue balances.
                this.txtDiasTiempoGraciaSaldoVencidos.Value = 7;
				// Rebinding makes the grid show the reloaded, empty contact table.
				this.grdContactos.DataSource = this.cccContactos.GetTable();
				this.cmdModificar.Enabled = false;
				this.cmdInhabilitar.Enabled = false;
				this.cmdCancelar.Enabled = false;
			}
			else
			{
				this.cbxCuentaCredito_Leave(sender, e);
			}
		}
		/// <summary>
		/// Sets the caption, order and width of each contacts column by key, hides the account and
		/// contact code columns, makes tipocontacto a drop-down over the "Tipos" list and borrar a
		/// check box.
		/// </summary>
		private void grdContactos_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			((UltraGridBand)e.Layout.Bands[0]).Columns["cuentacredito"].Header.Caption = "No. Cuenta";
			((UltraGridBand)e.Layout.Bands[0]).Columns["cuentacredito"].Header.VisiblePosition = 0;
			((UltraGridBand)e.Layout.Bands[0]).Columns["cuentacredito"].Hidden = true;
			((UltraGridBand)e.Layout.Bands[0]).Columns["cuentacredito"].TabStop = false;

			((UltraGridBand)e.Layout.Bands[0]).Columns["codigocontacto"].Header.Caption = "Codigo";
			((UltraGridBand)e.Layout.Bands[0]).Columns["codigocontacto"].Header.VisiblePosition = 1;
			((UltraGridBand)e.Layout.Bands[0]).Columns["codigocontacto"].Hidden = true;
			((UltraGridBand)e.Layout.Bands[0]).Columns["codigocontacto"].TabStop = false;

            // numeroidentidad is added as a grid column; the empty catch lets the layout go on
            // when the add fails, for example because that key is already present.
            try
            {
                e.Layout.Bands[0].Columns.Add("numeroidentidad");
            }
            catch { }
			((UltraGridBand)e.Layout.Bands[0]).Columns["numeroidentidad"].Header.Caption = "Numero de Identidad";
			((UltraGridBand)e.Layout.Bands[0]).Columns["numeroidentidad"].Header.VisiblePosition = 2;
			((UltraGridBand)e.Layout.Bands[0]).Columns["numeroidentidad"].Width = 125;

			((UltraGridBand)e.Layout.Bands[0]).Columns["nombre"].Header.Caption = "Nombre";
			((UltraGridBand)e.Layout.Bands[0]).Columns["nombre"].Header.VisiblePosition = 3;
			((UltraGridBand)e.Layout.Bands[0]).Columns["nombre"].Width = 125;

			((UltraGridBand)e.Layout.Bands[0]).Columns["apellido"].Header.Caption = "Apellido";
			((UltraGridBand)e.Layout.Bands[0]).Columns["apellido"].Header.VisiblePosition = 4;
			((UltraGridBand)e.Layout.Bands[0]).Columns["apellido"].Width = 125;

			((UltraGridBand)e.Layout.Bands[0]).Columns["telefono"].Header.Caption = "Teléfono";
			((UltraGridBand)e.Layout.Bands[0]).Columns["telefono"].Header.VisiblePosition = 5;
			((UltraGridBand)e.Layout.Bands[0]).Columns["telefono"].Width = 65;

			((UltraGridBand)e.Layout.Bands[0]).Columns["extension"].Header.Caption = "Extensión";
			((UltraGridBand)e.Layout.Bands[0]).Columns["extension"].Header.VisiblePosition = 6;
			((UltraGridBand)e.Layout.Bands[0]).Columns["extension"].Width = 65;

			((UltraGridBand)e.Layout.Bands[0]).Columns["celular"].Header.Caption = "Celular";
			((UltraGridBand)e.Layout.Bands[0]).Columns["celular"].Header.VisiblePosition = 7;
			((UltraGridBand)e.Layout.Bands[0]).Columns["celular"].Width = 65;

			((UltraGridBand)e.Layout.Bands[0]).Columns["email"].Header.Caption = "E-mail";
			((UltraGridBand)e.Layout.Bands[0]).Columns["email"].Header.VisiblePosition = 8;
			((UltraGridBand)e.Layout.Bands[0]).Columns["email"].Width = 125;

			((UltraGridBand)e.Layout.Bands[0]).Columns["tipocontacto"].Header.Caption = "Tipo";
			((UltraGridBand)e.Layout.Bands[0]).Columns["tipocontacto"].Header.VisiblePosition = 9;
			((UltraGridBand)e.Layout.Bands[0]).Columns["tipocontacto"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			((UltraGridBand)e.Layout.Bands[0]).Columns["tipocontacto"].ValueList = this.grdContactos.DisplayLayout.ValueLists["Tipos"];
			((UltraGridBand)e.Layout.Bands[0]).Columns["tipocontacto"].Width = 80;

			((UltraGridBand)e.Layout.Bands[0]).Columns["borrar"].Header.Caption = "Borrar";
			((UltraGridBand)e.Layout.Bands[0]).Columns["borrar"].Header.VisiblePosition = 10;
			((UltraGridBand)e.Layout.Bands[0]).Columns["borrar"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			((UltraGridBand)e.Layout.Bands[0]).Columns["borrar"].Width = 50;

			// With AutoFitColumns on, the widths above act as proportions of the grid width rather
			// than fixed sizes.
			e.Layout.AutoFitColumns = true;
		}
		/// <summary>
		/// Appends a contact to cccContactos for each new grid row, so the new row's index has a
		/// matching entry. It then gives the row type 1 and an unchecked borrar, and starts editing
		/// its nombre cell.
		/// </summary>
		private void grdContactos_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// NewContacto runs before any cell is set, so the contact at this row's index exists
			// when AfterCellUpdate writes to it.
			this.cccContactos.NewContacto();
			e.Row.Cells["tipocontacto"].Value = 1;
			e.Row.Cells["borrar"].Value = false;
			this.grdContactos.ActiveCell = e.Row.Cells["nombre"];
			this.grdContactos.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
		}
		/// <summary>
		/// Copies the edited cell into the ContactoCliente at the same index in cccContactos, which
		/// holds only while grid rows and collection entries stay in the same order. Each handled
		/// column returns after its write; any other column is ignored.
		/// </summary>
		private void grdContactos_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (e.Cell.Column.Key == "nombre")
			{
				((ContactoCliente)this.cccContactos[e.Cell.Row.Index]).Nombre = e.Cell.Value.ToString();
																   
				return;
			}
			if (e.Cell.Column.Key == "apellido")
			{
				((ContactoCliente)this.cccContactos[e.Cell.Row.Index]).Apellido = e.Cell.Value.ToString();

				return;
			}
			if (e.Cell.Column.Key == "telefono")
			{
				((ContactoCliente)this.cccContactos[e.Cell.Row.Index]).Telefono = e.Cell.Value.ToString();

				return;
			}
			if (e.Cell.Column.Key == "extension")
			{
				((ContactoCliente)this.cccContactos[e.Cell.Row.Index]).Extension = e.Cell.Value.ToString();

				return;
			}
			if (e.Cell.Column.Key == "celular")
			{
				((ContactoCliente)this.cccContactos[e.Cell.Row.Index]).Celular = e.Cell.Value.ToString();

				return;
			}
			if (e.Cell.Column.Key == "email")
			{
				((ContactoCliente)this.cccContactos[e.Cell.Row.Index]).Email = e.Cell.Value.ToString();

				return;
			}
			if (e.Cell.Column.Key == "tipocontacto")
			{
				((ContactoCliente)this.cccContactos[e.Cell.Row.Index]).Tipo.Codigo = (int)e.Cell.Value;

                return;
			}
			if (e.Cell.Column.Key == "numeroidentidad")
			{
				((ContactoCliente)this.cccContactos[e.Cell.Row.Index]).NumeroIdentidad = e.Cell.Value.ToString();

                return;
			}
			// borrar is read by parsing its text as a Boolean: checking the box calls
			// BorrarRegistro on the contact, and unchecking it calls ModificarRegistro.
			if (e.Cell.Column.Key == "borrar")
			{
				ContactoCliente NuevoCt = (ContactoCliente)this.cccContactos[e.Cell.Row.Index];

				if (System.Boolean.Parse (e.Cell.Value.ToString() ))
				{
                    NuevoCt.BorrarRegistro();
				}
				else
				{
                    NuevoCt.ModificarRegistro();
				}
				return;
			}
		}
		/// <summary>
		/// Ctrl+Enter moves focus out of the grid to Inhabilitar, or else to Registrar, and drops a
		/// last row left with a blank name. Plain Enter on the borrar cell of the last row adds a
		/// row if that row has a name; elsewhere it moves to the next cell.
		/// </summary>
		private void grdContactos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (this.cmdInhabilitar.Enabled)
					{
						this.cmdInhabilitar.Focus();
					}
					else
					{
						if (this.cmdRegistrar.Enabled)
						{
							this.cmdRegistrar.Focus();
						}
					}

                    // With 3 rows and a blank name in the last one, index 2 is removed from
                    // cccContactos and from the bound DataTable, so both stay aligned.
                    if ((this.grdContactos.Rows.Count > 0) && (this.grdContactos.Rows[this.grdContactos.Rows.Count - 1].Cells["nombre"].Value.ToString().Trim() == ""))
                    {
                        this.cccContactos.RemoveContacto(this.grdContactos.Rows.Count - 1);
                        ((DataTable)this.grdContactos.DataSource).Rows.RemoveAt(this.grdContactos.Rows.Count - 1);
                    }
				}
			}
			else
			{
				if (e.KeyCode == Keys.Enter)
				{
					if ((this.grdContactos.ActiveCell.Column.Key == "borrar") && (this.grdContactos.Rows.Count-1 == this.grdContactos.ActiveCell.Row.Index))
					{
						if (this.grdContactos.Rows[this.grdContactos.ActiveCell.Row.Index].Cells["nombre"].Value.ToString().Trim() != "")
						{
							// AddNew raises AfterRowInsert, which adds the matching contact and
							// starts editing the new row.
							this.grdContactos.DisplayLayout.Bands[0].AddNew();
						}
					}
					else
					{
						this.grdContactos.PerformAction(UltraGridAction.NextCellByTab, false, false);
					}
				}
			}
		}
		/// <summary>
		/// Every grid delete is cancelled, which keeps rows aligned with cccContactos; a contact is
		/// removed by checking its borrar box instead.
		/// </summary>
		private void grdContactos_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			e.Cancel = true;
		}
		/// <summary>
		/// Cancelling the row-cancel keeps the edits in the grid, matching the values
		/// AfterCellUpdate has already written into cccContactos.
		/// </summary>
		private void grdContactos_BeforeRowCancelUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			e.Cancel = true;
		}
		/// <summary>
		/// F2 opens a search over the loaded customers table and writes the chosen code into the
		/// combo; Enter moves on to the account combo only when it is enabled.
		/// </summary>
		private void cbxCodigoCliente_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				frmBusquedaCadena frmBusquedaCadena2 = new frmBusquedaCadena();

				frmBusquedaCadena2.Tabla = ((DataSet)this.cbxCodigoCliente.DataSource).Tables["Clientes"];

				frmBusquedaCadena2.ShowDialog();

				this.cbxCodigoCliente.Value = frmBusquedaCadena2.CodigoSeleccionado;
			}
			else
			{
				if (e.KeyCode == Keys.Enter)
				{
					if (this.cbxCuentaCredito.Enabled)
					{
						this.cbxCuentaCredito.Focus();
					}
				}
			}
		}
		/// <summary>
		/// F2 searches the current customer's accounts table and writes the chosen account into the
		/// combo; Enter moves on to the account name.
		/// </summary>
		private void cbxCuentaCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				frmBusquedaCadena frmBusquedaCadena2 = new frmBusquedaCadena();

				frmBusquedaCadena2.Tabla = ((DataSet)this.cbxCuentaCredito.DataSource).Tables["Cuentas"];

				frmBusquedaCadena2.ShowDialog();

				this.cbxCuentaCredito.Value = frmBusquedaCadena2.CodigoSeleccionado;
			}
			else
			{
				if (e.KeyCode == Keys.Enter)
				{
					this.txtNombreCuenta.Focus();
				}
			}
		}
		/// <summary>
		/// Enter moves focus through a fixed chain: account name, address, city; and from RTN
		/// through the three phones, fax, postal box, credit limit and interest to the grid.
		/// </summary>
		private void txtNombreCuenta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.txtDireccion.Focus();
			}
		}

		private void txtDireccion_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.cbxCiudad.Focus();
			}
		}
		private void txtRtn_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.txtTelefono1.Focus();
			}
		}
		private void txtTelefono1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.txtTelefono2.Focus();
			}
		}
		private void txtTelefono2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.txtTelefono3.Focus();
			}
		}
		private void txtTelefono3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.txtFax.Focus();
			}
		}
		private void txtFax_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.txtApartadoPostal.Focus();
			}
		}
		private void txtApartadoPostal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.txtLimiteCredito.Focus();
			}
		}
		private void txtLimiteCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.txtInteresCobrar.Focus();
			}
		}
		/// <summary>
		/// Enter on the interest field moves into the grid. An empty table gets its first row
		/// through AddNew; otherwise editing starts in the first row's nombre cell.
		/// </summary>
		private void txtInteresCobrar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.grdContactos.Focus();
				if (((DataTable)this.grdContactos.DataSource).Rows.Count == 0)
				{
					this.grdContactos.DisplayLayout.Bands[0].AddNew();
					return;
				}
				this.grdContactos.ActiveCell = this.grdContactos.Rows[0].Cells["nombre"];
				this.grdContactos.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
			}
		}

        private void ultraLabel12_Click(object sender, EventArgs e)
        {

        }

	}
}
