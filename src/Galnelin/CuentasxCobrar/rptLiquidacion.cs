/*
 * Prints a cash liquidation for one liquidation id. The constructor only builds the layout, fills
 * in branch and date from its arguments, and stores the connection and id. The ReportStart handler
 * then reads the header totals with one query and binds the payment rows from a second query as
 * the data source, so the connection is used only when the report runs. Detail rows show each
 * payment, and the report footer sums their amounts.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Liquidacion (corte de caja) de una sucursal y fecha: ventas, abonos, gastos y compras de
    /// contabilidad.liquidaciondetalle en el encabezado y, en el detalle, cada pago con su deposito o pendiente.
    /// </summary>
    public class rptLiquidacion : GrapeCity.ActiveReports.SectionReport
    {
        private PgSqlConnection psConnection;
        private int iIdLiquidacion;
        private ReportHeader reportHeader;
        private PageHeader pageHeader;
        private Detail detail;
        private ReportFooter reportFooter;
        private TextBox txtSucursal, txtFecha, txtVentasContado, txtVentasCredito, txtAbonos, txtGastos, txtCompras;

        public rptLiquidacion(PgSqlConnection pConnection, int pIdLiquidacion, string pNombreSucursal, DateTime pFecha, string pSucursal)
        {
            InitializeComponent();
            psConnection = pConnection;
            iIdLiquidacion = pIdLiquidacion;
            txtSucursal.Text = pSucursal + " " + pNombreSucursal;
            txtFecha.Text = pFecha.ToString("dd/MM/yyyy");
            // Loading is deferred to ReportStart, and both queries there use the id stored above.
            ReportStart += rptLiquidacion_ReportStart;
        }

        private void rptLiquidacion_ReportStart(object sender, EventArgs e)
        {
            PgSqlCommand cmd = new PgSqlCommand("select ventascontado, ventascredito, abonos, gastosycompras, compras from contabilidad.liquidaciondetalle where idliquidacion = :idliquidacion", psConnection);
            cmd.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
            using (PgSqlDataReader drd = cmd.ExecuteReader())
            {
                // Only the first row is read. If the id has no detail row, the five header totals
                // stay blank. Under a comma-grouping culture, 1234.5 prints as 1,234.50.
                if (drd.Read())
                {
                    txtVentasContado.Text = drd.GetDecimal(0).ToString("#,##0.00");
                    txtVentasCredito.Text = drd.GetDecimal(1).ToString("#,##0.00");
                    txtAbonos.Text = drd.GetDecimal(2).ToString("#,##0.00");
                    txtGastos.Text = drd.GetDecimal(3).ToString("#,##0.00");
                    txtCompras.Text = drd.GetDecimal(4).ToString("#,##0.00");
                }
            }
            PgSqlDataAdapter da = new PgSqlDataAdapter("select * from contabilidad.sp_devuelve_pagos_liquidacion(:idliquidacion)", psConnection);
            da.SelectCommand.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
            DataTable dt = new DataTable("pagos");
            da.Fill(dt);
            // Each table row becomes one detail band. Its columns are matched by name to the
            // DataField values set in InitializeComponent.
            DataSource = dt;
        }

        private static Label Etiqueta(string texto, float izquierda, float arriba, float ancho)
        {
            // The control name is the text without spaces, so "Ventas Contado" becomes
            // lblVentasContado.
            return new Label { Name = "lbl" + texto.Replace(" ", ""), Text = texto, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f };
        }

        private static TextBox Caja(string nombre, float izquierda, float arriba, float ancho, string campo = null, string formato = null)
        {
            return new TextBox { Name = nombre, DataField = campo, Left = izquierda, Top = arriba, Width = ancho, Height = 0.2f, OutputFormat = formato };
        }

        private void InitializeComponent()
        {
            reportHeader = new ReportHeader { Name = "reportHeader", Height = 1.6f };
            pageHeader = new PageHeader { Name = "pageHeader", Height = 0.25f };
            detail = new Detail { Name = "detail", Height = 0.2f };
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.25f };

            txtSucursal = Caja("txtSucursal", 1.5f, 0.25f, 4f);
            txtFecha = Caja("txtFecha", 1.5f, 0.45f, 2f);
            txtVentasContado = Caja("txtVentasContado", 1.5f, 0.7f, 1.5f);
            txtVentasCredito = Caja("txtVentasCredito", 4.5f, 0.7f, 1.5f);
            txtAbonos = Caja("txtAbonos", 1.5f, 0.95f, 1.5f);
            txtGastos = Caja("txtGastos", 4.5f, 0.95f, 1.5f);
            txtCompras = Caja("txtCompras", 1.5f, 1.2f, 1.5f);
            reportHeader.Controls.AddRange(new ARControl[] {
                Etiqueta("LIQUIDACION DE CAJA", 2f, 0f, 3f),
                Etiqueta("Sucursal", 0f, 0.25f, 1.5f), txtSucursal, Etiqueta("Fecha", 0f, 0.45f, 1.5f), txtFecha,
                Etiqueta("Ventas Contado", 0f, 0.7f, 1.5f), txtVentasContado, Etiqueta("Ventas Credito", 3f, 0.7f, 1.5f), txtVentasCredito,
                Etiqueta("Abonos", 0f, 0.95f, 1.5f), txtAbonos, Etiqueta("Gastos y Compras", 3f, 0.95f, 1.5f), txtGastos,
                Etiqueta("Compras", 0f, 1.2f, 1.5f), txtCompras });

            pageHeader.Controls.AddRange(new ARControl[] {
                Etiqueta("Pago", 0f, 0f, 2.5f), Etiqueta("Monto", 2.5f, 0f, 1.2f), Etiqueta("Depositado", 3.7f, 0f, 1f),
                Etiqueta("Pendiente", 4.7f, 0f, 1f), Etiqueta("Transaccion", 5.7f, 0f, 1f) });
            detail.Controls.AddRange(new ARControl[] {
                Caja("txtPago", 0f, 0f, 2.5f, "pago"), Caja("txtMonto", 2.5f, 0f, 1.2f, "monto", "#,##0.00"),
                Caja("txtDeposito", 3.7f, 0f, 1f, "deposito"), Caja("txtPendiente", 4.7f, 0f, 1f, "pendiente"),
                Caja("txtNumeroTransaccion", 5.7f, 0f, 1f, "numerotransaccion") });
            TextBox txtTotal = Caja("txtTotal", 2.5f, 0f, 1.2f, "monto", "#,##0.00");
            txtTotal.SummaryType = SummaryType.GrandTotal;
            txtTotal.SummaryFunc = SummaryFunc.Sum;
            reportFooter.Controls.AddRange(new ARControl[] { Etiqueta("Total", 0f, 0f, 2.5f), txtTotal });

            Sections.Add(reportHeader);
            Sections.Add(pageHeader);
            Sections.Add(detail);
            Sections.Add(reportFooter);
        }
    }
}
