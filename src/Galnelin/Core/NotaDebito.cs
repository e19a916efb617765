/*
 * Holds one debit note for a credit customer and stores it in public.notasdebito. AgregarRegistro
 * copies the values and ObtenerNumeroNota can supply the number. SalvarBaseDatos inserts the
 * header and then the concept collection inside the caller's transaction. RecuperarRegistro reads
 * a note by number and branch and then loads its credit account, and Commit and Rollback only
 * toggle the Recuperado flag.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Nota de débito a un cliente de crédito (public.notasdebito) con sus cargos y conceptos.
    /// </summary>
    public class NotaDebito
    {
        private PgSqlConnection pscConnection;

        public string NumeroNotaDebito = "";
        public string Sucursal = "";
        public ClienteCredito CuentaCredito;
        public DateTime FechaEmision;
        public decimal Monto;
        public bool Nula;
        public bool Recuperado;
        public int Cantidad_Impresiones_Con_Exito;
        public ConceptoCollection Concepto;

        public NotaDebito(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
            CuentaCredito = new ClienteCredito(pConnection);
            Concepto = new ConceptoCollection(pConnection);
        }

        /// <summary>El siguiente número de nota de débito de la sucursal.</summary>
        public string ObtenerNumeroNota(string pSucursal)
        {
            // The number comes from a database function per branch and is drawn without a
            // transaction.
            PgSqlCommand cmd = new PgSqlCommand("select public.sp_obtener_numeronotadebito(:sucursal)", pscConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            return Convert.ToString(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Only copies values into the fields. The given account and concept collection replace the
        /// ones built in the constructor, and nothing is written yet.
        /// </summary>
        public void AgregarRegistro(string pNumero, string pSucursal, ClienteCredito pCuenta, DateTime pFecha, decimal pMonto, ConceptoCollection pConceptos)
        {
            NumeroNotaDebito = pNumero;
            Sucursal = pSucursal;
            CuentaCredito = pCuenta;
            FechaEmision = pFecha;
            Monto = pMonto;
            Concepto = pConceptos;
        }

        /// <summary>
        /// Any exception from the header insert or the concepts returns false. Rolling back the
        /// header is left to the caller's transaction.
        /// </summary>
        public bool SalvarBaseDatos(PgSqlTransaction pTransaccion)
        {
            try
            {
                PgSqlCommand cmd = new PgSqlCommand("insert into public.notasdebito (numeronota, sucursal, cuentacredito, nombrecliente, fechaemision, monto, nula, cantidad_impresiones) "
                    + "values (:numero, :sucursal, :cuentacredito, :nombre, :fechaemision, :monto, false, 0)", pscConnection, pTransaccion);
                cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = NumeroNotaDebito;
                cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
                cmd.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = CuentaCredito.CuentaCredito;
                cmd.Parameters.Add("nombre", PgSqlType.VarChar).Value = CuentaCredito.Nombre;
                // The emission date is sent as a timestamp, so its time part is passed along.
                cmd.Parameters.Add("fechaemision", PgSqlType.TimeStamp).Value = FechaEmision;
                cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = Monto;
                cmd.ExecuteNonQuery();
                // The overall result is whatever the concept collection reports.
                return Concepto.SalvarBaseDatos(pTransaccion, Sucursal);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool RecuperarRegistro(string pNumero, string pSucursal)
        {
            PgSqlCommand cmd = new PgSqlCommand("select numeronota, sucursal, coalesce(cuentacredito, ''), fechaemision, coalesce(monto, 0), coalesce(nula, false), coalesce(cantidad_impresiones, 0) "
                + "from public.notasdebito where numeronota = :numero and sucursal = :sucursal", pscConnection);
            // pNumero is trimmed and must not be null, and the branch must match exactly, with no
            // trim.
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = pNumero.Trim();
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            PgSqlDataReader dr = cmd.ExecuteReader();
            string cuenta = "";
            Recuperado = dr.Read();
            if (Recuperado)
            {
                NumeroNotaDebito = dr.GetString(0);
                Sucursal = dr.GetString(1);
                cuenta = dr.GetString(2);
                FechaEmision = dr.GetDateTime(3);
                Monto = dr.GetDecimal(4);
                Nula = dr.GetBoolean(5);
                Cantidad_Impresiones_Con_Exito = dr.GetInt32(6);
            }
            // The reader is closed before the account lookup on the same connection, and fields
            // keep their old values when nothing is found.
            dr.Close();
            if (Recuperado && cuenta != "") CuentaCredito.RecuperarRegistro(cuenta);
            return Recuperado;
        }

        /// <summary>
        /// Changes only the flag and writes nothing.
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
