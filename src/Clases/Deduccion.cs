/*
 * Carries one employee deduction: who it is for, the branch, the total and per-period amounts,
 * when it was granted and first paid, and two integer codes. All values come in once through the
 * constructor and sit in public fields that any caller can change. No method here uses the stored
 * connection.
 */
using System;
using System.Data.OleDb;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar.Clases
{
	/// <summary>
	/// Summary description for Deduccion.
	/// </summary>
	public class Deduccion
	{
      
		public PgSqlConnection psConnection;
      
		
			
		public string sCodigoEmpleado="";
		public string sNombreEmpleado="";
		public string sConcepto="";
		public string sSucursal="";
		public decimal dMontoTotalDeduccion;
		public decimal dMontoxPeriodo;
		public DateTime fFechaOtorgado;
		public DateTime fPrimerPago;
		public int iMotivoDeduccion;
		public int iDeducirPor;
		
		/// <summary>
		/// Copies each argument into its matching field with no checks, so null strings and zero or
		/// negative amounts are stored as given.
		/// </summary>
		public Deduccion(PgSqlConnection pConnection, 
			string pCodigoEmpleado, 
			string pNombreEmpleado, 
			decimal pMontoTotalDeduccion, 
			decimal pMontoxPeriodo, 
			DateTime pFechaOtorgado, 
			DateTime pFechaPrimerPago, 
			int pMotivoDeduccion,
			int pDeducirPor,
			string pSucursal)
		{
			
			this.psConnection=pConnection;
			sCodigoEmpleado = pCodigoEmpleado;
			this.sNombreEmpleado = pNombreEmpleado;
			dMontoTotalDeduccion = pMontoTotalDeduccion;
			dMontoxPeriodo = pMontoxPeriodo;
			fFechaOtorgado = pFechaOtorgado;
			fPrimerPago = pFechaPrimerPago;
			this.iMotivoDeduccion = pMotivoDeduccion;
			this.iDeducirPor = pDeducirPor;
			sSucursal = pSucursal;
		}
	}
}
