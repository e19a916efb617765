using System;
using System.Data;

namespace Galnelin.CuentasxCobrar.DataSets
{
    /// <summary>
    /// Consultas de egresos: cuentas de gasto con sus cheques y lineas de partida (cuentas, detalle, partidadetalle) y
    /// pagos del periodo con sus reembolsos y lineas de partida (detalle1, detalle_reembolso, partidadetalle1).
    /// </summary>
    public class dsConsultaEgresos : DataSet
    {
        public DataTable cuentas { get; } = Tabla("cuentas", "codigocuenta", "descripcion", "debe:d", "haber:d");
        public DataTable detalle { get; } = Tabla("detalle", "codigocuenta", "fecha:f", "numerocheque", "beneficiario", "numeropartida:i",
            "debe:d", "haber:d", "codigobanco:i", "banco", "numeropartida1:i");
        public DataTable partidadetalle { get; } = Tabla("partidadetalle", Lineas);
        public DataTable detalle1 { get; } = Tabla("detalle1", "auditada:b", "fecha:f", "numerocheque", "beneficiario", "numeropartida:i",
            "debe:d", "haber:d", "codigobanco:i", "banco", "numeropartida1:i", "fechapartida:f", "es_reembolso:b");
        public DataTable detalle_reembolso { get; } = Tabla("detalle_reembolso", "numerocheque", "codigobanco:i", "banco", "codigoproveedor",
            "nombreproveedor", "numerodocumento", "tipodocumento", "fechafactura:f", "montocompra:d", "montoisv:d");
        public DataTable partidadetalle1 { get; } = Tabla("partidadetalle1", Lineas);

        static readonly string[] Lineas = { "numeropartida:i", "codigocuenta", "descripcion", "debe:d", "haber:d", "excenta:b", "sucursal", "depto:i" };

        public dsConsultaEgresos()
        {
            DataSetName = "dsConsultaEgresos";
            foreach (DataTable t in new[] { cuentas, detalle, partidadetalle, detalle1, detalle_reembolso, partidadetalle1 }) Tables.Add(t);
            // Las filas que el grid vuelve a llenar al expandir llevan llave, asi el llenado las refresca en vez de repetirlas:
            // un cheque por cuenta de gasto, y las lineas de una partida por cuenta, sucursal, depto y montos.
            detalle.PrimaryKey = Llave(detalle, "codigocuenta", "numerocheque", "codigobanco", "banco");
            foreach (DataTable t in new[] { partidadetalle, partidadetalle1 })
                t.PrimaryKey = Llave(t, "numeropartida", "codigocuenta", "sucursal", "depto", "debe", "haber");
            Relations.Add("cuentasdetalle", cuentas.Columns["codigocuenta"], detalle.Columns["codigocuenta"], false);
            Relations.Add("detallepartidadetalle", detalle.Columns["numeropartida"], partidadetalle.Columns["numeropartida"], false);
            Relations.Add(new DataRelation("FK_detalle1_detalle_reembolso",
                new[] { detalle1.Columns["numerocheque"], detalle1.Columns["codigobanco"], detalle1.Columns["banco"] },
                new[] { detalle_reembolso.Columns["numerocheque"], detalle_reembolso.Columns["codigobanco"], detalle_reembolso.Columns["banco"] }, false));
            Relations.Add("FK_detalle1_partidadetalle1", detalle1.Columns["numeropartida"], partidadetalle1.Columns["numeropartida"], false);
        }

        static DataColumn[] Llave(DataTable tabla, params string[] columnas) => Array.ConvertAll(columnas, c => tabla.Columns[c]);

        /// <summary>Tabla con columnas "nombre[:tipo]" (d decimal, i entero, f fecha, b logico; texto si no se indica).</summary>
        internal static DataTable Tabla(string nombre, params string[] columnas)
        {
            DataTable tabla = new DataTable(nombre);
            foreach (string columna in columnas)
            {
                string[] partes = columna.Split(':');
                Type tipo = typeof(string);
                if (partes.Length > 1)
                    tipo = partes[1] == "d" ? typeof(decimal) : partes[1] == "i" ? typeof(int) : partes[1] == "f" ? typeof(DateTime) : typeof(bool);
                tabla.Columns.Add(partes[0], tipo);
            }
            return tabla;
        }
    }
}
