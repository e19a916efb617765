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
        /// <summary>
        /// Holds the "Postear Detalle de Compra" text; tabs after the supplier-payment button.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton cmdVerDeduccionesEmpleados;
        private Infragistics.Win.Misc.UltraButton cmdVerDetalleCompras;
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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearanceDetalle = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearancePago = new Infragistics.Win.Appearance();
            this.cmdVerDeduccionesEmpleados = new Infragistics.Win.Misc.UltraButton();
            this.cmdVerDetalleCompras = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // cmdVerDeduccionesEmpleados
            // 
            appearanceDetalle.Image = Galnelin.CuentasxCobrar.Properties.Resources.payment_icon;
            appearanceDetalle.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearanceDetalle.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerDeduccionesEmpleados.Appearance = appearanceDetalle;
            this.cmdVerDeduccionesEmpleados.ImageSize = new Size(48, 48);
            this.cmdVerDeduccionesEmpleados.Location = new Point(39, 43);
            this.cmdVerDeduccionesEmpleados.Name = "cmdVerDeduccionesEmpleados";
            this.cmdVerDeduccionesEmpleados.Size = new Size(236, 121);
            this.cmdVerDeduccionesEmpleados.TabIndex = 3;
            this.cmdVerDeduccionesEmpleados.DialogResult = DialogResult.Yes;
            this.cmdVerDeduccionesEmpleados.Text = "Postear Detalle de Compra";
            this.cmdVerDeduccionesEmpleados.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerDeduccionesEmpleados.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // cmdVerDetalleCompras
            // 
            appearancePago.Image = Galnelin.CuentasxCobrar.Properties.Resources.Invoice_icon;
            appearancePago.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearancePago.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.cmdVerDetalleCompras.Appearance = appearancePago;
            this.cmdVerDetalleCompras.ImageSize = new Size(48, 48);
            this.cmdVerDetalleCompras.Location = new Point(279, 43);
            this.cmdVerDetalleCompras.Name = "cmdVerDetalleCompras";
            this.cmdVerDetalleCompras.Size = new Size(225, 121);
            this.cmdVerDetalleCompras.TabIndex = 2;
            this.cmdVerDetalleCompras.DialogResult = DialogResult.No;
            this.cmdVerDetalleCompras.Text = "Pago a Proveedores";
            this.cmdVerDetalleCompras.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.cmdVerDetalleCompras.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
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
            this.Controls.Add(this.cmdVerDeduccionesEmpleados);
            this.Controls.Add(this.cmdVerDetalleCompras);
            this.Name = "frmEleccion";
            this.Text = "Poste de Cheques de Banco / Auxiliar de Compras y Pago a Proveedores";
            this.ResumeLayout(false);
        }
    }
}
