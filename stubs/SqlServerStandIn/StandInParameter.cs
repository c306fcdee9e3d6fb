// An in-memory stand-in for SQL Server, because SQL Server can't run here:
// command parameters; the collection takes any DbParameter (SqlParameter included).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace SqlServerStandIn
{
    public sealed class StandInParameter : DbParameter, ICloneable
    {
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() => DbType = DbType.String;
        public object Clone() => MemberwiseClone();
    }

    public sealed class StandInParameterCollection : DbParameterCollection
    {
        readonly List<DbParameter> _items = new List<DbParameter>();

        static string Bare(string name) => (name ?? "").TrimStart('@');

        /// <summary>The value of a parameter by name (with or without '@'); DBNull reads as null.</summary>
        public bool TryGetValue(string name, out object value)
        {
            var i = IndexOf(name);
            value = i < 0 ? null : _items[i].Value;
            if (value is DBNull) value = null;
            return i >= 0;
        }

        /// <summary>
        /// Takes any DbParameter, and null too, where SqlParameterCollection accepts only a
        /// SqlParameter and throws on null.
        /// </summary>
        public override int Add(object value) { _items.Add((DbParameter)value); return _items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => _items.Clear();
        public override bool Contains(object value) => _items.Contains(value as DbParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);
        public override int Count => _items.Count;
        public override IEnumerator GetEnumerator() => _items.GetEnumerator();
        protected override DbParameter GetParameter(int index) => _items[index];
        /// <summary>
        /// An unknown name fails here, and in the two other by-name members below, with the list's
        /// ArgumentOutOfRangeException, where SqlParameterCollection throws
        /// IndexOutOfRangeException.
        /// </summary>
        protected override DbParameter GetParameter(string parameterName) => _items[IndexOf(parameterName)];
        public override int IndexOf(object value) => _items.IndexOf(value as DbParameter);
        public override int IndexOf(string parameterName) =>
            _items.FindIndex(p => string.Equals(Bare(p.ParameterName), Bare(parameterName), StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => _items.Insert(index, (DbParameter)value);
        public override bool IsFixedSize => false;
        public override bool IsReadOnly => false;
        public override bool IsSynchronized => false;
        public override void Remove(object value) => _items.Remove(value as DbParameter);
        public override void RemoveAt(int index) => _items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => _items.RemoveAt(IndexOf(parameterName));
        protected override void SetParameter(int index, DbParameter value) => _items[index] = value;
        protected override void SetParameter(string parameterName, DbParameter value) => _items[IndexOf(parameterName)] = value;
        public override object SyncRoot => _items;
    }
}
