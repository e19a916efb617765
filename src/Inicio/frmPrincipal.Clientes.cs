/*
 * Fills the clients menu with client maintenance forms, credit-account maintenance forms and two
 * balance reports. The client forms get only the connection, while the credit-account forms also
 * get the branch.
 */
using System;
using System.Windows.Forms;
using Galnelin.CuentasXCobrar;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>Menu de clientes: cuentas de credito y saldos de clientes.</summary>
    public partial class frmPrincipal
    {
        partial void AgregarMenuClientes(ToolStripMenuItem menu)
        {
            Opcion(menu, "Ingreso de Clientes", () => new frmIngresoClientes(conexion));
            Opcion(menu, "Modificacion de Clientes", () => new frmModificacionClientes(conexion));
            Opcion(menu, "Inhabilitacion de Clientes", () => new frmInhabilitacionClientes(conexion));
            Opcion(menu, "Ingreso de Cuentas de Credito", () => new frmIngresoClientesCredito(conexion, sucursal));
            Opcion(menu, "Modificacion de Cuentas de Credito", () => new frmModificacionClientesCredito(conexion, sucursal));
            Opcion(menu, "Inhabilitacion de Cuentas de Credito", () => new frmInhabilitacionClientesCredito(conexion, sucursal));
            Opcion(menu, "Consulta de Cuentas de Credito", () => new frmConsultaClientesCredito(conexion, sucursal));
            Opcion(menu, "Saldos de Clientes", () => new frmrptSaldoClientes(conexion, sucursal));
            // The total balance report is built for DateTime.Today, the workstation's local date.
            // It is wrapped in the report viewer, which loads the report in its constructor.
            Opcion(menu, "Reporte de Saldo Total de Clientes", () => new Galnelin.Reportes.frmReporteador(new rptSaldosclientesCXC(conexion, DateTime.Today)));
        }
    }
}
