/*
 * Registers credit notes against a credit account's pending documents from a Windows Forms screen.
 * The cashier picks an account, enters a total and spreads it over the rows of grdSaldos. Every
 * edit keeps txtMontoRestante equal to the total minus the credits assigned in mccSaldos. One
 * PostgreSQL connection, either taken from a pool or handed in by the caller, is shared by the
 * branch, client and movement objects built in the constructor and by every query. Registering
 * needs the remaining amount to be exactly zero. Inside one transaction it then creates a note, a
 * movement, a concept row and commission updates for each invoice row with a positive credit.
 * After the commit each new note is printed as an original and a copy. Cancelling clears the
 * screen and replaces the client and movement objects with fresh ones so a new account can be
 * entered.
 */
namespace Galnelin.CuentasXCobrar
{
   using System;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Windows.Forms;
   using System.Data;
   using System.Data.Common;
   using System.Timers;
   using Galnelin.Core;
   using Galnelin.Core.Facturacion.Base;
   using Galnelin.Reportes;
   using System.Configuration;
   using Devart.Data.PostgreSql;
using global::Core.Clases.CajaDialogo;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Galnelin.Core.CambiosFiscales;
using GrapeCity.ActiveReports;

public class frmIngresoNotas : System.Windows.Forms.Form
{
   private System.Windows.Forms.ImageList ilImagenes;
   private System.Windows.Forms.GroupBox groupBox1;


   String sUsuario;
   /// <summary>
   /// True only when the constructor took the connection from cpPool; Dispose then returns it to
   /// the pool. When false, the caller keeps ownership of the connection and this form never closes
   /// it.
   /// </summary>
   bool usandoPool;
   #region Atributos

   private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtCodigoCliente;
   private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtSaldoActual;
   private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
   private Infragistics.Win.Misc.UltraLabel ultraLabel8;
   private Infragistics.Win.UltraWinGrid.UltraCombo cbxCuentaCredito;
   private Infragistics.Win.Misc.UltraLabel ultraLabel6;
   private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombre;
   private Infragistics.Win.Misc.UltraLabel ultraLabel2;
   private Infragistics.Win.Misc.UltraLabel ultraLabel1;
   private System.Windows.Forms.GroupBox groupBox2;
   private System.Windows.Forms.GroupBox groupBox3;
   private Infragistics.Win.Misc.UltraLabel ultraLabel3;
   private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtMontoRestante;
   private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtMontoTotal;
   private Infragistics.Win.Misc.UltraLabel ultraLabel7;
   private Infragistics.Win.Misc.UltraLabel ultraLabel5;
   private Infragistics.Win.Misc.UltraLabel ultraLabel4;
   private Infragistics.Win.Misc.UltraLabel ultraLabel9;
   private Infragistics.Win.UltraWinGrid.UltraCombo cbxTipoNota;
   private System.Windows.Forms.GroupBox groupBox4;
   private Infragistics.Win.UltraWinGrid.UltraGrid grdSaldos;
   private Infragistics.Win.Misc.UltraButton cmdCerrar;
   private Infragistics.Win.Misc.UltraButton cmdCancelar;
   private Infragistics.Win.Misc.UltraButton cmdRegistrar;
   private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNumeroNota;
   private Infragistics.Win.Misc.UltraLabel ultraLabel10;
   private Infragistics.Win.UltraWinEditors.UltraTextEditor txtConcepto;
   private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtFechaEmision;
   private System.ComponentModel.IContainer components;
   private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionMotivoNota;
   private Infragistics.Win.Misc.UltraLabel lblMotivoNota;
   /// <summary>
   /// Set only by the connection-string constructor; with a connection handed in it stays null and
   /// is never used.
   /// </summary>
   private ConnectionPool cpPool;
   private Galnelin.Core.Users_Login.UsersLogin ulUserLogin;
   /// <summary>
   /// Filled in cbxCuentaCredito_Leave. Its Rtn and account are read again when notes are
   /// registered, and cmdCancelar_Click replaces it with an empty instance.
   /// </summary>
   private ClienteCredito ccCuentaCredito;
   /// <summary>
   /// Its table is the grid's data source, and grdSaldos_AfterCellUpdate indexes it by grid row
   /// index. Whenever this object is replaced, the grid must be rebound to its new table so those
   /// indexes stay aligned.
   /// </summary>
   private MovimientoClienteCollection mccSaldos;
   private PgSqlConnection pscConnection;
   /// <summary>
   /// Loaded from the psSucursal argument. Its NumSucursal and city code feed the account query,
   /// the billing date, the correlatives and every saved row.
   /// </summary>
   private Sucursal sSucursal;

   #endregion Atributos

   #region Metodos


   #region Constructor

   /// <summary>
   /// Builds the form on a pooled connection. It loads the branch, creates the client and movement
   /// objects and binds both combos to in-memory DataSets. In this constructor the type combo
   /// offers only "Nota Crédito", and the issue date comes from Tools.Now.
   /// </summary>
   public frmIngresoNotas(string psConnectionString, string psSucursal, string psUsuario, Galnelin.Core.Users_Login.UsersLogin pUserLogin)
   {
      InitializeComponent();
      ulUserLogin = pUserLogin;
      // Opens a connection from the pool for this connection string; setting usandoPool makes
      // Dispose give it back.
      cpPool = ConnectionPool.InstanceOf(psConnectionString);
      pscConnection = cpPool.Open();
      usandoPool = true;

      sSucursal = new Sucursal(pscConnection);
      sSucursal.RecuperarRegistro(psSucursal);

      ccCuentaCredito = new ClienteCredito(pscConnection);
      mccSaldos = new MovimientoClienteCollection(pscConnection);

      // The account combo starts bound to an empty "Cuentas" table with Cuenta and Nombre columns;
      // LlenarComboBox fills it when the form loads.
      cbxCuentaCredito.DataSource = new DataSet("DatosCuentas");
      DataTable tabla = ((DataSet)cbxCuentaCredito.DataSource).Tables.Add("Cuentas");
      tabla.Columns.Add("Cuenta", typeof(String));
      tabla.Columns.Add("Nombre", typeof(String));
      cbxCuentaCredito.DataMember = "Cuentas";

      cbxTipoNota.DataSource = new DataSet("TiposNotas");
      DataTable tabla2 = ((DataSet)cbxTipoNota.DataSource).Tables.Add("Tipos");
      tabla2.Columns.Add("Tipo", typeof(String));
      tabla2.Rows.Add(new Object[] { "Nota Crédito" });
      cbxTipoNota.DataMember = "Tipos";
      cbxTipoNota.Value = "Nota Crédito";

      // Binds the grid to the still-empty movement table so the designer columns have a source
      // before any account is chosen.
      grdSaldos.DataSource = mccSaldos.GetTable();
      txtFechaEmision.Value = Tools.Now(pscConnection);
      sUsuario = psUsuario;
   }

   /// <summary>
   /// Builds the form on a connection owned by the caller, which is left open on Dispose. Here the
   /// type combo gets both "Nota Crédito" and "Nota Débito", and the issue date ends up as the
   /// branch's billing date.
   /// </summary>
   public frmIngresoNotas(PgSqlConnection pConnection, string psSucursal, string psUsuario, Galnelin.Core.Users_Login.UsersLogin pUserLogin)
   {
      InitializeComponent();
      ulUserLogin = pUserLogin;
      pscConnection = pConnection;
      usandoPool = false;

      sSucursal = new Sucursal(pscConnection);
      sSucursal.RecuperarRegistro(psSucursal);

      ccCuentaCredito = new ClienteCredito(pscConnection);
      mccSaldos = new MovimientoClienteCollection(pscConnection);

      cbxCuentaCredito.DataSource = new DataSet("DatosCuentas");
      DataTable tabla = ((DataSet)cbxCuentaCredito.DataSource).Tables.Add("Cuentas");
      tabla.Columns.Add("Cuenta", typeof(String));
      tabla.Columns.Add("Nombre", typeof(String));
      cbxCuentaCredito.DataMember = "Cuentas";

      cbxTipoNota.DataSource = new DataSet("TiposNotas");
      DataTable tabla2 = ((DataSet)cbxTipoNota.DataSource).Tables.Add("Tipos");
      tabla2.Columns.Add("Tipo", typeof(String));
      tabla2.Rows.Add(new Object[] { "Nota Crédito" });
      tabla2.Rows.Add(new Object[] { "Nota Débito" });
      grdSaldos.DataSource = mccSaldos.GetTable();

      txtFechaEmision.Value = Tools.Now(pscConnection);
      // DataMember is assigned after both rows exist, and the default value is set only after
      // that, so "Nota Crédito" can be found in the bound table.
      cbxTipoNota.DataMember = "Tipos";
      cbxTipoNota.Value = "Nota Crédito";
      sUsuario = psUsuario;

      // Replaces the Tools.Now value set just above with the billing date from CapturarFechaNota.
      txtFechaEmision.Value = CapturarFechaNota();
   }

