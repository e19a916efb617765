// Stand-in for Devart dotConnect for PostgreSQL (PgSqlConnection), handing the work on to an NpgsqlConnection.
// Devart connection-string keys are translated to Npgsql's; the connection keeps its open transaction so that
// every command run on it joins that transaction, as dotConnect does.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// Wraps an NpgsqlConnection that is built fresh on each Open from a translated copy of the
    /// stored connection string, and is disposed and dropped on Close or on a failed Open, so State
    /// reads Closed whenever no inner connection exists. Password, UserId, DataSource and
    /// ConnectionTimeout read the stored string itself, and the two setters rewrite it; Database is
    /// read from the server only while open. One transaction is held at a time and is forgotten
    /// once it is no longer active or reports itself ended, and the connection-level Commit and
    /// Rollback act on it or do nothing when there is none.
    /// </summary>
    public class PgSqlConnection : DbConnection
    {
        private string cadena = "";
        private NpgsqlConnection interna;
        private PgSqlTransaction transaccion;

        public PgSqlConnection() { }

        public PgSqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal NpgsqlConnection Interna => interna;

        internal PgSqlTransaction TransaccionActual
        {
            get
            {
                if (transaccion != null && !transaccion.Activa) transaccion = null;
                return transaccion;
            }
        }

        public override string ConnectionString
        {
            get => cadena;
            set
            {
                if (State != ConnectionState.Closed)
                    throw new InvalidOperationException("No se puede cambiar la cadena de una conexión abierta.");
                cadena = value ?? "";
            }
        }

        public string Password
        {
            get => Valor("password", "pwd");
            set => Poner("Password", value, "password", "pwd");
        }

        public string UserId
        {
            get => Valor("user id", "userid", "user", "uid", "username", "user name");
            set => Poner("User Id", value, "user id", "userid", "user", "uid", "username", "user name");
        }

        public override string Database => interna != null && interna.State == ConnectionState.Open ? interna.Database : Valor("database", "initial catalog");
        public override string DataSource => Valor("host", "server", "data source");
        public override string ServerVersion => interna?.ServerVersion;
        public override int ConnectionTimeout
        {
            get
            {
                int t;
                return int.TryParse(Valor("connection timeout", "connect timeout", "timeout"), out t) ? t : 15;
            }
        }

        public override ConnectionState State => interna == null ? ConnectionState.Closed : interna.State == ConnectionState.Closed ? ConnectionState.Closed : ConnectionState.Open;

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("La conexión ya está abierta.");
            interna?.Dispose();
            interna = new NpgsqlConnection(CadenaNpgsql(cadena));
            try { interna.Open(); }
            catch (Exception ex)
            {
                interna.Dispose();
                interna = null;
                throw PgSqlException.Convertir(ex);
            }
        }

        public override void Close()
        {
            transaccion = null;
            if (interna != null)
            {
                interna.Close();
                interna.Dispose();
                interna = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            if (interna == null) throw new InvalidOperationException("La conexión no está abierta.");
            interna.ChangeDatabase(databaseName);
        }

        public new PgSqlTransaction BeginTransaction() => BeginTransaction(IsolationLevel.Unspecified);

        public new PgSqlTransaction BeginTransaction(IsolationLevel il) => (PgSqlTransaction)BeginDbTransaction(il);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (State != ConnectionState.Open) throw new InvalidOperationException("La conexión no está abierta.");
            if (TransaccionActual != null) throw new InvalidOperationException("Ya hay una transacción abierta en esta conexión.");
            try
            {
                var t = isolationLevel == IsolationLevel.Unspecified ? interna.BeginTransaction() : interna.BeginTransaction(isolationLevel);
                transaccion = new PgSqlTransaction(this, t);
                return transaccion;
            }
            catch (Exception ex) { throw PgSqlException.Convertir(ex); }
        }

        /// <summary>Deshace la transacción abierta en la conexión (si la hay).</summary>
        public void Rollback()
        {
            TransaccionActual?.Rollback();
        }

        /// <summary>Confirma la transacción abierta en la conexión (si la hay).</summary>
        public void Commit()
        {
            TransaccionActual?.Commit();
        }

        internal void TransaccionTerminada(PgSqlTransaction t)
        {
            if (transaccion == t) transaccion = null;
        }

        public new PgSqlCommand CreateCommand() => new PgSqlCommand("", this);

        protected override DbCommand CreateDbCommand() => CreateCommand();

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        private string Valor(params string[] claves)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = cadena };
            foreach (var c in claves)
                if (b.TryGetValue(c, out object v) && v != null) return v.ToString();
            return "";
        }

        private void Poner(string clave, string valor, params string[] claves)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = cadena };
            foreach (var c in claves) b.Remove(c);
            b[clave] = valor ?? "";
            cadena = b.ConnectionString;
        }

        /// <summary>Traduce una cadena de conexión de dotConnect a la de Npgsql; las claves sin equivalente se omiten.</summary>
        internal static string CadenaNpgsql(string devart)
        {
            var origen = new DbConnectionStringBuilder { ConnectionString = devart ?? "" };
            var destino = new NpgsqlConnectionStringBuilder();
            foreach (string clave in origen.Keys)
            {
                string v = Convert.ToString(origen[clave]);
                switch (clave.Trim().ToLowerInvariant())
                {
                    case "host": case "server": case "data source": destino.Host = v; break;
                    case "port": destino.Port = int.Parse(v); break;
                    case "database": case "initial catalog": destino.Database = v; break;
                    case "user id": case "userid": case "user": case "uid": case "username": case "user name": destino.Username = v; break;
                    case "password": case "pwd": destino.Password = v; break;
                    case "pooling": destino.Pooling = ABool(v); break;
                    case "min pool size": destino.MinPoolSize = int.Parse(v); break;
                    case "max pool size": destino.MaxPoolSize = int.Parse(v); break;
                    case "connection timeout": case "connect timeout": case "timeout": destino.Timeout = Math.Min(1024, int.Parse(v)); break;
                    case "default command timeout": case "command timeout": destino.CommandTimeout = int.Parse(v); break;
                    case "schema": case "search path": destino.SearchPath = v; break;
                    case "application name": destino.ApplicationName = v; break;
                    case "persist security info": destino.PersistSecurityInfo = ABool(v); break;
                    // Unicode, Charset, Protocol, ...: Npgsql always talks UTF-8 over protocol 3.
                }
            }
            destino.PersistSecurityInfo = true;
            return destino.ConnectionString;
        }

        private static bool ABool(string v)
        {
            v = (v ?? "").Trim().ToLowerInvariant();
            return v == "true" || v == "yes" || v == "1";
        }
    }
}
