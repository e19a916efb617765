// Stand-in for Devart dotConnect for PostgreSQL (PgSqlParameter, PgSqlParameterCollection), handed on to NpgsqlParameter.
// Values are bound leniently, as dotConnect does: a value whose CLR type does not fit the declared PgSqlType (an amount
// sent as VarChar, a number sent as text, ...) goes as an untyped literal and the server coerces it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Npgsql;
using NpgsqlTypes;

namespace Devart.Data.PostgreSql
{
    public class PgSqlParameter : DbParameter
    {
        private string nombre = "";
        private PgSqlType tipo = PgSqlType.VarChar;
        private bool tipoPuesto;

        public PgSqlParameter() { }

        public PgSqlParameter(string parameterName, PgSqlType dbType)
        {
            ParameterName = parameterName;
            PgSqlType = dbType;
        }

        public PgSqlParameter(string parameterName, PgSqlType dbType, int size) : this(parameterName, dbType)
        {
            Size = size;
        }

        public PgSqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public PgSqlType PgSqlType
        {
            get => tipo;
            set { tipo = value; tipoPuesto = true; }
        }

        public override DbType DbType
        {
            get
            {
                switch (tipo)
                {
                    case PgSqlType.Boolean: return DbType.Boolean;
                    case PgSqlType.Date: return DbType.Date;
                    case PgSqlType.Decimal: case PgSqlType.Numeric: return DbType.Decimal;
                    case PgSqlType.Int: case PgSqlType.Int4: case PgSqlType.Integer: return DbType.Int32;
                    case PgSqlType.Time: return DbType.Time;
                    case PgSqlType.TimeStamp: case PgSqlType.Timestamp: return DbType.DateTime;
                    default: return DbType.String;
                }
            }
            // DbType.Int64 has no case here and falls to VarChar, and Double and Single are stored
            // as Numeric. dotConnect maps these to its own BigInt, Double and Real types instead.
            set
            {
                switch (value)
                {
                    case DbType.Boolean: PgSqlType = PgSqlType.Boolean; break;
                    case DbType.Date: PgSqlType = PgSqlType.Date; break;
                    case DbType.Decimal: case DbType.Currency: case DbType.Double: case DbType.Single: case DbType.VarNumeric: PgSqlType = PgSqlType.Numeric; break;
                    case DbType.Int16: case DbType.Int32: case DbType.Byte: PgSqlType = PgSqlType.Int; break;
                    case DbType.Time: PgSqlType = PgSqlType.Time; break;
                    case DbType.DateTime: case DbType.DateTime2: PgSqlType = PgSqlType.TimeStamp; break;
                    default: PgSqlType = PgSqlType.VarChar; break;
                }
            }
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; } = true;

        public override string ParameterName
        {
            get => nombre;
            set => nombre = value ?? "";
        }

        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            tipo = PgSqlType.VarChar;
            tipoPuesto = false;
        }

        /// <summary>Arma el NpgsqlParameter equivalente.</summary>
        internal NpgsqlParameter ANpgsql()
        {
            string n = nombre.TrimStart(':', '@');
            var p = new NpgsqlParameter { ParameterName = n, Direction = Direction };
            object v = Value;
            if (v == null || v is DBNull)
            {
                p.Value = DBNull.Value;
                if (tipoPuesto) p.NpgsqlDbType = TipoNpgsql(tipo) ?? NpgsqlDbType.Unknown;
                return p;
            }
            if (!tipoPuesto)
            {
                if (v is string || v is char) Literal(p, v);
                else p.Value = v;
                return p;
            }
            object convertido = Convertir(tipo, v);
            if (convertido == null) Literal(p, v);
            else
            {
                p.NpgsqlDbType = convertido is long ? NpgsqlDbType.Bigint : TipoNpgsql(tipo).Value;
                p.Value = convertido;
            }
            return p;
        }

        private static void Literal(NpgsqlParameter p, object v)
        {
            p.NpgsqlDbType = NpgsqlDbType.Unknown;
            p.Value = ATexto(v);
        }

