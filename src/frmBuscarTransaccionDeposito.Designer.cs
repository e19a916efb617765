using System;
using System.Resources;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

using System.Diagnostics;
using System.Drawing;


using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Devart.Data.PostgreSql;


namespace Galnelin.CuentasxCobrar
{
	public class frmBuscarTransaccionDeposito : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #region Controles propietarios
        private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
        private Galnelin.CuentasxCobrar.DataSets.dsCorteCaja dsCorteCaja1;
		private Infragistics.Win.Misc.UltraButton cmdCancelar;
		private Infragistics.Win.Misc.UltraButton cmdAceptar;        
        #endregion

        public int numerotransaccionseleccionada;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdBancos;

        #region Atributos

            private Devart.Data.PostgreSql.PgSqlConnection psConnection;
            private string sSucursal = "";
            private System.DateTime fFecha ;
        #endregion
        #region Constructores

            public frmBuscarTransaccionDeposito(Galnelin.CuentasxCobrar.DataSets.dsCorteCaja pDataSet, Devart.Data.PostgreSql.PgSqlConnection pConnnection, string pSucursal,System.DateTime pFecha )
            {
            //
            // Required for Windows Form Designer support
            //
                InitializeComponent();

                psConnection =pConnnection;
                grdBancos.DataSource = pDataSet;
                dsCorteCaja1 = pDataSet;
                sSucursal = pSucursal;
                this.fFecha = pFecha;
            }
            public frmBuscarTransaccionDeposito(Galnelin.CuentasxCobrar.DataSets.dsCorteCaja pDataSet, Devart.Data.PostgreSql.PgSqlConnection pConnnection, string pSucursal,System.DateTime pFecha, System.Collections.ArrayList Trans_pre_asignadas)
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                psConnection = pConnnection;
                grdBancos.DataSource = pDataSet;
                dsCorteCaja1 = pDataSet;
                sSucursal = pSucursal;
                this.fFecha = pFecha;
                this.Lista_depositos_pre_asignados = Trans_pre_asignadas;
                evaluar_dep_asignados();
            }
        private System.Collections.ArrayList Lista_depositos_pre_asignados;
        private void evaluar_dep_asignados()
        {

            Infragistics.Win.UltraWinGrid.GridRowType Tipo_Fila;
            Tipo_Fila = Infragistics.Win.UltraWinGrid.GridRowType.DataRow;
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow fila in grdBancos.DisplayLayout.Bands[1].GetRowEnumerator(Tipo_Fila))
            {
                int existe = Convert.ToInt32(fila.Cells["numerotransaccion"].Value);
                foreach (Object trans in Lista_depositos_pre_asignados)
                {   
                    if((int)trans == existe)
                    {
                        fila.CellAppearance.BackColor = Color.LightBlue; 
                    }
                }
            }
        
        }
        #endregion

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuscarTransaccionDeposito));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("cuentasbancarias", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cuentasbancariasdetallecuentas");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("cuentasbancariasdetallecuentas", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerocuenta");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("codigobanco");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("numerotransaccion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tipodocumento");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("bancodescripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("monto", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fecha");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("descripcion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("seleccionada");
            this.panel3 = new System.Windows.Forms.Panel();
            this.cmdAceptar = new Infragistics.Win.Misc.UltraButton();
            this.cmdCancelar = new Infragistics.Win.Misc.UltraButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grdBancos = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsCorteCaja1 = new Galnelin.CuentasxCobrar.DataSets.dsCorteCaja();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBancos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCorteCaja1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.cmdAceptar);
            this.panel3.Controls.Add(this.cmdCancelar);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 302);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(664, 32);
            this.panel3.TabIndex = 2;
            // 
            // cmdAceptar
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.cmdAceptar.Appearance = appearance1;
            this.cmdAceptar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdAceptar.Location = new System.Drawing.Point(456, 0);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(104, 32);
            this.cmdAceptar.TabIndex = 2;
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // cmdCancelar
            // 
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.cmdCancelar.Appearance = appearance2;
            this.cmdCancelar.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCancelar.Location = new System.Drawing.Point(560, 0);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(104, 32);
            this.cmdCancelar.TabIndex = 1;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grdBancos);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(664, 302);
            this.panel2.TabIndex = 3;
            // 
            // grdBancos
            // 
            this.grdBancos.DataSource = this.dsCorteCaja1;
            this.grdBancos.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.Caption = "Numero Cuenta";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn1.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn1.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn1.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn1.Width = 159;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn2.Width = 59;
            ultraGridColumn3.Header.Caption = "Banco";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn3.Width = 182;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 12;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Width = 12;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            ultraGridColumn7.Header.Caption = "Numero Transaccion";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.RowLayoutColumnInfo.OriginX = 0;
            ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Width = 88;
            ultraGridColumn8.Header.Caption = "Tipo Documento";
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.Width = 91;
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Width = 8;
            appearance3.TextHAlignAsString = "Right";
            ultraGridColumn10.CellAppearance = appearance3;
            ultraGridColumn10.Format = "#,##0.00";
            ultraGridColumn10.Header.Caption = "Monto";
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.RowLayoutColumnInfo.OriginX = 6;
            ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn10.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(68, 0);
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Width = 93;
            ultraGridColumn11.Header.Caption = "Fecha";
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.RowLayoutColumnInfo.OriginX = 4;
            ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Width = 77;
            ultraGridColumn12.Header.VisiblePosition = 7;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.DefaultCellValue = "False";
            ultraGridColumn13.Header.VisiblePosition = 8;
            ultraGridColumn13.RowLayoutColumnInfo.OriginX = 8;
            ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(42, 0);
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn13.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13});
            ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.GroupLayout;
            this.grdBancos.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdBancos.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.grdBancos.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.grdBancos.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdBancos.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.grdBancos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMultiBand;
            this.grdBancos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBancos.Location = new System.Drawing.Point(0, 0);
            this.grdBancos.Name = "grdBancos";
            this.grdBancos.Size = new System.Drawing.Size(664, 302);
            this.grdBancos.TabIndex = 30;
            this.grdBancos.Text = "Bancos (Depositos y Notas Credito Pro Forma)";
            this.grdBancos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdBancos_KeyDown);
            this.grdBancos.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grdBancos_BeforeRowUpdate);
            this.grdBancos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grdBancos_AfterRowInsert);
            this.grdBancos.AfterRowActivate += new System.EventHandler(this.grDetalle_AfterRowActivate);
            // 
            // dsCorteCaja1
            // 
            this.dsCorteCaja1.DataSetName = "dsCorteCaja";
            this.dsCorteCaja1.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsCorteCaja1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmBuscarTransaccionDeposito
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(664, 334);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Name = "frmBuscarTransaccionDeposito";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Seleccione un Deposito o Nota de Credito";
            this.Activated += new System.EventHandler(this.frmBuscarTransaccionDeposito_Activated);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBancos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCorteCaja1)).EndInit();
            this.ResumeLayout(false);

		}		
		#endregion

        #region Eventos

            private void grDetalle_AfterRowActivate(object sender, System.EventArgs e)
            {
                try
                {
                    if (grdBancos.ActiveRow.Band == grdBancos.DisplayLayout.Bands[1])
                    {
                        numerotransaccionseleccionada = System.Convert.ToInt32(grdBancos.ActiveRow.Cells["numerotransaccion"].Value);
                    }
                    else
                        numerotransaccionseleccionada = 0;

                }
                catch (Exception ex)
                {
                }
            }

            private void cmdCancelar_Click(object sender, System.EventArgs e)
            {
                this.DialogResult = DialogResult.Cancel;
            }

            private void cmdAceptar_Click(object sender, System.EventArgs e)
            {
                if (numerotransaccionseleccionada == 0)
                {
                    MessageBox.Show("Seleccione una fila de la cuadricula para poder continuar!!");
                    return;
                }
                this.DialogResult = DialogResult.OK;
            }

            private void grdBancos_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmdAceptar_Click(sender, e);
                }
            }

            private void frmBuscarTransaccionDeposito_Activated(object sender, System.EventArgs e)
            {
                grdBancos.Focus();
            }

            private void grdBancos_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
            {
                try
                {
                    e.Row.Cells["codigobanco"].Value = e.Row.ParentRow.Cells["codigobanco"].Value;
                    e.Row.Cells["numerocuenta"].Value = e.Row.ParentRow.Cells["numerocuenta"].Value;
                    e.Row.Cells["numerotransaccion"].Value = 0;
                    e.Row.Cells["monto"].Value = 0;
                    e.Row.Cells["tipodocumento"].Value = "DEP";

                }
                catch (Exception ex)
                {
                }

            }

            private void grdBancos_BeforeRowUpdate(object sender, Infragistics.Win.UltraWinGrid.CancelableRowEventArgs e)
            {
                try
                {

                    if (e.Row.Band == grdBancos.DisplayLayout.Bands[1] && Convert.ToInt32(e.Row.Cells["numerotransaccion"].Value) == 0)
                    {
                        if (e.Row.Cells["fecha"].Value == DBNull.Value || Convert.ToDecimal(e.Row.Cells["monto"].Value) <= 0)
                        {
                            e.Cancel = true;
                            MessageBox.Show("Ingrese valores validos!!!");
                        }
                        else
                        {
                            if (MessageBox.Show("Esta seguro de querer postear este deposito!!", "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                Devart.Data.PostgreSql.PgSqlTransaction transaction = psConnection.BeginTransaction();
                                bool posteado = false;
                                try
                                {
                                    PostearNuevoDeposito(e.Row.ParentRow.Cells["numerocuenta"].Value, e.Row.ParentRow.Cells["codigobanco"].Value, e.Row.Cells["fecha"].Value, e.Row.Cells["monto"].Value);
                                    transaction.Commit();
                                    posteado = true;
                                    MessageBox.Show("Deposito Posteado Satisfactoriamente!!!!");
                                    CargarDepositosNCProForma();
                                }
                                catch (Exception ex)
                                {
                                    if (!posteado)
                                    {
                                        e.Cancel = true;
                                        transaction.Rollback();
                                    }
                                    MessageBox.Show("Error Ocurrio!!!," + ex.Message + ex.Source + ex.StackTrace);
                                }
                            }
                            else
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            private void PostearNuevoDeposito(object numerocuenta, object codigobanco, object fecha, object monto)
            {
                Devart.Data.PostgreSql.PgSqlCommand cmdInsertarDeposito = new Devart.Data.PostgreSql.PgSqlCommand("select * from public.b_sp_insert_depositos(:numerodocumento,:numerocuenta,:codigobanco, :fecha, :lugar ,:monto, :codigotipodocumento)", psConnection);

                cmdInsertarDeposito.Parameters.Add("numerodocumento", PgSqlType.VarChar).Value = DBNull.Value;
                cmdInsertarDeposito.Parameters.Add("numerocuenta", PgSqlType.VarChar).Value = numerocuenta;
                cmdInsertarDeposito.Parameters.Add("codigobanco", PgSqlType.Int).Value = codigobanco;
                cmdInsertarDeposito.Parameters.Add("lugar", PgSqlType.VarChar).Value = sSucursal;
                cmdInsertarDeposito.Parameters.Add("fecha", PgSqlType.TimeStamp).Value = fecha;
                cmdInsertarDeposito.Parameters.Add("monto", PgSqlType.Numeric).Value = monto;
                cmdInsertarDeposito.Parameters.Add("codigotipodocumento", PgSqlType.Int).Value = 2;

                cmdInsertarDeposito.ExecuteScalar();
            }

            private void CargarDepositosNCProForma()
            {
                Devart.Data.PostgreSql.PgSqlCommand cmdCargarGrid = new Devart.Data.PostgreSql.PgSqlCommand("select * from contabilidad.b_devuelve_depositos_nc_proforma (:fecha, :sucursal)", psConnection);
                cmdCargarGrid.Parameters.Add("fecha", PgSqlType.Date).Value = fFecha;
                cmdCargarGrid.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
                Devart.Data.PostgreSql.PgSqlDataAdapter daCargarGrid = new Devart.Data.PostgreSql.PgSqlDataAdapter(cmdCargarGrid);

                this.dsCorteCaja1.detallecuentas.Clear();
                daCargarGrid.Fill(this.dsCorteCaja1.detallecuentas);
            }

            #endregion
        }
}
