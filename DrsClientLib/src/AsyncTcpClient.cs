using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SyvoVio;

namespace DrsClientLib
{
	// ************************************** AsyncTcpClient *****************************************************

	/// <summary>
	/// TCP client that connects and receives in the background. Received bytes are kept in a
	/// buffer and cut into messages by GetMessageLength; each whole message goes to ProcessMessage.
	/// </summary>
	public class AsyncTcpClient
	{
		private TcpClient client;
		private NetworkStream stream;
		private string name = "";
		private readonly object sendLock = new object();

		public bool Connected
		{
			get
			{
				var c = client;
				return c != null && c.Connected;
			}
		}

		/// <summary>
		/// Length of the first whole message in buffer[beginIndex, endIndex), 0 while more bytes are
		/// needed. By default all received bytes are one message.
		/// </summary>
		protected virtual int GetMessageLength(byte[] buffer, int beginIndex, int endIndex)
		{
			return endIndex - beginIndex;
		}

		protected virtual void ProcessMessage(byte[] buffer, int beginIndex, int length)
		{
		}

		protected virtual void OnConnect(int localPort)
		{
		}

		protected virtual void OnConnectError(Exception ex)
		{
		}

		/// <summary>
		/// Returns at once; OnConnect or OnConnectError is called when the connect ends. The name is
		/// used in the log.
		/// </summary>
		public void AsyncConnect(IPEndPoint ipEndpoint, string name)
		{
			this.name = name;
			Task.Run(() => Connect(ipEndpoint));
		}

		private async Task Connect(IPEndPoint ipEndpoint)
		{
			var tcp = new TcpClient();
			try
			{
				await tcp.ConnectAsync(ipEndpoint.Address, ipEndpoint.Port);
			}
			catch (Exception ex)
			{
				tcp.Close();
				OnConnectError(ex);
				return;
			}
			lock (sendLock)
			{
				client = tcp;
				stream = tcp.GetStream();
			}
			Logger.I.WriteDebug("AsyncTcpClient {0} connected to {1}", name, ipEndpoint);
			OnConnect(((IPEndPoint)tcp.Client.LocalEndPoint).Port);
			await Receive(tcp, tcp.GetStream());
		}

		private async Task Receive(TcpClient tcp, NetworkStream input)
		{
			var buffer = new byte[4096];
			int begin = 0, end = 0;
			try
			{
				while (true)
				{
					if (end == buffer.Length)
					{
						// keep the unfinished message: move it to the front, or make room for it
						if (begin > 0)
						{
							Buffer.BlockCopy(buffer, begin, buffer, 0, end - begin);
							end -= begin;
							begin = 0;
						}
						else
							Array.Resize(ref buffer, buffer.Length * 2);
					}
					int count = await input.ReadAsync(buffer, end, buffer.Length - end);
					if (count == 0)
						break;
					end += count;

					int length;
					while (begin < end && (length = GetMessageLength(buffer, begin, end)) > 0)
					{
						ProcessMessage(buffer, begin, length);
						begin += length;
					}
					if (begin == end)
						begin = end = 0;
				}
			}
			catch (Exception ex)
			{
				Logger.I.WriteError("AsyncTcpClient {0}: {1}", name, ex.Message);
			}
			lock (sendLock)
			{
				if (client == tcp)
				{
					client = null;
					stream = null;
				}
			}
			tcp.Close();
			Logger.I.WriteDebug("AsyncTcpClient {0} disconnected", name);
		}

		/// <summary>
		/// Closes the connection; its receive ends.
		/// </summary>
		public void Close()
		{
			lock (sendLock)
			{
				client?.Close();
				client = null;
				stream = null;
			}
		}

		// sends text followed by \n
		public void SendLine(Encoding encoding, string line)
		{
			var bytes = encoding.GetBytes(line + "\n");
			SendBuffer(bytes, bytes.Length);
		}

		/// <summary>
		/// Sends the first len bytes of buffer, the whole buffer when len is 0. Throws when not
		/// connected.
		/// </summary>
		public void SendBuffer(byte[] buffer, int len)
		{
			lock (sendLock)
			{
				if (stream == null)
					throw new IOException("AsyncTcpClient " + name + " not connected");
				stream.Write(buffer, 0, len == 0 ? buffer.Length : len);
			}
		}
	}
}
