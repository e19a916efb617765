/*
 * Holds the contacts of one credit account for editing and saving. RecuperarContactos fills both a
 * DataTable for display and a parallel list of ContactoCliente objects marked unchanged.
 * NewContacto and RemoveContacto change only the list; each first takes a backup, which Rollback
 * restores and Commit discards. SalvarBaseDatos then asks each listed contact to write its own
 * pending change within the caller's transaction.
 */
using System.Collections;
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Libreta de contactos de una cuenta de credito. La posicion N de la coleccion corresponde a la fila N de la tabla
    /// que devuelve GetTable (la que muestra el grid).
    /// </summary>
    public class ContactoClienteCollection
    {
        private PgSqlConnection pscConnection;
        /// <summary>
        /// Kept in the same order as the rows that RecuperarContactos loads into dtContactos.
        /// </summary>
        private ArrayList alContactos = new ArrayList();
        /// <summary>
        /// Null means no pending edit; it is set by the first NewContacto or RemoveContacto after a
        /// load, Commit or Rollback.
        /// </summary>
        private ArrayList alRespaldo;
        private DataTable dtContactos;

        public ContactoClienteCollection(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
            dtContactos = new DataTable("contactos");
            // Columns are created up front so the table keeps its shape even when no account is
            // loaded; codigocontacto is the only int among these.
            foreach (string columna in new[] { "cuentacredito", "codigocontacto", "nombre", "apellido", "telefono", "extension", "celular", "email" })
                dtContactos.Columns.Add(columna, columna == "codigocontacto" ? typeof(int) : typeof(string));
            dtContactos.Columns.Add("tipocontacto", typeof(int));
            dtContactos.Columns.Add("borrar", typeof(bool));
            dtContactos.Columns.Add("numeroidentidad", typeof(string));
        }

        public object this[int pIndice] { get { return alContactos[pIndice]; } }

        public DataTable GetTable() { return dtContactos; }

        public void NewContacto() { Respaldar(); alContactos.Add(new ContactoCliente()); }

        public void RemoveContacto(int pIndice)
        {
            Respaldar();
            // An out-of-range index is ignored, but the backup has already been taken.
            if (pIndice >= 0 && pIndice < alContactos.Count) alContactos.RemoveAt(pIndice);
        }

        public void AsignarCuentaCredito(string pCuentaCredito)
        {
            foreach (ContactoCliente contacto in alContactos) contacto.CuentaCredito = pCuentaCredito;
        }

        /// <summary>Carga los contactos de la cuenta ("" deja la libreta vacia).</summary>
        public void RecuperarContactos(string pCuentaCredito)
        {
            // All three resets happen before the empty check, so an empty or null account leaves
            // an empty book with nothing to roll back.
            alContactos.Clear();
            dtContactos.Rows.Clear();
            alRespaldo = null;
            if (string.IsNullOrEmpty(pCuentaCredito)) return;
            PgSqlCommand cmd = new PgSqlCommand(
                @"select cuentacredito, codigocontacto, nombre, apellido, telefono, extension, celular, email, tipocontacto,
                         false, numeroidentidad
                    from public.contactosclientes where cuentacredito = :cuenta order by codigocontacto", pscConnection);
            // Trimmed, so an account code with trailing spaces finds the same rows.
            cmd.Parameters.Add("cuenta", PgSqlType.VarChar).Value = pCuentaCredito.Trim();
            new PgSqlDataAdapter(cmd).Fill(dtContactos);
            foreach (DataRow fila in dtContactos.Rows)
            {
                // These setters run while the new contact is still Agregar, so they leave its
                // state alone; Ninguna is assigned last so that a loaded contact starts out
                // unchanged.
                ContactoCliente contacto = new ContactoCliente
                {
                    Nombre = fila["nombre"].ToString(), Apellido = fila["apellido"].ToString(),
                    Telefono = fila["telefono"].ToString(), Extension = fila["extension"].ToString(),
                    Celular = fila["celular"].ToString(), Email = fila["email"].ToString(),
                    NumeroIdentidad = fila["numeroidentidad"].ToString()
                };
                // tipocontacto and codigocontacto must not be null here, because unboxing DBNull
                // to int throws.
                contacto.Tipo.Codigo = (int)fila["tipocontacto"];
                contacto.CuentaCredito = fila["cuentacredito"].ToString();
                contacto.CodigoContacto = (int)fila["codigocontacto"];
                contacto.Operacion = Tools.OperacionSql.Ninguna;
                alContactos.Add(contacto);
            }
        }

        internal void SalvarBaseDatos(PgSqlTransaction pTransaccion)
        {
            // Each contact picks its own statement from its state; contacts taken out with
            // RemoveContacto are not visited.
            foreach (ContactoCliente contacto in alContactos) contacto.Salvar(pscConnection, pTransaccion);
        }

        public void Commit() { alRespaldo = null; }

        public void Rollback()
        {
            if (alRespaldo != null) alContactos = alRespaldo;
            alRespaldo = null;
        }

        private void Respaldar()
        {
            // ArrayList.Clone copies only references, so Rollback restores which contacts are
            // listed but not edits made to their fields.
            if (alRespaldo == null) alRespaldo = (ArrayList)alContactos.Clone();
        }
    }
}
