// Stand-in for ADOX.Catalog (COM, not on this machine): Create makes the empty database file that
// the System.Data.OleDb stand-in opens.
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;

namespace ADOX
{
    internal class Catalog
    {
        public void Create(string connectString)
        {
            string file = OleDbConnection.DataSource(connectString);
            if (File.Exists(file))
                throw new COMException("Database already exists.");
            File.Create(file).Close();
        }
    }
}
