/*
 * A user control that edits the lines of an accounting entry in a grid bound to an in-memory
 * table, shows the running debit and credit totals in a label, and tells the host through events
 * whether the entry balances. Callers set the public properties first (connection, branch, entry
 * number, bank data, amount, rate, dates), then call one of the Cargar methods. Those methods read
 * lines from database functions or build them from configured account keys, and all of them pass
 * through AgregarLinea and end in CalcularTotalesCuadranEnPartida. Grid edits go through the same
 * recalculation. A separate pair of methods marks reimbursements in contabilidad.reembolso_cheque
 * as paid by a cheque, or clears that mark.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Detalle de una partida contable (cuenta, descripcion, debe, haber, sucursal, departamento,
    /// exenta). Carga una partida guardada, arma las lineas por omision de los documentos que la
    /// piden (notas de debito, planilla, pagos a proveedores, ventas del dia, reembolsos) y avisa si
    /// el debe y el haber cuadran. Las cuentas que usa al armar lineas salen de
    /// contabilidad.cuentas_parametros_partida y de public.b_conf_bancos_contabilidad.
    /// </summary>
    public class cPartida_Detalle : UserControl
    {
        public delegate void GridKeyDown();
        public delegate void TotalesPartidaCuadran();
        public delegate void TotalesNoPartidaCuadran();
        public delegate void Error();

        /// <summary>
        /// Raised when the user presses Enter and the entry balances; otherwise Enter moves to the
        /// next cell.
        /// </summary>
        public event GridKeyDown eGridKeyDown;
        /// <summary>
        /// Each recalculation raises at most one of the two balance events, and only when a handler
        /// is attached.
        /// </summary>
        public event TotalesPartidaCuadran eTotalPartidaCuadran;
        public event TotalesNoPartidaCuadran eTotalPartidaNoCuadran;
        public event Error eError;
        /// <summary>
        /// Receives every grid key press before the control handles Enter.
        /// </summary>
        public event KeyEventHandler TeclaPresionada;

        /// <summary>
        /// CargarPartidaDetalle sets CargarPartida; CargarPrimeraFila passes through
        /// InicialPartidaNueva and leaves Ingresando. The control only writes this value.
        /// </summary>
        public enum ComportamientoControlPartida { NoDefinido, Inicial, InicialPartidaNueva, Ingresando, CargarPartida }

        public PgSqlConnection PgConnection { get; set; }
        public string Sucursal { get; set; }
        public long NumeroPartida { get; set; }
        public int CodigoMoneda { get; set; }
        public int CodigoBanco { get; set; }
        public int TipoTransaccion { get; set; }
        public string NumeroCuentaBancaria { get; set; }
        public string NumeroDeCheque { get; set; }
        /// <summary>
        /// The amount placed on the bank line by CargarPrimeraFila and on the salary line of the
        /// payroll entries.
        /// </summary>
        public decimal MontoDocumento { get; set; }
        /// <summary>
        /// The multiplier applied to supplier payments in the debit-note entry; 0 is treated as 1,
        /// and the default is 1.
        /// </summary>
        public decimal CambioPXE { get; set; }
        public DateTime Fecha { get; set; }
        public DateTime ComisionDesde { get; set; }
        public DateTime ComisionHasta { get; set; }
        public int Departamento { get; set; }
        public bool partidadeventas { get; set; }
        public int iConceptoID { get; set; }
        public ComportamientoControlPartida ComportamientoActual { get; set; }

        /// <summary>Reembolsos (gastos por pagar) que paga el cheque de esta partida.</summary>
        public List<string> gastos_cancelar = new List<string>();

        public UltraGrid grDetalle;
        /// <summary>
        /// All totals are read from this table, not from the grid cells, which is why grid handlers
        /// call UpdateData before recalculating.
        /// </summary>
        private DataTable dtDetalle;
        private Label lblTotales;

        public cPartida_Detalle()
        {
            dtDetalle = new DataTable("detalle");
            dtDetalle.Columns.Add("codigocuenta", typeof(string));
            dtDetalle.Columns.Add("descripcion", typeof(string));
            // Zero defaults on debe and haber, and false on Excenta, give rows added from the grid
            // template usable values before the user types anything.
            dtDetalle.Columns.Add("debe", typeof(decimal)).DefaultValue = 0M;
            dtDetalle.Columns.Add("haber", typeof(decimal)).DefaultValue = 0M;
            dtDetalle.Columns.Add("Sucursal", typeof(string));
            dtDetalle.Columns.Add("Depto", typeof(int));
            dtDetalle.Columns.Add("Excenta", typeof(bool)).DefaultValue = false;
            dtDetalle.Columns.Add("objeto", typeof(object));

            grDetalle = new UltraGrid();
            grDetalle.Dock = DockStyle.Fill;
            grDetalle.Name = "grDetalle";
            grDetalle.DataSource = dtDetalle;
            // Users add lines through an empty row at the bottom of the grid; AfterRowInsert then
            // fills in the branch and department.
            grDetalle.DisplayLayout.Override.AllowAddNew = AllowAddNew.TemplateOnBottom;
            grDetalle.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
            grDetalle.DisplayLayout.Bands[0].Columns["objeto"].Hidden = true;
            // The description cannot be edited because it comes from the account lookup when the
            // account code changes.
            grDetalle.DisplayLayout.Bands[0].Columns["descripcion"].CellActivation = Activation.NoEdit;
            grDetalle.DisplayLayout.Bands[0].Columns["codigocuenta"].Header.Caption = "Cuenta";
            grDetalle.DisplayLayout.Bands[0].Columns["descripcion"].Header.Caption = "Descripcion";
            grDetalle.DisplayLayout.Bands[0].Columns["debe"].Header.Caption = "Debe";
            grDetalle.DisplayLayout.Bands[0].Columns["haber"].Header.Caption = "Haber";
            grDetalle.DisplayLayout.Bands[0].Columns["debe"].Format = "#,##0.00";
            grDetalle.DisplayLayout.Bands[0].Columns["haber"].Format = "#,##0.00";
            grDetalle.AfterCellUpdate += grDetalle_AfterCellUpdate;
            grDetalle.AfterRowInsert += grDetalle_AfterRowInsert;
            grDetalle.KeyDown += grDetalle_KeyDown;

            lblTotales = new Label();
            lblTotales.Dock = DockStyle.Bottom;
            lblTotales.Height = 20;
            lblTotales.TextAlign = ContentAlignment.MiddleRight;

            // The grid with Fill docking is added before the Bottom label, so WinForms docks the
            // label first and the grid fills the space left over.
            Controls.Add(grDetalle);
            Controls.Add(lblTotales);
            Size = new Size(550, 250);

            Sucursal = "";
            // Currency code 1 and rate 1 are the defaults, and all three dates start as today.
            CodigoMoneda = 1;
            CambioPXE = 1;
            Fecha = ComisionDesde = ComisionHasta = DateTime.Today;
        }

        #region Listas

        /// <summary>
        /// A counter appended to each value-list key, so repeated loads get distinct keys instead
        /// of reusing an existing one.
        /// </summary>
        private int nListas;

        public void CargarSucursales()
        {
            // Only active branches are listed. The stored value is the trimmed branch code and the
            // shown text is its description, so the cell keeps the code.
            PgSqlDataAdapter da = new PgSqlDataAdapter("select sucursal, descripcion from public.localidades where activa order by sucursal", PgConnection);
            DataTable dt = new DataTable();
            da.Fill(dt);
            var vl = grDetalle.DisplayLayout.ValueLists.Add("Sucursales" + (++nListas));
            vl.DisplayStyle = ValueListDisplayStyle.DisplayText;
            foreach (DataRow r in dt.Rows)
                vl.ValueListItems.Add(r["sucursal"].ToString().Trim(), r["descripcion"].ToString());
            grDetalle.DisplayLayout.Bands[0].Columns["Sucursal"].ValueList = vl;
        }

        public void CargarDepartamentos()
        {
            PgSqlDataAdapter da = new PgSqlDataAdapter("select deptoid, descripcion from contabilidad.departamentos order by deptoid", PgConnection);
            DataTable dt = new DataTable();
            da.Fill(dt);
            var vl = grDetalle.DisplayLayout.ValueLists.Add("Departamentos" + (++nListas));
            vl.DisplayStyle = ValueListDisplayStyle.DisplayText;
            // Keys are converted to int to match the int type of the Depto column.
            foreach (DataRow r in dt.Rows)
                vl.ValueListItems.Add(Convert.ToInt32(r["deptoid"]), r["descripcion"].ToString());
            grDetalle.DisplayLayout.Bands[0].Columns["Depto"].ValueList = vl;
        }

        #endregion

        #region Lineas

        public void Limpiar()
        {
            // Clears the rows and the label but raises no balance event.
            dtDetalle.Clear();
            lblTotales.Text = "";
        }

        /// <summary>
        /// Agrega una linea. La descripcion, si no se da, es el nombre de la cuenta; la sucursal, si
        /// no se da, la del control.
        /// </summary>
        private DataRow AgregarLinea(string pCuenta, string pDescripcion, decimal pDebe, decimal pHaber, object pSucursal, object pDepto, object pExcenta)
        {
            DataRow r = dtDetalle.NewRow();
            r["codigocuenta"] = pCuenta ?? "";
            // When no description is given, each line runs one catalog query for the account name.
            r["descripcion"] = string.IsNullOrEmpty(pDescripcion) ? NombreCuenta(pCuenta) : pDescripcion;
            // Math.Round on a decimal rounds halves to even; for example 10.005 becomes 10.00 and
            // 10.015 becomes 10.02.
            r["debe"] = Math.Round(pDebe, 2);
            r["haber"] = Math.Round(pHaber, 2);
            // A null, DBNull or blank branch falls back to the control's Sucursal, or to "" if
            // that is null; any other value is trimmed.
            r["Sucursal"] = (pSucursal == null || pSucursal == DBNull.Value || pSucursal.ToString().Trim() == "") ? (object)(Sucursal ?? "") : pSucursal.ToString().Trim();
            // A missing department falls back to Departamento; a value that is not numeric makes
            // Convert.ToInt32 throw.
            r["Depto"] = (pDepto == null || pDepto == DBNull.Value) ? (object)Departamento : Convert.ToInt32(pDepto);
            r["Excenta"] = (pExcenta == null || pExcenta == DBNull.Value) ? false : Convert.ToBoolean(pExcenta);
            // The row appears in the bound grid at once, but totals are not recalculated here;
            // callers do that.
            dtDetalle.Rows.Add(r);
            return r;
        }

        private string NombreCuenta(string pCuenta)
        {
            // With no connection or a blank code, the method returns "" without a query. The grid
            // handler treats "" for a non-blank code as an unknown account.
            if (PgConnection == null || string.IsNullOrEmpty(pCuenta))
                return "";
            PgSqlCommand cmd = new PgSqlCommand("select nombre from contabilidad.cuentas where codigocuenta = :codigocuenta", PgConnection);
            cmd.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = pCuenta.Trim();
            object o = cmd.ExecuteScalar();
            return (o == null || o == DBNull.Value) ? "" : o.ToString();
        }

        /// <summary>La cuenta contable configurada para una clave (contabilidad.cuentas_parametros_partida).</summary>
        private string CuentaParametro(string pClave)
        {
            PgSqlCommand cmd = new PgSqlCommand("select codigocuenta from contabilidad.cuentas_parametros_partida where clave = :clave", PgConnection);
            cmd.Parameters.Add("clave", PgSqlType.VarChar).Value = pClave;
            object o = cmd.ExecuteScalar();
            // A missing key throws, and lines added earlier by the same Cargar method stay in the
            // table.
            if (o == null || o == DBNull.Value)
                throw new Exception("No esta configurada la cuenta contable para " + pClave);
            return o.ToString().Trim();
        }

        private void AgregarParametro(string pClave, string pDescripcion, decimal pDebe, decimal pHaber)
        {
            // Both amounts zero skips both the line and the account lookup, so an unconfigured key
            // throws only when its amount is not zero.
            if (pDebe == 0 && pHaber == 0)
                return;
            AgregarLinea(CuentaParametro(pClave), pDescripcion, pDebe, pHaber, null, null, null);
        }

        /// <summary>Carga las lineas de la partida NumeroPartida.</summary>
        public void CargarPartidaDetalle()
        {
            ComportamientoActual = ComportamientoControlPartida.CargarPartida;
            dtDetalle.Clear();
            PgSqlCommand cmd = new PgSqlCommand("select codigocuenta, descripcion, sucursal, depto, debe, haber, excenta from contabilidad.sp_devuelve_detalle_partida(:numeropartida, :codigomoneda)", PgConnection);
            cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = (int)NumeroPartida;
            cmd.Parameters.Add("codigomoneda", PgSqlType.Int).Value = CodigoMoneda;
            PgSqlDataReader dr = cmd.ExecuteReader();
            // Rows are buffered and the reader is closed before any AgregarLinea call, because
            // AgregarLinea can run its own account-name query on the same connection.
            List<object[]> filas = new List<object[]>();
            while (dr.Read())
            {
                object[] v = new object[7];
                dr.GetValues(v);
                filas.Add(v);
            }
            dr.Close();
            foreach (object[] v in filas)
                AgregarLinea(v[0].ToString().Trim(), v[1] == DBNull.Value ? "" : v[1].ToString(), Convert.ToDecimal(v[4] == DBNull.Value ? 0 : v[4]),
                             Convert.ToDecimal(v[5] == DBNull.Value ? 0 : v[5]), v[2], v[3], v[6]);
            CalcularTotalesCuadranEnPartida();
        }

        /// <summary>
        /// La primera linea: la cuenta contable de la cuenta bancaria para el tipo de transaccion,
        /// del lado (debe/haber) configurado, por el monto del documento. Con CodigoBanco -1 la
        /// "cuenta bancaria" ya es la cuenta contable (reembolsos) y va al haber. Sin configuracion
        /// queda una linea en blanco para escribir la cuenta.
        /// </summary>
        public void CargarPrimeraFila()
        {
            ComportamientoActual = ComportamientoControlPartida.InicialPartidaNueva;
            // CodigoBanco -1 means NumeroCuentaBancaria already holds the accounting account, and
            // the full amount goes to haber.
            if (CodigoBanco == -1)
            {
                AgregarLinea((NumeroCuentaBancaria ?? "").Trim(), null, 0M, MontoDocumento, null, null, null);
            }
            else
            {
                // Ordering by debe_haber puts debit-side rows (1) before credit-side rows (2).
                PgSqlCommand cmd = new PgSqlCommand(@"select codigocuenta, debe_haber from public.b_conf_bancos_contabilidad
                                                      where numerocuenta = :numerocuenta and codigobanco = :codigobanco and tipotransaccion = :tipotransaccion
                                                      order by debe_haber", PgConnection);
                cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = (NumeroCuentaBancaria ?? "").Trim();
                cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = CodigoBanco;
                cmd.Parameters.Add("tipotransaccion", PgSqlType.Int).Value = TipoTransaccion;
                PgSqlDataReader dr = cmd.ExecuteReader();
                List<KeyValuePair<string, int>> cuentas = new List<KeyValuePair<string, int>>();
                while (dr.Read())
                    cuentas.Add(new KeyValuePair<string, int>(dr.GetString(0).Trim(), dr.GetInt32(1)));
                dr.Close();
                // With no configuration, a blank line is added; the entry cannot balance until the
                // user enters an account, because blank accounts fail the balance check.
                if (cuentas.Count == 0)
                    AgregarLinea("", "", 0M, 0M, null, null, null);
                foreach (KeyValuePair<string, int> c in cuentas)
                    AgregarLinea(c.Key, null, c.Value == 1 ? MontoDocumento : 0M, c.Value == 2 ? MontoDocumento : 0M, null, null, null);
            }
            // The mode is switched to Ingresando before the totals are recalculated, so
            // balance-event handlers already see the entering state.
            ComportamientoActual = ComportamientoControlPartida.Ingresando;
            CalcularTotalesCuadranEnPartida();
        }

        /// <summary>Linea de una minipartida (detalle de un documento de compra) sumada a esta partida.</summary>
        public void AgregarDetallePartida_MiniPartida(string pCuenta, decimal pDebe, decimal pHaber, UltraGridCell pSucursal, UltraGridCell pDepto, string pDescripcion, UltraGridCell pExcenta)
        {
            // A null cell passes null, so the line uses the control's branch, department and
            // non-exempt defaults.
            AgregarLinea(pCuenta, pDescripcion, pDebe, pHaber,
                         pSucursal == null ? null : pSucursal.Value,
                         pDepto == null ? null : pDepto.Value,
                         pExcenta == null ? null : pExcenta.Value);
            CalcularTotalesCuadranEnPartida();
        }

        /// <summary>
        /// Partida de un reembolso: ISR retenido al haber; compras gravadas, exentas, ISV y
        /// deducciones de empleados al debe. El haber de la cuenta maestra lo pone CargarPrimeraFila.
        /// </summary>
        public void CargarDetallePartidaReembolsGastosCompras(decimal pMonto, decimal pISR, decimal pGravado, decimal pExento, decimal pISV, decimal pDeducciones)
        {
            // Example: ISR 30, taxed purchases 400 and ISV 60 give debe 460 and haber 30; the
            // entry balances when the master credit from CargarPrimeraFila makes up the difference
            // of 430.
            AgregarParametro("ISR_RETENIDO", "ISR retenido", 0M, pISR);
            AgregarParametro("COMPRAS_GRAVADAS", "Compras gravadas", pGravado, 0M);
            AgregarParametro("COMPRAS_EXENTAS", "Compras exentas", pExento, 0M);
            AgregarParametro("ISV_COMPRAS", "ISV pagado en compras", pISV, 0M);
            AgregarParametro("DEDUCCIONES_EMPLEADOS", "Deducciones a empleados", pDeducciones, 0M);
            CalcularTotalesCuadranEnPartida();
        }

        /// <summary>
        /// Partida de un cheque o nota de debito con compras y pagos a proveedores: las compras
        /// (gravadas, exentas, ISV), las deducciones y los abonos a proveedores nacionales al debe; el
        /// ISR retenido al haber, en la cuenta del 1%, la del 12.5% o la general para el resto.
        /// </summary>
        public void CargarDetallePartidaReembolsGastosComprasConCXP_V2(decimal pMonto, string pDescripcion, decimal pISR, decimal pGravado, decimal pExento, decimal pISV,
                                                                       decimal pDeducciones, decimal pProveedoresNacionales, decimal pISR1, decimal pISR12, decimal pISRSinCuenta)
        {
            AgregarParametro("COMPRAS_GRAVADAS", "Compras gravadas", pGravado, 0M);
            AgregarParametro("COMPRAS_EXENTAS", "Compras exentas", pExento, 0M);
            AgregarParametro("ISV_COMPRAS", "ISV pagado en compras", pISV, 0M);
            AgregarParametro("DEDUCCIONES_EMPLEADOS", "Deducciones a empleados", pDeducciones, 0M);
            AgregarParametro("PROVEEDORES_NACIONALES", "Pago a proveedores", pProveedoresNacionales, 0M);
            AgregarParametro("ISR_RETENIDO", "ISR retenido 1%", 0M, pISR1);
            AgregarParametro("ISR_RETENIDO_12", "ISR retenido 12.5%", 0M, pISR12);
            // The remainder is total ISR minus the 1% and 12.5% parts. A negative result is
            // clamped to 0, and that line is then skipped. For example, ISR 100, 1% part 20 and
            // 12.5% part 50 add a second ISR_RETENIDO line of 30.
            decimal resto = pISR - pISR1 - pISR12;
            AgregarParametro("ISR_RETENIDO", "ISR retenido", 0M, resto > 0 ? resto : 0M);
            CalcularTotalesCuadranEnPartida();
        }

        /// <summary>
        /// Nota de debito por pago a proveedores: la primera linea (banco) y un abono a proveedores
        /// por cada factura trabajada (columnas numerodocumento y abono).
        /// </summary>
        public void CargarPartidaNDPorCuentasPorPagarProveedores(string pCodigoProveedor, DataTable pFacturasTrabajadas)
        {
            // The bank line is appended to any existing lines; nothing is cleared first.
            CargarPrimeraFila();
            // The account is looked up once before the loop, so a missing key throws even when no
            // invoice has an amount.
            string cuenta = CuentaParametro("PROVEEDORES_NACIONALES");
            if (pFacturasTrabajadas != null)
            {
                foreach (DataRow r in pFacturasTrabajadas.Rows)
                {
                    // Deleted rows are skipped because reading their fields throws.
                    if (r.RowState == DataRowState.Deleted)
                        continue;
                    decimal abono = r["abono"] == DBNull.Value ? 0M : Convert.ToDecimal(r["abono"]);
                    if (abono == 0)
                        continue;
                    // The payment is in document currency and is converted with CambioPXE, with 0
                    // treated as 1; for example, 100 × 24.5 gives 2,450.00.
                    AgregarLinea(cuenta, "Abono proveedor " + pCodigoProveedor + " doc. " + r["numerodocumento"], Math.Round(abono * (CambioPXE == 0 ? 1 : CambioPXE), 2), 0M, null, null, null);
                }
            }
            CalcularTotalesCuadranEnPartida();
        }

        public void CargarPartidaPlanillaSalariosNormales()
        {
            CargarPartidaPlanilla("SUELDOS", "Pago de planilla de salarios");
        }

        public void CargarPartidaPlanillaSalariosAdicionales()
        {
            CargarPartidaPlanilla("SUELDOS_ADICIONALES", "Pago de planilla de salarios adicionales");
        }

        /// <summary>El banco al haber (primera fila) y el gasto de salarios de la sucursal al debe.</summary>
        private void CargarPartidaPlanilla(string pClave, string pDescripcion)
        {
            CargarPrimeraFila();
            // ToShortDateString formats the date with the current culture.
            AgregarParametro(pClave, pDescripcion + " " + Fecha.ToShortDateString(), MontoDocumento, 0M);
            CalcularTotalesCuadranEnPartida();
        }

        /// <summary>La partida de ventas del dia de la sucursal (contabilidad.ft_genera_partida_ventas).</summary>
        public void CargarPartidaVentas()
        {
            PgSqlCommand cmd = new PgSqlCommand("select codigocuenta, descripcion, debe, haber, sucursal, depto, excenta from contabilidad.ft_genera_partida_ventas(:sucursal, :fecha, :desde, :hasta)", PgConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = Fecha;
            cmd.Parameters.Add("desde", PgSqlType.Date).Value = ComisionDesde;
            cmd.Parameters.Add("hasta", PgSqlType.Date).Value = ComisionHasta;
            // CargarLineas clears the existing lines before loading these.
            CargarLineas(cmd);
        }

        /// <summary>La partida de ventas rehecha para la partida NumeroPartida ya contabilizada.</summary>
        public void CargarPartidaVentasRecontabilizacion()
        {
            PgSqlCommand cmd = new PgSqlCommand("select codigocuenta, descripcion, debe, haber, sucursal, depto, excenta from contabilidad.ft_genera_partida_ventas_recontabilizacion(:sucursal, :fecha, :numeropartida)", PgConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = Fecha;
            cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = (int)NumeroPartida;
            CargarLineas(cmd);
        }

        /// <summary>
        /// Same buffering as CargarPartidaDetalle, but with a different column order: v[2] and v[3]
        /// are the amounts, and v[4] to v[6] are branch, department and exempt flag.
        /// </summary>
        private void CargarLineas(PgSqlCommand cmd)
        {
            dtDetalle.Clear();
            PgSqlDataReader dr = cmd.ExecuteReader();
            List<object[]> filas = new List<object[]>();
            while (dr.Read())
            {
                object[] v = new object[7];
                dr.GetValues(v);
                filas.Add(v);
            }
            dr.Close();
            foreach (object[] v in filas)
                AgregarLinea(v[0].ToString().Trim(), v[1] == DBNull.Value ? "" : v[1].ToString(), Convert.ToDecimal(v[2] == DBNull.Value ? 0 : v[2]),
                             Convert.ToDecimal(v[3] == DBNull.Value ? 0 : v[3]), v[4], v[5], v[6]);
            CalcularTotalesCuadranEnPartida();
        }

        #endregion

        #region Totales

        private void Totales(out decimal pDebe, out decimal pHaber)
        {
            pDebe = 0M;
            pHaber = 0M;
            foreach (DataRow r in dtDetalle.Rows)
            {
                // Deleted rows are skipped, and DBNull amounts count as 0.
                if (r.RowState == DataRowState.Deleted)
                    continue;
                pDebe += r["debe"] == DBNull.Value ? 0M : (decimal)r["debe"];
                pHaber += r["haber"] == DBNull.Value ? 0M : (decimal)r["haber"];
            }
        }

        /// <summary>Debe = haber, distinto de cero, y toda linea con cuenta.</summary>
        public bool TotalesDetallePartidaCuadran()
        {
            decimal debe, haber;
            Totales(out debe, out haber);
            // A zero debit fails even when both sides are equal, so 100 / 100 balances and 0 / 0
            // does not.
            if (debe == 0 || debe != haber)
                return false;
            // Any remaining line with a blank account also fails the check.
            foreach (DataRow r in dtDetalle.Rows)
                if (r.RowState != DataRowState.Deleted && r["codigocuenta"].ToString().Trim() == "")
                    return false;
            return true;
        }

        /// <summary>Muestra los totales y avisa si la partida cuadra o no.</summary>
        public void CalcularTotalesCuadranEnPartida()
        {
            decimal debe, haber;
            Totales(out debe, out haber);
            // The difference is debe minus haber, so a positive value means the debit side is
            // larger.
            lblTotales.Text = "Total Debe: " + debe.ToString("#,##0.00") + "    Total Haber: " + haber.ToString("#,##0.00") +
                              "    Diferencia: " + (debe - haber).ToString("#,##0.00");
            if (TotalesDetallePartidaCuadran())
            {
                if (eTotalPartidaCuadran != null)
                    eTotalPartidaCuadran();
            }
            else if (eTotalPartidaNoCuadran != null)
            {
                eTotalPartidaNoCuadran();
            }
        }

        #endregion

        #region Gastos por pagar

        /// <summary>Libera los reembolsos marcados como pagados con el cheque de esta partida.</summary>
        public void resetearGastosPorPagar()
        {
            // Clears the paid mark on every reimbursement tied to this cheque. A null cheque is
            // sent as DBNull, and in SQL "= NULL" matches no row.
            PgSqlCommand cmd = new PgSqlCommand("update contabilidad.reembolso_cheque set pagado_con_cheque = null, pagado_por = null where pagado_con_cheque = :cheque", PgConnection);
            cmd.Parameters.Add("cheque", PgSqlType.VarChar).Value = (object)NumeroDeCheque ?? DBNull.Value;
            cmd.ExecuteNonQuery();
        }

        /// <summary>Marca un reembolso (gasto por pagar) como pagado con el cheque.</summary>
        public void actualizarDetalleReembolso(string pReembolsoID, string pCodigoEmpleado, string pNumeroCheque)
        {
            PgSqlCommand cmd = new PgSqlCommand("update contabilidad.reembolso_cheque set pagado_con_cheque = :cheque, pagado_por = :empleado where reembolsoid = :reembolsoid", PgConnection);
            cmd.Parameters.Add("cheque", PgSqlType.VarChar).Value = (object)pNumeroCheque ?? DBNull.Value;
            cmd.Parameters.Add("empleado", PgSqlType.VarChar).Value = (object)pCodigoEmpleado ?? DBNull.Value;
            // A non-numeric id makes Convert.ToInt32 throw before the update runs.
            cmd.Parameters.Add("reembolsoid", PgSqlType.Int).Value = Convert.ToInt32(pReembolsoID);
            cmd.ExecuteNonQuery();
        }

        #endregion

        #region Eventos de la rejilla

        private void grDetalle_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Template rows get the control's branch and department when the grid left them empty.
            if (e.Row.Cells["Sucursal"].Value == null || e.Row.Cells["Sucursal"].Value == DBNull.Value)
                e.Row.Cells["Sucursal"].Value = Sucursal ?? "";
            if (e.Row.Cells["Depto"].Value == null || e.Row.Cells["Depto"].Value == DBNull.Value)
                e.Row.Cells["Depto"].Value = Departamento;
        }

        /// <summary>Al escribir una cuenta trae su nombre (o avisa que no existe); al cambiar montos recalcula.</summary>
        private void grDetalle_AfterCellUpdate(object sender, CellEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "codigocuenta":
                    string cuenta = e.Cell.Value == null ? "" : e.Cell.Value.ToString().Trim();
                    string nombre = NombreCuenta(cuenta);
                    e.Cell.Row.Cells["descripcion"].Value = nombre;
                    // The message appears only when a non-blank code has no name in the catalog;
                    // eError is raised after the message box closes.
                    if (cuenta != "" && nombre == "")
                    {
                        MessageBox.Show("La cuenta " + cuenta + " no existe en el catalogo.");
                        if (eError != null)
                            eError();
                    }
                    break;
                case "debe":
                case "haber":
                    // A cleared amount becomes 0, and UpdateData then commits the edit to
                    // dtDetalle so Totales sees it.
                    if (e.Cell.Value == null || e.Cell.Value == DBNull.Value)
                        e.Cell.Value = 0M;
                    grDetalle.UpdateData();
                    CalcularTotalesCuadranEnPartida();
                    break;
            }
        }

        /// <summary>Las teclas pasan al formulario; Enter con la partida cuadrada avisa (eGridKeyDown).</summary>
        private void grDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            if (TeclaPresionada != null)
                TeclaPresionada(sender, e);
            if (e.KeyCode == Keys.Enter)
            {
                // Any pending cell edit is committed before the balance check, otherwise the last
                // value typed would not count.
                grDetalle.UpdateData();
                if (TotalesDetallePartidaCuadran())
                {
                    if (eGridKeyDown != null)
                        eGridKeyDown();
                }
                else
                {
                    // When the entry does not balance, Enter acts like Tab and moves to the next
                    // cell.
                    grDetalle.PerformAction(UltraGridAction.NextCellByTab, false, false);
                }
            }
        }

        #endregion
    }
}
