using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>Recibo de cliente (public.recibos). La caja solo lo construye; el monto lo lee de la tabla.</summary>
    public class Recibo
    {
        private PgSqlConnection psConnection;

        public Recibo(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }
    }
}
