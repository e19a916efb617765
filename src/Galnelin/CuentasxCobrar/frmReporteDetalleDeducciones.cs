/*
 * Loads the deductions granted between two chosen dates into a table that is bound to the grid
 * only once. Each press of Cargar clears and refills that same table, so the grid updates without
 * being rebound.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Detalle de las deducciones de planilla otorgadas en la sucursal del usuario en un rango de fechas: empleado,
    /// concepto, monto, cuota y saldo.
    /// </summary>
    public class frmReporteDetalleDeducciones : Form
    {
        private readonly PgSqlConnection psConnection;
        private readonly UsersLogin UsuarioLogueado;
        private DateTimePicker dtpDesde;
        private DateTimePicker dtpHasta;
        private Button cmdCargar;
        private UltraGrid grDeducciones;
        private readonly DataTable dtDeducciones = new DataTable("deducciones");

        public frmReporteDetalleDeducciones(UsersLogin pUsuario, PgSqlConnection pConnection)
        {
            InitializeComponent();
            UsuarioLogueado = pUsuario;
            psConnection = pConnection;
            // Subtracting the day number minus one lands on the first of the month; on the 17th,
            // for example, it adds -16 days. The range therefore starts as month-to-date.
            dtpDesde.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            dtpHasta.Value = DateTime.Today;
            grDeducciones.DataSource = dtDeducciones;
        }

        private void cmdCargar_Click(object sender, EventArgs e)
        {
            // The left join keeps deductions whose employee code has no match. For those rows the
            // trimmed name comes out empty instead of the row being dropped.
            PgSqlDataAdapter da = new PgSqlDataAdapter(
                @"select d.iddeduccion, d.codigoempleado,
                         trim(coalesce(emp.primernombre, '') || ' ' || coalesce(emp.primerapellido, '')) as nombreempleado,
                         d.concepto, d.fechaotorgado, d.montototal, d.montoxperiodo, d.saldo, d.sucursal
                    from planilla.deducciones d
                    left join planilla.empleados emp on emp.codigoempleado = d.codigoempleado
                   where d.fechaotorgado between :desde and :hasta
                   order by d.fechaotorgado, d.iddeduccion", psConnection);
            // Both bounds are sent as dates without the time, and between is inclusive, so both
            // end dates are included. If Desde is later than Hasta, no rows come back.
            da.SelectCommand.Parameters.Add("desde", PgSqlType.Date).Value = dtpDesde.Value.Date;
            da.SelectCommand.Parameters.Add("hasta", PgSqlType.Date).Value = dtpHasta.Value.Date;
            // Clearing first keeps a reload from adding the new rows after the old ones.
            dtDeducciones.Clear();
            da.Fill(dtDeducciones);
        }

        private void InitializeComponent()
        {
            dtpDesde = new DateTimePicker { Name = "dtpDesde", Left = 10, Top = 10, Width = 120, Format = DateTimePickerFormat.Short };
            dtpHasta = new DateTimePicker { Name = "dtpHasta", Left = 140, Top = 10, Width = 120, Format = DateTimePickerFormat.Short };
            cmdCargar = new Button { Name = "cmdCargar", Text = "Cargar", Left = 270, Top = 9, Width = 90 };
            cmdCargar.Click += cmdCargar_Click;
            grDeducciones = new UltraGrid { Name = "grDeducciones", Left = 10, Top = 40, Width = 760, Height = 400 };
            grDeducciones.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.AddRange(new Control[] { dtpDesde, dtpHasta, cmdCargar, grDeducciones });
            Text = "Reporte Detalle de Deducciones";
            ClientSize = new System.Drawing.Size(780, 450);
        }
    }
}
