// Stand-in for the Jet/Access OLE DB provider: runs the program's Jet SQL on SQLite. This is the
// data reader; it holds the rows read when the command ran, typed as Jet types them.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly List<OleDbResult> m_Results;
        private readonly OleDbConnection m_CloseConnection;
        private int m_Result;
        private int m_Row = -1;
        private bool m_Closed;

        internal OleDbDataReader(List<OleDbResult> results, OleDbConnection closeConnection)
        {
            m_Results = results;
            m_CloseConnection = closeConnection;
            if (m_Results.Count == 0)
            {
                m_Results.Add(new OleDbResult(new string[0], new Type[0], new List<object[]>()));
            }
        }

        private OleDbResult Result
        {
            get { return m_Results[m_Result]; }
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override int FieldCount
        {
            get { return Result.Names.Length; }
        }

        public override bool HasRows
        {
            get { return Result.Rows.Count > 0; }
        }

        public override bool IsClosed
        {
            get { return m_Closed; }
        }

        public override int RecordsAffected
        {
            // This is always -1, even after an INSERT, UPDATE or DELETE, whereas OleDbDataReader
            // gives the number of rows changed.
            get { return -1; }
        }

        public override bool Read()
        {
            // Neither Read nor the getters check m_Closed, so they keep working after Close,
            // whereas OleDbDataReader throws InvalidOperationException once it is closed.
            if (m_Row + 1 < Result.Rows.Count)
            {
                m_Row++;
                return true;
            }
            m_Row = Result.Rows.Count;
            return false;
        }

        public override bool NextResult()
        {
            if (m_Result + 1 < m_Results.Count)
            {
                m_Result++;
                m_Row = -1;
                return true;
            }
            return false;
        }

        public override void Close()
        {
            m_Closed = true;
            if (m_CloseConnection != null)
            {
                m_CloseConnection.Close();
            }
        }

        public override string GetName(int ordinal)
        {
            return Result.Names[ordinal];
        }

        public override int GetOrdinal(string name)
        {
            // This is only a case-insensitive search that takes the first match; OleDbDataReader
            // looks for an exact, case-sensitive match first and falls back to a case-insensitive
            // one only when none is found.
            int ordinal = Array.FindIndex(Result.Names, delegate (string column)
            {
                return string.Equals(column, name, StringComparison.OrdinalIgnoreCase);
            });
            if (ordinal < 0)
            {
                throw new IndexOutOfRangeException(name);
            }
            return ordinal;
        }

        public override Type GetFieldType(int ordinal)
        {
            return Result.Types[ordinal];
        }

        public override string GetDataTypeName(int ordinal)
        {
            // This gives the .NET type name, such as Int32, whereas OleDbDataReader gives the
            // provider's type name, such as DBTYPE_I4.
            return Result.Types[ordinal].Name;
        }

        public override object GetValue(int ordinal)
        {
            if (m_Row < 0 || m_Row >= Result.Rows.Count)
            {
                throw new InvalidOperationException("No data exists for the row/column.");
            }
            return Result.Rows[m_Row][ordinal];
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int ordinal = 0; ordinal < count; ordinal++)
            {
                values[ordinal] = GetValue(ordinal);
            }
            return count;
        }

        public override bool IsDBNull(int ordinal)
        {
            return GetValue(ordinal) is DBNull;
        }

        public override bool GetBoolean(int ordinal)
        {
            // This and the typed getters below go through Convert, so a Double value read by
            // GetInt32 is rounded; OleDbDataReader's typed getters do no conversion and throw
            // InvalidCastException when the value is of another type.
            return Convert.ToBoolean(GetValue(ordinal));
        }

        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(GetValue(ordinal));
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            // This always throws, unlike OleDbDataReader, which copies the field's bytes into
            // buffer.
            throw new NotSupportedException();
        }

        public override char GetChar(int ordinal)
        {
            return Convert.ToChar(GetValue(ordinal));
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            // This always throws, unlike OleDbDataReader, which copies the field's characters into
            // buffer.
            throw new NotSupportedException();
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return Convert.ToDateTime(GetValue(ordinal));
        }

        public override decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(GetValue(ordinal));
        }

        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(GetValue(ordinal));
        }

        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(GetValue(ordinal));
        }

        public override Guid GetGuid(int ordinal)
        {
            return (Guid)GetValue(ordinal);
        }

        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(GetValue(ordinal));
        }

        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(GetValue(ordinal));
        }

        public override long GetInt64(int ordinal)
        {
            return Convert.ToInt64(GetValue(ordinal));
        }

        public override string GetString(int ordinal)
        {
            return Convert.ToString(GetValue(ordinal));
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        public override DataTable GetSchemaTable()
        {
            // This always throws, whereas OleDbDataReader returns a DataTable that describes the
            // columns.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// One result of a statement, read to the end. Column types follow Jet: INTEGER columns are
    /// Int32 (Long), BOOLEAN Boolean, DATETIME DateTime, REAL Double, text String. A computed
    /// column takes the type of its values; text in the stored date form (what CVDate, DateValue
    /// and DateAdd give) is a DateTime.
    /// </summary>
    internal sealed class OleDbResult
    {
        public readonly string[] Names;
        public readonly Type[] Types;
        public readonly List<object[]> Rows;

        public OleDbResult(string[] names, Type[] types, List<object[]> rows)
        {
            Names = names;
            Types = types;
            Rows = rows;
        }

        public static OleDbResult Read(SqliteDataReader reader)
        {
            int count = reader.FieldCount;
            string[] names = new string[count];
            Type[] declared = new Type[count];
            for (int ordinal = 0; ordinal < count; ordinal++)
            {
                names[ordinal] = reader.GetName(ordinal);
                declared[ordinal] = DeclaredType(reader.GetDataTypeName(ordinal));
            }

            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[count];
                for (int ordinal = 0; ordinal < count; ordinal++)
                {
                    row[ordinal] = ReadValue(reader, ordinal, declared[ordinal]);
                }
                rows.Add(row);
            }

            Type[] types = new Type[count];
            for (int ordinal = 0; ordinal < count; ordinal++)
            {
                types[ordinal] = declared[ordinal];
                if (types[ordinal] == null || !ConvertColumn(rows, ordinal, types[ordinal]))
                {
                    types[ordinal] = TypeOfValues(rows, ordinal);
                    ConvertColumn(rows, ordinal, types[ordinal]);
                }
            }
            return new OleDbResult(names, types, rows);
        }

        /// <summary>
        /// Jet's TRANSFORM result made from the grouped rows (row columns, pivot value, aggregate):
        /// one row per row-column values and one column per pivot value, sorted. Jet allows no
        /// field name that begins with a space, so ' Income' becomes the column "Income"; a Null
        /// pivot value becomes "&lt;&gt;".
        /// </summary>
        public OleDbResult Pivot()
        {
            int rowColumns = Names.Length - 2;
            List<object> headings = new List<object>();
            foreach (object[] row in Rows)
            {
                if (!headings.Exists(delegate (object heading) { return heading.Equals(row[rowColumns]); }))
                {
                    headings.Add(row[rowColumns]);
                }
            }
            headings.Sort(CompareHeadings);

            string[] names = new string[rowColumns + headings.Count];
            Type[] types = new Type[names.Length];
            Array.Copy(Names, names, rowColumns);
            Array.Copy(Types, types, rowColumns);
            for (int index = 0; index < headings.Count; index++)
            {
                names[rowColumns + index] = (headings[index] is DBNull) ? "<>" :
                    Convert.ToString(headings[index], CultureInfo.CurrentCulture).TrimStart(' ');
                types[rowColumns + index] = Types[rowColumns + 1];
            }

            List<object[]> rows = new List<object[]>();
            object[] current = null;
            foreach (object[] row in Rows)
            {
                if (current == null || !SameRow(current, row, rowColumns))
                {
                    current = new object[names.Length];
                    for (int index = 0; index < names.Length; index++)
                    {
                        current[index] = (index < rowColumns) ? row[index] : DBNull.Value;
                    }
                    rows.Add(current);
                }
                current[rowColumns + headings.FindIndex(delegate (object heading) { return heading.Equals(row[rowColumns]); })] = row[rowColumns + 1];
            }
            return new OleDbResult(names, types, rows);
        }

        private static bool SameRow(object[] left, object[] right, int columns)
        {
            for (int index = 0; index < columns; index++)
            {
                if (!left[index].Equals(right[index]))
                {
                    return false;
                }
            }
            return true;
        }

        private static int CompareHeadings(object left, object right)
        {
            if (left is DBNull || right is DBNull)
            {
                return (left is DBNull ? 0 : 1) - (right is DBNull ? 0 : 1);
            }
            if (left is string && right is string)
            {
                return string.Compare((string)left, (string)right, StringComparison.OrdinalIgnoreCase);
            }
            return Comparer.Default.Compare(left, right);
        }

        private static Type DeclaredType(string declared)
        {
            string name = (declared ?? string.Empty).ToUpperInvariant();
            if (name.Length == 0)
            {
                return null;
            }
            if (name.Contains("INT"))
            {
                return typeof(int);
            }
            if (name.Contains("BOOL"))
            {
                return typeof(bool);
            }
            if (name.Contains("DATE") || name.Contains("TIME"))
            {
                return typeof(DateTime);
            }
            if (name.Contains("CHAR") || name.Contains("TEXT") || name.Contains("CLOB"))
            {
                return typeof(string);
            }
            if (name.Contains("REAL") || name.Contains("FLOA") || name.Contains("DOUB") || name.Contains("SINGLE"))
            {
                return typeof(double);
            }
            return null;
        }

        private static object ReadValue(SqliteDataReader reader, int ordinal, Type declared)
        {
            if (reader.IsDBNull(ordinal))
            {
                return DBNull.Value;
            }
            try
            {
                if (declared == typeof(double))
                {
                    return reader.GetDouble(ordinal);
                }
                if (declared == typeof(int))
                {
                    return reader.GetInt64(ordinal);
                }
                return reader.GetValue(ordinal);
            }
            catch (Exception ex)
            {
                if (!(ex is FormatException || ex is InvalidCastException))
                {
                    throw;
                }
                // A value its declared type cannot hold, such as text in a DATETIME column.
                return reader.GetString(ordinal);
            }
        }

        private static Type TypeOfValues(List<object[]> rows, int ordinal)
        {
            bool integers = true;
            bool numbers = true;
            bool booleans = true;
            bool dates = true;
            bool any = false;
            foreach (object[] row in rows)
            {
                object value = row[ordinal];
                if (value is DBNull)
                {
                    continue;
                }
                any = true;
                DateTime date;
                integers &= value is long || value is int;
                numbers &= value is long || value is int || value is double;
                booleans &= value is bool;
                dates &= value is DateTime || (value is string && JetFunctions.TryParseStored((string)value, out date));
            }
            if (!any)
            {
                return typeof(string);
            }
            if (integers)
            {
                return rows.TrueForAll(delegate (object[] row)
                {
                    return row[ordinal] is DBNull || Convert.ToInt64(row[ordinal]) == (int)Convert.ToInt64(row[ordinal]);
                }) ? typeof(int) : typeof(long);
            }
            if (numbers)
            {
                return typeof(double);
            }
            if (booleans)
            {
                return typeof(bool);
            }
            return dates ? typeof(DateTime) : typeof(string);
        }

        // Converts the column's values to the type; false (and nothing changed) when one of them
        // cannot be.
        private static bool ConvertColumn(List<object[]> rows, int ordinal, Type type)
        {
            object[] converted = new object[rows.Count];
            for (int index = 0; index < rows.Count; index++)
            {
                if (!TryConvert(rows[index][ordinal], type, out converted[index]))
                {
                    return false;
                }
            }
            for (int index = 0; index < rows.Count; index++)
            {
                rows[index][ordinal] = converted[index];
            }
            return true;
        }

        private static bool TryConvert(object value, Type type, out object result)
        {
            result = value;
            if (value is DBNull || value.GetType() == type)
            {
                return true;
            }
            if (type == typeof(int) && value is long && (long)value == (int)(long)value)
            {
                result = (int)(long)value;
                return true;
            }
            if (type == typeof(double) && (value is long || value is float))
            {
                result = Convert.ToDouble(value);
                return true;
            }
            if (type == typeof(bool) && value is long)
            {
                result = (long)value != 0;
                return true;
            }
            if (type == typeof(DateTime) && value is string)
            {
                DateTime date;
                bool parsed = JetFunctions.TryParseStored((string)value, out date);
                result = date;
                return parsed;
            }
            if (type == typeof(string))
            {
                result = (value is DateTime) ? JetFunctions.ToStored((DateTime)value) : JetFunctions.AsText(value);
                return true;
            }
            return false;
        }
    }
}
