/*
 * Builds the bank-book report for one account between two dates. PageHeader_Format prints the
 * account number and the date range. The first Detail_Format call asks b_cierrebancario for the
 * closing state at the start date. It turns the first detail row into an opening-balance line and
 * adds up that result's debit and credit totals. Later Detail_Format calls only undo the layout
 * changes made for that line. Detail_BeforePrint keeps a running balance from the bound debe and
 * haber fields, and ReportFooter_Format prints the totals taken from the opening query.
 */
using System;
using System.Linq;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using Devart.Data.PostgreSql;
using System.Data;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Summary description for rptLibroBancos.
    /// </summary>
    public partial class rptLibroBancos : SectionReport
    {
        PgSqlConnection psConnection;
        DateTime dtpDesde;
        DateTime dtpHasta;
        int codigoCuenta;
        string strNumeroCuenta;
        /// <summary>
        /// These totals are only filled from columns 7 and 8 of the opening query's first row. They
        /// stay 0 when that query returns no rows.
        /// </summary>
        double totaldebito=0;
        double totalcredito = 0;

        /// <summary>
        /// Set after the first detail section is formatted, so the opening-balance query runs once
        /// per report run and later detail rows get back the design layout.
        /// </summary>
        bool esCierre = false;

        /// <summary>The "INICIAL" text box added to the first detail row, removed on the next row.</summary>
        TextBox tbSaldoInicial;
        
        public rptLibroBancos(PgSqlConnection pPsConnection, DateTime dtpDesde, DateTime dtpHasta, string strNumeroCuenta,int codigoCuenta)
        {
            InitializeComponent();

            psConnection = pPsConnection;
            this.dtpDesde = dtpDesde;
            this.dtpHasta = dtpHasta;
            
            this.strNumeroCuenta = strNumeroCuenta;
            this.codigoCuenta = codigoCuenta;

            

        }

        

        private void PageHeader_Format(object sender, EventArgs e)
        {
            label15.Text = strNumeroCuenta;
            label19.Text = dtpDesde.ToString("dd/MM/yyyy");
            label20.Text = dtpHasta.ToString("dd/MM/yyyy");

        }

        private void Detail_Format(object sender, EventArgs e)
        {
            

            if (esCierre) {

                // The opening-balance line is only the first row: the text box added for it and
                // the positions moved for it are undone for the rows after it.
                if (tbSaldoInicial != null)
                {
                    this.Detail.Controls.Remove(tbSaldoInicial);
                    tbSaldoInicial = null;
                    textBox7.Top = 0;
                    textBox8.Top = 0;
                }

                return;
            }

            PgSqlDataAdapter pgDA = new PgSqlDataAdapter(String.Format("select * from  b_cierrebancario ('{0}',{1})", dtpDesde.ToString("yyyy-MM-dd"), this.codigoCuenta),psConnection);

            DataTable dt=new DataTable("dt");

            pgDA.Fill(dt);

            // Only the first returned row is used, because the loop ends with break. With no rows,
            // the first detail row keeps its design layout.
            foreach (DataRow dw in dt.Rows)
            {
                esCierre=true;

                tbSaldoInicial = new TextBox();
                this.Detail.Controls.Add(tbSaldoInicial);
                tbSaldoInicial.CanGrow = false;
                tbSaldoInicial.Alignment =  TextAlignment.Center;
                tbSaldoInicial.Text = "INICIAL";
                tbSaldoInicial.Top = 13;
                tbSaldoInicial.Left = 6;
                tbSaldoInicial.Width = 45;
                tbSaldoInicial.Height = 13;
                tbSaldoInicial.Font = new System.Drawing.Font("Courier New", 8);

                textBox13.Font = new System.Drawing.Font("Courier New", 8);
                textBox13.Text = dw.ItemArray[0].ToString().Trim();

                textBox7.Top = 13;
                textBox7.Font = new System.Drawing.Font("Courier New", 8);
                textBox7.CanShrink = true;
                // Column 1 is parsed with DateTime.Parse in the current culture, so a value that
                // does not parse throws here.
                textBox7.Text = DateTime.Parse(dw.ItemArray[1].ToString()).ToString("dd/MM/yyyy");
                
                textBox8.Top = 13;

                textBox11.Font = new System.Drawing.Font("Courier New", 8);

                textBox20.Font = new System.Drawing.Font("Courier New", 8);
                textBox20.Text = dw.ItemArray[3].ToString().Trim();

                textBox21.Font = new System.Drawing.Font("Courier New", 8);
                textBox21.Text = dw.ItemArray[4].ToString().Trim();

                textBox12.Font = new System.Drawing.Font("Courier New", 8);
                textBox12.Text = dw.ItemArray[5].ToString().Trim();

                double saldoinicial = Convert.ToDouble(dw.ItemArray[6]);
                
                this.totaldebito += Convert.ToDouble(dw.ItemArray[7]);
                this.totalcredito += Convert.ToDouble(dw.ItemArray[8]);

                // The sign picks the column. For example, 200 gives textBox15 "200.00" and
                // textBox19 "0.00". A value of -150.5 gives textBox15 "0.00" and textBox19
                // "-150.50", keeping its minus sign.
                if (saldoinicial < 0)
                {

                    textBox15.Text = "0.00";

                    textBox19.Text = saldoinicial.ToString("n2");
                }
                else
                {
                    textBox15.Text = saldoinicial.ToString("n2");

                    textBox19.Text = "0.00";
                }

                break;
                
            }

            // Setting the flag even when no row came back keeps the query from running again on
            // later rows.
            esCierre = true;
            
        }

        /// <summary>
        /// These running sums persist across all detail rows of the run. They are separate from
        /// totaldebito and totalcredito, which the footer prints.
        /// </summary>
        double debito = 0;
        double credito = 0;

        private void Detail_BeforePrint(object sender, EventArgs e)
        {
            // Rows whose textBox9 reads "SALDO INICIAL" are skipped. Otherwise each non-empty debe
            // or haber value is added, and the balance printed is debito minus credito. For
            // example, debe 100 followed by haber 30 prints 100.00 and then 70.00.
            if (textBox9.Text != "SALDO INICIAL")
            {
                if(txtDevengadoDebe.Text !="")
                    debito += Convert.ToDouble(txtDevengadoDebe.Text);

                if(txtDevengadoHaber.Text !="")
                    credito += Convert.ToDouble(txtDevengadoHaber.Text);

                txtSaldo.Text = (debito - credito).ToString("n2");
            }
        }

        /// <summary>
        /// The footer prints the opening query's debit and credit totals, not the running debito
        /// and credito sums.
        /// </summary>
        private void ReportFooter_Format(object sender, EventArgs e)
        {
            this.textBox18.Text = this.totaldebito.ToString("n2");
            this.textBox14.Text = this.totalcredito.ToString("n2");
        }
    }
}
