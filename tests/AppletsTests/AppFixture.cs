using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Applets;
using Xunit;

namespace AppletsTests
{
    /// <summary>
    /// Starts the program once as Control starts an applet, with a message server standing in for
    /// Control on 127.0.0.1:15959. All tests share the program's static state, so they run in
    /// one collection.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public readonly TcpListener Listener = new TcpListener(IPAddress.Loopback, App.ControlPort);
        public TcpClient Peer;
        public StreamReader Reader;
        public StreamWriter Writer;
        public bool Started;

        public AppFixture()
        {
            Listener.Start();
            App.Identity = "Texture";
            App.DataBaseName = "Texture";
            Started = App.MainStart(new[] { "5051-123", "/8", "/N:1", "/S", "/UA", "/L:English" }, true);
            var accept = Listener.AcceptTcpClientAsync();
            if (accept.Wait(5000))
            {
                Peer = accept.Result;
                Peer.ReceiveTimeout = 5000;
                Reader = new StreamReader(Peer.GetStream(), Encoding.UTF8);
                Writer = new StreamWriter(Peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            }
        }

        public void Dispose()
        {
            App.MainStop();
            if (Peer != null) Peer.Close();
            Listener.Stop();
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
