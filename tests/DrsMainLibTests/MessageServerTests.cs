using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using DraleTra;
using DrsClientLib;
using DrsMainLib;
using WeldaRel;
using Xunit;

namespace DrsMainLibTests
{
    public class MessageServerTests
    {
        /// <summary>
        /// Calls is a BlockingCollection so that Take waits until the server has called in.
        /// </summary>
        class Program : IRecord, IMessageHandler
        {
            public BlockingCollection<string> Calls = new BlockingCollection<string>();
            public void PrepareRecording(PrepareInfo prepareInfo) { Calls.Add("prepare " + prepareInfo.SenderId); }
            public void ArmRecording(ArmInfo armInfo) { }
            public void StartRecording(StartInfo startInfo) { Calls.Add("start " + startInfo.SenderId); }
            public void StopRecording(StopInfo stopInfo) { }
            public void OnDmi(int senderId, double dmiMeter) { Calls.Add("dmi " + senderId + " " + dmiMeter); }
            public void OnGps(int senderId, GpsMessage gpsMessage) { }
            public void OnMessage(DraleTra.Message message) { }
        }

        class Applet
        {
            TcpClient client;
            StreamReader reader;

            /// <summary>
            /// Connects, identifies, then subscribes to the given groups. The server answers first
            /// with the display units, then with the file units built from its two converters.
            /// </summary>
            public Applet(int port, string name, string groups)
            {
                client = new TcpClient();
                client.Connect(IPAddress.Loopback, port);
                // A missing line then fails the read after 5 s instead of hanging the test.
                client.ReceiveTimeout = 5000;
                reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                Send("IDENTITY " + name + " 1.0 9100-001 UTF8\nMESSAGE " + name + " " + groups);
                Assert.Equal("SET UNITS US milesfeet degreesminutes", ReadLine());
                Assert.Equal("FILE UNITS SI kilometers", ReadLine());
            }

            public void Send(string lines) { var b = Encoding.UTF8.GetBytes(lines + "\n"); client.GetStream().Write(b, 0, b.Length); }
            public string ReadLine() { return reader.ReadLine(); }
            public void Close() { client.Close(); }
        }

        /// <summary>
        /// Port 0 lets the system pick a free port. The listener is stopped so the server can bind
        /// that port.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void RelaysLinesToSubscribersAndPassesThemToTheProgram()
        {
            var program = new Program();
            var port = FreePort();
            var display = new UnitConverter { Metric = false, StationUnit = StationUnit.MilesFeet, DegreeUnit = DegreeUnit.DegMin };
            var file = new UnitConverter { StationUnit = StationUnit.Kilometer };
            var server = new MessageServer(program, program, display, file, port, "MFV UNKNOWN");

            var gps = new Applet(port, "GPS", "DMI SET CTRL FILE");
            var dmi = new Applet(port, "DMI", "SET CTRL");

            // DMI from one applet reaches the other and the program, in metres
            dmi.Send("DMI 1.5");
            // gps subscribed to DMI and gets the line as sent. The program gets it in metres: 1.5
            // km is 1500.
            Assert.Equal("DMI 1.5", gps.ReadLine());
            Assert.Equal("dmi 3 1500", program.Calls.Take());

            // a CTRL line goes to the program's record, which passes its steps on
            dmi.Send("CTRL START");
            Assert.Equal("start 3", program.Calls.Take());
            // SenderId 3 is dmi, so CTRL START goes only to gps. SenderId 1 lets CTRL PREPARE
            // reach both.
            server.StartRecording(new StartInfo { SenderId = 3 });
            server.PrepareRecording(new PrepareInfo(Path.Combine("data", "run_001.mfv")) { SenderId = 1 });
            // The path is split into folder and name without extension. dmi did not subscribe to
            // FILE, so it gets only CTRL PREPARE.
            Assert.Equal("CTRL START", gps.ReadLine());
            Assert.Equal("FILE PATH data", gps.ReadLine());
            Assert.Equal("FILE NAME run_001", gps.ReadLine());
            Assert.Equal("CTRL PREPARE", gps.ReadLine());
            Assert.Equal("CTRL PREPARE", dmi.ReadLine());

            // the applets' SET DMI sets the direction and calibration; the program's goes out
            gps.Send("SET DMI STATION -1 2.5 0 1234");
            Assert.Equal("SET DMI STATION -1 2.5 0 1234", dmi.ReadLine());
            // The SET line is handled on the server's side, so poll up to 1 s for the calibration.
            for (int i = 0; i < 50 && server.DmiCalibration != 1234; i++) System.Threading.Thread.Sleep(20);
            Assert.Equal(-1, server.DmiDirection);
            Assert.Equal(1234, server.DmiCalibration);
            // The program's direction goes out to every SET subscriber.
            server.SetDirection(1);
            Assert.Equal("SET DMI DIRECTION 1", dmi.ReadLine());
            Assert.Equal("SET DMI DIRECTION 1", gps.ReadLine());

            server.BroadcastQuitMessage();
            Assert.Equal("CTRL EXIT", gps.ReadLine());
            server.RequestStop();
            // Stopping does not finish at once, so poll up to 1 s.
            for (int i = 0; i < 50 && !server.IsStopped(); i++) System.Threading.Thread.Sleep(20);
            Assert.True(server.IsStopped());
            gps.Close();
            dmi.Close();
        }
    }
}
