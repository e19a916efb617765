/*
 * Windows Forms screen for reconciling a branch's bank accounts against their movements. The
 * constructor loads the currency, document type and bank lookups plus the branch's active
 * accounts, and builds one tab per account; the tab's Key is the account's position in
 * dtCuentasBancarias. Selecting a tab or pressing the search button calls a PostgreSQL function
 * for the movements between the two dates, binds them to grDetalle, fills the opening and final
 * balance boxes, and colours negative balances and row states. Ticking either checkbox column
 * copies the mark to the other column and saves it at once, and the reconcile button classifies
 * every grid row and hands the result to a dialog. All queries run on the single psConnection
 * passed in, which the form never opens, closes or disposes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinTabControl;
using GrapeCity.ActiveReports.Util;
using Infragistics.Win.UltraWinExplorerBar;
using Galnelin.Core.Users_Login;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmConciliarBancos : System.Windows.Forms.Form
    {
        Panel panel1;
        Panel panel3;
        Panel panel2;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Connection supplied by the caller and used by every query, reader and scalar in the
        /// form.
        /// </summary>
        private PgSqlConnection psConnection;
        Panel panel6;
        /// <summary>
        /// Branch code from the constructor; it filters the accounts query and the bank
        /// configuration lookup in CargarLogo.
        /// </summary>
        string sSucursal;
        private UltraTabControl uTab;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Panel panel7;
        private Panel panelarriba;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox COPIAIMAGEN;
        /// <summary>
        /// Hidden, disabled combo bound to b_banco. Its Value is set from code so that
        /// cmbBanco_ValueChanged reloads the header name, colour and logo for that bank.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco;
        private Infragistics.Win.Misc.UltraLabel lblNombreBanco;
        private Panel panel8;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox logobanco;
        private ToolTip toolTip1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbDesde;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbHasta;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton cmdBuscar;
        Panel panel4;
        private UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// Hidden combo used as the grid's editor for the tipodocumento column, so numeric codes
        /// display as their abbreviation.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbTipoDocumento;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtdebito;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtCredito;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSaldoenBancos;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtSaldo;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _frmConsultaMovimientosCuentaBancariasAutoHideControl;
        private GroupBox groupBox1;
        /// <summary>
        /// Option set whose DataValue picks the grid column that txtFiltro searches: 0 fecha, 1
        /// tipodocumento, 2 numerodocumento, 3 descripcion, 4 monto.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionFiltro;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFiltro;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNumero;
        /// <summary>
        /// Movement grid bound to dtMovimientos. The conciliar and conciliar2 bool columns hold the
        /// same mark in two visible positions and are kept equal by grDetalle_CellChange and the
        /// bulk toggle.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNumero2;
        private Infragistics.Win.Misc.UltraLabel lblsaldo;
        private Infragistics.Win.Misc.UltraLabel lblsaldoenbancos;
        private Panel panelsaldoarriba;
        private Infragistics.Win.Misc.UltraLabel lblsaldoanteriorbancos;
        private Infragistics.Win.Misc.UltraLabel lblsaldoanterior;
        private Panel panelsaldoabajo;
        private Panel panel223;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChequeSinCobrar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Panel panel5;
        private GroupBox groupBox2;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbMonedas;
        private Infragistics.Win.Misc.UltraButton cmdMarcarSeleccionadas;
        private Infragistics.Win.Misc.UltraButton cmdRealizarConciliacion;
        /// <summary>
        /// Final balances. They are copied from the last grid row after a search, or from the
        /// opening balances when the range has no movements.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoConciliado;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoNormal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoLibros;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        /// <summary>
        /// Opening balances as of the Desde date, read from
        /// b_sp_devuelve_saldo_conciliados_anteriores.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoAnteriorLibros;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoNormalAnterior;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoAnteriorConciliado;
        /// <summary>
        /// Background colour for processing-date cells whose date is on or before Hasta.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraColorPicker cmbColorProcesadoContablemente;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        /// <summary>
        /// Background colour of the fecha cell on rows already reconciled; the Ctrl+P note in the
        /// grid footer refers to rows in this colour.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraColorPicker cmbColorConciliado;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ColorNoProcesadoContablemente;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdNuevaConsulta;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private UsersLogin userlogin;//<summary>Usuario actual del sistema</summary>
        private string sUser;//<summary>Indentificador de Usuario del sistema</summary>
        
        /// <summary>
        /// Filled by CargarCuentasBancarias. Its index column ties each row to the tab whose Key is
        /// the same number, and codigobanco() relies on that link.
        /// </summary>
        DataTable dtCuentasBancarias = new DataTable("dt1");//Para cargar dataSorce de combo de Cuentas Bancarias
        /// <summary>
        /// Movements of the selected account for the date range. The grid is bound to it, and tab
        /// changes and Limpiar clear it.
        /// </summary>
        DataTable dtMovimientos = new DataTable("dt2");

        /// <summary>
        /// Constructor de la clase frmConciliarBancos
        /// </summary>
        /// <param name="pConnection">Clase que contiene la conexion a la base de datos</param>
        /// <param name="pSucursal">Clave de la sucursal que se esta conciliando</param>
        public frmConciliarBancos(PgSqlConnection pConnection,string pSucursal,string psUser, UsersLogin pUsuarioActual)
        {
            // The controls must exist before the lines below assign dates and bind lookups to
            // them.
            InitializeComponent();
            // Both dates start at today's date and time.
            cmbDesde.Value = cmbHasta.Value = System.DateTime.Now;
            // The connection and branch must be stored before the loaders run, because every
            // loader queries through psConnection and the accounts query filters on sSucursal.
            psConnection = pConnection;
            sSucursal = pSucursal;
            sUser = psUser;
            // CargarBancos binds cmbBanco first, so that AsignarIndicesACuentasBancarias can set
            // its Value for each account row.
            CargarBancos();
            CargarCuentasBancarias();
            CargarTipoDocumentos();
            CargarMonedas();
            // None of the loaders read userlogin; it is only passed on to frmPosteoChequesBancos.
            userlogin = pUsuarioActual;
        }
        /// <summary>
        /// Binds the currency filter. A synthetic row with code '0' and text TODAS is unioned with
        /// the currencies used by at least one bank account.
        /// </summary>
        private void CargarMonedas()
        {
            // UNION also removes duplicate rows, and with no ORDER BY the row order is decided by
            // the database.
            PgSqlDataAdapter da = new PgSqlDataAdapter("select '0' as codigomoneda, 'TODAS' as descripcion union select codigomoneda, descripcion from contabilidad.monedas where codigomoneda in (select distinct codigomoneda::varchar from public.b_cuentasbancarias)",psConnection);
            System.Data.DataTable dt = new DataTable("dt1");
            da.Fill(dt);
            cmbMonedas.DataSource = dt;
            cmbMonedas.DisplayMember = "descripcion";
            cmbMonedas.ValueMember = "codigomoneda";
        }
        /// <summary>
        /// Lookup for the grid's tipodocumento editor, ordered by code.
        /// </summary>
        private void CargarTipoDocumentos()
        {
            PgSqlDataAdapter da = new PgSqlDataAdapter("select codigotipodocumento,abreviatura from public.b_tipo_documento order by codigotipodocumento", psConnection);
            DataTable dt = new DataTable("dt1");
            da.Fill(dt);
            cmbTipoDocumento.DataSource = dt;
            cmbTipoDocumento.DisplayMember = "abreviatura";
            cmbTipoDocumento.ValueMember = "codigotipodocumento";

        }
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip and the dock manager. The grid and the other child
            // controls are disposed through the Controls collection by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codigo generado por el Diseñador de Windows Forms

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConciliarBancos));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransaccion", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debito", 7);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("credito", 8);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("conciliado", 9);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", 10);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ordenid", 11);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("lugar", 12);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("conciliar", 13);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldonormal", 14);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldolibros", 15);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldoconciliado", 16);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("procesadocontablemente", 17);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldo", 18);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor1", 19);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor2", 20);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldochequessincobrar", 21);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldoenbancos", 22);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaprocesadocontablemente", 23);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("conciliar2", 24);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            this.cmbTipoDocumento = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtNumero = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtdebito = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtCredito = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtSaldo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtSaldoenBancos = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFiltro = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.OpcionFiltro = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbMonedas = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cmbDesde = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHasta = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdBuscar = new Infragistics.Win.Misc.UltraButton();
            this.COPIAIMAGEN = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cmbBanco = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdNuevaConsulta = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.ColorNoProcesadoContablemente = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbColorConciliado = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbColorProcesadoContablemente = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.cmdRealizarConciliacion = new Infragistics.Win.Misc.UltraButton();
            this.cmdMarcarSeleccionadas = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelsaldoabajo = new System.Windows.Forms.Panel();
            this.panel223 = new System.Windows.Forms.Panel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSaldoConciliado = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblsaldo = new Infragistics.Win.Misc.UltraLabel();
            this.txtSaldoNormal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSaldoLibros = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblsaldoenbancos = new Infragistics.Win.Misc.UltraLabel();
            this.panelarriba = new System.Windows.Forms.Panel();
            this.panelsaldoarriba = new System.Windows.Forms.Panel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.txtSaldoAnteriorConciliado = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblsaldoanteriorbancos = new Infragistics.Win.Misc.UltraLabel();
            this.txtSaldoAnteriorLibros = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblsaldoanterior = new Infragistics.Win.Misc.UltraLabel();
            this.txtSaldoNormalAnterior = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNumero2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblNombreBanco = new Infragistics.Win.Misc.UltraLabel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.logobanco = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.txtChequeSinCobrar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmConsultaMovimientosCuentaBancariasAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtdebito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoenBancos)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonedas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColorNoProcesadoContablemente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorConciliado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorProcesadoContablemente)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
            this.panelsaldoabajo.SuspendLayout();
            this.panel223.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoConciliado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoLibros)).BeginInit();
            this.panelarriba.SuspendLayout();
            this.panelsaldoarriba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorConciliado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorLibros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoNormalAnterior)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChequeSinCobrar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbTipoDocumento
            // 
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbTipoDocumento.Appearance = appearance1;
            this.cmbTipoDocumento.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbTipoDocumento.DisplayMember = "";
            this.cmbTipoDocumento.Enabled = false;
            this.cmbTipoDocumento.Location = new System.Drawing.Point(392, 16);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.Size = new System.Drawing.Size(8, 21);
            this.cmbTipoDocumento.TabIndex = 38;
            this.cmbTipoDocumento.ValueMember = "";
            this.cmbTipoDocumento.Visible = false;
            // 
            // txtNumero
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtNumero.Appearance = appearance2;
            this.txtNumero.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Long;
            this.txtNumero.Location = new System.Drawing.Point(352, 8);
            this.txtNumero.MaxValue = new decimal(99999999999);
            this.txtNumero.MinValue = new decimal(0);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.PromptChar = ' ';
            this.txtNumero.Size = new System.Drawing.Size(8, 20);
            this.txtNumero.TabIndex = 45;
            this.txtNumero.Visible = false;
            // 
            // txtdebito
            // 
            this.txtdebito.Location = new System.Drawing.Point(384, 16);
            this.txtdebito.Name = "txtdebito";
            this.txtdebito.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.txtdebito.PromptChar = ' ';
            this.txtdebito.Size = new System.Drawing.Size(8, 21);
            this.txtdebito.TabIndex = 39;
            this.txtdebito.Visible = false;
            // 
            // txtCredito
            // 
            this.txtCredito.Location = new System.Drawing.Point(344, 16);
            this.txtCredito.Name = "txtCredito";
            this.txtCredito.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.txtCredito.PromptChar = ' ';
            this.txtCredito.Size = new System.Drawing.Size(8, 21);
            this.txtCredito.TabIndex = 40;
            this.txtCredito.Visible = false;
            // 
            // txtSaldo
            // 
            this.txtSaldo.Location = new System.Drawing.Point(392, 16);
            this.txtSaldo.Name = "txtSaldo";
            this.txtSaldo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.txtSaldo.PromptChar = ' ';
            this.txtSaldo.Size = new System.Drawing.Size(8, 21);
            this.txtSaldo.TabIndex = 41;
            this.txtSaldo.Visible = false;
            // 
            // txtSaldoenBancos
            // 
            this.txtSaldoenBancos.Location = new System.Drawing.Point(392, 16);
            this.txtSaldoenBancos.Name = "txtSaldoenBancos";
            this.txtSaldoenBancos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.txtSaldoenBancos.PromptChar = ' ';
            this.txtSaldoenBancos.Size = new System.Drawing.Size(8, 21);
            this.txtSaldoenBancos.TabIndex = 42;
            this.txtSaldoenBancos.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(888, 64);
            this.panel1.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(456, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(432, 64);
            this.panel6.TabIndex = 16;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtFiltro);
            this.groupBox1.Controls.Add(this.OpcionFiltro);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 64);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtrar por:";
            // 
            // txtFiltro
            // 
            this.txtFiltro.AutoSize = true;
            this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFiltro.Location = new System.Drawing.Point(3, 32);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(426, 21);
            this.txtFiltro.TabIndex = 1;
            this.txtFiltro.ValueChanged += new System.EventHandler(this.txtFiltro_ValueChanged);
            // 
            // OpcionFiltro
            // 
            this.OpcionFiltro.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.OpcionFiltro.CheckedIndex = 0;
            this.OpcionFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.OpcionFiltro.ItemAppearance = appearance3;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "Tipo Documento";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "No. Documento";
            valueListItem3.DataValue = ((short)(3));
            valueListItem3.DisplayText = "Descripcion";
            valueListItem4.DataValue = ((short)(0));
            valueListItem4.DisplayText = "Fecha";
            valueListItem5.DataValue = ((short)(4));
            valueListItem5.DisplayText = "Monto";
            this.OpcionFiltro.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.OpcionFiltro.Location = new System.Drawing.Point(3, 16);
            this.OpcionFiltro.Name = "OpcionFiltro";
            this.OpcionFiltro.Size = new System.Drawing.Size(426, 16);
            this.OpcionFiltro.TabIndex = 0;
            this.OpcionFiltro.Text = "Tipo Documento";
            this.OpcionFiltro.ValueChanged += new System.EventHandler(this.OpcionFiltro_ValueChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.cmbDesde);
            this.panel4.Controls.Add(this.ultraLabel1);
            this.panel4.Controls.Add(this.cmbHasta);
            this.panel4.Controls.Add(this.ultraLabel2);
            this.panel4.Controls.Add(this.cmdBuscar);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(456, 64);
            this.panel4.TabIndex = 15;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.Controls.Add(this.groupBox2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(288, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(168, 64);
            this.panel5.TabIndex = 9;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbMonedas);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(168, 64);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ver solo cuentas en:";
            // 
            // cmbMonedas
            // 
            this.cmbMonedas.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbMonedas.DisplayMember = "";
            this.cmbMonedas.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbMonedas.Location = new System.Drawing.Point(8, 32);
            this.cmbMonedas.Name = "cmbMonedas";
            this.cmbMonedas.Size = new System.Drawing.Size(152, 21);
            this.cmbMonedas.TabIndex = 0;
            this.cmbMonedas.ValueMember = "";
            this.cmbMonedas.ValueChanged += new System.EventHandler(this.cmbMonedas_ValueChanged);
            // 
            // cmbDesde
            // 
            dateButton1.Caption = "Today";
            this.cmbDesde.DateButtons.Add(dateButton1);
            this.cmbDesde.Location = new System.Drawing.Point(56, 10);
            this.cmbDesde.Name = "cmbDesde";
            this.cmbDesde.NonAutoSizeHeight = 23;
            this.cmbDesde.Size = new System.Drawing.Size(104, 21);
            this.cmbDesde.TabIndex = 6;
            this.cmbDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDesde_KeyDown);
            // 
            // ultraLabel1
            // 
            appearance4.ForeColor = System.Drawing.Color.White;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(8, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "Desde:";
            // 
            // cmbHasta
            // 
            dateButton2.Caption = "Today";
            this.cmbHasta.DateButtons.Add(dateButton2);
            this.cmbHasta.Location = new System.Drawing.Point(56, 34);
            this.cmbHasta.Name = "cmbHasta";
            this.cmbHasta.NonAutoSizeHeight = 23;
            this.cmbHasta.Size = new System.Drawing.Size(104, 21);
            this.cmbHasta.TabIndex = 7;
            this.cmbHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbHasta_KeyDown);
            // 
            // ultraLabel2
            // 
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance5;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(8, 37);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(38, 14);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "Hasta:";
            // 
            // cmdBuscar
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance6.Image = ((object)(resources.GetObject("appearance48.Image")));
            this.cmdBuscar.Appearance = appearance6;
            this.cmdBuscar.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBuscar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ButtonSeamless;
            this.cmdBuscar.Location = new System.Drawing.Point(166, 10);
            this.cmdBuscar.Name = "cmdBuscar";
            this.cmdBuscar.Size = new System.Drawing.Size(112, 45);
            this.cmdBuscar.SupportThemes = false;
            this.cmdBuscar.TabIndex = 8;
            this.cmdBuscar.Text = "Ver Movimientos";
            this.cmdBuscar.Click += new System.EventHandler(this.cmdBuscar_Click);
            // 
            // COPIAIMAGEN
            // 
            this.COPIAIMAGEN.BackColor = System.Drawing.Color.White;
            this.COPIAIMAGEN.BorderShadowColor = System.Drawing.Color.Empty;
            this.COPIAIMAGEN.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsXP;
            this.COPIAIMAGEN.Image = ((object)(resources.GetObject("COPIAIMAGEN.Image")));
            this.COPIAIMAGEN.Location = new System.Drawing.Point(376, 16);
            this.COPIAIMAGEN.Name = "COPIAIMAGEN";
            this.COPIAIMAGEN.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.COPIAIMAGEN.Size = new System.Drawing.Size(8, 16);
            this.COPIAIMAGEN.TabIndex = 37;
            this.COPIAIMAGEN.Visible = false;
            // 
            // cmbBanco
            // 
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbBanco.Appearance = appearance7;
            this.cmbBanco.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbBanco.DisplayMember = "";
            this.cmbBanco.Enabled = false;
            this.cmbBanco.Location = new System.Drawing.Point(392, 16);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.Size = new System.Drawing.Size(8, 21);
            this.cmbBanco.TabIndex = 30;
            this.cmbBanco.ValueMember = "";
            this.cmbBanco.Visible = false;
            this.cmbBanco.ValueChanged += new System.EventHandler(this.cmbBanco_ValueChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel3.Controls.Add(this.cmdNuevaConsulta);
            this.panel3.Controls.Add(this.cmdSalir);
            this.panel3.Controls.Add(this.ColorNoProcesadoContablemente);
            this.panel3.Controls.Add(this.ultraLabel7);
            this.panel3.Controls.Add(this.cmbColorConciliado);
            this.panel3.Controls.Add(this.ultraLabel6);
            this.panel3.Controls.Add(this.ultraLabel5);
            this.panel3.Controls.Add(this.cmbColorProcesadoContablemente);
            this.panel3.Controls.Add(this.cmdRealizarConciliacion);
            this.panel3.Controls.Add(this.cmdMarcarSeleccionadas);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 382);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(888, 32);
            this.panel3.TabIndex = 2;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // cmdNuevaConsulta
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance8.Image = ((object)(resources.GetObject("appearance50.Image")));
            this.cmdNuevaConsulta.Appearance = appearance8;
            this.cmdNuevaConsulta.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNuevaConsulta.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ButtonSeamless;
            this.cmdNuevaConsulta.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdNuevaConsulta.Location = new System.Drawing.Point(608, 0);
            this.cmdNuevaConsulta.Name = "cmdNuevaConsulta";
            this.cmdNuevaConsulta.Size = new System.Drawing.Size(136, 32);
            this.cmdNuevaConsulta.SupportThemes = false;
            this.cmdNuevaConsulta.TabIndex = 26;
            this.cmdNuevaConsulta.Text = "Limpiar";
            this.cmdNuevaConsulta.Click += new System.EventHandler(this.cmdNuevaConsulta_Click);
            // 
            // cmdSalir
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance9.Image = ((object)(resources.GetObject("appearance51.Image")));
            this.cmdSalir.Appearance = appearance9;
            this.cmdSalir.BackColor = System.Drawing.SystemColors.Control;
            this.cmdSalir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ButtonSeamless;
            this.cmdSalir.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSalir.Location = new System.Drawing.Point(744, 0);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(144, 32);
            this.cmdSalir.SupportThemes = false;
            this.cmdSalir.TabIndex = 25;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // ColorNoProcesadoContablemente
            // 
            this.ColorNoProcesadoContablemente.AutoSize = true;
            this.ColorNoProcesadoContablemente.Color = System.Drawing.Color.Red;
            this.ColorNoProcesadoContablemente.Location = new System.Drawing.Point(768, 6);
            this.ColorNoProcesadoContablemente.Name = "ColorNoProcesadoContablemente";
            this.ColorNoProcesadoContablemente.Size = new System.Drawing.Size(40, 21);
            this.ColorNoProcesadoContablemente.TabIndex = 23;
            this.ColorNoProcesadoContablemente.Text = "Red";
            // 
            // ultraLabel7
            // 
            appearance10.ForeColor = System.Drawing.Color.White;
            this.ultraLabel7.Appearance = appearance10;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(600, 9);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(164, 14);
            this.ultraLabel7.TabIndex = 22;
            this.ultraLabel7.Text = "No procesado Contablemente:";
            // 
            // cmbColorConciliado
            // 
            this.cmbColorConciliado.AutoSize = true;
            this.cmbColorConciliado.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.cmbColorConciliado.Location = new System.Drawing.Point(552, 6);
            this.cmbColorConciliado.Name = "cmbColorConciliado";
            this.cmbColorConciliado.Size = new System.Drawing.Size(40, 21);
            this.cmbColorConciliado.TabIndex = 21;
            this.cmbColorConciliado.Text = "255, 255, 128";
            // 
            // ultraLabel6
            // 
            appearance11.ForeColor = System.Drawing.Color.White;
            this.ultraLabel6.Appearance = appearance11;
            this.ultraLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel6.Location = new System.Drawing.Point(480, 9);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel6.TabIndex = 20;
            this.ultraLabel6.Text = "Conciliado:";
            // 
            // ultraLabel5
            // 
            appearance12.ForeColor = System.Drawing.Color.White;
            this.ultraLabel5.Appearance = appearance12;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(288, 9);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(143, 14);
            this.ultraLabel5.TabIndex = 19;
            this.ultraLabel5.Text = "Procesado Contablemente";
            // 
            // cmbColorProcesadoContablemente
            // 
            this.cmbColorProcesadoContablemente.AutoSize = true;
            this.cmbColorProcesadoContablemente.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.cmbColorProcesadoContablemente.Location = new System.Drawing.Point(440, 6);
            this.cmbColorProcesadoContablemente.Name = "cmbColorProcesadoContablemente";
            this.cmbColorProcesadoContablemente.Size = new System.Drawing.Size(40, 21);
            this.cmbColorProcesadoContablemente.TabIndex = 18;
            this.cmbColorProcesadoContablemente.Text = "255, 192, 128";
            this.cmbColorProcesadoContablemente.ColorChanged += new System.EventHandler(this.ultraColorPicker1_ColorChanged);
            // 
            // cmdRealizarConciliacion
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance13.Image = ((object)(resources.GetObject("appearance55.Image")));
            this.cmdRealizarConciliacion.Appearance = appearance13;
            this.cmdRealizarConciliacion.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRealizarConciliacion.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ButtonSeamless;
            this.cmdRealizarConciliacion.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdRealizarConciliacion.Location = new System.Drawing.Point(136, 0);
            this.cmdRealizarConciliacion.Name = "cmdRealizarConciliacion";
            this.cmdRealizarConciliacion.Size = new System.Drawing.Size(136, 32);
            this.cmdRealizarConciliacion.SupportThemes = false;
            this.cmdRealizarConciliacion.TabIndex = 17;
            this.cmdRealizarConciliacion.Text = "Realizar Conciliacion";
            this.cmdRealizarConciliacion.Click += new System.EventHandler(this.cmdRealizarConciliacion_Click);
            // 
            // cmdMarcarSeleccionadas
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance14.Image = ((object)(resources.GetObject("appearance56.Image")));
            this.cmdMarcarSeleccionadas.Appearance = appearance14;
            this.cmdMarcarSeleccionadas.BackColor = System.Drawing.SystemColors.Control;
            this.cmdMarcarSeleccionadas.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007ButtonSeamless;
            this.cmdMarcarSeleccionadas.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdMarcarSeleccionadas.Location = new System.Drawing.Point(0, 0);
            this.cmdMarcarSeleccionadas.Name = "cmdMarcarSeleccionadas";
            this.cmdMarcarSeleccionadas.Size = new System.Drawing.Size(136, 32);
            this.cmdMarcarSeleccionadas.SupportThemes = false;
            this.cmdMarcarSeleccionadas.TabIndex = 13;
            this.cmdMarcarSeleccionadas.Text = "Marcar Filas Seleccionados";
            this.cmdMarcarSeleccionadas.Click += new System.EventHandler(this.cmdConciliarFilasSeleccionadas_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uTab);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(888, 318);
            this.panel2.TabIndex = 3;
            // 
            // uTab
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.uTab.Appearance = appearance15;
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPageControl1);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(0, 0);
            this.uTab.Name = "uTab";
            this.uTab.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.panel7,
            this.panelarriba});
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(888, 318);
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.uTab.TabHeaderAreaAppearance = appearance16;
            this.uTab.TabIndex = 1;
            this.uTab.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowCompressed;
            this.uTab.TabsPerRow = 10;
            this.uTab.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.uTab_SelectedTabChanging);
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.uTab_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.panel7);
            this.ultraTabSharedControlsPage1.Controls.Add(this.panelarriba);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(884, 295);
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.grDetalle);
            this.panel7.Controls.Add(this.panelsaldoabajo);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 56);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(884, 239);
            this.panel7.TabIndex = 2;
            // 
            // grDetalle
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.grDetalle.DisplayLayout.Appearance = appearance17;
            this.grDetalle.DisplayLayout.AutoFitColumns = true;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.Header.Caption = "No.Transaccion";
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 24;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.Header.Caption = "Fecha";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 64;
            ultraGridColumn5.Header.Caption = "No.Cuenta";
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 53;
            ultraGridColumn6.Header.Caption = "Banco";
            ultraGridColumn6.Header.VisiblePosition = 4;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 57;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn7.EditorControl = this.cmbTipoDocumento;
            ultraGridColumn7.Header.Caption = "Tipo Documento";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 24;
            ultraGridColumn9.Header.Caption = "Monto";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 71;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn10.Header.Caption = "No.Documento";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Width = 36;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn11.CellAppearance = appearance18;
            ultraGridColumn11.Format = "#,##0.00";
            ultraGridColumn11.Header.Caption = "Debito";
            ultraGridColumn11.Header.VisiblePosition = 12;
            ultraGridColumn11.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn11.PromptChar = ' ';
            ultraGridColumn11.Width = 88;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance19.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn12.CellAppearance = appearance19;
            ultraGridColumn12.Format = "#,##0.00";
            ultraGridColumn12.Header.Caption = "Credito";
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn12.PromptChar = ' ';
            ultraGridColumn12.Width = 80;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn15.Header.Caption = "Conciliado";
            ultraGridColumn15.Header.VisiblePosition = 17;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 52;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn16.Header.Caption = "Descripcion";
            ultraGridColumn16.Header.VisiblePosition = 7;
            ultraGridColumn16.Width = 131;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn17.Header.Caption = "No.Trans";
            ultraGridColumn17.Header.VisiblePosition = 1;
            ultraGridColumn17.Width = 31;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn18.Header.Caption = "Lugar";
            ultraGridColumn18.Header.VisiblePosition = 5;
            ultraGridColumn18.Width = 39;
            ultraGridColumn19.DataType = typeof(bool);
            ultraGridColumn19.DefaultCellValue = false;
            ultraGridColumn19.Header.Caption = "Conciliar";
            ultraGridColumn19.Header.VisiblePosition = 11;
            ultraGridColumn19.Width = 27;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance20.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn8.CellAppearance = appearance20;
            ultraGridColumn8.Format = "#,##0.00";
            ultraGridColumn8.Header.Caption = "Saldo Normal";
            ultraGridColumn8.Width = 80;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance21.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn13.CellAppearance = appearance21;
            ultraGridColumn13.Format = "#,##0.00";
            ultraGridColumn13.Header.Caption = "Saldo Libros";
            ultraGridColumn13.Width = 80;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance22.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn14.CellAppearance = appearance22;
            ultraGridColumn14.Format = "#,##0.00";
            ultraGridColumn14.Header.Caption = "Saldo Conciliado";
            ultraGridColumn14.Width = 80;
            ultraGridColumn22.Header.Caption = "Proc. Cont.";
            ultraGridColumn22.Header.VisiblePosition = 18;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Width = 55;
            ultraGridColumn21.Header.VisiblePosition = 19;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 20;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 66;
            ultraGridColumn23.Header.VisiblePosition = 21;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 66;
            ultraGridColumn24.Header.VisiblePosition = 22;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 96;
            ultraGridColumn25.Header.VisiblePosition = 23;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn26.Header.Caption = "Fecha Procesado Cont.";
            ultraGridColumn26.Header.VisiblePosition = 24;
            ultraGridColumn26.Width = 75;
            ultraGridColumn27.DataType = typeof(bool);
            ultraGridColumn27.DefaultCellValue = false;
            ultraGridColumn27.Header.Caption = "Conciliar";
            ultraGridColumn27.Header.VisiblePosition = 13;
            ultraGridColumn27.Width = 26;
            ultraGridBand1.Columns.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridColumn[] {
            ultraGridColumn1,
            ultraGridColumn3,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn8,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn22,
            ultraGridColumn21,
            ultraGridColumn20,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27});
            ultraGridBand1.SummaryFooterCaption = "Gran Total";
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance23.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.grDetalle.DisplayLayout.Override.RowAppearance = appearance23;
            this.grDetalle.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance24;
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.grDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance25;
            this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDetalle.Location = new System.Drawing.Point(0, 0);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(882, 189);
            this.grDetalle.TabIndex = 2;
            this.grDetalle.Text = "Movimientos de Cuenta  [Ctrl - P Imprimir Reporte Conciliacion]";
            this.grDetalle.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grDetalle_BeforeCellUpdate);
            this.grDetalle.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDetalle_AfterCellUpdate_1);
            this.grDetalle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grDetalle_KeyPress);
            this.grDetalle.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDetalle_CellChange);
            this.grDetalle.DoubleClick += new System.EventHandler(this.grDetalle_DoubleClick);
            this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
            // 
            // panelsaldoabajo
            // 
            this.panelsaldoabajo.Controls.Add(this.panel223);
            this.panelsaldoabajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelsaldoabajo.Location = new System.Drawing.Point(0, 189);
            this.panelsaldoabajo.Name = "panelsaldoabajo";
            this.panelsaldoabajo.Size = new System.Drawing.Size(882, 48);
            this.panelsaldoabajo.TabIndex = 1;
            // 
            // panel223
            // 
            this.panel223.BackColor = System.Drawing.SystemColors.Control;
            this.panel223.Controls.Add(this.ultraLabel8);
            this.panel223.Controls.Add(this.ultraLabel9);
            this.panel223.Controls.Add(this.txtSaldoConciliado);
            this.panel223.Controls.Add(this.ultraLabel3);
            this.panel223.Controls.Add(this.lblsaldo);
            this.panel223.Controls.Add(this.txtSaldoNormal);
            this.panel223.Controls.Add(this.txtSaldoLibros);
            this.panel223.Controls.Add(this.lblsaldoenbancos);
            this.panel223.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel223.Location = new System.Drawing.Point(82, 0);
            this.panel223.Name = "panel223";
            this.panel223.Size = new System.Drawing.Size(800, 48);
            this.panel223.TabIndex = 47;
            this.panel223.Paint += new System.Windows.Forms.PaintEventHandler(this.panel223_Paint);
            // 
            // ultraLabel8
            // 
            appearance26.FontData.BoldAsString = "True";
            appearance26.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel8.Appearance = appearance26;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(8, 4);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(32, 14);
            this.ultraLabel8.TabIndex = 51;
            this.ultraLabel8.Text = "Nota:";
            // 
            // ultraLabel9
            // 
            appearance27.FontData.BoldAsString = "False";
            this.ultraLabel9.Appearance = appearance27;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(24, 16);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(360, 32);
            this.ultraLabel9.TabIndex = 50;
            this.ultraLabel9.Text = "Para imprimir el detalle de la conciliacion de un documento ubiquese en una fila " +
    "pintada en color amarillo y presione la tecla Ctrl-P";
            // 
            // txtSaldoConciliado
            // 
            appearance28.BackColorDisabled = System.Drawing.Color.White;
            appearance28.ForeColorDisabled = System.Drawing.Color.Black;
            appearance28.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtSaldoConciliado.Appearance = appearance28;
            this.txtSaldoConciliado.AutoSize = true;
            this.txtSaldoConciliado.Enabled = false;
            this.txtSaldoConciliado.Location = new System.Drawing.Point(680, 18);
            this.txtSaldoConciliado.Name = "txtSaldoConciliado";
            this.txtSaldoConciliado.Size = new System.Drawing.Size(112, 21);
            this.txtSaldoConciliado.TabIndex = 48;
            // 
            // ultraLabel3
            // 
            appearance29.FontData.BoldAsString = "True";
            appearance29.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel3.Appearance = appearance29;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(680, 2);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(96, 14);
            this.ultraLabel3.TabIndex = 47;
            this.ultraLabel3.Text = "Saldo Conciliado:";
            // 
            // lblsaldo
            // 
            appearance30.FontData.BoldAsString = "True";
            appearance30.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblsaldo.Appearance = appearance30;
            this.lblsaldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsaldo.Location = new System.Drawing.Point(400, 2);
            this.lblsaldo.Name = "lblsaldo";
            this.lblsaldo.Size = new System.Drawing.Size(79, 14);
            this.lblsaldo.TabIndex = 15;
            this.lblsaldo.Text = "Saldo Normal:";
            // 
            // txtSaldoNormal
            // 
            appearance31.BackColorDisabled = System.Drawing.Color.White;
            appearance31.ForeColorDisabled = System.Drawing.Color.Black;
            appearance31.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtSaldoNormal.Appearance = appearance31;
            this.txtSaldoNormal.AutoSize = true;
            this.txtSaldoNormal.Enabled = false;
            this.txtSaldoNormal.Location = new System.Drawing.Point(400, 18);
            this.txtSaldoNormal.Name = "txtSaldoNormal";
            this.txtSaldoNormal.Size = new System.Drawing.Size(112, 21);
            this.txtSaldoNormal.TabIndex = 44;
            // 
            // txtSaldoLibros
            // 
            appearance32.BackColorDisabled = System.Drawing.Color.White;
            appearance32.ForeColorDisabled = System.Drawing.Color.Black;
            appearance32.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtSaldoLibros.Appearance = appearance32;
            this.txtSaldoLibros.AutoSize = true;
            this.txtSaldoLibros.Enabled = false;
            this.txtSaldoLibros.Location = new System.Drawing.Point(544, 18);
            this.txtSaldoLibros.Name = "txtSaldoLibros";
            this.txtSaldoLibros.Size = new System.Drawing.Size(112, 21);
            this.txtSaldoLibros.TabIndex = 46;
            // 
            // lblsaldoenbancos
            // 
            appearance33.FontData.BoldAsString = "True";
            appearance33.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblsaldoenbancos.Appearance = appearance33;
            this.lblsaldoenbancos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsaldoenbancos.Location = new System.Drawing.Point(544, 2);
            this.lblsaldoenbancos.Name = "lblsaldoenbancos";
            this.lblsaldoenbancos.Size = new System.Drawing.Size(89, 14);
            this.lblsaldoenbancos.TabIndex = 45;
            this.lblsaldoenbancos.Text = "Saldo en Libros:";
            // 
            // panelarriba
            // 
            this.panelarriba.BackColor = System.Drawing.SystemColors.Highlight;
            this.panelarriba.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelarriba.Controls.Add(this.panelsaldoarriba);
            this.panelarriba.Controls.Add(this.txtNumero2);
            this.panelarriba.Controls.Add(this.txtNumero);
            this.panelarriba.Controls.Add(this.lblNombreBanco);
            this.panelarriba.Controls.Add(this.panel8);
            this.panelarriba.Controls.Add(this.txtCredito);
            this.panelarriba.Controls.Add(this.txtdebito);
            this.panelarriba.Controls.Add(this.COPIAIMAGEN);
            this.panelarriba.Controls.Add(this.txtSaldo);
            this.panelarriba.Controls.Add(this.txtSaldoenBancos);
            this.panelarriba.Controls.Add(this.cmbBanco);
            this.panelarriba.Controls.Add(this.cmbTipoDocumento);
            this.panelarriba.Controls.Add(this.txtChequeSinCobrar);
            this.panelarriba.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelarriba.Location = new System.Drawing.Point(0, 0);
            this.panelarriba.Name = "panelarriba";
            this.panelarriba.Size = new System.Drawing.Size(884, 56);
            this.panelarriba.TabIndex = 0;
            // 
            // panelsaldoarriba
            // 
            this.panelsaldoarriba.Controls.Add(this.ultraLabel4);
            this.panelsaldoarriba.Controls.Add(this.txtSaldoAnteriorConciliado);
            this.panelsaldoarriba.Controls.Add(this.lblsaldoanteriorbancos);
            this.panelsaldoarriba.Controls.Add(this.txtSaldoAnteriorLibros);
            this.panelsaldoarriba.Controls.Add(this.lblsaldoanterior);
            this.panelsaldoarriba.Controls.Add(this.txtSaldoNormalAnterior);
            this.panelsaldoarriba.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelsaldoarriba.Location = new System.Drawing.Point(458, 0);
            this.panelsaldoarriba.Name = "panelsaldoarriba";
            this.panelsaldoarriba.Size = new System.Drawing.Size(424, 54);
            this.panelsaldoarriba.TabIndex = 47;
            // 
            // ultraLabel4
            // 
            appearance34.FontData.BoldAsString = "True";
            appearance34.ForeColor = System.Drawing.Color.White;
            appearance34.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel4.Appearance = appearance34;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(308, 8);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(96, 14);
            this.ultraLabel4.TabIndex = 46;
            this.ultraLabel4.Text = "Saldo Conciliado:";
            // 
            // txtSaldoAnteriorConciliado
            // 
            appearance35.BackColorDisabled = System.Drawing.Color.White;
            appearance35.ForeColorDisabled = System.Drawing.Color.Black;
            appearance35.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtSaldoAnteriorConciliado.Appearance = appearance35;
            this.txtSaldoAnteriorConciliado.AutoSize = true;
            this.txtSaldoAnteriorConciliado.Enabled = false;
            this.txtSaldoAnteriorConciliado.Location = new System.Drawing.Point(304, 27);
            this.txtSaldoAnteriorConciliado.Name = "txtSaldoAnteriorConciliado";
            this.txtSaldoAnteriorConciliado.Size = new System.Drawing.Size(112, 21);
            this.txtSaldoAnteriorConciliado.TabIndex = 47;
            // 
            // lblsaldoanteriorbancos
            // 
            appearance36.FontData.BoldAsString = "True";
            appearance36.ForeColor = System.Drawing.Color.White;
            appearance36.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblsaldoanteriorbancos.Appearance = appearance36;
            this.lblsaldoanteriorbancos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsaldoanteriorbancos.Location = new System.Drawing.Point(156, 8);
            this.lblsaldoanteriorbancos.Name = "lblsaldoanteriorbancos";
            this.lblsaldoanteriorbancos.Size = new System.Drawing.Size(134, 14);
            this.lblsaldoanteriorbancos.TabIndex = 15;
            this.lblsaldoanteriorbancos.Text = "Saldo Anterior en Libros:";
            // 
            // txtSaldoAnteriorLibros
            // 
            appearance37.BackColorDisabled = System.Drawing.Color.White;
            appearance37.ForeColorDisabled = System.Drawing.Color.Black;
            appearance37.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtSaldoAnteriorLibros.Appearance = appearance37;
            this.txtSaldoAnteriorLibros.AutoSize = true;
            this.txtSaldoAnteriorLibros.Enabled = false;
            this.txtSaldoAnteriorLibros.Location = new System.Drawing.Point(168, 27);
            this.txtSaldoAnteriorLibros.Name = "txtSaldoAnteriorLibros";
            this.txtSaldoAnteriorLibros.Size = new System.Drawing.Size(112, 21);
            this.txtSaldoAnteriorLibros.TabIndex = 44;
            // 
            // lblsaldoanterior
            // 
            appearance38.FontData.BoldAsString = "True";
            appearance38.ForeColor = System.Drawing.Color.White;
            appearance38.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblsaldoanterior.Appearance = appearance38;
            this.lblsaldoanterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsaldoanterior.Location = new System.Drawing.Point(20, 8);
            this.lblsaldoanterior.Name = "lblsaldoanterior";
            this.lblsaldoanterior.Size = new System.Drawing.Size(120, 14);
            this.lblsaldoanterior.TabIndex = 14;
            this.lblsaldoanterior.Text = "Saldo Normal Anterior";
            // 
            // txtSaldoNormalAnterior
            // 
            appearance39.BackColorDisabled = System.Drawing.Color.White;
            appearance39.ForeColorDisabled = System.Drawing.Color.Black;
            appearance39.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtSaldoNormalAnterior.Appearance = appearance39;
            this.txtSaldoNormalAnterior.AutoSize = true;
            this.txtSaldoNormalAnterior.Enabled = false;
            this.txtSaldoNormalAnterior.Location = new System.Drawing.Point(24, 27);
            this.txtSaldoNormalAnterior.Name = "txtSaldoNormalAnterior";
            this.txtSaldoNormalAnterior.Size = new System.Drawing.Size(112, 21);
            this.txtSaldoNormalAnterior.TabIndex = 43;
            // 
            // txtNumero2
            // 
            appearance40.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtNumero2.Appearance = appearance40;
            this.txtNumero2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Long;
            this.txtNumero2.Location = new System.Drawing.Point(376, 8);
            this.txtNumero2.MaxValue = new decimal(99999999999);
            this.txtNumero2.MinValue = new decimal(0);
            this.txtNumero2.Name = "txtNumero2";
            this.txtNumero2.PromptChar = ' ';
            this.txtNumero2.Size = new System.Drawing.Size(8, 20);
            this.txtNumero2.TabIndex = 46;
            this.txtNumero2.Visible = false;
            // 
            // lblNombreBanco
            // 
            appearance41.ForeColor = System.Drawing.Color.White;
            this.lblNombreBanco.Appearance = appearance41;
            this.lblNombreBanco.BackColor = System.Drawing.Color.Transparent;
            this.lblNombreBanco.Font = new System.Drawing.Font("Modern No. 20", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNombreBanco.Location = new System.Drawing.Point(136, 11);
            this.lblNombreBanco.Name = "lblNombreBanco";
            this.lblNombreBanco.Size = new System.Drawing.Size(368, 24);
            this.lblNombreBanco.TabIndex = 29;
            this.lblNombreBanco.Text = "NOMBRE BANCO";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.logobanco);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(128, 54);
            this.panel8.TabIndex = 18;
            // 
            // logobanco
            // 
            this.logobanco.BackColor = System.Drawing.Color.White;
            this.logobanco.BorderShadowColor = System.Drawing.Color.Empty;
            this.logobanco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logobanco.Image = ((object)(resources.GetObject("logobanco.Image")));
            this.logobanco.Location = new System.Drawing.Point(0, 0);
            this.logobanco.Name = "logobanco";
            this.logobanco.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.logobanco.Size = new System.Drawing.Size(128, 54);
            this.logobanco.TabIndex = 28;
            // 
            // txtChequeSinCobrar
            // 
            appearance42.BackColorDisabled = System.Drawing.Color.White;
            appearance42.ForeColorDisabled = System.Drawing.Color.Black;
            appearance42.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtChequeSinCobrar.Appearance = appearance42;
            this.txtChequeSinCobrar.AutoSize = true;
            this.txtChequeSinCobrar.Enabled = false;
            this.txtChequeSinCobrar.Location = new System.Drawing.Point(472, 0);
            this.txtChequeSinCobrar.Name = "txtChequeSinCobrar";
            this.txtChequeSinCobrar.Size = new System.Drawing.Size(8, 21);
            this.txtChequeSinCobrar.TabIndex = 45;
            this.txtChequeSinCobrar.Visible = false;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(780, 351);
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.HostControl = this;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Name = "_frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft";
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 414);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.TabIndex = 4;
            // 
            // _frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight
            // 
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Location = new System.Drawing.Point(888, 0);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Name = "_frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight";
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 414);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.TabIndex = 5;
            // 
            // _frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop
            // 
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop.Name = "_frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop";
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop.Size = new System.Drawing.Size(888, 0);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop.TabIndex = 6;
            // 
            // _frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom
            // 
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 414);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom.Name = "_frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom";
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom.Size = new System.Drawing.Size(888, 0);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom.TabIndex = 7;
            // 
            // _frmConsultaMovimientosCuentaBancariasAutoHideControl
            // 
            this._frmConsultaMovimientosCuentaBancariasAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmConsultaMovimientosCuentaBancariasAutoHideControl.Location = new System.Drawing.Point(21, 0);
            this._frmConsultaMovimientosCuentaBancariasAutoHideControl.Name = "_frmConsultaMovimientosCuentaBancariasAutoHideControl";
            this._frmConsultaMovimientosCuentaBancariasAutoHideControl.Owner = this.ultraDockManager1;
            this._frmConsultaMovimientosCuentaBancariasAutoHideControl.Size = new System.Drawing.Size(100, 398);
            this._frmConsultaMovimientosCuentaBancariasAutoHideControl.TabIndex = 8;
            // 
            // frmConciliarBancos
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(888, 414);
            this.Controls.Add(this._frmConsultaMovimientosCuentaBancariasAutoHideControl);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop);
            this.Controls.Add(this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom);
            this.Controls.Add(this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft);
            this.Controls.Add(this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight);
            this.Name = "frmConciliarBancos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formulario de Conciliacion Bancaria";
            this.Load += new System.EventHandler(this.frmConsultaMovimientosCuentaBancarias_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtdebito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoenBancos)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonedas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ColorNoProcesadoContablemente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorConciliado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbColorProcesadoContablemente)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            this.panelsaldoabajo.ResumeLayout(false);
            this.panel223.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoConciliado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoLibros)).EndInit();
            this.panelarriba.ResumeLayout(false);
            this.panelsaldoarriba.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorConciliado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorLibros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoNormalAnterior)).EndInit();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtChequeSinCobrar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Binds cmbBanco to every bank, ordered by name. CargarCuentasBancarias calls it again
        /// after the tabs are rebuilt, which replaces the combo's DataSource.
        /// </summary>
        private void CargarBancos()
        {
            PgSqlDataAdapter da = new PgSqlDataAdapter("select codigobanco,bancodescripcion from public.b_banco order by bancodescripcion", psConnection);
            System.Data.DataTable dt = new DataTable("dt1");
            da.Fill(dt);
            cmbBanco.DataSource = dt;
            cmbBanco.DisplayMember = "bancodescripcion";
            cmbBanco.ValueMember = "codigobanco";

        }

        /// <summary>
        /// Rebuilds the tab strip from dtCuentasBancarias. Row i gets index i and a tab with Key i,
        /// so tab position, tab Key and row index always agree. Example: three accounts give tabs
        /// with keys "0", "1" and "2".
        /// </summary>
        private void AsignarIndicesACuentasBancarias()
        {
            int i=0;
            uTab.Tabs.Clear();
            uTab.Refresh();
            foreach (DataRow dr in dtCuentasBancarias.Rows)
            {                
                // Written back into the DataTable, because the SQL returns 0 for every row.
                dr["index"] = i;
                // The tab text is the account number; cmdBuscar_Click trims it and sends it as
                // pNumeroCuenta.
                uTab.Tabs.Add(i.ToString(), dr["numerocuenta"].ToString());
                // The bank name appears as the tab's tooltip.
                uTab.Tabs[i].ToolTipText = dr["bancodescripcion"].ToString();
                // r, g and b come from the configuration table. Color.FromArgb throws if any of
                // them is outside 0-255, and Convert.ToInt32 throws on DBNull.
                uTab.Tabs[i].Appearance.BackColor2 = Color.FromArgb(Convert.ToInt32(dr["r"]), Convert.ToInt32(dr["g"]), Convert.ToInt32(dr["b"]));
                // Each change of value fires cmbBanco_ValueChanged, which reloads the header for
                // that account's bank.
                cmbBanco.Value = Convert.ToInt32(dr["codigobanco"]);
                i++;
            }
        }

        /// <summary>
        /// Este metodo se encarga de cargar el combo de cuentas bancarias de la sucursal actual
        /// el codigo de dicha sucursal fue pasado por el formulario principal.
        /// </summary>
        private void CargarCuentasBancarias()
        {
            // Clear removes the rows but keeps the columns, so a reload refills the same schema.
            dtCuentasBancarias.Clear();
            // Returns the branch's accounts that are not marked inactive, together with the bank
            // name, colour and logo location. They are ordered by bank and then account number,
            // which becomes the tab order.
            PgSqlCommand cmd = new PgSqlCommand("select 0 as \"index\",numerocuenta,bco.codigobanco,bancodescripcion,dueniocuenta,r,g,b,directorio,archivologo from public.b_cuentasbancarias cb, public.b_banco bco, public.b_configuracionbancos bconf where cb.codigobanco = bco.codigobanco and sucursal = :sucursal and not cb.inactiva order by codigobanco,numerocuenta", psConnection);
            cmd.Parameters.Add("sucursal",PgSqlType.VarChar).Value = sSucursal;
            PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
          

            // Fill opens and closes the connection itself if it is closed.
            da.Fill(dtCuentasBancarias);
           
            // The tabs must be rebuilt after the fill, because they are created from these rows.
            AsignarIndicesACuentasBancarias();
            CargarBancos();
        }
    
         // Este metodo se llama cuando cambia el banco seleccionado en el combo de bancos
        private void cmbBanco_ValueChanged(object sender, EventArgs e)
        {
            // Only DBNull counts as no bank; in that case the header turns dark grey and keeps its
            // previous name and logo. Any other value goes to CargarLogo, and Convert.ToInt32
            // turns null into 0.
            if (cmbBanco.Value != DBNull.Value)
               CargarLogo(Convert.ToInt32(cmbBanco.Value));
            else
               panelarriba.BackColor = Color.FromKnownColor(KnownColor.ControlDark);
        }

        // Este metodo se encarga de cargar el logo
        private void CargarLogo(int codigobanco)
        {
            // Every failure is swallowed, including no matching row, a null column or a missing
            // image file. The header keeps whatever was updated before the failing step; for
            // example, a bad logo path leaves the new name and colour with the old logo.
            try
            {
                // The logo path is built in SQL by concatenating directorio and archivologo, and
                // only the first row returned is used.
                PgSqlCommand cmd = new PgSqlCommand("select bancodescripcion,r,g,b, (directorio|| archivologo) as directorio from public.b_banco bco,public.b_configuracionbancos con where sucursal = :sucursal and codigobanco = :codigobanco", psConnection);
                cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = codigobanco;
                using (PgSqlDataReader dr = cmd.ExecuteReader())
                {
                    // With no row, the GetString call below throws, and the catch ends the method
                    // with nothing changed.
                    dr.Read();

                    // Cargar nombre del banco
                    lblNombreBanco.Text = dr.GetString(0);

                     // escoger el color del banco
                    Color c = Color.FromArgb(dr.GetInt32(1),dr.GetInt32(2),dr.GetInt32(3));
                    panelarriba.BackColor = c;
                    Bitmap bmp = new Bitmap(dr.GetString(4));
                    logobanco.Image = bmp;
                    // Forces the header panel to repaint now with the new colour and image.
                    panelarriba.Refresh();
                    dr.Close();
                }
            }
            catch (Exception)
            {
                
            }

                     

        }

        /// <summary>
        /// Searches the selected tab's account. The trimmed tab text is the account number, and the
        /// tab Key is converted to a bank code by codigobanco(). Colouring runs only when rows came
        /// back, because both painters walk the grid rows.
        /// </summary>
        private void cmdBuscar_Click(object sender, EventArgs e)
        {
            // With no tab selected, SelectedTab is null and this line throws;
            // uTab_SelectedTabChanged calls this handler inside a catch-all.
            if(CargarMovimientosDeCuenta(uTab.SelectedTab.Text.Trim(),codigobanco(Convert.ToInt32(uTab.SelectedTab.Key))))
            {
                PintarValoresNegativos();
                PintarDocumentos();
            }
        }
        // Este metodo se encarga de mostrar los valores numericos negativos de saldo normal y saldo libros en rojo
        private void PintarValoresNegativos()
        {
            // For each grid row, colours the three running balances red when negative and black
            // otherwise. The four balance text boxes are recoloured on every pass, with the same
            // result each time.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in grDetalle.Rows)
            {
                // poner en rojo los saldos negativos
                if (Convert.ToDecimal(dr.Cells["saldonormal"].Value) < 0)
                { dr.Cells["saldonormal"].Appearance.ForeColor = Color.Red; }
                else
                { dr.Cells["saldonormal"].Appearance.ForeColor = Color.Black; }

                // poner en rojo los saldos libros negativos
                if (Convert.ToDecimal(dr.Cells["saldolibros"].Value) < 0)
                { dr.Cells["saldolibros"].Appearance.ForeColor = Color.Red; }
                else
                { dr.Cells["saldolibros"].Appearance.ForeColor = Color.Black; }

                // poner en rojo los saldos conciliados negativos
                if (Convert.ToDecimal(dr.Cells["saldoconciliado"].Value) < 0)
                { dr.Cells["saldoconciliado"].Appearance.ForeColor = Color.Red; }
                else
                { dr.Cells["saldoconciliado"].Appearance.ForeColor = Color.Black; }


                // pintar en rojo si es negativo el saldonormal anterior
                if (Convert.ToDecimal(txtSaldoNormalAnterior.Value) < 0)
                { txtSaldoNormalAnterior.ForeColor = Color.Red; }
                else
                { txtSaldoNormalAnterior.ForeColor = Color.Black; }

                // pintar en rojo si es negativo el saldo libros anterior
                if (Convert.ToDecimal(txtSaldoAnteriorLibros.Value) < 0)
                { txtSaldoAnteriorLibros.ForeColor = Color.Red; }
                else
                { txtSaldoAnteriorLibros.ForeColor = Color.Black; }

                // pintar en rojo si es negativo el saldo normal
                if (Convert.ToDecimal(txtSaldoNormal.Value) < 0)
                { txtSaldoNormal.ForeColor = Color.Red; }
                else
                { txtSaldoNormal.ForeColor = Color.Black; }

                // pintar en rojo si es negativo el saldo libros
                if (Convert.ToDecimal(txtSaldoLibros.Value) < 0)
                { txtSaldoLibros.ForeColor = Color.Red; }
                else
                { txtSaldoLibros.ForeColor = Color.Black; }
            }
        }
        // Este metodo se encarga de colorear la fila entera de un color en particular para saber que documentos estan sin conciliar y ya fueron procesados
        private void PintarDocumentos()
        {
            // pintar los documentos seleccionados para conciliar
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in grDetalle.Rows)
            {
                // Rows marked conciliar get a light green background and every other row white,
                // replacing any colour set earlier.
                if (Convert.ToBoolean(dr.Cells["conciliar"].Value))
                    dr.Appearance.BackColor = Color.LightGreen;
                else
                    dr.Appearance.BackColor = Color.White;

            
                //pintar la celda fechaprocesadocontablemente si no esta procesado contablemente
                if (Convert.IsDBNull(dr.Cells["fechaprocesadocontablemente"].Value))
                {
                    // With no processing date the cell turns red, and procesadocontablemente keeps
                    // its loaded value.
                    dr.Cells["fechaprocesadocontablemente"].Appearance.BackColor = Color.Red;
                }
                else
                {
                    // A processing date on or before Hasta counts as processed for this range: the
                    // cell takes the picker colour and the flag is set to true. A later date sets
                    // the flag to false without colouring; for example, a document processed one
                    // day after Hasta gets false.
                    if ((DateTime)dr.Cells["fechaprocesadocontablemente"].Value <= (DateTime)cmbHasta.Value)
                    {
                        dr.Cells["fechaprocesadocontablemente"].Appearance.BackColor = cmbColorProcesadoContablemente.Color;
                        // This writes into the bound DataTable, and cmdRealizarConciliacion later
                        // copies that value into slot 12.
                        dr.Cells["procesadocontablemente"].Value = true;
                    }
                    else
                        dr.Cells["procesadocontablemente"].Value = false;
                } 
                
                // pintar la celda de la fecha si esta conciliado
                if (Convert.ToBoolean(dr.Cells["conciliado"].Value))
                    dr.Cells["fecha"].Appearance.BackColor = cmbColorConciliado.Color;
            }
        }
        // Este metodo se llama para saber si una notacredito esta en estado de proforma
        private bool NCenProforma(object numerotransaccion)
        {
            // Estado 1 is treated as proforma. With no row, ExecuteScalar returns null,
            // Convert.ToInt32 turns that into 0, and the result is false.
            PgSqlCommand cmd = new PgSqlCommand("select estado from public.b_notacredito where numerotransaccion = :num", psConnection);
            cmd.Parameters.Add("num", PgSqlType.Int).Value = numerotransaccion;
            if (Convert.ToInt32(cmd.ExecuteScalar()) == 1)
                return true;
            return false; 
        }
        // Este metodo se llama para saber si un deposito esta en estado de proforma
        private bool DepositoEnProforma(object numerotransaccion)
        {
            // Same rule as NCenProforma, applied to b_depositos.
            PgSqlCommand cmd = new PgSqlCommand("select estado from public.b_depositos where numerotransaccion = :num", psConnection);
            cmd.Parameters.Add("num", PgSqlType.Int).Value = numerotransaccion;
            if (Convert.ToInt32(cmd.ExecuteScalar()) == 1)
                return true;
            return false; 
        }
        // Este metodo se encarga de desplegar los movimientos entre las fechas seleccionadas de la cuenta pasada por parametro       
        // Ademas este metodo muestra el saldo normal, el saldo de los libros y el saldo conciliado
        // de la cuenta.
        private bool CargarMovimientosDeCuenta(string pNumeroCuenta,int pCodigoBanco)
        {
            // Returns true only when the function produced movements; the balance boxes are filled
            // in both cases.
            dtMovimientos.Clear();
            // The function returns the movements with their running balances. conciliar is
            // selected a second time as conciliar2, so both checkbox columns start from the same
            // stored mark.
            PgSqlCommand cmd = new PgSqlCommand("select *,conciliar as conciliar2 from public.b_sp_devuelve_movimientos_bancos_conciliados(:desde,:hasta,:numerocuenta, :codigobanco)", psConnection);
            cmd.Parameters.Add("desde", PgSqlType.Date).Value = cmbDesde.Value;
            cmd.Parameters.Add("hasta", PgSqlType.Date).Value = cmbHasta.Value;
            cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = pNumeroCuenta;
            cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = pCodigoBanco;
            PgSqlDataAdapter da = new PgSqlDataAdapter(cmd);
            da.Fill(dtMovimientos);
           
            // The grid shows the refilled dtMovimientos.
            grDetalle.DataSource = dtMovimientos;

            //Limpiamos los sumarios
            grDetalle.DisplayLayout.Bands[0].Summaries.Clear();
            // Errors while reading the opening balances only show a message and do not stop the
            // method, so the three boxes keep their previous values.
            try
            {
                //Cargamos el saldo normal anterior
                PgSqlCommand cmdx = new PgSqlCommand("select saldo_normal_anterior,saldo_libros,saldoconciliado,valor1,valor2 from public.b_sp_devuelve_saldo_conciliados_anteriores(:numerocuenta, :codigobanco,:desde)", psConnection);
                cmdx.Parameters.Add("desde", PgSqlType.Date).Value = cmbDesde.Value;
                cmdx.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = pNumeroCuenta;
                cmdx.Parameters.Add("codigobanco", PgSqlType.Int).Value = pCodigoBanco;
              
                using (PgSqlDataReader drx = cmdx.ExecuteReader())
                {
                    // Only the first row and three of its five columns are used; a NULL in any of
                    // those columns makes GetDecimal throw into the catch.
                    drx.Read();
                    txtSaldoNormalAnterior.Value = drx.GetDecimal(0);
                    txtSaldoAnteriorLibros.Value = drx.GetDecimal(1);
                    txtSaldoAnteriorConciliado.Value = drx.GetDecimal(2);
                    drx.Close();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }
            // The final balances come from the row displayed last in the grid.
            if (dtMovimientos.Rows.Count > 0)
            {
                //Cargamos el saldo normal final
                txtSaldoNormal.Value = grDetalle.Rows[grDetalle.Rows.Count-1].Cells["saldonormal"].Value;
                // Cargamos el saldo conciliado final
                txtSaldoConciliado.Value = grDetalle.Rows[grDetalle.Rows.Count - 1].Cells["saldoconciliado"].Value;
                // cargamos el saldo libros final
                txtSaldoLibros.Value = grDetalle.Rows[grDetalle.Rows.Count - 1].Cells["saldolibros"].Value;
                return true;
            }
            else
            {
                // en caso de no haber registros principales, solo cargamos los campos de saldo anteriores
                // ya que no han habido movimientos
                txtSaldoNormal.Value = txtSaldoNormalAnterior.Value;
                txtSaldoConciliado.Value = txtSaldoAnteriorConciliado.Value;
                txtSaldoLibros.Value = txtSaldoAnteriorLibros.Value;
                // A false result makes cmdBuscar_Click skip the colouring.
                return false; 
            }
        }

        // Este metodo se encarga de devolver el valor del codigobanco de la cuenta seleccionada en el tab control
        private int codigobanco(int indice)
        {
            // Searches dtCuentasBancarias row by row for the index equal to the tab Key. If none
            // matches it returns -1, which callers pass on to their queries as the bank code.
            foreach (DataRow dr in dtCuentasBancarias.Rows)
            {
                if (Convert.ToInt32(dr["index"]) == indice)
                    return Convert.ToInt32(dr["codigobanco"]);
            }

            return -1; 
        }

        // Este metodo se encarga de limpiar el grid de los movimientos para volver a cargar nuevos movimientos
        // cuando el usuario cambia de cuenta en el tabcontrol
        private void uTab_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
        {
            // Runs before the switch. It empties the grid and points cmbBanco at the incoming
            // tab's bank, so the header reloads through cmbBanco_ValueChanged.
            dtMovimientos.Clear();
            cmbBanco.Value = codigobanco(Convert.ToInt32(e.Tab.Key));
        }

        private void cmdNuevaConsulta_Click(object sender, EventArgs e)
        {
            // Resets the grid and the balance boxes but keeps the dates, the selected tab and the
            // filter option.
            dtMovimientos.Clear();
            txtSaldoNormalAnterior.Value = 0;
            txtSaldoAnteriorConciliado.Value = 0;
            txtSaldoAnteriorLibros.Value = 0;
            txtSaldoenBancos.Value = 0;
            txtChequeSinCobrar.Value = 0;
            txtSaldoNormal.Value = 0;
            txtSaldoLibros.Value = 0;
            // When the filter held text, clearing it fires txtFiltro_ValueChanged, which removes
            // the column filters.
            txtFiltro.Text = "";
            cmbDesde.Focus();
        }

        private void cmbDesde_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus from Desde to Hasta and then to the search button; the search
            // itself still needs the button to be pressed.
            if (e.KeyCode == Keys.Return)
                cmbHasta.Focus();
        }

        private void cmbHasta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                cmdBuscar.Focus();
        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The clicked item's index picks which posting form opens modally; items 2 and 3 both open
        /// the debit and credit note form. An index with no case does nothing.
        /// </summary>
        private void ExplorerTareas_ItemClick(object sender, ItemEventArgs e)
        {
            Form frm = null;
            switch (e.Item.Index)
            {
                case 0:
                    frm = new frmPosteoChequesBancos(psConnection, sSucursal,sUser, userlogin);
                    break;
                case 1:
                    frm = new frmPosteoDepositos(psConnection, sSucursal);
                    break;
                case 2:
                    frm = new frmPosteoNotasDebitoCredito(psConnection, sSucursal,sUser);
                    break;
                case 3:
                    frm = new frmPosteoNotasDebitoCredito(psConnection, sSucursal,sUser);
                    break;                
            }
            if (frm != null)
            {
                frm.ShowDialog(this);
                // Movements are reloaded only if some were loaded before, so an empty screen stays
                // empty.
                if (dtMovimientos.Rows.Count > 0)
                {
                    cmdBuscar_Click(sender, e);
                }
            }
        }

        private void grDetalle_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
        }

        private void grDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+P prints the reconciliation report for the active row. Only rows whose
            // conciliado flag is true can be printed; any other row gets a message.
            if (e.Control && e.KeyCode == Keys.P)
            {
                if (grDetalle.ActiveRow != null)
                {
                    if (Convert.ToBoolean(grDetalle.ActiveRow.Cells["conciliado"].Value))
                    {
                        
                        int vCodRessap = Convert.ToInt32(grDetalle.ActiveRow.Cells["numerotransaccion"].Value);

                        // The report is keyed by the row's hidden valor1 column, together with the
                        // tab's account number and bank code.
                        int vCodRes = Convert.ToInt32(grDetalle.ActiveRow.Cells["valor1"].Value);

                        string vNumcuenta = uTab.SelectedTab.Text;
                        int vCodigoBanco = codigobanco(Convert.ToInt32(uTab.SelectedTab.Key));

                        // Imprimimos el reporte de conciliacion del documento
                        Galnelin.Reportes.frmReporteador frm = new Galnelin.Reportes.frmReporteador(new rptConciliacionBancaria(psConnection, vCodRes, vNumcuenta, vCodigoBanco));
                        // The report opens without blocking as a child of this form's MDI parent;
                        // if this form has no MDI parent, it opens as an ordinary window.
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                    }
                    else
                    {
                        MessageBox.Show("Solo puede imprimir el reporte de conciliacion de los registros que esten marcados en amarillo!!!\nContacte al depto. de sistemas para mas informacion!","GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private int iMonedaCuenta(string cuenta, int banco)
        {
            // Returns the account's currency code; with no matching row, the null scalar becomes
            // 0.
            PgSqlCommand cmd = new PgSqlCommand("select codigomoneda from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco",psConnection);
            cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = cuenta;
            cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = banco;
            return Convert.ToInt32(cmd.ExecuteScalar()); 
        }

        private void ImprimirComprobante(string sNumeroCuenta, int CodigoBanco, string NumeroCheque, int CodigoMoneda)
        {
            // Opens the payment voucher report for a cheque, with the same MDI parent as the
            // Ctrl+P report.
            Galnelin.Reportes.frmReporteador frm = new Galnelin.Reportes.frmReporteador(new rptComprobantePago(psConnection, sNumeroCuenta, CodigoBanco,NumeroCheque,CodigoMoneda));
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        private void grDetalle_DoubleClick(object sender, EventArgs e)
        {
            
        }

        // Este metodo se encarga de verificar si un cheque esta nulo
        private bool ChequeNulo(int numerotransaccion)
        {
            // Convert.ToBoolean(null) is false, so a transaction with no cheque row counts as not
            // void.
            PgSqlCommand cmd = new PgSqlCommand("select nulo from public.b_cheques where numerotransaccion = :num", psConnection);
            cmd.Parameters.Add("num", PgSqlType.Int).Value = numerotransaccion;
            if (Convert.ToBoolean(cmd.ExecuteScalar()))
                return true;
            return false;
        }

        /// <summary>
        /// Toggles the mark on every selected row and copies it into conciliar2, recolouring each
        /// row. Unlike ticking a checkbox, this handler does not call GuardarMarcaParaConciliar.
        /// </summary>
        private void cmdConciliarFilasSeleccionadas_Click(object sender, EventArgs e)
        {
            if (grDetalle.Rows.Count == 0 )
                return;
            
            // The active row is saved before the loop and restored after it.
            Infragistics.Win.UltraWinGrid.UltraGridRow ActiveRow =grDetalle.ActiveRow;
            try
            {
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in grDetalle.Rows)
                {
                    if (dr.Selected)
                    {
                        // Each selected row flips its value. Example: three selected rows that
                        // were true, false, true become false, true, false.
                        dr.Cells["conciliar"].Value = !(Convert.ToBoolean(dr.Cells["conciliar"].Value));
                        dr.Cells["conciliar2"].Value = dr.Cells["conciliar"].Value;
                        if (Convert.ToBoolean(dr.Cells["conciliar"].Value))
                        {
                            dr.Appearance.BackColor = Color.LightGreen;
                        }
                        else
                        {
                            dr.Appearance.BackColor = Color.White;
                        }
                    }

                }
                grDetalle.ActiveRow = ActiveRow;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }
        }

        #region codigo del filtro 23/10/2013
        /// <summary>
        /// Rebuilds a single filter each time the text changes. All column filters are cleared,
        /// then one Like condition *text* is added on the column chosen by OpcionFiltro. Example:
        /// option Descripcion with the text PAGO keeps the rows whose descripcion contains PAGO.
        /// </summary>
        private void txtFiltro_ValueChanged(object sender, EventArgs e)
        {
            grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            // Empty text leaves the grid unfiltered.
            if (txtFiltro.Text != "")
            {
                // The switch uses each option's DataValue, not its position: the first button,
                // Tipo Documento, carries 1, and Fecha, listed fourth, carries 0.
                switch (Convert.ToInt32(OpcionFiltro.Value))
                {
                    case 0:
                        grDetalle.DisplayLayout.Bands[0].ColumnFilters["fecha"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
                        break;
                    case 1:
                        grDetalle.DisplayLayout.Bands[0].ColumnFilters["tipodocumento"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
                        break;
                    case 2:
                        grDetalle.DisplayLayout.Bands[0].ColumnFilters["numerodocumento"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
                        break;
                    case 3:
                        grDetalle.DisplayLayout.Bands[0].ColumnFilters["descripcion"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
                        break;
                    case 4:
                        grDetalle.DisplayLayout.Bands[0].ColumnFilters["monto"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
                        break;
                }
            }
        }

        #endregion codigo del filtro 23/10/2013

        // Este metodo se encarga de cargar los saldos anteriores
        private void uTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // After the new tab becomes active, clears the data, balances and filter, then runs
            // the search for the current dates. Any exception from that search is discarded.
            dtMovimientos.Clear();
            txtSaldoNormalAnterior.Value = 0;
            txtSaldoAnteriorConciliado.Value = 0;
            txtSaldoAnteriorLibros.Value = 0;
            txtSaldoNormal.Value = 0;
            txtSaldoLibros.Value = 0;
            txtSaldoenBancos.Value = 0;
            txtFiltro.Text = "";
            // Filters are also cleared here directly, because setting txtFiltro to text that is
            // already empty raises no ValueChanged.
            grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            try
            {
                // Cargar los movimientos de la cuenta de forma automatica
                cmdBuscar_Click(sender, e);
            }
            catch (Exception)
            {
            }
                       
        }

        private void OpcionFiltro_ValueChanged(object sender, EventArgs e)
        {
            // Changing the column empties the text, which clears the filters through
            // txtFiltro_ValueChanged when the text was not already empty.
            txtFiltro.Text = "";
        }

        
        private void frmConsultaMovimientosCuentaBancarias_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For an empty or TODAS choice every tab is shown. Otherwise each tab is shown only if its
        /// account's currency equals the selected code, which means one database query per tab
        /// through MonedaCuentaBanco.
        /// </summary>
        private void cmbMonedas_ValueChanged(object sender, EventArgs e)
        {
            // Ocultar todas las pestañas excepto las de las cuentas en la moneda seleccionada,siempre y cuando el valor
            // del combo no este vacio
            foreach (UltraTab tab in uTab.Tabs)
            {
                string cuenta = tab.Text.Trim();
                int banco = codigobanco(Convert.ToInt32(tab.Key));
                // The check compares display text, so TODAS is recognised by its description and
                // not by its '0' value.
                if ((cmbMonedas.Text == "") || (cmbMonedas.Text == "TODAS"))
                    tab.Visible = true;
                else
                    if (MonedaCuentaBanco(cuenta, banco) != Convert.ToInt32(cmbMonedas.Value))
                        tab.Visible = false;
                    else
                        tab.Visible = true;
            }
            
        }

        private int MonedaCuentaBanco(string cuenta, int banco)
        {
            // Looks up the account's currency by account number and bank; with no match,
            // ExecuteScalar returns null and Convert.ToInt32 returns 0.
            PgSqlCommand cmd = new PgSqlCommand("select codigomoneda from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco ", psConnection);
            cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = cuenta;
            cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = banco;
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        private void grDetalle_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void cmdRealizarConciliacion_Click(object sender, EventArgs e)
        {
            // An empty grid is the only case rejected here; a grid with rows but no marks still
            // goes on to the dialog.
            if (grDetalle.Rows.Count == 0)
            {
                MessageBox.Show("No ha seleccionado ninguna fila para conciliar");
                return;
            }

            // The column order must match the 16-slot array filled below, because
            // Rows.Add(object[]) assigns values by position.
            System.Data.DataTable dt = new DataTable("dt12");

                 dt.Columns.Add("tipo",typeof(int));
                 dt.Columns.Add("numerocuenta", typeof(string));
                 dt.Columns.Add("codigobanco", typeof(int));
                 dt.Columns.Add("numerodocumento", typeof(string));
                 dt.Columns.Add("monto", typeof(decimal));
                 dt.Columns.Add("debe_haber",typeof(int));
                 dt.Columns.Add("fecha",typeof(DateTime));
                 dt.Columns.Add("numerotransaccion", typeof(int));
                 dt.Columns.Add("descripcion", typeof(string));
                 dt.Columns.Add("tipodocumento", typeof(int));
                 dt.Columns.Add("credito", typeof(decimal));
                 dt.Columns.Add("debito", typeof(decimal));
                 dt.Columns.Add("procesadocontablemente",typeof(bool));
                 dt.Columns.Add("fechaprocesadocontablemente", typeof(DateTime));
                 dt.Columns.Add("conciliar", typeof(bool));
                 dt.Columns.Add("conciliado",typeof(bool));
                 dt.Clear();

            // recorrer el grid buscando los conciliados y los que esten marcados para conciliar
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in grDetalle.Rows)
            {
                // Slot 0 holds a classification code for the receiving form; slots 1 to 15 copy
                // grid cells in the column order above.
                object[] array = new  object[16];
                // Rows not yet reconciled are always sent. A marked row gets 1 when processed on
                // or before Hasta, otherwise 0. An unmarked row gets 2 when processed on or before
                // Hasta, otherwise 3. Example: unmarked and processed after Hasta gives 3; marked
                // and never processed gives 0.
                if (!Convert.ToBoolean(dr.Cells["conciliado"].Value))
                {
                    // casos de marcados para conciliar,desmarcados y con fecha menor y con menor>=
                    if (Convert.ToBoolean(dr.Cells["conciliar"].Value))
                    {
                        if (!Convert.IsDBNull(dr.Cells["fechaprocesadocontablemente"].Value))
                        {
                            if ((DateTime)dr.Cells["fechaprocesadocontablemente"].Value > (DateTime)cmbHasta.Value)
                                array[0] = 0;
                            else
                                array[0] = 1;
                        }
                        else
                            array[0] = 0;
                    }
                    else
                    {
                        //casos desmarcados
                        if (!Convert.IsDBNull(dr.Cells["fechaprocesadocontablemente"].Value))
                        {
                            if ((DateTime)dr.Cells["fechaprocesadocontablemente"].Value <= (DateTime)cmbHasta.Value)
                                array[0] = 2;
                            else
                                array[0] = 3;
                        }
                        else
                            array[0] = 3;
                    }

                    array[1] = dr.Cells["numerocuenta"].Value;
                    array[2] = dr.Cells["codigobanco"].Value;
                    array[3] = dr.Cells["numerodocumento"].Value;

                    // Slot 4 takes monto and slot 5 takes 1 for a positive debit or 2 for a
                    // positive credit. A zero monto forces slot 4 to 0 and slot 5 to 1. When
                    // neither debit nor credit is positive and monto is not zero, both slots stay
                    // unset.
                    if (Convert.ToDecimal(dr.Cells["debito"].Value) > 0)
                    {
                        array[4] = dr.Cells["monto"].Value;
                        array[5] = 1;
                    }
                    else
                    {
                        if (Convert.ToDecimal(dr.Cells["credito"].Value) > 0)
                        {
                            array[4] = dr.Cells["monto"].Value;
                            array[5] = 2;
                        }

                        if (Convert.ToDecimal(dr.Cells["monto"].Value) == 0)
                        {
                            // 000 is simply the integer 0.
                            array[4] = 000;
                            array[5] = 1;
                        }
                    }


                    array[6] = dr.Cells["fecha"].Value;
                    array[7] = dr.Cells["numerotransaccion"].Value;
                    array[8] = dr.Cells["descripcion"].Value;
                    array[9] = dr.Cells["tipodocumento"].Value;
                    array[10] = dr.Cells["credito"].Value;
                    array[11] = dr.Cells["debito"].Value;
                    array[12] = dr.Cells["procesadocontablemente"].Value;
                    array[13] = dr.Cells["fechaprocesadocontablemente"].Value;
                    array[14] = dr.Cells["conciliar"].Value;
                    array[15] = dr.Cells["conciliado"].Value;

                    dt.Rows.Add(array);

                }
                else
                {
                    // casos de marcados para conciliar,desmarcados , con fecha menor>= y ya estan procesados contablemente
                    // ningun caso caso se pone en el case 1 por que son los conciliados solamente 
                    if (!Convert.IsDBNull(dr.Cells["fechaprocesadocontablemente"].Value))
                    {
                        // aca ya no se analiza si la fecha<=la fecha hasta
                        if ((DateTime)dr.Cells["fechaprocesadocontablemente"].Value > (DateTime)cmbHasta.Value)
                        {
                            // Rows already reconciled are sent only when processed after Hasta,
                            // with type 0. Reconciled rows processed on or before Hasta are left
                            // out of the table.
                            array[0] = 0;
                            array[1] = dr.Cells["numerocuenta"].Value;
                            array[2] = dr.Cells["codigobanco"].Value;
                            array[3] = dr.Cells["numerodocumento"].Value;

                            if (Convert.ToDecimal(dr.Cells["debito"].Value) > 0)
                            {
                                // In this branch the amount comes from the debito or credito
                                // column itself instead of from monto.
                                array[4] = dr.Cells["debito"].Value;
                                array[5] = 1;
                            }
                            else
                            {
                                if (Convert.ToDecimal(dr.Cells["credito"].Value) > 0)
                                {
                                    array[4] = dr.Cells["credito"].Value;
                                    array[5] = 2;
                                }

                                if (Convert.ToDecimal(dr.Cells["monto"].Value) == 0)
                                {
                                    array[4] = 000;
                                    array[5] = 1;
                                }

                            }



                            array[6] = dr.Cells["fecha"].Value;
                            array[7] = dr.Cells["numerotransaccion"].Value;
                            array[8] = dr.Cells["descripcion"].Value;
                            array[9] = dr.Cells["tipodocumento"].Value;
                            array[10] = dr.Cells["credito"].Value;
                            array[11] = dr.Cells["debito"].Value;
                            array[12] = dr.Cells["procesadocontablemente"].Value;
                            array[13] = dr.Cells["fechaprocesadocontablemente"].Value;
                            array[14] = dr.Cells["conciliar"].Value;
                            array[15] = dr.Cells["conciliado"].Value;

                            dt.Rows.Add(array);
                        }

                    }
                    else
                    {
                        // Caso cuando ya estaban conciliados y se pasan sin tener fecha de procesado contablemente
                        // para seguirlos conciliando
                        array[0] = 0;
                        // Reconciled rows with no processing date are also sent as type 0, with
                        // the amount taken the same way as in the branch above.
                        array[1] = dr.Cells["numerocuenta"].Value;
                        array[2] = dr.Cells["codigobanco"].Value;
                        array[3] = dr.Cells["numerodocumento"].Value;

                        if (Convert.ToDecimal(dr.Cells["debito"].Value) > 0)
                        {
                            array[4] = dr.Cells["debito"].Value;
                            array[5] = 1;
                        }
                        else
                        {
                            if (Convert.ToDecimal(dr.Cells["credito"].Value) > 0)
                            {
                                array[4] = dr.Cells["credito"].Value;
                                array[5] = 2;
                            }

                            if (Convert.ToDecimal(dr.Cells["monto"].Value) == 0)
                            {
                                array[4] = 000;
                                array[5] = 1;
                            }

                        }

                        array[6] = dr.Cells["fecha"].Value;
                        array[7] = dr.Cells["numerotransaccion"].Value;
                        array[8] = dr.Cells["descripcion"].Value;
                        array[9] = dr.Cells["tipodocumento"].Value;
                        array[10] = dr.Cells["credito"].Value;
                        array[11] = dr.Cells["debito"].Value;
                        array[12] = dr.Cells["procesadocontablemente"].Value;
                        array[13] = dr.Cells["fechaprocesadocontablemente"].Value;
                        array[14] = dr.Cells["conciliar"].Value;
                        array[15] = dr.Cells["conciliado"].Value;
                        dt.Rows.Add(array);
                    }
                }


            }

            try
            {
                // The dialog receives the rows, the account text, the bank code, the final book
                // balance, the opening reconciled balance and Hasta. An OK result reruns the
                // search so the grid shows the new state.
                Galnelin.CuentasxCobrar.frmVisualizarDocumentoParaConciliar frm = new frmVisualizarDocumentoParaConciliar(psConnection,sUser, dt, uTab.SelectedTab.Text, codigobanco(Convert.ToInt32(uTab.SelectedTab.Key)), Convert.ToDecimal(txtSaldoLibros.Value),Convert.ToDecimal(txtSaldoAnteriorConciliado.Value), (DateTime)cmbHasta.Value);
                if (frm.ShowDialog() == DialogResult.OK)
                    cmdBuscar_Click(sender, e);
                
            }
            catch (InvalidCastException cex)
            {
                // This catch covers only creating and showing the dialog; the conversions in the
                // loop above run outside it.
                MessageBox.Show("Existen filas con el campo procesadocontablemente en nulo o vacio!!!\nContacte al departamento de sistemas para mayor informacion!"+cex.Message+cex.Source+cex.StackTrace);
            }
        }

        private void ultraColorPicker1_ColorChanged(object sender, EventArgs e)
        {

        }

        private void panel223_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void grDetalle_AfterCellUpdate_1(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            
        }

        private void grDetalle_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            
        }

        private void grDetalle_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // CellChange fires while the checkbox is still being edited, before the value is
            // committed, so the new state is read from e.Cell.Text rather than from Value.
            if (e.Cell.Column.Key == "conciliar")
            {
                if (Convert.ToBoolean(e.Cell.Text))
                    grDetalle.ActiveRow.Appearance.BackColor = Color.LightGreen;
                else
                    grDetalle.ActiveRow.Appearance.BackColor = Color.White;

                // The mark is saved to the database for this transaction as soon as it changes.
                GuardarMarcaParaConciliar(grDetalle.ActiveRow.Cells["numerotransaccion"].Value, Convert.ToBoolean(e.Cell.Text));
                // AfterCellUpdate is switched off while the twin column is written and switched
                // back on afterwards, so the mirrored copy does not raise that event.
                grDetalle.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterCellUpdate, false);
                grDetalle.ActiveRow.Cells["conciliar2"].Value = Convert.ToBoolean(e.Cell.Text);
                grDetalle.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterCellUpdate, true);
            }

            // Mirror image of the branch above, for the second checkbox column.
            if (e.Cell.Column.Key == "conciliar2")
            {
                if (Convert.ToBoolean(e.Cell.Text))
                    grDetalle.ActiveRow.Appearance.BackColor = Color.LightGreen;
                else
                    grDetalle.ActiveRow.Appearance.BackColor = Color.White;

                GuardarMarcaParaConciliar(grDetalle.ActiveRow.Cells["numerotransaccion"].Value, Convert.ToBoolean(e.Cell.Text));

                grDetalle.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterCellUpdate, false);
                grDetalle.ActiveRow.Cells["conciliar"].Value = Convert.ToBoolean(e.Cell.Text);
                grDetalle.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterCellUpdate, true);
            }
        }

        /// <summary>
        /// Saves para_conciliar on every b_movimientosbancos row with this transaction number. An
        /// error is only shown in a message, so the grid keeps the new mark even when the update
        /// fails.
        /// </summary>
        private void GuardarMarcaParaConciliar(object numerotransaccion, bool conciliar)
        {
            PgSqlCommand cmd = new PgSqlCommand("update public.b_movimientosbancos set para_conciliar = :conciliar where numerotransaccion = :numerotransaccion",psConnection);
            cmd.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = numerotransaccion;
            cmd.Parameters.Add("conciliar", PgSqlType.Boolean).Value = conciliar;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error al guardar!! " + ex.Message + ex.Source + ex.StackTrace);
            }
        }
    }
}
