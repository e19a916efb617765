/*
 * Windows Forms dialog that collects debit and credit bank notes in two parallel sets of input
 * controls. Controls whose names end in 2 repeat the first set. Each constructor takes a
 * PostgreSQL connection, a branch code and a user, and passes the connection and branch to the
 * embedded entry-detail, payables, deductions and expense-purchase controls. It then fills the
 * lookup combos from database queries and creates a payments form for the same branch. Last, it
 * shortens the window by the height of the navigation tab control. The second constructor also
 * preselects a bank account and runs the account field's leave handler as if the user had typed
 * it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.CuentasxCobrar.ModuloReembolso;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmPosteoNotasDebitoCredito : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public, like txtNumeroTransaccion and txtMonto2, so code holding a reference to the form
        /// can reach it directly.
        /// </summary>
        public Infragistics.Win.UltraWinTabControl.UltraTabControl uTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtaNombreDe;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraButton cmdCerrar;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtmonto;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFecha;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAnombreDe2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumeroTransaccion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroCuenta2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraButton cmdSalir2;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMonto2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFecha2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTipoNota;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        /// <summary>
        /// Designer component container; Dispose releases it when the form is disposed with
        /// disposing set to true.
        /// </summary>
        private System.ComponentModel.Container components;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbRazones;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbTipoNota2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbRazones2;
        /// <summary>
        /// Despite its name this is a combo, not a text box; CargarCuentas binds it to active bank
        /// accounts with the account number as both display and value.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo txtNumeroCuenta;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox COPIAIMAGEN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private System.Windows.Forms.Panel panelabajo;
        private System.Windows.Forms.Panel panelcolorcheque;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox logobanco;
        private Infragistics.Win.Misc.UltraLabel lblNombreBanco;
        private Infragistics.Win.Misc.UltraButton cmdNuevo;
        private Infragistics.Win.Misc.UltraButton cmdGuardar;
        /// <summary>
        /// Connection supplied by the caller and used for every query in the form. The constructors
        /// also hand it to each embedded detail control, so it must be usable when a constructor
        /// runs.
        /// </summary>
        private PgSqlConnection psConnection;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox imagenlogo;
        private System.Windows.Forms.Panel panelabajo2;
        private System.Windows.Forms.Panel panelarriba2;
        private Infragistics.Win.Misc.UltraLabel lblnombrebanco2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox logobanco2;
        private Infragistics.Win.Misc.UltraButton cmdModificar;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// First journal-detail control; both constructors give it the branch and connection and
        /// put it in Ingresando mode before loading its branches and departments.
        /// </summary>
        private cPartida_Detalle cPartida_Detalle1;
        private Infragistics.Win.UltraWinGrid.UltraCombo txtLugar;
        private Infragistics.Win.UltraWinGrid.UltraCombo txtLugar2;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// Second journal-detail control, set up exactly like cPartida_Detalle1.
        /// </summary>
        private cPartida_Detalle cPartida_Detalle2;
        /// <summary>
        /// Branch code from the caller; it is copied to every embedded detail control and used to
        /// load the Core.Sucursal record for the payments form.
        /// </summary>
        private string sSucursal;
        private System.Windows.Forms.Panel panelpartidadetalle;
        private System.Windows.Forms.Panel paneldetallepartida2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbMonedas;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCambioPXE2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbMonedas2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCambioPXE;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEstado;
        private Infragistics.Win.Misc.UltraLabel lblestado;
        private Infragistics.Win.Misc.UltraButton cmbAuditaND;
        private System.Windows.Forms.RadioButton opcionNDPagosProveedores;
        private System.Windows.Forms.RadioButton opcionNDPlanilla;
        private System.Windows.Forms.RadioButton opcionNDComun;
        /// <summary>
        /// Holds the designer size captured right after InitializeComponent, before a constructor
        /// shrinks the window.
        /// </summary>
        private System.Drawing.Size tamanio;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraButton cmdVerDeduccionesEmpleados;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraButton cmdVerDetalleCompras;
        private Infragistics.Win.Misc.UltraButton cmdVerAsientoContable;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utTabControlNavegacion;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleCuentasPorPagar cDetalleCuentasPorPagar1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleDeducciones cDetalleDeducciones1;
        /// <summary>
        /// Payments form built in each constructor from the shared connection, the loaded branch
        /// record, the user and the flag true.
        /// </summary>
        private Galnelin.Bodega.CuentasPorPagar.Formas.frmIngresoAbonosCXP frmPosteoAbonos;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton cmdVerDeducciones;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.Misc.UltraButton cmdVerCXP;
        private Infragistics.Win.Misc.UltraButton cmdVerPartida;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utTabPrincipal;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleCuentasPorPagar cDetalleCuentasPorPagar2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleDeducciones cDetalleDeducciones2;
        /// <summary>
        /// Full window size, recorded before the height is cut by utTabControlNavegacion's height,
        /// so the window can be brought back to full size.
        /// </summary>
        private System.Drawing.Size Tamanio_Normal_Ventana_Size;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAutomatizarPartida;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras cDetalleGastosCompras1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Galnelin.CuentasxCobrar.ModuloReembolso.cDetalleGastosCompras cDetalleGastosCompras2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtConceptopago;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtbeneficiariopagado;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtconceptopagado2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtbeneficicariopagadoa2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCorrelativoND;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtREFBanco;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtREFBanco2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel33;
        private int ReembolsoID;
        private System.DateTime FechaPlanilla;
        private string SucursalPlanilla;
        private int ConceptoId;
        private int iOpcion;
        /// <summary>
        /// User name passed to the constructor and forwarded to the payments form.
        /// </summary>
        private string sUser;

        #region Codigo Generado por Windows Form Designer

        /// <summary>
        /// Journal entry number exposed to callers; it reads and writes iNumeroPartida with no
        /// checks.
        /// </summary>
        public int NumeroPartida
        {
            get { return iNumeroPartida; }
            set { iNumeroPartida = value; }
        }
        /// <summary>
        /// Starts at -1 and stays there until something sets NumeroPartida.
        /// </summary>
        private Int32 iNumeroPartida = -1;
        /// <summary>
        /// Prepares the form for a new note with no account chosen. Every lookup query runs here,
        /// so a failing query throws out of the constructor and no form is created.
        /// </summary>
        public frmPosteoNotasDebitoCredito(PgSqlConnection pConnection, string pSucursal, string pUser)
        {            
            InitializeComponent();
            this.tamanio = this.Size;
            this.psConnection = pConnection;
            this.sSucursal = pSucursal;
            this.sUser = pUser;
            // Branch and connection are assigned before CargarSucursales and CargarDepartamentos
            // run, so those loads see the caller's values.
            this.cPartida_Detalle1.Sucursal = pSucursal;
            this.cPartida_Detalle1.PgConnection = this.psConnection;
            this.cPartida_Detalle1.ComportamientoActual = cPartida_Detalle.ComportamientoControlPartida.Ingresando;
            this.cPartida_Detalle1.CargarSucursales();
            this.cPartida_Detalle1.CargarDepartamentos();

            this.cPartida_Detalle2.Sucursal = pSucursal;
            this.cPartida_Detalle2.PgConnection = this.psConnection;
            this.cPartida_Detalle2.ComportamientoActual = cPartida_Detalle.ComportamientoControlPartida.Ingresando;
            this.cPartida_Detalle2.CargarSucursales();
            this.cPartida_Detalle2.CargarDepartamentos();
            
            // Each loader queries psConnection once and binds the result. CargarMonedas,
            // CargarRazones and CargarSucursales give both control sets the same data.
            this.CargarBancos();
            this.CargarRazones();
            this.CargarCuentas();
            this.CargarSucursales();
            this.CargarMonedas();

            //Instanciar a las variables que son la 
            //integración del detalle con CXP
            this.cDetalleCuentasPorPagar2.psConnection =
            this.cDetalleDeducciones2.pscConnection = 
            this.psConnection;
            this.cDetalleCuentasPorPagar2.Sucursal = this.cDetalleDeducciones2.Sucursal =
                this.sSucursal;
            this.cDetalleCuentasPorPagar2.ComportamientoActual
                = frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Posteo;

            this.cDetalleCuentasPorPagar1.psConnection =
            this.cDetalleDeducciones1.pscConnection =
            this.psConnection;
            this.cDetalleCuentasPorPagar1.Sucursal = this.cDetalleDeducciones1.Sucursal =
                this.sSucursal;
            this.cDetalleCuentasPorPagar1.ComportamientoActual
                = frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Posteo;

            this.cDetalleGastosCompras1.psConnection =  
            this.psConnection;
            this.cDetalleGastosCompras1.Sucursal = this.sSucursal;
            this.cDetalleGastosCompras1.BloquearTab_ISR = false;
            this.cDetalleGastosCompras1.ComportamientoActual 
                = frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Posteo;
            // Both expense-purchase controls share their other settings; they differ only here,
            // with Presupuesto for the first set and PosteoCxC for the second.
            this.cDetalleGastosCompras1.OperacionSqlActual 
                = cDetalleGastosCompras.OperacionSQL.Presupuesto;

            this.cDetalleGastosCompras2.psConnection =
            this.psConnection;
            this.cDetalleGastosCompras2.Sucursal = this.sSucursal;
            this.cDetalleGastosCompras2.BloquearTab_ISR = false;
            this.cDetalleGastosCompras2.ComportamientoActual
                = frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Posteo;
            this.cDetalleGastosCompras2.OperacionSqlActual
                = cDetalleGastosCompras.OperacionSQL.PosteoCxC;


            // Loads the full branch record by its code so the payments form receives an object
            // rather than the bare code.
            Core.Sucursal oSucursal= new Core.Sucursal(psConnection);
            oSucursal.RecuperarRegistro(sSucursal);
            frmPosteoAbonos = new Galnelin.Bodega.CuentasPorPagar.Formas.frmIngresoAbonosCXP(psConnection,oSucursal,pUser,true);



            // Captured only after all loading, so it reflects the finished layout. For example, a
            // 900x700 form with a 250-pixel navigation tab control becomes 900x450.
            this.Tamanio_Normal_Ventana_Size = this.Size;
            // Clears the note type to DBNull, so no type is preselected.
            this.cmbTipoNota.Value = System.DBNull.Value;
            this.Size =
                new System.Drawing.Size(this.Tamanio_Normal_Ventana_Size.Width,
                    this.Tamanio_Normal_Ventana_Size.Height - this.utTabControlNavegacion.Size.Height);
            // Hides the journal-detail panel and the payroll and supplier-payment options; only
            // opcionNDComun keeps its designer visibility.
            this.panelpartidadetalle.Visible = false;
            this.opcionNDPlanilla.Visible = false;
            this.opcionNDPagosProveedores.Visible = false;
            // Resets the first journal-detail control and enables saving; the second constructor
            // does neither of these.
            this.cPartida_Detalle1.Limpiar();
            this.cmdGuardar.Enabled = true;
            this.txtNumeroCuenta.Focus();
        }
        /// <summary>
        /// Calls contabilidad.sp_obtiene_codigo_banco_de_cuenta with the account number as a
        /// varchar and converts the single result to int. A null result converts to 0, while a
        /// DBNull result makes Convert.ToInt32 throw InvalidCastException.
        /// </summary>
        private int ObtenerCodigoBanco(string NumeroCuenta_)
        {
            PgSqlCommand psComando = new PgSqlCommand("select * from contabilidad.sp_obtiene_codigo_banco_de_cuenta(:p_cuenta_banco)", this.psConnection);
            psComando.Parameters.Add("p_cuenta_banco", PgSqlType.VarChar).Value = NumeroCuenta_;
            return Convert.ToInt32(psComando.ExecuteScalar());
        }
        /// <summary>
        /// Opens the form with a known account preselected. It runs the same setup as the first
        /// constructor but skips Limpiar, the panel and option hiding, the save-button enabling and
        /// the focus call.
        /// </summary>
        public frmPosteoNotasDebitoCredito(PgSqlConnection pConnection, string pSucursal, string pUser,string numerocuenta, int codigobanco)
        {                        
            InitializeComponent();
            this.tamanio = this.Size;
            this.psConnection = pConnection;
            this.sSucursal = pSucursal;
            // Overwritten at the end of this constructor, so the size recorded there is the one
            // kept.
            this.Tamanio_Normal_Ventana_Size = this.Size;
            
            //Instanciar a las variables que son la 
            //integración del detalle con CXP

            this.cDetalleCuentasPorPagar2.psConnection =
            this.cDetalleDeducciones2.pscConnection =
            this.psConnection;
            this.cDetalleCuentasPorPagar2.Sucursal = this.cDetalleDeducciones2.Sucursal =
                this.sSucursal;

            this.cDetalleCuentasPorPagar1.psConnection =
            this.cDetalleDeducciones1.pscConnection =
            this.psConnection;
            this.cDetalleCuentasPorPagar1.Sucursal = this.cDetalleDeducciones1.Sucursal =
                this.sSucursal;
            

            this.sUser = pUser;
            this.cPartida_Detalle1.Sucursal = pSucursal;
            this.cPartida_Detalle1.PgConnection = this.psConnection;
            this.cPartida_Detalle1.ComportamientoActual = cPartida_Detalle.ComportamientoControlPartida.Ingresando;
            this.cPartida_Detalle1.CargarSucursales();
            this.cPartida_Detalle1.CargarDepartamentos();

            this.cPartida_Detalle2.Sucursal = pSucursal;
            this.cPartida_Detalle2.PgConnection = this.psConnection;
            this.cPartida_Detalle2.ComportamientoActual = cPartida_Detalle.ComportamientoControlPartida.Ingresando;
            this.cPartida_Detalle2.CargarSucursales();
            this.cPartida_Detalle2.CargarDepartamentos();
            this.CargarBancos();
            this.CargarRazones();
            this.CargarCuentas();
            this.CargarSucursales();
            this.CargarMonedas();

            //Instanciar a las variables que son la 
            //integración del detalle con CXP
            this.cDetalleCuentasPorPagar2.psConnection =
            this.cDetalleDeducciones2.pscConnection =
            this.psConnection;
            this.cDetalleCuentasPorPagar2.Sucursal = this.cDetalleDeducciones2.Sucursal =
                this.sSucursal;
            this.cDetalleCuentasPorPagar2.ComportamientoActual
                = frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Posteo;

            this.cDetalleCuentasPorPagar1.psConnection =
            this.cDetalleDeducciones1.pscConnection =
            this.psConnection;
            this.cDetalleCuentasPorPagar1.Sucursal = this.cDetalleDeducciones1.Sucursal =
                this.sSucursal;
            this.cDetalleCuentasPorPagar1.ComportamientoActual
                = frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Posteo;
            this.cDetalleGastosCompras1.psConnection =
            this.psConnection;
            this.cDetalleGastosCompras1.Sucursal = this.sSucursal;
            this.cDetalleGastosCompras1.BloquearTab_ISR = false;
            this.cDetalleGastosCompras1.ComportamientoActual
                = frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Posteo;
            this.cDetalleGastosCompras1.OperacionSqlActual
                = cDetalleGastosCompras.OperacionSQL.Presupuesto;

            this.cDetalleGastosCompras2.psConnection =
            this.psConnection;
            this.cDetalleGastosCompras2.Sucursal = this.sSucursal;
            this.cDetalleGastosCompras2.BloquearTab_ISR = false;
            this.cDetalleGastosCompras2.ComportamientoActual
                = frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.Posteo;
            this.cDetalleGastosCompras2.OperacionSqlActual
                = cDetalleGastosCompras.OperacionSQL.PosteoCxC;

            Core.Sucursal oSucursal = new Core.Sucursal(psConnection);
            oSucursal.RecuperarRegistro(sSucursal);
            frmPosteoAbonos = new Galnelin.Bodega.CuentasPorPagar.Formas.frmIngresoAbonosCXP(psConnection, oSucursal, pUser, true);

            // The bank is looked up from the account through ObtenerCodigoBanco, so an account the
            // function does not resolve leaves the bank combo at 0 or throws.
            this.cmbBanco.Value = this.ObtenerCodigoBanco(numerocuenta);
            this.txtNumeroCuenta.Text = numerocuenta;
            // Sets both Text and Value so the combo shows and holds the account. It then calls the
            // leave handler directly so the same follow-up work runs as when the user leaves the
            // field.
            this.txtNumeroCuenta.Value = numerocuenta;
            this.txtNumeroCuenta_Leave(this, EventArgs.Empty);

            this.Tamanio_Normal_Ventana_Size = this.Size;
            this.cmbTipoNota.Value = System.DBNull.Value;
            this.Size =
                new System.Drawing.Size(this.Tamanio_Normal_Ventana_Size.Width,
                    this.Tamanio_Normal_Ventana_Size.Height - this.utTabControlNavegacion.Size.Height);

        }

        /// <summary>
        /// One DataTable, ordered by currency code, is bound to both currency combos, so the two
        /// share a single set of rows.
        /// </summary>
        private void CargarMonedas() {
            PgSqlDataAdapter daMonedas = new PgSqlDataAdapter(new PgSqlCommand("select codigomoneda,descripcion from contabilidad.monedas order by codigomoneda", psConnection));
            DataTable dt = new DataTable("dt1");
            daMonedas.Fill(dt);
            this.cmbMonedas.DataSource = dt;
            this.cmbMonedas.DisplayMember = "descripcion";
            this.cmbMonedas.ValueMember = "codigomoneda";
            this.cmbMonedas2.DataSource = dt;
            this.cmbMonedas2.DisplayMember = "descripcion";
            this.cmbMonedas2.ValueMember = "codigomoneda";
        }

        private void CargarCuentas()
        {
            // Joins accounts to banks and keeps only accounts not flagged inactiva, ordered by
            // account number. The bank code and bank description columns come along in each combo
            // row.
            PgSqlDataAdapter daCuentas = new PgSqlDataAdapter("select numerocuenta,cba.codigobanco,bancodescripcion \r\n                           from public.b_cuentasbancarias cba,\r\n                                public.b_banco bco  \r\n                           where bco.codigobanco = cba.codigobanco and not cba.inactiva\r\n                           order by numerocuenta", psConnection);
            DataTable dt = new DataTable("dt1");
            daCuentas.Fill(dt);
            this.txtNumeroCuenta.DataSource = dt;
            this.txtNumeroCuenta.DisplayMember = "numerocuenta";
            this.txtNumeroCuenta.ValueMember = "numerocuenta";
        }

        private void CargarRazones()
        {
            // Reasons are ordered by description and shared between both reason combos through one
            // DataTable.
            string Sql_ = "select codigorazon, descripcion from public.b_razon order by descripcion";
            DataTable tabla = new DataTable("dt1");
            PgSqlDataAdapter adap = new PgSqlDataAdapter(Sql_, this.psConnection);
            adap.Fill(tabla);
            cmbRazones.DataSource = tabla;
            cmbRazones.DisplayMember = "descripcion";
            cmbRazones.ValueMember = "codigorazon";
            cmbRazones2.DataSource = tabla;
            cmbRazones2.DisplayMember = "descripcion";
            cmbRazones2.ValueMember = "codigorazon";
        }
        private void CargarSucursales()
        {
            // Only localities with activa set to true are loaded; both place combos share the
            // table, showing the description and returning the sucursal code.
            PgSqlDataAdapter var = new PgSqlDataAdapter(
                new PgSqlCommand("select sucursal,descripcion from public.localidades where activa = true order by sucursal", psConnection));
            DataTable dt = new DataTable("dt1");
            var.Fill(dt);
            this.txtLugar.DataSource = dt;
            this.txtLugar.ValueMember = "sucursal";
            this.txtLugar.DisplayMember = "descripcion";
            this.txtLugar2.DataSource = dt;
            this.txtLugar2.ValueMember = "sucursal";
            this.txtLugar2.DisplayMember = "descripcion";
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
