using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Applets;
using Xunit;

namespace HCameraTests
{
    /// <summary>
    /// Starts the camera applet as Control starts it, with its camera open, and a message server
    /// standing in for Control on 127.0.0.24:15959 (the program's ControlAddress setting).
    /// </summary>
    public class HCameraFixture : IDisposable
    {
        public readonly TcpListener Listener = new TcpListener(IPAddress.Parse("127.0.0.24"), App.ControlPort);
        public TcpClient Peer;
        public StreamReader Reader;
        public StreamWriter Writer;
        public readonly System.Collections.Generic.List<string> Greeting = new System.Collections.Generic.List<string>();

        public HCameraFixture()
        {
            Listener.Start();
            App.Identity = "HCamera";
            App.DataBaseName = "HCamera";
            App.ControlAddress = "127.0.0.24";
            Assert.True(App.MainStart(new[] { "5051-123", "/8", "/N:1", "/S", "/UA", "/L:English" }, true));
            Program.Applet = new HCameraApplet();
            Assert.True(Program.Applet.MainStart());
            Assert.True(HCameraApplet.Display.OpenCamera());
            var accept = Listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            Peer = accept.Result;
            Peer.ReceiveTimeout = 5000;
            Reader = new StreamReader(Peer.GetStream(), Encoding.UTF8);
            Writer = new StreamWriter(Peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            while (!Greeting.Exists(l => l.StartsWith("HWND ")) || !Greeting.Exists(l => l.StartsWith("MESSAGE HCamera STATUS")))
                Greeting.Add(Reader.ReadLine());
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
                System.Threading.Thread.Sleep(20);
            Assert.True(condition());
        }

        /// <summary>Parses a trigger line for this camera and waits until its image reached the display</summary>
        public static void Snap(string line)
        {
            double station = double.Parse(line.Split(' ')[3], System.Globalization.CultureInfo.InvariantCulture);
            Messages.ParseMessage(line);
            WaitFor(() => HCameraApplet.Display.LastSnap != null && Math.Abs(HCameraApplet.Display.LastSnap.Station.Default - station) < 1e-9);
        }

        public void Dispose()
        {
            HCameraApplet.Display.CloseCamera();
            App.MainStop();
            if (Peer != null) Peer.Close();
            Listener.Stop();
        }
    }

    [CollectionDefinition("HCamera")]
    public class HCameraCollection : ICollectionFixture<HCameraFixture>
    {
    }
}
