// Stand-in for System.Data.OleDb (see OleDbConnection.cs).
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }
        public OleDbCommand InsertCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (SqliteCommand c = SelectCommand.ToSqlite())
            using (SqliteDataAdapter a = new SqliteDataAdapter(c))
                return OleDbConnection.Run(() => a.Fill(dataSet, srcTable));
        }

        // Each added row runs InsertCommand with the values its parameters hold, and is then
        // marked unchanged.
        public int Update(DataSet dataSet, string srcTable)
        {
            int n = 0;
            foreach (DataRow row in dataSet.Tables[srcTable].Rows)
                if (row.RowState == DataRowState.Added)
                {
                    n += InsertCommand.ExecuteNonQuery();
                    row.AcceptChanges();
                }
            return n;
        }
    }
}
