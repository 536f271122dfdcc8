/*
 * Runs the GPS applet: it creates and tears down its forms, reacts to message events and keeps the
 * GPS source connected. On the client role, each GPS event relays the pending NMEA sentence, adds
 * GPS lines for Rpt and Mfv, writes GPX points at fixed station steps and stores station/altitude
 * samples in a circular buffer. Recording and Finished statuses open and close the GPX track and
 * mark the buffer slice GpsStartIx..GpsStopIx. ProcessAltitudes later turns that slice into an ALT
 * file and, with EWP enabled, into files that combine it with profiles read from the RSP file.
 * Most state is static and shared between these handlers, so order matters: ReplyLimits may create
 * the Gpx writer and arm altitude capture before Recording uses them. Defining DEBUG keeps this
 * file's Debug.WriteLine calls in the build.
 */
#define DEBUG

using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Globalization;

using System.Net.Sockets;
using SyvoVio;
namespace Applets
{
    public class GPSApplet : AppletBase, IDisposable
    {
        /// <summary>
        /// On the client role, Define_Identity resets this to 2, or to 5 for CircCal.
        /// </summary>
        static public double TimeOutLimit = 2.0;
        #region Instancing of local data or data accessers
        /// <summary>
        /// Static forms created in MainStart and closed in MainStop, so every instance shares them.
        /// </summary>
        public static GPSDisplay Display;
        public static GPSSetup Setup;
        public static GPSOptions Options;

        public static GPSMapSetup MapSetup;
        public static GPSMap Map;

        /// <summary>
        /// Next station at which a GPX point is due; OpenGpx seeds it and WriteGpx advances it by
        /// GpxStep.
        /// </summary>
        static double GpxStation = 0;
        /// <summary>
        /// Signed step set by OpenGpx to GpxInterval/1000 times GpxDir, e.g. an interval of 5000
        /// with direction -1 gives -5.
        /// </summary>
        static double GpxStep = 0.01;           // [m]
        /// <summary>
        /// Travel direction sign used by WriteGpx's comparison; OpenGpx replaces 0 by 1.
        /// </summary>
        static int    GpxDir = 1;
        /// <summary>
        /// Set true on CircCal ReplyLimits and on Recording status; this class never resets it.
        /// </summary>
        public static bool StartFlag = false;
        /// <summary>
        /// Set true on CircCal StopParameters and on Finished status; this class never resets it.
        /// </summary>
        public static bool StopFlag = false;
        /// <summary>
        /// Circular buffer of 6000 slots: row 0 holds the station and row 1 the altitude, and GpsIx
        /// marks the newest sample.
        /// </summary>
        public static double[,] GpsAltitude = new double[2, 6000];
        public static int GpsIx = 0;
        /// <summary>
        /// Buffer index taken at Recording; if it equals GpsStopIx, TransformCircularBuffer returns
        /// null.
        /// </summary>
        public static int GpsStartIx = 0;
        /// <summary>
        /// Buffer index taken at Finished, the inclusive end of the slice.
        /// </summary>
        public static int GpsStopIx = 0;
        /// <summary>
        /// Armed on ReplyLimits for Roughness when altitude saving applies. While it is true and
        /// unlocked, each GPS event with a new station stores a sample.
        /// </summary>
        public static bool AltitudeActive = false;
        public static bool AltitudeReady = false;
        /// <summary>
        /// Set at Finished so the captured slice is not overwritten; cleared at Recording and in
        /// ProcessAltitudes.
        /// </summary>
        public static bool AltitudeLock = false;
        /// <summary>
        /// Station of the last stored sample. Stations within 0.001 of it are skipped, so a vehicle
        /// standing still does not fill the buffer.
        /// </summary>
        public static double PreviousGpsStation = 0;
        /// <summary>
        /// Used only for the TcpPort source: InitializeSource creates it, and TerminateSource or
        /// MainStop releases it.
        /// </summary>
        public AppletSocketClient GpsClient;
        /// <summary>
        /// Open GPX writer, or null when no track is being written; created on ReplyLimits and
        /// finished by CloseGpx or StopParameters.
        /// </summary>
        public static Gpx Gpx;
        #endregion

        #region Public interaction interface methods and events
        /// <summary>
        /// Creates the five forms, then hands the display window to Messages. The client role loads
        /// the GPS device, its option controls and the requested message identity; other roles
        /// request only SET GPS.
        /// </summary>
        public override bool MainStart()
        {
            // The base result is overwritten, so the return value reflects only whether the forms
            // were created.
            bool result = base.MainStart();
            try
            {
                Display = new GPSDisplay();
                Setup = new GPSSetup();
                Options = new GPSOptions();

                MapSetup = new GPSMapSetup();
                Map = new GPSMap();

                result = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(string.Format("Error occurred in MainStart: {0}", ex.Message));
                result = false;
            }
            Messages.DisplayWindowHandle = Display.Handle;
            if (App.AppRole == AppRole.Client)
            {
                // Define_Identity reads the device Source, so the device is loaded before it runs.
                App.Devices.GpsDevice.LoadDevice();
                Options.LoadControls();
                Define_Identity(Equipment.SystemType);
            }
            else
            {
                Messages.Requested = "SET GPS";
            }
            return result;
        }

