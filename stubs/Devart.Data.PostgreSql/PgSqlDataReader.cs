// Stand-in for Devart dotConnect for PostgreSQL (PgSqlDataReader). The whole result is read from Npgsql when the command
// runs (dotConnect's FetchAll = true), so the connection is free for other commands while this reader stays open.
// The typed getters convert leniently, as dotConnect does (GetInt32 on a bigint or numeric column, GetString on a number).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;

namespace Devart.Data.PostgreSql
{
    public class PgSqlDataReader : DbDataReader
    {
        private class Resultado
        {
            public string[] Nombres;
            public Type[] Tipos;
            public string[] TiposPg;
            public List<object[]> Filas = new List<object[]>();
        }

        private readonly List<Resultado> resultados = new List<Resultado>();
        private readonly int afectadas;
        private readonly PgSqlConnection cerrarAlFinal;
        private int actual;
        private int fila = -1;
        private bool cerrado;

        internal PgSqlDataReader(NpgsqlDataReader r, PgSqlConnection cerrarAlFinal)
        {
            this.cerrarAlFinal = cerrarAlFinal;
            do
            {
                var res = new Resultado();
                int n = r.FieldCount;
                res.Nombres = new string[n];
                res.Tipos = new Type[n];
                res.TiposPg = new string[n];
                for (int i = 0; i < n; i++)
                {
                    res.Nombres[i] = r.GetName(i);
                    Type tipo;
                    try { tipo = r.GetFieldType(i); } catch (Exception) { tipo = typeof(object); }
                    res.Tipos[i] = tipo == null || tipo == typeof(DBNull) ? typeof(object) : tipo; // void: columna sin tipo
                    res.TiposPg[i] = r.GetDataTypeName(i);
                }
                while (r.Read())
                {
                    var valores = new object[n];
                    r.GetValues(valores);
                    res.Filas.Add(valores);
                }
                if (n > 0 || resultados.Count == 0) resultados.Add(res);
            } while (r.NextResult());
            r.Close();
            afectadas = r.RecordsAffected;
        }

        private Resultado Actual => actual < resultados.Count ? resultados[actual] : null;

        private object[] Fila
        {
            get
            {
                if (cerrado) throw new InvalidOperationException("El lector está cerrado.");
                var res = Actual;
                if (res == null || fila < 0 || fila >= res.Filas.Count)
                    throw new InvalidOperationException("No hay una fila actual en el lector.");
                return res.Filas[fila];
            }
        }

        public override int Depth => 0;
        public override int FieldCount => Actual?.Nombres.Length ?? 0;
        public override bool HasRows => Actual != null && Actual.Filas.Count > 0;
        public override bool IsClosed => cerrado;
        public override int RecordsAffected => afectadas;

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        public override bool Read()
        {
            if (cerrado || Actual == null) return false;
            if (fila < Actual.Filas.Count) fila++;
            return fila < Actual.Filas.Count;
        }

        public override bool NextResult()
        {
            if (cerrado) return false;
            fila = -1;
            actual++;
            return actual < resultados.Count;
        }

        public override void Close()
        {
            if (cerrado) return;
            cerrado = true;
            cerrarAlFinal?.Close();
        }

        public override string GetName(int ordinal) => Actual.Nombres[ordinal];
        public override Type GetFieldType(int ordinal) => Actual.Tipos[ordinal];
        public override string GetDataTypeName(int ordinal) => Actual.TiposPg[ordinal];

