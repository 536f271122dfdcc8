/*
 * Runs one recording session. It loads or creates the XML configuration, builds the message
 * server, applet starter and system manager from it, and passes DMI, GPS and text messages into
 * the recording state and the MFV output stream before forwarding each one to the UI handler. A
 * recording is prepared (which opens the output file), optionally armed, started and stopped, and
 * the DMI crossing configured positions can start or stop it automatically. The current DMI and
 * the last GPS message are shared across threads under dmiLock and gpsLock. Shutdown has two
 * phases: RequestStop asks every registered object to stop, then IsStopped is polled until all of
 * them report stopped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using DrsClientLib;
using DrsMainLib;
using DraleTra;
using SyvoVio;
using WeldaRel;
using WeldaRel.Formats;
using System.Reflection;
using MfvMain;

namespace MfvMain
{
	public class Mfv : IRequestStop, IRecord, IMessageHandler, IApp
	{
		public DmiSetup DmiSetup { get; set; } = new DmiSetup();

		/// <summary>
		/// The configuration is saved to this path and also copied into each prepared recording
		/// subfolder under the same file name.
		/// </summary>
		private static readonly string ConfigFilename = Util.LocalPath(@"c:\Evredor\MFV\mfv_record.xml");

		private MessageServer messageServer;
		private SystemManager systemManager = new SystemManager();
		private AppletsStarter appletsStarter;
		/// <summary>
		/// Objects that RequestStop signals and IsStopped polls; the constructor fills it with
		/// every system implementing IRequestStop plus the message server.
		/// </summary>
		private List<IRequestStop> requestStopObjects = new List<IRequestStop>();
		private bool shuttingDown = false;
		private bool destroyed = false;
		private bool connected = false;
		/// <summary>
		/// Counts SlowTimerTick calls; it is reset after passing 10, so a performance packet is
		/// produced on every 11th tick.
		/// </summary>
		private int statusRequestTick = 0;
		private object dmiLock = new object();
		private object gpsLock = new object();
		private double? lastDmi;
		private GpsMessage lastGpsMessage;
		private Stopwatch lastGpsTimer = Stopwatch.StartNew();
		public Stopwatch ConnectStartTimer { get; private set; } = Stopwatch.StartNew();
		private double dmi = 0;
		/// <summary>
		/// NaN means the next accepted GPS message is treated as a move regardless of station;
		/// StartRecording resets it so the first fix of a recording is written.
		/// </summary>
		private double lastGpsDmi = double.NaN;
		private Stopwatch lastDmiTimer = Stopwatch.StartNew();
		private SoundPlayer beepSound = new SoundPlayer(DrsMainLib.Properties.Resources.BEEP);

		private MfvStream mfvStream;
		private IMessageHandler uiMessageHandler;
		private Stopwatch lastDmiTimerForSpeedCalc = null;
		private Location startLocation;
		/// <summary>
		/// While true, OnGps drops every GPS message; set by StartRecording and cleared when the
		/// "ACK GPS CTRL START" line arrives.
		/// </summary>
		private bool waitForGpsAckMessage = false;
		private Stopwatch slowDmiSendTimer = Stopwatch.StartNew();

		public MfvRecordConfig RecordConfig { get; private set; }

		public double DmiCalibration
		{
			get { return messageServer.DmiCalibration; }
			set { messageServer.SetCalibration(value); }
		}

		public int DmiDirection
		{
			get { return messageServer.DmiDirection; }
			set { messageServer.SetDirection(value); }
		}

		public Version Version { get; private set; }

		public PerformanceCounterSystem PerformanceCounterSystem { get; private set; }

		public bool AllowRecording { get; private set; }

		public string AllowRecordingErrorText { get; set; }

		public bool FirstRun { get; private set; }

		/// <summary>
		/// The configuration must be loaded first, because the stream, the message server and the
		/// applet starter all take settings from it. Stop and record objects are gathered after the
		/// performance counter system is added, so it is included, and InitSystems runs last, once
		/// everything is registered.
		/// </summary>
		public Mfv(IMessageHandler uiMessageHandler)
		{
			Version = Assembly.GetExecutingAssembly().GetName().Version;
			this.uiMessageHandler = uiMessageHandler;

			RecordConfig = LoadConfig();
			RecordingState = new RecordingState(@"C:\Evredor\Data");
			RecordingState.FilePath = RecordConfig.MfvOptions.DefaultFilePath;

			mfvStream = new MfvStream(RecordConfig.FileUnitConverter);
			messageServer = new MessageServer(this, this, RecordConfig.UnitConverter, RecordConfig.FileUnitConverter, 15959, "MFV UNKNOWN");

			appletsStarter = new AppletsStarter(RecordConfig.Applets);
			PerformanceCounterSystem = new PerformanceCounterSystem();
			systemManager.AddSystem(PerformanceCounterSystem);

			foreach (IRequestStop stop in systemManager.GetSystemsImplementing<IRequestStop>())
				requestStopObjects.Add(stop);
			requestStopObjects.Add(messageServer);

			RecordingState.RecordObjects.Add(messageServer);

			foreach (IRecord obj in systemManager.GetSystemsImplementing<IRecord>())
				RecordingState.RecordObjects.Add(obj);

			systemManager.InitSystems();
		}

		public void AddRecorder(IRecord record)
		{
			RecordingState.RecordObjects.Add(record);
		}

		/// <summary> MFV has connected </summary>
		public bool Connected { get { return connected; } }

		/// <summary> Mfv is prepared but not recording yet </summary>
		public bool Prepared { get { return RecordingState.MainState == MainState.Prepared; } }
		public bool Armed { get { return RecordingState.MainState == MainState.Armed; } }

		/// <summary> Mfv is recording </summary>
		public bool Recording { get { return RecordingState.MainState == MainState.Recording; } }

		public RecordingState RecordingState { get; private set; }
		public DrsClientLib.PrepareInfo PrepareInfo { get { return RecordingState.PrepareInfo; } }

		public string FilePath
		{
			get { return RecordingState.FilePath; }
			set
			{
				RecordingState.FilePath = value;
				RecordConfig.MfvOptions.DefaultFilePath = value;
			}
		}

		/// <summary> A digit key was pressed </summary>
		internal bool OnKey(KeyEventArgs args)
		{
			if (Recording && InterceptKeys.IsDigitOrNumber(args) && !DrsMainLib.Controls.Prompt.Typing)
			{
				// Numpad keys are mapped by offset from NumPad0 (NumPad3 gives '3'), while top-row
				// digits use their key code directly as a character code (Keys.D5 is 53, which is
				// '5').
				char key = (char)(args.KeyCode >= Keys.NumPad0 ? '0' + (args.KeyCode - Keys.NumPad0) : (int)args.KeyCode);
				Logger.I.Write("OnKey {0}", key);
				// The key event is stamped with the current DMI station.
				mfvStream.Write(new KeyEvent5416 {From = GetStation(), Key = key.ToString()});
				beepSound.Play();
				return true;
			}
			return false;
		}

		/// <summary> A remark was entered </summary>
		internal bool OnRemark(string text, double station)
		{
			if (Recording)
			{
				Logger.I.Write("Remark \"{0}\"", text);
				mfvStream.Write(new RemarkEvent5417 {From = station, Text = text});
				messageServer.BroadcastString(1, "EVENT REMARK {0}", text);
				beepSound.Play();
				return true;
			}
			return false;
		}

		/// <summary> Save the configuration to an XML file (named 'mfv_record.xml') </summary>
		public void SaveConfig()
		{
			SaveConfig(ConfigFilename);
		}

		public void SaveConfig(string filename)
		{
			Logger.I.WriteDebug("SaveConfig");
			var s = RecordConfig.ToXml();
			Logger.I.WriteTrace("XML \"{0}\"", s.Substring(s.Length - 10));

			File.WriteAllText(filename, s);
		}

		/// <summary> Load the configuration from an XML file (named 'mfv_record.xml') </summary>
		private MfvRecordConfig LoadConfig()
		{
			var dirname = Path.GetDirectoryName(ConfigFilename);
			if (!Directory.Exists(dirname))
				Directory.CreateDirectory(dirname);

			MfvRecordConfig config = new MfvRecordConfig();

			// FirstRun stays true only when no configuration file existed and a default one is
			// written.
			FirstRun = true;
			if (File.Exists(ConfigFilename))
			{
				FirstRun = false;
				try
				{
					config = Util.FromXmlFile<MfvRecordConfig>(ConfigFilename);
				}
				catch (Exception ex)
				{
					Logger.I.WriteException(1, ex, Texts.I.Load + " {0}", ConfigFilename);
					var msg = Texts.I.FileSize + ": " + new FileInfo(ConfigFilename).Length;
					// The failure is rethrown with the path, file size and original message, so
					// the constructor fails instead of running on defaults.
					throw new Exception(string.Format("{0}\n\n{1}\n\n{2}", ConfigFilename, msg, ex.Message), ex);
				}
				InitConfiguration(config);
			}
			else
			{
				InitConfiguration(config);
				// Defaults are written at once, so the next start finds the file and FirstRun
				// becomes false.
				File.WriteAllText(ConfigFilename, config.ToXml());
			}

			return config;
		}

		/// <summary>
		/// Replaces missing sections with defaults. An existing facility always has its Start reset
		/// to "0" and its End cleared on load, so a range from an earlier session is not kept. An
		/// empty serial number gets a fixed default, and a language that is not in the list,
		/// compared case-sensitively, falls back to English.
		/// </summary>
		private static void InitConfiguration(MfvRecordConfig config)
		{
			if (config.Applets == null)
				config.Applets = new List<AppletConfig>();
			if (config.UnitConverter == null)
				config.UnitConverter = new UnitConverter();
			if (config.FileUnitConverter == null)
				config.FileUnitConverter = new UnitConverter();
			if (config.FacilityInfo == null)
				config.FacilityInfo = new FacilityInfo();
			else
			{
				config.FacilityInfo.Start = "0";
				config.FacilityInfo.End = "";
			}

			if (config.MfvOptions == null)
				config.MfvOptions = new MfvOptions();

			if (string.IsNullOrEmpty(config.SerialNumber))
				config.SerialNumber = "5041-999";

			// Check language
			if (!"Bulgarian|Chinese|Danish|English|French|German|Korean|Polish|Portuguese|Russian|Spanish".Split('|').Any(p => p == config.MfvOptions.Language))
			{
				Logger.I.Write("Reset language");
				config.MfvOptions.Language = "English";
			}
		}

		/// <summary>
		/// Connect the events between the objects and start the Laser communication service.
		/// </summary>
		public void ConnectAll()
		{
			// The configuration is saved before the applets are started.
			SaveConfig();
			appletsStarter.StartApplets(RecordConfig.SerialNumber,
				RecordConfig.SimulationMode, RecordConfig.MfvOptions.Language);

			systemManager.Connect();
			connected = true;
			// Restarting this timer gives UpdateAllowRecording its 10-second grace period after
			// each connect.
			ConnectStartTimer.Restart();
		}

		/// <summary> Disconnects from the Laser and Dmi and stops all threads. </summary>
		public void DisconnectAll()
		{
			// A running recording is stopped first so the stream writes its stop record and closes
			// the file before the systems disconnect.
			if (Recording)
			{
				StopInfo stopInfo = new StopInfo {SenderId = 1};
				StopRecording(stopInfo);
			}

			connected = false;
			systemManager.Disconnect();
			messageServer.BroadcastQuitMessage();
		}

		/// <summary> Called from thread Mfv form. </summary>
		public bool IsStopped()
		{
			// Once every stop object reports stopped, the systems are shut down a single time and
			// destroyed latches, so later calls return true without polling again. While any
			// remain running, it returns false and logs their names.
			if (destroyed) return true;
			int cnt = 0;
			string s = "";
			foreach (IRequestStop o in requestStopObjects)
			{
				if (!o.IsStopped())
				{
					cnt++;
					string name = (o is ISystem) ? (o as ISystem).Name : o.GetType().Name;
					s += " " + name;
				}
			}

			if (cnt == 0)
			{
				destroyed = true;
				systemManager.ShutdownSystems();
			}
			else
			{
				Logger.I.Write("Mfv.IsStopped: Waiting for" + s);
			}

			return destroyed;
		}

		/// <summary> Called from Ui Form </summary>
		public bool RequestStop()
		{
			Logger.I.Write("----- RequestStop -----");
			shuttingDown = true;
			foreach (var o in requestStopObjects) Logger.I.WriteDebug("- Candidate {0}", o);
			if (Recording)
			{
				StopInfo stopInfo = new StopInfo {SenderId = 1};
				StopRecording(stopInfo);
				System.Threading.Thread.Sleep(200);
			}

			foreach (var o in requestStopObjects)
			{
				Logger.I.Write("RequestStop on {0}", o);
				o.RequestStop();
			}

			// Always returns false; completion is detected by polling IsStopped.
			return false;
		}

		/// <summary>
		/// Does nothing unless connected. A null prepareInfo is replaced by default names. The main
		/// file's parent folder must already exist or an exception is thrown, while the subfolder
		/// is created when missing. The stream is opened, which writes the file header, before the
		/// recording state moves to prepared.
		/// </summary>
		public void PrepareRecording(DrsClientLib.PrepareInfo prepareInfo)
		{
			if (!connected) return;
			if (prepareInfo == null)
			{
				Logger.I.Write("Mfv.PrepareRecording - no prepareInfo");
				prepareInfo = CreateDefaultPrepareInfo();
			}
			else Logger.I.Write("Mfv.PrepareRecording \"{0}\"", prepareInfo.MainFilename);


			var parentFolder = Path.GetDirectoryName(prepareInfo.MainFilename);
			if (!Directory.Exists(parentFolder))
				throw new Exception(Texts.I.DirectoryNotFound + ": " + parentFolder);

			if (!Directory.Exists(prepareInfo.Subfolder))
				Directory.CreateDirectory(prepareInfo.Subfolder);

			if (!string.IsNullOrEmpty(prepareInfo.Comment))
				File.WriteAllText(prepareInfo.PathTo("comment.txt"), prepareInfo.Comment);

			// For example, mfv_record.xml is also written as <Subfolder>\mfv_record.xml, keeping
			// the settings used for that recording.
			SaveConfig(Path.Combine(prepareInfo.Subfolder, Path.GetFileName(ConfigFilename)));
			mfvStream.OpenFile(prepareInfo, RecordConfig.FacilityInfo, this, RecordConfig);
			RecordingState.PrepareRecording(prepareInfo);
		}

		public void ArmRecording(ArmInfo armInfo)
		{
			Logger.I.Write("Mfv.ArmRecording");

			RecordingState.ArmRecording(armInfo);
		}

		/// <summary> Called from SurveyFunctions </summary>
		internal TimeSpan GetStationStopwatch()
		{
			return lastDmiTimer.Elapsed;
		}

		/// <summary> Called from Mfv.StartRecording to prepare filenames. </summary>
		public DrsClientLib.PrepareInfo CreateDefaultPrepareInfo()
		{
			// A basename "run1" becomes <FilePath>\run1.mfv; an empty or blank basename is
			// replaced by a yyyy-MM-dd_HH_mm timestamp from local time.
			var parentFolder = RecordingState.FilePath;
			var basename = RecordingState.Basename;
			if (string.IsNullOrWhiteSpace(basename))
				basename = DateTime.Now.ToString("yyyy-MM-dd_HH_mm");
			basename += ".mfv";

			Logger.I.Write("CreateDefaultPrepareInfo \"{0}\"", basename);

			var prepareInfo = new DrsClientLib.PrepareInfo(System.IO.Path.Combine(parentFolder, basename));
			prepareInfo.SenderId = 1;
			return prepareInfo;
		}

		public void StartRecording(DrsClientLib.StartInfo startInfo)
		{
			if (!connected)
			{
				Logger.I.Write("StartRecording: not connected!");
				return;
			}

			// A NaN configured start means the recording starts at the current DMI station.
			double station = double.IsNaN(DmiSetup.Start) ? this.GetStation() : DmiSetup.Start;
			Logger.I.Write("Mfv.StartRecording {0:F1}m DmiSetup.Start={1}", station, DmiSetup.Start);

			// Starting without a prior prepare uses default names. A failure there is only logged
			// and the start still goes ahead; with no file open, stream writes are simply dropped.
			if (RecordingState.PrepareInfo == null)
			{
				try
				{
					PrepareRecording(CreateDefaultPrepareInfo());
				}
				catch (Exception ex)
				{
					Logger.I.WriteException(1, ex, "Prepare default failed: {0}", ex.Message);
				}
			}

			// Get the location before starting the recording in case we also record a distance
			startLocation = GetLocation(station);

			if (PrepareInfo != null)
				RecordConfig.MfvOptions.LastFilename = PrepareInfo.MainFilename;
			// Clearing lastGpsDmi and setting the wait flag together under gpsLock makes OnGps
			// ignore GPS until the acknowledgement arrives, then write the first fix.
			lock (gpsLock)
			{
				lastGpsDmi = double.NaN;
				waitForGpsAckMessage = true;
			}
			RecordingState.StartRecording(startInfo);
			if (RecordConfig.MfvOptions.PlaySound) System.Media.SystemSounds.Beep.Play();
		}

		public void StopRecording(StopInfo stopInfo)
		{
			Logger.I.Write("Mfv.StopRecording AutoStop={0}", stopInfo.AutoStop);
			stopInfo.StartLocation = startLocation;
			// An automatic stop records the configured stop position as its station, not the
			// current DMI.
			if (stopInfo.AutoStop)
				stopInfo.StopLocation = GetLocation(DmiSetup.Stop);
			else
				stopInfo.StopLocation = GetLocation(GetStation());
			// Recording is captured before the state changes, so the stream is stopped and closed
			// only when a recording was actually running. The configuration is saved in every
			// case.
			bool wasRecording = Recording;
			var prepareInfo = PrepareInfo;

			RecordingState.StopRecording(stopInfo);

			if (wasRecording)
			{
				mfvStream.Stop(stopInfo);
				if (RecordConfig.MfvOptions.PlaySound) System.Media.SystemSounds.Beep.Play();
			}
			SaveConfig();
		}

		public Location GetLocation(double dmi)
		{
			// The last GPS message is copied under gpsLock; it is null if none has been accepted
			// yet.
			GpsMessage gps = null;
			lock (gpsLock)
			{
				gps = lastGpsMessage;
			}
			Location location = new Location
			{
				DateTime = DateTimeOffset.UtcNow,
				Station = dmi,
				Gps = gps
			};

			return location;
		}

		/// <summary> Get the last station </summary>
		public double GetStation()
		{
			lock (dmiLock)
			{
				return dmi;
			}
		}

		/// <summary> Called each second (rate) from Ui form </summary>
		internal void SlowTimerTick()
		{
			// During shutdown the tick does nothing, so no more performance packets are written.
			if (shuttingDown) return;

			UpdateAllowRecording();

			var currentDMI = GetStation();
			if (lastDmiTimerForSpeedCalc == null)
			{
				lastDmi = currentDMI;
				lastDmiTimerForSpeedCalc = Stopwatch.StartNew();
			}
			else
			{
				double deltaTime = lastDmiTimerForSpeedCalc.Elapsed.TotalSeconds;
				// The DMI sample is renewed only after more than 0.7 s, so with one-second ticks
				// it is renewed on every tick.
				if (deltaTime > 0.7)
				{
					lastDmi = currentDMI;
					lastDmiTimerForSpeedCalc = Stopwatch.StartNew();
				}
			}

			statusRequestTick++;
			if (statusRequestTick > 10)
			{
				var now = DateTimeOffset.UtcNow;
				statusRequestTick = 0;

				// The counter system is ticked every 11th call even when not recording; only the
				// writing of its packet depends on Recording.
				var packet = PerformanceCounterSystem.TimerTick(currentDMI, now);
				if (Recording)
				{
					mfvStream.Write(packet);
				}
			}
		}

		internal string GetDebugText()
		{
			const string s = "; ";
			return "State " + RecordingState.MainState + s +
				   "Dir " + messageServer.DmiDirection + s +
				   "Cal " + messageServer.DmiCalibration + s +
				   "GPS " + lastGpsTimer.ElapsedMilliseconds + "ms";
		}

		/// <summary> Called on Dmi message </summary>
		private void CheckForAutoStopOrStart(double dmi)
		{
			// Automatic start and stop only act after a recording has been prepared. Multiplying
			// by the direction reverses the comparison for descending DMI: with dir = -1, Start =
			// 100 and dmi = 90, -90 > -100 holds and recording starts, while with dir = 1 the test
			// 90 > 100 fails. Both checks run in the same call, so a DMI already past Stop stops a
			// recording that has just started.
			if (DmiSetup != null && PrepareInfo != null)
			{
				int dir = messageServer.DmiDirection;
				// Start if AutoStart
				if (DmiSetup.StartDmiMode == DmiMode.Auto)
				{
					if (dmi * dir > DmiSetup.Start * dir)
						if (!Recording)
						{
							StartInfo startInfo = new StartInfo {SenderId = 0};
							StartRecording(startInfo);
						}
				}

				// Stop if AutoStop
				if (DmiSetup.StopDmiMode == DmiMode.Auto)
				{
					if (Recording)
					{
						if (dmi * dir > DmiSetup.Stop * dir)
						{
							StopInfo stopInfo = new StopInfo {SenderId = 0};
							stopInfo.AutoStop = true;
							StopRecording(stopInfo);
						}
					}
				}
			}
		}

		bool SystemEnabled(string name)
		{
			// An applet counts as enabled only when its Enabled value is exactly 1.
			return RecordConfig.Applets.Any(p => p.Name == name && p.Enabled == 1);
		}

		/// <summary> System.Windows.Forms.Timer </summary>
		private void UpdateAllowRecording()
		{
			// For the first 10 s after connecting, recording is allowed without checks. After
			// that, when the GPS applet is enabled and no GPS has been accepted for more than 10
			// s, recording is blocked. The text shows whether the gap comes from still waiting for
			// the acknowledgement, since GPS is dropped during that wait and its timer never
			// restarts.
			AllowRecordingErrorText = "";
			if (!Connected)
			{
				AllowRecording = false;
				return;
			}
			AllowRecording = true;

			if (this.ConnectStartTimer.ElapsedMilliseconds < 10000)
				return;
			if (SystemEnabled("CS_GPS.exe"))
			{
				if (lastGpsTimer.ElapsedMilliseconds > 10000)
				{
					if (waitForGpsAckMessage)
						AllowRecordingErrorText += "GPS-ACK-WAIT ";
					else
						AllowRecordingErrorText += "GPS ";
					AllowRecording = false;
				}
			}
		}

		public void OnDmi(int senderId, double dmi)
		{
			// Values from sender 1 do not update the stored station or trigger automatic start and
			// stop, but are still forwarded to the UI.
			if (senderId != 1)
			{
				lock (dmiLock)
				{
					this.dmi = dmi;
					lastDmiTimer.Restart();
				}
				CheckForAutoStopOrStart(dmi);
			}
			uiMessageHandler.OnDmi(senderId, dmi);
		}

		/// <summary> Handles a GPS message by storing it as the last GPS message and,
		/// when the station has moved, writing it to the MFV stream. </summary>
		public void OnGps(int senderId, GpsMessage gpsMessage)
		{
			// The movement test uses the current DMI station, not the station in the GPS message.
			// Messages without a station are discarded, and messages that arrive while waiting for
			// the acknowledgement return early without reaching the UI.
			double station = GetStation();
			if (double.IsNaN(gpsMessage.Station))
			{
				Logger.I.WriteError("No station in GPS message: {0}", gpsMessage.ToLine());
				return;
			}

			lock (gpsLock)
			{
				if (waitForGpsAckMessage) return;
				lastGpsMessage = gpsMessage;
				lastGpsTimer.Restart();
			}
			// A fix is written only when the DMI has moved more than 0.1 since the last written
			// fix. For example, with the last fix at 10.0, a station of 10.05 is skipped and 10.2
			// is written. lastGpsDmi is updated even when not recording.
			if (double.IsNaN(lastGpsDmi) || Math.Abs(lastGpsDmi - station) > 0.1)
			{
				lock (gpsLock)
				{
					lastGpsDmi = station;
				}
				Logger.I.WriteTrace("OnGps {0}m {1}", station, gpsMessage);
				if (Recording)
				{
					mfvStream.Write(GpsMessageTpGps5280DataLine(gpsMessage));
				}
			}
			uiMessageHandler.OnGps(senderId, gpsMessage);
		}

		/// <summary>
		/// Converts a GPS message into a single-point data line whose From and To are both the
		/// station carried by the message.
		/// </summary>
		public static Gps5280 GpsMessageTpGps5280DataLine(GpsMessage gpsMessage)
		{
			var result = new Gps5280
			{
				From = gpsMessage.Station,
				To = gpsMessage.Station,
				GpxPoint = new GpxPoint
				{
					Latitude = gpsMessage.Latitude,
					Longitude = gpsMessage.Longitude,
					Elevation = gpsMessage.Altitude,
					//this format has no time, can get from file:
					Time = DateTime.MinValue
				},
				Flag = 0,
				Type = gpsMessage.Status,
				UniversalTimeCode = gpsMessage.Utc,
				SatelliteCount = gpsMessage.SpaceVehicles,
				AgeOfDifferentialCorrections = gpsMessage.Age,
				BeaconId = gpsMessage.Beacon,
				HDOP = gpsMessage.HDOP
			};
			return result;
		}

		public void OnMessage(DraleTra.Message message)
		{
			// A SetDmiMessage is excluded from the text-line handling below even when it is also a
			// DualMessage.
			var setDmiMessage = message as SetDmiMessage;
			if (message is FilePathMessage m)
			{
				string path = m.FilePath;
				Logger.I.Write("Set FilePath to \"{0}\"", path);
				RecordingState.FilePath = path;
			}
			else if (message is FileNameMessage f)
			{
				string basename = f.Basename;
				Logger.I.Write("Set FileName \"{0}\"", basename);

				RecordingState.Basename = basename;
			}

			if (setDmiMessage == null && message is DualMessage dualMessage)
			{
				string s = dualMessage.ToLine();
				// Only the "ACK GPS CTRL START" acknowledgement has an effect; other "ACK " lines
				// and every "SET " line are ignored here.
				if (s.StartsWith("ACK "))
				{
					if (s.StartsWith("ACK GPS CTRL START"))
					{
						Logger.I.Write("Got \"ACK GPS CTRL START\"!");
						lock (gpsLock)
						{
							waitForGpsAckMessage = false;
						}
					}
				}
				else if (s.StartsWith("SET ") == false)
				{
					if (s.StartsWith("FACILITY "))
					{
						// FACILITY and SECTION lines update the facility information, which is
						// written into the header of the next file that is opened.
						MessageParser.HandleFacilityLine(s, RecordConfig.FacilityInfo);
					}
					else if (s.StartsWith("SECTION "))
					{
						MessageParser.HandleSectionLine(s, RecordConfig.FacilityInfo);
					}
				}
			}

			// Every message is forwarded to the UI, whether or not it was handled above.
			uiMessageHandler.OnMessage(message);
		}

		internal void SendUnits()
		{
			messageServer.SendUnits();
		}
	} // "class Mfv"
} // "namespace"
