/*
 * Shows a two-button prompt whose caller reads the returned DialogResult: Yes comes from the
 * "Postear Detalle de Compra" button and No from the "Pago a Proveedores" button.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar.ModuloReembolso
{
    /// <summary>
    /// Each button sets a dialog result, so a choice is reported and closes the form.
    /// </summary>
    public class frmEleccion : Form
    {
        private IContainer components;
        private Infragistics.Win.Misc.UltraButton cmdPostearDetalleCompra;
        private Infragistics.Win.Misc.UltraButton cmdPagoProveedores;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        public frmEleccion()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order reaches the right-hand payment button (TabIndex 2) before the left-hand
        /// posting button (TabIndex 3).
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearanceDetalle = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearancePago = new Infragistics.Win.Appearance();
            this.cmdPostearDetalleCompra = new Infragistics.Win.Misc.UltraButton();
            this.cmdPagoProveedores = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // cmdPostearDetalleCompra
            // 
            appearanceDetalle.Image = Galnelin.CuentasxCobrar.Properties.Resources.payment_icon;
            appearanceDetalle.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearanceDetalle.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdPostearDetalleCompra.Appearance = appearanceDetalle;
            this.cmdPostearDetalleCompra.ImageSize = new Size(48, 48);
            this.cmdPostearDetalleCompra.Location = new Point(39, 43);
            this.cmdPostearDetalleCompra.Name = "cmdPostearDetalleCompra";
            this.cmdPostearDetalleCompra.Size = new Size(236, 121);
            this.cmdPostearDetalleCompra.TabIndex = 3;
            this.cmdPostearDetalleCompra.DialogResult = DialogResult.Yes;
            this.cmdPostearDetalleCompra.Text = "Postear Detalle de Compra";
            this.cmdPostearDetalleCompra.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdPostearDetalleCompra.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cmdPagoProveedores
            // 
            appearancePago.Image = Galnelin.CuentasxCobrar.Properties.Resources.Invoice_icon;
            appearancePago.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearancePago.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdPagoProveedores.Appearance = appearancePago;
            this.cmdPagoProveedores.ImageSize = new Size(48, 48);
            this.cmdPagoProveedores.Location = new Point(279, 43);
            this.cmdPagoProveedores.Name = "cmdPagoProveedores";
            this.cmdPagoProveedores.Size = new Size(225, 121);
            this.cmdPagoProveedores.TabIndex = 2;
            this.cmdPagoProveedores.DialogResult = DialogResult.No;
            this.cmdPagoProveedores.Text = "Pago a Proveedores";
            this.cmdPagoProveedores.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdPagoProveedores.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new Point(39, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(307, 25);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "¿Que desea postear?";
            // 
            // frmEleccion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Info;
            this.ClientSize = new Size(516, 195);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.cmdPostearDetalleCompra);
            this.Controls.Add(this.cmdPagoProveedores);
            this.Name = "frmEleccion";
            this.Text = "Poste de Cheques de Banco / Auxiliar de Compras y Pago a Proveedores";
            this.ResumeLayout(false);
        }
    }
}
