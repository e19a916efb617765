/*
 * Builds a deduction receipt and saves it to PostgreSQL through stored functions on one shared
 * connection. Callers fill the header with LlenarEncabezadoRecibo, get a number with
 * GenerarNumeroRecibo and hand over the grid of pending deductions with LlenarDetalleRecibo. They
 * then call SalvarBaseDatos, which inserts the header and one detail per grid row with a positive
 * payment. ImprimirRecibo then offers to open original and copy reports for the stored number and
 * sucursal. The fields carry state between these calls, so the number and grid must be set before
 * saving.
 */
using System;
using System.Linq;
using Devart.Data.PostgreSql;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Reportes;
using Galnelin.Core;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;

namespace Galnelin.CuentasxCobrar.Clases
{
    public class ReciboDeducciones
    {
        private PgSqlConnection psConnection;

        /// <summary>
        /// Public so callers can read the number assigned by GenerarNumeroRecibo; it stays null
        /// until that call.
        /// </summary>
        public String sNumeroRecibo;
        private DateTime fFechaEmision;
        private String sSucursal;
        private Decimal dMontoTotal;
        private String sEmisorRecibo;
        private int iTipoRecibo;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDetallesPendientes;
        private String sConcepto;

        public ReciboDeducciones(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public void LlenarEncabezadoRecibo(DateTime pFechaEmision, String pSucursal, Decimal pMontoTotal, String pEmisorRecibo, int pTipoRecibo, String pConcepto)
        {
            fFechaEmision = pFechaEmision;
            sSucursal = pSucursal;
            dMontoTotal = pMontoTotal;
            sEmisorRecibo = pEmisorRecibo;
            iTipoRecibo = pTipoRecibo;
            sConcepto = pConcepto;
        }

        public void GenerarNumeroRecibo(String pSucursal)
        {
            PgSqlCommand Comando = new PgSqlCommand("select * from public.sp_obtener_numerorecibo(:sucursal)", psConnection);
            Comando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            // The function's scalar result is stored as text, whatever its database type.
            sNumeroRecibo = Comando.ExecuteScalar().ToString();
        }

        public void LlenarDetalleRecibo(Infragistics.Win.UltraWinGrid.UltraGrid pendientes)
        {
            grdDetallesPendientes = pendientes;
        }

        public void SalvarBaseDatos()
        {
            // The header's emission date is taken from Tools.FacturacionDate for the receipt's
            // sucursal at save time.
            DateTime fFecha = Galnelin.Core.Tools.FacturacionDate(ref psConnection,sSucursal);
            
            PgSqlCommand Comando = 
                new PgSqlCommand("select * from planilla.sp_insert_encabezado_recibo (:numerorecibo, :sucursal, :fechaemision, :monto, :codigoemisor, :tiporecibo, :concepto) ", psConnection);
            Comando.Parameters.Add("numerorecibo", PgSqlType.VarChar).Value = sNumeroRecibo;
            Comando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            Comando.Parameters.Add("fechaemision", PgSqlType.Date).Value = fFecha;     
            Comando.Parameters.Add("monto", PgSqlType.Numeric).Value = dMontoTotal;
            Comando.Parameters.Add("codigoemisor", PgSqlType.VarChar).Value = sEmisorRecibo;
            Comando.Parameters.Add("tiporecibo", PgSqlType.Int).Value = iTipoRecibo;
            Comando.Parameters.Add("concepto", PgSqlType.VarChar).Value = sConcepto;
            Comando.ExecuteNonQuery();

            // Each row gets its own command bound to the same receipt number and sucursal; the
            // grid must have iddeduccion and abono columns.
            foreach (UltraGridRow Row in grdDetallesPendientes.Rows)
            {
                Comando = new PgSqlCommand("select * from planilla.sp_insert_detalle_recibo (:numerorecibo, :iddeduccion, :montoabonado, :sucursal) ", psConnection);
                Comando.Parameters.Add("numerorecibo", PgSqlType.VarChar).Value = sNumeroRecibo;
                Comando.Parameters.Add("iddeduccion", PgSqlType.Int).Value = Row.Cells["iddeduccion"].Value;
                Comando.Parameters.Add("montoabonado", PgSqlType.Numeric).Value = Row.Cells["abono"].Value;
                Comando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;

                // Rows whose abono converts to zero or less are skipped, so a row with abono 0
                // adds no detail while one with 25.50 is inserted.
                if (Convert.ToDecimal(Row.Cells["abono"].Value) > 0)
                {
                    Comando.ExecuteNonQuery();
                }
            }

        }

        public void ImprimirRecibo(Form parent)
        {
            String sMensaje;
            sMensaje = "Se ha creado el Recibo No. " + sNumeroRecibo + "\n";
            sMensaje += "Desea Imprimirlo?";

            // Button2 makes No the default, so pressing Enter skips printing.
            if (MessageBox.Show(sMensaje, "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                 //Original
                frmReporteador oFrmReport =
                    new frmReporteador(new rptRecibos(sNumeroRecibo, sSucursal, "", psConnection, Core.Utilidades.Caja.Original_Copia_Documento_Caja.Original)) { MdiParent = parent.MdiParent };
                oFrmReport.Show();

                // A second window with the Copia flag follows, so confirming opens two reports for
                // the same receipt, both as MDI children of the caller's MDI parent.
                oFrmReport = new frmReporteador(new rptRecibos(sNumeroRecibo, sSucursal, "", psConnection, Core.Utilidades.Caja.Original_Copia_Documento_Caja.Copia)) { MdiParent = parent.MdiParent };
                oFrmReport.Show();
            }
        }

    }
}
