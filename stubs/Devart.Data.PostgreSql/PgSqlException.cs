// Stand-in for Devart dotConnect for PostgreSQL (PgSqlException): carries the server's message, handing on Npgsql's error.
using System;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlException : DbException
    {
        public PgSqlException(string message, Exception inner) : base(message, inner) { }

        public string Code { get; private set; }

        internal static Exception Convertir(Exception ex)
        {
            if (ex is PostgresException pg)
                return new PgSqlException(pg.MessageText, pg) { Code = pg.SqlState };
            if (ex is NpgsqlException np)
                return new PgSqlException(np.Message, np);
            return ex;
        }
    }
}
