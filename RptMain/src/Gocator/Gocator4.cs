/*
 * Drives a set of profile sensors through the GoSdk native API. It builds the SDK and system
 * handles, matches each sensor the SDK reports to its configured slot by serial, and connects. It
 * then records profile rows to per-sensor bin files and health indicators to a CSV file. Static
 * callbacks registered with the SDK reach this instance through a DataContext handle and update
 * per-sensor SensorInfo entries, each locked on itself, while the UI-facing methods read the same
 * entries. InitSystem must run first because nearly every member walks the sensor array it builds,
 * and Connect then installs the handlers and starts the data flow. A recording runs as Prepare,
 * StartRecording, StopRecording: Prepare creates the bin files, health writer and validation path
 * that StopRecording later closes and writes.
 */
using TalmeTo;
using RptMain.Gocator;
using System;
using System.Runtime.InteropServices;
using SyvoVio;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Linq;

namespace Gocator
{
    public class Gocator4
    {
        /// <summary>
        /// Native SDK handles filled by GoSdk_Construct and GoSystem_Construct in InitSystem and
        /// released by GoDestroy in Destroy. They stay zero until InitSystem succeeds, and every
        /// GODLL call in the other members goes through system.
        /// </summary>
        private nint api = System.IntPtr.Zero;
        private nint system = System.IntPtr.Zero;

        /// <summary>
        /// Both callbacks are held as delegates in instance fields, so they stay reachable as long
        /// as this object does. A delegate handed to native code only as a call argument can be
        /// garbage-collected while the SDK still holds its function pointer.
        /// </summary>
        private onDataType myOnHealthData = new onDataType(OnHealthDataCallback);
        private onDataType myOnData = new onDataType(OnDataCallback);
        /// <summary>
        /// Its Handle is the context pointer given to both SDK handlers. The static callbacks turn
        /// it back into this instance through DataContext.FromHandle(ctx).Self, which Connect sets
        /// before installing the handlers.
        /// </summary>
        private DataContext context = new DataContext();

        public const double GocatorOrigoDistance = 300.0;

        /// <summary>
        /// To avoid floating point problems - set to
        /// encoder position at first callback.
        /// </summary>
        private long? ZeroEncoderTicks;

        /// <summary>
        /// File logging gocator health
        /// </summary>
        private CsvWriter healthWriter;
        /// <summary>
        /// Guards healthWriter. Prepare replaces the writer, StopRecording disposes it and sets it
        /// to null, and the health callback writes to it from the SDK's thread.
        /// </summary>
        private object healthWriterLock = new object();

        /// <summary>
        /// Holds one entry per sensor the SDK reports, sorted by configured Index in
        /// CreateSensorInfoArray; each entry's GoIndex keeps its SDK position. Each entry is also
        /// the lock for its own state, which the data and health callbacks update while the
        /// UI-facing methods read it.
        /// </summary>
        private SensorInfo[] sensorInfoArray;

        /// <summary>
        /// Configured sensors from config.Gocators. A sensor's position in this list becomes its
        /// Index, found by matching IdMapping against the serial the SDK reports.
        /// </summary>
        private List<GocatorConfig> gocatorConfigList;
        private string validationFilename;

        /// <summary>
        /// Set and cleared under lock(this) by StartRecording and StopRecording. OnDataMethod
        /// copies it once per data set, and it gates profile rows, health rows, Set and
        /// CheckGroupingCounters.
        /// </summary>
        private bool recording;
        /// <summary>
        /// Static, so it is shared by every sensor and every instance. It only advances when
        /// GocatorSkipEvery is nonzero and a row is considered while recording. With
        /// GocatorSkipEvery = 3, rows pass where counter is 0, 3, 6 and so on, so one row in three
        /// across all sensors combined goes on to the speed check.
        /// </summary>
        private static int counter;

        /// <summary>
        /// Set by Prepare and passed to each GocatorBinFile that Prepare creates.
        /// </summary>
        public int RowsPerFile { get; private set; }

        /// <summary>
        /// Encoder-callback.
        /// Callback when we have encoder values from gocator
        /// </summary>
        public Action<long> EncoderFunc { get; set; }

        /// <summary>
        /// Cleared to null by StartRecording and filled by StopRecording from
        /// CheckGroupingCounters(true), which also writes it to go-validation.xml.
        /// </summary>
        public GocatorValidation Validation { get; private set; }

        /// <summary>
        /// Redord file queue count. null if not known
        /// </summary>
        public int? FileQueueCount
        {
            get
            {
                // The writer thread only exists after InitSystem, so before that the queue count
                // is unknown. AllowRecording's "> 30" test on a null value is false, so a null
                // count does not block recording.
                if(gocatorBinFileWriterThread != null)
                {
                    return gocatorBinFileWriterThread.FileQueueCount;
                }
                return null;
            }
        }

        private RptRecordConfig config;
        /// <summary>
        /// Created in InitSystem and shared by every GocatorBinFile; Destroy shuts it down.
        /// </summary>
        private GocatorBinFileWriterThread gocatorBinFileWriterThread;

        /// <summary>
        /// Only stores the configuration; no SDK call happens until InitSystem.
        /// </summary>
        public Gocator4(RptRecordConfig config)
        {
            this.config = config;
            gocatorConfigList = config.Gocators;
        }

        /// <summary>
        /// Returns the first non-OK kStatus as an int, or kOK. The writer thread is created before
        /// the SDK calls because CreateSensorInfoArray hands it to each initial GocatorBinFile. If
        /// either construct call fails, sensorInfoArray stays unassigned, and every member that
        /// walks it depends on a successful InitSystem.
        /// </summary>
        public int InitSystem()
        {
            gocatorBinFileWriterThread = new GocatorBinFileWriterThread();

            int result;
            result = GODLL.GoSdk_Construct(ref api);
            kStatus status = (kStatus)result;
            if (result != (int)kStatus.kOK)
            {
                Logger.I.WriteError("GoSdk_Construct Error:{0}", (int)status);
                return (int)status;
            }
            result = GODLL.GoSystem_Construct(ref system, System.IntPtr.Zero);
            status = (kStatus)result;
            if (result != (int)kStatus.kOK)
            {
                Logger.I.WriteError("GODLL.GoSystem_Construct Error:{0}", (int)status);
                return (int)status;
            }

            // Sensor discovery and matching happen only here; no other member rebuilds or
            // reassigns the array.
            sensorInfoArray = CreateSensorInfoArray();

            return (int)kStatus.kOK;
        }

