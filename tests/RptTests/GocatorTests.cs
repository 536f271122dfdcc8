using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BitMiracle.LibTiff.Classic;
using DrsClientLib;
using Gocator;
using RptMain;
using RptMain.Controls;
using TalmeTo;
using Xunit;
using static RptTests.RptFixture;

namespace RptTests
{
    /// <summary> The sensor SDK and TC-08 driver stand-ins beside the tests before the first Rpt loads them </summary>
    public class GoSdkFiles
    {
        /// <summary>
        /// xUnit builds this once for the whole Rpt collection, as RptCollection declares it a
        /// collection fixture.
        /// </summary>
        public GoSdkFiles()
        {
            // a copy in place would change a loaded one under another test process
            foreach (string lib in new[] { "libGoSdk.so", "libkApi.so", "libusbtc08.so" })
                DeviceFixture.Native(lib);
        }
    }

    /// <summary>
    /// Classes in one xUnit collection never run in parallel. That matters because they share the
    /// config file and static state.
    /// </summary>
    [CollectionDefinition("Rpt")]
    public class RptCollection : ICollectionFixture<GoSdkFiles> { }

    [Collection("Rpt")]
    public class GocatorTests : IDisposable
    {
        /// <summary>
        /// xUnit disposes after every test, so no test finds a Default setup left behind by
        /// another.
        /// </summary>
        public void Dispose() => File.Delete(Path.Combine(SyvoVio.Util.LocalPath(RptTestSetup.Folder), "Default.xml"));

        /// <summary> record.xml with the Gocators on, the encoder calibrated (2000 ticks/m) and a test setup </summary>
        static void WriteGocatorConfig()
        {
            WriteConfig("Gocator");
            // Gocator data needs simulation off and a calibrated encoder: 0.0005 m per tick is
            // 2000 ticks per metre. With 50 rows per file, a few seconds of recording fill several
            // files.
            File.WriteAllText(Rpt.ConfigFilename, File.ReadAllText(Rpt.ConfigFilename)
                .Replace("<SimulationMode>true</SimulationMode>", "<SimulationMode>false</SimulationMode>")
                .Replace("<MeterPerEncoderTicks>0</MeterPerEncoderTicks>", "<MeterPerEncoderTicks>0.0005</MeterPerEncoderTicks>")
                .Replace("<RowsPerGocatorFile>10000</RowsPerGocatorFile>", "<RowsPerGocatorFile>50</RowsPerGocatorFile>"));
            // The first test reads these values back from sensor 3.
            new RptTestSetup
            {
                GocatorSetupInfo = new GocatorSetupInfo
                {
                    DynamicExposureMin = 50, DynamicExposureMax = 400, ActiveAreaHeight = 100, ActiveAreaWidth = 120,
                    ActiveAreaX = -60, ActiveAreaZ = -50, TrackingAreaHeight = 40, TrackingSearchThreshold = 25, XSubSampling = 2
                }
            }.WriteSetup("Default");
        }

        /// <summary>
        /// Returns null when TimerTick raises no view event. The handler is removed again so later
        /// ticks do not overwrite the result.
        /// </summary>
        static GocatorSystem.ViewStateEventArgs Tick(Rpt rpt)
        {
            GocatorSystem.ViewStateEventArgs state = null;
            GocatorSystem.OnViewDataEventHandler handler = (s, e) => state = e;
            rpt.GocatorSystem.OnViewDataEvent += handler;
            Thread.Sleep(450);
            Call(rpt.GocatorSystem, "TimerTick");
            rpt.GocatorSystem.OnViewDataEvent -= handler;
            return state;
        }

        static string Cell(ListViewItem item, string name) => item.SubItems[name].Text;

