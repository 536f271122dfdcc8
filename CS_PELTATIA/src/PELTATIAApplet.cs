// * ----   Applet program added code starts here  ---- *  
using SyvoVio;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
//
// * ----   Applet program added code ends here    ---- *

namespace Applets
{
    // * * *   PELTATIA Applet class definition
    #region "PELTATIAApplet"
    public partial class PELTATIAApplet : AppletBase
    {
        // * ----   Applet program added code starts here  ---- *  

        #region "Added code"

        // Applet Local Variables

        public static double LicenseNumber = Math.PI;
        // Are the Accelerator and LCMS in simulation mode?
        public static bool PELTATIASimulates = false;

        // Signed DMI Offset distance
        // Offset from RSP DMI to the PELTATIA DMI
        public static double SignedDmiOffsetKm = 0.006; // km
        // Signed Survey Section Length
        // Section Length for survey.
        public static double SignedSectionLengthKm = 0.01; // km

        //
        // RSP Start and Stop Flags
        //
        public static bool RspStartFlag = false; // RSP System Start Flag
        public static bool RspStopFlag = false;	// RSP System Stop Flag

        //
        // PELTATIA Start and Stop Flags
        //
        public static bool PeltatiaStartFlag = false; // PELTATIA Data Acquisition Start Flag
        public static bool PeltatiaStopFlag = false; // PELTATIA Data Acquisition Stop Flag

        /// <summary>
        /// Force the lack of firing by holding this control flag high.
        /// </summary>
        public static bool ForceNoFire = false;

        // License limit
        public static double LicenseLimit;

        // RSP Start and Stop Times
        public static DateTime RspStartTime;
        public static DateTime RspStopTime;

        // Output folder and file prefixes
        public static string FileFolder;
        public static string FilePrefix;
        public static string FileBackupPrefix;
        #endregion
        // * ----   Applet program added code ends here    ---- *  
    }
    #endregion

    // * * *   PELTATIA Applet FORMS class extension
    // * * *  Now includes Forms
    #region "PELTATIAApplet extension FORMS"
    #region "PELTATIA Applet Forms"
    public partial class PELTATIAApplet : AppletBase
    {
        // * ----   Applet program added code starts here  ---- *  
        #region "Added code"
        // * *   Local PELTATIA Applet Display Forms
        #region "PELTATIA Forms"
        public static PELTATIADisplay Display;
        public static PELTATIASetup Setup;
        public static PELTATIAOptions Options;
        public static PELTATIALaserProfile LaserProfile;
        public static PELTATIAIntensityImage IntensityImage;
        public static PELTATIARangeImage RangeImage;
        #endregion

        // * * *   Applet Main Start
        /// <summary>
        /// Applet Initialization for PELTATIA 
        /// called from main applet MainForm
        /// </summary>
        #region "MainStart"
        public override bool MainStart()
        {
            // The base result is always replaced below: true when all six forms are built, false
            // when any constructor throws.
            var successful = base.MainStart(); // probably unneeded

            try
            {
                Display = new PELTATIADisplay(); // Create Display Form
                Setup = new PELTATIASetup(); // create Setup Form
                Options = new PELTATIAOptions(); // create Options Form
                LaserProfile = new PELTATIALaserProfile();
                IntensityImage = new PELTATIAIntensityImage();
                RangeImage = new PELTATIARangeImage();
                successful = true; // Modern Startup Complete
            }
            catch (Exception Ex)
            {
                Debug.WriteLine($"Error occurred in MainStart: {Ex.Message}");
                successful = false; // Error caught on Main Startup
            }
            Messages.DisplayWindowHandle = Display.Handle;

            // Do we simulate the LCMS?
            PELTATIASimulates = Command.SimulationMode;

            // Request Initial Messages from TMS
            Messages.Requested = "DMI VELOCITY GPS SET CTRL STATUS FILE FACILITY SECTION EVENT";

            // Set up the Prediction On AND Off Lines.
            if (Equipment.ComPort <= 0)
            {
                // With no COM port the PELTATIA station is taken from RSP DMI messages (see
                // Messages_MessageReceived), so prediction is turned on; this method never turns
                // it off.
                Messages.PredictionON = true;
            }

            // * * *   Configuration File Data Structing
            // Load up the Setup Parameters and the Option Paramters

            SetupParameters.I.Load();
            // Both loads must come before SendSpeedLimits and InitializeStations, which read
            // SafeSpeed, LongitudinalOffset and the SectionLength and MaximumSpeed of the active
            // option set.
            OptionParameters.I.Load();

            // Pulled out of Primary Operation
            Logger.I.WriteDebug("Dmi Calibration:{0}", App.Devices.DmiDevice.Calibration);
            // Calibration is logged before and after LoadDevice so the log shows whether loading
            // changed it.
            Logger.I.WriteDebug("DmiDevice.LoadDevice");
            App.Devices.DmiDevice.LoadDevice();
            Logger.I.WriteDebug("Dmi Calibration:{0}", App.Devices.DmiDevice.Calibration);

            // Send Initial Speed Limits
            SendSpeedLimits();

            // Initialize Odometer Stations
            InitializeStations();

            // Initialize GPS Update rate to Fastest
            Gps.GpsMoveMinimum = 0.001; // Sets Minimum Movement to nearest mm

            // License is Valid when
            LicenseLimit = 1;
            
            // Start Library Process
            PELTATIALcmsAcq.GetLibVersion();

            //
            //Initial Setup effects RSP Blink
            //
            Gps.GpsAdjustHistory(0, 1);

            return successful; // Must return Successful for Applet to allow Startup.
        }
        #endregion

