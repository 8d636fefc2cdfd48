// Stand-in for the Jet/Access OLE DB provider: runs the program's Jet SQL on SQLite. This is a
// transaction on one connection.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection m_Connection;
        private SqliteTransaction m_Transaction;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction transaction)
        {
            m_Connection = connection;
            m_Transaction = transaction;
        }

        public new OleDbConnection Connection
        {
            get { return (m_Transaction == null) ? null : m_Connection; }
        }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return (m_Transaction == null) ? IsolationLevel.Unspecified : m_Transaction.IsolationLevel; }
        }

        // Null once the transaction has been committed or rolled back.
        internal SqliteTransaction SqliteTransaction
        {
            get { return m_Transaction; }
        }

        public override void Commit()
        {
            End(true);
        }

        public override void Rollback()
        {
            End(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Transaction != null)
            {
                m_Transaction.Dispose();
                m_Transaction = null;
            }
            base.Dispose(disposing);
        }

        private void End(bool commit)
        {
            if (m_Transaction == null)
            {
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            }
            try
            {
                if (commit)
                {
                    m_Transaction.Commit();
                }
                else
                {
                    m_Transaction.Rollback();
                }
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
            finally
            {
                m_Transaction = null;
            }
        }
    }
}
