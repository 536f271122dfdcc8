using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Applets;
using Xunit;

namespace PeltatiaTests
{
    [Collection("PELTATIA")]
    public class PeltatiaTests
    {
        readonly PeltatiaFixture app;

        public PeltatiaTests(PeltatiaFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// The configuration file the sensors are initialised from.
        /// </summary>
        static string CfgFile { get { return SyvoVio.Util.LocalPath(App.BaseDirectory + @"\LCMSCFG\AcquisitionParams.cfg"); } }

        /// <summary>Latitude of the GPS lines that Record sends, at a station</summary>
        static double Latitude(double station) { return 46.0 + (station - 0.99) * 0.02; }

        /// <summary>
        /// Runs a survey named name as Control and the RSP would: staged at 1.000 km, GPS along
        /// the road, the DMI past the start. Returns the run folder once the PELTATIA records.
        /// </summary>
        string Record(string name)
        {
            app.Writer.WriteLine("FILE PATH C:\\Data");
            app.Writer.WriteLine("FILE NAME " + name);
            app.Writer.WriteLine("VELOCITY 60");
            app.Writer.WriteLine("STATUS PrepareForStaging");
            PeltatiaFixture.WaitFor(() => PELTATIALcms.Status == Status.PeltatiaPrepared);
            // 80 lines, 5 m apart from 0.990 to 1.385 km, with times 36000 to 36079.
            for (int i = 0; i < 80; i++)
                app.Writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "GPS {0} {1:0.0000000} 7.45 550.0 2 9 {2:0.000000} 0.8", 36000 + i, Latitude(0.99 + i * 0.005), 0.99 + i * 0.005));
            app.Writer.WriteLine("STATUS Staged 1.000000 1 2.000000");
            app.Writer.WriteLine("DMI 1.010000 1");
            // DMI 1.010 is past the staged start at 1.000 km.
            PeltatiaFixture.WaitFor(() => PELTATIALcms.Status == Status.PeltatiaRecording);
            return SyvoVio.Util.LocalPath(@"C:\Data\" + name);
        }

        void Stop()
        {
            // Each state is waited for before the next line is sent.
            app.Writer.WriteLine("STATUS Stopped 1.000000 1 2.000000");
            app.Writer.WriteLine("VELOCITY 0");
            PeltatiaFixture.WaitFor(() => PELTATIALcms.Status == Status.PeltatiaStopped);
            app.Writer.WriteLine("STATUS Idle");
            PeltatiaFixture.WaitFor(() => PELTATIALcms.Status == Status.PeltatiaIdle);
        }

        [Fact]
        public void InitialisationWritesTheConfigurationFromTheDmiCalibrationAndReadsTheSerials()
        {
            Assert.Equal("003101", PELTATIALcms.SerialNumberLeft);
            Assert.Equal("003102", PELTATIALcms.SerialNumberRight);
            Assert.True(PELTATIALcms.VerifyCFGFile());

            // A new calibration from Control: the file no longer verifies, is written again and the
            // sensors read it.
            app.Writer.WriteLine("SET DMI STATION 1 0.000000 0 20000000");
            // Both the new encoder count and a fresh initialisation must show, within 30 s.
            PeltatiaFixture.WaitFor(() => PELTATIALcms.SystemParam.dEncoderCountPerMeter == 2000 && PELTATIALcms.Initialized, 30);
            string[] cfg = File.ReadAllLines(CfgFile);
            Assert.Equal("EncoderCountPerMeter 2000.000000", cfg[0]);
            Assert.Contains("CmosRoiHeight " + PELTATIALcms.CmosRoiHeight, cfg);
            Assert.Equal(PELTATIALcms.CmosRoiStartLine_Left, PELTATIALcms.SensorParamLeft.iCmosRoiStartLine);

            // A setting the file does not hold fails the check.
            int overlap = SetupParameters.I.PixelOverlap;
            // Set back at once, so the file verifies again for later tests.
            SetupParameters.I.PixelOverlap = overlap + 1;
            Assert.False(PELTATIALcms.VerifyCFGFile());
            SetupParameters.I.PixelOverlap = overlap;
            Assert.True(PELTATIALcms.VerifyCFGFile());
        }

