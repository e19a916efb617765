using System;
using System.Data;
using System.Drawing;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Diseno del libro de bancos: encabezado con la cuenta y el rango, una linea por movimiento de la cuenta
    /// (public.b_devuelve_libro_bancos, cuya primera fila es el saldo inicial) y el pie con los totales.
    /// </summary>
    partial class rptLibroBancos
    {
        private PageHeader PageHeader;
        private Detail Detail;
        private ReportFooter ReportFooter;
        private Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10, label11, label12, label13, label14, label16;
        private Label label15, label19, label20;
        private TextBox textBox7, textBox8, textBox9, textBox11, textBox12, textBox13, textBox15, textBox19, textBox20, textBox21;
        private TextBox txtDevengadoDebe, txtDevengadoHaber, txtSaldo;
        private Label label17;
        private TextBox textBox14, textBox18;

        private void InitializeComponent()
        {
            this.PageHeader = new PageHeader { Name = "PageHeader", Height = 1.1f };
            this.Detail = new Detail { Name = "Detail", Height = 0.2f };
            this.ReportFooter = new ReportFooter { Name = "ReportFooter", Height = 0.3f };

            this.label1 = Etiqueta("label1", "LIBRO DE BANCOS", 0f, 0f, 10f);
            this.label2 = Etiqueta("label2", "Cuenta:", 0f, 0.3f, 0.8f);
            this.label15 = Etiqueta("label15", "", 0.8f, 0.3f, 2f);
            this.label3 = Etiqueta("label3", "Desde:", 3f, 0.3f, 0.6f);
            this.label19 = Etiqueta("label19", "", 3.6f, 0.3f, 1f);
            this.label4 = Etiqueta("label4", "Hasta:", 4.8f, 0.3f, 0.6f);
            this.label20 = Etiqueta("label20", "", 5.4f, 0.3f, 1f);
            this.label5 = Etiqueta("label5", "Numero", 0f, 0.8f, 0.7f);
            this.label6 = Etiqueta("label6", "Fecha", 0.7f, 0.8f, 0.8f);
            this.label7 = Etiqueta("label7", "Tipo", 1.5f, 0.8f, 0.4f);
            this.label8 = Etiqueta("label8", "Descripcion", 1.9f, 0.8f, 2f);
            this.label9 = Etiqueta("label9", "Lugar", 3.9f, 0.8f, 0.4f);
            this.label10 = Etiqueta("label10", "Partida", 4.3f, 0.8f, 0.6f);
            this.label11 = Etiqueta("label11", "Conc.", 4.9f, 0.8f, 0.4f);
            this.label12 = Etiqueta("label12", "Referencia", 5.3f, 0.8f, 1.2f);
            this.label13 = Etiqueta("label13", "Debe", 6.5f, 0.8f, 0.9f);
            this.label14 = Etiqueta("label14", "Haber", 7.4f, 0.8f, 0.9f);
            this.label16 = Etiqueta("label16", "Saldo", 8.3f, 0.8f, 0.9f);
            this.PageHeader.Controls.AddRange(new ARControl[] { label1, label2, label15, label3, label19, label4, label20,
                label5, label6, label7, label8, label9, label10, label11, label12, label13, label14, label16 });

            this.textBox13 = Caja("textBox13", "numerodocumento", 0f, 0.7f);
            this.textBox7 = Caja("textBox7", "fecha", 0.7f, 0.8f);
            this.textBox7.OutputFormat = "dd/MM/yyyy";
            this.textBox8 = Caja("textBox8", "tipo", 1.5f, 0.4f);
            this.textBox9 = Caja("textBox9", "descripcion", 1.9f, 2f);
            this.textBox11 = Caja("textBox11", "lugar", 3.9f, 0.4f);
            this.textBox20 = Caja("textBox20", "numeropartida", 4.3f, 0.6f);
            this.textBox21 = Caja("textBox21", "conciliado", 4.9f, 0.4f);
            this.textBox12 = Caja("textBox12", "referencia", 5.3f, 1.2f);
            this.txtDevengadoDebe = Caja("txtDevengadoDebe", "debe", 6.5f, 0.9f);
            this.txtDevengadoHaber = Caja("txtDevengadoHaber", "haber", 7.4f, 0.9f);
            this.textBox15 = Caja("textBox15", "saldodeudor", 6.5f, 0.9f);
            this.textBox19 = Caja("textBox19", "saldoacreedor", 7.4f, 0.9f);
            this.txtSaldo = Caja("txtSaldo", null, 8.3f, 0.9f);
            this.Detail.Controls.AddRange(new ARControl[] { textBox13, textBox7, textBox8, textBox9, textBox11, textBox20, textBox21,
                textBox12, txtDevengadoDebe, txtDevengadoHaber, textBox15, textBox19, txtSaldo });

            this.label17 = Etiqueta("label17", "TOTALES", 5.3f, 0.05f, 1.2f);
            this.textBox18 = Caja("textBox18", null, 6.5f, 0.9f);
            this.textBox14 = Caja("textBox14", null, 7.4f, 0.9f);
            this.ReportFooter.Controls.AddRange(new ARControl[] { label17, textBox18, textBox14 });

            this.Sections.Add(this.PageHeader);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.ReportFooter);
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            this.PrintWidth = 9.2f;

            this.ReportStart += new EventHandler(this.rptLibroBancos_ReportStart);
            this.PageHeader.Format += new EventHandler(this.PageHeader_Format);
            this.Detail.Format += new EventHandler(this.Detail_Format);
            this.Detail.BeforePrint += new EventHandler(this.Detail_BeforePrint);
            this.ReportFooter.Format += new EventHandler(this.ReportFooter_Format);
        }

        /// <summary>Origen del detalle: los movimientos de la cuenta en el rango, con la fila del saldo inicial primero.</summary>
        private void rptLibroBancos_ReportStart(object sender, EventArgs e)
        {
            PgSqlCommand cmd = new PgSqlCommand("select * from public.b_devuelve_libro_bancos(:desde, :hasta, :numerocuenta, :codigobanco)", psConnection);
            cmd.Parameters.Add("desde", PgSqlType.Date).Value = dtpDesde.Date;
            cmd.Parameters.Add("hasta", PgSqlType.Date).Value = dtpHasta.Date;
            cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = strNumeroCuenta;
            cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = codigoCuenta;
            DataTable dt = new DataTable("libro");
            new PgSqlDataAdapter(cmd).Fill(dt);
            this.DataSource = dt;
        }

        private static Label Etiqueta(string nombre, string texto, float izquierda, float arriba, float ancho)
        {
            return new Label { Name = nombre, Text = texto, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f,
                Font = new Font("Courier New", 8) };
        }

        private static TextBox Caja(string nombre, string campo, float izquierda, float ancho)
        {
            return new TextBox { Name = nombre, DataField = campo, Left = izquierda, Top = 0f, Width = ancho, Height = 0.2f,
                Font = new Font("Courier New", 8) };
        }
    }
}
