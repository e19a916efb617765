/*
 * Loads and saves the header of a reimbursement in contabilidad.reembolso_cheque. Every lookup
 * goes through Recuperar, which runs one shared column list with a different where clause and
 * fills all properties. The esNuevo flag decides between insert and update on save;
 * AgregarNuevoRegistro sets it, and every successful read or save clears it. After a save, both
 * keys are refreshed from the row the statement returns.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.CuentasxCobrar.Base
{
    /// <summary>
    /// Encabezado de un reembolso (tabla contabilidad.reembolso_cheque). ReembolsoID es la llave del
    /// lado del cheque (la que usan el detalle, las deducciones y el auxiliar de compras);
    /// ReembolsoID_Para_Modulo_Reembolso es el numero con que el modulo de reembolsos lo muestra e
    /// imprime. Trabaja dentro de la transaccion que el llamador tenga abierta.
    /// </summary>
    public class Reembolso
    {
        private PgSqlConnection psConnection;
        /// <summary>
        /// True only between AgregarNuevoRegistro and the next successful read or save.
        /// </summary>
        private bool esNuevo;

        public int ReembolsoID { get; set; }
        public int ReembolsoID_Para_Modulo_Reembolso { get; set; }
        /// <summary>
        /// Always given the same value as ReembolsoID within this class.
        /// </summary>
        public int ReembolsoID_Primary_Key { get; set; }
        public int NumeroPartida { get; set; }
        public decimal Monto { get; set; }
        public string Beneficiario { get; set; }
        public string Sucursal { get; set; }
        public string CodigoCajero { get; set; }
        public string Concepto { get; set; }
        public DateTime Fecha { get; set; }
        public bool Nulo { get; set; }
        public bool Auditado { get; set; }

        public Reembolso(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        /// <summary>
        /// Nulls are replaced in SQL so the typed getters in Recuperar never meet them, except
        /// fecha, which is checked in code; a row without a module number shows its reembolsoid
        /// instead. The trailing space keeps the where clause that Recuperar appends separate.
        /// </summary>
        private const string Campos = @"select reembolsoid, coalesce(id_reembolso_modulo, reembolsoid), coalesce(numeropartida, 0),
                                               coalesce(monto, 0), coalesce(beneficiario, ''), coalesce(sucursal, ''),
                                               coalesce(codigocajero, ''), coalesce(concepto, ''), fecha,
                                               coalesce(nulo, false), coalesce(auditado, false)
                                        from contabilidad.reembolso_cheque ";

        /// <summary>
        /// pCondicion must use :id, the only parameter bound.
        /// </summary>
        private bool Recuperar(string pCondicion, int pValor)
        {
            PgSqlCommand cmd = new PgSqlCommand(Campos + pCondicion, psConnection);
            cmd.Parameters.Add("id", PgSqlType.Int).Value = pValor;
            PgSqlDataReader dr = cmd.ExecuteReader();
            try
            {
                // No match leaves the properties and esNuevo unchanged.
                if (!dr.Read())
                    return false;
                ReembolsoID = ReembolsoID_Primary_Key = dr.GetInt32(0);
                ReembolsoID_Para_Modulo_Reembolso = dr.GetInt32(1);
                NumeroPartida = dr.GetInt32(2);
                Monto = dr.GetDecimal(3);
                Beneficiario = dr.GetString(4);
                Sucursal = dr.GetString(5);
                CodigoCajero = dr.GetString(6);
                Concepto = dr.GetString(7);
                Fecha = dr.IsDBNull(8) ? DateTime.MinValue : dr.GetDateTime(8);
                Nulo = dr.GetBoolean(9);
                Auditado = dr.GetBoolean(10);
                // A row that was read counts as existing, so the next save updates it.
                esNuevo = false;
                return true;
            }
            finally
            {
                dr.Close();
            }
        }

        /// <summary>Por la llave del lado del cheque (reembolsoid).</summary>
        public bool RecuperarRegistroReembolsoCheque(int pReembolsoID)
        {
            return Recuperar("where reembolsoid = :id", pReembolsoID);
        }

        /// <summary>Por el numero del modulo de reembolsos.</summary>
        public bool RecuperarRegistroSegunSistemaReembolso(int pReembolsoModuloID)
        {
            return Recuperar("where id_reembolso_modulo = :id", pReembolsoModuloID);
        }

        /// <summary>Solo para saber si existe y obtener su llave primaria y su estado.</summary>
        public bool RecuperarRegistroSimple(int pReembolsoID)
        {
            return Recuperar("where reembolsoid = :id", pReembolsoID);
        }

        /// <summary>
        /// El comprobante de retencion ligado a un documento de proveedor en el detalle de los
        /// reembolsos por cheque; 0 si no hay.
        /// </summary>
        public int RecuperarRegistroNumeroComprobanteISR_from_ReembolsoCheque(string pCodigoProveedor, string pCorrelativo)
        {
            // Only positive receipt ids count; if several detail lines match, the highest id is
            // returned, and no match gives 0.
            PgSqlCommand cmd = new PgSqlCommand(@"select coalesce(max(comprobanteid), 0)
                                                  from contabilidad.reembolso_detalle_cheque
                                                  where codigoproveedor = :codigoproveedor and numerodocumento = :numerodocumento
                                                    and comprobanteid > 0", psConnection);
            cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = (object)pCodigoProveedor ?? DBNull.Value;
            cmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = (object)pCorrelativo ?? DBNull.Value;
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Only keys and flags are reset; the other properties keep their values, so the caller
        /// must set or clear them before saving.
        /// </summary>
        public void AgregarNuevoRegistro()
        {
            esNuevo = true;
            ReembolsoID = ReembolsoID_Primary_Key = ReembolsoID_Para_Modulo_Reembolso = 0;
            Nulo = Auditado = false;
        }

        /// <summary>
        /// Switches to update mode for the row named by ReembolsoID.
        /// </summary>
        public void ModificarRegistro()
        {
            esNuevo = false;
        }

        /// <summary>Inserta (tras AgregarNuevoRegistro) o actualiza el registro.</summary>
        public bool SalvarBaseDatos()
        {
            PgSqlCommand cmd;
            if (esNuevo)
            {
                // The module number is drawn from the contabilidad.reembolso_modulo_seq sequence
                // at insert time.
                cmd = new PgSqlCommand(@"insert into contabilidad.reembolso_cheque
                            (fecha, monto, beneficiario, sucursal, codigocajero, concepto, numeropartida, nulo, auditado, id_reembolso_modulo)
                     values (:fecha, :monto, :beneficiario, :sucursal, :codigocajero, :concepto, :numeropartida, :nulo, :auditado,
                             nextval('contabilidad.reembolso_modulo_seq'))
                     returning reembolsoid, id_reembolso_modulo", psConnection);
            }
            else
            {
                // Returns the same fallback as the read, so the module number is reembolsoid when
                // the column is null.
                cmd = new PgSqlCommand(@"update contabilidad.reembolso_cheque
                        set fecha = :fecha, monto = :monto, beneficiario = :beneficiario, sucursal = :sucursal,
                            codigocajero = :codigocajero, concepto = :concepto, numeropartida = :numeropartida,
                            nulo = :nulo, auditado = :auditado
                      where reembolsoid = :reembolsoid
                      returning reembolsoid, coalesce(id_reembolso_modulo, reembolsoid)", psConnection);
                cmd.Parameters.Add("reembolsoid", PgSqlType.Int).Value = ReembolsoID;
            }
            // DateTime.MinValue is stored as a null date.
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = Fecha == DateTime.MinValue ? (object)DBNull.Value : Fecha;
            cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = Monto;
            cmd.Parameters.Add("beneficiario", PgSqlType.VarChar).Value = (object)Beneficiario ?? DBNull.Value;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = (object)Sucursal ?? DBNull.Value;
            cmd.Parameters.Add("codigocajero", PgSqlType.VarChar).Value = (object)CodigoCajero ?? DBNull.Value;
            cmd.Parameters.Add("concepto", PgSqlType.VarChar).Value = (object)Concepto ?? DBNull.Value;
            cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
            cmd.Parameters.Add("nulo", PgSqlType.Boolean).Value = Nulo;
            cmd.Parameters.Add("auditado", PgSqlType.Boolean).Value = Auditado;

            PgSqlDataReader dr = cmd.ExecuteReader();
            try
            {
                // An update whose reembolsoid matches no row returns nothing and ends here,
                // throwing an exception that names the id.
                if (!dr.Read())
                    throw new Exception("No se pudo guardar el reembolso " + ReembolsoID);
                ReembolsoID = ReembolsoID_Primary_Key = dr.GetInt32(0);
                ReembolsoID_Para_Modulo_Reembolso = dr.GetInt32(1);
            }
            finally
            {
                dr.Close();
            }
            // Cleared only after the row was read back, so a repeated call updates the new row
            // instead of inserting again.
            esNuevo = false;
            // Failures surface as exceptions, so true is the only value returned.
            return true;
        }
    }
}
