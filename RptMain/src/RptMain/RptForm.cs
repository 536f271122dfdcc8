/*
 * Main Windows Forms window of the recorder. It builds the UI and hands the Rpt recording engine
 * to the device panels. It turns buttons, global hot keys and a polling timer into Rpt calls for
 * connect, prepare, arm, record and stop. Rpt calls back through the IRecord and IMessageHandler
 * members, which switch to the UI thread and ignore calls tagged SenderId 1, the id this form puts
 * on its own requests. Handlers share the open new-file dialog, the last remark and an alternative
 * distance offset that F7/F9 set from a typed remark and F10/F8 round and reissue. Closing takes
 * two passes: the closing handler asks Rpt to stop, the timer waits until Rpt has stopped and
 * calls Close again, and the second pass posts Application.Exit.
 */
using DrsClientLib;
using DrsMainLib;
using DrsMainLib.Controls;
using RptMain.Controls;
using RptMain.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Applets;
using TalmeTo;
using DraleTra;
using SyvoVio;
using WeldaRel;
using WeifenLuo.WinFormsUI.Docking;

namespace RptMain {
    //
    // RptForm contains all the UI
    //
    public class RptForm : Form, IRecord, IMessageHandler {

        /// <summary>
        /// Win32 call used by AskForFile so the new-file dialog comes to the front even when a
        /// global hot key, not a click in this window, opened it.
        /// </summary>
        [DllImport("User32", EntryPoint = "SetForegroundWindow")]
        static extern int SetForegroundWindow(IntPtr hwnd);

        /// <summary>
        /// Ids passed to RegisterHotKey and returned in WParam of WM_HOTKEY. WndProc compares
        /// against these, and HotKeyId maps key events to the same values, so each id must stay
        /// unique.
        /// </summary>
        const int F2HotKeyId = 2;
        const int F4HotKeyId = 4;
        const int F6HotKeyId = 6;
        const int F7HotKeyId = 7;
        const int F8HotKeyId = 8;
        const int F9HotKeyId = 9;
        const int F10HotKeyId = 10;
        const int F12HotKeyId = 12;
        /// <summary>
        /// Ctrl+F6 gets its own id because F6 alone is already registered without a modifier.
        /// </summary>
        const int CtrlF6HotKeyId = 106;

        /// <summary>
        /// Recording engine. It stays null in view mode, so handlers that can run there test it
        /// before use.
        /// </summary>
        Rpt rpt;
        /// <summary>
        /// Holds only the F2 registration result and stands for all keys. When it is false,
        /// InterceptKeys_KeyEvent feeds function keys into WndProc itself.
        /// </summary>
        bool hotKeysRegistered;

        string baseTitle;
        /// <summary>
        /// Last remark sent with F7/F9 or F10/F8. F10/F8 rewrite its numbers and send it again, and
        /// AskForFile clears it for each new file.
        /// </summary>
        string lastRemark;
        /// <summary>
        /// Mileage post typed in the new-file dialog. The first F10/F8 with no remark yet uses it
        /// once, then it is set to null.
        /// </summary>
        string firstMileagePost;

        RptRecordConfig RecordConfig => rpt.RecordConfig;
        string version;
        /// <summary>
        /// Set by the first pass of Form1_FormClosing. From then on timer1_Tick only waits for Rpt
        /// to stop, and the next closing pass exits the application.
        /// </summary>
        bool closing;
        bool viewMode = false;
        ImageResources imageResources = new ImageResources();
        /// <summary>
        /// Non-null only while the new-file dialog is shown. F2 and F4 then press its OK or cancel
        /// it, and the timer refreshes its direction text.
        /// </summary>
        NewFileControl newFileControl = null;
        SurveyControl surveyControl;
        Stopwatch recordStopwatch = new Stopwatch();
        /// <summary>
        /// Static tick counter that throttles CheckDiskFree. It only advances while not recording.
        /// </summary>
        static int s_freeSpaceCheck;
#pragma warning disable IDE0044 // Add readonly modifier
        /// <summary>
        /// Created at most once, by SetupDockPanelSuite. When non-null, its layout is saved to
        /// DockPanelFilename on closing.
        /// </summary>
        DockPanel dockPanel;
#pragma warning restore IDE0044 // Add readonly modifier
        /// <summary>
        /// The dock layout is used at startup only if this file already exists. Alt+double-click on
        /// the logo creates the panel otherwise.
        /// </summary>
        static readonly string DockPanelFilename = SyvoVio.Util.LocalPath(@"c:\Evredor\RWD\dockpanel.xml");

        /// <summary>
        /// Alternative distance minus Rpt station, in metres. NaN means no remark has set it yet,
        /// and PrepareRecording resets it to NaN. Example: a remark of 12.3 km at station 5000 m
        /// gives 7300.
        /// </summary>
        double altDmiOffset = double.NaN;

        IContainer components = null;
        System.Windows.Forms.Timer timer1;
        SplitContainer splitContainer1;
        TabControl tabControl1;
        TabPage setupTabPage;
        TabPage recordTabPage;
        ControlPanel controlPanel1;
        PictureBox logoPictureBox;
        TabPage viewTabPage;
        TabPage historyTabPage;
        TabPage euclidTabPage;
        EuclidControl euclidControl1;
        ListBox listBox1;
        TabPage validationPage;
        MenuStrip menuStrip1;
        ToolStripMenuItem fileToolStripMenuItem;
        ToolStripMenuItem newToolStripMenuItem;
        SetupControl setupControl1;
        ToolStripMenuItem optionsToolStripMenuItem;
        ToolStripMenuItem helpToolStripMenuItem;
        Label allowRecordingLabel;
        ValidationControl validationControl1;
        ViewRptSession viewRptSession1;
        Label diskFreeLabel;
        Label debugLabel;
        ToolTip toolTip1;
        ToolStripMenuItem testSetupToolStripMenuItem;
        StatusStrip statusStrip1;
        ToolStripStatusLabel toolStripStatusLabel1;
        NumericLabel altDmiLabel;
        TableLayoutPanel recordTableLayoutPanel;
        GocatorControl gocatorControl;
        RptDaqControl rptDaqControl;
        GocatorPlotControl gocatorPlotControl;
        ToolStripMenuItem aboutToolStripMenuItem;
        Tc08Control tc08Control1;
        ToolStripMenuItem norlavikToolStripMenuItem;
        RptMiscControl rptMiscControl;

