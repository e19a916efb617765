/*
 * Loads the payment-selection window's lists from PostgreSQL over psConnection and preselects a
 * payment row from the chosen documents. The cashier combo is filtered by sSucursal, and both the
 * payment combo and grFormaPago read public.tipopago. Determinar_Forma_Pago reads each selected
 * document's payment form into lblFormaNegociado and then looks in grFormaPago for a row whose
 * description matches that label, so it can only find a match after CargarTipoPago has filled the
 * grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using modAyudas;
using Devart.Data.PostgreSql;
using Galnelin.Core;

namespace Galnelin.CuentasxCobrar
{
    public partial class frmSeleccioneFormaPago : Form
    {
        /// <summary>
        /// Builds lblFormaNegociado from the payment forms of the selected rows, each added once,
        /// and may set proPagoTarjetaCredito.
        /// </summary>
        private void Determinar_Forma_Pago(Selected pfilaseleccionadas)
        {            
            lblFormaNegociado.Text = "N/D";
            lblFormaNegociado.Text = "";

            foreach (UltraGridRow row in pfilaseleccionadas.Rows)
            {
                //determina si la venta es de contado crédito o negociada
                NumeroAndTipoDocumento IN = new NumeroAndTipoDocumento();
                IN.NumeroDocumento = row.Cells["numerofactura"].Value.ToString(); ;
                IN.TipoDocumento = row.Cells["tipo"].Value.ToString();
                // The branch follows the window's tTipo_Documento, not the row's own "tipo" cell;
                // any other document type adds nothing to the label.
                switch (tTipo_Documento)
                {
                    case frmIngresoCaja.TiposDocumentos.FACTURA:
                    case frmIngresoCaja.TiposDocumentos.NOTADEBITO:
                        Factura Factura = new Factura(ref psConnection);
                        Factura.RecuperarRegistro(IN.NumeroDocumento);
                        switch (Factura.Forma_Pago)
                        {
                            case Factura.Forma_Pago_.CONTADO:
                                // Contains tests for a substring of the whole label, so a name
                                // already inside a longer one is not added again.
                                if (!lblFormaNegociado.Text.Contains(Factura.Forma_Pago.ToString()))
                                    lblFormaNegociado.Text = lblFormaNegociado.Text + Factura.Forma_Pago.ToString() + " ";
                
                                break;

                            case Factura.Forma_Pago_.CHEQUE:
                                if (!lblFormaNegociado.Text.Contains(Factura.Forma_Pago.ToString()))
                                    lblFormaNegociado.Text = lblFormaNegociado.Text + Factura.Forma_Pago.ToString() + " ";
                                break;

                            case Factura.Forma_Pago_.TARJETAC:
                                // Credit-card sales are written with a fixed text in place of the
                                // enum name, and they set proPagoTarjetaCredito.
                                if (!lblFormaNegociado.Text.Contains("TARJETA DE CREDITO")) lblFormaNegociado.Text = lblFormaNegociado.Text + "TARJETA DE CREDITO ";
                                proPagoTarjetaCredito = true;
                                break;

                            case Factura.Forma_Pago_.EFECTIVO:
                            default:
                                if (!lblFormaNegociado.Text.Contains(Factura.Forma_Pago.ToString()))
                                    lblFormaNegociado.Text = lblFormaNegociado.Text + Factura.Forma_Pago.ToString() + " ";
                                break;
                        }
                        break;

               }
            
                // Leaving edit mode first commits any pending grid edit before rows are activated.
                grFormaPago.Focus();
                grFormaPago.PerformAction(UltraGridAction.ExitEditMode);
                // A row is chosen only when the label holds exactly one form. For example,
                // "CONTADO CHEQUE " matches no single description, so no row is activated.
                foreach (UltraGridRow row1 in grFormaPago.Rows)
                {
                    //PREGUNTA POR EL CODIGO O PUEDE SER POR LA DESCRIPCION.
                    if (row1.Cells["descripcion"].Value.ToString().Trim() == lblFormaNegociado.Text.Trim())
                    {
                        row1.Activate();
                        row1.Selected = true;
                        grFormaPago.ActiveRow = row1;
                        // Activation moves to the Detallepago cell so that the amount can be typed
                        // straight away.
                        grFormaPago.ActiveCell = row1.Cells["Detallepago"];
                        grFormaPago.ActiveCell.Activate();
                        grFormaPago.ActiveCell.Selected = true;
                        grFormaPago.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
            // Labels longer than 20 characters, such as a combined text, are drawn at 8 points so
            // they fit.
            if (lblFormaNegociado.Text.Length > 20)
                lblFormaNegociado.Appearance.FontData.SizeInPoints = 8;
            
            grFormaPago.Focus();
            // Moving to the last row and then one row back leaves the grid on the row before the
            // last.
            grFormaPago.PerformAction(UltraGridAction.LastRowInGrid);
            grFormaPago.PerformAction(UltraGridAction.ExitEditMode);
            grFormaPago.PerformAction(UltraGridAction.PrevRow);
        }

        private void CargarCajeros()
        {
            // Only cashiers of the current branch who are not disabled are listed, ordered by
            // code.
            PgSqlCommand cmd = new PgSqlCommand("select codigocajero,nombrecajero from public.cajeros where sucursal = :sucursal and inhabilitado = false order by codigocajero", psConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            cmd.Parameters.Add("usuario", PgSqlType.VarChar).Value = sUser;
            DataTable dt = new DataTable("Dt1");
            PgSqlDataAdapter adapterARG = new PgSqlDataAdapter();
            adapterARG.SelectCommand = cmd;
            adapterARG.Fill(dt);
            // The combo shows nombrecajero, and its selected value is codigocajero.
            cmbCajera.DataSource = dt;
            cmbCajera.DisplayMember = "nombrecajero";
            cmbCajera.ValueMember = "codigocajero";
        }

        private void CargarComboTipoPago()
        {
            PgSqlDataAdapter adapterARG = new PgSqlDataAdapter("select tipoemisor, descripcion from public.tipopago " + "order by tipoemisor", psConnection);
            DataTable dt = new DataTable();
            adapterARG.Fill(dt);
            cmbFormaPago.DataSource = dt;
            cmbFormaPago.DisplayMember = "descripcion";
            // The selected value is the tipoemisor code, not the description.
            cmbFormaPago.ValueMember = "tipoemisor";
        }

        private void CargarTipoPago()
        {
            // Constant columns give each payment type an unchecked mark, a zero amount, index 1
            // and zero tax, so these columns exist before the user enters values.
            PgSqlDataAdapter adapterARG = new PgSqlDataAdapter("select tipoemisor, descripcion, false as \"marcada\", 0.00 as \"DetallePago\", 1 as \"index\", 0.00 as \"Impuesto\" from public.tipopago " + "order by tipoemisor", psConnection);
            DataTable dt = new DataTable();
            adapterARG.Fill(dt);
            grFormaPago.DataSource = dt;
            foreach (UltraGridRow fila in grFormaPago.Rows)
            {
                // comision_extraf starts at zero on every row.
                fila.Cells["comision_extraf"].Value = 0;
                fila.Cells["descripcion"].Activation = Activation.NoEdit;
                // The tax cell stays editable only on the row whose tipoemisor is 1.
                if (Convert.ToInt32(fila.Cells["tipoemisor"].Value) != 1)
                {
                    fila.Cells["Impuesto"].Activation = Activation.NoEdit;
                }
            }
        }

        /// <summary>
        /// Frees the designer's components along with the form when disposed explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
