/*
 * Lets the user enter and save the detail lines of a cheque reimbursement: supplier, document
 * number, date, document type, subtotal, tax and total. The grid is bound to the
 * DetalleReembolso_Anterior table of dsDatosReembolso1. One constructor starts with an empty
 * table, and the other fills it with the stored lines of an existing reimbursement. Grid event
 * handlers check supplier codes against the database, fill in the supplier name, work out tax and
 * total from the branch tax rate, and cancel incomplete rows. On accept, the cheque must first be
 * found among the bank movements. PostearReembolso then either creates the reimbursement header
 * and inserts the lines, or deletes the existing header's lines and inserts the grid's lines
 * again.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using System.Data.SqlClient;
using Galnelin.Core.Proveedores;
using Galnelin.Core.CuentasxCobrar.ReembolsoModulo;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Drawing.Printing;
using Core.Clases.CajaDialogo;

namespace Galnelin.CuentasxCobrar.ChequeReembolso
{
    public partial class frmDetalleChequeReembolso : Form
    {
        /// <summary>
        /// The one connection used by every query, lookup and insert in the form; the caller owns
        /// it and it is never opened or closed here.
        /// </summary>
        PgSqlConnection psConnection;
        /// <summary>
        /// Branch loaded in the constructor; only its Impuesto value is read, as the percentage for
        /// the tax column.
        /// </summary>
        Sucursal soSucursal;

        /// <summary>
        /// These four values identify the cheque (bank, document number, account, date). They are
        /// used to find it in the bank movements and to find or create its reimbursement header.
        /// </summary>
        Int32 iCodigoBanco;
        String sNumeroDocumento, sNumeroCuentaBancaria = "";
        DateTime fFechaCheque;
        /// <summary>
        /// Supplier search dialog, created on the first F2 press in the supplier column and reused
        /// by every later press.
        /// </summary>
        frmNuevaConsultaProveedores frmB;

        /// <summary>
        /// Used for a new reimbursement. txtNumeroReembolso is left empty, so it shows its null
        /// text, and the grid starts with no lines.
        /// </summary>
        public frmDetalleChequeReembolso(PgSqlConnection pConnection, String pSucursal, Decimal ValorCheque, String pNumeroDocumento, Int32 pCodigoBanco, String pNumeroCuentaBancaria, DateTime pFechaCheque)
        {
            InitializeComponent();
            psConnection = pConnection;
            // The branch is fetched by its code before any grid edit can happen, because
            // AfterCellUpdate needs its Impuesto as soon as a subtotal is typed.
            Sucursal soSucursal_Tmp = new Sucursal(psConnection);
            soSucursal_Tmp.RecuperarRegistro(pSucursal);
            soSucursal = soSucursal_Tmp;

            txtValorCheque.Value = ValorCheque;
            sNumeroDocumento = pNumeroDocumento;
            sNumeroCuentaBancaria = pNumeroCuentaBancaria;
            iCodigoBanco = pCodigoBanco;
            fFechaCheque = pFechaCheque;

            txtPosteadoPor.Value = psConnection.UserId;
            grdDetalle.Focus();
        }

        /// <summary>
        /// Used for an existing reimbursement. It shows ReembolsoID and loads the stored lines of
        /// that reimbursement into the grid's table.
        /// </summary>
        public frmDetalleChequeReembolso(PgSqlConnection pConnection, Int32 ReembolsoID, String pSucursal, Decimal ValorCheque, String pNumeroDocumento, Int32 pCodigoBanco, String pNumeroCuentaBancaria, DateTime pFechaCheque)
        {
            InitializeComponent();
            psConnection = pConnection;
            txtNumeroReembolso.Value = ReembolsoID;
            Sucursal soSucursal_Tmp = new Sucursal(psConnection);
            soSucursal_Tmp.RecuperarRegistro(pSucursal);
            soSucursal = soSucursal_Tmp;
            txtPosteadoPor.Value = psConnection.UserId;
            txtValorCheque.Value = ValorCheque;
            sNumeroDocumento = pNumeroDocumento;
            sNumeroCuentaBancaria = pNumeroCuentaBancaria;
            iCodigoBanco = pCodigoBanco;
            fFechaCheque = pFechaCheque;

            // The supplier name is not stored with the line, so a subquery gets it from
            // public.proveedores. The amount columns are aliased to the grid's column names so
            // that Fill maps them.
            PgSqlCommand cmd_ToSelect = new PgSqlCommand("SELECT " +
                                                                "detalleid, " +
                                                                "codigoproveedor, " +
                                                                "(select pro.nombre " +
                                                                "from public.proveedores pro " +
                                                                "where pro.codigoproveedor = ree.codigoproveedor) as nombreproveedor, " +
                                                                "numerodocumento, " +
                                                                "tipodocumento, " +
                                                                "montocompra as montototalcompra, " +
                                                                "montoisv as montototalisv, " +                                  
                                                                "fecha " +
                                                              "FROM " +
                                                                "contabilidad.reembolso_detalle_cheque ree " +
                                                              "where reembolsoid = :id order by detalleid", psConnection);
            cmd_ToSelect.Parameters.Add("id", PgSqlType.Int).Value = ReembolsoID;
            PgSqlDataAdapter da_ToSelect = new PgSqlDataAdapter(cmd_ToSelect);
            // Fill adds rows to the bound table. Because the table is new with the form, the grid
            // shows exactly the stored lines, in detalleid order.
            da_ToSelect.Fill(dsDatosReembolso1.DetalleReembolso_Anterior);
            grdDetalle.Focus();
            
        }

        /// <summary>
        /// Closes without setting DialogResult, so the caller does not get OK and nothing is
        /// written.
        /// </summary>
        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Asks for confirmation, checks that the cheque is a bank movement, saves through
        /// PostearReembolso, then returns OK.
        /// </summary>
        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // With zero grid rows, a Yes lets the user continue to the next question. Any other
            // answer shows the warning and leaves the form open.
            if (grdDetalle.Rows.Count == 0 && CajaDialogo.Question("No ha ingresado ningun detalle, ¿Desea continuar de todas formas?") != System.Windows.Forms.DialogResult.Yes)
            {
                CajaDialogo.Warning("Debe ingresar el detalle de documentos que van a ingresar con este reembolso");
                return;
            }
            // Any answer other than Yes does nothing; the form stays open with its lines intact.
            if (CajaDialogo.Question("¿Esta seguro de continuar?") == System.Windows.Forms.DialogResult.Yes)
            {
                PgSqlCommand cmd_Consulta = new PgSqlCommand(" select count(*)\r\n" +
                                        "from public.b_movimientosbancos f\r\n" +
                                        "where f.numerodocumento = :numerodocumento and\r\n\t" +
                                          "f.codigobanco = :codigobanco and\r\n" +
                                              "f.numerocuenta = :numerocuenta and\r\n" +
                                              "f.codigotipodocumento = 1 ", psConnection);

                cmd_Consulta.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = sNumeroDocumento;
                cmd_Consulta.Parameters.Add("codigobanco", PgSqlType.Int).Value = iCodigoBanco;
                cmd_Consulta.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = sNumeroCuentaBancaria;

                // Detail is written only when the cheque already exists as a bank movement of
                // document type 1 with the same number, bank and account. With no such movement
                // nothing is saved: the user is told and the form stays open.
                if (Convert.ToInt32(cmd_Consulta.ExecuteScalar()) > 0)
                    PostearReembolso();
                else
                {
                    CajaDialogo.Warning("El cheque no esta en los movimientos del banco; el detalle no se guardo");
                    return;
                }

                // OK is returned only after PostearReembolso ran.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Writes the grid's lines under the cheque's reimbursement header. If no header exists for
        /// the document number, bank and account, one is created; otherwise the old lines are
        /// replaced.
        /// </summary>
        private void PostearReembolso()
        {
            String sqlInsert;

            // The same command object is reused for the header query. Its three parameters are
            // bound by name, so the order they are added in does not matter.
            PgSqlCommand cmd_Exist = new PgSqlCommand(" select count(*)\r\n" +
                        "from contabilidad.reembolso_cheque re\r\n" +
                        "where re.numerodocumento = :numerodocumento and\r\n" +
                              "re.codigobanco = :codigobanco and\r\n" +
                              "re.numerocuentabancaria = :numerocuentabancaria", psConnection);

            cmd_Exist.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = sNumeroDocumento;
            cmd_Exist.Parameters.Add("numerocuentabancaria", PgSqlType.VarChar).Value = sNumeroCuentaBancaria;
            cmd_Exist.Parameters.Add("codigobanco", PgSqlType.Int).Value = iCodigoBanco;

            // A count of 0 means this cheque has no reimbursement header yet.
            if (Convert.ToInt32(cmd_Exist.ExecuteScalar()) == 0)
            {
                 // The stored function is given the cheque's number, date, account and bank.
                 // ExecuteScalar takes the first column of its first row as the new reimbursement
                 // id.
                 sqlInsert = "select * from contabilidad.sp_insert_reembolso ( :numerodocumento, :fecha, :numerocuentabancaria, :codigobanco ) ";
                 cmd_Exist.CommandText = sqlInsert;
                 
                 // Only the insert needs the date, so it is added to the three parameters already
                 // on the command.
                 cmd_Exist.Parameters.Add("fecha", PgSqlType.Date).Value = fFechaCheque;
                 Int32 iReembolsoidCreado = Convert.ToInt32(cmd_Exist.ExecuteScalar());

                 // Each saved row becomes one insert. The template add-row and rows with no
                 // supplier code are skipped, so a row left half-typed in the add-row is never
                 // written.
                 foreach (UltraGridRow RowToSave in grdDetalle.Rows)
                 {
                     if (!RowToSave.IsAddRow && RowToSave.Cells["codigoproveedor"].Value != DBNull.Value)
                     {
                         sqlInsert = "INSERT INTO contabilidad.reembolso_detalle_cheque\r\n                                        (\r" +
                           "\n                                          codigoproveedor,\r" +
                           "\n                                          numerodocumento,\r" +
                           "\n                                          tipodocumento,\r" +
                           "\n                                          montocompra,\r" +
                           "\n                                          montoisv,\r" +
                           "\n                                          fecha,\r" +
                           "\n                                          reembolsoid\r" +
                           "\n                                        ) \r" +
                           "\n                                        VALUES (\r" +
                           "\n                                          :codigoproveedor,\r" +
                           "\n                                          :numerodocumento,\r" +
                           "\n                                          :tipodocumento,\r" +
                           "\n                                          :montocompra,\r" +
                           "\n                                          :montoisv,\r" +
                           "\n                                          :fecha,\r" +
                           "\n                                          :reembolsoid\r" +
                           "\n                                        );";

                         // A new command is built for each row, so parameters from the previous
                         // row or from the header query are not carried over.
                         cmd_Exist = new PgSqlCommand(sqlInsert, psConnection);
                         cmd_Exist.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = RowToSave.Cells["codigoproveedor"].Value;
                         cmd_Exist.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = RowToSave.Cells["numerodocumento"].Value;
                         cmd_Exist.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = RowToSave.Cells["tipodocumento"].Value;
                         cmd_Exist.Parameters.Add("montocompra", PgSqlType.VarChar).Value = RowToSave.Cells["montototalcompra"].Value;
                         cmd_Exist.Parameters.Add("montoisv", PgSqlType.VarChar).Value = RowToSave.Cells["montototalisv"].Value;
                         cmd_Exist.Parameters.Add("fecha", PgSqlType.Date).Value = RowToSave.Cells["fecha"].Value;
                         cmd_Exist.Parameters.Add("reembolsoid", PgSqlType.Int).Value = iReembolsoidCreado;
                         cmd_Exist.ExecuteNonQuery();
                     }
                 }
            }
            else {

                // The header lookup runs with the same three cheque parameters, now returning
                // reembolsoid instead of a count.
                sqlInsert = " select reembolsoid\r\n" +
                         "from contabilidad.reembolso_cheque re\r\n" +
                         "where re.numerodocumento = :numerodocumento and\r\n" +
                               "re.codigobanco = :codigobanco and\r\n" +
                               "re.numerocuentabancaria = :numerocuentabancaria";


                cmd_Exist.CommandText = sqlInsert;
                Int32 iReembolsoidExiste = Convert.ToInt32(cmd_Exist.ExecuteScalar());
                // The old lines are deleted before the grid's lines are inserted. Afterwards the
                // stored lines match the grid, including removed and edited rows.
                BorrarDetalleReembolso(iReembolsoidExiste);

                foreach (UltraGridRow RowToSave in grdDetalle.Rows)
                {
                    if (!RowToSave.IsAddRow && RowToSave.Cells["codigoproveedor"].Value != DBNull.Value)
                    {
                        sqlInsert = "INSERT INTO contabilidad.reembolso_detalle_cheque\r\n                                        (\r" +
                          "\n                                          codigoproveedor,\r" +
                          "\n                                          numerodocumento,\r" +
                          "\n                                          tipodocumento,\r" +
                          "\n                                          montocompra,\r" +
                          "\n                                          montoisv,\r" +
                          "\n                                          fecha,\r" +
                          "\n                                          reembolsoid\r" +
                          "\n                                        ) \r" +
                          "\n                                        VALUES (\r" +
                          "\n                                          :codigoproveedor,\r" +
                          "\n                                          :numerodocumento,\r" +
                          "\n                                          :tipodocumento,\r" +
                          "\n                                          :montocompra,\r" +
                          "\n                                          :montoisv,\r" +
                          "\n                                          :fecha,\r" +
                          "\n                                          :reembolsoid\r" +
                          "\n                                        );";

                        cmd_Exist = new PgSqlCommand(sqlInsert, psConnection);
                        cmd_Exist.Parameters.Add("codigoproveedor", PgSqlType.VarChar).Value = RowToSave.Cells["codigoproveedor"].Value;
                        cmd_Exist.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = RowToSave.Cells["numerodocumento"].Value;
                        cmd_Exist.Parameters.Add("tipodocumento", PgSqlType.VarChar).Value = RowToSave.Cells["tipodocumento"].Value;
                        cmd_Exist.Parameters.Add("montocompra", PgSqlType.VarChar).Value = RowToSave.Cells["montototalcompra"].Value;
                        cmd_Exist.Parameters.Add("montoisv", PgSqlType.VarChar).Value = RowToSave.Cells["montototalisv"].Value;
                        cmd_Exist.Parameters.Add("fecha", PgSqlType.Date).Value = RowToSave.Cells["fecha"].Value;
                        cmd_Exist.Parameters.Add("reembolsoid", PgSqlType.Int).Value = iReembolsoidExiste;
                        cmd_Exist.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Deletes every detail line of the given reimbursement; the header row in reembolso_cheque
        /// is not touched.
        /// </summary>
        private void BorrarDetalleReembolso(Int32 ReembolsoID)
        {
            PgSqlCommand cmd_Delete = new PgSqlCommand("delete from contabilidad.reembolso_detalle_cheque where reembolsoid = :rid", psConnection);
            cmd_Delete.Parameters.Add("rid", PgSqlType.Int).Value = ReembolsoID;
            cmd_Delete.ExecuteNonQuery();
        }

        /// <summary>
        /// Empties the grid's table. A confirmation is asked only when there are rows; with no rows
        /// the table is cleared straight away. Nothing in the database changes until Accept.
        /// </summary>
        private void cmdNuevo_Click(object sender, EventArgs e)
        {
            if (grdDetalle.Rows.Count > 0)
            {
                if (CajaDialogo.Question("¿Esta seguro de borrar el detalle?") == System.Windows.Forms.DialogResult.Yes)
                    dsDatosReembolso1.DetalleReembolso_Anterior.Clear();
            }
            else
                dsDatosReembolso1.DetalleReembolso_Anterior.Clear();
        }

        /// <summary>
        /// Keyboard shortcuts in the grid. Escape drops the active row's pending edits. F2 in the
        /// supplier column opens the supplier search. Ctrl+Enter jumps to the accept button. Enter
        /// moves to the next cell as Tab would.
        /// </summary>
        private void grdDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            if (grdDetalle.ActiveRow != null)
            {
                // This check runs before the cell check, so Escape cancels the row's edits even
                // when no cell is active.
                if (e.KeyCode == Keys.Escape)
                {
                    grdDetalle.ActiveRow.CancelUpdate();
                    return;
                }

                if (grdDetalle.ActiveCell != null)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Escape:
                            if (grdDetalle.ActiveRow != null)
                            {
                                grdDetalle.ActiveRow.CancelUpdate();
                            }
                            break;

                        // The chosen code is written into the cell, so it goes through the same
                        // BeforeCellUpdate and AfterCellUpdate checks as a typed code.
                        case Keys.F2:
                            if (grdDetalle.ActiveCell.Column.Key == "codigoproveedor")
                            {
                                if (frmB == null)
                                {
                                    frmB = new frmNuevaConsultaProveedores(psConnection);
                                }
                                if (frmB.ShowDialog() == DialogResult.OK)
                                    grdDetalle.ActiveCell.Value = frmB.CodigoProveedorSeleccionado;
                            }
                            break;

                        case Keys.Enter:
                            if (e.Modifiers == Keys.Control)
                            {
                                cmdAceptar.Focus();
                                return;
                            }
                            else
                            {
                                // The key press is suppressed so the grid does not also handle
                                // Enter itself; only the move to the next cell takes place.
                                e.SuppressKeyPress = true;
                                grdDetalle.PerformAction(UltraGridAction.NextCellByTab, false, false);
                            }
                            break;
                    }//fin switch
                }//fin if (grdDetalle.ActiveCell != null)
            }
        }

        /// <summary>
        /// Rejects a typed supplier code that cannot be loaded, keeping the cell's old value.
        /// </summary>
        private void grdDetalle_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            String sColumnKey = e.Cell.Column.Key;

            if (sColumnKey == "codigoproveedor")
            {

                // With no value, the lookup is skipped and the change is allowed. Leaving the cell
                // while it is DBNull is then blocked by BeforeCellDeactivate.
                if (e.NewValue == null || e.NewValue == DBNull.Value || e.NewValue == (object)"")
                    return;
                // The code is trimmed before the lookup, so " P01 " and "P01" find the same
                // supplier.
                if (!new Proveedor(psConnection).RecuperarRegistro(e.NewValue.ToString().Trim()))
                {
                    CajaDialogo.Error("No se puedo recuperar el proveedor");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs after a cell is committed. It fills in data that depends on it: supplier code and
        /// name after a supplier change, tax and total after a subtotal change, and total after a
        /// tax change.
        /// </summary>
        private void grdDetalle_AfterCellUpdate(object sender, CellEventArgs e)
        {
            String sColumnkey = e.Cell.Column.Key;
            // A cleared subtotal counts as 0 in the tax and total below.
            Decimal dCompra = (e.Cell.Row.Cells["montototalcompra"].Value == DBNull.Value) ? 0m : Convert.ToDecimal(e.Cell.Row.Cells["montototalcompra"].Value);

            switch (sColumnkey)
            {
                case "codigoproveedor":
                    Proveedor oProv = new Proveedor(psConnection);
                    // The lookup is repeated to get the supplier's data. If it fails, the cell is
                    // cleared and the error is shown.
                    if (!oProv.RecuperarRegistro(e.Cell.Value.ToString().Trim()))
                    {
                        e.Cell.Value = DBNull.Value;
                        CajaDialogo.Error("No se puedo recuperar el proveedor");
                        return;
                    }

                    // These grid events are turned off while the code and name are written, so
                    // BeforeCellUpdate does not look up the supplier again for the value written
                    // here. They are turned back on right after.
                    grdDetalle.EventManager.SetEnabled(GridEventIds.CellDataChanged, false);
                    grdDetalle.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);

                    // The code typed by the user is replaced with the code as stored for the
                    // supplier.
                    e.Cell.Row.Cells["codigoproveedor"].Value = oProv.Codigo;
                    e.Cell.Row.Cells["nombreproveedor"].Value = oProv.NombreEmpresa;

                    grdDetalle.EventManager.SetEnabled(GridEventIds.CellDataChanged, true);
                    grdDetalle.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);

                    break;

                case "montototalcompra":

                    // The tax is the subtotal times Impuesto divided by 100, rounded to 2
                    // decimals. The total is the subtotal plus that tax, e.g. a subtotal of 200.00
                    // with a tax of 30.00 gives 230.00.
                    e.Cell.Row.Cells["montototalisv"].Value = Math.Round(dCompra * (soSucursal.Impuesto / 100), 2);
                    e.Cell.Row.Cells["montograntotal"].Value = dCompra + Convert.ToDecimal(e.Cell.Row.Cells["montototalisv"].Value);
                    break;


                // An edited tax is kept as typed; only the total is worked out again, from the
                // subtotal and the new tax.
                case "montototalisv":
                    e.Cell.Row.Cells["montograntotal"].Value = dCompra + Convert.ToDecimal(e.Cell.Row.Cells["montototalisv"].Value);
                    break;
            }
        }

        /// <summary>
        /// Runs before a row's edits are committed to the table. It cancels the commit, so the row
        /// stays in edit, until the row is complete.
        /// </summary>
        private void grdDetalle_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {


            // The row is cancelled if supplier, total, document type or date is missing (DBNull),
            // or the total is 0 or less. Because || stops at the first true test,
            // Convert.ToDecimal is only reached when the total is present.
            if (e.Row.Cells["codigoproveedor"].Value == (object)"" || e.Row.Cells["codigoproveedor"].Value == DBNull.Value
                || e.Row.Cells["montograntotal"].Value == (object)"" || e.Row.Cells["montograntotal"].Value == DBNull.Value
                || e.Row.Cells["tipodocumento"].Value == (object)"" || e.Row.Cells["tipodocumento"].Value == DBNull.Value
                || e.Row.Cells["fecha"].Value == (object)"" || e.Row.Cells["fecha"].Value == DBNull.Value
                || Convert.ToDecimal(e.Row.Cells["montograntotal"].Value) <= 0)
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Loads the document types for the grid's dropdown list and adds the summary totals below
        /// the grid.
        /// </summary>
        private void frmDetalleChequeReembolso_Load(object sender, EventArgs e)
        {
            PgSqlDataAdapter da = new PgSqlDataAdapter("select tipos_documentos as tipodocumento\r\n" +
                                                        "from contabilidad.reembolso_tipos_documentos td\r\n" +
                                                        "order by td.id", psConnection);
            // The table is cleared before filling, so loading the form again does not list the
            // types twice.
            dsDatosReembolso1.tiposdocumentos.Clear();

            // If the query throws, the error is ignored and the dropdown stays empty. The form
            // still opens.
            try
            {
                da.Fill(dsDatosReembolso1.tiposdocumentos);
            }
            catch (Exception)
            {
            }

            // Existing summaries are removed first, so only these three sums appear.
            UltraGridBand band = this.grdDetalle.DisplayLayout.Bands[0];
            band.Summaries.Clear();

            // Each of the three sums (subtotal, tax, total) is right-aligned with thousands
            // separators and two decimals, e.g. 1234.5 shows as 1,234.50.
            SummarySettings summary = this.grdDetalle.DisplayLayout.Bands[0].Summaries.Add(
            SummaryType.Sum, band.Columns["montototalcompra"]);
            summary.Appearance.TextHAlign = HAlign.Right;
            summary.DisplayFormat = "{0:#,##0.00}";
            
            SummarySettings summary2 = this.grdDetalle.DisplayLayout.Bands[0].Summaries.Add(
            SummaryType.Sum, band.Columns["montototalisv"]);
            summary2.Appearance.TextHAlign = HAlign.Right;
            summary2.DisplayFormat = "{0:#,##0.00}";

            SummarySettings summary3 = this.grdDetalle.DisplayLayout.Bands[0].Summaries.Add(
            SummaryType.Sum, band.Columns["montograntotal"]);
            summary3.Appearance.TextHAlign = HAlign.Right;
            summary3.DisplayFormat = "{0:#,##0.00}";

            grdDetalle.Focus();
        }

        /// <summary>
        /// Each time the form is activated with no active cell, the add-row is made active and
        /// editing starts in its supplier column, so typing goes straight into a new line.
        /// </summary>
        private void frmDetalleChequeReembolso_Activated(object sender, EventArgs e)
        {
            if (grdDetalle.ActiveCell == null)
            {
                // TemplateAddRow can be null, which is why the active row is checked again before
                // a cell is chosen.
                grdDetalle.ActiveRow = grdDetalle.Rows.TemplateAddRow;
                if (grdDetalle.ActiveRow != null)
                {
                    if (grdDetalle.ActiveCell == null)
                    {
                        grdDetalle.ActiveCell = grdDetalle.ActiveRow.Cells["codigoproveedor"];
                        grdDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    }
                    else
                        if (!grdDetalle.ActiveCell.IsInEditMode)
                            grdDetalle.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
            }
        }

        private void grdDetalle_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the user in the supplier cell while its value is DBNull. It shows an error,
        /// cancels the move and puts the cell back into edit mode.
        /// </summary>
        private void grdDetalle_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (grdDetalle.ActiveCell.Column.Key == "codigoproveedor" && grdDetalle.ActiveCell.Value == DBNull.Value)
            {
                CajaDialogo.Error("Debe ingresar un Código de Proveedor ó un Numero de RTN del Proveedor");
                e.Cancel = true;
                grdDetalle.PerformAction(UltraGridAction.EnterEditMode);
            }

        }

        private void grdDetalle_AfterCellActivate(object sender, EventArgs e)
        {
        }
    }
}
