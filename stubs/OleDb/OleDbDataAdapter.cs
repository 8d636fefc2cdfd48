// Stand-in for the Jet/Access OLE DB provider: runs the program's Jet SQL on SQLite. This is the
// data adapter; Fill opens and closes a closed connection itself, as the real one does.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection))
        {
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
            : this(selectCommandText, new OleDbConnection(selectConnectionString))
        {
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        // Set by an OleDbCommandBuilder made for this adapter; it saves the rows.
        internal OleDbCommandBuilder CommandBuilder { get; set; }

        protected override int Update(DataRow[] dataRows, DataTableMapping tableMapping)
        {
            if (CommandBuilder == null)
            {
                return base.Update(dataRows, tableMapping);
            }
            try
            {
                return CommandBuilder.Update(dataRows);
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex);
            }
        }
    }
}
