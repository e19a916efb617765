/*
 * Lets the user choose between the report for one cash register and the condensed report for the
 * whole branch. It then opens the report viewer under the same MDI parent and closes itself. The
 * choice only sets the report's cajaid: the register id, or null for the condensed version.
 */
using System;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.CuentasxCobrar.Reportes;
using Galnelin.Reportes;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Opciones del reporte del arqueo: la liquidacion de la caja elegida o el condensado de toda la sucursal
    /// (cajaid vacio). Muestra rptPrincipalLiquidacionCaja en el visor de reportes.
    /// </summary>
    public class frmOpcionReporteArqueoCaja : Form
    {
        private readonly int iIdLiquidacion;
        private readonly PgSqlConnection psConnection;
        private readonly DateTime fFechaLiquidacion;
        private readonly string sSucursal;
        private readonly string sCajaId;
        private RadioButton optPorCaja;
        private RadioButton optCondensado;
        private Button cmdVerReporte;
        private Button cmdCancelar;

        public frmOpcionReporteArqueoCaja(int pIdLiquidacion, PgSqlConnection pConnection, DateTime pFecha, string pSucursal, string pCajaId)
        {
            // The controls must exist before the lines below set their state.
            InitializeComponent();
            iIdLiquidacion = pIdLiquidacion;
            psConnection = pConnection;
            fFechaLiquidacion = pFecha;
            sSucursal = pSucursal;
            sCajaId = pCajaId;
            // Without a register id, the per-register option is disabled and the condensed one is
            // preselected, so a report for an empty register cannot be requested.
            optPorCaja.Enabled = !string.IsNullOrEmpty(pCajaId);
            optPorCaja.Checked = optPorCaja.Enabled;
            optCondensado.Checked = !optPorCaja.Enabled;
        }

        private void cmdVerReporte_Click(object sender, EventArgs e)
        {
            rptPrincipalLiquidacionCaja reporte = new rptPrincipalLiquidacionCaja(psConnection, sSucursal, fFechaLiquidacion, iIdLiquidacion);
            // Null here selects the condensed report for the whole branch.
            reporte.cajaid = optPorCaja.Checked ? sCajaId : null;
            frmReporteador visor = new frmReporteador(reporte);
            visor.MdiParent = this.MdiParent;
            visor.Show();
            Close();
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            optPorCaja = new RadioButton { Name = "optPorCaja", Text = "Liquidación de la Caja", Left = 20, Top = 15, Width = 220 };
            optCondensado = new RadioButton { Name = "optCondensado", Text = "Liquidación Condensada (Sucursal)", Left = 20, Top = 40, Width = 220 };
            cmdVerReporte = new Button { Name = "cmdVerReporte", Text = "Ver Reporte", Left = 20, Top = 75, Width = 100 };
            cmdCancelar = new Button { Name = "cmdCancelar", Text = "Cancelar", Left = 140, Top = 75, Width = 100 };
            cmdVerReporte.Click += cmdVerReporte_Click;
            cmdCancelar.Click += cmdCancelar_Click;
            Controls.AddRange(new Control[] { optPorCaja, optCondensado, cmdVerReporte, cmdCancelar });
            Text = "Reporte de Arqueo de Caja";
            ClientSize = new System.Drawing.Size(270, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = cmdVerReporte;
            CancelButton = cmdCancelar;
        }
    }
}
