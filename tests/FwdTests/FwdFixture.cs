using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Applets;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace FwdTests
{
    /// <summary>
    /// Runs FwdCtrl in simulation as Control starts it (its Main on a window thread of its own),
    /// with a message server standing in for Control on 127.0.0.1:15959 that collects the lines
    /// the applet sends. The drop count file holds 41 before the start.
    /// </summary>
    public class FwdFixture : IDisposable
    {
        public static readonly string CountFile = SyvoVio.Util.LocalPath(@"c:\Temp\dropcount\sim-count.txt");
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, App.ControlPort);
        readonly Thread program;
        readonly List<string> lines = new List<string>();
        StreamWriter writer;

        public FwdFixture()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(CountFile));
            File.WriteAllText(CountFile, "41");
            listener.Start();
            program = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new[] { "8012-123", "/8", "/N:1", "/S", "/UA", "/L:English" } }));
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            TcpClient peer = listener.AcceptTcpClient();
            writer = new StreamWriter(peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            var reader = new StreamReader(peer.GetStream(), Encoding.UTF8);
            new Thread(() => { string l; while ((l = reader.ReadLine()) != null) lock (lines) lines.Add(l); }) { IsBackground = true }.Start();
            Assert.NotNull(WaitFor("HWND FwdCtrl", 0, 10));
            Send("FWDPARA AUTOLOCKS 1");
            Send("PARK ON");
            Send("INPUTS FAST 1 1 0 1 1 0");
            Assert.NotNull(WaitFor("DRIVE NOTHOMED", 0, 10));
        }

        public int Mark { get { lock (lines) return lines.Count; } }

        public void Send(string line)
        {
            writer.WriteLine(line);
        }

        /// <summary>The first line from index on that starts with text (and ends with tail), or null after the timeout</summary>
        public string WaitFor(string text, int from, double seconds, string tail = "")
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            do
            {
                lock (lines)
                    for (int i = from; i < lines.Count; i++)
                        if (lines[i].StartsWith(text) && lines[i].EndsWith(tail)) return lines[i];
                Thread.Sleep(20);
            } while (DateTime.Now < end);
            return null;
        }

        /// <summary>Runs the action on the applet's window thread</summary>
        public T OnDisplay<T>(Func<T> f)
        {
            return (T)FwdCtrlApplet.Display.Invoke(f);
        }

        public DebugWindow Panel { get { return OnDisplay(() => (DebugWindow)FwdCtrlApplet.Display.Controls[0]); } }

        public void Dispose()
        {
            Send("CTRL EXIT");
            program.Join(5000);
            listener.Stop();
        }
    }

    [CollectionDefinition("Fwd")]
    public class FwdCollection : ICollectionFixture<FwdFixture>
    {
    }

    /// <summary>Runs a class's tests in the order of their names, as the machine's state carries over</summary>
    public class ByName : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            return testCases.OrderBy(t => t.TestMethod.Method.Name);
        }
    }
}