        public RptForm (string[] args) {
            
            // Arguments are parsed before anything else, so Command settings are ready for both
            // the viewer path and the recorder path.
            Command.Parse(args);

            // A .rpt first argument opens that file for viewing only. The constructor returns
            // before Rpt and InitializeComponent, so rpt stays null, no hotkeys are registered and
            // no Load, FormClosing or timer handler is attached.
            if (args.Length>=1 && args[0].ToLower().EndsWith(".rpt")) {
                ViewRptFile(args);
                return;
            }

            bool appletMode = false;
            // Without a serial number the log is reopened under a server name and applet mode
            // stays off. Otherwise applet mode is on when the number starts with 91, then any two
            // characters, then a dash, as in 9100-.
            if (string.IsNullOrEmpty(Equipment.SerialNumber)) Logger.I.Reopen(@"c:\evredor\elements\RptMain-server.dtlog");
            else appletMode = Regex.Match(Equipment.SerialNumber, @"^91..-").Success;

            if (SystemInformation.TerminalServerSession) Logger.I.Write("TerminalServerSession");

            // Rpt needs the form at construction and registers it as a recorder, so the IRecord
            // callbacks below can fire from here on.
            rpt = new Rpt(this, appletMode, Equipment.SerialNumber);
            rpt.AddRecorderToRecordingState(this);

            // Every control field below this point is created here. InitControl, hot keys and
            // PopulateForm must come after it.
            InitializeComponent();
            // A custom format ":" is replaced by the culture's time separator. The check therefore
            // warns when Windows uses a different separator.
            if (!DateTime.Now.ToString("HH:mm:ss").Contains(":")) {
                MessageBox.Show("Excepted : in Windows settings time format");
            }
            // In applet mode the language comes from the command line; otherwise it comes from the
            // saved options.
            AppletsAppInit(appletMode ? Command.UserLanguage : rpt.RecordConfig.RptOptions.Language, appletMode);

            Icon = Resources.favicon;

            altDmiLabel.Text = "";

            SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;

            // Captured before the developer-mode and serial-number suffixes are added. SetTitle
            // later builds the title from this base plus only its own suffix.
            baseTitle = Text;
            version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            string warning = "";
            // Only a warning in the status strip. Recording is not blocked here.
            if (string.IsNullOrEmpty(RecordConfig.SerialNumber) || !RecordConfig.SerialNumber.StartsWith("91")) {
                warning += " | Incorrect serial number";
            }
            toolStripStatusLabel1.Text = warning;

            // All registrations are bound to this window's handle, so WM_HOTKEY messages arrive in
            // WndProc below.
            hotKeysRegistered = GuiUtil.RegisterHotKey(Handle, F2HotKeyId, 0, (int)Keys.F2);
            GuiUtil.RegisterHotKey(Handle, F4HotKeyId, 0, (int)Keys.F4);
            GuiUtil.RegisterHotKey(Handle, F6HotKeyId, 0, (int)Keys.F6);
            GuiUtil.RegisterHotKey(Handle, CtrlF6HotKeyId, 2, (int)Keys.F6); // 2=Ctrl

            // Under a debugger F7/F8 take the place of F9/F10, and WndProc treats each pair the
            // same way.
            if (Debugger.IsAttached) {
                GuiUtil.RegisterHotKey(Handle, F7HotKeyId, 0, (int)Keys.F7);
                GuiUtil.RegisterHotKey(Handle, F8HotKeyId, 0, (int)Keys.F8);
            } else {
                GuiUtil.RegisterHotKey(Handle, F9HotKeyId, 0, (int)Keys.F9);
                GuiUtil.RegisterHotKey(Handle, F10HotKeyId, 0, (int)Keys.F10);
            }

            // Each device panel gets its subsystem from Rpt. The Euclid panel gets a new system of
            // its own instead.
            gocatorControl.InitControl(rpt.GocatorSystem);
            rptDaqControl.InitControl(rpt.RptDaqSystem, imageResources);
            tc08Control1.InitControl(rpt.Tc08System);
            gocatorPlotControl.InitControl(rpt.GocatorSystem);
            rptMiscControl.InitControl(rpt.RptDioSystem, imageResources, RecordConfig);
            euclidControl1.InitControl(new EuclidSystem(), imageResources);

            // The control panel calls AskForFile for a new file and needs its true/false result.
            controlPanel1.NewFileFunc = AskForFile;
            baseTitle = Text;

            // PopulateForm reads RecordConfig, which is reached through rpt, so it must follow the
            // creation of Rpt.
            PopulateForm();
            if (Logger.I.DeveloperMode) {
                Text += " - Developer Mode";
            }
            UpdateInformationControl();

            UnitsUpdated();

            if (!string.IsNullOrEmpty(RecordConfig.SerialNumber)) {
                Text += " - " + RecordConfig.SerialNumber;

            }
            toolTip1.SetToolTip(diskFreeLabel, RecordConfig.RptOptions.DefaultFilePath);

            // The saved dock layout is applied only if an earlier session wrote it.
            if (File.Exists(DockPanelFilename)) {
                SetupDockPanelSuite();
            }
            // A SN is not defined in 'record.xml'.
            if (string.IsNullOrWhiteSpace(RecordConfig.SerialNumber)) {
                MessageBox.Show("Set Serial number to 9100-xxx in Options");
                // Opens the options dialog right away so the serial number can be entered before
                // use.
                optionsToolStripMenuItem_Click(this, new EventArgs());
            }
            if (appletMode) {
                // Applet mode connects at once and switches the panel into its applet behaviour.
                controlPanel1.connectButton_Click(this, new EventArgs());
                controlPanel1.EnableAppletMode();
            }
            if (File.Exists(RecordConfig.RptOptions.StartupDocument)) {
                // Opened on a pool thread after 800 ms, so the form's own startup is not held up
                // by the external program.
                ThreadPool.QueueUserWorkItem(callback => {
                    Thread.Sleep(800);
                    Process.Start(RecordConfig.RptOptions.StartupDocument);
                });
            }
        }

        /// <summary>
        /// Builds the localized text table from the saved language, translates the form's controls
        /// and tooltips, then loads the setup page. The UI language is forced to English in
        /// developer mode, after Texts.I was already built from the configured language.
        /// </summary>
        void PopulateForm () {

            Texts.I = new Texts(RecordConfig.RptOptions.Language);
            Command.UserLanguage = RecordConfig.RptOptions.Language;
            if (Logger.I.DeveloperMode) Command.UserLanguage = "English";

            // The setup layout is cleared before localization and config loading, so running this
            // again after a language change rebuilds it rather than adding to it.
            setupControl1.FlushLayout();
            App.DataBaseText.GetLocalizedForm(this, toolTip1);

            setupControl1.LoadConfig(RecordConfig, rpt.AppletMode);
        }

        /// <summary>
        /// Sets up the shared Applets App object under the RptMain identity with no arguments. It
        /// also loads ElecNetwork from the app database, using the current Rpt value as the
        /// default.
        /// </summary>
        void AppletsAppInit (string language, bool appletMode) {

            App.DataBase = new DataBaseApp();
            App.Identity = "RptMain";
            App.DataBaseName = "RptMain";
            App.MainStart(new string[] { }, false);
            Rpt.ElecNetwork = App.DataBase.LoadString("RptMain", "ElecNetwork", Rpt.ElecNetwork);

            // Applet mode gives the combined analysis-and-acquisition role; otherwise the role is
            // acquisition only.
            App.AppRole = appletMode ? AppRole.AnalysisAndAcquisition : AppRole.Acquisition;
            Command.UserLanguage = language;
        }

        /// <summary>
        /// Only logs the changed preference category.
        /// </summary>
        void SystemEvents_UserPreferenceChanged (object sender, UserPreferenceChangedEventArgs e) {
            Logger.I.Write($"UserPreferenceChanged Category={e.Category}");
        }

        /// <summary>
        /// Viewer path, called from the constructor before InitializeComponent. The window's only
        /// content is a ViewRptSession filled to the client area and showing the file given as the
        /// first argument.
        /// </summary>
        void ViewRptFile (string[] args) {
            viewMode = true;
            string path = args[0];
            Text = Path.GetFileName(path);
            Controls.Clear();

            var configPath = Path.Combine(Path.GetDirectoryName(path), "configuration.xml");

            var viewSesion = new ViewRptSession();

            // A configuration.xml next to the .rpt file switches the viewer into report mode.
            if (File.Exists(configPath)) { viewSesion.SetReportMode(); }

            Controls.Add(viewSesion);
            viewSesion.Dock = DockStyle.Fill;

            // A second argument of exactly "convert" asks LoadFile to convert while loading.
            bool convert = args.Length > 1 && args[1] == "convert";
            WindowState = FormWindowState.Maximized;
            // LoadFile returning false is reported as missing GPS data.
            if (!viewSesion.LoadFile(path, convert)) {
                MessageBox.Show("No GPS data in file\n" + path);
            }
        }

        /// <summary>
        /// Refreshes the misc panel from the facility info and the current recording state. It runs
        /// after a new file, after stop and on FACILITY, SECTION or SET messages.
        /// </summary>
        void UpdateInformationControl () {
            rptMiscControl.UpdateInformation(RecordConfig.FacilityInfo, rpt.RecordingState);

        }

