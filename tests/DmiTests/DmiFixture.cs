using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Applets;
using Xunit;

namespace DmiTests
{
    /// <summary>
    /// Starts the DMI program as Control starts it (Program.Main's steps), with a message server
    /// standing in for Control on 127.0.0.33:15959 (the program's ControlAddress setting).
    /// </summary>
    public class DmiFixture : IDisposable
    {
        public readonly TcpListener Listener = new TcpListener(IPAddress.Parse("127.0.0.33"), App.ControlPort);
        public TcpClient Peer;
        public StreamReader Reader;
        public StreamWriter Writer;
        /// <summary>What the program sent on connecting, up to its window handle and subscription</summary>
        public readonly List<string> Greeting = new List<string>();

        public DmiFixture()
        {
            Listener.Start();
            App.Identity = "DMI";
            App.DataBaseName = "DMI";
            App.ControlAddress = "127.0.0.33";
            Assert.True(App.MainStart(new[] { "Standard", "/8", "/N:1", "/S", "/UA", "/L:English" }, true));
            Program.Applet = new DMIApplet();
            Assert.True(Program.Applet.MainStart());
            var accept = Listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            Peer = accept.Result;
            Peer.ReceiveTimeout = 5000;
            Reader = new StreamReader(Peer.GetStream(), Encoding.UTF8);
            Writer = new StreamWriter(Peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            while (!Greeting.Exists(l => l.StartsWith("HWND ")) || !Greeting.Exists(l => l.StartsWith("MESSAGE DMI CTRL")))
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
            Program.Applet.MainStop();
            App.MainStop();
            if (Peer != null) Peer.Close();
            Listener.Stop();
        }
    }

    [CollectionDefinition("Dmi")]
    public class DmiCollection : ICollectionFixture<DmiFixture>
    {
    }
}
