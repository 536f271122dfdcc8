using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DraleTra;
using DrsClientLib;
using SyvoVio;
using WeldaRel;

namespace DrsMainLib
{
	/// <summary>
	/// The message hub of a recording program: a TCP server for its applets speaking the DRS line
	/// protocol. An applet names itself with "IDENTITY name ..." and subscribes with
	/// "MESSAGE name group ...". Each line it sends goes to the subscribers of the line's first
	/// word and to the program through a MessageParser: DMI, GPS and other lines to the message
	/// handler, CTRL and FILE OPEN to record. CTRL lines are not passed on directly: the program's
	/// recording steps reach the applets as FILE and CTRL lines, this being one of its records.
	/// </summary>
	public class MessageServer : IRecord, IRequestStop
	{
		/// <summary>
		/// The hub's own sender id. Connections get ids from 2 up because lastId starts here and is
		/// incremented before use, so excluding ServerId excludes no applet.
		/// </summary>
		public const int ServerId = 1;
		/// <summary>
		/// Both arrays are indexed by the integer value of StationUnit and DegreeUnit, so their
		/// order must follow those enums.
		/// </summary>
		private static readonly string[] StationUnitNames = { "", "stationmeters", "meters", "kilometers", "inches", "feet", "yards", "miles", "stationfeet", "milesfeet" };
		private static readonly string[] DegreeUnitNames = { "", "degrees", "degreesminutes", "degreesminutesseconds" };

		private TcpListener listener;
		private Thread acceptThread;
		private MessageParser parser;
		private IMessageHandler messageHandler;
		private UnitConverter displayUnitConverter;
		private UnitConverter fileUnitConverter;
		private string name;
		private Dictionary<int, Connection> connections = new Dictionary<int, Connection>();
		private int lastId = ServerId;
		private volatile bool stopping;

		public int DmiDirection { get; private set; } = 1;
		public double DmiCalibration { get; private set; }

		/// <summary> name is the hub's name in the log </summary>
		public MessageServer(IRecord record, IMessageHandler messageHandler, UnitConverter displayUnitConverter,
			UnitConverter fileUnitConverter, int port, string name)
		{
			this.messageHandler = messageHandler;
			this.displayUnitConverter = displayUnitConverter;
			this.fileUnitConverter = fileUnitConverter;
			this.name = name;
			parser = new MessageParser(record, new Handler(this));

			listener = new TcpListener(IPAddress.Any, port);
			// Started in the constructor, so a port already in use throws to the caller before any
			// thread starts.
			listener.Start();
			Logger.I.Write("MessageServer \"{0}\" listening on port {1}", name, port);
			acceptThread = new Thread(AcceptThreadMain) { IsBackground = true, Name = "MessageServer" };
			acceptThread.Start();
		}

		public void SetDirection(int direction)
		{
			DmiDirection = direction;
			BroadcastString(ServerId, "SET DMI DIRECTION {0}", direction);
		}

		public void SetCalibration(double calibration)
		{
			DmiCalibration = calibration;
		}

		/// <summary> An applet's "SET DMI" sets the direction and, when given, the calibration </summary>
		public void OnSetDmiMessage(SetDmiMessage message)
		{
			DmiDirection = message.Direction;
			if (message.Calibration.HasValue)
				DmiCalibration = message.Calibration.Value;
		}

		/// <summary> Sends to the subscribers of the first word, except excludeId </summary>
		public void BroadcastString(int excludeId, string format, params object[] values)
		{
			string msg = string.Format(CultureInfo.InvariantCulture, format, values);
			Broadcast(msg, FirstWord(msg), excludeId);
		}

		public void BroadcastQuitMessage()
		{
			// A null group reaches every connection, whatever its subscriptions.
			Broadcast("CTRL EXIT", null, ServerId);
		}

		public void SendUnits()
		{
			Broadcast(UnitsLine(), "SET", ServerId);
			Broadcast(FileUnitsLine(), "FILE", ServerId);
		}

		private string UnitsLine()
		{
			return string.Format("SET UNITS {0} {1} {2}", displayUnitConverter.Metric ? "SI" : "US",
				StationUnitNames[(int)displayUnitConverter.StationUnit], DegreeUnitNames[(int)displayUnitConverter.DegreeUnit]);
		}

		private string FileUnitsLine()
		{
			return string.Format("FILE UNITS {0} {1}", fileUnitConverter.Metric ? "SI" : "US",
				StationUnitNames[(int)fileUnitConverter.StationUnit]);
		}

		#region IRecord: the program's recording steps to the applets

