/*
 * Windows form for entering, looking up, changing, voiding and printing ISR withholding receipts,
 * with every database object sharing the one PostgreSQL connection passed to the constructor.
 * Leaving the receipt-number box runs its Validating handler, which either loads an existing
 * receipt or offers to start a new one; that choice decides which of Guardar, Modificar, Anular
 * and Reimprimir are enabled. The withheld amount is derived as base × rate / 100, and both the
 * base and the rate handlers recompute it. Enter moves focus from field to field, and F12 closes
 * the form. Saving draws a fiscal correlative and inserts the receipt inside a transaction, then
 * opens the printed report.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using Galnelin.Bodega;
using Galnelin.CuentasxCobrar.Properties;
using Galnelin.Reportes;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Core.CambiosFiscales;
using Galnelin.Core.CuentasxCobrar.Base;
using Galnelin.Core.Proveedores;
using Core.Clases;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Padding = System.Windows.Forms.Padding;

#endregion

namespace Galnelin.CuentasxCobrar.RetencionISR
{
    public partial class frmMantenimientoComprobantesISR : System.Windows.Forms.Form
    {
        #region Variables locales

        /// <summary>
        /// Passed in by the caller and shared by every ComprobanteISR, Proveedor, adapter,
        /// transaction and report that the form creates.
        /// </summary>
        private readonly PgSqlConnection psConnection;
        /// <summary>
        /// Branch code given by the caller. It is used for the posting-permission check and for the
        /// correlative, but not as the stored branch of a new receipt.
        /// </summary>
        private readonly string sSucursal;
        /// <summary>
        /// Provider search dialog, built on the first F2 and reused afterwards, so its previous
        /// state carries over between searches.
        /// </summary>
        private frmNuevaConsultaProveedores frmB;
        /// <summary>
        /// Backing table for the rate combo. Its columns are id, descripcion and porcentaje, in
        /// that order, which is why hiding columns 0 and 1 leaves only the rate visible.
        /// </summary>
        private DataTable tablita;
        #endregion


        #region Constructors

        public frmMantenimientoComprobantesISR(PgSqlConnection pConnection, string pSucursal)
        {
            // The controls must exist before CargarPorcentajes binds the combo, so
            // InitializeComponent has to run first.
            InitializeComponent();
            psConnection = pConnection;
            sSucursal = pSucursal;
            tablita = new DataTable();
            tablita.Columns.Add("id", typeof(int));
            tablita.Columns.Add("descripcion", typeof(string));
            tablita.Columns.Add("porcentaje", typeof(decimal));
            // The column is defined ahead of time so that Fill loads into this schema and the
            // caption is kept.
            tablita.Columns[2].Caption = "Porcentaje";
           

            // Loading the rates at construction selects the first rate, which fires
            // cbxPorcentaje_ValueChanged and fills in the amount and the observations text.
            CargarPorcentajes();
           
        }
        #endregion


        #region Funciones Privadas/Manejo de Eventos

        /// <summary>
        /// Loads the rates from ft_cargar_porcentajes_de_isr and binds them to the combo. Both
        /// DisplayMember and ValueMember are porcentaje, so the combo's Value is the rate itself,
        /// for example 12.5, and not a row id.
        /// </summary>
        private void CargarPorcentajes()
        {
            try
            {
                // The table is cleared first so that calling this again does not add the same
                // rates twice.
                tablita.Clear();
                PgSqlDataAdapter adapter = new PgSqlDataAdapter("select * from public.ft_cargar_porcentajes_de_isr();", psConnection);
                adapter.Fill(tablita);
                cbxPorcentaje.DataSource = tablita;
                cbxPorcentaje.DisplayMember = "porcentaje";
                cbxPorcentaje.ValueMember = "porcentaje";
                cbxPorcentaje.DisplayLayout.Bands[0].Columns[0].Hidden = true;
                cbxPorcentaje.DisplayLayout.Bands[0].Columns[1].Hidden = true;
                // With no rows the combo stays empty. Amount recalculation then stays off until
                // the user picks a rate.
                if (tablita.Rows.Count > 0)
                {
                     try
                    {
                        DataRow dr = tablita.Rows[0];
                        // This assignment fires cbxPorcentaje_ValueChanged. A failure here is
                        // swallowed by the inner catch, and the combo is left bound but
                        // unselected.
                        cbxPorcentaje.Value = Convert.ToDecimal(dr["porcentaje"]);
                    }
                    catch
                    {
                        // no se pudo cargar el porcentaje// ignorar
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the query or the binding shows an error and leaves the form open
                // without rates.
                CajaDialogo.Error("¡No se pudieron cargar los Porcentajes de Retención ISR!", ex);
            }
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns the form to its blank state. Guardar stays disabled until the receipt-number box
        /// is validated again with 0 or empty and the user agrees to create a new receipt.
        /// </summary>
        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            cmdGuardar.Enabled = cmdAnular.Enabled = cmdImprimirComprobante.Enabled = false;
            txtComprobanteID.Value = 0; ;
            txtCodigoProveedor.Value = DBNull.Value;
            txtNombreProveedor.Value = DBNull.Value;
            txtMonto.Value = 0;
            cmbTipoDocumento.Value = DBNull.Value;
            txtRTN.Value = DBNull.Value;
            txtNumeroDocumento.Value = DBNull.Value;
            // Setting the base to 0 runs txtMontoBaseRetencion_ValueChanged. With a rate still
            // selected, this recomputes the amount as 0.
            txtMontoBaseRetencion.Value = 0;
            txtConceptoObservaciones.Value = DBNull.Value;
            txtCAI.Text = "";
            dtFechaEmisionFactura.Value = DBNull.Value;
            cmdModificar.Enabled = false;



            txtComprobanteID.ReadOnly = false;
            txtCodigoProveedor.ReadOnly = false;
            txtConceptoObservaciones.ReadOnly = false;
            cmbFechaEmision.ReadOnly = false;
            txtMonto.ReadOnly = false;
            lblComprobanteAnulado.Visible = false;
            // The rate is cleared last. cbxPorcentaje_ValueChanged ignores DBNull, so the amount
            // and the observations just cleared stay empty.
            cbxPorcentaje.Value = DBNull.Value;
            // Leaving this box with 0 brings up the "new receipt" question in
            // txtComprobanteID_Validating.
            txtComprobanteID.SelectAll();
            txtComprobanteID.Focus();
        }

        /// <summary>
        /// Voids the loaded receipt by reloading it, setting Nulo and writing it back, with no
        /// transaction. After that the form is reset, so the voided state only shows when the
        /// receipt is loaded again.
        /// </summary>
        private void cmdAnular_Click(object sender, EventArgs e)
        {
            if (cmdAnular.Enabled)
            {
                if (AlertasSistema.Question("¿Desea anular el comprobante de retencion de ISR?") == DialogResult.Yes)
                {
                    ComprobanteISR comprobante = new ComprobanteISR(psConnection);
                    if (comprobante.RecuperarRegistro(Convert.ToInt32(txtComprobanteID.Value)))
                    {
                        comprobante.Nulo = true;
                        comprobante.ModificarComprobanteISR();
                        AlertasSistema.Saved();
                        cmdNuevo_Click(sender, e);
                    }
                    else
                    {
                        AlertasSistema.Exclamation("No se puedo recuperar el Numero de Comprobante ó el comprobante NO EXISTE!");
                    }
                }
            }
        }

        private void cmdModificar_Click(object sender, EventArgs e)

        {
            if (cmdAnular.Enabled)
            {
                ComprobanteISR comprobante = new ComprobanteISR(psConnection);
                if (comprobante.RecuperarRegistro(Convert.ToInt32(txtComprobanteID.Value)))
                {
                    comprobante.Monto = Convert.ToDecimal(txtMonto.Value);
                    comprobante.CodigoProveedor = (string)txtCodigoProveedor.Value;
                    comprobante.NumeroDocumento = (string)txtConceptoObservaciones.Value;
                    comprobante.Observaciones = (string)txtConceptoObservaciones.Value;
                    comprobante.FechaHoraEmision = (DateTime)cmbFechaEmision.Value;
                    comprobante.ModificarComprobanteISR();
                    AlertasSistema.Saved();
                }
                else
                {
                    AlertasSistema.Exclamation("No se puedo recuperar el Numero de Comprobante ó el comprobante NO EXISTE!");
                }
            }
        }

        /// <summary>
        /// Saves a new receipt. Checks run in order: provider, amount, date, invoice date. The first failure
        /// focuses its field and stops the save. An amount of zero is refused like an empty one.
        /// </summary>
        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            // The nested checks stop at the first missing value. A provider code is only required
            // to be present here, because its existence and active status are checked in
            // txtCodigoProveedor_Validating.
            if (txtCodigoProveedor.Value != DBNull.Value && txtCodigoProveedor.Value != null)
            {
                if (txtMonto.Value != DBNull.Value && txtMonto.Value != null)
                {
                    if (Convert.ToDecimal(txtMonto.Value) > 0)
                    {
                        if (cmbFechaEmision.Value != DBNull.Value && cmbFechaEmision.Value != null)
                        {
                            if (dtFechaEmisionFactura.Value == DBNull.Value || dtFechaEmisionFactura.Value == null)
                            {
                                AlertasSistema.Exclamation("Elija la Fecha de Emisión de la Factura.");
                                dtFechaEmisionFactura.Focus();
                                return;
                            }
                            	
                        }
                        else
                        {
                            AlertasSistema.Exclamation("Elija la Fecha de Emisión.");
                            cmbFechaEmision.Focus();
                            return;
                        }
                    }
                    else
                    {
                        AlertasSistema.Exclamation("Ingrese el monto a retener.");
                        txtMonto.Focus();
                        return;
                    }
                }
                else
                {
                    AlertasSistema.Exclamation("Ingrese el monto a retener.");
                    txtMonto.Focus();
                    return;
                }
            }
            else
            {
                AlertasSistema.Exclamation("Ingrese el Codigo de Proveedor.");
                txtCodigoProveedor.Focus();
                return;
            }

            // The branch must be allowed to post withholding receipts before the user is even
            // asked to confirm.
            ComprobanteISR compro=new ComprobanteISR(psConnection);
            if (!compro.SucursalPuedePostearComprobantesRetencion(sSucursal))
            {
                CajaDialogo.Error("No se puede guardar comprobantes de Retencion en ésta Sucursal!\n Comuniquese con el depto de Contabilidad.");
                return;
            }
            if (AlertasSistema.Question("¿Desea guardar este comprobante de retencion de ISR?") == DialogResult.Yes)
            {
               ComprobanteISR comprobante = new ComprobanteISR(psConnection);
                // The stored branch comes from SucursalDefaultPosteoComprobantes, not from
                // sSucursal. The correlative below, however, is drawn with sSucursal.
                string sucur =comprobante.SucursalDefaultPosteoComprobantes();
                comprobante.Monto = Convert.ToDecimal(txtMonto.Value);
                comprobante.CodigoProveedor = (string) txtCodigoProveedor.Value;
                comprobante.NumeroDocumento = txtNumeroDocumento.Text.Trim();
                comprobante.TipoDocumento = cmbTipoDocumento.Text.Trim();
                comprobante.Observaciones = (string) txtConceptoObservaciones.Value;
                comprobante.FechaHoraEmision = (DateTime) cmbFechaEmision.Value;
                comprobante.Sucursal = sucur;
                // The base, rate and invoice date are converted without a null check. The rate
                // comes from the combo's Value, which holds the rate number itself.
                comprobante.MontoBaseRetencion = Convert.ToDecimal(txtMontoBaseRetencion.Value);
                comprobante.Porcentaje = Convert.ToDecimal(cbxPorcentaje.Value);
                comprobante.DEI_FechaEmisionFacturaReferencia= Convert.ToDateTime(dtFechaEmisionFactura.Value);
                comprobante.DEI_CAI_Referencia=txtCAI.Text;


		                // The correlative generation and the insert both run between
		                // BeginTransaction and Commit. Any exception from either one rolls back
		                // and skips the print and the reset.
		                PgSqlTransaction iTransaction = psConnection.BeginTransaction();
                int IDComprobante = 0;
                bool noReportar = false;
                try
                {
                      //OBTENER CORRELATIVO
                        CambiosFiscales objetoCorrelativo=new CambiosFiscales(psConnection, sSucursal
                                                                              , CambiosFiscales.Talonarios.PolizaContable_ComprobanteRetencion, null);
                        objetoCorrelativo.GenerarCorrelativo();

                        // The CAI, authorization deadline, authorized range and document number of
                        // the new receipt all come from the correlative just generated.
                        comprobante.DEI_CAI_Comprobante = objetoCorrelativo.Correlativo_Generado.CAI;
                        comprobante.DEI_FechaLimiteAutorizacion_Comprobante = objetoCorrelativo.Correlativo_Generado.Fecha_Limite_Autorizacion;
                        comprobante.DEI_RangoInicio_Comprobante = objetoCorrelativo.Correlativo_Generado.Rango_Autorizado_Inicio;
                        comprobante.DEI_RangoFin_Comprobante = objetoCorrelativo.Correlativo_Generado.Rango_Autorizado_Fin;
                        comprobante.DEI_Numero_Documento = objetoCorrelativo.Correlativo_Generado.Correlativo;

                        // Returns the new receipt's id, which is shown in the message and passed
                        // to the report.
                        IDComprobante = comprobante.GuardarNuevoComprobanteISR();
                        iTransaction.Commit();
                        MessageBox.Show("Se ha creado el comprobante de Retencion #" + IDComprobante, "GALNELIN",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Activate();
                }
                catch (Exception er)
                {
                    iTransaction.Rollback();
                    // Marks the failure so that the code after the try neither prints with
                    // IDComprobante still 0 nor clears what the user entered.
                    noReportar = true;
                    AlertasSistema.Error(er.Message);
                }
                if (!noReportar)
                {

                    // The report opens before the form is cleared. The viewer only needs the id,
                    // so the order does not matter for printing.
                    ImprimirComprobante(IDComprobante);
                    cmdNuevo_Click(sender, e);
                }
            }
        }

        private void cmdImprimirComprobante_Click(object sender, EventArgs e)
        {
            if (cmdImprimirComprobante.Enabled)
            {
                // A value of 0 means no receipt is loaded, so nothing is printed.
                if (txtComprobanteID.Value != DBNull.Value && Convert.ToInt32(txtComprobanteID.Value) != 0)
                {
                  
                    ImprimirComprobante(Convert.ToInt32(txtComprobanteID.Value));
                }
            }
        }

        /// <summary>
        /// Opens the report viewer as a non-modal child of this form's MDI parent and returns at
        /// once.
        /// </summary>
        private void ImprimirComprobante(int pComprobanteid)
        {
            rptComprobanteRetencionISR reporte = new rptComprobanteRetencionISR(psConnection, pComprobanteid);
            frmReporteador visor = new frmReporteador(reporte);
            visor.MdiParent = this.MdiParent;
            visor.Show();
        }

        /// <summary>
        /// Enter moves to the provider code. F12 closes the form. The Enter chain continues from
        /// field to field and ends at Guardar.
        /// </summary>
        private void txtComprobanteID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtCodigoProveedor.Focus();
            }
            else if (e.KeyCode == Keys.F12)
            {
                // txtComprobanteID's Validating handler can ask a question and set Cancel, so its
                // validation is switched off before Close. Every F12 handler repeats this step.
                txtComprobanteID.CausesValidation = false;
                Close();
            }
        }

        /// <summary>
        /// Enter moves to the emission date. F2 opens the provider search, but only while the code
        /// is editable, which is not the case for a loaded receipt.
        /// </summary>
        private void txtCodigoProveedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbFechaEmision.Focus();
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (!txtCodigoProveedor.ReadOnly)
                {
                    Sucursal sucu=new Sucursal(psConnection);
                    sucu.RecuperarRegistro(sSucursal);

                    if (frmB == null)
                        frmB = new frmNuevaConsultaProveedores(psConnection);


                    if (frmB.ShowDialog() == DialogResult.OK)
                    {
                        // Only the code is filled in here. The name and RTN are filled when
                        // txtCodigoProveedor_Validating runs on leaving the box.
                        txtCodigoProveedor.Value = frmB.CodigoProveedorSeleccionado;
                    }
                }
            }
            else if (e.KeyCode == Keys.F12)
            {
                txtComprobanteID.CausesValidation = false;
                Close();
            }
        }

        private void txtComprobanteID_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Decides the form's mode. A non-zero id loads that receipt, or resets the form if no such
        /// receipt exists. A 0 or empty id asks whether to create a new one, and answering No
        /// cancels so that focus stays in the box.
        /// </summary>
        private void txtComprobanteID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txtComprobanteID.Value != DBNull.Value && txtComprobanteID.Value != null &&
                Convert.ToInt32(txtComprobanteID.Value) != 0)
            {
                // verificar si existe el comprobante
                ComprobanteISR comprobante = new ComprobanteISR(psConnection);
                //cargar los datos y mostrarlos
                if (comprobante.RecuperarRegistro(Convert.ToInt32(txtComprobanteID.Value)))
                {
                    // The provider name is looked up again from the provider table rather than
                    // stored with the receipt.
                    txtCodigoProveedor.Value = comprobante.CodigoProveedor;
                    //recupera datos proveedor
                    Proveedor prove = new Proveedor(psConnection);
                    prove.RecuperarRegistro(comprobante.CodigoProveedor);
                    txtNombreProveedor.Value = prove.NombreEmpresa;

                    cmbFechaEmision.Value = comprobante.FechaHoraEmision;
              
              
                    // When the base changes, txtMontoBaseRetencion_ValueChanged recomputes
                    // txtMonto from the rate currently selected; the stored amount is set below.
                    txtMontoBaseRetencion.Value = comprobante.MontoBaseRetencion;
                    cmbTipoDocumento.Value = comprobante.TipoDocumento;
                    txtNumeroDocumento.Value = comprobante.NumeroDocumento;
                    // The rate is selected by its text, so Porcentaje.ToString() must match how
                    // the combo displays that rate. If this changes the selection,
                    // cbxPorcentaje_ValueChanged recomputes txtMonto and the observations, so the
                    // stored ones are set after it.
                    cbxPorcentaje.Text = comprobante.Porcentaje.ToString();
                    txtConceptoObservaciones.Value = comprobante.Observaciones;
                    txtMonto.Value = comprobante.Monto;
                    txtCAI.Text = comprobante.DEI_CAI_Referencia;
                    // The fiscal reference fields are loaded after the rate, so the rate's
                    // ValueChanged handler does not overwrite them.
                    dtFechaEmisionFactura.Value = comprobante.DEI_FechaEmisionFacturaReferencia;

                    // A loaded receipt keeps its id and provider fixed. Date, amount and
                    // observations stay editable for Modificar.
                    txtComprobanteID.ReadOnly = true;
                    txtCodigoProveedor.ReadOnly = true;
                    txtConceptoObservaciones.ReadOnly = false;
                    cmbFechaEmision.ReadOnly = false;
                    txtMonto.ReadOnly = false;
                    cmdModificar.Enabled = true;
                    cmdGuardar.Enabled = false;
                    cmdImprimirComprobante.Enabled = true;
                    cmdAnular.Enabled = true;
                    // A voided receipt shows the red banner and cannot be voided again, but
                    // Modificar and reprint remain enabled.
                    if (comprobante.Nulo)
                    {
                        lblComprobanteAnulado.Visible = true;
                        cmdAnular.Enabled =false;
                    }
                    else
                    {
                        lblComprobanteAnulado.Visible = false;
                        cmdAnular.Enabled = true;
                    }
                    
                }
                else
                {
                    // borrar datos si habia del anterior
                    cmdNuevo_Click(sender, e);
                }
            }
            else
            {
                if (AlertasSistema.Question("¿Desea crear un nuevo comprobante de retencion de ISR?") ==
                    DialogResult.Yes)
                {
                    // New-receipt mode: only Guardar is enabled, and every input is editable.
                    cmdModificar.Enabled = false;
                    cmdGuardar.Enabled = true;
                    cmdImprimirComprobante.Enabled = false;
                    cmdAnular.Enabled = false;
                    txtComprobanteID.ReadOnly = false;
                    txtCodigoProveedor.ReadOnly = false;
                    txtConceptoObservaciones.ReadOnly = false;
                    cmbFechaEmision.ReadOnly = false;
                    txtMonto.ReadOnly = false;
                    txtCodigoProveedor.Focus();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// An empty code passes without any check, because cmdGuardar_Click rejects it later. A
        /// code that is not found is tried again as an RTN. An inactive or unknown provider cancels
        /// validation, which keeps focus in the box.
        /// </summary>
        private void txtCodigoProveedor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Proveedor p = new Proveedor(psConnection);
            if (txtCodigoProveedor.Value != DBNull.Value && txtCodigoProveedor.Value != null)
            {
                // First lookup is by provider code, using the text as typed.
                if (p.RecuperarRegistro(txtCodigoProveedor.Value.ToString()))
                {
                    if (p.Activo)
                    {
                        txtNombreProveedor.Value = p.NombreEmpresa;
                        txtRTN.Value = p.Rtn;
                    }
                    else
                    {
                        AlertasSistema.Exclamation("El proveedor fue inactivado en el sistema...");
                        e.Cancel = true;
                    }
                }
                else
                {

                    // no se encontro con ese codigo, buscar por  numero de RTN
                    if (p.RecuperarRegistroSegunRTN(txtCodigoProveedor.Value.ToString().Trim()))
                    {
                        if (p.Activo)
                        {
                            // Validation is switched off around the assignment that replaces the
                            // typed RTN with the provider's code.
                            this.txtCodigoProveedor.CausesValidation = false;

                            txtCodigoProveedor.Value = p.Codigo;
                            txtNombreProveedor.Value = p.NombreEmpresa;
                            txtRTN.Value = p.Rtn;

                            this.txtCodigoProveedor.CausesValidation = true;
                        }
                        else
                        {
                            AlertasSistema.Exclamation("El proveedor fue inactivado en el sistema...");
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        AlertasSistema.Exclamation(
                            "Ingrese un codigo valido de proveedor. Presione [F2] para iniciar busqueda rapida de proveedor");
                        e.Cancel = true;

                    }


                }
            }
        }

        /// <summary>
        /// Enter moves to the document number. F12 closes the form.
        /// </summary>
        private void cmbFechaEmision_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtNumeroDocumento.Focus();
            }
            else if (e.KeyCode == Keys.F12)
            {
                txtComprobanteID.CausesValidation = false;
                Close();
            }
        }

        /// <summary>
        /// Enter ends the chain on the Guardar button. F12 closes the form.
        /// </summary>
        private void txtConceptoObservaciones_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdGuardar.Focus();
            }
            else if (e.KeyCode == Keys.F12)
            {
                txtComprobanteID.CausesValidation = false;
                Close();
            }
        }

        private void ultraLabel5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdGuardar.Focus();
            }
            else if (e.KeyCode == Keys.F12)
            {
                txtComprobanteID.CausesValidation = false;
                Close();
            }
        }

        /// <summary>
        /// Enter moves to the observations box. F12 closes the form.
        /// </summary>
        private void txtMonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtConceptoObservaciones.Focus();
            }
            else if (e.KeyCode == Keys.F12)
            {
                txtComprobanteID.CausesValidation = false;
                Close();
            }
        }

        /// <summary>
        /// Recomputes the withheld amount when the base changes, but only if a rate is selected.
        /// For example, a base of 1000 at a rate of 12.5 gives 1000 × (12.5 / 100) = 125. The
        /// result replaces any amount typed by hand.
        /// </summary>
        private void txtMontoBaseRetencion_ValueChanged(object sender, EventArgs e)
        {
            if (cbxPorcentaje.Value != null && cbxPorcentaje.Value != DBNull.Value)
                txtMonto.Value = Convert.ToDecimal(txtMontoBaseRetencion.Value) * (Convert.ToDecimal(cbxPorcentaje.Value) / 100);

        }

        private void ultraCalculatorDropDown1_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter moves to the document type. F12 closes the form.
        /// </summary>
        private void txtNumeroDocumento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbTipoDocumento.Focus();
            }
            else if (e.KeyCode == Keys.F12)
            {
                txtComprobanteID.CausesValidation = false;
                Close();
            }
        }

        /// <summary>
        /// Enter moves to the base amount. F12 closes the form.
        /// </summary>
        private void cmbTipoDocumento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMontoBaseRetencion.Focus();
            }
            else if (e.KeyCode == Keys.F12)
            {
                txtComprobanteID.CausesValidation = false;
                Close();
            }
        }

        /// <summary>
        /// Enter moves to the rate combo. F12 closes the form.
        /// </summary>
        private void txtMontoBaseRetencion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cbxPorcentaje.Focus();
            }
            else if (e.KeyCode == Keys.F12)
            {
                txtComprobanteID.CausesValidation = false;
                Close();
            }
        }

        /// <summary>
        /// Enter skips ahead to the document number. F12 closes the form.
        /// </summary>
        private void txtNombreProveedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtNumeroDocumento.Focus();
            }
            else if (e.KeyCode == Keys.F12)
            {
                txtComprobanteID.CausesValidation = false;
                Close();
            }
        }

        /// <summary>
        /// The handler wired to Modificar. It reloads the stored receipt, copies the edited fields
        /// over it and writes it back inside a transaction, then clears the form and reprints the
        /// receipt.
        /// </summary>
        private void cmdModificar_Click_1(object sender, EventArgs e)
        {
            if (cmdModificar.Enabled)
            {
                if (AlertasSistema.Question("¿Desea Modificar el comprobante de retencion de ISR?") == DialogResult.Yes)
                {
                    ComprobanteISR comprobante = new ComprobanteISR(psConnection);
                    if (comprobante.RecuperarRegistro(Convert.ToInt32(txtComprobanteID.Value)))
                    {
                        comprobante.NumeroDocumento = txtNumeroDocumento.Text.Trim();
                        comprobante.FechaHoraEmision = (DateTime)cmbFechaEmision.Value;
                        comprobante.CodigoProveedor = (string)txtCodigoProveedor.Value;
                        // The base and amount are rounded to 2 decimals with the default
                        // Math.Round, which rounds a midpoint to the even digit: 123.456 becomes
                        // 123.46, and 0.125 becomes 0.12.
                        comprobante.MontoBaseRetencion = Math.Round(Convert.ToDecimal(txtMontoBaseRetencion.Value), 2);
                        comprobante.Monto = Math.Round(Convert.ToDecimal(txtMonto.Value), 2);
                        comprobante.Observaciones = txtConceptoObservaciones.Text.Trim();
                        comprobante.TipoDocumento = cmbTipoDocumento.Text.Trim();
                        comprobante.NumeroDocumento = txtNumeroDocumento.Text.Trim();
                        comprobante.Porcentaje = Convert.ToDecimal(cbxPorcentaje.Value);
                        comprobante.DEI_FechaEmisionFacturaReferencia = Convert.ToDateTime(dtFechaEmisionFactura.Value);
                        comprobante.DEI_CAI_Referencia = txtCAI.Text;

                         
                        PgSqlTransaction iTransaction = psConnection.BeginTransaction();
                        try
                        {
                            comprobante.ModificarComprobanteISR();
                            iTransaction.Commit();
                            AlertasSistema.Saved();
                            // The form is cleared before printing. This is fine because the report
                            // takes the id from the comprobante object, not from the now-empty
                            // box.
                            cmdNuevo_Click(sender, e);
                            ImprimirComprobante(comprobante.ComprobanteID);
                            // Brings this form back in front of the report viewer that was just
                            // opened.
                            this.Activate();
                        }
                        catch (Exception er)
                        {
                            // On failure the form keeps the user's edits, so the change can be
                            // retried.
                            iTransaction.Rollback();
                            AlertasSistema.Error(er.Message);
                        }
                    }
                    else
                    {
                        AlertasSistema.Exclamation(
                            "No se puedo recuperar el Numero de Comprobante ó el comprobante NO EXISTE!");
                    }
                }
            }
        }

        /// <summary>
        /// Shared by all the bottom buttons, where F12 is the only key handled.
        /// </summary>
        private void cmdSalir_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                txtComprobanteID.CausesValidation = false;
                Close();
            }
        }

        /// <summary>
        /// Changing the rate recomputes the amount the same way the base handler does. It also
        /// replaces the observations with the text the database gives for that rate, discarding
        /// anything typed. A cleared rate (DBNull) changes neither field.
        /// </summary>
        private void cbxPorcentaje_ValueChanged(object sender, EventArgs e)
        {
            if (cbxPorcentaje.Value != null && cbxPorcentaje.Value != DBNull.Value)
            {
                txtMonto.Value = Convert.ToDecimal(txtMontoBaseRetencion.Value) * (Convert.ToDecimal(cbxPorcentaje.Value) / 100);

                //obtener observaciones
                ComprobanteISR co = new ComprobanteISR(psConnection);
                txtConceptoObservaciones.Value = co.ObtenerTextoObservaciones(Convert.ToDecimal(cbxPorcentaje.Value));
            }


        }

        /// <summary>
        /// Enter moves to the amount. This handler does not react to F12.
        /// </summary>
        private void cbxPorcentaje_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtMonto.Focus();
            }
        }

        private void ultraGroupBox1_Click(object sender, EventArgs e)
        {

        }

        private void ultraLabel4_Click(object sender, EventArgs e)
        {

        }

        private void cbxPorcentaje_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        #endregion

    }
}
