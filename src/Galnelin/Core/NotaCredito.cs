/*
 * Holds one customer credit note and writes it to public.notascredito by one of two paths.
 * AgregarRegistro followed by SalvarBaseDatos stores the header plus its concept collection inside
 * the caller's transaction and reports failure as false.
 * GuardarNotaCreditoDesdeCajaClientesCredito draws a new number, fills the fields itself and
 * writes only the header, with the fiscal correlative, CAI, limit date and authorized range,
 * outside any transaction. Both paths end in the same private Insertar. Reading goes through
 * Recuperar, with or without a branch filter, and then loads the credit account.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Nota de crédito a un cliente (public.notascredito): se crea con sus créditos y conceptos (AgregarRegistro +
    /// SalvarBaseDatos) o, desde la caja, con el correlativo fiscal y el CAI de su talonario
    /// (GuardarNotaCreditoDesdeCajaClientesCredito); se recupera por número (y sucursal).
    /// </summary>
    public class NotaCredito
    {
        private PgSqlConnection pscConnection;

        public string NumeroNotaCredito = "";
        public string Sucursal = "";
        public ClienteCredito CuentaCredito;
        public DateTime FechaEmision;
        public decimal Monto;
        public string Descripcion = "";
        /// <summary>
        /// iTipo and DEI_ConceptoID are set only by the register path and by reads. AgregarRegistro
        /// leaves them as they are, so SalvarBaseDatos on a new object writes 0 for both.
        /// </summary>
        public int iTipo;
        public int DEI_ConceptoID;
        public bool Nula;
        /// <summary>
        /// True after a successful read or Commit, and false after a failed read or Rollback.
        /// Commit and Rollback touch only this flag and never the database.
        /// </summary>
        public bool Recuperado;
        public int Cantidad_Impresiones_Con_Exito;
        public ConceptoCollection Concepto;

        public NotaCredito(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
            CuentaCredito = new ClienteCredito(pConnection);
            Concepto = new ConceptoCollection(pConnection);
        }

        /// <summary>El siguiente número de nota de crédito de la sucursal.</summary>
        public string ObtenerNumeroNota(string pSucursal)
        {
            // A database function returns the number for the branch. This call takes no
            // transaction.
            PgSqlCommand cmd = new PgSqlCommand("select public.sp_obtener_numeronotacredito_cxc(:sucursal)", pscConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            return Convert.ToString(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Only copies values, and nothing is written until SalvarBaseDatos. The given account and
        /// concept collection replace the objects the constructor created.
        /// </summary>
        public void AgregarRegistro(string pNumero, string pSucursal, ClienteCredito pCuenta, DateTime pFecha, decimal pMonto, string pConcepto, ConceptoCollection pConceptos)
        {
            NumeroNotaCredito = pNumero;
            Sucursal = pSucursal;
            CuentaCredito = pCuenta;
            FechaEmision = pFecha;
            Monto = pMonto;
            Descripcion = pConcepto;
            Concepto = pConceptos;
        }

        /// <summary>Inserta la nota y sus movimientos y conceptos dentro de la transacción.</summary>
        public bool SalvarBaseDatos(PgSqlTransaction pTransaccion)
        {
            try
            {
                // Passing nulls stores the correlative, CAI, limit date, range and invoice number
                // as SQL NULL.
                Insertar(pTransaccion, null, null, null, null, null, null);
                // The method's result is the concept collection's result. Any exception from
                // either step returns false, and undoing the header insert is left to the caller's
                // transaction.
                return Concepto.SalvarBaseDatos(pTransaccion, Sucursal);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Nota de crédito de caja para una factura de un cliente de crédito, con el correlativo fiscal, el CAI, la fecha
        /// límite y el rango autorizado del talonario. Devuelve el número de la nota creada.
        /// </summary>
        public string GuardarNotaCreditoDesdeCajaClientesCredito(string pCorrelativo, string pSucursal, string pCuentaCredito, DateTime pFecha,
            decimal pMonto, int pTipo, object pCajaId, string pNombre, string pRtn, int pConceptoDEI, decimal pImpuesto, string pNumeroFactura,
            object pCajeroId, string pCAI, DateTime? pFechaLimite, string pRangoInicio, string pRangoFin, object pClienteLealtad, object pReservado,
            string pConcepto)
        {
            // The number is requested before the insert. On this path no exception is caught, so a
            // failed insert throws after a number has already been obtained.
            NumeroNotaCredito = ObtenerNumeroNota(pSucursal);
            Sucursal = pSucursal;
            // The account number is written into the existing account object instead of being
            // loaded from the database, and a null account becomes "".
            CuentaCredito.CuentaCredito = (pCuentaCredito ?? "").Trim();
            CuentaCredito.Nombre = pNombre;
            CuentaCredito.Rtn = pRtn;
            FechaEmision = pFecha;
            Monto = pMonto;
            Descripcion = pConcepto;
            iTipo = pTipo;
            DEI_ConceptoID = pConceptoDEI;
            // A null transaction makes the insert run on its own, and the concept collection is
            // not saved on this path.
            Insertar(null, pCorrelativo, pCAI, pFechaLimite, pRangoInicio, pRangoFin, pNumeroFactura);
            return NumeroNotaCredito;
        }

        private void Insertar(PgSqlTransaction pTransaccion, string pCorrelativo, string pCAI, DateTime? pFechaLimite, string pRangoInicio, string pRangoFin, string pNumeroFactura)
        {
            PgSqlCommand cmd = new PgSqlCommand("insert into public.notascredito (numeronota, sucursal, fechaemision, cuentacredito, nombrecliente, rtn, monto, concepto, "
                + "numerofactura, tipo, dei_conceptoid, correlativo, cai, fecha_limite_emision, rango_inicial, rango_final, nula, cantidad_impresiones) values (:numero, "
                + ":sucursal, :fecha, :cuenta, :nombre, :rtn, :monto, :concepto, :factura, :tipo, :dei, :correlativo, :cai, :limite, :inicio, :fin, false, 0)", pscConnection, pTransaccion);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = NumeroNotaCredito;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = FechaEmision;
            cmd.Parameters.Add("cuenta", PgSqlType.VarChar).Value = CuentaCredito.CuentaCredito;
            cmd.Parameters.Add("nombre", PgSqlType.VarChar).Value = CuentaCredito.Nombre;
            cmd.Parameters.Add("rtn", PgSqlType.VarChar).Value = CuentaCredito.Rtn;
            cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = Monto;
            cmd.Parameters.Add("concepto", PgSqlType.VarChar).Value = Descripcion;
            // Each optional fiscal value becomes SQL NULL when it is null or, for the limit date,
            // has no value.
            cmd.Parameters.Add("factura", PgSqlType.VarChar).Value = (object)pNumeroFactura ?? DBNull.Value;
            cmd.Parameters.Add("tipo", PgSqlType.Int).Value = iTipo;
            cmd.Parameters.Add("dei", PgSqlType.Int).Value = DEI_ConceptoID;
            cmd.Parameters.Add("correlativo", PgSqlType.VarChar).Value = (object)pCorrelativo ?? DBNull.Value;
            cmd.Parameters.Add("cai", PgSqlType.VarChar).Value = (object)pCAI ?? DBNull.Value;
            cmd.Parameters.Add("limite", PgSqlType.Date).Value = pFechaLimite.HasValue ? (object)pFechaLimite.Value : DBNull.Value;
            cmd.Parameters.Add("inicio", PgSqlType.VarChar).Value = (object)pRangoInicio ?? DBNull.Value;
            cmd.Parameters.Add("fin", PgSqlType.VarChar).Value = (object)pRangoFin ?? DBNull.Value;
            cmd.ExecuteNonQuery();
        }

        public bool RecuperarRegistro(string pNumero)
        {
            return Recuperar(pNumero, null);
        }

        public bool RecuperarRegistro(string pNumero, string pSucursal)
        {
            return Recuperar(pNumero, pSucursal);
        }

        private bool Recuperar(string pNumero, string pSucursal)
        {
            // The casts let PostgreSQL type the branch parameter inside the "is null" test. A null
            // branch therefore matches every branch, and limit 1 with no order takes any one of
            // several notes that share the number.
            PgSqlCommand cmd = new PgSqlCommand("select numeronota, coalesce(sucursal, ''), coalesce(cuentacredito, ''), fechaemision, coalesce(monto, 0), "
                + "coalesce(concepto, ''), coalesce(tipo, 0), coalesce(dei_conceptoid, 1), coalesce(nula, false), coalesce(cantidad_impresiones, 0) "
                + "from public.notascredito where numeronota = :numero and (cast(:sucursal as varchar) is null or sucursal = cast(:sucursal as varchar)) limit 1", pscConnection);
            // The number is trimmed, and a null number becomes "", which matches only a note with
            // an empty number.
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = (pNumero ?? "").Trim();
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = (object)pSucursal ?? DBNull.Value;
            PgSqlDataReader dr = cmd.ExecuteReader();
            string cuenta = "";
            Recuperado = dr.Read();
            if (Recuperado)
            {
                NumeroNotaCredito = dr.GetString(0);
                Sucursal = dr.GetString(1);
                cuenta = dr.GetString(2);
                FechaEmision = dr.GetDateTime(3);
                Monto = dr.GetDecimal(4);
                Descripcion = dr.GetString(5);
                iTipo = dr.GetInt32(6);
                // A missing concept id reads as 1, not 0.
                DEI_ConceptoID = dr.GetInt32(7);
                Nula = dr.GetBoolean(8);
                Cantidad_Impresiones_Con_Exito = dr.GetInt32(9);
            }
            dr.Close();
            // The account is loaded only after the reader is closed and only when the row had an
            // account; otherwise CuentaCredito keeps its earlier contents.
            if (Recuperado && cuenta != "") CuentaCredito.RecuperarRegistro(cuenta);
            return Recuperado;
        }

        public void Commit()
        {
            Recuperado = true;
        }

        public void Rollback()
        {
            Recuperado = false;
        }
    }
}
