// Stand-in for the Jet/Access OLE DB provider: runs the program's Jet SQL on SQLite. This is the
// connection: it opens the file named by Data Source with Mono.Data.Sqlite.
using System.Data.Common;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Only Data Source is read from the connection string ('\' becomes '/'); Provider and the
    /// database password are ignored. A Data Source file that does not exist is created from
    /// evmenia.sql, found beside the program.
    /// </summary>
    public sealed class OleDbConnection : DbConnection
    {
        private const string ScriptFileName = "evmenia.sql";

        private string m_ConnectionString;
        private SqliteConnection m_Connection;

        public OleDbConnection(string connectionString)
        {
            m_ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return m_ConnectionString ?? string.Empty; }
            set
            {
                if (m_Connection != null)
                {
                    throw new InvalidOperationException("The ConnectionString property cannot be changed while the connection is open.");
                }
                m_ConnectionString = value;
            }
        }

        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = ConnectionString;
                object dataSource;
                if (!builder.TryGetValue("Data Source", out dataSource))
                {
                    return string.Empty;
                }
                // Backslashes become slashes here, whereas OleDbConnection.DataSource gives the
                // Data Source value as it was written.
                return Convert.ToString(dataSource).Replace('\\', '/');
            }
        }

        public override string Database
        {
            get { return string.Empty; }
        }

        public override string ServerVersion
        {
            // This answers even while the connection is closed, unlike OleDbConnection, whose
            // ServerVersion throws InvalidOperationException when the connection is closed.
            get { return SqliteConnection.SQLiteVersion; }
        }

        public override ConnectionState State
        {
            get { return (m_Connection == null) ? ConnectionState.Closed : ConnectionState.Open; }
        }

        internal SqliteConnection SqliteConnection
        {
            get { return m_Connection; }
        }

        public override void Open()
        {
            if (m_Connection != null)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }
            string path = DataSource;
            if (path.Length == 0)
            {
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            }

            JetFunctions.Register();
            SqliteConnection connection = null;
            try
            {
                if (!File.Exists(path))
                {
                    CreateDatabase(path);
                }
                connection = new SqliteConnection("Data Source=" + path);
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    // The program leaves connections open everywhere; a writer waits for the
                    // others instead of failing at once.
                    command.CommandText = "PRAGMA busy_timeout = 10000";
                    command.ExecuteNonQuery();
                }
            }
            catch (SqliteException ex)
            {
                if (connection != null)
                {
                    connection.Dispose();
                }
                throw new OleDbException(ex);
            }
            m_Connection = connection;
        }

        public override void Close()
        {
            if (m_Connection != null)
            {
                m_Connection.Dispose();
                m_Connection = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            // This always throws, even while the connection is open, whereas OleDbConnection
            // passes the name on to the provider.
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (m_Connection == null)
            {
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
            }
            try
            {
                // The isolationLevel argument is dropped and SQLite's default transaction is
                // begun, unlike OleDbConnection, which passes the level to the provider.
                return new OleDbTransaction(this, m_Connection.BeginTransaction());
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand(null, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        // The database that setup installs: it is built in a side file from evmenia.sql and moved
        // into place when it is complete.
        private static void CreateDatabase(string path)
        {
            string script = FindScript();
            if (script == null)
            {
                throw new OleDbException("Could not find file '" + path + "'.");
            }

            string building = path + ".new";
            File.Delete(building);
            try
            {
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + building))
                {
                    connection.Open();
                    using (SqliteTransaction transaction = connection.BeginTransaction())
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        command.CommandText = File.ReadAllText(script);
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
                File.Move(building, path);
            }
            finally
            {
                File.Delete(building);
            }
        }

        private static string FindScript()
        {
            Assembly[] assemblies = { Assembly.GetEntryAssembly(), Assembly.GetExecutingAssembly() };
            foreach (Assembly assembly in assemblies)
            {
                if (assembly != null)
                {
                    string script = Path.Combine(Path.GetDirectoryName(assembly.Location), ScriptFileName);
                    if (File.Exists(script))
                    {
                        return script;
                    }
                }
            }
            return null;
        }
    }
}
