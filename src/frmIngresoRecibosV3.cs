/*
 * Records payment receipts of four kinds, chosen in OpcionRecibo: customer credit accounts,
 * employee deductions, other concepts and returned cheques. For a customer account, leaving the
 * account combo loads its pending documents into a MovimientoClienteCollection shown in grdSaldos.
 * For an employee, leaving the employee combo fills the dt table behind grDetallePendientes. Typed
 * payments are checked against the receipt total and each document's balance, and txtMontoRestante
 * tracks what is still unassigned. Registrar (or F9) saves inside one transaction on the
 * connection passed in, offers to print, and clears the form through cmdCancelar_Click. Changing
 * the receipt type first clears the form through LimpiarPantalla.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using Galnelin.Core;

namespace Galnelin.CuentasXCobrar
{
	public class frmIngresoRecibosV3 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private System.Windows.Forms.GroupBox groupBox3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel ultraLabel7;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private System.Windows.Forms.ImageList ilImagenes;
		private Infragistics.Win.UltraWinGrid.UltraCombo cbxCuentaCredito;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNombre;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtSaldoActual;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtNumeroRecibo;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtMontoTotal;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor txtMontoRestante;
		private Infragistics.Win.Misc.UltraButton cmdRegistrar;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.Misc.UltraButton cmdCerrar;
		private Infragistics.Win.UltraWinGrid.UltraGrid grdSaldos;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtCodigoCliente;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtFechaEmision;
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// User name passed in by the caller. It is only used when an employee, other-concept or
		/// cheque receipt is given a future date and someone has to authorize it in
		/// txtFechaEmision_Validated.
		/// </summary>
		private string sUsuario;
		/// <summary>
		/// The constructor sets this to false. With false, Dispose leaves the connection that was
		/// passed in to its owner. With true, Dispose hands it back to cpPool and clears the
		/// reference.
		/// </summary>
		private bool usandoPool;
		private Infragistics.Win.Misc.UltraLabel ultraLabel9;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbEmisorRecibo;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkReciboManual;
		private System.Windows.Forms.Panel PSuperios;
		private System.Windows.Forms.Panel pInferior;
		private System.Windows.Forms.Panel PCentral;
		private Infragistics.Win.Misc.UltraLabel ultraLabel10;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtNumeroReciboProvisional;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkReciboProvisional;
		private Infragistics.Win.Misc.UltraLabel lblCliente;
		private Infragistics.Win.Misc.UltraLabel lblCuentaCredito;
		private Infragistics.Win.UltraWinGrid.UltraCombo cmbCodigoEmpleado;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet OpcionRecibo;
		private Infragistics.Win.Misc.UltraLabel ultraLabel11;
		private Infragistics.Win.Misc.UltraLabel lblEmpleado;
		private Infragistics.Win.Misc.UltraLabel lblBuscar;
		private GrapeCity.ActiveReports.Export.Xml.Section.TextExport textExport1;
		/// <summary>
		/// Table behind the employee deductions grid. CargarDeduccionesPendientes fills it with
		/// iddeduccion, fechaotorgado, tipodeduccion, saldo and abono, which match the column keys
		/// of that grid's band. Cancel and LimpiarPantalla empty it.
		/// </summary>
		private System.Data.DataTable dt = new DataTable("dt2");
		private Infragistics.Win.UltraWinGrid.UltraGrid grDetallePendientes;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtConcepto;
		private System.Windows.Forms.GroupBox Agrupacion4;
		/// <summary>
		/// Pool used by Dispose only while usandoPool is true.
		/// </summary>
		private ConnectionPool cpPool;
		/// <summary>
		/// Customer credit account loaded when focus leaves cbxCuentaCredito. Each reset replaces
		/// it with a fresh instance, so no earlier account's data carries over.
		/// </summary>
		private ClienteCredito ccCuentaCredito;
		/// <summary>
		/// Pending movements of the loaded account. grdSaldos is bound to its GetTable().
		/// grdSaldos_AfterCellUpdate reaches a movement by the grid row index, so row order in the
		/// grid has to match the order in this collection.
		/// </summary>
		private MovimientoClienteCollection mccSaldos;
		/// <summary>
		/// Every command, data adapter and transaction on this form runs on this one connection.
		/// </summary>
		private Devart.Data.PostgreSql.PgSqlConnection pscConnection;
		/// <summary>
		/// Branch loaded in the constructor. Its NumSucursal is the branch parameter for cashier,
		/// employee, deduction, receipt number and detail queries.
		/// </summary>
		private Sucursal sSucursal;
		/// <summary>
		/// Window size right after the designer layout. Customer and employee receipts restore it;
		/// the other two types shrink the window to hide the documents area.
		/// </summary>
		private System.Drawing.Size szTamanio_Inicial_Pantalla;

		/// <summary>
		/// The order of the body matters. The branch must be loaded before CargarCajeros and
		/// CapturarFechaRecibo, because both use NumSucursal. The account combo needs its table
		/// before LlenarComboBox adds rows to it in Load.
		/// </summary>
		public frmIngresoRecibosV3(Devart.Data.PostgreSql.PgSqlConnection pConnection, string psSucursal, string psUsuario)
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			pscConnection = pConnection;
			usandoPool = false;

			// Branch record that every later query depends on. It is loaded once here and is not
			// reloaded while the form is open.
			sSucursal = new Sucursal(pscConnection);
			sSucursal.RecuperarRegistro(psSucursal);


			ccCuentaCredito = new ClienteCredito(pscConnection);
			mccSaldos = new MovimientoClienteCollection(pscConnection);

			//// Llenamos el DataSource con la estructura
			cbxCuentaCredito.DataSource = new DataSet("DatosCuentas");
			// Empty table of account code and name. LlenarComboBox fills it when the form loads;
			// DataMember points the combo at it.
			DataTable dtCuentas = ((DataSet)cbxCuentaCredito.DataSource).Tables.Add("Cuentas");
			dtCuentas.Columns.Add("Cuenta", typeof(string));
			dtCuentas.Columns.Add("Nombre", typeof(string));

			cbxCuentaCredito.DataMember = "Cuentas";

			// Cashiers of this branch for the Emisor combo.
			CargarCajeros();


			//// Asignamos el DataSource a la grilla.

			grdSaldos.DataSource = mccSaldos.GetTable();

			// The employee grid binds to the shared dt table, so clearing or refilling dt updates
			// the grid directly.
			grDetallePendientes.DataSource = dt;
			
			// The first value is the server time. It is overwritten a few lines below with the
			// branch billing date.
			txtFechaEmision.Value = Galnelin.Core.Tools.Now(pscConnection);
			sUsuario = psUsuario;

			LlenarEmpleados();

			szTamanio_Inicial_Pantalla = this.Size;
			txtFechaEmision.Enabled = false;
			// Customer receipts, the type selected at start, use the branch billing date and keep
			// the date field disabled. OpcionRecibo_ValueChanged applies the same rule when type 1
			// is chosen again.
			txtFechaEmision.Value = CapturarFechaRecibo();
		}

		
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
	
		protected override void Dispose( bool disposing )
		{
			// Only a pooled connection is released here. Otherwise the connection stays open for
			// whoever created the form.
			if (usandoPool)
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

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIngresoRecibosV3));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("iddeduccion", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaotorgado", 1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodeduccion", 2);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldo", 3);
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("abono", 4);
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("iddeduccion", 0);
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocajero", 0);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecajero", 1);
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtCodigoCliente = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.cmbCodigoEmpleado = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.lblEmpleado = new Infragistics.Win.Misc.UltraLabel();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.OpcionRecibo = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.txtSaldoActual = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.lblCliente = new Infragistics.Win.Misc.UltraLabel();
			this.cbxCuentaCredito = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.txtNombre = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.lblCuentaCredito = new Infragistics.Win.Misc.UltraLabel();
			this.lblBuscar = new Infragistics.Win.Misc.UltraLabel();
			this.Agrupacion4 = new System.Windows.Forms.GroupBox();
			this.grDetallePendientes = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.grdSaldos = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtConcepto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.txtFechaEmision = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.chkReciboProvisional = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.txtNumeroReciboProvisional = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.txtMontoRestante = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.txtMontoTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.txtNumeroRecibo = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.chkReciboManual = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.cmbEmisorRecibo = new Infragistics.Win.UltraWinGrid.UltraCombo();
			this.cmdRegistrar = new Infragistics.Win.Misc.UltraButton();
			this.ilImagenes = new System.Windows.Forms.ImageList(this.components);
			this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
			this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
			this.PSuperios = new System.Windows.Forms.Panel();
			this.pInferior = new System.Windows.Forms.Panel();
			this.PCentral = new System.Windows.Forms.Panel();
			this.textExport1 = new GrapeCity.ActiveReports.Export.Xml.Section.TextExport();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbCodigoEmpleado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OpcionRecibo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxCuentaCredito)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
			this.Agrupacion4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grDetallePendientes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSaldos)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkReciboProvisional)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroReciboProvisional)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoRestante)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkReciboManual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbEmisorRecibo)).BeginInit();
			this.PSuperios.SuspendLayout();
			this.pInferior.SuspendLayout();
			this.PCentral.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtCodigoCliente);
			this.groupBox1.Controls.Add(this.cmbCodigoEmpleado);
			this.groupBox1.Controls.Add(this.lblEmpleado);
			this.groupBox1.Controls.Add(this.ultraPictureBox1);
			this.groupBox1.Controls.Add(this.ultraLabel11);
			this.groupBox1.Controls.Add(this.OpcionRecibo);
			this.groupBox1.Controls.Add(this.txtSaldoActual);
			this.groupBox1.Controls.Add(this.lblCliente);
			this.groupBox1.Controls.Add(this.cbxCuentaCredito);
			this.groupBox1.Controls.Add(this.txtNombre);
			this.groupBox1.Controls.Add(this.ultraLabel6);
			this.groupBox1.Controls.Add(this.ultraLabel2);
			this.groupBox1.Controls.Add(this.lblCuentaCredito);
			this.groupBox1.Controls.Add(this.lblBuscar);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(540, 128);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Datos del Cliente";
			// 
			// txtCodigoCliente
			// 
			this.txtCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtCodigoCliente.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.txtCodigoCliente.Enabled = false;
			this.txtCodigoCliente.Location = new System.Drawing.Point(320, 48);
			this.txtCodigoCliente.Name = "txtCodigoCliente";
			this.txtCodigoCliente.Size = new System.Drawing.Size(104, 21);
			this.txtCodigoCliente.TabIndex = 1;
			// 
			// cmbCodigoEmpleado
			// 
			this.cmbCodigoEmpleado.CheckedListSettings.CheckStateMember = "";
			this.cmbCodigoEmpleado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.cmbCodigoEmpleado.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmbCodigoEmpleado.Location = new System.Drawing.Point(112, 48);
			this.cmbCodigoEmpleado.Name = "cmbCodigoEmpleado";
			this.cmbCodigoEmpleado.PreferredDropDownSize = new System.Drawing.Size(0, 0);
			this.cmbCodigoEmpleado.Size = new System.Drawing.Size(104, 23);
			this.cmbCodigoEmpleado.TabIndex = 32;
			this.cmbCodigoEmpleado.Visible = false;
			this.cmbCodigoEmpleado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCodigoEmpleado_KeyDown);
			this.cmbCodigoEmpleado.Leave += new System.EventHandler(this.cmbCodigoEmpleado_Leave);
			// 
			// lblEmpleado
			// 
			appearance.TextHAlignAsString = "Right";
			this.lblEmpleado.Appearance = appearance;
			this.lblEmpleado.Location = new System.Drawing.Point(-7, 52);
			this.lblEmpleado.Name = "lblEmpleado";
			this.lblEmpleado.Size = new System.Drawing.Size(113, 14);
			this.lblEmpleado.TabIndex = 34;
			this.lblEmpleado.Text = "Codigo de Empleado:";
			this.lblEmpleado.Visible = false;
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
			this.ultraPictureBox1.Location = new System.Drawing.Point(432, 40);
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.Size = new System.Drawing.Size(96, 48);
			this.ultraPictureBox1.TabIndex = 31;
			// 
			// ultraLabel11
			// 
			appearance2.TextHAlignAsString = "Right";
			this.ultraLabel11.Appearance = appearance2;
			this.ultraLabel11.Location = new System.Drawing.Point(23, 24);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(83, 14);
			this.ultraLabel11.TabIndex = 36;
			this.ultraLabel11.Text = "Tipo de Recibo:";
			this.ultraLabel11.TextChanged += new System.EventHandler(this.OpcionRecibo_TextChanged);
			// 
			// OpcionRecibo
			// 
			this.OpcionRecibo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.OpcionRecibo.CheckedIndex = 0;
			valueListItem1.DataValue = ((short)(1));
			valueListItem1.DisplayText = "Cuentas x Cobrar Clientes";
			valueListItem6.DataValue = ((short)(2));
			valueListItem6.DisplayText = "Cuentas x Cobrar Empleados";
			valueListItem7.DataValue = ((short)(3));
			valueListItem7.DisplayText = "Otros Conceptos";
			valueListItem8.DataValue = ((short)(4));
			valueListItem8.DisplayText = "Cheques Devueltos";
			this.OpcionRecibo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																					  valueListItem1,
																					  valueListItem6,
																					  valueListItem7,
																					  valueListItem8});
			this.OpcionRecibo.Location = new System.Drawing.Point(112, 8);
			this.OpcionRecibo.Name = "OpcionRecibo";
			this.OpcionRecibo.Size = new System.Drawing.Size(416, 32);
			this.OpcionRecibo.TabIndex = 35;
			this.OpcionRecibo.Text = "Cuentas x Cobrar Clientes";
			this.OpcionRecibo.ValueChanged += new System.EventHandler(this.OpcionRecibo_ValueChanged);
			this.OpcionRecibo.TextChanged += new System.EventHandler(this.OpcionRecibo_TextChanged);
			// 
			// txtSaldoActual
			// 
			this.txtSaldoActual.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtSaldoActual.Enabled = false;
			this.txtSaldoActual.Location = new System.Drawing.Point(112, 96);
			this.txtSaldoActual.Name = "txtSaldoActual";
			this.txtSaldoActual.Size = new System.Drawing.Size(104, 22);
			this.txtSaldoActual.TabIndex = 3;
			// 
			// lblCliente
			// 
			this.lblCliente.Location = new System.Drawing.Point(232, 52);
			this.lblCliente.Name = "lblCliente";
			this.lblCliente.Size = new System.Drawing.Size(82, 14);
			this.lblCliente.TabIndex = 23;
			this.lblCliente.Text = "Código Cliente:";
			// 
			// cbxCuentaCredito
			// 
			this.cbxCuentaCredito.CheckedListSettings.CheckStateMember = "";
			this.cbxCuentaCredito.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.cbxCuentaCredito.Location = new System.Drawing.Point(112, 48);
			this.cbxCuentaCredito.Name = "cbxCuentaCredito";
			this.cbxCuentaCredito.PreferredDropDownSize = new System.Drawing.Size(0, 0);
			this.cbxCuentaCredito.Size = new System.Drawing.Size(104, 23);
			this.cbxCuentaCredito.TabIndex = 0;
			this.cbxCuentaCredito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCuentaCredito_KeyDown);
			this.cbxCuentaCredito.Leave += new System.EventHandler(this.cbxCuentaCredito_Leave);
			this.cbxCuentaCredito.TextChanged += new System.EventHandler(this.cbxCuentaCredito_TextChanged);
			// 
			// txtNombre
			// 
			this.txtNombre.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtNombre.Enabled = false;
			this.txtNombre.Location = new System.Drawing.Point(112, 72);
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(312, 22);
			this.txtNombre.TabIndex = 2;
			this.txtNombre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombre_KeyDown);
			// 
			// ultraLabel6
			// 
			appearance19.TextHAlignAsString = "Right";
			this.ultraLabel6.Appearance = appearance19;
			this.ultraLabel6.Location = new System.Drawing.Point(35, 100);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(71, 14);
			this.ultraLabel6.TabIndex = 20;
			this.ultraLabel6.Text = "Saldo Actual:";
			// 
			// ultraLabel2
			// 
			appearance21.TextHAlignAsString = "Right";
			this.ultraLabel2.Appearance = appearance21;
			this.ultraLabel2.Location = new System.Drawing.Point(57, 76);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(48, 14);
			this.ultraLabel2.TabIndex = 10;
			this.ultraLabel2.Text = "Nombre:";
			// 
			// lblCuentaCredito
			// 
			appearance22.TextHAlignAsString = "Right";
			this.lblCuentaCredito.Appearance = appearance22;
			this.lblCuentaCredito.Location = new System.Drawing.Point(23, 52);
			this.lblCuentaCredito.Name = "lblCuentaCredito";
			this.lblCuentaCredito.Size = new System.Drawing.Size(83, 14);
			this.lblCuentaCredito.TabIndex = 8;
			this.lblCuentaCredito.Text = "Cuenta Crédito:";
			// 
			// lblBuscar
			// 
			appearance23.ForeColor = System.Drawing.Color.Red;
			appearance23.TextHAlignAsString = "Right";
			this.lblBuscar.Appearance = appearance23;
			this.lblBuscar.Location = new System.Drawing.Point(220, 52);
			this.lblBuscar.Name = "lblBuscar";
			this.lblBuscar.Size = new System.Drawing.Size(135, 14);
			this.lblBuscar.TabIndex = 37;
			this.lblBuscar.Text = "F2 para Buscar Empleado";
			this.lblBuscar.Visible = false;
			// 
			// Agrupacion4
			// 
			this.Agrupacion4.Controls.Add(this.grDetallePendientes);
			this.Agrupacion4.Controls.Add(this.grdSaldos);
			this.Agrupacion4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Agrupacion4.ForeColor = System.Drawing.Color.Black;
			this.Agrupacion4.Location = new System.Drawing.Point(0, 0);
			this.Agrupacion4.Name = "Agrupacion4";
			this.Agrupacion4.Size = new System.Drawing.Size(540, 231);
			this.Agrupacion4.TabIndex = 3;
			this.Agrupacion4.TabStop = false;
			this.Agrupacion4.Text = "Documentos que Cancela";
			// 
			// grDetallePendientes
			// 
			this.grDetallePendientes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			appearance28.TextHAlignAsString = "Right";
			ultraGridColumn5.CellAppearance = appearance28;
			ultraGridColumn5.DataType = typeof(decimal);
			ultraGridColumn5.DefaultCellValue = new decimal(new int[] {
																		  0,
																		  0,
																		  0,
																		  0});
			ultraGridColumn5.Format = "#,##0.00";
			ultraGridColumn5.Header.Caption = "Abono";
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.Width = 130;
			ultraGridColumn1.DataType = typeof(int);
			ultraGridColumn1.DefaultCellValue = 0;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.Width = 65;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn2.DataType = typeof(System.DateTime);
			ultraGridColumn2.DefaultCellValue = new System.DateTime(((long)(0)));
			ultraGridColumn2.Header.Caption = "Fecha de Otorgado";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 174;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn3.DataType = typeof(int);
			ultraGridColumn3.DefaultCellValue = 0;
			ultraGridColumn3.Header.Caption = "Tipo de Deduccion";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 179;
			appearance24.TextHAlignAsString = "Right";
			ultraGridColumn4.CellAppearance = appearance24;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn4.DataType = typeof(decimal);
			ultraGridColumn4.DefaultCellValue = new decimal(new int[] {
																		  0,
																		  0,
																		  0,
																		  0});
			ultraGridColumn4.Format = "#,##0.00";
			ultraGridColumn4.Header.Caption = "Saldo";
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Width = 160;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3,
															 ultraGridColumn4,
															 ultraGridColumn5});
			this.grDetallePendientes.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.grDetallePendientes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grDetallePendientes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grDetallePendientes.Location = new System.Drawing.Point(3, 17);
			this.grDetallePendientes.Name = "grDetallePendientes";
			this.grDetallePendientes.Size = new System.Drawing.Size(534, 211);
			this.grDetallePendientes.TabIndex = 9;
			this.grDetallePendientes.Text = "Detalle de Deducciones Pendientes de Cancelar";
			this.grDetallePendientes.Visible = false;
			this.grDetallePendientes.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDetallePendientes_AfterCellUpdate);
			this.grDetallePendientes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grDetallePendientes_KeyDown);
			this.grDetallePendientes.AfterCellActivate += new System.EventHandler(this.grDetallePendientes_AfterCellActivate);
			// 
			// grdSaldos
			// 
			this.grdSaldos.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn6.Header.VisiblePosition = 0;
			ultraGridColumn6.Hidden = true;
			ultraGridBand2.Columns.AddRange(new object[] {
															 ultraGridColumn6});
			this.grdSaldos.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.grdSaldos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdSaldos.Location = new System.Drawing.Point(3, 17);
			this.grdSaldos.Name = "grdSaldos";
			this.grdSaldos.Size = new System.Drawing.Size(534, 211);
			this.grdSaldos.TabIndex = 8;
			this.grdSaldos.Text = "Documentos Pendientes";
			this.grdSaldos.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdSaldos_AfterCellUpdate);
			this.grdSaldos.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdSaldos_BeforeRowsDeleted);
			this.grdSaldos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdSaldos_KeyDown);
			this.grdSaldos.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdSaldos_InitializeLayout);
			this.grdSaldos.BeforeRowCancelUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdSaldos_BeforeRowCancelUpdate);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtConcepto);
			this.groupBox3.Controls.Add(this.ultraLabel1);
			this.groupBox3.Controls.Add(this.txtFechaEmision);
			this.groupBox3.Controls.Add(this.chkReciboProvisional);
			this.groupBox3.Controls.Add(this.txtNumeroReciboProvisional);
			this.groupBox3.Controls.Add(this.ultraLabel10);
			this.groupBox3.Controls.Add(this.ultraLabel3);
			this.groupBox3.Controls.Add(this.txtMontoRestante);
			this.groupBox3.Controls.Add(this.txtMontoTotal);
			this.groupBox3.Controls.Add(this.txtNumeroRecibo);
			this.groupBox3.Controls.Add(this.ultraLabel7);
			this.groupBox3.Controls.Add(this.ultraLabel5);
			this.groupBox3.Controls.Add(this.ultraLabel4);
			this.groupBox3.Controls.Add(this.chkReciboManual);
			this.groupBox3.Controls.Add(this.ultraLabel9);
			this.groupBox3.Controls.Add(this.cmbEmisorRecibo);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox3.ForeColor = System.Drawing.Color.Black;
			this.groupBox3.Location = new System.Drawing.Point(0, 128);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(540, 116);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Datos del Recibo";
			// 
			// txtConcepto
			// 
			this.txtConcepto.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtConcepto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtConcepto.Location = new System.Drawing.Point(140, 16);
			this.txtConcepto.Name = "txtConcepto";
			this.txtConcepto.Size = new System.Drawing.Size(368, 22);
			this.txtConcepto.TabIndex = 28;
			this.txtConcepto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConcepto_KeyDown);
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(24, 20);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(112, 14);
			this.ultraLabel1.TabIndex = 27;
			this.ultraLabel1.Text = "Concepto del Recibo:";
			// 
			// txtFechaEmision
			// 
			this.txtFechaEmision.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtFechaEmision.Enabled = false;
			this.txtFechaEmision.FormatProvider = new System.Globalization.CultureInfo("es-HN");
			this.txtFechaEmision.FormatString = "dd/MM/yyyy";
			this.txtFechaEmision.Location = new System.Drawing.Point(140, 65);
			this.txtFechaEmision.MaskInput = "dd/mm/yyyy";
			this.txtFechaEmision.Name = "txtFechaEmision";
			this.txtFechaEmision.Size = new System.Drawing.Size(104, 22);
			this.txtFechaEmision.TabIndex = 5;
			this.txtFechaEmision.Visible = false;
			this.txtFechaEmision.Validated += new System.EventHandler(this.txtFechaEmision_Validated);
			this.txtFechaEmision.Enter += new System.EventHandler(this.txtFechaEmision_Enter);
			this.txtFechaEmision.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaEmision_KeyDown);
			// 
			// chkReciboProvisional
			// 
			this.chkReciboProvisional.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkReciboProvisional.Location = new System.Drawing.Point(34, 88);
			this.chkReciboProvisional.Name = "chkReciboProvisional";
			this.chkReciboProvisional.Size = new System.Drawing.Size(119, 20);
			this.chkReciboProvisional.TabIndex = 26;
			this.chkReciboProvisional.Text = "Recibo Provisional:";
			this.chkReciboProvisional.CheckedValueChanged += new System.EventHandler(this.ultraCheckEditor1_CheckedValueChanged);
			// 
			// txtNumeroReciboProvisional
			// 
			this.txtNumeroReciboProvisional.Enabled = false;
			this.txtNumeroReciboProvisional.Location = new System.Drawing.Point(403, 87);
			this.txtNumeroReciboProvisional.Name = "txtNumeroReciboProvisional";
			this.txtNumeroReciboProvisional.Size = new System.Drawing.Size(105, 22);
			this.txtNumeroReciboProvisional.TabIndex = 25;
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.Location = new System.Drawing.Point(251, 91);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(145, 14);
			this.ultraLabel10.TabIndex = 24;
			this.ultraLabel10.Text = "Numero Recibo Provisional:";
			// 
			// ultraLabel3
			// 
			this.ultraLabel3.Location = new System.Drawing.Point(520, 16);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(8, 14);
			this.ultraLabel3.TabIndex = 23;
			this.ultraLabel3.Text = "Número Recibo:";
			this.ultraLabel3.Visible = false;
			// 
			// txtMontoRestante
			// 
			this.txtMontoRestante.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtMontoRestante.Location = new System.Drawing.Point(404, 64);
			this.txtMontoRestante.Name = "txtMontoRestante";
			this.txtMontoRestante.ReadOnly = true;
			this.txtMontoRestante.Size = new System.Drawing.Size(104, 22);
			this.txtMontoRestante.TabIndex = 7;
			this.txtMontoRestante.TabStop = false;
			// 
			// txtMontoTotal
			// 
			this.txtMontoTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtMontoTotal.Location = new System.Drawing.Point(404, 40);
			this.txtMontoTotal.Name = "txtMontoTotal";
			this.txtMontoTotal.Size = new System.Drawing.Size(104, 22);
			this.txtMontoTotal.TabIndex = 6;
			this.txtMontoTotal.ValueChanged += new System.EventHandler(this.txtMontoTotal_ValueChanged);
			this.txtMontoTotal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMontoTotal_KeyDown);
			// 
			// txtNumeroRecibo
			// 
			this.txtNumeroRecibo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.txtNumeroRecibo.Location = new System.Drawing.Point(528, 16);
			this.txtNumeroRecibo.Name = "txtNumeroRecibo";
			this.txtNumeroRecibo.Size = new System.Drawing.Size(8, 21);
			this.txtNumeroRecibo.TabIndex = 4;
			this.txtNumeroRecibo.Visible = false;
			this.txtNumeroRecibo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumeroRecibo_KeyDown);
			// 
			// ultraLabel7
			// 
			this.ultraLabel7.Location = new System.Drawing.Point(300, 64);
			this.ultraLabel7.Name = "ultraLabel7";
			this.ultraLabel7.Size = new System.Drawing.Size(87, 14);
			this.ultraLabel7.TabIndex = 22;
			this.ultraLabel7.Text = "Monto Restante:";
			// 
			// ultraLabel5
			// 
			this.ultraLabel5.Location = new System.Drawing.Point(319, 40);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(67, 14);
			this.ultraLabel5.TabIndex = 16;
			this.ultraLabel5.Text = "Monto Total:";
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.Location = new System.Drawing.Point(38, 69);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(98, 14);
			this.ultraLabel4.TabIndex = 14;
			this.ultraLabel4.Text = "Fecha de Emisión:";
			this.ultraLabel4.Visible = false;
			// 
			// chkReciboManual
			// 
			this.chkReciboManual.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkReciboManual.Location = new System.Drawing.Point(504, 16);
			this.chkReciboManual.Name = "chkReciboManual";
			this.chkReciboManual.Size = new System.Drawing.Size(16, 20);
			this.chkReciboManual.TabIndex = 17;
			this.chkReciboManual.Text = "Recibo Manual:";
			this.chkReciboManual.Visible = false;
			this.chkReciboManual.CheckedValueChanged += new System.EventHandler(this.chkReciboManual_CheckedValueChanged);
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.Location = new System.Drawing.Point(36, 43);
			this.ultraLabel9.Name = "ultraLabel9";
			this.ultraLabel9.Size = new System.Drawing.Size(99, 14);
			this.ultraLabel9.TabIndex = 15;
			this.ultraLabel9.Text = "Emisor del Recibo:";
			// 
			// cmbEmisorRecibo
			// 
			this.cmbEmisorRecibo.CheckedListSettings.CheckStateMember = "";
			ultraGridColumn7.Header.VisiblePosition = 0;
			ultraGridColumn8.Header.VisiblePosition = 1;
			ultraGridColumn8.Width = 350;
			ultraGridBand3.Columns.AddRange(new object[] {
															 ultraGridColumn7,
															 ultraGridColumn8});
			this.cmbEmisorRecibo.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.cmbEmisorRecibo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.cmbEmisorRecibo.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
			this.cmbEmisorRecibo.Location = new System.Drawing.Point(140, 40);
			this.cmbEmisorRecibo.Name = "cmbEmisorRecibo";
			this.cmbEmisorRecibo.PreferredDropDownSize = new System.Drawing.Size(0, 0);
			this.cmbEmisorRecibo.Size = new System.Drawing.Size(104, 23);
			this.cmbEmisorRecibo.TabIndex = 16;
			this.cmbEmisorRecibo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEmisorRecibo_KeyDown);
			// 
			// cmdRegistrar
			// 
			appearance29.Image = ((object)(resources.GetObject("appearance10.Image")));
			appearance29.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance29.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.cmdRegistrar.Appearance = appearance29;
			this.cmdRegistrar.ImageList = this.ilImagenes;
			this.cmdRegistrar.Location = new System.Drawing.Point(102, 6);
			this.cmdRegistrar.Name = "cmdRegistrar";
			this.cmdRegistrar.Size = new System.Drawing.Size(112, 40);
			this.cmdRegistrar.TabIndex = 9;
			this.cmdRegistrar.Text = "Registrar (F9)";
			this.cmdRegistrar.Click += new System.EventHandler(this.cmdRegistrar_Click);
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
			// cmdCancelar
			// 
			appearance25.Image = ((object)(resources.GetObject("appearance11.Image")));
			appearance25.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance25.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.cmdCancelar.Appearance = appearance25;
			this.cmdCancelar.ImageList = this.ilImagenes;
			this.cmdCancelar.Location = new System.Drawing.Point(214, 6);
			this.cmdCancelar.Name = "cmdCancelar";
			this.cmdCancelar.Size = new System.Drawing.Size(112, 40);
			this.cmdCancelar.TabIndex = 10;
			this.cmdCancelar.Text = "Cancelar (F8)";
			this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
			// 
			// cmdCerrar
			// 
			appearance26.Image = ((object)(resources.GetObject("appearance12.Image")));
			appearance26.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance26.ImageVAlign = Infragistics.Win.VAlign.Top;
			this.cmdCerrar.Appearance = appearance26;
			this.cmdCerrar.ImageList = this.ilImagenes;
			this.cmdCerrar.Location = new System.Drawing.Point(326, 6);
			this.cmdCerrar.Name = "cmdCerrar";
			this.cmdCerrar.Size = new System.Drawing.Size(112, 40);
			this.cmdCerrar.TabIndex = 11;
			this.cmdCerrar.Text = "Cerrar (F12)";
			this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
			// 
			// PSuperios
			// 
			this.PSuperios.Controls.Add(this.groupBox1);
			this.PSuperios.Controls.Add(this.groupBox3);
			this.PSuperios.Dock = System.Windows.Forms.DockStyle.Top;
			this.PSuperios.Location = new System.Drawing.Point(0, 0);
			this.PSuperios.Name = "PSuperios";
			this.PSuperios.Size = new System.Drawing.Size(540, 244);
			this.PSuperios.TabIndex = 18;
			// 
			// pInferior
			// 
			this.pInferior.Controls.Add(this.cmdCerrar);
			this.pInferior.Controls.Add(this.cmdRegistrar);
			this.pInferior.Controls.Add(this.cmdCancelar);
			this.pInferior.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pInferior.Location = new System.Drawing.Point(0, 475);
			this.pInferior.Name = "pInferior";
			this.pInferior.Size = new System.Drawing.Size(540, 52);
			this.pInferior.TabIndex = 20;
			// 
			// PCentral
			// 
			this.PCentral.Controls.Add(this.Agrupacion4);
			this.PCentral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PCentral.Location = new System.Drawing.Point(0, 244);
			this.PCentral.Name = "PCentral";
			this.PCentral.Size = new System.Drawing.Size(540, 231);
			this.PCentral.TabIndex = 21;
			// 
			// textExport1
			// 
			this.textExport1.Encoding = ((System.Text.Encoding)(resources.GetObject("textExport1.Encoding")));
			// 
			// frmIngresoRecibosV3
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(540, 527);
			this.Controls.Add(this.PCentral);
			this.Controls.Add(this.pInferior);
			this.Controls.Add(this.PSuperios);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmIngresoRecibosV3";
			this.Text = "Ingreso de Recibos";
			this.Load += new System.EventHandler(this.frmIngresoRecibos_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmIngresoRecibos_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIngresoRecibos_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbCodigoEmpleado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OpcionRecibo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSaldoActual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbxCuentaCredito)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
			this.Agrupacion4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grDetallePendientes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSaldos)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtConcepto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFechaEmision)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkReciboProvisional)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNumeroReciboProvisional)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoRestante)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMontoTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkReciboManual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbEmisorRecibo)).EndInit();
			this.PSuperios.ResumeLayout(false);
			this.pInferior.ResumeLayout(false);
			this.PCentral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Gives callers the same connection the form works on, including while a receipt
		/// transaction is open on it.
		/// </summary>
		public Devart.Data.PostgreSql.PgSqlConnection Connection 
		{
			get
			{
				return pscConnection;
			}
		}

		// cargo los cajeros de la sucursal actual

		private void CargarCajeros()
		{
			// Only enabled cashiers of the current branch are listed. The two columns match the
			// band defined for cmbEmisorRecibo; its Text and Value are later saved as the
			// receipt's issuer.
			Devart.Data.PostgreSql.PgSqlCommand pscCajeros = new Devart.Data.PostgreSql.PgSqlCommand("select codigocajero,nombrecajero " +
				" from public.cajeros where sucursal = :sucursal and inhabilitado = false",pscConnection);
			pscCajeros.Parameters.Add("sucursal",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal.NumSucursal;
			Devart.Data.PostgreSql.PgSqlDataAdapter pscDA = new Devart.Data.PostgreSql.PgSqlDataAdapter(pscCajeros);
			DataTable dtCajeros  = new DataTable("dt1");
			pscDA.Fill(dtCajeros);

			cmbEmisorRecibo.DataSource = dtCajeros;
		}
		
		private void LlenarEmpleados()
		{
			// Employees come from the payroll schema with the four name parts joined by spaces.
			// Ordering by inhabilitado lists false before true, so active employees come first.
			Devart.Data.PostgreSql.PgSqlDataAdapter psdaEmpleados = new Devart.Data.PostgreSql.PgSqlDataAdapter(
				new Devart.Data.PostgreSql.PgSqlCommand(" select codigoempleado, "+
				" primernombre "+
				"   || ' ' || "+
				"	segundonombre "+
				"  || ' ' "+
				"  || primerapellido"+
				"  || ' ' " +
				"  || segundoapellido as nombre, "+
				" inhabilitado " +
				" from planilla.empleados " +
				" order by inhabilitado,primernombre,segundonombre,primerapellido,segundoapellido",pscConnection));

			DataTable dtEmpleados  = new DataTable("dt1");
			psdaEmpleados.Fill(dtEmpleados);

			cmbCodigoEmpleado.DataSource = dtEmpleados;
			
			
		}

		private void LlenarComboBox()
		{
			// Fills the account combo from a server function. The first column, trimmed, becomes
			// Cuenta and the second becomes Nombre. The local dt hides the form's dt field here,
			// so the employee deductions table is not touched.
			string strSentencia = "SELECT * FROM ft_get_clientecredito_nombre();";
			DataTable dt = ((DataSet)cbxCuentaCredito.DataSource).Tables["Cuentas"];
			Devart.Data.PostgreSql.PgSqlCommand pscComando = new Devart.Data.PostgreSql.PgSqlCommand(strSentencia, pscConnection);
			// Clearing first means calling this again replaces the list instead of adding
			// duplicate rows.
			dt.Clear();
			try
			{
				using (Devart.Data.PostgreSql.PgSqlDataReader pdrLector = pscComando.ExecuteReader())
				{
					while (pdrLector.Read())
					{
						DataRow nuevo = dt.NewRow();
						nuevo["Cuenta"] = pdrLector.GetString(0).Trim();
						nuevo["Nombre"] = pdrLector.GetString(1);
						dt.Rows.Add(nuevo);
					}
					pdrLector.Close();
				}
			}
			catch (Exception exc)
			{
				// On a read error the message is shown and the combo keeps whatever rows were read
				// before the failure.
				MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }			
		}

		/// <summary>
		/// Both action buttons start disabled. Cancelar turns on once an account loads or a total
		/// above zero is typed; Registrar turns on only with a total above zero.
		/// </summary>
		private void frmIngresoRecibos_Load(object sender, System.EventArgs e)
		{			
			LlenarComboBox();
			// Only for this branch number does the form get a yellow background. Nothing else
			// changes.
			if( sSucursal.NumSucursal == "80")
			{
				this.BackColor = Color.Yellow;
			}
			cmdRegistrar.Enabled = false;
			cmdCancelar.Enabled = false;
		}

		private void frmIngresoRecibos_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void frmIngresoRecibos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so these keys reach the form before the focused control. F9 and F8
			// only act when their button is enabled. F12 always closes the form.
			if( e.KeyCode == Keys.F9)
			{
				if( cmdRegistrar.Enabled )
				{
					cmdRegistrar.Focus();
					// The handler is called directly instead of through a button click. That is
					// why cmdRegistrar_Click checks Enabled again.
					cmdRegistrar_Click(sender,e);
				}				
			}
			else if( e.KeyCode == Keys.F8 )
			{
				if( cmdCancelar.Enabled )
				{
					cmdCancelar.Focus();
					cmdCancelar_Click(sender,e);
				}
			}
			else if( e.KeyCode == Keys.F12 )
			{
				cmdCerrar.Focus();
				cmdCerrar_Click(sender,e);
			}
		}

		private void cbxCuentaCredito_Leave(object sender, System.EventArgs e)
		{
			// Rebinding first keeps the grid on the current collection even when the account text
			// is empty or not found. In both of those cases nothing else happens.
			grdSaldos.DataSource = mccSaldos.GetTable();

			if (cbxCuentaCredito.Text != "")
			{
				// When the account is found, the code, name, pending documents and total charges
				// are loaded. The combo is then locked so the account cannot change under assigned
				// payments; only a reset unlocks it.
				if (ccCuentaCredito.RecuperarRegistro(cbxCuentaCredito.Text))
				{
					txtCodigoCliente.Text = ccCuentaCredito.CodigoCliente.Trim();
					txtNombre.Text = ccCuentaCredito.Nombre;
					mccSaldos.RecuperarSaldos(ccCuentaCredito.CuentaCredito, false);
					// The current balance shown is the sum of the charges of the loaded movements.
					txtSaldoActual.Value = mccSaldos.CalcularTotalCargos();
					grdSaldos.DataSource = mccSaldos.GetTable();
					cbxCuentaCredito.Enabled = false;
					cmdCancelar.Enabled = true;
				}
				else
				{
					MessageBox.Show("Error: La cuenta de crédito ingresada no existe dentro de la base de datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}

		private void cbxCuentaCredito_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void txtMontoTotal_ValueChanged(object sender, System.EventArgs e)
		{
			// The remaining amount is the total minus the payments already in mccSaldos. For
			// example, a total of 1000 with 600 assigned gives 400. A total of zero or less
			// disables Cancelar as well as Registrar.
			if (txtMontoTotal.Value > 0)
			{
				txtMontoRestante.Value = txtMontoTotal.Value - mccSaldos.CalcularTotalCreditos();
				cmdRegistrar.Enabled = true;
				cmdCancelar.Enabled = true;
			}
			else
			{
				cmdRegistrar.Enabled = false;
				cmdCancelar.Enabled = false;
			}
		}

		/// <summary>
		/// Every key named here must exist in the table returned by mccSaldos.GetTable(), or the
		/// column indexer throws when the grid binds. Hidden columns stay in the table and are
		/// still read by GuardarReciboDetalle.
		/// </summary>
		private void grdSaldos_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["numerotransaccion"].Header.Caption = "numerotransaccion";
			e.Layout.Bands[0].Columns["numerotransaccion"].Header.VisiblePosition = 0;
			e.Layout.Bands[0].Columns["numerotransaccion"].Hidden = true;
			e.Layout.Bands[0].Columns["numerotransaccion"].TabStop = false;
			e.Layout.Bands[0].Columns["cuentacredito"].Header.Caption = "cuentacredito";
			e.Layout.Bands[0].Columns["cuentacredito"].Header.VisiblePosition = 1;
			e.Layout.Bands[0].Columns["cuentacredito"].Hidden = true;
			e.Layout.Bands[0].Columns["cuentacredito"].TabStop = false;
			e.Layout.Bands[0].Columns["sucursal"].Header.Caption = "sucursal";
			e.Layout.Bands[0].Columns["sucursal"].Header.VisiblePosition = 2;
			e.Layout.Bands[0].Columns["sucursal"].Hidden = true;
			e.Layout.Bands[0].Columns["sucursal"].TabStop = false;
			e.Layout.Bands[0].Columns["numerodocumento"].Header.Caption = "No. Documento";
			e.Layout.Bands[0].Columns["numerodocumento"].Header.VisiblePosition = 3;
			e.Layout.Bands[0].Columns["numerodocumento"].TabStop = false;
			e.Layout.Bands[0].Columns["tipodocumento"].Header.Caption = "Tipo Doc.";
			e.Layout.Bands[0].Columns["tipodocumento"].Header.VisiblePosition = 4;
			e.Layout.Bands[0].Columns["tipodocumento"].TabStop = false;
			e.Layout.Bands[0].Columns["numerodocumentoref"].Header.Caption = "numerodocumentoref";
			e.Layout.Bands[0].Columns["numerodocumentoref"].Header.VisiblePosition = 5;
			e.Layout.Bands[0].Columns["numerodocumentoref"].Hidden = true;
			e.Layout.Bands[0].Columns["numerodocumentoref"].TabStop = false;
			e.Layout.Bands[0].Columns["tipodocumentoref"].Header.Caption = "tipodocumentoref";
			e.Layout.Bands[0].Columns["tipodocumentoref"].Header.VisiblePosition = 6;
			e.Layout.Bands[0].Columns["tipodocumentoref"].Hidden = true;
			e.Layout.Bands[0].Columns["tipodocumentoref"].TabStop = false;
			e.Layout.Bands[0].Columns["fechaemision"].Header.Caption = "fechaemision";
			e.Layout.Bands[0].Columns["fechaemision"].Header.VisiblePosition = 7;
			e.Layout.Bands[0].Columns["fechaemision"].Hidden = true;
			e.Layout.Bands[0].Columns["fechaemision"].TabStop = false;
			e.Layout.Bands[0].Columns["fechavencimiento"].Header.Caption = "Fecha Venc.";
			e.Layout.Bands[0].Columns["fechavencimiento"].Header.VisiblePosition = 8;
			e.Layout.Bands[0].Columns["fechavencimiento"].TabStop = false;
			e.Layout.Bands[0].Columns["fechaultimopago"].Header.Caption = "fechaultimopago";
			e.Layout.Bands[0].Columns["fechaultimopago"].Header.VisiblePosition = 9;
			e.Layout.Bands[0].Columns["fechaultimopago"].Hidden = true;
			e.Layout.Bands[0].Columns["fechaultimopago"].TabStop = false;
			// The charge column is labeled as the balance and the credit column as the payment.
			// Only the payment column keeps its tab stop, so Tab and Enter move through payment
			// cells.
			e.Layout.Bands[0].Columns["cargo"].Header.Caption = "Saldo";
			e.Layout.Bands[0].Columns["cargo"].Header.VisiblePosition = 10;
			e.Layout.Bands[0].Columns["cargo"].TabStop = false;
			e.Layout.Bands[0].Columns["cargo"].Format = "#,##0.00";
			e.Layout.Bands[0].Columns["credito"].Header.Caption = "Abono";
			e.Layout.Bands[0].Columns["credito"].Header.VisiblePosition = 11;
			e.Layout.Bands[0].Columns["credito"].Format = "#,##0.00";
			e.Layout.Bands[0].Columns["numeroorden"].Header.Caption = "numeroorden";
			e.Layout.Bands[0].Columns["numeroorden"].Header.VisiblePosition = 12;
			e.Layout.Bands[0].Columns["numeroorden"].Hidden = true;
			e.Layout.Bands[0].Columns["numeroorden"].TabStop = false;
			e.Layout.AutoFitColumns = true;
		}

		/// <summary>
		/// Checks an Abono typed in grdSaldos: a negative amount goes back to zero, and the rest is
		/// checked against two limits: what fits in the row (the amount still unassigned plus the
		/// row's own Abono) and the document's pending balance.
		/// </summary>
		private void grdSaldos_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (e.Cell.Column.Key == "credito")
			{
				bool bVolver = false;
				// The grid row index is used as the collection index. The grid rows must therefore
				// stay in the collection's order, and the two grid handlers below block changes to
				// the rows.
				MovimientoCliente mcActual = (MovimientoCliente)mccSaldos[e.Cell.Row.Index];
				// What fits in this row: the remaining amount as shown plus the Abono the row already
				// held, never less than zero.
				decimal dDisponible = Math.Max(txtMontoRestante.Value + mcActual.Credito, 0);

				if ((decimal)e.Cell.Value < 0)
				{
					// Only rows above zero are saved, so a negative amount would only raise the
					// remaining amount. The cell goes back to zero, which raises this handler again.
					MessageBox.Show("Error: No puede asignar un monto negativo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					e.Cell.Value = (decimal)0;
				}
				else if ((decimal)e.Cell.Value <= dDisponible)
				{
					// Cargo is the document's pending balance. An accepted amount is written to
					// the movement, and the remaining amount is recomputed from the collection,
					// not from the grid. For example, with a total of 1000 and 700 assigned
					// elsewhere, typing 250 on a 400 balance leaves 50.
					if ((decimal)e.Cell.Value <= mcActual.Cargo)
					{					
						mcActual.Credito = (decimal)e.Cell.Value;
						txtMontoRestante.Value = txtMontoTotal.Value - mccSaldos.CalcularTotalCreditos();
					}
					else
					{
						MessageBox.Show("Error: No puede asignar un monto mayor al saldo pendiente del documento.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						bVolver = true;
					}
				}
				else
				{
					MessageBox.Show("Error: No puede asignar un monto mayor al monto restante por asignar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					bVolver = true;
				}
				// A rejected amount is replaced by the lower of what fits in the row and the
				// balance. For example, remaining 300, none of it in this row, balance 450 and a
				// typed 400 gives a cell value of 300. Setting the cell raises this handler again,
				// and the lower value passes both checks.
				if( bVolver )
				{
					// Volver a poner el monto anterior.
					if( dDisponible < mcActual.Cargo )
					{
						e.Cell.Value = dDisponible;
					}
					else
					{
						e.Cell.Value = mcActual.Cargo;
					}
				}
			}
		}
		/// <summary>
		/// Adds up the abono column of every employee deduction row. Every row starts at 0.00
		/// because the query returns that value, so rows without a payment add nothing.
		/// </summary>
		private decimal sumaCreditos()
		{
			decimal monto = 0;

			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in grDetallePendientes.Rows)
			{
				monto += Convert.ToDecimal(row.Cells["abono"].Value); 
			}

			return monto;
		}


		private void grdSaldos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+Enter only moves focus to Registrar; it does not save. A plain Enter moves to
			// the cell below, so payments can be typed down the column.
			if((Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				if( e.KeyCode == Keys.Enter )
				{
					if( cmdRegistrar.Enabled )
					{
						cmdRegistrar.Focus();
					}
				}
			}
			else
			{
				if (e.KeyCode == Keys.Enter)
				{
					grdSaldos.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell,false,false);
				}
			}
		}

		private void grdSaldos_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			// Rows cannot be deleted. This keeps grid rows lined up by index with mccSaldos, which
			// the payment handler relies on.
			e.Cancel = true;
		}

		private void grdSaldos_BeforeRowCancelUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
		{
			// Cancelling a row edit (Esc) is blocked. The typed payment has already been copied
			// into the movement, and restoring only the grid value would leave the two out of
			// step.
			e.Cancel = true;
		}

		/// <summary>
		/// Branches on the receipt type, 1 to 4. Each branch that saves begins a transaction on
		/// pscConnection. It uses a confirmada flag so that an exception after the commit, for
		/// example while printing, never issues a rollback.
		/// </summary>
		private void cmdRegistrar_Click(object sender, System.EventArgs e)
		{
			if (cmdRegistrar.Enabled)
			{
				switch(Convert.ToInt32(OpcionRecibo.Value))
				{
					case 1:		// Cuentas x Cobrar Clientes 
						// A customer receipt needs an account, a loaded customer code, an issuer
						// and a concept.
						if( cbxCuentaCredito.Text.Trim() != "" && 
							txtCodigoCliente.Text.Trim()  != "" &&
							cmbEmisorRecibo.Text			  != "" &&
							txtConcepto.Text.Trim()			  != "" )
						{
							// The whole total must be spread over documents. With a total of 1000
							// and payments of 600 and 400, the remaining amount is 0 and saving
							// proceeds.
							if (txtMontoRestante.Value == 0)
							{
								// The receipt number, the receipt, the paid documents, the
								// commissions and the detail rows are all written before this
								// transaction commits.
								Devart.Data.PostgreSql.PgSqlTransaction pgsdtTransaccion = pscConnection.BeginTransaction();
								bool confirmada = false;
								try
								{
									// The number comes from a server function for this branch. It
									// is kept in the hidden txtNumeroRecibo, which
									// GuardarReciboDetalle and the reports read later.
									txtNumeroRecibo.Text = ObtenerNumeroReciboAutomatico();
									
									// Credit movements are built from the assigned payments with
									// document type REC and the receipt date. DateTime.Parse on
									// the editor's ToString() round-trips the date through the
									// current culture's format.
									ConceptoCollection ccConceptos = mccSaldos.CrearCreditos(txtNumeroRecibo.Text,"REC", 
										DateTime.Parse(txtFechaEmision.Value.ToString())).CrearConceptos("REC");
									
									Galnelin.Core.Recibo rRecibo = new Galnelin.Core.Recibo(pscConnection);
									rRecibo.AgregarRegistro(txtNumeroRecibo.Text.Trim(), sSucursal.NumSucursal, ccCuentaCredito, 
										DateTime.Parse(txtFechaEmision.Value.ToString()), txtMontoTotal.Value, ccConceptos, 
										cmbEmisorRecibo.Text.Trim(), txtConcepto.Text.Trim());
									

									// The documents left fully paid are computed before anything
									// is saved, using the same receipt date.
									MovimientoClienteCollection mccSaldosPagados = mccSaldos.CrearDocumentosSaldados(DateTime.Parse(txtFechaEmision.Value.ToString()));

									// Save order is receipt, then paid documents, then
									// commissions, then receipt detail. A failure at any step
									// rolls back the database transaction and the in-memory state
									// of the receipt, its concepts and the paid documents.
									if (rRecibo.SalvarBaseDatos(pgsdtTransaccion))
									{
										if(mccSaldosPagados.SalvarBaseDatos())
										{
											ArrayList alFacs = new ArrayList();

											// For each paid document, a mechanic commission and a
											// seller commission are looked up by document number.
											// Each one found is dated with the server time, marked
											// as no longer pending and saved. Mechanic commissions
											// are also kept for the print prompts.
											Iterator itMov = new Iterator(mccSaldosPagados);

											bool btodoBien  =true;

											MovimientoCliente mcCobrado = (MovimientoCliente)itMov.First();
											while (mcCobrado != null)
											{
												// Busco en las comisiones de mecanico
												ComisionMecanico cm = new ComisionMecanico(ref pscConnection);

												if( cm.RecuperarRegistro(mcCobrado.NumeroDocumento))
												{
													alFacs.Add(cm);

													cm.Fecha = Tools.Now(pscConnection);
													cm.Pendiente = false;

													cm.ModificarRegistro();

													if( !cm.SalvarBaseDatos())
													{
														btodoBien = false;
													}
												}
												ComisionVendedor cv = new ComisionVendedor(ref pscConnection);
												if (cv.RecuperarRegistro(mcCobrado.NumeroDocumento) )
												{
													cv.Fecha = Tools.Now(pscConnection);
													cv.Pendiente = false;
													cv.ModificarRegistro();
													if( !cv.SalvarBaseDatos())
													{
														btodoBien = false;
													}
												}

												mcCobrado = (MovimientoCliente)itMov.Next();
											}

											// Guardo el detalle de documentos relacionados con el recibo.
											if( !GuardarReciboDetalle())
												btodoBien = false;

											// Only when all commissions and detail rows were saved
											// is anything confirmed. The database commits first,
											// then the in-memory objects accept their changes.
											if (btodoBien)
											{
												pgsdtTransaccion.Commit();
												confirmada = true;
												rRecibo.Commit();
												rRecibo.Concepto.Commit();
												mccSaldosPagados.Commit();

												if (MessageBox.Show(String.Concat("Se ha creado el Recibo No. ", txtNumeroRecibo.Text.Trim(), "\nDesea Imprimirlo?"),
												"GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
												{	
													// The original and the copy open as two report
													// windows under this form's MDI parent.
													new Reportes.frmReporteador(new Reportes.rptRecibos(
														txtNumeroRecibo.Text.Trim(),sSucursal.NumSucursal,
														cbxCuentaCredito.Text.Trim(), pscConnection, Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Original)) 
														{ MdiParent = this.MdiParent }.Show(); 
													
													new Reportes.frmReporteador(new Reportes.rptRecibos(
														txtNumeroRecibo.Text.Trim(),sSucursal.NumSucursal,
														cbxCuentaCredito.Text.Trim(), pscConnection, Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Copia)) 
														{ MdiParent = this.MdiParent }.Show(); 
												}
												// Mostrar la ventana para imprimir las comisiones si hay de mecanico
												cmdCancelar_Click(sender,e);

												// The form has already been cleared by
												// cmdCancelar_Click. alFacs is a local list, so the
												// mechanic commissions are still there for these
												// prompts, and each accepted one prints directly.
												for(int i = 0; i < alFacs.Count; i++)
												{
													if (MessageBox.Show(string.Concat("Se ha creado el Comprobante de Comisión No. ",((ComisionMecanico)alFacs[i]).NumeroDocumento,".\n\n¿Desea imprimirla ahora?"), "Ingreso de Recibos",
														MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
													{
														Reportes.rptComisionMecanico rptMecanica = new Reportes.rptComisionMecanico(
															pscConnection, ((ComisionMecanico)alFacs[i]).NumeroFactura, 
															sSucursal.NumSucursal);

														rptMecanica.Run();
														rptMecanica.Document.Print(true, false, true);
													}
												}
											}
											else
											{
												// Commission or detail failure. The transaction is
												// undone and the business objects roll back their
												// in-memory changes, so the same screen can be
												// submitted again.
												pgsdtTransaccion.Rollback();
												rRecibo.Rollback();
												rRecibo.Concepto.Rollback();
												mccSaldosPagados.Rollback();
												MessageBox.Show("Error: No se pudo registrar los datos de las comisiones.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
											}
										}
										else
										{
											pgsdtTransaccion.Rollback();
											rRecibo.Rollback();
											rRecibo.Concepto.Rollback();
											mccSaldosPagados.Rollback();
											MessageBox.Show("Error: No se pudo registrar los datos en los movimientos del cliente.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
										}

									}
									else
									{
										pgsdtTransaccion.Rollback();
										rRecibo.Rollback();
										rRecibo.Concepto.Rollback();
										mccSaldosPagados.Rollback();
										MessageBox.Show("Error: No se pudo registrar los datos del recibo.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
									}
								}
								catch (Exception exc)
								{
									// On an exception before the commit the rollback is issued once, on the transaction
									// object. Neither business object is rolled back in memory on
									// this path: they are locals of the try and are dropped with it.
									if (!confirmada) pgsdtTransaccion.Rollback();
									MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
								}
							}
							else
							{
								MessageBox.Show("Error: No se ha asignado todo el monto del recibo como abono.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
							}
						}
						else
						{
							MessageBox.Show("Error: Falta ingresar algunos datos.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						}
						break;
					// Employee receipts need only a concept and a fully assigned total. The
					// employee and issuer come from the combos.
					case 2:		// Cuentas por Cobrar Empleados
					if(txtConcepto.Text.Trim() != "")
					{
						if (txtMontoRestante.Value == 0)
						{
							// The receipt header, its detail rows and the payment transactions
							// share this transaction and are committed together.
							Devart.Data.PostgreSql.PgSqlTransaction datastransaccionpago = this.pscConnection.BeginTransaction();
							bool confirmada = false;
                            try
							{
								// The receipt object generates a branch number, takes the header
								// with receipt type 2, and reads its detail from
								// grDetallePendientes before saving. GuardarTransaccionesPago then
								// records one payment per deduction under that generated number.
								Galnelin.CuentasxCobrar.Clases.ReciboDeducciones recibo = new Galnelin.CuentasxCobrar.Clases.ReciboDeducciones(this.pscConnection);
								recibo.GenerarNumeroRecibo(this.sSucursal.NumSucursal);					
								recibo.LlenarEncabezadoRecibo((DateTime) this.txtFechaEmision.Value,this.sSucursal.NumSucursal,this.txtMontoTotal.Value,this.cmbEmisorRecibo.Value.ToString(),2,this.txtConcepto.Text.Trim());								
								recibo.LlenarDetalleRecibo(this.grDetallePendientes);								
								recibo.SalvarBaseDatos();								
								this.GuardarTransaccionesPago(recibo.sNumeroRecibo);

								datastransaccionpago.Commit();
								confirmada = true;

								MessageBox.Show("Guardado Satisfactoriamente!!!");

								// imprimir el recibo							
								recibo.ImprimirRecibo(this);								
								// The form is reset only after saving and printing. A failure
								// shows the message and leaves the typed data on screen.
								this.cmdCancelar_Click(sender,e);
							}
							catch(Exception exc)
							{
								if (!confirmada) datastransaccionpago.Rollback();
								MessageBox.Show("Error ocurrio al postear las transaccion de pago " + exc.Message + exc.Source + exc.StackTrace);
							}
						}
						else
						{

						MessageBox.Show("Todavia queda monto restante!!!");
						}
					}
						else
						{

						MessageBox.Show("Ingrese un concepto para el recibo!!!!!");
						}
						break;
					// Other concepts and returned cheques share one path. With no documents to
					// settle there is no remaining-amount check, and the date saved comes from
					// GuardarRecibo itself.
					case 3:		// Otros Conceptos
					case 4:		// Cheques Devueltos
						// The checks run in order: name, issuer, concept, amount. Each failure
						// puts focus on the field that needs input.
						if (txtNombre.Text.Trim() != "")
						{
							if (cmbEmisorRecibo.Text.Trim() != "")
							{
								if (txtConcepto.Text.Trim() != "")
								{
									if (txtMontoTotal.Value > 0)
									{	
										// GuardarRecibo runs a single insert, so the commit covers
										// just the receipt header.
										Devart.Data.PostgreSql.PgSqlTransaction datastransaccion = pscConnection.BeginTransaction();
										bool confirmada = false;
										try 
										{
											this.GuardarRecibo();
											datastransaccion.Commit();
											confirmada = true;

											if (MessageBox.Show(String.Concat("Se ha creado el Recibo No. ", txtNumeroRecibo.Text.Trim(), "\nDesea Imprimirlo?"),
												"GALNELIN", MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
											{
												new Reportes.frmReporteador(new Reportes.rptRecibos(
													txtNumeroRecibo.Text.Trim(),sSucursal.NumSucursal,
													cbxCuentaCredito.Text.Trim(), pscConnection, Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Original)) 
												{ MdiParent = this.MdiParent }.Show(); 
													
												new Reportes.frmReporteador(new Reportes.rptRecibos(
													txtNumeroRecibo.Text.Trim(),sSucursal.NumSucursal,
													cbxCuentaCredito.Text.Trim(), pscConnection, Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Copia)) 
												{ MdiParent = this.MdiParent }.Show(); 												
											}
											// The form clears whether or not printing was chosen.
											cmdCancelar_Click(sender,e);
										}
										catch(Exception exc)
										{
											if (!confirmada) datastransaccion.Rollback();
											MessageBox.Show("Error al guardar el recibo "+ exc.Message + exc.Source + exc.StackTrace);
										}


										
									}
									else
									{
										MessageBox.Show("El monto del recibo debe ser mayor a cero!!!!!");
										txtMontoTotal.SelectAll();
										txtMontoTotal.Focus();
									}
								}
								else
								{
									MessageBox.Show("Ingrese un concepto para el recibo!!!!!");
									txtConcepto.Focus();
								}
							}
							else
							{
								MessageBox.Show("Ingrese el emisor del recibo!!!!!");
								cmbEmisorRecibo.Focus();
							}
						}
						else
						{
							MessageBox.Show("Debe ingresar el nombre de la persona!!! ");
							txtNombre.SelectAll();
							txtNombre.Focus();
						}
						break;
				}
			}

		}

		/// <summary>
		/// Saves the header of an other-concept or returned-cheque receipt through a stored
		/// function. The stored date is the branch billing date from the server, not the value
		/// shown in txtFechaEmision.
		/// </summary>
		private void GuardarRecibo()
		{
			// The number is written into txtNumeroRecibo so the caller's message and reports can
			// show it.
			txtNumeroRecibo.Text = ObtenerNumeroReciboAutomatico();
							
			DateTime dt = Tools.FacturacionDate(ref pscConnection,sSucursal.NumSucursal);

			Devart.Data.PostgreSql.PgSqlCommand pscGuardacion = new Devart.Data.PostgreSql.PgSqlCommand(
				"select * from planilla.sp_insert_encabezado_recibo (" +
				":numerorecibo, :sucursal, :fechaemision, :monto, :codigoemisor, :tiporecibo, :concepto,:recibimosde) ",pscConnection);			

			pscGuardacion.Parameters.Add("numerorecibo",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = txtNumeroRecibo.Text.Trim();
			pscGuardacion.Parameters.Add("sucursal",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sSucursal.NumSucursal;
			pscGuardacion.Parameters.Add("fechaemision",Devart.Data.PostgreSql.PgSqlType.Date).Value = dt;
			pscGuardacion.Parameters.Add("monto",Devart.Data.PostgreSql.PgSqlType.Numeric).Value = txtMontoTotal.Value;
			pscGuardacion.Parameters.Add("codigoemisor",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = cmbEmisorRecibo.Value;
			// The receipt type stored is the selected option value, 3 or 4 on this path.
			// recibimosde takes the name typed in txtNombre.
			pscGuardacion.Parameters.Add("tiporecibo",Devart.Data.PostgreSql.PgSqlType.Int).Value = OpcionRecibo.Value;
			pscGuardacion.Parameters.Add("concepto",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = txtConcepto.Text.Trim();
			pscGuardacion.Parameters.Add("recibimosde",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = txtNombre.Text.Trim();

			pscGuardacion.ExecuteNonQuery();

		}
		
		/// <summary>
		/// Inserts one payment per deduction row whose abono is above zero; rows left at zero are
		/// skipped. Each insert uses the form's date and the receipt number passed in. It runs on
		/// pscConnection while the caller's transaction is open, and any exception goes to the
		/// caller's catch.
		/// </summary>
		private void GuardarTransaccionesPago(string pNumeroRecibo)
		{
			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow fila in this.grDetallePendientes.Rows)
			{
				if(Convert.ToDecimal(fila.Cells["abono"].Value) > 0)
				{
					int iddeduccion = Convert.ToInt32(fila.Cells["iddeduccion"].Value);
					decimal monto = Convert.ToDecimal(fila.Cells["abono"].Value);

					Devart.Data.PostgreSql.PgSqlCommand pgsdcmd = new Devart.Data.PostgreSql.PgSqlCommand(
						"select * from planilla.insertar_transacciondepago (" +
						":iddeduccion, :monto, :fecha, :numerorecibo)",this.pscConnection);

					pgsdcmd.Parameters.Add("iddeduccion",Devart.Data.PostgreSql.PgSqlType.Int).Value = iddeduccion;
					pgsdcmd.Parameters.Add("monto",Devart.Data.PostgreSql.PgSqlType.Numeric).Value = monto;
					pgsdcmd.Parameters.Add("fecha",Devart.Data.PostgreSql.PgSqlType.Date).Value = this.txtFechaEmision.Value;
					pgsdcmd.Parameters.Add("numerorecibo",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = pNumeroRecibo;

					pgsdcmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Inserts one detail row per document with a payment above zero, reading hidden grid
		/// columns such as cuentacredito and tipodocumentoref. The first exception shows a message
		/// and returns false without trying the remaining rows. The caller then rolls back any rows
		/// already inserted.
		/// </summary>
		private bool GuardarReciboDetalle()
		{
			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow fila in this.grdSaldos.Rows)
			{
				try
				{
					if(Convert.ToDecimal(fila.Cells["credito"].Value) > 0)
					{
						Devart.Data.PostgreSql.PgSqlCommand pgscom = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.sp_insert_recibodetalle("+
							":recibo,:numerodocumento,:monto,:sucursal,:cuentacredito, :tipodocumentoref)",pscConnection);

						pgscom.Parameters.Add("recibo",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = txtNumeroRecibo.Text.Trim();
						pgscom.Parameters.Add("numerodocumento",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = fila.Cells["numerodocumento"].Value;
						pgscom.Parameters.Add("monto",Devart.Data.PostgreSql.PgSqlType.Numeric).Value = fila.Cells["credito"].Value;
						pgscom.Parameters.Add("sucursal",Devart.Data.PostgreSql.PgSqlType.Char).Value = this.sSucursal.NumSucursal;
						pgscom.Parameters.Add("cuentacredito",Devart.Data.PostgreSql.PgSqlType.Char).Value = fila.Cells["cuentacredito"].Value;
						pgscom.Parameters.Add("tipodocumentoref",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = fila.Cells["tipodocumentoref"].Value;

						pgscom.ExecuteNonQuery();
					}
				}
				catch(Exception exc)
				{
					MessageBox.Show(exc.Message + exc.Source + exc.StackTrace);
					return false;
				}
			}
			return true;

		}

		/// <summary>
		/// ExecuteScalar returns the first column of the first row. If the function returns no row
		/// the result is null and ToString throws, which both callers' catch blocks turn into a
		/// rollback.
		/// </summary>
		private string ObtenerNumeroReciboAutomatico()
		{
			Devart.Data.PostgreSql.PgSqlParameter pscDepCommand = new Devart.Data.PostgreSql.PgSqlParameter("sucursal",Devart.Data.PostgreSql.PgSqlType.VarChar);
			pscDepCommand.Value = sSucursal.NumSucursal;

			Devart.Data.PostgreSql.PgSqlCommand pscNumero = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.sp_obtener_numerorecibo(:sucursal)",pscConnection);
			pscNumero.Parameters.Add(pscDepCommand);

			string sNumeroRecibo = pscNumero.ExecuteScalar().ToString();

			return sNumeroRecibo;
		}

		/// <summary>
		/// Clears the form back to an empty receipt of the currently selected type. A fresh account
		/// object and movement collection are created, so payments from the previous receipt cannot
		/// leak into the next. Setting the total to 0 also raises txtMontoTotal_ValueChanged, which
		/// disables the buttons.
		/// </summary>
		private void cmdCancelar_Click(object sender, System.EventArgs e)
		{
			cbxCuentaCredito.Value = "";
			txtCodigoCliente.Text = "";
			txtNombre.Text = "";
			txtSaldoActual.Value = 0;
			txtNumeroRecibo.Text = "";
			txtFechaEmision.Value = Galnelin.Core.Tools.Now(pscConnection);
			txtMontoTotal.Value = 0;
			cmbEmisorRecibo.Text = "";
			txtConcepto.Text = "";
            // The text is cleared first and the value is then set to DBNull, so the issuer combo
            // has no selected row.
            cmbEmisorRecibo.Value = System.DBNull.Value;
			dt.Clear();
			cmbCodigoEmpleado.Value = System.DBNull.Value;
			txtMontoRestante.Value = 0;
			ccCuentaCredito = new ClienteCredito(pscConnection);
			mccSaldos = new MovimientoClienteCollection(pscConnection);
			grdSaldos.DataSource = mccSaldos.GetTable();
			txtMontoTotal.Enabled = true;
			cmdRegistrar.Enabled = false;
			cmdCancelar.Enabled = false;
			cbxCuentaCredito.Enabled = true;
			OpcionRecibo.Focus();
		}

		private void cmdCerrar_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void cbxCuentaCredito_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// F2 opens the account lookup and puts the chosen code in the combo. The account
			// itself loads when focus leaves the combo.
			if (e.KeyCode == Keys.F2)
			{
				Reportes.frmConsultaCuentasCredito frmConsulta = new Reportes.frmConsultaCuentasCredito(pscConnection);
				if (frmConsulta.ShowDialog() == DialogResult.OK)
				{
					cbxCuentaCredito.Value = frmConsulta.CodigoSeleccionado;
				}
			}
			else if( e.KeyCode == Keys.Return)
			{
				txtConcepto.SelectAll();
				txtConcepto.Focus();
			}
		}

		/// <summary>
		/// Enter moves through the receipt fields in order: number, date, amount.
		/// </summary>
		private void txtNumeroRecibo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return )
			{
				txtFechaEmision.Focus();
			}
		}

		private void txtFechaEmision_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return )
			{
				txtMontoTotal.Focus();
			}
		}

		/// <summary>
		/// For customer receipts a positive total is locked before payments are assigned to
		/// documents. Employee receipts also need at least one pending deduction; focus then goes
		/// into edit mode on the first payment cell. Cancel or a type change enables the total
		/// again.
		/// </summary>
		private void txtMontoTotal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return)
			{
				if( Convert.ToInt32(OpcionRecibo.Value) == 1)
				{
					if( txtMontoTotal.Value > 0)
					{
						txtMontoTotal.Enabled = false;
						cmdRegistrar.Focus();
					}
				}
				else if (Convert.ToInt32(OpcionRecibo.Value) == 2)
				{
					if( txtMontoTotal.Value > 0 && grDetallePendientes.Rows.Count > 0)
					{
						this.grDetallePendientes.Focus();
						this.grDetallePendientes.ActiveCell = this.grDetallePendientes.Rows[0].Cells["abono"];
						this.grDetallePendientes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode,false,false);
						txtMontoTotal.Enabled = false;
					}
				}
				else
				{
					cmdRegistrar.Focus();
				}
			}
		}

		private void txtFechaEmision_Enter(object sender, System.EventArgs e)
		{
			txtFechaEmision.SelectAll();
		}

		/// <summary>
		/// Only types other than customer receipts check the date, because the customer date field
		/// is disabled. A date later than the server time needs authorization. Declining, or a
		/// failed validation that throws, puts the server time back and returns focus to the field.
		/// </summary>
		private void txtFechaEmision_Validated(object sender, System.EventArgs e)
		{
			if(Convert.ToInt32(OpcionRecibo.Value) != 1)
			{
				DateTime dFecha = Tools.Now(pscConnection);
				
				if (((DateTime)txtFechaEmision.Value) > dFecha)
				{
					if(Galnelin.Bodega.AlertasSistema.Question("La fecha ingresada es mayor a la actual. Si desea postfechar el documento necesita autorizacion.\nDesea ingresar clave?") == DialogResult.Yes)
					{
						try
						{
							new Galnelin.Bodega.frmValidacionUsuario(pscConnection).ValidarUsuario(sUsuario);						
						}
						catch (Galnelin.Core.GalnelinException exc)
						{
							Galnelin.Bodega.AlertasSistema.Error(exc.Message);
							txtFechaEmision.Value = dFecha;
							txtFechaEmision.SelectAll();
							txtFechaEmision.Focus();
						}
					}
					else
					{
						txtFechaEmision.Value = dFecha;
						txtFechaEmision.SelectAll();
						txtFechaEmision.Focus();
					}
				}
			}
		}

		/// <summary>
		/// The checkbox is hidden by the designer. Either state clears the number, and only the
		/// checked state lets it be edited.
		/// </summary>
		private void chkReciboManual_CheckedValueChanged(object sender, System.EventArgs e)
		{
			if( chkReciboManual.Checked )
			{
				txtNumeroRecibo.Value = "";
				txtNumeroRecibo.Enabled = true;
			}
			else
			{
				txtNumeroRecibo.Value = "";
				txtNumeroRecibo.Enabled = false;
			}
		}

		private void cmbEmisorRecibo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return )
			{
				txtMontoTotal.SelectAll();
				txtMontoTotal.Focus();
			}
		}

		/// <summary>
		/// Either state clears txtNumeroRecibo. Only whether the provisional number box is enabled
		/// follows the check.
		/// </summary>
		private void ultraCheckEditor1_CheckedValueChanged(object sender, System.EventArgs e)
		{
			if( chkReciboProvisional.Checked )
			{
				txtNumeroRecibo.Text = "";
				txtNumeroReciboProvisional.Enabled = true;
			}
			else
			{
				txtNumeroRecibo.Text = "";
				txtNumeroReciboProvisional.Enabled = false;
			}
		}


		#region Funcionalidades de Opcion
		/// <summary>
		/// Every type change clears all entered data first. The date is then set from the local
		/// clock and enabled. Customer receipts replace it with the branch billing date and disable
		/// it; the other types keep it editable and subject to txtFechaEmision_Validated.
		/// </summary>
		private void OpcionRecibo_ValueChanged(object sender, System.EventArgs e)
		{
			LimpiarPantalla();
			txtFechaEmision.Value=System.DateTime.Now;
			txtFechaEmision.Enabled = true;
			switch(Convert.ToInt16(OpcionRecibo.Value))
			{
				case 1:
					cmbCodigoEmpleado.Visible = false;
					lblEmpleado.Visible = false;
					lblBuscar.Visible = false;
					grDetallePendientes.Visible = false;
					txtFechaEmision.Enabled = false;
					txtFechaEmision.Value = CapturarFechaRecibo();
					grdSaldos.Visible = true;
					lblCliente.Visible = true;
					txtNombre.Enabled = false;
					txtNombre.ReadOnly = true;
					lblCuentaCredito.Visible = true;
					txtCodigoCliente.Visible = true;
					cbxCuentaCredito.Visible = true;
					Agrupacion4.Visible = true;
					Size = szTamanio_Inicial_Pantalla;					
					cbxCuentaCredito.Focus();
					break;
				case 2:
					lblEmpleado.Visible = true;
					cmbCodigoEmpleado.Visible = true;
					lblBuscar.Visible = true;
					grDetallePendientes.Visible = true;
					grdSaldos.Visible = false;
					txtNombre.Enabled = false;
					lblCliente.Visible = false;
					txtNombre.ReadOnly = true;
					lblCuentaCredito.Visible = false;
					txtCodigoCliente.Visible = false;
					cbxCuentaCredito.Visible = false;
					Agrupacion4.Visible = true;
					Size = szTamanio_Inicial_Pantalla;
					cmbCodigoEmpleado.Focus();
					break;
				// Case 3 falls through to case 4, so both show the same name-only layout.
				case 3:
					
				case 4:
					cmbCodigoEmpleado.Visible = false;
					lblEmpleado.Visible = false;
					lblBuscar.Visible = false;
					txtNombre.ReadOnly = false;
					grDetallePendientes.Visible = false;
					grdSaldos.Visible = false;
					txtNombre.Enabled = true;
					lblEmpleado.Visible = false;
					Agrupacion4.Visible = false;
					cbxCuentaCredito.Visible = false;
					txtCodigoCliente.Visible = false;
					lblCuentaCredito.Visible = false;
					lblCliente.Visible = false;
					// A fixed smaller size that leaves out the documents area hidden for these
					// types.
					Size = new Size(548,332);
					txtNombre.SelectAll();					
					txtNombre.Focus();
					break;
			}
		}

		/// <summary>
		/// The branch billing date is read from the server on each call; pscConnection is passed by
		/// reference to the helper.
		/// </summary>
		private object CapturarFechaRecibo()
		{
			return Tools.FacturacionDate(ref pscConnection,sSucursal.NumSucursal);
		}


		/// <summary>
		/// Same reset as cmdCancelar_Click but without moving focus. It runs from
		/// OpcionRecibo_ValueChanged, which sets focus by type afterwards.
		/// </summary>
		private void LimpiarPantalla()
		{
			cbxCuentaCredito.Value = "";
			txtCodigoCliente.Text = "";
			txtNombre.Text = "";
			txtSaldoActual.Value = 0;
			txtNumeroRecibo.Text = "";
			txtFechaEmision.Value = Galnelin.Core.Tools.Now(pscConnection);
			txtMontoTotal.Value = 0;
			cmbEmisorRecibo.Value = System.DBNull.Value;
			txtConcepto.Text = "";
			dt.Clear();
			cmbCodigoEmpleado.Value = System.DBNull.Value;
			txtMontoRestante.Value = 0;
			ccCuentaCredito = new ClienteCredito(pscConnection);
			mccSaldos = new MovimientoClienteCollection(pscConnection);
			grdSaldos.DataSource = mccSaldos.GetTable();
			txtMontoTotal.Enabled = true;
			cmdRegistrar.Enabled = false;
			cmdCancelar.Enabled = false;
			cbxCuentaCredito.Enabled = true;
		}
		#endregion

		/// <summary>
		/// The two keys are checked separately. Return moves to the concept field, and F2 opens the
		/// employee lookup owned by this form and puts the chosen code in the combo.
		/// </summary>
		private void cmbCodigoEmpleado_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return )
			{
				txtConcepto.SelectAll();
				txtConcepto.Focus();
			}
			if( e.KeyCode == Keys.F2 )
			{
				Galnelin.CuentasxCobrar.frmConsulta_Empleado frmConsulta = 
					new Galnelin.CuentasxCobrar.frmConsulta_Empleado(this.pscConnection);
				if(frmConsulta.ShowDialog(this) == DialogResult.OK)
				{
					cmbCodigoEmpleado.Value = frmConsulta.sCodigoEmpleado;
				}
			}
		}

		private void OpcionRecibo_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// An empty code does nothing. Otherwise the employee is loaded for this branch, the name
		/// parts are joined with spaces into txtNombre, the pending deductions are loaded, and
		/// their balances are summed as the current balance.
		/// </summary>
		private void cmbCodigoEmpleado_Leave(object sender, System.EventArgs e)
		{
			if(cmbCodigoEmpleado.Text.Trim() != "")
			{
				Galnelin.CuentasxCobrar.Clases.Empleado empleado = new Galnelin.CuentasxCobrar.Clases.Empleado(this.pscConnection);
				empleado.CargarDatosEmpleado(cmbCodigoEmpleado.Text.Trim(),this.sSucursal.NumSucursal);

				if(empleado.Recuperado)
				{
					this.txtNombre.Value = empleado.Primernombre+ " " + empleado.Segundonombre+ " " + empleado.Primerapellido+ " " + empleado.Segundoapellido;

					// The deduction query takes the combo's Value, while the employee lookup above
					// uses its trimmed Text.
					CargarDeduccionesPendientes(this.cmbCodigoEmpleado.Value.ToString());
					this.txtSaldoActual.Value = this.SumaCargos();
				}
				else
				{
					MessageBox.Show("No se pudo recuperar el empleado");
				}


			}
		}

		/// <summary>
		/// Adds up the saldo column of every deduction row to show the employee's current balance.
		/// </summary>
		private decimal SumaCargos()
		{
			decimal monto = 0;

			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in this.grDetallePendientes.Rows)
			{
				monto += Convert.ToDecimal(row.Cells["saldo"].Value); 
			}

			return monto;

		}
		/// <summary>
		/// Only deductions with a positive balance are returned, oldest first, each with a payment
		/// column starting at 0.00. The column names must match the keys of grDetallePendientes'
		/// band and those read by sumaCreditos and GuardarTransaccionesPago.
		/// </summary>
		private void CargarDeduccionesPendientes(string sCodigoEmpleado)
		{
			Devart.Data.PostgreSql.PgSqlCommand pgsd = new Devart.Data.PostgreSql.PgSqlCommand("select iddeduccion, "+
				" fechaotorgado ,"+
				"tipodeduccion,"+
				"saldo , "+
				"0.00 as abono "+
				"from planilla.sp_deduccionxempleado(:codigoempleado, :sucursal) " +
				"  where saldo > 0 " +
				" order by fechaotorgado",pscConnection);
			
			pgsd.Parameters.Add("codigoempleado",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = sCodigoEmpleado;
			pgsd.Parameters.Add("sucursal",Devart.Data.PostgreSql.PgSqlType.VarChar).Value = this.sSucursal.NumSucursal;

			Devart.Data.PostgreSql.PgSqlDataAdapter psda = new Devart.Data.PostgreSql.PgSqlDataAdapter(pgsd);

			// Clearing before Fill replaces the previous employee's rows instead of adding to
			// them.
			this.dt.Clear();

			psda.Fill(this.dt);
		}

		/// <summary>
		/// The two checks are independent. Ctrl+Enter therefore moves to the cell below and then
		/// puts focus on Registrar.
		/// </summary>
		private void grDetallePendientes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				grDetallePendientes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell,false,false);
			}

			if( e.Control == true && e.KeyCode == Keys.Enter )
			{
				cmdRegistrar.Focus();
			}

		}

		private void grDetallePendientes_AfterCellActivate(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Checks a payment typed in the employee grid against what fits in the row and the row's
		/// balance. On success the remaining amount is refreshed from the sum of all payments.
		/// </summary>
		private void grDetallePendientes_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (e.Cell.Column.Key == "abono")
			{
				bool bVolver = false;
				Infragistics.Win.UltraWinGrid.UltraGridRow fila = grDetallePendientes.ActiveRow;
				// What fits in this row: the remaining amount plus the payment the row already held, that
				// is the total less the other rows' payments.
				decimal dDisponible = Convert.ToDecimal(this.txtMontoTotal.Value) - (this.sumaCreditos() - Convert.ToDecimal(e.Cell.Value));

				// For example, with a total of 500, 200 paid on another row and 350 typed here:
				// sumaCreditos gives 550, so dDisponible = 500 − (550 − 350) = 300, and 350 is
				// rejected.
				if(Convert.ToDecimal(e.Cell.Value) <= dDisponible)
				{
					if(Convert.ToDecimal(e.Cell.Value) <= Convert.ToDecimal(fila.Cells["saldo"].Value))
					{
						this.txtMontoRestante.Value = Convert.ToDecimal(this.txtMontoTotal.Value) - this.sumaCreditos();
					}
					else
					{
						MessageBox.Show("Error: No puede asignar un monto mayor al saldo pendiente del documento.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						bVolver = true;
					}
				}
				else
				{
					MessageBox.Show("Error: No puede asignar un monto mayor al monto restante por asignar.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					bVolver = true;
				}
				// Continuing that example with a row balance of 400, the cell is set to 300 and
				// the remaining amount to 0. With a balance of 250 the cell becomes 250 and the
				// remaining amount is 500 − 450 = 50.
				if( bVolver )
				{
					// Volver a poner el monto anterior.
					if( dDisponible < Convert.ToDecimal(fila.Cells["saldo"].Value) )
					{
						// Grid events are off while the cell is rewritten, so this handler does
						// not run again. That is why the remaining amount is set here by hand.
						this.grDetallePendientes.EventManager.AllEventsEnabled = false;
						e.Cell.Value = dDisponible;
						this.grDetallePendientes.EventManager.AllEventsEnabled = true;
                        // What fits in the row has just been put into the cell, so nothing is left
                        // to assign.
                        txtMontoRestante.Value =0.00m;
					}
					else
					{
						this.grDetallePendientes.EventManager.AllEventsEnabled = false;
						e.Cell.Value = fila.Cells["saldo"].Value;
						this.grDetallePendientes.EventManager.AllEventsEnabled = true;
                        this.txtMontoRestante.Value = Convert.ToDecimal(this.txtMontoTotal.Value) - sumaCreditos();
					}
				}
			}
		}

		/// <summary>
		/// Enter continues the entry order from concept to issuer, and the issuer combo then moves
		/// to the total.
		/// </summary>
		private void txtConcepto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if( e.KeyCode == Keys.Return )
			{
				cmbEmisorRecibo.Focus();
			}
		}

        /// <summary>
        /// The name field is only editable for other-concept and cheque receipts. Enter passes to
        /// the concept, which starts the same chain of fields.
        /// </summary>
        private void txtNombre_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if( e.KeyCode == Keys.Return )
            {
                txtConcepto.SelectAll();
                this.txtConcepto.Focus();
            }
        }

	}
}
