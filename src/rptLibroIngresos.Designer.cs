using System;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports.SectionReportModel;
using Galnelin.CuentasxCobrar.DataSets;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Libro de ingresos impreso: una línea por partida (grupo numeropartida) con su fecha, descripción y
    /// los montos de caja, bancos, ventas de contado y crédito, ISV, cuentas por cobrar y varios, y los
    /// totales del período al final. Los datos son los ya cargados en dsLibroIngresos.
    /// </summary>
    public partial class rptLibroIngresos
    {
        private bool bReporteResumen;
        private PgSqlConnection psConnection;

        private PageHeader pageHeader;
        private GroupHeader grphdrEncabezados;
        private Detail detail;
        private GroupFooter grpftrEncabezados;
        private ReportFooter reportFooter;
        private Label lblTitulo;
        private Label lblSucursal;
        private Label lblPeriodo;
        private Label lblEncabezados;
        private TextBox lblFechaPartida;
        private TextBox txtDescripcion;
        private TextBox TXTCD, TXTCH, TXTBD, TXTVEC, TXTVGC, TXTISV, TXTCXCD, TXTCXCH, TXTVECR, TXTVGCR, TXTIMPTC, TXTIMPESTADO, TXTVD, TXTVH;

        public rptLibroIngresos(dsLibroIngresos pDatos, string pSucursal, DateTime pDesde, DateTime pHasta)
        {
            InitializeComponent();
            lblSucursal.Text = pSucursal == "" ? "Todas las sucursales" : pSucursal;
            lblPeriodo.Text = "Del " + pDesde.ToString("dd/MM/yyyy") + " al " + pHasta.ToString("dd/MM/yyyy");
            DataSource = pDatos.libroingresos;
        }

        private TextBox Monto(string pNombre, string pDataField, float pLeft, Section pSeccion, bool pTotal)
        {
            TextBox t = new TextBox();
            t.Name = pNombre;
            t.DataField = pDataField;
            t.Left = pLeft;
            t.Top = 0F;
            t.Width = 0.6F;
            t.Height = 0.2F;
            t.OutputFormat = "N2";
            if (pTotal)
            {
                t.SummaryType = SummaryType.GrandTotal;
                t.SummaryFunc = SummaryFunc.Sum;
            }
            pSeccion.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            pageHeader = new PageHeader();
            grphdrEncabezados = new GroupHeader();
            detail = new Detail();
            grpftrEncabezados = new GroupFooter();
            reportFooter = new ReportFooter();

            lblTitulo = new Label { Name = "lblTitulo", Text = "LIBRO DE INGRESOS", Left = 0F, Top = 0F, Width = 4F, Height = 0.3F, Style = "font-size: 14pt; font-weight: bold" };
            lblSucursal = new Label { Name = "lblSucursal", Left = 0F, Top = 0.3F, Width = 4F, Height = 0.2F };
            lblPeriodo = new Label { Name = "lblPeriodo", Left = 4F, Top = 0.3F, Width = 4F, Height = 0.2F };
            lblEncabezados = new Label
            {
                Name = "lblEncabezados", Left = 0F, Top = 0.55F, Width = 10.5F, Height = 0.2F,
                Text = "Fecha      Descripcion                 Caja D   Caja H   Banco D  V.Ex.Ct  V.Gr.Ct  ISV      CxC D    CxC H    V.Ex.Cr  V.Gr.Cr  Ret.TC   Ret.Est  Varios D Varios H"
            };
            pageHeader.Controls.AddRange(new ARControl[] { lblTitulo, lblSucursal, lblPeriodo, lblEncabezados });
            pageHeader.Height = 0.8F;
            pageHeader.Name = "pageHeader";

            grphdrEncabezados.DataField = "numeropartida";
            grphdrEncabezados.Height = 0F;
            grphdrEncabezados.Name = "grphdrEncabezados";
            detail.Height = 0F;
            detail.Name = "detail";

            lblFechaPartida = new TextBox { Name = "lblFechaPartida", DataField = "fechapartida", OutputFormat = "dd/MM/yyyy", Left = 0F, Top = 0F, Width = 0.7F, Height = 0.2F };
            txtDescripcion = new TextBox { Name = "txtDescripcion", DataField = "descripcion", Left = 0.7F, Top = 0F, Width = 1.6F, Height = 0.2F };
            grpftrEncabezados.Controls.AddRange(new ARControl[] { lblFechaPartida, txtDescripcion });
            string[] campos = { "cajadebe", "cajahaber", "bancodebe", "ventas_contado_excentas", "ventas_contado_gravadas", "isv_contado", "cxcdebe", "cxchaber",
                "ventas_credito_excenta", "ventas_credito_gravadas", "isv_retenido_tc", "isv_retenido_estado", "variosdebe", "varioshaber" };
            TextBox[] montos = new TextBox[campos.Length];
            for (int i = 0; i < campos.Length; i++)
            {
                montos[i] = Monto("TXT" + i, campos[i], 2.3F + i * 0.6F, grpftrEncabezados, false);
                Monto("txtTotal" + i, campos[i], 2.3F + i * 0.6F, reportFooter, true);
            }
            TXTCD = montos[0]; TXTCH = montos[1]; TXTBD = montos[2]; TXTVEC = montos[3]; TXTVGC = montos[4]; TXTISV = montos[5]; TXTCXCD = montos[6];
            TXTCXCH = montos[7]; TXTVECR = montos[8]; TXTVGCR = montos[9]; TXTIMPTC = montos[10]; TXTIMPESTADO = montos[11]; TXTVD = montos[12]; TXTVH = montos[13];
            grpftrEncabezados.Height = 0.2F;
            grpftrEncabezados.Name = "grpftrEncabezados";
            grpftrEncabezados.BeforePrint += new EventHandler(grpftrEncabezados_BeforePrint);
            reportFooter.Height = 0.25F;
            reportFooter.Name = "reportFooter";

            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            PrintWidth = 10.8F;
            Sections.Add(pageHeader);
            Sections.Add(grphdrEncabezados);
            Sections.Add(detail);
            Sections.Add(grpftrEncabezados);
            Sections.Add(reportFooter);
        }
    }
}
