using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>Mecanico (cliente experto). La caja solo lo construye.</summary>
    public class Mecanico
    {
        private PgSqlConnection psConnection;

        public Mecanico(ref PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }
    }
}
