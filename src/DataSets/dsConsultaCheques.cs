/*
 * Single-table DataSet for received cheques, with the document number, issuer, owner, bearer,
 * identity number, cashing date and amount. No key or constraint is declared, so the table accepts
 * any rows, duplicates included.
 */
using System;
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>Cheques recibidos por una caja en una fecha (public.ft_consulta_cheques_recibidos).</summary>
    public class dsConsultaCheques : DataSet
    {
        public dsConsultaCheques()
        {
            DataSetName = "dsConsultaCheques";
            cheques = new DataTable("cheques");
            cheques.Columns.Add("numerodocumento", typeof(string));
            cheques.Columns.Add("emisor", typeof(string));
            cheques.Columns.Add("nombreduenio", typeof(string));
            cheques.Columns.Add("nombreportador", typeof(string));
            cheques.Columns.Add("numeroidentidad", typeof(string));
            cheques.Columns.Add("fechacobrocheque", typeof(DateTime));
            cheques.Columns.Add("monto", typeof(decimal));
            Tables.Add(cheques);
        }

        public DataTable cheques { get; private set; }
    }
}
