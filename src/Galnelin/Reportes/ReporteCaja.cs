using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Base de los comprobantes de caja y cobros (cambios/devoluciones, notas de credito, facturas, vouchers y
    /// canjes): encabezado con titulo, un detalle de etiquetas y campos enlazados a la consulta del documento, y un pie.
    /// </summary>
    public abstract class ReporteCaja : SectionReport
    {
        protected readonly PageHeader encabezado = new PageHeader { Name = "pageHeader", Height = 0.6f };
        protected readonly Detail detalle = new Detail { Name = "detail", Height = 0.25f };
        protected readonly PageFooter pie = new PageFooter { Name = "pageFooter", Height = 0.3f };
        private float siguienteTop;

        protected ReporteCaja(string titulo, float anchoImpresion)
        {
            PrintWidth = anchoImpresion;
            Sections.Add(encabezado);
            Sections.Add(detalle);
            Sections.Add(pie);
            encabezado.Controls.Add(new Label { Name = "lblTitulo", Text = titulo, Width = anchoImpresion, Height = 0.3f });
        }

        /// <summary>Agrega al encabezado un texto fijo y lo devuelve.</summary>
        protected Label AgregarTexto(string nombre, string texto)
        {
            Label l = new Label { Name = nombre, Text = texto, Top = 0.3f, Width = PrintWidth, Height = 0.2f };
            encabezado.Controls.Add(l);
            return l;
        }

        /// <summary>Agrega al detalle una etiqueta y el campo de datos que muestra.</summary>
        protected TextBox AgregarCampo(string etiqueta, string campo, string formato = null)
        {
            detalle.Controls.Add(new Label { Name = "lbl" + campo, Text = etiqueta, Top = siguienteTop, Width = 1.4f, Height = 0.2f });
            TextBox t = new TextBox { Name = "txt" + campo, DataField = campo, OutputFormat = formato, Top = siguienteTop, Left = 1.45f, Width = PrintWidth - 1.45f, Height = 0.2f };
            detalle.Controls.Add(t);
            siguienteTop += 0.22f;
            detalle.Height = siguienteTop;
            return t;
        }

        /// <summary>Llena la tabla con la consulta; los valores van como parametros :p0, :p1, ...</summary>
        protected static DataTable Consultar(PgSqlConnection conexion, string sql, params object[] valores)
        {
            PgSqlCommand cmd = new PgSqlCommand(sql, conexion);
            for (int i = 0; i < valores.Length; i++)
            {
                PgSqlType tipo = valores[i] is int ? PgSqlType.Int : valores[i] is decimal ? PgSqlType.Numeric : PgSqlType.VarChar;
                cmd.Parameters.Add("p" + i, tipo).Value = valores[i] ?? System.DBNull.Value;
            }
            DataTable dt = new DataTable("datos");
            new PgSqlDataAdapter(cmd).Fill(dt);
            return dt;
        }
    }
}
