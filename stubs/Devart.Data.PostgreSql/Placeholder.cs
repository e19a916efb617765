// Stand-in for Devart dotConnect for PostgreSQL (placeholder until written).
namespace Devart.Data.PostgreSql { }
