using System;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Documentos de una cuenta de crédito. RecuperarSaldos carga los documentos con saldo pendiente
    /// (columna cargo = saldo, credito = monto a abonar que edita el usuario); a partir de los créditos
    /// asignados se crean los movimientos de un recibo o nota (CrearCreditos/CrearCargos), sus
    /// conceptos, y los documentos que quedan saldados.
    /// </summary>
    public class MovimientoClienteCollection : AbstractCollection
    {
        private PgSqlConnection pscConnection;
        private DataTable dtSaldos;

        public MovimientoClienteCollection(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
            dtSaldos = new DataTable("movimientosclientes");
            dtSaldos.Columns.Add("numerotransaccion", typeof(int));
            dtSaldos.Columns.Add("cuentacredito", typeof(string));
            dtSaldos.Columns.Add("sucursal", typeof(string));
            dtSaldos.Columns.Add("numerodocumento", typeof(string));
            dtSaldos.Columns.Add("tipodocumento", typeof(string));
            dtSaldos.Columns.Add("numerodocumentoref", typeof(string));
            dtSaldos.Columns.Add("tipodocumentoref", typeof(string));
            dtSaldos.Columns.Add("fechaemision", typeof(DateTime));
            dtSaldos.Columns.Add("fechavencimiento", typeof(DateTime));
            dtSaldos.Columns.Add("fechaultimopago", typeof(DateTime));
            dtSaldos.Columns.Add("cargo", typeof(decimal));
            dtSaldos.Columns.Add("credito", typeof(decimal));
            dtSaldos.Columns.Add("numeroorden", typeof(string));
            dtSaldos.Columns.Add("aplicar_descuento_pronto_pago", typeof(bool));
        }

        public MovimientoCliente this[int indice]
        {
            get { return (MovimientoCliente)alElementos[indice]; }
        }

        public DataTable GetTable()
        {
            return dtSaldos;
        }

        public void Add(MovimientoCliente pMovimiento)
        {
            alElementos.Add(pMovimiento);
        }

        /// <summary>
        /// Carga los documentos de cargo (facturas, notas de débito) de la cuenta con su saldo pendiente,
        /// del más antiguo al más reciente. Con pIncluirSaldados también los que ya tienen saldo cero.
        /// </summary>
        public void RecuperarSaldos(string pCuentaCredito, bool pIncluirSaldados)
        {
            alElementos.Clear();
            dtSaldos.Clear();
            PgSqlCommand cmd = new PgSqlCommand("select numerotransaccion, cuentacredito, sucursal, numerodocumento, tipodocumento, numerodocumentoref, tipodocumentoref, "
                + "fechaemision, fechavencimiento, fechaultimopago, saldo, numeroorden from public.ft_saldos_documentos_cuenta(:cuentacredito) where saldo > 0 or :todos "
                + "order by fechaemision, numerodocumento", pscConnection);
            cmd.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = pCuentaCredito.Trim();
            cmd.Parameters.Add("todos", PgSqlType.Boolean).Value = pIncluirSaldados;
            PgSqlDataReader dr = cmd.ExecuteReader();
            try
            {
                while (dr.Read())
                {
                    MovimientoCliente m = new MovimientoCliente(pscConnection);
                    m.NumeroTransaccion = Convert.ToInt32(dr[0]);
                    m.CuentaCredito = Convert.ToString(dr[1]).Trim();
                    m.Sucursal = Convert.ToString(dr[2]).Trim();
                    m.NumeroDocumento = Convert.ToString(dr[3]).Trim();
                    m.TipoDocumento = Convert.ToString(dr[4]).Trim();
                    m.NumeroDocumentoRef = Convert.ToString(dr[5]).Trim();
                    m.TipoDocumentoRef = Convert.ToString(dr[6]).Trim();
                    m.FechaEmision = Convert.ToDateTime(dr[7]);
                    m.FechaVencimiento = dr.IsDBNull(8) ? m.FechaEmision : Convert.ToDateTime(dr[8]);
                    m.FechaUltimoPago = dr.IsDBNull(9) ? m.FechaEmision : Convert.ToDateTime(dr[9]);
                    m.Cargo = Convert.ToDecimal(dr[10]);
                    m.Credito = 0;
                    m.NumeroOrden = dr.IsDBNull(11) ? null : Convert.ToString(dr[11]);
                    alElementos.Add(m);
                    dtSaldos.Rows.Add(m.NumeroTransaccion, m.CuentaCredito, m.Sucursal, m.NumeroDocumento, m.TipoDocumento, m.NumeroDocumentoRef,
                        m.TipoDocumentoRef, m.FechaEmision, m.FechaVencimiento, m.FechaUltimoPago, m.Cargo, 0m, m.NumeroOrden, false);
                }
            }
            finally
            {
                dr.Close();
            }
        }

        public decimal CalcularTotalCargos()
        {
            decimal total = 0;
            foreach (MovimientoCliente m in alElementos) total += m.Cargo;
            return total;
        }

        public decimal CalcularTotalCreditos()
        {
            decimal total = 0;
            foreach (MovimientoCliente m in alElementos) total += m.Credito;
            return total;
        }

        /// <summary>
        /// Un movimiento de crédito del documento pNumero (tipo "REC", "N/C"...) por cada documento con
        /// monto asignado, que abona a ese documento.
        /// </summary>
        public MovimientoClienteCollection CrearCreditos(string pNumero, string pTipo, DateTime pFecha)
        {
            return CrearMovimientos(pNumero, pTipo, pFecha, false);
        }

        /// <summary>Igual que CrearCreditos, pero los movimientos son cargos (nota de débito).</summary>
        public MovimientoClienteCollection CrearCargos(string pNumero, string pTipo, DateTime pFecha)
        {
            return CrearMovimientos(pNumero, pTipo, pFecha, true);
        }

        private MovimientoClienteCollection CrearMovimientos(string pNumero, string pTipo, DateTime pFecha, bool pEsCargo)
        {
            MovimientoClienteCollection nuevos = new MovimientoClienteCollection(pscConnection);
            foreach (MovimientoCliente doc in alElementos)
            {
                if (doc.Credito <= 0) continue;
                MovimientoCliente m = new MovimientoCliente(pscConnection);
                m.CuentaCredito = doc.CuentaCredito;
                m.Sucursal = doc.Sucursal;
                m.NumeroDocumento = pNumero.Trim();
                m.TipoDocumento = pTipo;
                m.NumeroDocumentoRef = doc.NumeroDocumento;
                m.TipoDocumentoRef = doc.TipoDocumento;
                m.FechaEmision = m.FechaVencimiento = m.FechaUltimoPago = pFecha;
                m.Cargo = pEsCargo ? doc.Credito : 0;
                m.Credito = pEsCargo ? 0 : doc.Credito;
                nuevos.Add(m);
            }
            return nuevos;
        }

        /// <summary>Los conceptos (motivo y monto) de cada movimiento de esta colección.</summary>
        public ConceptoCollection CrearConceptos(string pTipo)
        {
            ConceptoCollection conceptos = new ConceptoCollection(pscConnection);
            foreach (MovimientoCliente m in alElementos)
            {
                conceptos.Agregar(m, pTipo);
            }
            return conceptos;
        }

        /// <summary>
        /// Los documentos que el monto asignado deja con saldo cero, con la fecha de su último pago.
        /// </summary>
        public MovimientoClienteCollection CrearDocumentosSaldados(DateTime pFecha)
        {
            MovimientoClienteCollection saldados = new MovimientoClienteCollection(pscConnection);
            foreach (MovimientoCliente doc in alElementos)
            {
                if (doc.Credito > 0 && doc.Credito >= doc.Cargo)
                {
                    doc.FechaUltimoPago = pFecha;
                    saldados.Add(doc);
                }
            }
            return saldados;
        }

        /// <summary>Guarda la fecha de último pago de los documentos de la colección.</summary>
        public bool SalvarBaseDatos()
        {
            try
            {
                foreach (MovimientoCliente m in alElementos) m.ActualizarUltimoPago();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Confirma en memoria: los documentos guardados ya no tienen monto por asignar.</summary>
        public void Commit()
        {
            foreach (MovimientoCliente m in alElementos) m.Credito = 0;
        }

        /// <summary>Deshace en memoria: los movimientos nuevos vuelven a no tener número de transacción.</summary>
        public void Rollback()
        {
            foreach (MovimientoCliente m in alElementos)
                if (m.Credito == 0 && m.Cargo == 0) m.NumeroTransaccion = 0;
        }
    }
}
