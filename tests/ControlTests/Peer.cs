using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Applets;

namespace ControlTests
{
    /// <summary>
    /// The other end of a link to Control: an applet on the message hub, or a unit Control
    /// connected to. Lines are read byte by byte so binary frames after them can be read too.
    /// </summary>
    public class Peer : IDisposable
    {
        public readonly TcpClient Client;
        readonly NetworkStream stream;

        public Peer(TcpClient client)
        {
            Client = client;
            Client.ReceiveTimeout = 15000;
            stream = client.GetStream();
        }

        /// <summary>An applet that has said who it is and what it wants, and has been told the settings</summary>
        public static Peer Applet(string name, string subscriptions)
        {
            Peer peer = new Peer(new TcpClient("127.0.0.1", App.ControlPort));
            peer.Send("IDENTITY " + name + " 1 1.0");
            peer.Send("MESSAGE " + name + " " + subscriptions);
            peer.Until("CTRL INIT");
            Thread.Sleep(200);
            return peer;
        }

        public void Send(string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            stream.Write(bytes, 0, bytes.Length);
        }

        public string ReadLine()
        {
            List<byte> line = new List<byte>();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b < 0) throw new EndOfStreamException();
                line.Add((byte)b);
            }
            return Encoding.ASCII.GetString(line.ToArray()).TrimEnd('\r');
        }

        /// <summary>Reads lines up to the first that starts with prefix, and returns them all</summary>
        public List<string> Until(string prefix)
        {
            List<string> lines = new List<string>();
            do lines.Add(ReadLine());
            while (!lines[lines.Count - 1].StartsWith(prefix));
            return lines;
        }

        public byte[] Read(int count)
        {
            byte[] bytes = new byte[count];
            for (int n = 0; n < count; )
            {
                int r = stream.Read(bytes, n, count - n);
                if (r <= 0) throw new EndOfStreamException();
                n += r;
            }
            return bytes;
        }

        public void Dispose()
        {
            Client.Close();
        }
    }
}
