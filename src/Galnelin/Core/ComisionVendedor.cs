using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>Comisión del vendedor de una factura (public.comisionvendedores).</summary>
    public class ComisionVendedor : ComisionFactura
    {
        public ComisionVendedor(ref PgSqlConnection pConnection) : base(pConnection, "public.comisionvendedores") { }
    }
}
