/*
 * Runs a left and right sensor pair through the PELTATIALcmsAcq calls and keeps all of its state
 * in static fields of one class. Initialize sets the file paths, the calibration file and
 * hardware-trigger mode, initializes both sensors, sizes the preview bitmaps and starts
 * acquisition and the data collector; UnInitialize undoes this. A caller then polls GetSection
 * over and over: it updates GPS data and missed counts, drains the road sections the collector
 * queued, saves each one as a station file while Status is Grabbing, and refreshes preview
 * bitmaps. WriteCFGFile and VerifyCFGFile write or compare, line by line, the parameter file that
 * Initialize points the acquisition layer at. Most acquisition results pass through ResultMessage,
 * which records them in LastResult and LastResultText.
 */
namespace Applets
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using SyvoVio;

    public static class PELTATIALcms
    {
        /// <summary>
        /// Hold the code and text of the latest ResultMessage call. A timeout at low speed is
        /// stored as NO_ERROR with empty text even though the call returned false.
        /// </summary>
        public static LcmsError LastResult = LcmsError.NO_ERROR;
        public static string LastResultText = "";
        /// <summary>
        /// Set outside this class. Here, Grabbing turns on gain logging, GPS sending and section
        /// saving, and Idle turns off ROI previews.
        /// </summary>
        public static Status Status = Status.Initializing;
        /// <summary>
        /// Its CollectedRoadSection queue is drained by GetSection. Initialize starts it only after
        /// acquisition is running, and UnInitialize stops it before stopping acquisition.
        /// </summary>
        private static Applets.PELTATIA.Datacollector dataCollector = new Applets.PELTATIA.Datacollector();
        /// <summary>
        /// Cached status struct, refreshed by AcquisitionStarted, GetSection and the wait loops in
        /// StartAcquisition and StopAcquisition. Those loops test its ucAcquisitionInProgress
        /// field.
        /// </summary>
        public static sLcmsAcquisitionStatus AcquisitionStatus;
        /// <summary>
        /// Set from IsSensorInitialized after AcquisitionInitialize and again while UnInitialize
        /// waits. Initialized needs both flags true.
        /// </summary>
        public static bool InitializedLeft = false;
        public static bool InitializedRight = false;
        public static sLcmsSystemInfo SystemInfo;
        public static sLcmsSystemParam SystemParam;
        public static sLcmsSensorParam SensorParamLeft;
        public static sLcmsSensorParam SensorParamRight;
        /// <summary>
        /// Raw counter array filled by DGetAcquisitionStatus in GetSection. Entries 0 and 1 are
        /// read as left and right missed profiles, and entries 6 and 7 as left and right missed
        /// sections.
        /// </summary>
        public static uint[] SensorAcquisitionStatus = new uint[0x10];
        /// <summary>
        /// Snapshots taken by SaveMissedBases and zeroed by Initialize. GetSection subtracts them
        /// from the raw counters, so the Missed figures count only from the last snapshot.
        /// </summary>
        public static uint MissedSectionsLeftBase = 0;
        public static uint MissedSectionsRightBase = 0;
        public static uint MissedProfilesLeftBase = 0;
        public static uint MissedProfilesRightBase = 0;
        /// <summary>
        /// Missed counts since the base snapshot, recomputed on each GetSection call while grabbing
        /// and zeroed by StartAcquisition. MissedSections instead adds up the gaps in section IDs
        /// that SaveSection finds.
        /// </summary>
        public static uint MissedSectionsLeft = 0;
        public static uint MissedSectionsRight = 0;
        public static uint MissedProfilesLeft = 0;
        public static uint MissedProfilesRight = 0;
        public static uint MissedSections = 0;
        /// <summary>
        /// CmosRoiHeight divides the measuring range by this value to get a line count. With
        /// 7.8125, a range value of 250 gives 32 lines.
        /// </summary>
        public static double RowHeight = 7.8125;
        public static int EncoderOutputSelect = 1;
        public static double CamGainAnalog = 30.0;
        /// <summary>
        /// Set by StartAcquisition. The first section saved after that clears it and takes its ID
        /// as SectionIdBase, the ID that maps to the start station.
        /// </summary>
        private static bool FirstFlag = false;
        private static int SectionIdBase = 0;
        public static int ImageWidth;
        public static int ImageHeight;
        public static uint SectionCount;
        /// <summary>
        /// Latest gains read in GetSection. CheckGain compares them with GainMin and GainMax,
        /// widened or narrowed by GainHysteresis.
        /// </summary>
        public static float LeftGain = 30f;
        public static float RightGain = 30f;
        public static double GainMin = 10.0;
        public static double GainMax = 90.0;
        public static double GainHysteresis = 2.0;
        /// <summary>
        /// Mean level of the latest left or right intensity preview, written by PixelsToBitmap. The
        /// start value holds until the first image arrives.
        /// </summary>
        public static int LeftIntensity = 0x7f;
        public static int RightIntensity = 0x7f;
        public static int IntensityMin = 30;
        public static int IntensityMax = 0xe1;
        /// <summary>
        /// Replaced by the camera serials from GetSystemInfo when Initialize's call to it succeeds.
        /// </summary>
        public static string SerialNumberLeft = "1234";
        public static string SerialNumberRight = "5678";
        /// <summary>
        /// Gain band state per side for CheckGain: -1 below range, 0 in range, 1 above range.
        /// </summary>
        public static int LeftGainState = 0;
        public static int RightGainState = 0;
        /// <summary>
        /// True from the start of StartAcquisition until StopAcquisition. StartAcquisition clears
        /// it again when it finds the sensors not initialized.
        /// </summary>
        public static bool Active = false;
        /// <summary>
        /// Set when the acquisition layer answers a calibration call with Function_Not_Found.
        /// WriteOrVerifyCFGFile then adds an SCSCalibId line, whose value SetCalibFile takes from
        /// the calibration file name.
        /// </summary>
        public static bool OldStyleDLL = false;
        public static int SCSCalibId = 0;
        public static string CalibFileName = "";
        /// <summary>
        /// Managed staging buffer of ImageWidth by ImageHeight bytes, allocated by PrepareBitmaps.
        /// PixelsToBitmap copies native road pixels through it and averages its first rows.
        /// </summary>
        public static byte[] Pixelbuffer;
        /// <summary>
        /// Preview flags. GetSection sets a flag after filling a bitmap pair and does not fetch
        /// that kind of image again until the flag is cleared. PrepareBitmaps clears all four.
        /// </summary>
        public static bool DoDisplayIntensity = false;
        public static bool DoDisplayRange = false;
        public static bool DoDisplayROILeft = false;
        public static bool DoDisplayROIRight = false;
        public static Bitmap BitmapIntensityLeft;
        public static Bitmap BitmapIntensityRight;
        public static Bitmap BitmapRangeLeft;
        public static Bitmap BitmapRangeRight;
        /// <summary>
        /// ImageWidth by CmosRoiHeight bytes, sized by PrepareBitmaps for ROIToBitmap.
        /// </summary>
        public static byte[] ROIbuffer;
        public static Bitmap BitmapROILeft;
        public static Bitmap BitmapROIRight;
        public static int DisplayTime;
        public static int DisplayROITime;
        /// <summary>
        /// Station of the section being saved. SaveSection sets its Default and uses its FileText
        /// in the file names.
        /// </summary>
        public static NumericStation RoadSectionStation = new NumericStation();
        /// <summary>
        /// Receives each section dequeued in GetSection. SaveSection reads its iSectionId and
        /// passes it to SaveSurveyData.
        /// </summary>
        public static sLcmsRoadSectionData RoadSectionData;
        /// <summary>
        /// Two slots. GetSection fills slot 1 for the next section but passes slot 0 to SetGPSdata,
        /// and SaveSection copies slot 1 into slot 0 after each save. Slot 0 therefore holds what
        /// was prepared before the last save.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=2)]
        public static sGPSdata[] sGPS = new sGPSdata[2];
        private static DateTime tp = DateTime.Now;
        private static DateTime tn = DateTime.Now;
        /// <summary>
        /// SecIdP is the last saved section ID and SecIdN the current one. SaveSection compares
        /// them to count skipped IDs.
        /// </summary>
        private static int SecIdP = 0;
        private static int SecIdN = 0;

        /// <summary>
        /// Refreshes the cached AcquisitionStatus and reports whether the acquisition layer says
        /// acquisition is in progress.
        /// </summary>
        public static bool AcquisitionStarted()
        {
            PELTATIALcmsAcq.GetAcquisitionStatus(ref AcquisitionStatus);
            return (AcquisitionStatus.ucAcquisitionInProgress != 0);
        }

        /// <summary>
        /// Runs only when the IMU is enabled and at least one IMU ID is set, the same condition
        /// SetCalibFile uses. A Function_Not_Found result is not reported; it marks the layer as
        /// old style. Any other result goes through ResultMessage, and the two IDs are shown
        /// whether or not that call succeeded.
        /// </summary>
        private static void CheckCalibIDs()
        {
            if (SetupParameters.I.EnableIMU && ((SetupParameters.I.ImuLeftID != "") || (SetupParameters.I.ImuRightID != "")))
            {
                uint calibrationId = 0;
                uint num2 = 0;
                LcmsError result = PELTATIALcmsAcq.GetCalibrationIDs(ref calibrationId, ref num2);
                if (result != LcmsError.Function_Not_Found)
                {
                    ResultMessage(result, "GetCalibrationIDs");
                    App.Poster.PosterShow(string.Concat(new object[] { "GeometricCalibID:", calibrationId, "  ImuCalibID:", num2, "\n" }));
                }
                else
                {
                    OldStyleDLL = true;
                }
            }
        }

        /// <summary>
        /// Handles one parameter-file line in either mode. With a writer it writes s; with only a
        /// reader it reads the next line and needs an exact match; with neither it returns false.
        /// After a failed write or a mismatched line it closes the stream it used, so callers just
        /// return false. On success the stream stays open for the next line. At end of file
        /// ReadLine gives null, which never equals s, so a short file fails.
        /// </summary>
        private static bool CFGFileHelper(StreamWriter CFGWrite, StreamReader CFGRead, string s)
        {
            bool flag = false;
            if (CFGWrite != null)
            {
                try
                {
                    CFGWrite.WriteLine(s);
                    flag = true;
                }
                catch
                {
                    flag = false;
                }
                if (!flag)
                {
                    try
                    {
                        CFGWrite.Close();
                        return flag;
                    }
                    catch
                    {
                        return flag;
                    }
                }
                return flag;
            }
            if (CFGRead != null)
            {
                string strA = "";
                try
                {
                    strA = CFGRead.ReadLine();
                    flag = strA == s;
                }
                catch
                {
                    return false;
                }
                if (!flag)
                {
                    try
                    {
                        CFGRead.Close();
                    }
                    catch
                    {
                    }
                }
                return flag;
            }
            return false;
        }

        /// <summary>
        /// Tracks each side's gain with hysteresis and logs only changes of state, and only while
        /// Status is Grabbing. With GainMin 10, GainMax 90 and hysteresis 2, state 0 goes to -1
        /// below 8 and to 1 above 92. From -1 it returns to 0 only at 12 or more, and from 1 only
        /// at 88 or less. A state never jumps from low to high; it always passes through 0.
        /// </summary>
        public static void CheckGain(float gain, ref int state, string side)
        {
            if (Status != Status.Grabbing)
            {
                return;
            }
            string str = "";
            switch (state)
            {
                case 0:
                    if (gain < (GainMin - GainHysteresis))
                    {
                        state = -1;
                        str = "Low";
                        break;
                    }
                    if (gain > (GainMax + GainHysteresis))
                    {
                        state = 1;
                        str = "High";
                    }
                    break;

                default:
                    if (((state < 0) && (gain >= (GainMin + GainHysteresis))) || ((state > 0) && (gain <= (GainMax - GainHysteresis))))
                    {
                        state = 0;
                        str = "OK";
                    }
                    break;
            }
            if (str != "")
            {
                SyvoVio.Logger.I.Write(side + " side Gain:" + str, new object[0]);
            }
        }

        /// <summary>
        /// Number of sensor lines in the region of interest: the measuring range for the selected
        /// option index divided by RowHeight, rounded to the nearest whole number by adding 0.5
        /// before truncating. A range of 1000 gives 128, and 260 gives 33.28 + 0.5, truncated to
        /// 33.
        /// </summary>
        public static int CmosRoiHeight
        {
            get
            {
                return (int) ((OptionParameters.I.MeasuringRange[OptionParameters.I.Index].Default / RowHeight) + 0.5);
            }
        }

        public static int CmosRoiStartLine_Left
        {
            get
            {
                return (int) (SetupParameters.I.SensorElevationLeft - (CmosRoiHeight / 2));
            }
        }

        /// <summary>
        /// Same centring as the left side, using the right sensor elevation.
        /// </summary>
        public static int CmosRoiStartLine_Right
        {
            get
            {
                return (int) (SetupParameters.I.SensorElevationRight - (CmosRoiHeight / 2));
            }
        }

        /// <summary>
        /// Stops acquisition, asks each sensor for its profile position, then restarts. Left and
        /// Right carry starting values in and detected positions out, and are narrowed to float for
        /// the calls. A failed detection is reported, but its value is still copied back. The
        /// restart passes Prepare false, so a survey trigger follows a successful start.
        /// </summary>
        public static void DetectProfilePositions(ref double Left, ref double Right)
        {
            StopAcquisition();
            float positionLeft = (float) Left;
            float positionRight = (float) Right;
            ResultMessage(PELTATIALcmsAcq.DetectProfilePositionOnCmosSensor(eSensorId.eLeft, ref positionLeft));
            ResultMessage(PELTATIALcmsAcq.DetectProfilePositionOnCmosSensor(eSensorId.eRight, ref positionRight));
            Left = positionLeft;
            Right = positionRight;
            StartAcquisition(false);
        }

        /// <summary>
        /// Replaces all 256 palette entries with an opaque grey ramp, so each byte value shows as
        /// that grey level. Bitmap.Palette returns a copy, so the edited palette must be assigned
        /// back before the change takes effect.
        /// </summary>
        private static void EightBppToGray(ref Bitmap bm)
        {
            ColorPalette palette = bm.Palette;
            for (int i = 0; i <= 0xff; i++)
            {
                palette.Entries[i] = Color.FromArgb(0xff, i, i, i);
            }
            bm.Palette = palette;
        }

        /// <summary>
        /// Sizes the preview buffers and bitmaps for the current option index and clears every
        /// display flag. The row count is the section length, capped at 1, times 1000, divided by
        /// the longitudinal resolution. The parameter file labels these metres and millimetres. A 4
        /// m section at 2 mm gives 1.0 * 1000 / 2 = 500 rows and a buffer of 2080 * 500 = 1,040,000
        /// bytes. The width 2080 is a multiple of 4, so 8-bit rows have no stride padding and the
        /// flat byte copies line up row for row.
        /// </summary>
        public static void PrepareBitmaps()
        {
            double sectionLength = 1.0;
            ImageWidth = 2080;
            DoDisplayIntensity = false;
            DoDisplayRange = false;
            DoDisplayROILeft = false;
            DoDisplayROIRight = false;
            sectionLength = OptionParameters.I.SectionLength[OptionParameters.I.Index].Default;
            if (sectionLength > 1.0)
            {
                sectionLength = 1.0;
            }
            int height = (int) ((sectionLength * 1000.0) / OptionParameters.I.LongitudinalResolution[OptionParameters.I.Index].Default);
            ImageHeight = height;
            int size = ImageWidth * height;
            Pixelbuffer = new byte[size];
            BitmapIntensityLeft = new Bitmap(ImageWidth, height, PixelFormat.Format8bppIndexed);
            BitmapIntensityRight = new Bitmap(ImageWidth, height, PixelFormat.Format8bppIndexed);
            EightBppToGray(ref BitmapIntensityLeft);
            EightBppToGray(ref BitmapIntensityRight);
            BitmapRangeLeft = new Bitmap(ImageWidth, height, PixelFormat.Format8bppIndexed);
            BitmapRangeRight = new Bitmap(ImageWidth, height, PixelFormat.Format8bppIndexed);
            EightBppToGray(ref BitmapRangeLeft);
            EightBppToGray(ref BitmapRangeRight);
            // ROI bitmaps are CmosRoiHeight rows high, matching the height GetSection asks for
            // from GetSensorImage.
            size = ImageWidth * CmosRoiHeight;
            ROIbuffer = new byte[size];
            BitmapROILeft = new Bitmap(ImageWidth, CmosRoiHeight, PixelFormat.Format8bppIndexed);
            BitmapROIRight = new Bitmap(ImageWidth, CmosRoiHeight, PixelFormat.Format8bppIndexed);
            EightBppToGray(ref BitmapROILeft);
            EightBppToGray(ref BitmapROIRight);
        }

        /// <summary>
        /// Disposes the six preview bitmaps; exceptions are caught and ignored.
        /// </summary>
        private static void DestroyBitmaps()
        {
            try
            {
                BitmapIntensityLeft.Dispose();
                BitmapIntensityRight.Dispose();
                BitmapRangeLeft.Dispose();
                BitmapRangeRight.Dispose();
                BitmapROILeft.Dispose();
                BitmapROIRight.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets both GPS slots to a record marked invalid, with iGPSdataValid 0, zero position,
        /// speed, course and time, the version tag and the fixed date fields shown.
        /// </summary>
        private static void InitializeGpsData()
        {
            for (int i = 0; i < sGPS.Length; i++)
            {
                sGPS[i].acstructVersion = "GPSv1.0\0";
                sGPS[i].iGPSdataValid = 0;
                sGPS[i].uiMsgID = 0;
                sGPS[i].uiSatelitesInUse = 0;
                sGPS[i].uiSignalQuality = 0;
                sGPS[i].dAltitude = 0.0;
                sGPS[i].dLatitude = 0.0;
                sGPS[i].dLongitude = 0.0;
                sGPS[i].dGroundSpeed = 0.0;
                sGPS[i].dCourseOverGround = 0.0;
                sGPS[i].uiHour = 0;
                sGPS[i].uiMinute = 0;
                sGPS[i].uiSecond = 0;
                sGPS[i].uiFraction = 0;
                sGPS[i].uiYear = 2015;
                sGPS[i].uiMonth = 1;
                sGPS[i].uiDay = 1;
            }
        }

        /// <summary>
        /// Looks up a position for a station through Gps.GpsQuery and copies only latitude,
        /// longitude and altitude into slot ix. Validity, time and the other fields stay as
        /// InitializeGpsData or an earlier shift left them.
        /// </summary>
        public static void PopulateGpsArray(double stn, int ix)
        {
            GpsStruct gps = default(GpsStruct);
            gps.Station = stn;
            Gps.GpsQuery(ref gps);
            sGPS[ix].dLatitude = gps.Latitude;
            sGPS[ix].dLongitude = gps.Longitude;
            sGPS[ix].dAltitude = gps.Altitude;
        }

        /// <summary>
        /// Called after each save, so the position prepared for the next section becomes the one
        /// the next SetGPSdata call sends.
        /// </summary>
        private static void ShiftGpsData()
        {
            sGPS[0] = sGPS[1];
        }

        /// <summary>
        /// Brings the system from any state to acquiring. It returns true only when both sensors
        /// initialize and acquisition starts. In simulation it only shows messages, waits two
        /// seconds and returns true. Order matters: UnInitialize clears any earlier session, the
        /// paths and calibration file are set before AcquisitionInitialize, and the bitmaps are
        /// sized before acquisition starts so GetSection has buffers.
        /// </summary>
        public static bool Initialize()
        {
            bool flag = false;
            // Both GPS slots are reset on every call, simulated or not.
            InitializeGpsData();
            if (PELTATIAApplet.PELTATIASimulates)
            {
                App.Poster.PosterShow("Initializing Simulated PELTATIA System\nPlease Wait...");
                Thread.Sleep(2000);
                App.Poster.PosterShow("Done\n");
                return true;
            }
            UnInitialize();
            // The parameter file set here is the same AcquisitionParams.cfg that
            // WriteOrVerifyCFGFile writes and checks.
            ResultMessage(PELTATIALcmsAcq.SetLutsPath(App.BaseDirectory + "\\LCMSLUTs\0"), "Set LUTs Path");
            string directoryName = App.BaseDirectory + @"\LCMSCFG";
            ResultMessage(PELTATIALcmsAcq.SetParameterFilePath(directoryName + "\0"), "Set Parameter FilePath");
            ResultMessage(PELTATIALcmsAcq.SetParameterFileName(directoryName + "\\AcquisitionParams.cfg\0"), "Set Parameter Filename");
            SetCalibFile();
            // Hardware-trigger manual mode is tried twice, one second apart. If both tries fail,
            // the method returns before any sensor is initialized.
            if (!SetAcqModeHardwareManual())
            {
                Thread.Sleep(1000);
                if (!SetAcqModeHardwareManual())
                {
                    App.Poster.PosterShow("Error: Could not Set AcqMode Hardware Manual\n");
                    return false;
                }
            }
            App.Poster.PosterShow("Initializing PELTATIA System. Please Wait...\n");
            // Spins without sleeping until four seconds after the application started. Once that
            // time has passed the loop exits at once, so only an early call waits.
            while (DateTime.Now < App.AppStartTime.AddSeconds(4.0))
            {
            }
            flag = ResultMessage(PELTATIALcmsAcq.AcquisitionInitialize(eSensorId.eAll), "Initialize Acquisition");
            SyvoVio.Logger.I.WriteDebug("AcquisitionInitialize {0}", new object[] { flag });
            InitializedLeft = PELTATIALcmsAcq.IsSensorInitialized(eSensorId.eLeft) != 0;
            InitializedRight = PELTATIALcmsAcq.IsSensorInitialized(eSensorId.eRight) != 0;
            SyvoVio.Logger.I.WriteDebug("InitializedLeft {0}", new object[] { InitializedLeft });
            SyvoVio.Logger.I.WriteDebug("InitializedRight {0}", new object[] { InitializedRight });
            // Both sensors must report initialized. Otherwise the method returns false without
            // preparing bitmaps, starting acquisition or starting the collector.
            if (!Initialized)
            {
                return false;
            }
            // Zeroed bases make the missed counts equal the raw counters until SaveMissedBases
            // takes a new snapshot.
            MissedSectionsLeftBase = 0;
            MissedSectionsRightBase = 0;
            MissedProfilesLeftBase = 0;
            MissedProfilesRightBase = 0;
            // If GetSystemInfo fails, the serial numbers keep their previous values. Camera info 0
            // is read as left and 1 as right.
            if (ResultMessage(PELTATIALcmsAcq.GetSystemInfo(ref SystemInfo), "Get System Info"))
            {
                SerialNumberLeft = SystemInfo.asCamInfo[0].acCamSerialNum;
                SerialNumberRight = SystemInfo.asCamInfo[1].acCamSerialNum;
            }
            ResultMessage(PELTATIALcmsAcq.LcmsGetSystemParameters(ref SystemParam));
            ResultMessage(PELTATIALcmsAcq.GetSensorParametersLcms(eSensorId.eLeft, ref SensorParamLeft));
            ResultMessage(PELTATIALcmsAcq.GetSensorParametersLcms(eSensorId.eRight, ref SensorParamRight));
            CheckCalibIDs();
            PrepareBitmaps();
            App.Poster.PosterShow("...Done\n");
            App.Poster.PosterShow("Starting Acquisition. Please Wait...");
            // The collector starts only after acquisition is running, and is stopped when the
            // start fails.
            if (StartAcquisition(false))
            {
                App.Poster.PosterShow("...Done\n");
                dataCollector.Start();
                return true;
            }
            dataCollector.Stop();
            App.Poster.PosterShow("...FAILED\n");
            return false;
        }

        /// <summary>
        /// One polling step. It returns false when acquisition is not running or no section was
        /// queued, and true after draining the queue. While grabbing it first refreshes the missed
        /// counts and sends GPS data for the next section. With an empty queue it reads both gains
        /// and may refresh the ROI previews. With queued sections it saves each one while grabbing,
        /// then may refresh the road image previews.
        /// </summary>
        public static bool GetSection(bool ViewROI, bool ViewIntensity, bool ViewRange)
        {
            LcmsError error = LcmsError.NO_ERROR;
            IntPtr roiLeft = new IntPtr(0);
            IntPtr roiRight = new IntPtr(0);
            int imageCount = 0;
            IntPtr imageLeft = new IntPtr(0);
            IntPtr imageRight = new IntPtr(0);
            int width = ImageWidth;
            int height = 0;
            // Fills both the status struct and the raw counter array used for the missed counts.
            PELTATIALcmsAcq.DGetAcquisitionStatus(ref AcquisitionStatus, ref SensorAcquisitionStatus);
            if (AcquisitionStatus.ucAcquisitionInProgress == 0)
            {
                return false;
            }
            if (Status == Status.Grabbing)
            {
                // Unsigned subtraction in the default unchecked context: a counter lower than its
                // base wraps to a large value instead of throwing.
                MissedProfilesLeft = SensorAcquisitionStatus[0] - MissedProfilesLeftBase;
                MissedProfilesRight = SensorAcquisitionStatus[1] - MissedProfilesRightBase;
                MissedSectionsLeft = SensorAcquisitionStatus[6] - MissedSectionsLeftBase;
                MissedSectionsRight = SensorAcquisitionStatus[7] - MissedSectionsRightBase;
                // Station of the next section. Before the first save it is section 1; after that
                // it is one past the last dequeued ID, counted from SectionIdBase. With base 100,
                // last ID 104, start station 12.0 and a signed length of 0.01, iSectionId is 5 and
                // the station is 12.05.
                int iSectionId = 1;
                if (!FirstFlag)
                {
                    iSectionId = (RoadSectionData.iSectionId - SectionIdBase) + 1;
                }
                double station = Messages.MessageData.StatusStartStation.Default + (iSectionId * PELTATIAApplet.SignedSectionLengthKm);
                // Slot 1 is filled for that station, while slot 0, shifted in after the previous
                // save, is what SetGPSdata receives.
                PopulateGpsArray(station, 1);
                error = PELTATIALcmsAcq.SetGPSdata(1, ref sGPS[0]);
            }
            // With an empty queue, gains are checked, ROI previews may be refreshed, and the
            // method returns false.
            if (dataCollector.CollectedRoadSection.IsEmpty)
            {
                if (ResultMessage(PELTATIALcmsAcq.GetSensorGain(eSensorId.eLeft, ref LeftGain)))
                {
                    CheckGain(LeftGain, ref LeftGainState, "Left");
                }
                if (ResultMessage(PELTATIALcmsAcq.GetSensorGain(eSensorId.eRight, ref RightGain)))
                {
                    CheckGain(RightGain, ref RightGainState, "Right");
                }
                if (Status != Status.Idle)
                {
                    // ROI images are fetched only when neither ROI preview is waiting, so a pair
                    // waiting for display is not overwritten. Both sides share the width and
                    // height variables, which the calls may update.
                    if (ViewROI && !DoDisplayROILeft && !DoDisplayROIRight)
                    {
                        height = CmosRoiHeight;
                        if (ResultMessage(PELTATIALcmsAcq.GetSensorImage(eSensorId.eLeft, 25, ref roiLeft, ref width, ref height)))
                        {
                            ROIToBitmap(roiLeft, BitmapROILeft);
                            DoDisplayROILeft = true;
                        }
                        if (ResultMessage(PELTATIALcmsAcq.GetSensorImage(eSensorId.eRight, 25, ref roiRight, ref width, ref height)))
                        {
                            ROIToBitmap(roiRight, BitmapROIRight);
                            DoDisplayROIRight = true;
                        }
                    }
                }
                PELTATIAApplet.LicenseLimit = 1.004;
                return false;
            }
            // Each dequeued section overwrites RoadSectionData before SaveSection reads it, so
            // sections are saved one at a time in queue order. Outside Grabbing they are only
            // logged and dropped.
            while (dataCollector.CollectedRoadSection.TryDequeue(out RoadSectionData))
            {
                if (Status == Status.Grabbing)
                {
                    SaveSection();
                }
                else
                {
                    SyvoVio.Logger.I.WriteDebug("GetSection OK!", new object[0]);
                }
            }
            // Road images are fetched only when no intensity or range preview is waiting.
            // DGetRoadImage may update ImageWidth and ImageHeight through ref, while Pixelbuffer
            // keeps the size PrepareBitmaps gave it. Intensity previews also update the mean-level
            // fields; range previews use the overload that skips that step.
            if (!DoDisplayIntensity && !DoDisplayRange)
            {
                if (ViewIntensity && ResultMessage(PELTATIALcmsAcq.DGetRoadImage(ref imageCount, ref imageLeft, ref imageRight, ref ImageWidth, ref ImageHeight, eImageType.eIntensity)))
                {
                    PixelsToBitmap(imageLeft, BitmapIntensityLeft, ref LeftIntensity);
                    PixelsToBitmap(imageRight, BitmapIntensityRight, ref RightIntensity);
                    DoDisplayIntensity = true;
                }
                if (ViewRange && ResultMessage(PELTATIALcmsAcq.DGetRoadImage(ref imageCount, ref imageLeft, ref imageRight, ref ImageWidth, ref ImageHeight, eImageType.eRange)))
                {
                    PixelsToBitmap(imageLeft, BitmapRangeLeft);
                    PixelsToBitmap(imageRight, BitmapRangeRight);
                    DoDisplayRange = true;
                }
            }
            return true;
        }

        /// <summary>
        /// Saves the current RoadSectionData as one station file and keeps the section bookkeeping.
        /// The first section after StartAcquisition sets SectionIdBase and starts SecIdP one below
        /// it, so that section never counts as missed. A jump in IDs adds the gap to
        /// MissedSections: previous 104 and current 107 count 2 missed, logged at ID 105. The
        /// station is the start station plus (ID minus base) times the signed section length; base
        /// 100, ID 107 and length 0.01 give start plus 0.07.
        /// </summary>
        private static void SaveSection()
        {
            string fileText;
            string fileName;
            IntPtr handle = IntPtr.Zero;
            if (FirstFlag)
            {
                SectionIdBase = RoadSectionData.iSectionId;
                FirstFlag = false;
                SecIdP = SectionIdBase - 1;
            }
            SecIdN = RoadSectionData.iSectionId;
            if (SecIdN != (SecIdP + 1))
            {
                MissedSections += (uint) ((SecIdN - SecIdP) - 1);
                SyvoVio.Logger.I.WriteDebug("Missed {0} Sections at ID:{1}", new object[] { (SecIdN - SecIdP) - 1, SecIdP + 1 });
            }
            RoadSectionStation.Default = Messages.MessageData.StatusStartStation.Default + ((RoadSectionData.iSectionId - SectionIdBase) * PELTATIAApplet.SignedSectionLengthKm);
            fileText = RoadSectionStation.FileText;
            SyvoVio.Logger.I.WriteDebug("GetRoadSection:{0} Stn:{1}", new object[] { SecIdN, fileText });
            // Strings handed to PELTATIALcmsAcq in this class carry an explicit "\0" terminator.
            fileName = PELTATIAApplet.FilePrefix + fileText + ".fis\0";
            // Files are written only when LicenseNumber does not exceed LicenseLimit. The GPS
            // shift, SectionCount and SecIdP still advance when nothing is written.
            if (PELTATIAApplet.LicenseNumber <= PELTATIAApplet.LicenseLimit)
            {
                if (!ResultMessage(PELTATIALcmsAcq.SaveSurveyData(fileName, ref handle, 0, ref RoadSectionData)))
                {
                    SyvoVio.Logger.I.WriteDebug("Saving " + fileName + " FAILED!!", new object[0]);
                }
                // A non-empty backup prefix writes a second copy with the same station text. The
                // same handle variable is passed to both calls.
                if (PELTATIAApplet.FileBackupPrefix != "")
                {
                    fileName = PELTATIAApplet.FileBackupPrefix + fileText + ".fis\0";
                    ResultMessage(PELTATIALcmsAcq.SaveSurveyData(fileName, ref handle, 0, ref RoadSectionData));
                }
            }
            ShiftGpsData();
            SectionCount++;
            SecIdP = SecIdN;
        }

        /// <summary>
        /// Copies ImageWidth * CmosRoiHeight bytes from native memory into the ROI bitmap through
        /// ROIbuffer. The native image must hold at least that many bytes, and PrepareBitmaps must
        /// have run. The bitmap is unlocked before RotateFlip, because GDI+ operations on a locked
        /// bitmap fail. Rotate180FlipX equals a vertical flip, so the rows come out in reverse
        /// order.
        /// </summary>
        public static void ROIToBitmap(IntPtr pixels, Bitmap bitmap)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            Marshal.Copy(pixels, ROIbuffer, 0, ROIbuffer.Length);
            Marshal.Copy(ROIbuffer, 0, data.Scan0, ROIbuffer.Length);
            bitmap.UnlockBits(data);
            bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
        }

        /// <summary>
        /// Passes int.MinValue as the intensity, so the main overload skips the mean-level step.
        /// GetSection uses this overload for range images.
        /// </summary>
        public static void PixelsToBitmap(IntPtr pixels, Bitmap bitmap)
        {
            int intensity = int.MinValue;
            PixelsToBitmap(pixels, bitmap, ref intensity);
        }

        /// <summary>
        /// A zero pointer leaves the bitmap and the intensity untouched. Otherwise
        /// Pixelbuffer.Length bytes are copied through the managed buffer, the bitmap is unlocked
        /// and then flipped vertically, as in ROIToBitmap. Exceptions during the copy are caught
        /// and ignored.
        /// </summary>
        public static void PixelsToBitmap(IntPtr pixels, Bitmap bitmap, ref int Intensity)
        {
            if (pixels == IntPtr.Zero)
            {
                return;
            }
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            try
            {
                Marshal.Copy(pixels, Pixelbuffer, 0, Pixelbuffer.Length);
                Marshal.Copy(Pixelbuffer, 0, data.Scan0, Pixelbuffer.Length);
                bitmap.UnlockBits(data);
                bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);
            }
            catch
            {
            }
            // int.MinValue is the marker passed by the two-argument overload.
            if (Intensity == int.MinValue)
            {
                return;
            }
            // Averages the leading bytes of Pixelbuffer, about the first five rows in delivered
            // order, before the bitmap flip. The loop adds Width * 5 - 1 bytes and divides by
            // Width * 5; with a width of 2080 the divisor is 10400.
            Intensity = 0;
            int count = (bitmap.Width * 5) - 1;
            for (int i = 0; i < count; i++)
            {
                Intensity += Pixelbuffer[i];
            }
            Intensity /= count + 1;
        }

        /// <summary>
        /// Same as the two-argument form, with the header "Error".
        /// </summary>
        public static bool ResultMessage(LcmsError Result)
        {
            return ResultMessage(Result, "Error");
        }

        /// <summary>
        /// Turns a result code into true for success and false otherwise, and records it in
        /// LastResult and LastResultText. Success means an empty ResultText, which covers NO_ERROR
        /// and any code without a case. Failures are shown to the user and logged. The exception is
        /// an acquisition timeout while Velocity is below 5.0: it is cleared to NO_ERROR and kept
        /// silent, but still returns false, so callers still skip their follow-up steps.
        /// </summary>
        public static bool ResultMessage(LcmsError Result, string header)
        {
            string str = "";
            str = ResultText(Result);
            LastResult = Result;
            LastResultText = str;
            if (str == "")
            {
                SyvoVio.Logger.I.WriteDebug(header + " OK", new object[0]);
                return true;
            }
            if ((Messages.MessageData.Velocity.Default < 5.0) && (Result == LcmsError.Acquisition_TIMEOUT))
            {
                LastResult = LcmsError.NO_ERROR;
                LastResultText = "";
                return false;
            }
            App.Poster.PosterShow(header + ": " + str + "\n");
            SyvoVio.Logger.I.WriteDebug(header + ": " + str, new object[0]);
            return false;
        }

        /// <summary>
        /// Maps each listed code to a "Group: text" message. The empty string means success, and a
        /// code with no case also gets it.
        /// </summary>
        public static string ResultText(LcmsError Result)
        {
            string str = "";
            switch (Result)
            {
                case LcmsError.NO_ERROR:
                    return "";

                case LcmsError.Acquisition_TIMEOUT:
                    return "Acquisition: Timeout";

                case LcmsError.Acquisition_SYSTEM_NOT_INITIALIZED:
                    return "Acquisition: Not Initialized";

                case LcmsError.Acquisition_ACQUISITION_STOPPED:
                    return "Acquisition: Stopped";

                case LcmsError.Acquisition_ACQUISITION_RUNNING:
                    return "Acquisition: Running";

                case LcmsError.Acquisition_INVALID_PARAMETER:
                    return "Acquisition: Invalid Parameter";

                case LcmsError.Acquisition_OUTPUT_BUFFER_TOO_SMALL:
                    return "Acquisition: Output Buffer too small";

                case LcmsError.Acquisition_SENSOR_NOT_INITIALIZED:
                    return "Acquisition: Sensor not Initialized";

                case LcmsError.Acquisition_IMU_ACQUISITION_STOPPED_LEFT:
                    return "Acquisition: Left IMU Stopped";

                case LcmsError.Acquisition_IMU_ACQUISITION_STOPPED_RIGHT:
                    return "Acquisition: Right IMU Stopped";

                case LcmsError.Acquisition_IMU_OUT_OF_RANGE_LEFT:
                    return "Acquisition: Left IMU out Of Range ";

                case LcmsError.Acquisition_IMU_OUT_OF_RANGE_RIGHT:
                    return "Acquisition: Right IMU out of Range ";

                case LcmsError.System_NOT_INITIALIZE:
                    return "System: Not Initialized";

                case LcmsError.System_ALREADY_INITIALIZE:
                    return "System: Already Initialized";

                case LcmsError.System_CONFIG_FILE_NOT_FOUND:
                    return "System: Config File not found";

                case LcmsError.System_INVALID_PARAMETER:
                    return "System: Invalid Parameter";

                case LcmsError.System_SENSOR_DISABLE:
                    return "System: Sensor Disabled";

                case LcmsError.System_ODOMETER_INTIALIZATION_FAILED:
                    return "System: Odometer Initialization failed";

                case LcmsError.System_COULD_NOT_ADJUST_PRIORITY:
                    return "System: Could not adjust Priority";

                case LcmsError.System_SERIAL_COMMUNICATION:
                    return "System: Serial Communication";

                case LcmsError.System_CANNOT_OPEN_EXTERN_ODOMETER_FILE:
                    return "System: Cannot open external Odometer file";

                case LcmsError.System_STATE_MUST_BE_SAVING:
                    return "System: State must be Saving";

                case LcmsError.System_STATE_MUST_BE_GRABBING:
                    return "System: State must be Grabbing";

                case LcmsError.System_STATE_MUST_BE_READY:
                    return "System: State must be Ready";

                case LcmsError.System_STATE_MUST_BE_IDLE:
                    return "System: State must be Idle";

                case LcmsError.System_STATE_MUST_BE_UNINITIALIZE:
                    return "System: State must be Un-Initialized";

                case LcmsError.System_EXTERNAL_TRIG:
                    return "System: External Trig";

                case LcmsError.System_INVALID_SENSOR_ID:
                    return "System: Invalid Sensor ID";

                case LcmsError.System_CONTROL_MODULE_CONNECTION:
                    return "System: Control Module Connection";

                case LcmsError.System_REQUESTED_SENSOR_NOT_FOUND:
                    return "System: Requested Sensor not found";

                case LcmsError.System_SENSOR_NOT_INITIALIZE:
                    return "System: Sensor not Initialized";

                case LcmsError.System_ACQUISITION_RUNNING:
                    return "System: Acquisition running";

                case LcmsError.System_ACQUISITION_NOT_RUNNING:
                    return "System: Acquisition not running";

                case LcmsError.System_SENSOR_ACQUI_OUT_OF_SYNC:
                    return "System: Sensor Acq. out of sync";

                case LcmsError.System_NOT_ENOUGH_MEMORY:
                    return "System: Not enough Memory";

                case LcmsError.System_TIMED_OUT:
                    return "System: Timed out";

                case LcmsError.System_INVALID_CONFIG_FILE:
                    return "System: Invalid Config file";

                case LcmsError.System_CREATE_EVENT:
                    return "System: Create Event";

                case LcmsError.System_UNABLE_TO_START_MONITOR_THREAD:
                    return "System: Unable to start Monitor Thread";

                case LcmsError.System_UNABLE_TO_STOP_MONITOR_THREAD:
                    return "System: Unable to stop Monitor Thread";

                case LcmsError.System_UNABLE_TO_OPEN_FILE:
                    return "System: Unable to open file";

                case LcmsError.System_UNABLE_TO_GET_PROFILE:
                    return "System: Unable to get profile";

                case LcmsError.System_OUTPUT_BUFFER_TOO_SMALL:
                    return "System: Output Buffer too small";

                case LcmsError.System_REQUESTED_IMU_DEVICE_NOT_FOUND:
                    return "System: IMU device not found";

                case LcmsError.System_NULL_POINTER:
                    return "System: Null Pointer";

                case LcmsError.System_IMU_SERIAL_NUMBER_MISMATCH:
                    return "System: IMU Serial Number mismatch";

                case LcmsError.Sensor_OUT_OF_MEMORY:
                    return "Sensor: Out of memory";

                case LcmsError.Sensor_INVALID_PARAMETERS:
                    return "Sensor: Invalid Parameters";

                case LcmsError.Sensor_NOT_INITIALIZED:
                    return "Sensor: Not Initialized";

                case LcmsError.Sensor_IDENTIFICATION_FAILED:
                    return "Sensor: Identification failed";

                case LcmsError.Sensor_ACQUISITION_RUNNING:
                    return "Sensor: Acquisition running";

                case LcmsError.Sensor_ACQUISITION_NOT_RUNNING:
                    return "Sensor: Acquisition not running";

                case LcmsError.Sensor_STATE:
                    return "Sensor: State";

                case LcmsError.Sensor_COMMUNICATION:
                    return "Sensor: Communication";

                case LcmsError.Sensor_CREATE_EVENT:
                    return "Sensor: Create Event";

                case LcmsError.Sensor_UNABLE_TO_CREATE_WAIT_TIMER:
                    return "Sensor: Unable to create Wait Timer";

                case LcmsError.Sensor_UNABLE_TO_START_MONITOR_THREAD:
                    return "Sensor: Unable to Start Monitor thread";

                case LcmsError.Sensor_UNABLE_TO_STOP_MONITOR_THREAD:
                    return "Sensor: Unable to stop Monitor thread";

                case LcmsError.Sensor_WAIT_ABANDONED:
                    return "Sensor: Wait Abandoned";

                case LcmsError.Sensor_TIMED_OUT:
                    return "Sensor: Timed out";

                case LcmsError.Sensor_READING_LUTS:
                    return "Sensor: Reading LUTs";

                case LcmsError.Sensor_RESIZING_LUTS:
                    return "Sensor: Resizing LUTs";

                case LcmsError.Sensor_UNABLE_TO_START_AUX_ACQUI_THREAD:
                    return "Sensor: Unable to start Aux thread";

                case LcmsError.Sensor_UNABLE_TO_STOP_AUX_ACQUI_THREAD:
                    return "Sensor: Unable to stop Aux thread";

                case LcmsError.Sensor_UNABLE_TO_CONNECT_TO_AUX_DEVICE:
                    return "Sensor: Unable to connect to Aux device";

                case LcmsError.Sensor_UNABLE_TO_CONNECT_TO_CAMERA:
                    return "Sensor: Unable to connect to Camera";

                case LcmsError.Sensor_UNABLE_TO_ALLOCATE_ACQUI_BOARD:
                    return "Sensor: Unable to Allocate Acq. Board";

                case LcmsError.Sensor_COULD_NOT_OPEN_DCF_FILE:
                    return "Sensor: Could not open DCF file";

                case LcmsError.Sensor_LOW_TEMPERATURE:
                    return "Sensor: Low Temperature";

                case LcmsError.Image_OUT_OF_MEMORY:
                    return "Image: Out of Memory";

                case LcmsError.Image_INVALID_PARAMETERS:
                    return "Image: Invalid Parameters";

                case LcmsError.Image_NOT_INITIALIZED:
                    return "Image: Not Initialized";

                case LcmsError.Image_ACQUISITION_RUNNING:
                    return "Image: Acquisition running";

                case LcmsError.Image_ACQUISITION_NOT_RUNNING:
                    return "Image: Acquisition not running";

                case LcmsError.Image_NOTHING_TO_SAVE:
                    return "Image: Nothing to save";

                case LcmsError.Image_SAVE_PATH_NAME_NOT_SET:
                    return "Image: Save Path Name not set";

                case LcmsError.Image_UNABLE_TO_START_ACQUI_THREAD:
                    return "Image: Unable to start Acq. thread";

                case LcmsError.Image_UNABLE_TO_STOP_ACQUI_THREAD:
                    return "Image: Unable to stop Acq. thread";

                case LcmsError.Image_UNABLE_TO_START_PROC_THREAD:
                    return "Image: Unable to start Proc. thread";

                case LcmsError.Image_UNABLE_TO_STOP_PROC_THREAD:
                    return "Image: Unable to stop Proc. thread";

                case LcmsError.Image_UNABLE_TO_OPEN_DATA_FILE:
                    return "Image: Unable to open data file";

                case LcmsError.Image_UNABLE_TO_WRITE_DATA_FILE:
                    return "Image: Unable to write data file";

                case LcmsError.Image_CREATE_SEMAPHORE:
                    return "Image: Create Semaphore";

                case LcmsError.Image_WAIT_TIMEOUT:
                    return "Image: Wait Timeout";

                case LcmsError.Image_DATA_BUFFERS_LOCKED:
                    return "Image: Data Buffers locked";

                case LcmsError.Image_UNEXPECTED_ERROR:
                    return "Image: Unexpected error";

                case LcmsError.Profile_NOT_INITIALIZED:
                    return "Profile: Not Initialized";

                case LcmsError.Profile_ACQUISITION_NOT_STARTED:
                    return "Profile: Acquisition not started";

                case LcmsError.Profile_MIL_APP_ALLOC:
                    return "Profile: MIL Application Allocation";

                case LcmsError.Profile_UNABLE_TO_ALLOCATE_ACQUI_BOARD:
                    return "Profile: Unable to allocated Acquisition Board";

                case LcmsError.Profile_UNABLE_TO_INITIALIZE_ACQUI_BOARD:
                    return "Profile: Unable to initialize Acquisition Board";

                case LcmsError.Profile_MIL_BUF_ALLOC:
                    return "Profile: MIL Buffer allocation";

                case LcmsError.Profile_MIL_DIG_CTRL:
                    return "Profile: MIL Digital Control";

                case LcmsError.Profile_UNSUPPORTED_FRAME_GRABBER_MODEL:
                    return "Profile: Unsupported Frame Grabber model";

                case LcmsError.Profile_UNABLE_TO_OPEN_FILE:
                    return "Profile: Unable to open file";

                case LcmsError.Profile_NOT_ENOUGH_MEMORY:
                    return "Profile: Not enough memory";

                case LcmsError.Profile_CREATE_SEMAPHORE:
                    return "Profile: Create Semaphore";

                case LcmsError.Profile_CREATE_EVENT:
                    return "Profile: Create Event";

                case LcmsError.Profile_CREATE_WAITABLE_TIMER:
                    return "Profile: Create Waitable Timer";

                case LcmsError.Profile_UNABLE_TO_START_GRAB_THREAD:
                    return "Profile: Unable to start Grab thread";

                case LcmsError.Profile_UNABLE_TO_STOP_GRAB_THREAD:
                    return "Profile: Unable to stop Grab thread";

                case LcmsError.Profile_UNABLE_TO_START_TRANSFER_THREAD:
                    return "Profile: Unable to start Transfer thread";

                case LcmsError.Profile_UNABLE_TO_STOP_TRANSFER_THREAD:
                    return "Profile: Unable to stop Transfer thread";

                case LcmsError.Profile_UNABLE_TO_START_ACQUI_THREAD:
                    return "Profile: Unable to start Acquisition thread";

                case LcmsError.Profile_UNABLE_TO_STOP_ACQUI_THREAD:
                    return "Profile: Unable to stop Acquisition thread";

                case LcmsError.Profile_UNABLE_TO_START_PROC_THREAD:
                    return "Profile: Unable to start Proc. thread";

                case LcmsError.Profile_UNABLE_TO_STOP_PROC_THREAD:
                    return "Profile: Unable to stop Proc. thread";

                case LcmsError.Profile_UNABLE_TO_START_AGC_THREAD:
                    return "Profile: Unable to start AGC thread";

                case LcmsError.Profile_UNABLE_TO_STOP_AGC_THREAD:
                    return "Profile: Unable to stop AGC thread";

                case LcmsError.Profile_UNABLE_TO_START_MONITOR_THREAD:
                    return "Profile: Unable to start Monitor thread";

                case LcmsError.Profile_UNABLE_TO_STOP_MONITOR_THREAD:
                    return "Profile: Unable to stop Monitor thread";

                case LcmsError.Profile_UNABLE_TO_START_VEHCL_SPEED_THREAD:
                    return "Profile: Unable to start Vehicle Speed thread";

                case LcmsError.Profile_UNABLE_TO_STOP_VEHCL_SPEED_THREAD:
                    return "Profile: Unable to stop Vehicle Speed thread";

                case LcmsError.Profile_UNABLE_TO_SET_WAITABLE_TIMER:
                    return "Profile: Unable to set Waitable Timer";

                case LcmsError.Profile_ACQUISITION_RUNNING:
                    return "Profile: Acquisition running";

                case LcmsError.Profile_MUST_BE_UNITIALIZED:
                    return "Profile: Must be Un-Initialized";

                case LcmsError.Profile_WAIT_ABANDONED:
                    return "Profile: Wait abandoned";

                case LcmsError.Profile_TIMED_OUT:
                    return "Profile: Timer out";

                case LcmsError.Profile_NO_COM_PORT_ON_DEVEICE:
                    return "Profile: No COM Port on device";

                case LcmsError.Profile_UNABLE_TO_CONNECT_TO_CAMERA:
                    return "Profile: Unable to connect to Camera";

                case LcmsError.Profile_NO_CAMERA_CONNECTED:
                    return "Profile: No Camera connected";

                case LcmsError.Profile_CAMERA_COMMUNICATION:
                    return "Profile: Camera communication";

                case LcmsError.Profile_UNABLE_TO_SET_CAMERA_PARAMS:
                    return "Profile: Unable to set Camera parameters";

                case LcmsError.Profile_IMAGE_GRAB_NOT_COMPLETED:
                    return "Profile: Image Grab not completed";

                case LcmsError.Profile_CHNG_START_TIME_NOT_AVAILABLE:
                    return "Profile: Change Start time not available";

                case LcmsError.Profile_INVALID_PARAMETERS:
                    return "Profile: Invalid parameters";

                case LcmsError.Profile_COULD_NOT_OPEN_DCF_FILE:
                    return "Profile: Could not open DCF file";

                case LcmsError.Profile_COULD_NOT_LOAD_CORECTION_FILE:
                    return "Profile: Could not load Correction file";

                case LcmsError.Frame_NOT_INITIALIZED:
                    return "Frame: Not Initialized";

                case LcmsError.Frame_NOT_ENOUGH_MEMORY:
                    return "Frame: Not enough Memory";

                case LcmsError.Frame_CREATE_SEMAPHORE:
                    return "Frame: Create Semaphore";

                case LcmsError.Frame_CREATE_EVENT:
                    return "Frame: Create Event";

                case LcmsError.Grab_NOT_ENOUGH_MEMORY:
                    return "Grab: Not enough Memory";

                case LcmsError.Grab_INVALID_PARAMETERS:
                    return "Grab: Invalid parameters";

                case LcmsError.Odometer_OUT_OF_MEMORY:
                    return "Odometer: Out of memory";

                case LcmsError.Odometer_INVALID_PARAMETERS:
                    return "Odometer: Invalid parameters";

                case LcmsError.Odometer_NOT_INITIALIZED:
                    return "Odometer: Not Initialized";

                case LcmsError.Odometer_CREATE_EVENT:
                    return "Odometer: Create Event";

                case LcmsError.Odometer_UNABLE_TO_START_ENC_UPDATE_THREAD:
                    return "Odometer: Unable to start Encoder update thread";

                case LcmsError.Odometer_UNABLE_TO_STOP_ENC_UPDATE_THREAD:
                    return "Odometer: Unable to stop Encoder update thread";

                case LcmsError.Odometer_UNABLE_TO_OPEN_FILE:
                    return "Odometer: Unable to open file";

                case LcmsError.Odometer_CONTROL_MODULE_CONNECTION:
                    return "Odometer: Control Module connection";

                case LcmsError.USB_INVALID_PARAMETER:
                    return "USB: Invalid parameter";

                case LcmsError.USB_UNKNOWN_EXCEPTION:
                    return "USB: Unknown exception";

                case LcmsError.USB_NOT_INITIALIZED:
                    return "USB: Not initialized";

                case LcmsError.USB_UNABLE_TO_OPEN_COM:
                    return "USB: Unable to open COM port";

                case LcmsError.USB_SERIAL_COMMAND_FAILED:
                    return "USB: Serial Command failed";

                case LcmsError.USB_SERIAL_COMMAND_INVALID:
                    return "USB: Serial Command invalid";

                case LcmsError.USB_SERIAL_COMMAND_ACCESS_DENIED:
                    return "USB: Serial Command access denied";

                case LcmsError.USB_SERIAL_BAD_RETURNED_VALUE:
                    return "USB: Serial bad return value";

                case LcmsError.USB_SERIAL_UNKNOWN:
                    return "USB: Serial Unknown error";

                case LcmsError.USB_CRC16_CHECK_FAILED:
                    return "USB: CRC16 check failed";

                case LcmsError.USB_DATA_INTEGRITY_CHECK_FAILED:
                    return "USB: Data integrity check failed";

                case LcmsError.Function_Not_Found:
                    return "LcmsAcquisition.DLL: Function not Found";

                case LcmsError.DataWriter_INVALID_PARAMETERS:
                    return "Data Writer: Invalid parameters";

                case LcmsError.DataWriter_NOT_ENOUGH_MEMORY:
                    return "Data Writer: Not enough memory";

                case LcmsError.DataWriter_COULD_NOT_OPEN_FILE:
                    return "Data Writer: Could not open file";

                case LcmsError.DataWriter_ERROR_WRITING_FILE:
                    return "Data Writer: Error writing file";
            }
            return str;
        }

        /// <summary>
        /// Success is judged by reading the mode back, not by the result of the set call. A set
        /// that reports an error but still leaves the mode in place counts as success.
        /// </summary>
        private static bool SetAcqModeHardwareManual()
        {
            ResultMessage(PELTATIALcmsAcq.SetAcquisitionMode(eAcquisitionMode.eHardwareTriggerManual), "SetAcqMode");
            if (PELTATIALcmsAcq.GetAcquisitionMode() != eAcquisitionMode.eHardwareTriggerManual)
            {
                SyvoVio.Logger.I.WriteError("SetAcqMode Fails: {0}", new object[] { eAcquisitionMode.eHardwareTriggerManual.ToString() });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the AGC, AEC and AWC setup flags as 1 or 0 without checking the results. The
        /// parameter file writes AecEnable as 1 only when AGC is also on, but this call sends the
        /// AEC flag alone.
        /// </summary>
        public static void SetAutoModes()
        {
            PELTATIALcmsAcq.EnableAGC(SetupParameters.I.EnableAGC ? 1 : 0);
            PELTATIALcmsAcq.EnableAEC(SetupParameters.I.EnableAEC ? 1 : 0);
            PELTATIALcmsAcq.EnableAWC(SetupParameters.I.EnableAWC ? 1 : 0);
        }

        /// <summary>
        /// Runs under the same IMU condition as CheckCalibIDs. It takes the first LcmsCalib*.xml
        /// that Directory.GetFiles returns in the LCMSCFG folder and points the acquisition layer
        /// at that folder. If the layer lacks that call, OldStyleDLL is set and the calibration ID
        /// is read from the file name instead. With no file there it tries Program.DLLPath, and
        /// with none there either it only shows a message.
        /// </summary>
        public static void SetCalibFile()
        {
            if (SetupParameters.I.EnableIMU && ((SetupParameters.I.ImuLeftID != "") || (SetupParameters.I.ImuRightID != "")))
            {
                LcmsError error = LcmsError.NO_ERROR;
                string directoryName = App.BaseDirectory + @"\LCMSCFG";
                string[] files = Directory.GetFiles(SyvoVio.Util.LocalPath(directoryName), "LcmsCalib*.xml");
                if (files.Any<string>())
                {
                    CalibFileName = files.First<string>();
                    App.Poster.PosterShow("Calib Filename: " + CalibFileName + "\n");
                    App.Poster.PosterShow("Calib FilePath: " + directoryName + "\n");
                    error = PELTATIALcmsAcq.SetCalibFilePath(directoryName + "\0");
                    // OldStyleDLL is set to true or false here from this call's result, replacing
                    // any earlier value.
                    OldStyleDLL = error == LcmsError.Function_Not_Found;
                    if (!OldStyleDLL)
                    {
                        ResultMessage(error, "Set Calibration Path");
                    }
                    else
                    {
                        char[] separator = new char[] { '_', '.' };
                        // The split runs over the file name only, so directory names do not shift
                        // the tokens. Example:
                        // "C:\App\LCMSCFG\LcmsCalib_x_y_17.xml" gives "17" at index 3.
                        string[] strArray = Path.GetFileName(CalibFileName).Split(separator, 5);
                        SCSCalibId = 0;
                        // Fewer than four tokens leave SCSCalibId at 0. The limit of 5 keeps any
                        // further separators inside the last token.
                        if (strArray.Length >= 4)
                        {
                            SCSCalibId = Util.ToI(strArray[3]);
                        }
                    }
                }
                else
                {
                    // The fallback path leaves CalibFileName, OldStyleDLL and SCSCalibId
                    // unchanged.
                    files = Directory.GetFiles(Program.DLLPath, "LcmsCalib*.xml");
                    if (files.Any<string>())
                    {
                        string str2 = files.First<string>();
                        App.Poster.PosterShow("Calib Filename: " + str2 + "\n");
                        App.Poster.PosterShow("Calib FilePath: " + Program.DLLPath + "\n");
                        error = PELTATIALcmsAcq.SetCalibFilePath(Program.DLLPath + "\0");
                        ResultMessage(PELTATIALcmsAcq.SetCalibFilePath(Program.DLLPath + "\0"), "Set Calibration Path");
                    }
                    else
                    {
                        App.Poster.PosterShow("Calibration File NOT found!\n");
                    }
                }
            }
        }

        /// <summary>
        /// Sends a survey trigger and reports any error. StartAcquisition calls it after a normal
        /// start.
        /// </summary>
        public static void TrigSurvey()
        {
            ResultMessage(PELTATIALcmsAcq.TrigSurvey());
        }

        /// <summary>
        /// Resets the per-run counters and FirstFlag, starts acquisition, and waits up to 10
        /// seconds for the status to show it running. With Prepare true a stop is sent first and no
        /// survey trigger follows; with Prepare false a trigger is sent once running. In simulation
        /// it only re-enables firing when a COM port is set, and returns false. With the sensors
        /// not initialized it disables firing and returns false. It returns true only when the
        /// status reports acquisition in progress.
        /// </summary>
        public static bool StartAcquisition(bool Prepare)
        {
            bool flag = false;
            FirstFlag = true;
            SectionCount = 0;
            Active = true;
            MissedSections = 0;
            MissedSectionsLeft = 0;
            MissedSectionsRight = 0;
            MissedProfilesLeft = 0;
            MissedProfilesRight = 0;
            if (PELTATIAApplet.PELTATIASimulates)
            {
                if (Equipment.ComPort > 0)
                {
                    PELTATIAApplet.ForceNoFire = false;
                    PELTATIAApplet.FireControl();
                }
                return flag;
            }
            if (!Initialized)
            {
                flag = false;
                Active = false;
                PELTATIAApplet.ForceNoFire = true;
                PELTATIAApplet.FireControl();
                return flag;
            }
            PELTATIAApplet.ForceNoFire = false;
            PELTATIAApplet.FireControl();
            if (Prepare)
            {
                // The stop result is overwritten by the start result on the next line.
                flag = ResultMessage(PELTATIALcmsAcq.StopAcquisition());
            }
            flag = ResultMessage(PELTATIALcmsAcq.StartAcquisition());
            SyvoVio.Logger.I.WriteDebug("StartAcquisition {0}", new object[] { flag });
            if (flag)
            {
                DateTime time2 = DateTime.Now.AddSeconds(10.0);
                // Busy polling without sleep. The loop ends as soon as the status shows
                // acquisition running or ten seconds pass.
                while ((AcquisitionStatus.ucAcquisitionInProgress == 0) && (time2 > DateTime.Now))
                {
                    PELTATIALcmsAcq.GetAcquisitionStatus(ref AcquisitionStatus);
                }
                flag = AcquisitionStatus.ucAcquisitionInProgress != 0;
                if (flag && !Prepare)
                {
                    TrigSurvey();
                }
            }
            return flag;
        }

        /// <summary>
        /// Snapshots the raw missed counters, so later GetSection figures count only from this
        /// moment. The values come from the last DGetAcquisitionStatus read in GetSection, so they
        /// are only current if GetSection has polled since.
        /// </summary>
        public static void SaveMissedBases()
        {
            MissedProfilesLeftBase = SensorAcquisitionStatus[0];
            MissedProfilesRightBase = SensorAcquisitionStatus[1];
            MissedSectionsLeftBase = SensorAcquisitionStatus[6];
            MissedSectionsRightBase = SensorAcquisitionStatus[7];
        }

        /// <summary>
        /// Clears Active and the encoder fire enable before stopping, then polls for up to 10
        /// seconds until the status shows acquisition stopped. It returns true only when the stop
        /// call succeeds and the status confirms it; after a failed stop call, no polling happens.
        /// </summary>
        public static bool StopAcquisition()
        {
            Active = false;
            EncoderInterface.LcmsFireEnable = false;
            bool flag = ResultMessage(PELTATIALcmsAcq.StopAcquisition());
            SyvoVio.Logger.I.WriteDebug("StopAcquisition {0}", new object[] { flag });
            if (flag)
            {
                DateTime time = DateTime.Now.AddSeconds(10.0);
                while ((AcquisitionStatus.ucAcquisitionInProgress != 0) && (time > DateTime.Now))
                {
                    PELTATIALcmsAcq.GetAcquisitionStatus(ref AcquisitionStatus);
                }
                flag = AcquisitionStatus.ucAcquisitionInProgress == 0;
            }
            return flag;
        }

        /// <summary>
        /// Non-silent form that shows progress messages.
        /// </summary>
        public static void UnInitialize()
        {
            UnInitialize(false);
        }

        /// <summary>
        /// In simulation only the flags are cleared, after messages and a two-second pause unless
        /// silent. Otherwise it returns at once when neither sensor is initialized. If a sensor is
        /// initialized, it stops the collector and acquisition, uninitializes, and waits up to 20
        /// seconds for both sensors to report uninitialized. It then spins two more seconds in
        /// every case. The flags left at the end show whether the uninitialize took effect.
        /// </summary>
        public static void UnInitialize(bool silent)
        {
            bool flag = false;
            if (PELTATIAApplet.PELTATIASimulates)
            {
                if (!silent)
                {
                    App.Poster.PosterShow("UN-Initializing Simulated PELTATIA System\nPlease Wait...\n");
                    Thread.Sleep(2000);
                    App.Poster.PosterShow("...Done\n");
                }
                InitializedLeft = false;
                InitializedRight = false;
            }
            else
            {
                if (!InitializedLeft && !InitializedRight)
                {
                    return;
                }
                dataCollector.Stop();
                StopAcquisition();
                if (!silent)
                {
                    App.Poster.PosterShow("UN-Initializing PELTATIA System. Please Wait...\n");
                }
                flag = ResultMessage(PELTATIALcmsAcq.AcquisitionUninitialize(), "Un-Initialize Acquisition");
                SyvoVio.Logger.I.WriteDebug("AcquisitionUninitialize {0}", new object[] { flag });
                if (flag)
                {
                    DateTime time = DateTime.Now.AddSeconds(20.0);
                    while ((InitializedLeft || InitializedRight) && (time > DateTime.Now))
                    {
                        InitializedLeft = PELTATIALcmsAcq.IsSensorInitialized(eSensorId.eLeft) != 0;
                        InitializedRight = PELTATIALcmsAcq.IsSensorInitialized(eSensorId.eRight) != 0;
                    }
                }
                // This two-second busy wait runs whether or not the uninitialize call succeeded.
                DateTime time2 = DateTime.Now.AddSeconds(2.0);
                while (time2 > DateTime.Now)
                {
                }
                if (!silent)
                {
                    if (InitializedLeft || InitializedRight)
                    {
                        App.Poster.PosterShow("...FAILED\n");
                    }
                    else
                    {
                        App.Poster.PosterShow("...Done\n");
                    }
                }
                SyvoVio.Logger.I.WriteDebug("InitializedLeft {0}", new object[] { InitializedLeft });
                SyvoVio.Logger.I.WriteDebug("InitializedRight {0}", new object[] { InitializedRight });
            }
        }

        /// <summary>
        /// Recomputes RawCalibration first, because EncoderCountPerMeter, the first line compared,
        /// is derived from it. It then checks the existing file line by line against what the
        /// current settings would write. A calibration of 5000 with RSPPrescaler 2 gives
        /// RawCalibration 5000 * 4 = 20000.
        /// </summary>
        public static bool VerifyCFGFile()
        {
            SyvoVio.Logger.I.Write("Verify CFG File, Dmi Calibration:{0}", new object[] { App.Devices.DmiDevice.Calibration });
            App.Devices.DmiDevice.RawCalibration = App.Devices.DmiDevice.Calibration * ((int) Math.Pow(2.0, (double) EncoderParameters.RSPPrescaler));
            bool flag = WriteOrVerifyCFGFile(true);
            if (!flag)
            {
                SyvoVio.Logger.I.WriteError("CFG File Verify FAILED!", new object[0]);
            }
            return flag;
        }

        /// <summary>
        /// Does the same RawCalibration step as VerifyCFGFile, then rewrites the parameter file
        /// from the current settings.
        /// </summary>
        public static bool WriteCFGFile()
        {
            SyvoVio.Logger.I.Write("Write CFG File, Dmi Calibration:{0}", new object[] { App.Devices.DmiDevice.Calibration });
            App.Devices.DmiDevice.RawCalibration = App.Devices.DmiDevice.Calibration * ((int) Math.Pow(2.0, (double) EncoderParameters.RSPPrescaler));
            bool flag = WriteOrVerifyCFGFile(false);
            if (!flag)
            {
                SyvoVio.Logger.I.WriteError("CFG File Write FAILED!", new object[0]);
            }
            return flag;
        }

        /// <summary>
        /// Builds the parameter-file lines in one fixed order and either writes them to a new file
        /// or compares them with the existing one. Verification fails at the first line that
        /// differs or is missing. Lines after the last expected one are never read, so extra
        /// trailing lines pass. Numbers are formatted with the current culture, so a file written
        /// with one decimal separator fails verification under another.
        /// </summary>
        private static bool WriteOrVerifyCFGFile(bool verify = false)
        {
            string path = SyvoVio.Util.LocalPath(App.BaseDirectory + @"\LCMSCFG\AcquisitionParams.cfg");
            StreamReader cFGRead = null;
            StreamWriter cFGWrite = null;
            if (verify)
            {
                if (!File.Exists(path))
                {
                    return false;
                }
                cFGRead = new StreamReader(path);
                if (cFGRead == null)
                {
                    return false;
                }
            }
            else
            {
                // The old file is deleted first, so a write that fails partway leaves a partial
                // file.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                cFGWrite = new StreamWriter(path);
                if (cFGWrite == null)
                {
                    return false;
                }
            }
            // Six decimals: an EncoderCountPerMeter of 1.0 writes "EncoderCountPerMeter 1.000000".
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("EncoderCountPerMeter {0:0.000000}", EncoderCountPerMeter)))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("AcquisitionResolution_mm {0:0.000000000}", OptionParameters.I.LongitudinalResolution[OptionParameters.I.Index].Default)))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("RoadSectionLength_m {0:0.000000000}", OptionParameters.I.SectionLength[OptionParameters.I.Index].Default)))
            {
                return false;
            }
            // Default numeric format: a SensorDistance of 1.5 writes "InterSensorDistance_um
            // 1500".
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("InterSensorDistance_um {0}", SetupParameters.I.SensorDistance.Default * 1000.0)))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("SensorAngle_deg {0:0.000}", SetupParameters.I.SensorAngle)))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("EncoderOutputSelect {0}", EncoderOutputSelect)))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("CmosRoiHeight {0}", CmosRoiHeight)))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("CmosRoiStartLine_Left {0}", CmosRoiStartLine_Left)))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("CmosRoiStartLine_Right {0}", CmosRoiStartLine_Right)))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("AgcEnable {0:0}", SetupParameters.I.EnableAGC ? "1" : "0")))
            {
                return false;
            }
            // AgcType appears only when AGC is enabled. Switching AGC changes the line count, so a
            // file written under one setting fails verification under the other.
            if (SetupParameters.I.EnableAGC && !CFGFileHelper(cFGWrite, cFGRead, string.Format("AgcType 1", new object[0])))
            {
                return false;
            }
            // AecEnable is 1 only when both AEC and AGC are enabled.
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("AecEnable {0}", (SetupParameters.I.EnableAEC && SetupParameters.I.EnableAGC) ? "1" : "0")))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("AwcEnable {0}", SetupParameters.I.EnableAWC ? "1" : "0")))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("CamGainAnalog {0:0.00}", CamGainAnalog)))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("CamExposureTime_us {0:0.00}", OptionParameters.I.ExposureTime[OptionParameters.I.Index])))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("SensorOverlap_pix {0}", SetupParameters.I.PixelOverlap)))
            {
                return false;
            }
            if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("FrameGrabberFifoLength {0}", 20)))
            {
                return false;
            }
            // str2 holds the IMU flag as text. Each side's three IMU lines appear only when that
            // side has an ID, and SCSCalibId appears only when the IMU is enabled and OldStyleDLL
            // is set.
            string str2 = SetupParameters.I.EnableIMU ? "1" : "0";
            if (SetupParameters.I.ImuLeftID != "")
            {
                if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("AcquireImuData_Left " + str2, new object[0])))
                {
                    return false;
                }
                if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("ImuDeviceId_Left {0}", SetupParameters.I.ImuLeftID)))
                {
                    return false;
                }
                if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("ImuAccRange_Left {0:0.000000}", SetupParameters.I.ImuRange)))
                {
                    return false;
                }
            }
            if (SetupParameters.I.ImuRightID != "")
            {
                if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("AcquireImuData_Right " + str2, new object[0])))
                {
                    return false;
                }
                if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("ImuDeviceId_Right {0}", SetupParameters.I.ImuRightID)))
                {
                    return false;
                }
                if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("ImuAccRange_Right {0:0.000000}", SetupParameters.I.ImuRange)))
                {
                    return false;
                }
            }
            if ((str2 == "1") && OldStyleDLL)
            {
                if (!CFGFileHelper(cFGWrite, cFGRead, string.Format("SCSCalibId {0}", SCSCalibId)))
                {
                    return false;
                }
            }
            // The stream is closed here on success. Each earlier failed write or mismatched line
            // was already closed by CFGFileHelper.
            try
            {
                if (verify)
                {
                    cFGRead.Close();
                }
                else
                {
                    cFGWrite.Close();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when both sensors are initialized. Initialize and StartAcquisition require
        /// this.
        /// </summary>
        public static bool Initialized
        {
            get
            {
                return (InitializedLeft & InitializedRight);
            }
        }

        /// <summary>
        /// RawCalibration divided by 10000 and by 2 to the power Output2Prescaler. RawCalibration
        /// 20000 with Output2Prescaler 1 gives 20000 / 10000 / 2 = 1.0, written as
        /// "EncoderCountPerMeter 1.000000". RawCalibration already carries the factor 2 to the
        /// power RSPPrescaler from WriteCFGFile or VerifyCFGFile.
        /// </summary>
        public static double EncoderCountPerMeter
        {
            get
            {
                return ((App.Devices.DmiDevice.RawCalibration / 10000.0) / Math.Pow(2.0, (double) EncoderParameters.Output2Prescaler));
            }
        }
    }
}