        /// <summary>
        /// Key hook handler, public so a key interceptor can call it. It does two jobs: it stands
        /// in for global hot keys when they could not be registered, and it passes keys to Rpt and
        /// the survey panel while recording.
        /// </summary>
        public void InterceptKeys_KeyEvent (object sender, KeyEventArgs args) {

            // Casting KeyCode to char gives the character only for letter and digit keys, which is
            // what the status label and survey panel use.
            char keyChar = (char)args.KeyCode;

            // Where no hot key could be registered (Mono), the function keys come from here.
            int hotKeyId = HotKeyId(args);
            // Builds a WM_HOTKEY message with the id as WParam, so the same WndProc logic runs.
            // The mapping always uses F9/F10, even under a debugger.
            if (!hotKeysRegistered && hotKeyId != 0 && rpt != null) {
                var m = System.Windows.Forms.Message.Create(Handle, 0x0312, (IntPtr)hotKeyId, IntPtr.Zero);
                WndProc(ref m);
                return;
            }

            // Keys are ignored while a Prompt dialog is being typed into, so remark text does not
            // become key events.
            if (rpt != null && rpt.Recording && !Prompt.Typing) {

                if (rpt.OnKey(args)) {
                    SetStatusLabel((keyChar).ToString(), rpt.GetStation());
                }

                if (InterceptKeys.IsDigitOrNumber(args)) {
                    surveyControl?.OnKeyEvent(rpt.GetStation(), (keyChar).ToString());
                }
            }
        }

        /// <summary>
        /// Maps a key to its hot key id, or 0 for keys with no hot key. Ctrl picks the Ctrl+F6 id;
        /// other modifiers are ignored. F12 has an id constant but no case here.
        /// </summary>
        static int HotKeyId (KeyEventArgs args) {
            switch (args.KeyCode) {
                case Keys.F2: return F2HotKeyId;
                case Keys.F4: return F4HotKeyId;
                case Keys.F6: return args.Control ? CtrlF6HotKeyId : F6HotKeyId;
                case Keys.F7: return F7HotKeyId;
                case Keys.F8: return F8HotKeyId;
                case Keys.F9: return F9HotKeyId;
                case Keys.F10: return F10HotKeyId;
                default: return 0;
            }
        }

        /// <summary>
        /// Shows the new-file dialog and, on OK, prepares a recording for the chosen file. It
        /// returns true only when Rpt.PrepareRecording succeeds. Cancel or an exception returns
        /// false, and an exception is also shown in a message box.
        /// </summary>
        bool AskForFile () {
            SetForegroundWindow(Handle);

            // Storing the dialog in newFileControl lets F2/F4 and the timer reach it while it is
            // modal. The finally block clears it on every exit path.
            var form = newFileControl = new NewFileControl(rpt.FilePath, RecordConfig.FacilityInfo, rpt, RecordConfig.RptOptions);
            try {
                if (form.ShowDialog() == DialogResult.OK) {
                    rpt.FilePath = form.FilePath;

                    Logger.I.WriteDebug($"NewFileControl returns \"{form.Filename}\"");
                    Logger.I.WriteDebug("DmiSetup {0}", SyvoVio.Util.ObjectToString(rpt.DmiSetup, 5));

                    UpdateInformationControl();

                    // SenderId 1 marks this request as the form's own, so the IRecord callbacks
                    // that check it skip it.
                    var prepareInfo = new PrepareInfo(form.Filename) {
                        SenderId = 1,
                        Comment = form.Comment
                    };

                    firstMileagePost = form.FirstMileagePost;
                    // A new file starts with no remark, so the first F10/F8 falls back to
                    // firstMileagePost.
                    lastRemark = null;
                    // The recording starts at the DMI start value from the setup, which the dialog
                    // may have changed.
                    prepareInfo.StartDmi = rpt.DmiSetup.Start;
                    try {
                        rpt.PrepareRecording(prepareInfo);
                        surveyControl?.PrepareRecording(prepareInfo);
                        toolTip1.SetToolTip(diskFreeLabel, RecordConfig.RptOptions.DefaultFilePath);
                        return true;
                    }
                    catch (Exception ex) {
                        System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR");
                    }
                }
            }
            finally {
                newFileControl = null;
            }

            return false;
        }

        private void controlPanel1_ArmClick (object sender, EventArgs e) {
            rpt.ArmRecording(new ArmInfo() { SenderId = 1 });
        }

        /// <summary>
        /// Record button handler. If nothing was prepared, it prepares a default file first; an
        /// error there is shown and recording does not start.
        /// </summary>
        private void controlPanel1_RecordClick (object sender, EventArgs e) {
            var pInfo = rpt.PrepareInfo;
            if (pInfo == null) {
                try {
                    pInfo = rpt.CreateDefaultPrepareInfo();
                    rpt.PrepareRecording(pInfo);
                }
                catch (Exception ex) {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "ERROR");
                    return;
                }
            }
            string path = Path.GetDirectoryName(pInfo.MainFilename);
            // Unlike prepare errors, a missing target directory is thrown to the caller and not
            // shown in a message box.
            if (!Directory.Exists(path))
                throw new Exception("Path not found: " + path);

            string filenameToRecord = pInfo.MainFilename;
            Logger.I.Write($"Record to filename: {filenameToRecord}");

            // Restarted here and also in StartRecording, which handles starts that come from other
            // senders.
            recordStopwatch = Stopwatch.StartNew();

            rpt.StartRecording(new StartInfo() { SenderId = 1 });
        }

        private void controlPanel1_StopClick (object sender, EventArgs e) {

            rpt.StopRecording(new StopInfo { SenderId = 1 });
            // The UI cleanup is done here because the StopRecording callback skips it for SenderId
            // 1.
            StopCommon();
        }

        /// <summary>
        /// Shared end-of-recording cleanup: stops the timer, drops the file name from the title,
        /// refreshes the info panel, clears the status text and unlocks the TC-08 forms.
        /// </summary>
        void StopCommon () {

            recordStopwatch.Stop();
            SetTitle();
            UpdateInformationControl();
            toolStripStatusLabel1.Text = "";
            tc08Control1?.LockForms(false);
        }

        void SetTitle (string suffix = "") {
            Text = baseTitle + suffix;
        }

