using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SyvoVio;

namespace RptMain
{
    /// <summary>
    /// A line link to one of the electronics units (RPT-DAQ, RPT-DIO) on the units' network. It
    /// connects in the background and introduces itself with "/DDC", as the units' other clients
    /// do; each received line goes to LineFunc, the end of the link to ClosedFunc.
    /// </summary>
    public class UnitClient
    {
        TcpClient tcp;
        StreamWriter writer;
        string name;

        public Action<string> LineFunc { get; set; }
        public Action ConnectedFunc { get; set; }
        public Action<Exception> ClosedFunc { get; set; }

        public UnitClient(string name)
        {
            this.name = name;
        }

        public bool Connected { get { return writer != null; } }

        public void Connect(string address, int port)
        {
            var client = new TcpClient();
            tcp = client;
            Task.Run(() => Run(client, address, port));
        }

        async Task Run(TcpClient client, string address, int port)
        {
            Exception error = null;
            try
            {
                await client.ConnectAsync(address, port);
                var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                lock (this)
                {
                    if (tcp != client)
                        return;
                    writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                }
                Logger.I.Write("{0} connected to {1}:{2}", name, address, port);
                Send("/DDC");
                ConnectedFunc?.Invoke();
                string line;
                while ((line = await reader.ReadLineAsync()) != null)
                    LineFunc?.Invoke(line);
            }
            catch (Exception ex)
            {
                error = ex;
            }
            lock (this)
            {
                if (tcp != client)
                    return;
                writer = null;
                tcp = null;
            }
            client.Close();
            Logger.I.Write("{0} link to {1}:{2} closed {3}", name, address, port, error?.Message);
            ClosedFunc?.Invoke(error);
        }

        /// <summary> Throws when the unit is not connected </summary>
        public void Send(string line)
        {
            lock (this)
            {
                if (writer == null)
                    throw new IOException(name + " not connected");
                Logger.I.WriteDebug("{0} <- \"{1}\"", name, line);
                writer.WriteLine(line);
            }
        }

        public void Close()
        {
            TcpClient client;
            lock (this)
            {
                client = tcp;
                tcp = null;
                writer = null;
            }
            client?.Close();
        }
    }
}
