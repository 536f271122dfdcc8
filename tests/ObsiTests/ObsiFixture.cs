using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Applets;
using Xunit;

namespace ObsiTests
{
    /// <summary>
    /// Starts the TELDEVIA program as Control starts it in simulation, with a message server
    /// standing in for Control on 127.0.0.14:15959 and the sound analyser stand-in on
    /// 127.0.0.14:7014 (the program's ControlAddress and AnalyserAddress/Port settings).
    /// </summary>
    public class ObsiFixture : IDisposable
    {
        public readonly TcpListener Listener = new TcpListener(IPAddress.Parse("127.0.0.14"), App.ControlPort);
        /// <summary>
        /// A fresh folder per fixture, so files from earlier runs are never read back.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "obsi-" + Guid.NewGuid().ToString("N"));
        public SoundAnalyser.Analyser Analyser;
        public TcpClient Peer;
        public StreamWriter Writer;

        public ObsiFixture()
        {
            Directory.CreateDirectory(Folder);
            Analyser = new SoundAnalyser.Analyser("127.0.0.14", 7014, Path.Combine(Folder, "analyser"), 0);
            Listener.Start();
            App.Identity = "TELDEVIA";
            App.DataBaseName = "TELDEVIA";
            App.ControlAddress = "127.0.0.14";
            Assert.True(App.MainStart(new[] { "5051-123", "/8", "/N:1", "/S", "/UA", "/L:English" }, true));
            App.DataBase.SavePara("App", "AnalyserAddress", "127.0.0.14");
            App.DataBase.SavePara("App", "AnalyserPort", 7014);
            Program.Applet = new ObsiApplet();
            Program.Applet.MainStart();
            var accept = Listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(5000));
            Peer = accept.Result;
            Writer = new StreamWriter(Peer.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            // Tests begin only once the applet's client reports connected.
            WaitFor(() => ObsiApplet.Client.Connected, 5);
        }

        public void Send(params string[] lines)
        {
            foreach (string line in lines)
                Writer.WriteLine(line);
        }

        /// <summary>The run's record state machine has finished its export chain</summary>
        public bool Done()
        {
            RecordStateMachine.Result result;
            // IsDone is read while holding Messages.MessageData, so it does not run alongside
            // other code holding that lock.
            lock (Messages.MessageData)
                return ObsiApplet.Machine.IsDone(out result);
        }

        public static void WaitFor(Func<bool> condition, double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
                System.Threading.Thread.Sleep(10);
            // Checked once more after the deadline, so a condition met during the last sleep still
            // passes.
            Assert.True(condition());
        }

        public void Dispose()
        {
            // Stopped in the reverse order of starting.
            Program.Applet.MainStop();
            App.MainStop();
            if (Peer != null) Peer.Close();
            Listener.Stop();
            Analyser.Dispose();
        }
    }

    [CollectionDefinition("Obsi")]
    public class ObsiCollection : ICollectionFixture<ObsiFixture>
    {
    }
}
