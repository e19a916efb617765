/*
 * Reads, inserts and updates withholding-tax receipts in public.comprobante_isr and answers
 * related lookups on branches and rates. RecuperarRegistro loads a row into the properties,
 * mapping nulls to 0, false, empty text or DateTime.MinValue. Insert and update send the
 * properties back through AgregarParametros, where DateTime.MinValue turns back into null, so a
 * missing date round-trips as null. When CuentaISR is empty, the database fills the account from
 * the rate table using Porcentaje. All commands use the connection passed to the constructor.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.CuentasxCobrar.Base
{
    /// <summary>
    /// Comprobante de retencion del ISR a un proveedor (tabla public.comprobante_isr), con sus datos
    /// fiscales (CAI, numero y rango autorizado). Trabaja sobre la conexion del llamador y dentro de
    /// la transaccion que este tenga abierta.
    /// </summary>
    public class ComprobanteISR
    {
        private PgSqlConnection psConnection;

        public int ComprobanteID { get; set; }
        public bool Nulo { get; set; }
        public decimal Monto { get; set; }
        public decimal MontoBaseRetencion { get; set; }
        public decimal Porcentaje { get; set; }
        public string CodigoProveedor { get; set; }
        public string NumeroDocumento { get; set; }
        public string TipoDocumento { get; set; }
        public string Observaciones { get; set; }
        public string Sucursal { get; set; }
        public string CuentaISR { get; set; }
        /// <summary>
        /// DateTime.MinValue means no date in this and the other DateTime properties, both when
        /// read and when written.
        /// </summary>
        public DateTime FechaHoraEmision { get; set; }
        public string DEI_CAI_Referencia { get; set; }
        public DateTime DEI_FechaEmisionFacturaReferencia { get; set; }
        public string DEI_CAI_Comprobante { get; set; }
        public string DEI_Numero_Documento { get; set; }
        public DateTime DEI_FechaLimiteAutorizacion_Comprobante { get; set; }
        public string DEI_RangoInicio_Comprobante { get; set; }
        public string DEI_RangoFin_Comprobante { get; set; }

        public ComprobanteISR(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public bool RecuperarRegistro(int pComprobanteID)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select comprobanteid, nulo, monto, montobaseretencion, porcentaje,
                                                         codigoproveedor, numerodocumento, tipodocumento, observaciones,
                                                         sucursal, cuentaisr, fechahoraemision, dei_cai_referencia,
                                                         dei_fechaemision_factura_referencia, dei_cai_comprobante,
                                                         dei_numero_documento, dei_fecha_limite_autorizacion,
                                                         dei_rango_inicio, dei_rango_fin
                                                  from public.comprobante_isr
                                                  where comprobanteid = :comprobanteid", psConnection);
            cmd.Parameters.Add("comprobanteid", PgSqlType.Int).Value = pComprobanteID;
            // The reader is closed in finally so the connection is free for the next command, even
            // when no row is found or a getter throws.
            PgSqlDataReader dr = cmd.ExecuteReader();
            try
            {
                // With no row, the properties keep whatever they held before.
                if (!dr.Read())
                    return false;
                ComprobanteID = dr.GetInt32(0);
                // A null flag reads as false.
                Nulo = !dr.IsDBNull(1) && dr.GetBoolean(1);
                Monto = dr.IsDBNull(2) ? 0M : dr.GetDecimal(2);
                MontoBaseRetencion = dr.IsDBNull(3) ? 0M : dr.GetDecimal(3);
                Porcentaje = dr.IsDBNull(4) ? 0M : dr.GetDecimal(4);
                CodigoProveedor = Texto(dr, 5);
                NumeroDocumento = Texto(dr, 6);
                TipoDocumento = Texto(dr, 7);
                Observaciones = Texto(dr, 8);
                Sucursal = Texto(dr, 9);
                CuentaISR = Texto(dr, 10);
                FechaHoraEmision = dr.IsDBNull(11) ? DateTime.MinValue : dr.GetDateTime(11);
                DEI_CAI_Referencia = Texto(dr, 12);
                DEI_FechaEmisionFacturaReferencia = dr.IsDBNull(13) ? DateTime.MinValue : dr.GetDateTime(13);
                DEI_CAI_Comprobante = Texto(dr, 14);
                DEI_Numero_Documento = Texto(dr, 15);
                DEI_FechaLimiteAutorizacion_Comprobante = dr.IsDBNull(16) ? DateTime.MinValue : dr.GetDateTime(16);
                DEI_RangoInicio_Comprobante = Texto(dr, 17);
                DEI_RangoFin_Comprobante = Texto(dr, 18);
                return true;
            }
            finally
            {
                dr.Close();
            }
        }

        /// <summary>
        /// GetValue with ToString lets non-text columns be read as text; null becomes an empty
        /// string.
        /// </summary>
        private static string Texto(PgSqlDataReader dr, int i)
        {
            return dr.IsDBNull(i) ? "" : dr.GetValue(i).ToString();
        }

        /// <summary>
        /// Inserta el comprobante y devuelve su numero. La cuenta del ISR sale de la tasa
        /// (public.porcentajes_isr) cuando no se indico.
        /// </summary>
        public int GuardarNuevoComprobanteISR()
        {
            // nulo is always inserted as false, whatever Nulo holds. An empty or null CuentaISR
            // arrives as '', and nullif turns it into null, so coalesce takes the account of the
            // rate row whose porcentaje equals Porcentaje; an empty account with Porcentaje 12.5
            // stores the account listed for 12.5, or null if no rate matches.
            PgSqlCommand cmd = new PgSqlCommand(@"insert into public.comprobante_isr
                      (codigoproveedor, sucursal, monto, montobaseretencion, porcentaje, numerodocumento, tipodocumento,
                       observaciones, fechahoraemision, nulo, cuentaisr, dei_cai_referencia, dei_fechaemision_factura_referencia,
                       dei_cai_comprobante, dei_numero_documento, dei_fecha_limite_autorizacion, dei_rango_inicio, dei_rango_fin)
                values (:codigoproveedor, :sucursal, :monto, :montobaseretencion, :porcentaje, :numerodocumento, :tipodocumento,
                        :observaciones, :fechahoraemision, false,
                        coalesce(nullif(:cuentaisr, ''), (select p.cuentaisr from public.porcentajes_isr p where p.porcentaje = :porcentaje)),
                        :cai_ref, :fecha_ref, :cai, :numero, :fecha_limite, :rango_inicio, :rango_fin)
                returning comprobanteid", psConnection);
            AgregarParametros(cmd);
            // The id generated by the database is kept in ComprobanteID, so a later
            // ModificarComprobanteISR updates the same row.
            ComprobanteID = Convert.ToInt32(cmd.ExecuteScalar());
            return ComprobanteID;
        }

        /// <summary>
        /// Updates the row named by ComprobanteID, so that id must come from RecuperarRegistro or
        /// GuardarNuevoComprobanteISR; unlike the insert, this writes Nulo, and it resolves the
        /// account the same way.
        /// </summary>
        public void ModificarComprobanteISR()
        {
            PgSqlCommand cmd = new PgSqlCommand(@"update public.comprobante_isr
                   set codigoproveedor = :codigoproveedor, sucursal = :sucursal, monto = :monto,
                       montobaseretencion = :montobaseretencion, porcentaje = :porcentaje,
                       numerodocumento = :numerodocumento, tipodocumento = :tipodocumento,
                       observaciones = :observaciones, fechahoraemision = :fechahoraemision, nulo = :nulo,
                       cuentaisr = coalesce(nullif(:cuentaisr, ''), (select p.cuentaisr from public.porcentajes_isr p where p.porcentaje = :porcentaje)),
                       dei_cai_referencia = :cai_ref, dei_fechaemision_factura_referencia = :fecha_ref,
                       dei_cai_comprobante = :cai, dei_numero_documento = :numero,
                       dei_fecha_limite_autorizacion = :fecha_limite, dei_rango_inicio = :rango_inicio, dei_rango_fin = :rango_fin
                 where comprobanteid = :comprobanteid", psConnection);
            AgregarParametros(cmd);
            // nulo and comprobanteid are added only here because the insert SQL does not contain
            // them.
            cmd.Parameters.Add("nulo", PgSqlType.Boolean).Value = Nulo;
            cmd.Parameters.Add("comprobanteid", PgSqlType.Int).Value = ComprobanteID;
            cmd.ExecuteNonQuery();
        }

        private void AgregarParametros(PgSqlCommand cmd)
        {
            // Null strings are sent as SQL null, so the column stays null rather than empty.
            cmd.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = (object)CodigoProveedor ?? DBNull.Value;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = (object)Sucursal ?? DBNull.Value;
            cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = Monto;
            cmd.Parameters.Add("montobaseretencion", PgSqlType.Numeric).Value = MontoBaseRetencion;
            cmd.Parameters.Add("porcentaje", PgSqlType.Numeric).Value = Porcentaje;
            cmd.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = (object)NumeroDocumento ?? DBNull.Value;
            cmd.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = (object)TipoDocumento ?? DBNull.Value;
            cmd.Parameters.Add("observaciones", PgSqlType.VarChar).Value = (object)Observaciones ?? DBNull.Value;
            cmd.Parameters.Add("fechahoraemision", PgSqlType.TimeStamp).Value = Fecha(FechaHoraEmision);
            // Unlike the other text fields, a null account is sent as '' so that the nullif in
            // both statements treats null and empty alike.
            cmd.Parameters.Add("cuentaisr", PgSqlType.VarChar).Value = CuentaISR ?? "";
            cmd.Parameters.Add("cai_ref", PgSqlType.VarChar).Value = (object)DEI_CAI_Referencia ?? DBNull.Value;
            cmd.Parameters.Add("fecha_ref", PgSqlType.Date).Value = Fecha(DEI_FechaEmisionFacturaReferencia);
            cmd.Parameters.Add("cai", PgSqlType.VarChar).Value = (object)DEI_CAI_Comprobante ?? DBNull.Value;
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = (object)DEI_Numero_Documento ?? DBNull.Value;
            cmd.Parameters.Add("fecha_limite", PgSqlType.Date).Value = Fecha(DEI_FechaLimiteAutorizacion_Comprobante);
            cmd.Parameters.Add("rango_inicio", PgSqlType.VarChar).Value = (object)DEI_RangoInicio_Comprobante ?? DBNull.Value;
            cmd.Parameters.Add("rango_fin", PgSqlType.VarChar).Value = (object)DEI_RangoFin_Comprobante ?? DBNull.Value;
        }

        /// <summary>
        /// The reverse of the MinValue default used when reading, so an unset date is stored as
        /// null.
        /// </summary>
        private static object Fecha(DateTime f)
        {
            return f == DateTime.MinValue ? (object)DBNull.Value : f;
        }

        /// <summary>Si la sucursal esta habilitada para emitir comprobantes de retencion.</summary>
        public bool SucursalPuedePostearComprobantesRetencion(string pSucursal)
        {
            // The outer coalesce gives false both when the branch has no row and when its flag is
            // null.
            PgSqlCommand cmd = new PgSqlCommand("select coalesce((select puede_postear from public.sucursales_comprobantes_isr where sucursal = :sucursal), false)", psConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            return Convert.ToBoolean(cmd.ExecuteScalar());
        }

        /// <summary>La sucursal a cuyo nombre se emiten los comprobantes (la marcada por omision).</summary>
        public string SucursalDefaultPosteoComprobantes()
        {
            // If several branches are marked as default, the alphabetically first one wins; with
            // none, the result is an empty string.
            PgSqlCommand cmd = new PgSqlCommand("select sucursal from public.sucursales_comprobantes_isr where sucursal_default order by sucursal limit 1", psConnection);
            object o = cmd.ExecuteScalar();
            return (o == null || o == DBNull.Value) ? "" : o.ToString();
        }

        /// <summary>El texto de observaciones que corresponde a una tasa de retencion.</summary>
        public string ObtenerTextoObservaciones(decimal pPorcentaje)
        {
            PgSqlCommand cmd = new PgSqlCommand("select observaciones from public.porcentajes_isr where porcentaje = :porcentaje", psConnection);
            cmd.Parameters.Add("porcentaje", PgSqlType.Numeric).Value = pPorcentaje;
            // A missing rate row and a null text both give an empty string.
            object o = cmd.ExecuteScalar();
            return (o == null || o == DBNull.Value) ? "" : o.ToString();
        }
    }
}