        /// <summary>
        /// Handles global hot keys. The base handler runs first so normal message processing is
        /// unchanged. The station is read once per key, so a remark and its offset refer to the
        /// same position.
        /// </summary>
        protected override void WndProc (ref System.Windows.Forms.Message m) {

            base.WndProc(ref m);

            const int WM_HOTKEY = 0x0312;

            if (m.Msg == WM_HOTKEY) {

                int id = m.WParam.ToInt32();                // registered hot key ID

                Logger.I.Write($"Hotkey {id} pressed");

                // F2 connects when disconnected. Otherwise it moves one step forward: new file, or
                // OK in the open dialog, then arm, then record, then stop.
                if (id == F2HotKeyId) {
                    if (!rpt.Connected)
                        controlPanel1.PerformConnectClick();
                    else {
                        switch (rpt.RecordingState.MainState) {
                            case MainState.NotPrepared:
                                if (newFileControl == null)
                                    controlPanel1.NewFileButton.PerformClick();
                                else
                                    newFileControl.okButton_Click(this, null);
                                break;
                            case MainState.Prepared:
                                controlPanel1.ArmButton.PerformClick();
                                break;
                            case MainState.Armed:
                                controlPanel1.RecordButton.PerformClick();
                                break;
                            case MainState.Recording:
                                controlPanel1.StopButton.PerformClick();
                                break;
                        }
                    }
                }
                // F4 steps back: it cancels the open dialog, otherwise stops a prepared, armed or
                // recording session, otherwise disconnects.
                if (id == F4HotKeyId) {
                    if (newFileControl != null)
                        newFileControl.DialogResult = DialogResult.Cancel;
                    else if (rpt.RecordingState.MainState == MainState.Recording || rpt.RecordingState.MainState == MainState.Armed || rpt.RecordingState.MainState == MainState.Prepared)
                        controlPanel1.StopButton.PerformClick();
                    else if (rpt.Connected)
                        controlPanel1.PerformConnectClick();
                }
                if (id == F6HotKeyId) {
                    // Sets Rpt's DMI to zero.
                    rpt.SetDmi(0);
                }

                if (id == CtrlF6HotKeyId) {
                    System.Diagnostics.Process.Start(@"notepad", SyvoVio.Util.LocalPath(@"c:\Evredor\RWD\record.xml"));
                }

                double station = rpt.GetStation();
                // Asks for a remark shown with the current station. Empty or blank input is
                // ignored. A number in the text sets altDmiOffset, and the remark is sent without
                // a sound.
                if (id == F7HotKeyId || id == F9HotKeyId) {
                    if (rpt.Recording) {
                        string remark = Prompt.AskTextRpt("Remark text", StationTextWithUnit(station));
                        if (!string.IsNullOrWhiteSpace(remark)) {
                            lastRemark = remark;
                            HandleRemarkAndSetAltDmiOffset(station, lastRemark, playSound: false);
                        }
                    }
                }

                // Sends the alternative distance as a remark, rounded to a whole display unit.
                // Without an earlier remark, the dialog's mileage post is used once, or the status
                // line shows "No remark".
                if (id == F10HotKeyId || id == F8HotKeyId) {
                    if (!rpt.Recording)
                        return;

                    if (string.IsNullOrEmpty(lastRemark)) {
                        if (!string.IsNullOrEmpty(firstMileagePost)) {
                            Logger.I.Write($"F10 firstMileageStation \"{firstMileagePost}\"");
                            lastRemark = firstMileagePost;
                            firstMileagePost = null;
                            HandleRemarkAndSetAltDmiOffset(station, lastRemark);
                        } else {
                            SetStatusLabel("No remark", station);
                        }
                    } else {
                        // Snaps the alternative distance to the nearest whole km or mile, then
                        // moves the offset so that value holds at this station. Example: offset
                        // 7300 and station 5900 give 13200 m. That rounds to 13000 m, the new
                        // offset is 7100, and each number in the remark becomes 13 in kilometres.
                        double altDmi = this.altDmiOffset + station;
                        altDmi = RoundMeterToIntegerUsingDisplayUnit(altDmi);
                        this.altDmiOffset = altDmi - station;
                        Logger.I.WriteDebug($"F10 altDmi {altDmi:F3}m {nameof(this.altDmiOffset)} {this.altDmiOffset:F1}m");
                        // Replace all numbers with altDmi
                        lastRemark = Regex.Replace(lastRemark, @"[\d.,]+", p => (DisplayStationUnitisSi() ? altDmi / 1000 : ConvertUnit.KmToMiles(altDmi / 1000)).DoubleToString());
                        rpt.OnRemark(lastRemark, station, true);
                        SetStatusLabel(lastRemark, station);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the first number in the remark, with an optional minus sign, in display units, and
        /// sets altDmiOffset so the alternative distance equals it at this station. Without a
        /// number the offset is left as it was. The remark itself is still sent and shown in the
        /// status strip.
        /// </summary>
        private void HandleRemarkAndSetAltDmiOffset (double station, string remark, bool playSound = true) {

            var match = Regex.Match(remark, @"-?[\d.,]+");
            if (match.Success) {
                double altDmi = TextToMeter(match.Value);
                altDmiOffset = altDmi - station;
                Logger.I.WriteDebug($"SetAltDmiOffset {altDmiOffset:F1}m \"{remark}\"");
            }
            // Sends lastRemark rather than the parameter, so callers must store the remark in
            // lastRemark first, as both callers do.
            rpt.OnRemark(lastRemark, station, playSound);
            SetStatusLabel(lastRemark, station);
        }

        /// <summary>
        /// Converts a number in display units to metres. In a km-based unit, "12.3" becomes 12300.
        /// Otherwise the value is read as miles, converted to km, then multiplied by 1000.
        /// </summary>
        private double TextToMeter (string text) {
            double result;
            if (DisplayStationUnitisSi()) {
                result = text.ToDouble();
            } else {
                result = ConvertUnit.MilesToKm(text.ToDouble());
            }
            result *= 1000;
            return result;
        }

        /// <summary>
        /// True for the three kilometre-based station units. Every other unit is treated as miles
        /// by the conversions here.
        /// </summary>
        bool DisplayStationUnitisSi () {
            StationUnit unit = RecordConfig.DisplayUnitConverter.StationUnit;
            return unit == StationUnit.Kilometer || unit == StationUnit.KiloMeterMile || unit == StationUnit.KiloMeterMilePost;
        }

        /// <summary>
        /// Rounds metres to the nearest whole km or whole mile and returns metres. Math.Round
        /// rounds halves to even, so 12500 m gives 12000 and 13500 m gives 14000.
        /// </summary>
        double RoundMeterToIntegerUsingDisplayUnit (double meter) {
            if (DisplayStationUnitisSi()) {
                return 1000 * Math.Round(meter / 1000);
            } else {
                return ConvertUnit.MilesToKm(Math.Round(ConvertUnit.KmToMiles(meter / 1000))) * 1000;
            }
        }

        /// <summary>
        /// The station is shown in the user's units, followed by the text.
        /// </summary>
        void SetStatusLabel (string text, double stationInMeter) {
            toolStripStatusLabel1.Text = StationTextWithUnit(stationInMeter) + " " + text;
        }

        string StationTextWithUnit (double stationInMeter) {
            // Station is given in km with no bounds. The text and unit label come from
            // NumericStation and so follow the current unit settings.
            var numeric = new NumericStation(stationInMeter / 1000, double.MinValue, double.MaxValue, "");
            return numeric.UserText + numeric.UnitLabel();
        }

        /// <summary>
        /// Restores the saved window position and size only if the saved size is over 100 px in
        /// both directions. The splitter is restored only if above 20 px. The last selected tab is
        /// restored from the record configuration.
        /// </summary>
        private void Form1_Load (object sender, EventArgs e) {

            Size size = Settings.Default.Size;
            if (size.Height > 100 && size.Width > 100) {
                Location = Settings.Default.Location;
                Size = size;

                int splitter = Settings.Default.Splitter;
                if (splitter > 20)
                    splitContainer1.SplitterDistance = splitter;
            }
            tabControl1.SelectedIndex = RecordConfig.SelectedTabIndex;
            // Panel1 keeps its height when the window is resized, so extra space goes to the tabs.
            splitContainer1.FixedPanel = FixedPanel.Panel1;
        }

        /// <summary>
        /// First pass: saves config, dock layout and window settings, releases all hot keys, dims
        /// the window, disconnects and asks Rpt to stop. If RequestStop returns false, closing is
        /// cancelled, and timer1_Tick later calls Close again once Rpt has stopped.
        /// </summary>
        private void Form1_FormClosing (object sender, FormClosingEventArgs e) {

            if (closing) {
                Logger.I.WriteTrace(nameof(Form1_FormClosing) + " called again");
                // After the closing event: Mono fails when Application.Exit runs inside it.
                BeginInvoke((MethodInvoker)Application.Exit);
                return;
            }
            rpt.SaveConfig();

            if (dockPanel != null) {
                dockPanel.SaveAsXml(DockPanelFilename);
            }
            closing = true;

            GuiUtil.UnregisterHotKey(Handle, F2HotKeyId);
            GuiUtil.UnregisterHotKey(Handle, F4HotKeyId);
            GuiUtil.UnregisterHotKey(Handle, F6HotKeyId);
            GuiUtil.UnregisterHotKey(Handle, CtrlF6HotKeyId);
            // All eight ids are released, including the pair that was not registered in this mode.
            GuiUtil.UnregisterHotKey(Handle, F7HotKeyId);
            GuiUtil.UnregisterHotKey(Handle, F8HotKeyId);
            GuiUtil.UnregisterHotKey(Handle, F9HotKeyId);
            GuiUtil.UnregisterHotKey(Handle, F10HotKeyId);

            // Window settings are not saved for a viewer window.
            if (!viewMode) {
                Settings.Default.Location = Location;
                Settings.Default.Size = Size;
                Settings.Default.Splitter = splitContainer1.SplitterDistance;
                Settings.Default.Save();
            }

            Opacity = 0.5;

            if (rpt != null) {
                if (rpt.Connected) {
                    Logger.I.WriteDebug(nameof(Form1_FormClosing) + " calls DisconnectAll");
                    rpt.DisconnectAll();
                    // The short pause after disconnecting gives devices time before the stop
                    // request.
                    Thread.Sleep(200);
                }

                Logger.I.WriteDebug(nameof(Form1_FormClosing) + " calls RequestStop");

                if (!rpt.RequestStop())
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Periodic UI update. During closing it only waits for Rpt to stop and then closes again.
        /// Otherwise it lets Rpt do its slow work, refreshes the control panel, labels and disk
        /// space, and colours the alternative-distance label.
        /// </summary>
        private void timer1_Tick (object sender, EventArgs e) {

            if (closing) {
                if (rpt == null || rpt.IsStopped())
                    Close();

                return;
            }

            if (rpt != null) {
                double station = rpt.GetStation();

                rpt.SlowTimerTick();

                allowRecordingLabel.Text = rpt.AllowRecordingErrorText;

                controlPanel1.Poll(station);
                controlPanel1.SetLabelBackground(allowRecordingLabel, rpt.AllowRecording);

                if (gocatorControl.ContextMenuStrip != null)
                    gocatorControl.ContextMenuStrip.Enabled = rpt.Connected;

                CheckDiskFree();

                // Colours the label by the distance to the nearest whole unit ahead in the travel
                // direction. Example: 12920 m rounds to 13000, so diff is 80 and the label turns
                // yellow while recording. Moving backward at 13080 m gives -80, negated to 80.
                // Between 100 and 200 m it turns white.
                if (!double.IsNaN(altDmiOffset)) {
                    double altDmi = altDmiOffset + station;
                    altDmiLabel.SetDmiInMeter(altDmi);
                    double diff = RoundMeterToIntegerUsingDisplayUnit(altDmi) - altDmi;
                    if (rpt.Velocity < 0) {
                        diff = -diff;
                    }
                    if (diff < 100 && diff > 0 && rpt.Recording) {
                        altDmiLabel.BackColor = Color.Yellow;
                    } else if (diff < 200 && diff > 0 && rpt.Recording) {
                        altDmiLabel.BackColor = Color.White;
                    } else {
                        altDmiLabel.BackColor = SystemColors.Control;
                    }
                } else {
                    altDmiLabel.BackColor = SystemColors.Control;
                }

                // Keeps the open new-file dialog's direction text current.
                newFileControl?.SetDirectionText();
            }
        }

        /// <summary>
        /// Shows free space on the drive of the current file path while not recording. It checks on
        /// the first tick and every 100th tick after that; with the timer's default 100 ms interval
        /// that is about every 10 seconds.
        /// </summary>
        void CheckDiskFree () {

            string filePath = rpt.FilePath;

            if (!rpt.Recording) {
                if (s_freeSpaceCheck++ % 100 == 0) {
                    if (!string.IsNullOrEmpty(filePath)) {
                        try {
                            // The drive is the root of the path. A path without one makes
                            // DriveInfo throw, and the exception message is shown in the label.
                            var driveInfo = new DriveInfo(Path.GetPathRoot(filePath));
                            // Bytes divided by 1024 three times gives GiB. Below 200 the label
                            // turns pink and below 400 yellow.
                            double free = 1.0 * driveInfo.AvailableFreeSpace / 1024 / 1024 / 1024;
                            diskFreeLabel.Text = string.Format(Texts.I.DiskFree + " {0:F1} GB", free);
                            if (free < 200) {
                                diskFreeLabel.ForeColor = Color.Black;
                                diskFreeLabel.BackColor = Color.Pink;
                            } else if (free < 400) {
                                diskFreeLabel.BackColor = Color.Yellow;
                            } else {
                                diskFreeLabel.BackColor = SystemColors.Control;
                            }
                        }
                        catch (Exception ex) {
                            diskFreeLabel.Text = ex.Message;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Outside applet mode the setup page is locked before connecting, so settings cannot
        /// change while devices are connected. Disconnect unlocks it.
        /// </summary>
        private void controlPanel1_ConnectClick (object sender, EventArgs e) {

            if (!rpt.AppletMode)
                setupControl1.Lock(true);

            rpt.ConnectAll();

        }

        private void controlPanel1_DisconnectClick (object sender, EventArgs e) {
            rpt.DisconnectAll();
            setupControl1.Lock(false);
        }

        /// <summary>
        /// Remembers the selected tab in the config. On the History tab it lists the .rpt files in
        /// the default data folder, newest first by creation time, falling back to a fixed local
        /// data folder if that folder is missing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged (object sender, EventArgs e) {
            RecordConfig.SelectedTabIndex = tabControl1.SelectedIndex;
            TabControl tabControl = sender as TabControl;
            if (tabControl.SelectedTab == historyTabPage) {
                var defaultFilePath = RecordConfig.RptOptions.DefaultFilePath;
                if (!Directory.Exists(defaultFilePath)) {
                    defaultFilePath = SyvoVio.Util.LocalPath(@"C:\Evredor\Data");
                }
                var dirInfo = new DirectoryInfo(defaultFilePath);
                var files = dirInfo.GetFileSystemInfos()
                    .Where(f => f.Name.ToLower().EndsWith(@".rpt"))
                    .OrderByDescending(f => f.CreationTime).ToList();

                listBox1.Items.Clear();
                listBox1.BeginUpdate();
                foreach (var item in files) {
                    listBox1.Items.Add(item.FullName);
                }
                listBox1.EndUpdate();
            }
        }

        /// <summary>
        /// Opens the selected file on the View tab. Selection is ignored while recording.
        /// </summary>
        private void listBox1_SelectedIndexChanged (object sender, EventArgs e) {
            if (listBox1.SelectedItem == null || rpt.Recording)
                return;

            string path = listBox1.SelectedItem.ToString();

            viewRptSession1.LoadFile(path, false);
            tabControl1.SelectedTab = viewTabPage;
        }

        /// <summary>
        /// IRecord callback for arm requests from other senders. It presses arm on the UI thread;
        /// the form's own requests carry SenderId 1 and are skipped to avoid a loop.
        /// </summary>
        public void ArmRecording (ArmInfo armInfo) {
            if (armInfo.SenderId == 1)
                return;
            this.InvokeIfRequired(() => {
                controlPanel1.armButton_Click(this, null);
            });
        }

        /// <summary>
        /// Runs for every sender. It puts the file name in the title and clears the alternative
        /// distance, so offsets from the previous file do not carry over.
        /// </summary>
        public void PrepareRecording (PrepareInfo prepareInfo) {
            Logger.I.WriteDebug(nameof(RptForm) + "." + nameof(PrepareRecording));
            this.InvokeIfRequired(() => {
                SetTitle(" - " + prepareInfo.MainFilename);
                altDmiOffset = double.NaN;
                altDmiLabel.Text = "";
            });
        }

        /// <summary>
        /// Start requested from another sender: restarts the record timer, updates the control
        /// panel and locks the TC-08 forms.
        /// </summary>
        public void StartRecording(StartInfo startInfo) {
            if (startInfo.SenderId == 1)
                return;
            this.InvokeIfRequired(() => {
                Logger.I.Write("GUI StartRecording");
                recordStopwatch = Stopwatch.StartNew();
                controlPanel1.recordButton_Click(this, null);
                tc08Control1?.LockForms(true);
            });
        }

        /// <summary>
        /// The stop is logged for every sender before the SenderId 1 check. Only stops from other
        /// senders update the panel and run StopCommon.
        /// </summary>
        public void StopRecording (StopInfo stopInfo) {
            this.InvokeIfRequired(() => {
                Logger.I.Write($"{nameof(StopRecording)} SenderId={stopInfo.SenderId}");
                Logger.I.Write($"- {stopInfo.StopLocation}");
                if (stopInfo.SenderId == 1)
                    return;

                controlPanel1.stopButton_Click(this, null);
                StopCommon();
            });
        }

        /// <summary>
        /// DMI and GPS updates need no UI handling here.
        /// </summary>
        public void OnDmi (int senderId, double dmi) { }

        public void OnGps (int senderId, GpsMessage gpsMessage) { }

        /// <summary>
        /// May be called from a non-UI thread, so handling is moved to the UI thread.
        /// </summary>
        public void OnMessage (DraleTra.Message message) {
            this.InvokeIfRequired(() => {
                OnMessageUI(message);
            });
        }

        /// <summary>
        /// A file path message updates the title. Facility, section or set messages refresh the
        /// info panel.
        /// </summary>
        public void OnMessageUI (DraleTra.Message message) {
            if (message is FilePathMessage) {
                var fpMessage = (FilePathMessage)message;
                Logger.I.Write("UI OnMessage: FilePath=" + fpMessage.FilePath);
                SetTitle(" - " + fpMessage.FilePath);
            }
            if (message.GetGroupName() == "FACILITY" || message.GetGroupName() == "SECTION" || message.GetGroupName() == "SET") {
                UpdateInformationControl();
            }
            // The launcher ends its applets.
            if (message.GetGroupName() == "CTRL" && ((DualMessage)message).ToLine().StartsWith("CTRL EXIT")) {
                Close();
            }
        }

        /// <summary>
        /// Not available while recording. Opens the options dialog, with UnitsUpdated called when
        /// units change, then saves the config. The form is re-localized only if the language was
        /// changed.
        /// </summary>
        private void optionsToolStripMenuItem_Click (object sender, EventArgs e) {

            if (rpt.Recording)
                return;

            string orgLanguage = RecordConfig.RptOptions.Language;

            new RptOptionsControl(RecordConfig.RptOptions, RecordConfig, UnitsUpdated).ShowDialog();

            SetTitle();// Update the serial number

            rpt.SaveConfig();

            if (orgLanguage != RecordConfig.RptOptions.Language) {
                PopulateForm();
            }
            Refresh();
        }

        /// <summary>
        /// Copies display and file unit settings into the shared Unit statics, notifies listeners
        /// and sends the units through Rpt. The enum casts map by numeric value, so StationUnit and
        /// StationUnits must keep the same numbering.
        /// </summary>
        void UnitsUpdated () {

            Unit.UserMetric = RecordConfig.DisplayUnitConverter.Metric;
            Unit.UserStationUnit = (StationUnits)RecordConfig.DisplayUnitConverter.StationUnit;
            Unit.FileWriteMetric = RecordConfig.FileUnitConverter.Metric;
            Unit.FileWriteStationUnit = (StationUnits)RecordConfig.FileUnitConverter.StationUnit;

            Unit.FireUnitsChangedEvent(this);
            rpt.SendUnits();
        }

        private void helpToolStripMenuItem_Click (object sender, EventArgs e) {
            Applets.Util.HelpMenu_Click(this);
        }

        private void newToolStripMenuItem_Click (object sender, EventArgs e) {
            controlPanel1.newFileButton_Click(this, null);
        }

        /// <summary>
        /// Saves the config first. Alt+double-click switches the Record tab to the dock panel
        /// layout; a plain double-click shows an about message.
        /// </summary>
        private void logoPictureBox_DoubleClick (object sender, EventArgs e) {
            rpt.SaveConfig();
            if (ModifierKeys == Keys.Alt) {
                SetupDockPanelSuite();
            } else {
                MessageBox.Show("RPT Recording program made by Alex Sample");
            }
        }

        private void logoPictureBox_Click (object sender, EventArgs e) {
        }

        /// <summary>
        /// Shows Rpt's debug text under the panel and turns on the logger's debug window.
        /// </summary>
        private void diskFreeLabel_DoubleClick (object sender, EventArgs e) {
            debugLabel.Text = rpt.GetDebugText();
            debugLabel.Visible = true;
            Logger.I.ShowDebugWindow = true;
        }

        /// <summary>
        /// Hides the logo when the top panel is 55 px or less. It caps the splitter at 100 px, so
        /// the top panel never grows past that.
        /// </summary>
        private void splitContainer1_SplitterMoved (object sender, SplitterEventArgs e) {
            logoPictureBox.Visible = splitContainer1.Panel1.Height > 55;

            if (splitContainer1.SplitterDistance > 100) splitContainer1.SplitterDistance = 100;
        }

        /// <summary>
        /// Not available while recording. The test setup dialog edits RecordConfig, which is then
        /// saved and applied to Rpt.
        /// </summary>
        private void testSetupToolStripMenuItem_Click (object sender, EventArgs e) {
            if (rpt.Recording) {
                System.Windows.Forms.MessageBox.Show("Not allowed during recording");
                return;
            }

            new RptTestSetupControl(RecordConfig).ShowDialog();
            rpt.SaveConfig();
            rpt.ApplyTestSetup();
        }

        /// <summary>
        /// Moves the Record tab's panels into a DockPanel loaded from the layout file and replaces
        /// the tab's content with it. TabPages[1] is the Record tab because of the order tabs are
        /// added in InitializeComponent.
        /// </summary>
        void SetupDockPanelSuite () {

            if (dockPanel != null)
                return; // already called

            this.dockPanel = DockContentWrapper.SetupDockPanelSuite(DockPanelFilename, recordTableLayoutPanel.Controls);

            var controls = tabControl1.TabPages[1].Controls;
            controls.Clear();
            controls.Add(dockPanel);
        }

        private void aboutToolStripMenuItem_Click (object sender, EventArgs e) {
            Applets.Util.AboutMenu_Click(this);
        }

        private void debugLabel_Click (object sender, EventArgs e) {
        }

        private void norlavikToolStripMenuItem_Click (object sender, EventArgs e) {
            Process.Start(@"NorlavikControl");
        }

        /// <summary>
        /// Replaces the GocatorPlotControl in the record grid with a SurveyControl at column 1, row
        /// 1, which loads its survey from a fixed CSV path. Once surveyControl is set, prepares and
        /// digit keys also go to it.
        /// </summary>
        private void EnableSurveyControl () {
            for (int i = 0; i < recordTableLayoutPanel.Controls.Count; i++) {
                Logger.I.Write($"** {recordTableLayoutPanel.Controls[i]}");
                if (recordTableLayoutPanel.Controls[i] is RptMain.Controls.GocatorPlotControl) {
                    surveyControl = new SurveyControl();
                    surveyControl.InitControl(rpt, @"c:\Evredor\survey.csv");
                    surveyControl.Dock = DockStyle.Fill;
                    recordTableLayoutPanel.Controls.Remove(recordTableLayoutPanel.Controls[i]);
                    recordTableLayoutPanel.Controls.Add(surveyControl, 1, 1);
                }
            }
        }

        /// <summary>
        /// Disposes the components container, which owns the timer and tooltip, then the form.
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the full recorder UI and wires its events. Only the recorder path calls it, so
        /// the viewer has no timer, menu, Load or FormClosing handlers.
        /// </summary>
        void InitializeComponent () {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(RptForm));
            timer1 = new System.Windows.Forms.Timer(components);
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            newToolStripMenuItem = new ToolStripMenuItem();
            optionsToolStripMenuItem = new ToolStripMenuItem();
            testSetupToolStripMenuItem = new ToolStripMenuItem();
            norlavikToolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            aboutToolStripMenuItem = new ToolStripMenuItem();
            splitContainer1 = new SplitContainer();
            allowRecordingLabel = new Label();
            altDmiLabel = new NumericLabel();
            diskFreeLabel = new Label();
            logoPictureBox = new PictureBox();
            controlPanel1 = new ControlPanel();
            tabControl1 = new TabControl();
            setupTabPage = new TabPage();
            setupControl1 = new SetupControl();
            recordTabPage = new TabPage();
            recordTableLayoutPanel = new TableLayoutPanel();
            gocatorControl = new GocatorControl();
            rptDaqControl = new RptDaqControl();
            gocatorPlotControl = new GocatorPlotControl();
            tc08Control1 = new Tc08Control();
            rptMiscControl = new RptMiscControl();
            validationPage = new TabPage();
            validationControl1 = new ValidationControl();
            viewTabPage = new TabPage();
            viewRptSession1 = new ViewRptSession();
            historyTabPage = new TabPage();
            euclidTabPage = new TabPage();
            euclidControl1 = new EuclidControl();
            listBox1 = new ListBox();
            debugLabel = new Label();
            toolTip1 = new ToolTip(components);
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            menuStrip1.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)logoPictureBox).BeginInit();
            tabControl1.SuspendLayout();
            setupTabPage.SuspendLayout();
            recordTabPage.SuspendLayout();
            recordTableLayoutPanel.SuspendLayout();
            validationPage.SuspendLayout();
            viewTabPage.SuspendLayout();
            historyTabPage.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            //
            // timer1
            //
            timer1.Enabled = true;
            timer1.Tick += timer1_Tick;
            //
            // menuStrip1
            //
            menuStrip1.ImageScalingSize = new Size(20, 20);
            menuStrip1.Items.AddRange(new ToolStripItem[] {
                fileToolStripMenuItem,
                optionsToolStripMenuItem,
                testSetupToolStripMenuItem,
                norlavikToolStripMenuItem,
                helpToolStripMenuItem,
                aboutToolStripMenuItem});
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(1062, 24);
            menuStrip1.TabIndex = 7;
            menuStrip1.Text = "menuStrip1";
            //
            // fileToolStripMenuItem
            //
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                newToolStripMenuItem});
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(37, 20);
            fileToolStripMenuItem.Text = "File";
            //
            // newToolStripMenuItem
            //
            newToolStripMenuItem.Name = "newToolStripMenuItem";
            newToolStripMenuItem.Size = new Size(98, 22);
            newToolStripMenuItem.Text = "New";
            newToolStripMenuItem.Click += newToolStripMenuItem_Click;
            //
            // optionsToolStripMenuItem
            //
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            optionsToolStripMenuItem.Size = new Size(61, 20);
            optionsToolStripMenuItem.Text = "Options";
            optionsToolStripMenuItem.Click += optionsToolStripMenuItem_Click;
            //
            // testSetupToolStripMenuItem
            //
            testSetupToolStripMenuItem.Name = "testSetupToolStripMenuItem";
            testSetupToolStripMenuItem.Size = new Size(73, 20);
            testSetupToolStripMenuItem.Text = "Test Setup";
            testSetupToolStripMenuItem.Click += testSetupToolStripMenuItem_Click;
            //
            // norlavikToolStripMenuItem
            //
            norlavikToolStripMenuItem.Name = "norlavikToolStripMenuItem";
            norlavikToolStripMenuItem.Size = new Size(44, 20);
            norlavikToolStripMenuItem.Text = "NORLAVIK";
            norlavikToolStripMenuItem.Click += norlavikToolStripMenuItem_Click;
            //
            // helpToolStripMenuItem
            //
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new Size(44, 20);
            helpToolStripMenuItem.Text = "&Help";
            helpToolStripMenuItem.Click += helpToolStripMenuItem_Click;
            //
            // aboutToolStripMenuItem
            //
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new Size(52, 20);
            aboutToolStripMenuItem.Text = "&About";
            aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            //
            // splitContainer1
            //
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new Point(13, 27);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // The top panel holds the control panel and status labels; the bottom panel holds the
            // tabs.
            splitContainer1.Panel1.Controls.Add(allowRecordingLabel);
            splitContainer1.Panel1.Controls.Add(altDmiLabel);
            splitContainer1.Panel1.Controls.Add(diskFreeLabel);
            splitContainer1.Panel1.Controls.Add(logoPictureBox);
            splitContainer1.Panel1.Controls.Add(controlPanel1);
            splitContainer1.Panel1MinSize = 40;
            splitContainer1.Panel2.Controls.Add(tabControl1);
            splitContainer1.Size = new Size(1037, 685);
            // Starts at 80 px. Form1_Load may restore a saved value above 20, and dragging is
            // capped at 100.
            splitContainer1.SplitterDistance = 80;
            splitContainer1.TabIndex = 6;
            splitContainer1.SplitterMoved += splitContainer1_SplitterMoved;
            //
            // allowRecordingLabel
            //
            allowRecordingLabel.AutoSize = true;
            allowRecordingLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            allowRecordingLabel.ForeColor = SystemColors.ControlText;
            allowRecordingLabel.Location = new Point(706, 13);
            allowRecordingLabel.Name = "allowRecordingLabel";
            allowRecordingLabel.Size = new Size(121, 14);
            allowRecordingLabel.TabIndex = 8;
            allowRecordingLabel.Text = "GO-CONNECT GYRO";
            //
            // altDmiLabel
            //
            altDmiLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            altDmiLabel.AutoFontSize = true;
            altDmiLabel.Font = new Font("Lucida Console", 10.87838F);
            altDmiLabel.HideUnitLabel = true;
            altDmiLabel.Location = new Point(755, 6);
            altDmiLabel.Margin = new Padding(2, 0, 2, 0);
            altDmiLabel.Name = "altDmiLabel";
            altDmiLabel.Numeric = null;
            altDmiLabel.Size = new Size(119, 68);
            altDmiLabel.TabIndex = 11;
            altDmiLabel.Text = "numericLabel1";
            altDmiLabel.TextAlign = ContentAlignment.MiddleCenter;
            //
            // diskFreeLabel
            //
            diskFreeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            diskFreeLabel.AutoSize = true;
            diskFreeLabel.BackColor = SystemColors.Control;
            diskFreeLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            diskFreeLabel.ForeColor = SystemColors.ControlText;
            diskFreeLabel.Location = new Point(879, 51);
            diskFreeLabel.Name = "diskFreeLabel";
            diskFreeLabel.Padding = new Padding(3);
            diskFreeLabel.Size = new Size(87, 26);
            diskFreeLabel.TabIndex = 9;
            diskFreeLabel.Text = "Disk Free:";
            diskFreeLabel.DoubleClick += diskFreeLabel_DoubleClick;
            //
            // logoPictureBox
            //
            logoPictureBox.Anchor = AnchorStyles.Right;
            logoPictureBox.Image = ((Image)(resources.GetObject("logoPictureBox.Image")));
            logoPictureBox.Location = new Point(879, 0);
            logoPictureBox.Name = "logoPictureBox";
            logoPictureBox.Size = new Size(153, 56);
            logoPictureBox.TabIndex = 7;
            logoPictureBox.TabStop = false;
            logoPictureBox.Click += logoPictureBox_Click;
            logoPictureBox.DoubleClick += logoPictureBox_DoubleClick;
            //
            // controlPanel1
            //
            controlPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            controlPanel1.BlinkRecordButtonBackground = true;
            controlPanel1.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            controlPanel1.Location = new Point(8, 3);
            controlPanel1.Name = "controlPanel1";
            controlPanel1.NewFileFunc = null;
            controlPanel1.Size = new Size(713, 74);
            controlPanel1.TabIndex = 6;
            controlPanel1.ArmClick += controlPanel1_ArmClick;
            controlPanel1.RecordClick += controlPanel1_RecordClick;
            controlPanel1.StopClick += controlPanel1_StopClick;
            controlPanel1.ConnectClick += controlPanel1_ConnectClick;
            controlPanel1.DisconnectClick += controlPanel1_DisconnectClick;
            //
            // tabControl1
            //
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Tab order sets the indexes that SelectedTabIndex stores and that SetupDockPanelSuite
            // reads. Setup is 0 and Record is 1.
            tabControl1.Controls.Add(setupTabPage);
            tabControl1.Controls.Add(recordTabPage);
            tabControl1.Controls.Add(validationPage);
            tabControl1.Controls.Add(viewTabPage);
            tabControl1.Controls.Add(historyTabPage);
            tabControl1.Controls.Add(euclidTabPage);
            tabControl1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tabControl1.Location = new Point(4, 4);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1028, 567);
            tabControl1.TabIndex = 5;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            //
            // setupTabPage
            //
            setupTabPage.Controls.Add(setupControl1);
            setupTabPage.Location = new Point(4, 22);
            setupTabPage.Name = "setupTabPage";
            setupTabPage.Padding = new Padding(3);
            setupTabPage.Size = new Size(1005, 541);
            setupTabPage.TabIndex = 0;
            setupTabPage.Text = "Setup";
            setupTabPage.UseVisualStyleBackColor = true;
            //
            // setupControl1
            //
            setupControl1.Dock = DockStyle.Fill;
            setupControl1.Location = new Point(3, 3);
            setupControl1.Margin = new Padding(4);
            setupControl1.Name = "setupControl1";
            setupControl1.Size = new Size(999, 535);
            setupControl1.TabIndex = 0;
            //
            // recordTabPage
            //
            recordTabPage.Controls.Add(recordTableLayoutPanel);
            recordTabPage.Location = new Point(4, 22);
            recordTabPage.Name = "recordTabPage";
            recordTabPage.Padding = new Padding(3);
            recordTabPage.Size = new Size(1020, 541);
            recordTabPage.TabIndex = 1;
            recordTabPage.Text = "Record";
            recordTabPage.UseVisualStyleBackColor = true;
            //
            // recordTableLayoutPanel
            //
            recordTableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Two equal columns and three rows. The Gocator panel spans the top row; DAQ and plot
            // share the middle row; misc and TC-08 share the bottom row.
            recordTableLayoutPanel.ColumnCount = 2;
            recordTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            recordTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            recordTableLayoutPanel.Controls.Add(gocatorControl, 0, 0);
            recordTableLayoutPanel.Controls.Add(rptDaqControl, 0, 1);
            // The plot sits at column 1, row 1, the cell EnableSurveyControl fills with the survey
            // panel.
            recordTableLayoutPanel.Controls.Add(gocatorPlotControl, 1, 1);
            recordTableLayoutPanel.Controls.Add(tc08Control1, 1, 2);
            recordTableLayoutPanel.Controls.Add(rptMiscControl, 0, 2);
            recordTableLayoutPanel.Location = new Point(3, 3);
            recordTableLayoutPanel.Margin = new Padding(2);
            recordTableLayoutPanel.Name = "recordTableLayoutPanel";
            recordTableLayoutPanel.RowCount = 3;
            recordTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 42.85715F));
            recordTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 28.57143F));
            recordTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 28.57143F));
            recordTableLayoutPanel.Size = new Size(1012, 536);
            recordTableLayoutPanel.TabIndex = 0;
            //
            // gocatorControl
            //
            gocatorControl.BackColor = SystemColors.Control;
            recordTableLayoutPanel.SetColumnSpan(gocatorControl, 2);
            gocatorControl.Dock = DockStyle.Fill;
            gocatorControl.Location = new Point(3, 3);
            gocatorControl.Name = "gocatorControl";
            gocatorControl.Size = new Size(1006, 223);
            gocatorControl.TabIndex = 0;
            //
            // rptDaqControl
            //
            rptDaqControl.BackColor = SystemColors.Window;
            rptDaqControl.Dock = DockStyle.Fill;
            rptDaqControl.Location = new Point(4, 233);
            rptDaqControl.Margin = new Padding(4);
            rptDaqControl.Name = "rptDaqControl";
            rptDaqControl.Size = new Size(498, 145);
            rptDaqControl.TabIndex = 1;
            //
            // gocatorPlotControl
            //
            gocatorPlotControl.Dock = DockStyle.Fill;
            gocatorPlotControl.Location = new Point(509, 232);
            gocatorPlotControl.Name = "gocatorPlotControl";
            gocatorPlotControl.Size = new Size(500, 147);
            gocatorPlotControl.TabIndex = 2;
            //
            // tc08Control1
            //
            tc08Control1.Dock = DockStyle.Fill;
            tc08Control1.Location = new Point(509, 385);
            tc08Control1.Name = "tc08Control1";
            tc08Control1.Size = new Size(500, 148);
            tc08Control1.TabIndex = 4;
            //
            // rptMiscControl
            //
            rptMiscControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rptMiscControl.Location = new Point(3, 385);
            rptMiscControl.Name = "rptMiscControl";
            rptMiscControl.Padding = new Padding(0, 0, 3, 3);
            rptMiscControl.Size = new Size(500, 148);
            rptMiscControl.TabIndex = 5;
            //
            // validationPage
            //
            validationPage.Controls.Add(validationControl1);
            validationPage.Location = new Point(4, 22);
            validationPage.Name = "validationPage";
            validationPage.Size = new Size(989, 541);
            validationPage.TabIndex = 4;
            validationPage.Text = "Validation";
            validationPage.UseVisualStyleBackColor = true;
            //
            // validationControl1
            //
            validationControl1.AutoScroll = true;
            validationControl1.Dock = DockStyle.Fill;
            validationControl1.Location = new Point(0, 0);
            validationControl1.Margin = new Padding(4);
            validationControl1.Name = "validationControl1";
            validationControl1.Size = new Size(989, 541);
            validationControl1.TabIndex = 0;
            //
            // viewTabPage
            //
            viewTabPage.AutoScroll = true;
            viewTabPage.Controls.Add(viewRptSession1);
            viewTabPage.Location = new Point(4, 22);
            viewTabPage.Name = "viewTabPage";
            viewTabPage.Size = new Size(989, 541);
            viewTabPage.TabIndex = 3;
            viewTabPage.Text = "View";
            viewTabPage.UseVisualStyleBackColor = true;
            //
            // viewRptSession1
            //
            viewRptSession1.Dock = DockStyle.Fill;
            viewRptSession1.Location = new Point(0, 0);
            viewRptSession1.Margin = new Padding(4);
            viewRptSession1.Name = "viewRptSession1";
            viewRptSession1.Size = new Size(989, 541);
            viewRptSession1.TabIndex = 0;
            //
            // historyTabPage
            //
            historyTabPage.Controls.Add(listBox1);
            historyTabPage.Location = new Point(4, 22);
            historyTabPage.Name = "historyTabPage";
            historyTabPage.Size = new Size(989, 541);
            historyTabPage.TabIndex = 2;
            historyTabPage.Text = "History";
            historyTabPage.UseVisualStyleBackColor = true;
            //
            // euclidTabPage
            //
            euclidTabPage.Controls.Add(euclidControl1);
            euclidTabPage.Name = "euclidTabPage";
            euclidTabPage.Text = "Euclid";
            euclidTabPage.UseVisualStyleBackColor = true;
            euclidControl1.Dock = DockStyle.Fill;
            euclidControl1.Name = "euclidControl1";
            //
            // listBox1
            //
            listBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            listBox1.FormattingEnabled = true;
            listBox1.Location = new Point(4, 4);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(404, 4);
            listBox1.TabIndex = 0;
            listBox1.SelectedIndexChanged += listBox1_SelectedIndexChanged;
            //
            // debugLabel
            //
            debugLabel.AutoSize = true;
            debugLabel.ForeColor = Color.Gray;
            debugLabel.Location = new Point(493, 30);
            debugLabel.Name = "debugLabel";
            debugLabel.Size = new Size(0, 13);
            debugLabel.TabIndex = 10;
            debugLabel.Click += debugLabel_Click;
            //
            // statusStrip1
            //
            statusStrip1.ImageScalingSize = new Size(20, 20);
            statusStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripStatusLabel1});
            statusStrip1.Location = new Point(0, 685);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1062, 22);
            statusStrip1.TabIndex = 11;
            statusStrip1.Text = "statusStrip1";
            //
            // toolStripStatusLabel1
            //
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(118, 17);
            toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            //
            // RptForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1062, 707);
            Controls.Add(statusStrip1);
            Controls.Add(debugLabel);
            Controls.Add(splitContainer1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "RptForm";
            Text = "RAPTOR";
            // Load and FormClosing are attached only here, so they run only on the recorder path.
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)logoPictureBox).EndInit();
            tabControl1.ResumeLayout(false);
            setupTabPage.ResumeLayout(false);
            recordTabPage.ResumeLayout(false);
            recordTableLayoutPanel.ResumeLayout(false);
            validationPage.ResumeLayout(false);
            viewTabPage.ResumeLayout(false);
            historyTabPage.ResumeLayout(false);
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
