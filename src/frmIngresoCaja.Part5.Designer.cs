namespace Galnelin.CuentasxCobrar
{
    public partial class frmIngresoCaja : System.Windows.Forms.Form
    {
        private void InitializeComponentPart5() {
            this.cmdValesTaller.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdValesTaller.UseVisualStyleBackColor = false;
            this.cmdValesTaller.Click += new System.EventHandler(this.cmdValesTaller_Click);
            // 
            // cmdNotasCredito
            // 
            this.cmdNotasCredito.FlatAppearance.BorderSize = 0;
            this.cmdNotasCredito.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNotasCredito.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdNotasCredito.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.map_add;
            this.cmdNotasCredito.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdNotasCredito.Location = new System.Drawing.Point(482, 29);
            this.cmdNotasCredito.Name = "cmdNotasCredito";
            this.cmdNotasCredito.Size = new System.Drawing.Size(95, 42);
            this.cmdNotasCredito.TabIndex = 68;
            this.cmdNotasCredito.Text = "N/C (0)";
            this.cmdNotasCredito.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdNotasCredito.UseVisualStyleBackColor = false;
            this.cmdNotasCredito.Click += new System.EventHandler(this.cmdNotasCredito_Click);
            // 
            // cmdTaller
            // 
            this.cmdTaller.FlatAppearance.BorderSize = 0;
            this.cmdTaller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdTaller.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdTaller.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.car_icon;
            this.cmdTaller.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdTaller.Location = new System.Drawing.Point(106, 29);
            this.cmdTaller.Name = "cmdTaller";
            this.cmdTaller.Size = new System.Drawing.Size(117, 42);
            this.cmdTaller.TabIndex = 63;
            this.cmdTaller.Text = "Taller (0)";
            this.cmdTaller.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdTaller.UseVisualStyleBackColor = false;
            this.cmdTaller.Click += new System.EventHandler(this.cmdTaller_Click);
            // 
            // cmdCredito
            // 
            this.cmdCredito.FlatAppearance.BorderSize = 0;
            this.cmdCredito.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCredito.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCredito.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.Sales_report_icon;
            this.cmdCredito.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCredito.Location = new System.Drawing.Point(229, 29);
            this.cmdCredito.Name = "cmdCredito";
            this.cmdCredito.Size = new System.Drawing.Size(113, 42);
            this.cmdCredito.TabIndex = 53;
            this.cmdCredito.Text = "Crédito (0)";
            this.cmdCredito.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCredito.UseVisualStyleBackColor = false;
            this.cmdCredito.Click += new System.EventHandler(this.cmdCredito_Click);
            // 
            // cmdCambioDevolucion
            // 
            this.cmdCambioDevolucion.FlatAppearance.BorderSize = 0;
            this.cmdCambioDevolucion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCambioDevolucion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCambioDevolucion.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.file_icon24px;
            this.cmdCambioDevolucion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCambioDevolucion.Location = new System.Drawing.Point(583, 29);
            this.cmdCambioDevolucion.Name = "cmdCambioDevolucion";
            this.cmdCambioDevolucion.Size = new System.Drawing.Size(100, 42);
            this.cmdCambioDevolucion.TabIndex = 52;
            this.cmdCambioDevolucion.Text = "C/D (0)";
            this.cmdCambioDevolucion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCambioDevolucion.UseVisualStyleBackColor = false;
            this.cmdCambioDevolucion.Click += new System.EventHandler(this.cmdCambioDevolucion_Click);
            // 
            // cmdDomicilio
            // 
            this.cmdDomicilio.FlatAppearance.BorderSize = 0;
            this.cmdDomicilio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDomicilio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDomicilio.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.check_list_icon24px;
            this.cmdDomicilio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdDomicilio.Location = new System.Drawing.Point(348, 29);
            this.cmdDomicilio.Name = "cmdDomicilio";
            this.cmdDomicilio.Size = new System.Drawing.Size(128, 42);
            this.cmdDomicilio.TabIndex = 51;
            this.cmdDomicilio.Text = "Domicilio. (0)";
            this.cmdDomicilio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdDomicilio.UseVisualStyleBackColor = true;
            this.cmdDomicilio.Click += new System.EventHandler(this.cmdDomicilio_Click);
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Right;
            this.windowDockingArea1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(767, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.Size = new System.Drawing.Size(100, 430);
            this.windowDockingArea1.TabIndex = 16;

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1440, 629);
            this.Controls.Add(this._frmIngresoCajaAutoHideControl);
            this.Controls.Add(this.cmdValesTaller);
            this.Controls.Add(this.cmdNotasCredito);
            this.Controls.Add(this.cmdTaller);
            this.Controls.Add(this.ultraLabel13);
            this.Controls.Add(this.cmdCredito);
            this.Controls.Add(this.cmdCambioDevolucion);
            this.Controls.Add(this.cmdDomicilio);
            this.Controls.Add(this.ultraLabel28);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.uTab);
            this.Controls.Add(this.panelabajo);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._frmIngresoCajaUnpinnedTabAreaTop);
            this.Controls.Add(this._frmIngresoCajaUnpinnedTabAreaBottom);
            this.Controls.Add(this._frmIngresoCajaUnpinnedTabAreaLeft);
            this.Controls.Add(this._frmIngresoCajaUnpinnedTabAreaRight);
            this.Controls.Add(this._frmIngresoCaja_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmIngresoCaja_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmIngresoCaja_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmIngresoCaja_Toolbars_Dock_Area_Bottom);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmIngresoCaja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Módulo de Caja";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIngresoCaja_FormClosing);
            this.Load += new System.EventHandler(this.frmIngresoCaja_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grDocumentosCancelados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDocumentosCancelados)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grFacturasPendientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDocumentosPendientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opGridSeleccionado)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtfiltropendientes)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHabilitarEdicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtnombremecanico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalComision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_detalles_comisiones_mecanicos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comisionesmecanicos1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFechaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPagado)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grVales)).EndInit();
            this.grpVales.ResumeLayout(false);
            this.grpVales.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxFechaConsultaVales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grValesProcesados)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechaLiquidacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxTipoVale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEntregadoPor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNumeroCuenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTasaCambiaria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntregadoPor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContrasenia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRazon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAutorizado)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsConsultaCheques1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoEnLetras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumeroCheque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMontoCheque)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grCanjesPendientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCanjeCaja1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCanjeEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCanjeOcupacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCanjeTelefono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCanjeCorreo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCanjeIdentidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCanjeNombre)).EndInit();
            this.tabPageRecibosCCP.ResumeLayout(false);
            this.panelabajo.ResumeLayout(false);
            this.panelabajo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFechadePosteo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this._frmIngresoCajaAutoHideControl.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTab)).EndInit();
            this.uTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