        [Fact]
        public void TheRunStatesFollowTheStatusLinesAndStartAndStopAcquisition()
        {
            // Ticks make each run's name new, so files from earlier runs cannot pass the checks.
            string name = "States" + DateTime.Now.Ticks;
            uint survey = PELTATIALcms.AcquisitionStatus.uiSurveyId;
            string folder = Record(name);
            Assert.Equal(Status.PeltatiaStarted, Equipment.Status);
            Assert.True(File.Exists(Path.Combine(folder, name + "_PELTATIA.cfg")));
            Assert.True(Directory.Exists(Path.Combine(folder, "PELTATIA")));
            // Recording begins a new survey in the sensors.
            PeltatiaFixture.WaitFor(() => PELTATIALcms.AcquisitionStatus.uiSurveyId > survey);

            app.Writer.WriteLine("STATUS Running");
            PeltatiaFixture.WaitFor(() => Equipment.Status == Status.Running);
            Stop();
            string log = File.ReadAllText(Path.Combine(folder, name + "_PELTATIA.dtlog"));
            Assert.Contains("PELTATIA Started at RSP DMI:1.010", log);
            Assert.Contains("Stop Recording", log);
            Assert.Contains("PELTATIA Stopped at", log);
            // After the stop, the logger no longer writes to the run's log.
            Assert.DoesNotContain(name, SyvoVio.Logger.I.FileName);
            // Back in Idle the watchdog has the sensors acquire again.
            PeltatiaFixture.WaitFor(() => PELTATIALcms.Active && PELTATIALcms.AcquisitionStarted());
        }

        [Fact]
        public void SectionsAreTakenWithStationAndGpsButNotFiledWithoutALicence()
        {
            string folder = Record("Sections" + DateTime.Now.Ticks);
            PeltatiaFixture.WaitFor(() => PELTATIALcms.SectionCount >= 3);
            double station = 0, latitude = 0;
            PeltatiaFixture.Ui(() =>
            {
                // Read on the display thread.
                station = PELTATIALcms.RoadSectionStation.Default;
                latitude = PELTATIALcms.sGPS[0].dLatitude;
            });
            double length = PELTATIAApplet.SignedSectionLengthKm;
            // The station lies a whole number of section lengths past the 1.000 km start; with 5 m
            // sections, 1.015 km gives 3.
            double sections = (station - 1.0) / length;
            Assert.True(sections >= 2, "station " + station);
            Assert.Equal(Math.Round(sections), sections, 6);
            // The sensors are given the position of a section start of this run.
            double at = 0.99 + (latitude - 46.0) / 0.02;
            Assert.InRange(at, 1.0 - 1e-6, station + length + 1e-6);
            Assert.Equal(Math.Round((at - 1.0) / length), (at - 1.0) / length, 4);

            Assert.False(PELTATIAApplet.CheckLicense());
            Assert.False(PELTATIAApplet.LicenseNumber <= PELTATIAApplet.LicenseLimit);
            Assert.Empty(Directory.GetFiles(Path.Combine(folder, "PELTATIA")));
            Stop();
        }

        [Fact]
        public void FireControlFollowsTheSafeSpeedOnTheEncoderBoxAndGarminGetsTheSpeedLimits()
        {
            string folder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                using (var box = new EncoderBox.Box("COM9", 0))
                {
                    // Port 9 is the box's COM9.
                    EncoderParameters.ComPortLocal = Equipment.ComPort = 9;
                    PeltatiaFixture.Ui(() => App.EncoderInterface.OpenPort());
                    app.Writer.WriteLine("STATUS Idle");
                    app.Writer.WriteLine("VELOCITY 7");
                    PeltatiaFixture.WaitFor(() => box.Fire && EncoderInterface.LcmsFireEnable);
                    // Within a km/h of the safe speed (5) the lasers keep firing.
                    app.Writer.WriteLine("VELOCITY 4.5");
                    // A fixed wait, because firing must still be on after half a second.
                    System.Threading.Thread.Sleep(500);
                    Assert.True(box.Fire);
                    app.Writer.WriteLine("VELOCITY 3");
                    // 3 km/h is more than a km/h under the speed of 5.
                    PeltatiaFixture.WaitFor(() => !box.Fire && !EncoderInterface.LcmsFireEnable);
                }
            }
            finally
            {
                PeltatiaFixture.Ui(() => App.EncoderInterface.ClosePort());
                // Set back, so later tests do not use the box's port.
                EncoderParameters.ComPortLocal = Equipment.ComPort = -1;
                Environment.CurrentDirectory = folder;
            }

            SystemType system = Equipment.SystemType;
            // The expected lines show that this first call, at the fixture's system type, adds no
            // SET VELOCITY line before MARK 1.
            PELTATIAApplet.SendSpeedLimits();
            Messages.SendMessage("MARK 1");
            Equipment.SystemType = SystemType.Garmin;
            PELTATIAApplet.SendSpeedLimits();
            Equipment.SystemType = system;
            Messages.SendMessage("MARK 2");
            var sent = new System.Collections.Generic.List<string>();
            string line;
            // The MARK lines bracket the two calls, so lines that came before them are skipped.
            while ((line = app.Reader.ReadLine()) != "MARK 2")
                if (line.StartsWith("MARK") || line.StartsWith("SET VELOCITY")) sent.Add(line);
            Assert.Equal(new[] { "MARK 1", "SET VELOCITY 5 40" }, sent);
        }

