#pragma warning restore 1591

namespace Galnelin.CuentasxCobrar
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinSchedule.CalendarCombo;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.Misc;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using System.Printing;
    using Galnelin.CuentasxCobrar.Properties;
    using Infragistics.Win.UltraWinDataSource;

    public partial class frmIngresoCaja : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out the commission grid and voucher tabs. Column keys must match the bound data's
        /// column names. Pagar and the payment date start disabled.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIngresoCaja));
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("comisiones_sin_pagar", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerofactura");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigomecanico");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombremecanico");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerodocumento");
            UltraGridColumn ultraGridColumn25 = new UltraGridColumn("fechaemision", -1, null, 0, SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("comision");
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecliente");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("confirmar", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("saldofactura", 1);
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipofactura", 2);
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransaccion", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", 2);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrejefe", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecajero", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecorto", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("despostear", 8);
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montodolar", 9);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("imprimir", 10);
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("anular", 11);
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("caja", 12);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo_vale", 13);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion", 14);
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton14 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransaccion", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", 2);
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrejefe", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecajero", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nombrecorto", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("autorizar", 8);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montodolar", 9);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("eliminarvaleproforma", 10);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipo_vale", 11);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion_tipo", 12);
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton15 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            this.cmbActivarSeleccion.Location = new System.Drawing.Point(389, 10);
            this.cmbActivarSeleccion.Name = "cmbActivarSeleccion";
            this.cmbActivarSeleccion.Size = new System.Drawing.Size(318, 29);
            this.cmbActivarSeleccion.TabIndex = 29;
            this.cmbActivarSeleccion.Text = "Activar Selección de Comisiones a Pagar";
            this.cmbActivarSeleccion.UseVisualStyleBackColor = false;
            this.cmbActivarSeleccion.Click += new System.EventHandler(this.cmbActivarSeleccion_Click);
            // 
            // cmdReprintC
            // 
            this.cmdReprintC.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.cmdReprintC.Location = new System.Drawing.Point(455, 414);
            this.cmdReprintC.Name = "cmdReprintC";
            this.cmdReprintC.Size = new System.Drawing.Size(136, 31);
            this.cmdReprintC.TabIndex = 11;
            this.cmdReprintC.Text = "Reimprimir Comisión";
            this.cmdReprintC.Click += new System.EventHandler(this.ultraButton3_Click);
            // 
            // chkHabilitarEdicion
            // 
            appearance98.FontData.Name = "Arial";
            appearance98.FontData.SizeInPoints = 10F;
            this.chkHabilitarEdicion.Appearance = appearance98;
            this.chkHabilitarEdicion.Location = new System.Drawing.Point(729, 18);
            this.chkHabilitarEdicion.Name = "chkHabilitarEdicion";
            this.chkHabilitarEdicion.Size = new System.Drawing.Size(226, 20);
            this.chkHabilitarEdicion.TabIndex = 28;
            this.chkHabilitarEdicion.Text = "Seleccionar Comisiones a Pagar";
            this.chkHabilitarEdicion.Visible = false;
            this.chkHabilitarEdicion.CheckedChanged += new System.EventHandler(this.chkHabilitarEdicion_CheckedChanged);
            // 
            // txtnombremecanico
            // 
            this.txtnombremecanico.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtnombremecanico.Location = new System.Drawing.Point(132, 15);
            this.txtnombremecanico.Name = "txtnombremecanico";
            this.txtnombremecanico.ReadOnly = true;
            this.txtnombremecanico.Size = new System.Drawing.Size(239, 24);
            this.txtnombremecanico.TabIndex = 26;
            // 
            // ultraLabel4
            // 
            appearance96.TextVAlignAsString = "Middle";
            this.ultraLabel4.Appearance = appearance96;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(16, 19);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(117, 17);
            this.ultraLabel4.TabIndex = 25;
            this.ultraLabel4.Text = "Nombre Mecánico:";
            // 
            // lblnumcomisiones2
            // 
            this.lblnumcomisiones2.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            appearance97.ImageHAlign = HAlign.Right;
            appearance97.ImageVAlign = VAlign.Middle;
            appearance97.TextHAlignAsString = "Right";
            this.lblnumcomisiones2.Appearance = appearance97;
            this.lblnumcomisiones2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnumcomisiones2.Location = new System.Drawing.Point(6, 381);
            this.lblnumcomisiones2.Name = "lblnumcomisiones2";
            this.lblnumcomisiones2.Size = new System.Drawing.Size(392, 20);
            this.lblnumcomisiones2.TabIndex = 24;
            this.lblnumcomisiones2.Text = "No se ha seleccionado ninguna comisión";
            // 
            // txtTotalComision
            // 
            this.txtTotalComision.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            appearance110.TextHAlignAsString = "Right";
            this.txtTotalComision.Appearance = appearance110;
            this.txtTotalComision.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalComision.Location = new System.Drawing.Point(404, 371);
            this.txtTotalComision.Name = "txtTotalComision";
            this.txtTotalComision.ReadOnly = true;
            this.txtTotalComision.Size = new System.Drawing.Size(101, 29);
            this.txtTotalComision.TabIndex = 23;
            this.txtTotalComision.Text = "0.00";
            this.txtTotalComision.Visible = false;
            // 
            // gr_detalles_comisiones_mecanicos
            // 
            this.gr_detalles_comisiones_mecanicos.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.gr_detalles_comisiones_mecanicos.DataMember = null;
            this.gr_detalles_comisiones_mecanicos.DataSource = this.comisionesmecanicos1;
            appearance111.BackColor = System.Drawing.SystemColors.Window;
            appearance111.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Appearance = appearance111;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ultraGridColumn8.CellActivation = Activation.ActivateOnly;
            ultraGridColumn8.Header.Caption = "Numero de Factura";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Width = 205;
            ultraGridColumn9.CellActivation = Activation.ActivateOnly;
            ultraGridColumn9.Header.Caption = "Codigo Mecanico";
            ultraGridColumn9.Header.VisiblePosition = 2;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 99;
            ultraGridColumn12.CellActivation = Activation.ActivateOnly;
            ultraGridColumn12.Header.Caption = "Nombre Mecanico";
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.Width = 157;
            ultraGridColumn3.CellActivation = Activation.ActivateOnly;
            ultraGridColumn3.Header.Caption = "No. Documento";
            ultraGridColumn3.Header.VisiblePosition = 5;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 127;
            ultraGridColumn25.CellActivation = Activation.ActivateOnly;
            ultraGridColumn25.Header.Caption = "Fecha Emision";
            ultraGridColumn25.Header.VisiblePosition = 6;
            ultraGridColumn25.Width = 269;
            ultraGridColumn26.CellActivation = Activation.ActivateOnly;
            appearance105.TextHAlignAsString = "Right";
            ultraGridColumn26.CellAppearance = appearance105;
            ultraGridColumn26.Format = "##,###.##";
            ultraGridColumn26.Header.Caption = "Valor Comisión";
            ultraGridColumn26.Header.VisiblePosition = 7;
            ultraGridColumn26.MaskInput = "";
            ultraGridColumn26.Width = 150;
            ultraGridColumn7.CellActivation = Activation.ActivateOnly;
            ultraGridColumn7.Header.Caption = "Nombre Cliente";
            ultraGridColumn7.Header.VisiblePosition = 4;
            ultraGridColumn7.Width = 331;
            ultraGridColumn13.CellActivation = Activation.ActivateOnly;
            ultraGridColumn13.DataType = typeof(bool);
            ultraGridColumn13.DefaultCellValue = false;
            ultraGridColumn13.Header.Caption = "Confirmar";
            ultraGridColumn13.Header.VisiblePosition = 0;
            ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn13.Width = 33;
            ultraGridColumn1.CellActivation = Activation.Disabled;
            appearance108.TextHAlignAsString = "Right";
            ultraGridColumn1.CellAppearance = appearance108;
            ultraGridColumn1.DataType = typeof(decimal);
            ultraGridColumn1.Header.Caption = "Saldo de Factura";
            ultraGridColumn1.Header.VisiblePosition = 9;
            ultraGridColumn1.Width = 175;
            ultraGridColumn6.CellActivation = Activation.Disabled;
            ultraGridColumn6.Header.Caption = "Tipo Factura";
            ultraGridColumn6.Header.VisiblePosition = 8;
            ultraGridColumn6.Width = 188;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn12,
            ultraGridColumn3,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn7,
            ultraGridColumn13,
            ultraGridColumn1,
            ultraGridColumn6});
            ultraGridBand6.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance101.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance101.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance101.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance101.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.GroupByBox.Appearance = appearance101;
            appearance113.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance113;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.GroupByBox.PromptAppearance = appearance1;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.MaxColScrollRegions = 1;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance114.BackColor = System.Drawing.SystemColors.Window;
            appearance114.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.ActiveCellAppearance = appearance114;
            appearance107.BackColor = System.Drawing.SystemColors.Highlight;
            appearance107.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.ActiveRowAppearance = appearance107;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance112.BackColor = System.Drawing.SystemColors.Window;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.CardAreaAppearance = appearance112;
            appearance100.BorderColor = System.Drawing.Color.Silver;
            appearance100.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.CellAppearance = appearance100;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.CellPadding = 0;
            appearance104.BackColor = System.Drawing.SystemColors.Control;
            appearance104.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance104.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance104.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance104.BorderColor = System.Drawing.SystemColors.Window;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.GroupByRowAppearance = appearance104;
            appearance5.TextHAlignAsString = "Left";
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.HeaderAppearance = appearance5;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.RowAppearance = appearance9;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.Override.TemplateAddRowAppearance = appearance8;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gr_detalles_comisiones_mecanicos.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gr_detalles_comisiones_mecanicos.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gr_detalles_comisiones_mecanicos.Location = new System.Drawing.Point(13, 68);
            this.gr_detalles_comisiones_mecanicos.Name = "gr_detalles_comisiones_mecanicos";
            this.gr_detalles_comisiones_mecanicos.Size = new System.Drawing.Size(1389, 298);
            this.gr_detalles_comisiones_mecanicos.TabIndex = 20;
            this.gr_detalles_comisiones_mecanicos.Text = "dafas";
            this.gr_detalles_comisiones_mecanicos.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gr_detalles_comisiones_mecanicos_CellChange);
            // 
            // comisionesmecanicos1
            // 
            this.comisionesmecanicos1.DataSetName = "comisionesmecanicos";
            this.comisionesmecanicos1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmdNuevo
            // 
            this.cmdNuevo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cmdNuevo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdNuevo.Location = new System.Drawing.Point(1308, 407);
            this.cmdNuevo.Name = "cmdNuevo";
            this.cmdNuevo.Size = new System.Drawing.Size(92, 41);
            this.cmdNuevo.TabIndex = 14;
            this.cmdNuevo.Text = "Nuevo";
            this.cmdNuevo.Click += new System.EventHandler(this.cmdNuevo_Click);
            // 
            // cmdGuardar
            // 
            this.cmdGuardar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cmdGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdGuardar.Enabled = false;
            this.cmdGuardar.ImageTransparentColor = System.Drawing.Color.Red;
            this.cmdGuardar.Location = new System.Drawing.Point(1308, 366);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(92, 39);
            this.cmdGuardar.TabIndex = 15;
            this.cmdGuardar.Text = "Pagar";
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.cbxFechaPago);
            this.groupBox2.Controls.Add(this.chkPagado);
            this.groupBox2.Location = new System.Drawing.Point(1159, 362);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(144, 61);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            // 
            // cbxFechaPago
            // 
            this.cbxFechaPago.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cbxFechaPago.DateTime = new System.DateTime(2015, 7, 28, 0, 0, 0, 0);
            this.cbxFechaPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.cbxFechaPago.Enabled = false;
            this.cbxFechaPago.FormatProvider = new System.Globalization.CultureInfo("es-HN");
            this.cbxFechaPago.FormatString = "dd/MM/yyyy";
            this.cbxFechaPago.Location = new System.Drawing.Point(5, 29);
            this.cbxFechaPago.MaskInput = "dd/mm/yyyy";
            this.cbxFechaPago.Name = "cbxFechaPago";
            this.cbxFechaPago.Size = new System.Drawing.Size(132, 21);
            this.cbxFechaPago.TabIndex = 14;
            this.cbxFechaPago.Value = new System.DateTime(2015, 7, 28, 0, 0, 0, 0);
            this.cbxFechaPago.Enter += new System.EventHandler(this.cbxFechaPago_Enter);
            this.cbxFechaPago.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxFechaPago_KeyDown);
            // 
            // chkPagado
            // 
            this.chkPagado.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance47.TextHAlignAsString = "Center";
            this.chkPagado.Appearance = appearance47;
            this.chkPagado.Location = new System.Drawing.Point(55, 7);
            this.chkPagado.Name = "chkPagado";
            this.chkPagado.Size = new System.Drawing.Size(80, 20);
            this.chkPagado.TabIndex = 12;
            this.chkPagado.Text = "Pagado";
            this.chkPagado.CheckedChanged += new System.EventHandler(this.chkPagado_CheckedChanged);
            this.chkPagado.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkPagado_KeyDown);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.groupBox5);
            this.ultraTabPageControl3.Controls.Add(this.grpVales);
            this.ultraTabPageControl3.Controls.Add(this.groupBox3);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1435, 475);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.grVales);
            this.groupBox5.Location = new System.Drawing.Point(235, 228);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(857, 247);
            this.groupBox5.TabIndex = 25;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Vales Realizados en la fecha de liquidacion";
            // 
            // grVales
            // 
            this.grVales.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.grVales.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 77;
            ultraGridColumn15.Header.Caption = "Fecha";
            ultraGridColumn15.Header.VisiblePosition = 1;
            ultraGridColumn15.Width = 31;
            ultraGridColumn16.CellActivation = Activation.ActivateOnly;
            appearance29.TextHAlignAsString = "Right";
            ultraGridColumn16.CellAppearance = appearance29;
            ultraGridColumn16.Format = "#,##0.00";
            ultraGridColumn16.Header.Caption = "Monto";
            ultraGridColumn16.Header.VisiblePosition = 3;
            ultraGridColumn16.Width = 91;
            ultraGridColumn17.CellActivation = Activation.Disabled;
            ultraGridColumn17.EditorComponent = this.cmbTipo;
            ultraGridColumn17.Header.Caption = "Moneda";
            ultraGridColumn17.Header.VisiblePosition = 5;
            ultraGridColumn17.Width = 97;
            ultraGridColumn18.Header.Caption = "Autorizado Por";
            ultraGridColumn18.Header.VisiblePosition = 6;
            ultraGridColumn18.Width = 86;
            ultraGridColumn19.Header.Caption = "Entregado Por:";
            ultraGridColumn19.Header.VisiblePosition = 7;
            ultraGridColumn19.Width = 83;
            ultraGridColumn20.Header.Caption = "Numero Cuenta";
            ultraGridColumn20.Header.VisiblePosition = 8;
            ultraGridColumn20.Width = 83;
            ultraGridColumn5.Header.Caption = "Banco";
            ultraGridColumn5.Header.VisiblePosition = 9;
            ultraGridColumn5.Width = 70;
            appearance65.ImageHAlign = HAlign.Center;
            appearance65.ImageVAlign = VAlign.Middle;
            ultraGridColumn21.CellAppearance = appearance65;
            appearance11.ImageHAlign = HAlign.Center;
            appearance11.ImageVAlign = VAlign.Middle;
            ultraGridColumn21.CellButtonAppearance = appearance11;
            ultraGridColumn21.Header.Caption = "Despostear";
            ultraGridColumn21.Header.VisiblePosition = 13;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn21.Width = 27;
            appearance12.TextHAlignAsString = "Right";
            ultraGridColumn22.CellAppearance = appearance12;
            ultraGridColumn22.DataType = typeof(decimal);
            ultraGridColumn22.Format = "#,##0.00";
            ultraGridColumn22.Header.Caption = "Monto $";
            ultraGridColumn22.Header.VisiblePosition = 4;
            ultraGridColumn22.Width = 68;
            appearance66.Image = ((object)(resources.GetObject("appearance28.Image")));
            appearance66.ImageHAlign = HAlign.Center;
            appearance66.ImageVAlign = VAlign.Middle;
            ultraGridColumn23.CellAppearance = appearance66;
            appearance13.Image = ((object)(resources.GetObject("appearance29.Image")));
            appearance13.ImageHAlign = HAlign.Center;
            appearance13.ImageVAlign = VAlign.Middle;
            ultraGridColumn23.CellButtonAppearance = appearance13;
            ultraGridColumn23.Header.Caption = "Imprimir";
            ultraGridColumn23.Header.VisiblePosition = 11;
            ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn23.Width = 26;
            appearance67.Image = ((object)(resources.GetObject("appearance30.Image")));
            appearance67.ImageHAlign = HAlign.Center;
            appearance67.ImageVAlign = VAlign.Middle;
            ultraGridColumn24.CellAppearance = appearance67;
            appearance14.Image = ((object)(resources.GetObject("appearance31.Image")));
            appearance14.ImageHAlign = HAlign.Center;
            appearance14.ImageVAlign = VAlign.Middle;
            ultraGridColumn24.CellButtonAppearance = appearance14;
            ultraGridColumn24.Header.Caption = "Anular";
            ultraGridColumn24.Header.VisiblePosition = 12;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn24.Width = 30;
            ultraGridColumn2.Header.Caption = "Caja";
            ultraGridColumn2.Header.VisiblePosition = 10;
            ultraGridColumn2.Width = 46;
            ultraGridColumn11.Header.VisiblePosition = 14;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 95;
            ultraGridColumn10.Header.Caption = "Tipo Vale";
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn10.Width = 127;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn5,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn2,
            ultraGridColumn11,
            ultraGridColumn10});
            ultraGridBand5.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.ListIndex;
            ultraGridBand5.SummaryFooterCaption = "Totales";
            this.grVales.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.grVales.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grVales.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grVales.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grVales.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grVales.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grVales.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grVales.Location = new System.Drawing.Point(3, 15);
            this.grVales.Name = "grVales";
            this.grVales.Size = new System.Drawing.Size(848, 226);
            this.grVales.TabIndex = 1;
            this.grVales.Text = "Vales Efectuados";
            this.grVales.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grVales_InitializeLayout_1);
            this.grVales.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grVales_ClickCellButton);
            // 
            // grpVales
            // 
            this.grpVales.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.grpVales.BackColor = System.Drawing.Color.Transparent;
            this.grpVales.Controls.Add(this.cbxFechaConsultaVales);
            this.grpVales.Controls.Add(this.ultraLabel29);
            this.grpVales.Controls.Add(this.ultraButton2);
            this.grpVales.Controls.Add(this.grValesProcesados);
            this.grpVales.Controls.Add(this.cmdGuardarVale);
            this.grpVales.Controls.Add(this.ultraPictureBox1);
            this.grpVales.Location = new System.Drawing.Point(235, 3);
            this.grpVales.Name = "grpVales";
            this.grpVales.Size = new System.Drawing.Size(857, 219);
            this.grpVales.TabIndex = 23;
            this.grpVales.TabStop = false;
            this.grpVales.Text = "Vales Pro Forma";
            // 
            // cbxFechaConsultaVales
            // 
            this.cbxFechaConsultaVales.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            appearance92.TextHAlignAsString = "Center";
            this.cbxFechaConsultaVales.Appearance = appearance92;
            this.cbxFechaConsultaVales.DateButtons.Add(dateButton14);
            this.cbxFechaConsultaVales.Location = new System.Drawing.Point(598, 192);
            this.cbxFechaConsultaVales.Name = "cbxFechaConsultaVales";
            this.cbxFechaConsultaVales.NonAutoSizeHeight = 23;
            this.cbxFechaConsultaVales.Size = new System.Drawing.Size(94, 21);
            this.cbxFechaConsultaVales.TabIndex = 28;
            this.cbxFechaConsultaVales.Value = new System.DateTime(2015, 7, 9, 0, 0, 0, 0);
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ultraLabel29.Location = new System.Drawing.Point(449, 195);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(149, 20);
            this.ultraLabel29.TabIndex = 30;
            this.ultraLabel29.Text = "Fecha para Consultar Vales";
            // 
            // ultraButton2
            // 
            this.ultraButton2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.ultraButton2.Location = new System.Drawing.Point(698, 190);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(153, 23);
            this.ultraButton2.TabIndex = 29;
            this.ultraButton2.Text = "Cargar Vales";
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // grValesProcesados
            // 
            this.grValesProcesados.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            appearance25.BackHatchStyle = BackHatchStyle.None;
            this.grValesProcesados.DisplayLayout.Appearance = appearance25;
            this.grValesProcesados.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ultraGridColumn27.CellActivation = Activation.Disabled;
            ultraGridColumn27.Header.VisiblePosition = 0;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 77;
            ultraGridColumn28.CellActivation = Activation.Disabled;
            ultraGridColumn28.Header.Caption = "Fecha";
            ultraGridColumn28.Header.VisiblePosition = 2;
            ultraGridColumn28.Width = 70;
            ultraGridColumn29.CellActivation = Activation.Disabled;
            appearance93.TextHAlignAsString = "Right";
            ultraGridColumn29.CellAppearance = appearance93;
            ultraGridColumn29.Format = "#,##0.00";
            ultraGridColumn29.Header.Caption = "Monto Lps.";
            ultraGridColumn29.Header.VisiblePosition = 4;
            ultraGridColumn29.Width = 99;
            ultraGridColumn30.CellActivation = Activation.Disabled;
            ultraGridColumn30.EditorComponent = this.cmbTipo;
            ultraGridColumn30.Header.Caption = "Moneda";
            ultraGridColumn30.Header.VisiblePosition = 6;
            ultraGridColumn30.Width = 96;
            ultraGridColumn31.CellActivation = Activation.Disabled;
            ultraGridColumn31.Header.Caption = "Autorizado Por";
            ultraGridColumn31.Header.VisiblePosition = 7;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 55;
            ultraGridColumn32.CellActivation = Activation.Disabled;
            ultraGridColumn32.Header.Caption = "Entregado Por:";
            ultraGridColumn32.Header.VisiblePosition = 8;
            ultraGridColumn32.Width = 93;
            ultraGridColumn33.CellActivation = Activation.Disabled;
            ultraGridColumn33.Header.Caption = "Numero Cuenta";
            ultraGridColumn33.Header.VisiblePosition = 9;
            ultraGridColumn33.Width = 88;
            ultraGridColumn34.CellActivation = Activation.Disabled;
            ultraGridColumn34.Header.Caption = "Banco";
            ultraGridColumn34.Header.VisiblePosition = 10;
            ultraGridColumn34.Width = 117;
            ultraGridColumn35.DataType = typeof(bool);
            ultraGridColumn35.DefaultCellValue = false;
            ultraGridColumn35.Header.Caption = "Autorizar";
            ultraGridColumn35.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Left;
            ultraGridColumn35.Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;
            ultraGridColumn35.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
            ultraGridColumn35.Header.VisiblePosition = 1;
            ultraGridColumn35.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn35.Width = 23;
            ultraGridColumn36.CellActivation = Activation.Disabled;
            appearance16.TextHAlignAsString = "Right";
            ultraGridColumn36.CellAppearance = appearance16;
            ultraGridColumn36.DataType = typeof(decimal);
            ultraGridColumn36.Format = "#,##0.00";
            ultraGridColumn36.Header.Caption = "Monto $";
            ultraGridColumn36.Header.VisiblePosition = 5;
            ultraGridColumn36.Width = 73;
            appearance17.Image = ((object)(resources.GetObject("appearance92.Image")));
            appearance17.ImageHAlign = HAlign.Center;
            appearance17.ImageVAlign = VAlign.Middle;
            ultraGridColumn37.CellAppearance = appearance17;
            appearance18.Image = ((object)(resources.GetObject("appearance94.Image")));
            appearance18.ImageHAlign = HAlign.Center;
            appearance18.ImageVAlign = VAlign.Middle;
            ultraGridColumn37.CellButtonAppearance = appearance18;
            ultraGridColumn37.Header.Caption = "Eliminar Vale";
            ultraGridColumn37.Header.VisiblePosition = 11;
            ultraGridColumn37.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            ultraGridColumn37.Width = 39;
            ultraGridColumn38.Header.VisiblePosition = 12;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn38.Width = 95;
            ultraGridColumn39.CellActivation = Activation.Disabled;
            ultraGridColumn39.Header.Caption = "Tipo Vale";
            ultraGridColumn39.Header.VisiblePosition = 3;
            ultraGridColumn39.Width = 110;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn27,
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
            ultraGridBand4.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.ListIndex;
            ultraGridBand4.SummaryFooterCaption = "Totales";
            this.grValesProcesados.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.grValesProcesados.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.grValesProcesados.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grValesProcesados.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.grValesProcesados.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grValesProcesados.Location = new System.Drawing.Point(3, 18);
            this.grValesProcesados.Name = "grValesProcesados";
            this.grValesProcesados.Size = new System.Drawing.Size(848, 167);
            this.grValesProcesados.TabIndex = 21;
            this.grValesProcesados.Text = "Vales Pro Forma";
            this.grValesProcesados.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grValesProcesados_AfterCellUpdate);
            this.grValesProcesados.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grValesProcesados_InitializeLayout_1);
            this.grValesProcesados.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grValesProcesados_CellChange);
            this.grValesProcesados.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grValesProcesados_ClickCellButton);
            this.grValesProcesados.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grValesProcesados_BeforeCellUpdate);
            // 
            // cmdGuardarVale
            // 
            this.cmdGuardarVale.AutoSize = true;
            this.cmdGuardarVale.Location = new System.Drawing.Point(3, 189);
            this.cmdGuardarVale.Name = "cmdGuardarVale";
            this.cmdGuardarVale.Size = new System.Drawing.Size(218, 24);
            this.cmdGuardarVale.TabIndex = 20;
            this.cmdGuardarVale.Text = "Autorizar Vales Proforma Seleccionados";
            this.cmdGuardarVale.Click += new System.EventHandler(this.cmdGuardarVale_Click);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            appearance94.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.Zoom_icon;
            this.ultraPictureBox1.Appearance = appearance94;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(406, 190);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(62, 30);
            this.ultraPictureBox1.TabIndex = 31;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.cmbFechaLiquidacion);
            this.groupBox3.Controls.Add(this.cbxTipoVale);
            this.groupBox3.Controls.Add(this.ultraLabel31);
            this.groupBox3.Controls.Add(this.ultraButton3);
            this.groupBox3.Controls.Add(this.txtEntregadoPor);
            this.groupBox3.Controls.Add(this.cmdGuardarProforma);
            this.groupBox3.Controls.Add(this.cmbNumeroCuenta);
            this.groupBox3.Controls.Add(this.ultraLabel20);
            this.groupBox3.Controls.Add(this.txtTasaCambiaria);
            this.groupBox3.Controls.Add(this.ultraLabel19);
            this.groupBox3.Controls.Add(this.txtMonto);
            this.groupBox3.Controls.Add(this.cmbEntregadoPor);
            this.groupBox3.Controls.Add(this.lblFechaLiquidacion);
            this.groupBox3.Controls.Add(this.txtContrasenia);
            this.groupBox3.Controls.Add(this.cmbRazon);
            this.groupBox3.Controls.Add(this.cmbAutorizado);
            this.groupBox3.Controls.Add(this.ultraLabel15);
            this.groupBox3.Controls.Add(this.cmdCargarDatos);
            this.groupBox3.Controls.Add(this.ultraLabel14);
            this.groupBox3.Controls.Add(this.cmdLimpiarVale);
            this.groupBox3.Controls.Add(this.ultraLabel16);
            this.groupBox3.Controls.Add(this.ultraLabel17);
            this.groupBox3.Controls.Add(this.ultraLabel18);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(229, 472);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Datos del Vale";
            // 
            // cmbFechaLiquidacion
            // 
            appearance116.TextHAlignAsString = "Center";
            this.cmbFechaLiquidacion.Appearance = appearance116;
            this.cmbFechaLiquidacion.DateButtons.Add(dateButton15);
            this.cmbFechaLiquidacion.Location = new System.Drawing.Point(137, 84);
            this.cmbFechaLiquidacion.Name = "cmbFechaLiquidacion";
            this.cmbFechaLiquidacion.NonAutoSizeHeight = 23;
            this.cmbFechaLiquidacion.Size = new System.Drawing.Size(85, 21);
            this.cmbFechaLiquidacion.TabIndex = 2;
            this.cmbFechaLiquidacion.Value = new System.DateTime(2015, 7, 9, 0, 0, 0, 0);
            this.cmbFechaLiquidacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFechaLiquidacion_KeyDown);
            // 
            // cbxTipoVale
            // 
            this.cbxTipoVale.CheckedListSettings.CheckStateMember = "";
            appearance117.BackColor = System.Drawing.SystemColors.Window;
            appearance117.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbxTipoVale.DisplayLayout.Appearance = appearance117;
            this.cbxTipoVale.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbxTipoVale.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        }
    }
}
