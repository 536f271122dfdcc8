/*
 * Runs one recording station. It loads or creates the XML configuration, builds the subsystems and
 * registers them with a system manager, a stop list and the recording state, and then starts a
 * background thread that broadcasts the current station. The station (dmi, in metres) comes from
 * encoder ticks plus an offset, from a simulation or from other senders, and is shared under
 * dmiLock. A recording goes through PrepareRecording, ArmRecording, StartRecording and
 * StopRecording, which write records to rptStream and forward each step to RecordingState.
 * SlowTimerTick, called repeatedly by the owner, recomputes whether recording is allowed, the
 * velocity and auto start or stop. Shutdown is RequestStop followed by polling IsStopped.
 */
using Applets;
using DrsClientLib;
using DrsMainLib;
using DrsMainLib.Properties;
using WeldaRel;
using WeldaRel.Formats;
using TalmeTo;
using DraleTra;
using SyvoVio;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Util = SyvoVio.Util;

namespace RptMain
{
    // Implements interface IRecord towards DrsControl
    // Implements interface IRequestStop towards DrsControl
    public class Rpt : IRequestStop, IRecord, IMessageHandler, IApp
    {
        /// <summary>
        /// Both paths go through Util.LocalPath. LoadConfig and SaveConfig read and write
        /// ConfigFilename, and PrepareRecording copies both files into each recording's folder
        /// under their own file names.
        /// </summary>
        public static readonly string ConfigFilename = Util.LocalPath(@"c:\Evredor\RWD\record.xml");
        public static readonly string CalibrationFilename = Util.LocalPath(@"c:\Evredor\RWD\calibration.csv");
        /// <summary>
        /// The electronics units' network: a unit's address is this and its number (192.168.1. on
        /// the vehicle). A setting of the database.
        /// </summary>
        public static string ElecNetwork = "127.0.0.";
        /// <summary>
        /// The sensors' network in the record.xml a first start writes: a sensor's address is this
        /// and its number (192.168.1. on the vehicle).
        /// </summary>
        public static string GocatorNetwork = "127.0.0.";

        /// <summary>
        /// Built in the constructor with different arguments for each mode. It also serves as a
        /// stop candidate and as a recorder in RecordingState.
        /// </summary>
        DrsControl drsControl;
        RptStream rptStream;
        /// <summary>
        /// Set by RequestStop. It ends the loop in dmiThreadMain and makes SlowTimerTick return at
        /// once.
        /// </summary>
        bool shuttingDown;
        /// <summary>
        /// Set only by IsStopped, once every stop candidate reports stopped. After that, IsStopped
        /// returns true without polling again.
        /// </summary>
        bool destroyed;
        bool connected;
        /// <summary>
        /// Counts SlowTimerTick calls. The slower status work runs when the count passes 10, so on
        /// every 11th call.
        /// </summary>
        int statusRequestTick;
        IMessageHandler uiMessageHandler;
        Encoder encoder;
        /// <summary>
        /// Added to the encoder distance to give the station. SetDmi recomputes it so the current
        /// encoder reading maps to the requested station. Guarded by dmiLock.
        /// </summary>
        double dmiOffset;
        /// <summary>
        /// The distance from encoder ticks alone, truncated to five decimals. Written by
        /// encoderCallback and read by SetDmi under dmiLock.
        /// </summary>
        double EncoderDmi;
        /// <summary>
        /// The current station in metres, read through GetStation. It is written by
        /// encoderCallback, the simulation loop, SetDmi and OnDmi, always under dmiLock.
        /// </summary>
        double dmi;
        /// <summary>
        /// The sample from which SlowTimerTick derives the velocity. SetDmi sets it to null, so the
        /// first window after a station jump yields no velocity.
        /// </summary>
        double? lastDmi;
        Stopwatch lastDmiTimer;
        /// <summary>
        /// When true, SlowTimerTick broadcasts a synthetic GPS line on each call.
        /// </summary>
        bool simulateGps;
        /// <summary>
        /// The most recent accepted GPS fix, guarded by gpsLock. GetLocation attaches it to the
        /// start and stop locations.
        /// </summary>
        GpsMessage lastGpsMessage;
        /// <summary>
        /// Set by StartRecording. While it is set, OnGps discards fixes, until a text line starting
        /// "ACK GPS CTRL START" clears it.
        /// </summary>
        bool waitForGpsAckMessage;
        /// <summary>
        /// Captured when a recording starts and copied into the StopInfo when it stops.
        /// </summary>
        DraleTra.Location startLocation;
        Thread dmiThread;

