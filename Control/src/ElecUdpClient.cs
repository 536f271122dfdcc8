/*
 * Exchanges newline-delimited datagrams with one electronics unit over UDP. The unit's enum number
 * sets the default ports and the last part of the remote address, and connecting starts inside the
 * constructor. Received lines are framed, trimmed of trailing CR/LF and passed to
 * MessageServer.OnMessage under the negated ElecName value, the same way as the TCP client. Each
 * receive refreshes RxTime and is logged at debug level. A failed connect is logged and a
 * reconnect is started.
 */
using System;
using System.IO;
using System.Net.Sockets;
using SyvoVio;

namespace Applets
{
    public class ElecUdpClient : SocketClient
    {
        ElecName elecName = ElecName.None;
        public DateTime RxTime = DateTime.Now.AddMinutes(-10.0);
        public bool RxTimeout = true;
        public string ShowMessage = "";

        public ElecUdpClient(ElecName Name, string MyIP, int BufferSize, int localport = 0, int remoteport = 0)
            : base(ProtocolType.Udp, BufferSize)
        {
            elecName = Name;
			int eNum = (int)elecName;
			LocalIP = MyIP;
			
            // A port argument of 0 selects the default. For eNum 3 that is local port 15943 and
            // remote port 15923.
            LocalPort = (localport == 0 ? (15940 + (int)eNum) : localport);
            // The unit number is appended as text to the ElecNetwork prefix, so unit 3 gets
            // ElecNetwork + "3".
            RemoteIP = ControlApplet.ElecNetwork + eNum.ToString();
			RemotePort = (remoteport == 0 ? (15920 + (int)eNum) : remoteport);

            // LocalIP and the ports must already be set here, because AsyncConnect is called
            // before the constructor returns.
            AsyncConnect(RemoteIP, RemotePort);
        }

        protected override void OnConnect(int Port, string userId)
        {
            RxTimeout = false;
            // Unlike the TCP client, the receive time is set to now with no extra margin.
            RxTime = DateTime.Now;
        }

        protected override void OnConnectError(Exception ex)
        {
			Logger.I.WriteError("ElecUdpClient.OnConnectError: {0}", ex.Message);
			AsyncReConnect();
        }

        protected override int GetMessageLength(byte[] buffer, int BeginIndex, int EndIndex)
        {
            // Returns the line length including '\n', or 0 while no newline lies between
            // BeginIndex and EndIndex.
            for (int index = BeginIndex; index < EndIndex; index++)
                if (buffer[index] == '\n') return index + 1 - BeginIndex;
            return 0;
        }

        protected override void ProcessMessage(byte[] buffer, int beginIndex, int length)
        {
            int length1 = length;

            // Removes all trailing CR and LF bytes. A message with nothing else is discarded by
            // the check below.
            while (length1 > 0)
            {
                if (buffer[beginIndex + length1 - 1] == '\n' || buffer[beginIndex + length1 - 1] == '\r')
                {
                    length1--;
                }
                else
                {
                    break;
                }
            }

            if (length1 == 0) return;

            MemoryStream stream;
            if (ControlApplet.Setup.Visible)
            { 
				int showLength = length1;
				if (showLength > 42) showLength = 42;
				ShowMessage = App.MessageEncoding.GetString(buffer, beginIndex, showLength);
                LastError = "";
            }
            stream = new MemoryStream(buffer, beginIndex, length1);

            RxTime = DateTime.Now;
            RxTimeout = false; 
            Logger.I.WriteDebug("UDP receive {0} bytes from {1}", length1, elecName);
            ControlApplet.MessageServer.OnMessage((-(int)elecName), stream);
        }
    }
}
