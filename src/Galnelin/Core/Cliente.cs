/*
 * Holds one customer in public fields and keeps a change as a pending operation until the caller's
 * transaction decides. RecuperarRegistro loads a row and clears any pending operation.
 * AgregarRegistro, ModificarRegistro or InhabilitarRegistro snapshot the fields and mark an
 * insert, update or deactivation, and SalvarBaseDatos issues that statement on the given
 * transaction. Saving does not clear the mark, so Commit or Rollback must follow to settle the
 * in-memory state.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Cliente (public.clientes). Unidad de trabajo: AgregarRegistro / ModificarRegistro / InhabilitarRegistro marcan
    /// la operacion, SalvarBaseDatos la escribe dentro de la transaccion del llamador, y Commit / Rollback confirman o
    /// deshacen el estado en memoria.
    /// </summary>
    public class Cliente
    {
        private PgSqlConnection pscConnection;
        private Tools.OperacionSql opOperacion = Tools.OperacionSql.Ninguna;
        /// <summary>
        /// Snapshot of the public fields, taken before the first change since the last Commit or
        /// Rollback; it is null when no change is pending.
        /// </summary>
        private Cliente cRespaldo;

        public string CodigoCliente = "", PrimerNombre = "", SegundoNombre = "", PrimerApellido = "", SegundoApellido = "";
        public string Direccion = "", Telefono1 = "", Telefono2 = "", Telefono3 = "", Fax = "", Celular = "";
        public string CorreoElectronico = "", Rtn = "";
        public int Genero = 1;
        public DateTime FechaIngreso = DateTime.Today;

        public Cliente(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
        }

        public bool RecuperarRegistro(string pCodigo)
        {
            PgSqlCommand cmd = new PgSqlCommand(
                @"select codigocliente, primernombre, segundonombre, primerapellido, segundoapellido, direccion, genero,
                         telefono1, telefono2, telefono3, fax, celular, correoelectronico, rtn, fechaingreso
                    from public.clientes where codigocliente = :codigo", pscConnection);
            // A null code is treated as empty, and the code is trimmed before matching.
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = (pCodigo ?? "").Trim();
            using (PgSqlDataReader dr = cmd.ExecuteReader())
            {
                // On no match the fields are left as they were, and the pending operation is kept.
                if (!dr.Read()) return false;
                CodigoCliente = dr.GetString(0); PrimerNombre = dr.GetString(1); SegundoNombre = dr.GetString(2);
                PrimerApellido = dr.GetString(3); SegundoApellido = dr.GetString(4); Direccion = dr.GetString(5);
                Genero = dr.GetInt32(6); Telefono1 = dr.GetString(7); Telefono2 = dr.GetString(8); Telefono3 = dr.GetString(9);
                Fax = dr.GetString(10); Celular = dr.GetString(11); CorreoElectronico = dr.GetString(12); Rtn = dr.GetString(13);
                FechaIngreso = dr.GetDateTime(14);
            }
            opOperacion = Tools.OperacionSql.Ninguna;
            return true;
        }

        public void AgregarRegistro(string pCodigo, string pPrimerNombre, string pSegundoNombre, string pPrimerApellido,
            string pSegundoApellido, string pDireccion, int pGenero, string pTelefono1, string pTelefono2, string pTelefono3,
            string pFax, string pCelular, string pCorreo, string pRtn, DateTime pFechaIngreso, string pObservacion)
        {
            // The snapshot is taken before the fields are overwritten, so Rollback can restore
            // what the object held before the insert was marked.
            Respaldar();
            CodigoCliente = pCodigo; PrimerNombre = pPrimerNombre; SegundoNombre = pSegundoNombre;
            PrimerApellido = pPrimerApellido; SegundoApellido = pSegundoApellido; Direccion = pDireccion; Genero = pGenero;
            Telefono1 = pTelefono1; Telefono2 = pTelefono2; Telefono3 = pTelefono3; Fax = pFax; Celular = pCelular;
            CorreoElectronico = pCorreo; Rtn = pRtn; FechaIngreso = pFechaIngreso;
            opOperacion = Tools.OperacionSql.Agregar;
        }

        /// <summary>
        /// The snapshot holds the field values at this call, so the fields should be edited after
        /// it for Rollback to restore the loaded values.
        /// </summary>
        public void ModificarRegistro() { Respaldar(); opOperacion = Tools.OperacionSql.Editar; }

        /// <summary>
        /// Deactivation is a soft delete: SalvarBaseDatos only sets activo to false.
        /// </summary>
        public void InhabilitarRegistro() { Respaldar(); opOperacion = Tools.OperacionSql.Inhabilitar; }

        /// <summary>Escribe la operacion pendiente dentro de la transaccion; false si no afecto ningun registro.</summary>
        public bool SalvarBaseDatos(PgSqlTransaction pTransaccion)
        {
            string sql;
            // For example, after ModificarRegistro the update statement is chosen. With no
            // operation marked, the method returns false without touching the database.
            switch (opOperacion)
            {
                case Tools.OperacionSql.Agregar:
                    sql = @"insert into public.clientes (codigocliente, primernombre, segundonombre, primerapellido, segundoapellido,
                                direccion, genero, telefono1, telefono2, telefono3, fax, celular, correoelectronico, rtn, fechaingreso, activo)
                            values (:codigo, :pnombre, :snombre, :papellido, :sapellido, :direccion, :genero, :tel1, :tel2, :tel3,
                                :fax, :celular, :correo, :rtn, :fecha, true)";
                    break;
                case Tools.OperacionSql.Editar:
                    sql = @"update public.clientes set primernombre = :pnombre, segundonombre = :snombre, primerapellido = :papellido,
                                segundoapellido = :sapellido, direccion = :direccion, genero = :genero, telefono1 = :tel1,
                                telefono2 = :tel2, telefono3 = :tel3, fax = :fax, celular = :celular, correoelectronico = :correo,
                                rtn = :rtn, fechaingreso = :fecha
                             where codigocliente = :codigo";
                    break;
                case Tools.OperacionSql.Inhabilitar:
                    sql = "update public.clientes set activo = false where codigocliente = :codigo";
                    break;
                default:
                    return false;
            }
            PgSqlCommand cmd = new PgSqlCommand(sql, pscConnection);
            cmd.Transaction = pTransaccion;
            cmd.Parameters.AddWithValue("codigo", CodigoCliente);
            // The deactivate statement has only the code placeholder, so the other parameters are
            // bound only for insert and update.
            if (opOperacion != Tools.OperacionSql.Inhabilitar)
            {
                cmd.Parameters.AddWithValue("pnombre", PrimerNombre); cmd.Parameters.AddWithValue("snombre", SegundoNombre);
                cmd.Parameters.AddWithValue("papellido", PrimerApellido); cmd.Parameters.AddWithValue("sapellido", SegundoApellido);
                cmd.Parameters.AddWithValue("direccion", Direccion); cmd.Parameters.AddWithValue("genero", Genero);
                cmd.Parameters.AddWithValue("tel1", Telefono1); cmd.Parameters.AddWithValue("tel2", Telefono2);
                cmd.Parameters.AddWithValue("tel3", Telefono3); cmd.Parameters.AddWithValue("fax", Fax);
                cmd.Parameters.AddWithValue("celular", Celular); cmd.Parameters.AddWithValue("correo", CorreoElectronico);
                cmd.Parameters.AddWithValue("rtn", Rtn); cmd.Parameters.AddWithValue("fecha", FechaIngreso);
            }
            // Zero affected rows gives false, for example an update for a code that does not
            // exist.
            return cmd.ExecuteNonQuery() > 0;
        }

        /// <summary>
        /// Call this after the database transaction commits. It clears the pending operation and
        /// the snapshot, so the next change takes a fresh snapshot.
        /// </summary>
        public void Commit() { opOperacion = Tools.OperacionSql.Ninguna; cRespaldo = null; }

        public void Rollback()
        {
            if (cRespaldo != null)
            {
                PgSqlConnection conexion = pscConnection;
                Cliente respaldo = cRespaldo;
                // GetFields without binding flags returns the public fields, so only the customer
                // data is copied back from the snapshot. The private state is reset by the Commit
                // call that follows.
                foreach (var campo in typeof(Cliente).GetFields()) campo.SetValue(this, campo.GetValue(respaldo));
                pscConnection = conexion;
            }
            Commit();
        }

        private void Respaldar()
        {
            // Only the first change since the last Commit or Rollback is snapshotted, so several
            // marked operations roll back to the state before the first one. MemberwiseClone is
            // shallow, which covers these fields because they are strings, numbers and a date.
            if (cRespaldo == null) cRespaldo = (Cliente)MemberwiseClone();
        }
    }
}
