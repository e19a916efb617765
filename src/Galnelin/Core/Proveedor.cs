/*
 * Looks up one supplier in public.proveedores, either by code or by RTN, and exposes the result
 * through read-only properties. Both public lookups pass a fixed SQL condition to Recuperar, which
 * runs it with the trimmed value as a parameter. Recuperar copies the first matching row into the
 * private fields.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Proveedor (public.proveedores), por codigo o por RTN: nombre, estado, moneda y si se le retiene ISR
    /// (con la fecha hasta la que vale su constancia de retencion).
    /// </summary>
    public class Proveedor
    {
        private PgSqlConnection psConnection;
        /// <summary>
        /// Every other field keeps the values of the last successful read, because a failed read
        /// resets only this flag.
        /// </summary>
        private bool bRecuperado;
        private bool bActivo;
        private bool bRetenerISR;
        private string sCodigo = "";
        private string sNombreEmpresa = "";
        private string sRtn = "";
        private int iMoneda;
        private DateTime dtFechaVencimientoRetencion;

        public Proveedor(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public bool Recuperado { get { return bRecuperado; } }
        public bool Activo { get { return bActivo; } }
        public bool RetenerISR { get { return bRetenerISR; } }
        public string Codigo { get { return sCodigo; } }
        public string NombreEmpresa { get { return sNombreEmpresa; } }
        public string Rtn { get { return sRtn; } }
        public int Moneda { get { return iMoneda; } }
        public DateTime FechaVencimientoRetencion { get { return dtFechaVencimientoRetencion; } }

        public bool RecuperarRegistro(string pCodigo)
        {
            // Both the column and the value are trimmed, so a code stored as " A1 " matches the
            // argument "A1".
            return Recuperar("trim(pro.codigoproveedor) = trim(:valor)", pCodigo);
        }

        public bool RecuperarRegistroSegunRTN(string pRtn)
        {
            return Recuperar("trim(pro.rtn) = trim(:valor)", pRtn);
        }

        private bool Recuperar(string pCondicion, string pValor)
        {
            bRecuperado = false;
            // A null, empty or blank value returns false without querying.
            if (string.IsNullOrWhiteSpace(pValor)) return false;
            // The condition text is joined into the SQL. Only the two fixed fragments above reach
            // it, and the value itself always goes as a parameter.
            PgSqlCommand psCarga = new PgSqlCommand(
                @"select trim(pro.codigoproveedor),
                         coalesce(pro.nombre, ''),
                         coalesce(trim(pro.rtn), ''),
                         coalesce(pro.activo, true),
                         coalesce(pro.retenerisr, false),
                         coalesce(pro.moneda, 1),
                         pro.fechavencimientoretencion
                    from public.proveedores pro
                   where " + pCondicion + @"
                   order by pro.codigoproveedor
                   limit 1", psConnection);
            psCarga.Parameters.Add("valor", PgSqlType.VarChar).Value = (pValor ?? "").Trim();

            using (PgSqlDataReader psDatos = psCarga.ExecuteReader())
            {
                if (psDatos.Read())
                {
                    bRecuperado = true;
                    sCodigo = psDatos.GetString(0);
                    sNombreEmpresa = psDatos.GetString(1);
                    sRtn = psDatos.GetString(2);
                    // In SQL a null active flag reads as true, a null ISR flag as false and a null
                    // currency as 1.
                    bActivo = psDatos.GetBoolean(3);
                    bRetenerISR = psDatos.GetBoolean(4);
                    iMoneda = psDatos.GetInt32(5);
                    // A null retention expiry date becomes DateTime.MinValue.
                    dtFechaVencimientoRetencion = psDatos.IsDBNull(6) ? DateTime.MinValue : psDatos.GetDateTime(6);
                }
            }
            return bRecuperado;
        }
    }
}