        // * * *   Applet Main Stop
        /// <summary>
        /// Terminate and close the PELTATIA forms
        /// </summary>
        #region "MainStop"
        public override bool MainStop()
        {
            // Forms close in reverse order of creation. A throw from any of them skips the
            // remaining closes and base.MainStop, and the method returns false.
            try
            {
                //    Close Display Window
                RangeImage.Terminate(); RangeImage.Close();
                IntensityImage.Terminate(); IntensityImage.Close();
                LaserProfile.Terminate(); LaserProfile.Close();
                Options.Terminate(); Options.Close();
                Setup.Terminate(); Setup.Close();
                Display.Terminate(); Display.Close();
                base.MainStop();
            }
            catch (Exception Ex)
            {
                Debug.WriteLine($"Error occurred in MainStop: {Ex.Message}");
                return false; // Error caught on Main Stop
            }
            return true;
        }
        #endregion

        // * * *  Get Serial Numbers
        #region "GetSerials"
        private static string GetSerials()
        {
            // A null serial concatenates as an empty string, so the result always ends in "PELTATIA"
            // and is never empty. With one profiler missing the string is shorter, and the licence
            // sum changes.
            string sSerials;
            // Add Left Profiler and Right Profiler Serial numbers to allow for half loss of LCMS
            //
            // if a profiler which is not there will return a null of an empty string
            //
            sSerials = PELTATIALcms.SerialNumberLeft + PELTATIALcms.SerialNumberRight + "PELTATIA";
            return sSerials;
        }
        #endregion
        // * * *   Applet drag Forms
        #region "DragForms"
        public override void DragForms(int dX, int dY)
        {
            // Only Display, Setup and Options follow the drag here. The laser profile and image
            // forms are not moved.
            base.DragForms(dX, dY);
            // * * *  Drag associated forms
            Util.DragForm(Display, dX, dY);
            Util.DragForm(Setup, dX, dY, Display);
            Util.DragForm(Options, dX, dY, Display);
        }
        #endregion
        // * * *   Check License

        #region "GetCode"
        private static bool GetCode(double d)
        {
            // get the internal license that we want
            double ii = Util.ToDouble(SetupParameters.I.LicenseCode);

            // This is the distance between the stored code and 10000000 plus the integer part of
            // |sin(d)| × 10000000. For example, |sin(d)| = 0.25 expects 12500000. The result is
            // also kept in the public LicenseNumber.
            LicenseNumber = Math.Abs(ii - 10000000 - (int)Math.Abs(Math.Sin(d) * 10000000));

            // A code off by at most 1 either way is accepted.
            return (LicenseNumber <= 1); // good when within 1
        }
        #endregion

