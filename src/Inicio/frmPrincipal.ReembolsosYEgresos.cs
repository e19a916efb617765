using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.CuentasxCobrar.ModuloReembolso;
using Galnelin.CuentasxCobrar.ChequeReembolso;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>Menu de reembolsos y egresos: reembolsos, pagos a proveedores y consultas de egresos.</summary>
    public partial class frmPrincipal
    {
        partial void AgregarMenuReembolsosYEgresos(ToolStripMenuItem menu)
        {
            Opcion(menu, "Posteo de Reembolso", () => new frmPosteoReembolso(conexion, sucursal));
            Opcion(menu, "Consulta de Pagos (Egresos)", () => new frmConsultaEgresosMaster(conexion, sucursal, usuario, login));
            Opcion(menu, "Consulta de Egresos por Cuenta", () => new frmConsultaEgresos(conexion, sucursal, usuario));
            Opcion(menu, "Consulta de Pagos Autorizados", () => new frmConsultaPagosAutorizados(conexion, sucursal, usuario, login));
            Opcion(menu, "Auxiliar de Compras del Ultimo Cheque", AuxiliarComprasUltimoCheque);
            // La compra es un cuadro de dialogo (Aceptar la cierra con DialogResult) que da su MdiParent al cuadro de la tasa
            // del ISR antes de su ShowDialog: abre modal, como ventana de nivel superior, no como hija MDI.
            Dialogo(menu, "Compra de un Reembolso", () => new frmReembolsoAuxiliarPosteo(conexion, sucursal));
            // La eleccion es un cuadro de dialogo: cada boton la cierra con su DialogResult.
            Dialogo(menu, "Eleccion de Documento", () => new frmEleccion());
            Opcion(menu, "Compras para Exportar al DET", () => new frmConsultaComprasParaExportarAlDET());
        }

        /// <summary>El auxiliar de compras del cheque emitido mas reciente, con las lineas de su partida.</summary>
        Form AuxiliarComprasUltimoCheque()
        {
            DataTable cheque = new DataTable();
            new PgSqlDataAdapter("select codigobanco, numerocuenta, numerodocumento, coalesce(fecha, current_date), monto, coalesce(numeropartida, 0) "
                + "from public.b_cheques where not coalesce(nulo, false) and numerotransaccion is not null order by fecha desc nulls last, numerodocumento desc limit 1", conexion).Fill(cheque);
            if (cheque.Rows.Count == 0) throw new InvalidOperationException("No hay cheques emitidos.");
            DataRow c = cheque.Rows[0];
            PgSqlDataAdapter lineas = new PgSqlDataAdapter("select codigocuenta, descripcion, debe, haber from contabilidad.sp_devuelve_detalle_partida(:numeropartida, 1)", conexion);
            lineas.SelectCommand.Parameters.Add("numeropartida", PgSqlType.Int).Value = c[5];
            DataTable cuentas = new DataTable();
            lineas.Fill(cuentas);
            return new frmIngresoAuxiliarCompras(conexion, Convert.ToInt32(c[0]), c[1].ToString(), cuentas, Convert.ToInt32(c[2]), sucursal,
                Convert.ToDateTime(c[3]), Convert.ToDecimal(c[4]));
        }
    }
}
