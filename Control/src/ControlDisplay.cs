/*
 * Runs the main control panel. Buttons, function keys and menu items only set request flags such
 * as StartFlag, SimulateFlag, StopFlag and App.ExitFlag. The WatchDog timer tick acts on those
 * flags, pings the electronics, runs pending firmware work, probes COM ports for encoders, sends
 * the master identity and redraws the panel. Choosing a main app (FWD, RSP, MFV, Friction, RPT or
 * Survey) with a picture box or combo reads that equipment's database and marks which
 * ControlTargets.Elec entries are Required; CanStart then compares Required against Ready. Serial
 * numbers, vehicle, driver and operator are loaded from App.DataBase on load and saved on start
 * and close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Applib;
using System.IO.Ports;
using System.IO;
using SyvoVio;

namespace Applets
{
    public partial class ControlDisplay : Form
    {
        /// <summary>
        /// Upper bound for the loops in CanStart, UpdateDisplay and the exit path of WatchDog_Tick,
        /// which visit Elec indices 0 to 22; Display_Load writes Elec[23], which those loops do not
        /// reach.
        /// </summary>
        const int ElecCount = 23;

        /// <summary>
        /// Press position in form coordinates, recorded on a left-button press; Display_MouseMove
        /// measures the drag offset from it.
        /// </summary>
        int MouseX;
        int MouseY;
        /// <summary>
        /// True from a left-button press (when moving is allowed) until the button is released;
        /// MouseMove does nothing while it is false.
        /// </summary>
        bool FormMoving = false;
        /// <summary>
        /// Set by every serial combo's DropDown handler and cleared by the shared
        /// comboBox_DropDownClosed; while it is true UpdateDisplay returns before moving group
        /// boxes, so an open list is not shifted under the pointer.
        /// </summary>
        bool DropDownVisible = false;

        /// <summary>
        /// Public request flags set by buttons, keys or other code. WatchDog_Tick clears each one
        /// as it acts on it. Started is true from StartTheShow until StopTheShow.
        /// </summary>
        public bool StartFlag = false;
        public bool SimulateFlag = false;
        public bool Started = false;
        public bool StopFlag = false;

        /// <summary>
        /// Simulating records the mode of the last start so StopTheShow re-enables only the
        /// matching button. ShowAll is toggled by clicking the logo while idle and makes every
        /// equipment group visible.
        /// </summary>
        bool Simulating = false;
        bool ShowAll = false;

        /// <summary>
        /// Defaults from Program, replaced by stored values in LoadControls and by combo
        /// selections. A value containing "XXX" counts as no equipment chosen when UpdateDisplay
        /// decides which groups to show.
        /// </summary>
        String FwdSerial = Program.FwdSerial;
        String RspSerial = Program.RspSerial;
        String MfvSerial = Program.MfvSerial;
        String SurveySerial = Program.SurveySerial;
        String RptSerial = Program.RptSerial;
        String FrictionSerial = Program.FrictionSerial;

        /// <summary>
        /// Each Initialize flag requests work on the next idle tick; the matching InProgress flag
        /// keeps the tick from starting that work again while it is set.
        /// </summary>
        public bool InitializeFirmwareUpdate = false;
        public bool FirmwareUpdateInProgress = false;
        public bool InitializeFirmwareTransfer = false;
        public bool FirmwareTransferInProgress = false;

        /// <summary>
        /// Electronics the firmware methods act on. It must be set before either Initialize flag is
        /// raised, because those methods read its Token, Label, Client and Version without a null
        /// check.
        /// </summary>
        public ElecTarget FirmwareTarget = null;

        /// <summary>
        /// Receive state for encoder probing. RxHead counts the bytes held in RxBuffer, PreAmble
        /// keeps the last recognised marker byte and SerialPortLive records that one was seen since
        /// the port was opened.
        /// </summary>
        byte[] RxBuffer = new byte[4096];
        byte PreAmble = 0x05;
        int RxHead = 0;
        int RxTail = 0;
        int BytesToRead = 0;
        bool SerialPortLive = false;
        /// <summary>
        /// The Required flags are recomputed on every idle tick. The two port numbers are the COM
        /// numbers of the encoders found, with 0 meaning none, and are saved with the other
        /// controls.
        /// </summary>
        bool EncMfvRequired = false;
        bool EncCamRequired = false;
        int EncMfvPort = 0;
        int EncCamPort = 0;

        /// <summary>
        /// Results from the previous tick, so the Start button takes focus only when starting
        /// changes from impossible to possible.
        /// </summary>
        bool MainCouldStart = false;
        bool SlaveCouldStart = false;
        /// <summary>
        /// Flips on every tick, so the animation block in WatchDog_Tick runs on every second tick.
        /// </summary>
        bool WatchToggle = false;

        /// <summary>
        /// Time of the next routine ping, first due one second after construction.
        /// </summary>
        DateTime PingT = DateTime.Now.AddSeconds(1);

        /// <summary>
        /// Counts ticks 0 to 9 and wraps. ScanComPorts uses its value as a step number, and while a
        /// run is active the master identity is sent only when it is 0.
        /// </summary>
        int WatchCounter = 0;

        /// <summary>
        /// ComIx indexes ComPorts for the port being probed. ComIxMax is the number of COM names
        /// minus one; -1 means none were found or the list was reset.
        /// </summary>
        int ComIx = 0;
        int ComIxMax = -1;
        /// <summary>
        /// ComPort is the port being probed now. MfvPort and CamPort collect ports found during the
        /// current pass and are copied into EncMfvPort and EncCamPort when the next pass begins.
        /// </summary>
        int ComPort = 0;
        int MfvPort = 0;
        int CamPort = 0;

        /// <summary>
        /// Ports to probe in the current pass; null makes ScanComPorts rebuild the list at its next
        /// step 0.
        /// </summary>
        String[] ComPorts;

        /// <summary>
        /// Only the texts are localized here; combos and stored values are filled later in
        /// Display_Load. The Help item is hidden when Util.HelpFileName returns an empty name.
        /// </summary>
        public ControlDisplay()
        {
            InitializeComponent();
            Localize(false);
            helpToolStripMenuItem.Visible = Util.HelpFileName() != "";
        }

        /// <summary>
        /// Applies localized texts to the form, its tooltips and the pop-up menu. With all set it
        /// also refills the combos and reloads the stored values, which resets the serial fields
        /// and combo texts from the database.
        /// </summary>
        public void Localize(bool all = false)
        {
            App.DataBaseText.GetLocalizedForm(this, toolTip1);
            App.DataBaseText.GetLocalizedControl(PopUpMenu, Name);
            // The product version replaces the designer's placeholder text in labelVersion and is
            // appended to the logo tooltip.
            String Version = System.Windows.Forms.Application.ProductVersion;
            toolTip1.SetToolTip(pictureBoxEvredor, "Evredor Data Collection " + Version);
            labelVersion.Text = Version;
            if (all)
            {
                PopulateCombos();
                LoadControls();
            }
        }

        // Load ControlDisplay -------------------------------------------------

        private void Display_Load(object sender, EventArgs e)
        {
            // The order matters: targets are initialised before anything writes to ControlTargets,
            // and LoadControls runs before the Read*Equipment calls so each equipment database is
            // opened with the stored serial instead of the Program default.
            Icon = App.Icon;
            App.DataBase.LoadForm(this, true);
            // Makes the right margin equal to the left one. With designer sizes, the exit button's
            // right edge is 401 + 135 = 536 and the start button's left edge is 123, so Width
            // becomes 659.
            Width = buttonExit.Right + buttonStart.Left;
            exitToolStripMenuItem.Visible = !Command.NoExitMenu;
            if (Command.NoFormResize) FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlTargets.InitializeTargets();
            ControlApplet.Options.UpdateExeNames();
            PopulateCombos();
            LoadControls();
            ReadFwdEquipment();
            ReadRspEquipment();
            ReadMfvEquipment();
            ReadRptEquipment();
            ReadFrictionEquipment();
            ReadGprEquipment();
            // A nonzero license means a GPR unit is configured. Its computer name becomes the GPR
            // tooltip and the IP of Elec[23].
            if (App.Devices.GprDevice.License != 0)
            {
                toolTip1.SetToolTip(pictureBoxGPR, App.Devices.GprDevice.ComputerName);
                ControlTargets.Elec[23].IP = App.Devices.GprDevice.ComputerName;
            }
            // On a slave the vehicle, driver and operator cannot be edited; UpdateDisplay copies
            // them from MainApplication on every tick.
            if (App.AppRole == AppRole.Slave)
            {
                comboBoxVehicle.DropDownStyle = ComboBoxStyle.Simple;
                comboBoxVehicle.Enabled = false;
                comboBoxDriver.DropDownStyle = ComboBoxStyle.Simple;
                comboBoxDriver.Enabled = false;
                comboBoxOperator.DropDownStyle = ComboBoxStyle.Simple;
                comboBoxOperator.Enabled = false;
            }
            // The crack-detection icon is hidden when Util.PavemetricAvailable is false. Apps[18]
            // is then deselected so an app that cannot be toggled stays off.
            pictureBoxPELTATIA.Visible = Util.PavemetricAvailable();
            if (!pictureBoxPELTATIA.Visible) ControlTargets.Apps[18].Selected = false;
            Util.CheckFormVicinity(this, App.Poster,600);
            // The timer starts last, so the first tick finds targets, combos and equipment flags
            // already set.
            WatchDog.Start();
        }

        /// <summary>
        /// CheckComboBoxes copies typed names into MainApplication and the item lists before
        /// SaveControls writes them. Form settings are saved only in the Normal window state.
        /// </summary>
        private void Display_FormClosing(object sender, FormClosingEventArgs e)
        {
            CheckComboBoxes();
            SaveControls();
            ControlTargets.Dispose();
            if (WindowState == FormWindowState.Normal)
            {
                App.DataBase.SaveForm(this);
            }
        }

        public void Terminate()
        {
        }

        /// <summary>
        /// Shows a serial in a combo without changing the serial field. When the stored value is a
        /// placeholder containing "-XXX" and App.Virgin is set, the first item without "-XXX" is
        /// shown instead. For example, with sorted items "8082-101" and "8082-XXX", "8082-101" is
        /// shown. Items are read as strings.
        /// </summary>
        private void SetSerialText(string serial, ComboBox cbx)
        {
            if (serial.Contains("-XXX") && App.Virgin)
            {
                foreach (String s in cbx.Items)
                {
                    if (!s.Contains("-XXX"))
                    {
                        cbx.Text = s;
                        return;
                    }
                }
            }
            cbx.Text = serial;
        }

        /// <summary>
        /// Each value is loaded with the current field as its default, so a missing database entry
        /// keeps the Program default.
        /// </summary>
        private void LoadControls()
        {
            FwdSerial = App.DataBase.LoadString(Name, "FwdSerial", FwdSerial);
            SetSerialText(FwdSerial, comboBoxFWD);
            RspSerial = App.DataBase.LoadString(Name, "RspSerial", RspSerial);
            SetSerialText(RspSerial, comboBoxRSP);
            MfvSerial = App.DataBase.LoadString(Name, "MfvSerial", MfvSerial);
            SetSerialText(MfvSerial, comboBoxMFV);
            RptSerial = App.DataBase.LoadString(Name, "RptSerial", RptSerial);
            SetSerialText(RptSerial, comboBoxRPT);
            SurveySerial = App.DataBase.LoadString(Name, "SurveySerial", SurveySerial);
            SetSerialText(SurveySerial, comboBoxSurvey);
            FrictionSerial = App.DataBase.LoadString(Name, "FrictionSerial", FrictionSerial);
            SetSerialText(FrictionSerial, comboBoxFriction);
            String s = App.DataBase.LoadString(Name, "Vehicle", "Vehicle");
            MainApplication.VehicleIdentification = s;
            comboBoxVehicle.Text = s;
            // The stored driver list replaces the designer items before the stored name is shown;
            // the operator list below works the same way.
            App.DataBase.LoadComboBoxItems("Drivers", comboBoxDriver);
            s = App.DataBase.LoadString(Name, "Driver", "Driver");
            MainApplication.DriverName = s;
            comboBoxDriver.Text = s;
            App.DataBase.LoadComboBoxItems("Operators", comboBoxOperator);
            s = App.DataBase.LoadString(Name, "Operator", "Operator");
            // StartTheShow saves the operator before turning "Evredorer" into "Evredor".
            // Collapsing any "Evredor..." name here keeps the other user level from carrying over
            // to the next run.
            if (s.StartsWith("Evredor")) s = "Evredor";
            MainApplication.OperatorName = s;
            comboBoxOperator.Text = s;
            // The first ScanComPorts pass copies MfvPort and CamPort, which start at 0, over these
            // values.
            EncMfvPort = App.DataBase.LoadInt(Name, "EncMfvPort", EncMfvPort);
            EncCamPort = App.DataBase.LoadInt(Name, "EncCamPort", EncCamPort);
        }

        /// <summary>
        /// Vehicle, driver and operator are saved from MainApplication, not from the combo texts,
        /// so callers run CheckComboBoxes first, as Display_FormClosing and StartTheShow do.
        /// </summary>
        private void SaveControls()
        {
            App.DataBase.SavePara(Name, "FwdSerial", FwdSerial);
            App.DataBase.SavePara(Name, "RspSerial", RspSerial);
            App.DataBase.SavePara(Name, "MfvSerial", MfvSerial);
            App.DataBase.SavePara(Name, "RptSerial", RptSerial);
            App.DataBase.SavePara(Name, "SurveySerial", SurveySerial);
            App.DataBase.SavePara(Name, "FrictionSerial", FrictionSerial);
            App.DataBase.SavePara(Name, "Vehicle", MainApplication.VehicleIdentification);
            App.DataBase.SavePara(Name, "Driver", MainApplication.DriverName);
            App.DataBase.SavePara(Name, "Operator", MainApplication.OperatorName);
            App.DataBase.SaveComboBoxItems("Drivers", comboBoxDriver);
            App.DataBase.SaveComboBoxItems("Operators", comboBoxOperator);
            App.DataBase.SavePara(Name, "EncMfvPort", EncMfvPort);
            App.DataBase.SavePara(Name, "EncCamPort", EncCamPort);
        }

        // Lock Down DDC -------------------------------------------------

        public void LockDown()
        {
            // Only the pop-up menu is locked; buttons and picture boxes are not affected.
            PopUpMenu.Enabled = false;
        }

        public void UnLock()
        {
            PopUpMenu.Enabled = true;
        }

        /// <summary>
        /// Serial of the first selected main app in the fixed order FWD, RSP, MFV, RPT, Friction,
        /// Survey. Returns an empty string when none is selected, and StartTheShow then substitutes
        /// "8082-XXX".
        /// </summary>
        private String PrimarySerialNumber()
        {
            if (ControlTargets.Apps[(int)AppName.FwdWin].Selected) return FwdSerial;
            if (ControlTargets.Apps[(int)AppName.RspWin].Selected) return RspSerial;
            if (ControlTargets.Apps[(int)AppName.MfvWin].Selected) return MfvSerial;
            if (ControlTargets.Apps[(int)AppName.RptMain].Selected) return RptSerial;
            if (ControlTargets.Apps[(int)AppName.Friction].Selected) return FrictionSerial;
            if (ControlTargets.Apps[(int)AppName.Survey].Selected) return SurveySerial;
            return "";
        }

        /// <summary>
        /// A serial starting with "801" marks the FPS variant, which also needs NORLAVIK and FPS600. A
        /// processor type below 2 uses CP15; otherwise FPIO and FDAQ are required instead. For
        /// example, "8012-..." with type 1 requires CP15, NORLAVIK and FPS600.
        /// </summary>
        private void ReadFwdEquipment()
        {
            // Reads the processor record from the database named by FwdSerial, so the serial must
            // be set first; comboBoxFWD_SelectedIndexChanged assigns it before calling here.
            App.DataBaseEquipment.OpenEquipmentMdb(FwdSerial);
            App.DataBaseEquipment.ReadProcessor(App.Devices.ProcessorDevice, false);
            Boolean FPS = FwdSerial.StartsWith("801");
            Boolean Fast = App.Devices.ProcessorDevice.Type < 2;
            ControlTargets.Elec[(int)ElecName.CP15].Required = Fast;
            ControlTargets.Elec[(int)ElecName.CP15].Fast = FPS;
            ControlTargets.Elec[(int)ElecName.FPIO].Required = !Fast;
            ControlTargets.Elec[(int)ElecName.FDAQ].Required = !Fast;
            ControlTargets.Elec[(int)ElecName.NORLAVIK].Required = FPS;
            ControlTargets.Elec[(int)ElecName.FPS600].Required = FPS;
            App.DataBaseEquipment.Close();
            ControlTargets.Elec[(int)ElecName.CP15].Led.Text = FPS ? "   CP15F" : "   CP15";
        }

        /// <summary>
        /// The RSP type selects exactly one of DPU or EPU as Required. Both are bound to RspWin,
        /// and RspWin's ElecName points at the required one. When the type is neither, both are not
        /// required and ElecName is left unchanged.
        /// </summary>
        private void ReadRspEquipment()
        {
            App.DataBaseEquipment.OpenEquipmentMdb(RspSerial);
            App.DataBaseEquipment.ReadRsp(App.Devices.RspDevice, false);
            Boolean DPU = App.Devices.RspDevice.Type == (int)RSPDataCollectionSystem.DPU;
            Boolean EPU = App.Devices.RspDevice.Type == (int)RSPDataCollectionSystem.EPU;
            ControlTargets.Elec[(int)ElecName.DPU].Required = DPU;
            ControlTargets.Elec[(int)ElecName.EPU].Required = EPU;
            ControlTargets.Elec[(int)ElecName.DPU].AppName = AppName.RspWin;
            ControlTargets.Elec[(int)ElecName.EPU].AppName = AppName.RspWin;
            if (DPU)
            {
                ControlTargets.Apps[(int)AppName.RspWin].ElecName = ElecName.DPU;
            }
            if (EPU)
            {
                ControlTargets.Apps[(int)AppName.RspWin].ElecName = ElecName.EPU;
            }
            App.DataBaseEquipment.Close();
        }

        /// <summary>
        /// Acts only while Friction is selected and never clears VCU. EPU is shared with RSP:
        /// ReadRspEquipment binds it to RspWin, and a "-TXT" model rebinds it here. Because
        /// Display_Load reads RSP before Friction, a selected TXT model ends up owning EPU.
        /// </summary>
        private void ReadFrictionEquipment()
        {
            if (ControlTargets.Apps[(int)AppName.Friction].Selected)
            {
                ControlTargets.Elec[(int)ElecName.VCU].Required = true;
                Boolean TXT = FrictionSerial.Contains("TXT");
                ControlTargets.Elec[(int)ElecName.EPU].Required = TXT;
                if (TXT) ControlTargets.Elec[(int)ElecName.EPU].AppName = AppName.Friction;
            }
        }

        private void ReadMfvEquipment()
        {
            Boolean MFVApp = ControlTargets.Apps[(int)AppName.MfvWin].Selected;
            if (MFVApp)
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// Marks both RPT electronics as Required when RptMain is selected; deselecting does not
        /// clear them.
        /// </summary>
        private void ReadRptEquipment()
        {
            if (ControlTargets.Apps[(int)AppName.RptMain].Selected)
            {
                ControlTargets.Elec[(int)ElecName.RPTDAQ].Required = true;
                ControlTargets.Elec[(int)ElecName.RPTDIO].Required = true;
            }
        }

        /// <summary>
        /// Fills App.Devices.GprDevice from the "GPR" equipment database; Display_Load then reads
        /// its License and ComputerName.
        /// </summary>
        private void ReadGprEquipment()
        {
            App.DataBaseEquipment.OpenEquipmentMdb("GPR");
            App.DataBaseEquipment.ReadGpr(App.Devices.GprDevice, false);
            App.DataBaseEquipment.Close();
        }

        /// <summary>
        /// Acts only on controls placed directly on the form, matched by name prefix. Controls
        /// inside group boxes, such as comboBoxFWD and pictureBoxFWD, are not reached, and the logo
        /// stays enabled so it can still minimise the form during a run. The options icon shows
        /// image 1 when enabled and image 0 when disabled.
        /// </summary>
        private void ControlControls(Boolean enable)
        {
            foreach (Control C in Controls)
            {
                if (C.Name.StartsWith("combo")) C.Enabled = enable;
                if (C.Name.StartsWith("pictureBox"))
                {
                    if (C.Name != "pictureBoxEvredor")
                    {
                        C.Enabled = enable;
                    }
                }
                pictureBoxMessaging.Enabled = true;
                int i = enable ? 1 : 0;
                pictureBoxOptions.Image = imageListOptions.Images[i];
            }
        }

        /// <summary>
        /// Re-enables Start only after a real run and Simulate only after a simulated one. The next
        /// idle tick's UpdateDisplay recomputes both buttons.
        /// </summary>
        public void StopTheShow()
        {
            ControlApplet.StopTheShow();
            ControlControls(true);
            Started = false;
            buttonStart.Enabled = !Simulating;
            buttonSimulate.Enabled = Simulating;
            buttonStop.Enabled = false;
            PopUpMenu.Enabled = true;
            buttonExit.Focus();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Copies the combo text into destination. Returns true when the text is not an exact,
        /// case-sensitive match for any item; the new text is then added to the list so
        /// SaveComboBoxItems keeps it.
        /// </summary>
        private bool CheckComboTextBox(ComboBox comboBox, ref String destination)
        {
            Boolean err = true;
            destination = comboBox.Text;
            foreach (String S in comboBox.Items)
            {
                if (destination == S)
                {
                    err = false;
                };
            }
            if (err)
            {
                // "Evredorer" is never added to the list, so it does not appear in the drop-down.
                if (destination != "Evredorer")
                {
                    comboBox.Items.Add(destination);
                }
            }
            return err;
        }

        /// <summary>
        /// A newly typed vehicle gets its own database copied from the template when none exists.
        /// For example, "Van 2" creates "MDB\Vehicle Van 2.mdb" from "DDB\Vehicle.ddb", and
        /// PopulateCombo later lists it as "Van 2".
        /// </summary>
        private void CheckComboBoxes()
        {
            if (CheckComboTextBox(comboBoxVehicle, ref MainApplication.VehicleIdentification))
            {
                String vehicleFile = SyvoVio.Util.LocalPath(App.BaseDirectory + "\\MDB\\Vehicle " + MainApplication.VehicleIdentification + ".mdb");
                String vehiclePath = SyvoVio.Util.LocalPath(App.BaseDirectory + "\\DDB\\Vehicle.ddb");
                if (!File.Exists(vehicleFile))
                {
                    File.Copy(vehiclePath, vehicleFile);
                }
            }
            CheckComboTextBox(comboBoxDriver, ref MainApplication.DriverName);
            CheckComboTextBox(comboBoxOperator, ref MainApplication.OperatorName);
        }

        /// <summary>
        /// Closes the encoder probe port first, ignoring errors, because port scanning runs only
        /// while idle. The names are checked and saved before the "Evredorer" conversion, so the
        /// saved operator is still "Evredorer".
        /// </summary>
        private void StartTheShow(Boolean simulate)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (SerialPort.IsOpen) SerialPort.Close();
            }
            catch { }
            Started = true;
            ControlApplet.Setup.Hide();
            Simulating = simulate;
            String serial = PrimarySerialNumber();
            if (serial == "")
            {
                // Falls back to the FWD placeholder when no main app is selected, which is the
                // case CanMainStart allows when Acmain.exe exists.
                serial = "8082-XXX";
            }
            Command.SetEquipmentType(serial);
            CheckComboBoxes();
            SaveControls();
            ControlApplet.MessageServer.UserLevel = "/UA";
            // Typing "Evredorer" selects a different user level for this run only. The name is
            // shown and kept as "Evredor" from here on.
            if (MainApplication.OperatorName == "Evredorer")
            {
                ControlApplet.MessageServer.UserLevel = "/UD";
                MainApplication.OperatorName = "Evredor";
                comboBoxOperator.Text = "Evredor";
            }
            // Every main app receives its serial whether or not it is selected.
            ControlTargets.Apps[(int)AppName.FwdWin].SerialNumber = FwdSerial;
            ControlTargets.Apps[(int)AppName.RspWin].SerialNumber = RspSerial;
            ControlTargets.Apps[(int)AppName.MfvWin].SerialNumber = MfvSerial;
            ControlTargets.Apps[(int)AppName.RptMain].SerialNumber = RptSerial;
            ControlTargets.Apps[(int)AppName.Survey].SerialNumber = SurveySerial;
            ControlTargets.Apps[(int)AppName.Friction].SerialNumber = FrictionSerial;
            // The Friction path is set here from the chosen serial, because each
            // FrictionModelExists call in PopulateFrictionCombo leaves it pointing at the last
            // installed model found.
            SetFrictionExecutable(FrictionSerial);
            ControlApplet.StartTheShow(serial, simulate, Command.UserLanguage);
            ControlControls(false);
            buttonStart.Enabled = false;
            buttonSimulate.Enabled = false;
            buttonStop.Enabled = true;
            PopUpMenu.Enabled = false;
            Cursor = Cursors.Default;
            // The panel is minimised for the run; StopTheShow restores it.
            WindowState = FormWindowState.Minimized;
        }

        private Boolean CanStart(AppName appname)
        {
            Boolean alive = false;
            return CanStart(appname, ref alive);
        }

        /// <summary>
        /// Counts Required electronics bound to appname and how many of them are Ready. It returns
        /// true when all are ready, which includes the case of none being required. Alive is true
        /// when at least one is ready. Example: RspWin with DPU required and ready gives 1 == 1, so
        /// true.
        /// </summary>
        private Boolean CanStart(AppName appname, ref Boolean Alive)
        {
            int required = 0;
            int ready = 0;
            for (int i = 0; i < ElecCount; i++)
            {
                if (ControlTargets.Elec[i].AppName == appname)
                {
                    if (ControlTargets.Elec[i].Required)
                    {
                        required++;
                        if (ControlTargets.Elec[i].Ready) ready++;
                    }
                }
            }
            Alive = ready != 0;
            return required == ready;
        }

        /// <summary>
        /// True when any main app reports it can start; MFV also needs the MFV encoder. Otherwise a
        /// start is allowed only when Acmain.exe exists and no main app is selected.
        /// </summary>
        private Boolean CanMainStart()
        {
            if (Started) return false;
            if (ControlTargets.Apps[(int)AppName.FwdWin].CanStart()) return true;
            if (ControlTargets.Apps[(int)AppName.RspWin].CanStart()) return true;
            if (ControlTargets.Apps[(int)AppName.MfvWin].CanStart() && ControlApplet.EncMfvReady) return true;
            if (ControlTargets.Apps[(int)AppName.RptMain].CanStart()) return true;
            if (ControlTargets.Apps[(int)AppName.Survey].CanStart()) return true;
            if (ControlTargets.Apps[(int)AppName.Friction].CanStart()) return true;
            if (!File.Exists("C:\\EvredorDDC\\Acmain\\Acmain.exe")) return false;
            if (ControlTargets.Apps[(int)AppName.FwdWin].Selected) return false;
            if (ControlTargets.Apps[(int)AppName.RspWin].Selected) return false;
            if (ControlTargets.Apps[(int)AppName.MfvWin].Selected) return false;
            if (ControlTargets.Apps[(int)AppName.RptMain].Selected) return false;
            if (ControlTargets.Apps[(int)AppName.Survey].Selected) return false;
            if (ControlTargets.Apps[(int)AppName.Friction].Selected) return false;
            return true;
        }

        /// <summary>
        /// A slave may start only while its client connection to the master exists and is
        /// connected.
        /// </summary>
        private Boolean CanSlaveStart()
        {
            if (Started) return false;
            if (App.AppRole != AppRole.Slave) return false;
            if (ControlTargets.Elec[(int)ElecName.Master].Client == null) return false;
            if (!ControlTargets.Elec[(int)ElecName.Master].Client.Connected) return false;
            return true;
        }

        /// <summary>
        /// Simulation needs a selected main app, and on a slave also a connected master, but no
        /// ready electronics.
        /// </summary>
        private Boolean CanSimulate()
        {
            if (Started) return false;
            if (App.AppRole == AppRole.Slave)
            {
                if (ControlTargets.Elec[(int)ElecName.Master].Client == null) return false;
                if (!ControlTargets.Elec[(int)ElecName.Master].Client.Connected) return false;
            }
            if (ControlTargets.Apps[(int)AppName.FwdWin].Selected) return true;
            if (ControlTargets.Apps[(int)AppName.RspWin].Selected) return true;
            if (ControlTargets.Apps[(int)AppName.Survey].Selected) return true;
            if (ControlTargets.Apps[(int)AppName.MfvWin].Selected) return true;
            if (ControlTargets.Apps[(int)AppName.RptMain].Selected) return true;
            if (ControlTargets.Apps[(int)AppName.Friction].Selected) return true;
            return false;
        }

        /// <summary>
        /// Clears only apps flagged Main; auxiliary apps such as GPS or Network keep their
        /// selection.
        /// </summary>
        private void SelectNone()
        {
            foreach (AppTarget T in ControlTargets.Apps)
            {
                if (T.Main) T.Selected = false;
            }
        }

        /// <summary>
        /// FWD runs without PELTATIA, while MFV always brings PELTATIA in.
        /// </summary>
        private void SelectFwd()
        {
            // SelectNone clears the other main apps first, so only FWD stays selected.
            SelectNone();
            ControlTargets.Apps[(int)AppName.FwdWin].Selected = true;
            if (ControlTargets.Apps[(int)AppName.PELTATIA].Selected) ControlTargets.Apps[(int)AppName.PELTATIA].Selected = false;
        }

        private void SelectRsp()
        {
            SelectNone();
            ControlTargets.Apps[(int)AppName.RspWin].Selected = true;
        }

        /// <summary>
        /// The MFV selection always turns PELTATIA on.
        /// </summary>
        private void SelectMfv()
        {
            SelectNone();
            ControlTargets.Apps[(int)AppName.MfvWin].Selected = true;
            if (!ControlTargets.Apps[(int)AppName.PELTATIA].Selected) ControlTargets.Apps[(int)AppName.PELTATIA].Selected = true;
        }

        private void SelectFriction()
        {
            SelectNone();
            ControlTargets.Apps[(int)AppName.Friction].Selected = true;
        }

        /// <summary>
        /// RSP keeps its selection, so RPT can run alongside RSP; every other main app is cleared.
        /// </summary>
        private void SelectRpt()
        {
            Boolean RSP = ControlTargets.Apps[(int)AppName.RspWin].Selected;
            SelectNone();
            ControlTargets.Apps[(int)AppName.RspWin].Selected = RSP;
            ControlTargets.Apps[(int)AppName.RptMain].Selected = true;
        }

        /// <summary>
        /// Stacks visible groups 45 px apart from Y; a hidden group takes no space. The groups are
        /// 50 px tall, so neighbours overlap by 5 px. Example: with FWD and MFV shown, FWD sits at
        /// 98, MFV at 143, and Y ends at 188.
        /// </summary>
        private void ShowGroupBox(Boolean force, Boolean show, GroupBox gb, ref int Y)
        {
            gb.Visible = force | show;
            if (!gb.Visible) return;
            gb.Top = Y;
            Y += 45;
        }

        /// <summary>
        /// Runs on every tick. It sets the start buttons when idle, runs each electronics watchdog
        /// and, unless a list is open, lays out the equipment groups and the form height.
        /// </summary>
        private void UpdateDisplay()
        {
            int Y;
            if (!Started)
            {
                // On a master, Start follows CanMainStart and takes focus only on a change from
                // false to true. Simulate is offered only when Start is not.
                Boolean CanStart = CanMainStart();
                if (App.AppRole == AppRole.Master)
                {
                    buttonStart.Enabled = CanStart;
                    if (!MainCouldStart & CanStart) buttonStart.Focus();
                    MainCouldStart = CanStart;
                    buttonSimulate.Enabled = CanSimulate() && !buttonStart.Enabled;
                }
                // On a slave, Start depends on the master connection, and Simulate is enabled
                // whenever CanMainStart is false.
                if (App.AppRole == AppRole.Slave)
                {
                    Boolean slaveStart = CanSlaveStart();
                    buttonStart.Enabled = slaveStart;
                    if (!SlaveCouldStart & slaveStart) buttonStart.Focus();
                    SlaveCouldStart = slaveStart;
                    buttonSimulate.Enabled = !CanStart;
                }
            }
            // Each electronics watchdog runs on every tick, during a run as well.
            for (int i = 0; i < ElecCount; i++)
            {
                ControlTargets.Elec[i].WatchDog();
            }
            if (App.AppRole == AppRole.Slave)
            {
                comboBoxVehicle.Text = MainApplication.VehicleIdentification;
                comboBoxDriver.Text = MainApplication.DriverName;
                comboBoxOperator.Text = MainApplication.OperatorName;
            }

            if (DropDownVisible) return;

            // A group is shown for ShowAll, for a selected app, or when its serial is a real one
            // without "XXX".
            Boolean fwd = ShowAll | ControlTargets.Apps[(int)AppName.FwdWin].Selected | !FwdSerial.Contains("XXX");
            Boolean rsp = ShowAll | ControlTargets.Apps[(int)AppName.RspWin].Selected | !RspSerial.Contains("XXX");
            Boolean mfv = ShowAll | ControlTargets.Apps[(int)AppName.MfvWin].Selected | !MfvSerial.Contains("XXX");
            // The MFV group also appears for RSP with PELTATIA, or whenever an encoder answered. With
            // RSP selected only its encoder LEDs show.
            mfv = mfv | ControlTargets.Apps[(int)AppName.RspWin].Selected & ControlTargets.Apps[(int)AppName.PELTATIA].Selected;
            mfv = mfv | ControlApplet.EncMfvReady | ControlApplet.EncCamReady;
            pictureBoxMFV.Visible = !ControlTargets.Apps[(int)AppName.RspWin].Selected;
            comboBoxMFV.Visible = !ControlTargets.Apps[(int)AppName.RspWin].Selected;
            Boolean survey = ShowAll | ControlTargets.Apps[(int)AppName.Survey].Selected | !SurveySerial.Contains("XXX");
            Boolean friction = ShowAll | ControlTargets.Apps[(int)AppName.Friction].Selected | !FrictionSerial.Contains("XXX");
            Boolean rpt = ShowAll | ControlTargets.Apps[(int)AppName.RptMain].Selected | !RptSerial.Contains("XXX");
            // When no group qualifies, force shows every group, so the panel never lacks a way to
            // choose equipment.
            Boolean force = !ShowAll & !fwd & !rsp & !mfv & !survey & !friction & !rpt;
            Y = 98;
            ShowGroupBox(force, fwd, groupBoxFWD, ref Y);
            // The rightmost visible LED sets the width. The Park LED ends at 338 + 72 = 410, so
            // 415. FPS600 ends at 250 + 82 = 332, so 340. CP15 ends at 166 + 79 = 245, so 250. The
            // combo ends at 40 + 115 = 155, so 160. A child's Visible reads false while its group
            // is hidden.
            if (LedPark.Visible)
            {
                groupBoxFWD.Width = 415;
            }
            else if (LedFPS600.Visible)
            {
                groupBoxFWD.Width = 340;
            }
            else if (LedCP15.Visible || LedFDAQ.Visible)
            {
                groupBoxFWD.Width = 250;
            }
            else groupBoxFWD.Width = 160;
            // Same width rule for RSP: Aux at 338 gives 415, EPU7 at 250 gives 340, DPU or EPU at
            // 166 gives 250.
            ShowGroupBox(force, rsp, groupBoxRSP, ref Y);
            if (LedAux.Visible)
            {
                groupBoxRSP.Width = 415;
            }
            else if (LedEPU7.Visible)
            {
                groupBoxRSP.Width = 340;
            }
            else if (LedDPU.Visible | LedEPU.Visible)
            {
                groupBoxRSP.Width = 250;
            }
            else groupBoxRSP.Width = 160;
            ShowGroupBox(force, mfv, groupBoxMFV, ref Y);
            ShowGroupBox(force, survey, groupBoxSurvey, ref Y);
            if (comboBoxFriction.Items.Count <= 0) friction = false;
            ShowGroupBox(force, friction, groupBoxFriction, ref Y);
            // The friction EPU LED appears only for a selected "-TXT" model and copies its image
            // from the Setup form's EPU LED.
            LedVCUEPU.Visible = FrictionSerial.Contains("TXT") && ControlTargets.Apps[(int)AppName.Friction].Selected;
            if (LedVCUEPU.Visible)
            {
                groupBoxFriction.Width = 340;
                LedVCUEPU.Image = ControlApplet.Setup.LedEPU.Image;
            }
            else if (LedVCU.Visible)
            {
                groupBoxFriction.Width = 250;
            }
            else groupBoxFriction.Width = 160;
            ShowGroupBox(force, rpt, groupBoxRPT, ref Y);
            if (LedRPTDIO.Visible)
            {
                groupBoxRPT.Width = 340;
            }
            else if (LedRPTDAQ.Visible)
            {
                groupBoxRPT.Width = 250;
            }
            else groupBoxRPT.Width = 160;
            // The form is at least tall enough for the operator icon, whose bottom is 158 + 34 =
            // 192. Example: with only FWD shown, Y is 143 and rises to 192, so Height becomes 202.
            if (Y<pictureBoxOperator.Bottom) Y= pictureBoxOperator.Bottom;
            Height = Y + 10;
        }

        /// <summary>
        /// Runs only when the app's required electronics are all ready. It selects the app and then
        /// animates it. The tick calls these in the order FWD, RSP, Friction, RPT, so a later app
        /// that passes its check replaces the earlier selection, except that RPT keeps RSP.
        /// </summary>
        private void AnimateFwdWin()
        {
            if (!CanStart(AppName.FwdWin)) return;
            SelectFwd();
            ControlTargets.Apps[(int)AppName.FwdWin].Animate();
        }

        private void AnimateRspWin()
        {
            if (!CanStart(AppName.RspWin)) return;
            SelectRsp();
            ControlTargets.Apps[(int)AppName.RspWin].Animate();
        }

        private void AnimateFriction()
        {
            if (!CanStart(AppName.Friction)) return;
            SelectFriction();
            ControlTargets.Apps[(int)AppName.Friction].Animate();
        }

        private void AnimateRptMain()
        {
            if (!CanStart(AppName.RptMain)) return;
            SelectRpt();
            ControlTargets.Apps[(int)AppName.RptMain].Animate();
        }

        /// <summary>
        /// GPR animates only after its SIR30 target answered a ping, and its selection is not
        /// changed.
        /// </summary>
        private void AnimateGpr()
        {
            if (!ControlTargets.Elec[(int)ElecName.SIR30].PingOK) return;
            ControlTargets.Apps[(int)AppName.GPR].Animate();
        }

        /// <summary>
        /// The timer is stopped on entry and restarted at the end, so the next interval starts
        /// after the work is done, including pings, firmware copies and their sleeps.
        /// </summary>
        private void WatchDog_Tick(object sender, EventArgs e)
        {
            SyvoVio.Logger.I.WriteTrace("Watchdog Enter");
            WatchDog.Stop();

            // Exit or restart ends any run, tells every electronics target to exit, waits 100 ms
            // and leaves through Program.MainExit without restarting the timer.
            if (App.ExitFlag | App.RestartFlag)
            {
                if (Started) StopTheShow();
                for (int i = 0; i < ElecCount; i++)
                {
                    ControlTargets.Elec[i].Exit();
                }
                Thread.Sleep(100);
                Program.MainExit();
                return;
            }

            if (!Started)
            {
                // Auto-start fires once: it uses the Start state from the previous tick's
                // UpdateDisplay and then clears OptionAutoStart.
                if (StartFlag || (buttonStart.Enabled && ControlApplet.OptionAutoStart))
                {
                    StartFlag = false;
                    ControlApplet.OptionAutoStart = false;
                    StartTheShow(false);
                }
            }

            if (SimulateFlag)
            {
                SimulateFlag = false;
                StartTheShow(true);
            }

            // A real Friction run stops when no VCU UDP packet has arrived for 4 s. Example: a
            // last packet at 12:00:00 makes the check true from just after 12:00:04.
            if (Started && !Simulating)
            {
                if (ControlTargets.Apps[(int)AppName.Friction].Primary)
                {
                    if (ControlTargets.UdpVCU.RxTime.AddSeconds(4) < DateTime.Now) StopFlag = true;
                }
            }


            // Dropping the port list and its count makes ScanComPorts rebuild both at its next
            // step 0.
            if (StopFlag)
            {
                StopFlag = false;
                StopTheShow();
                ComIxMax = -1;
                ComPorts = null;
            }

            if (!Started)
            {
                // Pings every 2 s, or on every tick while the master answers pings, and only while
                // idle.
                if (PingT < DateTime.Now || PingUtil.PingOk[(int)ElecName.Master])
                {
                    PingT = DateTime.Now.AddSeconds(2);
                    SyvoVio.Logger.I.WriteTrace("Watchdog calling PingElectronics");
                    PingUtil.PingElectronics();
                    SyvoVio.Logger.I.WriteTrace("Watchdog return from PingElectronics");
                }

                if (InitializeFirmwareUpdate && !FirmwareUpdateInProgress) FirmwareUpdate();
                if (InitializeFirmwareTransfer && !FirmwareTransferInProgress)
                {
                    SyvoVio.Logger.I.WriteTrace("Watchdog calling FirmwareTransfer");
                    // On failure FirmwareTransfer leaves FirmwareTransferInProgress set, so this
                    // condition stays false and the transfer is not attempted again.
                    if(!FirmwareTransfer())
                    {
                    }
                    SyvoVio.Logger.I.WriteTrace("Watchdog return from FirmwareTransfer");
                }

                // Encoder scanning runs only when an app that needs an encoder is selected and its
                // library is available.
                EncMfvRequired = Util.PavemetricAvailable() && ControlTargets.Apps[(int)AppName.PELTATIA].Selected;
                EncCamRequired = Util.HalconAvailable() && ControlTargets.Apps[(int)AppName.HCamera].Selected;
                if (EncMfvRequired || EncCamRequired)
                {
                    SyvoVio.Logger.I.WriteTrace("Watchdog calling ScanComPorts");
                    ScanComPorts();
                    SyvoVio.Logger.I.WriteTrace("Watchdog return from ScanComPorts");

                }
            }

            if (App.AppRole == AppRole.Master)
            {
                // Idle masters announce themselves on every tick; during a run only when
                // WatchCounter is 0, one tick in ten.
                if (!Started | (WatchCounter == 0))
                {
                    ControlApplet.MessageServer.SendMessage("Control", "IDENTITY Master 1");
                }
            }

            SyvoVio.Logger.I.WriteTrace("Watchdog calling UpdateDisplay");
            UpdateDisplay();

            SyvoVio.Logger.I.WriteTrace("Watchdog return from UpdateDisplay");

            Program.Applet.WalkingTheDog();

            if (WatchToggle)
            {
                AnimateFwdWin();
                AnimateRspWin();
                AnimateFriction();
                ControlTargets.Apps[(int)AppName.Survey].Animate();
                AnimateRptMain();
                AnimateGpr();
            }
            WatchToggle = !WatchToggle;

            // WatchCounter runs from 0 to 9; ScanComPorts depends on this range for its steps.
            WatchCounter++;
            if (WatchCounter == 10) WatchCounter = 0;
            WatchDog.Start();
            SyvoVio.Logger.I.WriteTrace("Watchdog Leave");
            return;
        }

        /// <summary>
        /// Maps the C-type share of CP15, DPU or EPU to a drive letter and returns that letter. For
        /// example, DPU with "C" maps "\\RSP3\C". Returns an empty string for other targets, when
        /// no drive is free, or when mapping fails.
        /// </summary>
        private String MapElecShare(ElecName elec, String elecdrive, String drive = "")
        {
            String sharepath = "";
            if (elec == ElecName.CP15) sharepath = "\\\\CP15\\" + elecdrive;
            if (elec == ElecName.DPU) sharepath = "\\\\RSP3\\" + elecdrive;
            if (elec == ElecName.EPU) sharepath = "\\\\RSP4\\" + elecdrive;
            if (sharepath == "") return "";
            if (drive == "") drive = Drives.GetUnusedDrive();
            if (drive == "") return "";
            if (Drives.MapDrive(drive, sharepath)) return drive;
            return "";
        }

        /// <summary>
        /// The CP15 has no ASC file, so FirmwareUpdate skips that step for it.
        /// </summary>
        private String GetAscName()
        {
            if (FirmwareTarget.Token == ElecName.CP15)
            {
                return "";
            }
            if (FirmwareTarget.Token == ElecName.DPU)
            {
                return "RSP3.ASC";
            }
            if (FirmwareTarget.Token == ElecName.EPU)
            {
                return "RSP4.ASC";
            }
            return "";
        }

        private String GetBootName()
        {
            if (FirmwareTarget.Token == ElecName.CP15)
            {
                return "CP15SHOE.EXE";
            }
            if (FirmwareTarget.Token == ElecName.DPU)
            {
                return "RSP3BOOT.EXE";
            }
            if (FirmwareTarget.Token == ElecName.EPU)
            {
                return "RSP4BOOT.EXE";
            }
            return "";
        }

        private String GetMainName()
        {
            if (FirmwareTarget.Token == ElecName.CP15)
            {
                return "CP15MAIN.EXE";
            }
            if (FirmwareTarget.Token == ElecName.DPU)
            {
                return "RSP3MAIN.EXE";
            }
            if (FirmwareTarget.Token == ElecName.EPU)
            {
                return "RSP4MAIN.EXE";
            }
            return "";
        }

        /// <summary>
        /// Writes to the poster while it is shown and otherwise queues the text there; every
        /// message is also logged at debug level.
        /// </summary>
        private void Post(String post, int secondstowait = 0)
        {
            if (App.Poster.Visible)
            {
                App.Poster.PosterShow(post);
            }
            else
            {
                App.Poster.PosterAddString(post);
            }
            Logger.I.WriteDebug(post);
        }

        /// <summary>
        /// Replaces the boot program on the target's C drive over a mapped share. Any failure after
        /// the drive is mapped disconnects it. Early returns leave both firmware flags set, so the
        /// tick does not call this again.
        /// </summary>
        private Boolean FirmwareUpdate()
        {
            FirmwareUpdateInProgress = true;
            App.Poster.PosterShow();
            Post("UPDATING FIRMWARE in the "+FirmwareTarget.Label+"\n");
            // Moves the client's RxTime 10 s ahead while files are copied.
            FirmwareTarget.Client.RxTime = DateTime.Now.AddSeconds(10);
            // The free drive is fetched first only so the message can name it; MapElecShare then
            // maps that same letter.
            String drive = Drives.GetUnusedDrive();
            Post("Mapping drive "+drive+": to the " + FirmwareTarget.Label + " C: drive ... ");
            drive = MapElecShare(FirmwareTarget.Token, "C", drive);
            if (drive == "")
            {
                Post("Failed!\n **** Consult Evredor ****\n");
                return false;
            }
            Post("Done\n");
            // Files come from the folder above the startup path: FwdWin\FWD for CP15 and
            // RspWin\RSP for the RSP units.
            String source = App.StartupPath + "\\..\\";
            if (FirmwareTarget.Token == ElecName.CP15)
            {
                source += "FwdWin\\FWD\\";
            }
            else
            {
                source += "RspWin\\RSP\\";
            }
            String target = drive + ":\\APP\\";
            String fullName;
            String AscName = GetAscName();
            // Failures in the ASC step are posted but do not stop the update.
            if (AscName != "")
            {
                Post("Delete old " + AscName + " from the " + FirmwareTarget.Label + " ... ");
                fullName = target + AscName;
                File.Delete(fullName);
                if (File.Exists(fullName))
                {
                    Post("FAILED!\n");
                }
                else
                {
                    Post("Done\n");
                    Post("Copy " + AscName + " to the " + FirmwareTarget.Label + " ... ");
                    try
                    {
                        File.Copy(source + AscName, fullName);
                    }
                    catch { }
                    if (!File.Exists(fullName))
                    {
                        Post("FAILED!\n");
                    }
                    Post("Done\n");
                }
            }
            String BootName = GetBootName();
            String MainName = GetMainName();
            Post("Delete old " + BootName + " from the " + FirmwareTarget.Label + " ... ");
            fullName = target + BootName;
            File.Delete(fullName);
            if(File.Exists(fullName))
            {
                Post("FAILED!\n");
                Drives.DisconnectDrive(drive, true);
                return false;
            }
            Post("Done\n");
            Post("Copy " + BootName + " to the " + FirmwareTarget.Label + " ... ");
            try
            {
                File.Copy(source + BootName, fullName);
            }
            catch { }
            if (!File.Exists(fullName))
            {
                Post("FAILED!\n");
                Drives.DisconnectDrive(drive, true);
                return false;
            }
            Post("Done\n");
            // The old main program is only deleted here; FirmwareTransfer is what sends a main
            // program, over DFTP.
            fullName = target + MainName;
            if (File.Exists(fullName))
            {
                Post("Delete old "+MainName+" from the "+FirmwareTarget.Label+" ... ");
                File.Delete(fullName);
                if (File.Exists(fullName))
                {
                    Post("FAILED!\n");
                    Drives.DisconnectDrive(drive, true);
                    return false;
                }
                Post("Done\n");
            }
            Drives.DisconnectDrive(drive, true);
            // Below version 5.0 the unit must be power-cycled by hand; this path returns true and
            // leaves both flags set. Example: "4.2" gives 4.2 < 5.0.
            double version = Util.ToD(FirmwareTarget.Version);
            if (version < 5.0)
            {
                Post("Switch OFF electronics and restart \n");
                return true;
            }
            Post("Running "+BootName+" ... \n");
            // From version 5.0 the target is told to reboot, disconnected after 100 ms, and after
            // another second both flags are cleared.
            FirmwareTarget.Client.RxTime = DateTime.Now.AddSeconds(5);
            FirmwareTarget.SendMessage("CTRL REBOOT");
            System.Threading.Thread.Sleep(100);
            FirmwareTarget.Client.Disconnect();
            System.Threading.Thread.Sleep(1000);
            InitializeFirmwareUpdate = false;
            FirmwareUpdateInProgress = false;
            return true;
        }

        /// <summary>
        /// Sends the main program over DFTP to the target's H drive and then reboots it. For CP15
        /// the source is "..\FwdWin\FWD\CP15MAIN.EXE" and the target is "H:\CP15MAIN.EXE". A
        /// visible poster stays up for 3 s before it is hidden.
        /// </summary>
        private Boolean FirmwareTransfer()
        {
            Post("Preparing the "+FirmwareTarget.Label+"\n");
            FirmwareTransferInProgress = true;
            String filename = GetMainName();
            String dftpname = "H:\\" + filename;
            Post("Transfer "+filename+" to the " + FirmwareTarget.Label + " ... ");
            String source = App.StartupPath + "\\..\\";
            if (FirmwareTarget.Token == ElecName.CP15)
            {
                source += "FwdWin\\FWD\\";
            }
            else
            {
                source += "RspWin\\RSP\\";
            }
            source += filename;
            Boolean result = DFTP.DFTP_Transfer(FirmwareTarget,SyvoVio.Util.LocalPath(source), dftpname);
            if (result)
            {
                Post("Done\n");
                Post("Running "+filename+" ... \n");
                FirmwareTarget.SendMessage("CTRL REBOOT");
                System.Threading.Thread.Sleep(100);
                FirmwareTarget.Client.Disconnect();
            }
            else
            {
                App.Poster.PosterShow();
                Post("FAILED!\n");
                Post("Reboot electronics and restart DDC\n");
            }
            if (App.Poster.Visible)
            {
                System.Threading.Thread.Sleep(3000);
                App.Poster.PosterHide(true);
            }
            // Both flags are cleared only on success. On failure InitializeFirmwareTransfer stays
            // true and FirmwareTransferInProgress is not cleared.
            if (result)
            {
                InitializeFirmwareTransfer = false;
                FirmwareTransferInProgress = false;
            }
            else
            {
                InitializeFirmwareTransfer = true;
            }
            return result;
        }

        /// <summary>
        /// Sends the single byte 0x05 to draw a reply from a device on the probed port. It waits
        /// until the write buffer is empty before writing and closes the port if the write throws.
        /// </summary>
        private void Requery()
        {
            byte[] tx = new byte[1];
            tx[0] = 0x05;
            if (!SerialPort.IsOpen)
            {
                Logger.I.WriteError("SerialPort Closed");
                return;
            }
            try
            {
                while (SerialPort.BytesToWrite != 0)
                {
                }
                SerialPort.Write(tx, 0, 1);
            }
            catch
            {
                try
                {
                    SerialPort.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Swaps the LED image only when the found state differs from the current one and returns
        /// the new state. Example: port 3 with green false shows the green LED and returns true;
        /// port 0 with green false leaves the image and returns false.
        /// </summary>
        private Boolean SetImage(int port, Label label, Boolean green)
        {
            Boolean result = green;
            Boolean pass = (port != 0);
            if (pass != green)
            {
                if (pass)
                {
                    label.Image = Applib.Properties.Resources.LedGreen;
                }
                else
                {
                    label.Image = Applib.Properties.Resources.LedRed;
                }
            }
            return pass;
        }


        /// <summary>
        /// A state machine driven by WatchCounter. Step 0 publishes the previous pass and rebuilds
        /// the list when it is used up. Steps 1, 2 and 3 open, query, then judge and close one
        /// port, and steps 5, 6 and 7 repeat this for the next port, so two ports are probed every
        /// ten ticks.
        /// </summary>
        private void ScanComPorts()
        {
            // On steps other than 0 nothing happens once the list is missing or used up, or when
            // no COM port exists.
            if (WatchCounter != 0)
            {
                if (ComPorts == null || ComIx >= ComPorts.Length) return;
                if (ComIxMax <= -1) return;
            }
            // A pass ends here: ports found during it become the encoder ports, the LEDs follow
            // them, and the collectors are reset to 0.
            if (WatchCounter == 0 && (ComPorts == null || ComIx >= ComPorts.Length))
            {
                EncMfvPort = MfvPort;
                ControlApplet.EncMfvReady = SetImage(EncMfvPort, LedEncMfv, ControlApplet.EncMfvReady);
                MfvPort = 0;
                EncCamPort = CamPort;
                ControlApplet.EncCamReady = SetImage(EncCamPort, LedEncCam, ControlApplet.EncCamReady);
                CamPort = 0;
                String[] names = System.IO.Ports.SerialPort.GetPortNames();
                ComIxMax = -1;
                // ComIxMax becomes the count of COM names minus one; for "COM1" and "COM3" it is
                // 1.
                foreach (String name in names)
                {
                    if (name.StartsWith("COM")) ComIxMax++;
                }
                if (ComIxMax <= -1) return;
                // When both encoders are known, only their two ports are probed; otherwise every
                // COM port is probed in the order the system lists them.
                if (EncMfvPort != 0 && EncCamPort != 0)
                {
                    ComPorts = new string[2];
                    ComPorts[0] = "COM" + EncMfvPort.ToString().Trim();
                    ComPorts[1] = "COM" + EncCamPort.ToString().Trim();
                }
                else
                {
                    ComPorts = new string[ComIxMax + 1];
                    ComIx = 0;
                    foreach (String name in names)
                    {
                        if (name.StartsWith("COM"))
                        {
                            ComPorts[ComIx] = name;
                            ComIx++;
                        }
                    }
                }
                ComIx = 0;
            }
            if (WatchCounter == 1)
            {
                // The port number is the text after "COM", so "COM12" gives 12. A result of 0
                // skips the entry.
                ComPort = Util.ToI(ComPorts[ComIx].Substring(3));
                if (ComPort == 0)
                {
                    ComIx++;
                    return;
                }
                SerialPortLive = false;
                if (!OpenSerialPort(ComPort))
                {
                    return;
                }
            }
            if (WatchCounter == 2)
            {
                Requery();
            }
            if (WatchCounter == 3)
            {
                // SerialPortLive is reset when the port opens, so only a reply on this port
                // counts. Marker 5 or 8 marks the MFV encoder, and 6 or 9 the camera encoder.
                if (SerialPortLive)
                {
                    if(PreAmble==5 | PreAmble==8)
                    {
                        MfvPort = ComPort;
                        ControlApplet.EncMfvReady = SetImage(MfvPort, LedEncMfv, ControlApplet.EncMfvReady);
                    }
                    if (PreAmble == 6 | PreAmble == 9)
                    {
                        CamPort = ComPort;
                        ControlApplet.EncCamReady = SetImage(CamPort, LedEncCam, ControlApplet.EncCamReady);
                    }
                }
                try
                {
                    if (SerialPort.IsOpen) SerialPort.Close();
                }
                catch { }
                ComIx++;
            }
            if (WatchCounter == 5)
            {
                ComPort = Util.ToI(ComPorts[ComIx].Substring(3));
                if (ComPort == 0)
                {
                    ComIx++;
                    return;
                }
                SerialPortLive = false;
                if (!OpenSerialPort(ComPort))
                {
                    return;
                }
            }
            if (WatchCounter == 6)
            {
                Requery();
            }
            if (WatchCounter == 7)
            {
                if (SerialPortLive)
                {
                    if (PreAmble == 5 | PreAmble == 8)
                    {
                        MfvPort = ComPort;
                        ControlApplet.EncMfvReady = SetImage(MfvPort, LedEncMfv, ControlApplet.EncMfvReady);
                    }
                    if (PreAmble == 6 | PreAmble == 9)
                    {
                        CamPort = ComPort;
                        ControlApplet.EncCamReady = SetImage(CamPort, LedEncCam, ControlApplet.EncCamReady);
                    }
                }
                try
                {
                    if (SerialPort.IsOpen) SerialPort.Close();
                }
                catch { }
                ComIx++;
            }
            return;
        }

        /// <summary>
        /// Reconfigures the shared port for probing at 115200 baud, 8N1, with DTR and RTS on,
        /// replacing the designer's 57600. DataReceived is raised only after 8 bytes, and stale
        /// input is flushed right after opening.
        /// </summary>
        private Boolean OpenSerialPort(int ComPort)
        {
            if (ComPort <= 0)
            {
                return false;
            }
            try
            {
                if (SerialPort.IsOpen)
                {
                    SerialPort.Close();
                }
                SerialPort.BaudRate = 115200;
                SerialPort.DataBits = 8;
                SerialPort.DtrEnable = true;
                SerialPort.Handshake = Handshake.None;
                SerialPort.Parity = Parity.None;
                SerialPort.PortName = "COM" + ComPort.ToString();
                SerialPort.ReadBufferSize = 4096;
                SerialPort.RtsEnable = true;
                SerialPort.StopBits = StopBits.One;
                SerialPort.WriteBufferSize = 128;
                SerialPort.ReceivedBytesThreshold = 8;
                SerialPort.Open();
                SerialPortFlush();
                return true;
            }
            catch
            {
                Logger.I.WriteError("Error in OpenSerialPort on COM{0}", ComPort);
                return false;
            }
        }

        /// <summary>
        /// Discards pending input and resets BytesToRead. The read loop runs only while more bytes
        /// wait than RxBuffer holds.
        /// </summary>
        private void SerialPortFlush()
        {
            try
            {
                SerialPort.DiscardInBuffer();
                while (SerialPort.BytesToRead > RxBuffer.Length)
                {
                    SerialPort.Read(RxBuffer, 0, RxBuffer.Length);
                }
            }
            catch
            {
                Logger.I.WriteError("Error in SerialPortFlush");
            }
            BytesToRead = 0;
        }

        /// <summary>
        /// Runs on a thread supplied by SerialPort, not the UI thread. It sets PreAmble and
        /// SerialPortLive, which ScanComPorts reads at its next step.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                BytesToRead = SerialPort.BytesToRead;
            }
            catch { return; }
            // Fewer than ReceivedBytesThreshold (8) bytes are left for a later event.
            if (BytesToRead < SerialPort.ReceivedBytesThreshold)
            {
                return;
            }
            try
            {
                // Appends everything waiting after the bytes kept from the previous event.
                BytesToRead = SerialPort.Read(RxBuffer, RxHead, SerialPort.BytesToRead);
            }
            catch { return; }
            RxHead += BytesToRead;
            RxTail = 0;
            // Checks each position that still has 7 bytes after it for a marker byte, and a later
            // marker overwrites an earlier one. Example: with RxHead 10, positions 0 to 2 are
            // checked, RxTail ends at 3, and the last 7 bytes move to the front to be checked
            // again next time.
            while (RxTail <= (RxHead - 8))
            {
                if (RxBuffer[RxTail] <= (byte)0x0F)
                {
                    byte test = RxBuffer[RxTail];
                    if (test == 0x05 ||
                        test == 0x08 ||
                        test == 0x06 ||
                        test == 0x09)
                    {
                        PreAmble = test;
                        SerialPortLive = true;
                    }
                }
                RxTail++;
            }
            int bytesToGo = RxHead - RxTail;
            int loop = 0;
            while (loop < bytesToGo)
            {
                RxBuffer[loop] = RxBuffer[RxTail];
                RxTail++;
                loop++;
            }
            RxHead = loop;
            return;
        }

        // Instant Control Button Calls-------------------------------------------------

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Buttons only raise flags; the next WatchDog tick does the work.
            StartFlag = true;
        }

        private void buttonSimulate_Click(object sender, EventArgs e)
        {
            SimulateFlag = true;
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            StopFlag = true;
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            App.ExitFlag = true;
        }

        // INCOMING ControlDisplay Calls-------------------------------------------------

        private void ControlDisplay_KeyDown(Object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys work even when a child control has
            // focus.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    StartFlag = true;
                    break;
                case Keys.F3:
                    SimulateFlag = true;
                    break;
                case Keys.F8:
                    StopFlag = true;
                    break;
                case Keys.Escape:
                    App.ExitFlag = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A right click opens the menu only while it is enabled, and it is disabled during a run.
        /// A left press starts a drag unless Command.NoFormMove is set.
        /// </summary>
        private void Display_MouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && !PopUpMenu.Visible)
            {
                if (PopUpMenu.Enabled)
                {
                    PopUpMenu.Show(this, e.X, e.Y);
                }
            }
            else if (e.Button == MouseButtons.Left && !PopUpMenu.Visible)
            {
                if (Command.NoFormMove)
                {
                    return;
                }
                MouseX = e.Location.X;
                MouseY = e.Location.Y;
                Cursor = Cursors.SizeAll;
                FormMoving = true;
            }
        }

        /// <summary>
        /// The offset from the press point is passed to Program.Applet.DragForms.
        /// </summary>
        private void Display_MouseMove(Object sender, MouseEventArgs e)
        {
            if (!FormMoving)
            {
                return;
            }
            int Xmove = e.Location.X - MouseX;
            int Ymove = e.Location.Y - MouseY;
            Program.Applet.DragForms(Xmove, Ymove);
        }

        /// <summary>
        /// A left release releases focus through Messages whether or not a drag took place.
        /// </summary>
        private void Display_MouseUp(Object sender, MouseEventArgs e)
        {
            if (FormMoving)
            {
                Cursor = Cursors.Default;
                FormMoving = false;
            }
            if (e.Button == MouseButtons.Left)
            {
                Messages.ReleaseFocus();
            }
        }

        private void Display_ResizeEnd(Object sender, EventArgs e)
        {
            Messages.ReleaseFocus();
        }

        private void SetuptoolStripMenuItem_Click(object sender, EventArgs e)
        {
            ControlApplet.Setup.Show();
        }

        /// <summary>
        /// Options opens modally; Util.CheckFormVicinity runs after it closes.
        /// </summary>
        private void OptionstoolStripMenuItem_Click(object sender, EventArgs e)
        {
            ControlApplet.Options.ShowDialog();
            Util.CheckFormVicinity(this, ControlApplet.Options);
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.HelpMenu_Click(this);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            App.ExitFlag = true;
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Util.AboutMenu_Click(this);
        }

        public void EncoderSetupDone()
        {
        }

        public void DmiCalibrationDone()
        {
        }

        // ControlDisplay Events -------------------------------------------------

        private void PopUpMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            Messages.ReleaseFocus();
        }

        private void pictureBoxNetwork_Click(object sender, EventArgs e)
        {
            ControlTargets.Apps[(int)AppName.Network].Toggle();
        }

        private void pictureBoxDMI_Click(object sender, EventArgs e)
        {
            ControlTargets.Apps[(int)AppName.DMI].Toggle();
        }

        private void pictureBoxSpeed_Click(object sender, EventArgs e)
        {
            ControlTargets.Apps[(int)AppName.Speed].Toggle();
        }

        private void pictureBoxTemperature_Click(object sender, EventArgs e)
        {
            ControlTargets.Apps[(int)AppName.Temperature].Toggle();
        }

        private void pictureBoxGps_Click(object sender, EventArgs e)
        {
            ControlTargets.Apps[(int)AppName.GPS].Toggle();
        }

        private void pictureBoxIMS_Click(object sender, EventArgs e)
        {
            ControlTargets.Apps[(int)AppName.IMS].Toggle();
        }

        private void pictureBoxHCamera_Click(object sender, EventArgs e)
        {
            // The Camera selection follows the HCamera toggle.
            ControlTargets.Apps[(int)AppName.HCamera].Toggle();
            ControlTargets.Apps[(int)AppName.Camera].Selected = ControlTargets.Apps[(int)AppName.HCamera].Selected;
        }

        private void pictureBoxPELTATIA_Click(object sender, EventArgs e)
        {
            ControlTargets.Apps[(int)AppName.PELTATIA].Toggle();
        }

        private void pictureBoxGPR_Click(object sender, EventArgs e)
        {
            ControlTargets.Apps[(int)AppName.GPR].Toggle();
        }

        private void pictureBoxTELDEVIA_Click(object sender, EventArgs e)
        {
            ControlTargets.Apps[(int)AppName.TELDEVIA].Toggle();
        }

        /// <summary>
        /// Ignored while RSP's electronics are complete. Because CanStart is also true when RSP has
        /// no required electronics, the click is ignored in that case too. A selected FWD re-reads
        /// its equipment before clearing the other main apps.
        /// </summary>
        private void pictureBoxFWD_Click(object sender, EventArgs e)
        {
            if (CanStart(AppName.RspWin)) return;
            ControlTargets.Apps[(int)AppName.FwdWin].Toggle();
            if (ControlTargets.Apps[(int)AppName.FwdWin].Selected)
            {
                ReadFwdEquipment();
                SelectFwd();
            }
        }

        /// <summary>
        /// Ignored while FWD can start. Selecting RSP turns Friction off and re-reads the RSP
        /// equipment.
        /// </summary>
        private void pictureBoxRSP_Click(object sender, EventArgs e)
        {
            if (CanStart(AppName.FwdWin)) return;
            ControlTargets.Apps[(int)AppName.RspWin].Toggle();
            if (ControlTargets.Apps[(int)AppName.RspWin].Selected)
            {
                if (ControlTargets.Apps[(int)AppName.Friction].Selected) ControlTargets.Apps[(int)AppName.Friction].Toggle();
                ReadRspEquipment();
                SelectRsp();
            }
        }

        /// <summary>
        /// Ignored while FWD or RSP can start. Selecting MFV also selects PELTATIA through
        /// SelectMfv.
        /// </summary>
        private void pictureBoxMFV_Click(object sender, EventArgs e)
        {
            if (CanStart(AppName.FwdWin)) return;
            if (CanStart(AppName.RspWin)) return;
            ControlTargets.Apps[(int)AppName.MfvWin].Toggle();
            if (ControlTargets.Apps[(int)AppName.MfvWin].Selected)
            {
                SelectMfv();
            }
        }

        private void pictureBoxSurvey_Click(object sender, EventArgs e)
        {
            ControlTargets.Apps[(int)AppName.Survey].Toggle();
        }

        /// <summary>
        /// A placeholder friction serial only forces Friction off. Otherwise the equipment is read
        /// after the toggle, so it sees the new selection, and RSP is turned off when Friction
        /// becomes selected.
        /// </summary>
        private void pictureBoxFriction_Click(object sender, EventArgs e)
        {
            if (FrictionSerial.Contains("XXX"))
            {
                ControlTargets.Apps[(int)AppName.Friction].Selected = false;
            }
            else
            {
                ControlTargets.Apps[(int)AppName.Friction].Toggle();
                ReadFrictionEquipment();
                if (ControlTargets.Apps[(int)AppName.Friction].Selected)
                {
                    if (ControlTargets.Apps[(int)AppName.RspWin].Selected) ControlTargets.Apps[(int)AppName.RspWin].Toggle();
                    SelectFriction();
                }
            }
        }

        /// <summary>
        /// Ignored while FWD can start. Selecting RPT keeps RSP.
        /// </summary>
        private void pictureBoxRPT_Click(object sender, EventArgs e)
        {
            if (CanStart(AppName.FwdWin)) return;
            ControlTargets.Apps[(int)AppName.RptMain].Toggle();
            ReadRptEquipment();
            if (ControlTargets.Apps[(int)AppName.RptMain].Selected)
            {
                SelectRpt();
            }
        }

        /// <summary>
        /// An empty match leaves the current items, including the designer placeholder. A "Vehicle
        /// " prefix (8 characters) is stripped, so "Vehicle Van 2.mdb" lists as "Van 2".
        /// </summary>
        private void PopulateCombo(String path, String filter, ref ComboBox cbox)
        {
            // A missing folder or other error is passed to App.IgnoreException, and the items stay
            // as they were. For example, "80??-*.MDB" lists "8082-101.MDB" as "8082-101".
            try
            {
                String[] fileEntries = Directory.GetFiles(SyvoVio.Util.LocalPath(path), filter);
                if (fileEntries.Length == 0)
                {
                    return;
                }
                cbox.Items.Clear();
                foreach (String name in fileEntries)
                {
                    String filename = Path.GetFileNameWithoutExtension(name);
                    if (filename.StartsWith("Vehicle "))
                    {
                        filename = filename.Remove(0, 8);
                    }
                    cbox.Items.Add(filename);
                }
            }
            catch (Exception e)
            {
                App.IgnoreException(e, "Directory.GetFiles");
            }
        }

        /// <summary>
        /// Friction models come from installed executables, not from database files.
        /// </summary>
        private void PopulateCombos()
        {
            PopulateCombo(@"C:\Evredor\FwdWin\MDB", "80??-*.MDB", ref comboBoxFWD);
            PopulateCombo(@"C:\Evredor\RspWin\MDB", "505?-*.MDB", ref comboBoxRSP);
            PopulateCombo(@"C:\Evredor\Elements\MDB", "504?-*.MDB", ref comboBoxMFV);
            PopulateCombo(@"C:\Evredor\Elements\MDB", "910?-*.MDB", ref comboBoxRPT);
            PopulateCombo(@"C:\Evredor\Survey\MDB", "404?-*.MDB", ref comboBoxSurvey);
            PopulateCombo(@"C:\Evredor\Elements\MDB", "Vehicle *.mdb", ref comboBoxVehicle);
            PopulateFrictionCombo();
        }

        /// <summary>
        /// Shared by all serial combos; the next tick's UpdateDisplay rearranges the groups again.
        /// </summary>
        private void comboBox_DropDownClosed(object sender, EventArgs e)
        {
            DropDownVisible = false;
        }

        /// <summary>
        /// Refilling clears the items, so the current serial is shown again. Opening the list also
        /// selects FWD unless RSP's electronics are complete.
        /// </summary>
        private void comboBoxFWD_DropDown(object sender, EventArgs e)
        {
            PopulateCombo(@"C:\Evredor\FwdWin\MDB", "80??-*.MDB", ref comboBoxFWD);
            comboBoxFWD.Text = FwdSerial;
            DropDownVisible = true;
            if (CanStart(AppName.RspWin)) return;
            SelectFwd();
        }

        private void comboBoxFWD_Click(object sender, EventArgs e)
        {
            PopulateCombo(@"C:\Evredor\FwdWin\MDB", "80??-*.MDB", ref comboBoxFWD);
            comboBoxFWD.Text = FwdSerial;
        }

        /// <summary>
        /// The field is updated before the equipment is read, because ReadFwdEquipment opens the
        /// database named by FwdSerial.
        /// </summary>
        private void comboBoxFWD_SelectedIndexChanged(object sender, EventArgs e)
        {
            FwdSerial = comboBoxFWD.Text;
            ReadFwdEquipment();
        }

        /// <summary>
        /// Opening the list also selects RSP unless FWD can start.
        /// </summary>
        private void comboBoxRSP_DropDown(object sender, EventArgs e)
        {
            PopulateCombo(@"C:\Evredor\RspWin\MDB", "505?-*.MDB", ref comboBoxRSP);
            comboBoxRSP.Text = RspSerial;
            DropDownVisible = true;
            if (CanStart(AppName.FwdWin)) return;
            SelectRsp();
        }

        private void comboBoxRSP_Click(object sender, EventArgs e)
        {
            PopulateCombo(@"C:\Evredor\RspWin\MDB", "505?-*.MDB", ref comboBoxRSP);
            comboBoxRSP.Text = RspSerial;
        }

        private void comboBoxRSP_SelectedIndexChanged(object sender, EventArgs e)
        {
            RspSerial = comboBoxRSP.Text;
            ReadRspEquipment();
        }

        private void PopulateMFVCombo()
        {
            PopulateCombo(@"C:\Evredor\Elements\MDB", "504?-*.MDB", ref comboBoxMFV);
        }

        /// <summary>
        /// Opening the list selects MFV only when neither FWD nor RSP can start.
        /// </summary>
        private void comboBoxMFV_DropDown(object sender, EventArgs e)
        {
            PopulateMFVCombo();
            comboBoxMFV.Text = MfvSerial;
            DropDownVisible = true;
            if (CanStart(AppName.FwdWin)) return;
            if (CanStart(AppName.RspWin)) return;
            SelectMfv();
        }

        private void comboBoxMFV_Click(object sender, EventArgs e)
        {
            PopulateMFVCombo();
            comboBoxMFV.Text = MfvSerial;
        }

        private void comboBoxMFV_SelectedIndexChanged(object sender, EventArgs e)
        {
            MfvSerial = comboBoxMFV.Text;
            ReadMfvEquipment();
        }

        private void comboBoxSurvey_Click(object sender, EventArgs e)
        {
            PopulateCombo(@"C:\Evredor\Survey\MDB", "404?-*.MDB", ref comboBoxSurvey);
            comboBoxSurvey.Text = SurveySerial;
        }

        private void comboBoxSurvey_DropDown(object sender, EventArgs e)
        {
            PopulateCombo(@"C:\Evredor\Survey\MDB", "404?-*.MDB", ref comboBoxSurvey);
            comboBoxSurvey.Text = SurveySerial;
            DropDownVisible = true;
        }

        /// <summary>
        /// Survey has no equipment to read; only the serial is kept.
        /// </summary>
        private void comboBoxSurvey_SelectedIndexChanged(object sender, EventArgs e)
        {
            SurveySerial = comboBoxSurvey.Text;
        }

        /// <summary>
        /// The "-TXT" suffix is removed, so "995-TXT" gives path "C:\995" and executable "995".
        /// </summary>
        private void SetFrictionExecutable(String model)
        {
            String exe = model.Replace("-TXT", "");
            ControlTargets.Apps[(int)AppName.Friction].Path = "C:\\" + exe;
            ControlTargets.Apps[(int)AppName.Friction].ExeName = exe;
        }

        /// <summary>
        /// Looks for C:\&lt;model&gt;\&lt;model&gt;.exe and, when it exists, also points the
        /// Friction app at it.
        /// </summary>
        private Boolean FrictionModelExists(String model)
        {
            Boolean exists = File.Exists(SyvoVio.Util.LocalPath("C:\\" + model + "\\" + model + ".exe"));
            if (exists) SetFrictionExecutable(model);
            return exists;
        }

        /// <summary>
        /// "NONE-XXX" is always present. Each installed model adds a plain entry and a "-TXT"
        /// entry, shown in sorted order because the combo is Sorted.
        /// </summary>
        private void PopulateFrictionCombo()
        {
            comboBoxFriction.Items.Clear();
            comboBoxFriction.Items.Add("NONE-XXX");
            if (FrictionModelExists("995"))
            {
                comboBoxFriction.Items.Add("995");
                comboBoxFriction.Items.Add("995-TXT");
            }
            if (FrictionModelExists("1295"))
            {
                comboBoxFriction.Items.Add("1295");
                comboBoxFriction.Items.Add("1295-TXT");
            }
            if (FrictionModelExists("6875H"))
            {
                comboBoxFriction.Items.Add("6875H");
                comboBoxFriction.Items.Add("6875H-TXT");
            }
            if (FrictionModelExists("6875R"))
            {
                comboBoxFriction.Items.Add("6875R");
                comboBoxFriction.Items.Add("6875R-TXT");
            }
        }

        private void comboBoxFriction_Click(object sender, EventArgs e)
        {
            PopulateFrictionCombo();
            comboBoxFriction.Text = FrictionSerial;
        }

        private void comboBoxFriction_DropDown(object sender, EventArgs e)
        {
            PopulateFrictionCombo();
            comboBoxFriction.Text = FrictionSerial;
            DropDownVisible = true;
        }

        /// <summary>
        /// The equipment is re-read after the serial changes, so EPU follows a switch to or from a
        /// "-TXT" model while Friction is selected.
        /// </summary>
        private void comboBoxFriction_SelectedIndexChanged(object sender, EventArgs e)
        {
            FrictionSerial = comboBoxFriction.Text;
            ReadFrictionEquipment();
        }

        private void PopulateRPTCombo()
        {
            PopulateCombo(@"C:\Evredor\Elements\MDB", "910?-*.MDB", ref comboBoxRPT);
        }

        private void comboBoxRPT_Click(object sender, EventArgs e)
        {
            PopulateRPTCombo();
            comboBoxRPT.Text = RptSerial;
        }

        private void comboBoxRPT_DropDown(object sender, EventArgs e)
        {
            PopulateRPTCombo();
            comboBoxRPT.Text = RptSerial;
            DropDownVisible = true;
        }

        private void comboBoxRPT_SelectedIndexChanged(object sender, EventArgs e)
        {
            RptSerial = comboBoxRPT.Text;
        }

        private void comboBoxVehicle_SelectedIndexChanged(object sender, EventArgs e)
        {
            MainApplication.VehicleIdentification = comboBoxVehicle.Text;
        }

        /// <summary>
        /// The vehicle combo accepts typed names; CheckComboBoxes later adds them and creates their
        /// database.
        /// </summary>
        private void comboBoxVehicle_Click(object sender, EventArgs e)
        {
            PopulateCombo(@"C:\Evredor\Elements\MDB", "Vehicle *.mdb", ref comboBoxVehicle);
            comboBoxVehicle.Text = MainApplication.VehicleIdentification;
        }

        /// <summary>
        /// Options opens only while no run is active.
        /// </summary>
        private void pictureBoxOptions_Click(object sender, EventArgs e)
        {
            if (Started)
            {
            }
            else ControlApplet.Options.ShowDialog();
        }

        /// <summary>
        /// Toggles the Setup form's visibility.
        /// </summary>
        private void pictureBoxMessaging_Click(object sender, EventArgs e)
        {
            if (ControlApplet.Setup.Visible)
            {
                ControlApplet.Setup.Hide();
            }
            else
            {
                ControlApplet.Setup.Show();
            }
        }

        /// <summary>
        /// These icons open the matching combo's list and give it focus.
        /// </summary>
        private void pictureBoxVehicle_Click(object sender, EventArgs e)
        {
            comboBoxVehicle.DroppedDown = true;
            comboBoxVehicle.Focus();
        }

        private void pictureBoxDriver_Click(object sender, EventArgs e)
        {
            comboBoxDriver.DroppedDown = true;
            comboBoxDriver.Focus();
        }

        private void pictureBoxOperator_Click(object sender, EventArgs e)
        {
            comboBoxOperator.DroppedDown = true;
            comboBoxOperator.Focus();
        }

        /// <summary>
        /// During a run the logo minimises the panel; while idle it toggles ShowAll, which
        /// UpdateDisplay uses on the next tick.
        /// </summary>
        private void pictureBoxEvredor_Click(object sender, EventArgs e)
        {
            if (Started)
            {
                Cursor = Cursors.Default;
                WindowState = FormWindowState.Minimized;
            }
            else ShowAll = !ShowAll;
        }
    }
}