        public override int GetOrdinal(string name)
        {
            var res = Actual;
            if (res != null)
            {
                for (int i = 0; i < res.Nombres.Length; i++)
                    if (res.Nombres[i] == name) return i;
                for (int i = 0; i < res.Nombres.Length; i++)
                    if (string.Equals(res.Nombres[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            }
            throw new IndexOutOfRangeException("No existe la columna " + name + ".");
        }

        public override object GetValue(int ordinal) => Fila[ordinal];

        public override int GetValues(object[] values)
        {
            var f = Fila;
            int n = Math.Min(values.Length, f.Length);
            Array.Copy(f, values, n);
            return n;
        }

        public override bool IsDBNull(int ordinal) => Fila[ordinal] is DBNull;

        private object NoNulo(int ordinal)
        {
            object v = Fila[ordinal];
            if (v is DBNull) throw new InvalidCastException("La columna " + GetName(ordinal) + " es nula.");
            return v;
        }

        public override bool GetBoolean(int ordinal)
        {
            object v = NoNulo(ordinal);
            if (v is string s)
            {
                s = s.Trim().ToLowerInvariant();
                return s == "t" || s == "true" || s == "1" || s == "y" || s == "yes" || s == "s" || s == "si";
            }
            return Convert.ToBoolean(v, CultureInfo.InvariantCulture);
        }

        public override byte GetByte(int ordinal) => Convert.ToByte(NoNulo(ordinal), CultureInfo.InvariantCulture);
        public override char GetChar(int ordinal)
        {
            object v = NoNulo(ordinal);
            return v is string s ? (s.Length > 0 ? s[0] : '\0') : Convert.ToChar(v, CultureInfo.InvariantCulture);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])NoNulo(ordinal);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            var c = GetString(ordinal).ToCharArray();
            if (buffer == null) return c.Length;
            int n = (int)Math.Max(0, Math.Min(length, c.Length - dataOffset));
            Array.Copy(c, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override DateTime GetDateTime(int ordinal)
        {
            object v = NoNulo(ordinal);
            if (v is DateTimeOffset o) return o.LocalDateTime;
            if (v is string s) return DateTime.Parse(s, CultureInfo.InvariantCulture);
            return Convert.ToDateTime(v, CultureInfo.InvariantCulture);
        }

        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(NoNulo(ordinal), CultureInfo.InvariantCulture);
        public override double GetDouble(int ordinal) => Convert.ToDouble(NoNulo(ordinal), CultureInfo.InvariantCulture);
        public override float GetFloat(int ordinal) => Convert.ToSingle(NoNulo(ordinal), CultureInfo.InvariantCulture);
        public override Guid GetGuid(int ordinal)
        {
            object v = NoNulo(ordinal);
            return v is Guid g ? g : Guid.Parse(v.ToString());
        }

        public override short GetInt16(int ordinal) => Convert.ToInt16(NoNulo(ordinal), CultureInfo.InvariantCulture);
        public override int GetInt32(int ordinal) => Convert.ToInt32(NoNulo(ordinal), CultureInfo.InvariantCulture);
        public override long GetInt64(int ordinal) => Convert.ToInt64(NoNulo(ordinal), CultureInfo.InvariantCulture);

        public override string GetString(int ordinal)
        {
            object v = NoNulo(ordinal);
            return v as string ?? Convert.ToString(v);
        }

        // Getters by column name, as dotConnect offers them.
        public string GetString(string name) => GetString(GetOrdinal(name));
        public int GetInt32(string name) => GetInt32(GetOrdinal(name));
        public long GetInt64(string name) => GetInt64(GetOrdinal(name));
        public short GetInt16(string name) => GetInt16(GetOrdinal(name));
        public decimal GetDecimal(string name) => GetDecimal(GetOrdinal(name));
        public double GetDouble(string name) => GetDouble(GetOrdinal(name));
        public bool GetBoolean(string name) => GetBoolean(GetOrdinal(name));
        public DateTime GetDateTime(string name) => GetDateTime(GetOrdinal(name));
        public object GetValue(string name) => GetValue(GetOrdinal(name));
        public bool IsDBNull(string name) => IsDBNull(GetOrdinal(name));

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        public override DataTable GetSchemaTable()
        {
            var res = Actual;
            if (res == null) return null;
            var t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("ColumnSize", typeof(int));
            t.Columns.Add("NumericPrecision", typeof(short));
            t.Columns.Add("NumericScale", typeof(short));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("DataTypeName", typeof(string));
            t.Columns.Add("AllowDBNull", typeof(bool));
            t.Columns.Add("IsKey", typeof(bool));
            t.Columns.Add("IsUnique", typeof(bool));
            t.Columns.Add("IsReadOnly", typeof(bool));
            t.Columns.Add("IsAutoIncrement", typeof(bool));
            t.Columns.Add("IsLong", typeof(bool));
            t.Columns.Add("BaseColumnName", typeof(string));
            // Every column is reported with ColumnSize -1, no precision or scale, AllowDBNull true
            // and IsKey, IsUnique, IsReadOnly, IsAutoIncrement and IsLong all false, whatever the
            // server column really is. dotConnect fills these from the result's metadata instead.
            for (int i = 0; i < res.Nombres.Length; i++)
                t.Rows.Add(res.Nombres[i], i, -1, DBNull.Value, DBNull.Value, res.Tipos[i], res.TiposPg[i], true, false, false, false, false, false, res.Nombres[i]);
            return t;
        }
    }
}
