/*
 * Holds one credit account with its contact list and follows the same pending-operation cycle as
 * the customer class. The caller marks a change with AgregarRegistro, ModificarRegistro or
 * InhabilitarRegistro, writes it with SalvarBaseDatos on the caller's transaction, and then calls
 * Commit or Rollback on the in-memory state. Saving writes the account row first and only then the
 * contacts, on the same transaction. OperacionSql lets callers see what is pending.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Cuenta de credito de un cliente (public.clientescredito) con sus contactos. Unidad de trabajo como Cliente:
    /// la operacion marcada se escribe en SalvarBaseDatos dentro de la transaccion del llamador, contactos incluidos.
    /// </summary>
    public class ClienteCredito
    {
        private PgSqlConnection pscConnection;
        private Tools.OperacionSql opOperacion = Tools.OperacionSql.Ninguna;
        private ClienteCredito ccRespaldo;

        public string CuentaCredito = "", CodigoCliente = "", Nombre = "", Direccion = "", Telefono1 = "", Telefono2 = "";
        public string Telefono3 = "", Fax = "", ApartadoPostal = "", Rtn = "", CodigoVendedor = "";
        public int CodigoCiudad, DiasPlazo, Dias_Tiempo_Gracia_Saldo_Vencido;
        public decimal LimiteCredito, InteresCobrar;
        public DateTime FechaIngreso = DateTime.Today;
        public bool Es_Incobrable;
        /// <summary>
        /// Starts as an empty collection created by the constructor. RecuperarRegistro replaces it
        /// with the stored contacts, and AgregarRegistro replaces it with the caller's collection.
        /// </summary>
        public ContactoClienteCollection Contactos;

        public ClienteCredito(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
            Contactos = new ContactoClienteCollection(pConnection);
        }

        public Tools.OperacionSql OperacionSql { get { return opOperacion; } }

        public bool RecuperarRegistro(string pCuentaCredito)
        {
            PgSqlCommand cmd = new PgSqlCommand(
                @"select cuentacredito, codigocliente, nombre, direccion, codigociudad, telefono1, telefono2, telefono3, fax,
                         apartadopostal, rtn, fechaingreso, limitecredito, interescobrar, codigovendedor, es_incobrable,
                         diasplazo, dias_tiempo_gracia_saldo_vencido
                    from public.clientescredito where cuentacredito = :cuenta", pscConnection);
            // A null account number is treated as empty, and the value is trimmed.
            cmd.Parameters.Add("cuenta", PgSqlType.VarChar).Value = (pCuentaCredito ?? "").Trim();
            using (PgSqlDataReader dr = cmd.ExecuteReader())
            {
                // On no match nothing changes, including the contacts and the pending operation.
                if (!dr.Read()) return false;
                CuentaCredito = dr.GetString(0); CodigoCliente = dr.GetString(1); Nombre = dr.GetString(2);
                Direccion = dr.GetString(3); CodigoCiudad = dr.GetInt32(4); Telefono1 = dr.GetString(5);
                Telefono2 = dr.GetString(6); Telefono3 = dr.GetString(7); Fax = dr.GetString(8); ApartadoPostal = dr.GetString(9);
                Rtn = dr.GetString(10); FechaIngreso = dr.GetDateTime(11); LimiteCredito = dr.GetDecimal(12);
                InteresCobrar = dr.GetDecimal(13); CodigoVendedor = dr.GetString(14); Es_Incobrable = dr.GetBoolean(15);
                DiasPlazo = dr.GetInt32(16); Dias_Tiempo_Gracia_Saldo_Vencido = dr.GetInt32(17);
            }
            // A fresh collection is loaded instead of reusing the current one, so contacts of a
            // previously loaded account do not carry over.
            Contactos = new ContactoClienteCollection(pscConnection);
            Contactos.RecuperarContactos(CuentaCredito);
            // Nothing is pending after a load, so SalvarBaseDatos returns false until an operation
            // is marked.
            opOperacion = Tools.OperacionSql.Ninguna;
            return true;
        }

        public void AgregarRegistro(string pCuenta, string pCodigoCliente, string pNombre, string pDireccion, int pCodigoCiudad,
            string pTelefono1, string pTelefono2, string pTelefono3, string pFax, string pApartadoPostal, string pRtn,
            DateTime pFechaIngreso, decimal pLimite, decimal pInteres, ContactoClienteCollection pContactos,
            string pCodigoVendedor, bool pEsIncobrable, int pDiasPlazo)
        {
            // The snapshot is taken first, so Rollback restores the previous fields, including the
            // previous contacts reference.
            Respaldar();
            CuentaCredito = pCuenta; CodigoCliente = pCodigoCliente; Nombre = pNombre; Direccion = pDireccion;
            CodigoCiudad = pCodigoCiudad; Telefono1 = pTelefono1; Telefono2 = pTelefono2; Telefono3 = pTelefono3;
            Fax = pFax; ApartadoPostal = pApartadoPostal; Rtn = pRtn; FechaIngreso = pFechaIngreso; LimiteCredito = pLimite;
            // The collection is stored by reference, not copied, so later changes the caller makes
            // to pContactos are what gets saved.
            InteresCobrar = pInteres; Contactos = pContactos; CodigoVendedor = pCodigoVendedor; Es_Incobrable = pEsIncobrable;
            DiasPlazo = pDiasPlazo;
            opOperacion = Tools.OperacionSql.Agregar;
        }

        /// <summary>
        /// The snapshot holds the values at this call, so the fields should be edited after it for
        /// Rollback to return to the loaded state.
        /// </summary>
        public void ModificarRegistro() { Respaldar(); opOperacion = Tools.OperacionSql.Editar; }

        public void InhabilitarRegistro() { Respaldar(); opOperacion = Tools.OperacionSql.Inhabilitar; }

        /// <summary>Escribe la cuenta y sus contactos dentro de la transaccion; false si la cuenta no se escribio.</summary>
        public bool SalvarBaseDatos(PgSqlTransaction pTransaccion)
        {
            string sql;
            switch (opOperacion)
            {
                case Tools.OperacionSql.Agregar:
                    sql = @"insert into public.clientescredito (cuentacredito, codigocliente, nombre, direccion, codigociudad,
                                telefono1, telefono2, telefono3, fax, apartadopostal, rtn, fechaingreso, limitecredito, interescobrar,
                                codigovendedor, es_incobrable, diasplazo, dias_tiempo_gracia_saldo_vencido, activo)
                            values (:cuenta, :cliente, :nombre, :direccion, :ciudad, :tel1, :tel2, :tel3, :fax, :apartado, :rtn,
                                :fecha, :limite, :interes, :vendedor, :incobrable, :dias, :gracia, true)";
                    break;
                case Tools.OperacionSql.Editar:
                    // The update leaves codigocliente as it is even though the cliente parameter
                    // is bound, so the account's customer is only set on insert.
                    sql = @"update public.clientescredito set nombre = :nombre, direccion = :direccion, codigociudad = :ciudad,
                                telefono1 = :tel1, telefono2 = :tel2, telefono3 = :tel3, fax = :fax, apartadopostal = :apartado,
                                rtn = :rtn, fechaingreso = :fecha, limitecredito = :limite, interescobrar = :interes,
                                codigovendedor = :vendedor, es_incobrable = :incobrable, diasplazo = :dias,
                                dias_tiempo_gracia_saldo_vencido = :gracia
                             where cuentacredito = :cuenta";
                    break;
                case Tools.OperacionSql.Inhabilitar:
                    sql = "update public.clientescredito set activo = false where cuentacredito = :cuenta";
                    break;
                default:
                    return false;
            }
            PgSqlCommand cmd = new PgSqlCommand(sql, pscConnection);
            cmd.Transaction = pTransaccion;
            cmd.Parameters.AddWithValue("cuenta", CuentaCredito);
            if (opOperacion != Tools.OperacionSql.Inhabilitar)
            {
                cmd.Parameters.AddWithValue("cliente", CodigoCliente); cmd.Parameters.AddWithValue("nombre", Nombre);
                cmd.Parameters.AddWithValue("direccion", Direccion); cmd.Parameters.AddWithValue("ciudad", CodigoCiudad);
                cmd.Parameters.AddWithValue("tel1", Telefono1); cmd.Parameters.AddWithValue("tel2", Telefono2);
                cmd.Parameters.AddWithValue("tel3", Telefono3); cmd.Parameters.AddWithValue("fax", Fax);
                cmd.Parameters.AddWithValue("apartado", ApartadoPostal); cmd.Parameters.AddWithValue("rtn", Rtn);
                cmd.Parameters.AddWithValue("fecha", FechaIngreso); cmd.Parameters.AddWithValue("limite", LimiteCredito);
                // A null seller code is stored as an empty string.
                cmd.Parameters.AddWithValue("interes", InteresCobrar); cmd.Parameters.AddWithValue("vendedor", CodigoVendedor ?? "");
                cmd.Parameters.AddWithValue("incobrable", Es_Incobrable); cmd.Parameters.AddWithValue("dias", DiasPlazo);
                cmd.Parameters.AddWithValue("gracia", Dias_Tiempo_Gracia_Saldo_Vencido);
            }
            // If no account row was written, for example an update for an unknown account, the
            // contacts are not saved and false is returned.
            if (cmd.ExecuteNonQuery() == 0) return false;
            // Deactivation touches only the account row; contacts are written only for insert and
            // update.
            if (Contactos != null && opOperacion != Tools.OperacionSql.Inhabilitar)
            {
                // The account number is handed to the collection before its save, which runs on
                // the same transaction, so both writes commit or roll back together.
                Contactos.AsignarCuentaCredito(CuentaCredito);
                Contactos.SalvarBaseDatos(pTransaccion);
            }
            return true;
        }

        /// <summary>
        /// Call this after the database commit. It clears the pending operation and drops the
        /// snapshot.
        /// </summary>
        public void Commit() { opOperacion = Tools.OperacionSql.Ninguna; ccRespaldo = null; }

        public void Rollback()
        {
            if (ccRespaldo != null)
            {
                PgSqlConnection conexion = pscConnection;
                ClienteCredito respaldo = ccRespaldo;
                // Copies every public field from the snapshot, so the data and the Contactos
                // reference return to their values before the change. The collection object itself
                // is shared with the snapshot, so changes made inside it are not undone.
                foreach (var campo in typeof(ClienteCredito).GetFields()) campo.SetValue(this, campo.GetValue(respaldo));
                pscConnection = conexion;
            }
            // Commit then clears the pending operation, so a rolled-back change is not written by
            // a later save.
            Commit();
        }

        private void Respaldar()
        {
            // Only the first change since the last Commit or Rollback creates a snapshot. Later
            // calls keep that snapshot, so a rollback reaches the original state.
            if (ccRespaldo == null) ccRespaldo = (ClienteCredito)MemberwiseClone();
        }
    }
}
