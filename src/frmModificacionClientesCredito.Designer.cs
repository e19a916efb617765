#region Using directives

using System;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Infragistics.Win.Misc;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit;

#endregion

namespace Galnelin.CuentasXCobrar
{
    partial class frmModificacionClientesCredito
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("familia", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigofamilia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipoprecio");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tipoprecio", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipoprecio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_tipoprecio_familia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_tipoprecio_categoria");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_tipoprecio_clase");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_tipoprecio_subclase");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FK_tipoprecio_item");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_tipoprecio_familia", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigofamilia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipoprecio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_tipoprecio_categoria", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigofamilia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocategoria");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipoprecio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_tipoprecio_clase", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigofamilia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocategoria");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoclase");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipoprecio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_tipoprecio_subclase", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigofamilia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocategoria");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoclase");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigosubclase");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipoprecio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FK_tipoprecio_item", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipoprecio");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("categoria", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigofamilia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocategoria");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipoprecio");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("clase", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigofamilia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocategoria");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoclase");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipoprecio");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("subclase", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigofamilia");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigocategoria");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoclase");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigosubclase");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipoprecio");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("item", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentacredito");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigoproducto");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descuento");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipoprecio");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Galnelin.CuentasXCobrar.frmModificacionClientesCredito));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Codigo", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nombre", 1);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Codigo", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nombre Vendedor", 1);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdFamilia = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsConfiguracionPrecio1 = new Galnelin.CuentasxCobrar.ConfiguracionPrecios.dsConfiguracionPrecio();
            this.cmbTipoPrecio = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdCategoria = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdClase = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdSubClase = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grdContactos = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ilImagenes = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFechaIngreso = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbxCodigoCliente = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtApellidoCliente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNombreCliente = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cmbvendedor = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDiasTiempoGraciaSaldoVencidos = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uTabContenedor = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.txtDiasCredito = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.chkIncobrable = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmdRegistrar = new Infragistics.Win.Misc.UltraButton();
            this.cmdInhabilitar = new Infragistics.Win.Misc.UltraButton();
            this.cbxCiudad = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.cbxCuentaCredito = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtApartadoPostal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNombreCuenta = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdCerrar = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.cmdModificar = new Infragistics.Win.Misc.UltraButton();
            this.txtInteresCobrar = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtLimiteCredito = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.txtFax = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtTelefono2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtTelefono3 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtTelefono1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.txtRtn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDireccion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtCuentaCredito = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFamilia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConfiguracionPrecio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoPrecio)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCategoria)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdClase)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSubClase)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdContactos)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).BeginInit();
            this.uTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaIngreso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCodigoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApellidoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvendedor)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTabContenedor)).BeginInit();
            this.uTabContenedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncobrable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCiudad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCuentaCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApartadoPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLimiteCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.grdFamilia);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(773, 246);
            // 
            // grdFamilia
            // 
            this.grdFamilia.DataMember = "familia";
            this.grdFamilia.DataSource = this.dsConfiguracionPrecio1;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdFamilia.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Cod.Fam";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(51, 0);
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn3.CellAppearance = appearance4;
            ultraGridColumn3.Format = "#,##0.00\'%";
            ultraGridColumn3.Header.Caption = "Descuento";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.MaskInput = "99.99";
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn4.CellAppearance = appearance6;
            ultraGridColumn4.EditorComponent = this.cmbTipoPrecio;
            ultraGridColumn4.Format = "";
            ultraGridColumn4.Header.Caption = "Tipo de Precio";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(120, 0);
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.Header.Caption = "Descripción";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn5.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(302, 0);
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdFamilia.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.grdFamilia.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            this.grdFamilia.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdFamilia.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdFamilia.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grdFamilia.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdFamilia.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.grdFamilia.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdFamilia.DisplayLayout.Override.NullText = "(No Definido)";
            this.grdFamilia.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grdFamilia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFamilia.Location = new System.Drawing.Point(0, 0);
            this.grdFamilia.Name = "grdFamilia";
            this.grdFamilia.Size = new System.Drawing.Size(773, 246);
            this.grdFamilia.TabIndex = 0;
            this.grdFamilia.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdFamilia_AfterCellUpdate);
            this.grdFamilia.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeydownGenerico);
            this.grdFamilia.AfterCellActivate += new System.EventHandler(this.grid_AfterCellActivate);
            this.grdFamilia.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdFamilia_AfterRowUpdate);
            this.grdFamilia.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ValidarTipoPrecioDescuento);
            this.grdFamilia.DoubleClick += new System.EventHandler(this.grdFamilia_DoubleClick);
            this.grdFamilia.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdFamilia_InitializeLayout);
            this.grdFamilia.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdFamilia_CellChange);
            this.grdFamilia.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(OnMouseOverGrid);
            // 
            // dsConfiguracionPrecio1
            // 
            this.dsConfiguracionPrecio1.DataSetName = "dsConfiguracionPrecio";
            this.dsConfiguracionPrecio1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbTipoPrecio
            // 
            this.cmbTipoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbTipoPrecio.CheckedListSettings.CheckStateMember = "";
            this.cmbTipoPrecio.DataMember = "tipoprecio";
            this.cmbTipoPrecio.DataSource = this.dsConfiguracionPrecio1;
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn11.Header.VisiblePosition = 5;
            ultraGridColumn12.Header.VisiblePosition = 6;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            ultraGridColumn13.Header.VisiblePosition = 0;
            ultraGridColumn14.Header.VisiblePosition = 1;
            ultraGridColumn15.Header.VisiblePosition = 2;
            ultraGridColumn16.Header.VisiblePosition = 3;
            ultraGridColumn17.Header.VisiblePosition = 4;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17});
            ultraGridColumn18.Header.VisiblePosition = 0;
            ultraGridColumn19.Header.VisiblePosition = 1;
            ultraGridColumn20.Header.VisiblePosition = 2;
            ultraGridColumn21.Header.VisiblePosition = 3;
            ultraGridColumn22.Header.VisiblePosition = 4;
            ultraGridColumn23.Header.VisiblePosition = 5;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23});
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn25.Header.VisiblePosition = 1;
            ultraGridColumn26.Header.VisiblePosition = 2;
            ultraGridColumn27.Header.VisiblePosition = 3;
            ultraGridColumn28.Header.VisiblePosition = 4;
            ultraGridColumn29.Header.VisiblePosition = 5;
            ultraGridColumn30.Header.VisiblePosition = 6;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30});
            ultraGridColumn31.Header.VisiblePosition = 0;
            ultraGridColumn32.Header.VisiblePosition = 1;
            ultraGridColumn33.Header.VisiblePosition = 2;
            ultraGridColumn34.Header.VisiblePosition = 3;
            ultraGridColumn35.Header.VisiblePosition = 4;
            ultraGridColumn36.Header.VisiblePosition = 5;
            ultraGridColumn37.Header.VisiblePosition = 6;
            ultraGridColumn38.Header.VisiblePosition = 7;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38});
            ultraGridColumn39.Header.VisiblePosition = 0;
            ultraGridColumn40.Header.VisiblePosition = 1;
            ultraGridColumn41.Header.VisiblePosition = 2;
            ultraGridColumn42.Header.VisiblePosition = 3;
            ultraGridColumn43.Header.VisiblePosition = 4;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43});
            this.cmbTipoPrecio.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.cmbTipoPrecio.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.cmbTipoPrecio.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.cmbTipoPrecio.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.cmbTipoPrecio.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.cmbTipoPrecio.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.cmbTipoPrecio.DisplayMember = "descripcion";
            this.cmbTipoPrecio.Location = new System.Drawing.Point(3, 238);
            this.cmbTipoPrecio.Name = "cmbTipoPrecio";
            this.cmbTipoPrecio.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbTipoPrecio.Size = new System.Drawing.Size(88, 23);
            this.cmbTipoPrecio.TabIndex = 68;
            this.cmbTipoPrecio.ValueMember = "tipoprecio";
            this.cmbTipoPrecio.Visible = false;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.cmbTipoPrecio);
            this.ultraTabPageControl4.Controls.Add(this.grdCategoria);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(773, 246);
            // 
            // grdCategoria
            // 
            this.grdCategoria.DataMember = "categoria";
            this.grdCategoria.DataSource = this.dsConfiguracionPrecio1;
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdCategoria.DisplayLayout.Appearance = appearance8;
            ultraGridColumn44.Header.VisiblePosition = 0;
            ultraGridColumn44.Hidden = true;
            ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn45.Header.Caption = "Cod.Fam.";
            ultraGridColumn45.Header.VisiblePosition = 2;
            ultraGridColumn45.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn45.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn45.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(51, 0);
            ultraGridColumn45.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn45.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn46.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn46.Header.Caption = "Cod.Cat.";
            ultraGridColumn46.Header.VisiblePosition = 3;
            ultraGridColumn46.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn46.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn46.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(61, 0);
            ultraGridColumn46.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn46.RowLayoutColumnInfo.SpanY = 2;
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn47.CellAppearance = appearance9;
            ultraGridColumn47.Format = "#,##0.00\'%";
            ultraGridColumn47.Header.Caption = "Descuento";
            ultraGridColumn47.Header.VisiblePosition = 4;
            ultraGridColumn47.MaskInput = "99.99";
            ultraGridColumn47.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn47.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn47.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            ultraGridColumn47.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn47.RowLayoutColumnInfo.SpanY = 2;
            appearance11.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn48.CellAppearance = appearance11;
            ultraGridColumn48.EditorComponent = this.cmbTipoPrecio;
            ultraGridColumn48.Format = "";
            ultraGridColumn48.Header.Caption = "Tipo de Precio";
            ultraGridColumn48.Header.VisiblePosition = 1;
            ultraGridColumn48.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn48.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn48.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(120, 0);
            ultraGridColumn48.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn48.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn48.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn49.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn49.Header.Caption = "Descripción";
            ultraGridColumn49.Header.VisiblePosition = 5;
            ultraGridColumn49.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn49.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn49.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(302, 0);
            ultraGridColumn49.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn49.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand8.AddButtonCaption = "familia";
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49});
            ultraGridBand8.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdCategoria.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            appearance12.BackColor = System.Drawing.SystemColors.Highlight;
            appearance12.BackColor2 = System.Drawing.SystemColors.Highlight;
            appearance12.ForeColor = System.Drawing.Color.White;
            this.grdCategoria.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            this.grdCategoria.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdCategoria.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdCategoria.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grdCategoria.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdCategoria.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdCategoria.DisplayLayout.Override.NullText = "(No Definido)";
            this.grdCategoria.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grdCategoria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCategoria.Location = new System.Drawing.Point(0, 0);
            this.grdCategoria.Name = "grdCategoria";
            this.grdCategoria.Size = new System.Drawing.Size(773, 246);
            this.grdCategoria.TabIndex = 1;
            this.grdCategoria.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdCategoria_AfterCellUpdate);
            this.grdCategoria.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeydownGenerico);
            this.grdCategoria.AfterCellActivate += new System.EventHandler(this.grid_AfterCellActivate);
            this.grdCategoria.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdCategoria_AfterRowUpdate);
            this.grdCategoria.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ValidarTipoPrecioDescuento);
            this.grdCategoria.DoubleClick += new System.EventHandler(this.grdCategoria_DoubleClick);
            this.grdCategoria.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdCategoria_CellChange);
            this.grdCategoria.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(OnMouseOverGrid);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.grdClase);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(773, 246);
            // 
            // grdClase
            // 
            this.grdClase.DataMember = "clase";
            this.grdClase.DataSource = this.dsConfiguracionPrecio1;
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColor2 = System.Drawing.SystemColors.Control;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdClase.DisplayLayout.Appearance = appearance13;
            ultraGridColumn50.Header.VisiblePosition = 0;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn51.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn51.Header.Caption = "Cod.Fam.";
            ultraGridColumn51.Header.VisiblePosition = 2;
            ultraGridColumn51.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn51.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn51.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(53, 0);
            ultraGridColumn51.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn51.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn52.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn52.Header.Caption = "Cod.Cat.";
            ultraGridColumn52.Header.VisiblePosition = 3;
            ultraGridColumn52.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn52.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn52.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(62, 0);
            ultraGridColumn52.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn52.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn53.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn53.Header.Caption = "Cod.Cla.";
            ultraGridColumn53.Header.VisiblePosition = 4;
            ultraGridColumn53.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn53.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn53.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(62, 0);
            ultraGridColumn53.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn53.RowLayoutColumnInfo.SpanY = 2;
            appearance14.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn54.CellAppearance = appearance14;
            ultraGridColumn54.Format = "#,##0.00\'%";
            ultraGridColumn54.Header.Caption = "Descuento";
            ultraGridColumn54.Header.VisiblePosition = 5;
            ultraGridColumn54.MaskInput = "99.99";
            ultraGridColumn54.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn54.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn54.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            ultraGridColumn54.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn54.RowLayoutColumnInfo.SpanY = 2;
            appearance16.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn55.CellAppearance = appearance16;
            ultraGridColumn55.EditorComponent = this.cmbTipoPrecio;
            ultraGridColumn55.Format = "";
            ultraGridColumn55.Header.Caption = "Tipo de Precio";
            ultraGridColumn55.Header.VisiblePosition = 1;
            ultraGridColumn55.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn55.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn55.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(120, 0);
            ultraGridColumn55.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn55.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn55.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn56.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn56.Header.Caption = "Descripción";
            ultraGridColumn56.Header.VisiblePosition = 6;
            ultraGridColumn56.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn56.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn56.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(302, 0);
            ultraGridColumn56.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn56.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand9.AddButtonCaption = "familia";
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56});
            ultraGridBand9.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdClase.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            appearance17.BackColor = System.Drawing.SystemColors.Highlight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Highlight;
            appearance17.ForeColor = System.Drawing.Color.White;
            this.grdClase.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            this.grdClase.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdClase.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdClase.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grdClase.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdClase.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdClase.DisplayLayout.Override.NullText = "(No Definido)";
            this.grdClase.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grdClase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdClase.Location = new System.Drawing.Point(0, 0);
            this.grdClase.Name = "grdClase";
            this.grdClase.Size = new System.Drawing.Size(773, 246);
            this.grdClase.TabIndex = 2;
            this.grdClase.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdClase_AfterCellUpdate);
            this.grdClase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeydownGenerico);
            this.grdClase.AfterCellActivate += new System.EventHandler(this.grid_AfterCellActivate);
            this.grdClase.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdClase_AfterRowUpdate);
            this.grdClase.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ValidarTipoPrecioDescuento);
            this.grdClase.DoubleClick += new System.EventHandler(this.grdClase_DoubleClick);
            this.grdClase.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdClase_CellChange);
            this.grdClase.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(OnMouseOverGrid);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.grdSubClase);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(773, 246);
            // 
            // grdSubClase
            // 
            this.grdSubClase.DataMember = "subclase";
            this.grdSubClase.DataSource = this.dsConfiguracionPrecio1;
            appearance18.BackColor = System.Drawing.Color.White;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdSubClase.DisplayLayout.Appearance = appearance18;
            ultraGridColumn57.Header.VisiblePosition = 0;
            ultraGridColumn57.Hidden = true;
            ultraGridColumn58.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn58.Header.Caption = "Cod.Fam.";
            ultraGridColumn58.Header.VisiblePosition = 2;
            ultraGridColumn58.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn58.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn58.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(53, 0);
            ultraGridColumn58.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 21);
            ultraGridColumn58.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn58.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn59.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn59.Header.Caption = "Cod.Cat.";
            ultraGridColumn59.Header.VisiblePosition = 3;
            ultraGridColumn59.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn59.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn59.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(62, 0);
            ultraGridColumn59.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 21);
            ultraGridColumn59.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn59.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn60.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn60.Header.Caption = "Cod.Cla.";
            ultraGridColumn60.Header.VisiblePosition = 4;
            ultraGridColumn60.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn60.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn60.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(61, 0);
            ultraGridColumn60.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 21);
            ultraGridColumn60.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn60.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn61.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn61.Header.Caption = "Cod.SCl.";
            ultraGridColumn61.Header.VisiblePosition = 5;
            ultraGridColumn61.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn61.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn61.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(66, 0);
            ultraGridColumn61.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 21);
            ultraGridColumn61.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn61.RowLayoutColumnInfo.SpanY = 2;
            appearance19.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn62.CellAppearance = appearance19;
            ultraGridColumn62.Format = "#,##0.00\'%";
            ultraGridColumn62.Header.Caption = "Descuento";
            ultraGridColumn62.Header.VisiblePosition = 6;
            ultraGridColumn62.MaskInput = "99.99";
            ultraGridColumn62.RowLayoutColumnInfo.OriginX = 12;
            ultraGridColumn62.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn62.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            ultraGridColumn62.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 21);
            ultraGridColumn62.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn62.RowLayoutColumnInfo.SpanY = 2;
            appearance21.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn63.CellAppearance = appearance21;
            ultraGridColumn63.EditorComponent = this.cmbTipoPrecio;
            ultraGridColumn63.Format = "";
            ultraGridColumn63.Header.Caption = "Tipo de Precio";
            ultraGridColumn63.Header.VisiblePosition = 1;
            ultraGridColumn63.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn63.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn63.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(120, 0);
            ultraGridColumn63.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 21);
            ultraGridColumn63.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn63.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn63.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn64.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn64.Header.Caption = "Descripción";
            ultraGridColumn64.Header.VisiblePosition = 7;
            ultraGridColumn64.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn64.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn64.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(238, 0);
            ultraGridColumn64.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 21);
            ultraGridColumn64.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn64.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand10.AddButtonCaption = "familia";
            ultraGridBand10.Columns.AddRange(new object[] {
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64});
            ultraGridBand10.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdSubClase.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            appearance22.BackColor = System.Drawing.SystemColors.Highlight;
            appearance22.BackColor2 = System.Drawing.SystemColors.Highlight;
            appearance22.ForeColor = System.Drawing.Color.White;
            this.grdSubClase.DisplayLayout.Override.ActiveCellAppearance = appearance22;
            this.grdSubClase.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdSubClase.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdSubClase.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grdSubClase.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdSubClase.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdSubClase.DisplayLayout.Override.NullText = "(No Definido)";
            this.grdSubClase.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grdSubClase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSubClase.Location = new System.Drawing.Point(0, 0);
            this.grdSubClase.Name = "grdSubClase";
            this.grdSubClase.Size = new System.Drawing.Size(773, 246);
            this.grdSubClase.TabIndex = 3;
            this.grdSubClase.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdSubClase_AfterCellUpdate);
            this.grdSubClase.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeydownGenerico);
            this.grdSubClase.AfterCellActivate += new System.EventHandler(this.grid_AfterCellActivate);
            this.grdSubClase.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdSubClase_AfterRowUpdate);
            this.grdSubClase.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ValidarTipoPrecioDescuento);
            this.grdSubClase.DoubleClick += new System.EventHandler(this.grdSubClase_DoubleClick);
            this.grdSubClase.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdSubClase_CellChange);
            this.grdSubClase.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(OnMouseOverGrid);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.grdItems);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(773, 246);
            // 
            // grdItems
            // 
            this.grdItems.DataMember = "item";
            this.grdItems.DataSource = this.dsConfiguracionPrecio1;
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.BackColor2 = System.Drawing.SystemColors.Control;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdItems.DisplayLayout.Appearance = appearance23;
            ultraGridColumn65.Header.VisiblePosition = 0;
            ultraGridColumn65.Hidden = true;
            ultraGridColumn66.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn66.Header.Caption = "Codigo Producto";
            ultraGridColumn66.Header.VisiblePosition = 1;
            appearance24.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn67.CellAppearance = appearance24;
            ultraGridColumn67.Format = "#,##0.00\'%";
            ultraGridColumn67.Header.Caption = "Descuento";
            ultraGridColumn67.Header.VisiblePosition = 3;
            ultraGridColumn67.MaskInput = "99.99";
            ultraGridColumn67.RowLayoutColumnInfo.OriginX = 10;
            ultraGridColumn67.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn67.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(84, 0);
            ultraGridColumn67.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn67.RowLayoutColumnInfo.SpanY = 2;
            appearance26.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraGridColumn68.CellAppearance = appearance26;
            ultraGridColumn68.EditorComponent = this.cmbTipoPrecio;
            ultraGridColumn68.Format = "";
            ultraGridColumn68.Header.Caption = "Tipo de Precio";
            ultraGridColumn68.Header.VisiblePosition = 2;
            ultraGridColumn68.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn68.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn68.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(120, 0);
            ultraGridColumn68.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn68.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn68.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn69.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn69.Header.Caption = "Descripción";
            ultraGridColumn69.Header.VisiblePosition = 4;
            ultraGridColumn69.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn69.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn69.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(302, 0);
            ultraGridColumn69.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn69.RowLayoutColumnInfo.SpanY = 2;
            ultraGridBand11.AddButtonCaption = "familia";
            ultraGridBand11.Columns.AddRange(new object[] {
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69});
            ultraGridBand11.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.grdItems.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.BackColor2 = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.Color.White;
            this.grdItems.DisplayLayout.Override.ActiveCellAppearance = appearance27;
            this.grdItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grdItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdItems.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grdItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdItems.DisplayLayout.Override.NullText = "(No Definido)";
            this.grdItems.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grdItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdItems.Location = new System.Drawing.Point(0, 0);
            this.grdItems.Name = "grdItems";
            this.grdItems.Size = new System.Drawing.Size(773, 246);
            this.grdItems.TabIndex = 3;
            this.grdItems.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdItems_AfterCellUpdate);
            this.grdItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeydownGenerico);
            this.grdItems.AfterCellActivate += new System.EventHandler(this.grid_AfterCellActivate);
            this.grdItems.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdItems_AfterRowUpdate);
            this.grdItems.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.ValidarTipoPrecioDescuento);
            this.grdItems.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdItems_CellChange);
            this.grdItems.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(OnMouseOverGrid);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grdContactos);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(777, 272);
            // 
            // grdContactos
            // 
            appearance28.BackColor = System.Drawing.Color.White;
            appearance28.BackColor2 = System.Drawing.SystemColors.Control;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.grdContactos.DisplayLayout.Appearance = appearance28;
            this.grdContactos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdContactos.Enabled = false;
            this.grdContactos.Location = new System.Drawing.Point(0, 0);
            this.grdContactos.Name = "grdContactos";
            this.grdContactos.Size = new System.Drawing.Size(777, 272);
            this.grdContactos.TabIndex = 16;
            this.grdContactos.Text = "Libreta de Contactos";
            this.grdContactos.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdContactos_AfterCellUpdate);
            this.grdContactos.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.grdContactos_BeforeRowsDeleted);
            this.grdContactos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdContactos_KeyDown);
            this.grdContactos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdContactos_AfterRowInsert);
            this.grdContactos.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdContactos_InitializeLayout);
            this.grdContactos.BeforeRowCancelUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdContactos_BeforeRowCancelUpdate);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.uTab);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(777, 272);
            // 
            // uTab
            // 
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage2);
            this.uTab.Controls.Add(this.ultraTabSharedControlsPage3);
            this.uTab.Controls.Add(this.ultraTabPageControl3);
            this.uTab.Controls.Add(this.ultraTabPageControl4);
            this.uTab.Controls.Add(this.ultraTabPageControl5);
            this.uTab.Controls.Add(this.ultraTabPageControl6);
            this.uTab.Controls.Add(this.ultraTabPageControl7);
            this.uTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTab.Location = new System.Drawing.Point(0, 0);
            this.uTab.Name = "uTab";
            this.uTab.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.uTab.Size = new System.Drawing.Size(777, 272);
            this.uTab.TabIndex = 3;
            this.uTab.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
            ultraTab1.Key = "Familia";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "Familia";
            ultraTab1.ToolTipText = "Detalla el Tipo de Precio que tiene este Cliente a Nivel de Familia.";
            ultraTab2.Key = "Categoria";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Categoria";
            ultraTab2.ToolTipText = "Detalla el Tipo de Precio que tiene este Cliente a Nivel de Categoria.";
            ultraTab3.Key = "Clase";
            ultraTab3.TabPage = this.ultraTabPageControl5;
            ultraTab3.Text = "Clase";
            ultraTab3.ToolTipText = "Detalla el Tipo de Precio que tiene este Cliente a Nivel de Clase.";
            ultraTab4.Key = "SubClase";
            ultraTab4.TabPage = this.ultraTabPageControl6;
            ultraTab4.Text = "SubClase";
            ultraTab4.ToolTipText = "Detalla el Tipo de Precio que tiene este Cliente a Nivel de SubClase.";
            ultraTab5.Key = "Items";
            ultraTab5.TabPage = this.ultraTabPageControl7;
            ultraTab5.Text = "Items";
            ultraTab5.ToolTipText = "Detalla el Tipo de Precio que tiene este Cliente a Nivel de Producto.";
            this.uTab.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.uTab.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.uTab_SelectedTabChanging);
            this.uTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.uTab_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(773, 246);
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(805, 326);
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
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txtFechaIngreso);
            this.groupBox1.Controls.Add(this.cbxCodigoCliente);
            this.groupBox1.Controls.Add(this.txtApellidoCliente);
            this.groupBox1.Controls.Add(this.ultraLabel6);
            this.groupBox1.Controls.Add(this.ultraLabel10);
            this.groupBox1.Controls.Add(this.txtNombreCliente);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Controls.Add(this.ultraPictureBox1);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(5, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(794, 80);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos del Cliente";

            this.txtFechaIngreso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtFechaIngreso.Appearance = appearance2;
            this.txtFechaIngreso.DateTime = new System.DateTime(2010, 2, 3, 0, 0, 0, 0);
            this.txtFechaIngreso.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.txtFechaIngreso.Enabled = false;
            this.txtFechaIngreso.FormatProvider = new System.Globalization.CultureInfo("es-HN");
            this.txtFechaIngreso.FormatString = "dd/MM/yyyy";
            this.txtFechaIngreso.Location = new System.Drawing.Point(426, 20);
            this.txtFechaIngreso.Name = "txtFechaIngreso";
            this.txtFechaIngreso.Size = new System.Drawing.Size(103, 22);
            this.txtFechaIngreso.TabIndex = 40;
            this.txtFechaIngreso.Value = new System.DateTime(2010, 2, 3, 0, 0, 0, 0);
            //
            // cbxCodigoCliente
            //
            this.cbxCodigoCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            this.cbxCodigoCliente.Appearance = appearance3;
            this.cbxCodigoCliente.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn70.Header.VisiblePosition = 0;
            ultraGridColumn71.Header.VisiblePosition = 1;
            ultraGridColumn71.Width = 250;
            ultraGridBand12.Columns.AddRange(new object[] {
            ultraGridColumn70,
            ultraGridColumn71});
            this.cbxCodigoCliente.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.cbxCodigoCliente.Location = new System.Drawing.Point(118, 20);
            this.cbxCodigoCliente.Name = "cbxCodigoCliente";
            this.cbxCodigoCliente.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxCodigoCliente.Size = new System.Drawing.Size(112, 23);
            this.cbxCodigoCliente.TabIndex = 0;
            this.cbxCodigoCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCodigoCliente_KeyDown);
            this.cbxCodigoCliente.Leave += new System.EventHandler(this.cbxCodigoCliente_Leave);
            this.cbxCodigoCliente.TextChanged += new System.EventHandler(this.cbxCodigoCliente_TextChanged);
            this.cbxCodigoCliente.ValueChanged += new System.EventHandler(this.cbxCodigoCliente_ValueChanged);
            // 
            // txtApellidoCliente
            // 
            this.txtApellidoCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtApellidoCliente.Appearance = appearance5;
            this.txtApellidoCliente.Enabled = false;
            this.txtApellidoCliente.Location = new System.Drawing.Point(426, 46);
            this.txtApellidoCliente.Name = "txtApellidoCliente";
            this.txtApellidoCliente.Size = new System.Drawing.Size(216, 22);
            this.txtApellidoCliente.TabIndex = 3;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel6.Appearance = appearance10;
            this.ultraLabel6.Location = new System.Drawing.Point(328, 54);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel6.TabIndex = 37;
            this.ultraLabel6.Text = "Apellido:";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance15.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel10.Appearance = appearance15;
            this.ultraLabel10.Location = new System.Drawing.Point(328, 26);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(80, 14);
            this.ultraLabel10.TabIndex = 18;
            this.ultraLabel10.Text = "Fecha Ingreso:";
            // 
            // txtNombreCliente
            // 
            this.txtNombreCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance20.ForeColorDisabled = System.Drawing.Color.Black;
            this.txtNombreCliente.Appearance = appearance20;
            this.txtNombreCliente.Enabled = false;
            this.txtNombreCliente.Location = new System.Drawing.Point(118, 46);
            this.txtNombreCliente.Name = "txtNombreCliente";
            this.txtNombreCliente.Size = new System.Drawing.Size(204, 22);
            this.txtNombreCliente.TabIndex = 2;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance25.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance25;
            this.ultraLabel2.Location = new System.Drawing.Point(32, 52);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Nombre:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance29.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance29;
            this.ultraLabel1.Location = new System.Drawing.Point(30, 24);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Código Cliente:";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
            this.ultraPictureBox1.Location = new System.Drawing.Point(680, 12);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.Size = new System.Drawing.Size(104, 56);
            this.ultraPictureBox1.TabIndex = 39;
            // 
            // cmbvendedor
            // 
            this.cmbvendedor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance30.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbvendedor.Appearance = appearance30;
            this.cmbvendedor.CheckedListSettings.CheckStateMember = "";
            ultraGridColumn72.Header.VisiblePosition = 0;
            ultraGridColumn73.Header.VisiblePosition = 1;
            ultraGridColumn73.Width = 200;
            ultraGridBand13.Columns.AddRange(new object[] {
            ultraGridColumn72,
            ultraGridColumn73});
            this.cmbvendedor.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
            this.cmbvendedor.Enabled = false;
            this.cmbvendedor.Location = new System.Drawing.Point(426, 116);
            this.cmbvendedor.Name = "cmbvendedor";
            this.cmbvendedor.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbvendedor.Size = new System.Drawing.Size(103, 23);
            this.cmbvendedor.TabIndex = 42;
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ultraLabel15.Location = new System.Drawing.Point(328, 123);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(97, 15);
            this.ultraLabel15.TabIndex = 41;
            this.ultraLabel15.Text = "Asignar Vendedor:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.ultraLabel17);
            this.groupBox2.Controls.Add(this.txtDiasTiempoGraciaSaldoVencidos);
            this.groupBox2.Controls.Add(this.uTabContenedor);
            this.groupBox2.Controls.Add(this.txtDiasCredito);
            this.groupBox2.Controls.Add(this.ultraLabel16);
            this.groupBox2.Controls.Add(this.chkIncobrable);
            this.groupBox2.Controls.Add(this.cmdRegistrar);
            this.groupBox2.Controls.Add(this.cmdInhabilitar);
            this.groupBox2.Controls.Add(this.cbxCiudad);
            this.groupBox2.Controls.Add(this.ultraLabel14);
            this.groupBox2.Controls.Add(this.cbxCuentaCredito);
            this.groupBox2.Controls.Add(this.txtApartadoPostal);
            this.groupBox2.Controls.Add(this.ultraLabel13);
            this.groupBox2.Controls.Add(this.txtNombreCuenta);
            this.groupBox2.Controls.Add(this.ultraLabel7);
            this.groupBox2.Controls.Add(this.ultraLabel9);
            this.groupBox2.Controls.Add(this.cmdCerrar);
            this.groupBox2.Controls.Add(this.cmdCancelar);
            this.groupBox2.Controls.Add(this.cmdModificar);
            this.groupBox2.Controls.Add(this.txtInteresCobrar);
            this.groupBox2.Controls.Add(this.txtLimiteCredito);
            this.groupBox2.Controls.Add(this.txtFax);
            this.groupBox2.Controls.Add(this.txtTelefono2);
            this.groupBox2.Controls.Add(this.txtTelefono3);
            this.groupBox2.Controls.Add(this.txtTelefono1);
            this.groupBox2.Controls.Add(this.ultraLabel5);
            this.groupBox2.Controls.Add(this.ultraLabel4);
            this.groupBox2.Controls.Add(this.ultraLabel12);
            this.groupBox2.Controls.Add(this.ultraLabel11);
            this.groupBox2.Controls.Add(this.txtRtn);
            this.groupBox2.Controls.Add(this.ultraLabel8);
            this.groupBox2.Controls.Add(this.txtDireccion);
            this.groupBox2.Controls.Add(this.ultraLabel3);
            this.groupBox2.Controls.Add(this.txtCuentaCredito);
            this.groupBox2.Controls.Add(this.cmbvendedor);
            this.groupBox2.Controls.Add(this.ultraLabel15);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(5, 84);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(794, 536);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Datos de la Cuenta de Crédito";

            this.ultraLabel17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ultraLabel17.Location = new System.Drawing.Point(538, 148);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(118, 50);
            this.ultraLabel17.TabIndex = 69;
            this.ultraLabel17.Text = "Dias Tiempo de Gracia Saldos Vencidos:";

            this.txtDiasTiempoGraciaSaldoVencidos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance31.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtDiasTiempoGraciaSaldoVencidos.Appearance = appearance31;
            this.txtDiasTiempoGraciaSaldoVencidos.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Int32;
            this.txtDiasTiempoGraciaSaldoVencidos.Location = new System.Drawing.Point(667, 144);
            this.txtDiasTiempoGraciaSaldoVencidos.Name = "txtDiasTiempoGraciaSaldoVencidos";
            this.txtDiasTiempoGraciaSaldoVencidos.Size = new System.Drawing.Size(87, 21);
            this.txtDiasTiempoGraciaSaldoVencidos.TabIndex = 68;
            this.txtDiasTiempoGraciaSaldoVencidos.Text = "7";
            // 
            // uTabContenedor
            // 
            this.uTabContenedor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uTabContenedor.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTabContenedor.Controls.Add(this.ultraTabPageControl1);
            this.uTabContenedor.Controls.Add(this.ultraTabPageControl2);
            this.uTabContenedor.Location = new System.Drawing.Point(9, 187);
            this.uTabContenedor.Name = "uTabContenedor";
            this.uTabContenedor.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTabContenedor.Size = new System.Drawing.Size(781, 298);
            this.uTabContenedor.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.uTabContenedor.TabIndex = 67;
            this.uTabContenedor.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowJustified;
            ultraTab6.Key = "Contacto";
            ultraTab6.TabPage = this.ultraTabPageControl1;
            ultraTab6.Text = "Contacto";
            ultraTab7.Key = "Configuración de Precio";
            ultraTab7.TabPage = this.ultraTabPageControl2;
            ultraTab7.Text = "Configuración de Precio";
            this.uTabContenedor.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab6,
            ultraTab7});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(777, 272);

            this.txtDiasCredito.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance32.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtDiasCredito.Appearance = appearance32;
            this.txtDiasCredito.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Int32;
            this.txtDiasCredito.Location = new System.Drawing.Point(650, 117);
            this.txtDiasCredito.Name = "txtDiasCredito";
            this.txtDiasCredito.Size = new System.Drawing.Size(104, 21);
            this.txtDiasCredito.TabIndex = 66;
            this.txtDiasCredito.Text = "0";
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ultraLabel16.Location = new System.Drawing.Point(539, 124);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel16.TabIndex = 65;
            this.ultraLabel16.Text = "Dias Credito:";
            // 
            // chkIncobrable
            // 
            this.chkIncobrable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance33.FontData.BoldAsString = "True";
            this.chkIncobrable.Appearance = appearance33;
            this.chkIncobrable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIncobrable.Location = new System.Drawing.Point(328, 146);
            this.chkIncobrable.Name = "chkIncobrable";
            this.chkIncobrable.Size = new System.Drawing.Size(153, 20);
            this.chkIncobrable.TabIndex = 64;
            this.chkIncobrable.Text = "Es Cuenta Incobrable";
            // 
            // cmdRegistrar
            // 
            this.cmdRegistrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance36.BackColor = System.Drawing.Color.White;
            appearance36.BackColor2 = System.Drawing.SystemColors.Control;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance36.Image = resources.GetObject("appearance34.Image");
            appearance36.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance36.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdRegistrar.Appearance = appearance36;
            this.cmdRegistrar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdRegistrar.Enabled = false;
            this.cmdRegistrar.ImageList = this.ilImagenes;
            this.cmdRegistrar.Location = new System.Drawing.Point(253, 487);
            this.cmdRegistrar.Name = "cmdRegistrar";
            this.cmdRegistrar.Size = new System.Drawing.Size(96, 40);
            this.cmdRegistrar.TabIndex = 63;
            this.cmdRegistrar.Text = "Registrar (F7)";
            this.cmdRegistrar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdRegistrar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdRegistrar.Click += new System.EventHandler(this.cmdRegistrar_Click);
            // 
            // cmdInhabilitar
            // 
            this.cmdInhabilitar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance40.BackColor = System.Drawing.Color.White;
            appearance40.BackColor2 = System.Drawing.SystemColors.Control;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance40.Image = resources.GetObject("appearance35.Image");
            appearance40.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance40.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdInhabilitar.Appearance = appearance40;
            this.cmdInhabilitar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdInhabilitar.Enabled = false;
            this.cmdInhabilitar.ImageList = this.ilImagenes;
            this.cmdInhabilitar.Location = new System.Drawing.Point(157, 487);
            this.cmdInhabilitar.Name = "cmdInhabilitar";
            this.cmdInhabilitar.Size = new System.Drawing.Size(96, 40);
            this.cmdInhabilitar.TabIndex = 62;
            this.cmdInhabilitar.Text = "Inhabilitar (F6)";
            this.cmdInhabilitar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdInhabilitar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

            this.cmdInhabilitar.Click += new System.EventHandler(this.cmdInhabilitar_Click);
            // 
            // cbxCiudad
            // 
            this.cbxCiudad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.cbxCiudad.CheckedListSettings.CheckStateMember = "";
            this.cbxCiudad.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cbxCiudad.Location = new System.Drawing.Point(426, 19);
            this.cbxCiudad.Name = "cbxCiudad";
            this.cbxCiudad.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxCiudad.Size = new System.Drawing.Size(104, 23);
            this.cbxCiudad.TabIndex = 7;
            this.cbxCiudad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCiudad_KeyDown);
            this.cbxCiudad.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbxCiudad_InitializeLayout);
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ultraLabel14.Location = new System.Drawing.Point(328, 23);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(42, 15);
            this.ultraLabel14.TabIndex = 61;
            this.ultraLabel14.Text = "Ciudad:";
            // 
            // cbxCuentaCredito
            // 
            this.cbxCuentaCredito.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.cbxCuentaCredito.CheckedListSettings.CheckStateMember = "";
            this.cbxCuentaCredito.Location = new System.Drawing.Point(118, 19);
            this.cbxCuentaCredito.MaxLength = 327672563;
            this.cbxCuentaCredito.Name = "cbxCuentaCredito";
            this.cbxCuentaCredito.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cbxCuentaCredito.Size = new System.Drawing.Size(184, 23);
            this.cbxCuentaCredito.TabIndex = 4;
            this.cbxCuentaCredito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbxCuentaCredito_KeyDown);
            this.cbxCuentaCredito.Leave += new System.EventHandler(this.cbxCuentaCredito_Leave);
            this.cbxCuentaCredito.TextChanged += new System.EventHandler(this.cbxCuentaCredito_TextChanged);
            // 
            // txtApartadoPostal
            // 
            this.txtApartadoPostal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtApartadoPostal.Location = new System.Drawing.Point(650, 66);
            this.txtApartadoPostal.Name = "txtApartadoPostal";
            this.txtApartadoPostal.Size = new System.Drawing.Size(104, 22);
            this.txtApartadoPostal.TabIndex = 13;
            this.txtApartadoPostal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtApartadoPostal_KeyDown);
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance41.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel13.Appearance = appearance41;
            this.ultraLabel13.Location = new System.Drawing.Point(538, 73);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel13.TabIndex = 58;
            this.ultraLabel13.Text = "Apdo. Postal:";
            // 
            // txtNombreCuenta
            // 
            this.txtNombreCuenta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtNombreCuenta.Location = new System.Drawing.Point(118, 43);
            this.txtNombreCuenta.Name = "txtNombreCuenta";
            this.txtNombreCuenta.Size = new System.Drawing.Size(184, 22);
            this.txtNombreCuenta.TabIndex = 5;
            this.txtNombreCuenta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNombreCuenta_KeyDown);
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ultraLabel7.Location = new System.Drawing.Point(34, 49);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(48, 14);
            this.ultraLabel7.TabIndex = 55;
            this.ultraLabel7.Text = "Nombre:";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ultraLabel9.Location = new System.Drawing.Point(34, 26);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel9.TabIndex = 53;
            this.ultraLabel9.Text = "Cuenta Crédito:";
            // 
            // cmdCerrar
            // 
            this.cmdCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance42.BackColor = System.Drawing.Color.White;
            appearance42.BackColor2 = System.Drawing.SystemColors.Control;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.Image = resources.GetObject("appearance37.Image");
            appearance42.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance42.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCerrar.Appearance = appearance42;
            this.cmdCerrar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdCerrar.Location = new System.Drawing.Point(541, 487);
            this.cmdCerrar.Name = "cmdCerrar";
            this.cmdCerrar.Size = new System.Drawing.Size(96, 40);
            this.cmdCerrar.TabIndex = 19;
            this.cmdCerrar.Text = "Cerrar (F12)";
            this.cmdCerrar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdCerrar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCerrar.Click += new System.EventHandler(this.cmdCerrar_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance43.BackColor = System.Drawing.Color.White;
            appearance43.BackColor2 = System.Drawing.SystemColors.Control;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance43.Image = resources.GetObject("appearance38.Image");
            appearance43.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance43.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdCancelar.Appearance = appearance43;
            this.cmdCancelar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdCancelar.Enabled = false;
            this.cmdCancelar.ImageList = this.ilImagenes;
            this.cmdCancelar.Location = new System.Drawing.Point(445, 487);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(96, 40);
            this.cmdCancelar.TabIndex = 18;
            this.cmdCancelar.Text = "Cancelar (F8)";
            this.cmdCancelar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdCancelar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdModificar
            // 
            this.cmdModificar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            appearance44.BackColor = System.Drawing.Color.White;
            appearance44.BackColor2 = System.Drawing.SystemColors.Control;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance44.Image = resources.GetObject("appearance39.Image");
            appearance44.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance44.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdModificar.Appearance = appearance44;
            this.cmdModificar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.cmdModificar.Enabled = false;
            this.cmdModificar.ImageList = this.ilImagenes;
            this.cmdModificar.Location = new System.Drawing.Point(349, 487);
            this.cmdModificar.Name = "cmdModificar";
            this.cmdModificar.Size = new System.Drawing.Size(96, 40);
            this.cmdModificar.TabIndex = 17;
            this.cmdModificar.Text = "Modificar (F9)";
            this.cmdModificar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdModificar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.cmdModificar.Click += new System.EventHandler(this.cmdModificar_Click);

            this.txtInteresCobrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance45.TextHAlign = Infragistics.Win.HAlign.Right;
            this.txtInteresCobrar.Appearance = appearance45;
            this.txtInteresCobrar.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
            this.txtInteresCobrar.Location = new System.Drawing.Point(650, 92);
            this.txtInteresCobrar.Name = "txtInteresCobrar";
            this.txtInteresCobrar.Size = new System.Drawing.Size(104, 21);
            this.txtInteresCobrar.TabIndex = 15;
            this.txtInteresCobrar.Text = "0";
            this.txtInteresCobrar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInteresCobrar_KeyDown);
            // 
            // txtLimiteCredito
            // 
            this.txtLimiteCredito.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtLimiteCredito.Location = new System.Drawing.Point(426, 91);
            this.txtLimiteCredito.Name = "txtLimiteCredito";
            this.txtLimiteCredito.Size = new System.Drawing.Size(104, 22);
            this.txtLimiteCredito.TabIndex = 14;
            this.txtLimiteCredito.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLimiteCredito_KeyDown);
            // 
            // txtFax
            // 
            this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtFax.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtFax.InputMask = "(999) 999-9999";
            this.txtFax.Location = new System.Drawing.Point(426, 67);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(104, 21);
            this.txtFax.TabIndex = 12;
            this.txtFax.Text = "(504) -";
            this.txtFax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFax_KeyDown);
            // 
            // txtTelefono2
            // 
            this.txtTelefono2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtTelefono2.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtTelefono2.InputMask = "(999) 999-9999";
            this.txtTelefono2.Location = new System.Drawing.Point(538, 43);
            this.txtTelefono2.Name = "txtTelefono2";
            this.txtTelefono2.Size = new System.Drawing.Size(104, 21);
            this.txtTelefono2.TabIndex = 10;
            this.txtTelefono2.Text = "(504) -";
            this.txtTelefono2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono2_KeyDown);
            // 
            // txtTelefono3
            // 
            this.txtTelefono3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtTelefono3.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtTelefono3.InputMask = "(999) 999-9999";
            this.txtTelefono3.Location = new System.Drawing.Point(650, 43);
            this.txtTelefono3.Name = "txtTelefono3";
            this.txtTelefono3.Size = new System.Drawing.Size(104, 21);
            this.txtTelefono3.TabIndex = 11;
            this.txtTelefono3.Text = "(504) -";
            this.txtTelefono3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono3_KeyDown);
            // 
            // txtTelefono1
            // 
            this.txtTelefono1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtTelefono1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtTelefono1.InputMask = "(999) 999-9999";
            this.txtTelefono1.Location = new System.Drawing.Point(426, 43);
            this.txtTelefono1.Name = "txtTelefono1";
            this.txtTelefono1.Size = new System.Drawing.Size(104, 21);
            this.txtTelefono1.TabIndex = 9;
            this.txtTelefono1.Text = "(504) -";
            this.txtTelefono1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTelefono1_KeyDown);
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ultraLabel5.Location = new System.Drawing.Point(328, 72);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(26, 15);
            this.ultraLabel5.TabIndex = 52;
            this.ultraLabel5.Text = "Fax:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ultraLabel4.Location = new System.Drawing.Point(328, 48);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(57, 15);
            this.ultraLabel4.TabIndex = 51;
            this.ultraLabel4.Text = "Teléfonos:";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance46.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel12.Appearance = appearance46;
            this.ultraLabel12.Location = new System.Drawing.Point(538, 98);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(111, 14);
            this.ultraLabel12.TabIndex = 50;
            this.ultraLabel12.Text = "Intereses por Cobrar:";
            this.ultraLabel12.Click += new System.EventHandler(this.ultraLabel12_Click);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ultraLabel11.Location = new System.Drawing.Point(328, 97);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(77, 15);
            this.ultraLabel11.TabIndex = 49;
            this.ultraLabel11.Text = "Límite Crédito:";
            // 
            // txtRtn
            // 
            this.txtRtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtRtn.Location = new System.Drawing.Point(584, 19);
            this.txtRtn.Name = "txtRtn";
            this.txtRtn.NullText = "(Ingrese RTN ó # de Identidad)";
            this.txtRtn.Size = new System.Drawing.Size(170, 22);
            this.txtRtn.TabIndex = 8;
            this.txtRtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRtn_KeyDown);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            appearance47.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel8.Appearance = appearance47;
            this.ultraLabel8.Location = new System.Drawing.Point(538, 24);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel8.TabIndex = 46;
            this.ultraLabel8.Text = "R.T.N.:";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtDireccion.Location = new System.Drawing.Point(118, 67);
            this.txtDireccion.Multiline = true;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDireccion.Size = new System.Drawing.Size(184, 74);
            this.txtDireccion.TabIndex = 6;
            this.txtDireccion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDireccion_KeyDown);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ultraLabel3.Location = new System.Drawing.Point(34, 72);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel3.TabIndex = 36;
            this.ultraLabel3.Text = "Dirección:";
            // 
            // txtCuentaCredito
            // 
            this.txtCuentaCredito.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.txtCuentaCredito.Location = new System.Drawing.Point(118, 19);
            this.txtCuentaCredito.Name = "txtCuentaCredito";
            this.txtCuentaCredito.Size = new System.Drawing.Size(180, 22);
            this.txtCuentaCredito.TabIndex = 41;
            this.txtCuentaCredito.Visible = false;
            // 
            // frmModificacionClientesCredito
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(801, 626);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "frmModificacionClientesCredito";
            this.Text = "Modificación de Cuentas de Crédito";
            this.Load += new System.EventHandler(this.frmModificacionClientesCredito_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmModificacionClientesCredito_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmModificacionClientesCredito_KeyDown);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFamilia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConfiguracionPrecio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipoPrecio)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCategoria)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdClase)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSubClase)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdContactos)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaIngreso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApellidoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbvendedor)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTabContenedor)).EndInit();
            this.uTabContenedor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkIncobrable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCiudad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxCuentaCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApartadoPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombreCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLimiteCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCuentaCredito)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
