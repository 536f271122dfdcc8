using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DraleTra;
using DrsClientLib;
using RptMain;
using RptMain.Controls;
using WeldaRel;
using WeldaRel.Formats;
using Xunit;
using static RptTests.RptFixture;

namespace RptTests
{
    [Collection("Rpt")]
    public class RecordTests
    {
        /// <summary>
        /// The first comma field of each line is its record code.
        /// </summary>
        static string[] Codes(string rptFile) => File.ReadAllLines(rptFile).Select(l => l.Split(',')[0]).ToArray();

        /// <summary>
        /// Simulation is set before ConnectAll so the connection uses it.
        /// </summary>
        static Rpt Connected(bool simulation = true)
        {
            WriteConfig();
            var rpt = new Rpt(new Ui(), false, "");
            rpt.RecordConfig.SimulationMode = simulation;
            rpt.ConnectAll();
            return rpt;
        }

        static string Prepare(Rpt rpt, string name)
        {
            string file = Path.Combine(DataFolder, name + ".rpt");
            // The comment ends up in comment.txt inside the recording folder.
            rpt.PrepareRecording(new PrepareInfo(file) { SenderId = 1, Comment = "wet road" });
            rpt.ArmRecording(new ArmInfo { SenderId = 1 });
            return file;
        }

        [Fact]
        public void NewFilePreparesTheRecordingAndArmRecordStopWriteTheRptFile()
        {
            // Written before connecting. It is expected to be copied unchanged into the recording
            // folder.
            File.WriteAllText(Path.Combine(RwdFolder, "calibration.csv"), "Kistler1,1.5");
            var rpt = Connected();
            try
            {
                string file = Prepare(rpt, "run1");
                string sub = Path.Combine(DataFolder, "run1");
                Assert.Equal("wet road", File.ReadAllText(Path.Combine(sub, "comment.txt")));
                Assert.Equal("9100-001", SyvoVio.Util.FromXmlFile<TalmeTo.RptRecordConfig>(Path.Combine(sub, "record.xml")).SerialNumber);
                Assert.Equal("Kistler1,1.5", File.ReadAllText(Path.Combine(sub, "calibration.csv")));

                rpt.StartRecording(new StartInfo { SenderId = 1 });
                Assert.True(rpt.Recording);
                // Slow ticks are driven directly, so the file's body does not depend on timer
                // timing.
                for (int i = 0; i < 12; i++)
                    Call(rpt, "SlowTimerTick");
                rpt.StopRecording(new StopInfo { SenderId = 1 });

                var codes = Codes(file);
                // Header codes come in this fixed order, and 5429 is the last line once stopped.
                Assert.Equal(new[] { "5001", "5002", "5003", "5010", "5011", "5023", "5029", "5031", "5032", "5282" }, codes.Take(10));
                Assert.Contains("5281", codes);
                Assert.Equal("5429", codes.Last());
                Assert.Equal("5002,RPT,,9100-001,", File.ReadLines(file).ElementAt(1));
            }
            finally
            {
                Stop(rpt);
            }
        }

        [Fact]
        public void ASerialNotOfRptRefusesToPrepare()
        {
            var rpt = Connected();
            try
            {
                // A serial of another equipment type. The closed dialog leaves neither a file nor
                // a PrepareInfo.
                rpt.RecordConfig.SerialNumber = "5041-999";
                // Registered before the call, because it shows a modal dialog.
                OnDialog<Form>(dialog => dialog.Close());
                string file = Path.Combine(DataFolder, "refused.rpt");
                rpt.PrepareRecording(new PrepareInfo(file) { SenderId = 1 });
                Assert.False(File.Exists(file));
                Assert.Null(rpt.PrepareInfo);
            }
            finally
            {
                Stop(rpt);
            }
        }

        [Fact]
        public void RecordingStartsAndStopsItselfAtTheSetDistances()
        {
            var rpt = Connected(simulation: false);
            try
            {
                rpt.DmiSetup = new DmiSetup { Start = 100, Stop = 200, StartDmiMode = DmiMode.Auto, StopDmiMode = DmiMode.Auto };
                string file = Prepare(rpt, "auto");
                // Each distance takes effect on the next slow tick: 50 is before Start, 150
                // between Start and Stop, 250 past Stop.
                rpt.SetDmi(50);
                Call(rpt, "SlowTimerTick");
                Assert.False(rpt.Recording);
                rpt.SetDmi(150);
                Call(rpt, "SlowTimerTick");
                Assert.True(rpt.Recording);
                rpt.SetDmi(250);
                Call(rpt, "SlowTimerTick");
                Assert.False(rpt.Recording);
                Assert.Equal("5282,0+100.000,100", File.ReadLines(file).ElementAt(9));
                Assert.Equal("5429,0+100.000,0+200.000", File.ReadLines(file).Last());
            }
            finally
            {
                Stop(rpt);
            }
        }

