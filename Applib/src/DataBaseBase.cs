/*
 * Opens an Access-style database file through OLE DB with the ACE provider, and reads and appends
 * table rows as plain object arrays. Open makes sure the data file exists, copying it from a
 * template file or creating an empty one, and then OpenDB builds the connection, command, adapter
 * and DataSet that every other method shares. Each read or write first calls OpenTable, which
 * fills DataSet with a SELECT and points DataTable at the result. Reads take values from that
 * table, and writes add a row to it and push the row out through a positional INSERT built from
 * its column names. ReadVersion uses the same read path to fetch the last row of the Version
 * table.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace Applets
{
    public class DataBaseBase : DataBaseAbstract
    {
        public string Provider = "Provider=Microsoft.ACE.OLEDB.12.0";
        public string DDBName = "";
        public string MDBName = "";
        public int DDBVersionMajor = 0;
        public int DDBVersionMinor = 0;
        public int MDBVersionMajor = 0;
        public int MDBVersionMinor = 0;
        public OleDbConnection OleConnection;
        public OleDbDataAdapter OleAdapter;
        public OleDbCommand OleCommand;
        public System.Data.DataSet DataSet;
        public System.Data.DataTable DataTable;
        /// <summary>
        /// Column positions in a Version row as read by ReadVersion; VersionColumns is how many
        /// leading columns are read.
        /// </summary>
        private const int VersionMajor = 0;
        private const int VersionMinor = 1;
        private const int VersionDate = 2;
        private const int VersionType = 3;
        private const int VersionComments = 4;
        private const int VersionColumns = 5;

        /// <summary>
        /// Replaces the shared connection, command, adapter and DataSet with new ones for DBName.
        /// An OleDbException is shown to the user and turns into false; any other exception reaches
        /// the caller.
        /// </summary>
        private bool OpenDB(string DBName)
        {
            try
            {
                OleConnection = new OleDbConnection(Provider + ";Data Source=" + DBName);
                SyvoVio.Logger.I.WriteTrace("OleDbConnection:" + Provider + ";Data Source=" + DBName);
                OleConnection.Open();
                OleCommand = new System.Data.OleDb.OleDbCommand();
                OleCommand.Connection = OleConnection;
                this.DataSet = new System.Data.DataSet();
                OleAdapter = new System.Data.OleDb.OleDbDataAdapter();
                return true;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }// OpenDB

        public override bool Open(bool VersionCheck = false)
        {
            if (string.IsNullOrEmpty(MDBName))
            {
                SyvoVio.Logger.I.WriteError("DataBaseBase.Open() MDBName EMPTY!");
                return false;
            }
            if (!File.Exists(MDBName))
            {
                // A missing data file is copied from the template when there is one. Otherwise an
                // empty file is created. Its folder is made first, because File.Copy and
                // Catalog.Create need the folder to exist.
                Directory.CreateDirectory(Path.GetDirectoryName(MDBName));
                if (!string.IsNullOrEmpty(DDBName) && File.Exists(DDBName))
                {
                    File.Copy(DDBName, MDBName);
                }
                else
                {
                    SyvoVio.Logger.I.WriteDebug("DataBaseBase.Open()  MDBName:{0}  DDBName EMPTY!", MDBName);
                    ADOX.Catalog cat = new ADOX.Catalog();
                    try
                    {
                        cat.Create(Provider + ";Data Source=" + MDBName + ";Jet OLEDB:Engine Type=5");
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.ToString() + " " + e.Message);
                    }
                    cat = null;
                }
            }
            // Without a version check only the data file is opened. With one, the template file is
            // opened first to read its version and is then closed, and the data file is opened
            // last so that it stays open for later calls.
            if (!VersionCheck)
                return OpenDB(MDBName);
            if (OpenDB(DDBName))
            {
                ReadVersion(ref DDBVersionMajor, ref DDBVersionMinor);
                Close();
            }
            if (OpenDB(MDBName))
            {
                ReadVersion(ref MDBVersionMajor, ref MDBVersionMinor);
                if (DDBVersionMajor != 0 && DDBVersionMinor != 0)
                { }
            }
            if (MDBVersionMinor > 0)
            {
                // Trace the version when database is opened
                SyvoVio.Logger.I.WriteTrace("Versions  {0} {1}.{2}  {3} {4}.{5}", DDBName, DDBVersionMajor, DDBVersionMinor, MDBName, MDBVersionMajor, MDBVersionMinor);
            }
            return true;
        }// Open
        /// <summary>
        /// Drops every shared object, so the next OpenTable sees DataSet as null and reopens
        /// through Open(). When Close runs twice, OleConnection is already null, and the catch
        /// absorbs the resulting exception.
        /// </summary>
        public override void Close()
        {
            OleAdapter = null;
            DataTable = null;
            DataSet = null;
            OleCommand = null;
            try
            {
                OleConnection.Close();
            }
            catch { }
            OleConnection = null;
        }

        /// <summary>
        /// A table already held in DataSet is reused only when there are no criteria and no reload.
        /// Otherwise it is removed and filled again, so the SQL text is always applied afresh.
        /// </summary>
        public override bool OpenTable(string tablename, string criteria, bool reload = false)
        {
            if (DataSet == null)
                if (!Open())
                    return false;
            System.Data.DataTableCollection tables = DataSet.Tables;
            foreach (System.Data.DataTable t in tables)
            {
                if (t.TableName == tablename)
                    if (criteria == "" && reload == false)
                    {
                        DataTable = t;
                        return true;
                    }
                    else
                    {
                        DataSet.Tables.Remove(tablename);
                        break;
                    }
            }
            // criteria is added to the SQL text as it stands, for example "ORDER BY ID", giving
            // "SELECT * FROM Sections ORDER BY ID".
            string command = "SELECT * FROM " + tablename;
            if (criteria != "")
            {
                command += " " + criteria;
            }
            try
            {
                OleCommand.CommandText = command;
                OleAdapter.SelectCommand = OleCommand;
                OleAdapter.Fill(DataSet, tablename);
                DataTable = DataSet.Tables[tablename];
                return true;
            }
            catch
            {
            }
            return false;
        }// OpenTable
        public override bool OpenTable(string tablename)
        {
            return OpenTable(tablename, "", false);
        }// OpenTable

        /// <summary>
        /// Copies the first obj.Length columns of the last row under the sort order, which is the
        /// row with the highest ID, SectionID or Minor. It fails when the table is empty or has
        /// fewer columns than obj.
        /// </summary>
        public override bool ReadObjects(string tablename, ref object[] obj)
        {
            string sortcriteria = "ORDER BY ID";
            if (tablename == "Sections")
                sortcriteria = "ORDER BY SectionID";
            if (tablename == "Version")
                sortcriteria = "ORDER BY Minor";
            if (!OpenTable(tablename, sortcriteria))
                return false;
            int r = DataTable.Rows.Count - 1;
            int c = DataTable.Columns.Count;
            if ((r < 0) || (c <= 0) || (c < obj.Length))
            {
                DataTable.Dispose();
                return false;
            }
            for (int cc = 0; cc < obj.Length; cc++)
                obj[cc] = DataTable.Rows[r][cc];
            return true;
        }
        /// <summary>
        /// Copies rows starting from the last one and moving backwards, so row 0 of the result is
        /// the newest row. When rowcount is 0, every row is copied.
        /// </summary>
        public override object[,] ReadObjectsArray(string tablename, int rowcount)
        {
            string sortcriteria = "ORDER BY ID";
            if (tablename == "Sections")
                sortcriteria = "ORDER BY SectionID";
            if (!OpenTable(tablename, sortcriteria))
                return null;
            int r = DataTable.Rows.Count - 1;
            int c = DataTable.Columns.Count;
            if ((r < 0) || (c <= 0))
            {
                DataTable.Dispose();
                return null;
            }
            int rc = rowcount;
            if (rc == 0)
                rc = DataTable.Rows.Count;
            object[,] obj = new object[rc, DataTable.Columns.Count];
            int or = r;
            // otc and otm hold the index and value of the first DateTime column in the newest row.
            // With a nonzero rowcount, copying stops at the first older row whose value differs.
            // Example: rows with times T1, T1, T2, T2, T2 and rowcount 4 give three T2 rows, and
            // the fourth result row stays null.
            int otc = -1;
            DateTime otm = DateTime.Now;
            for (int y = 0; y < obj.GetLength(0); y++)
            {
                if (rowcount != 0 && otc >= 0 && otm != (DateTime)DataTable.Rows[or][otc])
                    break;
                for (int x = 0; x < obj.GetLength(1); x++)
                    obj[y, x] = DataTable.Rows[or][x];
                if (rowcount != 0 && or == r)
                    for (int x = 0; x < obj.GetLength(1); x++)
                        if (obj[y, x] is DateTime)
                        {
                            otc = x;
                            otm = (DateTime)obj[y, x];
                            break;
                        }
                or--;
                // When rowcount is larger than the number of rows, the loop ends here and leaves
                // the remaining result rows null.
                if (or < 0)
                    break;
            }
            return obj;
        }
        /// <summary>
        /// Builds the INSERT for the first objlength columns and leaves out ID and SectionID.
        /// Example: columns ID, Name, Value with objlength 3 give "INSERT INTO T ([Name], [Value])
        /// VALUES (?,?)".
        /// </summary>
        private string WriteObjCommandText(int objlength)
        {
            string sc = "";
            string sp = "";
            string sv = "";
            bool first = true;
            for (int ic = 0; ic < objlength; ic++)
            {
                sc = DataTable.Columns[ic].ColumnName;
                if (sc == "ID")
                    continue;
                else if (sc == "SectionID")
                    continue;
                if (!first)
                {
                    sv += ", ";
                    sp += ",";
                }
                first = false;
                sv += "[" + sc + "]";
                sp += "?";
            }
            return "INSERT INTO " + DataTable.TableName + " (" + sv + ") VALUES (" + sp + ")";
        }
        /// <summary>
        /// Changes obj in place: the User column is replaced with a value taken from the operator
        /// name, and dates are cut to whole seconds. The caller's array therefore holds the values
        /// that were written.
        /// </summary>
        private bool WriteObjFill(System.Data.DataRow datarow, object[] obj)
        {
            int objlength = obj.Length;
            string sc = "";
            string ss = "";
            for (int ic = 0; ic < objlength; ic++)
            {
                sc = DataTable.Columns[ic].ColumnName;
                bool isstring = DataTable.Columns[ic].DataType.Name == "String";
                int maxlen = DataTable.Columns[ic].MaxLength;
                if (sc == "User")
                {
                    ss = MainApplication.OperatorName;
                    if (ss.Contains("Evredor"))
                        ss = "Evredor";
                    obj[ic] = ss;
                }
                if (isstring)
                {
                    ss = Convert.ToString(obj[ic]);
                    // MaxLength is not positive when the column has no length limit, so those
                    // strings are kept whole.
                    if (maxlen > 0 && maxlen < ss.Length)
                        ss = ss.Substring(0, maxlen);
                }
                if (sc == "ID")
                    continue;
                else if (sc == "SectionID")
                    continue;
                else
                    if (isstring)
                    datarow[ic] = ss;
                else
                    datarow[ic] = obj[ic];
            }
            // The row is added to the in-memory table first, so that Update finds an added row and
            // runs InsertCommand for it.
            DataTable.Rows.Add(datarow);
            try
            {
                // OLE DB binds "?" placeholders by position and not by name. Parameters are
                // therefore added in column order, with the same ID and SectionID skip as
                // WriteObjCommandText, so each value lands on its own placeholder.
                OleCommand.Parameters.Clear();
                for (int ic = 0; ic < objlength; ic++)
                {
                    sc = DataTable.Columns[ic].ColumnName;
                    if (obj[ic] is DateTime || obj[ic] is DateAndTime)
                    {
                        DateTime odt = obj[ic] is DateAndTime ? ((DateAndTime)obj[ic]).Default : (DateTime)obj[ic];
                        // Drops the sub-second ticks. Example: 12:00:05.7 becomes 12:00:05.
                        obj[ic] = odt.AddTicks(-(odt.Ticks % TimeSpan.TicksPerSecond));
                    }
                    if (sc != "ID" && sc != "SectionID")
                        OleCommand.Parameters.AddWithValue("@" + DataTable.Columns[ic].ColumnName, obj[ic]);
                }
                OleAdapter.InsertCommand = OleCommand;
                OleAdapter.Update(DataSet, DataTable.TableName);
                // Marks the inserted row as unchanged, so a later Update does not send it again.
                DataTable.AcceptChanges();
                DataSet.AcceptChanges();
            }
            catch
            {
                return false;
            }
            return true;
        }//WriteObjFill
        public override bool WriteObjects(string tablename, object[] obj)
        {
            if (!OpenTable(tablename))
                return false;
            OleCommand.CommandText = WriteObjCommandText(obj.Length);

            bool success;
            System.Data.DataRow datarow = DataTable.NewRow();
            success = WriteObjFill( datarow, obj);
            return success;
        }// WriteObjects
        public override bool WriteObjectsArray(string tablename, object[,] obj)
        {
            bool success = true;
            if (!OpenTable(tablename))
                return false;
            // One command text serves every row, because all rows have the same column count. nobj
            // is reused for each row, and WriteObjFill may overwrite its values.
            OleCommand.CommandText = WriteObjCommandText(obj.GetLength(1));

            object[] nobj = new object[obj.GetLength(1)];
            for (int x = 0; x < obj.GetLength(0); x++)
            {
                System.Data.DataRow datarow = DataTable.NewRow();
                for (int y = 0; y < obj.GetLength(1); y++)
                    nobj[y] = obj[x, y];
                if (!WriteObjFill(datarow, nobj))
                    success = false;
            }
            return success;
        }// WriteObjectsArray

        /// <summary>
        /// The Version table is sorted by Minor, so the last row, the one with the highest Minor,
        /// is taken. major and minor are changed only when all five values convert, and the date,
        /// type and comments are read but not returned.
        /// </summary>
        public bool ReadVersion(ref int major, ref int minor)
        {
            object[] obj = new object[VersionColumns];
            if (!ReadObjects("Version", ref obj))
                return false;
            int iMajor = 0;
            int iMinor = 0;
            DateTime iDate = DateTime.Now;
            int iType = 0;
            string iComments = "";
            try
            {
                iMajor = Convert.ToInt32(obj[VersionMajor]);
                iMinor = Convert.ToInt32(obj[VersionMinor]);
                iDate = Convert.ToDateTime(obj[VersionDate]);
                iType = Convert.ToInt32(obj[VersionType]);
                iComments = Convert.ToString(obj[VersionComments]);
            }
            catch
            {
                SyvoVio.Logger.I.WriteError("Error reading Version table");
                return false;
            }
            major = iMajor;
            minor = iMinor;
            return true;
        }
    }
}
