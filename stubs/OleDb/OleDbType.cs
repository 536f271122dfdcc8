// Stand-in for System.Data.OleDb (see OleDbConnection.cs).
namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        Single = 4,
        Double = 5,
        Date = 7,
        VarWChar = 202
    }
}