        [Fact]
        public void AnAutoStartOnAFileNotArmedIsLoggedAndTheRecordingStartsOnceArmed()
        {
            var rpt = Connected(simulation: false);
            try
            {
                rpt.DmiSetup = new DmiSetup { Start = 100, StartDmiMode = DmiMode.Auto };
                rpt.PrepareRecording(new PrepareInfo(Path.Combine(DataFolder, "unarmed.rpt")) { SenderId = 1 });
                // Start is passed before arming, so nothing records. SetDmi is repeated after
                // arming so the tick sees the Start distance again.
                rpt.SetDmi(150);
                Call(rpt, "SlowTimerTick");
                Assert.False(rpt.Recording);
                rpt.ArmRecording(new ArmInfo { SenderId = 1 });
                rpt.SetDmi(150);
                Call(rpt, "SlowTimerTick");
                Assert.True(rpt.Recording);
            }
            finally
            {
                Stop(rpt);
            }
        }

        [Fact]
        public void DigitKeysAndRemarksBecomeEventsAndAreBroadcast()
        {
            var rpt = Connected();
            try
            {
                // This applet subscribes to EVENT to receive the broadcasts.
                using (var applet = new Applet("GPS", "EVENT"))
                {
                    // Before a recording, a digit key is not taken. During one, D7 is taken and A
                    // is not.
                    Assert.False((bool)Call(rpt, "OnKey", new KeyEventArgs(Keys.D7)));
                    string file = Prepare(rpt, "events");
                    rpt.StartRecording(new StartInfo { SenderId = 1 });
                    Assert.True((bool)Call(rpt, "OnKey", new KeyEventArgs(Keys.D7)));
                    Assert.False((bool)Call(rpt, "OnKey", new KeyEventArgs(Keys.A)));
                    // The remark at 1234.5 m is written as 1+234.500 in its 5417 line.
                    Assert.True((bool)Call(rpt, "OnRemark", "Bridge 12", 1234.5, true));
                    Assert.Equal("EVENT KEYCODE 7", applet.ReadUntil(l => l.StartsWith("EVENT")));
                    Assert.Equal("EVENT REMARK Bridge 12", applet.ReadUntil(l => l.StartsWith("EVENT")));
                    rpt.StopRecording(new StopInfo { SenderId = 1 });

                    var lines = File.ReadAllLines(file);
                    // A 5416 line ends with the key's digit.
                    Assert.Single(lines, l => l.StartsWith("5416,") && l.EndsWith(",7"));
                    Assert.Single(lines, l => l.StartsWith("5417,1+234.500,") && l.Contains("Bridge 12"));
                }
            }
            finally
            {
                Stop(rpt);
            }
        }

