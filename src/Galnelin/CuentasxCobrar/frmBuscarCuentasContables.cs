using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>Busqueda de cuentas contables por codigo o nombre; deja el codigo elegido en sCodigoCuenta.</summary>
    public class frmBuscarCuentasContables : Galnelin.Reportes.frmBusquedaCadena
    {
        public frmBuscarCuentasContables(PgSqlConnection pConnection)
        {
            Text = "Busqueda de Cuentas Contables";
            Tabla = Consultar(pConnection, "select codigocuenta, nombre from contabilidad.cuentas order by codigocuenta");
        }

        public string sCodigoCuenta { get { return CodigoSeleccionado; } }
    }
}
