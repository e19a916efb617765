/*
 * Keeps one pool per exact connection string and hands out open PostgreSQL connections, reusing
 * ones given back through Close before opening new ones. A caller gets its pool from InstanceOf,
 * takes a connection with Open and hands it back with Close; idle connections stay open in the
 * stack.
 */
using System.Collections.Generic;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Grupo de conexiones por cadena de conexion: entrega conexiones abiertas (reutiliza las devueltas)
    /// y recibe de vuelta las que ya no se usan.
    /// </summary>
    public class ConnectionPool
    {
        /// <summary>
        /// Shared by all pools and guarded by a lock on itself; two strings that differ only in
        /// spacing or case get separate pools.
        /// </summary>
        private static readonly Dictionary<string, ConnectionPool> dPools = new Dictionary<string, ConnectionPool>();

        private readonly string sConnectionString;
        private readonly Stack<PgSqlConnection> sLibres = new Stack<PgSqlConnection>();

        private ConnectionPool(string pConnectionString)
        {
            sConnectionString = pConnectionString;
        }

        public static ConnectionPool InstanceOf(string pConnectionString)
        {
            lock (dPools)
            {
                ConnectionPool cpPool;
                if (!dPools.TryGetValue(pConnectionString, out cpPool))
                {
                    cpPool = new ConnectionPool(pConnectionString);
                    dPools.Add(pConnectionString, cpPool);
                }
                return cpPool;
            }
        }

        public PgSqlConnection Open()
        {
            lock (sLibres)
            {
                // Idle connections that are no longer open are popped and dropped; the most
                // recently returned open one is reused first.
                while (sLibres.Count > 0)
                {
                    PgSqlConnection pscLibre = sLibres.Pop();
                    if (pscLibre.State == ConnectionState.Open) return pscLibre;
                }
            }
            // The new connection is opened outside the lock, so a slow connect does not hold up
            // other callers.
            PgSqlConnection pscConnection = new PgSqlConnection(sConnectionString);
            pscConnection.Open();
            return pscConnection;
        }

        public void Close(PgSqlConnection pConnection)
        {
            if (pConnection == null) return;
            if (pConnection.State != ConnectionState.Open) return;
            lock (sLibres)
            {
                // The Contains check stops a connection returned twice from being handed to two
                // callers at once.
                if (!sLibres.Contains(pConnection)) sLibres.Push(pConnection);
            }
        }
    }
}
