/*
 * Reads and writes one cash-register settlement (liquidación) for a branch, date and register in
 * PostgreSQL, through a connection the caller supplies. The instance fields are the shared state:
 * YaExiste or the IdLiquidacion setter fixes the id, date and branch, and CargarDatosLiquidacion
 * then fills the totals from a summary function. To create a record, AgregarNuevoRegistro stores
 * the totals and marks operation 1. SalvarBaseDatos then inserts it and keeps the returned id,
 * which GuardarPagoLiquidacion and GuardarDetalleEfectivo use as the parent key for child rows.
 * The delete methods first re-read the accounted flag and run the delete only when it is false,
 * inside a transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar.Clases
{
    public class Liquidacion
    {
		// Variable para conexion a BD
		private PgSqlConnection psConnection;

		// Bandera de liquidación recuperada
		private bool bRecuperada;

		// Datos del registro de liquidación
		private int iIdLiquidacion;
		/// <summary>
		/// Set by YaExiste or AgregarNuevoRegistro. It is sent as the date parameter to most
		/// queries, and CargaPagosLiquidacion also writes it into the SQL text as a short date.
		/// </summary>
		private DateTime fFechaLiquidacion;
		private string sSucursal;
		private decimal dIngresos;
		private decimal dVentasContado;
		private decimal dAbonosCXC;
		private decimal dOtrosIngresos;
		private decimal dEgresos;
		private decimal dCompras;
		private decimal dGastos;
		/// <summary>
		/// Exposed through the RetencionTCCredomatic property, not through a property named after
		/// this field.
		/// </summary>
		private decimal dRetencionTCBac;
		private decimal dRetencionTCAval;
        private decimal dRetencionTCFicohsa;
		private decimal dTotalIngresoNeto;
        private decimal dRetenecionTCFicohsaOtros;
        /// <summary>
        /// Register id passed to almost every query. It stays null after the one-argument
        /// constructor until a caller assigns it or the 14-argument AgregarNuevoRegistro sets it.
        /// </summary>
        public string cajaid;
        /// <summary>
        /// Starts false, is overwritten from the database by CargarDatosLiquidacion, and is sent as
        /// p_proforma by SalvarBaseDatos.
        /// </summary>
        public bool LiquidacionProforma;
       
        /// <summary>
        /// Sent as p_cod_emp_proforma on insert; nothing in this class assigns it.
        /// </summary>
        public string CodigoEmpleadoGeneroProforma;
        public string CodigoEmpleadoAuditoLiquidacion; 
        /// <summary>
        /// Loaded from result column 13 by CargarDatosLiquidacion, set by the 14-argument
        /// AgregarNuevoRegistro, and sent on insert.
        /// </summary>
        public decimal TotalComisiones_descuentoSobreVenta;
		/// <summary>
		/// Cached by LiquidacionContabilizada. The Contabilizada property returns this cache, which
		/// stays false until that method runs.
		/// </summary>
		private bool bContabilizada;
		/// <summary>
		/// Chooses what SalvarBaseDatos does: 0 (the default) makes it throw, and 1 (set by
		/// AgregarNuevoRegistro) makes it insert. Any other value does nothing.
		/// </summary>
		private int iOperacionSql;
		private decimal dImpuestoRetenidoxVentasEstado;

		// Constructor
		public Liquidacion(PgSqlConnection pConnection)
		{
            psConnection  = pConnection;
            LiquidacionProforma = false;
		}

        /// <summary>
        /// Same as the one-argument constructor, but the register id is known from the start, so
        /// queries filter by it without a later assignment.
        /// </summary>
        public Liquidacion(PgSqlConnection pConnection, string caja_id)
        {
            psConnection = pConnection;
            cajaid = caja_id;
            LiquidacionProforma = false;
        }

        /// <summary>
        /// Returns true if the query fails, after showing an error dialog. If no row matches,
        /// ExecuteScalar returns null and Convert.ToBoolean(null) gives false; a database NULL
        /// throws on conversion and ends in the catch, so the result is true.
        /// </summary>
        public bool IsProforma(int pLiqId)
        {
            bool proforma = true;

            try
            {
                PgSqlCommand comando = new PgSqlCommand
                    (
                    @"SELECT proforma
                               FROM contabilidad.liquidacion l
                               where l.idliquidacion = :p_liq_id;",
                    psConnection
                    );

                comando.Parameters.Add("p_liq_id", PgSqlType.Int).Value = pLiqId;

                proforma = Convert.ToBoolean(comando.ExecuteScalar());

            }
            catch (Exception ex)
            {
                CajaDialogo.Error("¡No se pudo cargar el dato de liquidacion proforma!\n" , ex);
            }

            return proforma;
            
        }

        /// <summary>
        /// The id, date, branch and register must be set first, usually by YaExiste. Columns are
        /// read by position, so the select list order must match the ordinals below. Only the first
        /// row is used. If there is no row, every field keeps its previous value.
        /// </summary>
        public void CargarDatosLiquidacion()
        {
            PgSqlCommand sqlComando =
                new PgSqlCommand(
                    @"select idliquidacion, ingresos, egresos,  ventascontado, abonos, otrosingresos, gastos, compras, retencion_aval, retencion_bac, retencionimptoventasalestado, totalingresoneto, retencion_ficohsa, total_comisiones, retencion_ficohsa_otros from contabilidad.v4_sp_devuelve_liquidacion_resumen (:idliquidacion, :fechaliquidacion, :sucursal, :cajaid)",
                    psConnection);
            sqlComando.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
            sqlComando.Parameters.Add("fechaliquidacion", PgSqlType.Date).Value = fFechaLiquidacion;
            sqlComando.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = sSucursal;
            sqlComando.Parameters.Add("cajaid", PgSqlType.NVarChar).Value = cajaid;
            PgSqlDataReader drdComando = sqlComando.ExecuteReader();
            if (drdComando.Read())
            {
                // The id is replaced by the one the function returns, so a call made with id 0
                // picks up the id the function resolves from date, branch and register.
                iIdLiquidacion = drdComando.GetInt32(0);
                // GetDecimal throws on a database NULL, so the function must return non-null
                // totals.
                dIngresos = drdComando.GetDecimal(1);
                dEgresos = drdComando.GetDecimal(2);
                dVentasContado = drdComando.GetDecimal(3);
                dAbonosCXC = drdComando.GetDecimal(4);
                dOtrosIngresos = drdComando.GetDecimal(5);
                dGastos = drdComando.GetDecimal(6);
                dCompras = drdComando.GetDecimal(7);
                dRetencionTCAval = drdComando.GetDecimal(8);
                dRetencionTCBac = drdComando.GetDecimal(9);
                dImpuestoRetenidoxVentasEstado = drdComando.GetDecimal(10);
                dTotalIngresoNeto = drdComando.GetDecimal(11);
                dRetencionTCFicohsa = drdComando.GetDecimal(12);
                TotalComisiones_descuentoSobreVenta = drdComando.GetDecimal(13);
                dRetenecionTCFicohsaOtros = drdComando.GetDecimal(14);
                // The proforma flag is not in the summary result, so it is fetched separately with
                // the id just read.
                LiquidacionProforma = IsProforma(iIdLiquidacion);
            }
            drdComando.Close();                        
        }    

        public void CargaPagosLiquidacion(decimal Efectivo, ref DataTable dtPagosLiquidacion)
		{
            // Each row gets a fixed idliquidacion of 0 and the settlement date as text, so the
            // table has the same leading columns as saved payments. The date text follows the
            // current culture's short date format.
            PgSqlCommand sqlComando = new PgSqlCommand("select 0 as idliquidacion,'" + Convert.ToDateTime(fFechaLiquidacion).ToShortDateString() + "' as fechaliquidacion,  * from contabilidad.b_devuelve_pago_liquidacion (:fecha, :sucursal,:efectivo, :cajaid)", psConnection);
			sqlComando.Parameters.Add("fecha", PgSqlType.Date).Value = fFechaLiquidacion;
			sqlComando.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = sSucursal;
			sqlComando.Parameters.Add("efectivo", PgSqlType.Decimal).Value = Efectivo;
            sqlComando.Parameters.Add("cajaid", PgSqlType.NVarChar).Value = cajaid;
			PgSqlDataAdapter daComando = new PgSqlDataAdapter(sqlComando);
			// Clearing before Fill replaces the rows instead of appending to them; the same
			// pattern is used in the other loaders.
			dtPagosLiquidacion.Clear();
			daComando.Fill(dtPagosLiquidacion);
		}

		public void CargarDetallePagosLiquidacion(ref DataTable dtPagosLiquidacion)
		{
            // Loads the payments already saved for this settlement id and register.
            PgSqlDataAdapter daComando = new PgSqlDataAdapter("select * from contabilidad.sp_devuelve_pagos_liquidacion_(:idliquidacion, :cajaid)", psConnection);
			daComando.SelectCommand.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
            daComando.SelectCommand.Parameters.Add("cajaid", PgSqlType.NVarChar).Value = cajaid;
			dtPagosLiquidacion.Clear();
			daComando.Fill(dtPagosLiquidacion);
		}

		public void CargarDetallePendienteLiquidacion(ref DataTable dtPendientes)
		{
            // Pending items are filtered only by branch and register, not by date or settlement
            // id.
            PgSqlDataAdapter daComando = new PgSqlDataAdapter("select * from contabilidad.sp_devuelve_pendientes_liquidacion(:sucursal, :cajaid)", psConnection);
			daComando.SelectCommand.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = sSucursal;
			daComando.SelectCommand.Parameters.Add("cajaid", PgSqlType.NVarChar).Value = cajaid;
			dtPendientes.Clear();
			daComando.Fill(dtPendientes);
		}
        

		/// <summary>
		/// Looks up the settlement for a date, branch and the current cajaid. Either way it stores
		/// the date and branch for later queries. pFechaLiquidacion must convert to DateTime,
		/// otherwise it throws.
		/// </summary>
		public bool YaExiste(object pFechaLiquidacion, string pSucursal)
		{
            PgSqlCommand sqlComando = new PgSqlCommand("select idliquidacion from contabilidad.liquidacion where fechaliquidacion = :fechaliquidacion and sucursal = :sucursal and cajaid = :cajaid", psConnection);
			sqlComando.Parameters.Add("fechaliquidacion", PgSqlType.Date).Value = pFechaLiquidacion;
			sqlComando.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = pSucursal;
            sqlComando.Parameters.Add("cajaid", PgSqlType.NVarChar).Value = cajaid;
			if (sqlComando.ExecuteScalar() == null)
			{
				// Not found: id 0 marks a settlement that is not yet saved.
				iIdLiquidacion = 0;
				fFechaLiquidacion = Convert.ToDateTime(pFechaLiquidacion);
				sSucursal = pSucursal;
				return false;
			}
			// Runs the query a second time to read the id. If several rows match, ExecuteScalar
			// yields the first column of the first row.
			iIdLiquidacion = Convert.ToInt32(sqlComando.ExecuteScalar());
			fFechaLiquidacion = Convert.ToDateTime(pFechaLiquidacion);
			// Must come after the id is set, because it reads the flag for iIdLiquidacion. For
			// example, an existing id 42 refreshes bContabilizada for row 42.
			LiquidacionContabilizada();
			sSucursal = pSucursal;
			return true;
		}

		/// <summary>
		/// iTipoReporte tells the function which subreport to return; the same date, branch, id and
		/// register are sent every time.
		/// </summary>
		public void LlenarDatosTablas (ref DataTable dt, int iTipoReporte)
		{
            dt.Clear();
            PgSqlCommand sqlComando = new PgSqlCommand("select * from contabilidad.v2_sp_subreportesliquidacion_nuevo(:sucursal,:fechaliquidacion,:tiporeporte,:idliquidacion, :p_cajaid)", psConnection);
			sqlComando.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = sSucursal;
			sqlComando.Parameters.Add("fechaliquidacion", PgSqlType.Date).Value = fFechaLiquidacion;
			sqlComando.Parameters.Add("tiporeporte", PgSqlType.Int).Value = iTipoReporte;
			sqlComando.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
            sqlComando.Parameters.Add("p_cajaid", PgSqlType.NVarChar).Value = cajaid;
            PgSqlDataAdapter daComando = new PgSqlDataAdapter(sqlComando);
			daComando.Fill(dt);
		}

		/// <summary>
		/// The setter lets a caller target an existing settlement for loading or deleting without
		/// calling YaExiste, but it does not set the date or branch.
		/// </summary>
		public int IdLiquidacion
		{
			get
			{
				return iIdLiquidacion;
			}
			set
			{
				iIdLiquidacion = value;
			}
		}

		/// <summary>
		/// Read-only cache; call LiquidacionContabilizada to refresh it.
		/// </summary>
		public bool Contabilizada
		{
			get
			{
				return bContabilizada;
			}
		}

		public decimal Ingresos
		{
			get
			{
				return dIngresos;
			}
		}

		public decimal Egresos
		{
			get
			{
				return dEgresos;
			}
		}

		public decimal VentasContado
		{
			get
			{
				return dVentasContado;
			}
		}

		public decimal AbonosCXC
		{
			get
			{
				return dAbonosCXC;
			}
		}

		public decimal OtrosIngresos
		{
			get
			{
				return dOtrosIngresos;
			}
		}
     
		public decimal Gastos
		{
			get
			{
				return dGastos;
			}
		}

		public decimal Compras
		{
			get
			{
				return dCompras;
			}
		}

		public decimal RetencionTCAval
		{
			get
			{
				return dRetencionTCAval;
			}
		}

		/// <summary>
		/// Returns the Bac retention field.
		/// </summary>
		public decimal RetencionTCCredomatic
		{
			get
			{
				return dRetencionTCBac;
			}
		}


	    public decimal RetencionTCFICOHSA_OTROS
	    {
            get
            {
                return dRetenecionTCFicohsaOtros;
            }
         
	    }
        public decimal RetencionTCFICOHSA
	    {
			get
			{
                return dRetencionTCFicohsa;
			}
	    }

	    public decimal TotalIngresoNeto
		{
			get
			{
				return dTotalIngresoNeto;
			}
		}

		public decimal ImpuestoRetenidoPorVentasAlEstado
		{
			get
			{
				return dImpuestoRetenidoxVentasEstado;
			}
		}


		/// <summary>
		/// Keeps the totals in memory and arms the insert; nothing is written until
		/// SalvarBaseDatos. Convert.ToDecimal turns null into 0 but throws on DBNull, and a null
		/// pSucursal throws. cajaid and the commission total are left unchanged. SalvarBaseDatos
		/// does not send the retention and net-income values, so they stay on the instance only.
		/// </summary>
		public void AgregarNuevoRegistro(object pIngresos, object pVentasContado, object pAbonos, object pOtrosIngresos, object pEgresos, object pCompras, object pGastos, object pRetencionISVAval, object pRetencionISVBAC, object pTotalIngresoNeto1, object pFechaLiquidacion, object pSucursal)
		{
			dIngresos = Convert.ToDecimal(pIngresos);
			dVentasContado = Convert.ToDecimal(pVentasContado);
			dAbonosCXC = Convert.ToDecimal(pAbonos);
			dOtrosIngresos = Convert.ToDecimal(pOtrosIngresos);
			dEgresos = Convert.ToDecimal(pEgresos);
			dCompras = Convert.ToDecimal(pCompras);
			dGastos = Convert.ToDecimal(pGastos);
			dRetencionTCAval = Convert.ToDecimal(pRetencionISVAval);
			dRetencionTCBac = Convert.ToDecimal(pRetencionISVBAC);
			dTotalIngresoNeto = Convert.ToDecimal(pTotalIngresoNeto1);
			fFechaLiquidacion = Convert.ToDateTime(pFechaLiquidacion);
			sSucursal = pSucursal.ToString();
			iOperacionSql = 1;
		}

        /// <summary>
        /// Same as the 12-argument overload, but also sets the register and the commission total
        /// that SalvarBaseDatos sends.
        /// </summary>
        public void AgregarNuevoRegistro(object pIngresos, object pVentasContado, object pAbonos, object pOtrosIngresos, object pEgresos, object pCompras, object pGastos, object pRetencionISVAval, object pRetencionISVBAC, object pTotalIngresoNeto1, object pFechaLiquidacion, object pSucursal, string pCaja, object pTotalComisionDescuentoSobreVentas)
        {
            dIngresos = Convert.ToDecimal(pIngresos);
            dVentasContado = Convert.ToDecimal(pVentasContado);
            dAbonosCXC = Convert.ToDecimal(pAbonos);
            dOtrosIngresos = Convert.ToDecimal(pOtrosIngresos);
            dEgresos = Convert.ToDecimal(pEgresos);
            dCompras = Convert.ToDecimal(pCompras);
            dGastos = Convert.ToDecimal(pGastos);
            dRetencionTCAval = Convert.ToDecimal(pRetencionISVAval);
            dRetencionTCBac = Convert.ToDecimal(pRetencionISVBAC);
            dTotalIngresoNeto = Convert.ToDecimal(pTotalIngresoNeto1);
            fFechaLiquidacion = Convert.ToDateTime(pFechaLiquidacion);
            sSucursal = pSucursal.ToString();
            cajaid = pCaja;
            TotalComisiones_descuentoSobreVenta = Convert.ToDecimal(pTotalComisionDescuentoSobreVentas);
            iOperacionSql = 1;
        }

	    /// <summary>
	    /// Operation 1 calls the insert function and stores the id it returns, which the child-row
	    /// save methods then use. iOperacionSql stays 1 afterwards, so calling this again runs the
	    /// insert again.
	    /// </summary>
	    public void SalvarBaseDatos()
		{
			switch (iOperacionSql)
			{
				case 0:
					throw new Exception("No se ha elegido una operacion SQL!!! ");
				case 1:
                    PgSqlCommand sqlComando =
                        new PgSqlCommand(
                            @"select * from contabilidad.sp_insert_liquidacion_v3(
										:fechaliquidacion,	
					                    :sucursal,		
							            :ingresos,		
							            :ventascontado,		
							            :abonoscxc,		
							            :otrosingresos,		
							            :egresos,		
							            :compras,		
							            :gastos,        	
						                :cajaid,    	   	
							            :p_proforma, 	     
							            :p_cod_emp_proforma,                                               :p_tot_comisiones_desc_sobre_venta);",
                            psConnection);
                                        
					sqlComando.Parameters.Add("fechaliquidacion", PgSqlType.Date).Value = fFechaLiquidacion;
					sqlComando.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = sSucursal;
					sqlComando.Parameters.Add("ingresos", PgSqlType.Decimal).Value = dIngresos;
					sqlComando.Parameters.Add("ventascontado", PgSqlType.Decimal).Value = dVentasContado;
					sqlComando.Parameters.Add("abonoscxc", PgSqlType.Decimal).Value = dAbonosCXC;
					sqlComando.Parameters.Add("otrosingresos", PgSqlType.Decimal).Value = dOtrosIngresos;
					sqlComando.Parameters.Add("egresos", PgSqlType.Decimal).Value = dEgresos;
					sqlComando.Parameters.Add("compras", PgSqlType.Decimal).Value = dCompras;
					sqlComando.Parameters.Add("gastos", PgSqlType.Decimal).Value = dGastos;
                    sqlComando.Parameters.Add("cajaid", PgSqlType.NVarChar).Value = cajaid;
                    sqlComando.Parameters.Add("p_proforma", PgSqlType.Boolean).Value = LiquidacionProforma;
                    sqlComando.Parameters.Add("p_cod_emp_proforma",PgSqlType.NVarChar).Value = CodigoEmpleadoGeneroProforma;
                    sqlComando.Parameters.Add("p_tot_comisiones_desc_sobre_venta",PgSqlType.Decimal).Value = TotalComisiones_descuentoSobreVenta;
					// ExecuteScalar takes the first column of the first row the function returns
					// as the new id.
					iIdLiquidacion = Convert.ToInt32(sqlComando.ExecuteScalar());
					break;
			}
		}

		/// <summary>
		/// Inserts one pending or payment row per grid row under iIdLiquidacion, so the settlement
		/// must be saved or its id set first. Each row needs the cells named below. There is no
		/// transaction: a negative monto throws at that row, after the earlier rows are already
		/// inserted.
		/// </summary>
		public void GuardarPagoLiquidacion(UltraGrid grPagosLiquidacion)
		{
            string strCmd = "select * from contabilidad.sp_insert_pendientes_liquidacion (:idliquidacion, :monto, :deposito, :pendiente, :numerotransaccion, :pago, :numerocuenta, :autorizadopor, :fechadepositado, :fechacobro, :banco, :cajaid) ";
			foreach (UltraGridRow igfilas in grPagosLiquidacion.Rows)
			{
				// Zero amounts pass the check, and so does an empty cell, since
				// Convert.ToDecimal(null) is 0.
				if (Convert.ToDecimal(igfilas.Cells["monto"].Value) >= 0)
				{
                PgSqlCommand sqlcomando = new PgSqlCommand(strCmd, psConnection);
					sqlcomando.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
					sqlcomando.Parameters.Add("monto", PgSqlType.Decimal).Value = igfilas.Cells["monto"].Value;
					sqlcomando.Parameters.Add("deposito", PgSqlType.Boolean).Value = igfilas.Cells["deposito"].Value;
					sqlcomando.Parameters.Add("pendiente", PgSqlType.Boolean).Value = igfilas.Cells["pendiente"].Value;
					sqlcomando.Parameters.Add("numerotransaccion", PgSqlType.Int).Value = igfilas.Cells["numerotransaccion"].Value;
					sqlcomando.Parameters.Add("pago", PgSqlType.NVarChar).Value = igfilas.Cells["pago"].Value;
					sqlcomando.Parameters.Add("numerocuenta", PgSqlType.NVarChar).Value = igfilas.Cells["numerocuenta"].Value;
					sqlcomando.Parameters.Add("autorizadopor", PgSqlType.NVarChar).Value = igfilas.Cells["autorizadopor"].Value;
					// The deposit date is the settlement date, not a grid cell.
					sqlcomando.Parameters.Add("fechadepositado", PgSqlType.Date).Value = fFechaLiquidacion;
					sqlcomando.Parameters.Add("fechacobro", PgSqlType.Date).Value = igfilas.Cells["fechacobrocheque"].Value;
					sqlcomando.Parameters.Add("banco", PgSqlType.NVarChar).Value = igfilas.Cells["banco"].Value;
                    sqlcomando.Parameters.Add("cajaid", PgSqlType.NVarChar).Value = cajaid;
					sqlcomando.ExecuteNonQuery();

				}
				else
				{
					throw new Exception("En la cuadricula de los pagos de la liquidacion aparece una fila con el monto menor a cero!!");
				}
			}
		}

		/// <summary>
		/// Inserts one cash breakdown row per grid row under iIdLiquidacion, taking the amount from
		/// the montodetallado cell, without any amount check or transaction.
		/// </summary>
		public void GuardarDetalleEfectivo(UltraGrid grDesgloseEfectivo)
		{
			string strCmd = "insert into contabilidad.detalleefectivoliquidacion(idliquidacion,idtipo,monto)" + "values(:idliquidacion,:idtipo,:monto)";
            foreach (UltraGridRow igfilas in grDesgloseEfectivo.Rows)
			{
                PgSqlCommand sqlcomando = new PgSqlCommand(strCmd, psConnection);
				sqlcomando.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
				sqlcomando.Parameters.Add("idtipo", PgSqlType.Int).Value = igfilas.Cells["idtipo"].Value;
				sqlcomando.Parameters.Add("monto", PgSqlType.Decimal).Value = igfilas.Cells["montodetallado"].Value;
				sqlcomando.ExecuteNonQuery();

			}
		}

		/// <summary>
		/// Queries the flag for the current id and caches it. With no matching row, for example id
		/// 0, the null result converts to false.
		/// </summary>
		public bool LiquidacionContabilizada()
		{
            PgSqlCommand sqlComando = new PgSqlCommand("select contabilizada from contabilidad.liquidacion where idliquidacion = :idliquidacion", psConnection);
			sqlComando.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
			bContabilizada = Convert.ToBoolean(sqlComando.ExecuteScalar());
			return bContabilizada;
		}

        /// <summary>
        /// Works on the id passed in, not on iIdLiquidacion. Errors are rolled back and shown in a
        /// dialog, not rethrown, so callers cannot tell whether it failed.
        /// </summary>
        public void ActualizarAuditorLiquidacion(int pIdLiquidacion, string pCodigoEmpleado)
        {
            PgSqlTransaction ptTransaccion = psConnection.BeginTransaction();

            try
            {
                PgSqlCommand comando = new PgSqlCommand
                    (
                    @"select * from contabilidad.ft_actualizar_auditor_liquidacion(:p_id_liquidacion, :p_emp_audito_liquidacion);",
                     psConnection
                    );

                comando.Parameters.Add("p_id_liquidacion", PgSqlType.Int).Value = pIdLiquidacion;
                comando.Parameters.Add("p_emp_audito_liquidacion", PgSqlType.NVarChar).Value = pCodigoEmpleado;

                comando.ExecuteNonQuery();

                ptTransaccion.Commit();
            }
            catch (Exception ex)
            {
                ptTransaccion.Rollback();

                CajaDialogo.Error("¡No se pudo registrar el auditor de la liquidación!", ex);
            }
		}

		/// <summary>
		/// Calls the three-argument undo function, with no register. Parameters bind by name, so
		/// the order they are added in does not matter.
		/// </summary>
		public void BorrarLiquidacion()
		{
            PgSqlCommand sqlComando = new PgSqlCommand("select * from contabilidad.sp_deshacer_liquidacion(:idliquidacion, :sucursal, :fecha)", psConnection);
			sqlComando.Parameters.Add("fecha", PgSqlType.Date).Value = fFechaLiquidacion;
			sqlComando.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = sSucursal;
			sqlComando.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
			// Re-reads the flag from the database instead of trusting the cached value, so a
			// settlement accounted in the meantime is not deleted.
			if (!LiquidacionContabilizada())
			{
                PgSqlTransaction tr = psConnection.BeginTransaction();
				try
				{
					sqlComando.ExecuteNonQuery();
					tr.Commit();
					MessageBox.Show("Operación realizada satisfactoriamente!!!");
				}
				catch (Exception er)
				{
					tr.Rollback();
					// Failures are reported to the user and not rethrown.
					MessageBox.Show(er.Message + er.Source + er.StackTrace);
				}
			}
			else
			{
				MessageBox.Show("No se puede deshacer la liquidación ya que esta fue contabilizada!!!");
			}
		}

        /// <summary>
        /// Same check-then-delete flow as BorrarLiquidacion, but with the proforma undo function.
        /// </summary>
        public void BorrarLiquidacionProforma()
        {
            PgSqlCommand sqlComando = new PgSqlCommand(
                @"select * from contabilidad.sp_deshacer_liquidacion_proforma(:idliquidacion, :sucursal, :fecha);",
                psConnection);

            sqlComando.Parameters.Add("fecha", PgSqlType.Date).Value = fFechaLiquidacion;
            sqlComando.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = sSucursal;
            sqlComando.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;    

            if (!LiquidacionContabilizada())
            {
                PgSqlTransaction transaccion = psConnection.BeginTransaction();

                try
                {
                    sqlComando.ExecuteNonQuery();
                    transaccion.Commit();
                    MessageBox.Show("¡Operación realizada satisfactoriamente!");
                }
                catch (Exception ex)
                {
                    transaccion.Rollback();
                    MessageBox.Show("¡No se pudo borrar la liquidación Proforma!\n" + ex.Message + ex.Source + ex.StackTrace);
                }
            }
            else
            {
                MessageBox.Show("¡No se puede deshacer la liquidación ya que esta ya fue contabilizada!");
            }
        }

        /// <summary>
        /// Uses the four-argument undo function with the register passed in, not the cajaid field.
        /// </summary>
        public void BorrarLiquidacion(string caja_id)
        {
            PgSqlCommand sqlComando = new PgSqlCommand("select * from contabilidad.sp_deshacer_liquidacion(:idliquidacion, :sucursal, :fecha, :cajaid);", psConnection);
            sqlComando.Parameters.Add("fecha", PgSqlType.Date).Value = fFechaLiquidacion;
            sqlComando.Parameters.Add("sucursal", PgSqlType.NVarChar).Value = sSucursal;
            sqlComando.Parameters.Add("idliquidacion", PgSqlType.Int).Value = iIdLiquidacion;
            sqlComando.Parameters.Add("cajaid", PgSqlType.NVarChar).Value = caja_id;
            // Checks the flag against the database first; an accounted settlement only produces a
            // message.
            if (!LiquidacionContabilizada())
            {
                PgSqlTransaction tr = psConnection.BeginTransaction();
                try
                {
                    sqlComando.ExecuteNonQuery();
                    tr.Commit();
                    MessageBox.Show("Operación realizada satisfactoriamente!!!");
                }
                catch (Exception er)
                {
                    tr.Rollback();
                    MessageBox.Show(er.Message + er.Source + er.StackTrace);
                }
            }
            else
            {
                MessageBox.Show("No se puede deshacer la liquidación ya que esta fue contabilizada!!!");
            }
        }
    }
}
