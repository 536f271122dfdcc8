// Stand-in for System.Data.OleDb (see OleDbConnection.cs).
namespace System.Data.OleDb
{
    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }

        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            // Unlike System.Data.OleDb, OleDbType is not inferred from the value here.
            Value = value;
        }
    }
}
