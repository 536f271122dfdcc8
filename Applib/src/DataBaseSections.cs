/*
 * Opens a section log database, creating it from a template file when it is missing, and reads and
 * writes rows of its Sections table through the DataBaseBase helpers. OpenMdb sets the database
 * and template paths and then calls the base Open, so it has to succeed before the read, write or
 * combo methods are used. Row arrays are sized by the number of SectionColumns members and indexed
 * by casting enum values. InitializeCombo fills a combo box from the DataTable held by the base
 * class.
 */
namespace Applets
{
    public class DataBaseSections : DataBaseBase
    {
        /// <summary>
        /// Counts the members of SectionColumns. The row arrays below get this length, so adding a
        /// member to the enum changes the size of every row that is read or written.
        /// </summary>
        public static readonly int NumberOfSectionColumns = System.Enum.GetValues(typeof(SectionColumns)).Length;

        public bool OpenMdb()
        {
            return this.OpenMdb(Applets.Messages.MessageData.NetworkDataBaseName);
        }

        public bool OpenMdb(string databasename)
        {
            this.DDBName = SyvoVio.Util.LocalPath(@"C:\Evredor\Elements\DDB\SectionLog.DDB");

            this.MDBName = SyvoVio.Util.LocalPath(databasename);

            // The template is copied only when the target database does not exist yet, so an
            // existing database is opened as it is.
            if (!System.IO.File.Exists(this.MDBName))
            {
                // new database, use template
                if (!System.IO.File.Exists(this.DDBName))
                {
                    SyvoVio.Logger.I.WriteError("Open({0}): Template {1} not Found!", this.MDBName, this.DDBName);
                    return false;
                }

                // A failed copy is only logged here. The existence check after the catch decides
                // whether opening goes on.
                try
                {
                    System.IO.File.Copy(this.DDBName, this.MDBName);
                }
                catch (System.Exception ex)
                {
                    SyvoVio.Logger.I.WriteError("Open({0}): {1}", this.MDBName, ex.Message);
                }

                if (!System.IO.File.Exists(MDBName))
                {
                    SyvoVio.Logger.I.WriteError("Open({0}): Unable to create Database", this.MDBName);
                    return false;
                }
            }

            return this.Open(false);
        }

        public bool ReadSection()
        {
            object[] obj = new object[NumberOfSectionColumns];

            // ReadObjects fills the array through ref. When it returns false, this method returns
            // false without logging anything.
            if (!this.ReadObjects("Sections", ref obj))
            {
                return false;
            }

            System.DateTime dt = System.DateTime.Now;
            string s = "";

            // Convert.ToDateTime throws InvalidCastException on a DBNull or non-date Datum, so a
            // row with an empty date gives a logged error and false.
            try
            {
                dt = System.Convert.ToDateTime(obj[(int)SectionColumns.Datum]);
                s = System.Convert.ToString(obj[(int)SectionColumns.StartStation]);
            }
            catch
            {
                SyvoVio.Logger.I.WriteError("Error reading Sections table");
                return false;
            }

            return true;
        }

        public bool ReadSections()
        {
            // A null result is the only failure this method detects, and it is reported as a read
            // error.
            object[,] obj = this.ReadObjectsArray("Sections", 0);

            if (obj == null)
            {
                SyvoVio.Logger.I.WriteError("Error reading Sections table");
                return false;
            }
            return true;
        }

        public bool WriteSection()
        {
            object[] obj = new object[NumberOfSectionColumns];
            for (int i = 0; i < obj.GetLength(0); i++)
            {
                // Every column is pre-filled with placeholder text, and only Datum gets a
                // real value.
                obj[i] = "TextObject";
            }
            // Datum overwrites its placeholder with the current local time.
            obj[(int)SectionColumns.Datum] = System.DateTime.Now;

            if (!this.WriteObjects("Sections", obj))
            {
                SyvoVio.Logger.I.WriteError("Error writing Sections table");
                return false;
            }

            return true;
        }

        public bool WriteSection(object[] obj)
        {
            // The caller's array is changed in place. It must be at least as long as
            // Datum's index plus one.
            obj[(int)SectionColumns.Datum] = System.DateTime.Now;

            if (!this.WriteObjects("Sections", obj))
            {
                SyvoVio.Logger.I.WriteError("Error writing Sections table");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The control name, once its type text is stripped, has to parse as a SectionColumns
        /// member. Enum.TryParse is case-sensitive here, and on no match the combo is left
        /// unchanged.
        /// </summary>
        public void InitializeCombo(System.Windows.Forms.ComboBox ctrl)
        {
            // strip control name of type
            string s = Util.StripTypeTextFromControlName(ctrl.Name);

            SectionColumns sc;
            if (!System.Enum.TryParse<SectionColumns>(s, out sc))
            {
                return;
            }
            int i = (int)sc;

            string s2;
            // Adds each distinct non-empty value of that column in row order, skipping values
            // already in the list. DBNull converts to "" and is skipped. For example, rows "A",
            // "", "A", "B" add A and then B.
            for (int j = 0; j < this.DataTable.Rows.Count; j++)
            {
                s2 = System.Convert.ToString(this.DataTable.Rows[j][i]);
                if (s2 != "")
                {
                    if (!ctrl.Items.Contains(s2))
                    {
                        ctrl.Items.Add(s2);
                    }
                }
            }
        }
    }
}
