/*
 * Wraps a TCP connection that carries two framings on one stream: binary DRS messages and
 * newline-ended text lines. The constructor builds an IDENTITY line and a MESSAGE subscription
 * line, and OnConnect sends them together as soon as the socket is up. For each incoming frame,
 * CoreMessageUtil finds the size and protocol, and ProcessMessage routes it to one of two
 * caller-supplied callbacks. Both callbacks are invoked without a null check, so they need to be
 * assigned before data arrives.
 */
using System;
using System.Text;
using System.Net;
using SyvoVio;
using DraleTra;

namespace DrsClientLib
{
	// ************************************** AsyncAppletClient *****************************************************

	// client socket to DrsServer that handles the line based protocol
	public class AsyncAppletClient : AsyncTcpClient
	{
		private Encoding encoder;                    // used for line based communication
		private string connectMessages;
		public Action<byte[]> ProcessDrsMessageFunc { get; set; }
		public Action<string> ProcessLineMessageFunc { get; set; }

		public AsyncAppletClient(string name, string version, string serialnumber, bool unicode, string messages, string cap="")
		{
			// Text lines are encoded and decoded as UTF8 when unicode is set, otherwise as ASCII,
			// and the IDENTITY line advertises the same choice.
			encoder = unicode ? Encoding.UTF8 : Encoding.ASCII;

			// With no subscription list, the client subscribes to its own name followed by SET;
			// for example, name "Viewer" produces the line "MESSAGE Viewer SET".
			if (String.IsNullOrEmpty(messages)) messages = name + " SET";
			connectMessages = String.Format("IDENTITY {0} {1} {2} {3}\nMESSAGE {4}", name, 
				version, serialnumber, unicode ? "UTF8" : "Default", messages);
		}


		protected override int GetMessageLength(byte[] buffer, int beginIndex, int endIndex)
		{
			CoreProtocol protocol;
			return CoreMessageUtil.GetMessageLength(buffer, beginIndex, endIndex, out protocol);
		}


		public void AsyncConnect(IPEndPoint ipEndpoint)
		{
			AsyncConnect(ipEndpoint, "");
		}
		

		/// <summary>
		/// Identity and subscriptions go out as one send right after connecting, and a send failure
		/// is swallowed by SendNoThrow.
		/// </summary>
		protected override void OnConnect(int localPort)
		{
			SendNoThrow(connectMessages);
		}

		// send a packet of text, ending in \n, with proper encoding UTF8 or ASCII
		public void SendNoThrow(string msg)
		{
			try { SendLine(encoder, msg); }
			catch { }
		}


		public void SendBufferNoThrow(byte[] buffer, int len = 0)
		{
			try { SendBuffer(buffer, len); }
			catch { }
		}

		protected override void OnConnectError(Exception ex)
		{
			Logger.I.WriteError("AsyncAppletSocket.OnConnectError: {0}", ex.Message);
		}


		protected override void ProcessMessage(byte[] buffer, int beginIndex, int length)
		{
			CoreProtocol protocol;
			// The length is recomputed here only to learn this frame's protocol, and the returned
			// value is ignored.
			CoreMessageUtil.GetMessageLength(buffer, beginIndex, beginIndex + length, out protocol);

			if (protocol == CoreProtocol.DrsMessage)
			{
				// The DRS callback receives just this frame's bytes, starting at beginIndex and
				// running for length bytes.
				ProcessDrsMessageFunc(Util.SubArray(buffer, beginIndex, length));
			}
			else if (protocol == CoreProtocol.DccLineBased)
			{
				// cut of line-end chars
				while (length > 0 && (buffer[beginIndex + length - 1] == '\n' || buffer[beginIndex + length - 1] == '\r')) length--;
				// Trailing \n and \r bytes were stripped above, so "CTRL START\r\n" reaches the
				// callback as "CTRL START".
				string line = encoder.GetString(buffer, beginIndex, length);
				ProcessLineMessageFunc(line);
			}
			else
				Logger.I.WriteError("Did not expect {0}", protocol);
		}
	}

}