        public override void Messages_MessageReceived(MessageKeys newMessage)
        {
            base.Messages_MessageReceived(newMessage); // probably unneeded for PELTATIA
            switch (newMessage)
            {
                case MessageKeys.DMI:
                    if (Equipment.ComPort <= 0)
                    {
                        // PELTATIA station = RSP DMI minus the signed offset. For example, RSP 1.250 km
                        // with a 0.006 km offset gives 1.244 km. Driving in reverse the offset is
                        // negative, so the result is 1.256 km.
                        App.Devices.DmiDevice.Station.Default = Messages.MessageData.Dmi.Default - PELTATIAApplet.SignedDmiOffsetKm;
                    }
                    else
                    {
                        //    Values are set in the ReceiveData Routine
                    }
                    break;
                case MessageKeys.EVENT:
                    if (Equipment.Status == Status.Running)
                    {
                        // EVENT is ignored while running, so offsets and the encoder counter do
                        // not move in the middle of a survey.
                        return;
                    }
                    // This recomputes the signed offsets from the current direction and options,
                    // then persists the DMI default.
                    InitializeStations();
                    App.Devices.DmiDevice.SaveDefault();
                    break;
            }
        }

        // * * *   Applet Message State change
        /// <summary>
        /// Receive Messages If the state is newly changed from old, do something
        /// </summary>
        /// <param name="newState"></param>
        #region "Messages_StateChanged"
        public override void Messages_StateChanged(States newState)
        {
            base.Messages_StateChanged(newState); // probably unneeded for PELTATIA
            MainApplication.State = newState; // Blindly updating the Main Applet State. (Needed by somebody)
            Logger.I.WriteDebug("Main Application State: {0}", newState.ToString());
        }
        #endregion

        // * * *   Applet Message Status change
        #region "Messages_StatusChanged"
        public override void Messages_StatusChanged(Status newStatus)
        {
            base.Messages_StatusChanged(newStatus); // probably unneeded for PELTATIA
            CheckRspStatus(newStatus);
        }
        #endregion

        // * * *   Routine to do an Ultimate Simple yet effetive Odometer
        #region "GetStationFileText"
        private string GetStationFileText()
        {
            // Both odometers go on one line, so start and stop log entries show the RSP and
            // encoder stations side by side.
            string Temp = "MsgDmi:" + Messages.MessageData.Dmi.FileText;
            Temp += "  EncIf:" + App.Devices.DmiDevice.Station.FileText;
            return Temp;
        }
        #endregion

