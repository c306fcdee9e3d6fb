// An in-memory stand-in for SQL Server, because SQL Server can't run here:
// the reader over a result computed in memory (column names, CLR types, rows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;

namespace SqlServerStandIn
{
    public sealed class StandInDataReader : DbDataReader
    {
        readonly string[] _names;
        readonly Type[] _types;
        readonly List<object[]> _rows;
        readonly int _affected;
        int _pos = -1;
        bool _closed;

        public StandInDataReader(string[] names, Type[] types, List<object[]> rows, int recordsAffected = -1)
        {
            _names = names; _types = types; _rows = rows; _affected = recordsAffected;
            for (int c = 0; c < _types.Length; c++)
                if (_types[c] == null || _types[c] == typeof(object)) _types[c] = Infer(_rows.Select(r => r[c]));
            foreach (var r in _rows)
                for (int c = 0; c < _types.Length; c++) r[c] = Values.ConvertTo(r[c], _types[c]);
        }

        /// <summary>The type of a column of raw SQL results: its values' type; mixed numbers widen (long, double, decimal).</summary>
        static Type Infer(IEnumerable<object> values)
        {
            var types = values.Where(v => v != null).Select(v => v.GetType()).Distinct().ToList();
            if (types.Count == 0) return typeof(string);
            if (types.Count == 1) return types[0];
            if (!types.All(t => Values.IsNumeric(Activator.CreateInstance(t)))) return typeof(object);
            return types.Contains(typeof(decimal)) ? typeof(decimal) : types.Contains(typeof(double)) || types.Contains(typeof(float)) ? typeof(double) : typeof(long);
        }

        /// <summary>
        /// Read goes on after Close, where SqlDataReader throws InvalidOperationException on a
        /// closed reader.
        /// </summary>
        public override bool Read() => ++_pos < _rows.Count;
        public override bool NextResult() { _pos = _rows.Count; return false; }
        public override int FieldCount => _names.Length;
        public override bool HasRows => _rows.Count > 0;
        public override bool IsClosed => _closed;
        public override void Close() => _closed = true;
        public override int RecordsAffected => _affected;
        public override int Depth => 0;
        public override string GetName(int ordinal) => _names[ordinal];
        public override int GetOrdinal(string name)
        {
            var i = Array.FindIndex(_names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }
        public override Type GetFieldType(int ordinal) => _types[ordinal];
        /// <summary>
        /// Gives the CLR type's name, such as Int32, where SqlDataReader gives the SQL type's name,
        /// such as int.
        /// </summary>
        public override string GetDataTypeName(int ordinal) => _types[ordinal].Name;
        object Cur(int ordinal)
        {
            if (_pos < 0 || _pos >= _rows.Count) throw new InvalidOperationException("Invalid attempt to read when no data is present.");
            return _rows[_pos][ordinal];
        }
        public override object GetValue(int ordinal) => Cur(ordinal) ?? DBNull.Value;
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }
        public override bool IsDBNull(int ordinal) => Cur(ordinal) == null;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        T Get<T>(int ordinal) => (T)Values.ConvertTo(Cur(ordinal), typeof(T));
        public override bool GetBoolean(int ordinal) => Get<bool>(ordinal);
        public override byte GetByte(int ordinal) => Get<byte>(ordinal);
        /// <summary>
        /// Gives the first character of the value, where SqlDataReader.GetChar throws
        /// NotSupportedException.
        /// </summary>
        public override char GetChar(int ordinal) => Get<string>(ordinal)[0];
        public override DateTime GetDateTime(int ordinal) => Get<DateTime>(ordinal);
        public override decimal GetDecimal(int ordinal) => Get<decimal>(ordinal);
        public override double GetDouble(int ordinal) => Get<double>(ordinal);
        public override float GetFloat(int ordinal) => Get<float>(ordinal);
        public override Guid GetGuid(int ordinal) => Get<Guid>(ordinal);
        public override short GetInt16(int ordinal) => Get<short>(ordinal);
        public override int GetInt32(int ordinal) => Get<int>(ordinal);
        public override long GetInt64(int ordinal) => Get<long>(ordinal);
        public override string GetString(int ordinal) => Get<string>(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var b = Get<byte[]>(ordinal);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            var s = Get<string>(ordinal);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
    }
}
