using Devart.Data.PostgreSql;

namespace Galnelin.Core.Proveedores
{
    /// <summary>Busqueda de proveedores activos por codigo o nombre; deja el codigo elegido en CodigoProveedorSeleccionado.</summary>
    public class frmNuevaConsultaProveedores : Galnelin.Reportes.frmBusquedaCadena
    {
        public frmNuevaConsultaProveedores(PgSqlConnection pConnection)
        {
            Text = "Consulta de Proveedores";
            Tabla = Consultar(pConnection, "select codigoproveedor as codigo, nombre from public.proveedores where activo order by nombre");
        }

        public string CodigoProveedorSeleccionado { get { return CodigoSeleccionado; } }
    }
}
