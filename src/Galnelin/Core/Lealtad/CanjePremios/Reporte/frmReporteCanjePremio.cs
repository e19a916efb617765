/*
 * Builds a narrow cash-register slip for one loyalty prize redemption. The constructor lays out
 * the sections first. It then runs one query that returns the redemption joined with the
 * customer's full name, and echoes the branch, register and cashier values passed in as literal
 * columns. Every text box therefore binds to a column of that same single row.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.Core.Lealtad.CanjePremios.Reporte
{
    /// <summary>
    /// Comprobante (papel de caja) de un canje de premio del programa de lealtad: numero de canje, cliente, premio,
    /// puntos, fecha, sucursal, caja y cajero que lo entrega.
    /// </summary>
    public class frmReporteCanjePremio : GrapeCity.ActiveReports.SectionReport
    {
        private ReportHeader reportHeader;
        private Detail detail;
        private PageFooter pageFooter;

        /// <summary>
        /// The customer row for the name is picked by the clienteId argument, not by the
        /// redemption's own clienteid column. If no customer matches, the left join still returns
        /// the redemption, and the three empty name parts trim down to an empty name.
        /// </summary>
        public frmReporteCanjePremio(PgSqlConnection pConnection, string sucursal, string cajaid, string cajeroid, int clienteId, int canjeId)
        {
            InitializeComponent();
            PgSqlCommand cmd = new PgSqlCommand(
                @"select c.canjeid, c.fecha, c.premio, c.puntos, c.clienteid,
                         trim(coalesce(cl.nombres, '') || ' ' || coalesce(cl.apellido1, '') || ' ' || coalesce(cl.apellido2, '')) as cliente,
                         :sucursal as sucursal, :cajaid as cajaid, :cajeroid as cajeroid
                    from lealtad_premios.canjes c
                    left join lealtad.clientes cl on cl.clienteid = :clienteid
                   where c.canjeid = :canjeid", pConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            cmd.Parameters.Add("cajaid", PgSqlType.VarChar).Value = cajaid;
            cmd.Parameters.Add("cajeroid", PgSqlType.VarChar).Value = cajeroid;
            cmd.Parameters.Add("clienteid", PgSqlType.Int).Value = clienteId;
            cmd.Parameters.Add("canjeid", PgSqlType.Int).Value = canjeId;
            DataTable dt = new DataTable("canje");
            new PgSqlDataAdapter(cmd).Fill(dt);
            // DataSource is set after InitializeComponent, so each DataField set through Caja must
            // equal one of the query's column names or aliases.
            DataSource = dt;
        }

        /// <summary>
        /// The box binds to the column named by campo and is named "txt" plus that column; a null
        /// formato prints the value unformatted.
        /// </summary>
        private static TextBox Caja(string campo, float arriba, string formato = null)
        {
            return new TextBox { Name = "txt" + campo, DataField = campo, Left = 1.1f, Top = arriba, Width = 1.6f, Height = 0.2f, OutputFormat = formato };
        }

        private static Label Etiqueta(string texto, float arriba)
        {
            // Spaces are removed only from the control name, so "Canje No." gets the name
            // "lblCanjeNo." and keeps its visible text.
            return new Label { Name = "lbl" + texto.Replace(" ", ""), Text = texto, Left = 0f, Top = arriba, Width = 1.1f, Height = 0.2f };
        }

        /// <summary>
        /// Rows are 0.25 in apart, from 0 to 1.75, so the eighth row ends at 2.0 and exactly fills
        /// the detail height. Label width 1.1 plus box width 1.6 gives 2.7, inside the 2.75 print
        /// width.
        /// </summary>
        private void InitializeComponent()
        {
            reportHeader = new ReportHeader { Name = "reportHeader", Height = 0.3f };
            detail = new Detail { Name = "detail", Height = 2f };
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0.2f };
            reportHeader.Controls.Add(new Label { Name = "lblTitulo", Text = "CANJE DE PREMIO", Left = 0f, Top = 0f, Width = 2.7f, Height = 0.25f });
            detail.Controls.AddRange(new ARControl[] {
                Etiqueta("Canje No.", 0f), Caja("canjeid", 0f),
                Etiqueta("Fecha", 0.25f), Caja("fecha", 0.25f, "dd/MM/yyyy"),
                Etiqueta("Cliente", 0.5f), Caja("cliente", 0.5f),
                Etiqueta("Premio", 0.75f), Caja("premio", 0.75f),
                Etiqueta("Puntos", 1f), Caja("puntos", 1f),
                Etiqueta("Sucursal", 1.25f), Caja("sucursal", 1.25f),
                Etiqueta("Caja", 1.5f), Caja("cajaid", 1.5f),
                Etiqueta("Cajero", 1.75f), Caja("cajeroid", 1.75f) });
            pageFooter.Controls.Add(new Label { Name = "lblFirma", Text = "Firma del cliente: ______________", Left = 0f, Top = 0f, Width = 2.7f, Height = 0.2f });
            PrintWidth = 2.75f;
            Sections.Add(reportHeader);
            Sections.Add(detail);
            Sections.Add(pageFooter);
        }
    }
}
