using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Applets;
using Xunit;

namespace GpsTests
{
    [Collection("Gps")]
    public class RunTests
    {
        readonly GpsFixture app;

        public RunTests(GpsFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// 540 m, varying by up to 15 m with a 1500 m wavelength.
        /// </summary>
        static double Height(double metres)
        {
            return 540 + 15 * Math.Sin(2 * Math.PI * metres / 1500);
        }

        /// <summary>The electronics' GPS lines, a fix every 5 m of road heading north</summary>
        static void Drive(double startKm, double fromKm, double toKm)
        {
            // The 1e-9 keeps the last fix despite rounding in the steps: 0.2 to 0.305 km gives 22
            // fixes.
            for (int i = 0; fromKm + i * 0.005 <= toKm + 1e-9; i++)
            {
                double km = fromKm + i * 0.005;
                double m = (km - startKm) * 1000;
                // Time grows by 1 s per 25 m and latitude with distance. The station in km comes
                // last.
                Messages.ParseMessage(string.Format(CultureInfo.InvariantCulture, "GPS {0:0.00} {1:0.0000000} 7.45 {2:0.000} 2 9 {3:0.000000} 0.9",
                    36000 + m / 25, 46.95 + m / 111320, Height(m), km));
            }
        }

        [Fact]
        public void StartOfARunIsAcknowledgedToTheRecordingProgram()
        {
            // Sent over the socket, CRLF ended, as the recording program would send it.
            byte[] start = Encoding.UTF8.GetBytes("CTRL START 0.100000 1\r\n");
            app.Peer.GetStream().Write(start, 0, start.Length);
            Assert.Equal("ACK GPS CTRL START", app.Next("ACK "));
        }

        [Fact]
        public void RunLeavesAGpxTrackWithAPointEveryTenMetres()
        {
            Messages.ParseMessage("FILE NAME Track");
            Messages.ParseMessage("STATUS REPLYLIMITS");
            Messages.ParseMessage("STATUS RECORDING 0.200000 1");
            Drive(0.2, 0.2, 0.305);
            Messages.ParseMessage("STATUS FINISHED 0.200000 1 0.305000");
            // A roughness run closes its track when it finishes, not again when it stops.
            Assert.Null(GPSApplet.Gpx);
            Messages.ParseMessage("STATUS STOPPARAMETERS");

            string[] gpx = File.ReadAllLines(Path.Combine(app.Folder, "Track.GPX"));
            Assert.StartsWith("<?xml", gpx[0]);
            Assert.Equal("</gpx>", gpx[gpx.Length - 1]);
            string[] points = gpx.Where(l => l.Contains("<trkpt")).ToArray();
            // The start, every 10 m up to 300 m, and the stop at 305 m.
            Assert.Equal(12, points.Length);
            Assert.Contains("lat=\"46.9500000\"", points[0]);
            // Points come every 10 m from the start at 0.2 km, so point 5 lies 50 m in.
            Assert.Contains(string.Format(CultureInfo.InvariantCulture, "lat=\"{0:0.0000000}\"", 46.95 + 50 / 111320.0), points[5]);
            Assert.Contains(string.Format(CultureInfo.InvariantCulture, "<ele>{0:0.00}</ele>", Height(50)), points[5]);
            // The last point is the stop, 105 m from the start.
            Assert.Contains(string.Format(CultureInfo.InvariantCulture, "lat=\"{0:0.0000000}\"", 46.95 + 105 / 111320.0), points[11]);
        }

        [Fact]
        public void RoughnessRunLeavesAltitudesAndElevationCorrectedProfiles()
        {
            // Options are static and stay set for the tests that follow.
            GPSApplet.Options.SaveAltitude = true;
            GPSApplet.Options.SaveEwp = true;
            Messages.ParseMessage("RSPPARA 200");
            Messages.ParseMessage("FILE NAME Alt");
            Messages.ParseMessage("STATUS REPLYLIMITS");
            // Fixes before the run starts, from 0.05 to 0.1 km.
            Drive(0.1, 0.05, 0.1);
            Messages.ParseMessage("STATUS PREPARING 0.100000 1");
            Messages.ParseMessage("STATUS RECORDING 0.100000 1");
            Drive(0.1, 0.105, 1.1);
            // 40000 steps of 25 mm cover the kilometre from 0.1 to 1.1 km. The left column is a 2
            // mm sine, the right a constant 3 mm.
            using (var rsp = new StreamWriter(Path.Combine(app.Folder, "Alt.RSP")))
                for (int i = 0; i < 40000; i++)
                    rsp.WriteLine(string.Format(CultureInfo.InvariantCulture, "5405,{0:0.000000},{1:0.000000},{2:0.00},{3:0.00}", 0.1 + i * 0.000025, 0.1 + (i + 1) * 0.000025, 2 * Math.Sin(i * 0.025), 3.0));
            Messages.ParseMessage("STATUS FINISHED 0.100000 1 1.100000");
            Assert.True(GPSApplet.AltitudeReady);
            app.Applet.ProcessAltitudes();

            string[] alt = File.ReadAllLines(Path.Combine(app.Folder, "Alt.ALT"));
            Assert.Equal("From, To, GPS", alt[0]);
            // One line every 25 mm of the kilometre: "from,to,altitude mm".
            Assert.Equal(40002, alt.Length);
            // Line n lies (n - 1) × 25 mm in: 300 m and 750 m.
            foreach (int line in new[] { 12001, 30001 })
            {
                string[] f = alt[line].Split(',');
                double m = (line - 1) * 0.025;
                Assert.Equal(0.1 + m / 1000, double.Parse(f[0], CultureInfo.InvariantCulture), 6);
                // Altitudes are in mm and must be within 1 m of the driven height.
                Assert.InRange(double.Parse(f[2], CultureInfo.InvariantCulture), Height(m) * 1000 - 1000, Height(m) * 1000 + 1000);
            }
            // Each profile is the altitude plus its short wavelengths: the right track's constant
            // 3 mm is filtered away, the left track's 6 m waves stay.
            string[] left = File.ReadAllLines(Path.Combine(app.Folder, "Alt_L.TXT"));
            string[] right = File.ReadAllLines(Path.Combine(app.Folder, "Alt_R.TXT"));
            // The profiles have no header, one line for each altitude line.
            Assert.Equal(alt.Length - 1, right.Length);
            Assert.False(File.Exists(Path.Combine(app.Folder, "Alt_C.TXT")));
            double a = double.Parse(alt[12001].Split(',')[2], CultureInfo.InvariantCulture);
            // right[12000] pairs with alt[12001] because of the header line in alt. The match must
            // be within 0.2.
            Assert.Equal(a, double.Parse(right[12000], CultureInfo.InvariantCulture), 0.2);
            Assert.Equal(a + 2 * Math.Sin(12000 * 0.025), double.Parse(left[12000], CultureInfo.InvariantCulture), 0.2);
        }
    }
}