        /// <summary>
        /// The configuration is built first because every subsystem reads it. Next come the
        /// recording state, encoder, stream and DrsControl, then the subsystems with their
        /// registrations and InitSystems. The dmi thread starts last because its loop reads the
        /// config and drsControl.
        /// </summary>
        public Rpt(IMessageHandler uiMessageHandler, bool appletMode, string appletModeSerialNumber)
        {
	        Version = Assembly.GetExecutingAssembly().GetName().Version;
            this.uiMessageHandler = uiMessageHandler;

            AppletMode = appletMode; // used by the constructor
            RecordConfig = LoadConfig();

            RecordingState = new DrsClientLib.RecordingState(Util.LocalPath(@"C:\Evredor\Data"));
            // The FilePath property later writes changes back to both RecordingState and the
            // options, so SaveConfig persists them.
            RecordingState.FilePath = RecordConfig.RptOptions.DefaultFilePath;

            encoder = new Encoder(RecordConfig.MeterPerEncoderTicks);

            rptStream = new RptStream(RecordConfig.FileUnitConverter);

            // Server mode gives DrsControl an AppletsStarter built from the configured applets,
            // which ConnectAll later uses. Applet mode passes the version instead, and the
            // caller's serial number and Command's simulation flag override the loaded values.
            if (!AppletMode)
            {
                Logger.I.Write("** server mode **");
                drsControl = new DrsControl(
                    this,
                    this,
                    RecordConfig.DisplayUnitConverter,
                    RecordConfig.FileUnitConverter,
                    new AppletsStarter(RecordConfig.Applets), "RptMain");
            }
            else
            {
                Logger.I.Write("** applet mode **");
                drsControl = new DrsControl(
                    this,
                    this,
                    RecordConfig.DisplayUnitConverter,
                    RecordConfig.FileUnitConverter,
                    Version);
                RecordConfig.SerialNumber = appletModeSerialNumber;
                RecordConfig.SimulationMode = Command.SimulationMode;
            }

            Tc08System = new Tc08System(RecordConfig.Tc08Config, this);
            // The DAQ system gets a delegate to GetStation, so it reads the live station when it
            // needs one. GocatorSystem gets encoderCallback, the path through which encoder ticks
            // become dmi.
            RptDaqSystem = new RptDaqSystem(RecordConfig.RptDaqConfig, new Func<double>(() => GetStation()));
            RptDioSystem = new RptDioSystem();
            GocatorSystem = new GocatorSystem(RecordConfig, new Action<long>(encoderCallback));

            PerformanceCounterSystem = new PerformanceCounterSystem();

            // The manager later connects, disconnects, initialises and shuts down all registered
            // systems together.
            systemManager.AddSystem(Tc08System);
            systemManager.AddSystem(RptDioSystem);
            systemManager.AddSystem(RptDaqSystem);
            systemManager.AddSystem(GocatorSystem);
            systemManager.AddSystem(PerformanceCounterSystem);

            // The stop list holds every system implementing IRequestStop plus drsControl.
            // RequestStop and IsStopped iterate this same list.
            foreach (IRequestStop requestStop in systemManager.GetSystemsImplementing<IRequestStop>())
                requestStopObjects.Add(requestStop);
            requestStopObjects.Add(drsControl);

            // drsControl is added first, then each system implementing IRecord.
            AddRecorderToRecordingState(drsControl);
            foreach (IRecord record in systemManager.GetSystemsImplementing<IRecord>())
                AddRecorderToRecordingState(record);

            systemManager.InitSystems();

            // A background thread does not keep the process alive. Its loop ends once shuttingDown
            // is set.
            dmiThread = new Thread(dmiThreadMain);
            dmiThread.IsBackground = true;
            dmiThread.Start();
        }

        public RptRecordConfig RecordConfig { get; private set; }
        public RptDaqSystem RptDaqSystem { get; private set; }
        public Tc08System Tc08System { get; private set; }
        public RptDioSystem RptDioSystem { get; private set; }
        public GocatorSystem GocatorSystem { get; set; }
        public PerformanceCounterSystem PerformanceCounterSystem { get; private set; }
        public DrsClientLib.DmiSetup DmiSetup { get; set; } = new DrsClientLib.DmiSetup();
        /// <summary>
        /// Recomputed from scratch by UpdateAllowRecording on every slow tick, together with
        /// AllowRecordingErrorText.
        /// </summary>
        public bool AllowRecording { get; private set; }
        public string AllowRecordingErrorText { get; set; }
	    public string TestSetupAllowRecordingErrorText { get; set; }
        public bool FirstRun {get; private set;}
        /// <summary>
        /// The direction is used as a multiplier, both in the simulation step and in the auto start
        /// and stop comparisons.
        /// </summary>
        public int DmiDirection { get { return drsControl.DmiDirection; } set { drsControl.SetDirection(value); } }
        public double DmiCalibration { get { return drsControl.DmiCalibration; } }

        public Version Version { get; private set; }

        // This property differs between the main authorative program and the applets pretending to be interactive
        // In server mode it is false, in applet mode it is true
        public bool AppletMode { get; set; }

        public RecordingState RecordingState { get; private set; }
        public bool Connected { get { return connected; } }
        public bool Recording { get { return RecordingState.MainState == MainState.Recording; } }
        public PrepareInfo PrepareInfo { get { return RecordingState.PrepareInfo; } }
        /// <summary>
        /// Unlike a FilePathMessage, which changes only RecordingState, this setter also updates
        /// the options, so the next SaveConfig stores the path.
        /// </summary>
        public string FilePath { get { return RecordingState.FilePath; } set { RecordingState.FilePath = value; RecordConfig.RptOptions.DefaultFilePath = value; } }
        SystemManager systemManager = new SystemManager();
        /// <summary>
        /// Cleared by ApplyTestSetup when the test setup is missing or fails. UpdateAllowRecording
        /// then blocks recording with the stored text.
        /// </summary>
        public bool TestSetupAllowRecording { get; set; } = true;
        /// <summary>
        /// Metres per second. It stays NaN until SlowTimerTick has two samples at least 0.7 s
        /// apart.
        /// </summary>
        public double Velocity { get; private set; } = double.NaN;
        /// <summary>
        /// Simulation speed in km/h, which the simulation divides by 3.6. A "VELOCITY " text line
        /// replaces it.
        /// </summary>
        double externalVelocity = 75;
        // RequestStop place
        private List<IRequestStop> requestStopObjects = new List<IRequestStop>();

        /// <summary>
        /// Restarted by ConnectAll. For the first 10 s after connecting, UpdateAllowRecording skips
        /// the subsystem checks.
        /// </summary>
        public Stopwatch ConnectStartTimer { get; private set; } = Stopwatch.StartNew();

