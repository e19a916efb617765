/*
 * Single-table DataSet of pending prize redemptions, each with its client, date, prize and points,
 * plus a seleccionar column for marking rows.
 */
using System;
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>Canjes de premios pendientes de entregar al cliente (lealtad_premios.dt_canjes_pendientes).</summary>
    public class dsCanjeCaja : DataSet
    {
        public dsCanjeCaja()
        {
            DataSetName = "dsCanjeCaja";
            canjespendientes = new DataTable("canjespendientes");
            canjespendientes.Columns.Add("canjeid", typeof(int));
            canjespendientes.Columns.Add("clienteid", typeof(int));
            canjespendientes.Columns.Add("fecha", typeof(DateTime));
            canjespendientes.Columns.Add("premio", typeof(string));
            canjespendientes.Columns.Add("puntos", typeof(int));
            // Rows added without a value start as false rather than DBNull.
            canjespendientes.Columns.Add("seleccionar", typeof(bool)).DefaultValue = false;
            Tables.Add(canjespendientes);
        }

        public DataTable canjespendientes { get; private set; }
    }
}
