/*
 * Prints a debit or credit note to a credit customer on letter paper. The header values are read
 * once from the note table chosen by pTipo, looked up by note number and branch, and written
 * straight into unbound boxes. The detail is a separate table of the customer movements recorded
 * under that note; it is bound to the report and summed in the footer. InitializeComponent must
 * run first, since both steps write into or bind to the controls it builds.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Nota de débito (tipo 1) o de crédito (tipo 2) a un cliente de crédito: encabezado de
    /// public.notasdebito / public.notascredito con la cuenta, el monto en letras y el concepto, y en el
    /// detalle los documentos a los que se aplicó (sus movimientos en public.movimientosclientes).
    /// </summary>
    public class rptNotaDebitoCredito : SectionReport
    {
        private PageHeader pageHeader;
        private Detail detail;
        private ReportFooter reportFooter;
        private Label lblTitulo;
        private TextBox txtNumero;
        private TextBox txtFecha;
        private TextBox txtCuenta;
        private TextBox txtNombre;
        private TextBox txtMonto;
        private TextBox txtMontoLetras;
        private TextBox txtConcepto;
        private TextBox txtDocumento;
        private TextBox txtTipo;
        private TextBox txtValor;
        private TextBox txtTotal;

        public rptNotaDebitoCredito(string pNumeroNota, string pSucursal, string pCuentaCredito, PgSqlConnection pConnection, int pTipo)
        {
            InitializeComponent();
            // Any pTipo other than 1 is treated as a credit note.
            bool esDebito = pTipo == 1;
            lblTitulo.Text = esDebito ? "NOTA DE DEBITO" : "NOTA DE CREDITO";
            // Table and column names are fixed literals chosen by esDebito; only the number and
            // branch go in as parameters.
            string tabla = esDebito ? "public.notasdebito" : "public.notascredito";
            string columna = "numeronota";

            PgSqlCommand cmd = new PgSqlCommand("select n." + columna + ", n.fechaemision, coalesce(n.cuentacredito, ''), coalesce(c.nombre, ''), coalesce(n.monto, 0), coalesce(n.concepto, '') from "
                + tabla + " n left join public.clientescredito c on trim(c.cuentacredito) = trim(n.cuentacredito) where n." + columna + " = :numero and n.sucursal = :sucursal", pConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = pNumeroNota;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            PgSqlDataReader dr = cmd.ExecuteReader();
            // If no note matches, the header boxes stay empty and only the title is set.
            if (dr.Read())
            {
                txtNumero.Text = dr.GetString(0);
                txtFecha.Text = dr.GetDateTime(1).ToString("dd/MM/yyyy");
                // An empty account on the note falls back to the account the caller passed in.
                txtCuenta.Text = dr.GetString(2) != "" ? dr.GetString(2) : pCuentaCredito;
                txtNombre.Text = dr.GetString(3);
                txtMonto.Text = dr.GetDecimal(4).ToString("N2");
                txtMontoLetras.Text = new Galnelin.ConversorLetras(dr.GetDecimal(4)).NumeroEnLetras;
                txtConcepto.Text = dr.GetString(5);
            }
            dr.Close();

            PgSqlCommand cmdDetalle = new PgSqlCommand("select coalesce(numerodocumentoref, '') as documento, coalesce(tipodocumentoref, '') as tipo, cargo + credito as valor "
                + "from public.movimientosclientes where numerodocumento = :numero and sucursal = :sucursal and tipodocumento = :tipo order by numerotransaccion", pConnection);
            cmdDetalle.Parameters.Add("numero", PgSqlType.VarChar).Value = pNumeroNota;
            cmdDetalle.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            // The type filter keeps debit and credit movements with the same number and branch
            // apart; rows come in transaction order.
            cmdDetalle.Parameters.Add("tipo", PgSqlType.VarChar).Value = esDebito ? "N/D" : "N/C";
            DataTable dtDetalle = new DataTable("detalle");
            new PgSqlDataAdapter(cmdDetalle).Fill(dtDetalle);
            DataSource = dtDetalle;
        }

        /// <summary>
        /// Header boxes are built with a null data field and filled by hand; detail and footer
        /// boxes bind to a column.
        /// </summary>
        private static TextBox Campo(string pNombre, string pDataField, float pLeft, float pTop, float pWidth)
        {
            TextBox t = new TextBox();
            t.Name = pNombre;
            t.DataField = pDataField;
            t.Left = pLeft;
            t.Top = pTop;
            t.Width = pWidth;
            t.Height = 0.2F;
            return t;
        }

        private void InitializeComponent()
        {
            pageHeader = new PageHeader();
            detail = new Detail();
            reportFooter = new ReportFooter();
            lblTitulo = new Label();
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Left = 0F; lblTitulo.Top = 0F; lblTitulo.Width = 4F; lblTitulo.Height = 0.3F;
            lblTitulo.Style = "font-size: 14pt; font-weight: bold";
            txtNumero = Campo("txtNumero", null, 4F, 0F, 2F);
            txtFecha = Campo("txtFecha", null, 0F, 0.35F, 2F);
            txtCuenta = Campo("txtCuenta", null, 2F, 0.35F, 2F);
            txtMonto = Campo("txtMonto", null, 5.5F, 0.35F, 2F);
            txtNombre = Campo("txtNombre", null, 0F, 0.6F, 7.5F);
            txtMontoLetras = Campo("txtMontoLetras", null, 0F, 0.85F, 7.5F);
            txtConcepto = Campo("txtConcepto", null, 0F, 1.1F, 7.5F);
            pageHeader.Controls.AddRange(new ARControl[] { lblTitulo, txtNumero, txtFecha, txtCuenta, txtMonto, txtNombre, txtMontoLetras, txtConcepto });
            pageHeader.Height = 1.4F;
            pageHeader.Name = "pageHeader";

            txtDocumento = Campo("txtDocumento", "documento", 0F, 0F, 2.5F);
            txtTipo = Campo("txtTipo", "tipo", 2.5F, 0F, 2.5F);
            txtValor = Campo("txtValor", "valor", 5.5F, 0F, 2F);
            txtValor.OutputFormat = "N2";
            detail.Controls.AddRange(new ARControl[] { txtDocumento, txtTipo, txtValor });
            detail.Height = 0.2F;
            detail.Name = "detail";

            txtTotal = Campo("txtTotal", "valor", 5.5F, 0F, 2F);
            txtTotal.SummaryType = SummaryType.GrandTotal;
            txtTotal.SummaryFunc = SummaryFunc.Sum;
            txtTotal.OutputFormat = "N2";
            reportFooter.Controls.Add(txtTotal);
            reportFooter.Height = 0.25F;
            reportFooter.Name = "reportFooter";

            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            PrintWidth = 7.5F;
            Sections.Add(pageHeader);
            Sections.Add(detail);
            Sections.Add(reportFooter);
        }
    }
}
