/*
 * Prints a mechanic's commission voucher for one invoice. Unlike the bound reports, it runs its
 * query in the constructor and writes the text boxes directly instead of setting a data source, so
 * the database is read when the report is created. A single detail section 2.9 wide holds the
 * title and five stacked lines, the last being the amount in words.
 */
using System;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Comprobante de la comisión del mecánico de una factura (public.comisionmecanicos).
    /// </summary>
    public class rptComisionMecanico : SectionReport
    {
        private Detail detail;
        private Label lblTitulo;
        private TextBox txtNumero;
        private TextBox txtFactura;
        private TextBox txtFecha;
        private TextBox txtComision;
        private TextBox txtComisionLetras;

        public rptComisionMecanico(PgSqlConnection pConnection, string pNumeroFactura, string pSucursal)
        {
            InitializeComponent();
            PgSqlCommand cmd = new PgSqlCommand("select numerodocumento, numerofactura, fecha, comision from public.comisionmecanicos where numerofactura = :numerofactura", pConnection);
            // A null invoice number becomes an empty string, and surrounding spaces are removed
            // before matching.
            cmd.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = (pNumeroFactura ?? "").Trim();
            PgSqlDataReader dr = cmd.ExecuteReader();
            // Only the first matching row is used. With none, every line but the title stays
            // blank.
            if (dr.Read())
            {
                txtNumero.Text = "Comprobante No. " + dr.GetString(0);
                txtFactura.Text = "Factura: " + dr.GetString(1) + "  Sucursal: " + pSucursal;
                txtFecha.Text = "Fecha: " + dr.GetDateTime(2).ToString("dd/MM/yyyy");
                txtComision.Text = "Comisión: " + dr.GetDecimal(3).ToString("N2");
                txtComisionLetras.Text = new Galnelin.ConversorLetras(dr.GetDecimal(3)).NumeroEnLetras;
            }
            dr.Close();
        }

        private static TextBox Campo(string pNombre, float pTop)
        {
            TextBox t = new TextBox();
            t.Name = pNombre;
            t.Left = 0F;
            t.Top = pTop;
            t.Width = 2.9F;
            t.Height = 0.2F;
            return t;
        }

        private void InitializeComponent()
        {
            detail = new Detail();
            lblTitulo = new Label();
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Text = "COMISION DE MECANICO";
            lblTitulo.Left = 0F; lblTitulo.Top = 0F; lblTitulo.Width = 2.9F; lblTitulo.Height = 0.25F;
            txtNumero = Campo("txtNumero", 0.3F);
            txtFactura = Campo("txtFactura", 0.5F);
            txtFecha = Campo("txtFecha", 0.7F);
            txtComision = Campo("txtComision", 0.9F);
            txtComisionLetras = Campo("txtComisionLetras", 1.1F);
            detail.Controls.AddRange(new ARControl[] { lblTitulo, txtNumero, txtFactura, txtFecha, txtComision, txtComisionLetras });
            detail.Height = 1.4F;
            detail.Name = "detail";
            PrintWidth = 2.9F;
            Sections.Add(detail);
        }
    }
}
