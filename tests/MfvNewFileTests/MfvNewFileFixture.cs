using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Applets;
using Xunit;

namespace MfvNewFileTests
{
    /// <summary>
    /// Starts the MfvNewFile program as its Main does, with a listener standing in for the message
    /// hub on 127.0.0.18:15959 (the ControlAddress setting).
    /// </summary>
    public class MfvNewFileFixture : IDisposable
    {
        /// <summary>
        /// A loopback address of its own, so this hub does not clash with the Monitor test's
        /// listener on 127.0.0.19.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.18"), App.ControlPort);
        readonly TcpClient peer;
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();
        public readonly StreamWriter Writer;

        public MfvNewFileFixture()
        {
            listener.Start();
            App.Identity = "MfvNewFile";
            App.DataBaseName = "MfvNewFile";
            App.ControlAddress = "127.0.0.18";
            Assert.True(App.MainStart(new[] { "5041-123", "/8", "/N:1", "/UA", "/L:English" }, true));
            Program.Applet = new MfvApplet();
            Program.Applet.MainStart();
            var accept = listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            peer = accept.Result;
            var reader = new StreamReader(peer.GetStream(), Encoding.UTF8);
            // Collects every line the program sends. The read fails with IOException once the peer
            // is closed in Dispose, and that ends the thread.
            new System.Threading.Thread(() => { try { string l; while ((l = reader.ReadLine()) != null) lines.Add(l); } catch (IOException) { } }) { IsBackground = true }.Start();
            // Without a BOM, the first line the program reads starts with its command.
            Writer = new StreamWriter(peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            // Returns once the program has subscribed, so the tests begin after its start-up
            // lines.
            Expect("MESSAGE MfvNewFile STATUS DMI SET FACILITY SECTION");
        }

        /// <summary>The next line that starts so, skipping others; null after 5 s without one</summary>
        public string Expect(string start)
        {
            string line;
            // Each take waits up to 5 s, so a steady stream of other lines can keep this going for
            // longer.
            while (lines.TryTake(out line, 5000))
                if (line.StartsWith(start))
                    return line;
            return null;
        }

        /// <summary>Forgets the lines sent so far</summary>
        public void Drain()
        {
            string line;
            while (lines.TryTake(out line)) { }
        }

        public void Dispose()
        {
            App.MainStop();
            peer.Close();
            listener.Stop();
        }
    }

    [CollectionDefinition("MfvNewFile")]
    public class MfvNewFileCollection : ICollectionFixture<MfvNewFileFixture>
    {
    }
}