        object dmiLock = new object();
        object gpsLock = new object();
        /// <summary>
        /// Restarted on each accepted fix. More than 10 s without one blocks recording while the
        /// applet named CS_GPS.exe is enabled.
        /// </summary>
        Stopwatch lastGpsTimer = Stopwatch.StartNew();
        /// <summary>
        /// The station at which the last fix was written. NaN forces the next accepted fix to be
        /// written.
        /// </summary>
        double lastGpsDmi = double.NaN;
        SoundPlayer buttonSound = new SoundPlayer(Resources.RECORD);
        SoundPlayer eventSound = new SoundPlayer(Resources.EVENT);

        // -------------------------------------------

        internal bool OnKey(KeyEventArgs args)
        {
            // Only digit keys during a recording are consumed. They become a key event at the
            // current station and a broadcast, and the method returns true. Any other key returns
            // false so the caller can handle it.
            if (Recording && InterceptKeys.IsDigitOrNumber(args))
            {
                var key = (char)args.KeyCode;
                Logger.I.Write("OnKey {0}", key);
                rptStream.Write(new KeyEvent5416 { From = GetStation(), Key = key.ToString() });
                drsControl.BroadcastString(1, "EVENT KEYCODE {0}", key);
                if (RecordConfig.RptOptions.PlaySound)
                    eventSound.Play();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works like OnKey, but the caller supplies the station, and playSound can silence the
        /// event sound for this one remark.
        /// </summary>
        internal bool OnRemark(string text, double station, bool playSound = true)
        {
            if (Recording)
            {
                Logger.I.Write("Remark \"{0}\"", text);
                rptStream.Write(new RemarkEvent5417 { From = station, Text = text });
                drsControl.BroadcastString(1, "EVENT REMARK {0}", text);
                if (RecordConfig.RptOptions.PlaySound && playSound)
                    eventSound.Play();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loops about every 20 ms until shutdown. In simulation it advances the station, then
        /// broadcasts it on every pass.
        /// </summary>
        void dmiThreadMain()
        {
            var simulationTimer = Stopwatch.StartNew();
            var broadcastTimer = Stopwatch.StartNew();
            while (!shuttingDown)
            {
                if (RecordConfig.SimulationMode)
                {
                    var velocity = externalVelocity;
                    // This is the time since the previous pass, about 0.02 s. At 75 km/h the step
                    // is 75 / 3.6 × 0.02 ≈ 0.417 m, multiplied by the direction.
                    var seconds = simulationTimer.Elapsed.TotalSeconds;
                    // A gap of 100 s or more adds no distance, but the timer still restarts.
                    if (seconds < 100)
                    {
                        var direction = drsControl.DmiDirection;
                        lock (dmiLock)
                        {
                            dmi += direction * seconds * velocity / 3.6;
                        }
                    }
                    simulationTimer.Restart();
                }

                // Most broadcasts carry rtdmi true. Once more than 90 ms have passed, one
                // broadcast carries false, which is roughly every fifth pass given the 20 ms
                // sleep.
                var rtdmi = true;
                if (broadcastTimer.ElapsedMilliseconds > 90)
                {
                    broadcastTimer.Restart();
                    rtdmi = false;
                }
                BroadcastDmi(1, GetStation(), rtdmi);
                Thread.Sleep(20);
            }
            Logger.I.Write("dmiThreadMain done");
        }

        public void AddRecorderToRecordingState(IRecord record)
        {
            Logger.I.WriteDebug("AddRecorder {0}", record.GetType().Name);
            RecordingState.RecordObjects.Add(record);
        }

        public void SaveConfig() { SaveConfig(ConfigFilename); }

        /// <summary>
        /// Serialises the whole configuration and overwrites the named file. PrepareRecording uses
        /// this overload to place a copy in the recording folder.
        /// </summary>
        public void SaveConfig(string filename)
        {
            Logger.I.WriteDebug("SaveConfig");

            var xml = Util.ToXml(RecordConfig);
            Logger.I.WriteTrace("XML \"{0}\"", xml.Substring(xml.Length - 10));
            File.WriteAllText(filename, xml);
        }

        /// <summary>
        /// Creates the config folder if it is missing. The defaults apply only when no file exists:
        /// FirstRun stays true, and the defaults are initialised and written out. An existing file
        /// is loaded and initialised instead. A read failure is rethrown with the file name, its
        /// size, the message and any inner message.
        /// </summary>
        RptRecordConfig LoadConfig()
        {
            var folder = Path.GetDirectoryName(ConfigFilename);
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);

            // Default config
            var config = new RptRecordConfig
            {
                EuclidSerialNumbers = "C004,C005,C002,C006",
                Gocators = new List<GocatorConfig>
                {
                    new GocatorConfig { IpAddress = GocatorNetwork + "102", IdMapping = 12270 },
                    new GocatorConfig { IpAddress = GocatorNetwork + "103", IdMapping = 12271 },
                    new GocatorConfig { IpAddress = GocatorNetwork + "101", IdMapping = 11498 },
                    new GocatorConfig { IpAddress = GocatorNetwork + "104", IdMapping = 12272 },
                },
                MeterPerEncoderTicks = 0.0,
                RecordVelocityThreshold = 2,
                EuclidFrequencyFactor = 1,
                Binning = false,
                BinningWidth = 1000,
                RowsPerGocatorFile = 10000,
                Loads = new List<Load>(),
            };

            FirstRun = true;
            if (File.Exists(ConfigFilename))
            {
                FirstRun = false;
                try { config = Util.FromXmlFile<RptRecordConfig>(ConfigFilename); }
                catch (Exception e)
                {
                    Logger.I.WriteException(1, e, "Load {0}", ConfigFilename);
                    var size = "File size: " + new FileInfo(ConfigFilename).Length;
                    var message = e.Message;
                    if (e.InnerException != null)
                        message += Environment.NewLine + Environment.NewLine + e.InnerException.Message;
                    throw new Exception(string.Format("{0}\n\n{1}\n\n{2}", ConfigFilename, size, message), e);
                }
                InitConfiguration(config);
            }
            else // Record.xml not found, write it
            {
                InitConfiguration(config);
                File.WriteAllText(ConfigFilename, Util.ToXml(config));
            }
            return config;
        }

        /// <summary>
        /// Fills in every missing section and normalises the values of both fresh and loaded
        /// configurations, and it sets the static unit converters used elsewhere through Unit.
        /// </summary>
        static void InitConfiguration(RptRecordConfig config)
        {
	        if(config.Applets == null)
		        config.Applets = new List<AppletConfig>();
            else
            {
                var supportedSystems = SupportedSystems.SupportedRptSystems();
                // Applets whose names are not among the supported systems are dropped, so
                // SystemEnabled can never match them.
                config.Applets = config.Applets.FindAll(p => supportedSystems.Any(q => q.Name == p.Name));
            }

            if (config.DisplayUnitConverter == null)
                config.DisplayUnitConverter = new UnitConverter();
            if (config.FileUnitConverter == null)
                config.FileUnitConverter = new UnitConverter();

            Unit.File = config.FileUnitConverter;
            Unit.Display = config.DisplayUnitConverter;

            if (config.FacilityInfo == null)
                config.FacilityInfo = new FacilityInfo();
            else
            {
                // On every load, the start of a loaded facility is reset to "0" and its end is
                // cleared.
                config.FacilityInfo.Start = "0";
                config.FacilityInfo.End = "";
            }
            if (config.RptDaqConfig == null)
                config.RptDaqConfig = new RptDaqConfig { Frequency = 1000, Divisor = 10, BitCount = 32 };
            // A loaded DAQ section with a BitCount of 0 gets 32, the same as a fresh section.
            if (config.RptDaqConfig.BitCount == 0)
                config.RptDaqConfig.BitCount = 32;
            if (config.Tc08Config == null)
                config.Tc08Config = new Tc08Config { Frequency = 20, ChannelNames = Enumerable.Range(0, 9).Select(p => string.Format("Chan{0}", p)).ToList() };
            // The default holds nine names, Chan0 to Chan8. Index 0 is always renamed
            // ColdJunction, which needs a list with at least one entry.
            config.Tc08Config.ChannelNames[0] = "ColdJunction";

			if(config.RptOptions == null)
                config.RptOptions = new RptOptions();

            if (config.RowsPerGocatorFile == 0)
                config.RowsPerGocatorFile = 10000;

            // A language that is not exactly one of the listed names, null included, is reset to
            // English.
            if (!"Bulgarian|Chinese|Danish|English|French|German|Korean|Polish|Portuguese|Russian|Spanish".Split('|').Any(p => p == config.RptOptions.Language))
            {
                Logger.I.Write("Reset language");
                config.RptOptions.Language = "English";
            }

            if(string.IsNullOrEmpty(config.RptOptions.TestSetup))
                config.RptOptions.TestSetup = "Default";
        }

        #region Connect/disconnect

        /// <summary>
        /// Sets the enabled flags from the applet list and saves the configuration. In server mode
        /// it also starts the applets, since the null-conditional call does nothing when there is
        /// no starter. It then connects the systems, marks the station connected and restarts the
        /// grace timer. The test setup is applied last, after the systems are connected.
        /// </summary>
        public void ConnectAll()
        {
            RptDaqSystem.SetEnabled(SystemEnabled("RPT-DAQ"));
            Tc08System.SetEnabled(SystemEnabled("TC-08"));
            RptDioSystem.SetEnabled(SystemEnabled("RPT-DIO"));

			SaveConfig();
			drsControl.AppletsStarter?.StartApplets(RecordConfig.SerialNumber, RecordConfig.SimulationMode, RecordConfig.RptOptions.Language);
            systemManager.Connect();
            connected = true;
            ConnectStartTimer.Restart();
            ApplyTestSetup();
        }

        /// <summary>
        /// Clears the test-setup block, then reads the named setup. A missing file blocks recording
        /// with "TEST-SETUP-MISSING ".
        /// </summary>
        public void ApplyTestSetup()
        {
            TestSetupAllowRecording = true;
            TestSetupAllowRecordingErrorText = "";
            string testSetup = RecordConfig.RptOptions.TestSetup;
            Logger.I.WriteDebug("ApplyTestSetup \"{0}\"", testSetup);
            var ts = RptTestSetup.ReadTestSetupFile(testSetup);
            if (ts == null)
            {
                TestSetupAllowRecording = false;
                TestSetupAllowRecordingErrorText = "TEST-SETUP-MISSING ";
                return;
            }

            var failed = false;
            var errorText = "";
            try
            {
                // Only the GocatorSystem part is applied, and only when that system is enabled. An
                // empty result from Set means success, and the file is rewritten only when it was
                // marked invalid before. The settings are dumped in either case.
                if (SystemEnabled("Gocator"))
                {
                    errorText = GocatorSystem.Set(ts.GocatorSetupInfo);
                    if (string.IsNullOrEmpty(errorText))
                    {
                        var wasInvalid = !ts.GocatorSetupInfo.Valid;
                        ts.GocatorSetupInfo.Valid = true;
                        if (wasInvalid)
                            ts.WriteSetup(testSetup);
                    }
                    else
                        failed = true;
                    GocatorSystem.DumpSomeGocatorSettings();
                }
            }
            catch (Exception e)
            {
                // Exceptions become "Test Setup: " plus the message. The trailing space added
                // below keeps this text apart from the other texts joined in
                // AllowRecordingErrorText.
                failed = true;
                errorText = "Test Setup: " + e.Message;
                Logger.I.WriteException(1, e, "ERROR ApplyTestSetup");
            }

            if(failed)
            {
                TestSetupAllowRecording = false;
		        TestSetupAllowRecordingErrorText = errorText + " ";
	        }
        }

        public void DisconnectAll()
        {
            // An active recording is stopped with SenderId 1 before the systems disconnect and the
            // quit message goes out.
            if (Recording)
                StopRecording(new StopInfo { SenderId = 1 });

            connected = false;
            systemManager.Disconnect();
            drsControl.BroadcastQuitMessage();
        }

        #endregion

        #region RequestStop

        /// <summary>
        /// Meant to be polled after RequestStop. Each candidate that is not yet stopped is counted
        /// and logged by its system name or type name. When none remain, the systems are shut down
        /// once and the method returns true from then on.
        /// </summary>
        public bool IsStopped()
        {
            if(destroyed)
                return true;

            int nn = 0;
            string details = "";
            foreach(var candiate in requestStopObjects)
            {
                if(!candiate.IsStopped())
                {
                    nn++;
                    string id = candiate is ISystem ? (candiate as ISystem).Name : candiate.GetType().Name;
                    details += " " + id;
                }
            }

            if(nn == 0)
            {
                destroyed = true;
                systemManager.ShutdownSystems();
            }
            else
                Logger.I.Write("Rpt.IsStopped: Waiting for" + details);
            return destroyed;
        }

        public bool RequestStop()
        {
            Logger.I.Write("----- RequestStop -----");

            // Setting this flag first ends the dmi thread and the slow tick work before the
            // candidates are asked to stop.
            shuttingDown = true;
            foreach(var candiate in requestStopObjects)
            {
                Logger.I.WriteDebug("- Candidate {0}", candiate);
            }

            if(Recording)
            {
                var stopInfo = new StopInfo { SenderId = 1 };
                StopRecording(stopInfo);
                // After an active recording is stopped, there is a 200 ms pause before the stop
                // candidates are asked to stop.
                Thread.Sleep(200);
            }

            foreach(var candiate in requestStopObjects)
            {
                Logger.I.Write("RequestStop on {0}", candiate);
                candiate.RequestStop();
            }
            // Always returns false. Completion is reported only through IsStopped.
            return false;
        }

        #endregion

        #region Implementation of IRecord

        public void PrepareRecording(PrepareInfo prepareInfo)
        {
            // A serial number that is empty or does not start with "91" shows a message and
            // prepares nothing. Without a connection, nothing is prepared and no message appears.
            if(string.IsNullOrEmpty(RecordConfig.SerialNumber) || !RecordConfig.SerialNumber.StartsWith("91"))
            {
                MessageBox.Show("RPT Serial number not set correctly");
                return;
            }

            if(!connected)
                return;
            // An empty main file name is replaced by the default built from FilePath and Basename.
            if(string.IsNullOrEmpty(prepareInfo.MainFilename))
            {
                Logger.I.Write(string.Format("Rpt.PrepareRecording - no prepareInfo (SenderId={0}", prepareInfo.SenderId));
                prepareInfo = CreateDefaultPrepareInfo();
            }
            else
            {
                Logger.I.Write(string.Format("Rpt.PrepareRecording \"{0}\" SenderId={1}", prepareInfo.MainFilename, prepareInfo.SenderId));
            }

            var folder = Path.GetDirectoryName(prepareInfo.MainFilename);
            // The parent folder must already exist, otherwise the method throws. Only the
            // subfolder is created here.
            if(!Directory.Exists(folder))
                throw new Exception("Path not found: " + folder);

            if(!Directory.Exists(prepareInfo.Subfolder))
                Directory.CreateDirectory(prepareInfo.Subfolder);

            if(!string.IsNullOrEmpty(prepareInfo.Comment))
                File.WriteAllText(prepareInfo.PathTo("comment.txt"), prepareInfo.Comment);

            // A copy of record.xml, and of calibration.csv when it exists, goes into the recording
            // folder. The stream is opened before RecordingState is told about the prepare.
            SaveConfig(Path.Combine(prepareInfo.Subfolder, Path.GetFileName(ConfigFilename)));

            if(File.Exists(CalibrationFilename))
                File.Copy(CalibrationFilename, prepareInfo.PathTo(Path.GetFileName(CalibrationFilename)));

            rptStream.OpenFile(prepareInfo, RecordConfig.FacilityInfo, Version, RecordConfig);

            RecordingState.PrepareRecording(prepareInfo);
        }

        public void ArmRecording(ArmInfo armInfo)
        {
            Logger.I.Write("Rpt.ArmRecording");

            RecordingState.ArmRecording(armInfo);
            if (RecordConfig.RptOptions.PlaySound)
                buttonSound.Play();
        }

        /// <summary>
        /// Uses the basename set by a FileNameMessage, or else the current local time as
        /// yyyy-MM-dd_HH_mm, and always appends ".rpt". For example, basename "run1" gives
        /// FilePath\run1.rpt.
        /// </summary>
        public PrepareInfo CreateDefaultPrepareInfo()
        {
            var basePath = RecordingState.FilePath;
            var basename = RecordingState.Basename;
            if (string.IsNullOrWhiteSpace(basename))
                basename = DateTime.Now.ToString("yyyy-MM-dd_HH_mm");
            basename += ".rpt";
            Logger.I.Write("CreateDefaultPrepareInfo \"{0}\"", basename);
            return new PrepareInfo(Path.Combine(basePath, basename)) { SenderId = 1 };
        }

        public void StartRecording(StartInfo startInfo)
        {
            // Without a connection, the start is logged and ignored.
            if (!connected)
            {
                Logger.I.Write("StartRecording: not connected!");
                return;
            }

            // When the start station is set, the station jumps to it first. The recorded start and
            // offset then reflect that jump.
            if (!double.IsNaN(DmiSetup.Start))
                SetDmi(DmiSetup.Start);

            double start = double.IsNaN(DmiSetup.Start) ? GetStation() : DmiSetup.Start;
            double offset;
            lock (dmiLock)
            {
                offset = dmiOffset;
            }
            Logger.I.Write("Rpt.StartRecording {0:F1}m DmiSetup.Start={1} dmiOffset={2}", start, DmiSetup.Start, offset);
            rptStream.Write(new DmiOffset5282 { Station = start, DmiOffset = offset });

			// When nothing was prepared, a default file is prepared here. A failure is
			// logged, and the recording does not start.
			if(RecordingState.PrepareInfo == null)
			{
                try
                {
				    PrepareRecording(CreateDefaultPrepareInfo());
                }
                catch (Exception e)
                {
                    Logger.I.WriteException(1, e, "Prepare default failed: {0}", e.Message);
                    return;
                }
			}

			// The start location takes the latest GPS fix. LastFilename is stored in the options
			// and persisted by SaveConfig at stop.
			startLocation = GetLocation(start);
            if (PrepareInfo != null)
                RecordConfig.RptOptions.LastFilename = PrepareInfo.MainFilename;

            // The next accepted fix will be written regardless of position, but fixes are
            // discarded until the GPS start ack arrives.
            lock (gpsLock)
            {
                lastGpsDmi = double.NaN;
                waitForGpsAckMessage = true;
            }

            RecordingState.StartRecording(startInfo);
            if (RecordConfig.RptOptions.PlaySound)
                buttonSound.Play();
        }

        public void StopRecording(StopInfo stopInfo)
        {
            Logger.I.Write("Rpt.StopRecording AutoStop={0}", stopInfo.AutoStop);
	        // An auto stop records its stop location at the configured stop station, not at the
	        // current station.
	        stopInfo.StartLocation = startLocation;
            if(stopInfo.AutoStop)
	            stopInfo.StopLocation  = GetLocation(DmiSetup.Stop);
			else
				stopInfo.StopLocation  = GetLocation(GetStation());

            // Recording is read before RecordingState.StopRecording changes the state, so the
            // stream is closed and the sound plays only if a recording was actually running.
            var rec = Recording;
            RecordingState.StopRecording(stopInfo);

	        if(rec)
	        {
		        rptStream.Stop(stopInfo);
                if (RecordConfig.RptOptions.PlaySound)
                    buttonSound.Play();
	        }

		    SaveConfig();

            // A fresh DmiSetup discards this recording's start and stop settings.
            DmiSetup = new DrsClientLib.DmiSetup();
        }

        #endregion

        /// <summary>
        /// Stamps the given station with the current UTC time and the latest accepted fix, which is
        /// null before any fix has been accepted.
        /// </summary>
        public DraleTra.Location GetLocation(double dmi)
	    {
            GpsMessage gpsMessage = null;
            lock (gpsLock)
            {
                gpsMessage = lastGpsMessage;
            }
		    return new DraleTra.Location { DateTime = DateTimeOffset.UtcNow, Station = dmi, Gps = gpsMessage };
	    }

        public double GetStation()
        {
            lock (dmiLock)
            {
                return dmi;
            }
        }

        #region SlowTimerTick
        /// <summary>
        /// Does nothing after shutdown has begun. Otherwise it refreshes the recording permission
        /// and checks auto start and stop at the current station.
        /// </summary>
        internal void SlowTimerTick()
        {
            if(shuttingDown)
                return;
	        UpdateAllowRecording();

		    var dmi = GetStation();

            CheckForAutoStopOrStart(dmi);

            // The first call only takes the initial velocity sample.
            if(lastDmiTimer == null)
            {
                lastDmi = dmi;
                lastDmiTimer = Stopwatch.StartNew();
            }
            else
            {
                var seconds = lastDmiTimer.Elapsed.TotalSeconds;
                // Velocity is the station change over a window of at least 0.7 s. For example, 100
                // m to 110 m in 0.8 s gives 12.5 m/s, broadcast as 45 km/h outside simulation.
                if(seconds > 0.7)
                {
                    if(lastDmi.HasValue)
                    {
                        this.Velocity = (dmi - lastDmi.Value)/seconds;
                        if(!RecordConfig.SimulationMode)
                            drsControl.BroadcastString(1, "VELOCITY {0:F6}", 3.6 * this.Velocity);
                    }

                    lastDmi = dmi;
                    lastDmiTimer = Stopwatch.StartNew();
                }
            }

            // Every 11th call runs the GocatorSystem tick and the performance status line, which
            // is written only while recording, and then the DrsControl tick.
            statusRequestTick ++;
            if(statusRequestTick > 10)
            {
                var local = DateTimeOffset.UtcNow;
                statusRequestTick = 0;

                GocatorSystem.TimerTick();

			    var statusLine = PerformanceCounterSystem.TimerTick(dmi, local);
			    if(Recording)
                    rptStream.Write(statusLine);

			    drsControl.TimerTick();
            }
            if(!simulateGps)
                return;

            // The synthetic fix moves on a circle of radius 0.001 degrees around a fixed point,
            // one turn every 2π × 20 ≈ 126 s. Its distance field is the station in kilometres.
            double amplitue = 0.001;
            var sec = TimeSpan.FromTicks(DateTime.Now.Ticks).TotalSeconds;
            var latitude = 55.737149684 + amplitue * Math.Cos(sec / 20);
            var longitude = 12.487790848 + amplitue * Math.Sin(sec / 20);
            var t = Util.DoubleToString(dmi / 1000);

            var gpsLine = "GPS " + DateTime.Now.ToString("HHMMss") + " " + Util.DoubleToString(latitude) + " " + Util.DoubleToString(longitude) + " " + "46.39 " + "2 " + "11 " + t + " 0.8 6 120";
            drsControl.BroadcastString(1, gpsLine);
        }
        #endregion

        #region My methods
        internal string GetDebugText()
        {
            var separator = "; ";
            return "Dir " + drsControl.DmiDirection + separator +
                    "Cal " + drsControl.DmiCalibration + separator +
                    "ExtVel " + externalVelocity + separator +
                    "GPS " + lastGpsTimer.ElapsedMilliseconds + "ms" + separator +
                    "dmiOffset " + dmiOffset;
        }

        /// <summary>
        /// Acts only when a file has been prepared. Both sides are multiplied by the direction, so
        /// "passed" works in both travel directions. For example, with direction -1, start 500 and
        /// station 490, -490 &gt; -500 is true.
        /// </summary>
        void CheckForAutoStopOrStart(double dmi)
        {
            if (DmiSetup != null && PrepareInfo != null)
            {
                var direction = drsControl.DmiDirection;
                if (DmiSetup.StartDmiMode == DmiMode.Auto && dmi * direction > DmiSetup.Start * direction && !Recording)
                {
                    // A file not armed is not started: that is logged, as MfvWin logs it, and the
                    // program goes on.
                    if (RecordingState.MainState == MainState.Armed)
                        StartRecording(new StartInfo { SenderId = 0 });
                    else
                        Logger.I.WriteError("Auto start at {0:F1}m: the file is not armed", dmi);
                }

                // An auto stop sets AutoStop, so StopRecording records the stop location at
                // DmiSetup.Stop.
                if (DmiSetup.StopDmiMode == DmiMode.Auto && Recording && dmi * direction > DmiSetup.Stop * direction)
                {
                    var stopInfo = new StopInfo { SenderId = 0 };
                    stopInfo.AutoStop = true;
                    StopRecording(stopInfo);
                }
            }
        }

        /// <summary>
        /// True only for an applet with exactly this name and Enabled equal to 1.
        /// </summary>
        bool SystemEnabled(string name)
        {
            return RecordConfig.Applets.Any(p => p.Name == name && p.Enabled == 1);
        }

        /// <summary>
        /// Without a connection, recording is blocked with no text. A failed test setup blocks it
        /// at once. For 10 s after connecting, the subsystem checks are skipped, so recording can
        /// be allowed before they run. After that, each enabled system that refuses appends its
        /// text.
        /// </summary>
        private void UpdateAllowRecording()
        {
            AllowRecordingErrorText = "";
            if (!Connected)
            {
                AllowRecording = false;
                return;
            }

            AllowRecording = true;

	        if(!TestSetupAllowRecording)
	        {
		        AllowRecordingErrorText += TestSetupAllowRecordingErrorText;
		        AllowRecording = false;
	        }

            var minMillis = 10000;
			if(ConnectStartTimer.ElapsedMilliseconds < minMillis) return;

            bool rptDaqEnabled = SystemEnabled("RPT-DAQ");
            if (rptDaqEnabled && !RptDaqSystem.AllowRecording(out string daqError))
            {
                AllowRecordingErrorText += daqError;
                AllowRecording = false;
            }

            if (SystemEnabled("RPT-DIO") && !RptDioSystem.AllowRecording(out string dioError))
            {
                AllowRecordingErrorText += dioError;
                AllowRecording = false;
            }

            // The GocatorSystem check is told whether the DAQ system is enabled.
            if (SystemEnabled("Gocator") && !GocatorSystem.AllowRecording(rptDaqEnabled, out string gocatorError))
            {
                AllowRecording = false;
                AllowRecordingErrorText += gocatorError;
            }

            if (SystemEnabled("TC-08") && !Tc08System.AllowRecording(out string error))
            {
                AllowRecording = false;
                AllowRecordingErrorText += error;
            }

            // The GPS text says whether the start ack is still outstanding or fixes have simply
            // stopped arriving.
            if (SystemEnabled("CS_GPS.exe") && lastGpsTimer.ElapsedMilliseconds > 10000)
            {
                if (waitForGpsAckMessage)
                    AllowRecordingErrorText += "GPS-ACK-WAIT ";
                else
                    AllowRecordingErrorText += "GPS ";
                AllowRecording = false;
            }
        }

        public void SendUnits()
        {
            drsControl.SendUnits();
        }

        #endregion

        #region Encoder callback

        /// <summary>
        /// Ignored in simulation. Ticks times metres per tick is truncated toward zero at five
        /// decimals, so 12.3456789 becomes 12.34567, and the offset is then added.
        /// </summary>
        void encoderCallback(long encoderTicks)
        {
            if (RecordConfig.SimulationMode)
                return;
            var encoderDmi = encoderTicks * RecordConfig.MeterPerEncoderTicks;
            encoderDmi = Math.Truncate(encoderDmi * 100000) / 100000;
            lock (dmiLock)
            {
                EncoderDmi = encoderDmi;
                dmi = encoderDmi + dmiOffset;
            }
        }
        #endregion

        /// <summary>
        /// A NaN value is ignored. Outside simulation, the offset is recomputed so later ticks
        /// continue from the new value. For example, with EncoderDmi 250, SetDmi(1000) gives offset
        /// 750, and encoder 260 later yields 1010.
        /// </summary>
        public void SetDmi(double newDmi)
        {
            if (double.IsNaN(newDmi))
                return;
            lastDmi = null;

            lock (dmiLock)
            {
                if (!RecordConfig.SimulationMode)
                    dmiOffset = newDmi - EncoderDmi;
                dmi = newDmi;
            }
        }

        #region Implementation of IMessageHandler

        /// <summary>
        /// A station from any sender other than 1 overwrites the local station. Every value is
        /// passed on to the UI handler.
        /// </summary>
        public void OnDmi(int senderId, double dmi)
        {
            if(senderId != 1)
            {
                lock (dmiLock)
                {
                    this.dmi = dmi;
                }
            }
            uiMessageHandler.OnDmi(senderId, dmi);
        }

        public void BroadcastDmi(int senderId, double dmiMeter, bool rtdmi)
        {
            // The station always goes out with sender 1, whatever senderId is passed.
            drsControl.SendDmi(1, dmiMeter, rtdmi);
        }

        /// <summary>
        /// A fix without a station is logged and dropped. While the start ack is pending, a fix is
        /// dropped without restarting the timer or reaching the UI handler.
        /// </summary>
        public void OnGps(int senderId, GpsMessage gpsMessage)
        {
            var station = GetStation();
            if (double.IsNaN(gpsMessage.Station))
            {
                Logger.I.WriteError("No station in GPS message: {0}", gpsMessage.ToLine());
                return;
            }

            lock (gpsLock)
            {
                if (waitForGpsAckMessage)
                    return;
                lastGpsMessage = gpsMessage;
                lastGpsTimer.Restart();
            }

            // A fix is written only when the current station differs by more than 0.1 m from the
            // last written one. For example, after 100.00 m, 100.05 m is skipped and 100.2 m is
            // written.
            if (double.IsNaN(lastGpsDmi) || Math.Abs(lastGpsDmi - station) > 0.1)
            {
                lock (gpsLock)
                {
                    lastGpsDmi = station;
                }
                Logger.I.WriteTrace("OnGps {0}m {1}", station, gpsMessage);
                if (Recording)
                    rptStream.Write(GpsMessageTpGps5280DataLine(gpsMessage));
            }
            uiMessageHandler.OnGps(senderId, gpsMessage);
        }

        /// <summary>
        /// From and To both take the fix station. The GPX time is DateTime.MinValue, and the fix
        /// time travels in UniversalTimeCode.
        /// </summary>
        public static Gps5280 GpsMessageTpGps5280DataLine(GpsMessage gpsMessage)
        {
            return new Gps5280
            {
                From = gpsMessage.Station,
                To = gpsMessage.Station,
                GpxPoint = new GpxPoint
                {
                    Latitude = gpsMessage.Latitude,
                    Longitude = gpsMessage.Longitude,
                    Elevation = gpsMessage.Altitude,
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
        }

        /// <summary>
        /// Dispatches by message type, then passes every message to the UI handler.
        /// </summary>
        public void OnMessage(DraleTra.Message message)
        {
            if(message is FilePathMessage)
            {
                var filePath = ((FilePathMessage)message).FilePath;
                Logger.I.Write("Set FilePath to \"{0}\"", filePath);
                RecordingState.FilePath = filePath;
            }
            else if(message is FileNameMessage)
            {
                var filename = ((FileNameMessage)message).Basename;
                Logger.I.Write("Set FileName \"{0}\"", filename);
                RecordingState.Basename = filename;
            }
            else if(message is SetDmiMessage)
            {
                var setdmiMessage = (SetDmiMessage)message;
                // DrsControl handles the message first. A kilometre value then moves the local
                // station, so 1.5 km becomes 1500 m.
                drsControl.OnSetDmiMessage(setdmiMessage);

                if(setdmiMessage.DmiValueInKm.HasValue)
                {
                    var newDmi = setdmiMessage.DmiValueInKm.Value * 1000;

                    Logger.I.WriteDebug("Rpt.OnMessage SetDmiMessage DMI={0}", newDmi);
                    SetDmi(newDmi);
                }
            }
            else if(message is DualMessage)
            {
                var text = ((DualMessage)message).ToLine();
                // Of the "ACK " lines, only the GPS start ack has an effect. "SET " lines are not
                // handled here. FACILITY and SECTION lines update the facility info, and a
                // VELOCITY line sets the simulation speed in km/h.
                if (text.StartsWith("ACK "))
                {
                    if (text.StartsWith("ACK GPS CTRL START"))
                    {
                        Logger.I.Write("Got \"ACK GPS CTRL START\"!");
                        lock (gpsLock)
                        {
                            waitForGpsAckMessage = false;
                        }
                    }
                }
                else if (!text.StartsWith("SET "))
                {
                    if (text.StartsWith("FACILITY "))
                        MessageParser.HandleFacilityLine(text, RecordConfig.FacilityInfo);
                    else if (text.StartsWith("SECTION "))
                        MessageParser.HandleSectionLine(text, RecordConfig.FacilityInfo);
                    else if (text.StartsWith("VELOCITY "))
                    {
                        var split = text.Split(' ');
                        externalVelocity = Util.ToDouble(split[1]);
                    }
                }
            }
            uiMessageHandler.OnMessage(message);
        }
        #endregion
    }
}
