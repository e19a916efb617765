/*
 * Shows in a grid the short-term-credit receipts still pending at one branch, leaving out voided
 * ones, with their count and total amount in a label below. The constructor only builds the grid
 * and label. ConstruirControl must then be called with the connection, user, branch, login and
 * cash register; it stores them in the Pro_ properties and uses them to load the data.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Galnelin.Core.Credito_Corto_Plazo
{
    /// <summary>
    /// Panel de recibos de credito a corto plazo (CCP): al construirse para la conexion, usuario, sucursal y caja
    /// lista los recibos CCP pendientes de cobro de la sucursal (public.recibos.es_ccp) y su total.
    /// </summary>
    public class ctl_ingreso_recibos_ccp : UserControl
    {
        public enum ModoPantalla { modo_salide_caja, modo_ingreso_recibo }

        public DataGridView grRecibos;
        private Label lblTotal;

        public ctl_ingreso_recibos_ccp()
        {
            grRecibos = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            lblTotal = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleRight };
            Controls.Add(grRecibos);
            Controls.Add(lblTotal);
        }

        public PgSqlConnection Pro_Conexion { get; set; }
        public string Pro_CajaID { get; set; }
        public string Pro_CodigoEmpleado { get; set; }
        public string Pro_Sucursal { get; set; }
        public string Pro_Usuario { get; set; }
        public string Pro_ReciboGenerado { get; set; }
        public decimal Pro_TotalMonto { get; set; }
        public ModoPantalla Pro_Modo_Pantalla { get; set; }
        public UsersLogin Pro_UsersLogin { get; private set; }

        public void ConstruirControl(PgSqlConnection pConnection, string pUsuario, string pSucursal, UsersLogin pUserLogin, string pCajaId)
        {
            Pro_Conexion = pConnection;
            // The same user value fills both properties.
            Pro_Usuario = Pro_CodigoEmpleado = pUsuario;
            Pro_Sucursal = pSucursal;
            Pro_UsersLogin = pUserLogin;
            Pro_CajaID = pCajaId;
            // Cleared on every build, so no receipt number from an earlier use remains.
            Pro_ReciboGenerado = "";

            // Rows come oldest first by issue date, then by receipt number; a null nulo flag
            // counts as not voided.
            PgSqlCommand cmd = new PgSqlCommand(@"select numerorecibo, fechaemision, cuentacredito, nombrecliente, monto
                from public.recibos where es_ccp and pendiente and not coalesce(nulo, false) and sucursal = :sucursal
                order by fechaemision, numerorecibo", pConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            DataTable dt = new DataTable("recibos_ccp");
            new PgSqlDataAdapter(cmd).Fill(dt);
            grRecibos.DataSource = dt;
            Pro_TotalMonto = 0;
            // A null amount counts as zero: receipts of 150.00 and null give two rows and a total
            // of 150.00.
            foreach (DataRow r in dt.Rows) Pro_TotalMonto += r["monto"] == DBNull.Value ? 0 : Convert.ToDecimal(r["monto"]);
            lblTotal.Text = string.Format("Recibos CCP pendientes: {0}   Total: {1:N2}", dt.Rows.Count, Pro_TotalMonto);
        }
    }
}
