/*
 * Builds a DevExpress report that shows one deposit image, taken from the location string given to
 * the constructor, in a zoom-sized picture box inside the top margin band.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago
{
    public class rptImagenDeposito : XtraReport
    {
        private IContainer components;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRPictureBox picDeposito;

        public string Imagen { get; set; }

        public rptImagenDeposito(string imagen)
        {
            InitializeComponent();
            Imagen = imagen;
            // This must follow InitializeComponent, because picDeposito is null until that method
            // creates it.
            mostrar_imagen();
        }

        public void mostrar_imagen()
        {
            // Call this again after changing Imagen to point the picture at the new location.
            picDeposito.ImageUrl = Imagen;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.picDeposito = new XRPictureBox();
            this.BottomMargin = new BottomMarginBand();
            ((ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 5.208333F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            this.TopMargin.Controls.AddRange(new XRControl[] {
            this.picDeposito});
            this.TopMargin.HeightF = 1006.25F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // picDeposito
            // 
            this.picDeposito.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 146.0414F);
            this.picDeposito.Name = "picDeposito";
            this.picDeposito.SizeF = new SizeF(729F, 756.0418F);
            this.picDeposito.Sizing = ImageSizeMode.ZoomImage;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 0F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            // 
            // rptImagenDeposito
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.DisplayName = "ImagenDeposito";
            this.Margins = new Margins(50, 51, 1006, 0);
            this.Version = "17.2";
            ((ISupportInitialize)this).EndInit();
        }
    }
}
