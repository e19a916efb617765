/*
 * Tracks one contact of a credit account and writes its pending change to
 * public.contactosclientes. Each contact carries an Operacion state: new ones start as Agregar,
 * the collection sets loaded ones to Ninguna, any property setter turns Ninguna into Editar, and
 * BorrarRegistro sets Inhabilitar. Salvar then runs the insert, update or delete that the state
 * calls for, inside the caller's transaction.
 */
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>Tipo de contacto (public.tipocontacto).</summary>
    public class TipoContacto
    {
        /// <summary>
        /// Defaults to 1, so a contact whose type is never set is saved with tipocontacto 1.
        /// </summary>
        public int Codigo = 1;
    }

    /// <summary>
    /// Contacto de una cuenta de credito (public.contactosclientes). Cambiar un dato de un contacto ya guardado lo marca
    /// para modificar; BorrarRegistro lo marca para borrar.
    /// </summary>
    public class ContactoCliente
    {
        private string sNombre = "", sApellido = "", sTelefono = "", sExtension = "", sCelular = "", sEmail = "", sIdentidad = "";
        /// <summary>
        /// Set by the owning collection; together with CodigoContacto it picks the row for update
        /// and delete.
        /// </summary>
        internal string CuentaCredito = "";
        internal int CodigoContacto;
        internal Tools.OperacionSql Operacion = Tools.OperacionSql.Agregar;

        public TipoContacto Tipo = new TipoContacto();

        public string Nombre { get { return sNombre; } set { sNombre = value; Cambio(); } }
        public string Apellido { get { return sApellido; } set { sApellido = value; Cambio(); } }
        public string Telefono { get { return sTelefono; } set { sTelefono = value; Cambio(); } }
        public string Extension { get { return sExtension; } set { sExtension = value; Cambio(); } }
        public string Celular { get { return sCelular; } set { sCelular = value; Cambio(); } }
        public string Email { get { return sEmail; } set { sEmail = value; Cambio(); } }
        public string NumeroIdentidad { get { return sIdentidad; } set { sIdentidad = value; Cambio(); } }

        public void BorrarRegistro() { Operacion = Tools.OperacionSql.Inhabilitar; }

        /// <summary>
        /// A contact still waiting to be inserted stays Agregar; any other state, Inhabilitar
        /// included, becomes Editar.
        /// </summary>
        public void ModificarRegistro() { if (Operacion != Tools.OperacionSql.Agregar) Operacion = Tools.OperacionSql.Editar; }

        /// <summary>
        /// Only an unchanged contact moves to Editar, so editing a new contact keeps it an insert
        /// and editing one marked for deletion keeps it a delete.
        /// </summary>
        private void Cambio() { if (Operacion == Tools.OperacionSql.Ninguna) Operacion = Tools.OperacionSql.Editar; }

        internal void Salvar(PgSqlConnection pConnection, PgSqlTransaction pTransaccion)
        {
            // Ninguna writes nothing. On insert, the code is computed in SQL as the account's
            // highest code plus one (codes 1 and 3 give 4), while CodigoContacto in memory stays
            // 0.
            string sql;
            if (Operacion == Tools.OperacionSql.Inhabilitar)
            {
                // A contact without a code was never stored, so there is no row to delete.
                if (CodigoContacto == 0) return;
                sql = "delete from public.contactosclientes where cuentacredito = :cuenta and codigocontacto = :codigo";
            }
            else if (Operacion == Tools.OperacionSql.Agregar)
                sql = @"insert into public.contactosclientes (cuentacredito, codigocontacto, nombre, apellido, telefono, extension,
                            celular, email, tipocontacto, numeroidentidad)
                        values (:cuenta, (select coalesce(max(codigocontacto), 0) + 1 from public.contactosclientes
                                          where cuentacredito = cast(:cuenta as varchar)),
                                :nombre, :apellido, :telefono, :extension, :celular, :email, :tipo, :identidad)";
            else if (Operacion == Tools.OperacionSql.Editar)
                sql = @"update public.contactosclientes set nombre = :nombre, apellido = :apellido, telefono = :telefono,
                            extension = :extension, celular = :celular, email = :email, tipocontacto = :tipo,
                            numeroidentidad = :identidad
                         where cuentacredito = :cuenta and codigocontacto = :codigo";
            else
                return;
            // The transaction is attached so this statement commits or rolls back with the rest of
            // the caller's save.
            PgSqlCommand cmd = new PgSqlCommand(sql, pConnection);
            cmd.Transaction = pTransaccion;
            cmd.Parameters.AddWithValue("cuenta", CuentaCredito); cmd.Parameters.AddWithValue("codigo", CodigoContacto);
            cmd.Parameters.AddWithValue("nombre", sNombre); cmd.Parameters.AddWithValue("apellido", sApellido);
            cmd.Parameters.AddWithValue("telefono", sTelefono); cmd.Parameters.AddWithValue("extension", sExtension);
            cmd.Parameters.AddWithValue("celular", sCelular); cmd.Parameters.AddWithValue("email", sEmail);
            cmd.Parameters.AddWithValue("tipo", Tipo.Codigo); cmd.Parameters.AddWithValue("identidad", sIdentidad);
            cmd.ExecuteNonQuery();
        }
    }
}
