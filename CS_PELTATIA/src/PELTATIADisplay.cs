/*
 * Runs a status window for a left and right PELTATIALcms scanner pair: it shows station values,
 * missed counts, disk space and traffic-light LEDs, and offers a context menu for setup, options,
 * viewers and exit. Display_Load initialises the hardware and then starts two timers.
 * WatchDog_Tick runs the acquisition cycle: it re-initialises after device changes, restarts
 * acquisition, fetches sections, redraws the viewers and moves the run status through Idle,
 * Prepared, Recording and Stopped via CheckPELTATIAStatus. WatchSnail_Tick refreshes the idle
 * LEDs, the option name and the disk bar every 2 s. The Lost* baselines and the WDC tick counter
 * are shared between the watchdog and CheckMissedProfilesAndSections. The Setup and Options
 * dialogs disable the watchdog and stop acquisition while they are open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SyvoVio;

namespace Applets
{
    public class PELTATIADisplay : Form
    {
        /// <summary>
        /// True from a left-button press that starts a drag until the next mouse-up. MouseMove
        /// ignores every event while it is false.
        /// </summary>
        bool FormMoving = false;
        /// <summary>
        /// Grab point in client coordinates, recorded on the left-button press and subtracted from
        /// each later mouse position to give the drag offset.
        /// </summary>
        int MouseX, MouseY;
        /// <summary>
        /// Watchdog tick counter behind the LED blink patterns. It starts at 0, so after entering
        /// Prepared the first blackout comes on the tick that brings it to 5.
        /// </summary>
        int WDC = 0;
        /// <summary>
        /// Free space, in binary gigabytes, on the drive holding the data path. It is written and
        /// read only in UpdateDiskInfo.
        /// </summary>
        double MainGBFree = 0;
        /// <summary>
        /// Reused on every UpdateForm call: its Default is set to the computed filed position, and
        /// its UserText formats labelFiled.
        /// </summary>
        NumericStation FiledStation = new NumericStation();
        /// <summary>
        /// Baselines for the cumulative PELTATIALcms missed counts. They hold the values seen on
        /// the previous Recording tick and are zeroed on Idle to Prepared and again when recording
        /// begins.
        /// </summary>
        UInt32 LostSections = 0;
        UInt32 LostProfilesLeft = 0;
        UInt32 LostProfilesRight = 0;
        UInt32 LostSectionsLeft = 0;
        UInt32 LostSectionsRight = 0;
        /// <summary>
        /// These intervals are minimum gaps between redraws. The matching times hold the earliest
        /// moment for the next redraw.
        /// </summary>
        const long DisplayROIInterval = 200;   // ms
        const long DisplayImagesInterval = 500; // ms
        /// <summary>
        /// Both gates start at construction time, so the first redraws can happen as soon as the
        /// clock passes the moment the form was created.
        /// </summary>
        DateTime DisplayROITime = DateTime.Now;
        DateTime DisplayImagesTime = DateTime.Now;

        /// <summary>
        /// Main cycle timer. Its handler stops it on entry and restarts it on exit. The Setup and
        /// Options handlers disable it while their dialogs are open.
        /// </summary>
        private System.Windows.Forms.Timer WatchDog;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OptionstoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetuptoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EncoderInterfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewLaserProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewIntensityImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewRangeImageToolStripMenuItem;
        private System.Windows.Forms.Label ledRSP;
        private System.Windows.Forms.Label ledDCC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelStationUnit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelDMI;
        private System.Windows.Forms.Label labelFiled;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelProfilesLeft;
        private System.Windows.Forms.Label labelProfilesRight;
        private System.Windows.Forms.Label labelImagesRight;
        private System.Windows.Forms.Label labelImagesLeft;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelMainFree;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labelGainLeft;
        private System.Windows.Forms.Label labelGain100Left;
        private System.Windows.Forms.Label labelGainRight;
        private System.Windows.Forms.Label labelGain100Right;
        private System.Windows.Forms.Label labelIntensityRight;
        private System.Windows.Forms.Label labelIntensity100Right;
        private System.Windows.Forms.Label labelIntensityLeft;
        private System.Windows.Forms.Label labelIntensity100Left;
        private System.Windows.Forms.Label labelGBMain;
        private System.Windows.Forms.Label labelGB100Main;
        private System.Windows.Forms.Label labelCPU;
        private System.Windows.Forms.Label labelCPU100;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Slow timer with a 2000 ms interval, set in InitializeComponent. It drives UpdateSnail.
        /// </summary>
        private System.Windows.Forms.Timer WatchSnail;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Also assigned as the form's ContextMenuStrip. LockDown and UnLock toggle its Enabled
        /// state, and PopUpMenu_Opening cancels it outside Idle.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip PopUpMenu;
        private System.Windows.Forms.Label labelSections;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label LedRed;
        private System.Windows.Forms.Label LedYellow;
        private System.Windows.Forms.Label LedGreen;
        private System.Windows.Forms.Label LeftGreen;
        private System.Windows.Forms.Label RightGreen;
        private System.Windows.Forms.Label LeftRed;
        private System.Windows.Forms.Label RightRed;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// Owns the timers, the tooltip and the context menu created in InitializeComponent, and is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls first, because the localisation calls below work on the controls
        /// that InitializeComponent creates.
        /// </summary>
        public PELTATIADisplay()
        {
            InitializeComponent();
            App.DataBaseText.GetLocalizedForm(this, toolTip1);
            // PopUpMenu is not among the form's Controls, so it is localised in a separate call
            // keyed by the form Name.
            App.DataBaseText.GetLocalizedControl(PopUpMenu, Name);
            // The help item is shown only when a help file name is configured.
            helpToolStripMenuItem.Visible = (Util.HelpFileName() != "");
        }

        /// <summary>
        /// The view check states are restored before the viewer windows take their visibility from
        /// them. The timers start last, so the first tick sees initialised hardware and labels.
        /// </summary>
        private void Display_Load(object sender, System.EventArgs e)
        {
            // The saved form settings are loaded before the size check, so Util.CheckFormSize runs
            // on the restored layout.
            Icon = App.Icon;
            App.DataBase.LoadForm(this, true);
            Util.CheckFormSize(this, labelMessage);
            // Setup and Options are always shown. The encoder item depends on the COM port, and
            // Exit depends on the command line.
            SetuptoolStripMenuItem.Visible = true;
            OptionstoolStripMenuItem.Visible = true;
            // The encoder port is opened, and its menu item shown, only when a COM port number
            // above 0 is configured.
            if (Equipment.ComPort > 0)
            {
                App.EncoderInterface.OpenPort();
                EncoderInterfaceToolStripMenuItem.Visible = true;
                App.EncoderInterface.SetCounter();
            }
            // The Exit item is hidden when Command.NoExitMenu is set. Right-click Exit is then
            // unavailable.
            exitToolStripMenuItem.Visible = !Command.NoExitMenu;
            // LoadControls restores the three view check states. It must come before the three
            // lines below, which copy those states into the viewer windows.
            LoadControls();
            PELTATIAApplet.LaserProfile.Visible = ViewLaserProfileToolStripMenuItem.Checked;
            PELTATIAApplet.IntensityImage.Visible = ViewIntensityImageToolStripMenuItem.Checked;
            PELTATIAApplet.RangeImage.Visible = ViewRangeImageToolStripMenuItem.Checked;
            // The CPU load bar and its caption are always hidden here, and nothing else in this
            // form updates labelCPU.
            labelCPU.Visible = false;
            labelCPU100.Visible = false;
            label13.Visible = false;
            Util.CheckFormVicinity(this, App.Poster, 600);

            labelMessage.Text = App.DataBaseText.GetLocalizedText("Initializing Hardware");
            // During hardware initialisation only LedYellow gets a set flag, so the start-up
            // pattern is yellow alone.
            LedRed.Image = Util.GetLedImage32(false, false, false);
            LedYellow.Image = Util.GetLedImage32(false, true, false);
            LedGreen.Image = Util.GetLedImage32(false, false, false);
            // The calibration file is chosen before LcmsInitialize, which may write the
            // configuration file and then initialise the scanners.
            PELTATIALcms.SetCalibFile();
            // On failure LcmsInitialize has already written a red message, so no further action is
            // taken here.
            if (!LcmsInitialize())
            {
            }
            else
            {
                // The licence message is shown only when initialisation succeeded. Otherwise the
                // initialisation error text stays in place.
                if (!PELTATIAApplet.CheckLicense() && !PELTATIAApplet.PELTATIASimulates)
                {
                    labelMessage.Text = App.DataBaseText.GetLocalizedText("Check License");
                }
                else
                {
                    labelMessage.Text = "";
                }
            }
            // Both refreshes run once before the timers start. Without them the disk bar and
            // option name would stay blank until the first 2 s WatchSnail tick.
            UpdateForm();
            UpdateSnail();
            // With NoFormResize the border becomes a fixed dialog frame, so the user cannot resize
            // the form.
            if (Command.NoFormResize) FormBorderStyle = FormBorderStyle.FixedDialog;
            WatchDog.Start();
            WatchSnail.Start();
        }

        /// <summary>
        /// The scanners are always uninitialised. The layout is saved only in the Normal window
        /// state, so minimised or maximised bounds are never stored.
        /// </summary>
        private void Display_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The scanners are released before the layout is saved, whatever the window state.
            PELTATIALcms.UnInitialize();
            if (WindowState == FormWindowState.Normal)
            {
                SaveControls();
                App.DataBase.SaveForm(this);
            }
        }

        public void Terminate()
        {
        }
        //==================================================================================

        private void LoadControls()
        {
            // Each key is the menu item's name stored under the form Name. SaveControls uses the
            // same keys, so renaming one side breaks the round trip.
            ViewLaserProfileToolStripMenuItem.Checked = App.DataBase.LoadBool(this.Name, "ViewLaserProfileToolStripMenuItem", ViewLaserProfileToolStripMenuItem.Checked);
            ViewIntensityImageToolStripMenuItem.Checked = App.DataBase.LoadBool(this.Name, "ViewIntensityImageToolStripMenuItem", ViewIntensityImageToolStripMenuItem.Checked);
            ViewRangeImageToolStripMenuItem.Checked = App.DataBase.LoadBool(this.Name, "ViewRangeImageToolStripMenuItem", ViewRangeImageToolStripMenuItem.Checked);
        }

        private void SaveControls()
        {
            // Called only from Display_FormClosing in the Normal window state, so the view choices
            // are saved along with the form layout.
            App.DataBase.SavePara(this.Name, "ViewLaserProfileToolStripMenuItem", ViewLaserProfileToolStripMenuItem.Checked);
            App.DataBase.SavePara(this.Name, "ViewIntensityImageToolStripMenuItem", ViewIntensityImageToolStripMenuItem.Checked);
            App.DataBase.SavePara(this.Name, "ViewRangeImageToolStripMenuItem", ViewRangeImageToolStripMenuItem.Checked);
        }

        //==================================================================================

        public void LockDown()
        {
            // MouseDown checks PopUpMenu.Enabled before showing the menu, so right-clicks show
            // nothing while the form is locked down.
            PopUpMenu.Enabled = false;
        }

        public void UnLock()
        {
            PopUpMenu.Enabled = true;
        }

        //==================================================================================

        private void UpdateDiskInfo()
        {
            // Both totals start at 0. If no drive matches the data path they stay 0, and the bar
            // and text are hidden below.
            Int64 total = 0;
            Int64 avail = 0;
            string drivePath = Messages.MessageData.FileData.Path;

            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo drive in drives)
            {
                // The test compares only the first character, and the comparison is
                // case-sensitive. A path "d:\data" does not match the drive named "D:\", and an
                // empty path skips every drive so drivePath[0] is never read.
                if (drivePath != "" && drive.Name[0] == drivePath[0])
                {
                    total = drive.TotalSize;
                    avail = drive.AvailableFreeSpace;
                }
            }
            // The constant 1024^3 gives binary gigabytes, so 107374182400 bytes show as 100.00 GB.
            double GB = (double)(1024 * 1024 * 1024);
            // When no drive matched, avail is 0, so MainGBFree becomes 0 and the zero-total branch
            // hides everything.
            MainGBFree = (Int64)avail / GB;
            double totalGB = (double)total / GB;
            // A zero total means an empty path, no matching drive, or a drive that reports zero
            // size.
            if (totalGB == 0)
            {
                labelMainFree.Visible = false;
                labelGBMain.Visible = false;
                labelGB100Main.Visible = false;
            }
            else
            {
                labelMainFree.Visible = true;
                labelGBMain.Visible = true;
                labelGB100Main.Visible = true;
                // The filled part of the bar shows used space. With a 113 px bar, 500 GB total and
                // 100 GB free, it is 90 px wide.
                labelGBMain.Width = (int)(labelGB100Main.Width * (totalGB - MainGBFree) / totalGB);
                // Colours step down at the warning level and at twice that level. With a warning
                // of 10 GB, the bar is red below 10, orange from 10 to below 20, and lime above
                // that.
                if (MainGBFree < SetupParameters.I.DiskSpaceWarning)
                {
                    labelGBMain.BackColor = Color.Red;
                }
                else if (MainGBFree < 2 * SetupParameters.I.DiskSpaceWarning)
                {
                    labelGBMain.BackColor = Color.Orange;
                }
                else
                {
                    labelGBMain.BackColor = Color.Lime;
                }
                // A non-zero total needs a matching drive, which needs a non-empty path, so
                // drivePath[0] exists here. For example, 123.456 GB free on D shows "D: 123.46 GB
                // Free".
                labelMainFree.Text = String.Format(drivePath[0].ToString() + ": {0:0.00} GB Free", MainGBFree);
            }
        }

        //==================================================================================

        private void ShowLastResult()
        {
            // An empty result text leaves the current message and its colour unchanged.
            string text = PELTATIALcms.LastResultText;
            if (text == "")
            {
                return;
            }
            // The red colour is not reset here. Only a successful LcmsInitialize sets it back to
            // ControlText.
            labelMessage.ForeColor = Color.Red;
            labelMessage.Text = text;
        }

        private bool LcmsInitialize()
        {
            // The configuration file is written only when verification fails. A failed write
            // returns false before Initialize is attempted.
            if (!PELTATIALcms.VerifyCFGFile())
            {
                if (!PELTATIALcms.WriteCFGFile())
                {
                    labelMessage.ForeColor = Color.Red;
                    labelMessage.Text = App.DataBaseText.GetLocalizedText("CFG Write FAILED!");
                    return false;
                }
            }
            // The result decides both the message colour and the return value, which callers use
            // only for its side effect on labelMessage.
            bool iflag = PELTATIALcms.Initialize();
            if (!iflag)
            {
                labelMessage.ForeColor = Color.Red;
                string text = PELTATIALcms.LastResultText;
                if (text == "")
                {
                    // Used when Initialize fails without leaving any result text.
                    text = App.DataBaseText.GetLocalizedText("CHECK ALL CABLES and LUT files");
                }
                labelMessage.Text = text;
            }
            else
            {
                // Success restores the normal colour, so later messages such as status names are
                // not shown in red left over from an earlier failure.
                labelMessage.ForeColor = SystemColors.ControlText;
            }
            return iflag;
        }

        /// <summary>
        /// In this form it runs once at load and at the end of every watchdog tick. It refreshes
        /// the side LEDs and the station and filed labels, and calls WalkingTheDog each time.
        /// </summary>
        public void UpdateForm()
        {
            if (Equipment.StatusChanged)
            {
            }
            // Each side's green LED is lit in simulation, or when that side of the scanner pair is
            // initialised.
            LeftGreen.Image = Util.GetLedImageRound(false, false, Command.SimulationMode || PELTATIALcms.InitializedLeft);
            RightGreen.Image = Util.GetLedImageRound(false, false, Command.SimulationMode || PELTATIALcms.InitializedRight);
            // Both red side LEDs follow the single LcmsFireEnable flag, so they always show the
            // same state.
            LeftRed.Image = Util.GetLedImageRound(EncoderInterface.LcmsFireEnable, false, false);
            RightRed.Image = Util.GetLedImageRound(EncoderInterface.LcmsFireEnable, false, false);
            Program.Applet.WalkingTheDog();
            try
            {
                labelDMI.Text = App.Devices.DmiDevice.Station.UserText;
                labelStationUnit.Text = App.Devices.DmiDevice.Station.UnitLabel();
            }
            catch { }   // ignore station here if not set up (display blank)
            // A NaN road section station leaves the filed label showing its previous text.
            if (!double.IsNaN(PELTATIALcms.RoadSectionStation.Default))
            {
                // The filed position is the road section station plus the signed section length.
                FiledStation.Default = PELTATIALcms.RoadSectionStation.Default + PELTATIAApplet.SignedSectionLengthKm;
                labelFiled.Text = FiledStation.UserText;
            }
        }

        /// <summary>
        /// The PELTATIALcms counters are cumulative. Each tick logs only the growth since the previous
        /// tick and then stores the new values as the baseline. For example, a previous
        /// left-profile count of 12 and a current count of 15 log "3 Left side Profiles missed".
        /// </summary>
        private void CheckMissedProfilesAndSections()
        {
            // All five counts are read once, so the comparisons and the new baselines below use
            // the same values even if the counters move during the call.
            UInt32 sect = PELTATIALcms.MissedSections;
            UInt32 leftp = PELTATIALcms.MissedProfilesLeft;
            UInt32 rightp = PELTATIALcms.MissedProfilesRight;
            UInt32 left = PELTATIALcms.MissedSectionsLeft;
            UInt32 right = PELTATIALcms.MissedSectionsRight;
            if (LostSections != sect)
            {
                // A change in the missed-section count lights red and restarts the WDC cycle,
                // which delays the green restore.
                LedRed.Image = Util.GetLedImage32(true, false, false);
                WDC = 0;
            }
            // The total missed-section count is never logged. It only lights the red LED and
            // resets WDC.
            LostSections = sect;
            if (LostProfilesLeft != leftp)
            {
                // The remark is written only when this count differs from its baseline, so
                // unchanged counts add nothing to the log.
                Program.Applet.PeltatiaLogRemark((leftp - LostProfilesLeft).ToString() + " Left side Profiles missed");
            }
            if (LostProfilesRight != rightp)
            {
                Program.Applet.PeltatiaLogRemark((rightp - LostProfilesRight).ToString() + " Right side Profiles missed");
            }
            if (LostSectionsLeft != left)
            {
                Program.Applet.PeltatiaLogRemark((left - LostSectionsLeft).ToString() + " Left side Sections missed");
            }
            if (LostSectionsRight != right)
            {
                Program.Applet.PeltatiaLogRemark((right - LostSectionsRight).ToString() + " Right side Sections missed");
            }
            LostProfilesLeft = leftp;
            LostProfilesRight = rightp;
            LostSectionsLeft = left;
            LostSectionsRight = right;
        }

        /// <summary>
        /// Maps a status to an English key and localises it. Any status not listed leaves
        /// labelMessage unchanged.
        /// </summary>
        private void ShowStatus(Status newStatus)
        {
            string mess = "";
            switch (newStatus)
            {
                case Status.PeltatiaIdle:
                    mess = "Idle";
                    break;
                case Status.PeltatiaPrepared:
                    mess = "Prepared";
                    break;
                case Status.PeltatiaReady:
                    mess = "Ready";
                    break;
                case Status.PeltatiaStarted:
                    mess = "Started";
                    break;
                case Status.PeltatiaRecording:
                    mess = "Recording";
                    break;
                case Status.PeltatiaStopped:
                    mess = "Stopped";
                    break;
            }
            if (mess != "")
            {
                labelMessage.Text = App.DataBaseText.GetLocalizedText(mess);
            }
        }
        //==================================================================================

        private void UpdateImages()
        {
            // The laser profile is redrawn at most once per DisplayROIInterval, and only when a
            // new ROI is flagged. The flags are then cleared so that the next redraw waits for
            // fresh data.
            if (PELTATIAApplet.LaserProfile.Visible && (PELTATIALcms.DoDisplayROILeft || PELTATIALcms.DoDisplayROIRight) && DateTime.Now > DisplayROITime)
            {
                PELTATIAApplet.LaserProfile.UpdateImages();
                // The next slot counts from the moment of drawing, not from the previous slot, so
                // the gap between redraws is at least the interval plus the draw time.
                DisplayROITime = DateTime.Now.AddMilliseconds(DisplayROIInterval);
                PELTATIALcms.DoDisplayROILeft = false;
                PELTATIALcms.DoDisplayROIRight = false;
            }
            // The intensity and range images share one 500 ms gate. The gate advances even when
            // nothing was drawn.
            if (DateTime.Now > DisplayImagesTime)
            {
                if (PELTATIAApplet.IntensityImage.Visible && PELTATIALcms.DoDisplayIntensity)
                {
                    PELTATIAApplet.IntensityImage.UpdateImages();
                    // The flag is cleared only when the viewer is visible and drew. While the
                    // viewer is hidden the flag stays set, and the intensity bars below do not
                    // change.
                    PELTATIALcms.DoDisplayIntensity = false;
                    // Intensities must lie in 0..255, because Color.FromArgb throws outside that
                    // range. The value sets both the grey shade and the bar length.
                    labelIntensityLeft.BackColor = Color.FromArgb(PELTATIALcms.LeftIntensity, PELTATIALcms.LeftIntensity, PELTATIALcms.LeftIntensity);
                    labelIntensityRight.BackColor = Color.FromArgb(PELTATIALcms.RightIntensity, PELTATIALcms.RightIntensity, PELTATIALcms.RightIntensity);
                    // The bar length is the full bar width scaled by intensity/256. A 113 px bar
                    // at intensity 128 gives 56 px.
                    labelIntensityLeft.Width = labelIntensity100Left.Width * PELTATIALcms.LeftIntensity / 256;
                    labelIntensityRight.Width = labelIntensity100Right.Width * PELTATIALcms.RightIntensity / 256;
                }
                if (PELTATIAApplet.RangeImage.Visible && PELTATIALcms.DoDisplayRange)
                {
                    PELTATIAApplet.RangeImage.UpdateImages();
                    // As with intensity, a hidden range viewer leaves DoDisplayRange set until the
                    // viewer is shown again.
                    PELTATIALcms.DoDisplayRange = false;
                }
                DisplayImagesTime = DateTime.Now.AddMilliseconds(DisplayImagesInterval);
            }
        }

        /// <summary>
        /// Returns true when any one test passes: the filed station has reached the stop station,
        /// 20 s have passed since RspStopTime, or velocity is below 2. If the station lookup
        /// throws, only the time and velocity tests decide.
        /// </summary>
        private bool TestPassedEnd()
        {
            try
            {
                // The same sum that UpdateForm shows as the filed position, compared against the
                // stop station from the message data.
                double LcmsStationNow = PELTATIALcms.RoadSectionStation.Default + PELTATIAApplet.SignedSectionLengthKm;
                double EndStation = Messages.MessageData.StatusStopStation.Default;
                // The comparison uses the same DmiDirection sign trick as the start test, so the
                // end is detected in either direction.
                if (Messages.MessageData.DmiDirection * LcmsStationNow >= Messages.MessageData.DmiDirection * EndStation) return true;
            }
            catch {}    // ignore station not set up
            // The time test passes once 20 s have gone by after PELTATIAApplet.RspStopTime, even
            // if the station and velocity tests never pass.
            if (DateTime.Now > PELTATIAApplet.RspStopTime.AddSeconds(20)) return true;
            if (Messages.MessageData.Velocity.Default < 2) return true;
            return false;
        }

        /// <summary>
        /// Runs on the WatchDog timer, whose interval is never set here, so it keeps the Windows
        /// Forms default of 100 ms. The timer is stopped on entry and restarted on exit, so a slow
        /// tick, such as a hardware call, cannot overlap the next one. On the ExitFlag path the
        /// method returns without restarting the timer.
        /// </summary>
        private void WatchDog_Tick(object sender, System.EventArgs e)
        {
            WatchDog.Stop();

            if (App.ExitFlag)
            {
                // The timer stays stopped on this path, so no further ticks run during shutdown.
                Program.MainExit();
                return;
            }

            // On a system change the DMI device is reloaded and the calibration and scale flags
            // are not cleared here. In either case the scanners are initialised again so that any
            // result text is shown.
            if (App.Devices.DmiDevice.CalibrationChanged || App.Devices.DmiDevice.ScaleChanged || Messages.MessageData.SystemChange)
            {
                // Each flag that triggered the re-initialisation is logged separately before any
                // flag is cleared.
                if (App.Devices.DmiDevice.CalibrationChanged) Logger.I.Write("CalibrationChanged");
                if (App.Devices.DmiDevice.ScaleChanged) Logger.I.Write("ScaleChanged");
                if (Messages.MessageData.SystemChange)
                {
                    Logger.I.Write("SystemChange");
                    // SystemChange is cleared before the DMI device is reloaded, so the next tick
                    // does not repeat the reload.
                    Messages.MessageData.SystemChange = false;
                    App.Devices.DmiDevice.LoadDevice();
                }
                else
                {
                    App.Devices.DmiDevice.CalibrationChanged = false;  // done here as this form is on top
                    App.Devices.DmiDevice.ScaleChanged = false;         // done here as this form is on top
                }
                // The return value is ignored. LcmsInitialize is called only for the message it
                // leaves in labelMessage.
                if (!LcmsInitialize())  // show LCMS lastresult text if there is one
                {
                }
            }
            if (PELTATIALcms.Initialized)
            {
                // If acquisition has stopped while initialised, it is restarted on every tick
                // until it runs.
                if (!PELTATIALcms.AcquisitionStarted())
                {
                    SyvoVio.Logger.I.WriteDebug("WatchDog: Acq NOT Started, Re-StartAcq");
                    if (!PELTATIALcms.StartAcquisition(false))
                    {
                        ShowLastResult();
                    }
                }
                // FireControl runs on every initialised tick, after the acquisition restart
                // attempt and before sections are fetched.
                PELTATIAApplet.FireControl();
                // Sections are fetched with the current view choices, so hidden viewers are not
                // asked for data.
                PELTATIALcms.GetSection(ViewLaserProfileToolStripMenuItem.Checked, ViewIntensityImageToolStripMenuItem.Checked, ViewRangeImageToolStripMenuItem.Checked);
                // UpdateImages runs after GetSection in the same tick, so display flags raised by
                // that fetch can be drawn without waiting a tick.
                UpdateImages();
            }
            else
            {
                // Without initialised scanners, simulation still runs FireControl with ForceNoFire
                // cleared.
                if (Command.SimulationMode)
                {
                    // In simulation ForceNoFire is cleared on every tick, so any value set
                    // elsewhere lasts at most until the next tick.
                    PELTATIAApplet.ForceNoFire = false;
                    PELTATIAApplet.FireControl();
                }
                else
                {
                    SyvoVio.Logger.I.WriteDebug("WatchDog: LCMS NOT Initialized!");
                }
            }

            Status nextStatus = PELTATIALcms.Status;
            // nextStatus starts as the current PELTATIALcms status and changes only for the status
            // pairs listed below. Any other pair leaves it equal, and then CheckPELTATIAStatus is not
            // called.
            if (Equipment.Status != PELTATIALcms.Status)
            {
                switch (PELTATIALcms.Status)
                {
                    case Status.PeltatiaIdle:
                        switch (Equipment.Status)
                        {
                            case Status.PeltatiaPrepared:
                                // Going from Idle to Prepared clears the missed counts and labels
                                // so that a new run starts from zero.
                                labelSections.Text = "";
                                labelProfilesLeft.Text = "";
                                labelProfilesRight.Text = "";
                                labelImagesLeft.Text = "";
                                labelImagesRight.Text = "";
                                LostSections = 0;
                                LostProfilesLeft = 0;
                                LostProfilesRight = 0;
                                LostSectionsLeft = 0;
                                LostSectionsRight = 0;
                                nextStatus = Status.PeltatiaPrepared;    // no recording, report anyway
                                break;
                        }
                        break;
                    case Status.PeltatiaPrepared:
                        switch (Equipment.Status)
                        {
                            default:
                                // In Prepared, any equipment status other than Started or
                                // Recording sends the status back to Idle.
                                nextStatus = Status.PeltatiaIdle;    // no recording, report anyway
                                break;
                            case Status.PeltatiaStarted:
                            case Status.PeltatiaRecording:
                                // Both sides are multiplied by DmiDirection so one comparison
                                // serves either travel direction. With direction -1, station 4.2
                                // and start 4.5, -4.2 >= -4.5 holds, so recording begins once the
                                // station has come down to the start.
                                if (Messages.MessageData.DmiDirection * App.Devices.DmiDevice.Station.Default >= Messages.MessageData.DmiDirection * Messages.MessageData.StatusStartStation.Default)
                                {
                                    nextStatus = Status.PeltatiaRecording;
                                    // The baselines are zeroed as recording begins, so the first
                                    // missed-count difference logged is measured from zero.
                                    LostSections = 0;
                                    LostProfilesLeft = 0;
                                    LostProfilesRight = 0;
                                    LostSectionsLeft = 0;
                                    LostSectionsRight = 0;
                                }
                                break;
                        }
                        break;
                    case Status.PeltatiaRecording:
                        switch (Equipment.Status)
                        {
                            // While recording, a Stopped or Idle equipment status ends the run
                            // only once TestPassedEnd passes. Until then the status stays
                            // Recording and the test repeats on every tick.
                            case Status.PeltatiaStopped:
                                if (TestPassedEnd())
                                {
                                    nextStatus = Status.PeltatiaStopped;
                                }
                                break;
                            case Status.PeltatiaIdle:
                                if (TestPassedEnd())
                                {
                                    nextStatus = Status.PeltatiaStopped;
                                }
                                break;
                        }
                        break;
                    case Status.PeltatiaStopped:
                        {
                            // Stopped always moves on to Idle on the next differing tick.
                            nextStatus = Status.PeltatiaIdle;
                        }
                        break;
                }
            }
            if (nextStatus != PELTATIALcms.Status)
            {
                // The requested status is handed on. Whether PELTATIALcms.Status actually changes
                // depends on CheckPELTATIAStatus.
                Program.Applet.CheckPELTATIAStatus(nextStatus);
                // ShowStatus reads PELTATIALcms.Status after CheckPELTATIAStatus returns, so the message
                // shows the status as it stands after that call rather than nextStatus.
                ShowStatus(PELTATIALcms.Status);
            }
            // WDC counts ticks for the LED patterns below. It is reset at 10 and also by
            // CheckMissedProfilesAndSections when the section count changes.
            WDC++;
            // The switch reads the status as it stands after any change above, so a tick that
            // enters Recording already counts misses.
            switch (PELTATIALcms.Status)
            {
                case Status.PeltatiaIdle:
                    // In Idle, an inactive scanner set is restarted on each tick. This is what
                    // resumes acquisition after Setup or Options stop it.
                    if (!PELTATIAApplet.PELTATIASimulates && !PELTATIALcms.Active)
                    {
                        SyvoVio.Logger.I.WriteDebug("WatchDog: Status Idle, LCMS NOT Active!");
                        if (!PELTATIALcms.StartAcquisition(false))
                        {
                            ShowLastResult();
                        }
                    }
                    break;
                case Status.PeltatiaPrepared:
                    // In Prepared the LEDs go dark at tick 5 and yellow lights at tick 10, so
                    // yellow blinks with a 10-tick cycle.
                    if (WDC == 5)
                    {
                        LedRed.Image = Util.GetLedImage32(false, false, false);
                        LedYellow.Image = Util.GetLedImage32(false, false, false);
                        LedGreen.Image = Util.GetLedImage32(false, false, false);
                    }
                    if (WDC >= 10)
                    {
                        LedRed.Image = Util.GetLedImage32(false, false, false);
                        LedYellow.Image = Util.GetLedImage32(false, true, false);
                        LedGreen.Image = Util.GetLedImage32(false, false, false);
                        WDC = 0;
                    }
                    // The filed label is cleared on each Prepared tick, but UpdateForm rewrites it
                    // at the end of the tick whenever the road section station is not NaN.
                    labelFiled.Text = "";
                    break;
                case Status.PeltatiaRecording:
                    // Misses are counted only in Recording. Counts that change during Prepared are
                    // not logged, because the baselines are zeroed as recording starts.
                    CheckMissedProfilesAndSections();
                    // The labels are written only when a count is nonzero, so they stay blank
                    // until the first miss after they were cleared on entering Prepared.
                    if (LostSections != 0) labelSections.Text = LostSections.ToString();
                    if (LostProfilesLeft != 0) labelProfilesLeft.Text = LostProfilesLeft.ToString();
                    if (LostProfilesRight != 0) labelProfilesRight.Text = LostProfilesRight.ToString();
                    // These two labels are written on every Recording tick, zeros included, but
                    // they are hidden in InitializeComponent and nothing here makes them visible.
                    labelImagesLeft.Text = PELTATIALcms.MissedProfilesLeftBase.ToString();
                    labelImagesRight.Text = PELTATIALcms.MissedProfilesRightBase.ToString();
                    // While recording, green is restored only every 10 ticks. A red LED lit by a
                    // missed section therefore stays on for up to 10 ticks after the last change.
                    if (WDC >= 10)
                    {
                        LedRed.Image = Util.GetLedImage32(false, false, false);
                        LedYellow.Image = Util.GetLedImage32(false, false, false);
                        LedGreen.Image = Util.GetLedImage32(true, false, false);
                        WDC = 0;
                    }
                    break;
                // In Stopped the LEDs keep whatever images they had at the end of recording until
                // the status moves on to Idle.
                case Status.PeltatiaStopped:
                    break;
            }
            UpdateForm();
            // Restarting last means the interval counts from the end of this tick, so a slow tick
            // lengthens the cycle instead of overlapping it.
            WatchDog.Start();
        }

        /// <summary>
        /// Called every 2 s by WatchSnail and once at load.
        /// </summary>
        private void UpdateSnail()
        {
            // The main LEDs are set here only while Idle, because the watchdog owns them in the
            // other states. Messages.Client must be a SocketClient for the casts to succeed.
            if (PELTATIALcms.Status == Status.PeltatiaIdle)
            {
                bool b = Command.SimulationMode || (PELTATIALcms.Initialized && ((SocketClient)Messages.Client).Connected);
                // Outside simulation, y is always !b, so yellow lights together with red. In
                // simulation, only green lights.
                bool y = !Command.SimulationMode && (!PELTATIALcms.Initialized || !((SocketClient)Messages.Client).Connected);
                LedRed.Image = Util.GetLedImage32(!b, false, false);
                LedYellow.Image = Util.GetLedImage32(false, y, false);
                LedGreen.Image = Util.GetLedImage32(false, false, b);
            }
            // Replaces label5's text with the name of the current operating option, picked by
            // OptionParameters.I.Index.
            label5.Text = OptionParameters.I.Name[OptionParameters.I.Index];
            // Disk space is checked only on this slow path, not on every watchdog tick.
            UpdateDiskInfo();
        }

        private void WatchSnail_Tick(object sender, System.EventArgs e)
        {
            // Uses the same stop-and-restart pattern as WatchDog_Tick, so the 2 s interval counts
            // from the end of UpdateSnail.
            WatchSnail.Stop();
            UpdateSnail();
            WatchSnail.Start();
        }
        //==================================================================================

        private void Display_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu is shown only in Idle. Because the form's ContextMenuStrip is also
                // PopUpMenu, PopUpMenu_Opening repeats the Idle check for menus opened by other
                // means.
                if (PELTATIALcms.Status == Status.PeltatiaIdle)
                {
                    if (PopUpMenu.Enabled)
                    {
                        PopUpMenu.Show(this, e.X, e.Y);
                    }
                }
            }
            else if (e.Button == MouseButtons.Left && !PopUpMenu.Visible)
            {
                // With NoFormMove no drag starts, so FormMoving stays false and MouseMove does
                // nothing.
                if (Command.NoFormMove) return;
                MouseX = e.Location.X;
                MouseY = e.Location.Y;
                Cursor = Cursors.SizeAll;
                FormMoving = true;
            }
        }

        private void Display_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!FormMoving) return;
            // The offset is taken from the grab point in client coordinates, so each move event
            // passes only the change since the form last moved.
            int MoveX = e.Location.X - MouseX;
            int MoveY = e.Location.Y - MouseY;
            // Only the offset is passed. Program.Applet.DragForms decides which forms move.
            Program.Applet.DragForms(MoveX, MoveY);
        }

        private void Display_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (FormMoving)
            {
                Cursor = Cursors.Default;
                FormMoving = false;
            }
            // Every left-button release hands focus back through Messages.ReleaseFocus, whether or
            // not a drag took place.
            if (e.Button == MouseButtons.Left)
            {
                Messages.ReleaseFocus();
            }
        }

        private void Display_ResizeEnd(object sender, System.EventArgs e)
        {
            Messages.ReleaseFocus();
        }

        //==================================================================================

        private double GetStation()
        {
            // Falls back in order: the current DMI value from Messages, then the DMI device
            // station, then 0. When both are NaN the result is 0.
            double station = Messages.CurrentDmi;
            if (Double.IsNaN(station)) station = App.Devices.DmiDevice.Station.Default;
            if (Double.IsNaN(station)) station = 0;
            return station;
        }

        /// <summary>
        /// The watchdog and acquisition are halted while the modal dialog is open, so no tick
        /// touches the scanners during setup. Acquisition is restarted by a later tick.
        /// </summary>
        private void SetuptoolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The watchdog is disabled first, so no tick can restart acquisition or touch the
            // scanners while the modal dialog is open.
            WatchDog.Enabled = false;
            PELTATIALcms.StopAcquisition();
            labelMessage.Text = "";
            Util.CheckFormVicinity(this, PELTATIAApplet.Setup, 50);
            PELTATIAApplet.Setup.TopMost = true;
            PELTATIAApplet.Setup.ShowDialog();
            // With unchanged parameters nothing is re-initialised, and acquisition stays stopped
            // until an Idle tick restarts it.
            if (PELTATIAApplet.Setup.ParametersChanged)
            {
                if (!PELTATIAApplet.CheckLicense() && !PELTATIAApplet.PELTATIASimulates)
                {
                    labelMessage.Text = App.DataBaseText.GetLocalizedText("Check License");
                }
                // The current station is handed to the DMI device before the stations are
                // initialised again, so the displayed position carries over.
                App.Devices.DmiDevice.SetStation = GetStation();
                PELTATIAApplet.InitializeStations();
                if (!LcmsInitialize())
                {
                }
            }
            // Re-enabling restarts the timer. The next tick then sees any re-initialisation done
            // above.
            WatchDog.Enabled = true;
        }

        private void OptionstoolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The same sequence as Setup, except that the licence is not checked again after the
            // options change.
            WatchDog.Enabled = false;
            PELTATIALcms.StopAcquisition();
            labelMessage.Text = "";
            Util.CheckFormVicinity(this, PELTATIAApplet.Options, 50);
            PELTATIAApplet.Options.TopMost = true;
            PELTATIAApplet.Options.ShowDialog();
            if (PELTATIAApplet.Options.ParametersChanged)
            {
                // The current station is carried over before the stations are re-initialised, as
                // in the Setup handler.
                App.Devices.DmiDevice.SetStation = GetStation();
                PELTATIAApplet.InitializeStations();
                if (!LcmsInitialize())
                {
                }
            }
            WatchDog.Enabled = true;
        }

        private void ViewLaserProfileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The check state also feeds GetSection on the next watchdog tick, so hiding a viewer
            // stops its data being requested.
            ViewLaserProfileToolStripMenuItem.Checked = !ViewLaserProfileToolStripMenuItem.Checked;
            PELTATIAApplet.LaserProfile.Visible = ViewLaserProfileToolStripMenuItem.Checked;
        }

        private void ViewIntensityImageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ViewIntensityImageToolStripMenuItem.Checked = !ViewIntensityImageToolStripMenuItem.Checked;
            PELTATIAApplet.IntensityImage.Visible = ViewIntensityImageToolStripMenuItem.Checked;
        }

        private void ViewRangeImageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ViewRangeImageToolStripMenuItem.Checked = !ViewRangeImageToolStripMenuItem.Checked;
            PELTATIAApplet.RangeImage.Visible = ViewRangeImageToolStripMenuItem.Checked;
        }

        private void EncoderInterfaceToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Unlike Setup and Options, the timers keep running while this dialog is open.
            App.EncoderInterface.ShowDialog();
        }

        private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Util.HelpMenu_Click(this);
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The quit message is sent to the other processes before this one exits.
            Messages.SendMessage("CTRL QUIT");
            // Exit runs without the Idle check, but the menu that holds it opens only in Idle.
            Program.MainExit();
        }

        public void EncoderSetupDone() { }

        public void DmiCalibrationDone() { }

        private void PopUpMenu_Closing(object sender, System.Windows.Forms.ToolStripDropDownClosingEventArgs e)
        {
            // Each time the context menu closes, focus is handed back through
            // Messages.ReleaseFocus.
            Messages.ReleaseFocus();
        }

        private void PopUpMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling here keeps the menu closed in every status other than Idle, however it
            // was opened.
            if (PELTATIALcms.Status != Status.PeltatiaIdle) e.Cancel = true;
        }

        private void AboutStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Util.AboutMenu_Click(this);
        }

        private void PELTATIADisplay_ResizeEnd(object sender, System.EventArgs e)
        {
            Messages.ReleaseFocus();
        }

        private void labelImagesLeft_Click(object sender, EventArgs e)
        {
        }

        private void label6_Click(object sender, EventArgs e)
        {
        }

        private void labelImagesRight_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the timers, tooltip and context menu owned by components before the base
            // form releases its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //======================================================================

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PELTATIADisplay));
            this.WatchDog = new System.Windows.Forms.Timer(this.components);
            this.PopUpMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OptionstoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewLaserProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewIntensityImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewRangeImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetuptoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EncoderInterfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ledRSP = new System.Windows.Forms.Label();
            this.ledDCC = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelStationUnit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelDMI = new System.Windows.Forms.Label();
            this.labelFiled = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labelProfilesLeft = new System.Windows.Forms.Label();
            this.labelProfilesRight = new System.Windows.Forms.Label();
            this.labelImagesRight = new System.Windows.Forms.Label();
            this.labelImagesLeft = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labelMainFree = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.labelGainLeft = new System.Windows.Forms.Label();
            this.labelGain100Left = new System.Windows.Forms.Label();
            this.labelGainRight = new System.Windows.Forms.Label();
            this.labelGain100Right = new System.Windows.Forms.Label();
            this.labelIntensityRight = new System.Windows.Forms.Label();
            this.labelIntensity100Right = new System.Windows.Forms.Label();
            this.labelIntensityLeft = new System.Windows.Forms.Label();
            this.labelIntensity100Left = new System.Windows.Forms.Label();
            this.labelGBMain = new System.Windows.Forms.Label();
            this.labelGB100Main = new System.Windows.Forms.Label();
            this.labelCPU = new System.Windows.Forms.Label();
            this.labelCPU100 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.WatchSnail = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelSections = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.LedRed = new System.Windows.Forms.Label();
            this.LedYellow = new System.Windows.Forms.Label();
            this.LedGreen = new System.Windows.Forms.Label();
            this.LeftGreen = new System.Windows.Forms.Label();
            this.RightGreen = new System.Windows.Forms.Label();
            this.LeftRed = new System.Windows.Forms.Label();
            this.RightRed = new System.Windows.Forms.Label();
            this.PopUpMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // WatchDog
            // 
            this.WatchDog.Tick += new System.EventHandler(this.WatchDog_Tick);
            // 
            // PopUpMenu
            // 
            this.PopUpMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.PopUpMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OptionstoolStripMenuItem,
            this.ViewLaserProfileToolStripMenuItem,
            this.ViewIntensityImageToolStripMenuItem,
            this.ViewRangeImageToolStripMenuItem,
            this.SetuptoolStripMenuItem,
            this.EncoderInterfaceToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.PopUpMenu.Name = "PopUpMenu";
            this.PopUpMenu.Size = new System.Drawing.Size(184, 202);
            this.PopUpMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.PopUpMenu_Closing);
            this.PopUpMenu.Opening += new System.ComponentModel.CancelEventHandler(this.PopUpMenu_Opening);
            // 
            // OptionstoolStripMenuItem
            // 
            this.OptionstoolStripMenuItem.Name = "OptionstoolStripMenuItem";
            this.OptionstoolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.OptionstoolStripMenuItem.Text = "&Operating Options";
            this.OptionstoolStripMenuItem.Click += new System.EventHandler(this.OptionstoolStripMenuItem_Click);
            // 
            // ViewLaserProfileToolStripMenuItem
            // 
            this.ViewLaserProfileToolStripMenuItem.Name = "ViewLaserProfileToolStripMenuItem";
            this.ViewLaserProfileToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.ViewLaserProfileToolStripMenuItem.Text = "View &Laser Profile";
            this.ViewLaserProfileToolStripMenuItem.Click += new System.EventHandler(this.ViewLaserProfileToolStripMenuItem_Click);
            // 
            // ViewIntensityImageToolStripMenuItem
            // 
            this.ViewIntensityImageToolStripMenuItem.Name = "ViewIntensityImageToolStripMenuItem";
            this.ViewIntensityImageToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.ViewIntensityImageToolStripMenuItem.Text = "View &Intensity Image";
            this.ViewIntensityImageToolStripMenuItem.Click += new System.EventHandler(this.ViewIntensityImageToolStripMenuItem_Click);
            // 
            // ViewRangeImageToolStripMenuItem
            // 
            this.ViewRangeImageToolStripMenuItem.Name = "ViewRangeImageToolStripMenuItem";
            this.ViewRangeImageToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.ViewRangeImageToolStripMenuItem.Text = "View &Range Image";
            this.ViewRangeImageToolStripMenuItem.Click += new System.EventHandler(this.ViewRangeImageToolStripMenuItem_Click);
            // 
            // SetuptoolStripMenuItem
            // 
            this.SetuptoolStripMenuItem.Name = "SetuptoolStripMenuItem";
            this.SetuptoolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.SetuptoolStripMenuItem.Text = "&System Setup";
            this.SetuptoolStripMenuItem.Click += new System.EventHandler(this.SetuptoolStripMenuItem_Click);
            // 
            // EncoderInterfaceToolStripMenuItem
            // 
            this.EncoderInterfaceToolStripMenuItem.Name = "EncoderInterfaceToolStripMenuItem";
            this.EncoderInterfaceToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.EncoderInterfaceToolStripMenuItem.Text = "En&coder Interface";
            this.EncoderInterfaceToolStripMenuItem.Click += new System.EventHandler(this.EncoderInterfaceToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // ledRSP
            // 
            this.ledRSP.AutoSize = true;
            this.ledRSP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledRSP.Image = ((System.Drawing.Image)(resources.GetObject("ledRSP.Image")));
            this.ledRSP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ledRSP.Location = new System.Drawing.Point(831, 176);
            this.ledRSP.Name = "ledRSP";
            this.ledRSP.Size = new System.Drawing.Size(19, 15);
            this.ledRSP.TabIndex = 79;
            this.ledRSP.Text = "    ";
            this.ledRSP.Visible = false;
            // 
            // ledDCC
            // 
            this.ledDCC.AutoSize = true;
            this.ledDCC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledDCC.Image = ((System.Drawing.Image)(resources.GetObject("ledDCC.Image")));
            this.ledDCC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ledDCC.Location = new System.Drawing.Point(837, 252);
            this.ledDCC.Name = "ledDCC";
            this.ledDCC.Size = new System.Drawing.Size(19, 15);
            this.ledDCC.TabIndex = 80;
            this.ledDCC.Text = "    ";
            this.ledDCC.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(794, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 26);
            this.label1.TabIndex = 81;
            this.label1.Text = "RSP";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(806, 212);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 26);
            this.label2.TabIndex = 82;
            this.label2.Text = "DDC";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(60, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 21);
            this.label3.TabIndex = 83;
            this.label3.Text = "Station";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStationUnit
            // 
            this.labelStationUnit.Location = new System.Drawing.Point(174, 3);
            this.labelStationUnit.Name = "labelStationUnit";
            this.labelStationUnit.Size = new System.Drawing.Size(102, 26);
            this.labelStationUnit.TabIndex = 84;
            this.labelStationUnit.Text = "km";
            this.labelStationUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(57, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 21);
            this.label4.TabIndex = 85;
            this.label4.Text = "Filed";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDMI
            // 
            this.labelDMI.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelDMI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelDMI.Enabled = false;
            this.labelDMI.Font = new System.Drawing.Font("Courier New", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDMI.Location = new System.Drawing.Point(168, 30);
            this.labelDMI.Name = "labelDMI";
            this.labelDMI.Size = new System.Drawing.Size(113, 28);
            this.labelDMI.TabIndex = 86;
            this.labelDMI.Text = "0";
            this.labelDMI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFiled
            // 
            this.labelFiled.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelFiled.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelFiled.Enabled = false;
            this.labelFiled.Font = new System.Drawing.Font("Courier New", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFiled.Location = new System.Drawing.Point(168, 57);
            this.labelFiled.Name = "labelFiled";
            this.labelFiled.Size = new System.Drawing.Size(113, 28);
            this.labelFiled.TabIndex = 87;
            this.labelFiled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(18, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(291, 26);
            this.label5.TabIndex = 88;
            this.label5.Text = "Smooth, Low Bounce Pavements";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(288, 231);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 21);
            this.label6.TabIndex = 90;
            this.label6.Text = "Images";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label6.Visible = false;
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(291, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 21);
            this.label7.TabIndex = 89;
            this.label7.Text = "Profiles";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(411, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 26);
            this.label8.TabIndex = 91;
            this.label8.Text = "Left";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(570, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 26);
            this.label9.TabIndex = 92;
            this.label9.Text = "Right";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelProfilesLeft
            // 
            this.labelProfilesLeft.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelProfilesLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelProfilesLeft.Font = new System.Drawing.Font("Courier New", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProfilesLeft.ForeColor = System.Drawing.Color.Red;
            this.labelProfilesLeft.Location = new System.Drawing.Point(408, 30);
            this.labelProfilesLeft.Name = "labelProfilesLeft";
            this.labelProfilesLeft.Size = new System.Drawing.Size(113, 28);
            this.labelProfilesLeft.TabIndex = 93;
            this.labelProfilesLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelProfilesRight
            // 
            this.labelProfilesRight.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelProfilesRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelProfilesRight.Font = new System.Drawing.Font("Courier New", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProfilesRight.ForeColor = System.Drawing.Color.Red;
            this.labelProfilesRight.Location = new System.Drawing.Point(526, 30);
            this.labelProfilesRight.Name = "labelProfilesRight";
            this.labelProfilesRight.Size = new System.Drawing.Size(113, 28);
            this.labelProfilesRight.TabIndex = 94;
            this.labelProfilesRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelImagesRight
            // 
            this.labelImagesRight.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImagesRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImagesRight.Font = new System.Drawing.Font("Courier New", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelImagesRight.ForeColor = System.Drawing.Color.Red;
            this.labelImagesRight.Location = new System.Drawing.Point(524, 220);
            this.labelImagesRight.Name = "labelImagesRight";
            this.labelImagesRight.Size = new System.Drawing.Size(113, 28);
            this.labelImagesRight.TabIndex = 96;
            this.labelImagesRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelImagesRight.Visible = false;
            this.labelImagesRight.Click += new System.EventHandler(this.labelImagesRight_Click);
            // 
            // labelImagesLeft
            // 
            this.labelImagesLeft.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelImagesLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelImagesLeft.Font = new System.Drawing.Font("Courier New", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelImagesLeft.ForeColor = System.Drawing.Color.Red;
            this.labelImagesLeft.Location = new System.Drawing.Point(405, 220);
            this.labelImagesLeft.Name = "labelImagesLeft";
            this.labelImagesLeft.Size = new System.Drawing.Size(113, 28);
            this.labelImagesLeft.TabIndex = 95;
            this.labelImagesLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelImagesLeft.Visible = false;
            this.labelImagesLeft.Click += new System.EventHandler(this.labelImagesLeft_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMessage.Location = new System.Drawing.Point(87, 159);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(681, 26);
            this.labelMessage.TabIndex = 97;
            this.labelMessage.Text = "No Messages";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(291, 125);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(114, 21);
            this.label10.TabIndex = 99;
            this.label10.Text = "Intensity";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(291, 101);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(114, 21);
            this.label11.TabIndex = 98;
            this.label11.Text = "Gain";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelMainFree
            // 
            this.labelMainFree.AutoSize = true;
            this.labelMainFree.Location = new System.Drawing.Point(782, 37);
            this.labelMainFree.Name = "labelMainFree";
            this.labelMainFree.Size = new System.Drawing.Size(83, 18);
            this.labelMainFree.TabIndex = 100;
            this.labelMainFree.Text = "0.0 GB free";
            this.labelMainFree.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(782, 65);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 18);
            this.label13.TabIndex = 102;
            this.label13.Text = "CPU Load";
            // 
            // labelGainLeft
            // 
            this.labelGainLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labelGainLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGainLeft.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGainLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelGainLeft.Location = new System.Drawing.Point(408, 108);
            this.labelGainLeft.Name = "labelGainLeft";
            this.labelGainLeft.Size = new System.Drawing.Size(41, 10);
            this.labelGainLeft.TabIndex = 138;
            this.labelGainLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGain100Left
            // 
            this.labelGain100Left.BackColor = System.Drawing.SystemColors.Control;
            this.labelGain100Left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGain100Left.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGain100Left.Location = new System.Drawing.Point(408, 108);
            this.labelGain100Left.Name = "labelGain100Left";
            this.labelGain100Left.Size = new System.Drawing.Size(113, 10);
            this.labelGain100Left.TabIndex = 137;
            this.labelGain100Left.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGainRight
            // 
            this.labelGainRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labelGainRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGainRight.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGainRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelGainRight.Location = new System.Drawing.Point(526, 108);
            this.labelGainRight.Name = "labelGainRight";
            this.labelGainRight.Size = new System.Drawing.Size(41, 10);
            this.labelGainRight.TabIndex = 140;
            this.labelGainRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGain100Right
            // 
            this.labelGain100Right.BackColor = System.Drawing.SystemColors.Control;
            this.labelGain100Right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGain100Right.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGain100Right.Location = new System.Drawing.Point(526, 108);
            this.labelGain100Right.Name = "labelGain100Right";
            this.labelGain100Right.Size = new System.Drawing.Size(113, 10);
            this.labelGain100Right.TabIndex = 139;
            this.labelGain100Right.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelIntensityRight
            // 
            this.labelIntensityRight.BackColor = System.Drawing.Color.Gray;
            this.labelIntensityRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelIntensityRight.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIntensityRight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelIntensityRight.Location = new System.Drawing.Point(526, 132);
            this.labelIntensityRight.Name = "labelIntensityRight";
            this.labelIntensityRight.Size = new System.Drawing.Size(41, 10);
            this.labelIntensityRight.TabIndex = 144;
            this.labelIntensityRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelIntensity100Right
            // 
            this.labelIntensity100Right.BackColor = System.Drawing.SystemColors.Control;
            this.labelIntensity100Right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelIntensity100Right.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIntensity100Right.Location = new System.Drawing.Point(526, 132);
            this.labelIntensity100Right.Name = "labelIntensity100Right";
            this.labelIntensity100Right.Size = new System.Drawing.Size(113, 10);
            this.labelIntensity100Right.TabIndex = 143;
            this.labelIntensity100Right.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelIntensityLeft
            // 
            this.labelIntensityLeft.BackColor = System.Drawing.Color.DimGray;
            this.labelIntensityLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelIntensityLeft.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIntensityLeft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelIntensityLeft.Location = new System.Drawing.Point(408, 132);
            this.labelIntensityLeft.Name = "labelIntensityLeft";
            this.labelIntensityLeft.Size = new System.Drawing.Size(41, 10);
            this.labelIntensityLeft.TabIndex = 142;
            this.labelIntensityLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelIntensity100Left
            // 
            this.labelIntensity100Left.BackColor = System.Drawing.SystemColors.Control;
            this.labelIntensity100Left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelIntensity100Left.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIntensity100Left.Location = new System.Drawing.Point(408, 132);
            this.labelIntensity100Left.Name = "labelIntensity100Left";
            this.labelIntensity100Left.Size = new System.Drawing.Size(113, 10);
            this.labelIntensity100Left.TabIndex = 141;
            this.labelIntensity100Left.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelGBMain
            // 
            this.labelGBMain.BackColor = System.Drawing.Color.Lime;
            this.labelGBMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGBMain.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGBMain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelGBMain.Location = new System.Drawing.Point(662, 42);
            this.labelGBMain.Name = "labelGBMain";
            this.labelGBMain.Size = new System.Drawing.Size(41, 10);
            this.labelGBMain.TabIndex = 146;
            this.labelGBMain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelGBMain.Visible = false;
            // 
            // labelGB100Main
            // 
            this.labelGB100Main.BackColor = System.Drawing.SystemColors.Control;
            this.labelGB100Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGB100Main.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGB100Main.Location = new System.Drawing.Point(662, 42);
            this.labelGB100Main.Name = "labelGB100Main";
            this.labelGB100Main.Size = new System.Drawing.Size(113, 10);
            this.labelGB100Main.TabIndex = 145;
            this.labelGB100Main.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelGB100Main.Visible = false;
            // 
            // labelCPU
            // 
            this.labelCPU.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.labelCPU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCPU.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCPU.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCPU.Location = new System.Drawing.Point(660, 72);
            this.labelCPU.Name = "labelCPU";
            this.labelCPU.Size = new System.Drawing.Size(41, 10);
            this.labelCPU.TabIndex = 150;
            this.labelCPU.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCPU100
            // 
            this.labelCPU100.BackColor = System.Drawing.SystemColors.Control;
            this.labelCPU100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCPU100.Font = new System.Drawing.Font("Courier New", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCPU100.Location = new System.Drawing.Point(660, 72);
            this.labelCPU100.Name = "labelCPU100";
            this.labelCPU100.Size = new System.Drawing.Size(113, 10);
            this.labelCPU100.TabIndex = 149;
            this.labelCPU100.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(476, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(98, 26);
            this.label14.TabIndex = 151;
            this.label14.Text = "Missed";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WatchSnail
            // 
            this.WatchSnail.Interval = 2000;
            this.WatchSnail.Tick += new System.EventHandler(this.WatchSnail_Tick);
            // 
            // labelSections
            // 
            this.labelSections.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelSections.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelSections.Font = new System.Drawing.Font("Courier New", 10.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSections.ForeColor = System.Drawing.Color.Red;
            this.labelSections.Location = new System.Drawing.Point(468, 64);
            this.labelSections.Name = "labelSections";
            this.labelSections.Size = new System.Drawing.Size(113, 28);
            this.labelSections.TabIndex = 153;
            this.labelSections.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(342, 68);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(114, 21);
            this.label15.TabIndex = 152;
            this.label15.Text = "Sections";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // LedRed
            // 
            this.LedRed.AutoSize = true;
            this.LedRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedRed.Image = ((System.Drawing.Image)(resources.GetObject("LedRed.Image")));
            this.LedRed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedRed.Location = new System.Drawing.Point(4, 4);
            this.LedRed.Name = "LedRed";
            this.LedRed.Size = new System.Drawing.Size(35, 31);
            this.LedRed.TabIndex = 154;
            this.LedRed.Text = "   ";
            // 
            // LedYellow
            // 
            this.LedYellow.AutoSize = true;
            this.LedYellow.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedYellow.Image = ((System.Drawing.Image)(resources.GetObject("LedYellow.Image")));
            this.LedYellow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedYellow.Location = new System.Drawing.Point(4, 44);
            this.LedYellow.Name = "LedYellow";
            this.LedYellow.Size = new System.Drawing.Size(35, 31);
            this.LedYellow.TabIndex = 155;
            this.LedYellow.Text = "   ";
            // 
            // LedGreen
            // 
            this.LedGreen.AutoSize = true;
            this.LedGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LedGreen.Image = ((System.Drawing.Image)(resources.GetObject("LedGreen.Image")));
            this.LedGreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LedGreen.Location = new System.Drawing.Point(4, 86);
            this.LedGreen.Name = "LedGreen";
            this.LedGreen.Size = new System.Drawing.Size(35, 31);
            this.LedGreen.TabIndex = 156;
            this.LedGreen.Text = "   ";
            // 
            // LeftGreen
            // 
            this.LeftGreen.AutoSize = true;
            this.LeftGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LeftGreen.Image = ((System.Drawing.Image)(resources.GetObject("LeftGreen.Image")));
            this.LeftGreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LeftGreen.Location = new System.Drawing.Point(356, 0);
            this.LeftGreen.Name = "LeftGreen";
            this.LeftGreen.Size = new System.Drawing.Size(21, 20);
            this.LeftGreen.TabIndex = 157;
            this.LeftGreen.Text = "   ";
            // 
            // RightGreen
            // 
            this.RightGreen.AutoSize = true;
            this.RightGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RightGreen.Image = ((System.Drawing.Image)(resources.GetObject("RightGreen.Image")));
            this.RightGreen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RightGreen.Location = new System.Drawing.Point(670, 0);
            this.RightGreen.Name = "RightGreen";
            this.RightGreen.Size = new System.Drawing.Size(21, 20);
            this.RightGreen.TabIndex = 158;
            this.RightGreen.Text = "   ";
            // 
            // LeftRed
            // 
            this.LeftRed.AutoSize = true;
            this.LeftRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LeftRed.Image = ((System.Drawing.Image)(resources.GetObject("LeftRed.Image")));
            this.LeftRed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LeftRed.Location = new System.Drawing.Point(382, 0);
            this.LeftRed.Name = "LeftRed";
            this.LeftRed.Size = new System.Drawing.Size(21, 20);
            this.LeftRed.TabIndex = 159;
            this.LeftRed.Text = "   ";
            // 
            // RightRed
            // 
            this.RightRed.AutoSize = true;
            this.RightRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RightRed.Image = ((System.Drawing.Image)(resources.GetObject("RightRed.Image")));
            this.RightRed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RightRed.Location = new System.Drawing.Point(644, 0);
            this.RightRed.Name = "RightRed";
            this.RightRed.Size = new System.Drawing.Size(21, 20);
            this.RightRed.TabIndex = 160;
            this.RightRed.Text = "   ";
            // 
            // PELTATIADisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 325);
            this.ContextMenuStrip = this.PopUpMenu;
            this.ControlBox = false;
            this.Controls.Add(this.RightRed);
            this.Controls.Add(this.LeftRed);
            this.Controls.Add(this.RightGreen);
            this.Controls.Add(this.LeftGreen);
            this.Controls.Add(this.LedGreen);
            this.Controls.Add(this.LedYellow);
            this.Controls.Add(this.LedRed);
            this.Controls.Add(this.labelSections);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.labelCPU);
            this.Controls.Add(this.labelCPU100);
            this.Controls.Add(this.labelGBMain);
            this.Controls.Add(this.labelGB100Main);
            this.Controls.Add(this.labelIntensityRight);
            this.Controls.Add(this.labelIntensity100Right);
            this.Controls.Add(this.labelIntensityLeft);
            this.Controls.Add(this.labelIntensity100Left);
            this.Controls.Add(this.labelGainRight);
            this.Controls.Add(this.labelGain100Right);
            this.Controls.Add(this.labelGainLeft);
            this.Controls.Add(this.labelGain100Left);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.labelMainFree);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelImagesRight);
            this.Controls.Add(this.labelImagesLeft);
            this.Controls.Add(this.labelProfilesRight);
            this.Controls.Add(this.labelProfilesLeft);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelFiled);
            this.Controls.Add(this.labelDMI);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelStationUnit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ledDCC);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ledRSP);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PELTATIADisplay";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Display_FormClosing);
            this.Load += new System.EventHandler(this.Display_Load);
            this.ResizeEnd += new System.EventHandler(this.PELTATIADisplay_ResizeEnd);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Display_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Display_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Display_MouseUp);
            this.PopUpMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