        internal static string ATexto(object v)
        {
            switch (v)
            {
                case string s: return s;
                case bool b: return b ? "true" : "false";
                case DateTime d: return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
                case TimeSpan t: return t.ToString("c", CultureInfo.InvariantCulture);
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        private static NpgsqlDbType? TipoNpgsql(PgSqlType t)
        {
            switch (t)
            {
                case PgSqlType.Boolean: return NpgsqlDbType.Boolean;
                case PgSqlType.Date: return NpgsqlDbType.Date;
                case PgSqlType.Decimal: case PgSqlType.Numeric: return NpgsqlDbType.Numeric;
                case PgSqlType.Int: case PgSqlType.Int4: case PgSqlType.Integer: return NpgsqlDbType.Integer;
                case PgSqlType.Time: return NpgsqlDbType.Time;
                case PgSqlType.TimeStamp: case PgSqlType.Timestamp: return NpgsqlDbType.Timestamp;
                default: return null; // texto: va como literal sin tipo
            }
        }

        /// <summary>El valor en el tipo CLR que pide el tipo declarado; null si no cabe (entonces va como literal).</summary>
        private static object Convertir(PgSqlType t, object v)
        {
            try
            {
                switch (t)
                {
                    case PgSqlType.Int: case PgSqlType.Int4: case PgSqlType.Integer:
                        if (v is string si) return decimal.TryParse(si.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal di) ? Convertir(t, di) : null;
                        if (v is char || v is DateTime || v is TimeSpan) return null;
                        if (v is bool b0) return b0 ? 1 : 0;
                        long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                        if (Convert.ToDecimal(v, CultureInfo.InvariantCulture) != l) return null;
                        return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
                    case PgSqlType.Decimal: case PgSqlType.Numeric:
                        if (v is string sn) return decimal.TryParse(sn.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal dn) ? (object)dn : null;
                        if (v is char || v is DateTime || v is TimeSpan) return null;
                        return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                    case PgSqlType.Boolean:
                        if (v is bool) return v;
                        if (v is string || v is char || v is DateTime || v is TimeSpan) return null;
                        return Convert.ToDecimal(v, CultureInfo.InvariantCulture) != 0;
                    case PgSqlType.Date:
                    case PgSqlType.TimeStamp: case PgSqlType.Timestamp:
                        if (v is string sd) return DateTime.TryParse(sd.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime dd) ? (object)dd : null;
                        return v is DateTime ? v : v is DateTimeOffset o ? (object)o.DateTime : null;
                    case PgSqlType.Time:
                        if (v is TimeSpan) return v;
                        if (v is DateTime d) return d.TimeOfDay;
                        return null;
                    default:
                        return null;
                }
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException)
            {
                return null;
            }
        }
    }

    public class PgSqlParameterCollection : DbParameterCollection
    {
        private readonly List<PgSqlParameter> lista = new List<PgSqlParameter>();

        public PgSqlParameter Add(PgSqlParameter value)
        {
            lista.Add(value);
            return value;
        }

        public PgSqlParameter Add(string parameterName, PgSqlType dbType) => Add(new PgSqlParameter(parameterName, dbType));

        public PgSqlParameter Add(string parameterName, PgSqlType dbType, int size) => Add(new PgSqlParameter(parameterName, dbType, size));

        public PgSqlParameter AddWithValue(string parameterName, object value) => Add(new PgSqlParameter(parameterName, value));

        public new PgSqlParameter this[int index]
        {
            get => lista[index];
            set => lista[index] = value;
        }

        public new PgSqlParameter this[string parameterName]
        {
            get
            {
                int i = IndexOf(parameterName);
                if (i < 0) throw new IndexOutOfRangeException("No existe el parámetro " + parameterName + ".");
                return lista[i];
            }
            set
            {
                int i = IndexOf(parameterName);
                if (i < 0) Add(value); else lista[i] = value;
            }
        }

        internal IEnumerable<PgSqlParameter> Todos => lista;

        public override int Count => lista.Count;
        public override object SyncRoot => ((ICollection)lista).SyncRoot;

        public override int Add(object value)
        {
            lista.Add((PgSqlParameter)value);
            return lista.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values) Add(v);
        }

        public override void Clear() => lista.Clear();
        public override bool Contains(object value) => lista.Contains(value as PgSqlParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)lista).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => lista.GetEnumerator();
        public override int IndexOf(object value) => lista.IndexOf(value as PgSqlParameter);

        public override int IndexOf(string parameterName)
        {
            string n = (parameterName ?? "").TrimStart(':', '@');
            for (int i = 0; i < lista.Count; i++)
                if (string.Equals(lista[i].ParameterName.TrimStart(':', '@'), n, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        public override void Insert(int index, object value) => lista.Insert(index, (PgSqlParameter)value);
        public override void Remove(object value) => lista.Remove(value as PgSqlParameter);
        public override void RemoveAt(int index) => lista.RemoveAt(index);
        public override void RemoveAt(string parameterName) => lista.RemoveAt(IndexOf(parameterName));

        protected override DbParameter GetParameter(int index) => lista[index];
        protected override DbParameter GetParameter(string parameterName) => this[parameterName];
        protected override void SetParameter(int index, DbParameter value) => lista[index] = (PgSqlParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => this[parameterName] = (PgSqlParameter)value;
    }
}
