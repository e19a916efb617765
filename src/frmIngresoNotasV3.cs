/*
 * Lets a user record a credit note or a debit note against a customer credit account and spread
 * its total over that account's documents that still have a balance. Both constructors get a
 * PostgreSQL connection, either from the shared pool or from the caller, and load the branch. They
 * also build the in-memory tables behind the two combos. Leaving the account combo looks up the
 * account and binds its pending documents (mccSaldos) to the grid. After a total is entered, each
 * amount typed in the grid's "credito" column is checked against the remaining total and the
 * document balance. Registrar opens a transaction, saves the note, its movements, any commission
 * date updates and the detail rows, then commits or rolls back everything. It then shows the
 * printed note and resets the form through the cancel handler.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Galnelin.Reportes;
using Core.Clases.CajaDialogo;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinExplorerBar; 

namespace Galnelin.CuentasXCobrar
{
	/// <summary>
	/// Summary description for frmIngresoNotas.
	/// </summary>
	public class frmIngresoNotasV3 : System.Windows.Forms.Form
	{
		#region Componentes

		private System.Windows.Forms.ImageList ilImagenes;
        private System.Windows.Forms.GroupBox groupBox1;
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
		/// <summary>
		/// Designer container for non-visual components such as the image list; Dispose releases it
		/// when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// User name received by both constructors.
		/// </summary>
		private string            sUsuario;
		/// <summary>
		/// True only when the connection came from cpPool; Dispose uses it to decide whether the
		/// form returns the connection, since a connection handed in by the caller stays the
		/// caller's to close.
		/// </summary>
		private bool              usandoPool;

        
        private UltraOptionSet OpcionMotivoNota;
        private Infragistics.Win.Misc.UltraLabel lblMotivoNota;
		#endregion

		#region Datamember

		/// <summary>
		/// Set only by the connection-string constructor, so it is null when the form was given an
		/// open connection.
		/// </summary>
		private Galnelin.Core.ConnectionPool cpPool;
		/// <summary>
		/// Account found when the account combo loses focus; cmdCancelar_Click replaces it with a
		/// fresh empty instance.
		/// </summary>
		private Galnelin.Core.ClienteCredito ccCuentaCredito;
		/// <summary>
		/// Pending documents of the selected account; the grid is bound to its GetTable(), and the
		/// Credito values stored on its items are what Registrar turns into credits or charges.
		/// </summary>
		private Galnelin.Core.MovimientoClienteCollection mccSaldos;
		/// <summary>
		/// Single connection shared by every database object and command the form creates.
		/// </summary>
		private Devart.Data.PostgreSql.PgSqlConnection pscConnection;
		/// <summary>
		/// Branch loaded at construction; its NumSucursal feeds note numbering, the billing date
		/// and detail rows, and its city code filters the account list.
		/// </summary>
		private Galnelin.Core.Sucursal sSucursal;

		#endregion

		#region Constructores y Destructor
		/// <summary>
		/// Pooled variant: opens its own connection and keeps usandoPool true so Dispose hands it
		/// back.
		/// </summary>
		public frmIngresoNotasV3(string psConnectionString,string psSucursal,string psUsuario)
		{
			InitializeComponent();

			cpPool = Galnelin.Core.ConnectionPool.InstanceOf(psConnectionString);
			pscConnection = cpPool.Open();
			usandoPool = true;

			sSucursal = new Galnelin.Core.Sucursal(pscConnection);
			sSucursal.RecuperarRegistro(psSucursal);

			ccCuentaCredito = new ClienteCredito(pscConnection);
			mccSaldos       = new MovimientoClienteCollection(pscConnection);

			// The account combo is bound to a DataSet built here with one empty "Cuentas" table;
			// LlenarComboBox fills it on Load.
			cbxCuentaCredito.DataSource = new DataSet("DatosCuentas");
			DataTable dtbl     = ((DataSet)cbxCuentaCredito.DataSource).Tables.Add("Cuentas");

			dtbl.Columns.Add("Cuenta",typeof(string));
			dtbl.Columns.Add("Nombre",typeof(string));

			// Set only after the "Cuentas" table exists, so the member name refers to a real
			// table.
			cbxCuentaCredito.DataMember = "Cuentas";

			cbxTipoNota.DataSource      = new DataSet("TiposNotas");
			dtbl					    = ((DataSet)cbxTipoNota.DataSource).Tables.Add("Tipos");
			dtbl.Columns.Add("Tipo",typeof(string));
			// These two literal texts are compared directly against cbxTipoNota.Text throughout
			// the form, so changing a row text changes which branch runs everywhere.
			dtbl.Rows.Add(new object[]{"Nota Crédito"});
			dtbl.Rows.Add(new object[]{"Nota Débito"});
			cbxTipoNota.DataMember      = "Tipos";
			cbxTipoNota.Value           = "Nota Crédito";
			// Binding an empty collection gives the grid its columns before any account is chosen.
			grdSaldos.DataSource        = mccSaldos.GetTable();

			// Initial emission date comes from Tools.Now over the connection; it is replaced by
			// the billing date once an account is selected.
			txtFechaEmision.Value       = Tools.Now(this.pscConnection);

			sUsuario = psUsuario;
		}

		/// <summary>
		/// Caller-owned connection variant: usandoPool stays false so Dispose never closes it.
		/// Unlike the pooled constructor, this one also applies the branch billing date right away.
		/// </summary>
		public frmIngresoNotasV3(Devart.Data.PostgreSql.PgSqlConnection pConnection,string psSucursal,string psUsuario)
		{
			InitializeComponent();
			pscConnection = pConnection;
			usandoPool = false;

			sSucursal = new Galnelin.Core.Sucursal(pscConnection);
			sSucursal.RecuperarRegistro(psSucursal);

			ccCuentaCredito = new ClienteCredito(pscConnection);
			mccSaldos       = new MovimientoClienteCollection(pscConnection);

			cbxCuentaCredito.DataSource = new DataSet("DatosCuentas");
			DataTable dtbl     = ((DataSet)cbxCuentaCredito.DataSource).Tables.Add("Cuentas");

			dtbl.Columns.Add("Cuenta",typeof(string));
			dtbl.Columns.Add("Nombre",typeof(string));

			cbxTipoNota.DataSource      = new DataSet("TiposNotas");
			dtbl					    = ((DataSet)cbxTipoNota.DataSource).Tables.Add("Tipos");
			dtbl.Columns.Add("Tipo",typeof(string));
			dtbl.Rows.Add(new object[]{"Nota Crédito"});
			dtbl.Rows.Add(new object[]{"Nota Débito"});

			grdSaldos.DataSource        = mccSaldos.GetTable();
			txtFechaEmision.Value       = Tools.Now(this.pscConnection);

			cbxCuentaCredito.DataMember = "Cuentas";
			cbxTipoNota.DataMember      = "Tipos";
			cbxTipoNota.Value           = "Nota Crédito";
			
			sUsuario = psUsuario;
            // Overwrites the Tools.Now value set a few lines above with the branch billing date.
            txtFechaEmision.Value = CapturarFechaNota();
        }


        /// <summary>
        /// Fecha según parámetros de facturación de la sucursal
        /// </summary>
        private object CapturarFechaNota()
        {
            DateTime dtFecha;
          
            // The connection is passed by ref, so the call is able to replace the form's
            // connection field; the DateTime is returned boxed so it can be assigned straight to
            // an editor Value.
            dtFecha = Tools.FacturacionDate(ref this.pscConnection, this.sSucursal.NumSucursal);

            return dtFecha;
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a pooled connection is closed here, and this happens on both the disposing and
			// finalizer paths; a connection handed in by the caller is left untouched.
			if(usandoPool)
			{
                cpPool.Close(pscConnection);
				pscConnection = null;
			}

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIngresoNotasV3));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn column7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransacccion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn column10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
            Infragistics.Win.UltraWinGrid.UltraGridColumn column11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sucursal");
            Infragistics.Win.UltraWinGrid.UltraGridColumn column8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn column13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn column16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumentoref");
            Infragistics.Win.UltraWinGrid.UltraGridColumn column22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumentoref");
            Infragistics.Win.UltraWinGrid.UltraGridColumn column12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaemision");
            Infragistics.Win.UltraWinGrid.UltraGridColumn column18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechavencimiento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn column14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaultimopago");
            Infragistics.Win.UltraWinGrid.UltraGridColumn column9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cargo");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn column17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("credito");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn column5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numeroorden");
            Infragistics.Win.UltraWinGrid.UltraGridColumn column19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aplicar_descuento_pronto_pago");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.RowLayout rowLayout3 = new Infragistics.Win.UltraWinGrid.RowLayout("12345");
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo24 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "numerotransacccion", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo25 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "cuentacredito", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo26 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "sucursal", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "numerodocumento", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo27 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "tipodocumento", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo28 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "numerodocumentoref", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo29 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "tipodocumentoref", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo30 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "fechaemision", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo31 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "fechavencimiento", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo32 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "fechaultimopago", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo33 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "cargo", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo34 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "credito", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo35 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "numeroorden", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo36 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "aplicar_descuento_pronto_pago", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayout rowLayout4 = new Infragistics.Win.UltraWinGrid.RowLayout("1231546");
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo37 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "numerotransacccion", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo38 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "cuentacredito", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo39 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "sucursal", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo40 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "numerodocumento", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo41 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "tipodocumento", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo42 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "numerodocumentoref", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo43 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "tipodocumentoref", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo44 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "fechaemision", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo45 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "fechavencimiento", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo46 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "fechaultimopago", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo47 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "cargo", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo48 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "credito", -1, Infragistics.Win.DefaultableBoolean.False);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo49 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "numeroorden", -1, Infragistics.Win.DefaultableBoolean.True);
            Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo rowLayoutColumnInfo50 = new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo(Infragistics.Win.UltraWinGrid.RowLayoutColumnInfoContext.Header, "aplicar_descuento_pronto_pago", -1, Infragistics.Win.DefaultableBoolean.False);
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            ValueListItem valueListItem4 = new ValueListItem();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.lblMotivoNota = new Infragistics.Win.Misc.UltraLabel();
            this.OpcionMotivoNota = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.txtFechaEmision = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtConcepto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.OpcionMotivoNota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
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
            this.groupBox1.Controls.Add(this.txtMontoRestante);
            this.groupBox1.Controls.Add(this.ultraLabel7);
            this.groupBox1.Controls.Add(this.txtSaldoActual);
            this.groupBox1.Controls.Add(this.ultraPictureBox1);
            this.groupBox1.Controls.Add(this.ultraLabel8);
            this.groupBox1.Controls.Add(this.cbxCuentaCredito);
            this.groupBox1.Controls.Add(this.ultraLabel6);
            this.groupBox1.Controls.Add(this.txtNombre);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(8, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 101);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos del Cliente";
            // 
            // txtCodigoCliente
            // 
            this.txtCodigoCliente.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.AbstractString;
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
            this.groupBox2.Location = new System.Drawing.Point(8, 110);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(568, 353);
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
            this.groupBox4.ForeColor = System.Drawing.Color.Black;
            this.groupBox4.Location = new System.Drawing.Point(8, 146);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(552, 201);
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
            column7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            column7.Header.VisiblePosition = 0;
            column7.Hidden = true;
            column10.Header.VisiblePosition = 2;
            column10.Hidden = true;
            column11.Header.VisiblePosition = 4;
            column11.Hidden = true;
            column8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            column8.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            column8.Header.Caption = "No. Documento";
            column8.Header.VisiblePosition = 1;
            column13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            column13.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            column13.Header.Caption = "Tipo Doc.";
            column13.Header.VisiblePosition = 3;
            column13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(65, 0);
            column16.Header.VisiblePosition = 6;
            column16.Hidden = true;
            column22.Header.VisiblePosition = 7;
            column22.Hidden = true;
            column12.Header.VisiblePosition = 8;
            column12.Hidden = true;
            column18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            column18.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            column18.Header.Caption = "Fecha Venc.";
            column18.Header.VisiblePosition = 5;
            column14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            column14.Header.VisiblePosition = 9;
            column14.Hidden = true;
            column9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance4.TextHAlignAsString = "Right";
            column9.CellAppearance = appearance4;
            column9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            column9.Format = "#,##0.00";
            column9.Header.Caption = "Saldo";
            column9.Header.VisiblePosition = 10;
            column17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance5.TextHAlignAsString = "Right";
            column17.CellAppearance = appearance5;
            column17.Format = "#,##0.00";
            column17.Header.Caption = "Monto";
            column17.Header.VisiblePosition = 11;
            column17.Hidden = true;
            column17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
            column5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            column5.Header.VisiblePosition = 12;
            column5.Hidden = true;
            column19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance6.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.coins_add;
            appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
            column19.CellAppearance = appearance6;
            appearance7.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.coins_add;
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            column19.CellButtonAppearance = appearance7;
            column19.Header.Caption = "Aplicar Descuento por Pronto Pago";
            column19.Header.VisiblePosition = 13;
            column19.Hidden = true;
            column19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(38, 0);
            column19.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridBand2.Columns.AddRange(new object[] {
            column7,
            column10,
            column11,
            column8,
            column13,
            column16,
            column22,
            column12,
            column18,
            column14,
            column9,
            column17,
            column5,
            column19});
            rowLayoutColumnInfo27.PreferredCellSize = new System.Drawing.Size(65, 0);
            rowLayoutColumnInfo34.PreferredCellSize = new System.Drawing.Size(100, 0);
            rowLayoutColumnInfo36.PreferredCellSize = new System.Drawing.Size(38, 0);
            rowLayout3.ColumnInfos.AddRange(new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo[] {
            rowLayoutColumnInfo24,
            rowLayoutColumnInfo25,
            rowLayoutColumnInfo26,
            rowLayoutColumnInfo,
            rowLayoutColumnInfo27,
            rowLayoutColumnInfo28,
            rowLayoutColumnInfo29,
            rowLayoutColumnInfo30,
            rowLayoutColumnInfo31,
            rowLayoutColumnInfo32,
            rowLayoutColumnInfo33,
            rowLayoutColumnInfo34,
            rowLayoutColumnInfo35,
            rowLayoutColumnInfo36});
            rowLayout3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            rowLayoutColumnInfo41.PreferredCellSize = new System.Drawing.Size(65, 0);
            rowLayoutColumnInfo48.PreferredCellSize = new System.Drawing.Size(100, 0);
            rowLayoutColumnInfo50.PreferredCellSize = new System.Drawing.Size(38, 0);
            rowLayout4.ColumnInfos.AddRange(new Infragistics.Win.UltraWinGrid.RowLayoutColumnInfo[] {
            rowLayoutColumnInfo37,
            rowLayoutColumnInfo38,
            rowLayoutColumnInfo39,
            rowLayoutColumnInfo40,
            rowLayoutColumnInfo41,
            rowLayoutColumnInfo42,
            rowLayoutColumnInfo43,
            rowLayoutColumnInfo44,
            rowLayoutColumnInfo45,
            rowLayoutColumnInfo46,
            rowLayoutColumnInfo47,
            rowLayoutColumnInfo48,
            rowLayoutColumnInfo49,
            rowLayoutColumnInfo50});
            rowLayout4.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            ultraGridBand2.RowLayouts.AddRange(new Infragistics.Win.UltraWinGrid.RowLayout[] {
            rowLayout3,
            rowLayout4});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdSaldos.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdSaldos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grdSaldos.Location = new System.Drawing.Point(8, 15);
            this.grdSaldos.Name = "grdSaldos";
            this.grdSaldos.Size = new System.Drawing.Size(535, 180);
            this.grdSaldos.TabIndex = 10;
            this.grdSaldos.Text = "Documentos Pendientes";
            this.grdSaldos.BeforeRowCancelUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdSaldos_BeforeRowCancelUpdate);
            this.grdSaldos.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdSaldos_InitializeLayout);
            this.grdSaldos.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdSaldos_AfterCellUpdate);
            this.grdSaldos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdSaldos_KeyDown);
            this.grdSaldos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdSaldos_ClickCellButton);
            this.grdSaldos.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdSaldos_BeforeRowsDeleted);
            // 
            // txtMontoRestante
            // 
            this.txtMontoRestante.Location = new System.Drawing.Point(312, 72);
            this.txtMontoRestante.Name = "txtMontoRestante";
            this.txtMontoRestante.ReadOnly = true;
            this.txtMontoRestante.Size = new System.Drawing.Size(104, 22);
            this.txtMontoRestante.TabIndex = 8;
            this.txtMontoRestante.TabStop = false;
            this.txtMontoRestante.Visible = false;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(219, 72);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel7.TabIndex = 22;
            this.ultraLabel7.Text = "Monto Restante:";
            this.ultraLabel7.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ultraLabel3);
            this.groupBox3.Controls.Add(this.lblMotivoNota);
            this.groupBox3.Controls.Add(this.OpcionMotivoNota);
            this.groupBox3.Controls.Add(this.txtFechaEmision);
            this.groupBox3.Controls.Add(this.txtConcepto);
            this.groupBox3.Controls.Add(this.ultraLabel10);
            this.groupBox3.Controls.Add(this.cbxTipoNota);
            this.groupBox3.Controls.Add(this.ultraLabel9);
            this.groupBox3.Controls.Add(this.txtMontoTotal);
            this.groupBox3.Controls.Add(this.txtNumeroNota);
            this.groupBox3.Controls.Add(this.ultraLabel5);
            this.groupBox3.Controls.Add(this.ultraLabel4);
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Location = new System.Drawing.Point(8, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(549, 124);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Datos de la Nota";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(335, 76);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(75, 14);
            this.ultraLabel3.TabIndex = 23;
            this.ultraLabel3.Text = "Número Nota:";
            this.ultraLabel3.Visible = false;
            // 
            // lblMotivoNota
            // 
            this.lblMotivoNota.Location = new System.Drawing.Point(16, 56);
            this.lblMotivoNota.Name = "lblMotivoNota";
            this.lblMotivoNota.Size = new System.Drawing.Size(68, 14);
            this.lblMotivoNota.TabIndex = 27;
            this.lblMotivoNota.Text = "Motivo Nota:";
            this.lblMotivoNota.Visible = false;
            // 
            // OpcionMotivoNota
            // 
            this.OpcionMotivoNota.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.OpcionMotivoNota.CheckedIndex = 1;
            valueListItem1.DataValue = ((short)(1));
            valueListItem1.DisplayText = "C/D";
            valueListItem2.DataValue = ((short)(2));
            valueListItem2.DisplayText = "Pronto Pago";
            valueListItem3.DataValue = ((short)(3));
            valueListItem3.DisplayText = "Otros";
            valueListItem4.DataValue = ((short)(4));
            valueListItem4.DisplayText = "Ret. Impto al Estado";
            this.OpcionMotivoNota.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.OpcionMotivoNota.Location = new System.Drawing.Point(96, 53);
            this.OpcionMotivoNota.Name = "OpcionMotivoNota";
            this.OpcionMotivoNota.Size = new System.Drawing.Size(219, 40);
            this.OpcionMotivoNota.TabIndex = 1;
            this.OpcionMotivoNota.Text = "Pronto Pago";
            this.OpcionMotivoNota.Visible = false;
            this.OpcionMotivoNota.ValueChanged += new System.EventHandler(this.OpcionMotivoNota_ValueChanged);
            // 
            // txtFechaEmision
            // 
            this.txtFechaEmision.FormatProvider = new System.Globalization.CultureInfo("es-HN");
            this.txtFechaEmision.FormatString = "dd/MM/yyyy";
            this.txtFechaEmision.Location = new System.Drawing.Point(356, 20);
            this.txtFechaEmision.MaskInput = "dd/mm/yyyy";
            this.txtFechaEmision.Name = "txtFechaEmision";
            this.txtFechaEmision.ReadOnly = true;
            this.txtFechaEmision.Size = new System.Drawing.Size(187, 22);
            this.txtFechaEmision.TabIndex = 6;
            this.txtFechaEmision.Visible = false;
            this.txtFechaEmision.Validated += new System.EventHandler(this.txtFechaEmision_Validated);
            this.txtFechaEmision.Enter += new System.EventHandler(this.txtFechaEmision_Enter);
            this.txtFechaEmision.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaEmision_KeyDown);
            // 
            // txtConcepto
            // 
            this.txtConcepto.Location = new System.Drawing.Point(136, 96);
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Size = new System.Drawing.Size(407, 22);
            this.txtConcepto.TabIndex = 9;
            this.txtConcepto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConcepto_KeyDown);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(20, 100);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(112, 14);
            this.ultraLabel10.TabIndex = 25;
            this.ultraLabel10.Text = "Concepto de la Nota:";
            // 
            // cbxTipoNota
            // 
            this.cbxTipoNota.CheckedListSettings.CheckStateMember = "";
            this.cbxTipoNota.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbxTipoNota.Location = new System.Drawing.Point(96, 20);
            this.cbxTipoNota.Name = "cbxTipoNota";
            this.cbxTipoNota.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxTipoNota.Size = new System.Drawing.Size(131, 23);
            this.cbxTipoNota.TabIndex = 0;
            this.cbxTipoNota.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxTipoNota_KeyDown);
            this.cbxTipoNota.Leave += new System.EventHandler(this.cbxTipoNota_Leave);
            this.cbxTipoNota.ValueChanged += new System.EventHandler(this.cbxTipoNota_ValueChanged);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(20, 28);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel9.TabIndex = 24;
            this.ultraLabel9.Text = "Tipo Nota:";
            // 
            // txtMontoTotal
            // 
            this.txtMontoTotal.Location = new System.Drawing.Point(416, 47);
            this.txtMontoTotal.Name = "txtMontoTotal";
            this.txtMontoTotal.Size = new System.Drawing.Size(127, 22);
            this.txtMontoTotal.TabIndex = 2;
            this.txtMontoTotal.ValueChanged += new System.EventHandler(this.txtMontoTotal_ValueChanged);
            this.txtMontoTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMontoTotal_KeyDown);
            // 
            // txtNumeroNota
            // 
            this.txtNumeroNota.Location = new System.Drawing.Point(416, 72);
            this.txtNumeroNota.Name = "txtNumeroNota";
            this.txtNumeroNota.ReadOnly = true;
            this.txtNumeroNota.Size = new System.Drawing.Size(127, 21);
            this.txtNumeroNota.TabIndex = 5;
            this.txtNumeroNota.Visible = false;
            this.txtNumeroNota.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroNota_KeyDown);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Location = new System.Drawing.Point(335, 55);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(67, 14);
            this.ultraLabel5.TabIndex = 16;
            this.ultraLabel5.Text = "Monto Total:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(255, 28);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(98, 14);
            this.ultraLabel4.TabIndex = 14;
            this.ultraLabel4.Text = "Fecha de Emisión:";
            this.ultraLabel4.Visible = false;
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance.BackColor = System.Drawing.Color.White;
            appearance.BackColor2 = System.Drawing.SystemColors.Control;
            appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance.Image = ((object)(resources.GetObject("appearance3.Image")));
            appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCerrar.Appearance = appearance;
            this.cmdCerrar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdCerrar.ImageList = this.ilImagenes;
            this.cmdCerrar.Location = new System.Drawing.Point(464, 469);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(112, 40);
            this.cmdCerrar.TabIndex = 2;
            this.cmdCerrar.Text = "Cerrar (F12)";
            this.cmdCerrar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdCerrar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCancelar.Appearance = appearance2;
            this.cmdCancelar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdCancelar.ImageList = this.ilImagenes;
            this.cmdCancelar.Location = new System.Drawing.Point(346, 469);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(112, 40);
            this.cmdCancelar.TabIndex = 1;
            this.cmdCancelar.Text = "Cancelar (F8)";
            this.cmdCancelar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdCancelar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdRegistrar
            // 
            this.cmdRegistrar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.Image = ((object)(resources.GetObject("appearance5.Image")));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdRegistrar.Appearance = appearance1;
            this.cmdRegistrar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.cmdRegistrar.ImageList = this.ilImagenes;
            this.cmdRegistrar.Location = new System.Drawing.Point(228, 469);
            this.cmdRegistrar.Name = "cmdRegistrar";
            this.cmdRegistrar.Size = new System.Drawing.Size(112, 40);
            this.cmdRegistrar.TabIndex = 0;
            this.cmdRegistrar.Text = "Registrar (F9)";
            this.cmdRegistrar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdRegistrar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdRegistrar.Click += new System.EventHandler(this.cmdRegistrar_Click);
            // 
            // frmIngresoNotasV3
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(584, 513);
            this.Controls.Add(this.cmdCerrar);
            this.Controls.Add(this.cmdCancelar);
            this.Controls.Add(this.cmdRegistrar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmIngresoNotasV3";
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
            ((System.ComponentModel.ISupportInitialize)(this.grdSaldos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoRestante)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionMotivoNota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTipoNota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
		#endregion

		#region Properties

		/// <summary>
		/// Exposes whichever connection the form uses, pooled or supplied.
		/// </summary>
		public PgSqlConnection Connection
		{
			get
			{
				return pscConnection;
			}
		}

		#endregion

		#region Metodos Privados

		private void LlenarComboBox()
		{
			// The city code of the loaded branch is concatenated into the SQL text, so only
			// accounts for that city are listed.
			string cSQL = "select * from public.ft_get_clientescredito_by_codigociudad (" + this.sSucursal.CCiudad.CodigoCiudad.ToString() + " )";

			DataTable       dttCuentas = ((DataSet)this.cbxCuentaCredito.DataSource).Tables["Cuentas"];
			PgSqlCommand    cmdSQL     = new PgSqlCommand(cSQL,this.pscConnection);
			// Clearing first keeps repeated calls from duplicating rows; because it happens before
			// the try, a failed query leaves the list holding only the rows read before the error.
			dttCuentas.Clear();
			try
			{
				PgSqlDataReader dtrDatos = cmdSQL.ExecuteReader();;
				while(dtrDatos.Read())
				{
					DataRow row = dttCuentas.NewRow();
					// The first column is trimmed because this value is what the user selects and
					// what RecuperarRegistro later looks up.
					row["Cuenta"] = dtrDatos.GetString(0).Trim();
					row["Nombre"] = dtrDatos.GetString(1);
					dttCuentas.Rows.Add(row);
				}
				dtrDatos.Close();	
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			
		}

		#endregion

		#region Metodos de la forma

		private void frmIngresoNotas_Load(object sender, System.EventArgs e)
		{
			// Fills the account list before the user can type; Register and Cancel start disabled
			// until an account is picked or an amount is entered.
			LlenarComboBox();
			if (this.sSucursal.NumSucursal == "80")
            {
                this.BackColor = System.Drawing.Color.Yellow;
            }

            this.cmdRegistrar.Enabled = false;
            this.cmdCancelar.Enabled = false;
              }

        private void frmIngresoNotas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Aqui controlo el evento que sucede cuando se presiona una tecla.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmIngresoNotas_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so these shortcuts reach the form first. F9 and F8 respect the
			// buttons' Enabled state, while F12 always closes. Focusing the button before calling
			// its handler makes the control being left run its Leave handler first, for example
			// the account lookup.
			if (e.KeyCode == Keys.F9)  
			{
				if(this.cmdRegistrar.Enabled)
				{				
					this.cmdRegistrar.Focus(); 
					this.cmdRegistrar_Click(sender,e);  
				}
			}
			else if (e.KeyCode == Keys.F8)  
			{
				if(this.cmdCancelar.Enabled)
				{				
					this.cmdCancelar.Focus(); 
					this.cmdCancelar_Click(sender,e);  
				}
			}			
			else if (e.KeyCode == Keys.F12)  
			{	
				this.cmdCerrar.Focus(); 
				this.cmdCerrar_Click(sender,e);  				
			}
		}

		private void cbxCuentaCredito_Leave(object sender, System.EventArgs e)
		{
			// An empty combo text is ignored, so tabbing through without choosing an account does
			// nothing.
			if(this.cbxCuentaCredito.Text != "")
			{
				if(this.ccCuentaCredito.RecuperarRegistro(this.cbxCuentaCredito.Text))
				{
					this.txtCodigoCliente.Text         = this.ccCuentaCredito.CodigoCliente.Trim();
                    this.txtNombre.Text                = this.ccCuentaCredito.Nombre;
                    // Loads the account's pending documents; the Saldo Actual shown below is the
                    // sum of their charges.
                    this.mccSaldos.RecuperarSaldos(this.ccCuentaCredito.CuentaCredito,false);
					this.txtSaldoActual.Value          = this.mccSaldos.CalcularTotalCargos();
					this.grdSaldos.DataSource          = this.mccSaldos.GetTable();
					// The combo is locked so the account cannot change while amounts are being
					// assigned; only cmdCancelar_Click re-enables it.
					this.cbxCuentaCredito.Enabled      = false;
					this.cmdCancelar.Enabled           = true;
                    // The emission date is refreshed to the branch billing date for each newly
                    // selected account.
                    this.txtFechaEmision.Value = this.CapturarFechaNota();
                }
				else
				{
					// On an unknown account the fields keep their previous values and the combo
					// stays enabled for another try.
					MessageBox.Show("Error: La cuenta de crédito ingresada no existe dentro de la base de datos.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
		}

		private void txtMontoTotal_ValueChanged(object sender, System.EventArgs e)
		{
			// Remaining = total minus the credits already assigned in the grid; for example a
			// total of 500 with 200 assigned leaves 300. A total of zero or below disables both
			// Register and Cancel.
			if(this.txtMontoTotal.Value > 0)
			{
				this.txtMontoRestante.Value = this.txtMontoTotal.Value - this.mccSaldos.CalcularTotalCreditos();
				this.cmdRegistrar.Enabled = true;
				this.cmdCancelar.Enabled = true;
			}
			else
			{
				this.cmdRegistrar.Enabled = false;
				this.cmdCancelar.Enabled = false;
			}
		}
			
		private void grdSaldos_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			
		}

		/// <summary>
		/// Aqui controlo el evento que sucede cuando la celda ha sido cambiada
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void grdSaldos_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{	
			Galnelin.Core.MovimientoCliente      MovimientoCliente1 = null;
			// Only edits to the amount column are validated; other columns are read-only or
			// hidden.
			if(e.Cell.Column.Key == "credito")
			{
				bool blnRealizarPase = false;
				
				// Relies on the grid row index matching the item's position in mccSaldos, which is
				// why row deletion is blocked below.
				MovimientoCliente1                  = (Galnelin.Core.MovimientoCliente)this.mccSaldos[e.Cell.Row.Index];

				//Se comprueba que el monto aplicado sea menor o igual que el monto restante para aplicar
				if((decimal)e.Cell.Value <= this.txtMontoRestante.Value + MovimientoCliente1.Credito)
				{
					//Si la ND esta siendo aplicada a una factura continuo con la transacción
					if(MovimientoCliente1.TipoDocumento != "N/D")
					{
						// A credit note may not exceed the document's pending balance (Cargo); a
						// debit note against a non-N/D document is capped only by the remaining
						// total.
						if(this.cbxTipoNota.Text == "Nota Crédito")
						{
							if((decimal)e.Cell.Value <= MovimientoCliente1.Cargo)
							{
								MovimientoCliente1.Credito          = (decimal)e.Cell.Value;
								// Remaining is recomputed from the whole collection, not adjusted
								// by a difference, so it always reflects every row.
								this.txtMontoRestante.Value         = this.txtMontoTotal.Value - this.mccSaldos.CalcularTotalCreditos();
							}
							else
							{
								MessageBox.Show("Error: No puede asignar un monto mayor al saldo pendiente del documento.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
								blnRealizarPase = true;
							}
						}
						else
						{
							MovimientoCliente1.Credito          = (decimal)e.Cell.Value;
							this.txtMontoRestante.Value         = this.txtMontoTotal.Value - this.mccSaldos.CalcularTotalCreditos();
						}
					}
					//Hacer esto exclusivo para Notas de Credito
					else if((decimal)e.Cell.Value == 0)
					{
						MovimientoCliente1.Credito          = 0;
						this.txtMontoRestante.Value         = this.txtMontoTotal.Value - this.mccSaldos.CalcularTotalCreditos();
					}
					else if((decimal)e.Cell.Value > 0)
					{
						// Against an N/D document, a credit note is capped by its balance, while a
						// debit note is rejected and the cell is reset to zero.
						if(this.cbxTipoNota.Text == "Nota Crédito")
						{
							if((decimal)e.Cell.Value <= MovimientoCliente1.Cargo)
							{
								MovimientoCliente1.Credito          = (decimal)e.Cell.Value;
								this.txtMontoRestante.Value         = this.txtMontoTotal.Value - this.mccSaldos.CalcularTotalCreditos();
							}
							else
							{
								MessageBox.Show("Error: No puede asignar un monto mayor al saldo pendiente del documento.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
								blnRealizarPase = true;
							}
						}
						else
						{
							MessageBox.Show("Error: No puede realizar una nota de debito de otra nota de debito.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
							// Resetting to zero re-enters this handler, and that pass sets
							// MovimientoCliente1.Credito to zero.
							e.Cell.Value = (decimal)0;
						}
					}
				}
				else
				{
					MessageBox.Show("Error: No puede asignar un monto mayor al monto restante por asignar.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					blnRealizarPase = true;
				}
				// On rejection the cell is set to the smaller of remaining and Cargo, and that
				// assignment re-enters this handler. Example: remaining 150, Cargo 400, typed 600
				// gives 150, which then passes both checks and is stored on the item.
				if(blnRealizarPase)
				{
					if(this.txtMontoRestante.Value < MovimientoCliente1.Cargo)
					{
						e.Cell.Value = this.txtMontoRestante.Value;
					}
					else
					{
						e.Cell.Value = (decimal)MovimientoCliente1.Cargo;
					}
				}
			}
		}

		private void grdSaldos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+Enter only moves focus to Register (when enabled); it does not click it.
			if ((Control.ModifierKeys & Keys.Control) == Keys.Control) 
			{
				switch (e.KeyCode)
				{
					case Keys.Return:
					{
						if(this.cmdRegistrar.Enabled)
						{
							this.cmdRegistrar.Focus();
						}
						break;
					}
				}					
			}
			else
			{
				if (e.KeyCode == Keys.Return)
				{
					// A plain Enter leaves edit mode, which commits the typed value and triggers
					// grdSaldos_AfterCellUpdate.
					this.grdSaldos.PerformAction(UltraGridAction.ExitEditMode,false, false);
				}
			}
		}

		private void grdSaldos_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			// Deleting rows is refused so the grid rows stay aligned by index with mccSaldos.
			e.Cancel = true;
		}

		private void grdSaldos_BeforeRowCancelUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			// Cancelling a row edit, for example with Escape, is refused, so values already
			// applied to mccSaldos stay in the grid.
			e.Cancel = true;
		}

		private void cmdRegistrar_Click(object sender, System.EventArgs e)
		{
			// Both the account text and the client code filled by the lookup are required, so a
			// typed but unfound account cannot be registered.
			if(this.cbxCuentaCredito.Text.Trim() != "" && this.txtCodigoCliente.Text.Trim() != "")
			{
				try
				{
					if(this.cbxTipoNota.Text == "Nota Crédito")
					{
						NotaCredito     ncNota             = new NotaCredito(this.pscConnection);
                        // The note number comes from the branch sequence and is shown in the
                        // hidden number field; the detail inserts and the report read it back from
                        // there.
                        this.txtNumeroNota.Text             = ncNota.ObtenerNumeroNota(this.sSucursal.NumSucursal);
						// Builds credit movements from the grid amounts with the number and
						// emission date, then the note's concept lines; the date is parsed from
						// the editor's string form.
						ConceptoCollection  ccdConceptos           = this.mccSaldos.CrearCreditos(txtNumeroNota.Text,"N/C",DateTime.Parse(this.txtFechaEmision.Value.ToString())).CrearConceptos("N/C");

						ncNota.AgregarRegistro(this.txtNumeroNota.Text.Trim(),this.sSucursal.NumSucursal,this.ccCuentaCredito,DateTime.Parse(this.txtFechaEmision.Value.ToString()),this.txtMontoTotal.Value,this.txtConcepto.Text,ccdConceptos);
                        // The motive (DataValue 1 to 4 of the option set) is stored on the note
                        // after AgregarRegistro and before the save.
                        ncNota.iTipo = Convert.ToInt32(OpcionMotivoNota.Value);

						MovimientoClienteCollection        mcsDocumentosSaldados = this.mccSaldos.CrearDocumentosSaldados(DateTime.Parse(this.txtFechaEmision.Value.ToString()));
										
						// The transaction starts only after all in-memory objects are built, so a
						// failure while building them never opens it.
						PgSqlTransaction        scTransaccionDatos = this.pscConnection.BeginTransaction();

						if(ncNota.SalvarBaseDatos(scTransaccionDatos))
						{
							if(mcsDocumentosSaldados.SalvarBaseDatos())
							{
                                ArrayList cmcop = new ArrayList();
								Iterator          itrLista = new Iterator(mcsDocumentosSaldados);
								bool              blnGuardarComisiones = true;
								MovimientoCliente MovimientoCliente1 = (MovimientoCliente)itrLista.First();
								// Each settled document's mechanic and vendor commissions, found
								// by document number, get their date set to the client clock and
								// are saved. A failed save clears the flag, but the loop still
								// finishes.
								while(MovimientoCliente1 != null)
								{
									//Actualizar la fecha de comision del mecanico
									ComisionMecanico  cmcMecanico = new ComisionMecanico(ref this.pscConnection);
									if(cmcMecanico.RecuperarRegistro(MovimientoCliente1.NumeroDocumento))
									{
                                        // Mechanic commissions are kept so the user can be offered
                                        // printing after the commit, even though the form is reset
                                        // before that.
                                        cmcop.Add(cmcMecanico);
                                        cmcMecanico.Fecha = System.DateTime.Now;
										cmcMecanico.ModificarRegistro();
										if(!cmcMecanico.SalvarBaseDatos())
										{
											blnGuardarComisiones = false;
										}
									}
									//Actualizar la fecha de comision del vendedor
									ComisionVendedor  cvdVendedor = new ComisionVendedor(ref this.pscConnection);
									if(cvdVendedor.RecuperarRegistro(MovimientoCliente1.NumeroDocumento))
									{
										cvdVendedor.Fecha = System.DateTime.Now;
										cvdVendedor.ModificarRegistro();
										if(!cvdVendedor.SalvarBaseDatos())
										{
											blnGuardarComisiones = false;
										}
									}
									MovimientoCliente1 = (MovimientoCliente)itrLista.Next();
								}
								//Guardar los datos de cada documento a la que se maneja a la nota credito a netro del detalle de la misma para realizar mas tarde la retención del impuesto sobre la venta

								if(!this.GuardarNotaCreditoDetalle())
								{
									blnGuardarComisiones = false;
								}
								if(blnGuardarComisiones)
								{
									// The database transaction is committed first; the
									// object-level Commit calls follow to settle each object's own
									// state.
									scTransaccionDatos.Commit();
									ncNota.Commit();
									ncNota.Concepto.Commit();
									mcsDocumentosSaldados.Commit();
									MessageBox.Show("Se ha creado la nota de Crédito No." + ncNota.NumeroNotaCredito,"GALNELIN",MessageBoxButtons.OK,MessageBoxIcon.Information);
									try
									{
										// A report failure only shows a message; the note is
										// already committed and stays saved.
										frmReporteador frm = new frmReporteador(new rptNotaDebitoCredito(this.txtNumeroNota.Text.Trim(),this.sSucursal.NumSucursal,"",this.pscConnection,2));
										frm.MdiParent          = this.MdiParent;  
										frm.Show(); 
									}
									catch(Exception error)
									{
										MessageBox.Show(error.Message + error.Source + error.StackTrace);
									}
                                    // The form is reset before the commission prompts, which still
                                    // work because they read from cmcop.
                                    this.cmdCancelar_Click(sender,e);
                                    for (int i=0;i<cmcop.Count;i++)
                                    {   
                                        if(MessageBox.Show("Se ha creado el Comprobante de Comisión No. " + ((ComisionMecanico)cmcop[i]).NumeroDocumento + ".\n\n¿Desea imprimirla ahora?", "Ingreso de Notas",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            // The print report is keyed by the commission's
                                            // invoice number, while the prompt shows its document
                                            // number.
                                            rptComisionMecanico rptComisionMecan            = new rptComisionMecanico(this.pscConnection,((ComisionMecanico)cmcop[i]).NumeroFactura,this.sSucursal.NumSucursal);
                                            rptComisionMecan.Run();
                                            GrapeCity.ActiveReports.PrintExtension.Print(rptComisionMecan.Document,false,false);
                                        }
                                    }
								}
								else
								{
									// Each rollback path undoes both the database transaction and
									// the in-memory state of every object saved so far.
									scTransaccionDatos.Rollback();
									ncNota.Rollback();
									ncNota.Concepto.Rollback();
									mcsDocumentosSaldados.Rollback();
									MessageBox.Show("Error: No se pudo registrar los datos de las comisiones.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}
							else
							{
								scTransaccionDatos.Rollback();
								ncNota.Rollback();
								ncNota.Concepto.Rollback();
								mcsDocumentosSaldados.Rollback();
								MessageBox.Show("Error: No se pudo registrar los datos en los movimientos del cliente.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}
						else
						{
							scTransaccionDatos.Rollback();
							ncNota.Rollback();
							ncNota.Concepto.Rollback();
							MessageBox.Show("Error: No se pudo registrar los datos de la nota de crédito.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}


					}
					else
					{
						// The debit path builds charges instead of credits and skips settled
						// documents and commissions; the concept text reaches the database only
						// through the credit detail, not here.
						NotaDebito ndcNota              = new NotaDebito(this.pscConnection);
                        this.txtNumeroNota.Text         = ndcNota.ObtenerNumeroNota(this.sSucursal.NumSucursal);
						ConceptoCollection  ccdConceptos           = this.mccSaldos.CrearCargos(txtNumeroNota.Text,"N/D",DateTime.Parse(this.txtFechaEmision.Value.ToString())).CrearConceptos("N/D");
						ndcNota.AgregarRegistro(this.txtNumeroNota.Text.Trim(),this.sSucursal.NumSucursal,this.ccCuentaCredito,DateTime.Parse(this.txtFechaEmision.Value.ToString()),this.txtMontoTotal.Value,ccdConceptos);
											

						PgSqlTransaction scTransaccionDatos = this.pscConnection.BeginTransaction();

						if(ndcNota.SalvarBaseDatos(scTransaccionDatos))
						{

							//Guardar los datos de cada documento a la que se maneja a la nota debito a netro del detalle de la misma para realizar mas tarde la retención del impuesto sobre la venta
							
							if(this.GuardarNotaDebitoDetalle())
							{
								scTransaccionDatos.Commit();
								ndcNota.Commit();
								ndcNota.Concepto.Commit();
								MessageBox.Show("Se ha creado la nota de Debito No." + ndcNota.NumeroNotaDebito,"GALNELIN",MessageBoxButtons.OK,MessageBoxIcon.Information);
								try
								{
									frmReporteador frm = new frmReporteador(new rptNotaDebitoCredito(this.txtNumeroNota.Text.Trim(),this.sSucursal.NumSucursal,"",this.pscConnection,1));
									frm.MdiParent          = this.MdiParent;  
									frm.Show(); 
								}
								catch(Exception error)
								{
									MessageBox.Show(error.Message + error.Source + error.StackTrace);
								}
                                this.cmdCancelar_Click(sender,e);
							}
							else
							{
								scTransaccionDatos.Rollback();
								ndcNota.Rollback();
								ndcNota.Concepto.Rollback();
								MessageBox.Show("Error: No se pudo registrar los datos de la nota de débito.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
							}
						}
						else
						{
							scTransaccionDatos.Rollback();
							ndcNota.Rollback();
							ndcNota.Concepto.Rollback();
							MessageBox.Show("Error: No se pudo registrar los datos de la nota de débito.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}

				}
				catch(Exception error)
				{
					// Any exception rolls back through the connection itself, since the
					// transaction variables belong to the inner blocks.
					this.pscConnection.Rollback();
					MessageBox.Show(error.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Error: Falta ingresar algunos datos.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
		}








		private bool GuardarNotaCreditoDetalle()
		{
			// One stored-procedure call per grid row with a non-zero amount, all parameterized and
			// run on the shared connection inside the caller's open transaction.
			string cSQL     = "SELECT * "+
				            	"FROM public.sp_insert_nc_detalle( :numeronotacredito, :sucursal, :cuentacredito, :fechaemision, :monto,:concepto, :tipofacturacion, :numerodocumentoref)";
			try
			{
				foreach(UltraGridRow rowbase in grdSaldos.Rows)
				{
					if(System.Convert.ToDecimal(rowbase.Cells["credito"].Value) != 0)
					{
						PgSqlCommand cmdSQL     = new PgSqlCommand(cSQL,this.pscConnection);
						cmdSQL.Parameters.Add("numeronotacredito", PgSqlType.VarChar).Value    = this.txtNumeroNota.Text.Trim();
						cmdSQL.Parameters.Add("sucursal",          PgSqlType.Char).Value       = this.sSucursal.NumSucursal;
						cmdSQL.Parameters.Add("cuentacredito",     PgSqlType.Char).Value       = this.cbxCuentaCredito.Text.Trim();
						// The detail date is the client's current date, not the note's emission
						// date.
						cmdSQL.Parameters.Add("fechaemision",      PgSqlType.Timestamp).Value  = System.DateTime.Now.Date;
						cmdSQL.Parameters.Add("monto",             PgSqlType.Numeric).Value    = rowbase.Cells["credito"].Value;
						cmdSQL.Parameters.Add("concepto",          PgSqlType.VarChar).Value    = this.txtConcepto.Text.Trim();
						// The billing-type parameter is always sent as NULL.
						cmdSQL.Parameters.Add("tipofacturacion",   PgSqlType.Int).Value        = System.DBNull.Value;
						cmdSQL.Parameters.Add("numerodocumentoref",PgSqlType.VarChar).Value    = rowbase.Cells["numerodocumento"].Value;
						cmdSQL.ExecuteScalar();
					}
				}	
				return true;
			}
			catch(Exception error)
			{
				// On any failure the details are shown and false is returned; rows already
				// inserted are left for the caller's rollback.
				MessageBox.Show(error.Message + error.Source + error.StackTrace);
				return false;
			}
		}

		private bool GuardarNotaDebitoDetalle()
		{
			// Same per-row insert as the credit detail, but without concept or billing type.
			string cSQL     = "SELECT * "+
				"FROM public.sp_insert_nd_detalle( :numeronotadebito, :sucursal, :cuentacredito, :fechaemision, :monto,:numerodocumentoref)";
			try
			{
				foreach(UltraGridRow rowbase in grdSaldos.Rows)
				{
					if(System.Convert.ToDecimal(rowbase.Cells["credito"].Value) != 0)
					{
						PgSqlCommand cmdSQL     = new PgSqlCommand(cSQL,this.pscConnection);
						cmdSQL.Parameters.Add("numeronotadebito",  PgSqlType.VarChar).Value    = this.txtNumeroNota.Text.Trim();
						cmdSQL.Parameters.Add("sucursal",          PgSqlType.Char).Value       = this.sSucursal.NumSucursal;
						cmdSQL.Parameters.Add("cuentacredito",     PgSqlType.Char).Value       = this.cbxCuentaCredito.Text.Trim();
						cmdSQL.Parameters.Add("fechaemision",      PgSqlType.Timestamp).Value  = System.DateTime.Now.Date;
						cmdSQL.Parameters.Add("monto",             PgSqlType.Numeric).Value    = rowbase.Cells["credito"].Value;
						cmdSQL.Parameters.Add("numerodocumentoref",PgSqlType.VarChar).Value    = rowbase.Cells["numerodocumento"].Value;
						cmdSQL.ExecuteScalar();
					}
				}	
				return true;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message + error.Source + error.StackTrace);
				return false;
			}
		}




		
		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			// Restores every field to its initial state. Setting the total to zero fires
			// txtMontoTotal_ValueChanged, which disables the buttons, and the explicit lines below
			// do the same.
			this.cbxCuentaCredito.Value      = "";
			this.txtCodigoCliente.Text       = "";
			this.txtNombre.Text              = "";
			this.txtSaldoActual.Value        = 0;
			this.cbxTipoNota.Value           = "Nota Crédito";	
			this.OpcionMotivoNota.Value      = 1;	
			this.txtNumeroNota.Text          = "";
			// Resets to Tools.Now; the branch billing date is applied again when the next account
			// is selected.
			this.txtFechaEmision.Value       = Galnelin.Core.Tools.Now(this.pscConnection);
			this.txtMontoTotal.Value         = 0;
			this.txtMontoRestante.Value      = 0;
			this.txtConcepto.Text            = "";	
			// New account and collection objects replace the old ones, and the grid is rebound so
			// no assignments carry over to the next note.
			this.ccCuentaCredito             = new ClienteCredito(pscConnection);
			this.mccSaldos                   = new MovimientoClienteCollection(pscConnection);
			this.grdSaldos.DataSource        = this.mccSaldos.GetTable();
			this.cbxTipoNota.Enabled         = true;
			this.txtMontoTotal.Enabled       = true;
			this.cmdRegistrar.Enabled        = false;
			this.cmdCancelar.Enabled         = false;
			this.cbxCuentaCredito.Enabled    = true;	
			this.cbxCuentaCredito.Focus();
		}

		private void cmdCerrar_Click(object sender, System.EventArgs e)
		{
            // Closing runs Dispose, which returns a pooled connection.
            this.Close();
		}

		private void cbxCuentaCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter moves on to the note type; F2 opens the account search, and the chosen code is
			// looked up only when the combo later loses focus.
			if (e.KeyCode == Keys.Enter)
			{
				this.cbxTipoNota.Focus();
			}
			else if(e.KeyCode == Keys.F2)
			{
				Galnelin.Reportes.frmConsultaCuentasCredito frmConsultaCuentasCredito1;
				frmConsultaCuentasCredito1    = new Galnelin.Reportes.frmConsultaCuentasCredito(this.pscConnection);
				if(frmConsultaCuentasCredito1.ShowDialog() == DialogResult.OK)
				{
					this.cbxCuentaCredito.Value = frmConsultaCuentasCredito1.CodigoSeleccionado;
				}
			}
		}

		private void cbxTipoNota_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Enter skips to the amount for a debit note and otherwise goes to the read-only
				// note number field.
				if(this.cbxTipoNota.Value != (object)"Nota Débito")
				{
					this.txtNumeroNota.Focus();
				}
				else
				{
					this.txtMontoTotal.Focus();
				}
			}
		}

		private void txtNumeroNota_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.txtFechaEmision.Focus();
			}
		}

		private void txtFechaEmision_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.txtMontoTotal.Focus();
			}
		}

		private void txtMontoTotal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Enter with a positive total locks type and total so the grid amounts keep
				// referring to the same note; with zero, focus stays put.
				if(this.txtMontoTotal.Value > 0)
				{
					this.cbxTipoNota.Enabled = false;
					this.txtMontoTotal.Enabled = false;
					this.txtConcepto.Focus();
				}
			}
		}

		private void txtConcepto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.cmdRegistrar.Focus();
			}
		}

		private void txtFechaEmision_Enter(object sender, System.EventArgs e)
		{
			// Selects the whole date so typing replaces it.
			this.txtFechaEmision.SelectAll();
		}

		private void txtFechaEmision_Validated(object sender, System.EventArgs e)
		{
			
		}

        private void cbxTipoNota_ValueChanged(object sender, EventArgs e)
        {
            // The motive picker is shown only for credit notes; the prompt-payment column stays
            // hidden either way.
            if(this.cbxTipoNota.Text=="Nota Crédito")
            {
                this.lblMotivoNota.Visible = true;
                this.OpcionMotivoNota.Visible = true;
                this.grdSaldos.DisplayLayout.Bands[0].Columns["aplicar_descuento_pronto_pago"].Hidden = true;
            }
            else
            {
                this.lblMotivoNota.Visible = false;
                this.OpcionMotivoNota.Visible = false;
                this.grdSaldos.DisplayLayout.Bands[0].Columns["aplicar_descuento_pronto_pago"].Hidden = true;
            }
        }



        private void cbxTipoNota_Leave(object sender, EventArgs e)
        {
            // Runs on every exit from the combo while a credit note is selected; OK copies the
            // chosen motive, and Cancel keeps the current one.
            if (this.cbxTipoNota.Text == "Nota Crédito")
            {
                Galnelin.CuentasxCobrar.frmDlgSeleccionaTipoNotaCredito f = new Galnelin.CuentasxCobrar.frmDlgSeleccionaTipoNotaCredito() ;
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    this.OpcionMotivoNota.Value = f.OpcionMotivoNota.Value;

                }
            }
        }
                       


        #region SABANA

        private void grdSaldos_ClickCellButton(object sender, CellEventArgs e)
        {
            // Only the prompt-payment button column reacts; for a debit note a warning is shown,
            // and for a credit note nothing happens here.
            if (e.Cell.Column.Key == "aplicar_descuento_pronto_pago")
            {
                if (!(this.cbxTipoNota.Text == "Nota Crédito"))
                {
                    global::Core.Clases.CajaDialogo.CajaDialogo.Warning("Esta opción no es válida para Notas de Debito.");
                }
            }

 
        }




        #endregion

      

        private void OpcionMotivoNota_ValueChanged(object sender, EventArgs e)
        {

            // Every branch keeps the prompt-payment column hidden, whatever the type or motive.
            if (this.cbxTipoNota.Text == "Nota Crédito")
            {

                if (this.OpcionMotivoNota.Text.ToString() == "Pronto Pago")
                {
                    this.grdSaldos.DisplayLayout.Bands[0].Columns["aplicar_descuento_pronto_pago"].Hidden = true;
                }
                else
                {
                    this.grdSaldos.DisplayLayout.Bands[0].Columns["aplicar_descuento_pronto_pago"].Hidden = true;
                }
            }
            else
            {
                this.grdSaldos.DisplayLayout.Bands[0].Columns["aplicar_descuento_pronto_pago"].Hidden = true;
            }

        }

         
	}

	#endregion

}
