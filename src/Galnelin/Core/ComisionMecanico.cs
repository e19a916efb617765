/*
 * Loads and updates the commission tied to an invoice. A base class holds the logic and takes its
 * table name from its subclass, here the mechanics' commission table. RecuperarRegistro finds the
 * invoice's commission that is not voided; the caller then changes Fecha or Pendiente and calls
 * ModificarRegistro, and SalvarBaseDatos writes those two columns back by document number.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Comisión de una factura (la del mecánico o la del vendedor, cada una en su tabla): al saldarse la factura se
    /// fecha y deja de estar pendiente.
    /// </summary>
    public class ComisionFactura
    {
        private PgSqlConnection pscConnection;
        /// <summary>
        /// Set only through the protected constructor by subclasses, because it is placed straight
        /// into the SQL text.
        /// </summary>
        private readonly string sTabla;
        private bool bModificado;

        public string NumeroDocumento = "";
        public string NumeroFactura = "";
        public string Sucursal = "";
        public decimal Comision;
        public DateTime Fecha;
        public bool Pendiente;
        public bool Recuperado;

        protected ComisionFactura(PgSqlConnection pConnection, string pTabla)
        {
            pscConnection = pConnection;
            sTabla = pTabla;
        }

        /// <summary>Carga la comisión de la factura pNumeroFactura.</summary>
        public bool RecuperarRegistro(string pNumeroFactura)
        {
            // Voided commissions are skipped, while a NULL anulada counts as not voided. NULL
            // columns come back as an empty branch, a zero commission, today's date and pending
            // true.
            PgSqlCommand cmd = new PgSqlCommand("select numerodocumento, numerofactura, coalesce(sucursal, ''), coalesce(comision, 0), coalesce(fecha, current_date), coalesce(pendiente, true) from " + sTabla + " where numerofactura = :numerofactura and not coalesce(anulada, false)", pscConnection);
            cmd.Parameters.Add("numerofactura", PgSqlType.VarChar).Value = (pNumeroFactura ?? "").Trim();
            PgSqlDataReader dr = cmd.ExecuteReader();
            // Only the first matching row is read. When there is none, the fields keep their
            // earlier values and Recuperado is false.
            Recuperado = dr.Read();
            if (Recuperado)
            {
                NumeroDocumento = dr.GetString(0);
                NumeroFactura = dr.GetString(1);
                Sucursal = dr.GetString(2);
                Comision = dr.GetDecimal(3);
                Fecha = dr.GetDateTime(4);
                Pendiente = dr.GetBoolean(5);
            }
            dr.Close();
            // Loading discards any unsaved modification mark, even when nothing was found.
            bModificado = false;
            return Recuperado;
        }

        public void ModificarRegistro()
        {
            bModificado = true;
        }

        /// <summary>Guarda la fecha y el estado pendiente si el registro fue modificado.</summary>
        public bool SalvarBaseDatos()
        {
            // Nothing marked means nothing to write, which counts as success.
            if (!bModificado) return true;
            try
            {
                // The update is keyed on the NumeroDocumento from the last load, not on the
                // invoice number.
                PgSqlCommand cmd = new PgSqlCommand("update " + sTabla + " set fecha = :fecha, pendiente = :pendiente where numerodocumento = :numerodocumento", pscConnection);
                cmd.Parameters.Add("fecha", PgSqlType.Date).Value = Fecha;
                cmd.Parameters.Add("pendiente", PgSqlType.Boolean).Value = Pendiente;
                cmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = NumeroDocumento;
                cmd.ExecuteNonQuery();
                bModificado = false;
                return true;
            }
            catch (Exception)
            {
                // Any error returns false and leaves the mark set, so a later call tries the
                // update again.
                return false;
            }
        }
    }

    /// <summary>Comisión del mecánico de una factura (public.comisionmecanicos).</summary>
    public class ComisionMecanico : ComisionFactura
    {
        /// <summary>
        /// The connection is taken by ref, but only its current value is passed on to the base.
        /// </summary>
        public ComisionMecanico(ref PgSqlConnection pConnection) : base(pConnection, "public.comisionmecanicos") { }
    }
}
