/*
 * Bundles the pieces of one data query into a value type: per-table names and source tables, plus
 * jagged arrays of column lists, groupings, filters and orders, and a flag read back as
 * IsVerticalMerging. The data handler receives it through GetDetails, and callers dispose it once
 * the results are read. Dispose only drops the references held by the instance it is called on;
 * because this is a struct, copies made before Dispose keep theirs.
 */
using System;

namespace EvmeNia.Data
{
    public struct DataRequest : IDisposable
    {
        #region Data Members

        private string[] m_TableNames;
        private string[] m_Tables;
        private string[][] m_ColumnNames;
        private string[][] m_Groupings;
        private string[][] m_Filters;
        private string[][] m_Orders;
        private bool m_Union;

        #endregion

        #region Constructors

        /// <summary>
        /// Arrays are stored by reference without checks, so later changes the caller makes to them
        /// show through the properties, and null is accepted for any of them.
        /// </summary>
        public DataRequest(string[] tableNames, string[] tables, string[][] columnNames, string[][] groupings, string[][] filters, string[][] orders, bool union)
        {
            m_TableNames = tableNames;
            m_Tables = tables;
            m_ColumnNames = columnNames;
            m_Groupings = groupings;
            m_Filters = filters;
            m_Orders = orders;
            m_Union = union;
        }

        /// <summary>
        /// Same as the full constructor with the union flag false.
        /// </summary>
        public DataRequest(string[] tableNames, string[] tables, string[][] columnNames, string[][] groupings, string[][] filters, string[][] orders)
            : this(tableNames, tables, columnNames, groupings, filters, orders, false)
        {
        }

        /// <summary>
        /// Leaves orders null and the union flag false.
        /// </summary>
        public DataRequest(string[] tableNames, string[] tables, string[][] columnNames, string[][] groupings, string[][] filters)
            : this(tableNames, tables, columnNames, groupings, filters, null, false)
        {
        }

        #endregion

        #region Properties

        public string[] TableNames
        {
            get { return m_TableNames; }
        }

        public string[] Tables
        {
            get { return m_Tables; }
        }

        public string[][] ColumnNames
        {
            get { return m_ColumnNames; }
        }

        public string[][] Groupings
        {
            get { return m_Groupings; }
        }

        public string[][] Filters
        {
            get { return m_Filters; }
        }

        public string[][] Orders
        {
            get { return m_Orders; }
        }

        public bool IsVerticalMerging
        {
            get { return m_Union; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The union flag is left as it was.
        /// </summary>
        public void Dispose()
        {
            m_TableNames = null;
            m_Tables = null;
            m_ColumnNames = null;
            m_Groupings = null;
            m_Filters = null;
            m_Orders = null;
        }

        #endregion
    }
}
