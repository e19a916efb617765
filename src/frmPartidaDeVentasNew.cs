/*
 * Builds, reviews and posts the daily sales journal entry (partida) for one branch and date in a
 * PostgreSQL database. The branch comes from the constructor and the user picks the date.
 * Generating fills the cPartida_Detalle control with the proposed lines and fills the right-hand
 * grid with document types and their documents; events from the detail control switch the
 * Contabilizar button on and off. Posting either creates a new partida with its lines or replaces
 * the lines of an existing one, then runs the day and liquidation procedures inside one
 * transaction and opens a report. Unchecking a document in the grid runs statements right away
 * that mark it pending and delete its unprocessed payment rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Core.Contabilidad;
using Infragistics.Win;
using Devart.Data.PostgreSql;
using Galnelin.CuentasxCobrar.DataSets;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Every query reads the branch and date straight from cmbSucursal and cmbFecha, so those two
    /// controls hold the state that the generation and posting steps share.
    /// </summary>
    public class frmPartidaDeVentasNew : Form
    {
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraButton cmdCargarPartidadeVentas;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        /// <summary>
        /// Child control that computes and shows the partida lines. Its grDetalle rows are what
        /// gets saved, and its events drive cmdContabilizar.Enabled.
        /// </summary>
        private cPartida_Detalle cDetallePartida;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private Infragistics.Win.Misc.UltraButton cmdContabilizar;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbFecha;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Holds tiposdocumentos, which is parent band 0 of grDocumentoContabilizar, and
        /// detalletiposdocumentos, which is band 1. Both are cleared and refilled on each
        /// generation.
        /// </summary>
        private Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja dsTiposDocumentos;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private Infragistics.Win.UltraWinGrid.UltraGrid grDocumentoContabilizar;
        /// <summary>
        /// When checked, generation and posting work on the existing partida number in
        /// txtNumeroPartida instead of creating a new one.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRecontabilizar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumeroPartida;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbSucursal;
        /// <summary>
        /// Single connection used by every command and adapter here. cmdContabilizar_Click begins
        /// its transaction on it, so it has to be open by then.
        /// </summary>
        private PgSqlConnection psConnection;
        public string cajaid;
        private cPartida_Detalle cPartida_Detalle1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtRangoDocumentosAfectados;

        /* Constructor que recibe conexion y sucursal */
        public frmPartidaDeVentasNew(PgSqlConnection pConnection, string pSucursal)
        {
            InitializeComponent();
            psConnection = pConnection;
            // Branches are bound before the value is assigned, so pSucursal can match a
            // ValueMember entry.
            CargarSucursales();
            cDetallePartida.PgConnection = psConnection;
            cDetallePartida.Sucursal = pSucursal;
            cmbSucursal.Value = pSucursal;
            // Defaults to today. Nothing is generated until the user presses the generate button.
            cmbFecha.Value = DateTime.Now;
        }
        /* Constructor que recibe conexion, sucursal y fecha */
        public frmPartidaDeVentasNew(PgSqlConnection pConnection, string pSucursal,DateTime pFecha)
        {
            InitializeComponent();
            psConnection = pConnection;
            CargarSucursales();
            cDetallePartida.PgConnection = psConnection;
            cDetallePartida.Sucursal = pSucursal;
            cmbSucursal.Value = pSucursal;
            cmbFecha.Value = pFecha;
            cDetallePartida.Focus();
            // Runs generation at once for the given date, then locks the date so the loaded
            // partida stays tied to it.
            cmbFecha_Leave(this,EventArgs.Empty);
            cmdCargarPartidadeVentas_Click(this, EventArgs.Empty);
            cmbFecha.ReadOnly = true;
            
            cDetallePartida.Focus();
        }
        /// <summary>
        /// Binds the active branches to the combo. The combo shows descripcion, and its Value is
        /// the sucursal code that every other query passes as a parameter.
        /// </summary>
        void CargarSucursales(){
            //llenar combo de sucursales
            PgSqlDataAdapter da = new PgSqlDataAdapter( "select sucursal,descripcion from public.localidades where activa = true order by sucursal ;",psConnection);
            DataTable dt = new DataTable("dt1");
            da.Fill(dt);
            this.cmbSucursal.DataSource = dt;
            this.cmbSucursal.DisplayMember = "descripcion";
            this.cmbSucursal.ValueMember = "sucursal";
        }
        private void cmdCargarPartidadeVentas_Click(object sender, EventArgs e)
        {
            // With no branch value there is nothing to query, so generation stops before touching
            // the detail control.
            if (cmbSucursal.Value == null)
            {
                MessageBox.Show("Debe ingresar la sucursal");
                cmbSucursal.Focus();
                return;
            }
            // The detail control is reset and given the connection, date and branch before its
            // loaders run. Its commission range is the single selected day, because from and to
            // are the same date.
            cDetallePartida.Limpiar();
            cDetallePartida.PgConnection = psConnection;
            cDetallePartida.Fecha = Convert.ToDateTime(cmbFecha.Value);
            cDetallePartida.Sucursal = cmbSucursal.Value.ToString();
            cDetallePartida.ComisionDesde = Convert.ToDateTime(cmbFecha.Value);
            cDetallePartida.ComisionHasta = Convert.ToDateTime(cmbFecha.Value);
            // The detail control's own branch and department lists are reloaded on every
            // generation.
            cDetallePartida.CargarSucursales();
            cDetallePartida.CargarDepartamentos();


            //Verifica si es recontabilizacion
            if (chkRecontabilizar.Checked)
            {
                // Recontabilization loads the documents tied to an existing partida number, then
                // that partida's lines.
                Cargar_NC_DEP_a_ReContabilizar();
                // Convert.ToInt32 needs a number here; the DBNull that cmdLimpiar_Click stores in
                // the editor makes it throw InvalidCastException.
                cDetallePartida.NumeroPartida = Convert.ToInt32(txtNumeroPartida.Value);
                cDetallePartida.CargarPartidaVentasRecontabilizacion();
            }
            else
            {
                // First posting loads the documents for branch and date, then a freshly computed
                // partida.
                Cargar_NC_DEP_a_Contabilizar();
                cDetallePartida.CargarPartidaVentas();
            }
        }
        /// <summary>
        /// Refills the grid for an existing partida. The parent rows are the fixed list of seven
        /// document types. The child rows are the documents that sp_devuelve_documento_contabilizar
        /// returns for branch, date and partida number, each with its monto and contabilizar flag.
        /// </summary>
        void Cargar_NC_DEP_a_ReContabilizar() {
            // Clearing the dataset and each table keeps rows from an earlier generation out of the
            // new load.
            dsTiposDocumentos.Clear();//limpia
            dsTiposDocumentos.detalletiposdocumentos.Clear();
            dsTiposDocumentos.tiposdocumentos.Clear();

            //FACTURAS
            PgSqlDataAdapter daFacturas = new PgSqlDataAdapter("SELECT 1 as \"tipodocumento\", "
                + "		'Facturas' as \"descripcion\" "
                + "UNION "
                + "SELECT  2, "
                + "         'Cambios Devoluciones' "
                + "union "
                + "SELECT 3, "
                + "		'Recibos' "
                + "UNION "
                + "SELECT 4, "
                + "         'Comisiones Mecanicos' "
                + "union "
                + "SELECT 5, "
                + "		'Notas de Credito' "
                + "UNION "
                + "SELECT 6, "
                + "		'Deposito de Bancos' "
                + "union "
                + "SELECT 7, "
                + "		'Nota de Credito ' ",psConnection);

            // UNION removes duplicates and, with no ORDER BY, leaves row order to the server. The
            // tipodocumento code is what AfterCellUpdate reads from a parent row to choose its
            // statements.
            daFacturas.Fill(dsTiposDocumentos.tiposdocumentos);
            // Same procedure as the first-posting path, with the partida number as a third
            // argument.
            PgSqlCommand command = new PgSqlCommand("select tipodocumento,numerodocumento,monto,contabilizar from contabilidad.sp_devuelve_documento_contabilizar(:sucursal, :fecha,:numeropartida) ",psConnection);
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;
            command.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            command.Parameters.Add("numeropartida", PgSqlType.Int).Value = txtNumeroPartida.Value;
            PgSqlDataAdapter daDetalle = new PgSqlDataAdapter(command);
            daDetalle.Fill(dsTiposDocumentos.detalletiposdocumentos);

            // The sum of the child band's monto column is rebuilt after each fill. Clearing first
            // stops repeated generations from stacking duplicate summaries.
            grDocumentoContabilizar.DisplayLayout.Bands[1].Summaries.Clear();
            grDocumentoContabilizar.DisplayLayout.Bands[1].Summaries.Add("monto1", Infragistics.Win.UltraWinGrid.SummaryType.Sum, grDocumentoContabilizar.DisplayLayout.Bands[1].Columns["monto"]);

        }
        /// <summary>
        /// Same load as Cargar_NC_DEP_a_ReContabilizar, but it calls the two-argument procedure for
        /// branch and date and leaves the band 1 summaries as they are.
        /// </summary>
        void Cargar_NC_DEP_a_Contabilizar() {
            dsTiposDocumentos.Clear();//limpia
            dsTiposDocumentos.detalletiposdocumentos.Clear();
            dsTiposDocumentos.tiposdocumentos.Clear();
            //FACTURAS
            PgSqlDataAdapter daFacturas = new PgSqlDataAdapter("SELECT 1 as \"tipodocumento\", "
                + "		'Facturas' as \"descripcion\" "
                + "UNION "
                + "SELECT  2, "
                + "         'Cambios Devoluciones' "
                + "union "
                + "SELECT 3, "
                + "		'Recibos' "
                + "UNION "
                + "SELECT 4, "
                + "         'Comisiones Mecanicos' "
                + "union "
                + "SELECT 5, "
                + "		'Notas de Credito' "
                + "UNION "
                + "SELECT 6, "
                + "		'Deposito de Bancos' "
                + "union "
                + "SELECT 7, "
                + "		'Nota de Credito'",psConnection);

            daFacturas.Fill(dsTiposDocumentos.tiposdocumentos);

            PgSqlCommand command = new PgSqlCommand("select tipodocumento,numerodocumento,monto,contabilizar from contabilidad.sp_devuelve_documento_contabilizar(:sucursal, :fecha) ",psConnection);
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;
            command.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;

            PgSqlDataAdapter daDetalle = new PgSqlDataAdapter(command);
            daDetalle.Fill(dsTiposDocumentos.detalletiposdocumentos);
        }
        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Returns the form to its idle state: posting disabled, recontabilization off with its
        /// number set to DBNull, and the detail lines emptied. It also runs after every successful
        /// posting.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            cmdContabilizar.Enabled = false;
            chkRecontabilizar.Checked = false;
            chkRecontabilizar.Enabled = false;
            txtNumeroPartida.Enabled = false;
            txtNumeroPartida.Value = DBNull.Value;
            cDetallePartida.Limpiar();
            cmbSucursal.Focus();
        }
        /// <summary>
        /// Raised through eTotalPartidaCuadran. This handler is the only code in the form that
        /// enables cmdContabilizar.
        /// </summary>
        void cDetallePartida_eTotalPartidaCuadran()
        {
            cmdContabilizar.Enabled = true;
        }
        /// <summary>
        /// eTotalPartidaNoCuadran and eError both disable posting, so the button stays off until
        /// eTotalPartidaCuadran fires again.
        /// </summary>
        void cDetallePartida_eTotalPartidaNoCuadran()
        {
            cmdContabilizar.Enabled = false;
        }
        /// <summary>
        /// A key event in the detail grid moves focus to the post button.
        /// </summary>
        private void cDetallePartida_eGridKeyDown()
        {
            cmdContabilizar.Focus();
        }
        void cDetallePartida_eError()
        {
            cmdContabilizar.Enabled = false;
        }
        private void cmbSucursal_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void cmbFecha_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Posts the displayed partida in a fixed order. The confirmation and a non-empty detail
        /// grid come first. Then every database step runs inside one transaction, followed by the
        /// commit, the report and the form reset. Any exception rolls back and shows the message
        /// with its source and stack trace.
        /// </summary>
        private void cmdContabilizar_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Esta seguro de contabilizar este dia?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

            // Example: if generation produced 0 rows in grDetalle, the user is told to regenerate
            // and nothing is opened or written.
            if (cDetallePartida.grDetalle.Rows.Count == 0)
            {
                MessageBox.Show("No hay datos para guardar, vuelva a generar la partida de ingresos!!");
                return;
            }
            if (result == DialogResult.No)
            {
                return;
            }
            // The transaction begins only after both checks pass, so returning early never leaves
            // one open.
            PgSqlTransaction pgTransaction = psConnection.BeginTransaction();
            try
            {
                // New partida: the header insert returns the number that the day procedure and the
                // report then use.
                if (!chkRecontabilizar.Checked)
                {
                    // Guardar partida maestro
                    int NumeroPartida = GuardarPartidaContable();
                    // Contabilizar Transaccion 
                    ContabilizarDia(NumeroPartida);

                    ContabilizarLiquidacion();
                    pgTransaction.Commit();
                    MessageBox.Show("PARTIDA CONTABILIZADA SATISFACTORIAMENTE" + "\n" + "SE HA CREO LA PARTIDA NO." + NumeroPartida);
                    Galnelin.Reportes.frmReporteador frmReporteador = new Galnelin.Reportes.frmReporteador(new RptPartidaVenta(psConnection, NumeroPartida, 1, ""));
                    // The report runs only after Commit and reads the committed partida by its
                    // number.
                    frmReporteador.ShowDialog();
                }
                else
                {
                    // Recontabilization keeps the existing number. Its detail rows are deleted,
                    // the grid rows are reinserted under the same number, and then the
                    // recontabilization procedure runs for branch, date and that number.
                    BorrarDetallePartida(Convert.ToInt32(txtNumeroPartida.Value));//borra detalle partida
                    GuardarDetallePartidaContable(Convert.ToInt32(txtNumeroPartida.Value));
                    ReContabilizarDia(Convert.ToInt32(txtNumeroPartida.Value));

                    ContabilizarLiquidacion();
                    pgTransaction.Commit();
                    MessageBox.Show("PARTIDA RECONTABILIZADA SATISFACTORIAMENTE" + "\n" + "SE HA MODIFICADO SATISFACTORIAMENTE LA PARTIDA NO." + Convert.ToInt32(txtNumeroPartida.Value));
                    Galnelin.Reportes.frmReporteador frmReporteador = new Galnelin.Reportes.frmReporteador(new RptPartidaVenta(psConnection, Convert.ToInt32(txtNumeroPartida.Value), 1, ""));
                    // Unlike the first-posting report, this one opens non-modally as a child of
                    // this form's MDI parent.
                    frmReporteador.MdiParent = this.MdiParent;
                    frmReporteador.Show();
               }
                // The reset disables cmdContabilizar until the detail control raises its balance
                // event again.
                cmdLimpiar_Click(sender, e);
            }
            catch (Exception ex)
            {
                pgTransaction.Rollback();
                MessageBox.Show(ex.Message + ex.Source + ex.StackTrace);
            }
        }

        /// <summary>
        /// Posts the branch's liquidation for the selected date. Any exception is shown here and
        /// passed back, so cmdContabilizar_Click rolls back instead of committing.
        /// </summary>
        private void ContabilizarLiquidacion()
        {
            try
            {
                // Takes the date first and the branch second, the reverse of the other procedures
                // here.
                PgSqlCommand command = new PgSqlCommand("select * from contabilidad.sp_contabilizar_liquidacion(:p_fecha,:p_sucursal);", psConnection);
                command.Parameters.Add("p_fecha", PgSqlType.Date).Value = cmbFecha.Value;
                command.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show("¡No se pudo Contabilizar la Liquidación!\n"+
                                       "Un Error con la Base de Datos ocurrió\n" +
                                       ex.Message,
                                       "Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                throw;
            }
            
        }
        /// <summary>
        /// Returns true only when ExecuteScalar finds no liquidacion row for the branch and date.
        /// Example: a row whose contabilizada is NULL comes back as DBNull, not null, so the method
        /// returns false.
        /// </summary>
        private bool bNoHayLiquidacion(Object sucursal, Object fecha)
        {
            PgSqlCommand Sqlcommand = new PgSqlCommand("select contabilizada from contabilidad.liquidacion where sucursal = :sucursal and fechaliquidacion = :fecha", psConnection);
            Sqlcommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            Sqlcommand.Parameters.Add("fecha", PgSqlType.Date).Value = fecha;
            Object result = Sqlcommand.ExecuteScalar();

            if (result == null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Runs sp_recontabilizar_dia for the selected branch and date with the kept partida
        /// number; any result set is ignored.
        /// </summary>
        private void ReContabilizarDia(Int32 NumeroPartida)
        {
            PgSqlCommand command = new PgSqlCommand("select * from contabilidad.sp_recontabilizar_dia(:sucursal, :fecha,:numeropartida)", psConnection);
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;
            command.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            command.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Inserts one partidadetalle row per detail grid row under the given number. It passes
        /// seven arguments, including Excenta, and trims the account and branch.
        /// GuardarPartidaContable makes the six-argument call without Excenta.
        /// </summary>
        private void GuardarDetallePartidaContable(Int32 NumeroPartida)
        {
            foreach (UltraGridRow row in cDetallePartida.grDetalle.Rows)
            { 
                PgSqlCommand command = new PgSqlCommand("select * from contabilidad.sp_insert_partidadetalle( :numeropartida, :codigocuenta, :debe, :haber,:sucursal,:depto,:excenta)", psConnection);

                command.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
                // ToString on a null cell throws, so each row needs codigocuenta and Sucursal
                // values.
                command.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = row.Cells["codigocuenta"].Value.ToString().Trim();
                command.Parameters.Add("debe", PgSqlType.Numeric).Value = row.Cells["debe"].Value;
                command.Parameters.Add("haber", PgSqlType.Numeric).Value = row.Cells["haber"].Value;
                command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = row.Cells["Sucursal"].Value.ToString().Trim();
                command.Parameters.Add("depto", PgSqlType.Int).Value = row.Cells["Depto"].Value;
                command.Parameters.Add("excenta", PgSqlType.Boolean).Value = row.Cells["Excenta"].Value;

                command.ExecuteScalar();
            }
        }
        /// <summary>
        /// Calls sp_delete_partidadetalle for the number. It runs before the reinsert so the lines
        /// are replaced rather than added alongside the old ones.
        /// </summary>
        private void BorrarDetallePartida(Int32 NumeroPartida) {
            PgSqlCommand command = new PgSqlCommand("select * from contabilidad.sp_delete_partidadetalle(:numeropartida)", psConnection);
            command.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
            command.ExecuteScalar();
        }
        /// <summary>
        /// Runs sp_contabilizar_dia for branch, date and the newly created partida number.
        /// </summary>
        private void ContabilizarDia(int pNumeroPartida)
        {
            PgSqlCommand command = new PgSqlCommand("select * from contabilidad.sp_contabilizar_dia(:sucursal, :fecha,:numeropartida)", psConnection);
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;
            command.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            command.Parameters.Add("numeropartida", PgSqlType.Int).Value = pNumeroPartida;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the partida header of type ING and its detail lines, and returns the header
        /// number. Convert.ToInt32 turns the scalar from the first column of the first row into
        /// that number; a null scalar gives 0 and DBNull throws.
        /// </summary>
        private int GuardarPartidaContable()
        {
            PgSqlCommand command = new PgSqlCommand("select * from contabilidad.sp_insert_partida( :fecha, :concepto, :tipopartida, :sucursal) ", psConnection);
            command.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
            // cmbSucursal.Text shows descripcion while Value holds the code, so the concept
            // carries the upper-cased description next to the calendar text.
            command.Parameters.Add("concepto", PgSqlType.VarChar).Value = "PARTIDA DE VENTAS DEL " + cmbFecha.Text + " SUCURSAL " + cmbSucursal.Text.ToUpper();
            command.Parameters.Add("tipopartida", PgSqlType.VarChar).Value = "ING";
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;
            int NumeroPartida;
            NumeroPartida = Convert.ToInt32(command.ExecuteScalar());

            // Guardar partida detalle
            foreach (UltraGridRow row in cDetallePartida.grDetalle.Rows)
            {
                PgSqlCommand command2 = new PgSqlCommand("select * from contabilidad.sp_insert_partidadetalle( :numeropartida, :codigocuenta, :debe, :haber,:sucursal,:depto)", psConnection);
                command2.Parameters.Add("numeropartida", PgSqlType.Int).Value = NumeroPartida;
                command2.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = row.Cells["codigocuenta"].Value.ToString().Trim();
                command2.Parameters.Add("debe", PgSqlType.Numeric).Value = row.Cells["debe"].Value;
                command2.Parameters.Add("haber", PgSqlType.Numeric).Value = row.Cells["haber"].Value;
                // Sucursal is passed untrimmed here, unlike in GuardarDetallePartidaContable.
                command2.Parameters.Add("sucursal", PgSqlType.VarChar).Value = row.Cells["Sucursal"].Value;
                command2.Parameters.Add("depto", PgSqlType.Int).Value = row.Cells["Depto"].Value;

                command2.ExecuteScalar();
            }
            return NumeroPartida;
        }

        private void cmbFecha_ValueChanged(object sender, EventArgs e)
        {

        }
        private void grDocumentoContabilizar_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {

        }
        /// <summary>
        /// Acts only on child rows; group-by rows and top-level type rows are skipped. Checking a
        /// document does nothing. Unchecking one asks first, and answering No sets the cell back to
        /// true, which raises this handler again and lands in the do-nothing branch.
        /// </summary>
        private void grDocumentoContabilizar_AfterCellUpdate(object sender, CellEventArgs e)
        {
            //si es un parent row devuelve el mismo row
            if (!(grDocumentoContabilizar.ActiveRow is UltraGridGroupByRow) && grDocumentoContabilizar.ActiveRow.ParentRow != null)
            {
                int TipoDocumento = Convert.ToInt32(grDocumentoContabilizar.ActiveRow.ParentRow.Cells["tipodocumento"].Value);
                string NumeroDocumento = grDocumentoContabilizar.ActiveRow.Cells["numerodocumento"].Value.ToString();
                if (e.Cell.Column.Key == "contabilizar")
                {
                    if ((Convert.ToBoolean(e.Cell.Value)))
                    {
                        //no hace nada
                    }
                    else
                    {
                        // eliminar de la contabilizacion y postear para contabilizar luego
                        DialogResult result = MessageBox.Show("Desea Postear Documento Pendiente para su posterior contabilizacion?", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.No)
                        {
                            grDocumentoContabilizar.ActiveRow.Cells["contabilizar"].Value = true;
                            return;
                        }
                        // Types 1, 2, 3 and 5 flag the document pending in its own table and
                        // delete its pago rows by reference type; types 1 and 2 also delete pago
                        // rows by firma_factura_credito. Types 6 and 7 set a bank transaction's
                        // estado to 1 by numerotransaccion.
                        string query;
                        query = "";
                        switch (TipoDocumento)
                        {
                            case 1://facturas
                                query = "update public.facturas set facturapendiente = true where numerofactura = :numerodocumento and sucursal =:sucursal and procesadocontablemente = false; " +
                                        "delete from public.pago where numerodocumento = :numerodocumento and sucursal = :sucursal and procesadocontablemente = false and tipodocumentoref = 'FACT';"
                                        + "delete from public.pago where firma_factura_credito = :numerodocumento and sucursal = :sucursal and procesadocontablemente = false;";
                                
                                break;
                            case 2://cambio  devoluciones
                                query = "update public.cambiosdevoluciones set cdpendiente = true where numerodocumento = :numerodocumento and sucursal =:sucursal and procesadocontablemente = false; " +
                                        "delete from public.pago where numerodocumento = :numerodocumento and sucursal = :sucursal and procesadocontablemente = false and tipodocumentoref = 'C/D';"
                                        + "delete from public.pago where firma_factura_credito = :numerodocumento and sucursal = :sucursal and procesadocontablemente = false;";
                                break;
                            case 3://recibos
                                query = "update public.recibos set pendiente = true where numerorecibo = :numerodocumento and sucursal =:sucursal; " +
                                        "delete from public.pago where numerodocumento = :numerodocumento and sucursal = :sucursal and procesadocontablemente = false and tipodocumentoref = 'REC';";
                                break;
                            case 5://nota credito
                                query = "update public.notascredito set pendiente = true where numeronotacredito = :numerodocumento and sucursal = :sucursal and procesadocontablemente = false; " +
                                        "delete from public.pago where numerodocumento = :numerodocumento and sucursal = :sucursal and procesadocontablemente = false and tipodocumentoref = 'N/C';";
                                break;
                            case 6://deposito de bancos
                                query = "update public.b_depositos set estado = 1 where numerotransaccion = :numerotransaccion and procesadocontablemente = false ";
                                break;
                            case 7://nota de credito de bancos
                                query = "update public.b_notacredito set estado = 1 where numerotransaccion = :numerotransaccion and procesadocontablemente = false ";
                                break;

                        }
                        // All three parameters are added for every type, and each statement uses
                        // only the ones it needs. The same document number fills both the text and
                        // the integer parameter.
                        PgSqlCommand command = new PgSqlCommand(query, psConnection);
                        command.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = NumeroDocumento;
                        command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value;
                        command.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = NumeroDocumento;
                        // The statements run right away on the connection, outside the posting
                        // transaction. A failure is only shown, and the cell stays unchecked.
                        try
                        {
                            command.ExecuteNonQuery();
                            MessageBox.Show("Modificado Satisfactorio!");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Error ocurrio al modificar el estado del documento!" + ex.Message + ex.Source + ex.StackTrace);
                        }
                    }
                }
            }
        }

        private void chkRecontabilizar_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Whenever the form is activated, focus goes to the generate button.
        /// </summary>
        private void frmPartidaDeVentas_Activated(object sender, EventArgs e)
        {
            this.cmdCargarPartidadeVentas.Focus();
        }

        private void cmbFecha_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns true when no unprocessed factura with a partida number exists for the date and
        /// branch. Otherwise it runs the query a second time, copies that partida number into
        /// txtNumeroPartida and returns false.
        /// </summary>
        private bool bContabilizarDia(DateTime fecha, string sucursal)
        {
            PgSqlCommand command = new PgSqlCommand("select numeropartida from facturas where procesadocontablemente = false and " +
                                                    "		fechaprocesadocontable = :fecha and " +
                                                    "		numeropartida is not null and" +
                                                    "		sucursal = :sucursal limit 1", psConnection);
            command.Parameters.Add("fecha", PgSqlType.Date).Value = fecha;
            command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sucursal;
            if (command.ExecuteScalar() == null)
            {
                return true;
            }
            else
            {
                txtNumeroPartida.Value = Convert.ToInt32(command.ExecuteScalar());
                return false;
            }
        }

        /// <summary>
        /// Fills the range box once, when the form loads, after the constructor has set the branch
        /// and date.
        /// </summary>
        private void frmPartidaDeVentasNew_Load(object sender, EventArgs e)
        {
            SacarRangoDocumentos();
        }
        /// <summary>
        /// Fills the read-only range text. For recontabilization it loads the partida through
        /// AsientoContable and uses its stored range, computing one only when that range is null or
        /// empty. Otherwise sp_devuelve_rangos_facturas supplies the range for branch and date.
        /// </summary>
        private void SacarRangoDocumentos()
        {
            if (chkRecontabilizar.Checked)
            {
                AsientoContable asiento = new AsientoContable(psConnection);
                asiento.RecuperarRegistro(Convert.ToInt32(txtNumeroPartida.Value));
                if (!String.IsNullOrEmpty(asiento.Rango_Documentos_Contabilizados))
                {
                    this.txtRangoDocumentosAfectados.Value = asiento.Rango_Documentos_Contabilizados;
                }
                else
                {
                    this.txtRangoDocumentosAfectados.Value = asiento.ObtenerRangoDocumentosContabilizados();
                }
            }
            else
            {
                // Any exception here, including a null branch value or a null scalar, is swallowed
                // and leaves the text as it was.
                try
                {
                    PgSqlCommand command = new PgSqlCommand("select * from contabilidad.sp_devuelve_rangos_facturas ( :sucursal, :fecha )", psConnection);
                    command.Parameters.Add("sucursal", PgSqlType.VarChar).Value = cmbSucursal.Value.ToString().Trim();
                    command.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value;
                    this.txtRangoDocumentosAfectados.Value = command.ExecuteScalar().ToString();
                }
                catch
                {
                }
            }
        }

        private void cDetallePartida_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets Form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It binds grDocumentoContabilizar to the tiposdocumentos table and sets
        /// the colours of its summary footer. It starts cmbSucursal, chkRecontabilizar,
        /// txtNumeroPartida and cmdContabilizar disabled, so the branch comes only from the
        /// constructor and posting waits for the detail control's event. It also wires the form,
        /// grid, combo, button and detail-control events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion1 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(185);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion2 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(185);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion3 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(185);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion4 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(185);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion5 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(185);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion6 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(185);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion7 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(185);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion8 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(185);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion9 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(185);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion10 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(185);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion11 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(185);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion1 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion2 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion3 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(422);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion4 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(422);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion5 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(422);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion6 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(422);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion7 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(422);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion8 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(422);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion9 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(422);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion10 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(422);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion11 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(422);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion12 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(422);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion13 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(-3900);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton dateButton1 = new Infragistics.Win.UltraWinSchedule.CalendarCombo.DateButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion12 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion13 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion14 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion15 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion16 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion17 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion18 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion19 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion20 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion21 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion22 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion23 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion24 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion25 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(0);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion26 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(-100);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion14 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion15 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion16 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion17 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion18 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion19 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion20 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion21 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion22 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion23 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion24 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion25 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion26 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion27 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(0);
            Infragistics.Win.UltraWinGrid.RowScrollRegion rowScrollRegion28 = new Infragistics.Win.UltraWinGrid.RowScrollRegion(-100);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.grDocumentoContabilizar = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsTiposDocumentos = new Galnelin.CuentasxCobrar.DataSets.dsFacturasCaja();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbFecha = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cmbSucursal = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNumeroPartida = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkRecontabilizar = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmdCargarPartidadeVentas = new Infragistics.Win.Misc.UltraButton();
            this.cmdContabilizar = new Infragistics.Win.Misc.UltraButton();
            this.cmdLimpiar = new Infragistics.Win.Misc.UltraButton();
            this.cmdSalir = new Infragistics.Win.Misc.UltraButton();
            this.cDetallePartida = new cPartida_Detalle();
            this.txtRangoDocumentosAfectados = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.grDocumentoContabilizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTiposDocumentos)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPartida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecontabilizar)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRangoDocumentosAfectados)).BeginInit();
            this.SuspendLayout();
            // 
            // grDocumentoContabilizar
            // 
            this.grDocumentoContabilizar.DataMember = null;
            this.grDocumentoContabilizar.DataSource = this.dsTiposDocumentos.tiposdocumentos;
            this.grDocumentoContabilizar.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grDocumentoContabilizar.DisplayLayout.ColScrollRegions.Add(colScrollRegion1);
            this.grDocumentoContabilizar.DisplayLayout.ColScrollRegions.Add(colScrollRegion2);
            this.grDocumentoContabilizar.DisplayLayout.ColScrollRegions.Add(colScrollRegion3);
            this.grDocumentoContabilizar.DisplayLayout.ColScrollRegions.Add(colScrollRegion4);
            this.grDocumentoContabilizar.DisplayLayout.ColScrollRegions.Add(colScrollRegion5);
            this.grDocumentoContabilizar.DisplayLayout.ColScrollRegions.Add(colScrollRegion6);
            this.grDocumentoContabilizar.DisplayLayout.ColScrollRegions.Add(colScrollRegion7);
            this.grDocumentoContabilizar.DisplayLayout.ColScrollRegions.Add(colScrollRegion8);
            this.grDocumentoContabilizar.DisplayLayout.ColScrollRegions.Add(colScrollRegion9);
            this.grDocumentoContabilizar.DisplayLayout.ColScrollRegions.Add(colScrollRegion10);
            this.grDocumentoContabilizar.DisplayLayout.ColScrollRegions.Add(colScrollRegion11);
            this.grDocumentoContabilizar.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.grDocumentoContabilizar.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grDocumentoContabilizar.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.grDocumentoContabilizar.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grDocumentoContabilizar.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grDocumentoContabilizar.DisplayLayout.Override.SummaryFooterCaptionAppearance = appearance1;
            this.grDocumentoContabilizar.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.True;
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.grDocumentoContabilizar.DisplayLayout.Override.SummaryValueAppearance = appearance2;
            rowScrollRegion1.FirstRow = null;
            rowScrollRegion1.ScrollPosition = 0;
            rowScrollRegion2.FirstRow = null;
            rowScrollRegion2.ScrollPosition = 0;
            rowScrollRegion3.FirstRow = null;
            rowScrollRegion3.ScrollPosition = 0;
            rowScrollRegion4.FirstRow = null;
            rowScrollRegion4.ScrollPosition = 0;
            rowScrollRegion5.FirstRow = null;
            rowScrollRegion5.ScrollPosition = 0;
            rowScrollRegion6.FirstRow = null;
            rowScrollRegion6.ScrollPosition = 0;
            rowScrollRegion7.FirstRow = null;
            rowScrollRegion7.ScrollPosition = 0;
            rowScrollRegion8.FirstRow = null;
            rowScrollRegion8.ScrollPosition = 0;
            rowScrollRegion9.FirstRow = null;
            rowScrollRegion9.ScrollPosition = 0;
            rowScrollRegion10.FirstRow = null;
            rowScrollRegion10.ScrollPosition = 0;
            rowScrollRegion11.FirstRow = null;
            rowScrollRegion11.ScrollPosition = 0;
            rowScrollRegion12.FirstRow = null;
            rowScrollRegion12.ScrollPosition = 0;
            rowScrollRegion13.FirstRow = null;
            rowScrollRegion13.ScrollPosition = 0;
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion1);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion2);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion3);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion4);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion5);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion6);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion7);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion8);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion9);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion10);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion11);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion12);
            this.grDocumentoContabilizar.DisplayLayout.RowScrollRegions.Add(rowScrollRegion13);
            this.grDocumentoContabilizar.Location = new System.Drawing.Point(676, 8);
            this.grDocumentoContabilizar.Name = "grDocumentoContabilizar";
            this.grDocumentoContabilizar.Size = new System.Drawing.Size(187, 444);
            this.grDocumentoContabilizar.TabIndex = 1;
            this.grDocumentoContabilizar.Text = "Documento a Contabilizar";
            this.grDocumentoContabilizar.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grDocumentoContabilizar_AfterCellUpdate);
            this.grDocumentoContabilizar.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.grDocumentoContabilizar_BeforeCellUpdate);
            // 
            // dsTiposDocumentos
            // 
            this.dsTiposDocumentos.DataSetName = "dsTiposDocumentos";
            this.dsTiposDocumentos.Locale = new System.Globalization.CultureInfo("es-HN");
            this.dsTiposDocumentos.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.panel6);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Location = new System.Drawing.Point(4, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(661, 80);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Detalle Partida de Ventas";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.ultraLabel7);
            this.panel6.Controls.Add(this.ultraLabel6);
            this.panel6.Controls.Add(this.cmbFecha);
            this.panel6.Controls.Add(this.cmbSucursal);
            this.panel6.Location = new System.Drawing.Point(7, 16);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(240, 61);
            this.panel6.TabIndex = 17;
            // 
            // ultraLabel7
            // 
            appearance3.TextHAlignAsString = "Right";
            this.ultraLabel7.Appearance = appearance3;
            this.ultraLabel7.Location = new System.Drawing.Point(8, 13);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(72, 11);
            this.ultraLabel7.TabIndex = 6;
            this.ultraLabel7.Text = "Sucursal:";
            // 
            // ultraLabel6
            // 
            appearance4.TextHAlignAsString = "Right";
            this.ultraLabel6.Appearance = appearance4;
            this.ultraLabel6.Location = new System.Drawing.Point(8, 37);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(72, 11);
            this.ultraLabel6.TabIndex = 5;
            this.ultraLabel6.Text = "Fecha:";
            // 
            // cmbFecha
            // 
            this.cmbFecha.DateButtons.Add(dateButton1);
            this.cmbFecha.Location = new System.Drawing.Point(88, 32);
            this.cmbFecha.Name = "cmbFecha";
            this.cmbFecha.NonAutoSizeHeight = 23;
            this.cmbFecha.Size = new System.Drawing.Size(144, 21);
            this.cmbFecha.TabIndex = 10;
            this.cmbFecha.ValueChanged += new System.EventHandler(this.cmbFecha_ValueChanged);
            this.cmbFecha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFecha_KeyDown);
            this.cmbFecha.Leave += new System.EventHandler(this.cmbFecha_Leave);
            // 
            // cmbSucursal
            // 
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            this.cmbSucursal.Appearance = appearance5;
            this.cmbSucursal.CheckedListSettings.CheckStateMember = "";
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion12);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion13);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion14);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion15);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion16);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion17);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion18);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion19);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion20);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion21);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion22);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion23);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion24);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion25);
            this.cmbSucursal.DisplayLayout.ColScrollRegions.Add(colScrollRegion26);
            rowScrollRegion14.FirstRow = null;
            rowScrollRegion14.ScrollPosition = 0;
            rowScrollRegion15.FirstRow = null;
            rowScrollRegion15.ScrollPosition = 0;
            rowScrollRegion16.FirstRow = null;
            rowScrollRegion16.ScrollPosition = 0;
            rowScrollRegion17.FirstRow = null;
            rowScrollRegion17.ScrollPosition = 0;
            rowScrollRegion18.FirstRow = null;
            rowScrollRegion18.ScrollPosition = 0;
            rowScrollRegion19.FirstRow = null;
            rowScrollRegion19.ScrollPosition = 0;
            rowScrollRegion20.FirstRow = null;
            rowScrollRegion20.ScrollPosition = 0;
            rowScrollRegion21.FirstRow = null;
            rowScrollRegion21.ScrollPosition = 0;
            rowScrollRegion22.FirstRow = null;
            rowScrollRegion22.ScrollPosition = 0;
            rowScrollRegion23.FirstRow = null;
            rowScrollRegion23.ScrollPosition = 0;
            rowScrollRegion24.FirstRow = null;
            rowScrollRegion24.ScrollPosition = 0;
            rowScrollRegion25.FirstRow = null;
            rowScrollRegion25.ScrollPosition = 0;
            rowScrollRegion26.FirstRow = null;
            rowScrollRegion26.ScrollPosition = 0;
            rowScrollRegion27.FirstRow = null;
            rowScrollRegion27.ScrollPosition = 0;
            rowScrollRegion28.FirstRow = null;
            rowScrollRegion28.ScrollPosition = 0;
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion14);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion15);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion16);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion17);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion18);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion19);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion20);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion21);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion22);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion23);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion24);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion25);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion26);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion27);
            this.cmbSucursal.DisplayLayout.RowScrollRegions.Add(rowScrollRegion28);
            this.cmbSucursal.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cmbSucursal.Enabled = false;
            this.cmbSucursal.Location = new System.Drawing.Point(88, 8);
            this.cmbSucursal.Name = "cmbSucursal";
            this.cmbSucursal.PreferredDropDownSize = new System.Drawing.Size(0, 0);
            this.cmbSucursal.Size = new System.Drawing.Size(144, 22);
            this.cmbSucursal.TabIndex = 8;
            this.cmbSucursal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSucursal_KeyDown);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ultraLabel1);
            this.panel5.Controls.Add(this.txtNumeroPartida);
            this.panel5.Controls.Add(this.chkRecontabilizar);
            this.panel5.Location = new System.Drawing.Point(247, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(248, 61);
            this.panel5.TabIndex = 16;
            // 
            // ultraLabel1
            // 
            appearance6.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance6;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 33);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(102, 14);
            this.ultraLabel1.TabIndex = 17;
            this.ultraLabel1.Text = "Numero de Partida:";
            // 
            // txtNumeroPartida
            // 
            this.txtNumeroPartida.Enabled = false;
            this.txtNumeroPartida.Location = new System.Drawing.Point(127, 29);
            this.txtNumeroPartida.Name = "txtNumeroPartida";
            this.txtNumeroPartida.Size = new System.Drawing.Size(100, 21);
            this.txtNumeroPartida.TabIndex = 16;
            // 
            // chkRecontabilizar
            // 
            this.chkRecontabilizar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRecontabilizar.Enabled = false;
            this.chkRecontabilizar.Location = new System.Drawing.Point(40, 10);
            this.chkRecontabilizar.Name = "chkRecontabilizar";
            this.chkRecontabilizar.Size = new System.Drawing.Size(100, 20);
            this.chkRecontabilizar.TabIndex = 15;
            this.chkRecontabilizar.Text = "ReContabilizar:";
            this.chkRecontabilizar.CheckedChanged += new System.EventHandler(this.chkRecontabilizar_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.cmdCargarPartidadeVentas);
            this.panel4.Location = new System.Drawing.Point(501, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(157, 61);
            this.panel4.TabIndex = 15;
            // 
            // cmdCargarPartidadeVentas
            // 
            this.cmdCargarPartidadeVentas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.arrow_refresh;
            this.cmdCargarPartidadeVentas.Appearance = appearance7;
            this.cmdCargarPartidadeVentas.Location = new System.Drawing.Point(1, 0);
            this.cmdCargarPartidadeVentas.Name = "cmdCargarPartidadeVentas";
            this.cmdCargarPartidadeVentas.Size = new System.Drawing.Size(156, 61);
            this.cmdCargarPartidadeVentas.TabIndex = 9;
            this.cmdCargarPartidadeVentas.Text = "Generar Partida de Ventas";
            this.cmdCargarPartidadeVentas.Click += new System.EventHandler(this.cmdCargarPartidadeVentas_Click);
            // 
            // cmdContabilizar
            // 
            this.cmdContabilizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.disk;
            this.cmdContabilizar.Appearance = appearance8;
            this.cmdContabilizar.Enabled = false;
            this.cmdContabilizar.Location = new System.Drawing.Point(314, 365);
            this.cmdContabilizar.Name = "cmdContabilizar";
            this.cmdContabilizar.Size = new System.Drawing.Size(131, 82);
            this.cmdContabilizar.TabIndex = 13;
            this.cmdContabilizar.Text = "Contabilizar";
            this.cmdContabilizar.Click += new System.EventHandler(this.cmdContabilizar_Click);
            // 
            // cmdLimpiar
            // 
            this.cmdLimpiar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.page_white;
            this.cmdLimpiar.Appearance = appearance9;
            this.cmdLimpiar.Location = new System.Drawing.Point(445, 365);
            this.cmdLimpiar.Name = "cmdLimpiar";
            this.cmdLimpiar.Size = new System.Drawing.Size(112, 82);
            this.cmdLimpiar.TabIndex = 12;
            this.cmdLimpiar.Text = "Limpiar";
            this.cmdLimpiar.Click += new System.EventHandler(this.cmdLimpiar_Click);
            // 
            // cmdSalir
            // 
            this.cmdSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.door_out;
            this.cmdSalir.Appearance = appearance10;
            this.cmdSalir.Location = new System.Drawing.Point(557, 365);
            this.cmdSalir.Name = "cmdSalir";
            this.cmdSalir.Size = new System.Drawing.Size(112, 82);
            this.cmdSalir.TabIndex = 11;
            this.cmdSalir.Text = "Salir";
            this.cmdSalir.Click += new System.EventHandler(this.cmdSalir_Click);
            // 
            // cDetallePartida
            // 
            this.cDetallePartida.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cDetallePartida.CambioPXE = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetallePartida.CodigoBanco = 0;
            this.cDetallePartida.CodigoMoneda = 0;
            this.cDetallePartida.ComisionDesde = new System.DateTime(((long)(0)));
            this.cDetallePartida.ComisionHasta = new System.DateTime(((long)(0)));
            this.cDetallePartida.Departamento = 0;
            this.cDetallePartida.Fecha = new System.DateTime(((long)(0)));
            this.cDetallePartida.Location = new System.Drawing.Point(4, 87);
            this.cDetallePartida.MontoDocumento = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cDetallePartida.Name = "cDetallePartida";
            this.cDetallePartida.NumeroCuentaBancaria = null;
            this.cDetallePartida.NumeroDeCheque = null;
            this.cDetallePartida.NumeroPartida = 0;
            this.cDetallePartida.PgConnection = null;
            this.cDetallePartida.Size = new System.Drawing.Size(662, 272);
            this.cDetallePartida.Sucursal = null;
            this.cDetallePartida.TabIndex = 0;
            this.cDetallePartida.TipoTransaccion = 0;
            this.cDetallePartida.eGridKeyDown += new cPartida_Detalle.GridKeyDown(this.cDetallePartida_eGridKeyDown);
            this.cDetallePartida.eTotalPartidaCuadran += new cPartida_Detalle.TotalesPartidaCuadran(this.cDetallePartida_eTotalPartidaCuadran);
            this.cDetallePartida.eTotalPartidaNoCuadran += new cPartida_Detalle.TotalesNoPartidaCuadran(this.cDetallePartida_eTotalPartidaNoCuadran);
            this.cDetallePartida.eError += new cPartida_Detalle.Error(this.cDetallePartida_eError);
            this.cDetallePartida.Load += new System.EventHandler(this.cDetallePartida_Load);
            // 
            // txtRangoDocumentosAfectados
            // 
            this.txtRangoDocumentosAfectados.Location = new System.Drawing.Point(4, 366);
            this.txtRangoDocumentosAfectados.Multiline = true;
            this.txtRangoDocumentosAfectados.Name = "txtRangoDocumentosAfectados";
            this.txtRangoDocumentosAfectados.ReadOnly = true;
            this.txtRangoDocumentosAfectados.Size = new System.Drawing.Size(304, 81);
            this.txtRangoDocumentosAfectados.TabIndex = 14;
            // 
            // frmPartidaDeVentasNew
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(867, 454);
            this.Controls.Add(this.grDocumentoContabilizar);
            this.Controls.Add(this.txtRangoDocumentosAfectados);
            this.Controls.Add(this.cDetallePartida);
            this.Controls.Add(this.cmdContabilizar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdLimpiar);
            this.Controls.Add(this.cmdSalir);
            this.Name = "frmPartidaDeVentasNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Partida de Ventas";
            this.Activated += new System.EventHandler(this.frmPartidaDeVentas_Activated);
            this.Load += new System.EventHandler(this.frmPartidaDeVentasNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grDocumentoContabilizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTiposDocumentos)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSucursal)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPartida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRecontabilizar)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRangoDocumentosAfectados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