        /// <summary>
        /// Releases the TCP client first, then terminates and closes the child forms before
        /// Display. An exception skips the remaining closes and returns false.
        /// </summary>
        public override bool MainStop()
        {
            if (GpsClient != null)
            {
                GpsClient.Disconnect();
                GpsClient.Dispose();
                GpsClient = null;
            }
            try
            {
                Map.Terminate();
                Map.Close();
                MapSetup.Terminate();
                MapSetup.Close();

                Options.Terminate();
                Options.Close();
                Setup.Terminate();
                Setup.Close();
                Display.Terminate();
                Display.Close();

                base.MainStop();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(string.Format("Error occurred in MainStop: {0}", ex.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moves Display and the four other forms by the same offset, passing Display along with
        /// each child form.
        /// </summary>
        public override void DragForms(int dX, int dY)
        {
            base.DragForms(dX, dY, Display);

            Util.DragForm(Display, dX, dY);
            Util.DragForm(Setup, dX, dY, Display);
            Util.DragForm(Options, dX, dY, Display);

            Util.DragForm(MapSetup, dX, dY, Display);
            Util.DragForm(Map, dX, dY, Display);
        }

        /// <summary>
        /// Works only on the client role. GPS events relay and record position data. Identity
        /// events restart the source or resend the identity. ReplyLimits opens GPX output and arms
        /// altitude capture, and StopParameters closes the GPX output.
        /// </summary>
        public override void Messages_MessageReceived(MessageKeys newMessage)
        {
            base.Messages_MessageReceived(newMessage);
            if (App.AppRole != AppRole.Client) return;

            if (newMessage == MessageKeys.GPS)
            {
                string gm = Messages.NmeaMessage;
                if (gm != "")
                {
                    // Cleared before sending, so a later GPS event without a new sentence does not
                    // send it again.
                    Messages.NmeaMessage = "";
                    Messages.SendMessage(gm);
                    // A recording program has no processor to make GPS lines of the receiver's
                    // fixes, so the applet makes them.
                    if (Equipment.SystemType == SystemType.Rpt || Equipment.SystemType == SystemType.Mfv)
                    {
                        string line = GpsLine(gm);
                        if (line != null) Messages.SendMessage(line);
                    }
                }
                // Runs on every GPS event, even without a new sentence, because it only compares
                // the current station with the next due GPX station.
                WriteGpx();
                if (!AltitudeActive) return;
                if (AltitudeLock) return;
                // Skips a sample that moved less than 0.001 from the last stored station, e.g.
                // 12.3455 after 12.3450.
                if (Math.Abs(Messages.GpsData.Station.Default - PreviousGpsStation) < 0.001) return;
                // Increments and then wraps: index 5999 becomes 6000, which wraps to 0, so the
                // newest sample overwrites the oldest.
                GpsIx++;
                if (GpsIx >= GpsAltitude.GetLength(1)) GpsIx = 0;
                GpsAltitude[0, GpsIx] = Messages.GpsData.Station.Default;
                GpsAltitude[1, GpsIx] = Messages.GpsData.Altitude.Default;
                PreviousGpsStation = Messages.GpsData.Station.Default;
            }
            else if (newMessage == MessageKeys.Identity)
            {
                if (Messages.MessageData.SystemChange == true)
                {
                    // A different database name restarts the source under the new serial number.
                    // SystemChange is still true here, so InitializeSource also redefines and
                    // resends the identity.
                    if (Equipment.SerialNumber != Messages.MessageData.EquipmentDataBaseName)
                    {
                        Equipment.SerialNumber = Messages.MessageData.EquipmentDataBaseName;
                        TerminateSource();
                        App.Devices.GpsDevice.LoadDevice();
                        InitializeSource();
                    }
                    else
                    {
                        Define_Identity(Messages.MessageData.SystemType);
                        Messages.Client.SendIdentity();
                        Send_SetGps();
                    }
                }
                // Cleared only after handling, so InitializeSource above still sees the change,
                // while later calls do not repeat it.
                Messages.MessageData.SystemChange = false;
            }
            else if (newMessage == MessageKeys.ReplyLimits)
            {
                if (Messages.MessageData.SystemType == SystemType.CircCal) StartFlag = true;

                if ((Options.SaveGpx) && (!double.IsNaN(Options.GpxInterval.Default)) && (Options.GpxInterval.Default > 0))
                {
                    // Existence is checked before the writer is created, so a header is written
                    // only when the file did not exist yet.
                    bool exists = File.Exists(SyvoVio.Util.LocalPath(Messages.MessageData.FileData.Path + "\\" + Messages.MessageData.FileData.Name + ".GPX"));
                    Gpx = new Gpx(Messages.MessageData.FileData.Path, Messages.MessageData.FileData.Name);
                    if (!exists && Gpx != null) Gpx.WriteHeader();
                }
                if (Messages.MessageData.SystemType == SystemType.Roughness)
                {
                    // Altitude capture requires a wave length above 148 and a positive altitude
                    // interval; a NaN interval fails the check.
                    if (Options.SaveAltitude && (Messages.RspParameters.WaveLength.Default > 148) && (!double.IsNaN(Options.AltitudeInterval.Default)) && (Options.AltitudeInterval.Default > 0))
                    {
                        AltitudeActive = true;
                    }
                }
            }
            else if (newMessage == MessageKeys.StopParameters)
            {
                if (Messages.MessageData.SystemType == SystemType.CircCal) StopFlag = true;
                // Finishes any GPX track still open, including those that CloseGpx leaves open for
                // other system types.
                if (Gpx != null)
                {
                    Gpx.WriteTail();
                    Gpx.Dispose();
                    Gpx = null;
                }
            }
        }

        /// <summary>
        /// Mirrors Planning and Evaluating into MainApplication and acknowledges Started; other
        /// states get only the base handling.
        /// </summary>
        public override void Messages_StateChanged(States newState)
        {
            base.Messages_StateChanged(newState);

            switch (newState)
            {
                case States.Planning:
                    MainApplication.State = States.Planning;
                    break;
                case States.Evaluating:
                    MainApplication.State = States.Evaluating;
                    break;
                case States.Started:
                    Messages.SendMessage("ACK GPS CTRL START");
                    break;
            }
        }

        public override void Messages_StatusChanged(Status newStatus)
        {
            base.Messages_StatusChanged(newStatus);
            // Only Manual, CctvManhole, CctvPipe and Roughness follow the message status; every
            // other system type returns here.
            if (Messages.MessageData.SystemType != SystemType.Manual &&
                    Messages.MessageData.SystemType != SystemType.CctvManhole &&
                    Messages.MessageData.SystemType != SystemType.CctvPipe &&
                    Messages.MessageData.SystemType != SystemType.Roughness) return;

            switch (newStatus)
            {
                case Status.Standby:
                    Equipment.Status = Status.Standby;
                    break;
                case Status.Active:
                    Equipment.Status = Status.Active;
                    break;
                case Status.Recording:
                    StartFlag = true;
                    Logger.I.Write("newStatus Recording Dmi=StatusStartStation={0}", Messages.MessageData.StatusStartStation.Default);
                    // The DMI reading restarts at the status start station.
                    Messages.MessageData.Dmi.Default = Messages.MessageData.StatusStartStation.Default;
                    if (AltitudeActive)
                    {
                        // The newest buffer sample becomes the slice start, and its station is
                        // shifted by StatusStartChange.
                        GpsStartIx = GpsIx;
                        GpsAltitude[0, GpsStartIx] = GpsAltitude[0, GpsStartIx] + Messages.MessageData.StatusStartChange.Default;
                        AltitudeLock = false;
                    }
                    OpenGpx();
                    // The status changes only after OpenGpx has seeded GpxStation and GpxStep,
                    // which WriteGpx then relies on.
                    Equipment.Status = Status.Recording;
                    break;
                case Status.Preparing:
                    Equipment.Status = Status.Preparing;
                    break;
                case Status.Finished:
                    StopFlag = true;
                    CloseGpx();
                    // Capture stops, and the lock keeps the slice GpsStartIx..GpsStopIx intact
                    // until ProcessAltitudes clears it.
                    if (AltitudeActive)
                    {
                        AltitudeActive = false;
                        GpsStopIx = GpsIx;
                        AltitudeLock = true;
                        AltitudeReady = true;
                    }
                    Equipment.Status = Status.Finished;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Seeds the GPX walk. Station and direction come from the status message, or from the file
        /// open station and DMI direction when the status station is NaN. It writes a point at the
        /// start, then moves GpxStation one step ahead, e.g. start 100, interval 10000 and
        /// direction -1 give a step of -10 and a next station of 90.
        /// </summary>
        void OpenGpx()
        {
            GpxStation = Messages.MessageData.StatusStartStation.Default;
            GpxDir = Messages.MessageData.StatusStartDirection;
            if (double.IsNaN(GpxStation))
            {
                GpxStation = Messages.MessageData.FileData.OpenStation.Default;
                if (double.IsNaN(GpxStation)) Logger.I.WriteError("GpxStation is NaN");
                GpxDir = Messages.MessageData.DmiDirection;
            }
            if (GpxDir == 0) GpxDir = 1;
            Logger.I.Write("OpenGpx Station:{0} Direction:{1}", GpxStation, GpxDir);
            GpsStruct data = new GpsStruct();
            data.Station = GpxStation;
            Gps.GpsQuery(ref data);
            if (Gpx != null)
            {
                Gpx.WritePoint(data);
            }
            GpxStep = Options.GpxInterval.Default / 1000;
            GpxStep = GpxDir * GpxStep;
            GpxStation = GpxStation + GpxStep;
        }

        /// <summary>
        /// Writes every due point the vehicle has reached since the last one, stepping GpxStation
        /// after each point. Multiplying by GpxDir turns the test around for falling stations, e.g.
        /// with direction -1, current station 87 and GpxStation 90, -87 &gt;= -90 holds, so 90 is
        /// written, GpxStation becomes 80, and the loop stops. Nothing is written for CircCal or
        /// outside Preparing and Recording.
        /// </summary>
        void WriteGpx()
        {
            Logger.I.WriteTrace("WriteGpx {0} {1} {2}", Gpx, Messages.MessageData.SystemType, Equipment.Status);
            if (Gpx == null) return;
            if (Messages.MessageData.SystemType == SystemType.CircCal) return;
            if (Equipment.Status != Status.Preparing && Equipment.Status != Status.Recording) return;

            GpsStruct data = new GpsStruct();
            while (GpxDir * Messages.GpsData.Station.Default >= GpxDir * GpxStation)
            {
                data.Station = GpxStation;
                data.Direction = GpxDir;
                Gps.GpsQuery(ref data);
                Logger.I.WriteTrace("- WritePoint GpxStation={0} ", GpxStation);
                Gpx.WritePoint(data);
                GpxStation = GpxStation + GpxStep;
            }
        }

        /// <summary>
        /// Writes a last point at the stop station. Only Manual, Roughness and CctvPipe also finish
        /// and release the writer here; other types leave that to StopParameters.
        /// </summary>
        void CloseGpx()
        {
            Logger.I.WriteDebug("CloseGpx");
            if (Gpx == null) return;
            GpsStruct data = new GpsStruct();
            GpxStation = Messages.MessageData.StatusStopStation.Default;
            data.Station = GpxStation;
            Gps.GpsQuery(ref data);
            Gpx.WritePoint(data);
            if ((Messages.MessageData.SystemType == SystemType.Manual) ||
                (Messages.MessageData.SystemType == SystemType.Roughness) ||
                (Messages.MessageData.SystemType == SystemType.CctvPipe))
            {
                Gpx.WriteTail();
                Gpx.Dispose();
                Gpx = null;
            }
            return;
        }

        /** \brief Transforms the circular buffer to linear buffer ordered by increasing distance.
        *          Also removes altitude steps where the slope exceeds 200
        *
        * \param	input	 2 by N circular buffer where Distance and Altitude are stored in rows
        * \param	startix	 Starting index for transformation
        * \param	stopix	 Stop index for transformation, result includes index >= startix and index <= stopix
        * \return double[2, N] 2 by N linear buffer with samples arranged according to increasing distance. Distance and Altitude rows. Altitude position
        *         tracks Distance values even when the same Distance value is repeated
        */
        double[,] TransformCircularBuffer(double[,] input, int startix, int stopix)
        {
            // Equal indices give null, which ProcessAltitudes treats as nothing to process.
            if (startix == stopix) return null;

            double tgtStation = Messages.MessageData.StatusStartStation.Default;
            double tgtSign = 1000;           // Convert meters to millimeters and sign
            // Distances are made relative to the start station and converted to millimetres. When
            // the start lies beyond the last sample the sign flips, so distances still increase,
            // e.g. start 500 with samples 500.0 down to 400.0 gives 0 up to 100000.
            if (tgtStation > input[0, stopix]) tgtSign = -1000;            // Reverse order if far station

            // Inclusive count; a wrapped slice gives a negative count, so one buffer length is
            // added, e.g. start 5990 and stop 9 in 6000 slots give 9-5990+1 = -5980, plus 6000 =
            // 20.
            int count = stopix - startix + 1;
            int inputLength = input.GetLength(1);
            if (count < 0) count = count + inputLength;
            double[,] output = new double[2, count];

            // Destructure loop(all three indices are controlled internally)
            int jx = startix;
            int nextIx = jx + 1;
            if (nextIx >= inputLength) nextIx = 0;
            double thisStation= input[0, jx];
            // The previous sample is extrapolated backwards from the first two, so the first step
            // matches the second and is not taken for a jump.
            double preStation = 2 * thisStation - input[0, nextIx];
            double dStation = 0;
            double thisAltitude = input[1, jx];
            double preAltitude = 2 * thisAltitude - input[1, nextIx];
            double delAltitude = thisAltitude - preAltitude;
            double delAltitudeSum = 0;
            double slopeFirstOrder = 0;
            double slopeSecondOrder = 0;
            for (int ix = 0; ix < count; ix++)
            {
                // Sharing of variables between instructions is easily optimized by compiler
                thisStation = input[0, jx];
                dStation = Math.Abs(thisStation - preStation);
                output[0, ix] = (thisStation - tgtStation)*tgtSign;
                thisAltitude = input[1, jx];
                delAltitude = thisAltitude - preAltitude;

                slopeFirstOrder = 0;
                if (dStation != 0) slopeFirstOrder = delAltitude / dStation;
                // A step steeper than 200 counts as a jump. Its change minus the previous step's
                // change is added to delAltitudeSum and subtracted from all later altitudes, e.g.
                // a change of 1.01 over 0.001 after a change of 0.01 adds 1.0.
                if (Math.Abs(slopeFirstOrder) > 200)
                {
                    delAltitudeSum = delAltitudeSum + delAltitude - slopeSecondOrder;
                }

                output[1, ix] = (thisAltitude - delAltitudeSum)*1000;

                jx++;
                if (jx >= inputLength) jx = 0;
                preStation = thisStation;
                preAltitude = thisAltitude;
                // Keeps this step's change for the next jump correction.
                slopeSecondOrder = delAltitude;
            }

            return output;
        }


        /// <summary>
        /// Writes one value per line with two decimals and a dot separator to Path\Name.extension.
        /// </summary>
        void WriteAltitudes(double[] data, string extension)
        {
            StreamWriter file = new StreamWriter(Messages.MessageData.FileData.Path + "\\" + Messages.MessageData.FileData.Name + "." + extension);
            for (int ix = 0; ix < data.Length; ix++)
            {
                file.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", data[ix]));
            }
            file.Flush();
            file.Close();
        }

        /// <summary>
        /// Writes ALT plus profile for each index up to the shorter array, to Name_track.TXT, e.g.
        /// track R gives Name_R.TXT.
        /// </summary>
        void WriteEWP(double[] ALT, double[] RSP, string track)
        {
            int length = Math.Min(ALT.Length, RSP.Length);
            StreamWriter file = new StreamWriter(SyvoVio.Util.LocalPath(Messages.MessageData.FileData.Path + "\\" + Messages.MessageData.FileData.Name + "_" + track + ".TXT"));
            for (int ix = 0; ix < length; ix++)
            {
                file.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", ALT[ix] + RSP[ix]));
            }
            file.Flush();
            file.Close();
        }

        /// <summary>
        /// Builds the output files from the captured slice. The slice is linearised, long-pass
        /// filtered and spline-resampled into ALT rows of From, To and GPS. With EWP enabled, it
        /// then waits up to 20 s for the RSP file, reads the profile columns of each record
        /// starting with 5405, short-pass filters them and writes altitude-plus-profile files for
        /// each track present.
        /// </summary>
        public void ProcessAltitudes()
        {
            double initStation = 0;
            if (GpsStartIx != GpsStopIx)
            {
                initStation = GpsAltitude[0, GpsStartIx] *1000;
            }

            double[,] input = TransformCircularBuffer(GpsAltitude, GpsStartIx, GpsStopIx);

            double waveLength = Messages.RspParameters.WaveLength.Default;
            // The lock is released before the null check, so capture can resume even when no slice
            // was taken.
            AltitudeLock = false;
            if (input == null) return;

            double feedRate = 0.025;            // Set to line tracing of nominal rate 25µm anyway
            int lengthALT = 0;
            double[] ALT = null;
            if (Options.SaveAltitude || Options.SaveEwp)
            {
                // WriteEWP adds ALT and profile values index by index, so with EWP the spacing
                // stays at 0.025; otherwise the altitude interval sets it.
                if (!Options.SaveEwp) feedRate = Options.AltitudeInterval.Default;

                SyvoVio.Filter.LongPass lp = new SyvoVio.Filter.LongPass(waveLength, 0, 3, false, false, true, double.NaN);
                lp.Iterate(ref input);

                ALT = CubicSpline.Compute(input, feedRate);
                // The large value marks a missing series; it and zero both stop processing before
                // any file is opened.
                lengthALT = 999999999;
                string s = "From, To";
                if (ALT != null)
                {
                    s = s + ", GPS";
                    lengthALT = Math.Min(lengthALT, ALT.Length);
                }
                if (lengthALT == 0 || lengthALT == 999999999) return;
                StreamWriter file = new StreamWriter(SyvoVio.Util.LocalPath(Messages.MessageData.FileData.Path + "\\" + Messages.MessageData.FileData.Name + ".ALT"));
                file.WriteLine(s);

                NumericStationHighResolution sta = new NumericStationHighResolution(0);
                sta.Default = Messages.MessageData.StatusStartStation.Default;
                // Each row spans the feed rate divided by 1000 in the DMI direction, e.g. 0.025
                // gives 0.000025 per row.
                double dSta = (feedRate / 1000) * Messages.MessageData.DmiDirection;
                NumericMilliMeter numAlt = new NumericMilliMeter();
                for (int ix = 0; ix < lengthALT; ix++)
                {
                    s = sta.FileText;
                    sta.Default = sta.Default + dSta;
                    s = s + "," + sta.FileText;
                    if (ALT != null)
                    {
                        numAlt.Default = ALT[ix];
                        s = s + "," + numAlt.FileText;
                    }
                    file.WriteLine(s);
                }
                file.Flush();
                file.Close();
            }

            if (!Options.SaveEwp) return;

            #region Locate RSP file opened for writing
            bool rspFound = false;
            DateTime preDateTime = DateTime.Now;
            StreamReader file1 = null;
            // Opening is retried for up to 20 s while the file is held elsewhere; each failure is
            // swallowed and the attempt is repeated.
            while (!rspFound && preDateTime.AddSeconds(20) > DateTime.Now)
            {
                try
                {
                    file1 = new StreamReader(SyvoVio.Util.LocalPath(Messages.MessageData.FileData.Path + "\\" + Messages.MessageData.FileData.Name + ".RSP"));
                    rspFound = true;
                }
                catch
                { }
            }
            if (!rspFound) return;
            if (file1 == null) return;
            #endregion

            #region Load RSP data
            double[] RspL = new double[lengthALT];
            double[] RspR = new double[lengthALT];
            double[] RspC = new double[lengthALT];
            // Reads are forced to the write units; for non-metric files profile values are
            // multiplied by 25.4, e.g. 0.1 becomes 2.54.
            Unit.ReadWriteStationUnit = Unit.FileWriteStationUnit;
            Unit.FileReadMetric = Unit.FileWriteMetric;         // Force RSP to be Metric and Station to agree with left/right profile measurements
            double mm25_4 = 1;
            if (!Unit.FileReadMetric) mm25_4 = 25.4;

            int count = 0;
            int leftMax = 0;
            double fileStartStation = 0;
            double fileStopStation = 0;
            string s1 = "";
            char[] ch = new char[] { ',' };
            // Reads at most lengthALT records and skips lines that do not start with 5405.
            while (!file1.EndOfStream && count < lengthALT)
            {
                if (!file1.EndOfStream) s1 = file1.ReadLine();
                while (!file1.EndOfStream && !s1.StartsWith("5405,"))
                {
                    s1 = file1.ReadLine();
                }
                if (s1.StartsWith("5405,"))    // Ready to retrieve restored profile from file
                {
                    // Splits into at most six fields: id, from, to and up to three profile values,
                    // with any further commas kept in the last field.
                    string[] resultSplit = s1.Split(ch, 6);
                    if (leftMax == 0)
                    {
                        // The track count is fixed by the first record as its field count minus
                        // three, capped at 3, e.g. 5 fields give 2 tracks.
                        leftMax = Math.Min(resultSplit.Length - 3, 3);
                    }
                    if (resultSplit.Length < 4) continue;

                    if (count == 0)
                    {
                        fileStartStation = Util.ToD(resultSplit[1]);
                    }
                    fileStopStation = Util.ToD(resultSplit[2]);

                    // Profile values come in the order L, C, R for three values, L, R for two and
                    // R alone for one, so R is present whenever any track is.
                    if (resultSplit.Length >= 6)
                    {
                        RspL[count] = mm25_4 * Util.ToD(resultSplit[3]);
                        RspC[count] = mm25_4 * Util.ToD(resultSplit[4]);
                        RspR[count] = mm25_4 * Util.ToD(resultSplit[5]);
                    }
                    else if (resultSplit.Length == 5)
                    {
                        RspL[count] = mm25_4 * Util.ToD(resultSplit[3]);
                        RspR[count] = mm25_4 * Util.ToD(resultSplit[4]);
                    }
                    else if (resultSplit.Length == 4)
                    {
                        RspR[count] = mm25_4 * Util.ToD(resultSplit[3]);
                    }

                    count++;
                }
            }
            file1.Close();
            if (count == 0) return;

            NumericStationHighResolution granularity = new NumericStationHighResolution(0);
            // Make sure charcters are formatted with decimal point
            granularity.FileText = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", Math.Abs(fileStopStation - fileStartStation));
            // Spreads the file's station span over its records, e.g. a span of 100.0 over 4000
            // records gives 0.025.
            granularity.Default = granularity.Default / count;

            #region Process RSP and ALT
            SyvoVio.Filter.ShortPass sp = new SyvoVio.Filter.ShortPass(waveLength, 0.025, 3, false, true, false, double.NaN);
            // Only tracks present in the file are filtered and written, in the order R, L, C.
            if (leftMax >= 1) sp.Reverse(ref RspR);
            if (leftMax >= 2) sp.Reverse(ref RspL);
            if (leftMax >= 3) sp.Reverse(ref RspC);

            if (leftMax >= 1) WriteEWP(ALT, RspR, "R");
            if (leftMax >= 2) WriteEWP(ALT, RspL, "L");
            if (leftMax >= 3) WriteEWP(ALT, RspC, "C");
            #endregion
            #endregion
        }

        /// <summary>
        /// A GGA sentence's fix as "GPS utc latitude longitude altitude status satellites station
        /// hdop age beacon", at the station of the last DMI line; null for other sentences and
        /// for no fix.
        /// </summary>
        static string GpsLine(string nmea)
        {
            // Drops the checksum after '*'. The sentence needs at least 15 fields, a GGA suffix,
            // and latitude and longitude long enough to split into degrees and minutes.
            string[] f = nmea.Split('*')[0].Split(',');
            if (f.Length < 15 || !f[0].EndsWith("GGA") || f[2].Length < 4 || f[4].Length < 5) return null;
            // Converts ddmm.mmmm and dddmm.mmmm to decimal degrees, e.g. 4807.038 gives 48 +
            // 7.038/60 = 48.1173.
            double latitude = Util.ToD(f[2].Substring(0, 2)) + Util.ToD(f[2].Substring(2)) / 60;
            double longitude = Util.ToD(f[4].Substring(0, 3)) + Util.ToD(f[4].Substring(3)) / 60;
            // Fields follow GGA order: 1 time, 9 altitude, 6 fix quality, 7 satellites, 8 HDOP, 13
            // correction age, 14 station id. TrimEnd drops the trailing spaces that empty final
            // fields leave.
            return string.Format(CultureInfo.InvariantCulture, "GPS {0} {1:0.000000000} {2:0.000000000} {3} {4} {5} {6:0.000000} {7} {8} {9}",
                f[1], f[3] == "S" ? -latitude : latitude, f[5] == "W" ? -longitude : longitude, f[9], f[6], f[7], Messages.CurrentDmi, f[8], f[13], f[14]).TrimEnd();
        }

        #region Lock Unlock Forms
        /// <summary>
        /// Hides MapSetup, Options and Setup and locks the display; Map stays as it is.
        /// </summary>
        public override void Lock_Forms()
        {
            MapSetup.Hide();
            Options.Hide();
            Setup.Hide();
            Display.LockDown();
        }

        /// <summary>
        /// Only the display is unlocked; forms hidden by Lock_Forms stay hidden.
        /// </summary>
        public override void Unlock_Forms()
        {
            Display.UnLock();
        }
        #endregion

        #region SETGPS
        public void Send_SetGps()
        {
            string s = "SET GPS ";
            // SocketId, BaudRateEmbedded, HeightAboveGround, DistanceToReference
            s = s + (int)App.Devices.GpsDevice.Source + " " + App.Devices.GpsDevice.BaudRateEmbedded + " " + App.Devices.GpsDevice.HeightAboveGround.Default + " " + App.Devices.GpsDevice.DistanceToReference.Default;
            Messages.SendMessage(s);
        }
        #endregion

        #region Define Identity
        /// <summary>
        /// Chooses the message list this client requests, based on the device source and system
        /// type; simulation mode appends DMI and VELOCITY where allowed. Altitude capture is
        /// disarmed first, even on non-client roles. Sources not listed leave Requested and
        /// PredictionON unchanged.
        /// </summary>
        void Define_Identity(SystemType SystemType)
        {
            AltitudeActive = false;

            if (App.AppRole != AppRole.Client) return;

            TimeOutLimit = 2;
            if (SystemType == SystemType.CircCal) TimeOutLimit = 5;

            string sim1 = "";
            string sim2 = "";
            if (Command.SimulationMode)
            {
                sim1 = " DMI";
                sim2 = " VELOCITY";
            }

            switch (App.Devices.GpsDevice.Source)
            {
                case DeviceSource.Local:
                    Messages.PredictionON = true;
                    Messages.Requested = "GPS NMEA SET CTRL STATUS FILE EVENT FWDDATA RSPINDICES"+sim1+sim2;
                    break;
                case DeviceSource.SerialPort:
                case DeviceSource.TcpPort:
                    Messages.PredictionON = true;
                    switch (SystemType)
                    {
                        case SystemType.Lrcs:
                        case SystemType.Rpt:
                        case SystemType.Mfv:
                            Messages.Requested = "GPS NMEA SET CTRL STATUS FILE EVENT DMI VELOCITY";
                            break;
                        case SystemType.CircCal:
                            Messages.Requested = "DMI SET CTRL STATUS VELOCITY FILE EVENT FWDDATA";
                            break;
                        case SystemType.Roughness:
                            Messages.Requested = "GPS SET CTRL STATUS FILE EVENT RSPPARA RSPINDICES" + sim1 + sim2;
                            break;
                        case SystemType.Manual:
                        case SystemType.CctvManhole:
                        case SystemType.CctvPipe:
                            Messages.Requested = "DMI SET CTRL STATUS FILE EVENT" + sim2;
                            break;
                        default:
                            Logger.I.WriteError("case DeviceSource.Local/Server: {0} not handled", SystemType);
                            break;
                    }
                    break;
                case DeviceSource.Simulated:
                    // For simulated sources, prediction follows simulation mode.
                    Messages.PredictionON = Command.SimulationMode;
                    switch (SystemType)
                    {
                        case SystemType.Lrcs:
                            Messages.Requested = "GPS NMEA SET CTRL STATUS FILE EVENT DMI VELOCITY";
                            break;
                        case SystemType.CircCal:
                            Messages.Requested = "DMI NMEA SET CTRL STATUS FILE EVENT FWDDATA"+sim2;
                            break;
                        case SystemType.Roughness:
                            Messages.Requested = "GPS SET CTRL STATUS FILE EVENT RSPPARA RSPINDICES" + sim1 + sim2;
                            break;
                        case SystemType.Manual:
                        case SystemType.CctvManhole:
                        case SystemType.CctvPipe:
                            Messages.Requested = "DMI SET CTRL STATUS FILE EVENT" + sim2;
                            break;
                        default:
                            Logger.I.WriteError("case DeviceSource.Embedded: {0} not handled", SystemType);
                            break;
                    }
                    break;
            }
            Logger.I.Write("Define_Identity {0} Source={1} -> Requested=\"{2}\"", SystemType, App.Devices.GpsDevice.Source, Messages.Requested);
        }
        #endregion

        #region Initialize or Terminate Source
        /// <summary>
        /// Resends the identity only after a system change, always sends SET GPS, then opens what
        /// the source needs. That is the display's serial port, or a TCP client created once and
        /// connected later by CheckConnectionGps.
        /// </summary>
        public void InitializeSource()
        {
            if (Messages.MessageData.SystemChange)
            {
                Define_Identity(Messages.MessageData.SystemType);
                Messages.Client.SendIdentity();
            }
            Send_SetGps();
            switch (App.Devices.GpsDevice.Source)
            {
                case DeviceSource.Local:
                case DeviceSource.Embedded:
                case DeviceSource.Simulated:
                case DeviceSource.Server:
                    break;
                case DeviceSource.SerialPort:
                    Display.OpenSerialPort();
                    break;
                case DeviceSource.TcpPort:
                    if (GpsClient == null)
                    {
                        GpsClient = new AppletSocketClient(System.Net.Sockets.ProtocolType.Tcp, 1024);
                        Logger.I.Write("GpsClient created");
                    }
                    break;
            }
        }

        /// <summary>
        /// Closes what InitializeSource opened and marks the device disconnected, so the next
        /// CheckConnectionGps call starts it again.
        /// </summary>
        public void TerminateSource()
        {
            switch (App.Devices.GpsDevice.Source)
            {
                case DeviceSource.Embedded:
                case DeviceSource.Local:
                case DeviceSource.Simulated:
                case DeviceSource.Server:
                    break;
                case DeviceSource.SerialPort:
                    Display.CloseSerialPort();
                    break;
                case DeviceSource.TcpPort:
                    if (GpsClient != null)
                    {
                        GpsClient.Disconnect();
                        GpsClient.Dispose();
                        GpsClient = null;
                    }
                    break;
            }
            App.Devices.GpsDevice.Connected = false;
        }

        /// <summary>
        /// Polled on the client role. Local, serial and simulated sources are initialised once and
        /// marked connected. A TCP source first gets its client, then repeats asynchronous connects
        /// while there is no socket, and is marked connected once the socket reports connected.
        /// </summary>
        public void CheckConnectionGps()
        {
            if (App.AppRole != AppRole.Client) return;

            switch (App.Devices.GpsDevice.Source)
            {
                case DeviceSource.Local:
                case DeviceSource.SerialPort:
                case DeviceSource.Simulated:
                    if (!App.Devices.GpsDevice.Connected)
                    {
                        InitializeSource();
                        App.Devices.GpsDevice.Connected = true;
                    }
                    break;
                case DeviceSource.TcpPort:
                    if (GpsClient == null)
                    {
                        InitializeSource();
                    }
                    else
                    {
                        // Without a socket the device counts as disconnected and not live, and a
                        // new asynchronous connect is started.
                        if (GpsClient.socket == null)
                        {
                            App.Devices.GpsDevice.Connected = false;
                            App.Devices.GpsDevice.Live = false;
                            Logger.I.WriteDebug("CheckConToGps: Trying to connect");
                            GpsClient.AsyncConnect(App.Devices.GpsDevice.TCPIP, App.Devices.GpsDevice.ListenPort, "/GPS");
                        }
                        else
                        {
                            if (!App.Devices.GpsDevice.Connected)
                            {
                                if (GpsClient.socket.Connected)
                                {
                                    Logger.I.WriteDebug("CheckConnectionGps: Now connected");
                                    App.Devices.GpsDevice.Connected = true;
                                }
                            }
                        }
                    }
                    break;
            }
        }
        #endregion


        /// <summary>
        /// Multiplies by pi/180, e.g. 180 gives pi.
        /// </summary>
        static double DegToRad(double deg)
        {
            return deg * Math.PI / 180;
        }
        /// <summary>
        /// Inverse of DegToRad, e.g. pi/2 gives 90.
        /// </summary>
        static double RadToDeg(double rad)
        {
            return rad * 180 / Math.PI;
        }
    }
}
