/*
 * Hosts the camera applet: it loads persisted settings, creates the display and settings forms,
 * and turns incoming messages into camera snapshots. On a TRIGGER message that matches the
 * configured trigger number, it times the interval between triggers. It then builds a SnapObject
 * with the station, an optional save file name and an optional GPS tag, and hands it to the
 * display's camera through DoTrig. A FILE message creates the output folders and the static path
 * and name prefixes that later triggers use for file names. Forms, prefixes and timing values are
 * static and shared, and the message handlers dereference them, so MainStart has to run first.
 */
#define DEBUG
using System;
using System.Windows.Forms;
using SyvoVio;
using Diagnostics = System.Diagnostics;
using System.Diagnostics;
using System.Xml.Serialization;
using System.IO;

namespace Applets
{
    public class HCameraApplet : AppletBase, IDisposable
    {
        static public HCameraDisplay Display;
        static public HCameraSetup Setup;
        static public HCameraAdjustments Adjustments;
        static public HCameraAutoExposureForm AutoExposureForm;
        static public HCameraOptions Options;
        static public string FileNamePrefix;
        static public string FilePathPrefix;
        static public string FileNameSuffix;
        /// <summary>
        /// Set from the applet instance number in MainStart and used in the per-camera folder name
        /// and in the file suffix.
        /// </summary>
        public static int CameraNumber = 1;
        public static bool Recording = false;
        /// <summary>
        /// Smoothed and peak milliseconds between successive typed triggers, updated by
        /// MeasureTime.
        /// </summary>
        static public double IntervalTime = 0;
        static public Stopwatch IntervalTimer = null;
        static public long IntervalTimeMax = 0;

        static public CameraSetupParameters PersistedCameraSetupParameters = null;

