using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Applets;
using Xunit;

namespace PeltatiaTests
{
    /// <summary>
    /// Starts CS_PELTATIA as its Main does, on a thread of its own, with a message server standing
    /// in for Control on 127.0.0.5:15959 (the program's ControlAddress setting) and the sensor
    /// library stand-ins beside the program.
    /// </summary>
    public class PeltatiaFixture : IDisposable
    {
        public readonly TcpListener Listener = new TcpListener(IPAddress.Parse("127.0.0.5"), App.ControlPort);
        public TcpClient Peer;
        public StreamReader Reader;
        public StreamWriter Writer;
        public readonly List<string> Greeting = new List<string>();
        readonly Thread ui;

        public PeltatiaFixture()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string lib in new[] { "libLcmsAcquisitionLib.so", "libPELTATIALcmsWrap.so" })
                File.Copy(Path.Combine(bin, "..", "..", "..", "install", lib), Path.Combine(bin, lib), true);
            Listener.Start();
            App.ControlAddress = "127.0.0.5";
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            ui = new Thread(() => main.Invoke(null, new object[] { new[] { "5051-123", "/8", "/N:1", "/UA", "/L:English" } }));
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            var accept = Listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(10000));
            Peer = accept.Result;
            // ReadLine throws after 10 s rather than blocking a test forever.
            Peer.ReceiveTimeout = 10000;
            Reader = new StreamReader(Peer.GetStream(), Encoding.UTF8);
            Writer = new StreamWriter(Peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            // Lines are kept until both the window handle and the PELTATIA DMI message have come.
            while (!Greeting.Exists(l => l.StartsWith("HWND ")) || !Greeting.Exists(l => l.StartsWith("MESSAGE PELTATIA DMI")))
                Greeting.Add(Reader.ReadLine());
            // Tests begin only with the sensors initialised and acquiring, which may take up to 30
            // s.
            WaitFor(() => PELTATIALcms.Initialized && PELTATIALcms.AcquisitionStatus.ucAcquisitionInProgress != 0, 30);
        }

        /// <summary>The next line that starts so, skipping others</summary>
        public string Expect(string start)
        {
            string line;
            // Lines that don't match are dropped; null comes back once the program closes the
            // connection.
            while ((line = Reader.ReadLine()) != null)
                if (line.StartsWith(start))
                    return line;
            return null;
        }

        /// <summary>Runs on the program's own thread, as a menu click would</summary>
        public static void Ui(Action action)
        {
            // Blocks until the action has run.
            PELTATIAApplet.Display.Invoke(action);
        }

        public static void WaitFor(Func<bool> condition, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
                Thread.Sleep(20);
            Assert.True(condition());
        }

        public void Dispose()
        {
            // Queued without waiting, since MainExit ends the thread; Join then waits up to 30 s
            // for it.
            PELTATIAApplet.Display.BeginInvoke((Action)Program.MainExit);
            ui.Join(30000);
            if (Peer != null) Peer.Close();
            Listener.Stop();
        }
    }

    [CollectionDefinition("PELTATIA")]
    public class PeltatiaCollection : ICollectionFixture<PeltatiaFixture>
    {
    }
}