        // * * *   RSP Equipment Status 
        #region "CheckRspStatus"
        //
        // RSP System Status, Look For Start and Stop
        //
        public void CheckRspStatus(Status NewStatus)
        {
            Logger.I.WriteDebug("Equipment Status: {0}", NewStatus.ToString());
            switch (NewStatus)
            {
                //
                // RSP and PELTATIA are in Date Idle mode
                // Idle is when both units are turned on
                //
                case Status.Idle:
                    EncoderInterface.LcmsEnable = true; // allow PELTATIA Firing square wave
                    Equipment.Status = Status.Idle; // 0
                    break;
                //
                // Prepare for new Startup of RSP and PELTATIA
                // PELTATIA Responds to PrepareForStagingMsg and runs 
                //
                case Status.PrepareForStaging:
                    RspStartFlag = false; // System NOT Started
                    RspStopFlag = false; // System NOT Stopped
                    //
                    //  Parameter Setup 
                    //
                    // 1. Call PELTATIALcms.VerifyCFGFile to look for the cfg file and make sure it contas proper parameters
                    //       if not return false and reqwrite the configuration file parameters
                    // 2. Call PELTATIALcms.WriteCFGFile to uncondtionally write the configuration file
                    // 3. Call PELTATIALcms.Initialze Routines to reverify the configuration file and then write it
                    //
                    //    Call Check_Folder to acquire the current parameters 
                    //
                    if (!PELTATIALcms.VerifyCFGFile())
                    {
                        if (PELTATIALcms.WriteCFGFile())
                        {
                            if (!PELTATIALcms.Initialize())
                            {
                            }
                        }
                        else
                        {
                        }
                    }
                    // Check_Folder must run before the copy. It sets FileFolder, creates the run
                    // folder and may rewrite the drive letter of FileData.Path.
                    Check_Folder();
                    string CfgSource = App.BaseDirectory + "\\LCMSCFG\\AcquisitionParams.cfg";
                    // File.Copy does not overwrite. Staging again under the same run name throws
                    // here, and Equipment.Status is then left unchanged.
                    File.Copy(SyvoVio.Util.LocalPath(CfgSource), SyvoVio.Util.LocalPath(FileFolder + "\\" + Messages.MessageData.FileData.Name + "_PELTATIA.cfg"));
                    //
                    // End of Parameter setup
                    //
                    SendSpeedLimits(); // used with Garmin driver
                    Equipment.Status = Status.PrepareForStaging; // hex A
                    break;
                //
                // PELTATIA RSP Status Staged 
                //
                case Status.Staged:
                    RspStartFlag = true; // System Started
                    RspStartTime = DateTime.Now; // Start Time
                    RspStopFlag = false; // System NOT Stopped
                    // The start station falls back from the status start station to the control
                    // start station, then to the current DMI.
                    double dStation = Messages.MessageData.StatusStartStation.Default;
                    if (Double.IsNaN(dStation))
                    {
                        dStation = Messages.MessageData.CtrlStartStation.Default;
                        // Each fallback is written back so later readers see the chosen start.
                        // CheckPELTATIAStatus Running passes StatusStartStation to PopulateGpsArray.
                        Messages.MessageData.StatusStartStation.Default = dStation;
                    }
                    if (Double.IsNaN(dStation))
                    {
                        dStation = Messages.CurrentDmi;
                        Messages.MessageData.StatusStartStation.Default = dStation;
                    }
                    // The counter uses the same relation as the DMI message handler. For example,
                    // a start of 0.000 km with a 0.006 km offset sets the counter to -0.006 km.
                    App.EncoderInterface.SetCounter(dStation - PELTATIAApplet.SignedDmiOffsetKm);

                    Logger.I.Write("Started at " + GetStationFileText());
                    Equipment.Status = Status.Staged; // hex 04
                    break;
                //
                // RSP is running and collecting data
                //
                case Status.Running:
                    Equipment.Status = Status.Running; // hex 05
                    break;
                        
                //
                // RSP Equipment Status when attempting to Stop RSP Equipment
                //
                case Status.Stopping:
                    // Stopping changes nothing, so Equipment.Status keeps its previous value until
                    // Stopped arrives.
                    break;
                //
                // RSP RSP Status Stopped
                //
                //  The RSP System Is "Totally" Stopped.  
                case Status.Stopped:
                    // RspStartFlag stays set here. It is cleared only when the PELTATIA reaches Stopped
                    // or the RSP prepares for staging again.
                    RspStopFlag = true; // System Stopped
                    RspStopTime = DateTime.Now; // Stop Time
                    Equipment.Status = Status.Stopped; // hex 07
                    Logger.I.Write("Stopped at " + GetStationFileText());
                    break;
                default:
                    break;
            }
        }
        #endregion
        // * * *  Peltatia Open Initial Log File

        #region "OpenPeltatiaLog"
        // The log in use before the run log, taken up again after the run
        private static string MainLogFile = "";
        private void OpenPeltatiaLog()
        {
            if (Logger.I != null)
            {
                // This marker is written to the log in use before the switch.
                Logger.I.Write("======= Switching to PELTATIA logger =======");
                // The log goes to Path\Name\Name_PELTATIA.dtlog, inside the run folder that
                // Check_Folder creates as FileFolder.
                string NewLogFile = Messages.MessageData.FileData.Path + "\\" + Messages.MessageData.FileData.Name + '\\' + Messages.MessageData.FileData.Name + "_PELTATIA.dtlog";
                MainLogFile = Logger.I.FileName;
                Logger.I.Reopen(NewLogFile); // Open and Close Routines will be wholy separate        
                Logger.I.Write("===== PELTATIA Log =====");
            }
        }
        #endregion

        // * *  log remark from rsp on way to peltatia
        #region "PeltatiaLogRemark"
        public void PeltatiaLogRemark(string remark)
        {
            // Each remark is prefixed with the PELTATIA encoder station so it can be placed along the
            // run.
            Logger.I.Write(App.Devices.DmiDevice.Station.FileText + " : " + remark);
        }
        #endregion

        // * * *  Log File Close, do last log entries
        #region "ClosePeltatiaLog"
        private void ClosePeltatiaLog()
        {
            if (Logger.I != null)
            {
                Logger.I.Reopen(MainLogFile); // destroy the PELTATIA file.
            }
            // This is written after Reopen, so the marker lands in the log that is active once the
            // PELTATIA log is left.
            Logger.I.Write("======= Return from PELTATIA logger =======");
        }
        #endregion

