/*
 * Two-table DataSet of credit accounts: encabezados holds one row per account with its previous
 * and current balance, and detallecuenta holds its movements with charges, credits and balance.
 * Both tables have primary keys, and the relation on codigocuenta is created with constraints.
 */
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>DataSet tipado del resumen de saldos de cuentas de credito (encabezados) y sus movimientos (detallecuenta).</summary>
    public class dsEstadoCuentaClientesCredito : DataSet
    {
        public DataTable encabezados { get; } = new DataTable("encabezados");
        public DataTable detallecuenta { get; } = new DataTable("detallecuenta");

        public dsEstadoCuentaClientesCredito()
        {
            DataSetName = "dsEstadoCuentaClientesCredito";
            encabezados.Columns.Add("codigocuenta", typeof(string));
            encabezados.Columns.Add("nombrecliente", typeof(string));
            encabezados.Columns.Add("incobrable", typeof(bool));
            encabezados.Columns.Add("saldoanterior", typeof(decimal));
            encabezados.Columns.Add("saldoactual", typeof(decimal));
            encabezados.Columns.Add("ciudad", typeof(string));
            encabezados.Columns.Add("inactivo", typeof(bool));
            // Account codes are unique, which both Rows.Find by code and the parent side of the
            // relation rely on.
            encabezados.PrimaryKey = new[] { encabezados.Columns["codigocuenta"] };
            // Of the four leading columns, only fechaemision is a date; the other three are
            // strings.
            foreach (string columna in new[] { "codigocuenta", "numerodocumento", "tipodocumento", "fechaemision" })
                detallecuenta.Columns.Add(columna, columna == "fechaemision" ? typeof(System.DateTime) : typeof(string));
            foreach (string columna in new[] { "cargos", "creditos", "saldo" })
                detallecuenta.Columns.Add(columna, typeof(decimal));
            detallecuenta.Columns.Add("sucursal", typeof(string));
            // Cada movimiento una vez: al volver a expandir la cuenta, el llenado refresca sus filas en vez de repetirlas.
            detallecuenta.Columns.Add("numerotransaccion", typeof(int));
            // The key is the transaction number alone, not account plus number, so two rows can
            // never share a transaction number even across accounts.
            detallecuenta.PrimaryKey = new[] { detallecuenta.Columns["numerotransaccion"] };
            Tables.Add(encabezados);
            Tables.Add(detallecuenta);
            // This overload creates constraints. A movement whose codigocuenta is not in
            // encabezados is refused while constraints are enforced, and under the default delete
            // rule, removing an account also removes its movements.
            Relations.Add("encabezados_detallecuenta", encabezados.Columns["codigocuenta"], detallecuenta.Columns["codigocuenta"]);
        }
    }
}
