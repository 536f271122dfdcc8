/*
 * Checks the applet database against the files it writes. Settings and form positions saved
 * through App.DataBase must come back after the database is closed and reopened. A parameter that
 * is unreadable or missing leaves the caller's value alone. A section log is created on first use
 * and returns its rows newest first. A missing table refuses to open. The tests share the program
 * fixture's static App.DataBase, so Restart hands back a new, reopened object that callers put in
 * its place.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Applets;
using Xunit;

namespace AppletsTests
{
    /// <summary>
    /// Joins the "App" collection, so the fixture starts the program once and these tests never run
    /// at the same time as the other tests that use its static state.
    /// </summary>
    [Collection("App")]
    public class DataBaseTests
    {
        /// <summary>
        /// The fixture parameter is not used; asking for it makes xUnit build the shared fixture
        /// before the test runs.
        /// </summary>
        public DataBaseTests(AppFixture app)
        {
        }

        /// <summary>
        /// Closes the shared database and opens a new DataBaseApp on the same file, so reads after
        /// it see only what reached the file. The old object is closed, so callers that go on using
        /// App.DataBase must assign the result back to it.
        /// </summary>
        static DataBaseApp Restart()
        {
            App.DataBase.Close();
            var db = new DataBaseApp();
            db.MDBName = App.DataBase.MDBName;
            Assert.True(db.Open());
            return db;
        }

        [Fact]
        public void SettingsAndFormPlacesAreThereAfterARestart()
        {
            Assert.True(File.Exists(App.DataBase.MDBName));
            var dmi = new DmiDevice("TestDmi");
            dmi.Calibration = 12345;
            dmi.DirectionFlip = true;
            dmi.CalibrationLength.Default = 0.2;
            dmi.TireDiameter.Default = 700;
            dmi.Model.Default = "M1";
            dmi.DateAndTime = new DateAndTime(new DateTime(2020, 5, 6, 7, 8, 9));
            // Only what SaveDefault writes is expected back after the restart, so it must run
            // before Restart.
            dmi.SaveDefault();
            MainApplication.OperatorName = "Kari";
            var form = new Form { Name = "TestDisplay", StartPosition = FormStartPosition.Manual, Left = 123, Top = 45, Width = 300, Height = 200 };
            App.DataBase.SaveForm(form);

            App.DataBase = Restart();
            var again = new DmiDevice("TestDmi");
            again.LoadDefault();
            Assert.Equal(12345, again.Calibration);
            Assert.True(again.DirectionFlip);
            Assert.Equal(0.2, again.CalibrationLength.Default);
            Assert.Equal(700, again.TireDiameter.Default);
            Assert.Equal("M1", again.Model.Default);
            Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 9), again.DateAndTime.Default);
            // The form gets only its name, so every position and size checked below must come from
            // the row LoadForm finds for the current operator.
            var shown = new Form { Name = "TestDisplay" };
            App.DataBase.LoadForm(shown, true);
            Assert.Equal(123, shown.Left);
            Assert.Equal(45, shown.Top);
            Assert.Equal(300, shown.Width);
            // Another operator has no place stored for the form yet.
            MainApplication.OperatorName = "Ola";
            var other = new Form { Name = "TestDisplay", Left = 7, Top = 8 };
            App.DataBase.LoadForm(other);
            // No row exists for this operator, so LoadForm leaves the 7 the form was built with.
            Assert.Equal(7, other.Left);
        }

        [Fact]
        public void ParametersKeepTheirValueWhenMissingOrUnreadable()
        {
            // Text is stored under a numeric key, so LoadPara cannot parse it and must keep 5, the
            // value the ref variable already held.
            App.DataBase.SavePara("Test", "Number", "not a number");
            int number = 5;
            App.DataBase.LoadPara("Test", "Number", ref number);
            Assert.Equal(5, number);
            // LoadInt returns its third argument when the key was never saved.
            Assert.Equal(7, App.DataBase.LoadInt("Test", "Missing", 7));
            // The enum goes back through the ref overload in LoadEnum, which starts from None, so
            // a failed read would show as None rather than TcpPort.
            App.DataBase.SavePara("Test", "Source", DeviceSource.TcpPort);
            Assert.Equal(DeviceSource.TcpPort, LoadEnum());
            // Saving twice keeps one value, the last one.
            App.DataBase.SavePara("Test", "Twice", 1);
            App.DataBase.SavePara("Test", "Twice", 2);
            // The value is read through a newly opened database, so the result comes from the file
            // and not from memory.
            Assert.Equal(2, Restart().LoadInt("Test", "Twice", 0));
        }

        static DeviceSource LoadEnum()
        {
            DeviceSource source = DeviceSource.None;
            App.DataBase.LoadPara("Test", "Source", ref source);
            return source;
        }

        [Fact]
        public void SectionLogIsMadeFromTheTemplateAndKeepsItsRows()
        {
            string file = SyvoVio.Util.LocalPath(@"C:\Evredor\Elements\SectionLogs\SectionLog.mdb");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            MainApplication.OperatorName = "Evredor Kari";
            var log = new DataBaseSections();
            Assert.True(log.OpenMdb(@"C:\Evredor\Elements\SectionLogs\SectionLog.mdb"));
            // A new log holds no section yet, so ReadSection returns false.
            Assert.False(log.ReadSection());
            // One row array is reused and only three columns are filled. The second write changes
            // only FacilityName, so both rows share the same station and setup.
            var row = new object[DataBaseSections.NumberOfSectionColumns];
            row[(int)SectionColumns.FacilityName] = "E18";
            row[(int)SectionColumns.StartStation] = "1+234.5";
            row[(int)SectionColumns.TestSetup] = "Standard";
            Assert.True(log.WriteSection(row));
            row[(int)SectionColumns.FacilityName] = "E6";
            Assert.True(log.WriteSection(row));
            log.Close();

            var again = new DataBaseSections();
            Assert.True(again.OpenMdb(@"C:\Evredor\Elements\SectionLogs\SectionLog.mdb"));
            Assert.True(again.ReadSection());
            var rows = again.ReadObjectsArray("Sections", 0);
            Assert.Equal(2, rows.GetLength(0));
            // Newest first, each value in its own column.
            Assert.Equal("E6", rows[0, (int)SectionColumns.FacilityName]);
            Assert.Equal("E18", rows[1, (int)SectionColumns.FacilityName]);
            Assert.Equal("1+234.5", rows[0, (int)SectionColumns.StartStation]);
            Assert.Equal("Standard", rows[0, (int)SectionColumns.TestSetup]);
            // The User column holds only the first word of the operator name set above, not the
            // whole name.
            Assert.Equal("Evredor", rows[0, (int)SectionColumns.User]);
            Assert.IsType<DateTime>(rows[0, (int)SectionColumns.Datum]);
            var combo = new ComboBox { Name = "FacilityName" };
            // InitializeCombo fills the box whose Name matches a column with that column's stored
            // values. Their order here is not the newest-first order of the rows above.
            again.InitializeCombo(combo);
            Assert.Equal(new object[] { "E18", "E6" }, new[] { combo.Items[0], combo.Items[1] });
            again.Close();
        }

        [Fact]
        public void ADataFileInAFolderNotYetMadeIsCopiedFromItsTemplate()
        {
            // DDBName is the template and MDBName points into a folder that does not exist yet.
            // Open must still return true and leave the new file in place.
            var db = new DataBaseBase();
            db.DDBName = SyvoVio.Util.LocalPath(@"C:\Evredor\Elements\DDB\SectionLog.DDB");
            db.MDBName = SyvoVio.Util.LocalPath(@"C:\Evredor\Elements\NewFolder\SectionLog.mdb");
            Assert.True(db.Open());
            Assert.True(File.Exists(db.MDBName));
            db.Close();
        }

        [Fact]
        public void MissingTableDoesNotOpen()
        {
            string file = SyvoVio.Util.LocalPath(@"C:\Evredor\Elements\SectionLogs\Other.mdb");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var log = new DataBaseSections();
            // Opening the file succeeds. Only the calls that name the unknown table fail, and they
            // return false instead of throwing.
            Assert.True(log.OpenMdb(file));
            Assert.False(log.OpenTable("NoSuchTable"));
            object[] obj = new object[3];
            Assert.False(log.ReadObjects("NoSuchTable", ref obj));
            log.Close();
        }
    }
}
