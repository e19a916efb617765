/*
 * Loads a credit account's general data by its code from one database function. It then resolves
 * the default shipping address, the billing address and the legal representative's name through
 * separate scalar lookups keyed by IDs from that row. RecuperarRegistro closes its reader before
 * running those lookups on the same connection given to the constructor. Each lookup catches its
 * own errors and returns an empty string, so a failed lookup shows a message but does not stop the
 * load from reporting success.
 */
using Devart.Data.PostgreSql;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar.Consulta_Cuentas_Credito.Clases
{
    public class ConsultaCtaCreditoDatosGenerales
    {
        private PgSqlConnection psConnection;
        public string CodigoClienteCtaMadre;
        public string NombreCuentaMadre;
        public string CodigoCuentaCredito;
        public string NombreComercial;
        public string NombreLegal;
        /// <summary>
        /// Kept private; it is only used to look up RepresentanteLegal after the main row is read.
        /// </summary>
        private int RepresentanteLegalID;
        public string RepresentanteLegal;
        public string FechaFundacion;
        public string RTN;
        public string Categoria;
        public string SitioWeb;
        public decimal EstimadoCompraAnual;
        public decimal LimiteCreditoAutorizado;
        public decimal LimiteCreditoSolicitado;
        public string SucursalAsignada;
        public string DireccionFacturacionPredeterminada;
        public int DireccionFacturacionPredeterminadaID;
        public string DireccionEnvioPredeterminada;
        public int DireccionEnvioPredeterminadaID;
        public bool ObjetoRecuperado;
        public ConsultaCtaCreditoDatosGenerales(PgSqlConnection pscConnection)
        {
            psConnection = pscConnection;
        }
        /// <summary>
        /// Returns false without a message when the function yields no row, leaving the fields as
        /// they were. On an exception it shows a message box and returns false.
        /// </summary>
        public bool RecuperarRegistro(string pCodigoCuentaCredito)
        {
            bool recuperado = false;
            try
            {
                PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_recuperar_registro_consulta_cuenta_credito(:p_codigo_cuenta);", psConnection);
                cmd.Parameters.Add("p_codigo_cuenta",PgSqlType.VarChar).Value = pCodigoCuentaCredito;

                using (PgSqlDataReader dr = cmd.ExecuteReader())
                {
                if (dr.Read())
                {
                    // Columns are read by position in the function's order. Only column 6 is
                    // checked for null, so a null in any other column throws and the whole load
                    // fails.
                    this.CodigoClienteCtaMadre = dr.GetString(0);
                    this.NombreCuentaMadre = dr.GetString(1);
                    this.CodigoCuentaCredito = dr.GetString(2);
                    this.NombreComercial= dr.GetString(3);
                    this.NombreLegal = dr.GetString(4);
                    this.RepresentanteLegalID = dr.GetInt32(5);
                    this.FechaFundacion = dr.IsDBNull(6) ? null : dr.GetString(6);
                    // A database null is read as null, so this fallback applies to a null or an
                    // empty string.
                    if (string.IsNullOrEmpty(this.FechaFundacion))
                    {
                        this.FechaFundacion = "No Definido";
                    }
                    this.RTN = dr.GetString(7);
                    this.Categoria = dr.GetString(8);
                    this.SitioWeb = dr.GetString(9);
                    this.EstimadoCompraAnual = dr.GetDecimal(10);
                    this.LimiteCreditoAutorizado = dr.GetDecimal(11);
                    this.SucursalAsignada = dr.GetString(12);
                    this.DireccionFacturacionPredeterminadaID = dr.GetInt32(13);
                    this.DireccionEnvioPredeterminadaID = dr.GetInt32(14);
                    this.LimiteCreditoSolicitado = dr.GetDecimal(15);
                    dr.Close();

                    // One lookup function serves both the shipping and the billing address IDs.
                    this.DireccionEnvioPredeterminada = ObtenerDireccionFatEnvioPredeterminada(DireccionEnvioPredeterminadaID);
                    this.DireccionFacturacionPredeterminada=ObtenerDireccionFatEnvioPredeterminada(DireccionFacturacionPredeterminadaID);
                    this.RepresentanteLegal= ObtenerNombreRepresentanteLegal(RepresentanteLegalID);
                    recuperado = ObjetoRecuperado = true;
                }
                }
            }
            catch(Exception e)
            {
                MessageBox.Show("¡No se pudo recuperar la información de la Cuenta Crédito!" + e.Message, "Error al cargar los datos de la Cuenta Crédito, Datos Generales.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                recuperado = ObjetoRecuperado = false;
            }

            return recuperado;
        }

        /// <summary>
        /// Returns the scalar result as text. If the function yields no row, ExecuteScalar returns
        /// null and ToString throws; the catch turns that into a message box and an empty string. A
        /// database null comes back as DBNull, which yields an empty string without a message.
        /// </summary>
        public string ObtenerDireccionFatEnvioPredeterminada(int pDireccionID)
        {
            string direccion="";
            try
            {
                PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_carga_direccion_facturacion_predeterminada_cta_credito (:p_direccion_id);", psConnection);
                cmd.Parameters.Add("p_direccion_id", PgSqlType.Int).Value = pDireccionID;
                direccion = cmd.ExecuteScalar().ToString();
            }catch(Exception e)
            {
                MessageBox.Show("¡No se pudo recuperar la Dirección de Facturación!" + e.Message, "Error al cargar Dirección de Facturación de la Cuenta Crédito", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return direccion;
        }
        /// <summary>
        /// Works like the address lookup. A missing row gives a message box and an empty string,
        /// and a database null gives an empty string without a message.
        /// </summary>
        public string ObtenerNombreRepresentanteLegal(int pRepresentanteid)
        {
            string representante = "";
            try
            {
                PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_recupera_nombre_representante_legal (:p_contacto_id);", psConnection);
                cmd.Parameters.Add("p_contacto_id", PgSqlType.Int).Value = pRepresentanteid;
                representante = cmd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                MessageBox.Show("¡No se pudo recuperar el nombre del Representante!" + e.Message, "Error al cargar el nombre del Representante", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return representante;
        }
    }
}
