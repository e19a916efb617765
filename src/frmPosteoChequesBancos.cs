/*
 * The base constructor loads the bank accounts and the ledger accounts. The other constructors
 * then preselect a bank account, which fires cmbCuenta_SelectedIndexChanged to fill in the next
 * cheque number. The supplier-payment constructor also fills the beneficiary, amount, concept and
 * debit account. Guardar validates the fields and calls public.b_sp_insert_cheque inside a
 * transaction.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Posteo de un cheque de una cuenta bancaria: toma el siguiente cheque en blanco de la chequera de la cuenta y
    /// lo emite con su beneficiario, monto y concepto; public.b_sp_insert_cheque crea la partida (debe la cuenta
    /// contable elegida, haber la del banco) y el movimiento bancario. Puede abrirse con la cuenta ya elegida, o
    /// con los datos de un pago autorizado a un proveedor (frmConsultaPagosAutorizados).
    /// </summary>
    public class frmPosteoChequesBancos : Form
    {
        private PgSqlConnection psConnection;
        private string sSucursal;
        private string sUser;
        private UsersLogin UserActual;
        /// <summary>
        /// Filled once by CargarCuentas; its row order matches the combo's item order, which
        /// CuentaElegida relies on.
        /// </summary>
        private DataTable dtCuentas = new DataTable("cuentas");

        private ComboBox cmbCuenta;
        private TextBox txtNumeroCheque;
        private DateTimePicker cmbFecha;
        private TextBox txtBeneficiario;
        private NumericUpDown txtMonto;
        private TextBox txtMontoEnLetras;
        private TextBox txtConcepto;
        private ComboBox cmbCuentaContable;
        private Button cmdGuardar;
        private Button cmdCancelar;

        public frmPosteoChequesBancos(PgSqlConnection pConnection, string pSucursal, string pUser, UsersLogin pUserLogin)
        {
            InitializeComponent();
            // The connection is stored before the loaders run because binding cmbCuenta can
            // already fire cmbCuenta_SelectedIndexChanged, wired in InitializeComponent, and that
            // handler runs a query.
            psConnection = pConnection;
            sSucursal = pSucursal;
            sUser = pUser;
            UserActual = pUserLogin;
            CargarCuentas();
            CargarCuentasContables();
        }

        public frmPosteoChequesBancos(PgSqlConnection pConnection, string pSucursal, string pUser, string pNumeroCuenta, int pCodigoBanco, UsersLogin pUserLogin)
            : this(pConnection, pSucursal, pUser, pUserLogin)
        {
            // If no active account matches, nothing is selected and the cheque number stays empty.
            ElegirCuenta(pNumeroCuenta, pCodigoBanco);
        }

        /// <summary>
        /// Pago a proveedor: pProveedor trae {codigoproveedor, nombre, numerocuenta, codigobanco, facturas "A1,A2,",
        /// totalcheque, impuestodescuento, descuento, devoluciones, impuestodevoluciones}; pDocumentos los pares
        /// {numerodocumento, cargodocumento} pagados.
        /// </summary>
        public frmPosteoChequesBancos(PgSqlConnection pConnection, string pSucursal, string pUser, object[] pProveedor, ArrayList pDocumentos, UsersLogin pUserLogin)
            : this(pConnection, pSucursal, pUser, pUserLogin)
        {
            // The indexes follow the layout in the summary above: [2] account number, [3] bank
            // code, [1] name, [5] cheque total, [0] supplier code and [4] invoice list.
            ElegirCuenta(Convert.ToString(pProveedor[2]), Convert.ToInt32(pProveedor[3]));
            txtBeneficiario.Text = Convert.ToString(pProveedor[1]);
            // Setting the amount fires txtMonto_ValueChanged, so the amount in words is filled
            // too; a total above the control's Maximum makes NumericUpDown throw.
            txtMonto.Value = Convert.ToDecimal(pProveedor[5]);
            // Example: code P01, name X, facturas "A1,A2," and two documents give "PAGO A X (P01)
            // DOCUMENTOS: A1,A2 (2)"; the count comes from pDocumentos, not from the invoice list.
            txtConcepto.Text = "PAGO A " + Convert.ToString(pProveedor[1]) + " (" + Convert.ToString(pProveedor[0]) + ") DOCUMENTOS: "
                + Convert.ToString(pProveedor[4]).TrimEnd(',') + " (" + pDocumentos.Count + ")";
            PgSqlCommand cmd = new PgSqlCommand("select codigocuenta from contabilidad.cuentas_parametros_partida where clave = 'PROVEEDORES_NACIONALES'", psConnection);
            object cuenta = cmd.ExecuteScalar();
            // The debit account is preselected only when the PROVEEDORES_NACIONALES parameter
            // exists; otherwise the user must pick one before Guardar accepts.
            if (cuenta != null && cuenta != DBNull.Value) cmbCuentaContable.SelectedValue = cuenta;
        }

        private void InitializeComponent()
        {
            Text = "Posteo de Cheques";
            ClientSize = new Size(520, 330);
            StartPosition = FormStartPosition.CenterScreen;
            cmbCuenta = new ComboBox { Name = "cmbCuenta", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(150, 12), Width = 350 };
            txtNumeroCheque = new TextBox { Name = "txtNumeroCheque", ReadOnly = true, Location = new Point(150, 42), Width = 120 };
            cmbFecha = new DateTimePicker { Name = "cmbFecha", Format = DateTimePickerFormat.Short, Location = new Point(380, 42), Width = 120 };
            txtBeneficiario = new TextBox { Name = "txtBeneficiario", Location = new Point(150, 72), Width = 350 };
            txtMonto = new NumericUpDown { Name = "txtMonto", DecimalPlaces = 2, Maximum = 999999999, ThousandsSeparator = true, Location = new Point(150, 102), Width = 150 };
            txtMontoEnLetras = new TextBox { Name = "txtMontoEnLetras", Location = new Point(150, 132), Width = 350 };
            txtConcepto = new TextBox { Name = "txtConcepto", Multiline = true, Location = new Point(150, 162), Size = new Size(350, 60) };
            cmbCuentaContable = new ComboBox { Name = "cmbCuentaContable", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(150, 232), Width = 350 };
            cmdGuardar = new Button { Name = "cmdGuardar", Text = "Guardar", Location = new Point(320, 285), Width = 85 };
            cmdCancelar = new Button { Name = "cmdCancelar", Text = "Cancelar", Location = new Point(415, 285), Width = 85 };
            string[] etiquetas = { "Cuenta bancaria", "Cheque No. / Fecha", "Beneficiario", "Monto", "Monto en letras", "Concepto", "Cuenta contable (debe)" };
            int[] alturas = { 15, 45, 75, 105, 135, 165, 235 };
            for (int i = 0; i < etiquetas.Length; i++)
                Controls.Add(new Label { Text = etiquetas[i], Location = new Point(12, alturas[i]), AutoSize = true });
            Controls.AddRange(new Control[] { cmbCuenta, txtNumeroCheque, cmbFecha, txtBeneficiario, txtMonto, txtMontoEnLetras, txtConcepto,
                cmbCuentaContable, cmdGuardar, cmdCancelar });
            cmbCuenta.SelectedIndexChanged += new EventHandler(cmbCuenta_SelectedIndexChanged);
            txtMonto.ValueChanged += new EventHandler(txtMonto_ValueChanged);
            cmdGuardar.Click += new EventHandler(cmdGuardar_Click);
            cmdCancelar.Click += new EventHandler(cmdCancelar_Click);
        }

        private void CargarCuentas()
        {
            // Only active accounts are loaded, and a null inactiva counts as active. They are
            // sorted by bank, then by number. descripcion joins number and bank for display.
            PgSqlCommand cmd = new PgSqlCommand("select numerocuenta, cb.codigobanco, bancodescripcion, numerocuenta || ' - ' || bancodescripcion as descripcion " +
                "from public.b_cuentasbancarias cb, public.b_banco b where b.codigobanco = cb.codigobanco and not coalesce(cb.inactiva, false) " +
                "order by bancodescripcion, numerocuenta", psConnection);
            new PgSqlDataAdapter(cmd).Fill(dtCuentas);
            cmbCuenta.DisplayMember = "descripcion";
            cmbCuenta.DataSource = dtCuentas;
            // Clears the selection made on binding, so no account and no cheque number show until
            // one is picked.
            cmbCuenta.SelectedIndex = -1;
        }

        private void CargarCuentasContables()
        {
            DataTable dt = new DataTable("cuentascontables");
            // A null habilitada counts as enabled; the value member codigocuenta is what Guardar
            // sends as the debit account.
            new PgSqlDataAdapter(new PgSqlCommand("select codigocuenta, codigocuenta || ' ' || nombre as descripcion from contabilidad.cuentas " +
                "where coalesce(habilitada, true) order by codigocuenta", psConnection)).Fill(dt);
            cmbCuentaContable.DisplayMember = "descripcion";
            cmbCuentaContable.ValueMember = "codigocuenta";
            cmbCuentaContable.DataSource = dt;
            cmbCuentaContable.SelectedIndex = -1;
        }

        private void ElegirCuenta(string pNumeroCuenta, int pCodigoBanco)
        {
            // The loop does not stop at a match, so if several rows matched, the last one would
            // end up selected; the account number is trimmed on both sides before comparing.
            for (int i = 0; i < dtCuentas.Rows.Count; i++)
                if (Convert.ToString(dtCuentas.Rows[i]["numerocuenta"]).Trim() == pNumeroCuenta.Trim() && Convert.ToInt32(dtCuentas.Rows[i]["codigobanco"]) == pCodigoBanco)
                    cmbCuenta.SelectedIndex = i;
        }

        private DataRow CuentaElegida
        {
            // Works only because the combo is bound to dtCuentas unsorted, so the item index
            // equals the row index; returns null when nothing is selected.
            get { return cmbCuenta.SelectedIndex < 0 ? null : dtCuentas.Rows[cmbCuenta.SelectedIndex]; }
        }

        /// <summary>El siguiente cheque en blanco (el de numero menor sin transaccion) de la chequera de la cuenta.</summary>
        private void cmbCuenta_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtNumeroCheque.Text = "";
            if (CuentaElegida == null) return;
            // Voided cheques are skipped as well. Example: with 101 already used and 102 and 103
            // blank, this gives 102. With none left, the box stays empty and Guardar refuses.
            PgSqlCommand cmd = new PgSqlCommand("select min(numerodocumento) from public.b_cheques where numerocuenta = :numerocuenta and codigobanco = :codigobanco " +
                "and numerotransaccion is null and not coalesce(nulo, false)", psConnection);
            cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = CuentaElegida["numerocuenta"];
            cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = CuentaElegida["codigobanco"];
            object numero = cmd.ExecuteScalar();
            if (numero != null && numero != DBNull.Value) txtNumeroCheque.Text = numero.ToString();
        }

        private void txtMonto_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the words in step with every amount change; the box stays editable, and its
            // trimmed text is what gets saved.
            txtMontoEnLetras.Text = new Galnelin.ConversorLetras(txtMonto.Value).NumeroEnLetras;
        }

        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            // The checks run in order: account, available cheque, then the remaining fields. The
            // number box is read-only and filled only from the query, so the integer conversion
            // below always receives a query result.
            if (CuentaElegida == null)
            {
                MessageBox.Show("Debe escoger una cuenta!");
                return;
            }
            if (txtNumeroCheque.Text == "")
            {
                MessageBox.Show("No hay cheques disponibles en la chequera de esta cuenta!");
                return;
            }
            if (txtBeneficiario.Text.Trim() == "" || txtMonto.Value <= 0 || cmbCuentaContable.SelectedValue == null)
            {
                MessageBox.Show("Faltan datos: beneficiario, monto mayor que cero y cuenta contable!");
                return;
            }
            PgSqlCommand cmd = new PgSqlCommand("select public.b_sp_insert_cheque(:numerocuenta, :codigobanco, :numerocheque, :fecha, :beneficiario, :monto, " +
                ":montoenletras, :concepto, :sucursal, :cuentadebe)", psConnection);
            cmd.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = CuentaElegida["numerocuenta"];
            cmd.Parameters.Add("codigobanco", PgSqlType.Int).Value = CuentaElegida["codigobanco"];
            cmd.Parameters.Add("numerocheque", PgSqlType.Int).Value = Convert.ToInt32(txtNumeroCheque.Text);
            // Only the date part of the picker is sent.
            cmd.Parameters.Add("fecha", PgSqlType.Date).Value = cmbFecha.Value.Date;
            cmd.Parameters.Add("beneficiario", PgSqlType.VarChar).Value = txtBeneficiario.Text.Trim();
            cmd.Parameters.Add("monto", PgSqlType.Numeric).Value = txtMonto.Value;
            cmd.Parameters.Add("montoenletras", PgSqlType.VarChar).Value = txtMontoEnLetras.Text.Trim();
            cmd.Parameters.Add("concepto", PgSqlType.VarChar).Value = txtConcepto.Text.Trim();
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            cmd.Parameters.Add("cuentadebe", PgSqlType.VarChar).Value = cmbCuentaContable.SelectedValue;
            // Whatever the procedure writes is committed together or, on any exception, rolled
            // back as a whole.
            PgSqlTransaction tr = psConnection.BeginTransaction();
            try
            {
                cmd.ExecuteScalar();
                tr.Commit();
                MessageBox.Show("Cheque " + txtNumeroCheque.Text + " posteado satisfactoriamente!");
                // Setting DialogResult closes a modal dialog; a form shown with Show stays open,
                // so it is closed explicitly.
                DialogResult = DialogResult.OK;
                if (!Modal) Close();
            }
            catch (Exception ex)
            {
                tr.Rollback();
                // On failure the form keeps its data, so the user can correct it and retry.
                MessageBox.Show("No se pudo postear el cheque! " + ex.Message);
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            // Closes without posting; a modal caller receives DialogResult.Cancel.
            Close();
        }
    }
}
