using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Applets
{
    /// <summary>
    /// Client end of a TCP or UDP link to Control or to a unit. AsyncConnect connects in the
    /// background; received bytes are cut into messages by GetMessageLength and handed to
    /// ProcessMessage. A failed connect or a broken link calls OnConnectError, which usually tries
    /// again with AsyncReConnect.
    /// </summary>
    public abstract class SocketClient : IDisposable
    {
        private readonly ProtocolType protocol;
        private readonly byte[] buffer;
        /// <summary>
        /// Count of bytes at the start of buffer that belong to a message not yet complete.
        /// </summary>
        private int head = 0;
        private string userId = "";
        private bool disposed = false;
        /// <summary>
        /// Used only for UDP: OnConnect waits for the first datagram.
        /// </summary>
        private bool heard = false;

        public Socket socket = null;
        public string LocalIP = "";
        public int LocalPort = 0;
        public string RemoteIP = "";
        public int RemotePort = 0;
        public string LastError = "";
        public DateTime LastErrorTime = DateTime.MinValue;
        public ConnectState ConnectState = ConnectState.Disconnected;

        protected SocketClient(ProtocolType protocol, int bufferSize)
        {
            this.protocol = protocol;
            buffer = new byte[bufferSize];
        }

        protected abstract void OnConnect(int port, string userId);
        protected abstract void OnConnectError(Exception ex);
        protected abstract int GetMessageLength(byte[] buffer, int beginIndex, int endIndex);
        protected abstract void ProcessMessage(byte[] buffer, int beginIndex, int length);

        public bool Connected
        {
            // For UDP, socket.Connected is not relied on.
            get { return ConnectState == ConnectState.Connected && socket != null && (protocol == ProtocolType.Udp || socket.Connected); }
        }

        public void AsyncConnect(string ip, int port)
        {
            AsyncConnect(ip, port, "");
        }

        public void AsyncConnect(string ip, int port, string userId)
        {
            RemoteIP = ip;
            RemotePort = port;
            this.userId = userId ?? "";
            // Clears leftover bytes so a partial message of the old link is never joined to the
            // new one.
            head = 0;
            heard = false;
            ConnectState = ConnectState.Connecting;
            try
            {
                if (protocol == ProtocolType.Udp)
                {
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    // LocalPort 0 lets the system pick the port. A bad LocalIP or ip throws, and
                    // the error goes to Fail.
                    socket.Bind(new IPEndPoint(LocalIP == "" ? IPAddress.Any : IPAddress.Parse(LocalIP), LocalPort));
                    socket.Connect(IPAddress.Parse(ip), port);
                    // A datagram link has no handshake: it is made when the first datagram comes.
                    ConnectState = ConnectState.Connected;
                    Receive(socket);
                    return;
                }
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Callbacks compare against this captured socket, so those of a replaced or closed
                // socket drop their result.
                Socket s = socket;
                s.BeginConnect(ip, port, ar =>
                {
                    try
                    {
                        s.EndConnect(ar);
                        if (s != socket) return;
                        Connect();
                    }
                    catch (Exception ex)
                    {
                        Fail(s, ex);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                Fail(socket, ex);
            }
        }

        private void Connect()
        {
            ConnectState = ConnectState.Connected;
            IPEndPoint local = socket.LocalEndPoint as IPEndPoint;
            if (local != null) LocalPort = local.Port;
            OnConnect(RemotePort, userId);
            Receive(socket);
        }

        private void Receive(Socket s)
        {
            // Receives into the space after the kept partial message. Callbacks run on thread-pool
            // threads, so OnConnect and ProcessMessage do too.
            s.BeginReceive(buffer, head, buffer.Length - head, SocketFlags.None, ar =>
            {
                try
                {
                    int n = s.EndReceive(ar);
                    if (s != socket) return;
                    // A read of zero bytes on TCP means the peer closed the link, which is handled
                    // as a reset by Fail.
                    if (n == 0 && protocol == ProtocolType.Tcp)
                        throw new SocketException((int)SocketError.ConnectionReset);
                    if (protocol == ProtocolType.Udp && !heard)
                    {
                        heard = true;
                        OnConnect(RemotePort, userId);
                    }
                    int end = head + n;
                    int begin = 0;
                    int length;
                    // GetMessageLength returns 0 or less while the message is incomplete, and the
                    // loop then waits for more bytes.
                    while (begin < end && (length = GetMessageLength(buffer, begin, end)) > 0)
                    {
                        ProcessMessage(buffer, begin, length);
                        begin += length;
                    }
                    // A message longer than the buffer can never complete, so it is dropped.
                    if (begin == 0 && end == buffer.Length)
                        begin = end;
                    // Moves the incomplete tail to the front. With end 100 and begin 80, 20 bytes
                    // move and head becomes 20.
                    Array.Copy(buffer, begin, buffer, 0, end - begin);
                    head = end - begin;
                    Receive(s);
                }
                catch (Exception ex)
                {
                    Fail(s, ex);
                }
            }, null);
        }

        private void Fail(Socket s, Exception ex)
        {
            // Returns for a stale socket, after Dispose, or when already down or waiting to
            // reconnect. OnConnectError therefore runs at most once per connect.
            if (s != socket || disposed || ConnectState == ConnectState.Disconnected || ConnectState == ConnectState.Reconnecting)
                return;
            LastError = ex.Message;
            LastErrorTime = DateTime.Now;
            // The closed socket stays until the next connect: a link that failed has a socket that
            // is not connected, one never made or dropped by Disconnect has none.
            try { if (s != null) s.Close(); }
            catch { }
            ConnectState = ConnectState.Disconnected;
            OnConnectError(ex);
        }

        private void Close()
        {
            // Clears socket first, so pending callbacks of the closed socket see a mismatch and
            // stop.
            Socket s = socket;
            socket = null;
            if (s == null) return;
            try { s.Close(); }
            catch { }
        }

        /// <summary>Connects again to the same end point after a second</summary>
        public void AsyncReConnect()
        {
            if (disposed) return;
            // The Reconnecting state makes Fail ignore late errors. A Disconnect during the wait
            // cancels the retry.
            ConnectState = ConnectState.Reconnecting;
            ThreadPool.QueueUserWorkItem(o =>
            {
                Thread.Sleep(1000);
                if (!disposed && ConnectState == ConnectState.Reconnecting)
                    AsyncConnect(RemoteIP, RemotePort, userId);
            });
        }

        /// <summary>Sends one line; the line end is added when missing</summary>
        public void SendMessage(string message)
        {
            // A line ending in "\n" alone is sent as it is. Any other line gets "\r\n".
            if (!message.EndsWith("\n")) message += "\r\n";
            byte[] bytes = App.MessageEncoding.GetBytes(message);
            try
            {
                Socket s = socket;
                // While not connected, the message is dropped without error.
                if (s == null || ConnectState != ConnectState.Connected) return;
                s.Send(bytes);
            }
            catch (Exception ex)
            {
                Fail(socket, ex);
            }
        }

        /// <summary>Tells Control who this program is, and which messages it wants</summary>
        public void SendIdentity()
        {
            System.Version v = App.ApplicationAssembly.GetName().Version;
            SendMessage("IDENTITY " + App.Identity + " " + Command.AppletInstance + " " + v);
            SendMessage("MESSAGE " + App.Identity + " " + Messages.Requested);
        }

        public void Disconnect()
        {
            // The state is set before Close, so errors of the closing socket are ignored by Fail.
            ConnectState = ConnectState.Disconnected;
            Close();
        }

        public void Dispose()
        {
            // Also stops a pending AsyncReConnect from connecting again.
            disposed = true;
            Disconnect();
        }
    }
}
