/*
 * Holds one payment receipt of a credit customer and stores it in public.recibos. AgregarRegistro
 * copies the values, and SalvarBaseDatos inserts the header and then the concept collection inside
 * the caller's transaction, returning false on any failure. RecuperarRegistro reads a receipt by
 * number and branch, closes its reader and then loads the credit account. Commit and Rollback only
 * set or clear Recuperado.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Recibo de un cliente de crédito (public.recibos) con sus movimientos y conceptos.
    /// </summary>
    public class Recibo
    {
        private PgSqlConnection pscConnection;

        public string NumeroRecibo = "";
        public string Sucursal = "";
        public ClienteCredito CuentaCredito;
        public DateTime FechaEmision;
        public decimal Monto;
        public string Emisor = "";
        public string Descripcion = "";
        public bool Nulo;
        /// <summary>
        /// Set by reads, Commit and Rollback, and never written to the database.
        /// </summary>
        public bool Recuperado;
        public int Cantidad_Impresiones_Con_Exito;
        public ConceptoCollection Concepto;

        public Recibo(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
            CuentaCredito = new ClienteCredito(pConnection);
            Concepto = new ConceptoCollection(pConnection);
        }

        /// <summary>
        /// Nothing is written here. The given account and concept collection replace the objects
        /// made by the constructor.
        /// </summary>
        public void AgregarRegistro(string pNumero, string pSucursal, ClienteCredito pCuenta, DateTime pFecha, decimal pMonto,
            ConceptoCollection pConceptos, string pEmisor, string pConcepto)
        {
            NumeroRecibo = pNumero;
            Sucursal = pSucursal;
            CuentaCredito = pCuenta;
            FechaEmision = pFecha;
            Monto = pMonto;
            Concepto = pConceptos;
            Emisor = pEmisor;
            Descripcion = pConcepto;
        }

        /// <summary>Inserta el encabezado y los movimientos del recibo dentro de la transacción.</summary>
        public bool SalvarBaseDatos(PgSqlTransaction pTransaccion)
        {
            try
            {
                // The receipt type is fixed at 1, and a new receipt is always stored as not void
                // with zero prints.
                PgSqlCommand cmd = new PgSqlCommand("insert into public.recibos (numerorecibo, sucursal, cuentacredito, nombrecliente, fechaemision, monto, codigoemisor, concepto, tiporecibo, nulo, cantidad_impresiones) "
                    + "values (:numerorecibo, :sucursal, :cuentacredito, :nombre, :fechaemision, :monto, :codigoemisor, :concepto, 1, false, 0)", pscConnection, pTransaccion);
                cmd.Parameters.Add("numerorecibo", PgSqlType.VarChar).Value = NumeroRecibo;
                cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
                cmd.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = CuentaCredito.CuentaCredito;
                cmd.Parameters.Add("nombre", PgSqlType.VarChar).Value = CuentaCredito.Nombre;
                // The emission date is sent typed as a date.
                cmd.Parameters.Add("fechaemision", PgSqlType.Date).Value = FechaEmision;
                cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = Monto;
                cmd.Parameters.Add("codigoemisor", PgSqlType.VarChar).Value = Emisor;
                cmd.Parameters.Add("concepto", PgSqlType.VarChar).Value = Descripcion;
                cmd.ExecuteNonQuery();
                // The method returns the concept collection's result. An exception in either step
                // returns false, and the header insert stays in the caller's transaction for the
                // caller to commit or roll back.
                return Concepto.SalvarBaseDatos(pTransaccion, Sucursal);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool RecuperarRegistro(string pNumero, string pSucursal)
        {
            PgSqlCommand cmd = new PgSqlCommand("select numerorecibo, sucursal, coalesce(cuentacredito,''), fechaemision, coalesce(monto, 0), coalesce(codigoemisor,''), "
                + "coalesce(concepto,''), coalesce(nulo, false), coalesce(cantidad_impresiones, 0) from public.recibos where numerorecibo = :numerorecibo and sucursal = :sucursal", pscConnection);
            // pNumero is trimmed and must not be null. The branch is matched exactly.
            cmd.Parameters.Add("numerorecibo", PgSqlType.VarChar).Value = pNumero.Trim();
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            PgSqlDataReader dr = cmd.ExecuteReader();
            string cuenta = "";
            Recuperado = dr.Read();
            if (Recuperado)
            {
                NumeroRecibo = dr.GetString(0);
                Sucursal = dr.GetString(1);
                cuenta = dr.GetString(2);
                FechaEmision = dr.GetDateTime(3);
                Monto = dr.GetDecimal(4);
                Emisor = dr.GetString(5);
                Descripcion = dr.GetString(6);
                Nulo = dr.GetBoolean(7);
                Cantidad_Impresiones_Con_Exito = dr.GetInt32(8);
            }
            dr.Close();
            // The account is loaded only when the row had one and only after the reader is closed.
            // A failed read leaves every field as it was.
            if (Recuperado && cuenta != "") CuentaCredito.RecuperarRegistro(cuenta);
            return Recuperado;
        }

        /// <summary>
        /// Changes only the flag.
        /// </summary>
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
