// Stand-in for Devart dotConnect for PostgreSQL (PgSqlDataAdapter): fills DataTables and (typed) DataSets through PgSqlCommand.
using System.Data.Common;

namespace Devart.Data.PostgreSql
{
    public class PgSqlDataAdapter : DbDataAdapter
    {
        public PgSqlDataAdapter() { }

        public PgSqlDataAdapter(PgSqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public PgSqlDataAdapter(string selectCommandText, PgSqlConnection selectConnection)
        {
            SelectCommand = new PgSqlCommand(selectCommandText, selectConnection);
        }

        public PgSqlDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new PgSqlCommand(selectCommandText, new PgSqlConnection(selectConnectionString));
        }

        public new PgSqlCommand SelectCommand
        {
            get => (PgSqlCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }

        public new PgSqlCommand InsertCommand
        {
            get => (PgSqlCommand)base.InsertCommand;
            set => base.InsertCommand = value;
        }

        public new PgSqlCommand UpdateCommand
        {
            get => (PgSqlCommand)base.UpdateCommand;
            set => base.UpdateCommand = value;
        }

        public new PgSqlCommand DeleteCommand
        {
            get => (PgSqlCommand)base.DeleteCommand;
            set => base.DeleteCommand = value;
        }
    }
}
