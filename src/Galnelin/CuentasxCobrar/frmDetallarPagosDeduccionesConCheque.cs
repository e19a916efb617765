using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Detalle de los abonos a deducciones de empleados que se pagan con un cheque o una nota de debito. La instancia
    /// queda en la celda "objeto" de la linea del asiento; al guardar el documento, GuardarDetallePago registra cada
    /// abono (planilla.pagos_deducciones) con el numero del documento y rebaja el saldo de la deduccion.
    /// </summary>
    public class frmDetallarPagosDeduccionesConCheque : Form
    {
        PgSqlConnection psConnection;

        /// <summary>Abonos a pagar: iddeduccion y monto.</summary>
        public DataTable Pagos { get; } = new DataTable("pagos");

        public frmDetallarPagosDeduccionesConCheque(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            Text = "Detalle de Pagos a Deducciones";
            Pagos.Columns.Add("iddeduccion", typeof(int));
            Pagos.Columns.Add("monto", typeof(decimal));
            Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = Pagos });
        }

        public void GuardarDetallePago(string pNumeroCheque, string pNumeroCuenta, int pCodigoBanco, DateTime pFecha)
        {
            foreach (DataRow r in Pagos.Rows)
            {
                if (r.RowState == DataRowState.Deleted || r["monto"] == DBNull.Value || Convert.ToDecimal(r["monto"]) <= 0)
                    continue;
                PgSqlCommand cmd = new PgSqlCommand(@"insert into planilla.pagos_deducciones (iddeduccion, monto, numerocheque, numerocuenta, codigobanco, fecha)
                       values (:iddeduccion, :monto, :numerocheque, :numerocuenta, :codigobanco, :fecha);
                       update planilla.deducciones set saldo = saldo - :monto where iddeduccion = :iddeduccion", psConnection);
                cmd.Parameters.Add("iddeduccion", PgSqlType.Int).Value = r["iddeduccion"];
                cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = r["monto"];
                cmd.Parameters.Add("numerocheque", PgSqlType.VarChar).Value = pNumeroCheque;
                cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = pNumeroCuenta;
                cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = pCodigoBanco;
                cmd.Parameters.Add("fecha", PgSqlType.Date).Value = pFecha;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
