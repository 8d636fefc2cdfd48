/*
 * Reads and writes an OLE DB database file for the rest of the program through one shared handler
 * instance. GetDetails turns a DataRequest into one or more SELECT statements and fills one
 * DataTable per statement. It also records each statement against its table name in a schema table
 * returned at index 0. Save takes that table array back, looks up each table's statement in the
 * schema table, and lets an OleDbCommandBuilder generate the write commands. It applies updates,
 * then deletes, then inserts inside one transaction. Deleted IDs are stored in ID_META_DATA and
 * handed out again to later single-row inserts that name an identity column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;
using System.Text;
using EvmeNia.Common;
using EvmeNia.Data;

namespace EvmeNia.Data
{
    /// <summary>
    /// m_DbConnection, Transaction, Connect, Disconnect and the schema-table helpers are inherited
    /// from DataHandler; the protected constructor means outside callers obtain the instance only
    /// through GetAccessDataHandler.
    /// </summary>
    public class AccessDataHandler : DataHandler, IDisposable
    {
        /// <summary>
        /// Lock object that serialises GetAccessDataHandler, so two threads cannot both see
        /// m_DataHandler as null and create two instances, and the connection string writes do not
        /// interleave.
        /// </summary>
        private static Object newObject = new Object();
        /// <summary>
        /// Returns the single shared handler, creating it on the first call, and on every call
        /// replaces m_ConnectivityInfo with a string built from the file path and password.
        /// GetDBConnection reads that string only while m_DbConnection is still null.
        /// </summary>
        public static DataHandler GetAccessDataHandler(string dbFilePath, string userName, string password)
        {
            lock (newObject)
            {
                if (m_DataHandler == null)
                {
                    m_DataHandler = new AccessDataHandler();
                }

                m_ConnectivityInfo = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1};",
                    dbFilePath,
                    password);
                return m_DataHandler;
            }
        }
        /// <summary>
        /// Protected so callers outside the class hierarchy go through GetAccessDataHandler.
        /// </summary>
        protected AccessDataHandler()
            : base()
        {

        }
        /// <summary>
        /// Empty finalizer; it releases nothing.
        /// </summary>
        ~AccessDataHandler()
        {

        }

        /// <summary>
        /// Builds SQL from the request's parallel per-table arrays and returns the schema table at
        /// index 0 plus one filled table per executed statement. Tables, ColumnNames, Filters,
        /// Groupings, Orders and TableNames are all indexed by table position, so any of them that
        /// is non-null needs an entry for each table index reached.
        /// </summary>
        public override DataTable[] GetDetails(DataRequest dbRequest)
        {
            DataTable[] finalTables = null;
            StringBuilder strQuery = new StringBuilder();
            // Character code 1 marks the boundary between separate statements held in the one
            // builder; it is split on later, so it must not occur inside the SQL text itself.
            char seperator = Convert.ToChar(1);

            for (int tableIndex = 0; tableIndex < dbRequest.Tables.Length; tableIndex++)
            {
                if (tableIndex > 0)
                {
                    // With vertical merging every SELECT is joined by UNION ALL into a single
                    // statement, so only one result table, named TableNames[0], comes back.
                    // Otherwise each table gets its own statement: three tables unmerged give
                    // three statements and a four-element result array.
                    if (dbRequest.IsVerticalMerging)
                    {
                        strQuery.Append(" UNION ALL ");
                    }
                    else
                    {
                        strQuery.Append(seperator);
                    }
                }
                strQuery.Append("SELECT ");

                // An absent or empty column list for this table falls back to SELECT *; null or
                // empty column entries inside a list are skipped.
                if (dbRequest.ColumnNames != null &&
                    dbRequest.ColumnNames.Length > 0 &&
                    dbRequest.ColumnNames[tableIndex] != null &&
                    dbRequest.ColumnNames[tableIndex].Length > 0)
                {
                    for (int columnIndex = 0; columnIndex < dbRequest.ColumnNames[tableIndex].Length; columnIndex++)
                    {
                        if (dbRequest.ColumnNames[tableIndex][columnIndex] != null &&
                            dbRequest.ColumnNames[tableIndex][columnIndex].Length > 0)
                        {
                            if (columnIndex > 0)
                            {
                                strQuery.Append(", ");
                            }

                            strQuery.Append(dbRequest.ColumnNames[tableIndex][columnIndex]);
                        }
                    }
                }
                else
                {
                    strQuery.Append("* ");
                }

                strQuery.AppendFormat(" FROM {0} ",
                    dbRequest.Tables[tableIndex]);

                // Filter strings are inserted as written and joined with AND; the grouping and
                // ordering blocks below follow the same pattern with commas.
                if (dbRequest.Filters != null &&
                    dbRequest.Filters.Length > 0 &&
                    dbRequest.Filters[tableIndex] != null &&
                    dbRequest.Filters[tableIndex].Length > 0)
                {
                    strQuery.Append(" WHERE ");
                    for (int filterIndex = 0; filterIndex < dbRequest.Filters[tableIndex].Length; filterIndex++)
                    {
                        if (dbRequest.Filters[tableIndex][filterIndex] != null &&
                            dbRequest.Filters[tableIndex][filterIndex].Length > 0)
                        {
                            if (filterIndex > 0)
                            {
                                strQuery.Append(" AND ");
                            }

                            strQuery.Append(dbRequest.Filters[tableIndex][filterIndex]);
                        }
                    }
                }

                if (dbRequest.Groupings != null &&
                    dbRequest.Groupings.Length > 0 &&
                    dbRequest.Groupings[tableIndex] != null &&
                    dbRequest.Groupings[tableIndex].Length > 0)
                {
                    strQuery.Append(" GROUP BY ");
                    for (int groupByIndex = 0; groupByIndex < dbRequest.Groupings[tableIndex].Length; groupByIndex++)
                    {
                        if (dbRequest.Groupings[tableIndex][groupByIndex] != null &&
                            dbRequest.Groupings[tableIndex][groupByIndex].Length > 0)
                        {
                            if (groupByIndex > 0)
                            {
                                strQuery.Append(", ");
                            }

                            strQuery.Append(dbRequest.Groupings[tableIndex][groupByIndex]);
                        }
                    }
                }

                if (dbRequest.Orders != null &&
                    dbRequest.Orders.Length > 0 &&
                    dbRequest.Orders[tableIndex] != null &&
                    dbRequest.Orders[tableIndex].Length > 0)
                {
                    strQuery.Append(" ORDER BY ");
                    for (int orderIndex = 0; orderIndex < dbRequest.Orders[tableIndex].Length; orderIndex++)
                    {
                        if (dbRequest.Orders[tableIndex][orderIndex] != null &&
                            dbRequest.Orders[tableIndex][orderIndex].Length > 0)
                        {
                            if (orderIndex > 0)
                            {
                                strQuery.Append(", ");
                            }

                            strQuery.Append(dbRequest.Orders[tableIndex][orderIndex]);
                        }
                    }
                }
            }

            // True whenever the loop ran at least once, since each pass appends SELECT; a request
            // with no tables makes the method return null.
            if (strQuery.Length > 0)
            {
                String commandString = strQuery.ToString();
                // Splitting recovers the individual statements; a merged request yields exactly
                // one element.
                String[] commandStrings = commandString.Split(seperator);
                OleDbConnection Connection = m_DbConnection as OleDbConnection;
                OleDbCommand sqlCommand = new OleDbCommand(String.Empty, Connection);
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sqlCommand);

                // One extra slot because index 0 holds the schema table, so the result of
                // statement i sits at i + 1.
                finalTables = new DataTable[commandStrings.Length + 1];

                finalTables[0] = GetNewSchemaDataTable();

                sqlCommand.CommandType = CommandType.Text;
                // One connect and disconnect pair covers all statements; the same command and
                // adapter are reused by swapping CommandText.
                this.Connect();
                for (int commandStringIndex = 0; commandStringIndex < commandStrings.Length; commandStringIndex++)
                {
                    sqlCommand.CommandText = commandStrings[commandStringIndex];
                    finalTables[commandStringIndex + 1] = new DataTable(dbRequest.TableNames[commandStringIndex]);
                    dataAdapter.Fill(finalTables[commandStringIndex + 1]);
                    // Stores the statement under its table name in the schema table; Save later
                    // reads it back with GetSchemaSQLStatement to build the write commands.
                    SetSchemaSQLTable(commandStrings[commandStringIndex], dbRequest.TableNames[commandStringIndex], finalTables[0]);
                }
                this.Disconnect(false);

                dataAdapter.Dispose();
                sqlCommand.Dispose();
                dataAdapter = null;
                sqlCommand = null;
                commandStrings = null;
                Connection = null;
            }

            strQuery = null;
            return finalTables;
        }

        /// <summary>
        /// Writes changed rows back. It runs only when a connection object exists but is currently
        /// closed, at least two tables are passed, and tables[0] is named SQLSourcesTable; in any
        /// other case it returns without saving. tables[0] is treated as the schema table, and
        /// every other table needs a statement recorded there under its name.
        /// </summary>
        public override void Save(DataTable[] tables, DataDependence dependence, string[] autoIdentityColumnNames)
        {
            if (m_DbConnection != null &&
                m_DbConnection.State == ConnectionState.Closed &&
                tables != null &&
                tables.Length > 1 &&
                tables[0].TableName.Equals("SQLSourcesTable"))
            {
                List<string> processedTableNames = new List<string>();
                OleDbCommand sqlCommand = null;
                OleDbDataAdapter dataAdapter = null;
                OleDbCommandBuilder commandBuilder = null;
                String sqlSelectStatement = null;
                string autoIdentityColumnName = null;

                // Every command below is bound to this transaction; error paths end with
                // Disconnect(false) and the success path with Disconnect(true).
                Connect();
                BeginTransaction();

                // Source tables of the dependence are saved first, so the row returned by Insert
                // can be passed to AddSavedDependencyRow and UpdateDependencies can run before the
                // remaining tables are written.
                if (dependence != null)
                {
                    if (dependence.SaveSourceTables)
                    {

                        DataRow[] identityRow = null;

                        for (int sourceTableIndex = 0; sourceTableIndex < dependence.SourceDataTables.Length; sourceTableIndex++)
                        {
                            autoIdentityColumnName = null;
                            sqlSelectStatement = GetSchemaSQLStatement(tables[0],
                                dependence.SourceDataTables[sourceTableIndex].TableName);
                            if (sqlSelectStatement != null && sqlSelectStatement.Length > 0)
                            {
                                // The command builder derives insert, update and delete commands
                                // from this SELECT, so the stored statement must cover a single
                                // table and include its key columns.
                                using (sqlCommand = new OleDbCommand(sqlSelectStatement, m_DbConnection as OleDbConnection, Transaction as OleDbTransaction))
                                using (dataAdapter = new OleDbDataAdapter(sqlCommand))
                                using (commandBuilder = new OleDbCommandBuilder(dataAdapter))
                                {
                                    dataAdapter = commandBuilder.DataAdapter;

                                    if (autoIdentityColumnNames != null)
                                    {
                                        // autoIdentityColumnNames is indexed by source-table
                                        // position here, but by position in tables minus one in
                                        // the second loop.
                                        autoIdentityColumnName = autoIdentityColumnNames[sourceTableIndex];
                                    }

                                    try
                                    {
                                        // Deletes run before inserts, so IDs freed in this table
                                        // reach ID_META_DATA first and GetAvailableRecordID can
                                        // hand them to the insert.
                                        Update(dependence.SourceDataTables[sourceTableIndex], dataAdapter);
                                        Delete(dependence.SourceDataTables[sourceTableIndex], dataAdapter);
                                        identityRow = Insert(dependence.SourceDataTables[sourceTableIndex], autoIdentityColumnName, dataAdapter);
                                        if (identityRow != null && identityRow.Length > 0)
                                        {
                                            dependence.AddSavedDependencyRow(identityRow[0]);
                                        }
                                        identityRow = null;
                                        // Recorded so the second loop skips this table if it also
                                        // appears in tables.
                                        processedTableNames.Add(dependence.SourceDataTables[sourceTableIndex].TableName);
                                    }
                                    catch (DataException dex)
                                    {
                                        Trace.TraceInformation("{0}{1}{2}",
                                            "Data Handler",
                                            "Save",
                                            dex.Message);

                                        // The connection is closed before rethrowing so that the
                                        // next Save sees the Closed state its entry check
                                        // requires.
                                        Disconnect(false);

                                        throw dex;
                                    }
                                    catch (Exception ex)
                                    {
                                        Trace.TraceInformation("{0}{1}{2}",
                                            "Data Handler",
                                            "Save",
                                            ex.Message);

                                        Disconnect(false);

                                        throw ex;
                                    }
                                }
                            }
                            else
                            {
                                Disconnect(false);
                                throw new DataException("Schema SQL Select statement details not found. Unable to save the details.");
                            }
                        }
                    }

                    dependence.UpdateDependencies();
                }

                sqlCommand = null;
                commandBuilder = null;
                dataAdapter = null;

                // Starts at 1 to skip the schema table.
                for (int tableIndex = 1; tableIndex < tables.Length; tableIndex++)
                {
                    if (!processedTableNames.Contains(tables[tableIndex].TableName))
                    {
                        autoIdentityColumnName = null;
                        sqlSelectStatement = GetSchemaSQLStatement(tables[0],
                            tables[tableIndex].TableName);
                        if (sqlSelectStatement != null && sqlSelectStatement.Length > 0)
                        {
                            using (sqlCommand = new OleDbCommand(sqlSelectStatement, m_DbConnection as OleDbConnection, Transaction as OleDbTransaction))
                            using (dataAdapter = new OleDbDataAdapter(sqlCommand))
                            using (commandBuilder = new OleDbCommandBuilder(dataAdapter))
                            {
                                dataAdapter = commandBuilder.DataAdapter;

                                try
                                {
                                    if (autoIdentityColumnNames != null)
                                    {
                                        // Offset by one because tables[0] is the schema table and
                                        // has no identity entry; a non-null array needs
                                        // tables.Length - 1 entries.
                                        autoIdentityColumnName = autoIdentityColumnNames[tableIndex - 1];
                                    }
                                    Update(tables[tableIndex], dataAdapter);
                                    Delete(tables[tableIndex], dataAdapter);
                                    Insert(tables[tableIndex], autoIdentityColumnName, dataAdapter);
                                }
                                catch (DataException dex)
                                {
                                    Trace.TraceInformation("{0}{1}{2}",
                                        "Data Handler",
                                        "Save",
                                        dex.Message);

                                    Disconnect(false);

                                    throw dex;
                                }
                                catch (Exception ex)
                                {
                                    Trace.TraceInformation("{0}{1}{2}",
                                        "Data Handler",
                                        "Save",
                                        ex.Message);

                                    Disconnect(false);

                                    throw ex;
                                }
                            }
                        }
                        else
                        {
                            Disconnect(false);
                            throw new DataException("Schema SQL Select statement details not found. Unable to save the details.");
                        }
                    }
                }
                // Reached only when every table was saved without an exception.
                Disconnect(true);

                sqlSelectStatement = null;
                processedTableNames.Clear();
                processedTableNames = null;
            }
        }

        /// <summary>
        /// Creates the OleDbConnection lazily from m_ConnectivityInfo and keeps it in
        /// m_DbConnection; returns null if no connection string has been set. The constructor only
        /// parses the string, so a malformed string surfaces here as a DataException, while an
        /// unreachable file shows up when the connection is opened.
        /// </summary>
        protected override DbConnection GetDBConnection()
        {
            if (m_DbConnection == null && m_ConnectivityInfo != null &&
                m_ConnectivityInfo.Length > 0)
            {
                try
                {
                    m_DbConnection = new OleDbConnection(m_ConnectivityInfo);
                }
                catch (Exception)
                {
                    throw new DataException("Unable to connect to access database.");
                }
            }
            return m_DbConnection;
        }

        /// <summary>
        /// Records a freed ID as a (table name, ID) row in ID_META_DATA, so GetAvailableRecordID
        /// can hand it out later. Runs only on an open connection and inside the current
        /// transaction.
        /// </summary>
        private void AddDeletedIDToAvailableList(string strDBTableName, int? intDeletedRecordID)
        {
            if (m_DbConnection != null &&
                m_DbConnection.State == ConnectionState.Open &&
                strDBTableName != null && strDBTableName.Length > 0 &&
                intDeletedRecordID != null && intDeletedRecordID.HasValue)
            {
                String strSQLQuery = "INSERT INTO ID_META_DATA VALUES (?, ?)";

                OleDbCommand sqlCommand = new OleDbCommand(strSQLQuery, (m_DbConnection as OleDbConnection),
                    (Transaction as OleDbTransaction));
                // OLE DB binds ? placeholders by position, so the parameter names are ignored; the
                // Add order must match the column order of ID_META_DATA, since the INSERT gives no
                // column list.
                sqlCommand.Parameters.AddWithValue("@TableName", strDBTableName);
                sqlCommand.Parameters.AddWithValue("@DeletedID", intDeletedRecordID.Value);

                // Failures are traced and not rethrown, so a failed bookkeeping insert does not
                // abort the delete that has already run.
                try
                {
                    sqlCommand.ExecuteNonQuery();
                }
                catch (DataException dex)
                {
                    Trace.TraceInformation("{0}{1}{2}",
                        "Data Hanlder",
                        "AddDeletedIDToAvailableList()",
                        dex.Message);
                }
                catch (Exception ex)
                {
                    Trace.TraceInformation("{0}{1}{2}",
                        "Data Hanlder",
                        "AddDeletedIDToAvailableList()",
                        ex.Message);
                }

                sqlCommand = null;
            }
        }

        /// <summary>
        /// Returns a previously freed ID for the table and removes it from ID_META_DATA so it is
        /// handed out once. Returns null when no ID is stored or the lookup fails.
        /// </summary>
        private int? GetAvailableRecordID(string strDBTableName)
        {
            int? availableRecordID = null;

            if (m_DbConnection != null &&
                m_DbConnection.State == ConnectionState.Open &&
                strDBTableName != null && strDBTableName.Length > 0)
            {
                String strSQLQuery = "SELECT AVAILABLE_ID FROM ID_META_DATA WHERE TABLE_NAME = ?";

                OleDbCommand sqlCommand = new OleDbCommand(strSQLQuery, (m_DbConnection as OleDbConnection),
                    (Transaction as OleDbTransaction));
                sqlCommand.Parameters.AddWithValue("@TableName", strDBTableName);

                try
                {
                    Connect();
                    // ExecuteScalar gives the first row's AVAILABLE_ID, or null when no row
                    // matches; Convert.ToInt32(null) yields 0, which the next check turns into
                    // null. With no stored IDs the value goes null, then 0, then null; a stored 17
                    // is returned and its row deleted. A stored 0 is also treated as none.
                    availableRecordID = Convert.ToInt32(sqlCommand.ExecuteScalar());
                    if (availableRecordID == 0 && availableRecordID.HasValue)
                    {
                        availableRecordID = null;
                    }
                    else
                    {
                        OleDbCommand deleteCommand = new OleDbCommand("DELETE FROM ID_META_DATA WHERE TABLE_NAME = ? AND AVAILABLE_ID = ?",
                            (m_DbConnection as OleDbConnection), (Transaction as OleDbTransaction));
                        deleteCommand.Parameters.AddWithValue("@TableName", strDBTableName);
                        deleteCommand.Parameters.AddWithValue("@AvailableID", availableRecordID.Value);
                        deleteCommand.ExecuteNonQuery();
                        deleteCommand.Dispose();
                    }
                }
                catch (DataException dex)
                {
                    Trace.TraceInformation("{0}{1}{2}",
                        "Data Hanlder",
                        "GetAvailableRecordID()",
                        dex.Message);
                }
                catch (Exception ex)
                {
                    Trace.TraceInformation("{0}{1}{2}",
                        "Data Hanlder",
                        "GetAvailableRecordID()",
                        ex.Message);
                }

                sqlCommand.Dispose();
                sqlCommand = null;
            }

            return availableRecordID;
        }

        private DataRow[] Insert(DataTable table, string autoIdentityColumnName, OleDbDataAdapter adapter)
        {
            DataRow[] dataRows = null;

            if (m_DbConnection != null &&
                m_DbConnection.State == ConnectionState.Open &&
                table != null && table.Rows.Count > 0 &&
                adapter != null)
            {
                // The filter 1 = 1 matches every row, so the row-state argument alone limits the
                // result to added rows.
                dataRows = table.Select("1 = 1", String.Empty, DataViewRowState.Added);

                FixTheRecordChanges(dataRows);

                if (dataRows != null && dataRows.Length == 1)
                {
                    int? newIdentityValue = null;
                    OleDbCommand sqlCommand = new OleDbCommand("SELECT @@IDENTITY", (m_DbConnection as OleDbConnection),
                        (Transaction as OleDbTransaction));
                    try
                    {
                        if (autoIdentityColumnName != null && autoIdentityColumnName.Length > 0)
                        {
                            newIdentityValue = GetAvailableRecordID(table.TableName);
                        }
                      
                        if (newIdentityValue != null && newIdentityValue.HasValue)
                        {
                            dataRows[0][autoIdentityColumnName] = newIdentityValue;
                        }

                        // Updates the whole table. Save runs Update and Delete first, and the
                        // adapter accepts each row it writes, so by this point the table's pending
                        // changes are the added rows.
                        adapter.Update(table);


                        // @@IDENTITY is read on the same connection and transaction right after
                        // the insert, so it returns the autonumber that insert generated; it is
                        // skipped when a reused ID was already placed in the row.
                        if (newIdentityValue == null && autoIdentityColumnName != null &&
                            autoIdentityColumnName.Length > 0 &&
                            newIdentityValue == null)
                        {
                            newIdentityValue = Convert.ToInt32(sqlCommand.ExecuteScalar());
                            dataRows[0][autoIdentityColumnName] = newIdentityValue;
                        }
                    }
                    catch (DataException dex)
                    {
                        throw dex;
                    }
                    catch (OleDbException oex)
                    {
                        throw oex;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                else if (dataRows != null && dataRows.Length > 1)
                {
                    adapter.Update(table);
                }
            }

            return dataRows;
        }

        /// <summary>
        /// Sends rows whose current version is modified through the adapter's generated update
        /// command and returns the count the adapter reports. Returns 0 when the connection is not
        /// open or nothing changed.
        /// </summary>
        private int Update(DataTable table, OleDbDataAdapter adapter)
        {
            int updatedRows = 0;
            if (m_DbConnection != null &&
                m_DbConnection.State == ConnectionState.Open &&
                table != null && table.Rows.Count > 0 &&
                adapter != null)
            {
                DataRow[] dataRows = table.Select("1 = 1", String.Empty, DataViewRowState.ModifiedCurrent);
                FixTheRecordChanges(dataRows);
                if (dataRows != null && dataRows.Length > 0)
                {
                    try
                    {
                        updatedRows = adapter.Update(dataRows);
                    }
                    catch (DataException dex)
                    {
                        throw dex;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                dataRows = null;
            }
            return updatedRows;
        }

        /// <summary>
        /// Deletes rows marked deleted when the table has an ID column, then records each deleted
        /// ID in ID_META_DATA for reuse. Returns the adapter's affected count.
        /// </summary>
        private int Delete(DataTable table, OleDbDataAdapter adapter)
        {
            int deletedRows = 0;
            if (m_DbConnection != null && m_DbConnection.State == ConnectionState.Open &&
                table.Columns.Count > 0 && table.Columns.Contains("ID") &&
                table != null && table.Rows.Count > 0 &&
                adapter != null)
            {
                DataRow[] dataRows = table.Select("1 = 1", String.Empty, DataViewRowState.Deleted);
                if (dataRows != null && dataRows.Length > 0)
                {
                    List<int> deletedIDs = new List<int>();
                    // Original IDs are collected before the adapter update because once a deleted
                    // row is accepted it leaves the table and its values can no longer be read;
                    // rows whose original ID is DBNull are not recorded.
                    for (int rowIndex = 0; rowIndex < dataRows.Length; rowIndex++)
                    {
                        if (dataRows[rowIndex]["ID", DataRowVersion.Original] != DBNull.Value)
                        {
                            deletedIDs.Add(Convert.ToInt32(dataRows[rowIndex]["ID", DataRowVersion.Original]));
                        }
                    }
                    try
                    {
                        deletedRows = adapter.Update(dataRows);

                        foreach (int deletedID in deletedIDs)
                        {
                            AddDeletedIDToAvailableList(table.TableName, deletedID);
                        }

                    }
                    catch (DataException dex)
                    {
                        Trace.TraceInformation("{0}{1}{2}",
                            "Data Hanlder",
                            "Delete",
                            dex.Message);

                        throw dex;
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceInformation("{0}{1}{2}",
                            "Data Hanlder",
                            "Delete",
                            ex.Message);

                        throw ex;
                    }

                    deletedIDs.Clear();
                    deletedIDs = null;
                }

                dataRows = null;
            }
            return deletedRows;
        }


        #region IDisposable Members

        /// <summary>
        /// Explicit empty implementation: disposing this handler closes or releases nothing itself.
        /// </summary>
        void IDisposable.Dispose()
        {
        }

        #endregion
    }
}
