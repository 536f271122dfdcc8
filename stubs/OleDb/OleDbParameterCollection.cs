// Stand-in for System.Data.OleDb (see OleDbConnection.cs).
using System.Collections;
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public class OleDbParameterCollection : IEnumerable
    {
        private readonly List<OleDbParameter> list = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            // Null is accepted here; System.Data.OleDb throws ArgumentNullException.
            list.Add(value);
            return value;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        public void Clear()
        {
            list.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
