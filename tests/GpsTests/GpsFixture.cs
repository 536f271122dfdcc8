using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Applets;
using Xunit;

namespace GpsTests
{
    /// <summary>
    /// Starts the GPS applet as Control starts it, for a roughness system, with a message server
    /// standing in for Control. All tests share the applet's static state, so they run in one
    /// collection.
    /// </summary>
    public class GpsFixture : IDisposable
    {
        public const string Address = "127.0.0.94";
        public readonly TcpListener Listener = new TcpListener(IPAddress.Parse(Address), App.ControlPort);
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "GpsTests" + Guid.NewGuid().ToString("N"));
        public TcpClient Peer;
        public StreamReader Reader;
        public GPSApplet Applet;

        public GpsFixture()
        {
            Directory.CreateDirectory(Folder);
            Listener.Start();
            App.Identity = "GPS";
            App.DataBaseName = "GPS";
            App.ControlAddress = Address;
            Assert.True(App.MainStart(new[] { "Roughness", "/8", "/N:1", "/L:English" }, true));
            App.AppRole = AppRole.Client;
            var accept = Listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            Peer = accept.Result;
            Peer.ReceiveTimeout = 5000;
            Reader = new StreamReader(Peer.GetStream(), Encoding.UTF8);
            Applet = new GPSApplet();
            Applet.MainStart();
            Messages.ParseMessage("SET SYSTEM Roughness");
            Messages.ParseMessage("FILE PATH " + Folder);
        }

        /// <summary>The next line from the applet that starts with start</summary>
        public string Next(string start)
        {
            string line;
            while ((line = Reader.ReadLine()) != null)
                if (line.StartsWith(start)) return line;
            return null;
        }

        public void Dispose()
        {
            Applet.MainStop();
            App.MainStop();
            Peer.Close();
            Listener.Stop();
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("Gps")]
    public class GpsCollection : ICollectionFixture<GpsFixture>
    {
    }
}
