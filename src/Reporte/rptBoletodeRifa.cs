/*
 * Builds a one-page raffle ticket report from database records, laid out for an 80 mm roll paper
 * page. The constructor lays out the controls, stores the connection, ticket number and draw id,
 * and then fills the controls through CargarData, so the text is set before the report is run.
 * CargarData loads the ticket, then its draw, then the customer when the ticket has one. All
 * visible controls sit in the page header, and the detail and footer sections have zero height. If
 * the ticket is not found, the texts set in InitializeComponent stay on the report.
 */
using Galnelin.Core.Lealtad.Sorteos;
using Core.Lealtad.Clases;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;

namespace Galnelin.CuentasxCobrar.Reporte
{
    /// <summary>
    /// Summary description for rptBoletodeRifa.
    /// </summary>
    public class rptBoletodeRifa : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Shared by the ticket, draw and customer lookups, which are all built on this one
        /// connection.
        /// </summary>
        private PgSqlConnection psConnection;
        private string BoletoId;
        private global::Core.Lealtad.Clases.ClienteLealtad Cliente1;
        private int sorteoid;

        private GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Picture pictureSucursal;
        private GrapeCity.ActiveReports.SectionReportModel.Barcode barcode1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        private GrapeCity.ActiveReports.SectionReportModel.Label txtNumeroBoleto;
        private GrapeCity.ActiveReports.SectionReportModel.Label label8;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtFechaSorteo;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox1;
        private GrapeCity.ActiveReports.SectionReportModel.Label txtSucursal;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.Label fechadesde;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        private GrapeCity.ActiveReports.SectionReportModel.Label fechahasta;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtNumFactura;
        private GrapeCity.ActiveReports.SectionReportModel.Label label7;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox3;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtNombre;
        private GrapeCity.ActiveReports.SectionReportModel.Label label11;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtIdentidad;
        private GrapeCity.ActiveReports.SectionReportModel.Label label12;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txttelefono;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox2;

