using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Applets;
using WeldaRel;
using WeldaRel.Formats;
using Xunit;

namespace ObsiTests
{
    [Collection("Obsi")]
    public class ObsiTests
    {
        readonly ObsiFixture app;

        public ObsiTests(ObsiFixture app)
        {
            this.app = app;
        }

        static List<IDataLine> ReadBack(string path)
        {
            using (var reader = new StreamReader(path))
                return new ObsiFile().ReadDataLines(reader, true, true).ToList();
        }

        /// <summary>Runs PREPARE, START, a wheel mark after 1.2 s and STOP 1.2 s later, 1.000 to 1.100 km</summary>
        string Run(string name)
        {
            string path = Path.Combine(app.Folder, name + ".TELDEVIA");
            // The settings come before PREPARE, which creates the file from FILE PATH and FILE
            // NAME.
            app.Send("FILE UNITS SI stationmeters", "FILE GUID guid-" + name, "FILE PATH " + app.Folder, "FILE NAME " + name,
                "VELOCITY 80", "TEMPERATURE AMBIENT 20", "TEMPERATURE PAVEMENT 30", "DMI 1.000000 1", "CTRL PREPARE");
            // START is sent only once the file exists.
            ObsiFixture.WaitFor(() => File.Exists(path), 5);
            app.Send("CTRL START 1.000000 1");
            // Each sleep gives an interval about 1.2 s of measurement.
            Thread.Sleep(1200);
            // The mark at DMI 1.050 splits the run into 1.000–1.050 and 1.050–1.100 km; in station
            // metres the GPS line reads 1050.
            app.Send("DMI 1.050000 1", "GPS 120000.5 46.95 7.45 540.5 2 9 1.05 0.9 1.2 17", "EVENT MARK");
            Thread.Sleep(1200);
            app.Send("DMI 1.100000 1", "CTRL STOP 1.100000");
            // DoEvents runs the queued window messages of this thread while waiting, since the
            // fixture started the applet here.
            ObsiFixture.WaitFor(() => { Application.DoEvents(); return app.Done(); }, 10);
            return path;
        }

        [Fact]
        public void ARunWritesHeaderGpsLinesTheLevelsOfEachIntervalAndTheStopLineThenClosesItsFile()
        {
            string path = Run("run1");
            var lines = ReadBack(path);

            Assert.Equal(new[] { 5001, 5002, 5010, 5011, 5012, 5029, 5030, 5031 }, lines.Take(8).Select(l => Code(l)));
            var setup = (PrimarySetupNames5002)lines[1];
            Assert.Equal("5051-123", setup.Text1);
            Assert.Equal("Not speed corrected", setup.Text2);
            var gps = lines.OfType<Gps5280>().Single();
            Assert.Equal(1050, gps.From, 3);
            Assert.Equal(46.95, gps.GpxPoint.Latitude, 6);
            Assert.InRange(lines.OfType<TeldeviaMicrophoneCalibration5017>().Single().Mic4Sensitivity, 48, 52);

            // One block per interval: conditions, eight spectra, the overall levels.
            var intervals = lines.OfType<Teldevia5450ConditionData>().ToList();
            Assert.Equal(new[] { 1000.0, 1050.0 }, intervals.Select(i => Math.Round(i.From, 3)));
            Assert.Equal(new[] { 1050.0, 1100.0 }, intervals.Select(i => Math.Round(i.To, 3)));
            Assert.All(intervals, i => Assert.Equal(80, i.Speed));
            Assert.All(intervals, i => Assert.Equal(20, i.TemperatureAmbient));
            int first = lines.IndexOf(intervals[0]);
            // From the first interval: 5450, the eight spectra 5451 to 5458, 5469, then the next
            // interval's 5450.
            Assert.Equal(new[] { 5450, 5451, 5452, 5453, 5454, 5455, 5456, 5457, 5458, 5469, 5450 }, lines.Skip(first).Take(11).Select(l => Code(l)));
            var leading = (Teldevia5451to5460ObsiIntensityLevels)lines[first + 1];
            Assert.Equal(11, leading.Intensities.Count);
            Assert.All(leading.Intensities, l => Assert.InRange(l, 60, 120));
            Assert.InRange(leading.DataQuality, 1, 100);
            foreach (var overall in lines.OfType<Teldevia5469OverallIntensity>())
            {
                Assert.InRange(overall.Average, Math.Min(overall.Leading, overall.Trailing), Math.Max(overall.Leading, overall.Trailing));
                // Without speed correction, the normalized level equals the average.
                Assert.Equal(overall.Average, overall.NormalizedAverage);
            }

            var stop = (Stop5429)lines.Last();
            Assert.Equal(1000, stop.From, 3);
            Assert.Equal(1100, stop.To, 3);
            // FileShare.None throws if the program still holds the file open.
            using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            // The analyser ran the measurement named by the file's guid.
            Assert.True(Directory.Exists(Path.Combine(app.Folder, "analyser", "Measurements", "guid-run1")));
        }

