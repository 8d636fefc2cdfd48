// Stand-in for the Jet/Access OLE DB provider: runs the program's Jet SQL on SQLite. These are
// the command parameters; as in OLE DB they are bound by position, whatever their names.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
    // The parameter types the program names (values as in OLE DB). The value's own type decides
    // how it is stored.
    public enum OleDbType
    {
        Date = 7,
        Boolean = 11,
        Numeric = 131,
        VarChar = 200
    }

    public sealed class OleDbParameter : DbParameter
    {
        /// <summary>
        /// The type is not worked out from the value here, so OleDbType and DbType keep their zero
        /// defaults, unlike OleDb, which infers both from the value's type.
        /// </summary>
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public OleDbParameter(string name, OleDbType dataType)
            : this(name, (object)null)
        {
            OleDbType = dataType;
        }

        public OleDbType OleDbType { get; set; }

        public override DbType DbType { get; set; }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value { get; set; }

        public override void ResetDbType()
        {
            DbType = DbType.Object;
        }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> m_Parameters = new List<OleDbParameter>();

        public new OleDbParameter this[int index]
        {
            get { return m_Parameters[index]; }
        }

        public override int Count
        {
            get { return m_Parameters.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)m_Parameters).SyncRoot; }
        }

        public OleDbParameter Add(string parameterName, OleDbType dataType)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, dataType);
            m_Parameters.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, value);
            m_Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// A null, or a parameter already held by another collection, is added as it is here, where
        /// OleDb throws ArgumentNullException or ArgumentException.
        /// </summary>
        public override int Add(object value)
        {
            m_Parameters.Add((OleDbParameter)value);
            return m_Parameters.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear()
        {
            m_Parameters.Clear();
        }

        public override bool Contains(object value)
        {
            return m_Parameters.Contains(value as OleDbParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)m_Parameters).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return m_Parameters.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return m_Parameters.IndexOf(value as OleDbParameter);
        }

        public override int IndexOf(string parameterName)
        {
            return m_Parameters.FindIndex(delegate (OleDbParameter parameter)
            {
                return string.Equals(parameter.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase);
            });
        }

        public override void Insert(int index, object value)
        {
            m_Parameters.Insert(index, (OleDbParameter)value);
        }

        /// <summary>
        /// A parameter the collection does not hold is ignored here, where OleDb throws
        /// ArgumentException.
        /// </summary>
        public override void Remove(object value)
        {
            m_Parameters.Remove(value as OleDbParameter);
        }

        public override void RemoveAt(int index)
        {
            m_Parameters.RemoveAt(index);
        }

        /// <summary>
        /// An unknown name throws ArgumentOutOfRangeException from the list here, where OleDb
        /// throws IndexOutOfRangeException.
        /// </summary>
        public override void RemoveAt(string parameterName)
        {
            RemoveAt(IndexOf(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return m_Parameters[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return m_Parameters[IndexOf(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            m_Parameters[index] = (OleDbParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            SetParameter(IndexOf(parameterName), value);
        }
    }
}
