/*
 * Routes text lines between applets connected to this TCP server (positive connection ids) and
 * electronics units (negative ids built from ElecName). Two shared tables hold the state:
 * registered connections by id, and a map from group name (the first word of a message) to
 * subscriber ids. OnMessage trims each incoming line, handles forwarding, control and identity
 * keywords, and broadcasts everything else to the group of its first word. GotIDMessage registers
 * peers, records unit versions, triggers firmware actions, rebuilds subscriptions and sends new
 * peers the current settings. StartApplet launches applet processes. Both tables are locked when
 * changed, and once stopping is set broadcasts are dropped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

using DraleTra;
using DrsClientLib;
using SyvoVio;

namespace Applets
{
    public class MessageServer : ThreadTcpServer<SocketContext>
    {
        /// <summary>
        /// Copied verbatim into the command line of every applet that StartApplet launches.
        /// </summary>
        public string UserLevel = "/UA";
		public readonly char[] LineTerminators = { '\r', '\n' };
        public const int ServerId = 1;
        public const string ALL_GROUP = "*";
        /// <summary>
        /// Set by OnStopping. After that, both BroadcastMessage overloads log and discard every
        /// message.
        /// </summary>
        bool stopping = false;
        /// <summary>
        /// Each Embedded field holds the negated id of the electronics unit that last sent that
        /// keyword; -1 means none has. Once one is set, the same keyword from socket connections is
        /// no longer broadcast.
        /// </summary>
        int EmbeddedDMI = -1;
        int EmbeddedVelocity = -1;
        int EmbeddedGPS = -1;
        int EmbeddedIMS = -1;
        /// <summary>
        /// Turned on by CTRL DRIFT with a 5-second deadline and off by CTRL DONE. While on, SET
        /// broadcasts exclude receiver -15 instead of ServerId.
        /// </summary>
        bool CP15Relax = false;
        DateTime CP15RelaxTimeOut = DateTime.Now;

        /// <summary>
        /// Maps a group name to receiver ids. The "*" group receives every id that has registered
        /// subscriptions through a MESSAGE line.
        /// </summary>
        private Dictionary<string, List<int>> subscribers;
        /// <summary>
        /// Filled only by GotIDMessage, so ids that never identified themselves are named "None"
        /// and skipped by broadcasts.
        /// </summary>
        private Dictionary<int, Connection> connections;

        public MessageServer(int port):base(port)
        {
            this.subscribers = new Dictionary<string, List<int>>();
            this.connections = new Dictionary<int, Connection>();
        }

        public override int GetMessageLength(byte[] buffer, int beginIndex, int endIndex)
        {
            CoreProtocol p;
            // Framing is delegated to CoreMessageUtil, and the detected protocol is discarded.
            return CoreMessageUtil.GetMessageLength(buffer, beginIndex, endIndex, out p);
        }

        /// <summary>
        /// Removes one occurrence of id from every group list and logs the groups it left.
        /// GotIDMessage calls it while already holding the lock, which is allowed because Monitor
        /// locks are re-entrant for the same thread.
        /// </summary>
        private void UnSubscribe(int id)
        {
			lock (subscribers)
			{
				string result = "";
				foreach (var pair in subscribers)
					if (pair.Value.Remove(id))
						result += " " + pair.Key;
				if (result != "")
					Logger.I.WriteTrace(string.Format("#{0}:{1} unsubscribes to", id, GetNameFromId(id, true)) + result);
			}
        }

        public override void OnConnectionClose(int id)
        {
			// Unbinding the app target clears Started so that StartApplet may launch it again. It
			// also resets ConnectionID to 0, so sends by app name skip it.
			foreach (AppTarget apptarget in ControlTargets.Apps)
				if (apptarget.ConnectionID == id)
				{
					apptarget.Started = false;
					apptarget.ConnectionID = 0;
				}

			Logger.I.WriteDebug("#{0}:{1} unsubscribes", id, GetNameFromId(id, true));
            UnSubscribe(id);
            lock (connections)
            {
				connections.Remove(id);
			}
        }

		public int ConnectionCount()
		{
			lock (connections)
			{
				return connections.Count;
			}
		}

		public override void OnMessage(int id, MemoryStream message)
		{
			string name = "";
			int instance = 1;

			byte[] msgbytes = message.ToArray();
			int len = msgbytes.Length;
			// At most two trailing terminators are removed, for example "ABC\r\n" with length 5
			// becomes 3.
			if (len > 0 && (msgbytes[len - 1] == '\n' || msgbytes[len - 1] == '\r')) len--;
			if (len > 0 && (msgbytes[len - 1] == '\n' || msgbytes[len - 1] == '\r')) len--;
			// Positive ids take the registered connection name. Negative ids are electronics units
			// named from the ElecName value -id.
			if (id > 0)
			{
				if (connections.ContainsKey(id)) name = connections[id].Name;
			}
			else
			{
				name = ((ElecName)(-id)).ToString();
			}
			if (len <= 0)
				Logger.I.Write("#{0}:{1} EMPTY MESSAGE(" + len + ")", id, GetNameFromId(id, true));
			else
			{
				string msg = App.MessageEncoding.GetString(msgbytes, 0, len);
				if (IsAnnoying(msg))
					Logger.I.WriteTrace("#{0}:{1} -> \"{2}\"", id, GetNameFromId(id, true), msg);
				else
					Logger.I.WriteDebug("#{0}:{1} -> \"{2}\"", id, GetNameFromId(id, true), msg);

				// Lines starting with "!" are only logged.
				if (msg.StartsWith("!"))
					return;

				// "$" lines from the GPS source go directly to the DPU and EPU units. Lines from
				// any other source go to the app connection named GPS, if it is connected.
				if (msg.StartsWith("$"))
				{
					if (name == "GPS")
					{
						Logger.I.WriteDebug("#X:DPU/EPU <- \"{0}\"", msg);
						ControlTargets.Elec[(int)eTarget.DPU].SendMessage(msg);
						ControlTargets.Elec[(int)eTarget.EPU].SendMessage(msg);
					}
					else SendMessage("GPS", msg);
					return;
				}
				else if (msg.StartsWith("ACK CTRL EXIT"))
				{
					return;
				}
				else
				{
					// Splits into at most three parts: the keyword, the second word and the rest.
					// "SET UNITS SI M DEG" gives ["SET", "UNITS", "SI M DEG"].
					string[] keys = msg.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
					string[] values = new string[] { "" };
					if (keys.Length == 0)
					{
						return;
					}
					bool send = true;
					switch (keys[0])
					{
						case "DCHK":
							if (keys.Length < 2) return;
							// The checksum is stored and the line is still broadcast.
							DFTP.ElecCheckSum = Util.ToI(keys[1]);
							break;

						case "IDENTITY":
						case "MESSAGE":
						case "HWND":
							// Identity-type lines are consumed by GotIDMessage and never
							// broadcast.
							GotIDMessage(id, msg, keys);
							return;

						case "CP15SHOE":
						case "CP15":
						case "RSP3BOOT":
						case "RSP4BOOT":
							// In these keywords the keyword itself is the name looked up, so
							// GotIDMessage starts at keys[0].
							GotIDMessage(id, msg, keys, true);
							return;

						case "CTRL":
							if (keys.Length < 2) return;
							switch (keys[1])
							{
								case "EXIT":
									// EXIT ends the whole application when auto-exit is set;
									// otherwise it only stops the display. Either way it is not
									// broadcast.
									if (ControlApplet.OptionAutoExit)
									{
										App.ExitFlag = true;
									}
									else
									{
										ControlApplet.Display.StopFlag = true;
									}
									if (id == -(int)eTarget.Iodine)
									{
										ControlTargets.Apps[(int)AppName.Playback].Started = false;
									}
									return;

								case "QUIT":
									return;

								case "FOCUS":
									Messages.ReleaseFocus();
									return;

								// DRIFT and DONE fall through to the broadcast after changing the
								// relax window.
								case "DRIFT":
									CP15Relax = true;
									CP15RelaxTimeOut = DateTime.Now.AddSeconds(5);
									break;

								case "DONE":
									CP15Relax = false;
									break;
							}
							break;

						case "SET":
							if (CP15Relax)
							{
								// The 5-second deadline is checked only when the next SET arrives,
								// and an expired window is cleared before the exclusion is chosen.
								if (CP15RelaxTimeOut < DateTime.Now) CP15Relax = false;
								if (CP15Relax) instance = -15;
							}
							break;

						case "STATUS":
							// STATUS READY from RspSink or FwdFast only sets the matching flag.
							// From any other source it is broadcast.
							if (keys.Length >= 2 && keys[1] == "READY")
							{
								if (name == "RspSink")
								{
									ControlApplet.RspSinkReady = true;
									return;
								}
								if (name == "FwdFast")
								{
									ControlApplet.FwdFastReady = true;
									return;
								}
							}
							break;

						case "DMI":
							// Example: after the unit with ElecName value 4 sends DMI, EmbeddedDMI
							// is 4. From then on, DMI from any applet socket is suppressed, while
							// DMI from units is still broadcast.
							if (id > 0) { if (EmbeddedDMI >= 0) send = false; }
							else EmbeddedDMI = -id;
							break;

						case "VELOCITY":
							if (id > 0) { if (EmbeddedVelocity >= 0) send = false; }
							else EmbeddedVelocity = -id;
							break;

						case "GPS":
							if (id > 0) { if (EmbeddedGPS >= 0) send = false; }
							else EmbeddedGPS = -id;
							break;

						case "IMS":
							if (id > 0) { if (EmbeddedIMS >= 0) send = false; }
							else EmbeddedIMS = -id;
							break;

						case "":
							break;
					}
					// The group is the first word. The sender is excluded, along with instance,
					// which is ServerId unless the CP15 relax window changed it.
					if (send) BroadcastMessage(msg, id, instance);
					// RSPDATA LEFT and RIGHT lines are also sent to the VCU over UDP, except the
					// ones whose value starts with 2000.
					if (msg.StartsWith("RSPDATA LEFT"))
						if (!msg.StartsWith("RSPDATA LEFT 2000")) // To avoid spurious error from forward flipped
						{
							if (Logger.I.LogMessages) Logger.I.Write("SEND to VCU on UDP: \"" + msg + "\"");
							ControlTargets.UdpToVCU.SendMessage(msg);
						}

					if (msg.StartsWith("RSPDATA RIGHT"))
						if (!msg.StartsWith("RSPDATA RIGHT 2000")) // To avoid spurious error from forward flipped
						{
							if (Logger.I.LogMessages) Logger.I.Write("SEND to VCU on UDP: \"" + msg + "\"");
							ControlTargets.UdpToVCU.SendMessage(msg);
						}

					// These keywords are parsed locally as well. CTRL EXIT, QUIT and FOCUS
					// returned earlier, so they never reach this step.
					if (keys[0] == "STATUS" || keys[0] == "CTRL" || keys[0] == "SET" || keys[0] == "FILE")
						Messages.ParseMessage(msg);
				}					
			}
		}

		/// <summary>
		/// High-rate prefixes are logged at trace level instead of debug.
		/// </summary>
		public static bool IsAnnoying(string msg)
		{
			if (msg.StartsWith("DRIVE ")) return true;
			else if (msg.StartsWith("INPUTS FAST ")) return true;
			else if (msg.StartsWith("ARRAY ")) return true;
			else return false;
		}

		public override void OnStopping()
        {
            // The flag is set before the loop so that no broadcast can follow the exit. The two
            // commands go out as one string, and SendString ends it with CRLF.
            stopping = true;
            lock (connections)
            {
                foreach (var pair in connections)
                {
                    SendMessage(pair.Key, "CTRL EXIT" + Environment.NewLine + "CTRL QUIT");
                }
            }
        }

		public void BroadcastQuitMessage()
		{
			// Group "*" reaches every id that has sent a subscription; only ServerId is excluded.
			BroadcastMessage("CTRL EXIT", "*", ServerId, ServerId);
		}

        public void BroadcastMessage(string msg, string group = null)
        {
            // Without a group, the text before the first space becomes the group.
            if (string.IsNullOrEmpty(group))
                BroadcastMessage(msg, msg.Substring(0, msg.IndexOf(' ')), ServerId, ServerId);
            else
                BroadcastMessage(msg, group, ServerId, ServerId);
        }

        public void BroadcastMessage(string msg, int excludeId, int excludeId2 = ServerId)
        {
            // A message without a space uses the whole text as its group, so "FOCUS" goes to group
            // "FOCUS".
            int sp = msg.IndexOf(' ');
            BroadcastMessage(msg, sp < 0 ? msg : msg.Substring(0, sp), excludeId, excludeId2);
        }

        public void BroadcastString(int excludeId, string format, params object[] values)
        {
            // Invariant culture keeps numbers such as handles and ids free of locale-specific
            // formatting.
            string msg = string.Format(CultureInfo.InvariantCulture, format, values);
            BroadcastMessage(msg, msg.Substring(0, msg.IndexOf(' ')), excludeId);
        }

        /// <summary>
        /// Core text broadcast. It sends to every id in the group except the two excluded ids and
        /// ids whose name resolves to "None", meaning positive ids with no registered connection.
        /// </summary>
        public void BroadcastMessage(string msg, string group, int excludeId, int excludeId2 = ServerId)
        {
            if (stopping)
            {
                Logger.I.Write("stopping, so ignore send of \"{0}\"", msg);
                return;
            }

            lock (subscribers)
            {
                if (subscribers.ContainsKey(group))
                {
                    foreach (int receiver_id in subscribers[group])
                    {
                        string name = GetNameFromId(receiver_id, false);
                        if (receiver_id != excludeId && receiver_id != excludeId2 && name != "None")
                        {
                            // High-rate DMI, RTDMI and VELOCITY sends are not logged.
                            bool spam = (group == "DMI" || group == "RTDMI" || group == "VELOCITY");
                            if (!spam)
                                Logger.I.WriteDebug("#{0}:{1} <- {2}", receiver_id, GetNameFromId(receiver_id, true), msg);
							SendMessage(receiver_id, msg);
						}
                    }
                }
            }
        }

        /// <summary>
        /// The group comes from the message, and only the sender is excluded. DualMessage is sent
        /// as a text line; any other message is protobuf-serialized with its type code. A type code
        /// of 2^24 or more throws inside the lock, so the remaining receivers are not reached.
        /// </summary>
        public void BroadcastMessage(Message message)
        {
            if (stopping)
            {
                Logger.I.Write("stopping, so ignore send of 0x{0:x}", message.GetTypeCode());
                return;
            }

            lock (subscribers)
            {
                string group = message.GetGroupName();
                if (subscribers.ContainsKey(group))
                {
                    foreach (int receiver_id in subscribers[group])
                    {
                        string name = GetNameFromId(receiver_id, false);
                        if (receiver_id != message.SenderId && name != "None")
                        {
                            Logger.I.Write("#{0}:{1} -> {2}:{3} : \"{4}\"", message.SenderId, GetNameFromId(message.SenderId, false), receiver_id, GetNameFromId(receiver_id, true), message);
                            if (message is DualMessage)     // Lineproto
                            {
                                SendMessage(receiver_id, ((DualMessage)message).ToLine());
                            }
                            else   // Binary protocol
                            {
                                if (message.GetTypeCode() >= (1u << 24))
                                    throw new ArgumentException("GetTypeCode() too big");
                                MemoryStream ms = new MemoryStream();
                                SerializeUtil.WriteProtobufMessage(ms, message, message.GetTypeCode());
                                SendMessage(receiver_id, ms);
                            }
                        }
                    }
                }
            }
        }

        private void SendStream(int ReceiverId, MemoryStream stream)
        {
			// Streams go only to socket ids above ServerId; other ids receive nothing.
			if (ReceiverId > ServerId)
				Send(ReceiverId, stream);
        }

        private void SendString(int ReceiverId, string msg)
        {
			// Socket receivers get CRLF appended. Other ids are routed to the electronics unit at
			// index -ReceiverId, so -3 goes to Elec[3].
			if (ReceiverId > ServerId)
				Send(ReceiverId, msg + "\r\n"); 
			else
			{
				ControlTargets.Elec[-ReceiverId].SendMessage(msg);
			}
		}

        private void SendMessages(int ReceiverId, params string[] messages)
        {
            // Joins the lines with CRLF and trims the trailing terminator, because SendString adds
            // the final one. ("A", "B") becomes "A\r\nB" plus "\r\n" in a single send.
            StringBuilder r = new StringBuilder();
			foreach (var message in messages)
			{
				r.Append(message);
				r.Append("\r\n");
			}
			SendString(ReceiverId, r.ToString().TrimEnd(LineTerminators));
		}

		private void SendMessages(string appname, params string[] messages)
		{
			int Id = GetIdFromAppName(appname);
			if (Id != 0) SendMessages(Id, messages);
		}

		/// <summary>
		/// Returns the ConnectionID of the named app target, which is 0 when it is not connected. A
		/// name that Enum.Parse rejects leaves appnum at 0. Callers treat 0 as "no receiver".
		/// </summary>
		private int GetIdFromAppName(string appname)
		{
			int Id = 0;
			int appnum = 0;
			try
			{
				appnum = (int)Enum.Parse(typeof(AppName), appname);
			}
			catch
			{
			}

			if (appnum != (int)AppName.None)
			{
				Id = ControlTargets.Apps[appnum].ConnectionID;
			}
			return Id;
		}

        /// <summary>
        /// A registered connection's name gets its instance number appended when addinstance is set
        /// and the instance is not 1, so "Viewer" becomes "Viewer2". Otherwise, low ids map to
        /// ElecName(-id), ServerId maps to "Me" and anything else to "None".
        /// </summary>
        private string GetNameFromId(int id, bool addinstance = false)
        {
            string name = "";
            try
            {
                if (id > ServerId && connections.ContainsKey(id))
                    name = connections[id].Name;
            }
            catch { }
			if (name != "")
			{
				if (addinstance)
				{
					int instversion = connections[id].Instance;
					if (instversion != 1)
						name += connections[id].Instance.ToString();
				}
				return name;
			}
            else if (id <= (int)ElecName.None)
                return ((ElecName)(-id)).ToString();
            else if (id == ServerId)
                return "Me";
            else
                return "None";
        }

        private void SendMessage(int ReceiverId, string msg)
        {
            SendString(ReceiverId, msg);
        }

        public void SendMessage(string appname, string msg)
        {
            int Id = GetIdFromAppName(appname);
            if (Id != 0) SendString(Id, msg);
        }

        private void SendMessage(int ReceiverId, MemoryStream stream)
        {
            SendStream(ReceiverId, stream);
        }

        private void SendMessage(string appname, MemoryStream stream)
        {
            int Id = GetIdFromAppName(appname);
            if (Id != 0) SendStream(Id, stream);
        }

        /// <summary>
        /// Sends every current group name except "*" to Elec[0] in one MESSAGE Control line.
        /// </summary>
        private void SendAllSubscribedKeys()
        {
            lock (subscribers)
            {
				string keys = "";
				foreach (var pair in subscribers)
					if (pair.Key != "*")
						keys += " " + pair.Key;
				if (keys != "")
				{
					string m = "MESSAGE Control " + keys;
					ControlTargets.Elec[0].SendMessage(m);
				}
			}
        }

        /// <summary>
        /// keys holds the keyword, the name and the rest, and the rest is split into up to 32
        /// values. For IDENTITY, values[0] is the instance, [1] the version, [2] the serial, [4]
        /// the engine and, for Rsp2, [7] the FAST flag. For boot keywords, [0] to [2] are version,
        /// serial and engine.
        /// </summary>
        private void GotIDMessage(int id, string msg, string[] keys, bool oldboot = false)
        {
            bool isNew = false;
            // Lines with fewer than three words are ignored.
            if (keys.Length < 3) return;

            int imax = -1;
            string[] values = new string[] { "" };
            values = keys[2].Split(new char[] { ' ' }, 32, StringSplitOptions.RemoveEmptyEntries);
            imax = values.Length - 1;

            int appnum = 0;
            AppTarget apptarget = null;
            int electarget = 0;
            ElecTarget elec = null;
			int instance = 1;
			int ikey = 1;
			if (oldboot) ikey = 0;
			try
			{
				// The name is tried first as an AppName and then as an ElecIdentity. A unit that
				// has an associated app also sets apptarget.
				appnum = (int)Enum.Parse(typeof(AppName), keys[ikey]);
				if (appnum != (int)AppName.None)
					apptarget = ControlTargets.Apps[appnum];
			}
			catch { }
			if (appnum == 0)
			{
				try
				{
					electarget = (int)Enum.Parse(typeof(ElecIdentity), keys[ikey]);
					if (electarget != (int)eTarget.None)
					{
						elec = ControlTargets.Elec[electarget];
						if (elec.AppName != AppName.None)
						{
							apptarget = ControlTargets.Apps[(int)elec.AppName];
						}
					}
				}
				catch { }
			}
            lock (connections)
            {
                if (keys[0] == "IDENTITY" | oldboot)
                {
					if (appnum != (int)AppName.None)
					{
						try
						{
							instance = values[0].ToI();
						}
						catch
						{
						}
						// Only instance 1 becomes the app's ConnectionID, so sends by app name
						// reach the first instance.
						if (instance == 1)
							apptarget.ConnectionID = id;
					}
					// The first identity from an id registers it, and isNew later triggers
					// subscription and the initial settings.
					if (!connections.ContainsKey(id))
                    {
                        connections.Add(id, new Connection{ Id = id, Name = keys[1], Instance = instance, LineBasedProtocol = true });
                        isNew = true;
                    }
					if (electarget != (int)eTarget.None)
					{
 						// A unit's identity line is relayed to its app's connection when that app
 						// is connected.
 						if (apptarget != null && apptarget.ConnectionID != 0)
						{
							SendMessage(apptarget.ConnectionID, msg);
						}
						// A unit with no recorded version is sent "/DDC".
						if (elec.Version == "")
						{
							elec.SendMessage("/DDC");
						}
						try
						{ 
							if (oldboot)
							{
								if (keys[1] == "@")
								{
									elec.Version = "3.0";
								}
								else
								{
									if (imax >= 0) elec.Version = values[0];
									if (imax >= 1) elec.SerialNumber = values[1];
									if (imax >= 2) elec.Engine = values[2];
								}
							}
							else  //!oldboot
							{
								if (imax >= 1) elec.Version = values[1];
								if (imax >= 2) elec.SerialNumber = values[2];
								if (imax >= 4) elec.Engine = values[4];
								if (electarget == (int)eTarget.Rsp2)
								{ 
									if (imax >= 7) elec.Fast = values[7] == "FAST";
								}
							}
						}
						catch
						{
						}
						// Firmware actions run only when the unit is connected and no update or
						// transfer is already pending. A SHOE or BOOT name below version 7.0
						// starts an update, and one at 7.0 or above starts a transfer. Other names
						// below 9.0 start an update. For example, 6.5 gives an update, 7.2 a
						// transfer, and IDENTITY with 8.0 an update.
						if (elec.Client.Connected && !ControlApplet.Display.InitializeFirmwareUpdate && !ControlApplet.Display.InitializeFirmwareTransfer)
						{
							switch (electarget)
							{
								case (int)eTarget.Rsp2:
								case (int)eTarget.DPU:
								case (int)eTarget.EPU:
									double v = elec.Version.ToD();
									bool dosomething = false;
									bool goodEnough = false;
									if (keys[ikey].Contains("SHOE") || (keys[ikey].Contains("BOOT")))
									{
										dosomething = v < 7.0;
										if (!dosomething) goodEnough = true;
									}
									else
									{
										dosomething = v < 9.0;
									}
									if (dosomething)
									{
										ControlApplet.Display.InitializeFirmwareUpdate = true;
										ControlApplet.Display.FirmwareTarget = elec;
									}
									else if (goodEnough)
									{
										ControlApplet.Display.InitializeFirmwareTransfer = true;
										ControlApplet.Display.FirmwareTarget = elec;
									}
									break;
							}
						}
						// A newly registered unit is turned into a MESSAGE with its stored
						// Subscription, so the block below subscribes it. Apps are not rewritten
						// this way; they wait for their own MESSAGE line.
						if (isNew)
						{
							keys[0] = "MESSAGE";
							keys[2] = elec.Subscription;
							values = keys[2].Split(new char[] { ' ' }, 32, StringSplitOptions.RemoveEmptyEntries);
							imax = values.Length - 1;
						}
					}
                }

                if (keys[0] == "MESSAGE")
                {
                    lock (subscribers)
                    {
                        // A MESSAGE line replaces all earlier subscriptions of this id: it removes
                        // the id everywhere, adds it to "*", adds it to DMI for RTDMI, and then
                        // adds it to each listed group.
                        UnSubscribe(id);
						if (!subscribers.ContainsKey("*"))
							subscribers["*"] = new List<int>();
						subscribers["*"].Add(id);
                        if (keys[2].Contains("RTDMI"))    // Map RTDMI into DMI messages
                        {
                            if (!subscribers.ContainsKey("DMI"))
                                subscribers["DMI"] = new List<int>();
                            subscribers["DMI"].Add(id);
						}
						string result = string.Format("#{0}:{1} subscribes to", id, GetNameFromId(id, true));
						for (int i = 0; i <= imax; ++i)
                        {
                            if (!subscribers.ContainsKey(values[i]))
                                subscribers[values[i]] = new List<int>();
                            subscribers[values[i]].Add(id);
							result += " " + values[i];
						}
						Logger.I.WriteTrace(result);
						// On the master, every change to subscriptions is forwarded to Elec[0].
						if (App.AppRole == AppRole.Master)
						{
							SendAllSubscribedKeys();
						}
					}
				}

                if (keys[0] == "HWND")
                {
                    lock (connections)
                    {
						// The handle is stored on the app target and the connection. For a Main
						// and Primary app it also becomes MainWindowHandle and is announced to
						// everyone but the sender as CTRL INIT.
						ControlTargets.Apps[appnum].HWND = values[0];
						if (connections.ContainsKey(id))
						{
							connections[id].Hwnd = values[0];
							if (ControlTargets.Apps[appnum].Main && ControlTargets.Apps[appnum].Primary)    // notify others
							{
								Messages.MainWindowHandle = (IntPtr)Util.ToI(values[0]);
								Logger.I.WriteDebug("MainWindowHandle: {0}", Messages.MainWindowHandle);
								BroadcastString(id, "CTRL INIT {0} {1}", Messages.MainProcessID, Messages.MainWindowHandle);
							}
						}
					}
				}
            }
			// New peers first get vehicle, system, driver and operator in a single write, then
			// units, file units and CTRL INIT, for example "SET UNITS SI ...".
			if (isNew && id != (int)ElecName.None)
			{
				SendMessages(id,
					"SET VEHICLE " + MainApplication.VehicleIdentification,
					"SET SYSTEM " + Equipment.SystemToken + " UNKNOWN",
					"SET DRIVER " + MainApplication.DriverName,
					"SET OPERATOR " + MainApplication.OperatorName
					);
				SendMessage(id, string.Format("SET UNITS {0} {1} {2}",
					Unit.GlobalMetric ? "SI" : "US",
					Unit.StationUnitsToString(Unit.GlobalStationUnit),
					Unit.DegreeUnitsToString(Unit.GlobalDegreeUnits))
				);
				SendMessage(id, string.Format("FILE UNITS {0} {1}",
					Unit.FileWriteMetric ? "SI" : "US",
					Unit.StationUnitsToString(Unit.FileWriteStationUnit)
				));
				SendMessage(id, string.Format("CTRL INIT {0} {1}",
					Messages.MainProcessID, Messages.MainWindowHandle
				));
			}
		}

        private void KillProcess(string name)
        {
            // Kills each process with that name and waits for it to exit before returning.
            Process[] procs = Process.GetProcessesByName(name);
            foreach (Process proc in procs)
            {
                proc.Kill();
                proc.WaitForExit();
            }
        }

        /// <summary>
        /// Returns early when instance 1 is already started, when the app is neither selected nor
        /// required unless forced, or when its exe is missing. An instance of 0 or less is treated
        /// as 1.
        /// </summary>
        public void StartApplet(string serialNumber, bool simulate, bool audio, string language, AppTarget apptarget, int instance = 1, bool forced = false)
        {
            if (apptarget.Started && instance == 1)
            {
                return;
            }

			if (apptarget.Selected == false && apptarget.Required == false && forced == false)
			{
				return;
			}


			string ExeFilePath = SyvoVio.Util.LocalPath(apptarget.Path + "\\" + apptarget.ExeName + ".exe");
			if (!File.Exists(ExeFilePath))
			{
				Logger.I.Write(ExeFilePath + " does not exist!");
				return;
			}

			int appinstance = instance;
			if (appinstance <= 0) appinstance = 1;
			string apppin = serialNumber;
			// A target serial of "*" means the caller's serial number is used.
			if (apptarget.SerialNumber != "*")
			{
				apppin = apptarget.SerialNumber;
			}

			// Only the first instance removes running copies of the exe before starting.
			if (appinstance == 1) KillProcess(apptarget.ExeName);

            try
            {
                Process applet = new Process();
                applet.StartInfo.FileName = ExeFilePath;
                // Example: serial "123", instance 1, master role, audio on, no simulation, user
                // level "/UA", empty arguments and language "EN" give "123 /8 /N:1 /2 /A /UA
                // /L:EN".
                applet.StartInfo.Arguments = apppin + " /8 /N:" + appinstance + (App.AppRole == AppRole.Master ? " /2" : "") +
                    (simulate ? " /S" : "") +
                    (App.RunningInVisualStudio && Command.UserLanguage == "English" ? " /H" : "") + 
					(audio ? " /A" : "") + 
                    " " + UserLevel + " " + apptarget.Arguments + " /L:" + language;
                applet.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                applet.StartInfo.WorkingDirectory = SyvoVio.Util.LocalPath(apptarget.Path);

                Logger.I.Write("Start \"{0}\" {1}", apptarget.ExeName, applet.StartInfo.Arguments);
                applet.Start();
                apptarget.Started = true;
                Thread.Sleep(50);
				// Only instance 1 records its process id. For a Primary app, MainProcessID takes
				// the recorded ProcessID, so a later instance keeps the first instance's id.
				if (instance == 1) apptarget.ProcessID = applet.Id;
				if (apptarget.Primary)    
				{   
					Messages.MainProcessID = (IntPtr)apptarget.ProcessID;
				}
			}
            catch (Exception ex)
            {
                Logger.I.WriteException(1, ex, ExeFilePath);
            }
        }

        public void StopApplets()
        {
            BroadcastQuitMessage();
        }

        /// <summary>
        /// Per-peer record created by GotIDMessage; ToString gives the name used by the debugger
        /// display.
        /// </summary>
        [DebuggerDisplay("Connection #{Id} {Name}")]
        class Connection
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public int Instance { get; set; }
            public string Hwnd { get; set; }
            public bool LineBasedProtocol { get; set; }
            public bool Elec { get; set; }
            public override string ToString()
            {
                return Name;
            }
        }
    }

    /// <summary>
    /// A binary identity message with type code 4096 and no group name.
    /// </summary>
    public class IdentityMessage : Message
    {
        public override uint GetTypeCode()
        {
            return 4096u;
        }

        public override string GetGroupName()
        {
            return null;
        }
        
        public bool LineBasedProtocol { get; set; }
        public string Name { get; set; }
        public List<string> Subscriptions { get; set; }
        public string Hwnd { get; set; }
        public string Encoding { get; set; }

        public override string ToString()
        {
            return string.Format("IdentityMessage Name=\"{0}\"{1}", Name, LineBasedProtocol ? "" : " (Binary)");
        }
    }
}
