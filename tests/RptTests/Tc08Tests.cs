using System.IO;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using DrsClientLib;
using RptMain;
using RptMain.Controls;
using Xunit;
using static RptTests.DeviceFixture;
using static RptTests.RptFixture;

namespace RptTests
{
    [Collection("Rpt")]
    public class Tc08Tests
    {
        static string[] Lines(string file)
        {
            if (!File.Exists(file))
                return new string[0];
            // FileShare.ReadWrite lets the file be read while the logger still holds it open for
            // writing. A missing file counts as no lines.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd().Split(new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        static bool AllowRecording(Tc08System tc08, out string errorText)
        {
            // AllowRecording's out parameter comes back through args[0].
            var args = new object[1];
            bool allow = (bool)Call(tc08, "AllowRecording", args);
            errorText = (string)args[0];
            return allow;
        }

        [Fact]
        public void NineChannelsArePolledIntoTheDailyCsvAndTheChartRecordingWritesTc08CsvAndStaleDataBlocksRecording()
        {
            WriteConfig("TC-08");
            var form = Form();
            var rpt = Get<Rpt>(form, "rpt");
            try
            {
                var tc08 = rpt.Tc08System;
                rpt.RecordConfig.Tc08Config.Frequency = 1;
                var series = Get<Chart>(Get<Tc08Control>(form, "tc08Control1"), "chart1").Series;
                Assert.Equal(Enumerable.Range(1, 8).Select(i => "Chan" + i), series.Select(s => s.Name));
                // Taken before connecting, so the Pump waits for more than two new lines and new
                // points in every series.
                int lines = Lines(tc08.DateFilename).Length, points = series[0].Points.Count;
                rpt.ConnectAll();
                Pump(() => Lines(tc08.DateFilename).Length > lines + 2 && series.All(s => s.Points.Count > points + 2));
                // Past the first four fields there are nine values, one more than the eight chart
                // series.
                var values = Lines(tc08.DateFilename).Last().Split(',').Skip(4).Select(SyvoVio.Util.ToDouble).ToArray();
                Assert.Equal(9, values.Length);
                Assert.All(values, t => Assert.InRange(t, 10, 35));
                Assert.All(series, s => Assert.InRange(s.Points.Last().YValues[0], 10, 35));

                string sub = Path.Combine(DataFolder, "tc");
                // Recording to Data/tc.rpt puts tc08.csv in the folder Data/tc.
                rpt.PrepareRecording(new PrepareInfo(sub + ".rpt") { SenderId = 1 });
                rpt.ArmRecording(new ArmInfo { SenderId = 1 });
                rpt.StartRecording(new StartInfo { SenderId = 1 });
                Pump(500);
                rpt.StopRecording(new StopInfo { SenderId = 1 });
                var recorded = File.ReadAllLines(Path.Combine(sub, "tc08.csv"));
                Assert.Equal(tc08.CsvHeader, recorded[0]);
                Assert.True(recorded.Length > 1);
                // 13 fields is the same 4 + 9 layout as a daily line.
                Assert.All(recorded.Skip(1), l => Assert.Equal(13, l.Split(',').Length));

                Assert.True(AllowRecording(tc08, out string errorText));
                // the unit stops answering
                PICODLL.TC08CloseUnit(Get<short>(tc08, "handle"));
                // Within 4 s of the unit closing, recording is refused with "TC-08-STALE "
                // (trailing space included).
                Pump(() => !AllowRecording(tc08, out errorText), 4000);
                Assert.Equal("TC-08-STALE ", errorText);
            }
            finally
            {
                Close(form);
            }
        }
    }
}
