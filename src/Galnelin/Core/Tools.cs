using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Utilidades comunes: fecha y hora del servidor, fecha de facturacion de la sucursal y la
    /// operacion pendiente (agregar, editar, inhabilitar) de los objetos del sistema.
    /// </summary>
    public static class Tools
    {
        public enum OperacionSql
        {
            Ninguna,
            Agregar,
            Editar,
            Inhabilitar
        }

        /// <summary>Fecha y hora actuales del servidor de base de datos.</summary>
        public static DateTime Now(PgSqlConnection pConnection)
        {
            PgSqlCommand psComando = new PgSqlCommand("select localtimestamp", pConnection);
            return Convert.ToDateTime(psComando.ExecuteScalar());
        }

        /// <summary>Fecha de facturacion vigente de la sucursal (la del servidor si la sucursal no tiene una).</summary>
        public static DateTime FacturacionDate(ref PgSqlConnection pConnection, string pSucursal)
        {
            PgSqlCommand psComando = new PgSqlCommand("select public.ft_fecha_facturacion(:sucursal)", pConnection);
            psComando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = (pSucursal ?? "").Trim();
            return Convert.ToDateTime(psComando.ExecuteScalar());
        }
    }
}
