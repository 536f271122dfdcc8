// Stand-in for System.Data.OleDb over the Access database engine, which Mono lacks: the file named
// by "Data Source" is an SQLite database run by Mono.Data.Sqlite. A file holding SQL text instead
// (a template shipped as text) is made into that database the first time it is opened. Columns read
// back by their declared type: INT as Int32, SMALLINT Int16, INTEGER Int64, REAL Single, DOUBLE
// Double, TEXT and MEMO String, DATETIME DateTime, YESNO Boolean, CURRENCY Decimal.
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly string file;
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            file = DataSource(connectionString);
        }

        // The provider and the engine options are dropped; only the database file is kept.
        internal static string DataSource(string connectionString)
        {
            DbConnectionStringBuilder b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString;
            return (string)b["Data Source"];
        }

        internal static T Run<T>(Func<T> f)
        {
            try
            {
                return f();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public void Open()
        {
            if (!File.Exists(file))
                throw new OleDbException("Could not find file '" + file + "'.", null);
            byte[] head = new byte[16];
            bool text;
            using (FileStream s = File.OpenRead(file))
                text = s.Read(head, 0, head.Length) > 0 && Encoding.ASCII.GetString(head) != "SQLite format 3\0";
            string script = text ? File.ReadAllText(file) : null;
            if (text)
                File.Delete(file);
            Sqlite = new SqliteConnection("Data Source=" + file);
            Run(() => { Sqlite.Open(); return 0; });
            if (text)
                using (SqliteCommand c = new SqliteCommand(script, Sqlite))
                    Run(c.ExecuteNonQuery);
        }

        public void Close()
        {
            if (Sqlite != null)
                Sqlite.Close();
            Sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
