using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Applets;
using Xunit;

namespace TriggerTests
{
    /// <summary>
    /// Starts the Trigger program as Control starts it in simulation, with a message server
    /// standing in for Control on 127.0.0.23:15959 (the program's ControlAddress setting).
    /// </summary>
    public class TriggerFixture : IDisposable
    {
        public readonly TcpListener Listener = new TcpListener(IPAddress.Parse("127.0.0.23"), App.ControlPort);
        public TcpClient Peer;
        public StreamReader Reader;
        public StreamWriter Writer;
        /// <summary>What the program sent on connecting, up to its window handle and subscription</summary>
        public readonly System.Collections.Generic.List<string> Greeting = new System.Collections.Generic.List<string>();

        public TriggerFixture()
        {
            Listener.Start();
            App.Identity = "Trigger";
            App.DataBaseName = "Trigger";
            App.ControlAddress = "127.0.0.23";
            Assert.True(App.MainStart(new[] { "5051-123", "/8", "/N:1", "/S", "/UA", "/L:English" }, true));
            Program.Applet = new TriggerApplet();
            var accept = Listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            Peer = accept.Result;
            Peer.ReceiveTimeout = 5000;
            Reader = new StreamReader(Peer.GetStream(), Encoding.UTF8);
            Writer = new StreamWriter(Peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            while (!Greeting.Exists(l => l.StartsWith("HWND ")) || !Greeting.Exists(l => l.StartsWith("MESSAGE Trigger STATUS")))
                Greeting.Add(Reader.ReadLine());
        }

        /// <summary>The next line that starts so, skipping others</summary>
        public string Expect(string start)
        {
            string line;
            while ((line = Reader.ReadLine()) != null)
                if (line.StartsWith(start))
                    return line;
            return null;
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
                System.Threading.Thread.Sleep(10);
            Assert.True(condition());
        }

        public void Dispose()
        {
            App.MainStop();
            if (Peer != null) Peer.Close();
            Listener.Stop();
        }
    }

    [CollectionDefinition("Trigger")]
    public class TriggerCollection : ICollectionFixture<TriggerFixture>
    {
    }
}
