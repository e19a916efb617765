/*
 * Sets up the cash count form for one branch and logged-in user. The user's cashier code decides
 * whether the accountant or cashier layout applies, then the branch name is loaded and each grid
 * is bound to its own DataTable. The shared PostgreSQL connection, branch and date are handed to
 * the embedded detail components before cash boxes are loaded.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Galnelin.CuentasxCobrar.Componenetes;
using Galnelin.Core;
using Galnelin.CuentasxCobrar.Funciones;
using Galnelin.Core.Users_Login;
using Galnelin.CuentasxCobrar.Reportes;
using System.Data.SqlClient;
using Galnelin.CuentasxCobrar.Clases;
using System.Windows.Forms.VisualStyles;
using Galnelin.Core.Periodo;


namespace Galnelin.CuentasxCobrar
{
    public partial class frmArqueoCaja2 : Form
    {
        decimal MontoRestanteRetencionBac = 0M;
        decimal PorcentajeRetencionBac = 0M;

        bool EsContador;
        bool EsProforma;
        UsersLogin UsuarioLogueado;

        decimal Monto_;

        public frmArqueoCaja2(Devart.Data.PostgreSql.PgSqlConnection pConnection, string pSucursal, UsersLogin pUser)
        {
            InitializeComponent();
            // A user whose employee record has a null or empty cashier code is treated as an
            // accountant; any non-empty code gives the cashier layout.
            EsContador = String.IsNullOrEmpty(pUser.EmpleadoObj.CodigoCajero);
            UsuarioLogueado = pUser;
            // Runs right after InitializeComponent because it reads uTab.Tabs[2] and the buttons,
            // which exist only once the designer code has built them.
            BloqueaDesbloqueaControlesVentana(EsContador);

            psConnection = pConnection;
            sSucursal = pSucursal;
            cmbFechaLiquidacion.Value = System.DateTime.Now;

            Sucursal oSucursal = new Sucursal(pConnection);
            oSucursal.RecuperarRegistro(pSucursal);
            lblNombreSucursa.Text = oSucursal.Descripcion.ToUpper();

            grdDepositosCajaSeguridad.DataSource = dtDepositosEnCajaSeguridad;
            grdDetalleCheques.DataSource = dtCheques;
            grdDetalleEfectivo.DataSource = dtEfectivo;
            grdHojasDepositos.DataSource = dtDepositosaCuenta;
            grdTarjetaCredito.DataSource = dtTarjetasCredito;
            grPagosLiquidacion.DataSource = dtPagoLiquidacion;
            grdPendientes.DataSource = dtPendientes;

            fCargarCuentasBancarias();
            CargarDepositosNCProForma();
            cFacturasConTarjetaCredito1.conexion = psConnection;
            cFacturasConTarjetaCredito1.sucursal = sSucursal;
            // The cast holds because the date was set to now above; DateTime is copied, so a later
            // calendar pick is not passed on by this line.
            cFacturasConTarjetaCredito1.fecha = (System.DateTime)cmbFechaLiquidacion.Value;

            cDetalleRecibos1.Conexion = psConnection;
            cDetalleRecibos1.Sucursal = sSucursal;
            cDetalleRecibos1.cajaid = cajaid;


            cDetalleComisiones1.Conexion = psConnection;
            cDetalleComisiones1.Sucursal = sSucursal;
            /*Vales*/
            grVales.DataSource = dtVale;
            /*Notas de credito y facturs asociadas*/
            grFacturasNotaCredito.DataSource = dtFacturasNC;
            grNotasCredito.DataSource = dtNotasCredito;
            #region configurar ultragrid

            var band = this.grVales.DisplayLayout.Bands[0];
            // Sums the monto column of the first band; with the format below, a total of 1234.5
            // shows as " 1,234.50".
            var TotalMonto = band.Summaries.Add("total2", Infragistics.Win.UltraWinGrid.SummaryType.Sum, band.Columns["monto"]);
            TotalMonto.DisplayFormat = "{0: #,##0.00}";
            TotalMonto.Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
            #endregion
            cargar_cajas();

        }

        public void BloqueaDesbloqueaControlesVentana(bool pEsContador)
        { 

            // Cashier path hides day posting and the third tab, then returns early so the
            // accountant settings never apply.
            if (!pEsContador)
            {
                #region Caso Cajero
                cmdContabilizarDia.Visible =
                uTab.Tabs[2].Visible =
                cmdContabilizarDia.Enabled =
                    false;

                cmdGuardarProforma.Visible = cmdGuardarProforma.Enabled = true;
                cmdDesHacerTodo.Enabled = false;

                #endregion
                return;
            }
            #region Caso Contador

            // Accountant path leaves the third tab, cmdContabilizarDia.Enabled and cmdDesHacerTodo
            // as they already were.
            cmdGuardarProforma.Visible = cmdGuardarProforma.Enabled = false;
            cmdContabilizarDia.Visible = true;
            

            #endregion
        }
    }
}
