/*
 * Looks up one bank check in b_cheques by account number, bank code and document number over a
 * caller-supplied PostgreSQL connection, and exposes its columns as read-only properties.
 * Construct it with the connection, call RecuperarDatosCheque, then read Recuperado before
 * trusting the other values. A missed lookup resets every field to its default.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar.Clases
{
	/// <summary>
	/// Summary description for ChequeBancario.
	/// </summary>
	public class ChequeBancario
	{
		/// <summary>
		/// Supplied by the caller; this class never opens or closes it.
		/// </summary>
		private PgSqlConnection psConnection;
		private string sBeneficiario="";
		private decimal dMonto;
		private bool bNulo;
		private int iNumeroTransaccion;
		private DateTime fFecha;
		private bool bProcesadoContablemente;
		private int iEstadoCheque;
		private string sMontoenLetras="";
		private int iNumeroPartida;
		/// <summary>
		/// True only when the latest RecuperarDatosCheque call found a row.
		/// </summary>
		private bool bRecuperado;
		public ChequeBancario(PgSqlConnection pConnection)
		{
			psConnection = pConnection;
		}
		public void RecuperarDatosCheque(string pNumeroCuenta, int pCodigoBanco, string pNumeroChque)
		{
			PgSqlCommand comm = new PgSqlCommand("select beneficiario, "+
				" nulo,"+
				" monto,"+
				" numerotransaccion,"+
				" fecha,"+
				" procesadocontablemente, "+
				" estadocheque,"+
				" montoenletras,"+
				" numeropartida"+
				" from public.b_cheques ch"+
				" where ch.numerocuenta = :numerocuenta and"+
				" 	ch.codigobanco = :codigobanco and"+
				" 	ch.numerodocumento = :numerodocumento",psConnection);
			comm.Parameters.Add("numerocuenta",PgSqlType.VarChar).Value=pNumeroCuenta;
			comm.Parameters.Add("codigobanco",PgSqlType.Int).Value=pCodigoBanco;
			comm.Parameters.Add("numerodocumento",PgSqlType.VarChar).Value=pNumeroChque;
			PgSqlDataReader dr = comm.ExecuteReader();
			try
			{
			// Only the first matching row is read; any further rows are ignored.
			if (dr.Read())
			{
				bRecuperado = true;
				sBeneficiario = dr.GetString(0);
				bNulo = dr.GetBoolean(1);
				dMonto = dr.GetDecimal(2);
				iNumeroTransaccion = dr.GetInt32(3);
				fFecha = dr.GetDateTime(4);
				bProcesadoContablemente = dr.GetBoolean(5);
				iEstadoCheque = dr.GetInt32(6);
				sMontoenLetras = dr.GetString(7);
				iNumeroPartida = dr.GetInt32(8);
			}
			else
			{
				// Resetting here keeps values from an earlier successful lookup from showing
				// through after a miss.
				bRecuperado = false;
				sBeneficiario="";
				bNulo=false;
				dMonto=0;
				iNumeroTransaccion=0;
				// A new DateTime() is DateTime.MinValue, 0001-01-01 00:00.
				fFecha= new DateTime();
				bProcesadoContablemente=false;
				iEstadoCheque=0;
				sMontoenLetras="";
				iNumeroPartida=0;
			}
			}
			finally
			{
				// The reader is closed in finally so the connection is free for its next command
				// even when a Get call throws on an unexpected column type.
				dr.Close();
			}
		}	
		public int NumeroPartida{get{return this.iNumeroPartida;}}
		public string MontoEnLetras{get{return this.sMontoenLetras;}}
		public int EstadoCheque{get{return this.iEstadoCheque;}}
		public bool ProcesadoContablemente{get{return this.bProcesadoContablemente;}}
		public DateTime Fecha{get{return this.fFecha;}}
		public int NumeroTransaccion{get{return this.iNumeroTransaccion;}}
		public decimal Monto{get{return this.dMonto;}}
		public bool Nulo{get{return this.bNulo;}}
		public string Beneficiario{get{return this.sBeneficiario;}}
		public bool Recuperado{get{return this.bRecuperado;}}

	}
}
