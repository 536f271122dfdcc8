using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Applets;
using Xunit;

namespace TestShared
{
    /// <summary>
    /// Starts an applet as Control starts it in simulation, with a message server standing in for
    /// Control on address:15959 (the program's ControlAddress setting). Compiled into the test
    /// projects of the applets that start so.
    /// </summary>
    public class AppletFixture : IDisposable
    {
        public readonly TcpListener Listener;
        public TcpClient Peer;
        public StreamReader Reader;
        public StreamWriter Writer;
        /// <summary>What the program sent on connecting, up to its window handle and subscription</summary>
        public readonly List<string> Greeting = new List<string>();

        /// <param name="system">The program's first argument</param>
        /// <param name="start">Makes the applet as the program's Main does</param>
        /// <param name="subscription">How its subscription line starts</param>
        protected AppletFixture(string identity, string address, string system, Action start, string subscription)
        {
            Listener = new TcpListener(IPAddress.Parse(address), App.ControlPort);
            Listener.Start();
            App.Identity = identity;
            App.DataBaseName = identity;
            App.ControlAddress = address;
            Assert.True(App.MainStart(new[] { system, "/8", "/N:1", "/S", "/UA", "/L:English" }, true));
            start();
            var accept = Listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            Peer = accept.Result;
            Peer.ReceiveTimeout = 5000;
            Reader = new StreamReader(Peer.GetStream(), Encoding.UTF8);
            Writer = new StreamWriter(Peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            while (!Greeting.Exists(l => l.StartsWith("HWND ")) || !Greeting.Exists(l => l.StartsWith(subscription)))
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

        public static void WaitFor(Func<bool> condition, int seconds = 5)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
                System.Threading.Thread.Sleep(10);
            Assert.True(condition());
        }

        /// <summary>What the applet ends before the program stops</summary>
        protected virtual void Stop()
        {
        }

        public void Dispose()
        {
            Stop();
            App.MainStop();
            if (Peer != null) Peer.Close();
            Listener.Stop();
        }
    }
}
