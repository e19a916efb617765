/*
 * Records a cashier payment in PostgreSQL through stored functions, and handles several events of
 * the payment form. GuardarEncabezado inserts the payment header and returns an integer
 * transaction number. GuardarDetallePago and GuardarDocumentosPagados take that number as their
 * first argument, so the header has to be saved before either of them. GuardarDetallePago walks
 * the cash, card and cheque tables plus the payment grid and writes a detail row for each entry.
 * GuardarDocumentosPagados links the paid invoice, or the selected grid rows, to the transaction.
 * All commands run on the shared psConnection and read the form's sSucursal, caja_id, cajero_id
 * and FechaPosteo fields, while the remaining handlers keep the grid, totals and focus in step
 * with the user's input.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using Galnelin.Core;
using Galnelin.Core.Utilidades;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using GalnelinEmitters;
using CustomerServiceModule;
using Miscelaneos;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Configuration;
using System.Linq;
using GalnelinCustomerService;
using SistemaLealtad;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmSeleccioneFormaPago : System.Windows.Forms.Form
    {
        /// <summary>
        /// Queues one loyalty voucher by appending a four-element object array to the caller's
        /// list. The order is client transaction id, document type, document number, then points in
        /// transit. Anything reading the list gets the values back by position, so this order must
        /// stay as it is.
        /// </summary>
        private void AgregarAColaImpresionVoucherCliente(ArrayList ListaVoucherPuntosAImprimir, int pCliente_ID_TransaccionPuntos, frmIngresoCaja.TiposDocumentos pTipoDocumento, string pNumeroDocumento, int pPuntosEnTransito)
        {
            object[] DatosVoucher = {pCliente_ID_TransaccionPuntos,
                                         pTipoDocumento,
                                         pNumeroDocumento,
                                         pPuntosEnTransito};
            ListaVoucherPuntosAImprimir.Add(DatosVoucher);
        }

        private string ObtenerNumeroDocumento(string pNumeroDocumento, frmIngresoCaja.TiposDocumentos tiposDocumentos)
        {
            // Maps the document type to the integer code the stored function expects. Factura and
            // FacturaMayoreo both give 1, CambioDevolucion gives 2, and any other type keeps the
            // initial 0. For example, a FacturaMayoreo is sent as 1, exactly like a plain Factura.
            int iTipDoc = 0;
            switch (tiposDocumentos)
            {
                case frmIngresoCaja.TiposDocumentos.Factura:
                iTipDoc = 1;
                    break;
                case frmIngresoCaja.TiposDocumentos.FacturaMayoreo:
                iTipDoc = 1;
                    break;
                case frmIngresoCaja.TiposDocumentos.CambioDevolucion:
                iTipDoc = 2;
                    break;
                default:
                    break;
            }

            // The lookup is keyed by the document number passed in, the form's sSucursal field and
            // the type code computed above.
            PgSqlCommand cmdDevuelveNumeroDocumento = new PgSqlCommand("select * from lealtad.sp_devuelve_conteo_transaccion_mis_puntos ( :numerodocumento, :sucursal, :tipodocumento ) ", psConnection);
            cmdDevuelveNumeroDocumento.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = pNumeroDocumento;
            cmdDevuelveNumeroDocumento.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            cmdDevuelveNumeroDocumento.Parameters.Add("tipodocumento", PgSqlType.Integer).Value = iTipDoc;
            // ExecuteScalar yields the first column of the first result row, which is returned as
            // text rather than as a number.
            return cmdDevuelveNumeroDocumento.ExecuteScalar().ToString();
        }

        /// <summary>
        /// Returns, as text, the invoice that the stored function reports as the reference of a
        /// change or return document. Unlike ObtenerNumeroDocumento, it uses the branch passed in
        /// by the caller instead of the sSucursal field.
        /// </summary>
        private string ObtenerNumeroFacturaReferenciaCambioDevolucion(string pNumeroCambioDevolucion, string pSucursal)
        {
            PgSqlCommand cmdDevuelveNumeroDocumento = new PgSqlCommand("select * from lealtad.sp_devuelve_factura_referencia ( :numerodocumentocd,  :sucursal )", psConnection);
            cmdDevuelveNumeroDocumento.Parameters.Add("numerodocumentocd", PgSqlType.VarChar).Value = pNumeroCambioDevolucion;
            cmdDevuelveNumeroDocumento.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            return cmdDevuelveNumeroDocumento.ExecuteScalar().ToString();
        }

        private void GuardarDocumentosPagados(int transaccion, string sTipodocumento)
        {
            // In multiple-payment mode each selected grid row becomes its own link row, so a
            // selection of three invoices writes three rows and an empty selection writes none.
            // Otherwise exactly one row is written, for the invoice number typed in the form.
            if (bPagoMultiple)
            {
                foreach (UltraGridRow row in slFilasSeleccionadas.Rows)
                {
                    PgSqlCommand cmdPagoDetalleDocumentos = new PgSqlCommand
                        ("select * from public.sp_insert_pagodetalledocumentos (:numerotransaccion, :numerodocumento, :sucursal, :tipodocumento, :fechaposteo)", psConnection);
                    cmdPagoDetalleDocumentos.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = transaccion;
                    // The document number is taken from the row's numerofactura cell as-is,
                    // whatever type that cell holds.
                    cmdPagoDetalleDocumentos.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = row.Cells["numerofactura"].Value;
                    cmdPagoDetalleDocumentos.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                    // The grid holds a numeric type code, which TipoDocumento turns into the text
                    // code stored with the document. A code outside 1 to 6 is sent as an empty
                    // string.
                    cmdPagoDetalleDocumentos.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = TipoDocumento(Convert.ToInt32(row.Cells["tipo"].Value));
                    cmdPagoDetalleDocumentos.Parameters.Add("fechaposteo", PgSqlType.Date).Value = FechaPosteo;
                    cmdPagoDetalleDocumentos.ExecuteNonQuery();
                }
            }
            else
            {
                PgSqlCommand cmdPagoDetalleDocumentos = new PgSqlCommand
                    ("select * from public.sp_insert_pagodetalledocumentos (:numerotransaccion, :numerodocumento, :sucursal, :tipodocumento, :fechaposteo)", psConnection);
                cmdPagoDetalleDocumentos.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = transaccion;
                // Trimming keeps spaces typed around the invoice number out of the stored document
                // number.
                cmdPagoDetalleDocumentos.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = txtNumeroFactura.Text.Trim();//es factura siempre
                cmdPagoDetalleDocumentos.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                // In single mode the document type comes from the caller rather than from a grid
                // cell.
                cmdPagoDetalleDocumentos.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = sTipodocumento;
                cmdPagoDetalleDocumentos.Parameters.Add("fechaposteo", PgSqlType.Date).Value = FechaPosteo;
                cmdPagoDetalleDocumentos.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Translates a grid type code into the short text code stored with paid documents. Codes 1
        /// and 2 both give FACT, 3 gives REC, 4 C/D, 5 N/C and 6 N/D, and anything else gives an
        /// empty string. For example, code 2 is stored as FACT and cannot afterwards be told apart
        /// from code 1.
        /// </summary>
        private object TipoDocumento(int iTipoDocumento)
        {
            switch (iTipoDocumento)
            {
                case 1:
                    return "FACT";
                case 2:
                    return "FACT";
                case 3:
                    return "REC";
                case 4:
                    return "C/D";
                case 5:
                    return "N/C";
                case 6:
                    return "N/D";
                default:
                    return "";
            }
        } 

        /// <summary>
        /// Writes one payment detail row for each payment entry, in the order cash, grid rows,
        /// cards, cheques, each kind through its own stored function and parameter list. A new
        /// command object is built for every row written.
        /// </summary>
        private void GuardarDetallePago(int NumeroTransaccion,int pTipoDocumentoRef)
        {
            // Shared statement for cash rows and grid rows that carry an account. Only account
            // rows fill the last two parameters; cash rows send an empty account and a null bank.
            string sSql = @"select * from public.v3_sp_insert_pagodetalle(:numerotransaccion,
                                                                         :monto, 
                                                                         :nombreportador, 
                                                                         :numeroidentidad, 
                                                                         :telefonoportador, 
                                                                         :confirmadopor, 
                                                                         :nombreduenio, 
                                                                         :telefonoduenio, 
                                                                         :codigoemisor,
                                                                         :cajaid,
                                                                         :codigocajero, 
                                                                         :p_num_cuenta,
                                                                         :p_codigo_banco);";

            //EFECTIVO
            //Emisor 11
            foreach (DataRow drEfectivo in dtEfectivo.Rows)
            {
                // Cash rows with issuer 11 are skipped, since issuer 11 is recorded from grid rows
                // that carry an account. The direct cast requires the Emisor column to hold a
                // boxed int.
                if ((int)drEfectivo["Emisor"] != 11)
                {
                    PgSqlCommand cmdPagoDetalle = new PgSqlCommand(sSql, psConnection);
                    cmdPagoDetalle.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = NumeroTransaccion;
                    cmdPagoDetalle.Parameters.Add("monto", PgSqlType.Numeric).Value = drEfectivo["Monto"];
                    cmdPagoDetalle.Parameters.Add("nombreportador", PgSqlType.VarChar).Value = drEfectivo["NombrePortador"];
                    cmdPagoDetalle.Parameters.Add("numeroidentidad", PgSqlType.VarChar).Value = drEfectivo["IdentidadPortador"];
                    cmdPagoDetalle.Parameters.Add("telefonoportador", PgSqlType.VarChar).Value = drEfectivo["TelefonoPortador"];
                    cmdPagoDetalle.Parameters.Add("confirmadopor", PgSqlType.VarChar).Value = drEfectivo["ConfirmadoPor"];
                    cmdPagoDetalle.Parameters.Add("nombreduenio", PgSqlType.VarChar).Value = drEfectivo["NombreDueño"];
                    cmdPagoDetalle.Parameters.Add("telefonoduenio", PgSqlType.VarChar).Value = drEfectivo["TelefonoDueño"];
                    cmdPagoDetalle.Parameters.Add("codigoemisor", PgSqlType.Integer).Value = drEfectivo["Emisor"];
                    cmdPagoDetalle.Parameters.Add("cajaid", PgSqlType.VarChar).Value = caja_id;
                    cmdPagoDetalle.Parameters.Add("codigocajero", PgSqlType.VarChar).Value = cajero_id;
                    // Cash has no account or bank, so the account is sent as an empty string and
                    // the bank as a database null.
                    cmdPagoDetalle.Parameters.Add("p_num_cuenta", PgSqlType.VarChar).Value = "";
                    cmdPagoDetalle.Parameters.Add("p_codigo_banco", PgSqlType.VarChar).Value = DBNull.Value;
                    cmdPagoDetalle.ExecuteNonQuery();
                }
            }
        

            //CUENTAS
            //EMISOR 11
            foreach (UltraGridRow grRow in grFormaPago.Rows)
            {
                // A grid row with an account is recorded under issuer 11 with just its amount,
                // account and bank. All holder and owner fields are sent as empty strings.
                if ((grRow.Cells["cuenta"].Value != null) && (grRow.Cells["cuenta"].Value != System.DBNull.Value))
                {
                    PgSqlCommand cmdPagoDetalle = new PgSqlCommand(sSql, psConnection);
                    cmdPagoDetalle.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = NumeroTransaccion;
                    // The amount is the row's DetallePago cell converted to decimal, with no
                    // commission added, unlike extra-financial rows.
                    cmdPagoDetalle.Parameters.Add("monto", PgSqlType.Numeric).Value = Convert.ToDecimal(grRow.Cells["DetallePago"].Value);
                    cmdPagoDetalle.Parameters.Add("nombreportador", PgSqlType.VarChar).Value = "";
                    cmdPagoDetalle.Parameters.Add("numeroidentidad", PgSqlType.VarChar).Value = "";
                    cmdPagoDetalle.Parameters.Add("telefonoportador", PgSqlType.VarChar).Value = "";
                    cmdPagoDetalle.Parameters.Add("confirmadopor", PgSqlType.VarChar).Value = "";
                    cmdPagoDetalle.Parameters.Add("nombreduenio", PgSqlType.VarChar).Value = "";
                    cmdPagoDetalle.Parameters.Add("telefonoduenio", PgSqlType.VarChar).Value = "";
                    cmdPagoDetalle.Parameters.Add("codigoemisor", PgSqlType.Integer).Value = 11;
                    cmdPagoDetalle.Parameters.Add("cajaid", PgSqlType.VarChar).Value = caja_id;
                    cmdPagoDetalle.Parameters.Add("codigocajero", PgSqlType.VarChar).Value = cajero_id;
                    cmdPagoDetalle.Parameters.Add("p_num_cuenta", PgSqlType.VarChar).Value = grRow.Cells["cuenta"].Value.ToString();
                    // Null, DBNull and a bank code of 0 all mean no bank and are sent as a
                    // database null. The null checks run first because Convert.ToInt32 throws on
                    // DBNull. For example, codigo_banco 0 stores null while 7 stores 7.
                    if (grRow.Cells["codigo_banco"].Value == null || grRow.Cells["codigo_banco"].Value == DBNull.Value)
                    {
                        cmdPagoDetalle.Parameters.Add("p_codigo_banco", PgSqlType.VarChar).Value = DBNull.Value;
                    }
                    else if (Convert.ToInt32(grRow.Cells["codigo_banco"].Value) == 0)
                    {
                        cmdPagoDetalle.Parameters.Add("p_codigo_banco", PgSqlType.VarChar).Value = DBNull.Value;
                    }
                    else
                    {
                        // The bank code is converted to int even though the parameter is declared
                        // VarChar.
                        cmdPagoDetalle.Parameters.Add("p_codigo_banco", PgSqlType.VarChar).Value = Convert.ToInt32(grRow.Cells["codigo_banco"].Value);
                    }
                    cmdPagoDetalle.ExecuteNonQuery();
                }
                else
                {
                    //EMISORES EXTRAFINANCIEROS
                    if ((grRow.Cells["codigo_emisor_extraf"].Value != null) && (grRow.Cells["codigo_emisor_extraf"].Value != System.DBNull.Value))
                    {
                        string sSqlExtraf = @"select * from public.v4_sp_insert_pagodetalle(:numerotransaccion,
                                                                                      :monto, 
                                                                                      :nombreportador, 
                                                                                      :numeroidentidad, 
                                                                                      :telefonoportador, 
                                                                                      :confirmadopor, 
                                                                                      :nombreduenio, 
                                                                                      :telefonoduenio, 
                                                                                      :codigoemisor,
                                                                                      :cajaid,
                                                                                      :codigocajero, 
                                                                                      :p_num_cuenta,
                                                                                      :p_codigo_banco,
                                                                                      :p_deposito_extraf,
                                                                                      :p_comision_extraf,
                                                                                      :p_impuesto_tc);";
                        PgSqlCommand cmdPagoDetalle = new PgSqlCommand(sSqlExtraf, psConnection);
                        cmdPagoDetalle.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = NumeroTransaccion;
                        // The recorded amount is the payment plus its commission, so a payment of
                        // 100.00 with a commission of 5.00 is stored as 105.00.
                        cmdPagoDetalle.Parameters.Add("monto", PgSqlType.Numeric).Value = Convert.ToDecimal(grRow.Cells["DetallePago"].Value) + Convert.ToDecimal(grRow.Cells["comision_extraf"].Value);
                        cmdPagoDetalle.Parameters.Add("nombreportador", PgSqlType.VarChar).Value = "";
                        // Only a null identity cell is replaced with an empty string; any other
                        // value, including DBNull, is stored through ToString.
                        if (grRow.Cells["identidad_num"].Value != null)
                        {
                            cmdPagoDetalle.Parameters.Add("numeroidentidad", PgSqlType.VarChar).Value = grRow.Cells["identidad_num"].Value.ToString();
                        }
                        else
                        {
                            cmdPagoDetalle.Parameters.Add("numeroidentidad", PgSqlType.VarChar).Value = "";
                        }                       
                        cmdPagoDetalle.Parameters.Add("telefonoportador", PgSqlType.VarChar).Value = "";
                        cmdPagoDetalle.Parameters.Add("confirmadopor", PgSqlType.VarChar).Value = "";
                        cmdPagoDetalle.Parameters.Add("nombreduenio", PgSqlType.VarChar).Value = "";
                        cmdPagoDetalle.Parameters.Add("telefonoduenio", PgSqlType.VarChar).Value = "";
                        // The issuer code comes from the row's own codigo_emisor_extraf cell
                        // rather than the fixed 11 used for account rows.
                        cmdPagoDetalle.Parameters.Add("codigoemisor", PgSqlType.Integer).Value = Convert.ToInt32(grRow.Cells["codigo_emisor_extraf"].Value);
                        cmdPagoDetalle.Parameters.Add("cajaid", PgSqlType.VarChar).Value = caja_id;
                        cmdPagoDetalle.Parameters.Add("codigocajero", PgSqlType.VarChar).Value = cajero_id;
                        // Only null is tested here; a DBNull account still becomes an empty string
                        // through ToString.
                        if (grRow.Cells["cuenta"].Value == null)
                        {
                            cmdPagoDetalle.Parameters.Add("p_num_cuenta", PgSqlType.VarChar).Value = "";
                        }
                        else
                        {
                            cmdPagoDetalle.Parameters.Add("p_num_cuenta", PgSqlType.VarChar).Value = grRow.Cells["cuenta"].Value.ToString();
                        }                       
                        // The same bank rule as for account rows applies: null, DBNull or 0 become
                        // a database null.
                        if (grRow.Cells["codigo_banco"].Value == null || grRow.Cells["codigo_banco"].Value == DBNull.Value)
                        {
                            cmdPagoDetalle.Parameters.Add("p_codigo_banco", PgSqlType.VarChar).Value = DBNull.Value;
                        }
                        else if (Convert.ToInt32(grRow.Cells["codigo_banco"].Value) == 0)
                        {
                            cmdPagoDetalle.Parameters.Add("p_codigo_banco", PgSqlType.VarChar).Value = DBNull.Value;
                        }
                        else
                        {
                            cmdPagoDetalle.Parameters.Add("p_codigo_banco", PgSqlType.VarChar).Value = Convert.ToInt32(grRow.Cells["codigo_banco"].Value);
                        }
                        // A missing deposit or commission is stored as a database null rather than
                        // as zero. For example, a blank deposit cell sends null, while a cell
                        // holding 0 sends 0.
                        if (grRow.Cells["deposito_extraf"].Value == null
                            ||
                            grRow.Cells["deposito_extraf"].Value == System.DBNull.Value)
                        {
                            cmdPagoDetalle.Parameters.Add("p_deposito_extraf", PgSqlType.Numeric).Value = DBNull.Value;                          
                        }
                        else
                        {
                            cmdPagoDetalle.Parameters.Add("p_deposito_extraf", PgSqlType.Numeric).Value = Convert.ToDecimal(grRow.Cells["deposito_extraf"].Value);
                        }
                        if (grRow.Cells["comision_extraf"].Value == null
                            ||
                            grRow.Cells["comision_extraf"].Value == System.DBNull.Value)
                        {
                            cmdPagoDetalle.Parameters.Add("p_comision_extraf", PgSqlType.Numeric).Value = DBNull.Value;
                        }
                        else
                        {
                            cmdPagoDetalle.Parameters.Add("p_comision_extraf", PgSqlType.Numeric).Value = Convert.ToDecimal(grRow.Cells["comision_extraf"].Value);
                        }
                        // The card tax is taken from the row's Impuesto cell, converted to
                        // decimal.
                        cmdPagoDetalle.Parameters.Add("p_impuesto_tc", PgSqlType.Numeric).Value = Convert.ToDecimal(grRow.Cells["Impuesto"].Value);
                        cmdPagoDetalle.ExecuteNonQuery();    
                    }
                  
                }
            }
            //TARJETAS CREDITO
            string sSql1 = @"select * from public.v2_sp_insert_pagodetalle_version_tc4digitos(:numerotransaccion, :monto, :nombreportador, :numeroidentidad, :telefonoportador, :confirmadopor, :nombreduenio, :telefonoduenio, :codigoemisor, :cajaid, :codigocajero, :impuesto_t_c, :ultimos_4_digitos)";
                // Each card row is written with its tax and last four digits through the
                // card-specific function, with holder and owner data taken from the table.
                foreach (DataRow drTarjeta in dtTarjetas.Rows)
                {
                    PgSqlCommand cmdPagoDetalle = new PgSqlCommand(sSql1, psConnection);
                    cmdPagoDetalle.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = NumeroTransaccion;
                    // Table values are passed through unconverted, so the column types of
                    // dtTarjetas decide what reaches each parameter.
                    cmdPagoDetalle.Parameters.Add("monto", PgSqlType.Numeric).Value = drTarjeta["Monto"];
                    cmdPagoDetalle.Parameters.Add("nombreportador", PgSqlType.VarChar).Value = drTarjeta["NombrePortador"];
                    cmdPagoDetalle.Parameters.Add("numeroidentidad", PgSqlType.VarChar).Value = drTarjeta["IdentidadPortador"];
                    cmdPagoDetalle.Parameters.Add("telefonoportador", PgSqlType.VarChar).Value = drTarjeta["TelefonoPortador"];
                    cmdPagoDetalle.Parameters.Add("confirmadopor", PgSqlType.VarChar).Value = drTarjeta["ConfirmadoPor"];
                    cmdPagoDetalle.Parameters.Add("nombreduenio", PgSqlType.VarChar).Value = drTarjeta["NombreDueño"];
                    cmdPagoDetalle.Parameters.Add("telefonoduenio", PgSqlType.VarChar).Value = drTarjeta["TelefonoDueño"];
                    cmdPagoDetalle.Parameters.Add("codigoemisor", PgSqlType.Integer).Value = drTarjeta["Emisor"];
                    cmdPagoDetalle.Parameters.Add("cajaid", PgSqlType.VarChar).Value = caja_id;
                    cmdPagoDetalle.Parameters.Add("codigocajero", PgSqlType.VarChar).Value = cajero_id;
                    cmdPagoDetalle.Parameters.Add("impuesto_t_c", PgSqlType.Numeric).Value = drTarjeta["Impuesto"];
                    cmdPagoDetalle.Parameters.Add("ultimos_4_digitos", PgSqlType.VarChar).Value = drTarjeta["Ultimos4Digitos"];
                    cmdPagoDetalle.ExecuteNonQuery();
                }
            // The statement variable is reused for cheques, whose function takes an authorizer and
            // a cheque date in place of the card tax and digits.
            sSql1 = @"select * from public.v2_sp_insert_pagodetalle(:numerotransaccion, :monto, :nombreportador, :numeroidentidad, :telefonoportador, :confirmadopor, :nombreduenio, :telefonoduenio, :codigoemisor,:cajaid,:codigocajero,:autorizadopor,:fechacobrocheque)";

            //CHEQUE
            foreach (DataRow drCheque in dtCheques.Rows)
            {
                PgSqlCommand cmdPagoDetalle = new PgSqlCommand(sSql1, psConnection);
                cmdPagoDetalle.Parameters.Add("numerotransaccion", PgSqlType.Integer).Value = NumeroTransaccion;
                cmdPagoDetalle.Parameters.Add("monto", PgSqlType.Numeric).Value = drCheque["Monto"];
                cmdPagoDetalle.Parameters.Add("nombreportador", PgSqlType.VarChar).Value = drCheque["NombrePortador"];
                cmdPagoDetalle.Parameters.Add("numeroidentidad", PgSqlType.VarChar).Value = drCheque["IdentidadPortador"];
                cmdPagoDetalle.Parameters.Add("telefonoportador", PgSqlType.VarChar).Value = drCheque["TelefonoPortador"];
                // Cheques carry no confirmer, owner phone or authorizer, so those go as empty
                // strings. Holder data and the issuer come from the cheque row.
                cmdPagoDetalle.Parameters.Add("confirmadopor", PgSqlType.VarChar).Value = "";
                cmdPagoDetalle.Parameters.Add("nombreduenio", PgSqlType.VarChar).Value = drCheque["NombreDueño"];
                cmdPagoDetalle.Parameters.Add("telefonoduenio", PgSqlType.VarChar).Value = "";
                cmdPagoDetalle.Parameters.Add("codigoemisor", PgSqlType.Integer).Value = drCheque["Emisor"];
                cmdPagoDetalle.Parameters.Add("cajaid", PgSqlType.VarChar).Value = caja_id;
                cmdPagoDetalle.Parameters.Add("codigocajero", PgSqlType.VarChar).Value = cajero_id;
                cmdPagoDetalle.Parameters.Add("autorizadopor", PgSqlType.VarChar).Value = "";
                // The cheque date is taken from the row's FechaCheque column, not from
                // FechaPosteo.
                cmdPagoDetalle.Parameters.Add("fechacobrocheque", PgSqlType.Date).Value = drCheque["FechaCheque"];
                cmdPagoDetalle.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts the payment header with the document, branch, box code, total, reference type,
        /// posting date, box and cashier. It returns the value yielded by the stored function,
        /// converted to int, as the transaction number.
        /// </summary>
        private int GuardarEncabezado(string psNumeroDocumento, string psSucursal, string psCodigoCaja, decimal pdMontoFactura, string ptipodocumentoref)
        {
            int iNumeroTransaccion = 0;

            try
            {
                PgSqlCommand cmdPagoEncabezado = new PgSqlCommand("select * from public.v4_sp_insert_pago(:numerodocumento,:sucursal,:codigocaja,:montototal,:tipodocumentoref, :fechaposteo,:cajaid,:cajeroid);", psConnection);
                cmdPagoEncabezado.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = psNumeroDocumento;
                cmdPagoEncabezado.Parameters.Add("sucursal", PgSqlType.VarChar).Value = psSucursal;
                cmdPagoEncabezado.Parameters.Add("codigocaja", PgSqlType.VarChar).Value = psCodigoCaja;
                cmdPagoEncabezado.Parameters.Add("montototal", PgSqlType.Numeric).Value = pdMontoFactura;
                cmdPagoEncabezado.Parameters.Add("tipodocumentoref", PgSqlType.VarChar).Value = ptipodocumentoref;
                cmdPagoEncabezado.Parameters.Add("fechaposteo", PgSqlType.Date).Value = FechaPosteo;
                cmdPagoEncabezado.Parameters.Add("cajaid", PgSqlType.VarChar).Value = caja_id;
                cmdPagoEncabezado.Parameters.Add("cajeroid", PgSqlType.VarChar).Value = cajero_id;           
                iNumeroTransaccion = Convert.ToInt32(cmdPagoEncabezado.ExecuteScalar());
            }
            catch (Exception err)
            {
                // Callers receive a plain Exception carrying only the original message, so the
                // original exception type and stack trace are not passed on.
                throw new Exception(err.Message);
            }
            return iNumeroTransaccion;
        }

        /// <summary>
        /// Pressing Enter in the cashier combo moves focus to the accept button, so the keyboard
        /// flow ends on it.
        /// </summary>
        private void cmbCajera_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdAceptar.Focus();
            }
        }

        /// <summary>
        /// A value that cannot be stored in its cell is rolled back to the previous value, and the
        /// cell stays in edit mode so the user can type again.
        /// </summary>
        private void grFormaPago_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RestoreOriginalValue = true;
            e.StayInEditMode = true;
        }

        /// <summary>
        /// Balance and change are recomputed after every key release in the grid, so the totals
        /// follow the typing.
        /// </summary>
        private void grFormaPago_KeyUp(object sender, KeyEventArgs e)
        {
            CalcularSaldo();
            CalcularCambio();
        }


        /// <summary>
        /// Resets every payment row to unmarked with zero amount, tax and commission, then empties
        /// the cash, card and cheque tables.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in grFormaPago.Rows)
            {
                // CellChange and AfterExitEditMode handlers are turned off while the four cells
                // are reset, then turned back on before the next row. Without this, each value set
                // in code would fire those handlers cell by cell.
                grFormaPago.EventManager.SetEnabled(GridEventIds.CellChange, false);
                grFormaPago.EventManager.SetEnabled(GridEventIds.AfterExitEditMode, false);
                row.Cells["marcada"].Value = false;
                row.Cells["DetallePago"].Value = 0;
                row.Cells["Impuesto"].Value = 0;
                row.Cells["comision_extraf"].Value = 0;
                grFormaPago.EventManager.SetEnabled(GridEventIds.CellChange, true);
                grFormaPago.EventManager.SetEnabled(GridEventIds.AfterExitEditMode, true);
            }
            // After the reset, the card option is set again from the negotiated payment form shown
            // on the label, and then balance and change are recomputed.
            InhabilitarPagoTarjetaCredito(lblFormaNegociado.Text.Trim());
            CalcularSaldo();
            CalcularCambio();
            // Clearing the tables means a following save writes no cash, card or cheque rows left
            // over from the abandoned entry.
            dtEfectivo.Clear();
            dtTarjetas.Clear();
            dtCheques.Clear();
        }

        /// <summary>
        /// A row whose issuer type is DBNull is not committed to its data source. A plain null
        /// value passes this check.
        /// </summary>
        private void grFormaPago_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            if (e.Row.Cells["tipoemisor"].Value == System.DBNull.Value)
            {
                e.Cancel = true;
            }
        }

       

        private void frmSeleccioneFormaPago_Load(object sender, EventArgs e)
        {

        }

        //FLUIO DE CAJAA ELECTRONICA

        private void AbrirCajaElectronica()
        {
            // Builds a fixed control sequence from character codes and sends it unchanged, as raw
            // text, to the printer named by the impresora_termica_caja setting through
            // RawPrinterHelper.
            string sPalabraControl = "";
            sPalabraControl = ((char)27).ToString() + (char)112 + (char)0 + (char)25 + (char)25;
            string sImpresoraCajaElectronica = ConfigurationSettings.AppSettings["impresora_termica_caja"];
            // The dialog is never shown; it only holds printer settings whose name is passed on.
            PrintDialog dlg = new PrintDialog();
            dlg.PrinterSettings = new PrinterSettings();
            dlg.PrinterSettings.PrinterName = sImpresoraCajaElectronica;
            RawPrinterHelper.SendStringToPrinter(dlg.PrinterSettings.PrinterName, sPalabraControl);
        }

        private void chkPostearPuntos_CheckedChanged(object sender, EventArgs e)
        {
            // The check box colour shows its state: blue when checked, red when cleared.
            if (chkPostearPuntos.Checked)
                chkPostearPuntos.Appearance.ForeColor = Color.Blue;
            else
                chkPostearPuntos.Appearance.ForeColor = Color.Red;
        }

        private void ImprimirCopiaParaRutero(Factura fFactura, string cajerox)
        {
            
        }


       
    }
}