        [Fact]
        public void F9RemarkAndF10SnapTheAlternateDistanceToTheNextPostInTheDisplayUnit()
        {
            WriteConfig();
            var form = Form();
            var rpt = Get<Rpt>(form, "rpt");
            try
            {
                rpt.RecordConfig.SimulationMode = false;
                // With miles as the display unit, posts snap to whole miles.
                rpt.RecordConfig.DisplayUnitConverter.StationUnit = StationUnit.Miles;
                rpt.ConnectAll();
                string file = Prepare(rpt, "posts");
                rpt.StartRecording(new StartInfo { SenderId = 1 });
                rpt.SetDmi(1000);

                // F9 asks for a remark. MP 12.3 sets the alternate distance at the current 1000 m.
                OnDialog<Form>(dialog =>
                {
                    dialog.Controls.OfType<TextBox>().Single().Text = "MP 12.3";
                    dialog.DialogResult = DialogResult.OK;
                });
                form.InterceptKeys_KeyEvent(null, new KeyEventArgs(Keys.F9));
                // 0.25 mile further: 12.55 miles, next post 13
                rpt.SetDmi(1000 + Applets.ConvertUnit.MilesToKm(0.25) * 1000);
                form.InterceptKeys_KeyEvent(null, new KeyEventArgs(Keys.F10));
                rpt.StopRecording(new StopInfo { SenderId = 1 });

                var remarks = File.ReadAllLines(file).Where(l => l.StartsWith("5417,")).ToArray();
                Assert.Equal(2, remarks.Length);
                Assert.EndsWith(",MP 12.3", remarks[0]);
                Assert.EndsWith(",MP 13", remarks[1]);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void GpsLinesAreWrittenOnceTheGpsAppletAcknowledgedAndFacilityLinesFillTheHeader()
        {
            var rpt = Connected();
            try
            {
                using (var gps = new Applet("GPS", "CTRL"))
                {
                    gps.Send("FACILITY NAME Road 7");
                    gps.Send("SECTION NAME Bridge");
                    // The header is written at prepare, so the facility lines must be processed
                    // first.
                    WaitFor(() => rpt.RecordConfig.FacilityInfo.Section == "Bridge");
                    string file = Prepare(rpt, "gps");
                    rpt.StartRecording(new StartInfo { SenderId = 1 });
                    // This fix comes before the ACK, so it must not appear in the file.
                    gps.Send("GPS 120000 55.700000 12.480000 46.39 2 11 0.010 0.8 6 120");
                    Thread.Sleep(300);
                    gps.Send("ACK GPS CTRL START");
                    Thread.Sleep(300);
                    gps.Send("GPS 120001 55.700100 12.480100 46.39 2 11 0.020 0.8 6 120");
                    Thread.Sleep(300);
                    rpt.StopRecording(new StopInfo { SenderId = 1 });

                    var lines = File.ReadAllLines(file);
                    Assert.StartsWith("5031,Road 7,", lines[7]);
                    Assert.StartsWith("5032,Bridge,", lines[8]);
                    // Only the fix sent after the ACK is written.
                    Assert.Equal("5280,0+020.000,0+020.000,0,120001,55.7001,12.4801,46.39,2,11,120,6,0.8", Assert.Single(lines, l => l.StartsWith("5280,")));
                }
            }
            finally
            {
                Stop(rpt);
            }
        }

        /// <summary>
        /// Writes a minimal .rpt with one 5280 line per latitude.
        /// </summary>
        static void WriteRpt(string file, params double[] latitudes)
        {
            var stream = new RptStream(new UnitConverter());
            var config = new TalmeTo.RptRecordConfig { SerialNumber = "9100-001", RptOptions = new TalmeTo.RptOptions() };
            stream.OpenFile(new PrepareInfo(file), new FacilityInfo { Facility = "Road 7" }, new Version(1, 0), config);
            foreach (double lat in latitudes)
                stream.Write(new Gps5280 { GpxPoint = new GpxPoint { Latitude = lat, Longitude = 12.48, Elevation = 46 }, BeaconId = "", AgeOfDifferentialCorrections = "" });
            var location = new Location { Station = 0 };
            stream.Stop(new StopInfo { StartLocation = location, StopLocation = location });
        }

        [Fact]
        public void HistoryListsRptFilesNewestFirstAndChoosingOneLoadsItIntoTheView()
        {
            WriteConfig();
            string folder = Path.Combine(DataFolder, "history");
            Directory.CreateDirectory(folder);
            string older = Path.Combine(folder, "older.rpt"), newer = Path.Combine(folder, "newer.rpt");
            WriteRpt(older, 55.7, 55.71);
            // More than a second apart, so the file times differ and newest-first order is
            // unambiguous.
            Thread.Sleep(1100);
            WriteRpt(newer, 55.7);
            var form = Form();
            try
            {
                form.Show();
                // Set before the history tab is selected, so the list reads this folder.
                Get<Rpt>(form, "rpt").RecordConfig.RptOptions.DefaultFilePath = folder;
                var tabs = Get<TabControl>(form, "tabControl1");
                tabs.SelectedTab = Get<TabPage>(form, "historyTabPage");
                var list = Get<ListBox>(form, "listBox1");
                Assert.Equal(new[] { newer, older }, list.Items.Cast<string>());

                // Choosing a file switches to the view tab and loads it there.
                list.SelectedIndex = 1;
                Assert.Same(Get<TabPage>(form, "viewTabPage"), tabs.SelectedTab);
                var header = Get<TextBox>(Get<ViewRptSession>(form, "viewRptSession1"), "headerTextBox");
                Assert.Equal(older, header.Lines[0]);
                Assert.Contains("GPS points: 2", header.Lines);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void AnRptArgumentOpensItViewOnlyAndConvertWritesItsTrack()
        {
            string file = Path.Combine(DataFolder, "view.rpt");
            WriteRpt(file, 55.7, 55.71, 55.72);
            string gpx = Path.ChangeExtension(file, ".gpx");
            // Deleted first, so any .gpx found later was written by convert.
            File.Delete(gpx);
            using (var form = new RptForm(new[] { file }))
            {
                // A .rpt argument opens the viewer without an Rpt instance. Convert writes one
                // trkpt per GPS line, here three.
                Assert.Null(Get<Rpt>(form, "rpt"));
                Assert.Equal("view.rpt", form.Text);
                Assert.False(File.Exists(gpx));
            }
            using (var form = new RptForm(new[] { file, "convert" }))
                Assert.Equal(3, File.ReadAllLines(gpx).Count(l => l.StartsWith("<trkpt")));
        }
    }
}
