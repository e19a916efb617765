/*
 * Shows the movements of a branch's bank accounts, one tab per account, and lets the user
 * reconcile, delete, edit and print them. The constructor loads banks, active accounts, document
 * types and currencies over one shared PostgreSQL connection. Each tab's Key is the text form of
 * an "index" value stored in dtCuentasBancarias, and its Text is the account number; codigobanco()
 * turns a Key back into a bank code. Selecting a tab or pressing the search button runs
 * cmdBuscar_Click, which fills dtMovimientos from a stored function, reads the opening balances,
 * then rewrites the running-balance cells row by row and colours them. Every grid action reads
 * cells of the active or selected rows and reloads through cmdBuscar_Click afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Core.Usuarios;
using Galnelin.Core.Users_Login;
using Core.Clases.CajaDialogo;


namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Proposito:    Mostrar los movimientos de banco.
    /// Leyenda: Para ver el detalle de la contabilizacion y los movimientos seleccione una linea en el grid
    /// y presione F9.
    /// </summary>
    public class frmConsultaMovimientosCuentaBancarias : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Open connection used by every query in the form; the reconcile and delete handlers also
        /// begin their transactions on it.
        /// </summary>
        private PgSqlConnection psConnection;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Branch code that filters the account list and the bank configuration row used for the
        /// logo.
        /// </summary>
        private string sSucursal;
        /// <summary>
        /// Tab strip built by AsignarIndicesACuentasBancarias: one tab per account, Key = row index
        /// as text, Text = account number, tooltip = bank name.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panelarriba;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox COPIAIMAGEN;
        /// <summary>
        /// Hidden, disabled combo whose value is the current bank code; changing it runs
        /// cmbBanco_ValueChanged, which reloads the header logo, name and colour.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbBanco;
        private Infragistics.Win.Misc.UltraLabel lblNombreBanco;
        private System.Windows.Forms.Panel panel8;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox logobanco;
        private ToolTip toolTip1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbDesde;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbHasta;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton cmdBuscar;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// Hidden combo used as the editor of the "tipodocumento" grid column, so cells keep the
        /// numeric code but display the abbreviation loaded by CargarTipoDocumentos.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbTipoDocumento;
        /// <summary>
        /// Active accounts of the branch; its "index" column links each row to a tab Key and is
        /// rewritten every time the tabs are rebuilt.
        /// </summary>
        private DataTable dtCuentasBancarias = new DataTable("dt1");
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private Infragistics.Win.Misc.UltraButton cmdNuevaConsulta;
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
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ExplorerTareas;
        /// <summary>
        /// Opening book balance read from b_devuelve_saldo_banco; CalcularSaldo starts its running
        /// total here.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoAnterior;
        /// <summary>
        /// Opening bank balance from the same query; CalcularSaldoEnBancos starts its running total
        /// here.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoAnteriorBancos;
        private Infragistics.Win.Misc.UltraButton cmdConciliarFilasSeleccionadas;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Filter selector whose DataValue (0 fecha, 1 tipodocumento, 2 numerodocumento, 3
        /// descripcion, 4 monto) chooses the column in txtFiltro_ValueChanged.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionFiltro;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFiltro;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNumero;
        /// <summary>
        /// Movements grid bound to dtMovimientos; its saldo, saldoenbancos and
        /// SaldoChequesSinCobrar cells are overwritten by the Calcular methods after each load.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
        /// <summary>
        /// User name passed to the permission checks and to the posting and audit forms opened from
        /// here.
        /// </summary>
        private string sUser;

        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNumero2;
        /// <summary>
        /// Closing book balance: the last running total of CalcularSaldo, or the opening balance
        /// when the query returns no rows.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoFooter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtSaldoBancoFooter;
        private Infragistics.Win.Misc.UltraLabel lblsaldo;
        private Infragistics.Win.Misc.UltraLabel lblsaldoenbancos;
        private System.Windows.Forms.Panel panelsaldoarriba;
        private Infragistics.Win.Misc.UltraLabel lblsaldoanteriorbancos;
        private Infragistics.Win.Misc.UltraLabel lblsaldoanterior;
        private System.Windows.Forms.Panel panelsaldoabajo;
        private System.Windows.Forms.Panel panel223;
        private Infragistics.Win.Misc.UltraButton cmdBorrarTransaccion;
        /// <summary>
        /// Hidden editor holding the opening uncashed-cheque balance (column 4, valor1, of the
        /// balance query) that seeds CalcularSaldoChequeSinCobrar.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChequeSinCobrar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        /// <summary>
        /// Closing uncashed-cheque balance written at the end of CalcularSaldoChequeSinCobrar.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtChqSinCobrarFooter;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox2;

        /// <summary>
        /// Movement rows of the selected account; cleared on tab change and on a new query, and
        /// refilled by both loading methods.
        /// </summary>
        private DataTable dtMovimientos = new DataTable("dt2");
        /// <summary>
        /// Currency selector whose list starts with the synthetic "0"/"TODAS" row; its value
        /// decides which account tabs stay visible.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbMonedas;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        
        /// <summary>
        /// Login object handed to PermisosVentana and to the child forms that need it.
        /// </summary>
        private UsersLogin UserActual;


        /// <summary>
        /// Metodo constructor de la clase
        /// </summary>
        /// <param name="pConnection"></param>
        /// <param name="pSucursal"></param>
        /// <param name="psUser"></param>
        /// <param name="ObjetoLoginUser"></param>
        public frmConsultaMovimientosCuentaBancarias(PgSqlConnection pConnection, string pSucursal, string psUser, UsersLogin ObjetoLoginUser)
        {
            // Must run first: every statement after it uses controls created here.
            InitializeComponent();
            UserActual = ObjetoLoginUser;
            // Both date pickers start on the current date, replacing the values set in the
            // designer.
            cmbDesde.Value = cmbHasta.Value = DateTime.Now;
            this.psConnection = pConnection;
            this.sSucursal = pSucursal;
            this.sUser = psUser;
            // Gives cmbBanco a data source before CargarCuentasBancarias assigns its value once
            // per account row.
            CargarBancos();
            // Builds the tabs; it also calls CargarBancos again at its end.
            CargarCuentasBancarias();
            CargarTipoDocumentos();
            CargarMonedas();
        }

        /// <summary>
        /// Cargar todas las monedas Y TODAS
        /// </summary>
        private void CargarMonedas()
        {
            // The first branch adds a "TODAS" row with code '0'; the second lists only currencies
            // that appear on some bank account, and the subquery casts each account currency to
            // varchar before the IN comparison. With no ORDER BY, the position of "TODAS" in the
            // list depends on the database.
            string MyConString = "select '0' as codigomoneda, 'TODAS' as descripcion union select codigomoneda, descripcion from contabilidad.monedas where codigomoneda in (select distinct codigomoneda::varchar from public.b_cuentasbancarias)";
            PgSqlDataAdapter dasql = new PgSqlDataAdapter(MyConString, psConnection);
            DataTable dtgrid1 = new DataTable("dt1");
            dasql.Fill(dtgrid1);
            cmbMonedas.DataSource = dtgrid1;
            //this is the text we want to see
            cmbMonedas.DisplayMember = "descripcion";
            //this is the value we want to use when a user chooses something
            cmbMonedas.ValueMember = "codigomoneda";
        }

        /// <summary>
        /// Cargar todos los tipos de documentos
        /// </summary>
        private void CargarTipoDocumentos()
        {
            // Codes and abbreviations for the hidden editor of the grid's document-type column, in
            // code order.
            string MyConString = "select codigotipodocumento,abreviatura from public.b_tipo_documento order by codigotipodocumento";
            PgSqlDataAdapter dasql = new PgSqlDataAdapter(MyConString, psConnection);
            DataTable dtgrid1 = new DataTable("dt1");
            dasql.Fill(dtgrid1);
            cmbTipoDocumento.DataSource = dtgrid1;
            //this is the text we want to see
            cmbTipoDocumento.DisplayMember = "abreviatura";
            //this is the value we want to use when a user chooses something
            cmbTipoDocumento.ValueMember = "codigotipodocumento";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the designer container; the base call runs in both
            // cases.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton2 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransaccion", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("debito", 7);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("credito", 8);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldo", 9);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldoenbancos", 10);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("conciliado", 11);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor1", 12);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", 13);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("valor2", 14);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaldoChequesSinCobrar", 15);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ordenid", 16);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("lugar", 17);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("d066a939-4d95-4164-b44e-89fefbf412e6"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockingPanel1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("759d1ce2-84e2-43e1-b37e-ca57aa7e9e60"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("d066a939-4d95-4164-b44e-89fefbf412e6"), -1);
            this.cmbTipoDocumento = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ExplorerTareas = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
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
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdBorrarTransaccion = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdConciliarFilasSeleccionadas = new Infragistics.Win.Misc.UltraButton();
            this.cmdNuevaConsulta = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.grDetalle = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelsaldoabajo = new System.Windows.Forms.Panel();
            this.panel223 = new System.Windows.Forms.Panel();
            this.txtChqSinCobrarFooter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblsaldo = new Infragistics.Win.Misc.UltraLabel();
            this.txtSaldoFooter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtSaldoBancoFooter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblsaldoenbancos = new Infragistics.Win.Misc.UltraLabel();
            this.panelarriba = new System.Windows.Forms.Panel();
            this.panelsaldoarriba = new System.Windows.Forms.Panel();
            this.txtChequeSinCobrar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblsaldoanteriorbancos = new Infragistics.Win.Misc.UltraLabel();
            this.txtSaldoAnteriorBancos = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblsaldoanterior = new Infragistics.Win.Misc.UltraLabel();
            this.txtSaldoAnterior = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtNumero2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblNombreBanco = new Infragistics.Win.Misc.UltraLabel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.logobanco = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._frmConsultaMovimientosCuentaBancariasAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerTareas)).BeginInit();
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
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).BeginInit();
            this.panelsaldoabajo.SuspendLayout();
            this.panel223.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChqSinCobrarFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoBancoFooter)).BeginInit();
            this.panelarriba.SuspendLayout();
            this.panelsaldoarriba.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChequeSinCobrar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorBancos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.dockableWindow1.SuspendLayout();
            this.windowDockingArea1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbTipoDocumento
            // 
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbTipoDocumento.Appearance = appearance5;
            this.cmbTipoDocumento.CheckedListSettings.CheckStateMember = "";
            this.cmbTipoDocumento.Enabled = false;
            this.cmbTipoDocumento.Location = new System.Drawing.Point(392, 16);
            this.cmbTipoDocumento.Name = "cmbTipoDocumento";
            this.cmbTipoDocumento.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbTipoDocumento.Size = new System.Drawing.Size(8, 22);
            this.cmbTipoDocumento.TabIndex = 38;
            this.cmbTipoDocumento.Visible = false;
            // 
            // ExplorerTareas
            // 
            this.ExplorerTareas.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.flag_red;
            ultraExplorerBarItem1.Settings.AppearancesSmall.Appearance = appearance6;
            ultraExplorerBarItem1.Text = "CH";
            ultraExplorerBarItem1.ToolTipText = "Permite crear una nuevo deposito";
            appearance7.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.flag_green;
            ultraExplorerBarItem2.Settings.AppearancesSmall.Appearance = appearance7;
            ultraExplorerBarItem2.Text = "DE";
            ultraExplorerBarItem2.ToolTipText = "Permite crear una nuevo deposito";
            appearance8.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.flag_blue;
            ultraExplorerBarItem3.Settings.AppearancesSmall.Appearance = appearance8;
            ultraExplorerBarItem3.Text = "NC";
            ultraExplorerBarItem3.ToolTipText = "Permite crear una nueva nota de credito";
            appearance9.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.flag_orange;
            ultraExplorerBarItem4.Settings.AppearancesSmall.Appearance = appearance9;
            ultraExplorerBarItem4.Text = "ND";
            ultraExplorerBarItem4.ToolTipText = "Permite crear una nueva nota de debito";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2,
            ultraExplorerBarItem3,
            ultraExplorerBarItem4});
            ultraExplorerBarGroup1.Settings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup1.Text = "Postear";
            ultraExplorerBarGroup1.ToolTipText = "Posteo de Documentos";
            this.ExplorerTareas.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1});
            this.ExplorerTareas.ImageSizeLarge = new System.Drawing.Size(20, 20);
            this.ExplorerTareas.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.ExplorerTareas.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.ExplorerTareas.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ExplorerTareas.ItemSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.ExplorerTareas.Location = new System.Drawing.Point(0, 18);
            this.ExplorerTareas.Name = "ExplorerTareas";
            this.ExplorerTareas.Size = new System.Drawing.Size(37, 444);
            this.ExplorerTareas.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Listbar;
            this.ExplorerTareas.TabIndex = 0;
            this.ExplorerTareas.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2000;
            this.ExplorerTareas.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ExplorerTareas_ItemClick);
            // 
            // txtNumero
            // 
            appearance1.TextHAlignAsString = "Right";
            this.txtNumero.Appearance = appearance1;
            this.txtNumero.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
            this.txtNumero.Location = new System.Drawing.Point(352, 8);
            this.txtNumero.MaxValue = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
            this.txtNumero.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            this.txtdebito.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtdebito.PromptChar = ' ';
            this.txtdebito.Size = new System.Drawing.Size(8, 21);
            this.txtdebito.TabIndex = 39;
            this.txtdebito.Visible = false;
            // 
            // txtCredito
            // 
            this.txtCredito.Location = new System.Drawing.Point(344, 16);
            this.txtCredito.Name = "txtCredito";
            this.txtCredito.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtCredito.PromptChar = ' ';
            this.txtCredito.Size = new System.Drawing.Size(8, 21);
            this.txtCredito.TabIndex = 40;
            this.txtCredito.Visible = false;
            // 
            // txtSaldo
            // 
            this.txtSaldo.Location = new System.Drawing.Point(392, 16);
            this.txtSaldo.Name = "txtSaldo";
            this.txtSaldo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtSaldo.PromptChar = ' ';
            this.txtSaldo.Size = new System.Drawing.Size(8, 21);
            this.txtSaldo.TabIndex = 41;
            this.txtSaldo.Visible = false;
            // 
            // txtSaldoenBancos
            // 
            this.txtSaldoenBancos.Location = new System.Drawing.Point(392, 16);
            this.txtSaldoenBancos.Name = "txtSaldoenBancos";
            this.txtSaldoenBancos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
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
            this.panel1.Location = new System.Drawing.Point(42, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(846, 64);
            this.panel1.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(456, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(390, 64);
            this.panel6.TabIndex = 16;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtFiltro);
            this.groupBox1.Controls.Add(this.OpcionFiltro);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(390, 64);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtrar por:";
            // 
            // txtFiltro
            // 
            this.txtFiltro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFiltro.Location = new System.Drawing.Point(3, 32);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(384, 21);
            this.txtFiltro.TabIndex = 1;
            this.txtFiltro.ValueChanged += new System.EventHandler(this.txtFiltro_ValueChanged);
            // 
            // OpcionFiltro
            // 
            this.OpcionFiltro.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.OpcionFiltro.CheckedIndex = 0;
            this.OpcionFiltro.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.OpcionFiltro.Size = new System.Drawing.Size(384, 16);
            this.OpcionFiltro.TabIndex = 0;
            this.OpcionFiltro.Text = "Tipo Documento";
            this.OpcionFiltro.ValueChanged += new System.EventHandler(this.OpcionFiltro_ValueChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.ControlDarkDark;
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
            this.panel5.Location = new System.Drawing.Point(328, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(128, 64);
            this.panel5.TabIndex = 9;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbMonedas);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(128, 64);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ver solo cuentas en:";
            // 
            // cmbMonedas
            // 
            this.cmbMonedas.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbMonedas.CheckedListSettings.CheckStateMember = "";
            this.cmbMonedas.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbMonedas.Location = new System.Drawing.Point(8, 32);
            this.cmbMonedas.Name = "cmbMonedas";
            this.cmbMonedas.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbMonedas.Size = new System.Drawing.Size(112, 22);
            this.cmbMonedas.TabIndex = 0;
            this.cmbMonedas.ValueChanged += new System.EventHandler(this.cmbMonedas_ValueChanged);
            // 
            // cmbDesde
            // 
            this.cmbDesde.DateButtons.Add(dateButton1);
            this.cmbDesde.Location = new System.Drawing.Point(96, 8);
            this.cmbDesde.Name = "cmbDesde";
            this.cmbDesde.NonAutoSizeHeight = 23;
            this.cmbDesde.Size = new System.Drawing.Size(104, 21);
            this.cmbDesde.TabIndex = 6;
            this.cmbDesde.Value = new System.DateTime(2010, 6, 9, 0, 0, 0, 0);
            this.cmbDesde.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDesde_KeyDown);
            // 
            // ultraLabel1
            // 
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(48, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "Desde:";
            // 
            // cmbHasta
            // 
            this.cmbHasta.DateButtons.Add(dateButton2);
            this.cmbHasta.Location = new System.Drawing.Point(96, 32);
            this.cmbHasta.Name = "cmbHasta";
            this.cmbHasta.NonAutoSizeHeight = 23;
            this.cmbHasta.Size = new System.Drawing.Size(104, 21);
            this.cmbHasta.TabIndex = 7;
            this.cmbHasta.Value = new System.DateTime(2010, 6, 9, 0, 0, 0, 0);
            this.cmbHasta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbHasta_KeyDown);
            // 
            // ultraLabel2
            // 
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(51, 35);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(38, 14);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "Hasta:";
            // 
            // cmdBuscar
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.zoom;
            this.cmdBuscar.Appearance = appearance4;
            this.cmdBuscar.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdBuscar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdBuscar.Location = new System.Drawing.Point(208, 11);
            this.cmdBuscar.Name = "cmdBuscar";
            this.cmdBuscar.Size = new System.Drawing.Size(111, 40);
            this.cmdBuscar.TabIndex = 8;
            this.cmdBuscar.Text = "Ver Estado de Cuenta";
            this.cmdBuscar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdBuscar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdBuscar.Click += new System.EventHandler(this.cmdBuscar_Click);
            // 
            // COPIAIMAGEN
            // 
            this.COPIAIMAGEN.BackColor = System.Drawing.Color.White;
            this.COPIAIMAGEN.BorderShadowColor = System.Drawing.Color.Empty;
            this.COPIAIMAGEN.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.COPIAIMAGEN.Location = new System.Drawing.Point(376, 16);
            this.COPIAIMAGEN.Name = "COPIAIMAGEN";
            this.COPIAIMAGEN.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.COPIAIMAGEN.Size = new System.Drawing.Size(8, 16);
            this.COPIAIMAGEN.TabIndex = 37;
            this.COPIAIMAGEN.Visible = false;
            // 
            // cmbBanco
            // 
            appearance10.BackColorDisabled = System.Drawing.Color.White;
            appearance10.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbBanco.Appearance = appearance10;
            this.cmbBanco.CheckedListSettings.CheckStateMember = "";
            this.cmbBanco.Enabled = false;
            this.cmbBanco.Location = new System.Drawing.Point(392, 16);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbBanco.Size = new System.Drawing.Size(8, 22);
            this.cmbBanco.TabIndex = 30;
            this.cmbBanco.Visible = false;
            this.cmbBanco.ValueChanged += new System.EventHandler(this.cmbBanco_ValueChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel3.Controls.Add(this.ultraLabel4);
            this.panel3.Controls.Add(this.cmdBorrarTransaccion);
            this.panel3.Controls.Add(this.ultraLabel5);
            this.panel3.Controls.Add(this.cmdConciliarFilasSeleccionadas);
            this.panel3.Controls.Add(this.cmdNuevaConsulta);
            this.panel3.Controls.Add(this.cmdSalir);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(42, 430);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(846, 32);
            this.panel3.TabIndex = 2;
            // 
            // ultraLabel4
            // 
            appearance11.FontData.BoldAsString = "True";
            appearance11.ForeColor = System.Drawing.Color.White;
            appearance11.TextHAlignAsString = "Right";
            this.ultraLabel4.Appearance = appearance11;
            this.ultraLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(299, 17);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(249, 14);
            this.ultraLabel4.TabIndex = 18;
            this.ultraLabel4.Text = "[ F9 ]  VER DETALLE DE CONTABILIZACION";
            // 
            // cmdBorrarTransaccion
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.SystemColors.Control;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.delete;
            this.cmdBorrarTransaccion.Appearance = appearance12;
            this.cmdBorrarTransaccion.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdBorrarTransaccion.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdBorrarTransaccion.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdBorrarTransaccion.Location = new System.Drawing.Point(128, 0);
            this.cmdBorrarTransaccion.Name = "cmdBorrarTransaccion";
            this.cmdBorrarTransaccion.Size = new System.Drawing.Size(128, 32);
            this.cmdBorrarTransaccion.TabIndex = 17;
            this.cmdBorrarTransaccion.Text = "Borrar Transaccion";
            this.cmdBorrarTransaccion.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdBorrarTransaccion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdBorrarTransaccion.Click += new System.EventHandler(this.cmdBorrarTransaccion_Click);
            // 
            // ultraLabel5
            // 
            appearance13.FontData.BoldAsString = "True";
            appearance13.ForeColor = System.Drawing.Color.White;
            appearance13.TextHAlignAsString = "Right";
            this.ultraLabel5.Appearance = appearance13;
            this.ultraLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel5.Location = new System.Drawing.Point(323, 1);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(200, 14);
            this.ultraLabel5.TabIndex = 16;
            this.ultraLabel5.Text = "[ CTRL-P ]  IMPRIMIR DOCUMENTO";
            // 
            // cmdConciliarFilasSeleccionadas
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.accept;
            this.cmdConciliarFilasSeleccionadas.Appearance = appearance14;
            this.cmdConciliarFilasSeleccionadas.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdConciliarFilasSeleccionadas.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdConciliarFilasSeleccionadas.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdConciliarFilasSeleccionadas.Location = new System.Drawing.Point(0, 0);
            this.cmdConciliarFilasSeleccionadas.Name = "cmdConciliarFilasSeleccionadas";
            this.cmdConciliarFilasSeleccionadas.Size = new System.Drawing.Size(128, 32);
            this.cmdConciliarFilasSeleccionadas.TabIndex = 13;
            this.cmdConciliarFilasSeleccionadas.Text = "Conciliar Filas Seleccionadas";
            this.cmdConciliarFilasSeleccionadas.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdConciliarFilasSeleccionadas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdConciliarFilasSeleccionadas.Click += new System.EventHandler(this.cmdConciliarFilasSeleccionadas_Click);
            // 
            // cmdNuevaConsulta
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.page_white;
            this.cmdNuevaConsulta.Appearance = appearance15;
            this.cmdNuevaConsulta.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdNuevaConsulta.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdNuevaConsulta.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdNuevaConsulta.Location = new System.Drawing.Point(558, 0);
            this.cmdNuevaConsulta.Name = "cmdNuevaConsulta";
            this.cmdNuevaConsulta.Size = new System.Drawing.Size(144, 32);
            this.cmdNuevaConsulta.TabIndex = 12;
            this.cmdNuevaConsulta.Text = "Nueva Consulta";
            this.cmdNuevaConsulta.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdNuevaConsulta.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdNuevaConsulta.Click += new System.EventHandler(this.cmdNuevaConsulta_Click);
            // 
            // cmdSalir
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.door_out;
            this.cmdSalir.Appearance = appearance16;
            this.cmdSalir.BackColorInternal = System.Drawing.SystemColors.Control;
            this.cmdSalir.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.cmdSalir.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdSalir.Location = new System.Drawing.Point(702, 0);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(144, 32);
            this.cmdSalir.TabIndex = 11;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdSalir.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uTab);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(42, 64);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(846, 366);
            this.panel2.TabIndex = 3;
            // 
            // uTab
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.uTab.Appearance = appearance17;
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTab.Controls.Add(this.ultraTabPageControl1);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(0, 0);
            this.uTab.Name = "uTab";
            this.uTab.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.panel7,
            this.panelarriba});
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTab.Size = new System.Drawing.Size(846, 366);
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.uTab.TabHeaderAreaAppearance = appearance18;
            this.uTab.TabIndex = 1;
            this.uTab.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowSizeToFit;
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
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(842, 343);
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.grDetalle);
            this.panel7.Controls.Add(this.panelsaldoabajo);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 48);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(842, 295);
            this.panel7.TabIndex = 2;
            // 
            // grDetalle
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grDetalle.DisplayLayout.Appearance = appearance19;
            this.grDetalle.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.Caption = "No.Transaccion";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 24;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Fecha";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 118;
            ultraGridColumn3.Header.Caption = "No.Cuenta";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 53;
            ultraGridColumn4.Header.Caption = "Banco";
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 57;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.EditorComponent = this.cmbTipoDocumento;
            ultraGridColumn5.Header.Caption = "Tipo Documento";
            ultraGridColumn5.Header.VisiblePosition = 6;
            ultraGridColumn5.Width = 28;
            ultraGridColumn6.Header.Caption = "Monto";
            ultraGridColumn6.Header.VisiblePosition = 8;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 71;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.Header.Caption = "No.Documento";
            ultraGridColumn7.Header.VisiblePosition = 9;
            ultraGridColumn7.Width = 74;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance23.TextHAlignAsString = "Right";
            ultraGridColumn8.CellAppearance = appearance23;
            ultraGridColumn8.Format = "#,##0.00";
            ultraGridColumn8.Header.Caption = "Debito";
            ultraGridColumn8.Header.VisiblePosition = 11;
            ultraGridColumn8.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn8.PromptChar = ' ';
            ultraGridColumn8.Width = 78;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance20.TextHAlignAsString = "Right";
            ultraGridColumn9.CellAppearance = appearance20;
            ultraGridColumn9.Format = "#,##0.00";
            ultraGridColumn9.Header.Caption = "Credito";
            ultraGridColumn9.Header.VisiblePosition = 10;
            ultraGridColumn9.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn9.PromptChar = ' ';
            ultraGridColumn9.Width = 83;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance21.FontData.BoldAsString = "True";
            appearance21.TextHAlignAsString = "Right";
            ultraGridColumn10.CellAppearance = appearance21;
            ultraGridColumn10.Format = "#,##0.00";
            ultraGridColumn10.Header.Caption = "Saldo";
            ultraGridColumn10.Header.VisiblePosition = 12;
            ultraGridColumn10.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn10.PromptChar = ' ';
            ultraGridColumn10.Width = 88;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance22.TextHAlignAsString = "Right";
            ultraGridColumn11.CellAppearance = appearance22;
            ultraGridColumn11.Format = "#,##0.00";
            ultraGridColumn11.Header.Caption = "Saldo en Bancos";
            ultraGridColumn11.Header.VisiblePosition = 13;
            ultraGridColumn11.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn11.PromptChar = ' ';
            ultraGridColumn11.Width = 97;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.Header.Caption = "Conciliado";
            ultraGridColumn12.Header.VisiblePosition = 15;
            ultraGridColumn12.Width = 29;
            ultraGridColumn13.Header.Caption = "Saldo Anterior";
            ultraGridColumn13.Header.VisiblePosition = 16;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 82;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn14.Header.Caption = "Descripcion";
            ultraGridColumn14.Header.VisiblePosition = 7;
            ultraGridColumn14.Width = 82;
            ultraGridColumn15.Header.Caption = "SaldoAnteriorBancos";
            ultraGridColumn15.Header.VisiblePosition = 17;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 95;
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance24.TextHAlignAsString = "Right";
            ultraGridColumn16.CellAppearance = appearance24;
            ultraGridColumn16.Format = "#,##0.00";
            ultraGridColumn16.Header.Caption = "Sal. Chq. Sin Cobrar";
            ultraGridColumn16.Header.VisiblePosition = 14;
            ultraGridColumn16.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            ultraGridColumn16.PromptChar = ' ';
            ultraGridColumn16.Width = 87;
            ultraGridColumn17.Header.Caption = "No.Trans";
            ultraGridColumn17.Header.VisiblePosition = 1;
            ultraGridColumn17.Width = 13;
            ultraGridColumn18.Header.Caption = "Lugar";
            ultraGridColumn18.Header.VisiblePosition = 5;
            ultraGridColumn18.Width = 42;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18});
            ultraGridBand1.SummaryFooterCaption = "Gran Total";
            this.grDetalle.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grDetalle.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDetalle.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDetalle.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grDetalle.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grDetalle.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance25.TextVAlignAsString = "Middle";
            this.grDetalle.DisplayLayout.Override.RowAppearance = appearance25;
            this.grDetalle.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            appearance26.BackColor = System.Drawing.Color.White;
            appearance26.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grDetalle.DisplayLayout.Override.SummaryFooterAppearance = appearance26;
            appearance27.BackColor = System.Drawing.Color.White;
            appearance27.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grDetalle.DisplayLayout.Override.SummaryValueAppearance = appearance27;
            this.grDetalle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grDetalle.Location = new System.Drawing.Point(0, 0);
            this.grDetalle.Name = "grDetalle";
            this.grDetalle.Size = new System.Drawing.Size(840, 261);
            this.grDetalle.TabIndex = 2;
            this.grDetalle.Text = "Movimientos de Cuenta  [DOBLE CLICK PARA VER O MODIFICAR EL DOCUMENTO]";
            this.grDetalle.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grDetalle_InitializeLayout_1);
            this.grDetalle.DoubleClick += new System.EventHandler(this.grDetalle_DoubleClick);
            this.grDetalle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetalle_KeyDown);
            this.grDetalle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grDetalle_KeyPress);
            // 
            // panelsaldoabajo
            // 
            this.panelsaldoabajo.Controls.Add(this.panel223);
            this.panelsaldoabajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelsaldoabajo.Location = new System.Drawing.Point(0, 261);
            this.panelsaldoabajo.Name = "panelsaldoabajo";
            this.panelsaldoabajo.Size = new System.Drawing.Size(840, 32);
            this.panelsaldoabajo.TabIndex = 1;
            // 
            // panel223
            // 
            this.panel223.BackColor = System.Drawing.SystemColors.Control;
            this.panel223.Controls.Add(this.txtChqSinCobrarFooter);
            this.panel223.Controls.Add(this.ultraLabel3);
            this.panel223.Controls.Add(this.lblsaldo);
            this.panel223.Controls.Add(this.txtSaldoFooter);
            this.panel223.Controls.Add(this.txtSaldoBancoFooter);
            this.panel223.Controls.Add(this.lblsaldoenbancos);
            this.panel223.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel223.Location = new System.Drawing.Point(272, 0);
            this.panel223.Name = "panel223";
            this.panel223.Size = new System.Drawing.Size(568, 32);
            this.panel223.TabIndex = 47;
            // 
            // txtChqSinCobrarFooter
            // 
            appearance38.BackColorDisabled = System.Drawing.Color.White;
            appearance38.ForeColorDisabled = System.Drawing.Color.Black;
            appearance38.TextHAlignAsString = "Right";
            this.txtChqSinCobrarFooter.Appearance = appearance38;
            this.txtChqSinCobrarFooter.Enabled = false;
            this.txtChqSinCobrarFooter.Location = new System.Drawing.Point(458, 6);
            this.txtChqSinCobrarFooter.Name = "txtChqSinCobrarFooter";
            this.txtChqSinCobrarFooter.Size = new System.Drawing.Size(104, 21);
            this.txtChqSinCobrarFooter.TabIndex = 48;
            // 
            // ultraLabel3
            // 
            appearance33.FontData.BoldAsString = "True";
            appearance33.TextHAlignAsString = "Right";
            this.ultraLabel3.Appearance = appearance33;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(364, 9);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(92, 14);
            this.ultraLabel3.TabIndex = 47;
            this.ultraLabel3.Text = "Sal. Chq S. Cob.";
            // 
            // lblsaldo
            // 
            appearance34.FontData.BoldAsString = "True";
            appearance34.TextHAlignAsString = "Right";
            this.lblsaldo.Appearance = appearance34;
            this.lblsaldo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsaldo.Location = new System.Drawing.Point(7, 9);
            this.lblsaldo.Name = "lblsaldo";
            this.lblsaldo.Size = new System.Drawing.Size(38, 14);
            this.lblsaldo.TabIndex = 15;
            this.lblsaldo.Text = "Saldo:";
            // 
            // txtSaldoFooter
            // 
            appearance35.BackColorDisabled = System.Drawing.Color.White;
            appearance35.ForeColorDisabled = System.Drawing.Color.Black;
            appearance35.TextHAlignAsString = "Right";
            this.txtSaldoFooter.Appearance = appearance35;
            this.txtSaldoFooter.Enabled = false;
            this.txtSaldoFooter.Location = new System.Drawing.Point(46, 6);
            this.txtSaldoFooter.Name = "txtSaldoFooter";
            this.txtSaldoFooter.Size = new System.Drawing.Size(104, 21);
            this.txtSaldoFooter.TabIndex = 44;
            // 
            // txtSaldoBancoFooter
            // 
            appearance36.BackColorDisabled = System.Drawing.Color.White;
            appearance36.ForeColorDisabled = System.Drawing.Color.Black;
            appearance36.TextHAlignAsString = "Right";
            this.txtSaldoBancoFooter.Appearance = appearance36;
            this.txtSaldoBancoFooter.Enabled = false;
            this.txtSaldoBancoFooter.Location = new System.Drawing.Point(254, 6);
            this.txtSaldoBancoFooter.Name = "txtSaldoBancoFooter";
            this.txtSaldoBancoFooter.Size = new System.Drawing.Size(104, 21);
            this.txtSaldoBancoFooter.TabIndex = 46;
            // 
            // lblsaldoenbancos
            // 
            appearance37.FontData.BoldAsString = "True";
            appearance37.TextHAlignAsString = "Right";
            this.lblsaldoenbancos.Appearance = appearance37;
            this.lblsaldoenbancos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsaldoenbancos.Location = new System.Drawing.Point(158, 9);
            this.lblsaldoenbancos.Name = "lblsaldoenbancos";
            this.lblsaldoenbancos.Size = new System.Drawing.Size(96, 14);
            this.lblsaldoenbancos.TabIndex = 45;
            this.lblsaldoenbancos.Text = "Saldo en Bancos:";
            // 
            // panelarriba
            // 
            this.panelarriba.BackColor = System.Drawing.SystemColors.ControlDarkDark;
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
            this.panelarriba.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelarriba.Location = new System.Drawing.Point(0, 0);
            this.panelarriba.Name = "panelarriba";
            this.panelarriba.Size = new System.Drawing.Size(842, 48);
            this.panelarriba.TabIndex = 0;
            // 
            // panelsaldoarriba
            // 
            this.panelsaldoarriba.Controls.Add(this.txtChequeSinCobrar);
            this.panelsaldoarriba.Controls.Add(this.lblsaldoanteriorbancos);
            this.panelsaldoarriba.Controls.Add(this.txtSaldoAnteriorBancos);
            this.panelsaldoarriba.Controls.Add(this.lblsaldoanterior);
            this.panelsaldoarriba.Controls.Add(this.txtSaldoAnterior);
            this.panelsaldoarriba.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelsaldoarriba.Location = new System.Drawing.Point(496, 0);
            this.panelsaldoarriba.Name = "panelsaldoarriba";
            this.panelsaldoarriba.Size = new System.Drawing.Size(344, 46);
            this.panelsaldoarriba.TabIndex = 47;
            // 
            // txtChequeSinCobrar
            // 
            appearance39.BackColorDisabled = System.Drawing.Color.White;
            appearance39.ForeColorDisabled = System.Drawing.Color.Black;
            appearance39.TextHAlignAsString = "Right";
            this.txtChequeSinCobrar.Appearance = appearance39;
            this.txtChequeSinCobrar.Enabled = false;
            this.txtChequeSinCobrar.Location = new System.Drawing.Point(8, 0);
            this.txtChequeSinCobrar.Name = "txtChequeSinCobrar";
            this.txtChequeSinCobrar.Size = new System.Drawing.Size(8, 21);
            this.txtChequeSinCobrar.TabIndex = 45;
            this.txtChequeSinCobrar.Visible = false;
            // 
            // lblsaldoanteriorbancos
            // 
            appearance40.FontData.BoldAsString = "True";
            appearance40.ForeColor = System.Drawing.Color.White;
            appearance40.TextHAlignAsString = "Right";
            this.lblsaldoanteriorbancos.Appearance = appearance40;
            this.lblsaldoanteriorbancos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsaldoanteriorbancos.Location = new System.Drawing.Point(8, 28);
            this.lblsaldoanteriorbancos.Name = "lblsaldoanteriorbancos";
            this.lblsaldoanteriorbancos.Size = new System.Drawing.Size(182, 14);
            this.lblsaldoanteriorbancos.TabIndex = 15;
            this.lblsaldoanteriorbancos.Text = "SALDO ANTERIOR EN BANCOS:";
            // 
            // txtSaldoAnteriorBancos
            // 
            appearance41.BackColorDisabled = System.Drawing.Color.White;
            appearance41.ForeColorDisabled = System.Drawing.Color.Black;
            appearance41.TextHAlignAsString = "Right";
            this.txtSaldoAnteriorBancos.Appearance = appearance41;
            this.txtSaldoAnteriorBancos.Enabled = false;
            this.txtSaldoAnteriorBancos.Location = new System.Drawing.Point(200, 25);
            this.txtSaldoAnteriorBancos.Name = "txtSaldoAnteriorBancos";
            this.txtSaldoAnteriorBancos.Size = new System.Drawing.Size(144, 21);
            this.txtSaldoAnteriorBancos.TabIndex = 44;
            // 
            // lblsaldoanterior
            // 
            appearance42.FontData.BoldAsString = "True";
            appearance42.ForeColor = System.Drawing.Color.White;
            appearance42.TextHAlignAsString = "Right";
            this.lblsaldoanterior.Appearance = appearance42;
            this.lblsaldoanterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsaldoanterior.Location = new System.Drawing.Point(80, 4);
            this.lblsaldoanterior.Name = "lblsaldoanterior";
            this.lblsaldoanterior.Size = new System.Drawing.Size(111, 14);
            this.lblsaldoanterior.TabIndex = 14;
            this.lblsaldoanterior.Text = "SALDO ANTERIOR:";
            // 
            // txtSaldoAnterior
            // 
            appearance43.BackColorDisabled = System.Drawing.Color.White;
            appearance43.ForeColorDisabled = System.Drawing.Color.Black;
            appearance43.TextHAlignAsString = "Right";
            this.txtSaldoAnterior.Appearance = appearance43;
            this.txtSaldoAnterior.Enabled = false;
            this.txtSaldoAnterior.Location = new System.Drawing.Point(200, 1);
            this.txtSaldoAnterior.Name = "txtSaldoAnterior";
            this.txtSaldoAnterior.Size = new System.Drawing.Size(144, 21);
            this.txtSaldoAnterior.TabIndex = 43;
            // 
            // txtNumero2
            // 
            appearance44.TextHAlignAsString = "Right";
            this.txtNumero2.Appearance = appearance44;
            this.txtNumero2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
            this.txtNumero2.Location = new System.Drawing.Point(376, 8);
            this.txtNumero2.MaxValue = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
            this.txtNumero2.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNumero2.Name = "txtNumero2";
            this.txtNumero2.PromptChar = ' ';
            this.txtNumero2.Size = new System.Drawing.Size(8, 20);
            this.txtNumero2.TabIndex = 46;
            this.txtNumero2.Visible = false;
            // 
            // lblNombreBanco
            // 
            appearance48.ForeColor = System.Drawing.Color.White;
            this.lblNombreBanco.Appearance = appearance48;
            this.lblNombreBanco.BackColorInternal = System.Drawing.Color.Transparent;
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
            this.panel8.Size = new System.Drawing.Size(128, 46);
            this.panel8.TabIndex = 18;
            // 
            // logobanco
            // 
            this.logobanco.BackColor = System.Drawing.Color.White;
            this.logobanco.BorderShadowColor = System.Drawing.Color.Empty;
            this.logobanco.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logobanco.Location = new System.Drawing.Point(0, 0);
            this.logobanco.Name = "logobanco";
            this.logobanco.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.logobanco.Size = new System.Drawing.Size(128, 46);
            this.logobanco.TabIndex = 28;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(785, 356);
            // 
            // ultraDockManager1
            // 
            dockingPanel1.Control = this.ExplorerTareas;
            dockingPanel1.FlyoutSize = new System.Drawing.Size(95, -1);
            dockingPanel1.OriginalControlBounds = new System.Drawing.Rectangle(240, 8, 112, 184);
            dockingPanel1.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            dockingPanel1.Size = new System.Drawing.Size(100, 100);
            dockingPanel1.Text = "Tipos de Documentos";
            dockingPanel1.TextTab = "Posteo de Documentos";
            dockingPanel1.ToolTipCaption = "Tipos de Documentos";
            dockingPanel1.ToolTipTab = "Realizar posteos de documentos adicionales";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockingPanel1});
            dockAreaPane1.Size = new System.Drawing.Size(37, 462);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ultraDockManager1.HostControl = this;
            // 
            // _frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft
            // 
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Name = "_frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft";
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 462);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft.TabIndex = 4;
            // 
            // _frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight
            // 
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Location = new System.Drawing.Point(888, 0);
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Name = "_frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight";
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 462);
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
            this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 462);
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
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.ExplorerTareas);
            this.dockableWindow1.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(37, 462);
            this.dockableWindow1.TabIndex = 10;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(42, 462);
            this.windowDockingArea1.TabIndex = 9;
            // 
            // frmConsultaMovimientosCuentaBancarias
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(888, 462);
            this.Controls.Add(this._frmConsultaMovimientosCuentaBancariasAutoHideControl);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaTop);
            this.Controls.Add(this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaBottom);
            this.Controls.Add(this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaLeft);
            this.Controls.Add(this._frmConsultaMovimientosCuentaBancariasUnpinnedTabAreaRight);
            this.Name = "frmConsultaMovimientosCuentaBancarias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Formulario de Consulta de Movimientos de Cuentas Bancarias";
            this.Load += new System.EventHandler(this.frmConsultaMovimientosCuentaBancarias_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExplorerTareas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtdebito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoenBancos)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiltro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionFiltro)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonedas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDetalle)).EndInit();
            this.panelsaldoabajo.ResumeLayout(false);
            this.panel223.ResumeLayout(false);
            this.panel223.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChqSinCobrarFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoBancoFooter)).EndInit();
            this.panelarriba.ResumeLayout(false);
            this.panelarriba.PerformLayout();
            this.panelsaldoarriba.ResumeLayout(false);
            this.panelsaldoarriba.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtChequeSinCobrar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnteriorBancos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaldoAnterior)).EndInit();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.dockableWindow1.ResumeLayout(false);
            this.windowDockingArea1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Cargar todos los bancos
        /// </summary>
        private void CargarBancos()
        {
            // Bank codes and names, sorted by name. Each call binds a new DataTable, replacing the
            // previous source of cmbBanco.
            string MyConString = "select codigobanco,bancodescripcion from public.b_banco order by bancodescripcion";
            PgSqlDataAdapter dasql = new PgSqlDataAdapter(MyConString, psConnection);
            DataTable dtgrid1 = new DataTable("dt1");
            dasql.Fill(dtgrid1);
            cmbBanco.DataSource = dtgrid1;
            //this is the text we want to see
            cmbBanco.DisplayMember = "bancodescripcion";
            //this is the value we want to use when a user chooses something
            cmbBanco.ValueMember = "codigobanco";
        }
        /// <summary>
        /// Este metodo asigna los indices a los tab pages y al datatable, con el objetivo de poder relacionar ambos.
        /// </summary>

        private void AsignarIndicesACuentasBancarias()
        {
            // Tab positions and the "index" column both start at 0 and advance together, so tab N
            // always matches the row whose index is N.
            int index = 0;
            // Clears the old tabs first so a rebuild does not add duplicates.
            this.uTab.Tabs.Clear();
            this.uTab.Refresh();
            foreach (DataRow row in dtCuentasBancarias.Rows)
            {
                // Overwrites the placeholder 0 from the query. For example, the third account row
                // gets index 2 and a tab with Key "2", and codigobanco(2) later finds this row.
                row["index"] = index;
                this.uTab.Tabs.Add(index.ToString(),row["numerocuenta"].ToString());
                this.uTab.Tabs[index].ToolTipText = row["bancodescripcion"].ToString();
                // Colours the tab with the bank's r, g, b columns; Color.FromArgb throws if any
                // value falls outside 0–255.
                this.uTab.Tabs[index].Appearance.BackColor2 = Color.FromArgb(Convert.ToInt32(row["r"]), Convert.ToInt32(row["g"]), Convert.ToInt32(row["b"]));
                // Runs for every row, so after the loop cmbBanco holds the bank of the last
                // account. Each change of value can raise cmbBanco_ValueChanged and reload the
                // logo.
                cmbBanco.Value = Convert.ToInt32(row["codigobanco"]);
                index++;
            }
        }

        /// <summary>
        /// Cargar todas las cuentas bancarias de la sucursal
        /// </summary>
        private void CargarCuentasBancarias()
        {
            // Clear removes the rows but keeps the columns created by an earlier fill.
            dtCuentasBancarias.Clear();
            // Selects a constant 0 as "index", which AsignarIndicesACuentasBancarias then fills
            // in. Only active accounts of the branch are returned, ordered by bank and account
            // number, and this order becomes the tab order.
            PgSqlCommand command = new PgSqlCommand("select 0 as \"index\",numerocuenta,bco.codigobanco,bancodescripcion,dueniocuenta,r,g,b,directorio,archivologo from public.b_cuentasbancarias cb, public.b_banco bco, public.b_configuracionbancos bconf where cb.codigobanco = bco.codigobanco and sucursal = :sucursal and not inactiva order by codigobanco,numerocuenta", psConnection);
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            PgSqlDataAdapter da = new PgSqlDataAdapter(command);

            da.Fill(dtCuentasBancarias);
            // Tabs can only be built after the table is filled, because each tab comes from one
            // row.
            AsignarIndicesACuentasBancarias();

            // Binds cmbBanco again with a fresh bank table after the tabs exist.
            CargarBancos();

        }

        /// <summary>
        /// Cargar el logo y el nombre del banco
        /// </summary>
        private void cmbBanco_ValueChanged(object sender, System.EventArgs e)
        {
            // Only DBNull paints the header grey; any other value is converted to an int bank code
            // and loaded.
            if (cmbBanco.Value != DBNull.Value)
                CargarLogo(Convert.ToInt32(cmbBanco.Value));
            else
                panelarriba.BackColor = Color.FromKnownColor(KnownColor.ControlDark);
        }

        /// <summary>
        /// Metodo para cargar los logos de cada banco y su nombre
        /// </summary>
        /// <param name="codigobanco"></param>
        private void CargarLogo(int codigobanco)
        {
            // Declared outside the try so the finally block can close it after a failure.
            PgSqlDataReader dr = null;
            try
            {
                //cargo el logo del banco
                string MyConString = "select bancodescripcion,r,g,b, (directorio|| archivologo) as directorio from public.b_banco bco,public.b_configuracionbancos con where sucursal = :sucursal and codigobanco = :codigobanco";
                PgSqlCommand cmd = new PgSqlCommand(MyConString, psConnection);
                cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                cmd.Parameters.Add("codigobanco", PgSqlType.Integer).Value = codigobanco;
                dr = cmd.ExecuteReader();
                // Only the first row is used. If there is none, the next GetString throws and the
                // catch below silently ends the method.
                dr.Read();
                lblNombreBanco.Text = dr.GetString(0);
                Color colorEmpresa = Color.FromArgb(dr.GetInt32(1),dr.GetInt32(2),dr.GetInt32(3));
                panelarriba.BackColor = colorEmpresa;

                // Bitmap reads the file at this path; if the file is missing or unreadable, the
                // exception is swallowed and the name and colour set above stay in place.
                Bitmap bitmapLogo = new Bitmap(dr.GetString(4));
                logobanco.Image = bitmapLogo;

                panelarriba.Refresh();

                dr.Close();
            }
            catch (Exception)
            {               
            }
            finally
            {
                // Closes the reader when an exception skipped the Close inside the try.
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Buscar movimientos por banco
        /// </summary>
        private void cmdBuscar_Click(object sender, System.EventArgs e)
        {
            // Needs a selected tab: its Text is the account number and its Key gives the bank
            // code. Users allowed to see the account get the full movement list; everyone else
            // gets the limited one.
            if (this.VisualizarDetalleCuenta(sUser, this.uTab.SelectedTab.Text.Trim(), this.codigobanco(Convert.ToInt32(this.uTab.SelectedTab.Key))))
            {
                // The balance calculations run only when the load returned rows. An empty result
                // instead leaves the footers equal to the opening balances set by the loader.
                if (this.CargarMovimientosDeCuenta(this.uTab.SelectedTab.Text.Trim(), this.codigobanco(Convert.ToInt32(this.uTab.SelectedTab.Key))))
                {
                    // Order matters for the colouring: the balance cells must be written before
                    // PintarValoresNegativos reads them.
                    CalcularSaldo();
                    CalcularSaldoEnBancos();
                    CalcularSaldoChequeSinCobrar();
                    PintarDepositos_NC_ProForma();
                }
                // Runs even on an empty result; with no rows its loop does nothing.
                PintarValoresNegativos();
            }
            else
            {
                // Same sequence as the allowed branch, but fed by the limited stored function.
                if (this.CargarMovimientosLimitadoDeCuenta(this.uTab.SelectedTab.Text.Trim(), this.codigobanco(Convert.ToInt32(this.uTab.SelectedTab.Key))))
                {
                    CalcularSaldo();
                    CalcularSaldoEnBancos();
                    CalcularSaldoChequeSinCobrar();
                    PintarDepositos_NC_ProForma();
                }
                PintarValoresNegativos();
            }
        }

        /// <summary>
        /// verificar si la cuenta bancaria tiene un nivel de seguridad de 2 ( alto ) , asi mismo verificar
        /// si el usuario posee los permisos para visualizarla, de lo contrario esta solo podra ver cuentas banc.
        /// de nivel 1 ( bajo).
        /// </summary>
        /// <param name="pUsuario">usuario a verificar</param>
        /// <param name="pNumeroCuenta">numero de la cuenta bancaria a verificar</param>
        /// <param name="sCodigobanco">codigo de banco al que pertece la cuenta banc.</param>
        /// <returns></returns>
        private bool VisualizarDetalleCuenta(string pUsuario,string pNumeroCuenta,int sCodigobanco)
        {
            // Reads the account's security level. A missing row makes ExecuteScalar return null,
            // which Convert.ToInt32 turns into 0, so the account is treated as unrestricted.
            PgSqlCommand command = new PgSqlCommand("select nivelseguridad from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco",psConnection);
            command.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = pNumeroCuenta;
            command.Parameters.Add("codigobanco", PgSqlType.Integer).Value = sCodigobanco;
            // Only level 2 needs the permission check; every other level returns true.
            if (Convert.ToInt32(command.ExecuteScalar()) == 2)
            {
                // Builds the same eight-flag permission string used by ValidarPermisosDeUsuario.
                string sPermisos = ValidacionFormulario.Permisos(true, true, true, false, false, false, false, false);
                try
                {
                    // ValidarPermisos reports a denial by throwing, so reaching the return means
                    // access is granted.
                    ValidacionFormulario.ValidarPermisos(psConnection, pUsuario, sPermisos);
                    return true;
                }
                catch (Exception)
                {
                    // Any exception, including a database error, is treated as no permission.
                    return false;
                }                
            }
            else
                return true;
        }

        // cargar movimientos de cuenta
        private bool CargarMovimientosLimitadoDeCuenta(string pNumeroCuenta,int pCodigoBanco)
        {
            //limpiar el datatable
            dtMovimientos.Clear();
            // Same flow as CargarMovimientosDeCuenta, but calls the limited stored function. Rows
            // are ordered by ordenid, and that order is the order in which the running balances
            // build up.
            PgSqlCommand command = new PgSqlCommand("select * from public.b_sp_devuelve_movimientoslimitado(:desde,:hasta,:numerocuenta, :codigobanco) order by ordenid asc", psConnection);
            // Both date bounds come from the pickers as dates; the stored function decides whether
            // they are inclusive.
            command.Parameters.Add("desde", PgSqlType.Date).Value = cmbDesde.Value;
            command.Parameters.Add("hasta", PgSqlType.Date).Value = cmbHasta.Value;
            command.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = pNumeroCuenta;
            command.Parameters.Add("codigobanco", PgSqlType.Integer).Value = pCodigoBanco;
            PgSqlDataAdapter dataadapter = new PgSqlDataAdapter(command);
            dataadapter.Fill(dtMovimientos);//aqui se obtiene todos los movimientos de acuerdo a lo seleccionado por el usuario
            grDetalle.DataSource = dtMovimientos;//Aqui se asigna el source para llenar el grid
            // Removes any summaries left on the band from the previous account.
            grDetalle.DisplayLayout.Bands[0].Summaries.Clear();//aqui se limpian los totales anteriores del grid
            
            //cargar saldos anterioresr
            try
            {
                // Returns five columns, but only the opening book balance (0), the opening bank
                // balance (1) and valor1 (4) are read. The two footer columns are recomputed
                // locally instead.
                PgSqlCommand commandgetsaldo = new PgSqlCommand("select saldoanterior,saldoanteriorbanco,saldofooter,saldobancofooter,valor1 from public.b_devuelve_saldo_banco(:numerocuenta, :codigobanco,:desde,:hasta)", psConnection);
                commandgetsaldo.Parameters.Add("desde", PgSqlType.Date).Value = cmbDesde.Value;
                commandgetsaldo.Parameters.Add("hasta", PgSqlType.Date).Value = cmbHasta.Value;
                commandgetsaldo.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = pNumeroCuenta;
                commandgetsaldo.Parameters.Add("codigobanco", PgSqlType.Integer).Value = pCodigoBanco;
                PgSqlDataReader drsaldos = commandgetsaldo.ExecuteReader();
                // The result of Read is not checked; without a row, GetDecimal throws, the message
                // box below shows the error, and the text boxes keep their earlier values.
                drsaldos.Read();
                txtSaldoAnterior.Value = drsaldos.GetDecimal(0);
                txtSaldoAnteriorBancos.Value = drsaldos.GetDecimal(1);
                txtChequeSinCobrar.Value = drsaldos.GetDecimal(4);
                drsaldos.Close();
            }
            catch (Exception exsaldos)
            {
                // Shows the error and continues, so the grid still shows the rows loaded above.
                MessageBox.Show(exsaldos.Message + exsaldos.Source + exsaldos.StackTrace);
            }

            // With no movements the closing balances equal the opening ones, e.g. an opening
            // balance of 1500.00 shows as 1500.00 in both footers.
            if (dtMovimientos.Rows.Count > 0)
                return true;
            else
            {
                txtSaldoFooter.Value = txtSaldoAnterior.Value;//si no hay datos asignar el saldo anterior de libros al text box saldo footer
                txtSaldoBancoFooter.Value = txtSaldoAnteriorBancos.Value;//si no hay datos asignar el saldo anterior de libros a el text box saldo banco footer
                return false;
            }
        }
        /// <summary>
        /// Calcular saldo de libros
        /// </summary>
        private void CalcularSaldo()
        {
            //1. cargar el saldo anterior
            decimal mSaldoAnterior = Convert.ToDecimal(txtSaldoAnterior.Value);

            //2. recorrer el grid
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grDetalle.Rows)
            {
                // Each row needs non-null debito and credito cells; Convert.ToDecimal throws on
                // DBNull.
                decimal mDebito = Convert.ToDecimal(row.Cells["debito"].Value);
                decimal mCredito = Convert.ToDecimal(row.Cells["credito"].Value);
                // Credits raise and debits lower the book balance. Example: opening 1000, credit
                // 500 gives 1500; a next row with debit 200 gives 1300, which also ends up in the
                // footer.
                mSaldoAnterior = mSaldoAnterior + mCredito - mDebito;
                // Writes the running total into the row itself, so the saldo cell depends on row
                // order, not only on that row.
                row.Cells["saldo"].Value = mSaldoAnterior;
            }

            txtSaldoFooter.Value = mSaldoAnterior;//total de saldo por debajo del grid en text box
        }

        /// <summary>
        /// Pintar los valores negativos
        /// </summary>
        private void PintarValoresNegativos()
        {
            // A negative balance turns red and anything else black, so colours from an earlier
            // load are reset.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grDetalle.Rows)
            {
				// Reads the saldo cell written by CalcularSaldo; a DBNull cell would make
				// Convert.ToDecimal throw.
				if (Convert.ToDecimal(row.Cells["saldo"].Value) < 0)
                    row.Cells["saldo"].Appearance.ForeColor = Color.Red;
                else
					row.Cells["saldo"].Appearance.ForeColor = Color.Black;
                
                if (Convert.ToDecimal(row.Cells["saldoenbancos"].Value) < 0)
                    row.Cells["saldoenbancos"].Appearance.ForeColor = Color.Red;
                else
                    row.Cells["saldoenbancos"].Appearance.ForeColor = Color.Black;

                // These four text-box checks sit inside the row loop, so they are evaluated once
                // per row and not at all when the grid is empty.
                if (Convert.ToDecimal(txtSaldoAnterior.Value) < 0)
                    txtSaldoAnterior.ForeColor = Color.Red;
                else
                    txtSaldoAnterior.ForeColor = Color.Black;

                if (Convert.ToDecimal(txtSaldoAnteriorBancos.Value) < 0)
                    txtSaldoAnteriorBancos.ForeColor = Color.Red;
                else
                    txtSaldoAnteriorBancos.ForeColor = Color.Black;

                if (Convert.ToDecimal(txtSaldoFooter.Value) < 0)
                    txtSaldoFooter.ForeColor = Color.Red;
                else
                    txtSaldoFooter.ForeColor = Color.Black;

                if (Convert.ToDecimal(txtSaldoBancoFooter.Value) < 0)
                    txtSaldoBancoFooter.ForeColor = Color.Red;
                else
                    txtSaldoBancoFooter.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Calcular saldo de cheques sin cobrar
        /// </summary>
        private void CalcularSaldoChequeSinCobrar()
        {
            //1. cargar el saldo anterior
            decimal mSaldoAnterior = Convert.ToDecimal(txtChequeSinCobrar.Value);

            //2. recorrer el grid
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grDetalle.Rows)
            {
                // Only cheques can change the uncashed total; every other document type just shows
                // the current value.
                if (Convert.ToInt32(row.Cells["tipodocumento"].Value) == (int)Globals.EnumTipoDocumento.Cheque)
                {
                    // A reconciled cheque has already been cashed, so it keeps the total
                    // unchanged.
                    if (!Convert.ToBoolean(row.Cells["conciliado"].Value))
                    {
                        decimal mTotal = 0;
                        // Adds credit minus debit. Example: starting at 0, an unreconciled cheque
                        // with debit 300 gives -300, and the next deposit row also shows -300.
                        mTotal = mSaldoAnterior + (Convert.ToDecimal(row.Cells["credito"].Value) - Convert.ToDecimal(row.Cells["debito"].Value));
                        row.Cells["saldochequessinCobrar"].Value = mTotal;
                        mSaldoAnterior = mTotal;
                    }
                    else row.Cells["saldochequessinCobrar"].Value = mSaldoAnterior;
                }
                else
                    row.Cells["saldochequessinCobrar"].Value = mSaldoAnterior;
            }
            // The footer receives the last running value, or the seed itself when the grid is
            // empty.
            txtChqSinCobrarFooter.Value = mSaldoAnterior;//total de chequessin cobrar por debajo del grid en text box
        }

        /// <summary>
        /// Pintar depositos y nc en proforma
        /// </summary>
        private void PintarDepositos_NC_ProForma()
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grDetalle.Rows)
            {
                // Deposits whose b_depositos estado is 1 get a light-blue background; each
                // matching row costs one query.
                if (Convert.ToInt32(row.Cells["tipodocumento"].Value) == (int)Globals.EnumTipoDocumento.Deposito)
                {
                    if (DepositoEnProforma(row.Cells["numerotransaccion"].Value))
                        row.CellAppearance.BackColor = Color.FromArgb(155, 222, 255);
                }

                // Credit notes whose b_notacredito estado is 1 get a light-green background.
                if (Convert.ToInt32(row.Cells["tipodocumento"].Value) == (int)Globals.EnumTipoDocumento.NotaDeCredito)
                {
                    if (NCenProforma(row.Cells["numerotransaccion"].Value))
                        row.CellAppearance.BackColor = Color.FromArgb(204, 255, 204);
                }
                
            }
        }

        /// <summary>
        /// Metodo que devuelve True si la transaccion de numero pasado como parametro es de tipo nc y esta en proforma, false en el caso contrario.
        /// </summary>
        /// <param name="numerotransaccion">Numero de transaccion a buscar</param>
        /// <returns></returns>
        private bool NCenProforma(object numerotransaccion)
        {
            // A missing row makes ExecuteScalar return null, which converts to 0 and gives false.
            PgSqlCommand command = new PgSqlCommand("select estado from public.b_notacredito where numerotransaccion = :num",psConnection);
            command.Parameters.Add("num",PgSqlType.Integer).Value = numerotransaccion;

            // Returns true only when estado equals exactly 1.
            if (Convert.ToInt32(command.ExecuteScalar()) == 1) return true;

            return false;
        }

        /// <summary>
        /// Metodo que devuelve True si la transaccion de numero pasado como parametro es de tipo deposito y esta en proforma, false en el caso contrario.
        /// </summary>
        /// <param name="numerotransaccion">numero de transaccion a buscar</param>
        /// <returns></returns>
        private bool DepositoEnProforma(object numerotransaccion)
        {
            // Same rule as NCenProforma, applied to b_depositos: estado 1 gives true, a missing
            // row gives false.
            PgSqlCommand command = new PgSqlCommand("select estado from public.b_depositos where numerotransaccion = :num", psConnection);
            command.Parameters.Add("num",PgSqlType.Integer).Value = numerotransaccion;

            if (Convert.ToInt32(command.ExecuteScalar()) == 1) return true;

            return false;
        }

        

        /// <summary>
        /// Calcular saldo en Bancos
        /// </summary>
        private void CalcularSaldoEnBancos()
        {
            //1. cargar el saldo anterior
            decimal mSaldoAnterior = Convert.ToDecimal(txtSaldoAnteriorBancos.Value);

            //2. recorrer el grid
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grDetalle.Rows)
            {
                // The first-row branch and the other-row branch do the same computation: only
                // reconciled rows change the bank balance.
                if (row.Index == 0)
                {
                    // Reads the cell's display Text, not its Value; Convert.ToBoolean accepts
                    // "True"/"False" and throws FormatException on any other text, including an
                    // empty cell.
                    if (Convert.ToBoolean(row.Cells["conciliado"].Text))
                    {
                        decimal mTotal = 0;
                        // Example: opening bank balance 2000; a reconciled credit of 500 gives
                        // 2500, then an unreconciled debit of 100 leaves 2500.
                        mTotal = mSaldoAnterior + (Convert.ToDecimal(row.Cells["credito"].Value) - Convert.ToDecimal(row.Cells["debito"].Value));
                        row.Cells["saldoenbancos"].Value = mTotal;
                        mSaldoAnterior = mTotal;
                    }
                    else row.Cells["saldoenbancos"].Value = mSaldoAnterior;
                }
                else
                {
                    if (Convert.ToBoolean(row.Cells["conciliado"].Text))
                    {
                        decimal mTotal = 0;
                        mTotal = mSaldoAnterior + (Convert.ToDecimal(row.Cells["credito"].Value) - Convert.ToDecimal(row.Cells["debito"].Value));
                        row.Cells["saldoenbancos"].Value = mTotal;
                        mSaldoAnterior = mTotal;
                    }
                    else row.Cells["saldoenbancos"].Value = mSaldoAnterior;
                }
            }
            // The footer receives the last running bank balance, or the opening one when there are
            // no rows.
            txtSaldoBancoFooter.Value = mSaldoAnterior;//total de saldo en bancos por debajo del grid en text box
        }

        /// <summary>
        /// Validar Permisos de Usuario
        /// </summary>
        /// <param name="pUsuario"></param>
        private void ValidarPermisosDeUsuario(string pUsuario)
        {
            // Same permission string as the check for security-level-2 accounts.
            string sPermisos = ValidacionFormulario.Permisos(true, true, true, false, false, false, false, false);

            try
            {
                // Success shows the balance columns, the balance panels and the reconcile and
                // delete buttons.
                ValidacionFormulario.ValidarPermisos(psConnection, pUsuario, sPermisos);
                OcultarColumnas(false);
                cmdConciliarFilasSeleccionadas.Visible = true;
            }
            catch (Exception)
            {
                // ValidarPermisos signals a denial by throwing, so any exception hides the balance
                // columns and the reconcile button.
                OcultarColumnas(true);
                cmdConciliarFilasSeleccionadas.Visible = false;
            }
        }

        /// <summary>
        /// Ocultar columnas
        /// </summary>
        private void OcultarColumnas(bool bMostrarColuma)
        {         
            // A true argument hides these four columns and also hides the balance panels and the
            // delete button; false shows them all. The column keys must match the grid band
            // layout.
            grDetalle.DisplayLayout.Bands[0].Columns["saldo"].Hidden = bMostrarColuma;
            grDetalle.DisplayLayout.Bands[0].Columns["saldoenbancos"].Hidden = bMostrarColuma;
            grDetalle.DisplayLayout.Bands[0].Columns["conciliado"].Hidden = bMostrarColuma;
            grDetalle.DisplayLayout.Bands[0].Columns["SaldoChequesSinCobrar"].Hidden = bMostrarColuma;
            panelsaldoabajo.Visible = !bMostrarColuma;
            panelsaldoarriba.Visible = !bMostrarColuma;
            cmdBorrarTransaccion.Visible = !bMostrarColuma;        
        }

        /// <summary>
        /// Carga el estado de cuenta de una cuenta bancaria especifica.
        /// </summary>
        /// <param name="pNumeroCuenta">Numero de la cuenta a cargar</param>
        /// <param name="pCodigoBanco">Codigo del banco a cargar</param>
        private bool CargarMovimientosDeCuenta(string pNumeroCuenta, int pCodigoBanco)
        {
            //limpiar el datatable
            dtMovimientos.Clear();
            // Full movement list from b_sp_devuelve_movimientos_bancos, ordered by ordenid; that
            // order drives the running balances computed afterwards.
            PgSqlCommand command = new PgSqlCommand("select * from public.b_sp_devuelve_movimientos_bancos(:desde,:hasta,:numerocuenta, :codigobanco) order by ordenid asc", psConnection);
            command.Parameters.Add("desde", PgSqlType.Date).Value = cmbDesde.Value;
            command.Parameters.Add("hasta", PgSqlType.Date).Value = cmbHasta.Value;
            command.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = pNumeroCuenta;
            command.Parameters.Add("codigobanco", PgSqlType.Integer).Value = pCodigoBanco;
            PgSqlDataAdapter dataadapter = new PgSqlDataAdapter(command);
            dataadapter.Fill(dtMovimientos);//aqui se obtiene todos los movimientos de acuerdo a lo seleccionado por el usuario
            grDetalle.DataSource = dtMovimientos;//Aqui se asigna el source para llenar el grid
            // Removes any summaries left on the band from the previous account.
            grDetalle.DisplayLayout.Bands[0].Summaries.Clear();//aqui se limpian los totales anteriores del grid

            //cargar saldos anterioresr
            try
            {
                // Same balance query as the limited loader; only columns 0, 1 and 4 are used.
                PgSqlCommand commandgetsaldo = new PgSqlCommand("select saldoanterior,saldoanteriorbanco,saldofooter,saldobancofooter,valor1 from public.b_devuelve_saldo_banco(:numerocuenta, :codigobanco,:desde,:hasta)",psConnection);
                commandgetsaldo.Parameters.Add("desde", PgSqlType.Date).Value = cmbDesde.Value;
                commandgetsaldo.Parameters.Add("hasta", PgSqlType.Date).Value = cmbHasta.Value;
                commandgetsaldo.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = pNumeroCuenta;
                commandgetsaldo.Parameters.Add("codigobanco", PgSqlType.Integer).Value = pCodigoBanco;
                PgSqlDataReader drsaldos = commandgetsaldo.ExecuteReader();
                // If the function returns no row, GetDecimal throws and the catch shows the error,
                // leaving the previous balances in place.
                drsaldos.Read();
                txtSaldoAnterior.Value = drsaldos.GetDecimal(0);
                txtSaldoAnteriorBancos.Value = drsaldos.GetDecimal(1);
                txtChequeSinCobrar.Value = drsaldos.GetDecimal(4);
                drsaldos.Close();
            }
            catch (Exception exsaldos)
            {
                MessageBox.Show(exsaldos.Message+exsaldos.Source+exsaldos.StackTrace);
            }

            // True only when there are rows to recalculate; otherwise the footers are set straight
            // from the opening balances.
            if (dtMovimientos.Rows.Count > 0)
                return true;
            else
            {
                txtSaldoFooter.Value = txtSaldoAnterior.Value;//si no hay datos asignar el saldo anterior de libros al text box saldo footer
                txtSaldoBancoFooter.Value = txtSaldoAnteriorBancos.Value;//si no hay datos asignar el saldo anterior de libros a el text box saldo banco footer
                return false;
            }
        }

        /// <summary>
        /// Devolver el codigo del banco a partir del indice de un tab colocado en unview en la misma aplicacion
        /// </summary>
        /// <param name="indice"></param>
        /// <returns></returns>
        private int codigobanco(int indice)
        {
            // Linear search over the account rows for the one whose index matches the tab Key.
            foreach (DataRow row in dtCuentasBancarias.Rows)
            {
                if (Convert.ToInt32(row["index"]) == indice)
                    return Convert.ToInt32(row["codigobanco"]);
            }
            // Returned when no row has that index; callers pass it on unchanged as a bank code.
            return -1;
        }

        /// <summary>
        /// Al cambiar de un tab a otro puedo forzar que este metodo recalcule el saldo de libros y el saldo de bancos.
        /// </summary>
        private void uTab_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            // Empties the grid before the new account is shown.
            dtMovimientos.Clear();

            // e.Tab is the tab being selected, so the header logo and colour switch to its bank
            // before SelectedTabChanged reloads the movements.
            cmbBanco.Value = this.codigobanco(Convert.ToInt32(e.Tab.Key));
        }

        /// <summary>
        /// Manejar el evento click en los botones como son: Nueva Consulta y limpiar los demas campos
        /// </summary>
        private void cmdNuevaConsulta_Click(object sender, System.EventArgs e)
        {
            // Clearing the bound table empties the grid; all balance boxes go back to 0.
            dtMovimientos.Clear();
            txtSaldoAnterior.Value = 0;
            txtSaldoAnteriorBancos.Value = 0;
            txtChqSinCobrarFooter.Value = 0;
            txtChequeSinCobrar.Value = 0;
            txtSaldoBancoFooter.Value = 0;
            txtSaldoFooter.Value = 0;
            // Setting the text raises txtFiltro_ValueChanged, which clears the grid filters.
            txtFiltro.Text = "";
            cmbDesde.Focus();

        }

        /// <summary>
        /// Si la tecla ENTER se presiona al estar enfocado dentro del combo Desde, se enfocara de inmediato el Calendar Combo Hasta.
        /// </summary>
        private void cmbDesde_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter moves focus to the end date instead of doing anything else.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                cmbHasta.Focus();
            }
        }
        /// <summary>
        /// Si la tecla ENTER se presiona al estar enfocado dentro del combo Hasta, se enfocara de inmediato el boton cmdBuscar.
        /// </summary>
        private void cmbHasta_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter on the end date moves focus to the search button, so the user can press Enter
            // again to load.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                cmdBuscar.Focus();
            }
        }

        /// <summary>
        /// Cerrar el Form Actual
        /// </summary>
        private void cmdSalir_Click(object sender, System.EventArgs e)
        {
            // Closing runs Dispose and releases the designer components.
            this.Close();
        }

        /// <summary>
        /// Invocar a los formularios correspondientes para el posteo de Transacciones Bancarias
        /// </summary>
        private void ExplorerTareas_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            Form form = null;
            // Item indexes follow the order of the "Postear" group in the designer: 0 CH, 1 DE, 2
            // NC, 3 ND.
            switch (e.Item.Index)
            {
                // Cheque
                case 0:
                    // Cheque posting gets the active tab's account, its bank code and the login
                    // object.
                    form = new frmPosteoChequesBancos(psConnection, sSucursal, sUser,
                        uTab.ActiveTab.Text,this.codigobanco(Convert.ToInt32(uTab.ActiveTab.Key)),this.UserActual);
                    break;
                //Deposito
                case 1:
                    form = new frmPosteoDepositos(psConnection, sSucursal, uTab.ActiveTab.Text.Trim(),this.codigobanco(Convert.ToInt32(uTab.ActiveTab.Key)));
                    break;
                // Nota Credito
                case 2:
                    // Credit and debit notes open the same form with the same arguments.
                    form = new frmPosteoNotasDebitoCredito(psConnection, sSucursal,sUser, uTab.ActiveTab.Text, this.codigobanco(Convert.ToInt32(uTab.ActiveTab.Key)));
                    break;
                //Nota Debito
                case 3:
                    form = new frmPosteoNotasDebitoCredito(psConnection, sSucursal,sUser ,uTab.ActiveTab.Text, this.codigobanco(Convert.ToInt32(uTab.ActiveTab.Key)));
                    break;
            }
            // Non-deposit forms open as non-modal MDI children, so this method does not reload the
            // movements after them.
            if (e.Item.Index != 1)
            {
                if (form != null)
                {
                    // Shares this form's MDI parent.
                    form.MdiParent = this.MdiParent;//sino estoy pasando un mdiparent no me va actualizar el estado de cuentas al insertar un registro 
                    form.Show();
                }
            }
            else
            {
                // The deposit form always exists here because case 1 always creates it; it opens
                // modal, and the movements reload once it closes.
                form.ShowDialog(this);
                cmdBuscar_Click(sender, e);
            }

        }

        private void grDetalle_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {

        }
        /// <summary>
        /// Guardar si el registro esta conciliado o no
        /// </summary>
        /// <param name="NumeroTransaccion"></param>
        /// <param name="Conciliar"></param>
        /// <param name="NumeroCuenta"></param>
        /// <param name="CodigoBanco"></param>
        private void GuardarTransaccionConciliado(object NumeroTransaccion, object Conciliar, object NumeroCuenta, object CodigoBanco)
        {
            // Updates the reconciled flag of one movement, found by transaction number, bank code
            // and account number.
            PgSqlCommand command = new PgSqlCommand("update public.b_movimientosbancos set conciliado = :conciliar where numerotransaccion = :numerotransaccion and codigobanco = :codigobanco and numerocuenta = :numerocuenta", psConnection);
            command.Parameters.Add("conciliar", PgSqlType.Boolean).Value = Conciliar;
            command.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = NumeroTransaccion;
            command.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = NumeroCuenta;
            command.Parameters.Add("codigobanco", PgSqlType.Integer).Value = CodigoBanco;
            // ejecutar query
            try
            {
                // ExecuteScalar runs the UPDATE; any returned value is ignored.
                command.ExecuteScalar();
            }
            catch (Exception e1)
            {
                // Errors are shown and swallowed, so the caller's loop goes on with the next
                // selected row.
                System.Windows.Forms.MessageBox.Show("No se pudo actualizar el campo Conciliado!\n" + e1.Message+e1.Source+e1.StackTrace);
            }

        }

        /// <summary>
        /// Manejadores del boton F9 para ver la contabilizacion de la transaccion y de CTRL-P para imprimir
        /// </summary>
        private void grDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 needs an active row; it reads seven cells from that row to open the
            // accounting-detail window.
            if (e.KeyCode == Keys.F9 && grDetalle.ActiveRow != null)
            {
                //obtener los valores correspondientes al documento
                int TipoDocumento = Convert.ToInt32(grDetalle.ActiveRow.Cells["tipodocumento"].Value);
                string sNumeroCuenta = grDetalle.ActiveRow.Cells["numerocuenta"].Value.ToString();
                int CodigoBanco = Convert.ToInt32(grDetalle.ActiveRow.Cells["codigobanco"].Value);
                int NumeroTransaccion = Convert.ToInt32(grDetalle.ActiveRow.Cells["numerotransaccion"].Value);
                string sNumeroDocumento = grDetalle.ActiveRow.Cells["numerodocumento"].Value.ToString();
                string sLugar = grDetalle.ActiveRow.Cells["lugar"].Value.ToString();
                // A DBNull monto would make Convert.ToDecimal throw here, before the try below.
                decimal monto = Convert.ToDecimal(grDetalle.ActiveRow.Cells["monto"].Value);
                try
                {
                    string VENTANA = "Ver detalle de contabilizacion de documento de banco";
                    // Access is checked against the window name in VENTANA for the current user.
                    PermisosVentana PermisosDeVentanas = new PermisosVentana(psConnection,UserActual);
                    if (PermisosDeVentanas.VerificarPermisosDeVentana(VENTANA, this.sUser))
                    {
                        // Opens modally, so this form waits until the detail window is closed.
                        frmVerDetalleContabilizacion frm = new frmVerDetalleContabilizacion(psConnection, sNumeroCuenta, CodigoBanco, NumeroTransaccion, sNumeroDocumento, TipoDocumento, monto, sLugar, this.lblNombreBanco.Text.Trim(), sSucursal);
                        frm.ShowDialog(this);
                    }
                    else
                    {
                        // The message names the permission window, so the user knows where access
                        // must be granted.
                        CajaDialogo.Error("No tiene permiso para ver este recursos, dar permiso en la pantalla : \"" + VENTANA + "\"");
                    }
                }
                catch (NullReferenceException ex)
                {
                    // Only a NullReferenceException is caught; other exceptions leave the handler.
                    MessageBox.Show(ex.Message+ex.Source+ex.StackTrace);
                }
            }
            // Enter leaves cell edit mode instead of moving on.
            if (e.KeyCode == Keys.Return)
            {
                grDetalle.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode,false,false);
            }
            // imprimir el cheque Preimpreso
            if (e.Control && e.KeyCode == Keys.P && grDetalle.ActiveRow != null)
            {
                if (Convert.ToInt32(grDetalle.ActiveRow.Cells["tipodocumento"].Value) == (int)Globals.EnumTipoDocumento.Cheque)
                {
                    string sNumeroCuenta = grDetalle.ActiveRow.Cells["numerocuenta"].Value.ToString();
                    int CodigoBanco = Convert.ToInt32(grDetalle.ActiveRow.Cells["codigobanco"].Value);
                    string NumeroCheque = grDetalle.ActiveRow.Cells["numerodocumento"].Value.ToString();
                    // The voucher also needs the account's currency, read by a separate query.
                    ImprimirComprobante(sNumeroCuenta, CodigoBanco, NumeroCheque,iMonedaCuenta(sNumeroCuenta, CodigoBanco));
                }
                else
                    MessageBox.Show("Lo sentimos mucho por el momento solo podemos imprimir CHEQUES\nContacte al depto. de sistemas para mas informacion!","GALNELIN",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Devuelve el codigo de la moneda de una cuenta bancaria de acuerdo al numero de cuenta y codigo del banco
        /// </summary>
        private int iMonedaCuenta(string cuenta, int banco)
        {
            // Same query as MonedaCuentaBanco. A missing account gives null, which Convert.ToInt32
            // turns into 0.
            PgSqlCommand command = new PgSqlCommand("select codigomoneda from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco", psConnection);
            command.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = cuenta;
            command.Parameters.Add("codigobanco", PgSqlType.Integer).Value = banco;

            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Evento del grid para preparar la impresion del cheque, usando los parametros necesarios
        /// </summary>
        private void ImprimirComprobante(string sNumeroCuenta, int CodigoBanco, string NumeroCheque,int CodigoMoneda)
        {
            // ver el comprobante
            Galnelin.Reportes.frmReporteador frmVer = new Galnelin.Reportes.frmReporteador(new rptComprobantePago(psConnection, sNumeroCuenta, CodigoBanco, NumeroCheque, CodigoMoneda));
            // The report opens as a non-modal MDI child under the same parent as this form.
            frmVer.MdiParent = this.MdiParent;
            frmVer.Show();
        }

        /// <summary>
        /// Invocar a los forms correspondientes dependiendo del tipo de transaccion para que en modo modificacion actualice
        /// o elimine la transaccion. Tambien comprobar si la transaccion ya ha sido conciliada, no podra actualizarse,
        /// no podra eliminarse
        /// </summary>
        private void grDetalle_DoubleClick(object sender, EventArgs e)
        {
            // An empty grid has no active row, so a double click then does nothing.
            if (grDetalle.ActiveRow != null)//primero asegurarse que si esta una fila activa, ya que si el grid esta vacio ocasiona un error note que el activerow es null.
            {
                //obtener los valores que nos interesa, los que se pasan a los forms de modificacion.
                int numerotransaccion = Convert.ToInt32(grDetalle.ActiveRow.Cells["numerotransaccion"].Value);
                int tipodocumento = Convert.ToInt32(grDetalle.ActiveRow.Cells["tipodocumento"].Value);
                // The reconciled flag decides whether the document may be edited or only have its
                // amount locked.
                bool conciliado = Convert.ToBoolean(grDetalle.ActiveRow.Cells["conciliado"].Value);
                decimal monto = Convert.ToDecimal(grDetalle.ActiveRow.Cells["monto"].Value);
                try
                {
                    //si conciliado es true, no se podra modificar en ninguno de los casos. caso contrario si se podra modificar.
                    switch (tipodocumento)
                    {
                        // Cheques can be edited only when not reconciled and not voided.
                        case ((int)Globals.EnumTipoDocumento.Cheque):
                            if (!conciliado)
                            {
                                // Si es cheque y no esta conciliado lo actualizo
                                Infragistics.Win.UltraWinGrid.UltraGridRow rowBack = grDetalle.ActiveRow;
                                if (!ChequeNulo(numerotransaccion))
                                {
                                    // Opens the audit form for the cheque and loads its accounting
                                    // lines from the form's own NumeroPartida before it is shown.
                                    frmAuditoriaDeBanco frm = new frmAuditoriaDeBanco(psConnection, numerotransaccion, tipodocumento, sSucursal, monto, sUser, this.UserActual);
                                    frm.RecuperarDetalleDocumentos(frm.NumeroPartida);
                                    frm.ShowDialog();
                                    // Reloads so the grid shows any change made in the audit form,
                                    // then tries to restore the row that was active before.
                                    this.cmdBuscar_Click(sender, e);
                                    grDetalle.ActiveRow = rowBack;
                                }
                                else
                                    MessageBox.Show("El cheque esta anulado!");
                            }
                            else MessageBox.Show("Esta Transaccion ya fue conciliada y no puede ser modificada!", "GALNELIN",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            break;
                        // Deposits open in the posting form's "modificacion" tab. Calling
                        // txtNumeroTransaccion_Leave loads the transaction into that form.
                        case ((int)Globals.EnumTipoDocumento.Deposito):
                            // si es deposito lo abro en modo modificacion
                            try
                            {
                                frmPosteoDepositos frm = new frmPosteoDepositos(psConnection, sSucursal);
                                Infragistics.Win.UltraWinGrid.UltraGridRow rowBack = grDetalle.ActiveRow;
                                frm.txtNumeroTransaccion.Value = numerotransaccion;
                                frm.uTab.SelectedTab = frm.uTab.Tabs["modificacion"];
                                frm.txtNumeroTransaccion_Leave(sender, e);
                                // A reconciled deposit can still be opened, but its amount field
                                // is disabled.
                                if (conciliado)//al abrir deposito en modo edicion verificar que no se le cambie el monto si esta conciliado
                                    frm.txtMonto2.Enabled = false;
                                frm.ShowDialog(this);
                                this.cmdBuscar_Click(sender, e);
                                grDetalle.ActiveRow = rowBack;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            // Runs after the try, so a successful edit reloads twice and a failed
                            // one still reloads.
                            cmdBuscar_Click(sender, e);
                            break;
                        // Credit and debit notes share one edit path in the posting form's
                        // "Modificacion" tab.
                        case ((int)Globals.EnumTipoDocumento.NotaDeCredito):
                        case ((int)Globals.EnumTipoDocumento.NotaDeDebito):
                            try
                            {
                                frmPosteoNotasDebitoCredito frm = new frmPosteoNotasDebitoCredito(psConnection, sSucursal, sUser);
                                Infragistics.Win.UltraWinGrid.UltraGridRow rowBack = grDetalle.ActiveRow;
                                frm.uTab.SelectedTab = frm.uTab.Tabs["Modificacion"];
                                frm.txtNumeroTransaccion.Value = numerotransaccion;    
                                frm.txtNumeroTransaccion_Leave(sender, e);
                                // Llenado del grid para editarlo
                                frm.RecuperarDetalleDocumentos(frm.NumeroPartida);
                                // A reconciled note keeps its amount locked, like deposits.
                                if (conciliado)//al abrir la nota en modo edicion verificar que no se le cambie el monto si esta conciliada
                                    frm.txtMonto2.Enabled = false;
                                frm.ShowDialog(this);
                                this.cmdBuscar_Click(sender, e);
                                grDetalle.ActiveRow = rowBack;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Catches anything that escapes the inner handlers, including the cheque path,
                    // which has no try of its own.
                    MessageBox.Show("Un Error Ocurrio" + ex.Message + ex.Source + ex.StackTrace, "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Verificar si el cheque esta anulado
        /// </summary>
        /// <param name="numerotransaccion"></param>
        /// <returns></returns>
        private bool ChequeNulo(int numerotransaccion)
        {
            // A missing cheque row gives null, which Convert.ToBoolean turns into false, so the
            // cheque counts as not voided.
            PgSqlCommand command = new PgSqlCommand("select nulo from public.b_cheques where numerotransaccion = :num", psConnection);
            command.Parameters.Add("num", PgSqlType.Integer).Value = numerotransaccion;
            if (Convert.ToBoolean(command.ExecuteScalar()))
                return true;
            return false;
        }

        private void grDetalle_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {

        }

        /// <summary>
        /// Botton para conciliar filas checkeadas
        /// </summary>
        private void cmdConciliarFilasSeleccionadas_Click(object sender, System.EventArgs e)
        {
            // Nothing to reconcile on an empty grid.
            if (grDetalle.Rows.Count == 0)
                return;
            // The default button is No, so pressing Enter does not reconcile.
            if (MessageBox.Show("Desea conciliar la transaccion?", "GALNELIN",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //recordar el registro que estaba activo
                Infragistics.Win.UltraWinGrid.UltraGridRow rowBack = grDetalle.ActiveRow;

                // The transaction covers the whole loop; it is committed only if no exception
                // escapes.
                PgSqlTransaction transaction = psConnection.BeginTransaction();

                //recorrer todo el grid detalle
                try
                {
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grDetalle.Rows)
                    {
                        // Only rows the user selected are touched; the active row alone is not
                        // enough.
                        if (row.Selected)
                        {
                            // Toggles the flag: a reconciled row becomes unreconciled and the
                            // other way round. For example, selecting one reconciled and one
                            // unreconciled row swaps both.
                            GuardarTransaccionConciliado(row.Cells["numerotransaccion"].Value, !Convert.ToBoolean(row.Cells["conciliado"].Value), row.Cells["numerocuenta"].Value, row.Cells["codigobanco"].Value);
                            // Updates the cell at once, before the reload below replaces the rows.
                            row.Cells["conciliado"].Value = !Convert.ToBoolean(row.Cells["conciliado"].Value);
                        }
                    }

                    // The reload after the commit recomputes the bank balance with the new flags.
                    transaction.Commit();
                    
                    // vuelvo a recargar el datagrid
                    this.cmdBuscar_Click(sender, e);
                    grDetalle.ActiveRow = rowBack;
                    MessageBox.Show("Registro Modificados Satisfactoriamente");
                }
                catch (Exception exs)
                {
                    // Rolls back and shows the error; the grid cells already toggled stay as they
                    // are until the next reload.
                    transaction.Rollback();
                    // caso contrario se queda como esta.
                    MessageBox.Show(exs.Message + exs.Source + exs.StackTrace);
                }
            }
                   
        }

        /// <summary>
        /// Manejar el evento ValueChanged del Text Box para aplicar el filtro respectivo al grid
        /// </summary>
        private void txtFiltro_ValueChanged(object sender, System.EventArgs e)
        {
            // Primero limpiar el filtro anterior :)
            grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();

            // Filters are cleared first, so at most one condition is active; an empty text leaves
            // the grid unfiltered.
            if (txtFiltro.Text != "")
            { 
                // Chooses the column from OpcionFiltro's DataValue; every case uses a Like match
                // with the text wrapped in "*" wildcards, so any position in the value matches.
                switch (Convert.ToInt32(OpcionFiltro.Value))
                {
                    //Fecha
                    case 0:
                        grDetalle.DisplayLayout.Bands[0].ColumnFilters["fecha"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
                        break;
                    //Tipo Documento
                    case 1:
                        grDetalle.DisplayLayout.Bands[0].ColumnFilters["tipodocumento"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
                        break;
                   // Numero de documento
                    case 2:
                        grDetalle.DisplayLayout.Bands[0].ColumnFilters["numerodocumento"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
                        break;
                    //Descripcion
                    case 3:
                        grDetalle.DisplayLayout.Bands[0].ColumnFilters["descripcion"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
                        break;
                    // Monto
                    case 4:
                        grDetalle.DisplayLayout.Bands[0].ColumnFilters["monto"].FilterConditions.Add(Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + txtFiltro.Text + "*");
                        break;
                }
            }
        }

        /// <summary>
        /// Limpiar datos anteriores cuando se ejecute el metodo SelectTabChanged
        /// </summary>
        private void uTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Resets the grid, the opening balances, the two balance footers and the filter for
            // the newly selected account.
            dtMovimientos.Clear();
            txtSaldoAnterior.Value =         0;
            txtSaldoAnteriorBancos.Value =   0;
            txtSaldoBancoFooter.Value =      0;
            txtSaldoFooter.Value =           0;
            txtFiltro.Text = "";
            // Limpiar campos del filtro
            this.grDetalle.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            // The reload is wrapped so that any exception, such as one caused by no selected tab,
            // is swallowed.
            try
            {
                this.cmdBuscar_Click(sender, e);
            }
            catch (Exception)
            { }               
        }

        /// <summary>
        /// Limpiar txt.filtro cuando se presione una opcion
        /// </summary>
        private void OpcionFiltro_ValueChanged(object sender, System.EventArgs e)
        {
            // Clearing the text raises txtFiltro_ValueChanged, which removes the previous column's
            // filter.
            txtFiltro.Text = "";
        }

        private void grDetalle_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            
        }

        /// <summary>
        /// Validar permisos de usuario antes que se cargue el form
        /// </summary>
        private void frmConsultaMovimientosCuentaBancarias_Load(object sender, System.EventArgs e)
        {
            //validar los permisos del usuario antes de que se cargue el form
            ValidarPermisosDeUsuario(this.sUser);
        }

        /// <summary>
        /// Evento click para invocar a la funcion public.b_delete_transaccion() y asi borrar las transacciones seleccionadas en el grid
        /// </summary>
        private void cmdBorrarTransaccion_Click(object sender, System.EventArgs e)
        {
            // Nothing to delete on an empty grid.
            if (grDetalle.Rows.Count == 0)
		        return;
            // The default button is No, so pressing Enter does not delete anything.
            if (MessageBox.Show("Desea eliminar la transaccion bancaria?", "GALNELIN",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //recordar el registro que estaba activo
                Infragistics.Win.UltraWinGrid.UltraGridRow rowBack = grDetalle.ActiveRow;

                // Every deletion in the loop belongs to one transaction, committed after the loop.
                PgSqlTransaction transaction = psConnection.BeginTransaction();

                //recorrer todo el grid detalle
                try
                {
                    // Counts are shown to the user at the end; every selected row adds to exactly
                    // one of them.
                    int conteoNoEliminadas = 0, conteoEliminadas = 0;
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grDetalle.Rows)
                    {
                        // Only selected rows are considered.
                        if (row.Selected)
                        {
                            // Solamente estos tipos se pueden borrar, DE,NC,ND
                            int Tipodocumento = Convert.ToInt32(row.Cells["tipodocumento"].Value);
                            // Only deposits, credit notes and debit notes can be deleted; cheques
                            // and any other type are counted as ignored.
                            if (Tipodocumento == (int)Globals.EnumTipoDocumento.Deposito ||
                                Tipodocumento == (int)Globals.EnumTipoDocumento.NotaDeCredito ||
                                Tipodocumento == (int)Globals.EnumTipoDocumento.NotaDeDebito)
                            {
                                //verficar que no este conciliado
                                if (!Convert.ToBoolean(row.Cells["conciliado"].Value))
                                {
                                    // The four values passed to the database function come from
                                    // the row's cells.
                                    int numerotransaccion = Convert.ToInt32(row.Cells["numerotransaccion"].Value);
                                    string numerodecuenta = row.Cells["numerocuenta"].Value.ToString();
                                    int codigobanco = Convert.ToInt32(row.Cells["codigobanco"].Value);
                                    // An exception from the delete leaves the loop and triggers
                                    // the rollback below.
                                    this.BorrarTransaccion(Tipodocumento, numerotransaccion, numerodecuenta, codigobanco);
                                    conteoEliminadas++;
                                }
                                else
                                    conteoNoEliminadas++;
                            }
                            else
                                conteoNoEliminadas++;
                        }
                    }
                    // Commit comes before the reload, so the grid shows the rows that are left.
                    transaction.Commit();
                    // vuelvo a recargar el datagrid
                    this.cmdBuscar_Click(sender, e);
                    grDetalle.ActiveRow = rowBack;
                    // Example: three selected rows, one reconciled deposit and two open notes,
                    // give 2 deleted and 1 ignored.
                    MessageBox.Show("Transacciones Eliminadas: " + conteoEliminadas + "\nTransaccion ignoradas: " + conteoNoEliminadas + "\nNota: Las abortadas sucedieron debido a que usted selecciono \nalguna fila(s) que ya estaban conciliadas o que es de otro tipo de documento");
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    // caso contrario se queda como esta.
                    MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Metodo para borrar la transaccion bancaria 
        /// </summary>
        private void BorrarTransaccion(int tipodocumento, int numerotransaccion, string numerodecuenta, int codigobanco)
        {
            // Deletion itself is done by b_delete_transaction, which gets the document type,
            // transaction number, account and bank.
            PgSqlCommand command = new PgSqlCommand("select * from public.b_delete_transaccion(:tipodocumento, :numerotransaccion, :numerodecuenta, :codigobanco)",psConnection);
            command.Parameters.Add("tipodocumento",PgSqlType.Integer).Value = tipodocumento;
            command.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = numerotransaccion;
            command.Parameters.Add("numerodecuenta", PgSqlType.VarChar).Value = numerodecuenta;
            command.Parameters.Add("codigobanco", PgSqlType.Integer).Value = codigobanco;
            // Exceptions are not caught here; they reach the caller's catch, which rolls back.
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Filtrar por las moneda seleccionada, es decir que solo se vean las seleccionadas, todas o TODAS.
        /// </summary>
        private void cmbMonedas_ValueChanged(object sender, System.EventArgs e)
        {
            // Goes through every account tab and shows or hides it by currency; one query per tab
            // when a specific currency is chosen.
            foreach (Infragistics.Win.UltraWinTabControl.UltraTab uTabs in this.uTab.Tabs)
                {
                    string numerocuenta = uTabs.Text.Trim();
                    int CodigoBanco = this.codigobanco(Convert.ToInt32(uTabs.Key));
                    // The display text decides "all": empty or "TODAS" shows every tab, whatever
                    // the value.
                    if (cmbMonedas.Text == "" || cmbMonedas.Text == "TODAS")
                        uTabs.Visible = true;
                    else
                        if (this.MonedaCuentaBanco(numerocuenta, CodigoBanco) != Convert.ToInt32(this.cmbMonedas.Value))
                            uTabs.Visible = false;
                        else
                            uTabs.Visible = true;
                }
        }

        /// <summary>
        /// Returns the account's currency code; a missing account gives null, which converts to 0.
        /// </summary>
        private int MonedaCuentaBanco(string cuenta, int banco)
        {
            PgSqlCommand command = new PgSqlCommand("select codigomoneda from public.b_cuentasbancarias where numerocuenta = :numerocuenta and codigobanco = :codigobanco ", psConnection);
            command.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = cuenta;
            command.Parameters.Add("codigobanco", PgSqlType.Integer).Value = banco;
            return Convert.ToInt32(command.ExecuteScalar());
        }

        /// <summary>
        /// Wired to the grid's KeyPress with an empty body; key handling is done in
        /// grDetalle_KeyDown.
        /// </summary>
        private void grDetalle_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Wired to the grid's InitializeLayout with an empty body, so the layout set in the
        /// designer is what the grid uses.
        /// </summary>
        private void grDetalle_InitializeLayout_1(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

        }
    }
}