        // * * *   PELTATIA Equipment Status
        #region "CheckPELTATIAStatus"
        // * * *   PELTATIA Equipment Status
        public void CheckPELTATIAStatus(Status NewStatus)
        {
            Logger.I.WriteDebug("PELTATIA Status: {0}", NewStatus.ToString());

            switch (NewStatus)
            {
                case Status.Idle:
                    EncoderInterface.LcmsEnable = true; // allow PELTATIA Firing square wave
                    EnableForms();
                    //// App PLays SOunds etc. PELTATIA does nothing
                    PELTATIALcms.Status = Status.Idle; //0
                    break;
                //
                // PELTATIA Prepare for staging 
                case Status.PrepareForStaging:
                    PeltatiaStartFlag = false;
                    PeltatiaStopFlag = false;

                    // ForceNoFire is cleared so each new run may fire unless something sets it
                    // again.
                    ForceNoFire = false;

                    EncoderInterface.LcmsEnable = true; // allow PELTATIA Firing square wave
                    //// 1.  Before Trying to initialize the LCMS, Open the Log File
                    OpenPeltatiaLog();
                    //// 2.  Setup and Verify LCMS
                    PELTATIALcms.StartAcquisition(true); //// Logger parameter Massive Overrun only
                    //// 3. Turn on the system
                    ////   Turn on the LCMS System
                    EnableForms(); // Enable the Forms All the Time
                    //
                    // Streaming Data Collected in the Form and on with the form. (as enabled)
                    //
                    EncoderInterface.LcmsEnable = true; // allow PELTATIA Firing square wave
                    PELTATIALcms.Status = Status.PrepareForStaging; //A
                    break;
                case Status.Running:
                    PeltatiaStartFlag = true;
                    PeltatiaStopFlag = false;
                    /////   Allow RSP To Set The DMI for Start
                    PELTATIALcms.TrigSurvey();
                    EncoderInterface.LcmsEnable = true; // allow PELTATIA Firing square wave
                    // OPen Needed Forms for LCMS Acquisition
                    DisableForms();
                    // This relies on RSP Staged having already filled StatusStartStation, with its
                    // fallbacks, before PELTATIA Running.
                    PELTATIALcms.PopulateGpsArray(Messages.MessageData.StatusStartStation.Default, 0);
                    Logger.I.Write("PELTATIA Started at RSP DMI:" + Messages.MessageData.Dmi.FileText + "  PELTATIA DMI:" + App.Devices.DmiDevice.Station.FileText);

                    PELTATIALcms.Status = Status.Running; // hex 5
                    break;
                //
                // RSP Stopped
                // 	RSP System Has Apparently Stopped
                //  Stop PELTATIA Process'ing Data
                case Status.Stopped:
                    PeltatiaStopFlag = true;
                    Logger.I.Write("Stop Recording");
                    // RspStartFlag is cleared here rather than in the RSP Stopped case, which only
                    // sets RspStopFlag.
                    RspStartFlag = false; // System NOT Started
                    //
                    // Post Stop Processsing:
                    // PELTATIA - Close Streaming Forms
                    // PELTATIA -  Indents files - no problem
                    // PELTATIA - Do not Process Location Files
                    // RSP System - Delete .tpp and .tmp Files from Directory, one set at a time
                    //  
                    EncoderInterface.LcmsEnable = true; // allow PELTATIA Firing square wave
                    // Acquisition must stop before SaveMissedBases so the saved missed bases cover
                    // the whole run.
                    PELTATIALcms.StopAcquisition();
                    // CLose All Streaming Forms
                    DisableForms();
                    //
                    //  This is needed to save the Missed Bases to the Missed Base Profile Archive
                    //
                    PELTATIALcms.SaveMissedBases();
                    PELTATIALcms.Status = Status.Stopped; // Equipment Status
                    //
                    //  Log the PELTATIA Equipment Stop and the RSP Stop Action
                    Logger.I.Write("PELTATIA Stopped at RSP DMI:" + Messages.MessageData.Dmi.FileText + "  PELTATIA DMI:" + App.Devices.DmiDevice.Station.FileText);
                    //  Close the Tempfile for the LCMS Evaluation;
                    ClosePeltatiaLog();

                    PELTATIALcms.Status = Status.Stopped; // Equipment Status
                    break;
                default:
                    break;
            }
        }
        #endregion

