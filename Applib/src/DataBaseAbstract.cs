namespace Applets
{
    /// <summary>
    /// What every database of the programs offers: open and close, read the newest row or a block
    /// of rows of a table, and append rows.
    /// </summary>
    public abstract class DataBaseAbstract
    {
        public abstract bool Open(bool VersionCheck = false);
        public abstract void Close();
        public abstract bool OpenTable(string tablename, string criteria, bool reload = false);
        public abstract bool OpenTable(string tablename);
        public abstract bool ReadObjects(string tablename, ref object[] obj);
        public abstract object[,] ReadObjectsArray(string tablename, int rowcount);
        public abstract bool WriteObjects(string tablename, object[] obj);
        public abstract bool WriteObjectsArray(string tablename, object[,] obj);
    }
}
