/*
 * Inserts one line of the purchase ledger's mini journal entry. A caller fills the public fields
 * and then calls InsertDetalleMiniPartida, which sends them as one parameterised insert over the
 * connection given to the constructor. The object keeps no other state, so it can be refilled and
 * inserted again for each line.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.AuxiliarCompra
{
    /// <summary>
    /// Una linea de la minipartida de un registro del auxiliar de compras
    /// (tabla contabilidad.auxiliar_compra_mini_partida).
    /// </summary>
    public class Auxiliar_Mini_Partida
    {
        private PgSqlConnection psConnection;

        /// <summary>
        /// Key of the parent ledger record; it is written to the id_auxiliar_compra column.
        /// </summary>
        public int id_auxiliar_posteo;
        public string codigocuenta;
        public string descripcion;
        public decimal debe;
        public decimal haber;
        public string sucursal;
        public int depto;
        public bool excenta;

        public Auxiliar_Mini_Partida(PgSqlConnection pConnection)
        {
            psConnection = pConnection;
        }

        public void InsertDetalleMiniPartida()
        {
            PgSqlCommand cmd = new PgSqlCommand(@"insert into contabilidad.auxiliar_compra_mini_partida
                       (id_auxiliar_compra, codigocuenta, descripcion, debe, haber, sucursal, depto, excenta)
                values (:id_auxiliar_compra, :codigocuenta, :descripcion, :debe, :haber, :sucursal, :depto, :excenta)", psConnection);
            cmd.Parameters.Add("id_auxiliar_compra", PgSqlType.Int).Value = id_auxiliar_posteo;
            // Null strings are sent as database NULL instead of failing. The numeric, integer and
            // boolean fields always carry a value, which is zero or false when never set.
            cmd.Parameters.Add("codigocuenta", PgSqlType.VarChar).Value = (object)codigocuenta ?? DBNull.Value;
            cmd.Parameters.Add("descripcion", PgSqlType.VarChar).Value = (object)descripcion ?? DBNull.Value;
            cmd.Parameters.Add("debe", PgSqlType.Numeric).Value = debe;
            cmd.Parameters.Add("haber", PgSqlType.Numeric).Value = haber;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = (object)sucursal ?? DBNull.Value;
            cmd.Parameters.Add("depto", PgSqlType.Int).Value = depto;
            cmd.Parameters.Add("excenta", PgSqlType.Boolean).Value = excenta;
            cmd.ExecuteNonQuery();
        }
    }
}
