using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Applets;
using Xunit;

namespace MonitorTests
{
    public class MonitorTests
    {
        [Fact]
        public void ShowsTheReadingsOfControlsLinesInTheChosenUnits()
        {
            // A loopback address of its own, apart from the MfvNewFile fixture's 127.0.0.18.
            var listener = new TcpListener(IPAddress.Parse("127.0.0.19"), App.ControlPort);
            listener.Start();
            try
            {
                App.Identity = "Monitor";
                App.DataBaseName = "Monitor";
                App.ControlAddress = "127.0.0.19";
                Assert.True(App.MainStart(new[] { "5051-123", "/8", "/N:1", "/UA", "/L:English" }, true));
                Program.Applet = new MonitorApplet();
                Program.Applet.MainStart();
                var accept = listener.AcceptTcpClientAsync();
                Assert.True(accept.Wait(5000));
                var peer = accept.Result;
                var reader = new StreamReader(peer.GetStream(), Encoding.UTF8);
                var writer = new StreamWriter(peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
                string line;
                while ((line = reader.ReadLine()) != "MESSAGE Monitor DMI VELOCITY GPS IMS TEMPERATURE EVENT SET FILE CTRL")
                    Assert.NotNull(line);

                // The readings after this show in US units: DMI 1.234567 km is 4050.42 ft, station
                // 40+50.4; VELOCITY 80.4672 km/h is 50.0 mph; 20 °C is 68.0 °F.
                writer.WriteLine("SET UNITS US stationfeet degrees");
                writer.WriteLine("DMI 1.234567 -1");
                writer.WriteLine("VELOCITY 80.4672");
                writer.WriteLine("GPS 123456.5 47.1234567 8.7654321 432.1 2 9 1.234567 0.9 1.5 1");
                writer.WriteLine("IMS 123456.5 1.5 -2.25 181 0.1 0.2 54 31.5 2.5 350 2");
                writer.WriteLine("TEMPERATURE AMBIENT 20");
                var display = MonitorApplet.Display;
                Func<string, string> text = name => display.Controls.Find(name, true)[0].Text;
                DateTime end = DateTime.Now.AddSeconds(5);
                // The temperature is sent last, so once it shows, the earlier lines are taken as
                // shown too.
                while (text("labelAmbientTemperature") != "68.0" && DateTime.Now < end)
                    Application.DoEvents();

                Assert.Equal(">40+50.4", text("labelDmiReading"));
                // Direction -1 shows as DN.
                Assert.Equal("DN", text("labelUpDn"));
                Assert.Equal("StationFeet,US", text("labelStationUnit"));
                Assert.Equal("50.0", text("labelVelocityReading"));
                Assert.Equal("MPH", text("labelSpeedUnit"));
                Assert.Equal("47.1234567", text("labelGpsLatitude"));
                Assert.Equal("9", text("labelGpsSVs"));
                Assert.Equal("-2.25", text("labelImsGrade"));
                Assert.Equal("3.22", text("labelImsDegreeOfCurve"));
                Assert.Equal("68.0", text("labelAmbientTemperature"));
                Assert.Equal("°F", text("labelTemperatureUnit"));
                peer.Close();
            }
            finally
            {
                // Runs even when an assertion fails, so the applet and the listener do not stay up
                // for other tests.
                App.MainStop();
                listener.Stop();
            }
        }
    }
}
