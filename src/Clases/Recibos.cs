/*
 * Loads one receipt, with its client credit account and status flags, from the database function
 * ft_get_clientecredito_recibos and exposes the values through read-only properties.
 * RecuperarDatosRecibo must be called first; RECUPERADO then tells whether a row was found. When a
 * row is read, the amount is also turned into words with ConversorLetras.
 */
using System;
using System.Linq;
using System.Text;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar.Clases
{
    public class Recibos
    {
        private PgSqlConnection psConnection;
        /// <summary>
        /// Text fields start empty rather than null, so their properties return "" before any
        /// successful load.
        /// </summary>
        private String sNumeroRecibo = "";
        private String sSucursal = "";
        private String sMontoEnLetras= "";
        private String sCuentaCredito = "";
        private String sNombre = "";
        private Decimal dMonto;
        private DateTime fFechaEmision;
        private DateTime fFechaLiberado;
        private Boolean bProcesadoContablemente;
        private Boolean bPendiente;
        private Boolean bRecuperado;
        private int iNumeroPartida;
        private Boolean bNulo;


        public Recibos(PgSqlConnection pConnection)
        {
            psConnection = pConnection; 
        }

        public void RecuperarDatosRecibo(String pNumeroRecibo, String pSucursal)
        {
            PgSqlCommand Comando = new PgSqlCommand("select * from public.ft_get_clientecredito_recibos(:numerorecibo, :sucursal)", psConnection);
            Comando.Parameters.Add("numerorecibo",PgSqlType.VarChar).Value = pNumeroRecibo;
            Comando.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            // Only the first row is read; columns are taken by position 0 to 9, so the function's
            // column order must match these reads.
            PgSqlDataReader Rs = Comando.ExecuteReader();

            if (Rs.Read())
            {
                bRecuperado = true;
                sNumeroRecibo = Rs.GetString(0);
                sSucursal = Rs.GetString(1);
                sCuentaCredito = Rs.GetString(2);
                fFechaEmision = Rs.GetDateTime(3);
                dMonto = Rs.GetDecimal(4);
                bProcesadoContablemente = Rs.GetBoolean(5);
                bPendiente = Rs.GetBoolean(6);
                fFechaLiberado = Rs.GetDateTime(7);
                sNombre = Rs.GetString(8);
                bNulo = Rs.GetBoolean(9);

                // The amount in words is computed once here from dMonto; MONTOENLETRAS returns
                // this stored text.
                Galnelin.ConversorLetras NumeroEnLetras;
                NumeroEnLetras = new Galnelin.ConversorLetras(dMonto);
                sMontoEnLetras =  NumeroEnLetras.NumeroEnLetras; 
            }
            else
            {
                // When no row is found only the flag changes; the other fields keep their defaults
                // or the values from an earlier successful call.
                bRecuperado = false;
            }
            Rs.Close();
        }

        public Boolean NULO
        {
            get
            {
                return bNulo;
            }
        }

        public String NUMERORECIBO
        {
            get
            {
                return sNumeroRecibo;
            }
        }

        /// <summary>
        /// True only after the last RecuperarDatosRecibo call found a row; check it before relying
        /// on the other properties.
        /// </summary>
        public Boolean RECUPERADO
        {
            get
            {
                return bRecuperado;
            }
        }

        public String SUCURSAL
        {
            get
            {
                return sSucursal;
            }
        }

        public String CUENTACREDITO
        {
            get
            {
                return sCuentaCredito;
            }
        }

        public DateTime FECHAEMISION
        {
            get
            {
                return fFechaEmision;
            }
        }

        public Decimal MONTO
        {
            get
            {
                return dMonto;
            }
        }


        public Boolean PROCESADOCONTABLEMENTE
        {
            get
            {
                return bProcesadoContablemente;
            }
        }

        public Boolean PENDIENTE
        {
            get
            {
                return bPendiente;
            }
        }

        public DateTime FECHALIBERADO
        {
            get
            {
                return fFechaLiberado;
            }
        }

        public String NOMBRE
        {
            get
            {
                return sNombre;
            }
        }

        /// <summary>
        /// Empty until a row has been loaded, because the conversion runs only inside the
        /// successful branch of RecuperarDatosRecibo.
        /// </summary>
        public String MONTOENLETRAS
        {
            get
            {
                return sMontoEnLetras;
            }
        }

        public int NUMEROPARTIDA
        {
            get
            {
                return iNumeroPartida;
            }
        }
    }
}