   /// <summary>
   /// Asks Tools.FacturacionDate for the branch's billing date, passing the shared connection by
   /// reference. The result is shown in txtFechaEmision and saved as the emission, due and last
   /// payment dates of every movement.
   /// </summary>
   private object CapturarFechaNota()
   {
      return Tools.FacturacionDate(ref pscConnection, sSucursal.NumSucursal);
   }

   #endregion Constructor


   #region Dispose

   /// <summary>
   /// In pooled mode the connection goes back to the pool and the field is nulled on every Dispose
   /// call, whatever the value of disposing. After that, Connection returns null. Designer
   /// components are released only when disposing is true, and base.Dispose runs last.
   /// </summary>
   protected override void Dispose(bool disposing)
   {
      if (usandoPool)
      {
         cpPool.Close(pscConnection);
         pscConnection = null;
      }

      if (disposing)
      {
         if (components != null)
         {
            components.Dispose();
         }
      }
      base.Dispose(disposing);
   }

   #endregion Dispose


   #region Diseño de la ventana

   /// <summary>
   /// Designer layout. In the grid only the "credito" column (captioned "Monto") is left editable,
   /// while the document, type, due date and balance columns are disabled and the rest are hidden.
   /// The date, note number and reason controls are created hidden. KeyPreview lets
   /// frmIngresoNotas_KeyDown see the function keys first, and the handlers below are wired to
   /// their controls here.
   /// </summary>
   private void InitializeComponent()
   {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIngresoNotas));
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransacccion");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumentoref");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumentoref");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaemision");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechavencimiento");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaultimopago");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cargo");
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("credito");
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeroorden");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aplicar_descuento_pronto_pago");
      Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.RowLayout rowLayout1 = new Infragistics.Win.UltraWinGrid.RowLayout("12345");
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo3 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "numerotransacccion", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo4 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "cuentacredito", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo5 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "sucursal", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo6 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "numerodocumento", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo9 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "tipodocumento", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo10 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "numerodocumentoref", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo11 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "tipodocumentoref", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo12 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "fechaemision", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo13 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "fechavencimiento", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo14 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "fechaultimopago", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo15 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "cargo", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo16 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "credito", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo17 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "numeroorden", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo18 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "aplicar_descuento_pronto_pago", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.RowLayout rowLayout2 = new Infragistics.Win.UltraWinGrid.RowLayout("1231546");
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo19 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "numerotransacccion", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo20 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "cuentacredito", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo21 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "sucursal", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo22 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "numerodocumento", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo23 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "tipodocumento", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo24 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "numerodocumentoref", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo25 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "tipodocumentoref", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo26 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "fechaemision", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo27 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "fechavencimiento", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo28 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "fechaultimopago", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo29 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "cargo", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo30 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "credito", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo31 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "numeroorden", -1, Infragistics.Win.DefaultableBoolean.True);
      Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo32 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Column, "aplicar_descuento_pronto_pago", -1, Infragistics.Win.DefaultableBoolean.False);
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      this.ilImagenes = new System.Windows.Forms.ImageList(this.components);
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.txtCodigoCliente = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
      this.txtSaldoActual = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
      this.cbxCuentaCredito = new Infragistics.Win.UltraWinGrid.UltraCombo();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.txtNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.grdSaldos = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.txtMontoRestante = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
      this.txtConcepto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.lblMotivoNota = new Infragistics.Win.Misc.UltraLabel();
      this.OpcionMotivoNota = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
      this.txtFechaEmision = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.cbxTipoNota = new Infragistics.Win.UltraWinGrid.UltraCombo();
      this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
      this.txtMontoTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
      this.txtNumeroNota = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
      this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
      this.cmdRegistrar = new Infragistics.Win.Misc.UltraButton();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxCuentaCredito)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
      this.groupBox2.SuspendLayout();
      this.groupBox4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grdSaldos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMontoRestante)).BeginInit();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.OpcionMotivoNota)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxTipoNota)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).BeginInit();
      this.SuspendLayout();
      // 
      // ilImagenes
      // 
      this.ilImagenes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilImagenes.ImageStream")));
      this.ilImagenes.TransparentColor = System.Drawing.Color.Transparent;
      this.ilImagenes.Images.SetKeyName(0, "");
      this.ilImagenes.Images.SetKeyName(1, "");
      this.ilImagenes.Images.SetKeyName(2, "");
      this.ilImagenes.Images.SetKeyName(3, "");
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.txtCodigoCliente);
      this.groupBox1.Controls.Add(this.txtSaldoActual);
      this.groupBox1.Controls.Add(this.ultraPictureBox1);
      this.groupBox1.Controls.Add(this.ultraLabel8);
      this.groupBox1.Controls.Add(this.cbxCuentaCredito);
      this.groupBox1.Controls.Add(this.ultraLabel6);
      this.groupBox1.Controls.Add(this.txtNombre);
      this.groupBox1.Controls.Add(this.ultraLabel2);
      this.groupBox1.Controls.Add(this.ultraLabel1);
      this.groupBox1.ForeColor = System.Drawing.Color.Black;
      this.groupBox1.Location = new System.Drawing.Point(8, 8);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(568, 99);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Datos del Cliente";
      // 
      // txtCodigoCliente
      // 
      this.txtCodigoCliente.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
      this.txtCodigoCliente.Enabled = false;
      this.txtCodigoCliente.Location = new System.Drawing.Point(312, 20);
      this.txtCodigoCliente.Name = "txtCodigoCliente";
      this.txtCodigoCliente.Size = new System.Drawing.Size(104, 21);
      this.txtCodigoCliente.TabIndex = 1;
      // 
      // txtSaldoActual
      // 
      this.txtSaldoActual.Enabled = false;
      this.txtSaldoActual.Location = new System.Drawing.Point(104, 70);
      this.txtSaldoActual.Name = "txtSaldoActual";
      this.txtSaldoActual.Size = new System.Drawing.Size(104, 22);
      this.txtSaldoActual.TabIndex = 3;
      // 
      // ultraPictureBox1
      // 
      this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
      this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
      this.ultraPictureBox1.Location = new System.Drawing.Point(427, 12);
      this.ultraPictureBox1.Name = "ultraPictureBox1";
      this.ultraPictureBox1.Size = new System.Drawing.Size(129, 78);
      this.ultraPictureBox1.TabIndex = 31;
      // 
      // ultraLabel8
      // 
      this.ultraLabel8.Location = new System.Drawing.Point(224, 23);
      this.ultraLabel8.Name = "ultraLabel8";
      this.ultraLabel8.Size = new System.Drawing.Size(82, 14);
      this.ultraLabel8.TabIndex = 23;
      this.ultraLabel8.Text = "Código Cliente:";
      // 
      // cbxCuentaCredito
      // 
      this.cbxCuentaCredito.CheckedListSettings.CheckStateMember = "";
      this.cbxCuentaCredito.Location = new System.Drawing.Point(104, 19);
      this.cbxCuentaCredito.Name = "cbxCuentaCredito";
      this.cbxCuentaCredito.PreferredDropDownSize = new System.Drawing.Size(0, 0);
      this.cbxCuentaCredito.Size = new System.Drawing.Size(104, 23);
      this.cbxCuentaCredito.TabIndex = 0;
      this.cbxCuentaCredito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCuentaCredito_KeyDown);
      this.cbxCuentaCredito.Leave += new System.EventHandler(this.cbxCuentaCredito_Leave);
      // 
      // ultraLabel6
      // 
      this.ultraLabel6.Location = new System.Drawing.Point(16, 74);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(71, 14);
      this.ultraLabel6.TabIndex = 20;
      this.ultraLabel6.Text = "Saldo Actual:";
      // 
      // txtNombre
      // 
      this.txtNombre.Enabled = false;
      this.txtNombre.Location = new System.Drawing.Point(104, 45);
      this.txtNombre.Name = "txtNombre";
      this.txtNombre.Size = new System.Drawing.Size(312, 22);
      this.txtNombre.TabIndex = 2;
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.Location = new System.Drawing.Point(16, 49);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(48, 14);
      this.ultraLabel2.TabIndex = 10;
      this.ultraLabel2.Text = "Nombre:";
      // 
      // ultraLabel1
      // 
      this.ultraLabel1.Location = new System.Drawing.Point(16, 23);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(83, 14);
      this.ultraLabel1.TabIndex = 8;
      this.ultraLabel1.Text = "Cuenta Crédito:";
      // 
      // groupBox2
      // 
      this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox2.Controls.Add(this.groupBox4);
      this.groupBox2.Controls.Add(this.groupBox3);
      this.groupBox2.Location = new System.Drawing.Point(8, 106);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(568, 373);
      this.groupBox2.TabIndex = 1;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Datos del Documento";
      // 
      // groupBox4
      // 
      this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox4.Controls.Add(this.grdSaldos);
      this.groupBox4.Controls.Add(this.txtMontoRestante);
      this.groupBox4.Controls.Add(this.ultraLabel7);
      this.groupBox4.ForeColor = System.Drawing.Color.Black;
      this.groupBox4.Location = new System.Drawing.Point(7, 100);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(552, 267);
      this.groupBox4.TabIndex = 3;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Datos de Documentos con Saldos Pendientes";
      // 
      // grdSaldos
      // 
      this.grdSaldos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      appearance3.BackColor = System.Drawing.Color.White;
      appearance3.BackColor2 = System.Drawing.SystemColors.Control;
      appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      this.grdSaldos.DisplayLayout.Appearance = appearance3;
      this.grdSaldos.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
      ultraGridColumn15.Header.VisiblePosition = 0;
      ultraGridColumn15.Hidden = true;
      ultraGridColumn16.Header.VisiblePosition = 2;
      ultraGridColumn16.Hidden = true;
      ultraGridColumn17.Header.VisiblePosition = 4;
      ultraGridColumn17.Hidden = true;
      ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      ultraGridColumn18.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
      ultraGridColumn18.Header.Caption = "No. Documento";
      ultraGridColumn18.Header.VisiblePosition = 1;
      ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      ultraGridColumn19.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
      ultraGridColumn19.Header.Caption = "Tipo Doc.";
      ultraGridColumn19.Header.VisiblePosition = 3;
      ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(65, 0);
      ultraGridColumn20.Header.VisiblePosition = 6;
      ultraGridColumn20.Hidden = true;
      ultraGridColumn21.Header.VisiblePosition = 7;
      ultraGridColumn21.Hidden = true;
      ultraGridColumn22.Header.VisiblePosition = 8;
      ultraGridColumn22.Hidden = true;
      ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      ultraGridColumn23.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
      ultraGridColumn23.Header.Caption = "Fecha Venc.";
      ultraGridColumn23.Header.VisiblePosition = 5;
      ultraGridColumn24.Header.VisiblePosition = 9;
      ultraGridColumn24.Hidden = true;
      ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      appearance2.TextHAlignAsString = "Right";
      ultraGridColumn25.CellAppearance = appearance2;
      ultraGridColumn25.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
      ultraGridColumn25.Format = "#,##0.00";
      ultraGridColumn25.Header.Caption = "Saldo";
      ultraGridColumn25.Header.VisiblePosition = 10;
      appearance9.TextHAlignAsString = "Right";
      ultraGridColumn13.CellAppearance = appearance9;
      ultraGridColumn13.Format = "#,##0.00";
      ultraGridColumn13.Header.Caption = "Monto";
      ultraGridColumn13.Header.VisiblePosition = 11;
      ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
      ultraGridColumn26.Header.VisiblePosition = 12;
      ultraGridColumn26.Hidden = true;
      appearance22.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.coins_add;
      appearance22.ImageHAlign = Infragistics.Win.HAlign.Center;
      appearance22.ImageVAlign = Infragistics.Win.VAlign.Middle;
      ultraGridColumn14.CellAppearance = appearance22;
      appearance24.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.coins_add;
      appearance24.ImageHAlign = Infragistics.Win.HAlign.Center;
      appearance24.ImageVAlign = Infragistics.Win.VAlign.Middle;
      ultraGridColumn14.CellButtonAppearance = appearance24;
      ultraGridColumn14.Header.Caption = "Aplicar Descuento por Pronto Pago";
      ultraGridColumn14.Header.VisiblePosition = 13;
      ultraGridColumn14.Hidden = true;
      ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(38, 0);
      ultraGridColumn14.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
      ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn13,
            ultraGridColumn26,
            ultraGridColumn14});
      rowLayoutColumnInfo9.PreferredCellSize = new System.Drawing.Size(65, 0);
      rowLayoutColumnInfo16.PreferredCellSize = new System.Drawing.Size(100, 0);
      rowLayoutColumnInfo18.PreferredCellSize = new System.Drawing.Size(38, 0);
      rowLayout1.ColumnInfos.AddRange(new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo[] {
            rowLayoutColumnInfo3,
            rowLayoutColumnInfo4,
            rowLayoutColumnInfo5,
            rowLayoutColumnInfo6,
            rowLayoutColumnInfo9,
            rowLayoutColumnInfo10,
            rowLayoutColumnInfo11,
            rowLayoutColumnInfo12,
            rowLayoutColumnInfo13,
            rowLayoutColumnInfo14,
            rowLayoutColumnInfo15,
            rowLayoutColumnInfo16,
            rowLayoutColumnInfo17,
            rowLayoutColumnInfo18});
      rowLayout1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
      rowLayoutColumnInfo23.PreferredCellSize = new System.Drawing.Size(65, 0);
      rowLayoutColumnInfo30.PreferredCellSize = new System.Drawing.Size(100, 0);
      rowLayoutColumnInfo32.PreferredCellSize = new System.Drawing.Size(38, 0);
      rowLayout2.ColumnInfos.AddRange(new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo[] {
            rowLayoutColumnInfo19,
            rowLayoutColumnInfo20,
            rowLayoutColumnInfo21,
            rowLayoutColumnInfo22,
            rowLayoutColumnInfo23,
            rowLayoutColumnInfo24,
            rowLayoutColumnInfo25,
            rowLayoutColumnInfo26,
            rowLayoutColumnInfo27,
            rowLayoutColumnInfo28,
            rowLayoutColumnInfo29,
            rowLayoutColumnInfo30,
            rowLayoutColumnInfo31,
            rowLayoutColumnInfo32});
      rowLayout2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
      ultraGridBand1.RowLayouts.AddRange(new Infragistics.Win.UltraWinGrid.RowLayout[] {
            rowLayout1,
            rowLayout2});
      ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
      this.grdSaldos.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.grdSaldos.Location = new System.Drawing.Point(8, 46);
      this.grdSaldos.Name = "grdSaldos";
      this.grdSaldos.Size = new System.Drawing.Size(535, 215);
      this.grdSaldos.TabIndex = 10;
      this.grdSaldos.Text = "Documentos Pendientes";
      this.grdSaldos.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdSaldos_AfterCellUpdate);
      this.grdSaldos.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdSaldos_InitializeLayout);
      this.grdSaldos.BeforeRowCancelUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdSaldos_BeforeRowCancelUpdate);
      this.grdSaldos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdSaldos_ClickCellButton);
      this.grdSaldos.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdSaldos_BeforeRowsDeleted);
      this.grdSaldos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdSaldos_KeyDown);
      // 
      // txtMontoRestante
      // 
      this.txtMontoRestante.Location = new System.Drawing.Point(439, 18);
      this.txtMontoRestante.Name = "txtMontoRestante";
      this.txtMontoRestante.ReadOnly = true;
      this.txtMontoRestante.Size = new System.Drawing.Size(104, 22);
      this.txtMontoRestante.TabIndex = 8;
      this.txtMontoRestante.TabStop = false;
      // 
      // ultraLabel7
      // 
      this.ultraLabel7.Location = new System.Drawing.Point(346, 22);
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Size = new System.Drawing.Size(87, 14);
      this.ultraLabel7.TabIndex = 22;
      this.ultraLabel7.Text = "Monto Restante:";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.ultraLabel10);
      this.groupBox3.Controls.Add(this.txtConcepto);
      this.groupBox3.Controls.Add(this.ultraLabel3);
      this.groupBox3.Controls.Add(this.lblMotivoNota);
      this.groupBox3.Controls.Add(this.OpcionMotivoNota);
      this.groupBox3.Controls.Add(this.txtFechaEmision);
      this.groupBox3.Controls.Add(this.cbxTipoNota);
      this.groupBox3.Controls.Add(this.ultraLabel9);
      this.groupBox3.Controls.Add(this.txtMontoTotal);
      this.groupBox3.Controls.Add(this.txtNumeroNota);
      this.groupBox3.Controls.Add(this.ultraLabel5);
      this.groupBox3.Controls.Add(this.ultraLabel4);
      this.groupBox3.ForeColor = System.Drawing.Color.Black;
      this.groupBox3.Location = new System.Drawing.Point(8, 16);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(549, 78);
      this.groupBox3.TabIndex = 2;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Datos de la Nota";
      // 
      // ultraLabel10
      // 
      this.ultraLabel10.Location = new System.Drawing.Point(18, 51);
      this.ultraLabel10.Name = "ultraLabel10";
      this.ultraLabel10.Size = new System.Drawing.Size(112, 14);
      this.ultraLabel10.TabIndex = 25;
      this.ultraLabel10.Text = "Concepto de la Nota:";
      // 
      // txtConcepto
      // 
      this.txtConcepto.Location = new System.Drawing.Point(136, 46);
      this.txtConcepto.Name = "txtConcepto";
      this.txtConcepto.Size = new System.Drawing.Size(407, 22);
      this.txtConcepto.TabIndex = 9;
      this.txtConcepto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConcepto_KeyDown);
      // 
      // ultraLabel3
      // 
      this.ultraLabel3.Location = new System.Drawing.Point(335, 51);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(75, 14);
      this.ultraLabel3.TabIndex = 23;
      this.ultraLabel3.Text = "Número Nota:";
      this.ultraLabel3.Visible = false;
      // 
      // lblMotivoNota
      // 
      this.lblMotivoNota.Location = new System.Drawing.Point(172, 51);
      this.lblMotivoNota.Name = "lblMotivoNota";
      this.lblMotivoNota.Size = new System.Drawing.Size(68, 14);
      this.lblMotivoNota.TabIndex = 27;
      this.lblMotivoNota.Text = "Motivo Nota:";
      this.lblMotivoNota.Visible = false;
      // 
      // OpcionMotivoNota
      // 
      this.OpcionMotivoNota.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.OpcionMotivoNota.CheckedIndex = 2;
      valueListItem1.DataValue = ((short)(1));
      valueListItem1.DisplayText = "C/D";
      valueListItem2.DataValue = ((short)(2));
      valueListItem2.DisplayText = "Pronto Pago";
      valueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
      valueListItem3.DataValue = ((short)(3));
      valueListItem3.DisplayText = "Otros";
      valueListItem4.DataValue = ((short)(4));
      valueListItem4.DisplayText = "Ret. Impto al Estado";
      this.OpcionMotivoNota.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
      this.OpcionMotivoNota.Location = new System.Drawing.Point(246, 51);
      this.OpcionMotivoNota.Name = "OpcionMotivoNota";
      this.OpcionMotivoNota.Size = new System.Drawing.Size(60, 17);
      this.OpcionMotivoNota.TabIndex = 26;
      this.OpcionMotivoNota.Text = "Otros";
      this.OpcionMotivoNota.Visible = false;
      this.OpcionMotivoNota.ValueChanged += new System.EventHandler(this.OpcionMotivoNota_ValueChanged);
      // 
      // txtFechaEmision
      // 
      this.txtFechaEmision.FormatProvider = new System.Globalization.CultureInfo("es-HN");
      this.txtFechaEmision.FormatString = "dd/MM/yyyy";
      this.txtFechaEmision.Location = new System.Drawing.Point(137, 46);
      this.txtFechaEmision.MaskInput = "dd/mm/yyyy";
      this.txtFechaEmision.Name = "txtFechaEmision";
      this.txtFechaEmision.ReadOnly = true;
      this.txtFechaEmision.Size = new System.Drawing.Size(55, 22);
      this.txtFechaEmision.TabIndex = 6;
      this.txtFechaEmision.Visible = false;
      this.txtFechaEmision.Enter += new System.EventHandler(this.txtFechaEmision_Enter);
      this.txtFechaEmision.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaEmision_KeyDown);
      this.txtFechaEmision.Validated += new System.EventHandler(this.txtFechaEmision_Validated);
      // 
      // cbxTipoNota
      // 
      this.cbxTipoNota.CheckedListSettings.CheckStateMember = "";
      this.cbxTipoNota.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
      this.cbxTipoNota.Location = new System.Drawing.Point(96, 19);
      this.cbxTipoNota.Name = "cbxTipoNota";
      this.cbxTipoNota.PreferredDropDownSize = new System.Drawing.Size(0, 0);
      this.cbxTipoNota.Size = new System.Drawing.Size(131, 23);
      this.cbxTipoNota.TabIndex = 4;
      this.cbxTipoNota.ValueChanged += new System.EventHandler(this.cbxTipoNota_ValueChanged);
      this.cbxTipoNota.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxTipoNota_KeyDown);
      this.cbxTipoNota.Leave += new System.EventHandler(this.cbxTipoNota_Leave);
      // 
      // ultraLabel9
      // 
      this.ultraLabel9.Location = new System.Drawing.Point(16, 24);
      this.ultraLabel9.Name = "ultraLabel9";
      this.ultraLabel9.Size = new System.Drawing.Size(56, 14);
      this.ultraLabel9.TabIndex = 24;
      this.ultraLabel9.Text = "Tipo Nota:";
      // 
      // txtMontoTotal
      // 
      this.txtMontoTotal.Location = new System.Drawing.Point(416, 19);
      this.txtMontoTotal.Name = "txtMontoTotal";
      this.txtMontoTotal.Size = new System.Drawing.Size(127, 22);
      this.txtMontoTotal.TabIndex = 7;
      this.txtMontoTotal.ValueChanged += new System.EventHandler(this.txtMontoTotal_ValueChanged);
      this.txtMontoTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMontoTotal_KeyDown);
      // 
      // txtNumeroNota
      // 
      this.txtNumeroNota.Location = new System.Drawing.Point(416, 47);
      this.txtNumeroNota.Name = "txtNumeroNota";
      this.txtNumeroNota.ReadOnly = true;
      this.txtNumeroNota.Size = new System.Drawing.Size(127, 21);
      this.txtNumeroNota.TabIndex = 5;
      this.txtNumeroNota.Visible = false;
      this.txtNumeroNota.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroNota_KeyDown);
      // 
      // ultraLabel5
      // 
      this.ultraLabel5.Location = new System.Drawing.Point(335, 27);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(67, 14);
      this.ultraLabel5.TabIndex = 16;
      this.ultraLabel5.Text = "Monto Total:";
      // 
      // ultraLabel4
      // 
      this.ultraLabel4.Location = new System.Drawing.Point(21, 51);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(98, 14);
      this.ultraLabel4.TabIndex = 14;
      this.ultraLabel4.Text = "Fecha de Emisión:";
      this.ultraLabel4.Visible = false;
      // 
      // cmdCerrar
      // 
      this.cmdCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
      appearance4.BackColor = System.Drawing.Color.White;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance4.Image = ((object)(resources.GetObject("appearance3.Image")));
      appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
      appearance4.ImageVAlign = Infragistics.Win.VAlign.Top;
      this.cmdCerrar.Appearance = appearance4;
      this.cmdCerrar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
      this.cmdCerrar.ImageList = this.ilImagenes;
      this.cmdCerrar.Location = new System.Drawing.Point(464, 485);
      this.cmdCerrar.Name = "cmdCerrar";
      this.cmdCerrar.Size = new System.Drawing.Size(112, 40);
      this.cmdCerrar.TabIndex = 13;
      this.cmdCerrar.Text = "Cerrar (F12)";
      this.cmdCerrar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
      this.cmdCerrar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
      // 
      // cmdCancelar
      // 
      this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
      appearance5.BackColor = System.Drawing.Color.White;
      appearance5.BackColor2 = System.Drawing.SystemColors.Control;
      appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance5.Image = ((object)(resources.GetObject("appearance4.Image")));
      appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
      appearance5.ImageVAlign = Infragistics.Win.VAlign.Top;
      this.cmdCancelar.Appearance = appearance5;
      this.cmdCancelar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
      this.cmdCancelar.ImageList = this.ilImagenes;
      this.cmdCancelar.Location = new System.Drawing.Point(346, 485);
      this.cmdCancelar.Name = "cmdCancelar";
      this.cmdCancelar.Size = new System.Drawing.Size(112, 40);
      this.cmdCancelar.TabIndex = 12;
      this.cmdCancelar.Text = "Cancelar (F8)";
      this.cmdCancelar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
      this.cmdCancelar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
      // 
      // cmdRegistrar
      // 
      this.cmdRegistrar.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
      appearance10.BackColor = System.Drawing.Color.White;
      appearance10.BackColor2 = System.Drawing.SystemColors.Control;
      appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance10.Image = ((object)(resources.GetObject("appearance5.Image")));
      appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
      appearance10.ImageVAlign = Infragistics.Win.VAlign.Top;
      this.cmdRegistrar.Appearance = appearance10;
      this.cmdRegistrar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.OfficeXPToolbarButton;
      this.cmdRegistrar.ImageList = this.ilImagenes;
      this.cmdRegistrar.Location = new System.Drawing.Point(228, 485);
      this.cmdRegistrar.Name = "cmdRegistrar";
      this.cmdRegistrar.Size = new System.Drawing.Size(112, 40);
      this.cmdRegistrar.TabIndex = 11;
      this.cmdRegistrar.Text = "Registrar (F9)";
      this.cmdRegistrar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
      this.cmdRegistrar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.cmdRegistrar.Click += new System.EventHandler(this.cmdRegistrar_Click);
      // 
      // frmIngresoNotas
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
      this.ClientSize = new System.Drawing.Size(584, 526);
      this.Controls.Add(this.cmdCerrar);
      this.Controls.Add(this.cmdCancelar);
      this.Controls.Add(this.cmdRegistrar);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.groupBox1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.Name = "frmIngresoNotas";
      this.Text = "Ingreso de Notas de Crédito / Notas de Débito";
      this.Closing += new System.ComponentModel.CancelEventHandler(this.frmIngresoNotas_Closing);
      this.Load += new System.EventHandler(this.frmIngresoNotas_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIngresoNotas_KeyDown);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxCuentaCredito)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grdSaldos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMontoRestante)).EndInit();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.OpcionMotivoNota)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbxTipoNota)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).EndInit();
      this.ResumeLayout(false);

   }

   #endregion Diseño de la ventana

   #endregion Métodos

   #region Propiedades

   /// <summary>
   /// Exposes the shared connection. After Dispose in pooled mode this is null.
   /// </summary>
   public PgSqlConnection Connection
   {
      get { return pscConnection; }
   }

   #endregion Propiedades


   /// <summary>
   /// Fills the account combo from ft_get_clientescredito_by_codigociudad, passing the city code of
   /// the branch. The table is cleared first, so a second call replaces the list instead of
   /// appending to it. A database error is shown in a message box and leaves the combo with
   /// whatever rows were read before it.
   /// </summary>
   private void LlenarComboBox()
   {
      string sQuery = "select * from public.ft_get_clientescredito_by_codigociudad ( :codigociudad )";
      DataTable tabla = ((DataSet)cbxCuentaCredito.DataSource).Tables["Cuentas"];
      PgSqlCommand cmQuery = new PgSqlCommand(sQuery, pscConnection);
      cmQuery.Parameters.Add(new PgSqlParameter("codigociudad", sSucursal.CCiudad.CodigoCiudad));
      tabla.Clear();

      try
      {
         PgSqlDataReader dr = cmQuery.ExecuteReader();
         while (dr.Read())
         {
            DataRow row = tabla.NewRow();
            // The account in column 0 is trimmed before it is stored; the name in column 1 is kept
            // as read.
            row["Cuenta"] = dr.GetString(0).Trim();
            row["Nombre"] = dr.GetString(1);
            tabla.Rows.Add(row);
         }
         dr.Close();
      }
      catch (Exception ex)
      {
         MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
   }

   /// <summary>
   /// Loads the account list and turns the background yellow when the branch number is "80". Both
   /// register and cancel start disabled; a positive total or a loaded account enables them.
   /// </summary>
   private void frmIngresoNotas_Load(object sender, System.EventArgs e)
   {
      LlenarComboBox();
      if (sSucursal.NumSucursal == "80")
      {
         this.BackColor = Color.Yellow;
      }
      cmdRegistrar.Enabled = false;
      cmdCancelar.Enabled = false;
   }

   /// <summary>
   /// Does nothing; the connection is handled in Dispose.
   /// </summary>
   private void frmIngresoNotas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
   {

   }

   /// <summary>
   /// Because KeyPreview is on, these keys work from any control: F9 registers and F8 cancels only
   /// while their buttons are enabled, and F12 always closes. Focus moves to the button before its
   /// handler runs, so the Leave handlers of the control being left run first.
   /// </summary>
   private void frmIngresoNotas_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
   {
      if (e.KeyCode == Keys.F9 && cmdRegistrar.Enabled)
      {
         cmdRegistrar.Focus();
         cmdRegistrar_Click(sender, e);
      }
      else if (e.KeyCode == Keys.F8 && cmdCancelar.Enabled)
      {
         cmdCancelar.Focus();
         cmdCancelar_Click(sender, e);
      }
      else if (e.KeyCode == Keys.F12)
      {
         cmdCerrar.Focus();
         cmdCerrar_Click(sender, e);
      }
   }

   /// <summary>
   /// An empty text does nothing. A known account fills the client code, name and balance (the sum
   /// of cargos from CalcularTotalCargos), loads its pending movements into the grid and locks the
   /// combo. An unknown account only shows an error and leaves the combo enabled for another try.
   /// </summary>
   private void cbxCuentaCredito_Leave(object sender, System.EventArgs e)
   {
      if (cbxCuentaCredito.Text != "")
      {
         if (ccCuentaCredito.RecuperarRegistro(cbxCuentaCredito.Text))
         {
            txtCodigoCliente.Text = ccCuentaCredito.CodigoCliente.Trim();
            txtNombre.Text = ccCuentaCredito.Nombre;
            mccSaldos.RecuperarSaldos(ccCuentaCredito.CuentaCredito, false);
            txtSaldoActual.Value = mccSaldos.CalcularTotalCargos();
            // RecuperarSaldos has refilled the collection, so the grid is bound again to its table
            // to keep grid rows and mccSaldos indexes in step.
            grdSaldos.DataSource = mccSaldos.GetTable();
            // Once locked, only cmdCancelar_Click enables the combo again, so the account cannot
            // change while amounts are being assigned.
            cbxCuentaCredito.Enabled = false;
            cmdCancelar.Enabled = true;
            // Refreshes the issue date with the billing date at the moment the account is loaded.
            txtFechaEmision.Value = CapturarFechaNota();
         }
         else
         {

            MessageBox.Show("Error: La cuenta de crédito ingresada no existe dentro de la base de datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
   }

   /// <summary>
   /// Recomputes the remaining amount from all credits already held in the collection. For example,
   /// a total of 500 with 120 assigned shows 380. A total of zero or less disables both register
   /// and cancel.
   /// </summary>
   private void txtMontoTotal_ValueChanged(object sender, System.EventArgs e)
   {
      if (txtMontoTotal.Value > 0)
      {
         txtMontoRestante.Value = (decimal)this.txtMontoTotal.Value - (decimal)this.mccSaldos.CalcularTotalCreditos();
         cmdRegistrar.Enabled = true;
         cmdCancelar.Enabled = true;
      }
      else
      {
         cmdRegistrar.Enabled = false;
         cmdCancelar.Enabled = false;
      }
   }


   private void grdSaldos_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
   {

   }

   /// <summary>
   /// Validates an amount typed into the "credito" column: a negative amount goes back to zero, and
   /// the rest is checked against three limits: the amount still unassigned, the document's pending
   /// balance (for credit notes), and a rule that no debit note may be made from another "N/D".
   /// </summary>
   private void grdSaldos_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
   {
      if (e.Cell.Column.Key == "credito")
      {
         bool vueltaAtras = false;
         MovimientoCliente movimiento = (MovimientoCliente)mccSaldos[e.Cell.Row.Index];
         // The new value is compared with what fits in this row: the remaining amount as currently
         // shown plus the credit the row already held, never less than zero. For example, with a
         // total of 500 and 300 already assigned to other rows, up to 200 is accepted.
         decimal disponible = Math.Max(txtMontoRestante.Value + movimiento.Credito, 0);
         if ((decimal)e.Cell.Value < 0)
         {
            // Only rows above zero are registered, so a negative amount would only raise the
            // remaining amount. The cell goes back to zero, which raises this event again.
            MessageBox.Show("Error: No puede asignar un monto negativo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cell.Value = (decimal)0;
         }
         else if ((decimal)e.Cell.Value <= disponible)
         {
            if (movimiento.TipoDocumento != "N/D")
            {
               if (cbxTipoNota.Text == "Nota Crédito")
               {
                  if ((decimal)e.Cell.Value <= movimiento.Cargo)
                  {
                     movimiento.Credito = (decimal)e.Cell.Value;
                     txtMontoRestante.Value = (decimal)this.txtMontoTotal.Value - (decimal)this.mccSaldos.CalcularTotalCreditos();
                  }
                  else
                  {
                     MessageBox.Show("Error: No puede asignar un monto mayor al saldo pendiente del documento.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     vueltaAtras = true;
                  }
               }
               else
               {
                  movimiento.Credito = (decimal)e.Cell.Value;
                  txtMontoRestante.Value = (decimal)this.txtMontoTotal.Value - (decimal)this.mccSaldos.CalcularTotalCreditos();
               }

            }
            else
            {
               if ((decimal)e.Cell.Value > 0)
               {
                  if (cbxTipoNota.Text == "Nota Crédito")
                  {
                     if ((decimal)e.Cell.Value <= movimiento.Cargo)
                     {
                        movimiento.Credito = (decimal)e.Cell.Value;
                        txtMontoRestante.Value = (decimal)this.txtMontoTotal.Value - (decimal)this.mccSaldos.CalcularTotalCreditos();
                     }
                     else
                     {
                        MessageBox.Show("Error: No puede asignar un monto mayor al saldo pendiente del documento.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        vueltaAtras = true;
                     }
                  }
                  else
                  {
                     MessageBox.Show("Error: No puede realizar una nota de debito de otra nota de debito.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     e.Cell.Value = (decimal)0;
                  }
               }
               else
               {
                  // Zero clears what the "N/D" row held, so its amount returns to the remaining.
                  movimiento.Credito = 0;
                  txtMontoRestante.Value = (decimal)this.txtMontoTotal.Value - (decimal)this.mccSaldos.CalcularTotalCreditos();
               }
            }
         }
         else
         {
            MessageBox.Show("Error: No puede asignar un monto mayor al monto restante por asignar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            vueltaAtras = true;
         }

         // When a value is rejected, the cell is set to the smaller of what fits in this row (never
         // below zero) and the document's balance. For example, with 200 remaining, none of it in
         // this row, and a balance of 300, the cell becomes 200. Setting the value raises this
         // event again, so the clamped value goes through the same checks.
         if (vueltaAtras)
         {
            if (disponible < movimiento.Cargo)
            {
               e.Cell.Value = disponible;
            }
            else
            {
               e.Cell.Value = movimiento.Cargo;
            }
         }
      }
   }

   /// <summary>
   /// Ctrl+Enter only moves focus to the register button without clicking it. A plain Enter moves
   /// to the next cell the way Tab does.
   /// </summary>
   private void grdSaldos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
   {
      if ((ModifierKeys & Keys.Control) == Keys.Control)
      {
         if (e.KeyCode == Keys.Return && cmdRegistrar.Enabled)
         {
            cmdRegistrar.Focus();
         }
      }
      else
      {
         if (e.KeyCode == Keys.Return)
         {
            grdSaldos.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab, false, false);
         }
      }


   }

   /// <summary>
   /// Row deletion is always refused, so the grid keeps one row for each movement in mccSaldos and
   /// row indexes stay valid.
   /// </summary>
   private void grdSaldos_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
   {
      e.Cancel = true;
   }

   /// <summary>
   /// Undoing a row's edits is refused, so values already accepted by grdSaldos_AfterCellUpdate
   /// stay shown in step with the collection.
   /// </summary>
   private void grdSaldos_BeforeRowCancelUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
   {
      e.Cancel = true;
   }

   /// <summary>
   /// Asks for confirmation and reopens the connection if it is closed. It then requires an
   /// account, a client code and a remaining amount of exactly zero. Rows are written only when the
   /// type is "Nota Crédito". With "Nota Débito" the transaction commits with nothing written,
   /// bRegistrados stays false and no message or printing follows.
   /// </summary>
   private void cmdRegistrar_Click(object sender, System.EventArgs e)
   {
      if (CajaDialogo.Question("¿Desea registrar estas Notas de Crédito?") != DialogResult.Yes)
      {
         return;
      }
      if (pscConnection.State != ConnectionState.Open) { pscConnection.Open(); }
      bool bError;
      bool bRegistrados = false;
      bError = false;

      // Collects the number of each saved note so they can be printed after the commit.
      System.Collections.ArrayList alNotas = new System.Collections.ArrayList();

      if (cbxCuentaCredito.Text.Trim() != "" && txtCodigoCliente.Text.Trim() != "")
      {
         // The full total must be assigned first. For example, a total of 500 with 480 assigned
         // leaves 20 and shows the error below.
         if (txtMontoRestante.Value == 0)
         {
            PgSqlTransaction trans = pscConnection.BeginTransaction();

            try
            {
               // Guarda los Saldos de la Nota de Crédito (Movimientos)
               if (cbxTipoNota.Text == "Nota Crédito")
               {
                  foreach (Infragistics.Win.UltraWinGrid.UltraGridRow urWorkingRow in grdSaldos.Rows)
                  {
                     // The credit comes from the grid cell. Rows still at zero are skipped by the
                     // check that follows.
                     decimal creditoAPlicar = Convert.ToDecimal(urWorkingRow.Cells["credito"].Value);
                     if (creditoAPlicar > 0)
                     {
                        string tipodocumento = urWorkingRow.Cells["tipodocumento"].Value.ToString();
                        string numerodocumento = urWorkingRow.Cells["numerodocumento"].Value.ToString();

                        // Only rows whose document type is "FACT" produce a note; rows of any
                        // other type are passed over here.
                        if (tipodocumento == "FACT")
                        {
                           NotaCredito nc = new NotaCredito(pscConnection);

                           CambiosFiscales cai_feche_linite;
                           // Each note gets its own correlative from the branch's credit note
                           // booklet. Its CAI, authorization deadline and authorized range are
                           // passed to the note below.
                           cai_feche_linite = new CambiosFiscales(pscConnection, sSucursal.NumSucursal, CambiosFiscales.Talonarios.NOTAS_DE_CREDITO_CAJAS_CLIENTES, null);
                           cai_feche_linite.GenerarCorrelativo();

                           // The returned note number links the movement, the concept row and the
                           // printed report.
                           string sNewNumeroNotaCredito = nc.GuardarNotaCreditoDesdeCajaClientesCredito(
                           cai_feche_linite.Correlativo_Generado.Correlativo,
                           sSucursal.NumSucursal,
                           cbxCuentaCredito.Value.ToString(),
                           Tools.FacturacionDate(ref pscConnection,sSucursal.NumSucursal),
                           creditoAPlicar,
                           3,
                           null,
                           txtNombre.Text,
                           ccCuentaCredito.Rtn,
                           3,
                           0.00M,
                           numerodocumento,
                           null,
                           cai_feche_linite.Correlativo_Generado.CAI,
                           cai_feche_linite.Correlativo_Generado.Fecha_Limite_Autorizacion,
                           cai_feche_linite.Correlativo_Generado.Rango_Autorizado_Inicio,
                           cai_feche_linite.Correlativo_Generado.Rango_Autorizado_Fin,
                           null,
                           null,
                           txtConcepto.Text);

                           alNotas.Add(sNewNumeroNotaCredito);

                           // The value 1 marks the referenced document as an invoice, so the
                           // movement is stored with reference type "FACT". If it is not saved,
                           // the whole batch is rolled back below.
                           if (!GuardarMovimientoClientesND(sNewNumeroNotaCredito, trans, 1, numerodocumento, creditoAPlicar))
                           {
                              throw new Exception("Error: No se pudo registrar el movimiento de la nota de credito " + sNewNumeroNotaCredito + ".");
                           }
                           // Marks that at least one note was saved; this flag alone decides
                           // whether the success message and printing follow.
                           bRegistrados = true;

                           // Comisiones se Registran en la tabla...
                           ComisionVendedor c = new ComisionVendedor(ref pscConnection);
                           if (c.RecuperarRegistro(numerodocumento))
                           {
                              c.Fecha = DateTime.Now;
                              c.ModificarRegistro();
                              c.SalvarBaseDatos();
                           }
                           ComisionMecanico me = new ComisionMecanico(ref pscConnection);
                           if (me.RecuperarRegistro(numerodocumento))
                           {
                              me.Fecha = DateTime.Now;
                              me.ModificarRegistro();
                              me.SalvarBaseDatos();
                           }
                        }
                     }
                  }
               }

               // The commit is reached only after every row has been processed; any exception
               // before it lands in the rollback below.
               trans.Commit();
            }
            catch (Exception ex)
            {
               // After a rollback bError is set, so neither the success message nor the printing
               // runs.
               trans.Rollback();
               bError = true;

               MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (!bError)
            {
               if (bRegistrados)
               {
                  CajaDialogo.Information("¡Notas de Credito Creadas con Exito!");
                  // The screen is reset before printing, which replaces mccSaldos and clears the
                  // fields. Printing then relies only on the note numbers kept in alNotas.
                  cmdCancelar_Click(sender, e);

                  foreach (string snc in alNotas)
                  {
                     try
                     {
                        Core.Facturacion.Base.Documento_Contables dc;
                        dc = new Core.Facturacion.Base.Documento_Contables(pscConnection, snc, sSucursal.NumSucursal, Core.Facturacion.Base.Documento_Contables.Enumerador_Documentos_Contables.NOTA_DE_CREDITO);
                        // A note is printed only when its print counter is incremented
                        // successfully.
                        if (dc.IncrementarCantidadImpresiones(false, this.ulUserLogin))
                        {
                           Galnelin.Reportes.rptNotaCreditoCarta nota = new Galnelin.Reportes.rptNotaCreditoCarta(pscConnection, snc, Galnelin.Reportes.rptNotaCreditoCarta.TipoImpresion.ORIGINAL);
                           nota.Document.Printer.PaperKind = System.Drawing.Printing.PaperKind.Letter;
                           // Each report is run with an empty printer name and then sent to the
                           // printer named by the impresora_inyeccion_caja setting, once as the
                           // original and once as the copy.
                           nota.Document.Printer.PrinterName = "";
                           nota.Run();
                           nota.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_inyeccion_caja"];
                           GrapeCity.ActiveReports.PrintExtension.Print(nota.Document, false, false);

                           Galnelin.Reportes.rptNotaCreditoCarta nota_copia = new Galnelin.Reportes.rptNotaCreditoCarta(pscConnection, snc, Galnelin.Reportes.rptNotaCreditoCarta.TipoImpresion.COPIA);
                           nota_copia.Document.Printer.PaperKind = System.Drawing.Printing.PaperKind.Letter;
                           nota_copia.Document.Printer.PrinterName = "";
                           nota_copia.Run();
                           nota_copia.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_inyeccion_caja"];
                           GrapeCity.ActiveReports.PrintExtension.Print(nota_copia.Document, false, false);
                        }
                     }
                     catch (Exception ex1)
                     {
                        // A printing error for one note is shown and the loop goes on with the
                        // next note.
                        CajaDialogo.Error(ex1.Message);
                     }
                  }
               }
            }
         }
         else
         {
            MessageBox.Show("Error: No se ha asignado todo el monto del recibo como abono.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }
      else
      {
         MessageBox.Show("Error: Falta ingresar algunos datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
   }

   /// <summary>
   /// Runs the report on letter paper and sends it to the impresora_inyeccion_caja printer. If
   /// assigning the printer fails, a warning about the missing key is shown and printing is still
   /// attempted. If running or printing fails, the report opens in frmReporteador under the same
   /// MDI parent so it can be printed by hand.
   /// </summary>
   private void ImprimirNotaCreditoDebito(GrapeCity.ActiveReports.SectionReport rptDocumento)
   {
      rptDocumento.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;

      try
      {
         rptDocumento.Run();
         try
         {
            rptDocumento.Document.Printer.PrinterName = ConfigurationManager.AppSettings["impresora_inyeccion_caja"];
         }
         catch
         {
            CajaDialogo.Warning("Falta la Clave [impresora_inyeccion_caja]");
         }
         GrapeCity.ActiveReports.PrintExtension.Print(rptDocumento.Document, false, false);
      }
      catch (Exception ex)
      {
         CajaDialogo.Warning("No se pudo enviar orden de impresión directa..." + ex.Message);
         frmReporteador obj = new frmReporteador(rptDocumento);
         obj.MdiParent = this.MdiParent;
         obj.Show();
      }
   }

   /// <summary>
   /// Calls sp_insert_nc_detalle once for each grid row with a nonzero credit. It uses the note
   /// number in txtNumeroNota, today's date from the client clock and a null billing type. The
   /// first exception stops the loop, shows the message, source and stack trace, and returns false.
   /// </summary>
   private bool GuardarNotaCreditoDetalle()
   {
      string sQuery4 = "select * from public.sp_insert_nc_detalle( :numeronotacredito, :sucursal, :cuentacredito, :fechaemision, :monto,:concepto, :tipofacturacion, :numerodocumentoref)";

      try
      {
         foreach (Infragistics.Win.UltraWinGrid.UltraGridRow urWorkingRow in grdSaldos.Rows)
         {
            if (Convert.ToDecimal(urWorkingRow.Cells["credito"].Value) != 0)
            {
               PgSqlCommand cmQuery = new PgSqlCommand(sQuery4, pscConnection);
               cmQuery.Parameters.Add("numeronotacredito", PgSqlType.VarChar).Value = txtNumeroNota.Text.Trim();
               cmQuery.Parameters.Add("sucursal", PgSqlType.Char).Value = this.sSucursal.NumSucursal;
               cmQuery.Parameters.Add("cuentacredito", PgSqlType.Char).Value = cbxCuentaCredito.Text.Trim();
               cmQuery.Parameters.Add("fechaemision", PgSqlType.TimeStamp).Value = DateTime.Now.Date;
               cmQuery.Parameters.Add("monto", PgSqlType.Numeric).Value = urWorkingRow.Cells["credito"].Value;
               cmQuery.Parameters.Add("concepto", PgSqlType.VarChar).Value = txtConcepto.Text.Trim();
               cmQuery.Parameters.Add("tipofacturacion", PgSqlType.Int).Value = DBNull.Value;
               cmQuery.Parameters.Add("numerodocumentoref", PgSqlType.VarChar).Value = urWorkingRow.Cells["numerodocumento"].Value;
               cmQuery.ExecuteScalar();
            }
         }
         return true;
      }
      catch (Exception exc)
      {
         MessageBox.Show(exc.Message + exc.Source + exc.StackTrace);
         return false;
      }
   }


   /// <summary>
   /// Same loop as GuardarNotaCreditoDetalle, but calls sp_insert_nd_detalle without the concept
   /// and billing type arguments.
   /// </summary>
   private bool GuardarNotaDebitoDetalle()
   {
      string sQuery4 = "select * from public.sp_insert_nd_detalle( :numeronotadebito, :sucursal, :cuentacredito, :fechaemision, :monto,:numerodocumentoref)";

      try
      {
         foreach (Infragistics.Win.UltraWinGrid.UltraGridRow urWorkingRow in grdSaldos.Rows)
         {
            if (Convert.ToDecimal(urWorkingRow.Cells["credito"].Value) != 0)
            {
               PgSqlCommand cmQuery = new PgSqlCommand(sQuery4, pscConnection);
               cmQuery.Parameters.Add("numeronotadebito", PgSqlType.VarChar).Value = txtNumeroNota.Text.Trim();
               cmQuery.Parameters.Add("sucursal", PgSqlType.Char).Value = this.sSucursal.NumSucursal;
               cmQuery.Parameters.Add("cuentacredito", PgSqlType.Char).Value = cbxCuentaCredito.Text.Trim();
               cmQuery.Parameters.Add("fechaemision", PgSqlType.TimeStamp).Value = DateTime.Now.Date;
               cmQuery.Parameters.Add("monto", PgSqlType.Numeric).Value = urWorkingRow.Cells["credito"].Value;
               cmQuery.Parameters.Add("numerodocumentoref", PgSqlType.VarChar).Value = urWorkingRow.Cells["numerodocumento"].Value;
               cmQuery.ExecuteScalar();
            }
         }
         return true;
      }
      catch (Exception exc)
      {
         MessageBox.Show(exc.Message + exc.Source + exc.StackTrace);
         return false;
      }
   }

   /// <summary>
   /// Returns the form to its start state for a new account. Setting the total to zero triggers
   /// txtMontoTotal_ValueChanged, which disables the buttons before they are disabled again
   /// explicitly.
   /// </summary>
   private void cmdCancelar_Click(object sender, System.EventArgs e)
   {
      cbxCuentaCredito.Value = "";
      txtCodigoCliente.Text = "";
      txtNombre.Text = "";
      txtSaldoActual.Value = 0;
      cbxTipoNota.Value = "Nota Crédito";
      OpcionMotivoNota.Value = 1;
      txtNumeroNota.Text = "";
      txtFechaEmision.Value = Tools.Now(pscConnection);
      txtMontoTotal.Value = 0;
      txtMontoRestante.Value = 0;
      txtConcepto.Text = "";

      // Reiniciar los saldos a cero.
      ccCuentaCredito = new ClienteCredito(pscConnection);
      // New objects replace the old ones, and the grid is rebound to the new empty table so later
      // row indexes match the new collection.
      mccSaldos = new MovimientoClienteCollection(pscConnection);
      grdSaldos.DataSource = mccSaldos.GetTable();

      cbxTipoNota.Enabled = true;
      txtMontoTotal.Enabled = true;
      cmdRegistrar.Enabled = false;
      cmdCancelar.Enabled = false;
      // The account combo and the type and total fields are enabled again, the only place where
      // that happens after they are locked.
      cbxCuentaCredito.Enabled = true;
      cbxCuentaCredito.Focus();
   }

   private void cmdCerrar_Click(object sender, System.EventArgs e)
   {
      this.Close();
   }

   /// <summary>
   /// Enter moves to the type combo, and leaving the account combo runs cbxCuentaCredito_Leave,
   /// which loads the account. F2 opens the account lookup, and an accepted choice is placed in the
   /// combo to be loaded the same way when focus leaves it.
   /// </summary>
   private void cbxCuentaCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
   {
      if (e.KeyCode == Keys.Return)
      {
         cbxTipoNota.Focus();
      }
      else
      {
         if (e.KeyCode == Keys.F2)
         {
            Galnelin.Reportes.frmConsultaCuentasCredito consulta = new Galnelin.Reportes.frmConsultaCuentasCredito(pscConnection);
            if (consulta.ShowDialog() == DialogResult.OK)
            {
               cbxCuentaCredito.Value = consulta.CodigoSeleccionado;
            }
         }
      }
   }

   private void cbxTipoNota_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
   {
      if (e.KeyCode == Keys.Return)
      {
         // Both note types move on to the total.
         if (cbxTipoNota.Value.ToString() != "Nota Débito")
         {
            // Si es nota de credito/devolucion
            txtMontoTotal.Focus();
         }
         else
         {
            // si es nota de débito.
            txtMontoTotal.Focus();
         }
      }
   }

   /// <summary>
   /// Enter in the note number goes on to the issue date.
   /// </summary>
   private void txtNumeroNota_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
   {
      if (e.KeyCode == Keys.Return)
      {
         txtFechaEmision.Focus();
      }
   }

   /// <summary>
   /// Enter in the issue date goes on to the total.
   /// </summary>
   private void txtFechaEmision_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
   {
      if (e.KeyCode == Keys.Return)
      {
         txtMontoTotal.Focus();
      }
   }

   /// <summary>
   /// Enter advances only with a positive total and at least one pending document. The type and
   /// total are then locked, so the remaining amount cannot change through them while credits are
   /// spread; cmdCancelar_Click unlocks them.
   /// </summary>
   private void txtMontoTotal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
   {
      if (e.KeyCode == Keys.Return && txtMontoTotal.Value > 0 && grdSaldos.Rows.Count > 0)
      {
         txtConcepto.Focus();
         cbxTipoNota.Enabled = false;
         txtMontoTotal.Enabled = false;
      }
   }

   private void txtConcepto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
   {
      // Enter passes to the first row only when the account has pending documents; without rows
      // the focus stays in the concept.
      if (e.KeyCode == Keys.Return && grdSaldos.Rows.Count > 0)
      {
         grdSaldos.Focus();
         // Puts the first row's "credito" cell in edit mode so typing starts on the amount
         // directly.
         grdSaldos.ActiveCell = grdSaldos.Rows[0].Cells["credito"];
         grdSaldos.PerformAction(UltraGridAction.EnterEditMode, false, false);
      }
   }

   private void txtFechaEmision_Enter(object sender, System.EventArgs e)
   {
      // Selects the whole date on entry so typing replaces it.
      txtFechaEmision.SelectAll();
   }

   private void txtFechaEmision_Validated(object sender, EventArgs e)
   {

   }

   private void cbxTipoNota_ValueChanged(object sender, System.EventArgs e)
   {

   }

   private void cbxTipoNota_Leave(object sender, EventArgs e)
   {
   }

   /// <summary>
   /// For the early-payment button, only a warning is shown, and only when the type is not "Nota
   /// Crédito". For credit notes the click does nothing here.
   /// </summary>
   private void grdSaldos_ClickCellButton(object sender, CellEventArgs e)
   {
      if (e.Cell.Column.Key == "aplicar_descuento_pronto_pago")
      {
         if (cbxTipoNota.Text != "Nota Crédito")
         {
            CajaDialogo.Warning("Esta opción no es válida para Notas de Debito.");
         }
      }
   }

   private void OpcionMotivoNota_ValueChanged(object sender, EventArgs e)
   {
      if (cbxTipoNota.Text == "Nota Crédito")
      {
         if (OpcionMotivoNota.Text.ToString() == "Pronto Pago")
         {
            grdSaldos.DisplayLayout.Bands[0].Columns["aplicar_descuento_pronto_pago"].Hidden = true;
         }
         else
         {
            grdSaldos.DisplayLayout.Bands[0].Columns["aplicar_descuento_pronto_pago"].Hidden = true;
         }
      }
      else
      {
         grdSaldos.DisplayLayout.Bands[0].Columns["aplicar_descuento_pronto_pago"].Hidden = true;
      }
   }

   /// <summary>
   /// Writes one "N/C" movement and its concept row for a saved note. It returns true when both
   /// inserts succeed. pDocReferencia 1 stores the reference type "FACT", and any other value
   /// stores "C/D".
   /// </summary>
   private bool GuardarMovimientoClientesND(string numeronotaCredito, PgSqlTransaction trans,
      int pDocReferencia, string NumDocReferencia,
      decimal ValorMovimiento)
   {
      string sQuery1 = "INSERT INTO movimientosclientes ( numerotransaccion, cuentacredito, sucursal, numerodocumento, numerodocumentoref, "
                     + "fechaemision, fechavencimiento, fechaultimopago, cargo, credito, numeroorden, tipodocumento, tipodocumentoref ) "
                     + "VALUES ( :newnumerotransaccion, :newcuentacredito, :newsucursal, :newnumerodocumento, "
                     + ":newnumerodocumentoref, :newfechaemision, :newfechavencimiento, :newfechaultimopago, "
                     + ":newcargo, :newcredito, :newnumeroorden, :newtipodocumento, :newtipodocumentoref );";
      int iMovimiento;
      MovimientoCliente movimiento = new MovimientoCliente(pscConnection);
      movimiento.Sucursal = this.sSucursal.NumSucursal;
      // The transaction number is generated inside the caller's transaction for this branch. The
      // same number links the movement to its concept row.
      iMovimiento = movimiento.GenerarNumeroTransaccion(trans);
      PgSqlCommand cmQuery = new PgSqlCommand(sQuery1, pscConnection, trans);
      cmQuery.Parameters.Add("newnumerotransaccion", PgSqlType.Int).Value = iMovimiento;
      cmQuery.Parameters.Add("newcuentacredito", PgSqlType.Char).Value = cbxCuentaCredito.Value.ToString();
      cmQuery.Parameters.Add("newsucursal", PgSqlType.Char).Value = this.sSucursal.NumSucursal;
      cmQuery.Parameters.Add("newnumerodocumento", PgSqlType.VarChar).Value = numeronotaCredito;
      cmQuery.Parameters.Add("newnumerodocumentoref", PgSqlType.VarChar).Value = NumDocReferencia;
      // The emission, due and last payment dates all take the billing date shown in
      // txtFechaEmision.
      cmQuery.Parameters.Add("newfechaemision", PgSqlType.TimeStamp).Value = txtFechaEmision.Value;
      cmQuery.Parameters.Add("newfechavencimiento", PgSqlType.TimeStamp).Value = txtFechaEmision.Value;
      cmQuery.Parameters.Add("newfechaultimopago", PgSqlType.TimeStamp).Value = txtFechaEmision.Value;
      // The cargo is zero and the credit is the note amount, so the row records only a credit
      // against the referenced document.
      cmQuery.Parameters.Add("newcargo", PgSqlType.Numeric).Value = 0;
      cmQuery.Parameters.Add("newcredito", PgSqlType.Numeric).Value = ValorMovimiento;
      cmQuery.Parameters.Add("newnumeroorden", PgSqlType.VarChar).Value = DBNull.Value;
      cmQuery.Parameters.Add("newtipodocumento", PgSqlType.VarChar).Value = "N/C"; 
      if (pDocReferencia == 1)
      {
         cmQuery.Parameters.Add("newtipodocumentoref", PgSqlType.VarChar).Value = "FACT";
      }
      else
      {
         cmQuery.Parameters.Add("newtipodocumentoref", PgSqlType.VarChar).Value = "C/D";
      }

      // Se guarda el comentario para la nota 
      string sQuery2 = "INSERT INTO conceptos ( numerotransaccion, numerodocumento, sucursal, "
                     + "numerodocumentoref, motivo, monto, tipotransaccion ) VALUES ( "
                     + ":newnumerotransaccion, :newnumerodocumento, :newsucursal, "
                     + ":newnumerodocumentoref, :newmotivo, :newmonto, :newtipotransaccion );";

      PgSqlCommand cmQuery2 = new PgSqlCommand(sQuery2, pscConnection);

      cmQuery2.Parameters.Add("newnumerotransaccion",     PgSqlType.Int).Value  = iMovimiento;
      cmQuery2.Parameters.Add("newnumerodocumento",       PgSqlType.VarChar).Value = numeronotaCredito;
      cmQuery2.Parameters.Add("newsucursal",              PgSqlType.Char).Value = this.sSucursal.NumSucursal;
      cmQuery2.Parameters.Add("newnumerodocumentoref",    PgSqlType.VarChar).Value = NumDocReferencia;
      cmQuery2.Parameters.Add("newmotivo",                PgSqlType.VarChar).Value = "Nota de Debito por Cambio Devolucion";
      PgSqlParameter p_newmonto = cmQuery2.Parameters.Add("newmonto",                 PgSqlType.Numeric);
      PgSqlParameter p_newtipotransaccion = cmQuery2.Parameters.Add("newtipotransaccion",       PgSqlType.Char);
      p_newmonto.Value = ValorMovimiento;
      p_newtipotransaccion.Value = "N/C";

      try
      {
         // The movement is inserted before the concept. If either insert throws, the method
         // returns false and the caller rolls back the whole batch.
         cmQuery.ExecuteNonQuery();
         cmQuery2.ExecuteNonQuery();
         return true;
      }
      catch (Exception)
      {
         // Failures are returned as false, not thrown. The caller turns a false into the rollback
         // of the whole batch.
         return false;
      }
   }
}
}