        [Fact]
        public void AStopTheAnalyserRejectsStillEndsTheRunAndSpeedCorrectionNormalizesTheLevels()
        {
            // The measurement ends by itself after half a second, so the analyser answers STOP with an error.
            app.Analyser.Longest = 0.5;
            ObsiApplet.Setup.checkBoxSpeedCorrect.Checked = true;
            try
            {
                string path = Run("run2");
                Assert.Contains(ObsiApplet.Display.listBoxLog.Items.Cast<string>(), l => l.EndsWith("STOP: no measurement running"));
                var lines = ReadBack(path);
                Assert.Equal("Speed corrected", ((PrimarySetupNames5002)lines[1]).Text2);
                var overall = lines.OfType<Teldevia5469OverallIntensity>().First();
                // At 80 km/h, 30 × log10(80 / 96.56) ≈ 30 × -0.0817 ≈ -2.45, so the normalized
                // level is about 2.45 above the average.
                Assert.Equal(overall.Average - 30 * Math.Log10(80 / 96.56), overall.NormalizedAverage, 0.02);
                Assert.IsType<Stop5429>(lines.Last());
            }
            finally
            {
                // Set back, because the analyser and the applet serve the later tests too.
                app.Analyser.Longest = 0;
                ObsiApplet.Setup.checkBoxSpeedCorrect.Checked = false;
            }
        }

        [Fact]
        public void TheTestTyreFormKeepsItsValues()
        {
            // Apply keeps the values; Cancel goes back to the last applied ones.
            var tire = new ObsiTire();
            tire.Show();
            Find<TextBox>(tire, "textBoxTireModel").Text = "SRTT P225/60R16";
            Find<TextBox>(tire, "textBoxHardness").Text = "64";
            Find<TextBox>(tire, "textBoxDateCode").Text = "2319";
            Find<DateTimePicker>(tire, "datePressure").Value = new DateTime(2026, 3, 4);
            Assert.True(Find<Button>(tire, "buttonApply").Enabled);
            Find<Button>(tire, "buttonApply").PerformClick();
            Find<TextBox>(tire, "textBoxTireModel").Text = "discarded";
            Find<Button>(tire, "buttonCancel").PerformClick();
            Assert.Equal("SRTT P225/60R16", Find<TextBox>(tire, "textBoxTireModel").Text);
            tire.Close();

            // A new form shows the applied values, so they outlive the first form.
            var again = new ObsiTire();
            Assert.Equal("SRTT P225/60R16", Find<TextBox>(again, "textBoxTireModel").Text);
            Assert.Equal("64", Find<TextBox>(again, "textBoxHardness").Text);
            Assert.Equal("2319", Find<TextBox>(again, "textBoxDateCode").Text);
            Assert.Equal(new DateTime(2026, 3, 4), Find<DateTimePicker>(again, "datePressure").Value.Date);
            again.Close();
        }

        [Fact]
        public void TheLineRecordsAreWrittenInTheFileUnitsAndReadBack()
        {
            string path = Path.Combine(app.Folder, "units.TELDEVIA");
            // The Unit settings are static, so they are set back in finally for the other tests.
            Unit.FileWriteMetric = false;
            Unit.FileWriteStationUnit = StationUnits.stationfeet;
            try
            {
                var file = new TeldeviaFile(path);
                file.WriteObsiFileHeader("5051-123", "Not speed corrected");
                file.WriteDataLine(new Teldevia5450ConditionData() { From = 1000, To = 1100, Speed = 96.56, TemperatureAmbient = 20, TemperaturePavement = 30, PressureAmbient = 101.3 });
                file.WriteDataLine(new Stop5429() { From = 1000, To = 1100 });
                file.Close();
            }
            finally
            {
                Unit.FileWriteMetric = true;
                Unit.FileWriteStationUnit = StationUnits.kilometers;
            }

            // In feet and imperial units: 1000 m = 3280.84 ft (32+80.84), 1100 m = 3608.92 ft,
            // 96.56 km/h = 60 mph, 20 and 30 °C = 68.0 and 86.0 °F, and 101.3 kPa = 14.69 psi.
            Assert.Contains("5450,32+80.84,36+08.92,60,68.0,86.0,14.69", File.ReadAllLines(path));
            var lines = ReadBack(path);
            var units = lines.OfType<Units5010>().Single();
            Assert.False(units.SI);
            Assert.Equal(StationUnit.StationFeet, units.StationUnit);
            var condition = lines.OfType<Teldevia5450ConditionData>().Single();
            // The 5010 units record lets the reader convert back to metres, °C and kPa.
            Assert.Equal(1000, condition.From, 2);
            Assert.Equal(20, condition.TemperatureAmbient, 2);
            Assert.Equal(101.3, condition.PressureAmbient, 1);
            Assert.Equal(1100, ((Stop5429)lines.Last()).To, 2);
        }

        static int Code(IDataLine line)
        {
            // The first field written is the record code; the pass-through converter leaves the
            // values as they are.
            return int.Parse(line.Write(new PassThroughUnitConverter())[0]);
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }
    }
}
