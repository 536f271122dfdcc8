using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DraleTra;
using DrsClientLib;
using RptMain;
using Xunit;

namespace RptTests
{
    /// <summary> The UI side of Rpt, keeping what it is told </summary>
    class Ui : IMessageHandler
    {
        /// <summary>
        /// Adds take a lock on the list, so any reader of Messages should take the same lock.
        /// </summary>
        public List<DraleTra.Message> Messages = new List<DraleTra.Message>();
        public void OnDmi(int senderId, double dmiMeter) { }
        public void OnGps(int senderId, GpsMessage gpsMessage) { }
        public void OnMessage(DraleTra.Message message) { lock (Messages) Messages.Add(message); }
    }

    /// <summary> An applet on RptMain's hub (127.0.0.1:15959) </summary>
    class Applet : IDisposable
    {
        TcpClient client;
        StreamReader reader;
        StreamWriter writer;

        public Applet(string name, string groups)
        {
            // Connects to the hub on loopback, so the Rpt under test must already be listening
            // when an Applet is built.
            client = new TcpClient("127.0.0.1", DrsControl.Port);
            reader = new StreamReader(client.GetStream(), Encoding.UTF8);
            // UTF8Encoding(false) writes no byte-order mark, so the first line goes out starting
            // with IDENTITY. Lines end in CR LF.
            writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            // A silent socket makes ReadLine throw after 5 s instead of blocking, since ReadUntil
            // checks its own 5 s limit only between lines.
            client.ReceiveTimeout = 5000;
            Send("IDENTITY " + name + " 1.0 0 UTF8");
            Send("MESSAGE " + name + " " + groups);
            // The constructor returns only after the hub has answered with FILE UNITS, so later
            // reads start after the handshake.
            ReadUntil(l => l.StartsWith("FILE UNITS"));
        }

        public void Send(string line) => writer.WriteLine(line);

        /// <summary> The first line read that matches; throws on a time-out </summary>
        public string ReadUntil(Func<string, bool> match)
        {
            var timer = Stopwatch.StartNew();
            // Lines that don't match are dropped. A null line at end of stream is skipped, so a
            // closed connection loops until the 5 s run out.
            while (timer.ElapsedMilliseconds < 5000)
            {
                string line = reader.ReadLine();
                if (line != null && match(line))
                    return line;
            }
            throw new TimeoutException();
        }

        public void Dispose() => client.Close();
    }

    static class RptFixture
    {
        public static string RwdFolder => SyvoVio.Util.LocalPath(@"c:\Evredor\RWD");
        public static string DataFolder => SyvoVio.Util.LocalPath(@"c:\Evredor\Data");

        /// <summary> A record.xml as the first start writes it, with a serial and simulation on </summary>
        public static void WriteConfig(string applets = "", string serial = "9100-001")
        {
            // With no record.xml, starting and stopping an Rpt writes the defaults, which are then
            // edited as text.
            File.Delete(Rpt.ConfigFilename);
            Stop(new Rpt(new Ui(), false, ""));
            // The replaces need these exact strings. If the file spells either one differently, it
            // is left unchanged without an error.
            string xml = File.ReadAllText(Rpt.ConfigFilename)
                .Replace("<SimulationMode>false</SimulationMode>", "<SerialNumber>" + serial + "</SerialNumber><SimulationMode>true</SimulationMode>")
                .Replace("<Applets />", "<Applets>" + string.Concat(applets.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(p => "<AppletConfig><Name>" + p + "</Name><Enabled>1</Enabled><Instance>1</Instance></AppletConfig>")) + "</Applets>");
            File.WriteAllText(Rpt.ConfigFilename, xml);
            Directory.CreateDirectory(DataFolder);
        }

        /// <summary> As the form's closing: disconnected, then stopped </summary>
        public static void Stop(Rpt rpt)
        {
            if (rpt.Connected)
                rpt.DisconnectAll();
            rpt.RequestStop();
            var timer = Stopwatch.StartNew();
            // The wait is capped at 5 s and asserts nothing, so an Rpt that never stops does not
            // fail here.
            while (!rpt.IsStopped() && timer.ElapsedMilliseconds < 5000)
                Thread.Sleep(20);
        }

        public static RptForm Form()
        {
            var form = new RptForm(new string[0]);
            // Creates the window handles without showing the form.
            form.CreateControl();
            return form;
        }

        public static void Close(RptForm form)
        {
            Stop(Get<Rpt>(form, "rpt"));
            form.Dispose();
        }

        public static T Get<T>(object o, string name)
        {
            // Only fields declared on the runtime type are found. A wrong name makes GetField
            // return null and GetValue throw.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Instance methods only. An overloaded name makes GetMethod throw
            // AmbiguousMatchException.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary> Runs action on the first open form of type T once a modal dialog shows it </summary>
        public static void OnDialog<T>(Action<T> action) where T : Form
        {
            // A WinForms timer ticks on the UI thread, so it keeps running inside the modal
            // dialog's message loop.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null) return;
                // Disposed before the action so it runs only once. The action must close the
                // dialog, or the ShowDialog call that opened it never returns.
                timer.Dispose();
                action(dialog);
            };
            timer.Start();
        }

        public static void WaitFor(Func<bool> condition)
        {
            var timer = Stopwatch.StartNew();
            while (!condition() && timer.ElapsedMilliseconds < 5000)
                Thread.Sleep(20);
            // The condition is checked once more after the time-out, so a late true still passes.
            Assert.True(condition());
        }
    }
}
