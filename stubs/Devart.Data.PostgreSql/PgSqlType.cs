// Stand-in for Devart dotConnect for PostgreSQL (Devart.Data.PostgreSql.PgSqlType), handing the work on to Npgsql.
// Every spelling the callers use is kept (VarChar/Varchar, TimeStamp/Timestamp, Int/Integer/Int4).
namespace Devart.Data.PostgreSql
{
    public enum PgSqlType
    {
        Boolean = 1,
        Char,
        Date,
        Decimal,
        Int,
        Int4,
        Integer,
        NVarChar,
        Numeric,
        Time,
        TimeStamp,
        Timestamp,
        VarChar,
        Varchar
    }
}
