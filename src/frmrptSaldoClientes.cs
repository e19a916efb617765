/*
 * A Windows Forms screen that loads, filters, colours and prints customer credit balances for the
 * branch's city over a date range. The constructor loads the branch record, whose city code scopes
 * the summary query and the detailed report and whose city name goes into the title. Loading fills
 * the parent table, expanding a parent row fetches that account's movements into the child table,
 * and each fill is followed by a pass that colours balances by sign. The three filter controls
 * each clear every band-0 column filter before adding their own, so only the most recent choice is
 * in force.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Reportes;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmrptSaldoClientes : System.Windows.Forms.Form
    {
        #region Variables y Constructor de la Clase
        
        /// <summary>
        /// Needs an already usable connection; it is kept for every later query and report.
        /// </summary>
        public frmrptSaldoClientes(Devart.Data.PostgreSql.PgSqlConnection pConnection, string pSucursal)
		{
			//
			// Required for Windows Form Designer support
			//            
            InitializeComponent();

            this.psConnection = pConnection;
            sSucursal = new Core.Sucursal(pConnection);
            // Loads the branch record so that its city code and name are available below and in
            // the handlers.
            this.sSucursal.RecuperarRegistro(pSucursal);
            // inicializar los objetos sumario;
            Infragistics.Win.UltraWinGrid.SummarySettings sCargos = grdDetalle.DisplayLayout.Bands[0].Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, grdDetalle.DisplayLayout.Bands[0].Columns["saldoanterior"]);
            sCargos.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            sCargos.DisplayFormat = "{0:#,##0.00}";
            Infragistics.Win.UltraWinGrid.SummarySettings sActual = grdDetalle.DisplayLayout.Bands[0].Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Sum, grdDetalle.DisplayLayout.Bands[0].Columns["saldoactual"]);
            sActual.DisplayFormat = "{0:#,##0.00}";
            sActual.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // Both dates start at today, so an immediate load covers a single day.
            cmbDesde.Value = cmbHasta.Value = System.DateTime.Now;
            // The city name is appended after the designer title, for example "Reporte de Saldos
            // de Clientes de la Ciudad " followed by the city's name.
            this.Text = this.Text + " de la Ciudad " + this.sSucursal.CCiudad.Nombre;  
		}
        #endregion

        #region Variables de la Clase
        private Core.Sucursal sSucursal;    // variable que guarda el objeto de tipo sucursal
        private Devart.Data.PostgreSql.PgSqlConnection psConnection;
        #endregion

        #region Eventos del Formulario

        /// <summary>
        /// Enter in the start date moves focus to the end date, and Enter there moves it to the
        /// load button.
        /// </summary>
        private void cmdDesde_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbHasta.Focus();
            }
        }
        private void cmdCargarDatos_Click(object sender, EventArgs e)
        {
            // The stored function is called with start date, end date and the branch's city code
            // as named parameters.
            Devart.Data.PostgreSql.PgSqlCommand command = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.sp_devuelve_resumen_estado_cuenta_clientes_credito(:desde,:hasta,:codigociudad)", psConnection);
            command.Parameters.Add("desde", Devart.Data.PostgreSql.PgSqlType.Date).Value = this.cmbDesde.Value;
            command.Parameters.Add("hasta", Devart.Data.PostgreSql.PgSqlType.Date).Value = this.cmbHasta.Value;
            command.Parameters.Add("codigociudad", Devart.Data.PostgreSql.PgSqlType.Int).Value = this.sSucursal.CCiudad.CodigoCiudad;

            Devart.Data.PostgreSql.PgSqlDataAdapter adapter = new Devart.Data.PostgreSql.PgSqlDataAdapter(command);
            // Clearing the whole dataset also drops detail rows fetched by earlier expansions, so
            // children are refetched only when rows are expanded again.
            this.dsEstadoCuentaClientesCredito1.Clear();
            try
            {
                adapter.Fill(this.dsEstadoCuentaClientesCredito1.encabezados);
            }
            catch (System.Exception ex)
            {
                // On a failed fill the error is shown and execution continues, so the rows are
                // still painted over whatever was loaded.
                Bodega.AlertasSistema.Error("Error al cargar los datos: " + ex.Message);
            }
            this.PintarFilas();
        }
        /// <summary>
        /// Runs after each load so colours follow the new data: current balance above zero gets the
        /// debtor colour, below zero the creditor colour, zero white; for example 150.00 gets the
        /// debtor colour and -20.00 the creditor colour.
        /// </summary>
        private void PintarFilas()
        {
            foreach (UltraGridRow filaPadre in this.grdDetalle.Rows) // todas las filas
            {
                // si es una fila del grupo principal
                if (filaPadre.Band == this.grdDetalle.DisplayLayout.Bands[0])
                {
                    // The cast needs a non-null decimal in every parent row.
                    if ((decimal)filaPadre.Cells["saldoactual"].Value > 0)
                    { filaPadre.Cells["saldoactual"].Appearance.BackColor = colorSaldoDeudor.Color; }
                    else if ((decimal)filaPadre.Cells["saldoactual"].Value < 0)
                    { filaPadre.Cells["saldoactual"].Appearance.BackColor = colorsaldoAcreedor.Color; }
                    else// No sea nada
                    { filaPadre.Cells["saldoactual"].Appearance.BackColor = System.Drawing.Color.White; }
                    // Rows whose inactivo value is false are drawn dark grey and all others black.
                    if ((bool)filaPadre.Cells["inactivo"].Value==false)
                    {
                        filaPadre.Appearance.ForeColor = System.Drawing.Color.DarkGray;
                    }
                    else
                    {
                        filaPadre.Appearance.ForeColor = System.Drawing.Color.Black;
                    }
                   
                    }
                    
                }
                 
        }

        private void cmbHasta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cmdCargarDatos.Focus();
            }
        }

      

        #endregion

        #region Rutinas
        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Detail rows are fetched lazily, only when a parent-band row is about to expand, using
        /// that row's account code and the current date pickers.
        /// </summary>
        private void grdDetalle_BeforeRowExpanded(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
        {
            if (e.Row.Band == this.grdDetalle.DisplayLayout.Bands[0])
            {
                Devart.Data.PostgreSql.PgSqlCommand command = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.sp_devuelve_detalle_movimientos_cuenta_clientes_credito( :cuentacredito, :fechadesde, :fechahasta)", psConnection);
                command.Parameters.Add("cuentacredito", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = e.Row.Cells["codigocuenta"].Value;
                command.Parameters.Add("fechadesde", Devart.Data.PostgreSql.PgSqlType.Date).Value = this.cmbDesde.Value;
                command.Parameters.Add("fechahasta", Devart.Data.PostgreSql.PgSqlType.Date).Value = this.cmbHasta.Value;
                Devart.Data.PostgreSql.PgSqlDataAdapter adapter = new Devart.Data.PostgreSql.PgSqlDataAdapter(command);

                try
                {
                    // Rows go into the child table, which the grid shows under the parent through
                    // the "encabezados_detallecuenta" band.
                    adapter.Fill(this.dsEstadoCuentaClientesCredito1.detallecuenta);
                }
                catch (Exception ex) {}
                // Repaints the child rows of every parent, not only the one being expanded.
                this.PintarFilasDetalle();
            }
        }
        /// <summary>
        /// Cargos above zero gets the debtor colour, otherwise creditos above zero gets the
        /// creditor colour; the running saldo is coloured by sign like the parent's current
        /// balance. Each cast needs non-null values in all child rows.
        /// </summary>
        private void PintarFilasDetalle()
        {
            foreach (UltraGridRow filaPadre in this.grdDetalle.Rows) // todas las filas
            {
               foreach( UltraGridRow filaHija in filaPadre.ChildBands[0].Rows)
                {
                    if ((decimal)filaHija.Cells["cargos"].Value > 0)
                    { filaHija.Cells["cargos"].Appearance.BackColor = colorSaldoDeudor.Color; }
                    else if ((decimal)filaHija.Cells["creditos"].Value > 0)
                    { filaHija.Cells["creditos"].Appearance.BackColor = colorsaldoAcreedor.Color; }
                    
                    if ((decimal)filaHija.Cells["saldo"].Value > 0)
                    {
                        filaHija.Cells["saldo"].Appearance.BackColor = colorSaldoDeudor.Color;
                    }
                   else if ((decimal)filaHija.Cells["saldo"].Value < 0)
                    {
                        filaHija.Cells["saldo"].Appearance.BackColor = colorsaldoAcreedor.Color;
                    }
                   else {
                        filaHija.Cells["saldo"].Appearance.BackColor = System.Drawing.Color.White;
                    }
               }
            }
        }
        #endregion

        /// <summary>
        /// Resets the data and the filter controls and returns focus to the start date; the
        /// client-status option and the dates are left as they are.
        /// </summary>
        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            this.dsEstadoCuentaClientesCredito1.Clear();
            this.txtFiltro.Value = DBNull.Value;
            this.opFiltro.Value = 0;
            this.opMostrarCuentas.Value = 0;
            this.cmbDesde.Focus();
        }

        /// <summary>
        /// Value 1 keeps accounts whose incobrable is false, value 2 those whose incobrable is
        /// true, and value 0 adds no condition, so all rows show.
        /// </summary>
        private void opMostrarCuentas_ValueChanged(object sender, EventArgs e)
        {
            this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            switch ((int)this.opMostrarCuentas.Value)
            {
                case 1:
                    this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters["incobrable"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Match, false);
                    break;
                
                
                case 2:
                    this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters["incobrable"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Match, true);
                    break;
            }
            
        }

        /// <summary>
        /// Case-insensitive substring search: typing "ana" builds the pattern "*ana*". A DBNull
        /// value concatenates as an empty string, giving "**", which matches every row.
        /// </summary>
        private void txtFiltro_ValueChanged(object sender, EventArgs e)
        {
            this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            switch ((int)this.opFiltro.Value)
            {
                case 0:
                    this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters["codigocuenta"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + this.txtFiltro.Value + "*");
                    break;
                case 1:
                    this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters["nombrecliente"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + this.txtFiltro.Value + "*");
                    break;
            }
        }

        /// <summary>
        /// Uses the active row's account code and only the end date, and opens the report as a
        /// child of this form's MDI parent.
        /// </summary>
        private void cmdImprimirEstadoCuenta_Click(object sender, EventArgs e)
        {
            if (this.grdDetalle.ActiveRow != null)
            {
                frmReporteador forma = new frmReporteador(new rptEstadoCuentaCliente(this.psConnection, this.sSucursal.NumSucursal, this.grdDetalle.ActiveRow.Cells["codigocuenta"].Value.ToString(), (System.DateTime)this.cmbHasta.Value));
                forma.MdiParent = this.MdiParent; forma.Show();
            }
            else
                Bodega.AlertasSistema.Exclamation("¡Debe seleccionar una fila!");
        }

        /// <summary>
        /// Like the statement print, but passes both dates so the report covers the selected range.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            if (this.grdDetalle.ActiveRow != null)
            {
                frmReporteador forma = new frmReporteador(new rptMovimientosCuentaCliente(this.psConnection, this.sSucursal.NumSucursal, this.grdDetalle.ActiveRow.Cells["codigocuenta"].Value.ToString(), (System.DateTime)this.cmbDesde.Value,(System.DateTime)this.cmbHasta.Value));
                forma.MdiParent = this.MdiParent; forma.Show();
            }
            else
                Bodega.AlertasSistema.Exclamation("¡Debe seleccionar una fila!");
        }

        /// <summary>
        /// Value 1 keeps rows whose inactivo is true and value 2 rows whose inactivo is false, the
        /// same values that control the grey colouring.
        /// </summary>
        private void opMostrarClientes_ValueChanged(object sender, EventArgs e)
        {
            this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            switch ((int)this.opMostrarClientes.Value)
            {
                case 1:
                    this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters["inactivo"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Match, true);
                    break;


                case 2:
                   this.grdDetalle.DisplayLayout.Bands[0].ColumnFilters["inactivo"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Match, false);
                    break;
            }
        }

        /// <summary>
        /// Needs no selected row; it covers the whole city for the chosen range and passes the
        /// fixed argument 1 to the report.
        /// </summary>
        private void cmdImprimirReporteDetallado_Click(object sender, EventArgs e)
        {
            frmReporteador forma = new frmReporteador(new CuentasxCobrar.rptReporteDetalladoSaldosCXC(this.psConnection, (DateTime)this.cmbDesde.Value, (DateTime)this.cmbHasta.Value, 1, this.sSucursal.CCiudad.CodigoCiudad));
            forma.MdiParent = this.MdiParent; forma.Show();
        }
    }
}
