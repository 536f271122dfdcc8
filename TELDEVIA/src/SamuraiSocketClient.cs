using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using SyvoVio;

namespace Applets
{
	/// <summary>
	/// TCP link to the sound analyser. Commands and replies are samtcp XML documents
	/// (&lt;samtcp&gt;&lt;cmd&gt;RUN&lt;/cmd&gt;...&lt;/samtcp&gt;); each command carries a message id that its reply
	/// echoes. On connecting the client sends CONNECT; every reply is handed on by ReplyReceived.
	/// </summary>
	public class SamuraiSocketClient : SocketClient
	{
		public delegate void ReplyReceivedHandler(ObsiReply reply);
		public event ReplyReceivedHandler ReplyReceived;

		private static readonly byte[] EndTag = Encoding.UTF8.GetBytes("</samtcp>");
		private int messageId = 0;

		public SamuraiSocketClient() : base(ProtocolType.Tcp, 1 << 20)
		{
		}

		protected override void OnConnect(int port, string userId)
		{
			Logger.I.Write("Analyser connected at {0}:{1}", RemoteIP, port);
			SendSimpleCommand("CONNECT");
		}

		protected override void OnConnectError(Exception ex)
		{
			Logger.I.WriteError("SamuraiSocketClient.OnConnectError: {0}", ex.Message);
			AsyncReConnect();
		}

		/// <summary>A message ends with its &lt;/samtcp&gt; tag</summary>
		protected override int GetMessageLength(byte[] buffer, int beginIndex, int endIndex)
		{
			for (int n = beginIndex; n <= endIndex - EndTag.Length; n++)
			{
				int k = 0;
				while (k < EndTag.Length && buffer[n + k] == EndTag[k])
					k++;
				if (k == EndTag.Length)
					return n + k - beginIndex;
			}
			return 0;
		}

		protected override void ProcessMessage(byte[] buffer, int beginIndex, int length)
		{
			string message = Encoding.UTF8.GetString(buffer, beginIndex, length).Trim();
			Logger.I.WriteTrace("Analyser: {0}", message);
			ObsiReply reply;
			try
			{
				reply = new ObsiReply(message);
			}
			catch (Exception e)
			{
				Logger.I.WriteException(LogLevel.Error, e, "Analyser message \"{0}\"", message);
				return;
			}
			if (ReplyReceived != null)
				ReplyReceived(reply);
		}

		public void SendXmlData(string cmd, params XElement[] data)
		{
			XElement samtcp = new XElement("samtcp", new XElement("cmd", cmd), new XElement("messageid", ++messageId), data);
			string message = samtcp.ToString(SaveOptions.DisableFormatting);
			Logger.I.WriteDebug("To analyser: {0}", message);
			SendMessage(message);
		}

		public void SendSimpleCommand(string cmd)
		{
			SendXmlData(cmd);
		}

		/// <summary>Starts a measurement, named by the file's guid</summary>
		public void SendRun(string guid)
		{
			SendXmlData("RUN", new XElement("measurementname", guid));
		}

		public void SendStop()
		{
			SendSimpleCommand("STOP");
		}

		/// <summary>Locks or frees the analyser's own keys and screen</summary>
		public void SendUiLock(bool locked)
		{
			SendXmlData("UILOCK", new XElement("lock", locked ? "ON" : "OFF"));
		}

		public static T DeserializeXml<T>(string xml)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			using (StringReader reader = new StringReader(xml))
				return (T)serializer.Deserialize(reader);
		}
	}
}