        [Fact]
        public void ConnectFindsTheFourSensorsAppliesTheTestSetupAndTheListShowsStateCountsRatesAndDistance()
        {
            WriteGocatorConfig();
            var form = Form();
            var rpt = Get<Rpt>(form, "rpt");
            try
            {
                Get<ControlPanel>(form, "controlPanel1").PerformConnectClick();
                Assert.True(rpt.TestSetupAllowRecording, rpt.TestSetupAllowRecordingErrorText);
                Assert.True(RptTestSetup.ReadTestSetupFile("Default").GocatorSetupInfo.Valid);
                // The literal is a uint so the reflective call matches Get's parameter type.
                var setup = (GocatorSetupInfo)Call(rpt.GocatorSystem, "Get", 3u);
                Assert.Equal(new[] { 120.0, -60, -50, 2 }, new[] { setup.ActiveAreaWidth, setup.ActiveAreaX, setup.ActiveAreaZ, setup.XSubSampling });

                Thread.Sleep(1200);
                Tick(rpt);
                Tick(rpt);
                var rows = Get<ListView>(Get<GocatorControl>(form, "gocatorControl"), "listView1").Items.Cast<ListViewItem>().ToArray();
                // Rows follow connection order, not serial order: 11498 sits third at .101.
                Assert.Equal(new[] { "12270", "12271", "11498", "12272" }, rows.Select(p => p.Text));
                Assert.Equal(new[] { "127.0.0.102", "127.0.0.103", "127.0.0.101", "127.0.0.104" }, rows.Select(p => Cell(p, "IpAddr")));
                foreach (var row in rows)
                {
                    Assert.Equal("RUNNING", Cell(row, "state"));
                    Assert.InRange(int.Parse(Cell(row, "received")), 100, 1000);
                    // Nothing was recorded, since no recording was started.
                    Assert.Equal("0", Cell(row, "recorded"));
                    // 75 km/h, a profile every 0.2 m
                    Assert.InRange(double.Parse(Cell(row, "RxRate")), 90, 120);
                    Assert.InRange(double.Parse(Cell(row, "Distance")), 290, 310);
                    Assert.NotEqual("", Cell(row, "MaxFrameRate"));
                }
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void ARecordingWritesEachSensorsProfilesInTiffAndCsvFilesWithSetupHealthAndValidation()
        {
            WriteGocatorConfig();
            var rpt = new Rpt(new Ui(), false, "");
            try
            {
                rpt.ConnectAll();
                Thread.Sleep(1200);
                // Profiles go to a folder named after the .rpt file, with one subfolder per
                // sensor.
                string file = Path.Combine(DataFolder, "profiles.rpt"), sub = Path.Combine(DataFolder, "profiles");
                rpt.PrepareRecording(new PrepareInfo(file) { SenderId = 1 });
                rpt.ArmRecording(new ArmInfo { SenderId = 1 });
                rpt.StartRecording(new StartInfo { SenderId = 1 });
                Thread.Sleep(2500);
                rpt.StopRecording(new StopInfo { SenderId = 1 });

                for (int i = 0; i < 4; i++)
                {
                    // 000003 is each sensor's fourth file. At about 104 profiles/s, 2.5 s gives
                    // some 260 rows, more than four files of 50.
                    string csv = Path.Combine(sub, "Gocator" + i, string.Format("go_{0:D2}_000003.csv", i));
                    // The CSV is read only once its TIFF exists.
                    WaitFor(() => File.Exists(Path.ChangeExtension(csv, ".tiff")));
                    var lines = File.ReadAllLines(csv);
                    Assert.Equal("FrameIndex,Timestamp,Encoder,XOffset,Xresolution,ZOffset,ZResolution,DigitalInputs,Exposure,SyncValue", lines[0]);
                    // One header line plus the 50 rows set by RowsPerGocatorFile.
                    Assert.Equal(51, lines.Length);
                    // The sync counter goes up by one every 32 profiles
                    var sync = lines.Skip(1).Select(l => l.Split(',')[9]).Where(p => p != "").Select(uint.Parse).ToArray();
                    Assert.NotEmpty(sync);
                    // Rows with an empty SyncValue are skipped. Across 50 profiles, a counter
                    // rising every 32 steps once or twice.
                    Assert.InRange(sync.Last() - sync.First(), 1u, 2u);
                    using (var tiff = Tiff.Open(Path.ChangeExtension(csv, ".tiff"), "r"))
                    {
                        Assert.Equal(480, tiff.GetField(TiffTag.IMAGEWIDTH)[0].ToInt());
                        // One image row per profile, 50 per file.
                        Assert.Equal(50, tiff.GetField(TiffTag.IMAGELENGTH)[0].ToInt());
                    }
                    Assert.True(File.Exists(Path.Combine(sub, "Gocator" + i, "_live.cfg")));
                }
                var setup = File.ReadAllLines(Path.Combine(sub, "go-setup.csv"));
                // One header line plus one line per sensor.
                Assert.Equal(5, setup.Length);
                // TriggerSource 1 (encoder), TrackingEnabled
                Assert.All(setup.Skip(1), l => Assert.EndsWith(",1,False", l));
                Assert.InRange(File.ReadAllLines(Path.Combine(sub, "go-health.csv")).Length, 5, 20);
                var validation = SyvoVio.Util.FromXmlFile<GocatorValidation>(Path.Combine(sub, "go-validation.xml"));
                // Records follow the same connection order as the list rows.
                Assert.Equal(new uint[] { 12270, 12271, 11498, 12272 }, validation.Records.Select(p => p.Id));
            }
            finally
            {
                Stop(rpt);
            }
        }

        [Fact]
        public void TheRecordingGateNamesTheFirstSensorThatSendsNoData()
        {
            WriteGocatorConfig();
            // A vehicle standing still triggers no profile
            Environment.SetEnvironmentVariable("GOSDK_SPEED", "0");
            var rpt = new Rpt(new Ui(), false, "");
            // Cleared as soon as this Rpt is built, so later tests in the process run at the
            // default speed.
            Environment.SetEnvironmentVariable("GOSDK_SPEED", null);
            try
            {
                rpt.ConnectAll();
                // AllowRecording has an out parameter. Reflection writes the error text back into
                // args[1].
                var args = new object[] { false, null };
                Thread.Sleep(3200);
                Assert.False((bool)Call(rpt.GocatorSystem, "AllowRecording", args));
                // Only 12270, the first sensor, is named, and the text keeps a trailing space.
                Assert.Equal("GO-DATA-12270 ", args[1]);
            }
            finally
            {
                Stop(rpt);
            }
        }

        [Fact]
        public void TheEncoderOfSensor0GivesTheDistanceAndTheDetailWindowAndThePlotShowTheProfile()
        {
            WriteGocatorConfig();
            var form = Form();
            var rpt = Get<Rpt>(form, "rpt");
            try
            {
                Get<ControlPanel>(form, "controlPanel1").PerformConnectClick();
                Thread.Sleep(300);
                double start = rpt.GetStation();
                // One second at 75 km/h is about 20.8 m, the middle of the range checked below.
                Thread.Sleep(1000);
                // 75 km/h
                Assert.InRange(rpt.GetStation() - start, 18, 24);

                Tick(rpt);
                Tick(rpt);
                var list = Get<ListView>(Get<GocatorControl>(form, "gocatorControl"), "listView1");
                // Reading Handle creates the ListView's window on a form that is never shown.
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                list.Items[0].Selected = true;
                Call(Get<GocatorControl>(form, "gocatorControl"), "listView1_DoubleClick", list, EventArgs.Empty);
                // The double-click opens exactly one detail window. Disposing it closes it again.
                using (var detail = Application.OpenForms.OfType<GocatorControlDetail>().Single())
                {
                    var lines = Get<Label>(detail, "label1").Text.Split('\n');
                    Assert.Equal("IP AddressX:       127.0.0.102", lines[0]);
                    Assert.InRange(double.Parse(lines[3].Split(':')[1]), 290, 310);
                    Assert.InRange(double.Parse(lines[5].Split(':')[1]), 90, 100);
                }

                var plot = Get<GocatorPlotControl>(form, "gocatorPlotControl");
                using (var bitmap = new System.Drawing.Bitmap(plot.Width, plot.Height))
                using (var g = System.Drawing.Graphics.FromImage(bitmap))
                {
                    Call(plot, "OnPaint", new PaintEventArgs(g, plot.ClientRectangle));
                    var colours = Enumerable.Range(0, bitmap.Width).SelectMany(x => Enumerable.Range(0, bitmap.Height).Select(y => bitmap.GetPixel(x, y).ToArgb())).Distinct().ToArray();
                    Assert.Contains(System.Drawing.Color.Blue.ToArgb(), colours);
                    Assert.Contains(System.Drawing.Color.DarkOrange.ToArgb(), colours);
                }
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void ResetAllGocatorsResetsTheSensors()
        {
            WriteGocatorConfig();
            var form = Form();
            var rpt = Get<Rpt>(form, "rpt");
            try
            {
                Get<ControlPanel>(form, "controlPanel1").PerformConnectClick();
                // Yes to "Reset all gocators?", then OK to "Wait for gocators to restart"
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Only visible, unanswered dialogs are touched. The one titled RPT gets Yes,
                    // any other gets OK.
                    foreach (var dialog in Application.OpenForms.OfType<Form>().Where(p => p.Visible && p.DialogResult == DialogResult.None).ToArray())
                        dialog.DialogResult = dialog.Text == "RPT" ? DialogResult.Yes : DialogResult.OK;
                };
                timer.Start();
                Call(Get<GocatorControl>(form, "gocatorControl"), "resetAllGocatorsToolStripMenuItem_Click", form, EventArgs.Empty);
                // The click returns only after the modal dialogs have closed, so the timer is no
                // longer needed.
                timer.Dispose();
                // Takes the exit's quit message, which would end the next dialog
                Application.DoEvents();
                // Right after the reset every sensor reports RESETTING. Three seconds later all
                // are ONLINE again.
                Assert.All(Tick(rpt).SensorInfoArray, p => Assert.Equal(RptMain.Gocator.GoState.GO_STATE_RESETTING, p.GoState));
                Thread.Sleep(3000);
                Assert.All(Tick(rpt).SensorInfoArray, p => Assert.Equal(RptMain.Gocator.GoState.GO_STATE_ONLINE, p.GoState));
            }
            finally
            {
                Close(form);
            }
        }
    }
}
