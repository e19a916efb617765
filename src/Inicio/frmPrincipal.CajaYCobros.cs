/*
 * Fills the cash and collections menu with four options: the cash entry form, two barcode label
 * reports that differ only in document type, and a deposit image viewer. Each option builds its
 * form on click, and the main window then shows it as an MDI child.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using DevExpress.XtraReports.UI;
using Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>Menu de caja y cobros, y los reportes de la caja que ningun formulario abre.</summary>
    public partial class frmPrincipal
    {
        partial void AgregarMenuCajaYCobros(ToolStripMenuItem menu)
        {
            Opcion(menu, "Ingreso de Caja", () =>
            {
                // The connection is copied to a local because FacturacionDate takes it by ref, and
                // a readonly field cannot be passed by ref outside the constructor.
                PgSqlConnection c = conexion;
                return new frmIngresoCaja(c, sucursal, usuario, login.EmpleadoObj.CodigoCajero, Galnelin.Core.Tools.FacturacionDate(ref c, sucursal), login);
            });
            Opcion(menu, "Etiqueta de Factura", () => Etiqueta(frmIngresoCaja.TiposDocumentos.FacturaContado));
            Opcion(menu, "Etiqueta de Cambio/Devolucion", () => Etiqueta(frmIngresoCaja.TiposDocumentos.CambioDevolucion));
            Opcion(menu, "Imagen de Deposito", ImagenDeposito);
        }

        /// <summary>Etiqueta de codigo de barras del documento que se digita, en el visor de reportes.</summary>
        Form Etiqueta(frmIngresoCaja.TiposDocumentos tipo)
        {
            // If the user cancels, InputBox returns an empty string, which is trimmed and passed
            // on as the document number.
            string numero = Microsoft.VisualBasic.Interaction.InputBox("Numero de documento:", "Etiqueta");
            return new Galnelin.Reportes.frmReporteador(new Galnelin.Reportes.rptImprimirEtiquetaFacturaCambioDevolucion(conexion, numero.Trim(), tipo, sucursal));
        }

        /// <summary>Muestra la imagen de un deposito (ruta o URL) y la imprime con rptImagenDeposito.</summary>
        Form ImagenDeposito()
        {
            string imagen = Microsoft.VisualBasic.Interaction.InputBox("Ruta de la imagen del deposito:", "Imagen de Deposito");
            rptImagenDeposito reporte = new rptImagenDeposito(imagen.Trim());
            Form host = new Form { Text = "Imagen de Deposito", ClientSize = new Size(520, 420) };
            PictureBox foto = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            // The picture loads only when the text is the path of an existing file. A URL, or a
            // file that fails to load, leaves the box empty, but the print button still sends the
            // report.
            try { if (System.IO.File.Exists(reporte.Imagen)) foto.Image = Image.FromFile(reporte.Imagen); } catch (Exception) { }
            Button imprimir = new Button { Text = "Imprimir", Dock = DockStyle.Bottom };
            // On each click the report goes to the printer named by the impresora_inyeccion_caja
            // app setting.
            imprimir.Click += (s, e) => new ReportPrintTool(reporte).Print(ConfigurationManager.AppSettings["impresora_inyeccion_caja"]);
            host.Controls.Add(foto);
            host.Controls.Add(imprimir);
            // The host is returned unshown; Opcion then makes it an MDI child.
            return host;
        }
    }
}