        [Fact]
        public void ThePreviewsShowTheSensorImages()
        {
            ToolStripItemCollection menu = PELTATIAApplet.Display.PopUpMenu.Items;
            PeltatiaFixture.Ui(() =>
            {
                // The same three items are clicked again at the end.
                menu["ViewLaserProfileToolStripMenuItem"].PerformClick();
                menu["ViewIntensityImageToolStripMenuItem"].PerformClick();
                menu["ViewRangeImageToolStripMenuItem"].PerformClick();
            });
            Record("Previews" + DateTime.Now.Ticks);
            Form[] forms = { PELTATIAApplet.LaserProfile, PELTATIAApplet.IntensityImage, PELTATIAApplet.RangeImage };
            Bitmap[] left = { PELTATIALcms.BitmapROILeft, PELTATIALcms.BitmapIntensityLeft, PELTATIALcms.BitmapRangeLeft };
            for (int i = 0; i < forms.Length; i++)
            {
                PictureBox box = (PictureBox)forms[i].Controls.Find("pictureBoxLeft", true)[0];
                // A reference comparison: the box must show the very bitmap the sensors fill.
                PeltatiaFixture.WaitFor(() => box.Image == left[i]);
                Assert.True(forms[i].Visible);
            }
            PeltatiaFixture.Ui(() =>
            {
                // The laser line is the brightest row of the region of interest; the road is not
                // one grey.
                Bitmap roi = PELTATIALcms.BitmapROILeft;
                // A column in the middle of the region of interest.
                int x = roi.Width / 2;
                int[] rows = Enumerable.Range(0, roi.Height).Select(y => (int)(roi.GetPixel(x, y).R)).ToArray();
                Assert.True(rows.Max() > rows.Min() + 50);
                Bitmap range = PELTATIALcms.BitmapRangeLeft;
                // Two points across the range image must differ.
                Assert.NotEqual(range.GetPixel(100, 10), range.GetPixel(1000, 10));
                foreach (ToolStripItem item in new[] { menu["ViewLaserProfileToolStripMenuItem"], menu["ViewIntensityImageToolStripMenuItem"], menu["ViewRangeImageToolStripMenuItem"] })
                    item.PerformClick();
            });
            Stop();
        }

        [Fact]
        public void SetupAndOptionsInitialiseTheSensorsAgainWhenAParameterChanges()
        {
            // The dialog is modal: the change is made once it shows.
            EventHandler change = (s, e) =>
            {
                Form f = (Form)s;
                // VisibleChanged also fires on hiding; only a showing dialog is changed.
                if (!f.Visible) return;
                // Queued so it runs in the dialog's modal loop once the dialog shows.
                f.BeginInvoke((Action)(() =>
                {
                    if (f == PELTATIAApplet.Options) f.Controls["textBoxSectionLength"].Text = "5";
                    else
                    {
                        ((Button)f.Controls["buttonDetect"]).PerformClick();
                        ((CheckBox)f.Controls["checkBoxAGC"]).Checked = false;
                    }
                    ((Button)f.Controls["buttonOK"]).PerformClick();
                }));
            };
            PELTATIAApplet.Options.VisibleChanged += change;
            PELTATIAApplet.Setup.VisibleChanged += change;
            try
            {
                ToolStripItemCollection menu = PELTATIAApplet.Display.PopUpMenu.Items;
                // Returns once OK has closed the dialog.
                PeltatiaFixture.Ui(() => menu["OptionstoolStripMenuItem"].PerformClick());
                Assert.True(PELTATIAApplet.Options.ParametersChanged);
                Assert.Contains("RoadSectionLength_m 5.000000000", File.ReadAllLines(CfgFile));
                Assert.Equal(5.0, PELTATIALcms.SystemParam.dRoadSectionLength_m);
                // 5 m = 0.005 km.
                Assert.Equal(0.005, PELTATIAApplet.SignedSectionLengthKm, 9);

                PeltatiaFixture.Ui(() => menu["SetuptoolStripMenuItem"].PerformClick());
                Assert.True(PELTATIAApplet.Setup.ParametersChanged);
                Assert.Contains("AgcEnable 0", File.ReadAllLines(CfgFile));
                // Detect puts the sensor elevations at the rows of the laser lines.
                Assert.InRange(SetupParameters.I.SensorElevationLeft, 840, 880);
                Assert.Equal(PELTATIALcms.CmosRoiStartLine_Right, PELTATIALcms.SensorParamRight.iCmosRoiStartLine);
                Assert.Equal(0, PELTATIALcms.SystemParam.iAgcEnable);
                Assert.True(PELTATIALcms.Initialized);
            }
            finally
            {
                // Removed, so later openings of the dialogs are not answered automatically.
                PELTATIAApplet.Options.VisibleChanged -= change;
                PELTATIAApplet.Setup.VisibleChanged -= change;
            }
        }
    }
}
