using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar {
    public partial class frmArqueoCaja2 : Form {
        /// <summary>
        /// Lays out the Egresos box and the net-income page with its grids and totals.
        /// </summary>
        private void InitializeComponentPart2() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montodetallado", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototal", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion2", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("idtipo", 4);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montodetallado", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototal", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion2", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacobro", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("autorizadopor", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("banco", 6);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montodetallado", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototal", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion2", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacobro", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("autorizadopor", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("banco", 6);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montodetallado", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("montototal", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion2", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fechacobro", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("autorizadopor", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("banco", 6);
            groupBox2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            groupBox2.BackColor = Color.Transparent;
            groupBox2.Controls.Add(txtComisionExtraFinanciamiento);
            groupBox2.Controls.Add(ultraLabel39);
            groupBox2.Controls.Add(ultraLabel40);
            groupBox2.Controls.Add(txtDescuentoSobreVenta);
            groupBox2.Controls.Add(ultraLabel38);
            groupBox2.Controls.Add(ultraLabel37);
            groupBox2.Controls.Add(txtRetencionISVFicohsaOtros);
            groupBox2.Controls.Add(ultraLabel35);
            groupBox2.Controls.Add(ultraLabel36);
            groupBox2.Controls.Add(ultraLabel29);
            groupBox2.Controls.Add(txtImpuestoRetendioPorVentasAlEstado);
            groupBox2.Controls.Add(ultraLabel30);
            groupBox2.Controls.Add(ultraLabel17);
            groupBox2.Controls.Add(txtRetencionISVFicohsa);
            groupBox2.Controls.Add(ultraLabel18);
            groupBox2.Controls.Add(ultraLabel9);
            groupBox2.Controls.Add(ultraLabel10);
            groupBox2.Controls.Add(ultraLabel11);
            groupBox2.Controls.Add(ultraLabel12);
            groupBox2.Controls.Add(txtRetencionISVBAC);
            groupBox2.Controls.Add(txtGastos);
            groupBox2.Controls.Add(txtCompras);
            groupBox2.Controls.Add(txtEgresos);
            groupBox2.Controls.Add(ultraLabel13);
            groupBox2.Controls.Add(ultraLabel14);
            groupBox2.Controls.Add(ultraLabel15);
            groupBox2.Controls.Add(ultraLabel16);
            groupBox2.Location = new Point(10, 215);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(850, 251);
            groupBox2.TabIndex = 3;
            groupBox2.TabStop = false;
            groupBox2.Text = "Egresos";
            //
            // txtComisionExtraFinanciamiento
            //
            this.txtComisionExtraFinanciamiento.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtComisionExtraFinanciamiento.Appearance.ForeColorDisabled = Color.Black;
            this.txtComisionExtraFinanciamiento.Enabled = false;
            this.txtComisionExtraFinanciamiento.Location = new Point(448, 113);
            this.txtComisionExtraFinanciamiento.Name = "txtComisionExtraFinanciamiento";
            this.txtComisionExtraFinanciamiento.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtComisionExtraFinanciamiento.PromptChar = ' ';
            this.txtComisionExtraFinanciamiento.ReadOnly = true;
            this.txtComisionExtraFinanciamiento.Size = new Size(120, 21);
            this.txtComisionExtraFinanciamiento.TabIndex = 24;
            this.toolTip1.SetToolTip(this.txtComisionExtraFinanciamiento, "Monto Total Compras");
            //
            // ultraLabel39
            //
            this.ultraLabel39.Location = new Point(24, 121);
            this.ultraLabel39.Name = "ultraLabel39";
            this.ultraLabel39.Size = new Size(173, 14);
            this.ultraLabel39.TabIndex = 26;
            this.ultraLabel39.Text = "Comision Extra Financiamiento";
            //
            // ultraLabel40
            //
            this.ultraLabel40.Appearance.ForeColor = Color.Red;
            this.ultraLabel40.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel40.Location = new Point(185, 121);
            this.ultraLabel40.Name = "ultraLabel40";
            this.ultraLabel40.Size = new Size(264, 16);
            this.ultraLabel40.TabIndex = 25;
            this.ultraLabel40.Text = ".....................................................................................................................................................................................";
            //
            // txtDescuentoSobreVenta
            //
            this.txtDescuentoSobreVenta.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtDescuentoSobreVenta.Appearance.ForeColorDisabled = Color.Black;
            this.txtDescuentoSobreVenta.Enabled = false;
            this.txtDescuentoSobreVenta.Location = new Point(448, 64);
            this.txtDescuentoSobreVenta.Name = "txtDescuentoSobreVenta";
            this.txtDescuentoSobreVenta.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtDescuentoSobreVenta.PromptChar = ' ';
            this.txtDescuentoSobreVenta.ReadOnly = true;
            this.txtDescuentoSobreVenta.Size = new Size(120, 21);
            this.txtDescuentoSobreVenta.TabIndex = 21;
            this.toolTip1.SetToolTip(this.txtDescuentoSobreVenta, "Monto Total Compras");
            //
            // ultraLabel38
            //
            this.ultraLabel38.Location = new Point(24, 72);
            this.ultraLabel38.Name = "ultraLabel38";
            this.ultraLabel38.Size = new Size(130, 14);
            this.ultraLabel38.TabIndex = 23;
            this.ultraLabel38.Text = "Descuentos Sobre Venta";
            //
            // ultraLabel37
            //
            this.ultraLabel37.Appearance.ForeColor = Color.Red;
            this.ultraLabel37.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel37.Location = new Point(93, 70);
            this.ultraLabel37.Name = "ultraLabel37";
            this.ultraLabel37.Size = new Size(432, 16);
            this.ultraLabel37.TabIndex = 22;
            this.ultraLabel37.Text = ".....................................................................................................................................................................................";
            //
            // txtRetencionISVFicohsaOtros
            //
            this.txtRetencionISVFicohsaOtros.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtRetencionISVFicohsaOtros.Appearance.ForeColorDisabled = Color.Black;
            this.txtRetencionISVFicohsaOtros.Enabled = false;
            this.txtRetencionISVFicohsaOtros.Location = new Point(448, 186);
            this.txtRetencionISVFicohsaOtros.Name = "txtRetencionISVFicohsaOtros";
            this.txtRetencionISVFicohsaOtros.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRetencionISVFicohsaOtros.PromptChar = ' ';
            this.txtRetencionISVFicohsaOtros.Size = new Size(120, 21);
            this.txtRetencionISVFicohsaOtros.TabIndex = 19;
            this.toolTip1.SetToolTip(this.txtRetencionISVFicohsaOtros, "Monto de Retencion ISV de la Tarjeta de Credito Aval");
            //
            // ultraLabel35
            //
            this.ultraLabel35.Location = new Point(25, 194);
            this.ultraLabel35.Name = "ultraLabel35";
            this.ultraLabel35.Size = new Size(177, 16);
            this.ultraLabel35.TabIndex = 18;
            this.ultraLabel35.Text = "Retencion ISV T/C Ficohsa Otros";
            //
            // ultraLabel36
            //
            this.ultraLabel36.Appearance.ForeColor = Color.Red;
            this.ultraLabel36.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel36.Location = new Point(41, 194);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new Size(432, 16);
            this.ultraLabel36.TabIndex = 20;
            this.ultraLabel36.Text = ".....................................................................................................................................................................................";
            //
            // ultraLabel29
            //
            this.ultraLabel29.Location = new Point(24, 219);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new Size(178, 14);
            this.ultraLabel29.TabIndex = 15;
            this.ultraLabel29.Text = "Impto Retenido x Ventas al Estado";
            //
            // txtImpuestoRetendioPorVentasAlEstado
            //
            this.txtImpuestoRetendioPorVentasAlEstado.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtImpuestoRetendioPorVentasAlEstado.Appearance.ForeColorDisabled = Color.Black;
            this.txtImpuestoRetendioPorVentasAlEstado.Enabled = false;
            this.txtImpuestoRetendioPorVentasAlEstado.Location = new Point(448, 211);
            this.txtImpuestoRetendioPorVentasAlEstado.Name = "txtImpuestoRetendioPorVentasAlEstado";
            this.txtImpuestoRetendioPorVentasAlEstado.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtImpuestoRetendioPorVentasAlEstado.PromptChar = ' ';
            this.txtImpuestoRetendioPorVentasAlEstado.Size = new Size(120, 21);
            this.txtImpuestoRetendioPorVentasAlEstado.TabIndex = 16;
            this.toolTip1.SetToolTip(this.txtImpuestoRetendioPorVentasAlEstado, "Monto de Retencion ISV de la Tarjeta de Credito Aval");
            //
            // ultraLabel30
            //
            this.ultraLabel30.Appearance.ForeColor = Color.Red;
            this.ultraLabel30.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel30.Location = new Point(40, 219);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new Size(432, 16);
            this.ultraLabel30.TabIndex = 17;
            this.ultraLabel30.Text = ".....................................................................................................................................................................................";
            //
            // ultraLabel17
            //
            this.ultraLabel17.Location = new Point(24, 170);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new Size(143, 14);
            this.ultraLabel17.TabIndex = 12;
            this.ultraLabel17.Text = "Retencion ISV T/C Ficohsa";
            //
            // txtRetencionISVFicohsa
            //
            this.txtRetencionISVFicohsa.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtRetencionISVFicohsa.Appearance.ForeColorDisabled = Color.Black;
            this.txtRetencionISVFicohsa.Enabled = false;
            this.txtRetencionISVFicohsa.Location = new Point(448, 162);
            this.txtRetencionISVFicohsa.Name = "txtRetencionISVFicohsa";
            this.txtRetencionISVFicohsa.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRetencionISVFicohsa.PromptChar = ' ';
            this.txtRetencionISVFicohsa.Size = new Size(120, 21);
            this.txtRetencionISVFicohsa.TabIndex = 13;
            this.toolTip1.SetToolTip(this.txtRetencionISVFicohsa, "Monto de Retencion ISV de la Tarjeta de Credito Aval");
            //
            // ultraLabel18
            //
            this.ultraLabel18.Appearance.ForeColor = Color.Red;
            this.ultraLabel18.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel18.Location = new Point(40, 170);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new Size(432, 16);
            this.ultraLabel18.TabIndex = 14;
            this.ultraLabel18.Text = ".....................................................................................................................................................................................";
            //
            // ultraLabel9
            //
            this.ultraLabel9.Location = new Point(24, 146);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new Size(124, 14);
            this.ultraLabel9.TabIndex = 3;
            this.ultraLabel9.Text = "Retencion ISV T/C BAC";
            //
            // ultraLabel10
            //
            this.ultraLabel10.Location = new Point(24, 96);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new Size(231, 14);
            this.ultraLabel10.TabIndex = 2;
            this.ultraLabel10.Text = "Gastos [ Digite el Monto Total de los Gastos ]";
            //
            // ultraLabel11
            //
            this.ultraLabel11.Location = new Point(24, 48);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new Size(263, 14);
            this.ultraLabel11.TabIndex = 1;
            this.ultraLabel11.Text = "Compras [ Digite el Monto Totales de las Compras ]";
            //
            // ultraLabel12
            //
            this.ultraLabel12.Appearance.FontData.BoldAsString = "True";
            this.ultraLabel12.Location = new Point(24, 24);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new Size(97, 14);
            this.ultraLabel12.TabIndex = 0;
            this.ultraLabel12.Text = "Total de Egresos:";
            //
            // txtRetencionISVBAC
            //
            this.txtRetencionISVBAC.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtRetencionISVBAC.Appearance.ForeColorDisabled = Color.Black;
            this.txtRetencionISVBAC.Enabled = false;
            this.txtRetencionISVBAC.Location = new Point(448, 138);
            this.txtRetencionISVBAC.Name = "txtRetencionISVBAC";
            this.txtRetencionISVBAC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtRetencionISVBAC.PromptChar = ' ';
            this.txtRetencionISVBAC.Size = new Size(120, 21);
            this.txtRetencionISVBAC.TabIndex = 7;
            this.toolTip1.SetToolTip(this.txtRetencionISVBAC, "Monto Por Retencion a la Tarjeta de Credito de Bac");
            //
            // txtGastos
            //
            this.txtGastos.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtGastos.Appearance.ForeColorDisabled = Color.Black;
            this.txtGastos.Enabled = false;
            this.txtGastos.Location = new Point(448, 88);
            this.txtGastos.Name = "txtGastos";
            this.txtGastos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtGastos.PromptChar = ' ';
            this.txtGastos.Size = new Size(120, 21);
            this.txtGastos.TabIndex = 6;
            this.toolTip1.SetToolTip(this.txtGastos, "Monto Total Gastos");
            this.txtGastos.ValueChanged += new EventHandler(this.txtGastos_ValueChanged);
            this.txtGastos.KeyDown += new KeyEventHandler(this.txtGastos_KeyDown);
            //
            // txtCompras
            //
            this.txtCompras.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtCompras.Appearance.ForeColorDisabled = Color.Black;
            this.txtCompras.Enabled = false;
            this.txtCompras.Location = new Point(448, 40);
            this.txtCompras.Name = "txtCompras";
            this.txtCompras.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtCompras.PromptChar = ' ';
            this.txtCompras.Size = new Size(120, 21);
            this.txtCompras.TabIndex = 5;
            this.toolTip1.SetToolTip(this.txtCompras, "Monto Total Compras");
            this.txtCompras.ValueChanged += new EventHandler(this.txtCompras_ValueChanged);
            this.txtCompras.KeyDown += new KeyEventHandler(this.txtCompras_KeyDown);
            //
            // txtEgresos
            //
            this.txtEgresos.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtEgresos.Appearance.ForeColorDisabled = Color.Black;
            this.txtEgresos.Enabled = false;
            this.txtEgresos.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.txtEgresos.Location = new Point(568, 16);
            this.txtEgresos.Name = "txtEgresos";
            this.txtEgresos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtEgresos.PromptChar = ' ';
            this.txtEgresos.Size = new Size(120, 21);
            this.txtEgresos.TabIndex = 4;
            this.toolTip1.SetToolTip(this.txtEgresos, "Monto Total de Egresos [Suma de Compras + Gastos + Retencion de las Tarjetas de Credito]");
            //
            // ultraLabel13
            //
            this.ultraLabel13.Appearance.ForeColor = Color.Red;
            this.ultraLabel13.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel13.Location = new Point(40, 96);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new Size(432, 16);
            this.ultraLabel13.TabIndex = 11;
            this.ultraLabel13.Text = ".....................................................................................................................................................................................";
            //
            // ultraLabel14
            //
            this.ultraLabel14.Appearance.ForeColor = Color.Red;
            this.ultraLabel14.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel14.Location = new Point(40, 48);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new Size(432, 16);
            this.ultraLabel14.TabIndex = 10;
            this.ultraLabel14.Text = ".....................................................................................................................................................................................";
            //
            // ultraLabel15
            //
            this.ultraLabel15.Appearance.ForeColor = Color.Red;
            this.ultraLabel15.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel15.Location = new Point(40, 24);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new Size(528, 16);
            this.ultraLabel15.TabIndex = 9;
            this.ultraLabel15.Text = ".....................................................................................................................................................................................";
            //
            // ultraLabel16
            //
            this.ultraLabel16.Appearance.ForeColor = Color.Red;
            this.ultraLabel16.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel16.Location = new Point(40, 146);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new Size(432, 16);
            this.ultraLabel16.TabIndex = 8;
            this.ultraLabel16.Text = ".....................................................................................................................................................................................";
            //
            // ultraTabPageControl2
            //
            this.ultraTabPageControl2.Controls.Add(this.groupBox10);
            this.ultraTabPageControl2.Controls.Add(this.groupBox9);
            this.ultraTabPageControl2.Controls.Add(this.groupBox8);
            this.ultraTabPageControl2.Controls.Add(this.groupBox7);
            this.ultraTabPageControl2.Controls.Add(this.groupBox4);
            this.ultraTabPageControl2.Controls.Add(this.groupBox5);
            this.ultraTabPageControl2.Controls.Add(this.groupBox6);
            this.ultraTabPageControl2.Location = new Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new Size(870, 572);
            //
            // groupBox10
            //
            this.groupBox10.BackColor = Color.Transparent;
            this.groupBox10.Controls.Add(this.ultraLabel23);
            this.groupBox10.Controls.Add(this.txtDiferencia);
            this.groupBox10.Controls.Add(this.ultraLabel24);
            this.groupBox10.Controls.Add(this.ultraLabel21);
            this.groupBox10.Controls.Add(this.txtGranTotalIngresosNetos);
            this.groupBox10.Controls.Add(this.ultraLabel22);
            this.groupBox10.Location = new Point(11, 419);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(791, 64);
            this.groupBox10.TabIndex = 10;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Totales";
            //
            // ultraLabel23
            //
            this.ultraLabel23.Appearance.FontData.BoldAsString = "True";
            this.ultraLabel23.Location = new Point(28, 42);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new Size(61, 14);
            this.ultraLabel23.TabIndex = 16;
            this.ultraLabel23.Text = "Diferencia:";
            //
            // txtDiferencia
            //
            this.txtDiferencia.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtDiferencia.Appearance.ForeColorDisabled = Color.Black;
            this.txtDiferencia.Enabled = false;
            this.txtDiferencia.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.txtDiferencia.FormatString = "#,##0.00;< #,##0.00 >";
            this.txtDiferencia.Location = new Point(572, 34);
            this.txtDiferencia.Name = "txtDiferencia";
            this.txtDiferencia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtDiferencia.PromptChar = ' ';
            this.txtDiferencia.Size = new Size(120, 21);
            this.txtDiferencia.TabIndex = 17;
            this.toolTip1.SetToolTip(this.txtDiferencia, "Muestra el Factante o Sobrante de Dinero en la Liquidacion de este dia");
            //
            // ultraLabel24
            //
            this.ultraLabel24.Appearance.ForeColor = Color.Red;
            this.ultraLabel24.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel24.Location = new Point(44, 43);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new Size(528, 16);
            this.ultraLabel24.TabIndex = 18;
            this.ultraLabel24.Text = ".....................................................................................................................................................................................";
            //
            // ultraLabel21
            //
            this.ultraLabel21.Appearance.FontData.BoldAsString = "True";
            this.ultraLabel21.Location = new Point(28, 17);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new Size(127, 14);
            this.ultraLabel21.TabIndex = 13;
            this.ultraLabel21.Text = "Total de Ingresos Neto:";
            //
            // txtGranTotalIngresosNetos
            //
            this.txtGranTotalIngresosNetos.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtGranTotalIngresosNetos.Appearance.ForeColorDisabled = Color.Black;
            this.txtGranTotalIngresosNetos.Enabled = false;
            this.txtGranTotalIngresosNetos.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.txtGranTotalIngresosNetos.Location = new Point(572, 10);
            this.txtGranTotalIngresosNetos.Name = "txtGranTotalIngresosNetos";
            this.txtGranTotalIngresosNetos.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtGranTotalIngresosNetos.PromptChar = ' ';
            this.txtGranTotalIngresosNetos.Size = new Size(120, 21);
            this.txtGranTotalIngresosNetos.TabIndex = 14;
            this.toolTip1.SetToolTip(this.txtGranTotalIngresosNetos, "Suma de los detalles de esta pagina");
            //
            // ultraLabel22
            //
            this.ultraLabel22.Appearance.ForeColor = Color.Red;
            this.ultraLabel22.Appearance.TextHAlignAsString = "Right";
            this.ultraLabel22.Location = new Point(44, 20);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new Size(528, 16);
            this.ultraLabel22.TabIndex = 15;
            this.ultraLabel22.Text = ".....................................................................................................................................................................................";
            //
            // groupBox9
            //
            this.groupBox9.BackColor = Color.Transparent;
            this.groupBox9.Controls.Add(this.grdDetalleEfectivo);
            this.groupBox9.Location = new Point(188, 304);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(476, 116);
            this.groupBox9.TabIndex = 9;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Efectivo [ Ingrese el Efectivo ]:";
            //
            // grdDetalleEfectivo
            //
            appearance1.BackColor = Color.WhiteSmoke;
            this.grdDetalleEfectivo.DisplayLayout.Appearance = appearance1;
            this.grdDetalleEfectivo.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Format = "#,##0.00";
            ultraGridColumn1.Header.Caption = "Descripcion";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 162;
            ultraGridColumn2.CellAppearance.TextHAlignAsString = "Right";
            ultraGridColumn2.DataType = typeof(decimal);
            ultraGridColumn2.DefaultCellValue = 0m;
            ultraGridColumn2.Format = "#,##0.00";
            ultraGridColumn2.Header.Caption = "Monto Detallado";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 122;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.CellAppearance.TextHAlignAsString = "Right";
            ultraGridColumn3.DataType = typeof(decimal);
            ultraGridColumn3.DefaultCellValue = 0m;
            ultraGridColumn3.Format = "#,##0.00";
            ultraGridColumn3.Header.Caption = "Monto Total";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 140;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] { ultraGridColumn1, ultraGridColumn2, ultraGridColumn3, ultraGridColumn4, ultraGridColumn5 });
            this.grdDetalleEfectivo.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdDetalleEfectivo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdDetalleEfectivo.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalleEfectivo.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalleEfectivo.Location = new Point(6, 19);
            this.grdDetalleEfectivo.Name = "grdDetalleEfectivo";
            this.grdDetalleEfectivo.Size = new Size(464, 91);
            this.grdDetalleEfectivo.TabIndex = 10;
            this.toolTip1.SetToolTip(this.grdDetalleEfectivo, "Detalle del Efectivo");
            this.grdDetalleEfectivo.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdDetalleEfectivo_AfterCellUpdate);
            this.grdDetalleEfectivo.KeyDown += new KeyEventHandler(this.grdDetalleEfectivo_KeyDown);
            //
            // groupBox8
            //
            this.groupBox8.BackColor = Color.Transparent;
            this.groupBox8.Controls.Add(this.grdDetalleCheques);
            this.groupBox8.Location = new Point(428, 191);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(439, 114);
            this.groupBox8.TabIndex = 8;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Detalle de Cheques";
            //
            // grdDetalleCheques
            //
            appearance2.BackColor = Color.WhiteSmoke;
            this.grdDetalleCheques.DisplayLayout.Appearance = appearance2;
            this.grdDetalleCheques.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn6.Format = "#,##0.00";
            ultraGridColumn6.Header.Caption = "Descripcion";
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Width = 107;
            ultraGridColumn7.CellAppearance.TextHAlignAsString = "Right";
            ultraGridColumn7.Format = "#,##0.00";
            ultraGridColumn7.Header.Caption = "Monto Detallado";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Width = 108;
            ultraGridColumn8.CellAppearance.TextHAlignAsString = "Right";
            ultraGridColumn8.Format = "#,##0.00";
            ultraGridColumn8.Header.Caption = "Monto Total";
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Width = 112;
            ultraGridColumn9.Header.Caption = "Descripcion";
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Width = 62;
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 5;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 6;
            ultraGridColumn12.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] { ultraGridColumn6, ultraGridColumn7, ultraGridColumn8, ultraGridColumn9, ultraGridColumn10, ultraGridColumn11, ultraGridColumn12 });
            this.grdDetalleCheques.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdDetalleCheques.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdDetalleCheques.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDetalleCheques.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalleCheques.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdDetalleCheques.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdDetalleCheques.Location = new Point(4, 16);
            this.grdDetalleCheques.Name = "grdDetalleCheques";
            this.grdDetalleCheques.Size = new Size(429, 92);
            this.grdDetalleCheques.TabIndex = 10;
            this.toolTip1.SetToolTip(this.grdDetalleCheques, "Muestra el detalle de Pagos Efectuados con Cheques");
            //
            // groupBox7
            //
            this.groupBox7.BackColor = Color.Transparent;
            this.groupBox7.Controls.Add(this.grdHojasDepositos);
            this.groupBox7.Location = new Point(10, 191);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(412, 114);
            this.groupBox7.TabIndex = 7;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Hojas de Depositos";
            //
            // grdHojasDepositos
            //
            appearance3.BackColor = Color.WhiteSmoke;
            this.grdHojasDepositos.DisplayLayout.Appearance = appearance3;
            this.grdHojasDepositos.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn21.Format = "#,##0.00";
            ultraGridColumn21.Header.Caption = "Descripcion";
            ultraGridColumn21.Header.VisiblePosition = 0;
            ultraGridColumn21.Width = 131;
            ultraGridColumn22.CellAppearance.TextHAlignAsString = "Right";
            ultraGridColumn22.Format = "#,##0.00";
            ultraGridColumn22.Header.Caption = "Monto Detallado";
            ultraGridColumn22.Header.VisiblePosition = 1;
            ultraGridColumn22.Width = 108;
            ultraGridColumn23.CellAppearance.TextHAlignAsString = "Right";
            ultraGridColumn23.Format = "#,##0.00";
            ultraGridColumn23.Header.Caption = "Monto Total";
            ultraGridColumn23.Header.VisiblePosition = 2;
            ultraGridColumn23.Width = 114;
            ultraGridColumn24.Header.VisiblePosition = 3;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 4;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 5;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 6;
            ultraGridColumn27.Hidden = true;
            ultraGridBand3.Columns.AddRange(new object[] { ultraGridColumn21, ultraGridColumn22, ultraGridColumn23, ultraGridColumn24, ultraGridColumn25, ultraGridColumn26, ultraGridColumn27 });
            this.grdHojasDepositos.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.grdHojasDepositos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdHojasDepositos.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdHojasDepositos.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdHojasDepositos.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdHojasDepositos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdHojasDepositos.Location = new Point(13, 16);
            this.grdHojasDepositos.Name = "grdHojasDepositos";
            this.grdHojasDepositos.Size = new Size(393, 92);
            this.grdHojasDepositos.TabIndex = 10;
            this.toolTip1.SetToolTip(this.grdHojasDepositos, "Muestra el detalle de los depositos efectuados a cuentas bancarias");
            //
            // groupBox4
            //
            this.groupBox4.BackColor = Color.Transparent;
            this.groupBox4.Controls.Add(this.grdDepositosCajaSeguridad);
            this.groupBox4.Location = new Point(432, 64);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(439, 121);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Depositos(Vales) en Caja de Seguridad";
            //
            // grdDepositosCajaSeguridad
            //
            appearance4.BackColor = Color.WhiteSmoke;
            this.grdDepositosCajaSeguridad.DisplayLayout.Appearance = appearance4;
            this.grdDepositosCajaSeguridad.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn28.Format = "#,##0.00";
            ultraGridColumn28.Header.Caption = "Descripcion";
            ultraGridColumn28.Header.VisiblePosition = 0;
            ultraGridColumn28.Width = 101;
            ultraGridColumn29.CellAppearance.TextHAlignAsString = "Right";
            ultraGridColumn29.Format = "#,##0.00";
            ultraGridColumn29.Header.Caption = "Monto Detallado";
            ultraGridColumn29.Header.VisiblePosition = 2;
            ultraGridColumn29.Width = 104;
            ultraGridColumn30.CellAppearance.TextHAlignAsString = "Right";
            ultraGridColumn30.Format = "#,##0.00";
            ultraGridColumn30.Header.Caption = "Monto Total";
            ultraGridColumn30.Header.VisiblePosition = 3;
            ultraGridColumn30.Width = 121;
            ultraGridColumn31.Header.Caption = "Descripcion";
            ultraGridColumn31.Header.VisiblePosition = 1;
            ultraGridColumn31.Width = 63;
            ultraGridColumn32.Header.VisiblePosition = 4;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.Header.VisiblePosition = 5;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn34.Header.VisiblePosition = 6;
            ultraGridColumn34.Hidden = true;
            ultraGridBand4.Columns.AddRange(new object[] { ultraGridColumn28, ultraGridColumn29, ultraGridColumn30, ultraGridColumn31, ultraGridColumn32, ultraGridColumn33, ultraGridColumn34 });
            this.grdDepositosCajaSeguridad.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.grdDepositosCajaSeguridad.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdDepositosCajaSeguridad.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdDepositosCajaSeguridad.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdDepositosCajaSeguridad.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdDepositosCajaSeguridad.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdDepositosCajaSeguridad.Location = new Point(4, 16);
            this.grdDepositosCajaSeguridad.Name = "grdDepositosCajaSeguridad";
            this.grdDepositosCajaSeguridad.Size = new Size(429, 99);
            this.grdDepositosCajaSeguridad.TabIndex = 10;
            this.toolTip1.SetToolTip(this.grdDepositosCajaSeguridad, "Muestra el detalle de los vales de bancos posteados");
            //
            // groupBox5
            //
            this.groupBox5.BackColor = Color.Transparent;
            this.groupBox5.Controls.Add(this.ultraLabel31);
            this.groupBox5.Controls.Add(this.txtTotalIngresosNeto2);
            this.groupBox5.Controls.Add(this.ultraLabel32);
            this.groupBox5.Location = new Point(10, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(797, 56);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Total de Ingreso Neto";
            //
            // ultraLabel31
            //
            this.ultraLabel31.Appearance.FontData.BoldAsString = "True";
            this.ultraLabel31.Location = new Point(28, 30);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new Size(123, 14);
            this.ultraLabel31.TabIndex = 10;
            this.ultraLabel31.Text = "Total de Ingresos Neto";
            //
            // txtTotalIngresosNeto2
            //
            this.txtTotalIngresosNeto2.Appearance.BackColorDisabled = Color.WhiteSmoke;
            this.txtTotalIngresosNeto2.Appearance.ForeColorDisabled = Color.Black;
            this.txtTotalIngresosNeto2.Enabled = false;
            this.txtTotalIngresosNeto2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
            this.txtTotalIngresosNeto2.Location = new Point(572, 23);
            this.txtTotalIngresosNeto2.Name = "txtTotalIngresosNeto2";
            this.txtTotalIngresosNeto2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTotalIngresosNeto2.PromptChar = ' ';
            this.txtTotalIngresosNeto2.Size = new Size(120, 21);
        }
    }
}
