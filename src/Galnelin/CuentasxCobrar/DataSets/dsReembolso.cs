using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// DataSet de frmAuditoriaDeBanco: el formulario solo lo crea y le pone nombre; no usa tablas.
    /// </summary>
    public class dsReembolso : DataSet
    {
        public dsReembolso()
        {
            DataSetName = "dsReembolso";
        }
    }
}
