/*
 * Maps one row of contabilidad.auxiliar_compra to properties, and reads, inserts or deletes such
 * rows over the connection it is given. A new object starts with today's dates and default type,
 * rate and currency. RecuperarRegistro overwrites every property from a stored row, and
 * GuardarDatos inserts the current properties as a new row and keeps the generated key. Delete
 * removes rows by reembolso, partida or key; the class has no update, so changing a stored record
 * means deleting it and inserting again.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.AuxiliarCompra
{
    /// <summary>
    /// Registro del libro auxiliar de compras (tabla contabilidad.auxiliar_compra): un documento de
    /// compra de un proveedor ligado a un reembolso o nota de debito y a su partida contable. Trabaja
    /// dentro de la transaccion que el llamador tenga abierta.
    /// </summary>
    public class AuxiliarCompra
    {
        /// <summary>
        /// Every command uses this connection, but the class never opens or closes it, so it must
        /// already be open before any method runs.
        /// </summary>
        private PgSqlConnection psConnection;

        /// <summary>
        /// Zero until RecuperarRegistro or GuardarDatos sets it from the database.
        /// </summary>
        public int id_auxiliar_compra { get; set; }
        public string CodigoProveedor { get; set; }
        public string correlativo { get; set; }
        public string proveedor { get; set; }
        public string tipo_documento { get; set; }
        public DateTime fecha { get; set; }
        public decimal subtotal_exento { get; set; }
        public decimal subtotal_15 { get; set; }
        public decimal isv_15 { get; set; }
        public decimal subtotal_18 { get; set; }
        public decimal isv_18 { get; set; }
        public string NumeroOrdenCompra { get; set; }
        public string oce { get; set; }
        public string numero_liquidacion { get; set; }
        public string dua { get; set; }
        public DateTime fecha_vencimiento_resolucion { get; set; }
        public DateTime fecha_resolucion { get; set; }
        public int DiasCredito { get; set; }
        /// <summary>1 Contado, 2 Credito.</summary>
        public int TipoCompra { get; set; }
        public string cai { get; set; }
        public decimal TasaCambio { get; set; }
        public int MonedaId { get; set; }
        public int NumeroComprobanteISR_id { get; set; }
        public int ReembolsoID { get; set; }
        public int NumeroPartida { get; set; }

        public AuxiliarCompra(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            // All three dates start as today, so a record saved without setting them stores
            // today's date.
            fecha = fecha_resolucion = fecha_vencimiento_resolucion = DateTime.Today;
            // TipoCompra starts at 1 (contado), and rate and currency also start at 1;
            // RecuperarRegistro can later set them to 0 from null columns.
            TipoCompra = 1;
            TasaCambio = 1;
            MonedaId = 1;
        }

        /// <summary>
        /// Returns false and leaves every property unchanged when no row has that key; otherwise it
        /// fills all properties and returns true.
        /// </summary>
        public bool RecuperarRegistro(int pId)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select id_auxiliar_compra, codigoproveedor, correlativo, proveedor, tipo_documento, fecha,
                                                         subtotal_exento, subtotal_15, isv_15, subtotal_18, isv_18, numero_orden_compra,
                                                         oce, numero_liquidacion, dua, fecha_vencimiento_resolucion, fecha_resolucion,
                                                         dias_credito, tipo_compra, cai, tasa_cambio, moneda_id, comprobanteisr_id,
                                                         reembolsoid, numeropartida
                                                  from contabilidad.auxiliar_compra where id_auxiliar_compra = :id", psConnection);
            cmd.Parameters.Add("id", PgSqlType.Int).Value = pId;
            // Values are read by position, so the order of the select list must match the indexes
            // used below.
            PgSqlDataReader dr = cmd.ExecuteReader();
            try
            {
                if (!dr.Read())
                    return false;
                id_auxiliar_compra = dr.GetInt32(0);
                // Unlike the other text columns, a null supplier code stays null rather than
                // becoming an empty string, so GuardarDatos writes it back as NULL.
                CodigoProveedor = dr.IsDBNull(1) ? null : dr.GetString(1);
                correlativo = Texto(dr, 2);
                proveedor = Texto(dr, 3);
                tipo_documento = Texto(dr, 4);
                fecha = Fecha(dr, 5);
                subtotal_exento = Numero(dr, 6);
                subtotal_15 = Numero(dr, 7);
                isv_15 = Numero(dr, 8);
                subtotal_18 = Numero(dr, 9);
                isv_18 = Numero(dr, 10);
                NumeroOrdenCompra = Texto(dr, 11);
                oce = Texto(dr, 12);
                numero_liquidacion = Texto(dr, 13);
                dua = Texto(dr, 14);
                fecha_vencimiento_resolucion = Fecha(dr, 15);
                fecha_resolucion = Fecha(dr, 16);
                // Null numeric columns read as 0, so TipoCompra, TasaCambio and MonedaId can come
                // back as 0 even though the constructor sets them to 1.
                DiasCredito = dr.IsDBNull(17) ? 0 : dr.GetInt32(17);
                TipoCompra = dr.IsDBNull(18) ? 0 : dr.GetInt32(18);
                cai = Texto(dr, 19);
                TasaCambio = Numero(dr, 20);
                MonedaId = dr.IsDBNull(21) ? 0 : dr.GetInt32(21);
                NumeroComprobanteISR_id = dr.IsDBNull(22) ? 0 : dr.GetInt32(22);
                ReembolsoID = dr.IsDBNull(23) ? 0 : dr.GetInt32(23);
                NumeroPartida = dr.IsDBNull(24) ? 0 : dr.GetInt32(24);
                return true;
            }
            finally
            {
                // Runs on every path, including the early false return and a read exception, so
                // the reader is always closed.
                dr.Close();
            }
        }

        /// <summary>
        /// Null-to-default helpers: a null becomes an empty string, 0, or today's date.
        /// </summary>
        private static string Texto(PgSqlDataReader dr, int i) { return dr.IsDBNull(i) ? "" : dr.GetString(i); }
        private static decimal Numero(PgSqlDataReader dr, int i) { return dr.IsDBNull(i) ? 0M : dr.GetDecimal(i); }
        private static DateTime Fecha(PgSqlDataReader dr, int i) { return dr.IsDBNull(i) ? DateTime.Today : dr.GetDateTime(i); }

        /// <summary>Inserta el registro y devuelve su nuevo numero (los llamadores borran antes los anteriores).</summary>
        public int GuardarDatos()
        {
            // Always inserts and never updates; a second call on the same object adds another row
            // and replaces id_auxiliar_compra with the new key.
            PgSqlCommand cmd = new PgSqlCommand(@"insert into contabilidad.auxiliar_compra
                      (codigoproveedor, correlativo, proveedor, tipo_documento, fecha, subtotal_exento, subtotal_15, isv_15,
                       subtotal_18, isv_18, numero_orden_compra, oce, numero_liquidacion, dua, fecha_vencimiento_resolucion,
                       fecha_resolucion, dias_credito, tipo_compra, cai, tasa_cambio, moneda_id, comprobanteisr_id, reembolsoid, numeropartida)
                values (:codigoproveedor, :correlativo, :proveedor, :tipo_documento, :fecha, :subtotal_exento, :subtotal_15, :isv_15,
                        :subtotal_18, :isv_18, :numero_orden_compra, :oce, :numero_liquidacion, :dua, :fecha_vencimiento_resolucion,
                        :fecha_resolucion, :dias_credito, :tipo_compra, :cai, :tasa_cambio, :moneda_id, :comprobanteisr_id, :reembolsoid, :numeropartida)
                returning id_auxiliar_compra", psConnection);
            // Null strings are stored as NULL, while zero amounts and IDs are written as 0, not
            // NULL.
            cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = (object)CodigoProveedor ?? DBNull.Value;
            cmd.Parameters.Add("correlativo", PgSqlType.VarChar).Value = (object)correlativo ?? DBNull.Value;
            cmd.Parameters.Add("proveedor", PgSqlType.VarChar).Value = (object)proveedor ?? DBNull.Value;
            cmd.Parameters.Add("tipo_documento", PgSqlType.VarChar).Value = (object)tipo_documento ?? DBNull.Value;
            // Dates are sent as Date, so any time part of fecha is not stored.
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = fecha;
            cmd.Parameters.Add("subtotal_exento", PgSqlType.Numeric).Value = subtotal_exento;
            cmd.Parameters.Add("subtotal_15", PgSqlType.Numeric).Value = subtotal_15;
            cmd.Parameters.Add("isv_15", PgSqlType.Numeric).Value = isv_15;
            cmd.Parameters.Add("subtotal_18", PgSqlType.Numeric).Value = subtotal_18;
            cmd.Parameters.Add("isv_18", PgSqlType.Numeric).Value = isv_18;
            cmd.Parameters.Add("numero_orden_compra", PgSqlType.VarChar).Value = (object)NumeroOrdenCompra ?? DBNull.Value;
            cmd.Parameters.Add("oce", PgSqlType.VarChar).Value = (object)oce ?? DBNull.Value;
            cmd.Parameters.Add("numero_liquidacion", PgSqlType.VarChar).Value = (object)numero_liquidacion ?? DBNull.Value;
            cmd.Parameters.Add("dua", PgSqlType.VarChar).Value = (object)dua ?? DBNull.Value;
            cmd.Parameters.Add("fecha_vencimiento_resolucion", PgSqlType.Date).Value = fecha_vencimiento_resolucion;
            cmd.Parameters.Add("fecha_resolucion", PgSqlType.Date).Value = fecha_resolucion;
            cmd.Parameters.Add("dias_credito", PgSqlType.Int).Value = DiasCredito;
            cmd.Parameters.Add("tipo_compra", PgSqlType.Int).Value = TipoCompra;
            cmd.Parameters.Add("cai", PgSqlType.VarChar).Value = (object)cai ?? DBNull.Value;
            cmd.Parameters.Add("tasa_cambio", PgSqlType.Numeric).Value = TasaCambio;
            cmd.Parameters.Add("moneda_id", PgSqlType.Int).Value = MonedaId;
            cmd.Parameters.Add("comprobanteisr_id", PgSqlType.Int).Value = NumeroComprobanteISR_id;
            cmd.Parameters.Add("reembolsoid", PgSqlType.Int).Value = ReembolsoID;
            cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
            // Because of the returning clause, ExecuteScalar yields the generated key, which is
            // kept on the object and returned.
            id_auxiliar_compra = Convert.ToInt32(cmd.ExecuteScalar());
            return id_auxiliar_compra;
        }

        /// <summary>
        /// Borra (con sus lineas de minipartida) los registros del reembolso, de la partida o con el
        /// numero dado; un argumento 0 no filtra.
        /// </summary>
        public void Delete(int pReembolsoID, int pNumeroPartida, int pIdAuxiliarCompra)
        {
            // Each filter applies only when its argument is above zero, and the three are joined
            // by OR. Delete(15, 200, 0) removes the rows of reembolso 15 and of partida 200, while
            // Delete(0, 0, 0) removes nothing.
            PgSqlCommand cmd = new PgSqlCommand(@"delete from contabilidad.auxiliar_compra
                                                  where (:reembolsoid > 0 and reembolsoid = :reembolsoid)
                                                     or (:numeropartida > 0 and numeropartida = :numeropartida)
                                                     or (:id > 0 and id_auxiliar_compra = :id)", psConnection);
            cmd.Parameters.Add("reembolsoid", PgSqlType.Int).Value = pReembolsoID;
            cmd.Parameters.Add("numeropartida", PgSqlType.Int).Value = pNumeroPartida;
            cmd.Parameters.Add("id", PgSqlType.Int).Value = pIdAuxiliarCompra;
            cmd.ExecuteNonQuery();
        }
    }
}
