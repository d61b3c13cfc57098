// Stand-in for VistaDB.Provider.VistaDBParameter and VistaDBParameterCollection (the real VistaDB
// is not served here): the values are handed to System.Data.SQLite when the command runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace VistaDB.Provider
{
    public class VistaDBParameter : DbParameter
    {
        private DbType? m_DbType;

        public VistaDBParameter() { }

        public VistaDBParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        // SQLite binds a value by its own type, so the VistaDB type is not handed on.
        public VistaDBParameter(string parameterName, VistaDBType dbType, int size)
        {
            ParameterName = parameterName;
            Size = size;
        }

        internal bool HasDbType => m_DbType.HasValue;
        public override DbType DbType { get => m_DbType ?? DbType.String; set => m_DbType = value; }
        public override void ResetDbType() => m_DbType = null;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override int Size { get; set; }
    }

    public class VistaDBParameterCollection : DbParameterCollection
    {
        private readonly List<VistaDBParameter> m_Items = new List<VistaDBParameter>();

        public VistaDBParameter Add(VistaDBParameter parameter)
        {
            m_Items.Add(parameter);
            return parameter;
        }

        public VistaDBParameter AddWithValue(string parameterName, object value) => Add(new VistaDBParameter(parameterName, value));

        public override int Count => m_Items.Count;
        public override object SyncRoot => ((ICollection)m_Items).SyncRoot;
        public override bool IsFixedSize => false;
        public override bool IsReadOnly => false;
        public override bool IsSynchronized => false;
        public override int Add(object value) { m_Items.Add((VistaDBParameter)value); return m_Items.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() => m_Items.Clear();
        public override bool Contains(object value) => m_Items.Contains(value as VistaDBParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)m_Items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => m_Items.GetEnumerator();
        public override int IndexOf(object value) => m_Items.IndexOf(value as VistaDBParameter);
        public override int IndexOf(string parameterName) => m_Items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => m_Items.Insert(index, (VistaDBParameter)value);
        public override void Remove(object value) => m_Items.Remove(value as VistaDBParameter);
        public override void RemoveAt(int index) => m_Items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => m_Items[index];
        protected override DbParameter GetParameter(string parameterName) => m_Items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => m_Items[index] = (VistaDBParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => m_Items[IndexOf(parameterName)] = (VistaDBParameter)value;
    }
}
