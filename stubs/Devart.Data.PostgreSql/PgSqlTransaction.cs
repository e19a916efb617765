// Stand-in for Devart dotConnect for PostgreSQL (PgSqlTransaction), handing the work on to an NpgsqlTransaction.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlTransaction : DbTransaction
    {
        private readonly PgSqlConnection conexion;
        internal NpgsqlTransaction Interna { get; private set; }

        internal PgSqlTransaction(PgSqlConnection conexion, NpgsqlTransaction interna)
        {
            this.conexion = conexion;
            Interna = interna;
        }

        internal bool Activa => Interna != null && Interna.Connection != null;

        public new PgSqlConnection Connection => conexion;
        protected override DbConnection DbConnection => conexion;
        public override IsolationLevel IsolationLevel => Interna != null ? Interna.IsolationLevel : IsolationLevel.Unspecified;

        public override void Commit()
        {
            if (Interna == null) throw new InvalidOperationException("La transacción ya terminó.");
            try { Interna.Commit(); }
            catch (Exception ex) { throw PgSqlException.Convertir(ex); }
            finally { Terminar(); }
        }

        public override void Rollback()
        {
            if (Interna == null) return; // ya terminó (p. ej. falló el Commit): nada que deshacer
            try { Interna.Rollback(); }
            catch (Exception ex) { throw PgSqlException.Convertir(ex); }
            finally { Terminar(); }
        }

        private void Terminar()
        {
            Interna?.Dispose();
            Interna = null;
            conexion.TransaccionTerminada(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Interna != null)
            {
                try { if (Activa) Interna.Rollback(); } catch { }
                Terminar();
            }
            base.Dispose(disposing);
        }
    }
}
