// Stand-in for the Jet/Access OLE DB provider: runs the program's Jet SQL on SQLite. This is the
// error it reports; SQLite errors arrive as this type, with the message SQLite gives.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        // E_FAIL, the code Jet gives most errors.
        private const int GeneralError = unchecked((int)0x80004005);

        internal OleDbException(string message)
            : base(message, GeneralError)
        {
        }

        internal OleDbException(SqliteException inner)
            : base(inner.Message, inner)
        {
            HResult = GeneralError;
        }
    }
}
