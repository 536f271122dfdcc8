/*
 * Turns one received text line into typed calls. DMI and GPS readings go to OnDmi and OnGps. CTRL
 * lines and FILE OPEN drive the IRecord lifecycle methods. Identity, file and SET DMI lines become
 * message objects passed to OnMessage. Dispatch keys on the first whitespace-separated word, and
 * the frequent DMI line is caught by a first-character check before any general splitting.
 * Anything unrecognised is still forwarded as a plain DccMessage. Two static helpers separately
 * fill a FacilityInfo from three-part lines whose second word names the field.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using SyvoVio;
using DraleTra;


namespace DrsClientLib
{
	// *********************************************** MessageParser **************************************************

	/// <summary>
	/// Interface of MessageParser with the clients of this class.
	/// MessageParser decodes the incoming DccMessage messages, and calls the IRecord methods,
	/// and IMessageHandler methods where appropiate.
	/// </summary>
	public class MessageParser
	{
		private IRecord irecord;
		private IMessageHandler messageHandler;

		public MessageParser(IRecord recordInterface, IMessageHandler messageHandler)
		{
			irecord = recordInterface ?? throw new ArgumentException("recordInterface");
			this.messageHandler = messageHandler;
		}

		public void HandleDccMessage(int id, string line)
		{
			// A line with no whitespace has no arguments, so it is forwarded whole with a null
			// type. Every later branch can therefore rely on the split yielding at least two
			// fields.
			int count = line.Count(Char.IsWhiteSpace);
			if (count < 1)
			{
				messageHandler.OnMessage(new DccMessage(id, null, line));
				return;
			}

			switch (line[0])
			{
			// DMI is handled before the general split; the value arrives in km and leaves in
			// meters, so "DMI 1.25" becomes 1250.
			case 'D':     // DMI
				if (line.StartsWith("DMI "))
				{
					List<string> fields = Regex.Split(line, @"\s+").ToList();
					if (fields.Count >= 2)
						messageHandler.OnDmi(id, Util.ToDouble(fields[1]) * 1000);      // meters
					return;
				}
				break;
			}

			List<string> fields2 = Regex.Split(line, @"\s+").ToList();		// count = #fields

			switch (line[0])
			{
			case 'S':
				if (line.StartsWith("SET DMI "))
				{
					HandleSetDmi(id, line);
					return;
				}
				break;

			case 'G':
				if (line.StartsWith("GPS "))
				{
					messageHandler.OnGps(id, new GpsMessage(line));
					return;
				}
				break;
			}

			// Splitting on single spaces into at most three parts keeps everything after the
			// second space intact. For example, "FILE PATH C:\a b.txt" gives the tail "C:\a
			// b.txt"; with only two parts, the tail is null.
			string[] splits = line.Split(new string[] { " " }, 3, StringSplitOptions.None);
			string tail = splits.Length == 3 ? splits[2] : null;

			string msgtype = fields2[0];
			DccMessage msg = new DccMessage(id, msgtype, line);

			if (msgtype == "IDENTITY")
			{
				// IDENTITY lines carry name, version, serial number and encoding, matching what
				// AsyncAppletClient sends, so the encoding is the fifth field and stays empty if
				// absent.
				messageHandler.OnMessage(new IdentityMessage()
				{
					SenderId = id,
					Name = fields2[1],
					LineBasedProtocol = true,
					Encoding = fields2.Count >= 5 ? fields2[4] : "",
				});
			}
			else if (msgtype == "HWND")
			{
				messageHandler.OnMessage(new IdentityMessage()
				{
					SenderId = id,
					Hwnd = fields2[1],
					LineBasedProtocol = true,
				});
			}
			else if (msgtype == "MESSAGE")
			{
				// The first two fields are skipped, so in "MESSAGE Viewer SET GPS" only SET and
				// GPS become subscriptions.
				messageHandler.OnMessage(new IdentityMessage()
				{
					SenderId = id,
					Subscriptions = fields2.Skip(2).ToList(),
					LineBasedProtocol = true,
				});
			}
			else if (msgtype == "PICTURE")
			{
				messageHandler.OnMessage(msg);
			}
			else if (msgtype == "FILE")
			{
				if (fields2[1] == "PATH")
				{
					messageHandler.OnMessage(new FilePathMessage()
					{
						SenderId = id,
						FilePath = tail,
					});
				}
				else if (fields2[1] == "NAME")
					messageHandler.OnMessage(new FileNameMessage()
					{
						SenderId = id,
						Basename = tail,
					});

				else if (fields2[1] == "OPEN")
				{
					// FILE OPEN prepares with null info, and RecordingState passes that null on to
					// every record object.
					irecord.PrepareRecording(null);     // recorders creates filepath from senderid
				}
			}
			else if (msgtype == "CTRL")
			{
				HandleCtrlMessage(id, fields2);
			}
			else
			{
				messageHandler.OnMessage(msg);
			}
		}


		/// <summary>
		/// Only the second field is checked, and unknown CTRL verbs are ignored. Each call gets a
		/// fresh info object carrying the sender id. RecordingState throws if the order prepare,
		/// arm, start is broken, and that exception propagates out of HandleDccMessage.
		/// </summary>
		private void HandleCtrlMessage(int id, List<string> fields)
		{
			if (fields[1] == "PREPARE")
			{
				irecord.PrepareRecording(new PrepareInfo() { SenderId = id });
			}
			else if (fields[1] == "ARM")
			{
				irecord.ArmRecording(new ArmInfo() { SenderId = id });
			}
			else if (fields[1] == "START")
			{
				irecord.StartRecording(new StartInfo() { SenderId = id });
			}
			else if (fields[1] == "STOP")
			{
				irecord.StopRecording(new StopInfo() { SenderId = id });
			}
		}


		/// <summary>
		/// The split keeps at most three parts, so the value keeps its spaces. The first word is
		/// not checked, and lines with fewer than three parts or an unknown field change nothing.
		/// </summary>
		public static void HandleFacilityLine(string line, FacilityInfo facility)
		{
			Logger.I.WriteTrace("HandleFacilityLine \"{0}\"", line);

			string[] fields = line.Split(new char[] { ' ' }, 3);
			if (fields.Length == 3)
			{
				string field = fields[1];
				string value = fields [2];
				switch (field)
				{
				case "NAME": facility.Facility = value; break;
				case "CITY": facility.City = value; break;
				}
			}
		}

		/// <summary>
		/// Same layout and rules as HandleFacilityLine, filling the section name, start and end
		/// instead.
		/// </summary>
		public static void HandleSectionLine(string line, FacilityInfo facility)
		{
			Logger.I.WriteTrace("HandleSectionLine \"{0}\"", line);

			string[] fields = line.Split(new char[] { ' ' }, 3);
			if (fields.Length == 3)
			{
				string field = fields[1];
				string value = fields [2];
				switch (field)
				{
				case "NAME": facility.Section = value; break;
				case "START": facility.Start = value; break;
				case "END": facility.End = value; break;
				}
			}
		}

		/// <summary>
		/// Layout is "SET DMI STATION direction value change calibration", or "SET DMI DIRECTION
		/// direction"; value and calibration are optional. Only a direction of 1 or -1 produces a
		/// message.
		/// </summary>
		private void HandleSetDmi(int senderid, string line)
		{
			double? cal = null, val = null;

			// The line is split on single spaces, and fields 4 and 6 are optional numbers while
			// field 5 is never read. For example, "SET DMI STATION 1 12.5 x 0.98" gives direction
			// 1, val 12.5 and cal 0.98.
			string[] f = line.Split(' ');
			if (f.Length > 6) cal = Util.ToDouble(f[6]);
			if (f.Length > 4) val = Util.ToDouble(f[4]);

			if (f.Length > 3)
			{
				int direction = 0;
				// Only the exact strings "1" and "-1" count; anything else, such as "+1", leaves
				// direction 0. In that case the line is still logged but no message is sent.
				if (f[3] == "1") direction = 1;
				else if (f[3] == "-1") direction = -1;

				Logger.I.Write("MessageParser direction {0}, dmi {1}, cal {2}", direction, val, cal);

				if (direction != 0)
					messageHandler.OnMessage(new SetDmiMessage()
					{
						SenderId = senderid,
						Direction = direction,
						Calibration = cal,
						// track length
						DmiValueInKm = val,
						Line = line
					});
			}
		}
	}
}
