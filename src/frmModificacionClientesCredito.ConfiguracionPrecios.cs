/*
 * Edits per-credit-account price settings (a price type and a discount) across five drill-down
 * levels: family, category, class, subclass and product, with one tab and one grid per level.
 * Selecting a tab runs a database function for that level, filtered by the account and by the key
 * codes of the active row in the previous tab's grid, then lays pending edits over the loaded
 * rows. Those pending edits live in DatosFamilia, DatosCategoria, DatosClase, DatosSubClase and
 * DatosProducto, which the AfterCellUpdate handlers refill from the grids. Double-clicking a row
 * moves to the next tab, and changing the client empties all five tables. The form also loads
 * cities into a combo and highlights the grid row under the mouse.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Galnelin.Core;
using Galnelin.CuentasxCobrar.ConfiguracionPrecios;
using Core.Clases.CajaDialogo;
using DevExpress.LookAndFeel;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

#endregion

namespace Galnelin.CuentasXCobrar
{
    public partial class frmModificacionClientesCredito : Form
    {
        /// <summary>
        /// Pressing Enter in the city combo moves focus to the RTN text box, so data entry can go
        /// on from the keyboard.
        /// </summary>
        private void cbxCiudad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtRtn.Focus();
            }
        }

        /// <summary>
        /// Binds the city combo to the city records from the form's shared connection. The stored
        /// value is the city code and the shown text is the name.
        /// </summary>
        private void CargarCiudades()
        {
            CiudadCollection ciudad = new CiudadCollection(pscConnection);
            ciudad.RecuperarRegistros();
            cbxCiudad.DataSource = ciudad.GetTable();
            cbxCiudad.ValueMember = "codigociudad";
            cbxCiudad.DisplayMember = "nombre";
        }

        /// <summary>
        /// Hides the tax and code columns and the column headers in the city dropdown, so only the
        /// city name is shown. Each column fits the dropdown width.
        /// </summary>
        private void cbxCiudad_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["impuesto"].Hidden = true;
            e.Layout.AutoFitColumns = true;
            e.Layout.Bands[0].ColHeadersVisible = false;
            e.Layout.Bands[0].Columns["codigociudad"].Hidden = true;
        }

        /// <summary>
        /// Runs before the tab changes, and e.Tab is the tab being moved to. That lets the target
        /// level load before its grid is shown. Tab indexes 0 to 4 map to family, category, class,
        /// subclass and product.
        /// </summary>
        private void uTab_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
        {
            // With no credit account chosen, nothing is queried and all five level tables are
            // emptied (else branch).
            if (cbxCuentaCredito.Value != null && cbxCuentaCredito.Value != DBNull.Value)
            {
                // Every level returns the account, price type, discount and description. Each case
                // appends its own key columns before the FROM clause, so the result matches the
                // columns of that case's typed table.
                string sql = "select cuentacredito,tipoprecio,descuento,descripcion,";
                string func = @"from autorizaciones_precio.sp_devuelve_detalle_configuracion_precio_cliente_credito (
                                                                                                                                  :cuentacredito,
                                                                                                                                  :tabindex,
                                                                                                                                  :codigofamilia,
                                                                                                                                  :codigocategoria,
                                                                                                                                  :codigoclase,
                                                                                                                                  :codigosubclase,
                                                                                                                                  :codigoproducto) ";
                // The command text stays empty here and is set inside the case that runs. A tab
                // index with no matching case runs no query.
                PgSqlCommand cmd = new PgSqlCommand("",
                    pscConnection);
                cmd.Parameters.Add("cuentacredito", PgSqlType.VarChar).Value = cbxCuentaCredito.Value;
                cmd.Parameters.Add("tabindex", PgSqlType.Int).Value = e.Tab.Index;
                // All level codes start as empty strings. Each case fills only the codes of the
                // levels above its target, taken from the active row of the previous grid.
                cmd.Parameters.Add("codigofamilia", PgSqlType.VarChar).Value = "";
                cmd.Parameters.Add("codigocategoria", PgSqlType.VarChar).Value = "";
                cmd.Parameters.Add("codigoclase", PgSqlType.VarChar).Value = "";
                cmd.Parameters.Add("codigosubclase", PgSqlType.VarChar).Value = "";
                cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = "";
                int index = e.Tab.Index;
                switch (index)
                {
                    case 0:
                        sql += "codigofamilia " + func;
                        cmd.CommandText = sql;
                        // Clearing before Fill matters. Fill merges rows by primary key, so
                        // without it rows from an earlier account or parent would stay in the
                        // grid.
                        dsConfiguracionPrecio1.familia.Clear();
                        PgSqlDataAdapter daFamilia = new PgSqlDataAdapter(cmd);
                        daFamilia.Fill(dsConfiguracionPrecio1.familia);
                        // Lays unsaved edits over the fresh rows. Each pending entry {
                        // codigofamilia, tipoprecio, descuento } is found by account plus family
                        // code, and its values replace those from the database. Entries that match
                        // no loaded row (Find returns null) are skipped.
                        foreach(object[] familia in DatosFamilia){
                            dsConfiguracionPrecio.familiaRow fam=dsConfiguracionPrecio1.familia.FindBycuentacreditocodigofamilia(cbxCuentaCredito.Value.ToString(),familia[0].ToString());
                            if(fam!=null){
                                fam.tipoprecio=Convert.ToInt32(familia[1]);
                                fam.descuento=Convert.ToDecimal(familia[2]);
                            }
                        }
                        break;
                    case 1:
                        // Tabs 1 to 4 need an active row in the previous grid. Without one, the
                        // target table is neither cleared nor reloaded, so it keeps its earlier
                        // contents.
                        if (grdFamilia.ActiveRow != null)
                        {
                            sql += "codigofamilia,codigocategoria " + func;
                            cmd.CommandText = sql;
                            // The category query is filtered by the family of the row chosen on
                            // the family tab.
                            cmd.Parameters["codigofamilia"].Value = grdFamilia.ActiveRow.Cells["codigofamilia"].Value;
                            dsConfiguracionPrecio1.categoria.Clear();
                            PgSqlDataAdapter daFamiliaCategoria = new PgSqlDataAdapter(cmd);
                            daFamiliaCategoria.Fill(dsConfiguracionPrecio1.categoria);
                            // Entries are { codigofamilia, codigocategoria, tipoprecio, descuento
                            // }. For example, { "01", "03", 2, 5.0 } sets price type 2 and
                            // discount 5.0 on the loaded row with key (account, "01", "03"), if
                            // that row is present.
                            foreach (object[] categoria in DatosCategoria)
                            {
                                dsConfiguracionPrecio.categoriaRow fam = dsConfiguracionPrecio1.categoria.FindBycuentacreditocodigofamiliacodigocategoria(cbxCuentaCredito.Value.ToString(), categoria[0].ToString(), categoria[1].ToString());
                                if (fam != null)
                                {
                                    fam.tipoprecio = Convert.ToInt32(categoria[2]);
                                    fam.descuento = Convert.ToDecimal(categoria[3]);
                                }
                            }
                        }
                        break;

                    case 2:
                        if (grdCategoria.ActiveRow != null)
                        {
                            sql += "codigofamilia,codigocategoria,codigoclase " + func;
                            cmd.CommandText = sql;
                            // Family and category both come from the active category row, so the
                            // classes listed belong to that exact pair.
                            cmd.Parameters["codigofamilia"].Value = grdCategoria.ActiveRow.Cells["codigofamilia"].Value;
                            cmd.Parameters["codigocategoria"].Value = grdCategoria.ActiveRow.Cells["codigocategoria"].Value;
                            dsConfiguracionPrecio1.clase.Clear();
                            PgSqlDataAdapter daClase = new PgSqlDataAdapter(cmd);
                            daClase.Fill(dsConfiguracionPrecio1.clase);
                            // The indexes here must match the layout that grdClase_AfterCellUpdate
                            // builds: codes at 0 to 2, price type at 3, discount at 4.
                            foreach(object[] clase in DatosClase){
                                dsConfiguracionPrecio.claseRow fam=dsConfiguracionPrecio1.clase.FindBycuentacreditocodigofamiliacodigocategoriacodigoclase(cbxCuentaCredito.Value.ToString(),clase[0].ToString(),clase[1].ToString(),clase[2].ToString());
                                if(fam!=null){
                                    fam.tipoprecio=Convert.ToInt32(clase[3]);
                                    fam.descuento=Convert.ToDecimal(clase[4]);
                                }
                            }
                        }
                        break;
                    case 3:
                        if (grdClase.ActiveRow != null)
                        {
                            sql += "codigofamilia,codigocategoria,codigoclase,codigosubclase " + func;
                            cmd.CommandText = sql;
                            // The three parent codes are copied from the active class row. The
                            // subclass entries then use codes 0 to 3, price type 4 and discount 5.
                            cmd.Parameters["codigofamilia"].Value = grdClase.ActiveRow.Cells["codigofamilia"].Value;
                            cmd.Parameters["codigocategoria"].Value = grdClase.ActiveRow.Cells["codigocategoria"].Value;
                            cmd.Parameters["codigoclase"].Value = grdClase.ActiveRow.Cells["codigoclase"].Value;
                            dsConfiguracionPrecio1.subclase.Clear();
                            PgSqlDataAdapter daSubclase = new PgSqlDataAdapter(cmd);
                            daSubclase.Fill(dsConfiguracionPrecio1.subclase);
                            foreach(object[] subclase in DatosSubClase){
                                dsConfiguracionPrecio.subclaseRow fam=dsConfiguracionPrecio1.subclase.FindBycuentacreditocodigofamiliacodigocategoriacodigoclasecodigosubclase(cbxCuentaCredito.Value.ToString(),subclase[0].ToString(),subclase[1].ToString(),subclase[2].ToString(),subclase[3].ToString());
                                if(fam!=null){
                                    fam.tipoprecio=Convert.ToInt32(subclase[4]);
                                    fam.descuento=Convert.ToDecimal(subclase[5]);
                                }
                            }
                        }
                        break;
                    case 4:
                        if (grdSubClase.ActiveRow != null)
                        {
                            // The product level selects only codigoproducto as its key. The item
                            // table and DatosProducto are keyed by account and product code alone.
                            sql += "codigoproducto " + func;
                            cmd.CommandText = sql;
                            // All four parent codes come from the active subclass row to narrow
                            // the products returned.
                            cmd.Parameters["codigofamilia"].Value = grdSubClase.ActiveRow.Cells["codigofamilia"].Value;
                            cmd.Parameters["codigocategoria"].Value = grdSubClase.ActiveRow.Cells["codigocategoria"].Value;
                            cmd.Parameters["codigoclase"].Value = grdSubClase.ActiveRow.Cells["codigoclase"].Value;
                            cmd.Parameters["codigosubclase"].Value = grdSubClase.ActiveRow.Cells["codigosubclase"].Value;
                            dsConfiguracionPrecio1.item.Clear();
                            PgSqlDataAdapter daProducto = new PgSqlDataAdapter(cmd);
                            daProducto.Fill(dsConfiguracionPrecio1.item);
                            foreach (object[] item in DatosProducto)
                            {
                                dsConfiguracionPrecio.itemRow fam = dsConfiguracionPrecio1.item.FindBycuentacreditocodigoproducto(cbxCuentaCredito.Value.ToString(), item[0].ToString());
                                if (fam != null)
                                {
                                    fam.tipoprecio = Convert.ToInt32(item[1]);
                                    fam.descuento = Convert.ToDecimal(item[2]);
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                // Without an account, no level can be filtered. Clearing every table keeps grids
                // from showing another account's data.
                dsConfiguracionPrecio1.familia.Clear();
                dsConfiguracionPrecio1.categoria.Clear();
                dsConfiguracionPrecio1.clase.Clear();
                dsConfiguracionPrecio1.subclase.Clear();
                dsConfiguracionPrecio1.item.Clear();
            }
        }

        /// <summary>
        /// Double-clicking a family row switches to the category tab. That raises
        /// SelectedTabChanging, which loads categories for this active row. With no active row,
        /// nothing happens.
        /// </summary>
        private void grdFamilia_DoubleClick(object sender, EventArgs e)
        {
            if (((UltraGrid)sender).ActiveRow != null)
            {
                uTab.SelectedTab = uTab.Tabs[1];
            }
        }

        /// <summary>
        /// Runs after the switch and puts keyboard focus on the grid of the new tab, so editing can
        /// start right away.
        /// </summary>
        private void uTab_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            switch (e.Tab.Index)
            {
                case 0:
                    grdFamilia.Focus();
                    break;
                case 1:
                    grdCategoria.Focus();
                    break;
                case 2:
                    grdClase.Focus();
                    break;
                case 3:
                    grdSubClase.Focus();
                    break;
                case 4:
                    grdItems.Focus();
                    break;
            }
        }

        /// <summary>
        /// Same drill-down step: category to class, loaded through SelectedTabChanging.
        /// </summary>
        private void grdCategoria_DoubleClick(object sender, EventArgs e)
        {
            if (((UltraGrid)sender).ActiveRow != null)
            {
                uTab.SelectedTab = uTab.Tabs[2];
            }
        }

        /// <summary>
        /// Class to subclass, using the active class row as the filter.
        /// </summary>
        private void grdClase_DoubleClick(object sender, EventArgs e)
        {
            if (((UltraGrid)sender).ActiveRow != null)
            {
                uTab.SelectedTab = uTab.Tabs[3];
            }
        }

        /// <summary>
        /// Subclass to product, the last level. The product grid has no double-click step.
        /// </summary>
        private void grdSubClase_DoubleClick(object sender, EventArgs e)
        {
            if (((UltraGrid)sender).ActiveRow != null)
            {
                uTab.SelectedTab = uTab.Tabs[4];
            }
        }

        /* resalta la fila donde
     * se encuentre el mouse en el grid
     */
        private void EfectoMouseOverGrid(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Converts the screen cursor position to grid client coordinates and finds the element
            // under it within the element that raised the event.
            UIElement element =
                e.Element.ElementFromPoint(
                    ((UltraGrid)sender).PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y)));


            // Every row in the grid's Rows collection is reset to plain white first, so only one
            // row stays highlighted as the mouse moves.
            foreach (
                UltraGridRow utltraGridRow in ((UltraGrid)sender).Rows)
            {
                utltraGridRow.Appearance.BackColor = Color.White;
                utltraGridRow.Appearance.BackColor2 =
                    Color.White;
            }

            try
            {
                // Walks up from the hovered element to the row that contains it. Headers and empty
                // space give null, which leaves all rows white.
                UltraGridRow row = element.GetContext(typeof(UltraGridRow), true) as UltraGridRow;

                //Si se encuentra fila actual se pinta de color amarillo
                if (row != null)
                {
                    // The highlight is a vertical gradient from white to yellow.
                    row.Appearance.BackColor = Color.White;
                    row.Appearance.BackColor2 = Color.Yellow;
                    row.Appearance.BackGradientStyle = GradientStyle.Vertical;
                }
            }
            catch (Exception)
            {
                // Any exception while resolving the row is swallowed, so the grid is left with
                // every row reset to white.
                ;
            }
        }

        /// <summary>
        /// Shared mouse-over entry point for the grids, which passes on to the highlight routine.
        /// </summary>
        private void OnMouseOverGrid(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            EfectoMouseOverGrid(sender, e);
        }

        private void grdFamilia_AfterRowUpdate(object sender, RowEventArgs e)
        {
        }

        private void grdCategoria_AfterRowUpdate(object sender, RowEventArgs e)
        {
        }

        private void grdClase_AfterRowUpdate(object sender, RowEventArgs e)
        {
        }

        private void grdSubClase_AfterRowUpdate(object sender, RowEventArgs e)
        {
        }

        private void grdItems_AfterRowUpdate(object sender, RowEventArgs e)
        {
        }

        private void grdFamilia_CellChange(object sender, CellEventArgs e)
        {
            
        }

        private void grdCategoria_CellChange(object sender, CellEventArgs e)
        {

        }

        private void grdClase_CellChange(object sender, CellEventArgs e)
        {

        }

        private void grdSubClase_CellChange(object sender, CellEventArgs e)
        {

        }

        private void grdItems_CellChange(object sender, CellEventArgs e)
        {

        }

        /// <summary>
        /// A new client invalidates the loaded price rows, so all five level tables are emptied.
        /// The pending-edit lists are not touched here.
        /// </summary>
        private void cbxCodigoCliente_ValueChanged(object sender, EventArgs e)
        {
            dsConfiguracionPrecio1.familia.Clear();
            dsConfiguracionPrecio1.categoria.Clear();
            dsConfiguracionPrecio1.clase.Clear();
            dsConfiguracionPrecio1.subclase.Clear();
            dsConfiguracionPrecio1.item.Clear();
        }

        /// <summary>
        /// After any cell commit, every row of the family grid, not just the edited one, is copied
        /// into DatosFamilia as { codigofamilia, tipoprecio, descuento }. The entry is added, or
        /// overwritten when one with the same family code exists.
        /// </summary>
        private void grdFamilia_AfterCellUpdate(object sender, CellEventArgs e)
        {
            foreach (UltraGridRow row in grdFamilia.Rows)
            {
                object[] datos = new object[3];
                datos[0] = row.Cells["codigofamilia"].Value;
                // A price type of 0 is stored as 0 in the pending family entry. For example, a row
                // with price type 0 and discount 5 is kept as { code, 0, 5 }.
                if (Convert.ToInt32(row.Cells["tipoprecio"].Value) == 0)
                {
                    datos[1] = 0;
                }
                else
                {
                    datos[1] = Convert.ToInt32(row.Cells["tipoprecio"].Value);
                }
                // Discount is kept in the entry as a Decimal and read back with Convert.ToDecimal
                // when a tab reloads.
                datos[2] = Convert.ToDecimal(row.Cells["descuento"].Value);
                // Linear search by code, compared as strings. pos stays -1 when no entry matches,
                // and sel counts the index being checked.
                int pos = -1; int sel=-1;
                foreach (object[] fila in DatosFamilia)
                {
                    sel++;
                    if (datos[0].ToString() == fila[0].ToString())
                    {
                        pos = sel; break;
                    }
                }
                // The match is overwritten in place, so there is at most one entry per family
                // code. Entries from earlier parents stay in the list and are applied again when
                // their rows are reloaded.
                if (pos == -1) { DatosFamilia.Add(datos); }
                else { ((object[])DatosFamilia[pos])[0] = datos[0]; ((object[])DatosFamilia[pos])[1] = datos[1]; ((object[])DatosFamilia[pos])[2] = datos[2]; }
            }
        }

        /// <summary>
        /// Same snapshot for categories. Entries are keyed by the family and category pair, because
        /// one category code can appear under more than one family.
        /// </summary>
        private void grdCategoria_AfterCellUpdate(object sender, CellEventArgs e)
        {
            foreach (UltraGridRow row in grdCategoria.Rows)
            {
                object[] datos = new object[4];
                datos[0] = row.Cells["codigofamilia"].Value;
                datos[1] = row.Cells["codigocategoria"].Value;
                // Price type is stored as Int32 and discount as Decimal, which are the types the
                // tab reload reads back with Convert.
                datos[2] = Convert.ToInt32(row.Cells["tipoprecio"].Value);
                datos[3] = Convert.ToDecimal(row.Cells["descuento"].Value);
                int pos = -1; int sel = -1;
                foreach (object[] fila in DatosCategoria)
                {
                    sel++;
                    // Both key parts must match. For example, ("01","03") and ("02","03") are
                    // separate entries.
                    if (datos[0].ToString() == fila[0].ToString() && datos[1].ToString() == fila[1].ToString())
                    {
                        pos = sel; break;
                    }
                }
                if (pos == -1) { DatosCategoria.Add(datos); }
                else { ((object[])DatosCategoria[pos])[0] = datos[0]; ((object[])DatosCategoria[pos])[1] = datos[1]; ((object[])DatosCategoria[pos])[2] = datos[2]; ((object[])DatosCategoria[pos])[3] = datos[3]; }
            }
        }

        /// <summary>
        /// Class entries hold { codigofamilia, codigocategoria, codigoclase, tipoprecio, descuento
        /// }, keyed by the first three codes.
        /// </summary>
        private void grdClase_AfterCellUpdate(object sender, CellEventArgs e)
        {
            foreach (UltraGridRow row in grdClase.Rows)
            {
                object[] datos = new object[5];
                datos[0] = row.Cells["codigofamilia"].Value;
                datos[1] = row.Cells["codigocategoria"].Value;
                datos[2] = row.Cells["codigoclase"].Value;
                datos[3] = Convert.ToInt32(row.Cells["tipoprecio"].Value);
                datos[4] = Convert.ToDecimal(row.Cells["descuento"].Value);
                int pos = -1; int sel = -1;
                foreach (object[] fila in DatosClase)
                {
                    sel++;
                    if (datos[0].ToString() == fila[0].ToString() && datos[1].ToString() == fila[1].ToString() && datos[2].ToString() == fila[2].ToString())
                    {
                        pos = sel; break;
                    }
                }
                if (pos == -1) { DatosClase.Add(datos); }
                else { ((object[])DatosClase[pos])[0] = datos[0]; ((object[])DatosClase[pos])[1] = datos[1]; ((object[])DatosClase[pos])[2] = datos[2]; ((object[])DatosClase[pos])[3] = datos[3]; ((object[])DatosClase[pos])[4] = datos[4]; }
            }
        }

        /// <summary>
        /// Subclass entries have six slots: four key codes, then price type at 4 and discount at 5,
        /// the indexes the subclass tab reload reads.
        /// </summary>
        private void grdSubClase_AfterCellUpdate(object sender, CellEventArgs e)
        {
            foreach (UltraGridRow row in grdSubClase.Rows)
            {
                object[] datos = new object[6];
                datos[0] = row.Cells["codigofamilia"].Value;
                datos[1] = row.Cells["codigocategoria"].Value;
                datos[2] = row.Cells["codigoclase"].Value;
                datos[3] = row.Cells["codigosubclase"].Value;
                datos[4] = Convert.ToInt32(row.Cells["tipoprecio"].Value);
                datos[5] = Convert.ToDecimal(row.Cells["descuento"].Value);
                int pos = -1; int sel = -1;
                foreach (object[] fila in DatosSubClase)
                {
                    sel++;
                    if (datos[0].ToString() == fila[0].ToString() && datos[1].ToString() == fila[1].ToString() && datos[2].ToString() == fila[2].ToString() && datos[3].ToString() == fila[3].ToString())
                    {
                        pos = sel; break;
                    }
                }
                if (pos == -1) { DatosSubClase.Add(datos); }
                else { ((object[])DatosSubClase[pos])[0] = datos[0]; ((object[])DatosSubClase[pos])[1] = datos[1]; ((object[])DatosSubClase[pos])[2] = datos[2]; ((object[])DatosSubClase[pos])[3] = datos[3]; ((object[])DatosSubClase[pos])[4] = datos[4]; ((object[])DatosSubClase[pos])[5] = datos[5]; }
            }
        }

        /// <summary>
        /// Product entries are keyed only by codigoproducto, matching the account and product key
        /// the item table uses for lookup.
        /// </summary>
        private void grdItems_AfterCellUpdate(object sender, CellEventArgs e)
        {
            foreach (UltraGridRow row in grdItems.Rows)
            {
                object[] datos = new object[3];
                datos[0] = row.Cells["codigoproducto"].Value;
                datos[1] = Convert.ToInt32(row.Cells["tipoprecio"].Value);
                datos[2] = Convert.ToDecimal(row.Cells["descuento"].Value);
                int pos = -1; int sel = -1;
                foreach (object[] fila in DatosProducto)
                {
                    sel++;
                    if (datos[0].ToString() == fila[0].ToString())
                    {
                        pos = sel; break;
                    }
                }
                if (pos == -1) { DatosProducto.Add(datos); }
                else { ((object[])DatosProducto[pos])[0] = datos[0]; ((object[])DatosProducto[pos])[1] = datos[1]; ((object[])DatosProducto[pos])[2] = datos[2]; }
            }
        }

        /// <summary>
        /// Enters edit mode as soon as a cell becomes active, so typing changes the value without a
        /// click first.
        /// </summary>
        private void grid_AfterCellActivate(object sender, EventArgs e)
        {
            ((UltraGrid)sender).PerformAction(UltraGridAction.EnterEditMode);
        }

        private void grdFamilia_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        /// <summary>
        /// Row-level check before a row is committed. A positive discount with price type 0 cancels
        /// the update and shows a warning. For example, discount 10 with type 0 is refused, while
        /// discount 0 with type 0 or discount 10 with type 2 passes.
        /// </summary>
        private void ValidarTipoPrecioDescuento(object sender, CancelableRowEventArgs e)
        {
            if (Convert.ToDecimal(e.Row.Cells["descuento"].Value) > 0 && Convert.ToInt32(e.Row.Cells["tipoprecio"].Value) == 0)
            {
                e.Cancel = true;
                CajaDialogo.Exclamation("No se permite configurar descuento sin previamente haber definido el Tipo de Precio.");
            }
        }

        /// <summary>
        /// Enter leaves edit mode, which commits the cell value. That raises the grid's
        /// AfterCellUpdate and refreshes the pending-edit list.
        /// </summary>
        private void KeydownGenerico(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ((UltraGrid)sender).PerformAction(UltraGridAction.ExitEditMode);
            }
        }
    }
}
