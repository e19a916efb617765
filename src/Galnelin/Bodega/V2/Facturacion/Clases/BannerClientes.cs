using System;
using System.Collections.Generic;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega.V2.Facturacion.Clases
{
    /// <summary>Lista de clientes a los que se aplica un banner de factura (public.facturas_banners_clientes).</summary>
    public class BannerClientes
    {
        private PgSqlConnection psConnection;

        public BannerClientes(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
            Clientes = new List<int>();
        }

        public int IdBanner { get; private set; }
        public List<int> Clientes { get; private set; }

        /// <summary>Carga los clientes del banner; true si tiene al menos uno.</summary>
        public bool CargarListaClientesBanner(int idBanner)
        {
            IdBanner = idBanner;
            Clientes.Clear();
            PgSqlCommand cmd = new PgSqlCommand("select clienteid from public.facturas_banners_clientes where id_banner = :banner order by clienteid", psConnection);
            cmd.Parameters.Add("banner", PgSqlType.Int).Value = idBanner;
            System.Data.DataTable dt = new System.Data.DataTable();
            new PgSqlDataAdapter(cmd).Fill(dt);
            foreach (System.Data.DataRow r in dt.Rows) Clientes.Add(Convert.ToInt32(r[0]));
            return Clientes.Count > 0;
        }
    }
}