        public rptBoletodeRifa(PgSqlConnection pscConnection, string NumeroBoleto, int sorteonum)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.psConnection = pscConnection;
            this.sorteoid = sorteonum;
            this.BoletoId = NumeroBoleto;
            this.Cliente1 = new global::Core.Lealtad.Clases.ClienteLealtad(pscConnection);
            // Must come after InitializeComponent and the field assignments, because CargarData
            // writes into the controls and reads BoletoId and sorteoid.
            this.CargarData();
        }

        private void detail_Format(object sender, EventArgs e)
        {

        }

        private void CargarData()
        {
            BoletoSorteo boleto = new BoletoSorteo(psConnection);
            Sorteo Sorteo = new Sorteo(psConnection);

            // Nothing is filled unless the ticket matching both the number and the draw id is
            // found.
            if (boleto.RecuperarRegistro(this.BoletoId, this.sorteoid))
            {
                // The draw is read with the same id, and its lookup result is not checked before
                // its values are used.
                Sorteo.RecuperarRegistro(sorteoid);

                this.txtNumeroBoleto.Text = boleto.NumeroBoleto;

                // The QR payload joins the draw id and the ticket number with fixed markers. For
                // example, draw 7 and ticket "04-002252" give "SO$$7BO$$04-002252".
                this.barcode1.Text = "SO$$" + Sorteo.SorteoID.ToString() + "BO$$" + boleto.NumeroBoleto;

                this.txtSucursal.Text = boleto.Sucursal.Descripcion;
                // This is the print time, not a date stored on the ticket.
                this.label8.Text = DateTime.Now.ToString("dd-MM-yyyy HH:mm");

                //fechas de sorteos
                this.txtFechaSorteo.Text = Sorteo.Fechas_Sorteo;

                //Desde hasta fecha de validacion
                this.fechadesde.Text = Sorteo.FechaInicio.ToString();
                // Keeps only the first 10 characters of the culture-formatted date, so "22/05/2018
                // 00:00:00" becomes "22/05/2018". The length check stops Substring from throwing
                // on shorter strings.
                if (this.fechadesde.Text.Length >= 10)
                {
                    this.fechadesde.Text = this.fechadesde.Text.Substring(0, 10);
                }
                this.fechahasta.Text = Sorteo.FechaFin.ToString();
                if (this.fechahasta.Text.Length >= 10)
                {
                    this.fechahasta.Text = this.fechahasta.Text.Substring(0, 10);
                }

                //Recuperando datos del cliente
                if (boleto.ClienteID > 0)
                {
                    // The name, ID, phone, email and invoice number are filled only when the
                    // ticket has a positive customer id and that customer record is found.
                    if (this.Cliente1.RecuperarRegistro(boleto.ClienteID))
                    {
                        // The parts are joined with single spaces, so an empty second surname
                        // leaves a trailing space.
                        this.txtNombre.Text = this.Cliente1.Nombres + " " + this.Cliente1.Apellido1 + " " + this.Cliente1.Apellido2;
                        this.txtIdentidad.Text = this.Cliente1.Cedula;
                        this.txttelefono.Text = this.Cliente1.Celular;
                        this.textBox2.Text = this.Cliente1.Correo_Electronico;
                        this.txtNumFactura.Text = boleto.NumeroDocumento;
                    }
                }

            }
        }

        /// <summary>
        /// Turns raw image bytes into an Image through ImageConverter. The result is a
        /// System.Drawing.Image.
        /// </summary>
        private static System.Drawing.Image ToImage(byte[] arreglo)
        {
            System.Drawing.ImageConverter ic = new System.Drawing.ImageConverter();
            System.Drawing.Image img = (System.Drawing.Image)ic.ConvertFrom(arreglo);
            return img;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes are in inches. Controls are at most 2.5 wide so they fit within the 2.513 print
        /// width. The 3.15 paper width minus the 0.27 and 0.25 margins leaves 2.63. The QR code has
        /// no quiet zone and encodes its text as UTF-8 (code page 65001).
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptBoletodeRifa));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.pictureSucursal = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.txtNumeroBoleto = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtFechaSorteo = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtSucursal = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fechadesde = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fechahasta = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtNumFactura = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtNombre = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtIdentidad = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label12 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txttelefono = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.barcode1 = new GrapeCity.ActiveReports.SectionReportModel.Barcode();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroBoleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaSorteo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechadesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechahasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdentidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttelefono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.pictureSucursal,
            this.txtNumeroBoleto,
            this.label4,
            this.label8,
            this.textBox1,
            this.txtFechaSorteo,
            this.txtSucursal,
            this.label2,
            this.fechadesde,
            this.label5,
            this.fechahasta,
            this.label3,
            this.txtNumFactura,
            this.label7,
            this.textBox3,
            this.label9,
            this.txtNombre,
            this.label11,
            this.txtIdentidad,
            this.label12,
            this.txttelefono,
            this.barcode1,
            this.label1,
            this.textBox2});
            this.pageHeader.Height = 4.4375F;
            this.pageHeader.Name = "pageHeader";
            // 
            // pictureSucursal
            // 
            this.pictureSucursal.Height = 1.495F;
            this.pictureSucursal.ImageData = ((System.IO.Stream)(resources.GetObject("pictureSucursal.ImageData")));
            this.pictureSucursal.Left = 0F;
            this.pictureSucursal.Name = "pictureSucursal";
            this.pictureSucursal.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.pictureSucursal.Top = 0F;
            this.pictureSucursal.Width = 2.5F;
            // 
            // txtNumeroBoleto
            // 
            this.txtNumeroBoleto.Height = 0.25F;
            this.txtNumeroBoleto.HyperLink = null;
            this.txtNumeroBoleto.Left = 0.906F;
            this.txtNumeroBoleto.Name = "txtNumeroBoleto";
            this.txtNumeroBoleto.Style = "font-size: 15.75pt; font-style: normal; font-weight: bold; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.txtNumeroBoleto.Text = "04-002252";
            this.txtNumeroBoleto.Top = 1.784F;
            this.txtNumeroBoleto.Width = 1.588F;
            // 
            // label4
            // 
            this.label4.Height = 0.25F;
            this.label4.HyperLink = null;
            this.label4.Left = 0.023F;
            this.label4.Name = "label4";
            this.label4.Style = "font-size: 9.75pt; font-style: normal; font-weight: bold; vertical-align: middle; ddo-char-set: 0";
            this.label4.Text = "Boleto No.";
            this.label4.Top = 1.784F;
            this.label4.Width = 0.8125F;
            // 
            // label8
            // 
            this.label8.Height = 0.142F;
            this.label8.HyperLink = null;
            this.label8.Left = 0.023F;
            this.label8.Name = "label8";
            this.label8.Style = "font-size: 7pt; text-align: center; ddo-char-set: 0";
            this.label8.Text = "2018/05/18 16:39";
            this.label8.Top = 1.642F;
            this.label8.Width = 2.471F;
            // 
            // textBox1
            // 
            this.textBox1.Height = 0.1875F;
            this.textBox1.Left = 0F;
            this.textBox1.Name = "textBox1";
            this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            this.textBox1.Style = "color: Black; font-size: 9pt; font-style: italic; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.textBox1.Text = "Fechas de los Sorteos:";
            this.textBox1.Top = 3.241F;
            this.textBox1.Width = 2.5F;
            // 
            // txtFechaSorteo
            // 
            this.txtFechaSorteo.Height = 0.1875F;
            this.txtFechaSorteo.Left = 0F;
            this.txtFechaSorteo.Name = "txtFechaSorteo";
            this.txtFechaSorteo.OutputFormat = resources.GetString("txtFechaSorteo.OutputFormat");
            this.txtFechaSorteo.Style = "background-color: Black; color: White; font-size: 8.25pt; font-style: italic; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.txtFechaSorteo.Text = "12 de Junio, 28 de junio, 17 de julio de 2018";
            this.txtFechaSorteo.Top = 3.428F;
            this.txtFechaSorteo.Width = 2.5F;
            // 
            // txtSucursal
            // 
            this.txtSucursal.Height = 0.1465834F;
            this.txtSucursal.HyperLink = null;
            this.txtSucursal.Left = 0F;
            this.txtSucursal.Name = "txtSucursal";
            this.txtSucursal.Style = "font-size: 7pt; text-align: center; ddo-char-set: 0";
            this.txtSucursal.Text = "Tienda Central, Calle Principal";
            this.txtSucursal.Top = 1.495417F;
            this.txtSucursal.Width = 2.5F;
            // 
            // label2
            // 
            this.label2.Height = 0.125F;
            this.label2.HyperLink = null;
            this.label2.Left = 0F;
            this.label2.Name = "label2";
            this.label2.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label2.Text = "Válido desde:";
            this.label2.Top = 4.115F;
            this.label2.Width = 0.8125F;
            // 
            // fechadesde
            // 
            this.fechadesde.Height = 0.125F;
            this.fechadesde.HyperLink = null;
            this.fechadesde.Left = 0.75F;
            this.fechadesde.Name = "fechadesde";
            this.fechadesde.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.fechadesde.Text = "22/05/2018";
            this.fechadesde.Top = 4.115F;
            this.fechadesde.Width = 0.6875F;
            // 
            // label5
            // 
            this.label5.Height = 0.125F;
            this.label5.HyperLink = null;
            this.label5.Left = 1.5F;
            this.label5.Name = "label5";
            this.label5.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label5.Text = "hasta";
            this.label5.Top = 4.115F;
            this.label5.Width = 0.3125F;
            // 
            // fechahasta
            // 
            this.fechahasta.Height = 0.125F;
            this.fechahasta.HyperLink = null;
            this.fechahasta.Left = 1.8125F;
            this.fechahasta.Name = "fechahasta";
            this.fechahasta.Style = "font-size: 8.25pt; text-align: right; vertical-align: middle; ddo-char-set: 0";
            this.fechahasta.Text = "29/05/2018";
            this.fechahasta.Top = 4.115F;
            this.fechahasta.Width = 0.6875F;
            // 
            // label3
            // 
            this.label3.Height = 0.16F;
            this.label3.HyperLink = null;
            this.label3.Left = 0.023F;
            this.label3.Name = "label3";
            this.label3.Style = "font-size: 8.25pt";
            this.label3.Text = "Factura #:";
            this.label3.Top = 2.065F;
            this.label3.Width = 0.55F;
            // 
            // txtNumFactura
            // 
            this.txtNumFactura.Height = 0.16F;
            this.txtNumFactura.Left = 0.906F;
            this.txtNumFactura.Name = "txtNumFactura";
            this.txtNumFactura.Style = "font-size: 8.25pt; text-align: center";
            this.txtNumFactura.Text = "000-001-01-00000020";
            this.txtNumFactura.Top = 2.065F;
            this.txtNumFactura.Width = 1.607F;
            // 
            // label7
            // 
            this.label7.Height = 0.1459167F;
            this.label7.HyperLink = null;
            this.label7.Left = 0F;
            this.label7.Name = "label7";
            this.label7.Style = "font-family: Arial; font-size: 8.25pt; font-style: italic; font-weight: normal; text-align: left; ddo-char-set: 0";
            this.label7.Text = "*Aplican Restricciones";
            this.label7.Top = 4.292F;
            this.label7.Width = 2.5F;
            // 
            // textBox3
            // 
            this.textBox3.Height = 0.1875F;
            this.textBox3.Left = 0.01F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
            this.textBox3.Style = "color: Black; font-size: 9pt; font-style: normal; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.textBox3.Text = "Datos del Participante";
            this.textBox3.Top = 2.349F;
            this.textBox3.Width = 2.5F;
            // 
            // label9
            // 
            this.label9.Height = 0.16F;
            this.label9.HyperLink = null;
            this.label9.Left = 0.01000006F;
            this.label9.Name = "label9";
            this.label9.Style = "font-size: 8.25pt";
            this.label9.Text = "Nombre:";
            this.label9.Top = 2.537F;
            this.label9.Width = 0.5F;
            // 
            // txtNombre
            // 
            this.txtNombre.Height = 0.16F;
            this.txtNombre.Left = 0.697F;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-size: 8.25pt";
            this.txtNombre.Text = "Nombre Apellido";
            this.txtNombre.Top = 2.537F;
            this.txtNombre.Width = 1.803F;
            // 
            // label11
            // 
            this.label11.Height = 0.16F;
            this.label11.HyperLink = null;
            this.label11.Left = 0.01F;
            this.label11.Name = "label11";
            this.label11.Style = "font-size: 8.25pt";
            this.label11.Text = "Identidad #:";
            this.label11.Top = 2.697F;
            this.label11.Width = 0.67F;
            // 
            // txtIdentidad
            // 
            this.txtIdentidad.Height = 0.16F;
            this.txtIdentidad.Left = 0.6975F;
            this.txtIdentidad.Name = "txtIdentidad";
            this.txtIdentidad.Style = "font-size: 8.25pt";
            this.txtIdentidad.Text = "0000-0000-00000";
            this.txtIdentidad.Top = 2.697F;
            this.txtIdentidad.Width = 1.8F;
            // 
            // label12
            // 
            this.label12.Height = 0.16F;
            this.label12.HyperLink = null;
            this.label12.Left = 0.01050002F;
            this.label12.Name = "label12";
            this.label12.Style = "font-size: 8.25pt";
            this.label12.Text = "Telefono:";
            this.label12.Top = 2.857F;
            this.label12.Width = 0.55F;
            // 
            // txttelefono
            // 
            this.txttelefono.Height = 0.16F;
            this.txttelefono.Left = 0.697F;
            this.txttelefono.Name = "txttelefono";
            this.txttelefono.Style = "font-size: 8.25pt";
            this.txttelefono.Text = "00000000";
            this.txttelefono.Top = 2.857F;
            this.txttelefono.Width = 1.676F;
            // 
            // barcode1
            // 
            this.barcode1.Font = new System.Drawing.Font("Courier New", 8F);
            this.barcode1.Height = 0.5F;
            this.barcode1.Left = 0.5100001F;
            this.barcode1.Name = "barcode1";
            this.barcode1.QuietZoneBottom = 0F;
            this.barcode1.QuietZoneLeft = 0F;
            this.barcode1.QuietZoneRight = 0F;
            this.barcode1.QuietZoneTop = 0F;
            this.barcode1.Style = GrapeCity.ActiveReports.SectionReportModel.BarCodeStyle.QRCode;
            this.barcode1.Text = "barcode1";
            this.barcode1.Top = 3.615F;
            this.barcode1.Width = 1.5F;
            this.barcode1.QRCode.Encoding = System.Text.Encoding.GetEncoding(65001);
            // 
            // label1
            // 
            this.label1.Height = 0.16F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.023F;
            this.label1.Name = "label1";
            this.label1.Style = "font-size: 8.25pt";
            this.label1.Text = "Correo:";
            this.label1.Top = 3.017F;
            this.label1.Width = 0.55F;
            // 
            // textBox2
            // 
            this.textBox2.Height = 0.16F;
            this.textBox2.Left = 0.697F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 8.25pt";
            this.textBox2.Text = "cliente@correo.example";
            this.textBox2.Top = 3.017F;
            this.textBox2.Width = 1.7405F;
            // 
            // detail
            // 
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0F;
            this.pageFooter.Name = "pageFooter";
            // 
            // rptBoletodeRifa
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.DefaultPaperSource = false;
            this.PageSettings.Margins.Bottom = 0.25F;
            this.PageSettings.Margins.Left = 0.27F;
            this.PageSettings.Margins.Right = 0.25F;
            this.PageSettings.Margins.Top = 0.2F;
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.PageSettings.PaperName = "Roll Paper 80 x 297 mm";
            this.PageSettings.PaperSource = System.Drawing.Printing.PaperSourceKind.Custom;
            this.PageSettings.PaperSourceName = "Page[Feed,Cut]";
            this.PageSettings.PaperWidth = 3.15F;
            this.PrintWidth = 2.513F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.pictureSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroBoleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFechaSorteo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSucursal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechadesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechahasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIdentidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txttelefono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