        public override bool MainStart()
        {
            bool success = base.MainStart();
            try
            {
                CameraNumber = Command.AppletInstance;
                PersistedCameraSetupParameters = new CameraSetupParameters();
                PersistedCameraSetupParameters.Load();
                // Any stored engine other than "Halcon" sets App.Virgin.
                if (PersistedCameraSetupParameters.Engine != "Halcon")
                {
                    App.Virgin = true;
                    Logger.I.WriteDebug("Virgin = true");
                }
                CameraOptionsParameters.I.Load();
                Logger.I.WriteDebug("Options Loaded");
                CameraAdjustmentParameters.I.Load();
                Logger.I.WriteDebug("Adjustment Loaded");
                CameraAutoExposureParameters.I.Load();
                Logger.I.WriteDebug("AutoExposure Loaded");
                IntervalTimer = new Diagnostics.Stopwatch();               
                Display = new HCameraDisplay();
                Logger.I.WriteDebug("Display instantiated");
                Setup = new HCameraSetup();
                Logger.I.WriteDebug("Setup instantiated");
                Adjustments = new HCameraAdjustments();
                Logger.I.WriteDebug("Adjustments instantiated");
                Options = new HCameraOptions();
                Logger.I.WriteDebug("Options instantiated");
                AutoExposureForm = new HCameraAutoExposureForm();
                Logger.I.WriteDebug("AutoExposureForm instantiated");
                // The window handle is read from Display, so this must follow Display's
                // construction.
                Messages.DisplayWindowHandle = Display.Handle;
                Messages.Requested = "STATUS CTRL TRIGGER GPS DMI FILE SET VELOCITY EVENT";
                success = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(string.Format("Error occurred in MainStart: {0}", e.Message));
                success = false;
            }

            // This call sits outside the try block, so the GPS history call runs even when
            // start-up failed.
            Gps.GpsAdjustHistory(0.0, 1);
            Logger.I.WriteDebug("GpsAdjustHistory completed");
            return success;
        }
        /// <summary>
        /// The forms are shut down before the parameter sets are saved. An exception at any step
        /// skips all later steps, including the saves and base.MainStop, and the method returns
        /// false.
        /// </summary>
        public override bool MainStop()
        {
            try
            {
                Options.Terminate();
                Options.Close();
                Adjustments.Terminate();
                Adjustments.Close();
                Setup.Terminate();
                Setup.Close();
                Display.Terminate();
                Display.Close();

                CameraAdjustmentParameters.I.Save();
                CameraOptionsParameters.I.Save();
                PersistedCameraSetupParameters.Save();
                CameraAutoExposureParameters.I.Save();
                base.MainStop();
            }
            catch (Exception e)
            {
                Debug.WriteLine(string.Format("Error occurred in MainStop: {0}", e.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Display is passed as an extra argument when the other three forms are moved.
        /// </summary>
        public override void DragForms(int dX, int dY)
        {
            base.DragForms(dX, dY);
            Util.DragForm(Display, dX, dY);
            Util.DragForm(Setup, dX, dY, Display);
            Util.DragForm(Adjustments, dX, dY, Display);
            Util.DragForm(Options, dX, dY, Display);
        }

        /// <summary>
        /// Keeps an exponential moving average with weight 0.1 and a running maximum of the
        /// stopwatch reading; an average of zero is seeded with the first sample. For example, an
        /// average of 100 and a new reading of 200 give 100 + (200 - 100) * 0.1 = 110.
        /// </summary>
        private static void MeasureTime(ref double time, ref long timemax, Stopwatch timer)
        {                   
            long p1 = timer.ElapsedMilliseconds;
            if (time == 0)
            {
                time = p1;                 
            }                
            time += (p1 - time) * 0.1;
            if (p1 > timemax)
            {
                timemax = p1;
            }                        
        }
        /// <summary>
        /// Station is the trigger station minus Offset divided by 1000, with the sign flipped when
        /// the DMI direction is -1. For example, Offset 500 and station 100 give 99.5, or 100.5 in
        /// reverse. The trigger's own position is copied, with UTC set to 0, only when the offset
        /// is zero and the trigger latitude is not NaN; otherwise Gps.GpsQuery fills the point.
        /// Height is then added to whichever altitude was used.
        /// </summary>
        static private void GenerateGpsPoint(ref GpsStruct GpsPoint)
        {
            double offsetdistance = CameraOptionsParameters.I.Offset.Default / 1000.0;
            if (Messages.MessageData.DmiDirection == -1)
                offsetdistance = -offsetdistance;

            GpsPoint.Station = Messages.MessageData.Trigger.Station.Default - offsetdistance;

            if (offsetdistance == 0 && !Double.IsNaN(Messages.MessageData.Trigger.Latitude))
            {
                GpsPoint.UTC = 0;
                GpsPoint.Latitude = Messages.MessageData.Trigger.Latitude;
                GpsPoint.Longitude = Messages.MessageData.Trigger.Longitude;
                GpsPoint.Altitude = Messages.MessageData.Trigger.Altitude.Default;
            }
            else
            {
                Gps.GpsQuery(ref GpsPoint);
            }

            GpsPoint.Altitude += CameraOptionsParameters.I.Height.Default;
            Logger.I.Write("GPS Stn: {0} Lat:{1} Lon:{2} Alt:{3}", GpsPoint.Station, GpsPoint.Latitude, GpsPoint.Longitude, GpsPoint.Altitude);
        }
        public override void Messages_MessageReceived(MessageKeys newMessage)
        {
            base.Messages_MessageReceived(newMessage);

            if (newMessage == MessageKeys.TRIGGER)
            {
                // Triggers are dropped while the application exits, and when their number differs
                // from the configured trigger.
                if (App.ExitFlag) return;
                if (Messages.MessageData.Trigger.Number != CameraOptionsParameters.I.Trigger) return;
                Logger.I.WriteTrace("TRIGGER received: {0} {1} {2}", Messages.MessageData.Trigger.Type.ToString(), Messages.MessageData.Trigger.Number, Messages.MessageData.Trigger.Station.UserText);

                // The stopwatch is stopped, sampled and restarted, so each sample is the time
                // since the previous typed trigger; None triggers neither update nor restart it.
                if (Messages.MessageData.Trigger.Type != TriggerType.None)
                {                   
                    IntervalTimer.Stop();
                    MeasureTime(ref IntervalTime, ref IntervalTimeMax, IntervalTimer);
                    IntervalTimer.Restart();                    
                }

                // Timing is recorded before this check, so intervals are still measured while no
                // camera is open.
                if (Display.Camera == null) return;
                if (!Display.Camera.IsCameraOpen) return;

                SnapObject snapObject = new SnapObject(Messages.MessageData.Trigger.Type);

                snapObject.Station.Default = Messages.MessageData.Trigger.Station.Default;

                // Only typed triggers other than Camera can request saving; None and Camera
                // triggers reach DoTrig without a file name or GPS tag set here.
                if (Messages.MessageData.Trigger.Type != TriggerType.None && Messages.MessageData.Trigger.Type != TriggerType.Camera)
                {
                    // A MainHead trigger sets Recording when images are to be saved; nothing in
                    // this method clears it.
                    if (Messages.MessageData.Trigger.Type == TriggerType.MainHead)
                    {
                        if (CameraOptionsParameters.I.SaveImages == true)
                        {
                            Recording = true;
                            Logger.I.Write("Recording started");                            
                        }                        
                    }
                    if (CameraOptionsParameters.I.SaveImages == true)
                    {
                        snapObject.Save = true;
                        // The name joins the prefixes that Define_Prefixes built on the last FILE
                        // message with the station text, separated by spaces.
                        snapObject.FileName = FileNamePrefix + " " + snapObject.Station.FileText + " " + FileNameSuffix;

                        if (CameraOptionsParameters.I.SaveGpsTags == true)
                        {
                            GenerateGpsPoint(ref snapObject.GpsPoint);
                        }
                    }

                }
                Display.Camera.DoTrig(snapObject);
            }
            else if (newMessage == MessageKeys.FILE)
            {
                // With saving off, the folders and prefixes are not refreshed for this FILE
                // message.
                if (CameraOptionsParameters.I.SaveImages == false) return;
                Check_Folder();
                Define_Prefixes();
            }
            else if (newMessage == MessageKeys.RESET)
            {
                Display.DoClearCounters();
            }
        }
        public override void Messages_StateChanged(States newState)
        {
            base.Messages_StateChanged(newState);
            CheckState(newState);
        }
        public override void Messages_StatusChanged(Status newStatus)
        {
            base.Messages_StatusChanged(newStatus);
            CheckStatus(newStatus);
        }
        /// <summary>
        /// Locking hides Setup and Options, while Unlock_Forms only releases Display and does not
        /// show them again.
        /// </summary>
        public override void Lock_Forms()
        {
            Setup.Hide();
            Options.Hide();
            Display.LockDown();
        }
        public override void Unlock_Forms()
        {
            Display.UnLock();
        }
        /// <summary>
        /// Copies each status into Equipment.Status except Run, which leaves it as it was; Survey
        /// also clears the display counters first.
        /// </summary>
        public void CheckStatus(Status NewStatus)
        {
            Logger.I.WriteDebug("Status: {0}", NewStatus.ToString());
            switch (NewStatus)
            {
                case Status.Startup:
                    Equipment.Status = Status.Startup;
                    break;
                case Status.Processing:
                    Equipment.Status = Status.Processing;
                    break;
                case Status.Survey:
                    Display.DoClearCounters();
                    Equipment.Status = Status.Survey;
                    break;
                case Status.Calibrate:
                    Equipment.Status = Status.Calibrate;
                    break;
                case Status.Run:
                    break;
                case Status.Stop:
                    Logger.I.Write("Stop Recording");
                    Equipment.Status = Status.Stop;
                    break;
            }
        }
        public void CheckState(States NewState)
        {
            MainApplication.State = NewState;
            Logger.I.WriteDebug("State: {0}", NewState.ToString());
        }
        /// <summary>
        /// Failures are shown in a message box instead of being thrown, so Check_Folder carries on
        /// after them.
        /// </summary>
        private static void Create_Folder(string p)
        {
            if (!Directory.Exists(SyvoVio.Util.LocalPath(p)))
            {
                try
                {
                    Directory.CreateDirectory(SyvoVio.Util.LocalPath(p));
                }
                catch (Exception e)
                {
                    MessageBox.Show(string.Format("Error creating folder " + p + " : {0}", e.Message));
                }
            }
        }

        /// <summary>
        /// Needs a path of at least two characters, whose first two characters plus a backslash
        /// name the drive root. If that root is missing, the first character becomes "C", so
        /// "E:\Data" turns into "C:\Data". It then creates the run folder and the Cam&lt;number&gt;
        /// subfolder inside it, in that order.
        /// </summary>
        public static void Check_Folder()
        {
            string s = Messages.MessageData.FileData.Path.Substring(0, 2) + "\\";
            if (!Directory.Exists(SyvoVio.Util.LocalPath(s)))
            {
                Messages.MessageData.FileData.Path = "C" + Messages.MessageData.FileData.Path.Substring(1);
            }

            Create_Folder(Messages.MessageData.FileData.Path + "\\" + Messages.MessageData.FileData.Name);
            Create_Folder(Messages.MessageData.FileData.Path + "\\" + Messages.MessageData.FileData.Name + "\\Cam" + Convert.ToString(CameraNumber));

        }

        /// <summary>
        /// For example, path "D:\Data", name "Run1", camera 2 and extension "jpg" give the folder
        /// "D:\Data\Run1\Cam2", the name prefix "D:\Data\Run1\Cam2\Run1" and the suffix "2.jpg".
        /// </summary>
        public static void Define_Prefixes()
        {
            string s = "";
            s = "\\Cam" + Convert.ToString(CameraNumber);
            FilePathPrefix = Messages.MessageData.FileData.Path + "\\" + Messages.MessageData.FileData.Name + s;
            FileNamePrefix = FilePathPrefix + "\\" + Messages.MessageData.FileData.Name;
            FileNameSuffix = CameraNumber + "." + CameraOptionsParameters.I.Extension;
        }

        /// <summary>
        /// Copies the global metric and station-unit choices into the user settings.
        /// </summary>
        public static void OnSetUnits()
        {
            Unit.UserMetric = Unit.GlobalMetric;
            Unit.UserStationUnit = Unit.GlobalStationUnit;
        }
    }
}
