using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
    /// <summary>
    /// Busqueda de cuentas de credito por cuenta o nombre del cliente; deja la cuenta elegida en CodigoSeleccionado.
    /// </summary>
    public class frmConsultaCuentasCredito : frmBusquedaCadena
    {
        public frmConsultaCuentasCredito(PgSqlConnection pConnection)
        {
            Text = "Consulta de Cuentas de Crédito";
            Tabla = Consultar(pConnection, "select cuentacredito as cuenta, nombre, codigocliente as cliente from public.clientescredito order by nombre");
        }
    }
}
