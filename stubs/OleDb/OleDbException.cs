// Stand-in for System.Data.OleDb (see OleDbConnection.cs).
using System.Data.Common;

namespace System.Data.OleDb
{
    public class OleDbException : DbException
    {
        /// <summary>
        /// Unlike the real, sealed OleDbException, this one can be built directly from a message.
        /// </summary>
        public OleDbException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
