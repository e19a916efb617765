using System;
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// DataSet tipado escrito a mano: cuentas bancarias activas (cuentasbancarias) con sus depositos y notas de
    /// credito proforma (detallecuentas), enlazadas por cuenta y banco (cuentasbancariasdetallecuentas).
    /// Lo llenan el arqueo y el corte de caja; el buscador de transacciones de deposito lo muestra en dos bandas.
    /// </summary>
    public class dsCorteCaja : DataSet
    {
        private cuentasbancariasDataTable tableCuentasBancarias;
        private detallecuentasDataTable tableDetalleCuentas;

        public dsCorteCaja()
        {
            DataSetName = "dsCorteCaja";
            tableCuentasBancarias = new cuentasbancariasDataTable();
            tableDetalleCuentas = new detallecuentasDataTable();
            Tables.Add(tableCuentasBancarias);
            Tables.Add(tableDetalleCuentas);
            Relations.Add(new DataRelation("cuentasbancariasdetallecuentas",
                new[] { tableCuentasBancarias.Columns["numerocuenta"], tableCuentasBancarias.Columns["codigobanco"] },
                new[] { tableDetalleCuentas.Columns["numerocuenta"], tableDetalleCuentas.Columns["codigobanco"] }, false));
        }

        public cuentasbancariasDataTable cuentasbancarias { get { return tableCuentasBancarias; } }
        public detallecuentasDataTable detallecuentas { get { return tableDetalleCuentas; } }

        public class cuentasbancariasDataTable : DataTable
        {
            public cuentasbancariasDataTable() : base("cuentasbancarias")
            {
                Columns.Add("numerocuenta", typeof(string));
                Columns.Add("codigobanco", typeof(int));
                Columns.Add("bancodescripcion", typeof(string));
            }
        }

        public class detallecuentasDataTable : DataTable
        {
            public detallecuentasDataTable() : base("detallecuentas")
            {
                Columns.Add("numerocuenta", typeof(string));
                Columns.Add("codigobanco", typeof(int));
                Columns.Add("numerotransaccion", typeof(int));
                Columns.Add("tipodocumento", typeof(string));
                Columns.Add("bancodescripcion", typeof(string));
                Columns.Add("monto", typeof(decimal));
                Columns.Add("fecha", typeof(DateTime));
                Columns.Add("descripcion", typeof(string));
                Columns.Add("seleccionada", typeof(bool));
            }
        }
    }
}
