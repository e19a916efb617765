/*
 * In summary mode, fills a group footer with a range description that a PostgreSQL function
 * returns for the date in lblFechaPartida, then gives the row's other text boxes the description
 * box's height. It runs before each footer prints and queries through the report's psConnection.
 */
using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using Devart.Data.PostgreSql;
using System.Data.Common;
using System.Drawing.Printing;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Summary description for rptLibroIngresos.
    /// </summary>
    public partial class rptLibroIngresos : GrapeCity.ActiveReports.SectionReport
    {
        private void grpftrEncabezados_BeforePrint(object sender, EventArgs e)
        {
            // Outside summary mode the footer keeps its designed text and heights.
            if (bReporteResumen)
            {
                PgSqlCommand psCommand = new PgSqlCommand("select * from contabilidad.sp_obtener_rango_facturas_por_sucursal ( :fecha ) ", psConnection);
                psCommand.Parameters.Add("fecha", PgSqlType.Date).Value = lblFechaPartida.Value;

                try
                {
                    // ExecuteScalar returns the first column of the first row; when no row comes
                    // back it returns null, so ToString throws and the catch below supplies the
                    // text.
                    txtDescripcion.Text = psCommand.ExecuteScalar().ToString();
                }
                catch (Exception)
                {
                    // Any failure, whether from the query, the connection or an empty result,
                    // falls back to this fixed text.
                    txtDescripcion.Text = "Ventas de todas las sucursales";

                }

                // Giving every cell in the row the description's height keeps the footer cells
                // aligned with each other.
                TXTBD.Height = txtDescripcion.Height;
                lblFechaPartida.Height = txtDescripcion.Height;
                TXTCD.Height = txtDescripcion.Height;
                TXTCH.Height = txtDescripcion.Height;
                TXTCXCD.Height = txtDescripcion.Height;
                TXTCXCH.Height = txtDescripcion.Height;
                TXTIMPESTADO.Height = txtDescripcion.Height;
                TXTIMPTC.Height = txtDescripcion.Height;
                TXTISV.Height = txtDescripcion.Height;
                TXTVEC.Height = txtDescripcion.Height;
                TXTVECR.Height = txtDescripcion.Height;

                TXTVGC.Height = txtDescripcion.Height;
                TXTVGCR.Height = txtDescripcion.Height;
                TXTVD.Height = txtDescripcion.Height;
                TXTVH.Height = txtDescripcion.Height;
            }
        }
    }
}