        // * * *   Applet Lock Forms
        #region "Lock_Forms"
        public override void Lock_Forms()
        {
            //   Hide the Setup Form in LockDown
            Setup.Hide();
            Options.Hide();
            // EncoderInterface can be null, so it is checked before hiding.
            if (App.EncoderInterface != null)
            {
                App.EncoderInterface.Hide();
            }
            Display.LockDown();
        }
        #endregion

        // * * *   Applet UnLock Forms
        #region "Unlock_Forms"
        public override void Unlock_Forms()
        {
            // Only the display is unlocked. Setup, Options and the encoder window stay hidden
            // until shown elsewhere.
            Display.UnLock();
        }
        #endregion

        // * Helper Function, Create a Folder if needed.
        #region "Create_Folder"
        private static void Create_Folder(string p)
        {
            // A failed create is reported in a message box and then swallowed, so callers carry on
            // as if the folder exists.
            if (!Directory.Exists(SyvoVio.Util.LocalPath(p)))
            {
                try
                {
                    Directory.CreateDirectory(SyvoVio.Util.LocalPath(p));
                }
                catch(Exception Ex)
                {
                    MessageBox.Show("Error creating folder " + p + " : " + $"{Ex.Message}");
                }
            }
        }
        #endregion

        // *  Check for Proper Folders
        #region "Check_Folder"
        public static void Check_Folder()
        {
            //
            // Check the Directory Drive letter - either C or D
            //
            string RootDrive = Messages.MessageData.FileData.Path.Substring(0, 2) + "\\";
            // This needs a path of at least two characters, such as "D:". When that drive root is
            // missing, the first letter becomes C, e.g. "D:\Data" becomes "C:\Data". The change is
            // made to the shared FileData.Path, so the log and cfg copy follow it.
            if (!Directory.Exists(SyvoVio.Util.LocalPath(RootDrive)))
            {
                Messages.MessageData.FileData.Path = "C" + Messages.MessageData.FileData.Path.Substring(1);
            }
            //
            // Create the PELTATIA Folder                   
            //
            FileFolder = Messages.MessageData.FileData.Path + '\\' + Messages.MessageData.FileData.Name;
            Create_Folder(FileFolder);
            string Drive = "";
            string NewFileFolder = FileFolder + "\\PELTATIA";
            // FilePrefix below is Path\Name\PELTATIA\Name followed by a space, e.g.
            // "C:\Data\Run1\PELTATIA\Run1 ".
            Create_Folder(NewFileFolder);
            //// add PELTATIA file prefix 
            FilePrefix = NewFileFolder + "\\" + Messages.MessageData.FileData.Name + ' ';
            //     Create Alternate Folder, if Needed.
            FileBackupPrefix = "";
            if (Drive != "")
            {
                string NewBackupFolder = Drive + "\\PELTATIA";
                Create_Folder(NewBackupFolder);
                FileBackupPrefix = NewBackupFolder + "\\" + Messages.MessageData.FileData.Name + ' ';
            }
        }
        #endregion
        // *  Initialize Proper Stations
        #region "InitializeStations"
        public static void InitializeStations()
        {
            InitializeStations(false);
        }
        public static void InitializeStations(bool Send_SetDmi)
        {
            // Setup and option lengths are stored in metres and converted to km here, e.g. 6 m
            // gives 0.006 km.
            double Units = SetupParameters.I.LongitudinalOffset.Default / 1000; // km
            double SectionLength = OptionParameters.I.SectionLength[OptionParameters.I.Index].Default / 1000; // km
            // Only an exact 1.0 counts as forward. Any other value negates both the offset and the
            // section length.
            if (Messages.MessageData.DmiDirection == 1.0)
            {
                PELTATIAApplet.SignedDmiOffsetKm = Units;
                PELTATIAApplet.SignedSectionLengthKm = SectionLength;
            }
            else
            {
                PELTATIAApplet.SignedDmiOffsetKm = -Units;
                PELTATIAApplet.SignedSectionLengthKm = -SectionLength;
            }
            // A NaN SetStation means there is no station to apply, so the counter is left alone.
            if (!double.IsNaN(App.Devices.DmiDevice.SetStation))
            {
                // For example, SetStation 2.000 km going forward with a 6 m offset sets the
                // counter to 1.994 km.
                App.EncoderInterface.SetCounter(App.Devices.DmiDevice.SetStation - PELTATIAApplet.SignedDmiOffsetKm, Send_SetDmi);
            }
        }
        #endregion

