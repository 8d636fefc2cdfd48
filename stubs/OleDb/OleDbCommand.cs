// Stand-in for the Jet/Access OLE DB provider: runs the program's Jet SQL on SQLite. This is the
// command: its text is translated (JetSql.cs) and run with Mono.Data.Sqlite.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Parameters are bound by position: the n-th ? or @name in the text takes the n-th
    /// parameter. A reader holds all its rows when ExecuteReader returns, so a reader the program
    /// leaves open keeps no lock on the database.
    /// </summary>
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection m_Parameters = new OleDbParameterCollection();
        private string m_CommandText;
        private OleDbConnection m_Connection;
        private OleDbTransaction m_Transaction;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            m_CommandText = cmdText;
            m_Connection = connection;
            CommandType = CommandType.Text;
            // The timeout is stored but never given to the SQLite command, so nothing here stops a
            // slow command, unlike the real OleDbCommand.
            CommandTimeout = 30;
            UpdatedRowSource = UpdateRowSource.Both;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
            : this(cmdText, connection)
        {
            m_Transaction = transaction;
        }

        public override string CommandText
        {
            get { return m_CommandText ?? string.Empty; }
            set { m_CommandText = value; }
        }

        public override int CommandTimeout { get; set; }

        /// <summary>
        /// Only text is run: a StoredProcedure or TableDirect setting is stored but ignored, while
        /// the real command acts on them.
        /// </summary>
        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbConnection Connection
        {
            get { return m_Connection; }
            set { m_Connection = value; }
        }

        public new OleDbParameterCollection Parameters
        {
            get { return m_Parameters; }
        }

        public new OleDbTransaction Transaction
        {
            get { return m_Transaction; }
            set { m_Transaction = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return m_Connection; }
            set { m_Connection = (OleDbConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return m_Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return m_Transaction; }
            set { m_Transaction = (OleDbTransaction)value; }
        }

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, where the real command asks the provider to
        /// stop or to prepare the statement.
        /// </summary>
        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter(null, (object)null);
        }

        public override int ExecuteNonQuery()
        {
            CheckConnection("ExecuteNonQuery");
            JetStatement statement = JetSql.Translate(CommandText);
            if (statement.Sql == null)
            {
                return 0;
            }
            using (SqliteCommand command = CreateSqliteCommand(statement))
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    throw new OleDbException(ex);
                }
            }
        }

        public override object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
            {
                return (reader.Read() && reader.FieldCount > 0) ? reader.GetValue(0) : null;
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            return (OleDbDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            CheckConnection("ExecuteReader");
            JetStatement statement = JetSql.Translate(CommandText);
            List<OleDbResult> results = new List<OleDbResult>();
            if (statement.Sql != null)
            {
                using (SqliteCommand command = CreateSqliteCommand(statement))
                {
                    try
                    {
                        using (SqliteDataReader reader = command.ExecuteReader())
                        {
                            do
                            {
                                results.Add(OleDbResult.Read(reader));
                            }
                            while (reader.NextResult());
                        }
                    }
                    catch (SqliteException ex)
                    {
                        throw new OleDbException(ex);
                    }
                }
                if (statement.IsPivot)
                {
                    results[0] = results[0].Pivot();
                }
            }
            // Of the behaviour flags only CloseConnection is kept; SchemaOnly, SingleRow and the
            // others change nothing here, unlike the real command.
            OleDbConnection closeConnection = ((behavior & CommandBehavior.CloseConnection) != 0) ? m_Connection : null;
            return new OleDbDataReader(results, closeConnection);
        }

        // The SQLite command for this command's SELECT, used by OleDbCommandBuilder.
        internal SqliteCommand CreateSqliteCommand()
        {
            CheckConnection("Update");
            return CreateSqliteCommand(JetSql.Translate(CommandText));
        }

        private SqliteCommand CreateSqliteCommand(JetStatement statement)
        {
            SqliteCommand command = new SqliteCommand(statement.Sql, m_Connection.SqliteConnection);
            if (m_Transaction != null && m_Transaction.SqliteTransaction != null)
            {
                command.Transaction = m_Transaction.SqliteTransaction;
            }
            for (int index = 0; index < statement.ParameterCount; index++)
            {
                // A placeholder with no matching parameter is bound as NULL here; the real
                // provider fails the command because a required value is missing.
                object value = (index < m_Parameters.Count) ? m_Parameters[index].Value : null;
                command.Parameters.Add(CreateSqliteParameter("@p" + (index + 1), value));
            }
            return command;
        }

        // The stored form follows the value's own type, as Jet converts the value to the column's
        // type: text stays text, dates are stored as Mono.Data.Sqlite writes them, true is 1.
        private static SqliteParameter CreateSqliteParameter(string name, object value)
        {
            SqliteParameter parameter = new SqliteParameter(name);
            if (value == null || value is DBNull)
            {
                parameter.Value = DBNull.Value;
            }
            else if (value is string)
            {
                parameter.Value = value;
                parameter.DbType = DbType.String;
            }
            else if (value is DateTime)
            {
                parameter.Value = value;
                parameter.DbType = DbType.DateTime;
            }
            else if (value is bool)
            {
                // Jet itself stores a true Yes/No value as -1; here it is 1.
                parameter.Value = (bool)value ? 1L : 0L;
                parameter.DbType = DbType.Int64;
            }
            else if (value is float)
            {
                // Through its shortest text, so 12.3f is stored as 12.3.
                parameter.Value = double.Parse(((float)value).ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                parameter.DbType = DbType.Double;
            }
            else if (value is double || value is decimal)
            {
                parameter.Value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                parameter.DbType = DbType.Double;
            }
            else if (value is int || value is long || value is short || value is byte)
            {
                parameter.Value = Convert.ToInt64(value, CultureInfo.InvariantCulture);
                parameter.DbType = DbType.Int64;
            }
            else
            {
                parameter.Value = Convert.ToString(value, CultureInfo.InvariantCulture);
                parameter.DbType = DbType.String;
            }
            return parameter;
        }

        private void CheckConnection(string method)
        {
            if (m_Connection == null || m_Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
            }
        }
    }
}
