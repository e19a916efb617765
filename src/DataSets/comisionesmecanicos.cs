/*
 * Single-table DataSet of unpaid mechanic commissions, with the invoice and document numbers,
 * mechanic, client, issue date and commission amount, plus a confirmar column, the invoice balance
 * and an integer invoice type. No key is declared, so duplicate rows are accepted.
 */
using System;
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>Comisiones de mecanico sin pagar (public.v3_sp_pagar_comisiones_mecanico) con su marca "confirmar".</summary>
    public class comisionesmecanicos : DataSet
    {
        public comisionesmecanicos()
        {
            DataSetName = "comisionesmecanicos";
            comisiones_sin_pagar = new DataTable("comisiones_sin_pagar");
            comisiones_sin_pagar.Columns.Add("numerofactura", typeof(string));
            comisiones_sin_pagar.Columns.Add("codigomecanico", typeof(string));
            comisiones_sin_pagar.Columns.Add("nombremecanico", typeof(string));
            comisiones_sin_pagar.Columns.Add("numerodocumento", typeof(string));
            comisiones_sin_pagar.Columns.Add("fechaemision", typeof(DateTime));
            comisiones_sin_pagar.Columns.Add("comision", typeof(decimal));
            comisiones_sin_pagar.Columns.Add("nombrecliente", typeof(string));
            // Rows added without a value start as false, so no commission is marked until
            // confirmar is set.
            comisiones_sin_pagar.Columns.Add("confirmar", typeof(bool)).DefaultValue = false;
            // Rows added without a balance start at 0 rather than DBNull.
            comisiones_sin_pagar.Columns.Add("saldofactura", typeof(decimal)).DefaultValue = 0m;
            comisiones_sin_pagar.Columns.Add("tipofactura", typeof(int));
            Tables.Add(comisiones_sin_pagar);
        }

        public DataTable comisiones_sin_pagar { get; private set; }
    }
}