        // * * *   Send the Speed Limits to the GPS
        #region "SendSpeedLimits"
        // * * *   Send the Speed Limits to the GPS
        public static void SendSpeedLimits()
        {
            if (Equipment.SystemType != SystemType.Garmin)
            {
                return;
            }
            string Limits = "SET VELOCITY";
            Limits += " " + SetupParameters.I.SafeSpeed.DefaultText;
            // Index must be within 0..Count-1 or the array access throws.
            int Index = OptionParameters.I.Index;
            Limits += " " + OptionParameters.I.MaximumSpeed[Index].DefaultText;
            // With the defaults this sends "SET VELOCITY" followed by the safe speed and the
            // maximum speed in their DefaultText form.
            Messages.SendMessage(Limits);
        }
        #endregion

        #region "CheckLicense"
        public static bool CheckLicense()
        {
            string sSerials = GetSerials();
            double dLicense = 0;
            for (int i = 0; i < sSerials.Length; i++)
            {
                // Each character code is weighted by ln(i + 2): the first by ln 2, the second by
                // ln 3, and so on. Reordering or swapping serials therefore changes the sum.
                dLicense += sSerials[i] * Math.Log(i + 2);
            }
            return GetCode(dLicense);
        }
        #endregion

        #region "Fire Control"
        /// <summary>
        /// Send command to control whether or not LCMS is allowed to acquire.
        /// </summary>
        /// 
        public static void FireControl()
        {
            // ForceNoFire wins. Otherwise the speed window works from the last fire setting.
            bool LcmsFireList = true;
            //
            //  Force no Fire, overides the fire invention algorithm.
            //
            if (ForceNoFire)
            {
                LcmsFireList = false;
            }
            else
            {
                //  Get Latest Fire Controller setting
                LcmsFireList = EncoderInterface.LcmsFireEnable;

                //  Speed window around the safe speed
                double Goal = SetupParameters.I.SafeSpeed.Default;
                //
                //  Initial checker
                //
                if (Goal > 0)
                {
                    //  get latest velocity
                    double Velocity = EncoderInterface.EncoderVelocity;
                    // Live RSP velocity takes precedence over the encoder velocity.
                    if (Messages.MessageData.Velocity.Live)
                    {
                        Velocity = Messages.MessageData.Velocity.Default;
                    }
                    //
                    //  Lower Speed limit
                    //
                    if (Velocity < Math.Max(Goal - 1, 0.5))
                    {
                        // For example, with Goal 5 firing stops below 4 and starts above 6.
                        // Between 4 and 6 the previous setting is kept, so it does not toggle
                        // around the goal. With a goal near zero the floor of 0.5 still stops
                        // firing when creeping.
                        LcmsFireList = false;
                    }
                    //
                    //  Upper Speed limit
                    //
                    if (Velocity > (Goal + 1))
                    {
                        LcmsFireList = true;
                    }
                }
                //
                //  Otherwise, if the safe speed is not above zero, just make sure firing is allowed.
                //
                else
                {
                    // SafeSpeed may be 0, and any value not above zero turns off the speed window.
                    LcmsFireList = true;
                }
            }

            //
            //  Only Update the Fire Status when the Firing Status has changed. 
            //
            if ((LcmsFireList != EncoderInterface.LcmsFireEnable) || (!LcmsFireList))
            {
                EncoderInterface.LcmsFireEnable = LcmsFireList;
                // Fire control reaches the hardware only when there is a COM port. Otherwise only
                // the flag changes.
                if (Equipment.ComPort > 0)
                {
                    App.EncoderInterface.SendFireControl();
                }
            }
        }
        #endregion

        // ** Disable and Enable Forms to limit the CPU use**//
        #region "DisableForms"
        private void DisableForms()
        {
            // The streaming forms are disabled while running and after stop, which limits CPU use.
            // Idle and staging re-enable them.
            LaserProfile.Enabled = false;
            IntensityImage.Enabled = false;
            RangeImage.Enabled = false;
        }
        #endregion
        #region "EnableForms"
        private void EnableForms()
        {
            LaserProfile.Enabled = true;
            IntensityImage.Enabled = true;
            RangeImage.Enabled = true;
        }
        #endregion
        #endregion
        // * ----   Applet program added code ends here    ---- *  
    }
    #endregion
    #endregion
}