        /// <summary>
        /// Returns clones, so later callbacks do not change the caller's snapshot. Each clone gets
        /// the live SDK state and the setup's frame-rate limit, which is null when the sensor has
        /// no setup handle. It locks this, not the per-sensor entries that the data callback locks.
        /// </summary>
        public SensorInfo[] GetSensorInfoArrayStatus()
        {
            SensorInfo[] result = new SensorInfo[sensorInfoArray.Length];
            lock (this)
            {
                for (int i = 0; i < sensorInfoArray.Length; i++)
                {
                    var sensor = GODLL.GoSystem_SensorAt(system, sensorInfoArray[i].GoIndex);
                    var id = GODLL.GoSensor_Id(sensor);
                    GoState state = GODLL.GoSensor_State(sensor);
                    nint setup = GODLL.GoSensor_Setup(sensor);
                    double? maxFrameRate = null;
                    if (setup != System.IntPtr.Zero)
                    {
                        maxFrameRate = GODLL.GoSetup_FrameRateLimitMax(setup);
                    }

                    result[i] = sensorInfoArray[i].Clone();
                    result[i].GoState = state;
                    result[i].MaxFrameRate = maxFrameRate;

                    // The clone is taken before this reset. A sensor silent for more than 2000 ms
                    // therefore still shows its old middle value in this call and shows NaN from
                    // the next call on, until a new profile sets MiddleValue again.
                    if(sensorInfoArray[i].DataLastTime.ElapsedMilliseconds > 2000)
                    {
                        sensorInfoArray[i].MiddleValue = double.NaN;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sensor order is gocatorConfigList which is the order in Record.xml.
        /// Find the Go-idex of each sensor by matching the sensor serial #
        /// with the serial # in record.xml
        /// </summary>
        /// <returns></returns>
        private SensorInfo[] CreateSensorInfoArray()
        {
            // Configured serials in configuration order; the position found in this list is the
            // sensor's Index. With configured serials [1001, 1005, 1003], a sensor reporting 1003
            // gets Index 2.
            List<int> ids = gocatorConfigList.Select(x => x.IdMapping).ToList();
            // Sized by how many sensors the SDK reports, which may be more or fewer than the
            // configured count.
            SensorInfo[] sensorInfoArray = new SensorInfo[GODLL.GoSystem_SensorCount(system)];

            string badGocatorText = "";

            for (uint i = 0; i < sensorInfoArray.Length; i++)
            {
                nint sensor = GODLL.GoSystem_SensorAt(system, i);
                uint id = GODLL.GoSensor_Id(sensor);
                GoState state = GODLL.GoSensor_State(sensor);
                int index = ids.FindIndex(x => x == id);
                if (index < 0)
                {
                    // Unknown sensors are logged with their address and collected for one warning
                    // dialog after the loop.
                    string portText = LogIpAddress(sensor);
                    Logger.I.WriteError("Gocator Index not set. Unknown serial #{0} {1}", id, portText);
                    badGocatorText = badGocatorText + Environment.NewLine + Environment.NewLine + id.ToString() + " " + portText;
                    // 999 marks a sensor with no configured slot. It sorts after every configured
                    // sensor, gets PositionMm -1 and an empty IpAddr below, and the second pass
                    // turns it into -1.
                    index = 999;
                }
                // GoIndex keeps the SDK position i because the array is re-sorted below and every
                // later SDK lookup goes through GoIndex. The first BinFile has one row per file
                // and no destination; Prepare replaces it before recording.
                sensorInfoArray[i] = new SensorInfo()
                {
                    Id = id,
                    GoState = state,
                    Index = index,
                    GoIndex = i,
                    BitSyncDetector = new BitSyncDetector(string.Format("go#{0}", index), 32, 32, 5),
                    BinFile = new GocatorBinFile((int)index, 1, null, null, gocatorBinFileWriterThread),
                    PositionMm = index == 999 ? -1 : gocatorConfigList[index].PositionMm,
                    IpAddr = index == 999 ? "" : gocatorConfigList[index].IpAddress
                };

                Logger.I.WriteDebug("Gocator {0}, goIndex={1} index={2}", id, i, index);
            }

            // Sorts ascending by Index, returning -1, 0 or 1. Indexes [2, 999, 0] come out as [0,
            // 2, 999], so attached sensors line up in configuration order and unknown ones go
            // last.
            Array.Sort(sensorInfoArray, (a, b) => a.Index>= b.Index? (a.Index == b.Index? 0 :1):-1);

            if(!string.IsNullOrEmpty(badGocatorText))
            {
                MessageBox.Show("Attached gocators not in record.xml:" + badGocatorText, "Warning");
            }

            // Configured serials that no attached sensor reports. They are only reported; the
            // array holds no entry for them.
            List<int> serialsNotInRecord = ids.Where(p => sensorInfoArray.Any(p2 => p2.Id == p) == false).ToList();
            if(serialsNotInRecord.Count > 0)
            {
                MessageBox.Show("Serials from record.xml that are not available: " + Environment.NewLine + String.Join(", ", serialsNotInRecord), "Warning");
            }

            badGocatorText = "";
            // Position i should hold Index i. With configured serials [A, B, C] and B not
            // attached, the sorted Indexes are [0, 2], so position 1 reports index 2. An unknown
            // sensor, now -1, also mismatches its position. Both cases go into one warning, and
            // the array is returned as is.
            for (uint i = 0; i < sensorInfoArray.Length; i++)
            {
                if (sensorInfoArray[i].Index == 999)
                {
                    sensorInfoArray[i].Index = -1;
                }
                Logger.I.Write("Gocator Order {0}, {1}", i, sensorInfoArray[i]);

                if( i != sensorInfoArray[i].Index)
                {
                    badGocatorText = badGocatorText + Environment.NewLine + string.Format("Position {0} got index {1}", i, sensorInfoArray[i].Index);
                }
            }

            if (!string.IsNullOrEmpty(badGocatorText))
            {
                MessageBox.Show("Check record.xml. Gocator index hole:" + badGocatorText, "Warning");
            }

            return sensorInfoArray;
        }

        /// <summary>
        /// Fills a 100-byte buffer through GoSensor_Address and formats bytes 8 to 11 as dotted
        /// text. On a non-OK status it returns a text with the status instead, so the caller always
        /// gets a string to log.
        /// </summary>
        private static string LogIpAddress(nint sensor)
        {
            byte[] data = new byte[100];
            int result = GODLL.GoSensor_Address(sensor, data);
            if (result != (int)kStatus.kOK)
            {
                return string.Format("- GoSensor_Address failed {0}", result);
            }
            return string.Format("{0}.{1}.{2}.{3}", data[8], data[9], data[10], data[11]);
        }

        /// <summary>
        /// Each address is parsed, looked up and connected in order, and the method returns on the
        /// first failure. Sensors connected before that stay connected, and no handlers are
        /// installed. After the loop, data and health handlers are installed, data is enabled and
        /// the system is started, each step returning its kStatus on failure.
        /// </summary>
        public int Connect(string[] ipAddressArray)
        {
            kStatus status;
            for (uint j = 0; j < sensorInfoArray.Length; j++)
            {
                // A PrevFrameIndex of 0 tells HandleStampObject that no frame has arrived yet, so
                // skip counting restarts. Restarting DataLastTime gives each sensor a fresh 2000
                // ms and 3000 ms window before GetSensorInfoArrayStatus and AllowRecording treat
                // it as silent.
                sensorInfoArray[j].PrevFrameIndex = 0;
                sensorInfoArray[j].DataLastTime.Restart();
                sensorInfoArray[j].MiddleValue = double.NaN;
            }

            for (int i = 0; i < ipAddressArray.Length; i++)
            {
                string ipaddressString = ipAddressArray[i];

                nint ipAddr = System.IntPtr.Zero;
                nint sensor;

                Address address = new Address();
                // The parser writes into unmanaged memory sized for an Address struct, and
                // FindSensorByIpAddress then looks the sensor up by that pointer.
                ipAddr = Marshal.AllocHGlobal(Marshal.SizeOf(address));
                Marshal.StructureToPtr(address, ipAddr, false);

                var result = GODLL.kIpAddress_Parse(ipAddr, ipaddressString);

                status = (kStatus)result;
                if (result != (int)kStatus.kOK)
                {
                    Logger.I.WriteError("kIpAddress_Parse Error:{0}", (int)status);
                    return (int)status;
                }
                sensor = System.IntPtr.Zero;
                result = GODLL.GoSystem_FindSensorByIpAddress(system, ipAddr, ref sensor);
                status = (kStatus)result;
                if (result != (int)kStatus.kOK)
                {
                    Logger.I.WriteError("GODLL.GoSystem_FindSensorByIpAddress Error:{0}", (int)status);
                    return (int)status;
                }
                result = GODLL.GoSensor_Connect(sensor);
                status = (kStatus)result;
                if (result != (int)kStatus.kOK)
                {
                    Logger.I.WriteError("GoSensor_Connect Error:{0}", (int)status);
                    return (int)status;
                }

                // The id is taken from the sorted entry at the same position as this address in
                // ipAddressArray.
                uint id = sensorInfoArray[i].Id;

                Logger.I.WriteTrace("- id {0} UserStorageUsed {1},  UserStorageFree {2}",
                    id,
                    GODLL.GoSensor_UserStorageUsed(sensor),
                    GODLL.GoSensor_UserStorageFree(sensor));
            }

            // Self must be set before the handlers go in, because a callback resolves the instance
            // through this context and may arrive as soon as data is enabled.
            context.Self = this;
            int handlerResult = GoSystem_SetDataHandler(system, myOnData, context.Handle);
            status = (kStatus)handlerResult;
            if (handlerResult != (int)kStatus.kOK)
            {
                Logger.I.WriteError(" GODLL.GoSystem_SetDataHandler Error:{0}", (int)status);
                return (int)status;
            }

            handlerResult = GoSystem_SetHealthHandler(system, myOnHealthData, context.Handle);
            status = (kStatus)handlerResult;
            if (handlerResult != (int)kStatus.kOK)
            {
                Logger.I.WriteError(" GODLL.GoSystem_SetHealthHandler Error:{0}", (int)status);
                return (int)status;
            }

            //   Enable data after all data handlers have been setup.
            handlerResult = GODLL.GoSystem_EnableData(system, true);

            status = (kStatus)handlerResult;
            if (handlerResult != (int)kStatus.kOK)
            {
                Logger.I.WriteError("GODLL.GoSystem_EnableData(true) Error:{0}", (int)status);
                return (int)status;
            }
            handlerResult = GODLL.GoSystem_Start(system);
            status = (kStatus)handlerResult;
            if (handlerResult != (int)kStatus.kOK)
            {
                Logger.I.WriteError(" GODLL.GoSystem_Start Error:{0}", (int)status);
                return (int)status;
            }
            Logger.I.Write("RPT CONNECT OK");
            return (int)kStatus.kOK;
        }

        /// <summary>
        /// Clearing LastTime makes UpdateSpeed start a new baseline at the next stamp. Stopping
        /// DataLastTime freezes each sensor's silence timer at its current value until Connect
        /// restarts it. The system is stopped after these per-sensor resets, and a failed stop's
        /// status is returned.
        /// </summary>
        public int Disconnect()
        {
            kStatus status;
            for (uint i = 0; i < sensorInfoArray.Length; i++)
            {
                lock (sensorInfoArray[i])
                {
                    sensorInfoArray[i].FrameIndex = null;
                    sensorInfoArray[i].LastTime = null;
                    sensorInfoArray[i].DataLastTime.Stop();
                }
            }
            var result = GODLL.GoSystem_Stop(system);
            status = (kStatus)result;
            if (result != (int)kStatus.kOK)
            {
                Logger.I.Write("GODLL.GoSystem_Stop Error:{0}", (int)status);

                return (int)status;
            }
            return (int)kStatus.kOK;
        }

        /// <summary>
        /// Releases the system handle, then the api handle, then the writer thread. GoDestroy
        /// results are not checked, and kOK is always returned.
        /// </summary>
        public int Destroy()
        {
            GODLL.GoDestroy(system);
            GODLL.GoDestroy(api);
            gocatorBinFileWriterThread.Destroy();
            return (int)kStatus.kOK;
        }

        /// <summary>
        /// Just dump a few gocator settings to the log.
        /// Call this just after connecting to gocator.
        /// Convenient for checking that gocator settings are
        /// the same as what we have requested from the user-interface.
        /// </summary>
        public void DumpSomeGocatorSettings()
        {
            // The loop bound comes from the SDK count, while the index goes into sensorInfoArray,
            // which InitSystem sized from that same count. Each sensor is looked up by its stored
            // GoIndex, so the log follows configuration order.
            for (uint i = 0; i < GODLL.GoSystem_SensorCount(system); i++)
            {
                uint goIndex = sensorInfoArray[i].GoIndex;
                nint sensor = GODLL.GoSystem_SensorAt(system, goIndex);
                uint id = GODLL.GoSensor_Id(sensor);
                GoState state = GODLL.GoSensor_State(sensor);
                nint setup = GODLL.GoSensor_Setup(sensor);
                // A sensor without a setup handle is logged and skipped, since every following
                // call reads from the setup.
                if (setup == System.IntPtr.Zero)
                {
                    Logger.I.WriteError("Id={0} GoSensor_Setup returns zero", id);
                    continue;
                }
                bool uniform = GODLL.GoSetup_UniformSpacingEnabled(setup);
                Logger.I.Write("Id={0} uniform={1} Alignment={2} State={3} GoIndex={4}",
                    id,
                    uniform,
                    GODLL.GoSensor_AlignmentState(sensor),
                    state,
                    goIndex);

                uint xSub = GODLL.GoSetup_XSubsampling(setup, GoRole.GO_ROLE_MAIN);
                uint zSub = GODLL.GoSetup_ZSubsampling(setup, GoRole.GO_ROLE_MAIN);

                Logger.I.WriteDebug("- XSubsampling {0} (1-{1}) {2}, ZSubsampling {3} (1-{4}) {5}", 
                    xSub, GODLL.GoSetup_XSubsamplingOptionCount(setup, GoRole.GO_ROLE_MAIN), GocatorSetupInfo.SubSamplingText(xSub),
                    zSub, GODLL.GoSetup_ZSubsamplingOptionCount(setup, GoRole.GO_ROLE_MAIN), GocatorSetupInfo.SubSamplingText(zSub));
            }
        }

        /// <summary>
        /// goIndex is the SDK position, not the configured Index, so the default 0 is the first
        /// sensor the SDK reports. The setup handle is used without a zero check.
        /// </summary>
        public GocatorSetupInfo Get(uint goIndex = 0)
        {
            nint sensor = GODLL.GoSystem_SensorAt(system, goIndex);
            uint id = GODLL.GoSensor_Id(sensor);
            nint setup = GODLL.GoSensor_Setup(sensor);

            var info = new GocatorSetupInfo
            {
                DynamicExposureMin = GODLL.GoSetup_DynamicExposureMin(setup, GoRole.GO_ROLE_MAIN),
                DynamicExposureMax = GODLL.GoSetup_DynamicExposureMax(setup, GoRole.GO_ROLE_MAIN),
                ActiveAreaHeight = GODLL.GoSetup_ActiveAreaHeight(setup, GoRole.GO_ROLE_MAIN),
                ActiveAreaWidth = GODLL.GoSetup_ActiveAreaWidth(setup, GoRole.GO_ROLE_MAIN),
                ActiveAreaX = GODLL.GoSetup_ActiveAreaX(setup, GoRole.GO_ROLE_MAIN),
                ActiveAreaZ = GODLL.GoSetup_ActiveAreaZ(setup, GoRole.GO_ROLE_MAIN),
                TrackingAreaHeight = GODLL.GoSetup_TrackingAreaHeight(setup, GoRole.GO_ROLE_MAIN),
                TrackingSearchThreshold = GODLL.GoSetup_TrackingSearchThreshold(setup, GoRole.GO_ROLE_MAIN),
                XSubSampling = (int)GODLL.GoSetup_XSubsampling(setup, GoRole.GO_ROLE_MAIN),
                ZSubSampling = (int)GODLL.GoSetup_ZSubsampling(setup, GoRole.GO_ROLE_MAIN),
            };
            return info;
        }

        /// <summary>
        /// Returns the ranges of the active area setup values as text.
        /// </summary>
        /// <param name="goIndex"></param>
        /// <returns></returns>
        public string GetRanges(uint goIndex = 0)
        {
            nint sensor = GODLL.GoSystem_SensorAt(system, goIndex);
            uint id = GODLL.GoSensor_Id(sensor);
            nint setup = GODLL.GoSensor_Setup(sensor);
            // Each line is "Name min max", then a space and the newline passed as the third format
            // argument. If a native call throws, the lines already built are kept and "ERROR: "
            // with the message is appended.
            string result = "";
            string newline = Environment.NewLine;
            try
            {
                result += string.Format("ActiveAreaHeight {0} {1} {2}",
                    GODLL.GoSetup_ActiveAreaHeightLimitMin(setup, GoRole.GO_ROLE_MAIN),
                    GODLL.GoSetup_ActiveAreaHeightLimitMax(setup, GoRole.GO_ROLE_MAIN),
                    newline);
                result += string.Format("ActiveAreaWidth {0} {1} {2}",
                    GODLL.GoSetup_ActiveAreaWidthLimitMin(setup, GoRole.GO_ROLE_MAIN),
                    GODLL.GoSetup_ActiveAreaWidthLimitMax(setup, GoRole.GO_ROLE_MAIN),
                    newline);
                result += string.Format("ActiveAreaX {0} {1} {2}",
                    GODLL.GoSetup_ActiveAreaXLimitMin(setup, GoRole.GO_ROLE_MAIN),
                    GODLL.GoSetup_ActiveAreaXLimitMax(setup, GoRole.GO_ROLE_MAIN),
                    newline);
                result += string.Format("ActiveAreaZ {0} {1} {2}",
                    GODLL.GoSetup_ActiveAreaZLimitMin(setup, GoRole.GO_ROLE_MAIN),
                    GODLL.GoSetup_ActiveAreaZLimitMax(setup, GoRole.GO_ROLE_MAIN),
                    newline);
            }
            catch (Exception ex)
            {
                result += "ERROR: " + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Applies the same settings to every attached sensor in sorted order. It returns an empty
        /// string when every call succeeded, otherwise one line per failed call. Nothing is sent to
        /// the sensors while recording is on.
        /// </summary>
        internal string Set(GocatorSetupInfo info)
        {
            Logger.I.Write("Gocator4.SetAll");
            if (recording)
            {
                return "Cannot set while recording";
            }
            string errors = "";
            for (uint i = 0; i < sensorInfoArray.Length; i++)
            {
                uint goIndex = sensorInfoArray[i].GoIndex;
                nint sensor = GODLL.GoSystem_SensorAt(system, goIndex);
                uint id = GODLL.GoSensor_Id(sensor);
                nint setup = GODLL.GoSensor_Setup(sensor);
                Logger.I.Write("Gocator4.Set i={0} goIndex={1} #{2}", i, goIndex, id);

                // Both helpers capture this iteration's id and append to the shared errors string,
                // so each failure names its own sensor; successes only go to the debug log.
                Action<string, double, kStatus> logSetValue = (text, setValue, status) =>
                {
                    if (status == kStatus.kOK)
                    {
                        Logger.I.WriteDebug("{0} #{1} OK {2}", text, id, setValue);
                    }
                    else
                    {
                        errors += string.Format("{0} {1} #{2} failed with {3}\r\n", text, setValue, id, status);
                    }
                };
                Action<string, string, kStatus> logSetValueText = (text, setValueText, status) =>
                {
                    if (status == kStatus.kOK)
                    {
                        Logger.I.WriteDebug("{0} #{1} OK {2}", text, id, setValueText);
                    }
                    else
                    {
                        errors += string.Format("{0} {1} #{2} failed with {3}\r\n", text, setValueText, id, status);
                    }
                };

                logSetValue("SetDynamicExposureMax", info.DynamicExposureMax, GODLL.GoSetup_SetDynamicExposureMax(setup, GoRole.GO_ROLE_MAIN, info.DynamicExposureMax));
                logSetValue("SetDynamicExposureMin", info.DynamicExposureMin, GODLL.GoSetup_SetDynamicExposureMin(setup, GoRole.GO_ROLE_MAIN, info.DynamicExposureMin));
                logSetValue("SetActiveAreaHeight", info.ActiveAreaHeight, GODLL.GoSetup_SetActiveAreaHeight(setup, GoRole.GO_ROLE_MAIN, info.ActiveAreaHeight));
                logSetValue("SetActiveAreaWidth", info.ActiveAreaWidth, GODLL.GoSetup_SetActiveAreaWidth(setup, GoRole.GO_ROLE_MAIN, info.ActiveAreaWidth));
                logSetValue("SetActiveAreaX", info.ActiveAreaX, GODLL.GoSetup_SetActiveAreaX(setup, GoRole.GO_ROLE_MAIN, info.ActiveAreaX));
                logSetValue("SetActiveAreaZ", info.ActiveAreaZ, GODLL.GoSetup_SetActiveAreaZ(setup, GoRole.GO_ROLE_MAIN, info.ActiveAreaZ));
                logSetValue("SetTrackingAreaHeight", info.TrackingAreaHeight, GODLL.GoSetup_SetTrackingAreaHeight(setup, GoRole.GO_ROLE_MAIN, info.TrackingAreaHeight));
                logSetValue("SetTrackingSearchThreshold", info.TrackingSearchThreshold, GODLL.GoSetup_SetTrackingSearchThreshold(setup, GoRole.GO_ROLE_MAIN, info.TrackingSearchThreshold));

                // A subsampling value of zero or below leaves the sensor's current subsampling as
                // it is.
                if (info.XSubSampling > 0)
                {
                    logSetValueText("XSubSampling", info.XSubSampling.ToString() + " " + GocatorSetupInfo.SubSamplingText((uint)info.XSubSampling),
                        GODLL.GoSetup_SetXSubsampling(setup, GoRole.GO_ROLE_MAIN, (uint)info.XSubSampling));
                }

                if (info.ZSubSampling > 0)
                {
                    logSetValueText("ZSubSampling", info.ZSubSampling.ToString() + " " + GocatorSetupInfo.SubSamplingText((uint)info.ZSubSampling),
                        GODLL.GoSetup_SetZSubsampling(setup, GoRole.GO_ROLE_MAIN, (uint)info.ZSubSampling));
                }
            }
            if (string.IsNullOrEmpty(errors))
            {
                Logger.I.Write("Gocator4.SetAll ALL OK");
            }
            else
            {
                Logger.I.WriteError("Gocator4.SetAll errors={0}", errors);
            }
            return errors;
        }

        /// <summary>
        /// Code similar to GetSettings and fileGocatorConfiguration in RecordWindow.cs
        /// </summary>
        /// <param name="index"></param>
        /// <param name="sensor"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        private string GetSetupCsvLine(int index, nint sensor, SensorInfo info)
        {
            // Builds one row for go-setup.csv in the header order written by Prepare. If a native
            // call throws, only index and id remain, so that row has fewer columns than the
            // header.
            uint id = info.Id;
            nint setup = GODLL.GoSensor_Setup(sensor);
            nint material = GODLL.GoSetup_Material(setup, GoRole.GO_ROLE_MAIN);
            uint firmwareVersion = GODLL.GoSensor_FirmwareVersion(sensor);
            string ver = string.Format("{0}.{1}.{2}.{3}",
                firmwareVersion >> 24,
                (firmwareVersion >> 16) % 256,
                (firmwareVersion >> 8) % 256,
                (firmwareVersion) % 256);

            string line = index.ToString() + "," + id.ToString();
            try
            {
                var x = GODLL.GoSetup_TriggerSource(setup);
                line = line + "," + String.Join(",",
                            Util.DoubleToString(GODLL.GoSetup_FrameRateLimitMax(setup)),
                            Util.DoubleToString(GODLL.GoSetup_ActiveAreaHeight(setup, GoRole.GO_ROLE_MAIN)),
                            Util.DoubleToString(GODLL.GoSetup_ActiveAreaWidth(setup, GoRole.GO_ROLE_MAIN)),
                            Util.DoubleToString(GODLL.GoSetup_ActiveAreaX(setup, GoRole.GO_ROLE_MAIN)),
                            Util.DoubleToString(GODLL.GoSetup_ActiveAreaZ(setup, GoRole.GO_ROLE_MAIN)),
                            Util.DoubleToString(GODLL.GoSetup_DynamicExposureMin(setup, GoRole.GO_ROLE_MAIN)),
                            Util.DoubleToString(GODLL.GoSetup_DynamicExposureMax(setup, GoRole.GO_ROLE_MAIN)),
                            Util.DoubleToString(GODLL.GoSetup_TrackingAreaHeight(setup, GoRole.GO_ROLE_MAIN)),
                            Util.DoubleToString(GODLL.GoSetup_TrackingSearchThreshold(setup, GoRole.GO_ROLE_MAIN)),
                            GocatorSetupInfo.SubSamplingText(GODLL.GoSetup_XSubsampling(setup, GoRole.GO_ROLE_MAIN)),
                            GocatorSetupInfo.SubSamplingText(GODLL.GoSetup_ZSubsampling(setup, GoRole.GO_ROLE_MAIN)),
                            ver,
                            GODLL.GoSensor_FileCount(sensor).ToString(),
                            GODLL.GoMaterial_CameraGainAnalog(material),
                            GODLL.GoMaterial_CameraGainDigital(material),
                            x,
                            GODLL.GoSetup_TrackingEnabled(setup, GoRole.GO_ROLE_MAIN)
                            );
            }
            catch (Exception ex)
            {
                Logger.I.WriteException(1, ex, "WriteSetupCsvLine");
            }
            return line + Environment.NewLine;
        }
        /// <summary>
        /// Must run before StopRecording, which uses the validation path and health writer set
        /// here. For each attached sensor it builds a new GocatorBinFile, resets RecordedCount and
        /// appends a go-setup.csv row. It also optionally clears the device log and downloads
        /// "_live.cfg" into the bin file's data folder. It then writes go-setup.csv and opens a
        /// fresh go-health.csv.
        /// </summary>
        internal void Prepare(int rowsPerFile, int? binningWidth, string destPath)
        {
            RowsPerFile = rowsPerFile;
            string setupCsvFile = "Index,Id,FrameRateLimitMax,ActiveAreaHeight,ActiveAreaWidth,ActiveAreaX,ActiveAreaZ,DynamicExposureMin,DynamicExposureMax,TrackingAreaHeight,TrackingSearchThreshold,XSubSampling,ZSubSampling,FirmwareVersion,FileCount,CameraGainAnalog,CameraGainDigital,TriggerSource,TrackingEnabled" + Environment.NewLine;
            for (uint i = 0; i < sensorInfoArray.Length; i++)
            {
                uint goIndex = sensorInfoArray[i].GoIndex;
                nint sensor = GODLL.GoSystem_SensorAt(system, goIndex);
                uint id = GODLL.GoSensor_Id(sensor);

                // FindSensorIndex returns the configured Index, which is -1 for a sensor not in
                // the configuration, so Prepare throws when any such sensor is attached.
                int index = FindSensorIndex(id);
                if (index < 0)
                {
                    throw new Exception("No index for " + id.ToString());
                }

                string dataFolder;
                // The configured Index is used as the array position. It points at this sensor's
                // own entry when the position check in CreateSensorInfoArray found no mismatch.
                var gocatorInfo = sensorInfoArray[index];
                // The bin file is swapped under the entry's lock, the same lock OnDataMethod holds
                // while writing rows, so a callback uses either the old or the new file and never
                // a half-set entry.
                lock (gocatorInfo)
                {
                    var info2 = sensorInfoArray[index];
                    info2.BinFile = new GocatorBinFile(index, RowsPerFile, binningWidth, destPath, gocatorBinFileWriterThread);
                    info2.RecordedCount = 0;
                    dataFolder = info2.BinFile.DataFolder;
                    setupCsvFile += GetSetupCsvLine(index, sensor, info2);
                }

                // Clearing the log here means the "_live.log" that StopRecording downloads under
                // the same setting holds the entries made since this call.
                if (config.RetrieveGocatorLog)
                {
                    Logger.I.WriteDebug("GoSensor_ClearLog #{0}", id);
                    kStatus status2 = GODLL.GoSensor_ClearLog(sensor);
                    if (status2 != kStatus.kOK)
                    {
                        Logger.I.WriteError("GoSensor_ClearLog #{0} {1}", id, status2);
                    }
                }

                string leaf = "_live.cfg";
                // A failed download is only logged; preparation carries on.
                kStatus status = GODLL.GoSensor_DownloadFile(sensor, leaf, Path.Combine(dataFolder, leaf));

                if (status != kStatus.kOK)
                {
                    Logger.I.WriteError("DownloadFile #{0} {1} {2}", id, leaf, status);
                }
            }
            File.WriteAllText(Path.Combine(destPath, "go-setup.csv"), setupCsvFile);

            // On stop : validation is written to Path.Combine(destPath, "go-validation.xml")
            this.validationFilename = Path.Combine(destPath, "go-validation.xml");

            // Any writer left from an earlier Prepare is disposed first. The 16 header columns
            // match the order in which OnHealthMethod writes its values.
            lock (healthWriterLock)
            {
                healthWriter?.Dispose();
                healthWriter = new CsvWriter(Path.Combine(destPath, "go-health.csv"));
                healthWriter.WriteLine("Id", "Serial", "FrameIndex", "Temperature", "CpuUsed", "Speed", "OutputDrops", "EthernetDrops", "Timestamp", "Encoder", "TriggerDrops", "CameraSearchCount", "SpotCount", "ProcessingDrops", "Uptime", "MaxSpotCount");
            }
        }

        /// <summary>
        /// Start data-recording.
        /// Calling this method marks that the next go callbacks
        /// are for newly recorded data
        /// </summary>
        public void StartRecording()
        {
            lock(this)
            {
                recording = true;
            }
            // Each sensor's running counters are copied into StartCounters so StopRecording can
            // subtract them later. The grouping counters and their stopwatch start again from
            // zero.
            foreach (SensorInfo i in sensorInfoArray)
            {
                lock (i)
                {
                    i.Counters.CopyTo(i.StartCounters);
                    i.GroupingCounters = new Counters();
                    i.CountersStopwatch.Restart();
                }
            }

            Validation = null;
        }

        public void StopRecording()
        {
            // Runs before recording is cleared, because CheckGroupingCounters returns null when
            // recording is false. The file path comes from Prepare.
            Validation = CheckGroupingCounters(true);
            File.WriteAllText(this.validationFilename, Util.ToXml(Validation));

            lock (this)
            {
                recording = false;
            }
            Counters totalCounters = new Counters();
            Counters totalGroupingCounters = new Counters();
            foreach (SensorInfo info in sensorInfoArray)
            {
                lock (info)
                {
                    // Each bin file is closed under its entry lock, the same lock the data
                    // callback holds while adding rows.
                    info.BinFile.Close();

                    info.Counters.CopyTo(info.StopCounters);
                    // Stop minus start gives what each sensor counted during this recording; the
                    // totals are logged only when something was counted.
                    totalCounters.Add(Counters.Subtract(info.StopCounters, info.StartCounters));
                    totalGroupingCounters.Add(info.GroupingCounters);

                    if (config.RetrieveGocatorLog)
                    {

                        nint sensor = GODLL.GoSystem_SensorAt(system, info.GoIndex);
                        string text = "_live.log";
                        kStatus status = GODLL.GoSensor_DownloadFile(sensor, text, Path.Combine(info.BinFile.DataFolder, text));
                        if (status != kStatus.kOK)
                        {
                            Logger.I.WriteError("DownloadFile #{0} \"{1}\" {2}", info.Id, text, status);
                        }
                    }
                }
            }
            // healthWriter is disposed and set to null here, so Prepare must run again before the
            // next StopRecording.
            lock (healthWriterLock)
            {
                healthWriter.Flush();
                healthWriter.Dispose();
                healthWriter = null;
            }

            if(totalCounters.TotalCount > 0)
            {
                Logger.I.WriteDebug("*** Total {0}", totalCounters);
                Logger.I.WriteDebug("*** totalGroupingCounters {0}", totalGroupingCounters);
            }
        }

        /// <summary>
        /// Check all gocators and calculate FramesGroupingIndex.Size
        /// </summary>
        internal GocatorValidation CheckGroupingCounters(bool last = false)
        {
            // Outside recording it does nothing and returns null. With last false it only updates
            // each sensor's grouping counters and returns null. With last true it finishes them
            // and returns one record per sensor plus the sum of their counters.
            if (!recording)
            {
                return null;
            }

            if (last)
            {
                GocatorValidation result = new GocatorValidation();
                foreach (var info in sensorInfoArray)
                {
                    GocatorValidationRecord record = new GocatorValidationRecord() { Id = info.Id, Index = info.Index };
                    lock (info)
                    {
                        info.CalcGroupingCounters(true);
                        record.GroupingCounters = info.GroupingCounters;
                        record.Counters = info.Counters;
                        result.TotalCounters.Add(record.Counters.Clone());
                    }
                    result.Records.Add(record);
                }
                return result;
            }
            else
            {
                foreach (var i in sensorInfoArray)
                {
                    lock (i)
                    {
                        i.CalcGroupingCounters(false);
                    }
                }
            }
            return null;
        }

        /// static int OnHealthData(void *ctx, GoSystem sys, GoDataSet hdata);
        public delegate int onDataType(nint ctx, nint sys, nint data);
        /// <summary>
        /// Both SDK setters are declared here with the onDataType delegate, so one delegate type
        /// serves both data and health callbacks.
        /// </summary>
        [DllImport("GoSdk.dll", EntryPoint = "GoSystem_SetDataHandler")]
        static extern int GoSystem_SetDataHandler(nint system, onDataType function, nint context);

        [DllImport("GoSdk.dll", EntryPoint = "GoSystem_SetHealthHandler")]
        static extern int GoSystem_SetHealthHandler(nint system, onDataType function, nint context);

        /// <summary>
        /// Called on an SDK thread with the context handle given at Connect. The data set is
        /// destroyed here once OnHealthMethod returns, so that method must not keep dataSet or
        /// pointers taken from it. kOK is returned even when the destroy fails.
        /// </summary>
        public static int OnHealthDataCallback(nint ctx, nint sys, nint dataSet)
        {
            nint healthIndPtr = System.IntPtr.Zero;
            uint id = GODLL.GoDataSet_SenderId(dataSet);
            uint dataSetCount = GODLL.GoDataSet_Count(dataSet);
            DataContext.FromHandle(ctx).Self.OnHealthMethod(id, dataSet, healthIndPtr, dataSetCount);


            /* destroy the data-set object */
            var result = GODLL.GoDestroy(dataSet);
            kStatus status = (kStatus)result;
            if (result != (int)kStatus.kOK)
            {
                Logger.I.WriteError("GoDestroy(hdata) {0}", status);
            }
            return (int)kStatus.kOK;
        }

        /// <summary>
        /// Drops data from sensors without a configured Index. For each message in the set, it
        /// keeps the last value of each known indicator and stores counters, temperature and spot
        /// ratio on the sensor entry. It writes one CSV row per message while recording.
        /// </summary>
        private void OnHealthMethod(uint id, nint dataSet, nint healthIndPtr, uint dataSetCount)
        {
            int index = FindSensorIndex(id);
            if (index < 0)
            {
                return;
            }
            GoIndicator healthInd;
            for (uint i = 0; i < dataSetCount; i++)
            {
                nint dataObj = GODLL.GoDataSet_At(dataSet, i);
                var x1 = GODLL.GoDataMsg_Type(dataObj);
                string temp = "";
                string cpu = "";
                string GO_HEALTH_SPEED = "";
                long GO_HEALTH_OUTPUT_DROPS = 0;
                long GO_HEALTH_ETHERNET_DROPS = 0;
                long GO_HEALTH_TRIGGER_DROPS = 0;
                long GO_HEALTH_CAMERA_SEARCH_COUNT = 0;
                long GO_HEALTH_SPOT_COUNT = 0;
                long GO_HEALTH_PROCESSING_DROPS = 0;
                long GO_HEALTH_UPTIME = 0;
                long GO_HEALTH_MAX_SPOT_COUNT = 0;
                for (uint j = 0; j < GODLL.GoHealthMsg_Count(dataObj); j++)
                {
                    healthIndPtr = GODLL.GoHealthMsg_At(dataObj, j);
                    // Each indicator is copied from SDK memory into a managed GoIndicator before
                    // its id and value are read; codes without a case are ignored.
                    healthInd = (GoIndicator)Marshal.PtrToStructure(healthIndPtr, typeof(GoIndicator));
                    var healthCode = (GoIndicatorCode)healthInd.id;
                    switch (healthCode)
                    {
                        case GoIndicatorCode.GO_HEALTH_TEMPERATURE:
                            temp = healthInd.value.ToString();
                            break;
                        case GoIndicatorCode.GO_HEALTH_CPU_USED:
                            cpu = healthInd.value.ToString();
                            break;
                        case GoIndicatorCode.GO_HEALTH_SPEED:
                            GO_HEALTH_SPEED = healthInd.value.ToString();
                            break;
                        case GoIndicatorCode.GO_HEALTH_OUTPUT_DROPS:
                            GO_HEALTH_OUTPUT_DROPS = healthInd.value;
                            break;

                        case GoIndicatorCode.GO_HEALTH_ETHERNET_DROPS:
                            GO_HEALTH_ETHERNET_DROPS = healthInd.value;
                            break;

                        case GoIndicatorCode.GO_HEALTH_TRIGGER_DROPS:
                            GO_HEALTH_TRIGGER_DROPS = healthInd.value;
                            break;

                        case GoIndicatorCode.GO_HEALTH_CAMERA_SEARCH_COUNT:
                            GO_HEALTH_CAMERA_SEARCH_COUNT = healthInd.value;
                            break;

                        case GoIndicatorCode.GO_HEALTH_SPOT_COUNT:
                            GO_HEALTH_SPOT_COUNT = healthInd.value;
                            break;

                        case GoIndicatorCode.GO_HEALTH_PROCESSING_DROPS:
                            GO_HEALTH_PROCESSING_DROPS = healthInd.value;
                            break;

                        case GoIndicatorCode.GO_HEALTH_UPTIME:
                            GO_HEALTH_UPTIME = healthInd.value;
                            break;

                        case GoIndicatorCode.GO_HEALTH_MAX_SPOT_COUNT:
                            GO_HEALTH_MAX_SPOT_COUNT = healthInd.value;
                            break;
                    }
                }

                ulong FrameIndex = 0;
                ulong lastTimestamp = 0;
                ulong lastEncoderValue = 0;
                var info = sensorInfoArray[index];
                lock (info)
                {
                    // The frame index comes from HandleStampObject. The timestamp and encoder
                    // value are refreshed by UpdateSpeed only on its roughly once-per-second
                    // update, so in the health row they can lag the frame index by about a second.
                    FrameIndex = info.PrevFrameIndex;
                    lastTimestamp= info.lastTimestamp;
                    lastEncoderValue = info.lastEncoderValue;

                    info.Counters.EthernetDrops = GO_HEALTH_ETHERNET_DROPS;
                    info.Counters.OutputDrops = GO_HEALTH_OUTPUT_DROPS;
                    info.Counters.TriggerDrops = GO_HEALTH_TRIGGER_DROPS;

                    info.Temperature = temp;
                    // SpotRatio is spot count over max spot count: 300 of 400 gives 0.75, and a
                    // max of zero gives 0. AllowRecording refuses to record while any sensor is
                    // below 0.5.
                    info.SpotRatio = GO_HEALTH_MAX_SPOT_COUNT == 0? 0.0: 1.0*GO_HEALTH_SPOT_COUNT/GO_HEALTH_MAX_SPOT_COUNT;
                }
                lock (healthWriterLock)
                {
                    // Rows are written only between StartRecording and StopRecording. The null
                    // test covers the time after StopRecording disposes the writer.
                    if (healthWriter != null && recording)
                    {
                        healthWriter.WriteLine(index.ToString(), id.ToString(),
                            FrameIndex.ToString(), temp, cpu, GO_HEALTH_SPEED, GO_HEALTH_OUTPUT_DROPS.ToString(),
                            GO_HEALTH_ETHERNET_DROPS.ToString(), lastTimestamp.ToString(), lastEncoderValue.ToString(),
                            GO_HEALTH_TRIGGER_DROPS.ToString(),
                            GO_HEALTH_CAMERA_SEARCH_COUNT.ToString(),
                            GO_HEALTH_SPOT_COUNT.ToString(),
                            GO_HEALTH_PROCESSING_DROPS.ToString(),
                            GO_HEALTH_UPTIME.ToString(),
                            GO_HEALTH_MAX_SPOT_COUNT.ToString()
                            );
                    }
                }
            }
        }


        /// <summary>
        /// Follows the same pattern as the health callback: it resolves the instance from the
        /// context, hands over the data set and destroys it afterwards. OnDataMethod must therefore
        /// finish with every pointer into the set before returning.
        /// </summary>
        public static int OnDataCallback(nint ctx, nint sys, nint dataSet)
        {
            uint id = GODLL.GoDataSet_SenderId(dataSet);
            DataContext.FromHandle(ctx).Self.OnDataMethod(id, sys, dataSet);

            /* destroy the data-set object */
            var result = GODLL.GoDestroy(dataSet);
            kStatus status = (kStatus)result;
            if (result != (int)kStatus.kOK)
            {
                Logger.I.WriteError("GoDestroy(data) {0}", status);
            }

            return (int)kStatus.kOK;
        }

        private void OnDataMethod(uint id, nint sys, nint dataSet)
        {
            nint dataObj = System.IntPtr.Zero;
            GoStamp stamp = new GoStamp();
            // Data from a sensor without a configured Index is dropped here.
            int index = FindSensorIndex(id);
            if (index < 0)
            {
                return;
            }
            uint dataSetCount = GODLL.GoDataSet_Count(dataSet);
            bool hasStamp = false;
            bool is_recording;
            // The recording flag is read once per data set, so every message in the set is treated
            // alike even if StopRecording runs meanwhile.
            lock (this)
            {
                is_recording = recording;
            }
            uint? groupCounter = null;

            for (uint i = 0; i < dataSetCount; i++)
            {
                dataObj = GODLL.GoDataSet_At(dataSet, i);
                GoDataMessageTypes dataType = GODLL.GoDataMsg_Type(dataObj);
                // A stamp message replaces stamp and the group counter for the rest of the set.
                // Messages before the first stamp keep the defaults of the new GoStamp and a null
                // group counter.
                if (dataType == GoDataMessageTypes.GO_DATA_MESSAGE_TYPE_STAMP)
                {
                    hasStamp = true;
                    groupCounter = HandleStampObject(dataObj, ref stamp, index, is_recording);
                }
                long? encoderTicks = null;
                lock (sensorInfoArray[index])
                {
                    // Once a stamp has been seen, UpdateSpeed runs for every following message in
                    // the set. It only recomputes after more than a second, so repeated calls cost
                    // little.
                    if (hasStamp)
                    {
                        UpdateSpeed(index, stamp);
                    }
                }

                // Only the sensor with configured Index 0 drives EncoderFunc. Its first encoder
                // value becomes ZeroEncoderTicks, which nothing in this class resets, so later
                // values are relative: 1,000,500 first and then 1,000,740 gives EncoderFunc(240).
                // The callback runs outside the lock.
                if (index == 0)
                {
                    lock (this)
                    {
                        if (ZeroEncoderTicks == null)
                        {
                            ZeroEncoderTicks = (long)stamp.encoder; // First time
                        }
                        encoderTicks = (long)stamp.encoder - ZeroEncoderTicks.Value;
                    }

                    if (EncoderFunc != null && encoderTicks != null)
                    {
                        EncoderFunc(encoderTicks.Value);
                    }
                }


                switch (dataType)
                {
                    case GoDataMessageTypes.GO_DATA_MESSAGE_TYPE_STAMP:
                        break;
                    case GoDataMessageTypes.GO_DATA_MESSAGE_TYPE_PROFILE:
                        uint profilePointCount = GODLL.GoProfileMsg_Count(dataObj);
                        uint profileWidth = GODLL.GoProfileMsg_Width(dataObj);
                        // Each point of a row takes itemSize bytes, the size of GoPoints, so one
                        // row copy is profileWidth × itemSize bytes.
                        uint itemSize = (uint)Marshal.SizeOf(typeof(GoPoints));
                        uint profileExposure = GODLL.GoProfileMsg_Exposure(dataObj);
                        var info = sensorInfoArray[index];
                        lock (info)
                        {
                            // Restarted for every profile message; this stopwatch is what the 2000
                            // ms and 3000 ms silence checks measure.
                            sensorInfoArray[index].DataLastTime.Restart();

                            var bf = info.BinFile;
                            if (bf != null)
                            {
                                // Offsets are divided by 1000 and resolutions by 1,000,000 to give
                                // the millimetre values that UpdateLineInfo receives and the
                                // middle value uses.
                                double zOffsetMm = GODLL.GoProfileMsg_ZOffset(dataObj) / 1000.0;


                                double zResolutionMm = GODLL.GoProfileMsg_ZResolution(dataObj) / 1000000.0;

                                bf.UpdateLineInfo(
                                    stamp.reserved,
                                    stamp.encoder,
                                    stamp.frameIndex,
                                    stamp.timestamp,
                                    GODLL.GoProfileMsg_XOffset(dataObj) / 1000.0,
                                    zOffsetMm,
                                    GODLL.GoProfileMsg_XResolution(dataObj) / 1000000.0,
                                    zResolutionMm,
                                    profileExposure,
                                    groupCounter
                                    );

                                for (uint r = 0; r < profilePointCount; r++)
                                {
                                    IntPtr ptProfilePtr = GODLL.GoProfileMsg_At(dataObj, r);

                                    byte[] byteArray = bf.GetTempBuffer((int)profileWidth, (int)itemSize);
                                    Marshal.Copy(ptProfilePtr, byteArray, 0, byteArray.Length);
                                    // Reads the 16-bit value at byte offset Length/2 + 2 of the
                                    // row copy. With width 1280 and 4-byte items the buffer is
                                    // 5120 bytes, and the value comes from bytes 2562 and 2563.
                                    // The value -32768 makes the middle value NaN; any other value
                                    // v gives v × zResolutionMm + zOffsetMm.
                                    var zArray = BitConverter.ToInt16(byteArray, byteArray.Length / 2 + 2);

                                    double mm = zArray * zResolutionMm + zOffsetMm;

                                    info.MiddleValue = zArray == -32768 ? double.NaN : mm;

                                    if (is_recording)
                                    {
                                        // RecordedCount grows for every row seen while recording,
                                        // including rows the skip and speed filters then drop.
                                        // Because of the short-circuit, counter only advances when
                                        // GocatorSkipEvery is nonzero.
                                        sensorInfoArray[index].RecordedCount++;
                                        var goCount = config.GocatorSkipEvery;
                                        if (goCount == 0 || (counter++ % goCount == 0))
                                        {
                                            double speed_mph = sensorInfoArray[index].Speed;
                                            // Speed is the encoder distance per second computed in
                                            // UpdateSpeed, so rows are dropped while it is below
                                            // RecordVelocityThreshold.
                                            if (speed_mph >= config.RecordVelocityThreshold)
                                            {
                                                bf.AddRow(id);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    /* This is the more conveniant message type to use when each profile has the same X spacing and the same number of samples */
                    case GoDataMessageTypes.GO_DATA_MESSAGE_TYPE_RESAMPLED_PROFILE:
                        // Each resampled row is copied as width 16-bit values into a fresh short
                        // array, and that array is handed to AddRowZ. The middle value is read at
                        // column width/2, so width 1280 reads column 640. Unlike the profile case,
                        // no value is mapped to NaN.
                        uint resampledProfilePointCount = GODLL.GoResampledProfileMsg_Count(dataObj);
                        GODLL.GoResampledProfileMsg_Source(dataObj);
                        uint collum_count = GODLL.GoResampledProfileMsg_Width(dataObj);
                        uint profileExposure2 = GODLL.GoResampledProfileMsg_Exposure(dataObj);
                        uint itemSize2 = collum_count;
                        info = sensorInfoArray[index];
                        lock (info)
                        {
                            sensorInfoArray[index].DataLastTime.Restart();
                            var bf = sensorInfoArray[index].BinFile;
                            if (bf != null)
                            {
                                double zOffsetMm = GODLL.GoResampledProfileMsg_ZOffset(dataObj) / 1000.0;
                                var zResolutionMm = GODLL.GoResampledProfileMsg_ZResolution(dataObj) / 1000000.0;
                                bf.UpdateLineInfo(
                                    stamp.reserved,
                                    stamp.encoder,
                                    stamp.frameIndex, stamp.timestamp,
                                    GODLL.GoResampledProfileMsg_XOffset(dataObj) / 1000.0,
                                    zOffsetMm,
                                    GODLL.GoResampledProfileMsg_XResolution(dataObj) / 1000000.0,
                                    zResolutionMm,
                                    profileExposure2,
                                    groupCounter
                                    );

                                byte[] byteArray = bf.GetTempBuffer((int)collum_count, 2);

                                for (uint r = 0; r < resampledProfilePointCount; r++)
                                {
                                    short[] zArray = new short[itemSize2];

                                    Marshal.Copy(GODLL.GoResampledProfileMsg_At(dataObj, r), zArray, 0, zArray.Length);

                                    double mm = zArray[(int)collum_count / 2] * zResolutionMm + zOffsetMm;
                                    info.MiddleValue = mm;

                                    if (is_recording)
                                    {

                                        sensorInfoArray[index].RecordedCount++;
                                        var goCount = config.GocatorSkipEvery;
                                        if (goCount == 0 || (counter++ % goCount == 0))
                                        {
                                            double speed_mph = sensorInfoArray[index].Speed;
                                            if (speed_mph >= config.RecordVelocityThreshold)
                                            {
                                                bf.AddRowZ(id, zArray);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        // Other message types are only logged at debug level and add nothing to
                        // the bin file.
                        Logger.I.WriteDebug("DATA {0}", dataType);
                        break;
                }
            }
        }


        /// <summary>
        /// Get X,Z points from gocator for the current index.
        /// Takes the points from bff.tempBuffer which is unchanged when no new
        /// profiles are received.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="x"></param>
        /// <param name="z"></param>
        public int GetPointsFromTempBuffer(uint index, short[] x, short[] z)
        {

            // index is the array position. -1 is returned for a position past the end or for a
            // sensor whose bin file is null. The bin file is read under the entry lock, and the
            // copy then runs outside it.
            if(index >= sensorInfoArray.Length)
            {
                return -1;
            }
            var info = sensorInfoArray[index];
            GocatorBinFile bf;
            lock (info)
            {
                bf = info.BinFile;
            }

            if(bf == null)
            {
                return -1;
            }

            return bf.GetPointsFromTempBuffer(x, z);
        }

        /// <summary>
        /// Keeps the last stamp of the message in stamp and updates frame-skip and sync statistics
        /// on the sensor entry under its lock. It returns the detector's Counter, which
        /// OnDataMethod passes to UpdateLineInfo as the group counter.
        /// </summary>
        private uint? HandleStampObject(nint stampMsg, ref GoStamp stamp, int index, bool is_recording)
        {
            nint stampObj = System.IntPtr.Zero;
            {
                uint count = GODLL.GoStampMsg_Count(stampMsg);
                // Only the last of several stamps survives. With a count of 0, stamp keeps
                // whatever the caller passed in.
                for (uint j = 0; j < count; j++)
                {
                    stampObj = GODLL.GoStampMsg_At(stampMsg, j);
                    stamp = (GoStamp)Marshal.PtrToStructure(stampObj, typeof(GoStamp));
                }
            }

            var info = sensorInfoArray[index];
            System.Nullable<uint> ret;
            lock (info)
            {
                info.FrameIndex = stamp.frameIndex;
                // A PrevFrameIndex of 0 means this is the first frame since Connect, so no gap is
                // counted.
                if (info.PrevFrameIndex != 0)
                {
                    if (info.PrevFrameIndex + 1 != stamp.frameIndex)
                    {
                        info.FrameIndexSkipCount++;
                        info.BitSyncDetector.ResetState();
                    }

                    // Gap size: a previous index of 100 and a new one of 104 gives 3 skipped
                    // frames. If the index repeats or goes back, the unsigned subtraction wraps to
                    // a huge number (100 then 100 gives ulong.MaxValue). The MaxValue/10 test
                    // keeps that out of FrameIndexSkips, while the test above still counts it as a
                    // skip event.
                    ulong skip = stamp.frameIndex - 1 - info.PrevFrameIndex;
                    if (skip < ulong.MaxValue / 10)
                    {
                        info.FrameIndexSkips += skip;
                    }
                }
                info.PrevFrameIndex = stamp.frameIndex;

                // The bit with value 32 in stamp.reserved is fed into the sync detector as 0 or 1.
                // A change in the detector's SyncLostCount is copied to the entry and logged once
                // per change.
                var x = (stamp.reserved & 32) == 0 ? 0 : 1;
                info.BitSyncDetector.AddBit((uint)x);
                if (info.SyncLostCount != info.BitSyncDetector.SyncLostCount)
                {
                    info.SyncLostCount = info.BitSyncDetector.SyncLostCount;
                    Logger.I.Write("#{0} SYNC LOST {1}", index, info.SyncLostCount);
                }

                // Counts stamp messages; UpdateSpeed turns this count into RxRate.
                info.ReceivedCount++;

                ret = info.BitSyncDetector.Counter;
            }

            return ret;
        }


        /// <summary>
        /// Logs the first 10 values and the 10 values from position 640 of both arrays, so each
        /// array needs at least 650 elements.
        /// </summary>
        private static void LogProfileData(string prefix, short[] xArray, short[] zArray)
        {
            System.Text.StringBuilder x = new System.Text.StringBuilder();
            System.Text.StringBuilder z = new System.Text.StringBuilder();
            for (int i = 0; i < 10; i++)
            {
                x.AppendFormat(" {0}", xArray[i]);
                z.AppendFormat(" {0}", zArray[i]);
            }
            x.Append(" }");
            z.Append(" }");
            for (int i = 0; i < 10; i++)
            {
                x.AppendFormat(" {0}", xArray[640 + i]);
                z.AppendFormat(" {0}", zArray[640 + i]);
            }
            Logger.I.Write("X array {0} {1}", prefix, x);
            Logger.I.Write("Z array {0} {1}", prefix, z);
        }

        /// <summary>
        /// The first call, or the first after Disconnect clears LastTime, only records a baseline;
        /// later calls recompute once more than a second has passed. Example: encoder 10,000 then
        /// 12,000 after 1.25 s, with MeterPerEncoderTicks 0.001, gives Speed 2 / 1.25 = 1.6, and 50
        /// more stamps in that time give RxRate 40. The caller holds the entry lock.
        /// </summary>
        private void UpdateSpeed(int index, GoStamp stamp)
        {
            var encoderValue = stamp.encoder;
            var info = sensorInfoArray[index];
            if (info.LastTime == null)
            {
                info.LastTime = Stopwatch.StartNew();
                info.lastEncoderValue = encoderValue;
                info.lastReceivedCount = info.ReceivedCount;
            }
            else
            {
                var seconds = info.LastTime.Elapsed.TotalSeconds;
                if (seconds > 1)
                {
                    var meters = (encoderValue - info.lastEncoderValue) * config.MeterPerEncoderTicks;

                    info.Speed = meters / seconds;
                    info.RxRate = (info.ReceivedCount - info.lastReceivedCount) / seconds;
                    info.lastEncoderValue = encoderValue;
                    info.lastReceivedCount = info.ReceivedCount;
                    info.lastTimestamp = stamp.timestamp;
                    info.LastTime.Restart();
                }
            }
        }

        /// <summary>
        /// A linear search by serial that returns the configured Index, not the array position. It
        /// returns -1 both for a serial no sensor reports and for an attached sensor missing from
        /// the configuration, and the callbacks drop data on -1.
        /// </summary>
        public int FindSensorIndex(uint id)
        {
            for (int i = 0; i < sensorInfoArray.Length; i++)
            {
                if (sensorInfoArray[i].Id == id)
                {
                    return sensorInfoArray[i].Index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Control if record is allowed now.
        /// </summary>
        /// <returns></returns>
        internal bool AllowRecording(out string errorText)
        {
            // Collects one space-separated token for each blocking condition: more than 30 queued
            // files, a sensor silent for over 3000 ms (only the first such sensor is named), and
            // any sensor with a spot ratio under 0.5. Spot ratios are checked only when nothing
            // has failed yet. A queue of 31 and silent sensor 1234 give "FILEQUEUE GO-DATA-1234 ".
            bool result = true;
            errorText = "";

            Logger.I.WriteTrace("AllowRecording FileQueueCount {0}", FileQueueCount);

            if (FileQueueCount > 30)
            {
                errorText = "FILEQUEUE ";
                result = false;
            }

            // Receive frames?
            lock (this)
            {
                for (int i = 0; i < sensorInfoArray.Length; i++)
                {
                    if (sensorInfoArray[i].DataLastTime.ElapsedMilliseconds > 3000)
                    {
                        uint id = sensorInfoArray[i].Id;
                        errorText = errorText + "GO-DATA-" + id.ToString() + " ";
                        result = false;
                        break;
                    }
                }

                // spot-ratio checks input laser:
                if (result)
                {
                    for (int i = 0; i < sensorInfoArray.Length; i++)
                    {
                        if (sensorInfoArray[i].SpotRatio < 0.5)
                        {
                            uint id = sensorInfoArray[i].Id;
                            errorText = errorText + "GO-SPOT-RATIO-" + id.ToString() + " ";
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reboot all gocators.
        /// </summary>
        public void ResetAll()
        {
            // Stops the system first, ignoring Disconnect's status, then resets each sensor by its
            // GoIndex under the entry lock. Any failure shows one dialog with the failure count;
            // when all resets succeed, the user is told to wait and the application exits.
            Logger.I.Write("--- Reset All Gocators ---");
            Disconnect();
            int error = 0;
            for (uint i = 0; i < sensorInfoArray.Length; i++)
            {
                lock (sensorInfoArray[i])
                {
                    uint id = sensorInfoArray[i].Id;
                    uint goIndex = sensorInfoArray[i].GoIndex;
                    nint sensor = GODLL.GoSystem_SensorAt(system, goIndex);
                    GoState state = GODLL.GoSensor_State(sensor);
                    kStatus status = GODLL.GoSensor_Reset(sensor, false);
                    if (status != kStatus.kOK)
                    {
                        Logger.I.WriteError("Reset #{0} failed with {1} (State {2})", id, status, state);
                        ++error;
                    }
                }
            }
            if (error > 0)
            {
                MessageBox.Show(string.Format("Failed to reset {0} gocators", error), "ERROR",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                MessageBox.Show("Wait for gocators to restart");
                System.Windows.Forms.Application.Exit();
            }
        }
    }
}
