/*
 * Lets a user record one purchase or expense behind a reimbursement: the supplier, document
 * number, date, type, subtotal and sales tax. It also attaches an income-tax withholding voucher,
 * either one already pending for that supplier or one created here. The form is opened either for
 * a branch with empty fields, or for an existing detail row, which is read from
 * contabilidad.reembolso_detalle_cheque into the controls. Every query, the voucher insert and the
 * report share the connection passed to the constructor. Aceptar only checks the fields and closes
 * the form with OK. The entered values stay in the public controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Core.Clases;
using Core.Clases.CajaDialogo;
using Galnelin.Core;
using Core;
using Core.Clases.RUM;
using Galnelin.CuentasxCobrar.SegurosMedicos; 
using Infragistics.Win.UltraWinGrid;
using Galnelin.CuentasxCobrar.RetencionISR;
using Galnelin.Core.CuentasxCobrar.Base;
using Galnelin.Reportes;
namespace Galnelin.CuentasxCobrar.ModuloReembolso
{
    public partial class frmReembolsoAuxiliarPosteo : Form
    {
        #region Variables a nivel de Clase
               
        /// <summary>
        /// Connection supplied by the caller and used for every command and helper object in this
        /// form; it must already be open when a detail row is loaded or a voucher is created.
        /// </summary>
        private PgSqlConnection psConnection;
        /// <summary>
        /// Branch code given to the first constructor; the detail-row constructor leaves it null,
        /// and txtSubTotal_ValueChanged then falls back to a fixed branch code for the tax rate.
        /// </summary>
        public String sSucursal;
        private int iDetalleID;
        private int iReembolsoID;
        /// <summary>
        /// Voucher currently linked to the loaded detail row, passed to the pending-voucher query
        /// so that voucher can still be listed; it stays at its default 0 when the form is opened
        /// for a branch.
        /// </summary>
        private int iComprobanteISR ;
        #endregion

        #region Constructores 

        /// <summary>
        /// New-entry mode: only the connection and branch are stored, so all fields start empty.
        /// </summary>
        public frmReembolsoAuxiliarPosteo( PgSqlConnection pConnection, String pSucursal)
        { 
            InitializeComponent();
            psConnection = pConnection;
            sSucursal = pSucursal;
        }

        /// <summary>
        /// Edit mode: the controls are filled at once from the stored detail row, so the connection
        /// must be usable before the form is shown.
        /// </summary>
        public frmReembolsoAuxiliarPosteo(PgSqlConnection pConnection,  int pDetalleID )
        {  
            InitializeComponent();
            psConnection = pConnection;
            iDetalleID = pDetalleID;
            CargarDetalleComprasReembolso( pDetalleID );
        }
        #endregion
        #region Metodos 
        /// <summary>
        /// Reads at most one row; if no detail has the given id, the controls keep their empty
        /// values and no error is shown.
        /// </summary>
        private void CargarDetalleComprasReembolso(int pDetalleID )
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select detalleid,
	                               codigoproveedor,
                                   numerodocumento,
                                   tipodocumento,
                                   montocompra,
                                   montoisv,
                                   fecha,
                                   reembolsoid,
                                   comprobanteid
                            from contabilidad.reembolso_detalle_cheque ch
                            where detalleid = :detalleid",psConnection);

            cmd.Parameters.Add("detalleid", PgSqlType.Integer).Value = pDetalleID;
            PgSqlDataReader pDr = cmd.ExecuteReader();
            try
            {
            // Column ordinals below follow the select list, for example ordinal 8 is
            // comprobanteid; reordering the select list means updating every GetXxx index.
            if (pDr.Read())
            {
                iDetalleID = pDr.GetInt32(0);
                txtDetalleID.Value = pDr.GetInt32(0);
                txtCodigoProveedor.Value = pDr.GetString(1 );
                // Runs the supplier check by hand to fill the supplier name and load the voucher
                // list; iComprobanteISR is still 0 at this point, so the list is loaded again
                // below once the stored voucher id is known.
                txtCodigoProveedor_Validating(this, new System.ComponentModel.CancelEventArgs());
                txtNumeroDocumento.Value = pDr.GetString(2 );
                cmbTipoDocumento.Value = pDr.GetString(3);
                txtSubTotal.Value = pDr.GetDecimal(4);
                // The stored tax is assigned after the subtotal, so it overwrites whatever
                // txtSubTotal_ValueChanged recalculated from the branch rate.
                txtISV.Value = pDr.GetDecimal(5);
                cmbFechaDocumento.Value = pDr.GetDateTime( 6 );
                iReembolsoID = pDr.GetInt32(7);
                iComprobanteISR = pDr.GetInt32(8); 

                // Reloads the list with the linked voucher id so that voucher is among the rows
                // and can be selected on the next line.
                CargarComboComprobantesPendientesAsociarProveedor(txtCodigoProveedor.Value.ToString(), iComprobanteISR  );

                cmbListadoComprobantesISRPendientes.Value = pDr.GetInt32(8);
                 
            }
            }
            finally
            {
                // Closes the reader even if filling the controls throws, because the same
                // connection is used for later commands.
                pDr.Close();
            }
        }

        /// <summary>
        /// Replaces the combo's data source with the rows returned by the stored function for this
        /// supplier; both value and display are the voucher id, and the other columns are read from
        /// the active row in the combo's ValueChanged handler.
        /// </summary>
        private void CargarComboComprobantesPendientesAsociarProveedor( String pCodigoProveedor, int pComprobanteID)
        {
            PgSqlCommand cmd = new PgSqlCommand("select * from contabilidad.sp_devuelve_comprobante_isr_pendientes_asociar (  :codigoproveedor, :comprobanteid )", psConnection);
            cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = pCodigoProveedor;
            cmd.Parameters.Add("comprobanteid", PgSqlType.Integer ).Value = pComprobanteID    ;

            PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
            DataTable dt1 = new DataTable("dt1");
            da.Fill(dt1);

            cmbListadoComprobantesISRPendientes.DataSource = dt1;
            cmbListadoComprobantesISRPendientes.ValueMember = "comprobanteid";
            cmbListadoComprobantesISRPendientes.DisplayMember = "comprobanteid";
        }
        #endregion

        #region Eventos txtCodigoProveedor

        /// <summary>
        /// F2 opens the supplier search and copies the chosen code; Return moves on to the document
        /// number. F9, F11 and F12 trigger Aceptar, Limpiar and Salir.
        /// </summary>
        private void txtCodigoProveedor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)       
            {

                case Keys.F2:
                      Core.Proveedores.frmNuevaConsultaProveedores frm = new Core.Proveedores.frmNuevaConsultaProveedores(psConnection);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        txtCodigoProveedor.Value = frm.CodigoProveedorSeleccionado; 
                    }
                    break;
                case Keys.Return:
                    txtNumeroDocumento.Focus();
                    break;
                case Keys.F9 :
                    cmdAceptar_Click(sender, e);
                    break;
                case Keys.F11:
                    cmdNuevo_Click(sender, e); 
                    break;
                case Keys.F12  :
                    // Validating cancels on an empty or unknown code, which would keep focus here;
                    // turning validation off lets the form close from this field.
                    txtCodigoProveedor.CausesValidation = false;
                    cmdSalir_Click(sender, e); 
                    break ;
            }
        }
                
        /// <summary>
        /// Wired to the tax editor, so a manual change to the tax also refreshes the total.
        /// </summary>
        private void ultraNumericEditor2_ValueChanged(object sender, EventArgs e)
        {   
            RecalcularTotal(); 
        }

        private void ultraCombo1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
        }       

        #endregion

        #region Eventos txtNumeroDocumento

        /// <summary>
        /// Return moves focus to the document date; the function keys work as in the supplier
        /// field.
        /// </summary>
        private void txtNumeroDocumento_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {

                
                case Keys.Return  :
                    cmbFechaDocumento.Focus();
                    break;

                case Keys.F9:
                    cmdAceptar_Click(sender, e );
                    break;
                case Keys.F11:
                    cmdNuevo_Click(sender, e);
                    break;
                case Keys.F12:
                    cmdSalir_Click(sender, e);
                    break;
            }
        }

        #endregion 

        #region Eventos cmbFechaDocumento

        /// <summary>
        /// Return moves focus to the document type; the function keys work as in the supplier
        /// field.
        /// </summary>
        private void cmbFechaDocumento_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {


                case Keys.Return:
                    cmbTipoDocumento.Focus();
                    break;
                case Keys.F9:
                    cmdAceptar_Click(sender, e );
                    break;
                case Keys.F11:
                    cmdNuevo_Click(sender, e);
                    break;
                case Keys.F12:
                    cmdSalir_Click(sender, e);
                    break;

            }
        }

        #endregion

        #region Eventos cmbTipoDocumento

        /// <summary>
        /// Return moves focus to the subtotal; the function keys work as in the supplier field.
        /// </summary>
        private void cmbTipoDocumento_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {


                case Keys.Return:
                    txtSubTotal.Focus();
                    break;
                case Keys.F9:
                    cmdAceptar_Click(sender, e );
                    break;
                case Keys.F11:
                    cmdNuevo_Click(sender, e);
                    break;
                case Keys.F12:
                    cmdSalir_Click(sender, e);
                    break;
            }
        }

        #endregion
        #region Eventos txtISV

        /// <summary>
        /// Return moves focus to the read-only total; the function keys work as in the supplier
        /// field.
        /// </summary>
        private void txtISV_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {


                case Keys.Return:
                    txtTotal.Focus(); 
                    break;
                
                case Keys.F9:
                    cmdAceptar_Click(sender, e );
                    break;
                case Keys.F11:
                    cmdNuevo_Click(sender, e);
                    break;
                case Keys.F12:
                    cmdSalir_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// Return moves focus to the voucher list, so Enter carries the user from the supplier code
        /// through to Aceptar in form order.
        /// </summary>
        private void txtTotal_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {


                case Keys.Return:
                    cmbListadoComprobantesISRPendientes.Focus();
                    break;

                case Keys.F9:
                    cmdAceptar_Click(sender, e );
                    break;
                case Keys.F11:
                    cmdNuevo_Click(sender, e);
                    break;
                case Keys.F12:
                    cmdSalir_Click(sender, e);
                    break;
            }
        }

        #endregion


        #region Botones Aceptar, Salir y Limpiar 
        private void cmdSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// After confirmation, resets the entry fields to empty, the subtotal and tax to 0 and the
        /// date to now, and returns focus to the supplier code; setting the subtotal to 0 also
        /// recalculates tax and total through the ValueChanged handlers.
        /// </summary>
        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            if (CajaDialogo.Question("¿Esta seguro de limpiar los datos?") == DialogResult.Yes)
            {
                // Clearing the voucher first triggers its ValueChanged handler, which empties the
                // read-only voucher details.
                cmbListadoComprobantesISRPendientes.Value = DBNull.Value;
                txtSubTotal.Value = 0;
                txtISV.Value = 0;
                cmbFechaDocumento.Value = DateTime.Now; 
                txtNumeroDocumento.Value = DBNull.Value;
                cmbTipoDocumento.Value = DBNull.Value;
                txtNombreProveedor.Value = DBNull.Value;
                txtCodigoProveedor.Value = DBNull.Value;
                txtCodigoProveedor.Focus();
            }
        }


        #endregion

        #region Eventos cmbCodigoProveedor 
        /// <summary>
        /// Looks up the typed code and, for an active supplier, normalises the code, shows the name
        /// and reloads the pending vouchers; an inactive, unknown or empty code shows an error and
        /// sets Cancel so focus stays in the field.
        /// </summary>
        private void txtCodigoProveedor_Validating(object sender, CancelEventArgs e)
        {
            // A disabled field is not checked at all, so no dialog appears when the code cannot be
            // edited.
            if (!txtCodigoProveedor.Enabled)
                return;

            if ((txtCodigoProveedor.Value != null) && (txtCodigoProveedor.Value != DBNull.Value))
            {
                Core.Proveedor pc = new Proveedor(psConnection);
                if (pc.RecuperarRegistro(txtCodigoProveedor.Text.Trim()))
                {
                    if (pc.Activo)
                    {
                        txtCodigoProveedor.Value = pc.Codigo;
                        txtNombreProveedor.Value = pc.NombreEmpresa;
                        CargarComboComprobantesPendientesAsociarProveedor(pc.Codigo, iComprobanteISR );
                    }
                    else
                    {
                        CajaDialogo.Error("El proveeedor esta Inactivo");
                        e.Cancel = true;
                    }
                }
                else
                {
                    CajaDialogo.Error("No se pudo recuperar el proveedor..Probablemente no existe el código ingresado...");
                    e.Cancel = true;
                }

            }
            else
            {
                CajaDialogo.Error("Codigo de Proveedor esta vacio");
                e.Cancel = true;
            }
        }
        #endregion
        #region Evento cmdCrearNuevoComprobanteISR_Click
        /// <summary>
        /// Checks supplier, document type, number and a subtotal of at least 100, asks for the
        /// withholding rate, then creates a voucher in one transaction. On success it opens its
        /// report and selects the new voucher in the list. The first missing value shows an error
        /// and moves focus to that field.
        /// </summary>
        private void cmdCrearNuevoComprobanteISR_Click(object sender, EventArgs e)
        {
            //Validacion de datos 
            if (txtCodigoProveedor.Value != null && txtCodigoProveedor.Value != DBNull.Value)
            {
                if (cmbTipoDocumento.Value != DBNull.Value && cmbTipoDocumento.Value != null )
                {

                    if (txtNumeroDocumento.Value != DBNull.Value && txtNumeroDocumento.Value != null  )
                    {

                        if (Convert.ToDecimal(txtSubTotal.Value) >= Convert.ToDecimal(100))
                        {
                            //Seleccionar Porcentaje y Tipo de Renta 
                            frmSeleccionarTasaImpuestoISR frmtasaimp = new frmSeleccionarTasaImpuestoISR(psConnection, txtNombreProveedor.Text, Convert.ToDateTime(cmbFechaDocumento.Value).ToShortDateString(), Math.Round(Convert.ToDecimal(txtSubTotal.Value), 2));
                            frmtasaimp.MdiParent = MdiParent;
                            // Only a Yes result from the rate dialog continues; any other result
                            // leaves the form unchanged.
                            if (frmtasaimp.ShowDialog() == DialogResult.Yes)
                            {
                                //Grabar Comprobante 
                                int iNuevoComprobanteISR = 0;
                                ComprobanteISR cmbOperISR = new ComprobanteISR(psConnection);
                                // The voucher's branch comes from this default, not from
                                // sSucursal.
                                String sSucursalActiva = cmbOperISR.SucursalDefaultPosteoComprobantes();
                                Boolean resultado = false;
                                // The transaction is begun before the fiscal number is generated
                                // and the voucher is saved, so a failure in either step rolls both
                                // back.
                                PgSqlTransaction trans = psConnection.BeginTransaction();


                                try
                                {
                                    // Converts the chosen percentage into a fraction, for example
                                    // 1 becomes 0.01.
                                    var totalporcentajeRetención = Convert.ToDecimal(frmtasaimp.cbxPorcentaje.Value) / new decimal(100);

                                    cmbOperISR.CodigoProveedor = txtCodigoProveedor.Value.ToString();
                                    cmbOperISR.Sucursal = sSucursalActiva;
                                    // Withheld amount rounded to cents, for example a subtotal of
                                    // 1234.56 at 0.01 gives 12.3456, stored as 12.35.
                                    cmbOperISR.Monto = Math.Round(Convert.ToDecimal(txtSubTotal.Value) * totalporcentajeRetención, 2) ;
                                    cmbOperISR.NumeroDocumento = txtNumeroDocumento.Value.ToString();
                                    cmbOperISR.Observaciones = "";
                                    cmbOperISR.FechaHoraEmision = Convert.ToDateTime(cmbFechaDocumento.Value);
                                    cmbOperISR.TipoDocumento = cmbTipoDocumento.Value.ToString();
                                    // Base recomputed from the rounded amount and rounded to a
                                    // whole number, so it can differ from the subtotal: 12.35 /
                                    // 0.01 = 1235 rather than 1234.56. Math.Round without digits
                                    // rounds a midpoint to the even integer.
                                    cmbOperISR.MontoBaseRetencion = Math.Round(Math.Round(Convert.ToDecimal(txtSubTotal.Value) * totalporcentajeRetención , 2) / totalporcentajeRetención);
                                    cmbOperISR.Porcentaje = Convert.ToDecimal(frmtasaimp.cbxPorcentaje.Value);
                                    cmbOperISR.DEI_CAI_Referencia = txtCAI.Text;
                                    cmbOperISR.DEI_FechaEmisionFacturaReferencia = Convert.ToDateTime(cmbFechaDocumento.Value);

                                    Core.CambiosFiscales.CambiosFiscales tcaic = new Core.CambiosFiscales.CambiosFiscales(psConnection, sSucursalActiva, Core.CambiosFiscales.CambiosFiscales.Talonarios.TALONARIO_NOTA_AUDITORIA_GASTO, null);
                                    // Takes the next number from the branch's fiscal talonario;
                                    // its CAI, number, authorised range and deadline are copied
                                    // onto the voucher below.
                                    tcaic.GenerarCorrelativo();

                                    cmbOperISR.DEI_CAI_Comprobante = tcaic.Correlativo_Generado.CAI;
                                    cmbOperISR.DEI_Numero_Documento = tcaic.Correlativo_Generado.Correlativo;
                                    cmbOperISR.DEI_FechaLimiteAutorizacion_Comprobante = tcaic.Correlativo_Generado.Fecha_Limite_Autorizacion;
                                    cmbOperISR.DEI_RangoFin_Comprobante = tcaic.Correlativo_Generado.Rango_Autorizado_Fin;
                                    cmbOperISR.DEI_RangoInicio_Comprobante = tcaic.Correlativo_Generado.Rango_Autorizado_Inicio;

                                    iNuevoComprobanteISR = cmbOperISR.GuardarNuevoComprobanteISR();
                                    trans.Commit();
                                    resultado = true;
                                    CajaDialogo.Information("Operación realizada con éxito. Se ha creado el comprobante No." + iNuevoComprobanteISR );
                                }
                                catch (Exception ex)
                                {
                                    // On any failure nothing is committed, the message is shown,
                                    // resultado stays false and no report or reselection follows.
                                    trans.Rollback();

                                    CajaDialogo.Error("Error en la operación:" + ex.Message );
                                    
                                }

                                if (resultado == true)
                                {
                                    //Reporte 
                                    RetencionISR.rptComprobanteRetencionISR reporte = new rptComprobanteRetencionISR(psConnection, iNuevoComprobanteISR);


                                    frmReporteador frmRep = new frmReporteador(reporte);
                                    frmRep.MdiParent = this.MdiParent;
                                    frmRep.Show();

                                    // The list is reloaded so the new voucher appears, then
                                    // selected, which fills the read-only voucher details through
                                    // its ValueChanged handler.
                                    CargarComboComprobantesPendientesAsociarProveedor(txtCodigoProveedor.Value.ToString() , iComprobanteISR);
                                    cmbListadoComprobantesISRPendientes.Value = iNuevoComprobanteISR;
                                    cmdAceptar.Focus(); 
                                }

                            }
                        }
                        else
                        {
                            CajaDialogo.Error("Para realizar la retención, El SubTotal de la compra deberá exceder o igualar el monto de Lps 100.00");
                            txtSubTotal.Focus(); 
                        }
                        



                    }
                    else
                    {
                        CajaDialogo.Error("Datos Faltantes : Numero de Documento ");
                        txtNumeroDocumento.Focus(); 
                    }


                }
                else
                {
                    CajaDialogo.Error("Datos Faltantes : Tipo de Documento ");
                    cmbTipoDocumento.Focus(); 
                }
              
            }
            else
            {
                CajaDialogo.Error("Datos Faltantes : El Proveedor ");
                txtCodigoProveedor.Focus(); 
            }
        }
        
        /// <summary>
        /// Inserts a voucher directly through public.sp_insert_comprobante_isr at a fixed 1% rate.
        /// It uses the same rounding as above, for example a subtotal of 500 gives a withheld
        /// amount of 5.00 and a base of 500, and returns the id from the first column of the
        /// result.
        /// </summary>
        public int GuardarComprobanteRetencion()
        { 
            PgSqlCommand cmd = new PgSqlCommand("select * from public.sp_insert_comprobante_isr(:codigoproveedor, :sucursal, :monto, :numerodocumento, :observaciones, :fecha, :montobaseretencion, :tipodocumento)", psConnection);
            cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = txtCodigoProveedor.Value ;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = Math.Round(Convert.ToDecimal(txtSubTotal.Value) * new decimal(0.01), 2);
            cmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = txtNumeroDocumento.Value; 
            cmd.Parameters.Add("observaciones", PgSqlType.VarChar).Value = "";
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFechaDocumento.Value;
            cmd.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = cmbTipoDocumento.Value;
            cmd.Parameters.Add("montobaseretencion", PgSqlType.VarChar).Value = Math.Round(Math.Round(Convert.ToDecimal(txtSubTotal.Value) * new decimal(0.01), 2) / new decimal(0.01));
            
            return Convert.ToInt32(cmd.ExecuteScalar()); 
        }
        #endregion

        #region Eventos sobre SubTotal
        /// <summary>
        /// Each time the subtotal changes, the branch record is fetched to get its tax rate and the
        /// tax is recalculated. For example, with a rate of 15 a subtotal of 200 gives a tax of
        /// 30.00.
        /// </summary>
        private void txtSubTotal_ValueChanged(object sender, EventArgs e)
        {
            Core.Sucursal supc = new Sucursal(psConnection);

            if (string.IsNullOrEmpty(sSucursal))
            {
                supc.RecuperarRegistro("04");
            }
            else
            {
                supc.RecuperarRegistro(sSucursal);
            }



            // Assigning the tax raises the tax editor's ValueChanged, which already recalculates
            // the total; the call below does it again with the same values.
            txtISV.Value = Math.Round(Convert.ToDecimal(txtSubTotal.Value) * (supc.Impuesto / new decimal(100)), 2);
     
            RecalcularTotal();
        }

        private void RecalcularTotal()
        {
            // Total is subtotal plus tax; Convert.ToDecimal turns a null value into 0.
            txtTotal.Value = Convert.ToDecimal(txtSubTotal.Value)  + Convert.ToDecimal(txtISV.Value);
        }
        #endregion

        #region Eventos sobre Aceptar 


        /// <summary>
        /// Checks supplier, document type and number in that order. If no voucher is selected and
        /// ValidarConstanciaPagosACuenta returns false, the user must pick or create a voucher
        /// before the form can be accepted. Otherwise, after confirmation, the DialogResult is set
        /// to OK.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            if (txtCodigoProveedor.Value != null && txtCodigoProveedor.Value != DBNull.Value)
            {
                if (cmbTipoDocumento.Value != DBNull.Value && cmbTipoDocumento.Value != null)
                { 

                    if (txtNumeroDocumento.Value != DBNull.Value && txtNumeroDocumento.Value != null )
                    {
                        if (cmbListadoComprobantesISRPendientes.Value == DBNull.Value || cmbListadoComprobantesISRPendientes.Value == null)
                        {
                            if (!ValidarConstanciaPagosACuenta(txtCodigoProveedor.Value))
                            {
                                CajaDialogo.Error("No se puede continuar, a este proveedor se le debe retener el 1% ya que no ha presentado la constancia de pagos a cuenta"); 
                                CargarComboComprobantesPendientesAsociarProveedor(txtCodigoProveedor.Text.Trim(), iComprobanteISR );
                                // With two or more rows the list is opened for a choice; otherwise
                                // the voucher-creation flow runs straight away.
                                if (cmbListadoComprobantesISRPendientes.Rows.Count >= 2 )
                                {
                                    cmbListadoComprobantesISRPendientes.Focus(); 
                                    cmbListadoComprobantesISRPendientes.PerformAction(UltraComboAction.Dropdown);
                                }
                                else 
                                {
                                    //Abrir crear nuevo comprobante
                                    cmdCrearNuevoComprobanteISR_Click(sender, e);
                                }
                                // Returns without accepting, even if a voucher was just created,
                                // so the user has to press Aceptar again.
                                return;
                            }
                        }
                           
                            if (CajaDialogo.Question("¿Desea Continuar?") == DialogResult.Yes)
                            {
                               
                                // Setting DialogResult closes a form shown with ShowDialog and
                                // hands OK back to the caller.
                                DialogResult = DialogResult.OK;  
                            }
                        

                      
                    }
                    else
                    {
                        CajaDialogo.Error("Datos Faltantes : Numero de Documento ");
                        txtNumeroDocumento.Focus();
                    }


                }
                else
                {
                    CajaDialogo.Error("Datos Faltantes : Tipo de Documento ");
                    cmbTipoDocumento.Focus();
                }

            }
            else
            {
                CajaDialogo.Error("Datos Faltantes : El Proveedor ");
                txtCodigoProveedor.Focus();
            }
        }

        /// <summary>
        /// Looks up the supplier whose code is currently in txtCodigoProveedor. Returns true only
        /// when RetenerISR is set and FechaVencimientoRetencion is on or after today's date from
        /// Tools.Now. A supplier with RetenerISR unset, or an expired date, gives false.
        /// </summary>
        private Boolean ValidarConstanciaPagosACuenta(object pCodigoProveedor)
        {
            Proveedor proveedor = new Proveedor(psConnection);
            proveedor.RecuperarRegistro(txtCodigoProveedor.Value.ToString());

            if (proveedor.RetenerISR)
            {
                return (proveedor.FechaVencimientoRetencion >= Tools.Now(psConnection).Date);
            }
            else 
            {
                return false;
            }


        }


            #endregion
        /// <summary>
        /// Only Return is handled, moving focus to the tax; the function-key shortcuts are not
        /// wired on this field.
        /// </summary>
        private void txtSubTotal_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return :
                    txtISV.Focus();
                    break;

            }
        }
        /// <summary>
        /// Shared by the three buttons so F9, F11 and F12 still work when a button has focus.
        /// </summary>
        private void EventoKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F9:
                    cmdAceptar_Click(sender, e );
                    break;
                case Keys.F11:
                    cmdNuevo_Click(sender, e);
                    break;
                case Keys.F12:
                    cmdSalir_Click(sender, e);
                    break;
            }
        }

        private void ultraNumericEditor1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the selected voucher's supplier, issue date, withheld amount, document number and
        /// percentage from the active row into the read-only fields; with no selection those fields
        /// are cleared, and the amount goes to 0.
        /// </summary>
        private void cmbListadoComprobantesISRPendientes_ValueChanged(object sender, EventArgs e)
        {
            if (cmbListadoComprobantesISRPendientes.Value != null && cmbListadoComprobantesISRPendientes.Value != DBNull.Value)
            {
                txtNombreProveedorComprobante.Value = cmbListadoComprobantesISRPendientes.ActiveRow.Cells["proveedor"].Value;
                cmbFechaEmision.Value = cmbListadoComprobantesISRPendientes.ActiveRow.Cells["fechaemision"].Value;
                txtMontoRetenidoComprobante.Value = cmbListadoComprobantesISRPendientes.ActiveRow.Cells["montoretenido"].Value;
                txtNumeroDocumentoComprobante.Value = cmbListadoComprobantesISRPendientes.ActiveRow.Cells["numerodocumento"].Value ;
                txtPorcentajeRetencion.Value = cmbListadoComprobantesISRPendientes.ActiveRow.Cells["porcentaje"].Value; 
            }
            else 
            {
                txtNombreProveedorComprobante.Value = DBNull.Value;
                cmbFechaEmision.Value = DBNull.Value;
                txtMontoRetenidoComprobante.Value = 0;
                txtNumeroDocumentoComprobante.Value = DBNull.Value ;
                txtPorcentajeRetencion.Value = DBNull.Value  ;
            }
        }

        /// <summary>
        /// Return moves focus to Aceptar, the last step of the Enter chain; the function keys work
        /// as in the other fields.
        /// </summary>
        private void cmbListadoComprobantesISRPendientes_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {

                case Keys.Return :
                    cmdAceptar.Focus();
                    break;

                case Keys.F9:
                    cmdAceptar_Click(sender, e );
                    break;
                case Keys.F11:
                    cmdNuevo_Click(sender, e);
                    break;
                case Keys.F12:
                    cmdSalir_Click(sender, e);
                    break;
            }
        }
     
        }
    }
