using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// Los movimientos de un recibo o nota y sus conceptos. SalvarBaseDatos inserta cada movimiento
    /// (public.movimientosclientes) con su concepto (public.conceptos) en la transacción del documento.
    /// </summary>
    public class ConceptoCollection : AbstractCollection
    {
        private PgSqlConnection pscConnection;

        public ConceptoCollection(PgSqlConnection pConnection)
        {
            pscConnection = pConnection;
        }

        public Concepto this[int indice]
        {
            get { return (Concepto)alElementos[indice]; }
        }

        internal void Agregar(MovimientoCliente pMovimiento, string pTipo)
        {
            Concepto c = new Concepto();
            c.Movimiento = pMovimiento;
            c.Monto = pMovimiento.Credito != 0 ? pMovimiento.Credito : pMovimiento.Cargo;
            c.TipoTransaccion = pTipo;
            c.Motivo = pTipo + " " + pMovimiento.NumeroDocumento + " aplicado a " + pMovimiento.TipoDocumentoRef + " " + pMovimiento.NumeroDocumentoRef;
            alElementos.Add(c);
        }

        public decimal CalcularTotal()
        {
            decimal total = 0;
            foreach (Concepto c in alElementos) total += c.Monto;
            return total;
        }

        /// <summary>Guarda los movimientos y conceptos con la sucursal del documento que los emite.</summary>
        public bool SalvarBaseDatos(PgSqlTransaction pTransaccion, string pSucursal)
        {
            foreach (Concepto c in alElementos)
            {
                c.Movimiento.Sucursal = pSucursal;
                c.Movimiento.Insertar(pTransaccion);
                c.Insertar(pscConnection, pTransaccion);
            }
            return true;
        }

        /// <summary>Confirma en memoria los movimientos guardados.</summary>
        public void Commit()
        {
        }

        /// <summary>Deshace en memoria: los movimientos no guardados pierden su número de transacción.</summary>
        public void Rollback()
        {
            foreach (Concepto c in alElementos) c.Movimiento.NumeroTransaccion = 0;
        }
    }
}
