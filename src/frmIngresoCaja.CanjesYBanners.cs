/*
 * Handles the cashier screen's commission selection, loyalty redemption release and printing,
 * cheque lookup, pending-invoice cell buttons and the polling of documents waiting to be printed.
 * Redemptions are loaded from CargarCanjesPendientes into the canjespendientes table.
 * cmdEfectuarCanje_Click releases them in one database transaction and prints them only after that
 * commit. A background worker polls pending-print counts every 30 seconds on its own connection
 * and stores them in the Tag of ControladorPintadoBotonesDocumentosPendientes, and a second worker
 * reads that Tag to blink the matching buttons. The click handlers of those buttons print the
 * listed documents and zero their slot in that shared list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Data.Common;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Galnelin.CuentasxCobrar.Clases.UI;
using Galnelin.Core.Reportes.UI.DocumentosCanceladosPorUsuario;
using GrapeCity.ActiveReports.Export.Xml.Section;
using Core;
using Galnelin.QrCodigo;
using Galnelin.CuentasxCobrar.Clases;
using System.Configuration;
using System.Threading;
using Galnelin.Bodega.IngresoAbonos.Clases;
using Galnelin.Bodega.V2.Seguridad.Clases.DataAccess;
using Galnelin.Core.Vendedor.Controles.Reportes.Reporte_Porcentaje_por_Recibo;
using Galnelin.Core.Clases.DataAccess;
using Devart.Data.PostgreSql;
using Galnelin.Bodega.V2.Facturacion.Clases;
using Galnelin.Bodega.UI;
using Core.Clases.CajaDialogo;
using Galnelin.Bodega.V2.CuentasxCobrar.Clases;
using Galnelin.Core.Clases;
using System.Drawing.Printing;
using Miniprint = GrapeCity.ActiveReports.PrintExtension;
using Galnelin.Core.Vendedor.Controles.Reportes.ReporteDineroColectado;
using Galnelin.Core.Lealtad.CanjePremios.Reporte;
using Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago;
using System.Net.NetworkInformation;
using Galnelin.Core.DataAccess;
using Core.Clases;
using Infragistics.Win.UltraWinDataSource;
using Galnelin.CuentasxCobrar.Clases.RoundoffCorporativo;
using Galnelin.Bodega.V2.Matricula.DataAccess;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmIngresoCaja : System.Windows.Forms.Form
    {
        /// <summary>
        /// Marks or unmarks every commission row whose back color is LightBlue or White; rows
        /// painted any other color keep both their color and their confirmar value. After marking,
        /// the count and total are rebuilt over all rows, so a confirmed row of another color is
        /// counted too. Example: confirmed commissions of 100.00, 250.50 and 49.50 give
        /// conta_comisiones 3 and txtTotalComision "400.00".
        /// </summary>
        private void chkTodas_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTodas.CheckState == CheckState.Checked)
            {
                foreach (var row in gr_detalles_comisiones_mecanicos.Rows)
                {
                    if(row.CellAppearance.BackColor == System.Drawing.Color.LightBlue || row.CellAppearance.BackColor == System.Drawing.Color.White)
                    {
                        row.CellAppearance.BackColor = System.Drawing.Color.LightBlue;
                        row.Cells["confirmar"].Value = true;
                    }
                }
                chkTodas.Text = "Desmarcar Todas";
                // Both counters are form fields; they are zeroed here so the loop below rebuilds
                // them instead of adding to earlier values.
                conta_comisiones = 0;
                total = 0;

                // Recalcular los valores después de marcar todas las comisiones
                foreach (var row in gr_detalles_comisiones_mecanicos.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["confirmar"].Text))
                    {
                        conta_comisiones += 1;
                        total += Convert.ToDecimal(row.Cells["comision"].Text);
                        // The label and total are rewritten for every confirmed row, so the last
                        // one leaves the final values; if no row ends up confirmed, neither is
                        // touched and they keep what they showed before.
                        lblnumcomisiones2.Text = "Seleccionó " + conta_comisiones + " Comisiones que Suman un Total de Lps.: ";
                        // With exactly one confirmed row, the plural text just set is replaced by
                        // the singular wording.
                        if (conta_comisiones == 1)
                        {
                            lblnumcomisiones2.Text = "Seleccionó una Comisión que Suma un Total de Lps: ";

                        }
                        // The #,##0.00 format groups thousands and keeps two decimals, e.g. 1234.5
                        // shows as 1,234.50.
                        txtTotalComision.Text = string.Format("{0:#,##0.00}", Convert.ToDecimal(total));
                        txtTotalComision.Visible = true;
                    }
                }
            }
            if (chkTodas.CheckState == CheckState.Unchecked)
            {
                // Only LightBlue or White rows are cleared here; rows in other colors keep their
                // confirmar value while the counters below are zeroed.
                foreach (var row in gr_detalles_comisiones_mecanicos.Rows)
                {
                    if (row.CellAppearance.BackColor == System.Drawing.Color.LightBlue || row.CellAppearance.BackColor == System.Drawing.Color.White)
                    {
                        row.CellAppearance.BackColor = System.Drawing.Color.White;
                        row.Cells["confirmar"].Value = false;
                    }
                }

                chkTodas.Text = "Marcar Todas";
                conta_comisiones = 0;
                total = 0;
                lblnumcomisiones2.Text = "No se ha seleccionado ninguna comisión";
                txtTotalComision.Visible = false;
                txtTotalComision.Text = "";

            }
        }
        /// <summary>
        /// Resets the redemption panel before a card is read: the six customer fields are blanked
        /// and the pending table emptied, so the previous customer's data does not remain when
        /// LeerTarjetaLealtadCanje runs.
        /// </summary>
        private void cmdCanjeNuevo_Click(object sender, EventArgs e)
        {
            txtCanjeNombre.Text = "";
            txtCanjeIdentidad.Text = "";
            txtCanjeEmpresa.Text = "";
            txtCanjeOcupacion.Text = "";
            txtCanjeTelefono.Text = "";
            txtCanjeCorreo.Text = "";
            dsCanjeCaja1.canjespendientes.Clear();
            LeerTarjetaLealtadCanje();
        }

        /// <summary>
        /// Loads one loyalty client's pending redemptions from the
        /// lealtad_premios.dt_canjes_pendientes function. Fill appends to canjespendientes, so the
        /// table has to be cleared before the call; cmdCanjeNuevo_Click and cmdEfectuarCanje_Click
        /// both clear it. A failure is shown in a message box and not rethrown, so the caller
        /// carries on with whatever rows the table holds.
        /// </summary>
        private void CargarCanjesPendientes(int ClienteLealtadId)
        {
            try
            {
                PgSqlCommand cmd = new PgSqlCommand("select * from lealtad_premios.dt_canjes_pendientes(:p_cliente_id);", psConnection);
                // The client id is bound as a typed Int parameter rather than concatenated into
                // the SQL text.
                cmd.Parameters.Add("p_cliente_id", PgSqlType.Int).Value = ClienteLealtadId;
                PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
                da.Fill(dsCanjeCaja1.canjespendientes);
            }
            catch (Exception ex)
            {
                MessageBox.Show("¡No se Pudieron Cargar los Canjes Pendientes!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Colors the row from the text of its seleccionar cell: light blue when it reads true,
        /// white otherwise. Convert.ToBoolean throws if that text is not a boolean string.
        /// </summary>
        private void ultraGrid1_CellChange(object sender, CellEventArgs e)
        {
            if(Convert.ToBoolean(e.Cell.Row.Cells["seleccionar"].Text))
            {
                e.Cell.Row.CellAppearance.BackColor = System.Drawing.Color.LightBlue;
            }
            else
            {
                e.Cell.Row.CellAppearance.BackColor = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Releases every checked redemption in grCanjesPendientes inside one transaction and
        /// prints vouchers only after the commit. If any call throws, tran is rolled back, the
        /// error is shown and nothing is printed or cleared. If rows are present but none is
        /// checked, the commit runs with no calls and the success message still appears.
        /// </summary>
        private void cmdEfectuarCanje_Click(object sender, EventArgs e)
        {
            // Only an empty grid is refused here; whether any row is checked is not tested.
            if (grCanjesPendientes.Rows.Count < 1)
            {
                MessageBox.Show("¡No hay ninguna Promoción de Mercadeo!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool isSuccess = false;
            PgSqlTransaction tran = psConnection.BeginTransaction();
            try
            {
                foreach (var item in grCanjesPendientes.Rows)
                {
                    if (Convert.ToBoolean(item.Cells["seleccionar"].Value))
                    {
                        PgSqlCommand insert = new PgSqlCommand("select * from lealtad_premios.sp_liberar_canje_desde_caja(:pcajaid,:pcajeroid,:pcanje_id);", psConnection);
                        insert.Parameters.Add("pcajaid", PgSqlType.VarChar).Value = cajaid;
                        insert.Parameters.Add("pcajeroid", PgSqlType.VarChar).Value = cajeroid;
                        // canjeid identifies the redemption for the release function; the same
                        // value is passed again to the voucher report below.
                        insert.Parameters.Add("pcanje_id", PgSqlType.Int).Value = Convert.ToInt32(item.Cells["canjeid"].Value);
                        insert.ExecuteScalar();
                    }
                }
                // The commit follows the whole loop, so all releases are committed together.
                tran.Commit();
                MessageBox.Show("¡Promocion(es) Mercadeo con Exito!");
                isSuccess = true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                MessageBox.Show("¡No se pudo Liberar la Promoción de Mercadeo!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Printing runs only after a successful commit, so a voucher is never printed for a
            // release that was rolled back.
            if (isSuccess)
            {
                foreach (var item in grCanjesPendientes.Rows)
                {
                    if (Convert.ToBoolean(item.Cells["seleccionar"].Value))
                    {
                        // Each report is built from the row's client and redemption ids together
                        // with the form's sSucursal, cajaid and cajeroid.
                        var report = new frmReporteCanjePremio(psConnection, sSucursal, cajaid, cajeroid, Convert.ToInt32(item.Cells["clienteid"].Value), Convert.ToInt32(item.Cells["canjeid"].Value));

                        report.Run();

                        // The thermal printer name comes from the impresora_termica_caja
                        // appSettings key, and two collated copies are sent per redemption.
                        report.Document.Printer.PrinterName
                                              = ConfigurationSettings.AppSettings["impresora_termica_caja"];
                        report.Document.Printer.PrinterSettings.Collate = true;
                        report.Document.Printer.PrinterSettings.Copies = 2;

                        GrapeCity.ActiveReports.PrintExtension.Print(report.Document, false, false);
                        // ObtenerDelayMS supplies the pause between print jobs; the sleep blocks
                        // the UI thread while it waits.
                        Thread.Sleep(ObtenerDelayMS());
                    }
                }
                // Fields are cleared only on success; after a failure they stay filled for another
                // attempt.
                txtCanjeNombre.Text = "";
                txtCanjeIdentidad.Text = "";
                txtCanjeEmpresa.Text = "";
                txtCanjeOcupacion.Text = "";
                txtCanjeTelefono.Text = "";
                txtCanjeCorreo.Text = "";
                dsCanjeCaja1.canjespendientes.Clear();
            }
        }
        /// <summary>
        /// Opens the reprint dialog modally with the same connection, branch, cash register and
        /// cashier ids.
        /// </summary>
        private void cmdReimprimirCanje_Click(object sender, EventArgs e)
        {
            frmReimprimirCanje f = new frmReimprimirCanje(psConnection, sSucursal, cajaid, cajeroid);
            f.ShowDialog();
        }

        /// <summary>
        /// Rebuilds ListaDeBannerActivosConClientes with one BannerClientes per banner id in
        /// facturas_banners, in ascending id order. ListaBannerAplicarACliente is emptied here but
        /// not filled. Ids are read through pConnection, while each BannerClientes is given the
        /// form's psConnection. There is no try/catch, so database errors reach the caller.
        /// </summary>
        private void CargarListaClientesBanners(PgSqlConnection pConnection)
        {
            ListaDeBannerActivosConClientes.Clear();
            ListaBannerAplicarACliente.Clear();
            PgSqlCommand cmdBannersActivos = new PgSqlCommand(@"SELECT id_banner
                           FROM public.facturas_banners
                           order by id_banner asc;", pConnection);

            // The banner ids are read and the reader closed before any client list is loaded, so
            // the connection is free for the later commands.
            PgSqlDataReader drBannersActivos = cmdBannersActivos.ExecuteReader();
            ArrayList listaIdBanners = new ArrayList();
            while (drBannersActivos.Read())
            {
                listaIdBanners.Add(drBannersActivos.GetInt32(0));
            }
            drBannersActivos.Close();

            foreach (int idBanner in listaIdBanners)
            {
                var BClientes = new Bodega.V2.Facturacion.Clases.BannerClientes(psConnection);
                // Banners for which CargarListaClientesBanner returns false are left out of the
                // list.
                if(BClientes.CargarListaClientesBanner(idBanner))
                {
                    ListaDeBannerActivosConClientes.Add(BClientes);
                }
            }
        }

        /// <summary>
        /// Lists the cheques received at this cash register for the date picked in
        /// dtFechaConsultaCheques. The table is cleared just before filling so results replace the
        /// previous query; if Fill throws, CajaDialogo.Error reports it and the table has already
        /// been cleared.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_consulta_cheques_recibidos (:p_caja_id, :p_fecha_cobro_cheque);", psConnection);
                cmd.Parameters.Add("p_caja_id", PgSqlType.VarChar).Value = cajaid;
                cmd.Parameters.Add("p_fecha_cobro_cheque", PgSqlType.Date).Value = dtFechaConsultaCheques.Value;

                dsConsultaCheques1.cheques.Clear();

                PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);

                da.Fill(dsConsultaCheques1.cheques);

            }
            catch (Exception ex)
            {
                CajaDialogo.Error("No se pudo cargar el detalle de cheques recibidos!", ex);
            }

        }

        /// <summary>
        /// Dispatches cell-button clicks by column key. numerofactura starts payment of the row,
        /// cliente shows the invoice's seller, and Adjunto opens the review dialog. Any other key
        /// does nothing.
        /// </summary>
        private void grFacturasPendientes_ClickCellButton(object sender, CellEventArgs e)
        {
            var columnkey = e.Cell.Column.Key;
            switch (columnkey)
            {
                case "numerofactura":
                    // A missing or empty permite_cobrar_pago counts as permitted: the cell is set
                    // to true, so only an explicit false blocks payment.
                    if (e.Cell.Row.Cells["permite_cobrar_pago"].Value == null || e.Cell.Row.Cells["permite_cobrar_pago"].Value.ToString() == "")
                    {
                        e.Cell.Row.Cells["permite_cobrar_pago"].Value = true;
                    }
                    if (Convert.ToBoolean(e.Cell.Row.Cells["permite_cobrar_pago"].Value) == true)
                    {
                        PagarDocumentoFilaActiva();
                    }
                    else
                    {
                        // CajaDialogo is tried first; if it throws, a plain MessageBox shows the
                        // same text. The cliente case below follows the same pattern.
                        try
                        {
                            CajaDialogo.Information(("EL PAGO DE LA FACTURA AUN NO HA SIDO VALIDADO POR CONTABILIDAD."));
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("EL PAGO DE LA FACTURA AUN NO HA SIDO VALIDADO POR CONTABILIDAD.", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;

                case "cliente":
                    // Seller details are looked up only for rows with tipo 1 or 2; ToString is
                    // called on the tipo value, so that cell must not be null.
                    if (e.Cell.Row.Cells["tipo"].Value.ToString() == "1" || e.Cell.Row.Cells["tipo"].Value.ToString() == "2")
                    {
                        Core.Factura f = new Core.Factura(ref psConnection);
                        // RecuperarRegistro loads the invoice by the row's number; if
                        // Vendedor_Datos stays null, nothing is shown.
                        f.RecuperarRegistro(e.Cell.Row.Cells["numerofactura"].Value.ToString());
                        if (f.Vendedor_Datos != null)
                        {
                            try
                            {
                                CajaDialogo.Information(("Vendedor: " + f.Vendedor_Datos.Nombre +
                                                "\nFactura: " + f.NumeroFactura));
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Vendedor: " + f.Vendedor_Datos.Nombre +
                                                "\nFactura: " + f.NumeroFactura, "INFO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    break;
                case "Adjunto":
                    // Only rows with id_forma_pago 7 or 8 open the review dialog; the click does
                    // nothing for other values.
                    if (e.Cell.Row.Cells["id_forma_pago"].Value.ToString() == "8" || e.Cell.Row.Cells["id_forma_pago"].Value.ToString() == "7")
                    {
                        frmRevisionDepositoBotonPago nRevision = new FormaPagoDepositoBotonPago.frmRevisionDepositoBotonPago();
                        nRevision.ConstruirControl(psConnection, e.Cell.Row.Cells["numerofactura"].Value.ToString(), sSucursal, UserLoginNew.CodigoEmpleado, true, false);
                        nRevision.ShowDialog();
                    }
                    break;
            }
        }

        /// <summary>
        /// Refreshes the main grid first and then the proforma vouchers.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            CargarGrid();
            cargar_vales_proforma();
        }

        /// <summary>
        /// Opens the petty-cash voucher form modelessly as a child of this form's MDI parent,
        /// passing it the same connection object and logged-in user.
        /// </summary>
        private void ultraButton3_Click_1(object sender, EventArgs e)
        {
            frmIngresoValeEfectivoCajaChica newValeEfectivo = new frmIngresoValeEfectivoCajaChica(psConnection, UserLoginNew, sSucursal);
            newValeEfectivo.MdiParent = this.MdiParent;
            newValeEfectivo.Show();
        }

        /// <summary>
        /// Sets opGridSeleccionado to 2 and shows cmdMarcarParaAnular only when the active row's
        /// parent row has tipo 1 or 2. Any failure reading that value gives tipo 0: no active row,
        /// a top-level row with no parent, or non-numeric text. With no active row, the button's
        /// visibility is left unchanged.
        /// </summary>
        private void grDocumentosCancelados_Click(object sender, EventArgs e)
        {
            opGridSeleccionado.Value = 2;
            int tipo;


            try
            {
                tipo = Convert.ToInt32(grDocumentosCancelados.ActiveRow.ParentRow.Cells["tipo"].Text);
            }
            catch
            {
                tipo = 0;
            }
            if (grDocumentosCancelados.ActiveRow != null)
            {
                if (tipo == 1 || tipo == 2)
                {
                    cmdMarcarParaAnular.Visible = true;
                }
                else
                {
                    cmdMarcarParaAnular.Visible = false;
                }

            }


        }

        /// <summary>
        /// Hides the settlement-date label and picker for TiposDeVale.Taller and shows them for
        /// every other type; the cast assumes the combo value is a TiposDeVale.
        /// </summary>
        private void cbxTipoVale_ValueChanged(object sender, EventArgs e)
        {
            if ((TiposDeVale)(cbxTipoVale.Value) == TiposDeVale.Taller)
            {
                lblFechaLiquidacion.Visible = cmbFechaLiquidacion.Visible = false;
            }
            else
            {
                lblFechaLiquidacion.Visible = cmbFechaLiquidacion.Visible = true;
            }
        }

        /// <summary>
        /// Enter moves focus to match the fields on show: Taller goes straight to cmbNumeroCuenta,
        /// other types go to cmbFechadePosteo. Other keys do nothing.
        /// </summary>
        private void cbxTipoVale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if ((TiposDeVale)(cbxTipoVale.Value) == TiposDeVale.Taller)
                {
                    cmbNumeroCuenta.Focus();
                }
                else
                {
                    cmbFechadePosteo.Focus();
                }
            }
        }

        /// <summary>
        /// Polls this branch's pending-print counts every 30 seconds until the form is disposed,
        /// using its own connection rather than psConnection. Each pass resets the captions, stops
        /// the blink controller, then reads six counts; each positive count relabels its button and
        /// plays a beep. When any count is positive, five of them go into the controller's Tag and
        /// bkgwInteraccion is restarted to blink the buttons. Polling pauses while
        /// AtendiendoCLiente is true.
        /// </summary>
        private void bkgwPendientesImprimir_DoWork(object sender, DoWorkEventArgs e)
        {
            #region Consulta los pendientes de impresion
            PgSqlConnection psOtraConexion = new PgSqlConnection(psConnection.ConnectionString);
            // The password is assigned along with the connection string so the second connection
            // logs in with the same credentials.
            psOtraConexion.Password = psConnection.Password;

            string sqlSelect = @"select facturas_domicilio, 
                                  facturas_credito, 
                                  cambiosdevoluciones ,
                                  facturas_taller,
                                  notascredito,
                                    count_vales_taller
                           from sp_devuelve_documento_pendiente_imprimir ( :sucursal)";

            // These counters live outside the loop, so if the function returns no row they keep
            // the previous pass's values; only v_count_vales_taller is reset on each pass.
            int i_cant_domicilios = 0;
            int i_cant_creditos = 0;
            int i_cant_cambiosdevoluciones = 0;
            int i_cant_tallerfacturas = 0;
            int i_cant_notasCredito = 0;
            try
            {
                psOtraConexion.Open();
                while (!this.IsDisposed)
                {
                    if (AtendiendoCLiente == false)
                    {
                        // The second connection is reopened on the next pass if it was closed.
                        if (psOtraConexion.State != ConnectionState.Open)
                        {
                            psOtraConexion.Open();
                        }

                        //TURN OFF THE BACK COLOR OF THE BUTTONS
                        cmdDomicilio.BackColor = cmdCredito.BackColor = cmdCambioDevolucion.BackColor = cmdTaller.BackColor = cmdNotasCredito.BackColor = this.BackColor;

                        cmdCredito.Text = "Crédito(0)";
                        cmdCambioDevolucion.Text = "C/D(0)";
                        cmdDomicilio.Text = "Domicilio(0)";
                        cmdNotasCredito.Text = "N/C (0)";
                        cmdTaller.Text = "TALLER(0)";
                        cmdValesTaller.Text = "Vales Taller(0)";
                        v_count_vales_taller = 0;
                        // Stopping the controller and nulling its Tag also ends a running
                        // bkgwInteraccion loop once its current sleep finishes, because that loop
                        // requires a non-null Tag.
                        ControladorPintadoBotonesDocumentosPendientes.Stop();
                        ControladorPintadoBotonesDocumentosPendientes.Tag = null;

                        PgSqlCommand cmdConsulta = new PgSqlCommand(sqlSelect, psOtraConexion);
                        cmdConsulta.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                        PgSqlDataReader drConsulta = cmdConsulta.ExecuteReader();

                        if (drConsulta.Read())
                        {
                            i_cant_domicilios = drConsulta.GetInt32(0);
                            i_cant_creditos = drConsulta.GetInt32(1);
                            i_cant_cambiosdevoluciones = drConsulta.GetInt32(2);
                            i_cant_tallerfacturas = drConsulta.GetInt32(3);
                            i_cant_notasCredito = drConsulta.GetInt32(4);
                            // The sixth count is read by column name into the field
                            // v_count_vales_taller, which bkgwInteraccion reads directly instead
                            // of taking it from the Tag list.
                            v_count_vales_taller = drConsulta.GetInt32("count_vales_taller");
                        }
                        drConsulta.Close();



                        // PintarBoton records whether any count is positive. A beep plays once per
                        // positive count, so a pass can beep up to six times.
                        var PintarBoton = false;
                        //PINTO DOCUMENTOS PENDIENTES CASO VALES
                        if (v_count_vales_taller > 0)
                        {
                            cmdValesTaller.Text = "Vales Taller(" + v_count_vales_taller + ")";
                            System.Media.SoundPlayer music_boot = new System.Media.SoundPlayer(Galnelin.CuentasxCobrar.Properties.Resources.beep);
                            music_boot.Play();
                            PintarBoton = true;
                        }
                        //PINTO DOCUMENTOS PENDIENTES CASO DOMICILIO
                        if (i_cant_domicilios > 0)
                        {
                            cmdDomicilio.Text = "Dom.(" + i_cant_domicilios + ")";
                            System.Media.SoundPlayer music_boot = new System.Media.SoundPlayer(Galnelin.CuentasxCobrar.Properties.Resources.beep);
                            music_boot.Play();
                            PintarBoton = true;
                        }
                        //PINTO DOCUMENTOS PENDIENTES CASO CREDITO
                        if (i_cant_creditos > 0)
                        {
                            cmdCredito.Text = "Crédito(" + i_cant_creditos + ")";
                            System.Media.SoundPlayer music_boot = new System.Media.SoundPlayer(Galnelin.CuentasxCobrar.Properties.Resources.beep);
                            music_boot.Play();
                            PintarBoton = true;
                        }
                        //PINTO DOCUMENTOS PENDIENTES CASO CAMBIO O DEVOLUCION
                        if (i_cant_cambiosdevoluciones > 0)
                        {
                            cmdCambioDevolucion.Text = "C/D(" + i_cant_cambiosdevoluciones + ")";
                            System.Media.SoundPlayer music_boot = new System.Media.SoundPlayer(Galnelin.CuentasxCobrar.Properties.Resources.beep);
                            music_boot.Play();
                            PintarBoton = true;
                        }
                        //PINTO DOCUMENTOS PENDIENTES CASO TALLER
                        if (i_cant_tallerfacturas > 0)
                        {
                            cmdTaller.Text = "Taller(" + i_cant_tallerfacturas + ")";
                            System.Media.SoundPlayer music_boot = new System.Media.SoundPlayer(Galnelin.CuentasxCobrar.Properties.Resources.beep);
                            music_boot.Play();
                            PintarBoton = true;
                        }
                        if (i_cant_notasCredito > 0)
                        {
                            cmdNotasCredito.Text = "N/C(" + i_cant_notasCredito + ")";
                            System.Media.SoundPlayer music_boot = new System.Media.SoundPlayer(Galnelin.CuentasxCobrar.Properties.Resources.beep);
                            music_boot.Play();
                            PintarBoton = true;
                        }

                        //SE PINTAN LOS BOTONES QUE TENGAN PENDIENTES
                        if (PintarBoton)
                        {
                            // The list order is fixed: 0 domicilio, 1 crédito, 2
                            // cambio/devolución, 3 taller, 4 notas de crédito. bkgwInteraccion
                            // reads these indexes, and the click handlers zero 0, 1 and 2 after
                            // printing. Example: counts 2, 0, 1, 0, 0 make only the Domicilio and
                            // C/D buttons blink.
                            ArrayList lista_tag = new ArrayList();
                            lista_tag.Add(i_cant_domicilios);
                            lista_tag.Add(i_cant_creditos);
                            lista_tag.Add(i_cant_cambiosdevoluciones);
                            lista_tag.Add(i_cant_tallerfacturas);
                            lista_tag.Add(i_cant_notasCredito);

                            ControladorPintadoBotonesDocumentosPendientes.Tag = null;
                            ControladorPintadoBotonesDocumentosPendientes.Tag = lista_tag;

                            //apagando los feed back color de los botones
                            cmdDomicilio.Tag = null;
                            // As with cmdDomicilio above, each button's Tag is nulled so its click
                            // handler, which needs a non-null Tag, does nothing until
                            // bkgwInteraccion tags the button with its count again.
                            cmdCredito.Tag = null;
                            cmdCambioDevolucion.Tag = null;
                            cmdTaller.Tag = null;
                            cmdNotasCredito.Tag = null;

                            // The running blink worker is asked to cancel, and the loop spins
                            // until it has stopped before starting it again with the new Tag. The
                            // old worker checks CancellationPending only after its 3-second sleep,
                            // so this spin can last about that long; if no worker is running, it
                            // starts at once.
                            bkgwInteraccion.WorkerSupportsCancellation = true;
                            bkgwInteraccion.CancelAsync();
                            do
                            {
                                if (bkgwInteraccion.IsBusy == false)
                                {
                                    //lanza un proceso de background para cambiar los botones de color
                                    bkgwInteraccion.RunWorkerAsync();
                                    break;
                                }
                            } while (true);
                        }
                    }

                    // The sleep runs on every pass, including passes skipped while a customer is
                    // being served.
                    Thread.Sleep(30000);
                }
                // These lines are reached only once the form is disposed. An exception leaves the
                // loop for the warning below, which ends this worker's run.
                psOtraConexion.Close();
                psOtraConexion.Dispose();
            }
            catch (Exception ex)
            {
                CajaDialogo.Warning("Error en conexión Revisa documento pendientes de imprimir." + ex.Message);
            }
            #endregion
        }

        /// <summary>
        /// Blinks each button that has pending documents by swapping its back color every 3 seconds
        /// between the form's color and the button's highlight. It also stores each positive count
        /// in that button's Tag, which enables the button's click handler. The vales count comes
        /// from v_count_vales_taller rather than from the list.
        /// </summary>
        private void bkgwInteraccion_DoWork(object sender, DoWorkEventArgs e)
        {
            //TURN OFF THE BACK COLOR OF THE BUTTONS
            cmdDomicilio.BackColor = cmdCredito.BackColor = cmdCambioDevolucion.BackColor = this.BackColor;

            // Only Domicilio, Crédito and C/D are reset before the loop; Taller, N/C and Vales
            // Taller keep their current color until toggled. The loop runs while the controller
            // Tag holds a list, the form is alive and no cancellation is pending.
            while (ControladorPintadoBotonesDocumentosPendientes.Tag != null && !this.IsDisposed && !bkgwInteraccion.CancellationPending)
            {
                if (AtendiendoCLiente == false)
                {
                    // The list is read again on every pass, so an entry zeroed by a click handler
                    // stops that button toggling from the next pass. The casts assume the Tag
                    // still holds the five-int ArrayList built by the polling worker.
                    ArrayList lista_tip = (ArrayList)ControladorPintadoBotonesDocumentosPendientes.Tag;
                    int i_domicilios = (int)lista_tip[0];
                    int i_creditos = (int)lista_tip[1];
                    int i_cambiosdevoluciones = (int)lista_tip[2];
                    int i_tallerfacturas = (int)lista_tip[3];
                    int i_notascredito = (int)lista_tip[4];

                    if (i_domicilios > 0)
                    {
                        cmdDomicilio.Tag = i_domicilios;
                        // Comparing with this.BackColor drives the toggle: a button at the form
                        // color takes its highlight, otherwise it goes back. Highlights are
                        // OrangeRed for Domicilio and Vales Taller, Yellow for Crédito, LightGreen
                        // for Taller, Green for C/D and DarkCyan for N/C.
                        if (cmdDomicilio.BackColor == this.BackColor)
                            cmdDomicilio.BackColor = Color.OrangeRed;
                        else
                            cmdDomicilio.BackColor = this.BackColor;
                    }
                    if (v_count_vales_taller > 0)
                    {
                        cmdValesTaller.Tag = v_count_vales_taller;
                        if (cmdValesTaller.BackColor == this.BackColor)
                            cmdValesTaller.BackColor = Color.OrangeRed;
                        else
                            cmdValesTaller.BackColor = this.BackColor;
                    }
                    if (i_creditos > 0)
                    {
                        cmdCredito.Tag = i_creditos;
                        if (cmdCredito.BackColor == this.BackColor)
                            cmdCredito.BackColor = Color.Yellow;
                        else
                            cmdCredito.BackColor = this.BackColor;
                    }
                    if (i_tallerfacturas > 0)
                    {
                        cmdTaller.Tag = i_tallerfacturas;
                        if (cmdTaller.BackColor == this.BackColor)
                            cmdTaller.BackColor = Color.LightGreen;
                        else
                            cmdTaller.BackColor = this.BackColor;
                    }
                    if (i_cambiosdevoluciones > 0)
                    {
                        cmdCambioDevolucion.Tag = i_cambiosdevoluciones;
                        if (cmdCambioDevolucion.BackColor == this.BackColor)
                            cmdCambioDevolucion.BackColor = Color.Green;
                        else
                            cmdCambioDevolucion.BackColor = this.BackColor;
                    }
                    if (i_notascredito > 0)
                    {
                        cmdNotasCredito.Tag = i_notascredito;
                        if (cmdNotasCredito.BackColor == this.BackColor)
                            cmdNotasCredito.BackColor = Color.DarkCyan;
                        else
                            cmdNotasCredito.BackColor = this.BackColor;
                    }
                }
                // The sleep sits outside the AtendiendoCLiente check, so the loop keeps waking
                // every 3 seconds while paused.
                System.Threading.Thread.Sleep(3000);
            }
        }

        /// <summary>
        /// Returns, as text, the value ft_devuelve_cambiodevolucion_from_notacredito gives for a
        /// credit note number. Any exception yields null, including the case where the function
        /// returns no row: ExecuteScalar then gives null and ToString throws. A database NULL comes
        /// back as an empty string.
        /// </summary>
        private string recuperarcambioDevolucion(string notacredito)
        {
            string cambiodevoluciones;
            string sqlSelect2 = @"SELECT * FROM public.ft_devuelve_cambiodevolucion_from_notacredito(    :p_nota_credito)";
            try
            {
                PgSqlCommand cmdConsulta2 = new PgSqlCommand(sqlSelect2, psConnection);
                cmdConsulta2.Parameters.Add("p_nota_credito", PgSqlType.VarChar).Value = notacredito;
                cambiodevoluciones = cmdConsulta2.ExecuteScalar().ToString();



            }
            catch (Exception) { return null; }

            return cambiodevoluciones;
        }

        /// <summary>
        /// Prints every pending document of type FACTURAS_DOMICILIO for this branch and stops its
        /// blinking. Because of the Tag guard, the button does nothing until bkgwInteraccion has
        /// tagged it. The poll calls the one-argument form of
        /// sp_devuelve_documento_pendiente_imprimir; this handler also passes the type, sent as the
        /// enum member name.
        /// </summary>
        private void cmdDomicilio_Click(object sender, EventArgs e)
        {
            if (cmdDomicilio.Tag != null)
            {
                TIPO_DOCUMENTO_ALARMA tipoDocumentoAlarma = TIPO_DOCUMENTO_ALARMA.FACTURAS_DOMICILIO;
                // psConnection is opened if it is closed, because this handler runs its query on
                // it directly.
                if (psConnection.State != ConnectionState.Open)
                {
                    psConnection.Open();
                }

                PgSqlCommand ConsultaDomicilios = new PgSqlCommand("select * from public.sp_devuelve_documento_pendiente_imprimir ( :sucursal, :tipodocumento )", psConnection);
                ConsultaDomicilios.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                ConsultaDomicilios.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = tipoDocumentoAlarma.ToString();

                ArrayList listaFacturasDomicilio = new ArrayList();
                // All numbers are read and the reader is closed before printing starts, so no
                // reader is open on the connection while ImprimirDocumento runs.
                PgSqlDataReader drConsulta = ConsultaDomicilios.ExecuteReader();
                while (drConsulta.Read())
                {
                    listaFacturasDomicilio.Add(drConsulta.GetString(0));
                }
                drConsulta.Close();

                // The delay is read once and reused between jobs, so the loop blocks the UI thread
                // for about count × delay; for example, 4 invoices at 2000 ms hold it for 8
                // seconds.
                var v_time_delay_milliseconds_impresion = ObtenerDelayMS();
                foreach (string recibo in listaFacturasDomicilio)
                {
                    ImprimirDocumento(recibo, tipoDocumentoAlarma);
                    System.Threading.Thread.Sleep(v_time_delay_milliseconds_impresion);
                }
                // Zeroing slot 0 stops bkgwInteraccion toggling this button, and its color is
                // reset right after, even if the list is null. The button's own Tag stays set, so
                // a later click queries again and prints whatever is still pending.
                if (ControladorPintadoBotonesDocumentosPendientes.Tag != null)
                {
                    ((ArrayList)ControladorPintadoBotonesDocumentosPendientes.Tag)[0] = 0;
                } cmdDomicilio.BackColor = this.BackColor;

            }
        }

        /// <summary>
        /// Follows the same flow as cmdDomicilio_Click for FACTURAS_CREDITO documents and zeroes
        /// slot 1 of the shared list after printing.
        /// </summary>
        private void cmdCredito_Click(object sender, EventArgs e)
        {
            if (cmdCredito.Tag != null)
            {

                TIPO_DOCUMENTO_ALARMA tipoDocumentoAlarma = TIPO_DOCUMENTO_ALARMA.FACTURAS_CREDITO;

                if (psConnection.State != ConnectionState.Open)
                    psConnection.Open();

                PgSqlCommand ConsultaCredito = new PgSqlCommand("select * from public.sp_devuelve_documento_pendiente_imprimir ( :sucursal, :tipodocumento )", psConnection);
                ConsultaCredito.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                ConsultaCredito.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = tipoDocumentoAlarma.ToString();

                ArrayList listaFacturaCredito = new ArrayList();
                PgSqlDataReader drConsulta = ConsultaCredito.ExecuteReader();

                while (drConsulta.Read())
                {
                    listaFacturaCredito.Add(drConsulta.GetString(0));
                }
                drConsulta.Close();

                var v_time_delay_milliseconds_impresion = ObtenerDelayMS();

                foreach (string recibo in listaFacturaCredito)
                {
                    ImprimirDocumento(recibo, tipoDocumentoAlarma);
                    System.Threading.Thread.Sleep(v_time_delay_milliseconds_impresion);
                }
                if (ControladorPintadoBotonesDocumentosPendientes.Tag != null)
                {
                    ((ArrayList)ControladorPintadoBotonesDocumentosPendientes.Tag)[1] = 0;
                } cmdCredito.BackColor = this.BackColor;

            }
        }

        /// <summary>
        /// Follows the same flow for CAMBIOS_DEVOLUCIONES documents and zeroes slot 2. Here the
        /// print delay is read before the query rather than after it.
        /// </summary>
        private void cmdCambioDevolucion_Click(object sender, EventArgs e)
        {
            if (cmdCambioDevolucion.Tag != null)
            {
                TIPO_DOCUMENTO_ALARMA tipoDocumentoAlarma = TIPO_DOCUMENTO_ALARMA.CAMBIOS_DEVOLUCIONES;

                if (psConnection.State != ConnectionState.Open)
                    psConnection.Open();

                PgSqlCommand ConsultaCambios = new PgSqlCommand("select * from public.sp_devuelve_documento_pendiente_imprimir ( :sucursal, :tipodocumento )", psConnection);
                ConsultaCambios.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                ConsultaCambios.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = tipoDocumentoAlarma.ToString();
                ArrayList listaCambioDevoluciones = new ArrayList();
                var v_time_delay_milliseconds_impresion = ObtenerDelayMS();
                PgSqlDataReader drConsulta = ConsultaCambios.ExecuteReader();
                while (drConsulta.Read())
                {
                    listaCambioDevoluciones.Add(drConsulta.GetString(0));
                }
                drConsulta.Close();
                foreach (string recibo in listaCambioDevoluciones)
                {
                    ImprimirDocumento(recibo, tipoDocumentoAlarma);
                    System.Threading.Thread.Sleep(v_time_delay_milliseconds_impresion);

                }
                if (ControladorPintadoBotonesDocumentosPendientes.Tag != null)
                {
                    ((ArrayList)ControladorPintadoBotonesDocumentosPendientes.Tag)[2] = 0;
                }
                // The back color is reset whether or not the Tag list exists.
                cmdCambioDevolucion.BackColor = this.BackColor;
            }
        }
    }
}
