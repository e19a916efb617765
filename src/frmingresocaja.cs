/*
 * Builds a cash-desk window over one PostgreSQL connection. The constructor stores the connection,
 * branch, user and cashier code in fields and sets cmbFechaLiquidacion and cbxFechaConsultaVales
 * from Core.Tools.FacturacionDate. It then calls CargarFacturas, which fills two dsFacturasCaja
 * instances with the pending and cancelled documents for the date in cmbFechadePosteo, so that
 * combo must hold its value before the load runs. After loading, CargarFacturas sets resource
 * images on pending rows and colours both grids by document type and by the listaparaanular flag.
 * The constructor then creates the mechanic helpers, binds the vale grids and calls the account,
 * banner and vale-type loaders.
 */
using Galnelin.Core.Users_Login;
using Core.Lealtad.Clases;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmIngresoCaja : Form
    {
        private System.Windows.Forms.Panel panelabajo;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Used by every query in this form. It is passed by ref to the ComisionMecanico and
        /// Mecanico constructors, so those constructors are able to replace the instance stored in
        /// this field.
        /// </summary>
        private Devart.Data.PostgreSql.PgSqlConnection psConnection;
        private Infragistics.Win.Misc.UltraButton cmdsalir;
        private string sSucursal;
        private Infragistics.Win.Misc.UltraButton cmdRefrescar;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmIngresoCajaUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmIngresoCajaUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmIngresoCajaUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmIngresoCajaUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _frmIngresoCajaAutoHideControl;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmIngresoCaja_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmIngresoCaja_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmIngresoCaja_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmIngresoCaja_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Panel panel8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.Misc.UltraButton cmdNuevo;
        private Infragistics.Win.Misc.UltraButton cmdGuardar;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbxFechaPago;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPagado;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Pending documents. CargarFacturas refills its detalle table, sets the forma_entrega and
        /// forma_pago image columns on each row, and adds type codes 1 to 6 to its tipos table.
        /// </summary>
        private Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja dsDocumentosPendientes;
        /// <summary>
        /// A second instance of the same typed dataset, used for cancelled documents. Unlike the
        /// pending instance, its tipos table also receives code 7, and CargarFacturas sets no
        /// images on its rows.
        /// </summary>
        private Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja dsDocumentosCancelados;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        /// <summary>
        /// CargarFacturas binds the Value of this combo, not dtFechaPosteo, as the date parameter
        /// of both of its queries.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechadePosteo;
        private string sUser;
        private Infragistics.Win.Misc.UltraButton cmdImprimir;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel lblFechaLiquidacion;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFechaLiquidacion;
        private Infragistics.Win.Misc.UltraButton cmdCargarDatos;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtContrasenia;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMonto;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbAutorizado;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbEntregadoPor;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbRazon;
        private System.Windows.Forms.GroupBox groupBox3;
        private string sCodigoCajero;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbTipo;
        private Infragistics.Win.Misc.UltraButton cmdLimpiarVale;
        private Infragistics.Win.Misc.UltraButton cmdGuardarVale;
        private System.Windows.Forms.GroupBox grpVales;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTasaCambiaria;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbNumeroCuenta;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroCheque;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtMontoCheque;
        private System.Windows.Forms.GroupBox groupBox4;
        private Infragistics.Win.Misc.UltraButton cmdGuardarCheque;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtMontoEnLetras;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel6;
        private Infragistics.Win.UltraWinGrid.UltraGrid grDocumentosCancelados;
        /// <summary>
        /// A copy of the posting date passed to the constructor. CargarFacturas never reads it, so
        /// it stays at the constructor value even if cmbFechadePosteo is changed later.
        /// </summary>
        private System.DateTime dtFechaPosteo;
        /// <summary>
        /// The constructor sets this to the same cashier code it stores in sCodigoCajero.
        /// </summary>
        private string cajeroid;
        private Infragistics.Win.UltraWinGrid.UltraGrid gr_detalles_comisiones_mecanicos;
        private Galnelin.CuentasxCobrar.DataSets.comisionesmecanicos comisionesmecanicos1;
        private System.Windows.Forms.GroupBox groupBox5;
        private Infragistics.Win.Misc.UltraButton cmdGuardarProforma;
        private Infragistics.Win.UltraWinGrid.UltraGrid grVales;
        private Infragistics.Win.UltraWinGrid.UltraGrid grValesProcesados;
        private string cajaid;
        /// <summary>
        /// Static, so every open instance of this form shares a single value.
        /// </summary>
        public static string autoriza_vale;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel30;
        private System.Windows.Forms.Panel panel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtfiltropendientes;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        /// <summary>
        /// Static like autoriza_vale, so its value is shared across all instances of the form.
        /// </summary>
        public static bool valido;
        private int conta_comisiones;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtTotalComision;
        private Infragistics.Win.Misc.UltraLabel lblnumcomisiones2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtnombremecanico;
        private Infragistics.Win.Misc.UltraButton cmdMarcarParaAnular;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHabilitarEdicion;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEntregadoPor;
        private Infragistics.Win.Misc.UltraButton cmdReprintC;
        private decimal total;
        private System.Windows.Forms.Button cmbActivarSeleccion;
        /// <summary>
        /// Static, so a value written by one instance of the form is visible to every other
        /// instance.
        /// </summary>
        public static string Factura_Numero;
        /// <summary>
        /// The constructor explicitly resets semaforo, inicio and LeerTarjetaPrimeraVez to zero.
        /// </summary>
        private int semaforo;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.CheckBox chkTodas;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel lblcodigocaja;
        private Infragistics.Win.Misc.UltraLabel lblcajero;
        private Infragistics.Win.Misc.UltraLabel lblcaja;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private int inicio;
        private ClienteLealtad ClienteLealtadCanje;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCanjeEmpresa;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCanjeOcupacion;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCanjeTelefono;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCanjeCorreo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCanjeIdentidad;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCanjeNombre;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinGrid.UltraGrid grCanjesPendientes;
        private System.Windows.Forms.Button cmdCanjeNuevo;
        private System.Windows.Forms.Button cmdEfectuarCanje;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Galnelin.CuentasxCobrar.DataSets.dsCanjeCaja dsCanjeCaja1;
        private System.Windows.Forms.Button cmdReimprimirCanje;
        private int LeerTarjetaPrimeraVez;
        /// <summary>
        /// The constructor creates both banner lists before it calls CargarListaClientesBanners, so
        /// both lists already exist when that call runs.
        /// </summary>
        private System.Collections.ArrayList ListaBannerAplicarACliente;
        private System.Collections.ArrayList ListaDeBannerActivosConClientes;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private System.Windows.Forms.GroupBox groupBox6;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DateTimePicker dtFechaConsultaCheques;
        private Galnelin.CuentasxCobrar.DataSets.dsConsultaCheques dsConsultaCheques1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel28;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbxFechaConsultaVales;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet opGridSeleccionado;
        private Infragistics.Win.Misc.UltraLabel ultraLabel29;
        private System.Windows.Forms.Button cmdCredito;
        private System.Windows.Forms.Button cmdCambioDevolucion;
        private System.Windows.Forms.Button cmdDomicilio;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbxTipoVale;
        private Infragistics.Win.Misc.UltraLabel ultraLabel31;
        private System.ComponentModel.BackgroundWorker bkgwPendientesImprimir;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private System.Windows.Forms.Timer ControladorPintadoBotonesDocumentosPendientes;
        private System.ComponentModel.BackgroundWorker bkgwInteraccion;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private System.Windows.Forms.Button cmdTaller;
        private System.Windows.Forms.Button cmdNotasCredito;
        private UsersLogin UserLoginNew;
        private bool AtendiendoCLiente;
        private System.DateTime FechaLimiteEmision;
        private int RangoAutorizadoInicio;
        private int RangoAutorizadoFin;
        private System.Windows.Forms.Button cmdValesTaller;
        private System.Windows.Forms.Timer tmVerificadorVales;
        private Infragistics.Win.UltraWinGrid.UltraGrid grFacturasPendientes;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageRecibosCCP;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Galnelin.Core.Credito_Corto_Plazo.ctl_ingreso_recibos_ccp ctl_ingreso_recibos_ccp1;
        private DevExpress.XtraEditors.SimpleButton cmdCOnsultaFormaPago;
        private System.Windows.Forms.Button btnEnrolar;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private string CuentaCredito;
        private Galnelin.Core.ComisionMecanico cmMecanico;
        private Galnelin.Core.Mecanico mMecanico;
        public System.Drawing.Bitmap fotoIdentidad;
        private string CodigoMecanicoComision;
        private int v_count_vales_taller;
        private bool exito;

        #region Constructores

        /// <summary>
        /// Construction order matters here. Controls are created first, then the connection and
        /// identity fields are stored, then the date combos are set. Only after that are the
        /// documents loaded, because the load reads psConnection, sSucursal and cmbFechadePosteo.
        /// </summary>
        public frmIngresoCaja(Devart.Data.PostgreSql.PgSqlConnection pConnection, string pSucursal, string pUser
          , string codigocajero, DateTime fechaPosteo, UsersLogin pUserLoginNew)
        {
            // Called before the constructor touches any control or dataset field below.
            InitializeComponent();
            psConnection = pConnection;
            // Turns off the WinForms check for control access from a thread other than the
            // creating one. The property is static, so the setting applies to all controls, not
            // only this form.
            CheckForIllegalCrossThreadCalls = false;
            sUser = pUser;
            sSucursal = pSucursal;
            // Chained assignment: cajeroid and sCodigoCajero both receive codigocajero.
            cajeroid = sCodigoCajero = codigocajero;
            UserLoginNew = pUserLoginNew;

            // psConnection was assigned above this call. If FacturacionDate reassigns its ref
            // argument, only the local parameter pConnection changes and the field keeps the
            // original connection.
            cmbFechaLiquidacion.Value = Core.Tools.FacturacionDate(ref pConnection, sSucursal);
            // The vale-query date starts on the same day as cmbFechaLiquidacion.
            cbxFechaConsultaVales.Value = cmbFechaLiquidacion.Value;

            // Events on the posting-date combo are switched off while its first value is set, so
            // none of its change handlers fire here. The documents are then loaded explicitly by
            // the CargarFacturas call below.
            cmbFechadePosteo.EventManager.AllEventsEnabled = false;
            cmbFechadePosteo.Value = fechaPosteo;
            cmbFechadePosteo.EventManager.AllEventsEnabled = true;

            dtFechaPosteo = fechaPosteo;

            // CargarFacturas catches only IOException. Any other exception propagates out of the
            // constructor here, before the mechanic helpers and the vale grids are set up.
            CargarFacturas();

            cmMecanico = new Core.ComisionMecanico(ref this.psConnection);
            mMecanico = new Core.Mecanico(ref this.psConnection);

            // dtVale and dtValeproforma already exist at this point, because C# runs field
            // initializers before the constructor body.
            grVales.DataSource = dtVale;
            grValesProcesados.DataSource = dtValeproforma;
            CargarCuentas();
            semaforo = 0;
            inicio = 0;
            // Receives the same connection object that was stored in psConnection.
            ClienteLealtadCanje = new ClienteLealtad(pConnection);
            LeerTarjetaPrimeraVez = 0;

            ListaBannerAplicarACliente = new System.Collections.ArrayList();
            ListaDeBannerActivosConClientes = new System.Collections.ArrayList();

            CargarListaClientesBanners(pConnection);

            CargarTiposDeVale();
        }

        #endregion Constructores

        #region ATRIBUTOS

        /// <summary>
        /// The "dt1" and "dt2" tables are created by field initializers, so they exist before the
        /// constructor binds them to grVales and grValesProcesados.
        /// </summary>
        private DataTable dtVale = new System.Data.DataTable("dt1");
        private DataTable dtValeproforma = new System.Data.DataTable("dt2");

        private string CorrelativoNotaCredito = "";

        //Globales
        private string NumeroCai = "";

        public string rutaFoto = "";

        private DataTable tabla_cliente_experto = new System.Data.DataTable();

        private string CodigoMecanico = "";

        private string cedula_mecanico = "";

        #endregion ATRIBUTOS

        /// <summary>
        /// Reloads both document datasets for the date currently in cmbFechadePosteo and the branch
        /// in sSucursal, then restyles both grids. Restyling relies on each grid already showing
        /// its dataset, with the detail rows in band 1. Only IOException is handled; in that case
        /// the connection is reopened and the load is not retried.
        /// </summary>
        private void CargarFacturas()
        {
            try
            {
                // DataSet.Clear empties every table, including tipos, so calling this method again
                // rebuilds the type list without duplicate rows.
                this.dsDocumentosPendientes.Clear();
                this.dsDocumentosCancelados.Clear();

                object[] o = null;

                // DataRowCollection.Add(object[]) builds a new row from the values, so one array
                // can be added to both tipos tables.
                object[] valuesc = { 1, "Fact.CONTADO" };
                this.dsDocumentosPendientes.tipos.Rows.Add(valuesc);
                this.dsDocumentosCancelados.tipos.Rows.Add(valuesc);

                o = new object[] { 2, "Fact.CREDITO" };
                this.dsDocumentosPendientes.tipos.Rows.Add(o);
                this.dsDocumentosCancelados.tipos.Rows.Add(o);

                o = new object[] { 3, "RECIBOS" };
                this.dsDocumentosPendientes.tipos.Rows.Add(o);
                this.dsDocumentosCancelados.tipos.Rows.Add(o);

                o = new object[] { 4, "C/D" };
                this.dsDocumentosPendientes.tipos.Rows.Add(o);
                this.dsDocumentosCancelados.tipos.Rows.Add(o);

                o = new object[] { 5, "N/C" };
                this.dsDocumentosPendientes.tipos.Rows.Add(o);
                this.dsDocumentosCancelados.tipos.Rows.Add(o);

                o = new object[] { 6, "N/D" };
                this.dsDocumentosPendientes.tipos.Rows.Add(o);
                this.dsDocumentosCancelados.tipos.Rows.Add(o);

                //7	OTROS
                o = new object[] { 7, "OTROS" };
                // Code 7 is added only to the cancelled dataset. The pending dataset's tipos table
                // holds codes 1 to 6 only.
                this.dsDocumentosCancelados.tipos.Rows.Add(o);

                // Besides all function columns, returns concatenacion, which joins tipo,
                // numerofactura, valor_1, valor_2 and cliente with the PostgreSQL || operator. If
                // any of those five values is NULL, the whole concatenacion is NULL.
                string query = @"select *,
                                      tipo||numerofactura||valor_1||valor_2||cliente as concatenacion
                                from public.ft_view_facturas_caja_v3 (
                                                                      :p_fecha,
                                                                      :p_sucursal
                                                                    );";

                PgSqlCommand comm = new PgSqlCommand(query, this.psConnection);

                // The date comes from the combo's Value, which the constructor set from
                // fechaPosteo with the combo's events disabled.
                comm.Parameters.Add("p_fecha", PgSqlType.Date).Value = cmbFechadePosteo.Value;
                comm.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;

                PgSqlDataAdapter da = new PgSqlDataAdapter(comm);
                // Fills the typed detalle table by name, so the result columns must match that
                // table's schema.
                da.Fill(dsDocumentosPendientes, dsDocumentosPendientes.Tables["detalle"].TableName);

                // Each pending row gets its images from resource bitmaps, keyed on the numeric id
                // columns returned by the query.
                foreach (Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja.detalleRow rw in dsDocumentosPendientes.detalle)
                {
                    // Ids 1, 2 and 3 select the tienda, autoservicio and domicilio images. Any
                    // other id leaves forma_entrega as it came from the query.
                    switch (rw.id_forma_entrega)
                    {
                        case 1:
                            rw.forma_entrega = Galnelin.CuentasxCobrar.Properties.Resources.forma_entrega_tienda;
                            break;

                        case 2:
                            rw.forma_entrega = Galnelin.CuentasxCobrar.Properties.Resources.forma_entrega_autoservicio_;
                            break;

                        case 3:
                            rw.forma_entrega = Galnelin.CuentasxCobrar.Properties.Resources.forma_entrega_domicilio;
                            break;

                        default:
                            break;
                    }
                    // Only ids 7 and 8 get an image. Every other id, for example 3, explicitly
                    // sets forma_pago to null.
                    switch (rw.id_forma_pago)
                    {
                        case 7:
                            rw.forma_pago = Galnelin.CuentasxCobrar.Properties.Resources.forma_pago_transferencia;
                            break;

                        case 8:
                            rw.forma_pago = Galnelin.CuentasxCobrar.Properties.Resources.forma_pago_pay;
                            break;

                        default:
                            rw.forma_pago = null;
                            break;
                    }
                }

                // Cancelled documents are read for the same date and branch. They get the same
                // concatenacion column, but no image mapping afterwards.
                query = @"select *,
                                tipo||numerofactura||valor_1||valor_2||cliente as concatenacion
                                from public.v3_sp_devuelve_documentos_cancelados(:fechaemision,:sucursal) ";
                comm = new PgSqlCommand(query, this.psConnection);
                comm.Parameters.Add("fechaemision", PgSqlType.Date).Value = cmbFechadePosteo.Value;
                comm.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                PgSqlDataAdapter da2 = new PgSqlDataAdapter(comm);

                // Appends the results to the cancelled dataset's detalle table, which was emptied
                // at the start of the method.
                da2.Fill(this.dsDocumentosCancelados, this.dsDocumentosCancelados.Tables["detalle"].TableName);

                // Colours top-level pending rows by tipo. For example, tipo "1" becomes LightBlue,
                // "2" becomes Cornsilk, and any other value, such as "3" (RECIBOS), becomes
                // Salmon. The comparison is made on the string form of the cell value.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in this.grFacturasPendientes.Rows)
                {
                    if (r.Cells["tipo"].Value.ToString() == "1")
                    {
                        r.Appearance.BackColor = Color.LightBlue;
                    }
                    else if (r.Cells["tipo"].Value.ToString() == "2")
                    {
                        r.Appearance.BackColor = Color.Cornsilk;
                    }
                    else
                    {
                        r.Appearance.BackColor = Color.Salmon;
                    }
                }

                // Applies the same tipo colours to the cancelled grid.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in this.grDocumentosCancelados.Rows)
                {
                    if (r.Cells["tipo"].Value.ToString() == "1")
                    {
                        r.Appearance.BackColor = Color.LightBlue;
                    }
                    else if (r.Cells["tipo"].Value.ToString() == "2")
                    {
                        r.Appearance.BackColor = Color.Cornsilk;
                    }
                    else
                    {
                        r.Appearance.BackColor = Color.Salmon;
                    }
                }

                // ACORDEON
                grFacturasPendientes.Rows.ExpandAll(true);

                // Walks every data row of child band 1 in the pending grid, after all of its rows
                // have been expanded.
                Infragistics.Win.UltraWinGrid.GridRowType rowtype;
                rowtype = Infragistics.Win.UltraWinGrid.GridRowType.DataRow;
                foreach (UltraGridRow item in grFacturasPendientes.DisplayLayout.Bands[1].GetRowEnumerator(rowtype))
                {
                    // A row flagged listaparaanular gets a DarkGray background on both its cells
                    // and its row selector.
                    if (Convert.ToBoolean(item.Cells["listaparaanular"].Value))
                    {
                        item.CellAppearance.BackColor = Color.DarkGray;
                        item.RowSelectorAppearance.BackColor = Color.DarkGray;
                    }
                    else
                    {
                        // Unflagged rows are set back to White with a Control-coloured selector.
                        // This keeps a row whose flag was cleared from keeping the gray it got on
                        // an earlier load.
                        item.CellAppearance.BackColor = Color.White;
                        item.RowSelectorAppearance.BackColor = SystemColors.Control;
                    }
                }

                rowtype = Infragistics.Win.UltraWinGrid.GridRowType.DataRow;
                // Applies the same listaparaanular gray and reset to band 1 of the cancelled grid.
                // This grid is not expanded first.
                foreach (UltraGridRow item in grDocumentosCancelados.DisplayLayout.Bands[1].GetRowEnumerator(rowtype))
                {
                    if (Convert.ToBoolean(item.Cells["listaparaanular"].Value))
                    {
                        item.CellAppearance.BackColor = Color.DarkGray;
                        item.RowSelectorAppearance.BackColor = Color.DarkGray;
                    }
                    else
                    {
                        item.CellAppearance.BackColor = Color.White;
                        item.RowSelectorAppearance.BackColor = SystemColors.Control;
                    }
                }
            }
            catch (System.IO.IOException)
            {
                // Only reopens the connection. The grids keep whatever was filled before the
                // IOException was thrown.
                psConnection.Open();
            }
        }

        /// <summary>
        /// Disposes the designer component container only when called with disposing set to true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Any exception thrown by the base Form disposal is caught and discarded, so it never
            // leaves this method.
            try
            {
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }
    }
}
