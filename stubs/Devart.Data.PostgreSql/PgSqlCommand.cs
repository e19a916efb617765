// Stand-in for Devart dotConnect for PostgreSQL (PgSqlCommand), handing the work on to an NpgsqlCommand.
// `:name` parameters; a command on a connection with an open transaction runs inside it even when Transaction is not
// set; ExecuteReader fetches the whole result (dotConnect's FetchAll), so other commands may run while it is open.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlCommand : DbCommand
    {
        private string texto = "";
        private PgSqlConnection conexion;
        private PgSqlTransaction transaccion;
        private readonly PgSqlParameterCollection parametros = new PgSqlParameterCollection();

        public PgSqlCommand() { }

        public PgSqlCommand(string commandText)
        {
            CommandText = commandText;
        }

        public PgSqlCommand(string commandText, PgSqlConnection connection) : this(commandText)
        {
            Connection = connection;
        }

        public PgSqlCommand(string commandText, PgSqlConnection connection, PgSqlTransaction transaction) : this(commandText, connection)
        {
            Transaction = transaction;
        }

        public override string CommandText
        {
            get => texto;
            set => texto = value ?? "";
        }

        public override int CommandTimeout { get; set; } = -1;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.None;

        public new PgSqlConnection Connection
        {
            get => conexion;
            set => conexion = value;
        }

        protected override DbConnection DbConnection
        {
            get => conexion;
            set => conexion = (PgSqlConnection)value;
        }

        public new PgSqlParameterCollection Parameters => parametros;
        protected override DbParameterCollection DbParameterCollection => parametros;

        public new PgSqlTransaction Transaction
        {
            get => transaccion;
            set => transaccion = value;
        }

        protected override DbTransaction DbTransaction
        {
            get => transaccion;
            set => transaccion = (PgSqlTransaction)value;
        }

        /// <summary>
        /// Does nothing in this stub, while dotConnect's Cancel tries to stop the running command.
        /// </summary>
        public override void Cancel() { }
        /// <summary>
        /// Does nothing in this stub, while dotConnect's Prepare creates a prepared version of the
        /// statement on the server.
        /// </summary>
        public override void Prepare() { }

        public new PgSqlParameter CreateParameter() => new PgSqlParameter();
        protected override DbParameter CreateDbParameter() => CreateParameter();

        /// <summary>Arma el NpgsqlCommand con la transacción abierta de la conexión y los parámetros (el último de cada nombre).</summary>
        private NpgsqlCommand Armar()
        {
            if (conexion == null) throw new InvalidOperationException("El comando no tiene conexión.");
            if (conexion.State != ConnectionState.Open) throw new InvalidOperationException("La conexión no está abierta.");
            var c = new NpgsqlCommand(texto, conexion.Interna);
            var t = transaccion != null && transaccion.Activa ? transaccion : conexion.TransaccionActual;
            if (t != null) c.Transaction = t.Interna;
            if (CommandTimeout >= 0) c.CommandTimeout = CommandTimeout;
            c.CommandType = CommandType;
            var vistos = new Dictionary<string, NpgsqlParameter>(StringComparer.OrdinalIgnoreCase);
            var orden = new List<string>();
            foreach (PgSqlParameter p in parametros.Todos)
            {
                var np = p.ANpgsql();
                if (!vistos.ContainsKey(np.ParameterName)) orden.Add(np.ParameterName);
                vistos[np.ParameterName] = np;
            }
            foreach (var n in orden) c.Parameters.Add(vistos[n]);
            return c;
        }

        public override int ExecuteNonQuery()
        {
            using (var c = Armar())
            {
                try { return c.ExecuteNonQuery(); }
                catch (Exception ex) { throw PgSqlException.Convertir(ex); }
            }
        }

        public override object ExecuteScalar()
        {
            using (var c = Armar())
            {
                try { return c.ExecuteScalar(); }
                catch (Exception ex) { throw PgSqlException.Convertir(ex); }
            }
        }

        public new PgSqlDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        public new PgSqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            using (var c = Armar())
            {
                try
                {
                    using (var r = c.ExecuteReader(behavior & ~(CommandBehavior.CloseConnection | CommandBehavior.SequentialAccess)))
                        return new PgSqlDataReader(r, (behavior & CommandBehavior.CloseConnection) != 0 ? conexion : null);
                }
                catch (Exception ex) { throw PgSqlException.Convertir(ex); }
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);
    }
}
