// Stand-in for the Jet/Access OLE DB provider: runs the program's Jet SQL on SQLite. This is the
// command builder; Mono.Data.Sqlite's builder writes the INSERT, UPDATE and DELETE statements.
using System.ComponentModel;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Saves the rows of an adapter's table through the adapter's SELECT, as the Jet builder does:
    /// aliased columns are followed to their table through joins, computed columns and the
    /// AutoNumber key are not written, and a row is found by its key alone.
    /// </summary>
    public sealed class OleDbCommandBuilder : Component
    {
        private readonly OleDbDataAdapter m_DataAdapter;
        private SqliteDataAdapter m_SqliteAdapter;
        private SqliteCommandBuilder m_SqliteBuilder;

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            m_DataAdapter = adapter;
            m_DataAdapter.CommandBuilder = this;
        }

        public OleDbDataAdapter DataAdapter
        {
            get { return m_DataAdapter; }
        }

        internal int Update(DataRow[] dataRows)
        {
            if (m_SqliteAdapter == null)
            {
                m_SqliteAdapter = new SqliteDataAdapter(m_DataAdapter.SelectCommand.CreateSqliteCommand());
                m_SqliteBuilder = new SqliteCommandBuilder(m_SqliteAdapter);
                m_SqliteBuilder.ConflictOption = ConflictOption.OverwriteChanges;
            }
            return m_SqliteAdapter.Update(dataRows);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_DataAdapter.CommandBuilder == this)
                {
                    m_DataAdapter.CommandBuilder = null;
                }
                if (m_SqliteAdapter != null)
                {
                    m_SqliteBuilder.Dispose();
                    m_SqliteAdapter.SelectCommand.Dispose();
                    m_SqliteAdapter.Dispose();
                    m_SqliteAdapter = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
