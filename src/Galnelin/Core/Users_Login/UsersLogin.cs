/*
 * Finds the employee behind a login and checks whether an employee holds a given authorization
 * level at a branch today. BuscarPass replaces the stored Empleado on every call and fills it only
 * when an enabled employee matches. TieneAutorizacionEnEsteNivel does not read that state; it
 * queries by whatever code it is given. Both methods run their SQL on the connection passed to the
 * constructor, which must already be open.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Users_Login
{
    /// <summary>
    /// Usuario que inicio sesion: su empleado (planilla.empleados), su codigo de cajero (public.cajeros;
    /// vacio si no es cajero) y sus niveles de autorizacion por sucursal (public.autorizaciones_sistema).
    /// </summary>
    public class UsersLogin
    {
        /// <summary>Empleado cargado por BuscarPass.</summary>
        public class Empleado
        {
            public string CodigoEmpleado { get; internal set; } = "";
            public string CodigoCajero { get; internal set; } = "";
            public string CodigoPublico { get; internal set; } = "";
            public string Alias { get; internal set; } = "";
        }

        private PgSqlConnection psConnection;
        /// <summary>
        /// Starts as an empty Empleado, so CodigoEmpleado and EmpleadoObj return empty strings
        /// rather than null before any lookup.
        /// </summary>
        private Empleado eEmpleado = new Empleado();
        /// <summary>
        /// Holds the result of the last BuscarPass and is written only there.
        /// </summary>
        private bool bRecuperado;

        /// <summary>
        /// Only the current reference is copied, even though the parameter is by ref. If the caller
        /// later reassigns its variable, this instance keeps the old connection.
        /// </summary>
        public UsersLogin(ref PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public string CodigoEmpleado
        {
            get { return eEmpleado.CodigoEmpleado; }
        }

        public Empleado EmpleadoObj
        {
            get { return eEmpleado; }
        }

        /// <summary>
        /// Carga el empleado con ese codigo (y su codigo de cajero). Devuelve false si no existe o esta inhabilitado.
        /// </summary>
        public bool BuscarPass(string pCodigoEmpleado)
        {
            // Both sides are trimmed so that padded codes match. The alias falls back to first
            // name plus first last name when it is null or blank. The cashier subquery takes the
            // lowest enabled cashier code and returns an empty string when there is none, which is
            // how a non-cashier is told apart.
            PgSqlCommand psCarga = new PgSqlCommand(
                @"select trim(emp.codigoempleado),
                         coalesce(trim(emp.codigopublico), ''),
                         coalesce(nullif(trim(emp.alias), ''), trim(emp.primernombre || ' ' || emp.primerapellido)),
                         coalesce((select trim(caj.codigocajero)
                                     from public.cajeros caj
                                    where trim(caj.codigoempleado) = trim(emp.codigoempleado)
                                      and caj.inhabilitado = false
                                    order by caj.codigocajero limit 1), '')
                    from planilla.empleados emp
                   where trim(emp.codigoempleado) = trim(:codigoempleado)
                     and emp.inhabilitado = false", psConnection);
            psCarga.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = (pCodigoEmpleado ?? "").Trim();

            // The employee is loaded into a new object and assigned afterwards. As a result, a
            // failed lookup leaves eEmpleado blank instead of keeping the employee from the
            // previous call.
            Empleado eCargado = new Empleado();
            using (PgSqlDataReader psDatos = psCarga.ExecuteReader())
            {
                bRecuperado = psDatos.Read();
                if (bRecuperado)
                {
                    eCargado.CodigoEmpleado = psDatos.GetString(0);
                    eCargado.CodigoPublico = psDatos.GetString(1);
                    eCargado.Alias = psDatos.GetString(2);
                    eCargado.CodigoCajero = psDatos.GetString(3);
                }
            }
            eEmpleado = eCargado;
            return bRecuperado;
        }

        /// <summary>
        /// True si el empleado tiene el nivel de autorizacion en la sucursal y la autorizacion esta vigente hoy.
        /// </summary>
        public bool TieneAutorizacionEnEsteNivel(string pCodigoEmpleado, int pNivel, string pSucursal)
        {
            // An authorization with no expiry date always counts. Otherwise today must fall
            // between the start and expiry dates, both included. Under SQL null rules, a row that
            // has an expiry date but no start date never matches.
            PgSqlCommand psConsulta = new PgSqlCommand(
                @"select count(*)
                    from public.autorizaciones_sistema aut
                   where trim(aut.username) = trim(:codigoempleado)
                     and aut.nivelautorizacion = :nivel
                     and aut.sucursal = :sucursal
                     and (aut.fechacaducidadautorizacion is null or
                          current_date between aut.fechainicioautorizacion and aut.fechacaducidadautorizacion)", psConnection);
            psConsulta.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = (pCodigoEmpleado ?? "").Trim();
            psConsulta.Parameters.Add("nivel", PgSqlType.Int).Value = pNivel;
            psConsulta.Parameters.Add("sucursal", PgSqlType.Char).Value = (pSucursal ?? "").Trim();
            // The count comes back as a 64-bit value, so it is converted through Int64. Any count
            // above zero means true, including a count raised by duplicate authorization rows.
            return Convert.ToInt64(psConsulta.ExecuteScalar()) > 0;
        }
    }
}
