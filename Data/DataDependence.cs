/*
 * Copies column values from saved source rows into the pending row of the paired target table.
 * Entry i of the source and target table arrays form a pair, and entry i of each column array
 * lists the columns for that pair, matched by position. Callers construct the object, add saved
 * rows with AddSavedDependencyRow, then call UpdateDependencies, which reads those rows and writes
 * into each target table's single added or modified row. Dispose drops every reference, after
 * which UpdateDependencies does nothing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Diagnostics;

namespace EvmeNia.Data
{
    public class DataDependence : IDisposable
    {
        #region Fields

        /// <summary>
        /// Parallel to m_TargetDataTables: a saved row from the table at index i writes into the
        /// target table at index i.
        /// </summary>
        private DataTable[] m_SourceDataTables;
        /// <summary>
        /// Entry i lists the source columns for table pair i; column j here feeds column j of
        /// m_TargetDataColumns[i].
        /// </summary>
        private DataColumn[][] m_SourceDataColumns;
        private DataTable[] m_TargetDataTables;
        private DataColumn[][] m_TargetDataColumns;
        /// <summary>
        /// Only stored and exposed through SaveSourceTables; this class never reads it itself.
        /// </summary>
        private bool m_SaveSourceTables;

        // Once the update is done the data row must be stored here
        private List<DataRow> m_SavedDepedencyRows;

        #endregion

        #region Constructor

        public DataDependence(
            DataTable[] sourceDataTables, DataColumn[][] sourceDataColumns
            , DataTable[] targetDataTables, DataColumn[][] targetDataColumns
            , bool blnSaveSourceTables)
        {
            // All four arrays must be non-empty, and tables and column arrays must each match in
            // length; any failure throws instead of building a half-configured object.
            if ((sourceDataTables != null && sourceDataTables.Length > 0)
                && (sourceDataColumns != null && sourceDataColumns.Length > 0)
                && (targetDataTables != null && targetDataTables.Length > 0)
                && (targetDataColumns != null && targetDataColumns.Length > 0)
                && (sourceDataTables.Length == targetDataTables.Length)
                && (sourceDataColumns.Length == targetDataColumns.Length))

            {
                this.m_SourceDataTables = sourceDataTables;
                this.m_SourceDataColumns = sourceDataColumns;
                this.m_TargetDataTables = targetDataTables;
                this.m_TargetDataColumns = targetDataColumns;
                this.m_SaveSourceTables = blnSaveSourceTables;

                m_SavedDepedencyRows = new List<DataRow>();
            }
            else
            {
                throw new ApplicationException("Invalid dependencies provided.");
            }
        }

        //Destructor
        ~DataDependence()
        {
            // Dispose only clears references, so running it from the finalizer touches no other
            // finalizable object.
            this.Dispose();
        }

        #endregion


        #region Properties

        public DataTable[] SourceDataTables
        {
            get
            {
                return this.m_SourceDataTables;
            }
        }

        public DataColumn[][] SourceDataColumns
        {
            get
            {
                return m_SourceDataColumns;
            }
        }

        public DataTable[] TargetDataTables
        {
            get
            {
                return this.m_TargetDataTables;
            }
        }

        public DataColumn[][] TargetDataColumns
        {
            get
            {
                return this.m_TargetDataColumns;
            }
        }

        public bool SaveSourceTables
        {
            get
            {
                return m_SaveSourceTables;
            }
        }

        #endregion

        #region Methods

        public void AddSavedDependencyRow(DataRow row)
        {
            // The list is capped at one row per source table: with two source tables a third call
            // throws, while a null row is ignored and does not use up a slot.
            if (m_SavedDepedencyRows.Count < m_SourceDataTables.Length)
            {
                if (row != null)
                {
                    m_SavedDepedencyRows.Add(row);
                }
            }
            else
            {
                throw new IndexOutOfRangeException("Invalid row for the corresponding source table.");
            }
        }

        public void UpdateDependencies()
        {
            // A disposed instance has a null list and an empty one has nothing to copy; both
            // return without work.
            if (m_SavedDepedencyRows != null && m_SavedDepedencyRows.Count > 0)
            {
                //This the newly created source row
                DataRow rowSource;
                //This is the modified target row
                DataRow rowTarget;
                //This is the source column from the table column array
                DataColumn sourceColumn;
                //This is the target column from the table column array
                DataColumn targetColumn;

                //The temporary index variable
                int intIndex = -1;

                for (int i = 0; i < m_SavedDepedencyRows.Count; i++)
                {
                    rowSource = m_SavedDepedencyRows[i];
                    //Find out the index of the data table
                    intIndex = GetIndexOfDataTable(m_SourceDataTables, rowSource.Table.TableName);
                    // Rows whose table name matches no source table are skipped silently.
                    if (intIndex > -1)
                    {
                        // A null result means the target table has no single pending row, and this
                        // saved row is then skipped.
                        rowTarget = GetModifiedTargetRow(m_TargetDataTables[intIndex]);
                        if (rowTarget != null)
                        {
                            for (int j = 0; j < m_SourceDataColumns[intIndex].Length; j++)
                            {
                                // The column is resolved by name on the saved row's own table, so
                                // the configured column object may belong to another table with
                                // the same schema.
                                sourceColumn = rowSource.Table.Columns[m_SourceDataColumns[intIndex][j].ColumnName];
                                targetColumn = m_TargetDataColumns[intIndex][j];
                                //Update source and target rows
                                if (rowSource.RowState != DataRowState.Deleted
                                    && rowTarget.RowState != DataRowState.Deleted
                                    && rowSource.Table.Columns.Contains(sourceColumn.ColumnName)
                                    && rowTarget.Table.Columns.Contains(targetColumn.ColumnName))
                                {
                                    // Each column is written in its own edit, so a failure on
                                    // column j leaves columns before j already committed.
                                    rowTarget.BeginEdit();
                                    try
                                    {
                                        rowTarget[targetColumn] = rowSource[sourceColumn];
                                        rowTarget.EndEdit();
                                    }
                                    catch (DataException dEx)
                                    {
                                        // Logs, rolls back the pending edit on the target row,
                                        // then passes the error to the caller.
                                        Trace.TraceInformation("{0}{1}{2}", "Data Dependence", "UpdateDependencies", dEx.Message);
                                        rowTarget.CancelEdit();
                                        throw dEx;
                                    }
                                    catch (Exception ex)
                                    {
                                        Trace.TraceInformation("{0}{1}{2}", "Data Dependence", "UpdateDependencies", ex.Message);
                                        rowTarget.CancelEdit();
                                        throw ex;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private int GetIndexOfDataTable(DataTable[] tablesList, String strTableName)
        {
            int intIndex = -1;

            if (tablesList != null && tablesList.Length > 0
                && strTableName != null && strTableName.Length > 0)
            {
                intIndex = 0;
                for (; intIndex < tablesList.Length; intIndex++)
                {
                    // Case-insensitive and first match wins, so two source tables named "Orders"
                    // and "orders" both resolve to the first.
                    if (tablesList[intIndex].TableName.Equals(strTableName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        break;
                    }
                }
                // The loop runs off the end when nothing matches, e.g. three tables leave intIndex
                // at 3, which becomes -1.
                if (intIndex >= tablesList.Length)
                {
                    intIndex = -1; //Not found
                }
            }

            return intIndex;
        }

        private DataRow GetModifiedTargetRow(DataTable targetTable)
        {
            DataRow modifiedRow = null;

            if (targetTable != null && targetTable.Rows.Count > 0)
            {
                // "1 = 1" selects every row, so only the row state filter decides; added rows are
                // preferred over modified ones.
                DataRow[] rows = targetTable.Select("1 = 1", String.Empty, DataViewRowState.Added);

                if (rows == null || rows.Length == 0) //Not found
                {
                    rows = targetTable.Select("1 = 1", String.Empty, DataViewRowState.ModifiedCurrent);
                }

                // Exactly one row is required: two added rows give null, and the modified rows are
                // not checked in that case because the fallback runs only when no added row
                // exists.
                if (rows != null && rows.Length == 1) //Select operation suceeded
                {
                    modifiedRow = rows[0];
                }

                rows = null;
            }

            return modifiedRow;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only references are released; the tables and rows themselves are not disposed, and a
        /// second call is harmless.
        /// </summary>
        public void Dispose()
        {
            m_SourceDataTables = null;
            m_SourceDataColumns = null;

            m_TargetDataTables = null;
            m_TargetDataColumns = null;

            if (m_SavedDepedencyRows != null)
            {
                m_SavedDepedencyRows.Clear();
            }
            m_SavedDepedencyRows = null;
        }

        #endregion
    }
}
