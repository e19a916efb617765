/*
 * Prints a cash receipt, marked original or copy, on letter paper. The header comes from one row
 * of a union of regular receipts and payroll deduction receipts, looked up by number and branch
 * and written into unbound boxes. The detail is a second union of the documents paid and the
 * deductions paid, bound to the report with its amounts summed in the footer. Both queries use the
 * same number and branch, so a receipt of either kind finds its own detail lines.
 * InitializeComponent must run first because every later step fills or binds its controls.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Galnelin.Core.Utilidades.Caja;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Recibo impreso (original o copia): encabezado de public.recibos con el cliente o la persona que
    /// paga, el monto en letras y el concepto; en el detalle los documentos abonados o, en un recibo de
    /// deducciones, las deducciones del empleado que paga.
    /// </summary>
    public class rptRecibos : SectionReport
    {
        private PageHeader pageHeader;
        private Detail detail;
        private ReportFooter reportFooter;
        private Label lblTitulo;
        private Label lblCopia;
        private TextBox txtNumero;
        private TextBox txtFecha;
        private TextBox txtRecibimosDe;
        private TextBox txtCuenta;
        private TextBox txtMonto;
        private TextBox txtMontoLetras;
        private TextBox txtConcepto;
        private TextBox txtEmisor;
        private TextBox txtDocumento;
        private TextBox txtTipo;
        private TextBox txtAbono;
        private TextBox txtTotal;

        public rptRecibos(string pNumeroRecibo, string pSucursal, string pCuentaCredito, PgSqlConnection pConnection, Original_Copia_Documento_Caja pCopia)
        {
            InitializeComponent();
            // Any value other than Original prints COPIA.
            lblCopia.Text = pCopia == Original_Copia_Documento_Caja.Original ? "ORIGINAL" : "COPIA";

            // Deduction receipts carry no account, so their row has a null cuentacredito. The name
            // falls back from the credit customer to the receipt's own name, and the issuer from
            // the cashier's name to its code. limit 1 keeps a single row if both sources hold the
            // number.
            PgSqlCommand cmd = new PgSqlCommand("select r.numerorecibo, r.fechaemision, coalesce(c.nombre, r.nombre, ''), coalesce(r.cuentacredito, ''), coalesce(r.monto, 0), "
                + "coalesce(r.concepto, ''), coalesce(e.nombrecajero, r.codigoemisor, '') from (select numerorecibo, sucursal, fechaemision, coalesce(nombrecliente, recibimosde) as nombre, "
                + "cuentacredito, monto, concepto, codigoemisor from public.recibos union all select numerorecibo, sucursal, fechaemision, recibimosde, null, monto, concepto, codigoemisor "
                + "from planilla.recibos_deducciones) r left join public.clientescredito c on trim(c.cuentacredito) = trim(r.cuentacredito) "
                + "left join public.cajeros e on trim(e.codigocajero) = trim(r.codigoemisor) "
                + "where r.numerorecibo = :numerorecibo and r.sucursal = :sucursal limit 1", pConnection);
            cmd.Parameters.Add("numerorecibo", PgSqlType.VarChar).Value = pNumeroRecibo;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                txtNumero.Text = dr.GetString(0);
                txtFecha.Text = dr.GetDateTime(1).ToString("dd/MM/yyyy");
                txtRecibimosDe.Text = dr.GetString(2);
                // An empty account, as on every deduction receipt, shows the account passed by the
                // caller.
                txtCuenta.Text = dr.GetString(3) != "" ? dr.GetString(3) : pCuentaCredito;
                txtMonto.Text = dr.GetDecimal(4).ToString("N2");
                txtMontoLetras.Text = new Galnelin.ConversorLetras(dr.GetDecimal(4)).NumeroEnLetras;
                txtConcepto.Text = dr.GetString(5);
                txtEmisor.Text = dr.GetString(6);
            }
            dr.Close();

            // The union takes its column names from the first branch, so deduction lines also
            // arrive as documento, tipo and abono. The deduction id is cast to varchar to match
            // documento, and a deduction with no type shows 'Deduccion'.
            PgSqlCommand cmdDetalle = new PgSqlCommand("select d.numerodocumento as documento, coalesce(d.tipodocumentoref, '') as tipo, d.monto as abono "
                + "from public.recibosdetalle d where d.numerorecibo = :numerorecibo and d.sucursal = :sucursal "
                + "union all select p.iddeduccion::varchar, coalesce(t.descripcion, 'Deduccion'), p.montoabonado from planilla.recibos_deducciones_detalle p "
                + "left join planilla.deducciones d on d.iddeduccion = p.iddeduccion left join planilla.deducciones_tipos t on t.tipodeduccion = d.tipodeduccion "
                + "where p.numerorecibo = :numerorecibo and p.sucursal = :sucursal", pConnection);
            cmdDetalle.Parameters.Add("numerorecibo", PgSqlType.VarChar).Value = pNumeroRecibo;
            cmdDetalle.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            DataTable dtDetalle = new DataTable("detalle");
            new PgSqlDataAdapter(cmdDetalle).Fill(dtDetalle);
            DataSource = dtDetalle;
        }

        /// <summary>
        /// Header boxes get a null data field and are filled by hand; the rest bind to a detail
        /// column.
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
            lblTitulo.Text = "RECIBO DE CAJA";
            lblTitulo.Left = 0F; lblTitulo.Top = 0F; lblTitulo.Width = 4F; lblTitulo.Height = 0.3F;
            lblTitulo.Style = "font-size: 14pt; font-weight: bold";
            lblCopia = new Label();
            lblCopia.Name = "lblCopia";
            lblCopia.Left = 6F; lblCopia.Top = 0F; lblCopia.Width = 1.5F; lblCopia.Height = 0.3F;
            txtNumero = Campo("txtNumero", null, 4F, 0F, 2F);
            txtFecha = Campo("txtFecha", null, 0F, 0.35F, 2F);
            txtCuenta = Campo("txtCuenta", null, 2F, 0.35F, 2F);
            txtMonto = Campo("txtMonto", null, 5.5F, 0.35F, 2F);
            txtRecibimosDe = Campo("txtRecibimosDe", null, 0F, 0.6F, 7.5F);
            txtMontoLetras = Campo("txtMontoLetras", null, 0F, 0.85F, 7.5F);
            txtConcepto = Campo("txtConcepto", null, 0F, 1.1F, 7.5F);
            txtEmisor = Campo("txtEmisor", null, 0F, 1.35F, 7.5F);
            pageHeader.Controls.AddRange(new ARControl[] { lblTitulo, lblCopia, txtNumero, txtFecha, txtCuenta, txtMonto, txtRecibimosDe, txtMontoLetras, txtConcepto, txtEmisor });
            pageHeader.Height = 1.6F;
            pageHeader.Name = "pageHeader";

            txtDocumento = Campo("txtDocumento", "documento", 0F, 0F, 2.5F);
            txtTipo = Campo("txtTipo", "tipo", 2.5F, 0F, 2.5F);
            txtAbono = Campo("txtAbono", "abono", 5.5F, 0F, 2F);
            txtAbono.OutputFormat = "N2";
            detail.Controls.AddRange(new ARControl[] { txtDocumento, txtTipo, txtAbono });
            detail.Height = 0.2F;
            detail.Name = "detail";

            txtTotal = Campo("txtTotal", "abono", 5.5F, 0F, 2F);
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
