/*
 * Provides a base for database access. A static factory picks a concrete handler by technology,
 * asks it to build its connection, and returns it. The connection, transaction and connectivity
 * info are static, so every handler instance shares one connection and at most one transaction.
 * Derived classes override GetDetails, Save and GetDBConnection, whose base versions return null
 * or do nothing. Callers Connect, optionally BeginTransaction, then Disconnect with commit or
 * rollback, while a two-column table maps table names to SQL source text.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Timers;
using System.Resources;
using EvmeNia.Common;

namespace EvmeNia.Data
{
    public class DataHandler : IDisposable
    {
        public enum DataBaseTechnology
        {
            Access,
            SQLServer
        }

        protected static DataHandler m_DataHandler;
        protected static string m_ConnectivityInfo;
        /// <summary>
        /// Static and shared by all instances, so Dispose on any instance closes and clears it for
        /// every handler.
        /// </summary>
        protected static DbConnection m_DbConnection;
        /// <summary>
        /// BeginTransaction creates one only while this is null, and CommitTransaction or
        /// RollbackTransaction reset it to null so another can start.
        /// </summary>
        private static DbTransaction m_DbTransaction;

        #region public methods

        /// <summary>
        /// Only the Access technology produces a handler in this switch. GetDBConnection is called
        /// on the result before it is returned, so the derived class can set up the shared
        /// connection.
        /// </summary>
        public static DataHandler GetDataHandler(DataBaseTechnology dbType,
            string dbFilePath, string userName, string passWord)
        {
            DataHandler dataHandler = null;

            switch (dbType)
            {
                case DataBaseTechnology.Access:
                    dataHandler = AccessDataHandler.GetAccessDataHandler(
                        dbFilePath, userName, passWord);
                    break;

                case DataBaseTechnology.SQLServer:
                    break;
            }

            dataHandler.GetDBConnection();

            return dataHandler;
        }

        #endregion

        #region constructors & destructors

        protected DataHandler()
        {

        }

        /// <summary>
        /// Finalization runs Dispose, which disconnects without committing, so any pending
        /// transaction is rolled back rather than committed.
        /// </summary>
        ~DataHandler()
        {
            this.Dispose();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Disconnect(false) rolls back an open transaction before closing, so disposal never
            // commits work.
            if ((m_DbConnection != null) && (m_DbConnection.State != ConnectionState.Closed))
            {
                this.Disconnect(false);
            }

            if (m_DbConnection != null)
            {
                m_DbConnection.Dispose();
            }

            // With both fields cleared, Connect does nothing until a derived class assigns a new
            // connection.
            m_DbTransaction = null;
            m_DbConnection = null;
        }

        #endregion

        #region virtual methods

        public virtual DataTable[] GetDetails(DataRequest dbRequest)
        {
            return null;
        }

        /// <summary>
        /// EndEdit turns each row's proposed values into current ones. A null or empty array is
        /// ignored.
        /// </summary>
        public virtual void FixTheRecordChanges(DataRow[] rows)
        {
            if ((rows != null) && (rows.Length > 0))
            {
                foreach (DataRow dRow in rows)
                {
                    dRow.EndEdit();
                }
            }
        }

        /// <summary>
        /// Packs the schema table and data table into a two-element array with no dependence and
        /// forwards it to the array overload, so overriding that overload covers both calls.
        /// </summary>
        public virtual void Save(DataTable SQLSchemaTable, DataTable table,
            string[] autoIdentityColumnNames)
        {
            this.Save(new DataTable[] { SQLSchemaTable, table }, null,
                autoIdentityColumnNames);
        }

        public virtual void Save(DataTable[] tables, DataDependence dependence, string[] autoIdentityColumnNames)
        {

        }

        protected virtual DbConnection GetDBConnection()
        {
            return null;
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Upserts a row keyed by TableName. An existing row for the name has its SQLSource
        /// overwritten, and otherwise a new row is added. A null or empty SQL or name does nothing.
        /// Calling twice with table name A leaves one row for A holding the later SQL.
        /// </summary>
        public void SetSchemaSQLTable(string strSQL, string strTableName, DataTable schemaSQLsTable)
        {
            if ((strSQL != null) && (strSQL.Length > 0) &&
                (strTableName != null) && (strTableName.Length > 0))
            {
                if (schemaSQLsTable == null)
                {
                    schemaSQLsTable = this.GetNewSchemaDataTable();
                }

                DataRow[] dRows = schemaSQLsTable.Select(
                    string.Format("TableName = '{0}'", strTableName.Replace("'", "''")));

                DataRow dRow;

                if ((dRows != null) && (dRows.Length > 0))
                {
                    // The first match is updated, and any further rows with the same name are left
                    // untouched.
                    dRow = dRows[0];
                }
                else
                {
                    dRow = schemaSQLsTable.NewRow();
                    schemaSQLsTable.Rows.Add(dRow);
                }

                dRow["TableName"] = strTableName;
                dRow["SQLSource"] = strSQL;

                dRows = null;
                dRow = null;
            }
        }

        protected DbTransaction Transaction
        {
            get
            {
                return m_DbTransaction;
            }
        }

        protected void Connect()
        {
            if (m_DbConnection != null)
            {
                // Opens only from Closed or Broken, so an already open or connecting connection is
                // left alone. A null connection makes the call do nothing.
                if ((m_DbConnection.State == ConnectionState.Closed) ||
                    (m_DbConnection.State == ConnectionState.Broken))
                {
                    try
                    {
                        m_DbConnection.Open();
                    }
                    catch (DataException dex)
                    {
                        // Logs and then rethrows, so callers still receive the failure.
                        Trace.TraceInformation("{0}{1}{2}", "Data Hanlder", "Connect", dex.Message);
                        throw dex;
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceInformation("{0}{1}{2}", "Data Hanlder", "Connect", ex.Message);
                        throw ex;
                    }
                }
            }
        }

        protected void BeginTransaction()
        {
            // Needs an open connection. Without one, or when a transaction already exists, the
            // call silently does nothing.
            if ((m_DbConnection != null) && (m_DbConnection.State == ConnectionState.Open) &&
                (m_DbTransaction == null))
            {
                m_DbTransaction = m_DbConnection.BeginTransaction();
            }
        }

        protected void CommitTransaction()
        {
            if (m_DbTransaction != null)
            {
                m_DbTransaction.Commit();
                m_DbTransaction = null;
            }
        }

        protected void RollbackTransaction()
        {
            if (m_DbTransaction != null)
            {
                m_DbTransaction.Rollback();
                m_DbTransaction = null;
            }
        }

        /// <summary>
        /// Ends any pending transaction first, committing when the flag is true and rolling back
        /// otherwise, then closes the connection and swallows errors from Close.
        /// </summary>
        protected void Disconnect(bool blnCommitTransaction)
        {
            if (m_DbConnection != null)
            {
                if (m_DbTransaction != null)
                {
                    if (blnCommitTransaction)
                    {
                        this.CommitTransaction();
                    }
                    else
                    {
                        this.RollbackTransaction();
                    }
                }

                if (m_DbConnection.State != ConnectionState.Closed)
                {
                    try
                    {
                        m_DbConnection.Close();
                    }
                    catch { }
                }
            }
        }

        protected DataTable GetNewSchemaDataTable()
        {
            // GetSchemaSQLStatement checks for the name SQLSourcesTable before reading, so a table
            // with any other name is rejected there.
            DataTable dTable = new DataTable("SQLSourcesTable");

            dTable.Columns.AddRange(new DataColumn[] 
                {
                    new DataColumn("TableName", typeof (System.String)),
                    new DataColumn("SQLSource", typeof (System.String))
                }
            );

            return dTable;
        }

        /// <summary>
        /// Returns the SQLSource of the first row matching the name. It returns null when the table
        /// is null or has another name, the name is empty, or no row matches. A DBNull SQLSource
        /// converts to an empty string.
        /// </summary>
        protected string GetSchemaSQLStatement(
            DataTable schemaSQLsTable, string strTableName)
        {
            string strSQL = null;

            if ((schemaSQLsTable != null) &&
                (schemaSQLsTable.TableName.Equals("SQLSourcesTable")) &&
                (strTableName != null) && (strTableName.Length > 0))
            {
                DataRow[] dRows = schemaSQLsTable.Select(
                    string.Format("TableName = '{0}'", strTableName.Replace("'", "''")));

                if ((dRows != null) && (dRows.Length > 0))
                {
                    strSQL = Convert.ToString(dRows[0]["SQLSource"]);
                }

                dRows = null;
            }

            return strSQL;
        }

        #endregion
    }
}
