/*
 * Covers three flows of the cash-receipt form: selecting and totalling a mechanic's unpaid
 * commissions, creating, listing and deleting proforma vouchers, and printing or annulling cash
 * vouchers. The commission flow starts in cmdNuevo_Click, which calls
 * leer_tarjeta_cargar_comisiones. That method identifies the mechanic through a card dialog,
 * applies the overdue-balance rules, loads the mechanic through obtenerDatosMecanico and the
 * unpaid commissions from the database, and then calls sumatoria_comisiones to colour the rows and
 * write the count and total. Every query uses the shared psConnection and is scoped by sSucursal,
 * and the mechanic code passes between methods in the CodigoMecanico field. The voucher handlers
 * change the database first and then reload their grids through cargar_vales_proforma or
 * cmdCargarDatos_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinGrid;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using System.Data;
using Infragistics.Win;
using Galnelin.Bodega;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using Galnelin.Core.Users_Login;
using System.Linq;
using SistemaLealtad.Formas;
using Core.Clases.CajaDialogo;
using Core.Lealtad.Clases;
using Core.Enums;

namespace Galnelin.CuentasxCobrar
{
    //-------------------Inicia Pago de Comisiones
    /// <summary>
    /// Summary description for frmIngresoCaja.
    /// </summary>
    public partial class frmIngresoCaja : System.Windows.Forms.Form
    {
        #region Procedimientos del Pago de Comisiones        
        /// <summary>
        /// Identifies the mechanic, blocks payment when the credit rules forbid it, and fills
        /// comisiones_sin_pagar for the grid. The card dialog is shown only while the active tab is
        /// titled "Comisiones"; cancelling it or hitting a block returns before anything is loaded.
        /// </summary>
        private void leer_tarjeta_cargar_comisiones()
        {
            // Each load resets the payment date to the branch's billing date, hides
            // cmdMarcarParaAnular and unchecks chkHabilitarEdicion, so a new load does not inherit
            // those settings from the previous mechanic.
            cbxFechaPago.Value = Tools.FacturacionDate(ref psConnection, sSucursal);
            cmdMarcarParaAnular.Visible = false;
            chkHabilitarEdicion.CheckState = CheckState.Unchecked;

            SistemaLealtad.Formas.frmDeslizarTarjetaLealtadCanje FrmLealtad = new SistemaLealtad.Formas.frmDeslizarTarjetaLealtadCanje(psConnection, ClienteLealtad.TipoCliente_Lealtad.CuentasPorCobrar);

            // On any other tab the dialog is only hidden, and the load below uses whatever
            // CodigoMecanico already holds from an earlier call.
            if (this.uTab.ActiveTab.Text == "Comisiones")
            {
                if (FrmLealtad.ShowDialog() == DialogResult.OK)
                {
                    // The card's client ID becomes the mechanic code in both fields;
                    // obtenerDatosMecanico and the commission query below both read
                    // CodigoMecanico.
                    CodigoMecanicoComision = CodigoMecanico = Convert.ToString(FrmLealtad.ClienteID_Encontrado);
                    this.comisionesmecanicos1.Clear();

                    // After ValidarClienteTieneSaldosVencidos, Pro_ValidacionCCP chooses the rule:
                    // when true, only pending short-term credit invoices (Pro_HayFacturacion_CCP)
                    // block payment; when false, an overdue balance (Pro_TieneSaldoVencido) blocks
                    // it instead.
                    ValidarClienteTieneSaldosVencidos();
                    if (Pro_ValidacionCCP)
                    {
                        if (Pro_HayFacturacion_CCP)
                        {
                            CajaDialogo.Show(this.FindForm(), "Facturación Credito Corto Plazo", "El pago de comisión está bloqueado debido a que cliente tiene facturas pendientes de pago por Credito Corto Plazo. ", CajaDialogo.BotonesDialogo.Aceptar);
                            return;
                        }
                    }
                    else
                    {
                        if (Pro_TieneSaldoVencido)
                        {
                            // {0:C} formats the overdue amount with the current culture's currency
                            // symbol and separators.
                            string sMensaje = string.Format("El pago de comisión está bloqueado debido a que cliente tiene un saldo de {0:C}", Pro_Monto_Vencido) + " por Credito Corto Plazo. ";
                            CajaDialogo.Show(this.FindForm(), "Facturación Credito Corto Plazo", sMensaje, CajaDialogo.BotonesDialogo.Aceptar);
                            return;

                        }
                    }
                }
                else
                    return;
            }
            else
                FrmLealtad.Hide();

            // The result is true only for a mechanic who is not enrolled; it is kept in exito, and
            // loading continues whatever its value.
            exito = obtenerDatosMecanico();
            #region "Cargar y conformar comisiones de Mecanico"
            try
            {
                //Cargamos las comisiones de la base de datos sin pagar.
                PgSqlCommand cm = new PgSqlCommand("select * from public.v3_sp_pagar_comisiones_mecanico(:p_codigo_mecanico, :p_sucursal)", psConnection);
                // The stored function returns this mechanic's unpaid commissions for the branch;
                // its columns must include confirmar, saldofactura and comision, because the grid
                // code reads them by key.
                cm.Parameters.Add("p_codigo_mecanico", PgSqlType.VarChar).Value=CodigoMecanico;
                cm.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value=sSucursal;
                PgSqlDataAdapter da = new PgSqlDataAdapter(cm);

                // The dataset is cleared again right before Fill, so rows from an earlier load are
                // never mixed with the new result.
                this.comisionesmecanicos1.Clear();
                da.Fill(this.comisionesmecanicos1.comisiones_sin_pagar);

                this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.ActiveCellAppearance.Reset();
                this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.ActiveRowAppearance.Reset();
                // ActivateOnly lets a confirmar cell be activated but not edited, so the checkbox
                // values come only from the query and from code in this form.
                this.gr_detalles_comisiones_mecanicos.DisplayLayout.Bands[0].Columns["confirmar"].CellActivation = Activation.ActivateOnly;
                if (gr_detalles_comisiones_mecanicos.Rows.Count > 0)
                {
                    // Totals are recomputed only when the query returned rows; with none, the
                    // label and total box keep their previous text.
                    sumatoria_comisiones();
                }
            }
            catch (Exception)
            {
                // Any failure in the query or grid setup restores cmbFechadePosteo to
                // dtFechaPosteo before the error is shown.
                this.cmbFechadePosteo.Value = dtFechaPosteo;
                AlertasSistema.Error("No se pudo recuperar la información de las comisiones.");
            }
            #endregion
        }

        /// <summary>
        /// Loads the mechanic's row, shows the name, stores cedula_mecanico and sets up btnEnrolar.
        /// Returns true only for a mechanic who is not enrolled; an enrolled mechanic, a
        /// non-numeric code or an empty result returns false.
        /// </summary>
        private bool obtenerDatosMecanico()
        {
			bool retValue = false;
            // ==========================================================
            #region "Creamos tabla de cliente experto".

            this.tabla_cliente_experto.Clear();

            //Cargamos los daros del Mecanico
            try
            {
                // tabla_cliente_experto is cleared before this query, so Rows[0] below is this
                // mechanic's row and not one left over from an earlier lookup.
                PgSqlCommand cmd1 = new PgSqlCommand("select * FROM accounts.ft_get_cliente_experto(:codigomecanico)", psConnection);
                // CodigoMecanico is a string; Convert.ToInt32 throws on a non-numeric code, and
                // that exception lands in the catch below.
                cmd1.Parameters.Add("codigomecanico", PgSqlType.Int).Value = Convert.ToInt32(CodigoMecanico);
                PgSqlDataAdapter da2 = new PgSqlDataAdapter(cmd1);
                da2.Fill(this.tabla_cliente_experto);

                // Columns are read by position: 1 is the name, 3 is the value kept in
                // cedula_mecanico, and 2 is the boolean that sets btnEnrolar. When the function
                // returns no rows, Rows[0] throws and the catch reports it.
                txtnombremecanico.Text = this.tabla_cliente_experto.Rows[0][1].ToString();

                cedula_mecanico = this.tabla_cliente_experto.Rows[0][3].ToString();

				
				// When true, the button turns green, reads "Enrolado" and is disabled, and the
				// result stays false. When false, it turns coral, reads "Enrolar", is shown and
				// enabled, and the result becomes true.
				if ( Convert.ToBoolean( this.tabla_cliente_experto.Rows[0][2] ))
				{
					btnEnrolar.BackColor = Color.LightGreen;
					btnEnrolar.Text = "Enrolado";
					btnEnrolar.Enabled   = false;
				}
				else
				{
					btnEnrolar.BackColor = Color.LightCoral;
					btnEnrolar.Text = "Enrolar";
					retValue = true;
					btnEnrolar.Visible = true;
					btnEnrolar.Enabled   = true;
				}	
            }
            catch (Exception o)
            {
                // The exception message, source and stack trace are shown together in one alert.
                AlertasSistema.Error("Ocurrio un error al recuperar el nombre del mecanico" + o.Message + o.Source + o.StackTrace);

				return retValue = false;
            }
			return retValue;
            #endregion
        }

        /// <summary>
        /// Colours every commission row and rebuilds the selected count and total in
        /// lblnumcomisiones2 and txtTotalComision, also keeping them in the fields total and
        /// conta_comisiones. A row with saldofactura above zero is always painted LightSalmon and
        /// unchecked, so it never counts towards the total. Otherwise a checked row is LightBlue
        /// and an unchecked one is White.
        /// </summary>
        private void sumatoria_comisiones()
        {
            foreach (UltraGridRow row in this.gr_detalles_comisiones_mecanicos.Rows)
            {
                // confirmar is read from the cell's Text; Convert.ToBoolean accepts only True or
                // False text, and any other string throws a FormatException.
                if (Convert.ToBoolean(row.Cells["confirmar"].Text))
                {
                    if (Convert.ToDecimal(row.Cells["saldofactura"].Value) > 0)
                    {
                        row.CellAppearance.BackColor = Color.LightSalmon;
                        row.Cells["confirmar"].Value = false;
                    }
                    else
                    {
                        row.CellAppearance.BackColor = Color.LightBlue;
                    }
                    // The count and total are rebuilt from zero over all rows at every outer row.
                    // By the last outer row, every row with a positive balance has been unchecked,
                    // so the values left after the loop match the final state. Example: two
                    // checked rows with comision 100 and 50 and zero balance give a count of 2 and
                    // a total of 150.00.
                    total = 0;
                    conta_comisiones = 0;
                    foreach (UltraGridRow row2 in this.gr_detalles_comisiones_mecanicos.Rows)
                    {
                        if (Convert.ToBoolean(row2.Cells["confirmar"].Text))
                        {
                            conta_comisiones = conta_comisiones + 1;
                            this.total = this.total + Convert.ToDecimal(row2.Cells["comision"].Text);
                            this.lblnumcomisiones2.Text = "Seleccionó " + conta_comisiones + " Comisiones que Suman un Total de Lps.: ";
                            // With exactly one selected commission, the plural wording is replaced
                            // by the singular one.
                            if (conta_comisiones == 1)
                            {
                                this.lblnumcomisiones2.Text = "Seleccionó una Comisión que Suma un Total de Lps.: ";
                            }
                            // The #,##0.00 pattern adds group separators and two decimals; for
                            // example, 1234.5 shows as 1,234.50 under a culture that uses comma
                            // and period.
                            this.txtTotalComision.Text = string.Format("{0:#,##0.00}", Convert.ToDecimal(total));
                            this.txtTotalComision.Visible = true;
                        }
                    }
                }
                else
                {
                    if (Convert.ToDecimal(row.Cells["saldofactura"].Value) > 0)
                    {
                        row.CellAppearance.BackColor = Color.LightSalmon;
                        row.Cells["confirmar"].Value = false;
                    }
                    else
                    {
                        row.CellAppearance.BackColor = Color.White;
                    }

                    total = 0;
                    conta_comisiones = 0;
                    foreach (UltraGridRow row2 in this.gr_detalles_comisiones_mecanicos.Rows)
                    {
                        if (Convert.ToBoolean(row2.Cells["confirmar"].Text))
                        {
                            conta_comisiones = conta_comisiones + 1;
                            this.total = this.total + Convert.ToDecimal(row2.Cells["comision"].Text);
                            this.lblnumcomisiones2.Text = "Seleccionó " + conta_comisiones + " Comisiones que Suman un Total de Lps.: ";
                            if (conta_comisiones == 1)
                            {
                                this.lblnumcomisiones2.Text = "Seleccionó una Comisión que Suma un Total de Lps.: ";
                            }
                            this.txtTotalComision.Text = string.Format("{0:#,##0.00}", Convert.ToDecimal(total));
                            this.txtTotalComision.Visible = true;
                        }
                    }
                    // A count of zero is handled only in this branch, that is, while visiting an
                    // unchecked row; it then sets the "none selected" text and hides the total.
                    if (conta_comisiones == 0)
                    {
                        this.lblnumcomisiones2.Text = "No ha seleccionado ninguna comisión";
                        this.txtTotalComision.Visible = false;
                    }
                }
            }
        }
        //-------------------Termina Pago de Comisiones
        #endregion

        #region Metodos de Pago de Facturas.
        private void ultraButton1_Click_1(object sender, System.EventArgs e)
        {

            // Creates a proforma voucher after confirmation; No, the default button, cancels, and
            // a voucher type is required before any other field is checked.
            if (System.Windows.Forms.MessageBox.Show("¿Desea Crear este Nuevo Vale Proforma?", "GALNELIN",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            else
            {
                if (String.IsNullOrEmpty(cbxTipoVale.Text))
                {
                    CajaDialogo.Error("Debe seleccionar el tipo del Vale!");
                    return;
                }
            }

            // Convert.ToDecimal turns a null amount into 0, so an empty amount fails this check
            // just like a typed zero; the reason and account must also have text.
            if (Convert.ToDecimal(txtMonto.Value) == 0 || this.cmbRazon.Text == ""
                || this.cmbNumeroCuenta.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Todavia hacen falta datos!!!, Por favor ingrese los datos requeridos!!");
                txtMonto.SelectAll();
                txtMonto.Focus();
                return;
            }

            string sql;

            try
            {
                // cbxTipoVale holds TiposDeVale values; the enum chooses the date below and is
                // also sent as its integer in p_tipo_vale.
                TiposDeVale tvtipovale = (TiposDeVale)cbxTipoVale.Value;
                sql = @"select * from contabilidad.v4_sp_inserta_vale_proforma(:fecha, :monto, :tipo, :entregado, :tasacambiaria, :numerocuenta, :codigobanco, :codigo_caja, :codigo_cajero, :p_sucursal, :p_tipo_vale)";
                PgSqlCommand com = new PgSqlCommand(sql, this.psConnection);
               
                // A Requerido voucher is dated with the branch's billing date; any other type
                // takes cmbFechaLiquidacion, which must hold a DateTime or the cast throws.
                if(tvtipovale== TiposDeVale.Requerido)
                {                    
                    com.Parameters.Add("fecha", PgSqlType.Date).Value = Core.Tools.FacturacionDate(ref psConnection, sSucursal);
                }
                else
                {                    
                    com.Parameters.Add("fecha", PgSqlType.Date).Value = (DateTime)cmbFechaLiquidacion.Value;
                }
               
                com.Parameters.Add("monto", PgSqlType.Numeric).Value = txtMonto.Value;
                com.Parameters.Add("tipo", PgSqlType.Int).Value = cmbRazon.Value;
                // The cashier ID is sent twice: trimmed as entregado and as given in
                // codigo_cajero.
                com.Parameters.Add("entregado", PgSqlType.VarChar).Value = cajeroid.Trim();
                com.Parameters.Add("tasacambiaria", PgSqlType.Numeric).Value = this.txtTasaCambiaria.Value;
                // The account combo supplies two values: its text is the account number and its
                // Value is the bank code.
                com.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = this.cmbNumeroCuenta.Text.Trim();
                com.Parameters.Add("codigobanco", PgSqlType.Int).Value = this.cmbNumeroCuenta.Value;
                com.Parameters.Add("codigo_caja", PgSqlType.VarChar).Value = cajaid;
                com.Parameters.Add("codigo_cajero", PgSqlType.VarChar).Value = cajeroid;
                com.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                com.Parameters.Add("p_tipo_vale", PgSqlType.Int).Value = (int)tvtipovale;

                com.ExecuteNonQuery();
                // The inputs are cleared only after the insert succeeds; when it throws, the catch
                // leaves them filled so the user can correct and retry.
                cmbNumeroCuenta.Value = null;
                txtMonto.Value = null;
                cmbRazon.Value = null;
                // The list is reloaded so the new voucher appears under the date chosen in
                // cbxFechaConsultaVales.
                cargar_vales_proforma();

            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show("Parece que ha ocurrido un Error al guardar el Vale Proforma..." + error.Message + error.Source);
            }
        }

        /// <summary>
        /// Reloads the combos and the proforma vouchers for the consultation date, converts the
        /// amount of each type-2 row with that voucher's stored exchange rate, refills the boss and
        /// cashier combos, and moves focus to the account combo.
        /// </summary>
        private void cargar_vales_proforma()
        {
            ReCargarCombos();
            //sistema de carga de los vales proforma a traves de la fecha de solicitud 
            string sql;
            sql = "select * from contabilidad.v3_sp_carga_vales_proforma(:p_fecha,:p_sucursal);";

            try
            {
                PgSqlCommand x = new PgSqlCommand(sql, psConnection);
                //Parametros
                x.Parameters.Add("p_fecha", PgSqlType.Date).Value = cbxFechaConsultaVales.Value;
                x.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                PgSqlDataAdapter dat = new PgSqlDataAdapter(x);
                // dtValeproforma is cleared before Fill so the list shows only the chosen date and
                // branch.
                dtValeproforma.Clear();
                dat.Fill(dtValeproforma);
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show("¡Ocurrió un Error al Cargar el Vale Proforma!\n" + error.Message + error.Source);
            }

            // The conversion loop runs even when the load above failed, and it issues one extra
            // query per grid row to read that voucher's tasacambio.
            foreach (UltraGridRow row in this.grValesProcesados.Rows)
            {
                int valenumerotransaccion = Convert.ToInt32(row.Cells["numerotransaccion"].Value);
                PgSqlCommand Ds = new PgSqlCommand("select tasacambio from contabilidad.valesproforma where numerotransaccion = :numerotransaccion", psConnection);
                Ds.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = valenumerotransaccion;
                decimal tasacambio = Convert.ToDecimal(Ds.ExecuteScalar());

                // For tipo 2 the loaded amount is kept in montodolar and monto becomes amount
                // times tasacambio; monto 10 at rate 24.5 leaves montodolar 10 and monto 245. Only
                // the grid cells change; no database update is issued here.
                if (Convert.ToInt32(row.Cells["tipo"].Value) == 2)
                {
                    row.Cells["montodolar"].Value = row.Cells["monto"].Value;
                    decimal calmonto = Convert.ToDecimal(row.Cells["monto"].Value) * tasacambio;
                    row.Cells["monto"].Value = calmonto;
                }
            }
            LlenarComboBoxJefe();
            LlenarComboBoxCajeros();

            cmbNumeroCuenta.Focus();
        }
        //-------------------------Grid(Vales)
        private void grVales_InitializeLayout_1(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // A Sum summary on monto shows the band's total under the grid.
            e.Layout.Bands[0].Summaries.Add(SummaryType.Sum, e.Layout.Bands[0].Columns["monto"]);
        }
        private void grValesProcesados_AfterCellUpdate(object sender, CellEventArgs e)
        {

        }

        private void grValesProcesados_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // BeforeCellUpdate sees the value about to be committed in e.NewValue, so the row
            // colour follows the committed autorizar value: LightBlue when true, White otherwise.
            if (e.Cell.Column.Key == "autorizar")
            {
                if (Convert.ToBoolean(e.NewValue))
                {
                    e.Cell.Row.CellAppearance.BackColor = Color.LightBlue;
                }
                else
                {
                    e.Cell.Row.CellAppearance.BackColor = Color.White;
                }
            }
        }

        private void grValesProcesados_CellChange(object sender, CellEventArgs e)
        {
            // CellChange fires while the cell is still being edited, so the value comes from the
            // cell Text; the colour changes as soon as the checkbox is clicked, before the update
            // is committed.
            if (e.Cell.Column.Key == "autorizar")
            {
                if (Convert.ToBoolean(e.Cell.Row.Cells["autorizar"].Text))
                {
                    e.Cell.Row.CellAppearance.BackColor = Color.LightBlue;
                }
                else
                {
                    e.Cell.Row.CellAppearance.BackColor = Color.White;
                }
            }
        }
        //inicializacion del grid de los vasles
        private void grValesProcesados_InitializeLayout_1(object sender, InitializeLayoutEventArgs e)
        {
            // This sum adds the monto cells as left by cargar_vales_proforma, so type-2 rows count
            // with their converted amount.
            e.Layout.Bands[0].Summaries.Add(SummaryType.Sum, e.Layout.Bands[0].Columns["monto"]);
        }
        //------------------Termina grid(Vales)

        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            // Starts a new commission payment: resets the paid flag, semaforo, the selection
            // button colour and the totals text, then loads the mechanic's commissions.
            chkPagado.CheckState = CheckState.Unchecked; //-Comenma en Pago de Facturas
            semaforo = 0;
            cmbActivarSeleccion.BackColor = Color.LightCoral;
            this.txtTotalComision.Text = "";
            this.lblnumcomisiones2.Text = "No se ha seleccionado ninguna comisión";

            // When this returns early because the card was cancelled or payment is blocked,
            // nothing new is loaded, and the loop below works on whatever rows the grid already
            // holds.
            leer_tarjeta_cargar_comisiones();
            

            foreach (UltraGridRow row in this.gr_detalles_comisiones_mecanicos.Rows)
            {
                // Preselection: each row with a zero or negative balance starts confirmed and
                // LightBlue, and each row with a positive balance starts unconfirmed and
                // LightSalmon. chkTodas is checked once any row is preselected; when none is, it
                // keeps its previous state.
                if (Convert.ToDecimal(row.Cells["saldofactura"].Value) > 0)
                {
                    row.CellAppearance.BackColor = Color.LightSalmon;
                    row.Cells["confirmar"].Value = false;
                }
                else
                {
                    row.CellAppearance.BackColor = Color.LightBlue;
                    row.Cells["confirmar"].Value = true ;
                    row.CellAppearance.BackColor = Color.LightBlue;
                    chkTodas.CheckState = CheckState.Checked;                                  
                }
            }
            if (this.gr_detalles_comisiones_mecanicos.Rows.Count >= 1)
            {
                // An empty message removes the error indicator from cmbActivarSeleccion once at
                // least one commission is listed.
                errorProvider1.SetError(cmbActivarSeleccion, "");
            }
            if (gr_detalles_comisiones_mecanicos.Rows.Count > 0)
            {
                // Totals are recomputed after preselection so the label and total match the
                // checkboxes just set.
                sumatoria_comisiones();
            }
        }

        private void grValesProcesados_ClickCellButton(object sender, CellEventArgs e)
        {
            // Any button cell in grValesProcesados deletes the voucher of its own row after a Yes;
            // No, the default, leaves it in place.
            if (System.Windows.Forms.MessageBox.Show("¿Esta seguro(a) de Querer Eliminar este Vale Proforma?", "GALNELIN",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            //aqui habra de borrar si ingreso un vale errroneamente
            string sql = "DELETE FROM contabilidad.valesproforma WHERE numerotransaccion = :numerotransaccion";
            // The voucher is removed directly from contabilidad.valesproforma by
            // numerotransaccion, and cargar_vales_proforma then reloads the list from the
            // database.
            PgSqlCommand com = new PgSqlCommand(sql, this.psConnection);
            // The row deleted is the row whose button was clicked.
            com.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = Convert.ToInt32(e.Cell.Row.Cells["numerotransaccion"].Value);
            try
            {
                com.ExecuteScalar();
            }
            catch (Exception me)
            {
                System.Windows.Forms.MessageBox.Show(me.Message + me.Source + me.StackTrace);
            }
            System.Windows.Forms.MessageBox.Show("Vale Proforma Eliminado exitosamente");
            cargar_vales_proforma();
        }
        #endregion Metodos de Pago de Facturas.

        #region Vales de Caja
        /// <summary>
        /// Handles two button columns of grVales. imprimir prints a cash voucher and allows only
        /// the first print without authorization. anular annuls a voucher only if it is not already
        /// annulled, not tied to a liquidation, and authorized at level 3.
        /// </summary>
        private void grVales_ClickCellButton(object sender, CellEventArgs e)
        {
            #region Clic Vales de Caja
            if (e.Cell.Column.Key == "imprimir")
            {
                int transaccion = Convert.ToInt32(e.Cell.Row.Cells["numerotransaccion"].Text);
                bool RealizarAccionImprimir = false;

                Galnelin.Core.CuentasxCobrar.Base.Vale vale = new Galnelin.Core.CuentasxCobrar.Base.Vale(psConnection);

                // When RecuperarRegistro returns false, nothing is printed and no message is
                // shown.
                if (vale.RecuperarRegistro(transaccion))
                {
                    // A voucher printed at least once counts as a reprint. A user holding the
                    // level prints directly; otherwise they may enter a key in
                    // frmValidarNivelAutorizacionConClave, and declining either prompt cancels the
                    // print.
                    if (vale.CantidadImpresiones >= 1)
                    {
                        ///Verificar Si tiene permisos para reimprimir
                        ///nivelautorizacion 15 = "Reversión o impresion de Vale de Caja"
                        if (UserLoginNew.TieneAutorizacionEnEsteNivel(UserLoginNew.CodigoEmpleado, 15, sSucursal))
                        {
                            RealizarAccionImprimir = true;
                        }
                        else if (CajaDialogo.Question("¡No tiene autorización para reimprimir Vales de Caja! Desea Ingresar Clave?") != System.Windows.Forms.DialogResult.Yes) ////Si dice que no. No, dejo que imprima.
                        {
                            RealizarAccionImprimir = false;
                        }
                        else
                        {
                            frmValidarNivelAutorizacionConClave frm = new frmValidarNivelAutorizacionConClave(psConnection, 15, sSucursal);
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                RealizarAccionImprimir = true;
                            }
                            else
                            {
                                RealizarAccionImprimir = false;
                            }
                        }
                    }
                    else
                    {
                        RealizarAccionImprimir = true;
                    }

                    if (RealizarAccionImprimir)
                    {
                        // The report is built on psConnection, so the connection is opened first
                        // when it is not open.
                        if (psConnection.State != ConnectionState.Open)
                        {
                            psConnection.Open();
                        }

                        rptVales r = new rptVales(transaccion, psConnection);
                        r.Document.Name = "Vale No " + transaccion;
                        // The printer name comes from the impresora_termica_caja app setting, and
                        // Run renders the report before the document is printed.
                        r.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_termica_caja"];

                        r.Run();

                        int delay = ObtenerDelayMS();
                        GrapeCity.ActiveReports.PrintExtension.Print(r.Document, false, false);
                        // The thread sleeps for the ObtenerDelayMS value after printing, which
                        // blocks the form; the print count and reprint log are written only after
                        // that delay.
                        Thread.Sleep(delay);

                        // Both records are written on every print, including the first, so the
                        // next click on this voucher is handled as a reprint.
                        vale.IncrementarCantidadImpresionesVale(transaccion);
                        vale.GuardarRegistroReimpresionVale(transaccion, sSucursal, UserLoginNew.CodigoEmpleado);
                    }
                }
            }


            // Annulment goes through its steps in order: confirmation, not already annulled, no
            // liquidation, authorization, and finally the stored function inside a transaction.
            if (e.Cell.Column.Key == "anular")
            {
                int transaccion = Convert.ToInt32(e.Cell.Row.Cells["numerotransaccion"].Text);

                if (System.Windows.Forms.MessageBox.Show("¿Está seguro(a) de Querer Anular este Vale?", "GALNELIN",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }

                int idliquidacion = 0;

                #region Verificar el estado de nulo

                try
                {
                    PgSqlCommand cmdnulo = new PgSqlCommand("select nulo from contabilidad.vales where numerotransaccion = :p_num_trans", psConnection);
                    cmdnulo.Parameters.Add("p_num_trans", PgSqlType.Int).Value = Convert.ToInt32(e.Cell.Row.Cells["numerotransaccion"].Value);

                    // Each check runs its query twice, once to compare with DBNull and once to
                    // convert; a NULL nulo is treated as not annulled.
                    if (cmdnulo.ExecuteScalar() != DBNull.Value)
                    {
                        if (Convert.ToBoolean(cmdnulo.ExecuteScalar()))
                        {
                            MessageBox.Show("¡Este vale ya esta anulado!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    PgSqlCommand cmdyaprocesado = new PgSqlCommand("Select idliquidacion from contabilidad.vales where " +
                        "contabilidad.vales.numerotransaccion = :p_num_trans", psConnection);
                    cmdyaprocesado.Parameters.Add("p_num_trans", PgSqlType.Int).Value = Convert.ToInt32(Convert.ToString(this.grVales.ActiveRow.Cells["numerotransaccion"].Value).Trim());

                    // A NULL idliquidacion maps to 0, so only a positive value blocks the
                    // annulment below.
                    if (cmdyaprocesado.ExecuteScalar() == DBNull.Value)
                    {
                        idliquidacion = 0;
                    }
                    else
                    {
                        idliquidacion = Convert.ToInt32(cmdyaprocesado.ExecuteScalar());
                    }
                    

                }
                catch (Exception error)
                {
                    // Any failure while checking stops the annulment before authorization is
                    // requested.
                    System.Windows.Forms.MessageBox.Show("Ha ocurrido un Error," + error.Message + error.Source);
                    return;
                }

                if (idliquidacion > 0)
                {
                    System.Windows.Forms.MessageBox.Show("¡No puede Anular éste Vale!\n¡Ya fué procesado por Contabilidad!", "Error", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion

                valido = false;


                // autoriza_vale always takes the logged-in employee's public code, whether the
                // level comes from that user or from a key entered below.
                valido = UserLoginNew.TieneAutorizacionEnEsteNivel(UserLoginNew.CodigoEmpleado.Trim(), 3,
                    sSucursal.Trim()); //<- Nivel de Autorización 3 = Anular Vales de Caja
                /////Autorización de quien anula caja del número de transacción
                autoriza_vale = UserLoginNew.EmpleadoObj.CodigoPublico.Trim();


                // Without the level, the user may enter a key; declining, or any dialog result
                // other than OK, ends the handler with nothing changed.
                if (!valido)
                {
                    if (CajaDialogo.Question("¡No posee Autorización en éste nivel!\nAutorización de Vales de Caja, Nivel #3\n\n¿Desea ingresar Autorización?") ==
                        System.Windows.Forms.DialogResult.Yes)
                    {
                        //Se solicito Clave
                        frmValidarNivelAutorizacionConClave autorizacion = new frmValidarNivelAutorizacionConClave(psConnection, 3, sSucursal);
                        if (autorizacion.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }

                // The transaction is opened on psConnection before the stored function runs, and
                // that function's boolean result decides between commit and rollback.
                PgSqlTransaction Transaccion = psConnection.BeginTransaction();
                bool transaccionConfirmada = false;
                try
                {
                    #region "Anulacion de caja" 

                    String sqlanularcaja = "select * from contabilidad.v2_sp_anular_vale(:p_num_transaccion)";
                    
                        PgSqlCommand comanularcaja = new PgSqlCommand(sqlanularcaja, psConnection);
                       comanularcaja.Parameters.Add("p_num_transaccion", PgSqlType.Int).Value = Convert.ToInt32(e.Cell.Row.Cells["numerotransaccion"].Text);
                    
                        // A true result commits the transaction, reloads the data and greys the
                        // clicked row; any result that converts to false rolls it back.
                        if (Convert.ToBoolean(comanularcaja.ExecuteScalar()))
                        {
                            Transaccion.Commit();
                            transaccionConfirmada = true;
                            System.Windows.Forms.MessageBox.Show("Vale anulado exitosamente");
                            this.cmdCargarDatos_Click(this, System.EventArgs.Empty);
                            e.Cell.Row.CellAppearance.BackColor = Color.LightGray;
                        }
                        else
                        {
                            Transaccion.Rollback();
                            MessageBox.Show("¡Ocurrió un error durante la anulación de éste vale!, No se pudo anular el vale", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    

                    // This reload runs after both outcomes, so on success cmdCargarDatos_Click
                    // runs twice.
                    this.cmdCargarDatos_Click(this, System.EventArgs.Empty);

                    #endregion
                    
                }
                catch (Exception error)
                {
                    // transaccionConfirmada keeps the catch from rolling back a transaction that
                    // is already committed, for example when the reload after the commit throws.
                    if (!transaccionConfirmada) Transaccion.Rollback();
                    MessageBox.Show("¡Ocurrió un error durante la anulacoin del vale!, No se anuló el vale" + error.Message + error.Source + error.StackTrace, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion
        }
        #endregion Vales de Caja
        
        /// <summary>
        /// This handler and all the handlers below it have empty bodies, so the events wired to
        /// them do nothing.
        /// </summary>
        private void ultraLabel29_Click(object sender, System.EventArgs e)
        {

        }

        private void ultraLabel21_Click(object sender, EventArgs e)
        {

        }

        private void panel10_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void ultraLabel29_Click_1(object sender, EventArgs e)
        {

        }

        private void ultraTextEditor1_ValueChanged_1(object sender, EventArgs e)
        {

        }

        private void ultraLabel29_Click_2(object sender, EventArgs e)
        {

        }

        private void ultraTextEditor1_ValueChanged_2(object sender, EventArgs e)
        {

        }

        private void ultraLabel2_Click(object sender, EventArgs e)
        {

        }

        private void panel3_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void panel8_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void ultraLabel30_Click(object sender, EventArgs e)
        {

        }

        private void ultraTextEditor2_ValueChanged(object sender, EventArgs e)
        {

        }

        private void ultraLabel1_Click(object sender, EventArgs e)
        {

        }

        private void ultraLabel2_Click_1(object sender, EventArgs e)
        {

        }

        private void ultraLabel3_Click(object sender, EventArgs e)
        {

        }
    }
    //------------------Termina Forma Principal------------------------------------
}
