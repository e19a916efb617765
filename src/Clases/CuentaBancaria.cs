/*
 * Loads one bank account, joined with its bank's description, RGB color, logo file and short name,
 * by account number and bank code. The values are exposed through upper-case read-only properties.
 * Call CargarDatosCuentaBancaria, then check RECUPERADO. Unlike the check lookup, a miss shows a
 * message box and leaves the other fields unchanged.
 */
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar.Clases
{
	/// <summary>
	/// Summary description for CuentaBancaria.
	/// </summary>
	public class CuentaBancaria
	{
		private PgSqlConnection psConnection;   
		
		private string sNumeroCuenta="";
		private int iCodigoBanco;
		private string sDuenioCuenta="";
		private string sAbiertaEn="";
		private int iCodigoTipoCuenta;
		private int iCodigoMoneda;
		private int iNivelSeguridad;
		private bool bInactiva;
		private string sDescripcionBanco="";
		private int iColorR;
		private int iColorG;
		private int iColorB;
		private string sArchivoLogo="";
		private string sNombreCorto="";
		private bool bRecuperado;
		
		public CuentaBancaria(PgSqlConnection pConnection)
		{
			psConnection =pConnection;
		}
		public void CargarDatosCuentaBancaria(string pNumeroCuenta, int pCodigoBanco)
		{
			// The join sits in the where clause as an inner join, so an account whose codigobanco
			// has no b_banco row returns nothing and counts as not found.
			PgSqlCommand comm = new PgSqlCommand("select "+
				" bcuenta.numerocuenta, "+
				" bcuenta.codigobanco, "+ 
				" bcuenta.dueniocuenta,"+
				" bcuenta.abiertaen,"+
				"bcuenta.codigotipocuenta,"+
				" bcuenta.codigomoneda,"+
				" bcuenta.nivelseguridad,"+
				" bcuenta.inactiva,"+
				" bbanco.bancodescripcion,"+
				" bbanco.r,"+
				" bbanco.g,"+
				" bbanco.b,"+
				" bbanco.archivologo,"+
				" bbanco.nombrecorto"+
				" from public.b_cuentasbancarias bcuenta,"+
				" public.b_banco bbanco"+
				" where bbanco.codigobanco = bcuenta.codigobanco and"+
				" 	bcuenta.numerocuenta = :numerocuenta and"+
				" 	bcuenta.codigobanco = :codigobanco",psConnection);
			
			
			comm.Parameters.Add("numerocuenta",PgSqlType.VarChar).Value=pNumeroCuenta;
			comm.Parameters.Add("codigobanco",PgSqlType.Int).Value=pCodigoBanco;
			PgSqlDataReader dr = comm.ExecuteReader();
			try
			{
			// Ordinals 0 to 13 follow the select list order, so reordering or adding columns means
			// shifting every index below.
			if (dr.Read())
			{
				bRecuperado = true;
				sNumeroCuenta = dr.GetString(0);
				iCodigoBanco = dr.GetInt32(1);
				sDuenioCuenta = dr.GetString(2);
				sAbiertaEn = dr.GetString(3);
				iCodigoTipoCuenta = dr.GetInt32(4);
				iCodigoMoneda = dr.GetInt32(5);
				iNivelSeguridad = dr.GetInt32(6);
				bInactiva = dr.GetBoolean(7);
				sDescripcionBanco = dr.GetString(8);
				// The bank's color comes as three separate integer channels read from columns r, g
				// and b.
				iColorR=dr.GetInt32(9);
				iColorG=dr.GetInt32(10);
				iColorB=dr.GetInt32(11);
				sArchivoLogo = dr.GetString(12);
				sNombreCorto=dr.GetString(13);
			}
			else
			{
				// Only the flag changes on a miss, so the fields keep whatever an earlier
				// successful load put there (empty strings and zeros on a fresh instance).
				this.bRecuperado = false;
				System.Windows.Forms.MessageBox.Show("No se pudo recuperar la cuenta bancaria!!!");
			}
			}
			finally
			{
				// Closed in finally so the shared connection can run its next command even if a
				// read throws.
				dr.Close();
			}


		}
		public string NOMBRECORTO{get{return this.sNombreCorto;}}
		public string ARCHIVOLOGO{get{return this.sArchivoLogo;}}
		public int COLOR_B{get{return this.iColorB;}}
		public int COLOR_G{get{return this.iColorG;}}
		public int COLOR_R{get{return this.iColorR;}}
		public string DESCRIPCIONDELBANCO{get{return this.sDescripcionBanco;}}
		public bool INACTIVA{get{return this.bInactiva;}}
		public int NIVELDESEGURIDAD{get{return this.iNivelSeguridad;}}
		public int CODIGOMONEDA{get{return this.iCodigoMoneda;}}
		public int CODIGOTIPOCUENTA{get{return this.iCodigoTipoCuenta;}}
		public string ABIERTAEN{get{return this.sAbiertaEn;}}
		public string DUENIOCUENTA{get{return this.sDuenioCuenta;}}
		public int CODIGOBANCO{get{return this.iCodigoBanco;}}
		public string NUMEROCUENTA{get{return this.sNumeroCuenta;}}
		public bool RECUPERADO{get{return this.bRecuperado;}}
	}
}