		public void PrepareRecording(PrepareInfo prepareInfo)
		{
			// A null prepareInfo counts as sent by the hub. Otherwise the requesting applet is
			// left out of the broadcast.
			int sender = prepareInfo?.SenderId ?? ServerId;
			if (!string.IsNullOrEmpty(prepareInfo?.MainFilename))
			{
				// Sent on the same thread before CTRL PREPARE, so each applet receives PATH and
				// NAME ahead of PREPARE.
				Broadcast("FILE PATH " + Path.GetDirectoryName(prepareInfo.MainFilename), "FILE", sender);
				Broadcast("FILE NAME " + Path.GetFileNameWithoutExtension(prepareInfo.MainFilename), "FILE", sender);
			}
			Broadcast("CTRL PREPARE", "CTRL", sender);
		}

		public void ArmRecording(ArmInfo armInfo)
		{
			Broadcast("CTRL ARM", "CTRL", armInfo.SenderId);
		}

		public void StartRecording(StartInfo startInfo)
		{
			Broadcast("CTRL START", "CTRL", startInfo.SenderId);
		}

		public void StopRecording(StopInfo stopInfo)
		{
			Broadcast("CTRL STOP", "CTRL", stopInfo.SenderId);
		}

		#endregion

		#region IRequestStop

		/// <summary>
		/// Ending the listener stops the accept loop, and closing the clients ends the receive
		/// threads. Completion is reported by IsStopped, which only watches the accept thread.
		/// </summary>
		public bool RequestStop()
		{
			stopping = true;
			listener.Stop();
			lock (connections)
			{
				foreach (var connection in connections.Values)
					connection.Client.Close();
			}
			return false;
		}

		public bool IsStopped()
		{
			return !acceptThread.IsAlive;
		}

		#endregion

		/// <summary> group null sends to every connection </summary>
		private void Broadcast(string msg, string group, int excludeId)
		{
			if (stopping)
			{
				Logger.I.Write("stopping, so ignore send of \"{0}\"", msg);
				return;
			}

			List<Connection> receivers;
			lock (connections)
			{
				// The receivers are copied under the lock and written to outside it, so blocking
				// writes do not hold the dictionary. Groups is read here under the same lock that
				// OnIdentity replaces it in.
				receivers = connections.Values.Where(p => p.Id != excludeId && (group == null || p.Groups.Contains(group))).ToList();
			}
			foreach (var connection in receivers)
			{
				if (group != "DMI" && group != "VELOCITY")
					Logger.I.WriteDebug("#{0}:{1} <- {2}", connection.Id, connection.Name, msg);
				Send(connection, msg);
			}
		}

		private void Send(Connection connection, string msg)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(msg + "\r\n");
			try
			{
				// Serializes writes from different threads, so lines to one connection do not
				// interleave.
				lock (connection)
				{
					connection.Stream.Write(bytes, 0, bytes.Length);
				}
			}
			catch (Exception ex)
			{
				Logger.I.WriteError("#{0}:{1} send failed: {2}", connection.Id, connection.Name, ex.Message);
				// Closing makes the receive thread's Read fail, and that thread removes the
				// connection.
				connection.Client.Close();
			}
		}

		private static string FirstWord(string line)
		{
			int space = line.IndexOf(' ');
			return space < 0 ? line : line.Substring(0, space);
		}

		private void AcceptThreadMain()
		{
			while (!stopping)
			{
				TcpClient client;
				try
				{
					client = listener.AcceptTcpClient();
				}
				catch (Exception ex)
				{
					if (!stopping)
						Logger.I.WriteException(1, ex, "MessageServer accept");
					break;
				}
				var connection = new Connection { Id = Interlocked.Increment(ref lastId), Client = client, Stream = client.GetStream() };
				lock (connections)
				{
					connections.Add(connection.Id, connection);
				}
				Logger.I.WriteDebug("#{0} connected", connection.Id);
				new Thread(() => ReceiveThreadMain(connection)) { IsBackground = true, Name = "MessageServer #" + connection.Id }.Start();
			}
			Logger.I.Write("MessageServer \"{0}\" stopped", name);
		}

