// Stand-in for System.Data.OleDb (see OleDbConnection.cs).
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand c = ToSqlite())
                return OleDbConnection.Run(c.ExecuteNonQuery);
        }

        // OleDb binds parameters by position: each "?", and each @name (which Access takes as a
        // parameter too), takes the next parameter whatever its name. Quoted text is left alone.
        internal SqliteCommand ToSqlite()
        {
            int n = 0;
            string sql = Regex.Replace(CommandText, @"('[^']*'|""[^""]*""|\[[^\]]*\])|\?|@\w+", m => m.Groups[1].Success ? m.Value : "@p" + n++);
            SqliteCommand c = new SqliteCommand(sql, Connection.Sqlite);
            n = 0;
            foreach (OleDbParameter p in Parameters)
                c.Parameters.Add(new SqliteParameter("@p" + n++, p.Value));
            return c;
        }
    }
}
