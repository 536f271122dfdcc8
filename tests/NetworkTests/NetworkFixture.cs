using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Applets;
using Xunit;

namespace NetworkTests
{
    /// <summary>
    /// Starts CS_Network as Control starts it, its Main on a thread of its own, with a message
    /// server standing in for Control on 15959 (at 127.0.0.4, the program's Control address
    /// setting). CTRL QUIT ends it.
    /// </summary>
    public class NetworkFixture : IDisposable
    {
        /// <summary>
        /// The program connects to its Control address on App.ControlPort, so this address must
        /// match the one given to ControlAddress below.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.4"), App.ControlPort);
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();
        readonly Thread program;
        TcpClient peer;
        StreamWriter writer;

        public NetworkFixture()
        {
            // Listening begins before Main runs, so the program's first connect finds the server.
            listener.Start();
            App.ControlAddress = "127.0.0.4";
            // Main is not public, so it is found by reflection and run on a thread of its own.
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            program = new Thread(() => main.Invoke(null, new object[] { new[] { "5051-123", "/8", "/N:1", "/UA", "/L:English" } }));
            // The display's forms are created on this thread, and WinForms needs it to be STA.
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            var accept = listener.AcceptTcpClientAsync();
            // With no connection in 10 s, peer stays null and Dispose only stops the listener.
            if (!accept.Wait(10000))
                return;
            peer = accept.Result;
            // UTF-8 without a byte order mark, so the first line reaches the program unprefixed.
            writer = new StreamWriter(peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            var reader = new StreamReader(peer.GetStream(), Encoding.UTF8);
            new Thread(() =>
            {
                try
                {
                    // ReadLine gives null once the program closes the connection; a close from
                    // this side raises IOException instead.
                    for (string line; (line = reader.ReadLine()) != null; )
                        lines.Add(line);
                }
                catch (IOException) { }
            }) { IsBackground = true }.Start();
            // The display tells the log's name once the main application is known.
            Send("CTRL INIT 4242 0");
            WaitFor("SET NETWORKDB ");
        }

        public void Send(string line)
        {
            writer.WriteLine(line);
        }

        /// <summary>The next line from the program that starts so, or null after the time</summary>
        public string WaitFor(string start, int milliseconds = 10000)
        {
            string line;
            // The timeout counts per line, and lines that don't match are dropped.
            while (lines.TryTake(out line, milliseconds))
                if (line.StartsWith(start))
                    return line;
            return null;
        }

        public void Forget()
        {
            string line;
            // Empties the queue, so the next WaitFor sees only lines that come after this.
            while (lines.TryTake(out line)) { }
        }

        /// <summary>Runs on the display's thread</summary>
        public T OnDisplay<T>(Func<Display, T> f)
        {
            // Invoke blocks until f has run on the display thread and hands back its result.
            return (T)NetworkApplet.Display.Invoke(new Func<T>(() => f(NetworkApplet.Display)));
        }

        public static Control Field(Display display, string name)
        {
            return display.Controls[name];
        }

        /// <summary>The logged rows of a section, newest first, waited for up to 10 s</summary>
        public object[][] Rows(string sectionName, int count)
        {
            for (int i = 0; ; i++)
            {
                // Opened again on each try, so rows written since the last read are seen.
                var log = new DataBaseSections();
                log.OpenMdb(NetworkApplet.DataBaseSections.MDBName);
                object[,] all = log.ReadObjectsArray("Sections", 0) ?? new object[0, 0];
                log.Close();
                var found = new System.Collections.Generic.List<object[]>();
                for (int r = 0; r < all.GetLength(0); r++)
                {
                    if (Convert.ToString(all[r, (int)SectionColumns.SectionName]) != sectionName)
                        continue;
                    var row = new object[all.GetLength(1)];
                    for (int c = 0; c < row.Length; c++)
                        row[c] = all[r, c];
                    found.Add(row);
                }
                // 101 tries 100 ms apart, about 10 s; when time runs out, fewer than count rows
                // may come back.
                if (found.Count >= count || i == 100)
                    return found.ToArray();
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            if (peer != null)
            {
                Send("CTRL QUIT");
                // Bounded, so a program that does not quit cannot hang the test run.
                program.Join(10000);
                peer.Close();
            }
            listener.Stop();
        }
    }

    [CollectionDefinition("Network")]
    public class NetworkCollection : ICollectionFixture<NetworkFixture>
    {
    }
}
