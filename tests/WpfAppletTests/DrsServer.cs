using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using WpfApplet;
using Xunit;

namespace WpfAppletTests
{
    /// <summary>
    /// The DRS server the view model connects to, on a free port of 127.0.0.1: the view model's
    /// Connect command joins it, and what it sends is read here line by line.
    /// </summary>
    class DrsServer : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private TcpClient peer;
        private StreamReader reader;

        public DrsServer(WpfAppletViewModel vm)
        {
            listener.Start();
            vm.IpAddress = "127.0.0.1";
            vm.Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Assert.True(vm.CommandConnect.CanExecute(null));
            vm.CommandConnect.Execute(null);
            peer = listener.AcceptTcpClient();
            peer.ReceiveTimeout = 5000;
            reader = new StreamReader(peer.GetStream(), Encoding.UTF8);
            WaitFor(() => vm.ConnectState == SyvoVio.ConnectState.Connected);
        }

        public string ReadLine()
        {
            return reader.ReadLine();
        }

        /// <summary>The next line that starts so, skipping others</summary>
        public string Expect(string start)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
                if (line.StartsWith(start))
                    return line;
            return null;
        }

        public void Send(string line)
        {
            var bytes = Encoding.UTF8.GetBytes(line + "\r\n");
            peer.GetStream().Write(bytes, 0, bytes.Length);
        }

        /// <summary>A binary DRS message: 8-byte header (storage type, length, type code), then the payload</summary>
        public void Send(uint typecode, params byte[] payload)
        {
            var total = payload.Length + 8;
            var header = new byte[] { 1, 0, (byte)(total >> 16), (byte)(total >> 8), (byte)total, (byte)(typecode >> 16), (byte)(typecode >> 8), (byte)typecode };
            peer.GetStream().Write(header.Concat(payload).ToArray(), 0, total);
        }

        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
                Thread.Sleep(10);
            Assert.True(condition());
        }

        public static bool Listed(WpfAppletViewModel vm, string text)
        {
            return vm.MessageList.ToArray().Any(l => l.EndsWith(" | " + text));
        }

        public void Dispose()
        {
            peer.Close();
            listener.Stop();
        }
    }
}
