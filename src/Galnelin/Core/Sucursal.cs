/*
 * Loads one branch row joined to its city and keeps the values in private fields, which are
 * exposed through read-only properties. A new Sucursal holds blank strings, zeros and an empty
 * Ciudad until RecuperarRegistro finds a match. A match overwrites every field at once. A lookup
 * that finds nothing leaves the earlier values untouched.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Sucursal (public.localidades) con su ciudad (public.ciudades): nombre, impuesto sobre ventas de la
    /// ciudad (ISV, en porcentaje) y porcentaje de retencion de ISR a proveedores.
    /// </summary>
    public class Sucursal
    {
        /// <summary>Ciudad de la sucursal.</summary>
        public class Ciudad
        {
            public int CodigoCiudad { get; internal set; }
            public string Nombre { get; internal set; } = "";
        }

        /// <summary>
        /// The caller owns this connection. The class never opens or closes it, so it must already
        /// be open when RecuperarRegistro runs.
        /// </summary>
        private PgSqlConnection psConnection;
        private string sNumSucursal = "";
        private string sDescripcion = "";
        private decimal dImpuesto;
        private decimal dPorcentajeRetencionISR;
        private Ciudad cCiudad = new Ciudad();

        public Sucursal(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public string NumSucursal { get { return sNumSucursal; } }
        public string Descripcion { get { return sDescripcion; } }
        public decimal Impuesto { get { return dImpuesto; } }
        public decimal Porcentaje_Retencion_ISR_Proveedores { get { return dPorcentajeRetencionISR; } }
        public Ciudad CCiudad { get { return cCiudad; } }

        public bool RecuperarRegistro(string pCodigo)
        {
            // The left join keeps a branch even when it has no matching city. The coalesce calls
            // then turn the missing city fields into 0 and an empty string, so none of the Get
            // calls below reads a null.
            PgSqlCommand psCarga = new PgSqlCommand(
                @"select trim(loc.sucursal),
                         coalesce(loc.descripcion, ''),
                         coalesce(ciu.impuesto, 0),
                         coalesce(loc.porcentaje_retencion_isr_proveedores, 0),
                         coalesce(ciu.codigociudad, 0),
                         coalesce(ciu.nombre, '')
                    from public.localidades loc
                    left join public.ciudades ciu on ciu.codigociudad = loc.codigociudad
                   where loc.sucursal = :sucursal", psConnection);
            // A null code becomes an empty string, and the code is trimmed, so " 01 " and "01"
            // look up the same branch.
            psCarga.Parameters.Add("sucursal", PgSqlType.Char).Value = (pCodigo ?? "").Trim();

            using (PgSqlDataReader psDatos = psCarga.ExecuteReader())
            {
                if (!psDatos.Read()) return false;
                sNumSucursal = psDatos.GetString(0);
                sDescripcion = psDatos.GetString(1);
                dImpuesto = psDatos.GetDecimal(2);
                dPorcentajeRetencionISR = psDatos.GetDecimal(3);
                // A new Ciudad replaces the previous one, so a reference kept from an earlier
                // lookup still points to the old city.
                cCiudad = new Ciudad { CodigoCiudad = psDatos.GetInt32(4), Nombre = psDatos.GetString(5) };
                return true;
            }
        }
    }
}
