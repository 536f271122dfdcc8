using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace Applets
{
    /// <summary>
    /// The program's side of the message hub. Each received line ("DMI 1.234567", "STATUS
    /// RECORDING 1.2 1", "SET UNITS US stationfeet degrees", ...) updates the message state and
    /// raises MessageReceivedEvent with its key; CTRL lines change the main application's state
    /// and STATUS lines its status, each with its own event. The Send methods write the lines
    /// this program sends.
    /// </summary>
    public static class Messages
    {
        public delegate void MessageReceivedEventHandler(MessageKeys newMessage);
        public delegate void StateChangedEventHandler(States newState);
        public delegate void StatusChangedEventHandler(Status newStatus);
        public static event MessageReceivedEventHandler MessageReceivedEvent;
        public static event StateChangedEventHandler StateChangedEvent;
        public static event StatusChangedEventHandler StatusChangedEvent;

        public static MessageData MessageData = new MessageData();
        public static GpsData GpsData = new GpsData();
        public static ImsData ImsData = new ImsData();
        public static RspParameters RspParameters = new RspParameters();
        public static FwdParameters FwdParameters = new FwdParameters();
        /// <summary>Last FWD drop result ("FWDDATA E0 ...")</summary>
        public static State FwdLastE0 = new State();
        public static AppletSocketClient Client;
        public static string NmeaMessage = "";
        /// <summary>
        /// This is the station for GPS, IMS, FILE OPEN, TRIGGER and EVENT data whose line gives
        /// none. It is set only by DMI lines.
        /// </summary>
        public static double CurrentDmi = 0;
        public static bool PredictionON = false;
        public static IntPtr MainWindowHandle = IntPtr.Zero;
        public static IntPtr MainProcessID = IntPtr.Zero;

        private static string requested = "";
        /// <summary>
        /// Filled by ParseStatus and read by StatusName.
        /// </summary>
        private static ConcurrentDictionary<Status, string> statusNames = new ConcurrentDictionary<Status, string>();
        private static IntPtr displayWindowHandle = IntPtr.Zero;

        /// <summary>
        /// The messages this program wants from Control. A change is sent at once when Control is
        /// connected, as the program sets it after the connection may already stand.
        /// </summary>
        public static string Requested
        {
            get { return requested; }
            set
            {
                // The old value is compared before it is overwritten, so an unchanged value sends
                // nothing. Before a connection, the value goes out with the identity when the
                // client connects.
                bool changed = value != requested;
                requested = value;
                if (changed && Client != null && Client.Connected)
                    Client.SendIdentity();
            }
        }

        /// <summary>Handle of the program's main window, told to Control like Requested</summary>
        public static IntPtr DisplayWindowHandle
        {
            get { return displayWindowHandle; }
            set
            {
                // The old handle is compared before it is overwritten, so only a new handle is
                // sent, and only while connected.
                bool changed = value != displayWindowHandle;
                displayWindowHandle = value;
                if (changed && Client != null && Client.Connected)
                    SendMessage("HWND " + App.Identity + " " + value.ToString());
            }
        }

        private static void Received(MessageKeys key)
        {
            if (MessageReceivedEvent != null) MessageReceivedEvent(key);
        }

        private static double D(string[] f, int i)
        {
            // A missing field reads as NaN, which the callers take as "not given".
            return i < f.Length ? Util.ToD(f[i]) : double.NaN;
        }

        private static string Tail(string line, int words)
        {
            // The split is limited to words + 1 pieces, so the last piece keeps the rest of the
            // line with its inner spaces. E.g. Tail("ACK CTRL START a b", 3) gives "a b". There
            // are not enough words when the result is empty.
            string[] parts = line.Split(new char[] { ' ' }, words + 1, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length > words ? parts[words] : "";
        }

        public static void ParseMessage(string line)
        {
            // Null or empty lines are ignored.
            if (string.IsNullOrEmpty(line))
                return;
            // NMEA sentences are kept whole and not split into words.
            if (line.StartsWith("$"))
            {
                NmeaMessage = line;
                Received(MessageKeys.Gps);
                return;
            }
            // Runs of spaces count as one separator. A line of only spaces yields no words.
            string[] f = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (f.Length == 0)
                return;
            // Only the second word is compared case-insensitively. The keyword in f[0] and the SET
            // and FILE sub-keys in f[1] must come in upper case to match.
            string word = f.Length > 1 ? f[1].ToUpperInvariant() : "";
            // Handlers of all three events run inside this try. An exception from the parsing or
            // from a handler is logged with its line and not passed on, so the caller keeps
            // reading lines.
            try
            {
                switch (f[0])
                {
                    case "DMI":
                        ParseDmi(f);
                        break;
                    case "VELOCITY":
                        MessageData.Velocity.Default = D(f, 1);
                        MessageData.Velocity.Update();
                        Received(MessageKeys.Velocity);
                        break;
                    case "GPS":
                        ParseGps(f);
                        break;
                    case "IMS":
                        ParseIms(f);
                        break;
                    case "STATUS":
                        ParseStatus(f);
                        break;
                    case "CTRL":
                        ParseCtrl(f);
                        break;
                    case "SET":
                        ParseSet(f, line);
                        break;
                    case "FILE":
                        ParseFile(f, line);
                        break;
                    case "FACILITY":
                        ParseFacility(word, Tail(line, 2));
                        break;
                    case "SECTION":
                        ParseSection(word, Tail(line, 2), f);
                        break;
                    case "EVENT":
                        ParseEvent(word, Tail(line, 2));
                        break;
                    case "TRIGGER":
                        ParseTrigger(f);
                        break;
                    case "PHOTO":
                        MessageData.PhotoStart = word == "START" || word == "ON";
                        if (word == "ON") MessageData.PhotoOnCount++;
                        if (word == "OFF") MessageData.PhotoOffCount++;
                        Received(MessageKeys.PhotoStart);
                        break;
                    case "PARK":
                        MessageData.Park = word == "ON" ? Park.On : (word == "FORCED" ? Park.Forced : Park.Off);
                        Received(MessageKeys.Park);
                        break;
                    case "BRAKE":
                        MessageData.Brake = word == "ON" ? Brake.On : (word == "FORCED" ? Brake.Forced : Brake.Off);
                        Received(MessageKeys.Park);
                        break;
                    case "TEMPERATURE":
                        ParseTemperature(word, D(f, 2));
                        break;
                    case "RSPPARA":
                        RspParameters.WaveLength.Default = D(f, 1);
                        break;
                    case "FWDDATA":
                        if (word == "E0") FwdLastE0.Update();
                        break;
                    case "FWD":
                        ParseFwd(f);
                        break;
                    case "INPUTS":
                        if (word == "FAST") ParseFastInputs(f);
                        break;
                    case "FWDPARA":
                        if (word == "AUTOLOCKS") FwdParameters.AutoLocks = D(f, 2) != 0;
                        break;
                    case "ACK":
                        MessageData.AckSource = f.Length > 1 ? f[1] : "";
                        MessageData.AckCommand = f.Length > 2 ? f[2] : "";
                        MessageData.AckToken = Tail(line, 3);
                        Received(MessageKeys.Ack);
                        break;
                    case "NACK":
                        MessageData.NackSource = f.Length > 1 ? f[1] : "";
                        MessageData.NackCommand = f.Length > 2 ? f[2] : "";
                        MessageData.NackToken = Tail(line, 3);
                        Received(MessageKeys.Nack);
                        break;
                }
            }
            catch (Exception ex)
            {
                SyvoVio.Logger.I.WriteException(SyvoVio.LogLevel.Error, ex, "ParseMessage \"{0}\"", line);
            }
        }

        /// <summary>"DMI &lt;km&gt; [direction]": the station now; SENSOR follows for the speed from it</summary>
        private static void ParseDmi(string[] f)
        {
            MessageData.Dmi.Default = D(f, 1);
            MessageData.Dmi.Update();
            if (f.Length > 2) MessageData.DmiDirection = Util.ToI(f[2]);
            CurrentDmi = MessageData.Dmi.Default;
            // A station set by SET DMI STATION holds only until the next DMI line.
            App.Devices.DmiDevice.SetStation = double.NaN;
            Received(MessageKeys.Dmi);
            // Every DMI line also raises SENSOR, after Dmi.
            Received(MessageKeys.SENSOR);
        }

        /// <summary>"GPS utc latitude longitude altitude status satellites station hdop age beacon"</summary>
        private static void ParseGps(string[] f)
        {
            GpsData.UniversalTimeCode = D(f, 1);
            GpsData.Latitude = D(f, 2);
            GpsData.Longitude = D(f, 3);
            GpsData.Altitude.Default = D(f, 4);
            GpsData.Status = (GpsStatus)(f.Length > 5 ? Util.ToI(f[5]) : 0);
            GpsData.SpaceVehicles = f.Length > 6 ? Util.ToI(f[6]) : 0;
            // Without a station in the line, the fix is placed at the last DMI station. A GPS line
            // read before any DMI gets 0.
            GpsData.Station.Default = f.Length > 7 ? D(f, 7) : CurrentDmi;
            GpsData.HDOP = D(f, 8);
            GpsData.Age = f.Length > 9 ? D(f, 9) : 0;
            GpsData.Beacon = f.Length > 10 ? Util.ToI(f[10]) : 0;
            GpsData.Direction = MessageData.DmiDirection;
            // A fix without latitude or longitude is flagged Timeout, whatever its status word
            // says.
            GpsData.Flag = double.IsNaN(GpsData.Latitude) || double.IsNaN(GpsData.Longitude) ? GpsFlags.Timeout : GpsFlags.Ok;
            GpsData.Update();
            Received(MessageKeys.Gps);
        }

        /// <summary>"IMS utc bank grade heading zrate hrate velocity temperature crossfall radius degreeofcurve station"</summary>
        private static void ParseIms(string[] f)
        {
            ImsData.UniversalTimeCode = D(f, 1);
            ImsData.Bank = D(f, 2);
            ImsData.Grade = D(f, 3);
            ImsData.Heading = D(f, 4);
            ImsData.ZRate = D(f, 5);
            ImsData.HRate = D(f, 6);
            ImsData.Velocity.Default = D(f, 7);
            ImsData.Temperature.Default = D(f, 8);
            ImsData.Crossfall = D(f, 9);
            ImsData.RadiusOfCurve.Default = D(f, 10);
            ImsData.DegreeOfCurve = D(f, 11);
            ImsData.Station.Default = f.Length > 12 ? D(f, 12) : CurrentDmi;
            // The IMS data counts as valid only when the line has a heading.
            ImsData.Valid = !double.IsNaN(ImsData.Heading);
            ImsData.Update();
            Received(MessageKeys.Ims);
        }

        /// <summary>
        /// "STATUS &lt;status&gt; [start station [direction [stop station]]]"; "STATUS REPLYLIMITS"
        /// when a run's file and limits are set, "STATUS STOPPARAMETERS" when its stop is done
        /// </summary>
        private static void ParseStatus(string[] f)
        {
            Status status;
            // This check does not return, so a two-word line whose word is also a Status name goes
            // on below as a status too.
            if (f.Length == 2 && (f[1] == "REPLYLIMITS" || f[1] == "STOPPARAMETERS"))
                Received(f[1] == "REPLYLIMITS" ? MessageKeys.ReplyLimits : MessageKeys.StopParameters);
            if (f.Length < 2 || !Enum.TryParse(f[1], true, out status))
                return;
            // Enum.TryParse maps every alias to its shared value and loses the word that was used.
            // The declared name matching the line is kept, so StatusName can return the alias that
            // actually came.
            string name = Enum.GetNames(typeof(Status)).FirstOrDefault(n => n.Equals(f[1], StringComparison.OrdinalIgnoreCase));
            if (name != null) statusNames[status] = name;
            if (f.Length > 2)
            {
                double start = D(f, 2);
                // The change is taken before the start station is overwritten, so it is the step
                // from the previous STATUS start; e.g. 1.200 then 1.500 gives a change of 0.300.
                // Swapping the two lines would always give 0.
                MessageData.StatusStartChange.Default = start - MessageData.StatusStartStation.Default;
                MessageData.StatusStartStation.Default = start;
            }
            if (f.Length > 3) MessageData.StatusStartDirection = Util.ToI(f[3]);
            if (f.Length > 4) MessageData.StatusStopStation.Default = D(f, 4);
            if (StatusChangedEvent != null) StatusChangedEvent(status);
        }

        /// <summary>
        /// The name a status came under in its last STATUS line (the aliases share values); the
        /// first name of its value before one came
        /// </summary>
        public static string StatusName(Status status)
        {
            string name;
            if (statusNames.TryGetValue(status, out name)) return name;
            // The enum's constants are its literal fields, which leaves out the instance field
            // value__. First throws for a value that no constant has.
            return typeof(Status).GetFields().First(x => x.IsLiteral && status.Equals(x.GetValue(null))).Name;
        }

        /// <summary>
        /// "CTRL &lt;state&gt; [station [direction]]": PREPARE, ARM, TRIGGER, START (or RUN),
        /// SUSPEND, STOP, ABORT, IDLE, EXIT and the other States; "CTRL INIT &lt;process&gt;
        /// &lt;window&gt;" names the main application; "CTRL FOCUS" gives it the focus.
        /// </summary>
        private static void ParseCtrl(string[] f)
        {
            if (f.Length < 2)
                return;
            string verb = f[1].ToUpperInvariant();
            States state;
            switch (verb)
            {
                case "INIT":
                    MainProcessID = (IntPtr)(f.Length > 2 ? Util.ToI(f[2]) : 0);
                    MainWindowHandle = (IntPtr)(f.Length > 3 ? Util.ToI(f[3]) : 0);
                    return;
                case "FOCUS":
                    ReleaseFocus();
                    return;
                case "QUIT":
                    App.ExitFlag = true;
                    return;
                case "PREPARE": state = States.Prepared; break;
                case "ARM": state = States.Armed; break;
                case "START": state = States.Started; break;
                case "SUSPEND": state = States.Suspended; break;
                case "STOP": state = States.Stopped; break;
                // EXIT both sets the exit flag and goes on as a state change with its event. QUIT
                // sets the flag only.
                case "EXIT": state = States.Exit; App.ExitFlag = true; break;
                // Any other verb is tried as a States name, ignoring case. An unknown verb changes
                // nothing.
                default:
                    if (!Enum.TryParse(f[1], true, out state))
                        return;
                    break;
            }
            if (state == States.Started)
            {
                // The change is taken before CtrlStartStation is overwritten, as for STATUS
                // starts. A START line without a station makes both the change and the station
                // NaN.
                MessageData.CtrlStartChange.Default = D(f, 2) - MessageData.CtrlStartStation.Default;
                MessageData.CtrlStartStation.Default = D(f, 2);
                if (f.Length > 3) MessageData.CtrlStartDirection = Util.ToI(f[3]);
            }
            // A STOP line without a station stores NaN.
            if (state == States.Stopped)
                MessageData.CtrlStopStation.Default = D(f, 2);
            MainApplication.State = state;
            if (StateChangedEvent != null) StateChangedEvent(state);
        }

        private static void ParseSet(string[] f, string line)
        {
            if (f.Length < 2)
                return;
            string value = Tail(line, 2);
            switch (f[1])
            {
                case "UNITS":
                    // Metric unless the third word is exactly "US"; a line without it means
                    // metric.
                    Unit.GlobalMetric = f.Length < 3 || f[2] != "US";
                    if (f.Length > 3) Unit.GlobalStationUnit = Unit.StringToStationUnits(f[3], Unit.GlobalStationUnit);
                    if (f.Length > 4) Unit.GlobalDegreeUnits = Unit.StringToDegreeUnits(f[4], Unit.GlobalDegreeUnits);
                    // User units follow the global ones. The user's station unit follows only when
                    // UseGlobalStationUnits is set.
                    Unit.UserMetric = Unit.GlobalMetric;
                    if (Unit.UseGlobalStationUnits) Unit.UserStationUnit = Unit.GlobalStationUnit;
                    Unit.FireUnitsChangedEvent(null);
                    Received(MessageKeys.SetUnits);
                    break;
                case "VEHICLE":
                    MainApplication.VehicleIdentification = value;
                    break;
                case "DRIVER":
                    MainApplication.DriverName = value;
                    break;
                case "OPERATOR":
                    // The name is compared before it is overwritten. The flag is only set here,
                    // never cleared.
                    if (MainApplication.OperatorName != value) MainApplication.OperatorNameChanged = true;
                    MainApplication.OperatorName = value;
                    break;
                case "SYSTEM":
                    // SYSTEM without a name is ignored and raises nothing.
                    if (f.Length < 3) return;
                    // The flag is set before the new name replaces the old one, and is never
                    // cleared here.
                    if (MessageData.System != f[2]) MessageData.SystemChange = true;
                    MessageData.System = f[2];
                    MessageData.EquipmentDataBaseName = f[2];
                    MessageData.SystemType = Command.SystemTypeOf(f[2]);
                    MessageData.Processor = f.Length > 3 ? f[3] : "";
                    Received(MessageKeys.SetSystem);
                    break;
                case "DMI":
                    ParseSetDmi(f);
                    break;
                case "NETWORKDB":
                    MessageData.NetworkDataBaseName = value;
                    MessageData.NetworkDataBaseNameChanged = true;
                    break;
                case "TESTSETUP":
                    MessageData.TestSetupName = value;
                    MessageData.TestSetupNameChanged = true;
                    break;
            }
        }

        /// <summary>
        /// "SET DMI DIRECTION &lt;d&gt;", "SET DMI PAUSE 1|0" and
        /// "SET DMI STATION &lt;d&gt; &lt;km&gt; &lt;change&gt; [calibration]"
        /// </summary>
        private static void ParseSetDmi(string[] f)
        {
            string what = f.Length > 2 ? f[2] : "";
            // PAUSE returns before f[3] is read as a direction, as its 1 or 0 is not one.
            if (what == "PAUSE")
            {
                MessageData.DmiPause = f.Length > 3 && f[3] == "1";
                Received(MessageKeys.PauseDmi);
                return;
            }
            if (f.Length > 3) MessageData.DmiDirection = Util.ToI(f[3]);
            // Any other SET DMI clears a station set earlier, and only STATION sets a new one. DMI
            // lines clear it the same way.
            App.Devices.DmiDevice.SetStation = double.NaN;
            if (what == "STATION")
            {
                App.Devices.DmiDevice.SetStation = D(f, 4);
                // Calibration is taken only when the line has seven words.
                if (f.Length > 6)
                {
                    int calibration = Util.ToI(f[6]);
                    // The old calibration is compared before it is overwritten. CalibrationChanged
                    // is only set here, never cleared.
                    if (calibration != App.Devices.DmiDevice.Calibration) App.Devices.DmiDevice.CalibrationChanged = true;
                    App.Devices.DmiDevice.Calibration = calibration;
                    App.Devices.DmiDevice.CalibrationReceived = true;
                }
            }
            Received(MessageKeys.Dmi);
        }

        private static void ParseFile(string[] f, string line)
        {
            if (f.Length < 2)
                return;
            string value = Tail(line, 2);
            FileData file = MessageData.FileData;
            switch (f[1])
            {
                case "UNITS":
                    // FILE UNITS follows the same "US" rule, and the read units are set equal to
                    // the write units.
                    Unit.FileWriteMetric = f.Length < 3 || f[2] != "US";
                    if (f.Length > 3) Unit.FileWriteStationUnit = Unit.StringToStationUnits(f[3], Unit.FileWriteStationUnit);
                    Unit.FileReadMetric = Unit.FileWriteMetric;
                    Unit.ReadWriteStationUnit = Unit.FileWriteStationUnit;
                    Received(MessageKeys.SetUnits);
                    break;
                case "GUID": file.Guid = value; break;
                case "PATH": file.Path = value; break;
                case "BACKUP": file.BackupPath = value; break;
                case "NAME": file.Name = value; Received(MessageKeys.FILE); break;
                case "EXTENSION": file.Extension = value; break;
                case "SESSION": file.Session = Util.ToI(value); break;
                case "OPEN":
                    file.IsOpen = true;
                    // A file opened without a station starts at the last DMI station.
                    file.OpenStation.Default = f.Length > 2 ? D(f, 2) : CurrentDmi;
                    Received(MessageKeys.FileOpen);
                    break;
                case "CLOSE":
                    file.IsOpen = false;
                    Received(MessageKeys.FileClose);
                    break;
                case "LINE":
                    // The fourth word onward is the line. A third word RPT sends it to
                    // RptFileLine, and any other word to RspFileLine.
                    if (f.Length > 2 && f[2] == "RPT") file.RptFileLine = Tail(line, 3);
                    else file.RspFileLine = Tail(line, 3);
                    Received(MessageKeys.FileLine);
                    break;
            }
        }

        private static void ParseFacility(string word, string value)
        {
            FacilityData facility = MessageData.Facility;
            switch (word)
            {
                case "NAME": facility.Name = value; facility.FacilityName.Default = value; break;
                case "CODE": facility.Code = value; break;
                case "STATE": facility.State = value; break;
                case "DISTRICT": facility.District = value; break;
                case "CITY": facility.City = value; break;
                case "CLASS": facility.Class = value; break;
                case "LANES": facility.Lanes = Util.ToI(value); break;
                case "MEDIAN": facility.Median = value; break;
                case "EDGE": facility.Edge = value; break;
                // Unknown keys return before News, so only a stored value marks the facility as
                // new.
                default: return;
            }
            facility.News = true;
        }

        private static void ParseSection(string word, string value, string[] f)
        {
            SectionData section = MessageData.Section;
            switch (word)
            {
                case "NAME": section.Name = value; break;
                case "CODE": section.Code = value; break;
                case "COMMENT": section.Comment = value; break;
                case "HEADING": section.Heading = value; break;
                case "LANENUMBER": section.LaneNumber = value; break;
                case "LANE": section.Lane = value; break;
                case "TYPE": section.Type = value; break;
                case "SURFACE": section.Surface = value; break;
                case "SPEED": section.Speed.FileText = value; break;
                case "TRAFFIC": section.Traffic = value; break;
                case "LENGTH": section.Length.FileText = value; break;
                case "WIDTH": section.Width.FileText = value; break;
                case "AREA": section.Area.FileText = value; break;
                case "EDGEWIDTH": section.EdgeWidth.FileText = value; break;
                case "TESTSETUP": section.TestSetup = value; break;
                case "START": section.Start = value; break;
                case "END": section.End = value; break;
                case "STARTPOINT":
                    section.StartPoint = value;
                    // The station is the third word, which is also where value starts. Value holds
                    // the whole rest of the line.
                    section.StartStation.Default = D(f, 2);
                    // Coordinates are taken only when all three are present.
                    if (f.Length > 5) { section.StartLatitude = D(f, 3); section.StartLongitude = D(f, 4); section.StartAltitude = D(f, 5); }
                    break;
                case "ENDPOINT":
                    section.EndPoint = value;
                    section.EndStation.Default = D(f, 2);
                    if (f.Length > 5) { section.EndLatitude = D(f, 3); section.EndLongitude = D(f, 4); section.EndAltitude = D(f, 5); }
                    break;
                // Unknown keys return before News, as for facilities.
                default: return;
            }
            section.News = true;
        }

        /// <summary>"EVENT KEYCODE &lt;code&gt;", "EVENT REMARK &lt;text&gt;" or "EVENT MARK [text]"</summary>
        private static void ParseEvent(string word, string value)
        {
            UserEvent e;
            if (word == "KEYCODE") e = MessageData.KeyEvent;
            else if (word == "REMARK") e = MessageData.RemarkEvent;
            else if (word == "MARK") e = MessageData.MarkEvent;
            else return;
            // Only KEYCODE parses a code, and Text still gets the whole value.
            if (word == "KEYCODE") e.Code = Util.ToI(value);
            e.Text = value;
            // The event is stamped at the last DMI station; the line carries none.
            e.Station.Default = CurrentDmi;
            e.Update();
            Received(MessageKeys.EVENT);
        }

        /// <summary>
        /// "FWD &lt;job&gt; &lt;command&gt; [target [next target]] [RESETTLE] [RAISEPLATE]": a job for
        /// the FWD controller, heights in mm; a height not given is -10 (none)
        /// </summary>
        private static void ParseFwd(string[] f)
        {
            FwdCommand command;
            if (f.Length < 3 || !Enum.TryParse(f[2], true, out command))
                return;
            // -10 means no height given.
            double[] targets = { -10, -10 };
            int n = 0;
            // Both flags are cleared for each command, so they never carry over from the one
            // before.
            FwdDevice.ResettleFlag = false;
            FwdDevice.RaisePlateFlag = false;
            // RESETTLE and RAISEPLATE may stand anywhere after the command. The first two other
            // words are the targets, and any further ones are dropped. E.g. "FWD 12 <command> 50
            // RESETTLE 30" gives Target 50, NextTarget 30 and resettle set.
            for (int i = 3; i < f.Length; i++)
            {
                string w = f[i].ToUpperInvariant();
                if (w == "RESETTLE") FwdDevice.ResettleFlag = true;
                else if (w == "RAISEPLATE") FwdDevice.RaisePlateFlag = true;
                else if (n < 2) targets[n++] = D(f, i);
            }
            FwdDevice.JobNumber = Util.ToI(f[1]);
            FwdDevice.FwdCommand = command;
            FwdDevice.Target = targets[0];
            FwdDevice.NextTarget = targets[1];
            Received(MessageKeys.ADMcommand);
        }

        /// <summary>"INPUTS FAST tr ph wh wr1 wr2 pr1": the FWD electronics' inputs (trigger, plate high, weight high, weight and plate locks released), 1 or 0</summary>
        private static void ParseFastInputs(string[] f)
        {
            // All six inputs are needed (f[2] to f[7]), otherwise nothing changes. Any word but
            // "1" reads as false.
            if (f.Length < 8)
                return;
            FwdFastElectronics.Trigger = f[2] == "1";
            FwdFastElectronics.PlateHigh = f[3] == "1";
            FwdFastElectronics.WeightHigh = f[4] == "1";
            FwdFastElectronics.WeightReleased1 = f[5] == "1";
            FwdFastElectronics.WeightReleased2 = f[6] == "1";
            FwdFastElectronics.PlateReleased1 = f[7] == "1";
            Received(MessageKeys.EVTprCP15);
        }

        /// <summary>"TRIGGER &lt;type&gt; &lt;number&gt; &lt;station&gt; [utc latitude longitude altitude]"</summary>
        private static void ParseTrigger(string[] f)
        {
            Trigger trigger = MessageData.Trigger;
            TriggerType type;
            // A missing or unknown type becomes None.
            trigger.Type = f.Length > 1 && Enum.TryParse(f[1], true, out type) ? type : TriggerType.None;
            trigger.Number = f.Length > 2 ? Util.ToI(f[2]) : 0;
            // Without a station, the trigger is placed at the last DMI station.
            trigger.Station.Default = f.Length > 3 ? D(f, 3) : CurrentDmi;
            trigger.UTC = D(f, 4);
            trigger.Latitude = D(f, 5);
            trigger.Longitude = D(f, 6);
            trigger.Altitude.Default = D(f, 7);
            Received(MessageKeys.Trigger);
        }

        /// <summary>"TEMPERATURE AMBIENT|ASPHALT|PAVEMENT &lt;°C&gt;"</summary>
        private static void ParseTemperature(string word, double value)
        {
            NumericTemperature t;
            // Anything but AMBIENT or PAVEMENT, ASPHALT included, goes to the asphalt temperature.
            if (word == "AMBIENT")
                t = App.Devices.AmbientTemperatureDevice.Temperature;
            else if (word == "PAVEMENT")
                t = App.Devices.PavementTemperatureDevice.Temperature;
            else
                t = MessageData.TemperatureAsphalt;
            t.Default = value;
            t.Update();
            Received(MessageKeys.Temperature);
        }

        public static void SendMessage(string message)
        {
            // Without a client the line is dropped without notice.
            if (Client != null)
                Client.SendMessage(message);
        }

        private static string Km(double km)
        {
            // Six decimals with the invariant culture keep '.' as the separator whatever the
            // locale; e.g. 1.2345 gives "1.234500".
            return km.ToString("0.000000", CultureInfo.InvariantCulture);
        }

        public static void Send_SET_DMI(double station)
        {
            // The change goes out as NaN, which the invariant culture writes as "NaN".
            Send_SET_DMI(MessageData.DmiDirection, station, double.NaN);
        }

        public static void Send_SET_DMI(int direction, double station, double change)
        {
            SendMessage("SET DMI STATION " + direction + " " + Km(station) + " " + Km(change));
        }

        public static void Send_SET_DMI(int direction, double station, double change, int calibration)
        {
            SendMessage("SET DMI STATION " + direction + " " + Km(station) + " " + Km(change) + " " + calibration);
        }

        public static void Send_SET_DMI_Direction(int direction)
        {
            SendMessage("SET DMI DIRECTION " + direction);
        }

        public static void Send_Velocity(double kph)
        {
            SendMessage("VELOCITY " + kph.ToString("0.000000", CultureInfo.InvariantCulture));
        }

        public static void Send_FileParameters(string guid, string path, string name, string extension)
        {
            SendMessage("FILE GUID " + guid);
            SendMessage("FILE PATH " + path);
            SendMessage("FILE NAME " + name);
            SendMessage("FILE EXTENSION " + extension);
        }

        public static void SendFacilityName(string value) { SendMessage("FACILITY NAME " + value); }
        public static void SendFacilityCode(string value) { SendMessage("FACILITY CODE " + value); }
        public static void SendFacilityState(string value) { SendMessage("FACILITY STATE " + value); }
        public static void SendFacilityDistrict(string value) { SendMessage("FACILITY DISTRICT " + value); }
        public static void SendFacilityCity(string value) { SendMessage("FACILITY CITY " + value); }
        public static void SendFacilityClass(string value) { SendMessage("FACILITY CLASS " + value); }
        public static void SendFacilityLanes(string value) { SendMessage("FACILITY LANES " + value); }
        public static void SendFacilityMedian(string value) { SendMessage("FACILITY MEDIAN " + value); }
        public static void SendFacilityEdge(string value) { SendMessage("FACILITY EDGE " + value); }

        public static void SendFacilityData()
        {
            FacilityData facility = MessageData.Facility;
            SendFacilityName(facility.Name);
            SendFacilityCode(facility.Code);
            SendFacilityState(facility.State);
            SendFacilityDistrict(facility.District);
            SendFacilityCity(facility.City);
            SendFacilityClass(facility.Class);
            SendFacilityLanes(facility.Lanes.ToString());
            SendFacilityMedian(facility.Median);
            SendFacilityEdge(facility.Edge);
        }

        public static void SendSectionName(string value) { SendMessage("SECTION NAME " + value); }
        public static void SendSectionCode(string value) { SendMessage("SECTION CODE " + value); }
        public static void SendSectionComment(string value) { SendMessage("SECTION COMMENT " + value); }
        public static void SendSectionHeading(string value) { SendMessage("SECTION HEADING " + value); }
        public static void SendSectionLaneNumber(string value) { SendMessage("SECTION LANENUMBER " + value); }
        public static void SendSectionLane(string value) { SendMessage("SECTION LANE " + value); }
        public static void SendSectionType(string value) { SendMessage("SECTION TYPE " + value); }
        public static void SendSectionSurface(string value) { SendMessage("SECTION SURFACE " + value); }
        public static void SendSectionSpeed(string value) { SendMessage("SECTION SPEED " + value); }
        public static void SendSectionTraffic(string value) { SendMessage("SECTION TRAFFIC " + value); }
        public static void SendSectionLength(string value) { SendMessage("SECTION LENGTH " + value); }
        public static void SendSectionWidth(string value) { SendMessage("SECTION WIDTH " + value); }
        public static void SendSectionArea(string value) { SendMessage("SECTION AREA " + value); }
        public static void SendSectionEdgeWidth(string value) { SendMessage("SECTION EDGEWIDTH " + value); }
        public static void SendSectionTestSetup(string value) { SendMessage("SECTION TESTSETUP " + value); }
        public static void SendSectionStart(string value) { SendMessage("SECTION START " + value); }
        public static void SendSectionEnd(string value) { SendMessage("SECTION END " + value); }

        public static void SendSectionData()
        {
            SectionData section = MessageData.Section;
            SendSectionName(section.Name);
            SendSectionCode(section.Code);
            SendSectionComment(section.Comment);
            SendSectionHeading(section.Heading);
            SendSectionLaneNumber(section.LaneNumber);
            SendSectionLane(section.Lane);
            SendSectionType(section.Type);
            SendSectionSurface(section.Surface);
            SendSectionSpeed(section.Speed.FileText);
            SendSectionTraffic(section.Traffic);
            SendSectionLength(section.Length.FileText);
            SendSectionWidth(section.Width.FileText);
            SendSectionArea(section.Area.FileText);
            SendSectionEdgeWidth(section.EdgeWidth.FileText);
            SendSectionTestSetup(section.TestSetup);
            SendSectionStart(section.Start);
            SendSectionEnd(section.End);
        }

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>Gives the focus back to the main application's window, where there is one</summary>
        public static void ReleaseFocus()
        {
            // A zero handle means no CTRL INIT has named a window.
            if (MainWindowHandle == IntPtr.Zero)
                return;
            // A failure is handed to App.IgnoreException and never reaches the caller, which may
            // be ParseCtrl.
            try
            {
                SetForegroundWindow(MainWindowHandle);
            }
            catch (Exception ex)
            {
                App.IgnoreException(ex, "ReleaseFocus");
            }
        }
    }
}
