/*
 * Connects over TCP to one electronics unit and turns its byte stream into newline-delimited
 * messages. Each message has its trailing CR/LF removed and is passed to MessageServer.OnMessage
 * under the negated ElecName value. When a user id is given on connect, it waits 100 ms and then
 * sends either an IDENTITY line with the applet instance and assembly version (Master) or the user
 * id itself. A failed connect is logged and a reconnect is started. While the setup view is
 * visible, the first 42 bytes of each message are kept in ShowMessage.
 */
using System;
using System.IO;
using System.Net.Sockets;
using SyvoVio;
using System.Reflection;
using System.Threading;

namespace Applets
{
    public class ElecSocketClient : SocketClient
    {
        ElecName elecName = ElecName.None;
        string Subscription = "";
        public DateTime RxTime = DateTime.Now.AddMinutes(-10.0);
		public bool RxTimeout = true;
		public string ShowMessage = "";

		public ElecSocketClient(ElecName Name, string subscription, string MyIP, int BufferSize) : base(ProtocolType.Tcp, BufferSize)
        {
            elecName = Name;
			Subscription = subscription;
			LocalIP = MyIP;
		}

        protected override void OnConnect(int Port, string userId)
        {
			RxTimeout = false;
			// RxTime is set 10 seconds ahead of now on connect rather than to now.
			RxTime = DateTime.Now.AddSeconds(10.0);
			if (userId != "")
            {
				Thread.Sleep(100);
				if (elecName == ElecName.Master)
				{
					System.Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
					SendMessage("IDENTITY Control " + Command.AppletInstance.ToString() + " " + v.ToString());
				}
				else SendMessage(userId);
			}
        }

        protected override void OnConnectError(Exception ex)
        {
			Logger.I.WriteError("ElecSocketClient.OnConnectError: {0} {1}", elecName, ex.Message);
			AsyncReConnect();
        }

        protected override int GetMessageLength(byte[] buffer, int BeginIndex, int EndIndex)
        {
            // The length includes the newline: with BeginIndex 5 and '\n' at index 8 it returns
            // 8+1-5 = 4. A result of 0 means no complete line has arrived yet.
            for (int index = BeginIndex; index < EndIndex; index++)
                if (buffer[index] == '\n') return index + 1 - BeginIndex;
            return 0;
        }

        protected override void ProcessMessage(byte[] buffer, int beginIndex, int length)
        {
			int length1 = length;

			// Strips every trailing CR and LF. A message made only of terminators ends with
			// length1 at 0 and is dropped below.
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
            // Negating the enum value keeps electronics sources apart from the positive socket ids
            // that MessageServer uses, and OnMessage maps it back with (ElecName)(-id).
            ControlApplet.MessageServer.OnMessage((-(int)elecName), stream);
        }
    }
}
