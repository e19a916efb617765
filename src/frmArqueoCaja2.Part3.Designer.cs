using System;
using System.Collections.Generic;
using System.Drawing;
using System.Printing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Infragistics.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using System.Data.SqlClient;
using System.Xml.XPath;
using Devart.Data.PostgreSql;
using Galnelin;
using GrapeCity.ActiveReports;

namespace Galnelin.CuentasxCobrar
{
	public  partial class frmArqueoCaja2 : System.Windows.Forms.Form
	{
		#region InitializeComponentPart3

        /// <summary>
        /// Grid columns bind by key name, so renaming a key detaches it from its data;
        /// grPagosLiquidacion rows default to pending, not deposited.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.txtTotalIngresosNeto2.TabIndex = 11;
            this.toolTip1.SetToolTip(this.txtTotalIngresosNeto2, "Tota Ingreso Neto de la Pagina Anterior");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            appearance30.ForeColor = System.Drawing.Color.Red;
            appearance30.TextHAlignAsString = "Right";
            this.ultraLabel32.Appearance = appearance30;
            this.ultraLabel32.Location = new System.Drawing.Point(44, 33);
            this.ultraLabel32.Name = "ultraLabel32";
            this.ultraLabel32.Size = new System.Drawing.Size(528, 16);
            this.ultraLabel32.TabIndex = 12;
            this.ultraLabel32.Text = ".....................................................................................................................................................................................";
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.grdTarjetaCredito);
            this.groupBox6.Location = new System.Drawing.Point(10, 64);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(412, 121);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Tarjeta de Credito(ISV no Incluido)";
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            appearance7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grdTarjetaCredito.DisplayLayout.Appearance = appearance7;
            this.grdTarjetaCredito.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion1", 0);
            ultraGridColumn1.Format = "#,##0.00";
            ultraGridColumn1.Header.Caption = "Descripcion";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 132;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            appearance8.TextHAlignAsString = "Right";
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montodetallado", 1);
            ultraGridColumn2.CellAppearance = appearance8;
            ultraGridColumn2.Format = "#,##0.00";
            ultraGridColumn2.Header.Caption = "Monto Detallado";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 106;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            appearance9.TextHAlignAsString = "Right";
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototal", 2);
            ultraGridColumn3.CellAppearance = appearance9;
            ultraGridColumn3.Format = "#,##0.00";
            ultraGridColumn3.Header.Caption = "Monto Total";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 115;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion2", 3);
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacobro", 4);
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("autorizadopor", 5);
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("banco", 6);
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.grdTarjetaCredito.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.grdTarjetaCredito.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsXPCommand;
            this.grdTarjetaCredito.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdTarjetaCredito.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdTarjetaCredito.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdTarjetaCredito.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdTarjetaCredito.Location = new System.Drawing.Point(13, 15);
            this.grdTarjetaCredito.Name = "grdTarjetaCredito";
            this.grdTarjetaCredito.Size = new System.Drawing.Size(393, 100);
            this.grdTarjetaCredito.TabIndex = 10;
            this.toolTip1.SetToolTip(this.grdTarjetaCredito, "Muestra el Detalle de el monto gravado de las Tarjetas de Credito ");
            this.ultraTabPageControl3.Controls.Add(this.cmdPostearDepositos);
            this.ultraTabPageControl3.Controls.Add(this.cmdRecargarNOtasCreditoDepositos);
            this.ultraTabPageControl3.Controls.Add(this.groupBox12);
            this.ultraTabPageControl3.Controls.Add(this.groupBox11);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(870, 572);
            this.cmdPostearDepositos.Location = new System.Drawing.Point(629, 419);
            this.cmdPostearDepositos.Name = "cmdPostearDepositos";
            this.cmdPostearDepositos.Size = new System.Drawing.Size(98, 32);
            this.cmdPostearDepositos.TabIndex = 51;
            this.cmdPostearDepositos.Text = "Postear Depositos";
            this.toolTip1.SetToolTip(this.cmdPostearDepositos, "Click para postear un nuevo deposito");
            this.cmdPostearDepositos.Click += new System.EventHandler(this.cmdPostearDepositos_Click);
            this.cmdRecargarNOtasCreditoDepositos.Location = new System.Drawing.Point(528, 419);
            this.cmdRecargarNOtasCreditoDepositos.Name = "cmdRecargarNOtasCreditoDepositos";
            this.cmdRecargarNOtasCreditoDepositos.Size = new System.Drawing.Size(98, 32);
            this.cmdRecargarNOtasCreditoDepositos.TabIndex = 50;
            this.cmdRecargarNOtasCreditoDepositos.Text = "Refrescar Depositos";
            this.toolTip1.SetToolTip(this.cmdRecargarNOtasCreditoDepositos, "Refresca los datos de los depositos");
            this.cmdRecargarNOtasCreditoDepositos.Visible = false;
            this.cmdRecargarNOtasCreditoDepositos.Click += new System.EventHandler(this.cmdRecargarNOtasCreditoDepositos_Click);

