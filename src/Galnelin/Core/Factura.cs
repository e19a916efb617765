/*
 * Loads one sales invoice row from public.facturas into read-only properties, joining the seller's
 * name from planilla.empleados, and prints the invoice through a report sent to the cash-desk
 * invoice printer. RecuperarRegistro must run before ImprimirFactura, because printing uses the
 * loaded number, branch and print count. After printing, the row's counter is raised and the
 * in-memory count kept in step, so later prints from the same object come out as copies. Lookup
 * errors never throw; they land in ErrorMessageSet and the method returns false.
 */
using System;
using System.Configuration;
using System.Data;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Galnelin.Core
{
    /// <summary>
    /// Factura de venta (public.facturas): se recupera por numero, da los datos de cobro, de lealtad y de la
    /// forma de pago negociada, y se imprime en la impresora de facturas de la caja.
    /// </summary>
    public class Factura
    {
        /// <summary>
        /// Contado and Normal share the value 1, so they compare equal and a stored 1 matches both
        /// names.
        /// </summary>
        public enum Tipo_Factura_ { Contado = 1, Normal = 1, Credito = 2 }

        /// <summary>Forma de pago negociada (public.facturas.forma_pago).</summary>
        public enum Forma_Pago_ { EFECTIVO = 0, CONTADO = 1, CHEQUE = 2, TARJETAC = 3, Tarjeta_Credito = 4, Extra_financiamiento = 5, CCP_EFECTIVO = 6, CCP_TARJETA = 7 }

        public class Vendedor { public string Codigo { get; set; } public string Nombre { get; set; } }
        public class TicketTeleventas { public int TicketID { get; set; } }

        private PgSqlConnection psConnection;

        public Factura(ref PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            // These defaults mean ErrorMessageSet and Vendedor_Datos are never null, even before
            // any lookup.
            ErrorMessageSet = "";
            Vendedor_Datos = new Vendedor { Codigo = "", Nombre = "" };
        }

        public string ErrorMessageSet { get; set; }
        public bool Recuperado { get; private set; }
        public string NumeroFactura { get; private set; }
        public string Sucursal { get; private set; }
        public DateTime FechaEmision { get; private set; }
        public int TipoFactura { get; private set; }
        /// <summary>
        /// Casts the stored integer, so any value other than 1 or 2, such as the 0 left by an empty
        /// column, yields an unnamed enum value.
        /// </summary>
        public Tipo_Factura_ Tipo_Factura { get { return (Tipo_Factura_)TipoFactura; } }
        public decimal SubTotal { get; private set; }
        public decimal Descuento { get; private set; }
        public decimal Total { get; private set; }
        public bool FacturaPreAnulada { get; private set; }
        public bool Es_Refactura { get; private set; }
        public string Numero_Factura_Referencia { get; private set; }
        public bool RefacturaDevolucionCompletada { get; private set; }
        public string CarnetExoneracionImpuesto { get; private set; }
        public int Cliente_Exclusivo_ID { get; private set; }
        public int Cliente_Experto_ID { get; private set; }
        public decimal Factor_Multiplicador_Puntos { get; private set; }
        public bool Es_CCP { get; private set; }
        public Forma_Pago_ Forma_Pago { get; private set; }
        public int CodigoEmisorExtraFinanciamiento { get; private set; }
        public int NumMesesExtraF { get; private set; }
        public string NumeroNotaCreditoAsociada { get; private set; }
        public int Cantidad_Impresiones_Con_Exito { get; private set; }
        public string cajaid { get; private set; }
        public string cajeroid { get; private set; }
        public string CodigoVendedor { get; private set; }
        public int TicketID { get; private set; }
        public TicketTeleventas TicketTeleventasAsociado { get; private set; }
        public Vendedor Vendedor_Datos { get; private set; }

        public bool RecuperarRegistro(string numero)
        {
            return RecuperarRegistro(numero, null);
        }

        public bool RecuperarRegistro(string numero, string sucursal)
        {
            // Cleared first so that a failed lookup reports false even after an earlier success;
            // the other properties keep their previous values.
            Recuperado = false;
            try
            {
                // The seller name falls back in steps: the employee's first and last name, then
                // the seller code when no employee matched (the concatenation is then null), then
                // an empty string. The branch filter is appended only when a branch is given.
                PgSqlCommand cmd = new PgSqlCommand(@"select f.*, coalesce(e.primernombre || ' ' || e.primerapellido, f.codigovendedor, '') as nombrevendedor
                    from public.facturas f left join planilla.empleados e on e.codigoempleado = f.codigovendedor
                    where f.numerofactura = :numero" + (sucursal == null ? "" : " and f.sucursal = :sucursal"), psConnection);
                cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = numero;
                if (sucursal != null) cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
                DataTable dt = new DataTable();
                new PgSqlDataAdapter(cmd).Fill(dt);
                if (dt.Rows.Count == 0)
                {
                    ErrorMessageSet = "No existe la factura " + numero;
                    return false;
                }
                // Only the first row is used. With no branch filter and no ORDER BY, which row
                // that is among invoices sharing a number is not fixed.
                DataRow r = dt.Rows[0];
                NumeroFactura = Texto(r, "numerofactura");
                Sucursal = Texto(r, "sucursal");
                // An empty issue date is replaced by today's date rather than by a default.
                FechaEmision = r["fechaemision"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(r["fechaemision"]);
                TipoFactura = Entero(r, "tipofactura");
                SubTotal = Decimal(r, "subtotal");
                Descuento = Decimal(r, "descuento");
                Total = Decimal(r, "total");
                FacturaPreAnulada = Logico(r, "preanulada");
                Es_Refactura = Logico(r, "es_refactura");
                Numero_Factura_Referencia = Texto(r, "numero_factura_referencia");
                RefacturaDevolucionCompletada = Logico(r, "refactura_devolucion_completada");
                CarnetExoneracionImpuesto = Texto(r, "carnet_exoneracion");
                Cliente_Exclusivo_ID = Entero(r, "cliente_exclusivo_id");
                Cliente_Experto_ID = Entero(r, "cliente_experto_id");
                Factor_Multiplicador_Puntos = Decimal(r, "factor_multiplicador_puntos");
                Es_CCP = Logico(r, "es_ccp");
                // An empty forma_pago reads as 0 and so maps to EFECTIVO; values above 7 cast to
                // unnamed members.
                Forma_Pago = (Forma_Pago_)Entero(r, "forma_pago");
                CodigoEmisorExtraFinanciamiento = Entero(r, "codigoemisorextraf");
                NumMesesExtraF = Entero(r, "nummesesextraf");
                NumeroNotaCreditoAsociada = Texto(r, "numeronotacreditoasociada");
                Cantidad_Impresiones_Con_Exito = Entero(r, "cantidad_impresiones");
                cajaid = Texto(r, "cajaid");
                cajeroid = Texto(r, "cajeroid");
                CodigoVendedor = Texto(r, "codigovendedor");
                TicketID = Entero(r, "ticketid");
                // A ticket object exists only for a positive TicketID; the 0 from an empty column
                // leaves it null.
                TicketTeleventasAsociado = TicketID > 0 ? new TicketTeleventas { TicketID = TicketID } : null;
                Vendedor_Datos = new Vendedor { Codigo = CodigoVendedor, Nombre = Texto(r, "nombrevendedor") };
                Recuperado = true;
                return true;
            }
            catch (Exception ex)
            {
                // Any error is reported through ErrorMessageSet. Fields set before the failure
                // keep their new values while Recuperado stays false.
                ErrorMessageSet = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Imprime la factura (ORIGINAL la primera vez, COPIA las siguientes) en la impresora de facturas de la caja
        /// y registra la impresion. descontarTotales no cambia nada en la impresion de caja.
        /// </summary>
        public void ImprimirFactura(string pCajaid, string pCajero, UsersLogin pUsuario, bool descontarTotales, bool esCcp)
        {
            // A count of 0 gives Original and 1 or more gives Copia. The count comes from the last
            // lookup plus the prints made by this object.
            var tipo = Cantidad_Impresiones_Con_Exito > 0 ? Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Copia
                                                          : Galnelin.Core.Utilidades.Caja.Original_Copia_Documento_Caja.Original;
            var reporte = new Galnelin.CuentasxCobrar.Reporte.rptFacturacionDinamico3plg2(Sucursal, psConnection, NumeroFactura, tipo);
            reporte.Document.Name = "Factura " + NumeroFactura;
            reporte.Run();
            // The printer is taken from the ImpresoraFacturaDefault app setting after the report
            // has run.
            reporte.Document.Printer.PrinterName = ConfigurationManager.AppSettings["ImpresoraFacturaDefault"];
            GrapeCity.ActiveReports.PrintExtension.Print(reporte.Document, false, false);

            // Matches on invoice number only, not branch, and clears pendiente_imprimir as well as
            // raising the counter.
            PgSqlCommand cmd = new PgSqlCommand(@"update public.facturas set cantidad_impresiones = coalesce(cantidad_impresiones,0) + 1,
                    pendiente_imprimir = false where numerofactura = :numero", psConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = NumeroFactura;
            cmd.ExecuteNonQuery();
            // Keeps the in-memory count equal to the table's, so a second call on this object
            // prints a copy.
            Cantidad_Impresiones_Con_Exito++;
        }

        /// <summary>
        /// These readers return a default when the column is absent from the f.* result or holds
        /// null: an empty string, 0, 0m or false.
        /// </summary>
        static string Texto(DataRow r, string c) { return r.Table.Columns.Contains(c) && r[c] != DBNull.Value ? Convert.ToString(r[c]) : ""; }
        static int Entero(DataRow r, string c) { return r.Table.Columns.Contains(c) && r[c] != DBNull.Value ? Convert.ToInt32(r[c]) : 0; }
        static decimal Decimal(DataRow r, string c) { return r.Table.Columns.Contains(c) && r[c] != DBNull.Value ? Convert.ToDecimal(r[c]) : 0m; }
        static bool Logico(DataRow r, string c) { return r.Table.Columns.Contains(c) && r[c] != DBNull.Value && Convert.ToBoolean(r[c]); }
    }
}