		/// <summary> Cuts the received bytes into frames; text lines are handled, binary frames skipped </summary>
		private void ReceiveThreadMain(Connection connection)
		{
			byte[] buffer = new byte[4096];
			int end = 0;
			try
			{
				while (true)
				{
					// The buffer doubles while a frame is incomplete, e.g. 4096 to 8192.
					if (end == buffer.Length)
						Array.Resize(ref buffer, buffer.Length * 2);
					int count = connection.Stream.Read(buffer, end, buffer.Length - end);
					if (count <= 0)
						break;
					end += count;

					int begin = 0;
					while (begin < end)
					{
						CoreProtocol protocol;
						int length = CoreMessageUtil.GetMessageLength(buffer, begin, end, out protocol);
						// A length of 0 means the frame is incomplete, and its bytes wait for the
						// next read.
						if (length == 0)
							break;
						if (protocol == CoreProtocol.DccLineBased)
						{
							int n = length;
							while (n > 0 && (buffer[begin + n - 1] == '\n' || buffer[begin + n - 1] == '\r')) n--;
							if (n > 0)
								OnLine(connection, Encoding.UTF8.GetString(buffer, begin, n));
						}
						else
							Logger.I.WriteTrace("#{0}: {1} frame of {2} bytes skipped", connection.Id, protocol, length);
						begin += length;
					}
					// Array.Copy handles the overlapping ranges when the unconsumed tail moves to
					// the front.
					Array.Copy(buffer, begin, buffer, 0, end - begin);
					end -= begin;
				}
			}
			catch (Exception ex)
			{
				if (!stopping)
					Logger.I.WriteDebug("#{0}:{1} receive: {2}", connection.Id, connection.Name, ex.Message);
			}

			lock (connections)
			{
				connections.Remove(connection.Id);
			}
			connection.Client.Close();
			Logger.I.WriteDebug("#{0}:{1} disconnected", connection.Id, connection.Name);
		}

		private void OnLine(Connection connection, string line)
		{
			string group = FirstWord(line);
			if (group == "DMI" || group == "VELOCITY")
				Logger.I.WriteTrace("#{0}:{1} -> \"{2}\"", connection.Id, connection.Name, line);
			else
				Logger.I.WriteDebug("#{0}:{1} -> \"{2}\"", connection.Id, connection.Name, line);

			// These lines are meant for the hub. Every other line goes to the subscribers of its
			// first word except the sender, before it is parsed. CTRL reaches applets only through
			// the IRecord steps.
			if (group != "IDENTITY" && group != "MESSAGE" && group != "HWND" && group != "CTRL")
				Broadcast(line, group, connection.Id);

			try
			{
				// A line the parser rejects is logged, and the connection stays open.
				parser.HandleDccMessage(connection.Id, line);
			}
			catch (Exception ex)
			{
				Logger.I.WriteException(1, ex, "#{0}:{1} \"{2}\"", connection.Id, connection.Name, line);
			}
		}

		/// <summary> A first subscription is answered with the units </summary>
		private void OnIdentity(IdentityMessage identity)
		{
			Connection connection;
			lock (connections)
			{
				if (!connections.TryGetValue(identity.SenderId, out connection))
					return;
			}
			if (identity.Name != null)
				connection.Name = identity.Name;
			if (identity.Subscriptions != null)
			{
				// The units go out only after the first subscription. Later MESSAGE lines replace
				// the groups without resending them.
				bool first = !connection.Welcomed;
				connection.Welcomed = true;
				lock (connections)
				{
					connection.Groups = new HashSet<string>(identity.Subscriptions);
				}
				Logger.I.WriteTrace("#{0}:{1} subscribes to {2}", connection.Id, connection.Name, string.Join(" ", identity.Subscriptions));
				if (first)
				{
					Send(connection, UnitsLine());
					Send(connection, FileUnitsLine());
				}
			}
		}

		/// <summary> The parser's results: identities and SET DMI are taken here, all go on to the program </summary>
		private class Handler : IMessageHandler
		{
			private MessageServer server;

			public Handler(MessageServer server)
			{
				this.server = server;
			}

			public void OnDmi(int senderId, double dmiMeter)
			{
				server.messageHandler.OnDmi(senderId, dmiMeter);
			}

			public void OnGps(int senderId, GpsMessage gpsMessage)
			{
				server.messageHandler.OnGps(senderId, gpsMessage);
			}

			public void OnMessage(DraleTra.Message message)
			{
				// Identity and SET DMI are applied to the hub before the program sees the message.
				if (message is IdentityMessage identity)
					server.OnIdentity(identity);
				else if (message is SetDmiMessage setDmi)
					server.OnSetDmiMessage(setDmi);
				server.messageHandler.OnMessage(message);
			}
		}

		private class Connection
		{
			public int Id { get; set; }
			public string Name { get; set; } = "";
			public TcpClient Client { get; set; }
			public NetworkStream Stream { get; set; }
			public HashSet<string> Groups { get; set; } = new HashSet<string>();
			public bool Welcomed { get; set; }
		}
	}
}