            this.groupBox12.BackColor = System.Drawing.Color.Transparent;
            this.groupBox12.Controls.Add(this.grdPendientes);
            this.groupBox12.Controls.Add(this.cmdGuardarPendientes);
            this.groupBox12.Location = new System.Drawing.Point(14, 211);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(790, 208);
            this.groupBox12.TabIndex = 49;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Documentos Pendientes";
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            appearance31.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grdPendientes.DisplayLayout.Appearance = appearance31;
            this.grdPendientes.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pago", 0);
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn28.Header.Caption = "Pago";
            ultraGridColumn28.Header.VisiblePosition = 2;
            ultraGridColumn28.Width = 160;
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            appearance32.TextHAlignAsString = "Right";
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", 1);
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn29.CellAppearance = appearance32;
            ultraGridColumn29.Format = "#,##0.00";
            ultraGridColumn29.Header.Caption = "Monto";
            ultraGridColumn29.Header.VisiblePosition = 3;
            ultraGridColumn29.Width = 159;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaliquidacion", 2);
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn30.Header.Caption = "Fecha Liq.";
            ultraGridColumn30.Header.VisiblePosition = 1;
            ultraGridColumn30.Width = 90;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("emisor", 3);
            ultraGridColumn31.Header.Caption = "Emisor";
            ultraGridColumn31.Header.VisiblePosition = 4;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 85;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("seleccionar", 4);
            ultraGridColumn32.Header.Caption = "Seleccionar";
            ultraGridColumn32.Header.VisiblePosition = 5;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 31;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransaccion", 5);
            ultraGridColumn33.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn33.Header.Caption = "No.Trans.";
            ultraGridColumn33.Header.VisiblePosition = 8;
            ultraGridColumn33.Width = 127;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("deposito", 6);
            ultraGridColumn34.Header.Caption = "Dep.";
            ultraGridColumn34.Header.VisiblePosition = 6;
            ultraGridColumn34.Width = 76;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pendiente", 7);
            ultraGridColumn35.Header.Caption = "Pend.";
            ultraGridColumn35.Header.VisiblePosition = 7;
            ultraGridColumn35.Width = 51;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("idliquidacion", 8);
            ultraGridColumn36.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn36.Header.Caption = "Id Liq.";
            ultraGridColumn36.Header.VisiblePosition = 0;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn36.Width = 37;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 9);
            ultraGridColumn37.Header.VisiblePosition = 9;
            ultraGridColumn37.Hidden = true;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("autorizadopor", 10);
            ultraGridColumn38.Header.VisiblePosition = 10;
            ultraGridColumn38.Hidden = true;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OK", 11);
            ultraGridColumn39.DataType = typeof(bool);
            ultraGridColumn39.DefaultCellValue = false;
            ultraGridColumn39.Header.VisiblePosition = 11;
            ultraGridColumn39.Width = 65;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39});
            this.grdPendientes.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.grdPendientes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsXPCommand;
            this.grdPendientes.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdPendientes.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdPendientes.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdPendientes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdPendientes.Location = new System.Drawing.Point(16, 24);
            this.grdPendientes.Name = "grdPendientes";
            this.grdPendientes.Size = new System.Drawing.Size(768, 144);
            this.grdPendientes.TabIndex = 48;
            this.grdPendientes.Text = "DOCUMENTOS PENDIENTES";
            this.toolTip1.SetToolTip(this.grdPendientes, "Detalle de los Documentos Pendientes por Liberar");
            this.grdPendientes.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDocumentosRealizar_CellChange);
            this.cmdGuardarPendientes.Location = new System.Drawing.Point(16, 171);
            this.cmdGuardarPendientes.Name = "cmdGuardarPendientes";
            this.cmdGuardarPendientes.Size = new System.Drawing.Size(160, 32);
            this.cmdGuardarPendientes.TabIndex = 47;
            this.cmdGuardarPendientes.Text = "2. Modificar Pendientes y Actualizar Liquidacion";
            this.toolTip1.SetToolTip(this.cmdGuardarPendientes, "Click aqui para Liberar los Depositos pendientes...");
            this.cmdGuardarPendientes.Click += new System.EventHandler(this.cmdGuardarPendientes_Click);
            this.groupBox11.BackColor = System.Drawing.Color.Transparent;
            this.groupBox11.Controls.Add(this.cmdGuardarPagos);
            this.groupBox11.Controls.Add(this.grPagosLiquidacion);
            this.groupBox11.Location = new System.Drawing.Point(14, 0);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(790, 208);
            this.groupBox11.TabIndex = 48;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Pagos de la Liquidacion";
            this.cmdGuardarPagos.Location = new System.Drawing.Point(16, 170);
            this.cmdGuardarPagos.Name = "cmdGuardarPagos";
            this.cmdGuardarPagos.Size = new System.Drawing.Size(164, 32);
            this.cmdGuardarPagos.TabIndex = 46;
            this.cmdGuardarPagos.Text = "1. Guardar Pagos de la Liquidacion";
            this.toolTip1.SetToolTip(this.cmdGuardarPagos, "Si todo esta correcto..Haga click en este boton para Guardar la Liquidacion...");
            this.cmdGuardarPagos.Click += new System.EventHandler(this.cmdGuardarPagos_Click);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            appearance25.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grPagosLiquidacion.DisplayLayout.Appearance = appearance25;
            this.grPagosLiquidacion.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pago", 0);
            ultraGridColumn18.Header.Caption = "Pago";
            ultraGridColumn18.Header.VisiblePosition = 2;
            ultraGridColumn18.Width = 149;
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            appearance26.TextHAlignAsString = "Right";
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", 1);
            ultraGridColumn27.CellAppearance = appearance26;
            ultraGridColumn27.Format = "#,##0.00";
            ultraGridColumn27.Header.Caption = "Monto";
            ultraGridColumn27.Header.VisiblePosition = 3;
            ultraGridColumn27.Width = 172;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("deposito", 2);
            ultraGridColumn9.DataType = typeof(bool);
            ultraGridColumn9.DefaultCellValue = false;
            ultraGridColumn9.Header.Caption = "Dep.";
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Width = 64;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("pendiente", 3);
            ultraGridColumn8.DataType = typeof(bool);
            ultraGridColumn8.DefaultCellValue = true;
            ultraGridColumn8.Header.Caption = "Pend.";
            ultraGridColumn8.Header.VisiblePosition = 5;
            ultraGridColumn8.Width = 51;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransaccion", 4);
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn10.Header.Caption = "No.Trans.";
            ultraGridColumn10.Header.VisiblePosition = 6;
            ultraGridColumn10.Width = 130;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechaliquidacion", 5);
            ultraGridColumn11.DataType = typeof(System.DateTime);
            ultraGridColumn11.Header.Caption = "Fecha Liq.";
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn11.Width = 102;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("idliquidacion", 6);
            ultraGridColumn25.Header.Caption = "Id Liq.";
            ultraGridColumn25.Header.VisiblePosition = 0;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.Width = 35;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 7);
            ultraGridColumn24.Header.VisiblePosition = 7;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 66;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("autorizadopor", 8);
            ultraGridColumn17.Header.VisiblePosition = 8;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 70;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OK", 9);
            ultraGridColumn12.DataType = typeof(bool);
            ultraGridColumn12.DefaultCellValue = false;
            ultraGridColumn12.Header.VisiblePosition = 9;
            ultraGridColumn12.Width = 60;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("banco", 10);
            ultraGridColumn22.Header.VisiblePosition = 10;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Width = 66;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("chequeautorizadopor", 11);
            ultraGridColumn21.Header.VisiblePosition = 11;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 81;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacobrocheque", 12);
            ultraGridColumn20.Header.VisiblePosition = 12;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 77;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn18,
            ultraGridColumn27,
            ultraGridColumn9,
            ultraGridColumn8,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn25,
            ultraGridColumn24,
            ultraGridColumn17,
            ultraGridColumn12,
            ultraGridColumn22,
            ultraGridColumn21,
            ultraGridColumn20});            
            ultraGridBand8.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand8.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand8.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand8.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ultraGridBand8.SummaryFooterCaption = "Totales";
            this.grPagosLiquidacion.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.grPagosLiquidacion.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsXPCommand;
            this.grPagosLiquidacion.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grPagosLiquidacion.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.grPagosLiquidacion.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grPagosLiquidacion.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.grPagosLiquidacion.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grPagosLiquidacion.DisplayLayout.Override.SummaryFooterAppearance = appearance29;
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.grPagosLiquidacion.DisplayLayout.Override.SummaryValueAppearance = appearance28;
            this.grPagosLiquidacion.Location = new System.Drawing.Point(16, 24);
            this.grPagosLiquidacion.Name = "grPagosLiquidacion";
            this.grPagosLiquidacion.Size = new System.Drawing.Size(768, 144);            
            this.grPagosLiquidacion.TabIndex = 47;
            this.grPagosLiquidacion.Text = "PAGO DE LA LIQUIDACION";
            this.toolTip1.SetToolTip(this.grPagosLiquidacion, "Detalle de los pagos de la Liquidacion");
            this.grPagosLiquidacion.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grPagosLiquidacion_CellChange);

            this.cDetalleComisiones1.Cajaid = null;
            this.cDetalleComisiones1.Conexion = null;
            this.cDetalleComisiones1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cDetalleComisiones1.FechaDesde = new System.DateTime(((long)(0)));
            this.cDetalleComisiones1.FechaHasta = new System.DateTime(((long)(0)));
            this.cDetalleComisiones1.LiquidacionProforma = false;
            this.cDetalleComisiones1.Location = new System.Drawing.Point(0, 18);
            this.cDetalleComisiones1.Name = "cDetalleComisiones1";
            this.cDetalleComisiones1.Size = new System.Drawing.Size(884, 138);
            this.cDetalleComisiones1.Sucursal =null;
            this.cDetalleComisiones1.TabIndex = 26;
            this.toolTip1.SetToolTip(this.cDetalleComisiones1, "Muestra el Detalle de las Comisiones de Mecanicas Pagadas este dia");

            this.cFacturasConTarjetaCredito1.conexion = null;
            this.cFacturasConTarjetaCredito1.fecha = new System.DateTime(((long)(0)));
            this.cFacturasConTarjetaCredito1.Location = new System.Drawing.Point(0, 18);
            this.cFacturasConTarjetaCredito1.LiquidacionProforma = false;
            this.cFacturasConTarjetaCredito1.Name = "cFacturasConTarjetaCredito1";
            this.cFacturasConTarjetaCredito1.Size = new System.Drawing.Size(884, 139);
            this.cFacturasConTarjetaCredito1.sucursal =null;
            this.cFacturasConTarjetaCredito1.TabIndex = 28;
            this.toolTip1.SetToolTip(this.cFacturasConTarjetaCredito1, "Muestra un detalle de las Facturas que Fueron pagadas con tarjeta de credito");

            this.cDetalleRecibos1.Conexion =null;
            this.cDetalleRecibos1.Fecha = new System.DateTime(((long)(0)));
            this.cDetalleRecibos1.LiquidacionProforma = false;
            this.cDetalleRecibos1.Location = new System.Drawing.Point(0, 18);
            this.cDetalleRecibos1.Name = "cDetalleRecibos1";
            this.cDetalleRecibos1.Size = new System.Drawing.Size(884, 144);
            this.cDetalleRecibos1.Sucursal = null;
            this.cDetalleRecibos1.TabIndex = 30;
            this.toolTip1.SetToolTip(this.cDetalleRecibos1, "Muestra el detalle de los recibos posteados en esta liquidacion");
            this.cDetalleRecibos1.Load += new System.EventHandler(this.cDetalleRecibos1_Load);
            
            this.grVales.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn166 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransaccion", 0);
            ultraGridColumn166.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            appearance97.TextHAlignAsString = "Right";
            ultraGridColumn166.CellAppearance = appearance97;
            ultraGridColumn166.Header.Caption = "#Vale";
            ultraGridColumn166.Header.VisiblePosition = 0;
            ultraGridColumn166.Width = 49;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn167 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha", 1);
            ultraGridColumn167.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn167.Header.Caption = "Fecha";
            ultraGridColumn167.Header.VisiblePosition = 1;
            ultraGridColumn167.Width = 113;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn168 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", 2);
            ultraGridColumn168.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            appearance98.TextHAlignAsString = "Right";
            ultraGridColumn168.CellAppearance = appearance98;
            ultraGridColumn168.Format = "#,##0.00";
            ultraGridColumn168.Header.Caption = "Monto";
            ultraGridColumn168.Header.VisiblePosition = 2;
            ultraGridColumn168.Width = 92;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn169 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo", 3);
            ultraGridColumn169.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn169.Header.Caption = "Tipo";
            ultraGridColumn169.Header.VisiblePosition = 3;
            ultraGridColumn169.Hidden = true;
            ultraGridColumn169.Width = 88;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn170 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrejefe", 4);
            ultraGridColumn170.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn170.Header.Caption = "Autorizado Por";
            ultraGridColumn170.Header.VisiblePosition = 4;
            ultraGridColumn170.Width = 108;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn171 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecajero", 5);
            ultraGridColumn171.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn171.Header.Caption = "Entregado Por:";
            ultraGridColumn171.Header.VisiblePosition = 5;
            ultraGridColumn171.Width = 126;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn172 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 6, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            ultraGridColumn172.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn172.Header.Caption = "Numero Cuenta";
            ultraGridColumn172.Header.VisiblePosition = 6;
            ultraGridColumn172.Width = 146;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn173 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecorto", 7);
            ultraGridColumn173.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn173.Header.Caption = "Banco";
            ultraGridColumn173.Header.VisiblePosition = 7;
            ultraGridColumn173.Width = 140;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn174 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OK", 8);
            ultraGridColumn174.DataType = typeof(bool);
            ultraGridColumn174.DefaultCellValue = false;
            ultraGridColumn174.Header.VisiblePosition = 8;
            ultraGridColumn174.Width = 72;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand33 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            ultraGridBand33.Columns.AddRange(new object[] {
            ultraGridColumn166,
            ultraGridColumn167,
            ultraGridColumn168,
            ultraGridColumn169,
            ultraGridColumn170,
            ultraGridColumn171,
            ultraGridColumn172,
            ultraGridColumn173,
            ultraGridColumn174});
            ultraGridBand33.SummaryFooterCaption = "Totales";
            this.grVales.DisplayLayout.BandsSerializer.Add(ultraGridBand33);
            this.grVales.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grVales.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grVales.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            appearance99.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.grVales.DisplayLayout.Override.SummaryFooterAppearance = appearance99;
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            appearance101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.grVales.DisplayLayout.Override.SummaryValueAppearance = appearance101;
            this.grVales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grVales.Location = new System.Drawing.Point(0, 18);
            this.grVales.Name = "grVales";
            this.grVales.Size = new System.Drawing.Size(884, 145);
            this.grVales.TabIndex = 87;
            this.grVales.Text = "Vales Efectuados";
            this.toolTip1.SetToolTip(this.grVales, "Muestra el detalle de los Vales de Bancos posteados para esta liquidacion");


            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            appearance102.BackColor = System.Drawing.SystemColors.Window;
            appearance102.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grFacturasNotaCredito.DataMember = null;
            this.grFacturasNotaCredito.DataSource = this.ultraDataSource1;
            this.grFacturasNotaCredito.DisplayLayout.Appearance = appearance102;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn175 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            ultraGridColumn175.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn175.Header.VisiblePosition = 0;
            ultraGridColumn175.Width = 202;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn176 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototal");
            ultraGridColumn176.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            appearance103.TextHAlignAsString = "Right";
            ultraGridColumn176.CellAppearance = appearance103;
            ultraGridColumn176.Format = "#,##0.00";
            ultraGridColumn176.Header.VisiblePosition = 1;
            ultraGridColumn176.Width = 112;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand34 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            ultraGridBand34.Columns.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridColumn[] {
            ultraGridColumn175,
            ultraGridColumn176});
            this.grFacturasNotaCredito.DisplayLayout.BandsSerializer.Add(ultraGridBand34);
            this.grFacturasNotaCredito.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grFacturasNotaCredito.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            appearance104.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance104.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance104.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance104.BorderColor = System.Drawing.SystemColors.Window;
            this.grFacturasNotaCredito.DisplayLayout.GroupByBox.Appearance = appearance104;
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            appearance105.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grFacturasNotaCredito.DisplayLayout.GroupByBox.BandLabelAppearance = appearance105;
            this.grFacturasNotaCredito.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grFacturasNotaCredito.DisplayLayout.GroupByBox.Hidden = true;
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            appearance106.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance106.BackColor2 = System.Drawing.SystemColors.Control;
            appearance106.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance106.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grFacturasNotaCredito.DisplayLayout.GroupByBox.PromptAppearance = appearance106;
            this.grFacturasNotaCredito.DisplayLayout.MaxColScrollRegions = 1;
            this.grFacturasNotaCredito.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            appearance107.BackColor = System.Drawing.SystemColors.Window;
            appearance107.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grFacturasNotaCredito.DisplayLayout.Override.ActiveCellAppearance = appearance107;
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            appearance108.BackColor = System.Drawing.SystemColors.Highlight;
            appearance108.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grFacturasNotaCredito.DisplayLayout.Override.ActiveRowAppearance = appearance108;
            this.grFacturasNotaCredito.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grFacturasNotaCredito.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            appearance109.BackColor = System.Drawing.SystemColors.Window;
            this.grFacturasNotaCredito.DisplayLayout.Override.CardAreaAppearance = appearance109;
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            appearance110.BorderColor = System.Drawing.Color.Silver;
            appearance110.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grFacturasNotaCredito.DisplayLayout.Override.CellAppearance = appearance110;
            this.grFacturasNotaCredito.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grFacturasNotaCredito.DisplayLayout.Override.CellPadding = 0;
            this.grFacturasNotaCredito.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            appearance111.BackColor = System.Drawing.SystemColors.Control;
            appearance111.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance111.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance111.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance111.BorderColor = System.Drawing.SystemColors.Window;
            this.grFacturasNotaCredito.DisplayLayout.Override.GroupByRowAppearance = appearance111;
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            appearance112.TextHAlignAsString = "Left";
            this.grFacturasNotaCredito.DisplayLayout.Override.HeaderAppearance = appearance112;
            this.grFacturasNotaCredito.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grFacturasNotaCredito.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            appearance113.BackColor = System.Drawing.SystemColors.Window;
            appearance113.BorderColor = System.Drawing.Color.Silver;
            this.grFacturasNotaCredito.DisplayLayout.Override.RowAppearance = appearance113;
            this.grFacturasNotaCredito.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.grFacturasNotaCredito.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            appearance114.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grFacturasNotaCredito.DisplayLayout.Override.TemplateAddRowAppearance = appearance114;
            this.grFacturasNotaCredito.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grFacturasNotaCredito.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grFacturasNotaCredito.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grFacturasNotaCredito.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grFacturasNotaCredito.Location = new System.Drawing.Point(0, 18);
            this.grFacturasNotaCredito.Name = "grFacturasNotaCredito";
            this.grFacturasNotaCredito.Size = new System.Drawing.Size(884, 172);
            this.grFacturasNotaCredito.TabIndex = 11;
            this.grFacturasNotaCredito.Text = "ultraGrid1";
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("numerodocumento");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("montototal");
            ultraDataColumn15.DataType = typeof(decimal);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn13,
            ultraDataColumn15});
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            appearance115.BackColor = System.Drawing.SystemColors.Window;
            appearance115.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grNotasCredito.DataMember = null;
            this.grNotasCredito.DataSource = this.ultraDataSource2;
            this.grNotasCredito.DisplayLayout.Appearance = appearance115;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn177 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            ultraGridColumn177.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn177.Header.VisiblePosition = 0;
            ultraGridColumn177.Width = 229;
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn178 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototal");
            ultraGridColumn178.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            appearance116.TextHAlignAsString = "Right";
            ultraGridColumn178.CellAppearance = appearance116;
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            appearance117.TextHAlignAsString = "Right";
            ultraGridColumn178.CellButtonAppearance = appearance117;
            ultraGridColumn178.Format = "#,##0.00";
            ultraGridColumn178.Header.VisiblePosition = 1;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand35 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            ultraGridBand35.Columns.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridColumn[] {
            ultraGridColumn177,
            ultraGridColumn178});
            ultraGridBand35.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            ultraGridBand35.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grNotasCredito.DisplayLayout.BandsSerializer.Add(ultraGridBand35);
            this.grNotasCredito.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grNotasCredito.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            appearance118.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance118.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance118.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance118.BorderColor = System.Drawing.SystemColors.Window;
            this.grNotasCredito.DisplayLayout.GroupByBox.Appearance = appearance118;
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            appearance119.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grNotasCredito.DisplayLayout.GroupByBox.BandLabelAppearance = appearance119;
            this.grNotasCredito.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grNotasCredito.DisplayLayout.GroupByBox.Hidden = true;
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            appearance120.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance120.BackColor2 = System.Drawing.SystemColors.Control;
            appearance120.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance120.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grNotasCredito.DisplayLayout.GroupByBox.PromptAppearance = appearance120;
            this.grNotasCredito.DisplayLayout.MaxColScrollRegions = 1;
            this.grNotasCredito.DisplayLayout.MaxRowScrollRegions = 1;
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            appearance121.BackColor = System.Drawing.SystemColors.Window;
            appearance121.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grNotasCredito.DisplayLayout.Override.ActiveCellAppearance = appearance121;
            Infragistics.Win.Appearance appearance122 = new Infragistics.Win.Appearance();
            appearance122.BackColor = System.Drawing.SystemColors.Highlight;
            appearance122.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grNotasCredito.DisplayLayout.Override.ActiveRowAppearance = appearance122;
            this.grNotasCredito.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grNotasCredito.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
            appearance123.BackColor = System.Drawing.SystemColors.Window;
            this.grNotasCredito.DisplayLayout.Override.CardAreaAppearance = appearance123;
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
            appearance124.BorderColor = System.Drawing.Color.Silver;
            appearance124.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grNotasCredito.DisplayLayout.Override.CellAppearance = appearance124;
            this.grNotasCredito.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grNotasCredito.DisplayLayout.Override.CellPadding = 0;
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            appearance125.BackColor = System.Drawing.SystemColors.Control;
            appearance125.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance125.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance125.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance125.BorderColor = System.Drawing.SystemColors.Window;
            this.grNotasCredito.DisplayLayout.Override.GroupByRowAppearance = appearance125;
            Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
            appearance126.TextHAlignAsString = "Left";
            this.grNotasCredito.DisplayLayout.Override.HeaderAppearance = appearance126;
            this.grNotasCredito.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grNotasCredito.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            appearance127.BackColor = System.Drawing.SystemColors.Window;
            appearance127.BorderColor = System.Drawing.Color.Silver;
            this.grNotasCredito.DisplayLayout.Override.RowAppearance = appearance127;
            this.grNotasCredito.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
            appearance128.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grNotasCredito.DisplayLayout.Override.TemplateAddRowAppearance = appearance128;
            this.grNotasCredito.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grNotasCredito.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grNotasCredito.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.grNotasCredito.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grNotasCredito.Location = new System.Drawing.Point(0, 18);
            this.grNotasCredito.Name = "grNotasCredito";
            this.grNotasCredito.Size = new System.Drawing.Size(884, 185);
            this.grNotasCredito.TabIndex = 11;
            this.grNotasCredito.Text = "grNotasCredito";
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("numerodocumento");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("montototal");
            ultraDataColumn23.DataType = typeof(decimal);
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn22,
            ultraDataColumn23});
            //
            // cmdGuardarProforma
            //
            this.cmdGuardarProforma.Anchor = AnchorStyles.Bottom;
            this.cmdGuardarProforma.Enabled = false;
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            appearance70.BackColor = System.Drawing.SystemColors.Control;
            appearance70.BackColor2 = System.Drawing.Color.White;
            appearance70.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance70.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.disk;
            appearance70.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance70.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdGuardarProforma.Appearance = appearance70;
            this.cmdGuardarProforma.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPBorderlessButton;
            this.cmdGuardarProforma.Location = new System.Drawing.Point(281, 551);
            this.cmdGuardarProforma.Name = "cmdGuardarProforma";
            this.cmdGuardarProforma.Size = new System.Drawing.Size(112, 40);
            this.cmdGuardarProforma.TabIndex = 90;
            this.cmdGuardarProforma.Text = "Guardar Proforma";
            this.toolTip1.SetToolTip(this.cmdGuardarProforma, "Click aqui para Guardar la liquidación Proforma...");
            this.cmdGuardarProforma.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdGuardarProforma.Click += new System.EventHandler(this.cmdGuardarProforma_Click);
            //
            // cmdSiguiente
            //
            this.cmdSiguiente.Anchor = AnchorStyles.Bottom;
        }


        #endregion

    }
}
