/*
 * A user control that lists cash purchase or expense documents in a grid bound to the
 * DetalleReembolso table. It has buttons to add and remove documents and a Modificar cell button
 * to edit one. Each document is captured in a frmReembolsoAuxiliarPosteoConCXP dialog, and that
 * same window is stored in the row's formularioisv column so editing reopens it with its data.
 * After every add, edit or removal, the totals by tax rate are recalculated and
 * OnComprasDetalleDataChange is raised. KeyDown from the grid and the buttons is passed on through
 * TeclaPresionada.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.CuentasxCobrar.ReembolsoModulo;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar.ModuloReembolso
{
    /// <summary>
    /// Documentos de compra o gasto al contado de un reembolso o nota de debito. Cada fila guarda su
    /// registro del auxiliar de compras (object_auxiliar_r), la ventana que lo capturo
    /// (formularioisv) y su minipartida (mini_partida).
    /// </summary>
    public class cDetalleGastosCompras : UserControl
    {
        public enum OperacionSQL { Ninguna, Consultar, Insertar, Presupuesto, PosteoCxC }

        /// <summary>
        /// Set this, together with Sucursal, before adding documents, because both are passed to
        /// the capture dialog.
        /// </summary>
        public PgSqlConnection psConnection { get; set; }
        public string Sucursal { get; set; }
        public DateTime FechaReembolso { get; set; }
        /// <summary>
        /// When true, the third tab of the capture window is disabled, but only for new documents.
        /// A document reopened through Modificar keeps its window as it was.
        /// </summary>
        public bool BloquearTab_ISR { get; set; }
        public frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana ComportamientoActual { get; set; }
        public OperacionSQL OperacionSqlActual { get; set; }
        public Galnelin.Core.AuxiliarCompra.AuxiliarCompra AuxiliarCompra1 { get; set; }

        /// <summary>
        /// These totals are outputs of CalcularTotales and are overwritten on every call, so a
        /// value set from outside lasts only until the next recalculation.
        /// </summary>
        public decimal GrandTotal_ISR { get; set; }
        public decimal GrandTotal_ISV { get; set; }
        public decimal GrandTotal_SubTotales { get; set; }
        public decimal ISV15 { get; set; }
        public decimal ISV18 { get; set; }
        public decimal Sub15 { get; set; }
        public decimal Sub18 { get; set; }
        public decimal SubExento { get; set; }

        /// <summary>
        /// Public, so the host can read the captured rows and the grid directly.
        /// </summary>
        public dsDatosReembolso dsDatosReembolso1;
        public UltraGrid grdDetalle;
        private UltraButton cmdAgregarNuevo;
        private UltraButton cmdEliminar;

        /// <summary>Se dispara al agregar, cambiar o quitar un documento.</summary>
        public event EventHandler OnComprasDetalleDataChange;
        public event KeyEventHandler TeclaPresionada;

        public cDetalleGastosCompras()
        {
            dsDatosReembolso1 = new dsDatosReembolso();
            grdDetalle = new UltraGrid();
            grdDetalle.Dock = DockStyle.Fill;
            grdDetalle.Name = "grdDetalle";
            grdDetalle.DataSource = dsDatosReembolso1;
            grdDetalle.DataMember = "DetalleReembolso";
            grdDetalle.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            grdDetalle.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            UltraGridBand banda = grdDetalle.DisplayLayout.Bands[0];
            // These columns hold objects and an identifier that the grid is not meant to display.
            // Each name must exist in DetalleReembolso, or the indexer throws.
            foreach (string c in new[] { "object_auxiliar_r", "mini_partida", "formularioisv", "comprobanteid" })
                banda.Columns[c].Hidden = true;
            // Every bound column is read-only, so row data changes only through the capture
            // dialog.
            foreach (UltraGridColumn col in banda.Columns)
                col.CellActivation = Activation.NoEdit;
            // This column is added after the read-only loop, so the unbound Modificar column is
            // not set to NoEdit and its button stays clickable.
            banda.Columns.Add("Modificar");
            banda.Columns["Modificar"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            grdDetalle.ClickCellButton += grdDetalle_ClickCellButton;
            grdDetalle.KeyDown += Evento_KeyDown;

            Panel pBotones = new Panel();
            pBotones.Dock = DockStyle.Top;
            pBotones.Height = 30;
            cmdAgregarNuevo = new UltraButton();
            cmdAgregarNuevo.Text = "Agregar Documento (Ctrl+I)";
            cmdAgregarNuevo.Location = new Point(4, 3);
            cmdAgregarNuevo.Size = new Size(190, 24);
            cmdAgregarNuevo.Click += cmdAgregarNuevo_Click;
            cmdAgregarNuevo.KeyDown += Evento_KeyDown;
            cmdEliminar = new UltraButton();
            cmdEliminar.Text = "Eliminar Documento";
            cmdEliminar.Location = new Point(200, 3);
            cmdEliminar.Size = new Size(150, 24);
            cmdEliminar.Click += cmdEliminar_Click;
            cmdEliminar.KeyDown += Evento_KeyDown;
            pBotones.Controls.Add(cmdAgregarNuevo);
            pBotones.Controls.Add(cmdEliminar);

            // Docking is laid out starting from the last control added. Adding the Fill grid
            // before the Top panel lets the panel take its strip first, and the grid fills the
            // remaining space.
            Controls.Add(grdDetalle);
            Controls.Add(pBotones);
            Size = new Size(600, 250);
            // Defaults give a blank branch and today's date until the host sets them.
            Sucursal = "";
            FechaReembolso = DateTime.Today;
        }

        private void Evento_KeyDown(object sender, KeyEventArgs e)
        {
            // Raised only when a handler is attached. The original sender is passed through, so
            // the host can tell which control had the key press.
            if (TeclaPresionada != null)
                TeclaPresionada(sender, e);
        }

        private void Avisar(object sender, EventArgs e)
        {
            // Totals are recomputed before the event fires, so handlers see current values in the
            // total properties.
            CalcularTotales();
            if (OnComprasDetalleDataChange != null)
                OnComprasDetalleDataChange(sender, e);
        }

        public void LimpiarDatos()
        {
            // Clears every table of the dataset, not only DetalleReembolso, then resets all totals
            // to zero.
            dsDatosReembolso1.Clear();
            CalcularTotales();
        }

        /// <summary>Captura un documento nuevo (sin la pestaña de cuentas por pagar) y lo agrega.</summary>
        public void cmdAgregarNuevo_Click(object sender, EventArgs e)
        {
            // This method is public and can be called from code, so the Enabled check also blocks
            // calls that do not come from a click.
            if (!Enabled)
                return;
            // The window is not disposed when it closes. The new row keeps it in formularioisv so
            // the document can be edited later.
            frmReembolsoAuxiliarPosteoConCXP frm = new frmReembolsoAuxiliarPosteoConCXP(psConnection, Sucursal, 0M,
                                                                                        frmReembolsoAuxiliarPosteoConCXP.ComportamientoVentana.NORMAL_SIN_CXP);
            // Dates up to 1900-01-01 count as unset. The document date is prefilled only from a
            // real reimbursement date, so DateTime.MinValue leaves the dialog's own default.
            if (FechaReembolso > new DateTime(1900, 1, 1))
                frm.cmbFechaDocumento.Value = FechaReembolso;
            if (BloquearTab_ISR)
                frm.utTabPrincipal.Tabs[2].Enabled = false;
            if (frm.ShowDialog() != DialogResult.OK)
                return;
            dsDatosReembolso.DetalleReembolsoRow fila = dsDatosReembolso1.DetalleReembolso.NewDetalleReembolsoRow();
            LlenarFila(fila, frm);
            dsDatosReembolso1.DetalleReembolso.Rows.Add(fila);
            // AcceptChanges marks the row Unchanged, so GetChanges on the dataset will not report
            // captured documents as added.
            fila.AcceptChanges();
            Avisar(sender, e);
            cmdAgregarNuevo.Focus();
        }

        /// <summary>
        /// Copies every field from the dialog's controls. Convert.ToDecimal turns null into 0 but
        /// throws on DBNull.
        /// </summary>
        private static void LlenarFila(dsDatosReembolso.DetalleReembolsoRow fila, frmReembolsoAuxiliarPosteoConCXP frm)
        {
            fila.numerodocumento = frm.txtNumeroDocumentoMask.Text;
            fila.nombreproveedor = frm.txtNombreProveedor.Text;
            fila.tipodocumento = frm.cmbTipoDocumento.Text;
            fila.fecha = Convert.ToDateTime(frm.cmbFechaDocumento.Value);
            fila.sub_exento = Convert.ToDecimal(frm.txtSubExcento.Value);
            fila.montosubtotal = Convert.ToDecimal(frm.txtSubTotal_15.Value);
            fila.montoisv = Convert.ToDecimal(frm.txtISV15.Value);
            fila.sub_18 = Convert.ToDecimal(frm.txtSubTotal18.Value);
            fila.isv_18 = Convert.ToDecimal(frm.txtISV18.Value);
            fila.total_ = Convert.ToDecimal(frm.txtTotal.Value);
            fila.isr = Convert.ToDecimal(frm.txtMontoRetenidoComprobante.Value);
            fila.comprobanteid = frm.ComprobanteAsociado == null ? 0 : frm.ComprobanteAsociado.ComprobanteID;
            // A null exchange rate is stored as 1.
            fila.tasa = Convert.ToDecimal(frm.txtTasaCambio.Value ?? 1M);
            // Days of credit are written only when the field has a value. Otherwise the column
            // keeps whatever it already held.
            if (frm.txtDiasCredito.Value != null && frm.txtDiasCredito.Value != DBNull.Value)
                fila.dias_credito = Convert.ToInt32(frm.txtDiasCredito.Value);
            fila.tipo_compra = frm.cbxTipoCompra.Text;
            fila.numero_oc = frm.txtOrdenCompra.Text;
            fila.codigo_proveedor = frm.txtCodigoProveedor.Text;
            fila.object_auxiliar_r = frm.Object_AuxiliarCompra;
            fila.mini_partida = frm.MiniPartida;
            // Storing the window itself is what lets Modificar reopen the document with all its
            // captured data.
            fila.formularioisv = frm;
        }

        /// <summary>Vuelve a abrir la ventana del documento y actualiza la fila.</summary>
        private void grdDetalle_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key != "Modificar" || !Enabled)
                return;
            frmReembolsoAuxiliarPosteoConCXP frm = e.Cell.Row.Cells["formularioisv"].Value as frmReembolsoAuxiliarPosteoConCXP;
            if (frm == null)
                return;
            // Changes are copied back only when the dialog ends with OK and CanModifyData is true.
            // Otherwise the row stays as it was, even if the window's controls were edited.
            if (frm.ShowDialog() != DialogResult.OK || !frm.CanModifyData)
                return;
            // Assumes the grid shows rows in table order, so grid index N maps to table row N.
            DataRow fila = dsDatosReembolso1.DetalleReembolso.Rows[e.Cell.Row.Index];
            LlenarFila((dsDatosReembolso.DetalleReembolsoRow)fila, frm);
            fila.AcceptChanges();
            Avisar(sender, e);
        }

        private void cmdEliminar_Click(object sender, EventArgs e)
        {
            if (!Enabled || grdDetalle.ActiveRow == null)
                return;
            if (global::Core.Clases.CajaDialogo.CajaDialogo.Question("¿Desea quitar este documento?") != DialogResult.Yes)
                return;
            // RemoveAt deletes the row outright rather than marking it Deleted, so the removal
            // leaves no trace in the dataset's changes.
            dsDatosReembolso1.DetalleReembolso.Rows.RemoveAt(grdDetalle.ActiveRow.Index);
            Avisar(sender, e);
        }

        /// <summary>Sumas de los documentos por tasa de impuesto.</summary>
        public void CalcularTotales()
        {
            // Every total is reset first so that repeated calls do not add onto earlier sums.
            Sub15 = Sub18 = SubExento = ISV15 = ISV18 = GrandTotal_ISR = 0M;
            foreach (dsDatosReembolso.DetalleReembolsoRow r in dsDatosReembolso1.DetalleReembolso.Rows)
            {
                // Example: two rows with montosubtotal 100 and 50, one row with sub_18 200 and one
                // with sub_exento 30 give Sub15 150, Sub18 200, SubExento 30 and
                // GrandTotal_SubTotales 380.
                Sub15 += r.montosubtotal;
                Sub18 += r.sub_18;
                SubExento += r.sub_exento;
                ISV15 += r.montoisv;
                ISV18 += r.isv_18;
                GrandTotal_ISR += r.isr;
            }
            // The ISR amount is kept separate and belongs to neither grand total.
            GrandTotal_SubTotales = Sub15 + Sub18 + SubExento;
            GrandTotal_ISV = ISV15 + ISV18;
        }

        public decimal ObtenerTotalRetenidoISR()
        {
            // Each getter recalculates first, so its result is current even if the table changed
            // without going through this control's buttons.
            CalcularTotales();
            return GrandTotal_ISR;
        }

        public decimal ObtenerTotalCompraGravado()
        {
            CalcularTotales();
            // The taxed total is Sub15 plus Sub18, leaving out the exempt subtotal.
            return Sub15 + Sub18;
        }

        public decimal ObtenerTotalCompraExcento()
        {
            CalcularTotales();
            return SubExento;
        }

        public decimal ObtenerImpuestoSobreVentas()
        {
            CalcularTotales();
            return GrandTotal_ISV;
        }
    }
}
